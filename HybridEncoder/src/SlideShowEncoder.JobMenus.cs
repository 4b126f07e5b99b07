/*
 * Runs the slide-show encoder window's job cycle: New, Load, Save, Delete and Entry into the
 * slide-show job list, plus editing of sources and the start of a review load. SourceDataList,
 * EncParamList and the rows of listView_SourceData are kept index-aligned, and the source handlers
 * rely on the same index in all three. Edits collect in the window until button_Update_Click
 * copies them into WriteParseSencXml and enables Save. SaveJob then writes the files and makes
 * that object ReadParseSencXml, while LoadJob fills the window and ends by pressing Update itself.
 * m_SencFileName, set through SetJobLoaded, decides whether Delete and Entry can act, and most
 * handlers finish by refreshing the tree or the job list and its status-bar counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// The window's own handlers and helpers: the File and Project menus (new, select, save,
    /// delete, entry), the source list, the review selection, the job list and the views.
    /// </summary>
    public partial class SlideShowEncoder : System.Windows.Forms.Form
    {
        /// <summary>File name extension of a saved slide-show job.</summary>
        public const string SENC_EXTENSION = ".senc";

        // The .senc file of the job last saved or loaded ("" when none).
        private string m_SencFileName = "";

        #region Window
        private void SlideShowEncoder_Load(object sender, EventArgs e)
        {
            blinkLabel1.Visible = false;
            monitorControl_Movie.m_iMode = 1;   // the movie jobs' monitor
            InitProjectSetting();
            // Starts with no job open, so Delete, Entry, the browsing-unit menu and the second
            // still-image tab begin disabled.
            SetJobLoaded("");
            SetTreeView();
            ChangeWindowProject();
            // Fills the job list with the current search: the folder flag, the search name and the
            // search box text. The count it returns goes to the status bar.
            SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
        }

        private void SlideShowEncoder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running finalize keeps the window open: its worker writes into the open stream.
            if (backgroundWorker_Combine.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            // Sets m_bCancelWait before the close handlers run;
            // listView_ReviewData_SelectedIndexChanged clears the flag each time it starts its two
            // workers.
            m_bCancelWait = true;
            OnWindowCloseEvent();
        }

        private void SlideShowEncoder_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Project menu
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New resets the window through the button handler, then clears m_SencFileName so
            // Delete and Entry no longer point at the previous .senc.
            button_New_Click(sender, e);
            SetJobLoaded("");
        }

        /// <summary>Shows the jobs of one chosen folder in the job list.</summary>
        private void selectPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Puts the job list into folder mode; treeView_StillImage_AfterSelect sets the
                // same two fields from a tree node.
                m_bSerachModeFolder = true;
                m_SerachName = dlg.SelectedPath;
                SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
            }
        }

        /// <summary>Opens a saved job.</summary>
        private void selectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // With SENC_EXTENSION as ".senc" the filter offers "SENC file (*.senc)" first, then
            // all files.
            dlg.Filter = "SENC file (*" + SENC_EXTENSION + ")|*" + SENC_EXTENSION + "|All files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // LoadJob shows its own error message, so its result is not checked here.
                LoadJob(dlg.FileName);
            }
        }

        /// <summary>Deletes the open job's .senc file after a confirmation.</summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no job has been saved or loaded since the last New.
            if (m_SencFileName.Length == 0)
            {
                return;
            }
            // Cancel is the default button, so pressing Enter alone does not delete.
            if (MessageBox.Show("The job is deleted. Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Only the .senc file is removed; the folders and files SaveJob wrote beside it
                // are not touched here.
                File.Delete(m_SencFileName);
            }
            catch (Exception ex)
            {
                // A failed delete leaves the job open and the window unchanged.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
                return;
            }
            // After a deletion the window is cleared as by New, and the tree and job list are
            // rebuilt without the file.
            button_New_Click(sender, e);
            SetJobLoaded("");
            SetTreeView();
            SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bool result is dropped because SaveJob reports each failure itself.
            SaveJob();
        }

        /// <summary>
        /// Writes the job: the .senc in the SENC folder (named after the content), the project and
        /// stream folders, EncParam.xml with its QMatrix and scaling-list copies in the project
        /// folder, and the .spi files beside the streams. Returns false when a step fails or the
        /// user cancels the overwrite.
        /// </summary>
        private bool SaveJob()
        {
            // The window's list and the job's source count must both be non-zero.
            // button_Update_Click sets m_iNumberOfSource, so a save with no prior Update stops
            // here.
            if (SourceDataList.Count == 0 || WriteParseSencXml.m_iNumberOfSource == 0)
            {
                CErrorMessage.Show("ER_13009");
                return false;
            }
            // Joins the SENC folder box with the job's content name, not the text box: content
            // Show1 under folder Jobs gives Jobs\Show1.senc.
            string sencFile = textBox_XML.Text + "\\" + WriteParseSencXml.m_ContentName + SENC_EXTENSION;
            if (File.Exists(sencFile))
            {
                if (MessageBox.Show(SAMEFILEMSG, "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return false;
                }
            }
            try
            {
                // A false from the folder check ends the save before any file is written, and this
                // method shows no message for it.
                if (!CommonFunc.checkFolder_SencXml(true, WriteParseSencXml))
                {
                    return false;
                }
                // Runs before EncParam.xml is written. The write's second argument is true only
                // when the job's AVC profile is 2.
                CreateEncParamData();
                if (!CParseEncParamXml.WriteEncParamXml(WriteParseSencXml.GetProjectPathFullName() + "\\" + ParseEncParamXml.EncParamFileName, WriteParseSencXml.m_iAVCProfile == 2))
                {
                    CErrorMessage.Show("ER_9999", ParseEncParamXml.EncParamFileName + this.Name);
                    return false;
                }
                // Every save stores status 0, whatever status a loaded job carried.
                WriteParseSencXml.m_iJobStatus = 0;
                if (!WriteParseSencXml.WriteSencXml(sencFile))
                {
                    CErrorMessage.Show("ER_9999", sencFile + this.Name);
                    return false;
                }
                // The saved job is the open one from now on (review, finalize, file names).
                ReadParseSencXml = WriteParseSencXml;
                // The review rows are copied after the .senc write, so they show the sources as
                // saved.
                SetReviewList();
                // The .spi files come last. When they fail, the .senc and EncParam.xml are already
                // written, but SetJobLoaded is not reached.
                if (!CreateSpiFile())
                {
                    CErrorMessage.Show("ER_9999", "spi" + this.Name);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception from any step gives the same message. Files written before it stay
                // on disk.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
                return false;
            }
            // Only a complete save marks the file as the open job and refreshes the tree and the
            // job list.
            SetJobLoaded(sencFile);
            SetTreeView();
            SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
            return true;
        }

        /// <summary>
        /// Loads a saved job into the window: the project settings through Update Project, then
        /// the sources and their encode parameters (EncParam.xml of the project folder).
        /// </summary>
        private bool LoadJob(string sencFile)
        {
            // Reads into a new object, so a failed read leaves the open job and the window
            // untouched.
            ParseSencXml read = new ParseSencXml();
            if (string.IsNullOrEmpty(sencFile) || !read.ReadSencXml(sencFile))
            {
                CErrorMessage.Show("ER_9999", "Can't read " + sencFile);
                return false;
            }
            ParseEncParamXml encParam = new ParseEncParamXml();
            string encParamFile = read.GetProjectPathFullName() + "\\" + ParseEncParamXml.EncParamFileName;
            // A missing or unreadable EncParam.xml is not an error; the sources are then loaded
            // without video-block data.
            if (!File.Exists(encParamFile) || !encParam.ReadEncParamXml(encParamFile))
            {
                encParam = null;
            }

            // Clears the window as New does before any field is filled, so the lists start empty
            // and the loop below appends from index 0.
            button_New_Click(this, EventArgs.Empty);
            textBox_XML.Text = Path.GetDirectoryName(sencFile);
            numTextBox_JobID.Text = read.m_Jobid;
            textBox_Content.Text = read.m_ContentName;
            textBox_Prefix.Text = read.m_FilenamePrefix;
            textBox_ProjectData.Text = read.m_ProjectdataPathname;
            textBox_Dest.Text = read.m_StreamPathname;
            comboBox_SlideShowType.SelectedIndex = read.m_iSlideshowType;
            comboBox_SlideShowMode.SelectedIndex = read.m_iSlideshowMode;
            comboBox_CodecClass.SelectedIndex = read.m_iCodecClass;
            // Stored format = index + 1 above index 0 (see comboBox_VideoFormat_SelectedIndexChanged).
            comboBox_VideoFormat.SelectedIndex = read.m_iVideoFormat > 0 ? read.m_iVideoFormat - 1 : 0;
            // The frame rate is found by value in the current rate list; a rate not in the list
            // leaves the combo box as it was.
            int rate = CVideoConfigManage_Class.m_Current_FrameRate.IndexOf(read.m_iFrameRate);
            if (rate >= 0)
            {
                comboBox_FrameRate.SelectedIndex = rate;
            }
            // Field order is set only when the box offers more than one item. Stored 2 gives index
            // 1, and stored 0 or 1 gives index 0.
            if (comboBox_FieldOrder.Items.Count > 1)
            {
                comboBox_FieldOrder.SelectedIndex = Math.Max(read.m_iFieldOrder - 1, 0);
            }
            // Aspect ratio is stored two above its index, so stored 3 selects index 1.
            comboBox_AspectRatio.SelectedIndex = read.m_iAspectRatio - 2;
            if (read.m_iCodecClass == 0)
            {
                // For codec class 0 the list has five levels per profile: profile 2, level 3 gives
                // (2-1)*5 + (3-1) = 7.
                comboBox_ProfileLevel.SelectedIndex = (read.m_iAVCProfile - 1) * 5 + (read.m_iAVCLevel - 1);
            }
            else
            {
                // Other codec classes store the list index directly.
                comboBox_ProfileLevel.SelectedIndex = read.m_iMPEG2ProfileLevel;
            }
            // Runs after every project field above is set and before any source is added; the
            // bitmap and encode-mode settings follow it.
            button_Update_Project_Click(this, EventArgs.Empty);
            // Update Project clears the Stream ID Generator; the job's own setting goes back.
            checkBox_Bitmap_Display_Picture.Checked = (read.m_BitmapDisplay == 1);
            checkBox_Bitmap_Display_Movie.Checked = (read.m_BitmapDisplay == 1);
            // Finds the encode mode by item text: stored 0 looks for "Single BS" and any other
            // value for "Multi BS". A missing item keeps the current selection.
            int mode = comboBox_EncodeMode.Items.IndexOf(read.m_iEncodeMode == 0 ? "Single BS" : "Multi BS");
            if (mode >= 0)
            {
                comboBox_EncodeMode.SelectedIndex = mode;
            }

            // The sources, with the encode parameters of their video blocks.
            bool bStill = radioButton_StillImage.Checked;
            for (int i = 0; i < read.m_iNumberOfSource; i++)
            {
                ParseSencXml.SourceDataUnit source = read.SourceData[i].Clone();
                SlideShowEncodeParam param = new SlideShowEncodeParam();
                param.m_iMaxBitRate = source.m_iMaxBitRate;
                param.m_iAvrBitRate = source.m_iAvrBitRate;
                param.m_iEncodeStyle = source.m_iEncodeStyle;
                param.m_iAVCProfile = read.m_iAVCProfile;
                param.m_iAVCLevel = read.m_iAVCLevel;
                param.m_iMEPG2ProfileLevel = read.m_iMPEG2ProfileLevel;
                if (encParam != null && encParam.m_NumVideoBlock > 0)
                {
                    // Source i takes video block i, and sources past the last block reuse it: with
                    // 2 blocks and 4 sources, sources 2 and 3 get block 1.
                    param.m_EncParamVideoBlockData = encParam.VideoBlock[Math.Min(i, encParam.m_NumVideoBlock - 1)];
                }
                // Both lists grow together, keeping the index alignment that the source handlers
                // and CheckEncParamList expect.
                EncParamList.Add(param);
                SourceDataList.Add(source);
                // Set before the row is built: kind 1 checks the still-image button.
                radioButton_StillImage.Checked = (source.m_iSourceKind == 1);
                SetSourceListViewData(i, source);
            }
            if (bStill)
            {
                radioButton_StillImage.Checked = true;
            }
            else
            {
                radioButton_Movie.Checked = true;
            }
            textBox_Number.Text = SourceDataList.Count.ToString();
            if (SourceDataList.Count > 0)
            {
                UpdateListviewTimeCode();
                UpdateReviewListviewTimeCode();
                // The parameter tabs show the first source's settings.
                if (read.m_iSlideshowMode == 0)
                {
                    // In still mode the AVC or MPEG-2 tab is filled by codec class. Movie mode
                    // copies the first source's bit rates and style into the movie setting
                    // control.
                    if (read.m_iCodecClass == 0)
                    {
                        SetStillAVCParam(EncParamList[0]);
                    }
                    else
                    {
                        SetStillMPEG2Param(EncParamList[0]);
                    }
                }
                else
                {
                    usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate = EncParamList[0].m_iMaxBitRate;
                    usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate = EncParamList[0].m_iAvrBitRate;
                    usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = EncParamList[0].m_iEncodeStyle;
                }
                // Update then copies the loaded sources into WriteParseSencXml and enables Save,
                // just as if the user had pressed it.
                button_Update_Click(this, EventArgs.Empty);
            }
            // The read object becomes ReadParseSencXml. WriteParseSencXml keeps its own object and
            // takes only the status and the bitmap setting from it.
            ReadParseSencXml = read;
            WriteParseSencXml.m_iJobStatus = read.m_iJobStatus;
            WriteParseSencXml.m_BitmapDisplay = read.m_BitmapDisplay;
            // Opens the fourth tab of the still-image job control.
            tabControl_StillImageJob.SelectedIndex = 3;
            SetJobLoaded(sencFile);
            return true;
        }

        /// <summary>The review list shows the sources of the saved job.</summary>
        private void SetReviewList()
        {
            // Rows are cloned because a ListViewItem cannot belong to two list views at once.
            listView_ReviewData.Items.Clear();
            foreach (ListViewItem row in listView_SourceData.Items)
            {
                listView_ReviewData.Items.Add((ListViewItem)row.Clone());
            }
        }

        /// <summary>Delete and Entry act on the saved or loaded job; none after New.</summary>
        private void SetJobLoaded(string sencFile)
        {
            // An empty name means no open job, which disables Delete, Entry, the browsing-unit
            // menu and the second still-image tab.
            m_SencFileName = sencFile;
            bool bLoaded = sencFile.Length > 0;
            button_Delete.Enabled = bLoaded;
            deleteToolStripMenuItem.Enabled = bLoaded;
            entryToolStripMenuItem.Enabled = bLoaded;
            browsingUnitSingleBSToolStripMenuItem.Enabled = bLoaded;
            tabControl_StillImage.TabPages[1].Enabled = bLoaded;
            // The title shows only the file name: Jobs\Show1.senc gives "Slide Show Encoder -
            // Show1.senc".
            this.Text = bLoaded ? "Slide Show Encoder - " + Path.GetFileName(sencFile) : "Slide Show Encoder";
        }
        #endregion

        #region Encode menu
        /// <summary>
        /// Registers the open job in the slide-show job list (a still-picture encode job), or
        /// resets it there when it is already listed.
        /// </summary>
        private void entryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Entry needs a saved or loaded .senc, which is also why SetJobLoaded disables the
            // menu without one.
            if (m_SencFileName.Length == 0)
            {
                CErrorMessage.Show("ER_3008");
                return;
            }
            string jobListFile = BAEVX1000.CParseIni.m_SlideShow_Job_List_filename;
            ParseJobList jobList = new ParseJobList();
            // The job list file must already exist and parse; this method never creates it.
            if (!File.Exists(jobListFile) || !jobList.ReadjobListFile(jobListFile))
            {
                CErrorMessage.Show("ER_3010");
                return;
            }
            ParseJobList.JobListDataList_List found = null;
            // Only the still-picture encode list is searched, and the .senc path is compared
            // ignoring case.
            foreach (ParseJobList.JobListDataList_List job in jobList.JobListDataListStillPictureEncode)
            {
                if (string.Compare(job.m_JobListData.m_SENC_filename, m_SencFileName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    found = job;
                    break;
                }
            }
            // When no entry matches, a new one is appended that holds just the .senc name.
            if (found == null)
            {
                found = new ParseJobList.JobListDataList_List();
                found.m_JobListData = new ParseJobList.JobListData();
                found.m_JobListData.m_SENC_filename = m_SencFileName;
                jobList.JobListDataListStillPictureEncode.Add(found);
            }
            // Found and new entries are reset alike: status 0, enabled, no VENC file and "-" for
            // the times, so an entry made again starts over.
            found.m_JobListData.m_Status = "0";
            found.m_JobListData.m_Process_id = ParseJobList.PROCESSID_SLIDESHOW_STILL.ToString();
            found.m_JobListData.m_Enable_flg = "1";
            found.m_JobListData.m_VENC_filename = "-";
            // The registration time is local time in year/month/day hour:minute:second form.
            found.m_JobListData.m_Registration_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            found.m_JobListData.m_Start_time = "-";
            found.m_JobListData.m_End_time = "-";
            found.m_JobListData.m_Processing_time = "-";
            jobList.m_AddDataCode = "1";
            if (!jobList.WritejobListFile(jobListFile))
            {
                CErrorMessage.Show("ER_3009");
                return;
            }
            // The job list is refreshed after the write so the entry shows at once.
            SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
            MessageBox.Show("The job was entered in the slide show job list.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Project tab
        private void button_XML_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The browser opens on the current SENC folder, and Cancel keeps that folder.
            dlg.SelectedPath = textBox_XML.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox_XML.Text = dlg.SelectedPath;
            }
        }

        private void ALLDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data gets the no-drop effect.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>A folder dropped on the SENC path becomes the path.</summary>
        private void VENC_FOLDER_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Only the first dropped item counts, and only when it is a folder; a dropped file is
            // ignored.
            if (files != null && files.Length > 0 && Directory.Exists(files[0]))
            {
                textBox_XML.Text = files[0];
            }
        }

        /// <summary>The content name names the job's folders, so a change needs Update Project again.</summary>
        private void textBox_Content_TextChanged(object sender, EventArgs e)
        {
            saveToolStripMenuItem.Enabled = false;
        }

        /// <summary>Fills the information and review panels from the project settings.</summary>
        private void SetInformationPanel()
        {
            // With no encode mode chosen, SelectedItem is null and the label gets an empty string.
            string encodeMode = comboBox_EncodeMode.SelectedItem != null ? comboBox_EncodeMode.SelectedItem.ToString() : "";
            string codec = comboBox_CodecClass.Text + " " + comboBox_ProfileLevel.Text;
            // Each project value goes to both the information panel and the review panel.
            label_SlideShowType_Value.Text = comboBox_SlideShowType.Text;
            label_SlideShowMode_Value.Text = comboBox_SlideShowMode.Text;
            label_CodecClass_Value.Text = codec;
            label_VideoFormat_Value.Text = comboBox_VideoFormat.Text;
            label_FrameRate_Value.Text = comboBox_FrameRate.Text;
            label_FieldOrder_Value.Text = comboBox_FieldOrder.Text;
            label_EncodeMode_Review_Value.Text = encodeMode;
            label_SlideShowType_Review_Value.Text = comboBox_SlideShowType.Text;
            label_SlideShowMode_Review_Value.Text = comboBox_SlideShowMode.Text;
            label_CodecClass_Source_Review_Value.Text = codec;
            label_VideoFormat_Review_Vallue.Text = comboBox_VideoFormat.Text;
            label_FrameRate_Review_Value.Text = comboBox_FrameRate.Text;
            label_FieldOrder_Review_Value.Text = comboBox_FieldOrder.Text;
        }
        #endregion

        #region Information tab (sources)
        /// <summary>
        /// Makes the job ready to save: the encode mode, time-code format and sources go into the
        /// job (the names WriteParseSencXml, CreateEncParamData and GetReviewFileName read), each
        /// source with the bit rates of its parameters.
        /// </summary>
        private void button_Update_Click(object sender, EventArgs e)
        {
            // Update with no sources shows an error and leaves Save as it was.
            if (SourceDataList.Count == 0)
            {
                CErrorMessage.Show("ER_13009");
                return;
            }
            // Brings EncParamList to the source count first, so the loop can index both lists with
            // the same i.
            CheckEncParamList();
            // SelectedItem is read without a null check, so an encode mode must be chosen. "Single
            // BS" stores 0 and any other item stores 1.
            WriteParseSencXml.m_iEncodeMode = comboBox_EncodeMode.SelectedItem.ToString() == "Single BS" ? 0 : 1;
            WriteParseSencXml.m_iTimeCodeFormat = CVideoConfigManage_Class.m_iTimeCodeFormat;
            WriteParseSencXml.m_iNumberOfSource = SourceDataList.Count;
            for (int i = 0; i < SourceDataList.Count; i++)
            {
                // The bit rates (and a movie's encode style) as the tabs' Update and the
                // parameter dialogs left them.
                SourceDataList[i].m_iMaxBitRate = EncParamList[i].m_iMaxBitRate;
                SourceDataList[i].m_iAvrBitRate = EncParamList[i].m_iAvrBitRate;
                // Still mode (index 0) keeps each source's own encode style; the other modes take
                // it from the parameters.
                if (comboBox_SlideShowMode.SelectedIndex != 0)
                {
                    SourceDataList[i].m_iEncodeStyle = EncParamList[i].m_iEncodeStyle;
                }
                // Indexing requires SourceData to already have a slot for every source.
                WriteParseSencXml.SourceData[i] = SourceDataList[i].Clone();
            }
            SetInformationPanel();
            // The only place that enables Save; a source update or deletion and a content-name
            // change disable it again.
            saveToolStripMenuItem.Enabled = true;
        }

        private void listView_SourceData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection keeps the index ButtonProperty stored last.
            if (listView_SourceData.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = listView_SourceData.SelectedIndices[0];
            // ButtonProperty checks against the list view rows, and the SourceDataList check
            // follows.
            ButtonProperty(index);
            if (index >= SourceDataList.Count)
            {
                return;
            }
            ParseSencXml.SourceDataUnit source = SourceDataList[index];
            // A kind-1 row fills the still-picture selector, with its duration turned from frames
            // into a time code at the current rate and format. Any other kind fills the movie
            // selector.
            if (source.m_iSourceKind == 1)
            {
                if (radioButton_StillImage.Enabled)
                {
                    radioButton_StillImage.Checked = true;
                }
                usrCtrl_StillPictureSelect1.m_SelectFileName = source.m_SourceFilename;
                usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode = CommonFunc.FrameToTime((ulong)source.m_iTimeDurationFrame, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
            }
            else
            {
                if (radioButton_Movie.Enabled)
                {
                    radioButton_Movie.Checked = true;
                }
                usrCtrl_SourceSelect_SlideShow1.m_SelectFileName = source.m_SourceFilename;
                usrCtrl_SourceSelect_SlideShow1.m_SelectSinfFileName = source.m_SourceInfoFilename;
                usrCtrl_SourceSelect_SlideShow1.m_StartTimeCode.m_TimeCode = source.m_SourceStartTimeCode;
                usrCtrl_SourceSelect_SlideShow1.m_EndTimeCode.m_TimeCode = source.m_SourceEndTimeCode;
            }
        }

        /// <summary>Removes the selected source from the three index-aligned lists and both list views.</summary>
        private void button_DeleteSource_Click(object sender, EventArgs e)
        {
            // Acts on the index ButtonProperty stored last, not on the list view's current
            // selection.
            int index = m_iCurrentSelectIndex;
            if (index < 0 || index >= SourceDataList.Count)
            {
                return;
            }
            SourceDataList.RemoveAt(index);
            // The parameter and review lists are trimmed only where they reach the index, because
            // they can be shorter: parameters are topped up at Update, review rows copied at save.
            if (index < EncParamList.Count)
            {
                EncParamList.RemoveAt(index);
            }
            listView_SourceData.Items.RemoveAt(index);
            if (index < listView_ReviewData.Items.Count)
            {
                listView_ReviewData.Items.RemoveAt(index);
            }
            // Rows are renumbered from 1: deleting the second of four rows leaves 1, 2, 3.
            for (int i = 0; i < listView_SourceData.Items.Count; i++)
            {
                listView_SourceData.Items[i].Text = (i + 1).ToString();
            }
            textBox_Number.Text = listView_SourceData.Items.Count.ToString();
            UpdateListviewTimeCode();
            button_Update.Enabled = SourceDataList.Count > 0;
            saveToolStripMenuItem.Enabled = false;
            // The row that moves into the gap becomes the selected one. After the last row goes,
            // Count-1 is -1 and the buttons are disabled.
            ButtonProperty(Math.Min(index, SourceDataList.Count - 1));
        }

        /// <summary>Replaces the selected source's file and duration (or range) with the selectors' values.</summary>
        private void button_UpdateSource_Click(object sender, EventArgs e)
        {
            int index = m_iCurrentSelectIndex;
            if (index < 0 || index >= SourceDataList.Count)
            {
                return;
            }
            ParseSencXml.SourceDataUnit source = SourceDataList[index];
            ListViewItem row = listView_SourceData.Items[index];
            if (source.m_iSourceKind == 1)
            {
                string file = usrCtrl_StillPictureSelect1.m_SelectFileName;
                // The duration is turned into frames before the checks, so a zero time code fails
                // with ER_13011.
                ulong duration = CommonFunc.TimeToFrame(usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                if (file.Trim().Length == 0)
                {
                    CErrorMessage.Show("ER_13009");
                    return;
                }
                if (!File.Exists(file))
                {
                    CErrorMessage.Show("ER_13010");
                    return;
                }
                if (duration == 0)
                {
                    CErrorMessage.Show("ER_13011");
                    return;
                }
                source.m_SourceFilename = file;
                // Frames are stored as int, and column 5 shows the time code as entered.
                source.m_iTimeDurationFrame = (int)duration;
                row.SubItems[5].Text = usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode;
            }
            else
            {
                UsrCtrl_SourceSelect_SlideShow movie = usrCtrl_SourceSelect_SlideShow1;
                if (movie.m_SelectFileName.Trim().Length == 0)
                {
                    CErrorMessage.Show("ER_13012");
                    return;
                }
                if (!File.Exists(movie.m_SelectFileName))
                {
                    CErrorMessage.Show("ER_13013");
                    return;
                }
                // The movie range is checked with the frame rate, format and source-info file; the
                // message text comes from CErrorMessageString.
                if (!SaveDataCheck(movie.m_StartTimeCode.m_TimeCode, movie.m_EndTimeCode.m_TimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat, movie.m_SelectSinfFileName))
                {
                    CErrorMessage.Show("ER_8002", CErrorMessageString.GetMessage());
                    return;
                }
                source.m_SourceFilename = movie.m_SelectFileName;
                source.m_SourceInfoFilename = movie.m_SelectSinfFileName;
                source.m_SourceStartTimeCode = movie.m_StartTimeCode.m_TimeCode;
                source.m_SourceEndTimeCode = movie.m_EndTimeCode.m_TimeCode;
                // Duration frames come from the selector's m_Duration text at the current rate and
                // format.
                source.m_iTimeDurationFrame = (int)CommonFunc.TimeToFrame(movie.m_Duration, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                row.SubItems[5].Text = movie.m_Duration;
            }
            // Column 2 holds the file name in both the source rows and the review rows.
            row.SubItems[2].Text = source.m_SourceFilename;
            if (index < listView_ReviewData.Items.Count)
            {
                listView_ReviewData.Items[index].SubItems[2].Text = source.m_SourceFilename;
            }
            UpdateListviewTimeCode();
            // The change reaches the job only through another Update, and Save waits for it.
            saveToolStripMenuItem.Enabled = false;
        }

        /// <summary>Selects a source row for the Parameter, Update and Delete buttons; -1 or past the end selects none.</summary>
        private void ButtonProperty(int index)
        {
            // m_iCurrentSelectIndex falls back to 0 when no row is selected; the buttons that read
            // it are disabled then.
            bool bSelected = index >= 0 && index < listView_SourceData.Items.Count;
            m_iCurrentSelectIndex = bSelected ? index : 0;
            button_SetParameter.Enabled = bSelected;
            button_UpdateSource.Enabled = bSelected;
            button_DeleteSource.Enabled = bSelected;
        }

        /// <summary>
        /// Keeps EncParamList in step with the sources: a source without parameters gets the
        /// current tab's parameters, and parameters without a source are dropped.
        /// </summary>
        private void CheckEncParamList()
        {
            if (EncParamList == null)
            {
                EncParamList = new List<SlideShowEncodeParam>();
            }
            // Extra parameters are dropped from the end, so a deletion in the middle keeps
            // alignment only because button_DeleteSource_Click removes the same index.
            while (EncParamList.Count > SourceDataList.Count)
            {
                EncParamList.RemoveAt(EncParamList.Count - 1);
            }
            // Missing parameters are appended from the tab that matches the slide-show mode: with
            // 3 sources and 1 parameter, two copies of the current tab's settings are added.
            while (EncParamList.Count < SourceDataList.Count)
            {
                SlideShowEncodeParam param = new SlideShowEncodeParam();
                if (comboBox_SlideShowMode.SelectedIndex == 0)
                {
                    StillEncoderParamSet(ref param);
                }
                else
                {
                    MovieEncodeParamSet(ref param);
                }
                EncParamList.Add(param);
            }
        }
        #endregion

        #region Review
        /// <summary>Starts loading the selected stream into the decoder, with the blinking wait label.</summary>
        private void listView_ReviewData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new load is refused while either worker is busy, so only one stream loads at a
            // time.
            if (listView_ReviewData.SelectedIndices.Count == 0 || backgroundWorker_SelectFile.IsBusy || backgroundWorker_Wait.IsBusy)
            {
                return;
            }
            int index = listView_ReviewData.SelectedIndices[0];
            InitializePreview();
            m_bCancelWait = false;
            blinkLabel1.Visible = true;
            blinkLabel1.StartBlink();
            // The review list, job list and search are disabled during the load, so no other
            // selection can start a second one.
            listView_ReviewData.Enabled = false;
            usrCtrl_JobList1.Enabled = false;
            textBox_Search.Enabled = false;
            label_Search.Enabled = false;
            // Both workers start with the same row index.
            backgroundWorker_SelectFile.RunWorkerAsync(index);
            backgroundWorker_Wait.RunWorkerAsync(index);
        }
        #endregion

        #region Job list and views
        /// <summary>Shows the job count and the count the search leaves in the status bar.</summary>
        private void SetDataCountCheck(int iJobCount)
        {
            toolStripStatusLabel1.Text = "Number of Jobs : " + iJobCount;
            toolStripStatusLabel2.Text = "Number of Display  : " + usrCtrl_JobList1.m_iDisplayCount;
        }

        /// <summary>The SENC folders of the settings, each with its jobs and their still pictures.</summary>
        private void SetTreeView()
        {
            // BeginUpdate and EndUpdate hold the redraw while the whole tree is rebuilt.
            treeView_StillImage.BeginUpdate();
            treeView_StillImage.Nodes.Clear();
            foreach (string folder in BAEVX1000.CParseIni.m_Senc_file_pathname_List)
            {
                TreeNode folderNode = treeView_StillImage.Nodes.Add(folder);
                // Folder nodes carry the folder path in Tag and job nodes the .senc path;
                // AfterSelect tells them apart with Directory.Exists.
                folderNode.Tag = folder;
                // A configured folder that does not exist still shows, as a node with no children.
                if (!Directory.Exists(folder))
                {
                    continue;
                }
                foreach (string senc in Directory.GetFiles(folder, "*" + SENC_EXTENSION))
                {
                    TreeNode jobNode = folderNode.Nodes.Add(Path.GetFileNameWithoutExtension(senc));
                    jobNode.Tag = senc;
                    ParseSencXml job = new ParseSencXml();
                    // A .senc that fails to read stays as a job node with no picture children.
                    if (!job.ReadSencXml(senc))
                    {
                        continue;
                    }
                    for (int i = 0; i < job.m_iNumberOfSource; i++)
                    {
                        // Only kind-1 sources are listed, by file name, with the full path as the
                        // tooltip.
                        if (job.SourceData[i].m_iSourceKind == 1)
                        {
                            TreeNode picture = jobNode.Nodes.Add(Path.GetFileName(job.SourceData[i].m_SourceFilename));
                            picture.ToolTipText = job.SourceData[i].m_SourceFilename;
                        }
                    }
                }
            }
            treeView_StillImage.EndUpdate();
        }

        /// <summary>A folder node lists that folder's jobs, a job node that job alone.</summary>
        private void treeView_StillImage_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string path = e.Node.Tag as string;
            // Picture nodes have no Tag, so selecting one changes nothing.
            if (path == null)
            {
                return;
            }
            // A path that is no folder, such as a .senc, switches the job list out of folder mode.
            m_bSerachModeFolder = Directory.Exists(path);
            m_SerachName = path;
            SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
        }

        /// <summary>Shows the monitor of the slide-show job list in place of the job window.</summary>
        private void ChangeWindowMonitor()
        {
            tabControl_StillImage.Visible = false;
            tabControl_Monitor.Dock = DockStyle.Fill;
            tabControl_Monitor.Visible = true;
            // Both monitors reload from the slide-show job list file each time this view is shown.
            monitorControl_Still.RefreshList(BAEVX1000.CParseIni.m_SlideShow_Job_List_filename);
            monitorControl_Movie.RefreshList(BAEVX1000.CParseIni.m_SlideShow_Job_List_filename);
            monitorToolStripMenuItem.Checked = true;
            window_projectToolStripMenuItem.Checked = false;
        }

        /// <summary>The monitor's tabs are drawn here (owner-drawn): the page's text, centred.</summary>
        private void tabControl_Monitor_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage page = tabControl_Monitor.TabPages[e.Index];
            e.DrawBackground();
            // The tab's text is centred both ways within its bounds, in the system text colour.
            TextRenderer.DrawText(e.Graphics, page.Text, tabControl_Monitor.Font, e.Bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void ChangeWindowProject()
        {
            // The reverse of ChangeWindowMonitor: the job tabs fill the window and the two menu
            // checks swap.
            tabControl_Monitor.Visible = false;
            tabControl_StillImage.Dock = DockStyle.Fill;
            tabControl_StillImage.Visible = true;
            monitorToolStripMenuItem.Checked = false;
            window_projectToolStripMenuItem.Checked = true;
        }
        #endregion
    }
}

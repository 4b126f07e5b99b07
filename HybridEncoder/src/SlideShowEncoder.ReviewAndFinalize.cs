/*
 * Drives the review and finalize side of the slide-show encoder form. Three background workers
 * load a stream into the preview decoder, keep the review controls disabled until loading ends,
 * and join the per-source streams into one final file. GetReviewFileName builds a stream path from
 * the parsed settings. When the expected file is missing, RenameStreamFile moves the last-sorted
 * matching stream and .stp pair onto that name. The select-file and wait workers share the
 * m_bCancelWait flag: the first sets it when done, and the second polls it and then re-enables the
 * lists. The remaining handlers enable or reset dependent encoder controls, push parameter updates
 * into EncParamList and both list views, and adjust the decoder's rendering devices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Security.Principal;
using CommonCtrlLib;
using CommonCtrlLibForm;
using CustomizeClassLib;
using CDCHEUnifiedDecodersLib;

namespace HybridEncoder
{
    public partial class SlideShowEncoder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connects the three workers to their handlers and lets each accept cancellation. Each
        /// DoWork sets e.Cancel if a cancel was requested by the time its work returns. Because +=
        /// adds a handler, calling this more than once would make every handler run more than once
        /// per job.
        /// </summary>
        private void InitializeBackgoundWorker()
        {
            backgroundWorker_SelectFile.WorkerSupportsCancellation = true;
            backgroundWorker_SelectFile.DoWork += new DoWorkEventHandler(this.backgroundWorker_SelectFile_DoWork);
            backgroundWorker_SelectFile.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_SelectFile_RunWorkerCompleted);

            backgroundWorker_Wait.WorkerSupportsCancellation = true;
            backgroundWorker_Wait.DoWork += new DoWorkEventHandler(this.backgroundWorker_Wait_DoWork);
            backgroundWorker_Wait.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_Wait_RunWorkerCompleted);

            backgroundWorker_Combine.WorkerSupportsCancellation = true;
            backgroundWorker_Combine.DoWork += new DoWorkEventHandler(this.backgroundWorker_Combine_DoWork);
            backgroundWorker_Combine.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_Combine_RunWorkerCompleted);

        }
        /// <summary>
        /// Runs after SingleBSFinalize has finished, whether it succeeded or reported an error. It
        /// restores the cursor, the controls locked by FinalaizeInprogress(false) and the status
        /// text.
        /// </summary>
        private void backgroundWorker_Combine_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            MessageBox.Show("Finalize process ended.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            FinalaizeInprogress(true);
            toolStripStatusLabel3.Text = "";
        }
        /// <summary>
        /// Runs SingleBSFinalize off the UI thread and sets the status label first. Exceptions are
        /// caught here and shown through CErrorMessage, so the completion handler sees a normal
        /// finish with no e.Error.
        /// </summary>
        private void backgroundWorker_Combine_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                toolStripStatusLabel3.Text = "Finalize process...";

                BackgroundWorker worker = sender as BackgroundWorker;
                // The argument must be a boxed int; anything else makes the cast throw, and the
                // catch reports it.
                int id = (int)e.Argument;
                SingleBSFinalize();

                // Cancellation is checked only after the work returns, so a cancel request does
                // not interrupt the concatenation; it only marks the result as cancelled.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }
        /// <summary>
        /// Ends the wait phase once WaitScreen has returned. It hides the blinking label,
        /// re-enables the review list, job list and search controls, and repaints the preview
        /// panel.
        /// </summary>
        private void backgroundWorker_Wait_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            blinkLabel1.Visible = false;

            listView_ReviewData.Enabled = true;
            usrCtrl_JobList1.Enabled = true;

            textBox_Search.Enabled = true;
            label_Search.Enabled = true;

            usrCtrl_PanelReview1.m_Panel_View.Refresh();
        }
        /// <summary>
        /// Blocks a worker thread in WaitScreen, so this worker's completion event marks the moment
        /// m_bCancelWait became true.
        /// </summary>
        private void backgroundWorker_Wait_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;
                int id = (int)e.Argument;
                WaitScreen();

                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }
        /// <summary>
        /// Polls m_bCancelWait every 100 ms and returns once it is true;
        /// backgroundWorker_SelectFile_RunWorkerCompleted sets the flag. If the flag is already
        /// true on entry, the loop exits at once, so it must be false before the wait worker
        /// starts. The delay after the flag flips is at most about one 100 ms sleep.
        /// </summary>
        private void WaitScreen()
        {
            while (m_bCancelWait != true)
            {
                Thread.Sleep(100);
            }
            return;
        }
        /// <summary>
        /// Stops the blink and releases WaitScreen. The wait worker's completion handler then
        /// re-enables the controls, so the UI unlocks only after loading has finished.
        /// </summary>
        private void backgroundWorker_SelectFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            blinkLabel1.StopBlink();
            m_bCancelWait = true;
        }
        /// <summary>
        /// Loads the review stream for the list index passed as the argument through
        /// SetDeocodeFile, on the worker thread.
        /// </summary>
        private void backgroundWorker_SelectFile_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;
                int id = (int)e.Argument;

                SetDeocodeFile(id);

                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }
        /// <summary>
        /// Builds the review stream path for a list index from one of two parsed settings objects.
        /// With bFileExsistCheckMode true it reads ReadParseSencXml and returns null unless the
        /// file exists. With false it reads WriteParseSencXml and returns the name without checking
        /// it. The extension comes from ReadParseSencXml in both modes.
        /// </summary>
        private string GetReviewFileName(bool bFileExsistCheckMode, int iSelectIndex)
        {
            ParseSencXml cParseSencXml;
            if (bFileExsistCheckMode == true)
            {
                cParseSencXml = ReadParseSencXml;
            }
            else
            {
                cParseSencXml = WriteParseSencXml;
            }
 

            string ReviewFileName = null;
            string FileExtensionBS = null;
            // Codec class 0 gives ".bsf"; any other value gives ".m2v".
            if (ReadParseSencXml.m_iCodecClass == 0)
            {
                FileExtensionBS = ".bsf";
            }
            else
            {
                FileExtensionBS = ".m2v";
            }


            // In slideshow mode 0, encode mode 0 names one shared file. Other encode modes prefix
            // the zero-based index, e.g. index 3 with prefix "clip" gives "<folder>\3_clip.bsf".
            if (cParseSencXml.m_iSlideshowMode == 0)
            {
                if (cParseSencXml.m_iEncodeMode == 0)
                {
                    ReviewFileName = cParseSencXml.GetStreamPathFullName() + "\\" + cParseSencXml.m_FilenamePrefix + FileExtensionBS;
                }
                else
                {
                    ReviewFileName = cParseSencXml.GetStreamPathFullName() + "\\" + iSelectIndex + "_" + cParseSencXml.m_FilenamePrefix + FileExtensionBS;
                }
            }
            else
            {
                // Format "00#" pads the one-based index to at least three digits, and "01" is
                // appended. Index 0 gives "00101", index 11 gives "01201", and index 999 gives
                // "100001".
                string IdString = (iSelectIndex + 1).ToString("00#") + "01";
                if (cParseSencXml.m_iEncodeMode == 0)
                {
                    ReviewFileName = cParseSencXml.GetStreamPathFullName() + "\\" + cParseSencXml.m_FilenamePrefix + FileExtensionBS;
                }
                else
                {
                    // E.g. prefix "clip" at index 0 gives "<folder>\clip00101.bsf", the same
                    // per-source name that SingleBSFinalize builds.
                    ReviewFileName = cParseSencXml.GetStreamPathFullName() + "\\" + cParseSencXml.m_FilenamePrefix + IdString + FileExtensionBS;
                }
                // Only in check mode is the folder searched and a differently named candidate
                // moved onto this name, so the existence test below sees the renamed file.
                if (bFileExsistCheckMode == true)
                {
                    ReviewFileName = RenameStreamFile(ReviewFileName, cParseSencXml.m_FilenamePrefix, IdString, FileExtensionBS);
                }
                
            }
            
            if (bFileExsistCheckMode == true)
            {
                // A missing file makes the method return null, which SetDeocodeFile treats as
                // nothing to load.
                if (File.Exists(ReviewFileName) == false)
                {
                    ReviewFileName = null;
                }
            }
            return ReviewFileName;
        }
        /// <summary>
        /// Scans ReadParseSencXml's stream folder for names containing ContentName+IdString and
        /// splits them into stream files with the given extension and .stp files. If any stream
        /// file matches, the last stream name in sorted order is moved onto the exact expected
        /// name, and the .stp files are handled the same way; the expected name is then returned.
        /// If no stream file matches, or an exception occurs, the name passed in is returned.
        /// Errors are shown through CErrorMessage rather than thrown.
        /// </summary>
        private string RenameStreamFile(string ReviewFileName, string ContentName, string IdString, string fileExtension)
        {
            string tempReviewFile = ReviewFileName;
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(ReadParseSencXml.GetStreamPathFullName());
                FileInfo[] fi = dInfo.GetFiles();

                List<string> streamFiles = new List<string>();
                List<string> stpFiles = new List<string>();
                foreach (FileInfo file in fi)
                {
                    // Uses Contains rather than equality, so with prefix "clip" and id "00101"
                    // both "clip00101.bsf" and "clip00101_2.bsf" are candidates.
                    if (file.Name.Contains(ContentName + IdString) == true)
                    {
                        if (file.Extension == fileExtension)
                        {
                            streamFiles.Add(file.Name);
                        }
                        else if (file.Extension == ".stp")
                        {
                            stpFiles.Add(file.Name);
                        }
                    }
                }
                if (streamFiles.Count > 0)
                {
                    // The default string ordering decides which candidate is used: the name that
                    // sorts last.
                    streamFiles.Sort();

                    string streamFileName = ReadParseSencXml.GetStreamPathFullName() + "\\" + ContentName + IdString + fileExtension;
                    string streamSourceFileName = ReadParseSencXml.GetStreamPathFullName() + "\\" + streamFiles[streamFiles.Count - 1];
                    // The existing target is deleted only when it is a different file from the
                    // chosen candidate, because the two-argument File.Move fails if the
                    // destination exists. When they are the same file, deleting it would remove
                    // the only copy.
                    if (File.Exists(streamFileName) == true && streamSourceFileName.Equals(streamFileName) == false)
                    {
                        File.Delete(streamFileName);                       
                    }
                    File.Move(streamSourceFileName, streamFileName);

                    // The .stp companion goes through the same sort, delete and move steps, so it
                    // ends up with the same base name as the stream.
                    stpFiles.Sort();

                    string stpFileName = ReadParseSencXml.GetStreamPathFullName() + "\\" + ContentName + IdString + ".stp";
                    string stpSourceFileName = ReadParseSencXml.GetStreamPathFullName() + "\\" + stpFiles[stpFiles.Count - 1];
                    if (File.Exists(stpFileName) == true && stpSourceFileName.Equals(stpFileName)  == false)
                    {
                        File.Delete(stpFileName);
                    }
                    File.Move(stpSourceFileName, stpFileName);
                    tempReviewFile = streamFileName;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }

            return tempReviewFile;

        }
        /// <summary>
        /// Creates the decoder only once and binds its preview output to the review panel's window
        /// handle and current size. Later calls do nothing, so panel size changes after creation
        /// are not applied here. The renderer menu handlers call this before using Decoder.
        /// </summary>
        private void InitializePreview()
        {
            if (Decoder == null)
	        {
                Decoder = new CDCDecoderClass();
                // The decoder is used through its ICDCDecPreview interface to set the owner window
                // and the drawing area.
                ICDCDecPreview preview = Decoder;
                preview.OwnerHandle = usrCtrl_PanelReview1.m_Panel_View.Handle;
                preview.SetWindowPosition(0, 0, usrCtrl_PanelReview1.m_Panel_View.Width, usrCtrl_PanelReview1.m_Panel_View.Height);
            }
        }

        /// <summary>
        /// Sets up the rendering devices, loads the stream for the selected index, then seeks or
        /// toggles playback. Decoder must already exist (InitializePreview creates it); otherwise
        /// accessing it throws and the catch reports the error.
        /// </summary>
        private void SetDeocodeFile(int iSelectIndex)
        {
            try
            {
                // SDI is made the master device before the board-specific vendor setting is
                // applied.
                Decoder.RenderingDevice.Master = CDCDecDeviceEnum.DEC_DEV_TYPE_SDI;

                // The board setting is parsed again for each comparison. Value 1 and value 4 each
                // select a vendor mode; other numbers leave the vendor setting as it was, and a
                // non-numeric value throws into the catch.
                if (int.Parse(BAEVX1000.CParseIni.m_Selected_board) == 1)
                {
                    Decoder.RenderingDevice.VenderSpecific = CDCVenderSpecEnum.VENDER_SPECIFIC_GV_1394_KA;
                }
                else if (int.Parse(BAEVX1000.CParseIni.m_Selected_board) == 4)
                {
                    Decoder.RenderingDevice.VenderSpecific = CDCVenderSpecEnum.VENDER_SPECIFIC_GV_IP;
                }


                // When any external device exists, the first becomes the slave and is assembled
                // with the master as ASSEMBLED_AV_VO. Otherwise the slave setup is left as it was.
                if (Decoder.RenderingDevice.ExternalDevices.Count() > 0)
                {
                    Decoder.RenderingDevice.Slave = Decoder.RenderingDevice.ExternalDevices.Item(0).Device;

                    Decoder.RenderingDevice.AssembleDevices(CDCDecAssembleDeviceEnum.ASSEMBLED_AV_VO);

                }
                string ReviewFileName = GetReviewFileName(true, iSelectIndex);

                if (ReviewFileName != null)
                {
                    Decoder.Load(ReviewFileName);
                    // For slideshow type 0 in "Single BS" mode, the decoder seeks to the selected
                    // index; other encode modes of type 0 keep the position the load left.
                    if(ReadParseSencXml.m_iSlideshowType == 0)
                    {
                        if (comboBox_EncodeMode.SelectedItem.ToString() == "Single BS")
                        {
                            Decoder.Position = iSelectIndex;

                        }

                    }
                    else
                    {
                        // Other slideshow types toggle playback: a playing stream is paused, and
                        // otherwise playback restarts forward from position 0.
                        if (Decoder.Status == CDCDecStatusEnum.PLAYER_STATUS_PLAY)
                        {
                            Decoder.Pause();
                        }
                        else
                        {
                            Decoder.Position = 0;
                            Decoder.PlayDirect(CDCDecPlayDirectionEnum.DEC_DIRECTION_FORWARD);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }


        }
        /// <summary>
        /// Restarts the decoder together with its on-screen display. It does nothing before
        /// InitializePreview has created the decoder.
        /// </summary>
        private void RestartDecoder()
        {

            if (Decoder != null)
            {
                    Decoder.Restart(CDCDecRestartEnum.RESTART_REQUEST_DEC_AND_OSD);
            }
        }

        #region windowComboChange
        /// <summary>
        /// b_WindowChange stays true while the job list is reloaded and the monitor layout is
        /// applied, and is cleared afterwards. Here the list is reloaded before the layout changes.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
 
            b_WindowChange = true;
            SetDataCountCheck(this.usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, this.textBox_Search.Text));

            ChangeWindowMonitor();
            b_WindowChange = false;
            
        }

        /// <summary>
        /// Same flag handling as the monitor item, but the layout changes first and the job list is
        /// reloaded after it.
        /// </summary>
        private void window_projectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            b_WindowChange = true;
            ChangeWindowProject();
            SetDataCountCheck(this.usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, this.textBox_Search.Text));

            b_WindowChange = false;
        }
        #endregion
        #region controlSet

        /// <summary>
        /// Index 7 enables the still user-defined matrix choice and sets it to 0, which runs its
        /// change handler when the index actually changes. Any other index disables the
        /// user-defined and ID combos and their labels.
        /// </summary>
        private void comboBox_QMatrix_Still_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_QMatrix_Still.SelectedIndex == 7)
            {
                this.comboBox_QMatrix_UserDefine_Still.Enabled = true;
                label_QMatrix_UserDefine_Still.Enabled = true;

                this.comboBox_QMatrix_UserDefine_Still.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_QMatrix_UserDefine_Still.Enabled = false;
                this.comboBox_UserDefineID_QMatrix_Still.Enabled = false;

                label_QMatrix_UserDefine_Still.Enabled = false;
                label_QMatrix_UserDefineID_Still.Enabled = false;
            }
        }

        /// <summary>
        /// The movie deblocking settings can be edited only when automatic setting is off; the
        /// user-setting handler below applies the same rule from the other radio button.
        /// </summary>
        private void radioButton_AutoSetting_CheckedChanged(object sender, EventArgs e)
        {

            deblockingSet1_Movie.Enabled = !this.radioButton_AutoSetting_Movie.Checked;
        }

        private void checkBox_Deblocking_Movie_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Deblocking_Movie.Checked)
            {
                this.groupBox_Delocking_Movie.Enabled = true;
            }
            else
            {
                this.groupBox_Delocking_Movie.Enabled = false;
            }
        }
        /// <summary>
        /// Reloads the job list and its counts with true as the fifth argument, where the other
        /// reload calls in this form pass false.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            SetDataCountCheck(this.usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, true, this.textBox_Search.Text));
        }

        private void radioButton_UserSetting_Movie_CheckedChanged(object sender, EventArgs e)
        {
            deblockingSet1_Movie.Enabled = radioButton_UserSetting_Movie.Checked;
        }

        /// <summary>
        /// Applies the still-picture encoder settings to every entry, after a bit-rate check and a
        /// confirmation whose default button is Cancel. Each element is read out, changed through
        /// ref and written back, which stores the change whether SlideShowEncodeParam is a class or
        /// a struct. Column 3 of both list views then shows the new average bit rate. With an empty
        /// EncParamList nothing is asked or changed.
        /// </summary>
        private void button_Update_Still_Click(object sender, EventArgs e)
        {
            if (CheckBitRate() != true)
            {
                return;
            }
            if (EncParamList.Count > 0)
            {
                if (MessageBox.Show("All parameters are updated, Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                for (int i = 0; i < EncParamList.Count; i++)
                {
                    SlideShowEncodeParam param = EncParamList[i];
                    StillEncoderParamSet(ref param);
                    EncParamList[i] = param;
                }

                for (int i = 0; i < listView_SourceData.Items.Count; i++)
                {
                    listView_SourceData.Items[i].SubItems[3].Text = chckNumericUpDown_StillAveBitRate.Value.ToString();
                }
                for (int i = 0; i < listView_ReviewData.Items.Count; i++)
                {
                    listView_ReviewData.Items[i].SubItems[3].Text = chckNumericUpDown_StillAveBitRate.Value.ToString();
                }
            }
            return;
        }

        /// <summary>
        /// Movie version of the still update. The movie settings control checks the bit rate,
        /// MovieEncodeParamSet updates each entry, and its m_AvrBitRate fills column 3.
        /// </summary>
        private void button_Update_Movie_Click(object sender, EventArgs e)
        {
            if (this.usrCtrl_SlideShow_MovieSetting1.CheckBitRate() != true)
            {
                return;
            }
            if (EncParamList.Count > 0)
            {
                if (MessageBox.Show("All parameters are updated, Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                for (int i = 0; i < EncParamList.Count; i++)
                {
                    SlideShowEncodeParam param = EncParamList[i];
                    MovieEncodeParamSet(ref param);
                    EncParamList[i] = param;
                }

                for (int i = 0; i < listView_SourceData.Items.Count; i++)
                {
                    listView_SourceData.Items[i].SubItems[3].Text = this.usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate.ToString();
                }
                for (int i = 0; i < listView_ReviewData.Items.Count; i++)
                {
                    listView_ReviewData.Items[i].SubItems[3].Text = this.usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate.ToString();
                }
            }
        }

        /// <summary>
        /// The VUI group and both the colour-description and video-format combos follow the
        /// checkbox together.
        /// </summary>
        private void checkBox_VideoSignal_Movie_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_VideoSignal_Movie.Checked)
            {
                this.groupBox_VUI_Movie.Enabled = true;
                this.comboBox_ColorDescription_Movie.Enabled = true;
                this.comboBox_VideoFormat_Movie.Enabled = true;
            }
            else
            {
                this.groupBox_VUI_Movie.Enabled = false;
                this.comboBox_ColorDescription_Movie.Enabled = false;
                this.comboBox_VideoFormat_Movie.Enabled = false;
            }
        }

        /// <summary>
        /// Checking GOP structure enables the interval and starts it at 1. Unchecking sets it to 0
        /// before disabling it, so the disabled control holds 0.
        /// </summary>
        private void checkBox_GOPStructure_Movie_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_GOPStructure_Movie.Checked)
            {
                this.numericUpDown_AppInterval_Movie.Enabled = true;
                this.label_AppInterval.Enabled = true;

                this.numericUpDown_AppInterval_Movie.Value = 1;
            }
            else
            {
                this.numericUpDown_AppInterval_Movie.Enabled = false;
                this.numericUpDown_AppInterval_Movie.Value = 0;
                this.label_AppInterval.Enabled = false;
            }

        }
        private void comboBox_ScalingListID_Still_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetScalingListID(this.comboBox_ScalingList_Still.SelectedIndex);
        }

        /// <summary>
        /// Shared by the still and movie scaling-list combos. Outside parameter loading
        /// (bSetEncParam false), choosing index 0 while the profile/level index is 5 or more is
        /// refused with ER_13017. Both combos are then moved to index 1, and their change handlers
        /// call this method again with 1. A scaling ID of 5 to 10, looked up through
        /// EncParam_ScalingListID, enables the user-defined choices and resets them to 0. Any other
        /// ID disables the choices and resets the ID combos to 0.
        /// </summary>
        private void SetScalingListID(int Value)
        {
            if (bSetEncParam == false && comboBox_ProfileLevel.SelectedIndex >= 5 && Value == 0)
            {
                CErrorMessage.Show("ER_13017");

                comboBox_ScalingList_Movie.SelectedIndex = 1;
                comboBox_ScalingList_Still.SelectedIndex = 1;
                return;
            }
            if (EncParam_ScalingListID.get_data(Value) >= 5 && EncParam_ScalingListID.get_data(Value) <= 10)
            {
                this.comboBox_Scaling_UserDefine_Still.SelectedIndex = 0;
                this.comboBox_Scaling_UserDefine_Movie.SelectedIndex = 0;
                this.comboBox_Scaling_UserDefine_Still.Enabled = true;

                this.label_UserDefine.Enabled = true;
                this.comboBox_Scaling_UserDefine_Movie.Enabled = true;
            }
            else
            {
                this.comboBox_Scaling_UserDefine_Still.Enabled = false;
                this.comboBox_Scaling_UserDefineID_Still.SelectedIndex = 0;
                this.comboBox_Scaling_UserDefineID_Still.Enabled = false;
                this.comboBox_Scaling_UserDefine_Movie.Enabled = false;
                this.comboBox_Scaling_UserDefineID_Movie.SelectedIndex = 0;
                this.comboBox_Scaling_UserDefineID_Movie.Enabled = false;
                this.label_UserDefine.Enabled = false;
                this.label_UserDefineID.Enabled = false;
            }

        }


        /// <summary>
        /// Index 6 of the still user-defined scaling choice is the only one that enables its ID
        /// combo and label.
        /// </summary>
        private void comboBox_Scaling_UserDefine_Still_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_Scaling_UserDefine_Still.SelectedIndex == 6)
            {
                this.comboBox_Scaling_UserDefineID_Still.Enabled = true;
                label_UserDefineID_Still.Enabled = true;
            }
            else
            {
                this.comboBox_Scaling_UserDefineID_Still.Enabled = false;
                label_UserDefineID_Still.Enabled = false;
            }
        }



        private void comboBox_ScalingList_Movie_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetScalingListID(this.comboBox_ScalingList_Movie.SelectedIndex);
        }

        /// <summary>
        /// Movie version of the rule above: index 6 enables the ID combo and its label.
        /// </summary>
        private void comboBox_Scaling_UserDefine_Movie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_Scaling_UserDefine_Movie.SelectedIndex == 6)
            {
                this.comboBox_Scaling_UserDefineID_Movie.Enabled = true;
                label_UserDefineID.Enabled = true;
            }
            else
            {
                this.comboBox_Scaling_UserDefineID_Movie.Enabled = false;
                label_UserDefineID.Enabled = false;
            }
        }

        /// <summary>
        /// Movie version of the still matrix rule. Index 7 enables the user-defined choice and sets
        /// it to 0; other indexes disable it, its ID combo and both labels.
        /// </summary>
        private void comboBox_QMatrix_Movie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_QMatrix_Movie.SelectedIndex == 7)
            {
                this.comboBox_UserDefine_QMatrix_Movie.Enabled = true;
                label_UserDefine_QMatrix.Enabled = true;

                this.comboBox_UserDefine_QMatrix_Movie.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_UserDefine_QMatrix_Movie.Enabled = false;
                this.comboBox_UserDefineID_QMatrix_Movie.Enabled = false;

                label_UserDefine_QMatrix.Enabled = false;
                label_UserDefineID_QMatrix.Enabled = false;
            }
        }

        /// <summary>
        /// Index 4 of the user-defined matrix choice enables its ID combo; the still handler below
        /// uses the same index.
        /// </summary>
        private void comboBox_UserDefine_QMatrix_Movie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_UserDefine_QMatrix_Movie.SelectedIndex == 4)
            {
                comboBox_UserDefineID_QMatrix_Movie.Enabled = true;
                label_UserDefineID_QMatrix.Enabled = true;
            }
            else
            {
                comboBox_UserDefineID_QMatrix_Movie.Enabled = false;
                label_UserDefineID_QMatrix.Enabled = false;
            }
        }
        private void comboBox_QMatrix_UserDefine_Still_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_QMatrix_UserDefine_Still.SelectedIndex == 4)
            {
                this.comboBox_UserDefineID_QMatrix_Still.Enabled = true;
                label_QMatrix_UserDefineID_Still.Enabled = true;
            }
            else
            {
                this.comboBox_UserDefineID_QMatrix_Still.Enabled = false;
                label_QMatrix_UserDefineID_Still.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// The duration time code can be edited only for slideshow type 0 in "Single BS" mode.
        /// Every other combination disables it and sets it to "00:00:00:01", a single frame in
        /// hours:minutes:seconds:frames form.
        /// </summary>
        private void comboBox_EncodeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_SlideShowType.SelectedIndex == 0)
            {
                if (this.comboBox_EncodeMode.SelectedItem.ToString() == "Single BS")
                {
                    this.usrCtrl_StillPictureSelect1.m_TimeCodeDuration.Enabled = true;
                }
                else
                {
                    this.usrCtrl_StillPictureSelect1.m_TimeCodeDuration.Enabled = false;
                    this.usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode = "00:00:00:01";
                }
            }
            else
            {
                #region MovieSlideShowMode
                this.usrCtrl_StillPictureSelect1.m_TimeCodeDuration.Enabled = false;
                this.usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode = "00:00:00:01";
                #endregion
            }


        }

        /// <summary>
        /// Opens the picture viewer on the path stored in the selected tree node's tooltip.
        /// </summary>
        private void viewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StillPictureViewer win = new StillPictureViewer();
            string ThumbnailFile = "";
            // SelectedNode is null when no node is selected, and nothing is shown then.
            if (this.treeView_StillImage.SelectedNode != null)
            {
                ThumbnailFile = this.treeView_StillImage.SelectedNode.ToolTipText;
            }
            if (ThumbnailFile != "")
            {
                win.m_Filename = ThumbnailFile;
                win.ShowDialog();
            }
        }

        /// <summary>
        /// When several source rows are selected, the loop keeps the column 2 path of the last
        /// selected index, so only that picture is shown.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StillPictureViewer win = new StillPictureViewer();
            string ThumbnailFile = "";

            if (this.listView_SourceData.Items.Count > 0)
            {
                ListView.SelectedIndexCollection indices = this.listView_SourceData.SelectedIndices;
                foreach (int idx in indices)
                {
                    ThumbnailFile = this.listView_SourceData.Items[idx].SubItems[2].Text;
                }
            }
            if (ThumbnailFile != "")
            {
                win.m_Filename = ThumbnailFile;
                win.ShowDialog();
            }
        }
        /// <summary>
        /// Opens a thumbnail window listing every source file name; it only opens when at least one
        /// source exists.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (SourceDataList.Count > 0)
            {
                StillPictureThumbnail win = new StillPictureThumbnail();
                foreach (ParseSencXml.SourceDataUnit SourceData in SourceDataList)
                {
                    win.m_StillPictureList.Add(SourceData.m_SourceFilename);
                }

                win.ShowDialog();

            }
        }
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.Version win = new CommonCtrlLibForm.Version();
            win.ShowDialog();

        }

        #region SetUp_DecoderInformation
        /// <summary>
        /// Copies the decoder's current assembled, master and slave settings into CSettingData. If
        /// reading fails, the error goes to a message box and the fields keep their earlier values.
        /// </summary>
        void GetRendererInfo(ref ReviewControl.SettingData CSettingData)
        {
            try
            {
                CSettingData.m_iAssembedDevice = Decoder.RenderingDevice.IsAssembledDevices;
                CSettingData.m_iMasterDevice = Decoder.RenderingDevice.Master;
                CSettingData.m_iSlaveDevice = Decoder.RenderingDevice.Slave;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets master and slave first, then calls AssembleDevices with the saved arrangement.
        /// Errors go to CErrorMessage.
        /// </summary>
        void SetRendererInfo(ReviewControl.SettingData CSettingData)
        {
            try
            {
                Decoder.RenderingDevice.Master = CSettingData.m_iMasterDevice;
                Decoder.RenderingDevice.Slave = CSettingData.m_iSlaveDevice;
                Decoder.RenderingDevice.AssembleDevices(CSettingData.m_iAssembedDevice);

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }

        }
        /// <summary>
        /// Like SetRendererInfo, but it always assembles as ASSEMBLED_AV instead of using the saved
        /// arrangement.
        /// </summary>
        void RefreshRenderer(ReviewControl.SettingData CSettingData)
        {
            try
            {
                Decoder.RenderingDevice.Master = CSettingData.m_iMasterDevice;
                Decoder.RenderingDevice.Slave = CSettingData.m_iSlaveDevice;

                Decoder.RenderingDevice.AssembleDevices(CDCDecAssembleDeviceEnum.ASSEMBLED_AV);

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }



        }
        #endregion
        /// <summary>
        /// Makes sure the decoder exists and fills the setup dialog with its current renderer
        /// settings. CSettingData is applied back only when the dialog returns OK, so cancelling
        /// leaves the decoder unchanged.
        /// </summary>
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializePreview();
            RendererSetup win = new RendererSetup();

            ReviewControl.SettingData CSettingData = new ReviewControl.SettingData();
            GetRendererInfo(ref CSettingData);
            win.m_CSettingData = CSettingData;

            DialogResult result = win.ShowDialog();
            if (result == DialogResult.OK)
            {
                SetRendererInfo(CSettingData);
            }

        }
        /// <summary>
        /// Reads the current master and slave devices and reassembles them as ASSEMBLED_AV through
        /// RefreshRenderer.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializePreview();

            ReviewControl.SettingData CSettingData = new ReviewControl.SettingData();
            GetRendererInfo(ref CSettingData);

            RefreshRenderer(CSettingData);

        }

        /// <summary>
        /// Filters the job list by the search text on every change. The reload is skipped while the
        /// job list is disabled, as during review loading or finalizing, and focus returns to the
        /// box afterwards.
        /// </summary>
        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            if (this.usrCtrl_JobList1.Enabled == true)
            {
                SetDataCountCheck(this.usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, this.textBox_Search.Text));
                textBox_Search.Focus();
            }
        }

        /// <summary>
        /// Shows the movie interval count as seconds and frames at the configured frame rate. E.g.
        /// 75 at 30 gives 2 seconds and 15 frames, shown as "02:15".
        /// </summary>
        private void chckNumericUpDown_MaxIntervalMPEG2_Movie_ValueChanged(object sender, EventArgs e)
        {
            int intervaldata = (int)chckNumericUpDown_baseN_Movie.Value;
            int iframerateBase = CVideoConfigManage_Class.m_iFrameRateValue;
            int seconds = intervaldata / iframerateBase;
            int frame = intervaldata % iframerateBase;

            textBox_sec3.Text = seconds.ToString("0#") + ":" + frame.ToString("0#");

        }


        /// <summary>
        /// Toggles the menu check mark and the decoder's forced SDI field mode together, so the
        /// check mark matches the current mode.
        /// </summary>
        private void ForceSDiToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InitializePreview();
            if ( this.ForceSDiToolStripMenuItem1.Checked )
            {
                this.ForceSDiToolStripMenuItem1.Checked = false;
                Decoder.RenderingDevice.ForceSDIFieldMode = false;
            }
            else
            {
                this.ForceSDiToolStripMenuItem1.Checked = true;
                Decoder.RenderingDevice.ForceSDIFieldMode = true;
            }
        }

        /// <summary>
        /// Passes the default interval to SetDefaultIntervalFrame as an int.
        /// </summary>
        private void numericUpDown_DefaultInterval_Movie_ValueChanged(object sender, EventArgs e)
        {
            SetDefaultIntervalFrame((int)this.numericUpDown_DefaultInterval_Movie.Value);
        }

        /// <summary>
        /// Passes the maximum interval to SetMaxIntervalFrame as an int.
        /// </summary>
        private void numericUpDown_MaxInterval_Movie_ValueChanged(object sender, EventArgs e)
        {
            SetMaxIntervalFrame((int)this.numericUpDown_MaxInterval_Movie.Value);
        }

        /// <summary>
        /// Acts only for the button that becomes checked, because CheckedChanged also fires on the
        /// button being cleared. Still mode enables the still group and disables the movie group
        /// and the source selector.
        /// </summary>
        private void radioButton_StillImage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_StillImage.Checked == true)
            {
                this.groupBox_Still_Picture.Enabled = true;
                this.groupBox_Movie.Enabled = false;
                this.usrCtrl_SourceSelect_SlideShow1.Enabled = false;
            }

        }

        /// <summary>
        /// Movie counterpart: it enables the movie group and source selector and disables the still
        /// group.
        /// </summary>
        private void radioButton_Movie_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_Movie.Checked == true)
            {
                this.groupBox_Movie.Enabled = true;
                this.groupBox_Still_Picture.Enabled = false;
                this.usrCtrl_SourceSelect_SlideShow1.Enabled = true;
            }
        }
        /// <summary>
        /// false locks the menu, tree, job list, search, split panes and tab controls while
        /// finalizing; true unlocks them.
        /// </summary>
        private void FinalaizeInprogress(bool bValue)
        {

            this.menuStrip1.Enabled = bValue;
            this.treeView_StillImage.Enabled = bValue;
            this.usrCtrl_JobList1.Enabled = bValue;
            this.textBox_Search.Enabled = bValue;
            this.label_Search.Enabled = bValue;
            this.splitContainer1.Enabled = bValue;
            this.splitContainer2.Enabled = bValue;
            this.tabControl_StillImage.Enabled = bValue;
            this.tabControl_StillImageJob.Enabled = bValue;
        }

        #region Finalize
        /// <summary>
        /// Starts finalizing by showing the wait cursor, locking the controls and running the
        /// combine worker with argument 1. backgroundWorker_Combine_RunWorkerCompleted undoes the
        /// cursor and the lock.
        /// </summary>
        private void browsingUnitSingleBSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FinalaizeInprogress(false);
            backgroundWorker_Combine.RunWorkerAsync(1);
        }
        /// <summary>
        /// Joins one stream per source, in source order, into "&lt;prefix&gt;_final" with the
        /// codec's extension in the stream folder. For source i the expected name is prefix +
        /// IdString + extension, e.g. "clip00101.bsf" for the first. FileMode.Create replaces an
        /// earlier final file. Errors are shown through CErrorMessage, and the method returns true
        /// in every case.
        /// </summary>
        private bool SingleBSFinalize()
        {
            try
            {
                List<string> fileList = new List<string>();
                DirectoryInfo dInfo = new DirectoryInfo(ReadParseSencXml.GetStreamPathFullName());

                string tempreviewFileName = "";
                string FileExtansion = "";
                if (ReadParseSencXml.m_iCodecClass == 0)
                {
                    FileExtansion = ".bsf";
                }
                else
                {
                    FileExtansion = ".m2v";
                }

                // When m_iNumberOfSource is 0, the list stays empty and the final file is created
                // with no content.
                for (int i = 0; i < ReadParseSencXml.m_iNumberOfSource; i++)
                {
                    string IdString = (i + 1).ToString("00#") + "01";
                    tempreviewFileName = ReadParseSencXml.GetStreamPathFullName() + "\\" + ReadParseSencXml.m_FilenamePrefix + (i + 1).ToString("00#") + "01" + FileExtansion;
                    // A missing exact name falls back to renaming the newest matching candidate.
                    // If none is found, the composed name is still added, and opening it later in
                    // CombineFile fails. That file is then skipped after CombineFile reports the
                    // error and returns false.
                    if (File.Exists(tempreviewFileName))
                    {
                        fileList.Add(tempreviewFileName);
                    }
                    else
                    {
                        tempreviewFileName = RenameStreamFile(tempreviewFileName, ReadParseSencXml.m_FilenamePrefix, IdString, FileExtansion);
                        fileList.Add(tempreviewFileName);
                    }


                }
                string combinebaseName;
                combinebaseName = ReadParseSencXml.GetStreamPathFullName() + "\\" + ReadParseSencXml.m_FilenamePrefix + "_final" + FileExtansion;
                // fs_write is a field shared with CombineFile, which appends to it. iWriteOffset
                // is reset so it counts only the bytes written in this run.
                fs_write = new FileStream(combinebaseName, FileMode.Create, FileAccess.Write, FileShare.Write, 4096, true);
                iWriteOffset = 0;
                for (int i = 0; i < fileList.Count; i++)
                {
                    CombineFile(fileList[i]);
                }
                fs_write.Close();
                fs_write.Dispose();

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
            return true;
        }

        /// <summary>
        /// Appends all of ReadFile to fs_write in 1024-byte chunks and adds each chunk's size to
        /// iWriteOffset. E.g. a 2500-byte file is read as 1024, 1024 and 452 bytes; the next read
        /// returns 0, which ends the loop, and iWriteOffset has grown by 2500. It returns false
        /// after reporting an error such as a missing input.
        /// </summary>
        private bool CombineFile(string ReadFile)
        {
            bool bRet = true;
            try
            {
                readBytes = new byte[1024];
                FileStream fs_read = new FileStream(ReadFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true);
                int size;
                while (true)
                {
                    size = fs_read.Read(readBytes, 0, readBytes.Length);
                    if (size <= 0)
                        break;
                    fs_write.Write(readBytes, 0, size);
                    iWriteOffset += size;
                }
                fs_read.Close();
                fs_read.Dispose();
                bRet = true;
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
                bRet = false;
            }
            return bRet;

        }
        #endregion

    }
}

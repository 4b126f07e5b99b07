/*
 * Drives the Source Manager window: a source tree, a list of the files under the chosen folder, a
 * source information panel, preprocess tabs and a review player backed by an unmanaged decoder.
 * Selecting a source runs sourceTreeView1_OnSelectSourceHandler, which reads the file's .sinf data
 * when it exists, fills the list, copies the settings into CReviewData and reopens the decoder
 * through OpenFile and DecodeInit. A 100 ms timer then polls the decoder's current frame to update
 * the timecode labels, track bar and transport buttons. The timer skips its work while
 * m_bSourceInfoUpdate or m_bPreprocessProgress is set. Menu items and shortcut keys mostly forward
 * to the same button handlers, and closing the window releases the decoder, saves the tree XML and
 * refreshes a backup copy of the source list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using static HybridEncoder.PPMCommonClass;
using CommonCtrlLib;
using CommonCtrlLibForm;

using static CommonCtrlLib.CommonData;

namespace HybridEncoder
{
    public partial class SourceManager : Form
    {

        /// <summary>Error Message Control Class</summary>
        CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        /// <summary>XML Parse Class</summary>
        ParseSinfXml ParseSinfXml = new ParseSinfXml();

        /// <summary>
        /// Review decoder wrapper, public so other code can reach it. Each TermDecoder call in this
        /// class happens only while its m_bDecInit flag is true, and the flag is cleared right
        /// after, so the unmanaged decoder is not terminated twice.
        /// </summary>
        public CommonCtrlLib.DecodeManager CDecodeManager = new CommonCtrlLib.DecodeManager();

        /// <summary>
        /// Raised from SourceManager_FormClosing only after the user confirms the exit and the
        /// source list has been saved.
        /// </summary>
        public event EventHandler WindowCloseEvent;
        protected virtual void OnWindowCloseEvent(EventArgs e) 
        {
            // Skips raising when nobody has subscribed, because invoking a null delegate would
            // throw.
            if (WindowCloseEvent != null) {
                WindowCloseEvent(this, e);
            }
        }

        /// <summary>Window Title</summary>
        private const string WINDOW_TITLE = "Source Manager";
        /// <summary>Preprocess Flag</summary>
        private bool m_bPreprocessProgress = false;
        /// <summary>Select Source Name in the list</summary>
        private string selectContentsName;
        /// <summary>SourceInfo Update Flag</summary>
        private bool m_bSourceInfoUpdate =false;
        /// <summary>Open Check Flg</summary>
        private bool m_bOpenFile = false;

        /// <summary>
        /// Snapshot of the selected source's timing settings, copied from the source information
        /// control's config before each decoder open. DecodeInit, timer1_Tick and button_End_Click
        /// read this copy and not the live config, so it must be refreshed before OpenFile runs.
        /// The constructor defaults give a duration of 0 starting at timecode 00:00:00:00 with a
        /// frame rate value of 24.
        /// </summary>
        public class ReviewData
        {
            public ReviewData()
            {
                dAvgTimePerFrame = 0;
                sStartTimeCode = "00:00:00:00";
                sEndTimeCode = "00:00:00:00";
                iFrameRateValue = 24;
                iTimeCodeFormat = 0;
                iDuration = 0;
                iStartFrame = 0;
                iVideoFormat = 0;
            }

            private double dAvgTimePerFrame;
            public double m_dAvgTimePerFrame
            {
                set { this.dAvgTimePerFrame = value; }
                get { return this.dAvgTimePerFrame; }
            }

            private string sStartTimeCode;
            public string m_sStartTimeCode
            {
                set { this.sStartTimeCode = value; }
                get { return this.sStartTimeCode; }
            }

            private string sEndTimeCode;
            public string m_sEndTimeCode
            {
                set { this.sEndTimeCode = value; }
                get { return this.sEndTimeCode; }
            }

            private int iFrameRateValue;
            public int m_iFrameRateValue
            {
                set { this.iFrameRateValue = value; }
                get { return this.iFrameRateValue; }
            }

            private int iTimeCodeFormat;
            public int m_iTimeCodeFormat
            {
                set { this.iTimeCodeFormat = value; }
                get { return this.iTimeCodeFormat; }
            }

            private int iVideoFormat;
            public int m_iVideoFormat
            {
                set { this.iVideoFormat = value; }
                get { return this.iVideoFormat; }
            }

            /// <summary>
            /// Frame count of the range. button_End_Click and timer1_Tick treat duration - 1 as the
            /// last frame index, so a duration of 0 makes frame 0 the end.
            /// </summary>
            private int iDuration;
            public int m_iDuration
            {
                set { this.iDuration = value; }
                get { return this.iDuration; }
            }

            /// <summary>
            /// Absolute first frame of the range; DecodeInit hands it to the decoder as its start
            /// offset.
            /// </summary>
            private int iStartFrame;
            public int m_iStartFrame
            {
                set { this.iStartFrame = value; }
                get { return this.iStartFrame; }
            }
        }
        
        /// <summary>
        /// Replaced with a fresh instance each time settings are copied in, so any field not copied
        /// keeps its constructor default.
        /// </summary>
        ReviewData CReviewData = new ReviewData();
        /// <summary>
        /// Renderer id passed to DecodeInit. It starts at 1 to match the Renderer menu item's
        /// initial checked state, and rendererToolStripMenuItem_Click toggles it between 1 and 0.
        /// </summary>
        private int m_iRenderer = 1;

        /// <summary>
        /// One-entry array filled in DecodeInit with the preview panel's window handle and
        /// rectangle, then handed to SetPreviewInfo by reference.
        /// </summary>
        public CommonCtrlLib.CommonData.DecInitCtrl[] InitCtrl;

        /// <summary>
        /// Whether the review is playing, as this form sees it. Timecode jumps from the information
        /// panels are ignored while it is true, and the timer clears it when playback reaches the
        /// last frame.
        /// </summary>
        private bool bPlay = false;


        /// <summary>
        /// Seeks the review to the frame picked in the preprocess information panel, but only while
        /// paused, so a running playback is not moved.
        /// </summary>
        private void preprocessInformation1_OnTimeCodeChangedHandler(object sender, UsrCtrl_PreprocessInformation.TimeCodeChangedEventArgs args)
        {
            if (!this.bPlay)
            {
                CDecodeManager.JumpFrame(args.m_iFrame);

            }
        }
        private void sourceInformation1_OnTimeCodeChangedHandler(object sender, UsrCtrl_SourceInformation.TimeCodeChangedEventArgs args)
        {
            if (!this.bPlay)
            {
                // Like trackBar1_Scroll and button_End_Click, this passes a frame counted from the
                // start of the source range, not an absolute frame.
                CDecodeManager.JumpFrame(args.m_iFrame);

                // The timecode is built from the absolute frame, the relative frame plus the
                // configured start frame. For example frame 50 with a start frame of 100 is
                // converted from 150 using the current frame rate and timecode format, and the
                // string is handed to the preprocess panel's SetPositioningCursolLine.
                string sCurretTimecode = CommonFunc.FrameToTime((ulong)args.m_iFrame + (ulong)sourceInformationControl1.CVideoConfigManage_Class.m_iStartFrame
                                                       , sourceInformationControl1.CVideoConfigManage_Class.m_iFrameRateValue
                                                       , sourceInformationControl1.CVideoConfigManage_Class.m_iTimeCodeFormat);
                preprocessInformation1.SetPositioningCursolLine(sCurretTimecode, false);

            }
        }

        /// <summary>
        /// InitializeComponent must run first, because every subscription and property set below
        /// touches the designer-created controls.
        /// </summary>
        public SourceManager()
        {
            InitializeComponent();

            sourceTreeView1.m_iParentWindowNumber = 0;
            preprocessInformation1.OverviewBtnClick += new EventHandler(preprocessInformation1_OverviewBtnClick);
            sourceInformationControl1.OnChangeSourceInfoHandler += new UsrCtrl_SourceInformation.ChangeSourceInfoHandler(sourceInformationControl1_OnChangeSourceInfoHandler);
            sourceInformationControl1.SetSourceInfoPanel += new EventHandler(sourceInformationControl1_SaveBtnClick);
            sourceTreeView1.OnSelectSourceHandler += new SourceTreeView.SelectSourceHandler(sourceTreeView1_OnSelectSourceHandler);

            sourceTreeView1.OnSelectFolderHandler += new SourceTreeView.SelectFolderHandler(sourceTreeView1_OnSelectFolderHandler);
            sourceInformationControl1.UpdateTreeViewInfo += new EventHandler(sourceInformationControl1_UpdateTreeViewInfo);
            usrCtrl_SourceListView1.OnSelectListView += new UsrCtrl_SourceListView.SelectListViewHandler(usrCtrl_SourceListView1_OnSelectListView);
            overviewControl1.OverviewCloseBtnClick += new EventHandler(overviewControl1_OverviewCloseBtnClick);
            preprocessControl1.OnStartProcess += new UsrCtrl_Preprocess.StartProcessHandler(preprocessControl1_OnStartProcess);
            preprocessControl1.OnRefreshInformationProcess += new UsrCtrl_Preprocess.RefreshInformationHandler(preprocessControl1_OnRefreshInformationProcess);
            preprocessControl1.OnInformationTabEnabled += new UsrCtrl_Preprocess.InformationTabEnabledHandler(preprocessControl1_OnInformationTabEnabled);

            // The window starts with placeholder labels, the file list filling the lower area and
            // the preprocess panel hidden; the Data menu stays off until the Customize tab is
            // selected.
            Init_SourceInformation();
            usrCtrl_SourceListView1.Dock = DockStyle.Fill;
            usrCtrl_SourceListView1.Show();
            preprocessControl1.Hide();
            dataToolStripMenuItem.Enabled = false;

            // set label information
            sourceTreeView1.m_SystemInfo_Class = BAEVX1000.CSystemInfo_Class;
            // The tree view and the window title both take the source list path from the shared
            // system info, so the title shows which XML file is being edited.
            sourceTreeView1.m_SourceListFile = BAEVX1000.CSystemInfo_Class.m_Source_List_filename;
            this.Text = WINDOW_TITLE + " - " + BAEVX1000.CSystemInfo_Class.m_Source_List_filename;

            // The preview is laid out for 16:9 until a source is opened; OpenFile and DecodeInit
            // later switch to 4:3 for any video format other than 3, 4 and 5.
            usrCtrl_PanelReview1.m_iAspectRatio = ASPECTRATIO_VALUE_16_9;
            usrCtrl_PanelReview1.SetPreviewLocation();

            
            // Shares the tree view's node structure with the information control.
            sourceInformationControl1.m_treeView = sourceTreeView1.m_treeView_Structure;

            // The Preprocess menu stays off until SetSourceListView finds a .sinf file for the
            // selected source or the Preprocess tool button is clicked.
            preprocessToolStripMenuItem.Enabled = false;

            this.preprocessInformation1.OnTimeCodeChangedHandler += new UsrCtrl_PreprocessInformation.TimeCodeChangedHandler(preprocessInformation1_OnTimeCodeChangedHandler);
            this.sourceInformationControl1.OnTimeCodeChangedHandler += new UsrCtrl_SourceInformation.TimeCodeChangedHandler(sourceInformation1_OnTimeCodeChangedHandler);

            // Links the two panels directly, so the preprocess information panel can use the
            // source information control without going through this form.
            preprocessInformation1.sourceInformationControl = sourceInformationControl1;

        }

        /// <summary>
        /// Enables or disables the Customize tab as the preprocess control asks, then repaints so
        /// the owner-drawn tabs reflect the new state.
        /// </summary>
        private void preprocessControl1_OnInformationTabEnabled(object sender, UsrCtrl_Preprocess.InformationTabEnabledEventArgs args)
        {
            tabControl_Preprocess.TabPages[1].Enabled = args.m_bEnabledValue;
            tabControl_Preprocess.Refresh();
        }

        /// <summary>
        /// Shows preprocessing results: enables the Customize tab and switches to it, which through
        /// tabControl_Preprocess_SelectedIndexChanged also enables the Data menu when the index
        /// changes, then reloads the information panel.
        /// </summary>
        private void preprocessControl1_OnRefreshInformationProcess(object sender, UsrCtrl_Preprocess.RefreshEventArgs args)
        {
            this.tabControl_Preprocess.TabPages[1].Enabled = true;
            tabControl_Preprocess.SelectedIndex = 1;
            tabControl_Preprocess.Refresh();
            preprocessInformation1.Initialize();


        }

        /// <summary>
        /// m_bEnabledValue is false when a preprocess run starts and true when it ends. While it is
        /// false, m_bPreprocessProgress is set, which makes timer1_Tick skip its work and
        /// SourceManager_FormClosing refuse to close, and the tree, information panel, review
        /// controls, tool buttons and the File, Source and Preprocess menus are locked.
        /// </summary>
        private void preprocessControl1_OnStartProcess(object sender, UsrCtrl_Preprocess.StartEventArgs args)
        {
            m_bPreprocessProgress = !args.m_bEnabledValue;
            this.sourceTreeView1.Enabled = args.m_bEnabledValue;
            sourceInformationControl1.Enabled = args.m_bEnabledValue;
            this.ReviewControlEnbled(args.m_bEnabledValue);
            toolStripButton_Source.Enabled = args.m_bEnabledValue;
            toolStripButton_Preprocess.Enabled = args.m_bEnabledValue;
            sourceToolStripMenuItem.Enabled = args.m_bEnabledValue;
            fileToolStripMenuItem.Enabled = args.m_bEnabledValue;
            preprocessToolStripMenuItem.Enabled = args.m_bEnabledValue;
            
            // The information panel is reloaded only on completion, so it shows the state after
            // the run.
            if (args.m_bEnabledValue)
            {
                preprocessInformation1.Initialize();
            }
        }

        /// <summary>
        /// Keeps the tree selection in step with a click in the file list and remembers the content
        /// name.
        /// </summary>
        private void usrCtrl_SourceListView1_OnSelectListView(object sender, UsrCtrl_SourceListView.ChangeEventArgs args)
        {
            sourceTreeView1.SelectTreeViewNode(args.m_ContentName);
            selectContentsName = args.m_ContentName;
        }

        /// <summary>
        /// Folder selection: the decoder is released, the timer stops, labels reset, and the list
        /// is rebuilt with each existing file directly under the folder. The Source List items and
        /// Add become available while Delete for source files is turned off, mostly the reverse of
        /// sourceTreeView1_OnSelectSourceHandler.
        /// </summary>
        private void sourceTreeView1_OnSelectFolderHandler(object sender, SourceTreeView.SelectFolderEventArgs args)
        {
            
            sourceInformationControl1.InitComboBoxSetting();
            sourceInformationControl1.Enabled = false;
            this.ReviewControlEnbled(false);

            // Terminates the decoder only if it is running and clears the flag, so later code does
            // not terminate it a second time.
            if (CDecodeManager.m_bDecInit)
            {
                CallUnManagedLib.TermDecoder();
                CDecodeManager.m_bDecInit = false;
            }
            timer1.Stop();

            usrCtrl_PanelReview1.m_Panel_View.Refresh();

            Init_SourceInformation();
            toolStripButton_Preprocess.Enabled = false;
            usrCtrl_SourceListView1.InitListView();
            // true selects folder mode: the node's own children are listed and no row is selected.
            SetSourceListView(args.m_CurrentTreeNode, true);

            toolStripButton_Preprocess.Enabled = false;
            usrCtrl_SourceListView1.Dock = DockStyle.Fill;
            usrCtrl_SourceListView1.Show();
            preprocessControl1.Hide();

            sourceFileToolStripMenuItem.Enabled = true;
            sourcelistToolStripMenuItem.Enabled = true;
            modifyToolStripMenuItem.Enabled = true;
            newToolStripMenuItem.Enabled = true;
            deleteToolStripMenuItem.Enabled = true;
            sourceFile_addToolStripMenuItem.Enabled = true;
            sourceFile_deleteToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// Set Source Information to sourceListView1
        /// </summary>
        /// <param name="SearchTreeNode">Target TreeNode</param>
        /// <param name="bMode">true:folder false:file</param>
        private void SetSourceListView(TreeNode SearchTreeNode, bool bMode)
        {
            // Builds the list from tree nodes named "File" whose tooltip holds the path of an
            // existing file; other nodes are skipped without taking a row. In file mode the parent
            // folder's children are scanned and the row whose text equals the selected node's text
            // is selected. iItemIndex counts only rows actually added, so it stays equal to the
            // list row index used by SetSInfDataToListView and SetListView.
            int i;
            int iCount;
            int iItemIndex = 0;
            String strContentName;
            String strSInfFullpath;
            String FullPath;
            System.IO.FileInfo cFileInfo = null;
            TreeNode searchTreeNode = new TreeNode();
            searchTreeNode = SearchTreeNode;

            int iCurrentItemIndex = 0;
            String FullPathCurrent = null;

            try
            {
                String strFolderName = SearchTreeNode.Text;

                if (bMode)
                {
                    searchTreeNode = SearchTreeNode;
                    iCount = searchTreeNode.Nodes.Count;
                }
                else
                {
                    // In file mode the selected node needs a parent; if it has none, the null
                    // access is caught below and reported as ER_9999.
                    searchTreeNode = SearchTreeNode.Parent;
                    iCount = searchTreeNode.Nodes.Count;
                }

                // Set files in this folder
                for (i = 0; i < iCount; i++)
                {
                    strContentName = searchTreeNode.Nodes[i].Text;

                    // Set source file name
                    if ((searchTreeNode.Nodes[i].Name.CompareTo("File") == 0) &&
                        (File.Exists(searchTreeNode.Nodes[i].ToolTipText)))
                    {
                        // The tooltip carries the full path of the source file, while the node
                        // text is the content name used to locate its .sinf file.
                        FullPath = searchTreeNode.Nodes[i].ToolTipText; 

                        // The calls below pass values for this row in a fixed order: five from
                        // SetSInfDataToListView, then the file size.
                        usrCtrl_SourceListView1.AddListView(FullPath, strContentName);
                        // Set SinfData to ListView
                        strSInfFullpath = BAEVX1000.GetSourceInfoFileName(strContentName, ".sinf");
                        SetSInfDataToListView(strSInfFullpath, iItemIndex);
                        cFileInfo = new System.IO.FileInfo(FullPath);
                        // Size is shown in whole kilobytes with a group separator: a
                        // 12,345,678-byte file gives 12056, shown as 12,056KB in a culture that
                        // groups with commas.
                        usrCtrl_SourceListView1.SetListView(iItemIndex, (cFileInfo.Length / 1024).ToString("##0,0") + "KB");
                        // Matches by text, so if two files share the selected content name, the
                        // later one is the one selected.
                        if (strContentName.CompareTo(SearchTreeNode.Text) == 0)
                        {
                            iCurrentItemIndex = iItemIndex;
                            FullPathCurrent = strSInfFullpath;
                        }
                        iItemIndex++;
                    }
                }
                // Set previously selected item
                if (iItemIndex >= 1)
                {
                    // Reached only when at least one row was added; in folder mode no row is
                    // selected and the Preprocess menu is left as it was.
                    if (bMode)
                    {
                    }
                    else
                    {
                        // If no row matched, iCurrentItemIndex is still 0 and FullPathCurrent is
                        // null; File.Exists(null) returns false, so the first row is selected and
                        // the Preprocess menu is disabled.
                        usrCtrl_SourceListView1.SelectListView(iCurrentItemIndex);

                        if (File.Exists(FullPathCurrent))
                        {
                        
                            preprocessToolStripMenuItem.Enabled = true;

                        }

                        else
                        {
                           
                            preprocessToolStripMenuItem.Enabled = false; 
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing parent or an unreadable file, ends the scan and
                // is reported with the form name; rows already added stay in the list.
                CErrorMessage.Show("ER_9999", e.Message+ this.Name);
            }
        }
        /// <summary>
        /// Set SInf data to SourceListView
        /// </summary>
        /// <param name="SinfXMLFileName">SinfXMLFileName</param>
        /// <param name="index">Result Of Read Sinf</param>
        private void SetSInfDataToListView(String SinfXMLFileName, int index)
        {
            // Fills the five information values of one row. When the .sinf file is missing or
            // ReadSinfXml fails, five "-" placeholders are written, so every row gets the same
            // number of values before its size.
            VideoConfigManage_Class config_class = new VideoConfigManage_Class();
            String str = "-";

            if (File.Exists(SinfXMLFileName))
            {
                // ParseSinfXml is a shared field, so after a successful read its properties hold
                // this file's values until the next read.
                if (ParseSinfXml.ReadSinfXml(SinfXMLFileName))
                {
                    config_class.m_sStartTimeCode = ParseSinfXml.m_StartTimeCode;         //StartTimecode
                    config_class.m_sEndTimeCode = ParseSinfXml.m_EndTimeCode;            //EndTimecode
                    config_class.m_iVideoFormat = ParseSinfXml.m_VideoFormat;  //VideoFormat
                    config_class.m_iFrameRate = ParseSinfXml.m_FrameRate;        //FrameRate                    
                    config_class.m_iTimeCodeFormat = ParseSinfXml.m_TimeCodeFormat;  //TimecodeFormat

                    // The display strings come from the config helper; the duration value comes
                    // from getm_Duration after the timing fields above were copied into
                    // config_class.
                    usrCtrl_SourceListView1.SetListView(index, config_class.GetStringVideoFormat(ParseSinfXml.m_VideoFormat));
                    usrCtrl_SourceListView1.SetListView(index, config_class.GetStringFrameRate(ParseSinfXml.m_FrameRate) + " " + config_class.GetStringTimeCodeFormat(ParseSinfXml.m_TimeCodeFormat));
                    usrCtrl_SourceListView1.SetListView(index, ParseSinfXml.m_StartTimeCode);     //Start Timecode
                    usrCtrl_SourceListView1.SetListView(index, ParseSinfXml.m_EndTimeCode);       //End Timecode 
                    usrCtrl_SourceListView1.SetListView(index, config_class.getm_Duration());    //Duration Time
                }
                else
                {
                    usrCtrl_SourceListView1.SetListView(index, str);
                    usrCtrl_SourceListView1.SetListView(index, str);
                    usrCtrl_SourceListView1.SetListView(index, str);
                    usrCtrl_SourceListView1.SetListView(index, str);
                    usrCtrl_SourceListView1.SetListView(index, str);
                }
            }
            else
            {
                usrCtrl_SourceListView1.SetListView(index, str);
                usrCtrl_SourceListView1.SetListView(index, str);
                usrCtrl_SourceListView1.SetListView(index, str);
                usrCtrl_SourceListView1.SetListView(index, str);
                usrCtrl_SourceListView1.SetListView(index, str);
            }
        }

        /// <summary>
        /// Runs when the information control updates the tree entry: the tree learns the content
        /// and source file names, the list is rebuilt in file mode and the Preprocess button is
        /// enabled. If a scene change result already exists, the user is offered its deletion with
        /// No as the default button; Yes deletes the result files and reinitialises the preprocess
        /// control.
        /// </summary>
        private void sourceInformationControl1_UpdateTreeViewInfo(object sender,
            EventArgs e)
        {
            // Set Selected Item information in SourceTreeView
            sourceTreeView1.m_SelectedNodeContentName = sourceInformationControl1.CVideoConfigManage_Class.m_sContentName;
            sourceTreeView1.m_SelectedNodeSourceFileName = sourceInformationControl1.CVideoConfigManage_Class.m_sSourceFileName;

            toolStripButton_Preprocess.Enabled = true;

            usrCtrl_SourceListView1.InitListView();
            SetSourceListView(sourceTreeView1.m_SelectedNode, false);

            // CPPMParameter is reached through the type, not an instance, so this checks the scene
            // change path stored by the last SetSourceInfo_from_VideConfig call.
            if (File.Exists(UsrCtrl_Preprocess.CPPMParameter.m_SceneChangeFileName))
            {
                if (MessageBox.Show("Delete a result of the preprocess. If changed source information, please delete it.", "BAE-VX1000",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    preprocessControl1.DeleteFile(true, true);
                    preprocessControl1.Init();
                }
            }
        }
        /// <summary>
        /// Source selection, the main path for loading a source. m_bSourceInfoUpdate stays true
        /// until the end, so timer1_Tick does not read half-updated state. With no .sinf file a new
        /// entry is started from the tree's file and content names; otherwise the saved settings
        /// and access points are read and the Preprocess button is enabled.
        /// </summary>
        private void sourceTreeView1_OnSelectSourceHandler(object sender,
            SourceTreeView.ChangeEventArgs args)
        {
            m_bSourceInfoUpdate = true;
            sourceInformationControl1.Enabled = true;
            this.ReviewControlEnbled(true);
            toolStripButton_Preprocess.Enabled = false;

            String strFullPath = BAEVX1000.GetSourceInfoFileName(sourceTreeView1.m_SelectedNodeContentName,
                     ".sinf");

            if (!(File.Exists(strFullPath)))
            {
                sourceInformationControl1.AddSourceData(sourceTreeView1.m_SelectedNodeSourceFileName,
                    sourceTreeView1.m_SelectedNodeContentName);

                usrCtrl_SourceListView1.Dock = DockStyle.Fill;
                usrCtrl_SourceListView1.Show();
                preprocessControl1.Hide();
                m_bOpenFile = false;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                sourceInformationControl1.ReadSinfXml(strFullPath);

                // Access points read with the .sinf data are handed to the preprocess information
                // panel.
                List<int> iAccessPointList = sourceInformationControl1.GetAccessPointData();
                preprocessInformation1.SetAccessPointDataList(iAccessPointList);


                this.Cursor = Cursors.Default;

                toolStripButton_Preprocess.Enabled = true;
            }


            sourceFileToolStripMenuItem.Enabled = true;
            sourcelistToolStripMenuItem.Enabled = false;
            modifyToolStripMenuItem.Enabled = false;
            newToolStripMenuItem.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
            sourceFile_addToolStripMenuItem.Enabled = false;
            sourceFile_deleteToolStripMenuItem.Enabled = true;


            usrCtrl_SourceListView1.InitListView();
            SetSourceListView(args.m_CurrentTreeNode, false);
            
            // If the Customize tab is disabled, the first tab is selected so a disabled page is
            // not left showing.
            if (!this.tabControl_Preprocess.TabPages[1].Enabled)
            {
                tabControl_Preprocess.SelectedIndex = 0;
                tabControl_Preprocess.Refresh();
                
            }

            // All three panels receive the same config instance, so they see the same values.
            preprocessInformation1.m_CVideoConfigManage = sourceInformationControl1.CVideoConfigManage_Class;
            preprocessControl1.m_CVideoConfigManage = sourceInformationControl1.CVideoConfigManage_Class;
            overviewControl1.m_CVideoConfigManage = sourceInformationControl1.CVideoConfigManage_Class;


            // CReviewData must be refreshed before OpenFile, because DecodeInit reads the timecode
            // format, frame rate, start frame and video format from it.
            CReviewData = new ReviewData();
            CReviewData.m_dAvgTimePerFrame = sourceInformationControl1.CVideoConfigManage_Class.m_dAvgTimePerFrame;
            CReviewData.m_iFrameRateValue = sourceInformationControl1.CVideoConfigManage_Class.m_iFrameRateValue;
            CReviewData.m_iTimeCodeFormat = sourceInformationControl1.CVideoConfigManage_Class.m_iTimeCodeFormat;
            CReviewData.m_sStartTimeCode = sourceInformationControl1.CVideoConfigManage_Class.m_sStartTimeCode;
            CReviewData.m_sEndTimeCode = sourceInformationControl1.CVideoConfigManage_Class.m_sEndTimeCode;
            CReviewData.m_iDuration = sourceInformationControl1.CVideoConfigManage_Class.m_iDuration;
            CReviewData.m_iStartFrame = sourceInformationControl1.CVideoConfigManage_Class.m_iStartFrameNumber;
            CReviewData.m_iVideoFormat = sourceInformationControl1.CVideoConfigManage_Class.m_iVideoFormat;

            // SetSourceInfo_from_VideConfig leaves m_bOpenFile true after it opens the decoder; in
            // that case the open is not repeated and the flag is cleared. Otherwise OpenFile runs,
            // and a failure greys out the review controls.
            if (!m_bOpenFile)
            {
                if (!OpenFile())
                {
                    ReviewControlEnbled(false);
                }
            }
            else
            {
                m_bOpenFile = false;
            }

            m_bSourceInfoUpdate = false;
        }

        /// <summary>
        /// Turns the transport buttons, track bar and Control menu on or off and swaps their images
        /// to match. Rewind and its menu item are disabled in both cases and always get the
        /// disabled image.
        /// </summary>
        private void ReviewControlEnbled(bool bEnabled)
        {

            button_End.Enabled = bEnabled;
            button_FF.Enabled = bEnabled;
            fastForwardToolStripMenuItem.Enabled = bEnabled;

            button_Play.Enabled = bEnabled;

            button_REV.Enabled = false;
            fastReverseToolStripMenuItem.Enabled = false;

            button_Step_Back.Enabled = bEnabled;
            
            button_StepForward.Enabled = bEnabled;

            button_Top.Enabled = bEnabled;
            trackBar1.Enabled = bEnabled;
            controlToolStripMenuItem.Enabled = bEnabled;

            if (bEnabled)
            {
                button_Play.BackgroundImage = global::BAEVX1000.Resource1.play_normal;
                button_FF.BackgroundImage = global::BAEVX1000.Resource1.FF_normal;
                button_End.BackgroundImage = global::BAEVX1000.Resource1.FF_SKIP_normal;
                button_REV.BackgroundImage = global::BAEVX1000.Resource1.Rew_disable;
                button_Step_Back.BackgroundImage = global::BAEVX1000.Resource1.Back_normal;
                button_StepForward.BackgroundImage = global::BAEVX1000.Resource1.Forward_normal;
                button_Top.BackgroundImage = global::BAEVX1000.Resource1.REW_SKIP_normal;

            }
            else
            {
                button_Play.BackgroundImage = global::BAEVX1000.Resource1.play_disable;
                button_FF.BackgroundImage = global::BAEVX1000.Resource1.FF_disable;
                button_End.BackgroundImage = global::BAEVX1000.Resource1.FF_SKIP_disable;
                button_REV.BackgroundImage = global::BAEVX1000.Resource1.Rew_disable;
                button_Step_Back.BackgroundImage = global::BAEVX1000.Resource1.Back_disable;
                button_StepForward.BackgroundImage = global::BAEVX1000.Resource1.Forward_disable;
                button_Top.BackgroundImage = global::BAEVX1000.Resource1.REW_SKIP_disable;

            }
        }

        /// <summary>
        /// Raised by the information control's SetSourceInfoPanel event: applies the settings, then
        /// lets the preprocess control refresh its pulldown state.
        /// </summary>
        private void sourceInformationControl1_SaveBtnClick(object sender,
            EventArgs e)
        {
            SetSourceInfo_from_VideConfig();
            preprocessControl1.SetPulldownState();
        }
        /// <summary>
        /// Set SourceInfo from UsrCtrl_SourceInformation
        /// </summary>
        private void SetSourceInfo_from_VideConfig()
        {
            // m_bSourceInfoUpdate is held for the whole method, so the timer does not redraw
            // labels while CReviewData and the decoder are being replaced.
            m_bSourceInfoUpdate = true;

            CReviewData = new ReviewData();
            CReviewData.m_dAvgTimePerFrame = sourceInformationControl1.CVideoConfigManage_Class.m_dAvgTimePerFrame;
            CReviewData.m_iFrameRateValue = sourceInformationControl1.CVideoConfigManage_Class.m_iFrameRateValue;
            CReviewData.m_iTimeCodeFormat = sourceInformationControl1.CVideoConfigManage_Class.m_iTimeCodeFormat;
            CReviewData.m_sStartTimeCode = sourceInformationControl1.CVideoConfigManage_Class.m_sStartTimeCode;
            CReviewData.m_sEndTimeCode = sourceInformationControl1.CVideoConfigManage_Class.m_sEndTimeCode;
            CReviewData.m_iDuration = sourceInformationControl1.CVideoConfigManage_Class.m_iDuration;
            CReviewData.m_iStartFrame = sourceInformationControl1.CVideoConfigManage_Class.m_iStartFrameNumber;
            CReviewData.m_iVideoFormat = sourceInformationControl1.CVideoConfigManage_Class.m_iVideoFormat;

            // m_bOpenFile is cleared before OpenFile and set true afterwards, whether the open
            // worked or not, so a following sourceTreeView1_OnSelectSourceHandler skips its own
            // open once.
            m_bOpenFile = false;
            if (!OpenFile())
            {
                ReviewControlEnbled(false);
            }
            m_bOpenFile = true;       

            label_VideoFormat.Text = sourceInformationControl1.CVideoConfigManage_Class.m_Current_VideoFormat_String;
            label_FrameRate.Text = sourceInformationControl1.CVideoConfigManage_Class.m_Current_FrameRate_String;
            // Shows the last frame index, not the count: a duration of 1000 shows 999, and 0 or
            // less shows 0.
            if (sourceInformationControl1.CVideoConfigManage_Class.m_iDuration > 0)
            {
                label_TotalFrameCount.Text =
                    (sourceInformationControl1.CVideoConfigManage_Class.m_iDuration - 1).ToString();
            }
            else
            {
                label_TotalFrameCount.Text = "0";
            }
            label_TimeCodeFormat.Text = sourceInformationControl1.CVideoConfigManage_Class.m_Current_TimeCodeFormat_String;
            label_RemainTime.Text = sourceInformationControl1.CVideoConfigManage_Class.m_sDuration;
            label_StartTimeCode.Text = sourceInformationControl1.CVideoConfigManage_Class.m_sStartTimeCode;
            label_EndTimeCode.Text = sourceInformationControl1.CVideoConfigManage_Class.m_sEndTimeCode;
            // The current timecode shows the start timecode until the timer updates it.
            label_CurrentTimeCode.Text = sourceInformationControl1.CVideoConfigManage_Class.m_sStartTimeCode;

            label_TimeCodeFormat.Refresh();

            // Data Set for PPM
            UsrCtrl_Preprocess.CPPMParameter.m_InputMediaFileName = sourceInformationControl1.CVideoConfigManage_Class.m_sSourceFileName;

            // Width and height for the preprocess parameters come from VideoForamt for the chosen
            // format number.
            VideoForamt videoFormat = new VideoForamt();
            videoFormat.m_iVideoFormat = sourceInformationControl1.CVideoConfigManage_Class.m_iVideoFormat;
            UsrCtrl_Preprocess.CPPMParameter.m_iHeight = videoFormat.m_iHeight;
            UsrCtrl_Preprocess.CPPMParameter.m_iWidth = videoFormat.m_iWidth;

            UsrCtrl_Preprocess.CPPMParameter.m_iCroppingLines = sourceInformationControl1.CVideoConfigManage_Class.m_iCropping;
            UsrCtrl_Preprocess.CPPMParameter.m_lAbsStartFramePos = (ulong)sourceInformationControl1.CVideoConfigManage_Class.m_iStartFrameNumber;
            // The end position is start plus duration: start frame 100 with duration 500 gives
            // 600.
            UsrCtrl_Preprocess.CPPMParameter.m_lAbsEndFramePos = UsrCtrl_Preprocess.CPPMParameter.m_lAbsStartFramePos + (ulong)sourceInformationControl1.CVideoConfigManage_Class.m_iDuration;
            UsrCtrl_Preprocess.CPPMParameter.m_iFrameType = sourceInformationControl1.CVideoConfigManage_Class.m_iFieldOrder;
            UsrCtrl_Preprocess.CPPMParameter.m_ContentName = sourceInformationControl1.CVideoConfigManage_Class.m_sContentName;
            // The scene change (.psc) and pulldown (.pdp) paths are built from the content name
            // with GetSourceInfoFileName, the same helper used for the .sinf path.
            UsrCtrl_Preprocess.CPPMParameter.m_SceneChangeFileName = BAEVX1000.GetSourceInfoFileName(sourceInformationControl1.CVideoConfigManage_Class.m_sContentName,
                     ".psc");
            UsrCtrl_Preprocess.CPPMParameter.m_PulldownFileName = BAEVX1000.GetSourceInfoFileName(sourceInformationControl1.CVideoConfigManage_Class.m_sContentName,
                ".pdp");

            preprocessInformation1.m_CVideoConfigManage = sourceInformationControl1.CVideoConfigManage_Class;
            preprocessControl1.m_CVideoConfigManage = sourceInformationControl1.CVideoConfigManage_Class;
            
            preprocessControl1.SetProcessStatus(sourceInformationControl1.CVideoConfigManage_Class.m_bInversePulldown);

            m_bSourceInfoUpdate = false;
        }

        /// <summary>
        /// Reopens the review decoder for the current source. Returns false when DecodeInit fails
        /// or an exception is thrown. When the source file does not exist, nothing is opened, the
        /// timer stays stopped and true is returned.
        /// </summary>
        private bool OpenFile()
        {
            bool bSuccessful = true;

            try
            {
                // Polling stops first, so timer1_Tick does not query the decoder while it is being
                // replaced.
                timer1.Stop();

                if (System.IO.File.Exists(sourceInformationControl1.CVideoConfigManage_Class.m_sSourceFileName))
                {
                    // A running decoder is terminated before a new one is set up.
                    if (CDecodeManager.m_bDecInit)
                    {
                        CallUnManagedLib.TermDecoder();
                        CDecodeManager.m_bDecInit = false;
                    }

                    // The flag is set before DecodeInit. If DecodeInit returns early, TermDecoder
                    // is called at once, the flag is cleared and the timer stays stopped.
                    CDecodeManager.m_bDecInit = true;

                    if (!DecodeInit(sourceInformationControl1.CVideoConfigManage_Class.m_sSourceFileName, m_iRenderer))
                    {
                        CallUnManagedLib.TermDecoder();
                        CDecodeManager.m_bDecInit = false;
                        return false;
                    }

                    // Video formats 3, 4 and 5 get a 16:9 preview and every other value 4:3;
                    // DecodeInit applies the same rule to CReviewData's copy.
                    if (sourceInformationControl1.CVideoConfigManage_Class.m_iVideoFormat == 3
                        || sourceInformationControl1.CVideoConfigManage_Class.m_iVideoFormat == 4
                        || sourceInformationControl1.CVideoConfigManage_Class.m_iVideoFormat == 5
                        )
                    {
                        usrCtrl_PanelReview1.m_iAspectRatio = ASPECTRATIO_VALUE_16_9;
                    }
                    else
                    {
                        usrCtrl_PanelReview1.m_iAspectRatio = ASPECTRATIO_VALUE_4_3;

                    }
                    usrCtrl_PanelReview1.SetPreviewLocation();
                    usrCtrl_PanelReview1.m_Panel_View.Refresh();
                    // Maximum is reset to 0 first so a zero duration leaves the bar with a single
                    // position; otherwise a duration of 1000 gives a maximum of 999, matching
                    // label_TotalFrameCount.
                    trackBar1.Maximum = 0;

                    if (sourceInformationControl1.CVideoConfigManage_Class.m_iDuration > 0)
                    {
                        trackBar1.Maximum = sourceInformationControl1.CVideoConfigManage_Class.m_iDuration - 1;
                    }

                    bPlay = false;
                    // An interval of 100 ms gives about ten timer1_Tick calls per second; bPlay is
                    // cleared first, so a freshly opened source counts as paused.
                    timer1.Enabled = true;
                    timer1.Interval = 100;
                    timer1.Start();
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
                bSuccessful = false;
            }
            return bSuccessful;
        }

        /// <summary>
        /// Fills the labels from the AVI details held by the information control: the start
        /// timecode is fixed at zero, the end shows the duration string, total frames show count -
        /// 1 (0 when the count is 0 or less) and the timecode format shows "-".
        /// </summary>
        private void SetSourceInfo_from_AVIInfo()
        {
            label_VideoFormat.Text = sourceInformationControl1.CAVISourceInfo.GetVideoFormatString;
            label_FrameRate.Text = sourceInformationControl1.CAVISourceInfo.GetFrameRateString;
            label_TotalFrameCount.Text = "0";
            if (sourceInformationControl1.CAVISourceInfo.m_iTotalFrameCount > 0)
            {
                label_TotalFrameCount.Text =
                    (sourceInformationControl1.CAVISourceInfo.m_iTotalFrameCount - 1).ToString();
            }
            label_RemainTime.Text = sourceInformationControl1.CAVISourceInfo.m_DurationString;
            label_StartTimeCode.Text = "00:00:00:00";
            label_EndTimeCode.Text = sourceInformationControl1.CAVISourceInfo.m_DurationString;
            label_TimeCodeFormat.Text = "-";
            label_TimeCodeFormat.Refresh();

        }

        /// <summary>
        /// Resets each information label to its placeholder; label_CurrentTimeCode is not touched.
        /// </summary>
        private void Init_SourceInformation()
        {
            label_VideoFormat.Text = "-";
            label_FrameRate.Text = "-";
            label_TimeCodeFormat.Text = "-";
            label_StartTimeCode.Text = "00:00:00:00";
            label_EndTimeCode.Text = "00:00:00:00";
            label_TotalFrameCount.Text = "0";
            label_CurrentFrameCount.Text = "0";
            label_RemainTime.Text = "00:00:00:00";
            label_TimeCodeFormat.Refresh();
        }

        private void sourceInformationControl1_OnChangeSourceInfoHandler(
            object sender, UsrCtrl_SourceInformation.ChangeEventArgs args)
        {
            SetSourceInfo_from_AVIInfo();
        }

        /// <summary>
        /// The overview and the source information control share one panel, so showing one hides
        /// the other; CloseOverView and ShowOverview are the two directions.
        /// </summary>
        private void CloseOverView()
        {
            sourceInformationControl1.Dock = DockStyle.Fill;
            sourceInformationControl1.Show();
            overviewControl1.Hide();
        }

        private void overviewControl1_OverviewCloseBtnClick(object sender,
            EventArgs e)
        {
            CloseOverView();
        }

        private void ShowOverview()
        {
            // Initialize runs on every opening, so the overview is set up afresh each time.
            overviewControl1.Dock = DockStyle.Fill;
            overviewControl1.Initialize();
            overviewControl1.Show();
            sourceInformationControl1.Hide();
        }

        private void preprocessInformation1_OverviewBtnClick(object sender,
            EventArgs e)
        {
            ShowOverview();
        }

        /// <summary>
        /// The source information panel fills its area at start and the overview stays hidden.
        /// </summary>
        private void SourceManager_Load(object sender, EventArgs e)
        {
            // Show SourceInformation Panel

            sourceInformationControl1.Dock = DockStyle.Fill;
            sourceInformationControl1.Show();
            overviewControl1.Hide();
 
        }

        /// <summary>
        /// Closing is refused outright while a preprocess run is active. Otherwise the user must
        /// confirm with OK, Cancel being the default; on confirmation the decoder is released,
        /// preprocessInformation1.Release is called, the tree is written back to its XML file, a
        /// backup copy is refreshed and WindowCloseEvent is raised.
        /// </summary>
        private void SourceManager_FormClosing(object sender,
            FormClosingEventArgs e)
        {
            if (m_bPreprocessProgress)
            {
                CErrorMessage.Show("ER_14001");
                e.Cancel = true;
                return;
            }

            if (MessageBox.Show("Are you sure you want to exit Source Manager?", "BAE-VX1000",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Release decoder for review
                if (CDecodeManager.m_bDecInit)
                {
                    CallUnManagedLib.TermDecoder();
                    CDecodeManager.m_bDecInit = false;
                }

                preprocessInformation1.Release();

                // Update SourceList
                sourceTreeView1.UpdateTreeXML();

                // bak file update
                if (sourceTreeView1.m_SourceListFile.Contains("BAEVX1000_SourceList_bak") == false)
                {
                    // create bak file
                    String strBakSourceListFile;
                    // The backup name swaps the base name: BAEVX1000_SourceList.xml becomes
                    // BAEVX1000_SourceList_bak.xml. If the path lacks that base name, Replace
                    // changes nothing, the Equals check matches and no copy is made; an existing
                    // backup is overwritten.
                    strBakSourceListFile = sourceTreeView1.m_SourceListFile.Replace("BAEVX1000_SourceList",
                        "BAEVX1000_SourceList_bak");

                    // compare
                    if (sourceTreeView1.m_SourceListFile.Equals(strBakSourceListFile) == false)
                    {
                        System.IO.File.Copy(sourceTreeView1.m_SourceListFile,
                                            strBakSourceListFile, true);
                    }

                }
                this.OnWindowCloseEvent(e);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the preprocess panel in place of the file list. The Data menu is turned on when
        /// the Customize tab is current, but setting SelectedIndex to 0 right after raises
        /// SelectedIndexChanged when the index changes, and that handler turns the Data menu off
        /// again.
        /// </summary>
        private void toolStripButton_Preprocess_Click(object sender, EventArgs e)
        {


            preprocessControl1.Dock = DockStyle.Fill;
            preprocessControl1.Show();
            usrCtrl_SourceListView1.Hide();

            if (this.tabControl_Preprocess.SelectedIndex == 1)
            {
                dataToolStripMenuItem.Enabled = true;
            }

            preprocessToolStripMenuItem.Enabled = true;


            tabControl_Preprocess.SelectedIndex = 0;

        }

        /// <summary>
        /// Reverse of the Preprocess button: the file list returns and the Data and Preprocess
        /// menus are turned off.
        /// </summary>
        private void toolStripButton_Source_Click(object sender, EventArgs e)
        {
            usrCtrl_SourceListView1.Dock = DockStyle.Fill;
            usrCtrl_SourceListView1.Show();
            preprocessControl1.Hide();
            dataToolStripMenuItem.Enabled = false;
            preprocessToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Copies a chosen XML file over the current source list file after a Yes answer; picking
        /// the current file itself skips the copy. The title is refreshed with the source list path
        /// even when the answer is No, and errors such as a locked file are reported as ER_9999.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset clears the filter and file name left by earlier uses, because the same
                // dialog also serves the pulldown and scene change imports.
                openFileDialog1.Reset();
                openFileDialog1.Filter = "Source List Files(*.xml) |*.xml|All Files(*.*)|*.*";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Refresh();

                    // overwrite existing file    
                    if (MessageBox.Show("Overwrite existing file?", "BAE-VX1000",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        // same filename, do not copy!
                        if (!openFileDialog1.FileName.Equals(sourceTreeView1.m_SourceListFile))
                        {
                            System.IO.File.Copy(openFileDialog1.FileName,
                                                sourceTreeView1.m_SourceListFile, true);

                            sourceTreeView1.m_SourceListFile = sourceTreeView1.m_SourceListFile;
                        }

                    }
                    this.Text = WINDOW_TITLE + " - " + sourceTreeView1.m_SourceListFile;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message+ this.Name);
            }
        }

        /// <summary>
        /// Recomputes the preview placement whenever the window size changes.
        /// </summary>
        private void SourceManager_Resize(object sender, EventArgs e)
        {
            usrCtrl_PanelReview1.SetPreviewLocation();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// UpdateTreeXML runs first, so the copy written to the chosen file includes the tree's
        /// current edits; choosing the current file itself only performs that update.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Reset();
                saveFileDialog1.Filter = "Source List Files(*.xml) |*.xml|All Files(*.*)|*.*";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    sourceTreeView1.UpdateTreeXML();

                    // same filename, not saved!
                    if (!sourceTreeView1.m_SourceListFile.Equals(saveFileDialog1.FileName))
                    {
                        System.IO.File.Copy(sourceTreeView1.m_SourceListFile,
                            saveFileDialog1.FileName, true);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message+ this.Name);
            }
        }

        /// <summary>
        /// Writes the tree back to the current source list file.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sourceTreeView1.UpdateTreeXML();
        }

        /// <summary>
        /// The Source List and Source File menu items forward to the tree view, which does the
        /// work.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sourceTreeView1.NewSourceList();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sourceTreeView1.DeleteSourceList();
        }

        private void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sourceTreeView1.ModifySourceList();
        }

        private void sourceFile_addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sourceTreeView1.AddSourceFile();
        }

        private void sourceFile_deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sourceTreeView1.DeleteSourceFile();
        }

        /// <summary>
        /// The Data menu, with the scene change and pulldown import and export items, is usable
        /// only while the Customize tab at index 1 is selected.
        /// </summary>
        private void tabControl_Preprocess_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl_Preprocess.SelectedIndex == 1)
            {
                dataToolStripMenuItem.Enabled = true;
            }
            else
            {
                dataToolStripMenuItem.Enabled = false;
            }

        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.Version version = new CommonCtrlLibForm.Version();
            version.ShowDialog();
        }
        /// <summary>Export Pulldown Patttern from DTC</summary>
        private void PDexportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Reset();
                saveFileDialog1.Filter = "Pulldown Pattern Files(*.pdp) |*.pdp|All Files(*.*)|*.*";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String strPulldownFile;

                    // Export goes through CallPPMController only when this content's .pdp file
                    // exists; the chosen path is passed to DTCExportPulldownFile, and a nonzero
                    // return shows ER_14002. Without the .pdp file ER_14003 is shown and nothing
                    // is called.
                    strPulldownFile = BAEVX1000.GetSourceInfoFileName(sourceInformationControl1.CVideoConfigManage_Class.m_sContentName,
                        ".pdp");
                    if (File.Exists(strPulldownFile))
                    {
                            if (CallPPMController.DTCExportPulldownFile(saveFileDialog1.FileName) != 0)
                            {
                                CErrorMessage.Show("ER_14002");
                            }
                        
                    }
                    else
                    {
                        CErrorMessage.Show("ER_14003");
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message+ this.Name);
            }
        }
        /// <summary>Import Pulldown Pattern to DTC</summary>
        private void PDimportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Reset();
                openFileDialog1.Filter = "Pulldown Pattern Files(*.pdp) |*.pdp|All Files(*.*)|*.*";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The import also receives the duration, content name, field order and
                    // cropping of the current config plus the target .pdp path; a nonzero result
                    // shows ER_14004. The information panel is reloaded afterwards whether the
                    // import succeeded or not.
                    uint iDuration =(uint)sourceInformationControl1.CVideoConfigManage_Class.m_iDuration;
                    String strContentsName = sourceInformationControl1.CVideoConfigManage_Class.m_sContentName ;
                    int  iFieldOrder = sourceInformationControl1.CVideoConfigManage_Class.m_iFieldOrder;
                    int iCropping= sourceInformationControl1.CVideoConfigManage_Class.m_iCropping;
                    String strPulldownFile;

                    strPulldownFile = BAEVX1000.GetSourceInfoFileName(sourceInformationControl1.CVideoConfigManage_Class.m_sContentName,
                        ".pdp");

                    if (CallPPMController.DTCImportPulldownFile(openFileDialog1.FileName,
                                                                iDuration,
                                                                strContentsName,
                                                                iFieldOrder,
                                                                iCropping,
                                                                strPulldownFile) != 0)
                    {
                        CErrorMessage.Show("ER_14004");
                    }

                    preprocessInformation1.Initialize();
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message+ this.Name);
            }
        }
        /// <summary>Export Scene change</summary>
        private void SCexportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Reset();
                saveFileDialog1.Filter = "Scene Change Files(*.psc) |*.psc|All Files(*.*)|*.*";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String strSceneChangeFile;

                    strSceneChangeFile = BAEVX1000.GetSourceInfoFileName(sourceInformationControl1.CVideoConfigManage_Class.m_sContentName,
                        ".psc");

                    // Export is a plain copy of this content's .psc file over the chosen file;
                    // without one ER_14005 is shown.
                    if (File.Exists(strSceneChangeFile))
                    {
                        System.IO.File.Copy(strSceneChangeFile, saveFileDialog1.FileName, true);
                    }
                    else
                    {
                        CErrorMessage.Show("ER_14005");
                    }
                    
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message+ this.Name);
            }
        }
        /// <summary>Import Scene Change</summary>
        private void SCimportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Reset();
                openFileDialog1.Filter = "Scene Change Files(*.psc) |*.psc|All Files(*.*)|*.*";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String strSceneChangeFile;

                    strSceneChangeFile = BAEVX1000.GetSourceInfoFileName(sourceInformationControl1.CVideoConfigManage_Class.m_sContentName,
                        ".psc");

                    // Import overwrites this content's .psc with the chosen file, then reloads the
                    // information panel; if the copy throws, the reload is skipped and ER_9999 is
                    // shown.
                    System.IO.File.Copy(openFileDialog1.FileName, strSceneChangeFile, true);

                    preprocessInformation1.Initialize();
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message+ this.Name);
            }
        }
        /// <summary>
        /// Store Entry Preprocess Job Flg 
        /// </summary>
        private void entryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            preprocessControl1.EntryPreprocessJob();
        }
        /// <summary>
        /// Play Button CLick Event Methos
        /// </summary>
        private void button_Play_Click(object sender, EventArgs e)
        {

            // Normal play speed is 10, set even when pausing; button_FF_Click uses 20. Clicking
            // while stopped starts playback. Clicking while playing pauses, except when the track
            // bar sits at its maximum: then no Pause is sent, and the pause image and bPlay = true
            // are kept.
            CDecodeManager.m_PlaySpeed = 10;

            if (!bPlay)
            {
                CDecodeManager.Play();
                button_Play.BackgroundImage = global::BAEVX1000.Resource1.pause_normal;
                bPlay = true;
            }
            else
            {
                if (trackBar1.Value == trackBar1.Maximum)
                {
                    button_Play.BackgroundImage = global::BAEVX1000.Resource1.pause_normal;
                    bPlay = true;
                }
                else
                {

                    CDecodeManager.Pause();
                    button_Play.BackgroundImage = global::BAEVX1000.Resource1.play_normal;
                    bPlay = false;

                }
            }
        }

        /// <summary>
        /// Fast forward always calls Play at speed 20 and shows the pause image, whether or not
        /// playback was already running.
        /// </summary>
        private void button_FF_Click(object sender, EventArgs e)
        {
            CDecodeManager.m_PlaySpeed = 20;
            CDecodeManager.Play();
            button_Play.BackgroundImage = global::BAEVX1000.Resource1.pause_normal;
            bPlay = true;
        }

        /// <summary>
        /// Jumps to the first frame of the range and marks the review stopped; the back buttons are
        /// disabled at once, and timer1_Tick re-enables them once the track bar leaves 0.
        /// </summary>
        private void button_Top_Click(object sender, EventArgs e)
        {
            CDecodeManager.JumpFrame(0);
            button_Play.BackgroundImage = global::BAEVX1000.Resource1.play_normal;
            button_Top.Enabled = false;
            button_Step_Back.Enabled = false;
            bPlay = false;
        }
        /// <summary>
        /// Initialize Review Window.
        /// </summary>
        /// <param name="LdecFileName">Source FileName</param>
        public bool DecodeInit(String LdecFileName, int iRenderder)
        {
            // Sets up the decoder wrapper from CReviewData, then calls the unmanaged library in a
            // fixed order: SetParamDecoder for the frame range, file and renderer, SetPreviewInfo
            // for the preview window, then ChangeState and InitDecoder. Each failing step shows
            // its own error code and returns false, and only a full pass sets m_bDecInit.
            bool bRes = true;
            int iPreviewNum = 1;
            // The wrapper gets references to the transport buttons; the previous, next and jump
            // slots are all given the step back button.
            CDecodeManager.m_Preview_PlayButton = button_Play;
            CDecodeManager.m_Preview_StepFowardButton = button_StepForward;
            CDecodeManager.m_Preview_StepReverseButton = button_Step_Back;
            CDecodeManager.m_Preview_PrevButton = button_Step_Back;
            CDecodeManager.m_Preview_NextButton = button_Step_Back;
            CDecodeManager.m_Preview_JumpButton = button_Step_Back;
            CDecodeManager.m_Preview_TopButton = button_Top;
            CDecodeManager.m_Preview_EndButton = button_End;

            CDecodeManager.m_iOffsetStartFrame = 0;
            CDecodeManager.m_iOffsetDiffFrame = 0;

            CDecodeManager.m_iSourceMode = 0;

            // The timecode, frame rate and start frame come from CReviewData, so it must be filled
            // before this runs; the start frame becomes the decoder's offset.
            CDecodeManager.m_TimeCodeFormat = CReviewData.m_iTimeCodeFormat;
            CDecodeManager.m_FrameRateValue = CReviewData.m_iFrameRateValue;
            CDecodeManager.m_StartTC = CReviewData.m_sStartTimeCode;
            CDecodeManager.m_EndTC = CReviewData.m_sEndTimeCode;
            CDecodeManager.m_iOffsetStartFrame = CReviewData.m_iStartFrame;
            CDecodeManager.m_iOffsetDiffFrame = 0;
            CDecodeManager.m_iSourceMode = 1;

            // The track bar returns to its minimum before the new range is loaded.
            trackBar1.Value = trackBar1.Minimum;

            CDecodeManager.m_bAccessPoint = false;

            InitCtrl = new CommonCtrlLib.CommonData.DecInitCtrl[1];

            Int64 start_frame = 0;
            Int64 end_frame = -1;

            try
            {
                CDecodeManager.m_iState = CommonCtrlLib.DecodeManager.DecCtlState.STANDBY;

                usrCtrl_PanelReview1.m_Panel_View.Enabled = false;

                System.IO.FileInfo finfo_LdecFileName = new System.IO.FileInfo(LdecFileName);
                if (!(finfo_LdecFileName.Exists))
                {
                    CErrorMessage.Show("ER_GUI_06008", "File name : " + LdecFileName);
                    return false;
                }

                // The range is the start offset plus m_TotalFrame frames, inclusive: start 100
                // with 500 frames gives 100 through 599.
                start_frame = CDecodeManager.m_iOffsetStartFrame + CDecodeManager.m_iOffsetDiffFrame;
                end_frame = start_frame + (long)CDecodeManager.m_TotalFrame - 1;

                // m_iRenderer from the Renderer menu arrives here as iRenderder, while iPreviewNum
                // is fixed at 1.
                if (!(CallUnManagedLib.SetParamDecoder(start_frame,
                                                          end_frame,
                                                          LdecFileName,
                                                          iRenderder,
                                                          CommonCtrlLib.DecodeManager.CDC_TYPE.CDC_TYPE_NORMAL,
                                                          iPreviewNum)))
                {
                    CErrorMessage.Show("ER_GUI_06009", "Normal decode mode");
                    return false;
                }
                // The preview panel's tooltip shows the source path, and the panel is enabled
                // again only after the parameters were accepted.
                usrCtrl_PanelReview1.toolTip1.SetToolTip(this.usrCtrl_PanelReview1.m_Panel_View, LdecFileName);
                usrCtrl_PanelReview1.m_Panel_View.Enabled = true;

                // The preview panel's window handle and rectangle go to SetPreviewInfo; the
                // rectangle is read after SetPreviewLocation so it matches the aspect ratio chosen
                // just above.
                InitCtrl[0].m_hWnd = this.usrCtrl_PanelReview1.m_Panel_View.Handle;
                if (CReviewData.m_iVideoFormat == 3
                    || CReviewData.m_iVideoFormat == 4
                    || CReviewData.m_iVideoFormat == 5
                    )
                {
                    usrCtrl_PanelReview1.m_iAspectRatio = ASPECTRATIO_VALUE_16_9;

                }
                else
                {
                    usrCtrl_PanelReview1.m_iAspectRatio = ASPECTRATIO_VALUE_4_3;


                }
                usrCtrl_PanelReview1.SetPreviewLocation();

                InitCtrl[0].m_iTop = usrCtrl_PanelReview1.m_iTop;
                InitCtrl[0].m_iBottom = usrCtrl_PanelReview1.m_iBottom;
                InitCtrl[0].m_iLeft = usrCtrl_PanelReview1.m_iLeft;
                InitCtrl[0].m_iRight = usrCtrl_PanelReview1.m_iRight;

                if (!CallUnManagedLib.SetPreviewInfo(ref InitCtrl[0],
                                                        CommonCtrlLib.DecodeManager.CDC_TYPE.CDC_TYPE_NORMAL,
                                                        iPreviewNum))
                {
                    CErrorMessage.Show("ER_GUI_06010", "Normal decode mode");
                    return false;
                }


                CDecodeManager.ChangeState();


                if (!(CallUnManagedLib.InitDecoder()))
                {
                    CErrorMessage.Show("ER_GUI_06011");
                    return false;
                }
                CDecodeManager.m_bDecInit = true;
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
                bRes = false;
            }
            return (bRes);
        }

        /// <summary>
        /// Step commands go straight to the decoder; the timer updates labels and button states on
        /// its next tick.
        /// </summary>
        private void button_StepForward_Click(object sender, EventArgs e)
        {
            CDecodeManager.StepFoward();
        }

        /// <summary>
        /// Jumps to the last frame index, duration - 1, or to frame 0 when the duration is 0 or
        /// less; the forward buttons are disabled at once and the review is marked stopped.
        /// </summary>
        private void button_End_Click(object sender, EventArgs e)
        {
            int iCurrentFrame = 0;

            if (CReviewData.m_iDuration > 0)
            {
                iCurrentFrame = CReviewData.m_iDuration - 1;
            }



            CDecodeManager.JumpFrame(iCurrentFrame);
            button_End.Enabled = false;
            button_StepForward.Enabled = false;
            bPlay = false;
        }

        /// <summary>
        /// Polls the decoder and mirrors its position in the labels, track bar and buttons; it does
        /// nothing while a preprocess run or a settings update is in progress.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_bPreprocessProgress || m_bSourceInfoUpdate)
            {
                return;
            }
            UInt64 iOffsetFrame = 0;
            Int64 iCurrentFrame = 0;

            try
            {
                // The start timecode is converted back to an absolute frame, and the shown count
                // is the decoder frame minus it. Example: start frame 100, decoder frame 150 and
                // duration 200 give a count of 50, the timecode of absolute frame 150 and a
                // remaining time of 150 frames.
                iOffsetFrame = CommonFunc.TimeToFrame(CReviewData.m_sStartTimeCode,
                                                        CReviewData.m_iFrameRateValue,
                                                        CReviewData.m_iTimeCodeFormat);

                iCurrentFrame = CDecodeManager.GetCurrentFrame();

                // Later steps parse this label text back into numbers, so its "#0" format without
                // separators is what lets Int32.Parse and UInt64.Parse read it; a negative count
                // makes UInt64.Parse throw, and the catch reports it.
                label_CurrentFrameCount.Text = (iCurrentFrame - (int)iOffsetFrame).ToString("#0");


                String scurrentPointTimeCode = CommonFunc.FrameToTime(UInt64.Parse(label_CurrentFrameCount.Text) + iOffsetFrame,
                                                                       CReviewData.m_iFrameRateValue,
                                                                       CReviewData.m_iTimeCodeFormat);
                label_CurrentTimeCode.Text = scurrentPointTimeCode;
                label_RemainTime.Text = CommonFunc.FrameToTime((UInt64)(CReviewData.m_iDuration - Int32.Parse(label_CurrentFrameCount.Text)),
                                                                    CReviewData.m_iFrameRateValue,
                                                                    CReviewData.m_iTimeCodeFormat);

                // The track bar moves only when the count fits under its maximum, because setting
                // Value above Maximum throws.
                if (Int32.Parse(label_CurrentFrameCount.Text) <= trackBar1.Maximum)
                {
                    trackBar1.Value = Int32.Parse(label_CurrentFrameCount.Text);
                }

                this.preprocessInformation1.CurrentOnPreview(scurrentPointTimeCode);

                // At or past the last frame index (199 in the example) the forward buttons are
                // disabled and the review is marked stopped with the play image; elsewhere they
                // are re-enabled on every tick.
                if (CDecodeManager.GetCurrentFrame() - (Int64)iOffsetFrame >= CReviewData.m_iDuration - 1)
                {
                    button_End.Enabled = false;
                    button_FF.Enabled = false;
                    button_StepForward.Enabled = false;

                    button_End.BackgroundImage = global::BAEVX1000.Resource1.FF_SKIP_disable;
                    button_FF.BackgroundImage = global::BAEVX1000.Resource1.FF_disable;
                    button_StepForward.BackgroundImage = global::BAEVX1000.Resource1.Forward_disable;
                    button_Play.BackgroundImage = global::BAEVX1000.Resource1.play_normal;
                    bPlay = false;
                }
                else
                {
                    button_End.Enabled = true;
                    button_FF.Enabled = true;
                    button_StepForward.Enabled = true;

                    button_End.BackgroundImage = global::BAEVX1000.Resource1.FF_SKIP_normal;
                    button_FF.BackgroundImage = global::BAEVX1000.Resource1.FF_normal;
                    button_StepForward.BackgroundImage = global::BAEVX1000.Resource1.Forward_normal;
                }

                // At track bar position 0 the back buttons are disabled; this is what re-enables
                // them after button_Top_Click once playback moves on.
                if (trackBar1.Value == 0)
                {
                    button_Top.Enabled = false;
                    button_Step_Back.Enabled = false;

                    button_Step_Back.BackgroundImage = global::BAEVX1000.Resource1.Back_disable;
                    button_Top.BackgroundImage = global::BAEVX1000.Resource1.REW_SKIP_disable;
                }
                else
                {
                    button_Top.Enabled = true;
                    button_Step_Back.Enabled = true;


                    button_Step_Back.BackgroundImage = global::BAEVX1000.Resource1.Back_normal;
                    button_Top.BackgroundImage = global::BAEVX1000.Resource1.REW_SKIP_normal;
                }
            }
            catch (Exception ex_Err)
            {
                // The message includes the offset and current frame values that were in use when
                // the step failed.
                CErrorMessage.Show("ER_9999", ex_Err.Message + " : " + iOffsetFrame + " : " + iCurrentFrame);
            }
        }

        private void button_Step_Back_Click(object sender, EventArgs e)
        {
            CDecodeManager.StepReverse();
        }

        /// <summary>
        /// Track bar values are frames counted from the start of the range, so the value goes to
        /// JumpFrame as it is.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            CDecodeManager.JumpFrame(trackBar1.Value);
        }
        /// <summary>
        /// Event Method : Control KeyDown 
        /// </summary>
        private void SourceManager_KeyDown(object sender, KeyEventArgs e)
        {
            // The form previews keys, so these shortcuts work whichever control has focus. Space
            // plays or pauses only when focus is on one of the other transport buttons: focus
            // moves to Play and it is clicked. Other Space presses are left to the focused
            // control.
            if (e.KeyData == Keys.Space && button_Play.Focused == false)
            {
                if (button_End.Focused
                    || button_FF.Focused
                    || button_REV.Focused
                    || button_Step_Back.Focused
                    || button_StepForward.Focused
                    || button_Top.Focused)
                {
                    button_Play.Focus();
                    button_Play.PerformClick();

                }
            }
            // Ctrl+P checks KeyCode and the Control flag, so extra modifiers still match, while
            // the function keys, Home and End compare KeyData and fire only without modifiers.
            // PerformClick does nothing on a disabled button, so the shortcuts follow the enabled
            // state the timer maintains.
            if (e.KeyCode == Keys.P && e.Control)
            {
                button_Play.PerformClick();
            }

            if (e.KeyData == Keys.F2)
            {
                button_StepForward.PerformClick();
            }
            if (e.KeyData == Keys.F1)
            {
                button_Step_Back.PerformClick();
            }
            if (e.KeyData == Keys.F4)
            {
                button_FF.PerformClick();
            }
            if (e.KeyData == Keys.F3)
            {
                button_REV.PerformClick();
            }
            if (e.KeyData == Keys.Home)
            {
                button_Top.PerformClick();
            }
            if (e.KeyData == Keys.End)
            {
                button_End.PerformClick();
            }
            // Ctrl+L gives the track bar focus so the arrow keys can move it, which raises Scroll
            // and seeks.
            if (e.KeyCode == Keys.L && e.Control)
            {
                trackBar1.Select();
            }
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void playPauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Control menu items go through the buttons with PerformClick, so they share the
            // buttons' handlers and have no effect while a button is disabled.
            button_Play.PerformClick();
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void fastForwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_FF.PerformClick();
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void stepForwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_StepForward.PerformClick();
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void stepBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Step_Back.PerformClick();
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void jumpToStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Top.PerformClick();
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void jumpToEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_End.PerformClick();
        }
        /// <summary>
        /// Event Method : Toolstrip menu CLick Event
        /// </summary>
        private void rendererToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the renderer between 1 (checked) and 0 and reopens the source at once, since
            // the renderer reaches the decoder only through DecodeInit; a failed reopen greys out
            // the review controls.
            if (rendererToolStripMenuItem.Checked)
            {
                rendererToolStripMenuItem.Checked = false;
                m_iRenderer = 0;
            }
            else
            {
                rendererToolStripMenuItem.Checked = true;
                m_iRenderer = 1;
            }
            if (!OpenFile())
            {
                ReviewControlEnbled(false);
            }
        }

    }
}

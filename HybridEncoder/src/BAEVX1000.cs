/*
 * Main launcher window. At construction it installs a handler for unhandled UI-thread exceptions,
 * sets m_bFullFunction from the value returned by LC.DCheck, and builds the layout. It then either
 * disables the restricted launchers or starts a timer that repeats the same check. Each launch
 * action first runs SetupCheck against paths read from the INI file, then opens a child window or
 * an external program. Modeless child windows disable the sibling launch buttons until they raise
 * WindowCloseEvent, and CheckWindowState reads those disabled buttons to refuse exit. The static
 * CSystemInfo_Class, CParseIni and CErrorMessage are shared with the rest of the program, and
 * HybridEncoder_Load must name the INI file before SetSystemInfoData copies its values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using System.Diagnostics;

using CommonCtrlLib;
using CommonCtrlLibForm;
using CaptureMain ;
using CGLCheckMulti;


namespace HybridEncoder
{
    public partial class BAEVX1000 : Form
    {
        /// <summary>
        /// Shared settings object filled by SetSystemInfoData from CParseIni; the static path
        /// helpers below and the SettingEncoderPC dialogs read it.
        /// </summary>
        public static CommonCtrlLibForm.SystemInfo_Class CSystemInfo_Class = new CommonCtrlLibForm.SystemInfo_Class();
        /// <summary>
        /// Shared INI parser; HybridEncoder_Load sets its m_InitFilename before ReadIniFile is
        /// called, and SetupCheck reads its path fields directly rather than through
        /// CSystemInfo_Class.
        /// </summary>
        public static CommonCtrlLib.ParseIni CParseIni = new CommonCtrlLib.ParseIni();
        /// <summary>
        /// Shows a message by code, such as "ER_2003", with optional extra text passed as a second
        /// argument.
        /// </summary>
        public static CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        /// <summary>
        /// Set to true only in DongleCheck when LC.DCheck returns 0. The constructor uses it to
        /// enable buttons or start the timer, the close handlers use it to re-enable the Slide Show
        /// launchers, and CheckWindowState uses it to pick which buttons it inspects.
        /// </summary>
        public static bool m_bFullFunction = false;

        //--- Ver5.2.3 06/Sep/2012
        public static RalriBex.CDCImgComposerClass m_MixSv = new RalriBex.CDCImgComposerClass();

        /// <summary>
        /// The order of steps matters. The exception handler is attached first so later failures
        /// are reported. DongleCheck runs before InitializeComponent, so m_bFullFunction is already
        /// known when the controls are adjusted below.
        /// </summary>
        public BAEVX1000()
        {
            //--- Ver3.6.2  11 May 2012
            CustomExceptionHandler eh = new CustomExceptionHandler();
            // Sends unhandled UI-thread exceptions to CustomExceptionHandler, which reports them
            // and then ends the process.
            Application.ThreadException += new ThreadExceptionEventHandler(
            eh.OnThreadException);

            

            // Must come before the enable/disable block below, which reads m_bFullFunction.
            DongleCheck();

            InitializeComponent();

            // Replaces the size that InitializeComponent sets through ClientSize (362x596), so the
            // window opens shorter than its layout.
            this.Height = 369;
            //--- Ver5.2.0 06/Dec/2012
            panelTitle.Dock = DockStyle.Fill;
            // The Title page is shown first; btnTitle_Click and btnTool_Click swap the two panels
            // later.
            panelTitle.Visible = true;
           
            panelTool.Visible = false;

            // In the restricted mode the Tool-page launchers for Monitor, Slide Show and Disc stay
            // disabled, along with their menu items. Result View and its menu item are not changed
            // here.
            if (!m_bFullFunction )
            {
                button_Monitor.Enabled = false;
                button_Still.Enabled = false;
                //--- Ver5.2.0 06/Dec/2012
                button_Disc.Enabled = false;
                projectMonitorToolStripMenuItem.Enabled = false;  //--- Ver3.6.2  11 May 2012
                slideShowToolStripMenuItem.Enabled = false;  //--- Ver3.6.2  11 May 2012
                discImageCreatorToolStripMenuItem.Enabled = false;  //4.0.0.3
                
            }
            else
            {
                // In full-function mode timer1_Tick repeats the check every 6000 ms, which is six
                // seconds.
                timer1.Enabled = true;
                timer1.Interval = 6000;
                timer1.Start();
            }
        }

        /// <summary>
        /// Resets the flag and then maps the result of LC.DCheck. A result of 0 turns full function
        /// on, and 2 leaves it off without a message. Results 3, 4 and 5 show "ER_2003". Any other
        /// value, 1 for example, leaves the flag false and shows nothing.
        /// </summary>
        public void DongleCheck()
        {
            //--- Ver3.2.9 18/June/2012
            m_bFullFunction = false;

            int iRet;
            iRet = LC.DCheck();
            switch (iRet)
            {

                case 0: //OK
                    m_bFullFunction = true;
                    break;
                case 2:
                    m_bFullFunction = false;
                    break;
                case 3:
                    CErrorMessage.Show("ER_2003");
                    break;
                case 4:
                    CErrorMessage.Show("ER_2003");
                    break;
                case 5:
                    CErrorMessage.Show("ER_2003");
                    break;
            }
            //--- Ver5.4.0  13/Jun/2013
            if (iRet > 2)
            {
                // Reached for every result above 2, including values beyond 5. The INI version is
                // set to "0" and saved through WriteINIXML, the same step timer1_Tick takes for 3
                // to 5.
                CParseIni.m_Version = "0";
                CParseIni.WriteINIXML();
            }
        }

        //--- Ver5.1.9 05/Nov/2012
        public static string GetSourceInfoFileName(string ContentName,string ext)
        {
            // Builds root\name\name+ext. For example, root "R", name "A" and ext ".x" give
            // "R\A\A.x". It reads CSystemInfo_Class, so it depends on SetSystemInfoData having
            // already run.
            return CSystemInfo_Class.m_Source_Information_pathname + "\\" + ContentName + "\\" + ContentName + ext;
        }

        //--- Ver5.3.0 09/Jan/2013
        private bool SetupCheck()
        {

            // Checks every required file and folder without stopping at the first missing one.
            // Each missing item adds one line, so a single "ER_2001" message lists them all.
            bool bRet = true;
            // Starts with a line break so the list of missing items begins on its own line after
            // the message text.
            string strMissing = "\r\n";

            if (!System.IO.File.Exists(CParseIni.m_Source_List_filename))
            {
                bRet = false;
                strMissing += "Source List\r\n";
            }

            if (!System.IO.File.Exists(CParseIni.m_Job_List_filename))
            {
                bRet = false;
                strMissing += "Job List\r\n";
            }

            if (!System.IO.File.Exists(CParseIni.m_Preprocess_Job_List_filename))
            {
                bRet = false;
                strMissing += "Preprocess Job List\r\n";
            }

            if (!System.IO.File.Exists(CParseIni.m_SlideShow_Job_List_filename))
            {
                bRet = false;
                strMissing += "Slide Show Job List\r\n";
            }

            //--- Ver5.3.1- 16/Jan/2013
            if (!System.IO.File.Exists(CParseIni.m_UserScalingList_filename))
            {
                bRet = false;
                strMissing += "Default User Scaling List\r\n";
            }

            //--- Ver5.3.9 23/Jan/2013
            if (!System.IO.File.Exists(CParseIni.m_UserQMatrix_filename))
            {
                bRet = false;
                strMissing += "Default User QMatrix\r\n";
            }

            // These two entries are folders, so Directory.Exists is used here where the checks
            // above use File.Exists.
            if (!System.IO.Directory.Exists(CParseIni.m_Source_Information_pathname))
            {
                strMissing += "Source Information File\r\n";
                bRet = false;
            }
            if (!System.IO.Directory.Exists(CParseIni.m_Visult_View_pathname))
            {
                strMissing += "Result View File\r\n";
                bRet = false;
            }
            
            // One bitmap is required for each video size: 1920x1080, 1280x720 and 720x480.
            if (!System.IO.File.Exists(CParseIni.m_Bitmap_1920_pathname))
            {
                strMissing += "Stream ID Generator(1920x1080 Video Type)\r\n";
                bRet = false;
            }
            if (!System.IO.File.Exists(CParseIni.m_Bitmap_1280_pathname))
            {
                strMissing += "Stream ID Generator(1280x720 Video Type)\r\n";
                bRet = false;
            }
            if (!System.IO.File.Exists(CParseIni.m_Bitmap_SD_pathname))
            {
                strMissing += "Stream ID Generator(720x480 Video Type)\r\n";
                bRet = false;
            }

            // The message appears only when something is missing; every caller just returns on
            // false.
            if (!bRet)
            {
                CErrorMessage.Show("ER_2001", strMissing);
            }

            return bRet;
        }

        //--- Ver2.0.0.4  06/Nov/2011
        public static string GetSinfFolderName(string ContentName)
        {
            // Uses the same root as GetSourceInfoFileName; root "R" and name "A" give "R\A".
            return CSystemInfo_Class.m_Source_Information_pathname + "\\" + ContentName;
        }

        /// <summary>
        /// Show Encoding Manager
        /// </summary>
        private void button_Movie_Click(object sender, EventArgs e)
        {
            //--- Ver5.3.0 09/Jan/2013
            if (!SetupCheck())
            {
                return;
            }
            // Opened with Show, which is modeless, so the launcher stays usable. The buttons below
            // stay disabled until ProjectManagerFrm_WindowCloseEvent turns them back on, and
            // CheckWindowState blocks exit meanwhile.
            ProjectManager frm = new ProjectManager();
            frm.WindowCloseEvent +=
                new  EventHandler(ProjectManagerFrm_WindowCloseEvent);
            frm.Show();
            // Unlike the Source and Slide Show paths, this one neither consults
            // IsRunningVisultView nor disables the Result View launchers.
            button_Source.Enabled = false;
            button_Capture.Enabled = false;
            button_Movie.Enabled = false;
            button_Still.Enabled = false;
            //--- Ver2.9.9 08/Jan/2012
            slideShowToolStripMenuItem.Enabled = false ;//--- Ver3.6.2  11 May 2012
        }
        /// <summary>
        /// Turns back on what button_Movie_Click turned off. button_Still and the Slide Show menu
        /// item come back only in full-function mode, because the constructor keeps them off
        /// otherwise.
        /// </summary>
        private void ProjectManagerFrm_WindowCloseEvent(object sender, EventArgs e)
        {
            button_Source.Enabled = true;
            button_Capture.Enabled = true;
            button_Movie.Enabled = true;
            //--- Ver3.4.9 17/July/2012
            if (m_bFullFunction)
            {
                button_Still.Enabled = true;
                //--- Ver2.9.9 08/Jan/2012
                slideShowToolStripMenuItem.Enabled = true;//--- Ver3.6.2  11 May 2012
            }
        }

        //--- Ver3.0.4  23 Feb 2012
        private void ShowStill()
        {
            //--- Ver5.3.0 09/Jan/2013
            if (!SetupCheck())
            {
                return;
            }
            //--- Ver5.7.7 11/Dec/2013
            if (IsRunningVisultView())
            {
                return;
            }

            // The status text stays only while SlideShowEncoder is constructed and shown, and is
            // cleared once Show returns.
            toolStripStatusLabel1.Text = "Waitng... Searching Still Picture Folder";

            // Modeless like the other managers. Besides the usual launchers, the Result View
            // button and its menu item are also disabled while this window is open.
            SlideShowEncoder frm1 = new SlideShowEncoder();
            frm1.WindowCloseEvent +=
                new EventHandler(SlideShowEncoderFrm_WindowCloseEvent);
            frm1.Show();
            toolStripStatusLabel1.Text = "";
            button_Source.Enabled = false;
            button_Capture.Enabled = false;
            button_Movie.Enabled = false;
            button_Still.Enabled = false;
            //--- Ver2.9.9 08/Jan/2012
            slideShowToolStripMenuItem.Enabled = false;

            //--- Ver5.2.3 05/Sep/2012
            button_VisultView.Enabled = false;
            visultViewToolStripMenuItem.Enabled = false;
 
        }
        /// <summary>
        /// The button and slideShowToolStripMenuItem both go through ShowStill, so the setup and
        /// Result View checks live in one place.
        /// </summary>
        private void button_Still_Click(object sender, EventArgs e)
        {
            //--- Ver5.3.0 09/Jan/2013
            ShowStill();
        }

        /// <summary>
        /// Reverses every change ShowStill made. button_Still and the menu item return only in
        /// full-function mode.
        /// </summary>
        private void SlideShowEncoderFrm_WindowCloseEvent(object sender, EventArgs e)
        {
            //--- Ver2.0.1
            button_Source.Enabled = true;
            button_Capture.Enabled = true;
            button_Movie.Enabled = true;
            if (m_bFullFunction)
            {
                button_Still.Enabled = true;
                //--- Ver2.9.9 08/Jan/2012
                slideShowToolStripMenuItem.Enabled = true;
            }

            //--- Ver5.2.3 05/Sep/2012
            button_VisultView.Enabled = true;
            visultViewToolStripMenuItem.Enabled = true;
        }
        private void button_Source_Click(object sender, EventArgs e)
        {
            //--- Ver5.3.0 09/Jan/2013
            if (!SetupCheck())
            {
                return;
            }
            //--- Ver5.7.7 11/Dec/2013
            if (IsRunningVisultView())
            {
                return;
            }

            // Same pattern as ShowStill: setup check, refusal while the result view app runs, a
            // modeless window, and launchers disabled until SourcManagerFrm_WindowCloseEvent.
            SourceManager frm = new SourceManager();
            frm.WindowCloseEvent +=
                   new EventHandler(SourcManagerFrm_WindowCloseEvent);
            frm.Show();
            button_Source.Enabled = false;
            button_Capture.Enabled = false;
            button_Movie.Enabled = false;
            button_Still.Enabled = false;
            //--- Ver2.9.9 08/Jan/2012
            slideShowToolStripMenuItem.Enabled = false;

            //--- Ver5.2.3 05/Sep/2012
            button_VisultView.Enabled = false;
            visultViewToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// Restores the same set of controls that button_Source_Click disabled, with the same
        /// full-function condition for the Slide Show launchers.
        /// </summary>
        private void SourcManagerFrm_WindowCloseEvent(object sender, EventArgs e)
        {
            //--- Ver2.0.1
            button_Source.Enabled = true;
            button_Capture.Enabled = true;
            button_Movie.Enabled = true;
            //--- Ver3.4.9 17/July/2012
            if (m_bFullFunction)
            {
                button_Still.Enabled = true;
                //--- Ver2.9.9 08/Jan/2012
                slideShowToolStripMenuItem.Enabled = true;
            }
            //--- Ver5.2.3 05/Sep/2012
            button_VisultView.Enabled = true;
            visultViewToolStripMenuItem.Enabled = true;
        
            
        }

        /// <summary>
        /// Close raises FormClosing, so CheckClose and the pending-task prompt still apply to exit
        /// from the menu.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both file names resolve next to the executable. The INI name must be set before
        /// SetSystemInfoData calls ReadIniFile. Failures are reported as "ER_9999" with the form
        /// name appended.
        /// </summary>
        private void HybridEncoder_Load(object sender, EventArgs e)
        {
            try
            {
                

                CSystemInfo_Class.m_Default_Source_List_filename = Application.StartupPath + "\\" + "BAEVX1000_SourceList.xml";
                CParseIni.m_InitFilename = Application.StartupPath + "\\" + "BAEVX1000.ini";

                SetSystemInfoData();


            }
            catch (Exception E)
            {
                CErrorMessage.Show("ER_9999", E.Message + this.Name);
            }
        }

        //--- Ver5.8.0 07/Jan/2014
        private void SetSystemInfoData()
        {
            // Values are copied only when ReadIniFile returns true; on false CSystemInfo_Class
            // keeps whatever it held before. It is called again after SystemSetup closes, so edits
            // take effect without a restart.
            if (CParseIni.ReadIniFile())
            {
                CSystemInfo_Class.m_BDMV_default_set_size_MB = CParseIni.m_BDMV_default_set_size;
                CSystemInfo_Class.m_Customize_available_ratio = CParseIni.m_Customize_available_ratio;
                CSystemInfo_Class.m_Board_name_List = CParseIni.m_Board_name_List;
                CSystemInfo_Class.m_Com_port = CParseIni.m_Com_port;
                CSystemInfo_Class.m_DVD_default_set_size_MB = CParseIni.m_DVD_default_set_size;
                CSystemInfo_Class.m_Jumplist_setting = CParseIni.m_Jumplist_setting;
                CSystemInfo_Class.m_Output_capture_file_pathname = CParseIni.m_Output_capture_file_pathname;
                CSystemInfo_Class.m_OutputStream_pathname = CParseIni.m_OutputStream_pathname;
                CSystemInfo_Class.m_Projectdata_pathname = CParseIni.m_Projectdata_pathname;
                CSystemInfo_Class.m_Selected_board = CParseIni.m_Selected_board;
                CSystemInfo_Class.m_Senc_file_pathname_List = CParseIni.m_Senc_file_pathname_List;
                CSystemInfo_Class.m_Source_Information_pathname = CParseIni.m_Source_Information_pathname;
                CSystemInfo_Class.m_Source_List_filename = CParseIni.m_Source_List_filename;
                // The source and target field names differ here (Still_picture versus
                // Still_image).
                CSystemInfo_Class.m_Still_image_file_pathname_List = CParseIni.m_Still_picture_file_pathname_List;
                CSystemInfo_Class.m_UserScalingList_filename = CParseIni.m_UserScalingList_filename;
                CSystemInfo_Class.m_Venc_file_pathname_List = CParseIni.m_Venc_file_pathname_List ;
                CSystemInfo_Class.m_UserQMatrix_filename = CParseIni.m_UserQMatrix_filename;

            }
        }



        /// <summary>
        /// SystemSetup is modal, so SetSystemInfoData runs only after the dialog closes and reloads
        /// the INI it may have changed.
        /// </summary>
        private void systemSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemSetup Frm = new SystemSetup();

            //--- Ver3.6.2  11 May 2012
            Frm.m_MailFile = Application.StartupPath + "\\" + "BAEVX1000.ml";
            Frm.ShowDialog();

            //--- Ver5.8.0 07/Jan/2014
            SetSystemInfoData();
 
        }

        private void button_Capture_Click(object sender, EventArgs e)
        {

            //--- Ver5.3.0 09/Jan/2013
            if (!SetupCheck())
            {
                return;
            }

            //--- Ver5.7.7 11/Dec/2013
            if (IsRunningVisultView())
            {
                return;
            }


            // int.Parse throws for a null value or non-numeric text in either setting, and this
            // method does not catch it.
            int board = int.Parse(CSystemInfo_Class.m_Selected_board);
            int com = int.Parse(CSystemInfo_Class.m_Com_port);
            // Form_StartUp is shown modally, so no launcher needs to be disabled while it is open.
            Form_StartUp Frm = new Form_StartUp(board,com);
            Frm.ShowDialog();
        }

        /// <summary>
        /// Takes the same steps as systemSetupToolStripMenuItem_Click: it sets the mail file path,
        /// opens the modal dialog, then reloads the settings.
        /// </summary>
        private void button_Setup_Click(object sender, EventArgs e)
        {
            SystemSetup Frm = new SystemSetup();
            Frm.m_MailFile = Application.StartupPath + "\\" + "BAEVX1000.ml";
            Frm.ShowDialog();
            //--- Ver5.8.0 07/Jan/2014
            SetSystemInfoData() ;
        }
        //--- Ver3.2.1  25/May/2012
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {

            CommonCtrlLibForm.Version Frm = new CommonCtrlLibForm.Version();
            Frm.ShowDialog();
        }

        //--- Ver2.5.0 23/Oct/2011
        private void BAEVX1000_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Cancelling e keeps the window open when a child window is still active or the user
            // declines to exit.
            if (!CheckClose())
            {
                e.Cancel = true;
                return;
            }

            //--- Ver5.2.3 06/Sep/2012
            if (m_MixSv.NumOfTasks > 0)
            {
                // While composer tasks are pending, the composer is made visible and a second
                // confirmation is asked. Cancel, which is the default button, keeps the window
                // open.
                m_MixSv.Show = true;
                if (MessageBox.Show("ResultView Clip Creator is running. Aborted the process. Are you sure?",
                    "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                
                
            }

            // From here on the close goes ahead. The shared composer is hidden and its static
            // reference is cleared.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            m_MixSv.Show = false;
            m_MixSv = null;
     }

        /// <summary>
        /// Returns false after "ER_2002" when CheckWindowState reports an open child window.
        /// Otherwise it returns true only if the user picks OK, and the default button is Cancel.
        /// </summary>
        private bool CheckClose()
        {
            bool ret = false;

            //--- Ver3.6.0 12/July/2012
            if (!CheckWindowState())
            {
                CErrorMessage.Show("ER_2002");
                return ret;
            }


            if (MessageBox.Show("Are you sure you want to exit BAE-VX1000?",
                "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {

                ret = true;
            }
            return ret;
        }

        //--- Ver3.6.8  03 Sep 2012
        bool CheckWindowState()
        {
            // A disabled launch button means a child window is open, so any disabled button in the
            // checked set blocks exit. In full-function mode five buttons are checked. Otherwise
            // only Source and Movie are checked, because the remaining buttons are disabled from
            // the start.
            bool ret = true;

            if (m_bFullFunction)
            {
                if (!button_Movie.Enabled || !button_Source.Enabled || !button_Still.Enabled || !button_Monitor.Enabled)
                {
                    ret = false;
                }
                else if (!button_Disc.Enabled)
                {
                    ret = false;
                }

            }
            else
            {
                if (!button_Source.Enabled || !button_Movie.Enabled)
                {
                    ret = false;
                }
            }
            return ret;
        }

        //--- Ver5.0.0 26/Dec/2012
        private void settingEncoderPCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands over the shared CSystemInfo_Class, so the dialog works on the same settings
            // object the launcher holds.
            SettingEncoderPC frm = new SettingEncoderPC(true);
            frm.m_SystemInfo_Class = CSystemInfo_Class;
            frm.ShowDialog();
        }

        
        //--- Ver5.3.0 09/Jan/2013
        private void ShowProjectMonitor()
        {
            if (!SetupCheck())
            {
                return;
            }

            // Runs only after SetupCheck passes and passes "Encode" to the shared monitor helper.
            CommonCtrlLib.CommonFunc.ShowProjectMonitorWindow("Encode");
        }

        private void button_Monitor_Click(object sender, EventArgs e)
        {

            ShowProjectMonitor();
        }

        //--- Ver3.2.0  23/May/2012
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
           
                // Reset clears any filter or file name left from an earlier use before the filter
                // is set again.
                saveFileDialog1.Reset();
                saveFileDialog1.Filter = "BAE-VX1000 Setup Files(*.ini) |*.ini|All Files(*.*)|*.*";
    
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //--- Ver3.6.2  11 May 2012
                    string[] strFile ={   Application.StartupPath + "\\" + "BAEVX1000.ini"
                        , Application.StartupPath + "\\" + "BAEVX1000.ml"
                        , Application.StartupPath + "\\" + "CaptureSetup.xml"
                        , Application.StartupPath + "\\" + "EncoderPC.xml"
                    };

                    //--- Ver3.2.1  25/May/2012
                    GzipCompression zip = new GzipCompression();
                    // Packs the INI file, the mail file and the two XML settings files found next
                    // to the executable into the file the user chose.
                    zip.Compress(saveFileDialog1.FileName, strFile );
                }



            }
            catch (Exception E)
            {
                CErrorMessage.Show("ER_9999", E.Message + this.Name);
            }
        }

        //--- Ver3.2.0  23/May/2012
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Reset();
                openFileDialog1.Filter = "BAE-VX1000 Setup Files(*.ini) |*.ini|All Files(*.*)|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //--- Ver3.2.1  25/May/2012
                    GzipCompression unzip = new GzipCompression();
                    // Unpacks the chosen file into the startup folder. A result of 0 counts as
                    // success. A result of -3 treats the chosen file as a plain INI and copies it
                    // over BAEVX1000.ini. Any other result reports an import error.
                    int iRet = unzip.Decompress(openFileDialog1.FileName, Application.StartupPath);

                    if (iRet == 0)
                    {
                       // The running session keeps the values it read at startup, so the user is
                       // asked to restart.
                       MessageBox.Show("Please restart this application.", "BAE-VX1000",
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    }
                    else if (iRet == -3)
                    {
                        //--- Ver5.8.1 16/Jan/2014
                        System.IO.File.Copy(openFileDialog1.FileName, Application.StartupPath + "\\BAEVX1000.ini", true);

                        MessageBox.Show("Please restart this application.", "BAE-VX1000",
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else
                    {
                        MessageBox.Show("File Import Error", "BAE-VX1000",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //--- Ver5.8.1 16/Jan/2014
                    try
                    {
                        // A separate parser reads the INI now on disk and writes it back through
                        // WriteINIXML. This runs even after an import error, and any failure here
                        // is ignored so the message already shown stands.
                        ParseIni Parse = new ParseIni();
                        Parse.m_InitFilename = Application.StartupPath + "\\BAEVX1000.ini";
                        Parse.ReadIniFile();
                        Parse.WriteINIXML();
                    }
                    catch
                    {

                    }

                }


            }
            catch (Exception E)
            {
                CErrorMessage.Show("ER_9999", E.Message + this.Name);
            }
        }
        //--- Ver5.3.0 09/Jan/2013
        private void button_PCInfo_Click(object sender, EventArgs e)
        {
            // Unlike the menu item below, this path runs SetupCheck before opening the dialog.
            if (!SetupCheck())
            {
                return;
            }

            //--- Ver5.0.0 26/Dec/2012
            SettingEncoderPC frm = new SettingEncoderPC(true);
            frm.m_SystemInfo_Class = CSystemInfo_Class;
            frm.ShowDialog();
        }

        //--- Ver5.3.0 09/Jan/2013
        private void encoderPCInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingEncoderPC frm = new SettingEncoderPC(true);
            frm.m_SystemInfo_Class = CSystemInfo_Class;
            frm.ShowDialog();
        }

        //--- Ver5.2.5 09/Aug/2012
        private void timer1_Tick(object sender, EventArgs e)
        {

            try
            {
                // The timer is stopped after the check and restarted at the end. While a message
                // box is open, further ticks therefore cannot start another check.
                int iRet = LC.DCheck();
                timer1.Stop();
                timer1.Enabled = false;

                Process[] procList = null;

                switch (iRet)
                {
                    // For result 2, Retry simply lets the timer continue. Cancel, the default
                    // button, kills the first process named "baevx1000", compared in lower case.
                    case 2:
                        if (MessageBox.Show("LicenceKey not found.", "BAE-VX1000",
                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {

                            procList = System.Diagnostics.Process.GetProcesses();
                            foreach (Process proc in procList)
                            {
                                if (proc.ProcessName.ToLower().CompareTo("baevx1000") == 0)
                                {
                                    //Process Kill
                                    proc.Kill();
                                    break;
                                }
                            }
                        }
                        break;
                    // Results 3 to 5 reset the INI version to "0" and save it, show "ER_2003", and
                    // then kill the first matching process without asking.
                    case 3:
                    case 4:
                    case 5:
                        CParseIni.m_Version = "0";
                        CParseIni.WriteINIXML();
                        CErrorMessage.Show("ER_2003");
                        procList = System.Diagnostics.Process.GetProcesses();
                        foreach (Process proc in procList)
                        {
                            if (proc.ProcessName.ToLower().CompareTo("baevx1000") == 0)
                            {
                                //Process Kill
                                proc.Kill();
                                break;
                            }
                        }
                        break;
                    // Results 0 and 1 do nothing, and any value not listed also falls through to
                    // the timer restart.
                    case 0:
                        break;
                    case 1:
                        break;


                }
                timer1.Start();
                timer1.Enabled = true;

            }
            catch
            {

            }
        }


        //--- Ver5.3.0 09/Jan/2013
        private void ShowDiscImage()
        {
            if (!SetupCheck())
            {
                return;
            }

            // Passes the executable name and its lower-case process name to
            // CommonFunc.ShowApplication, after the setup check.
            CommonCtrlLib.CommonFunc.ShowApplication("DiscImageCreatorGUI.exe", "discimagecreatorgui", null);
        }

        //--- Ver5.1.9 05/Nov/2012
        private void ShowVisultView()
        {

            //--- Ver5.3.0 09/Jan/2013
            if (!SetupCheck())
            {
                return;
            }
            // Same call as ShowDiscImage, for the result view program.
            CommonCtrlLib.CommonFunc.ShowApplication("ResultViewApp.exe", "resultviewapp", null);
        }

        //--- Ver5.2.0 06/Dec/2012
        private void button_Disc_Click(object sender, EventArgs e)
        {
            // The button and its menu item share ShowDiscImage, so both run the setup check.
            ShowDiscImage();
        }
        //--- Ver5.2.0 06/Dec/2012
        private void projectMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowProjectMonitor();
        }
        //--- Ver5.2.0 06/Dec/2012
        private void slideShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowStill();
        }
        //--- Ver5.2.0 06/Dec/2012
        private void discImageCreatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowDiscImage();
        }

        //--- Ver5.2.2 20/Aug/2012
        private void aVIToWAVConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the Disc and Result View launchers, this one runs no SetupCheck first.
            CommonCtrlLib.CommonFunc.ShowApplication("MediaConverter.exe", "mediaconverter", null);
        }

        //--- Ver5.2.9 26/Oct/2012
        private void errorLookUpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.ErrorLookup Frm = new CommonCtrlLibForm.ErrorLookup();
            Frm.ShowDialog();

        }

        private void systemSetupWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.SystemSetupWizard Frm = new CommonCtrlLibForm.SystemSetupWizard(true);
            Frm.ShowDialog();
        }

        private void button_VisultView_Click(object sender, EventArgs e)
        {
            ShowVisultView();
        }

        private void visultViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowVisultView();
        }

        //--- Ver2.5.0 23/Oct/2011
        internal class CustomExceptionHandler
        {
            /// <summary>
            /// Rethrows t.Exception inside try so the catch blocks can sort it by type.
            /// FileLoadException shows a plain "ER_9999", and any other exception adds its message.
            /// The finally block then kills every process named "cdcheslavedriverfordecoder" and
            /// the first one named "baevx1000", whatever the exception type.
            /// </summary>
            public void OnThreadException(object sender, ThreadExceptionEventArgs t)
            {
                try
                {
                    throw (t.Exception);
                }
                catch (global::System.IO.FileLoadException)
                {
                    CErrorMessage.Show("ER_9999");
                }
                catch (System.Exception e)
                {
                    CErrorMessage.Show("ER_9999", e.Message + "ThreadException");
                }
                finally
                {

                    Process[] procList = null;

                    //--- Ver5.4.0 13/Jun/2013
                    procList = System.Diagnostics.Process.GetProcesses();
                    foreach (Process proc in procList)
                    {
                        // This loop has no break, so every matching process is killed; the loop
                        // below stops at the first match.
                        if (proc.ProcessName.ToLower().CompareTo("cdcheslavedriverfordecoder") == 0 )
                        {
                            //Process Kill
                            proc.Kill();
                        }
                    }



                    procList = System.Diagnostics.Process.GetProcesses();
                    foreach (Process proc in procList)
                    {
                        if (proc.ProcessName.ToLower().CompareTo("baevx1000") == 0)
                        {
                            //Process Kill
                            proc.Kill();
                            break;
                        }
                    }
                }
            }
        }

        //--- Ver5.7.7 11/Dec/2013
        private bool IsRunningVisultView()
        {
            // Returns true only when the process "resultviewapp" exists and the message box
            // returns OK. OK is the only button offered, so a running process blocks every caller.
            if (CommonCtrlLib.CommonFunc.ExistPorocess("resultviewapp"))
            {
                if (MessageBox.Show("You can't use the function, when Result View Application in running. " +  "Please close Result View Application.",
                    "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {

                    return true;
                }
            }

            return false;
        }

        //--- Ver5.2.0 06/Dec/2012
        private void btnTitle_Click(object sender, EventArgs e)
        {
            // Each page button docks its own panel to fill and hides the other, so only one page
            // shows at a time.
            panelTitle.Dock = DockStyle.Fill;
            panelTitle.Visible = true;

            panelTool.Visible = false;
        }

        private void btnTool_Click(object sender, EventArgs e)
        {

            panelTool.Dock = DockStyle.Fill;
            panelTool.Visible = true;

            panelTitle.Visible = false;
        }

                

    }
}

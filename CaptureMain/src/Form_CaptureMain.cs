/*
 * Sets up a capture-control window that drives a tape deck and a capture board. The constructor
 * stores the device and COM port, and Init then runs the start-up sequence. Init loads an optional
 * project list and reads the ini settings into CSystemInfo_Class statics. It opens the recorder
 * through InitCaptureDevice, and InitDrawGUI then resets the time codes and control states.
 * SetTimeCodeParam gives all five TimeCode controls the frame rate and drop-frame setting of
 * m_nSelectVideoFormat and fills the format text boxes. The status timers start only after the
 * device opens, and the capture mode is applied last.
 */
namespace CaptureMain
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using CommonCtrlLib;
    using CommonCtrlLibForm;
    using System.Collections;

    public partial class Form_CaptureMain : Form
    {
        /// <summary>
        /// Capture mode codes with the values 0 and 1.
        /// </summary>
        public const int BATCH_CAPTURE_MODE = 0;
        public const int CAPTURE_NOW_MODE = 1;
        /// <summary>
        /// Deck state codes numbered 0 to 7 in sequence, so each is a separate state rather than a
        /// bit that can be combined.
        /// </summary>
        public const int VTR_STATUS_STOP = 0;
        public const int VTR_STATUS_PLAY = 1;
        public const int VTR_STATUS_SEARCH = 2;
        public const int VTR_STATUS_PAUSE = 3;
        public const int VTR_STATUS_SPEED = 4;
        public const int VTR_STATUS_JUMP = 5;
        public const int VTR_STATUS_NOCASSETTE = 6;
        public const int VTR_STATUS_STANBYOFF = 7;
        /// <summary>
        /// Capture state codes numbered 0 to 3 in sequence.
        /// </summary>
        public const int CAPTURE_STATUS_STOP = 0;
        public const int CAPTURE_STATUS_BATCHREC = 1;
        public const int CAPTURE_STATUS_CAPNOWREC = 2;
        public const int CAPTURE_STATUS_AUTOEJECT = 3;
        /// <summary>
        /// Each recorder status value is a distinct single bit from 1 up to 0x80, so several can be
        /// ORed into one word and tested with &amp;.
        /// </summary>
        public const uint RCM_STATUS_NULL = 1;
        public const uint RCM_STATUS_IDLE = 2;
        public const uint RCM_STATUS_DEVICE_READY = 4;
        public const uint RCM_STATUS_CAP_READY = 8;
        public const uint RCM_STATUS_CAPTURING = 0x10;
        public const uint RCM_STATUS_PREPARE = 0x20;
        public const uint RCM_STATUS_BATCH = 0x40;
        public const uint RCM_STATUS_JUMP = 0x80;
        /// <summary>
        /// Deck status bits are tested with &amp;, as InitDrawGUI does with VTC_STS_STANDBY against
        /// m_nVTC_Dev_Status.
        /// </summary>
        public const uint VTC_STS_CASSETTE_OUT = 2;
        public const uint VTC_STS_PLAY = 4;
        public const uint VTC_STS_FWD = 8;
        public const uint VTC_STS_REW = 0x10;
        public const uint VTC_STS_EJECT = 0x20;
        public const uint VTC_STS_STOP = 0x40;
        public const uint VTC_STS_STANDBY = 0x80;
        public const uint VTC_STS_CUEUP_COMP = 0x100;
        public const uint VTC_STS_STILL = 0x200;
        public const uint VTC_STS_VAR = 0x400;
        public const uint VTC_STS_JOG = 0x800;
        public const uint VTC_STS_SHUTTLE = 0x1000;
        public const uint VTC_STS_CUEUP = 0x2000;
        /// <summary>
        /// Covers the top four bits of the 32-bit status word, so any status with one of those bits
        /// set gives a non-zero &amp; result.
        /// </summary>
        public const uint VTC_STS_ERROR = 0xf0000000;
        /// <summary>
        /// Equals VTC_STS_VAR | VTC_STS_JOG | VTC_STS_SHUTTLE (0x400 + 0x800 + 0x1000 = 0x1c00), so
        /// a non-zero &amp; means any one of those three modes is set.
        /// </summary>
        public const uint VTC_STS_SPEEDPLAY = 0x1c00;
        public const uint CPC_ERR_FRAMEDROPPEDT = 0xf91f0062;
        public const int CAPTURE_MONITOR_X = 0x31;
        public const int CAPTURE_MONITOR_Y = 0x10;
        public const int CAPTURE_MONITOR_W = 330;
        public const int CAPTURE_MONITOR_H = 220;
        public const int LIST_COUNT_ITEM_MAX = 100;
        public const int DROPFRAME_CHECK_TIME = 4;
        private IContainer components;
        /// <summary>
        /// SetTimeCodeParam gives these four controls and timeCode_Duration_BatchCap the same frame
        /// rate and drop-frame value. InitDrawGUI zeroes every one of them except timeCode_Temp.
        /// </summary>
        private TimeCode timeCode_Jump_BatchCap;
        private TimeCode timeCode_Start_BatchCap;
        private TimeCode timeCode_End_BatchCap;
        private TimeCode timeCode_Temp;
        private OpenFileDialog VideoFileSel;
        private OpenFileDialog AudioFileSel;
        /// <summary>
        /// Init reads the project list from this path, clears it to "" when the read fails, and
        /// also shows it in the window title. It must not be null when Init runs, because Length is
        /// read without a check.
        /// </summary>
        public string m_SelectFileName;
        public string m_SetupFileName;
        public string m_DefaultFilePath;
        /// <summary>
        /// m_nSelectVideoFormat feeds the Get_MaxFrame, Get_DropFrameFormatCheck and
        /// Get_FrameRateIndex lookups and RecoderManagerOpen. m_nSelectVideoFormatIndexNo instead
        /// indexes the VideoFormatData text table.
        /// </summary>
        public int m_nSelectVideoFormat;
        public int m_nSelectVideoBitSize;
        /// <summary>
        /// m_nFrameRateValue and m_nTimeCodeFormat stay 0 until SetTimeCodeParam fills them from
        /// lookup tables.
        /// </summary>
        public int m_nFrameRateValue = 0;
        public int m_nSelectVideoFormatIndexNo;
        /// <summary>
        /// When the audio channel or the audio bit size is 0, this file treats audio as absent: it
        /// shows "None" and disables the audio controls.
        /// </summary>
        public int m_nSelectAudioChannel;
        public int m_nSelectAudioBitSize;
        public int m_nTimeCodeFormat = 0;
        public int m_nSelectCaptureMode;
        public int m_nBatchCaptureNum;
        public ulong m_nBatchCaptureStartFrame;
        public ulong m_nBatchCaptureEndFrame;
        public ulong m_nBatchCaptureDur;
        public ulong m_nBatchCaptureDurSub;
        public ulong m_nBatchCaptureDurSum;
        public int m_nCaptureStatus;
        public int m_nVTR_Status;
        /// <summary>
        /// InitDrawGUI sets this from the standby bit of m_nVTC_Dev_Status. It is true when the bit
        /// is clear.
        /// </summary>
        public bool m_bStandby_Status;
        /// <summary>
        /// InitCaptureDevice sets this to true on every failure path, and nothing in this file
        /// clears it.
        /// </summary>
        public bool m_bError_StopTimer;
        public bool m_bDurationTimeCheck;
        public int m_nRCM_Dev_Status;
        public int m_nCapture_VTCStatus_ErrorCheck;
        /// <summary>
        /// Init fills this from RMGetVTRStatus only after the device opens. On the failure path it
        /// keeps whatever value it held before.
        /// </summary>
        public int m_nVTC_Dev_Status;
        public int m_nVTC_Dev_ErrorCheck;
        public Device_Info m_DeviceInfo;
        /// <summary>
        /// Values 1 to 4 pick the matching m_DeviceInfo entry in InitCaptureDevice, and any other
        /// value uses the same entry as 1.
        /// </summary>
        public int m_nSelectDevice;
        public int m_nDeviceNameNum;
        public int m_nSelectComPort;
        public bool m_bListItemError;
        public bool m_bSelectDeviceError;
        public bool m_bAudioCaptureCheck;
        public bool m_bDropFrameCheck;
        /// <summary>
        /// InitCaptureDevice resets this to 0 after each successful open.
        /// </summary>
        public int m_nDropTapeCheck;
        public int m_nAspectRatio;
        public int m_nDVDMode;
        public int m_nCueUpStartTime;
        /// <summary>
        /// Init points this at BAEVX1000.ini in the startup folder, copies its fields into
        /// CSystemInfo_Class and reads the source information and output paths straight from it.
        /// </summary>
        private ParseIni CParseIniData = new ParseIni();
        private bool m_bDataUpdate;
        private bool m_bSaveConfirmed;
        /// <summary>
        /// Holds the picture box window handle that InitCaptureDevice passes to RecoderManagerOpen.
        /// </summary>
        private IntPtr m_hWndPictureBox;
        private MenuStrip menuStrip_Capture;
        private ToolStripMenuItem ToolStripMenuItem_File;
        private ToolStripMenuItem ToolStripMenuItem_Exit;
        private ToolStripMenuItem ToolStripMenuItem_Save;
        private ToolStripMenuItem ToolStripMenuItem_Load;
        private ToolStripMenuItem ToolStripMenuItem_SaveExit;
        private ToolStripMenuItem ToolStripMenuItem_Edit;
        private ToolStripMenuItem ToolStripMenuItem_Undo;
        private ToolStripMenuItem ToolStripMenuItem_Window;
        private ToolStripMenuItem ToolStripMenuItem_BatchCapture;
        private ToolStripMenuItem ToolStripMenuItem_CaptureNow;
        private ToolStripMenuItem ToolStripMenuItem_SetUp;
        private ToolStripMenuItem ToolStripMenuItem_Help;
        private ToolStripMenuItem ToolStripMenuItem_Version;
        private Button button_MoveDownList_BatchCap;
        private Button button_MoveUpList_BatchCap;
        private Button button_DeleteList_BatchCap;
        private TextBox textBox_VideoFormat_BatchCap;
        private Label label_EndTimeC3_BatchCap;
        private CheckBox checkBox_PullDown_BatchCap;
        private Label label_EndTimeC1_BatchCap;
        private Label label_StartTimeC3_BatchCap;
        private CheckBox checkBox_Audio_BatchCap;
        private Label label_StartTimeC2_BatchCap;
        private Label label_StartTimeC1_BatchCap;
        private Button button_SetStartTime_BatchCap;
        private TextBox textBox_VideoFileName_BatchCap;
        private TextBox textBox_AudioFileName_BatchCap;
        private Button button_SetJumpTimeEnd_BatchCap;
        private Button button_SetJumpTimeStart_BatchCap;
        private Button button_JumpTime_BatchCap;
        private Button button_ForwardFrame_BatchCap;
        private Button button_BeforeFrame_BatchCap;
        private Button button_Rewind_BatchCap;
        private Button button_FastForward_BatchCap;
        private Button button_Stop_BatchCap;
        private Button button_Eject_BatchCap;
        private TrackBar trackBar_VTRSpeed_BatchCap;
        private Button button_SetEndTime_BatchCap;
        private CheckBox checkBox_DropFrameStop_BatchCap;
        private Button button_CaptureStart_BatchCap;
        private CheckBox checkBox_AutoEject_BatchCap;
        private ProgressBar progressBar_BatchCapture;
        private TextBox textBox_Progress_BatchCap;
        private ListView listView_BatchCap;
        private ColumnHeader columnHeader_Pulldown;
        private ColumnHeader columnHeader_VideoFile;
        private ColumnHeader columnHeader_StartTime;
        private ColumnHeader columnHeader_EndTime;
        private ColumnHeader columnHeader_Duration;
        private ColumnHeader columnHeader_AudioFile;
        private CheckBox checkBox_SceneChange_BatchCap;
        private ColumnHeader columnHeader_SceneChange;
        private CheckBox checkBox_Preprocess_BatchCap;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem SaveAnotherFileToolStripMenuItem;
        private ToolStripMenuItem LoadToolStripMenuItem;
        private ToolStripMenuItem SaveAndExitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        private StatusStrip statusStrip_Capture;
        private ToolStripStatusLabel toolStripStatusLabel_Capture;
        private Button button_StanbyOn_BatchCap;
        private SaveFileDialog ListFileSave;
        private ToolStripMenuItem SaveToolStripMenuItem;
        private Button button_Pause_BatchCap;
        private TextBox textBox_AudioFormat_BatchCap;
        private OpenFileDialog ListFileSel;
        private Timer timer_CheckTimeCode;
        private PictureBox pictureBox_CaptureMonitor;
        private Label label_EndTimeC2_BatchCap;
        private CheckBox checkBox_StartTime_CapNow;
        private Timer timer_CheckStatus;
        private Button button_UpdateList_BatchCap;
        private string m_strCapNowVidePath = "";
        private CheckBox checkBox_AutoPlay_CapNow;
        private ColumnHeader columnHeader_Status;
        private Button button_SearchAudioFile_BatchCap;
        private Button button_SearchVideoFile_BatchCap;
        private ColumnHeader columnHeader_No;
        private Button button_AddList_BatchCap;
        private Panel panel_VTR;
        private Label label_TimeCode;
        private Button button_Play_BatchCap;
        private GroupBox groupBox_Mode;
        private RadioButton radioButton_Batch;
        private RadioButton radioButton_Now;
        private ToolStripMenuItem closeToolStripMenuItem;
        private GroupBox groupBox_Preprocess;
        private GroupBox groupBox_BatchList;
        private Label label1;
        private Label label2;
        private Label label3;
        private TimeCode timeCode_Duration_BatchCap;
        private CheckBox checkBox_FixedFieldOrder;
        private GroupBox groupBox_PreprocessInfo;
        private TextBox textBox_CroppingLines;
        private TextBox textBox_FieldOrder;
        private Label label_CroppingLines;
        private Label label_FieldOrder;
        private ColumnHeader columnHeader_FixedFieldOrder;
        /// <summary>
        /// Starts as true. In this file only the device 4 branch of InitCaptureDevice clears it.
        /// </summary>
        private bool m_bStanbyON = true;
        private TextBox textBox_CaptureBoard;
        private Label label_JumpTimeC3_BatchCap;
        private Label label_JumpTimeC2_BatchCap;
        private Label label_JumpTimeC1_BatchCap;
        private GroupBox groupBox1;
        private Panel panel1;
        private Panel panelTotalSpace;
        private Panel panelUsedSpace;
        private TextBox textBoxDiskSize;
        private Timer timer_Worker;
        private RadioButton radioButton_EasyEncode;
        /// <summary>
        /// The instance has the same name as its type, and every recorder, deck and error-dialog
        /// call goes through it. SetTimeCodeParam writes into its VideoFormatData table, so that
        /// change is shared by all later users of the table.
        /// </summary>
        public CommonCapture CommonCapture = new CommonCapture();
        public ArrayList m_SetupListFileName = new ArrayList();
        public ToolTip m_CaptureToolTip = new ToolTip();
        public Preprocess_Info m_PPInfo;
        /// <summary>
        /// InitializeComponent and InitializeParameter run before the device and port fields are
        /// assigned, so neither can see them. No hardware is touched here; the caller must call
        /// Init afterwards.
        /// </summary>
        public Form_CaptureMain(int nDevice, int nComPort)
        {
            this.InitializeComponent();
            this.InitializeParameter();
            this.m_nSelectDevice = nDevice;
            this.m_nSelectComPort = nComPort;
        }

        /// <summary>
        /// The steps run in a fixed order: list file, menus, tooltips, ini, source info check,
        /// device open, GUI draw, then mode selection. Any exception stops the remaining steps and
        /// shows one error dialog.
        /// </summary>
        public void Init()
        {
            try
            {
                // The worker timer starts unconditionally, before any check. The two status timers
                // start further down, and only when the device opens.
                this.timer_Worker.Start();
                // The list is cleared first, so a failed read leaves it empty rather than holding
                // stale rows.
                this.listView_BatchCap.Items.Clear();
                if (this.m_SelectFileName.Length > 0)
                {
                    if (this.ListFile_Read(this.m_SelectFileName))
                    {
                        // Only a successful read registers the name. On failure the name is
                        // cleared, which disables the Save items below.
                        this.InsertCheck_ListFileName(this.m_SelectFileName);
                        this.toolStripStatusLabel_Capture.Text = " Project File Read.";
                    }
                    else
                    {
                        this.m_SelectFileName = "";
                    }
                }
                // Save and Save-and-Exit need a target file, so they are enabled only when a
                // project file name is held.
                if (this.m_SelectFileName.Length == 0)
                {
                    this.SaveToolStripMenuItem.Enabled = false;
                    this.SaveAndExitToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.SaveToolStripMenuItem.Enabled = true;
                    this.SaveAndExitToolStripMenuItem.Enabled = true;
                }
                // The delays are in milliseconds: 0x1388 is 5000 for auto-pop and 0x3e8 is 1000
                // for the initial delay. ShowAlways lets the tips appear even when the form is not
                // active.
                this.m_CaptureToolTip.AutoPopDelay = 0x1388;
                this.m_CaptureToolTip.InitialDelay = 0x3e8;
                this.m_CaptureToolTip.ReshowDelay = 500;
                this.m_CaptureToolTip.ShowAlways = true;
                this.m_CaptureToolTip.SetToolTip(this.button_DeleteList_BatchCap, "Delete Project List");
                this.m_CaptureToolTip.SetToolTip(this.button_MoveUpList_BatchCap, "Move Up Project List");
                this.m_CaptureToolTip.SetToolTip(this.button_MoveDownList_BatchCap, "Move Down Project List");
                this.m_CaptureToolTip.SetToolTip(this.button_UpdateList_BatchCap, "Update Project List");
                this.m_CaptureToolTip.SetToolTip(this.button_AddList_BatchCap, "Add Project List");
                this.m_CaptureToolTip.SetToolTip(this.button_CaptureStart_BatchCap, "Start Batch Capture");
                this.m_CaptureToolTip.SetToolTip(this.button_Play_BatchCap, "Play/Pause [Space] or [Ctrl + P]");
                this.m_CaptureToolTip.SetToolTip(this.button_Pause_BatchCap, "Play/Pause [Space] or [Ctrl + P]");
                this.m_CaptureToolTip.SetToolTip(this.button_FastForward_BatchCap, "Fast Forward [F4]");
                this.m_CaptureToolTip.SetToolTip(this.button_Rewind_BatchCap, "Rewind [F3]");
                this.m_CaptureToolTip.SetToolTip(this.button_Stop_BatchCap, "Stop [Ctrl + Q]");
                this.m_CaptureToolTip.SetToolTip(this.button_ForwardFrame_BatchCap, "Step Forward [F2]");
                this.m_CaptureToolTip.SetToolTip(this.button_BeforeFrame_BatchCap, "Step Backward [F1]");
                this.m_CaptureToolTip.SetToolTip(this.button_JumpTime_BatchCap, "Jump to Time [Ctrl + J]");
                this.m_CaptureToolTip.SetToolTip(this.button_SetJumpTimeEnd_BatchCap, "Jump to End Time");
                this.m_CaptureToolTip.SetToolTip(this.button_SetJumpTimeStart_BatchCap, "Jump to Start Time");
                this.m_CaptureToolTip.SetToolTip(this.button_SetStartTime_BatchCap, "Copy Time to Start Time");
                this.m_CaptureToolTip.SetToolTip(this.button_SetEndTime_BatchCap, "Copy Time to End Time");
                this.m_CaptureToolTip.SetToolTip(this.button_SearchVideoFile_BatchCap, "Open Capture File");
                this.m_CaptureToolTip.SetToolTip(this.button_SearchAudioFile_BatchCap, "Open Audio File");
                // The speed, standby and eject tips are skipped when the selected device has no
                // deck.
                if (this.m_nSelectDevice != SELECT_DEVICE_NOVTR)
                {
                    this.m_CaptureToolTip.SetToolTip(this.trackBar_VTRSpeed_BatchCap, "Speed Play [+/-]");
                    this.m_CaptureToolTip.SetToolTip(this.button_StanbyOn_BatchCap, "Stanby On/Off [F5/F6]");
                    this.m_CaptureToolTip.SetToolTip(this.button_Eject_BatchCap, "Eject [Ctrl + E]");
                }
                string stInitIniName = Application.StartupPath + "\\BAEVX1000.ini";
                this.CParseIniData.m_InitFilename = stInitIniName;
                // If the ini read fails, the CSystemInfo_Class statics keep their earlier values.
                // The lines after this block still read CParseIniData directly either way.
                if (this.CParseIniData.ReadIniFile())
                {
                    CSystemInfo_Class.m_BDMV_default_set_size_MB = this.CParseIniData.m_BDMV_default_set_size;
                    CSystemInfo_Class.m_Customize_available_ratio = this.CParseIniData.m_Customize_available_ratio;
                    CSystemInfo_Class.m_Board_name_List = this.CParseIniData.m_Board_name_List;
                    CSystemInfo_Class.m_Com_port = this.CParseIniData.m_Com_port;
                    CSystemInfo_Class.m_DVD_default_set_size_MB = this.CParseIniData.m_DVD_default_set_size;
                    CSystemInfo_Class.m_Jumplist_setting = this.CParseIniData.m_Jumplist_setting;
                    CSystemInfo_Class.m_Output_capture_file_pathname = this.CParseIniData.m_Output_capture_file_pathname;
                    CSystemInfo_Class.m_OutputStream_pathname = this.CParseIniData.m_OutputStream_pathname;
                    CSystemInfo_Class.m_Projectdata_pathname = this.CParseIniData.m_Projectdata_pathname;
                    CSystemInfo_Class.m_Selected_board = this.CParseIniData.m_Selected_board;
                    CSystemInfo_Class.m_Senc_file_pathname_List = this.CParseIniData.m_Senc_file_pathname_List;
                    CSystemInfo_Class.m_Source_Information_pathname = this.CParseIniData.m_Source_Information_pathname;
                    CSystemInfo_Class.m_Source_List_filename = this.CParseIniData.m_Source_List_filename;
                    CSystemInfo_Class.m_Still_image_file_pathname_List = this.CParseIniData.m_Still_picture_file_pathname_List;
                    CSystemInfo_Class.m_UserScalingList_filename = this.CParseIniData.m_UserScalingList_filename;
                    CSystemInfo_Class.m_Venc_file_pathname_List = this.CParseIniData.m_Venc_file_pathname_List;
                    CSystemInfo_Class.m_UserQMatrix_filename = this.CParseIniData.m_UserQMatrix_filename;
                }

                // A blank or whitespace-only source information path shows a message and blocks
                // the device open. The GUI is then drawn in its no-device state.
                bool bSrcInfoPathError = false;
                if (this.CParseIniData.m_Source_Information_pathname.Trim().Length == 0)
                {
                    MessageBox.Show("Source Information File is not appointed in System SetUp. Please set it",
                        "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bSrcInfoPathError = true;
                }

                // This is taken before InitDrawGUI runs, because InitDrawGUI appends a backslash
                // to it and copies it into the file name boxes.
                this.m_DefaultFilePath = this.CParseIniData.m_Output_capture_file_pathname;
                // Because && short-circuits, InitCaptureDevice is not called at all when the path
                // check has failed.
                if ((!bSrcInfoPathError) && this.InitCaptureDevice())
                {
                    this.m_bSelectDeviceError = false;
                    // The deck status is read before InitDrawGUI because InitDrawGUI chooses the
                    // standby button image from it.
                    this.m_nVTC_Dev_Status = CommonCapture.RMGetVTRStatus();
                    this.InitDrawGUI(true);
                    // Both polling timers start only on this success path, so with no device they
                    // never run.
                    this.timer_CheckTimeCode.Start();
                    this.timer_CheckStatus.Start();
                    this.toolStripStatusLabel_Capture.Text = " Device Initialize Complete.";
                }
                else
                {
                    // InitDrawGUI(false) skips the preroll setup and disables the capture start
                    // button.
                    this.m_bSelectDeviceError = true;
                    this.InitDrawGUI(false);
                }
                // The mode is assigned after InitDrawGUI has returned, so InitDrawGUI worked with
                // the value m_nSelectCaptureMode held before this line.
                this.m_nSelectCaptureMode = Form_StartUp.CSetUpdaData.m_Default_Mode;
                if (this.m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
                {
                    this.radioButton_Batch.Checked = true;
                    this.radioButton_Now.Checked = false;
                }
                else
                {
                    this.radioButton_Batch.Checked = false;
                    this.radioButton_Now.Checked = true;
                }

            }
            catch (Exception exception)
            {
                this.CommonCapture.ErrorMessageShow("System Loading Error.", exception.Message);
            }
        }

        /// <summary>
        /// Returns true only when RecoderManagerOpen returns 0 and no exception occurs. Every
        /// failure shows a dialog, sets m_bError_StopTimer and returns false.
        /// </summary>
        private bool InitCaptureDevice()
        {
            try
            {
                int nDevNum;
                string stVideoName;
                string stAudioName;

                // The switch picks the device number and the video and audio filter names from
                // m_DeviceInfo. Any value outside 1 to 4 falls back to the same entry as 1.
                switch (this.m_nSelectDevice)
                {
                    case 1:
                        nDevNum = this.m_DeviceInfo.m_BlackMagic_Info.m_nDeviceNum;
                        stVideoName = m_DeviceInfo.m_BlackMagic_Info.m_stVideoFilter;
                        stAudioName = m_DeviceInfo.m_BlackMagic_Info.m_stAudioFilter;
                        break;

                    case 2:
                        nDevNum = this.m_DeviceInfo.m_BlueFish_Info.m_nDeviceNum;
                        stVideoName = m_DeviceInfo.m_BlueFish_Info.m_stVideoFilter;
                        stAudioName = m_DeviceInfo.m_BlueFish_Info.m_stAudioFilter;
                        break;

                    case 3:
                        nDevNum = this.m_DeviceInfo.m_AJA_Info.m_nDeviceNum;
                        stVideoName = m_DeviceInfo.m_AJA_Info.m_stVideoFilter;
                        stAudioName = m_DeviceInfo.m_AJA_Info.m_stAudioFilter;
                        break;

                    case 4:
                        nDevNum = this.m_DeviceInfo.m_Intensity_Info.m_nDeviceNum;
                        stVideoName = m_DeviceInfo.m_Intensity_Info.m_stVideoFilter;
                        stAudioName = m_DeviceInfo.m_Intensity_Info.m_stAudioFilter;
                        // Device 4 disables the speed bar, standby, eject and auto-eject controls
                        // and clears m_bStanbyON, so the other code sees no standby state.
                        this.trackBar_VTRSpeed_BatchCap.Enabled = false;
                        this.button_StanbyOn_BatchCap.Enabled = false;
                        this.m_bStanbyON = false;
                        this.button_Eject_BatchCap.Enabled = false;
                        this.checkBox_AutoEject_BatchCap.Checked = false;
                        this.checkBox_AutoEject_BatchCap.Enabled = false;
                        break;

                    default:
                        nDevNum = this.m_DeviceInfo.m_BlackMagic_Info.m_nDeviceNum;
                        stVideoName = m_DeviceInfo.m_BlackMagic_Info.m_stVideoFilter;
                        stAudioName = m_DeviceInfo.m_BlackMagic_Info.m_stAudioFilter;
                        break;
                }

                // The monitor is positioned with 0 before the open. InitDrawGUI calls this again
                // later with 1.
                SetCaptureMoniterPos(this.m_nSelectVideoFormat, 0);

                this.toolStripStatusLabel_Capture.Text = " Device Initialize.";
                // Reading Control.Handle creates the picture box's window handle if it does not
                // exist yet, so a real handle is passed to the open call.
                this.m_hWndPictureBox = this.pictureBox_CaptureMonitor.Handle;
                // Besides the device and format selections, the open call receives the cue-up
                // start time and the deck type from the startup setup data.
                int nRtn = CommonCapture.RecoderManagerOpen(this.m_hWndPictureBox, nDevNum, this.m_nSelectComPort, this.m_nSelectVideoFormat, this.m_nSelectVideoBitSize, this.m_nSelectAudioChannel, this.m_nSelectAudioBitSize, m_nCueUpStartTime, stVideoName, stAudioName, Form_StartUp.CSetUpdaData.m_VTRType);
                // Any non-zero return is treated as failure, and the code is shown to the user in
                // the dialog.
                if (nRtn != 0)
                {
                    this.CommonCapture.ErrorMessageShow("Initialization Error.", "Recorder Manager Device Init Fail.", nRtn);
                    this.m_bError_StopTimer = true;
                    return false;
                }

                // After a successful open, the drop counter is reset and the deck is paused and
                // then stopped before the recorder error state is checked.
                this.m_nDropTapeCheck = 0;
                CommonCapture.VtrPause();
                CommonCapture.VtrStop();
                CommonCapture.RMCheckError();

                return true;
            }
            catch (Exception exception)
            {
                this.CommonCapture.ErrorMessageShow("Device Init Error.", exception.Message);
                this.m_bError_StopTimer = true;
                return false;
            }
        }

        /// <summary>
        /// Each setting is applied to all five TimeCode controls, so start, end, jump, duration and
        /// temporary values use one frame base. The method then fills the format text boxes. Any
        /// exception, such as an index out of range, is reported in a dialog instead of being
        /// thrown.
        /// </summary>
        private void SetTimeCodeParam()
        {
            try
            {
                string videoFormat, audioFormat;

                // The Get_MaxFrame result is stored as m_FrameRate on every control, so time code
                // arithmetic between them is consistent.
                int index = Get_MaxFrame(m_nSelectVideoFormat);

                this.timeCode_Start_BatchCap.m_FrameRate = index;
                this.timeCode_End_BatchCap.m_FrameRate = index;
                this.timeCode_Jump_BatchCap.m_FrameRate = index;
                this.timeCode_Temp.m_FrameRate = index;
                this.timeCode_Duration_BatchCap.m_FrameRate = index;

                index = Get_DropFrameFormatCheck(m_nSelectVideoFormat);

                this.timeCode_Start_BatchCap.m_DropFrame = index;
                this.timeCode_End_BatchCap.m_DropFrame = index;
                this.timeCode_Jump_BatchCap.m_DropFrame = index;
                this.timeCode_Temp.m_DropFrame = index;
                this.timeCode_Duration_BatchCap.m_DropFrame = index;


                // The frame rate index selects entries in two lookup tables. Index 0 is the only
                // case that sets m_bDropFrameCheck to true.
                index = Get_FrameRateIndex(this.m_nSelectVideoFormat);

                this.m_nFrameRateValue = CommonCtrlLib.Vinf_Frame_TimeCode.get_data(index);
                this.m_nTimeCodeFormat = CommonCtrlLib.VencConv_Time_code_format.get_data(index);

                if (index == 0)
                {
                    this.m_bDropFrameCheck = true;
                }
                else
                {
                    this.m_bDropFrameCheck = false;
                }
  
                // For device 1, entries 8, 9, 11 and 12 of the shared format table are overwritten
                // with BlackMagickVideoFormatEx[0] to [3]. The change remains for every later read
                // of the table.
                if (m_nSelectDevice == 1)
                {
                    this.CommonCapture.VideoFormatData[8] = this.CommonCapture.BlackMagickVideoFormatEx[0];
                    this.CommonCapture.VideoFormatData[9] = this.CommonCapture.BlackMagickVideoFormatEx[1];
                    this.CommonCapture.VideoFormatData[11] = this.CommonCapture.BlackMagickVideoFormatEx[2];
                    this.CommonCapture.VideoFormatData[12] = this.CommonCapture.BlackMagickVideoFormatEx[3];
                }
                // Batch mode shows the full format name followed by the bit size text.
                if (this.m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
                {
                    videoFormat = this.CommonCapture.VideoFormatData[this.m_nSelectVideoFormatIndexNo] + "  -  " + this.CommonCapture.VideoBitSizeData[this.m_nSelectVideoBitSize];
                }
                else
                {
                    int nKind = m_nSelectVideoFormatIndexNo;

                    // For these kinds the last 5 characters are cut and for all other kinds the
                    // last 4. For an 18-character name, kind 14 keeps 13 characters and kind 3
                    // keeps 14. A name shorter than the cut throws ArgumentOutOfRangeException,
                    // which the catch below reports.
                    if (((nKind == 10) || (nKind == 11)) ||
                        (((nKind == 12) || (nKind == 13)) ||
                         ((nKind == 14) || (nKind == 15)) ||
                         ((nKind == 18) || (nKind == 19)) ||
                         ((nKind == 21) || (nKind == 22))))
                    {
                        videoFormat = this.CommonCapture.VideoFormatData[this.m_nSelectVideoFormatIndexNo].Substring(0,this.CommonCapture.VideoFormatData[this.m_nSelectVideoFormatIndexNo].Length - 5) + "  -  " + this.CommonCapture.VideoBitSizeData[this.m_nSelectVideoBitSize];
                    }
                    else
                    {
                        videoFormat = this.CommonCapture.VideoFormatData[this.m_nSelectVideoFormatIndexNo].Substring(0, this.CommonCapture.VideoFormatData[this.m_nSelectVideoFormatIndexNo].Length - 4) + "  -  " + this.CommonCapture.VideoBitSizeData[this.m_nSelectVideoBitSize];
                    }
                }

                // This is the same zero test InitDrawGUI uses to decide that audio is absent.
                if ((this.m_nSelectAudioChannel == 0) || (this.m_nSelectAudioBitSize == 0))
                {
                    audioFormat = "None";
                }
                else
                {
                    audioFormat = this.CommonCapture.AudioChannelFormatData[this.m_nSelectAudioChannel];
                }

                this.textBox_VideoFormat_BatchCap.Text = videoFormat;
                this.textBox_AudioFormat_BatchCap.Text = audioFormat;
            }
            catch (Exception exception)
            {
                this.CommonCapture.ErrorMessageShow("Set TimeCode Param Error.", exception.Message);
            }
        }

        /// <summary>
        /// Resets the display to its starting state. When bDeviceInit is false it skips the preroll
        /// setup and leaves the capture start button disabled. Exceptions are reported in a dialog.
        /// </summary>
        private void InitDrawGUI(bool bDeviceInit)
        {
            try
            {
                this.Text = "Capture Control - " + this.m_SelectFileName;
                // m_nDeviceNameNum indexes CaptureBoardName, so a value outside the table throws
                // and reaches the catch.
                this.textBox_CaptureBoard.Text = this.CommonCapture.CaptureBoardName[this.m_nDeviceNameNum];
                // Jump, start, end and duration are reset to zero, while timeCode_Temp is left as
                // it was.
                this.timeCode_Jump_BatchCap.m_Frame = "00";
                this.timeCode_Jump_BatchCap.m_Hour = "00";
                this.timeCode_Jump_BatchCap.m_Minute = "00";
                this.timeCode_Jump_BatchCap.m_Second = "00";
                this.timeCode_Jump_BatchCap.m_TimeCode = "00:00:00:00";
                this.timeCode_Start_BatchCap.m_Frame = "00";
                this.timeCode_Start_BatchCap.m_Hour = "00";
                this.timeCode_Start_BatchCap.m_Minute = "00";
                this.timeCode_Start_BatchCap.m_Second = "00";
                this.timeCode_Start_BatchCap.m_TimeCode = "00:00:00:00";
                this.timeCode_End_BatchCap.m_Frame = "00";
                this.timeCode_End_BatchCap.m_Hour = "00";
                this.timeCode_End_BatchCap.m_Minute = "00";
                this.timeCode_End_BatchCap.m_Second = "00";
                this.timeCode_End_BatchCap.m_TimeCode = "00:00:00:00";
                this.timeCode_Duration_BatchCap.m_Frame = "00";
                this.timeCode_Duration_BatchCap.m_Hour = "00";
                this.timeCode_Duration_BatchCap.m_Minute = "00";
                this.timeCode_Duration_BatchCap.m_Second = "00";
                this.timeCode_Duration_BatchCap.m_TimeCode = "00:00:00:00";
                // The backslash is appended to the field itself, so each call adds another one. An
                // empty path leaves both file name boxes unchanged.
                if (this.m_DefaultFilePath.Length > 0)
                {
                    this.m_DefaultFilePath = this.m_DefaultFilePath + @"\";
                    this.textBox_VideoFileName_BatchCap.Text = this.m_DefaultFilePath;
                    // The audio file box gets the default path only when an audio channel and bit
                    // size are both selected.
                    if ((this.m_nSelectAudioChannel != 0) && (this.m_nSelectAudioBitSize != 0))
                    {
                        this.textBox_AudioFileName_BatchCap.Text = this.m_DefaultFilePath;
                    }
                    else
                    {
                        this.textBox_AudioFileName_BatchCap.Text = "";
                    }
                }
                SetCaptureMoniterPos(this.m_nSelectVideoFormat, 1);
                // The preroll is set only when the device opened, since the setting depends on the
                // recorder.
                if (bDeviceInit)
                {
                    this.SetPrerollTime();
                }
                // When the standby bit is clear, the green image is shown and m_bStandby_Status
                // becomes true. When the bit is set, the white image is shown and it becomes
                // false.
                if ((this.m_nVTC_Dev_Status & VTC_STS_STANDBY) == 0)
                {
                    this.button_StanbyOn_BatchCap.Image = Resource_CaptureMain.StandByON_G_normal;
                    this.m_bStandby_Status = true;
                }
                else
                {
                    this.button_StanbyOn_BatchCap.Image = Resource_CaptureMain.StandByON_W_normal;
                    this.m_bStandby_Status = false;
                }
                // This runs after the zero reset so that the controls get the frame rate and
                // drop-frame value for the current format.
                this.SetTimeCodeParam();
                // Both branches leave the audio box unchecked and the file name box and search
                // button disabled. They differ only in whether the checkbox is enabled, and only
                // the no-audio branch clears m_bAudioCaptureCheck.
                if ((this.m_nSelectAudioChannel == 0) || (this.m_nSelectAudioBitSize == 0))
                {
                    this.m_bAudioCaptureCheck = false;
                    this.checkBox_Audio_BatchCap.Checked = false;
                    this.checkBox_Audio_BatchCap.Enabled = false;
                    this.button_SearchAudioFile_BatchCap.Enabled = false;
                    this.textBox_AudioFileName_BatchCap.Enabled = false;
                }
                else
                {
                    this.checkBox_Audio_BatchCap.Enabled = true;
                    this.checkBox_Audio_BatchCap.Checked = false;
                    this.textBox_AudioFileName_BatchCap.Enabled = false;
                    this.button_SearchAudioFile_BatchCap.Enabled = false;
                }
                // These are the default option states applied on every call, whatever the previous
                // state was.
                this.checkBox_DropFrameStop_BatchCap.Checked = true;
                this.checkBox_Audio_BatchCap.Checked = false;
                this.checkBox_AutoPlay_CapNow.Checked = true;
                this.checkBox_AutoEject_BatchCap.Checked = false;
                this.DrawPreprocessInfo();
                this.checkBox_PullDown_BatchCap.Checked = false;
                this.checkBox_SceneChange_BatchCap.Checked = true;
                this.checkBox_FixedFieldOrder.Checked = false;
                this.checkBox_Preprocess_BatchCap.Checked = true;
                // The list buttons are refreshed only in batch mode, using the mode value held
                // before Init assigns the default mode.
                if (this.m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
                {
                    this.listViewCheck_ControlBottun();
                }
                // Without an opened device, capture cannot start, so the start button is disabled.
                if (!bDeviceInit)
                {
                    this.button_CaptureStart_BatchCap.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                this.CommonCapture.ErrorMessageShow("GUI Init Error.", exception.Message);
            }
        }
    }
}

/*
 * Declares the SlideShowEncoder window's controls and job state, creates the controls, and lays
 * out the outer frame, the Project tab and the job list. The constructor builds the controls
 * first, then the background workers, and then empty job objects. InitializeComponent creates
 * every control up front, suspends layout on each container and calls BeginInit on the numeric
 * up-downs. It then runs InitializeComponentPart1 to Part5 in that fixed order, and each
 * suspension and BeginInit it opens has to be closed once those parts have run. Part1 repeats its
 * geometry through SetProjectRow, SetProjectCombo and SetProjectButton. OnWindowCloseEvent raises
 * WindowCloseEvent for any subscriber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;
using CDCHEUnifiedDecodersLib;

namespace HybridEncoder
{
    /// <summary>
    /// The first designer part: the constructor, the fields, InitializeComponent and the layout of
    /// the controls that Part2 to Part5 configure without placing (the frame, the project tab and
    /// the job list).
    /// </summary>
    public partial class SlideShowEncoder : System.Windows.Forms.Form
    {
        /// <summary>Raised when the window closes; the main window enables its buttons again.</summary>
        public event EventHandler WindowCloseEvent;

        /// <summary>
        /// Container for the form's non-control components. It is assigned as the first step of
        /// InitializeComponent and is null until then.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Controls
        private System.Windows.Forms.ToolStripMenuItem ForceSDiToolStripMenuItem1;
        private BlinkLabel blinkLabel1;
        private System.Windows.Forms.ToolStripMenuItem browsingUnitSingleBSToolStripMenuItem;
        private System.Windows.Forms.Button button_AddSource;
        private System.Windows.Forms.Button button_DeleteSource;
        private System.Windows.Forms.Button button_SetParameter;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_UpdateSource;
        private System.Windows.Forms.Button button_Update_Movie;
        private System.Windows.Forms.Button button_Update_Still;
        private System.Windows.Forms.Button button_XML;
        private CommonCtrlLib.ChckNumericUpDown chckNumericUpDown_StillAveBitRate;
        private CommonCtrlLib.ChckNumericUpDown chckNumericUpDown_StillMaxBitRate;
        private CommonCtrlLib.ChckNumericUpDown chckNumericUpDown_baseN_Movie;
        private System.Windows.Forms.CheckBox checkBox_Bitmap_Display_Movie;
        private System.Windows.Forms.CheckBox checkBox_Bitmap_Display_Picture;
        private System.Windows.Forms.CheckBox checkBox_Deblocking_Movie;
        private System.Windows.Forms.CheckBox checkBox_Deblocking_Still;
        private System.Windows.Forms.CheckBox checkBox_GOPStructure_Movie;
        private System.Windows.Forms.CheckBox checkBox_VideoSignal_Movie;
        private System.Windows.Forms.CheckBox checkBox_VideoSignal_Still;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader_BitRate;
        private System.Windows.Forms.ColumnHeader columnHeader_Filename;
        private System.Windows.Forms.ColumnHeader columnHeader_Number;
        private System.Windows.Forms.ColumnHeader columnHeader_Source;
        private System.Windows.Forms.ColumnHeader columnHeader_Source_Duration;
        private System.Windows.Forms.ColumnHeader columnHeader_TimeCode;
        /// <summary>
        /// Part1 adds the fixed items "H.264/AVC" and "MPEG-2" in that order, so SelectedIndex
        /// reads 0 for the first and 1 for the second. Its SelectedIndexChanged handler is wired
        /// there.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_CodecClass;
        private System.Windows.Forms.ComboBox comboBox_ColorDescription_Movie;
        private System.Windows.Forms.ComboBox comboBox_ColorDescription_Still;
        private System.Windows.Forms.ComboBox comboBox_DctSize_Movie;
        private System.Windows.Forms.ComboBox comboBox_DctSize_Still;
        private System.Windows.Forms.ComboBox comboBox_DeNoise;
        private System.Windows.Forms.ComboBox comboBox_DetectSceneChange_Movie;
        private System.Windows.Forms.ComboBox comboBox_EncodeMode;
        /// <summary>
        /// Part1 places it in the right column of the second Video row and wires
        /// SelectedIndexChanged, but adds no items.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_FrameRate;
        private System.Windows.Forms.ComboBox comboBox_GIMode_Movie;
        private System.Windows.Forms.ComboBox comboBox_GOPType_Movie;
        private System.Windows.Forms.ComboBox comboBox_LowPassFilter;
        private System.Windows.Forms.ComboBox comboBox_MPattern_AVC_Movie;
        private System.Windows.Forms.ComboBox comboBox_MPattern_MPEG2_Movie;
        private System.Windows.Forms.ComboBox comboBox_MPattern_Still;
        private System.Windows.Forms.ComboBox comboBox_MQW_Movie;
        private System.Windows.Forms.ComboBox comboBox_MaxSliceNum_Movie;
        private System.Windows.Forms.ComboBox comboBox_MaxSlice_Still;
        /// <summary>
        /// Part1 places it beside the codec class, with no items and no handler.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_ProfileLevel;
        private System.Windows.Forms.ComboBox comboBox_QMatrix_Movie;
        private System.Windows.Forms.ComboBox comboBox_QMatrix_Still;
        private System.Windows.Forms.ComboBox comboBox_QMatrix_UserDefine_Still;
        private System.Windows.Forms.ComboBox comboBox_QPWeight_Movie;
        private System.Windows.Forms.ComboBox comboBox_RefreshSupress_Movie;
        private System.Windows.Forms.ComboBox comboBox_ScalingList_Movie;
        private System.Windows.Forms.ComboBox comboBox_ScalingList_Still;
        private System.Windows.Forms.ComboBox comboBox_Scaling_UserDefineID_Movie;
        private System.Windows.Forms.ComboBox comboBox_Scaling_UserDefineID_Still;
        private System.Windows.Forms.ComboBox comboBox_Scaling_UserDefine_Movie;
        private System.Windows.Forms.ComboBox comboBox_Scaling_UserDefine_Still;
        private System.Windows.Forms.ComboBox comboBox_SceneChange_Movie;
        private System.Windows.Forms.ComboBox comboBox_SliceNum_Movie;
        private System.Windows.Forms.ComboBox comboBox_SliceNum_Still;
        /// <summary>
        /// Part1 places it in the right column of the Slide Show group, at x 320, without items or
        /// a handler.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SlideShowMode;
        /// <summary>
        /// Part1 adds two fixed items: index 0 is the time-based slide show and index 1 the
        /// browsable one. Its change handler is wired there.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SlideShowType;
        private System.Windows.Forms.ComboBox comboBox_Trailing_Movie;
        private System.Windows.Forms.ComboBox comboBox_UserDefineID_QMatrix_Movie;
        private System.Windows.Forms.ComboBox comboBox_UserDefineID_QMatrix_Still;
        private System.Windows.Forms.ComboBox comboBox_UserDefine_QMatrix_Movie;
        /// <summary>
        /// Part1 places it in the left column of the second Video row and wires
        /// SelectedIndexChanged, but adds no items.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_VideoFormat;
        private System.Windows.Forms.ComboBox comboBox_VideoFormat_Movie;
        private System.Windows.Forms.ComboBox comboBox_VideoFormat_Still;
        private System.Windows.Forms.ComboBox comboBox_WeightPrediction_Movie;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_SourceList;
        /// <summary>
        /// Menu for the folder tree, whose only item is Viewer.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Treeview;
        private DeblockingSet deblockingSet1_Movie;
        private DeblockingSet deblockingSet1_Still;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem encodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem finalizeToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox_AVC;
        private System.Windows.Forms.GroupBox groupBox_AVC_Still;
        /// <summary>
        /// The three Project-tab groups stack at x 14 and are 624 wide. Common Setting runs from y
        /// 10 to 176, Slide Show from 182 to 240, and Video from 246 to 362, leaving 6-pixel gaps.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_CommonSetting;
        private System.Windows.Forms.GroupBox groupBox_Custom;
        private System.Windows.Forms.GroupBox groupBox_Custom_MPEG2;
        private System.Windows.Forms.GroupBox groupBox_Deblocking_Still;
        private System.Windows.Forms.GroupBox groupBox_Delocking_Movie;
        private System.Windows.Forms.GroupBox groupBox_GOPStruct_Movie;
        private System.Windows.Forms.GroupBox groupBox_GOP_MPEG2;
        private System.Windows.Forms.GroupBox groupBox_Gop_Movie;
        private System.Windows.Forms.GroupBox groupBox_HighProfile;
        private System.Windows.Forms.GroupBox groupBox_HighProfile_Still;
        private System.Windows.Forms.GroupBox groupBox_Index;
        private System.Windows.Forms.GroupBox groupBox_MPEG2;
        private System.Windows.Forms.GroupBox groupBox_MPEG2_Still;
        private System.Windows.Forms.GroupBox groupBox_Movie;
        private System.Windows.Forms.GroupBox groupBox_SlideShow_Mode;
        private System.Windows.Forms.GroupBox groupBox_Source;
        private System.Windows.Forms.GroupBox groupBox_Still_Picture;
        private System.Windows.Forms.GroupBox groupBox_VUI_Movie;
        private System.Windows.Forms.GroupBox groupBox_VideoSignal_Still;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_AppInterval;
        private System.Windows.Forms.Label label_AveBitRate_Still;
        private System.Windows.Forms.Label label_AveBitRatekbps_Still;
        private System.Windows.Forms.Label label_CodecClass_Inf;
        private System.Windows.Forms.Label label_CodecClass_Source_Review;
        private System.Windows.Forms.Label label_CodecClass_Source_Review_Value;
        private System.Windows.Forms.Label label_CodecClass_Value;
        private System.Windows.Forms.Label label_ColorDescription;
        private System.Windows.Forms.Label label_ColourDescription_Still;
        private System.Windows.Forms.Label label_DCTSize;
        private System.Windows.Forms.Label label_DCTSize_Still;
        private System.Windows.Forms.Label label_DeNoise;
        private System.Windows.Forms.Label label_DefaultInteval;
        private System.Windows.Forms.Label label_DetectSceneChange;
        private System.Windows.Forms.Label label_EncodeMode;
        private System.Windows.Forms.Label label_EncodeMode_Review;
        private System.Windows.Forms.Label label_EncodeMode_Review_Value;
        private System.Windows.Forms.Label label_FieldOrder_Inf;
        private System.Windows.Forms.Label label_FieldOrder_Review;
        private System.Windows.Forms.Label label_FieldOrder_Review_Value;
        private System.Windows.Forms.Label label_FieldOrder_Value;
        private System.Windows.Forms.Label label_Frame3;
        private System.Windows.Forms.Label label_FrameRate_Inf;
        private System.Windows.Forms.Label label_FrameRate_Review;
        private System.Windows.Forms.Label label_FrameRate_Review_Value;
        private System.Windows.Forms.Label label_FrameRate_Value;
        private System.Windows.Forms.Label label_GIMode;
        private System.Windows.Forms.Label label_GOPType;
        private System.Windows.Forms.Label label_IDRInterval;
        private System.Windows.Forms.Label label_LowPassFilter;
        private System.Windows.Forms.Label label_MPattern;
        private System.Windows.Forms.Label label_MPattern_AVC;
        private System.Windows.Forms.Label label_MPattern_MPEG2;
        private System.Windows.Forms.Label label_MQW;
        private System.Windows.Forms.Label label_MaxBitRate_Still;
        private System.Windows.Forms.Label label_MaxBitRatekbps_Still;
        private System.Windows.Forms.Label label_MaxInterval;
        private System.Windows.Forms.Label label_MaxInterval_MPEG2;
        private System.Windows.Forms.Label label_MaxSliceNum;
        private System.Windows.Forms.Label label_Number;
        private System.Windows.Forms.Label label_Prefix;
        private System.Windows.Forms.Label label_ProjectFilePathname;
        private System.Windows.Forms.Label label_QMatrix;
        private System.Windows.Forms.Label label_QMatrix_Still;
        private System.Windows.Forms.Label label_QMatrix_UserDefineID_Still;
        private System.Windows.Forms.Label label_QMatrix_UserDefine_Still;
        private System.Windows.Forms.Label label_QPWeight;
        private System.Windows.Forms.Label label_Refresh;
        private System.Windows.Forms.Label label_ScalingListID_Still;
        private System.Windows.Forms.Label label_SceneChange;
        private System.Windows.Forms.Label label_SclingList;
        private System.Windows.Forms.Label label_Search;
        private System.Windows.Forms.Label label_SliceNum;
        private System.Windows.Forms.Label label_SlideShowMode_Inf;
        private System.Windows.Forms.Label label_SlideShowMode_Review;
        private System.Windows.Forms.Label label_SlideShowMode_Review_Value;
        private System.Windows.Forms.Label label_SlideShowMode_Value;
        private System.Windows.Forms.Label label_SlideShowType_Inf;
        private System.Windows.Forms.Label label_SlideShowType_Review;
        private System.Windows.Forms.Label label_SlideShowType_Review_Value;
        private System.Windows.Forms.Label label_SlideShowType_Value;
        private System.Windows.Forms.Label label_TimeCode;
        private System.Windows.Forms.Label label_Trailing;
        private System.Windows.Forms.Label label_UserDefine;
        private System.Windows.Forms.Label label_UserDefineID;
        private System.Windows.Forms.Label label_UserDefineID_QMatrix;
        private System.Windows.Forms.Label label_UserDefineID_Still;
        private System.Windows.Forms.Label label_UserDefine_QMatrix;
        private System.Windows.Forms.Label label_UserDefine_Still;
        private System.Windows.Forms.Label label_VideoFormat_Inf;
        private System.Windows.Forms.Label label_VideoFormat_Param_Still;
        private System.Windows.Forms.Label label_VideoFormat_Review;
        private System.Windows.Forms.Label label_VideoFormat_Review_Vallue;
        private System.Windows.Forms.Label label_VideoFormat_Value;
        private System.Windows.Forms.Label label_WeightPrediction;
        private System.Windows.Forms.Label label_frame1;
        private System.Windows.Forms.Label label_frame2;
        private System.Windows.Forms.ListView listView_ReviewData;
        private System.Windows.Forms.ListView listView_SourceData;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private MonitorControl monitorControl_Movie;
        private MonitorControl monitorControl_Still;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        /// <summary>
        /// SetProjectRow makes it 100 wide, and Part1 then caps its input at 16 characters.
        /// </summary>
        private CommonCtrlLibForm.NumTextBox numTextBox_JobID;
        private CommonCtrlLib.ChckNumericUpDown numericUpDown_AppInterval_Movie;
        private CommonCtrlLib.ChckNumericUpDown numericUpDown_DefaultInterval_Movie;
        private CommonCtrlLib.ChckNumericUpDown numericUpDown_IDRInterval_Movie;
        private CommonCtrlLib.ChckNumericUpDown numericUpDown_MaxInterval_Movie;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_AVC_Still;
        private System.Windows.Forms.Panel panel_MPEG2_Still;
        private System.Windows.Forms.Panel panel_Movie;
        private System.Windows.Forms.Panel panel_Movie_AVC;
        private System.Windows.Forms.Panel panel_Movie_MPEG2;
        private System.Windows.Forms.Panel panel_Still;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton_AutoSetting_Movie;
        private System.Windows.Forms.RadioButton radioButton_Movie;
        private System.Windows.Forms.RadioButton radioButton_StillImage;
        private System.Windows.Forms.RadioButton radioButton_UserSetting_Movie;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private CommonCtrlLibForm.ReviewControl reviewControl1;
        private System.Windows.Forms.ToolStripMenuItem reviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingRendererToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem source_viewertoolStripMenuItem;
        /// <summary>
        /// Fills the form below the menu. The splitter at 226 pixels gives the folder tree the left
        /// side.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Horizontal split with Panel1 fixed at 590 pixels, so a taller window only grows the job
        /// list below.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        /// <summary>
        /// Hidden at start. It shares splitContainer2's upper panel with tabControl_StillImage, and
        /// its DrawItem handler is wired in Part1.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_Monitor;
        private System.Windows.Forms.TabControl tabControl_StillImage;
        private System.Windows.Forms.TabControl tabControl_StillImageJob;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage_Information;
        private System.Windows.Forms.TabPage tabPage_Movie;
        private System.Windows.Forms.TabPage tabPage_MovieParam;
        private System.Windows.Forms.TabPage tabPage_Project;
        private System.Windows.Forms.TabPage tabPage_Still;
        private System.Windows.Forms.TabPage tabPage_StillParam;
        private System.Windows.Forms.TextBox textBox_Content;
        /// <summary>
        /// The destination row sits at y 131 with a 411-wide box, so its right edge at 578 stays
        /// inside the 624-wide group.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Dest;
        private System.Windows.Forms.TextBox textBox_Number;
        private System.Windows.Forms.TextBox textBox_Prefix;
        /// <summary>
        /// The project data row sits at y 110, with the same 411 width as the destination row.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_ProjectData;
        /// <summary>
        /// Its TextChanged handler runs on every edit, not on Enter.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Search;
        private System.Windows.Forms.TextBox textBox_TimeCode;
        private System.Windows.Forms.TextBox textBox_XML;
        private System.Windows.Forms.TextBox textBox_sec1;
        private System.Windows.Forms.TextBox textBox_sec2;
        private System.Windows.Forms.TextBox textBox_sec3;
        private System.Windows.Forms.ToolStripMenuItem thumbnailtoolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.TreeView treeView_StillImage;
        /// <summary>
        /// Anchored on all four sides, so it stretches with the lower panel of splitContainer2.
        /// </summary>
        private UsrCtrl_JobList usrCtrl_JobList1;
        private CommonCtrlLibForm.UsrCtrl_PanelReview usrCtrl_PanelReview1;
        private UsrCtrl_SlideShow_MovieSetting usrCtrl_SlideShow_MovieSetting1;
        private UsrCtrl_SourceSelect_SlideShow usrCtrl_SourceSelect_SlideShow1;
        private UsrCtrl_StillPictureSelect usrCtrl_StillPictureSelect1;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem window_projectToolStripMenuItem;
        private System.Windows.Forms.Button button_New;
        /// <summary>
        /// Shares deleteToolStripMenuItem_Click with the Delete menu item, so the button and the
        /// menu run the same code.
        /// </summary>
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// After the shared helper sets 90 by 26, Part1 widens it to 110. At x 528 its right edge
        /// is 638, which lines up with the group boxes' right edge (14 + 624).
        /// </summary>
        private System.Windows.Forms.Button button_Update_Project;
        private System.Windows.Forms.ToolStripMenuItem viewerToolStripMenuItem;
        private System.Windows.Forms.Label label_JobID;
        /// <summary>
        /// Part1 passes a null text box with this label, so only the label is placed.
        /// textBox_Content gets no geometry in Part1.
        /// </summary>
        private System.Windows.Forms.Label label_Content;
        private System.Windows.Forms.Label label_ProjectData;
        private System.Windows.Forms.Label label_Dest;
        private System.Windows.Forms.Label label_SlideShowType;
        private System.Windows.Forms.Label label_SlideShowMode;
        private System.Windows.Forms.Label label_CodecClass;
        private System.Windows.Forms.Label label_VideoFormat;
        private System.Windows.Forms.Label label_FrameRate;
        private System.Windows.Forms.Label label_FieldOrder;
        private System.Windows.Forms.Label label_AspectRatio;
        private System.Windows.Forms.Label label_ProfileLevel;
        /// <summary>
        /// Part1 adds the fixed items "4:3" at index 0 and "16:9" at index 1, with no handler.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_AspectRatio;
        /// <summary>
        /// Part1 places it in the left column of the third Video row and wires its change handler.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_FieldOrder;
        /// <summary>
        /// The three workers are created in InitializeComponent. The constructor's later
        /// InitializeBackgoundWorker call needs them to exist, so the two calls must keep their
        /// order.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_SelectFile;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Wait;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Combine;

        // Job state
        private ParseSencXml ReadParseSencXml;      // the job as saved or loaded (review, finalize)
        private ParseSencXml WriteParseSencXml;     // the job being edited
        /// <summary>
        /// Created empty in the constructor and not null after it.
        /// </summary>
        private List<SlideShowEncodeParam> EncParamList;
        private List<ParseSencXml.SourceDataUnit> SourceDataList;
        private ParseSencXml.SourceDataUnit SourceDataUnit;
        private ParseEncParamXml CParseEncParamXml;
        /// <summary>
        /// These three helpers are initialised with the field declarations, so they exist before
        /// the constructor body runs.
        /// </summary>
        private VideoConfigManage_Class CVideoConfigManage_Class = new VideoConfigManage_Class();
        private CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        private ErrorMessageString CErrorMessageString = new ErrorMessageString();
        /// <summary>
        /// Stays null from construction, since nothing here assigns it. Code that uses it must
        /// allow for null.
        /// </summary>
        private CDCDecoderClass Decoder = null;
        /// <summary>
        /// The flags and counters below start at false, empty or zero, and nothing in this part
        /// changes them.
        /// </summary>
        private bool bSetEncParam = false;
        private bool b_WindowChange = false;
        private bool m_bDataClear = false;
        private bool m_bCancelWait = false;
        private bool m_bSerachModeFolder = false;
        private string m_SerachName = "";
        private int m_iCurrentSelectIndex = 0;
        private int iMaxIntevalSec = 0;
        private int IntervalMinimumValue = 0;
        // Finalize
        private FileStream fs_write;
        private long iWriteOffset = 0;
        private byte[] readBytes;

        public SlideShowEncoder()
        {
            // Controls come first so that every later step can reach them.
            InitializeComponent();
            // Runs after the workers it configures have been created.
            InitializeBackgoundWorker();
            // The job objects are created last. Any handler that fires while InitializeComponent
            // runs would still find them null.
            ReadParseSencXml = new ParseSencXml();
            WriteParseSencXml = new ParseSencXml();
            EncParamList = new List<SlideShowEncodeParam>();
            SourceDataList = new List<ParseSencXml.SourceDataUnit>();
            SourceDataUnit = new ParseSencXml.SourceDataUnit();
        }

        /// <summary>
        /// Creates every control before any property is set, so the parts can add controls to
        /// containers in any order. It suspends layout on the containers so the many size and
        /// position changes cause no repeated layout passes. BeginInit on the seven
        /// ChckNumericUpDown controls defers their initialisation until EndInit, letting their
        /// properties be set in any order. contextMenuStrip_Treeview is suspended twice. The parts
        /// then run in fixed order, Part1 through Part5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ForceSDiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blinkLabel1 = new BlinkLabel();
            this.browsingUnitSingleBSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_AddSource = new System.Windows.Forms.Button();
            this.button_DeleteSource = new System.Windows.Forms.Button();
            this.button_SetParameter = new System.Windows.Forms.Button();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_UpdateSource = new System.Windows.Forms.Button();
            this.button_Update_Movie = new System.Windows.Forms.Button();
            this.button_Update_Still = new System.Windows.Forms.Button();
            this.button_XML = new System.Windows.Forms.Button();
            this.chckNumericUpDown_StillAveBitRate = new CommonCtrlLib.ChckNumericUpDown();
            this.chckNumericUpDown_StillMaxBitRate = new CommonCtrlLib.ChckNumericUpDown();
            this.chckNumericUpDown_baseN_Movie = new CommonCtrlLib.ChckNumericUpDown();
            this.checkBox_Bitmap_Display_Movie = new System.Windows.Forms.CheckBox();
            this.checkBox_Bitmap_Display_Picture = new System.Windows.Forms.CheckBox();
            this.checkBox_Deblocking_Movie = new System.Windows.Forms.CheckBox();
            this.checkBox_Deblocking_Still = new System.Windows.Forms.CheckBox();
            this.checkBox_GOPStructure_Movie = new System.Windows.Forms.CheckBox();
            this.checkBox_VideoSignal_Movie = new System.Windows.Forms.CheckBox();
            this.checkBox_VideoSignal_Still = new System.Windows.Forms.CheckBox();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_BitRate = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Filename = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Number = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Source = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Source_Duration = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_TimeCode = new System.Windows.Forms.ColumnHeader();
            this.comboBox_CodecClass = new System.Windows.Forms.ComboBox();
            this.comboBox_ColorDescription_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_ColorDescription_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_DctSize_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_DctSize_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_DeNoise = new System.Windows.Forms.ComboBox();
            this.comboBox_DetectSceneChange_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_EncodeMode = new System.Windows.Forms.ComboBox();
            this.comboBox_FrameRate = new System.Windows.Forms.ComboBox();
            this.comboBox_GIMode_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_GOPType_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_LowPassFilter = new System.Windows.Forms.ComboBox();
            this.comboBox_MPattern_AVC_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_MPattern_MPEG2_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_MPattern_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_MQW_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_MaxSliceNum_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_MaxSlice_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_ProfileLevel = new System.Windows.Forms.ComboBox();
            this.comboBox_QMatrix_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_QMatrix_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_QMatrix_UserDefine_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_QPWeight_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_RefreshSupress_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_ScalingList_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_ScalingList_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_Scaling_UserDefineID_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_Scaling_UserDefineID_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_Scaling_UserDefine_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_Scaling_UserDefine_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_SceneChange_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_SliceNum_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_SliceNum_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_SlideShowMode = new System.Windows.Forms.ComboBox();
            this.comboBox_SlideShowType = new System.Windows.Forms.ComboBox();
            this.comboBox_Trailing_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_UserDefineID_QMatrix_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_UserDefineID_QMatrix_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_UserDefine_QMatrix_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_VideoFormat = new System.Windows.Forms.ComboBox();
            this.comboBox_VideoFormat_Movie = new System.Windows.Forms.ComboBox();
            this.comboBox_VideoFormat_Still = new System.Windows.Forms.ComboBox();
            this.comboBox_WeightPrediction_Movie = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip_SourceList = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip_Treeview = new System.Windows.Forms.ContextMenuStrip();
            this.deblockingSet1_Movie = new DeblockingSet();
            this.deblockingSet1_Still = new DeblockingSet();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finalizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox_AVC = new System.Windows.Forms.GroupBox();
            this.groupBox_AVC_Still = new System.Windows.Forms.GroupBox();
            this.groupBox_CommonSetting = new System.Windows.Forms.GroupBox();
            this.groupBox_Custom = new System.Windows.Forms.GroupBox();
            this.groupBox_Custom_MPEG2 = new System.Windows.Forms.GroupBox();
            this.groupBox_Deblocking_Still = new System.Windows.Forms.GroupBox();
            this.groupBox_Delocking_Movie = new System.Windows.Forms.GroupBox();
            this.groupBox_GOPStruct_Movie = new System.Windows.Forms.GroupBox();
            this.groupBox_GOP_MPEG2 = new System.Windows.Forms.GroupBox();
            this.groupBox_Gop_Movie = new System.Windows.Forms.GroupBox();
            this.groupBox_HighProfile = new System.Windows.Forms.GroupBox();
            this.groupBox_HighProfile_Still = new System.Windows.Forms.GroupBox();
            this.groupBox_Index = new System.Windows.Forms.GroupBox();
            this.groupBox_MPEG2 = new System.Windows.Forms.GroupBox();
            this.groupBox_MPEG2_Still = new System.Windows.Forms.GroupBox();
            this.groupBox_Movie = new System.Windows.Forms.GroupBox();
            this.groupBox_SlideShow_Mode = new System.Windows.Forms.GroupBox();
            this.groupBox_Source = new System.Windows.Forms.GroupBox();
            this.groupBox_Still_Picture = new System.Windows.Forms.GroupBox();
            this.groupBox_VUI_Movie = new System.Windows.Forms.GroupBox();
            this.groupBox_VideoSignal_Still = new System.Windows.Forms.GroupBox();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_AppInterval = new System.Windows.Forms.Label();
            this.label_AveBitRate_Still = new System.Windows.Forms.Label();
            this.label_AveBitRatekbps_Still = new System.Windows.Forms.Label();
            this.label_CodecClass_Inf = new System.Windows.Forms.Label();
            this.label_CodecClass_Source_Review = new System.Windows.Forms.Label();
            this.label_CodecClass_Source_Review_Value = new System.Windows.Forms.Label();
            this.label_CodecClass_Value = new System.Windows.Forms.Label();
            this.label_ColorDescription = new System.Windows.Forms.Label();
            this.label_ColourDescription_Still = new System.Windows.Forms.Label();
            this.label_DCTSize = new System.Windows.Forms.Label();
            this.label_DCTSize_Still = new System.Windows.Forms.Label();
            this.label_DeNoise = new System.Windows.Forms.Label();
            this.label_DefaultInteval = new System.Windows.Forms.Label();
            this.label_DetectSceneChange = new System.Windows.Forms.Label();
            this.label_EncodeMode = new System.Windows.Forms.Label();
            this.label_EncodeMode_Review = new System.Windows.Forms.Label();
            this.label_EncodeMode_Review_Value = new System.Windows.Forms.Label();
            this.label_FieldOrder_Inf = new System.Windows.Forms.Label();
            this.label_FieldOrder_Review = new System.Windows.Forms.Label();
            this.label_FieldOrder_Review_Value = new System.Windows.Forms.Label();
            this.label_FieldOrder_Value = new System.Windows.Forms.Label();
            this.label_Frame3 = new System.Windows.Forms.Label();
            this.label_FrameRate_Inf = new System.Windows.Forms.Label();
            this.label_FrameRate_Review = new System.Windows.Forms.Label();
            this.label_FrameRate_Review_Value = new System.Windows.Forms.Label();
            this.label_FrameRate_Value = new System.Windows.Forms.Label();
            this.label_GIMode = new System.Windows.Forms.Label();
            this.label_GOPType = new System.Windows.Forms.Label();
            this.label_IDRInterval = new System.Windows.Forms.Label();
            this.label_LowPassFilter = new System.Windows.Forms.Label();
            this.label_MPattern = new System.Windows.Forms.Label();
            this.label_MPattern_AVC = new System.Windows.Forms.Label();
            this.label_MPattern_MPEG2 = new System.Windows.Forms.Label();
            this.label_MQW = new System.Windows.Forms.Label();
            this.label_MaxBitRate_Still = new System.Windows.Forms.Label();
            this.label_MaxBitRatekbps_Still = new System.Windows.Forms.Label();
            this.label_MaxInterval = new System.Windows.Forms.Label();
            this.label_MaxInterval_MPEG2 = new System.Windows.Forms.Label();
            this.label_MaxSliceNum = new System.Windows.Forms.Label();
            this.label_Number = new System.Windows.Forms.Label();
            this.label_Prefix = new System.Windows.Forms.Label();
            this.label_ProjectFilePathname = new System.Windows.Forms.Label();
            this.label_QMatrix = new System.Windows.Forms.Label();
            this.label_QMatrix_Still = new System.Windows.Forms.Label();
            this.label_QMatrix_UserDefineID_Still = new System.Windows.Forms.Label();
            this.label_QMatrix_UserDefine_Still = new System.Windows.Forms.Label();
            this.label_QPWeight = new System.Windows.Forms.Label();
            this.label_Refresh = new System.Windows.Forms.Label();
            this.label_ScalingListID_Still = new System.Windows.Forms.Label();
            this.label_SceneChange = new System.Windows.Forms.Label();
            this.label_SclingList = new System.Windows.Forms.Label();
            this.label_Search = new System.Windows.Forms.Label();
            this.label_SliceNum = new System.Windows.Forms.Label();
            this.label_SlideShowMode_Inf = new System.Windows.Forms.Label();
            this.label_SlideShowMode_Review = new System.Windows.Forms.Label();
            this.label_SlideShowMode_Review_Value = new System.Windows.Forms.Label();
            this.label_SlideShowMode_Value = new System.Windows.Forms.Label();
            this.label_SlideShowType_Inf = new System.Windows.Forms.Label();
            this.label_SlideShowType_Review = new System.Windows.Forms.Label();
            this.label_SlideShowType_Review_Value = new System.Windows.Forms.Label();
            this.label_SlideShowType_Value = new System.Windows.Forms.Label();
            this.label_TimeCode = new System.Windows.Forms.Label();
            this.label_Trailing = new System.Windows.Forms.Label();
            this.label_UserDefine = new System.Windows.Forms.Label();
            this.label_UserDefineID = new System.Windows.Forms.Label();
            this.label_UserDefineID_QMatrix = new System.Windows.Forms.Label();
            this.label_UserDefineID_Still = new System.Windows.Forms.Label();
            this.label_UserDefine_QMatrix = new System.Windows.Forms.Label();
            this.label_UserDefine_Still = new System.Windows.Forms.Label();
            this.label_VideoFormat_Inf = new System.Windows.Forms.Label();
            this.label_VideoFormat_Param_Still = new System.Windows.Forms.Label();
            this.label_VideoFormat_Review = new System.Windows.Forms.Label();
            this.label_VideoFormat_Review_Vallue = new System.Windows.Forms.Label();
            this.label_VideoFormat_Value = new System.Windows.Forms.Label();
            this.label_WeightPrediction = new System.Windows.Forms.Label();
            this.label_frame1 = new System.Windows.Forms.Label();
            this.label_frame2 = new System.Windows.Forms.Label();
            this.listView_ReviewData = new System.Windows.Forms.ListView();
            this.listView_SourceData = new System.Windows.Forms.ListView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.monitorControl_Movie = new MonitorControl();
            this.monitorControl_Still = new MonitorControl();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numTextBox_JobID = new CommonCtrlLibForm.NumTextBox();
            this.numericUpDown_AppInterval_Movie = new CommonCtrlLib.ChckNumericUpDown();
            this.numericUpDown_DefaultInterval_Movie = new CommonCtrlLib.ChckNumericUpDown();
            this.numericUpDown_IDRInterval_Movie = new CommonCtrlLib.ChckNumericUpDown();
            this.numericUpDown_MaxInterval_Movie = new CommonCtrlLib.ChckNumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_AVC_Still = new System.Windows.Forms.Panel();
            this.panel_MPEG2_Still = new System.Windows.Forms.Panel();
            this.panel_Movie = new System.Windows.Forms.Panel();
            this.panel_Movie_AVC = new System.Windows.Forms.Panel();
            this.panel_Movie_MPEG2 = new System.Windows.Forms.Panel();
            this.panel_Still = new System.Windows.Forms.Panel();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioButton_AutoSetting_Movie = new System.Windows.Forms.RadioButton();
            this.radioButton_Movie = new System.Windows.Forms.RadioButton();
            this.radioButton_StillImage = new System.Windows.Forms.RadioButton();
            this.radioButton_UserSetting_Movie = new System.Windows.Forms.RadioButton();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reviewControl1 = new CommonCtrlLibForm.ReviewControl();
            this.reviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingRendererToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.source_viewertoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.tabControl_Monitor = new System.Windows.Forms.TabControl();
            this.tabControl_StillImage = new System.Windows.Forms.TabControl();
            this.tabControl_StillImageJob = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage_Information = new System.Windows.Forms.TabPage();
            this.tabPage_Movie = new System.Windows.Forms.TabPage();
            this.tabPage_MovieParam = new System.Windows.Forms.TabPage();
            this.tabPage_Project = new System.Windows.Forms.TabPage();
            this.tabPage_Still = new System.Windows.Forms.TabPage();
            this.tabPage_StillParam = new System.Windows.Forms.TabPage();
            this.textBox_Content = new System.Windows.Forms.TextBox();
            this.textBox_Dest = new System.Windows.Forms.TextBox();
            this.textBox_Number = new System.Windows.Forms.TextBox();
            this.textBox_Prefix = new System.Windows.Forms.TextBox();
            this.textBox_ProjectData = new System.Windows.Forms.TextBox();
            this.textBox_Search = new System.Windows.Forms.TextBox();
            this.textBox_TimeCode = new System.Windows.Forms.TextBox();
            this.textBox_XML = new System.Windows.Forms.TextBox();
            this.textBox_sec1 = new System.Windows.Forms.TextBox();
            this.textBox_sec2 = new System.Windows.Forms.TextBox();
            this.textBox_sec3 = new System.Windows.Forms.TextBox();
            this.thumbnailtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.treeView_StillImage = new System.Windows.Forms.TreeView();
            this.usrCtrl_JobList1 = new UsrCtrl_JobList();
            this.usrCtrl_PanelReview1 = new CommonCtrlLibForm.UsrCtrl_PanelReview();
            this.usrCtrl_SlideShow_MovieSetting1 = new UsrCtrl_SlideShow_MovieSetting();
            this.usrCtrl_SourceSelect_SlideShow1 = new UsrCtrl_SourceSelect_SlideShow();
            this.usrCtrl_StillPictureSelect1 = new UsrCtrl_StillPictureSelect();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.window_projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_New = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Update_Project = new System.Windows.Forms.Button();
            this.viewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_JobID = new System.Windows.Forms.Label();
            this.label_Content = new System.Windows.Forms.Label();
            this.label_ProjectData = new System.Windows.Forms.Label();
            this.label_Dest = new System.Windows.Forms.Label();
            this.label_SlideShowType = new System.Windows.Forms.Label();
            this.label_SlideShowMode = new System.Windows.Forms.Label();
            this.label_CodecClass = new System.Windows.Forms.Label();
            this.label_VideoFormat = new System.Windows.Forms.Label();
            this.label_FrameRate = new System.Windows.Forms.Label();
            this.label_FieldOrder = new System.Windows.Forms.Label();
            this.label_AspectRatio = new System.Windows.Forms.Label();
            this.label_ProfileLevel = new System.Windows.Forms.Label();
            this.comboBox_AspectRatio = new System.Windows.Forms.ComboBox();
            this.comboBox_FieldOrder = new System.Windows.Forms.ComboBox();
            this.backgroundWorker_SelectFile = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Wait = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Combine = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip_Treeview.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip_Treeview.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl_StillImage.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl_StillImageJob.SuspendLayout();
            this.tabPage_Project.SuspendLayout();
            this.groupBox_CommonSetting.SuspendLayout();
            this.groupBox_SlideShow_Mode.SuspendLayout();
            this.groupBox_Index.SuspendLayout();
            this.tabPage_StillParam.SuspendLayout();
            this.panel_Still.SuspendLayout();
            this.panel_AVC_Still.SuspendLayout();
            this.groupBox_AVC_Still.SuspendLayout();
            this.groupBox_Deblocking_Still.SuspendLayout();
            this.groupBox_VideoSignal_Still.SuspendLayout();
            this.groupBox_HighProfile_Still.SuspendLayout();
            this.panel_MPEG2_Still.SuspendLayout();
            this.groupBox_MPEG2_Still.SuspendLayout();
            this.tabPage_MovieParam.SuspendLayout();
            this.panel_Movie.SuspendLayout();
            this.panel_Movie_AVC.SuspendLayout();
            this.groupBox_AVC.SuspendLayout();
            this.groupBox_Gop_Movie.SuspendLayout();
            this.groupBox_GOPStruct_Movie.SuspendLayout();
            this.groupBox_HighProfile.SuspendLayout();
            this.groupBox_Custom.SuspendLayout();
            this.panel_Movie_MPEG2.SuspendLayout();
            this.groupBox_MPEG2.SuspendLayout();
            this.groupBox_Custom_MPEG2.SuspendLayout();
            this.groupBox_GOP_MPEG2.SuspendLayout();
            this.groupBox_Delocking_Movie.SuspendLayout();
            this.groupBox_VUI_Movie.SuspendLayout();
            this.tabPage_Information.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_Source.SuspendLayout();
            this.contextMenuStrip_SourceList.SuspendLayout();
            this.groupBox_Still_Picture.SuspendLayout();
            this.groupBox_Movie.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl_Monitor.SuspendLayout();
            this.tabPage_Still.SuspendLayout();
            this.tabPage_Movie.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_StillMaxBitRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_StillAveBitRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AppInterval_Movie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IDRInterval_Movie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxInterval_Movie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DefaultInterval_Movie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_baseN_Movie)).BeginInit();
            this.SuspendLayout();
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        /// <summary>
        /// One shared Arial 9-point font is applied to the Project groups, the search box and the
        /// job list. The Project tab sits inside tabControl_StillImageJob, which sits in tabPage1
        /// of tabControl_StillImage, which sits in splitContainer2's upper panel. The Video rows go
        /// at y 24, 53 and 82, 29 apart, with the left column at x 15 and the right at x 320.
        /// button_XML, textBox_XML, the prefix controls and label_ProjectFilePathname are added to
        /// Common Setting but get no geometry here.
        /// </summary>
        private void InitializeComponentPart1()
        {
            System.Drawing.Font font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // splitContainer1: the folder tree on the left, the job windows and the job list on the right
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1144, 877);
            this.splitContainer1.SplitterDistance = 226;
            this.splitContainer1.Panel1.Controls.Add(this.treeView_StillImage);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // treeView_StillImage: the SENC folders of the settings
            // 
            this.treeView_StillImage.ContextMenuStrip = this.contextMenuStrip_Treeview;
            this.treeView_StillImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_StillImage.HideSelection = false;
            this.treeView_StillImage.Name = "treeView_StillImage";
            this.treeView_StillImage.ShowNodeToolTips = true;
            this.treeView_StillImage.TabIndex = 0;
            this.treeView_StillImage.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_StillImage_AfterSelect);
            // 
            // contextMenuStrip_Treeview
            // 
            this.contextMenuStrip_Treeview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewerToolStripMenuItem});
            this.contextMenuStrip_Treeview.Name = "contextMenuStrip_Treeview";
            this.contextMenuStrip_Treeview.Size = new System.Drawing.Size(112, 26);
            this.viewerToolStripMenuItem.Name = "viewerToolStripMenuItem";
            this.viewerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.viewerToolStripMenuItem.Text = "Viewer";
            this.viewerToolStripMenuItem.Click += new System.EventHandler(this.viewerToolStripMenuItem_Click);
            // 
            // splitContainer2: the job windows above, the job list below
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Size = new System.Drawing.Size(914, 877);
            this.splitContainer2.SplitterDistance = 590;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Panel1.Controls.Add(this.tabControl_StillImage);
            this.splitContainer2.Panel1.Controls.Add(this.tabControl_Monitor);
            this.splitContainer2.Panel2.Controls.Add(this.usrCtrl_JobList1);
            this.splitContainer2.Panel2.Controls.Add(this.label_Search);
            this.splitContainer2.Panel2.Controls.Add(this.textBox_Search);
            this.splitContainer2.Panel2.Controls.Add(this.statusStrip1);
            // 
            // tabControl_StillImage
            // 
            this.tabControl_StillImage.Controls.Add(this.tabPage1);
            this.tabControl_StillImage.Controls.Add(this.tabPage3);
            this.tabControl_StillImage.Location = new System.Drawing.Point(14, 1);
            this.tabControl_StillImage.Name = "tabControl_StillImage";
            this.tabControl_StillImage.SelectedIndex = 0;
            this.tabControl_StillImage.Size = new System.Drawing.Size(897, 586);
            this.tabControl_StillImage.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl_StillImageJob);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(889, 558);
            this.tabPage1.Text = "Project";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl_StillImageJob
            // 
            this.tabControl_StillImageJob.Controls.Add(this.tabPage_Project);
            this.tabControl_StillImageJob.Controls.Add(this.tabPage_StillParam);
            this.tabControl_StillImageJob.Controls.Add(this.tabPage_MovieParam);
            this.tabControl_StillImageJob.Controls.Add(this.tabPage_Information);
            this.tabControl_StillImageJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_StillImageJob.Name = "tabControl_StillImageJob";
            this.tabControl_StillImageJob.SelectedIndex = 0;
            this.tabControl_StillImageJob.TabIndex = 0;
            // 
            // tabPage_Project
            // 
            this.tabPage_Project.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Project.Controls.Add(this.groupBox_CommonSetting);
            this.tabPage_Project.Controls.Add(this.groupBox_SlideShow_Mode);
            this.tabPage_Project.Controls.Add(this.groupBox_Index);
            this.tabPage_Project.Controls.Add(this.button_New);
            this.tabPage_Project.Controls.Add(this.button_Delete);
            this.tabPage_Project.Controls.Add(this.button_Cancel);
            this.tabPage_Project.Controls.Add(this.button_Update_Project);
            this.tabPage_Project.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Project.Name = "tabPage_Project";
            this.tabPage_Project.Size = new System.Drawing.Size(875, 522);
            this.tabPage_Project.TabIndex = 0;
            this.tabPage_Project.Text = "Project";
            // 
            // groupBox_CommonSetting
            // 
            this.groupBox_CommonSetting.Controls.Add(this.label_ProjectFilePathname);
            this.groupBox_CommonSetting.Controls.Add(this.textBox_XML);
            this.groupBox_CommonSetting.Controls.Add(this.button_XML);
            this.groupBox_CommonSetting.Controls.Add(this.label_JobID);
            this.groupBox_CommonSetting.Controls.Add(this.numTextBox_JobID);
            this.groupBox_CommonSetting.Controls.Add(this.label_Content);
            this.groupBox_CommonSetting.Controls.Add(this.textBox_Content);
            this.groupBox_CommonSetting.Controls.Add(this.label_Prefix);
            this.groupBox_CommonSetting.Controls.Add(this.textBox_Prefix);
            this.groupBox_CommonSetting.Controls.Add(this.label_ProjectData);
            this.groupBox_CommonSetting.Controls.Add(this.textBox_ProjectData);
            this.groupBox_CommonSetting.Controls.Add(this.label_Dest);
            this.groupBox_CommonSetting.Controls.Add(this.textBox_Dest);
            this.groupBox_CommonSetting.Font = font;
            this.groupBox_CommonSetting.Location = new System.Drawing.Point(14, 10);
            this.groupBox_CommonSetting.Name = "groupBox_CommonSetting";
            this.groupBox_CommonSetting.Size = new System.Drawing.Size(624, 166);
            this.groupBox_CommonSetting.TabIndex = 0;
            this.groupBox_CommonSetting.TabStop = false;
            this.groupBox_CommonSetting.Text = "Common Setting";
            SetProjectRow(this.label_JobID, "Job ID", this.numTextBox_JobID, 47, 100, 2);
            this.numTextBox_JobID.MaxLength = 16;
            SetProjectRow(this.label_Content, "Content Name", null, 71, 0, 0);
            SetProjectRow(this.label_ProjectData, "Project Data Pathname", this.textBox_ProjectData, 110, 411, 5);
            SetProjectRow(this.label_Dest, "Destination Pathname", this.textBox_Dest, 131, 411, 6);
            // 
            // groupBox_SlideShow_Mode
            // 
            this.groupBox_SlideShow_Mode.Controls.Add(this.label_SlideShowType);
            this.groupBox_SlideShow_Mode.Controls.Add(this.comboBox_SlideShowType);
            this.groupBox_SlideShow_Mode.Controls.Add(this.label_SlideShowMode);
            this.groupBox_SlideShow_Mode.Controls.Add(this.comboBox_SlideShowMode);
            this.groupBox_SlideShow_Mode.Font = font;
            this.groupBox_SlideShow_Mode.Location = new System.Drawing.Point(14, 182);
            this.groupBox_SlideShow_Mode.Name = "groupBox_SlideShow_Mode";
            this.groupBox_SlideShow_Mode.Size = new System.Drawing.Size(624, 58);
            this.groupBox_SlideShow_Mode.TabIndex = 1;
            this.groupBox_SlideShow_Mode.TabStop = false;
            this.groupBox_SlideShow_Mode.Text = "Slide Show";
            SetProjectCombo(this.label_SlideShowType, "Slide Show Type", this.comboBox_SlideShowType, 15, 24);
            this.comboBox_SlideShowType.Items.AddRange(new object[] { "Time Based Slide Show", "Browsable Slide Show" });
            this.comboBox_SlideShowType.SelectedIndexChanged += new System.EventHandler(this.comboBox_SlideShowType_SelectedIndexChanged);
            SetProjectCombo(this.label_SlideShowMode, "Slide Show Mode", this.comboBox_SlideShowMode, 320, 24);
            // 
            // groupBox_Index
            // 
            this.groupBox_Index.Controls.Add(this.label_CodecClass);
            this.groupBox_Index.Controls.Add(this.comboBox_CodecClass);
            this.groupBox_Index.Controls.Add(this.label_ProfileLevel);
            this.groupBox_Index.Controls.Add(this.comboBox_ProfileLevel);
            this.groupBox_Index.Controls.Add(this.label_VideoFormat);
            this.groupBox_Index.Controls.Add(this.comboBox_VideoFormat);
            this.groupBox_Index.Controls.Add(this.label_FrameRate);
            this.groupBox_Index.Controls.Add(this.comboBox_FrameRate);
            this.groupBox_Index.Controls.Add(this.label_FieldOrder);
            this.groupBox_Index.Controls.Add(this.comboBox_FieldOrder);
            this.groupBox_Index.Controls.Add(this.label_AspectRatio);
            this.groupBox_Index.Controls.Add(this.comboBox_AspectRatio);
            this.groupBox_Index.Font = font;
            this.groupBox_Index.Location = new System.Drawing.Point(14, 246);
            this.groupBox_Index.Name = "groupBox_Index";
            this.groupBox_Index.Size = new System.Drawing.Size(624, 116);
            this.groupBox_Index.TabIndex = 2;
            this.groupBox_Index.TabStop = false;
            this.groupBox_Index.Text = "Video";
            SetProjectCombo(this.label_CodecClass, "Codec Class", this.comboBox_CodecClass, 15, 24);
            this.comboBox_CodecClass.Items.AddRange(new object[] { "H.264/AVC", "MPEG-2" });
            this.comboBox_CodecClass.SelectedIndexChanged += new System.EventHandler(this.comboBox_CodecClass_SelectedIndexChanged);
            SetProjectCombo(this.label_ProfileLevel, "Profile / Level", this.comboBox_ProfileLevel, 320, 24);
            SetProjectCombo(this.label_VideoFormat, "Video Format", this.comboBox_VideoFormat, 15, 53);
            this.comboBox_VideoFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_VideoFormat_SelectedIndexChanged);
            SetProjectCombo(this.label_FrameRate, "Frame Rate", this.comboBox_FrameRate, 320, 53);
            this.comboBox_FrameRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_FrameRate_SelectedIndexChanged);
            SetProjectCombo(this.label_FieldOrder, "Field Order", this.comboBox_FieldOrder, 15, 82);
            this.comboBox_FieldOrder.SelectedIndexChanged += new System.EventHandler(this.comboBox_FieldOrder_SelectedIndexChanged);
            SetProjectCombo(this.label_AspectRatio, "Aspect Ratio", this.comboBox_AspectRatio, 320, 82);
            this.comboBox_AspectRatio.Items.AddRange(new object[] { "4:3", "16:9" });
            // 
            // the project buttons
            // 
            SetProjectButton(this.button_New, "New", new System.Drawing.Point(660, 18), 7);
            this.button_New.Click += new System.EventHandler(this.button_New_Click);
            SetProjectButton(this.button_Delete, "Delete", new System.Drawing.Point(660, 50), 8);
            this.button_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            SetProjectButton(this.button_Cancel, "Cancel", new System.Drawing.Point(660, 82), 9);
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            SetProjectButton(this.button_Update_Project, "Update Project", new System.Drawing.Point(528, 372), 10);
            this.button_Update_Project.Size = new System.Drawing.Size(110, 26);
            this.button_Update_Project.Click += new System.EventHandler(this.button_Update_Project_Click);
            // 
            // the job list with its search box
            // 
            this.label_Search.AutoSize = true;
            this.label_Search.Font = font;
            this.label_Search.Location = new System.Drawing.Point(14, 7);
            this.label_Search.Name = "label_Search";
            this.label_Search.Text = "Search";
            this.textBox_Search.Font = font;
            this.textBox_Search.Location = new System.Drawing.Point(70, 4);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(240, 21);
            this.textBox_Search.TextChanged += new System.EventHandler(this.textBox_Search_TextChanged);
            this.usrCtrl_JobList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usrCtrl_JobList1.Font = font;
            this.usrCtrl_JobList1.Location = new System.Drawing.Point(14, 30);
            this.usrCtrl_JobList1.Name = "usrCtrl_JobList1";
            this.usrCtrl_JobList1.Size = new System.Drawing.Size(890, 220);
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // the monitor window shares the job window's place
            // 
            this.tabControl_Monitor.Visible = false;
            this.tabControl_Monitor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_Monitor_DrawItem);
        }

        /// <summary>Places a label and a text box in one row of the common settings.</summary>
        private void SetProjectRow(System.Windows.Forms.Label label, string text, System.Windows.Forms.TextBox textBox, int y, int width, int tabIndex)
        {
            // The label goes at x 15 and is 150 wide. The text box starts at x 167, 2 pixels past
            // the label. The label is 3 pixels lower so its text lines up with the 21-high box.
            // Passing a null text box places only the label and leaves width and tab index unused.
            label.Location = new System.Drawing.Point(15, y + 3);
            label.Size = new System.Drawing.Size(150, 15);
            label.Text = text;
            if (textBox != null)
            {
                textBox.Location = new System.Drawing.Point(167, y);
                textBox.Size = new System.Drawing.Size(width, 21);
                textBox.TabIndex = tabIndex;
            }
        }

        /// <summary>
        /// The combo starts 112 pixels right of its label and is 180 wide. For the left column at x
        /// 15 it spans 127 to 307, and for the right column at x 320 it spans 432 to 612, inside
        /// the 624-wide group. DropDownList allows only listed items, with no typed text.
        /// </summary>
        private void SetProjectCombo(System.Windows.Forms.Label label, string text, System.Windows.Forms.ComboBox combo, int x, int y)
        {
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Size = new System.Drawing.Size(110, 15);
            label.Text = text;
            combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combo.Location = new System.Drawing.Point(x + 112, y);
            combo.Size = new System.Drawing.Size(180, 23);
        }

        /// <summary>
        /// Every button gets the same 90 by 26 size. New, Delete and Cancel stack at x 660, 32
        /// pixels apart at y 18, 50 and 82, to the right of the groups that end at x 638. Callers
        /// may resize afterwards.
        /// </summary>
        private void SetProjectButton(System.Windows.Forms.Button button, string text, System.Drawing.Point location, int tabIndex)
        {
            button.Location = location;
            button.Size = new System.Drawing.Size(90, 26);
            button.TabIndex = tabIndex;
            button.Text = text;
        }

        /// <summary>
        /// The null check is needed because an event with no subscribers is null. When the event is
        /// set, it is raised with this form as sender and no arguments.
        /// </summary>
        private void OnWindowCloseEvent()
        {
            if (WindowCloseEvent != null)
            {
                WindowCloseEvent(this, EventArgs.Empty);
            }
        }
    }
}

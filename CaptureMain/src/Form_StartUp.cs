/*
 * Runs the start-up window that gathers a project path and capture settings and passes them to
 * Form_CaptureMain. The constructor fills defaults first, then reads the setup file, then points
 * the table fields at one device's arrays and fills the combos from those arrays. Every open path
 * (recent link, browse, typed or dropped name, New) first writes m_ListFileName and then calls
 * OpenCaptureMain. OpenCaptureMain turns the combo rows into numbers, shows the capture window
 * modally and afterwards redraws the recent links from the ArrayList it shares with that window.
 * The Setup menu item rewrites the whole setup file through SetupFile_Write, but only when the
 * setup dialog returns OK.
 */
namespace CaptureMain
{
    using CommonCtrlLib;
    using CommonCtrlLibForm;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Start-up window. It reads the setup file into device and tape-deck settings and the
    /// five-entry recent list. It then opens the capture window for a recent, chosen or new
    /// project.
    /// </summary>
    public class Form_StartUp : Form
    {
        private IContainer components;
        private Button button_SearchListFile_Startup;
        private LinkLabel linkLabel_ListFile1_Startup;
        private LinkLabel linkLabel_ListFile2_Startup;
        private LinkLabel linkLabel_ListFile3_Startup;
        private LinkLabel linkLabel_ListFile4_Startup;
        private LinkLabel linkLabel_ListFile5_Startup;
        private ComboBox comboBox_AudioChannel_Startup;
        private OpenFileDialog ListFileSel;
        private TextBox textBox_ListFileName_Startup;
        private GroupBox groupBox_NewFileName_Startup;
        private GroupBox groupBox_SearchFileName_Startup;
        private GroupBox groupBox_SelectFileName_Startup;
        public ComboBox comboBox_VideoFormat_Startup;
        private Button button_NewListFile_Startup;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        /// <summary>
        /// Project path that OpenCaptureMain hands to the capture window; each open handler
        /// overwrites it just before the call.
        /// </summary>
        private string m_ListFileName = "";
        /// <summary>
        /// Full path of the setup file once SetupFile_Read finds it, otherwise the path next to the
        /// executable; SetupFile_Write writes to it and the capture window receives it too.
        /// </summary>
        private string m_SetupFileName = "";
        /// <summary>
        /// Set in OpenCaptureMain from the bit-depth and format rows; after the switch there it
        /// holds the shifted format number, not the table value.
        /// </summary>
        private int m_nVideoFormat = 0;
        /// <summary>
        /// Channel code read from the device's channel table by the audio combo row;
        /// m_nAudioBitSize is derived from it.
        /// </summary>
        private int m_nAudioChannel = 0;
        private int m_nAudioBitSize = 0;
        /// <summary>
        /// Holds a device number and video and audio filter names for each of the four device
        /// kinds; InitializeParameter sets defaults, SetupFile_Read overwrites them and the capture
        /// window receives the value in OpenCaptureMain.
        /// </summary>
        public Device_Info m_DeviceInfo;
        public CommonCapture CommonCapture = new CommonCapture();
        /// <summary>
        /// Static, so the setup values read from the file are shared by every instance of this
        /// form.
        /// </summary>
        public static Form_SystemSetup.SetUpdaData CSetUpdaData = new Form_SystemSetup.SetUpdaData();
        /// <summary>
        /// Recent project paths in five slots; slot i is shown by link label i+1 and is written as
        /// SetupFile(i+1).
        /// </summary>
        public ArrayList m_SetupListFileName = new ArrayList();
        /// <summary>
        /// Device code after 5 and 6 are folded onto 1 and 4; it alone decides which table set, bit
        /// depths and audio default are used.
        /// </summary>
        public int m_nSelectDevice;
        public int m_nDeviceNameNum;
        /// <summary>
        /// Only 1–4 pass the constructor's check; the value is handed to the capture window
        /// unchanged.
        /// </summary>
        public int m_nSelectComPort = 0;
        /// <summary>
        /// Per-device tables of format numbers. Each entry also indexes the name table
        /// VideoFormatData, so format combo row i shows the name of the format in entry i. The
        /// 8-bit and 10-bit tables are read with the same row number.
        /// </summary>
        public int[] m_8B_VideoFormatData;
        public int[] m_10B_VideoFormatData;
        /// <summary>
        /// Channel table: audio combo row i shows AudioChannelFormatData at entry i, and
        /// OpenCaptureMain maps the row back through the same table.
        /// </summary>
        public int[] m_AudioChannelData;
        public int[] m_AudioBitSizeData;
        /// <summary>
        /// Read from CueUp_StartTime, written back by SetupFile_Write and passed to the capture
        /// window as its cue-up start time.
        /// </summary>
        public int m_nCueUpTime;
        private GroupBox groupBox_Preprocess;
        private ComboBox comboBox_CroppingLines;
        private ComboBox comboBox_FieldOrder;
        private Label label_CroppingLines;
        private Label label_FieldOrder;
        private ComboBox comboBox_YUVSize_StartUp;
        private ToolTip toolTip1;
        private Button button_OpenProjectFile_Startup;

        /// <summary>
        /// nDevice is the raw device code and nComPort the port number. An unknown device, or a
        /// port outside 1–4, shows an error and returns before any combo is filled.
        /// </summary>
        public Form_StartUp(int nDevice, int nComPort)
        {
            // Every step below is inside one try, so an exception such as a table index out of
            // range is reported and the window is still created with whatever was filled up to
            // that point.
            try
            {
                this.InitializeComponent();
                this.InitializeParameter();
                // Must run after InitializeComponent, which creates the link labels it writes to.
                // It must also run after InitializeParameter, which gives the list its five slots
                // and the defaults that any missing setup elements keep.
                this.SetupFile_Read();
                this.m_nDeviceNameNum = nDevice;

                // Device codes 5 and 6 share the table sets of 1 and 4. m_nDeviceNameNum keeps the
                // raw code for the capture window.
                if (nDevice == 5)
                {
                    this.m_nSelectDevice = 1;
                }
                else if (nDevice == 6)
                {
                    this.m_nSelectDevice = 4;
                }
                else
                {
                    this.m_nSelectDevice = nDevice;
                }
                this.m_nSelectComPort = nComPort;

                // Each branch stores references to one device's arrays in the four table fields;
                // nothing is copied, and every later lookup goes through these fields.
                if (this.m_nSelectDevice == 1)
                {
                    this.m_8B_VideoFormatData = CommonCapture.BlackMagic_8B_VideoFormatData;
                    this.m_10B_VideoFormatData = CommonCapture.BlackMagic_10B_VideoFormatData;
                    this.m_AudioChannelData = CommonCapture.BlackMagic_AudioChannelData;
                    this.m_AudioBitSizeData = CommonCapture.BlackMagic_BitSizeData;

                    // Replaces entries 8 and 9 of the format name table before the combo below is
                    // filled, so those rows show the replacement names.
                    CommonCapture.VideoFormatData[8] = CommonCapture.BlackMagickVideoFormatEx[0];
                    CommonCapture.VideoFormatData[9] = CommonCapture.BlackMagickVideoFormatEx[1];
                }
                else if (this.m_nSelectDevice == 2)
                {
                    this.m_8B_VideoFormatData = CommonCapture.BlueFish_8B_VideoFormatData;
                    this.m_10B_VideoFormatData = CommonCapture.BlueFish_10B_VideoFormatData;
                    this.m_AudioChannelData = CommonCapture.BlueFish_AudioChannelData;
                    this.m_AudioBitSizeData = CommonCapture.BlueFish_BitSizeData;
                }
                else if (this.m_nSelectDevice == 3)
                {
                    this.m_8B_VideoFormatData = CommonCapture.AJA_8B_VideoFormatData;
                    this.m_10B_VideoFormatData = CommonCapture.AJA_10B_VideoFormatData;
                    this.m_AudioChannelData = CommonCapture.AJA_AudioChannelData;
                    this.m_AudioBitSizeData = CommonCapture.AJA_BitSizeData;
                }
                else if (this.m_nSelectDevice == 4)
                {
                    this.m_8B_VideoFormatData = CommonCapture.Intensity_8B_VideoFormatData;
                    this.m_10B_VideoFormatData = CommonCapture.Intensity_10B_VideoFormatData;
                    this.m_AudioChannelData = CommonCapture.Intensity_AudioChannelData;
                    this.m_AudioBitSizeData = CommonCapture.Intensity_BitSizeData;

                    // Same replacement as for device 1. It writes into the name table itself, so
                    // anything that reads VideoFormatData afterwards sees the replaced names too.
                    CommonCapture.VideoFormatData[8] = CommonCapture.BlackMagickVideoFormatEx[0];
                    CommonCapture.VideoFormatData[9] = CommonCapture.BlackMagickVideoFormatEx[1];
                }
                else
                {
                    // Reached for raw device codes other than 1–6, because 5 and 6 were already
                    // folded onto 1 and 4.
                    this.CommonCapture.ErrorMessageShow("StartUp Form Error.", "Device Set Fail.");
                    return;
                }
                // Checked only after the tables are chosen, so a bad port leaves the table fields
                // set but every combo empty.
                if ((nComPort <= 0) || (nComPort >= 5))
                {
                    this.CommonCapture.ErrorMessageShow("StartUp Form Error.", "COM Port Set Fail.");
                    return;
                }

                // The format list is first built from the 8-bit table: row i shows the name of
                // format m_8B_VideoFormatData[i].
                this.comboBox_VideoFormat_Startup.Items.Clear();
                int nFormatIndex;
                for (int i = 0; i < this.m_8B_VideoFormatData.Length; i++)
                {
                    nFormatIndex = this.m_8B_VideoFormatData[i];
                    this.comboBox_VideoFormat_Startup.Items.Add(CommonCapture.VideoFormatData[nFormatIndex]);
                }
                // Setting row 0 raises comboBox_VideoFormat_Startup_SelectedIndexChanged. The
                // bit-depth combo is still empty at this point, so that handler works with format
                // 0.
                this.comboBox_VideoFormat_Startup.SelectedIndex = 0;

                // Audio rows come from the device's channel table; a table with one entry produces
                // a single row, and the combo is disabled below.
                for (int i = 0; i < this.m_AudioChannelData.Length; i++)
                {
                    nFormatIndex = this.m_AudioChannelData[i];
                    this.comboBox_AudioChannel_Startup.Items.Add(CommonCapture.AudioChannelFormatData[nFormatIndex]);
                }
                if (this.m_nSelectDevice == 2)
                {
                    this.comboBox_AudioChannel_Startup.SelectedIndex = 0;
                }
                else
                {
                    // Devices other than 2 default to audio row 2, so their channel tables need at
                    // least three entries. Otherwise the throw lands in the catch below.
                    this.comboBox_AudioChannel_Startup.SelectedIndex = 2;
                }
                // With only one channel option there is nothing to choose, so the combo is
                // disabled but keeps its selection for OpenCaptureMain.
                if (this.comboBox_AudioChannel_Startup.Items.Count == 1)
                {
                    this.comboBox_AudioChannel_Startup.Enabled = false;
                }

                // Device 4 is offered only the first bit depth. The single entry then disables the
                // combo and selects row 0; the other devices default to row 1.
                if (this.m_nSelectDevice == 4)
                {
                    // Only the first entry of the bit-depth name table is added, which makes row 0
                    // the only row OpenCaptureMain can read for this device.
                    this.comboBox_YUVSize_StartUp.Items.Add(CommonCapture.VideoBitSizeData[0]);
                }
                else
                {
                    this.comboBox_YUVSize_StartUp.Items.AddRange(CommonCapture.VideoBitSizeData);
                }
                // The selected bit-depth row decides which format table OpenCaptureMain and the
                // change handlers read: row 0 reads the 8-bit table and row 1 the 10-bit table.
                if (this.comboBox_YUVSize_StartUp.Items.Count == 1)
                {
                    this.comboBox_YUVSize_StartUp.Enabled = false;
                    this.comboBox_YUVSize_StartUp.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_YUVSize_StartUp.SelectedIndex = 1;
                }


                // Only two field-order rows are offered, so OpenCaptureMain can pass on field
                // order 0, 1 or 2 only.
                this.comboBox_FieldOrder.Items.Add(CommonCapture.PP_FieldOrder[0]);
                this.comboBox_FieldOrder.Items.Add(CommonCapture.PP_FieldOrder[1]);
                this.comboBox_FieldOrder.SelectedIndex = 0;

                // Fills the cropping list from the non-DVD display table;
                // comboBox_VideoFormat_Startup_SelectedIndexChanged clears and refills it whenever
                // the chosen format allows cropping.
                for (int i = 0; i < CommonCapture.PP_CroppingLines_FormatData.Length; i++)
                {
                    this.comboBox_CroppingLines.Items.Add(CommonCapture.PP_CroppingLines_FormatData[i]);
                    this.comboBox_CroppingLines.SelectedIndex = 0;
                }

                // Attached only after the defaults above are set, so those initial assignments do
                // not rebuild the format list.
                comboBox_YUVSize_StartUp.SelectedIndexChanged += new EventHandler(comboBox_YUVSize_Change);
            }
            catch (Exception ex)
            {
                // The constructor does not rethrow, so the caller still gets a form even after a
                // failure.
                this.CommonCapture.ErrorMessageShow("StartUp Form Error.", ex.Message);
            }
        }

        /// <summary>
        /// Turns the combo selections into format, aspect, DVD mode, audio and preprocess values.
        /// It then shows the capture window modally.
        /// </summary>
        private void OpenCaptureMain()
        {
            // Failures anywhere in here are reported by the catch at the end and never reach the
            // open handlers, so their own catch blocks see only errors raised before this call.
            try
            {
                // Bit depth row 0 reads the 8-bit table and row 1 the 10-bit table. The same
                // format row can map to different format numbers.
                if(comboBox_YUVSize_StartUp.SelectedIndex == 0)
                {
                    // If the bit-depth combo has no selection, neither branch runs and the
                    // m_nVideoFormat left from the previous call is used.
                    m_nVideoFormat = m_8B_VideoFormatData[comboBox_VideoFormat_Startup.SelectedIndex];
                }
                else if(comboBox_YUVSize_StartUp.SelectedIndex == 1)
                {
                    m_nVideoFormat = m_10B_VideoFormatData[comboBox_VideoFormat_Startup.SelectedIndex];
                }
                // Keeps the table value before the shift below. The cropping checks and
                // m_nSelectVideoFormatIndexNo need the unshifted number.
                int nSelectVideoFormatIndexNo = m_nVideoFormat;
                // Maps the audio row back to a channel code through the same table that filled the
                // combo.
                m_nAudioChannel = this.m_AudioChannelData[comboBox_AudioChannel_Startup.SelectedIndex];
                // Audio bit size is 0 only when the channel code is 0, otherwise 1.
                if(m_nAudioChannel == 0)
                {
                    this.m_nAudioBitSize = 0;
                }
                else
                {
                    this.m_nAudioBitSize = 1;
                }

                // The folded device code goes to the constructor; the raw code follows in
                // m_nDeviceNameNum below.
                Form_CaptureMain frmNext = new Form_CaptureMain(this.m_nSelectDevice, this.m_nSelectComPort);
                frmNext.m_SelectFileName = m_ListFileName;
                // The ArrayList is handed over by reference. Changes the capture window makes to
                // the recent list show in the labels refreshed below.
                frmNext.m_SetupListFileName = this.m_SetupListFileName;
                frmNext.m_SetupFileName = this.m_SetupFileName;

                // Values for formats that reach the default branch of the switch: aspect 3 and DVD
                // mode 0.
                int aspectRatio = 3;
                int dvdMode = 0;
                // Maps the table index to the format number passed on. 8–10 keep their number with
                // aspect 2. 11–13 drop by 3 onto 8–10 with aspect 3. 14–15 drop by 6 onto 8–9 with
                // aspect 2 and DVD mode. 16–17 drop by 8 onto 8–9 with aspect 3 and DVD mode. All
                // others keep their number with aspect 3. Example: 12 becomes 9 with aspect 3, and
                // 16 becomes 8 with aspect 3 and DVD mode 1.
                switch (nSelectVideoFormatIndexNo)
                {
                    case 8:
                    case 9:
                    case 10:
                        aspectRatio = 2;
                        break;
                    case 11:
                    case 12:
                    case 13:
                        aspectRatio = 3;
                        this.m_nVideoFormat -= 3;
                        break;
                    case 14:
                    case 15:
                        aspectRatio = 2;
                        this.m_nVideoFormat -= 6;
                        dvdMode = 1;
                        break;
                    case 16:
                    case 17:
                        aspectRatio = 3;
                        this.m_nVideoFormat -= 8;
                        dvdMode = 1;
                        break;
                    default:
                        break;
                }
                // Every setting, including m_PPInfo below, is stored on the new window before Init
                // is called, so Init sees the final values.
                frmNext.m_nAspectRatio = aspectRatio;
                frmNext.m_nDVDMode = dvdMode;
                frmNext.m_nCueUpStartTime = this.m_nCueUpTime;
                frmNext.m_nSelectVideoFormat = this.m_nVideoFormat;
                frmNext.m_nSelectVideoFormatIndexNo = nSelectVideoFormatIndexNo;
                frmNext.m_nSelectVideoBitSize = comboBox_YUVSize_StartUp.SelectedIndex;
                frmNext.m_nSelectAudioChannel = this.m_nAudioChannel;
                frmNext.m_nSelectAudioBitSize = this.m_nAudioBitSize;
                frmNext.m_DeviceInfo = this.m_DeviceInfo;
                frmNext.m_nDeviceNameNum = this.m_nDeviceNameNum;

                int nFieldOrder = 0;
                // Tested on the shifted number. Formats 3–7 get field order 0. Every other format
                // gets the combo index plus one, so 1 or 2.
                if ((this.m_nVideoFormat != 3) &&
                    (this.m_nVideoFormat != 4) &&
                    (this.m_nVideoFormat != 5) &&
                    (this.m_nVideoFormat != 6) &&
                    (this.m_nVideoFormat != 7))
                {
                    nFieldOrder = this.comboBox_FieldOrder.SelectedIndex + 1;
                }
                // Stays 0 when the format cannot crop, whatever row the disabled combo still
                // shows.
                int nCroppingLines = 0;
                // Re-tested here because the cropping combo is left unchanged, only disabled, for
                // formats that cannot crop. Its index must then not be used.
                if (this.CommonCapture.CanSetCroppingLines(nSelectVideoFormatIndexNo))
                {
                    if (this.CommonCapture.IsDVDFormat(nSelectVideoFormatIndexNo))
                    {
                        // The combo was filled from the Ex display table for DVD formats. Reading
                        // the Ex value table keeps the index aligned with what the operator saw.
                        nCroppingLines = CommonCapture.PP_CroppingLinesDataEx[comboBox_CroppingLines.SelectedIndex];
                    }
                    else
                    {
                        nCroppingLines = CommonCapture.PP_CroppingLinesData[comboBox_CroppingLines.SelectedIndex];
                    }
                }
                // Detection limit and rate are fixed at 100 and 40 here; no control on this window
                // changes them.
                Preprocess_Info PPInfo;
                PPInfo.FieldOrder = nFieldOrder;
                PPInfo.CroppingLines = nCroppingLines;
                PPInfo.DetectionLimit = 100;
                PPInfo.DetectionRate = 40;
                frmNext.m_PPInfo=PPInfo;

                // The previous cursor is restored only after the modal capture window returns.
                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Init runs while the wait cursor shows; this window is hidden before the modal
                // call, so only the capture window is visible while it is open.
                frmNext.Init();
                this.Visible = false;
                // Blocks here until the capture window closes.
                DialogResult dr = frmNext.ShowDialog();
                Cursor.Current = cur;
                // Cancel brings this window back; any other result closes it.
                if (dr == DialogResult.Cancel)
                {
                    this.Visible = true;
                }
                else
                {
                    // Close runs before the link refresh below, so the refresh still runs on a
                    // form that is closing.
                    this.Close();
                }

                // Label i shows slot i of the list. The list must still hold five entries;
                // otherwise the indexer throws into the catch below.
                LinkLabel[] LinkLabels = new LinkLabel[] { linkLabel_ListFile1_Startup, linkLabel_ListFile2_Startup, linkLabel_ListFile3_Startup, linkLabel_ListFile4_Startup, linkLabel_ListFile5_Startup };
                int loopNum = 0;
                foreach (LinkLabel LinkLabel in LinkLabels)
                {
                    // All five labels are cut to the first label's LinkArea length. An empty entry
                    // gives empty text, which hides that label.
                    LinkLabel.Text = ListFileNameCheck(m_SetupListFileName[loopNum].ToString(), linkLabel_ListFile1_Startup.LinkArea.Length);
                    toolTip1.SetToolTip(LinkLabel, m_SetupListFileName[loopNum].ToString());
                    loopNum++;
                    if (LinkLabel.Text.Length > 0)
                    {
                        LinkLabel.Visible = true;
                    }
                    else
                    {
                        LinkLabel.Visible = false;
                        // Hidden labels keep non-empty placeholder text, the same way
                        // SetupFile_Read leaves unused slots.
                        LinkLabel.Text = "dummy";
                    }
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("MainForm Open Error.", ex.Message);
            }
        }

        private void Form_StartUp_Closing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Opens a browse dialog seeded from the typed path, then opens the chosen project at once
        /// with OpenCaptureMain.
        /// </summary>
        private void button_SearchListFile_Startup_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the "description | pattern" filter form, so only .xml files are listed by
                // default.
                ListFileSel.Filter = "xml Files(*.xml) | *.xml";
                // An empty box starts the dialog with no name or folder. Otherwise the dialog
                // opens in the typed path's folder with that file name filled in.
                if (textBox_ListFileName_Startup.Text.Length <= 0)
                {
                    ListFileSel.FileName = "";
                    ListFileSel.InitialDirectory = "";
                }
                else
                {
                    // Path.GetDirectoryName and GetFileName throw on invalid path characters; that
                    // exception goes to the outer catch under the search title.
                    String filedir = Path.GetDirectoryName(textBox_ListFileName_Startup.Text);
                    String filename = Path.GetFileName(textBox_ListFileName_Startup.Text);
                    ListFileSel.FileName = filename;
                    ListFileSel.InitialDirectory = filedir;
                }
                if (ListFileSel.ShowDialog() == DialogResult.OK)
                {
                    this.textBox_ListFileName_Startup.Text = ListFileSel.FileName;
                    m_ListFileName = ListFileSel.FileName;

                    // Errors from opening are reported under a different title from errors raised
                    // while browsing.
                    try
                    {
                        this.m_ListFileName = this.textBox_ListFileName_Startup.Text.Trim();
                        this.OpenCaptureMain();
                    }
                    catch (Exception ex)
                    {
                        this.CommonCapture.ErrorMessageShow("Project File Open Error.", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Search Error.", ex.Message);
            }
        }

        /// <summary>
        /// Shortens a path for display to at most max characters. A null filename throws on Length;
        /// the catch reports it and an empty string is returned.
        /// </summary>
        private string ListFileNameCheck(String filename, int max)
        {
            String DisplayFileName = "";
            try
            {
                // Keeps the head and tail of long paths around " ... ". With max 80, max_half is
                // 37, so a 100-char path shows as 37 + 5 + 37 = 79 chars. A path of exactly 80
                // chars is shown whole.
                int max_half = (max - 5) / 2;
                // Only paths longer than max are cut. The kept head and tail are equal in length,
                // so an odd leftover character is dropped.
                if (filename.Length > max)
                {
                    DisplayFileName = filename.Substring(0, max_half) + " ... " + filename.Substring(filename.Length - max_half, max_half);
                }
                else
                {
                    DisplayFileName = filename;
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Name Check Error.", ex.Message);
            }
            // Empty on any error, which the callers treat like an unused slot and hide the label.
            return DisplayFileName;
        }

        /// <summary>
        /// Loads CaptureSetup.xml into m_DeviceInfo, CSetUpdaData, the cue-up time and the recent
        /// list. Any element it does not find keeps its default.
        /// </summary>
        private void SetupFile_Read()
        {
            // Link area length of the label being filled; it is the display limit handed to
            // ListFileNameCheck.
            int max = 0;
            double dVer = 0;
            // Set when the version check fails; it also ends the outer loop, together with the
            // break.
            bool exit = false;
            // Relative name, so it is looked up in the current working directory first and only
            // then next to the executable.
            String cSetupFileName = "CaptureSetup.xml";
            XmlTextReader reader = null;
            try
            {
                // Blanked first so that slots with no SetupFileN element end up hidden by the
                // checks at the bottom of the loop.
                this.linkLabel_ListFile1_Startup.Text = "";
                this.linkLabel_ListFile2_Startup.Text = "";
                this.linkLabel_ListFile3_Startup.Text = "";
                this.linkLabel_ListFile4_Startup.Text = "";
                this.linkLabel_ListFile5_Startup.Text = "";

                //*** Setup File Check ***
                if (File.Exists(cSetupFileName) == false)
                {
                    cSetupFileName = Application.StartupPath + "\\" + cSetupFileName;
                    if (File.Exists(cSetupFileName) == false)
                    {
                        // Without a setup file, the path next to the executable is kept so a later
                        // SetupFile_Write creates the file there. All values keep their defaults.
                        this.m_SetupFileName = cSetupFileName;
                        return;
                    }
                }
                // Stored as a full path so later writes do not depend on the working directory.
                this.m_SetupFileName = System.IO.Path.GetFullPath(cSetupFileName);

                reader = new XmlTextReader(this.m_SetupFileName);
                // With no resolver, the external DTD named in the DOCTYPE is not fetched while
                // parsing.
                reader.XmlResolver = null;
                reader.Normalization = true;
                // Whitespace-only nodes are not returned, so the loop does not spend passes on
                // them between elements.
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // Each ReadElementString leaves the reader on the next element, so the checks
                // below have to stay in the same order SetupFile_Write emits them. The chain then
                // picks up every element in a single pass. An element met out of that order is
                // stepped past by the next outer Read.
                while (reader.Read() && !exit)
                {
                    if (reader.IsStartElement("Capture_Version"))
                    {
                        // Parsed with the current culture. SetupFile_Write formats the version
                        // with the current culture too, so the two agree on the same machine.
                        dVer = double.Parse(reader.ReadElementString("Capture_Version"));
                        // A version below 1.0 stops reading. Every setting after this point keeps
                        // its default.
                        if (dVer < 1.0)
                        {
                            exit = true;
                            MessageBox.Show("Setup File version is wrong.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }

                    // Each device kind has three elements: device number, video filter name and
                    // audio filter name. All are stored on m_DeviceInfo.
                    if (reader.IsStartElement("DeviceNum_BlackMagic"))
                    {
                        this.m_DeviceInfo.m_BlackMagic_Info.m_nDeviceNum = int.Parse(reader.ReadElementString("DeviceNum_BlackMagic"));
                    }
                    if (reader.IsStartElement("VideoFilter_BlackMagic"))
                    {
                        this.m_DeviceInfo.m_BlackMagic_Info.m_stVideoFilter = reader.ReadElementString("VideoFilter_BlackMagic");
                    }
                    if (reader.IsStartElement("AudioFilter_BlackMagic"))
                    {
                        this.m_DeviceInfo.m_BlackMagic_Info.m_stAudioFilter = reader.ReadElementString("AudioFilter_BlackMagic");
                    }

                    if (reader.IsStartElement("DeviceNum_BlueFish"))
                    {
                        this.m_DeviceInfo.m_BlueFish_Info.m_nDeviceNum = int.Parse(reader.ReadElementString("DeviceNum_BlueFish"));
                    }
                    if (reader.IsStartElement("VideoFilter_BlueFish"))
                    {
                        this.m_DeviceInfo.m_BlueFish_Info.m_stVideoFilter = reader.ReadElementString("VideoFilter_BlueFish");
                    }
                    if (reader.IsStartElement("AudioFilter_BlueFish"))
                    {
                        this.m_DeviceInfo.m_BlueFish_Info.m_stAudioFilter = reader.ReadElementString("AudioFilter_BlueFish");
                    }

                    if (reader.IsStartElement("DeviceNum_AJA"))
                    {
                        this.m_DeviceInfo.m_AJA_Info.m_nDeviceNum = int.Parse(reader.ReadElementString("DeviceNum_AJA"));
                    }
                    if (reader.IsStartElement("VideoFilter_AJA"))
                    {
                        this.m_DeviceInfo.m_AJA_Info.m_stVideoFilter = reader.ReadElementString("VideoFilter_AJA");
                    }
                    if (reader.IsStartElement("AudioFilter_AJA"))
                    {
                        this.m_DeviceInfo.m_AJA_Info.m_stAudioFilter = reader.ReadElementString("AudioFilter_AJA");
                    }

                    if (reader.IsStartElement("DeviceNum_Intensity"))
                    {
                        this.m_DeviceInfo.m_Intensity_Info.m_nDeviceNum = int.Parse(reader.ReadElementString("DeviceNum_Intensity"));
                    }
                    if (reader.IsStartElement("VideoFilter_Intensity"))
                    {
                        this.m_DeviceInfo.m_Intensity_Info.m_stVideoFilter = reader.ReadElementString("VideoFilter_Intensity");
                    }
                    if (reader.IsStartElement("AudioFilter_Intensity"))
                    {
                        this.m_DeviceInfo.m_Intensity_Info.m_stAudioFilter = reader.ReadElementString("AudioFilter_Intensity");
                    }

                    // These four and the two below go to the static CSetUpdaData, not to fields of
                    // this form.
                    if (reader.IsStartElement("Preroll_time"))
                    {
                        CSetUpdaData.m_Preroll_time = int.Parse(reader.ReadElementString("Preroll_time"));
                    }
                    if (reader.IsStartElement("Offset_Frame"))
                    {
                        CSetUpdaData.m_Offset_Frame = int.Parse(reader.ReadElementString("Offset_Frame"));
                    }
                    if (reader.IsStartElement("Default_Mode"))
                    {
                        CSetUpdaData.m_Default_Mode = int.Parse(reader.ReadElementString("Default_Mode"));
                    }
                    if (reader.IsStartElement("VTR_Type"))
                    {
                        CSetUpdaData.m_VTRType = int.Parse(reader.ReadElementString("VTR_Type"));
                        // Only VTR types 0–2 are kept; anything else falls back to 0.
                        if ((CSetUpdaData.m_VTRType < 0) ||
                            (CSetUpdaData.m_VTRType > 2))
                        {
                            CSetUpdaData.m_VTRType = 0;
                        }
                    }
                    if (reader.IsStartElement("BufferingFilterUse"))
                    {
                        // These two elements fall back to a default on bad text. A bad number in
                        // any other element throws to the outer catch, which ends the read. All
                        // later elements then keep their defaults.
                        try
                        {
                            CSetUpdaData.m_BufferingFilterUse = int.Parse(reader.ReadElementString("BufferingFilterUse"));
                        }
                        catch
                        {
                            CSetUpdaData.m_BufferingFilterUse = 1;
                        }
                    }
                    if (reader.IsStartElement("Filter10Bit_MT_Mode"))
                    {
                        try
                        {
                            CSetUpdaData.m_Filter10bitMTMode = int.Parse(reader.ReadElementString("Filter10Bit_MT_Mode"));
                        }
                        catch
                        {
                            CSetUpdaData.m_Filter10bitMTMode = 0;
                        }
                    }
                    // Replaces the default of 12 set in InitializeParameter.
                    if (reader.IsStartElement("CueUp_StartTime"))
                    {
                        m_nCueUpTime = int.Parse(reader.ReadElementString("CueUp_StartTime"));
                    }
                    // Each SetupFileN fills slot N-1, shows a shortened form on its label and
                    // keeps the full path in the tooltip.
                    if (reader.IsStartElement("SetupFile1"))
                    {
                        this.m_SetupListFileName[0] = reader.ReadElementString("SetupFile1");
                        max = this.linkLabel_ListFile1_Startup.LinkArea.Length;
                        this.linkLabel_ListFile1_Startup.Text = ListFileNameCheck(m_SetupListFileName[0].ToString(), max);
                        toolTip1.SetToolTip(this.linkLabel_ListFile1_Startup, m_SetupListFileName[0].ToString());
                        this.linkLabel_ListFile1_Startup.Visible = true;
                    }
                    if (reader.IsStartElement("SetupFile2"))
                    {
                        this.m_SetupListFileName[1] = reader.ReadElementString("SetupFile2");
                        max = this.linkLabel_ListFile2_Startup.LinkArea.Length;
                        this.linkLabel_ListFile2_Startup.Text = ListFileNameCheck(m_SetupListFileName[1].ToString(), max);
                        toolTip1.SetToolTip(this.linkLabel_ListFile2_Startup, m_SetupListFileName[1].ToString());
                        this.linkLabel_ListFile2_Startup.Visible = true;
                    }
                    if (reader.IsStartElement("SetupFile3"))
                    {
                        this.m_SetupListFileName[2] = reader.ReadElementString("SetupFile3");
                        max = this.linkLabel_ListFile3_Startup.LinkArea.Length;
                        this.linkLabel_ListFile3_Startup.Text = ListFileNameCheck(m_SetupListFileName[2].ToString(), max);
                        toolTip1.SetToolTip(this.linkLabel_ListFile3_Startup, m_SetupListFileName[2].ToString());
                        this.linkLabel_ListFile3_Startup.Visible = true;
                    }
                    if (reader.IsStartElement("SetupFile4"))
                    {
                        this.m_SetupListFileName[3] = reader.ReadElementString("SetupFile4");
                        max = this.linkLabel_ListFile4_Startup.LinkArea.Length;
                        this.linkLabel_ListFile4_Startup.Text = ListFileNameCheck(m_SetupListFileName[3].ToString(), max);
                        toolTip1.SetToolTip(this.linkLabel_ListFile4_Startup, m_SetupListFileName[3].ToString());
                        this.linkLabel_ListFile4_Startup.Visible = true;
                    }
                    if (reader.IsStartElement("SetupFile5"))
                    {
                        this.m_SetupListFileName[4] = reader.ReadElementString("SetupFile5");
                        max = this.linkLabel_ListFile5_Startup.LinkArea.Length;
                        this.linkLabel_ListFile5_Startup.Text = ListFileNameCheck(m_SetupListFileName[4].ToString(), max);
                        toolTip1.SetToolTip(this.linkLabel_ListFile5_Startup, m_SetupListFileName[4].ToString());
                        this.linkLabel_ListFile5_Startup.Visible = true;
                    }
                    // Runs on every pass, so a SetupFileN element read later still overwrites the
                    // placeholder and shows its label.
                    if (this.linkLabel_ListFile1_Startup.Text.Length <= 0)
                    {
                        this.linkLabel_ListFile1_Startup.Text = "dummy";
                        this.linkLabel_ListFile1_Startup.Visible = false;
                    }
                    if (this.linkLabel_ListFile2_Startup.Text.Length <= 0)
                    {
                        this.linkLabel_ListFile2_Startup.Text = "dummy";
                        this.linkLabel_ListFile2_Startup.Visible = false;
                    }
                    if (this.linkLabel_ListFile3_Startup.Text.Length <= 0)
                    {
                        this.linkLabel_ListFile3_Startup.Text = "dummy";
                        this.linkLabel_ListFile3_Startup.Visible = false;
                    }
                    if (this.linkLabel_ListFile4_Startup.Text.Length <= 0)
                    {
                        this.linkLabel_ListFile4_Startup.Text = "dummy";
                        this.linkLabel_ListFile4_Startup.Visible = false;
                    }
                    if (this.linkLabel_ListFile5_Startup.Text.Length <= 0)
                    {
                        this.linkLabel_ListFile5_Startup.Text = "dummy";
                        this.linkLabel_ListFile5_Startup.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported, not rethrown, so the constructor continues with whatever was read up
                // to the failure.
                this.CommonCapture.ErrorMessageShow("SetUp File Check Error.", ex.Message);
            }
            finally
            {
                // Closed on every path, including the early break and any parse failure.
                if (reader != null) { reader.Close(); }
            }
        }

        /// <summary>
        /// Writes the device settings, the CSetUpdaData values, the cue-up time and the five recent
        /// paths as one XML document under a List_information root, with a DOCTYPE naming
        /// CommonCapture.SetupfileDTD.
        /// </summary>
        private void SetupFile_Write()
        {
            XmlTextWriter writer = null;
            try
            {
                // Overwrites the whole setup file at m_SetupFileName. Elements are written in the
                // exact order SetupFile_Read expects.
                writer = new XmlTextWriter(this.m_SetupFileName, null);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteDocType("List_information", null, null, CommonCapture.SetupfileDTD);
                writer.WriteStartElement("List_information");
                // Written as "1.000", which passes the reader's 1.0 minimum.
                writer.WriteElementString("Capture_Version", 1.0.ToString("0.000"));

                writer.WriteElementString("DeviceNum_BlackMagic", this.m_DeviceInfo.m_BlackMagic_Info.m_nDeviceNum.ToString());
                writer.WriteElementString("VideoFilter_BlackMagic", this.m_DeviceInfo.m_BlackMagic_Info.m_stVideoFilter);
                writer.WriteElementString("AudioFilter_BlackMagic", this.m_DeviceInfo.m_BlackMagic_Info.m_stAudioFilter);

                writer.WriteElementString("DeviceNum_BlueFish", this.m_DeviceInfo.m_BlueFish_Info.m_nDeviceNum.ToString());
                writer.WriteElementString("VideoFilter_BlueFish", this.m_DeviceInfo.m_BlueFish_Info.m_stVideoFilter);
                writer.WriteElementString("AudioFilter_BlueFish", this.m_DeviceInfo.m_BlueFish_Info.m_stAudioFilter);

                writer.WriteElementString("DeviceNum_AJA", this.m_DeviceInfo.m_AJA_Info.m_nDeviceNum.ToString());
                writer.WriteElementString("VideoFilter_AJA", this.m_DeviceInfo.m_AJA_Info.m_stVideoFilter);
                writer.WriteElementString("AudioFilter_AJA", this.m_DeviceInfo.m_AJA_Info.m_stAudioFilter);

                writer.WriteElementString("DeviceNum_Intensity", this.m_DeviceInfo.m_Intensity_Info.m_nDeviceNum.ToString());
                writer.WriteElementString("VideoFilter_Intensity", this.m_DeviceInfo.m_Intensity_Info.m_stVideoFilter);
                writer.WriteElementString("AudioFilter_Intensity", this.m_DeviceInfo.m_Intensity_Info.m_stAudioFilter);

                writer.WriteElementString("Preroll_time", CSetUpdaData.m_Preroll_time.ToString());
                writer.WriteElementString("Offset_Frame", CSetUpdaData.m_Offset_Frame.ToString());
                writer.WriteElementString("Default_Mode", CSetUpdaData.m_Default_Mode.ToString());
                writer.WriteElementString("VTR_Type", CSetUpdaData.m_VTRType.ToString());
                
                // Written as plain integers, which the reader's fallbacks for these two elements
                // accept directly.
                writer.WriteElementString("BufferingFilterUse", CSetUpdaData.m_BufferingFilterUse.ToString());
                writer.WriteElementString("Filter10Bit_MT_Mode", CSetUpdaData.m_Filter10bitMTMode.ToString());

                writer.WriteElementString("CueUp_StartTime", m_nCueUpTime.ToString());
                // Needs five entries in the list, which InitializeParameter guarantees.
                writer.WriteElementString("SetupFile1", m_SetupListFileName[0].ToString());
                writer.WriteElementString("SetupFile2", m_SetupListFileName[1].ToString());
                writer.WriteElementString("SetupFile3", m_SetupListFileName[2].ToString());
                writer.WriteElementString("SetupFile4", m_SetupListFileName[3].ToString());
                writer.WriteElementString("SetupFile5", m_SetupListFileName[4].ToString());
                
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("SetUp File Write Error.", ex.Message);
            }
            finally
            {
                // The writer is closed on every path, so the file handle is released even when an
                // element fails to write.
                if (writer != null) { writer.Close(); }
            }
        }

        /// <summary>
        /// Opens the project in recent slot 0. Hidden labels still hold placeholder text, but they
        /// cannot be clicked.
        /// </summary>
        private void linkLabel_ListFile1_Startup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.m_ListFileName = this.m_SetupListFileName[0].ToString();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File1 Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Same as the first link handler, for recent slot 1.
        /// </summary>
        private void linkLabel_ListFile2_Startup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.m_ListFileName = this.m_SetupListFileName[1].ToString();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File2 Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Same as the first link handler, for recent slot 2.
        /// </summary>
        private void linkLabel_ListFile3_Startup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.m_ListFileName = this.m_SetupListFileName[2].ToString();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File3 Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Same as the first link handler, for recent slot 3.
        /// </summary>
        private void linkLabel_ListFile4_Startup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.m_ListFileName = this.m_SetupListFileName[3].ToString();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File4 Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Same as the first link handler, for recent slot 4.
        /// </summary>
        private void linkLabel_ListFile5_Startup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.m_ListFileName = this.m_SetupListFileName[4].ToString();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File5 Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Opens the path typed in the box after trimming surrounding spaces; an empty box starts a
        /// new project the same way New does.
        /// </summary>
        private void button_Open_Startup_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.m_ListFileName = this.textBox_ListFileName_Startup.Text.Trim();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Open Error.", ex.Message);
            }
        }

        private void textBox_XMLFileName_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                String ext = ".xml";
                // The shared helper gets .xml as the accepted extension; the file name is then
                // read back from the text box.
                this.CommonCapture.textBox_FileName_DragDrop(sender, e, ext);

                try
                {
                    // Only records the name taken from the text box; opening waits for the Open
                    // button.
                    this.m_ListFileName = this.textBox_ListFileName_Startup.Text.Trim();
                }
                catch (Exception ex)
                {
                    this.CommonCapture.ErrorMessageShow("Project File Open Error.", ex.Message);
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Exist Check Error.", ex.Message);
            }
        }

        /// <summary>
        /// Starts a new project with the video format, bit depth, audio and preprocess settings
        /// chosen in the New group.
        /// </summary>
        private void button_NewListFile_Startup_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty project name is what makes the capture window start a new project
                // instead of opening one.
                this.m_ListFileName = "";

                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("New Project File Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Wired to the path box's DragEnter. The drag feedback is decided by
        /// CommonCapture.ALLDragEnter, and any exception from it is reported here.
        /// </summary>
        public void ALLDragEnter_StartUp(object sender, DragEventArgs e)
        {
            try
            {
                this.CommonCapture.ALLDragEnter(sender, e);
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Drag & Drop Check Error.", ex.Message);
            }
        }

        /// <summary>
        /// Wired to the path box's Validating event; the CancelEventArgs is passed to the shared
        /// helper unchanged.
        /// </summary>
        public void textBox_EscapePath_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                this.CommonCapture.textBox_EscapePath_Validating(sender, e);
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Path Check Error.", ex.Message);
            }
        }

        /// <summary>
        /// Refills the format list for the newly chosen bit depth.
        /// </summary>
        public  void comboBox_YUVSize_Change(object sender, EventArgs e)
        {
            // Stays -1 until a row with the same format number is found, and becomes 0 if none is.
            int nSelectVideoFormat = -1;
            try
            {
                // Read before Clear, which drops the selection.
                int nSelectIndex = this.comboBox_VideoFormat_Startup.SelectedIndex;

                this.comboBox_VideoFormat_Startup.Items.Clear();
                // A bit-depth index other than 0 or 1 leaves the list empty and selects -1 below.
                if (comboBox_YUVSize_StartUp.SelectedIndex == 0)
                {
                    // If the format combo had no selection, nSelectIndex is -1. The first lookup
                    // then throws after one row has been added, and the catch reports it.
                    for (int i = 0; i < m_8B_VideoFormatData.Length; i++)
                    {
                        int nFormatIndex = this.m_8B_VideoFormatData[i];
                        this.comboBox_VideoFormat_Startup.Items.Add(CommonCapture.VideoFormatData[nFormatIndex]);
                        // The list still shows the previous depth's rows, so the old index is
                        // looked up in the opposite table. The row with the same format number is
                        // selected again. If the new depth has no such format, row 0 is used.
                        // Example: if 10-bit row 2 and 8-bit row 4 both hold format 5, switching
                        // to 8-bit selects row 4.
                        if (m_10B_VideoFormatData[nSelectIndex] == m_8B_VideoFormatData[i])
                        {
                            nSelectVideoFormat = i;
                        }
                    }
                    if (nSelectVideoFormat < 0)
                    {
                        nSelectVideoFormat = 0;
                    }
                }
                else if (comboBox_YUVSize_StartUp.SelectedIndex == 1)
                {
                    for (int i = 0; i < m_10B_VideoFormatData.Length; i++)
                    {
                        int nFormatIndex = this.m_10B_VideoFormatData[i];
                        this.comboBox_VideoFormat_Startup.Items.Add(CommonCapture.VideoFormatData[nFormatIndex]);
                        // Mirror of the 8-bit branch: the old row is looked up in the 8-bit table.
                        // If a format appears twice, the last matching row wins.
                        if (m_8B_VideoFormatData[nSelectIndex] == m_10B_VideoFormatData[i])
                        {
                            nSelectVideoFormat = i;
                        }
                    }
                    if (nSelectVideoFormat < 0)
                    {
                        nSelectVideoFormat = 0;
                    }
                }
                // Changing the selection raises comboBox_VideoFormat_Startup_SelectedIndexChanged,
                // which resets the preprocess controls for the format now selected.
                this.comboBox_VideoFormat_Startup.SelectedIndex = nSelectVideoFormat;
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("YUV Size Check Error.", ex.Message);
            }
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.Version verFrm = new CommonCtrlLibForm.Version();
            verFrm.ShowDialog();
        }

        /// <summary>
        /// Only an OK result writes the setup file; it writes whatever CSetUpdaData and this form's
        /// fields hold at that moment.
        /// </summary>
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_SystemSetup frmNext = new Form_SystemSetup();
            DialogResult dr = frmNext.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.SetupFile_Write();
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enables field order and cropping only where the chosen format supports them.
        /// </summary>
        private void comboBox_VideoFormat_Startup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Format 0 is used when the bit-depth combo has no selection, as on the first call
            // from the constructor.
            int nSelectVFormat = 0;
            if (this.comboBox_YUVSize_StartUp.SelectedIndex == 0)
            {
                nSelectVFormat = this.m_8B_VideoFormatData[this.comboBox_VideoFormat_Startup.SelectedIndex];
            }
            else if (this.comboBox_YUVSize_StartUp.SelectedIndex == 1)
            {
                nSelectVFormat = this.m_10B_VideoFormatData[this.comboBox_VideoFormat_Startup.SelectedIndex];
            }

            // Both checks use the unshifted table number, the same number OpenCaptureMain passes
            // to CanSetCroppingLines and IsDVDFormat.
            bool canFieldOrder = this.CommonCapture.CanSetFieldOrder(nSelectVFormat);
            bool canCropping = this.CommonCapture.CanSetCroppingLines(nSelectVFormat);
            // Only formats that allow cropping get a rebuilt cropping list. For DVD formats, the
            // cropping default is row 2 and field order is reset to row 0.
            if (canCropping)
            {
                this.comboBox_CroppingLines.Items.Clear();
                if (this.CommonCapture.IsDVDFormat(nSelectVFormat))
                {
                    for (int i = 0; i < CommonCapture.PP_CroppingLines_FormatDataEx.Length; i++)
                    {
                        this.comboBox_CroppingLines.Items.Add(CommonCapture.PP_CroppingLines_FormatDataEx[i]);
                    }
                    // Selecting row 2 requires the DVD cropping display table to have at least
                    // three entries.
                    this.comboBox_CroppingLines.SelectedIndex = 2;
                    this.comboBox_FieldOrder.SelectedIndex = 0;
                }
                else
                {
                    for (int i = 0; i < CommonCapture.PP_CroppingLines_FormatData.Length; i++)
                    {
                        this.comboBox_CroppingLines.Items.Add(CommonCapture.PP_CroppingLines_FormatData[i]);
                    }
                    this.comboBox_CroppingLines.SelectedIndex = 0;
                }
            }
            // Both controls are disabled rather than cleared, so their last values stay in place.
            // OpenCaptureMain checks the same conditions before using them.
            this.label_FieldOrder.Enabled = canFieldOrder;
            this.comboBox_FieldOrder.Enabled = canFieldOrder;
            this.label_CroppingLines.Enabled = canCropping;
            this.comboBox_CroppingLines.Enabled = canCropping;
         }

        /// <summary>
        /// Opens the project whose path was typed, browsed or dropped into the text box; the
        /// trimmed text is the name OpenCaptureMain receives.
        /// </summary>
        private void button_OpenProjectFile_Startup_Click(object sender, EventArgs e)
        {
            m_ListFileName = ListFileSel.FileName;
            try
            {
                this.m_ListFileName = this.textBox_ListFileName_Startup.Text.Trim();
                this.OpenCaptureMain();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Open Error.", ex.Message);
            }
        }

        /// <summary>
        /// Disposes the container that owns toolTip1 before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the defaults for every value SetupFile_Read may overwrite. Device 1 and port 1 are
        /// only placeholders until the constructor stores its arguments.
        /// </summary>
        private void InitializeParameter()
        {
            this.m_ListFileName = "";
            this.m_nVideoFormat = 0;
            this.m_nAudioChannel = 0;
            this.m_nAudioBitSize = 0;
            this.m_nSelectDevice = 1;
            this.m_nSelectComPort = 1;
            this.m_nDeviceNameNum = 1;
            // Default cue-up time when the setup file has no CueUp_StartTime.
            this.m_nCueUpTime = 12;
            this.m_SetupFileName = "";
            // Five empty slots, because the reader and writer index entries 0–4 directly. The
            // ArrayList indexer does not grow the list.
            this.m_SetupListFileName.Clear();
            this.m_SetupListFileName.Add("");
            this.m_SetupListFileName.Add("");
            this.m_SetupListFileName.Add("");
            this.m_SetupListFileName.Add("");
            this.m_SetupListFileName.Add("");

            // Each device kind gets a default device number and filter names; SetupFile_Write
            // writes them back unchanged if the file never set them.
            this.m_DeviceInfo.m_BlackMagic_Info.m_nDeviceNum = 1;
            this.m_DeviceInfo.m_BlackMagic_Info.m_stVideoFilter = "Decklink Video Capture";
            this.m_DeviceInfo.m_BlackMagic_Info.m_stAudioFilter = "Decklink Audio Capture";

            this.m_DeviceInfo.m_BlueFish_Info.m_nDeviceNum = 4;
            this.m_DeviceInfo.m_BlueFish_Info.m_stVideoFilter = "BlueFish444 Video Input Device";
            this.m_DeviceInfo.m_BlueFish_Info.m_stAudioFilter = "";

            this.m_DeviceInfo.m_AJA_Info.m_nDeviceNum = 3;
            this.m_DeviceInfo.m_AJA_Info.m_stVideoFilter = "AJA Xena-HD Video Capture";
            this.m_DeviceInfo.m_AJA_Info.m_stAudioFilter = "";

            this.m_DeviceInfo.m_Intensity_Info.m_nDeviceNum = 2;
            this.m_DeviceInfo.m_Intensity_Info.m_stVideoFilter = "Decklink Video Capture";
            this.m_DeviceInfo.m_Intensity_Info.m_stAudioFilter = "Decklink Audio Capture";
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. Each link label starts with
        /// LinkArea (0, 80), and the callers of ListFileNameCheck use that length as the display
        /// limit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_StartUp));
            this.comboBox_AudioChannel_Startup = new System.Windows.Forms.ComboBox();
            this.button_SearchListFile_Startup = new System.Windows.Forms.Button();
            this.ListFileSel = new System.Windows.Forms.OpenFileDialog();
            this.linkLabel_ListFile1_Startup = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ListFile2_Startup = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ListFile3_Startup = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ListFile4_Startup = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ListFile5_Startup = new System.Windows.Forms.LinkLabel();
            this.textBox_ListFileName_Startup = new System.Windows.Forms.TextBox();
            this.groupBox_NewFileName_Startup = new System.Windows.Forms.GroupBox();
            this.groupBox_Preprocess = new System.Windows.Forms.GroupBox();
            this.comboBox_CroppingLines = new System.Windows.Forms.ComboBox();
            this.label_CroppingLines = new System.Windows.Forms.Label();
            this.comboBox_FieldOrder = new System.Windows.Forms.ComboBox();
            this.label_FieldOrder = new System.Windows.Forms.Label();
            this.comboBox_YUVSize_StartUp = new System.Windows.Forms.ComboBox();
            this.button_NewListFile_Startup = new System.Windows.Forms.Button();
            this.comboBox_VideoFormat_Startup = new System.Windows.Forms.ComboBox();
            this.groupBox_SearchFileName_Startup = new System.Windows.Forms.GroupBox();
            this.button_OpenProjectFile_Startup = new System.Windows.Forms.Button();
            this.groupBox_SelectFileName_Startup = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            System.Windows.Forms.Label label_Message_Startup = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label_VideoFormat_Startup = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label_AudioChannel_Startup = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label_SearchFileName_Startup = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label_YUVSize_StartUp = new System.Windows.Forms.Label();
            this.groupBox_NewFileName_Startup.SuspendLayout();
            this.groupBox_Preprocess.SuspendLayout();
            this.groupBox_SearchFileName_Startup.SuspendLayout();
            this.groupBox_SelectFileName_Startup.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Message_Startup
            // 
            label_Message_Startup.AutoSize = true;
            label_Message_Startup.Font = new System.Drawing.Font("Arial", 9F);
            label_Message_Startup.Location = new System.Drawing.Point(24, 36);
            label_Message_Startup.Name = "label_Message_Startup";
            label_Message_Startup.Size = new System.Drawing.Size(220, 15);
            label_Message_Startup.TabIndex = 0;
            label_Message_Startup.Text = "Select Capture Project File or New File.";
            // 
            // label_VideoFormat_Startup
            // 
            label_VideoFormat_Startup.AutoSize = true;
            label_VideoFormat_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            label_VideoFormat_Startup.Font = new System.Drawing.Font("Arial", 9F);
            label_VideoFormat_Startup.ForeColor = System.Drawing.SystemColors.ControlText;
            label_VideoFormat_Startup.Location = new System.Drawing.Point(17, 33);
            label_VideoFormat_Startup.Name = "label_VideoFormat_Startup";
            label_VideoFormat_Startup.Size = new System.Drawing.Size(80, 15);
            label_VideoFormat_Startup.TabIndex = 108;
            label_VideoFormat_Startup.Text = "Video Format";
            // 
            // label_AudioChannel_Startup
            // 
            label_AudioChannel_Startup.AutoSize = true;
            label_AudioChannel_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            label_AudioChannel_Startup.Font = new System.Drawing.Font("Arial", 9F);
            label_AudioChannel_Startup.ForeColor = System.Drawing.SystemColors.ControlText;
            label_AudioChannel_Startup.Location = new System.Drawing.Point(17, 82);
            label_AudioChannel_Startup.Name = "label_AudioChannel_Startup";
            label_AudioChannel_Startup.Size = new System.Drawing.Size(88, 15);
            label_AudioChannel_Startup.TabIndex = 110;
            label_AudioChannel_Startup.Text = "Audio Channel";
            // 
            // label_SearchFileName_Startup
            // 
            label_SearchFileName_Startup.AutoSize = true;
            label_SearchFileName_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            label_SearchFileName_Startup.Font = new System.Drawing.Font("Arial", 9F);
            label_SearchFileName_Startup.ForeColor = System.Drawing.SystemColors.ControlText;
            label_SearchFileName_Startup.Location = new System.Drawing.Point(14, 29);
            label_SearchFileName_Startup.Name = "label_SearchFileName_Startup";
            label_SearchFileName_Startup.Size = new System.Drawing.Size(64, 15);
            label_SearchFileName_Startup.TabIndex = 100;
            label_SearchFileName_Startup.Text = "File Name";
            // 
            // label_YUVSize_StartUp
            // 
            label_YUVSize_StartUp.AutoSize = true;
            label_YUVSize_StartUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            label_YUVSize_StartUp.Font = new System.Drawing.Font("Arial", 9F);
            label_YUVSize_StartUp.ForeColor = System.Drawing.SystemColors.ControlText;
            label_YUVSize_StartUp.Location = new System.Drawing.Point(16, 57);
            label_YUVSize_StartUp.Name = "label_YUVSize_StartUp";
            label_YUVSize_StartUp.Size = new System.Drawing.Size(138, 15);
            label_YUVSize_StartUp.TabIndex = 115;
            label_YUVSize_StartUp.Text = "Capture Video Bit Depth";
            // 
            // comboBox_AudioChannel_Startup
            // 
            this.comboBox_AudioChannel_Startup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AudioChannel_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_AudioChannel_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_AudioChannel_Startup.FormattingEnabled = true;
            this.comboBox_AudioChannel_Startup.Location = new System.Drawing.Point(157, 79);
            this.comboBox_AudioChannel_Startup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_AudioChannel_Startup.Name = "comboBox_AudioChannel_Startup";
            this.comboBox_AudioChannel_Startup.Size = new System.Drawing.Size(163, 23);
            this.comboBox_AudioChannel_Startup.TabIndex = 10;
            // 
            // button_SearchListFile_Startup
            // 
            this.button_SearchListFile_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SearchListFile_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.button_SearchListFile_Startup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SearchListFile_Startup.Location = new System.Drawing.Point(598, 26);
            this.button_SearchListFile_Startup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_SearchListFile_Startup.Name = "button_SearchListFile_Startup";
            this.button_SearchListFile_Startup.Size = new System.Drawing.Size(36, 22);
            this.button_SearchListFile_Startup.TabIndex = 7;
            this.button_SearchListFile_Startup.Text = "...\r\n";
            this.button_SearchListFile_Startup.UseVisualStyleBackColor = true;
            this.button_SearchListFile_Startup.Click += new System.EventHandler(this.button_SearchListFile_Startup_Click);
            // 
            // linkLabel_ListFile1_Startup
            // 
            this.linkLabel_ListFile1_Startup.AccessibleDescription = "";
            this.linkLabel_ListFile1_Startup.AccessibleName = "";
            this.linkLabel_ListFile1_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.linkLabel_ListFile1_Startup.LinkArea = new System.Windows.Forms.LinkArea(0, 80);
            this.linkLabel_ListFile1_Startup.Location = new System.Drawing.Point(30, 32);
            this.linkLabel_ListFile1_Startup.Name = "linkLabel_ListFile1_Startup";
            this.linkLabel_ListFile1_Startup.Size = new System.Drawing.Size(687, 20);
            this.linkLabel_ListFile1_Startup.TabIndex = 1;
            this.linkLabel_ListFile1_Startup.TabStop = true;
            this.linkLabel_ListFile1_Startup.Text = "ListFile1";
            this.linkLabel_ListFile1_Startup.UseCompatibleTextRendering = true;
            this.linkLabel_ListFile1_Startup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ListFile1_Startup_LinkClicked);
            // 
            // linkLabel_ListFile2_Startup
            // 
            this.linkLabel_ListFile2_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.linkLabel_ListFile2_Startup.LinkArea = new System.Windows.Forms.LinkArea(0, 80);
            this.linkLabel_ListFile2_Startup.Location = new System.Drawing.Point(30, 65);
            this.linkLabel_ListFile2_Startup.Name = "linkLabel_ListFile2_Startup";
            this.linkLabel_ListFile2_Startup.Size = new System.Drawing.Size(687, 20);
            this.linkLabel_ListFile2_Startup.TabIndex = 2;
            this.linkLabel_ListFile2_Startup.TabStop = true;
            this.linkLabel_ListFile2_Startup.Text = "ListFile2";
            this.linkLabel_ListFile2_Startup.UseCompatibleTextRendering = true;
            this.linkLabel_ListFile2_Startup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ListFile2_Startup_LinkClicked);
            // 
            // linkLabel_ListFile3_Startup
            // 
            this.linkLabel_ListFile3_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.linkLabel_ListFile3_Startup.LinkArea = new System.Windows.Forms.LinkArea(0, 80);
            this.linkLabel_ListFile3_Startup.Location = new System.Drawing.Point(30, 98);
            this.linkLabel_ListFile3_Startup.Name = "linkLabel_ListFile3_Startup";
            this.linkLabel_ListFile3_Startup.Size = new System.Drawing.Size(687, 20);
            this.linkLabel_ListFile3_Startup.TabIndex = 3;
            this.linkLabel_ListFile3_Startup.TabStop = true;
            this.linkLabel_ListFile3_Startup.Text = "ListFile3";
            this.linkLabel_ListFile3_Startup.UseCompatibleTextRendering = true;
            this.linkLabel_ListFile3_Startup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ListFile3_Startup_LinkClicked);
            // 
            // linkLabel_ListFile4_Startup
            // 
            this.linkLabel_ListFile4_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.linkLabel_ListFile4_Startup.LinkArea = new System.Windows.Forms.LinkArea(0, 80);
            this.linkLabel_ListFile4_Startup.Location = new System.Drawing.Point(30, 130);
            this.linkLabel_ListFile4_Startup.Name = "linkLabel_ListFile4_Startup";
            this.linkLabel_ListFile4_Startup.Size = new System.Drawing.Size(687, 20);
            this.linkLabel_ListFile4_Startup.TabIndex = 4;
            this.linkLabel_ListFile4_Startup.TabStop = true;
            this.linkLabel_ListFile4_Startup.Text = "ListFile4";
            this.linkLabel_ListFile4_Startup.UseCompatibleTextRendering = true;
            this.linkLabel_ListFile4_Startup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ListFile4_Startup_LinkClicked);
            // 
            // linkLabel_ListFile5_Startup
            // 
            this.linkLabel_ListFile5_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.linkLabel_ListFile5_Startup.LinkArea = new System.Windows.Forms.LinkArea(0, 80);
            this.linkLabel_ListFile5_Startup.Location = new System.Drawing.Point(30, 162);
            this.linkLabel_ListFile5_Startup.Name = "linkLabel_ListFile5_Startup";
            this.linkLabel_ListFile5_Startup.Size = new System.Drawing.Size(687, 20);
            this.linkLabel_ListFile5_Startup.TabIndex = 5;
            this.linkLabel_ListFile5_Startup.TabStop = true;
            this.linkLabel_ListFile5_Startup.Text = "ListFile5";
            this.linkLabel_ListFile5_Startup.UseCompatibleTextRendering = true;
            this.linkLabel_ListFile5_Startup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ListFile5_Startup_LinkClicked);
            // 
            // textBox_ListFileName_Startup
            // 
            this.textBox_ListFileName_Startup.AllowDrop = true;
            this.textBox_ListFileName_Startup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ListFileName_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_ListFileName_Startup.Location = new System.Drawing.Point(89, 27);
            this.textBox_ListFileName_Startup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ListFileName_Startup.MaxLength = 256;
            this.textBox_ListFileName_Startup.Name = "textBox_ListFileName_Startup";
            this.textBox_ListFileName_Startup.Size = new System.Drawing.Size(506, 21);
            this.textBox_ListFileName_Startup.TabIndex = 6;
            this.textBox_ListFileName_Startup.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_XMLFileName_DragDrop);
            this.textBox_ListFileName_Startup.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_EscapePath_Validating);
            this.textBox_ListFileName_Startup.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter_StartUp);
            // 
            // groupBox_NewFileName_Startup
            // 
            this.groupBox_NewFileName_Startup.Controls.Add(this.groupBox_Preprocess);
            this.groupBox_NewFileName_Startup.Controls.Add(this.comboBox_YUVSize_StartUp);
            this.groupBox_NewFileName_Startup.Controls.Add(label_YUVSize_StartUp);
            this.groupBox_NewFileName_Startup.Controls.Add(this.button_NewListFile_Startup);
            this.groupBox_NewFileName_Startup.Controls.Add(this.comboBox_AudioChannel_Startup);
            this.groupBox_NewFileName_Startup.Controls.Add(label_VideoFormat_Startup);
            this.groupBox_NewFileName_Startup.Controls.Add(label_AudioChannel_Startup);
            this.groupBox_NewFileName_Startup.Controls.Add(this.comboBox_VideoFormat_Startup);
            this.groupBox_NewFileName_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_NewFileName_Startup.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_NewFileName_Startup.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_NewFileName_Startup.Location = new System.Drawing.Point(20, 329);
            this.groupBox_NewFileName_Startup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_NewFileName_Startup.Name = "groupBox_NewFileName_Startup";
            this.groupBox_NewFileName_Startup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_NewFileName_Startup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox_NewFileName_Startup.Size = new System.Drawing.Size(745, 135);
            this.groupBox_NewFileName_Startup.TabIndex = 8;
            this.groupBox_NewFileName_Startup.TabStop = false;
            this.groupBox_NewFileName_Startup.Text = "Select New Capture Project File";
            // 
            // groupBox_Preprocess
            // 
            this.groupBox_Preprocess.Controls.Add(this.comboBox_CroppingLines);
            this.groupBox_Preprocess.Controls.Add(this.label_CroppingLines);
            this.groupBox_Preprocess.Controls.Add(this.comboBox_FieldOrder);
            this.groupBox_Preprocess.Controls.Add(this.label_FieldOrder);
            this.groupBox_Preprocess.Location = new System.Drawing.Point(470, 11);
            this.groupBox_Preprocess.Name = "groupBox_Preprocess";
            this.groupBox_Preprocess.Size = new System.Drawing.Size(269, 86);
            this.groupBox_Preprocess.TabIndex = 11;
            this.groupBox_Preprocess.TabStop = false;
            this.groupBox_Preprocess.Text = "Preprocess Setting";
            // 
            // comboBox_CroppingLines
            // 
            this.comboBox_CroppingLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CroppingLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_CroppingLines.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_CroppingLines.FormattingEnabled = true;
            this.comboBox_CroppingLines.Location = new System.Drawing.Point(110, 51);
            this.comboBox_CroppingLines.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_CroppingLines.Name = "comboBox_CroppingLines";
            this.comboBox_CroppingLines.Size = new System.Drawing.Size(137, 23);
            this.comboBox_CroppingLines.TabIndex = 12;
            // 
            // label_CroppingLines
            // 
            this.label_CroppingLines.AutoSize = true;
            this.label_CroppingLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_CroppingLines.Font = new System.Drawing.Font("Arial", 9F);
            this.label_CroppingLines.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_CroppingLines.Location = new System.Drawing.Point(20, 54);
            this.label_CroppingLines.Name = "label_CroppingLines";
            this.label_CroppingLines.Size = new System.Drawing.Size(92, 15);
            this.label_CroppingLines.TabIndex = 111;
            this.label_CroppingLines.Text = "Cropping Lines";
            // 
            // comboBox_FieldOrder
            // 
            this.comboBox_FieldOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FieldOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_FieldOrder.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_FieldOrder.FormattingEnabled = true;
            this.comboBox_FieldOrder.Location = new System.Drawing.Point(110, 25);
            this.comboBox_FieldOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_FieldOrder.Name = "comboBox_FieldOrder";
            this.comboBox_FieldOrder.Size = new System.Drawing.Size(137, 23);
            this.comboBox_FieldOrder.TabIndex = 11;
            // 
            // label_FieldOrder
            // 
            this.label_FieldOrder.AutoSize = true;
            this.label_FieldOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_FieldOrder.Font = new System.Drawing.Font("Arial", 9F);
            this.label_FieldOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FieldOrder.Location = new System.Drawing.Point(20, 30);
            this.label_FieldOrder.Name = "label_FieldOrder";
            this.label_FieldOrder.Size = new System.Drawing.Size(68, 15);
            this.label_FieldOrder.TabIndex = 109;
            this.label_FieldOrder.Text = "Field Order";
            // 
            // comboBox_YUVSize_StartUp
            // 
            this.comboBox_YUVSize_StartUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_YUVSize_StartUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_YUVSize_StartUp.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_YUVSize_StartUp.FormattingEnabled = true;
            this.comboBox_YUVSize_StartUp.Location = new System.Drawing.Point(157, 54);
            this.comboBox_YUVSize_StartUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_YUVSize_StartUp.Name = "comboBox_YUVSize_StartUp";
            this.comboBox_YUVSize_StartUp.Size = new System.Drawing.Size(94, 23);
            this.comboBox_YUVSize_StartUp.TabIndex = 9;
            // 
            // button_NewListFile_Startup
            // 
            this.button_NewListFile_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_NewListFile_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.button_NewListFile_Startup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_NewListFile_Startup.Location = new System.Drawing.Point(664, 103);
            this.button_NewListFile_Startup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_NewListFile_Startup.Name = "button_NewListFile_Startup";
            this.button_NewListFile_Startup.Size = new System.Drawing.Size(75, 27);
            this.button_NewListFile_Startup.TabIndex = 13;
            this.button_NewListFile_Startup.Text = "&New";
            this.button_NewListFile_Startup.UseVisualStyleBackColor = true;
            this.button_NewListFile_Startup.Click += new System.EventHandler(this.button_NewListFile_Startup_Click);
            // 
            // comboBox_VideoFormat_Startup
            // 
            this.comboBox_VideoFormat_Startup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VideoFormat_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_VideoFormat_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_VideoFormat_Startup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBox_VideoFormat_Startup.FormattingEnabled = true;
            this.comboBox_VideoFormat_Startup.IntegralHeight = false;
            this.comboBox_VideoFormat_Startup.Location = new System.Drawing.Point(157, 29);
            this.comboBox_VideoFormat_Startup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_VideoFormat_Startup.MaxDropDownItems = 15;
            this.comboBox_VideoFormat_Startup.Name = "comboBox_VideoFormat_Startup";
            this.comboBox_VideoFormat_Startup.Size = new System.Drawing.Size(294, 23);
            this.comboBox_VideoFormat_Startup.TabIndex = 8;
            this.comboBox_VideoFormat_Startup.SelectedIndexChanged += new System.EventHandler(this.comboBox_VideoFormat_Startup_SelectedIndexChanged);
            // 
            // groupBox_SearchFileName_Startup
            // 
            this.groupBox_SearchFileName_Startup.Controls.Add(this.button_OpenProjectFile_Startup);
            this.groupBox_SearchFileName_Startup.Controls.Add(this.textBox_ListFileName_Startup);
            this.groupBox_SearchFileName_Startup.Controls.Add(this.button_SearchListFile_Startup);
            this.groupBox_SearchFileName_Startup.Controls.Add(label_SearchFileName_Startup);
            this.groupBox_SearchFileName_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_SearchFileName_Startup.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SearchFileName_Startup.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_SearchFileName_Startup.Location = new System.Drawing.Point(20, 262);
            this.groupBox_SearchFileName_Startup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_SearchFileName_Startup.Name = "groupBox_SearchFileName_Startup";
            this.groupBox_SearchFileName_Startup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_SearchFileName_Startup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox_SearchFileName_Startup.Size = new System.Drawing.Size(745, 59);
            this.groupBox_SearchFileName_Startup.TabIndex = 6;
            this.groupBox_SearchFileName_Startup.TabStop = false;
            this.groupBox_SearchFileName_Startup.Text = "Open Capture Project File";
            // 
            // button_OpenProjectFile_Startup
            // 
            this.button_OpenProjectFile_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OpenProjectFile_Startup.Font = new System.Drawing.Font("Arial", 9F);
            this.button_OpenProjectFile_Startup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_OpenProjectFile_Startup.Location = new System.Drawing.Point(664, 24);
            this.button_OpenProjectFile_Startup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_OpenProjectFile_Startup.Name = "button_OpenProjectFile_Startup";
            this.button_OpenProjectFile_Startup.Size = new System.Drawing.Size(75, 27);
            this.button_OpenProjectFile_Startup.TabIndex = 8;
            this.button_OpenProjectFile_Startup.Text = "&Open";
            this.button_OpenProjectFile_Startup.UseVisualStyleBackColor = true;
            this.button_OpenProjectFile_Startup.Click += new System.EventHandler(this.button_OpenProjectFile_Startup_Click);
            // 
            // groupBox_SelectFileName_Startup
            // 
            this.groupBox_SelectFileName_Startup.Controls.Add(this.linkLabel_ListFile3_Startup);
            this.groupBox_SelectFileName_Startup.Controls.Add(this.linkLabel_ListFile1_Startup);
            this.groupBox_SelectFileName_Startup.Controls.Add(this.linkLabel_ListFile2_Startup);
            this.groupBox_SelectFileName_Startup.Controls.Add(this.linkLabel_ListFile4_Startup);
            this.groupBox_SelectFileName_Startup.Controls.Add(this.linkLabel_ListFile5_Startup);
            this.groupBox_SelectFileName_Startup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_SelectFileName_Startup.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SelectFileName_Startup.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_SelectFileName_Startup.Location = new System.Drawing.Point(20, 58);
            this.groupBox_SelectFileName_Startup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_SelectFileName_Startup.Name = "groupBox_SelectFileName_Startup";
            this.groupBox_SelectFileName_Startup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_SelectFileName_Startup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox_SelectFileName_Startup.Size = new System.Drawing.Size(745, 198);
            this.groupBox_SelectFileName_Startup.TabIndex = 0;
            this.groupBox_SelectFileName_Startup.TabStop = false;
            this.groupBox_SelectFileName_Startup.Text = "Select Used Capture Project File";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 9F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(777, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.optionToolStripMenuItem.Text = "&Option";
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.setupToolStripMenuItem.Text = "Capture &Setup";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.versionToolStripMenuItem.Text = "&Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // Form_StartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(777, 475);
            this.Controls.Add(this.groupBox_SelectFileName_Startup);
            this.Controls.Add(this.groupBox_SearchFileName_Startup);
            this.Controls.Add(this.groupBox_NewFileName_Startup);
            this.Controls.Add(label_Message_Startup);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Form_StartUp";
            this.Text = "Start Up Capture Control";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_StartUp_Closing);
            this.groupBox_NewFileName_Startup.ResumeLayout(false);
            this.groupBox_NewFileName_Startup.PerformLayout();
            this.groupBox_Preprocess.ResumeLayout(false);
            this.groupBox_Preprocess.PerformLayout();
            this.groupBox_SearchFileName_Startup.ResumeLayout(false);
            this.groupBox_SearchFileName_Startup.PerformLayout();
            this.groupBox_SelectFileName_Startup.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

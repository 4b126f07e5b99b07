/*
 * Builds a dialog of path rows, filled from the ini when opened from the menu and otherwise from
 * defaults beside the program, plus a choice of capture board. Finish checks that no row is blank,
 * creates the missing folders and list files, and then writes the settings. An exception from
 * either step shows an error and leaves the dialog open. Creation runs first, so the ini is
 * written only once every folder and list exists. CParseIni is the shared state: it is read in the
 * constructor, filled from the rows and written in WriteSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Setup wizard: asks for the folders and files that the main window's setup check needs
    /// (defaults beside the program), creates the folders and empty list files that don't exist,
    /// and writes BAEVX1000.ini through ParseIni and, when missing, an initial BAEVX1000.ml.
    /// Opened from the menu (bFromMenu true) it starts from the current settings.
    /// </summary>
    public class SystemSetupWizard : Form
    {
        /// <summary>
        /// Jump list setting stored when the ini holds none, or one of a different length.
        /// </summary>
        private const string JUMPLISTDEFAULT = "11111111111111111111";
        // Board numbers of the capture board combo, in item order (as System Setup maps them).
        private static readonly int[] BOARD_NUMBER = { 1, 4, 5, 6 };

        private bool m_bFromMenu;
        /// <summary>
        /// Holds the ini values: read in the constructor only for a menu launch, then overwritten
        /// from the rows and written by WriteSettings.
        /// </summary>
        private ParseIni CParseIni = new ParseIni();
        private ErrorMessage CErrorMessage = new ErrorMessage();

        // One row per path: label, ini value, default name beside the program, folder or file.
        private TextBox textBox_OutputStream, textBox_Projectdata, textBox_Capture, textBox_SourceInformation, textBox_VisultView;
        private TextBox textBox_SourceList, textBox_JobList, textBox_PreprocessJobList, textBox_SlideShowJobList;
        private TextBox textBox_UserScalingList, textBox_UserQMatrix, textBox_Bitmap1920, textBox_Bitmap1280, textBox_BitmapSD;
        private ComboBox comboBox_SDIBoard;
        private Button button_Finish;
        private Button button_Cancel;
        /// <summary>
        /// Layout cursor giving the top of the next row. Each AddRow advances it by 28, so the
        /// order of the calls sets the order of the rows on screen.
        /// </summary>
        private int m_iTop = 12;

        public SystemSetupWizard(bool bFromMenu)
        {
            m_bFromMenu = bFromMenu;
            // The ini path is fixed beside the program, and the file is read only when the wizard
            // is opened from the menu.
            CParseIni.m_InitFilename = Application.StartupPath + "\\BAEVX1000.ini";
            if (m_bFromMenu)
            {
                CParseIni.ReadIniFile();
            }
            InitializeComponent();
        }

        /// <summary>
        /// Worked layout: 14 rows starting at top 12 end at 12 + 14 × 28 = 404. The board row sits
        /// there and moves the cursor to 444 for the buttons, and the client height is 444 + 38 =
        /// 482. The stored board number becomes a combo index through BOARD_NUMBER; a value that
        /// isn't a number, or isn't in the table, selects the first item.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Arial", 9F);
            this.Text = "System Setup Wizard";
            this.Name = "SystemSetupWizard";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            textBox_OutputStream = AddRow("Output Stream Folder", CParseIni.m_OutputStream_pathname, "OutputStream", true);
            textBox_Projectdata = AddRow("Project Data Folder", CParseIni.m_Projectdata_pathname, "ProjectData", true);
            textBox_Capture = AddRow("Capture File Folder", CParseIni.m_Output_capture_file_pathname, "Capture", true);
            textBox_SourceInformation = AddRow("Source Information Folder", CParseIni.m_Source_Information_pathname, "SourceInformation", true);
            textBox_VisultView = AddRow("Result View Folder", CParseIni.m_Visult_View_pathname, "ResultView", true);
            textBox_SourceList = AddRow("Source List", CParseIni.m_Source_List_filename, "BAEVX1000_SourceList.xml", false);
            textBox_JobList = AddRow("Job List", CParseIni.m_Job_List_filename, "JobList.xml", false);
            textBox_PreprocessJobList = AddRow("Preprocess Job List", CParseIni.m_Preprocess_Job_List_filename, "PreprocessJobList.xml", false);
            textBox_SlideShowJobList = AddRow("Slide Show Job List", CParseIni.m_SlideShow_Job_List_filename, "SlideShowJobList.xml", false);
            textBox_UserScalingList = AddRow("Default User Scaling List", CParseIni.m_UserScalingList_filename, "ScalingList.bin", false);
            textBox_UserQMatrix = AddRow("Default User QMatrix", CParseIni.m_UserQMatrix_filename, "QMatrix.bin", false);
            textBox_Bitmap1920 = AddRow("Stream ID Bitmap 1920x1080", m_bFromMenu ? CParseIni.m_Bitmap_1920_pathname : null, "Bitmap1920.bmp", false);
            textBox_Bitmap1280 = AddRow("Stream ID Bitmap 1280x720", m_bFromMenu ? CParseIni.m_Bitmap_1280_pathname : null, "Bitmap1280.bmp", false);
            textBox_BitmapSD = AddRow("Stream ID Bitmap 720x480", m_bFromMenu ? CParseIni.m_Bitmap_SD_pathname : null, "Bitmap720.bmp", false);

            Label label_Board = new Label();
            label_Board.Text = "Video Capture Board";
            label_Board.SetBounds(12, m_iTop + 3, 170, 18);
            comboBox_SDIBoard = new ComboBox();
            comboBox_SDIBoard.Name = "comboBox_SDIBoard";
            comboBox_SDIBoard.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_SDIBoard.Items.AddRange(new object[] { "1 : Decklink(SDI)", "2 : Intensity", "3 : Decklink Extreme(SDI)", "4 : Decklink Extreme(HDMI)" });
            comboBox_SDIBoard.SetBounds(185, m_iTop, 200, 23);
            int board;
            int index = int.TryParse(CParseIni.m_Selected_board, out board) ? Array.IndexOf(BOARD_NUMBER, board) : -1;
            comboBox_SDIBoard.SelectedIndex = index < 0 ? 0 : index;
            this.Controls.Add(label_Board);
            this.Controls.Add(comboBox_SDIBoard);
            m_iTop += 40;

            button_Finish = new Button();
            button_Finish.Name = "button_Finish";
            button_Finish.Text = "&Finish";
            button_Finish.SetBounds(440, m_iTop, 80, 26);
            button_Finish.Click += new EventHandler(button_Finish_Click);
            button_Cancel = new Button();
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Text = "&Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.SetBounds(525, m_iTop, 80, 26);
            this.Controls.Add(button_Finish);
            this.Controls.Add(button_Cancel);
            this.AcceptButton = button_Finish;
            this.CancelButton = button_Cancel;
            this.ClientSize = new Size(620, m_iTop + 38);
            this.ResumeLayout(false);
        }

        /// <summary>Adds one labelled path row with a browse button; empty values get the default beside the program.</summary>
        private TextBox AddRow(string caption, string value, string defaultName, bool bFolder)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, m_iTop + 3, 170, 18);
            TextBox textBox = new TextBox();
            // The Name drops the spaces from the caption, so "Job List" gives textBox_JobList. The
            // Tag keeps the caption for the blank-row error in button_Finish_Click.
            textBox.Name = "textBox_" + caption.Replace(" ", "");
            textBox.Tag = caption;
            // An empty value becomes the startup folder, with any forward slashes turned into
            // backslashes, plus the default name; for example, JobList.xml directly in the
            // program's folder.
            textBox.Text = String.IsNullOrEmpty(value) ? Application.StartupPath.Replace('/', '\\') + "\\" + defaultName : value;
            textBox.SetBounds(185, m_iTop, 380, 21);
            Button button = new Button();
            button.Text = "...";
            button.SetBounds(570, m_iTop - 1, 35, 23);
            // Each button carries its own text box in Tag, so one browse handler of each kind
            // serves every row.
            button.Tag = textBox;
            if (bFolder)
            {
                button.Click += new EventHandler(button_BrowseFolder_Click);
            }
            else
            {
                button.Click += new EventHandler(button_BrowseFile_Click);
            }
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            this.Controls.Add(button);
            m_iTop += 28;
            return textBox;
        }

        /// <summary>The browse button of a folder row: its text box is in the button's Tag.</summary>
        private void button_BrowseFolder_Click(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)((Button)sender).Tag;
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The browser opens at the folder already typed in the row.
                dlg.SelectedPath = textBox.Text;
                if (dlg.ShowDialog() == DialogResult.OK) textBox.Text = dlg.SelectedPath;
            }
        }

        /// <summary>The browse button of a file row: its text box is in the button's Tag.</summary>
        private void button_BrowseFile_Click(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)((Button)sender).Tag;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Turned off so that a list file which doesn't exist yet can be named; Finish
                // creates it.
                dlg.CheckFileExists = false;
                dlg.FileName = textBox.Text;
                if (dlg.ShowDialog() == DialogResult.OK) textBox.Text = dlg.FileName;
            }
        }

        private void button_Finish_Click(object sender, EventArgs e)
        {
            TextBox[] all = { textBox_OutputStream, textBox_Projectdata, textBox_Capture, textBox_SourceInformation, textBox_VisultView,
                textBox_SourceList, textBox_JobList, textBox_PreprocessJobList, textBox_SlideShowJobList,
                textBox_UserScalingList, textBox_UserQMatrix, textBox_Bitmap1920, textBox_Bitmap1280, textBox_BitmapSD };
            foreach (TextBox box in all)
            {
                // Rows are checked in screen order. The first blank or whitespace-only row is
                // named and focused, and nothing is created or written until every row is filled.
                if (box.Text.Trim().Length == 0)
                {
                    CErrorMessage.Show("ER_2001", "\r\n" + box.Tag);
                    box.Focus();
                    return;
                }
            }
            try
            {
                // If creating a folder or list throws, the ini isn't written, but the folders
                // already made stay.
                CreateFoldersAndLists();
                WriteSettings();
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_0004", ex.Message);
                return;
            }
            // Setting DialogResult before Close lets a ShowDialog caller see OK; the Cancel button
            // sets Cancel on its own.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Creates the folders and the empty source and job lists that don't exist yet.</summary>
        private void CreateFoldersAndLists()
        {
            foreach (TextBox box in new TextBox[] { textBox_OutputStream, textBox_Projectdata, textBox_Capture, textBox_SourceInformation, textBox_VisultView })
            {
                // CreateDirectory also makes any missing parent folders, and does nothing when the
                // folder exists.
                Directory.CreateDirectory(box.Text.Trim());
            }
            if (!File.Exists(textBox_SourceList.Text.Trim()))
            {
                // A new, empty ParseSourceList writes a list with no folders; an existing source
                // list is never overwritten.
                new ParseSourceList().Write(textBox_SourceList.Text.Trim());
            }
            // The job list writers only rewrite an existing file: an empty file is created first.
            foreach (TextBox box in new TextBox[] { textBox_JobList, textBox_SlideShowJobList })
            {
                if (!File.Exists(box.Text.Trim()))
                {
                    File.WriteAllText(box.Text.Trim(), "");
                    new ParseJobList().WritejobListFile(box.Text.Trim());
                }
            }
            if (!File.Exists(textBox_PreprocessJobList.Text.Trim()))
            {
                // The preprocess list follows the same create-then-write pattern with its own
                // writer.
                File.WriteAllText(textBox_PreprocessJobList.Text.Trim(), "");
                new ParsePreprocessJobList().WritejobListFile(textBox_PreprocessJobList.Text.Trim());
            }
        }

        /// <summary>Writes BAEVX1000.ini (numbers where the windows parse them) and an initial BAEVX1000.ml.</summary>
        private void WriteSettings()
        {
            CParseIni.m_OutputStream_pathname = textBox_OutputStream.Text.Trim();
            CParseIni.m_Projectdata_pathname = textBox_Projectdata.Text.Trim();
            CParseIni.m_Output_capture_file_pathname = textBox_Capture.Text.Trim();
            CParseIni.m_Source_Information_pathname = textBox_SourceInformation.Text.Trim();
            CParseIni.m_Visult_View_pathname = textBox_VisultView.Text.Trim();
            CParseIni.m_Source_List_filename = textBox_SourceList.Text.Trim();
            CParseIni.m_Job_List_filename = textBox_JobList.Text.Trim();
            CParseIni.m_Preprocess_Job_List_filename = textBox_PreprocessJobList.Text.Trim();
            CParseIni.m_SlideShow_Job_List_filename = textBox_SlideShowJobList.Text.Trim();
            CParseIni.m_UserScalingList_filename = textBox_UserScalingList.Text.Trim();
            CParseIni.m_UserQMatrix_filename = textBox_UserQMatrix.Text.Trim();
            CParseIni.m_Bitmap_1920_pathname = textBox_Bitmap1920.Text.Trim();
            CParseIni.m_Bitmap_1280_pathname = textBox_Bitmap1280.Text.Trim();
            CParseIni.m_Bitmap_SD_pathname = textBox_BitmapSD.Text.Trim();
            // Maps the combo index back to a board number through the same table, so index 2 gives
            // "5"; Math.Max turns an unselected -1 into the first entry.
            CParseIni.m_Selected_board = BOARD_NUMBER[Math.Max(0, comboBox_SDIBoard.SelectedIndex)].ToString();

            // Values that the wizard doesn't ask for keep what the file holds, else their defaults.
            if (String.IsNullOrEmpty(CParseIni.m_Version)) CParseIni.m_Version = Application.ProductVersion;
            // Default keeps a non-empty stored value and fills in only missing ones, so a menu run
            // preserves these settings.
            CParseIni.m_Com_port = Default(CParseIni.m_Com_port, "1");
            CParseIni.m_Customize_available_ratio = Default(CParseIni.m_Customize_available_ratio, "10");
            CParseIni.m_BDMV_default_set_size = Default(CParseIni.m_BDMV_default_set_size, "25000");
            CParseIni.m_DVD_default_set_size = Default(CParseIni.m_DVD_default_set_size, "4700");
            CParseIni.m_Selected_bmp_position = Default(CParseIni.m_Selected_bmp_position, "0");
            // A setting of any length other than the default's is replaced whole.
            if (CParseIni.m_Jumplist_setting == null || CParseIni.m_Jumplist_setting.Length != JUMPLISTDEFAULT.Length)
            {
                CParseIni.m_Jumplist_setting = JUMPLISTDEFAULT;
            }
            if (!CParseIni.WriteINIXML())
            {
                // Turned into an exception so that button_Finish_Click shows it, with the ini path
                // as the message.
                throw new IOException(Application.StartupPath + "\\BAEVX1000.ini");
            }

            string mailFile = Application.StartupPath + "\\BAEVX1000.ml";
            // The mail settings file is created only once, with sending, attachments,
            // authentication and SSL off and the port set to 25; an existing file is left
            // untouched.
            if (!File.Exists(mailFile))
            {
                ParseMail CParseMail = new ParseMail();
                CParseMail.m_Send = "0";
                CParseMail.m_To = "";
                CParseMail.m_From = "";
                CParseMail.m_Smtp = "";
                CParseMail.m_Subject = "";
                CParseMail.m_Body = "";
                CParseMail.m_Attach = "0";
                CParseMail.m_SmtpAuth = "0";
                CParseMail.m_SmtpLogin = "";
                CParseMail.m_SmtpPass = "";
                CParseMail.m_SmtpPort = "25";
                CParseMail.m_SmtpSSL = "0";
                CParseMail.WriteINIXML(mailFile);
            }
        }

        private static string Default(string value, string def)
        {
            // Null and empty both count as missing.
            return String.IsNullOrEmpty(value) ? def : value;
        }
    }
}

/*
 * A settings dialog that shows the shared ParseIni settings and the mail settings file in tabbed
 * controls, and writes both back when the user confirms. SystemSetup_Load copies the ini values
 * into the controls, turning stored codes into combo indices and check states. ReadMailInf then
 * fills the mail tab from the file named by m_MailFile, so that path has to be set before the form
 * loads and before OK is pressed. OK checks the mail tab, writes the mail file through
 * UpdateMailFile, copies the controls back into CParseIni through UpdateData using the reverse
 * mappings, and saves with WriteINIXML. The other handlers browse for paths, accept dropped files
 * and folders, edit the three folder lists, reset groups of fields to defaults, enable or disable
 * dependent controls, and send a test mail.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalriBex;
using CommonCtrlLib;
using CommonCtrlLibForm;
using System.Collections.Generic;
using BAEVX1000;

namespace HybridEncoder
{
	public partial class SystemSetup : System.Windows.Forms.Form
	{
        /// <summary>
        /// Twenty characters, one for each jump list check box in the order SetJumpListCheckBox
        /// uses. All '1' checks every box, including the four positions that share checkBox_Dummy.
        /// </summary>
        public const string JUMPLISTDEFAULT = "11111111111111111111";
        /// <summary>
        /// These are the fallbacks for the two Lustia Black level boxes. UpdateData writes them
        /// when a box is left empty, and button_ResetLustia_Click puts them back into the boxes.
        /// </summary>
        public const string LUSTIABLACK_DEF_10LEVEL = "80";
        public const string LUSTIABLACK_DEF_8LEVEL = "16";
        /// <summary>
        /// Path of the mail settings file, set from outside only through m_MailFile. ReadMailInf
        /// reads it at load and UpdateMailFile writes it on OK, so it must be assigned before the
        /// form is shown.
        /// </summary>
        private string MailFile;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_Path;
		private System.Windows.Forms.TabPage tabPage_Setting;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_DestPath;
		private System.Windows.Forms.TextBox textBox_Dest;
		private System.Windows.Forms.Button button_InterPath;
		private System.Windows.Forms.TextBox textBox_Inter;
		private System.Windows.Forms.Label label_ProjectData;
		private System.Windows.Forms.Label label_Dest;
		private System.Windows.Forms.Button button_SourceInformation;
		private System.Windows.Forms.TextBox textBox_SourceInformation;
		private System.Windows.Forms.Label label_SourceInformation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label_CaptureFile;
		private System.Windows.Forms.Button button_CaptureFile;
		private System.Windows.Forms.TextBox textBox_CaptureFile;
		private System.Windows.Forms.GroupBox groupBox_MultiSelect;
		private System.Windows.Forms.Button button_Delete;
		private System.Windows.Forms.Button button_Edit;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.GroupBox groupBox_VENC;
		private System.Windows.Forms.ListView listView_VENC;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.GroupBox groupBox_SENC;
		private System.Windows.Forms.ListView listView_SENC;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox groupBox_StillImage;
		private System.Windows.Forms.ListView listView_StillImage;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.RadioButton radioButton_VENC;
		private System.Windows.Forms.RadioButton radioButton_SENC;
		private System.Windows.Forms.RadioButton radioButton_StillImage;
		private System.Windows.Forms.GroupBox groupBox_Output;
		private System.Windows.Forms.GroupBox groupBox_SetSize;
		private System.Windows.Forms.Label label_MB2;
		private System.Windows.Forms.Label label_MB1;
		private NumTextBox numTextBox_DVD;
		private NumTextBox numTextBox_BDMV;
		private System.Windows.Forms.Label label_BDMV;
		private System.Windows.Forms.Label label_DVD;
		private System.Windows.Forms.GroupBox groupBox_SDI;
		private System.Windows.Forms.Label label_SDIBoard;
		private System.Windows.Forms.ComboBox comboBox_SDIBoard;
		private System.Windows.Forms.Label label_COMPort;
		private System.Windows.Forms.ComboBox comboBox_Com;
		private System.Windows.Forms.GroupBox groupBox_SettingFilename;
		private System.Windows.Forms.TextBox textBox_UserScaling;
		private System.Windows.Forms.Label label_SourceList;
		private System.Windows.Forms.TextBox textBox_SourceList;
		private System.Windows.Forms.Button button_UserScalingList;
		private System.Windows.Forms.Button button_SourceList;
		private System.Windows.Forms.Label label_UserScalingList;
		private System.Windows.Forms.GroupBox groupBox_Jumplist;
		private System.Windows.Forms.Button button_Reset;
		private System.Windows.Forms.GroupBox groupBox_Common;
		private System.Windows.Forms.CheckBox checkBox_CS;
		private System.Windows.Forms.CheckBox checkBox_User_Customize;
		private System.Windows.Forms.CheckBox checkBox_Access;
		private System.Windows.Forms.CheckBox checkBox_User_Review;
		private System.Windows.Forms.CheckBox checkBox_Picture;
		private System.Windows.Forms.CheckBox checkBox_Rate;
		private System.Windows.Forms.CheckBox checkBox_Auto;
		private System.Windows.Forms.GroupBox groupBox_AVC;
		private System.Windows.Forms.CheckBox checkBox_Trailing;
		private System.Windows.Forms.CheckBox checkBox_Refreshing;
		private System.Windows.Forms.CheckBox checkBox_MBRC;
		private System.Windows.Forms.CheckBox checkBox_DCTSize;
		private System.Windows.Forms.CheckBox checkBox_DBF;
		private System.Windows.Forms.CheckBox checkBox_Scaling;
		private System.Windows.Forms.CheckBox checkBox_GIMode;
		private System.Windows.Forms.GroupBox groupBox_MPEG2;
		private System.Windows.Forms.CheckBox checkBox_QMatrix;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.TextBox textBox_DefaultUserQMatrix;
		private System.Windows.Forms.Button button_QMatrix;
		private System.Windows.Forms.Label label_DefaultQmatrix;
		private CommonCtrlLib.ChckNumericUpDown chckNumericUpDown_Customize_Available;
		private System.Windows.Forms.Label label_Customize_Available;
		private System.Windows.Forms.Label label_Percent;
		private System.Windows.Forms.Button button_JobList;
		private System.Windows.Forms.TextBox textBox_JobList;
		private System.Windows.Forms.Label label_JobList;
		private System.Windows.Forms.Button button_Initialize;
		private System.Windows.Forms.Button button_Preprocess_JobList;
		private System.Windows.Forms.TextBox textBox_Preprocess_JobList;
		private System.Windows.Forms.Label label_Preprocess_JobList;
		private System.Windows.Forms.TabPage tabPage_Mail;
		private System.Windows.Forms.GroupBox groupBox_Mail;
		private System.Windows.Forms.CheckBox checkBox_Abnormal;
		private System.Windows.Forms.RichTextBox richTextBox_Body;
		private System.Windows.Forms.TextBox textBox_Subject;
		private System.Windows.Forms.TextBox textBox_SMTP;
		private System.Windows.Forms.TextBox textBox_From;
		private System.Windows.Forms.TextBox textBox_To;
		private System.Windows.Forms.Label label_Attch;
		private System.Windows.Forms.Label label_Body;
		private System.Windows.Forms.Label label_Subject;
		private System.Windows.Forms.Label label_SMTP;
		private System.Windows.Forms.Label label_From;
		private System.Windows.Forms.Label label_To;
		private System.Windows.Forms.CheckBox checkBox_Attachment;
		private System.Windows.Forms.Button button_Test;
		private System.Windows.Forms.CheckBox checkBox_Mail;
		private System.Windows.Forms.Label label_Opportunity;
		private System.Windows.Forms.CheckBox checkBox_Normal;
		private System.Windows.Forms.GroupBox groupBox_band;
		private System.Windows.Forms.CheckBox checkBox_Chroma;
        private System.Windows.Forms.CheckBox checkBox_LumaOver;
		private System.Windows.Forms.CheckBox checkBox_LumaUnder;
		private System.Windows.Forms.Button button_SlideShow_JobList;
		private System.Windows.Forms.TextBox textBox_SlideShow_Joblist;
		private System.Windows.Forms.Label label_SlideShow;
		private System.Windows.Forms.CheckBox checkBox_Progressive;
		private System.Windows.Forms.GroupBox groupBox_SMTPAuth;
		private System.Windows.Forms.CheckBox checkBox_SMTPAuth;
		private System.Windows.Forms.TextBox textBox_SMTPPassword;
		private System.Windows.Forms.Label label_SMTPPassword;
		private System.Windows.Forms.TextBox textBox_SMTPLogin;
		private System.Windows.Forms.Label label_SMTPLogin;
		private System.Windows.Forms.GroupBox groupBox_Advanced;
		private System.Windows.Forms.CheckBox checkBox_SMTPSSL;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_SMTPDefault;
		private CommonCtrlLibForm.NumTextBox numTextBox_SMTPPort;
		private System.Windows.Forms.CheckBox checkBox_Dummy;
		private System.Windows.Forms.Button button_VisultView;
		private System.Windows.Forms.TextBox textBox_VisultView;
		private System.Windows.Forms.Label label_VisultView;
		private System.Windows.Forms.CheckBox checkBox_Finalize;
		private System.Windows.Forms.RadioButton radioButtonLustia;
		private System.Windows.Forms.RadioButton radioButtonSmartLuminance;
		private System.Windows.Forms.GroupBox groupBoxLustiaBlack;
		private System.Windows.Forms.CheckBox checkBox_LustiaBlack;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private CommonCtrlLibForm.NumTextBox numTextBoxBlack8Level;
		private CommonCtrlLibForm.NumTextBox numTextBoxBlack10Level;
		private System.Windows.Forms.Button button_ResetLustia;
        private System.Windows.Forms.TabPage tabPage_Draw;
        private System.Windows.Forms.GroupBox groupBox_Bitmap_filepath;
        private System.Windows.Forms.Label label_SD_under;
        private System.Windows.Forms.Button button_SD_bitmap;
        private System.Windows.Forms.TextBox textBox_SD_text;
        private System.Windows.Forms.Button button_1280_720_bitmap;
        private System.Windows.Forms.TextBox textBox_1280_720_text;
        private System.Windows.Forms.Label label_1280_720;
        private System.Windows.Forms.Label label_1920_1080;
        private System.Windows.Forms.TextBox textBox_1920_1080_text;
        private System.Windows.Forms.Button button_1920_1080_bitmap;
        private System.Windows.Forms.GroupBox groupBox_Display_Location;
        private System.Windows.Forms.Label label_Location;
        private System.Windows.Forms.ComboBox comboBox_Display_position;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button bitmap_info_reset;
        
        /// <summary>
        /// The catch blocks in this form report failures through this object by error code, instead
        /// of letting them reach the caller.
        /// </summary>
        private CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        /// <summary>
        /// Holds the mail settings. ReadMailInf loads them from MailFile into its properties, and
        /// UpdateMailFile sets the properties from the mail tab and writes them back to the same
        /// file.
        /// </summary>
        private CommonCtrlLib.ParseMail CParseMail = new CommonCtrlLib.ParseMail();
        // The main window's settings, read from BAEVX1000.ini when it loads; OK writes them back.
        private CommonCtrlLib.ParseIni CParseIni = BAEVX1000.CParseIni;

		public SystemSetup()
		{
			// Only builds the controls; SystemSetup_Load fills in their values later, so
			// m_MailFile can still be set between construction and showing the form.
			InitializeComponent();
		}

        public string m_MailFile
        {
            // Write-only: the dialog never hands the path back to the caller.
            set { MailFile = value; }
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is copied back to CParseIni or the mail file until OK, so closing here
			// discards every edit made in the dialog.
			Close();
		}

		/// <summary>
		/// All of this runs inside one try. The first value that fails to parse or index, such as a
		/// non-numeric board code or a COM port past the combo's items, jumps to ER_0002. Every
		/// control after it, including the whole mail tab, then keeps its designer value.
		/// </summary>
		private void SystemSetup_Load(object sender, System.EventArgs e)
		{
            try
            {
                //---| Capture Path
                textBox_CaptureFile.Text = CParseIni.m_Output_capture_file_pathname;

                //---| JustData Path
                textBox_Dest.Text = CParseIni.m_OutputStream_pathname;
                textBox_Inter.Text = CParseIni.m_Projectdata_pathname;
                textBox_SourceInformation.Text = CParseIni.m_Source_Information_pathname;
                textBox_VisultView.Text = CParseIni.m_Visult_View_pathname;
                textBox_SourceList.Text = CParseIni.m_Source_List_filename;
                textBox_JobList.Text = CParseIni.m_Job_List_filename;
                textBox_Preprocess_JobList.Text = CParseIni.m_Preprocess_Job_List_filename;
                textBox_SlideShow_Joblist.Text = CParseIni.m_SlideShow_Job_List_filename;
                textBox_UserScaling.Text = CParseIni.m_UserScalingList_filename;
                textBox_DefaultUserQMatrix.Text = CParseIni.m_UserQMatrix_filename;

                // Blank or whitespace-only entries in the stored lists are skipped. Because
                // UpdateData copies the list views back, they are also dropped from the lists that
                // get saved. The same applies to the SENC and still image lists below.
                listView_VENC.Items.Clear();
                foreach (string VENC in CParseIni.m_Venc_file_pathname_List)
                {
                    if (VENC.Trim().Length > 0)
                    {
                        listView_VENC.Items.Add(VENC);
                    }
                }

                listView_SENC.Items.Clear();
                foreach (string SENC in CParseIni.m_Senc_file_pathname_List)
                {
                    if (SENC.Trim().Length > 0)
                    {
                        listView_SENC.Items.Add(SENC);
                    }
                }

                listView_StillImage.Items.Clear();
                foreach (string StillImage in CParseIni.m_Still_picture_file_pathname_List)
                {
                    if (StillImage.Trim().Length > 0)
                    {
                        listView_StillImage.Items.Add(StillImage);
                    }
                }

                // Sizes are copied as text. UpdateData puts in defaults only if a box is empty
                // when the settings are saved.
                numTextBox_BDMV.Text = CParseIni.m_BDMV_default_set_size;
                numTextBox_DVD.Text = CParseIni.m_DVD_default_set_size;
                // Convert.ToInt32 turns the stored ratio text into the control's value. Null gives
                // 0, and non-numeric text throws into the catch.
                chckNumericUpDown_Customize_Available.Value = Convert.ToInt32(CParseIni.m_Customize_available_ratio);

                // Board codes 1, 4, 5 and 6 become combo indices 0 to 3, the reverse of
                // UpdateData. Any other code leaves the designer's selection, and UpdateData later
                // saves whatever that index maps to, or 1 when nothing is selected.
                switch (int.Parse(CParseIni.m_Selected_board))
                {
                    case 1: comboBox_SDIBoard.SelectedIndex = 0; break;
                    case 4: comboBox_SDIBoard.SelectedIndex = 1; break;
                    case 5: comboBox_SDIBoard.SelectedIndex = 2; break;
                    case 6: comboBox_SDIBoard.SelectedIndex = 3; break;
                    default: break;
                }

                // The stored port number starts at 1 and the combo index at 0, so "3" selects
                // index 2. A number past the combo's items makes SelectedIndex throw
                // ArgumentOutOfRangeException into the catch.
                comboBox_Com.SelectedIndex = int.Parse(CParseIni.m_Com_port) - 1;

                //---| x_264などの設定
                radioButton_VENC.Checked = true;

                //---| Jumplistの設定
                // The stored jump list string is applied one character per check box.
                SetJumpListCheckBox(CParseIni.m_Jumplist_setting);

                //---| ヒストグラムの設定
                if (int.Parse(CParseIni.m_Chroma_underover) != 0)
                {
                    // Any non-zero stored value counts as checked. This matches UpdateData, which
                    // writes "-1" for checked and "0" for unchecked; the two Luma flags below work
                    // the same way.
                    checkBox_Chroma.Checked = true;
                }
                else
                {
                    checkBox_Chroma.Checked = false;
                }

                if (int.Parse(CParseIni.m_Luminance_over) != 0)
                {
                    checkBox_LumaOver.Checked = true;
                }
                else
                {
                    checkBox_LumaOver.Checked = false;
                }

                if (int.Parse(CParseIni.m_Luminance_under) != 0)
                {
                    checkBox_LumaUnder.Checked = true;
                }
                else
                {
                    checkBox_LumaUnder.Checked = false;
                }

                // Unlike the histogram flags, Lustia Black is checked only for exactly 1, which is
                // the value UpdateData writes for it.
                if (int.Parse(CParseIni.m_Lustia_Black) == 1)
                {
                    checkBox_LustiaBlack.Checked = true;
                }
                else
                {
                    checkBox_LustiaBlack.Checked = false;
                }

                // The levels are copied exactly as stored. An empty box is accepted here and
                // replaced by the default only when UpdateData saves.
                numTextBoxBlack10Level.Text = CParseIni.m_Lustia_Black_10Level;
                numTextBoxBlack8Level.Text = CParseIni.m_Lustia_Black_8Level;

                // Mode 1 selects Smart Luminance and any other number selects Lustia, matching the
                // "1" and "0" that UpdateData writes.
                if (int.Parse(CParseIni.m_Lustia_Mode) == 1)
                {
                    radioButtonSmartLuminance.Checked = true;
                }
                else
                {
                    radioButtonLustia.Checked = true;
                }

                //---| bitmap
                if (CParseIni.m_Bitmap_1920_pathname != null)
                {
                    textBox_1920_1080_text.Text = CParseIni.m_Bitmap_1920_pathname;
                }
                else
                {
                    // Only a null entry falls back to a bitmap file beside the executable; an
                    // empty string from the ini is shown as empty. The 1280 and SD paths below
                    // follow the same rule.
                    String default_path;
                    default_path = System.Windows.Forms.Application.StartupPath;
                    default_path += "\\Bitmap1920.bmp";
                    textBox_1920_1080_text.Text = default_path;
                }

                if (CParseIni.m_Bitmap_1280_pathname != null)
                {
                    textBox_1280_720_text.Text = CParseIni.m_Bitmap_1280_pathname;
                }
                else
                {
                    String default_path;
                    default_path = System.Windows.Forms.Application.StartupPath;
                    default_path += "\\Bitmap1280.bmp";
                    textBox_1280_720_text.Text = default_path;
                }

                if (CParseIni.m_Bitmap_SD_pathname != null)
                {
                    textBox_SD_text.Text = CParseIni.m_Bitmap_SD_pathname;
                }
                else
                {
                    String default_path;
                    default_path = System.Windows.Forms.Application.StartupPath;
                    default_path += "\\BitmapSD.bmp";
                    textBox_SD_text.Text = default_path;
                }

                // The position is 0 when the entry is missing. Any number outside 0 to 3 also
                // selects index 0, while non-numeric text makes int.Parse throw into the catch.
                int selected_bmp;
                selected_bmp = 0;                    
                if (CParseIni.m_Selected_bmp_position != null)
                {
                    selected_bmp = int.Parse(CParseIni.m_Selected_bmp_position);
                }
                switch (selected_bmp)
                {
                    case 0: comboBox_Display_position.SelectedIndex = 0;break;
                    case 1: comboBox_Display_position.SelectedIndex = 1;break;
                    case 2: comboBox_Display_position.SelectedIndex = 2;break;
                    case 3: comboBox_Display_position.SelectedIndex = 3;break;
                    default: comboBox_Display_position.SelectedIndex = 0;break;
                }                   
                //---| MailTab
                checkBox_Mail.Checked = false;
                // The mail tab starts switched off with the authentication fields disabled.
                // ReadMailInf below may switch them back on from the file, so these lines must
                // stay before it.
                button_Test.Enabled = false;

                //---| MailAuth
                checkBox_SMTPAuth.Checked = false;
                label_SMTPLogin.Enabled = false;
                label_SMTPPassword.Enabled = false;
                textBox_SMTPLogin.Enabled = false;
                textBox_SMTPPassword.Enabled = false;

                // SMTPPort
                numTextBox_SMTPPort.Enabled = true;
                // Port and SSL are set to 25 and off before ReadMailInf, which overrides them only
                // when the file holds usable values.
                SetDefaultSMTPPort();

                // SMTPSSL
                SetDefaultSMTPSSL();

                // Called last so the file's mail values replace the defaults set above.
                ReadMailInf();
            }
            catch (System.Exception ex)
            {
                CErrorMessage.Show("ER_0002");
            }
		}

        /// <summary>
        /// Copies the mail file into the mail tab. ReadIniFile's result guards only the field
        /// block. The Send code below is parsed whether or not the read succeeded, so a missing or
        /// non-numeric m_Send makes int.Parse throw to ER_0003 and leaves the mail check boxes as
        /// Load set them.
        /// </summary>
        private void ReadMailInf()
        {
            try
            {
                //---| メールボックスのファイルに従った内容に"書き換える"
                if (CParseMail.ReadIniFile(MailFile) == true)
                {
                    textBox_To.Text = CParseMail.m_To;
                    textBox_From.Text = CParseMail.m_From;
                    textBox_SMTP.Text = CParseMail.m_Smtp;
                    textBox_Subject.Text = CParseMail.m_Subject;
                    richTextBox_Body.Text = CParseMail.m_Body;

                    // Flags in the mail file mean on only for the text "1". Any other text,
                    // including null, means off; SMTPAuth and SSL below follow the same rule.
                    if (CParseMail.m_Attach == "1")
                    {
                        checkBox_Attachment.Checked = true;
                    }
                    else
                    {
                        checkBox_Attachment.Checked = false;
                    }

                    // SMTP
                    if (CParseMail.m_SmtpAuth == "1")
                    {
                        checkBox_SMTPAuth.Checked = true;
                    }
                    else
                    {
                        checkBox_SMTPAuth.Checked = false;
                    }
                    // Login and password are loaded whether or not authentication is on, so they
                    // are already there if it is switched on later.
                    textBox_SMTPLogin.Text = CParseMail.m_SmtpLogin;
                    textBox_SMTPPassword.Text = CParseMail.m_SmtpPass;
                    // SMTPPort
                    SetDefaultSMTPPort();
                    try
                    {
                        if ( CParseMail.m_SmtpPort != null )
                        {
                            int SmtpPort = int.Parse(CParseMail.m_SmtpPort);
                            if (0 <= SmtpPort && SmtpPort <= 65535)
                            {
                                numTextBox_SMTPPort.Text = CParseMail.m_SmtpPort;
                            }
                        }
                    }
                    catch
                    {
                        // No Operation
                    }
                    // SMTPSSL
                    if (CParseMail.m_SmtpSSL == "1")
                    {
                        checkBox_SMTPSSL.Checked = true;
                    }
                    else
                    {
                        checkBox_SMTPSSL.Checked = false;
                    }

                }

                //---| チェックボックスを見る
                int mail_setting;
                // The Send code holds the check boxes the way UpdateMailFile writes them. The
                // remainder by 4 picks the report kind: 1 both, 2 normal only, 3 abnormal only, 0
                // neither. Finalize adds 4. For example, 7 % 4 = 3 turns Abnormal on and Normal
                // off, and the test below then adds Finalize and Mail.
                mail_setting = int.Parse(CParseMail.m_Send);
                switch (mail_setting%4)
                {
                    case 1:
                        checkBox_Mail.Checked = true;
                        checkBox_Abnormal.Checked = true;
                        checkBox_Normal.Checked = true;
                        checkBox_Finalize.Checked = false;
                        break;
                    case 2:
                        checkBox_Mail.Checked = true;
                        checkBox_Abnormal.Checked = false;
                        checkBox_Normal.Checked = true;
                        checkBox_Finalize.Checked = false;
                        break;
                    case 3:
                        checkBox_Mail.Checked = true;
                        checkBox_Abnormal.Checked = true;
                        checkBox_Normal.Checked = false;
                        checkBox_Finalize.Checked = false;
                        break;
                    default:
                        checkBox_Mail.Checked = false;
                        checkBox_Abnormal.Checked = false;
                        checkBox_Normal.Checked = false;
                        checkBox_Finalize.Checked = false;
                        break;
                }
                // Any code of 4 or more sets Finalize, and Mail with it. So 4 on its own means
                // mail on with only Finalize checked, because the switch's default has already
                // cleared the other boxes.
                if (mail_setting >= 4)
                {
                    checkBox_Mail.Checked = true;
                    checkBox_Finalize.Checked = true;
                }
            }
            catch (System.Exception ex)
            {
                CErrorMessage.Show("ER_0003");
            }
        }

        /// <summary>
        /// Builds the jump list string with one '1' or '0' per box in array order, 20 characters in
        /// all. returnSTR starts as null, which string concatenation treats as empty, so the first
        /// box yields "1" or "0". Positions 15 to 18 all read checkBox_Dummy and so always match
        /// each other.
        /// </summary>
        private String GetJumpListCheckBox(){

            String CheckON = "1";
            String CheckOFF = "0";
            String returnSTR = null;
            CheckBox[] myCheckBox = new CheckBox[20];
            myCheckBox[0] = checkBox_Access;
            myCheckBox[1] = checkBox_Rate;
            myCheckBox[2] = checkBox_CS;
            myCheckBox[3] = checkBox_DBF;
            myCheckBox[4] = checkBox_DCTSize;
            myCheckBox[5] = checkBox_Scaling;
            myCheckBox[6] = checkBox_GIMode;
            myCheckBox[7] = checkBox_QMatrix;
            myCheckBox[8] = checkBox_Picture;
            myCheckBox[9] = checkBox_Auto;
            myCheckBox[10] = checkBox_User_Review;
            myCheckBox[11] = checkBox_User_Customize;
            myCheckBox[12] = checkBox_MBRC;
            myCheckBox[13] = checkBox_Refreshing;
            myCheckBox[14] = checkBox_Trailing;
            myCheckBox[15] = checkBox_Dummy;
            myCheckBox[16] = checkBox_Dummy;
            myCheckBox[17] = checkBox_Dummy;
            myCheckBox[18] = checkBox_Dummy;
            myCheckBox[19] = checkBox_Progressive;
            
            foreach (CheckBox Value in myCheckBox)
            {
                if (Value.Checked)
                {
                    returnSTR += CheckON;
                }
                else
                {
                    returnSTR += CheckOFF;
                }
            }
            return returnSTR;
        }
        /// <summary>
        /// Applies a jump list string from its first character, using the same box order as
        /// GetJumpListCheckBox, so the two round-trip. A shorter string leaves the remaining boxes
        /// unchanged. Any digit other than 1 unchecks its box, and a non-digit makes
        /// Convert.ToInt16 throw. Positions 15 to 18 share checkBox_Dummy, so the last of them
        /// decides its state. The array has 20 slots, so the string can hold at most 20 characters.
        /// </summary>
        private void SetJumpListCheckBox(String JumpListData)
        {
            String Output = null;
            CheckBox[] myCheckBox = new CheckBox[20];
            myCheckBox[0] = checkBox_Access;
            myCheckBox[1] = checkBox_Rate;
            myCheckBox[2] = checkBox_CS;
            myCheckBox[3] = checkBox_DBF;
            myCheckBox[4] = checkBox_DCTSize;
            myCheckBox[5] = checkBox_Scaling;
            myCheckBox[6] = checkBox_GIMode;
            myCheckBox[7] = checkBox_QMatrix;
            myCheckBox[8] = checkBox_Picture;
            myCheckBox[9] = checkBox_Auto;
            myCheckBox[10] = checkBox_User_Review;
            myCheckBox[11] = checkBox_User_Customize;
            myCheckBox[12] = checkBox_MBRC;
            myCheckBox[13] = checkBox_Refreshing;
            myCheckBox[14] = checkBox_Trailing;
            myCheckBox[15] = checkBox_Dummy;
            myCheckBox[16] = checkBox_Dummy;
            myCheckBox[17] = checkBox_Dummy;
            myCheckBox[18] = checkBox_Dummy;
            myCheckBox[19] = checkBox_Progressive;

            for(int arrayseek=0;arrayseek<JumpListData.Length;arrayseek++)
            {
                Output = JumpListData.Substring(arrayseek, 1);
                if(Convert.ToInt16(Output)==1)
                {
                    myCheckBox[arrayseek].Checked = true;
                }
                else
                {
                    myCheckBox[arrayseek].Checked = false;
                }
            }
        }
        /// <summary>
        /// Copies the controls back into CParseIni, reversing the mappings in SystemSetup_Load. It
        /// changes only the in-memory settings; the caller saves them with WriteINIXML. A failure
        /// part way through reports ER_0004 and returns, so fields before it are updated and fields
        /// after it are left as they were.
        /// </summary>
        private void UpdateData()
        {
            try
            {
                //---| Capture Path
                CParseIni.m_Output_capture_file_pathname = textBox_CaptureFile.Text;

                //---| JustData Path
                CParseIni.m_OutputStream_pathname = textBox_Dest.Text;
                CParseIni.m_Projectdata_pathname = textBox_Inter.Text;
                CParseIni.m_Source_Information_pathname = textBox_SourceInformation.Text;
                CParseIni.m_Visult_View_pathname = textBox_VisultView.Text;
                CParseIni.m_Source_List_filename = textBox_SourceList.Text;
                CParseIni.m_Job_List_filename = textBox_JobList.Text;
                CParseIni.m_Preprocess_Job_List_filename = textBox_Preprocess_JobList.Text;
                CParseIni.m_SlideShow_Job_List_filename = textBox_SlideShow_Joblist.Text;
                CParseIni.m_UserScalingList_filename = textBox_UserScaling.Text;
                CParseIni.m_UserQMatrix_filename = textBox_DefaultUserQMatrix.Text;

                // Empty size boxes are saved as 25000 and 4700 instead of as empty text.
                CParseIni.m_BDMV_default_set_size = numTextBox_BDMV.Text;
                if (string.IsNullOrEmpty(CParseIni.m_BDMV_default_set_size))
                {
                    CParseIni.m_BDMV_default_set_size = "25000";
                }
                CParseIni.m_DVD_default_set_size = numTextBox_DVD.Text;
                if (string.IsNullOrEmpty(CParseIni.m_DVD_default_set_size))
                {
                    CParseIni.m_DVD_default_set_size = "4700";
                }
                CParseIni.m_Customize_available_ratio = chckNumericUpDown_Customize_Available.Value.ToString();

                // Starts at 1 so that no selection (index -1) saves board code 1. Indices 0 to 3
                // map back to codes 1, 4, 5 and 6.
                int selected_board = 1;
                switch (comboBox_SDIBoard.SelectedIndex)
                {
                    case 0: selected_board = 1; break;
                    case 1: selected_board = 4; break;
                    case 2: selected_board = 5; break;
                    case 3: selected_board = 6; break;
                    default: break;
                }
                CParseIni.m_Selected_board = selected_board.ToString();
                // Adding one to the index gives the stored port number: index 2 saves "3", and no
                // selection (-1) saves "0".
                CParseIni.m_Com_port = (comboBox_Com.SelectedIndex + 1).ToString();

                // Each stored list is cleared and rebuilt in list view order, so deletions and
                // edits made in the dialog replace the old entries instead of adding to them.
                CParseIni.m_Venc_file_pathname_List.Clear();
                for (int items = 0; items < listView_VENC.Items.Count; items++)
                {
                    CParseIni.m_Venc_file_pathname_List.Add(listView_VENC.Items[items].Text);
                }
                CParseIni.m_Senc_file_pathname_List.Clear();
                for (int items = 0; items < listView_SENC.Items.Count; items++)
                {
                    CParseIni.m_Senc_file_pathname_List.Add(listView_SENC.Items[items].Text);
                }
                CParseIni.m_Still_picture_file_pathname_List.Clear();
                for (int items = 0; items < listView_StillImage.Items.Count; items++)
                {
                    CParseIni.m_Still_picture_file_pathname_List.Add(listView_StillImage.Items[items].Text);
                }

                //---| Jumplistの設定
                CParseIni.m_Jumplist_setting = GetJumpListCheckBox();

                //---| ヒストグラムの設定
                if (checkBox_Chroma.Checked)
                {
                    // Checked histogram flags are saved as "-1" and unchecked ones as "0". Load
                    // treats any non-zero value as checked, so both read back as intended.
                    CParseIni.m_Chroma_underover = "-1";
                }
                else
                {
                    CParseIni.m_Chroma_underover = "0";
                }

                if (checkBox_LumaOver.Checked)
                {
                    CParseIni.m_Luminance_over = "-1";
                }
                else
                {
                    CParseIni.m_Luminance_over = "0";
                }

                if (checkBox_LumaUnder.Checked)
                {
                    CParseIni.m_Luminance_under = "-1";
                }
                else
                {
                    CParseIni.m_Luminance_under = "0";
                }

                if (checkBox_LustiaBlack.Checked)
                {
                    CParseIni.m_Lustia_Black = "1";
                }
                else
                {
                    CParseIni.m_Lustia_Black = "0";
                }

                // Empty level boxes are saved as the LUSTIABLACK_DEF constants instead of as empty
                // text.
                CParseIni.m_Lustia_Black_10Level = numTextBoxBlack10Level.Text;
                if (string.IsNullOrEmpty(CParseIni.m_Lustia_Black_10Level))
                {
                    CParseIni.m_Lustia_Black_10Level = LUSTIABLACK_DEF_10LEVEL;
                }

                CParseIni.m_Lustia_Black_8Level = numTextBoxBlack8Level.Text;
                if (string.IsNullOrEmpty(CParseIni.m_Lustia_Black_8Level))
                {
                    CParseIni.m_Lustia_Black_8Level = LUSTIABLACK_DEF_8LEVEL;
                }

                // Starts at "0" so that if neither radio button is checked, the mode is saved as
                // Lustia.
                CParseIni.m_Lustia_Mode = "0";
                if (radioButtonLustia.Checked)
                {
                    CParseIni.m_Lustia_Mode = "0";
                }
                else if (radioButtonSmartLuminance.Checked)
                {
                    CParseIni.m_Lustia_Mode = "1";
                }

                //---| bitmap
                CParseIni.m_Bitmap_1920_pathname = textBox_1920_1080_text.Text.Trim();
                // Bitmap paths are trimmed before saving, so spaces typed around a path are not
                // stored.
                CParseIni.m_Bitmap_1280_pathname = textBox_1280_720_text.Text.Trim();
                CParseIni.m_Bitmap_SD_pathname = textBox_SD_text.Text.Trim();

                // Indices 0 to 3 are saved as the same number. No selection (-1) keeps 0, which
                // Load reads back as the first position.
                int selected_bmp;
                selected_bmp = 0;
                switch (comboBox_Display_position.SelectedIndex)
                {
                    case 0: selected_bmp = 0; break;
                    case 1: selected_bmp = 1; break;
                    case 2: selected_bmp = 2; break;
                    case 3: selected_bmp = 3; break;
                }
                CParseIni.m_Selected_bmp_position = selected_bmp.ToString();
            }
            catch (System.Exception ex)
            {
                CErrorMessage.Show("ER_0004");
            }
        }
		/// <summary>
		/// Asks for confirmation, with Cancel as the default button. Checks the mail tab only when
		/// mail is on, then writes the mail file, copies the controls into CParseIni and saves it.
		/// A failed check shows its error and returns before anything is written, leaving the
		/// dialog open. UpdateData reports its own errors without throwing, so WriteINIXML still
		/// runs after a partial update.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (MessageBox.Show("Update System setting. Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    //---| メール設定エラーチェック
                    if (checkBox_Mail.Checked == true)
                    {
                        // With mail on, at least one report box must be checked. Otherwise
                        // UpdateMailFile would store Send 0 and the mail tab would reload with
                        // mail off.
                        if (checkBox_Abnormal.Checked == false && checkBox_Normal.Checked == false && checkBox_Finalize.Checked == false)
                        {
                            CErrorMessage.Show("ER_0005");
                            return;
                        }
                    }

                    if (checkBox_Mail.Checked == true)
                    {
                        if (!InputCheck())
                        {
                            CErrorMessage.Show("ER_0006");
                            return;
                        }
                    }

                    UpdateMailFile();
                    UpdateData();

                    CParseIni.WriteINIXML();

                    MessageBox.Show("Please restart this application. ", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // ダイアログを閉じる
                    Close();
                }
            }
            catch (System.Exception ex)
            {
                CErrorMessage.Show("ER_0004");
            }
		}

		/// <summary>
		/// Removes the selected entry from the list that the radio buttons choose. The loop stops
		/// after the first index in the collection, so only one entry is removed per click.
		/// Removing an item shifts the indices after it, and the break means the stale collection
		/// is never used again.
		/// </summary>
		private void button_Delete_Click(object sender, System.EventArgs e)
		{
			ListView List = new ListView();

			if(radioButton_VENC.Checked == true)
			{
				List = listView_VENC;
			}
			else if(radioButton_SENC.Checked == true)
			{
				List = listView_SENC;
			}
			else
			{
				List = listView_StillImage;
			}

			ListView.SelectedIndexCollection MyIndices = List.SelectedIndices;

			foreach(int MyIndex in MyIndices)
			{
				List.Items[MyIndex].Remove();

				break;
			}

			// Refreshes Edit and Delete, which turn off once the removal leaves nothing selected.
			SetButtonProperty(List);
		}

        //---| Defaults beside the program, as the setup wizard writes them
        private static string DefaultPath(string name)
        {
            // For example, a startup folder of C:\App with "JobList.xml" gives C:\App\JobList.xml.
            return System.Windows.Forms.Application.StartupPath + "\\" + name;
        }

        /// <summary>Edit and Delete work on the selected entry of the list, so they need one.</summary>
        private void SetButtonProperty(ListView List)
        {
            // Callers pass the list that Add, Edit and Delete will act on, so the enabled state
            // follows that list's selection and not the other lists.
            button_Add.Enabled = true;
            button_Edit.Enabled = (List.SelectedIndices.Count > 0);
            button_Delete.Enabled = (List.SelectedIndices.Count > 0);
        }

        /// <summary>The list that the radio buttons choose for Add, Edit and Delete.</summary>
        private ListView GetSelectedList()
        {
            // Still image is the fallback when neither of the other radio buttons is checked, the
            // same choice button_Delete_Click makes.
            if (radioButton_VENC.Checked) return listView_VENC;
            if (radioButton_SENC.Checked) return listView_SENC;
            return listView_StillImage;
        }

        private void SetDefaultSMTPPort()
        {
            // Used at load before the mail file is read, and by the default button. ReadMailInf
            // keeps this value when the file has no usable port.
            numTextBox_SMTPPort.Text = "25";
        }

        private void SetDefaultSMTPSSL()
        {
            // Called together with SetDefaultSMTPPort, both at load and from
            // button_SMTPDefault_Click.
            checkBox_SMTPSSL.Checked = false;
        }

        /// <summary>
        /// Mail settings needed to send: To, From and the SMTP server as valid entries, a port of
        /// 0 to 65535, and a login name when SMTP authentication is on.
        /// </summary>
        private bool InputCheck()
        {
            // Blank fields fail before any parsing is done, so whitespace-only entries count as
            // empty.
            if (textBox_To.Text.Trim().Length == 0 || textBox_From.Text.Trim().Length == 0 || textBox_SMTP.Text.Trim().Length == 0)
            {
                return false;
            }
            try
            {
                new System.Net.Mail.MailAddress(textBox_From.Text.Trim());
                foreach (string To in textBox_To.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    new System.Net.Mail.MailAddress(To.Trim());
                }
            }
            catch
            {
                return false;
            }
            int SmtpPort;
            // TryParse rejects empty or non-numeric text, and the range check rejects numbers
            // outside 0 to 65535, the same range ReadMailInf accepts.
            if (!int.TryParse(numTextBox_SMTPPort.Text, out SmtpPort) || SmtpPort < 0 || 65535 < SmtpPort)
            {
                return false;
            }
            // The password is not checked and may be empty.
            if (checkBox_SMTPAuth.Checked && textBox_SMTPLogin.Text.Trim().Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the mail tab to the mail file, the reverse of ReadMailInf: Send is 1 (abnormal and
        /// normal), 2 (normal), 3 (abnormal) or 0, plus 4 for finalize; 0 when mail is off.
        /// </summary>
        private void UpdateMailFile()
        {
            // Mail off saves 0 whatever the other boxes show. With mail on, Normal and Finalize
            // checked give 2 + 4 = 6, which ReadMailInf reads back as 6 % 4 = 2 plus Finalize.
            int mail_setting = 0;
            if (checkBox_Mail.Checked)
            {
                if (checkBox_Abnormal.Checked && checkBox_Normal.Checked) mail_setting = 1;
                else if (checkBox_Normal.Checked) mail_setting = 2;
                else if (checkBox_Abnormal.Checked) mail_setting = 3;
                if (checkBox_Finalize.Checked) mail_setting += 4;
            }
            // The fields are written even when mail is off, so addresses and server details
            // survive switching mail off and on again.
            CParseMail.m_Send = mail_setting.ToString();
            CParseMail.m_To = textBox_To.Text;
            CParseMail.m_From = textBox_From.Text;
            CParseMail.m_Smtp = textBox_SMTP.Text;
            CParseMail.m_Subject = textBox_Subject.Text;
            CParseMail.m_Body = richTextBox_Body.Text;
            CParseMail.m_Attach = checkBox_Attachment.Checked ? "1" : "0";
            CParseMail.m_SmtpAuth = checkBox_SMTPAuth.Checked ? "1" : "0";
            CParseMail.m_SmtpLogin = textBox_SMTPLogin.Text;
            CParseMail.m_SmtpPass = textBox_SMTPPassword.Text;
            CParseMail.m_SmtpPort = numTextBox_SMTPPort.Text;
            CParseMail.m_SmtpSSL = checkBox_SMTPSSL.Checked ? "1" : "0";
            // A failed write is reported together with the file path, but button_OK_Click still
            // goes on to save CParseIni.
            if (!CParseMail.WriteINIXML(MailFile))
            {
                CErrorMessage.Show("ER_0004", MailFile);
            }
        }

        //---| Browse buttons
        private void BrowseFolder(TextBox textBox)
        {
            // The browser opens at the box's current path; Cancel leaves the box as it was.
            folderBrowserDialog1.SelectedPath = textBox.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BrowseFile(TextBox textBox, string filter)
        {
            // Reset clears whatever the previous browse left in the shared dialog before this
            // box's filter and file name are set.
            openFileDialog1.Reset();
            // An all-files entry is added after the given filter. FILTER_XML, for example, gives
            // "XML Files(*.xml)|*.xml|All Files(*.*)|*.*", which offers two choices with XML
            // first.
            openFileDialog1.Filter = filter + "|All Files(*.*)|*.*";
            openFileDialog1.FileName = textBox.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Filters in OpenFileDialog's "description|pattern" form, passed to BrowseFile.
        /// </summary>
        private const string FILTER_XML = "XML Files(*.xml)|*.xml";
        private const string FILTER_BIN = "Binary Files(*.bin)|*.bin";
        private const string FILTER_BMP = "Bitmap Files(*.bmp)|*.bmp";

        /// <summary>
        /// Folder settings open the folder browser; file settings open the file dialog with a
        /// matching filter.
        /// </summary>
        private void button_CaptureFile_Click(object sender, EventArgs e) { BrowseFolder(textBox_CaptureFile); }
        private void button_DestPath_Click(object sender, EventArgs e) { BrowseFolder(textBox_Dest); }
        private void button_InterPath_Click(object sender, EventArgs e) { BrowseFolder(textBox_Inter); }
        private void button_SourceInformation_Click(object sender, EventArgs e) { BrowseFolder(textBox_SourceInformation); }
        private void button_VisultView_Click(object sender, EventArgs e) { BrowseFolder(textBox_VisultView); }
        private void button_SourceList_Click(object sender, EventArgs e) { BrowseFile(textBox_SourceList, FILTER_XML); }
        private void button_JobList_Click(object sender, EventArgs e) { BrowseFile(textBox_JobList, FILTER_XML); }
        private void button_Preprocess_JobList_Click(object sender, EventArgs e) { BrowseFile(textBox_Preprocess_JobList, FILTER_XML); }
        private void button_SlideShow_JobList_Click(object sender, EventArgs e) { BrowseFile(textBox_SlideShow_Joblist, FILTER_XML); }
        private void button_UserScalingList_Click(object sender, EventArgs e) { BrowseFile(textBox_UserScaling, FILTER_BIN); }
        private void button_QMatrix_Click(object sender, EventArgs e) { BrowseFile(textBox_DefaultUserQMatrix, FILTER_BIN); }
        private void button_1920_1080_bitmap_Click(object sender, EventArgs e) { BrowseFile(textBox_1920_1080_text, FILTER_BMP); }
        private void button_1280_720_bitmap_Click(object sender, EventArgs e) { BrowseFile(textBox_1280_720_text, FILTER_BMP); }
        private void button_SD_under_bitmap_Click(object sender, EventArgs e) { BrowseFile(textBox_SD_text, FILTER_BMP); }

        //---| Drag and drop: a folder onto a folder box or list, a file of the right kind onto a file box
        private void ALLDragEnter(object sender, DragEventArgs e)
        {
            // Only file-system drops are accepted, shown as a copy. The DragDrop handlers check
            // what the drop actually holds.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private static string[] DroppedPaths(DragEventArgs e)
        {
            // GetData returns object. Anything that is not a string array, or no data at all,
            // becomes an empty array, so the callers' loops simply do nothing.
            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths == null)
            {
                paths = new string[0];
            }
            return paths;
        }

        /// <summary>
        /// The sender is cast to TextBox, so this handler is meant for text boxes. The first
        /// dropped path that is an existing folder fills the box, and files are skipped.
        /// </summary>
        private void VENC_FOLDER_DragDrop(object sender, DragEventArgs e)
        {
            foreach (string path in DroppedPaths(e))
            {
                if (System.IO.Directory.Exists(path))
                {
                    ((TextBox)sender).Text = path;
                    break;
                }
            }
        }

        /// <summary>The folder is in the list already (FindItemWithText throws on an empty list).</summary>
        private static bool IsListed(ListView List, string path)
        {
            // Passing false for both the subitem search and the prefix search makes this a
            // whole-text match on the item text. A folder whose path only starts with a listed
            // path is therefore not treated as listed.
            return List.Items.Count > 0 && List.FindItemWithText(path, false, 0, false) != null;
        }

        /// <summary>
        /// Adds every dropped path that is an existing folder not yet in the list, in drop order. A
        /// folder dropped twice in one drop is added once, because IsListed sees the item that was
        /// just added.
        /// </summary>
        private void DropFolders(ListView List, DragEventArgs e)
        {
            foreach (string path in DroppedPaths(e))
            {
                if (System.IO.Directory.Exists(path) && !IsListed(List, path))
                {
                    List.Items.Add(path);
                }
            }
            SetButtonProperty(List);
        }

        private void VENC_FOLDERListView_DragDrop(object sender, DragEventArgs e) { DropFolders(listView_VENC, e); }
        private void SENC_FOLDERListView_DragDrop(object sender, DragEventArgs e) { DropFolders(listView_SENC, e); }
        private void STILLIMAGE_FOLDERListView_DragDrop(object sender, DragEventArgs e) { DropFolders(listView_StillImage, e); }

        /// <summary>
        /// The sender must be a TextBox. The extension comparison ignores case, so "A.XML" matches
        /// ".xml". Only the first existing file with that extension is used.
        /// </summary>
        private void DropFile(object sender, DragEventArgs e, string ext)
        {
            foreach (string path in DroppedPaths(e))
            {
                if (System.IO.File.Exists(path) && string.Compare(System.IO.Path.GetExtension(path), ext, true) == 0)
                {
                    ((TextBox)sender).Text = path;
                    break;
                }
            }
        }

        private void Initial_Xml_File_DragDrop(object sender, DragEventArgs e) { DropFile(sender, e, ".xml"); }
        private void Initial_Bin_File_DragDrop(object sender, DragEventArgs e) { DropFile(sender, e, ".bin"); }
        private void Bitmap_File_DragDrop(object sender, DragEventArgs e) { DropFile(sender, e, ".bmp"); }

        //---| Folder lists (VENC, SENC, still image)
        private void button_Add_Click(object sender, EventArgs e)
        {
            // The dialog is cleared instead of seeded, so each Add starts with no preset path.
            // Cancel, an empty choice, or a folder already in the list adds nothing.
            ListView List = GetSelectedList();
            folderBrowserDialog1.SelectedPath = "";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && folderBrowserDialog1.SelectedPath.Length > 0
                && !IsListed(List, folderBrowserDialog1.SelectedPath))
            {
                List.Items.Add(folderBrowserDialog1.SelectedPath);
            }
            SetButtonProperty(List);
        }

        private void button_Edit_Click(object sender, EventArgs e)
        {
            // Edits the first selected entry in place, opening the dialog at its current path;
            // Cancel leaves the entry unchanged.
            ListView List = GetSelectedList();
            if (List.SelectedItems.Count == 0)
            {
                return;
            }
            folderBrowserDialog1.SelectedPath = List.SelectedItems[0].Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && folderBrowserDialog1.SelectedPath.Length > 0)
            {
                List.SelectedItems[0].Text = folderBrowserDialog1.SelectedPath;
            }
            SetButtonProperty(List);
        }

        /// <summary>
        /// Switching lists refreshes Edit and Delete to match the newly chosen list's selection.
        /// </summary>
        private void radioButton_VENC_CheckedChanged(object sender, EventArgs e) { SetButtonProperty(GetSelectedList()); }
        private void radioButton_SENC_CheckedChanged(object sender, EventArgs e) { SetButtonProperty(GetSelectedList()); }
        private void radioButton_StillImage_CheckedChanged(object sender, EventArgs e) { SetButtonProperty(GetSelectedList()); }

        // Selecting in a list makes it the one that Add, Edit and Delete work on.
        private void listView_VENC_SelectedIndexChanged(object sender, EventArgs e) { radioButton_VENC.Checked = true; SetButtonProperty(listView_VENC); }
        private void listView_SENC_SelectedIndexChanged(object sender, EventArgs e) { radioButton_SENC.Checked = true; SetButtonProperty(listView_SENC); }
        private void listView_StillImage_SelectedIndexChanged(object sender, EventArgs e) { radioButton_StillImage.Checked = true; SetButtonProperty(listView_StillImage); }

        private void groupBox_StillImage_Enter(object sender, EventArgs e) { }
        private void groupBox_SettingFilename_Enter(object sender, EventArgs e) { }

        //---| Resets
        private void button_Reset_Click(object sender, EventArgs e)
        {
            // Checks all 20 boxes, the dummy positions included; nothing is saved until OK.
            SetJumpListCheckBox(JUMPLISTDEFAULT);
        }

        private void button_ResetLustia_Click(object sender, EventArgs e)
        {
            // Puts both level boxes back to the class defaults without touching the Lustia Black
            // check box.
            numTextBoxBlack10Level.Text = LUSTIABLACK_DEF_10LEVEL;
            numTextBoxBlack8Level.Text = LUSTIABLACK_DEF_8LEVEL;
        }

        /// <summary>The setting files go back to the files beside the program that the wizard makes.</summary>
        private void button_Initialize_Click(object sender, EventArgs e)
        {
            // Only the text boxes change here; the new paths are saved with the rest of the
            // settings on OK.
            textBox_SourceList.Text = DefaultPath("BAEVX1000_SourceList.xml");
            textBox_JobList.Text = DefaultPath("JobList.xml");
            textBox_Preprocess_JobList.Text = DefaultPath("PreprocessJobList.xml");
            textBox_SlideShow_Joblist.Text = DefaultPath("SlideShowJobList.xml");
            textBox_UserScaling.Text = DefaultPath("ScalingList.bin");
            textBox_DefaultUserQMatrix.Text = DefaultPath("QMatrix.bin");
        }

        private void bitmap_info_reset_Click(object sender, EventArgs e)
        {
            // Also resets the display position to index 0, the same index Load uses for a missing
            // or unknown position.
            textBox_1920_1080_text.Text = DefaultPath("Bitmap1920.bmp");
            textBox_1280_720_text.Text = DefaultPath("Bitmap1280.bmp");
            textBox_SD_text.Text = DefaultPath("Bitmap720.bmp");
            comboBox_Display_position.SelectedIndex = 0;
        }

        //---| Lustia: the three options belong to Lustia mode; Lustia Black to Lustia Darkness, its levels to it
        private void SetLustiaProperty()
        {
            // Enabling cascades from one control to the next. For example, in Lustia mode with
            // Luma Under on and Lustia Black off, the Lustia Black check box is enabled but the
            // level group and its reset button are not. Leaving Lustia mode disables every control
            // in the chain.
            bool bLustia = radioButtonLustia.Checked;
            checkBox_Chroma.Enabled = bLustia;
            checkBox_LumaOver.Enabled = bLustia;
            checkBox_LumaUnder.Enabled = bLustia;
            checkBox_LustiaBlack.Enabled = bLustia && checkBox_LumaUnder.Checked;
            groupBoxLustiaBlack.Enabled = checkBox_LustiaBlack.Enabled && checkBox_LustiaBlack.Checked;
            button_ResetLustia.Enabled = groupBoxLustiaBlack.Enabled;
        }

        /// <summary>
        /// CheckedChanged is raised when the Lustia radio button gains or loses its check, so this
        /// one handler covers a switch to either mode.
        /// </summary>
        private void radioButtonLustia_CheckedChanged(object sender, EventArgs e) { SetLustiaProperty(); }
        private void checkBox_LumaUnder_CheckedChanged(object sender, EventArgs e) { SetLustiaProperty(); }
        private void checkBox_LustiaBlack_CheckedChanged(object sender, EventArgs e) { SetLustiaProperty(); }

        /// <summary>The 10-bit masking level is 4 to 1019 (its label); the box itself only knows 1 to 1019.</summary>
        private void numTextBoxBlack10Level_Leave(object sender, EventArgs e)
        {
            // Only numbers below 4 are raised to 4, so "2" becomes "4". Empty or non-numeric text
            // is left for UpdateData, which saves an empty box as the default.
            int level;
            if (int.TryParse(numTextBoxBlack10Level.Text, out level) && level < 4)
            {
                numTextBoxBlack10Level.Text = "4";
            }
        }

        // The COM port row stays hidden (Visible false in the designer) whatever the board.
        private void comboBox_SDIBoard_SelectedIndexChanged(object sender, EventArgs e) { }

        //---| Mail
        private void checkBox_Mail_CheckedChanged(object sender, EventArgs e)
        {
            // The test button can be used only while mail is on; Load starts it disabled.
            button_Test.Enabled = checkBox_Mail.Checked;
        }

        private void checkBoxSMTPAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Switching authentication off only disables the login fields. Their text is kept and
            // is still written to the mail file.
            bool bAuth = checkBox_SMTPAuth.Checked;
            label_SMTPLogin.Enabled = bAuth;
            label_SMTPPassword.Enabled = bAuth;
            textBox_SMTPLogin.Enabled = bAuth;
            textBox_SMTPPassword.Enabled = bAuth;
        }

        private void button_SMTPDefault_Click(object sender, EventArgs e)
        {
            // Resets only the port and SSL; the server, addresses and authentication stay as
            // typed.
            SetDefaultSMTPPort();
            SetDefaultSMTPSSL();
        }

        /// <summary>Sends a test mail with the tab's settings through the SMTP server.</summary>
        private void button_Test_Click(object sender, EventArgs e)
        {
            // Runs the same checks as OK, so no test is sent from settings that OK would reject.
            if (!InputCheck())
            {
                CErrorMessage.Show("ER_0006");
                return;
            }
            try
            {
                // The cursor is reset on both the success path and the failure path.
                this.Cursor = Cursors.WaitCursor;
                using (System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage())
                {
                    Message.From = new System.Net.Mail.MailAddress(textBox_From.Text.Trim());
                    foreach (string To in textBox_To.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // The To box is split the same way as in InputCheck, so each address that
                        // passed the check is added.
                        Message.To.Add(To.Trim());
                    }
                    Message.Subject = textBox_Subject.Text;
                    Message.Body = richTextBox_Body.Text;
                    // The port text has already passed InputCheck's TryParse, so int.Parse here
                    // gets a number between 0 and 65535. Credentials are set only when
                    // authentication is on; otherwise none are given.
                    System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient(textBox_SMTP.Text.Trim(), int.Parse(numTextBox_SMTPPort.Text));
                    Client.EnableSsl = checkBox_SMTPSSL.Checked;
                    if (checkBox_SMTPAuth.Checked)
                    {
                        Client.Credentials = new System.Net.NetworkCredential(textBox_SMTPLogin.Text, textBox_SMTPPassword.Text);
                    }
                    // Send is synchronous, so the dialog waits here until the server accepts or
                    // rejects the message. Any failure goes to the catch.
                    Client.Send(Message);
                }
                this.Cursor = Cursors.Default;
                MessageBox.Show("Test mail has been sent.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                // The exception's message is passed along so the error shows why sending failed.
                CErrorMessage.Show("ER_0006", ex.Message);
            }
        }
	}
}

namespace HybridEncoder
{
    partial class SystemSetup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSetup));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Path = new System.Windows.Forms.TabPage();
            this.groupBox_Output = new System.Windows.Forms.GroupBox();
            this.button_VisultView = new System.Windows.Forms.Button();
            this.textBox_VisultView = new System.Windows.Forms.TextBox();
            this.label_VisultView = new System.Windows.Forms.Label();
            this.textBox_Dest = new System.Windows.Forms.TextBox();
            this.textBox_Inter = new System.Windows.Forms.TextBox();
            this.button_InterPath = new System.Windows.Forms.Button();
            this.button_DestPath = new System.Windows.Forms.Button();
            this.label_Dest = new System.Windows.Forms.Label();
            this.button_SourceInformation = new System.Windows.Forms.Button();
            this.label_CaptureFile = new System.Windows.Forms.Label();
            this.textBox_SourceInformation = new System.Windows.Forms.TextBox();
            this.label_ProjectData = new System.Windows.Forms.Label();
            this.label_SourceInformation = new System.Windows.Forms.Label();
            this.button_CaptureFile = new System.Windows.Forms.Button();
            this.textBox_CaptureFile = new System.Windows.Forms.TextBox();
            this.groupBox_MultiSelect = new System.Windows.Forms.GroupBox();
            this.radioButton_StillImage = new System.Windows.Forms.RadioButton();
            this.radioButton_SENC = new System.Windows.Forms.RadioButton();
            this.radioButton_VENC = new System.Windows.Forms.RadioButton();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Edit = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.groupBox_VENC = new System.Windows.Forms.GroupBox();
            this.listView_VENC = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBox_SENC = new System.Windows.Forms.GroupBox();
            this.listView_SENC = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBox_StillImage = new System.Windows.Forms.GroupBox();
            this.listView_StillImage = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage_Setting = new System.Windows.Forms.TabPage();
            this.groupBox_band = new System.Windows.Forms.GroupBox();
            this.button_ResetLustia = new System.Windows.Forms.Button();
            this.checkBox_LustiaBlack = new System.Windows.Forms.CheckBox();
            this.groupBoxLustiaBlack = new System.Windows.Forms.GroupBox();
            this.numTextBoxBlack8Level = new CommonCtrlLibForm.NumTextBox();
            this.numTextBoxBlack10Level = new CommonCtrlLibForm.NumTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonSmartLuminance = new System.Windows.Forms.RadioButton();
            this.radioButtonLustia = new System.Windows.Forms.RadioButton();
            this.checkBox_LumaOver = new System.Windows.Forms.CheckBox();
            this.checkBox_LumaUnder = new System.Windows.Forms.CheckBox();
            this.checkBox_Chroma = new System.Windows.Forms.CheckBox();
            this.groupBox_SettingFilename = new System.Windows.Forms.GroupBox();
            this.button_SlideShow_JobList = new System.Windows.Forms.Button();
            this.textBox_SlideShow_Joblist = new System.Windows.Forms.TextBox();
            this.label_SlideShow = new System.Windows.Forms.Label();
            this.label_Preprocess_JobList = new System.Windows.Forms.Label();
            this.button_Preprocess_JobList = new System.Windows.Forms.Button();
            this.textBox_Preprocess_JobList = new System.Windows.Forms.TextBox();
            this.button_Initialize = new System.Windows.Forms.Button();
            this.button_JobList = new System.Windows.Forms.Button();
            this.textBox_JobList = new System.Windows.Forms.TextBox();
            this.label_JobList = new System.Windows.Forms.Label();
            this.textBox_DefaultUserQMatrix = new System.Windows.Forms.TextBox();
            this.button_QMatrix = new System.Windows.Forms.Button();
            this.label_DefaultQmatrix = new System.Windows.Forms.Label();
            this.textBox_UserScaling = new System.Windows.Forms.TextBox();
            this.label_SourceList = new System.Windows.Forms.Label();
            this.textBox_SourceList = new System.Windows.Forms.TextBox();
            this.button_UserScalingList = new System.Windows.Forms.Button();
            this.button_SourceList = new System.Windows.Forms.Button();
            this.label_UserScalingList = new System.Windows.Forms.Label();
            this.groupBox_Jumplist = new System.Windows.Forms.GroupBox();
            this.checkBox_Dummy = new System.Windows.Forms.CheckBox();
            this.groupBox_AVC = new System.Windows.Forms.GroupBox();
            this.checkBox_Trailing = new System.Windows.Forms.CheckBox();
            this.checkBox_Refreshing = new System.Windows.Forms.CheckBox();
            this.checkBox_MBRC = new System.Windows.Forms.CheckBox();
            this.checkBox_DCTSize = new System.Windows.Forms.CheckBox();
            this.checkBox_DBF = new System.Windows.Forms.CheckBox();
            this.checkBox_Scaling = new System.Windows.Forms.CheckBox();
            this.checkBox_GIMode = new System.Windows.Forms.CheckBox();
            this.groupBox_MPEG2 = new System.Windows.Forms.GroupBox();
            this.checkBox_QMatrix = new System.Windows.Forms.CheckBox();
            this.groupBox_Common = new System.Windows.Forms.GroupBox();
            this.checkBox_Progressive = new System.Windows.Forms.CheckBox();
            this.checkBox_CS = new System.Windows.Forms.CheckBox();
            this.checkBox_Rate = new System.Windows.Forms.CheckBox();
            this.checkBox_Access = new System.Windows.Forms.CheckBox();
            this.checkBox_User_Customize = new System.Windows.Forms.CheckBox();
            this.checkBox_User_Review = new System.Windows.Forms.CheckBox();
            this.checkBox_Picture = new System.Windows.Forms.CheckBox();
            this.checkBox_Auto = new System.Windows.Forms.CheckBox();
            this.button_Reset = new System.Windows.Forms.Button();
            this.groupBox_SDI = new System.Windows.Forms.GroupBox();
            this.label_COMPort = new System.Windows.Forms.Label();
            this.comboBox_Com = new System.Windows.Forms.ComboBox();
            this.label_SDIBoard = new System.Windows.Forms.Label();
            this.comboBox_SDIBoard = new System.Windows.Forms.ComboBox();
            this.groupBox_SetSize = new System.Windows.Forms.GroupBox();
            this.label_Percent = new System.Windows.Forms.Label();
            this.chckNumericUpDown_Customize_Available = new CommonCtrlLib.ChckNumericUpDown();
            this.label_Customize_Available = new System.Windows.Forms.Label();
            this.label_MB2 = new System.Windows.Forms.Label();
            this.label_MB1 = new System.Windows.Forms.Label();
            this.numTextBox_DVD = new CommonCtrlLibForm.NumTextBox();
            this.numTextBox_BDMV = new CommonCtrlLibForm.NumTextBox();
            this.label_BDMV = new System.Windows.Forms.Label();
            this.label_DVD = new System.Windows.Forms.Label();
            this.tabPage_Mail = new System.Windows.Forms.TabPage();
            this.checkBox_Mail = new System.Windows.Forms.CheckBox();
            this.groupBox_Mail = new System.Windows.Forms.GroupBox();
            this.groupBox_Advanced = new System.Windows.Forms.GroupBox();
            this.numTextBox_SMTPPort = new CommonCtrlLibForm.NumTextBox();
            this.button_SMTPDefault = new System.Windows.Forms.Button();
            this.checkBox_SMTPSSL = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_SMTPAuth = new System.Windows.Forms.GroupBox();
            this.checkBox_SMTPAuth = new System.Windows.Forms.CheckBox();
            this.textBox_SMTPPassword = new System.Windows.Forms.TextBox();
            this.label_SMTPPassword = new System.Windows.Forms.Label();
            this.textBox_SMTPLogin = new System.Windows.Forms.TextBox();
            this.label_SMTPLogin = new System.Windows.Forms.Label();
            this.checkBox_Finalize = new System.Windows.Forms.CheckBox();
            this.checkBox_Abnormal = new System.Windows.Forms.CheckBox();
            this.richTextBox_Body = new System.Windows.Forms.RichTextBox();
            this.textBox_Subject = new System.Windows.Forms.TextBox();
            this.textBox_SMTP = new System.Windows.Forms.TextBox();
            this.textBox_From = new System.Windows.Forms.TextBox();
            this.textBox_To = new System.Windows.Forms.TextBox();
            this.label_Attch = new System.Windows.Forms.Label();
            this.label_Body = new System.Windows.Forms.Label();
            this.label_Subject = new System.Windows.Forms.Label();
            this.label_SMTP = new System.Windows.Forms.Label();
            this.label_From = new System.Windows.Forms.Label();
            this.label_To = new System.Windows.Forms.Label();
            this.checkBox_Attachment = new System.Windows.Forms.CheckBox();
            this.button_Test = new System.Windows.Forms.Button();
            this.label_Opportunity = new System.Windows.Forms.Label();
            this.checkBox_Normal = new System.Windows.Forms.CheckBox();
            this.tabPage_Draw = new System.Windows.Forms.TabPage();
            this.bitmap_info_reset = new System.Windows.Forms.Button();
            this.groupBox_Display_Location = new System.Windows.Forms.GroupBox();
            this.label_Location = new System.Windows.Forms.Label();
            this.comboBox_Display_position = new System.Windows.Forms.ComboBox();
            this.groupBox_Bitmap_filepath = new System.Windows.Forms.GroupBox();
            this.label_SD_under = new System.Windows.Forms.Label();
            this.button_SD_bitmap = new System.Windows.Forms.Button();
            this.textBox_SD_text = new System.Windows.Forms.TextBox();
            this.button_1280_720_bitmap = new System.Windows.Forms.Button();
            this.textBox_1280_720_text = new System.Windows.Forms.TextBox();
            this.label_1280_720 = new System.Windows.Forms.Label();
            this.label_1920_1080 = new System.Windows.Forms.Label();
            this.textBox_1920_1080_text = new System.Windows.Forms.TextBox();
            this.button_1920_1080_bitmap = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage_Path.SuspendLayout();
            this.groupBox_Output.SuspendLayout();
            this.groupBox_MultiSelect.SuspendLayout();
            this.groupBox_VENC.SuspendLayout();
            this.groupBox_SENC.SuspendLayout();
            this.groupBox_StillImage.SuspendLayout();
            this.tabPage_Setting.SuspendLayout();
            this.groupBox_band.SuspendLayout();
            this.groupBoxLustiaBlack.SuspendLayout();
            this.groupBox_SettingFilename.SuspendLayout();
            this.groupBox_Jumplist.SuspendLayout();
            this.groupBox_AVC.SuspendLayout();
            this.groupBox_MPEG2.SuspendLayout();
            this.groupBox_Common.SuspendLayout();
            this.groupBox_SDI.SuspendLayout();
            this.groupBox_SetSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_Customize_Available)).BeginInit();
            this.tabPage_Mail.SuspendLayout();
            this.groupBox_Mail.SuspendLayout();
            this.groupBox_Advanced.SuspendLayout();
            this.groupBox_SMTPAuth.SuspendLayout();
            this.tabPage_Draw.SuspendLayout();
            this.groupBox_Display_Location.SuspendLayout();
            this.groupBox_Bitmap_filepath.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Path);
            this.tabControl1.Controls.Add(this.tabPage_Setting);
            this.tabControl1.Controls.Add(this.tabPage_Mail);
            this.tabControl1.Controls.Add(this.tabPage_Draw);
            this.tabControl1.Location = new System.Drawing.Point(18, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(598, 672);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_Path
            // 
            this.tabPage_Path.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Path.Controls.Add(this.groupBox_Output);
            this.tabPage_Path.Controls.Add(this.groupBox_MultiSelect);
            this.tabPage_Path.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Path.Name = "tabPage_Path";
            this.tabPage_Path.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Path.Size = new System.Drawing.Size(590, 644);
            this.tabPage_Path.TabIndex = 0;
            this.tabPage_Path.Text = "Folder";
            // 
            // groupBox_Output
            // 
            this.groupBox_Output.Controls.Add(this.button_VisultView);
            this.groupBox_Output.Controls.Add(this.textBox_VisultView);
            this.groupBox_Output.Controls.Add(this.label_VisultView);
            this.groupBox_Output.Controls.Add(this.textBox_Dest);
            this.groupBox_Output.Controls.Add(this.textBox_Inter);
            this.groupBox_Output.Controls.Add(this.button_InterPath);
            this.groupBox_Output.Controls.Add(this.button_DestPath);
            this.groupBox_Output.Controls.Add(this.label_Dest);
            this.groupBox_Output.Controls.Add(this.button_SourceInformation);
            this.groupBox_Output.Controls.Add(this.label_CaptureFile);
            this.groupBox_Output.Controls.Add(this.textBox_SourceInformation);
            this.groupBox_Output.Controls.Add(this.label_ProjectData);
            this.groupBox_Output.Controls.Add(this.label_SourceInformation);
            this.groupBox_Output.Controls.Add(this.button_CaptureFile);
            this.groupBox_Output.Controls.Add(this.textBox_CaptureFile);
            this.groupBox_Output.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Output.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Output.Location = new System.Drawing.Point(16, 467);
            this.groupBox_Output.Name = "groupBox_Output";
            this.groupBox_Output.Size = new System.Drawing.Size(563, 134);
            this.groupBox_Output.TabIndex = 1;
            this.groupBox_Output.TabStop = false;
            this.groupBox_Output.Text = "Output Folder";
            // 
            // button_VisultView
            // 
            this.button_VisultView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_VisultView.Font = new System.Drawing.Font("Arial", 9F);
            this.button_VisultView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_VisultView.Location = new System.Drawing.Point(520, 103);
            this.button_VisultView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_VisultView.Name = "button_VisultView";
            this.button_VisultView.Size = new System.Drawing.Size(31, 21);
            this.button_VisultView.TabIndex = 31;
            this.button_VisultView.Text = "...";
            this.button_VisultView.Click += new System.EventHandler(this.button_VisultView_Click);
            // 
            // textBox_VisultView
            // 
            this.textBox_VisultView.AllowDrop = true;
            this.textBox_VisultView.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_VisultView.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_VisultView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_VisultView.Location = new System.Drawing.Point(169, 103);
            this.textBox_VisultView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_VisultView.Name = "textBox_VisultView";
            this.textBox_VisultView.Size = new System.Drawing.Size(351, 21);
            this.textBox_VisultView.TabIndex = 30;
            this.textBox_VisultView.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDER_DragDrop);
            this.textBox_VisultView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // label_VisultView
            // 
            this.label_VisultView.AutoSize = true;
            this.label_VisultView.Font = new System.Drawing.Font("Arial", 9F);
            this.label_VisultView.Location = new System.Drawing.Point(17, 106);
            this.label_VisultView.Name = "label_VisultView";
            this.label_VisultView.Size = new System.Drawing.Size(95, 15);
            this.label_VisultView.TabIndex = 32;
            this.label_VisultView.Text = "Result View File";
            // 
            // textBox_Dest
            // 
            this.textBox_Dest.AllowDrop = true;
            this.textBox_Dest.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Dest.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_Dest.Location = new System.Drawing.Point(169, 19);
            this.textBox_Dest.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Dest.Name = "textBox_Dest";
            this.textBox_Dest.Size = new System.Drawing.Size(351, 21);
            this.textBox_Dest.TabIndex = 0;
            this.textBox_Dest.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDER_DragDrop);
            this.textBox_Dest.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // textBox_Inter
            // 
            this.textBox_Inter.AllowDrop = true;
            this.textBox_Inter.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Inter.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_Inter.Location = new System.Drawing.Point(169, 40);
            this.textBox_Inter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Inter.Name = "textBox_Inter";
            this.textBox_Inter.Size = new System.Drawing.Size(351, 21);
            this.textBox_Inter.TabIndex = 2;
            this.textBox_Inter.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDER_DragDrop);
            this.textBox_Inter.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // button_InterPath
            // 
            this.button_InterPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_InterPath.Font = new System.Drawing.Font("Arial", 9F);
            this.button_InterPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_InterPath.Location = new System.Drawing.Point(520, 40);
            this.button_InterPath.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_InterPath.Name = "button_InterPath";
            this.button_InterPath.Size = new System.Drawing.Size(31, 21);
            this.button_InterPath.TabIndex = 3;
            this.button_InterPath.Text = "...";
            this.button_InterPath.Click += new System.EventHandler(this.button_InterPath_Click);
            // 
            // button_DestPath
            // 
            this.button_DestPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_DestPath.Font = new System.Drawing.Font("Arial", 9F);
            this.button_DestPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_DestPath.Location = new System.Drawing.Point(520, 19);
            this.button_DestPath.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_DestPath.Name = "button_DestPath";
            this.button_DestPath.Size = new System.Drawing.Size(31, 21);
            this.button_DestPath.TabIndex = 1;
            this.button_DestPath.Text = "...";
            this.button_DestPath.Click += new System.EventHandler(this.button_DestPath_Click);
            // 
            // label_Dest
            // 
            this.label_Dest.AutoSize = true;
            this.label_Dest.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Dest.Location = new System.Drawing.Point(17, 22);
            this.label_Dest.Name = "label_Dest";
            this.label_Dest.Size = new System.Drawing.Size(70, 15);
            this.label_Dest.TabIndex = 16;
            this.label_Dest.Text = "Stream File";
            // 
            // button_SourceInformation
            // 
            this.button_SourceInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SourceInformation.Font = new System.Drawing.Font("Arial", 9F);
            this.button_SourceInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SourceInformation.Location = new System.Drawing.Point(520, 82);
            this.button_SourceInformation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_SourceInformation.Name = "button_SourceInformation";
            this.button_SourceInformation.Size = new System.Drawing.Size(31, 21);
            this.button_SourceInformation.TabIndex = 7;
            this.button_SourceInformation.Text = "...";
            this.button_SourceInformation.Click += new System.EventHandler(this.button_SourceInformation_Click);
            // 
            // label_CaptureFile
            // 
            this.label_CaptureFile.AutoSize = true;
            this.label_CaptureFile.Font = new System.Drawing.Font("Arial", 9F);
            this.label_CaptureFile.Location = new System.Drawing.Point(17, 64);
            this.label_CaptureFile.Name = "label_CaptureFile";
            this.label_CaptureFile.Size = new System.Drawing.Size(74, 15);
            this.label_CaptureFile.TabIndex = 29;
            this.label_CaptureFile.Text = "Capture File";
            // 
            // textBox_SourceInformation
            // 
            this.textBox_SourceInformation.AllowDrop = true;
            this.textBox_SourceInformation.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SourceInformation.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_SourceInformation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_SourceInformation.Location = new System.Drawing.Point(169, 82);
            this.textBox_SourceInformation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_SourceInformation.Name = "textBox_SourceInformation";
            this.textBox_SourceInformation.Size = new System.Drawing.Size(351, 21);
            this.textBox_SourceInformation.TabIndex = 6;
            this.textBox_SourceInformation.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDER_DragDrop);
            this.textBox_SourceInformation.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // label_ProjectData
            // 
            this.label_ProjectData.AutoSize = true;
            this.label_ProjectData.Font = new System.Drawing.Font("Arial", 9F);
            this.label_ProjectData.Location = new System.Drawing.Point(17, 43);
            this.label_ProjectData.Name = "label_ProjectData";
            this.label_ProjectData.Size = new System.Drawing.Size(97, 15);
            this.label_ProjectData.TabIndex = 17;
            this.label_ProjectData.Text = "Project Data File";
            // 
            // label_SourceInformation
            // 
            this.label_SourceInformation.AutoSize = true;
            this.label_SourceInformation.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SourceInformation.Location = new System.Drawing.Point(17, 85);
            this.label_SourceInformation.Name = "label_SourceInformation";
            this.label_SourceInformation.Size = new System.Drawing.Size(134, 15);
            this.label_SourceInformation.TabIndex = 24;
            this.label_SourceInformation.Text = "Source Information File";
            // 
            // button_CaptureFile
            // 
            this.button_CaptureFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_CaptureFile.Font = new System.Drawing.Font("Arial", 9F);
            this.button_CaptureFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_CaptureFile.Location = new System.Drawing.Point(520, 61);
            this.button_CaptureFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_CaptureFile.Name = "button_CaptureFile";
            this.button_CaptureFile.Size = new System.Drawing.Size(31, 21);
            this.button_CaptureFile.TabIndex = 5;
            this.button_CaptureFile.Text = "...";
            this.button_CaptureFile.Click += new System.EventHandler(this.button_CaptureFile_Click);
            // 
            // textBox_CaptureFile
            // 
            this.textBox_CaptureFile.AllowDrop = true;
            this.textBox_CaptureFile.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_CaptureFile.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_CaptureFile.Location = new System.Drawing.Point(169, 61);
            this.textBox_CaptureFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_CaptureFile.Name = "textBox_CaptureFile";
            this.textBox_CaptureFile.Size = new System.Drawing.Size(351, 21);
            this.textBox_CaptureFile.TabIndex = 4;
            this.textBox_CaptureFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDER_DragDrop);
            this.textBox_CaptureFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // groupBox_MultiSelect
            // 
            this.groupBox_MultiSelect.Controls.Add(this.radioButton_StillImage);
            this.groupBox_MultiSelect.Controls.Add(this.radioButton_SENC);
            this.groupBox_MultiSelect.Controls.Add(this.radioButton_VENC);
            this.groupBox_MultiSelect.Controls.Add(this.button_Delete);
            this.groupBox_MultiSelect.Controls.Add(this.button_Edit);
            this.groupBox_MultiSelect.Controls.Add(this.button_Add);
            this.groupBox_MultiSelect.Controls.Add(this.groupBox_VENC);
            this.groupBox_MultiSelect.Controls.Add(this.groupBox_SENC);
            this.groupBox_MultiSelect.Controls.Add(this.groupBox_StillImage);
            this.groupBox_MultiSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_MultiSelect.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_MultiSelect.Location = new System.Drawing.Point(16, 10);
            this.groupBox_MultiSelect.Name = "groupBox_MultiSelect";
            this.groupBox_MultiSelect.Size = new System.Drawing.Size(563, 449);
            this.groupBox_MultiSelect.TabIndex = 0;
            this.groupBox_MultiSelect.TabStop = false;
            this.groupBox_MultiSelect.Text = "Input Folder";
            // 
            // radioButton_StillImage
            // 
            this.radioButton_StillImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton_StillImage.Location = new System.Drawing.Point(35, 285);
            this.radioButton_StillImage.Name = "radioButton_StillImage";
            this.radioButton_StillImage.Size = new System.Drawing.Size(14, 13);
            this.radioButton_StillImage.TabIndex = 2;
            this.radioButton_StillImage.TabStop = true;
            this.radioButton_StillImage.UseVisualStyleBackColor = true;
            this.radioButton_StillImage.CheckedChanged += new System.EventHandler(this.radioButton_StillImage_CheckedChanged);
            // 
            // radioButton_SENC
            // 
            this.radioButton_SENC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton_SENC.Location = new System.Drawing.Point(35, 154);
            this.radioButton_SENC.Name = "radioButton_SENC";
            this.radioButton_SENC.Size = new System.Drawing.Size(14, 13);
            this.radioButton_SENC.TabIndex = 1;
            this.radioButton_SENC.TabStop = true;
            this.radioButton_SENC.UseVisualStyleBackColor = true;
            this.radioButton_SENC.CheckedChanged += new System.EventHandler(this.radioButton_SENC_CheckedChanged);
            // 
            // radioButton_VENC
            // 
            this.radioButton_VENC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton_VENC.Location = new System.Drawing.Point(35, 23);
            this.radioButton_VENC.Name = "radioButton_VENC";
            this.radioButton_VENC.Size = new System.Drawing.Size(14, 13);
            this.radioButton_VENC.TabIndex = 0;
            this.radioButton_VENC.TabStop = true;
            this.radioButton_VENC.UseVisualStyleBackColor = true;
            this.radioButton_VENC.CheckedChanged += new System.EventHandler(this.radioButton_VENC_CheckedChanged);
            // 
            // button_Delete
            // 
            this.button_Delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Delete.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Delete.Location = new System.Drawing.Point(464, 417);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(75, 26);
            this.button_Delete.TabIndex = 5;
            this.button_Delete.Text = "&Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Edit
            // 
            this.button_Edit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Edit.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Edit.Location = new System.Drawing.Point(389, 417);
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(75, 26);
            this.button_Edit.TabIndex = 4;
            this.button_Edit.Text = "&Edit";
            this.button_Edit.UseVisualStyleBackColor = true;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // button_Add
            // 
            this.button_Add.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Add.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Add.Location = new System.Drawing.Point(314, 417);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 26);
            this.button_Add.TabIndex = 3;
            this.button_Add.Text = "&Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // groupBox_VENC
            // 
            this.groupBox_VENC.Controls.Add(this.listView_VENC);
            this.groupBox_VENC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_VENC.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_VENC.Location = new System.Drawing.Point(20, 23);
            this.groupBox_VENC.Name = "groupBox_VENC";
            this.groupBox_VENC.Size = new System.Drawing.Size(524, 124);
            this.groupBox_VENC.TabIndex = 0;
            this.groupBox_VENC.TabStop = false;
            this.groupBox_VENC.Text = "       XML File(Movie)";
            // 
            // listView_VENC
            // 
            this.listView_VENC.AllowDrop = true;
            this.listView_VENC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView_VENC.Font = new System.Drawing.Font("Arial", 9F);
            this.listView_VENC.FullRowSelect = true;
            this.listView_VENC.Location = new System.Drawing.Point(16, 22);
            this.listView_VENC.Name = "listView_VENC";
            this.listView_VENC.Size = new System.Drawing.Size(493, 92);
            this.listView_VENC.TabIndex = 0;
            this.listView_VENC.UseCompatibleStateImageBehavior = false;
            this.listView_VENC.View = System.Windows.Forms.View.Details;
            this.listView_VENC.SelectedIndexChanged += new System.EventHandler(this.listView_VENC_SelectedIndexChanged);
            this.listView_VENC.DragDrop += new System.Windows.Forms.DragEventHandler(this.VENC_FOLDERListView_DragDrop);
            this.listView_VENC.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 485;
            // 
            // groupBox_SENC
            // 
            this.groupBox_SENC.Controls.Add(this.listView_SENC);
            this.groupBox_SENC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_SENC.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SENC.Location = new System.Drawing.Point(20, 153);
            this.groupBox_SENC.Name = "groupBox_SENC";
            this.groupBox_SENC.Size = new System.Drawing.Size(524, 126);
            this.groupBox_SENC.TabIndex = 1;
            this.groupBox_SENC.TabStop = false;
            this.groupBox_SENC.Text = "       XML File(Slide Show)";
            // 
            // listView_SENC
            // 
            this.listView_SENC.AllowDrop = true;
            this.listView_SENC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView_SENC.Font = new System.Drawing.Font("Arial", 9F);
            this.listView_SENC.FullRowSelect = true;
            this.listView_SENC.Location = new System.Drawing.Point(16, 24);
            this.listView_SENC.Name = "listView_SENC";
            this.listView_SENC.Size = new System.Drawing.Size(493, 92);
            this.listView_SENC.TabIndex = 0;
            this.listView_SENC.UseCompatibleStateImageBehavior = false;
            this.listView_SENC.View = System.Windows.Forms.View.Details;
            this.listView_SENC.SelectedIndexChanged += new System.EventHandler(this.listView_SENC_SelectedIndexChanged);
            this.listView_SENC.DragDrop += new System.Windows.Forms.DragEventHandler(this.SENC_FOLDERListView_DragDrop);
            this.listView_SENC.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 485;
            // 
            // groupBox_StillImage
            // 
            this.groupBox_StillImage.Controls.Add(this.listView_StillImage);
            this.groupBox_StillImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_StillImage.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_StillImage.Location = new System.Drawing.Point(20, 285);
            this.groupBox_StillImage.Name = "groupBox_StillImage";
            this.groupBox_StillImage.Size = new System.Drawing.Size(524, 127);
            this.groupBox_StillImage.TabIndex = 2;
            this.groupBox_StillImage.TabStop = false;
            this.groupBox_StillImage.Text = "       Still Picture File";
            this.groupBox_StillImage.Enter += new System.EventHandler(this.groupBox_StillImage_Enter);
            // 
            // listView_StillImage
            // 
            this.listView_StillImage.AllowDrop = true;
            this.listView_StillImage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listView_StillImage.Font = new System.Drawing.Font("Arial", 9F);
            this.listView_StillImage.FullRowSelect = true;
            this.listView_StillImage.Location = new System.Drawing.Point(17, 24);
            this.listView_StillImage.Name = "listView_StillImage";
            this.listView_StillImage.Size = new System.Drawing.Size(493, 92);
            this.listView_StillImage.TabIndex = 0;
            this.listView_StillImage.UseCompatibleStateImageBehavior = false;
            this.listView_StillImage.View = System.Windows.Forms.View.Details;
            this.listView_StillImage.SelectedIndexChanged += new System.EventHandler(this.listView_StillImage_SelectedIndexChanged);
            this.listView_StillImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.STILLIMAGE_FOLDERListView_DragDrop);
            this.listView_StillImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 485;
            // 
            // tabPage_Setting
            // 
            this.tabPage_Setting.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Setting.Controls.Add(this.groupBox_band);
            this.tabPage_Setting.Controls.Add(this.groupBox_SettingFilename);
            this.tabPage_Setting.Controls.Add(this.groupBox_Jumplist);
            this.tabPage_Setting.Controls.Add(this.groupBox_SDI);
            this.tabPage_Setting.Controls.Add(this.groupBox_SetSize);
            this.tabPage_Setting.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Setting.Name = "tabPage_Setting";
            this.tabPage_Setting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Setting.Size = new System.Drawing.Size(590, 644);
            this.tabPage_Setting.TabIndex = 1;
            this.tabPage_Setting.Text = "Project";
            // 
            // groupBox_band
            // 
            this.groupBox_band.Controls.Add(this.button_ResetLustia);
            this.groupBox_band.Controls.Add(this.checkBox_LustiaBlack);
            this.groupBox_band.Controls.Add(this.groupBoxLustiaBlack);
            this.groupBox_band.Controls.Add(this.radioButtonSmartLuminance);
            this.groupBox_band.Controls.Add(this.radioButtonLustia);
            this.groupBox_band.Controls.Add(this.checkBox_LumaOver);
            this.groupBox_band.Controls.Add(this.checkBox_LumaUnder);
            this.groupBox_band.Controls.Add(this.checkBox_Chroma);
            this.groupBox_band.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_band.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_band.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_band.Location = new System.Drawing.Point(28, 292);
            this.groupBox_band.Name = "groupBox_band";
            this.groupBox_band.Size = new System.Drawing.Size(535, 99);
            this.groupBox_band.TabIndex = 3;
            this.groupBox_band.TabStop = false;
            this.groupBox_band.Text = "Lustia";
            // 
            // button_ResetLustia
            // 
            this.button_ResetLustia.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_ResetLustia.Font = new System.Drawing.Font("Arial", 9F);
            this.button_ResetLustia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_ResetLustia.Location = new System.Drawing.Point(452, 67);
            this.button_ResetLustia.Name = "button_ResetLustia";
            this.button_ResetLustia.Size = new System.Drawing.Size(78, 26);
            this.button_ResetLustia.TabIndex = 6;
            this.button_ResetLustia.Text = "Re&set";
            this.button_ResetLustia.Click += new System.EventHandler(this.button_ResetLustia_Click);
            // 
            // checkBox_LustiaBlack
            // 
            this.checkBox_LustiaBlack.AutoSize = true;
            this.checkBox_LustiaBlack.BackColor = System.Drawing.SystemColors.Control;
            this.checkBox_LustiaBlack.Enabled = false;
            this.checkBox_LustiaBlack.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_LustiaBlack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_LustiaBlack.Location = new System.Drawing.Point(201, 18);
            this.checkBox_LustiaBlack.Name = "checkBox_LustiaBlack";
            this.checkBox_LustiaBlack.Size = new System.Drawing.Size(93, 19);
            this.checkBox_LustiaBlack.TabIndex = 5;
            this.checkBox_LustiaBlack.Text = "Lustia Black";
            this.checkBox_LustiaBlack.UseVisualStyleBackColor = false;
            this.checkBox_LustiaBlack.CheckedChanged += new System.EventHandler(this.checkBox_LustiaBlack_CheckedChanged);
            // 
            // groupBoxLustiaBlack
            // 
            this.groupBoxLustiaBlack.Controls.Add(this.numTextBoxBlack8Level);
            this.groupBoxLustiaBlack.Controls.Add(this.numTextBoxBlack10Level);
            this.groupBoxLustiaBlack.Controls.Add(this.label7);
            this.groupBoxLustiaBlack.Controls.Add(this.label6);
            this.groupBoxLustiaBlack.Enabled = false;
            this.groupBoxLustiaBlack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxLustiaBlack.Location = new System.Drawing.Point(193, 19);
            this.groupBoxLustiaBlack.Name = "groupBoxLustiaBlack";
            this.groupBoxLustiaBlack.Size = new System.Drawing.Size(249, 76);
            this.groupBoxLustiaBlack.TabIndex = 5;
            this.groupBoxLustiaBlack.TabStop = false;
            this.groupBoxLustiaBlack.Text = "                        ";
            // 
            // numTextBoxBlack8Level
            // 
            this.numTextBoxBlack8Level.Font = new System.Drawing.Font("Arial", 9F);
            this.numTextBoxBlack8Level.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBoxBlack8Level.Location = new System.Drawing.Point(199, 43);
            this.numTextBoxBlack8Level.MaxValue = ((long)(254));
            this.numTextBoxBlack8Level.MinValue = ((long)(1));
            this.numTextBoxBlack8Level.Name = "numTextBoxBlack8Level";
            this.numTextBoxBlack8Level.SignOK = false;
            this.numTextBoxBlack8Level.Size = new System.Drawing.Size(42, 21);
            this.numTextBoxBlack8Level.TabIndex = 1;
            this.numTextBoxBlack8Level.Text = LUSTIABLACK_DEF_8LEVEL;
            this.numTextBoxBlack8Level.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numTextBoxBlack10Level
            // 
            this.numTextBoxBlack10Level.Font = new System.Drawing.Font("Arial", 9F);
            this.numTextBoxBlack10Level.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBoxBlack10Level.Location = new System.Drawing.Point(199, 21);
            this.numTextBoxBlack10Level.MaxValue = ((long)(1019));
            this.numTextBoxBlack10Level.MinValue = ((long)(1));
            this.numTextBoxBlack10Level.Name = "numTextBoxBlack10Level";
            this.numTextBoxBlack10Level.SignOK = false;
            this.numTextBoxBlack10Level.Size = new System.Drawing.Size(42, 21);
            this.numTextBoxBlack10Level.TabIndex = 0;
            this.numTextBoxBlack10Level.Text = LUSTIABLACK_DEF_10LEVEL;
            this.numTextBoxBlack10Level.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTextBoxBlack10Level.Leave += new System.EventHandler(this.numTextBoxBlack10Level_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.Location = new System.Drawing.Point(7, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 15);
            this.label7.TabIndex = 23;
            this.label7.Text = "Target 8bit Level ( 1 - 254 )";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.Location = new System.Drawing.Point(6, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(177, 15);
            this.label6.TabIndex = 22;
            this.label6.Text = "Masking 10bit Level ( 4 - 1019 )";
            // 
            // radioButtonSmartLuminance
            // 
            this.radioButtonSmartLuminance.AutoSize = true;
            this.radioButtonSmartLuminance.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonSmartLuminance.Location = new System.Drawing.Point(8, 76);
            this.radioButtonSmartLuminance.Name = "radioButtonSmartLuminance";
            this.radioButtonSmartLuminance.Size = new System.Drawing.Size(123, 19);
            this.radioButtonSmartLuminance.TabIndex = 1;
            this.radioButtonSmartLuminance.Text = "Smart Luminance";
            this.radioButtonSmartLuminance.UseVisualStyleBackColor = true;
            // 
            // radioButtonLustia
            // 
            this.radioButtonLustia.AutoSize = true;
            this.radioButtonLustia.Checked = true;
            this.radioButtonLustia.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonLustia.Location = new System.Drawing.Point(8, 18);
            this.radioButtonLustia.Name = "radioButtonLustia";
            this.radioButtonLustia.Size = new System.Drawing.Size(59, 19);
            this.radioButtonLustia.TabIndex = 0;
            this.radioButtonLustia.TabStop = true;
            this.radioButtonLustia.Text = "Lustia";
            this.radioButtonLustia.UseVisualStyleBackColor = true;
            this.radioButtonLustia.CheckedChanged += new System.EventHandler(this.radioButtonLustia_CheckedChanged);
            // 
            // checkBox_LumaOver
            // 
            this.checkBox_LumaOver.AutoSize = true;
            this.checkBox_LumaOver.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_LumaOver.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_LumaOver.Location = new System.Drawing.Point(79, 56);
            this.checkBox_LumaOver.Name = "checkBox_LumaOver";
            this.checkBox_LumaOver.Size = new System.Drawing.Size(124, 20);
            this.checkBox_LumaOver.TabIndex = 4;
            this.checkBox_LumaOver.Text = "Lustia Lightness";
            this.checkBox_LumaOver.UseVisualStyleBackColor = true;
            // 
            // checkBox_LumaUnder
            // 
            this.checkBox_LumaUnder.AutoSize = true;
            this.checkBox_LumaUnder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_LumaUnder.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_LumaUnder.Location = new System.Drawing.Point(79, 37);
            this.checkBox_LumaUnder.Name = "checkBox_LumaUnder";
            this.checkBox_LumaUnder.Size = new System.Drawing.Size(123, 20);
            this.checkBox_LumaUnder.TabIndex = 3;
            this.checkBox_LumaUnder.Text = "Lustia Darkness";
            this.checkBox_LumaUnder.UseVisualStyleBackColor = true;
            this.checkBox_LumaUnder.CheckedChanged += new System.EventHandler(this.checkBox_LumaUnder_CheckedChanged);
            // 
            // checkBox_Chroma
            // 
            this.checkBox_Chroma.AutoSize = true;
            this.checkBox_Chroma.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Chroma.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Chroma.Location = new System.Drawing.Point(79, 19);
            this.checkBox_Chroma.Name = "checkBox_Chroma";
            this.checkBox_Chroma.Size = new System.Drawing.Size(114, 20);
            this.checkBox_Chroma.TabIndex = 2;
            this.checkBox_Chroma.Text = "Lustia Chroma";
            this.checkBox_Chroma.UseVisualStyleBackColor = true;
            // 
            // groupBox_SettingFilename
            // 
            this.groupBox_SettingFilename.Controls.Add(this.button_SlideShow_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.textBox_SlideShow_Joblist);
            this.groupBox_SettingFilename.Controls.Add(this.label_SlideShow);
            this.groupBox_SettingFilename.Controls.Add(this.label_Preprocess_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.button_Preprocess_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.textBox_Preprocess_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.button_Initialize);
            this.groupBox_SettingFilename.Controls.Add(this.button_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.textBox_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.label_JobList);
            this.groupBox_SettingFilename.Controls.Add(this.textBox_DefaultUserQMatrix);
            this.groupBox_SettingFilename.Controls.Add(this.button_QMatrix);
            this.groupBox_SettingFilename.Controls.Add(this.label_DefaultQmatrix);
            this.groupBox_SettingFilename.Controls.Add(this.textBox_UserScaling);
            this.groupBox_SettingFilename.Controls.Add(this.label_SourceList);
            this.groupBox_SettingFilename.Controls.Add(this.textBox_SourceList);
            this.groupBox_SettingFilename.Controls.Add(this.button_UserScalingList);
            this.groupBox_SettingFilename.Controls.Add(this.button_SourceList);
            this.groupBox_SettingFilename.Controls.Add(this.label_UserScalingList);
            this.groupBox_SettingFilename.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_SettingFilename.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SettingFilename.Location = new System.Drawing.Point(28, 4);
            this.groupBox_SettingFilename.Name = "groupBox_SettingFilename";
            this.groupBox_SettingFilename.Size = new System.Drawing.Size(535, 176);
            this.groupBox_SettingFilename.TabIndex = 0;
            this.groupBox_SettingFilename.TabStop = false;
            this.groupBox_SettingFilename.Text = "Setting Filename";
            this.groupBox_SettingFilename.Enter += new System.EventHandler(this.groupBox_SettingFilename_Enter);
            // 
            // button_SlideShow_JobList
            // 
            this.button_SlideShow_JobList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SlideShow_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.button_SlideShow_JobList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SlideShow_JobList.Location = new System.Drawing.Point(488, 103);
            this.button_SlideShow_JobList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_SlideShow_JobList.Name = "button_SlideShow_JobList";
            this.button_SlideShow_JobList.Size = new System.Drawing.Size(31, 21);
            this.button_SlideShow_JobList.TabIndex = 8;
            this.button_SlideShow_JobList.Text = "...";
            this.button_SlideShow_JobList.Click += new System.EventHandler(this.button_SlideShow_JobList_Click);
            // 
            // textBox_SlideShow_Joblist
            // 
            this.textBox_SlideShow_Joblist.AllowDrop = true;
            this.textBox_SlideShow_Joblist.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SlideShow_Joblist.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_SlideShow_Joblist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_SlideShow_Joblist.Location = new System.Drawing.Point(186, 103);
            this.textBox_SlideShow_Joblist.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_SlideShow_Joblist.Name = "textBox_SlideShow_Joblist";
            this.textBox_SlideShow_Joblist.Size = new System.Drawing.Size(302, 21);
            this.textBox_SlideShow_Joblist.TabIndex = 7;
            this.textBox_SlideShow_Joblist.DragDrop += new System.Windows.Forms.DragEventHandler(this.Initial_Xml_File_DragDrop);
            this.textBox_SlideShow_Joblist.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // label_SlideShow
            // 
            this.label_SlideShow.AutoSize = true;
            this.label_SlideShow.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SlideShow.Location = new System.Drawing.Point(16, 107);
            this.label_SlideShow.Name = "label_SlideShow";
            this.label_SlideShow.Size = new System.Drawing.Size(115, 15);
            this.label_SlideShow.TabIndex = 0;
            this.label_SlideShow.Text = "Slide Show Job List";
            // 
            // label_Preprocess_JobList
            // 
            this.label_Preprocess_JobList.AutoSize = true;
            this.label_Preprocess_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Preprocess_JobList.Location = new System.Drawing.Point(17, 86);
            this.label_Preprocess_JobList.Name = "label_Preprocess_JobList";
            this.label_Preprocess_JobList.Size = new System.Drawing.Size(117, 15);
            this.label_Preprocess_JobList.TabIndex = 37;
            this.label_Preprocess_JobList.Text = "Preprocess Job List";
            // 
            // button_Preprocess_JobList
            // 
            this.button_Preprocess_JobList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Preprocess_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Preprocess_JobList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Preprocess_JobList.Location = new System.Drawing.Point(488, 82);
            this.button_Preprocess_JobList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_Preprocess_JobList.Name = "button_Preprocess_JobList";
            this.button_Preprocess_JobList.Size = new System.Drawing.Size(31, 21);
            this.button_Preprocess_JobList.TabIndex = 6;
            this.button_Preprocess_JobList.Text = "...";
            this.button_Preprocess_JobList.Click += new System.EventHandler(this.button_Preprocess_JobList_Click);
            // 
            // textBox_Preprocess_JobList
            // 
            this.textBox_Preprocess_JobList.AllowDrop = true;
            this.textBox_Preprocess_JobList.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Preprocess_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_Preprocess_JobList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_Preprocess_JobList.Location = new System.Drawing.Point(186, 82);
            this.textBox_Preprocess_JobList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Preprocess_JobList.Name = "textBox_Preprocess_JobList";
            this.textBox_Preprocess_JobList.Size = new System.Drawing.Size(302, 21);
            this.textBox_Preprocess_JobList.TabIndex = 5;
            this.textBox_Preprocess_JobList.DragDrop += new System.Windows.Forms.DragEventHandler(this.Initial_Xml_File_DragDrop);
            this.textBox_Preprocess_JobList.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // button_Initialize
            // 
            this.button_Initialize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Initialize.Font = new System.Drawing.Font("Arial", 9.75F);
            this.button_Initialize.Location = new System.Drawing.Point(447, 15);
            this.button_Initialize.Name = "button_Initialize";
            this.button_Initialize.Size = new System.Drawing.Size(75, 23);
            this.button_Initialize.TabIndex = 0;
            this.button_Initialize.Text = "&Initialize";
            this.button_Initialize.UseVisualStyleBackColor = true;
            this.button_Initialize.Click += new System.EventHandler(this.button_Initialize_Click);
            // 
            // button_JobList
            // 
            this.button_JobList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.button_JobList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_JobList.Location = new System.Drawing.Point(488, 61);
            this.button_JobList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_JobList.Name = "button_JobList";
            this.button_JobList.Size = new System.Drawing.Size(31, 21);
            this.button_JobList.TabIndex = 4;
            this.button_JobList.Text = "...";
            this.button_JobList.Click += new System.EventHandler(this.button_JobList_Click);
            // 
            // textBox_JobList
            // 
            this.textBox_JobList.AllowDrop = true;
            this.textBox_JobList.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_JobList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_JobList.Location = new System.Drawing.Point(186, 61);
            this.textBox_JobList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_JobList.Name = "textBox_JobList";
            this.textBox_JobList.Size = new System.Drawing.Size(302, 21);
            this.textBox_JobList.TabIndex = 3;
            this.textBox_JobList.DragDrop += new System.Windows.Forms.DragEventHandler(this.Initial_Xml_File_DragDrop);
            this.textBox_JobList.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // label_JobList
            // 
            this.label_JobList.AutoSize = true;
            this.label_JobList.Font = new System.Drawing.Font("Arial", 9F);
            this.label_JobList.Location = new System.Drawing.Point(17, 64);
            this.label_JobList.Name = "label_JobList";
            this.label_JobList.Size = new System.Drawing.Size(50, 15);
            this.label_JobList.TabIndex = 34;
            this.label_JobList.Text = "Job List";
            // 
            // textBox_DefaultUserQMatrix
            // 
            this.textBox_DefaultUserQMatrix.AllowDrop = true;
            this.textBox_DefaultUserQMatrix.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DefaultUserQMatrix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_DefaultUserQMatrix.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_DefaultUserQMatrix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_DefaultUserQMatrix.Location = new System.Drawing.Point(186, 145);
            this.textBox_DefaultUserQMatrix.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_DefaultUserQMatrix.Name = "textBox_DefaultUserQMatrix";
            this.textBox_DefaultUserQMatrix.Size = new System.Drawing.Size(302, 21);
            this.textBox_DefaultUserQMatrix.TabIndex = 11;
            this.textBox_DefaultUserQMatrix.DragDrop += new System.Windows.Forms.DragEventHandler(this.Initial_Bin_File_DragDrop);
            this.textBox_DefaultUserQMatrix.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // button_QMatrix
            // 
            this.button_QMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_QMatrix.Font = new System.Drawing.Font("Arial", 9F);
            this.button_QMatrix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_QMatrix.Location = new System.Drawing.Point(488, 144);
            this.button_QMatrix.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_QMatrix.Name = "button_QMatrix";
            this.button_QMatrix.Size = new System.Drawing.Size(31, 21);
            this.button_QMatrix.TabIndex = 12;
            this.button_QMatrix.Text = "...";
            this.button_QMatrix.Click += new System.EventHandler(this.button_QMatrix_Click);
            // 
            // label_DefaultQmatrix
            // 
            this.label_DefaultQmatrix.AutoSize = true;
            this.label_DefaultQmatrix.Font = new System.Drawing.Font("Arial", 9F);
            this.label_DefaultQmatrix.Location = new System.Drawing.Point(16, 148);
            this.label_DefaultQmatrix.Name = "label_DefaultQmatrix";
            this.label_DefaultQmatrix.Size = new System.Drawing.Size(119, 15);
            this.label_DefaultQmatrix.TabIndex = 33;
            this.label_DefaultQmatrix.Text = "Default User QMatrix";
            // 
            // textBox_UserScaling
            // 
            this.textBox_UserScaling.AllowDrop = true;
            this.textBox_UserScaling.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_UserScaling.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_UserScaling.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_UserScaling.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_UserScaling.Location = new System.Drawing.Point(186, 124);
            this.textBox_UserScaling.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_UserScaling.Name = "textBox_UserScaling";
            this.textBox_UserScaling.Size = new System.Drawing.Size(302, 21);
            this.textBox_UserScaling.TabIndex = 9;
            this.textBox_UserScaling.DragDrop += new System.Windows.Forms.DragEventHandler(this.Initial_Bin_File_DragDrop);
            this.textBox_UserScaling.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // label_SourceList
            // 
            this.label_SourceList.AutoSize = true;
            this.label_SourceList.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SourceList.Location = new System.Drawing.Point(16, 44);
            this.label_SourceList.Name = "label_SourceList";
            this.label_SourceList.Size = new System.Drawing.Size(69, 15);
            this.label_SourceList.TabIndex = 21;
            this.label_SourceList.Text = "Source List";
            // 
            // textBox_SourceList
            // 
            this.textBox_SourceList.AllowDrop = true;
            this.textBox_SourceList.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SourceList.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_SourceList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_SourceList.Location = new System.Drawing.Point(186, 40);
            this.textBox_SourceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_SourceList.Name = "textBox_SourceList";
            this.textBox_SourceList.Size = new System.Drawing.Size(302, 21);
            this.textBox_SourceList.TabIndex = 1;
            this.textBox_SourceList.DragDrop += new System.Windows.Forms.DragEventHandler(this.Initial_Xml_File_DragDrop);
            this.textBox_SourceList.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // button_UserScalingList
            // 
            this.button_UserScalingList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_UserScalingList.Font = new System.Drawing.Font("Arial", 9F);
            this.button_UserScalingList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_UserScalingList.Location = new System.Drawing.Point(488, 123);
            this.button_UserScalingList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_UserScalingList.Name = "button_UserScalingList";
            this.button_UserScalingList.Size = new System.Drawing.Size(31, 21);
            this.button_UserScalingList.TabIndex = 10;
            this.button_UserScalingList.Text = "...";
            this.button_UserScalingList.Click += new System.EventHandler(this.button_UserScalingList_Click);
            // 
            // button_SourceList
            // 
            this.button_SourceList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SourceList.Font = new System.Drawing.Font("Arial", 9F);
            this.button_SourceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SourceList.Location = new System.Drawing.Point(488, 40);
            this.button_SourceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_SourceList.Name = "button_SourceList";
            this.button_SourceList.Size = new System.Drawing.Size(31, 21);
            this.button_SourceList.TabIndex = 2;
            this.button_SourceList.Text = "...";
            this.button_SourceList.Click += new System.EventHandler(this.button_SourceList_Click);
            // 
            // label_UserScalingList
            // 
            this.label_UserScalingList.AutoSize = true;
            this.label_UserScalingList.Font = new System.Drawing.Font("Arial", 9F);
            this.label_UserScalingList.Location = new System.Drawing.Point(16, 127);
            this.label_UserScalingList.Name = "label_UserScalingList";
            this.label_UserScalingList.Size = new System.Drawing.Size(143, 15);
            this.label_UserScalingList.TabIndex = 30;
            this.label_UserScalingList.Text = "Default User Scaling List";
            // 
            // groupBox_Jumplist
            // 
            this.groupBox_Jumplist.Controls.Add(this.checkBox_Dummy);
            this.groupBox_Jumplist.Controls.Add(this.groupBox_AVC);
            this.groupBox_Jumplist.Controls.Add(this.groupBox_MPEG2);
            this.groupBox_Jumplist.Controls.Add(this.groupBox_Common);
            this.groupBox_Jumplist.Controls.Add(this.button_Reset);
            this.groupBox_Jumplist.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Jumplist.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Jumplist.Location = new System.Drawing.Point(28, 397);
            this.groupBox_Jumplist.Name = "groupBox_Jumplist";
            this.groupBox_Jumplist.Size = new System.Drawing.Size(535, 240);
            this.groupBox_Jumplist.TabIndex = 4;
            this.groupBox_Jumplist.TabStop = false;
            this.groupBox_Jumplist.Text = "Setting Jumplist";
            // 
            // checkBox_Dummy
            // 
            this.checkBox_Dummy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Dummy.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Dummy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Dummy.Location = new System.Drawing.Point(382, 88);
            this.checkBox_Dummy.Name = "checkBox_Dummy";
            this.checkBox_Dummy.Size = new System.Drawing.Size(120, 20);
            this.checkBox_Dummy.TabIndex = 4;
            this.checkBox_Dummy.TabStop = false;
            this.checkBox_Dummy.Text = "Dummy";
            this.checkBox_Dummy.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox_Dummy.Visible = false;
            // 
            // groupBox_AVC
            // 
            this.groupBox_AVC.Controls.Add(this.checkBox_Trailing);
            this.groupBox_AVC.Controls.Add(this.checkBox_Refreshing);
            this.groupBox_AVC.Controls.Add(this.checkBox_MBRC);
            this.groupBox_AVC.Controls.Add(this.checkBox_DCTSize);
            this.groupBox_AVC.Controls.Add(this.checkBox_DBF);
            this.groupBox_AVC.Controls.Add(this.checkBox_Scaling);
            this.groupBox_AVC.Controls.Add(this.checkBox_GIMode);
            this.groupBox_AVC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_AVC.Location = new System.Drawing.Point(170, 17);
            this.groupBox_AVC.Name = "groupBox_AVC";
            this.groupBox_AVC.Size = new System.Drawing.Size(183, 215);
            this.groupBox_AVC.TabIndex = 1;
            this.groupBox_AVC.TabStop = false;
            this.groupBox_AVC.Text = "H.264/AVC";
            // 
            // checkBox_Trailing
            // 
            this.checkBox_Trailing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Trailing.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Trailing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Trailing.Location = new System.Drawing.Point(16, 167);
            this.checkBox_Trailing.Name = "checkBox_Trailing";
            this.checkBox_Trailing.Size = new System.Drawing.Size(145, 20);
            this.checkBox_Trailing.TabIndex = 6;
            this.checkBox_Trailing.Text = "Trailing Suppress";
            this.checkBox_Trailing.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Refreshing
            // 
            this.checkBox_Refreshing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Refreshing.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Refreshing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Refreshing.Location = new System.Drawing.Point(16, 143);
            this.checkBox_Refreshing.Name = "checkBox_Refreshing";
            this.checkBox_Refreshing.Size = new System.Drawing.Size(145, 20);
            this.checkBox_Refreshing.TabIndex = 5;
            this.checkBox_Refreshing.Text = "Refreshing Suppress";
            this.checkBox_Refreshing.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_MBRC
            // 
            this.checkBox_MBRC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_MBRC.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_MBRC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_MBRC.Location = new System.Drawing.Point(16, 119);
            this.checkBox_MBRC.Name = "checkBox_MBRC";
            this.checkBox_MBRC.Size = new System.Drawing.Size(161, 20);
            this.checkBox_MBRC.TabIndex = 4;
            this.checkBox_MBRC.Text = "Macro Block Rate Control";
            this.checkBox_MBRC.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_DCTSize
            // 
            this.checkBox_DCTSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_DCTSize.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_DCTSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_DCTSize.Location = new System.Drawing.Point(16, 47);
            this.checkBox_DCTSize.Name = "checkBox_DCTSize";
            this.checkBox_DCTSize.Size = new System.Drawing.Size(120, 20);
            this.checkBox_DCTSize.TabIndex = 1;
            this.checkBox_DCTSize.Text = "DCT Size";
            this.checkBox_DCTSize.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_DBF
            // 
            this.checkBox_DBF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_DBF.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_DBF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_DBF.Location = new System.Drawing.Point(16, 23);
            this.checkBox_DBF.Name = "checkBox_DBF";
            this.checkBox_DBF.Size = new System.Drawing.Size(120, 20);
            this.checkBox_DBF.TabIndex = 0;
            this.checkBox_DBF.Text = "Deblocking Filter";
            this.checkBox_DBF.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Scaling
            // 
            this.checkBox_Scaling.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Scaling.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Scaling.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Scaling.Location = new System.Drawing.Point(16, 71);
            this.checkBox_Scaling.Name = "checkBox_Scaling";
            this.checkBox_Scaling.Size = new System.Drawing.Size(120, 20);
            this.checkBox_Scaling.TabIndex = 2;
            this.checkBox_Scaling.Text = "Scaling List";
            this.checkBox_Scaling.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_GIMode
            // 
            this.checkBox_GIMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_GIMode.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_GIMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_GIMode.Location = new System.Drawing.Point(16, 95);
            this.checkBox_GIMode.Name = "checkBox_GIMode";
            this.checkBox_GIMode.Size = new System.Drawing.Size(160, 20);
            this.checkBox_GIMode.TabIndex = 3;
            this.checkBox_GIMode.Text = "Gradation Improvement";
            this.checkBox_GIMode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // groupBox_MPEG2
            // 
            this.groupBox_MPEG2.Controls.Add(this.checkBox_QMatrix);
            this.groupBox_MPEG2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_MPEG2.Location = new System.Drawing.Point(364, 17);
            this.groupBox_MPEG2.Name = "groupBox_MPEG2";
            this.groupBox_MPEG2.Size = new System.Drawing.Size(150, 54);
            this.groupBox_MPEG2.TabIndex = 2;
            this.groupBox_MPEG2.TabStop = false;
            this.groupBox_MPEG2.Text = "MPEG2";
            // 
            // checkBox_QMatrix
            // 
            this.checkBox_QMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_QMatrix.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_QMatrix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_QMatrix.Location = new System.Drawing.Point(18, 24);
            this.checkBox_QMatrix.Name = "checkBox_QMatrix";
            this.checkBox_QMatrix.Size = new System.Drawing.Size(120, 20);
            this.checkBox_QMatrix.TabIndex = 0;
            this.checkBox_QMatrix.Text = "QMatrix";
            this.checkBox_QMatrix.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // groupBox_Common
            // 
            this.groupBox_Common.Controls.Add(this.checkBox_Progressive);
            this.groupBox_Common.Controls.Add(this.checkBox_CS);
            this.groupBox_Common.Controls.Add(this.checkBox_Rate);
            this.groupBox_Common.Controls.Add(this.checkBox_Access);
            this.groupBox_Common.Controls.Add(this.checkBox_User_Customize);
            this.groupBox_Common.Controls.Add(this.checkBox_User_Review);
            this.groupBox_Common.Controls.Add(this.checkBox_Picture);
            this.groupBox_Common.Controls.Add(this.checkBox_Auto);
            this.groupBox_Common.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Common.Location = new System.Drawing.Point(19, 17);
            this.groupBox_Common.Name = "groupBox_Common";
            this.groupBox_Common.Size = new System.Drawing.Size(138, 215);
            this.groupBox_Common.TabIndex = 0;
            this.groupBox_Common.TabStop = false;
            this.groupBox_Common.Text = "Common";
            // 
            // checkBox_Progressive
            // 
            this.checkBox_Progressive.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Progressive.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Progressive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Progressive.Location = new System.Drawing.Point(11, 119);
            this.checkBox_Progressive.Name = "checkBox_Progressive";
            this.checkBox_Progressive.Size = new System.Drawing.Size(104, 20);
            this.checkBox_Progressive.TabIndex = 4;
            this.checkBox_Progressive.Text = "Progressive";
            this.checkBox_Progressive.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_CS
            // 
            this.checkBox_CS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_CS.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_CS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_CS.Location = new System.Drawing.Point(11, 71);
            this.checkBox_CS.Name = "checkBox_CS";
            this.checkBox_CS.Size = new System.Drawing.Size(120, 20);
            this.checkBox_CS.TabIndex = 2;
            this.checkBox_CS.Text = "CS Disable";
            this.checkBox_CS.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Rate
            // 
            this.checkBox_Rate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Rate.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Rate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Rate.Location = new System.Drawing.Point(11, 47);
            this.checkBox_Rate.Name = "checkBox_Rate";
            this.checkBox_Rate.Size = new System.Drawing.Size(120, 20);
            this.checkBox_Rate.TabIndex = 1;
            this.checkBox_Rate.Text = "Weight Adjust";
            this.checkBox_Rate.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Access
            // 
            this.checkBox_Access.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Access.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Access.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Access.Location = new System.Drawing.Point(11, 23);
            this.checkBox_Access.Name = "checkBox_Access";
            this.checkBox_Access.Size = new System.Drawing.Size(120, 20);
            this.checkBox_Access.TabIndex = 0;
            this.checkBox_Access.Text = "Access Point";
            this.checkBox_Access.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_User_Customize
            // 
            this.checkBox_User_Customize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_User_Customize.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_User_Customize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_User_Customize.Location = new System.Drawing.Point(11, 189);
            this.checkBox_User_Customize.Name = "checkBox_User_Customize";
            this.checkBox_User_Customize.Size = new System.Drawing.Size(120, 20);
            this.checkBox_User_Customize.TabIndex = 7;
            this.checkBox_User_Customize.Text = "User(Customize)";
            this.checkBox_User_Customize.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_User_Review
            // 
            this.checkBox_User_Review.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_User_Review.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_User_Review.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_User_Review.Location = new System.Drawing.Point(11, 167);
            this.checkBox_User_Review.Name = "checkBox_User_Review";
            this.checkBox_User_Review.Size = new System.Drawing.Size(104, 20);
            this.checkBox_User_Review.TabIndex = 6;
            this.checkBox_User_Review.Text = "User(Preview)";
            this.checkBox_User_Review.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Picture
            // 
            this.checkBox_Picture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Picture.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Picture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Picture.Location = new System.Drawing.Point(11, 95);
            this.checkBox_Picture.Name = "checkBox_Picture";
            this.checkBox_Picture.Size = new System.Drawing.Size(104, 20);
            this.checkBox_Picture.TabIndex = 3;
            this.checkBox_Picture.Text = "Picture Type";
            this.checkBox_Picture.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Auto
            // 
            this.checkBox_Auto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Auto.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Auto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Auto.Location = new System.Drawing.Point(11, 143);
            this.checkBox_Auto.Name = "checkBox_Auto";
            this.checkBox_Auto.Size = new System.Drawing.Size(120, 20);
            this.checkBox_Auto.TabIndex = 5;
            this.checkBox_Auto.Text = "Auto Customize";
            this.checkBox_Auto.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // button_Reset
            // 
            this.button_Reset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Reset.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Reset.Location = new System.Drawing.Point(452, 206);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(78, 26);
            this.button_Reset.TabIndex = 3;
            this.button_Reset.Text = "&Reset";
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // groupBox_SDI
            // 
            this.groupBox_SDI.Controls.Add(this.label_COMPort);
            this.groupBox_SDI.Controls.Add(this.comboBox_Com);
            this.groupBox_SDI.Controls.Add(this.label_SDIBoard);
            this.groupBox_SDI.Controls.Add(this.comboBox_SDIBoard);
            this.groupBox_SDI.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_SDI.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SDI.Location = new System.Drawing.Point(28, 239);
            this.groupBox_SDI.Name = "groupBox_SDI";
            this.groupBox_SDI.Size = new System.Drawing.Size(535, 51);
            this.groupBox_SDI.TabIndex = 2;
            this.groupBox_SDI.TabStop = false;
            this.groupBox_SDI.Text = "Video Capture Board Information";
            // 
            // label_COMPort
            // 
            this.label_COMPort.AutoSize = true;
            this.label_COMPort.Font = new System.Drawing.Font("Arial", 9F);
            this.label_COMPort.Location = new System.Drawing.Point(343, 25);
            this.label_COMPort.Name = "label_COMPort";
            this.label_COMPort.Size = new System.Drawing.Size(59, 15);
            this.label_COMPort.TabIndex = 24;
            this.label_COMPort.Text = "COM Port";
            this.label_COMPort.Visible = false;
            // 
            // comboBox_Com
            // 
            this.comboBox_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Com.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_Com.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_Com.FormattingEnabled = true;
            this.comboBox_Com.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
            this.comboBox_Com.Location = new System.Drawing.Point(409, 21);
            this.comboBox_Com.Name = "comboBox_Com";
            this.comboBox_Com.Size = new System.Drawing.Size(101, 23);
            this.comboBox_Com.TabIndex = 1;
            this.comboBox_Com.Visible = false;
            // 
            // label_SDIBoard
            // 
            this.label_SDIBoard.AutoSize = true;
            this.label_SDIBoard.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SDIBoard.Location = new System.Drawing.Point(16, 24);
            this.label_SDIBoard.Name = "label_SDIBoard";
            this.label_SDIBoard.Size = new System.Drawing.Size(121, 15);
            this.label_SDIBoard.TabIndex = 22;
            this.label_SDIBoard.Text = "Video Capture Board";
            // 
            // comboBox_SDIBoard
            // 
            this.comboBox_SDIBoard.AutoCompleteCustomSource.AddRange(new string[] {
            "Black Magic",
            "AJA",
            "BluFish444",
            "Intensity"});
            this.comboBox_SDIBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SDIBoard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_SDIBoard.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_SDIBoard.FormattingEnabled = true;
            this.comboBox_SDIBoard.Items.AddRange(new object[] {
            "1 : Decklink(SDI)",
            "2 : Intensity",
            "3 : Decklink Extreme(SDI)",
            "4 : Decklink Extreme(HDMI)"});
            this.comboBox_SDIBoard.Location = new System.Drawing.Point(143, 21);
            this.comboBox_SDIBoard.Name = "comboBox_SDIBoard";
            this.comboBox_SDIBoard.Size = new System.Drawing.Size(194, 23);
            this.comboBox_SDIBoard.TabIndex = 0;
            this.comboBox_SDIBoard.SelectedIndexChanged += new System.EventHandler(this.comboBox_SDIBoard_SelectedIndexChanged);
            // 
            // groupBox_SetSize
            // 
            this.groupBox_SetSize.Controls.Add(this.label_Percent);
            this.groupBox_SetSize.Controls.Add(this.chckNumericUpDown_Customize_Available);
            this.groupBox_SetSize.Controls.Add(this.label_Customize_Available);
            this.groupBox_SetSize.Controls.Add(this.label_MB2);
            this.groupBox_SetSize.Controls.Add(this.label_MB1);
            this.groupBox_SetSize.Controls.Add(this.numTextBox_DVD);
            this.groupBox_SetSize.Controls.Add(this.numTextBox_BDMV);
            this.groupBox_SetSize.Controls.Add(this.label_BDMV);
            this.groupBox_SetSize.Controls.Add(this.label_DVD);
            this.groupBox_SetSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_SetSize.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_SetSize.Location = new System.Drawing.Point(28, 183);
            this.groupBox_SetSize.Name = "groupBox_SetSize";
            this.groupBox_SetSize.Size = new System.Drawing.Size(535, 50);
            this.groupBox_SetSize.TabIndex = 1;
            this.groupBox_SetSize.TabStop = false;
            this.groupBox_SetSize.Text = "Default Set Size";
            // 
            // label_Percent
            // 
            this.label_Percent.AutoSize = true;
            this.label_Percent.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Percent.Location = new System.Drawing.Point(503, 24);
            this.label_Percent.Name = "label_Percent";
            this.label_Percent.Size = new System.Drawing.Size(18, 15);
            this.label_Percent.TabIndex = 38;
            this.label_Percent.Text = "%";
            // 
            // chckNumericUpDown_Customize_Available
            // 
            this.chckNumericUpDown_Customize_Available.Font = new System.Drawing.Font("Arial", 9F);
            this.chckNumericUpDown_Customize_Available.Location = new System.Drawing.Point(459, 21);
            this.chckNumericUpDown_Customize_Available.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.chckNumericUpDown_Customize_Available.Name = "chckNumericUpDown_Customize_Available";
            this.chckNumericUpDown_Customize_Available.Size = new System.Drawing.Size(43, 21);
            this.chckNumericUpDown_Customize_Available.TabIndex = 2;
            this.chckNumericUpDown_Customize_Available.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chckNumericUpDown_Customize_Available.TextLength = 32767;
            // 
            // label_Customize_Available
            // 
            this.label_Customize_Available.AutoSize = true;
            this.label_Customize_Available.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Customize_Available.Location = new System.Drawing.Point(303, 24);
            this.label_Customize_Available.Name = "label_Customize_Available";
            this.label_Customize_Available.Size = new System.Drawing.Size(150, 15);
            this.label_Customize_Available.TabIndex = 36;
            this.label_Customize_Available.Text = "Customize Available Ratio";
            // 
            // label_MB2
            // 
            this.label_MB2.AutoSize = true;
            this.label_MB2.Font = new System.Drawing.Font("Arial", 9F);
            this.label_MB2.Location = new System.Drawing.Point(275, 24);
            this.label_MB2.Name = "label_MB2";
            this.label_MB2.Size = new System.Drawing.Size(24, 15);
            this.label_MB2.TabIndex = 35;
            this.label_MB2.Text = "MB";
            // 
            // label_MB1
            // 
            this.label_MB1.AutoSize = true;
            this.label_MB1.Font = new System.Drawing.Font("Arial", 9F);
            this.label_MB1.Location = new System.Drawing.Point(133, 24);
            this.label_MB1.Name = "label_MB1";
            this.label_MB1.Size = new System.Drawing.Size(24, 15);
            this.label_MB1.TabIndex = 34;
            this.label_MB1.Text = "MB";
            // 
            // numTextBox_DVD
            // 
            this.numTextBox_DVD.Font = new System.Drawing.Font("Arial", 9.75F);
            this.numTextBox_DVD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBox_DVD.Location = new System.Drawing.Point(205, 20);
            this.numTextBox_DVD.MaxLength = 6;
            this.numTextBox_DVD.MaxValue = ((long)(999999));
            this.numTextBox_DVD.MinValue = ((long)(1));
            this.numTextBox_DVD.Name = "numTextBox_DVD";
            this.numTextBox_DVD.SignOK = false;
            this.numTextBox_DVD.Size = new System.Drawing.Size(68, 22);
            this.numTextBox_DVD.TabIndex = 1;
            this.numTextBox_DVD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numTextBox_BDMV
            // 
            this.numTextBox_BDMV.Font = new System.Drawing.Font("Arial", 9.75F);
            this.numTextBox_BDMV.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBox_BDMV.Location = new System.Drawing.Point(63, 20);
            this.numTextBox_BDMV.MaxLength = 6;
            this.numTextBox_BDMV.MaxValue = ((long)(999999));
            this.numTextBox_BDMV.MinValue = ((long)(1));
            this.numTextBox_BDMV.Name = "numTextBox_BDMV";
            this.numTextBox_BDMV.SignOK = false;
            this.numTextBox_BDMV.Size = new System.Drawing.Size(68, 22);
            this.numTextBox_BDMV.TabIndex = 0;
            this.numTextBox_BDMV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_BDMV
            // 
            this.label_BDMV.AutoSize = true;
            this.label_BDMV.Font = new System.Drawing.Font("Arial", 9F);
            this.label_BDMV.Location = new System.Drawing.Point(16, 24);
            this.label_BDMV.Name = "label_BDMV";
            this.label_BDMV.Size = new System.Drawing.Size(40, 15);
            this.label_BDMV.TabIndex = 21;
            this.label_BDMV.Text = "BDMV";
            // 
            // label_DVD
            // 
            this.label_DVD.AutoSize = true;
            this.label_DVD.Font = new System.Drawing.Font("Arial", 9F);
            this.label_DVD.Location = new System.Drawing.Point(167, 24);
            this.label_DVD.Name = "label_DVD";
            this.label_DVD.Size = new System.Drawing.Size(32, 15);
            this.label_DVD.TabIndex = 30;
            this.label_DVD.Text = "DVD";
            // 
            // tabPage_Mail
            // 
            this.tabPage_Mail.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Mail.Controls.Add(this.checkBox_Mail);
            this.tabPage_Mail.Controls.Add(this.groupBox_Mail);
            this.tabPage_Mail.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Mail.Name = "tabPage_Mail";
            this.tabPage_Mail.Size = new System.Drawing.Size(590, 644);
            this.tabPage_Mail.TabIndex = 2;
            this.tabPage_Mail.Text = "Mail";
            // 
            // checkBox_Mail
            // 
            this.checkBox_Mail.BackColor = System.Drawing.SystemColors.Control;
            this.checkBox_Mail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Mail.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Mail.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.checkBox_Mail.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox_Mail.Location = new System.Drawing.Point(35, 13);
            this.checkBox_Mail.Name = "checkBox_Mail";
            this.checkBox_Mail.Size = new System.Drawing.Size(16, 32);
            this.checkBox_Mail.TabIndex = 0;
            this.checkBox_Mail.UseVisualStyleBackColor = false;
            this.checkBox_Mail.CheckedChanged += new System.EventHandler(this.checkBox_Mail_CheckedChanged);
            // 
            // groupBox_Mail
            // 
            this.groupBox_Mail.Controls.Add(this.groupBox_Advanced);
            this.groupBox_Mail.Controls.Add(this.groupBox_SMTPAuth);
            this.groupBox_Mail.Controls.Add(this.checkBox_Finalize);
            this.groupBox_Mail.Controls.Add(this.checkBox_Abnormal);
            this.groupBox_Mail.Controls.Add(this.richTextBox_Body);
            this.groupBox_Mail.Controls.Add(this.textBox_Subject);
            this.groupBox_Mail.Controls.Add(this.textBox_SMTP);
            this.groupBox_Mail.Controls.Add(this.textBox_From);
            this.groupBox_Mail.Controls.Add(this.textBox_To);
            this.groupBox_Mail.Controls.Add(this.label_Attch);
            this.groupBox_Mail.Controls.Add(this.label_Body);
            this.groupBox_Mail.Controls.Add(this.label_Subject);
            this.groupBox_Mail.Controls.Add(this.label_SMTP);
            this.groupBox_Mail.Controls.Add(this.label_From);
            this.groupBox_Mail.Controls.Add(this.label_To);
            this.groupBox_Mail.Controls.Add(this.checkBox_Attachment);
            this.groupBox_Mail.Controls.Add(this.button_Test);
            this.groupBox_Mail.Controls.Add(this.label_Opportunity);
            this.groupBox_Mail.Controls.Add(this.checkBox_Normal);
            this.groupBox_Mail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Mail.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Mail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Mail.Location = new System.Drawing.Point(18, 19);
            this.groupBox_Mail.Name = "groupBox_Mail";
            this.groupBox_Mail.Size = new System.Drawing.Size(552, 592);
            this.groupBox_Mail.TabIndex = 0;
            this.groupBox_Mail.TabStop = false;
            this.groupBox_Mail.Text = "      Send E-Mail";
            // 
            // groupBox_Advanced
            // 
            this.groupBox_Advanced.Controls.Add(this.numTextBox_SMTPPort);
            this.groupBox_Advanced.Controls.Add(this.button_SMTPDefault);
            this.groupBox_Advanced.Controls.Add(this.checkBox_SMTPSSL);
            this.groupBox_Advanced.Controls.Add(this.label1);
            this.groupBox_Advanced.Location = new System.Drawing.Point(23, 234);
            this.groupBox_Advanced.Name = "groupBox_Advanced";
            this.groupBox_Advanced.Size = new System.Drawing.Size(513, 73);
            this.groupBox_Advanced.TabIndex = 12;
            this.groupBox_Advanced.TabStop = false;
            this.groupBox_Advanced.Text = "Advanced";
            // 
            // numTextBox_SMTPPort
            // 
            this.numTextBox_SMTPPort.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBox_SMTPPort.Font = new System.Drawing.Font("Arial", 9.75F);
            this.numTextBox_SMTPPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBox_SMTPPort.Location = new System.Drawing.Point(209, 19);
            this.numTextBox_SMTPPort.MaxLength = 6;
            this.numTextBox_SMTPPort.MaxValue = ((long)(10000000));
            this.numTextBox_SMTPPort.MinValue = ((long)(0));
            this.numTextBox_SMTPPort.Name = "numTextBox_SMTPPort";
            this.numTextBox_SMTPPort.SignOK = false;
            this.numTextBox_SMTPPort.Size = new System.Drawing.Size(86, 22);
            this.numTextBox_SMTPPort.TabIndex = 1;
            this.numTextBox_SMTPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_SMTPDefault
            // 
            this.button_SMTPDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SMTPDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SMTPDefault.Font = new System.Drawing.Font("Arial", 9F);
            this.button_SMTPDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SMTPDefault.Location = new System.Drawing.Point(403, 18);
            this.button_SMTPDefault.Name = "button_SMTPDefault";
            this.button_SMTPDefault.Size = new System.Drawing.Size(91, 24);
            this.button_SMTPDefault.TabIndex = 3;
            this.button_SMTPDefault.Text = "Use Defaults";
            this.button_SMTPDefault.Click += new System.EventHandler(this.button_SMTPDefault_Click);
            // 
            // checkBox_SMTPSSL
            // 
            this.checkBox_SMTPSSL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_SMTPSSL.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox_SMTPSSL.Location = new System.Drawing.Point(13, 43);
            this.checkBox_SMTPSSL.Name = "checkBox_SMTPSSL";
            this.checkBox_SMTPSSL.Size = new System.Drawing.Size(314, 24);
            this.checkBox_SMTPSSL.TabIndex = 2;
            this.checkBox_SMTPSSL.Text = "This server requires a secure connection(SSL)";
            this.checkBox_SMTPSSL.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // label1
            // 
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(10, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server Port Numbers(SMTP) :";
            // 
            // groupBox_SMTPAuth
            // 
            this.groupBox_SMTPAuth.Controls.Add(this.checkBox_SMTPAuth);
            this.groupBox_SMTPAuth.Controls.Add(this.textBox_SMTPPassword);
            this.groupBox_SMTPAuth.Controls.Add(this.label_SMTPPassword);
            this.groupBox_SMTPAuth.Controls.Add(this.textBox_SMTPLogin);
            this.groupBox_SMTPAuth.Controls.Add(this.label_SMTPLogin);
            this.groupBox_SMTPAuth.Location = new System.Drawing.Point(23, 132);
            this.groupBox_SMTPAuth.Name = "groupBox_SMTPAuth";
            this.groupBox_SMTPAuth.Size = new System.Drawing.Size(513, 86);
            this.groupBox_SMTPAuth.TabIndex = 11;
            this.groupBox_SMTPAuth.TabStop = false;
            this.groupBox_SMTPAuth.Text = "      Use SMTP Authentication";
            // 
            // checkBox_SMTPAuth
            // 
            this.checkBox_SMTPAuth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_SMTPAuth.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SMTPAuth.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.checkBox_SMTPAuth.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox_SMTPAuth.Location = new System.Drawing.Point(13, -7);
            this.checkBox_SMTPAuth.Name = "checkBox_SMTPAuth";
            this.checkBox_SMTPAuth.Size = new System.Drawing.Size(16, 32);
            this.checkBox_SMTPAuth.TabIndex = 0;
            this.checkBox_SMTPAuth.Text = "Use SMTP Authentication";
            this.checkBox_SMTPAuth.CheckedChanged += new System.EventHandler(this.checkBoxSMTPAuth_CheckedChanged);
            // 
            // textBox_SMTPPassword
            // 
            this.textBox_SMTPPassword.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SMTPPassword.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBox_SMTPPassword.Location = new System.Drawing.Point(93, 50);
            this.textBox_SMTPPassword.Name = "textBox_SMTPPassword";
            this.textBox_SMTPPassword.PasswordChar = '*';
            this.textBox_SMTPPassword.Size = new System.Drawing.Size(177, 22);
            this.textBox_SMTPPassword.TabIndex = 4;
            // 
            // label_SMTPPassword
            // 
            this.label_SMTPPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_SMTPPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SMTPPassword.Location = new System.Drawing.Point(10, 54);
            this.label_SMTPPassword.Name = "label_SMTPPassword";
            this.label_SMTPPassword.Size = new System.Drawing.Size(96, 23);
            this.label_SMTPPassword.TabIndex = 3;
            this.label_SMTPPassword.Text = "Password :";
            // 
            // textBox_SMTPLogin
            // 
            this.textBox_SMTPLogin.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SMTPLogin.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBox_SMTPLogin.Location = new System.Drawing.Point(93, 25);
            this.textBox_SMTPLogin.Name = "textBox_SMTPLogin";
            this.textBox_SMTPLogin.Size = new System.Drawing.Size(360, 22);
            this.textBox_SMTPLogin.TabIndex = 2;
            // 
            // label_SMTPLogin
            // 
            this.label_SMTPLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_SMTPLogin.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SMTPLogin.Location = new System.Drawing.Point(10, 29);
            this.label_SMTPLogin.Name = "label_SMTPLogin";
            this.label_SMTPLogin.Size = new System.Drawing.Size(96, 23);
            this.label_SMTPLogin.TabIndex = 1;
            this.label_SMTPLogin.Text = "Login :";
            // 
            // checkBox_Finalize
            // 
            this.checkBox_Finalize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Finalize.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox_Finalize.Location = new System.Drawing.Point(388, 23);
            this.checkBox_Finalize.Name = "checkBox_Finalize";
            this.checkBox_Finalize.Size = new System.Drawing.Size(111, 21);
            this.checkBox_Finalize.TabIndex = 4;
            this.checkBox_Finalize.Text = "Finalize";
            this.checkBox_Finalize.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // checkBox_Abnormal
            // 
            this.checkBox_Abnormal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Abnormal.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox_Abnormal.Location = new System.Drawing.Point(256, 23);
            this.checkBox_Abnormal.Name = "checkBox_Abnormal";
            this.checkBox_Abnormal.Size = new System.Drawing.Size(111, 21);
            this.checkBox_Abnormal.TabIndex = 3;
            this.checkBox_Abnormal.Text = "Encode Error";
            this.checkBox_Abnormal.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // richTextBox_Body
            // 
            this.richTextBox_Body.Font = new System.Drawing.Font("Arial", 9.75F);
            this.richTextBox_Body.Location = new System.Drawing.Point(122, 349);
            this.richTextBox_Body.Name = "richTextBox_Body";
            this.richTextBox_Body.Size = new System.Drawing.Size(424, 192);
            this.richTextBox_Body.TabIndex = 16;
            this.richTextBox_Body.Text = "";
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.AllowDrop = true;
            this.textBox_Subject.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Subject.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBox_Subject.Location = new System.Drawing.Point(122, 325);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.Size = new System.Drawing.Size(424, 22);
            this.textBox_Subject.TabIndex = 14;
            // 
            // textBox_SMTP
            // 
            this.textBox_SMTP.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SMTP.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBox_SMTP.Location = new System.Drawing.Point(112, 104);
            this.textBox_SMTP.Name = "textBox_SMTP";
            this.textBox_SMTP.Size = new System.Drawing.Size(200, 22);
            this.textBox_SMTP.TabIndex = 10;
            // 
            // textBox_From
            // 
            this.textBox_From.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_From.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBox_From.Location = new System.Drawing.Point(112, 80);
            this.textBox_From.Name = "textBox_From";
            this.textBox_From.Size = new System.Drawing.Size(424, 22);
            this.textBox_From.TabIndex = 8;
            // 
            // textBox_To
            // 
            this.textBox_To.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_To.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBox_To.Location = new System.Drawing.Point(112, 56);
            this.textBox_To.Name = "textBox_To";
            this.textBox_To.Size = new System.Drawing.Size(424, 22);
            this.textBox_To.TabIndex = 6;
            // 
            // label_Attch
            // 
            this.label_Attch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Attch.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label_Attch.Location = new System.Drawing.Point(26, 549);
            this.label_Attch.Name = "label_Attch";
            this.label_Attch.Size = new System.Drawing.Size(96, 23);
            this.label_Attch.TabIndex = 17;
            this.label_Attch.Text = "Attachment :";
            // 
            // label_Body
            // 
            this.label_Body.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Body.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Body.Location = new System.Drawing.Point(26, 349);
            this.label_Body.Name = "label_Body";
            this.label_Body.Size = new System.Drawing.Size(96, 23);
            this.label_Body.TabIndex = 15;
            this.label_Body.Text = "Body :";
            // 
            // label_Subject
            // 
            this.label_Subject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Subject.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Subject.Location = new System.Drawing.Point(26, 325);
            this.label_Subject.Name = "label_Subject";
            this.label_Subject.Size = new System.Drawing.Size(96, 23);
            this.label_Subject.TabIndex = 13;
            this.label_Subject.Text = "Subject :";
            // 
            // label_SMTP
            // 
            this.label_SMTP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_SMTP.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SMTP.Location = new System.Drawing.Point(16, 106);
            this.label_SMTP.Name = "label_SMTP";
            this.label_SMTP.Size = new System.Drawing.Size(96, 23);
            this.label_SMTP.TabIndex = 9;
            this.label_SMTP.Text = "SMTP Server :";
            // 
            // label_From
            // 
            this.label_From.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_From.Font = new System.Drawing.Font("Arial", 9F);
            this.label_From.Location = new System.Drawing.Point(16, 82);
            this.label_From.Name = "label_From";
            this.label_From.Size = new System.Drawing.Size(96, 23);
            this.label_From.TabIndex = 7;
            this.label_From.Text = "From :";
            // 
            // label_To
            // 
            this.label_To.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_To.Font = new System.Drawing.Font("Arial", 9F);
            this.label_To.Location = new System.Drawing.Point(16, 58);
            this.label_To.Name = "label_To";
            this.label_To.Size = new System.Drawing.Size(96, 23);
            this.label_To.TabIndex = 5;
            this.label_To.Text = "To :";
            // 
            // checkBox_Attachment
            // 
            this.checkBox_Attachment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Attachment.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_Attachment.Location = new System.Drawing.Point(122, 549);
            this.checkBox_Attachment.Name = "checkBox_Attachment";
            this.checkBox_Attachment.Size = new System.Drawing.Size(136, 24);
            this.checkBox_Attachment.TabIndex = 18;
            this.checkBox_Attachment.Text = "Event Log File";
            this.checkBox_Attachment.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // button_Test
            // 
            this.button_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Test.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Test.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Test.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Test.Location = new System.Drawing.Point(470, 560);
            this.button_Test.Name = "button_Test";
            this.button_Test.Size = new System.Drawing.Size(76, 26);
            this.button_Test.TabIndex = 19;
            this.button_Test.Text = "&Test";
            this.button_Test.Click += new System.EventHandler(this.button_Test_Click);
            // 
            // label_Opportunity
            // 
            this.label_Opportunity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Opportunity.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label_Opportunity.Location = new System.Drawing.Point(16, 24);
            this.label_Opportunity.Name = "label_Opportunity";
            this.label_Opportunity.Size = new System.Drawing.Size(96, 23);
            this.label_Opportunity.TabIndex = 1;
            this.label_Opportunity.Text = "Opportunity";
            // 
            // checkBox_Normal
            // 
            this.checkBox_Normal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Normal.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox_Normal.Location = new System.Drawing.Point(112, 23);
            this.checkBox_Normal.Name = "checkBox_Normal";
            this.checkBox_Normal.Size = new System.Drawing.Size(138, 21);
            this.checkBox_Normal.TabIndex = 2;
            this.checkBox_Normal.Text = "Encode Normal";
            this.checkBox_Normal.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // tabPage_Draw
            // 
            this.tabPage_Draw.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Draw.Controls.Add(this.bitmap_info_reset);
            this.tabPage_Draw.Controls.Add(this.groupBox_Display_Location);
            this.tabPage_Draw.Controls.Add(this.groupBox_Bitmap_filepath);
            this.tabPage_Draw.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Draw.Name = "tabPage_Draw";
            this.tabPage_Draw.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Draw.Size = new System.Drawing.Size(590, 644);
            this.tabPage_Draw.TabIndex = 3;
            this.tabPage_Draw.Text = "Stream ID Generator";
            // 
            // bitmap_info_reset
            // 
            this.bitmap_info_reset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bitmap_info_reset.Font = new System.Drawing.Font("Arial", 9F);
            this.bitmap_info_reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bitmap_info_reset.Location = new System.Drawing.Point(473, 224);
            this.bitmap_info_reset.Name = "bitmap_info_reset";
            this.bitmap_info_reset.Size = new System.Drawing.Size(78, 26);
            this.bitmap_info_reset.TabIndex = 7;
            this.bitmap_info_reset.Text = "&Reset";
            this.bitmap_info_reset.Click += new System.EventHandler(this.bitmap_info_reset_Click);
            // 
            // groupBox_Display_Location
            // 
            this.groupBox_Display_Location.Controls.Add(this.label_Location);
            this.groupBox_Display_Location.Controls.Add(this.comboBox_Display_position);
            this.groupBox_Display_Location.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Display_Location.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Display_Location.Location = new System.Drawing.Point(16, 147);
            this.groupBox_Display_Location.Name = "groupBox_Display_Location";
            this.groupBox_Display_Location.Size = new System.Drawing.Size(535, 51);
            this.groupBox_Display_Location.TabIndex = 3;
            this.groupBox_Display_Location.TabStop = false;
            this.groupBox_Display_Location.Text = "Display Area";
            // 
            // label_Location
            // 
            this.label_Location.AutoSize = true;
            this.label_Location.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Location.Location = new System.Drawing.Point(16, 24);
            this.label_Location.Name = "label_Location";
            this.label_Location.Size = new System.Drawing.Size(52, 15);
            this.label_Location.TabIndex = 22;
            this.label_Location.Text = "Position";
            // 
            // comboBox_Display_position
            // 
            this.comboBox_Display_position.AutoCompleteCustomSource.AddRange(new string[] {
            "Black Magic",
            "AJA",
            "BluFish444",
            "Intensity"});
            this.comboBox_Display_position.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Display_position.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_Display_position.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_Display_position.FormattingEnabled = true;
            this.comboBox_Display_position.Items.AddRange(new object[] {
            "1 : Top - Left",
            "2 : Top - Right",
            "3 : Bottom - Left",
            "4 : Bottom - Right"});
            this.comboBox_Display_position.Location = new System.Drawing.Point(163, 21);
            this.comboBox_Display_position.Name = "comboBox_Display_position";
            this.comboBox_Display_position.Size = new System.Drawing.Size(194, 23);
            this.comboBox_Display_position.TabIndex = 0;
            // 
            // groupBox_Bitmap_filepath
            // 
            this.groupBox_Bitmap_filepath.Controls.Add(this.label_SD_under);
            this.groupBox_Bitmap_filepath.Controls.Add(this.button_SD_bitmap);
            this.groupBox_Bitmap_filepath.Controls.Add(this.textBox_SD_text);
            this.groupBox_Bitmap_filepath.Controls.Add(this.button_1280_720_bitmap);
            this.groupBox_Bitmap_filepath.Controls.Add(this.textBox_1280_720_text);
            this.groupBox_Bitmap_filepath.Controls.Add(this.label_1280_720);
            this.groupBox_Bitmap_filepath.Controls.Add(this.label_1920_1080);
            this.groupBox_Bitmap_filepath.Controls.Add(this.textBox_1920_1080_text);
            this.groupBox_Bitmap_filepath.Controls.Add(this.button_1920_1080_bitmap);
            this.groupBox_Bitmap_filepath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Bitmap_filepath.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Bitmap_filepath.Location = new System.Drawing.Point(16, 10);
            this.groupBox_Bitmap_filepath.Name = "groupBox_Bitmap_filepath";
            this.groupBox_Bitmap_filepath.Size = new System.Drawing.Size(535, 120);
            this.groupBox_Bitmap_filepath.TabIndex = 1;
            this.groupBox_Bitmap_filepath.TabStop = false;
            this.groupBox_Bitmap_filepath.Text = "Bitmap File";
            // 
            // label_SD_under
            // 
            this.label_SD_under.AutoSize = true;
            this.label_SD_under.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SD_under.Location = new System.Drawing.Point(16, 75);
            this.label_SD_under.Name = "label_SD_under";
            this.label_SD_under.Size = new System.Drawing.Size(119, 15);
            this.label_SD_under.TabIndex = 37;
            this.label_SD_under.Text = "720×480 Video Type";
            // 
            // button_SD_bitmap
            // 
            this.button_SD_bitmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SD_bitmap.Font = new System.Drawing.Font("Arial", 9F);
            this.button_SD_bitmap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SD_bitmap.Location = new System.Drawing.Point(465, 71);
            this.button_SD_bitmap.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_SD_bitmap.Name = "button_SD_bitmap";
            this.button_SD_bitmap.Size = new System.Drawing.Size(31, 21);
            this.button_SD_bitmap.TabIndex = 6;
            this.button_SD_bitmap.Text = "...";
            this.button_SD_bitmap.Click += new System.EventHandler(this.button_SD_under_bitmap_Click);
            // 
            // textBox_SD_text
            // 
            this.textBox_SD_text.AllowDrop = true;
            this.textBox_SD_text.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SD_text.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_SD_text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_SD_text.Location = new System.Drawing.Point(163, 71);
            this.textBox_SD_text.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_SD_text.Name = "textBox_SD_text";
            this.textBox_SD_text.Size = new System.Drawing.Size(302, 21);
            this.textBox_SD_text.TabIndex = 5;
            this.textBox_SD_text.DragDrop += new System.Windows.Forms.DragEventHandler(this.Bitmap_File_DragDrop);
            this.textBox_SD_text.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // button_1280_720_bitmap
            // 
            this.button_1280_720_bitmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_1280_720_bitmap.Font = new System.Drawing.Font("Arial", 9F);
            this.button_1280_720_bitmap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_1280_720_bitmap.Location = new System.Drawing.Point(465, 50);
            this.button_1280_720_bitmap.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_1280_720_bitmap.Name = "button_1280_720_bitmap";
            this.button_1280_720_bitmap.Size = new System.Drawing.Size(31, 21);
            this.button_1280_720_bitmap.TabIndex = 4;
            this.button_1280_720_bitmap.Text = "...";
            this.button_1280_720_bitmap.Click += new System.EventHandler(this.button_1280_720_bitmap_Click);
            // 
            // textBox_1280_720_text
            // 
            this.textBox_1280_720_text.AllowDrop = true;
            this.textBox_1280_720_text.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_1280_720_text.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_1280_720_text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_1280_720_text.Location = new System.Drawing.Point(163, 50);
            this.textBox_1280_720_text.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_1280_720_text.Name = "textBox_1280_720_text";
            this.textBox_1280_720_text.Size = new System.Drawing.Size(302, 21);
            this.textBox_1280_720_text.TabIndex = 3;
            this.textBox_1280_720_text.DragDrop += new System.Windows.Forms.DragEventHandler(this.Bitmap_File_DragDrop);
            this.textBox_1280_720_text.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // label_1280_720
            // 
            this.label_1280_720.AutoSize = true;
            this.label_1280_720.Font = new System.Drawing.Font("Arial", 9F);
            this.label_1280_720.Location = new System.Drawing.Point(16, 53);
            this.label_1280_720.Name = "label_1280_720";
            this.label_1280_720.Size = new System.Drawing.Size(126, 15);
            this.label_1280_720.TabIndex = 34;
            this.label_1280_720.Text = "1280×720 Video Type";
            // 
            // label_1920_1080
            // 
            this.label_1920_1080.AutoSize = true;
            this.label_1920_1080.Font = new System.Drawing.Font("Arial", 9F);
            this.label_1920_1080.Location = new System.Drawing.Point(16, 33);
            this.label_1920_1080.Name = "label_1920_1080";
            this.label_1920_1080.Size = new System.Drawing.Size(133, 15);
            this.label_1920_1080.TabIndex = 21;
            this.label_1920_1080.Text = "1920×1080 Video Type";
            // 
            // textBox_1920_1080_text
            // 
            this.textBox_1920_1080_text.AllowDrop = true;
            this.textBox_1920_1080_text.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_1920_1080_text.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_1920_1080_text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_1920_1080_text.Location = new System.Drawing.Point(163, 29);
            this.textBox_1920_1080_text.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_1920_1080_text.Name = "textBox_1920_1080_text";
            this.textBox_1920_1080_text.Size = new System.Drawing.Size(302, 21);
            this.textBox_1920_1080_text.TabIndex = 1;
            this.textBox_1920_1080_text.DragDrop += new System.Windows.Forms.DragEventHandler(this.Bitmap_File_DragDrop);
            this.textBox_1920_1080_text.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLDragEnter);
            // 
            // button_1920_1080_bitmap
            // 
            this.button_1920_1080_bitmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_1920_1080_bitmap.Font = new System.Drawing.Font("Arial", 9F);
            this.button_1920_1080_bitmap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_1920_1080_bitmap.Location = new System.Drawing.Point(465, 29);
            this.button_1920_1080_bitmap.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_1920_1080_bitmap.Name = "button_1920_1080_bitmap";
            this.button_1920_1080_bitmap.Size = new System.Drawing.Size(31, 21);
            this.button_1920_1080_bitmap.TabIndex = 2;
            this.button_1920_1080_bitmap.Text = "...";
            this.button_1920_1080_bitmap.Click += new System.EventHandler(this.button_1920_1080_bitmap_Click);
            // 
            // button_OK
            // 
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Location = new System.Drawing.Point(464, 690);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 26);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "&OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(539, 690);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 26);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "&Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "Project data file Pathname";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "Output stream file Pathname";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Arial", 9F);
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(580, 52);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(31, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "...";
            // 
            // textBox1
            // 
            this.textBox1.AllowDrop = true;
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Location = new System.Drawing.Point(190, 52);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(384, 21);
            this.textBox1.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "XML Pathname(Still Picture)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "XML Pathname(Video)";
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Font = new System.Drawing.Font("Arial", 9F);
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(577, 192);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(31, 20);
            this.button2.TabIndex = 11;
            this.button2.Text = "...";
            // 
            // textBox2
            // 
            this.textBox2.AllowDrop = true;
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox2.Location = new System.Drawing.Point(188, 192);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(386, 21);
            this.textBox2.TabIndex = 10;
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.Font = new System.Drawing.Font("Arial", 9F);
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Location = new System.Drawing.Point(577, 223);
            this.button3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(31, 20);
            this.button3.TabIndex = 9;
            this.button3.Text = "...";
            // 
            // textBox3
            // 
            this.textBox3.AllowDrop = true;
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox3.BackColor = System.Drawing.SystemColors.Window;
            this.textBox3.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox3.Location = new System.Drawing.Point(188, 222);
            this.textBox3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(386, 21);
            this.textBox3.TabIndex = 8;
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button4.Font = new System.Drawing.Font("Arial", 9F);
            this.button4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4.Location = new System.Drawing.Point(580, 27);
            this.button4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(31, 23);
            this.button4.TabIndex = 7;
            this.button4.Text = "...";
            // 
            // textBox4
            // 
            this.textBox4.AllowDrop = true;
            this.textBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox4.BackColor = System.Drawing.SystemColors.Window;
            this.textBox4.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox4.Location = new System.Drawing.Point(190, 27);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(384, 21);
            this.textBox4.TabIndex = 6;
            // 
            // SystemSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 727);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSetup";
            this.Text = "System Setup";
            this.Load += new System.EventHandler(this.SystemSetup_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Path.ResumeLayout(false);
            this.groupBox_Output.ResumeLayout(false);
            this.groupBox_Output.PerformLayout();
            this.groupBox_MultiSelect.ResumeLayout(false);
            this.groupBox_VENC.ResumeLayout(false);
            this.groupBox_SENC.ResumeLayout(false);
            this.groupBox_StillImage.ResumeLayout(false);
            this.tabPage_Setting.ResumeLayout(false);
            this.groupBox_band.ResumeLayout(false);
            this.groupBox_band.PerformLayout();
            this.groupBoxLustiaBlack.ResumeLayout(false);
            this.groupBoxLustiaBlack.PerformLayout();
            this.groupBox_SettingFilename.ResumeLayout(false);
            this.groupBox_SettingFilename.PerformLayout();
            this.groupBox_Jumplist.ResumeLayout(false);
            this.groupBox_AVC.ResumeLayout(false);
            this.groupBox_MPEG2.ResumeLayout(false);
            this.groupBox_Common.ResumeLayout(false);
            this.groupBox_SDI.ResumeLayout(false);
            this.groupBox_SDI.PerformLayout();
            this.groupBox_SetSize.ResumeLayout(false);
            this.groupBox_SetSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chckNumericUpDown_Customize_Available)).EndInit();
            this.tabPage_Mail.ResumeLayout(false);
            this.groupBox_Mail.ResumeLayout(false);
            this.groupBox_Mail.PerformLayout();
            this.groupBox_Advanced.ResumeLayout(false);
            this.groupBox_Advanced.PerformLayout();
            this.groupBox_SMTPAuth.ResumeLayout(false);
            this.groupBox_SMTPAuth.PerformLayout();
            this.tabPage_Draw.ResumeLayout(false);
            this.groupBox_Display_Location.ResumeLayout(false);
            this.groupBox_Display_Location.PerformLayout();
            this.groupBox_Bitmap_filepath.ResumeLayout(false);
            this.groupBox_Bitmap_filepath.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

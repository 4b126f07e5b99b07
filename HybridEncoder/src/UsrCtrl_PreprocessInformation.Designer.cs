namespace HybridEncoder
{
    partial class UsrCtrl_PreprocessInformation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_Customize = new System.Windows.Forms.GroupBox();
            this.checkBox_AutoDec = new System.Windows.Forms.CheckBox();
            this.textBox_NumOfDetectedPoints = new System.Windows.Forms.TextBox();
            this.timeCode_Division = new CommonCtrlLibForm.TimeCode();
            this.textBox_EndTimeCode = new System.Windows.Forms.TextBox();
            this.label_NumofDetectedPoints = new System.Windows.Forms.Label();
            this.textBox_StartTimeCode = new System.Windows.Forms.TextBox();
            this.button_Overview = new System.Windows.Forms.Button();
            this.checkBox_PreviewTime = new System.Windows.Forms.CheckBox();
            this.label_Division_Point = new System.Windows.Forms.Label();
            this.button_SetTimeCode = new System.Windows.Forms.Button();
            this.comboBox_Scale = new System.Windows.Forms.ComboBox();
            this.textBox_CurrentTime = new System.Windows.Forms.TextBox();
            this.hScrollBar_WidthScale = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_Potision = new System.Windows.Forms.HScrollBar();
            this.button_Clear = new System.Windows.Forms.Button();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_Undo = new System.Windows.Forms.Button();
            this.button_Redo = new System.Windows.Forms.Button();
            this.panel_base = new System.Windows.Forms.Panel();
            this.panel_PulldownPattern = new CustomizeClassLib.PictureModeGraph();
            this.pictureBox_Pulldown_End = new System.Windows.Forms.PictureBox();
            this.pictureBox_Pulldown_Start = new System.Windows.Forms.PictureBox();
            this.pictureBox_Pulldown_Current = new System.Windows.Forms.PictureBox();
            this.textBox_Detection = new System.Windows.Forms.TextBox();
            this.button_SceneChange = new System.Windows.Forms.Button();
            this.textBox_PulldownPattern = new System.Windows.Forms.TextBox();
            this.label_PulldownPattern = new System.Windows.Forms.Label();
            this.panel_SceneChange = new CustomizeClassLib.PictureModeGraph();
            this.pictureBox_SceneChange_End = new System.Windows.Forms.PictureBox();
            this.pictureBox_SceneChange_Start = new System.Windows.Forms.PictureBox();
            this.pictureBox_SceneChange_Current = new System.Windows.Forms.PictureBox();
            this.button_FR = new System.Windows.Forms.Button();
            this.button_Pulldown = new System.Windows.Forms.Button();
            this.button_TC = new System.Windows.Forms.Button();
            this.panel_Scale = new CustomizeClassLib.ScaleGraph();
            this.label_Detection = new System.Windows.Forms.Label();
            this.SceneChangeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.manualsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.PulldownPatternMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Pattern1_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern2_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern3_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern4_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern5_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern6_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneChangePatternMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Customize.SuspendLayout();
            this.panel_base.SuspendLayout();
            this.panel_PulldownPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Current)).BeginInit();
            this.panel_SceneChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SceneChange_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SceneChange_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SceneChange_Current)).BeginInit();
            this.SceneChangeMenuStrip.SuspendLayout();
            this.PulldownPatternMenuStrip1.SuspendLayout();
            this.SceneChangePatternMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Customize
            // 
            this.groupBox_Customize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Customize.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_Customize.Controls.Add(this.textBox_NumOfDetectedPoints);
            this.groupBox_Customize.Controls.Add(this.timeCode_Division);
            this.groupBox_Customize.Controls.Add(this.textBox_EndTimeCode);
            this.groupBox_Customize.Controls.Add(this.label_NumofDetectedPoints);
            this.groupBox_Customize.Controls.Add(this.textBox_StartTimeCode);
            this.groupBox_Customize.Controls.Add(this.button_Overview);
            this.groupBox_Customize.Controls.Add(this.checkBox_PreviewTime);
            this.groupBox_Customize.Controls.Add(this.label_Division_Point);
            this.groupBox_Customize.Controls.Add(this.button_SetTimeCode);
            this.groupBox_Customize.Controls.Add(this.comboBox_Scale);
            this.groupBox_Customize.Controls.Add(this.textBox_CurrentTime);
            this.groupBox_Customize.Controls.Add(this.hScrollBar_WidthScale);
            this.groupBox_Customize.Controls.Add(this.hScrollBar_Potision);
            this.groupBox_Customize.Controls.Add(this.button_Clear);
            this.groupBox_Customize.Controls.Add(this.button_Update);
            this.groupBox_Customize.Controls.Add(this.button_Undo);
            this.groupBox_Customize.Controls.Add(this.button_Redo);
            this.groupBox_Customize.Controls.Add(this.panel_base);
            this.groupBox_Customize.Controls.Add(this.checkBox_AutoDec);
            this.groupBox_Customize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Customize.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Customize.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_Customize.Location = new System.Drawing.Point(12, 3);
            this.groupBox_Customize.Name = "groupBox_Customize";
            this.groupBox_Customize.Size = new System.Drawing.Size(817, 266);
            this.groupBox_Customize.TabIndex = 0;
            this.groupBox_Customize.TabStop = false;
            this.groupBox_Customize.Text = "Customize Information";
            // 
            // checkBox_AutoDec
            // 
            this.checkBox_AutoDec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_AutoDec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_AutoDec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_AutoDec.Location = new System.Drawing.Point(692, 239);
            this.checkBox_AutoDec.Name = "checkBox_AutoDec";
            this.checkBox_AutoDec.Size = new System.Drawing.Size(106, 22);
            this.checkBox_AutoDec.TabIndex = 14;
            this.checkBox_AutoDec.Text = "Auto Decoding";
            this.checkBox_AutoDec.CheckedChanged += new System.EventHandler(this.checkBox_AutoDec_CheckedChanged);
            // 
            // textBox_NumOfDetectedPoints
            // 
            this.textBox_NumOfDetectedPoints.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_NumOfDetectedPoints.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_NumOfDetectedPoints.ForeColor = System.Drawing.Color.Lime;
            this.textBox_NumOfDetectedPoints.Location = new System.Drawing.Point(165, 239);
            this.textBox_NumOfDetectedPoints.Name = "textBox_NumOfDetectedPoints";
            this.textBox_NumOfDetectedPoints.ReadOnly = true;
            this.textBox_NumOfDetectedPoints.Size = new System.Drawing.Size(47, 21);
            this.textBox_NumOfDetectedPoints.TabIndex = 872;
            this.textBox_NumOfDetectedPoints.TabStop = false;
            this.textBox_NumOfDetectedPoints.Text = "0";
            this.textBox_NumOfDetectedPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timeCode_Division
            // 
            this.timeCode_Division.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeCode_Division.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.timeCode_Division.Location = new System.Drawing.Point(377, 239);
            this.timeCode_Division.m_Frame = "00";
            this.timeCode_Division.m_Hour = "00";
            this.timeCode_Division.m_Minute = "00";
            this.timeCode_Division.m_Second = "00";
            this.timeCode_Division.m_TimeCode = "00:00:00:00";
            this.timeCode_Division.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.timeCode_Division.Name = "timeCode_Division";
            this.timeCode_Division.Size = new System.Drawing.Size(122, 24);
            this.timeCode_Division.TabIndex = 11;
            // 
            // textBox_EndTimeCode
            // 
            this.textBox_EndTimeCode.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_EndTimeCode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_EndTimeCode.Location = new System.Drawing.Point(445, 20);
            this.textBox_EndTimeCode.Name = "textBox_EndTimeCode";
            this.textBox_EndTimeCode.ReadOnly = true;
            this.textBox_EndTimeCode.Size = new System.Drawing.Size(91, 25);
            this.textBox_EndTimeCode.TabIndex = 3;
            this.textBox_EndTimeCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_EndTimeCode.Enter += new System.EventHandler(this.textBox_EndTimeCode_Enter);
            // 
            // label_NumofDetectedPoints
            // 
            this.label_NumofDetectedPoints.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_NumofDetectedPoints.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NumofDetectedPoints.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_NumofDetectedPoints.Location = new System.Drawing.Point(12, 243);
            this.label_NumofDetectedPoints.Name = "label_NumofDetectedPoints";
            this.label_NumofDetectedPoints.Size = new System.Drawing.Size(159, 18);
            this.label_NumofDetectedPoints.TabIndex = 871;
            this.label_NumofDetectedPoints.Text = "Number of Detected Points";
            // 
            // textBox_StartTimeCode
            // 
            this.textBox_StartTimeCode.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_StartTimeCode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_StartTimeCode.Location = new System.Drawing.Point(353, 20);
            this.textBox_StartTimeCode.Name = "textBox_StartTimeCode";
            this.textBox_StartTimeCode.Size = new System.Drawing.Size(91, 25);
            this.textBox_StartTimeCode.TabIndex = 2;
            this.textBox_StartTimeCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_StartTimeCode.Enter += new System.EventHandler(this.textBox_StartTimeCode_Enter);
            // 
            // button_Overview
            // 
            this.button_Overview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Overview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Overview.Location = new System.Drawing.Point(18, 215);
            this.button_Overview.Name = "button_Overview";
            this.button_Overview.Size = new System.Drawing.Size(96, 22);
            this.button_Overview.TabIndex = 9;
            this.button_Overview.Text = "Overview";
            this.button_Overview.UseVisualStyleBackColor = true;
            this.button_Overview.Click += new System.EventHandler(this.button_Overview_Click);
            // 
            // checkBox_PreviewTime
            // 
            this.checkBox_PreviewTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_PreviewTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_PreviewTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_PreviewTime.Location = new System.Drawing.Point(565, 239);
            this.checkBox_PreviewTime.Name = "checkBox_PreviewTime";
            this.checkBox_PreviewTime.Size = new System.Drawing.Size(123, 22);
            this.checkBox_PreviewTime.TabIndex = 13;
            this.checkBox_PreviewTime.Text = "Current on Review";
            // 
            // label_Division_Point
            // 
            this.label_Division_Point.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Division_Point.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Division_Point.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Division_Point.Location = new System.Drawing.Point(216, 243);
            this.label_Division_Point.Name = "label_Division_Point";
            this.label_Division_Point.Size = new System.Drawing.Size(155, 18);
            this.label_Division_Point.TabIndex = 161;
            this.label_Division_Point.Text = "Time Code of Division Point";
            this.label_Division_Point.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_SetTimeCode
            // 
            this.button_SetTimeCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_SetTimeCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_SetTimeCode.Location = new System.Drawing.Point(505, 239);
            this.button_SetTimeCode.Name = "button_SetTimeCode";
            this.button_SetTimeCode.Size = new System.Drawing.Size(55, 22);
            this.button_SetTimeCode.TabIndex = 12;
            this.button_SetTimeCode.Text = "&Input";
            this.button_SetTimeCode.Click += new System.EventHandler(this.button_SetTimeCode_Click);
            // 
            // comboBox_Scale
            // 
            this.comboBox_Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Scale.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Scale.Items.AddRange(new object[] {
            "1sec"});
            this.comboBox_Scale.Location = new System.Drawing.Point(15, 22);
            this.comboBox_Scale.Name = "comboBox_Scale";
            this.comboBox_Scale.Size = new System.Drawing.Size(104, 23);
            this.comboBox_Scale.TabIndex = 0;
            this.comboBox_Scale.SelectedIndexChanged += new System.EventHandler(this.comboBox_Scale_SelectedIndexChanged);
            // 
            // textBox_CurrentTime
            // 
            this.textBox_CurrentTime.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_CurrentTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_CurrentTime.ForeColor = System.Drawing.Color.Lime;
            this.textBox_CurrentTime.Location = new System.Drawing.Point(242, 19);
            this.textBox_CurrentTime.Name = "textBox_CurrentTime";
            this.textBox_CurrentTime.ReadOnly = true;
            this.textBox_CurrentTime.Size = new System.Drawing.Size(102, 26);
            this.textBox_CurrentTime.TabIndex = 156;
            this.textBox_CurrentTime.TabStop = false;
            this.textBox_CurrentTime.Text = "00:00:00:00";
            this.textBox_CurrentTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_CurrentTime.TextChanged += new System.EventHandler(this.textBox_CurrentTime_TextChanged);
            // 
            // hScrollBar_WidthScale
            // 
            this.hScrollBar_WidthScale.LargeChange = 1;
            this.hScrollBar_WidthScale.Location = new System.Drawing.Point(122, 27);
            this.hScrollBar_WidthScale.Maximum = 10;
            this.hScrollBar_WidthScale.Minimum = 1;
            this.hScrollBar_WidthScale.Name = "hScrollBar_WidthScale";
            this.hScrollBar_WidthScale.Size = new System.Drawing.Size(117, 17);
            this.hScrollBar_WidthScale.TabIndex = 1;
            this.hScrollBar_WidthScale.TabStop = true;
            this.hScrollBar_WidthScale.Value = 1;
            this.hScrollBar_WidthScale.ValueChanged += new System.EventHandler(this.hScrollBar_WidthScale_ValueChanged);
            // 
            // hScrollBar_Potision
            // 
            this.hScrollBar_Potision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_Potision.LargeChange = 1;
            this.hScrollBar_Potision.Location = new System.Drawing.Point(120, 217);
            this.hScrollBar_Potision.Name = "hScrollBar_Potision";
            this.hScrollBar_Potision.Size = new System.Drawing.Size(681, 20);
            this.hScrollBar_Potision.TabIndex = 10;
            this.hScrollBar_Potision.TabStop = true;
            this.hScrollBar_Potision.ValueChanged += new System.EventHandler(this.hScrollBar_Potision_ValueChanged);
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Clear.Enabled = false;
            this.button_Clear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Clear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Clear.Location = new System.Drawing.Point(668, 17);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(68, 26);
            this.button_Clear.TabIndex = 6;
            this.button_Clear.Text = "C&lear";
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // button_Update
            // 
            this.button_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Update.Location = new System.Drawing.Point(736, 17);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(67, 26);
            this.button_Update.TabIndex = 7;
            this.button_Update.Text = "&Update";
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // button_Undo
            // 
            this.button_Undo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Undo.Enabled = false;
            this.button_Undo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Undo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Undo.Location = new System.Drawing.Point(558, 21);
            this.button_Undo.Name = "button_Undo";
            this.button_Undo.Size = new System.Drawing.Size(53, 22);
            this.button_Undo.TabIndex = 4;
            this.button_Undo.Text = "U&ndo";
            this.button_Undo.Click += new System.EventHandler(this.button_Undo_Click);
            // 
            // button_Redo
            // 
            this.button_Redo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Redo.Enabled = false;
            this.button_Redo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Redo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Redo.Location = new System.Drawing.Point(611, 21);
            this.button_Redo.Name = "button_Redo";
            this.button_Redo.Size = new System.Drawing.Size(51, 22);
            this.button_Redo.TabIndex = 5;
            this.button_Redo.Text = "&Redo";
            this.button_Redo.Click += new System.EventHandler(this.button_Redo_Click);
            // 
            // panel_base
            // 
            this.panel_base.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_base.Controls.Add(this.panel_PulldownPattern);
            this.panel_base.Controls.Add(this.textBox_Detection);
            this.panel_base.Controls.Add(this.button_SceneChange);
            this.panel_base.Controls.Add(this.textBox_PulldownPattern);
            this.panel_base.Controls.Add(this.label_PulldownPattern);
            this.panel_base.Controls.Add(this.panel_SceneChange);
            this.panel_base.Controls.Add(this.button_FR);
            this.panel_base.Controls.Add(this.button_Pulldown);
            this.panel_base.Controls.Add(this.button_TC);
            this.panel_base.Controls.Add(this.panel_Scale);
            this.panel_base.Controls.Add(this.label_Detection);
            this.panel_base.Location = new System.Drawing.Point(15, 48);
            this.panel_base.Name = "panel_base";
            this.panel_base.Size = new System.Drawing.Size(786, 166);
            this.panel_base.TabIndex = 8;
            // 
            // panel_PulldownPattern
            // 
            this.panel_PulldownPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_PulldownPattern.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel_PulldownPattern.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_PulldownPattern.Controls.Add(this.pictureBox_Pulldown_End);
            this.panel_PulldownPattern.Controls.Add(this.pictureBox_Pulldown_Start);
            this.panel_PulldownPattern.Controls.Add(this.pictureBox_Pulldown_Current);
            this.panel_PulldownPattern.ForeColor = System.Drawing.Color.Lime;
            this.panel_PulldownPattern.Location = new System.Drawing.Point(105, 32);
            this.panel_PulldownPattern.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.panel_PulldownPattern.Name = "panel_PulldownPattern";
            this.panel_PulldownPattern.Size = new System.Drawing.Size(679, 55);
            this.panel_PulldownPattern.TabIndex = 149;
            this.panel_PulldownPattern.DownLeftButton += new System.EventHandler(this.panel_PulldownPattern_DownLeftButton);
            this.panel_PulldownPattern.MoveCursorLine += new System.EventHandler(this.panel_PulldownPattern_MoveCursorLine);
            this.panel_PulldownPattern.ClearSelected += new System.EventHandler(this.panel_PulldownPattern_ClearSelected);
            this.panel_PulldownPattern.SelectedRange += new System.EventHandler(this.panel_PulldownPattern_SelectedRange);
            // 
            // pictureBox_Pulldown_End
            // 
            this.pictureBox_Pulldown_End.BackColor = System.Drawing.Color.White;
            this.pictureBox_Pulldown_End.Location = new System.Drawing.Point(352, 0);
            this.pictureBox_Pulldown_End.Name = "pictureBox_Pulldown_End";
            this.pictureBox_Pulldown_End.Size = new System.Drawing.Size(1, 51);
            this.pictureBox_Pulldown_End.TabIndex = 43;
            this.pictureBox_Pulldown_End.TabStop = false;
            // 
            // pictureBox_Pulldown_Start
            // 
            this.pictureBox_Pulldown_Start.BackColor = System.Drawing.Color.White;
            this.pictureBox_Pulldown_Start.Location = new System.Drawing.Point(239, 0);
            this.pictureBox_Pulldown_Start.Name = "pictureBox_Pulldown_Start";
            this.pictureBox_Pulldown_Start.Size = new System.Drawing.Size(1, 51);
            this.pictureBox_Pulldown_Start.TabIndex = 42;
            this.pictureBox_Pulldown_Start.TabStop = false;
            // 
            // pictureBox_Pulldown_Current
            // 
            this.pictureBox_Pulldown_Current.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox_Pulldown_Current.Location = new System.Drawing.Point(159, 0);
            this.pictureBox_Pulldown_Current.Name = "pictureBox_Pulldown_Current";
            this.pictureBox_Pulldown_Current.Size = new System.Drawing.Size(1, 54);
            this.pictureBox_Pulldown_Current.TabIndex = 41;
            this.pictureBox_Pulldown_Current.TabStop = false;
            // 
            // textBox_Detection
            // 
            this.textBox_Detection.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_Detection.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Detection.ForeColor = System.Drawing.Color.Lime;
            this.textBox_Detection.Location = new System.Drawing.Point(1, 138);
            this.textBox_Detection.Name = "textBox_Detection";
            this.textBox_Detection.ReadOnly = true;
            this.textBox_Detection.Size = new System.Drawing.Size(101, 21);
            this.textBox_Detection.TabIndex = 158;
            this.textBox_Detection.TabStop = false;
            this.textBox_Detection.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_SceneChange
            // 
            this.button_SceneChange.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_SceneChange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SceneChange.Location = new System.Drawing.Point(3, 59);
            this.button_SceneChange.Name = "button_SceneChange";
            this.button_SceneChange.Size = new System.Drawing.Size(99, 23);
            this.button_SceneChange.TabIndex = 3;
            this.button_SceneChange.Text = "Scene Change";
            this.button_SceneChange.Click += new System.EventHandler(this.button_SceneChange_Click);
            // 
            // textBox_PulldownPattern
            // 
            this.textBox_PulldownPattern.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_PulldownPattern.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_PulldownPattern.ForeColor = System.Drawing.Color.Lime;
            this.textBox_PulldownPattern.Location = new System.Drawing.Point(62, 104);
            this.textBox_PulldownPattern.Name = "textBox_PulldownPattern";
            this.textBox_PulldownPattern.ReadOnly = true;
            this.textBox_PulldownPattern.Size = new System.Drawing.Size(40, 22);
            this.textBox_PulldownPattern.TabIndex = 146;
            this.textBox_PulldownPattern.TabStop = false;
            this.textBox_PulldownPattern.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_PulldownPattern
            // 
            this.label_PulldownPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_PulldownPattern.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PulldownPattern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_PulldownPattern.Location = new System.Drawing.Point(3, 85);
            this.label_PulldownPattern.Name = "label_PulldownPattern";
            this.label_PulldownPattern.Size = new System.Drawing.Size(88, 21);
            this.label_PulldownPattern.TabIndex = 145;
            this.label_PulldownPattern.Text = "Picture Mode";
            // 
            // panel_SceneChange
            // 
            this.panel_SceneChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_SceneChange.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel_SceneChange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_SceneChange.Controls.Add(this.pictureBox_SceneChange_End);
            this.panel_SceneChange.Controls.Add(this.pictureBox_SceneChange_Start);
            this.panel_SceneChange.Controls.Add(this.pictureBox_SceneChange_Current);
            this.panel_SceneChange.ForeColor = System.Drawing.Color.Lime;
            this.panel_SceneChange.Location = new System.Drawing.Point(105, 91);
            this.panel_SceneChange.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.panel_SceneChange.Name = "panel_SceneChange";
            this.panel_SceneChange.Size = new System.Drawing.Size(679, 73);
            this.panel_SceneChange.TabIndex = 147;
            this.panel_SceneChange.DownLeftButton += new System.EventHandler(this.panel_SceneChange_DownLeftButton);
            this.panel_SceneChange.MoveCursorLine += new System.EventHandler(this.panel_SceneChange_MoveCursorLine);
            this.panel_SceneChange.ClearSelected += new System.EventHandler(this.panel_SceneChange_ClearSelected);
            this.panel_SceneChange.SelectedRange += new System.EventHandler(this.panel_SceneChange_SelectedRange);
            // 
            // pictureBox_SceneChange_End
            // 
            this.pictureBox_SceneChange_End.BackColor = System.Drawing.Color.White;
            this.pictureBox_SceneChange_End.Location = new System.Drawing.Point(352, 0);
            this.pictureBox_SceneChange_End.Name = "pictureBox_SceneChange_End";
            this.pictureBox_SceneChange_End.Size = new System.Drawing.Size(1, 69);
            this.pictureBox_SceneChange_End.TabIndex = 43;
            this.pictureBox_SceneChange_End.TabStop = false;
            // 
            // pictureBox_SceneChange_Start
            // 
            this.pictureBox_SceneChange_Start.BackColor = System.Drawing.Color.White;
            this.pictureBox_SceneChange_Start.Location = new System.Drawing.Point(239, 0);
            this.pictureBox_SceneChange_Start.Name = "pictureBox_SceneChange_Start";
            this.pictureBox_SceneChange_Start.Size = new System.Drawing.Size(1, 70);
            this.pictureBox_SceneChange_Start.TabIndex = 42;
            this.pictureBox_SceneChange_Start.TabStop = false;
            // 
            // pictureBox_SceneChange_Current
            // 
            this.pictureBox_SceneChange_Current.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox_SceneChange_Current.Location = new System.Drawing.Point(159, 0);
            this.pictureBox_SceneChange_Current.Name = "pictureBox_SceneChange_Current";
            this.pictureBox_SceneChange_Current.Size = new System.Drawing.Size(1, 69);
            this.pictureBox_SceneChange_Current.TabIndex = 41;
            this.pictureBox_SceneChange_Current.TabStop = false;
            // 
            // button_FR
            // 
            this.button_FR.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_FR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_FR.Location = new System.Drawing.Point(57, 4);
            this.button_FR.Name = "button_FR";
            this.button_FR.Size = new System.Drawing.Size(40, 22);
            this.button_FR.TabIndex = 1;
            this.button_FR.Text = "FR";
            this.button_FR.Click += new System.EventHandler(this.button_FR_Click);
            // 
            // button_Pulldown
            // 
            this.button_Pulldown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Pulldown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Pulldown.Location = new System.Drawing.Point(3, 34);
            this.button_Pulldown.Name = "button_Pulldown";
            this.button_Pulldown.Size = new System.Drawing.Size(99, 23);
            this.button_Pulldown.TabIndex = 2;
            this.button_Pulldown.Text = "Pulldown";
            this.button_Pulldown.Click += new System.EventHandler(this.button_Pulldown_Click);
            // 
            // button_TC
            // 
            this.button_TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_TC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_TC.Location = new System.Drawing.Point(8, 4);
            this.button_TC.Name = "button_TC";
            this.button_TC.Size = new System.Drawing.Size(40, 22);
            this.button_TC.TabIndex = 0;
            this.button_TC.Text = "TC";
            this.button_TC.Click += new System.EventHandler(this.button_TC_Click);
            // 
            // panel_Scale
            // 
            this.panel_Scale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Scale.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Scale.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Scale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_Scale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_Scale.Location = new System.Drawing.Point(105, 0);
            this.panel_Scale.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.panel_Scale.Name = "panel_Scale";
            this.panel_Scale.Size = new System.Drawing.Size(679, 30);
            this.panel_Scale.TabIndex = 0;
            // 
            // label_Detection
            // 
            this.label_Detection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Detection.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Detection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Detection.Location = new System.Drawing.Point(3, 123);
            this.label_Detection.Name = "label_Detection";
            this.label_Detection.Size = new System.Drawing.Size(72, 21);
            this.label_Detection.TabIndex = 157;
            this.label_Detection.Text = "Detection";
            // 
            // SceneChangeMenuStrip
            // 
            this.SceneChangeMenuStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SceneChangeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualsetToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.SceneChangeMenuStrip.Name = "SceneChangeMenuStrip";
            this.SceneChangeMenuStrip.Size = new System.Drawing.Size(111, 48);
            // 
            // manualsetToolStripMenuItem
            // 
            this.manualsetToolStripMenuItem.Name = "manualsetToolStripMenuItem";
            this.manualsetToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.manualsetToolStripMenuItem.Text = "&Set";
            this.manualsetToolStripMenuItem.Click += new System.EventHandler(this.manualsetToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(445, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(91, 19);
            this.textBox2.TabIndex = 165;
            // 
            // PulldownPatternMenuStrip1
            // 
            this.PulldownPatternMenuStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PulldownPatternMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Pattern1_ToolStripMenuItem,
            this.Pattern2_ToolStripMenuItem,
            this.Pattern3_ToolStripMenuItem,
            this.Pattern4_ToolStripMenuItem,
            this.Pattern5_ToolStripMenuItem,
            this.Pattern6_ToolStripMenuItem});
            this.PulldownPatternMenuStrip1.Name = "PulldownPatternMenuStrip1";
            this.PulldownPatternMenuStrip1.Size = new System.Drawing.Size(183, 136);
            // 
            // Pattern1_ToolStripMenuItem
            // 
            this.Pattern1_ToolStripMenuItem.Name = "Pattern1_ToolStripMenuItem";
            this.Pattern1_ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.Pattern1_ToolStripMenuItem.Text = "1: AA,BB,BC,CD,DD";
            this.Pattern1_ToolStripMenuItem.Click += new System.EventHandler(this.Pattern1_ToolStripMenuItem_Click);
            // 
            // Pattern2_ToolStripMenuItem
            // 
            this.Pattern2_ToolStripMenuItem.Name = "Pattern2_ToolStripMenuItem";
            this.Pattern2_ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.Pattern2_ToolStripMenuItem.Text = "2: BB,BC,CD,DD,AA";
            this.Pattern2_ToolStripMenuItem.Click += new System.EventHandler(this.Pattern2_ToolStripMenuItem_Click);
            // 
            // Pattern3_ToolStripMenuItem
            // 
            this.Pattern3_ToolStripMenuItem.Name = "Pattern3_ToolStripMenuItem";
            this.Pattern3_ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.Pattern3_ToolStripMenuItem.Text = "3: BC,CD,DD,AA,BB";
            this.Pattern3_ToolStripMenuItem.Click += new System.EventHandler(this.Pattern3_ToolStripMenuItem_Click);
            // 
            // Pattern4_ToolStripMenuItem
            // 
            this.Pattern4_ToolStripMenuItem.Name = "Pattern4_ToolStripMenuItem";
            this.Pattern4_ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.Pattern4_ToolStripMenuItem.Text = "4: CD,DD,AA,BB,BC";
            this.Pattern4_ToolStripMenuItem.Click += new System.EventHandler(this.Pattern4_ToolStripMenuItem_Click);
            // 
            // Pattern5_ToolStripMenuItem
            // 
            this.Pattern5_ToolStripMenuItem.Name = "Pattern5_ToolStripMenuItem";
            this.Pattern5_ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.Pattern5_ToolStripMenuItem.Text = "5: DD,AA,BB,BC,CD";
            this.Pattern5_ToolStripMenuItem.Click += new System.EventHandler(this.Pattern5_ToolStripMenuItem_Click);
            // 
            // Pattern6_ToolStripMenuItem
            // 
            this.Pattern6_ToolStripMenuItem.Name = "Pattern6_ToolStripMenuItem";
            this.Pattern6_ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.Pattern6_ToolStripMenuItem.Text = "6: AA(All AA)";
            this.Pattern6_ToolStripMenuItem.Click += new System.EventHandler(this.Pattern6_ToolStripMenuItem_Click);
            // 
            // SceneChangePatternMenuStrip
            // 
            this.SceneChangePatternMenuStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SceneChangePatternMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem});
            this.SceneChangePatternMenuStrip.Name = "SceneChangePatternMenuStrip";
            this.SceneChangePatternMenuStrip.Size = new System.Drawing.Size(109, 26);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.selectToolStripMenuItem.Text = "&Select";
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // UsrCtrl_PreprocessInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Customize);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UsrCtrl_PreprocessInformation";
            this.Size = new System.Drawing.Size(843, 282);
            this.Load += new System.EventHandler(this.UsrCtrl_PreprocessInformation_Load);
            this.groupBox_Customize.ResumeLayout(false);
            this.groupBox_Customize.PerformLayout();
            this.panel_base.ResumeLayout(false);
            this.panel_base.PerformLayout();
            this.panel_PulldownPattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Current)).EndInit();
            this.panel_SceneChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SceneChange_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SceneChange_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SceneChange_Current)).EndInit();
            this.SceneChangeMenuStrip.ResumeLayout(false);
            this.PulldownPatternMenuStrip1.ResumeLayout(false);
            this.SceneChangePatternMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_Customize;
        private System.Windows.Forms.ComboBox comboBox_Scale;
        private System.Windows.Forms.TextBox textBox_CurrentTime;
        private System.Windows.Forms.HScrollBar hScrollBar_WidthScale;
        private System.Windows.Forms.HScrollBar hScrollBar_Potision;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_Undo;
        private System.Windows.Forms.Button button_Redo;
        private System.Windows.Forms.Panel panel_base;
        private System.Windows.Forms.TextBox textBox_PulldownPattern;
        private System.Windows.Forms.Label label_PulldownPattern;
        private CustomizeClassLib.PictureModeGraph panel_SceneChange;
        private System.Windows.Forms.PictureBox pictureBox_SceneChange_End;
        private System.Windows.Forms.PictureBox pictureBox_SceneChange_Start;
        private System.Windows.Forms.PictureBox pictureBox_SceneChange_Current;
        private System.Windows.Forms.Button button_FR;
        private System.Windows.Forms.Button button_TC;
        private CustomizeClassLib.ScaleGraph panel_Scale;
        private System.Windows.Forms.Button button_Pulldown;
        private System.Windows.Forms.TextBox textBox_Detection;
        private System.Windows.Forms.Label label_Detection;
        private System.Windows.Forms.Button button_SceneChange;
        private CustomizeClassLib.PictureModeGraph panel_PulldownPattern;
        private System.Windows.Forms.PictureBox pictureBox_Pulldown_End;
        private System.Windows.Forms.PictureBox pictureBox_Pulldown_Start;
        private System.Windows.Forms.PictureBox pictureBox_Pulldown_Current;
        public System.Windows.Forms.CheckBox checkBox_PreviewTime;
        private System.Windows.Forms.Label label_Division_Point;
        private System.Windows.Forms.Button button_SetTimeCode;
        private System.Windows.Forms.Button button_Overview;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox_StartTimeCode;
        private System.Windows.Forms.TextBox textBox_EndTimeCode;
        private System.Windows.Forms.ContextMenuStrip PulldownPatternMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Pattern1_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern2_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern3_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern4_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern5_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern6_ToolStripMenuItem;
        private CommonCtrlLibForm.TimeCode timeCode_Division;
        private System.Windows.Forms.ContextMenuStrip SceneChangeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem manualsetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip SceneChangePatternMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_NumOfDetectedPoints;
        private System.Windows.Forms.Label label_NumofDetectedPoints;
        public System.Windows.Forms.CheckBox checkBox_AutoDec;
    }
}

namespace HybridEncoder
{
    partial class GeneratePulldownPattern
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneratePulldownPattern));
            this.groupBox_Customize = new System.Windows.Forms.GroupBox();
            this.textBox_EndTimeCode = new System.Windows.Forms.TextBox();
            this.textBox_StartTimeCode = new System.Windows.Forms.TextBox();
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
            this.textBox_PulldownPattern = new System.Windows.Forms.TextBox();
            this.label_PulldownPattern = new System.Windows.Forms.Label();
            this.button_FR = new System.Windows.Forms.Button();
            this.button_TC = new System.Windows.Forms.Button();
            this.panel_Scale = new CustomizeClassLib.ScaleGraph();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.PulldownPatternMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Pattern1_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern2_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern3_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern4_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern5_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pattern6_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Customize.SuspendLayout();
            this.panel_base.SuspendLayout();
            this.panel_PulldownPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Current)).BeginInit();
            this.PulldownPatternMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Customize
            // 
            this.groupBox_Customize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Customize.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_Customize.Controls.Add(this.textBox_EndTimeCode);
            this.groupBox_Customize.Controls.Add(this.textBox_StartTimeCode);
            this.groupBox_Customize.Controls.Add(this.comboBox_Scale);
            this.groupBox_Customize.Controls.Add(this.textBox_CurrentTime);
            this.groupBox_Customize.Controls.Add(this.hScrollBar_WidthScale);
            this.groupBox_Customize.Controls.Add(this.hScrollBar_Potision);
            this.groupBox_Customize.Controls.Add(this.button_Clear);
            this.groupBox_Customize.Controls.Add(this.button_Update);
            this.groupBox_Customize.Controls.Add(this.button_Undo);
            this.groupBox_Customize.Controls.Add(this.button_Redo);
            this.groupBox_Customize.Controls.Add(this.panel_base);
            this.groupBox_Customize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Customize.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Customize.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_Customize.Location = new System.Drawing.Point(24, 12);
            this.groupBox_Customize.Name = "groupBox_Customize";
            this.groupBox_Customize.Size = new System.Drawing.Size(843, 180);
            this.groupBox_Customize.TabIndex = 0;
            this.groupBox_Customize.TabStop = false;
            this.groupBox_Customize.Text = "Customize Information";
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
            this.hScrollBar_Potision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_Potision.LargeChange = 1;
            this.hScrollBar_Potision.Location = new System.Drawing.Point(122, 149);
            this.hScrollBar_Potision.Name = "hScrollBar_Potision";
            this.hScrollBar_Potision.Size = new System.Drawing.Size(707, 20);
            this.hScrollBar_Potision.TabIndex = 9;
            this.hScrollBar_Potision.TabStop = true;
            this.hScrollBar_Potision.ValueChanged += new System.EventHandler(this.hScrollBar_Potision_ValueChanged);
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Clear.Enabled = false;
            this.button_Clear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Clear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Clear.Location = new System.Drawing.Point(694, 17);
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
            this.button_Update.Location = new System.Drawing.Point(762, 17);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(67, 26);
            this.button_Update.TabIndex = 7;
            this.button_Update.Text = "&Update";
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // button_Undo
            // 
            this.button_Undo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Undo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Undo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Undo.Location = new System.Drawing.Point(584, 21);
            this.button_Undo.Name = "button_Undo";
            this.button_Undo.Size = new System.Drawing.Size(53, 22);
            this.button_Undo.TabIndex = 4;
            this.button_Undo.Text = "U&ndo";
            this.button_Undo.Click += new System.EventHandler(this.button_Undo_Click);
            // 
            // button_Redo
            // 
            this.button_Redo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Redo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Redo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Redo.Location = new System.Drawing.Point(637, 21);
            this.button_Redo.Name = "button_Redo";
            this.button_Redo.Size = new System.Drawing.Size(51, 22);
            this.button_Redo.TabIndex = 5;
            this.button_Redo.Text = "&Redo";
            this.button_Redo.Click += new System.EventHandler(this.button_Redo_Click);
            // 
            // panel_base
            // 
            this.panel_base.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_base.Controls.Add(this.panel_PulldownPattern);
            this.panel_base.Controls.Add(this.textBox_PulldownPattern);
            this.panel_base.Controls.Add(this.label_PulldownPattern);
            this.panel_base.Controls.Add(this.button_FR);
            this.panel_base.Controls.Add(this.button_TC);
            this.panel_base.Controls.Add(this.panel_Scale);
            this.panel_base.Location = new System.Drawing.Point(15, 48);
            this.panel_base.Name = "panel_base";
            this.panel_base.Size = new System.Drawing.Size(812, 98);
            this.panel_base.TabIndex = 8;
            // 
            // panel_PulldownPattern
            // 
            this.panel_PulldownPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_PulldownPattern.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel_PulldownPattern.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_PulldownPattern.Controls.Add(this.pictureBox_Pulldown_End);
            this.panel_PulldownPattern.Controls.Add(this.pictureBox_Pulldown_Start);
            this.panel_PulldownPattern.Controls.Add(this.pictureBox_Pulldown_Current);
            this.panel_PulldownPattern.ForeColor = System.Drawing.Color.Lime;
            this.panel_PulldownPattern.Location = new System.Drawing.Point(105, 32);
            this.panel_PulldownPattern.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.panel_PulldownPattern.Name = "panel_PulldownPattern";
            this.panel_PulldownPattern.Size = new System.Drawing.Size(705, 55);
            this.panel_PulldownPattern.TabIndex = 149;
            this.panel_PulldownPattern.DownLeftButton += new System.EventHandler(this.panel_PulldownPattern_DownLeftButton);
            this.panel_PulldownPattern.SelectedRange += new System.EventHandler(this.panel_PulldownPattern_SelectedRange);
            this.panel_PulldownPattern.MoveCursorLine += new System.EventHandler(this.panel_PulldownPattern_MoveCursorLine);
            this.panel_PulldownPattern.ClearSelected += new System.EventHandler(this.panel_PulldownPattern_ClearSelected);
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
            // textBox_PulldownPattern
            // 
            this.textBox_PulldownPattern.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_PulldownPattern.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_PulldownPattern.ForeColor = System.Drawing.Color.Lime;
            this.textBox_PulldownPattern.Location = new System.Drawing.Point(59, 63);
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
            this.label_PulldownPattern.Location = new System.Drawing.Point(9, 34);
            this.label_PulldownPattern.Name = "label_PulldownPattern";
            this.label_PulldownPattern.Size = new System.Drawing.Size(88, 21);
            this.label_PulldownPattern.TabIndex = 145;
            this.label_PulldownPattern.Text = "Picture Mode";
            // 
            // button_FR
            // 
            this.button_FR.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_FR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_FR.Location = new System.Drawing.Point(57, 4);
            this.button_FR.Name = "button_FR";
            this.button_FR.Size = new System.Drawing.Size(40, 25);
            this.button_FR.TabIndex = 1;
            this.button_FR.Text = "FR";
            this.button_FR.Click += new System.EventHandler(this.button_FR_Click);
            // 
            // button_TC
            // 
            this.button_TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_TC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_TC.Location = new System.Drawing.Point(8, 4);
            this.button_TC.Name = "button_TC";
            this.button_TC.Size = new System.Drawing.Size(40, 24);
            this.button_TC.TabIndex = 0;
            this.button_TC.Text = "TC";
            this.button_TC.Click += new System.EventHandler(this.button_TC_Click);
            // 
            // panel_Scale
            // 
            this.panel_Scale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Scale.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Scale.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Scale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_Scale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_Scale.Location = new System.Drawing.Point(105, 0);
            this.panel_Scale.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.panel_Scale.Name = "panel_Scale";
            this.panel_Scale.Size = new System.Drawing.Size(705, 30);
            this.panel_Scale.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.Enabled = false;
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.Location = new System.Drawing.Point(732, 198);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(68, 26);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "&OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(800, 198);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(67, 26);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "&Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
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
            // GeneratePulldownPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 234);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.groupBox_Customize);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneratePulldownPattern";
            this.Text = "Generate Pulldown Pattern";
            this.Load += new System.EventHandler(this.GeneratePulldownPattern_Load);
            this.groupBox_Customize.ResumeLayout(false);
            this.groupBox_Customize.PerformLayout();
            this.panel_base.ResumeLayout(false);
            this.panel_base.PerformLayout();
            this.panel_PulldownPattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Pulldown_Current)).EndInit();
            this.PulldownPatternMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Customize;
        private System.Windows.Forms.TextBox textBox_EndTimeCode;
        private System.Windows.Forms.TextBox textBox_StartTimeCode;
        private System.Windows.Forms.ComboBox comboBox_Scale;
        private System.Windows.Forms.TextBox textBox_CurrentTime;
        private System.Windows.Forms.HScrollBar hScrollBar_WidthScale;
        private System.Windows.Forms.HScrollBar hScrollBar_Potision;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_Undo;
        private System.Windows.Forms.Button button_Redo;
        private System.Windows.Forms.Panel panel_base;
        private CustomizeClassLib.PictureModeGraph panel_PulldownPattern;
        private System.Windows.Forms.PictureBox pictureBox_Pulldown_End;
        private System.Windows.Forms.PictureBox pictureBox_Pulldown_Start;
        private System.Windows.Forms.PictureBox pictureBox_Pulldown_Current;
        private System.Windows.Forms.TextBox textBox_PulldownPattern;
        private System.Windows.Forms.Label label_PulldownPattern;
        private System.Windows.Forms.Button button_FR;
        private System.Windows.Forms.Button button_TC;
        private CustomizeClassLib.ScaleGraph panel_Scale;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ContextMenuStrip PulldownPatternMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Pattern1_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern2_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern3_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern4_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern5_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Pattern6_ToolStripMenuItem;
    }
}

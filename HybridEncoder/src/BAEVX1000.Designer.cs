namespace HybridEncoder
{
    partial class BAEVX1000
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BAEVX1000));
            this.menuStrip_Launcher = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slideShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discImageCreatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visultViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aVIToWAVConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSetupWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encoderPCInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorLookUpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnTool = new CommonCtrlLibForm.CustomButton();
            this.btnTitle = new CommonCtrlLibForm.CustomButton();
            this.panelTool = new System.Windows.Forms.Panel();
            this.button_Monitor = new System.Windows.Forms.Button();
            this.button_Disc = new System.Windows.Forms.Button();
            this.button_VisultView = new System.Windows.Forms.Button();
            this.button_Still = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.button_Movie = new System.Windows.Forms.Button();
            this.button_Source = new System.Windows.Forms.Button();
            this.button_Capture = new System.Windows.Forms.Button();
            this.menuStrip_Launcher.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelTool.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Launcher
            // 
            this.menuStrip_Launcher.BackColor = System.Drawing.Color.Gainsboro;
            this.menuStrip_Launcher.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip_Launcher.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip_Launcher.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_Launcher.Name = "menuStrip_Launcher";
            this.menuStrip_Launcher.Size = new System.Drawing.Size(362, 24);
            this.menuStrip_Launcher.TabIndex = 0;
            this.menuStrip_Launcher.Text = "menuStrip_HybridEncoder";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.importToolStripMenuItem.Text = "&Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.exportToolStripMenuItem.Text = "&Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectMonitorToolStripMenuItem,
            this.slideShowToolStripMenuItem,
            this.discImageCreatorToolStripMenuItem,
            this.visultViewToolStripMenuItem,
            this.aVIToWAVConverterToolStripMenuItem,
            this.systemSetupWizardToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.toolToolStripMenuItem.Text = "&Tool";
            // 
            // projectMonitorToolStripMenuItem
            // 
            this.projectMonitorToolStripMenuItem.Name = "projectMonitorToolStripMenuItem";
            this.projectMonitorToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.projectMonitorToolStripMenuItem.Text = "&Project Monitor";
            this.projectMonitorToolStripMenuItem.Click += new System.EventHandler(this.projectMonitorToolStripMenuItem_Click);
            // 
            // slideShowToolStripMenuItem
            // 
            this.slideShowToolStripMenuItem.Name = "slideShowToolStripMenuItem";
            this.slideShowToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.slideShowToolStripMenuItem.Text = "&Slide Show";
            this.slideShowToolStripMenuItem.Click += new System.EventHandler(this.slideShowToolStripMenuItem_Click);
            // 
            // discImageCreatorToolStripMenuItem
            // 
            this.discImageCreatorToolStripMenuItem.Name = "discImageCreatorToolStripMenuItem";
            this.discImageCreatorToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.discImageCreatorToolStripMenuItem.Text = "&Disc Image Creator";
            this.discImageCreatorToolStripMenuItem.Click += new System.EventHandler(this.discImageCreatorToolStripMenuItem_Click);
            // 
            // visultViewToolStripMenuItem
            // 
            this.visultViewToolStripMenuItem.Name = "visultViewToolStripMenuItem";
            this.visultViewToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.visultViewToolStripMenuItem.Text = "&Result View";
            this.visultViewToolStripMenuItem.Click += new System.EventHandler(this.visultViewToolStripMenuItem_Click);
            // 
            // aVIToWAVConverterToolStripMenuItem
            // 
            this.aVIToWAVConverterToolStripMenuItem.Name = "aVIToWAVConverterToolStripMenuItem";
            this.aVIToWAVConverterToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.aVIToWAVConverterToolStripMenuItem.Text = "&AVI to WAV Converter";
            this.aVIToWAVConverterToolStripMenuItem.Click += new System.EventHandler(this.aVIToWAVConverterToolStripMenuItem_Click);
            // 
            // systemSetupWizardToolStripMenuItem
            // 
            this.systemSetupWizardToolStripMenuItem.Name = "systemSetupWizardToolStripMenuItem";
            this.systemSetupWizardToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.systemSetupWizardToolStripMenuItem.Text = "System Setup &Wizard";
            this.systemSetupWizardToolStripMenuItem.Click += new System.EventHandler(this.systemSetupWizardToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encoderPCInformationToolStripMenuItem,
            this.systemSetupToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.optionToolStripMenuItem.Text = "&System";
            // 
            // encoderPCInformationToolStripMenuItem
            // 
            this.encoderPCInformationToolStripMenuItem.Name = "encoderPCInformationToolStripMenuItem";
            this.encoderPCInformationToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.encoderPCInformationToolStripMenuItem.Text = "&Encoder PC Information";
            this.encoderPCInformationToolStripMenuItem.Click += new System.EventHandler(this.encoderPCInformationToolStripMenuItem_Click);
            // 
            // systemSetupToolStripMenuItem
            // 
            this.systemSetupToolStripMenuItem.Name = "systemSetupToolStripMenuItem";
            this.systemSetupToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.systemSetupToolStripMenuItem.Text = "&System Setup";
            this.systemSetupToolStripMenuItem.Click += new System.EventHandler(this.systemSetupToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.errorLookUpToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.versionToolStripMenuItem.Text = "&Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // errorLookUpToolStripMenuItem1
            // 
            this.errorLookUpToolStripMenuItem1.Name = "errorLookUpToolStripMenuItem1";
            this.errorLookUpToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.errorLookUpToolStripMenuItem1.Text = "&Error Lookup";
            this.errorLookUpToolStripMenuItem1.Click += new System.EventHandler(this.errorLookUpToolStripMenuItem1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 574);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(362, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Panel1.Controls.Add(this.btnTool);
            this.splitContainer1.Panel1.Controls.Add(this.btnTitle);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Black;
            this.splitContainer1.Panel2.Controls.Add(this.panelTool);
            this.splitContainer1.Panel2.Controls.Add(this.panelTitle);
            this.splitContainer1.Size = new System.Drawing.Size(362, 550);
            this.splitContainer1.SplitterDistance = 41;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 6;
            // 
            // btnTool
            // 
            this.btnTool.ImageFocused = global::BAEVX1000.Resource1.Tool_F;
            this.btnTool.ImageInactive = null;
            this.btnTool.ImageMouseOver = global::BAEVX1000.Resource1.Tool_H;
            this.btnTool.ImageNormal = global::BAEVX1000.Resource1.Tool_N;
            this.btnTool.ImagePressed = global::BAEVX1000.Resource1.Tool_P;
            this.btnTool.Location = new System.Drawing.Point(182, 1);
            this.btnTool.Name = "btnTool";
            this.btnTool.Size = new System.Drawing.Size(180, 40);
            this.btnTool.StretchImage = false;
            this.btnTool.TabIndex = 8;
            this.btnTool.UseVisualStyleBackColor = true;
            this.btnTool.Click += new System.EventHandler(this.btnTool_Click);
            // 
            // btnTitle
            // 
            this.btnTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTitle.ImageFocused = global::BAEVX1000.Resource1.Title_F;
            this.btnTitle.ImageInactive = null;
            this.btnTitle.ImageMouseOver = global::BAEVX1000.Resource1.Title_H;
            this.btnTitle.ImageNormal = global::BAEVX1000.Resource1.Title_N;
            this.btnTitle.ImagePressed = global::BAEVX1000.Resource1.Title_P;
            this.btnTitle.Location = new System.Drawing.Point(1, 1);
            this.btnTitle.Name = "btnTitle";
            this.btnTitle.Size = new System.Drawing.Size(180, 40);
            this.btnTitle.StretchImage = false;
            this.btnTitle.TabIndex = 7;
            this.btnTitle.UseVisualStyleBackColor = true;
            this.btnTitle.Click += new System.EventHandler(this.btnTitle_Click);
            // 
            // panelTool
            // 
            this.panelTool.BackgroundImage = global::BAEVX1000.Resource1.Tool_Back;
            this.panelTool.Controls.Add(this.button_Monitor);
            this.panelTool.Controls.Add(this.button_Disc);
            this.panelTool.Controls.Add(this.button_VisultView);
            this.panelTool.Controls.Add(this.button_Still);
            this.panelTool.Location = new System.Drawing.Point(0, 250);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(361, 252);
            this.panelTool.TabIndex = 6;
            // 
            // button_Monitor
            // 
            this.button_Monitor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Monitor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Monitor.Location = new System.Drawing.Point(64, 19);
            this.button_Monitor.Name = "button_Monitor";
            this.button_Monitor.Size = new System.Drawing.Size(237, 47);
            this.button_Monitor.TabIndex = 2;
            this.button_Monitor.Text = "&Project Monitor";
            this.button_Monitor.UseVisualStyleBackColor = true;
            this.button_Monitor.Click += new System.EventHandler(this.button_Monitor_Click);
            // 
            // button_Disc
            // 
            this.button_Disc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Disc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Disc.Location = new System.Drawing.Point(64, 131);
            this.button_Disc.Name = "button_Disc";
            this.button_Disc.Size = new System.Drawing.Size(237, 47);
            this.button_Disc.TabIndex = 3;
            this.button_Disc.Text = "&Disc Image Creator";
            this.button_Disc.UseVisualStyleBackColor = true;
            this.button_Disc.Click += new System.EventHandler(this.button_Disc_Click);
            // 
            // button_VisultView
            // 
            this.button_VisultView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_VisultView.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_VisultView.Location = new System.Drawing.Point(64, 187);
            this.button_VisultView.Name = "button_VisultView";
            this.button_VisultView.Size = new System.Drawing.Size(237, 47);
            this.button_VisultView.TabIndex = 4;
            this.button_VisultView.Text = "&Result View";
            this.button_VisultView.UseVisualStyleBackColor = true;
            this.button_VisultView.Click += new System.EventHandler(this.button_VisultView_Click);
            // 
            // button_Still
            // 
            this.button_Still.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Still.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Still.Location = new System.Drawing.Point(64, 75);
            this.button_Still.Name = "button_Still";
            this.button_Still.Size = new System.Drawing.Size(237, 47);
            this.button_Still.TabIndex = 2;
            this.button_Still.Text = "&Slide Show";
            this.button_Still.UseVisualStyleBackColor = true;
            this.button_Still.Click += new System.EventHandler(this.button_Still_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.Transparent;
            this.panelTitle.BackgroundImage = global::BAEVX1000.Resource1.Title_Back;
            this.panelTitle.Controls.Add(this.button_Movie);
            this.panelTitle.Controls.Add(this.button_Source);
            this.panelTitle.Controls.Add(this.button_Capture);
            this.panelTitle.Location = new System.Drawing.Point(1, -1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(362, 252);
            this.panelTitle.TabIndex = 5;
            // 
            // button_Movie
            // 
            this.button_Movie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Movie.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Movie.Location = new System.Drawing.Point(62, 27);
            this.button_Movie.Name = "button_Movie";
            this.button_Movie.Size = new System.Drawing.Size(237, 53);
            this.button_Movie.TabIndex = 0;
            this.button_Movie.Text = "&Encode";
            this.button_Movie.UseVisualStyleBackColor = true;
            this.button_Movie.Click += new System.EventHandler(this.button_Movie_Click);
            // 
            // button_Source
            // 
            this.button_Source.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Source.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Source.Location = new System.Drawing.Point(62, 169);
            this.button_Source.Name = "button_Source";
            this.button_Source.Size = new System.Drawing.Size(237, 53);
            this.button_Source.TabIndex = 2;
            this.button_Source.Text = "&Source";
            this.button_Source.UseVisualStyleBackColor = true;
            this.button_Source.Click += new System.EventHandler(this.button_Source_Click);
            // 
            // button_Capture
            // 
            this.button_Capture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Capture.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Capture.Location = new System.Drawing.Point(62, 98);
            this.button_Capture.Name = "button_Capture";
            this.button_Capture.Size = new System.Drawing.Size(237, 53);
            this.button_Capture.TabIndex = 1;
            this.button_Capture.Text = "&Capture";
            this.button_Capture.UseVisualStyleBackColor = true;
            this.button_Capture.Click += new System.EventHandler(this.button_Capture_Click);
            // 
            // BAEVX1000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(362, 596);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip_Launcher);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "BAEVX1000";
            this.Text = "BAE-VX1000";
            this.Load += new System.EventHandler(this.HybridEncoder_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BAEVX1000_FormClosing);
            this.menuStrip_Launcher.ResumeLayout(false);
            this.menuStrip_Launcher.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelTool.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip_Launcher;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button button_Source;
        private System.Windows.Forms.Button button_Capture;
        private System.Windows.Forms.Button button_Monitor;
        private System.Windows.Forms.Button button_Still;
        private System.Windows.Forms.Button button_Movie;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem encoderPCInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aVIToWAVConverterToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button button_Disc;
        private System.Windows.Forms.ToolStripMenuItem projectMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slideShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discImageCreatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem errorLookUpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem systemSetupWizardToolStripMenuItem;
        private System.Windows.Forms.Button button_VisultView;
        private System.Windows.Forms.ToolStripMenuItem visultViewToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CommonCtrlLibForm.CustomButton btnTitle;
        private CommonCtrlLibForm.CustomButton btnTool;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelTool;
    }
}

using CommonCtrlLibForm;
using System.Windows.Forms;
using System.Drawing;

namespace HybridEncoder
{
    partial class SourceManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceManager));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.sourceTreeView1 = new CommonCtrlLibForm.SourceTreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.button_StepForward = new System.Windows.Forms.Button();
            this.button_Step_Back = new System.Windows.Forms.Button();
            this.button_End = new System.Windows.Forms.Button();
            this.button_Top = new System.Windows.Forms.Button();
            this.label_EndTimeCode = new System.Windows.Forms.Label();
            this.button_FF = new System.Windows.Forms.Button();
            this.label_TotalFrameCount = new System.Windows.Forms.Label();
            this.button_REV = new System.Windows.Forms.Button();
            this.button_Play = new System.Windows.Forms.Button();
            this.label_StartTimeCode = new System.Windows.Forms.Label();
            this.label_CurrentFrameCount = new System.Windows.Forms.Label();
            this.usrCtrl_PanelReview1 = new CommonCtrlLibForm.UsrCtrl_PanelReview();
            this.label_Frame = new System.Windows.Forms.Label();
            this.label_FrameRate = new System.Windows.Forms.Label();
            this.label_RemainTime = new System.Windows.Forms.Label();
            this.label_VideoFormat = new System.Windows.Forms.Label();
            this.label_TimeCodeFormat = new System.Windows.Forms.Label();
            this.label_CurrentTimeCode = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.sourceInformationControl1 = new UsrCtrl_SourceInformation();
            this.overviewControl1 = new UsrCtrl_Overview();
            this.usrCtrl_SourceListView1 = new UsrCtrl_SourceListView();
            this.tabControl_Preprocess = new CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.preprocessControl1 = new UsrCtrl_Preprocess();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.preprocessInformation1 = new UsrCtrl_PreprocessInformation();
            this.statusStrip_SourceManager = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip_SourceManager = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Source = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Preprocess = new System.Windows.Forms.ToolStripButton();
            this.menuStrip_SourceManager = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourcelistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceFile_addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceFile_deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fastForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastReverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.stepForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.jumpToStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rendererToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sceneChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SCimportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SCexportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inverse23PulldownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PDimportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PDexportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.preprocessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.tabControl_Preprocess.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.statusStrip_SourceManager.SuspendLayout();
            this.toolStrip_SourceManager.SuspendLayout();
            this.menuStrip_SourceManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.sourceTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1077, 881);
            this.splitContainer1.SplitterDistance = 224;
            this.splitContainer1.TabIndex = 2;
            // 
            // sourceTreeView1
            // 
            this.sourceTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceTreeView1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceTreeView1.Location = new System.Drawing.Point(0, 0);
            this.sourceTreeView1.m_SelectedNodeContentName = "";
            this.sourceTreeView1.m_SelectedNodeSourceFileName = "";
            this.sourceTreeView1.m_SourceListFile = null;
            this.sourceTreeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sourceTreeView1.Name = "sourceTreeView1";
            this.sourceTreeView1.Size = new System.Drawing.Size(220, 877);
            this.sourceTreeView1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.usrCtrl_SourceListView1);
            this.splitContainer2.Panel2.Controls.Add(this.tabControl_Preprocess);
            this.splitContainer2.Size = new System.Drawing.Size(849, 881);
            this.splitContainer2.SplitterDistance = 495;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.panel1.Controls.Add(this.splitContainer3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 494);
            this.panel1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer3.Panel1.BackgroundImage = global::BAEVX1000.Resource1.SourceManager_base;
            this.splitContainer3.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer3.Panel1.Controls.Add(this.button_StepForward);
            this.splitContainer3.Panel1.Controls.Add(this.button_Step_Back);
            this.splitContainer3.Panel1.Controls.Add(this.button_End);
            this.splitContainer3.Panel1.Controls.Add(this.button_Top);
            this.splitContainer3.Panel1.Controls.Add(this.label_EndTimeCode);
            this.splitContainer3.Panel1.Controls.Add(this.button_FF);
            this.splitContainer3.Panel1.Controls.Add(this.label_TotalFrameCount);
            this.splitContainer3.Panel1.Controls.Add(this.button_REV);
            this.splitContainer3.Panel1.Controls.Add(this.button_Play);
            this.splitContainer3.Panel1.Controls.Add(this.label_StartTimeCode);
            this.splitContainer3.Panel1.Controls.Add(this.label_CurrentFrameCount);
            this.splitContainer3.Panel1.Controls.Add(this.usrCtrl_PanelReview1);
            this.splitContainer3.Panel1.Controls.Add(this.label_Frame);
            this.splitContainer3.Panel1.Controls.Add(this.label_FrameRate);
            this.splitContainer3.Panel1.Controls.Add(this.label_RemainTime);
            this.splitContainer3.Panel1.Controls.Add(this.label_VideoFormat);
            this.splitContainer3.Panel1.Controls.Add(this.label_TimeCodeFormat);
            this.splitContainer3.Panel1.Controls.Add(this.label_CurrentTimeCode);
            this.splitContainer3.Panel1.Controls.Add(this.trackBar1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.sourceInformationControl1);
            this.splitContainer3.Panel2.Controls.Add(this.overviewControl1);
            this.splitContainer3.Size = new System.Drawing.Size(845, 494);
            this.splitContainer3.SplitterDistance = 248;
            this.splitContainer3.TabIndex = 0;
            // 
            // button_StepForward
            // 
            this.button_StepForward.BackgroundImage = global::BAEVX1000.Resource1.Forward_Hold;
            this.button_StepForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_StepForward.Location = new System.Drawing.Point(682, 152);
            this.button_StepForward.Name = "button_StepForward";
            this.button_StepForward.Size = new System.Drawing.Size(35, 32);
            this.button_StepForward.TabIndex = 9;
            this.toolTip1.SetToolTip(this.button_StepForward, "Step Forward[F2]");
            this.button_StepForward.UseVisualStyleBackColor = true;
            this.button_StepForward.Click += new System.EventHandler(this.button_StepForward_Click);
            // 
            // button_Step_Back
            // 
            this.button_Step_Back.BackgroundImage = global::BAEVX1000.Resource1.Back_normal;
            this.button_Step_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Step_Back.Location = new System.Drawing.Point(561, 152);
            this.button_Step_Back.Name = "button_Step_Back";
            this.button_Step_Back.Size = new System.Drawing.Size(35, 32);
            this.button_Step_Back.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_Step_Back, "Step Backward[F1]");
            this.button_Step_Back.UseVisualStyleBackColor = true;
            this.button_Step_Back.Click += new System.EventHandler(this.button_Step_Back_Click);
            // 
            // button_End
            // 
            this.button_End.BackgroundImage = global::BAEVX1000.Resource1.FF_SKIP_normal;
            this.button_End.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_End.Location = new System.Drawing.Point(766, 152);
            this.button_End.Name = "button_End";
            this.button_End.Size = new System.Drawing.Size(35, 32);
            this.button_End.TabIndex = 10;
            this.toolTip1.SetToolTip(this.button_End, "Jump to End [End]");
            this.button_End.UseVisualStyleBackColor = true;
            this.button_End.Click += new System.EventHandler(this.button_End_Click);
            // 
            // button_Top
            // 
            this.button_Top.BackgroundImage = global::BAEVX1000.Resource1.REW_SKIP_normal;
            this.button_Top.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Top.Location = new System.Drawing.Point(478, 152);
            this.button_Top.Name = "button_Top";
            this.button_Top.Size = new System.Drawing.Size(35, 32);
            this.button_Top.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_Top, "Jump to Start [Home]");
            this.button_Top.UseVisualStyleBackColor = true;
            this.button_Top.Click += new System.EventHandler(this.button_Top_Click);
            // 
            // label_EndTimeCode
            // 
            this.label_EndTimeCode.AutoSize = true;
            this.label_EndTimeCode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_EndTimeCode.ForeColor = System.Drawing.Color.Lime;
            this.label_EndTimeCode.Location = new System.Drawing.Point(691, 114);
            this.label_EndTimeCode.Name = "label_EndTimeCode";
            this.label_EndTimeCode.Size = new System.Drawing.Size(99, 19);
            this.label_EndTimeCode.TabIndex = 43;
            this.label_EndTimeCode.Text = "00:00:00:00";
            this.label_EndTimeCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_FF
            // 
            this.button_FF.BackgroundImage = global::BAEVX1000.Resource1.FF_normal;
            this.button_FF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_FF.Location = new System.Drawing.Point(724, 152);
            this.button_FF.Name = "button_FF";
            this.button_FF.Size = new System.Drawing.Size(35, 32);
            this.button_FF.TabIndex = 8;
            this.toolTip1.SetToolTip(this.button_FF, "Fast Forward[F4]");
            this.button_FF.UseVisualStyleBackColor = true;
            this.button_FF.Click += new System.EventHandler(this.button_FF_Click);
            // 
            // label_TotalFrameCount
            // 
            this.label_TotalFrameCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TotalFrameCount.ForeColor = System.Drawing.Color.Lime;
            this.label_TotalFrameCount.Location = new System.Drawing.Point(582, 41);
            this.label_TotalFrameCount.Name = "label_TotalFrameCount";
            this.label_TotalFrameCount.Size = new System.Drawing.Size(70, 18);
            this.label_TotalFrameCount.TabIndex = 42;
            this.label_TotalFrameCount.Text = "8888888";
            this.label_TotalFrameCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_REV
            // 
            this.button_REV.BackgroundImage = global::BAEVX1000.Resource1.Rew_normal;
            this.button_REV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_REV.Location = new System.Drawing.Point(520, 152);
            this.button_REV.Name = "button_REV";
            this.button_REV.Size = new System.Drawing.Size(34, 32);
            this.button_REV.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button_REV, "Rewind [F3]");
            this.button_REV.UseVisualStyleBackColor = true;
            // 
            // button_Play
            // 
            this.button_Play.BackgroundImage = global::BAEVX1000.Resource1.play_push;
            this.button_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Play.Location = new System.Drawing.Point(603, 152);
            this.button_Play.Name = "button_Play";
            this.button_Play.Size = new System.Drawing.Size(72, 32);
            this.button_Play.TabIndex = 7;
            this.toolTip1.SetToolTip(this.button_Play, "Play/Pause [Space] or [Ctrl + P]");
            this.button_Play.UseVisualStyleBackColor = true;
            this.button_Play.Click += new System.EventHandler(this.button_Play_Click);
            // 
            // label_StartTimeCode
            // 
            this.label_StartTimeCode.AutoSize = true;
            this.label_StartTimeCode.BackColor = System.Drawing.Color.Transparent;
            this.label_StartTimeCode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StartTimeCode.ForeColor = System.Drawing.Color.Lime;
            this.label_StartTimeCode.ImageKey = "(なし)";
            this.label_StartTimeCode.Location = new System.Drawing.Point(514, 114);
            this.label_StartTimeCode.Name = "label_StartTimeCode";
            this.label_StartTimeCode.Size = new System.Drawing.Size(99, 19);
            this.label_StartTimeCode.TabIndex = 38;
            this.label_StartTimeCode.Text = "00:00:00:00";
            this.label_StartTimeCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CurrentFrameCount
            // 
            this.label_CurrentFrameCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CurrentFrameCount.ForeColor = System.Drawing.Color.Lime;
            this.label_CurrentFrameCount.Location = new System.Drawing.Point(491, 41);
            this.label_CurrentFrameCount.Name = "label_CurrentFrameCount";
            this.label_CurrentFrameCount.Size = new System.Drawing.Size(68, 18);
            this.label_CurrentFrameCount.TabIndex = 45;
            this.label_CurrentFrameCount.Text = "8888888";
            this.label_CurrentFrameCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usrCtrl_PanelReview1
            // 
            this.usrCtrl_PanelReview1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrCtrl_PanelReview1.Location = new System.Drawing.Point(3, 4);
            this.usrCtrl_PanelReview1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.usrCtrl_PanelReview1.Name = "usrCtrl_PanelReview1";
            this.usrCtrl_PanelReview1.Size = new System.Drawing.Size(424, 234);
            this.usrCtrl_PanelReview1.TabIndex = 0;
            // 
            // label_Frame
            // 
            this.label_Frame.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Frame.ForeColor = System.Drawing.Color.Lime;
            this.label_Frame.Location = new System.Drawing.Point(549, 41);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(37, 18);
            this.label_Frame.TabIndex = 46;
            this.label_Frame.Text = "/";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_FrameRate
            // 
            this.label_FrameRate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FrameRate.ForeColor = System.Drawing.Color.White;
            this.label_FrameRate.Location = new System.Drawing.Point(578, 20);
            this.label_FrameRate.Name = "label_FrameRate";
            this.label_FrameRate.Size = new System.Drawing.Size(142, 18);
            this.label_FrameRate.TabIndex = 39;
            this.label_FrameRate.Text = "23.976(frame/sec)";
            this.label_FrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RemainTime
            // 
            this.label_RemainTime.AutoSize = true;
            this.label_RemainTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_RemainTime.ForeColor = System.Drawing.Color.Lime;
            this.label_RemainTime.Location = new System.Drawing.Point(666, 41);
            this.label_RemainTime.Name = "label_RemainTime";
            this.label_RemainTime.Size = new System.Drawing.Size(99, 19);
            this.label_RemainTime.TabIndex = 44;
            this.label_RemainTime.Text = "00:00:00:00";
            this.label_RemainTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_VideoFormat
            // 
            this.label_VideoFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_VideoFormat.ForeColor = System.Drawing.Color.White;
            this.label_VideoFormat.Location = new System.Drawing.Point(463, 20);
            this.label_VideoFormat.Name = "label_VideoFormat";
            this.label_VideoFormat.Size = new System.Drawing.Size(116, 18);
            this.label_VideoFormat.TabIndex = 37;
            this.label_VideoFormat.Text = "1920 x 1080";
            this.label_VideoFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_TimeCodeFormat
            // 
            this.label_TimeCodeFormat.AutoSize = true;
            this.label_TimeCodeFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TimeCodeFormat.ForeColor = System.Drawing.Color.White;
            this.label_TimeCodeFormat.Location = new System.Drawing.Point(722, 20);
            this.label_TimeCodeFormat.Name = "label_TimeCodeFormat";
            this.label_TimeCodeFormat.Size = new System.Drawing.Size(14, 19);
            this.label_TimeCodeFormat.TabIndex = 40;
            this.label_TimeCodeFormat.Text = "-";
            this.label_TimeCodeFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CurrentTimeCode
            // 
            this.label_CurrentTimeCode.BackColor = System.Drawing.SystemColors.ControlText;
            this.label_CurrentTimeCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_CurrentTimeCode.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CurrentTimeCode.ForeColor = System.Drawing.Color.Lime;
            this.label_CurrentTimeCode.Location = new System.Drawing.Point(510, 63);
            this.label_CurrentTimeCode.Name = "label_CurrentTimeCode";
            this.label_CurrentTimeCode.Size = new System.Drawing.Size(222, 40);
            this.label_CurrentTimeCode.TabIndex = 41;
            this.label_CurrentTimeCode.Text = "00:00:00:00";
            this.label_CurrentTimeCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(467, 190);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(341, 32);
            this.trackBar1.TabIndex = 11;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip1.SetToolTip(this.trackBar1, "Location [Ctrl + L]");
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // sourceInformationControl1
            // 
            this.sourceInformationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceInformationControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceInformationControl1.Location = new System.Drawing.Point(0, 0);
            this.sourceInformationControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sourceInformationControl1.Name = "sourceInformationControl1";
            this.sourceInformationControl1.Size = new System.Drawing.Size(841, 238);
            this.sourceInformationControl1.TabIndex = 0;
            // 
            // overviewControl1
            // 
            this.overviewControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overviewControl1.Location = new System.Drawing.Point(3, 42);
            this.overviewControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.overviewControl1.Name = "overviewControl1";
            this.overviewControl1.Size = new System.Drawing.Size(842, 179);
            this.overviewControl1.TabIndex = 1;
            this.overviewControl1.TabStop = false;
            // 
            // usrCtrl_SourceListView1
            // 
            this.usrCtrl_SourceListView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrCtrl_SourceListView1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrCtrl_SourceListView1.Location = new System.Drawing.Point(1, 4);
            this.usrCtrl_SourceListView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.usrCtrl_SourceListView1.Name = "usrCtrl_SourceListView1";
            this.usrCtrl_SourceListView1.Size = new System.Drawing.Size(777, 260);
            this.usrCtrl_SourceListView1.TabIndex = 1;
            // 
            // tabControl_Preprocess
            // 
            this.tabControl_Preprocess.Controls.Add(this.tabPage1);
            this.tabControl_Preprocess.Controls.Add(this.tabPage2);
            this.tabControl_Preprocess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Preprocess.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_Preprocess.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Preprocess.Name = "tabControl_Preprocess";
            this.tabControl_Preprocess.SelectedIndex = 0;
            this.tabControl_Preprocess.Size = new System.Drawing.Size(845, 378);
            this.tabControl_Preprocess.TabIndex = 7;
            this.tabControl_Preprocess.SelectedIndexChanged += new System.EventHandler(this.tabControl_Preprocess_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.preprocessControl1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(837, 350);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Preprocess";
            // 
            // preprocessControl1
            // 
            this.preprocessControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.preprocessControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preprocessControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.preprocessControl1.Location = new System.Drawing.Point(0, 0);
            this.preprocessControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.preprocessControl1.Name = "preprocessControl1";
            this.preprocessControl1.Size = new System.Drawing.Size(831, 310);
            this.preprocessControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.preprocessInformation1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(837, 353);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Customize";
            // 
            // preprocessInformation1
            // 
            this.preprocessInformation1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.preprocessInformation1.Cursor = System.Windows.Forms.Cursors.Default;
            this.preprocessInformation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preprocessInformation1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.preprocessInformation1.Location = new System.Drawing.Point(3, 3);
            this.preprocessInformation1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.preprocessInformation1.Name = "preprocessInformation1";
            this.preprocessInformation1.Size = new System.Drawing.Size(831, 347);
            this.preprocessInformation1.TabIndex = 0;
            // 
            // statusStrip_SourceManager
            // 
            this.statusStrip_SourceManager.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip_SourceManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip_SourceManager.Location = new System.Drawing.Point(0, 930);
            this.statusStrip_SourceManager.Name = "statusStrip_SourceManager";
            this.statusStrip_SourceManager.Size = new System.Drawing.Size(1077, 22);
            this.statusStrip_SourceManager.TabIndex = 2;
            this.statusStrip_SourceManager.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip_SourceManager
            // 
            this.toolStrip_SourceManager.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_SourceManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Source,
            this.toolStripButton_Preprocess});
            this.toolStrip_SourceManager.Location = new System.Drawing.Point(0, 24);
            this.toolStrip_SourceManager.Name = "toolStrip_SourceManager";
            this.toolStrip_SourceManager.Size = new System.Drawing.Size(1077, 25);
            this.toolStrip_SourceManager.TabIndex = 0;
            this.toolStrip_SourceManager.Text = "toolStrip1";
            // 
            // toolStripButton_Source
            // 
            this.toolStripButton_Source.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Source.Image = global::BAEVX1000.Resource1.btn_list_normal;
            this.toolStripButton_Source.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Source.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Source.Name = "toolStripButton_Source";
            this.toolStripButton_Source.Size = new System.Drawing.Size(114, 22);
            this.toolStripButton_Source.Text = "Source List";
            this.toolStripButton_Source.ToolTipText = "Source List";
            this.toolStripButton_Source.Click += new System.EventHandler(this.toolStripButton_Source_Click);
            // 
            // toolStripButton_Preprocess
            // 
            this.toolStripButton_Preprocess.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Preprocess.Image = global::BAEVX1000.Resource1.btn_Preprocess_normal;
            this.toolStripButton_Preprocess.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Preprocess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Preprocess.Name = "toolStripButton_Preprocess";
            this.toolStripButton_Preprocess.Size = new System.Drawing.Size(114, 22);
            this.toolStripButton_Preprocess.Text = "Preprocess";
            this.toolStripButton_Preprocess.ToolTipText = "Preprocess";
            this.toolStripButton_Preprocess.Click += new System.EventHandler(this.toolStripButton_Preprocess_Click);
            // 
            // menuStrip_SourceManager
            // 
            this.menuStrip_SourceManager.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip_SourceManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.sourceToolStripMenuItem,
            this.controlToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.preprocessToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip_SourceManager.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_SourceManager.Name = "menuStrip_SourceManager";
            this.menuStrip_SourceManager.Size = new System.Drawing.Size(1077, 24);
            this.menuStrip_SourceManager.TabIndex = 3;
            this.menuStrip_SourceManager.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // sourceToolStripMenuItem
            // 
            this.sourceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sourcelistToolStripMenuItem,
            this.sourceFileToolStripMenuItem});
            this.sourceToolStripMenuItem.Name = "sourceToolStripMenuItem";
            this.sourceToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.sourceToolStripMenuItem.Text = "&Source";
            // 
            // sourcelistToolStripMenuItem
            // 
            this.sourcelistToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.modifyToolStripMenuItem});
            this.sourcelistToolStripMenuItem.Name = "sourcelistToolStripMenuItem";
            this.sourcelistToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sourcelistToolStripMenuItem.Text = "Source &List";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.modifyToolStripMenuItem.Text = "&Modify";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            // 
            // sourceFileToolStripMenuItem
            // 
            this.sourceFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sourceFile_addToolStripMenuItem,
            this.sourceFile_deleteToolStripMenuItem});
            this.sourceFileToolStripMenuItem.Name = "sourceFileToolStripMenuItem";
            this.sourceFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sourceFileToolStripMenuItem.Text = "Source &File";
            // 
            // sourceFile_addToolStripMenuItem
            // 
            this.sourceFile_addToolStripMenuItem.Name = "sourceFile_addToolStripMenuItem";
            this.sourceFile_addToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.sourceFile_addToolStripMenuItem.Text = "&Add";
            this.sourceFile_addToolStripMenuItem.Click += new System.EventHandler(this.sourceFile_addToolStripMenuItem_Click);
            // 
            // sourceFile_deleteToolStripMenuItem
            // 
            this.sourceFile_deleteToolStripMenuItem.Name = "sourceFile_deleteToolStripMenuItem";
            this.sourceFile_deleteToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.sourceFile_deleteToolStripMenuItem.Text = "&Delete";
            this.sourceFile_deleteToolStripMenuItem.Click += new System.EventHandler(this.sourceFile_deleteToolStripMenuItem_Click);
            // 
            // controlToolStripMenuItem
            // 
            this.controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playPauseToolStripMenuItem,
            this.toolStripSeparator1,
            this.fastForwardToolStripMenuItem,
            this.fastReverseToolStripMenuItem,
            this.toolStripSeparator2,
            this.stepForwardToolStripMenuItem,
            this.stepBackToolStripMenuItem,
            this.toolStripSeparator3,
            this.jumpToStartToolStripMenuItem,
            this.jumpToEndToolStripMenuItem,
            this.toolStripSeparator4,
            this.rendererToolStripMenuItem});
            this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
            this.controlToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.controlToolStripMenuItem.Text = "&Control";
            // 
            // playPauseToolStripMenuItem
            // 
            this.playPauseToolStripMenuItem.Name = "playPauseToolStripMenuItem";
            this.playPauseToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.playPauseToolStripMenuItem.Text = "Play/Pause [Space]";
            this.playPauseToolStripMenuItem.Click += new System.EventHandler(this.playPauseToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // fastForwardToolStripMenuItem
            // 
            this.fastForwardToolStripMenuItem.Name = "fastForwardToolStripMenuItem";
            this.fastForwardToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fastForwardToolStripMenuItem.Text = "Fast Forward [F4]";
            this.fastForwardToolStripMenuItem.Click += new System.EventHandler(this.fastForwardToolStripMenuItem_Click);
            // 
            // fastReverseToolStripMenuItem
            // 
            this.fastReverseToolStripMenuItem.Name = "fastReverseToolStripMenuItem";
            this.fastReverseToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fastReverseToolStripMenuItem.Text = "Rewind [F3]";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // stepForwardToolStripMenuItem
            // 
            this.stepForwardToolStripMenuItem.Name = "stepForwardToolStripMenuItem";
            this.stepForwardToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.stepForwardToolStripMenuItem.Text = "Step Forward [F2]";
            this.stepForwardToolStripMenuItem.Click += new System.EventHandler(this.stepForwardToolStripMenuItem_Click);
            // 
            // stepBackToolStripMenuItem
            // 
            this.stepBackToolStripMenuItem.Name = "stepBackToolStripMenuItem";
            this.stepBackToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.stepBackToolStripMenuItem.Text = "Step Backward [F1]";
            this.stepBackToolStripMenuItem.Click += new System.EventHandler(this.stepBackToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
            // 
            // jumpToStartToolStripMenuItem
            // 
            this.jumpToStartToolStripMenuItem.Name = "jumpToStartToolStripMenuItem";
            this.jumpToStartToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.jumpToStartToolStripMenuItem.Text = "Jump to Start [Home]";
            this.jumpToStartToolStripMenuItem.Click += new System.EventHandler(this.jumpToStartToolStripMenuItem_Click);
            // 
            // jumpToEndToolStripMenuItem
            // 
            this.jumpToEndToolStripMenuItem.Name = "jumpToEndToolStripMenuItem";
            this.jumpToEndToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.jumpToEndToolStripMenuItem.Text = "Jump to End [End]";
            this.jumpToEndToolStripMenuItem.Click += new System.EventHandler(this.jumpToEndToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(186, 6);
            // 
            // rendererToolStripMenuItem
            // 
            this.rendererToolStripMenuItem.Checked = true;
            this.rendererToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rendererToolStripMenuItem.Name = "rendererToolStripMenuItem";
            this.rendererToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.rendererToolStripMenuItem.Text = "Renderer";
            this.rendererToolStripMenuItem.Click += new System.EventHandler(this.rendererToolStripMenuItem_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sceneChangeToolStripMenuItem,
            this.inverse23PulldownToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.dataToolStripMenuItem.Text = "&Data";
            // 
            // sceneChangeToolStripMenuItem
            // 
            this.sceneChangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SCimportToolStripMenuItem,
            this.SCexportToolStripMenuItem});
            this.sceneChangeToolStripMenuItem.Name = "sceneChangeToolStripMenuItem";
            this.sceneChangeToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.sceneChangeToolStripMenuItem.Text = "&Scene Change";
            // 
            // SCimportToolStripMenuItem
            // 
            this.SCimportToolStripMenuItem.Name = "SCimportToolStripMenuItem";
            this.SCimportToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.SCimportToolStripMenuItem.Text = "&Import";
            this.SCimportToolStripMenuItem.Click += new System.EventHandler(this.SCimportToolStripMenuItem_Click);
            // 
            // SCexportToolStripMenuItem
            // 
            this.SCexportToolStripMenuItem.Name = "SCexportToolStripMenuItem";
            this.SCexportToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.SCexportToolStripMenuItem.Text = "&Export";
            this.SCexportToolStripMenuItem.Click += new System.EventHandler(this.SCexportToolStripMenuItem_Click);
            // 
            // inverse23PulldownToolStripMenuItem
            // 
            this.inverse23PulldownToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PDimportToolStripMenuItem1,
            this.PDexportToolStripMenuItem1});
            this.inverse23PulldownToolStripMenuItem.Name = "inverse23PulldownToolStripMenuItem";
            this.inverse23PulldownToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.inverse23PulldownToolStripMenuItem.Text = "Inverse 2-3 Pulldown";
            // 
            // PDimportToolStripMenuItem1
            // 
            this.PDimportToolStripMenuItem1.Name = "PDimportToolStripMenuItem1";
            this.PDimportToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.PDimportToolStripMenuItem1.Text = "&Import";
            this.PDimportToolStripMenuItem1.Click += new System.EventHandler(this.PDimportToolStripMenuItem1_Click);
            // 
            // PDexportToolStripMenuItem1
            // 
            this.PDexportToolStripMenuItem1.Name = "PDexportToolStripMenuItem1";
            this.PDexportToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.PDexportToolStripMenuItem1.Text = "&Export";
            this.PDexportToolStripMenuItem1.Click += new System.EventHandler(this.PDexportToolStripMenuItem1_Click);
            // 
            // preprocessToolStripMenuItem
            // 
            this.preprocessToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.entryToolStripMenuItem});
            this.preprocessToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.preprocessToolStripMenuItem.Name = "preprocessToolStripMenuItem";
            this.preprocessToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.preprocessToolStripMenuItem.Text = "&Preprocess";
            // 
            // entryToolStripMenuItem
            // 
            this.entryToolStripMenuItem.Name = "entryToolStripMenuItem";
            this.entryToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.entryToolStripMenuItem.Text = "&Entry";
            this.entryToolStripMenuItem.Click += new System.EventHandler(this.entryToolStripMenuItem_Click);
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "backcolor_Gray.PNG");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SourceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1077, 952);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip_SourceManager);
            this.Controls.Add(this.toolStrip_SourceManager);
            this.Controls.Add(this.menuStrip_SourceManager);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1085, 962);
            this.Name = "SourceManager";
            this.Text = WINDOW_TITLE;
            this.Resize += new System.EventHandler(this.SourceManager_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SourceManager_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SourceManager_KeyDown);
            this.Load += new System.EventHandler(this.SourceManager_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.tabControl_Preprocess.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.statusStrip_SourceManager.ResumeLayout(false);
            this.statusStrip_SourceManager.PerformLayout();
            this.toolStrip_SourceManager.ResumeLayout(false);
            this.toolStrip_SourceManager.PerformLayout();
            this.menuStrip_SourceManager.ResumeLayout(false);
            this.menuStrip_SourceManager.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Panel panel1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private StatusStrip statusStrip_SourceManager;
        private ToolStripButton toolStripButton_Preprocess;
        private ToolStrip toolStrip_SourceManager;
        private MenuStrip menuStrip_SourceManager;
        private ToolStripMenuItem fileToolStripMenuItem;
        private UsrCtrl_Preprocess preprocessControl1;
        private UsrCtrl_PreprocessInformation preprocessInformation1;
        private SplitContainer splitContainer3;
        private UsrCtrl_Overview overviewControl1;
        private UsrCtrl_SourceInformation sourceInformationControl1;
        private CustomTabControl tabControl_Preprocess;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem controlToolStripMenuItem;
        private ToolStripMenuItem playPauseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem fastForwardToolStripMenuItem;
        private ToolStripMenuItem fastReverseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem stepForwardToolStripMenuItem;
        private ToolStripMenuItem stepBackToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem jumpToStartToolStripMenuItem;
        private ToolStripMenuItem jumpToEndToolStripMenuItem;

        #region Prepareing for next release

        private ToolStripMenuItem sourceToolStripMenuItem;

        private ToolStripMenuItem dataToolStripMenuItem;

        private ToolStripMenuItem sceneChangeToolStripMenuItem;

        private ToolStripMenuItem SCimportToolStripMenuItem;

        private ToolStripMenuItem SCexportToolStripMenuItem;

        private ToolStripMenuItem inverse23PulldownToolStripMenuItem;

        private ToolStripMenuItem PDimportToolStripMenuItem1;

        private ToolStripMenuItem PDexportToolStripMenuItem1;

        private ToolStripMenuItem helpToolStripMenuItem;

        #endregion

        private ToolStripMenuItem sourcelistToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem sourceFileToolStripMenuItem;
        private ToolStripMenuItem sourceFile_addToolStripMenuItem;
        private ToolStripMenuItem sourceFile_deleteToolStripMenuItem;
        private SourceTreeView sourceTreeView1;
        private UsrCtrl_SourceListView usrCtrl_SourceListView1;
        private ToolStripButton toolStripButton_Source;
        private ToolStripMenuItem openToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem preprocessToolStripMenuItem;
        private ToolStripMenuItem entryToolStripMenuItem;
        private Label label_TotalFrameCount;
        private Label label_CurrentFrameCount;
        private Label label_Frame;
        private Label label_RemainTime;
        private Label label_EndTimeCode;
        private Label label_TimeCodeFormat;
        private Label label_FrameRate;
        private Label label_StartTimeCode;
        private Label label_VideoFormat;
        private Button button_Step_Back;
        private Button button_End;
        private Button button_Top;
        private Button button_FF;
        private Button button_Play;
        private Button button_REV;
        private Button button_StepForward;
        private TrackBar trackBar1;
        private UsrCtrl_PanelReview usrCtrl_PanelReview1;
        private ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private Label label_CurrentTimeCode;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem rendererToolStripMenuItem;
    }
}

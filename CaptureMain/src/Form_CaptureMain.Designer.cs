using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLibForm;

namespace CaptureMain
{
    public partial class Form_CaptureMain
    {
        private static void SetBounds(Control c, string name, string text, int x, int y, int w, int h)
        {
            c.Name = name;
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
        }

        private static Button NewButton(string name, string text, int x, int y, int w, int h, EventHandler click)
        {
            Button b = new Button();
            SetBounds(b, name, text, x, y, w, h);
            b.UseVisualStyleBackColor = true;
            if (click != null) b.Click += click;
            return b;
        }

        private static Label NewLabel(string name, string text, int x, int y, int w, int h)
        {
            Label l = new Label();
            SetBounds(l, name, text, x, y, w, h);
            return l;
        }

        private static CheckBox NewCheckBox(string name, string text, int x, int y, int w, int h)
        {
            CheckBox c = new CheckBox();
            SetBounds(c, name, text, x, y, w, h);
            return c;
        }

        private static TextBox NewTextBox(string name, int x, int y, int w, bool readOnly)
        {
            TextBox t = new TextBox();
            SetBounds(t, name, "", x, y, w, 20);
            t.ReadOnly = readOnly;
            return t;
        }

        private static TimeCode NewTimeCode(string name, int x, int y)
        {
            TimeCode t = new TimeCode();
            t.Name = name;
            t.Location = new Point(x, y);
            t.Size = new Size(122, 24);
            t.m_TimeCode = "00:00:00:00";
            return t;
        }

        private static ColumnHeader NewColumn(string text, int width)
        {
            ColumnHeader c = new ColumnHeader();
            c.Text = text;
            c.Width = width;
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Font smallFont = new Font("Arial", 7F);
            this.SuspendLayout();

            // ---- menu and status bar ----
            this.menuStrip_Capture = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem("&File");
            this.SaveToolStripMenuItem = new ToolStripMenuItem("&Save", null, new EventHandler(this.SaveToolStripMenuItem_Click));
            this.SaveAnotherFileToolStripMenuItem = new ToolStripMenuItem("Save &As...", null, new EventHandler(this.SaveAnotherFileToolStripMenuItem_Click));
            this.LoadToolStripMenuItem = new ToolStripMenuItem("&Load...", null, new EventHandler(this.LoadToolStripMenuItem_Click));
            this.SaveAndExitToolStripMenuItem = new ToolStripMenuItem("Save and E&xit", null, new EventHandler(this.SaveAndExitToolStripMenuItem_Click));
            this.closeToolStripMenuItem = new ToolStripMenuItem("&Close", null, new EventHandler(this.ExitToolStripMenuItem_Click));
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.SaveToolStripMenuItem, this.SaveAnotherFileToolStripMenuItem,
                this.LoadToolStripMenuItem, this.SaveAndExitToolStripMenuItem, new ToolStripSeparator(), this.closeToolStripMenuItem });
            this.helpToolStripMenuItem = new ToolStripMenuItem("&Help");
            this.versionToolStripMenuItem = new ToolStripMenuItem("&Version", null, new EventHandler(this.versionToolStripMenuItem_Click));
            this.helpToolStripMenuItem.DropDownItems.Add(this.versionToolStripMenuItem);
            this.menuStrip_Capture.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.helpToolStripMenuItem });
            this.menuStrip_Capture.Name = "menuStrip_Capture";
            this.statusStrip_Capture = new StatusStrip();
            this.toolStripStatusLabel_Capture = new ToolStripStatusLabel();
            this.statusStrip_Capture.Items.Add(this.toolStripStatusLabel_Capture);
            this.statusStrip_Capture.Name = "statusStrip_Capture";

            // ---- deck: monitor, time code, transport, jump ----
            this.panel_VTR = new Panel();
            SetBounds(this.panel_VTR, "panel_VTR", "", 8, 30, 430, 372);
            this.panel_VTR.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_CaptureMonitor = new PictureBox();
            SetBounds(this.pictureBox_CaptureMonitor, "pictureBox_CaptureMonitor", "", 19, 16, 391, 220);
            this.pictureBox_CaptureMonitor.BackColor = Color.Black;
            this.label_TimeCode = NewLabel("label_TimeCode", "00:00:00:00", 115, 240, 200, 32);
            this.label_TimeCode.Font = new Font("Arial", 18F, FontStyle.Bold);
            this.label_TimeCode.TextAlign = ContentAlignment.MiddleCenter;
            this.button_Rewind_BatchCap = NewButton("button_Rewind_BatchCap", "<<", 8, 280, 48, 30, new EventHandler(this.button_Rewind_Click));
            this.button_BeforeFrame_BatchCap = NewButton("button_BeforeFrame_BatchCap", "|<", 60, 280, 48, 30, new EventHandler(this.button_BeforeFrame_Click));
            this.button_Play_BatchCap = NewButton("button_Play_BatchCap", "Play", 112, 280, 48, 30, new EventHandler(this.button_Play_Click));
            this.button_Pause_BatchCap = NewButton("button_Pause_BatchCap", "Pause", 112, 280, 48, 30, new EventHandler(this.button_Pause_Click));
            this.button_Pause_BatchCap.Visible = false;
            this.button_Stop_BatchCap = NewButton("button_Stop_BatchCap", "Stop", 164, 280, 48, 30, new EventHandler(this.button_Stop_BatchCap_Click));
            this.button_ForwardFrame_BatchCap = NewButton("button_ForwardFrame_BatchCap", ">|", 216, 280, 48, 30, new EventHandler(this.button_ForwardFrame_Click));
            this.button_FastForward_BatchCap = NewButton("button_FastForward_BatchCap", ">>", 268, 280, 48, 30, new EventHandler(this.button_FastForward_Click));
            this.button_Eject_BatchCap = NewButton("button_Eject_BatchCap", "Eject", 320, 280, 48, 30, new EventHandler(this.button_Eject_Click));
            this.button_StanbyOn_BatchCap = NewButton("button_StanbyOn_BatchCap", "Stby", 372, 280, 48, 30, new EventHandler(this.button_StanbyOn_Click));
            this.button_StanbyOn_BatchCap.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.trackBar_VTRSpeed_BatchCap = new TrackBar();
            SetBounds(this.trackBar_VTRSpeed_BatchCap, "trackBar_VTRSpeed_BatchCap", "", 8, 318, 170, 40);
            this.trackBar_VTRSpeed_BatchCap.Minimum = -4;
            this.trackBar_VTRSpeed_BatchCap.Maximum = 4;
            this.trackBar_VTRSpeed_BatchCap.Value = 0;
            this.trackBar_VTRSpeed_BatchCap.Scroll += new EventHandler(this.trackBar_VTRSpeed_Changed);
            this.label_JumpTimeC1_BatchCap = NewLabel("label_JumpTimeC1_BatchCap", "Jump", 185, 322, 40, 18);
            this.timeCode_Jump_BatchCap = NewTimeCode("timeCode_Jump_BatchCap", 228, 318);
            this.timeCode_Jump_BatchCap.Leave += new EventHandler(this.timeCode_CheckJumpTimeCode);
            this.label_JumpTimeC2_BatchCap = NewLabel("label_JumpTimeC2_BatchCap", "HH:MM:SS:FF", 228, 344, 122, 14);
            this.label_JumpTimeC2_BatchCap.Font = smallFont;
            this.label_JumpTimeC3_BatchCap = NewLabel("label_JumpTimeC3_BatchCap", "Speed", 8, 352, 60, 14);
            this.label_JumpTimeC3_BatchCap.Font = smallFont;
            this.button_JumpTime_BatchCap = NewButton("button_JumpTime_BatchCap", "Jump", 356, 318, 64, 24, new EventHandler(this.button_JumpTime_Click));
            this.panel_VTR.Controls.AddRange(new Control[] { this.pictureBox_CaptureMonitor, this.label_TimeCode, this.button_Rewind_BatchCap,
                this.button_BeforeFrame_BatchCap, this.button_Play_BatchCap, this.button_Pause_BatchCap, this.button_Stop_BatchCap,
                this.button_ForwardFrame_BatchCap, this.button_FastForward_BatchCap, this.button_Eject_BatchCap, this.button_StanbyOn_BatchCap,
                this.trackBar_VTRSpeed_BatchCap, this.label_JumpTimeC1_BatchCap, this.timeCode_Jump_BatchCap, this.label_JumpTimeC2_BatchCap,
                this.label_JumpTimeC3_BatchCap, this.button_JumpTime_BatchCap });

            // ---- mode and formats ----
            this.groupBox_Mode = new GroupBox();
            SetBounds(this.groupBox_Mode, "groupBox_Mode", "Capture Mode", 8, 406, 430, 44);
            this.radioButton_Batch = new RadioButton();
            SetBounds(this.radioButton_Batch, "radioButton_Batch", "Batch Capture", 10, 17, 130, 20);
            this.radioButton_Batch.CheckedChanged += new EventHandler(this.radioButton_Batch_CheckedChanged);
            this.radioButton_EasyEncode = new RadioButton();
            SetBounds(this.radioButton_EasyEncode, "radioButton_EasyEncode", "Easy Encode", 150, 17, 130, 20);
            this.radioButton_EasyEncode.CheckedChanged += new EventHandler(this.radioButton_EasyEncode_CheckedChanged);
            this.radioButton_Now = new RadioButton();
            SetBounds(this.radioButton_Now, "radioButton_Now", "Capture Now", 290, 17, 130, 20);
            this.radioButton_Now.CheckedChanged += new EventHandler(this.radioButton_Now_CheckedChanged);
            this.groupBox_Mode.Controls.AddRange(new Control[] { this.radioButton_Batch, this.radioButton_EasyEncode, this.radioButton_Now });
            this.label1 = NewLabel("label1", "Capture Board", 8, 459, 100, 18);
            this.textBox_CaptureBoard = NewTextBox("textBox_CaptureBoard", 110, 456, 328, true);
            this.label2 = NewLabel("label2", "Video Format", 8, 484, 100, 18);
            this.textBox_VideoFormat_BatchCap = NewTextBox("textBox_VideoFormat_BatchCap", 110, 481, 328, true);
            this.label3 = NewLabel("label3", "Audio Format", 8, 509, 100, 18);
            this.textBox_AudioFormat_BatchCap = NewTextBox("textBox_AudioFormat_BatchCap", 110, 506, 328, true);

            // ---- disk gauge of the capture folder ----
            this.groupBox1 = new GroupBox();
            SetBounds(this.groupBox1, "groupBox1", "Disk Space", 8, 532, 430, 56);
            this.panel1 = new Panel();
            SetBounds(this.panel1, "panel1", "", 8, 20, 414, 26);
            this.panelTotalSpace = new Panel();
            SetBounds(this.panelTotalSpace, "panelTotalSpace", "", 0, 2, 230, 20);
            this.panelTotalSpace.BackColor = Color.LightGray;
            this.panelTotalSpace.BorderStyle = BorderStyle.FixedSingle;
            this.panelUsedSpace = new Panel();
            SetBounds(this.panelUsedSpace, "panelUsedSpace", "", 0, 0, 0, 18);
            this.panelUsedSpace.BackColor = Color.SteelBlue;
            this.panelTotalSpace.Controls.Add(this.panelUsedSpace);
            this.textBoxDiskSize = NewTextBox("textBoxDiskSize", 236, 2, 178, true);
            this.panel1.Controls.AddRange(new Control[] { this.panelTotalSpace, this.textBoxDiskSize });
            this.groupBox1.Controls.Add(this.panel1);
            this.checkBox_DropFrameStop_BatchCap = NewCheckBox("checkBox_DropFrameStop_BatchCap", "Stop on Dropped Frame", 8, 596, 200, 20);
            this.checkBox_AutoEject_BatchCap = NewCheckBox("checkBox_AutoEject_BatchCap", "Auto Eject", 220, 596, 200, 20);
            this.checkBox_AutoPlay_CapNow = NewCheckBox("checkBox_AutoPlay_CapNow", "Auto Play", 220, 596, 200, 20);
            this.checkBox_StartTime_CapNow = NewCheckBox("checkBox_StartTime_CapNow", "Start at Start Time", 8, 620, 200, 20);
            this.checkBox_StartTime_CapNow.CheckedChanged += new EventHandler(this.checkBox_StartTime_CapNow_CheckedChanged);

            // ---- batch list ----
            this.groupBox_BatchList = new GroupBox();
            SetBounds(this.groupBox_BatchList, "groupBox_BatchList", "Batch List", 450, 30, 542, 280);
            this.listView_BatchCap = new ListView();
            SetBounds(this.listView_BatchCap, "listView_BatchCap", "", 8, 18, 440, 254);
            this.listView_BatchCap.CheckBoxes = true;
            this.listView_BatchCap.FullRowSelect = true;
            this.listView_BatchCap.GridLines = true;
            this.listView_BatchCap.HideSelection = false;
            this.listView_BatchCap.MultiSelect = false;
            this.listView_BatchCap.View = View.Details;
            this.columnHeader_No = NewColumn("ID", 45);
            this.columnHeader_Status = NewColumn("Status", 80);
            this.columnHeader_VideoFile = NewColumn("Video File", 160);
            this.columnHeader_AudioFile = NewColumn("Audio File", 100);
            this.columnHeader_StartTime = NewColumn("Start", 80);
            this.columnHeader_EndTime = NewColumn("End", 80);
            this.columnHeader_Duration = NewColumn("Duration", 80);
            this.columnHeader_Pulldown = NewColumn("Pulldown", 60);
            this.columnHeader_SceneChange = NewColumn("Scene Change", 60);
            this.columnHeader_FixedFieldOrder = NewColumn("Fixed Field Order", 60);
            this.listView_BatchCap.Columns.AddRange(new ColumnHeader[] { this.columnHeader_No, this.columnHeader_Status, this.columnHeader_VideoFile,
                this.columnHeader_AudioFile, this.columnHeader_StartTime, this.columnHeader_EndTime, this.columnHeader_Duration,
                this.columnHeader_Pulldown, this.columnHeader_SceneChange, this.columnHeader_FixedFieldOrder });
            this.listView_BatchCap.SelectedIndexChanged += new EventHandler(this.listView_BatchCap_SelectedIndexChanged);
            this.button_AddList_BatchCap = NewButton("button_AddList_BatchCap", "Add", 454, 18, 80, 28, new EventHandler(this.button_AddList_BatchCap_Click));
            this.button_UpdateList_BatchCap = NewButton("button_UpdateList_BatchCap", "Update", 454, 50, 80, 28, new EventHandler(this.button_UpdateList_BatchCap_Click));
            this.button_DeleteList_BatchCap = NewButton("button_DeleteList_BatchCap", "Delete", 454, 82, 80, 28, new EventHandler(this.button_DeleteList_BatchCap_Click));
            this.button_MoveUpList_BatchCap = NewButton("button_MoveUpList_BatchCap", "Up", 454, 130, 80, 28, new EventHandler(this.button_MoveUpList_BatchCap_Click));
            this.button_MoveDownList_BatchCap = NewButton("button_MoveDownList_BatchCap", "Down", 454, 162, 80, 28, new EventHandler(this.button_MoveDownList_BatchCap_Click));
            this.groupBox_BatchList.Controls.AddRange(new Control[] { this.listView_BatchCap, this.button_AddList_BatchCap, this.button_UpdateList_BatchCap,
                this.button_DeleteList_BatchCap, this.button_MoveUpList_BatchCap, this.button_MoveDownList_BatchCap });

            // ---- item editors: files and time codes ----
            Label label_VideoFile = NewLabel("label_VideoFile", "Video File", 450, 321, 90, 18);
            this.textBox_VideoFileName_BatchCap = NewTextBox("textBox_VideoFileName_BatchCap", 545, 318, 400, false);
            this.button_SearchVideoFile_BatchCap = NewButton("button_SearchVideoFile_BatchCap", "...", 950, 316, 42, 24, new EventHandler(this.button_SearchVideoFile_BatchCap_Click));
            this.checkBox_Audio_BatchCap = NewCheckBox("checkBox_Audio_BatchCap", "Audio File", 450, 346, 90, 20);
            this.checkBox_Audio_BatchCap.CheckedChanged += new EventHandler(this.checkBox_Audio_CheckedChanged);
            this.textBox_AudioFileName_BatchCap = NewTextBox("textBox_AudioFileName_BatchCap", 545, 346, 400, false);
            this.button_SearchAudioFile_BatchCap = NewButton("button_SearchAudioFile_BatchCap", "...", 950, 344, 42, 24, new EventHandler(this.button_SearchAudioFile_BatchCap_Click));
            foreach (TextBox fileBox in new TextBox[] { this.textBox_VideoFileName_BatchCap, this.textBox_AudioFileName_BatchCap })
            {
                fileBox.AllowDrop = true;
                fileBox.DragEnter += new DragEventHandler(this.ALLDragEnter_CapMain);
                fileBox.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_EscapePath_Validating);
            }
            this.textBox_VideoFileName_BatchCap.DragDrop += new DragEventHandler(this.textBox_VideoFileName_DragDrop);
            this.textBox_AudioFileName_BatchCap.DragDrop += new DragEventHandler(this.textBox_AudioFileName_DragDrop);

            this.label_StartTimeC1_BatchCap = NewLabel("label_StartTimeC1_BatchCap", "Start Time", 450, 381, 90, 18);
            this.timeCode_Start_BatchCap = NewTimeCode("timeCode_Start_BatchCap", 545, 377);
            this.label_StartTimeC2_BatchCap = NewLabel("label_StartTimeC2_BatchCap", "HH:MM:SS:FF", 545, 402, 122, 14);
            this.label_StartTimeC2_BatchCap.Font = smallFont;
            this.label_StartTimeC3_BatchCap = NewLabel("label_StartTimeC3_BatchCap", "Deck:", 675, 381, 45, 18);
            this.button_SetStartTime_BatchCap = NewButton("button_SetStartTime_BatchCap", "Copy Time", 722, 377, 90, 24, new EventHandler(this.button_SetStartTime_BatchCap_Click));
            this.button_SetJumpTimeStart_BatchCap = NewButton("button_SetJumpTimeStart_BatchCap", "Jump To", 816, 377, 90, 24, new EventHandler(this.button_SetJumpTimeStart_BatchCap_Click));
            this.timeCode_Start_BatchCap.ChangeTimeCode += new EventHandler(this.timeCode_Start_BatchCap_ChangeTimeCode);
            this.timeCode_Start_BatchCap.FinishMoveRight += new EventHandler(this.timeCode_Start_BatchCap_FinishMoveRight);
            this.timeCode_Start_BatchCap.Leave += new EventHandler(this.timeCode_CheckStartTimeCode);

            this.label_EndTimeC1_BatchCap = NewLabel("label_EndTimeC1_BatchCap", "End Time", 450, 423, 90, 18);
            this.timeCode_End_BatchCap = NewTimeCode("timeCode_End_BatchCap", 545, 419);
            this.label_EndTimeC2_BatchCap = NewLabel("label_EndTimeC2_BatchCap", "HH:MM:SS:FF", 545, 444, 122, 14);
            this.label_EndTimeC2_BatchCap.Font = smallFont;
            this.label_EndTimeC3_BatchCap = NewLabel("label_EndTimeC3_BatchCap", "Deck:", 675, 423, 45, 18);
            this.button_SetEndTime_BatchCap = NewButton("button_SetEndTime_BatchCap", "Copy Time", 722, 419, 90, 24, new EventHandler(this.button_SetEndTime_BatchCap_Click));
            this.button_SetJumpTimeEnd_BatchCap = NewButton("button_SetJumpTimeEnd_BatchCap", "Jump To", 816, 419, 90, 24, new EventHandler(this.button_SetJumpTimeEnd_BatchCap_Click));
            this.timeCode_End_BatchCap.ChangeTimeCode += new EventHandler(this.timeCode_End_BatchCap_ChangeTimeCode);
            this.timeCode_End_BatchCap.Leave += new EventHandler(this.timeCode_CheckEndTimeCode);

            Label label_Duration = NewLabel("label_Duration", "Duration", 450, 465, 90, 18);
            this.timeCode_Duration_BatchCap = NewTimeCode("timeCode_Duration_BatchCap", 545, 461);
            this.timeCode_Duration_BatchCap.ChangeTimeCode += new EventHandler(this.timeCode_Duration_BatchCap_ChangeTimeCode);
            this.timeCode_Duration_BatchCap.Leave += new EventHandler(this.timeCode_CheckDropFrame);
            // Never shown: a holder for time-code arithmetic.
            this.timeCode_Temp = NewTimeCode("timeCode_Temp", 0, 0);

            // ---- preprocess ----
            this.groupBox_Preprocess = new GroupBox();
            SetBounds(this.groupBox_Preprocess, "groupBox_Preprocess", "Preprocess", 450, 494, 300, 112);
            this.checkBox_Preprocess_BatchCap = NewCheckBox("checkBox_Preprocess_BatchCap", "Preprocess", 10, 18, 135, 20);
            this.checkBox_Preprocess_BatchCap.CheckedChanged += new EventHandler(this.checkBox_Preprocess_BatchCap_CheckedChanged);
            this.checkBox_PullDown_BatchCap = NewCheckBox("checkBox_PullDown_BatchCap", "Pulldown Pattern", 10, 40, 135, 20);
            this.checkBox_SceneChange_BatchCap = NewCheckBox("checkBox_SceneChange_BatchCap", "Scene Change", 10, 62, 135, 20);
            this.checkBox_FixedFieldOrder = NewCheckBox("checkBox_FixedFieldOrder", "Fixed Field Order", 10, 84, 135, 20);
            this.groupBox_PreprocessInfo = new GroupBox();
            SetBounds(this.groupBox_PreprocessInfo, "groupBox_PreprocessInfo", "Setting", 150, 10, 142, 96);
            this.label_FieldOrder = NewLabel("label_FieldOrder", "Field Order", 8, 16, 126, 14);
            this.textBox_FieldOrder = NewTextBox("textBox_FieldOrder", 8, 31, 126, true);
            this.label_CroppingLines = NewLabel("label_CroppingLines", "Cropping Lines", 8, 54, 126, 14);
            this.textBox_CroppingLines = NewTextBox("textBox_CroppingLines", 8, 69, 126, true);
            this.groupBox_PreprocessInfo.Controls.AddRange(new Control[] { this.label_FieldOrder, this.textBox_FieldOrder, this.label_CroppingLines, this.textBox_CroppingLines });
            this.groupBox_Preprocess.Controls.AddRange(new Control[] { this.checkBox_Preprocess_BatchCap, this.checkBox_PullDown_BatchCap,
                this.checkBox_SceneChange_BatchCap, this.checkBox_FixedFieldOrder, this.groupBox_PreprocessInfo });

            // ---- start, progress ----
            this.button_CaptureStart_BatchCap = NewButton("button_CaptureStart_BatchCap", "&Start", 770, 500, 120, 44, new EventHandler(this.button_CaptureStart_BatchCap_Click));
            this.button_CaptureStart_BatchCap.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.progressBar_BatchCapture = new ProgressBar();
            SetBounds(this.progressBar_BatchCapture, "progressBar_BatchCapture", "", 770, 556, 170, 20);
            this.textBox_Progress_BatchCap = NewTextBox("textBox_Progress_BatchCap", 944, 556, 48, true);
            this.textBox_Progress_BatchCap.Text = "0%";

            // ---- dialogs, timers ----
            this.VideoFileSel = new OpenFileDialog();
            this.VideoFileSel.CheckFileExists = false;
            this.AudioFileSel = new OpenFileDialog();
            this.AudioFileSel.CheckFileExists = false;
            this.ListFileSel = new OpenFileDialog();
            this.ListFileSave = new SaveFileDialog();
            this.timer_CheckTimeCode = new Timer(this.components);
            this.timer_CheckTimeCode.Interval = 100;
            this.timer_CheckTimeCode.Tick += new EventHandler(this.timer_Tick_TimeCodeCheck);
            this.timer_CheckStatus = new Timer(this.components);
            this.timer_CheckStatus.Interval = 200;
            this.timer_CheckStatus.Tick += new EventHandler(this.timer_Tick_StatusCheck);
            this.timer_Worker = new Timer(this.components);
            this.timer_Worker.Interval = 2000;
            this.timer_Worker.Tick += new EventHandler(this.timer_Worker_Tick);

            // ---- form ----
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1000, 672);
            this.Controls.AddRange(new Control[] { this.panel_VTR, this.groupBox_Mode, this.label1, this.textBox_CaptureBoard, this.label2,
                this.textBox_VideoFormat_BatchCap, this.label3, this.textBox_AudioFormat_BatchCap, this.groupBox1, this.checkBox_DropFrameStop_BatchCap,
                this.checkBox_AutoEject_BatchCap, this.checkBox_AutoPlay_CapNow, this.checkBox_StartTime_CapNow, this.groupBox_BatchList,
                label_VideoFile, this.textBox_VideoFileName_BatchCap, this.button_SearchVideoFile_BatchCap, this.checkBox_Audio_BatchCap,
                this.textBox_AudioFileName_BatchCap, this.button_SearchAudioFile_BatchCap, this.label_StartTimeC1_BatchCap, this.timeCode_Start_BatchCap,
                this.label_StartTimeC2_BatchCap, this.label_StartTimeC3_BatchCap, this.button_SetStartTime_BatchCap, this.button_SetJumpTimeStart_BatchCap,
                this.label_EndTimeC1_BatchCap, this.timeCode_End_BatchCap, this.label_EndTimeC2_BatchCap, this.label_EndTimeC3_BatchCap,
                this.button_SetEndTime_BatchCap, this.button_SetJumpTimeEnd_BatchCap, label_Duration, this.timeCode_Duration_BatchCap,
                this.groupBox_Preprocess, this.button_CaptureStart_BatchCap, this.progressBar_BatchCapture, this.textBox_Progress_BatchCap,
                this.statusStrip_Capture, this.menuStrip_Capture });
            this.MainMenuStrip = this.menuStrip_Capture;
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_CaptureMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Capture Control";
            this.FormClosing += new FormClosingEventHandler(this.Form_CaptureMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Collects the encoded streams into a grid and an ordered path list, builds a DICProject from them
 * and runs it through DICManager. Row i of the grid and entry i of m_path.m_venc_list always
 * describe the same stream, because streams are added and removed in both at the same index.
 * button_Start_Click starts the run and the status timer. Each timer tick polls GetStatus, writes
 * the stage to the label and the progress to every row, and calls EndRun once the run reports an
 * error, DONE or CANCEL. SetButtons locks the list editing while m_running is true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DIC = global::DiscImageCreator;

namespace DiscImageCreatorGUI
{
    /// <summary>
    /// Main window: the user lists the encoded streams (one video, at most one WAV) and the output
    /// folder; Start hands them to DICManager as one project, a timer shows its stage and progress
    /// in the grid, Cancel stops it, and a failed run shows its code through ErrorMessage.
    /// </summary>
    public class DiscImageCreator : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView_Stream;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_File;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Type;
        private DGVProgressBarColumn Column_Progress;
        private System.Windows.Forms.Button button_AddVideo;
        private System.Windows.Forms.Button button_AddAudio;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.GroupBox groupBox_Video;
        private System.Windows.Forms.ComboBox comboBox_Codec;
        private System.Windows.Forms.ComboBox comboBox_Format;
        private System.Windows.Forms.ComboBox comboBox_FrameRate;
        private System.Windows.Forms.ComboBox comboBox_Aspect;
        private System.Windows.Forms.Label label_Output;
        private System.Windows.Forms.TextBox textBox_Output;
        private System.Windows.Forms.Button button_Output;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Timer timer_Status;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The grid's Type cell holds one of these, and button_Start_Click reads it back to choose
        /// the kind of stream data.
        /// </summary>
        private const string TYPE_VIDEO = "Video";
        private const string TYPE_AUDIO = "Audio";

        // Folders the dialogs start in and the streams listed, in grid order
        private readxmlpath m_path = new readxmlpath();
        private DIC.DICManager m_manager = new DIC.DICManager();
        /// <summary>
        /// Filled again by every GetStatus call from the timer.
        /// </summary>
        private DIC.DICManager.DIC_STATUS m_status = new DIC.DICManager.DIC_STATUS();
        /// <summary>
        /// Set by Start and cleared by EndRun; it drives which buttons are enabled.
        /// </summary>
        private bool m_running;

        public DiscImageCreator()
        {
            InitializeComponent();
            // Index 0 is MPEG4, which SelectedIndex below makes the default codec.
            comboBox_Codec.Items.AddRange(new object[] { DIC.DICStreamDataBase.STREAM_CODING_TYPE.MPEG4, DIC.DICStreamDataBase.STREAM_CODING_TYPE.MPEG2 });
            AddKnown(comboBox_Format, typeof(DIC.DICVideoData.VIDEO_FORMAT), DIC.DICVideoData.VIDEO_FORMAT.FMT_1080i);
            AddKnown(comboBox_FrameRate, typeof(DIC.DICVideoData.FRAME_RATE), DIC.DICVideoData.FRAME_RATE.FR_2997);
            AddKnown(comboBox_Aspect, typeof(DIC.DICVideoData.ASPECT_RATIO), DIC.DICVideoData.ASPECT_RATIO.AR_16_9);
            comboBox_Codec.SelectedIndex = 0;
        }

        // Every value of the enum but its unknown (0) one; selects the default
        private static void AddKnown(ComboBox box, Type type, object select)
        {
            foreach (object v in Enum.GetValues(type))
            {
                // Enum values are compared as integers, so any member whose value is 0 never
                // appears in the list.
                if (Convert.ToInt32(v) != 0) box.Items.Add(v);
            }
            box.SelectedItem = select;
        }

        /// <summary>Licence check as the main program reads LC.DCheck(): only 0 lets the window run.</summary>
        public bool DongleCheck()
        {
            int iRet = CGLCheckMulti.LC.DCheck();
            // Only results 3 to 5 show ER_2003; any other non-zero result fails without a message.
            if (iRet >= 3 && iRet <= 5)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_2003");
            }
            return iRet == 0;
        }

        /// <summary>Lists an encoded stream: a video ES or a WAV.</summary>
        public void AddStream(string path, bool video)
        {
            m_path.m_venc_list.Add(path);
            // The next Add dialog opens in this stream's folder.
            m_path.m_strm_path = Path.GetDirectoryName(path);
            // A new row shows 0 percent in the Wait state until a run starts.
            dataGridView_Stream.Rows.Add(path, video ? TYPE_VIDEO : TYPE_AUDIO, "0;Wait");
        }

        private void button_AddVideo_Click(object sender, EventArgs e)
        {
            AddStreamByDialog("Video stream (*.m2v;*.264;*.h264;*.avc;*.es)|*.m2v;*.264;*.h264;*.avc;*.es|All files (*.*)|*.*", true);
        }

        private void button_AddAudio_Click(object sender, EventArgs e)
        {
            AddStreamByDialog("WAV (*.wav)|*.wav", false);
        }

        private void AddStreamByDialog(string filter, bool video)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filter;
                dlg.InitialDirectory = m_path.m_strm_path;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A cancelled dialog adds nothing.
                    AddStream(dlg.FileName, video);
                }
            }
        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            if (dataGridView_Stream.CurrentRow == null) return;
            int index = dataGridView_Stream.CurrentRow.Index;
            // Both removals use the same index so the list and the grid stay aligned.
            m_path.m_venc_list.RemoveAt(index);
            dataGridView_Stream.Rows.RemoveAt(index);
        }

        private void button_Output_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = textBox_Output.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_Output.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Builds the project from the list and starts it: the output folder is both the authoring
        /// and the mux folder, each stream's index (VES) is written there beside the XML.
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            m_path.m_proj_path = textBox_Output.Text;
            DIC.DICProject proj = new DIC.DICProject();
            proj.authoring_dir = m_path.m_proj_path;
            proj.mux_dir = m_path.m_proj_path;
            // The indexes are written there before the authoring stage makes the folder
            try
            {
                // An empty output folder skips creation. An IOException reports E_PROJ_FILE_PATH
                // and nothing is started.
                if (m_path.m_proj_path != "") Directory.CreateDirectory(m_path.m_proj_path);
            }
            catch (IOException ex)
            {
                ShowError(DIC.DIC_RC.E_PROJ_FILE_PATH, ex.Message);
                return;
            }

            for (int i = 0; i < m_path.m_venc_list.Count; i++)
            {
                string path = m_path.m_venc_list[i];
                DIC.DICStreamDataBase data;
                if ((string)dataGridView_Stream.Rows[i].Cells[Column_Type.Index].Value == TYPE_VIDEO)
                {
                    // The video is not parsed here; its settings come only from the combo boxes.
                    data = CreateVideo();
                }
                else
                {
                    DIC.DICLPCMData lpcm = new DIC.DICLPCMData();
                    lpcm.strm_path = path;
                    DIC.DIC_RC rc = lpcm.Parse();
                    // A WAV that fails to parse marks its own row Error and stops before the
                    // manager is started, so no partial project runs.
                    if (rc != DIC.DIC_RC.S_OK)
                    {
                        dataGridView_Stream.Rows[i].Cells[Column_Progress.Index].Value = "0;Error";
                        ShowError(rc, path);
                        return;
                    }
                    data = lpcm;
                }
                data.strm_path = path;
                // Example: D:\in\clip.m2v with output D:\out gives D:\out\clip.m2v.ves.
                data.ves_path = Path.Combine(m_path.m_proj_path, Path.GetFileName(path) + ".ves");
                proj.Add(data);
                // The clip takes its end time from the first stream: the video goes first
                if (data is DIC.DICVideoData)
                {
                    proj.strm_list.Remove(data);
                    // Moving every video to index 0 as it is added leaves the single video first,
                    // whatever its row position.
                    proj.strm_list.Insert(0, data);
                }
            }

            SetProgress(0, "Wait");
            m_manager.Start(proj);
            m_running = true;
            SetButtons();
            // Start is called before the timer starts, so the first tick already sees the run.
            timer_Status.Start();
        }

        // The video stream with the settings chosen in the window
        private DIC.DICVideoData CreateVideo()
        {
            DIC.DICVideoData video;
            if ((DIC.DICStreamDataBase.STREAM_CODING_TYPE)comboBox_Codec.SelectedItem == DIC.DICStreamDataBase.STREAM_CODING_TYPE.MPEG2)
            {
                video = new DIC.DICMpeg2Data();
            }
            else
            {
                DIC.DICMpeg4Data avc = new DIC.DICMpeg4Data();
                // MPEG-4 video always gets High profile, level 4.1 and long GOP; only format,
                // frame rate and aspect come from the window.
                avc.profile_idc = DIC.DICMpeg4Data.PROFILE_IDC.HighProfile;
                avc.level_idc = DIC.DICMpeg4Data.LEVEL_IDC.LV_41;
                avc.long_GOP = true;
                video = avc;
            }
            video.video_format = (DIC.DICVideoData.VIDEO_FORMAT)comboBox_Format.SelectedItem;
            video.frame_rate = (DIC.DICVideoData.FRAME_RATE)comboBox_FrameRate.SelectedItem;
            video.aspect_ratio = (DIC.DICVideoData.ASPECT_RATIO)comboBox_Aspect.SelectedItem;
            return video;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            m_manager.Cancel();
            // The label changes at once; the run ends only when a later tick reads the CANCEL
            // stage.
            label_Status.Text = DIC.DICManager.DIC_PROC.CANCEL.ToString();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Shows the run's stage and progress until it is done, cancelled or failed.</summary>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            m_manager.GetStatus(ref m_status);
            label_Status.Text = m_status.proc.ToString();
            // Errors are checked before DONE and CANCEL, so an error code wins whatever stage is
            // reported.
            if (m_status.err_code != DIC.DIC_RC.S_OK)
            {
                EndRun("Error");
                // Only the MUI stage adds its own message text to the error.
                string detail = m_status.proc == DIC.DICManager.DIC_PROC.MUI ? m_status.mui_status.pMsgStr : "";
                ShowError(m_status.err_code, detail);
            }
            else if (m_status.proc == DIC.DICManager.DIC_PROC.DONE)
            {
                EndRun("Done");
            }
            else if (m_status.proc == DIC.DICManager.DIC_PROC.CANCEL)
            {
                EndRun("Cancel");
            }
            else
            {
                SetProgress(m_status.progress, "Wait");
            }
        }

        private void EndRun(string state)
        {
            // Stopping the timer first means no further tick can call EndRun or ShowError again.
            timer_Status.Stop();
            m_running = false;
            SetProgress(m_status.progress, state);
            SetButtons();
        }

        // Every stream's row shows the run's progress: the cell text is "percent;status"
        private void SetProgress(int progress, string state)
        {
            // The manager reports one progress for the whole project, so every row shows the same
            // value.
            foreach (DataGridViewRow row in dataGridView_Stream.Rows)
            {
                row.Cells[Column_Progress.Index].Value = progress + ";" + state;
            }
        }

        private void SetButtons()
        {
            button_Start.Enabled = !m_running;
            button_Cancel.Enabled = m_running;
            button_AddVideo.Enabled = button_AddAudio.Enabled = button_Remove.Enabled = !m_running;
        }

        // The code of each DIC_RC is ER_DIC_ and its hex value
        private void ShowError(DIC.DIC_RC rc, string detail)
        {
            string text = rc.ToString();
            if (!String.IsNullOrEmpty(detail)) text += "\r\n" + detail;
            // X9 pads to nine uppercase hex digits. Example: a code of 0x1A gives
            // ER_DIC_00000001A.
            new CommonCtrlLibForm.ErrorMessage().Show("ER_DIC_" + ((long)rc).ToString("X9"), text);
        }

        private void DiscImageCreator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before the manager is disposed, so no tick can poll a disposed
            // manager.
            timer_Status.Stop();
            m_manager.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout. Cancel starts disabled to match m_running false, and the
        /// status timer polls every 200 milliseconds once it is started.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView_Stream = new System.Windows.Forms.DataGridView();
            this.Column_File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Progress = new DGVProgressBarColumn();
            this.button_AddVideo = new System.Windows.Forms.Button();
            this.button_AddAudio = new System.Windows.Forms.Button();
            this.button_Remove = new System.Windows.Forms.Button();
            this.groupBox_Video = new System.Windows.Forms.GroupBox();
            this.comboBox_Codec = new System.Windows.Forms.ComboBox();
            this.comboBox_Format = new System.Windows.Forms.ComboBox();
            this.comboBox_FrameRate = new System.Windows.Forms.ComboBox();
            this.comboBox_Aspect = new System.Windows.Forms.ComboBox();
            this.label_Output = new System.Windows.Forms.Label();
            this.textBox_Output = new System.Windows.Forms.TextBox();
            this.button_Output = new System.Windows.Forms.Button();
            this.label_Status = new System.Windows.Forms.Label();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Stream)).BeginInit();
            this.groupBox_Video.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridView_Stream: a progress cell holds a "percent;status" string, so no new-row line
            //
            this.dataGridView_Stream.AllowUserToAddRows = false;
            this.dataGridView_Stream.AllowUserToDeleteRows = false;
            this.dataGridView_Stream.ReadOnly = true;
            this.dataGridView_Stream.RowHeadersVisible = false;
            this.dataGridView_Stream.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Stream.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_File, this.Column_Type, this.Column_Progress });
            this.dataGridView_Stream.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_Stream.Name = "dataGridView_Stream";
            this.dataGridView_Stream.Size = new System.Drawing.Size(560, 150);
            this.Column_File.HeaderText = "File";
            this.Column_File.Name = "Column_File";
            this.Column_File.Width = 250;
            this.Column_Type.HeaderText = "Type";
            this.Column_Type.Name = "Column_Type";
            this.Column_Type.Width = 60;
            this.Column_Progress.HeaderText = "Progress";
            this.Column_Progress.Name = "Column_Progress";
            this.Column_Progress.Width = 230;
            //
            // button_AddVideo, button_AddAudio, button_Remove
            //
            this.button_AddVideo.Location = new System.Drawing.Point(12, 168);
            this.button_AddVideo.Name = "button_AddVideo";
            this.button_AddVideo.Size = new System.Drawing.Size(100, 23);
            this.button_AddVideo.Text = "Add video...";
            this.button_AddVideo.Click += new System.EventHandler(this.button_AddVideo_Click);
            this.button_AddAudio.Location = new System.Drawing.Point(118, 168);
            this.button_AddAudio.Name = "button_AddAudio";
            this.button_AddAudio.Size = new System.Drawing.Size(100, 23);
            this.button_AddAudio.Text = "Add WAV...";
            this.button_AddAudio.Click += new System.EventHandler(this.button_AddAudio_Click);
            this.button_Remove.Location = new System.Drawing.Point(224, 168);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(100, 23);
            this.button_Remove.Text = "Remove";
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            //
            // groupBox_Video: coding, format, frame rate and aspect ratio of the video stream
            //
            this.groupBox_Video.Controls.Add(this.comboBox_Codec);
            this.groupBox_Video.Controls.Add(this.comboBox_Format);
            this.groupBox_Video.Controls.Add(this.comboBox_FrameRate);
            this.groupBox_Video.Controls.Add(this.comboBox_Aspect);
            this.groupBox_Video.Location = new System.Drawing.Point(12, 197);
            this.groupBox_Video.Name = "groupBox_Video";
            this.groupBox_Video.Size = new System.Drawing.Size(560, 50);
            this.groupBox_Video.Text = "Video";
            this.comboBox_Codec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Codec.Location = new System.Drawing.Point(10, 18);
            this.comboBox_Codec.Name = "comboBox_Codec";
            this.comboBox_Codec.Size = new System.Drawing.Size(120, 21);
            this.comboBox_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Format.Location = new System.Drawing.Point(145, 18);
            this.comboBox_Format.Name = "comboBox_Format";
            this.comboBox_Format.Size = new System.Drawing.Size(120, 21);
            this.comboBox_FrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FrameRate.Location = new System.Drawing.Point(280, 18);
            this.comboBox_FrameRate.Name = "comboBox_FrameRate";
            this.comboBox_FrameRate.Size = new System.Drawing.Size(120, 21);
            this.comboBox_Aspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Aspect.Location = new System.Drawing.Point(415, 18);
            this.comboBox_Aspect.Name = "comboBox_Aspect";
            this.comboBox_Aspect.Size = new System.Drawing.Size(120, 21);
            //
            // label_Output, textBox_Output, button_Output
            //
            this.label_Output.Location = new System.Drawing.Point(12, 258);
            this.label_Output.Name = "label_Output";
            this.label_Output.Size = new System.Drawing.Size(90, 20);
            this.label_Output.Text = "Output folder";
            this.textBox_Output.Location = new System.Drawing.Point(105, 255);
            this.textBox_Output.Name = "textBox_Output";
            this.textBox_Output.Size = new System.Drawing.Size(430, 20);
            this.button_Output.Location = new System.Drawing.Point(541, 253);
            this.button_Output.Name = "button_Output";
            this.button_Output.Size = new System.Drawing.Size(31, 23);
            this.button_Output.Text = "...";
            this.button_Output.Click += new System.EventHandler(this.button_Output_Click);
            //
            // label_Status, button_Start, button_Cancel, button_Close
            //
            this.label_Status.Location = new System.Drawing.Point(12, 292);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(250, 20);
            this.button_Start.Location = new System.Drawing.Point(330, 288);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(75, 23);
            this.button_Start.Text = "Start";
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            this.button_Cancel.Enabled = false;
            this.button_Cancel.Location = new System.Drawing.Point(413, 288);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            this.button_Close.Location = new System.Drawing.Point(497, 288);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            //
            // timer_Status
            //
            this.timer_Status.Interval = 200;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            //
            // DiscImageCreator
            //
            this.ClientSize = new System.Drawing.Size(584, 323);
            this.Controls.Add(this.dataGridView_Stream);
            this.Controls.Add(this.button_AddVideo);
            this.Controls.Add(this.button_AddAudio);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.groupBox_Video);
            this.Controls.Add(this.label_Output);
            this.Controls.Add(this.textBox_Output);
            this.Controls.Add(this.button_Output);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DiscImageCreator";
            this.Text = "Disc Image Creator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiscImageCreator_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Stream)).EndInit();
            this.groupBox_Video.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

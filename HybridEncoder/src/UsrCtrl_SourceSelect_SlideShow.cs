/*
 * Lets the user pick a movie source by its .sinf file and narrow the start and end time codes of
 * the part used. SetSinfFile reads the .sinf and compares its stored format and rate codes with
 * iVideoFormat and iFrameRate. Only when they match does it fill the source file and the whole
 * time-code range. Editing either time-code control recomputes the duration shown, as end minus
 * start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// Chooses a movie source by its source information file (.sinf): the movie file and its time
    /// codes come from the .sinf, and the start and end time codes can be narrowed. A source
    /// whose video format or frame rate differs from the project's is refused.
    /// </summary>
    public class UsrCtrl_SourceSelect_SlideShow : UserControl
    {
        private Label label_Sinf = new Label();
        private TextBox textBox_Sinf = new TextBox();
        private Button button_Sinf = new Button();
        private Label label_File = new Label();
        private TextBox textBox_File = new TextBox();
        private Label label_Start = new Label();
        private CommonCtrlLibForm.TimeCode timeCode_Start = new CommonCtrlLibForm.TimeCode();
        private Label label_End = new Label();
        private CommonCtrlLibForm.TimeCode timeCode_End = new CommonCtrlLibForm.TimeCode();
        private Label label_Duration = new Label();
        private TextBox textBox_Duration = new TextBox();

        /// <summary>The project's video format and frame rate (the codes a .sinf stores).</summary>
        public int iVideoFormat = 0;
        /// <summary>
        /// Both codes start at 0, so until the host sets them, only a .sinf whose codes are 0 and 0
        /// is accepted.
        /// </summary>
        public int iFrameRate = 0;

        public UsrCtrl_SourceSelect_SlideShow()
        {
            SetRow(label_Sinf, "Source Info", textBox_Sinf, 3, 560);
            button_Sinf.Text = "...";
            button_Sinf.Location = new Point(660, 2);
            button_Sinf.Size = new Size(34, 23);
            button_Sinf.Click += new EventHandler(button_Sinf_Click);
            SetRow(label_File, "Source File", textBox_File, 28, 560);
            textBox_File.ReadOnly = true;
            label_Start.Text = "Start";
            label_Start.Location = new Point(3, 56);
            label_Start.Size = new Size(90, 18);
            timeCode_Start.Location = new Point(96, 53);
            label_End.Text = "End";
            label_End.Location = new Point(300, 56);
            label_End.Size = new Size(40, 18);
            timeCode_End.Location = new Point(345, 53);
            label_Duration.Text = "Duration";
            label_Duration.Location = new Point(3, 81);
            label_Duration.Size = new Size(90, 18);
            textBox_Duration.Location = new Point(96, 78);
            textBox_Duration.Size = new Size(90, 21);
            textBox_Duration.ReadOnly = true;
            timeCode_Start.ChangeTimeCode += new EventHandler(TimeCode_Changed);
            timeCode_End.ChangeTimeCode += new EventHandler(TimeCode_Changed);
            this.Controls.AddRange(new Control[] { label_Sinf, textBox_Sinf, button_Sinf, label_File, textBox_File, label_Start, timeCode_Start, label_End, timeCode_End, label_Duration, textBox_Duration });
            this.Size = new Size(741, 101);
        }

        /// <summary>
        /// Adds a label and a text box as one row at height y, with the label placed 3 pixels lower
        /// than the box.
        /// </summary>
        private void SetRow(Label label, string text, TextBox textBox, int y, int width)
        {
            label.Text = text;
            label.Location = new Point(3, y + 3);
            label.Size = new Size(90, 18);
            textBox.Location = new Point(96, y);
            textBox.Size = new Size(width, 21);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
        }

        public string m_SelectFileName
        {
            get { return textBox_File.Text; }
            set
            {
                // A null is stored as an empty string, so the getter never returns null.
                if (value == null)
                {
                    value = "";
                }
                textBox_File.Text = value;
            }
        }

        public string m_SelectSinfFileName
        {
            get { return textBox_Sinf.Text; }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                textBox_Sinf.Text = value;
            }
        }

        public CommonCtrlLibForm.TimeCode m_StartTimeCode
        {
            get { return timeCode_Start; }
        }

        public CommonCtrlLibForm.TimeCode m_EndTimeCode
        {
            get { return timeCode_End; }
        }

        /// <summary>End minus start, as a time code at the project's rate.</summary>
        public string m_Duration
        {
            get
            {
                // A rate of 0 or less, as before the control is set up, gives an empty duration,
                // and no frame arithmetic is done.
                if (timeCode_Start.m_FrameRate <= 0)
                {
                    return "";
                }
                // Both codes are read with the start control's rate and drop-frame mode, so the
                // two controls must share them.
                ulong frames = CommonFunc.DiffFrame(timeCode_Start.m_TimeCode, timeCode_End.m_TimeCode, timeCode_Start.m_FrameRate, timeCode_Start.m_DropFrame);
                return CommonFunc.FrameToTime(frames, timeCode_Start.m_FrameRate, timeCode_Start.m_DropFrame);
            }
        }

        public void Clear()
        {
            textBox_Sinf.Text = "";
            textBox_File.Text = "";
            timeCode_Start.m_TimeCode = "00:00:00:00";
            timeCode_End.m_TimeCode = "00:00:00:00";
            // The duration is blanked rather than recomputed from the zeroed codes.
            textBox_Duration.Text = "";
        }

        /// <summary>Takes a .sinf: its movie file and its whole time-code range.</summary>
        public bool SetSinfFile(string sinfFile)
        {
            ParseSinfXml sinf = new ParseSinfXml();
            if (!sinf.ReadSinfXml(sinfFile))
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_8002", "Can't read Sinf.xml.");
                return false;
            }
            // Comparing the stored codes is the whole check; on refusal the panel keeps the
            // previous source.
            if (sinf.m_VideoFormat != iVideoFormat || sinf.m_FrameRate != iFrameRate)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_8002", "The video format or frame rate of the source differs from the project's.");
                return false;
            }
            // The fields are filled only after both checks have passed.
            textBox_Sinf.Text = sinfFile;
            textBox_File.Text = sinf.m_SourceFileName;
            timeCode_Start.m_TimeCode = sinf.m_StartTimeCode;
            timeCode_End.m_TimeCode = sinf.m_EndTimeCode;
            // Set after both time codes, so it covers the whole range stored in the .sinf.
            textBox_Duration.Text = m_Duration;
            return true;
        }

        private void button_Sinf_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Source info (*.sinf)|*.sinf|All files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // An unreadable or refused file leaves the previous choice in place; the result is
                // not used further.
                SetSinfFile(dlg.FileName);
            }
        }

        private void TimeCode_Changed(object sender, EventArgs e)
        {
            // Each edit of either time code recomputes the shown duration.
            textBox_Duration.Text = m_Duration;
        }
    }
}

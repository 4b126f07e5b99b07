/*
 * Edits and holds a time code as four two-digit text fields on a UserControl. The fields' text is
 * the only storage: m_TimeCode joins the fields with colons and splits a colon string back into
 * them. Keystrokes are filtered to digits, a full field moves focus on to the next one, and
 * leaving a field caps its value. Every change to a field's text raises ChangeTimeCode, except
 * while m_TimeCode is being set; that setter raises the event at most once for the whole value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Time-code entry "HH:MM:SS:FF": four two-digit fields. Typing two digits moves to the next
    /// field; two digits in the frame field raise FinishMoveRight. ChangeTimeCode is raised when
    /// the value changes, whether typed or set by code (one event for a whole m_TimeCode). Works
    /// without being shown, so it also serves as a time-code holder for arithmetic.
    /// </summary>
    public class TimeCode : UserControl
    {
        private TextBox textBox_Hour;
        private TextBox textBox_Minute;
        private TextBox textBox_Second;
        private TextBox textBox_Frame;
        private Label label_Colon1;
        private Label label_Colon2;
        private Label label_Colon3;
        private int m_nFrameRate = 30;
        private int m_nDropFrame = 1;
        /// <summary>
        /// Set only inside the m_TimeCode setter, so that the four field writes there do not each
        /// raise ChangeTimeCode.
        /// </summary>
        private bool m_bSetting;

        /// <summary>Raised when the time code changes.</summary>
        public event EventHandler ChangeTimeCode;
        /// <summary>Raised when the frame field is filled (the entry moves on to the right).</summary>
        public event EventHandler FinishMoveRight;

        public TimeCode()
        {
            InitializeComponent();
        }

        [DefaultValue("00:00:00:00")]
        public string m_TimeCode
        {
            // No padding or range check happens here, so the fields come back as typed: a
            // one-digit hour "1" and minute "5" give "1:5:00:00".
            get { return m_Hour + ":" + m_Minute + ":" + m_Second + ":" + m_Frame; }
            set
            {
                // A null becomes an empty string, which splits into one part and is then ignored,
                // like any string without exactly three colons.
                if (value == null)
                {
                    value = "";
                }
                string[] parts = value.Split(':');
                if (parts.Length != 4)
                {
                    return;
                }
                // The value before the change is kept so that writing the same time code again
                // raises no event.
                string before = m_TimeCode;
                m_bSetting = true;
                textBox_Hour.Text = parts[0];
                textBox_Minute.Text = parts[1];
                textBox_Second.Text = parts[2];
                textBox_Frame.Text = parts[3];
                m_bSetting = false;
                if (before != m_TimeCode)
                {
                    // Raised once, after all four fields are written, so handlers read the
                    // complete new value.
                    OnChangeTimeCode();
                }
            }
        }

        /// <summary>
        /// Setting a single field goes through TextChanged, so each of these setters raises
        /// ChangeTimeCode on its own when the text changes.
        /// </summary>
        [DefaultValue("00")]
        public string m_Hour { get { return textBox_Hour.Text; } set { textBox_Hour.Text = value; } }
        [DefaultValue("00")]
        public string m_Minute { get { return textBox_Minute.Text; } set { textBox_Minute.Text = value; } }
        [DefaultValue("00")]
        public string m_Second { get { return textBox_Second.Text; } set { textBox_Second.Text = value; } }
        [DefaultValue("00")]
        public string m_Frame { get { return textBox_Frame.Text; } set { textBox_Frame.Text = value; } }

        /// <summary>Frames per second (24, 25, 30, 50, 60): frame numbers run 0 to m_FrameRate - 1.</summary>
        [DefaultValue(30)]
        public int m_FrameRate { get { return m_nFrameRate; } set { m_nFrameRate = value; } }

        /// <summary>0 = drop frame, 1 = non-drop frame.</summary>
        [DefaultValue(1)]
        public int m_DropFrame { get { return m_nDropFrame; } set { m_nDropFrame = value; } }

        public void MoveFocusHourControl()
        {
            textBox_Hour.Focus();
            textBox_Hour.SelectAll();
        }

        protected virtual void OnChangeTimeCode()
        {
            if (ChangeTimeCode != null)
            {
                ChangeTimeCode(this, EventArgs.Empty);
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            if (m_bSetting)
            {
                return;
            }
            OnChangeTimeCode();
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and editing keys only.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // Marking the key as handled drops it; control characters such as Backspace still
                // pass.
                e.Handled = true;
            }
        }

        private void Field_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox box = (TextBox)sender;
            bool digit = (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9);
            // Focus moves only when a digit was typed, the field holds two characters and the
            // caret is at its end. Typing "1" then "2" in the hour field leaves "12" with the
            // caret at 2 and moves to minutes, while editing the first digit of a full field does
            // not move.
            if (!digit || box.Text.Length < 2 || box.SelectionStart < 2)
            {
                return;
            }
            if (box == textBox_Hour) { textBox_Minute.Focus(); textBox_Minute.SelectAll(); }
            else if (box == textBox_Minute) { textBox_Second.Focus(); textBox_Second.SelectAll(); }
            else if (box == textBox_Second) { textBox_Frame.Focus(); textBox_Frame.SelectAll(); }
            else if (FinishMoveRight != null) { FinishMoveRight(this, EventArgs.Empty); }
        }

        private void Field_Leave(object sender, EventArgs e)
        {
            // A value out of range is cut to the largest one the field allows.
            TextBox box = (TextBox)sender;
            // Hours stop at 23, frames at the frame rate minus one (29 at 30 fps, never below 0),
            // and minutes and seconds at 59, so "75" in the minute field becomes "59". Writing the
            // capped text raises ChangeTimeCode through TextChanged, and text that is not a number
            // is left as it is.
            int max = (box == textBox_Hour) ? 23 : (box == textBox_Frame) ? Math.Max(m_nFrameRate - 1, 0) : 59;
            int v;
            if (int.TryParse(box.Text, out v) && v > max)
            {
                box.Text = max.ToString("00");
            }
        }

        private TextBox NewField(string name, int x)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Text = "00";
            box.MaxLength = 2;
            box.BorderStyle = BorderStyle.None;
            box.TextAlign = HorizontalAlignment.Center;
            box.Location = new Point(x, 4);
            box.Size = new Size(20, 16);
            box.TextChanged += new EventHandler(Field_TextChanged);
            box.KeyPress += new KeyPressEventHandler(Field_KeyPress);
            box.KeyUp += new KeyEventHandler(Field_KeyUp);
            box.Leave += new EventHandler(Field_Leave);
            return box;
        }

        private Label NewColon(int x)
        {
            Label label = new Label();
            label.Text = ":";
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Location = new Point(x, 3);
            label.Size = new Size(8, 16);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.textBox_Hour = NewField("textBox_Hour", 4);
            this.label_Colon1 = NewColon(24);
            this.textBox_Minute = NewField("textBox_Minute", 32);
            this.label_Colon2 = NewColon(52);
            this.textBox_Second = NewField("textBox_Second", 60);
            this.label_Colon3 = NewColon(80);
            this.textBox_Frame = NewField("textBox_Frame", 88);
            this.Controls.AddRange(new Control[] { textBox_Hour, label_Colon1, textBox_Minute, label_Colon2, textBox_Second, label_Colon3, textBox_Frame });
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Name = "TimeCode";
            this.Size = new Size(122, 24);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lays out a label, a masked time code box and a Jump button, then checks a typed time code before
 * reporting it to the owner. Pressing Enter in the box presses the button, so every jump goes
 * through button_Jump_Click. That handler checks the shape of the entry, the frame digits against
 * m_FrameRateValue, and the frame count against the start and end time codes. Every failure shows
 * the same error and stops. The owner must set the public rate, format and range fields before a
 * jump, and only a code that passes every check reaches OnJumpTimeCode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Time code entry with a Jump button. Jump checks the entered time code against the frame
    /// rate, the time code format and the start/end range, then raises OnJumpTimeCode.
    /// </summary>
    public class JumpControl : UserControl
    {
        /// <summary>
        /// Carries the accepted time code text exactly as it stood in the box.
        /// </summary>
        public class JumpTimeCodeEventArgs : EventArgs
        {
            public string m_JumpTimeCode;
        }
        public delegate void JumpTimeCodeEventHandler(object sender, JumpTimeCodeEventArgs args);
        public event JumpTimeCodeEventHandler OnJumpTimeCode;

        /// <summary>
        /// Used twice: as the exclusive upper bound of the frame digits and as the rate for
        /// TimeToFrame; with 30, frames 00 to 29 pass.
        /// </summary>
        public int m_FrameRateValue = 30;
        /// <summary>
        /// Passed unchanged to every TimeToFrame call, so the entry and both range ends are
        /// converted the same way.
        /// </summary>
        public int m_TC_Format = 1;
        /// <summary>
        /// The range is inclusive at both ends; both default to zero, so until the owner sets them
        /// only 00:00:00:00 passes.
        /// </summary>
        public string m_StartTimeCode = "00:00:00:00";
        public string m_EndTimeCode = "00:00:00:00";

        private Label label_TimeCode;
        private MaskedTextBox maskedTextBox_TimeCode;
        private Button button_Jump;

        public JumpControl()
        {
            label_TimeCode = new Label();
            label_TimeCode.Text = "Time Code";
            label_TimeCode.AutoSize = true;
            label_TimeCode.Location = new Point(4, 8);
            maskedTextBox_TimeCode = new MaskedTextBox();
            // The length and digit-count checks in button_Jump_Click rely on this fixed layout of
            // four two-digit fields.
            maskedTextBox_TimeCode.Mask = "00:00:00:00";
            maskedTextBox_TimeCode.Location = new Point(76, 4);
            maskedTextBox_TimeCode.Width = 100;
            maskedTextBox_TimeCode.KeyDown += new KeyEventHandler(maskedTextBox_TimeCode_KeyDown);
            button_Jump = new Button();
            button_Jump.Text = "Jump";
            button_Jump.Location = new Point(184, 3);
            button_Jump.Size = new Size(70, 24);
            button_Jump.Click += new EventHandler(button_Jump_Click);
            this.Controls.Add(label_TimeCode);
            this.Controls.Add(maskedTextBox_TimeCode);
            this.Controls.Add(button_Jump);
        }

        public Button m_Button_Jump
        {
            get { return button_Jump; }
        }

        public string m_TimeCode
        {
            get { return maskedTextBox_TimeCode.Text; }
        }

        public void SetJumpTimeCode(string TimeCode)
        {
            maskedTextBox_TimeCode.Text = TimeCode;
        }

        void maskedTextBox_TimeCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Routes Enter through the same checks as a mouse click.
                button_Jump.PerformClick();
            }
        }

        void button_Jump_Click(object sender, EventArgs e)
        {
            string tc = maskedTextBox_TimeCode.Text;
            // A complete entry such as "01:02:03:04" gives four parts, and part[3] is the frame
            // field.
            string[] part = tc.Split(':');
            // All three must hold: four fields, eleven characters, and eight characters left once
            // colons and outer spaces are removed.
            if (part.Length != 4 || tc.Length != 11 || tc.Replace(":", "").Trim().Length != 8)
            {
                new ErrorMessage().Show("ER_3001", tc);
                return;
            }
            // The frame digits must stay below the frame rate.
            if (int.Parse(part[3]) >= m_FrameRateValue)
            {
                new ErrorMessage().Show("ER_3001", tc);
                return;
            }
            // Only an entry that passed the shape and frame checks is converted; the range test
            // then compares frame numbers, not strings.
            ulong frame = CommonCtrlLib.CommonFunc.TimeToFrame(tc, m_FrameRateValue, m_TC_Format);
            if ((frame < CommonCtrlLib.CommonFunc.TimeToFrame(m_StartTimeCode, m_FrameRateValue, m_TC_Format)) ||
                (frame > CommonCtrlLib.CommonFunc.TimeToFrame(m_EndTimeCode, m_FrameRateValue, m_TC_Format)))
            {
                new ErrorMessage().Show("ER_3001", tc);
                return;
            }
            // Without a subscriber a valid jump has no effect beyond the checks.
            if (OnJumpTimeCode != null)
            {
                JumpTimeCodeEventArgs args = new JumpTimeCodeEventArgs();
                args.m_JumpTimeCode = tc;
                OnJumpTimeCode(this, args);
            }
        }
    }
}

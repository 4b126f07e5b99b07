/*
 * Modal dialog that takes a time code as text. The constructor stores the frame rate, format and
 * permitted range, and shows the range above the entry box. OK trims the entry and requires two
 * things: the HH:MM:SS:FF shape through IsTimeCode, and, through InRange, a frame number between
 * the range ends inclusive. It then stores the entry in m_TimeCode and clears m_bCancel. Any
 * failing entry shows ER_21001 and keeps the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;

namespace HybridEncoder
{
    /// <summary>
    /// Asks for the start or end time code of a range. The value must be a time code of the
    /// source (from rangeStart to rangeEnd); m_bCancel tells whether the dialog was cancelled.
    /// </summary>
    public class InputTC : Form
    {
        private ErrorMessage CErrorMessage = new ErrorMessage();
        private int m_iFrameRate;
        private int m_iTCFormat;
        private string m_RangeStart;
        private string m_RangeEnd;
        private TextBox textBox_TimeCode;

        public string m_TimeCode;
        /// <summary>
        /// This starts true, so closing the dialog in any way other than a valid OK reports a
        /// cancel.
        /// </summary>
        public bool m_bCancel = true;

        public InputTC(string timeCode, int frameRate, int tcFormat, bool bStart, string rangeStart, string rangeEnd)
        {
            // m_TimeCode keeps the value passed in until OK succeeds, so a cancelled dialog hands
            // back the original time code.
            m_TimeCode = timeCode;
            m_iFrameRate = frameRate;
            m_iTCFormat = tcFormat;
            m_RangeStart = rangeStart;
            m_RangeEnd = rangeEnd;

            Text = bStart ? "Start Time Code" : "End Time Code";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 96);
            Label label = new Label();
            label.Text = rangeStart + " - " + rangeEnd;
            label.Location = new Point(10, 10);
            label.AutoSize = true;
            textBox_TimeCode = new TextBox();
            textBox_TimeCode.Name = "textBox_TimeCode";
            textBox_TimeCode.Text = timeCode;
            textBox_TimeCode.Location = new Point(10, 32);
            textBox_TimeCode.Width = 240;
            Button ok = new Button();
            ok.Name = "button_OK";
            ok.Text = "OK";
            ok.Location = new Point(90, 64);
            Button cancel = new Button();
            cancel.Name = "button_Cancel";
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(175, 64);
            ok.Click += new EventHandler(button_OK_Click);
            Controls.AddRange(new Control[] { label, textBox_TimeCode, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are ignored, but spaces inside the code fail the pattern.
            string tc = textBox_TimeCode.Text.Trim();
            // The || short-circuits, so InRange only converts entries already proven well formed.
            if (!IsTimeCode(tc, m_iFrameRate) || !InRange(tc))
            {
                CErrorMessage.Show("ER_21001", tc);
                return;
            }
            m_TimeCode = tc;
            m_bCancel = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>HH:MM:SS:FF with minutes and seconds below 60 and frames below the rate.</summary>
        internal static bool IsTimeCode(string tc, int frameRate)
        {
            // Each field must be exactly two digits, so "1:00:00:00" fails.
            if (tc == null || !System.Text.RegularExpressions.Regex.IsMatch(tc, @"^\d\d:\d\d:\d\d:\d\d$"))
            {
                return false;
            }
            string[] part = tc.Split(':');
            // int.Parse cannot fail here because the pattern allows only digits. Hours are limited
            // only by their two digits. At rate 25, "00:59:59:24" passes and "00:00:00:25" fails.
            return int.Parse(part[1]) < 60 && int.Parse(part[2]) < 60 && int.Parse(part[3]) < frameRate;
        }

        private bool InRange(string tc)
        {
            // Both ends are converted with the same rate and format, and comparing frame numbers
            // keeps the check inclusive at both ends.
            ulong frame = CommonFunc.TimeToFrame(tc, m_iFrameRate, m_iTCFormat);
            return frame >= CommonFunc.TimeToFrame(m_RangeStart, m_iFrameRate, m_iTCFormat)
                && frame <= CommonFunc.TimeToFrame(m_RangeEnd, m_iFrameRate, m_iTCFormat);
        }
    }
}

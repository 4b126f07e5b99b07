using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// A text box for whole numbers: only digits can be typed (a leading minus sign only when
    /// SignOK), and on leaving the box a value outside MinValue..MaxValue is set to the nearer
    /// limit. An empty box stays empty (callers treat empty as "use the default").
    /// </summary>
    public class NumTextBox : TextBox
    {
        private long m_lMaxValue = long.MaxValue;
        private long m_lMinValue = 0;
        private bool m_bSignOK = false;

        public long MaxValue { get { return m_lMaxValue; } set { m_lMaxValue = value; } }
        public long MinValue { get { return m_lMinValue; } set { m_lMinValue = value; } }
        [DefaultValue(false)]
        public bool SignOK { get { return m_bSignOK; } set { m_bSignOK = value; } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (Char.IsControl(c) || (c >= '0' && c <= '9'))
            {
            }
            else if (c == '-' && m_bSignOK && SelectionStart == 0 && !Text.Substring(SelectionLength).Contains("-"))
            {
            }
            else
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            CheckRange();
            base.OnValidating(e);
        }

        /// <summary>Brings the text into MinValue..MaxValue; text that is no number is cleared.</summary>
        private void CheckRange()
        {
            string text = Text.Trim();
            if (text.Length == 0)
            {
                return;
            }
            long value;
            if (!long.TryParse(text, out value) || (!m_bSignOK && text.StartsWith("-")))
            {
                Text = "";
                return;
            }
            if (value > m_lMaxValue) value = m_lMaxValue;
            if (value < m_lMinValue) value = m_lMinValue;
            Text = value.ToString();
        }
    }
}

/*
 * Makes a label flash its text. StartBlink saves the current text and starts a 500 ms timer whose
 * ticks swap between that text and an empty string. StopBlink stops the timer and puts the saved
 * text back. The timer's Enabled state is the only flag, so a repeated StartBlink keeps the first
 * saved text, and StopBlink before StartBlink does nothing.
 */
using System;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>A label that blinks (shows and hides its text) while a long step runs.</summary>
    public class BlinkLabel : Label
    {
        private Timer m_Timer = new Timer();
        private string m_BlinkText = "";

        public BlinkLabel()
        {
            m_Timer.Interval = 500;
            m_Timer.Tick += new EventHandler(Timer_Tick);
        }

        public void StartBlink()
        {
            if (!m_Timer.Enabled)
            {
                m_BlinkText = this.Text;
                m_Timer.Start();
            }
        }

        /// <summary>Stops blinking and shows the text again.</summary>
        public void StopBlink()
        {
            if (m_Timer.Enabled)
            {
                m_Timer.Stop();
                this.Text = m_BlinkText;
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // A tick that finds empty text restores the saved text, and any other tick blanks it;
            // if the saved text is itself empty, the label stays empty.
            this.Text = (this.Text.Length == 0) ? m_BlinkText : "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

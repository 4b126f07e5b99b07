/*
 * Builds an error dialog entirely in code: a read-only, multi-line text box with a vertical scroll
 * bar above one OK button. The text box is public, so the caller sets the message before showing
 * the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaptureMain
{
    /// <summary>
    /// The error window of CommonCapture.ErrorMessageShow. Closing it clears
    /// CommonCapture.m_bErrorMessageShow, so that the next error is shown again.
    /// </summary>
    public class Form_ErrorMessage : Form
    {
        public TextBox textBox_ErrorMessage;
        private Button button_OK;

        public Form_ErrorMessage()
        {
            this.textBox_ErrorMessage = new TextBox();
            this.button_OK = new Button();
            // Layout is suspended while sizes and positions are set, then resumed once without
            // forcing an extra layout pass.
            this.SuspendLayout();
            this.textBox_ErrorMessage.Multiline = true;
            this.textBox_ErrorMessage.ReadOnly = true;
            this.textBox_ErrorMessage.ScrollBars = ScrollBars.Vertical;
            this.textBox_ErrorMessage.Location = new Point(12, 12);
            this.textBox_ErrorMessage.Size = new Size(400, 110);
            this.button_OK.Text = "OK";
            this.button_OK.Location = new Point(337, 132);
            this.button_OK.Size = new Size(75, 25);
            // With DialogResult set to OK, a click closes a window shown with ShowDialog, so the
            // button needs no Click handler.
            this.button_OK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.button_OK;
            // The same button is also the cancel button, so Enter and Esc both close the dialog
            // with the OK result.
            this.CancelButton = this.button_OK;
            this.ClientSize = new Size(424, 168);
            this.Controls.Add(this.textBox_ErrorMessage);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Error";
            this.FormClosed += new FormClosedEventHandler(this.Form_ErrorMessage_FormClosed);
            this.ResumeLayout(false);
        }

        private void Form_ErrorMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonCapture.m_bErrorMessageShow = false;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// A small borderless "please wait" window shown while a long step runs. The mode picks the
    /// message: 0 = processing, 1 = loading.
    /// </summary>
    public class WaitProcess : Form
    {
        private Label label_Message;

        public WaitProcess(int iMode)
        {
            label_Message = new Label();
            label_Message.Dock = DockStyle.Fill;
            label_Message.TextAlign = ContentAlignment.MiddleCenter;
            label_Message.Text = (iMode == 1) ? "Loading... Please wait." : "Processing... Please wait.";
            this.Controls.Add(label_Message);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(260, 60);
            this.Text = "BAE-VX1000";
        }
    }
}

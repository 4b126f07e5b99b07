/*
 * Shows a fixed-size modal version dialog whose OK button also answers Enter and Escape; the
 * version shown is that of the process's entry assembly, or of this library when there is no entry
 * assembly.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Help > Version of every window: the program's name and the version of the running program.
    /// </summary>
    public class Version : Form
    {
        private Label label_Name;
        private Label label_Version;
        private Button button_OK;

        public Version()
        {
            InitializeComponent();
            Assembly asm = Assembly.GetEntryAssembly();
            if (asm == null)
            {
                asm = Assembly.GetExecutingAssembly();
            }
            label_Name.Text = "BAE-VX1000";
            label_Version.Text = "Version " + asm.GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.label_Name = new Label();
            this.label_Version = new Label();
            this.button_OK = new Button();
            this.SuspendLayout();
            this.label_Name.Location = new Point(20, 20);
            this.label_Name.Size = new Size(260, 20);
            this.label_Name.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.label_Version.Location = new Point(20, 50);
            this.label_Version.Size = new Size(260, 20);
            this.button_OK.Text = "OK";
            this.button_OK.Location = new Point(205, 85);
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_OK;
            this.ClientSize = new Size(300, 125);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Version";
            this.ResumeLayout(false);
        }
    }
}

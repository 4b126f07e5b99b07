/*
 * Lets the user pick one of two check point modes for an angle unit. When OK is pressed, it passes
 * the choice, with the venc and EncParam file names, to the ECMSetCheckPoint call. The dialog
 * closes only when that call returns 0; any other return is shown as an error and the dialog stays
 * open. Closing for any reason raises CloseEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomizeClassLib
{
    /// <summary>
    /// Sets the check point of one angle unit's customize information in the encode manager:
    /// "Latest" (0) keeps the current customization as the point to return to, "Original" (1)
    /// goes back to the uncustomized encode. OK applies it; CloseEvent is raised on close.
    /// </summary>
    public class CheckPoint : Form
    {
        public event EventHandler CloseEvent;

        private string m_VencFileName, m_EncParamFileName;
        private int m_iVideoBlockID, m_iAngleUnit;
        private RadioButton radioButton_Latest, radioButton_Original;
        private Button button_OK, button_Cancel;

        /// <summary>iAngleUnit is 1-based, as the encode manager counts.</summary>
        public CheckPoint(string VencFileName, string EncParamFileName, int iVideoBlockID, int iAngleUnit)
        {
            m_VencFileName = VencFileName;
            m_EncParamFileName = EncParamFileName;
            m_iVideoBlockID = iVideoBlockID;
            m_iAngleUnit = iAngleUnit;

            this.Text = "Check Point";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 120);
            radioButton_Latest = new RadioButton();
            radioButton_Latest.Text = "Latest customize information";
            radioButton_Latest.Location = new Point(16, 12);
            radioButton_Latest.Width = 260;
            // The first option is preselected, so m_iMode reads 0 until the user or the caller
            // picks the other one.
            radioButton_Latest.Checked = true;
            radioButton_Original = new RadioButton();
            radioButton_Original.Text = "Original (no customize)";
            radioButton_Original.Location = new Point(16, 40);
            radioButton_Original.Width = 260;
            button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.Location = new Point(120, 82);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel = new Button();
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(210, 82);
            button_Cancel.DialogResult = DialogResult.Cancel;
            // Both radio buttons sit in the same container, so Windows Forms keeps exactly one of
            // them checked.
            this.Controls.AddRange(new Control[] { radioButton_Latest, radioButton_Original, button_OK, button_Cancel });
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.FormClosed += new FormClosedEventHandler(CheckPoint_FormClosed);
        }

        void CheckPoint_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseEvent != null)
            {
                CloseEvent(this, EventArgs.Empty);
            }
        }

        public int m_iMode
        {
            get { return radioButton_Original.Checked ? 1 : 0; }
            // Only 1 selects the second option; any other value, such as 2 or -1, selects the
            // first and reads back as 0.
            set { radioButton_Original.Checked = (value == 1); radioButton_Latest.Checked = (value != 1); }
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            // The block ID and angle unit are narrowed to ushort for the call; the angle unit is
            // passed as given, 1-based.
            int ret = CallUnManagedLib.ECMSetCheckPoint(m_VencFileName, m_EncParamFileName, (ushort)m_iVideoBlockID, (ushort)m_iAngleUnit, m_iMode);
            if (ret != 0)
            {
                // The return code is shown in hexadecimal; for example, -1 appears as "ret =
                // 0xFFFFFFFF".
                new CommonCtrlLibForm.ErrorMessage().Show("ER_3016", "ret = 0x" + ret.ToString("X"));
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

/*
 * Lets the user choose which jump list classifications are displayed for one content and saves the
 * choice through CommonCtrlLib.ParseJumpListSetting. The constructor creates one check box per
 * entry of JumpListManage.ClassificationName, all checked by default. On Load, the flag string
 * read from m_JumpListSettingFile sets each box by position. OK rebuilds the string from the boxes
 * and writes it back. The caller must set m_JumpListSettingFile before showing the form, because
 * it is used both on Load and when saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomizeClassLib
{
    /// <summary>
    /// Which classifications the jump list shows for one content: one check box per
    /// classification, saved as a flag string ("1" shown, "0" hidden) in m_JumpListSettingFile.
    /// </summary>
    public class JumpListSetting : Form
    {
        public string m_JumpListSettingFile;
        /// <summary>
        /// Index i matches ClassificationName[i] and character i of the saved flag string.
        /// </summary>
        private CheckBox[] checkBox_Class = new CheckBox[JumpListManage.ClassificationName.Length];
        private Button button_OK, button_Cancel;
        private CommonCtrlLib.ParseJumpListSetting CParseJumpListSetting = new CommonCtrlLib.ParseJumpListSetting();

        public JumpListSetting()
        {
            this.Text = "Jump List Setting";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 330);
            for (int i = 0; i < checkBox_Class.Length; i++)
            {
                checkBox_Class[i] = new CheckBox();
                checkBox_Class[i].Text = JumpListManage.ClassificationName[i];
                // Ten boxes per column, with columns 205 px apart: i=13 lands in column 1, row 3,
                // at (217, 88).
                checkBox_Class[i].Location = new Point(12 + (i / 10) * 205, 10 + (i % 10) * 26);
                checkBox_Class[i].Width = 200;
                checkBox_Class[i].Checked = true;
                this.Controls.Add(checkBox_Class[i]);
            }
            button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.Location = new Point(240, 290);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel = new Button();
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(330, 290);
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_OK);
            this.Controls.Add(button_Cancel);
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.Load += new EventHandler(JumpListSetting_Load);
        }

        void JumpListSetting_Load(object sender, EventArgs e)
        {
            // A missing or unreadable file leaves every classification shown.
            if (m_JumpListSettingFile != null)
            {
                CParseJumpListSetting.Read(m_JumpListSettingFile);
            }
            string s = CParseJumpListSetting.m_JumpList;
            // Bounding the loop by both lengths means a shorter string leaves the remaining boxes
            // at their default checked state, and extra characters are ignored.
            for (int i = 0; i < checkBox_Class.Length && i < s.Length; i++)
            {
                // Only '0' hides a classification; any other character counts as shown.
                checkBox_Class[i].Checked = (s[i] != '0');
            }
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            string s = "";
            foreach (CheckBox c in checkBox_Class)
            {
                // One character per box in array order; for example, three boxes with the second
                // cleared give "101".
                s += c.Checked ? "1" : "0";
            }
            CParseJumpListSetting.m_JumpList = s;
            // When the write fails, the error is shown and the dialog stays open, so the user can
            // retry or cancel.
            if (CParseJumpListSetting.Write(m_JumpListSettingFile) == false)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_3002", m_JumpListSettingFile);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

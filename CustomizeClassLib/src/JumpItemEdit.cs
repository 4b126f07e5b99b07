/*
 * Presents a fixed-size dialog that shows one jump list entry read-only and lets the user edit
 * only its memo. The caller assigns m_EditSortData before showing the form. That setter fills the
 * time code, mode and value labels through JumpListManage formatting calls and loads the memo box.
 * OK copies the memo text into the held entry's m_JumpListData and returns DialogResult.OK. Cancel
 * or Escape closes with DialogResult.Cancel and leaves the entry untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomizeClassLib
{
    /// <summary>Shows one jump list item; only its memo can be changed (OK writes it back).</summary>
    public class JumpItemEdit : Form
    {
        /// <summary>
        /// Entry being shown. It is null until m_EditSortData is set, and in that case OK returns
        /// OK without writing anything.
        /// </summary>
        private JumpListManage.SortData EditSortData;
        private Label label_TimeCode, label_Mode, label_Value;
        private TextBox textBox_Memo;
        private Button button_OK, button_Cancel;

        public JumpItemEdit()
        {
            this.Text = "Jump Item Edit";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 170);
            AddLabel("Time Code", 10, 12);
            label_TimeCode = AddLabel("", 110, 12);
            AddLabel("Mode", 10, 38);
            label_Mode = AddLabel("", 110, 38);
            AddLabel("Value", 10, 64);
            label_Value = AddLabel("", 110, 64);
            AddLabel("Memo", 10, 92);
            textBox_Memo = new TextBox();
            textBox_Memo.Location = new Point(110, 88);
            textBox_Memo.Width = 235;
            textBox_Memo.MaxLength = 256;
            this.Controls.Add(textBox_Memo);
            button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.Location = new Point(180, 130);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel = new Button();
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(270, 130);
            // Cancel needs no click handler: its DialogResult closes the modal dialog, and
            // CancelButton also maps Escape to it.
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_OK);
            this.Controls.Add(button_Cancel);
            // Enter runs button_OK_Click, so the memo is written back exactly as with a click.
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
        }

        private Label AddLabel(string text, int x, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(x, y);
            l.AutoSize = true;
            this.Controls.Add(l);
            return l;
        }

        public JumpListManage.SortData m_EditSortData
        {
            get { return EditSortData; }
            // Fills the controls at once, so it must be assigned before the dialog is shown and
            // expects a non-null value whose fields it reads directly.
            set
            {
                EditSortData = value;
                JumpListManage oJump = new JumpListManage();
                label_TimeCode.Text = value.m_JumpListData.m_Time_code;
                label_Mode.Text = oJump.GetClassificationString(value.m_JumpListData.m_iClassification, value.m_JumpListData.m_Value);
                label_Value.Text = oJump.GetCustomizeValue(value.m_JumpListData.m_iClassification, value.m_JumpListData.m_Value);
                textBox_Memo.Text = value.m_JumpListData.m_Memo;
            }
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            if (EditSortData != null)
            {
                EditSortData.m_JumpListData.m_Memo = textBox_Memo.Text;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

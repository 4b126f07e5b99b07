/*
 * Keeps the list of encoder PCs in EncoderPC.xml in the program folder. On Load the file is read
 * through ParseEncoderPC, and each EncoderPCInf becomes a checkable row that holds the object
 * itself in its Tag. Add and Edit hand such an object to SettingEncoderPCInfo. The row text is
 * then refreshed from the object. The file is written only when OK is pressed, and the ticks are
 * copied back into each object just before that. m_bEdit gates Add, Edit, Delete and OK. Cancel
 * closes the dialog through its DialogResult without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;

namespace HybridEncoder
{
    /// <summary>
    /// The list of encoder PCs in EncoderPC.xml (beside the program): add and edit through the
    /// detail dialog SettingEncoderPCInfo, delete, and tick which PCs are valid; OK writes the file.
    /// </summary>
    public class SettingEncoderPC : Form
    {
        private ListView listView_EncoderPC;
        private ColumnHeader columnHeader_EncoderPC;
        private ColumnHeader columnHeader_Priority;
        private ColumnHeader columnHeader_Processes;
        private ColumnHeader columnHeader_Processor;
        private Button button_Add;
        private Button button_Edit;
        private Button button_Delete;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>
        /// Fixed at construction. When false, Add and OK stay disabled after Load and Edit and
        /// Delete never become enabled, so the list can only be viewed.
        /// </summary>
        private bool m_bEdit;
        private SystemInfo_Class SystemInfo;
        /// <summary>
        /// Holds the read list, the write list and the file name. Load sets the name that OK later
        /// writes to and that the error message reports.
        /// </summary>
        private ParseEncoderPC CParseEncoderPC = new ParseEncoderPC();
        private ErrorMessage CErrorMessage = new ErrorMessage();

        /// <summary>bEdit: the list can be changed (Add, Edit, Delete, OK); else it is only shown.</summary>
        public SettingEncoderPC(bool bEdit)
        {
            m_bEdit = bEdit;
            InitializeComponent();
        }

        public SystemInfo_Class m_SystemInfo_Class
        {
            set { SystemInfo = value; }
        }

        /// <summary>
        /// Builds the controls in code. The list has check boxes, full-row selection and single
        /// selection, and the Load handler is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            listView_EncoderPC = new ListView();
            columnHeader_EncoderPC = new ColumnHeader();
            columnHeader_Priority = new ColumnHeader();
            columnHeader_Processes = new ColumnHeader();
            columnHeader_Processor = new ColumnHeader();
            button_Add = new Button();
            button_Edit = new Button();
            button_Delete = new Button();
            button_OK = new Button();
            button_Cancel = new Button();
            this.SuspendLayout();

            columnHeader_EncoderPC.Text = "Encoder PC";
            columnHeader_EncoderPC.Width = 180;
            columnHeader_Priority.Text = "Priority";
            columnHeader_Priority.Width = 60;
            columnHeader_Processes.Text = "Processes";
            columnHeader_Processes.Width = 70;
            columnHeader_Processor.Text = "Processor";
            columnHeader_Processor.Width = 170;
            listView_EncoderPC.Name = "listView_EncoderPC";
            listView_EncoderPC.CheckBoxes = true;
            listView_EncoderPC.FullRowSelect = true;
            listView_EncoderPC.HideSelection = false;
            listView_EncoderPC.MultiSelect = false;
            listView_EncoderPC.View = View.Details;
            listView_EncoderPC.Columns.AddRange(new ColumnHeader[] { columnHeader_EncoderPC, columnHeader_Priority, columnHeader_Processes, columnHeader_Processor });
            listView_EncoderPC.SetBounds(12, 12, 500, 220);
            listView_EncoderPC.SelectedIndexChanged += new EventHandler(listView_EncoderPC_SelectedIndexChanged);

            SetButton(button_Add, "button_Add", "&Add", 12, new EventHandler(button_Add_Click));
            SetButton(button_Edit, "button_Edit", "&Edit", 92, new EventHandler(button_Edit_Click));
            SetButton(button_Delete, "button_Delete", "&Delete", 172, new EventHandler(button_Delete_Click));
            SetButton(button_OK, "button_OK", "&OK", 352, new EventHandler(button_OK_Click));
            SetButton(button_Cancel, "button_Cancel", "&Cancel", 432, null);
            button_Cancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { listView_EncoderPC, button_Add, button_Edit, button_Delete, button_OK, button_Cancel });
            this.CancelButton = button_Cancel;
            this.ClientSize = new Size(524, 278);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SettingEncoderPC";
            this.Text = "Encoder PC Information";
            this.Load += new EventHandler(SettingEncoderPC_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places every button on one bottom row at y 242, 80 by 26. The x values 12, 92, 172, 352
        /// and 432 put Cancel's right edge at 512, inside the 524-wide client. A null handler
        /// leaves the button to act through its DialogResult.
        /// </summary>
        private static void SetButton(Button button, string name, string text, int x, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.SetBounds(x, 242, 80, 26);
            if (click != null)
            {
                button.Click += click;
            }
        }

        private void SettingEncoderPC_Load(object sender, EventArgs e)
        {
            CParseEncoderPC.m_FileName = Application.StartupPath + "\\EncoderPC.xml";
            // A missing file is an empty list.
            CParseEncoderPC.Read();
            // Clearing first makes the rows mirror exactly the list that was just read.
            listView_EncoderPC.Items.Clear();
            foreach (ParseEncoderPC.EncoderPCInf inf in CParseEncoderPC.sReadEncoderPCInfList)
            {
                AddItem(inf);
            }
            // Add and OK depend only on m_bEdit. Edit and Delete also need a selected row, which
            // SetButtonProperty checks.
            button_Add.Enabled = m_bEdit;
            button_OK.Enabled = m_bEdit;
            SetButtonProperty();
        }

        private ListViewItem AddItem(ParseEncoderPC.EncoderPCInf inf)
        {
            // Four empty cells exist so that SetItem can index SubItems 0 to 3. Cell 0 is the
            // item's own text.
            ListViewItem item = new ListViewItem(new string[] { "", "", "", "" });
            // The row keeps a reference to the same object, so changes made by the detail dialog
            // are what OK later writes.
            item.Tag = inf;
            SetItem(item);
            listView_EncoderPC.Items.Add(item);
            return item;
        }

        private static void SetItem(ListViewItem item)
        {
            ParseEncoderPC.EncoderPCInf inf = (ParseEncoderPC.EncoderPCInf)item.Tag;
            item.SubItems[0].Text = inf.m_sEncodePC;
            item.SubItems[1].Text = inf.m_sPriority;
            item.SubItems[2].Text = inf.m_sProcesses;
            item.SubItems[3].Text = inf.m_sProcessorName;
            // Only the exact string "1" ticks the row. Any other value, including null, leaves it
            // unticked.
            item.Checked = (inf.m_sValid == "1");
        }

        private void SetButtonProperty()
        {
            // MultiSelect is off, so at most one row can be selected.
            bool bSelected = listView_EncoderPC.SelectedItems.Count > 0;
            button_Edit.Enabled = m_bEdit && bSelected;
            button_Delete.Enabled = m_bEdit && bSelected;
        }

        private void listView_EncoderPC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonProperty();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            ParseEncoderPC.EncoderPCInf inf = new ParseEncoderPC.EncoderPCInf();
            // The detail dialog reads a new PC by its null host name.
            inf.m_sEncodePC = null;
            using (SettingEncoderPCInfo Frm = new SettingEncoderPCInfo(inf))
            {
                // Only an OK result adds the row. On any other result the new object is dropped.
                if (Frm.ShowDialog() == DialogResult.OK)
                {
                    // A newly added PC starts ticked as valid. Selecting its row raises
                    // SelectedIndexChanged, which enables Edit and Delete.
                    inf.m_sValid = "1";
                    AddItem(inf).Selected = true;
                }
            }
            SetButtonProperty();
        }

        private void button_Edit_Click(object sender, EventArgs e)
        {
            // Repeats the button-state checks so that the handler does nothing when the list is
            // read-only or no row is selected.
            if (!m_bEdit || listView_EncoderPC.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = listView_EncoderPC.SelectedItems[0];
            using (SettingEncoderPCInfo Frm = new SettingEncoderPCInfo((ParseEncoderPC.EncoderPCInf)item.Tag))
            {
                // The tick is saved before the dialog and restored after SetItem. SetItem
                // recomputes Checked from m_sValid, which still holds the value from load or add,
                // not the user's latest tick. The row is refreshed whatever the dialog returns.
                bool bValid = item.Checked;
                Frm.ShowDialog();
                SetItem(item);
                item.Checked = bValid;
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (listView_EncoderPC.SelectedItems.Count == 0)
            {
                return;
            }
            // Removing the row also drops its object from what OK writes. The file stays unchanged
            // until OK.
            listView_EncoderPC.SelectedItems[0].Remove();
            SetButtonProperty();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The write list is rebuilt from the rows in display order each time. Deleted rows
            // drop out, and pressing OK again after a failed write adds no duplicates.
            CParseEncoderPC.sWriteEncoderPCInfList.Clear();
            foreach (ListViewItem item in listView_EncoderPC.Items)
            {
                ParseEncoderPC.EncoderPCInf inf = (ParseEncoderPC.EncoderPCInf)item.Tag;
                // The tick becomes the stored validity: ticked gives "1", unticked gives "0".
                inf.m_sValid = item.Checked ? "1" : "0";
                CParseEncoderPC.sWriteEncoderPCInfList.Add(inf);
            }
            // If the write fails, ER_9999 is shown with the path and the dialog stays open, so the
            // user can retry or cancel.
            if (!CParseEncoderPC.Write())
            {
                CErrorMessage.Show("ER_9999", CParseEncoderPC.m_FileName);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

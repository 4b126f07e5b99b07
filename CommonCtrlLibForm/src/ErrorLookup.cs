/*
 * Dialog that lists every key of ErrorMessage.MessageTable in an editable combo box. Choosing an
 * item, clicking Lookup or pressing Enter all run one handler, which shows the code and its text,
 * or says that the code is unknown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Error Lookup: choose or type an error code and see its text from ErrorMessage's table.
    /// </summary>
    public class ErrorLookup : Form
    {
        private ComboBox comboBox_Code;
        private Button button_Lookup;
        private TextBox textBox_Message;
        private Button button_Close;

        public ErrorLookup()
        {
            InitializeComponent();
            foreach (string code in ErrorMessage.MessageTable.Keys)
            {
                comboBox_Code.Items.Add(code);
            }
        }

        private void InitializeComponent()
        {
            comboBox_Code = new ComboBox();
            button_Lookup = new Button();
            textBox_Message = new TextBox();
            button_Close = new Button();
            this.SuspendLayout();
            comboBox_Code.Name = "comboBox_Code";
            comboBox_Code.SetBounds(12, 12, 230, 23);
            comboBox_Code.SelectedIndexChanged += new EventHandler(button_Lookup_Click);
            button_Lookup.Name = "button_Lookup";
            button_Lookup.Text = "&Lookup";
            button_Lookup.SetBounds(250, 11, 80, 25);
            button_Lookup.Click += new EventHandler(button_Lookup_Click);
            textBox_Message.Name = "textBox_Message";
            textBox_Message.Multiline = true;
            textBox_Message.ReadOnly = true;
            textBox_Message.SetBounds(12, 44, 318, 80);
            button_Close.Name = "button_Close";
            button_Close.Text = "&Close";
            button_Close.DialogResult = DialogResult.Cancel;
            button_Close.SetBounds(250, 132, 80, 25);
            this.Controls.AddRange(new Control[] { comboBox_Code, button_Lookup, textBox_Message, button_Close });
            this.AcceptButton = button_Lookup;
            this.CancelButton = button_Close;
            this.ClientSize = new Size(342, 168);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ErrorLookup";
            this.Text = "Error Lookup";
            this.ResumeLayout(false);
        }

        /// <summary>Shows the text of the code in the box; a bare number is read as "ER_" + number.</summary>
        private void button_Lookup_Click(object sender, EventArgs e)
        {
            // Upper-casing is needed because the table's keys are upper case and lookups compare
            // case, so typing "3008" becomes "ER_3008".
            string code = comboBox_Code.Text.Trim().ToUpper();
            if (code.Length > 0 && !code.StartsWith("ER_"))
            {
                code = "ER_" + code;
            }
            string text = ErrorMessage.GetMessageText(code);
            textBox_Message.Text = text.Length > 0 ? code + "\r\n" + text : "Unknown error code: " + code;
        }
    }
}

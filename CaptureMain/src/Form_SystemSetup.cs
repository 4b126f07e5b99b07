/*
 * A modal dialog for the capture settings. When it is built, it copies the values of the shared
 * Form_StartUp.CSetUpdaData object into its controls. Only a click on OK copies the control values
 * back into that same object. Cancel, Esc and closing the window leave the object as it was. The
 * object is shared, not copied, so every other reader of it sees the new values as soon as OK has
 * run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaptureMain
{
    /// <summary>
    /// Option > Capture Setup of the start-up window: edits the capture settings that
    /// Form_StartUp.CSetUpdaData holds (and CaptureSetup.xml keeps); OK writes them back.
    /// </summary>
    public class Form_SystemSetup : Form
    {
        /// <summary>The capture settings of CaptureSetup.xml.</summary>
        public class SetUpdaData
        {
            // Seconds the deck runs before the start time of a batch capture.
            public int m_Preroll_time = 3;
            // Frames added to every start and end time code sent to the deck.
            public int m_Offset_Frame = 0;
            // 0 = batch capture, 1 = capture now.
            public int m_Default_Mode = 0;
            // Deck type 0 to 2.
            public int m_VTRType = 0;
            /// <summary>
            /// Both filter flags are treated as on for any nonzero value when the dialog loads. OK
            /// always stores them back as exactly 1 or 0.
            /// </summary>
            public int m_BufferingFilterUse = 1;
            public int m_Filter10bitMTMode = 0;
        }

        private Label label_Preroll;
        private NumericUpDown numericUpDown_Preroll;
        private Label label_Offset;
        private NumericUpDown numericUpDown_Offset;
        private Label label_DefaultMode;
        private ComboBox comboBox_DefaultMode;
        private Label label_VTRType;
        private ComboBox comboBox_VTRType;
        private CheckBox checkBox_BufferingFilter;
        private CheckBox checkBox_10bitMT;
        private Button button_OK;
        private Button button_Cancel;

        public Form_SystemSetup()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the ranges and list items that the
            // clamping below relies on are set there.
            Form_SystemSetup.SetUpdaData data = Form_StartUp.CSetUpdaData;
            // Stored values are clamped into each control's range, so assigning Value cannot
            // throw. Example: a preroll of 45 becomes 30, a preroll of -5 becomes the default
            // minimum of 0, and an offset of -50 becomes -30.
            numericUpDown_Preroll.Value = Math.Max(numericUpDown_Preroll.Minimum, Math.Min(numericUpDown_Preroll.Maximum, data.m_Preroll_time));
            numericUpDown_Offset.Value = Math.Max(numericUpDown_Offset.Minimum, Math.Min(numericUpDown_Offset.Maximum, data.m_Offset_Frame));
            // Any nonzero mode selects Capture Now. Example: a stored 7 shows as index 1 and is
            // saved back as 1 after OK.
            comboBox_DefaultMode.SelectedIndex = data.m_Default_Mode == 0 ? 0 : 1;
            // A deck type outside 0 to 2 falls back to index 0, which OK then stores as 0.
            comboBox_VTRType.SelectedIndex = (data.m_VTRType >= 0 && data.m_VTRType <= 2) ? data.m_VTRType : 0;
            checkBox_BufferingFilter.Checked = data.m_BufferingFilterUse != 0;
            checkBox_10bitMT.Checked = data.m_Filter10bitMTMode != 0;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Form_SystemSetup.SetUpdaData data = Form_StartUp.CSetUpdaData;
            data.m_Preroll_time = (int)numericUpDown_Preroll.Value;
            data.m_Offset_Frame = (int)numericUpDown_Offset.Value;
            // SelectedIndex cannot be -1 here, because the constructor always selects an item and
            // a DropDownList cannot be cleared by typing.
            data.m_Default_Mode = comboBox_DefaultMode.SelectedIndex;
            data.m_VTRType = comboBox_VTRType.SelectedIndex;
            data.m_BufferingFilterUse = checkBox_BufferingFilter.Checked ? 1 : 0;
            data.m_Filter10bitMTMode = checkBox_10bitMT.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_Preroll = new Label();
            this.numericUpDown_Preroll = new NumericUpDown();
            this.label_Offset = new Label();
            this.numericUpDown_Offset = new NumericUpDown();
            this.label_DefaultMode = new Label();
            this.comboBox_DefaultMode = new ComboBox();
            this.label_VTRType = new Label();
            this.comboBox_VTRType = new ComboBox();
            this.checkBox_BufferingFilter = new CheckBox();
            this.checkBox_10bitMT = new CheckBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_Preroll.Text = "Preroll Time (sec)";
            this.label_Preroll.Location = new Point(15, 18);
            this.label_Preroll.Size = new Size(140, 20);
            this.numericUpDown_Preroll.Location = new Point(160, 15);
            this.numericUpDown_Preroll.Size = new Size(80, 20);
            this.numericUpDown_Preroll.Maximum = 30;
            this.label_Offset.Text = "Offset Frame";
            this.label_Offset.Location = new Point(15, 48);
            this.label_Offset.Size = new Size(140, 20);
            this.numericUpDown_Offset.Location = new Point(160, 45);
            this.numericUpDown_Offset.Size = new Size(80, 20);
            this.numericUpDown_Offset.Minimum = -30;
            this.numericUpDown_Offset.Maximum = 30;
            this.label_DefaultMode.Text = "Default Mode";
            this.label_DefaultMode.Location = new Point(15, 78);
            this.label_DefaultMode.Size = new Size(140, 20);
            this.comboBox_DefaultMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_DefaultMode.Items.AddRange(new object[] { "Batch Capture", "Capture Now" });
            this.comboBox_DefaultMode.Location = new Point(160, 75);
            this.comboBox_DefaultMode.Size = new Size(150, 21);
            this.label_VTRType.Text = "VTR Type";
            this.label_VTRType.Location = new Point(15, 108);
            this.label_VTRType.Size = new Size(140, 20);
            this.comboBox_VTRType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_VTRType.Items.AddRange(new object[] { "Type 0", "Type 1", "Type 2" });
            this.comboBox_VTRType.Location = new Point(160, 105);
            this.comboBox_VTRType.Size = new Size(150, 21);
            this.checkBox_BufferingFilter.Text = "Use Buffering Filter";
            this.checkBox_BufferingFilter.Location = new Point(15, 138);
            this.checkBox_BufferingFilter.Size = new Size(250, 20);
            this.checkBox_10bitMT.Text = "10 Bit Filter Multi-Thread Mode";
            this.checkBox_10bitMT.Location = new Point(15, 163);
            this.checkBox_10bitMT.Size = new Size(250, 20);
            this.button_OK.Text = "OK";
            this.button_OK.Location = new Point(154, 200);
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Location = new Point(235, 200);
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(325, 240);
            this.Controls.AddRange(new Control[] { label_Preroll, numericUpDown_Preroll, label_Offset, numericUpDown_Offset,
                label_DefaultMode, comboBox_DefaultMode, label_VTRType, comboBox_VTRType, checkBox_BufferingFilter, checkBox_10bitMT,
                button_OK, button_Cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Capture Setup";
            this.ResumeLayout(false);
        }
    }
}

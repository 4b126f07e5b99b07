/*
 * Dialog that maps three drop-down lists onto the decoder device enums held in m_CSettingData. The
 * parallel static arrays tie each list index to an enum value and its caption, so Devices[i] is
 * shown as DeviceString[i]. Load selects the entries that match the current settings and creates
 * default settings when none were given. OK writes the chosen enums back, while Cancel writes
 * nothing. Callers read m_CSettingData after DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CDCHEUnifiedDecodersLib;

namespace HybridEncoder
{
    /// <summary>
    /// Chooses where the decoder renders: the master and slave devices and whether the output is
    /// a window alone or a window with a board. OK writes the choice into m_CSettingData.
    /// </summary>
    public class RendererSetup : Form
    {
        /// <summary>
        /// This array must match DeviceString in length and order, because a list index picks both
        /// the enum and its caption.
        /// </summary>
        private static readonly CDCDecDeviceEnum[] Devices = new CDCDecDeviceEnum[] { CDCDecDeviceEnum.DEC_DEV_TYPE_NONE, CDCDecDeviceEnum.DEC_DEV_TYPE_WINDOW, CDCDecDeviceEnum.DEC_DEV_TYPE_SDI };
        private static readonly string[] DeviceString = new string[] { "None", "Window", "SDI" };
        /// <summary>
        /// This array must match AssembleString in length and order for the same reason.
        /// </summary>
        private static readonly CDCDecAssembleDeviceEnum[] Assembles = new CDCDecAssembleDeviceEnum[] { CDCDecAssembleDeviceEnum.DEC_WINDOW, CDCDecAssembleDeviceEnum.DEC_BOARD };
        private static readonly string[] AssembleString = new string[] { "Window", "Window and Board" };

        private ComboBox comboBox_Master = new ComboBox();
        private ComboBox comboBox_Slave = new ComboBox();
        private ComboBox comboBox_Assemble = new ComboBox();
        private Button button_OK = new Button();
        private Button button_Cancel = new Button();

        /// <summary>
        /// This may be null when the dialog is shown; Load replaces null with a new SettingData, so
        /// OK always has an object to write to.
        /// </summary>
        public CommonCtrlLibForm.ReviewControl.SettingData m_CSettingData;

        public RendererSetup()
        {
            AddRow("Master Device", comboBox_Master, DeviceString, 12);
            AddRow("Slave Device", comboBox_Slave, DeviceString, 42);
            AddRow("Output", comboBox_Assemble, AssembleString, 72);
            button_OK.Text = "OK";
            button_OK.Location = new Point(120, 110);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(205, 110);
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { button_OK, button_Cancel });
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 145);
            this.Text = "Renderer Setup";
            this.Load += new EventHandler(RendererSetup_Load);
        }

        private void AddRow(string text, ComboBox combo, string[] items, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(12, y + 3);
            label.Size = new Size(100, 18);
            // DropDownList allows no typed text, so after Load every list's SelectedIndex is a
            // valid index into its array.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            combo.Location = new Point(120, y);
            combo.Size = new Size(160, 23);
            this.Controls.Add(label);
            this.Controls.Add(combo);
        }

        private void RendererSetup_Load(object sender, EventArgs e)
        {
            if (m_CSettingData == null)
            {
                m_CSettingData = new CommonCtrlLibForm.ReviewControl.SettingData();
            }
            // IndexOf returns -1 for a value not in the array, and Math.Max turns that into 0. An
            // unknown stored device therefore shows as "None", while a stored SDI device selects
            // index 2.
            comboBox_Master.SelectedIndex = Math.Max(Array.IndexOf(Devices, m_CSettingData.m_iMasterDevice), 0);
            comboBox_Slave.SelectedIndex = Math.Max(Array.IndexOf(Devices, m_CSettingData.m_iSlaveDevice), 0);
            // The same clamping shows an unknown output type as "Window".
            comboBox_Assemble.SelectedIndex = Math.Max(Array.IndexOf(Assembles, m_CSettingData.m_iAssembedDevice), 0);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The selected index goes straight into the array; this relies on AddRow having filled
            // each list in array order.
            m_CSettingData.m_iMasterDevice = Devices[comboBox_Master.SelectedIndex];
            m_CSettingData.m_iSlaveDevice = Devices[comboBox_Slave.SelectedIndex];
            m_CSettingData.m_iAssembedDevice = Assembles[comboBox_Assemble.SelectedIndex];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

/*
 * Edits the Auto Customize settings of one video block in a modal dialog. The constructor builds
 * the controls and derives the EncParam.xml path from the venc project's inter path. Load reads
 * that file, finds the block whose ID matches the venc block at the given index, and fills the
 * controls; OK writes the control values back and saves the file. The check box turns all six
 * number fields on or off together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomizeClassLib
{
    /// <summary>
    /// Auto Customize settings of one video block, kept in the project's EncParam.xml
    /// (InterPath\Content\EncParam.xml): on/off, number of points, weight step, pattern,
    /// distortion weight, threshold and distinction method. OK saves them; CloseEvent is raised
    /// when the window closes.
    /// </summary>
    public class AutoCustomize : Form
    {
        public event EventHandler CloseEvent;

        private CommonCtrlLib.ParseVencXml CParseVencXml;
        private string m_VencFileName;
        private string m_EncParamFileName;
        private int m_iVideoBlockIndex;
        private int m_iAngleUnitIndex;
        private CommonCtrlLib.ParseEncParamXml CParseEncParamXml = new CommonCtrlLib.ParseEncParamXml();
        /// <summary>
        /// Stays -1 until Load finds the block in EncParam.xml; while it is -1, the OK button is
        /// disabled.
        /// </summary>
        private int m_iEncParamIndex = -1;

        private CheckBox checkBox_Enable;
        private NumericUpDown numericUpDown_Num, numericUpDown_WeightStep, numericUpDown_Pattern, numericUpDown_Method;
        private NumericUpDown numericUpDown_Distortion, numericUpDown_Threshold;
        private Button button_OK, button_Cancel;

        public AutoCustomize(CommonCtrlLib.ParseVencXml ParseVencXml, string VencFileName, int iVideoBlockIndex, int iAngleUnitIndex)
        {
            CParseVencXml = ParseVencXml;
            m_VencFileName = VencFileName;
            m_iVideoBlockIndex = iVideoBlockIndex;
            m_iAngleUnitIndex = iAngleUnitIndex;
            m_EncParamFileName = CParseVencXml.GetInterPathFullName() + "\\EncParam.xml";

            this.Text = "Auto Customize";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(330, 260);
            checkBox_Enable = new CheckBox();
            checkBox_Enable.Text = "Auto Customize";
            checkBox_Enable.Location = new Point(12, 10);
            checkBox_Enable.Width = 200;
            checkBox_Enable.CheckedChanged += new EventHandler(checkBox_Enable_CheckedChanged);
            this.Controls.Add(checkBox_Enable);
            // Each range set here also bounds what Load can show: a stored value outside the range
            // is clamped, not rejected.
            numericUpDown_Num = AddNumber("Number of Points", 40, 1, 100, 0);
            numericUpDown_WeightStep = AddNumber("Weight Step", 68, 1, 100, 0);
            numericUpDown_Pattern = AddNumber("Pattern No.", 96, 0, 10, 0);
            numericUpDown_Distortion = AddNumber("Distortion Weight", 124, 0, 100, 1);
            numericUpDown_Threshold = AddNumber("Threshold", 152, 0, 100, 1);
            numericUpDown_Method = AddNumber("Distinction Method", 180, 0, 10, 0);
            button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.Location = new Point(150, 222);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel = new Button();
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(240, 222);
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_OK);
            this.Controls.Add(button_Cancel);
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.Load += new EventHandler(AutoCustomize_Load);
            this.FormClosed += new FormClosedEventHandler(AutoCustomize_FormClosed);
        }

        void checkBox_Enable_CheckedChanged(object sender, EventArgs e)
        {
            EnableItems();
        }

        void AutoCustomize_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseEvent != null)
            {
                CloseEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Places a label and a NumericUpDown on one row at the given y; decimals is 1 only for the
        /// two fractional settings, which are saved as doubles.
        /// </summary>
        private NumericUpDown AddNumber(string text, int y, int min, int max, int decimals)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(30, y + 3);
            l.Width = 150;
            this.Controls.Add(l);
            NumericUpDown n = new NumericUpDown();
            n.Location = new Point(190, y);
            n.Width = 120;
            n.Minimum = min;
            n.Maximum = max;
            n.DecimalPlaces = decimals;
            this.Controls.Add(n);
            return n;
        }

        /// <summary>
        /// Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values are first
        /// pulled into the control's range. For example, a stored Number of Points of 0 shows as 1,
        /// and a Pattern No. of 12 shows as 10.
        /// </summary>
        private static decimal Clamp(NumericUpDown n, double v)
        {
            return Math.Max(n.Minimum, Math.Min(n.Maximum, (decimal)v));
        }

        void AutoCustomize_Load(object sender, EventArgs e)
        {
            if (CParseEncParamXml.ReadEncParamXml(m_EncParamFileName) == true)
            {
                // The dialog receives a position in the venc block list, but it searches
                // EncParam.xml by that block's ID, so the two files need not list blocks at the
                // same positions.
                int iID = CParseVencXml.VideoBlock[m_iVideoBlockIndex].m_VideoBlockID;
                for (int i = 0; i < CParseEncParamXml.m_NumVideoBlock; i++)
                {
                    if (CParseEncParamXml.VideoBlock[i].m_VideoBlockID == iID)
                    {
                        m_iEncParamIndex = i;
                        break;
                    }
                }
            }
            // An unreadable file and a missing block lead to the same error; the dialog stays open
            // with only Cancel usable.
            if (m_iEncParamIndex < 0)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_9999", "AutoCustomize : " + m_EncParamFileName);
                button_OK.Enabled = false;
                return;
            }
            CommonCtrlLib.ParseEncParamXml.EncCommonData.AutoCustomizeData ac = CParseEncParamXml.VideoBlock[m_iEncParamIndex].Common.AutoCustomize;
            checkBox_Enable.Checked = (ac.m_AutoCustomizeFlag != 0);
            numericUpDown_Num.Value = Clamp(numericUpDown_Num, ac.m_AutoCustomizeNum);
            numericUpDown_WeightStep.Value = Clamp(numericUpDown_WeightStep, ac.m_WeightStep);
            numericUpDown_Pattern.Value = Clamp(numericUpDown_Pattern, ac.m_PatternNo);
            numericUpDown_Distortion.Value = Clamp(numericUpDown_Distortion, ac.m_DistortionWeight);
            numericUpDown_Threshold.Value = Clamp(numericUpDown_Threshold, ac.m_Threshold);
            numericUpDown_Method.Value = Clamp(numericUpDown_Method, ac.m_DistinctionMethod);
            // Called after the check box is set, because setting Checked to its current value
            // raises no CheckedChanged and would leave the fields in their default enabled state.
            EnableItems();
        }

        private void EnableItems()
        {
            foreach (Control c in new Control[] { numericUpDown_Num, numericUpDown_WeightStep, numericUpDown_Pattern, numericUpDown_Distortion, numericUpDown_Threshold, numericUpDown_Method })
            {
                c.Enabled = checkBox_Enable.Checked;
            }
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            CommonCtrlLib.ParseEncParamXml.EncCommonData.AutoCustomizeData ac = CParseEncParamXml.VideoBlock[m_iEncParamIndex].Common.AutoCustomize;
            // Integer settings are truncated from the decimal control values; with zero decimal
            // places those values are already whole numbers.
            ac.m_AutoCustomizeFlag = checkBox_Enable.Checked ? 1 : 0;
            ac.m_AutoCustomizeNum = (int)numericUpDown_Num.Value;
            ac.m_WeightStep = (int)numericUpDown_WeightStep.Value;
            ac.m_PatternNo = (int)numericUpDown_Pattern.Value;
            ac.m_DistortionWeight = (double)numericUpDown_Distortion.Value;
            ac.m_Threshold = (double)numericUpDown_Threshold.Value;
            ac.m_DistinctionMethod = (int)numericUpDown_Method.Value;
            // On a failed write the error is shown and the dialog stays open, so the user can try
            // again or cancel.
            if (CParseEncParamXml.WriteEncParamXml(m_EncParamFileName, true) == false)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_9999", "AutoCustomize : " + m_EncParamFileName);
                return;
            }
            // Setting DialogResult already closes a modal dialog; Close also covers a form shown
            // modeless, and either way FormClosed raises CloseEvent.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

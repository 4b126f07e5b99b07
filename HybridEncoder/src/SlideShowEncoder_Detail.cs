/*
 * Builds the shared frame of the slide-show parameter dialogs, and a derived dialog fills it by
 * overriding BuildRows, CheckValue and Apply. BuildRows runs from the Load handler, so any public
 * field a derived dialog reads there must be set before the dialog is shown. AddCombo and
 * AddNumber stack rows through the m_iNextRow cursor, and the buttons and client height are then
 * placed below the last row. OK runs CheckValue and then Apply, while Cancel closes through its
 * DialogResult and never reaches Apply. The filter helpers all pick their table by m_iFilterLevel,
 * so strings, indices and data come from one table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// Base of the four parameter dialogs of one slide-show source: a column of labelled choices
    /// built from the source's parameters when the dialog opens; OK writes them back into that
    /// same parameter object, Cancel leaves it unchanged.
    /// </summary>
    public class SlideShowEncoder_Detail : Form
    {
        /// <summary>
        /// The selected index is written back as the style number, so the order of these entries is
        /// the stored numbering.
        /// </summary>
        protected static readonly string[] EncodeStyleString = new string[] { "1 Pass CBR", "1 Pass VBR", "2 Pass VBR", "Fast 2 Pass VBR" };
        /// <summary>
        /// Index 0 is OFF and 1 is ON, so a stored 0/1 flag is also the selected index and is
        /// written back unchanged.
        /// </summary>
        protected static readonly string[] OffOnString = new string[] { "OFF", "ON" };

        protected SlideShowEncoder.SlideShowEncodeParam m_Param;
        protected int m_iFilterLevel;
        protected CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        private Button button_OK = new Button();
        private Button button_Cancel = new Button();
        /// <summary>
        /// Vertical position in pixels for the next row. Each AddRow moves it down 29, and
        /// Detail_Load sizes the form from its final value.
        /// </summary>
        private int m_iNextRow = 12;

        public SlideShowEncoder_Detail(SlideShowEncoder.SlideShowEncodeParam param, int filterLevel)
        {
            m_Param = param;
            m_iFilterLevel = filterLevel;
            button_OK.Text = "OK";
            // OK has no DialogResult of its own, so the click handler decides whether the dialog
            // closes.
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.Text = "Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_OK);
            this.Controls.Add(button_Cancel);
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = new Font("Arial", 9F);
            this.Load += new EventHandler(Detail_Load);
        }

        private void Detail_Load(object sender, EventArgs e)
        {
            BuildRows();
            // Example: three rows move the cursor from 12 to 99, so both buttons sit at y 109 and
            // the client area is 145 high.
            button_OK.Location = new Point(190, m_iNextRow + 10);
            button_Cancel.Location = new Point(275, m_iNextRow + 10);
            this.ClientSize = new Size(370, m_iNextRow + 46);
        }

        /// <summary>Adds the dialog's rows (from the parameters).</summary>
        protected virtual void BuildRows()
        {
        }

        /// <summary>Checks the entries before OK; false keeps the dialog open.</summary>
        protected virtual bool CheckValue()
        {
            return true;
        }

        /// <summary>Writes the entries into the parameters.</summary>
        protected virtual void Apply()
        {
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // A failed check returns with nothing written, so the dialog stays open and m_Param is
            // unchanged.
            if (!CheckValue())
            {
                return;
            }
            Apply();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void AddRow(string text, Control input)
        {
            Label label = new Label();
            label.Text = text;
            // The label sits 3 pixels lower than its input so the two texts line up. Labels end at
            // x 172 and inputs start at 178.
            label.Location = new Point(12, m_iNextRow + 3);
            label.Size = new Size(160, 18);
            input.Location = new Point(178, m_iNextRow);
            this.Controls.Add(label);
            this.Controls.Add(input);
            m_iNextRow += 29;
        }

        /// <summary>A choice list showing items, with index selected (clamped to the list).</summary>
        protected ComboBox AddCombo(string text, IList<string> items, int index)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new Size(180, 23);
            foreach (string item in items)
            {
                combo.Items.Add(item);
            }
            // Clamps the start index into the list: -1 selects the first item, and 7 in a
            // four-entry list selects the last.
            combo.SelectedIndex = Math.Max(0, Math.Min(items.Count - 1, index));
            AddRow(text, combo);
            return combo;
        }

        protected ChckNumericUpDown AddNumber(string text, int min, int max, int value)
        {
            ChckNumericUpDown num = new ChckNumericUpDown();
            num.Size = new Size(80, 21);
            num.Minimum = min;
            // A maximum below the minimum is raised to it, so the range collapses to the single
            // value min.
            num.Maximum = Math.Max(min, max);
            // A stored value outside the range shows as the nearer bound, e.g. 500 with 0..400
            // shows 400, and OK then writes that bound back.
            num.Value = Math.Max(min, Math.Min(num.Maximum, value));
            AddRow(text, num);
            return num;
        }

        /// <summary>The strings of a choice table, given its length and get_string.</summary>
        protected static string[] Strings(int length, Func<int, string> getString)
        {
            string[] strings = new string[length];
            for (int i = 0; i < length; i++)
            {
                strings[i] = getString(i);
            }
            return strings;
        }

        // The filter table of the video's level: 0 HD progressive, 1 HD interlaced, else SD.
        protected string[] FilterStrings()
        {
            // Any level other than 0 or 1 falls through to the SD table. FilterData and FilterInd
            // test the same field, so a combo filled here maps back through the same table.
            if (m_iFilterLevel == 0) return Strings(EncParam_LowPass_DeNoiseFilter_HD_Prog.length, EncParam_LowPass_DeNoiseFilter_HD_Prog.get_string);
            if (m_iFilterLevel == 1) return Strings(EncParam_LowPass_DeNoiseFilter_HD_Inter.length, EncParam_LowPass_DeNoiseFilter_HD_Inter.get_string);
            return Strings(EncParam_LowPass_DeNoiseFilter_SD.length, EncParam_LowPass_DeNoiseFilter_SD.get_string);
        }

        protected int FilterData(int index)
        {
            if (m_iFilterLevel == 0) return EncParam_LowPass_DeNoiseFilter_HD_Prog.get_data(index);
            if (m_iFilterLevel == 1) return EncParam_LowPass_DeNoiseFilter_HD_Inter.get_data(index);
            return EncParam_LowPass_DeNoiseFilter_SD.get_data(index);
        }

        protected int FilterInd(int data)
        {
            if (m_iFilterLevel == 0) return EncParam_LowPass_DeNoiseFilter_HD_Prog.get_ind(data);
            if (m_iFilterLevel == 1) return EncParam_LowPass_DeNoiseFilter_HD_Inter.get_ind(data);
            return EncParam_LowPass_DeNoiseFilter_SD.get_ind(data);
        }

        /// <summary>The VUI colour description values of a video format (as the still tab sets them).</summary>
        protected static void SetColourDescription(ParseEncParamXml.EncCommonData common, int videoFormat)
        {
            int value = 0;
            // The three fields get a value only when the present flag is 1, and otherwise all are
            // written as 0. Format 1 gives 4, format 2 gives 3 and any other format gives 0, and
            // that same number goes into all three fields.
            if (common.Vui.m_ColorDescriptionPresent == 1)
            {
                switch (videoFormat)
                {
                    case 1: value = 4; break;
                    case 2: value = 3; break;
                    default: value = 0; break;
                }
            }
            common.Vui.m_ColorPrimaries = value;
            common.Vui.m_TransferCharacteristics = value;
            common.Vui.m_MatrixCoEfficients = value;
        }

        /// <summary>Maximum and average bit rate: both at least 5, the average not above the maximum.</summary>
        protected bool CheckBitRate(ChckNumericUpDown max, ChckNumericUpDown avr)
        {
            // The order decides the message. Average 20 with maximum 10 reports ER_23001 even
            // though both are at least 5. Maximum 3 with average 2 passes the first test and
            // reports ER_23006.
            if (avr.Value > max.Value)
            {
                CErrorMessage.Show("ER_23001");
                return false;
            }
            if (avr.Value < 5 || max.Value < 5)
            {
                CErrorMessage.Show("ER_23006");
                return false;
            }
            return true;
        }
    }
}

/*
 * Panel of six labelled inputs for a slide show's movie encode: two bit-rate boxes and four
 * drop-down lists. Callers fill the lists first, setting m_iCodecClass for the quality list and
 * calling SetFilterComboBox for the filter lists. Only after that can they read or set each choice
 * as an index, because SetIndex turns any index outside the current items into no selection. The
 * bit-rate setters clamp values into each box's range, and CheckBitRate shows its own error and
 * returns false when a rule fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// The movie encode settings of a slide show: maximum and average bit rate (x100 kbps), encode
    /// quality, encode style and the low-pass and de-noise filters. The choices are list indexes
    /// (-1 = none); the quality list follows the codec class.
    /// </summary>
    public class UsrCtrl_SlideShow_MovieSetting : UserControl
    {
        /// <summary>
        /// A fixed list whose index is what m_EncodeStyle reads and writes.
        /// </summary>
        private static readonly string[] EncodeStyleString = new string[] { "1 Pass CBR", "1 Pass VBR", "2 Pass VBR", "Fast 2 Pass VBR" };
        private CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        private int iCodecClass = 0;

        private Label label_MaxBitRate = new Label();
        private Label label_AvrBitRate = new Label();
        private Label label_EncodeQuality = new Label();
        private Label label_EncodeStyle = new Label();
        private Label label_LowPassFilter = new Label();
        private Label label_DeNoiseFilter = new Label();
        private ChckNumericUpDown chckNumericUpDown_MaxBitRate = new ChckNumericUpDown();
        private ChckNumericUpDown chckNumericUpDown_AvrBitRate = new ChckNumericUpDown();
        private ComboBox comboBox_EncodeQuality = new ComboBox();
        private ComboBox comboBox_EncodeStyle = new ComboBox();
        private ComboBox comboBox_LowPassFilter = new ComboBox();
        private ComboBox comboBox_DeNoiseFilter = new ComboBox();

        public UsrCtrl_SlideShow_MovieSetting()
        {
            // The rows sit in three columns 260 pixels apart, with two rows each at y 4 and y 33.
            AddRow(label_MaxBitRate, "Max Bit Rate", chckNumericUpDown_MaxBitRate, 0, 4);
            AddRow(label_AvrBitRate, "Average Bit Rate", chckNumericUpDown_AvrBitRate, 0, 33);
            AddRow(label_EncodeQuality, "Encode Quality", comboBox_EncodeQuality, 260, 4);
            AddRow(label_EncodeStyle, "Encode Style", comboBox_EncodeStyle, 260, 33);
            AddRow(label_LowPassFilter, "Low Pass Filter", comboBox_LowPassFilter, 520, 4);
            AddRow(label_DeNoiseFilter, "De-Noise Filter", comboBox_DeNoiseFilter, 520, 33);
            foreach (ChckNumericUpDown num in new ChckNumericUpDown[] { chckNumericUpDown_MaxBitRate, chckNumericUpDown_AvrBitRate })
            {
                num.Minimum = 0;
                // 400 is only the starting ceiling; m_MaxBitRateMaxValue and m_AvrBitRateMaxValue
                // can change it.
                num.Maximum = 400;
                num.Size = new Size(80, 21);
            }
            comboBox_EncodeStyle.Items.AddRange(EncodeStyleString);
            // Set through the property so the quality list is already filled with codec 0's
            // entries.
            m_iCodecClass = 0;
            this.Size = new Size(787, 61);
        }

        private void AddRow(Label label, string text, Control input, int x, int y)
        {
            label.Text = text;
            // The label sits 3 pixels below its input so the text lines up, and the input starts
            // 108 pixels to the right, just past the 105-pixel label.
            label.Location = new Point(x, y + 3);
            label.Size = new Size(105, 18);
            input.Location = new Point(x + 108, y);
            if (input is ComboBox)
            {
                ((ComboBox)input).DropDownStyle = ComboBoxStyle.DropDownList;
                input.Size = new Size(140, 23);
            }
            this.Controls.Add(label);
            this.Controls.Add(input);
        }

        /// <summary>0 AVC, 1 MPEG-2: refills the encode-quality list with the codec's choices.</summary>
        public int m_iCodecClass
        {
            get { return iCodecClass; }
            set
            {
                iCodecClass = value;
                // Clearing the items also clears the selection, so the quality index must be set
                // again after the codec changes.
                comboBox_EncodeQuality.Items.Clear();
                // Any value other than 1 selects the AVC list.
                int length = (value == 1) ? EncParam_MPEG2EncodeQuality.length : EncParam_AVCEncodeQuality.length;
                for (int i = 0; i < length; i++)
                {
                    comboBox_EncodeQuality.Items.Add(value == 1 ? EncParam_MPEG2EncodeQuality.get_string(i) : EncParam_AVCEncodeQuality.get_string(i));
                }
            }
        }

        public int m_EncodeQuality
        {
            get { return comboBox_EncodeQuality.SelectedIndex; }
            set { SetIndex(comboBox_EncodeQuality, value); }
        }

        public int m_EncodeStyle
        {
            get { return comboBox_EncodeStyle.SelectedIndex; }
            set { SetIndex(comboBox_EncodeStyle, value); }
        }

        public int m_LowPassFilter
        {
            get { return comboBox_LowPassFilter.SelectedIndex; }
            set { SetIndex(comboBox_LowPassFilter, value); }
        }

        public int m_DeNoiseFilter
        {
            get { return comboBox_DeNoiseFilter.SelectedIndex; }
            set { SetIndex(comboBox_DeNoiseFilter, value); }
        }

        /// <summary>An index outside the list selects nothing.</summary>
        private static void SetIndex(ComboBox combo, int index)
        {
            // Example: with the four encode styles, index 3 selects the last entry, while 4 or -2
            // selects nothing and reading back gives -1.
            combo.SelectedIndex = (index >= 0 && index < combo.Items.Count) ? index : -1;
        }

        public int m_MaxBitRate
        {
            get { return (int)chckNumericUpDown_MaxBitRate.Value; }
            // Example: with the maximum at 400, setting 500 stores 400 and setting -3 stores 0.
            set { chckNumericUpDown_MaxBitRate.Value = Math.Max(chckNumericUpDown_MaxBitRate.Minimum, Math.Min(chckNumericUpDown_MaxBitRate.Maximum, value)); }
        }

        public int m_AvrBitRate
        {
            get { return (int)chckNumericUpDown_AvrBitRate.Value; }
            set { chckNumericUpDown_AvrBitRate.Value = Math.Max(chckNumericUpDown_AvrBitRate.Minimum, Math.Min(chckNumericUpDown_AvrBitRate.Maximum, value)); }
        }

        public int m_MaxBitRateMaxValue
        {
            get { return (int)chckNumericUpDown_MaxBitRate.Maximum; }
            set { chckNumericUpDown_MaxBitRate.Maximum = value; }
        }

        public int m_AvrBitRateMaxValue
        {
            get { return (int)chckNumericUpDown_AvrBitRate.Maximum; }
            set { chckNumericUpDown_AvrBitRate.Maximum = value; }
        }

        /// <summary>Fills both filter lists: level 0 HD progressive, 1 HD interlaced, else SD.</summary>
        public void SetFilterComboBox(int level)
        {
            // Clearing drops both selections, so set m_LowPassFilter and m_DeNoiseFilter after
            // this call.
            comboBox_LowPassFilter.Items.Clear();
            comboBox_DeNoiseFilter.Items.Clear();
            // Both lists get identical entries, so an index means the same setting in either list.
            // Any level other than 0 or 1 uses the SD list.
            int length = (level == 0) ? EncParam_LowPass_DeNoiseFilter_HD_Prog.length : (level == 1) ? EncParam_LowPass_DeNoiseFilter_HD_Inter.length : EncParam_LowPass_DeNoiseFilter_SD.length;
            for (int i = 0; i < length; i++)
            {
                string text = (level == 0) ? EncParam_LowPass_DeNoiseFilter_HD_Prog.get_string(i) : (level == 1) ? EncParam_LowPass_DeNoiseFilter_HD_Inter.get_string(i) : EncParam_LowPass_DeNoiseFilter_SD.get_string(i);
                comboBox_LowPassFilter.Items.Add(text);
                comboBox_DeNoiseFilter.Items.Add(text);
            }
        }

        /// <summary>
        /// The same rules as the still bit rates: both entered, the average not above the maximum,
        /// and both at least 5.
        /// </summary>
        public bool CheckBitRate()
        {
            // An empty entry is caught by InputLength before any values are compared.
            if (chckNumericUpDown_AvrBitRate.InputLength == 0 || chckNumericUpDown_MaxBitRate.InputLength == 0)
            {
                CErrorMessage.Show("ER_23006");
                return false;
            }
            // Example: an average of 60 with a maximum of 50 fails here, while 50 and 60 go on to
            // the minimum check.
            if (chckNumericUpDown_AvrBitRate.Value > chckNumericUpDown_MaxBitRate.Value)
            {
                CErrorMessage.Show("ER_23001");
                return false;
            }
            // Example: 4 and 50 fail; 5 and 5 pass.
            if (chckNumericUpDown_AvrBitRate.Value < 5 || chckNumericUpDown_MaxBitRate.Value < 5)
            {
                CErrorMessage.Show("ER_23006");
                return false;
            }
            return true;
        }
    }
}

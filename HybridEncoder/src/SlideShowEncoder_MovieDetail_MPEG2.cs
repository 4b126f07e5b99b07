/*
 * Edits the MPEG-2 settings of a movie source: bit rates, encode style, filters, and the GOP,
 * quantisation and slice entries of the video block. BuildRows reads m_iFramerateValue for the
 * Base N range, so it must be set before the dialog is shown. m_iVideoFormat is not read here.
 * CheckValue allows OK only with valid bit rates, and Apply then writes every row back, turning
 * combo positions into stored codes with the table that chose them.
 */
using System;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>The MPEG-2 parameters of one movie source.</summary>
    public class SlideShowEncoder_MovieDetail_MPEG2 : SlideShowEncoder_Detail
    {
        public int m_iFramerateValue = 30;
        public int m_iVideoFormat = 0;

        private ChckNumericUpDown numericUpDown_MaxBitRate, numericUpDown_AvrBitRate, numericUpDown_BaseN;
        private ComboBox comboBox_EncodeQuality, comboBox_EncodeStyle, comboBox_LowPass, comboBox_DeNoise, comboBox_GOPType, comboBox_MPattern, comboBox_SceneChange, comboBox_QMatrix, comboBox_SliceNum;

        public SlideShowEncoder_MovieDetail_MPEG2(SlideShowEncoder.SlideShowEncodeParam param, int filterLevel)
            : base(param, filterLevel)
        {
            this.Text = "Movie Parameter (MPEG-2)";
        }

        /// <summary>The largest GOP length N: 15 at 30 or 60 frames a second, 12 otherwise.</summary>
        public int GetMaxBaseN()
        {
            // Example: at 24 or 25 frames a second the limit is 12, so a stored N of 15 shows as
            // 12 and OK writes 12 back.
            return (m_iFramerateValue == 30 || m_iFramerateValue == 60) ? 15 : 12;
        }

        protected override void BuildRows()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            numericUpDown_MaxBitRate = AddNumber("Max Bit Rate (x100kbps)", 0, 400, m_Param.m_iMaxBitRate);
            numericUpDown_AvrBitRate = AddNumber("Average Bit Rate (x100kbps)", 0, 400, m_Param.m_iAvrBitRate);
            // get_ind turns the stored mode into a position, and Apply turns the position back
            // with get_data of the same table.
            comboBox_EncodeQuality = AddCombo("Encode Quality", Strings(EncParam_MPEG2EncodeQuality.length, EncParam_MPEG2EncodeQuality.get_string), EncParam_MPEG2EncodeQuality.get_ind(block.Initial.m_Encodemode));
            comboBox_EncodeStyle = AddCombo("Encode Style", EncodeStyleString, m_Param.m_iEncodeStyle);
            comboBox_LowPass = AddCombo("Low Pass Filter", FilterStrings(), FilterInd(block.Common.Filter.m_LowPassFilter));
            comboBox_DeNoise = AddCombo("De-Noise Filter", FilterStrings(), FilterInd(block.Common.Filter.m_DeNoiseFilter));
            // The stored GOP type is the index itself, 0 Closed and 1 Open. AddCombo pulls any
            // other value to the nearer entry.
            comboBox_GOPType = AddCombo("GOP Type", new string[] { "Closed GOP", "Open GOP" }, block.MPEG2.m_GOPType);
            comboBox_MPattern = AddCombo("M Pattern", Strings(EncParam_MPEG2MPattern.length, EncParam_MPEG2MPattern.get_string), EncParam_MPEG2MPattern.get_ind(block.MPEG2.m_MPattern));
            numericUpDown_BaseN = AddNumber("Base N", 1, GetMaxBaseN(), block.MPEG2.m_DefaultN);
            comboBox_SceneChange = AddCombo("Scene Change Detection", OffOnString, block.MPEG2.m_SceneChangeDetection);
            comboBox_QMatrix = AddCombo("QMatrix", Strings(EncParam_QMatrix.length, EncParam_QMatrix.get_string), EncParam_QMatrix.get_ind(block.MPEG2.m_QMatrix));
            comboBox_SliceNum = AddCombo("Slice Number", Strings(EncParam_MPEG2SliceNum.length, EncParam_MPEG2SliceNum.get_string), EncParam_MPEG2SliceNum.get_ind(block.MPEG2.m_SliceNum));
        }

        protected override bool CheckValue()
        {
            return CheckBitRate(numericUpDown_MaxBitRate, numericUpDown_AvrBitRate);
        }

        protected override void Apply()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            m_Param.m_iMaxBitRate = (int)numericUpDown_MaxBitRate.Value;
            m_Param.m_iAvrBitRate = (int)numericUpDown_AvrBitRate.Value;
            m_Param.m_iEncodeStyle = comboBox_EncodeStyle.SelectedIndex;
            block.Initial.m_Encodemode = EncParam_MPEG2EncodeQuality.get_data(comboBox_EncodeQuality.SelectedIndex);
            block.Common.Filter.m_LowPassFilter = FilterData(comboBox_LowPass.SelectedIndex);
            block.Common.Filter.m_DeNoiseFilter = FilterData(comboBox_DeNoise.SelectedIndex);
            // Combo positions are stored as they are, so the GOP type and scene change flag are
            // always written as 0 or 1.
            block.MPEG2.m_GOPType = comboBox_GOPType.SelectedIndex;
            block.MPEG2.m_MPattern = EncParam_MPEG2MPattern.get_data(comboBox_MPattern.SelectedIndex);
            // A stored N above GetMaxBaseN was already clamped when the row was built, so the
            // value written here is never above that limit.
            block.MPEG2.m_DefaultN = (int)numericUpDown_BaseN.Value;
            block.MPEG2.m_SceneChangeDetection = comboBox_SceneChange.SelectedIndex;
            // A user-defined preset (2 to 5) stays as stored while "User Define" stays chosen.
            int qmatrix = EncParam_QMatrix.get_data(comboBox_QMatrix.SelectedIndex);
            // Example: when the chosen data is 2, a stored 4 is kept, while a stored 0 or 1
            // becomes 2. Any other chosen data always replaces the stored value.
            if (!(qmatrix == 2 && block.MPEG2.m_QMatrix >= 2 && block.MPEG2.m_QMatrix <= 5))
            {
                block.MPEG2.m_QMatrix = qmatrix;
            }
            // The slice count is turned from a position into a code through the same table that
            // built the combo.
            block.MPEG2.m_SliceNum = EncParam_MPEG2SliceNum.get_data(comboBox_SliceNum.SelectedIndex);
        }
    }
}

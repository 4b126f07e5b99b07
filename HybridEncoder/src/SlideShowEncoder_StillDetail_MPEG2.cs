/*
 * Editor for one still picture's MPEG-2 encode settings. BuildRows adds one combo per setting,
 * reading its starting value from the shared m_Param and its video block, and Apply writes the
 * chosen entries back into the same objects. Encode style moves as a plain list index, while
 * filters, QMatrix and slice number are converted between stored data values and list indexes. The
 * combo fields are assigned only in BuildRows, so BuildRows must run before Apply reads them.
 */
using System;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>The MPEG-2 parameters of one still picture.</summary>
    public class SlideShowEncoder_StillDetail_MPEG2 : SlideShowEncoder_Detail
    {
        private ComboBox comboBox_EncodeStyle, comboBox_LowPass, comboBox_DeNoise, comboBox_QMatrix, comboBox_SliceNum;

        /// <summary>
        /// filterLevel goes to the base constructor unchanged; this constructor only sets the
        /// window title.
        /// </summary>
        public SlideShowEncoder_StillDetail_MPEG2(SlideShowEncoder.SlideShowEncodeParam param, int filterLevel)
            : base(param, filterLevel)
        {
            this.Text = "Still Picture Parameter (MPEG-2)";
        }

        protected override void BuildRows()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            // Encode style is stored as a list index, so Apply can copy SelectedIndex straight
            // back; the other rows convert data values to indexes here and back again in Apply.
            comboBox_EncodeStyle = AddCombo("Encode Style", EncodeStyleString, m_Param.m_iEncodeStyle);
            comboBox_LowPass = AddCombo("Low Pass Filter", FilterStrings(), FilterInd(block.Common.Filter.m_LowPassFilter));
            comboBox_DeNoise = AddCombo("De-Noise Filter", FilterStrings(), FilterInd(block.Common.Filter.m_DeNoiseFilter));
            comboBox_QMatrix = AddCombo("QMatrix", Strings(EncParam_QMatrix.length, EncParam_QMatrix.get_string), EncParam_QMatrix.get_ind(block.MPEG2.m_QMatrix));
            comboBox_SliceNum = AddCombo("Slice Number", Strings(EncParam_MPEG2SliceNum.length, EncParam_MPEG2SliceNum.get_string), EncParam_MPEG2SliceNum.get_ind(block.MPEG2.m_SliceNum));
        }

        protected override void Apply()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            // Read directly, so a combo with nothing selected stores -1.
            m_Param.m_iEncodeStyle = comboBox_EncodeStyle.SelectedIndex;
            block.Common.Filter.m_LowPassFilter = FilterData(comboBox_LowPass.SelectedIndex);
            block.Common.Filter.m_DeNoiseFilter = FilterData(comboBox_DeNoise.SelectedIndex);
            // A user-defined preset (2 to 5) stays as stored while "User Define" stays chosen.
            int qmatrix = EncParam_QMatrix.get_data(comboBox_QMatrix.SelectedIndex);
            // Example: if the stored value is 4 and the chosen entry's data is 2, the 4 is kept;
            // if the stored value is 0, or the chosen data is anything but 2, the chosen data
            // overwrites it.
            if (!(qmatrix == 2 && block.MPEG2.m_QMatrix >= 2 && block.MPEG2.m_QMatrix <= 5))
            {
                block.MPEG2.m_QMatrix = qmatrix;
            }
            block.MPEG2.m_SliceNum = EncParam_MPEG2SliceNum.get_data(comboBox_SliceNum.SelectedIndex);
        }
    }
}

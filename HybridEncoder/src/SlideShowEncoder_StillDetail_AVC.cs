/*
 * Edits the H.264/AVC settings of a still picture: encode style, filters, and the high-profile,
 * slice, deblocking and VUI entries. There are no bit-rate rows and CheckValue is not overridden,
 * so OK always applies and closes. Apply reads m_iVideoFormat for the colour description, and
 * m_iFramerateValue is not read here.
 */
using System;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>The H.264/AVC parameters of one still picture.</summary>
    public class SlideShowEncoder_StillDetail_AVC : SlideShowEncoder_Detail
    {
        public int m_iFramerateValue = 30;
        public int m_iVideoFormat = 0;

        private ComboBox comboBox_EncodeStyle, comboBox_LowPass, comboBox_DeNoise, comboBox_MPattern, comboBox_DctSize, comboBox_ScalingList, comboBox_MaxSlice, comboBox_Deblocking, comboBox_ColorDescription;
        private ChckNumericUpDown numericUpDown_Alpha, numericUpDown_Beta;

        public SlideShowEncoder_StillDetail_AVC(SlideShowEncoder.SlideShowEncodeParam param, int filterLevel)
            : base(param, filterLevel)
        {
            this.Text = "Still Picture Parameter (H.264/AVC)";
        }

        protected override void BuildRows()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            comboBox_EncodeStyle = AddCombo("Encode Style", EncodeStyleString, m_Param.m_iEncodeStyle);
            comboBox_LowPass = AddCombo("Low Pass Filter", FilterStrings(), FilterInd(block.Common.Filter.m_LowPassFilter));
            comboBox_DeNoise = AddCombo("De-Noise Filter", FilterStrings(), FilterInd(block.Common.Filter.m_DeNoiseFilter));
            comboBox_MPattern = AddCombo("M Pattern", Strings(EncParam_MPattern.length, EncParam_MPattern.get_string), EncParam_MPattern.get_ind(block.H264AVC.Encoder.m_MPattern));
            comboBox_DctSize = AddCombo("DCT Size", Strings(EncParam_DctSize.length, EncParam_DctSize.get_string), EncParam_DctSize.get_ind(block.H264AVC.HighProfile.m_DctSize));
            comboBox_ScalingList = AddCombo("Scaling List", Strings(EncParam_ScalingListID.length, EncParam_ScalingListID.get_string), EncParam_ScalingListID.get_ind(block.H264AVC.HighProfile.m_ScalinglistID));
            // Only a stored 4 selects "4", and any other stored count shows "1". So OK turns a
            // stored 2, for example, into 1.
            comboBox_MaxSlice = AddCombo("Max Slice Number", new string[] { "1", "4" }, block.H264AVC.MultiSlice.m_MaxSliceNum == 4 ? 1 : 0);
            // The stored mode is the index, so any mode above 1 shows as ON and OK writes it back
            // as 1.
            comboBox_Deblocking = AddCombo("Deblocking", OffOnString, block.H264AVC.Encoder.m_DeblockingMode);
            // Both offsets are limited to -6 through 6. A stored value outside that range shows as
            // the nearer bound, and OK writes that bound back.
            numericUpDown_Alpha = AddNumber("Deblocking Slice Alpha", -6, 6, block.H264AVC.Custom.m_DeblockingSliceAlpha);
            numericUpDown_Beta = AddNumber("Deblocking Slice Beta", -6, 6, block.H264AVC.Custom.m_DeblockingSliceBeta);
            comboBox_ColorDescription = AddCombo("Colour Description", Strings(EncParam_ColorDesctiptionPresent.length, EncParam_ColorDesctiptionPresent.get_string), EncParam_ColorDesctiptionPresent.get_ind(block.Common.Vui.m_ColorDescriptionPresent));
        }

        protected override void Apply()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            m_Param.m_iEncodeStyle = comboBox_EncodeStyle.SelectedIndex;
            block.Common.Filter.m_LowPassFilter = FilterData(comboBox_LowPass.SelectedIndex);
            block.Common.Filter.m_DeNoiseFilter = FilterData(comboBox_DeNoise.SelectedIndex);
            block.H264AVC.Encoder.m_MPattern = EncParam_MPattern.get_data(comboBox_MPattern.SelectedIndex);
            block.H264AVC.HighProfile.m_DctSize = EncParam_DctSize.get_data(comboBox_DctSize.SelectedIndex);
            // A user preset keeps its stored ID (5 to 10) while "User Define" stays chosen.
            int scaling = EncParam_ScalingListID.get_data(comboBox_ScalingList.SelectedIndex);
            // The stored ID is replaced only when the chosen entry's data differs from the data of
            // the entry the stored ID maps to. This is what lets a preset ID survive while its
            // entry stays selected.
            if (scaling != EncParam_ScalingListID.get_data(EncParam_ScalingListID.get_ind(block.H264AVC.HighProfile.m_ScalinglistID)))
            {
                block.H264AVC.HighProfile.m_ScalinglistID = scaling;
            }
            // The slice count is parsed from the shown text, "1" or "4", rather than taken from
            // the index, so the two entries must stay numeric.
            block.H264AVC.MultiSlice.m_MaxSliceNum = Convert.ToInt32(comboBox_MaxSlice.Text);
            block.H264AVC.Encoder.m_DeblockingMode = comboBox_Deblocking.SelectedIndex;
            block.H264AVC.Custom.m_DeblockingSliceAlpha = (int)numericUpDown_Alpha.Value;
            block.H264AVC.Custom.m_DeblockingSliceBeta = (int)numericUpDown_Beta.Value;
            block.Common.Vui.m_ColorDescriptionPresent = EncParam_ColorDesctiptionPresent.get_data(comboBox_ColorDescription.SelectedIndex);
            // SetColourDescription reads the flag written just above, so this call must stay after
            // that line.
            SetColourDescription(block.Common, m_iVideoFormat);
        }
    }
}

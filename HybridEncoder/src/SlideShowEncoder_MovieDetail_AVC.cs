/*
 * Edits the H.264/AVC settings of a movie source: bit rates, encode style, and the filter, GOP,
 * high-profile and VUI entries of the video block. BuildRows reads m_GOPMode and m_iFramerateValue
 * to set the interval range, so the caller must set them before the dialog is shown.
 * m_iVideoFormat is read only in Apply. CheckValue allows OK only with valid bit rates, and Apply
 * then turns each combo position back into stored data through the table that chose it.
 */
using System;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// The H.264/AVC parameters of one movie source. GOP mode 0 (maximum bit rate above 150)
    /// allows intervals under one second, GOP mode 1 up to two seconds.
    /// </summary>
    public class SlideShowEncoder_MovieDetail_AVC : SlideShowEncoder_Detail
    {
        public int m_iFramerateValue = 30;
        public int m_iVideoFormat = 0;
        public int m_GOPMode = 0;

        private ChckNumericUpDown numericUpDown_MaxBitRate, numericUpDown_AvrBitRate, numericUpDown_Interval;
        private ComboBox comboBox_EncodeQuality, comboBox_EncodeStyle, comboBox_LowPass, comboBox_DeNoise, comboBox_MPattern, comboBox_DctSize, comboBox_ScalingList, comboBox_SceneChange, comboBox_GIMode, comboBox_ColorDescription;

        public SlideShowEncoder_MovieDetail_AVC(SlideShowEncoder.SlideShowEncodeParam param, int filterLevel)
            : base(param, filterLevel)
        {
            this.Text = "Movie Parameter (H.264/AVC)";
        }

        /// <summary>The longest default GOP interval, in frames.</summary>
        public int GetMaxInterval()
        {
            // Example: at 30 frames a second, mode 0 gives 29 and mode 1 gives 59. Any mode other
            // than 0 takes the two-second limit.
            return (m_GOPMode == 0) ? m_iFramerateValue - 1 : m_iFramerateValue * 2 - 1;
        }

        protected override void BuildRows()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            numericUpDown_MaxBitRate = AddNumber("Max Bit Rate (x100kbps)", 0, 400, m_Param.m_iMaxBitRate);
            numericUpDown_AvrBitRate = AddNumber("Average Bit Rate (x100kbps)", 0, 400, m_Param.m_iAvrBitRate);
            // get_ind turns a stored code into a combo position, and Apply turns the position back
            // with get_data of the same table. This keeps entries and codes in step.
            comboBox_EncodeQuality = AddCombo("Encode Quality", Strings(EncParam_AVCEncodeQuality.length, EncParam_AVCEncodeQuality.get_string), EncParam_AVCEncodeQuality.get_ind(block.Initial.m_Encodemode));
            comboBox_EncodeStyle = AddCombo("Encode Style", EncodeStyleString, m_Param.m_iEncodeStyle);
            comboBox_LowPass = AddCombo("Low Pass Filter", FilterStrings(), FilterInd(block.Common.Filter.m_LowPassFilter));
            comboBox_DeNoise = AddCombo("De-Noise Filter", FilterStrings(), FilterInd(block.Common.Filter.m_DeNoiseFilter));
            // A stored interval above GetMaxInterval shows as that limit, and OK writes the limit
            // back.
            numericUpDown_Interval = AddNumber("Default Interval (frames)", 1, GetMaxInterval(), block.H264AVC.Gop.m_DefaultIntervelFrame);
            comboBox_MPattern = AddCombo("M Pattern", Strings(EncParam_MPattern.length, EncParam_MPattern.get_string), EncParam_MPattern.get_ind(block.H264AVC.Encoder.m_MPattern));
            comboBox_DctSize = AddCombo("DCT Size", Strings(EncParam_DctSize.length, EncParam_DctSize.get_string), EncParam_DctSize.get_ind(block.H264AVC.HighProfile.m_DctSize));
            comboBox_ScalingList = AddCombo("Scaling List", Strings(EncParam_ScalingListID.length, EncParam_ScalingListID.get_string), EncParam_ScalingListID.get_ind(block.H264AVC.HighProfile.m_ScalinglistID));
            comboBox_SceneChange = AddCombo("Scene Change Detection", OffOnString, block.H264AVC.Encoder.m_SceneChangeDetection);
            comboBox_GIMode = AddCombo("GI Mode", Strings(EncParam_GiMode.length, EncParam_GiMode.get_string), EncParam_GiMode.get_ind(block.H264AVC.Encoder.m_GiMode));
            comboBox_ColorDescription = AddCombo("Colour Description", Strings(EncParam_ColorDesctiptionPresent.length, EncParam_ColorDesctiptionPresent.get_string), EncParam_ColorDesctiptionPresent.get_ind(block.Common.Vui.m_ColorDescriptionPresent));
        }

        protected override bool CheckValue()
        {
            // Only the bit rates are checked, because every other row can only hold values in its
            // own range.
            return CheckBitRate(numericUpDown_MaxBitRate, numericUpDown_AvrBitRate);
        }

        protected override void Apply()
        {
            ParseEncParamXml.VideoBlockData block = m_Param.m_EncParamVideoBlockData;
            m_Param.m_iMaxBitRate = (int)numericUpDown_MaxBitRate.Value;
            m_Param.m_iAvrBitRate = (int)numericUpDown_AvrBitRate.Value;
            m_Param.m_iEncodeStyle = comboBox_EncodeStyle.SelectedIndex;
            block.Initial.m_Encodemode = EncParam_AVCEncodeQuality.get_data(comboBox_EncodeQuality.SelectedIndex);
            block.Common.Filter.m_LowPassFilter = FilterData(comboBox_LowPass.SelectedIndex);
            block.Common.Filter.m_DeNoiseFilter = FilterData(comboBox_DeNoise.SelectedIndex);
            block.H264AVC.Gop.m_DefaultIntervelFrame = (int)numericUpDown_Interval.Value;
            // The maximum interval is only ever raised, never lowered, so it stays at least the
            // default. Example: a stored maximum of 15 with a new default of 29 becomes 29, while
            // a stored 60 stays 60.
            block.H264AVC.Gop.m_MaxIntervalFrame = Math.Max(block.H264AVC.Gop.m_MaxIntervalFrame, (int)numericUpDown_Interval.Value);
            block.H264AVC.Encoder.m_MPattern = EncParam_MPattern.get_data(comboBox_MPattern.SelectedIndex);
            block.H264AVC.HighProfile.m_DctSize = EncParam_DctSize.get_data(comboBox_DctSize.SelectedIndex);
            int scaling = EncParam_ScalingListID.get_data(comboBox_ScalingList.SelectedIndex);
            // The stored ID is rewritten only when the chosen entry's data differs from the data
            // of the entry the stored ID maps to. So while that entry stays selected, the stored
            // ID is kept even if it differs from the entry's own data.
            if (scaling != EncParam_ScalingListID.get_data(EncParam_ScalingListID.get_ind(block.H264AVC.HighProfile.m_ScalinglistID)))
            {
                block.H264AVC.HighProfile.m_ScalinglistID = scaling;
            }
            block.H264AVC.Encoder.m_SceneChangeDetection = comboBox_SceneChange.SelectedIndex;
            block.H264AVC.Encoder.m_GiMode = EncParam_GiMode.get_data(comboBox_GIMode.SelectedIndex);
            block.Common.Vui.m_ColorDescriptionPresent = EncParam_ColorDesctiptionPresent.get_data(comboBox_ColorDescription.SelectedIndex);
            // SetColourDescription reads the present flag written just above, so the three colour
            // fields follow the new choice and not the old one.
            SetColourDescription(block.Common, m_iVideoFormat);
        }
    }
}

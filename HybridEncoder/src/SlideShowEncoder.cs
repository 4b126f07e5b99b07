/*
 * Writes the .spi duration files for a slideshow job and resets or reloads the still-image and
 * movie encoding controls on the job form. CreateSpiFile takes one of four paths, set by the
 * slideshow type (header "TS" or "BS") and by whether the encode mode text is "Single BS". It
 * writes one file, or one file per entry of EncParamList, and reads SourceDataList and
 * WriteParseSencXml, which InitProjectSetting recreates. InitProjectSetting fills the format and
 * profile lists and then runs InitMPEG2Param and InitAVCParam. SetStillMPEG2Param and
 * SetStillAVCParam load a saved parameter set back into the same controls. The static frame rate
 * in CVideoConfigManage_Class drives the GOP interval limits, the sec:frame texts and the base N
 * value.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace HybridEncoder
{
    public partial class SlideShowEncoder : Form
    {
        /// <summary>
        /// Returns false at the first WriteSpiFile that fails, so files written before it stay on
        /// disk; returns true once every file on the chosen path is written. Each SpiFile gets a
        /// header string, a list of durations and a file name before WriteSpiFile is called.
        /// </summary>
        private bool CreateSpiFile()
        {
            int i = 0;
            string filename_spi_Header = "";
            string filename_spi = "";
            // Index 0 is the TS path; every other index, including -1 when nothing is selected,
            // takes the BS branch below.
            if (comboBox_SlideShowType.SelectedIndex == 0)//TS
            {
                filename_spi_Header = "TS";
                // The choice is made by comparing the selected item's display text, so any other
                // mode text falls into the per-parameter loop.
                if (comboBox_EncodeMode.SelectedItem.ToString() == "Single BS")
                {
                    // The name comes from GetReviewFileName with index 0, and ".spi" is appended
                    // below.
                    filename_spi = GetReviewFileName(false, 0);
                    SpiFile MakeSlideShowSpiFile = new SpiFile();
                    MakeSlideShowSpiFile.m_SpiHeader = filename_spi_Header;
                    // One duration per source unit, in list order, taken from that unit's
                    // m_iTimeDurationFrame.
                    foreach (CommonCtrlLib.ParseSencXml.SourceDataUnit sdu in SourceDataList)
                    {
                        MakeSlideShowSpiFile.m_iDurationList.Add(sdu.m_iTimeDurationFrame);
                    }                    
                    // The last entry is overwritten with 1 whatever its source duration was. For
                    // example, sources of 30, 60 and 90 frames give the list 30, 60, 1.
                    MakeSlideShowSpiFile.m_iDurationList[SourceDataList.Count - 1] = 1;
                    MakeSlideShowSpiFile.m_Filename = filename_spi + ".spi";
                    if (!MakeSlideShowSpiFile.WriteSpiFile())
                    {
                        return false;
                    }
                }
                else
                {
                    i = 0;
                    // Writes one file per entry of EncParamList, passing the running index i to
                    // GetReviewFileName so each file gets its own name. Each file holds the single
                    // duration 1. An empty EncParamList writes nothing, and the method still
                    // returns true.
                    foreach (SlideShowEncodeParam param in EncParamList)
                    {
                        filename_spi = GetReviewFileName(false, i);
                        SpiFile MakeSlideShowSpiFile = new SpiFile();
                        MakeSlideShowSpiFile.m_SpiHeader = filename_spi_Header;
                        MakeSlideShowSpiFile.m_iDurationList.Add(1);
                        MakeSlideShowSpiFile.m_Filename = filename_spi + ".spi";
                        if (!MakeSlideShowSpiFile.WriteSpiFile())
                        {
                            return false;
                        }
                        i++;
                    }
                }
            }
            else//BS
            {
                filename_spi_Header = "BS";
                if (comboBox_EncodeMode.SelectedItem.ToString() == "Single BS")
                {
                    string file_ext = null;
                    // Codec class 0 selects ".bsf"; any other value selects ".m2v". The extension
                    // sits before ".spi", so the name ends in, for example, "<prefix>.m2v.spi".
                    if (WriteParseSencXml.m_iCodecClass == 0) // AVC
                    {
                        file_ext = ".bsf";
                    }
                    else
                    {
                        file_ext = ".m2v";
                    }
                    // The base name is the stream folder, a backslash and the prefix, all read
                    // from WriteParseSencXml rather than from GetReviewFileName.
                    filename_spi = WriteParseSencXml.GetStreamPathFullName() + "\\" + WriteParseSencXml.m_FilenamePrefix;
                    SpiFile MakeSlideShowSpiFile = new SpiFile();
                    MakeSlideShowSpiFile.m_SpiHeader = filename_spi_Header;
                    // The Coded mode writes a single duration of 1. The Batch mode writes one 1
                    // per EncParamList entry and adds "_final" to the name. For example, four
                    // entries give 1,1,1,1 in "<prefix>_final.bsf.spi" for codec class 0.
                    if (comboBox_SlideShowMode.SelectedIndex == 1)//Coded
                    {
                        MakeSlideShowSpiFile.m_iDurationList.Add(1);
                    }
                    else//Batch
                    {
                        foreach (SlideShowEncodeParam param in EncParamList)
                        {
                            MakeSlideShowSpiFile.m_iDurationList.Add(1);
                        }                        
                        filename_spi = WriteParseSencXml.GetStreamPathFullName() + "\\" + WriteParseSencXml.m_FilenamePrefix + "_final";
                    }
                    MakeSlideShowSpiFile.m_Filename = filename_spi + file_ext + ".spi";
                    if (!MakeSlideShowSpiFile.WriteSpiFile())
                    {
                        return false;
                    }
                }
                else
                {
                    // This is the same per-parameter loop as the TS branch; only the header
                    // differs.
                    i = 0;
                    foreach (SlideShowEncodeParam param in EncParamList)
                    {
                        filename_spi = GetReviewFileName(false, i);
                        SpiFile MakeSlideShowSpiFile = new SpiFile();
                        MakeSlideShowSpiFile.m_SpiHeader = filename_spi_Header;
                        MakeSlideShowSpiFile.m_iDurationList.Add(1);
                        MakeSlideShowSpiFile.m_Filename = filename_spi + ".spi";
                        if (!MakeSlideShowSpiFile.WriteSpiFile())
                        {
                            return false;
                        }
                        i++;
                    }
                }
            }
            return true;
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads the job list from usrCtrl_JobList1 using the stored search mode, the search
            // name and the search box text, and passes the result to SetDataCountCheck.
            SetDataCountCheck(usrCtrl_JobList1.GetVENCFile(m_bSerachModeFolder, m_SerachName, true, null, false, textBox_Search.Text));
        }
        private void button_New_Click(object sender, EventArgs e)
        {
            // Resets every setting first. The buttons and tabs below are then set for a fresh,
            // unsaved project, with delete and save disabled.
            InitProjectSetting();

            button_Delete.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled = false;

            tabControl_StillImageJob.SelectedIndex = 0;
            // The still-image tab control fills the form and the monitor tab control is hidden, so
            // only the job editor shows.
            tabControl_StillImage.Dock = DockStyle.Fill;
            tabControl_Monitor.Visible = false;
            tabControl_StillImage.Visible = true;
            button_Cancel.Enabled = true;
            // The second page of the still-image tabs stays disabled for a new project, and the
            // first page is selected.
            tabControl_StillImage.TabPages[1].Enabled = false;
            tabControl_StillImage.SelectedIndex = 0;
            tabControl_StillImageJob.SelectedIndex = 0;
            this.Refresh();
        }

        private void InitProjectSetting()
        {
            button_Update.Enabled = false;
            // Disables every job page and then re-enables page 0, so only the first page can be
            // reached until later steps enable more.
            for (int i = 0; i < tabControl_StillImageJob.TabCount; i++)
            {
                tabControl_StillImageJob.TabPages[i].Enabled = false;
            }
            tabControl_StillImageJob.TabPages[0].Enabled = true;
            tabControl_StillImageJob.Refresh();
            // Uses the first configured senc file path when the list has one, and otherwise leaves
            // the box empty.
            if (BAEVX1000.CParseIni.m_Senc_file_pathname_List.Count > 0)
            {
                textBox_XML.Text = BAEVX1000.CParseIni.m_Senc_file_pathname_List[0];
            }
            else
            {
                textBox_XML.Text = "";
            }
            this.numTextBox_JobID.Text = "ID001";
            textBox_Content.Text = "";
            textBox_ProjectData.Text = BAEVX1000.CParseIni.m_Projectdata_pathname;
            textBox_Prefix.Text = "";
            textBox_Dest.Text = BAEVX1000.CParseIni.m_OutputStream_pathname;
            comboBox_SlideShowType.SelectedIndex = 0;//TS
            comboBox_SlideShowMode.SelectedIndex = 0;//Batch

            comboBox_CodecClass.SelectedIndex = 0;
            //VideoFormat
            comboBox_VideoFormat.Items.Clear();
            // The format list is refilled before index 2 is selected, because the selected index
            // must fall within the items just added.
            foreach (string str in CVideoConfigManage_Class.m_VideoFormatBDMV_String)
            {
                comboBox_VideoFormat.Items.Add(str);
            }
            checkBox_Bitmap_Display_Movie.Checked = false;
            checkBox_Bitmap_Display_Picture.Checked = false;
            comboBox_VideoFormat.SelectedIndex = 2;
            comboBox_AspectRatio.SelectedIndex = 1;
            //Profile
            comboBox_ProfileLevel.Items.Clear();
            // Profile levels come from ConvertData by index, and the last one is selected.
            for (int i = 0; i < CommonCtrlLib.ConvertData.GetAVCProfileLevelLength(); i++)
            {
                comboBox_ProfileLevel.Items.Add(CommonCtrlLib.ConvertData.GetAVCProfileLevelString(i));
            }
            // This has to run before InitAVCParam, which reads comboBox_ProfileLevel.SelectedIndex
            // to choose the default scaling list.
            comboBox_ProfileLevel.SelectedIndex = comboBox_ProfileLevel.Items.Count - 1;

            // Both helpers write the shared usrCtrl_SlideShow_MovieSetting1 codec class. Because
            // AVC runs second, its value 0 is the one that remains.
            InitMPEG2Param();
            InitAVCParam();

            comboBox_EncodeMode.SelectedIndex = 0;
            radioButton_StillImage.Checked = true;
            radioButton_StillImage.Enabled = true;

            // Fresh lists and a fresh WriteParseSencXml replace any earlier job data.
            // CreateSpiFile later reads these objects.
            EncParamList = new System.Collections.Generic.List<SlideShowEncodeParam>();
            SourceDataList = new System.Collections.Generic.List<CommonCtrlLib.ParseSencXml.SourceDataUnit>();
            this.usrCtrl_StillPictureSelect1.m_SelectFileName = "";
            this.usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode = "00:00:00:01";
            this.SourceDataUnit = new CommonCtrlLib.ParseSencXml.SourceDataUnit();
            listView_SourceData.Items.Clear();
            listView_ReviewData.Items.Clear();
            this.usrCtrl_StillPictureSelect1.Clear();
            this.usrCtrl_SourceSelect_SlideShow1.Clear();
            WriteParseSencXml = new CommonCtrlLib.ParseSencXml();
        }
        /// <summary>
        /// Level 1 uses the HD_Inter table, level 0 uses the HD_Prog table, and any other value
        /// uses the SD table. Both combos get the same strings in the same order, so one index
        /// means the same entry in each.
        /// </summary>
        private void SetFilterComboBox(int FilterLevel)
        {
            comboBox_LowPassFilter.Items.Clear();
            comboBox_DeNoise.Items.Clear();
            if (FilterLevel == 1)
            {
                for (int i = 0; i < CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.length; i++)
                {
                    comboBox_LowPassFilter.Items.Add(CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.get_string(i));
                    comboBox_DeNoise.Items.Add(CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.get_string(i));
                }
            }
            else if (FilterLevel == 0)
            {
                for (int i = 0; i < CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.length; i++)
                {
                    comboBox_LowPassFilter.Items.Add(CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.get_string(i));
                    comboBox_DeNoise.Items.Add(CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.get_string(i));
                }
            }
            else
            {
                for (int i = 0; i < CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.length; i++)
                {
                    comboBox_LowPassFilter.Items.Add(CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.get_string(i));
                    comboBox_DeNoise.Items.Add(CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.get_string(i));
                }
            }
        }
        private void InitMPEG2Param()
        {
            // bSetEncParam is true while the MPEG-2 defaults are written and is set back to false
            // at the end.
            bSetEncParam = true;
            // Codec class 1 is given to the shared movie setting control, together with quality 0
            // and style 2.
            this.usrCtrl_SlideShow_MovieSetting1.m_iCodecClass = 1;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality = 0;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = 2;

            // The filter combos are rebuilt for the current filter level before index 0 is
            // selected, in both this form and the movie setting control.
            SetFilterComboBox(GetFilterSettingLevel());
            this.usrCtrl_SlideShow_MovieSetting1.SetFilterComboBox(GetFilterSettingLevel());
            this.usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter = 0;
            this.comboBox_LowPassFilter.SelectedIndex = 0;
            this.usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter = 0;
            this.comboBox_DeNoise.SelectedIndex = 0;
            //Still
            comboBox_SliceNum_Still.SelectedIndex = 0;
            comboBox_QMatrix_Still.SelectedIndex = 0;
            comboBox_QMatrix_UserDefine_Still.SelectedIndex = 0;
            comboBox_UserDefineID_QMatrix_Still.SelectedIndex = 0;
            //Movie
            comboBox_GOPType_Movie.SelectedIndex = 0;
            comboBox_MPattern_MPEG2_Movie.SelectedIndex = 0;
            // Maximum is assigned before Value, so base N becomes both the cap and the current
            // value.
            chckNumericUpDown_baseN_Movie.Maximum = GetBaseN();
            chckNumericUpDown_baseN_Movie.Value = GetBaseN();
            comboBox_SceneChange_Movie.SelectedIndex = 1;
            comboBox_MQW_Movie.SelectedIndex = 0;
            comboBox_QMatrix_Movie.SelectedIndex = 0;
            comboBox_UserDefine_QMatrix_Movie.SelectedIndex = 0;
            comboBox_DetectSceneChange_Movie.SelectedIndex = 1;
            comboBox_UserDefineID_QMatrix_Movie.SelectedIndex = 0;
            comboBox_SliceNum_Movie.SelectedIndex = 1;

            bSetEncParam = false;
        }
        private int GetBaseN()
        {
            // Returns 15 when the frame rate value is 30 or 60, and 12 for any other value. For
            // example, 24 gives 12 and 60 gives 15.
            int Base = 12;
            int frameCount = CVideoConfigManage_Class.m_iFrameRateValue;
            if (frameCount == 30 || frameCount == 60)
            {
                Base = 15;
            }
            return Base;
        }
        private void SetStillMPEG2Param(SlideShowEncodeParam EncParam)
        {
            // Copies a saved MPEG-2 parameter set into the still-page controls and the shared
            // movie setting control, with bSetEncParam true for the duration.
            bSetEncParam = true;

            this.chckNumericUpDown_StillMaxBitRate.Value = EncParam.m_iMaxBitRate;
            this.chckNumericUpDown_StillAveBitRate.Value = EncParam.m_iAvrBitRate;
            this.usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate = EncParam.m_iMaxBitRate;
            this.usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate = EncParam.m_iAvrBitRate;
            this.usrCtrl_SlideShow_MovieSetting1.m_iCodecClass = 1;
            // The stored encode mode is turned into a combo index through
            // EncParam_MPEG2EncodeQuality.get_ind.
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality = CommonCtrlLib.EncParam_MPEG2EncodeQuality.get_ind(EncParam.m_EncParamVideoBlockData.Initial.m_Encodemode);
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = EncParam.m_iEncodeStyle;
            int low = 0, den = 0;
            // Filter values are turned into indices using the table that matches the current
            // filter level. Any level other than 0, 1 or 2 falls back to index 0 for both filters.
            switch (GetFilterSettingLevel())
            {
                case 0:
                    low = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter);
                    den = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter);
                    break;
                case 1:
                    low = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter);
                    den = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter);
                    break;
                case 2:
                    low = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter);
                    den = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter);
                    break;
                default:
                    low = 0;
                    den = 0;
                    break;
            }
            this.usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter = low;
            this.comboBox_LowPassFilter.SelectedIndex = low;
            this.usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter = den;
            this.comboBox_DeNoise.SelectedIndex = den;
            // The slice count is stored starting at 1 and the combo starts at 0. For example, 2
            // slices give index 1.
            this.comboBox_SliceNum_Still.SelectedIndex = EncParam.m_EncParamVideoBlockData.MPEG2.m_SliceNum - 1;
            this.comboBox_QMatrix_Still.SelectedIndex = CommonCtrlLib.EncParam_QMatrix.get_ind(EncParam.m_EncParamVideoBlockData.MPEG2.m_QMatrix);
            this.comboBox_QMatrix_UserDefine_Still.SelectedIndex = EncParam.m_EncParamVideoBlockData.MPEG2.m_UserDefineQMatrixId;
            // QMatrix values 2 through 5 all show as the entry for 2. When UserDefineQMatrixSet is
            // 0, the user-define combo shows m_QMatrix - 2 (4 gives index 2); otherwise it shows
            // index 4.
            if (EncParam.m_EncParamVideoBlockData.MPEG2.m_QMatrix >= 2 && EncParam.m_EncParamVideoBlockData.MPEG2.m_QMatrix <= 5)
            {
                this.comboBox_QMatrix_Still.SelectedIndex = CommonCtrlLib.EncParam_QMatrix.get_ind(2);
                if (EncParam.m_EncParamVideoBlockData.MPEG2.m_UserDefineQMatrixSet == 0)
                {
                    this.comboBox_QMatrix_UserDefine_Still.SelectedIndex = EncParam.m_EncParamVideoBlockData.MPEG2.m_QMatrix - 2;
                }
                else
                {
                    this.comboBox_QMatrix_UserDefine_Still.SelectedIndex = 4;
                }
            }
            else
            {
                this.comboBox_QMatrix_Still.SelectedIndex = CommonCtrlLib.EncParam_QMatrix.get_ind(EncParam.m_EncParamVideoBlockData.MPEG2.m_QMatrix);
            }
            // The stored ID starts at 1, so ID 1 maps to index 0.
            this.comboBox_UserDefineID_QMatrix_Still.SelectedIndex = EncParam.m_EncParamVideoBlockData.MPEG2.m_UserDefineQMatrixId - 1;

            bSetEncParam = false;
        }
        private void SetStillAVCParam(SlideShowEncodeParam EncParam)
        {
            // Follows the same loading pattern as SetStillMPEG2Param, but uses the AVC fields and
            // the AVC quality table, and sets codec class 0.
            bSetEncParam = true;
            //Still
            this.chckNumericUpDown_StillMaxBitRate.Value = EncParam.m_iMaxBitRate;
            this.chckNumericUpDown_StillAveBitRate.Value = EncParam.m_iAvrBitRate;
            this.usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate = EncParam.m_iMaxBitRate;
            this.usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate = EncParam.m_iAvrBitRate;
            this.usrCtrl_SlideShow_MovieSetting1.m_iCodecClass = 0;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality = CommonCtrlLib.EncParam_AVCEncodeQuality.get_ind(EncParam.m_EncParamVideoBlockData.Initial.m_Encodemode);
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = EncParam.m_iEncodeStyle;
            int low = 0, den = 0;
            switch (GetFilterSettingLevel())
            {
                case 0:
                    low = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter);
                    den = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Prog.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter);
                    break;
                case 1:
                    low = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter);
                    den = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_HD_Inter.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter);
                    break;
                case 2:
                    low = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter);
                    den = CommonCtrlLib.EncParam_LowPass_DeNoiseFilter_SD.get_ind(EncParam.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter);
                    break;
                default:
                    low = 0;
                    den = 0;
                    break;
            }
            this.usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter = low;
            this.comboBox_LowPassFilter.SelectedIndex = low;
            this.usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter = den;
            this.comboBox_DeNoise.SelectedIndex = den;
            this.comboBox_DctSize_Still.SelectedIndex = CommonCtrlLib.EncParam_DctSize.get_ind(EncParam.m_EncParamVideoBlockData.H264AVC.HighProfile.m_DctSize);
            this.comboBox_ScalingList_Still.SelectedIndex = CommonCtrlLib.EncParam_ScalingListID.get_ind(EncParam.m_EncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID);
            // Scaling list IDs 5 through 10 map to user-define indices 0 through 5 (7 gives 2)
            // when the user-defined set is 0; otherwise index 6 is shown.
            if (EncParam.m_EncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID >= 5 && EncParam.m_EncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID <= 10)
            {
                if (EncParam.m_EncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistSet == 0)
                {
                    this.comboBox_Scaling_UserDefine_Still.SelectedIndex = EncParam.m_EncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID - 5;
                }
                else
                {
                    this.comboBox_Scaling_UserDefine_Still.SelectedIndex = 6;
                }
            }
            this.comboBox_Scaling_UserDefineID_Still.SelectedIndex = EncParam.m_EncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistId - 1;
            this.comboBox_MPattern_Still.SelectedIndex = CommonCtrlLib.EncParam_MPattern.get_ind(EncParam.m_EncParamVideoBlockData.H264AVC.Encoder.m_MPattern);
            // Only a video signal type of 1 checks the box; any other value clears it.
            if (EncParam.m_EncParamVideoBlockData.Common.Vui.m_VideoSignalType == 1)
            {
                this.checkBox_VideoSignal_Still.Checked = true;
            }
            else
            {
                this.checkBox_VideoSignal_Still.Checked = false;
            }
            // A max slice number of 4 selects index 1, and any other number selects index 0. An
            // exception from the selection is caught and ignored, so the rest of the values still
            // load.
            try
            {
                if (EncParam.m_EncParamVideoBlockData.H264AVC.MultiSlice.m_MaxSliceNum == 4)
                {
                    this.comboBox_MaxSlice_Still.SelectedIndex = 1;
                }
                else
                {
                    this.comboBox_MaxSlice_Still.SelectedIndex = 0;
                }
            }
            catch
            {
            }
            this.comboBox_VideoFormat_Still.SelectedIndex = CommonCtrlLib.EncParam_VideoFormat.get_ind(EncParam.m_EncParamVideoBlockData.Common.Vui.m_VideoFormat);
            this.comboBox_ColorDescription_Still.SelectedIndex = CommonCtrlLib.EncParam_ColorDesctiptionPresent.get_ind(EncParam.m_EncParamVideoBlockData.Common.Vui.m_ColorDescriptionPresent);
            // Deblocking mode 1 enables and checks the still deblocking group. Any other mode
            // disables the group, clears the box and disables deblockingSet1_Still. Alpha and beta
            // are loaded in both cases.
            if (EncParam.m_EncParamVideoBlockData.H264AVC.Encoder.m_DeblockingMode == 1)
            {
                groupBox_Deblocking_Still.Enabled = true;
                checkBox_Deblocking_Still.Checked = true;
            }
            else
            {
                groupBox_Deblocking_Still.Enabled = false;
                checkBox_Deblocking_Still.Checked = false;
                this.deblockingSet1_Still.Enabled = false;
            }
            this.deblockingSet1_Still.m_DebAlpha = EncParam.m_EncParamVideoBlockData.H264AVC.Custom.m_DeblockingSliceAlpha;
            this.deblockingSet1_Still.m_DebBeta = EncParam.m_EncParamVideoBlockData.H264AVC.Custom.m_DeblockingSliceBeta;

            bSetEncParam = false;
        }
        private void InitAVCParam()
        {
            // Sets the AVC defaults for both the still and movie pages, with bSetEncParam held
            // true. The VUI, video signal and deblocking groups start disabled.
            bSetEncParam = true;
            //VideoSignalType・ColorDescription
            this.groupBox_VUI_Movie.Enabled = false;
            this.groupBox_VideoSignal_Still.Enabled = false;
            this.groupBox_Deblocking_Still.Enabled = false;
            this.groupBox_Delocking_Movie.Enabled = false;

            //Still
            this.usrCtrl_SlideShow_MovieSetting1.m_iCodecClass = 0;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality = 0;
            this.usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = 2;
            // As in InitMPEG2Param, the filter combos are refilled before index 0 is selected.
            SetFilterComboBox(GetFilterSettingLevel());
            this.usrCtrl_SlideShow_MovieSetting1.SetFilterComboBox(GetFilterSettingLevel());
            this.usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter = 0;
            this.comboBox_LowPassFilter.SelectedIndex = 0;
            this.usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter = 0;
            this.comboBox_DeNoise.SelectedIndex = 0;
            this.comboBox_MPattern_Still.SelectedIndex = 3;
            this.comboBox_DctSize_Still.SelectedIndex = 2;
            // A profile level index of 5 or higher selects scaling list index 1, and lower levels
            // select 0. This relies on InitProjectSetting having filled and selected the profile
            // combo first.
            if (comboBox_ProfileLevel.SelectedIndex >= 5)
            {
                this.comboBox_ScalingList_Still.SelectedIndex = 1;
            }
            else
            {
                this.comboBox_ScalingList_Still.SelectedIndex = 0;
            }
            this.checkBox_VideoSignal_Still.Checked = false;
            this.comboBox_VideoFormat_Still.SelectedIndex = 0;
            this.comboBox_ColorDescription_Still.SelectedIndex = 0;
            this.comboBox_VideoFormat_Still.Enabled = false;
            this.comboBox_ColorDescription_Still.Enabled = false;
            this.comboBox_MaxSlice_Still.SelectedIndex = 1;

            this.checkBox_Deblocking_Still.Checked = false;
            this.deblockingSet1_Still.m_DebAlpha = 0;
            this.deblockingSet1_Still.m_DebBeta = 0;
            this.deblockingSet1_Still.Enabled = false;

            //Movie
            this.comboBox_MPattern_AVC_Movie.SelectedIndex = 3;
            this.comboBox_DctSize_Movie.SelectedIndex = 2;
            if (comboBox_ProfileLevel.SelectedIndex >= 5)
            {
                this.comboBox_ScalingList_Movie.SelectedIndex = 1;
            }
            else
            {
                this.comboBox_ScalingList_Movie.SelectedIndex = 0;
            }
            // The interval Maximums are set here before the Values below are assigned, so each
            // Value stays under its cap. For example, at frame rate 30 with m_MaxBitRate under
            // 150, the cap is 59, the value is 57 and the text reads "01:27".
            SetGopMaxMin();
            if (this.usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate >= 150)
            {
                // At a max bit rate of 150 or more, both intervals default to frame rate minus 3;
                // below 150 they default to twice the frame rate minus 3. In both cases the
                // sec:frame texts are updated and the app interval is disabled and zeroed.
                this.numericUpDown_DefaultInterval_Movie.Value = CVideoConfigManage_Class.m_iFrameRateValue - 3;
                this.numericUpDown_MaxInterval_Movie.Value = CVideoConfigManage_Class.m_iFrameRateValue - 3;
                this.iMaxIntevalSec = (int)this.numericUpDown_DefaultInterval_Movie.Value;
                this.SetDefaultIntervalFrame((int)this.numericUpDown_DefaultInterval_Movie.Value);
                this.SetMaxIntervalFrame((int)this.numericUpDown_MaxInterval_Movie.Value);
                this.numericUpDown_AppInterval_Movie.Enabled = false;
                this.label_AppInterval.Enabled = false;
                this.numericUpDown_AppInterval_Movie.Value = 0;
            }
            else
            {
                this.numericUpDown_DefaultInterval_Movie.Value = CVideoConfigManage_Class.m_iFrameRateValue * 2 - 3;
                this.numericUpDown_MaxInterval_Movie.Value = CVideoConfigManage_Class.m_iFrameRateValue * 2 - 3;
                this.iMaxIntevalSec = (int)this.numericUpDown_DefaultInterval_Movie.Value;
                this.SetDefaultIntervalFrame((int)this.numericUpDown_DefaultInterval_Movie.Value);
                this.SetMaxIntervalFrame((int)this.numericUpDown_MaxInterval_Movie.Value);
                this.numericUpDown_AppInterval_Movie.Enabled = false;
                this.label_AppInterval.Enabled = false;
                this.numericUpDown_AppInterval_Movie.Value = 0;
            }
            this.checkBox_GOPStructure_Movie.Checked = false;
            // The remaining movie defaults are fixed indices and values, and the user-setting
            // radio button is selected.
            this.numericUpDown_IDRInterval_Movie.Value = 4;
            this.checkBox_VideoSignal_Movie.Checked = false;
            this.comboBox_VideoFormat_Movie.SelectedIndex = 0;
            this.comboBox_ColorDescription_Movie.SelectedIndex = 0;
            this.comboBox_VideoFormat_Movie.Enabled = false;
            this.comboBox_ColorDescription_Movie.Enabled = false;
            this.comboBox_SceneChange_Movie.SelectedIndex = 1;
            this.comboBox_WeightPrediction_Movie.SelectedIndex = 1;
            this.comboBox_RefreshSupress_Movie.SelectedIndex = 0;
            this.comboBox_MaxSliceNum_Movie.SelectedIndex = 1;
            this.comboBox_GIMode_Movie.SelectedIndex = 0;
            this.checkBox_Deblocking_Movie.Checked = false;
            this.radioButton_UserSetting_Movie.Checked = true;
            this.deblockingSet1_Movie.m_DebAlpha = 0;
            this.deblockingSet1_Movie.m_DebBeta = 0;
            this.comboBox_QPWeight_Movie.SelectedIndex = 2;
            this.comboBox_Trailing_Movie.SelectedIndex = 0;
            this.radioButton_UserSetting_Movie.Checked = true;

            bSetEncParam = false;
        }
        /// <summary>
        /// Splits a frame count into whole seconds and leftover frames at the current frame rate,
        /// each padded to two digits. For example, 57 frames at 30 gives "01:27".
        /// </summary>
        public void SetDefaultIntervalFrame(int Value)
        {
            int frame = CVideoConfigManage_Class.m_iFrameRateValue;
            int sec = Value / frame;
            int frm = Value % frame;
            this.textBox_sec1.Text = sec.ToString("0#") + ":" + frm.ToString("0#");
        }
        /// <summary>
        /// Uses the same split as SetDefaultIntervalFrame, but writes to textBox_sec2 for the max
        /// interval.
        /// </summary>
        public void SetMaxIntervalFrame(int Value)
        {
            int frame = CVideoConfigManage_Class.m_iFrameRateValue;
            int sec = Value / frame;
            int frm = Value % frame;
            this.textBox_sec2.Text = sec.ToString("0#") + ":" + frm.ToString("0#");
        }
        /// <summary>
        /// At m_MaxBitRate 150 or more, the minimum interval is 1 and the caps are frame rate minus
        /// 1. Below 150, the minimum is one second's worth of frames and the caps are twice the
        /// rate minus 1. For example, rate 24 at bit rate 200 gives minimum 1, iMaxIntevalSec 21
        /// and caps 23.
        /// </summary>
        private void SetGopMaxMin()
        {
            int Frame = CVideoConfigManage_Class.m_iFrameRateValue;
            if (this.usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate >= 150)
            {
                IntervalMinimumValue = 1;
                iMaxIntevalSec = Frame - 3;
                this.numericUpDown_DefaultInterval_Movie.Maximum = Frame - 1;
                this.numericUpDown_MaxInterval_Movie.Maximum = Frame - 1;
            }
            else
            {
                IntervalMinimumValue = Frame;
                iMaxIntevalSec = Frame * 2 - 3;
                this.numericUpDown_DefaultInterval_Movie.Maximum = Frame * 2 - 1;
                this.numericUpDown_MaxInterval_Movie.Maximum = Frame * 2 - 1;
            }
        }
        private void comboBox_VideoFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is stored unchanged, and any higher index is stored plus one. So index 1
            // becomes 2, and the stored value 1 never comes from this combo.
            if (comboBox_VideoFormat.SelectedIndex > 0)
            {
                CVideoConfigManage_Class.m_iVideoFormat = comboBox_VideoFormat.SelectedIndex + 1;
            }
            else
            {
                CVideoConfigManage_Class.m_iVideoFormat = comboBox_VideoFormat.SelectedIndex;
            }
            // The frame rate and field order combos are rebuilt from CVideoConfigManage_Class
            // after the new format value is stored there.
            SetFramRateComboBox();
            SetFieldOrderComboBox();
            //JobList & EncParam is clear.
            if (m_bDataClear == false)
            {
                tabControl_StillImageJob.TabPages[1].Enabled = false;
                tabControl_StillImageJob.TabPages[2].Enabled = false;
                tabControl_StillImageJob.TabPages[3].Enabled = false;
                tabControl_StillImage.TabPages[1].Enabled = false;
                tabControl_StillImageJob.Refresh();
                tabControl_StillImage.Refresh();
            }
            m_bDataClear = true;
        }
        private void SetFramRateComboBox()
        {
            try
            {
                // Walks every frame rate string by its position i and keeps only the positions
                // listed in m_Current_FrameRate. The default is selected by its position in the
                // filtered list. For example, current positions {1,3} with default 3 give two
                // items, and index 1 is selected.
                comboBox_FrameRate.Items.Clear();
                int i = 0;
                int DefaultIndex = 0;
                foreach (string str in CVideoConfigManage_Class.m_FrameRate_String)
                {
                    if (CVideoConfigManage_Class.m_Current_FrameRate.Contains(i))
                    {
                        if (i == CVideoConfigManage_Class.m_iDefaultFrameRate)
                        {
                            DefaultIndex = this.comboBox_FrameRate.Items.Count;
                        }
                        comboBox_FrameRate.Items.Add(str);
                    }
                    i++;
                }
                // If the default position is not among the current positions, DefaultIndex stays 0
                // and the first kept item is selected.
                this.comboBox_FrameRate.SelectedIndex = DefaultIndex;
                // The rate can't be changed for format indices 0 and 1; the combo is enabled for
                // other formats.
                if (comboBox_VideoFormat.SelectedIndex == 0 || comboBox_VideoFormat.SelectedIndex == 1)
                {
                    this.comboBox_FrameRate.Enabled = false;
                }
                else
                {
                    this.comboBox_FrameRate.Enabled = true;
                }
            }
            catch (Exception e)
            {
                // Any exception is shown as error "ER_9999", with the exception message followed
                // by the form name.
                CErrorMessage.Show("ER_9999", e.Message + this.Name);
            }
        }
        private void SetFieldOrderComboBox()
        {
            try
            {
                comboBox_FieldOrder.Items.Clear();
                // Progressive video gets a single "Progressive" item and forces the stored field
                // order to 0.
                if (CVideoConfigManage_Class.m_bProgressive)
                {
                    comboBox_FieldOrder.Items.Add("Progressive");//0
                    comboBox_FieldOrder.SelectedIndex = 0;
                    CVideoConfigManage_Class.m_iFieldOrder = 0;
                }
                else
                {
                    // Otherwise every string except "Progressive" is listed, and m_iFieldOrder - 1
                    // is selected. The stored order therefore counts from 1 over the remaining
                    // entries, so 2 selects index 1.
                    foreach (string str in CVideoConfigManage_Class.m_FieldOrder_String)
                    {
                        if (str.CompareTo("Progressive") != 0)
                        {
                            comboBox_FieldOrder.Items.Add(str);
                        }
                    }
                    comboBox_FieldOrder.SelectedIndex = CVideoConfigManage_Class.m_iFieldOrder - 1;
                }
            }
            catch (Exception e)
            {
                CErrorMessage.Show("ER_9999", e.Message + this.Name);
            }
        }
    }
}

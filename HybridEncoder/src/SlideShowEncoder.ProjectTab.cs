/*
 * Handles the project settings tab of the slide-show encoder form: choosing codec, profile/level,
 * frame rate, field order and slide-show type, checking the entries, and applying them. The shared
 * flag m_bDataClear ties the handlers together: any change to codec, frame rate or slide-show type
 * sets it and disables the job tabs, and the next click of the project update button wipes all
 * per-project source and encode data before applying the new settings. That apply step copies the
 * tab's values into the static CVideoConfigManage_Class and WriteParseSencXml holders, which the
 * other handlers then read. Later, the per-source parameter dialogs edit entries of EncParamList,
 * and CreateEncParamData turns those entries into video blocks with QMatrix files for writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    public partial class SlideShowEncoder : Form
    {
        /// <summary>
        /// Rebuilds the profile/level list for the chosen codec (index 0 is treated as AVC,
        /// anything else as MPEG2) and swaps the codec-specific still and movie panels. A panel is
        /// removed from its container before its counterpart is added and docked to fill, so only
        /// one codec's panel is hosted at a time.
        /// </summary>
        private void comboBox_CodecClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_ProfileLevel.Items.Clear();
            if (comboBox_CodecClass.SelectedIndex == 0)
            {
                for (int comboBox_Index = 0; comboBox_Index < ConvertData.GetAVCProfileLevelLength(); comboBox_Index++)
                {
                    comboBox_ProfileLevel.Items.Add(ConvertData.GetAVCProfileLevelString(comboBox_Index));
                }

                // AVC starts on the last entry of the list. If the list were empty, this would set
                // -1, which clears the selection.
                comboBox_ProfileLevel.SelectedIndex = comboBox_ProfileLevel.Items.Count - 1;

                panel_Still.Controls.Remove(panel_MPEG2_Still);
                panel_MPEG2_Still.Visible = false;
                panel_Movie.Controls.Remove(panel_Movie_MPEG2);
                panel_Movie_MPEG2.Visible = false;

                panel_Still.Controls.Add(panel_AVC_Still);
                panel_AVC_Still.Dock = DockStyle.Fill;
                panel_AVC_Still.Visible = true;
                panel_Movie.Controls.Add(panel_Movie_AVC);
                panel_Movie_AVC.Dock = DockStyle.Fill;
                panel_Movie_AVC.Visible = true;

                // The update buttons sit inside the swapped panels' area, so each codec layout
                // moves them to its own fixed coordinates.
                button_Update_Still.Location = new System.Drawing.Point(740, 229);
                button_Update_Movie.Location = new System.Drawing.Point(770, 410);
            }
            else
            {
                // MPEG2 starts on its first entry, so this branch needs at least one MPEG2 level
                // string. Setting index 0 on an empty list would throw.
                for (int comboBox_Index = 0; comboBox_Index < ConvertData.GetMPEG2LevelLength(); comboBox_Index++)
                {
                    comboBox_ProfileLevel.Items.Add(ConvertData.GetMPEG2LevelString(comboBox_Index));
                }

                comboBox_ProfileLevel.SelectedIndex = 0;

                panel_Still.Controls.Remove(panel_AVC_Still);
                panel_AVC_Still.Visible = false;
                panel_Movie.Controls.Remove(panel_Movie_AVC);
                panel_Movie_AVC.Visible = false;
                panel_Still.Controls.Add(panel_MPEG2_Still);
                panel_MPEG2_Still.Dock = DockStyle.Fill;
                panel_MPEG2_Still.Visible = true;
                panel_Movie.Controls.Add(panel_Movie_MPEG2);
                panel_Movie_MPEG2.Dock = DockStyle.Fill;
                panel_Movie_MPEG2.Visible = true;

                button_Update_Still.Location = new System.Drawing.Point(524,95);
                button_Update_Movie.Location = new System.Drawing.Point(753, 151);
            }

            // If the project was already applied (flag false), the job tabs built from it are
            // disabled until the update button is pressed again. Setting the flag makes that next
            // update reset all source and encode data.
            if (!m_bDataClear)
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

        /// <summary>
        /// The profile/level combo index is read as blocks of five levels per profile. The level is
        /// the position within the block, counted from 1: for example, index 7 gives 7 % 5 + 1 = 3.
        /// </summary>
        private int GetAVCLevel(int iSelectIndex)
        {
            return ((iSelectIndex % 5) + 1);
        }

        /// <summary>
        /// This is the companion to GetAVCLevel: the profile is the block number, counted from 1.
        /// For example, index 7 gives 7 / 5 + 1 = 2, and indices 0 to 4 give profile 1.
        /// </summary>
        private int GetAVCProfile(int iSelectIndex)
        {
            return ((iSelectIndex / 5) + 1);
        }

        /// <summary>
        /// The frame-rate index is stored in the shared config before SetFieldOrderComboBox runs,
        /// so that call sees the new rate. The same invalidation as a codec change follows.
        /// </summary>
        private void   comboBox_FrameRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVideoConfigManage_Class.m_iFrameRateIndex = comboBox_FrameRate.SelectedIndex;
            SetFieldOrderComboBox();

            if (!m_bDataClear)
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

        /// <summary>
        /// Checks the entries in a fixed order and stops at the first failure, showing exactly one
        /// message for it. A return of true means every required text is non-blank and all three
        /// directories exist.
        /// </summary>
        private bool UpdateProjectTabInputCheck()
        {
            if (textBox_XML.Text.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_13007", "Multi_Senc.xml file Pathname");
                return false;
            }

            if (!Directory.Exists(textBox_XML.Text))
            {
                CErrorMessage.Show("ER_13008");
                return false;
            }

            
            // The Job ID is checked only for being non-blank. Its content is not checked.
            if (numTextBox_JobID.Text.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_13007", "Job ID");
                return false;
            }

            if (textBox_Content.Text.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_13007", "Content Name");
                return false;
            }

            if (textBox_Prefix.Text.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_13007", "Filename Prefix");
                return false;
            }

            if (textBox_ProjectData.Text.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_13007", "Project Data Pathname");
                return false;
            }

            if (!Directory.Exists(textBox_ProjectData.Text))
            {
                CErrorMessage.Show("ER_13007", "Project Data Pathname dosn't exsist");
                return false;
            }

            if (textBox_Dest.Text.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_13007", "Destination Pathname");
                return false;
            }

            if (!Directory.Exists(textBox_Dest.Text))
            {
                CErrorMessage.Show("ER_13007", "Destination Pathname dosn't exsist");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a filter setting level code that is passed to the detail dialogs. Video formats
        /// 2 to 4 give 1 when frame rate 2 or 3 is chosen and 0 otherwise, and every other format
        /// gives 2. For example, format 3 with rate 2 gives 1, and format 1 with any rate gives 2.
        /// </summary>
        public int GetFilterSettingLevel()
        {
            int _retunValue = 0;

            if ((comboBox_VideoFormat.SelectedIndex == 2) || (comboBox_VideoFormat.SelectedIndex == 3) || (comboBox_VideoFormat.SelectedIndex == 4))
            {
                if ((comboBox_FrameRate.SelectedIndex == 2) || (comboBox_FrameRate.SelectedIndex == 3))
                {
                    _retunValue = 1;
                }
                else 
                {
                    _retunValue = 0;
                }
            }
            else 
            {
                _retunValue = 2;
            }

            return _retunValue;
        }

        /// <summary>
        /// Applies the project tab: validates it, optionally wipes the old project data, publishes
        /// the settings to the shared static holders, and then configures the job tabs, encode-mode
        /// choices, time codes and bit-rate limits from them. The steps run in this order because
        /// later steps read values written by earlier ones, such as the video format and frame
        /// rate.
        /// </summary>
        private void button_Update_Project_Click(object sender, EventArgs e)
        {
            if (!UpdateProjectTabInputCheck())
                return;

            // For video formats 2 to 4, the first aspect-ratio entry is rejected.
            if ((comboBox_VideoFormat.SelectedIndex == 2) || (comboBox_VideoFormat.SelectedIndex == 3) || (comboBox_VideoFormat.SelectedIndex == 4))
            {
                if (comboBox_AspectRatio.SelectedIndex == 0)
                {
                    CErrorMessage.Show("ER_23003");
                    return;
                }
            }

            // MPEG2 profile/level combinations are restricted by video format: level index 1
            // rejects format 2, and level index 2 rejects formats 2 to 4.
            if (comboBox_CodecClass.SelectedIndex == 1) // MPEG2
            {
                if (comboBox_ProfileLevel.SelectedIndex == 1)
                {
                    if (comboBox_VideoFormat.SelectedIndex == 2)
                    {
                        CErrorMessage.Show("ER_23004", "\r\n");
                        return;
                    }
                }
                else if (comboBox_ProfileLevel.SelectedIndex == 2)
                {
                    if ((comboBox_VideoFormat.SelectedIndex == 2) || (comboBox_VideoFormat.SelectedIndex == 3) || (comboBox_VideoFormat.SelectedIndex == 4))
                    {
                        CErrorMessage.Show("ER_23004", "\r\n");
                        return;
                    }
                }
            }

            // This reset runs only after a codec, frame-rate or slide-show type change, or on the
            // first apply. It discards the encode parameter and source lists, both list views and
            // the selector controls, resets the counters and time code, and then clears the flag
            // so that later updates keep the data.
            if (m_bDataClear)
            {
                checkBox_Bitmap_Display_Movie.Checked = false;
                checkBox_Bitmap_Display_Picture.Checked = false;
                InitMPEG2Param();
                InitAVCParam();
                this.comboBox_EncodeMode.SelectedIndex = 0;
                radioButton_StillImage.Checked = true;
                radioButton_StillImage.Enabled = true;
                EncParamList = new List<SlideShowEncodeParam>();
                SourceDataList = new List<ParseSencXml.SourceDataUnit>();

                usrCtrl_StillPictureSelect1.m_SelectFileName = "";
                usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode = "00:00:00:01";
                SourceDataUnit = new ParseSencXml.SourceDataUnit();
                listView_SourceData.Items.Clear();
                listView_ReviewData.Items.Clear();
                usrCtrl_StillPictureSelect1.Clear();
                usrCtrl_SourceSelect_SlideShow1.Clear();
                this.textBox_Number.Text = "0";
                this.textBox_TimeCode.Text = "00:00:00:00";
                m_bDataClear = false;
            }

            // Combo index 0 is stored as 0, and any higher index is shifted up by one, so stored
            // value 1 never occurs. For example, index 1 is stored as 2 and index 3 as 4.
            if (comboBox_VideoFormat.SelectedIndex > 0)
            {
                CVideoConfigManage_Class.m_iVideoFormat = this.comboBox_VideoFormat.SelectedIndex + 1;
            }
            else
            {
                CVideoConfigManage_Class.m_iVideoFormat = this.comboBox_VideoFormat.SelectedIndex;
            }
            CVideoConfigManage_Class.m_iFrameRateIndex = this.comboBox_FrameRate.SelectedIndex;

            // Field order keeps the combo index when the format is progressive and adds 1
            // otherwise. The FieldOrder change handler applies the same mapping.
            if (CVideoConfigManage_Class.m_bProgressive)
            {
                CVideoConfigManage_Class.m_iFieldOrder = comboBox_FieldOrder.SelectedIndex;
            }
            else
            {
                CVideoConfigManage_Class.m_iFieldOrder = comboBox_FieldOrder.SelectedIndex + 1;
            }
            // The time code format is always forced to 0 here. The time code controls below copy
            // this value.
            CVideoConfigManage_Class.m_iTimeCodeFormat = 0;



            // These static fields are what CreateEncParamData and CreateDefaultQMatrix later use
            // to build output paths and video blocks.
            WriteParseSencXml.m_ContentName = textBox_Content.Text;
            WriteParseSencXml.m_Jobid = numTextBox_JobID.Text;
            WriteParseSencXml.m_FilenamePrefix = textBox_Prefix.Text;
            WriteParseSencXml.m_ProjectdataPathname = this.textBox_ProjectData.Text;
            WriteParseSencXml.m_StreamPathname = this.textBox_Dest.Text;
            WriteParseSencXml.m_iCodecClass = this.comboBox_CodecClass.SelectedIndex;
            WriteParseSencXml.m_iSlideshowType = this.comboBox_SlideShowType.SelectedIndex;
            WriteParseSencXml.m_iSlideshowMode = this.comboBox_SlideShowMode.SelectedIndex;


            if (comboBox_VideoFormat.SelectedIndex > 0)
            {
                WriteParseSencXml.m_iVideoFormat = this.comboBox_VideoFormat.SelectedIndex + 1;
            }
            else
            {
                WriteParseSencXml.m_iVideoFormat = this.comboBox_VideoFormat.SelectedIndex;
            }
            // The stored frame rate is looked up in the m_Current_FrameRate table by combo index,
            // not taken as the index itself.
            WriteParseSencXml.m_iFrameRate = CVideoConfigManage_Class.m_Current_FrameRate[this.comboBox_FrameRate.SelectedIndex];
            WriteParseSencXml.m_iFieldOrder = CVideoConfigManage_Class.m_iFieldOrder;


            if (WriteParseSencXml.m_iCodecClass == 0)
            {
                WriteParseSencXml.m_iAVCLevel = GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);
                WriteParseSencXml.m_iAVCProfile = GetAVCProfile(comboBox_ProfileLevel.SelectedIndex);

                usrCtrl_SlideShow_MovieSetting1.m_iCodecClass = 0;
                // The high-profile option groups are usable only when the decoded AVC profile is
                // greater than 1, which means a profile/level index of 5 or more.
                if (GetAVCProfile(comboBox_ProfileLevel.SelectedIndex) == 1)
                {
                    this.groupBox_HighProfile_Still.Enabled = false;
                    this.groupBox_HighProfile.Enabled = false;
                }
                else
                {
                    this.groupBox_HighProfile_Still.Enabled = true;
                    this.groupBox_HighProfile.Enabled = true;
                }
            }
            else
            {
                WriteParseSencXml.m_iMPEG2ProfileLevel = this.comboBox_ProfileLevel.SelectedIndex;
                usrCtrl_SlideShow_MovieSetting1.m_iCodecClass = 1;
            }


            // The movie settings control restarts from fixed defaults on every apply.
            usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality = 0;
            usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle = 2;
            usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter = 0;
            usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter = 0;

            // The aspect ratio is stored as the combo index plus 2. For example, index 0 is stored
            // as 2.
            WriteParseSencXml.m_iAspectRatio = comboBox_AspectRatio.SelectedIndex + 2;


            thumbnailtoolStripMenuItem.Enabled = true;
            // Slide-show mode 0 enables only job tab 1. Mode 1 enables job tab 2 with the movie
            // controls off. Any other mode enables job tab 2 for movies only, turning off the
            // still-picture controls and the thumbnail menu and checking the movie radio button.
            if (comboBox_SlideShowMode.SelectedIndex == 0)
            {
                tabControl_StillImageJob.TabPages[1].Enabled = true;
                tabControl_StillImageJob.TabPages[2].Enabled = false;
                groupBox_Movie.Enabled = false;
                radioButton_Movie.Enabled = false;
            }
            else
            {
                tabControl_StillImageJob.TabPages[1].Enabled = false;
                tabControl_StillImageJob.TabPages[2].Enabled = true;
                if (comboBox_SlideShowMode.SelectedIndex == 1)
                {
                    groupBox_Movie.Enabled = false;
                    radioButton_Movie.Enabled = false;
                }
                else
                {
                    thumbnailtoolStripMenuItem.Enabled = false;
                    groupBox_Still_Picture.Enabled = false;
                    radioButton_StillImage.Enabled = false;
                    groupBox_Movie.Enabled = true;
                    radioButton_Movie.Enabled = true;
                    radioButton_Movie.Checked = true;
                }
            }
            // Job tab 3 is enabled in every mode once the project has been applied.
            tabControl_StillImageJob.TabPages[3].Enabled = true;

            ButtonProperty(0);

            //Information Panel
            SetInformationPanel();
            usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_FrameRate = CVideoConfigManage_Class.m_iFrameRateValue;
            usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_DropFrame = CVideoConfigManage_Class.m_iTimeCodeFormat;
            usrCtrl_SourceSelect_SlideShow1.iVideoFormat = CVideoConfigManage_Class.m_iVideoFormat;
            usrCtrl_SourceSelect_SlideShow1.iFrameRate = CVideoConfigManage_Class.m_iFrameRate;
            usrCtrl_SourceSelect_SlideShow1.m_StartTimeCode.m_DropFrame = CVideoConfigManage_Class.m_iTimeCodeFormat;
            usrCtrl_SourceSelect_SlideShow1.m_StartTimeCode.m_FrameRate = CVideoConfigManage_Class.m_iFrameRateValue;
            usrCtrl_SourceSelect_SlideShow1.m_EndTimeCode.m_DropFrame = CVideoConfigManage_Class.m_iTimeCodeFormat;
            usrCtrl_SourceSelect_SlideShow1.m_EndTimeCode.m_FrameRate = CVideoConfigManage_Class.m_iFrameRateValue;

            // Both encode modes are offered by default. For slide-show type 1, AVC with mode 1
            // allows only Single BS, AVC with mode 2 allows only Multi BS, and MPEG2 with mode 1
            // allows only Single BS.
            this.comboBox_EncodeMode.Items.Clear();
            this.comboBox_EncodeMode.Items.Add("Single BS");
            this.comboBox_EncodeMode.Items.Add("Multi BS");
            this.comboBox_EncodeMode.SelectedIndex = 0;
            if (comboBox_SlideShowType.SelectedIndex == 1)
            {
                if (comboBox_CodecClass.SelectedIndex == 0)
                {
                    if (comboBox_SlideShowMode.SelectedIndex == 1)
                    {	//Still Movie:Single BS
                        this.comboBox_EncodeMode.Items.Clear();
                        this.comboBox_EncodeMode.Items.Add("Single BS");
                        this.comboBox_EncodeMode.SelectedIndex = 0;
                    }
                    else if (comboBox_SlideShowMode.SelectedIndex == 2)
                    {	//Browsing Unit:Multi BS
                        this.comboBox_EncodeMode.Items.Clear();
                        this.comboBox_EncodeMode.Items.Add("Multi BS");
                        this.comboBox_EncodeMode.SelectedIndex = 0;
                    }
                }
                else if (comboBox_SlideShowMode.SelectedIndex == 1)
                { //ST and MPEG2:SingleBS only
                    this.comboBox_EncodeMode.Items.Clear();
                    this.comboBox_EncodeMode.Items.Add("Single BS");
                    this.comboBox_EncodeMode.SelectedIndex = 0;
                }
            }


            // The still-picture duration is editable only for slide-show type 0. Every other type
            // locks it to one frame.
            if (comboBox_SlideShowType.SelectedIndex == 0 && comboBox_SlideShowType.SelectedIndex == 0)
            {
                usrCtrl_StillPictureSelect1.m_TimeCodeDuration.Enabled = true;
            }
            else
            {
                usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode = "00:00:00:01";
                usrCtrl_StillPictureSelect1.m_TimeCodeDuration.Enabled = false;
            }



            // SetBitRate derives the maximum and average bit rates from the video format, the
            // codec and the AVC level or MPEG2 level index. These values then bound both the still
            // and the movie controls.
            SetBitRate CSetBitRate = new SetBitRate();
            CSetBitRate.m_iVideoFormat = WriteParseSencXml.m_iVideoFormat;
            CSetBitRate.m_iCodecClass = WriteParseSencXml.m_iCodecClass;
            if (WriteParseSencXml.m_iCodecClass == 0)
            {
                CSetBitRate.m_iAVCLevel = GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);
            }
            else
            {
                CSetBitRate.m_iMPEG2Level = WriteParseSencXml.m_iMPEG2ProfileLevel;
            }
            CSetBitRate.SetEncodeBitRate();

            // Each Maximum is set before its Value, because a NumericUpDown rejects a Value above
            // its current Maximum.
            chckNumericUpDown_StillAveBitRate.Maximum = CSetBitRate.m_iMAXBitRate;
            chckNumericUpDown_StillAveBitRate.Value = CSetBitRate.m_iAVRBitRate;
            chckNumericUpDown_StillMaxBitRate.Maximum = CSetBitRate.m_iMAXBitRate;
            chckNumericUpDown_StillMaxBitRate.Value = CSetBitRate.m_iMAXBitRate;

            usrCtrl_SlideShow_MovieSetting1.m_AvrBitRateMaxValue = CSetBitRate.m_iMAXBitRate;
            usrCtrl_SlideShow_MovieSetting1.m_MaxBitRateMaxValue = CSetBitRate.m_iMAXBitRate;
            usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate = CSetBitRate.m_iMAXBitRate;
            usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate = CSetBitRate.m_iAVRBitRate;

            // Saving is disabled after an apply.
            saveToolStripMenuItem.Enabled = false;

            tabControl_StillImageJob.Refresh();
        }

        /// <summary>
        /// Keeps the shared field order in step with the combo, using the same mapping as the
        /// update button: the raw index when progressive, the index plus 1 when interlaced.
        /// </summary>
        private void comboBox_FieldOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CVideoConfigManage_Class.m_bProgressive)
            {
                CVideoConfigManage_Class.m_iFieldOrder = comboBox_FieldOrder.SelectedIndex;
            }
            else
            {
                CVideoConfigManage_Class.m_iFieldOrder = comboBox_FieldOrder.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Slide-show type 0 offers only the Still Picture mode. Other types offer three modes.
        /// Either way the mode resets to index 0, the parameter button is disabled, and the project
        /// is invalidated as on a codec change.
        /// </summary>
        private void comboBox_SlideShowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox_SlideShowMode.Items.Clear();
            if (comboBox_SlideShowType.SelectedIndex == 0)
            {
                comboBox_SlideShowMode.Items.Add("Still Picture");
                comboBox_SlideShowMode.SelectedIndex = 0;
            }
            else
            {
                comboBox_SlideShowMode.Items.Add("Still Picture");
                comboBox_SlideShowMode.Items.Add("Still Movie");
                comboBox_SlideShowMode.Items.Add("Browsing Unit");
                comboBox_SlideShowMode.SelectedIndex = 0;
            }
            button_SetParameter.Enabled = false;
            if (!m_bDataClear)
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

        /// <summary>
        /// Enables the still deblocking group and setting control exactly when the box is checked.
        /// </summary>
        private void checkBox_Deblocking_Still_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Deblocking_Still.Checked == true)
            {
                groupBox_Deblocking_Still.Enabled = true;
                deblockingSet1_Still.Enabled = true;
            }
            else
            {
                groupBox_Deblocking_Still.Enabled = false;
                deblockingSet1_Still.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the still video-signal group and its two combos exactly when the box is checked.
        /// </summary>
        private void checkBox_VideoSignal_Still_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_VideoSignal_Still.Checked == true)
            {
                groupBox_VideoSignal_Still.Enabled = true;
                comboBox_ColorDescription_Still.Enabled = true;
                comboBox_VideoFormat_Still.Enabled = true;
            }
            else
            {
                groupBox_VideoSignal_Still.Enabled = false;
                comboBox_ColorDescription_Still.Enabled = false;
                comboBox_VideoFormat_Still.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the detail dialog for the source at m_iCurrentSelectIndex. That index must be
        /// valid for EncParamList, SourceDataList and listView_SourceData. Movie modes use the
        /// movie dialogs and still mode (0) uses the still dialogs, each split by codec. Only when
        /// the dialog returns OK are its edited blocks copied back into the list entry.
        /// </summary>
        private void button_MovieParameter_Click(object sender, EventArgs e)
        {
            CheckEncParamList();
            SlideShowEncodeParam param = EncParamList[m_iCurrentSelectIndex];
            if (comboBox_SlideShowMode.SelectedIndex != 0)
            {
                if (comboBox_CodecClass.SelectedIndex == 0)
                {

                    // The AVC profile and level are decoded from the project combo and written to
                    // both the list entry and param before the dialog reads param.
                    EncParamList[m_iCurrentSelectIndex].m_iAVCProfile = GetAVCProfile(comboBox_ProfileLevel.SelectedIndex);
                    EncParamList[m_iCurrentSelectIndex].m_iAVCLevel = GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);

                    param.m_iAVCProfile = GetAVCProfile(comboBox_ProfileLevel.SelectedIndex);
                    param.m_iAVCLevel = GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);
                    SlideShowEncoder_MovieDetail_AVC dlg = new SlideShowEncoder_MovieDetail_AVC(param, GetFilterSettingLevel());
                    dlg.m_iFramerateValue = CVideoConfigManage_Class.m_iFrameRateValue;
                    dlg.m_iVideoFormat = CVideoConfigManage_Class.m_iVideoFormat;
                    // The GOP mode passed to the dialog depends on the movie maximum bit rate:
                    // above 150 gives mode 0, and 150 or less gives mode 1.
                    if (usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate > 150)
                    {
                        dlg.m_GOPMode = 0;
                    }
                    else
                    {
                        dlg.m_GOPMode = 1;
                    }

                    DialogResult rst = dlg.ShowDialog();

                    if (rst == DialogResult.OK)
                    {
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.Initial.m_Encodemode = param.m_EncParamVideoBlockData.Initial.m_Encodemode;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.Common = param.m_EncParamVideoBlockData.Common;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.H264AVC = param.m_EncParamVideoBlockData.H264AVC;
                        // Column 3 of the source list is the average bit rate column built by
                        // SetSourceListViewData, so it is refreshed from the dialog's result.
                        listView_SourceData.Items[m_iCurrentSelectIndex].SubItems[3].Text = param.m_iAvrBitRate.ToString();
                    }

                }
                else
                {

                    // MPEG2 stores the raw profile/level combo index instead of a decoded pair.
                    EncParamList[m_iCurrentSelectIndex].m_iMEPG2ProfileLevel = comboBox_ProfileLevel.SelectedIndex;
                    param.m_iMEPG2ProfileLevel = comboBox_ProfileLevel.SelectedIndex;
                    SlideShowEncoder_MovieDetail_MPEG2 dlg = new SlideShowEncoder_MovieDetail_MPEG2(param, GetFilterSettingLevel());
                    dlg.m_iFramerateValue = CVideoConfigManage_Class.m_iFrameRateValue;
                    dlg.m_iVideoFormat = CVideoConfigManage_Class.m_iVideoFormat;
                    DialogResult rst = dlg.ShowDialog();

                    if (rst == DialogResult.OK)
                    {
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.Initial.m_Encodemode = param.m_EncParamVideoBlockData.Initial.m_Encodemode;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.Common = param.m_EncParamVideoBlockData.Common;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.MPEG2 = param.m_EncParamVideoBlockData.MPEG2;
                        listView_SourceData.Items[m_iCurrentSelectIndex].SubItems[3].Text = param.m_iAvrBitRate.ToString();

                    }
                }
            }
            else
            {

                if (comboBox_CodecClass.SelectedIndex == 0)
                {
                    EncParamList[m_iCurrentSelectIndex].m_iAVCProfile = GetAVCProfile(comboBox_ProfileLevel.SelectedIndex);
                    EncParamList[m_iCurrentSelectIndex].m_iAVCLevel = GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);

                    param.m_iAVCProfile = GetAVCProfile(comboBox_ProfileLevel.SelectedIndex);
                    param.m_iAVCLevel = GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);

                    SlideShowEncoder_StillDetail_AVC dlg = new SlideShowEncoder_StillDetail_AVC(param, GetFilterSettingLevel());
                    dlg.m_iFramerateValue = CVideoConfigManage_Class.m_iFrameRateValue;
                    dlg.m_iVideoFormat = CVideoConfigManage_Class.m_iVideoFormat;
                    DialogResult rst = dlg.ShowDialog();

                    if (rst == DialogResult.OK)
                    {
                        // Still dialogs also write the chosen encode style back to the matching
                        // SourceDataList entry.
                        SourceDataList[m_iCurrentSelectIndex].m_iEncodeStyle = param.m_iEncodeStyle;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.Common = param.m_EncParamVideoBlockData.Common;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.H264AVC = param.m_EncParamVideoBlockData.H264AVC;
                    }
                }
                else
                {
                    // Unlike the other three dialogs, this one is not given the frame rate or
                    // video format.
                    SlideShowEncoder_StillDetail_MPEG2 dlg = new SlideShowEncoder_StillDetail_MPEG2(param, GetFilterSettingLevel());
                    DialogResult rst = dlg.ShowDialog();

                    if (rst == DialogResult.OK)
                    {
                        SourceDataList[m_iCurrentSelectIndex].m_iEncodeStyle = param.m_iEncodeStyle;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.Common = param.m_EncParamVideoBlockData.Common;
                        EncParamList[m_iCurrentSelectIndex].m_EncParamVideoBlockData.MPEG2 = param.m_EncParamVideoBlockData.MPEG2;
                    }
                }
            }

        }

        /// <summary>
        /// Adds a row to both the source and review list views. The row is added at the end and
        /// then addressed by index, so index must equal the current item count. The columns are:
        /// number (counted from 1), source kind, filename, average bit rate, start time code and
        /// duration.
        /// </summary>
        private void SetSourceListViewData(int index, ParseSencXml.SourceDataUnit SourceData)
        {
            listView_SourceData.Items.Add((index + 1).ToString());
            listView_SourceData.Items[index].SubItems.Add(GetSourceKindName(SourceData.m_iSourceKind));
            listView_SourceData.Items[index].SubItems.Add(SourceData.m_SourceFilename);
            listView_SourceData.Items[index].SubItems.Add(SourceData.m_iAvrBitRate.ToString());
            listView_SourceData.Items[index].SubItems.Add(SourceData.m_SourceStartTimeCode);
            String timeStr = "";
            // Still images take their duration from a stored frame count. Movies compute it as the
            // frame difference between start and end time codes. Both are formatted with the
            // shared frame rate and time code format.
            if (radioButton_StillImage.Checked)
            {
                timeStr = CommonCtrlLib.CommonFunc.FrameToTime((ulong)SourceData.m_iTimeDurationFrame, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                listView_SourceData.Items[index].SubItems.Add(timeStr);
            }
            else
            {
                ulong durationFrames = CommonCtrlLib.CommonFunc.DiffFrame(SourceData.m_SourceStartTimeCode, SourceData.m_SourceEndTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                timeStr = CommonCtrlLib.CommonFunc.FrameToTime(durationFrames, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                listView_SourceData.Items[index].SubItems.Add(timeStr);
            }
            //Review
            listView_ReviewData.Items.Add((index + 1).ToString());
            listView_ReviewData.Items[index].SubItems.Add(GetSourceKindName(SourceData.m_iSourceKind));
            listView_ReviewData.Items[index].SubItems.Add(SourceData.m_SourceFilename);
            listView_ReviewData.Items[index].SubItems.Add(SourceData.m_iAvrBitRate.ToString());
            listView_ReviewData.Items[index].SubItems.Add(SourceData.m_SourceStartTimeCode);
            listView_ReviewData.Items[index].SubItems.Add(timeStr);

            this.button_Update.Enabled = true;

        }

        /// <summary>
        /// Source kind 1 is named as a still picture, and every other value is shown as a movie.
        /// </summary>
        private string GetSourceKindName(int iSourceKind)
        {
            string _returnValue = null;
            if (iSourceKind == 1)
            {
                _returnValue = "Still Picture";
            }
            else
            {
                _returnValue = "Movie";
            }
            return _returnValue;
        }

        /// <summary>
        /// Builds a fresh encode parameter set for writing. Slide-show mode 1 with encode mode 0
        /// gets a single video block with ID 1. Otherwise there is one block per source row, with
        /// IDs counted from 1; for example, three rows give IDs 1, 2 and 3. Defaults are loaded
        /// first and then overwritten per block from EncParamList. That requires EncParamList and
        /// WriteParseSencXml.SourceData to hold at least as many entries as there are blocks.
        /// </summary>
        private void CreateEncParamData()
        {
            CParseEncParamXml = new CommonCtrlLib.ParseEncParamXml();
            List<int> iVideoBlockID = new List<int>();
            List<int> iCodeclass = new List<int>();

            if (WriteParseSencXml.m_iSlideshowMode == 1 && WriteParseSencXml.m_iEncodeMode == 0)
            {
                iVideoBlockID.Add(1);
                iCodeclass.Add(comboBox_CodecClass.SelectedIndex);
            }
            else
            {
                for (int index = 0; index < listView_SourceData.Items.Count; index++)
                {
                    iVideoBlockID.Add(index + 1);
                    iCodeclass.Add(comboBox_CodecClass.SelectedIndex);
                }
            }

            CParseEncParamXml.LoadDefaultValue(iCodeclass, iVideoBlockID);

            for (int index = 0; index < iVideoBlockID.Count; index++)
            {
                EncParamList[index].m_EncParamVideoBlockData.Initial.m_Codecclass = comboBox_CodecClass.SelectedIndex;

                // Only the block for the current codec is copied. The other codec block keeps its
                // loaded defaults.
                CParseEncParamXml.VideoBlock[index].Initial = EncParamList[index].m_EncParamVideoBlockData.Initial;
                CParseEncParamXml.VideoBlock[index].Common = EncParamList[index].m_EncParamVideoBlockData.Common;
                if (comboBox_CodecClass.SelectedIndex == 0)
                {
                    CParseEncParamXml.VideoBlock[index].H264AVC = EncParamList[index].m_EncParamVideoBlockData.H264AVC;
                }
                else
                {
                    CParseEncParamXml.VideoBlock[index].MPEG2 = EncParamList[index].m_EncParamVideoBlockData.MPEG2;
                }

                // Blocks whose source is a still picture get slide-show mode 1 in their Initial
                // settings.
                if (WriteParseSencXml.SourceData[index].m_iSourceKind == 1)
                {
                    CParseEncParamXml.VideoBlock[index].Initial.m_Slideshowmode = 1;
                }
            }
            // The scaling lists and QMatrix files are created after the blocks are filled, because
            // both steps walk the finished block list.
            CreateDefaultScalingList(CParseEncParamXml);
            CreateDefaultQMatrix(CParseEncParamXml);
        }

        #region getDefaultQMatrix
        /// <summary>
        /// Gives each video block a QMatrix file under the project data folder's content subfolder
        /// and records the path in the block's MPEG2 settings. If any step throws, one error is
        /// shown with the exception text and the form name, and false is returned. Blocks handled
        /// before the failure keep their paths.
        /// </summary>
        public bool CreateDefaultQMatrix(CommonCtrlLib.ParseEncParamXml CParseEncParamXml)
        {
            string fname = null;
            try
            {
                for (int VideoBlockId = 0; VideoBlockId < this.CParseEncParamXml.m_NumVideoBlock; VideoBlockId++)
                {
                    //QMatrix filename
                    fname = WriteParseSencXml.m_ProjectdataPathname + "\\" +
                            WriteParseSencXml.m_ContentName + "\\QMatrix" + this.CParseEncParamXml.VideoBlock[VideoBlockId].m_VideoBlockID.ToString("00#") + ".bin";

                    // An existing QMatrix file is never replaced. A missing one is copied from the
                    // user QMatrix file named in BAEVX1000.CParseIni. The format "00#" pads the ID
                    // to at least three digits, so ID 7 gives QMatrix007.bin.
                    if (!File.Exists(fname))
                        File.Copy(BAEVX1000.CParseIni.m_UserQMatrix_filename, fname, true);


                    this.CParseEncParamXml.VideoBlock[VideoBlockId].MPEG2.m_UserDefineQMatrixFile = fname;
                }

                return true;

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);

                return false;
            }


        }
        #endregion
    }
}

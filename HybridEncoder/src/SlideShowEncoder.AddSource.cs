/*
 * Builds and checks the entries of a slide-show encoding list. button_AddSource_Click validates
 * the chosen still image or movie clip, then fills a SlideShowEncodeParam from either the still or
 * the movie settings controls. It appends that to EncParamList, appends a matching
 * ParseSencXml.SourceDataUnit to SourceDataList and adds a row to listView_SourceData, so the same
 * index addresses one entry in all three. The time-code refresh methods rely on that alignment:
 * they derive each row's timeline start from the durations of the entries before it. SaveDataCheck
 * validates movie time codes against the range read from a Sinf XML file and collects its reasons
 * in CErrorMessageString, while CreateDefaultScalingList points every video block at a per-block
 * user scaling list file or clears it.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using CommonCtrlLibForm;
using CommonCtrlLib;
namespace HybridEncoder
{
	public partial class SlideShowEncoder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Walks the blocks of the form field this.CParseEncParamXml; the argument itself is not
		/// read. When WriteParseSencXml.m_iAVCProfile is 2, each block gets the path
		/// &lt;ProjectdataPathname&gt;\&lt;ContentName&gt;\ScalingListNNN.bin and flag 1; every
		/// other profile clears the path and sets flag 0. Any exception shows ER_9999 with the form
		/// name and returns false, and blocks handled before the failure keep their new values.
		/// </summary>
		public bool CreateDefaultScalingList(ParseEncParamXml CParseEncParamXml)
		{

			string sFileName = null;
			bool bReturn = true;

			try
			{
				for(int iCnt=0;iCnt < this.CParseEncParamXml.m_NumVideoBlock;iCnt++)
				{
					if(WriteParseSencXml.m_iAVCProfile == 2)	//User Define
					{
                        // Format "00#" pads the block ID to at least three digits, so ID 7 gives
                        // ScalingList007.bin and ID 123 gives ScalingList123.bin.
                        sFileName = WriteParseSencXml.m_ProjectdataPathname + @"\" + WriteParseSencXml.m_ContentName + @"\ScalingList" +
                            this.CParseEncParamXml.VideoBlock[iCnt].m_VideoBlockID.ToString("00#") + ".bin";
						// The template is copied only when the block's file is missing, so a file
						// that already exists is left as it is; the overwrite flag never takes
						// effect here.
						if(!File.Exists(sFileName))
						{
							File.Copy(BAEVX1000.CParseIni.m_UserScalingList_filename,sFileName,true);
						}
						this.CParseEncParamXml.VideoBlock[iCnt].H264AVC.ScalingList.m_UserDefineScalingListFile = sFileName;
						this.CParseEncParamXml.VideoBlock[iCnt].H264AVC.ScalingList.m_SetUserDefineScalingList = 1;
					}
					else	//Default
					{
						this.CParseEncParamXml.VideoBlock[iCnt].H264AVC.ScalingList.m_UserDefineScalingListFile = null;
						this.CParseEncParamXml.VideoBlock[iCnt].H264AVC.ScalingList.m_SetUserDefineScalingList = 0;
					}
				}
			}
			catch(Exception e)
			{
				CErrorMessage.Show("ER_9999", e.Message + this.Name);
				bReturn = false;
			}

			return bReturn;
		}

		/// <summary>
		/// Every validation failure shows its message and returns before anything is built, so
		/// EncParamList, SourceDataList and the list view stay unchanged. On success one item is
		/// added to each of the three, and then the start-time column of every row is recomputed.
		/// </summary>
		private void button_AddSource_Click(object sender, System.EventArgs e)
		{
			// Read before the new row is added, so it is the index the new row will get; the
			// number shown to the user is iIndex + 1.
			int iIndex = listView_SourceData.Items.Count;
			ulong lduration = 0;

			if(radioButton_StillImage.Checked){
				if(usrCtrl_StillPictureSelect1.m_SelectFileName.Trim().Length ==0){
					CErrorMessage.Show("ER_13009");
					return;
				}else if(File.Exists(usrCtrl_StillPictureSelect1.m_SelectFileName) == false){
					CErrorMessage.Show("ER_13010");
					return;
				}else if(CommonFunc.TimeToFrame(usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat) == 0)
				{
					CErrorMessage.Show("ER_13011");
					return;
				}
			}

			if(radioButton_Movie.Checked){
				if(usrCtrl_SourceSelect_SlideShow1.m_SelectFileName.Trim().Length ==0){
					CErrorMessage.Show("ER_13012");
					return;
				}else if(File.Exists(usrCtrl_SourceSelect_SlideShow1.m_SelectFileName) == false){
					CErrorMessage.Show("ER_13013");
					return;
				} else if (SaveDataCheck(usrCtrl_SourceSelect_SlideShow1.m_StartTimeCode.m_TimeCode,
                                        usrCtrl_SourceSelect_SlideShow1.m_EndTimeCode.m_TimeCode,
                                        CVideoConfigManage_Class.m_iFrameRateValue,
                                        CVideoConfigManage_Class.m_iTimeCodeFormat,
                                        usrCtrl_SourceSelect_SlideShow1.m_SelectSinfFileName) == false) {
                        CErrorMessage.Show("ER_8002", CErrorMessageString.GetMessage());
					return;
				}
			}

			SlideShowEncodeParam CEncParamData = new SlideShowEncodeParam();

			CheckEncParamList();

			//EncodeParamSet
			if(comboBox_SlideShowMode.SelectedIndex == 0)
			{
				StillEncoderParamSet(ref CEncParamData);
			}
			else
			{
				MovieEncodeParamSet(ref CEncParamData);
			}

			// Added before the source unit, at the same index, which keeps EncParamList aligned
			// with SourceDataList and the list view rows.
			EncParamList.Add(CEncParamData);

			//SourceDataSet
			if(radioButton_StillImage.Checked){
				// Columns are number, source kind, file, average bit rate, start time and
				// duration. Column 4 gets "-" here and is overwritten with the timeline start by
				// UpdateListviewTimeCode at the end of this handler.
				listView_SourceData.Items.Add((iIndex+1).ToString());
				listView_SourceData.Items[iIndex].SubItems.Add(GetSourceKindName(1));
				listView_SourceData.Items[iIndex].SubItems.Add(usrCtrl_StillPictureSelect1.m_SelectFileName);
				listView_SourceData.Items[iIndex].SubItems.Add(CEncParamData.m_iAvrBitRate.ToString());
				listView_SourceData.Items[iIndex].SubItems.Add("-");
				lduration = CommonFunc.TimeToFrame(usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
				listView_SourceData.Items[iIndex].SubItems.Add(usrCtrl_StillPictureSelect1.m_TimeCodeDuration.m_TimeCode);
				SourceDataUnit =new ParseSencXml.SourceDataUnit();
				SourceDataUnit.m_iSourceKind			=	1;
				SourceDataUnit.m_iStatus				=	0;
				SourceDataUnit.m_SourceFilename			=	usrCtrl_StillPictureSelect1.m_SelectFileName;
				SourceDataUnit.m_iMaxBitRate			=	CEncParamData.m_iMaxBitRate;
				SourceDataUnit.m_iAvrBitRate			=	CEncParamData.m_iAvrBitRate;
				// A still entry always records the fixed one-frame source range 00:00:00:00 to
				// 00:00:00:01; its length on the timeline comes only from m_iTimeDurationFrame.
				SourceDataUnit.m_SourceStartTimeCode	=	"00:00:00:00";
				SourceDataUnit.m_SourceEndTimeCode		=	"00:00:00:01";
				// The ulong frame count is narrowed to int here; UpdateListviewTimeCode sums these
				// values to place later entries.
				SourceDataUnit.m_iTimeDurationFrame		=	(int)lduration;
			}else{
				listView_SourceData.Items.Add((iIndex+1).ToString());
				listView_SourceData.Items[iIndex].SubItems.Add(GetSourceKindName(2));
				listView_SourceData.Items[iIndex].SubItems.Add(usrCtrl_SourceSelect_SlideShow1.m_SelectFileName);
				listView_SourceData.Items[iIndex].SubItems.Add(CEncParamData.m_iAvrBitRate.ToString());
				// Column 4 briefly holds the clip's source start time code, until
				// UpdateListviewTimeCode replaces it with the position on the timeline.
				listView_SourceData.Items[iIndex].SubItems.Add(usrCtrl_SourceSelect_SlideShow1.m_StartTimeCode.m_TimeCode);
				listView_SourceData.Items[iIndex].SubItems.Add(usrCtrl_SourceSelect_SlideShow1.m_Duration);
				SourceDataUnit =new ParseSencXml.SourceDataUnit();
				SourceDataUnit.m_iSourceKind			=	2;
				SourceDataUnit.m_iStatus				=	0;
				SourceDataUnit.m_SourceFilename			=	usrCtrl_SourceSelect_SlideShow1.m_SelectFileName;
				SourceDataUnit.m_SourceInfoFilename		=	usrCtrl_SourceSelect_SlideShow1.m_SelectSinfFileName;
				SourceDataUnit.m_iMaxBitRate			=	CEncParamData.m_iMaxBitRate;
				SourceDataUnit.m_iAvrBitRate			=	CEncParamData.m_iAvrBitRate;
				SourceDataUnit.m_SourceStartTimeCode	=	usrCtrl_SourceSelect_SlideShow1.m_StartTimeCode.m_TimeCode;
				SourceDataUnit.m_SourceEndTimeCode		=	usrCtrl_SourceSelect_SlideShow1.m_EndTimeCode.m_TimeCode;
				// The timeline length of a movie comes from the control's m_Duration string, not
				// from the difference between the start and end codes stored just above.
				SourceDataUnit.m_iTimeDurationFrame		=	(int)CommonFunc.TimeToFrame(usrCtrl_SourceSelect_SlideShow1.m_Duration, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
			}

			// SourceDataUnit is a form field, but a new instance is created on each path before
			// this call, so earlier entries in the list are not shared.
			SourceDataList.Add(SourceDataUnit);

			textBox_Number.Text = listView_SourceData.Items.Count.ToString();

			UpdateListviewTimeCode();

			button_Update.Enabled = true;

			// Passes the index of the newly added last row.
			ButtonProperty(listView_SourceData.Items.Count -1);
		}

        /// <summary>
        /// Returns false and fills CErrorMessageString when the start and end strings are equal,
        /// when the Sinf file cannot be read, or when the range check or length check below fails.
        /// After the equality check, the checks do not stop at the first failure, so several
        /// reasons can pile up in one message.
        /// </summary>
        private bool SaveDataCheck(string StartTime, string EndTime, int iFrameRateValue, int iTimeCodeFormat, string SinfFileName) {
            bool bRet = true;
            // Clears the message buffer so that only reasons from this call are shown.
            CErrorMessageString.Init();

            // Check same time sode
            if (StartTime.CompareTo(EndTime) == 0) {
                CErrorMessageString.SetMessage("Invalid Time Code");
                CErrorMessageString.NewLine();
                CErrorMessageString.SetMessage("  Start Time Code = " + StartTime);
                CErrorMessageString.SetMessage("  End Time Code = " + EndTime);
                bRet = false;
            } else {

                // Check Source Time Code
                string sinfStartTimeCode = "";
                string sinfEndTimeCode = "";
                ParseSinfXml sinfXml = new ParseSinfXml();
                if (sinfXml.ReadSinfXml(SinfFileName) == true) {
                    sinfStartTimeCode = sinfXml.m_StartTimeCode;
                    sinfEndTimeCode = sinfXml.m_EndTimeCode;

                    // Example: if the requested range spans 330 frames and the Sinf range spans
                    // 300, then 330 > 300 and the entry is rejected as longer than its source.
                    ulong StartEndDiff = CommonFunc.DiffFrame(StartTime, EndTime, iFrameRateValue, iTimeCodeFormat);
                    ulong SinfStartEndDiff = CommonFunc.DiffFrame(sinfStartTimeCode, sinfEndTimeCode, iFrameRateValue, iTimeCodeFormat);
                    if (StartEndDiff > SinfStartEndDiff) {
                        CErrorMessageString.SetMessage("Invalid Time Code. Encode duration is longer than Source duration.");
                        CErrorMessageString.NewLine();
                        CErrorMessageString.SetMessage("  Start Time Code = " + StartTime);
                        bRet = false;
                    }

                    // Check Time Code
                    ulong ulStartFrame = CommonFunc.TimeToFrame(StartTime, iFrameRateValue, iTimeCodeFormat);
                    ulong ulSinfStartFrame = CommonFunc.TimeToFrame(sinfStartTimeCode, iFrameRateValue, iTimeCodeFormat);
                    ulong ulEndFrame = CommonFunc.TimeToFrame(EndTime, iFrameRateValue, iTimeCodeFormat);
                    ulong ulSinfEndFrame = CommonFunc.TimeToFrame(sinfEndTimeCode, iFrameRateValue, iTimeCodeFormat);

                    // The second clause rejects a start before the Sinf start of a normally
                    // ordered range. With Sinf 100 to 400, start 90 fails and start 100 passes.
                    // The first clause can hold only when the Sinf end frame is below its start
                    // frame.
                    if ((ulStartFrame >= ulSinfEndFrame && ulStartFrame < ulSinfStartFrame)
                            || (ulStartFrame < ulSinfStartFrame && ulSinfStartFrame < ulSinfEndFrame)) {
                        CErrorMessageString.SetMessage("Invalid Time Code");
                        CErrorMessageString.NewLine();
                        CErrorMessageString.SetMessage("  Start Time Code = " + StartTime);
                        bRet = false;
                    }

                    // Mirrors the start check for the end frame. With Sinf 100 to 400, end 401
                    // fails the second clause and end 400 passes. The first clause can hold only
                    // for a Sinf range whose end frame is below its start frame.
                    if ((ulEndFrame <= ulSinfStartFrame && ulEndFrame > ulSinfEndFrame)
                            || (ulEndFrame > ulSinfEndFrame && ulSinfStartFrame < ulSinfEndFrame)) {
                        CErrorMessageString.SetMessage("Invalid Time Code");
                        CErrorMessageString.NewLine();
                        CErrorMessageString.SetMessage("  End Time Code = " + EndTime);
                        bRet = false;
                    }

                    // Check duration
                    ulong Diff = ulEndFrame - ulStartFrame;
                    if (Diff < 2L) {	//1frame
                        CErrorMessageString.SetMessage("Invalid Duration. Duration > 1 frame.");
                        CErrorMessageString.NewLine();
                        CErrorMessageString.SetMessage("  Duration = " + Diff);
                        bRet = false;
                    }
                } else {
                    // An unreadable Sinf file skips all frame checks, and only this message is
                    // returned.
                    CErrorMessageString.NewLine();
                    CErrorMessageString.SetMessage("Can't read Sinf.xml.");
                    bRet = false;
                }
            }


            return bRet;
        }

		/// <summary>
		/// Copies the movie settings panel into CEncParamData for either H.264 or MPEG-2, chosen by
		/// comboBox_CodecClass. It also writes WriteParseSencXml.m_BitmapDisplay, so the checkbox
		/// value from the most recent add is what remains there.
		/// </summary>
		private void MovieEncodeParamSet(ref SlideShowEncodeParam CEncParamData)
		{			
			WriteParseSencXml.m_BitmapDisplay = checkBox_Bitmap_Display_Movie.Checked ? 1 : 0;

			//buffer
			CEncParamData.m_iMaxBitRate = usrCtrl_SlideShow_MovieSetting1.m_MaxBitRate;
			CEncParamData.m_iAvrBitRate = usrCtrl_SlideShow_MovieSetting1.m_AvrBitRate;

			//encode style
			CEncParamData.m_iEncodeStyle = usrCtrl_SlideShow_MovieSetting1.m_EncodeStyle;

			//common filter
			int iLowPassFilter = 0;
			int iDeNoizeFilter = 0;
			// The filter level picks which lookup table turns the control's low-pass and de-noise
			// selections into values. Any level other than 0, 1 or 2 sets both filters to 0.
			int ResolutionKind = GetFilterSettingLevel();
			switch(ResolutionKind)
			{
				case 0://Progressive
					iLowPassFilter = EncParam_LowPass_DeNoiseFilter_HD_Prog.get_data(usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter);
					iDeNoizeFilter = EncParam_LowPass_DeNoiseFilter_HD_Prog.get_data(usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter);
					break;
				case 1:
					iLowPassFilter = EncParam_LowPass_DeNoiseFilter_HD_Inter.get_data(usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter);
					iDeNoizeFilter = EncParam_LowPass_DeNoiseFilter_HD_Inter.get_data(usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter);
					break;
				case 2:
					iLowPassFilter = EncParam_LowPass_DeNoiseFilter_SD.get_data(usrCtrl_SlideShow_MovieSetting1.m_LowPassFilter);
					iDeNoizeFilter = EncParam_LowPass_DeNoiseFilter_SD.get_data(usrCtrl_SlideShow_MovieSetting1.m_DeNoiseFilter);
					break;
				default:
					iLowPassFilter = 0;
					iDeNoizeFilter = 0;
					break;
			}
	
			CEncParamData.CEncParamVideoBlockData.Common.Filter.m_LowPassFilter		= iLowPassFilter;
			CEncParamData.CEncParamVideoBlockData.Common.Filter.m_DeNoiseFilter		= iDeNoizeFilter;



			if(comboBox_CodecClass.SelectedIndex == 0)  //H.264
			{
				// Profile and level both come from the single index of comboBox_ProfileLevel.
				CEncParamData.m_iAVCProfile = GetAVCProfile(comboBox_ProfileLevel.SelectedIndex);
				CEncParamData.m_iAVCLevel	= GetAVCLevel(comboBox_ProfileLevel.SelectedIndex);

				//initial
				CEncParamData.CEncParamVideoBlockData.Initial.m_Encodemode = EncParam_AVCEncodeQuality.get_data(usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality);

				//encoder
				//M Pattern
				CEncParamData.CEncParamVideoBlockData.H264AVC.Encoder.m_MPattern = EncParam_MPattern.get_data(comboBox_MPattern_AVC_Movie.SelectedIndex);
				
				//gop(interval)
				CEncParamData.CEncParamVideoBlockData.H264AVC.Gop.m_DefaultIntervelFrame = (int)numericUpDown_DefaultInterval_Movie.Value;
				CEncParamData.CEncParamVideoBlockData.H264AVC.Gop.m_MaxIntervalFrame = (int)numericUpDown_MaxInterval_Movie.Value;
				// The minimum interval is always 0 for movie entries, whatever the controls show.
				CEncParamData.CEncParamVideoBlockData.H264AVC.Gop.m_MinIntervalFrame = 0;

				//custom
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_IdrIntervalFactor = (int)numericUpDown_IDRInterval_Movie.Value;

				//encoder
				if(checkBox_GOPStructure_Movie.Checked){
					CEncParamData.CEncParamVideoBlockData.H264AVC.Gop.m_GopStructureMap = 1;  		   
				}else{
					CEncParamData.CEncParamVideoBlockData.H264AVC.Gop.m_GopStructureMap = 0; 
				}

				//gop(interval)
				CEncParamData.CEncParamVideoBlockData.H264AVC.Gop.m_DefaultAppInterval = (int)numericUpDown_AppInterval_Movie.Value;

				//VUI
				if(checkBox_VideoSignal_Movie.Checked){
					CEncParamData.CEncParamVideoBlockData.Common.Vui.m_VideoSignalType = 1;  		   
				}else{
					CEncParamData.CEncParamVideoBlockData.Common.Vui.m_VideoSignalType = 0;
				}

				//VUI
				CEncParamData.CEncParamVideoBlockData.Common.Vui.m_VideoFormat = EncParam_VideoFormat.get_data(comboBox_VideoFormat_Movie.SelectedIndex);


				//VUI
				CEncParamData.CEncParamVideoBlockData.Common.Vui.m_ColorDescriptionPresent = EncParam_ColorDesctiptionPresent.get_data(comboBox_ColorDescription_Movie.SelectedIndex);
						
						
				//VUI
				CEncParamData.CEncParamVideoBlockData.Common.Vui.m_VideoFullRangeFlag = 0;
				

				// These zeros stay in place when the color description is not present or when the
				// configured video format is not 1, 2, 3 or 5.
				int iColourPrimaries		 = 0;
				int iTransferCharacteristics = 0;
				int iMatrixCoEfficients		 = 0;

				//VUI
				if(CEncParamData.CEncParamVideoBlockData.Common.Vui.m_ColorDescriptionPresent == 1)
				{
					// The three color fields always receive the same number: format 1 gives 4,
					// format 2 gives 3, and formats 3 and 5 give 0.
					switch(CVideoConfigManage_Class.m_iVideoFormat)
					{
					case 1:
						iColourPrimaries			= 4;
						iTransferCharacteristics	= 4;
						iMatrixCoEfficients			= 4;
						break;
					case 2:
						iColourPrimaries			= 3;
						iTransferCharacteristics	= 3;
						iMatrixCoEfficients			= 3;
						break;
					case 3:
					case 5:
						iColourPrimaries			= 0;
						iTransferCharacteristics	= 0;
						iMatrixCoEfficients			= 0;
						break;
					}
				}

				CEncParamData.CEncParamVideoBlockData.Common.Vui.m_ColorPrimaries			= iColourPrimaries;
				CEncParamData.CEncParamVideoBlockData.Common.Vui.m_TransferCharacteristics	= iTransferCharacteristics;
				CEncParamData.CEncParamVideoBlockData.Common.Vui.m_MatrixCoEfficients		= iMatrixCoEfficients;
				
				//encoder
				CEncParamData.CEncParamVideoBlockData.H264AVC.Encoder.m_SceneChangeDetection = comboBox_SceneChange_Movie.SelectedIndex;

				//custom
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_TransitionDetection	= EncParam_TransitionDetection.get_data(comboBox_WeightPrediction_Movie.SelectedIndex);

				//deblocking mode
				if(checkBox_Deblocking_Movie.Checked){
					CEncParamData.CEncParamVideoBlockData.H264AVC.Encoder.m_DeblockingMode = 1; 
				}else{
					CEncParamData.CEncParamVideoBlockData.H264AVC.Encoder.m_DeblockingMode = 0; 
				}

				//Deblocking
				if(radioButton_AutoSetting_Movie.Checked){
					CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_DeblockingAuto = 1; 
				}else{
					CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_DeblockingAuto = 0; 
				}
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_DeblockingSliceAlpha = deblockingSet1_Movie.m_DebAlpha;
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_DeblockingSliceBeta = deblockingSet1_Movie.m_DebBeta;
				
				//GIRefreshMode
				CEncParamData.CEncParamVideoBlockData.H264AVC.Encoder.m_GiMode = EncParam_GiMode.get_data(comboBox_GIMode_Movie.SelectedIndex);

				//MultiSlice
				CEncParamData.CEncParamVideoBlockData.H264AVC.MultiSlice.m_MaxSliceNum = Convert.ToInt32(comboBox_MaxSliceNum_Movie.Text);    			

				//Custom
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_RefreshingSuppress = EncParam_RefreshingSuppress.get_data(comboBox_RefreshSupress_Movie.SelectedIndex);

				//Custom
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_QPWeighting = EncParam_QPWeighting.get_data(comboBox_QPWeight_Movie.SelectedIndex);

				//Custom
				CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_TrailingSuppress = EncParam_TrailingSuppress.get_data(comboBox_Trailing_Movie.SelectedIndex);


				if(radioButton_AutoSetting_Movie.Checked){
					CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_DeblockingAuto = 1; 
				}else{
					CEncParamData.CEncParamVideoBlockData.H264AVC.Custom.m_DeblockingAuto = 0; 
				}


                //DCT SIZE
                CEncParamData.CEncParamVideoBlockData.H264AVC.HighProfile.m_DctSize = EncParam_DctSize.get_data(comboBox_DctSize_Movie.SelectedIndex);
                //ScalingListID
                CEncParamData.CEncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID = EncParam_ScalingListID.get_data(comboBox_ScalingList_Movie.SelectedIndex);
                // Default user list ID taken from the ID combo (index 0 gives ID 1); the
                // user-define branch below can replace it.
                CEncParamData.CEncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistId = comboBox_Scaling_UserDefineID_Movie.SelectedIndex + 1;
                // Index 12 opens the second combo: index 6 there means a user-defined list file,
                // while 0 to 5 select presets stored as scaling list ID 5 to 10 and user list ID 1
                // to 6.
                if (comboBox_ScalingList_Movie.SelectedIndex == 12) //User Define
                {
                    if (comboBox_Scaling_UserDefine_Movie.SelectedIndex == 6) //User Define
                    {
                        CEncParamData.CEncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistSet = 1;
                    }
                    else
                    {
                        CEncParamData.CEncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistSet = 0;
                        // Example: a second-combo index of 2 stores scaling list ID 7 and user
                        // list ID 3, replacing both values set above.
                        CEncParamData.CEncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID = comboBox_Scaling_UserDefine_Movie.SelectedIndex + 5;
                        CEncParamData.CEncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistId = comboBox_Scaling_UserDefine_Movie.SelectedIndex + 1;
                    }
                }
			}
			else	//MPEG-2
			{
				// For MPEG-2 the profile/level combo index is stored directly as the combined
				// value.
				CEncParamData.m_iMEPG2ProfileLevel = comboBox_ProfileLevel.SelectedIndex;

				//initial
				CEncParamData.CEncParamVideoBlockData.Initial.m_Encodemode = EncParam_MPEG2EncodeQuality.get_data(usrCtrl_SlideShow_MovieSetting1.m_EncodeQuality);

				//GOP Structure
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_GOPType = comboBox_GOPType_Movie.SelectedIndex;

				//M pattern
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_MPattern = EncParam_MPEG2MPattern.get_data(comboBox_MPattern_MPEG2_Movie.SelectedIndex);

				//gop
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_DefaultN = (int)chckNumericUpDown_baseN_Movie.Value;

				//encoder 
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_SceneChangeDetection = comboBox_DetectSceneChange_Movie.SelectedIndex;
				
				//SliceChange
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_MQW = comboBox_MQW_Movie.SelectedIndex;

				//QMatrix
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_QMatrix = EncParam_QMatrix.get_data(comboBox_QMatrix_Movie.SelectedIndex);
				// Reset first, so every QMatrix choice other than user-define leaves the user
				// matrix flag at 0.
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_UserDefineQMatrixSet = 0;

				if(CEncParamData.CEncParamVideoBlockData.MPEG2.m_QMatrix == 2)
				{//UserDefine
					if(comboBox_UserDefine_QMatrix_Movie.SelectedIndex == 4){
						CEncParamData.CEncParamVideoBlockData.MPEG2.m_UserDefineQMatrixSet = 1;
						CEncParamData.CEncParamVideoBlockData.MPEG2.m_UserDefineQMatrixId = comboBox_UserDefineID_QMatrix_Movie.SelectedIndex+1;
					}else{
                        // A preset choice replaces matrix value 2 with the index plus 2. For
                        // example, index 1 gives QMatrix 3, and the ID still comes from the ID
                        // combo.
                        CEncParamData.CEncParamVideoBlockData.MPEG2.m_QMatrix = comboBox_UserDefine_QMatrix_Movie.SelectedIndex + 2;
						CEncParamData.CEncParamVideoBlockData.MPEG2.m_UserDefineQMatrixId = comboBox_UserDefineID_QMatrix_Movie.SelectedIndex + 1;
					}
				}

				//MultiSlice
				CEncParamData.CEncParamVideoBlockData.MPEG2.m_SliceNum = EncParam_MPEG2SliceNum.get_data(comboBox_SliceNum_Movie.SelectedIndex);
			}

		}

		/// <summary>
		/// Fills CEncParamData from the still-image controls. Any exception, such as non-numeric
		/// max-slice text, shows ER_9999 and returns normally, so the caller still adds the partly
		/// filled parameters.
		/// </summary>
		private void StillEncoderParamSet(ref SlideShowEncodeParam CEncParamData)
		{

			try
			{
				WriteParseSencXml.m_BitmapDisplay = checkBox_Bitmap_Display_Picture.Checked ? 1 : 0;

				//buffer
				CEncParamData.m_iMaxBitRate = (int)chckNumericUpDown_StillMaxBitRate.Value;
				CEncParamData.m_iAvrBitRate = (int)chckNumericUpDown_StillAveBitRate.Value;


				//common filter
				int iLowPassFilter = 0;
				int iDeNoizeFilter = 0;
				// Same filter table choice as for movies, but the indices come from
				// comboBox_LowPassFilter and comboBox_DeNoise.
				int ResolutionKind = GetFilterSettingLevel();
				switch(ResolutionKind)
				{
					case 0://Progressive
						iLowPassFilter = EncParam_LowPass_DeNoiseFilter_HD_Prog.get_data(comboBox_LowPassFilter.SelectedIndex);
						iDeNoizeFilter = EncParam_LowPass_DeNoiseFilter_HD_Prog.get_data(comboBox_DeNoise.SelectedIndex);
						break;
					case 1:
						iLowPassFilter = EncParam_LowPass_DeNoiseFilter_HD_Inter.get_data(comboBox_LowPassFilter.SelectedIndex);
						iDeNoizeFilter = EncParam_LowPass_DeNoiseFilter_HD_Inter.get_data(comboBox_DeNoise.SelectedIndex);
						break;
					case 2:
						iLowPassFilter = EncParam_LowPass_DeNoiseFilter_SD.get_data(comboBox_LowPassFilter.SelectedIndex);
						iDeNoizeFilter = EncParam_LowPass_DeNoiseFilter_SD.get_data(comboBox_DeNoise.SelectedIndex);
						break;
					default:
						iLowPassFilter = 0;
						iDeNoizeFilter = 0;
						break;
				}

				CEncParamData.m_EncParamVideoBlockData.Common.Filter.m_LowPassFilter	= iLowPassFilter;
				CEncParamData.m_EncParamVideoBlockData.Common.Filter.m_DeNoiseFilter	= iDeNoizeFilter;


				if(comboBox_CodecClass.SelectedIndex == 0)  //H.264
				{
					//encoder
					//M Pattern
					CEncParamData.m_EncParamVideoBlockData.H264AVC.Encoder.m_MPattern = EncParam_MPattern.get_data(comboBox_MPattern_Still.SelectedIndex);

					//VUI
					if(checkBox_VideoSignal_Still.Checked){
						CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_VideoSignalType = 1;  		   
					}else{
						CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_VideoSignalType = 0;
					}

					//VUI
					CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_VideoFormat = EncParam_VideoFormat.get_data(comboBox_VideoFormat_Still.SelectedIndex);


					//VUI
					CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_ColorDescriptionPresent = EncParam_ColorDesctiptionPresent.get_data(comboBox_ColorDescription_Still.SelectedIndex);
						
						
					//VUI
					CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_VideoFullRangeFlag = 0;
				

					int iColourPrimaries		 = 0;
					int iTransferCharacteristics = 0;
					int iMatrixCoEfficients		 = 0;



					//VUI
					if(CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_ColorDescriptionPresent == 1)
					{
						switch(CVideoConfigManage_Class.m_iVideoFormat)
						{
						case 1:
							iColourPrimaries			= 4;
							iTransferCharacteristics	= 4;
							iMatrixCoEfficients			= 4;
							break;
						case 2:
							iColourPrimaries			= 3;
							iTransferCharacteristics	= 3;
							iMatrixCoEfficients			= 3;
							break;
						case 3:
						case 5:
							iColourPrimaries			= 0;
							iTransferCharacteristics	= 0;
							iMatrixCoEfficients			= 0;
							break;
						}
					}

					CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_ColorPrimaries				= iColourPrimaries;
					CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_TransferCharacteristics	= iTransferCharacteristics;
					CEncParamData.m_EncParamVideoBlockData.Common.Vui.m_MatrixCoEfficients			= iMatrixCoEfficients;
				

					
					//deblocking mode
					if(checkBox_Deblocking_Still.Checked){
						CEncParamData.m_EncParamVideoBlockData.H264AVC.Encoder.m_DeblockingMode = 1; 
					}else{
						CEncParamData.m_EncParamVideoBlockData.H264AVC.Encoder.m_DeblockingMode = 0; 
					}

					//MultiSlice
					CEncParamData.m_EncParamVideoBlockData.H264AVC.MultiSlice.m_MaxSliceNum = Convert.ToInt32(comboBox_MaxSlice_Still.Text);
	    			
					//Deblocking
					CEncParamData.m_EncParamVideoBlockData.H264AVC.Custom.m_DeblockingSliceAlpha = deblockingSet1_Still.m_DebAlpha;
					CEncParamData.m_EncParamVideoBlockData.H264AVC.Custom.m_DeblockingSliceBeta  = deblockingSet1_Still.m_DebBeta;

                    //DCT SIZE
                    CEncParamData.m_EncParamVideoBlockData.H264AVC.HighProfile.m_DctSize = EncParam_DctSize.get_data(comboBox_DctSize_Still.SelectedIndex);
                    //ScalingListID
                    CEncParamData.m_EncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID = EncParam_ScalingListID.get_data(comboBox_ScalingList_Still.SelectedIndex);
                    CEncParamData.m_EncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistId = comboBox_Scaling_UserDefineID_Still.SelectedIndex + 1;
                    if (comboBox_ScalingList_Still.SelectedIndex == 12) //User Define
                    {
                        if (comboBox_Scaling_UserDefine_Still.SelectedIndex == 6) //User Define
                        {
                            CEncParamData.m_EncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistSet = 1;
                        }
                        else
                        {
                            CEncParamData.m_EncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistSet = 0;
                            // Example: a user-define combo index of 2 stores scaling list ID 7 and
                            // user list ID 3.
                            CEncParamData.m_EncParamVideoBlockData.H264AVC.HighProfile.m_ScalinglistID = comboBox_Scaling_UserDefine_Still.SelectedIndex + 5;
                            CEncParamData.m_EncParamVideoBlockData.H264AVC.ScalingList.m_UserDefineScalinglistId = comboBox_Scaling_UserDefine_Still.SelectedIndex + 1;
                        }
                    }
				}
				else
				{ // MPEG2

					//QMatrix
					CEncParamData.m_EncParamVideoBlockData.MPEG2.m_QMatrix = EncParam_QMatrix.get_data(comboBox_QMatrix_Still.SelectedIndex);

					//MultiSlice
					CEncParamData.m_EncParamVideoBlockData.MPEG2.m_SliceNum = comboBox_SliceNum_Still.SelectedIndex + 1;

					// Unlike the movie path, the user matrix flag is not reset first, so it keeps
					// whatever value CEncParamData held before this method ran.
					if(CEncParamData.m_EncParamVideoBlockData.MPEG2.m_QMatrix == 2)
					{//UserDefine
						if(comboBox_QMatrix_UserDefine_Still.SelectedIndex == 4){
							CEncParamData.m_EncParamVideoBlockData.MPEG2.m_UserDefineQMatrixSet = 1;
							CEncParamData.m_EncParamVideoBlockData.MPEG2.m_UserDefineQMatrixId  = comboBox_UserDefineID_QMatrix_Still.SelectedIndex+1;
						}else{
                            // Both the matrix and its ID come from
                            // comboBox_QMatrix_UserDefine_Still; for example, index 1 gives
                            // QMatrix 3 and ID 2.
                            CEncParamData.m_EncParamVideoBlockData.MPEG2.m_QMatrix = comboBox_QMatrix_UserDefine_Still.SelectedIndex + 2;
							CEncParamData.m_EncParamVideoBlockData.MPEG2.m_UserDefineQMatrixId  = comboBox_QMatrix_UserDefine_Still.SelectedIndex+1;
						}
					}
				}
			}
			catch(Exception e)
			{
				CErrorMessage.Show("ER_9999",e.Message+this.Name);		
			}

		}
		/// <summary>
		/// Rewrites column 4 of each source row with that entry's start on the timeline. It needs
		/// listView_SourceData to have at least as many rows as SourceDataList, in the same order,
		/// or the Items indexer throws.
		/// </summary>
		private void UpdateListviewTimeCode()
		{
			long	startFrame	= 0;
			string	StringTime		;
			// The frame rate and time-code format are read once per call, so every row is
			// formatted with the current video configuration.
			int iFrameRateValue = CVideoConfigManage_Class.m_iFrameRateValue;
			int iTimeCodeFormat = CVideoConfigManage_Class.m_iTimeCodeFormat;

			for(int iIndex=0; iIndex < SourceDataList.Count; iIndex++)
			{
                if (iIndex > 0)
                {
                    // Start frame of this entry is the sum of m_iTimeDurationFrame of all earlier
                    // entries, e.g. durations 150 and 90 give starts 0, 150 and 240. Both still
                    // and movie entries set m_iTimeDurationFrame in button_AddSource_Click.
                    startFrame = SourceDataList[iIndex - 1].m_iTimeDurationFrame + startFrame;
				}
                StringTime = CommonFunc.FrameToTime((ulong)startFrame, iFrameRateValue, iTimeCodeFormat);
				listView_SourceData.Items[iIndex].SubItems[4].Text = StringTime;
			}
		}

		/// <summary>
		/// Same running-sum start times as UpdateListviewTimeCode, written to column 4 of
		/// listView_ReviewData. That list view must hold a row for every entry in SourceDataList,
		/// in the same order.
		/// </summary>
		private void UpdateReviewListviewTimeCode()
		{
			long	startFrame	= 0;
			string	StringTime		;
			int iFrameRateValue = CVideoConfigManage_Class.m_iFrameRateValue;
			int iTimeCodeFormat = CVideoConfigManage_Class.m_iTimeCodeFormat;

			for(int iIndex=0; iIndex < SourceDataList.Count; iIndex++)
			{
                if (iIndex > 0)
                {
                    // Adds the previous entry's duration. For example, durations 150 and 90 give
                    // starts 0, 150 and 240.
                    startFrame = SourceDataList[iIndex - 1].m_iTimeDurationFrame + startFrame;
				}

                StringTime = CommonFunc.FrameToTime((ulong)startFrame, iFrameRateValue, iTimeCodeFormat);
				listView_ReviewData.Items[iIndex].SubItems[4].Text = StringTime;
			}
		}
	}
}

/*
 * Handles the batch-capture side of the capture form: it keeps the start, end, duration and jump
 * timecode controls consistent and valid for drop frame, and it checks, adds, updates, deletes and
 * moves rows in the batch capture list. A set of switch tables maps the integer video format code
 * to its pulldown support, drop-frame type, frame-rate index, largest frame count, profile index
 * and monitor layout. Timecode edits flow from the control change handlers into set_Durationdata
 * or the end-time recalculation, with m_bDurationTimeCheck guarding against recursion. Add and
 * Update must run CheckBatchCaptureList first, because it rewrites the file name text boxes that
 * they then copy into the list. m_bListItemError records that the status column was marked for an
 * error, and m_bDataUpdate records that the list changed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaptureMain
{
	/// <summary>
	/// Form_CaptureMain の概要の説明です。
	/// </summary>
	public partial class Form_CaptureMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// キャプチャファイルタイプからPullDown可否チェック
		/// </summary>
		/// <param name="VideoFormat">保存ファイルタイプ</param>
		/// <returns>true or false</returns>
		private bool CheckPulldownEnable(int VideoFormat)
		{
			// Only formats 0, 1, 8 and 9 allow pulldown; these are the same four formats that
			// Get_MaxFrame maps to 30 and Get_FrameRateIndex maps to 3. Any other code, including
			// unknown ones, returns false.
			bool PulldownEnable = false;
			try
			{
				if (VideoFormat == 0 || VideoFormat == 1 || VideoFormat == 8 || VideoFormat == 9)
				{
					PulldownEnable = true;
				}
			}
			catch( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Pulldown Check Error.", ex.Message);
			}
			return PulldownEnable;
		}

		/// <summary>
		/// キャプチャファイルタイプ、ウインドウによるキャプチャモニタ位置設定
		/// </summary>
		/// <param name="VideoFormat">保存ファイルタイプ</param>
		/// <param name="nSel">ウインドウ変更時のサイズ変更可否</param>
		private void SetCaptureMoniterPos(int VideoFormat, int nSel)
		{
			// The monitor is always placed at y = 16 with height CAPTURE_MONITOR_H; only its width
			// and x change with the format.
			int captureMonitor_x = 0;
			int captureMonitor_y = 0;
			int captureMonitor_w = 0;
			int captureMonitor_h = 0;
			try
			{
				if (VideoFormat == 8 || VideoFormat == 9)
				{// 16:9 or 16:9 Shift
					captureMonitor_w = CAPTURE_MONITOR_W;
					captureMonitor_h = CAPTURE_MONITOR_H;
					captureMonitor_x = CAPTURE_MONITOR_X;
					captureMonitor_y = 16;
				}
				else if (this.m_nSelectVideoFormat == 10)
				{
					// The second branch tests the form's selected format field rather than the
					// parameter. It narrows the monitor to 275 pixels and moves x right by half
					// the difference, so the narrow picture stays centred in the standard
					// CAPTURE_MONITOR_W slot.
					captureMonitor_w = 275;
					captureMonitor_h = CAPTURE_MONITOR_H;
					captureMonitor_x = CAPTURE_MONITOR_X + ((CAPTURE_MONITOR_W - captureMonitor_w) / 2);
					captureMonitor_y = 16;
				}
				else
				{
					// Every other format widens the monitor to 391 pixels and moves x left by half
					// the extra width, so the centre stays where the standard slot's centre is.
					captureMonitor_w = 391;
					captureMonitor_h = CAPTURE_MONITOR_H;
					captureMonitor_x = CAPTURE_MONITOR_X - ((captureMonitor_w - CAPTURE_MONITOR_W) / 2);
					captureMonitor_y = 16;
				}
				// nSel picks what is applied: 1 moves the monitor without resizing it, 2 resizes
				// it without moving it, and any other value does both.
				if( nSel != 2 )
					pictureBox_CaptureMonitor.Location = new Point(captureMonitor_x, captureMonitor_y);
				if( nSel != 1 )
					pictureBox_CaptureMonitor.Size = new Size(captureMonitor_w, captureMonitor_h);
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Set Capture Moniter Position Error.", ex.Message);
			}
		}

		/// <summary>
		/// 保存ファイルリストへの書込み可否
		/// </summary>
		/// <param name="boxstring">"On" or "Off"</param>
		/// <returns>true or false</returns>
		private bool	 GetCheckedValue(string boxstring)
		{
			// A result of true means "On". CompareTo is ordinal and case-sensitive here, so "on"
			// or "ON" gives false. A null string throws inside the try, and the initial true is
			// returned after the error message.
			bool boxChecked = true;
			try
			{
				if (boxstring.CompareTo("On") == 0)
				{
					boxChecked = true;
				}
				else
				{
					boxChecked = false;
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("List On/Off Check Error.", ex.Message);
			}
			return boxChecked;
		}

		/// <summary>
		/// キャプチャリストへの書込み可否、プリプロ書き込みリンク
		/// </summary>
		/// <param name="boxchecked">各種設定</param>
		/// <param name="bPreprocess">プリプロ可否</param>
		/// <returns>保存用文字列</returns>
		private string GetCheckedString(bool boxchecked, bool bPreprocess)
		{
			string CheckedString = null;
			try
			{
				if (boxchecked == true)
				{
					// When bPreprocess is false, a checked box maps straight to "On". When it is
					// true, the option is also tied to the Preprocess checkbox. For example,
					// PullDown checked with Preprocess unchecked is stored as "Off".
					if((!bPreprocess) || (bPreprocess && checkBox_Preprocess_BatchCap.Checked))
					{
						CheckedString = "On";
					}
					else
					{
						CheckedString = "Off";
					}
				}
				else
				{
					CheckedString = "Off";
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("List CheckBox Check Error.", ex.Message);
			}
			return CheckedString;
		}

		/// <summary>
		/// Fixed FieldOrder リンク
		/// </summary>
		/// <param name="Checked">True or false</param>
		/// <returns>On or Off</returns>
		private string GetCheckedFixedFieldOrderString(bool Checked)
		{
			string boxString = "Off";
			try
			{
				// Fixed field order is saved as "On" only when its own box, Preprocess and
				// PullDown are all checked; any unchecked box gives "Off".
				if (Checked && checkBox_Preprocess_BatchCap.Checked && checkBox_PullDown_BatchCap.Checked)
					return "On";
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("List CheckBox Check Error.", ex.Message);
			}
			return boxString;
		}

		/// <summary>
		/// Durationの計算
		/// </summary>
		/// <param name="nSetTime">
		/// Start or End / Duration</param>
		private void set_Durationdata(int nSetTime)
		{
			string stTime = null;
			ulong ulConvFPS = 0;

			int nMaxFrame = Get_MaxFrame(m_nSelectVideoFormat);

			try
			{
				// m_bDurationTimeCheck is a re-entry guard. It is lowered while this method or the
				// duration handler writes a timecode control. If that write raises another change
				// handler, the handler sees the flag down and returns instead of recalculating
				// again.
				if (!m_bDurationTimeCheck)
				{
					return;
				}
				//数字列のみ処理続行、文字列混合で例外となる。
				Int16 Start_Hour	= Int16.Parse(timeCode_Start_BatchCap.m_Hour);
				Int16 Start_Minute	= Int16.Parse(timeCode_Start_BatchCap.m_Minute);
				Int16 Start_Second	= Int16.Parse(timeCode_Start_BatchCap.m_Second);
				Int16 Start_Frame	= Int16.Parse(timeCode_Start_BatchCap.m_Frame);
				Int16 End_Hour		= Int16.Parse(timeCode_End_BatchCap.m_Hour);
				Int16 End_Minute	= Int16.Parse(timeCode_End_BatchCap.m_Minute);
				Int16 End_Second	= Int16.Parse(timeCode_End_BatchCap.m_Second);
				Int16 End_Frame		= Int16.Parse(timeCode_End_BatchCap.m_Frame);
			}
			catch
			{
				return;
			}
			try
			{
				m_bDurationTimeCheck = false;
				CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_Start_BatchCap.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);
				CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_End_BatchCap.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);
				// DiffFrame gives the frame count from start to end under the current frame rate
				// and timecode format. FrameToTime then turns that count back into a timecode
				// string for the duration control.
				ulConvFPS = CommonCtrlLib.CommonFunc.DiffFrame(timeCode_Start_BatchCap.m_TimeCode, timeCode_End_BatchCap.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);

				stTime = CommonCtrlLib.CommonFunc.FrameToTime(ulConvFPS, m_nFrameRateValue, m_nTimeCodeFormat);

				timeCode_Duration_BatchCap.m_TimeCode = stTime;

				// The flag is raised again only after the duration control has been written, so
				// the change event fired by that write cannot call back into the end-time
				// recalculation.
				m_bDurationTimeCheck = true;
			}
			catch
			{
				// If the conversion fails, the flag is still restored so that later edits
				// recalculate again, and the duration control keeps its previous value.
				stTime = "00:00:00:00";
				m_bDurationTimeCheck = true;
			}
		}

		/// <summary>
		/// DropFrameチェック
		/// </summary>
		/// <param name="videoformat">ビデオ形式</param>
		/// <returns>可否</returns>
		private int Get_DropFrameFormatCheck( int videoformat )
		{
			// Only formats 1, 6 and 9 are treated as drop-frame (0). Every other code, including
			// unknown ones, is treated as non-drop (1).
			int nCheckType = 0;			// 0->DropFrame  1->NonDropFrame
			try
			{
				switch(videoformat)
				{
					case 1:
					case 6:
					case 9:
						nCheckType = 0;
						break;
					default:
						nCheckType = 1;
						break;
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("DropFrameFormat Check Error.", ex.Message);
			}
			return nCheckType;
		}

		/// <summary>
		/// ビデオ形式、タイムコードフレーム先頭2桁からの判断用関数
		/// </summary>
		/// <param name="videoformat">ビデオ形式</param>
		/// <param name="stTimeCode">タイムコード情報</param>
		/// <returns>true or false</returns>
		private bool Get_DropFrameTimeCheck( int videoformat , string stTimeCode )
		{
			bool bTimeCodeCheck = true;
			string stFrameM = "00";
			string stFrameS = "00";
			string stFrameF = "00";
			try
			{
				// For non-drop formats the timecode is not inspected and the result stays true.
				if( Get_DropFrameFormatCheck( videoformat ) == 0 )
				{
					// The timecode is read as fixed positions "HH:MM:SS:FF". For "01:02:03:04"
					// this gives minutes "02", seconds "03" and frame "04". A string shorter than
					// 11 characters throws, shows an error, and returns true.
					stFrameM = stTimeCode.Substring(3,2);
					stFrameS = stTimeCode.Substring(6,2);
					stFrameF = stTimeCode.Substring(9,2);

					// The drop-frame rule itself is applied by DropFrameCheckTimeCode, using the
					// frame-rate index of this format together with the minute, second and frame
					// digits.
					if(CommonCtrlLib.CommonFunc.DropFrameCheckTimeCode( Get_FrameRateIndex(videoformat), stFrameM, stFrameS, stFrameF ) == false)
					{
						bTimeCodeCheck = false;
					}
				}
			} 
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("DropFrame Time Code Check Error.", ex.Message);
			}
			return bTimeCodeCheck;
		}
		/// <summary>
		/// ビデオ形式からの、フレームレートインデックス取得
		/// </summary>
		/// <param name="videoformat">ビデオ形式</param>
		/// <returns>FPSインデックス</returns>
		private int Get_FrameRateIndex( int videoformat )
		{
			// Any format code not listed returns index 0, the same as format 4.
			int nCheckType = 0;
			try
			{
				switch(videoformat)
				{
					case 0:
					case 1:
					case 8:
					case 9:
						nCheckType = 3;
						break;
					case 2:
					case 10:
						nCheckType = 2;
						break;
					case 3:
						nCheckType = 1;
						break;
					case 4:
						nCheckType = 0;
						break;
					case 5:
					case 6:
						nCheckType = 5;
						break;
					case 7:
						nCheckType = 4;
						break;
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("FrameRate Check Error.", ex.Message);
			}
			return nCheckType;
		}
		
		/// <summary>
		/// 選択した Video Profileのインデックス
		/// </summary>
		/// <param name="iVideoFormat">ビデオ形式</param>
		/// <returns></returns>
		private int GetVideoFormat(int iVideoFormat)
		{
			// Any format code not listed returns 0, the same as formats 8 and 9. The error text
			// says MaxFrame, but the message comes from this profile lookup.
			int iRet = 0;

			try
			{
				switch (iVideoFormat)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
						iRet = 3;
						break;
					case 8:
					case 9:
						iRet = 0;
						break;
					case 10:
						iRet = 2;
						break;
					case 5:
					case 6:
					case 7:
						iRet = 5;
						break;
				}
			}
			catch (Exception ex)
			{
				this.CommonCapture.ErrorMessageShow("MaxFrame Check Error.", ex.Message);
			}
			return iRet;
		}

		/// <summary>
		/// ビデオ形式からの、最大フレーム取得
		/// </summary>
		/// <param name="videoformat">ビデオ形式</param>
		/// <returns>FramRate</returns>
		private int Get_MaxFrame( int videoformat )
		{
			// The value is the number of frame numbers per second (30, 25, 24, 60 or 50) and is
			// used as the upper bound when searching for a valid frame. Any code not listed gives
			// 0, so those search loops do not run.
			int nCheckType = 0;
			try
			{
				switch(videoformat)
				{
					case 0:
					case 1:
					case 8:
					case 9:
						nCheckType = 30;
						break;
					case 2:
					case 10:
						nCheckType = 25;
						break;
					case 3:
					case 4:
						nCheckType = 24;
						break;
					case 5:
					case 6:
						nCheckType = 60;
						break;
					case 7:
						nCheckType = 50;
						break;
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("MaxFrame Check Error.", ex.Message);
			}
			return nCheckType;
		}

		/// <summary>
		/// タイムコード計算が完了した場合の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timeCode_Duration_BatchCap_ChangeTimeCode(object sender, System.EventArgs e)
		{
			// This handler runs the other way from set_Durationdata: the end time is computed as
			// start plus duration, using the same m_bDurationTimeCheck guard.
			ulong ulConvFPS = 0;
			int nMaxFrame = Get_MaxFrame(m_nSelectVideoFormat);

			try
			{
				if (!m_bDurationTimeCheck)
				{
					return;
				}
				m_bDurationTimeCheck = false;
				// The two frame counts are added and the total is converted back into the end
				// control. For example, with a plain 30-frame count, 00:00:10:00 (300 frames) plus
				// 00:00:05:15 (165 frames) gives 465 frames, which is 00:00:15:15.
				ulConvFPS = CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_Start_BatchCap.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);
				ulConvFPS += CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_Duration_BatchCap.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);
				timeCode_End_BatchCap.m_TimeCode = CommonCtrlLib.CommonFunc.FrameToTime(ulConvFPS, m_nFrameRateValue, m_nTimeCodeFormat);
				m_bDurationTimeCheck = true;
			}
			catch ( Exception ex )
			{
				// The guard is restored before the message is shown, so a failed calculation does
				// not leave later timecode edits blocked.
				m_bDurationTimeCheck = true;
				CommonCapture.ErrorMessageShow("End Time Code Duration Calc Error.", ex.Message);
			}
		}

		/// <summary>
		/// タイムコードフレームが完了した場合の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timeCode_End_BatchCap_ChangeTimeCode(object sender, System.EventArgs e)
		{
			try
			{
				// Editing the end time recalculates the duration from start and end. The argument
				// is not read by set_Durationdata.
				set_Durationdata(1);
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("End Time Code Duration Calc Error.", ex.Message);
			}
		}

		/// <summary>
		/// タイムコードフレーム完了した場合の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timeCode_Start_BatchCap_ChangeTimeCode(object sender, System.EventArgs e)
		{
			try
			{
				// Editing the start time also recalculates the duration, not the end time.
				set_Durationdata(0);
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Start Time Code Duration Calc Error.", ex.Message);
			}
		}
		
		/// <summary>
		/// Repairs start and end timecodes that do not exist in drop-frame counting. Only the frame
		/// digits are changed.
		/// </summary>
		private void timeCode_CheckDropFrame(object sender, System.EventArgs e)
		{
			int nMaxFrame = Get_MaxFrame(m_nSelectVideoFormat);

			try
			{
				// Capture Modeチェック
				if(m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
				{
					// 選択された形式に対して、DropFrame不正タイムコード検索
					if(Get_DropFrameTimeCheck(m_nSelectVideoFormat, this.timeCode_End_BatchCap.m_TimeCode)==false)
					{
						// Frames 00 up to nMaxFrame-1 are tried in order, and the first one that
						// passes the check is kept. If none passes, the frame is left at the last
						// value tried.
						for(int i=0;i<nMaxFrame;i++)
						{
							timeCode_End_BatchCap.m_Frame = i.ToString("00");
							if(Get_DropFrameTimeCheck(m_nSelectVideoFormat, this.timeCode_End_BatchCap.m_TimeCode)==true)
							{
								break;
							}
						}
						// After a repair the duration is recalculated through the end handler, so
						// the list sees a duration that matches the corrected end.
						timeCode_End_BatchCap_ChangeTimeCode(sender, e);
					}

					// 選択された形式に対して、DropFrame不正タイムコード検索
					if(Get_DropFrameTimeCheck(m_nSelectVideoFormat, this.timeCode_Start_BatchCap.m_TimeCode)==false)
					{
						// The start time is checked after the end time. Each repair triggers its
						// own duration recalculation, so the final duration reflects both
						// corrected values.
						for(int i=0;i<nMaxFrame;i++)
						{
							timeCode_Start_BatchCap.m_Frame = i.ToString("00");
							if(Get_DropFrameTimeCheck(m_nSelectVideoFormat, this.timeCode_Start_BatchCap.m_TimeCode)==true)
							{
								break;
							}
						}
						timeCode_Start_BatchCap_ChangeTimeCode(sender, e);
					}
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Check DropFrame Error.", ex.Message);
			}
		}

		/// <summary>
		/// Runs when editing of the end timecode finishes. The padding below is applied in every
		/// capture mode, while the drop-frame repair that follows acts only in batch mode.
		/// </summary>
		private void timeCode_CheckEndTimeCode(object sender, System.EventArgs e)
		{
			try
			{
				// 1桁表示対策
				if(this.timeCode_End_BatchCap.m_Hour.Length < 2)
				{
					// A one-character field gets a leading zero, so "5" becomes "05". An empty
					// field becomes "0". This keeps the fixed "HH:MM:SS:FF" positions that
					// Get_DropFrameTimeCheck slices.
					this.timeCode_End_BatchCap.m_Hour = "0" + this.timeCode_End_BatchCap.m_Hour;
				}
				if(this.timeCode_End_BatchCap.m_Minute.Length < 2)
				{
					this.timeCode_End_BatchCap.m_Minute = "0" + this.timeCode_End_BatchCap.m_Minute;
				}
				if(this.timeCode_End_BatchCap.m_Second.Length < 2)
				{
					this.timeCode_End_BatchCap.m_Second = "0" + this.timeCode_End_BatchCap.m_Second;
				}
				if(this.timeCode_End_BatchCap.m_Frame.Length < 2)
				{
					this.timeCode_End_BatchCap.m_Frame = "0" + this.timeCode_End_BatchCap.m_Frame;
				}

				// DropFrameの無効タイムコードチェック
				timeCode_CheckDropFrame(sender, e);
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("End Time Code Check Error.", ex.Message);
			}
		}

		/// <summary>
		/// Same as the end check, except that here the padding is also limited to batch capture
		/// mode.
		/// </summary>
		private void timeCode_CheckStartTimeCode(object sender, System.EventArgs e)
		{
			try
			{
				// Capture Modeチェック
				if(m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
				{
					// 1桁表示対策
					if(this.timeCode_Start_BatchCap.m_Hour.Length < 2)
					{
						this.timeCode_Start_BatchCap.m_Hour = "0" + this.timeCode_Start_BatchCap.m_Hour;
					}
					if(this.timeCode_Start_BatchCap.m_Minute.Length < 2)
					{
						this.timeCode_Start_BatchCap.m_Minute = "0" + this.timeCode_Start_BatchCap.m_Minute;
					}
					if(this.timeCode_Start_BatchCap.m_Second.Length < 2)
					{
						this.timeCode_Start_BatchCap.m_Second = "0" + this.timeCode_Start_BatchCap.m_Second;
					}
					if(this.timeCode_Start_BatchCap.m_Frame.Length < 2)
					{
						this.timeCode_Start_BatchCap.m_Frame = "0" + this.timeCode_Start_BatchCap.m_Frame;
					}

					// DropFrameの無効タイムコードチェック
					timeCode_CheckDropFrame(sender, e);
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Start Time Code Check Error.", ex.Message);
			}
		}

		/// <summary>
		/// The jump timecode gets the same padding and frame search as start and end, but with no
		/// capture-mode test and no duration recalculation.
		/// </summary>
		private void timeCode_CheckJumpTimeCode(object sender, System.EventArgs e)
		{
			int nMaxFrame = Get_MaxFrame(m_nSelectVideoFormat);

			try
			{
				// 1桁表示対策
				if(this.timeCode_Jump_BatchCap.m_Hour.Length < 2)
				{
					this.timeCode_Jump_BatchCap.m_Hour = "0" + this.timeCode_Jump_BatchCap.m_Hour;
				}
				if(this.timeCode_Jump_BatchCap.m_Minute.Length < 2)
				{
					this.timeCode_Jump_BatchCap.m_Minute = "0" + this.timeCode_Jump_BatchCap.m_Minute;
				}
				if(this.timeCode_Jump_BatchCap.m_Second.Length < 2)
				{
					this.timeCode_Jump_BatchCap.m_Second = "0" + this.timeCode_Jump_BatchCap.m_Second;
				}
				if(this.timeCode_Jump_BatchCap.m_Frame.Length < 2)
				{
					this.timeCode_Jump_BatchCap.m_Frame = "0" + this.timeCode_Jump_BatchCap.m_Frame;
				}

				// 選択された形式に対して、DropFrame不正タイムコード検索
				if(Get_DropFrameTimeCheck(m_nSelectVideoFormat, this.timeCode_Jump_BatchCap.m_TimeCode)==false)
				{
					// As with start and end, the first valid frame from 00 upward is kept. If none
					// is valid, the frame is left at nMaxFrame-1.
					for(int i=0;i<nMaxFrame;i++)
					{
						timeCode_Jump_BatchCap.m_Frame = i.ToString("00");
						if(Get_DropFrameTimeCheck(m_nSelectVideoFormat, this.timeCode_Jump_BatchCap.m_TimeCode)==true)
						{
							break;
						}
					}
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Jump Time Code Check Error.", ex.Message);
			}
		}

		/// <summary>
		/// When focus leaves the right edge of the start timecode control, it moves to the hour
		/// field of the end control, so keyboard entry continues from start to end.
		/// </summary>
		private void timeCode_Start_BatchCap_FinishMoveRight(object sender, System.EventArgs e)
		{
			try
			{
				timeCode_End_BatchCap.MoveFocusHourControl();
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Time Code Move Focus Error.", ex.Message);
			}
		}

		/// <summary>
		/// List表示クリア
		/// </summary>
		private void ListColorClear()
		{
			try
			{
				// リスト表示クリア
				for(int i=0;i < listView_BatchCap.Items.Count && m_bListItemError;i++)
				{
					listView_BatchCap.Items[i].SubItems[1].Text = "-";
				}
				m_bListItemError = false;
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("List BackColor Clear Error.", ex.Message);
			}
		}

		/// <summary>
		/// 各キャプチャファイル用、入力チェック関数（Update List or Add List）
		/// </summary>
		/// <param name="UpdateListNum">Update:配列番号 Add:-1</param>
		private bool CheckBatchCaptureList(int UpdateListNum, object sender, System.EventArgs e)
		{
			// Validates the form fields before a list add (UpdateListNum = -1) or before updating
			// row UpdateListNum. It returns false after showing a message on any failure. It also
			// normalises the video and audio names in their text boxes, which the callers then
			// read.
			bool bErrorCheck = false;						// エラーチェック
			int  iErrorNumber = -1;							// リォールト時配列No.
			int  iUpdateErrorNumberVideo = -1;				// VIDEOファイル配列No.
			int  iUpdateErrorNumberAudio = -1;				// AUDIOファイル配列No.
			int  iPreStandByCheck = -1;						// 予約収録欄チェック
			string stCaptureFileName = " ";					// キャプチャファイル名
			string stAudioFileName = " ";					// 音声ファイル名
			string stErrorDisplayString = " ";				// エラー表示文字列

			try
			{
				if (m_bListItemError)
				{
					ListColorClear();
				}

				// Captureファイル名取得
				stCaptureFileName = textBox_VideoFileName_BatchCap.Text.Trim();
				// A blank name or a name ending in a backslash (a folder only) is rejected before
				// any list lookup.
				if (stCaptureFileName.Length == 0 || stCaptureFileName.ToLower().EndsWith("\\"))
				{
					CommonCapture.ErrorMessageShow("List Item Error.", "Capture File Name Error.");
					return false;
				}
				////拡張子補正
				if (!stCaptureFileName.ToLower().EndsWith(".avi"))
				{
					// Names are stored with ".avi" appended when missing. The test is
					// case-insensitive, so "clip.AVI" is left unchanged.
					stCaptureFileName = stCaptureFileName + ".avi";
				}
				//Source Manager情報ファイル長さチェック
				string fileName = Path.GetFileName(stCaptureFileName);
				string outDir = this.GetLinkSrcMngOutDir(stCaptureFileName);
				string infFile = outDir + "\\" + fileName + ".inf.dat";
				if (infFile.Length >= 260)
				{
					CommonCapture.ErrorMessageShow("Capture Information can not be recorded in Source Manager." + Environment.NewLine +
						":Capture file name or Source information output path too long.");
					return false;
				}
				// 同一名称チェック
				for (int i = 0; i < listView_BatchCap.Items.Count && iUpdateErrorNumberVideo < 0;i++)
				{
					// Compares only file names without folder or extension and ignores case, so
					// "D:\a\Take1.avi" clashes with "E:\b\take1.avi". The row being updated is
					// skipped, and the search stops at the first clash.
					if( string.Compare( Path.GetFileNameWithoutExtension(listView_BatchCap.Items[i].SubItems[2].Text), Path.GetFileNameWithoutExtension(stCaptureFileName), true ) == 0 )
					{
						if(UpdateListNum != i)
						{
							bErrorCheck = true;
							iUpdateErrorNumberVideo = i;
						}
					}
				}
				if (iUpdateErrorNumberVideo >= 0)
				{
					listView_BatchCap.Items[iUpdateErrorNumberVideo].Selected = true;
					listView_BatchCap.Items[iUpdateErrorNumberVideo].Focused = true;
					listView_BatchCap.EnsureVisible(iUpdateErrorNumberVideo);
					// m_bListItemError lets the next list operation call ListColorClear before
					// acting.
					m_bListItemError = true;
					CommonCapture.ErrorMessageShow("List Item Error.", "A capture with the same filename already exist." + Environment.NewLine +
						"List ID:" + listView_BatchCap.Items[iUpdateErrorNumberVideo].SubItems[0].Text);
					return false;
				}
				// A capture name that matches the whole video or audio path of a row is recorded
				// here for the add or update rules below. This loop does not skip the row being
				// updated; that case is allowed later.
				for (int i = 0; i < listView_BatchCap.Items.Count && iUpdateErrorNumberVideo < 0;i++)
				{
					if(	(listView_BatchCap.Items[i].SubItems[2].Text.ToLower().CompareTo(stCaptureFileName.ToLower()) == 0)
					|| (listView_BatchCap.Items[i].SubItems[3].Text.ToLower().CompareTo(stCaptureFileName.ToLower()) == 0))
					{
						bErrorCheck = true;
						iUpdateErrorNumberVideo = i;
					}
				}

				// オーディオファイル名取得
				stAudioFileName = textBox_AudioFileName_BatchCap.Text.Trim();
				// キャプチャファイル名チェック
				if(checkBox_Audio_BatchCap.Checked && m_bAudioCaptureCheck)
				{
					// 音声ファイルありの場合
					if(stAudioFileName.Length > 0)
					{
						if(stAudioFileName.ToLower().EndsWith("\\"))
						{
							// A name ending in a backslash or one equal to the capture name,
							// ignoring case, is rejected straight away.
							CommonCapture.ErrorMessageShow("List Item Add Error.", "Audio File Name Error.");
							return false;
						}
						////拡張子補正
						if (!stAudioFileName.ToLower().EndsWith(".avi"))
						{
							stAudioFileName = stAudioFileName + ".avi";
						}
						if(stAudioFileName.ToLower().CompareTo(stCaptureFileName.ToLower()) == 0)
						{
							CommonCapture.ErrorMessageShow("List Item Add Error.", "Audio File Name Error.");
							return false;
						}
						for (int i = 0; i < listView_BatchCap.Items.Count && iUpdateErrorNumberAudio < 0;i++)
						{
							// Unlike the video checks, this comparison is case-sensitive and
							// covers only column 3 (audio) of each row.
							if(listView_BatchCap.Items[i].SubItems[3].Text.CompareTo(stAudioFileName) == 0)
							{
								bErrorCheck = true;
								iUpdateErrorNumberAudio = i;
							}
						}
					}
					else
					{
						// 音声ファイル名無しならチェックをはずす
						checkBox_Audio_BatchCap.Checked = false;
					}
				}
				//音声ファイル名再代入
				textBox_VideoFileName_BatchCap.Text = stCaptureFileName;
				// Writing the normalised names back is what lets the Add and Update handlers copy
				// the ".avi" forms straight from the text boxes.
				textBox_AudioFileName_BatchCap.Text = stAudioFileName;

				// ファイル名チェック
				if (iUpdateErrorNumberAudio >= 0 && iUpdateErrorNumberVideo >= 0
					&& iUpdateErrorNumberVideo != iUpdateErrorNumberAudio)
				{
					listView_BatchCap.Items[iUpdateErrorNumberVideo].Selected = true;
					listView_BatchCap.Items[iUpdateErrorNumberVideo].Focused = true;
					listView_BatchCap.EnsureVisible(iUpdateErrorNumberVideo);
					m_bListItemError = true;
					CommonCapture.ErrorMessageShow("List Item Error.", "Repeat Capture File Name and Audio File Name Error." + Environment.NewLine +
						"List ID:" + listView_BatchCap.Items[iUpdateErrorNumberVideo].SubItems[0].Text +
						" and ID:" + listView_BatchCap.Items[iUpdateErrorNumberAudio].SubItems[0].Text);
					return false;
				}

				// 12Hour Check
				ulong ulMax12Hour = CommonCtrlLib.CommonFunc.TimeToFrame("12:00:00:00", m_nFrameRateValue, m_nTimeCodeFormat);
				ulong ulConvFPS = CommonCtrlLib.CommonFunc.DiffFrame(timeCode_Start_BatchCap.m_TimeCode, timeCode_End_BatchCap.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);
				if (ulMax12Hour <= ulConvFPS && MessageBox.Show("Capture duration is longer than 12-hour, Are you sure? ", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
				{
					return false;
				}

				if (UpdateListNum < 0)
				{
					// リスト追加時のチェック
					if(listView_BatchCap.Items.Count >= LIST_COUNT_ITEM_MAX)
					{
						// アイテム数オーバ
						CommonCapture.ErrorMessageShow("List Item Add Error.", "Item Count is Max.");
						return false;
					}
					if (bErrorCheck == true)
					{
						if(iUpdateErrorNumberVideo >= 0)
						{
							stErrorDisplayString = " Capture File Name Error List ID:" + listView_BatchCap.Items[iUpdateErrorNumberVideo].SubItems[0].Text + Environment.NewLine;
						}
						if(iUpdateErrorNumberAudio >= 0)
						{
							stErrorDisplayString += " Audio File Name Error List ID:" + listView_BatchCap.Items[iUpdateErrorNumberAudio].SubItems[0].Text;
						}
						CommonCapture.ErrorMessageShow("List Item Add File Name Error.", stErrorDisplayString);
						return false;
					}
				}
				else
				{
					// リスト変更時のチェック
					if (bErrorCheck == true)
					{
						// キャプチャファイル名
						if(iUpdateErrorNumberVideo >= 0)
						{
							iErrorNumber = iUpdateErrorNumberVideo;
							stErrorDisplayString = " Capture File List ID:";
						}
						// 音声ファイル名
						else
						{
							iErrorNumber = iUpdateErrorNumberAudio;
							stErrorDisplayString = " Audio File List ID:";
						}
						if(iErrorNumber != UpdateListNum)
						{
							CommonCapture.ErrorMessageShow("List Item Update File Name Error.", stErrorDisplayString + listView_BatchCap.Items[iErrorNumber].SubItems[0].Text);
							return false;
						}
					}
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Edit List Error.", ex.Message);
				return false;
			}
			return true;
		}

		private void button_AddList_BatchCap_Click(object sender, System.EventArgs e)
		{
			int listcount = 0;

			try
			{
				bool bRet = CheckBatchCaptureList(-1, sender, e);
				if(bRet == false)
				{
					return;
				}

				listcount = listView_BatchCap.Items.Count;

				// The list columns are: 0 = two-digit row ID, 1 = status "-", 2 = video file, 3 =
				// audio file or "", 4 = start, 5 = end, 6 = duration, 7 = pulldown, 8 = scene
				// change, 9 = fixed field order. Other handlers index SubItems by these positions.
				// For the ID, "0#" pads a count of 7 to "07" and leaves 12 as "12".
				ListViewItem lvi = new ListViewItem(listcount.ToString("0#"));
				lvi.SubItems.Add("-");
				lvi.SubItems.Add(textBox_VideoFileName_BatchCap.Text.Trim());

				if(checkBox_Audio_BatchCap.Checked)
				{
					lvi.SubItems.Add(textBox_AudioFileName_BatchCap.Text.Trim());
				}
				else
				{
					lvi.SubItems.Add("");
				}
				lvi.SubItems.Add(timeCode_Start_BatchCap.m_TimeCode);
				lvi.SubItems.Add(timeCode_End_BatchCap.m_TimeCode);
				lvi.SubItems.Add(timeCode_Duration_BatchCap.m_TimeCode);
				// Pulldown and scene change are saved as "On" only when the Preprocess box is also
				// checked (see GetCheckedString).
				lvi.SubItems.Add(GetCheckedString(checkBox_PullDown_BatchCap.Checked,		true));
				lvi.SubItems.Add(GetCheckedString(checkBox_SceneChange_BatchCap.Checked,	true));
				lvi.SubItems.Add(GetCheckedFixedFieldOrderString(checkBox_FixedFieldOrder.Checked));
				// New rows start checked.
				lvi.Checked = true;

				listView_BatchCap.Items.Add(lvi);

				listcount = listView_BatchCap.Items.Count - 1;

				listView_BatchCap.Items[listcount].Selected = true;
				listView_BatchCap.Items[listcount].Focused = true;
				listView_BatchCap.EnsureVisible(listcount);

				toolStripStatusLabel_Capture.Text = " Add List Item.";

				// Reaching LIST_COUNT_ITEM_MAX disables Add. Delete enables it again.
				if (listView_BatchCap.Items.Count == LIST_COUNT_ITEM_MAX)
				{
					button_AddList_BatchCap.Enabled = false;
				}

				//リスト操作な可否
				if(listView_BatchCap.Items.Count > 1)
				{
					// The EasyEncode option stays available only while the list has at most one
					// row. Delete applies the same rule.
					radioButton_EasyEncode.Enabled = false;
				}
				else
				{
					radioButton_EasyEncode.Enabled = true;
				}

				// Moveボタンコントロール制御
				listViewCheck_ControlBottun();
				m_bDataUpdate = true;
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Add List Error.", ex.Message);
			}
		}

		private void button_UpdateList_BatchCap_Click(object sender, System.EventArgs e)
		{
			bool bUpdateCheck = false;

			try
			{
				bool bRet;
				System.Windows.Forms.ListView.SelectedIndexCollection selectIndex = listView_BatchCap.SelectedIndices;
				foreach (int i in selectIndex)
				{
					// Each selected row is validated as an update of itself. Any failure, an
					// unchanged row, or a cancelled confirmation returns at once and skips the
					// remaining selected rows.
					bRet = CheckBatchCaptureList(i, sender, e);
					if(bRet == false)
					{
						return;
					}

					int check = 0;

					string checkstr0 = GetCheckedString(checkBox_PullDown_BatchCap.Checked, true);
					string checkstr1 = GetCheckedString(checkBox_SceneChange_BatchCap.Checked, true);
					string checkstr2 = GetCheckedFixedFieldOrderString(checkBox_FixedFieldOrder.Checked);

					// CompareTo returns -1, 0 or 1, and OR-ing the results leaves check at 0 only
					// if every column already equals the form values. An update that changes
					// nothing returns without asking and without a status message.
					check |= listView_BatchCap.Items[i].SubItems[2].Text.CompareTo(textBox_VideoFileName_BatchCap.Text);

					if(checkBox_Audio_BatchCap.Checked)
					{
						check |= listView_BatchCap.Items[i].SubItems[3].Text.CompareTo(textBox_AudioFileName_BatchCap.Text);
					}
					else
					{
						// With audio off, the stored audio column is compared with "", the same
						// value that Add stores.
						check |= listView_BatchCap.Items[i].SubItems[3].Text.CompareTo("");
					}
					check |= listView_BatchCap.Items[i].SubItems[4].Text.CompareTo(timeCode_Start_BatchCap.m_TimeCode);
					check |= listView_BatchCap.Items[i].SubItems[5].Text.CompareTo(timeCode_End_BatchCap.m_TimeCode);
					check |= listView_BatchCap.Items[i].SubItems[6].Text.CompareTo(timeCode_Duration_BatchCap.m_TimeCode);
					check |= listView_BatchCap.Items[i].SubItems[7].Text.CompareTo(checkstr0);
					check |= listView_BatchCap.Items[i].SubItems[8].Text.CompareTo(checkstr1);
					check |= listView_BatchCap.Items[i].SubItems[9].Text.CompareTo(checkstr2);
					if (check == 0)
					{
						return;
					}

					// The confirmation defaults to Cancel. Only OK goes on to write the row.
					if (MessageBox.Show("Are you update List ? " + Environment.NewLine + "Update List ID:" + listView_BatchCap.Items[i].SubItems[0].Text,
						"BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
					{
						return;
					}

					// リスト表示色クリア
					listView_BatchCap.Items[i].SubItems[1].Text = "-";

					listView_BatchCap.Items[i].SubItems[4].Text = timeCode_Start_BatchCap.m_TimeCode;
					listView_BatchCap.Items[i].SubItems[5].Text = timeCode_End_BatchCap.m_TimeCode;
					listView_BatchCap.Items[i].SubItems[6].Text = timeCode_Duration_BatchCap.m_TimeCode;
					listView_BatchCap.Items[i].SubItems[2].Text = textBox_VideoFileName_BatchCap.Text;
					if(checkBox_Audio_BatchCap.Checked)
					{
						listView_BatchCap.Items[i].SubItems[3].Text = textBox_AudioFileName_BatchCap.Text;
					}
					else
					{
						listView_BatchCap.Items[i].SubItems[3].Text = "";
					}
					listView_BatchCap.Items[i].SubItems[7].Text = checkstr0;
					listView_BatchCap.Items[i].SubItems[8].Text = checkstr1;
					listView_BatchCap.Items[i].SubItems[9].Text = checkstr2;

					bUpdateCheck = true;
					m_bDataUpdate = true;
				}
				if (!bUpdateCheck)
				{
					toolStripStatusLabel_Capture.Text = " Can't Update. Please Select ListItem.";
				}
				else
				{
					toolStripStatusLabel_Capture.Text = " Update List Item.";
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Update List Item Error.", ex.Message);
			}
		}

		private void button_DeleteList_BatchCap_Click(object sender, System.EventArgs e)
		{
			int selecedNum = 0;
			bool bDeleteCheck = false;
			try
			{
				System.Windows.Forms.ListView.SelectedIndexCollection selectIndex = listView_BatchCap.SelectedIndices;
				// selecedNum ends up as the highest selected index, because only that index is
				// shown in the confirmation. With nothing selected it stays 0, so row 0's ID is
				// shown and nothing is deleted.
				foreach (int j in selectIndex)
				{
					//選択したリストアイテムNo.取得
					for(int i=0;i<listView_BatchCap.Items.Count;i++)
					{
						if(i == j)
						{
							selecedNum = i;
						}
					}
				}

				if (m_bListItemError)
				{
					ListColorClear();
				}

				if (listView_BatchCap.Items.Count == 0)
				{
					toolStripStatusLabel_Capture.Text = "List Item is Nothing.";
					return;
				}

				// The confirmation defaults to Cancel.
				if (MessageBox.Show("Are you sure you want to delete item ?" + Environment.NewLine + "Delete List ID:" + listView_BatchCap.Items[selecedNum].SubItems[0].Text,
						"BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
				{
					return;
				}

				if (m_bListItemError)
				{
					ListColorClear();
				}

				foreach (int i in selectIndex)
				{
					for(int k = 0; k < listView_BatchCap.Items.Count;k++)
					{
						if(k == i)
						{
							// After each removal, the row just above the removed one is selected
							// and focused, or row 0 if the first row was removed, so the selection
							// stays in the list while rows remain.
							listView_BatchCap.Items[k].Remove();
							bDeleteCheck = true;

							if (listView_BatchCap.Items.Count > 0)
							{
								if(k > 0)
								{
									selecedNum = k - 1;
								}
								else
								{
									selecedNum = k;
								}
								listView_BatchCap.Items[selecedNum].Selected = true;
								listView_BatchCap.Items[selecedNum].Focused = true;
							}
						}
					}
				}

				if (!bDeleteCheck)
				{
					toolStripStatusLabel_Capture.Text = " Can't Delete. Please Select List Item.";
				}
				else
				{
					// リストアイテムの項番再描画()
					for (int i = 0; i < listView_BatchCap.Items.Count; i++)
					{
						// Removing rows leaves gaps in the IDs, so every row is renumbered from
						// "00" in display order.
						listView_BatchCap.Items[i].SubItems[0].Text = i.ToString("0#");
					}

					toolStripStatusLabel_Capture.Text = " Delete List Item.";

					// リストが無くなった場合
					if (!button_AddList_BatchCap.Enabled)
					{
						button_AddList_BatchCap.Enabled = true;
					}
				}

				// Moveボタンコントロール制御
				listViewCheck_ControlBottun();

				m_bDataUpdate = true;

				//リスト操作可否
				if(listView_BatchCap.Items.Count > 1)
				{
					radioButton_EasyEncode.Enabled = false;
				}
				else
				{
					radioButton_EasyEncode.Enabled = true;
				}
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("Delete List Item Error.", ex.Message);
			}
		}

		private void button_MoveUpList_BatchCap_Click(object sender, System.EventArgs e)
		{
			bool bCheck;
			
			try
			{
				if (m_bListItemError)
				{
					ListColorClear();
				}

				string stCaption;
				System.Windows.Forms.ListView.SelectedIndexCollection selectIndex = listView_BatchCap.SelectedIndices;
				foreach (int i in selectIndex) 
				{
					// k starts at 1, so a selected first row is left in place.
					for(int k = 1 ; k < listView_BatchCap.Items.Count;k++)
					{
						if(k == i)
						{
							// チェック情報を上に移動
							bCheck = listView_BatchCap.Items[k].Checked;
							// The checked state and columns 1 to 9 are swapped with the row above.
							// Column 0 (the ID) is not moved, so IDs keep following display order
							// without renumbering.
							listView_BatchCap.Items[k].Checked = listView_BatchCap.Items[k-1].Checked;
							listView_BatchCap.Items[k-1].Checked = bCheck;

							// リスト内容を上に移動
							for(int j = 1 ; j < 10 ;j++)
							{
								stCaption = listView_BatchCap.Items[k].SubItems[j].Text ;
								listView_BatchCap.Items[k].SubItems[j].Text = listView_BatchCap.Items[k-1].SubItems[j].Text;
								listView_BatchCap.Items[k-1].SubItems[j].Text = stCaption;
							}
							// The row that moved up becomes selected and focused and is scrolled
							// into view.
							listView_BatchCap.Items[k-1].Selected = true;
							listView_BatchCap.Items[k-1].Focused = true;
							listView_BatchCap.EnsureVisible(k - 1);
						}
					}
				}
				m_bDataUpdate = true;
			}
			catch ( Exception ex )
			{
				CommonCapture.ErrorMessageShow("MoveUp List Item Error.", ex.Message);
			}
		}
	}
}

/*
 * Wraps the native RCMController.dll capture and VTR control API as static P/Invoke entry points,
 * and adds shared helpers for capture forms: drag-and-drop and path-validation handlers for text
 * boxes, error display, video-format membership checks, XML DTD text and lookup tables. Handler
 * failures go through the ErrorMessageShow overloads. The three-argument overload asks the native
 * library for error detail and passes the text to the two-argument overload. That overload joins
 * two messages and hands them to the one-argument overload, which opens Form_ErrorMessage modally.
 * The static m_bErrorMessageShow flag is shared by every instance and checked first by each
 * overload, so after one dialog is raised, later errors are dropped while the flag stays true.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

using CommonCtrlLib;

namespace CaptureMain
{
	/// <summary>
	/// Mixes static members (native imports, the error flag, the format-check tables) with instance
	/// members (handlers and most lookup tables), so each new instance allocates its own copies of
	/// the instance arrays, while the static ones are shared by every instance.
	/// </summary>
	public class CommonCapture 
	{
        /// <summary>
        /// Being const, this value is compiled into any code that reads it rather than looked up at
        /// run time.
        /// </summary>
        public const double m_dCaptureXMLVersion = 1.0;

        /// <summary>
        /// Static, so one flag serves all instances: the one-argument ErrorMessageShow sets it just
        /// before showing the dialog, and every overload returns immediately while it is true.
        /// </summary>
        static public bool m_bErrorMessageShow = false;

        // RCMController_Dllの変数一覧
		/// <summary>
        /// RecoderManagerの初期化
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RecoderManagerOpen(
            IntPtr hWnd,
            int nDevice,
            int nComPort,
            int nVideoFmt,
            int nVideoBit,
            int nAudioChannelFmt,
            int nAudioBitSizeFmt,
            int nCueUpStartTime,
            string VideoFilter,
            string AudioFilter,
            int nVTRType);

		/// <summary>
		/// RecoderManagerの破棄
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RecoderManagerClose();

		/// <summary>
		/// VTR制御：再生
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrPlay();

		/// <summary>
		/// VTR制御：停止
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrStop();

		/// <summary>
		/// VTR制御：スタンバイ
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrStanby(bool bPow);

		/// <summary>
		/// VTR制御：イジェクト
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrEject();

		/// <summary>
		/// VTR制御：ポーズ
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrPause();

		/// <summary>
		/// VTR制御：早送り
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrFastFoward();

		/// <summary>
		/// VTR制御：巻き戻し
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrRewind();

		/// <summary>
		/// VTR制御：１コマ送り
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrStepFoward();

		/// <summary>
		/// VTR制御：１コマ戻し
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrStepReverse();

		/// <summary>
		/// VTR制御：レート再生
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrSpeedPlay(double dSpeed);

		/// <summary>
		/// VTR制御:ジャンプ
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrJump(uint dwTime);

		/// <summary>
		/// VTR制御:プリロール中再送
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int VtrPreroll(uint dwTime);

		/// <summary>
		/// 録画開始準備
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMCapturePrepare(string lpVideoFilePath,
            string lpAudioFilePath,
            int nAudioFileOut,
            int nVideoFmt,
            string PulldownPath,
            string SceneChangePath,
            bool bDropFrameCheck);

		/// <summary>
		/// 即録
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMCaptureNowStart();

		/// <summary>
		/// バッチ録画
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMBatchCaptureStart(uint dwStartTime, uint dwStopTime);

		/// <summary>
		/// 録画停止
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMCaptureStop();

		/// <summary>
		/// 録画中タイムコード取得
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern uint RMGetTimeCode();

		/// <summary>
		/// デバイスの状態を取得
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMGetCaptureStatus();

		/// <summary>
		/// Like the other imports here, CharSet.Unicode makes any string arguments marshal as
		/// UTF-16; this entry point takes none and returns the status as a plain int.
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMGetVTRStatus();

		/// <summary>
		/// The three-argument ErrorMessageShow calls this only after a nonzero return code, and
		/// reads the error code and cause below only when this result is nonzero.
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMCheckError();

		/// <summary>
		/// Read together with RMGetErrorCause, and only when RMCheckError has reported a nonzero
		/// value, to add hexadecimal detail to the error text.
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMGetErrorCode();

		/// <summary>
		/// Second half of the detail pair: its value is shown as eight hex digits under the error
		/// code.
		/// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMGetErrorCause();

        /// <summary>
        /// ドロップフレームのチェック
        /// </summary>
        [DllImport("RCMController.dll", CharSet = CharSet.Unicode)]
        public static extern int VtrCheckDropFrame();


        /// <summary>
        /// ドロップフレームの指定
        /// </summary>
        [DllImport("RCMController.dll", CharSet = CharSet.Unicode)]
        public static extern int RMChangeDropFrame(
            bool bDF);

        /// <summary>
		/// PPM生成を伴う録画開始
	    /// </summary>
		[DllImport( "RCMController.dll", CharSet=CharSet.Unicode )]
		public static extern int RMCapturePreparePPM(
            string lpVideoFilePath,
            string lpAudioFilePath,
            int nAudioFileOut,
            int nVideoFmt,
            string PulldownPath,
            string SceneChangePath,
            bool bDropFrameCheck,
            int FrameType,
            int UpperCroppingLines,
            int AccessPointNum, 
            int[] pAccessPoint,
            int ForceFieldOrderMode,
            int DetectionLimit,
            int DetectionRate,
            bool bBufferingFilterUse,
            bool b10bitMTMode);

        /// <summary>
        /// ヘッダ情報を抜いたAVIファイルを正常に戻す処理
        /// </summary>
        [DllImport("RCMController.dll", CharSet = CharSet.Unicode)]
        public static extern int CorrectAVI(
            string lpFilePath,
            out uint VideoFrameNum);

        /// <summary>
        /// TextBoxドラッグ＆ドロップ
        /// </summary>
        public void textBox_FileName_DragDrop(Object sender,
            System.Windows.Forms.DragEventArgs e,
            string fileExtention)
        {
            // Stays empty unless a single existing file was dropped, so the comparison below only
            // runs on a real extension.
            string stExtention = "";
            try
            {
                // Returns an empty string unless exactly one file was dropped, so multi-file drops
                // fall through without changing the text box.
                string stFileName = GetFileNameAllDragDrop(sender, e);
                // The Length test comes first so File.Exists is not asked about an empty path; a
                // path that vanished since the drag is also ignored.
                if ((stFileName.Length > 0) && (File.Exists(stFileName)))
                {
                    stExtention = Path.GetExtension(stFileName);
                    // Only the dropped name is lowercased; fileExtention is compared as given, so
                    // callers must pass it lowercase and with the leading dot that
                    // Path.GetExtension keeps, e.g. ".avi" matches a dropped "CLIP.AVI".
                    stExtention = stExtention.ToLower();
                    if (fileExtention.Equals(stExtention))
                    {
                        // ファイルがドロップされたとき、
                        // テキストボックスのテキストを変更する
                        ((TextBox)sender).Text = stFileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Also catches an InvalidCastException when sender is not a TextBox, turning it
                // into an error dialog instead of an unhandled exception.
                ErrorMessageShow("File Drag & Drop Error.", ex.Message);
            }
        }

        /// <summary>
        /// ファイルを１つだけ、ドロップされたかチェックする
        /// ＞＞ドロップされたファイルのフルパス
        /// </summary>
        public string GetFileNameAllDragDrop(Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            // Default return value: any path other than exactly one dropped file, including a
            // thrown exception, leaves this empty.
            string stFileName = "";
            int nCount;
            string stDropFileName = "";
            try
            {
                // Counts at most two entries: for a two-file drop the loop stops at the second
                // with nCount = 2, so stFileName is never set and "" is returned.
                nCount = 0;
                // Non-file data, such as dragged text, skips the loop and returns the empty
                // string.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    foreach (string stGetDropFileName in ((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop)))
                    {
                        stDropFileName = stGetDropFileName;
                        nCount++;
                        if (nCount > 1)
                        {
                            break;
                        }
                    }
                    // A zero-length drop array leaves nCount at 0 and also returns "".
                    if (nCount == 1)
                    {
                        stFileName = stDropFileName;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessageShow("File Drag & Drop Check Error.", ex.Message);
            }
            return (stFileName);
        }

        /// <summary>
        /// ドラッグされたデータを受け入れるか決めます。
        /// </summary>
        public void ALLDragEnter(Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Pairs with textBox_FileName_DragDrop: without setting Effect here, the DragDrop
                // event would not fire for the text box.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // ドラッグされたデータがファイルドロップ型なら、
                    // ドラッグ＆ドロップ操作を"All"にする
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    // ファイルでなければ受け入れない
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageShow("File Drag Error.", ex.Message);
            }
        }

        /// <summary>
        /// Escape文字チェック
        /// </summary>
        public void textBox_EscapePath_Validating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Validation delegates the character rule to CommonFunc.CheckEscape_Path; only a
                // false result rejects the text.
                if (!CommonCtrlLib.CommonFunc.CheckEscape_Path(((TextBox)sender).Text))
                {
	                // The dialog opens first, then the whole text is selected so the user can
	                // retype it once focus returns.
	                ErrorMessageShow("File Name Error.");
                    ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
                    // イベントをキャンセルして、フォーカスを元に戻さない
					e.Cancel = true;
				}
            }
            catch (Exception ex)
            {
                // Also reached when sender is not a TextBox.
                ErrorMessageShow("File Path Check Error.", ex.Message);
            }
        }

        /// <summary>
        /// Joins a caption-like first line and a detail line with the platform newline, e.g. "File
        /// Drag Error." and the exception message become two lines in one dialog.
        /// </summary>
        public void ErrorMessageShow(string stMes1, string stMes2)
        {
            string stMes = "";
            try
            {
                // Checked here as well as in the one-argument overload so no message string is
                // built when it would be dropped anyway.
                if (m_bErrorMessageShow)
                {
                    return;
                }

                stMes = stMes1 + System.Environment.NewLine + stMes2;
                ErrorMessageShow( stMes);
            }
            catch (Exception ex)
            {
                // Routes back through this overload, which returns at once if the flag is already
                // set, so the fallback cannot loop while a dialog is up.
                ErrorMessageShow("Error Message Display Error.", ex.Message);
            }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        public void ErrorMessageShow(string stMes1)
        {
            // Terminal overload: the other two build their text and end up here, so this is the
            // only place that shows Form_ErrorMessage and sets the flag.
            try
            {
                if (m_bErrorMessageShow)
                {
                    return;
                }

                // Set before ShowDialog, which blocks until the form closes, so errors raised by
                // event handlers during the modal loop are suppressed rather than stacking a
                // second dialog.
                m_bErrorMessageShow = true;
                Form_ErrorMessage form_ErrorMessage = new Form_ErrorMessage();
                form_ErrorMessage.textBox_ErrorMessage.Text = stMes1;
                form_ErrorMessage.ShowDialog();
            }
            catch (Exception ex)
            {
                // Falls back to a plain MessageBox when the custom form cannot be created or
                // shown.
                MessageBox.Show(
                    ex.Message,
                    "Error 2Messages Display Error.", 
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        public void ErrorMessageShow(string stMes1, string stMes2, int nReturnCode)
        {
            // Holds stMes2 plus the formatted return code and, when the library reports an error,
            // its code and cause.
            string stMes = "";
            int nError;
            int nErrorCode;
            int nErrorCause;

            try
            {
                if (m_bErrorMessageShow)
                {
                    return;
                }

                // "X8" prints eight uppercase hex digits, e.g. 5 becomes "00000005" and -1 becomes
                // "FFFFFFFF", so negative returns show as full 32-bit patterns.
                stMes = stMes2 + System.Environment.NewLine + "ReturnCode = " + nReturnCode.ToString("X8");
                // A zero return code skips the native queries, so the message then carries only
                // "ReturnCode = 00000000".
                if (nReturnCode != 0)
                {
                    nError = RMCheckError();
                    if (nError != 0)
                    {
                        nErrorCode = RMGetErrorCode();
                        nErrorCause = RMGetErrorCause();
                        stMes = stMes + System.Environment.NewLine + " ErrorCode = " + nErrorCode.ToString("X8") + System.Environment.NewLine + " ErrorCause = " + nErrorCause.ToString("X8");
                    }
                }

                // stMes1 stays the first line; everything built above becomes the second part
                // after a newline.
                ErrorMessageShow(stMes1, stMes);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.Message,
                    "Error 3Messages Display Error.",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checked by CanSetFieldOrder; 8, 9, 11 and 12 are the positions in VideoFormatData whose
        /// texts also make up BlackMagickVideoFormatEx.
        /// </summary>
        public static int[] PP_VideoFormat_FiledOder = new int[]
        {
            0, 1, 8, 9, 11, 12
        };

        /// <summary>
        /// Checked by CanSetCroppingLines; it shares 8, 9, 11 and 12 with the field-order table and
        /// adds 14–17, the DVD set.
        /// </summary>
        public static int[] PP_VideoFormat_CroppingLines = new int[]
        {
           8, 9, 11, 12, 14, 15, 16, 17
        };

        /// <summary>
        /// フィールドオーダーのフレームフォーマットチェック
        /// </summary>
        public bool CanSetFieldOrder(int nVideoFromat)
        {
            // Linear search that stops at the first match; any value not in the static table,
            // including negatives, returns false, e.g. 14 gives false here but true in
            // CanSetCroppingLines.
            int i;
            bool bRtn = false;
            for (i = 0; i < PP_VideoFormat_FiledOder.Length; i++)
            {
                if (nVideoFromat == PP_VideoFormat_FiledOder[i])
                {
                    bRtn = true;
                    break;
                }
            }
            return (bRtn);
        }

        /// <summary>
        /// クロッピングラインのフレームフォーマットチェック
        /// </summary>
        public bool CanSetCroppingLines(int nVideoFromat)
        {
            // Same search over the cropping table, e.g. 0 returns false here though
            // CanSetFieldOrder(0) is true.
            int i;
            bool bRtn = false;
            for (i = 0; i < PP_VideoFormat_CroppingLines.Length; i++)
            {
                if (nVideoFromat == PP_VideoFormat_CroppingLines[i])
                {
                    bRtn = true;
                    break;
                }
            }
            return (bRtn);
        }

        /// <summary>
        /// Same four values as the last four positions of VideoFormatData, whose texts begin with
        /// "DVD".
        /// </summary>
        public static int[] PP_DVD_VideoFormatData = new int[] 
		{
			14,15,16,17
		};


        /// <summary>
        /// Returns true only for 14, 15, 16 or 17; any other int, including out-of-range values,
        /// gives false.
        /// </summary>
        public bool IsDVDFormat(int nVideoFromat)
        {
            int i;
            bool bRtn = false;
            for (i = 0; i < PP_DVD_VideoFormatData.Length; i++)
            {
                if (nVideoFromat == PP_DVD_VideoFormatData[i])
                {
                    bRtn = true;
                    break;
                }
            }
            return (bRtn);
        }

		/// <summary>
		/// DTD text declaring the setup-file elements; the List_information content model requires
		/// its children in the order listed, each exactly once.
		/// </summary>
		public string SetupfileDTD = "<!ELEMENT List_information (Capture_Version, DeviceNum_BlackMagic, VideoFilter_BlackMagic, AudioFilter_BlackMagic, DeviceNum_BlueFish, VideoFilter_BlueFish, AudioFilter_BlueFish, DeviceNum_AJA, VideoFilter_AJA, AudioFilter_AJA, SetupFile1, SetupFile2, SetupFile3, SetupFile4, SetupFile5) >\n" +
			"<!ELEMENT Capture_Version (#PCDATA)>\n" +
			"<!ELEMENT DeviceNum_BlackMagic (#PCDATA)>\n" +
			"<!ELEMENT VideoFilter_BlackMagic (#PCDATA)>\n" +
			"<!ELEMENT AudioFilter_BlackMagic (#PCDATA)>\n" +
			"<!ELEMENT DeviceNum_BlueFish (#PCDATA)>\n" +
			"<!ELEMENT VideoFilter_BlueFish (#PCDATA)>\n" +
			"<!ELEMENT AudioFilter_BlueFish (#PCDATA)>\n" +
			"<!ELEMENT DeviceNum_AJA (#PCDATA)>\n" +
			"<!ELEMENT VideoFilter_AJA (#PCDATA)>\n" +
			"<!ELEMENT AudioFilter_AJA (#PCDATA)>\n" +
			"<!ELEMENT DeviceNum_Intensity (#PCDATA)>\n" +
			"<!ELEMENT VideoFilter_Intensity (#PCDATA)>\n" +
			"<!ELEMENT AudioFilter_Intensity (#PCDATA)>\n" +
			"<!ELEMENT SetupFile1 (#PCDATA)>\n" +
			"<!ELEMENT SetupFile2 (#PCDATA)>\n" +
			"<!ELEMENT SetupFile3 (#PCDATA)>\n" +
			"<!ELEMENT SetupFile4 (#PCDATA)>\n" +
			"<!ELEMENT SetupFile5 (#PCDATA)>\n";
		/// <summary>
		/// DTD for list files: one ItemSetUp element followed by one or more ItemList elements,
		/// each with a fixed child order.
		/// </summary>
		public string ListfileDTD =
			"<!ELEMENT List_information (ItemSetUp, ItemList+) >\n" +
			"<!ELEMENT ItemSetUp (Capture_Version, Video_Format, Video_BitSize, Preroll_time, Offset_Frame, Default_Mode, Audio_Channel, Audio_BitSize, CapNow_VideoFile, CapNow_AudioFile, CapNow_StartTime_check, CapNow_StartTime) >\n" +
			"<!ELEMENT Capture_Version (#PCDATA)>\n" +
			"<!ELEMENT Video_Format (#PCDATA)>\n" +
			"<!ELEMENT Video_BitSize (#PCDATA)>\n" +
			"<!ELEMENT Preroll_time (#PCDATA)>\n" +
			"<!ELEMENT Offset_Frame (#PCDATA)>\n" +
			"<!ELEMENT Default_Mode (#PCDATA)>\n" +
			"<!ELEMENT Audio_Channel (#PCDATA)>\n" +
			"<!ELEMENT Audio_BitSize (#PCDATA)>\n" +
			"<!ELEMENT CapNow_VideoFile (#PCDATA)>\n" +
			"<!ELEMENT CapNow_AudioFile (#PCDATA)>\n" +
			"<!ELEMENT CapNow_StartTime_check (#PCDATA)>\n" +
			"<!ELEMENT CapNow_StartTime (#PCDATA)>\n" +
			"<!ELEMENT ItemList (Reserve_check, Start_time_code, End_time_code, Duration, Video_File, Audio_File, Pulldown_Pattern, Scene_Change) >\n" +
			"<!ELEMENT Reserve_check (#PCDATA)>\n" +
			"<!ELEMENT Start_time_code (#PCDATA)>\n" +
			"<!ELEMENT End_time_code (#PCDATA)>\n" +
			"<!ELEMENT Duration (#PCDATA)>\n" +
			"<!ELEMENT Video_File (#PCDATA)>\n" +
			"<!ELEMENT Audio_File (#PCDATA)>\n" +
			"<!ELEMENT Pulldown_Pattern (#PCDATA)>\n" +
			"<!ELEMENT Scene_Change (#PCDATA)>\n";
		// CaputureBoard.----------

		public string[] CaptureBoardName = new string[]
		{
			"unknown",
			"Decklink(SDI)",
			"unknown",
			"unknown",
			"Intensity",
			"Decklink Extreme(SDI)",
			"Decklink Extreme(HDMI)"
		};

        /// <summary>
		/// ビデオフォーマット一覧、リストへの表示順
		/// </summary>
		public string[] VideoFormatData = new string[] 
		{
			"HD 1920x1080 /59.94i /Non-Drop Frame  /16:9",
			"HD 1920x1080 /59.94i /Drop Frame  /16:9",
			"HD 1920x1080 /50i  /16:9",
			"HD 1920x1080 /24psf  /16:9",
			"HD 1920x1080 /23.976psf  /16:9",
			"HD 1280x720 /59.94p /Non-Drop Frame  /16:9",
			"HD 1280x720 /59.94p /Drop Frame  /16:9",
			"HD 1280x720 /50p  /16:9",
			"SD 720x486 /59.94i /Non-Drop Frame  /4:3",
			"SD 720x486 /59.94i /Drop Frame  /4:3",
			"SD 720x576 /50i  /4:3",
			"SD 720x486 /59.94i /Non-Drop Frame  /16:9",
			"SD 720x486 /59.94i /Drop Frame  /16:9",
			"SD 720x576 /50i  /16:9",
			"DVD 720x486 /59.94i /Non-Drop Frame  /4:3",
			"DVD 720x486 /59.94i /Drop Frame  /4:3",
			"DVD 720x486 /59.94i /Non-Drop Frame  /16:9",
			"DVD 720x486 /59.94i /Drop Frame  /16:9"
		};

        /// <summary>
        /// The four strings equal VideoFormatData entries 8, 9, 11 and 12, word for word.
        /// </summary>
        public string[] BlackMagickVideoFormatEx = new string[]
        {
            "SD 720x486 /59.94i /Non-Drop Frame  /4:3",
            "SD 720x486 /59.94i /Drop Frame  /4:3",
            "SD 720x486 /59.94i /Non-Drop Frame  /16:9",
            "SD 720x486 /59.94i /Drop Frame  /16:9"
        };

		/// <summary>
		/// The six AJA, BlueFish and BlackMagic tables below are identical: each holds every value
		/// from 0 to 17 exactly once, but 9–12 and 15–16 are not in ascending order.
		/// </summary>
		public int[] AJA_8B_VideoFormatData = new int[]
        {
			0,1,2,3,4,5,6,7,8,11,9,12,10,13,14,16,15,17
		};

		public int[] AJA_10B_VideoFormatData = new int[]
        {
			0,1,2,3,4,5,6,7,8,11,9,12,10,13,14,16,15,17
		};

        public int[] BlueFish_8B_VideoFormatData = new int[]
        {
			0,1,2,3,4,5,6,7,8,11,9,12,10,13,14,16,15,17
		};

		public int[] BlueFish_10B_VideoFormatData = new int[]
        {
			0,1,2,3,4,5,6,7,8,11,9,12,10,13,14,16,15,17
		};

        public int[] BlackMagic_8B_VideoFormatData = new int[]
        {
			0,1,2,3,4,5,6,7,8,11,9,12,10,13,14,16,15,17
		};

        public int[] BlackMagic_10B_VideoFormatData = new int[]
        {
			0,1,2,3,4,5,6,7,8,11,9,12,10,13,14,16,15,17
		};

        /// <summary>
        /// Five values only, each also present in the full eighteen-value tables.
        /// </summary>
        public int[] Intensity_8B_VideoFormatData = new int[]
        {
            1, 9, 12, 15, 17
        };

        /// <summary>
        /// Zero-length array, so any loop over it runs no iterations.
        /// </summary>
        public int[] Intensity_10B_VideoFormatData = new int[0];

		/// <summary>
		/// Two entries in the same order as the 8B/10B table pairs above.
		/// </summary>
		public string[] VideoBitSizeData = new string[] 
		{
			"8Bit",
			"10Bit"
		};

        /// <summary>
        /// Nine entries, so valid positions run 0 to 8; every per-board channel table below stays
        /// within that range.
        /// </summary>
        public string[] AudioChannelFormatData = new string[]
		{
			"None",
			"Channel 1",
			"Channel 2",
			"Channel 3",
			"Channel 4",
			"Channel 5",
			"Channel 6",
			"Channel 7",
			"Channel 8"
		};

        /// <summary>
        /// Lists all nine values 0–8.
        /// </summary>
        public int[] AJA_AudioChannelData = new int[] 
		{
			0,1,2,3,4,5,6,7,8
		};

        /// <summary>
        /// Holds only 0.
        /// </summary>
        public int[] BlueFish_AudioChannelData = new int[]
		{
			0
		};

        /// <summary>
        /// Six values, skipping 3, 5 and 7.
        /// </summary>
        public int[] BlackMagic_AudioChannelData = new int[] 
		{
			0,1,2,4,6,8
		};

        /// <summary>
        /// First three values only.
        /// </summary>
        public int[] Intensity_AudioChannelData = new int[] 
		{
			0,1,2
		};

        /// <summary>
        /// Four entries, positions 0 to 3; the bit-size tables below stay within that range.
        /// </summary>
        public string[] AudioBitSizeFormatData = new string[]
		{
			"None",
			"16 Bits",
			"20 Bits",
			"24 Bits"
		};

        /// <summary>
        /// Lists all four values 0–3.
        /// </summary>
        public int[] AJA_BitSizeData = new int[]
		{
			0,1,2,3
		};

        /// <summary>
        /// Holds only 0.
        /// </summary>
        public int[] BlueFish_BitSizeData = new int[] 
		{
			0
		};

        /// <summary>
        /// First two values only.
        /// </summary>
        public int[] BlackMagic_BitSizeData = new int[] 
		{
			0,1
		};

        /// <summary>
        /// Same contents as the BlackMagic table.
        /// </summary>
        public int[] Intensity_BitSizeData = new int[] 
		{
			0,1
		};

		/// <summary>
		/// Two display strings, so valid positions are 0 and 1.
		/// </summary>
		public string[] PP_FieldOrder = new string[]
		{
			"Top Field First",
			"Bottom Field First"
		};

		/// <summary>
		/// Display text for cropping lines; each string is the decimal form of the number at the
		/// same position in PP_CroppingLinesData.
		/// </summary>
		public string[] PP_CroppingLines_FormatData = new string[]
		{
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6"
		};

		/// <summary>
		/// Three-item variant whose strings match PP_CroppingLinesDataEx position for position.
		/// </summary>
		public string[] PP_CroppingLines_FormatDataEx = new string[]
		{
			"1",
			"3",
			"5"
		};

		/// <summary>
		/// Static, unlike its instance string counterpart, and holds 0–6 in the same order as the
		/// text.
		/// </summary>
		public static int[] PP_CroppingLinesData = new int[]
		{
			0,1,2,3,4,5,6
		};

		/// <summary>
		/// Odd values only, matching PP_CroppingLines_FormatDataEx.
		/// </summary>
		public static int[] PP_CroppingLinesDataEx = new int[]
		{
			1,3,5
		};

        /// <summary>
        /// Empty constructor: all setup happens in the field initializers above.
        /// </summary>
        public CommonCapture()
        {
        }
	} 
} // namespace

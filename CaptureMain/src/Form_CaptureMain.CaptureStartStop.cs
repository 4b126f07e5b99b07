/*
 * Starts, validates, cancels and stops video captures driven by a timecode-controlled tape deck,
 * then saves the setup file and handles the exit menus. BatchCaptureExec and CaptureNowExec each
 * act as a start/stop toggle keyed on m_nCaptureStatus: from CAPTURE_STATUS_STOP they check the
 * device and the inputs and then set the recording state, and from a recording state they stop
 * through StopCapture. Batch recording is not run here; once m_nCaptureStatus is
 * CAPTURE_STATUS_BATCHREC, timer_Tick_StatusCheck hands each tick to the batch-capturing handler.
 * Timecode offsets wrap around a 24-hour day of frames, and drop-frame validity is fixed by
 * stepping the frame field down. CheckVTRDropFrame switches the selected video format between drop
 * and non-drop variants to match the deck, and it is called before timecodes are validated and
 * from the idle status poll.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using CommonCtrlLib;
using CommonCtrlLibForm;


namespace CaptureMain
{
    public partial class Form_CaptureMain : Form
    {
        /// <summary>
        /// リスト表示チェック時処理
        /// </summary>
        private void BatchCaptureExec()
        {
            // Start/cancel toggle for the checked rows of listView_BatchCap. Per row it reads
            // SubItems 0 (list ID), 2 (video file), 3 (audio file), 4 (start TC) and 5 (end TC);
            // bCheck collects every validation result and stErrorDetail keeps the message of the
            // last failure found.
            bool bCheck = true;
            UInt64 nDur = 0;
            UInt64 nEndFrame = 0;
            int nOffset = 0;
            UInt64 nMinEndFrame = 0;
            UInt64 nMaxEndFrame = 0;
            UInt64 nAroundTime = 0;
            string stErrorDetail = " ";
            string stsub = " ";

            try
            {
                // Cleared at the start of each start or stop action so that later status error
                // counting begins from zero.
                m_nCapture_VTCStatus_ErrorCheck = 0;

                // Device status is read once here and is only tested on the start path, where
                // anything other than the two ready states stops the start.
                m_nRCM_Dev_Status = CommonCapture.RMGetCaptureStatus();
                if (m_nCaptureStatus == CAPTURE_STATUS_STOP)
                {
                    if ((m_nRCM_Dev_Status != RCM_STATUS_CAP_READY) && (m_nRCM_Dev_Status != RCM_STATUS_DEVICE_READY))
                    {
                        this.CommonCapture.ErrorMessageShow("Batch Capture Start Error.", "Capture Device not ready. Status Code:" + m_nRCM_Dev_Status.ToString());
                        return;
                    }
                    // Batch progress counters are reset before validation, so m_nBatchCaptureNum
                    // is 0 in the Easy Encode block below and that block always reads the first
                    // list row.
                    m_nBatchCaptureNum = 0;
                    m_nBatchCaptureDur = 0;
                    m_nBatchCaptureDurSum = 0;
                    m_nBatchCaptureDurSub = 0;
                    m_nBatchCaptureStartFrame = 0;
                    m_nBatchCaptureEndFrame = 0;
                    
                    // Link先のSourceManagerにて、Capture先と同一名のSourceが予め存在していないかチェック
                    for (int i = 0; i < listView_BatchCap.Items.Count; i++)
                    {
                        // Check対象かのチェック
                        if (listView_BatchCap.Items[i].Checked)
                        {
                            // 同じSourceListに既にそのファイル名で存在していないかチェック
                            RegistSource regsc = new RegistSource();
                            // Only checked rows are tested; a return of 1 means the linked source
                            // manager already holds a source with that capture file name, and the
                            // start is refused before any other check runs.
                            if (1 == regsc.RegistCheckSameNameSource(listView_BatchCap.Items[i].SubItems[2].Text))
                            {
                                string[] sets = new string[] { "A source with the same filename already exist Source Manager. Please change capture filename. ", Environment.NewLine, "List ID:", listView_BatchCap.Items[i].SubItems[0].Text, Environment.NewLine, "File Name:", Path.GetFileNameWithoutExtension(listView_BatchCap.Items[i].SubItems[2].Text)};
                                this.CommonCapture.ErrorMessageShow("Batch Capture Start Error.", string.Concat(sets));
                                return;
                            }
                        }
                    }
                    // Easy Encode preparation runs only in batch mode with the Easy Encode radio
                    // selected, and it uses the first row of the list whether or not that row is
                    // checked.
                    if ((m_nSelectCaptureMode == CAPTURE_MODE_BATCH) && (radioButton_EasyEncode.Checked == true))
                    {

                        int nNg = 0;
                        string stListVideoFile = "";
                        string stFileName = "";
                        string stTargetDir = "";

                        if (listView_BatchCap.Items.Count == 0)
                        {
                            stErrorDetail = "Item Count Error.";
                            this.CommonCapture.ErrorMessageShow("Batch Capture Start Check Failed.", stErrorDetail);
                            return;
                        }

                        nNg = 0;
                        stListVideoFile = listView_BatchCap.Items[0].SubItems[2].Text;
                        stFileName = Path.GetFileNameWithoutExtension(stListVideoFile);
                        stTargetDir = GetLinkSrcMngOutDir(stFileName);

                        // Check Link先ディレクトリのStatus
                        // Link先にFileが存在していたら
                        // ⇒ Sinfファイルが存在していたら、そのまま編集用へCopy。
                        //    Cinfが存在していたら、Sinfファイル無しにエラー。
                        //    上記以外は削除エラー。
                        // ⇒ Link先に存在していなければそのまま編集用へCopy
                        nOffset = Form_StartUp.CSetUpdaData.m_Offset_Frame;
                        // Absolute offset in frames, so that the wrap tests below can compare it
                        // against unsigned frame counts; the sign is kept separately in nOffset.
                        UInt64 nOffsetAbs = (UInt64)Math.Abs(Form_StartUp.CSetUpdaData.m_Offset_Frame);
                        // Frame count of 23:59:59:00 plus the per-second frame count gives the
                        // length of a full day, the modulus used for wrapping. If TimeToFrame
                        // counts 30 frames per second and Get_MaxFrame returns 30, this is
                        // 86399*30+30 = 2592000.
                        nAroundTime = CommonCtrlLib.CommonFunc.TimeToFrame("23:59:59:00", m_nFrameRateValue, m_nTimeCodeFormat);
                        nAroundTime += (ulong)Get_MaxFrame(m_nSelectVideoFormat);

                        timeCode_Temp.m_TimeCode = listView_BatchCap.Items[m_nBatchCaptureNum].SubItems[4].Text;
                        nEndFrame = CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_Temp.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);

                        // Offset値にによりTimeCode値を再計算
                        if ((nEndFrame < nOffsetAbs) && (nOffset < 0))
                        {
                            // Negative offset larger than the frame value: with a day of 2592000,
                            // frame 10 and offset -20 give 10-20+2592000 = 2591990. The unsigned
                            // subtraction wraps first, but adding the day length brings the result
                            // back into range.
                            nEndFrame = nEndFrame - nOffsetAbs + nAroundTime;
                        }
                        else if (((nEndFrame + nOffsetAbs) >= nAroundTime) && (nOffset > 0))
                        {
                            // Positive offset that would pass midnight: frame 2591990 with offset
                            // +20 gives 2591990+20-2592000 = 10.
                            nEndFrame = nEndFrame + nOffsetAbs - nAroundTime;
                        }
                        else
                        {
                            // Offset that stays within the day; a negative nOffset cast to ulong
                            // wraps, so adding it subtracts the absolute value modulo 2^64.
                            nEndFrame += (ulong)nOffset;
                        }
 
                        // Converts back to text and, if the result is not a valid drop-frame
                        // timecode for the format, tries frame digits from the highest
                        // (Get_MaxFrame-1) down to 0 and keeps the first one that passes.
                        timeCode_Temp.m_TimeCode = CommonCtrlLib.CommonFunc.FrameToTime(nEndFrame, m_nFrameRateValue, m_nTimeCodeFormat);
                        if (!Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Temp.m_TimeCode))
                        {
                            for (int j = Get_MaxFrame(m_nSelectVideoFormat) - 1; j >= 0; j--)
                            {
                                timeCode_Temp.m_Frame = j.ToString("00");
                                if (Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Temp.m_TimeCode))
                                {
                                    break;
                                }
                            }
                        }
                        // Start timecode handed to the link preparation is the raw list text of
                        // the first row.
                        string stStartTC = listView_BatchCap.Items[m_nBatchCaptureNum].SubItems[4].Text;

                        // End timecode is treated as exclusive: the last captured frame is one
                        // before it.
                        timeCode_Temp.m_TimeCode = listView_BatchCap.Items[m_nBatchCaptureNum].SubItems[5].Text;
                        nEndFrame = CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_Temp.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);
                        if (nEndFrame >= 1)
                        {
                            nEndFrame--;
                        }
                        else
                        {
                            // An end of 00:00:00:00 has no previous frame in the same day, so the
                            // last frame of the previous day (day length minus 1) is used.
                            nEndFrame = nAroundTime - 1;
                        }
                        // The stop timecode text is taken before the offset is applied to
                        // nEndFrame below.
                        string stStopTC = CommonCtrlLib.CommonFunc.FrameToTime(nEndFrame, m_nFrameRateValue, m_nTimeCodeFormat);

                        // Offset値にによりTimeCode値を再計算
                        if ((nEndFrame < nOffsetAbs) && (nOffset < 0))
                        {
                            // Same day wrap as applied to the start value: a negative offset
                            // larger than the frame value adds one day back.
                            nEndFrame = nEndFrame - nOffsetAbs + nAroundTime;
                        }
                        else if (((nEndFrame + nOffsetAbs) >= nAroundTime) && (nOffset > 0))
                        {
                            nEndFrame = nEndFrame + nOffsetAbs - nAroundTime;
                        }
                        else
                        {
                            nEndFrame += (ulong)nOffset;
                        }
 
                        // Same drop-frame fix-up as for the start value, stepping the frame digits
                        // down from the highest.
                        timeCode_Temp.m_TimeCode = CommonCtrlLib.CommonFunc.FrameToTime(nEndFrame, m_nFrameRateValue, m_nTimeCodeFormat);
                        if (!Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Temp.m_TimeCode))
                        {
                            for (int k = Get_MaxFrame(m_nSelectVideoFormat) - 1; k >= 0; k--)
                            {
                                timeCode_Temp.m_Frame = k.ToString("00");
                                if (Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Temp.m_TimeCode))
                                {
                                    break;
                                }
                            }
                        }

                        // Framing mode of the selected format, passed to LinkSrcMngPrepare
                        // together with the start/stop timecodes and m_PPInfo.
                        int nFramingMode = Get_DropFrameFormatCheck(m_nSelectVideoFormat);

                        // Link先ディレクトリへの予備的なCheckと生成
                        nNg = LinkSrcMngPrepare(stTargetDir, stFileName, stStartTC, stStopTC, m_PPInfo, nFramingMode, true);

                        // A return of 0 from the link step lets the project editor open on the
                        // .sinf file in the link directory; any other value ends the start with an
                        // error.
                        nNg = LinkSrcMng(stListVideoFile, stTargetDir, stFileName);
                        if (nNg == 0)
                        {
                            string stProInfo = stTargetDir + "\\" + stFileName + ".sinf";
                            // Opened in mode 1 on the project info file; OnSetVencXml is
                            // subscribed before ShowDialog so that a venc file chosen during the
                            // modal dialog is stored in m_EasyEncodeVencFile.
                            CommonCtrlLibForm.ProjectEditor ProjectEditorFrm = new ProjectEditor(1, stProInfo);
                            // [+] . Ver.4.0.0.4 .
                            ProjectEditorFrm.OnSetVencXml += new CommonCtrlLibForm.ProjectEditor.SetVencXmlHandler(ProjectEditorFrm_OnSetVencXml);
                            ProjectEditorFrm.m_SystemInfo_Class = CSystemInfo_Class;
                            // Anything other than OK in the editor cancels the whole batch start;
                            // stErrorDetail still holds its initial single space at this point.
                            if (ProjectEditorFrm.ShowDialog() != DialogResult.OK)
                            {
                                this.CommonCapture.ErrorMessageShow("Easy Encode process aborted.", stErrorDetail);
                                return;
                            }
                        }
                        else
                        {
                            this.CommonCapture.ErrorMessageShow("Batch Capture Start Check Failed.", stErrorDetail);
                            return;
                        }

                    }

                    // Day length and offset are loaded again, because the Easy Encode block that
                    // set them is skipped in other modes.
                    nAroundTime = CommonCtrlLib.CommonFunc.TimeToFrame("23:59:59:00", m_nFrameRateValue, m_nTimeCodeFormat);
                    nAroundTime += (ulong)Get_MaxFrame(m_nSelectVideoFormat);
                    nOffset = Form_StartUp.CSetUpdaData.m_Offset_Frame;

                    // When the deck is not already under a stop command, StopCapture is called;
                    // with m_nCaptureStatus still STOP it skips the capture-stop part and only
                    // stops the VTR and resets the play controls.
                    if (m_nVTR_Status != (int)tagVTR_STATUS.Stop_Command)
                    {
                        StopCapture();
                    }

                    // Validation pass over the checked rows; the failures do not return early, so
                    // every checked row is examined and only the last message is shown.
                    for (int i = 0; i < listView_BatchCap.Items.Count; i++)
                    {
                        if (listView_BatchCap.Items[i].Checked)
                        {
                            // Duration in frames between start and end; it feeds the total that
                            // later decides whether anything was selected.
                            nDur = CommonCtrlLib.CommonFunc.DiffFrame( listView_BatchCap.Items[i].SubItems[4].Text,
                                                                       listView_BatchCap.Items[i].SubItems[5].Text,
                                                                       m_nFrameRateValue,
                                                                       m_nTimeCodeFormat );

                            m_nBatchCaptureDurSum += nDur;

                            stsub = listView_BatchCap.Items[i].SubItems[0].Text;
                            //Drop/NonDrop混合対応
                            if (m_nSelectDevice != COMMONCTRLLIB_DEVICE_TYPE.eDEFAULT) {
                                // For a deck device, the format may be switched to the drop or
                                // non-drop variant before the drop-frame validity of the row
                                // timecodes is checked.
                                CheckVTRDropFrame();
                            }
                            // Start and end timecodes must both be valid for the current
                            // drop-frame setting of the selected format.
                            if (false == Get_DropFrameTimeCheck(m_nSelectVideoFormat, listView_BatchCap.Items[i].SubItems[4].Text))
                            {
                                bCheck = false;
                                stErrorDetail = "Start Time Drop Check Error. List ID:" + stsub;
                            }
                            if (false == Get_DropFrameTimeCheck(m_nSelectVideoFormat, listView_BatchCap.Items[i].SubItems[5].Text))
                            {
                                bCheck = false;
                                stErrorDetail = "End Time Drop Check Error. List ID:" + stsub;
                            }
                            // Start and end frames with the offset added; a negative offset wraps
                            // the unsigned sum, which subtracts its magnitude.
                            nMinEndFrame = CommonCtrlLib.CommonFunc.TimeToFrame(listView_BatchCap.Items[i].SubItems[4].Text, m_nFrameRateValue, m_nTimeCodeFormat);
                            nMaxEndFrame = CommonCtrlLib.CommonFunc.TimeToFrame(listView_BatchCap.Items[i].SubItems[5].Text, m_nFrameRateValue, m_nTimeCodeFormat);
                            nMinEndFrame += (ulong)nOffset;
                            nMaxEndFrame += (ulong)nOffset;

                            // A zero duration fails the row, so a checked row can never add zero
                            // to the total unnoticed.
                            if (0 == nDur)
                            {
                                bCheck = false;
                                stErrorDetail = "Duration Time Error. List ID:" + stsub;
                            }

                            // The video name must pass CaptureFileCheck as an .avi before
                            // duplicate names are looked for.
                            if (!CaptureFileCheck(listView_BatchCap.Items[i].SubItems[2].Text, ".avi"))
                            {
                                stErrorDetail = "VideoFileName Error. List ID:" + stsub;
                                bCheck = false;
                            }
                            else
                            {
                                // Compares this row's video name, case-insensitively, with the
                                // video and audio names of every later checked row; the loop stops
                                // as soon as any check has failed.
                                for (int j = (i + 1); ((j < listView_BatchCap.Items.Count) && (bCheck != false)); j++)
                                {
                                    if (listView_BatchCap.Items[j].Checked)
                                    {
                                        // A match with either column of a later row is a clash.
                                        // For example, row 1 video "A.avi" and row 3 audio "a.AVI"
                                        // are reported with both list IDs.
                                        if ((listView_BatchCap.Items[i].SubItems[2].Text.ToLower().CompareTo(listView_BatchCap.Items[j].SubItems[2].Text.ToLower()) == 0) || (listView_BatchCap.Items[i].SubItems[2].Text.ToLower().CompareTo(listView_BatchCap.Items[j].SubItems[3].Text.ToLower()) == 0))
                                        {
                                            stErrorDetail = "Repeat VideoFileName Error. List ID:" + stsub + ", " + listView_BatchCap.Items[j].SubItems[0].Text;
                                            bCheck = false;
                                        }
                                    }
                                }
                            }
                            // The audio file is optional; an empty column skips all audio checks.
                            if (listView_BatchCap.Items[i].SubItems[3].Text.Length > 0)
                            {
                                if (!CaptureFileCheck(listView_BatchCap.Items[i].SubItems[3].Text, ".avi"))
                                {
                                    stErrorDetail = "AudioFileName Error. List ID:" + stsub;
                                    bCheck = false;
                                }
                                else
                                {
                                    // The audio name may not equal the row's own video name.
                                    if (listView_BatchCap.Items[i].SubItems[3].Text.ToLower().CompareTo(listView_BatchCap.Items[i].SubItems[2].Text.ToLower()) == 0)
                                    {
                                        stErrorDetail = "Repeat AudioFileName Error. List ID:" + stsub;
                                        bCheck = false;
                                    }
                                    // Later checked rows are searched for the same audio name in
                                    // their audio or video column, in the same way as the video
                                    // check above.
                                    for (int j = (i + 1); (j < listView_BatchCap.Items.Count) && (bCheck != false); j++)
                                    {
                                        if (listView_BatchCap.Items[j].Checked)
                                        {
                                            if ((listView_BatchCap.Items[i].SubItems[3].Text.ToLower().CompareTo(listView_BatchCap.Items[j].SubItems[3].Text.ToLower()) == 0) || (listView_BatchCap.Items[i].SubItems[3].Text.ToLower().CompareTo(listView_BatchCap.Items[j].SubItems[2].Text.ToLower()) == 0))
                                            {
                                                stErrorDetail = "Repeat AudioFileName Error. List ID:" + stsub + ", " + listView_BatchCap.Items[j].SubItems[0].Text;
                                                bCheck = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With every check passed, a zero total can only mean that no row was checked,
                    // because each checked row with zero duration has already failed.
                    if ((bCheck) && (m_nBatchCaptureDurSum == 0))
                    {
                        stErrorDetail = "Item Count Error.";
                        bCheck = false;
                    }
                    // On failure nothing is changed; on success the form only enters the recording
                    // state, and recording itself proceeds from the status timer.
                    if (!bCheck)
                    {
                        this.CommonCapture.ErrorMessageShow("Batch Capture Start Check Failed.", stErrorDetail);
                    }
                    else
                    {
                        // Leftover error colouring of list rows is cleared only if an earlier run
                        // flagged row errors.
                        if (m_bListItemError) ListColorClear();
                        textBox_Progress_BatchCap.Text = "0%";
                        progressBar_BatchCapture.Value = 0;
                        toolStripStatusLabel_Capture.Text = "Batch Capture Start...";

                        button_CaptureStart_BatchCap.Text = "&Cancel";
                        m_CaptureToolTip.SetToolTip(button_CaptureStart_BatchCap, "Cancel Batch Capture");
                        // Setting the capture command and CAPTURE_STATUS_BATCHREC is what makes
                        // timer_Tick_StatusCheck route each tick to the batch-capturing handler.
                        m_nVTR_Status = (int)tagVTR_STATUS.Capture_Command;
                        m_nCaptureStatus = CAPTURE_STATUS_BATCHREC;

                        listViewCheck_ControlBottun();
                        VTRCheck_ControlBottun();
                        LoadToolStripMenuItem.Enabled = false;
                        ChangeCaptureSettingEnable(false);
                    }
                }
                else if (m_nCaptureStatus == CAPTURE_STATUS_BATCHREC)
                {
                    // The status timer is paused while the modal question is open, so that no
                    // batch tick runs during the question; it is restarted whatever the answer.
                    timer_CheckStatus.Stop();

                    // Defaults to Cancel (Button2); only OK stops the capture and resets the
                    // progress display.
                    if (MessageBox.Show("Are you sure you want to stop Batch Capture? ", "RALNEREL-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                    {
                        StopCapture();
                        textBox_Progress_BatchCap.Text = "0%";
                        progressBar_BatchCapture.Value = 0;
                    }
                    timer_CheckStatus.Start();
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Batch Capture Start Error.", ex.Message);
            }
        }
        // [+] . Ver.4.0.0.4 .
        void ProjectEditorFrm_OnSetVencXml(object sender, ProjectEditor.SetVencXmlEventArgs args) 
        {
            // Stores the venc file name reported by the project editor during Easy Encode
            // preparation.
            m_EasyEncodeVencFile = args.m_VencFileName;
        }

        /// <summary>
        /// プレビュー表示チェック時処理
        /// </summary>
        private void CaptureNowExec()
        {
            // Start/stop toggle for an immediate capture to the file named in the text boxes. From
            // STOP it validates the names, prepares the recorder, then starts either at once or at
            // a set start timecode; from CAPNOWREC it stops and repairs the written file.
            string stError_Detail = " ";
            string stCaptureFile = " ";
            string stAudioFile = " ";
            // Assigned on both start branches before it is shown in the status bar.
            string ststatus;
            int nError = 0;
            int nAudio_Mode;
            uint nStartTC;
            int nOffset = 0;
            UInt64 nTempFrame = 0;
            UInt64 nAroundTime = 0;
            // Frame digit index for the drop-frame fix-up loop.
            int j = 0;

            try
            {
                m_nCapture_VTCStatus_ErrorCheck = 0;

                // Trimmed video path; a path with no file-name part is rejected before any
                // extension handling.
                stCaptureFile = textBox_VideoFileName_BatchCap.Text.Trim();
                m_nRCM_Dev_Status = CommonCapture.RMGetCaptureStatus();

                if (m_nCaptureStatus == CAPTURE_STATUS_STOP)
                {//Captureが起動していない場合

                    if (Path.GetFileName(stCaptureFile).Length <= 0)
                    {
                        this.CommonCapture.ErrorMessageShow("Capture Start Failed.", "Capture File Name Error.");
                        return;
                    }
                    // Any extension other than .avi gets .avi appended, not replaced, and the text
                    // box is updated: "clip.mov" becomes "clip.mov.avi".
                    string stExt = Path.GetExtension(stCaptureFile);
                    if (stExt.ToLower().CompareTo(".avi") != 0)
                    {
                        stCaptureFile = stCaptureFile + ".avi";
                        textBox_VideoFileName_BatchCap.Text = stCaptureFile;
                    }

                    // Name check after the extension is forced to .avi.
                    if (!CaptureFileCheck(stCaptureFile, ".avi"))
                    {//ファイル名がVideo:.aviだった場合
                        this.CommonCapture.ErrorMessageShow("Capture Start Failed.", "Capture File Name Error.");
                        return;
                    }

                    // Audio file name is used only when the audio box is ticked and
                    // m_bAudioCaptureCheck is set. An audio name equal to the video name, ignoring
                    // case, is refused.
                    if ((checkBox_Audio_BatchCap.Checked) && (m_bAudioCaptureCheck))
                    {
                        stAudioFile = textBox_AudioFileName_BatchCap.Text.Trim();
                        if (stAudioFile.Length > 0)
                        {
                            stExt = Path.GetExtension(stAudioFile);
                            if (stExt.ToLower().CompareTo(".avi") != 0)
                            {
                                stAudioFile = stAudioFile + ".avi";
                                textBox_AudioFileName_BatchCap.Text = stAudioFile;
                            }
                            //Audio:.aviチェック
                            if ((!CaptureFileCheck(stAudioFile, ".avi")) || (stAudioFile.ToLower().CompareTo(stCaptureFile.ToLower()) == 0))
                            {
                                this.CommonCapture.ErrorMessageShow("Capture Start Failed.", "Audio File Name Error.");
                                return;
                            }
                        }
                        else
                        {
                            // A ticked audio box with an empty name is simply unticked, and
                            // embedded audio is chosen below.
                            checkBox_Audio_BatchCap.Checked = false;
                        }
                    }
                    // Check Dev Status
                    if ((m_nRCM_Dev_Status != RCM_STATUS_CAP_READY) && (m_nRCM_Dev_Status != RCM_STATUS_DEVICE_READY))
                    {
                        this.CommonCapture.ErrorMessageShow("Capture Start Error.", "Capture Device not ready. Status Code:" + m_nRCM_Dev_Status.ToString());
                        return;
                    }

                    // Audio mode choice: no audio when m_bAudioCaptureCheck is false; independent
                    // audio when a name longer than one character is set; otherwise embedded. The
                    // initial value " " has length 1, so an audio name left untouched counts as no
                    // separate file.
                    if (!m_bAudioCaptureCheck)
                    {
                        nAudio_Mode = (int)tagAudioCaptureMode.WAV_AUDIO_CAPTURE_MODE_NO_AUDIO;
                    }
                    else if (stAudioFile.Length > 1)
                    {
                        //Audioファイルが指定されている
                        nAudio_Mode = (int)tagAudioCaptureMode.WAV_AUDIO_CAPTURE_MODE_INDEP_AUDIO;
                    }
                    else
                    {
                        nAudio_Mode = (int)tagAudioCaptureMode.WAV_AUDIO_CAPTURE_MODE_EMBEDDED_AUDIO;
                    }

                    // The recorder is prepared with the files, audio mode, selected format and the
                    // drop-frame stop option; a non-zero result ends the start before any capture
                    // begins.
                    nError = CommonCapture.RMCapturePrepare(
                                                                    stCaptureFile,
                                                                    stAudioFile,
                                                                    nAudio_Mode,
                                                                    m_nSelectVideoFormat,
                                                                    null,
                                                                    null,
                                                                    checkBox_DropFrameStop_BatchCap.Checked
                                                                );

                    if (nError != 0)
                    {
                        this.CommonCapture.ErrorMessageShow("Capture Prepare Error.", "Record Manager Error.", nError);
                        return;
                    }

                    // Path kept so that the stop branch can repair this AVI after capture.
                    m_strCapNowVidePath = stCaptureFile;

                    // Without a start time, capture begins at once; with one, the recorder is
                    // armed to begin at the offset start timecode.
                    if (checkBox_StartTime_CapNow.Checked == false)
                    {
                        // Play直後のVTR_Status()=0に対応
                        // KEEP/PLAY を想定
                        // Still解除を考慮
                        if (checkBox_AutoPlay_CapNow.Checked && ((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_PLAY) == 0) && (m_nVTR_Status != (int)tagVTR_STATUS.Play_Command))
                        {
                            // Auto-play presses Play only when the deck is not reporting play and
                            // no play command is pending, so playback is not restarted if it is
                            // already running.
                            button_Play_BatchCap.PerformClick();
                        }

                        // Immediate capture start; a non-zero code leaves the state as STOP.
                        nError = CommonCapture.RMCaptureNowStart();

                        if (nError != 0)
                        {
                            this.CommonCapture.ErrorMessageShow("Capture Start Error", "Record Manager Error", nError);
                            return;
                        }
                        else
                        {
                            ststatus = "Capture Now Start...";
                        }
                    }
                    else
                    {
                        // Offset in frames from the startup settings; the sign picks the wrap
                        // direction below.
                        nOffset = Form_StartUp.CSetUpdaData.m_Offset_Frame;
                        UInt64 nOffsetAbs = (UInt64)Math.Abs(Form_StartUp.CSetUpdaData.m_Offset_Frame);
                        // Length of one day in frames, computed as in the batch path, used as the
                        // wrap modulus.
                        nAroundTime = CommonCtrlLib.CommonFunc.TimeToFrame("23:59:59:00", m_nFrameRateValue, m_nTimeCodeFormat);
                        nAroundTime += (ulong)Get_MaxFrame(m_nSelectVideoFormat);

                        // Works on a copy of the start timecode so that the control holding the
                        // start time is not altered.
                        timeCode_Temp.m_TimeCode = timeCode_Start_BatchCap.m_TimeCode;

                        //VTR盤のDrop/NonDrop判定
                        if (m_nSelectDevice != COMMONCTRLLIB_DEVICE_TYPE.eDEFAULT) {
                            // The format may be switched to match the deck's drop-frame mode
                            // before the start timecode is validated.
                            CheckVTRDropFrame();
                        }
                        // An invalid start timecode for the current drop-frame setting ends the
                        // start.
                        if (!Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Start_BatchCap.m_TimeCode))
                        {
                            this.CommonCapture.ErrorMessageShow("Capture Start Failed.", "Start TimeCode Error.");
                            return;
                        }

                        // Start timecode converted to a frame count in the current frame rate and
                        // timecode format.
                        nTempFrame = CommonCtrlLib.CommonFunc.TimeToFrame(timeCode_Temp.m_TimeCode, m_nFrameRateValue, m_nTimeCodeFormat);

                        // TimeCode境界をまたいでOffsetをかけることに対応
                        // [S] + Ver.4.0.0.4 + ２周目以降の境界で実際のOffsetフレーム計算が間違っていたため、式を見直し.
                        if (nOffset >= 0) {
                            // Positive or zero offset: add, then subtract one day if the sum
                            // reaches it. With a day of 2592000, frame 2591990 plus 20 gives
                            // 2592010, which becomes 10.
                            nTempFrame += nOffsetAbs;
                            if (nTempFrame >= nAroundTime) {
                                nTempFrame -= nAroundTime;
                            }
                        } else {
                            // Negative offset larger than the frame value wraps to the previous
                            // day: frame 5 with offset -20 gives 5-20+2592000 = 2591985.
                            if ((nTempFrame < nOffsetAbs) && (nOffset < 0)) {
                                // The unsigned subtraction wraps first, and adding the day length
                                // brings the result back into range.
                                nTempFrame = (nTempFrame - nOffsetAbs) + nAroundTime;
                            } else {
                                // Negative offset smaller than the frame value is simply
                                // subtracted.
                                nTempFrame -= nOffsetAbs;
                            }
                        }
                        // [E] + Ver.4.0.0.4 .
                        

                        timeCode_Temp.m_TimeCode = CommonCtrlLib.CommonFunc.FrameToTime(nTempFrame, m_nFrameRateValue, m_nTimeCodeFormat);
                        // If the shifted timecode is not valid in drop-frame terms, frame digits
                        // are tried from the highest down to 0 until the check passes.
                        if (!Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Temp.m_TimeCode))
                        {
                            for (j = Get_MaxFrame(m_nSelectVideoFormat) - 1; j >= 0; j--)
                            {
                                timeCode_Temp.m_Frame = j.ToString("00");
                                if (Get_DropFrameTimeCheck(m_nSelectVideoFormat, timeCode_Temp.m_TimeCode))
                                {
                                    break;
                                }
                            }
                        }
                        // The timecode text is converted to the integer form that the recorder's
                        // batch start takes.
                        nStartTC = this.ChangeTimeCodetoInt(timeCode_Temp.m_TimeCode);

                        // The recorder is started at the computed timecode with UInt32.MaxValue as
                        // the end value; the capture is ended by the user through the stop branch.
                        nError = CommonCapture.RMBatchCaptureStart(nStartTC, UInt32.MaxValue);

                        if (nError != 0)
                        {
                            this.CommonCapture.ErrorMessageShow("StartTime Set Capture Now Start Error", "Record Manager Error", nError);
                            return;
                        }
                        else
                        {
                            ststatus = "StartTime Set Capture Now Start...";
                        }

                    }

                    // Status text chosen by whichever start branch ran.
                    toolStripStatusLabel_Capture.Text = ststatus;

                    button_CaptureStart_BatchCap.Text = "&Stop";
                    m_CaptureToolTip.SetToolTip(button_CaptureStart_BatchCap, "Stop Capture");
                    m_nVTR_Status = (int)tagVTR_STATUS.Capture_Command;
                    // CAPTURE_STATUS_CAPNOWREC makes the status timer route ticks to
                    // timer_Tick_NowCapture and makes the next press of this button take the stop
                    // branch.
                    m_nCaptureStatus = CAPTURE_STATUS_CAPNOWREC;
                    VTRCheck_ControlBottun();
                    LoadToolStripMenuItem.Enabled = false;

                    ChangeCaptureSettingEnable(false);
                }
                else if (m_nCaptureStatus == CAPTURE_STATUS_CAPNOWREC)
                {//Captureが起動している場合
                    // StopCapture resets the state to STOP and stops the deck before the file is
                    // repaired.
                    StopCapture();

                    // The AVI is repaired only when a path was recorded at start; the path is then
                    // cleared so that a later stop does not repair it again.
                    if (m_strCapNowVidePath != "")
                    {//file名指定がされていたら修復
                        // Receives the CorrectAVI error output.
                        uint nCorrectAVIGetError = 0;
                        CommonCapture.CorrectAVI(m_strCapNowVidePath, out nCorrectAVIGetError);
                        m_strCapNowVidePath = "";
                    }

                    // Capture settings are enabled again after the repair.
                    ChangeCaptureSettingEnable(true);
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Capture Now Start Error.", ex.Message);
            }
        }
        /// <summary>
        /// キャプチャー停止処理
        /// </summary>
        private void StopCapture()
        {
            // Stops an active batch or immediate capture, restores the start button and the
            // controls, then always sends a VTR stop; bCaptureStop only chooses the status
            // message.
            int nError = 0;
            bool bCaptureStop = false;
            try
            {
                // The capture part runs only while recording; from STOP only the VTR part below
                // runs.
                if ((m_nCaptureStatus == CAPTURE_STATUS_BATCHREC) || (m_nCaptureStatus == CAPTURE_STATUS_CAPNOWREC))
                {
                    // A recorder stop error is shown, but the state is still reset to STOP below.
                    nError = CommonCapture.RMCaptureStop();
                    if (nError != 0)
                    {
                        this.CommonCapture.ErrorMessageShow("Capture Stop Error.", "Record Manager Error.", nError);
                    }
                    // Button caption is the same for both modes; only the tooltip tells batch and
                    // immediate capture apart.
                    if (m_nCaptureStatus == CAPTURE_STATUS_BATCHREC)
                    {
                        button_CaptureStart_BatchCap.Text = "&Start";
                        m_CaptureToolTip.SetToolTip(button_CaptureStart_BatchCap, "Start Batch Capture");
                    }
                    else if (m_nCaptureStatus == CAPTURE_STATUS_CAPNOWREC)
                    {
                        button_CaptureStart_BatchCap.Text = "&Start";
                        m_CaptureToolTip.SetToolTip(button_CaptureStart_BatchCap, "Start Capture");
                    }
                    // Resetting to STOP must come before the control refresh calls, which read the
                    // current state.
                    m_nCaptureStatus = CAPTURE_STATUS_STOP;
                    listViewCheck_ControlBottun();
                    VTRCheck_ControlBottun();
                    LoadToolStripMenuItem.Enabled = true;//SetupFileのLoadのみ可(メニュー:ファイル)
                    ChangeCaptureSettingEnable(true);
                    bCaptureStop = true;
                }
                // VTR stop is sent whether or not a capture was running.
                nError = CommonCapture.VtrStop();
                if (nError != 0)
                {
                    this.CommonCapture.ErrorMessageShow("VTR Stop Error.", "Record Manager Error.", nError);
                }
                // The play button and the deck operation buttons are reset to the idle display.
                PlayBottun_Display(true);//Button_PlayをPlay表示に
                VTROperateButton_Check((int)tagVTR_STATUS.VTC_STATUS_NONE);
                // The message reports whether a capture was stopped as well as the deck.
                if (bCaptureStop == false)
                {
                    toolStripStatusLabel_Capture.Text = " VTR Stop.";
                }
                else
                {
                    toolStripStatusLabel_Capture.Text = " VTR and Capture Stop.";
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("VTR Stop Error.", ex.Message);
            }
        }


        /// <summary>
        /// TimeCode Check Timer処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick_TimeCodeCheck(object sender, EventArgs e)
        {
            // Timer handler that reads the current timecode from the recorder and shows it on
            // label_TimeCode.
            uint nTimecodeIntData;
            string stTimeCode;

            try
            {
                // Once the status timer has raised m_bError_StopTimer, this timer also stops
                // polling.
                if (m_bError_StopTimer)
                {
                    return;
                }
                // UInt32.MaxValue is taken as "no timecode available" and leaves the label
                // unchanged.
                nTimecodeIntData = CommonCapture.RMGetTimeCode();
                if (nTimecodeIntData == UInt32.MaxValue)
                {
                    return;
                }
                // Formatted as eight hex digits with a colon after every pair: 0x01023015 gives
                // "01023015", then "01:023015", "01:02:3015" and "01:02:30:15". Each insert
                // position counts the colons already added.
                stTimeCode = nTimecodeIntData.ToString("X08");
                stTimeCode = stTimeCode.Insert(2, ":");
                stTimeCode = stTimeCode.Insert(5, ":");
                stTimeCode = stTimeCode.Insert(8, ":");
                // Label updated only after a full formatted timecode is ready.
                label_TimeCode.Text = stTimeCode;
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("TimeCode Check Timer Error.", ex.Message);
            }
        }


        /// <summary>
        /// Keeps m_SetupListFileName as a most-recent-first list of setup file names, with
        /// stListFile moved or inserted at index 0.
        /// </summary>
        private void InsertCheck_ListFileName(string stListFile)
        {
            // Set when the name is already in the list, which decides between a partial and a full
            // shift.
            bool b_ListSameFile = false;

            try
            {
                // Searches up to MAX_SETUP_FILE entries; a null entry would throw in ToString and
                // be reported by the catch.
                for (int i = 0; (i < ((((int)tagCONTROL_INFO.MAX_SETUP_FILE))) && (b_ListSameFile == false)); i++)
                {
                    // Exact, case-sensitive match against the stored name.
                    if (m_SetupListFileName[i].ToString().Equals(stListFile))
                    {
                        // Shifts entries 0..i-1 down one place, overwriting the matched slot: with
                        // [A,B,C,D,E], inserting C gives [C,A,B,D,E].
                        for (int j = (i - 1); j >= 0; j--)
                        {
                            m_SetupListFileName[(j + 1)] = m_SetupListFileName[j];
                        }
                        b_ListSameFile = true;
                        break;
                    }
                }
                // New name: every entry moves down one and the last falls off: with [A,B,C,D,E],
                // inserting F gives [F,A,B,C,D].
                if (b_ListSameFile == false)
                {
                    // Starts at MAX_SETUP_FILE-2 so that the write to i+1 stays inside the array.
                    for (int i = (((int)tagCONTROL_INFO.MAX_SETUP_FILE) - 2); i >= 0; i--)
                    {
                        m_SetupListFileName[(i + 1)] = m_SetupListFileName[i];
                    }
                }
                // In both cases the name ends up first.
                m_SetupListFileName[0] = stListFile;
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("SetUp File Check Error.", ex.Message);
            }
        }


        /// <summary>
        /// Writes the device, startup and recent-file settings to m_SetupFileName as indented XML
        /// under a List_information root.
        /// </summary>
        private void SetupFile_Write()
        {
            XmlTextWriter xtw = null;

            try
            {
                // A null encoding makes XmlTextWriter write UTF-8 without an encoding attribute in
                // the declaration; an existing file is overwritten.
                xtw = new XmlTextWriter(m_SetupFileName, null);

                xtw.Formatting = System.Xml.Formatting.Indented;
                xtw.WriteStartDocument();
                // CommonCapture.SetupfileDTD is written as the internal subset of the DOCTYPE.
                xtw.WriteDocType("List_information", null, null, CommonCapture.SetupfileDTD);
                xtw.WriteStartElement("List_information");

                // Fixed version text, written as "1.000".
                xtw.WriteElementString("Capture_Version", 1.00.ToString("0.000"));

                xtw.WriteElementString("DeviceNum_BlackMagic", this.m_DeviceInfo.m_BlackMagic_Info.m_nDeviceNum.ToString());
                xtw.WriteElementString("VideoFilter_BlackMagic",this.m_DeviceInfo.m_BlackMagic_Info.m_stVideoFilter);
                xtw.WriteElementString("AudioFilter_BlackMagic",this.m_DeviceInfo.m_BlackMagic_Info.m_stAudioFilter);

                xtw.WriteElementString("DeviceNum_BlueFish", this.m_DeviceInfo.m_BlueFish_Info.m_nDeviceNum.ToString());
                xtw.WriteElementString("VideoFilter_BlueFish", this.m_DeviceInfo.m_BlueFish_Info.m_stVideoFilter);
                xtw.WriteElementString("AudioFilter_BlueFish", this.m_DeviceInfo.m_BlueFish_Info.m_stAudioFilter);

                xtw.WriteElementString("DeviceNum_AJA", this.m_DeviceInfo.m_AJA_Info.m_nDeviceNum.ToString());
                xtw.WriteElementString("VideoFilter_AJA", this.m_DeviceInfo.m_AJA_Info.m_stVideoFilter);
                xtw.WriteElementString("AudioFilter_AJA", this.m_DeviceInfo.m_AJA_Info.m_stAudioFilter);


                xtw.WriteElementString("DeviceNum_Intensity", this.m_DeviceInfo.m_Intensity_Info.m_nDeviceNum.ToString());
                xtw.WriteElementString("VideoFilter_Intensity", this.m_DeviceInfo.m_Intensity_Info.m_stVideoFilter);
                xtw.WriteElementString("AudioFilter_Intensity", this.m_DeviceInfo.m_Intensity_Info.m_stAudioFilter);

                xtw.WriteElementString("Preroll_time", Form_StartUp.CSetUpdaData.m_Preroll_time.ToString());
                xtw.WriteElementString("Offset_Frame", Form_StartUp.CSetUpdaData.m_Offset_Frame.ToString());
                xtw.WriteElementString("Default_Mode", Form_StartUp.CSetUpdaData.m_Default_Mode.ToString());
                xtw.WriteElementString("VTR_Type", Form_StartUp.CSetUpdaData.m_VTRType.ToString());
                xtw.WriteElementString("BufferingFilterUse", Form_StartUp.CSetUpdaData.m_BufferingFilterUse.ToString());
                xtw.WriteElementString("Filter10Bit_MT_Mode", Form_StartUp.CSetUpdaData.m_Filter10bitMTMode.ToString());
                xtw.WriteElementString("CueUp_StartTime", m_nCueUpStartTime.ToString());

                // Five recent setup file entries are written, so the array must hold at least
                // indexes 0 to 4.
                xtw.WriteElementString("SetupFile1", m_SetupListFileName[0].ToString());
                xtw.WriteElementString("SetupFile2", m_SetupListFileName[1].ToString());
                xtw.WriteElementString("SetupFile3", m_SetupListFileName[2].ToString());
                xtw.WriteElementString("SetupFile4", m_SetupListFileName[3].ToString());
                xtw.WriteElementString("SetupFile5", m_SetupListFileName[4].ToString());

                xtw.WriteEndElement();
                xtw.WriteEndDocument();
                xtw.Flush();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("SetUp File Write Error.", ex.Message);
            }
            finally
            {
                // The writer is closed in every case, so the file is released even after a write
                // error.
                if (null != xtw)
                {
                    xtw.Close();
                }
            }
        }


        /// <summary>
        /// "Exit"メニュー処理
        /// </summary>
        /// <param name="sender"></param>.
        /// <param name="e"></param>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel_Capture.Text = " Capture Control Exit.";

                // DialogResult is set to OK before Close so that the caller of this form sees an
                // OK result.
                DialogResult = DialogResult.OK;//C#の終了処理を実行
                this.Close();
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Menu - Exit Error.", ex.Message);
            }

        }

        /// <summary>
        /// "Save and Exit"メニュー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAndExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is saved to m_SelectFileName before the form closes; a save exception
                // skips the close.
                this.ListFile_Write(m_SelectFileName);

                toolStripStatusLabel_Capture.Text = " Save and Exit.";

                // m_bSaveConfirmed is false while Close runs, so any closing logic that reads it
                // during the close sees false; it is set back to true afterwards.
                m_bSaveConfirmed = false;
                this.Close();
                m_bSaveConfirmed = true;
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Menu - Save and Exit Error.", ex.Message);
            }
        }
		
        //Drop/NonDrop混合対応
	private int CheckVTRDropFrame()
	{
		// Matches the selected video format to the deck's drop-frame mode. Returns the
		// VtrCheckDropFrame result when it is called, 1 when neither branch applies, -1 when the
		// recorder switch fails and -2 on an exception.
		int ret, code;
		ret = 1;
		code = 1;
		try{
            // DropFrameで立ち上がっているなら、NonDropFrameのVTRに対応
			if (m_bDropFrameCheck)
			{
				// Drop-frame branch: applies only when started as drop frame and one of the three
				// drop-frame NTSC formats is selected.
				if (m_nSelectVideoFormat == (int)tagVIDEO_FORMAT.NTSC_525iDF || m_nSelectVideoFormat ==(int)tagVIDEO_FORMAT.W_NTSC_525iDF ||
						m_nSelectVideoFormat ==(int)tagVIDEO_FORMAT.NTSC_525iDFF)
				{	//現在はDrop Frame状態
					// Any non-zero result is returned unchanged and the format stays drop frame;
					// only 0 leads to the switch.
					ret = CommonCapture.VtrCheckDropFrame();
					if (0 != ret)
					{	//Drop Frame とVTRの状態（フォーマット）が異なっている
						return ret;
					}
					// A negative code means the recorder did not switch, so the format and flag
					// are left alone.
					code = CommonCapture.RMChangeDropFrame(false);
					if (0 > code)
					{//change Non-Drop Frame異常
						return -1;
					}
					// The decrement assumes each non-drop format sits directly before its
					// drop-frame variant in tagVIDEO_FORMAT; SetTimeCodeParam then updates the
					// timecode settings for the new format.
					m_nSelectVideoFormat--;//Non-Drop Frameに切り替える
					SetTimeCodeParam();
					m_bDropFrameCheck = false;
					toolStripStatusLabel_Capture.Text = " Change VideoFormat Non-Drop Frame.";
					return ret;
				}
			}
            // NonDropで立ち上がっているなら、DropFrameのVTRに対応
			if (false == m_bDropFrameCheck)
			{
				// Non-drop branch: applies when the flag is false and a non-drop NTSC format is
				// selected; this also follows a switch made by the drop-frame branch.
				if (m_nSelectVideoFormat == (int)tagVIDEO_FORMAT.NTSC_525i || m_nSelectVideoFormat ==(int)tagVIDEO_FORMAT.W_NTSC_525i ||
						m_nSelectVideoFormat ==(int)tagVIDEO_FORMAT.NTSC_525iF)
				{	//現在はNon-Drop Frame状態
					// Only a result of 1 switches to drop frame; other results are returned
					// unchanged.
					ret = CommonCapture.VtrCheckDropFrame();
					if (1 == ret)
					{//VTR状態がDrop Frame
						code = CommonCapture.RMChangeDropFrame(true);
                        if (0 > code)
                        {//change Drop Frame異常
                            return -1;
                        }
						
						// The increment moves to the drop-frame variant just after the non-drop
						// entry, mirroring the decrement above.
						m_nSelectVideoFormat++;//Drop Frameに切り替える
						SetTimeCodeParam();
						m_bDropFrameCheck = true;
						toolStripStatusLabel_Capture.Text = " Change VideoFormat Drop Frame.";
					}
				}
			}
			// Reached when no switch happened or after switching to drop frame.
			return ret;
		}catch(Exception ex){
			this.CommonCapture.ErrorMessageShow("VTR DropFrame Check", ex.Message);
			// -2 is the exception code; the status timer counts it as a finished check.
			return -2;
		}
	}
    /// <summary>
    /// Status Check Timer処理
    /// </summary>
    /// <param name="sender"></param>.
    /// <param name="e"></param>
    private void timer_Tick_StatusCheck(object sender, EventArgs e)
    {

        // Periodic poll of deck status that counts read errors, sends each tick to the handler for
        // the current capture state, and, when idle with a deck device, checks standby, the
        // cassette and the drop-frame mode.
        int nLastVTCDevStatus;
        int nSrartTimeDropCheck;
        try
        {

            // Last good status is kept so that a failed read can be undone.
            nLastVTCDevStatus = m_nVTC_Dev_Status;

            // After ten consecutive failures this flag stops all further polling in this handler
            // and in the timecode timer.
            if (m_bError_StopTimer)
            {
                return;
            }

            // New deck status is read before the capture-state dispatch below uses it.
            m_nVTC_Dev_Status = CommonCapture.RMGetVTRStatus();


            // A read counts as failed when the error bit is set or, for a deck device, when the
            // status is exactly VTC_STATUS_NONE.
            if (((m_nVTC_Dev_Status & (long)tagVTR_STATUS.VTR_STATUS_ERROR) > 0) ||        //vtrCheckStatusError
            ((m_nSelectDevice != COMMONCTRLLIB_DEVICE_TYPE.eDEFAULT) && (m_nVTC_Dev_Status == (int)tagVTR_STATUS.VTC_STATUS_NONE)))  //デブラに対応  唯一VTC_STATUS_NONEが返ってくるため。
            {
                // Consecutive failures: reads 1 to 9 restore the previous status; the 10th shows
                // an error and sets m_bError_StopTimer.
                m_nVTC_Dev_ErrorCheck++;
                if (m_nVTC_Dev_ErrorCheck >= 10)
                {
                    this.CommonCapture.ErrorMessageShow("Get VTR Status Code Get Error.", "Recoder Manager Error.");
                    m_bError_StopTimer = true;
                }
                else
                {
                    // Keeps the last good status so that the handlers below do not act on a failed
                    // read.
                    m_nVTC_Dev_Status = nLastVTCDevStatus;
                }
            }
            else if (m_nVTC_Dev_ErrorCheck > 0)
            {
                // Any good read resets the failure count, so only an unbroken run of ten failures
                // stops polling.
                m_nVTC_Dev_ErrorCheck = 0;
            }

            // Dispatch by capture state; the idle checks below run only when none of the three
            // active states is set.
            if (m_nCaptureStatus == CAPTURE_STATUS_BATCHREC)
            {//Batchキャプチャを行っている
                timer_Tick_BatchCapturing(sender, e);
            }
            else if (m_nCaptureStatus == CAPTURE_STATUS_CAPNOWREC)
            {//Captureを行っている
                timer_Tick_NowCapture(sender, e);
            }
            else if (m_nCaptureStatus == CAPTURE_STATUS_AUTOEJECT)
            {//Batchキャプチャ、テープ取り出しを行っている
                timer_Tick_Autoeject(sender, e);
            }
            else
            {//ステータスチェック
                if (m_nSelectDevice != COMMONCTRLLIB_DEVICE_TYPE.eDEFAULT)
                {
                    // CheckStanbyStatus is called only when the standby flag disagrees with the
                    // dew bit, either bit clear while flagged as standby or bit set while not.
                    if ((((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_DEW_ERROR) == 0) && m_bStandby_Status == true) ||//Dewエラーが入っていないのにStandby状態
                        ((((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_DEW_ERROR) > 0) && m_bStandby_Status == false))) //Dewエラーが入っているのにStandby状態以外
                    {
                        CheckStanbyStatus();
                    }
                    // Tape end or a fast-forward command triggers the cassette check instead of
                    // the drop-frame counting.
                    if (((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_TAPE_END) > 0) || (m_nVTR_Status == (int)tagVTR_STATUS.FF_Command))    //テープ終端 or 高速再生中
                    {
                        CheckCassetteStatus();
                    }
                    else if ((m_nCaptureStatus == CAPTURE_STATUS_STOP) && (m_nDropTapeCheck <= NSETDROPTAPECHECK)     //キャプチャ中ではない && 規定回数以下
                        && ((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_TAPE_END) == 0)      //テープ終端でもない
                        && ((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_DEW_ERROR) != 0)      //DewError?
                        && ((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_DRUM_ERROR) == 0)    //DrumError?
                        && ((m_nVTC_Dev_Status & (long)tagVTR_STATUS.VTR_STATUS_ERROR) == 0))        //VTR

                    {//Edit OK at this status

					    //Drop/Non Drop混合サイクル対応
					    if (m_nDropTapeCheck >= NSETDROPTAPECHECK)
					    {
						    // After NSETDROPTAPECHECK qualifying ticks, the drop-frame mode is
						    // checked; a result of 0 or above, or -2, pushes the counter past the
						    // limit so that the check stops, while -1 leaves it at the limit so
						    // that the next tick retries.
						    nSrartTimeDropCheck = CheckVTRDropFrame();	//FrameCheck
						    if( nSrartTimeDropCheck >=0 || nSrartTimeDropCheck == -2){	//VTCにDropFrameがあるかチェック
							    m_nDropTapeCheck = NSETDROPTAPECHECK + 1;
						    }
					    }else
					    {
						    // Counts qualifying idle ticks until the limit is reached.
						    m_nDropTapeCheck++;//規定回数カウントする
					    }
                    }
                }
            }


        }
        catch (Exception ex)
        {
            this.CommonCapture.ErrorMessageShow("VTR Status Check Timer Error.", ex.Message);
            // Any exception stops the status timer, so polling does not resume until it is
            // restarted elsewhere.
            timer_CheckStatus.Stop();
        }
    }
    }
}

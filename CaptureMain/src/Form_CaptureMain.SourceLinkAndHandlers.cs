/*
 * Keeps the capture window's controls in step with the capture state and with device errors, and
 * links a captured AVI to the Source Manager. LinkSrcMngPrepare writes an XML capture-information
 * file into the source's Source Information folder, built by GetLinkSrcMngOutDir and
 * GetCaptureInfoFile. LinkSrcMng later reads that file back to write the .sinf and, once the video
 * file exists, enters the source in the "Capture" folder of the source list, so Prepare has to run
 * first. The deck status bits in m_nVTC_Dev_Status and the shared m_nCaptureStatus decide which
 * buttons and shortcuts act. The remaining handlers pick capture files, switch modes, map deck
 * shortcuts, save and release the recorder on closing, and draw the free-space gauge.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CommonCtrlLib;
using CommonCtrlLibForm;

namespace CaptureMain
{
    /// <summary>
    /// Members of the capture window that the other parts call: control states, the Source
    /// Manager link of a captured file, the deck's standby and cassette checks, the window's own
    /// handlers (file search, mode buttons, shortcuts, closing, disk gauge).
    /// </summary>
    public partial class Form_CaptureMain
    {
        // The system settings of BAEVX1000.ini, read in Init.
        public SystemInfo_Class CSystemInfo_Class = new SystemInfo_Class();
        // The encode project that the Easy Encode project editor wrote.
        public string m_EasyEncodeVencFile = "";

        /// <summary>Deck buttons follow the capture state: a running batch drives the deck itself.</summary>
        private void VTRCheck_ControlBottun()
        {
            // Idle means that no capture of any kind is running; Standby, Eject and Set End Time
            // need it.
            bool bIdle = (m_nCaptureStatus == CAPTURE_STATUS_STOP);
            // The deck may be driven by hand unless a batch recording or an auto-eject owns it, or
            // the device could not be selected.
            bool bDeck = (m_nCaptureStatus != CAPTURE_STATUS_BATCHREC && m_nCaptureStatus != CAPTURE_STATUS_AUTOEJECT) && !m_bSelectDeviceError;
            // With SELECT_DEVICE_NOVTR the listed transport buttons still follow bDeck, but the
            // speed bar, Standby and Eject stay off.
            bool bTransport = bDeck && m_nSelectDevice != SELECT_DEVICE_NOVTR;
            // Stop is in this list but is set again at the end, so its final state depends only on
            // the device error.
            foreach (Control c in new Control[] { button_Play_BatchCap, button_Pause_BatchCap, button_Stop_BatchCap, button_Rewind_BatchCap,
                button_FastForward_BatchCap, button_BeforeFrame_BatchCap, button_ForwardFrame_BatchCap, button_JumpTime_BatchCap, timeCode_Jump_BatchCap })
            {
                c.Enabled = bDeck;
            }
            trackBar_VTRSpeed_BatchCap.Enabled = bTransport;
            button_StanbyOn_BatchCap.Enabled = bTransport && bIdle;
            button_Eject_BatchCap.Enabled = bTransport && bIdle;
            // The start time can be set while idle, and also during a capture-now recording.
            button_SetStartTime_BatchCap.Enabled = bIdle || m_nCaptureStatus == CAPTURE_STATUS_CAPNOWREC;
            button_SetEndTime_BatchCap.Enabled = bIdle && m_nSelectCaptureMode == CAPTURE_MODE_BATCH;
            // Stop ends a running batch too (through StopCapture).
            button_Stop_BatchCap.Enabled = !m_bSelectDeviceError;
        }

        /// <summary>Locks the project settings, the mode and the file editors while capturing.</summary>
        private void ChangeCaptureSettingEnable(bool bEnable)
        {
            groupBox_Mode.Enabled = bEnable;
            textBox_VideoFileName_BatchCap.Enabled = bEnable;
            button_SearchVideoFile_BatchCap.Enabled = bEnable;
            // The audio check box also needs m_bAudioCaptureCheck; the audio file box and its
            // search button need the box checked.
            checkBox_Audio_BatchCap.Enabled = bEnable && m_bAudioCaptureCheck;
            textBox_AudioFileName_BatchCap.Enabled = bEnable && checkBox_Audio_BatchCap.Checked;
            button_SearchAudioFile_BatchCap.Enabled = bEnable && checkBox_Audio_BatchCap.Checked;
            checkBox_DropFrameStop_BatchCap.Enabled = bEnable;
            checkBox_StartTime_CapNow.Enabled = bEnable;
            checkBox_AutoPlay_CapNow.Enabled = bEnable;
            // The preprocess group is touched only in batch mode; in capture now it keeps its
            // current state.
            if (m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
            {
                groupBox_Preprocess.Enabled = bEnable;
            }
            timeCode_Start_BatchCap.Enabled = bEnable;
            // End time and duration exist only in batch mode.
            timeCode_End_BatchCap.Enabled = bEnable && m_nSelectCaptureMode == CAPTURE_MODE_BATCH;
            timeCode_Duration_BatchCap.Enabled = bEnable && m_nSelectCaptureMode == CAPTURE_MODE_BATCH;
            // Save needs a current list file name; Save As (another file) does not.
            SaveToolStripMenuItem.Enabled = bEnable && m_SelectFileName.Length > 0;
            SaveAndExitToolStripMenuItem.Enabled = bEnable && m_SelectFileName.Length > 0;
            SaveAnotherFileToolStripMenuItem.Enabled = bEnable;
            // On re-enabling in capture now, the start-time controls are recomputed from the check
            // box, overriding the plain bEnable given to timeCode_Start above.
            if (bEnable && m_nSelectCaptureMode == CAPTURE_MODE_NOW)
            {
                ChangeGUIStartTimeCapNow();
            }
        }

        /// <summary>A capture file name: the extension asked for, a name, no forbidden character, an existing folder.</summary>
        private bool CaptureFileCheck(string stFileName, string stExtension)
        {
            // A null name fails, and the extension is compared without case; stExtension itself
            // must not be null.
            if (stFileName == null || !stFileName.ToLower().EndsWith(stExtension.ToLower()))
            {
                return false;
            }
            // Both separators count. Example: "D:\cap\a.avi" with ".avi" gives nSep 6 and name
            // "a.avi" (5 > 4 chars), and "D:\cap" must exist; a bare ".avi", a name without a
            // folder (nSep -1) or a leading separator (nSep 0) fails.
            int nSep = stFileName.LastIndexOfAny(new char[] { '\\', '/' });
            string stName = stFileName.Substring(nSep + 1);
            if (stName.Length <= stExtension.Length || nSep <= 0 || !CommonFunc.CheckEscape_Path(stFileName))
            {
                return false;
            }
            return Directory.Exists(stFileName.Substring(0, nSep));
        }

        /// <summary>The Source Information folder of a source: Source_Information_pathname\name (name = file name without extension).</summary>
        private string GetLinkSrcMngOutDir(string stPathOrId)
        {
            // Example: "D:\cap\Tape01.AVI" gives "Tape01", so the result is
            // Source_Information_pathname + "\Tape01". Only ".avi" is stripped, without case; a
            // string without a separator is used whole.
            string stName = stPathOrId.Substring(stPathOrId.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            if (stName.ToLower().EndsWith(".avi"))
            {
                stName = stName.Substring(0, stName.Length - 4);
            }
            return CSystemInfo_Class.m_Source_Information_pathname + "\\" + stName;
        }

        /// <summary>The capture information of a source: what LinkSrcMng needs to write its .sinf.</summary>
        private string GetCaptureInfoFile(string stDir, string stSrcId)
        {
            // LinkSrcMngPrepare writes and LinkSrcMng reads this same path, so both must go
            // through here.
            return stDir + "\\" + stSrcId + ".avi.inf.dat";
        }

        /// <summary>
        /// Readies the Source Information folder of a capture and writes its capture information
        /// (time codes, format, preprocess settings). A registered source (.sinf) is kept to be
        /// written again; files of an earlier capture that was not registered are removed.
        /// 0 = go on, 1 = skip (the source exists and bOverwrite is off), -1 = failure.
        /// </summary>
        private int LinkSrcMngPrepare(string stDir, string stSrcId, string stStartTC, string stLastFrameTC, Preprocess_Info ppInfo, int nFramingMode, bool bOverwrite)
        {
            try
            {
                // An existing .sinf marks a source that has already been registered.
                string stSinf = stDir + "\\" + stSrcId + ".sinf";
                if (Directory.Exists(stDir))
                {
                    // With bOverwrite off, an existing .sinf returns 1 before anything is deleted
                    // or written.
                    if (File.Exists(stSinf) && !bOverwrite)
                    {
                        return 1;
                    }
                    // The capture information and the preprocess outputs (.pdp, .psc, the names
                    // GetPreprocessPath gives) of an earlier capture are removed; the .sinf is
                    // left for LinkSrcMng to write again.
                    foreach (string stExt in new string[] { ".avi.inf.dat", ".pdp", ".psc" })
                    {
                        if (File.Exists(stDir + "\\" + stSrcId + stExt))
                        {
                            File.Delete(stDir + "\\" + stSrcId + stExt);
                        }
                    }
                }
                else
                {
                    Directory.CreateDirectory(stDir);
                }
                // A null encoding makes XmlTextWriter write UTF-8. The element names below must
                // match the ones that LinkSrcMng reads.
                XmlTextWriter writer = new XmlTextWriter(GetCaptureInfoFile(stDir, stSrcId), null);
                try
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement("CaptureInformation");
                    writer.WriteElementString("StartTimecode", stStartTC);
                    writer.WriteElementString("EndTimecode", stLastFrameTC);
                    writer.WriteElementString("Field_order", ppInfo.FieldOrder.ToString());
                    writer.WriteElementString("Upper_cropping_lines", ppInfo.CroppingLines.ToString());
                    writer.WriteElementString("Time_code_format", nFramingMode.ToString());
                    writer.WriteElementString("Aspect_ratio", m_nAspectRatio.ToString());
                    writer.WriteElementString("Video_format", GetSinfVideoFormat(m_nSelectVideoFormat).ToString());
                    writer.WriteElementString("Frame_rate", Get_FrameRateIndex(m_nSelectVideoFormat).ToString());
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                finally
                {
                    // The file is closed even when a write throws; the exception then reaches the
                    // outer catch and gives -1.
                    writer.Close();
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any failure in creating the folder, deleting or writing shows a message and
                // returns -1.
                CommonCapture.ErrorMessageShow("Source Manager Link Prepare Error.", ex.Message);
                return -1;
            }
        }

        /// <summary>Capture card format to the Source Information video format (3 = 1920x1080, 5 = 1280x720, 1 = 720x486, 2 = 720x576).</summary>
        private int GetSinfVideoFormat(int nCardFormat)
        {
            // Card formats up to 4 give 3, 5 to 7 give 5, 10 gives 2, and any other value above 7
            // (8, 9, 11 and up) gives 1; for example 6 gives 5.
            if (nCardFormat <= 4) return 3;
            if (nCardFormat <= 7) return 5;
            return nCardFormat == 10 ? 2 : 1;
        }

        /// <summary>
        /// Registers a captured file as a Source Manager source: its .sinf (ParseSinfXml) from the
        /// capture information, and its entry in the source list (ParseSourceList, folder "Capture").
        /// Easy Encode registers the source before its capture, so the file's meta key is filled in
        /// once the file exists. 0 = done, -1 = no capture information, -2 = the source could not be entered.
        /// </summary>
        private int LinkSrcMng(string stVideoFile, string stDir, string stSrcId)
        {
            XmlDocument info = new XmlDocument();
            try
            {
                // A missing or malformed information file, for example when LinkSrcMngPrepare did
                // not run or failed, returns -1.
                info.Load(GetCaptureInfoFile(stDir, stSrcId));
            }
            catch (Exception)
            {
                return -1;
            }
            try
            {
                XmlElement root = info.DocumentElement;
                ParseSinfXml sinf = new ParseSinfXml();
                sinf.m_ContentName = stSrcId;
                sinf.m_SourceID = stSrcId;
                sinf.m_SourceFileName = stVideoFile;
                using (CreateMetaKey metaKey = new CreateMetaKey())
                {
                    metaKey.m_SourceFileName = stVideoFile;
                    metaKey.Create();
                    sinf.m_SourceMetaKey = metaKey.m_MetaKeyData;
                }
                // A missing element makes root[...] null and a non-numeric value makes int.Parse
                // throw; either ends in the catch below with -2.
                sinf.m_StartTimeCode = root["StartTimecode"].InnerText;
                sinf.m_EndTimeCode = root["EndTimecode"].InnerText;
                sinf.m_FieldOrder = int.Parse(root["Field_order"].InnerText);
                sinf.m_UpperCroppingLines = int.Parse(root["Upper_cropping_lines"].InnerText);
                sinf.m_TimeCodeFormat = int.Parse(root["Time_code_format"].InnerText);
                sinf.m_iAspectRatio = int.Parse(root["Aspect_ratio"].InnerText);
                sinf.m_VideoFormat = int.Parse(root["Video_format"].InnerText);
                sinf.m_FrameRate = int.Parse(root["Frame_rate"].InnerText);
                // The start frame number is derived from the start time code, using the frame rate
                // value that ConvertData gives for the stored rate index and the stored time code
                // format.
                sinf.m_StartFrameNum = (int)CommonFunc.TimeToFrame(sinf.m_StartTimeCode, ConvertData.GetFrameRateValue(sinf.m_FrameRate), sinf.m_TimeCodeFormat);
                sinf.m_Memo = "";
                if (!sinf.WriteSinfXml(stDir + "\\" + stSrcId + ".sinf"))
                {
                    return -2;
                }
                // Before the capture (Easy Encode's project) only the .sinf is written: the source
                // joins the list once its file exists, so a cancelled start leaves no entry.
                if (!File.Exists(stVideoFile))
                {
                    return 0;
                }

                ParseSourceList list = new ParseSourceList();
                string stListFile = CSystemInfo_Class.m_Source_List_filename;
                // A list file that does not exist yet starts empty and is created by Write; one
                // that exists but cannot be read returns -2 and is left untouched.
                if (File.Exists(stListFile) && !list.Read(stListFile))
                {
                    return -2;
                }
                ParseSourceList.SourceFolder folder = null;
                // The first folder named exactly "Capture" (case-sensitive) is used; if there is
                // none, one is added.
                foreach (ParseSourceList.SourceFolder item in list.m_FolderList)
                {
                    if (item.m_Name == "Capture")
                    {
                        folder = item;
                        break;
                    }
                }
                if (folder == null)
                {
                    folder = new ParseSourceList.SourceFolder();
                    folder.m_Name = "Capture";
                    list.m_FolderList.Add(folder);
                }
                // Walking backwards keeps RemoveAt from skipping entries. Every entry with the
                // same content name, compared without case, is removed, so a new capture replaces
                // the old entry instead of adding a duplicate.
                for (int i = folder.m_FileList.Count - 1; i >= 0; i--)
                {
                    if (string.Compare(folder.m_FileList[i].m_ContentName, stSrcId, true) == 0)
                    {
                        folder.m_FileList.RemoveAt(i);
                    }
                }
                ParseSourceList.SourceFile file = new ParseSourceList.SourceFile();
                file.m_ContentName = stSrcId;
                file.m_SourceFileName = stVideoFile;
                folder.m_FileList.Add(file);
                // The result of writing the list decides between 0 and -2.
                return list.Write(stListFile) ? 0 : -2;
            }
            catch (Exception)
            {
                return -2;
            }
        }

        /// <summary>Files the capture board writes the preprocess results of a source to: .pdp (pulldown), .psc (scene change).</summary>
        private int GetPreprocessPath(string stDir, string stSrcId, ref string stPulldownPath, ref string stSceneChangePath)
        {
            // When the folder is missing, -1 is returned and the ref strings are left unchanged,
            // so call this after LinkSrcMngPrepare has created the folder.
            if (!Directory.Exists(stDir))
            {
                return -1;
            }
            stPulldownPath = stDir + "\\" + stSrcId + ".pdp";
            stSceneChangePath = stDir + "\\" + stSrcId + ".psc";
            return 0;
        }

        /// <summary>Sends the preroll of the capture setup (seconds) to the deck as a BCD time code.</summary>
        private void SetPrerollTime()
        {
            // The preroll is clamped to 0 to 3599 seconds, the most that minutes and seconds
            // digits can hold.
            int nSec = Math.Max(0, Math.Min(Form_StartUp.CSetUpdaData.m_Preroll_time, 59 * 60 + 59));
            // Each decimal digit goes into its own nibble: minute tens in bits 20-23, minute units
            // 16-19, second tens 12-15, second units 8-11, and the low byte stays zero. Example:
            // 75 s gives 0,1,1,5, which is 0x00011500.
            uint nTime = (uint)(((nSec / 600) << 20) | ((nSec / 60 % 10) << 16) | ((nSec % 60 / 10) << 12) | ((nSec % 10) << 8));
            int nStatus = CommonCapture.VtrPreroll(nTime);
            if (nStatus != 0)
            {
                CommonCapture.ErrorMessageShow("VTR Preroll Error.", "Record Manager Error.", nStatus);
            }
        }

        /// <summary>Shows the project's preprocess settings (field order 0 = progressive, 1 top, 2 bottom).</summary>
        private void DrawPreprocessInfo()
        {
            // Only field orders 1 and 2 index PP_FieldOrder (at 0 and 1); any other value shows
            // "-".
            textBox_FieldOrder.Text = (m_PPInfo.FieldOrder == 1 || m_PPInfo.FieldOrder == 2) ? CommonCapture.PP_FieldOrder[m_PPInfo.FieldOrder - 1] : "-";
            textBox_CroppingLines.Text = m_PPInfo.CroppingLines.ToString();
            // The controls are greyed only for 0; another out-of-range value shows "-" but stays
            // enabled.
            label_FieldOrder.Enabled = textBox_FieldOrder.Enabled = m_PPInfo.FieldOrder != 0;
        }

        /// <summary>Capture now: the start time is edited and used only with "Start at Start Time".</summary>
        private void ChangeGUIStartTimeCapNow()
        {
            // All three controls also need the capture to be stopped; the jump button further
            // needs a working device.
            bool bStartTime = checkBox_StartTime_CapNow.Checked && m_nCaptureStatus == CAPTURE_STATUS_STOP;
            timeCode_Start_BatchCap.Enabled = bStartTime;
            button_SetStartTime_BatchCap.Enabled = bStartTime;
            button_SetJumpTimeStart_BatchCap.Enabled = bStartTime && !m_bSelectDeviceError;
        }

        /// <summary>The deck's standby state (the status bit set while in standby) into the flag and the button image.</summary>
        private void CheckStanbyStatus()
        {
            // The flag comes from the VTC_STATUS_DEW_ERROR bit of m_nVTC_Dev_Status; the F5/F6
            // shortcuts and the button image follow this flag.
            m_bStandby_Status = (m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_DEW_ERROR) != 0;
            button_StanbyOn_BatchCap.Image = m_bStandby_Status ? Resource_CaptureMain.StandByON_G_normal : Resource_CaptureMain.StandByON_W_normal;
            toolStripStatusLabel_Capture.Text = m_bStandby_Status ? " VTR Stanby On." : " VTR Stanby Off.";
        }

        /// <summary>At the tape end the deck is stopped; a search that has ended leaves the search state.</summary>
        private void CheckCassetteStatus()
        {
            // Only the first matching case acts: tape end, then no cassette, then stop or still.
            if ((m_nVTC_Dev_Status & (int)tagVTR_STATUS.VTC_STATUS_TAPE_END) > 0)
            {
                // StopCapture runs only when the deck is not already stopped, so repeated polls at
                // the tape end do not stop it again.
                if (m_nVTR_Status != VTR_STOP)
                {
                    StopCapture();
                    toolStripStatusLabel_Capture.Text = " VTR Tape End.";
                }
            }
            else if ((m_nVTC_Dev_Status & VTC_STS_CASSETTE_OUT) > 0)
            {
                VTROperateButton_Check(VTR_STOP);
                toolStripStatusLabel_Capture.Text = " No Cassette.";
            }
            else if ((m_nVTC_Dev_Status & (VTC_STS_STOP | VTC_STS_STILL)) > 0)
            {
                // When the deck reports stop or still, the buttons are set as stopped without a
                // status text.
                VTROperateButton_Check(VTR_STOP);
            }
        }

        private void button_SearchVideoFile_BatchCap_Click(object sender, EventArgs e)
        {
            SearchCaptureFile(VideoFileSel, textBox_VideoFileName_BatchCap);
        }

        private void button_SearchAudioFile_BatchCap_Click(object sender, EventArgs e)
        {
            SearchCaptureFile(AudioFileSel, textBox_AudioFileName_BatchCap);
        }

        /// <summary>
        /// Both search buttons share this, and both offer only .avi files.
        /// </summary>
        private void SearchCaptureFile(FileDialog dialog, TextBox textBox)
        {
            try
            {
                dialog.Filter = "avi Files(*.avi) | *.avi";
                string stText = textBox.Text.Trim();
                int nSep = stText.LastIndexOfAny(new char[] { '\\', '/' });
                // The folder comes from the typed path; with no separator (-1) or a leading one
                // (0), the default path is used.
                dialog.InitialDirectory = nSep > 0 ? stText.Substring(0, nSep) : m_DefaultFilePath;
                // With no separator, the whole text becomes the proposed file name.
                dialog.FileName = stText.Substring(nSep + 1);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only OK changes the text; Cancel keeps what was typed.
                    textBox.Text = dialog.FileName;
                }
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Capture File Search Error.", ex.Message);
            }
        }

        private void radioButton_Batch_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button that is unchecked and the one that is
            // checked; acting only on the checked one runs CaptureModeChange once.
            if (radioButton_Batch.Checked)
            {
                m_nSelectCaptureMode = CAPTURE_MODE_BATCH;
                CaptureModeChange();
            }
        }

        private void radioButton_Now_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Now.Checked)
            {
                m_nSelectCaptureMode = CAPTURE_MODE_NOW;
                CaptureModeChange();
            }
        }

        private void checkBox_StartTime_CapNow_CheckedChanged(object sender, EventArgs e)
        {
            // Outside capture now the check box does not change any controls here.
            if (m_nSelectCaptureMode == CAPTURE_MODE_NOW)
            {
                ChangeGUIStartTimeCapNow();
            }
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.Version verFrm = new CommonCtrlLibForm.Version();
            verFrm.ShowDialog();
        }

        /// <summary>The deck shortcuts that the tool tips name.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shortcuts act unless the device has an error or a batch recording runs; unlike the
            // buttons, an auto-eject does not block them here.
            bool bDeck = !m_bSelectDeviceError && m_nCaptureStatus != CAPTURE_STATUS_BATCHREC;
            // Typing counts when a text box is active directly or inside an active container
            // control.
            bool bTyping = ActiveControl is TextBoxBase || (ActiveControl is ContainerControl && ((ContainerControl)ActiveControl).ActiveControl is TextBoxBase);
            if (bDeck)
            {
                switch (keyData)
                {
                    case Keys.Space:
                        // In a text box Space goes on to normal processing and types a space;
                        // Ctrl+P still works.
                        if (bTyping) break;
                        goto case Keys.Control | Keys.P;
                    case Keys.Control | Keys.P:
                        // Play and Pause share one key: whether the Play button is visible decides
                        // which call is made.
                        if (button_Play_BatchCap.Visible) VTR_Play(); else VTR_Pause();
                        return true;
                    case Keys.F1: VTR_BeforeFrame(); return true;
                    case Keys.F2: VTR_ForwardFrame(); return true;
                    case Keys.F3: VTR_Rewind(); return true;
                    case Keys.F4: VTR_FastForward(); return true;
                    case Keys.Control | Keys.Q: StopCapture(); return true;
                    case Keys.Control | Keys.J: VTR_Jump(); return true;
                }
                // Eject and standby need a real deck and a stopped capture; F5 and F6 consume the
                // key even when the flag means nothing is called.
                if (m_nSelectDevice != SELECT_DEVICE_NOVTR && m_nCaptureStatus == CAPTURE_STATUS_STOP)
                {
                    switch (keyData)
                    {
                        case Keys.Control | Keys.E: VTR_Eject(); return true;
                        case Keys.F5: if (!m_bStandby_Status) VTR_StanbyOn(); return true;
                        case Keys.F6: if (m_bStandby_Status) VTR_StanbyOff(); return true;
                    }
                }
                // Plus or minus on the keypad or on the main row steps the speed bar by one,
                // clamped to its range. At the maximum, plus gives nValue equal to Value, so
                // VTR_SpeedChange is not called but the key is still consumed.
                if (m_nSelectDevice != SELECT_DEVICE_NOVTR && !bTyping && (keyData == Keys.Add || keyData == Keys.Oemplus || keyData == Keys.Subtract || keyData == Keys.OemMinus))
                {
                    int nStep = (keyData == Keys.Add || keyData == Keys.Oemplus) ? 1 : -1;
                    int nValue = Math.Max(trackBar_VTRSpeed_BatchCap.Minimum, Math.Min(trackBar_VTRSpeed_BatchCap.Maximum, trackBar_VTRSpeed_BatchCap.Value + nStep));
                    if (nValue != trackBar_VTRSpeed_BatchCap.Value)
                    {
                        trackBar_VTRSpeed_BatchCap.Value = nValue;
                        VTR_SpeedChange();
                    }
                    return true;
                }
            }
            // Every other key, and all keys when the deck is blocked, goes on to normal
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Closing: asks to save a changed list (not after Save and Exit), stops a capture, closes
        /// the recorder and keeps the recent projects in CaptureSetup.xml.
        /// </summary>
        private void Form_CaptureMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The question is asked only when the list has changed and m_bSaveConfirmed is
                // set.
                if (m_bDataUpdate && m_bSaveConfirmed)
                {
                    DialogResult dr = MessageBox.Show("The project list has changed. Save it?", "BAE-VX1000",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (dr == DialogResult.Yes)
                    {
                        // With a current name the list is written there, otherwise Save As runs; a
                        // failed or cancelled save cancels the closing, so the changes are not
                        // lost.
                        bool bSaved = m_SelectFileName.Length > 0 ? ListFile_Write(m_SelectFileName) : SaveAnotherFile();
                        if (!bSaved)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // The timers are stopped before the recorder is closed, so no tick polls it
                // afterwards.
                timer_CheckStatus.Stop();
                timer_CheckTimeCode.Stop();
                timer_Worker.Stop();
                // The capture is stopped and the recorder closed only when device selection had no
                // error.
                if (!m_bSelectDeviceError)
                {
                    if (m_nCaptureStatus == CAPTURE_STATUS_BATCHREC || m_nCaptureStatus == CAPTURE_STATUS_CAPNOWREC)
                    {
                        StopCapture();
                    }
                    CommonCapture.RecoderManagerClose();
                }
                // The recent projects are kept only when a setup file name is known.
                if (m_SetupFileName != null && m_SetupFileName.Length > 0)
                {
                    SetupFile_Write();
                }
            }
            catch (Exception ex)
            {
                // An error is shown, but the closing goes on.
                CommonCapture.ErrorMessageShow("Capture Control Close Error.", ex.Message);
            }
        }

        /// <summary>Disk gauge: used and free space of the drive that holds the capture folder.</summary>
        private void timer_Worker_Tick(object sender, EventArgs e)
        {
            try
            {
                // The gauge follows the typed video path, or the default path when that box is
                // empty.
                string stPath = textBox_VideoFileName_BatchCap.Text.Trim();
                if (stPath.Length == 0)
                {
                    stPath = m_DefaultFilePath;
                }
                if (stPath.Length == 0)
                {
                    return;
                }
                // GetFullPath resolves a relative path against the current directory; backslashes
                // become the platform separator first.
                string stFull = Path.GetFullPath(stPath.Replace('\\', Path.DirectorySeparatorChar));
                DriveInfo drive = null;
                // The longest matching ready root wins, so a volume mounted in a folder is chosen
                // over the drive that holds that folder.
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.IsReady && stFull.StartsWith(d.RootDirectory.FullName, StringComparison.OrdinalIgnoreCase) &&
                        (drive == null || d.RootDirectory.FullName.Length > drive.RootDirectory.FullName.Length))
                    {
                        drive = d;
                    }
                }
                if (drive == null || drive.TotalSize <= 0)
                {
                    return;
                }
                double dTotal = drive.TotalSize, dFree = drive.AvailableFreeSpace;
                // Example: total 500 GB, free 125 GB and a 200-pixel panel give 200 * 375 / 500 =
                // 150 pixels used.
                panelUsedSpace.Width = (int)((panelTotalSpace.ClientSize.Width) * (dTotal - dFree) / dTotal);
                // Sizes are divided by 2^30 bytes to show GB with one decimal.
                textBoxDiskSize.Text = string.Format("{0:0.0} GB free / {1:0.0} GB", dFree / 1073741824.0, dTotal / 1073741824.0);
            }
            catch (Exception)
            {
                // A path that is being typed may not be valid yet: the gauge keeps its last value.
            }
        }
    }
}

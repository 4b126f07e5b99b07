/*
 * Saves and loads the batch-capture list as an XML project file, and runs the timer ticks that
 * watch the record manager and VTC during capture. The save path builds the file name and then
 * calls ListFile_Write, which serialises the setup fields and every list row. Loading only picks a
 * file name and then calls Init. timer_Tick_BatchCapturing steps through the list one tick at a
 * time using m_nBatchCaptureNum: on a ready status it checks the previous item's output, then
 * starts the next checked item, and while playing it updates the progress bar. The tick handlers
 * share m_nRCM_Dev_Status, which they refresh, and m_nVTC_Dev_Status, which they only read, and
 * they stop capture after more than ten consecutive abnormal ticks.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using CaptureMain;
using CommonCtrlLib;
using CommonCtrlLibForm;

using System.Security.Principal;
using System.Xml;

namespace CaptureMain
{
    public partial class Form_CaptureMain : Form
    {
        /// <summary>
        /// Asks for a new XML file name, writes the list there and makes that file the current one.
        /// It returns true only when the dialog is confirmed and ListFile_Write succeeds; a
        /// cancelled dialog returns false.
        /// </summary>
        private bool SaveAnotherFile()
        {
            // Stays true only when no file was selected before this call, so the Save menu items
            // are enabled just when the first file name becomes known.
            bool result = false;
            bool isSuccess = true;
            try
            {
                this.ListFileSave.Filter = "xml Files(*.xml) | *.xml";
                // With no current file the dialog opens blank; otherwise it is seeded with the
                // directory and name of the current file.
                if (this.m_SelectFileName.Length <= 0)
                {
                    this.ListFileSave.FileName = "";
                    this.ListFileSave.InitialDirectory = "";
                    result = true;
                }
                else
                {
                    string directoryName = Path.GetDirectoryName(this.m_SelectFileName);
                    string fileName = Path.GetFileName(this.m_SelectFileName);
                    this.ListFileSave.FileName = fileName;
                    this.ListFileSave.InitialDirectory = directoryName;
                }
                if (this.ListFileSave.ShowDialog() == DialogResult.OK)
                {
                    this.m_SelectFileName = this.ListFileSave.FileName;
                    // The filter does not guarantee an .xml extension, so it is appended when
                    // missing; "List.XML" passes unchanged because the test is case-insensitive.
                    if (!this.m_SelectFileName.ToLower().EndsWith(".xml"))
                    {
                        this.m_SelectFileName += ".xml";
                    }
                    // A failed write keeps the new name in m_SelectFileName but leaves the title,
                    // status text and menu items unchanged.
                    isSuccess = this.ListFile_Write(this.m_SelectFileName);
                    if (!isSuccess)
                    {
                        return isSuccess;
                    }
                    if (result && isSuccess)
                    {
                        this.SaveToolStripMenuItem.Enabled = true;
                        this.SaveAndExitToolStripMenuItem.Enabled = true;
                    }
                    this.toolStripStatusLabel_Capture.Text = " Another File Saved.";
                    this.Text = "Capture Control - " + this.m_SelectFileName;
                }
                else
                {
                    isSuccess = false;
                    return isSuccess;
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Another File Save Error.", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Serialises the capture setup and every row of listView_BatchCap into stFileName,
        /// returning false on any exception. On success it also clears m_bDataUpdate and passes the
        /// name to InsertCheck_ListFileName.
        /// </summary>
        private bool ListFile_Write(string stFileName)
        {
            System.Xml.XmlTextWriter xmlTextWriter = null;
            bool isSuccess = true;
            try
            {
                // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute
                // out of the XML declaration.
                xmlTextWriter = new XmlTextWriter(stFileName, null);
                xmlTextWriter.Formatting = Formatting.Indented;
                xmlTextWriter.WriteStartDocument();
                // The DOCTYPE points at the DTD path held by CommonCapture, so the root element
                // name here has to match the name that DTD declares.
                xmlTextWriter.WriteDocType("List_information", null, null, this.CommonCapture.ListfileDTD);
                xmlTextWriter.WriteStartElement("List_information");
                xmlTextWriter.WriteStartElement("ItemSetUp");
                // The version is always written as the text "1.000", whatever the setup values
                // are.
                xmlTextWriter.WriteElementString("Capture_Version", 1.000.ToString("0.000"));
                xmlTextWriter.WriteElementString("Video_Format", this.m_nSelectVideoFormatIndexNo.ToString());
                xmlTextWriter.WriteElementString("Video_BitSize", this.m_nSelectVideoBitSize.ToString());
                xmlTextWriter.WriteElementString("Audio_Channel", this.m_nSelectAudioChannel.ToString());
                xmlTextWriter.WriteElementString("Audio_BitSize", this.m_nSelectAudioBitSize.ToString());
                xmlTextWriter.WriteElementString("CapNow_VideoFile", this.textBox_VideoFileName_BatchCap.Text);
                xmlTextWriter.WriteElementString("CapNow_AudioFile", this.textBox_AudioFileName_BatchCap.Text);
                // The start-time check box and the start time code are saved as separate elements,
                // so either can be restored on its own.
                xmlTextWriter.WriteElementString("CapNow_StartTime_check", GetCheckedString(this.checkBox_StartTime_CapNow.Checked, false));
                xmlTextWriter.WriteElementString("CapNow_StartTime", this.timeCode_Start_BatchCap.m_TimeCode);
                // Field_Order
                xmlTextWriter.WriteElementString("Field_Order", this.m_PPInfo.FieldOrder.ToString());
                // Cropping_Lines
                xmlTextWriter.WriteElementString("Cropping_Lines", this.m_PPInfo.CroppingLines.ToString());
                // Aspect_ratio
                xmlTextWriter.WriteElementString("Aspect_ratio", this.m_nAspectRatio.ToString());
                // Closes ItemSetUp; each list row then becomes an ItemList element that is a
                // sibling of it under List_information.
                xmlTextWriter.WriteEndElement();
                for (int i = 0; i < this.listView_BatchCap.Items.Count; i++)
                {
                    xmlTextWriter.WriteStartElement("ItemList");
                    // Column 0 (list ID) and column 1 (status) are not saved. Columns 2 to 9 are
                    // written in order, so reordering the list view columns changes what lands in
                    // each element.
                    xmlTextWriter.WriteElementString("Reserve_check", GetCheckedString(this.listView_BatchCap.Items[i].Checked, false));
                    xmlTextWriter.WriteElementString("Video_File", this.listView_BatchCap.Items[i].SubItems[2].Text);
                    xmlTextWriter.WriteElementString("Audio_File", this.listView_BatchCap.Items[i].SubItems[3].Text);
                    xmlTextWriter.WriteElementString("Start_time_code", this.listView_BatchCap.Items[i].SubItems[4].Text);
                    xmlTextWriter.WriteElementString("End_time_code", this.listView_BatchCap.Items[i].SubItems[5].Text);
                    xmlTextWriter.WriteElementString("Duration", this.listView_BatchCap.Items[i].SubItems[6].Text);
                    xmlTextWriter.WriteElementString("Pulldown_Pattern", this.listView_BatchCap.Items[i].SubItems[7].Text);
                    xmlTextWriter.WriteElementString("Scene_Change", this.listView_BatchCap.Items[i].SubItems[8].Text);
                    xmlTextWriter.WriteElementString("Fixed_Field_Order", this.listView_BatchCap.Items[i].SubItems[9].Text);
                    xmlTextWriter.WriteEndElement();
                }
                // Closes List_information, the root element.
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Flush();
                // Cleared only after a complete write and flush, so an exception leaves the data
                // marked as changed.
                this.m_bDataUpdate = false;
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Save Error.", ex.Message);
                isSuccess = false;
            }
            finally
            {
                // Runs on both paths so the file handle is released even when writing threw
                // partway through.
                if (xmlTextWriter != null)
                {
                    xmlTextWriter.Close();
                }
                if (isSuccess)
                {
                    // Called only after the writer is closed, so the file on disk is complete at
                    // that point.
                    this.InsertCheck_ListFileName(stFileName);
                }
                // This text is set whether the write succeeded or failed.
                this.toolStripStatusLabel_Capture.Text = "Project File Write.";
            }
            return isSuccess;
        }

        /// <summary>
        /// Lets the user pick a list file, records it in m_SelectFileName and calls Init under a
        /// wait cursor. Reading the file is left to Init; a cancelled dialog returns without
        /// changing anything.
        /// </summary>
        private void LoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Xml.XmlTextReader xmlTextReader = null;
            try
            {
                this.ListFileSel.Filter = "xml Files(*.xml) | *.xml";
                if (this.m_SelectFileName.Length <= 0)
                {
                    this.ListFileSel.FileName = "";
                    this.ListFileSel.InitialDirectory = "";
                }
                else
                {
                    string directoryName = Path.GetDirectoryName(this.m_SelectFileName);
                    string fileName = Path.GetFileName(this.m_SelectFileName);
                    this.ListFileSel.FileName = fileName;
                    this.ListFileSel.InitialDirectory = directoryName;
                }
                if (this.ListFileSel.ShowDialog() == DialogResult.OK)
                {
                    this.m_SelectFileName = this.ListFileSel.FileName;
                }
                else
                {
                    return;
                }
                // The previous cursor is saved so it can be put back once Init returns.
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                this.Init();
                Cursor.Current = current;
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Project File Read Error.", ex.Message);
            }
            finally
            {
                if (xmlTextReader != null)
                {
                    xmlTextReader.Close();
                }
            }
        }

        /// <summary>
        /// Hands drag-enter handling to CommonCapture and turns any exception into an error
        /// message, so nothing propagates out of the event handler.
        /// </summary>
        public void ALLDragEnter_CapMain(object sender, DragEventArgs e)
        {
            try
            {
                this.CommonCapture.ALLDragEnter(sender, e);
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("File Drag and Drop Error.", ex.Message);
            }
        }

        /// <summary>
        /// Validation is done by CommonCapture; an exception there is shown as a message and the
        /// event arguments are left as CommonCapture set them.
        /// </summary>
        public void textBox_EscapePath_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                this.CommonCapture.textBox_EscapePath_Validating(sender, e);
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("File Path Check Error.", ex.Message);
            }
        }

        /// <summary>
        /// Waits for the VTC stop flag after an auto-eject was started, then marks capture stopped,
        /// stops it, ejects the tape and reports that batch capture finished.
        /// </summary>
        private void timer_Tick_Autoeject(object sender, EventArgs e)
        {
            try
            {
                // The test is a bitwise AND on the VTC status word, so any other flags set at the
                // same time do not matter.
                if ((this.m_nVTC_Dev_Status & VTC_STS_STOP) > 0L)
                {
                    this.m_nCaptureStatus = CAPTURE_STATUS_STOP;
                    this.StopCapture();
                    this.button_Eject_Click(sender, e);
                    MessageBox.Show("Batch Capture Finished.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                this.CommonCapture.ErrorMessageShow("Auto Eject Error.", ex.Message);
                // If the stop or eject sequence fails, the stop button's click handler runs as a
                // second way to end capture.
                this.button_Stop_BatchCap.PerformClick();
            }
        }

        /// <summary>
        /// Polls the record manager while a capture-now session runs. It stops on a reported error,
        /// or after more than ten consecutive ticks with an abnormal device or VTC status.
        /// </summary>
        private void timer_Tick_NowCapture(object sender, EventArgs e)
        {
            try
            {
                bool itemError = false;
                string stErrorMessage = "";
                // The previous status is kept so that the error query runs only on ticks where the
                // status has changed.
                int lastRMDevStatus = this.m_nRCM_Dev_Status;
                this.m_nRCM_Dev_Status = CommonCapture.RMGetCaptureStatus();
                if (lastRMDevStatus != this.m_nRCM_Dev_Status)
                {
                    int lastRMError = CommonCapture.RMCheckError();
                    if (lastRMError != 0)
                    {
                        uint errorCode = (uint)CommonCapture.RMGetErrorCode();
                        uint errorCause = (uint)CommonCapture.RMGetErrorCause();
                        // A frame drop and any other error lead to the same action; only the
                        // message text differs. Code and cause are printed as eight hex digits.
                        if (CPC_ERR_FRAMEDROPPEDT == errorCode)
                        {
                            stErrorMessage = "Frame Dropped Error - Code:" + errorCode.ToString("X8") + " Cause:" + errorCause.ToString("X8");
                            itemError = true;
                        }
                        else
                        {
                            stErrorMessage = "Capture Error - Code:" + errorCode.ToString("X8") + " Cause:" + errorCause.ToString("X8");
                            itemError = true;
                        }
                        if (itemError)
                        {
                            this.StopCapture();
                            this.CommonCapture.ErrorMessageShow("Capture Error.", stErrorMessage);
                            return;
                        }
                    }
                }
                // Counts as abnormal when the record manager is back in a ready state, when the
                // VTC is rewinding or stopped while the manager is not preparing, or when the VTC
                // reports an error or an ejected cassette.
                if (this.m_nRCM_Dev_Status == RCM_STATUS_CAP_READY ||
                    this.m_nRCM_Dev_Status == RCM_STATUS_DEVICE_READY ||
                    (this.m_nRCM_Dev_Status != RCM_STATUS_PREPARE && ((this.m_nVTC_Dev_Status & VTC_STS_REW) > 0L || (this.m_nVTC_Dev_Status & VTC_STS_STOP) > 0L)) ||
                    (((this.m_nVTC_Dev_Status & VTC_STS_ERROR) > 0) || (this.m_nVTC_Dev_Status & VTC_STS_CASSETTE_OUT) > 0))
                {
                    // Counter trace: ticks 1 to 10 raise it from 0 to 10. On tick 11 it exceeds 9
                    // and capture stops, so a short glitch does not end capture.
                    if (this.m_nCapture_VTCStatus_ErrorCheck > 9)
                    {
                        this.StopCapture();
                        this.toolStripStatusLabel_Capture.Text = "Capture Stoped. Device Status Code:" + this.m_nRCM_Dev_Status.ToString() + "VTR Status Code:" + this.m_nVTC_Dev_Status.ToString();
                        // The error dialog appears only for the VTC error bit; stops for other
                        // reasons show only the status-bar text.
                        if ((this.m_nVTC_Dev_Status & VTC_STS_ERROR) > 0L)
                        {
                            this.CommonCapture.ErrorMessageShow("Capture Error.", "Capture Stop, VTR Status ERROR. Code:" + this.m_nVTC_Dev_Status.ToString("X8"));
                        }
                    }
                    else
                    {
                        this.m_nCapture_VTCStatus_ErrorCheck++;
                    }
                }
                else if (this.m_nCapture_VTCStatus_ErrorCheck > 0)
                {
                    // Any normal tick resets the count, so only consecutive abnormal ticks add up
                    // toward a stop.
                    this.m_nCapture_VTCStatus_ErrorCheck = 0;
                }
            }
            catch (Exception ex)
            {
                this.StopCapture();
                this.CommonCapture.ErrorMessageShow(" Capture Now Error.", ex.Message);
            }
        }

        /// <summary>
        /// Moves batch capture forward one step per tick. m_nBatchCaptureNum is the index of the
        /// next row to start, so row m_nBatchCaptureNum - 1 is the one being captured or just
        /// finished.
        /// </summary>
        private void timer_Tick_BatchCapturing(object sender, EventArgs e)
        {
            string stVideoPathFileName = "";
            string stAudioPathFileName = "";
            string stErrorMessage = "";
            uint startFrameNo = 0u;
            uint endFrameNo = 0u;
            ulong timeTotal = 0uL;
            ulong timeTotalComp = 0uL;
            ulong timeNow = 0uL;
            int lastRMError = 0;
            int captureType = 0;
            int offsetFrame = 0;
            int framingMode = 0;
            ulong offsetFramesAbs = 0uL;
            ulong maxFrames;
            // Status before this tick, compared below to decide whether the record manager needs
            // to be asked for errors.
            int lastRMDevStatus = this.m_nRCM_Dev_Status;
            uint lastRMErrorCode = 0u;
            uint lastRMErrorCause = 0u;
            bool itemError = false;
            string previousStartTC = "00:00:00:00";
            try
            {
                CommonCtrlLib.CommonFunc.TimeToFrame(this.label_TimeCode.Text, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                this.m_nRCM_Dev_Status = CommonCapture.RMGetCaptureStatus();
                // With "stop on dropped frame" checked, errors are queried on every tick instead
                // of only when the status changes.
                if (lastRMDevStatus != this.m_nRCM_Dev_Status || this.checkBox_DropFrameStop_BatchCap.Checked)
                {
                    lastRMError = CommonCapture.RMCheckError();
                    if (lastRMError != 0)
                    {
                        lastRMErrorCode = (uint)CommonCapture.RMGetErrorCode();
                        lastRMErrorCause = (uint)CommonCapture.RMGetErrorCause();
                        if (CPC_ERR_FRAMEDROPPEDT == lastRMErrorCode)
                        {
                            stErrorMessage = "Frame Dropped Error";
                            // Only non-zero code and cause values are appended, so the message
                            // never shows an empty "Code:00000000".
                            if (lastRMErrorCode > 0U)
                            {
                                stErrorMessage = stErrorMessage + " - Code:" + lastRMErrorCode.ToString("X8");
                            }
                            if (lastRMErrorCause > 0U)
                            {
                                stErrorMessage = stErrorMessage + " Cause:" + lastRMErrorCause.ToString("X8");
                            }
                            itemError = true;
                        }
                        else
                        {
                            stErrorMessage = "Error - ";
                            if (lastRMErrorCode > 0U)
                            {
                                stErrorMessage = stErrorMessage + "Code:" + lastRMErrorCode.ToString("X8");
                            }
                            if (lastRMErrorCause > 0U)
                            {
                                stErrorMessage = stErrorMessage + " Cause:" + lastRMErrorCause.ToString("X8");
                            }
                            itemError = true;
                        }
                        // An error that comes before any row has started is not tied to a row; no
                        // row is marked and nothing is stopped.
                        if (itemError && this.m_nBatchCaptureNum > 0)
                        {
                            this.toolStripStatusLabel_Capture.Text = "Batch Capture Error.";
                            // Only a checked row gets the error text and sets m_bListItemError,
                            // which later blocks auto-eject and produces the error summary.
                            if (this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].Checked)
                            {
                                this.m_bListItemError = true;
                                this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = stErrorMessage;
                            }
                            // The record manager capture is stopped before the VTR, and each
                            // failure is reported separately without ending the tick.
                            lastRMError = CaptureMain.CommonCapture.RMCaptureStop();
                            if (lastRMError != 0)
                            {
                                this.CommonCapture.ErrorMessageShow("Capture Stop Error.", "Record Manager Error.", lastRMError);
                            }
                            lastRMError = CaptureMain.CommonCapture.VtrStop();
                            if (lastRMError != 0)
                            {
                                this.CommonCapture.ErrorMessageShow("VTR Stop Error.", "Record Manager Error.", lastRMError);
                            }
                        }
                    }
                }
                // A ready status means no row is being captured, so this branch closes out the
                // previous row and then starts the next checked one.
                if (this.m_nRCM_Dev_Status == RCM_STATUS_CAP_READY || this.m_nRCM_Dev_Status == RCM_STATUS_DEVICE_READY)
                {
                    // The previous row is verified only if it was checked, had no error this tick,
                    // and no earlier step wrote "Error" into its status column.
                    if (this.m_nBatchCaptureNum > 0 && !itemError && (this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].Checked) &&
                    !(this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text.Contains("Error")))
                    {
                        uint numVideoFrame = 0;
                        // Checks the frame count of the captured AVI up to ten times, 500 ms
                        // apart, so up to about five seconds of blocking on the UI thread while
                        // the file is finalised.
                        for (int i = 0; i < 10; i++)
                        {
                            CaptureMain.CommonCapture.CorrectAVI(this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[2].Text, out numVideoFrame);
                            // m_nBatchCaptureDur still holds the duration of the row that just
                            // finished, set when that row was started.
                            if (numVideoFrame >= this.m_nBatchCaptureDur)
                            {
                                break;
                            }
                            Thread.Sleep(500);
                        }
                        if (numVideoFrame >= this.m_nBatchCaptureDur)
                        {
                            stVideoPathFileName = this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[2].Text;
                            // The video file name without extension is the source ID used for the
                            // Link Source Manager directory and entry.
                            string capSrcId = Path.GetFileNameWithoutExtension(stVideoPathFileName);
                            string ini_directory = GetLinkSrcMngOutDir(capSrcId);
                            lastRMError = this.LinkSrcMng(stVideoPathFileName, ini_directory, capSrcId);
                            if (lastRMError < 0)
                            {
                                this.toolStripStatusLabel_Capture.Text = "Batch Capture Error.";
                                this.m_bListItemError = true;
                                // LinkSrcMng returns -2 for the case written as "Entry Source
                                // Manager"; any other negative value gets the "(Unexpected)" text.
                                if (lastRMError == -2)
                                {
                                    this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = "Error - Entry Source Manager";
                                }
                                else
                                {
                                    this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = "Error - Entry Source Manager(Unexpected)";
                                }
                            }
                            else
                            {
                                // "Done" is the exact text the completion summary below checks;
                                // any other status on a checked row is listed there as an error.
                                this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = "Done";
                            }
                        }
                        else
                        {
                            this.toolStripStatusLabel_Capture.Text = "Batch Capture Error.";
                            // Example: a 300-frame row whose AVI reports 297 frames is marked
                            // "Frame Dropped Error-FrameCount(297/300)".
                            this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = "Frame Dropped Error-FrameCount(" + numVideoFrame.ToString() + "/" + this.m_nBatchCaptureDur.ToString() + ")";
                            this.m_bListItemError = true;
                        }
                    }
                    // Reached when every row has been processed: the earlier skip loop can leave
                    // m_nBatchCaptureNum equal to the row count, so the next ready tick ends the
                    // batch here.
                    if (this.listView_BatchCap.Items.Count <= this.m_nBatchCaptureNum)
                    {
                        if (this.m_nBatchCaptureDurSum > 0uL)
                        {
                            ulong diffBatchCaptureFrame = 0;
                            // Progress so far is the frames from the last row's start time code to
                            // the current time code, plus m_nBatchCaptureDurSub, as a percentage
                            // of m_nBatchCaptureDurSum. Example: 300 + 600 over 1000 gives 90%.
                            diffBatchCaptureFrame = CommonCtrlLib.CommonFunc.DiffFrame(this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[4].Text, this.label_TimeCode.Text,
                             this.m_nFrameRateValue,
                             this.m_nTimeCodeFormat);
                            timeTotalComp = Math.Max(0uL, diffBatchCaptureFrame);
                            timeTotalComp = (100uL * (timeTotalComp + this.m_nBatchCaptureDurSub)) / this.m_nBatchCaptureDurSum;
                            // Capped at 100 so the progress bar's maximum is never exceeded.
                            timeTotalComp = Math.Min(100uL, timeTotalComp);
                            this.progressBar_BatchCapture.Value = (int)timeTotalComp;
                            this.textBox_Progress_BatchCap.Text = timeTotalComp.ToString() + "%";
                        }
                        this.StopCapture();
                        this.toolStripStatusLabel_Capture.Text = "Batch Capture Finished.";
                        // Auto-eject runs only if its check box is enabled and checked and no row
                        // recorded an error.
                        if (this.checkBox_AutoEject_BatchCap.Enabled && this.checkBox_AutoEject_BatchCap.Checked && !this.m_bListItemError)
                        {
                            this.button_Rewind_Click(sender, e);
                            this.toolStripStatusLabel_Capture.Text = "Auto Eject Start.";
                            uint autoEjectCounter = 0u;
                            // These sleeps block the UI thread for 2 seconds plus up to four more
                            // 1-second waits while the stop flag stays set.
                            Thread.Sleep(2000);
                            while ((this.m_nVTC_Dev_Status & VTC_STS_STOP) > 0L && autoEjectCounter < 4u)
                            {
                                this.m_nRCM_Dev_Status = CommonCapture.RMGetCaptureStatus();
                                Thread.Sleep(1000);
                                autoEjectCounter += 1u;
                            }
                            // Setting this status hands the rest of the eject sequence over;
                            // nothing else is done in this tick.
                            this.m_nCaptureStatus = CAPTURE_STATUS_AUTOEJECT;
                        }
                        else
                        {
                            if (this.m_bListItemError)
                            {
                                // Builds a list of the IDs of checked rows not marked "Done",
                                // separated by commas, with a line break after each ID. The code
                                // and cause are appended only if an error was read in this same
                                // tick.
                                stErrorMessage = "Error List ID:";
                                bool isComma = false;
                                for (int i = 0; i < this.listView_BatchCap.Items.Count; i++)
                                {
                                    if (this.listView_BatchCap.Items[i].Checked &&
                                        this.listView_BatchCap.Items[i].SubItems[1].Text != "Done")
                                    {
                                        if (isComma)
                                        {
                                            stErrorMessage += ",";
                                        }
                                        else
                                        {
                                            isComma = true;
                                        }
                                        stErrorMessage = stErrorMessage + this.listView_BatchCap.Items[i].SubItems[0].Text + Environment.NewLine;
                                    }
                                }
                                if (lastRMErrorCode > 0U)
                                {
                                    stErrorMessage = stErrorMessage + " - Code:" + lastRMErrorCode.ToString("X8");
                                }
                                if (lastRMErrorCause > 0U)
                                {
                                    stErrorMessage = stErrorMessage + " Cause:" + lastRMErrorCause.ToString("X8");
                                }
                                this.CommonCapture.ErrorMessageShow("Batch Capture Error Detect.", stErrorMessage);
                                this.textBox_Progress_BatchCap.Text = "0%";
                                this.progressBar_BatchCapture.Value = 0;
                                // After the error summary, returning here skips both Easy Encode
                                // and the finish message.
                                return;
                            }
                            // In batch mode with Easy Encode selected, the encode job list is
                            // handed to EntryEasyEncode instead of showing the finish message.
                            if (this.m_nSelectCaptureMode == CAPTURE_MODE_BATCH && this.radioButton_EasyEncode.Checked)
                            {
                                CommonCtrlLibForm.EntryEasyEncode entryEasyEncode = new CommonCtrlLibForm.EntryEasyEncode();
                                entryEasyEncode.m_SystemInfo_Class = CSystemInfo_Class;
                                entryEasyEncode.m_Job_List_filename = this.CParseIniData.m_Job_List_filename;
                                entryEasyEncode.m_SelectVencFileName = m_EasyEncodeVencFile;
                                entryEasyEncode.Start();
                            }
                            else
                            {
                                MessageBox.Show("Batch Capture Finished.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            }
                            this.textBox_Progress_BatchCap.Text = "0%";
                            this.progressBar_BatchCapture.Value = 0;
                        }
                        return;
                    }

                    // Skips unchecked rows so that m_nBatchCaptureNum lands on the next checked
                    // row, or on the row count if none is left.
                    while (this.listView_BatchCap.Items.Count > this.m_nBatchCaptureNum && !this.listView_BatchCap.Items[this.m_nBatchCaptureNum].Checked)
                    {
                        this.m_nBatchCaptureNum++;
                    }
                    if (this.listView_BatchCap.Items.Count <= this.m_nBatchCaptureNum)
                    {
                        // Nothing left to start; m_nBatchCaptureNum now equals the row count, so
                        // the next ready tick goes to the completion branch above.
                        return;
                    }
                    if (this.listView_BatchCap.Items[this.m_nBatchCaptureNum].Checked)
                    {
                        this.listView_BatchCap.Items[this.m_nBatchCaptureNum].Selected = true;
                        this.listView_BatchCap.Items[this.m_nBatchCaptureNum].Focused = true;
                        this.listView_BatchCap.EnsureVisible(this.m_nBatchCaptureNum);
                        // Calls the selection handler directly so any display tied to the selected
                        // row follows the row now being captured.
                        this.listView_BatchCap_SelectedIndexChanged(sender, e);
                        stVideoPathFileName = this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[2].Text;
                        // An audio file is passed only if audio capture is available, the audio
                        // box is checked and the row has a non-empty audio path; otherwise
                        // stAudioPathFileName stays empty.
                        if (this.m_bAudioCaptureCheck && this.checkBox_Audio_BatchCap.Checked && this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[3].Text.Length > 0)
                        {
                            stAudioPathFileName = this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[3].Text;
                        }

                        offsetFrame = Form_StartUp.CSetUpdaData.m_Offset_Frame;
                        offsetFramesAbs = (ulong)Math.Abs(Form_StartUp.CSetUpdaData.m_Offset_Frame);
                        // maxFrames is the wrap point of the time code day: the frames up to
                        // 23:59:59:00 plus Get_MaxFrame for the selected format, so offsets that
                        // pass midnight wrap around.
                        maxFrames = CommonCtrlLib.CommonFunc.TimeToFrame("23:59:59:00", this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        maxFrames += (ulong)Get_MaxFrame(this.m_nSelectVideoFormat);
                        this.timeCode_Temp.m_TimeCode = this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[4].Text;
                        // The start time code before the offset is kept for LinkSrcMngPrepare,
                        // which receives the row's own times and not the shifted ones.
                        previousStartTC = this.timeCode_Temp.m_TimeCode;
                        timeTotal = CommonCtrlLib.CommonFunc.TimeToFrame(this.timeCode_Temp.m_TimeCode, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        // Worked wrap with maxFrames M: a start at frame 10 with offset -30
                        // becomes M - 20, and a start at M - 5 with offset +10 becomes 5; other
                        // cases apply the signed offset directly.
                        if (timeTotal < offsetFramesAbs && offsetFrame < 0)
                        {
                            timeTotal = timeTotal - offsetFramesAbs + maxFrames;
                        }
                        else if (timeTotal + offsetFramesAbs >= maxFrames && offsetFrame > 0)
                        {
                            timeTotal = timeTotal + offsetFramesAbs - maxFrames;
                        }
                        else
                        {
                            timeTotal += (ulong)offsetFrame;
                        }
                        this.timeCode_Temp.m_TimeCode = CommonCtrlLib.CommonFunc.FrameToTime(timeTotal, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        // If the shifted time code is not valid for the format, the frame field is
                        // lowered from Get_MaxFrame - 1 down to the first value
                        // Get_DropFrameTimeCheck accepts.
                        if (!this.Get_DropFrameTimeCheck(this.m_nSelectVideoFormat, this.timeCode_Temp.m_TimeCode))
                        {
                            for (int i = Get_MaxFrame(this.m_nSelectVideoFormat) - 1; i >= 0; i--)
                            {
                                this.timeCode_Temp.m_Frame = i.ToString("00");
                                if (this.Get_DropFrameTimeCheck(this.m_nSelectVideoFormat, this.timeCode_Temp.m_TimeCode))
                                {
                                    break;
                                }
                            }
                        }
                        startFrameNo = this.ChangeTimeCodetoInt(this.timeCode_Temp.m_TimeCode);
                        // The end time code is handled the same way, except one frame is taken off
                        // first so the captured range ends on the last frame before the listed
                        // end.
                        this.timeCode_Temp.m_TimeCode = this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[5].Text;
                        timeTotalComp = CommonCtrlLib.CommonFunc.TimeToFrame(this.timeCode_Temp.m_TimeCode, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        if (timeTotalComp >= 1uL)
                        {
                            timeTotalComp -= 1uL;
                        }
                        else
                        {
                            // An end time code of frame 0 wraps to maxFrames - 1, the last frame
                            // of the previous day.
                            timeTotalComp = maxFrames - 1uL;
                        }
                        // The end minus one frame, before the offset, is what LinkSrcMngPrepare
                        // receives as the row's last time code.
                        string stPreDecTimeCode = CommonCtrlLib.CommonFunc.FrameToTime(timeTotalComp, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        if (timeTotalComp < offsetFramesAbs && offsetFrame < 0)
                        {
                            timeTotalComp = timeTotalComp - offsetFramesAbs + maxFrames;
                        }
                        else if (timeTotalComp + offsetFramesAbs >= maxFrames && offsetFrame > 0)
                        {
                            timeTotalComp = timeTotalComp + offsetFramesAbs - maxFrames;
                        }
                        else
                        {
                            timeTotalComp += (ulong)offsetFrame;
                        }
                        this.timeCode_Temp.m_TimeCode = CommonCtrlLib.CommonFunc.FrameToTime(timeTotalComp, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        if (!this.Get_DropFrameTimeCheck(this.m_nSelectVideoFormat, this.timeCode_Temp.m_TimeCode))
                        {
                            for (int i = Get_MaxFrame(this.m_nSelectVideoFormat) - 1; i >= 0; i--)
                            {
                                this.timeCode_Temp.m_Frame = i.ToString("00");
                                if (this.Get_DropFrameTimeCheck(this.m_nSelectVideoFormat, this.timeCode_Temp.m_TimeCode))
                                {
                                    break;
                                }
                            }
                        }
                        endFrameNo = this.ChangeTimeCodetoInt(this.timeCode_Temp.m_TimeCode);

                        // Link Source Manager
                        string capSrcId = Path.GetFileNameWithoutExtension(stVideoPathFileName);
                        string ini_directory = GetLinkSrcMngOutDir(capSrcId);

                        framingMode = this.Get_DropFrameFormatCheck(this.m_nSelectVideoFormat);
                        lastRMError = this.LinkSrcMngPrepare(ini_directory, capSrcId,
                                                             previousStartTC, stPreDecTimeCode,
                                                             this.m_PPInfo,
                                                             framingMode,
                                                             true);
                        // A negative result and a result of 1 both stop capture without advancing
                        // m_nBatchCaptureNum, so the row is not marked as started.
                        if (lastRMError < 0) // 失敗
                        {
                            this.StopCapture();
                            return;
                        }
                        if (lastRMError == 1)  // Skip
                        {
                            this.StopCapture();
                            return;
                        }

                        string stPulldownPath = null;
                        string stSceneChangePath = null;
                        // Gets the pulldown and scene-change output paths for this source ID; any
                        // non-zero return is reported and stops the batch.
                        lastRMError = GetPreprocessPath(ini_directory, capSrcId, ref stPulldownPath, ref stSceneChangePath);
                        if (lastRMError != 0)
                        {
                            this.CommonCapture.ErrorMessageShow("Batch Capture Prepare Error.", "Get PreprocessPath Error", lastRMError);
                            this.StopCapture();
                            return;
                        }

                        // Column 9 holds the fixed-field-order flag as text, turned into 1 or 0
                        // for the record manager.
                        int fixedFieldOrder = GetCheckedValue(this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[9].Text) ? 1 : 0;
                        // captureType is 0 when audio capture is not available, 2 when an audio
                        // path longer than one character was chosen, and 1 otherwise.
                        if (!this.m_bAudioCaptureCheck)
                        {
                            captureType = 0;
                        }
                        else if (stAudioPathFileName.Length > 1)
                        {
                            captureType = 2;
                        }
                        else
                        {
                            captureType = 1;
                        }
                        // Passes the video and audio targets, the preprocess output paths, the
                        // drop-frame stop setting, the field and cropping settings and the two
                        // filter options from the startup settings.
                        lastRMError = CaptureMain.CommonCapture.RMCapturePreparePPM(stVideoPathFileName,
                                                                                    stAudioPathFileName,
                                                                                    captureType,
                                                                                    this.m_nSelectVideoFormat,
                                                                                    stPulldownPath,
                                                                                    stSceneChangePath,
                                                                                    this.checkBox_DropFrameStop_BatchCap.Checked,
                                                                                    this.m_PPInfo.FieldOrder,
                                                                                    this.m_PPInfo.CroppingLines,
                                                                                    0,
                                                                                    null,
                                                                                    fixedFieldOrder,
                                                                                    this.m_PPInfo.DetectionLimit,
                                                                                    this.m_PPInfo.DetectionRate,
                                                                                    System.Convert.ToBoolean(Form_StartUp.CSetUpdaData.m_BufferingFilterUse),
                                                                                    System.Convert.ToBoolean(Form_StartUp.CSetUpdaData.m_Filter10bitMTMode));
                        // If preparation fails, the batch stops before RMBatchCaptureStart, so the
                        // row's frame range is never sent to the record manager.
                        if (lastRMError != 0)
                        {
                            this.CommonCapture.ErrorMessageShow("Batch Capture Prepare Error.", "Record Manager Error.", lastRMError);
                            this.StopCapture();
                            return;
                        }
                        // Start and end use the offset-adjusted, drop-frame-checked frame numbers
                        // worked out above.
                        lastRMError = CaptureMain.CommonCapture.RMBatchCaptureStart(startFrameNo, endFrameNo);
                        if (lastRMError != 0)
                        {
                            this.StopCapture();
                            this.CommonCapture.ErrorMessageShow("Batch Capture Start Error.", "Record Manager Error.", lastRMError);
                            return;
                        }
                        // Link Source Manager下処理終了
                        this.m_nBatchCaptureDurSub += this.m_nBatchCaptureDur;
                        // The sum must be updated before m_nBatchCaptureDur is overwritten: it
                        // adds the duration of the row that just finished, so it always totals the
                        // rows before the current one.
                        this.m_nBatchCaptureStartFrame = CommonCtrlLib.CommonFunc.TimeToFrame(this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[4].Text, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        this.m_nBatchCaptureEndFrame = CommonCtrlLib.CommonFunc.TimeToFrame(this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[5].Text, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        // The row's duration is taken from its own start and end time codes
                        // without the offset, the same measure the AVI frame check and the
                        // progress figures use.
                        this.m_nBatchCaptureDur = CommonCtrlLib.CommonFunc.DiffFrame(this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[4].Text, this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[5].Text, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                        // "-" marks the row as running; the next ready tick changes it to "Done"
                        // or an error text.
                        this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[1].Text = "-";
                        this.toolStripStatusLabel_Capture.Text = "Capture Start. List ID:" + this.listView_BatchCap.Items[this.m_nBatchCaptureNum].SubItems[0].Text;
                    }
                    // Advanced after a start so that m_nBatchCaptureNum - 1 points at the running
                    // row in later ticks.
                    this.m_nBatchCaptureNum++;
                }
                else if (this.m_nRCM_Dev_Status == RCM_STATUS_BATCH && this.m_nBatchCaptureNum > 0 && (this.m_nBatchCaptureStartFrame >= 0uL) && this.m_nBatchCaptureDurSum > 0uL && ((this.m_nVTC_Dev_Status & VTC_STS_PLAY) > 0L && (this.m_nVTC_Dev_Status & VTC_STS_REW) == 0L))
                {
                    timeTotal = 0uL;
                    // Progress while playing: frames from the running row's start to the current
                    // time code count only while below that row's duration. Example: sum 1000,
                    // earlier rows 300, current 200 gives 50%.
                    timeTotalComp = CommonCtrlLib.CommonFunc.DiffFrame(this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[4].Text, this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[5].Text, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                    timeNow = CommonCtrlLib.CommonFunc.DiffFrame(this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[4].Text, this.label_TimeCode.Text, this.m_nFrameRateValue, this.m_nTimeCodeFormat);
                    if (timeNow >= 0uL && timeTotalComp > timeNow)
                    {
                        timeTotal = timeNow;
                    }
                    timeTotal = (100uL * (timeTotal + this.m_nBatchCaptureDurSub)) / this.m_nBatchCaptureDurSum;
                    timeTotal = Math.Min(100uL, timeTotal);
                    // The bar never moves backwards, so a tick where the elapsed count falls back
                    // to 0 keeps the previous value.
                    if (timeTotal < (uint)this.progressBar_BatchCapture.Value) timeTotal = (uint)this.progressBar_BatchCapture.Value;
                    this.progressBar_BatchCapture.Value = (int)timeTotal;
                    this.textBox_Progress_BatchCap.Text = timeTotal.ToString() + "%";
                }
                else if ((this.m_nRCM_Dev_Status != RCM_STATUS_PREPARE && ((this.m_nVTC_Dev_Status & VTC_STS_REW) > 0L || (this.m_nVTC_Dev_Status & VTC_STS_STOP) > 0L)) ||
                    (((this.m_nVTC_Dev_Status & VTC_STS_ERROR) > 0) || (this.m_nVTC_Dev_Status & VTC_STS_CASSETTE_OUT) > 0))
                {
                    // Same eleven-tick rule as capture-now. In both cases the running row gets the
                    // stop status text; only the VTC error bit also sets m_bListItemError, which
                    // the completion path reads.
                    if (this.m_nCapture_VTCStatus_ErrorCheck > 9)
                    {
                        this.StopCapture();
                        this.toolStripStatusLabel_Capture.Text = "Capture Stoped. Device Status Code:" + this.m_nRCM_Dev_Status.ToString() + "VTR Status Code:" + this.m_nVTC_Dev_Status.ToString();
                        if ((this.m_nVTC_Dev_Status & VTC_STS_ERROR) > 0L)
                        {
                            this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = "Error - Capture Stop, VTR Status ERROR. Status Code:" + this.m_nVTC_Dev_Status.ToString("X8");
                            this.m_bListItemError = true;
                        }
                        else
                        {
                            this.listView_BatchCap.Items[this.m_nBatchCaptureNum - 1].SubItems[1].Text = "Error - Capture Stop, VTR Status ERROR. Status Code:" + this.m_nVTC_Dev_Status.ToString("X8");
                        }
                    }
                    else
                    {
                        this.m_nCapture_VTCStatus_ErrorCheck++;
                    }
                }
                else if (this.m_nCapture_VTCStatus_ErrorCheck > 0)
                {
                    // A normal tick clears the count of consecutive abnormal ticks.
                    this.m_nCapture_VTCStatus_ErrorCheck = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the tick stops capture first and then shows the message, so
                // capture does not keep running after a failed step.
                this.StopCapture();
                this.CommonCapture.ErrorMessageShow("Batch Capture Error.", ex.Message);
            }
        }

        /// <summary>
        /// The batch path serves both the Batch and Easy Encode modes; every other mode uses
        /// capture-now.
        /// </summary>
        private void button_CaptureStart_BatchCap_Click(object sender, EventArgs e)
        {
            if (radioButton_Batch.Checked || radioButton_EasyEncode.Checked)
            {
                this.BatchCaptureExec();
            }
            else
            {
                this.CaptureNowExec();
            }
        }
    }
}

/*
 * Drives a review-and-customize window for one encode project. A tree selection leads
 * LoadGraphData to stop any running decoder, copy the chosen angle unit's format into
 * CVideoConfigManage_Class, build the decoded-result clip list through native decode-info calls,
 * and reload the jump list and graph. Playback events from reviewControl1 then feed GetCurrent and
 * the timecode handlers, which share CurrentTimeCode and iTimeCount to keep labels, transport
 * buttons and the graph cursor in step. The jump list is merged from a system file and a user
 * file, and only user entries can be deleted. Menu actions import or reset customize data through
 * native calls and then reload the selection, while export only writes it out. Closing releases
 * the encode manager and decoders unless a forced close skips that step.
 */
using System.Collections;
using System.ComponentModel;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CGLCheckMulti;
using static CommonCtrlLib.CommonData;
using RalriBex;
using CDCHEUnifiedDecodersLib;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;

namespace HybridEncoder
{
    /// <summary>
    /// Review window for one venc project. The tree picks a video block and angle unit,
    /// reviewControl1 decodes the encoded result, customizeGraph1 shows and edits the
    /// customization, and the jump list merges system marks with user marks. Most per-selection
    /// state is set by LoadGraphData.
    /// </summary>
    public class CustomizeReview : Form
    {
        /// <summary>
        /// Video block ID of the current selection, as opposed to its array index. LoadGraphData
        /// sets it from the tree. The jump-list parsers filter by it, and the native decode-info,
        /// customize-info import, export and checkpoint calls receive it cast to UInt16.
        /// </summary>
        int m_iCurrentVideoBlockID = 0;
        /// <summary>
        /// Zero-based angle unit index of the current selection. The native calls and the
        /// CheckPoint dialog receive it plus 1, so index 0 is angle unit 1. The jump-list parsers
        /// and the AutoCustomize and Retake dialogs take it unchanged.
        /// </summary>
        int m_iCurrentAngleUnitIndex = 0;
        /// <summary>
        /// Position of the selected block in CPareseVencXml.VideoBlock. It stays 0 until the first
        /// LoadGraphData, so ShowData loads the first block's access points. CheckEncStyleMode and
        /// the Retake and AutoCustomize dialogs read it.
        /// </summary>
        int m_iCurrentVideoBlockIndex = 0;
        /// <summary>
        /// File name that the CreateDecodeInfo builders replace in m_EncParamFileName, which places
        /// Dec_GraphXmlFile.xml and Dec_XmlFile.xml beside EncParam.xml.
        /// </summary>
        private const string ENCPARAMXML = "EncParam.xml";
        /// <summary>
        /// Error dialog helper shared by every instance. Each failure below is reported through it
        /// with an ER_ code and, where given, a detail string such as a file name or an exception
        /// message.
        /// </summary>
        private static CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        /// <summary>
        /// These static fields are shared by every CustomizeReview instance, not kept per window.
        /// </summary>
        private static int m_iVideoBlockIndex = 0;
        /// <summary>
        /// Angle unit index taken straight from the tree in LoadGraphData. CreateDecodeInfoDefault,
        /// LdecDecode and the result-view handler read it together with m_iVideoBlockIndex, so both
        /// must describe the same selection whenever those run.
        /// </summary>
        private static int m_iAngleUnitIndex = 0;
        /// <summary>
        /// True only while LoadDecode is running. forceSecondaryVideoToolStripMenuItem_Click
        /// ignores clicks during that span, because LoadDecode itself sets the menu item and
        /// reviewControl1's secondary-video flag. Because the field is static, a load in any window
        /// blocks the toggle in all of them.
        /// </summary>
        private static bool bDecoderInit = false;
        /// <summary>
        /// Set by CustomizeReview_Load and cleared by the first timer tick, so ShowData runs once
        /// per load. Being static, it is shared by every open window.
        /// </summary>
        private static bool m_bShowData = false;
        /// <summary>
        /// Only retakeToolStripMenuItem_Click touches it here, clearing the held tree node before
        /// the retake dialog opens.
        /// </summary>
        private static SelectedSourceTreeNode CSelectedSourceTreeNode = new SelectedSourceTreeNode();
        /// <summary>
        /// The constructor replaces this with the caller's parser, so the instance created here is
        /// never used. The form and its caller then share one object, and the ReadVencXml call
        /// after a retake updates it for both.
        /// </summary>
        CommonCtrlLib.ParseVencXml CPareseVencXml = new CommonCtrlLib.ParseVencXml();
        /// <summary>
        /// Format, timecode range, duration and per-frame data sizes of the current angle unit.
        /// LoadGraphData fills it, and GetCurrent, the jump handlers, DecodeInit and MoveTimeCode
        /// read it. LoadDecode hands the same object to reviewControl1 and Retake hands it to its
        /// dialog, so all three work on one set of values.
        /// </summary>
        CommonCtrlLib.VideoConfigManage_Class CVideoConfigManage_Class = new CommonCtrlLib.VideoConfigManage_Class();
        /// <summary>
        /// Path of the venc file given to the constructor. The native decode-info and
        /// customize-info calls, the job-list entry and the child dialogs all use it.
        /// </summary>
        private string m_VencFileName;
        /// <summary>
        /// InterPath\ContentName\EncParam.xml, built in the constructor. It goes with
        /// m_VencFileName to every native customize call, and the Dec_ xml paths are derived from
        /// it.
        /// </summary>
        private string m_EncParamFileName;
        /// <summary>
        /// Reader for the per-content .lst file. The constructor and every SetJumpListData call
        /// reread it, so its m_JumpList replaces the ini value whenever the file exists and reads
        /// successfully.
        /// </summary>
        private CommonCtrlLib.ParseJumpListSetting CParseJumpListSetting = new CommonCtrlLib.ParseJumpListSetting();
        /// <summary>
        /// One digit per jump-list classification. It starts from the ini setting and is replaced
        /// by the .lst content when that file is present. SetJumpListData reads it to decide which
        /// rows to hide.
        /// </summary>
        private string ShowJumpListDataString = "";
        /// <summary>
        /// Parser for JumpItemList.xml, whose entries become data class 0. The edit handler writes
        /// class-0 changes back through it. reviewControl1_OnAddMark swaps in a fresh instance to
        /// append to the user file, and the SetJumpListData call at the end of that handler rereads
        /// the system file into the same object.
        /// </summary>
        private CommonCtrlLib.ParseJumpList CParseJumpList = new CommonCtrlLib.ParseJumpList();
        /// <summary>
        /// Parser for JumpItemListCust.xml, whose entries become data class 1. Delete indexes into
        /// its m_DispJumpItemDataList, so that list must come from the same SetJumpListData pass
        /// that built the list view rows.
        /// </summary>
        private CommonCtrlLib.ParseJumpList CParseJumpListCust = new CommonCtrlLib.ParseJumpList();
        /// <summary>
        /// Access-point frames of the current video block. ShowData replaces this instance, and
        /// LoadGraphData refills it for each selection. The Prev and Next handlers and
        /// CheckAccessPointButton search its list.
        /// </summary>
        AccessPointData CAccessPointData = new AccessPointData();
        /// <summary>
        /// Composer service that receives result-view tasks from
        /// customizeGraph1_OnVisultViewRegist. The confirmed close path drops this reference before
        /// forcing a collection.
        /// </summary>
        RalriBex.CDCImgComposerClass m_MixSv = new RalriBex.CDCImgComposerClass();
        /// <summary>
        /// True while the source-data decoder driven by CDecodeManager is playing. The transport
        /// handlers set it, and GetCurrent clears it at the last frame. It chooses the Play button
        /// image and whether the graph follows every tick.
        /// </summary>
        private bool m_bLdecPlay = false;
        /// <summary>
        /// This starts as an empty Form and is replaced by the form the graph opens. FormClosing
        /// closes whatever is held here.
        /// </summary>
        public System.Windows.Forms.Form m_CustomizeOpenForm = new Form();
        /// <summary>
        /// Set by reviewControl1_OnCloseStatus, so that FormClosing lets the form close with no
        /// prompt and no cleanup.
        /// </summary>
        private bool m_bForceClose = false;
        /// <summary>
        /// Last timecode seen by GetCurrent or reviewControl1_OnTimeCodeChange. Together with
        /// iTimeCount it detects repeats, and because both handlers update it, a tick from either
        /// one counts toward the same repeat run.
        /// </summary>
        private string CurrentTimeCode = "";
        /// <summary>
        /// Number of consecutive repeats of CurrentTimeCode. The graph cursor moves only while this
        /// is below 2.
        /// </summary>
        private int iTimeCount = 0;
        /// <summary>
        /// Re-entry guard for SelectAngleUnit. It is set there and cleared either at the end of
        /// LoadDecode or in SelectAngleUnit's catch block.
        /// </summary>
        private bool bInitialize = false;
        /// <summary>
        /// Cleared while LoadGraphData runs. The tree-selection handler checks it to ignore
        /// selections made during that time.
        /// </summary>
        private bool m_bLoadGraph = true;
        /// <summary>
        /// Column sorter for listView_JumpList. It is built in the constructor and attached to the
        /// list view on the first column-header click.
        /// </summary>
        private ListViewSorter_Class CListViewSorter;
        /// <summary>
        /// Preview target for the native decoder. DecodeInit recreates it with one element holding
        /// the view panel's handle and rectangle, then passes that element by reference to
        /// SetPreviewInfo.
        /// </summary>
        public CommonCtrlLib.CommonData.DecInitCtrl[] InitCtrl;
        /// <summary>
        /// DecodeInit sizes this array and SourceInfoList to the source count. Entry i of each
        /// describes source i, and in the mixed case together they feed SetCLParam.
        /// </summary>
        private CommonCtrlLib.CommonData.SourceFileInformation[] SourceFileList;
        private CommonCtrlLib.CommonData.SourceInfomation[] SourceInfoList;
        /// <summary>
        /// Enabled state of the secondary-video menu item. LdecDecode saves it before disabling the
        /// item, and ResetLdecDecoder restores it.
        /// </summary>
        private bool m_bBackUp_forceSecondaryVideoToolStripMenuItem;
        /// <summary>
        /// Merged and sorted jump-list entries from both files. SetJumpListData rebuilds it, and
        /// each list view row's Tag refers to one of its items.
        /// </summary>
        private List<CustomizeClassLib.JumpListManage.SortData> CSortJumpItemDataList = new List<CustomizeClassLib.JumpListManage.SortData>();
        private CommonCtrlLibForm.WaitProcess WaitProcessFrm = new CommonCtrlLibForm.WaitProcess(0);
        /// <summary>
        /// When true, closing asks for confirmation. The Entry handler clears it to close without
        /// asking, and the no-prompt close path sets it back.
        /// </summary>
        private bool b_ShowClosMessage = true;
        /// <summary>
        /// Manager of the source-data decoder, configured by DecodeInit. Its m_bDecInit flag tells
        /// every TermDecoder call site whether the native decoder is running.
        /// </summary>
        public CommonCtrlLib.DecodeManager CDecodeManager = new CommonCtrlLib.DecodeManager();

        /// <summary>
        /// Takes an already parsed venc file and its path. Wires every child-control event and
        /// derives the EncParam.xml path under InterPath\ContentName. It then loads saved options:
        /// the board number and jump-list visibility from the ini, with visibility overridden by
        /// ContentName.lst, and the follow-timeline option from the current user's registry.
        /// </summary>
        public CustomizeReview(CommonCtrlLib.ParseVencXml m_CPareseVencXml, string VencFileName)
        {
            // This creates the child controls, so it must come first: every event hookup and
            // property write below needs those controls to exist.
            InitializeComponent();

            // Four string comparers, one for each list view column (time code, mode, value and
            // memo), so any column sorts as text.
            CListViewSorter = new ListViewSorter_Class();
            CListViewSorter.ColumnModes = new ListViewSorter_Class.ComparerMode[]{
                ListViewSorter_Class.ComparerMode.String,
                ListViewSorter_Class.ComparerMode.String,
                ListViewSorter_Class.ComparerMode.String,
                ListViewSorter_Class.ComparerMode.String,
            };
            // Each child-control event is forwarded to one handler below. The handlers are
            // attached once here and never removed for the life of the form.
            userTreeView1.OnSelectAfterTree += new CommonCtrlLibForm.UserTreeView.SelectEventHandler(userTreeView1_OnSelectAfterTree);
            customizeGraph1.OnSetJumpTimeCode += new CustomizeClassLib.CustomizeGraph.SetJumpTimeCodeEventHandler(customizeGraph1_OnSetJumpTimeCode);
            customizeGraph1.OnSetEnableTreeView += new CustomizeClassLib.CustomizeGraph.SetEnableTreeViewHandler(customizeGraph1_OnSetEnableTreeView);
            customizeGraph1.OnJumpListUpdate += new EventHandler(customizeGraph1_OnJumpListUpdate);
            customizeGraph1.EntryEvent += new EventHandler(customizeGraph1_EntryEvent);
            customizeGraph1.OnTimeCodeJump += new CustomizeClassLib.CustomizeGraph.TimeCodeJumpEventHandler(customizeGraph1_OnTimeCodeJump);
            reviewControl1.OnTimeCodeChange += new CommonCtrlLibForm.ReviewControl.TimeCodeChangeEventHandler(reviewControl1_OnTimeCodeChange);
            reviewControl1.OnAddMark += new CommonCtrlLibForm.ReviewControl.AddMarkEventHandler(reviewControl1_OnAddMark);
            jumpControl1.OnJumpTimeCode += new CommonCtrlLibForm.JumpControl.JumpTimeCodeEventHandler(jumpControl1_OnJumpTimeCode);
            reviewControl1.OnSelectDoneEvent += new EventHandler(reviewControl1_OnSelectDoneEvent);
            reviewControl1.OnDecoderStatus += new EventHandler(reviewControl1_OnDecoderStatus);
            reviewControl1.OnAccessNextClick += new EventHandler(reviewControl1_OnAccessNextClick);
            reviewControl1.OnAccessPrevClick += new EventHandler(reviewControl1_OnAccessPrevClick);
            customizeGraph1.OnOpenCustomizeSetting += new CustomizeClassLib.CustomizeGraph.OpenCustomizeSettingEventHandler(customizeGraph1_OnOpenCustomizeSetting);
            reviewControl1.OnCloseStatus += new EventHandler(reviewControl1_OnCloseStatus);
            reviewControl1.OnEndLoadDecoder += new EventHandler(reviewControl1_OnEndLoadDecoder);
            reviewControl1.OnLoadLdecDecoder += new EventHandler(reviewControl1_OnLoadLdecDecoder);
            reviewControl1.OnPlayButton += new EventHandler(reviewControl1_OnPlayButton);
            reviewControl1.OnRewindButton += new EventHandler(reviewControl1_OnRewindButton);
            reviewControl1.OnFastForwardButton += new EventHandler(reviewControl1_OnFastForwardButton);
            reviewControl1.OnStepBackWordButton += new EventHandler(reviewControl1_OnStepBackWordButton);
            reviewControl1.OnStepForwardButton += new EventHandler(reviewControl1_OnStepForwardButton);
            reviewControl1.OnLastButton += new EventHandler(reviewControl1_OnLastButton);
            reviewControl1.OnTopButton += new EventHandler(reviewControl1_OnTopButton);
            reviewControl1.OnPrevButton += new EventHandler(reviewControl1_OnPrevButton);
            reviewControl1.OnNextButton += new EventHandler(reviewControl1_OnNextButton);
            reviewControl1.OnTrackBarChange += new CommonCtrlLibForm.ReviewControl.TrackBarChangeHandler(reviewControl1_OnTrackBarChange);
            reviewControl1.OnGetCurrentInfoData += new EventHandler(reviewControl1_OnGetCurrentInfoData);
            reviewControl1.OnResetLdecDecoder += new EventHandler(reviewControl1_OnResetLdecDecoder);
            customizeGraph1.OnTimeCodeJumpScrub += new CustomizeClassLib.CustomizeGraph.TimeCodeJumpScrubEventHandler(customizeGraph1_OnTimeCodeJumpScrub);
            customizeGraph1.OnSetEncodeEntry += new CustomizeClassLib.CustomizeGraph.SetEncodeEntryEventHandler(customizeGraph1_OnSetEncodeEntry);
            reviewControl1.OnSetTimeCode += new CommonCtrlLibForm.ReviewControl.SetTimeCodeEventHandler(reviewControl1_OnSetTimeCode);
            customizeGraph1.OnVisultViewRegist += new CustomizeClassLib.CustomizeGraph.VisultViewRegistEventHandler(customizeGraph1_OnVisultViewRegist);

            // The caller's parser replaces the placeholder instance, and every path below is built
            // from its InterPath and ContentName.
            CPareseVencXml = m_CPareseVencXml;
            customizeGraph1.m_VencXmlFileName = VencFileName;
            m_VencFileName = VencFileName;
            m_EncParamFileName = CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\EncParam.xml";
            // int.Parse throws FormatException if the ini value is not a number.
            reviewControl1.m_iSelectedBoard = int.Parse(BAEVX1000.CParseIni.m_Selected_board);
            // Jump-list visibility starts from the ini value; the .lst check below may replace it.
            ShowJumpListDataString = BAEVX1000.CParseIni.m_Jumplist_setting;

            // If the result view application is already running, the form starts with renderer 0
            // and the renderer menu disabled. CustomizeReview_Activated restores both once that
            // process exits.
            if (CommonCtrlLib.CommonFunc.ExistPorocess("resultviewapp") == true)
            {
                sourceDataToolStripMenuItem.Checked = false;
                m_iRenderer = 0;
                settingRendererToolStripMenuItem.Enabled = false;
            }
            //Jump List設定読み出し
            string sFile = CPareseVencXml.GetInterPathFullName() + "\\" + CPareseVencXml.m_ContentName + ".lst";
            // A per-content .lst file overrides the ini jump-list setting.
            if (File.Exists(sFile) == true)
            {
                // Read returns false for a file it cannot read, and then the ini value stays in
                // effect.
                if (CParseJumpListSetting.Read(sFile) == true)
                {
                    ShowJumpListDataString = CParseJumpListSetting.m_JumpList;
                }
            }
            // Opens the graph's encode information for this project. The confirmed close path
            // calls CloseEncInfo to release it; the no-prompt path does not.
            customizeGraph1.OpenEncInfo(VencFileName, m_EncParamFileName);
            // The content name is appended to the designer title, so a content named Demo gives
            // Customize Review - [Demo].
            this.Text = this.Text + " - [" + CPareseVencXml.m_ContentName + "]";

            // The key is opened read-only. OpenSubKey returns null when the key does not exist,
            // and then the follow option starts unchecked. The menu click handler creates the key
            // and writes the value.
            Microsoft.Win32.RegistryKey Reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Sony Corporation\\BAE-VX1000", false);
            if (Reg == null)
            {
                moveToCurrentTimeLineToolStripMenuItem.Checked = false;
            }
            else
            {
                // The value is cast straight to int, so it must be stored as a DWORD; any other
                // type throws InvalidCastException. A missing value reads as 0.
                if ((int)Reg.GetValue("MoveToCurrentTimeLine", 0) == 1)
                {
                    moveToCurrentTimeLineToolStripMenuItem.Checked = true;
                }
                else
                {
                    moveToCurrentTimeLineToolStripMenuItem.Checked = false;
                }
                // The registry handle is released as soon as the value has been read.
                Reg.Close();
            }
        }

        /// <summary>
        /// Setting an in point also moves the graph cursor to it. An out point is accepted only
        /// after an in point, where an empty start timecode means none has been set.
        /// </summary>
        void reviewControl1_OnSetTimeCode(object sender, CommonCtrlLibForm.ReviewControl.SetTimeCodeEventArgs args)
        {
            if (args.m_bStartTime == true)
            {
                customizeGraph1.m_StartTimeCode = args.m_SetTC;
                customizeGraph1.JumpSpecifiedTime(args.m_SetTC, false);
            }
            else
            {
                if (customizeGraph1.m_StartTimeCode != "")
                {
                    // Nothing here compares the out point with the in point, so an out point
                    // earlier than the in point is stored as given.
                    customizeGraph1.m_EndTimeCode = args.m_SetTC;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please set Start Time Code.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// The graph reports a frame number while scrubbing, and reviewControl1 moves its decoded
        /// picture there. LoadGraphData uses the same call with frame 0 to redisplay the first
        /// frame.
        /// </summary>
        void customizeGraph1_OnTimeCodeJumpScrub(object sender, CustomizeClassLib.CustomizeGraph.TimeCodeJumpScrubEventArgs args)
        {
            reviewControl1.JumpPositionScrub(args.m_FrameNo);
        }

        /// <summary>
        /// The graph decides when encoding can be entered. This mirrors its choice on the Entry
        /// menu item, which customizeGraph1_EntryEvent also clicks.
        /// </summary>
        void customizeGraph1_OnSetEncodeEntry(object sender, CustomizeClassLib.CustomizeGraph.SetEncodeEntryEventArgs e)
        {
            entry_Encode_ToolStripMenuItem.Enabled = e.m_bEntryEnbaled;
        }
        /// <summary>
        /// Stops the source-data decoder and restores the menus that LdecDecode disabled.
        /// </summary>
        void reviewControl1_OnResetLdecDecoder(object sender, EventArgs e)
        {
            ResetLdecDecoder();
        }
        /// <summary>
        /// Refreshes the timecode, frame number, bitrate and transport button states from the
        /// decoder's current frame. It runs for each OnGetCurrentInfoData event from
        /// reviewControl1.
        /// </summary>
        private void GetCurrent()
        {
            int iCurrentFrame = 0;
            long lCurrentFrame;
            string sCurrentTimeCode;
            // The decoder's frame count includes m_iStartFrame, so this is an absolute frame. The
            // timecode label shows it as is, while the frame label below subtracts the start.
            lCurrentFrame = CDecodeManager.GetCurrentFrame();
            sCurrentTimeCode = CommonCtrlLib.CommonFunc.FrameToTime((ulong)lCurrentFrame, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
            reviewControl1.m_label_CurrentTimeCode.Text = sCurrentTimeCode;
            // Displayed frame numbers are offsets from m_iStartFrame, so the first frame shows 0.
            reviewControl1.m_label_CurrentFrame.Text = (CDecodeManager.GetCurrentFrame() - CVideoConfigManage_Class.m_iStartFrame).ToString();
            // The value is narrowed to int for comparison with reviewControl1.m_iCurrentFrame,
            // which still holds the value stored at the end of the previous call. The bitrate
            // labels are refreshed only when the two differ, so repeated ticks on a paused frame
            // leave them unchanged.
            iCurrentFrame = (int)CDecodeManager.GetCurrentFrame();

            //現在のフレームNoから現在のビットレートを計算
            if (reviewControl1.m_iCurrentFrame != iCurrentFrame)
            {
                // An m_iCS_DataSize of -1 means no data size is available, so the labels show zero
                // placeholders.
                if (CVideoConfigManage_Class.m_iCS_DataSize != -1)
                {
                    int iDeltFrame, iCS_DataSize;
                    double dValue;
                    double dFrameRate;
                    iDeltFrame = iCurrentFrame - CVideoConfigManage_Class.m_iStartFrame;
                    // Offsets at or past the clip length are clamped to the last frame, so the
                    // data-size list index stays below m_iDuration. Example: a duration of 1000
                    // and an offset of 1005 give 999.
                    if (iDeltFrame >= CVideoConfigManage_Class.m_iDuration)
                    {
                        iDeltFrame = CVideoConfigManage_Class.m_iDuration - 1;
                    }
                    // The size is read before SetDataSizeFromList moves the list position to
                    // iDeltFrame.
                    iCS_DataSize = CVideoConfigManage_Class.m_iCS_DataSize;
                    dFrameRate = (double)CVideoConfigManage_Class.m_iFrameRateValue;
                    CVideoConfigManage_Class.SetDataSizeFromList(iDeltFrame);
                    // Bytes per frame times 8 bits times frames per second, expressed in Mbps.
                    // Example: 250,000 bytes at 24 fps gives 250000 × 8 × 24 / 1,000,000 = 48.00.
                    dValue = ((double)iCS_DataSize * 8 * dFrameRate) / 1000000;
                    // The bitrate is shown with two decimals, for example 48.00. The data size
                    // gets group separators, so 250000 shows as 250,000 under an English culture.
                    reviewControl1.label_CurrentBitRate_Value.Text = dValue.ToString("#0.00");
                    reviewControl1.label_CurrentDataSize_Value.Text = iCS_DataSize.ToString("###,##0");
                }
                else
                {
                    reviewControl1.label_CurrentBitRate_Value.Text = " 0.00 Mbps";
                    reviewControl1.label_CurrentDataSize_Value.Text = "(        byte)";
                }
            }
            // Stored after the comparison, so the next call compares against this frame. The
            // access-point handlers also read it as the current position.
            reviewControl1.m_iCurrentFrame = iCurrentFrame;


            // Only with the follow-timeline option on does the graph cursor track the decoder at
            // all.
            if (moveToCurrentTimeLineToolStripMenuItem.Checked == true)
            {

                // While this form's source decoder is playing, the graph follows every tick
                // without the repeat check.
                if (m_bLdecPlay == true)
                {
                    customizeGraph1.JumpSpecifiedTime(sCurrentTimeCode, false);
                }
                else
                {
                    // iTimeCount counts consecutive ticks that report the same timecode. The graph
                    // is moved on the first tick of a new timecode and on one repeat (counts 0 and
                    // 1). Further repeats, as happen while paused, leave the graph where it is.
                    // Resetting above 100000 keeps the int from growing without bound during a
                    // long pause.
                    if (CurrentTimeCode == sCurrentTimeCode)
                    {
                        iTimeCount++;
                    }
                    else
                    {
                        iTimeCount = 0;
                    }
                    CurrentTimeCode = sCurrentTimeCode;

                    if (iTimeCount < 2)
                    {
                        customizeGraph1.JumpSpecifiedTime(sCurrentTimeCode, false);
                    }
                    else
                    {
                        if (iTimeCount > 100000)
                        {
                            iTimeCount = 0;
                        }
                    }
                }
            }

            // TrackBar.Value throws ArgumentOutOfRangeException above Maximum, so the slider only
            // moves when the offset fits.
            if (reviewControl1.m_trackBar_Seek.Maximum >= (int)(CDecodeManager.GetCurrentFrame() - CVideoConfigManage_Class.m_iStartFrame))
            {
                reviewControl1.m_trackBar_Seek.Value = (int)(CDecodeManager.GetCurrentFrame() - CVideoConfigManage_Class.m_iStartFrame);
            }

            // Each of the three branches below sets all five of Top, Backward, Last, Forward and
            // FastForward, so no state from an earlier call survives.
            if ((CDecodeManager.GetCurrentFrame() - CVideoConfigManage_Class.m_iStartFrame) == 0)
            {
                // At the first frame only the controls that move backward are disabled.
                reviewControl1.button_Top.Enabled = false;
                reviewControl1.button_Backward.Enabled = false;
                reviewControl1.button_Top.BackgroundImage = ResourceDesign.REW_SKIP_disable;
                reviewControl1.button_Backward.BackgroundImage = ResourceDesign.Back_disable;

                reviewControl1.button_Last.Enabled = true;
                reviewControl1.button_Forward.Enabled = true;
                reviewControl1.button_FastForward.Enabled = true;
                reviewControl1.button_Last.BackgroundImage = ResourceDesign.FF_SKIP_normal;
                reviewControl1.button_Forward.BackgroundImage = ResourceDesign.Forward_normal;
                reviewControl1.button_FastForward.BackgroundImage = ResourceDesign.FF_normal;

            }
            else if ((CDecodeManager.GetCurrentFrame() - CVideoConfigManage_Class.m_iStartFrame) >= (CVideoConfigManage_Class.m_iDuration - 1))
            {
                // At or past the last frame, the controls that move forward are disabled.
                reviewControl1.button_Last.Enabled = false;
                reviewControl1.button_Forward.Enabled = false;
                reviewControl1.button_FastForward.Enabled = false;
                reviewControl1.button_Last.BackgroundImage = ResourceDesign.FF_SKIP_disable;
                reviewControl1.button_Forward.BackgroundImage = ResourceDesign.Forward_disable;
                reviewControl1.button_FastForward.BackgroundImage = ResourceDesign.FF_disable;

                reviewControl1.button_Top.Enabled = true;
                reviewControl1.button_Backward.Enabled = true;
                reviewControl1.button_Top.BackgroundImage = ResourceDesign.REW_SKIP_normal;
                reviewControl1.button_Backward.BackgroundImage = ResourceDesign.Back_normal;

                // The play flags are cleared here, so the Play button below shows the play image
                // once the end is reached.
                m_bLdecPlay = false;
                customizeGraph1.m_bDeocdeState_Play = false;
            }
            else
            {
                reviewControl1.button_Top.Enabled = true;
                reviewControl1.button_Backward.Enabled = true;
                reviewControl1.button_Last.Enabled = true;
                reviewControl1.button_Forward.Enabled = true;
                reviewControl1.button_FastForward.Enabled = true;
                reviewControl1.button_Top.BackgroundImage = ResourceDesign.REW_SKIP_normal;
                reviewControl1.button_Backward.BackgroundImage = ResourceDesign.Back_normal;
                reviewControl1.button_FastForward.BackgroundImage = ResourceDesign.FF_normal;
                reviewControl1.button_Forward.BackgroundImage = ResourceDesign.Forward_normal;
                reviewControl1.button_Last.BackgroundImage = ResourceDesign.FF_SKIP_normal;
            }

            //再生/停止の状態チェック
            if (m_bLdecPlay == true)
            {
                // The image shows the next action: pause while playing, play otherwise.
                reviewControl1.button_Play.BackgroundImage = ResourceDesign.pause_normal;
            }
            else
            {
                reviewControl1.button_Play.BackgroundImage = ResourceDesign.play_normal;
            }

        }
        /// <summary>
        /// The events come from reviewControl1 after StartGetCurrentInfo, which
        /// reviewControl1_OnEndLoadDecoder calls once the decoder has loaded.
        /// </summary>
        void reviewControl1_OnGetCurrentInfoData(object sender, EventArgs e)
        {
            GetCurrent();
        }

        void reviewControl1_OnTrackBarChange(object sender, CommonCtrlLibForm.ReviewControl.TrackBarChangeEventArgs args)
        {
            // The slider holds a frame offset from the clip start, which is the unit GetCurrent
            // writes into it. It is passed to JumpFrame unchanged, just as the Top and Last
            // handlers pass 0 and m_TotalFrame - 1.
            CDecodeManager.JumpFrame(args.m_iPositon);
        }

        /// <summary>
        /// The access-point list is taken to be in ascending frame order, and the target is the
        /// first entry after the current frame.
        /// </summary>
        void reviewControl1_OnNextButton(object sender, EventArgs e)
        {
            int iJumpFrame = 0;
            long CurFrame;
            int iCount;

            CurFrame = reviewControl1.m_iCurrentFrame;
            iCount = CAccessPointData.m_AccessPointDataList.Count;
            if (iCount > 0)
            {
                for (int i = 0; i < iCount; i++)
                {
                    reviewControl1.SetAccessPointButton(true, true);
                    // Example: with access points 100, 200 and 300 and the current frame at 150,
                    // the loop stops at 200. A point equal to the current frame is passed over,
                    // because the test is strictly greater.
                    if (CAccessPointData.m_AccessPointDataList[i] > CurFrame)
                    {
                        iJumpFrame = CAccessPointData.m_AccessPointDataList[i];
                        break;
                    }
                }
                // If no access point lies after the current frame, iJumpFrame keeps its initial 0
                // and the jump goes to frame 0.
                CDecodeManager.JumpFrame(iJumpFrame);
            }
        }

        /// <summary>
        /// The list is searched from the end for the nearest entry before the current frame. If
        /// there is none, or the list is empty, the jump goes to frame 0.
        /// </summary>
        void reviewControl1_OnPrevButton(object sender, EventArgs e)
        {
            int iJumpFrame = 0;
            int iCount;
            long CurFrame;

            iCount = CAccessPointData.m_AccessPointDataList.Count;
            CurFrame = reviewControl1.m_iCurrentFrame;
            if (iCount > 0)
            {
                for (int i = iCount - 1; i >= 0; i--)
                {
                    // Example: with access points 100, 200 and 300 and the current frame at 200,
                    // the search from the end passes 300 and 200 and stops at 100.
                    if (CAccessPointData.m_AccessPointDataList[i] < CurFrame)
                    {
                        iJumpFrame = CAccessPointData.m_AccessPointDataList[i];
                        break;
                    }
                }
            }
            CDecodeManager.JumpFrame(iJumpFrame);
        }

        void reviewControl1_OnTopButton(object sender, EventArgs e)
        {
            // Frame 0 is the first frame of the clip, the same offset at which GetCurrent disables
            // the backward buttons.
            CDecodeManager.JumpFrame(0);
        }

        void reviewControl1_OnLastButton(object sender, EventArgs e)
        {
            // Frames count from 0, so the last frame is m_TotalFrame - 1.
            CDecodeManager.JumpFrame(CDecodeManager.m_TotalFrame - 1);
        }

        void reviewControl1_OnStepForwardButton(object sender, EventArgs e)
        {
            // Advances one frame. GetCurrent then refreshes the labels, slider and button states
            // on its next call.
            CDecodeManager.StepFoward();
        }

        /// <summary>
        /// Steps one frame back. At the first frame GetCurrent has already disabled the backward
        /// buttons.
        /// </summary>
        void reviewControl1_OnStepBackWordButton(object sender, EventArgs e)
        {
            CDecodeManager.StepReverse();
        }

        void reviewControl1_OnFastForwardButton(object sender, EventArgs e)
        {
            // The fast buttons differ from Play only in speed: 20 here, 10 for Play. m_bLdecPlay
            // and the graph's play flag change together on every transport action.
            CDecodeManager.m_PlaySpeed = 20;
            CDecodeManager.Play();
            m_bLdecPlay = true;
            customizeGraph1.m_bDeocdeState_Play = true;
        }

        void reviewControl1_OnRewindButton(object sender, EventArgs e)
        {
            // Rewind makes the same speed setting and Play call as fast forward, and sets the same
            // two play flags.
            CDecodeManager.m_PlaySpeed = 20;
            CDecodeManager.Play();
            m_bLdecPlay = true;
            customizeGraph1.m_bDeocdeState_Play = true;
        }

        void reviewControl1_OnPlayButton(object sender, EventArgs e)
        {
            // Play toggles. The first press starts at speed 10, and the next press pauses and
            // clears both play flags.
            if (m_bLdecPlay == false)
            {
                CDecodeManager.m_PlaySpeed = 10;
                CDecodeManager.Play();
                m_bLdecPlay = true;
                customizeGraph1.m_bDeocdeState_Play = true;
            }
            else
            {
                CDecodeManager.Pause();
                m_bLdecPlay = false;
                customizeGraph1.m_bDeocdeState_Play = false;
            }
        }

        void reviewControl1_OnLoadLdecDecoder(object sender, EventArgs e)
        {
            // Restarts the source-data decoder for the current angle unit. LdecDecode picks the
            // renderer from m_iRenderer.
            LdecDecode();
        }

        void reviewControl1_OnEndLoadDecoder(object sender, EventArgs e)
        {
            // Starts the periodic current-information requests that reach GetCurrent through
            // OnGetCurrentInfoData.
            reviewControl1.StartGetCurrentInfo();
        }

        void reviewControl1_OnCloseStatus(object sender, EventArgs e)
        {
            // Setting m_bForceClose first makes FormClosing skip the prompt, the cleanup and the
            // cancel.
            m_bForceClose = true;
            this.Close();
        }

        void customizeGraph1_OnOpenCustomizeSetting(object sender, CustomizeClassLib.CustomizeGraph.OpenCustomizeSettingEventArgs args)
        {
            // Keeps the last form the graph opened so that FormClosing can close it together with
            // this window. A later open replaces the earlier reference.
            m_CustomizeOpenForm = args.m_OpenForm;
        }

        /// <summary>
        /// This uses the same search as reviewControl1_OnPrevButton, but jumps through
        /// reviewControl1 instead of the decode manager.
        /// </summary>
        void reviewControl1_OnAccessPrevClick(object sender, EventArgs e)
        {
            int iJumpFrame = 0;
            int iCount;
            long CurFrame;

            iCount = CAccessPointData.m_AccessPointDataList.Count;
            CurFrame = reviewControl1.m_iCurrentFrame;
            if (iCount > 0)
            {
                for (int i = iCount - 1; i >= 0; i--)
                {
                    if (CAccessPointData.m_AccessPointDataList[i] < CurFrame)
                    {
                        iJumpFrame = CAccessPointData.m_AccessPointDataList[i];
                        break;
                    }
                }
            }
            // A result of 0 means no earlier access point was found, so the review jumps to frame
            // 0.
            reviewControl1.JumpPosition(iJumpFrame);
        }

        /// <summary>
        /// Enables Prev and Next according to where the current frame lies among the access points.
        /// </summary>
        private void CheckAccessPointButton()
        {
            // The list stays null until ShowData calls SetAccessPointFrame, because the
            // AccessPointData constructor sets it to null.
            if (CAccessPointData.m_AccessPointDataList == null)
            {
                return;
            }
            int iCount;
            long CurFrame;
            iCount = CAccessPointData.m_AccessPointDataList.Count;
            CurFrame = reviewControl1.m_iCurrentFrame;
            if (iCount > 0)
            {
                // With the list ascending, Next alone stays enabled at or before the first point,
                // and Prev alone at or after the last.
                if (CurFrame <= CAccessPointData.m_AccessPointDataList[0])
                {
                    reviewControl1.SetAccessPointButton(false, true);
                }
                else if (CurFrame >= CAccessPointData.m_AccessPointDataList[iCount - 1])
                {
                    reviewControl1.SetAccessPointButton(true, false);
                }
                else
                {
                    reviewControl1.SetAccessPointButton(true, true);
                }
            }
        }

        void reviewControl1_OnAccessNextClick(object sender, EventArgs e)
        {
            int iJumpFrame = 0;
            long CurFrame;
            int iCount;

            CurFrame = reviewControl1.m_iCurrentFrame;
            iCount = CAccessPointData.m_AccessPointDataList.Count;
            if (iCount > 0)
            {
                for (int i = 0; i < iCount; i++)
                {
                    reviewControl1.SetAccessPointButton(true, true);
                    if (CAccessPointData.m_AccessPointDataList[i] > CurFrame)
                    {
                        iJumpFrame = CAccessPointData.m_AccessPointDataList[i];
                        break;
                    }
                }
                // The jump is made only when the list holds entries. With no later access point
                // the target stays frame 0.
                reviewControl1.JumpPosition(iJumpFrame);
            }
        }

        void reviewControl1_OnDecoderStatus(object sender, EventArgs e)
        {
            // A decoder status change updates the graph's play flag, which depends on the
            // follow-timeline option.
            SetDecoderStatus();
        }

        /// <summary>
        /// When the follow-timeline option is on, a paused decoder counts as playing for the graph.
        /// </summary>
        private void SetDecoderStatus()
        {
            if ((reviewControl1.m_GetDecoderStatus == CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Play) ||
                ((moveToCurrentTimeLineToolStripMenuItem.Checked == true) && (reviewControl1.m_GetDecoderStatus == CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Pause)))
            {
                customizeGraph1.m_bDeocdeState_Play = true;
            }
            else
            {
                customizeGraph1.m_bDeocdeState_Play = false;
            }
        }

        void customizeGraph1_OnTimeCodeJump(object sender, CustomizeClassLib.CustomizeGraph.TimeCodeJumpEventArgs args)
        {
            // A click on the graph moves the decoded picture to that frame through reviewControl1.
            reviewControl1.JumpPosition(args.m_FrameNo);
        }

        void reviewControl1_OnSelectDoneEvent(object sender, EventArgs e)
        {
            // Re-enables the tree that LoadDecode disabled, once reviewControl1 reports that its
            // selection is done.
            userTreeView1.Enabled = true;
        }

        void jumpControl1_OnJumpTimeCode(object sender, CommonCtrlLibForm.JumpControl.JumpTimeCodeEventArgs args)
        {
            // The graph moves only when the review jump was accepted, so a refused timecode leaves
            // both where they were.
            if (JumpTimeCode_Review(args.m_JumpTimeCode) == true)
            {
                customizeGraph1.JumpSpecifiedTime(args.m_JumpTimeCode, true);
            }
        }

        //[Timecode Jump Control]でTimecodeジャンプ
        private bool JumpTimeCode_Review(string TimeCode)
        {
            // startFrameNum holds the frame difference from the start timecode to the end
            // timecode, which is the clip length. A request equal to it is moved to the last
            // frame, and anything beyond it is refused with ER_3001. Example at 24 fps over
            // 01:00:00:00 to 01:00:10:00: the length is 240. A request for 240 jumps to 239, and a
            // request for 241 is refused and returns false.
            long startFrameNum = (long)CommonCtrlLib.CommonFunc.DiffFrame(CVideoConfigManage_Class.m_sStartTimeCode, CVideoConfigManage_Class.m_sEndTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
            // Offset of the requested timecode from the clip start, compared next with the clip
            // length computed above.
            long JumpFrameNum = (long)CommonCtrlLib.CommonFunc.DiffFrame(CVideoConfigManage_Class.m_sStartTimeCode, TimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
            if (startFrameNum <= JumpFrameNum)
            {
                //ExOutパスは[終了位置]以上は選択できなくなる。
                if (startFrameNum == JumpFrameNum)
                {
                    //Exoutパスの要求が[End]と等しい場合は【End-1】にする
                    JumpFrameNum -= 1;                   
                }
                else
                {
                    CErrorMessage.Show("ER_3001");
                    return false;
                }
            }
            // The wait cursor covers the review jump. JumpPosition receives the frame offset, not
            // the timecode.
            this.Cursor = Cursors.WaitCursor;
            reviewControl1.JumpPosition(JumpFrameNum);
            this.Cursor = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Adds a user mark with classification 10 at the given timecode to JumpItemListCust.xml.
        /// The file must already exist; otherwise ER_3003 is shown. The offset frame is the
        /// distance from the angle unit's start timecode. The jump list is rebuilt in every case.
        /// </summary>
        void reviewControl1_OnAddMark(object sender, CommonCtrlLibForm.ReviewControl.AddMarkEventArgs args)
        {
            // A fresh parser replaces CParseJumpList for the user file. The SetJumpListData call
            // at the end reads JumpItemList.xml back into it, so afterwards it holds the system
            // file again.
            CParseJumpList = new CommonCtrlLib.ParseJumpList();
            string sFile = CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\" + "JumpItemListCust.xml";
            if (File.Exists(sFile))
            {
                if (CParseJumpList.ReadJumpItemList(sFile))
                {
                    // The IDs set on the parser mirror the current selection, as SetJumpListData
                    // sets them before building its display list.
                    CParseJumpList.m_iVideoBlockID = m_iCurrentVideoBlockID;
                    CParseJumpList.m_iAngleUnitIndex = m_iCurrentAngleUnitIndex;
                    // The new mark travels as one video block holding one angle unit holding one
                    // item, tagged with the current block ID.
                    CommonCtrlLib.ParseJumpList.VideoBlockData m_Data = new CommonCtrlLib.ParseJumpList.VideoBlockData();
                    m_Data.m_iVideoBlockID = m_iCurrentVideoBlockID;

                    CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData m_AngleUnitData = new CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData();
                    CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData m_ItemData = new CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData();

                    m_ItemData.m_Time_code = args.m_AddTC;
                    // Example: at 24 fps with the angle unit starting at 01:00:00:00, a mark at
                    // 01:00:02:00 gets offset 48.
                    m_ItemData.m_iOffset_frame = (int)CommonCtrlLib.CommonFunc.DiffFrame(CVideoConfigManage_Class.m_sStartTimeCode, args.m_AddTC, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                    m_ItemData.m_iClassification = 10;
                    m_ItemData.m_Memo = "";
                    m_ItemData.m_Value = "";

                    m_AngleUnitData.m_JumpItemDataList.Add(m_ItemData);
                    m_Data.m_AngleUnitDataList.Add(m_AngleUnitData);
                    CParseJumpList.AddVideoBlockData(m_Data);
                    // The whole parsed content, including the added block, is written back over
                    // the user file.
                    CParseJumpList.WriteJumpItemList(sFile);
                }
                else
                {
                    // ER_3002 means the user file exists but could not be read, and then nothing
                    // is written.
                    CErrorMessage.Show("ER_3002");
                }
            }
            else
            {
                CErrorMessage.Show("ER_3003");
            }
            SetJumpListData();
        }

        void reviewControl1_OnTimeCodeChange(object sender, CommonCtrlLibForm.ReviewControl.TimeCodeChangeEventArgs args)
        {
            if (moveToCurrentTimeLineToolStripMenuItem.Checked == true)
            {
                //デコード中のみカーソルを移動させる
                if ((reviewControl1.m_GetDecoderStatus == CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Play) ||
                    (reviewControl1.m_GetDecoderStatus == CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Wait) ||
                    (reviewControl1.m_GetDecoderStatus == CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Jump) ||
                    (reviewControl1.m_GetDecoderStatus == CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Pause))
                {
                    // This is the same repeat check as in GetCurrent, and both handlers share
                    // CurrentTimeCode and iTimeCount. The graph only follows while the decoder
                    // reports Play, Wait, Jump or Pause.
                    if (CurrentTimeCode == args.m_ChangeTC)
                    {
                        iTimeCount++;
                    }
                    else
                    {
                        iTimeCount = 0;
                    }
                    CurrentTimeCode = args.m_ChangeTC;

                    if (iTimeCount < 2)
                    {
                        customizeGraph1.JumpSpecifiedTime(args.m_ChangeTC, false);
                    }
                    else
                    {
                        if (iTimeCount > 100000)
                        {
                            iTimeCount = 0;
                        }
                    }
                }
            }
            // This runs on every timecode change, with or without the follow option, so Prev and
            // Next keep track of the position during playback.
            CheckAccessPointButton();
        }

        void customizeGraph1_EntryEvent(object sender, EventArgs e)
        {
            // The graph's entry request goes through the menu item, so it takes the same path as
            // choosing Entry from the Encode menu.
            this.entry_Encode_ToolStripMenuItem.PerformClick();
        }

        void customizeGraph1_OnJumpListUpdate(object sender, EventArgs e)
        {
            // The graph has changed jump-list data, so both files are reread and the list view is
            // rebuilt.
            SetJumpListData();
        }

        void customizeGraph1_OnSetEnableTreeView(object sender, CustomizeClassLib.CustomizeGraph.SetEnableTreeViewEventArgs args)
        {
            // The graph chooses when the tree may be used, and this applies its choice.
            userTreeView1.Enabled = args.m_bEnabled;
        }

        void customizeGraph1_OnSetJumpTimeCode(object sender, CustomizeClassLib.CustomizeGraph.SetJumpTimeCodeEventArgs args)
        {
            // Copies the graph's start timecode into the jump control's input.
            jumpControl1.SetJumpTimeCode(args.m_StartTC);
        }

        private void userTreeView1_OnSelectAfterTree(object sender, CommonCtrlLibForm.UserTreeView.SelectEventArgs args)
        {
            // Selections made while LoadGraphData runs are ignored.
            if (m_bLoadGraph == true)
            {
                // reviewControl1 is told of the change before LoadGraphData stops the decoder and
                // reloads everything.
                reviewControl1.ChangeSource();
                LoadGraphData();
            }
        }

        /// <summary>
        /// Reloads everything for the tree node just selected, in this order. It closes the
        /// decoder, then picks the video block and angle unit. It copies their format into
        /// CVideoConfigManage_Class and creates decode information. It loads the graph and jump
        /// list, and finally rebuilds the data-size list. Tree, graph, menus and tools are disabled
        /// while this runs.
        /// </summary>
        private void LoadGraphData()
        {
            this.Cursor = Cursors.WaitCursor;
            // While this is false, userTreeView1_OnSelectAfterTree ignores selections. It is set
            // back to true as the last step.
            m_bLoadGraph = false;
            //デコーダを閉じる
            if (CDecodeManager.m_bDecInit == true)
            {
                // The native decoder is stopped only if DecodeInit had started it. Clearing the
                // flag keeps the other TermDecoder sites from stopping it a second time.
                CallUnManagedLib.TermDecoder();
                CDecodeManager.m_bDecInit = false;
            }

            // The review controls stay disabled unless SelectAngleUnit succeeds below.
            reviewControl1.ControlPropaty(false);
            jumpControl1.Enabled = false;
            customizeGraph1.Enabled = false;
            menuStrip1.Enabled = false;
            toolStrip1.Enabled = false;

            m_iVideoBlockIndex = 0;
            // The angle unit index comes from the tree as is, while the block index is found by
            // searching for the tree's block ID.
            m_iAngleUnitIndex = userTreeView1.m_CurrentAngleUnitIndex;
            // If no video block matches the selected ID, index 0 is used.
            for (int i = 0; i < CPareseVencXml.m_NumVideoBlock; i++)
            {
                if (CPareseVencXml.VideoBlock[i].m_VideoBlockID == userTreeView1.m_CurrentVideBlockID)
                {
                    m_iVideoBlockIndex = i;
                    break;
                }
            }
            //設定情報を保持
            m_iCurrentVideoBlockIndex = m_iVideoBlockIndex;
            m_iCurrentVideoBlockID = userTreeView1.m_CurrentVideBlockID;
            m_iCurrentAngleUnitIndex = m_iAngleUnitIndex;
            CAccessPointData.m_CParseVencXml = CPareseVencXml;
            // The access points are reloaded for the newly selected block.
            CAccessPointData.SetAccessPointFrame(m_iCurrentVideoBlockIndex);

            // Rate and video format come from the block, while cropping, timecode format, field
            // order and range come from the angle unit.
            CVideoConfigManage_Class.m_iVideoFormat = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_VideoFormat;
            CVideoConfigManage_Class.m_iCropping = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_UpperCroppingLines;
            CVideoConfigManage_Class.m_iFrameRate = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_FrameRate;
            CVideoConfigManage_Class.m_iTimeCodeFormat = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_TimeCodeFormat;
            CVideoConfigManage_Class.m_iFieldOrder = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_FieldOrder;
            CVideoConfigManage_Class.m_sStartTimeCode = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_StartTimeCode;
            CVideoConfigManage_Class.m_sEndTimeCode = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_EndTimeCode;
            // Recomputes the duration from the values just copied. CreateDecodeInfoRollEncode
            // later replaces the end timecode and calls it again.
            CVideoConfigManage_Class.getm_Duration();

            // The jump control gets the same rate, format and range, and its input starts at the
            // clip's start timecode.
            jumpControl1.m_FrameRateValue = CVideoConfigManage_Class.m_iFrameRateValue;
            jumpControl1.m_TC_Format = CVideoConfigManage_Class.m_iTimeCodeFormat;
            jumpControl1.m_StartTimeCode = CVideoConfigManage_Class.m_sStartTimeCode;
            jumpControl1.m_EndTimeCode = CVideoConfigManage_Class.m_sEndTimeCode;
            jumpControl1.SetJumpTimeCode(CVideoConfigManage_Class.m_sStartTimeCode);

            customizeGraph1.m_ParseVencXml = CPareseVencXml;
            // The graph and its current-information object both share this form's parser.
            customizeGraph1.CCurrentInformation.m_CParseVencXml = CPareseVencXml;
            // Frame-rate codes 2 and 3 (25 and 29.97 in the switch in
            // customizeGraph1_OnVisultViewRegist) turn on partial-progressive handling in the
            // graph.
            if ((CVideoConfigManage_Class.m_iFrameRate == 3) || (CVideoConfigManage_Class.m_iFrameRate == 2))
            {
                customizeGraph1.m_bPartialProgressive = true;
            }
            else
            {
                customizeGraph1.m_bPartialProgressive = false;
            }
            //フォルダ内の処理
            bool bRollEncDecMode = false;
            // Clears any roll-encode header left from the previous selection. It is set again
            // below only in roll encode mode.
            userTreeView1.TreeVeiwHeaderText(false, null);

            // Roll encode decoding needs all of the following: job order 7, job status 2, a video
            // block node selected, and the set's .stp file present. SetID is padded to two digits,
            // so 3 gives "_SetID03.stp".
            if ((CPareseVencXml.m_JobOrder == 7) &&
                (CPareseVencXml.m_JobStatus == 2) &&
                (userTreeView1.m_NodeType == CommonCtrlLibForm.UserTreeView.NodeType.VideoBlock))
            {
                string sFile;
                //stpの存在を確認してEnableにする
                sFile = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiPath + "\\" +
                    CPareseVencXml.m_ContentName + "\\" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiFilePrefix +
                    "_SetID" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_SetID.ToString("0#") + ".stp";

                if (File.Exists(sFile) == true)
                {
                    // Roll encode mode changes which clip-list builder runs and keeps graph
                    // editing off for this selection.
                    bRollEncDecMode = true;
                    userTreeView1.TreeVeiwHeaderText(true, "Roll Encode Decoding");
                }
            }

            // The review controls are re-enabled only when the decode file was selected.
            if (SelectAngleUnit(bRollEncDecMode) == true)
            {
                reviewControl1.ControlPropaty(true);
            }

            //DataSizeList
            CVideoConfigManage_Class.ClearDataSizeList();
            // The graph's data-size array is copied into the cleared list, which is then
            // positioned at frame 0. This runs after SelectAngleUnit, which has already loaded the
            // graph for the new selection.
            if (customizeGraph1.customizeInfo1.DataSizeArrayData != null)
            {
                int iDataSize;
                for (int i = 0; i < customizeGraph1.customizeInfo1.DataSizeArrayData.Count; i++)
                {
                    // Each size is cast to int as it is added. The list index matches the frame
                    // offset that GetCurrent passes to SetDataSizeFromList, so entry 0 is the
                    // clip's first frame.
                    iDataSize = (int)customizeGraph1.customizeInfo1.DataSizeArrayData[i];
                    CVideoConfigManage_Class.AddDataSizeList(iDataSize);
                }
                CVideoConfigManage_Class.SetDataSizeFromList(0);
                // The review showed frame 0 before it had the list: shown again with its data
                reviewControl1.JumpPositionScrub(0);
            }

            // In roll encode decoding the graph functions stay off, and customizeGraph1 and
            // jumpControl1 stay disabled from the start of this method.
            if (bRollEncDecMode == true)
            {
                EnableGraphFunc(false);
            }
            else
            {
                // Outside roll encode mode, the graph and jump control that were disabled at the
                // start are turned back on.
                customizeGraph1.Enabled = true;
                jumpControl1.Enabled = true;
                EnableGraphFunc(true);
            }

            // The menus and tools disabled at the start of the load are always re-enabled here,
            // whatever happened in between.
            toolStrip1.Enabled = true;
            menuStrip1.Enabled = true;

            this.Cursor = Cursors.Default;
            m_bLoadGraph = true;
        }

        /// <summary>
        /// Sets menus and graph modes from the current video block's encode style. Style 0 turns
        /// off every customize-data file menu. Styles 1 and 2 allow Retake. Any other style takes
        /// the multi path with Retake left off.
        /// </summary>
        private void CheckEncStyleMode()
        {
            // Each call starts from the same defaults: Retake off and all four customize-data file
            // items on. The branches below only turn items off or Retake on.
            retakeToolStripMenuItem.Enabled = false;
            exportFileToolStripMenuItem.Enabled = true;
            importFileToolStripMenuItem.Enabled = true;
            latestFileToolStripMenuItem.Enabled = true;
            originalFileToolStripMenuItem.Enabled = true;

            //1passCBRを一番先に考えるのは、2passCBR設定時にBackgranndEncodeは1passCBRで行っているのが
            //基本的な挙動であるため別途このような確認行為を行っている。
            //これをまとめてしまうと1passCBRの挙動を2passCBR設定で行えるため。
            if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_EncodeSytle == 0)     //0:1passCBR
            {
                exportFileToolStripMenuItem.Enabled = false;
                importFileToolStripMenuItem.Enabled = false;
                latestFileToolStripMenuItem.Enabled = false;
                originalFileToolStripMenuItem.Enabled = false;
                customizeGraph1.SetOnePassCBRSetting();
            }
            else if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_EncodeSytle == 1)    //1:1passVBR
            {
                // A nonzero encode mode passes true to the one-pass VBR setting, and zero passes
                // false.
                if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_EncodeMode != 0)
                {
                    customizeGraph1.SetOnePassVBRSetting(true);
                }
                else
                {
                    customizeGraph1.SetOnePassVBRSetting(false);
                }

                // AVC profile code 1 applies the main-profile setting.
                if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_AVCProfile == 1)
                {
                    customizeGraph1.SetMainProfileSetting();
                }
                retakeToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Every style other than 0 and 1 sets the graph's encode mode to 0 before applying
                // the other settings.
                customizeGraph1.m_iEncMode = 0; //EncMode:MULTI
                if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_EncodeMode != 0) //MULTIではない
                {
                    customizeGraph1.SetMultiAngleSetting();
                }
                if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_AVCProfile == 1)
                {
                    customizeGraph1.SetMainProfileSetting();
                }

                // Among the remaining styles, only style 2 enables Retake.
                if (CPareseVencXml.VideoBlock[m_iCurrentVideoBlockIndex].m_EncodeSytle == 2) //2:2passCBR
                {
                    retakeToolStripMenuItem.Enabled = true;
                }
            }

        }

        //Create Project Tree View
        private void SetProjectTreeView()
        {
            // Init clears the tree before Set fills it from the parsed venc.
            userTreeView1.Init();
            userTreeView1.Set(CPareseVencXml);
        }

        /// <summary>
        /// bInitialize blocks re-entry while a load is running: a nested call returns true without
        /// loading anything. LoadDecode clears the flag again at its end. Exceptions are reported
        /// with ER_9999 and make the result false.
        /// </summary>
        private bool SelectAngleUnit(bool bRollEncDecMode)
        {
            bool bDecodeFile = true;
            try
            {
                if (bInitialize == true)
                {
                    return bDecodeFile;
                }
                // Set before any work, so that a nested call during the load returns at once.
                bInitialize = true;
                //ReviewControl               
                string sFileNanme = CPareseVencXml.GetInterPathFullName() + "\\CSInfo_prev.bin";
                // Latest File is offered only when CSInfo_prev.bin exists.
                if (File.Exists(sFileNanme) == true)
                {
                    // CSInfo_prev.bin is looked up under GetInterPathFullName() for this menu
                    // state.
                    latestFileToolStripMenuItem.Enabled = true;
                }
                else
                {
                    latestFileToolStripMenuItem.Enabled = false;
                }               
                // A false result here still reaches LoadDecode, which then skips SelectDecodeFile.
                bDecodeFile = CreateDecodeInfo(bRollEncDecMode);
                // LoadDecode runs even when decode information could not be created. The jump list
                // and graph still load; only the decode file selection is skipped.
                if (LoadDecode(bDecodeFile, bRollEncDecMode) == false)
                {
                    bDecodeFile = false;
                }

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ("SelectAngleUnit : " + ex.Message));
                // On an exception bInitialize is cleared here, because LoadDecode may not have
                // reached its own reset.
                bDecodeFile = false;
                bInitialize = false;
            }
            return bDecodeFile;
        }

        /// <summary>
        /// Selects the decode file, then loads the jump list and graph for the current angle unit,
        /// then sets the encode-style menus. It returns false if there was no decode file or
        /// selecting it failed; the later steps run either way.
        /// </summary>
        private bool LoadDecode(bool bDecodeFile, bool bRollEncDecMode)
        {
            bool ret = true;
                
            // The tree stays disabled until reviewControl1 raises OnSelectDoneEvent.
            userTreeView1.Enabled = false;

            bDecoderInit = true;   //ここでフラグが立っている間はSecondary切り替え防止

            // Forced secondary video starts off and disabled on every load. The frame-rate check
            // below may turn it on.
            forceSecondaryVideoToolStripMenuItem.Enabled = false;   //とりあえずfalseにしておく
            forceSecondaryVideoToolStripMenuItem.Checked = false;
            reviewControl1.m_forceSecondaryVideo = false;

            // Frame-rate code 7 (60) with video format 0, or code 6 (59.94) with video format 2,
            // turns on forced secondary video and lets the user toggle it. In every other case it
            // stays off and disabled.
            if (((CVideoConfigManage_Class.m_iVideoFormat == 0) && (CVideoConfigManage_Class.m_iFrameRate == 7)) ||
                ((CVideoConfigManage_Class.m_iVideoFormat == 2) && (CVideoConfigManage_Class.m_iFrameRate == 6)))
            {

                reviewControl1.m_forceSecondaryVideo = true;
                forceSecondaryVideoToolStripMenuItem.Checked = true;
                forceSecondaryVideoToolStripMenuItem.Enabled = true;
            }

            // reviewControl1 gets the same configuration object that LoadGraphData has just
            // filled.
            reviewControl1.m_CVideoConfigManage_Class = CVideoConfigManage_Class;
            
            toolStripStatusLabel1.Text = "Loading... Decode file.";
            // Update repaints the status strip at once. This work runs on the UI thread, so
            // without it the text would not appear until the load ends.
            statusStrip1.Update();
            if (bDecodeFile == true)
            {
                // SelectDecodeFile's result becomes this method's result. A failure here still
                // lets the jump list and graph load below.
                ret = reviewControl1.SelectDecodeFile();
            }
            else
            {
                ret = false;
            }
            // Decode information is passed to reviewControl1 whether or not the file was selected.
            reviewControl1.SetDecodeInformation();

            toolStripStatusLabel1.Text = "Complete.";
            statusStrip1.Update();

            // Passed by reference to the graph; nothing here reads its value afterwards.
            bool bLoadAngleInformation = true;
            SetJumpListData();

            toolStripStatusLabel1.Text = "Loading... Customize information.";
            statusStrip1.Update();

            if (bRollEncDecMode == true)
            {
                // In roll encode mode the graph does not draw, matching the graph functions
                // LoadGraphData leaves off.
                customizeGraph1.DrawEnable(false);
            }
            else
            {
                customizeGraph1.DrawEnable(true);
            }
            // The graph takes the video block ID, not its index, together with the zero-based
            // angle unit index.
            customizeGraph1.SelectAngleUnit(false, userTreeView1.m_CurrentVideBlockID, m_iAngleUnitIndex, ref bLoadAngleInformation);

            toolStripStatusLabel1.Text = "";
            statusStrip1.Update();

            // CheckEncStyleMode runs after the graph has loaded the angle unit, so its graph
            // settings apply to the new selection.
            CheckEncStyleMode();

            bDecoderInit = false;  //ここまで来たらフラグ解除

            // Pairs with SelectAngleUnit setting bInitialize, so that a later selection can load
            // again from here on.
            bInitialize = false;

            return ret;
        }

        /// <summary>
        /// Chooses the clip-list builder for roll encode or normal mode and shows status text
        /// around it. The result tells LoadDecode whether SelectDecodeFile may run.
        /// </summary>
        private bool CreateDecodeInfo(bool bRollEncDecMode)
        {
            bool bCreated = false;
            toolStripStatusLabel1.Text = "Waiting... Create decode information.";
            statusStrip1.Update();

            if (bRollEncDecMode == true)
            {
                bCreated = CreateDecodeInfoRollEncode();
            }
            else
            {
                bCreated = CreateDecodeInfoDefault();
            }

            toolStripStatusLabel1.Text = "Complete.";
            statusStrip1.Update();

            return bCreated;
        }

        /// <summary>
        /// Fills reviewControl1's clip list for one angle unit from the native decode information.
        /// The native calls take the video block ID and a 1-based angle unit number. When no decode
        /// information exists or a listed file is missing, ER_3004 is shown and the method returns
        /// false.
        /// </summary>
        private bool CreateDecodeInfoDefault()
        {
            bool ret = true;
            string FileName = null;

            toolStripStatusLabel1.Text = "Waiting... Create decode information.";
            statusStrip1.Update();

            // The codec text shown by the review comes from the block's class code.
            reviewControl1.m_CodecClass = CommonCtrlLib.ConvertData.GetCodecClassString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_CodecClass);

            // Class 0 shows the short profile string and the level string joined by a slash. Other
            // classes show the MPEG-2 profile-level string.
            if (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_CodecClass == 0)
            {
                string sProfile = CommonCtrlLib.ConvertData.GetShortProfileString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AVCProfile);
                string sLevel = CommonCtrlLib.ConvertData.GetLevelString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AVCLevel);
                reviewControl1.m_Profile = sProfile + "/" + sLevel;

                // The file name is the prefix, then the video block ID padded to three digits,
                // then the 1-based angle unit padded to two. For example, block 5 with angle index
                // 0 gives "00501". Codec class 0 uses .bsf; every other class uses .m2v.
                FileName = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiPath + "\\" +
                    CPareseVencXml.m_ContentName + "\\" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiFilePrefix +
                    CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_VideoBlockID.ToString("00#") + (m_iAngleUnitIndex + 1).ToString("0#") + ".bsf";
            }
            else
            {
                reviewControl1.m_Profile = CommonCtrlLib.ConvertData.GetMPEG2LevelString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_MPEG2ProfileLevel);
                FileName = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiPath + "\\" +
                    CPareseVencXml.m_ContentName + "\\" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiFilePrefix +
                    CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_VideoBlockID.ToString("00#") + (m_iAngleUnitIndex + 1).ToString("0#") + ".m2v";
            }
            // The format ##0.# keeps a decimal only when needed: 8.0 shows as 8 and 0.5 as 0.5.
            reviewControl1.m_MaxBitRate = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_MaxBitRate.ToString("##0.#");
            reviewControl1.m_AvrBitRate = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AverageBitRate.ToString("##0.#");
            reviewControl1.m_iAspectRatio = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AspectRatio;
            reviewControl1.m_iVideoMode = CPareseVencXml.m_VideoMode;

            int DecInfoCount = 0;
            try
            {
                // An exception from the native call, such as a missing native library, is reported
                // as ER_9999 and ends the method with false.
                DecInfoCount = CommonCtrlLibForm.CallUnManagedLib.ECMCreateDecodeInfo(m_VencFileName, m_EncParamFileName, (UInt16)m_iCurrentVideoBlockID, (UInt16)(m_iAngleUnitIndex + 1));
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ("ECMCreateDecodeInfo : " + ex.Message));
                return false;
            }

            // A count of 0 means there is no decode information for this block and angle unit.
            if (DecInfoCount == 0)
            {
                CErrorMessage.Show("ER_3004");
                ret = false;
            }
            else
            {
                // At 0x100 (256) entries or more, the detailed list is deleted and rebuilt with
                // the simple variant. A zero count from that retry is treated as an error.
                if (DecInfoCount >= 0x100)
                {
                    CommonCtrlLibForm.CallUnManagedLib.ECMDeleteDecodeInfo();
                    DecInfoCount = CommonCtrlLibForm.CallUnManagedLib.ECMCreateDecodeInfo_Simple(m_VencFileName, m_EncParamFileName, (UInt16)m_iCurrentVideoBlockID, (UInt16)(m_iAngleUnitIndex + 1));
                    if (DecInfoCount == 0)
                    {
                        CErrorMessage.Show("ER_3004");
                        ret = false;
                        CommonCtrlLibForm.CallUnManagedLib.ECMDeleteDecodeInfo();
                        // The retry's native list is deleted before returning false.
                        return ret;
                    }
                }

                // Running total of frames over the entries read so far, which becomes each clip's
                // start position.
                UInt32 TotalFrameNumber = 0;

                // The previous selection's clip list is cleared before this one is built.
                reviewControl1.InitDecodeInformation();
                reviewControl1.ClearInformationData();
                // String.Replace swaps every occurrence of EncParam.xml in the path, not only the
                // one in the file name.
                reviewControl1.m_SaveGraphXmlFile = m_EncParamFileName.Replace(ENCPARAMXML, "Dec_GraphXmlFile.xml");
                reviewControl1.m_SaveXmlFile = m_EncParamFileName.Replace(ENCPARAMXML, "Dec_XmlFile.xml");

                //Roll Encode Decoding Decode Information Set
                CommonCtrlLibForm.ReviewControl.DecodeInformationData CDecodeInformationData;

                // For a roll encode job the clip list holds one clip over the output file. Its
                // stop position is the summed frame count of all native entries minus 1: entries
                // of 100 and 50 frames give 149.
                if ((CPareseVencXml.m_JobOrder == 7) && (CPareseVencXml.m_JobStatus == 2))  //RollEncode
                {
                    CDecodeInformationData = new CommonCtrlLibForm.ReviewControl.DecodeInformationData();

                    CDecodeInformationData.m_ClipStartPos = 0;
                    CDecodeInformationData.m_DecoderSoureFile = FileName;
                    CDecodeInformationData.m_SourceStartPos = 0;

                    if (File.Exists(FileName) == false)
                    {
                        // In roll encode mode a missing output file stops here with ER_3004 and
                        // the file name.
                        CErrorMessage.Show("ER_3004", " : " + FileName);
                        return false;
                    }

                    long iFrameNum;
                    iFrameNum = 0;
                    for (int i = 0; i < DecInfoCount; i++)
                    {
                        StringBuilder FileName2;
                        CommonCtrlLibForm.CallUnManagedLib.ECM_DECODE_INFO DecodeInfo = new CommonCtrlLibForm.CallUnManagedLib.ECM_DECODE_INFO();
                        // The native call writes the entry's file name into this 512-character
                        // buffer.
                        FileName2 = new StringBuilder(512);
                        CommonCtrlLibForm.CallUnManagedLib.ECMGetDecodeInfo(i, ref DecodeInfo, FileName2);
                        // Only the frame count is used in this branch; the file names written to
                        // the buffer are not read.
                        iFrameNum = iFrameNum + DecodeInfo.FrameNum;
                    }
                    CDecodeInformationData.m_SourceStopPos = iFrameNum - 1;

                    reviewControl1.AddInformationData(CDecodeInformationData);
                }
                else
                {
                    // Each native entry becomes one clip. ClipStartPos is the running total of the
                    // earlier entries, and SourceStopPos is inclusive. Example: 100 frames from
                    // offset 10 followed by 50 frames from offset 0 give a clip at 0 covering
                    // source frames 10 to 109, and a clip at 100 covering source frames 0 to 49.
                    for (int i = 0; i < DecInfoCount; i++)
                    {
                        CDecodeInformationData = new CommonCtrlLibForm.ReviewControl.DecodeInformationData();

                        StringBuilder FileName2;
                        CommonCtrlLibForm.CallUnManagedLib.ECM_DECODE_INFO DecodeInfo = new CommonCtrlLibForm.CallUnManagedLib.ECM_DECODE_INFO();
                        FileName2 = new StringBuilder(512);
                        CommonCtrlLibForm.CallUnManagedLib.ECMGetDecodeInfo(i, ref DecodeInfo, FileName2);
                        // Clip positions follow one another with no gaps, so the last clip ends at
                        // the total frame count minus 1.
                        CDecodeInformationData.m_ClipStartPos = TotalFrameNumber;
                        CDecodeInformationData.m_DecoderSoureFile = FileName2.ToString();
                        CDecodeInformationData.m_SourceStartPos = DecodeInfo.StartFrameOffset;
                        CDecodeInformationData.m_SourceStopPos = DecodeInfo.StartFrameOffset + (DecodeInfo.FrameNum - 1);

                        reviewControl1.AddInformationData(CDecodeInformationData);

                        // The total grows by each entry's frame count, so the next clip starts
                        // right after this one.
                        TotalFrameNumber = TotalFrameNumber + DecodeInfo.FrameNum;

                        // The clip for a file is added before that file's existence is checked.
                        if (File.Exists(FileName2.ToString()) == false)
                        {
                            CErrorMessage.Show("ER_3004", " : " + FileName2.ToString());
                            return false;
                        }
                    }
                }

                // The native list is deleted once every entry has been read.
                CommonCtrlLibForm.CallUnManagedLib.ECMDeleteDecodeInfo();
            }

            toolStripStatusLabel1.Text = "Complete.";
            statusStrip1.Update();

            return ret;
        }

        /// <summary>
        /// Roll encode variant: builds one clip over the set's output file. Its length is the sum
        /// of the native frame counts of every video block with the same SetID, each read for angle
        /// unit 1. The end timecode is then recomputed from the start timecode and the set's total
        /// frames.
        /// </summary>
        private bool CreateDecodeInfoRollEncode()
        {
            bool ret = true;
            string FileName = null;

            // The codec and profile strings are set as in CreateDecodeInfoDefault. Only the output
            // file name differs: it uses the SetID instead of block and angle numbers.
            reviewControl1.m_CodecClass = CommonCtrlLib.ConvertData.GetCodecClassString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_CodecClass);

            if (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_CodecClass == 0)
            {
                string sProfile = CommonCtrlLib.ConvertData.GetShortProfileString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AVCProfile);
                string sLevel = CommonCtrlLib.ConvertData.GetLevelString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AVCLevel);
                reviewControl1.m_Profile = sProfile + "/" + sLevel;

                //SetIDをコード内にて取得してファイル名を編集
                FileName = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiPath + "\\" +
                    CPareseVencXml.m_ContentName + "\\" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiFilePrefix +
                    "_SetID" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_SetID.ToString("0#") + ".bsf";
            }
            else
            {
                reviewControl1.m_Profile = CommonCtrlLib.ConvertData.GetMPEG2LevelString(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_MPEG2ProfileLevel);

                FileName = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiPath + "\\" +
                    CPareseVencXml.m_ContentName + "\\" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_DestiFilePrefix +
                    "_SetID" + CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_SetID.ToString("0#") + ".m2v";
            }
            reviewControl1.m_MaxBitRate = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_MaxBitRate.ToString("##0.#");
            reviewControl1.m_AvrBitRate = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AverageBitRate.ToString("##0.#");
            reviewControl1.m_iAspectRatio = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AspectRatio;
            reviewControl1.m_iVideoMode = CPareseVencXml.m_VideoMode;

            // The clip list is cleared and the Dec_ paths set before the file check, so a missing
            // file leaves the list empty.
            reviewControl1.InitDecodeInformation();
            reviewControl1.ClearInformationData();
            reviewControl1.m_SaveGraphXmlFile = m_EncParamFileName.Replace(ENCPARAMXML, "Dec_GraphXmlFile.xml");
            reviewControl1.m_SaveXmlFile = m_EncParamFileName.Replace(ENCPARAMXML, "Dec_XmlFile.xml");

            //Roll Encode Decoding Decode Information Set
            CommonCtrlLibForm.ReviewControl.DecodeInformationData CDecodeInformationData;

            CDecodeInformationData = new CommonCtrlLibForm.ReviewControl.DecodeInformationData();

            CDecodeInformationData.m_ClipStartPos = 0;
            CDecodeInformationData.m_DecoderSoureFile = FileName;
            CDecodeInformationData.m_SourceStartPos = 0;

            // The output file must exist before any native decode information is created.
            if (File.Exists(FileName) == false)
            {
                CErrorMessage.Show("ER_3004", " : " + FileName);
                return false;
            }

            int DecInfoCount = 0;
            long iFrameNum = 0;
            // Every block sharing this SetID adds its frames, and the selected block is one of
            // them.
            int iSetID = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_SetID;

            for (int i = 0; i < CPareseVencXml.m_NumVideoBlock; i++)
            {
                if (CPareseVencXml.VideoBlock[i].m_SetID == iSetID)
                {
                    // Each block is read for angle unit 1, whatever angle unit is selected.
                    DecInfoCount = CommonCtrlLibForm.CallUnManagedLib.ECMCreateDecodeInfo(m_VencFileName, m_EncParamFileName, (UInt16)CPareseVencXml.VideoBlock[i].m_VideoBlockID, 1);
                    if (DecInfoCount == 0)
                    {
                        // A block with no decode information aborts the whole set with ER_3004.
                        CErrorMessage.Show("ER_3004");
                        CommonCtrlLibForm.CallUnManagedLib.ECMDeleteDecodeInfo();
                        return false;
                    }

                    for (int j = 0; j < DecInfoCount; j++)
                    {
                        StringBuilder DecoderSoreceFileName;
                        CommonCtrlLibForm.CallUnManagedLib.ECM_DECODE_INFO DecodeInfo = new CommonCtrlLibForm.CallUnManagedLib.ECM_DECODE_INFO();
                        DecoderSoreceFileName = new StringBuilder(512);
                        CommonCtrlLibForm.CallUnManagedLib.ECMGetDecodeInfo(j, ref DecodeInfo, DecoderSoreceFileName);
                        iFrameNum = iFrameNum + DecodeInfo.FrameNum;
                    }

                    // Each block's native list is deleted before the next block creates its own.
                    CommonCtrlLibForm.CallUnManagedLib.ECMDeleteDecodeInfo();
                }
            }

            // The set's total frames come from the parser, apart from iFrameNum. The total sets
            // the end timecode, while iFrameNum sets the clip's stop position.
            UInt64 SetTotalFrame = CPareseVencXml.m_SetTotalFrame(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_SetID);
            // Example: a start frame of 1000 and a set total of 500 give end frame 1500. This is
            // converted back to a timecode, and the duration is then recomputed.
            UInt64 iEndFrame = CommonCtrlLib.CommonFunc.TimeToFrame(CVideoConfigManage_Class.m_sStartTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat) + SetTotalFrame;
            CVideoConfigManage_Class.m_sEndTimeCode = CommonCtrlLib.CommonFunc.FrameToTime(iEndFrame, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
            CVideoConfigManage_Class.getm_Duration();

            // Example: blocks of 300 and 200 frames give a stop position of 499.
            CDecodeInformationData.m_SourceStopPos = iFrameNum - 1;

            reviewControl1.AddInformationData(CDecodeInformationData);

            return ret;
        }

        /// <summary>
        /// Rebuilds listView_JumpList from two files. JumpItemList.xml supplies data class 0, and
        /// JumpItemListCust.xml supplies data class 1. m_iDataIndex is the entry's position in its
        /// own file's display list, which delete uses to find the entry again. The .lst file is
        /// reread on every call, so a changed visibility setting takes effect on the next rebuild.
        /// Any exception is reported with ER_9999.
        /// </summary>
        private void SetJumpListData()
        {
            try
            {
                // Cleared first, so entries from an earlier call or an earlier selection do not
                // remain.
                CSortJumpItemDataList.Clear();

                int iIndex;
                // A file that cannot be read is skipped without an error, and the list is built
                // from the other file alone.
                if (CParseJumpList.ReadJumpItemList(CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\JumpItemList.xml"))
                {

                    CParseJumpList.m_iVideoBlockID = m_iCurrentVideoBlockID;
                    CParseJumpList.m_iAngleUnitIndex = m_iCurrentAngleUnitIndex;
                    // The display list is built after the block ID and angle index are set on the
                    // parser, and the loop below reads its result, m_DispJumpItemDataList.
                    CParseJumpList.SetDispJumpItemListData();

                    iIndex = 0;
                    foreach (CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData jid in CParseJumpList.m_DispJumpItemDataList)
                    {
                        CustomizeClassLib.JumpListManage.SortData sortData = new CustomizeClassLib.JumpListManage.SortData();
                        sortData.m_JumpListData = jid;
                        sortData.m_iDataClass = 0;
                        sortData.m_iDataIndex = iIndex;
                        CSortJumpItemDataList.Add(sortData);
                        iIndex++;
                    }
                }

                if (CParseJumpListCust.ReadJumpItemList(CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\JumpItemListCust.xml"))
                {
                    CParseJumpListCust.m_iVideoBlockID = m_iCurrentVideoBlockID;
                    CParseJumpListCust.m_iAngleUnitIndex = m_iCurrentAngleUnitIndex;
                    CParseJumpListCust.SetDispJumpItemListData();

                    iIndex = 0;
                    foreach (CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData jid in CParseJumpListCust.m_DispJumpItemDataList)
                    {
                        CustomizeClassLib.JumpListManage.SortData sortData = new CustomizeClassLib.JumpListManage.SortData();
                        sortData.m_JumpListData = jid;
                        sortData.m_iDataClass = 1;
                        sortData.m_iDataIndex = iIndex;
                        CSortJumpItemDataList.Add(sortData);
                        iIndex++;
                    }
                }

                //TimeCode順に並び換え
                TimeCodeComparer oTimeCodeComparer = new TimeCodeComparer();
                // Entries with an offset frame are ordered by offset; entries whose offset is -1
                // are ordered by timecode text (see TimeCodeComparer).
                CSortJumpItemDataList.Sort(oTimeCodeComparer);

                // Becomes true at the first classification 16 entry in sorted order and stays true
                // for the rest of the pass.
                bool bCheckKeyFrame = false;
                List<int> Classification0CountList = new List<int>();
                // This pass does two things. Classification 15 entries are moved to the top of the
                // list. Classification 0 entries that come after a classification 16 entry are
                // collected for removal below.
                for (int i = 0; i < CSortJumpItemDataList.Count; i++)
                {
                    //Flag
                    if (CSortJumpItemDataList[i].m_JumpListData.m_iClassification == 15)
                    {
                        if (i != 0)
                        {
                            CustomizeClassLib.JumpListManage.SortData WorkData = new CustomizeClassLib.JumpListManage.SortData();
                            WorkData = CSortJumpItemDataList[i];
                            CSortJumpItemDataList.RemoveAt(i);
                            CSortJumpItemDataList.Insert(0, WorkData);
                        }
                    }

                    //対象データが16以降で0
                    if ((bCheckKeyFrame == true) && (CSortJumpItemDataList[i].m_JumpListData.m_iClassification == 0))
                    {
                        // Indices are inserted at the front, so the list runs from highest to
                        // lowest. Removing in that order keeps the indices that are still pending
                        // valid. Example: hits at 5 and 9 are stored as 9, 5.
                        Classification0CountList.Insert(0, i);
                    }

                    if (CSortJumpItemDataList[i].m_JumpListData.m_iClassification == 16)
                    {
                        bCheckKeyFrame = true;
                    }
                }

                //同一時間码データが2つ存在する場合、16以降のデータを削除
                try
                {
                    foreach (int iIndex2 in Classification0CountList)
                    {
                        CSortJumpItemDataList.RemoveAt(iIndex2);
                    }
                }
                catch
                {
                }

                // Used only to turn classification and value into the Mode and Value column text.
                CustomizeClassLib.JumpListManage oJump = new CustomizeClassLib.JumpListManage();

                // Old rows are removed; the rows added below carry their SortData in Tag.
                listView_JumpList.Items.Clear();

                int iCount = 0;
                string FileName = CPareseVencXml.GetInterPathFullName() + "\\" + CPareseVencXml.m_ContentName + ".lst";
                //JumpList設定情報の上書き
                if (File.Exists(FileName) == true)
                {
                    if (CParseJumpListSetting.Read(FileName) == true)
                    {
                        ShowJumpListDataString = CParseJumpListSetting.m_JumpList;
                    }
                }

                if (CSortJumpItemDataList != null)
                {
                    for (int i = 0; i < CSortJumpItemDataList.Count; i++)
                    {
                        // ShowJumpListDataString holds one digit per classification, with position
                        // j standing for classification j. A 0 hides that classification: "1101"
                        // hides classification 2. Classifications at or beyond the string's length
                        // are always shown. A non-digit character throws FormatException, and the
                        // outer catch reports it.
                        bool bAdd = true;
                        //JumpList設定確認
                        for (int j = 0; j < ShowJumpListDataString.Length; j++)
                        {
                            string Workstring;
                            Workstring = ShowJumpListDataString.Substring(j, 1);
                            if ((Convert.ToInt16(Workstring) == 0) &&
                                (CSortJumpItemDataList[i].m_JumpListData.m_iClassification == j))
                            {
                                bAdd = false;
                            }
                        }

                        if (bAdd == true)
                        {
                            // The row is added whole, because a column sort set earlier moves
                            // each added row at once.
                            ListViewItem oItem = new ListViewItem(CSortJumpItemDataList[i].m_JumpListData.m_Time_code);
                            // Tag holds the SortData, so edit and delete can recover the entry's
                            // source file and index from the row alone.
                            oItem.Tag = CSortJumpItemDataList[i];
                            string sClassification = oJump.GetClassificationString(CSortJumpItemDataList[i].m_JumpListData.m_iClassification,
                                CSortJumpItemDataList[i].m_JumpListData.m_Value);
                            oItem.SubItems.Add(sClassification);
                            string sValue = oJump.GetCustomizeValue(CSortJumpItemDataList[i].m_JumpListData.m_iClassification,
                                CSortJumpItemDataList[i].m_JumpListData.m_Value);
                            oItem.SubItems.Add(sValue);
                            oItem.SubItems.Add(CSortJumpItemDataList[i].m_JumpListData.m_Memo);
                            listView_JumpList.Items.Add(oItem);
                            // iCount counts only rows actually shown, so a list whose entries are
                            // all hidden counts as empty.
                            iCount++;
                        }
                    }
                }

                // The first row is selected whenever the list is not empty. The context menu is
                // enabled only in that case.
                if (iCount > 0)
                {
                    contextMenuStrip_JumpList.Enabled = true;
                    // Selecting a row raises SelectedIndexChanged, which highlights it and shows
                    // its memo as a tooltip.
                    listView_JumpList.Items[0].Selected = true;
                }
                else
                {
                    // With no rows, the Edit and Delete context menu is disabled.
                    contextMenuStrip_JumpList.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", (ex.Message + this.Name));
            }
        }

        //CustomizeGraph GraphEnalble関数
        public void EnableGraphFunc(bool bEnable)
        {
            // Turns every control that edits customize data or moves through the clip on or off
            // together. It is called with false for roll encode decoding.
            customizeGraph1.GraphEnable(bEnable);
            listView_JumpList.Enabled = bEnable;
            jumpControl1.Enabled = bEnable;
            customizeDataToolStripMenuItem.Enabled = bEnable;
            encodeToolStripMenuItem.Enabled = bEnable;
            informationToolStripMenuItem.Enabled = bEnable;
            optionToolStripMenuItem.Enabled = bEnable;
            logToolStripMenuItem.Enabled = bEnable;
            // Prev, Next and source selection on the review control follow the same switch as the
            // graph.
            reviewControl1.button_Prev.Enabled = bEnable;
            reviewControl1.button_Next.Enabled = bEnable;
            reviewControl1.comboBox_SelectSource.Enabled = bEnable;

            reviewControl1.button_Mark.Enabled = bEnable;   //CustomizeGraph も Mark追加を要求しているが、Controlはデコーダから実行するので
                                                            // ここだけ伝達しておく。
            //選択できないときは、とりあえずMarkを選択できないようにも
        }

        /// <summary>
        /// Highlights one row with the same color the selection handler uses.
        /// </summary>
        public void SelectListView(int index)
        {
            setColorListView(index, SystemColors.ControlLight);
        }

        private void setColorListView(int i, System.Drawing.Color color)
        {
            // Items throws ArgumentOutOfRangeException for an index outside the list.
            listView_JumpList.Items[i].BackColor = color;
        }

        /// <summary>
        /// InitEncodeManager_Cust returns 0 on failure. In that case the timer never starts, so
        /// ShowData does not run and the tree stays empty.
        /// </summary>
        private void CustomizeReview_Load(object sender, EventArgs e)
        {
            // The native encode manager must start before anything else. If it does not, ER_3005
            // is shown and the form stays up without data.
            if (CommonCtrlLib.CallUnManagedLib.InitEncodeManager_Cust() == 0)
            {
                CErrorMessage.Show("ER_3005");
                return;
            }
            // ShowData is deferred to the first 200 ms tick, which comes after Load has returned.
            timer1.Enabled = true;
            timer1.Interval = 200;
            // ShowData runs on the first tick only, because timer1_Tick checks and clears this
            // flag.
            m_bShowData = true;
        }

        /// <summary>
        /// Runs once. It builds the project tree, loads the access points for the current video
        /// block, and disposes the timer.
        /// </summary>
        private void ShowData()
        {
            try
            {
                if (CPareseVencXml != null)
                {
                    // Filling the tree is what lets the user pick a node, and picking one runs
                    // LoadGraphData.
                    SetProjectTreeView();
                }

                // A new instance replaces the earlier one, and its list is filled before
                // CheckAccessPointButton can use it.
                CAccessPointData = new AccessPointData();
                CAccessPointData.m_CParseVencXml = CPareseVencXml;
                // m_iCurrentVideoBlockIndex is still 0 here unless a node has already been
                // selected, so this usually loads the first block's access points.
                CAccessPointData.SetAccessPointFrame(m_iCurrentVideoBlockIndex);
                // Prev starts disabled, and Next is enabled only when at least one access point
                // exists.
                if (CAccessPointData.m_AccessPointDataList.Count > 0)
                {
                    reviewControl1.SetAccessPointButton(false, true);
                }
                else
                {
                    reviewControl1.SetAccessPointButton(false, false);
                }
                timer1.Enabled = false;
                // Disposing the timer ends its one-shot use, so timer1_Tick is not raised again.
                timer1.Dispose();
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ("ssss" + ex.Message + this.Name));
            }
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosing, which asks for confirmation.
            this.Close();
        }

        /// <summary>
        /// Edits the selected row through JumpItemEdit and writes the result back to the file its
        /// data class came from. The entry stored on the row is the one edited.
        /// When several rows are selected, the last one wins.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iDataClass = 0;
            CustomizeClassLib.JumpItemEdit oJumpItemEdit = new CustomizeClassLib.JumpItemEdit();
            ListView.SelectedIndexCollection SelectedIndices = listView_JumpList.SelectedIndices;
            bool bSelected = false;

            // The inner loop only locates the row whose index equals the selected one, then takes
            // that row's Tag and data class.
            foreach (int iIndex in SelectedIndices)
            {
                for (int i = 0; i < listView_JumpList.Items.Count; i++)
                {
                    if (i == iIndex)
                    {
                        oJumpItemEdit.m_EditSortData = (CustomizeClassLib.JumpListManage.SortData)listView_JumpList.Items[iIndex].Tag;
                        iDataClass = oJumpItemEdit.m_EditSortData.m_iDataClass;
                        bSelected = true;
                        break;
                    }
                }
            }
            if (bSelected == false)
            {
                return;
            }

            // The dialog edits m_EditSortData, and the write-back below follows once the dialog
            // closes.
            oJumpItemEdit.ShowDialog();
            if (iDataClass == 0)
            {
                // A false return is shown as ER_3006, and the file is not written.
                if (CParseJumpList.UpdateJumpListData(oJumpItemEdit.m_EditSortData.m_JumpListData))
                {
                    CParseJumpList.WriteJumpItemList(CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\JumpItemList.xml");
                }
                else
                {
                    CErrorMessage.Show("ER_3006");
                }
            }
            else
            {
                if (CParseJumpListCust.UpdateJumpListData(oJumpItemEdit.m_EditSortData.m_JumpListData))
                {
                    CParseJumpListCust.WriteJumpItemList(CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\JumpItemListCust.xml");
                }
                else
                {
                    CErrorMessage.Show("ER_3006");
                }
            }
            // Both files are reread so that the row shows the saved values.
            SetJumpListData();
        }

        /// <summary>
        /// Only entries from JumpItemListCust.xml can be deleted. Reaching a class 0 entry shows
        /// ER_3007 and stops, and deletions already written stay in place. Entries are removed by
        /// their time code.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Data is deleted.  Are you sure?", "BAE-VX1000", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                        System.Windows.Forms.MessageBoxIcon.Question,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                // Each selected row is handled in turn, and each deletion is written to the file
                // at once.
                ListView.SelectedIndexCollection SelectedIndices = listView_JumpList.SelectedIndices;
                foreach (int iIndex in SelectedIndices)
                {
                    for (int i = 0; i < listView_JumpList.Items.Count; i++)
                    {
                        if (i == iIndex)
                        {
                            CustomizeClassLib.JumpListManage.SortData oSortData = (CustomizeClassLib.JumpListManage.SortData)listView_JumpList.Items[iIndex].Tag;
                            if (oSortData.m_iDataClass == 0)
                            {
                                CErrorMessage.Show("ER_3007");
                                return;
                            }
                            // m_iDataIndex is the row's position in the user parser's display list
                            // from the last SetJumpListData, so that list must not have been
                            // rebuilt since.
                            CParseJumpListCust.DeleteUserAddData(CParseJumpListCust.m_DispJumpItemDataList[oSortData.m_iDataIndex].m_Time_code);
                            CParseJumpListCust.WriteJumpItemList(CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName + "\\JumpItemListCust.xml");
                        }
                    }
                }
                SetJumpListData();
                // The graph's scale is redrawn after the list is rebuilt.
                customizeGraph1.RefreshScaleGraph();
            }
        }

        /// <summary>
        /// Highlights selected rows, returns the others to the window color, and shows the memo
        /// column as a tooltip. Each pass over a selected index recolors the whole list, so with
        /// several rows selected only the last remains highlighted.
        /// </summary>
        private void listView_JumpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection SelectedIndices = listView_JumpList.SelectedIndices;
            foreach (int iIndex in SelectedIndices)
            {
                for (int i = 0; i < listView_JumpList.Items.Count; i++)
                {
                    if (i == iIndex)
                    {
                        setColorListView(i, SystemColors.ControlLight);
                        toolTip_JumpList.SetToolTip(listView_JumpList, "Memo : " + listView_JumpList.Items[iIndex].SubItems[3].Text);
                    }
                    else
                    {
                        setColorListView(i, SystemColors.Window);
                    }
                }
            }
        }

        private void listView_JumpList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is attached on the first click, so the list keeps SetJumpListData's order
            // until a header is clicked.
            listView_JumpList.ListViewItemSorter = CListViewSorter;
            CListViewSorter.Column = e.Column;
            listView_JumpList.Sort();
        }

        /// <summary>
        /// Queues this venc file for encoding in the job list, then closes the form without the
        /// exit prompt. A job for the same file with process id "0" or "1" is reset in place;
        /// otherwise a new job is appended. If reading or writing the job list fails, an error is
        /// shown and the form stays open.
        /// </summary>
        private void entry_Encode_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null or blank venc file name stops here with ER_3008.
            if (m_VencFileName == null)
            {
                CErrorMessage.Show("ER_3008");
                return;
            }
            if (m_VencFileName.Trim().Length == 0)
            {
                CErrorMessage.Show("ER_3008");
                return;
            }
            try
            {
                // The job list path comes from the ini.
                string sJobListFile = BAEVX1000.CParseIni.m_Job_List_filename;
                CommonCtrlLib.ParseJobList oParseJobList = new CommonCtrlLib.ParseJobList();
                if (oParseJobList.ReadjobListFile(sJobListFile))
                {
                    int iIndex = 0;
                    bool bFind = false;
                    foreach (CommonCtrlLib.ParseJobList.JobListData JobData in oParseJobList.JobListDataList)
                    {
                        // String.CompareTo is culture-sensitive and case-sensitive.
                        if (m_VencFileName.CompareTo(JobData.m_VENC_filename) == 0)
                        {
                            // A match counts only when its process id is 0 or 1. A matching job
                            // with any other id leads to a new entry being added.
                            if ((JobData.m_Process_id == "0") || (JobData.m_Process_id == "1"))
                            {
                                bFind = true;
                                break;
                            }
                        }
                        // iIndex tracks JobData's position in JobListDataList, so a matching job
                        // can be updated in place.
                        iIndex++;
                    }

                    if (bFind == true)
                    {
                        // The found job is reset to status 0 and process id 1, and its times are
                        // replaced by - placeholders.
                        oParseJobList.JobListDataList[iIndex].m_Status = "0";
                        oParseJobList.JobListDataList[iIndex].m_Process_id = "1";
                        oParseJobList.JobListDataList[iIndex].m_Registration_time = "-";
                        oParseJobList.JobListDataList[iIndex].m_Start_time = "-";
                        oParseJobList.JobListDataList[iIndex].m_End_time = "-";
                        oParseJobList.JobListDataList[iIndex].m_Processing_time = "-";
                    }
                    else
                    {
                        CommonCtrlLib.ParseJobList.JobListData NewJobData = new CommonCtrlLib.ParseJobList.JobListData();
                        NewJobData.m_Status = "0";
                        NewJobData.m_Process_id = "1";
                        NewJobData.m_VENC_filename = m_VencFileName;
                        NewJobData.m_Registration_time = "-";
                        NewJobData.m_Start_time = "-";
                        NewJobData.m_End_time = "-";
                        NewJobData.m_Processing_time = "-";
                        CommonCtrlLib.ParseJobList.JobListDataList_List NewJobDataList = new CommonCtrlLib.ParseJobList.JobListDataList_List();
                        NewJobDataList.m_JobListData = NewJobData;
                        // A new job goes into JobListDataListEncode rather than JobListDataList,
                        // and m_AddDataCode is set to 1 before writing.
                        oParseJobList.JobListDataListEncode.Add(NewJobDataList);
                        oParseJobList.m_AddDataCode = "1";
                    }

                    if (oParseJobList.WritejobListFile(sJobListFile))
                    {
                        // The project monitor window is shown with Encode after a successful
                        // write.
                        CommonCtrlLib.CommonFunc.ShowProjectMonitorWindow("Encode");
                    }
                    else
                    {
                        CErrorMessage.Show("ER_3009");
                        return;
                    }
                }
                else
                {
                    CErrorMessage.Show("ER_3010");
                    return;
                }
                // Clearing b_ShowClosMessage makes FormClosing take its no-prompt path, which sets
                // the flag back to true.
                b_ShowClosMessage = false;
                // The form closes only after the job list has been written.
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception is shown as its message, and the form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        private void listView_JumpList_DoubleClick(object sender, EventArgs e)
        {
            // With several rows selected the last one's timecode is used, taken from the first
            // column.
            string sTimeCode = null;
            ListView.SelectedIndexCollection SelectedIndices = listView_JumpList.SelectedIndices;
            foreach (int iIndex in SelectedIndices)
            {
                for (int i = 0; i < listView_JumpList.Items.Count; i++)
                {
                    if (i == iIndex)
                    {
                        sTimeCode = listView_JumpList.Items[iIndex].SubItems[0].Text;
                        break;
                    }
                }
            }
            JumpTimeCode_Review(sTimeCode);
            // The graph is moved whatever JumpTimeCode_Review returned.
            customizeGraph1.JumpSpecifiedTime(sTimeCode, true);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            // m_bShowData is cleared before ShowData runs, so a second tick cannot call it again.
            if (m_bShowData == true)
            {
                m_bShowData = false;
                ShowData();
            }
        }

        private void jumpListSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is given the per-content .lst path, the same file the constructor reads.
            CustomizeClassLib.JumpListSetting oJumpListSetting = new CustomizeClassLib.JumpListSetting();
            oJumpListSetting.m_JumpListSettingFile = CPareseVencXml.GetInterPathFullName() + "\\" + CPareseVencXml.m_ContentName + ".lst";
            oJumpListSetting.ShowDialog();
            // The dialog is given the .lst path that SetJumpListData rereads here.
            SetJumpListData();
        }

        private void retakeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Retake fixes the customization, so the user must confirm, and Cancel is the default
            // button.
            string Message = "When Retake Setting is done, customizing information is fixed. It becomes impossible even for the encode completion to do other customizing.";
            if (MessageBox.Show(Message, "BAE-VX1000", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            System.Windows.Forms.MessageBoxIcon.Question,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                InputRetakeInformation oInputRetakeInformation = new InputRetakeInformation();
                // The static tree-node selection shared by all windows is cleared before the
                // dialog opens.
                CSelectedSourceTreeNode.m_SelectedTreeNode = null;

                // The dialog receives the form's configuration, parser, file name and selection,
                // and the graph's CDM data.
                oInputRetakeInformation.m_OrgCVideoConfigManage_Class = CVideoConfigManage_Class;
                oInputRetakeInformation.m_StartTC = CVideoConfigManage_Class.m_sStartTimeCode;
                oInputRetakeInformation.m_EndTC = CVideoConfigManage_Class.m_sEndTimeCode;
                oInputRetakeInformation.m_CParseVencXml = CPareseVencXml;
                oInputRetakeInformation.m_VencXmlFileName = m_VencFileName;
                oInputRetakeInformation.m_iVideoBlockIndex = m_iCurrentVideoBlockIndex;
                oInputRetakeInformation.m_iAngleUnitIndex = m_iCurrentAngleUnitIndex;
                oInputRetakeInformation.m_CDM = customizeGraph1.GetCDMData();
                oInputRetakeInformation.ShowDialog();
                if (oInputRetakeInformation.DialogResult == DialogResult.OK)
                {
                    // On OK the venc file is reread before the retake frame range is applied to
                    // the graph.
                    CPareseVencXml.ReadVencXml(m_VencFileName);
                    // The dialog's start and end frame offsets are passed to the graph.
                    customizeGraph1.RetakeSetting(oInputRetakeInformation.m_RetakeStartFrameOffset,oInputRetakeInformation.m_RetakeEndFrameOffset);
                }
            }
        }

        private void encodeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonCtrlLibForm.SegmentInfoView SegInfoPage = new CommonCtrlLibForm.SegmentInfoView();
            // The segment-info manager is closed after the dialog, whatever Init returned.
            CommonCtrlLib.CallUnManagedLib.InitEncodeManager_SegInfo();
            // The segment view is shown only when Init returns 0.
            if (SegInfoPage.Init(m_VencFileName) == 0)
            {
                SegInfoPage.ShowDialog();
            }
            CommonCtrlLib.CallUnManagedLib.CloseEncodeManager_SegInfo();
        }

        /// <summary>
        /// Configures and starts the native decoder over the given source files for preview in
        /// reviewControl1's view panel. The three lists are parallel: entry i of each describes the
        /// same source. A single source uses the common decoder type; several sources use the mixed
        /// type, with one CL parameter set per source. A missing source file or a failed native
        /// step shows an error and returns false. m_bDecInit is set only after InitDecoder
        /// succeeds.
        /// </summary>
        public bool DecodeInit(List<string> SinfFileNameList, List<string> StartTimeCodeList, List<string> EndTimeCodeList, int iRenderder)
        {
            bool ret = true;
            int iMultiViewMode = 1;

            CDecodeManager.m_Preview_PlayButton = reviewControl1.button_Play;
            CDecodeManager.m_Preview_StepFowardButton = reviewControl1.button_Forward;
            CDecodeManager.m_Preview_StepReverseButton = reviewControl1.button_Backward;
            CDecodeManager.m_Preview_PrevButton = reviewControl1.button_Prev;
            CDecodeManager.m_Preview_NextButton = reviewControl1.button_Next;
            CDecodeManager.m_Preview_JumpButton = jumpControl1.m_Button_Jump;
            CDecodeManager.m_Preview_TopButton = reviewControl1.button_Top;
            CDecodeManager.m_Preview_EndButton = reviewControl1.button_Last;

            // Offsets, source mode and timecode settings are reset from the current configuration.
            // The offsets are set again below, and source mode ends at 1.
            CDecodeManager.m_iOffsetStartFrame = 0;
            CDecodeManager.m_iOffsetDiffFrame = 0;
            CDecodeManager.m_iSourceMode = 0;
            CDecodeManager.m_TimeCodeFormat = CVideoConfigManage_Class.m_iTimeCodeFormat;
            CDecodeManager.m_FrameRateValue = CVideoConfigManage_Class.m_iFrameRateValue;
            CDecodeManager.m_StartTC = CVideoConfigManage_Class.m_sStartTimeCode;
            CDecodeManager.m_EndTC = CVideoConfigManage_Class.m_sEndTimeCode;
            //[SetPreview]
            CDecodeManager.m_iOffsetStartFrame = 0;
            CDecodeManager.m_iOffsetDiffFrame = 0;
            int iOffsetStartFrameNum = 0;
            int iOffsetDiffFrameNum = 0;
            // Source mode ends up as 1 and access-point use is off for this decoder.
            CDecodeManager.m_iSourceMode = 1;
            CDecodeManager.m_bAccessPoint = false;
            // A new one-element control array replaces the previous one on every call.
            InitCtrl = new CommonCtrlLib.CommonData.DecInitCtrl[1];
            long iSourceStartFrame = 0;
            // Default range values, recomputed inside the try before use.
            long iSourceEndFrame = -1;

            try
            {
                // The state is Init and the view panel is disabled while the decoder is
                // configured. The panel is re-enabled once the parameters are accepted.
                CDecodeManager.m_iState = CommonCtrlLib.DecodeManager.DecCtlState.Init;
                reviewControl1.m_Panel_View.Enabled = false;

                FileInfo FileCheck;
                List<string> SourceFileName = new List<string>();
                List<string> SourceFileStartTimeCode = new List<string>();
                List<string> SourceFileEndTimeCode = new List<string>();
                List<int> SourceFileStartFrameNum = new List<int>();
                for (int i = 0; i < SinfFileNameList.Count; i++)
                {
                    CommonCtrlLib.ParseSinfXml m_CParseSinfXml = new CommonCtrlLib.ParseSinfXml();
                    // Each sinf file names its source file, start and end timecodes and start
                    // frame number. A missing source file stops the setup with ER_3013.
                    m_CParseSinfXml.ReadSinfXml(SinfFileNameList[i]);
                    FileCheck = new FileInfo(m_CParseSinfXml.m_SourceFileName);
                    if (FileCheck.Exists == false)
                    {
                        CErrorMessage.Show("ER_3013", "File name : " + m_CParseSinfXml.m_SourceFileName);
                        return false;
                    }

                    SourceFileName.Add(m_CParseSinfXml.m_SourceFileName);
                    SourceFileStartTimeCode.Add(m_CParseSinfXml.m_StartTimeCode);
                    SourceFileEndTimeCode.Add(m_CParseSinfXml.m_EndTimeCode);
                    SourceFileStartFrameNum.Add(m_CParseSinfXml.m_StartFrameNum);
                    if (i == 0)
                    {
                        // Only the first source's start frame number sets the decoder's overall
                        // offset.
                        iOffsetStartFrameNum = m_CParseSinfXml.m_StartFrameNum;
                    }
                }

                SourceFileList = new SourceFileInformation[SourceFileName.Count];
                SourceInfoList = new SourceInfomation[SourceFileName.Count];
                for (int i = 0; i < SourceFileName.Count; i++)
                {
                    SourceFileList[i].m_SourceFileName = SourceFileName[i];
                    // Each source starts at the frame gap from the file's own start timecode to
                    // the used start timecode, plus the file's start frame number. It stops at
                    // that start plus the used length. Example at 24 fps: a file starting at
                    // 01:00:00:00 at frame 0, used from 01:00:01:00 for 10 s, gives 24 to 264.
                    long DiffFrame1 = (long)CommonCtrlLib.CommonFunc.DiffFrame(SourceFileStartTimeCode[i], StartTimeCodeList[i], CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                    long DiffFrame2 = (long)CommonCtrlLib.CommonFunc.DiffFrame(StartTimeCodeList[i], EndTimeCodeList[i], CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                    SourceInfoList[i].m_n64StartPos = DiffFrame1 + SourceFileStartFrameNum[i];
                    SourceInfoList[i].m_n64StopPos = SourceInfoList[i].m_n64StartPos + DiffFrame2;

                    if (i == 0)
                    {
                        // Likewise, only the first source's gap sets the overall offset
                        // difference.
                        iOffsetDiffFrameNum = (int)DiffFrame1;
                        //差分フレーム数
                    }
                }

                // The decoder's overall range begins at the first source's start and covers
                // m_TotalFrame frames. Example: start 24 with 240 total frames ends at 263.
                iSourceStartFrame = iOffsetStartFrameNum + iOffsetDiffFrameNum;
                // CDecodeManager.m_TotalFrame must already hold the clip length, since it fixes
                // the end of the range.
                iSourceEndFrame = iSourceStartFrame + (int)(CDecodeManager.m_TotalFrame - 1);

                if (SourceFileName.Count == 1)
                {
                    // Only a single source records its offsets in CDecodeManager. With several
                    // sources they stay at the 0 set above.
                    CDecodeManager.m_iOffsetStartFrame = iOffsetStartFrameNum;
                    CDecodeManager.m_iOffsetDiffFrame = iOffsetDiffFrameNum;

                    // The single-source path uses the common decoder type with that source's file
                    // and the overall range.
                    if (CallUnManagedLib.SetParamDecoder(iSourceStartFrame, iSourceEndFrame, SourceFileName[0], iRenderder,
                        CommonCtrlLib.DecodeManager.CDC_TYPE.DEC_COMMON, iMultiViewMode) == false)
                    {
                        CErrorMessage.Show("ER_3014", "Normal decode mode");
                        return false;
                    }
                }
                else
                {
                    // The mixed decoder gets one CL parameter set per source, each with its own
                    // start, stop and file.
                    CallUnManagedLib.CreateCLParam(SourceFileName.Count);
                    for (int i = 0; i < SourceFileName.Count; i++)
                    {
                        CallUnManagedLib.SetCLParam(i, (ulong)SourceInfoList[i].m_n64StartPos, (ulong)SourceInfoList[i].m_n64StopPos, SourceFileList[i].m_SourceFileName);
                    }
                    // The mixed call still passes the first file and the overall range.
                    if (CallUnManagedLib.SetParamDecoder(iSourceStartFrame, iSourceEndFrame, SourceFileName[0], iRenderder, 
                        CommonCtrlLib.DecodeManager.CDC_TYPE.DEC_MIXED, iMultiViewMode) == false)
                    {
                        CErrorMessage.Show("ER_3014", "Normal decode mode");
                        return false;
                    }
                }

                // The panel is re-enabled and its Handle read before SetPreviewInfo. Reading
                // Handle creates the window handle if it does not exist yet.
                reviewControl1.m_Panel_View.Enabled = true;
                InitCtrl[0].m_hWnd = reviewControl1.m_Panel_View.Handle;

                // The preview rectangle is read from reviewControl1 after SetPreviewLocation and
                // copied into the control record.
                reviewControl1.SetPreviewLocation();
                InitCtrl[0].m_iTop = reviewControl1.m_iTop;
                InitCtrl[0].m_iBottom = reviewControl1.m_iBottom;
                InitCtrl[0].m_iLeft = reviewControl1.m_iLeft;
                InitCtrl[0].m_iRight = reviewControl1.m_iRight;

                if (SourceFileName.Count == 1)
                {
                    // The preview type matches the decoder type chosen above: common for one
                    // source, mixed for several.
                    if (CallUnManagedLib.SetPreviewInfo(ref InitCtrl[0], CommonCtrlLib.DecodeManager.CDC_TYPE.DEC_COMMON, iMultiViewMode) == false)
                    {
                        CErrorMessage.Show("ER_3014", "Normal decode mode");
                        return false;
                    }
                }
                else
                {
                    if (CallUnManagedLib.SetPreviewInfo(ref InitCtrl[0], CommonCtrlLib.DecodeManager.CDC_TYPE.DEC_MIXED, iMultiViewMode) == false)
                    {
                        CErrorMessage.Show("ER_3014", "Normal decode mode");
                        return false;
                    }
                }

                // The state change comes before InitDecoder, and m_bDecInit is set only after
                // InitDecoder succeeds. The later TermDecoder calls check m_bDecInit.
                CDecodeManager.ChangeState();
                // A false return shows ER_3015 and leaves m_bDecInit false.
                if (CallUnManagedLib.InitDecoder() == false)
                {
                    CErrorMessage.Show("ER_3015");
                    return false;
                }

                CDecodeManager.m_bDecInit = true;

                // Playback resumes at the frame recorded by reviewControl1 rather than at the top.
                CDecodeManager.JumpFrame(reviewControl1.m_iChangeJumpFrame);
            }
            catch (Exception ex)
            {
                // Any exception is reported as ER_9999 with the form name, and the method returns
                // false.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
                ret = false;

            }
            return ret;
        }

        /// <summary>
        /// Undoes LdecDecode's menu changes. It restores the secondary-video enabled state saved
        /// there and hides the Source Data item.
        /// </summary>
        private void ResetLdecDecoder()
        {
            if (CDecodeManager.m_bDecInit == true)
            {
                // TermDecoder runs only if the decoder was started, and the flag is cleared with
                // it.
                CallUnManagedLib.TermDecoder();
                CDecodeManager.m_bDecInit = false;
            }
            // Full screen, SDI field, setup and reset are re-enabled, Source Data is disabled and
            // hidden again, and the follow option is enabled.
            toolStripButton1.Enabled = true;
            forceSDIFieldToolStripMenuItem.Enabled = true;
            forceSecondaryVideoToolStripMenuItem.Enabled = m_bBackUp_forceSecondaryVideoToolStripMenuItem;   //元に戻す
            setupToolStripMenuItem.Enabled = true;
            resetToolStripMenuItem.Enabled = true;
            sourceDataToolStripMenuItem.Enabled = false;
            sourceDataToolStripMenuItem.Visible = false;
            moveToCurrentTimeLineToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Restarts the source-data decoder for the current angle unit using m_iRenderer. Menus
        /// that conflict with it are disabled while it runs. On failure the decoder is terminated
        /// and the user is sent back to source selection.
        /// </summary>
        private void LdecDecode()
        {
            List<string> m_SinfFileNameList = new List<string>();
            List<string> m_StartTimeCodeList = new List<string>();
            List<string> m_EndTimeCodeList = new List<string>();

            // The three lists follow the angle unit's source order, entry i of each describing
            // source i, as DecodeInit expects.
            for (int i = 0; i < CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].m_NumberOfSourceFiles; i++)
            {
                m_SinfFileNameList.Add(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].SourceData[i].m_SourceInfoFileName);
                m_StartTimeCodeList.Add(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].SourceData[i].m_SourceStartTimeCode);
                m_EndTimeCodeList.Add(CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex].SourceData[i].m_SourceEndTimeCode);
            }

            if (CDecodeManager.m_bDecInit == true)
            {
                // Any running decoder is stopped before the menus change and DecodeInit starts a
                // new one.
                CallUnManagedLib.TermDecoder();
                CDecodeManager.m_bDecInit = false;
            }
            toolStripButton1.Enabled = false;
            forceSDIFieldToolStripMenuItem.Enabled = false;
            // Saved so that ResetLdecDecoder can restore it.
            m_bBackUp_forceSecondaryVideoToolStripMenuItem = forceSecondaryVideoToolStripMenuItem.Enabled;   //待避
            forceSecondaryVideoToolStripMenuItem.Enabled = false;
            setupToolStripMenuItem.Enabled = false;
            resetToolStripMenuItem.Enabled = false;
            sourceDataToolStripMenuItem.Enabled = true;
            sourceDataToolStripMenuItem.Visible = true;
            // m_iRenderer chooses the renderer; the Source Data menu and the result-view handlers
            // change it.
            bool ret = DecodeInit(m_SinfFileNameList, m_StartTimeCodeList, m_EndTimeCodeList, m_iRenderer);
            if (ret == true)
            {
                // After a successful start both play flags are cleared and the Play button shows
                // the play image, so the next press starts playback.
                m_bLdecPlay = false;
                customizeGraph1.m_bDeocdeState_Play = false;
                reviewControl1.button_Play.BackgroundImage = ResourceDesign.play_normal;
            }
            else
            {
                //再デコードをEntry選択させる
                CallUnManagedLib.TermDecoder();
                CDecodeManager.m_bDecInit = false;
                // Source selection is disabled and SelectSource is called, so the user picks the
                // source again.
                reviewControl1.comboBox_SelectSource.Enabled = false;
                reviewControl1.SelectSource();
            }
        }

        //Ver.4.1.5 rendererの選択
        private void sourceDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles between renderer 1 (checked) and renderer 0, then restarts the decoder with
            // the new choice.
            if (sourceDataToolStripMenuItem.Checked == true)
            {
                sourceDataToolStripMenuItem.Checked = false;
                m_iRenderer = 0;
            }
            else
            {
                sourceDataToolStripMenuItem.Checked = true;
                m_iRenderer = 1;
            }

            LdecDecode();
        }

        /// <summary>
        /// Starts at 1 to match Source Data being checked in the designer.
        /// </summary>
        private int m_iRenderer = 1;

        //Visula View
        void customizeGraph1_OnVisultViewRegist(object sender)
        {
            // Builds one result-preview task for the ExIn/ExOut range set on the graph, in three
            // parts. The Source track is cut from the original source files, and the Decode track
            // copies reviewControl1's decoded clip list. Content attributes describe the angle
            // unit. The serialized task is then registered with the composer service. Any
            // exception is shown in a message box, and nothing is registered.
            try
            {
                // sender is the graph that raised the event, and its in and out timecodes define
                // the range.
                CustomizeClassLib.CustomizeGraph m_customizeGraph1 = (CustomizeClassLib.CustomizeGraph)sender;

                // The composer source collects the device, both tracks and the content attributes
                // before it is serialized.
                CDCHEUnifiedDecodersLib.CDCImgComposerSource m_VVSource = new CDCHEUnifiedDecodersLib.CDCImgComposerSourceClass();

                //Start/End指定がない場合はRegistを行わない
                if (m_customizeGraph1.m_StartTimeCode == m_customizeGraph1.m_EndTimeCode)
                {
                    // Both timecodes start as empty strings, so this also skips registration when
                    // neither point has been set. The composer source object created above is then
                    // simply dropped.
                    return;
                }

                // Source files and timecode format are read from the current angle unit.
                CommonCtrlLib.ParseVencXml.AngleUnitData m_AngleUnitData = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].AngleUnitData[m_iAngleUnitIndex];
                
                CDCHEUnifiedDecodersLib.ICDCImgComposerDevice m_DevSource = ((CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource).DeviceAttribute;
                // Boards 1 and 5 select one vendor-specific device value, and boards 4 and 6
                // select another. Any other board leaves the device attribute as it was created.
                if (reviewControl1.m_iSelectedBoard == 1 || reviewControl1.m_iSelectedBoard == 5)
                {
                    m_DevSource.VenderSpecific = CDCHEUnifiedDecodersLib.CDCVenderSpecEnum.DEC_DECKLINK;
                }
                else if (reviewControl1.m_iSelectedBoard == 4 || reviewControl1.m_iSelectedBoard == 6)
                {
                    m_DevSource.VenderSpecific = CDCHEUnifiedDecodersLib.CDCVenderSpecEnum.DEC_KONA2;
                }

                //TC→Frame
                long clip_start_frame = (long)CommonCtrlLib.CommonFunc.DiffFrame(CVideoConfigManage_Class.m_sStartTimeCode, m_customizeGraph1.m_StartTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);   //ExIn
                long clip_end_frame = (long)CommonCtrlLib.CommonFunc.DiffFrame(CVideoConfigManage_Class.m_sStartTimeCode, m_customizeGraph1.m_EndTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);       //ExOut

                long ret_start = clip_start_frame;
                long ret_end = clip_end_frame;
                // Position on the composed timeline where the next Source clip begins.
                long clip_pos = 0;

                #region Sourceトラックを指定

                // The Source track collects clips cut from the original source files.
                CDCHEUnifiedDecodersLib.CDCDecMultiSource m_Source = ((CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource).Source;

                for (int i = 0; i < m_AngleUnitData.m_NumberOfSourceFiles; i++)
                {
                    // A clip is created for every source file visited, including files that are
                    // then skipped.
                    CDCHEUnifiedDecodersLib.ICDCDecVideoClip m_ClipSource = ((CDCHEUnifiedDecodersLib.ICDCDecMultiSource)m_Source).CreateVideoClip();                    
                    
                    // Frames this angle unit uses from source i, measured from its start timecode
                    // to its end timecode.
                    long m_DiffFrame = (long)CommonCtrlLib.CommonFunc.DiffFrame(m_AngleUnitData.SourceData[i].m_SourceStartTimeCode, m_AngleUnitData.SourceData[i].m_SourceEndTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);

                    // Walks the source files in order, keeping ExIn and ExOut as offsets into the
                    // current file. ret_start is inclusive and ret_end is exclusive. A file that
                    // ends before ExIn is skipped, and its length is taken off both offsets.
                    // Example with files of 100 and 200 frames, ExIn 150 and ExOut 220: the first
                    // file is skipped, leaving 50 and 120. The second file then yields source
                    // frames 50 to 119 past its start, 70 frames in all, which equals 220 - 150.
                    if ((m_DiffFrame - 1) < ret_start)
                    {
                        ret_start = ret_start - m_DiffFrame;
                        ret_end = ret_end - m_DiffFrame;
                        continue;
                    }

                    CommonCtrlLib.ParseSinfXml m_SinfXml = new CommonCtrlLib.ParseSinfXml();
                    // The sinf file gives the source's file name, its own start timecode and its
                    // start frame number.
                    m_SinfXml.ReadSinfXml(m_AngleUnitData.SourceData[i].m_SourceInfoFileName);

                    // This is the frame in the source file where this angle unit's use of it
                    // begins: the timecode gap from the file's own start timecode to the source
                    // start timecode, plus the file's start frame number.
                    long startFrameNum = (long)CommonCtrlLib.CommonFunc.DiffFrame(m_SinfXml.m_StartTimeCode, m_AngleUnitData.SourceData[i].m_SourceStartTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat) + m_SinfXml.m_StartFrameNum;

                    m_ClipSource.SourceName = m_SinfXml.m_SourceFileName;

                    m_ClipSource.ClipStartPos = clip_pos;//1clip先の始点は1つ前のclipの終点+1の値となる

                    // The first clip starts ret_start frames into the used part of its file. Later
                    // clips start at that part's first frame, because ret_start is then 0.
                    m_ClipSource.SourceStartPos = ret_start + startFrameNum;
                    // When the range runs past the end of this file, the rest of the file is taken
                    // and clip_pos advances by the frames taken. The next file then starts at its
                    // first frame, and ret_end shrinks by this file's length. Example with files
                    // of 100 and 200 frames, ExIn 50 and ExOut 180: the first file gives 50 to 99
                    // (50 frames, clip_pos becomes 50). The second gives 0 to 79, for 130 frames
                    // in total, which is 180 - 50.
                    if (m_DiffFrame < ret_end)
                    {
                        m_ClipSource.SourceStopPos = m_DiffFrame - 1  + startFrameNum;
                        clip_pos += m_ClipSource.SourceStopPos - m_ClipSource.SourceStartPos + 1;

                        // From the second file on, the range starts at the used part's first
                        // frame.
                        ret_start = 0;

                        //残り区間
                        ret_end = ret_end - m_DiffFrame; //カット済み区間を削除
                        ((CDCHEUnifiedDecodersLib.ICDCDecMultiSource)m_Source).Add(m_ClipSource);
                    }
                    else
                    {
                        // The range ends in this file, so the clip stops at ret_end - 1 past the
                        // file's used start and the loop ends.
                        m_ClipSource.SourceStopPos = ret_end - 1 + startFrameNum;//必ず最終位置があるので強制終了
                        ((CDCHEUnifiedDecodersLib.ICDCDecMultiSource)m_Source).Add(m_ClipSource);                        
                        break;
                    }
                }
                ((CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource).DecodeStartFrame = clip_start_frame;
                ((CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource).DecodeStopFrame = clip_end_frame;
                #endregion

                #region Decodeトラックを指定

                CDCHEUnifiedDecodersLib.CDCDecMultiSource m_Decode = ((CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource).Decode;
                // The Decode track mirrors whatever clip list the last CreateDecodeInfoDefault or
                // CreateDecodeInfoRollEncode run left in reviewControl1, one clip per entry, with
                // the same positions.
                foreach (CommonCtrlLibForm.ReviewControl.DecodeInformationData m_DecodeInformationData in reviewControl1.CDecodeInformationDataList)
                {
                    // Clips are created through the Source track and added to the Decode track.
                    CDCHEUnifiedDecodersLib.ICDCDecVideoClip m_DecodeClip = ((CDCHEUnifiedDecodersLib.ICDCDecMultiSource)m_Source).CreateVideoClip();
                    m_DecodeClip.SourceName = m_DecodeInformationData.m_DecoderSoureFile;
                    m_DecodeClip.ClipStartPos = m_DecodeInformationData.m_ClipStartPos;
                    m_DecodeClip.SourceStartPos = m_DecodeInformationData.m_SourceStartPos;
                    m_DecodeClip.SourceStopPos = m_DecodeInformationData.m_SourceStopPos;
                    ((CDCHEUnifiedDecodersLib.ICDCDecMultiSource)m_Decode).Add(m_DecodeClip);
                }
                #endregion

                #region Register Image

                // The block ID and the 1-based angle unit are used for the content attributes and
                // the output file name.
                int iVideoBlockID = CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_VideoBlockID;
                int iAngleUnit = m_iAngleUnitIndex + 1;

                CDCHEUnifiedDecodersLib.ICDCImgComposerContent m_VVContent = ((CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource).ContentAttribute;
                // The content attributes carry the content name, the in and out timecodes, the
                // block, the angle unit and the angle unit's cropping lines.
                m_VVContent.ContentName = CPareseVencXml.m_ContentName;
                m_VVContent.ClipTimeCodeStart = m_customizeGraph1.m_StartTimeCode;
                m_VVContent.ClipTimeCodeStop = m_customizeGraph1.m_EndTimeCode;
                // Timecode format 0 is marked as drop-frame.
                m_VVContent.TimeCodeDropFrame = (m_AngleUnitData.m_TimeCodeFormat == 0);
                m_VVContent.VideoBlock = iVideoBlockID;
                m_VVContent.AngleUnit = iAngleUnit;
                m_VVContent.PPNTSCCropLine = m_AngleUnitData.m_UpperCroppingLines;

                // Codec class 0, the class that CreateDecodeInfoDefault gives .bsf files and AVC
                // profile strings, maps to the MPEG-4 type. Class 1 maps to MPEG-2, and anything
                // else maps to none.
                if (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_CodecClass == 0)
                    m_VVContent.CodecType = CDCHEUnifiedDecodersLib.CDCImgSrcCodecTypeEnum.CODEC_TYPE_MPEG4;
                else if (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_CodecClass == 1)
                    m_VVContent.CodecType = CDCHEUnifiedDecodersLib.CDCImgSrcCodecTypeEnum.CODEC_TYPE_MPEG2;
                else
                    m_VVContent.CodecType = CDCHEUnifiedDecodersLib.CDCImgSrcCodecTypeEnum.CODEC_TYPE_NONE;

                // Frame-rate codes 0 to 7 follow the comments below. The same codes drive the
                // partial-progressive check in LoadGraphData and the secondary-video check in
                // LoadDecode.
                switch (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_FrameRate)
                {
                    case 0:// 23.98
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_2398;
                        break;
                    case 1:// 24
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_24;
                        break;
                    case 2:// 25
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_25;
                        break;
                    case 3:// 29.97
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_2997;
                        break;
                    case 4:// 30
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_30;
                        break;
                    case 5:// 50
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_50;
                        break;
                    case 6:// 59.94
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_5994;
                        break;
                    case 7:// 60
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.FRAME_RATE_60;
                        break;
                    default:
                        m_VVContent.FrameRate = CDCHEUnifiedDecodersLib.CDCImgSrcFrameRateEnum.Default;
                        break;
                }

                // Aspect-ratio code 2 maps to 16:9 and code 3 to 4:3; other codes use the default.
                if (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AspectRatio == 2) // 16:9
                    m_VVContent.AspectRatio = CDCHEUnifiedDecodersLib.CDCImgSrcAspectRatioEnum.ASPECT_RATIO_16_9;
                else if (CPareseVencXml.VideoBlock[m_iVideoBlockIndex].m_AspectRatio == 3) // 4:3
                    m_VVContent.AspectRatio = CDCHEUnifiedDecodersLib.CDCImgSrcAspectRatioEnum.ASPECT_RATIO_4_3;
                else
                    m_VVContent.AspectRatio = CDCHEUnifiedDecodersLib.CDCImgSrcAspectRatioEnum.Default;


                // The local time read here makes the output file name unique for each
                // registration.
                DateTime dt = DateTime.Now;
                CDCHEUnifiedDecodersLib.ICDCImgComposerSource iSource2 = (CDCHEUnifiedDecodersLib.ICDCImgComposerSource)m_VVSource; //OutputName

                // The file name is the video block ID as three digits and the angle unit as two,
                // followed by the local time as a Windows file time. Example: block 7, angle unit
                // 1 gives "00701_" followed by the file-time number and ".avi", so every
                // registration gets its own file.
                iSource2.OutputName = BAEVX1000.CParseIni.m_Visult_View_pathname + "\\" + CPareseVencXml.m_ContentName + "\\" + string.Format("{0:D3}{1:D2}_", iVideoBlockID, iAngleUnit) + dt.ToFileTime() + ".avi";//OutputName

                // Registration passes the serialized source with every setting made above.
                m_MixSv.RegisterTask(iSource2.SerializedData);
                #endregion

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //CloseReview
        private void CustomizeReview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With m_bForceClose set, nothing is done here and the form closes. Otherwise, when
            // b_ShowClosMessage is true the user is asked first. On confirmation, or on the
            // no-prompt path after an Entry, the encode manager, the decoders and any open
            // customize window are closed.
            if (m_bForceClose == false)
            {
                if (b_ShowClosMessage == true)
                {

                    if (MessageBox.Show("Are you sure you want to exit Customize Review?", "BAE-VX1000", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            System.Windows.Forms.MessageBoxIcon.Question,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                    {
                        //encode manager
                        customizeGraph1.CloseEncInfo();

                        // The prompted path closes the graph's encode information first, pairing
                        // with OpenEncInfo in the constructor. The native encode manager started
                        // in CustomizeReview_Load is then closed before the decoders.
                        CommonCtrlLib.CallUnManagedLib.CloseEncodeManager_Cust();
                        // reviewControl1 closes its own decoder, and the source-data decoder
                        // follows.
                        reviewControl1.CloseDecoder();
                        //デコーダを閉じる
                        if (CDecodeManager.m_bDecInit == true)
                        {
                            CallUnManagedLib.TermDecoder();
                            CDecodeManager.m_bDecInit = false;
                        }

                        //ウィンドウを閉じる
                        if (m_CustomizeOpenForm != null)
                        {
                            // With no form opened by the graph, this closes the empty Form created
                            // with the field.
                            m_CustomizeOpenForm.Close();
                        }
                        // Unless m_bForceClose is set, Cancel is set after the cleanup as well.
                        if (m_bForceClose == false)
                        {
                            e.Cancel = true;
                        }
                        // The graph's data is cleared after the windows it opened are closed.
                        customizeGraph1.Clear();

                        // Dropping the composer reference, then collecting and waiting for
                        // finalizers, lets its COM wrapper be finalized now rather than at a later
                        // collection.
                        m_MixSv = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    else
                    {
                        if (m_bForceClose == false)
                        {
                            // Choosing Cancel keeps the form open, and nothing is released.
                            e.Cancel = true;
                        }
                    }
                }
                else
                {
                    //encode manager
                    CommonCtrlLib.CallUnManagedLib.CloseEncodeManager_Cust();
                    // This path runs after Entry and releases the same native resources as the
                    // prompted path, except the graph's encode information.
                    reviewControl1.CloseDecoder();
                    //デコーダを閉じる
                    if (CDecodeManager.m_bDecInit == true)
                    {
                        CallUnManagedLib.TermDecoder();
                        CDecodeManager.m_bDecInit = false;
                    }

                    //ウィンドウを閉じる
                    if (m_CustomizeOpenForm != null)
                    {
                        m_CustomizeOpenForm.Close();
                    }
                    // b_ShowClosMessage is restored, so a later close asks again.
                    b_ShowClosMessage = true;
                    if (m_bForceClose == false)
                    {
                        e.Cancel = true;
                    }
                    customizeGraph1.Clear();

                    // Unlike the prompted path, this one leaves m_MixSv in place before
                    // collecting.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        private void moveToCurrentTimeLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The choice is stored per user as a DWORD, which the constructor reads back.
            if (moveToCurrentTimeLineToolStripMenuItem.Checked == true)
            {
                moveToCurrentTimeLineToolStripMenuItem.Checked = false;
                // CreateSubKey opens the key writable, creating it if absent. An int value is
                // stored as a DWORD, which is what the constructor's cast expects.
                Microsoft.Win32.RegistryKey Reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Sony Corporation\\BAE-VX1000");
                Reg.SetValue("MoveToCurrentTimeLine", 0);
                Reg.Close();
            }
            else
            {
                moveToCurrentTimeLineToolStripMenuItem.Checked = true;
                Microsoft.Win32.RegistryKey Reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Sony Corporation\\BAE-VX1000");
                Reg.SetValue("MoveToCurrentTimeLine", 1);
                Reg.Close();
            }
        }

        private void autoRangeAdjustToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (autoRangeAdjustToolStripMenuItem.Checked == true)
            {
                autoRangeAdjustToolStripMenuItem.Checked = false;
                // The menu check and the graph's flag are flipped together, starting unchecked.
                customizeGraph1.m_bAutoRangeAdjust = false;
            }
            else
            {
                autoRangeAdjustToolStripMenuItem.Checked = true;
                customizeGraph1.m_bAutoRangeAdjust = true;
            }
        }

        private void forceSDIFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (forceSDIFieldToolStripMenuItem.Checked == true)
            {
                forceSDIFieldToolStripMenuItem.Checked = false;
                // The menu starts checked in the designer. Each click flips it and passes the new
                // state to reviewControl1.
                reviewControl1.SetForceSDIFieldMode(false);
            }
            else
            {
                forceSDIFieldToolStripMenuItem.Checked = true;
                reviewControl1.SetForceSDIFieldMode(true);
            }
        }
        private void forceSecondaryVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ignored while LoadDecode has bDecoderInit set.
            if (bDecoderInit == false)  //初期化処理中は防止
            {
                if (forceSecondaryVideoToolStripMenuItem.Checked == true)
                {
                    forceSecondaryVideoToolStripMenuItem.Checked = false;
                    reviewControl1.SetForceSecondaryVideoMode(false);
                }
                else
                {
                    forceSecondaryVideoToolStripMenuItem.Checked = true;
                    reviewControl1.SetForceSecondaryVideoMode(true);
                }
            }
        }
        /// <summary>
        /// Attached to the AutoCustomize dialog's CloseEvent; it takes no action.
        /// </summary>
        void CAutoCustomize_CloseEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to the CheckPoint dialog's CloseEvent; it takes no action.
        /// </summary>
        void CCheckPoint_CloseEvent(object sender, EventArgs e)
        {
        }

        private void autoCustomizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AutoCustomize receives the block index and the zero-based angle unit index, while
            // CheckPoint below receives the block ID and a 1-based angle unit.
            CustomizeClassLib.AutoCustomize CAutoCustomize = new CustomizeClassLib.AutoCustomize(CPareseVencXml, m_VencFileName, m_iCurrentVideoBlockIndex, m_iCurrentAngleUnitIndex);
            CAutoCustomize.CloseEvent += new EventHandler(CAutoCustomize_CloseEvent);
            if (CAutoCustomize.ShowDialog() == DialogResult.OK)
            {
                // On OK the angle unit is reloaded, the jump list rebuilt and the customization
                // reapplied, in that order.
                LoadGraphData();
                SetJumpListData();
                customizeGraph1.ExecCustomize();
            }
            // The form is refreshed whatever the dialog returned.
            this.Refresh();
        }

        private void checkPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustomizeClassLib.CheckPoint CCheckPoint = new CustomizeClassLib.CheckPoint(m_VencFileName, m_EncParamFileName, m_iCurrentVideoBlockID, m_iCurrentAngleUnitIndex + 1);
            CCheckPoint.CloseEvent += new EventHandler(CCheckPoint_CloseEvent);
            if (CCheckPoint.ShowDialog() == DialogResult.OK)
            {
                // On OK the angle unit is reloaded and the graph's jump list reset before the list
                // view is rebuilt.
                LoadGraphData();
                customizeGraph1.ResetJumpList();
                SetJumpListData();
            }        
            this.Refresh();
        }

        private void importFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ret = 0;
            try
            {
                // Reset clears the filter, file name and other settings from any earlier use
                // before the filter is set.
                openFileDialog1.Reset();
                // Two filters are offered: customize information .bin files, and all files.
                openFileDialog1.Filter = "BAE-VX1000 Customize Information Files(*.bin) |*.bin|All Files(*.*)|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The native call takes the block ID and a 1-based angle unit number. A
                    // nonzero return is an error code, which is shown in hex.
                    ret = CustomizeClassLib.CallUnManagedLib.ECMCSInfoImport(m_VencFileName, m_EncParamFileName, (UInt16)m_iCurrentVideoBlockID, (UInt16)(m_iCurrentAngleUnitIndex + 1), openFileDialog1.FileName);
                    if (ret != 0)
                    {
                        CErrorMessage.Show("ER_3011", "ret = 0x" + ret.ToString("X"));
                    }
                    else
                    {
                        // On success the selection is reloaded, the jump list rebuilt and the
                        // customization reapplied, in the same order as after Auto Customize.
                        LoadGraphData();
                        SetJumpListData();
                        customizeGraph1.ExecCustomize();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void exportFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Reset();
                saveFileDialog1.Filter = "BAE-VX1000 Customize Information Files(*.bin) |*.bin|All Files(*.*)|*.*";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // A nonzero result is shown as ER_3012, without the code.
                    if (CustomizeClassLib.CallUnManagedLib.ECMCSInfoExport(m_VencFileName, m_EncParamFileName, (UInt16)m_iCurrentVideoBlockID, (UInt16)(m_iCurrentAngleUnitIndex + 1), saveFileDialog1.FileName) != 0)
                    {
                        CErrorMessage.Show("ER_3012");
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void latestFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ret = 0;
            try
            {
                // Cancel is the default button, and any answer but OK leaves without changes.
                if (MessageBox.Show("Load the latast customized information file. Are you sure?", "BAE-VX1000", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                        System.Windows.Forms.MessageBoxIcon.Question,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // CSInfo_prev.bin is looked up under InterPath\ContentName.
                string sPath = CPareseVencXml.m_InterPath + "\\" + CPareseVencXml.m_ContentName;
                string sFilename = sPath + "\\CSInfo_prev.bin";
                if (File.Exists(sFilename) == true)
                {
                    ret = CustomizeClassLib.CallUnManagedLib.ECMCSInfoImport(m_VencFileName, m_EncParamFileName, (UInt16)m_iCurrentVideoBlockID, (UInt16)(m_iCurrentAngleUnitIndex + 1), sFilename);
                    if (ret != 0)
                    {
                        CErrorMessage.Show("ER_3011", "ret = 0x" + ret.ToString("X"));
                    }
                    else
                    {
                        LoadGraphData();
                        SetJumpListData();
                        customizeGraph1.ExecCustomize();
                    }
                }
                else
                {
                    // ER_3016 reports that CSInfo_prev.bin is not in the content folder.
                    CErrorMessage.Show("ER_3016");
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void originalFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ret = 0;
            try
            {
                if (MessageBox.Show("Clear the customized information. Are you sure?", "BAE-VX1000", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                        System.Windows.Forms.MessageBoxIcon.Question,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // A nonzero result is shown as an error code in hex. On success the angle unit is
                // reloaded just as after an import.
                ret = CustomizeClassLib.CallUnManagedLib.ECMSetCheckPoint(m_VencFileName, m_EncParamFileName, (UInt16)m_iCurrentVideoBlockID, (UInt16)(m_iCurrentAngleUnitIndex + 1), 1);
                if (ret != 0)
                {
                    CErrorMessage.Show("ER_3011", "ret = 0x" + ret.ToString("X"));
                }
                else
                {
                    LoadGraphData();
                    SetJumpListData();
                    customizeGraph1.ExecCustomize();
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Form-level shortcuts. KeyPreview is set in the designer, so these run before the focused
        /// control handles the key. Tests on KeyData match only with no modifiers, while tests on
        /// KeyCode ignore modifiers unless they check them.
        /// </summary>
        private void CustomizeReview_KeyDown(object sender, KeyEventArgs e)
        {
            // Space calls Play here only while one of the other transport buttons has focus.
            if ((e.KeyData == (System.Windows.Forms.Keys.Space)) && (reviewControl1.button_Play.Focused != true))
            {
                if (reviewControl1.button_Last.Focused == true || reviewControl1.button_Top.Focused == true ||
                    reviewControl1.button_Rewind.Focused == true || reviewControl1.button_Backward.Focused == true ||
                    reviewControl1.button_Forward.Focused == true || reviewControl1.button_FastForward.Focused == true)
                {
                    reviewControl1.Play();
                }
            }
            // Ctrl+P plays wherever focus is in the form.
            if ((e.KeyCode == Keys.P) && (e.Control == true))
            {
                reviewControl1.Play();
            }
            // F5 calls SetFullScreenMode with false, the opposite of the full-screen toolbar
            // button.
            if (e.KeyData == (System.Windows.Forms.Keys.F5))
            {
                reviewControl1.SetFullScreenMode(false);
            }
            // F1 to F4 map to reverse, forward, quick reverse and quick forward on the review
            // control.
            if (e.KeyData == (System.Windows.Forms.Keys.F2))
            {
                reviewControl1.Forward();
            }
            if (e.KeyData == (System.Windows.Forms.Keys.F1))
            {
                reviewControl1.Reverse();
            }
            if (e.KeyData == (System.Windows.Forms.Keys.F4))
            {
                reviewControl1.QuickForward();
            }
            if (e.KeyData == (System.Windows.Forms.Keys.F3))
            {
                reviewControl1.QuickReverse();
            }
            // Home and End go to the first and last frame through reviewControl1.
            if (e.KeyData == (System.Windows.Forms.Keys.Home))
            {
                reviewControl1.MoveTop();
            }
            if (e.KeyData == (System.Windows.Forms.Keys.End))
            {
                reviewControl1.End();
            }
            if ((e.KeyCode == Keys.D) && (e.Control == true))
            {
                reviewControl1.button_Direction.PerformClick();
            }
            // Add and Subtract are the numeric-keypad plus and minus keys, which raise and lower
            // the play speed.
            if (e.KeyCode == Keys.Add)
            {
                reviewControl1.ChangeSpeed(true);
            }
            if (e.KeyCode == Keys.Subtract)
            {
                reviewControl1.ChangeSpeed(false);
            }
            // Ctrl+L, Ctrl+S and Ctrl+J move focus to the seek slider, the speed slider and the
            // jump control.
            if ((e.KeyCode == Keys.L) && (e.Control == true))
            {
                reviewControl1.trackBar_Seek.Select();
            }
            if ((e.KeyCode == Keys.S) && (e.Control == true))
            {
                reviewControl1.trackBar_Speed.Select();
            }
            if ((e.KeyCode == Keys.J) && (e.Control == true))
            {
                jumpControl1.Select();
            }
            // Ctrl+Space never matches the first Space test, because KeyData then includes the
            // Control flag.
            if ((e.KeyCode == Keys.Space) && (e.Control == true))
            {
                reviewControl1.button_Mark.PerformClick();
            }
            // This else-if chain stops at the first match. Ctrl+Shift+Left and Ctrl+Shift+Right
            // must therefore stay ahead of Ctrl+Left and Ctrl+Right, and Ctrl+Right must stay
            // ahead of Shift+Right.
            if (e.KeyData == (System.Windows.Forms.Keys.Escape))
            {
                // Escape goes to the graph, which decides what to cancel.
                customizeGraph1.PushEscape();
            }
            else if ((e.KeyCode == Keys.T) && (e.Control == true))
            {
                // Ctrl+T and Ctrl+F press the graph's TC and FR buttons, and Ctrl+C opens source
                // selection.
                customizeGraph1.PushTCbutton();
            }
            else if ((e.KeyCode == Keys.F) && (e.Control == true))
            {
                customizeGraph1.PushFRbutton();
            }
            else if ((e.KeyCode == Keys.C) && (e.Control == true))
            {
                reviewControl1.SelectSource();
            }
            #region new のキー入力
            else if ((e.KeyCode == Keys.Left) && (e.Control == true) && (e.Shift == true))
            {
                MoveTimeCode(false, 60);
            }
            else if ((e.KeyCode == Keys.Right) && (e.Control == true) && (e.Shift == true))
            {
                MoveTimeCode(true, 60);
            }
            else if ((e.KeyCode == Keys.I) && (e.Control == true))
            {
                customizeGraph1.m_StartTimeCode = customizeGraph1.m_CurrentTimeCode;
                customizeGraph1.JumpSpecifiedTime(customizeGraph1.m_CurrentTimeCode, false);
            }
            else if ((e.KeyCode == Keys.O) && (e.Control == true))
            {
                // As in reviewControl1_OnSetTimeCode, an out point is accepted only after an in
                // point has been set.
                if (customizeGraph1.m_StartTimeCode != "")
                {
                    customizeGraph1.m_EndTimeCode = customizeGraph1.m_CurrentTimeCode;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please set Start Time Code.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if ((e.KeyCode == Keys.Right) && (e.Control == true))
            {
                //CheckIFrame/Forward
                if (customizeGraph1.m_CurrentTimeCode == null)
                {
                    return;
                }
                // The I-frame search works in offsets from m_iStartFrame, so the timecode frame is
                // converted to an offset before the search and back again afterwards. A negative
                // result means there is no I-frame in that direction, and the cursor stays put.
                ulong iTimeCode = CommonCtrlLib.CommonFunc.TimeToFrame(customizeGraph1.m_CurrentTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                iTimeCode = iTimeCode - (ulong)CVideoConfigManage_Class.m_iStartFrame;
                // The search runs forward when given true and backward when given false, starting
                // from the offset.
                int iIFrameNum = customizeGraph1.GetIFramePosition(true, (int)iTimeCode);
                if (iIFrameNum >= 0)
                {
                    string sTimeCode = CommonCtrlLib.CommonFunc.FrameToTime((uint)(iIFrameNum + CVideoConfigManage_Class.m_iStartFrame), CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                    //現在のカーソルポインタを検出
                    System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X, customizeGraph1.GetCursorPoint());
                    customizeGraph1.JumpSpecifiedTime(sTimeCode, false);
                }
            }
            else if ((e.KeyCode == Keys.Right) && (e.Shift == true))
            {
                // Shift moves 1 second and Alt 10 seconds; Ctrl+Shift, handled above, moves 60.
                MoveTimeCode(true, 1);
            }
            else if ((e.KeyCode == Keys.Right) && (e.Alt == true))
            {
                //10sec
                MoveTimeCode(true, 10);
            }
            else if ((e.KeyCode == Keys.Left) && (e.Control == true))
            {
                if (customizeGraph1.m_CurrentTimeCode == null)
                {
                    return;
                }
                ulong iTimeCode = CommonCtrlLib.CommonFunc.TimeToFrame(customizeGraph1.m_CurrentTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                iTimeCode = iTimeCode - (ulong)CVideoConfigManage_Class.m_iStartFrame;
                int iIFrameNum = customizeGraph1.GetIFramePosition(false, (int)iTimeCode);
                if (iIFrameNum >= 0)
                {
                    string sTimeCode = CommonCtrlLib.CommonFunc.FrameToTime((uint)(iIFrameNum + CVideoConfigManage_Class.m_iStartFrame), CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                    //現在のカーソルポインタを検出
                    System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X, customizeGraph1.GetCursorPoint());
                    customizeGraph1.JumpSpecifiedTime(sTimeCode, false);
                }
            }
            else if ((e.KeyCode == Keys.Left) && (e.Shift == true))
            {
                MoveTimeCode(false, 1);
            }
            else if ((e.KeyCode == Keys.Left) && (e.Alt == true))
            {
                //10sec
                MoveTimeCode(false, 10);
            }

            #endregion
        }

        /// <summary>
        /// Moves the graph cursor by moveSec seconds' worth of frames, clamped to m_iStartFrame and
        /// m_iEndFrame. Example at 24 fps: 10 s is 240 frames, so moving back from start + 100
        /// lands on the start frame.
        /// </summary>
        private void MoveTimeCode(bool bDirectionPlus, int moveSec)//1sec
        {
            try
            {
                // Nothing happens until the graph has a current timecode.
                if (customizeGraph1.m_CurrentTimeCode == null)
                {
                    return;
                }
                ulong iTimeCode = CommonCtrlLib.CommonFunc.TimeToFrame(customizeGraph1.m_CurrentTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                if (bDirectionPlus == true)
                {
                    // Example at 24 fps: 1 second forward from frame 1000 gives 1024, clamped to
                    // m_iEndFrame if that is lower.
                    iTimeCode = iTimeCode + (ulong)(moveSec * CVideoConfigManage_Class.m_iFrameRateValue);
                    if (iTimeCode >= (ulong)CVideoConfigManage_Class.m_iEndFrame)
                    {
                        iTimeCode = (ulong)CVideoConfigManage_Class.m_iEndFrame;
                    }
                }
                else
                {
                    // The distance to the start is compared before subtracting, because iTimeCode
                    // is unsigned.
                    if (((ulong)((long)iTimeCode - CVideoConfigManage_Class.m_iStartFrame)) < (ulong)(moveSec * CVideoConfigManage_Class.m_iFrameRateValue))
                    {
                        iTimeCode = (ulong)CVideoConfigManage_Class.m_iStartFrame;
                    }
                    else
                    {
                        // Example at 24 fps: 10 seconds back from start + 300 gives start + 60.
                        iTimeCode = iTimeCode - (ulong)(moveSec * CVideoConfigManage_Class.m_iFrameRateValue);
                    }
                }
                string sTimeCode = CommonCtrlLib.CommonFunc.FrameToTime(iTimeCode, CVideoConfigManage_Class.m_iFrameRateValue, CVideoConfigManage_Class.m_iTimeCodeFormat);
                //現在のカーソルポインタを検出
                System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X, customizeGraph1.GetCursorPoint());
                customizeGraph1.JumpSpecifiedTime(sTimeCode, false);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + "MoveTimeCode");
            }

        }

        //FullScreen
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Turns full screen on; F5 calls the same method with false.
            reviewControl1.SetFullScreenMode(true);
        }

        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current renderer settings are read into the object handed to the dialog, and on
            // OK that object is applied.
            RendererSetup RendererSetupForm = new RendererSetup();

            CommonCtrlLibForm.ReviewControl.SettingData CRendererSetting = new CommonCtrlLibForm.ReviewControl.SettingData();
            reviewControl1.GetRendererInfo(ref CRendererSetting);
            RendererSetupForm.m_CSettingData = CRendererSetting;

            DialogResult ret = RendererSetupForm.ShowDialog();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                reviewControl1.SetRendererInfo(CRendererSetting);
            }
        }

        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RendererSetup RendererSetupForm = new RendererSetup();

            CommonCtrlLibForm.ReviewControl.SettingData CRendererSetting = new CommonCtrlLibForm.ReviewControl.SettingData();
            reviewControl1.GetRendererInfo(ref CRendererSetting);

            // Reset reapplies the current settings through RefreshRenderer without showing a
            // dialog.
            reviewControl1.RefreshRenderer(CRendererSetting);
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the version dialog modally.
            CommonCtrlLibForm.Version CVersion = new CommonCtrlLibForm.Version();
            CVersion.ShowDialog();
        }

        //Result View
        private void toolStripButtonVisultView_Click(object sender, EventArgs e)
        {
            // Switches preview output to a window and selects renderer 0 before starting the
            // result view application. Disabling the renderer menu marks that the switch happened;
            // CustomizeReview_Activated undoes it once the application exits.
            CommonCtrlLibForm.ReviewControl.SettingData CRendererSetting = new CommonCtrlLibForm.ReviewControl.SettingData();
            reviewControl1.GetRendererInfo(ref CRendererSetting);
            CRendererSetting.m_iAssembedDevice = CDCHEUnifiedDecodersLib.CDCDecAssembleDeviceEnum.DEC_WINDOW;
            reviewControl1.SetRendererInfo(CRendererSetting);

            if (sourceDataToolStripMenuItem.Checked == true)
            {
                sourceDataToolStripMenuItem.Checked = false;
                m_iRenderer = 0;
                if (reviewControl1.bdecMode == true)
                {
                    LdecDecode();
                }
            }
            settingRendererToolStripMenuItem.Enabled = false;
            CommonCtrlLib.CommonFunc.ShowApplication("ResultViewApp.exe", "resultviewapp", null);
        }

        /// <summary>
        /// Does nothing unless the result view was started from here, which is marked by the
        /// renderer menu being disabled. It checks up to 300 times, about 1 ms apart, whether that
        /// application is still running. Once the application is gone, this method does the
        /// following in turn. It waits for reviewControl1.m_bCancelWait. It switches output back to
        /// the board unless the decoder is paused. It selects renderer 1, restarting through
        /// LdecDecode when reviewControl1.bdecMode is set. Finally it re-enables the menu. If the
        /// application is still running after every check, nothing changes until the next
        /// activation.
        /// </summary>
        private void CustomizeReview_Activated(object sender, EventArgs e)
        {
            if (settingRendererToolStripMenuItem.Enabled == true)
            {
                return;
            }

            for (int i = 0; i < 300; i++)
            {
                // Each check sleeps 1 ms on the UI thread, so while the result view keeps running
                // the loop takes at least 300 ms per activation.
                System.Threading.Thread.Sleep(1);
                if (CommonCtrlLib.CommonFunc.ExistPorocess("resultviewapp") == true)
                {
                    continue;
                }

                // This blocks the UI thread in 1-second sleeps until reviewControl1 sets
                // m_bCancelWait.
                while (reviewControl1.m_bCancelWait == false)
                {
                    System.Threading.Thread.Sleep(1000);
                }

                if (reviewControl1.m_GetDecoderStatus != CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Pause)
                {
                    CommonCtrlLibForm.ReviewControl.SettingData CRendererSetting = new CommonCtrlLibForm.ReviewControl.SettingData();
                    reviewControl1.GetRendererInfo(ref CRendererSetting);
                    CRendererSetting.m_iAssembedDevice = CDCHEUnifiedDecodersLib.CDCDecAssembleDeviceEnum.DEC_BOARD;
                    reviewControl1.SetRendererInfo(CRendererSetting);
                }
                sourceDataToolStripMenuItem.Checked = true;
                m_iRenderer = 1;
                if (reviewControl1.bdecMode == true)
                {
                    LdecDecode();
                }
                // Re-enabling the menu clears the marker, so later activations return at once.
                settingRendererToolStripMenuItem.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Disposes the designer's components container, which holds the tooltip, timer and context
        /// menu, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. Nested split containers hold the tree, the review control, and
        /// the jump list above its jump control, with the graph underneath. Menu, toolbar and form
        /// events are wired here, and the dialog border with near-fixed minimum and maximum sizes
        /// keeps the layout from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizeReview));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.latestFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.originalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entry_Encode_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retakeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forceSDIFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forceSecondaryVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingRendererToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoCustomizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpListSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoRangeAdjustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToCurrentTimeLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encodeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVisultView = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.userTreeView1 = new CommonCtrlLibForm.UserTreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.reviewControl1 = new CommonCtrlLibForm.ReviewControl();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.listView_JumpList = new System.Windows.Forms.ListView();
            this.columnHeader_Time = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Mode = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Value = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Memo = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_JumpList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpControl1 = new CommonCtrlLibForm.JumpControl();
            this.customizeGraph1 = new CustomizeClassLib.CustomizeGraph();
            this.toolTip_JumpList = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.contextMenuStrip_JumpList.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.customizeDataToolStripMenuItem,
            this.encodeToolStripMenuItem,
            this.reviewToolStripMenuItem,
            this.informationToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.logToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1146, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // customizeDataToolStripMenuItem
            // 
            this.customizeDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.latestFileToolStripMenuItem,
            this.originalFileToolStripMenuItem,
            this.importFileToolStripMenuItem,
            this.exportFileToolStripMenuItem});
            this.customizeDataToolStripMenuItem.Name = "customizeDataToolStripMenuItem";
            this.customizeDataToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.customizeDataToolStripMenuItem.Text = "Customize &Data";
            // 
            // latestFileToolStripMenuItem
            // 
            this.latestFileToolStripMenuItem.Name = "latestFileToolStripMenuItem";
            this.latestFileToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.latestFileToolStripMenuItem.Text = "&Latest File";
            this.latestFileToolStripMenuItem.Click += new System.EventHandler(this.latestFileToolStripMenuItem_Click);
            // 
            // originalFileToolStripMenuItem
            // 
            this.originalFileToolStripMenuItem.Name = "originalFileToolStripMenuItem";
            this.originalFileToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.originalFileToolStripMenuItem.Text = "&Original File";
            this.originalFileToolStripMenuItem.Click += new System.EventHandler(this.originalFileToolStripMenuItem_Click);
            // 
            // importFileToolStripMenuItem
            // 
            this.importFileToolStripMenuItem.Name = "importFileToolStripMenuItem";
            this.importFileToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.importFileToolStripMenuItem.Text = "&Import File";
            this.importFileToolStripMenuItem.Click += new System.EventHandler(this.importFileToolStripMenuItem_Click);
            // 
            // exportFileToolStripMenuItem
            // 
            this.exportFileToolStripMenuItem.Name = "exportFileToolStripMenuItem";
            this.exportFileToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exportFileToolStripMenuItem.Text = "&Export File";
            this.exportFileToolStripMenuItem.Click += new System.EventHandler(this.exportFileToolStripMenuItem_Click);
            // 
            // encodeToolStripMenuItem
            // 
            this.encodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.entry_Encode_ToolStripMenuItem,
            this.retakeToolStripMenuItem});
            this.encodeToolStripMenuItem.Name = "encodeToolStripMenuItem";
            this.encodeToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.encodeToolStripMenuItem.Text = "&Encode";
            // 
            // entry_Encode_ToolStripMenuItem
            // 
            this.entry_Encode_ToolStripMenuItem.Name = "entry_Encode_ToolStripMenuItem";
            this.entry_Encode_ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.entry_Encode_ToolStripMenuItem.Text = "&Entry";
            this.entry_Encode_ToolStripMenuItem.Click += new System.EventHandler(this.entry_Encode_ToolStripMenuItem_Click);
            // 
            // retakeToolStripMenuItem
            // 
            this.retakeToolStripMenuItem.Name = "retakeToolStripMenuItem";
            this.retakeToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.retakeToolStripMenuItem.Text = "&Retake Setting";
            this.retakeToolStripMenuItem.Click += new System.EventHandler(this.retakeToolStripMenuItem_Click);
            // 
            // reviewToolStripMenuItem
            // 
            this.reviewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forceSDIFieldToolStripMenuItem,
            this.forceSecondaryVideoToolStripMenuItem,
            this.settingRendererToolStripMenuItem});
            this.reviewToolStripMenuItem.Name = "reviewToolStripMenuItem";
            this.reviewToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.reviewToolStripMenuItem.Text = "&Review";
            // 
            // forceSDIFieldToolStripMenuItem
            // 
            this.forceSDIFieldToolStripMenuItem.Checked = true;
            this.forceSDIFieldToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.forceSDIFieldToolStripMenuItem.Name = "forceSDIFieldToolStripMenuItem";
            this.forceSDIFieldToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.forceSDIFieldToolStripMenuItem.Text = "&Force SDI &Field Mode";
            this.forceSDIFieldToolStripMenuItem.Click += new System.EventHandler(this.forceSDIFieldToolStripMenuItem_Click);
            // 
            // forceSecondaryVideoToolStripMenuItem
            // 
            this.forceSecondaryVideoToolStripMenuItem.Name = "forceSecondaryVideoToolStripMenuItem";
            this.forceSecondaryVideoToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.forceSecondaryVideoToolStripMenuItem.Text = "Force &Secondary &Video Mode ";
            this.forceSecondaryVideoToolStripMenuItem.Click += new System.EventHandler(this.forceSecondaryVideoToolStripMenuItem_Click);
            // 
            // settingRendererToolStripMenuItem
            // 
            this.settingRendererToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.sourceDataToolStripMenuItem});
            this.settingRendererToolStripMenuItem.Name = "settingRendererToolStripMenuItem";
            this.settingRendererToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.settingRendererToolStripMenuItem.Text = "Renderer";
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.setupToolStripMenuItem.Text = "Setup";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // sourceDataToolStripMenuItem
            // 
            this.sourceDataToolStripMenuItem.Checked = true;
            this.sourceDataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sourceDataToolStripMenuItem.Name = "sourceDataToolStripMenuItem";
            this.sourceDataToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.sourceDataToolStripMenuItem.Text = "Source Data";
            this.sourceDataToolStripMenuItem.Visible = false;
            this.sourceDataToolStripMenuItem.Click += new System.EventHandler(this.sourceDataToolStripMenuItem_Click);
            // 
            // informationToolStripMenuItem
            // 
            this.informationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoCustomizeToolStripMenuItem,
            this.checkPointToolStripMenuItem});
            this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            this.informationToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.informationToolStripMenuItem.Text = "&Information";
            // 
            // autoCustomizeToolStripMenuItem
            // 
            this.autoCustomizeToolStripMenuItem.Name = "autoCustomizeToolStripMenuItem";
            this.autoCustomizeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.autoCustomizeToolStripMenuItem.Text = "&Auto Customize";
            this.autoCustomizeToolStripMenuItem.Click += new System.EventHandler(this.autoCustomizeToolStripMenuItem_Click);
            // 
            // checkPointToolStripMenuItem
            // 
            this.checkPointToolStripMenuItem.Name = "checkPointToolStripMenuItem";
            this.checkPointToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.checkPointToolStripMenuItem.Text = "&Check Point";
            this.checkPointToolStripMenuItem.Click += new System.EventHandler(this.checkPointToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jumpListSettingToolStripMenuItem,
            this.autoRangeAdjustToolStripMenuItem,
            this.moveToCurrentTimeLineToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.optionToolStripMenuItem.Text = "&Option";
            // 
            // jumpListSettingToolStripMenuItem
            // 
            this.jumpListSettingToolStripMenuItem.Name = "jumpListSettingToolStripMenuItem";
            this.jumpListSettingToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.jumpListSettingToolStripMenuItem.Text = "&Jump List Setting";
            this.jumpListSettingToolStripMenuItem.Click += new System.EventHandler(this.jumpListSettingToolStripMenuItem_Click);
            // 
            // autoRangeAdjustToolStripMenuItem
            // 
            this.autoRangeAdjustToolStripMenuItem.Name = "autoRangeAdjustToolStripMenuItem";
            this.autoRangeAdjustToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.autoRangeAdjustToolStripMenuItem.Text = "&Auto Range Adjust";
            this.autoRangeAdjustToolStripMenuItem.Click += new System.EventHandler(this.autoRangeAdjustToolStripMenuItem_Click);
            // 
            // moveToCurrentTimeLineToolStripMenuItem
            // 
            this.moveToCurrentTimeLineToolStripMenuItem.Name = "moveToCurrentTimeLineToolStripMenuItem";
            this.moveToCurrentTimeLineToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.moveToCurrentTimeLineToolStripMenuItem.Text = "&Move to Current Time Line";
            this.moveToCurrentTimeLineToolStripMenuItem.Click += new System.EventHandler(this.moveToCurrentTimeLineToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encodeLogToolStripMenuItem});
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.logToolStripMenuItem.Text = "&Log";
            // 
            // encodeLogToolStripMenuItem
            // 
            this.encodeLogToolStripMenuItem.Name = "encodeLogToolStripMenuItem";
            this.encodeLogToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.encodeLogToolStripMenuItem.Text = "&Encode Log";
            this.encodeLogToolStripMenuItem.Click += new System.EventHandler(this.encodeLogToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.versionToolStripMenuItem.Text = "&Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButtonVisultView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1146, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::BAEVX1000.Resource1.Fullscreen;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Full Screen";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButtonVisultView
            // 
            this.toolStripButtonVisultView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonVisultView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVisultView.Image = global::BAEVX1000.Resource1.VisultView;
            this.toolStripButtonVisultView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonVisultView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonVisultView.Name = "toolStripButtonVisultView";
            this.toolStripButtonVisultView.Size = new System.Drawing.Size(114, 22);
            this.toolStripButtonVisultView.Text = "Result View";
            this.toolStripButtonVisultView.Click += new System.EventHandler(this.toolStripButtonVisultView_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 914);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1146, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.customizeGraph1);
            this.splitContainer1.Size = new System.Drawing.Size(1146, 865);
            this.splitContainer1.SplitterDistance = 416;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.userTreeView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1146, 416);
            this.splitContainer2.SplitterDistance = 260;
            this.splitContainer2.TabIndex = 0;
            // 
            // userTreeView1
            // 
            this.userTreeView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.userTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userTreeView1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userTreeView1.Location = new System.Drawing.Point(0, 0);
            this.userTreeView1.m_Enabled = true;
            this.userTreeView1.Name = "userTreeView1";
            this.userTreeView1.Size = new System.Drawing.Size(260, 416);
            this.userTreeView1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.reviewControl1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(882, 416);
            this.splitContainer3.SplitterDistance = 594;
            this.splitContainer3.TabIndex = 0;
            // 
            // reviewControl1
            // 
            this.reviewControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reviewControl1.BackgroundImage")));
            this.reviewControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.reviewControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reviewControl1.Location = new System.Drawing.Point(0, -4);
            this.reviewControl1.m_iCurrentFrame = 0;
            this.reviewControl1.m_iSelectedBoard = 0;
            this.reviewControl1.m_SaveGraphXmlFile = "";
            this.reviewControl1.m_SaveXmlFile = "";
            this.reviewControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reviewControl1.Name = "reviewControl1";
            this.reviewControl1.Size = new System.Drawing.Size(594, 416);
            this.reviewControl1.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.listView_JumpList);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.jumpControl1);
            this.splitContainer4.Size = new System.Drawing.Size(284, 416);
            this.splitContainer4.SplitterDistance = 375;
            this.splitContainer4.TabIndex = 0;
            // 
            // listView_JumpList
            // 
            this.listView_JumpList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Time,
            this.columnHeader_Mode,
            this.columnHeader_Value,
            this.columnHeader_Memo});
            this.listView_JumpList.ContextMenuStrip = this.contextMenuStrip_JumpList;
            this.listView_JumpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_JumpList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView_JumpList.FullRowSelect = true;
            this.listView_JumpList.GridLines = true;
            this.listView_JumpList.Location = new System.Drawing.Point(0, 0);
            this.listView_JumpList.Name = "listView_JumpList";
            this.listView_JumpList.Size = new System.Drawing.Size(284, 375);
            this.listView_JumpList.TabIndex = 1;
            this.listView_JumpList.UseCompatibleStateImageBehavior = false;
            this.listView_JumpList.View = System.Windows.Forms.View.Details;
            this.listView_JumpList.SelectedIndexChanged += new System.EventHandler(this.listView_JumpList_SelectedIndexChanged);
            this.listView_JumpList.DoubleClick += new System.EventHandler(this.listView_JumpList_DoubleClick);
            this.listView_JumpList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_JumpList_ColumnClick);
            // 
            // columnHeader_Time
            // 
            this.columnHeader_Time.Text = "Time Code";
            this.columnHeader_Time.Width = 83;
            // 
            // columnHeader_Mode
            // 
            this.columnHeader_Mode.Text = "Mode";
            this.columnHeader_Mode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader_Mode.Width = 119;
            // 
            // columnHeader_Value
            // 
            this.columnHeader_Value.Text = "Value";
            this.columnHeader_Value.Width = 99;
            // 
            // columnHeader_Memo
            // 
            this.columnHeader_Memo.Text = "Memo";
            this.columnHeader_Memo.Width = 207;
            // 
            // contextMenuStrip_JumpList
            // 
            this.contextMenuStrip_JumpList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip_JumpList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip_JumpList.Name = "contextMenuStrip_JumpList";
            this.contextMenuStrip_JumpList.Size = new System.Drawing.Size(111, 48);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // jumpControl1
            // 
            this.jumpControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.jumpControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jumpControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jumpControl1.Location = new System.Drawing.Point(0, 0);
            this.jumpControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jumpControl1.Name = "jumpControl1";
            this.jumpControl1.Size = new System.Drawing.Size(284, 37);
            this.jumpControl1.TabIndex = 0;
            // 
            // customizeGraph1
            // 
            this.customizeGraph1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customizeGraph1.Location = new System.Drawing.Point(0, 0);
            this.customizeGraph1.m_EndTimeCode = "";
            this.customizeGraph1.m_ParseVencXml = null;
            this.customizeGraph1.m_StartTimeCode = "";
            this.customizeGraph1.Name = "customizeGraph1";
            this.customizeGraph1.Size = new System.Drawing.Size(1146, 445);
            this.customizeGraph1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CustomizeReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 936);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1152, 968);
            this.MinimumSize = new System.Drawing.Size(1152, 962);
            this.Name = "CustomizeReview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize Review";
            this.Load += new System.EventHandler(this.CustomizeReview_Load);
            this.Activated += new System.EventHandler(this.CustomizeReview_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomizeReview_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomizeReview_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.contextMenuStrip_JumpList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Container for the tooltip, timer and context menu, released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private CustomizeClassLib.CustomizeGraph customizeGraph1;
        private System.Windows.Forms.ListView listView_JumpList;
        private System.Windows.Forms.ColumnHeader columnHeader_Time;
        private System.Windows.Forms.ColumnHeader columnHeader_Mode;
        private System.Windows.Forms.ColumnHeader columnHeader_Value;
        private System.Windows.Forms.ColumnHeader columnHeader_Memo;
        private CommonCtrlLibForm.UserTreeView userTreeView1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem latestFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem originalFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_JumpList;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip_JumpList;
        private CommonCtrlLibForm.ReviewControl reviewControl1;
        private CommonCtrlLibForm.JumpControl jumpControl1;
        private System.Windows.Forms.ToolStripMenuItem encodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entry_Encode_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jumpListSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoRangeAdjustToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToCurrentTimeLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forceSDIFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forceSecondaryVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoCustomizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkPointToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem settingRendererToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem retakeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem encodeLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// Started by CustomizeReview_Load and disposed by ShowData after its single useful tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Checked and hidden in the designer. LdecDecode shows it and ResetLdecDecoder hides it
        /// again.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sourceDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonVisultView;

        /// <summary>
        /// Holds a data class and an index, the same two values JumpListManage.SortData carries for
        /// a row. The jump-list code in this file uses SortData.
        /// </summary>
        public class SortJumpListData
        {
            private int iDataClass;
            private int iDataIndex;

            public int m_iDataClass
            {
                get { return iDataClass; }
                set { iDataClass = value; }
            }

            public int m_iDataIndex
            {
                get { return iDataIndex; }
                set { iDataIndex = value; }
            }

            public SortJumpListData()
            {
            }
        }

        /// <summary>
        /// Holds the access-point frames of one video block. The list is null until
        /// SetAccessPointFrame runs. Entries keep the order of AccessPntData, which the navigation
        /// handlers treat as ascending.
        /// </summary>
        public class AccessPointData
        {
            /// <summary>
            /// Parser set through m_CParseVencXml before SetAccessPointFrame reads its video
            /// blocks.
            /// </summary>
            private CommonCtrlLib.ParseVencXml CParseVencXml = new CommonCtrlLib.ParseVencXml();
            private List<int> AccessPointDataList = new List<int>();

            public AccessPointData()
            {
                AccessPointDataList = null;
            }

            public List<int> m_AccessPointDataList
            {
                get { return AccessPointDataList; }
            }

            /// <summary>
            /// Write-only; the form sets it before every SetAccessPointFrame call.
            /// </summary>
            public CommonCtrlLib.ParseVencXml m_CParseVencXml
            {
                set { CParseVencXml = value; }
            }

            public void SetAccessPointFrame(int iVideoBlockIndex)
            {
                // Each call replaces the list, so it holds only the last block requested.
                AccessPointDataList = new List<int>();
                // A block without access points gives an empty list, not null.
                if (CParseVencXml.VideoBlock[iVideoBlockIndex].AccessPntData != null)
                {
                    for (int i = 0; i < CParseVencXml.VideoBlock[iVideoBlockIndex].AccessPntData.Length; i++)
                    {
                        // Example: access points at frames 0, 480 and 960 give the list 0, 480,
                        // 960 in that order.
                        AccessPointDataList.Add(CParseVencXml.VideoBlock[iVideoBlockIndex].AccessPntData[i].m_AccessPnt);
                    }
                }
            }
        }

        /// <summary>
        /// Orders jump-list entries. Nulls sort first; after that, entries are ordered by offset
        /// frame. When x has no offset (-1), the timecodes are compared by length first and then as
        /// strings, so a shorter timecode sorts before a longer one. Only x's offset is tested for
        /// -1.
        /// </summary>
        public class TimeCodeComparer : IComparer<CustomizeClassLib.JumpListManage.SortData>
        {
            public int Compare(CustomizeClassLib.JumpListManage.SortData x, CustomizeClassLib.JumpListManage.SortData y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        return 0;
                    }
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }
                // Example: x at -1 with timecode 1:00:10:00 and y with 01:00:05:00 puts x first,
                // because 10 characters come before 11 whatever the text.
                if (x.m_JumpListData.m_iOffset_frame == -1)
                {
                    int iLength = x.m_JumpListData.m_Time_code.Length;
                    int retval = iLength.CompareTo(y.m_JumpListData.m_Time_code.Length);
                    if (retval != 0)
                    {
                        return retval;
                    }
                    return x.m_JumpListData.m_Time_code.CompareTo(y.m_JumpListData.m_Time_code);
                }
                // Example: offsets 120 and 48 give a positive result, so x sorts after y.
                return x.m_JumpListData.m_iOffset_frame.CompareTo(y.m_JumpListData.m_iOffset_frame);
            }

            public TimeCodeComparer()
            {
            }
        }

        /// <summary>
        /// Plain holder for a selected tree node and its range and format strings. The form keeps
        /// one static instance that all windows share.
        /// </summary>
        public class SelectedSourceTreeNode
        {
            /// <summary>
            /// Plain fields behind the m_ properties; nothing here checks their values.
            /// </summary>
            private bool bEdit;
            private System.Windows.Forms.TreeNode SelectedTreeNode;
            private string RangeStartTimeCode;
            private string RangeEndTimeCode;
            private string RangeDuration;
            private string VideoFormatString;
            private string FrameRateString;
            private string TimeCodeFormatString;
            private string FieldOrderString;

            public bool m_bEdit
            {
                get { return bEdit; }
                set { bEdit = value; }
            }

            public string m_FrameRateString
            {
                get { return FrameRateString; }
                set { FrameRateString = value; }
            }

            public string m_VideoFormatString
            {
                get { return VideoFormatString; }
                set { VideoFormatString = value; }
            }

            public string m_TimeCodeFormatString
            {
                get { return TimeCodeFormatString; }
                set { TimeCodeFormatString = value; }
            }

            public string m_FieldOrderString
            {
                get { return FieldOrderString; }
                set { FieldOrderString = value; }
            }

            public SelectedSourceTreeNode()
            {
            }

            public string m_RangeDuration
            {
                get { return RangeDuration; }
                set { RangeDuration = value; }
            }

            public System.Windows.Forms.TreeNode m_SelectedTreeNode
            {
                get { return SelectedTreeNode; }
                set { SelectedTreeNode = value; }
            }

            public string m_RangeStartTimeCode
            {
                get { return RangeStartTimeCode; }
                set { RangeStartTimeCode = value; }
            }

            public string m_RangeEndTimeCode
            {
                get { return RangeEndTimeCode; }
                set { RangeEndTimeCode = value; }
            }
        }

    }
    
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonCtrlLib;
using CommonCtrlLibForm;
using static HybridEncoder.PPMCommonClass;
using CustomizeClassLib;

namespace HybridEncoder
{
    public partial class UsrCtrl_PreprocessInformation : UserControl
    {
        /// <summary>
        /// Public so the host can link the source-information control. Initialize reads access
        /// points from it only when it is non-null, so it must be set before Load or before the
        /// configuration setter runs; otherwise AccessPointDataList keeps its previous contents.
        /// </summary>
        public UsrCtrl_SourceInformation sourceInformationControl;
        //エラーメッセージの設定
        private ErrorMessage CErrorMessage = new ErrorMessage();

        //変更内容管理クラス
        private PreprocessManageHistory_Class CManageHistiry = new PreprocessManageHistory_Class();
        /// <summary>
        /// Supplies every frame count, frame rate, time code format and content name used here. A
        /// default instance is used until the m_CVideoConfigManage setter replaces it, and Load
        /// runs Initialize with whichever instance is held at that moment.
        /// </summary>
        private VideoConfigManage_Class CVideoConfigManage = new VideoConfigManage_Class();
        /// <summary>
        /// Holds the per-frame records read from the .psc file. Its list is indexed by frame offset
        /// from the content start, the same coordinate as the cursor X, and LoadSceneChangeData
        /// accepts it only with one entry per frame, so list index and offset agree.
        /// </summary>
        private SceneChangeInfo CSceneChangeInfo = new SceneChangeInfo();

        /// <summary>
        /// Frame offsets of access points, drawn on the pulldown graph by SetAccessPointData. It is
        /// replaced as a whole by SetAccessPointDataList and read again on every pulldown redraw.
        /// </summary>
        private List<int> AccessPointDataList = new List<int>();
        /// <summary>
        /// Created in Initialize from the .pdp file name. It stays null until Initialize runs, and
        /// each run replaces it, so pulldown undo and redo history never survives a
        /// reinitialization.
        /// </summary>
        private CPullDownDataManager m_PullDownDataMng;

        /// <summary>
        /// Raised through OnOverviewBtnClick when the overview button is clicked; the control only
        /// forwards the click to its host.
        /// </summary>
        public event EventHandler OverviewBtnClick;

        /// <summary>
        /// Selects the data that Undo, Redo, Clear and Update act on: true for scene-change flags,
        /// false for pulldown patterns. It starts as true and is changed only by the two mode
        /// buttons.
        /// </summary>
        private bool m_bEditSceneChange = true;
        /// <summary>
        /// Scene-change edit log. Entries with an index below CSceneChangeHistory.m_iCunnret are
        /// applied; any beyond it have been undone and are dropped by TrimSceneChangeHistory before
        /// a new edit is appended.
        /// </summary>
        private List<SceneChangeHistory.SceneChangeHistoryData> SceneChangeHistoryList = new List<SceneChangeHistory.SceneChangeHistoryData>();
        /// <summary>
        /// Holds only the applied-entry count for SceneChangeHistoryList; wherever history is reset
        /// here, both objects are replaced together so the count and the list stay in step.
        /// </summary>
        private SceneChangeHistory CSceneChangeHistory = new SceneChangeHistory();

        /// <summary>
        /// Offset of the frame under the cursor, set by SetCursorLine. The scene-change menu
        /// handlers edit the record at this index, so it must be valid for the list when a menu
        /// item is clicked.
        /// </summary>
        private uint CurrentDataIndex;
        /// <summary>
        /// Text form of the cursor position, rewritten whenever the cursor moves or the TC/FR mode
        /// changes.
        /// </summary>
        private string m_CurrentTimeCode;

        /// <summary>
        /// Selected range as frame offsets from the content start. Pulldown_SetSelectedRange sets
        /// both only for a full range, and the pattern menu handlers pass the start and the end
        /// minus one to UpdatePulldown.
        /// </summary>
        private int m_iRangeStartFrameOffset;
        private int m_iRangeEndFrameOffset;

        public UsrCtrl_PreprocessInformation()
        {
            // Only builds the child controls; loading and drawing happen in Initialize, which runs
            // from Load.
            InitializeComponent();
        }

        /// <summary>
        /// Pairs with InitDTCPreprocess in Initialize.
        /// </summary>
        public void Release()
        {
            // Release leaves the object in place, so a later Initialize calls InitDTCPreprocess on
            // the same instance again.
            if (CSceneChangeInfo != null)
            {
                CSceneChangeInfo.CloseDTCPreprocess();
            }
        }

        public VideoConfigManage_Class m_CVideoConfigManage
        {
            // The property has no getter; callers can only replace the configuration, which
            // immediately reinitializes the whole control.
            set
            {
                // Setting the configuration re-runs Initialize. Initialize also runs on Load, so
                // it must tolerate repeated calls; it rebuilds the pulldown manager each time.
                CVideoConfigManage = value;
                Initialize();
            }
        }

        protected virtual void OnOverviewBtnClick(EventArgs e)
        {
            try
            {
                // Nothing is raised when no handler is attached. Exceptions thrown by handlers are
                // caught here and shown with the control name appended.
                if (OverviewBtnClick != null)
                {
                    OverviewBtnClick(this, e);
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void button_Overview_Click(object sender, EventArgs e)
        {
            try
            {
                // OnOverviewBtnClick already catches handler exceptions, so this outer catch only
                // sees failures outside the handlers.
                OnOverviewBtnClick(new EventArgs());
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Loads the .psc file into CSceneChangeInfo and redraws the scene-change graph. Callers
        /// use the result to enable the scene-change button or to show ER_5003 with the file name.
        /// </summary>
        private bool LoadSceneChangeData(string FileName)
        {
            bool bRet = false;
            try
            {
                // The data is accepted only when it has exactly one record per frame of the
                // content duration. Otherwise the graph is left as it was and false is returned.
                if (CSceneChangeInfo.Load(FileName) == true &&
                    CSceneChangeInfo.SceneChangeInfoDataList.Count == CVideoConfigManage.m_iDuration)
                {
                    // The duration is passed as the frame count; it equals the list count here, so
                    // every record is drawn, and SceneChangeDataCheck may clear flags on refused
                    // frames while drawing.
                    DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                // A thrown exception is shown as ER_9999 and the method returns false, so callers
                // that check the result also show ER_5003 for the same load.
                CErrorMessage.Show("ER_9999", ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Loads the .pdp file into the controller, resets the pulldown edit history and redraws
        /// the pulldown graph. Initialize, the scene-change mode switch, Clear and Update all call
        /// it. It needs m_PullDownDataMng, which only Initialize creates.
        /// </summary>
        public bool LoadPullDownPatternFile(string FileName)
        {
            bool bRet = false;
            int iRet = 0;
            try
            {
                // The file is read again inside ReadDefaultPulldown, and only that second result
                // decides success. This also wipes the pulldown undo history.
                CallPPMController.DTCReadPulldownFile(FileName);
                iRet = m_PullDownDataMng.ReadDefaultPulldown(FileName);
                if (iRet == 0)
                {
                    // DrawPulldownGraph resets the controller's pulldown data for the whole
                    // duration before reading one pattern per frame, then redraws the access
                    // points.
                    DrawPulldownGraph();
                    bRet = true;
                }
                else
                {
                    // On failure the old pattern and access-point marks are removed so the graph
                    // does not show stale data.
                    panel_PulldownPattern.ClearPictureModeData();
                    panel_PulldownPattern.ClearAccessPointData();
                    panel_PulldownPattern.Refresh();
                }
            }
            catch (Exception ex)
            {
                // If m_PullDownDataMng is still null, the call above throws, and the method
                // reports it here and returns false.
                CErrorMessage.Show("ER_9999", ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Stores the caller's list itself, not a copy. Later changes by the caller show up on the
        /// next draw.
        /// </summary>
        public void SetAccessPointDataList(List<int> list)
        {
            AccessPointDataList = new List<int>();
            AccessPointDataList = list;
        }

        /// <summary>
        /// Mark 0 is used where the frame's pattern allows division points and mark 1 where it does
        /// not.
        /// </summary>
        private void SetAccessPointData()
        {
            // Marks are rebuilt from scratch on every call, so an access point removed from the
            // list also disappears from the graph.
            panel_PulldownPattern.ClearAccessPointData();
            for (int i = 0; i < AccessPointDataList.Count; i++)
            {
                // The check reads the pattern from the controller, so this must run after pulldown
                // data is loaded. For example, an access point at offset 120 whose pattern is 4 is
                // drawn with mark 1.
                if (bPulldownPatternCheck(true, (uint)AccessPointDataList[i]))
                {
                    panel_PulldownPattern.SetAccessPointData(AccessPointDataList[i], 0);
                }
                else
                {
                    panel_PulldownPattern.SetAccessPointData(AccessPointDataList[i], 1);
                }
            }
        }

        /// <summary>
        /// Resets the panels, modes and buttons, sets up the controller, loads both files and
        /// places the cursor. It runs from Load and from the configuration setter. It does not
        /// reset the scene-change history list or its counter.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Undo and Redo are disabled before the PerformClick calls below, so the
                // mode-switch handlers do not raise their confirmation prompt.
                button_Undo.Enabled = false;
                button_Redo.Enabled = false;
                // Each panel is reset here before DrawCommonGraphArea gives it new frame, span and
                // scope information further down.
                panel_Scale.InitGraphInfo();
                panel_PulldownPattern.InitGraphInfo();
                // SetLine hands each graph panel the picture boxes it uses for its current, start
                // and end lines.
                panel_PulldownPattern.SetLine(pictureBox_Pulldown_Current, pictureBox_Pulldown_Start, pictureBox_Pulldown_End);
                panel_SceneChange.InitGraphInfo();
                panel_SceneChange.SetLine(pictureBox_SceneChange_Current, pictureBox_SceneChange_Start, pictureBox_SceneChange_End);

                //始めはボタンはTC表示
                this.button_TC.FlatStyle = FlatStyle.Flat;
                // The Flat style of button_TC serves as the TC/FR mode flag: GetScaleStringType,
                // SetCursorLine, Pulldown_SetCursorLine and the current-time TextChanged handler
                // all test it.
                this.button_FR.FlatStyle = FlatStyle.Standard;
                this.button_TC.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                this.button_FR.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                // Double buffering and full user painting are enabled for this control itself; the
                // graph panels are separate controls with their own painting.
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);

                // After Items.Clear the selection is -1, so selecting index 0 raises
                // SelectedIndexChanged, which recomputes LargeChange and sends the new time span
                // to all three panels.
                this.comboBox_Scale.Items.Clear();
                this.comboBox_Scale.Items.AddRange(CustomizeClassLib.TimeScale.CustomizeInfo_GetScaleObject(CVideoConfigManage.m_iFrameRate));
                this.comboBox_Scale.SelectedIndex = 0;
                // This runs before DrawCommonGraphArea sets Maximum to the duration, so on the
                // first run LargeChange is derived from the scroll bar's existing Maximum.
                SethScrollBarPosition();

                //時間軸の単位を時刻に設定
                button_TC.PerformClick();
                // Button.PerformClick raises Click only when the button can be selected, so a mode
                // button left disabled by an earlier failed load is not clicked here.
                button_SceneChange.PerformClick();

                // Stays "-" when no scene-change data loads, because only DrawSceneChangeGraph
                // writes the count.
                this.textBox_NumOfDetectedPoints.Text = "-";

                // Passing true resets the position scroll bar to 0 after its Maximum is set to the
                // duration.
                DrawCommonGraphArea(true, CVideoConfigManage.m_iDuration);
                if (sourceInformationControl != null)
                {
                    // The list from the source-information control is stored as it is, so the
                    // access points appear on the next pulldown draw below.
                    SetAccessPointDataList(sourceInformationControl.GetAccessPointData());
                }
                // This must precede every load below, since they talk to the controller it sets
                // up. Release closes it.
                CSceneChangeInfo.InitDTCPreprocess();
                // Both file names come from the content name; .psc holds scene-change records and
                // .pdp holds pulldown patterns.
                string FileName_PreprocessSceneChange = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".psc");
                string FileName_SourceInfo = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
                // From here on, the Enabled state of these two buttons doubles as "data loaded".
                // SetCursorLine, ManualDataUpdate and SceneChangeDataCheck test it before reading
                // data.
                this.button_Pulldown.Enabled = false;
                this.button_SceneChange.Enabled = false;
                // A fresh manager drops all pulldown undo and redo entries left from any earlier
                // run.
                m_PullDownDataMng = new CPullDownDataManager(FileName_SourceInfo);
                // Pulldown data is loaded before scene-change data, and the dummy-frame check runs
                // only after both are loaded. The check needs patterns in the controller and the
                // record list.
                if (CVideoConfigManage.m_bInversePulldown)
                {
                    // Without inverse pulldown the .pdp file is not loaded, the pulldown button
                    // stays disabled, and scene-change flags are never checked against pulldown
                    // patterns.
                    if (LoadPullDownPatternFile(FileName_SourceInfo))
                    {
                        this.button_Pulldown.Enabled = true;
                    }
                }
                if (LoadSceneChangeData(FileName_PreprocessSceneChange))
                {
                    this.button_SceneChange.Enabled = true;
                }
                if (button_Pulldown.Enabled == true)
                {
                    // Only now are both the patterns and the records present. Refused frames are
                    // cleared in the list and in the controller, and the graph is drawn again
                    // because LoadSceneChangeData drew it before this step.
                    CheckDummyFrameSceneChange();
                    DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
                }
                // No edit exists yet, so Update starts disabled; the edit handlers enable it.
                button_Update.Enabled = false;
                // The division time-code input gets the content's frame rate, time code format and
                // start time code, so it starts at the content start.
                timeCode_Division.m_FrameRate = CVideoConfigManage.m_iFrameRateValue;
                timeCode_Division.m_DropFrame = CVideoConfigManage.m_iTimeCodeFormat;
                timeCode_Division.m_TimeCode = CVideoConfigManage.m_sStartTimeCode;
                // The cursor is placed at frame 0 only when some data exists to read for it.
                if (button_Pulldown.Enabled || button_SceneChange.Enabled)
                {
                    Point p = new Point(0, 0);
                    // Offset 0 is the first frame of the content; SetCursorLine fills the time,
                    // detection and pattern boxes for it.
                    SetCursorLine(p);
                }
                // SetTC reapplies TC mode and rewrites the current-time box from the scene-change
                // panel's cursor, even when no data was loaded.
                SetTC();

                // The key is opened read-only; only checkBox_AutoDec_CheckedChanged writes to it.
                RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Sony Corporation\BAE-VX1000",false);
                // A missing per-user key means auto decoding is off.
                if (regkey == null)
                {
                    checkBox_AutoDec.Checked = false;
                }
                else
                {
                    // Setting Checked to a different value raises CheckedChanged, which writes the
                    // value back to the registry.
                    if ((int)regkey.GetValue("AutoDecoding", 0) == 1)
                    {
                        checkBox_AutoDec.Checked = true;
                    }
                    else
                    {
                        checkBox_AutoDec.Checked = false;
                    }
                    // The key is closed only on the path where it was opened; the null path has
                    // nothing to close.
                    regkey.Close();
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
        }

        /// <summary>
        /// Moves both graph cursors to the given point and fills the current-time, detection and
        /// pulldown-pattern boxes for that frame offset. Both panels' cursor-move events,
        /// Initialize and SetPositioningCursolLine call it.
        /// </summary>
        private void SetCursorLine(Point CursorPoint)
        {
            try
            {
                string PreProcessingText = "";
                string PulldownText = "";

                // Both panels share one cursor point so their lines stay aligned. This happens
                // before the range check, so the lines move even when the text boxes are not
                // updated.
                panel_SceneChange.m_CurrentCursorPoint = CursorPoint;
                panel_PulldownPattern.m_CurrentCursorPoint = CursorPoint;
                //時刻入力時のエラーを回避
                long CurrentFrameNo = (long)CursorPoint.X + CVideoConfigManage.m_iStartFrame;
                // A point at or past the last frame returns with the boxes and CurrentDataIndex
                // unchanged. With start frame 1000 and duration 9000, X 8999 is shown and X 9000
                // returns here.
                if (CurrentFrameNo >= CVideoConfigManage.m_iStartFrame + CVideoConfigManage.m_iDuration)
                {
                    return;
                }
                // The index is taken from X only after the end check, so for a non-negative X it
                // is below the duration and valid for a loaded scene-change list.
                CurrentDataIndex = (uint)CursorPoint.X;
                if (CurrentDataIndex < 0)
                {
                    CurrentDataIndex = 0;
                }
                // TC mode shows the absolute frame (offset plus start frame) as a time code; FR
                // mode shows the offset itself.
                if (button_TC.FlatStyle == FlatStyle.Flat)
                {
                    textBox_CurrentTime.Text = CommonFunc.FrameToTime((ulong)CurrentFrameNo, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
                }
                else
                {
                    textBox_CurrentTime.Text = CursorPoint.X.ToString();
                }
                // The list is read only when scene-change data is loaded, as flagged by the
                // button's Enabled state.
                if (button_SceneChange.Enabled == true)
                {
                    if (CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DivisionPointFlag == 1)
                    {
                        // Flag 1 with 0x1000 or 0x2000 is shown as a fade and with 0x100 as a
                        // scene change. Flags 2 and 3 are shown as user-defined.
                        if (CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DetectionPoint == 0x1000 || CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DetectionPoint == 0x2000)
                        {
                            PreProcessingText = "Fade in/out";
                        }
                        else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DetectionPoint == 0x100)
                        {
                            PreProcessingText = "Scene Change";
                        }
                    }
                    else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DivisionPointFlag == 2 || CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DivisionPointFlag == 3)
                    {
                        PreProcessingText = "User Define";
                    }
                }
                // The box is rewritten with empty text when nothing matched, so a previous frame's
                // label never remains.
                textBox_Detection.Text = PreProcessingText;
                int picMode = 0;
                if (button_Pulldown.Enabled == true)
                {
                    picMode = 0;
                    if (CurrentDataIndex < CVideoConfigManage.m_iDuration)
                    {
                        // The picture mode is read from the controller through
                        // GetPulldownFramePicMode, not from the panel's stored graph data.
                        picMode = GetPulldownFramePicMode((int)CurrentDataIndex);
                        PulldownText = panel_PulldownPattern.GetPictureModeString(picMode);
                        // Picture mode "I" is drawn in gold, and everything else in lime.
                        if (PulldownText == "I")
                        {
                            textBox_PulldownPattern.ForeColor = Color.Gold;
                        }
                        else
                        {
                            textBox_PulldownPattern.ForeColor = Color.Lime;
                        }
                    }
                }
                textBox_PulldownPattern.Text = PulldownText;
                // Captured after the box is set, so in FR mode this holds the offset text rather
                // than a time code.
                m_CurrentTimeCode = textBox_CurrentTime.Text;
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
        }

        /// <summary>
        /// Pushes the current span, scope width, frame range and scroll position to the scale panel
        /// and both graph panels. Only the scale lines and strings are drawn directly; callers
        /// redraw the graphs afterwards.
        /// </summary>
        private void DrawCommonGraphArea(bool bDispInitMode, long FrameCount)
        {
            try
            {
                // The span in frames for the selected scale entry, as computed by GetTimeSpan.
                int TimeSpan = GetTimeSpan(this.comboBox_Scale.SelectedIndex, CVideoConfigManage);
                int ScopeWidth;
                int DrawWidth;
                ScaleGraph.enumTimeStringType ScaleStringType;
                ScaleStringType = GetScaleStringType();
                ScopeWidth = this.hScrollBar_WidthScale.Value;

                //目盛りの表示開始位置を求める前に、最大値だけ設定する。
                this.hScrollBar_Potision.Maximum = CVideoConfigManage.m_iDuration;
                // With false the current position is kept, so edits refresh the graphs without
                // scrolling the view.
                if (bDispInitMode == true)
                {
                    // Resetting the position fires ValueChanged when it differs, which redraws all
                    // three panels.
                    this.hScrollBar_Potision.Value = 0;
                }

                // The position value is the frame offset at the left edge of all three panels.
                DrawWidth = hScrollBar_Potision.Value;

                // The scale panel gets the absolute start frame so its labels show real time
                // codes; the graph panels get 0 because their data is indexed by offset.
                this.panel_Scale.SetFrameInfo(CVideoConfigManage.m_iStartFrame, CVideoConfigManage.m_iDuration, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
                this.panel_Scale.SetSpanInfo(TimeSpan);
                this.panel_Scale.SetStringInfo(ScaleStringType);
                this.panel_Scale.SetScopeInfo(ScopeWidth);
                this.panel_Scale.SetDrawStartPotision(DrawWidth);
                this.panel_Scale.DrawScaleLine(true);
                this.panel_Scale.DrawScaleString(true);
                //CutAreaから、シーンチェンジ、プルダウン関連を描画
                this.panel_SceneChange.SetFrameInfo(0, CVideoConfigManage.m_iDuration);
                this.panel_SceneChange.SetSpanInfo(TimeSpan);
                this.panel_SceneChange.SetScopeInfo(ScopeWidth);
                this.panel_SceneChange.SetDrawStartPotision(DrawWidth);
                // The wait cursor is shown while the panel settings are applied and restored at
                // the end; if a call throws, the catch below leaves the wait cursor in place.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.panel_SceneChange.SetSpanInfo(TimeSpan);
                this.panel_PulldownPattern.SetFrameInfo(0, CVideoConfigManage.m_iDuration);
                this.panel_PulldownPattern.SetSpanInfo(TimeSpan);
                this.panel_PulldownPattern.SetScopeInfo(ScopeWidth);
                this.panel_PulldownPattern.SetDrawStartPotision(DrawWidth);
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.panel_PulldownPattern.SetSpanInfo(TimeSpan);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
        }

        /// <summary>
        /// Reads the controller's current per-frame patterns without calling DTCInitPulldownData,
        /// so it shows customized ranges as applied.
        /// </summary>
        private void DrawPulldownGraph_Custom()
        {
            try
            {
                // Cleared first so the loop below is the only source of picture-mode data for this
                // draw.
                this.panel_PulldownPattern.ClearPictureModeData();
                int FrameCount = CVideoConfigManage.m_iDuration;

                CallPPMController.DTC_Pulldown_Pattern pulldownPattern = new CallPPMController.DTC_Pulldown_Pattern();
                // Access points are set before the patterns here and after them in
                // DrawPulldownGraph; in both methods they are set before DrawGraph runs.
                SetAccessPointData();
                for (int i = 0; i < FrameCount; i++)
                {
                    // One controller query per frame, so the drawing time grows with the duration.
                    CallPPMController.DTCGetFrameInfoOfPulldown(ref pulldownPattern, i);
                    this.panel_PulldownPattern.SetPictureModeData(i, pulldownPattern.Pattern);
                }
                this.panel_PulldownPattern.DrawGraph();
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
        }

        /// <summary>
        /// If the controller call throws, this returns whatever the freshly constructed pattern
        /// holds.
        /// </summary>
        private int GetPulldownFramePicMode(int iFreamNo)
        {
            // フレーム位置の取得   PulldownPatternからとらず、CommonClassで取得
            CallPPMController.DTC_Pulldown_Pattern picPattern = new CallPPMController.DTC_Pulldown_Pattern();
            // Errors are shown here instead of being passed up, so callers always get a value to
            // display.
            try
            {
                CallPPMController.DTCGetFrameInfoOfPulldown(ref picPattern, iFreamNo);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
            return picPattern.Pattern;
        }

        /// <summary>
        /// Rebuilds the pulldown graph from the controller after resetting its pulldown data for
        /// the full duration with DTCInitPulldownData. It runs after a pattern file load, and after
        /// scene-change edits when inverse pulldown is on.
        /// </summary>
        private void DrawPulldownGraph()
        {
            try
            {
                this.panel_PulldownPattern.ClearPictureModeData();
                int FrameCount = CVideoConfigManage.m_iDuration;
                CallPPMController.DTC_Pulldown_Pattern pulldownPattern = new CallPPMController.DTC_Pulldown_Pattern();

                // If DTCInitPulldownData fails, the picture-mode data stays cleared, but access
                // points are still drawn.
                if (CallPPMController.DTCInitPulldownData((uint)FrameCount) == 0)
                {
                    // Patterns are read only after a successful reset, one controller query per
                    // frame.
                    for (int i = 0; i < FrameCount; i++)
                    {
                        CallPPMController.DTCGetFrameInfoOfPulldown(ref pulldownPattern, i);
                        this.panel_PulldownPattern.SetPictureModeData(i, pulldownPattern.Pattern);
                    }
                }

                SetAccessPointData();
                this.panel_PulldownPattern.DrawGraph();
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the scene-change graph from the record list, one graph code per frame, and
        /// shows how many detected points the list holds.
        /// </summary>
        private void DrawSceneChangeGraph(int FrameCount)
        {
            try
            {
                int PatternNo = 0;
                int DetectionCount = 0;

                this.panel_SceneChange.ClearPictureModeData();
                // With zero or a negative frame count the graph is cleared and drawn empty, and
                // the count box keeps its old text.
                if (FrameCount > 0)
                {
                    for (uint i = 0; i < FrameCount; i++)
                    {
                        // Code 0 is drawn as -1. Only codes 1, 2, 4 and 10 are counted as detected
                        // points, so user-added points (20) and 0x4000 frames (3) are not counted.
                        PatternNo = SceneChangeDataCheck(i);
                        if (PatternNo == 0)
                        {
                            PatternNo = -1;
                        }
                        else if (PatternNo == 1 || PatternNo == 2 || PatternNo == 4 || PatternNo == 10)
                        {
                            DetectionCount++;
                        }
                        this.panel_SceneChange.SetPictureModeData(i, PatternNo);
                    }
                    // For example, four marked frames giving codes 4, 2, 20 and 3 show a count of
                    // 2, because codes 20 and 3 are not counted.
                    this.textBox_NumOfDetectedPoints.Text = DetectionCount.ToString();
                }
                this.panel_SceneChange.DrawGraph();
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
        }

        /// <summary>
        /// Maps a frame's record to a graph code. Flag 1 with 0x100 gives 4, with 0x1000 gives 2,
        /// and with 0x2000 gives 1. Flag 2 gives 10 and flag 3 gives 20. Flag 0 with 0x4000 gives
        /// 3, and other flag-0 frames give 0. A frame past the list, or flag 1 with another
        /// detection value, gives -1.
        /// </summary>
        private int SceneChangeDataCheck(uint FrameNo)
        {
            // -1 is also returned when the frame is past the list or the check throws;
            // DrawSceneChangeGraph passes -1 to the panel unchanged.
            int ModeNo = -1;
            try
            {
                if (FrameNo < CSceneChangeInfo.SceneChangeInfoDataList.Count)
                {
                    // This check writes as well as reads. With pulldown data loaded, a frame whose
                    // pattern fails bPulldownPatternCheck has its flag cleared to 0 in the list.
                    // The controller record is not updated here.
                    if (bPulldownPatternCheck(button_Pulldown.Enabled, FrameNo) == false)
                    {
                        CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag = 0;
                    }
                    // The flag is read again after the possible clear, so a refused frame always
                    // falls through to the flag-0 branch.
                    if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 1)
                    {
                        switch (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DetectionPoint)
                        {
                            case 0x100:
                                ModeNo = 4;
                                break;
                            case 0x1000:
                                ModeNo = 2;
                                break;
                            case 0x2000:
                                ModeNo = 1;
                                break;
                        }
                    }
                    else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 2)
                    {
                        ModeNo = 10;
                    }
                    else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 3)
                    {
                        ModeNo = 20;
                    }
                    else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 0)
                    {
                        if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DetectionPoint == 0x4000)
                        {
                            ModeNo = 3;
                        }
                        else
                        {
                            ModeNo = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
            return ModeNo;
        }

        /// <summary>
        /// Reads the TC/FR mode from button_TC's flat style; TIMECODE is also the fallback if
        /// reading it throws.
        /// </summary>
        private ScaleGraph.enumTimeStringType GetScaleStringType()
        {
            ScaleGraph.enumTimeStringType ScaleStringType = ScaleGraph.enumTimeStringType.TIMECODE;
            try
            {
                if (button_TC.FlatStyle == FlatStyle.Flat)
                {
                    ScaleStringType = ScaleGraph.enumTimeStringType.TIMECODE;
                }
                else
                {
                    ScaleStringType = ScaleGraph.enumTimeStringType.FRAMENO;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message);
            }
            return ScaleStringType;
        }

        private void button_TC_Click(object sender, EventArgs e)
        {
            this.SetTC();
        }

        /// <summary>
        /// Switches the time axis and the current-time box to time-code mode. The TC button and
        /// Initialize share it, and it redraws only the scale strings, not the graphs.
        /// </summary>
        private void SetTC()
        {
            button_TC.FlatStyle = FlatStyle.Flat;
            button_FR.FlatStyle = FlatStyle.Standard;
            button_TC.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button_FR.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            panel_Scale.SetStringInfo(ScaleGraph.enumTimeStringType.TIMECODE);
            panel_Scale.DrawScaleString(true);
            // The scene-change panel's cursor is used because both panels hold the same point.
            Point CursorPoint = panel_SceneChange.m_CurrentCursorPoint;
            //時刻入力時のエラーを回避
            long CurrentFrameNo = (long)CursorPoint.X + CVideoConfigManage.m_iStartFrame;
            textBox_CurrentTime.TextAlign = HorizontalAlignment.Center;
            // A negative X is treated as no cursor and blanks the box. For start frame 1000 and X
            // 30, the box shows the time code of frame 1030.
            if (CursorPoint.X >= 0)
            {
                textBox_CurrentTime.Text = CommonFunc.FrameToTime((ulong)CurrentFrameNo,
                                                                   CVideoConfigManage.m_iFrameRateValue,
                                                                   CVideoConfigManage.m_iTimeCodeFormat);
            }
            else
            {
                textBox_CurrentTime.Text = "";
            }
            m_CurrentTimeCode = textBox_CurrentTime.Text;
        }

        /// <summary>
        /// Sets the position scroll bar's LargeChange from the duration, the time span and the
        /// width scale. If the span is smaller than the width, sspan is 0, sRate becomes infinity,
        /// and LargeChange becomes 0.
        /// </summary>
        private void SethScrollBarPosition()
        {
            int iSpan = GetTimeSpan(this.comboBox_Scale.SelectedIndex, CVideoConfigManage);
            int iScopeWidth = this.hScrollBar_WidthScale.Value;
            int iScale = 0;
            double sspan = 0;
            double sRate = 0;

            // With zero duration LargeChange keeps its previous value.
            if (CVideoConfigManage.m_iDuration > 0)
            {
                sspan = iSpan / iScopeWidth;
                // The zoom is derived from the integer quotient of span and scope width. For
                // example, span 30 with width 1 gives sspan 30. With duration 9000, sRate is 9000
                // / 2250 = 4, and with Maximum 9000, LargeChange becomes 2250. A span of 30 with
                // width 4 gives sspan 7, not 7.5.
                sRate = CVideoConfigManage.m_iDuration / (sspan * 75);
                // This uses the scroll bar's current Maximum, which DrawCommonGraphArea sets to
                // the duration. The result is capped to Maximum.
                iScale = (int)(hScrollBar_Potision.Maximum / sRate);
                // For example, with duration 9000 and sspan 150, sRate is 9000 / 11250 = 0.8, and
                // the raw result 11250 is capped to the Maximum of 9000.
                if (iScale > hScrollBar_Potision.Maximum)
                {
                    iScale = hScrollBar_Potision.Maximum;
                }
                this.hScrollBar_Potision.LargeChange = iScale;
            }
        }

        /// <summary>
        /// Switches the time axis and the current-time box to frame-offset mode; like SetTC, it
        /// redraws only the scale strings.
        /// </summary>
        private void button_FR_Click(object sender, EventArgs e)
        {
            button_TC.FlatStyle = FlatStyle.Standard;
            button_FR.FlatStyle = FlatStyle.Flat;
            button_TC.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            button_FR.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            panel_Scale.SetStringInfo(ScaleGraph.enumTimeStringType.FRAMENO);
            panel_Scale.DrawScaleString(true);
            // In FR mode the box shows the offset, while m_CurrentTimeCode still gets the time
            // code.
            Point CursorPoint = panel_SceneChange.m_CurrentCursorPoint;
            //時刻入力時のエラーを回避
            long CurrentFrameNo = (long)CursorPoint.X + CVideoConfigManage.m_iStartFrame;
            // Offsets are right-aligned in FR mode, while SetTC centres time codes.
            textBox_CurrentTime.TextAlign = HorizontalAlignment.Right;

            if (CursorPoint.X >= 0)
            {
                textBox_CurrentTime.Text = CursorPoint.X.ToString();
                m_CurrentTimeCode = CommonFunc.FrameToTime((ulong)CurrentFrameNo,
                                                            CVideoConfigManage.m_iFrameRateValue,
                                                            CVideoConfigManage.m_iTimeCodeFormat);
            }
            else
            {
                textBox_CurrentTime.Text = "";
                m_CurrentTimeCode = textBox_CurrentTime.Text;
            }
        }

        /// <summary>
        /// Frame-rate indexes below 3 use the first table and the others use the second. Scale
        /// indexes 0 to 3 take the table value as is. Higher indexes multiply it by
        /// m_iFrameRateValue, so a table value of 2 at 30 gives 60.
        /// </summary>
        private int GetTimeSpan(int ScaleIndex, VideoConfigManage_Class CVideoConfigManage)
        {
            // The parameter hides the field of the same name, so the span follows the
            // configuration passed in; every caller here passes the field.
            int TimeSpan = 0;

            if (CVideoConfigManage.m_iFrameRate < 3)
            {
                if (ScaleIndex <= 3)
                {
                    TimeSpan = TimeScale.TimeScale1_DBF_data(ScaleIndex);
                }
                else
                {
                    TimeSpan = TimeScale.TimeScale1_DBF_data(ScaleIndex) * CVideoConfigManage.m_iFrameRateValue;
                }
            }
            else
            {
                if (ScaleIndex <= 3)
                {
                    TimeSpan = TimeScale.TimeScale2_DBF_data(ScaleIndex);
                }
                else
                {
                    TimeSpan = TimeScale.TimeScale2_DBF_data(ScaleIndex) * CVideoConfigManage.m_iFrameRateValue;
                }
            }
            return TimeSpan;
        }

        /// <summary>
        /// Load runs Initialize, so a configuration set before the control loads is initialized
        /// twice.
        /// </summary>
        private void UsrCtrl_PreprocessInformation_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Changing the width scale recomputes LargeChange and sends the new width to all three
        /// panels, redrawing each one.
        /// </summary>
        private void hScrollBar_WidthScale_ValueChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;    // ウエィトカーソル表示

            int ScopeWidth = this.hScrollBar_WidthScale.Value;
            SethScrollBarPosition();

            panel_Scale.SetScopeInfo(ScopeWidth);
            panel_Scale.DrawScaleLine(false);
            panel_Scale.DrawScaleString(false);
            panel_SceneChange.SetScopeInfo(ScopeWidth);
            panel_SceneChange.DrawGraph();
            panel_PulldownPattern.SetScopeInfo(ScopeWidth);
            panel_PulldownPattern.DrawGraph();

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Changing the scale entry sends the new span in frames to all three panels and recomputes
        /// LargeChange; the scroll position is left as it is.
        /// </summary>
        private void comboBox_Scale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;    // ウエィトカーソル表示

            int TimeSpan = GetTimeSpan(this.comboBox_Scale.SelectedIndex, CVideoConfigManage);
            SethScrollBarPosition();

            panel_Scale.SetSpanInfo(TimeSpan);
            panel_Scale.DrawScaleLine(true);
            panel_Scale.DrawScaleString(true);
            panel_SceneChange.SetSpanInfo(TimeSpan);
            panel_SceneChange.DrawGraph();
            panel_PulldownPattern.SetSpanInfo(TimeSpan);
            panel_PulldownPattern.DrawGraph();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The position value is the first visible frame offset, and it is shared by all three
        /// panels so they scroll together.
        /// </summary>
        private void hScrollBar_Potision_ValueChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;    // ウエィトカーソル表示

            int Position = this.hScrollBar_Potision.Value;
            panel_Scale.SetDrawStartPotision(Position);
            panel_Scale.DrawScaleLine(false);
            panel_Scale.DrawScaleString(false);
            panel_SceneChange.SetDrawStartPotision(Position);
            panel_SceneChange.DrawGraph();
            panel_PulldownPattern.SetDrawStartPotision(Position);
            panel_PulldownPattern.DrawGraph();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Cursor moves on either graph go through SetCursorLine, which moves both cursors
        /// together.
        /// </summary>
        private void panel_SceneChange_MoveCursorLine(object sender, EventArgs e)
        {
            SetCursorLine(panel_SceneChange.m_CurrentCursorPoint);
        }

        private void panel_SceneChange_SelectedRange(object sender, EventArgs e)
        {
            Point StartPoint = Point.Empty;
            Point EndPoint = Point.Empty;
            panel_SceneChange.GetSelectedRange(ref StartPoint, ref EndPoint);
            SetSelectedRange(StartPoint, StartPoint);
        }

        /// <summary>
        /// Stores the selection offsets in the range fields and draws the selection on the
        /// scene-change panel; the pulldown range boxes are not touched.
        /// </summary>
        private void SetSelectedRange(Point StartPoint, Point EndPoint)
        {
            panel_SceneChange.Focus();
            m_iRangeStartFrameOffset = StartPoint.X;
            m_iRangeEndFrameOffset = EndPoint.X;
            panel_SceneChange.DrawSelectedLine(StartPoint, EndPoint);
        }

        private void SetDrawGraphPermit(bool bPermit)
        {
            panel_Scale.m_bDrawPermit = bPermit;
            panel_SceneChange.m_bDrawPermit = bPermit;
        }

        /// <summary>
        /// The menu depends on the flag. For 0 or an unknown value it offers Set. For 1 or 2 it
        /// offers the Select toggle, checked when the flag is 2. For 3 it offers only Delete.
        /// </summary>
        private void panel_SceneChange_DownLeftButton(object sender, EventArgs e)
        {
            // The menus act on the frame last set by SetCursorLine; an index past the list opens
            // no menu.
            int DataIndex = (int)CurrentDataIndex;
            if (DataIndex >= CSceneChangeInfo.SceneChangeInfoDataList.Count)
            {
                return;
            }
            if (CSceneChangeInfo.SceneChangeInfoDataList[DataIndex].m_DivisionPointFlag == 0)
            {
                deleteToolStripMenuItem.Enabled = false;
                manualsetToolStripMenuItem.Enabled = true;
                SceneChangeMenuStrip.Show(this, PointToClient(Cursor.Position));
            }
            else if (CSceneChangeInfo.SceneChangeInfoDataList[DataIndex].m_DivisionPointFlag == 1 ||
                     CSceneChangeInfo.SceneChangeInfoDataList[DataIndex].m_DivisionPointFlag == 2)
            {
                if (CSceneChangeInfo.SceneChangeInfoDataList[DataIndex].m_DivisionPointFlag == 2)
                {
                    selectToolStripMenuItem.Checked = true;
                }
                else
                {
                    selectToolStripMenuItem.Checked = false;
                }
                // This strip holds the Select toggle handled by selectToolStripMenuItem_Click,
                // whose check mark was just set from the flag.
                SceneChangePatternMenuStrip.Show(this, PointToClient(Cursor.Position));
            }
            else
            {
                if (CSceneChangeInfo.SceneChangeInfoDataList[DataIndex].m_DivisionPointFlag == 3)
                {
                    deleteToolStripMenuItem.Enabled = true;
                    manualsetToolStripMenuItem.Enabled = false;
                }
                else
                {
                    deleteToolStripMenuItem.Enabled = false;
                    manualsetToolStripMenuItem.Enabled = true;
                }
                SceneChangeMenuStrip.Show(this, PointToClient(Cursor.Position));
            }
        }

        private void panel_SceneChange_ClearSelected(object sender, EventArgs e)
        {
            ClearSelectedRange();
        }

        /// <summary>
        /// Clears the selection drawn on both graph panels. Unlike Pulldown_ClearSelectedRange, it
        /// leaves the range text boxes and the stored offsets unchanged.
        /// </summary>
        private void ClearSelectedRange()
        {
            panel_SceneChange.ClearSelectedRange();
            panel_PulldownPattern.ClearSelectedRange();
        }

        /// <summary>
        /// Switches to scene-change editing. With no pending edits the switch is silent; the
        /// pulldown history is reset only through the reload, and the scene-change history is kept.
        /// </summary>
        private void button_SceneChange_Click(object sender, EventArgs e)
        {
            // Pending edits belong to the other mode. Its file is reloaded and its history
            // discarded, after a prompt whose default is Cancel.
            if (button_Redo.Enabled == true || button_Undo.Enabled == true)
            {
                if (MessageBox.Show("Clear the  editing data. Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }
                string FileName_PulldownData = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
                // Reloading the .pdp file resets the pulldown history inside ReadDefaultPulldown
                // and redraws the pulldown graph.
                if (LoadPullDownPatternFile(FileName_PulldownData) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_PulldownData);
                }
                button_Undo.Enabled = false;
                button_Redo.Enabled = false;
                button_Clear.Enabled = false;
                button_Update.Enabled = false;
            }
            m_bEditSceneChange = true;
            // The range boxes are shown grey here because SetPreprocessMode disables them in this
            // mode.
            this.textBox_StartTimeCode.BackColor = SystemColors.Control;
            this.textBox_EndTimeCode.BackColor = SystemColors.Control;

            button_SceneChange.FlatStyle = FlatStyle.Flat;
            button_Pulldown.FlatStyle = FlatStyle.Standard;
            button_SceneChange.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button_Pulldown.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            SetPreprocessMode(true);
            Pulldown_ClearSelectedRange();
        }

        /// <summary>
        /// Switches to pulldown editing. Pending scene-change edits are dropped by reloading the
        /// .psc file, which also redraws the scene graph.
        /// </summary>
        private void button_Pulldown_Click(object sender, EventArgs e)
        {
            // Leaving pulldown mode with pending edits reloads the scene-change file and resets
            // its history, after a prompt whose default is Cancel.
            if (button_Redo.Enabled == true || button_Undo.Enabled == true)
            {
                if (MessageBox.Show("Clear the  editing data. Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }
                string FileName_SceneChangeData = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".psc");
                if (LoadSceneChangeData(FileName_SceneChangeData) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_SceneChangeData);
                }
                // New history objects start with m_iCunnret at 0, matching the emptied list.
                SceneChangeHistoryList = new List<SceneChangeHistory.SceneChangeHistoryData>();
                CSceneChangeHistory = new SceneChangeHistory();
                button_Undo.Enabled = false;
                button_Redo.Enabled = false;
                button_Clear.Enabled = false;
                button_Update.Enabled = false;
            }
            m_bEditSceneChange = false;

            // The range boxes get the normal window colour because pulldown ranges are entered
            // there.
            this.textBox_StartTimeCode.BackColor = SystemColors.Window;
            this.textBox_EndTimeCode.BackColor = SystemColors.Window;

            button_Pulldown.FlatStyle = FlatStyle.Flat;
            button_SceneChange.FlatStyle = FlatStyle.Standard;
            button_Pulldown.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button_SceneChange.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            SetPreprocessMode(false);
            // Only the graph selections are cleared here; SetPreprocessMode has already emptied
            // the range text.
            ClearSelectedRange();
        }

        /// <summary>
        /// Scene-change mode enables the scene panel and division time-code input. Pulldown mode
        /// enables the pulldown panel and the range boxes. Both modes clear the range text.
        /// </summary>
        private void SetPreprocessMode(bool bMode)
        {
            panel_SceneChange.Enabled = bMode;
            panel_PulldownPattern.Enabled = !bMode;
            this.textBox_StartTimeCode.Enabled = !bMode;
            this.textBox_EndTimeCode.Enabled = !bMode;
            // Setting Text to null leaves both boxes empty.
            this.textBox_StartTimeCode.Text = null;
            this.textBox_EndTimeCode.Text = null;
            this.label_Division_Point.Enabled = bMode;
            this.timeCode_Division.Enabled = bMode;
            this.checkBox_PreviewTime.Enabled = bMode;
            this.button_SetTimeCode.Enabled = bMode;
        }

        private void panel_PulldownPattern_MoveCursorLine(object sender, EventArgs e)
        {
            SetCursorLine(panel_PulldownPattern.m_CurrentCursorPoint);
        }

        /// <summary>
        /// Moves both cursors and fills the time and pattern boxes without the end-of-content
        /// check, without setting CurrentDataIndex and without touching the detection box. The
        /// pattern box is blanked first, so a point past the duration leaves it empty.
        /// </summary>
        private void Pulldown_SetCursorLine(Point CursorPoint)
        {
            panel_PulldownPattern.m_CurrentCursorPoint = CursorPoint;
            panel_SceneChange.m_CurrentCursorPoint = CursorPoint;
            //時刻入力時のエラーを回避
            long CurrentFrameNo = (long)CursorPoint.X + CVideoConfigManage.m_iStartFrame;
            //時刻表示のTime表示
            if (button_TC.FlatStyle == FlatStyle.Flat)
            {
                textBox_CurrentTime.Text = CommonFunc.FrameToTime((ulong)CurrentFrameNo,
                                                                   CVideoConfigManage.m_iFrameRateValue,
                                                                   CVideoConfigManage.m_iTimeCodeFormat);
            }
            else
            {
                textBox_CurrentTime.Text = CursorPoint.X.ToString();
            }
            textBox_PulldownPattern.Text = "";
            int PictureMode = 0;
            long CurFrameNo = CursorPoint.X;
            if (CurFrameNo < CVideoConfigManage.m_iDuration)
            {
                PictureMode = GetPulldownFramePicMode((int)CurFrameNo);
                textBox_PulldownPattern.Text = panel_PulldownPattern.GetPictureModeString(PictureMode);
                if (textBox_PulldownPattern.Text == "I")
                {
                    textBox_PulldownPattern.ForeColor = Color.Gold;
                }
                else
                {
                    textBox_PulldownPattern.ForeColor = Color.Lime;
                }
            }

            m_CurrentTimeCode = textBox_CurrentTime.Text;
        }

        private void panel_PulldownPattern_ClearSelected(object sender, EventArgs e)
        {
            Pulldown_ClearSelectedRange();
        }

        /// <summary>
        /// Empties both range boxes and disables the end box, so its input dialog cannot be reached
        /// until a start is chosen again.
        /// </summary>
        private void Pulldown_ClearSelectedRange()
        {
            textBox_StartTimeCode.Text = "";
            textBox_EndTimeCode.Text = "";
            textBox_EndTimeCode.Enabled = false;
            panel_PulldownPattern.ClearSelectedRange();
        }

        private void Pulldown_SetSelectedRange(Point StartPoint, Point EndPoint)
        {
            panel_PulldownPattern.Focus();
            // Point.Empty is (0,0). A range that starts at offset 0 with no end is treated as
            // "both empty" and fills both boxes from offset 0.
            if (StartPoint != Point.Empty && EndPoint == Point.Empty)
            {
                // A start-only range fills only the start box; the stored offsets keep their
                // earlier values.
                textBox_StartTimeCode.Text = CommonFunc.FrameToTime((ulong)(StartPoint.X + CVideoConfigManage.m_iStartFrame),
                                                                     CVideoConfigManage.m_iFrameRateValue,
                                                                     CVideoConfigManage.m_iTimeCodeFormat);

                textBox_EndTimeCode.Text = "";
            }
            // Only a full range stores both offsets, which the pattern menus later read, and
            // enables the end box.
            if (EndPoint != Point.Empty ||
                (StartPoint == Point.Empty && EndPoint == Point.Empty))
            {
                textBox_StartTimeCode.Text = CommonFunc.FrameToTime((ulong)(StartPoint.X + CVideoConfigManage.m_iStartFrame),
                                                                     CVideoConfigManage.m_iFrameRateValue,
                                                                     CVideoConfigManage.m_iTimeCodeFormat);
                m_iRangeStartFrameOffset = StartPoint.X;

                textBox_EndTimeCode.Text = CommonFunc.FrameToTime((ulong)(EndPoint.X + CVideoConfigManage.m_iStartFrame),
                                                                     CVideoConfigManage.m_iFrameRateValue,
                                                                     CVideoConfigManage.m_iTimeCodeFormat);
                m_iRangeEndFrameOffset = EndPoint.X;
                textBox_EndTimeCode.Enabled = true;

            }
            // The selection is drawn in every case, including a start-only range.
            panel_PulldownPattern.DrawSelectedLine(StartPoint, EndPoint);
        }

        private void panel_PulldownPattern_SelectedRange(object sender, EventArgs e)
        {
            Point StartPoint = Point.Empty;
            Point EndPoint = Point.Empty;
            panel_PulldownPattern.GetSelectedRange(ref StartPoint, ref EndPoint);
            Pulldown_SetSelectedRange(StartPoint, EndPoint);
        }

        private void panel_PulldownPattern_DownLeftButton(object sender, EventArgs e)
        {
            // Matching start and end text, including both empty, or an empty end box means there
            // is no usable range. The selection is cleared instead of opening the pattern menu.
            if (textBox_StartTimeCode.Text == textBox_EndTimeCode.Text || textBox_EndTimeCode.Text.Trim().Length == 0)
            {
                ClearSelectedRange();
                return;
            }
            // The menu items read m_iRangeStartFrameOffset and m_iRangeEndFrameOffset, not the
            // text in the boxes.
            PulldownPatternMenuStrip1.Show(this, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Reverts the last applied edit of the current mode. In scene-change mode it rewrites one
        /// flag, pushes it to the controller and redraws; in pulldown mode it rebuilds the patterns
        /// by replaying history.
        /// </summary>
        private void button_Undo_Click(object sender, EventArgs e)
        {
            if (m_bEditSceneChange)
            {
                // Undo maps each recorded action back to a flag: 0 (added) becomes 0, 1 (set to 1)
                // becomes 2, 2 (set to 2) becomes 1, and 3 (deleted) becomes 3. Keep this in step
                // with the Redo mapping and the values written by the edit handlers.
                uint iFrameNo = SceneChangeHistoryList[CSceneChangeHistory.m_iCunnret - 1].FrameNum;
                int iAction = SceneChangeHistoryList[CSceneChangeHistory.m_iCunnret - 1].iAction;
                if (iAction == 0)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 0;
                }
                else if (iAction == 1)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 2;
                }
                else if (iAction == 2)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 1;
                }
                else if (iAction == 3)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 3;
                }
                // The restored flag is sent to the controller so its record matches the list
                // again.
                UpdateSceneChangeRecord((int)iFrameNo);
                // Passing false keeps the scroll position while the graphs are refreshed.
                DrawCommonGraphArea(false, CVideoConfigManage.m_iDuration);
                DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
                if (CVideoConfigManage.m_bInversePulldown)
                {
                    DrawPulldownGraph();
                }
                // Decremented after the redraw. For example, with 3 entries applied, Undo restores
                // entry 2 and leaves m_iCunnret at 2, so Redo reads entry 2 next.
                CSceneChangeHistory.m_iCunnret--;
                if (CSceneChangeHistory.m_iCunnret == 0)
                {
                    button_Undo.Enabled = false;
                }
                if (SceneChangeHistoryList.Count > 0)
                {
                    button_Redo.Enabled = true;
                }
            }
            else
            {
                // Pulldown undo replays all remaining entries on top of a fresh file load, so its
                // cost grows with the history length.
                m_PullDownDataMng.Undo();
                panel_PulldownPattern.ClearPictureModeData();
                DrawPulldownGraph_Custom();

                // The button states come from the manager, which tracks the replay position.
                button_Undo.Enabled = m_PullDownDataMng.CanUndo();
                button_Redo.Enabled = m_PullDownDataMng.CanRedo();
            }
        }

        /// <summary>
        /// Reapplies the next undone edit of the current mode. In scene-change mode it rewrites one
        /// flag and pushes it to the controller; in pulldown mode the manager applies one stored
        /// range.
        /// </summary>
        private void button_Redo_Click(object sender, EventArgs e)
        {
            if (m_bEditSceneChange)
            {
                // Redo reapplies the flag the action wrote: 0 becomes 3, 1 becomes 1, 2 becomes 2,
                // and 3 becomes 0.
                uint iFrameNo = SceneChangeHistoryList[CSceneChangeHistory.m_iCunnret].FrameNum;
                int iAction = SceneChangeHistoryList[CSceneChangeHistory.m_iCunnret].iAction;
                if (iAction == 0)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 3;
                }
                else if (iAction == 1)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 1;
                }
                else if (iAction == 2)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 2;
                }
                else if (iAction == 3)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)iFrameNo].m_DivisionPointFlag = 0;
                }
                UpdateSceneChangeRecord((int)iFrameNo);
                DrawCommonGraphArea(false, CVideoConfigManage.m_iDuration);
                DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
                if (CVideoConfigManage.m_bInversePulldown)
                {
                    DrawPulldownGraph();
                }
                // For example, with 3 entries and m_iCunnret 1, Redo applies entry 1 and leaves
                // the count at 2, so Redo stays enabled for entry 2.
                CSceneChangeHistory.m_iCunnret++;
                if (SceneChangeHistoryList.Count == 0)
                {
                    button_Redo.Enabled = false;
                }
                // Redo stays available only while entries beyond the applied count remain.
                if (CSceneChangeHistory.m_iCunnret == SceneChangeHistoryList.Count)
                {
                    button_Redo.Enabled = false;
                }
                if (CSceneChangeHistory.m_iCunnret >= 0)
                {
                    button_Undo.Enabled = true;
                }
            }
            else
            {
                m_PullDownDataMng.Redo();
                panel_PulldownPattern.ClearPictureModeData();
                DrawPulldownGraph_Custom();

                button_Undo.Enabled = m_PullDownDataMng.CanUndo();
                button_Redo.Enabled = m_PullDownDataMng.CanRedo();
            }
        }

        /// <summary>
        /// Drops the edits of the current mode by reloading its file, after a prompt that defaults
        /// to Cancel.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The customize information is initialized. Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            if (m_bEditSceneChange)
            {
                string FileName_PreprocessSceneChange = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".psc");
                if (LoadSceneChangeData(FileName_PreprocessSceneChange) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_PreprocessSceneChange);
                }
            }
            else
            {
                string FileName_SourceInfo = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
                if (LoadPullDownPatternFile(FileName_SourceInfo) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_SourceInfo);
                }
            }
            // Both histories are reset whichever mode was reloaded. Reloading the pulldown file
            // has already cleared the pulldown history.
            SceneChangeHistoryList = new List<SceneChangeHistory.SceneChangeHistoryData>();
            CSceneChangeHistory = new SceneChangeHistory();
            // Clear itself is disabled until the next edit enables it again.
            button_Undo.Enabled = false;
            button_Redo.Enabled = false;
            button_Clear.Enabled = false;
            button_Update.Enabled = false;
        }

        /// <summary>
        /// Commits the edits of the current mode. Scene-change records are written to the .psc
        /// file, and pulldown changes go through the controller; the file is then reloaded and both
        /// histories are reset.
        /// </summary>
        private void button_Update_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The editing information is updated. Are you sure?", "BAE-VX1000", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            if (m_bEditSceneChange == true)
            {
                string FileName_PreprocessSceneChange = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".psc");
                // After writing, the file is read back so the list and graph show what was saved.
                if (CSceneChangeInfo.InfoWrite(FileName_PreprocessSceneChange, CVideoConfigManage.m_sContentName) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_PreprocessSceneChange);
                }
                if (LoadSceneChangeData(FileName_PreprocessSceneChange) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_PreprocessSceneChange);
                }
            }
            else
            {
                bool bNoError = true;
                string FileName_SourceInfo = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
                // DTCUpdatePulldown commits the controller's customized patterns. A non-zero
                // result is shown as ER_5003 with the .pdp name, and the reload still runs.
                if (CallPPMController.DTCUpdatePulldown() != 0)
                {
                    CErrorMessage.Show("ER_5003", FileName_SourceInfo);
                    bNoError = false;
                }
                if (LoadPullDownPatternFile(FileName_SourceInfo) == false)
                {
                    CErrorMessage.Show("ER_5003", FileName_SourceInfo);
                    bNoError = false;
                }
                // Only after both the controller update and the reload succeed are division points
                // on refused frames cleared against the new patterns.
                if (bNoError == true)
                {
                    CheckDummyFrameSceneChange();
                    DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
                }
            }
            // Both histories are reset even when a write or a reload failed.
            CSceneChangeHistory = new SceneChangeHistory();
            SceneChangeHistoryList = new List<SceneChangeHistory.SceneChangeHistoryData>();
            button_Undo.Enabled = false;
            button_Redo.Enabled = false;
            button_Clear.Enabled = false;
            button_Update.Enabled = false;
        }

        /// <summary>
        /// Adds a user division point at the cursor frame and records it as action 0, which Undo
        /// turns back into flag 0 and Redo into flag 3.
        /// </summary>
        private void manualsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recorded as action 0 only when the point was actually set.
            if (ManualDataUpdate(CurrentDataIndex) == true)
            {
                //追加の場合
                TrimSceneChangeHistory();
                // The redo tail was trimmed only after the point was accepted, so a refused Set
                // keeps the undone entries available.
                SceneChangeHistory.SceneChangeHistoryData CSceneChangeHistoryData = new SceneChangeHistory.SceneChangeHistoryData();
                CSceneChangeHistoryData.FrameNum = CurrentDataIndex;
                CSceneChangeHistoryData.iAction = 0;    //新規
                // After the increment and the append, m_iCunnret equals the list length, because
                // the trim above left exactly m_iCunnret entries.
                CSceneChangeHistory.m_iCunnret++;
                if (CSceneChangeHistory.m_iCunnret > 0)
                {
                    button_Undo.Enabled = true;
                }
                SceneChangeHistoryList.Add(CSceneChangeHistoryData);
            }
            // The graph selections are cleared whether or not the point was set.
            ClearSelectedRange();
        }

        /// <summary>
        /// Clears the flag on every frame whose pulldown pattern refuses a division point, and
        /// sends each change to the controller.
        /// </summary>
        private void CheckDummyFrameSceneChange()
        {
            // Each frame costs one controller query, and each refused frame costs one record
            // update, even when its flag was already 0.
            uint i = 0;
            if (CSceneChangeInfo != null)
            {
                for (i = 0; i < CSceneChangeInfo.SceneChangeInfoDataList.Count; i++)
                {
                    if (bPulldownPatternCheck(true, i) == false)
                    {
                        //情報が変更された場合の処理
                        CSceneChangeInfo.SceneChangeInfoDataList[(int)i].m_DivisionPointFlag = 0;
                        UpdateSceneChangeRecord((int)i);
                    }
                }
            }
        }

        /// <summary>
        /// Pattern values 3, 4 and 5 are frames where a division point is refused. Scene-change
        /// flags on them are forced to 0, and access points on them are drawn with mark 1. With
        /// bMode false the check always passes.
        /// </summary>
        private bool bPulldownPatternCheck(bool bMode, uint FrameNo)
        {
            bool bRet = true;
            if (bMode == true)
            {
                CallPPMController.DTC_Pulldown_Pattern pulldownPattern = new CallPPMController.DTC_Pulldown_Pattern();
                // A fresh pattern struct is filled by the controller for each frame checked.
                CallPPMController.DTCGetFrameInfoOfPulldown(ref pulldownPattern, (int)FrameNo);
                if (pulldownPattern.Pattern == 0x3 || pulldownPattern.Pattern == 0x4 || pulldownPattern.Pattern == 0x5)
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Tries to turn the given frame offset into a user division point (flag 3). It shows
        /// ER_21001 for an offset outside the content, ER_21002 for a refused pulldown frame and
        /// ER_21003 for a frame that already has a point, and on success it enables Clear and
        /// Update and returns true.
        /// </summary>
        private bool ManualDataUpdate(uint FrameNo)
        {
            // The upper bound is the duration: with duration 9000, offset 8999 is accepted and
            // 9000 shows ER_21001.
            if (FrameNo < 0 || FrameNo >= CVideoConfigManage.m_iDuration)
            {
                CErrorMessage.Show("ER_21001");
                return false;
            }
            // Refuses a frame whose pulldown pattern fails the check, but only while pulldown data
            // is loaded.
            if (bPulldownPatternCheck(button_Pulldown.Enabled, FrameNo) == false)
            {
                CErrorMessage.Show("ER_21002");
                return false;
            }
            // SceneChangeDataCheck would also clear the flag of a refused frame, but that case has
            // already returned above.
            int ModeNo = SceneChangeDataCheck(FrameNo);
            // Only a frame with code 0 becomes a user point (flag 3). Any existing point or 0x4000
            // frame is refused with ER_21003.
            if (ModeNo != -1)
            {
                if (ModeNo == 0)
                {
                    CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag = 3;
                    UpdateSceneChangeRecord((int)FrameNo);
                    // The whole graph is redrawn, which also updates the detected-point count.
                    DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
                }
                else
                {
                    CErrorMessage.Show("ER_21003");
                    return false;
                }
            }
            button_Clear.Enabled = true;
            button_Update.Enabled = true;
            return true;
        }

        /// <summary>
        /// Removes the user point at the cursor frame by setting flag 0. The menu offers Delete
        /// only for flag-3 frames.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recorded as action 3. Undo restores flag 3 for it.
            CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DivisionPointFlag = 0;
            UpdateSceneChangeRecord((int)CurrentDataIndex);
            DrawCommonGraphArea(false, CVideoConfigManage.m_iDuration);
            DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
            if (CVideoConfigManage.m_bInversePulldown)
            {
                DrawPulldownGraph();
            }
            // The redo tail is dropped before the new entry is added, so the entry lands at index
            // m_iCunnret.
            TrimSceneChangeHistory();
            SceneChangeHistory.SceneChangeHistoryData CSceneChangeHistoryData = new SceneChangeHistory.SceneChangeHistoryData();
            CSceneChangeHistoryData.FrameNum = CurrentDataIndex;
            CSceneChangeHistoryData.iAction = 3;
            SceneChangeHistoryList.Add(CSceneChangeHistoryData);

            CSceneChangeHistory.m_iCunnret++;
            if (CSceneChangeHistory.m_iCunnret > 0)
            {
                button_Undo.Enabled = true;
            }
            button_Clear.Enabled = true;
            button_Update.Enabled = true;
            ClearSelectedRange();
        }

        /// <summary>
        /// Drops undone entries from index m_iCunnret to the end. With 5 entries and m_iCunnret 2,
        /// entries 2 to 4 are removed and 2 remain.
        /// </summary>
        private void TrimSceneChangeHistory()
        {
            SceneChangeHistoryList.RemoveRange(CSceneChangeHistory.m_iCunnret, SceneChangeHistoryList.Count - CSceneChangeHistory.m_iCunnret);
            button_Redo.Enabled = false;
        }

        /// <summary>
        /// Toggles the cursor frame between flag 1 and flag 2 and records the change. The current
        /// state is read from the menu item's check mark, which panel_SceneChange_DownLeftButton
        /// set from the flag.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TrimSceneChangeHistory();
            SceneChangeHistory.SceneChangeHistoryData CSceneChangeHistoryData = new SceneChangeHistory.SceneChangeHistoryData();
            CSceneChangeHistoryData.FrameNum = CurrentDataIndex;
            // Toggles between flag 1 (action 1) and flag 2 (action 2). Undo relies on these action
            // numbers.
            if (selectToolStripMenuItem.Checked)
            {
                CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DivisionPointFlag = 1;
                selectToolStripMenuItem.Checked = false;
                CSceneChangeHistoryData.iAction = 1;
            }
            else
            {
                CSceneChangeInfo.SceneChangeInfoDataList[(int)CurrentDataIndex].m_DivisionPointFlag = 2;
                selectToolStripMenuItem.Checked = true;
                CSceneChangeHistoryData.iAction = 2;
            }
            // The new flag is sent to the controller before the history entry is added.
            UpdateSceneChangeRecord((int)CurrentDataIndex);
            button_Clear.Enabled = true;
            button_Update.Enabled = true;
            SceneChangeHistoryList.Add(CSceneChangeHistoryData);
            CSceneChangeHistory.m_iCunnret++;
            if (CSceneChangeHistory.m_iCunnret > 0)
            {
                button_Undo.Enabled = true;
            }
            DrawCommonGraphArea(false, CVideoConfigManage.m_iDuration);
            DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);
            if (CVideoConfigManage.m_bInversePulldown)
            {
                DrawPulldownGraph();
            }
            ClearSelectedRange();
        }

        /// <summary>
        /// Pushes the list entry to the controller. Every flag change must call this, or the
        /// controller record differs from the list. On failure the list keeps the new value.
        /// </summary>
        private void UpdateSceneChangeRecord(int index)
        {
            try
            {
                // All five fields are copied, so the controller record takes the list entry as a
                // whole, not only its flag.
                CallPPMController.DTC_SceneChange_Record RecordData = new CallPPMController.DTC_SceneChange_Record();
                RecordData.DetectionPoint = CSceneChangeInfo.SceneChangeInfoDataList[index].m_DetectionPoint;
                RecordData.DivisionPointFlag = CSceneChangeInfo.SceneChangeInfoDataList[index].m_DivisionPointFlag;
                RecordData.FrameNo = CSceneChangeInfo.SceneChangeInfoDataList[index].m_FrameNumber;
                RecordData.FrameStructureType = CSceneChangeInfo.SceneChangeInfoDataList[index].m_FrameStructureType;
                RecordData.InversePulldownPattern = CSceneChangeInfo.SceneChangeInfoDataList[index].m_InversePulldownPattern;

                int iRet = 0;
                iRet = CallPPMController.DTCSetSceneChangeInfoRecord((uint)index, ref RecordData);
                if (iRet != 0)
                {
                    CErrorMessage.Show("ER_21004");
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Lets the host feed the previewed time code into the division input, but only while the
        /// preview-time box is checked.
        /// </summary>
        public void CurrentOnPreview(string TimeCode)
        {
            if (checkBox_PreviewTime.Checked == true)
            {
                timeCode_Division.m_TimeCode = TimeCode;
            }
        }

        /// <summary>
        /// Adds a division point at the time code typed in the division input. It acts only in
        /// scene-change mode and records action 0, like the Set menu item.
        /// </summary>
        private void button_SetTimeCode_Click(object sender, EventArgs e)
        {
            try
            {
                long iFrame = 0;
                iFrame = (long)CommonFunc.TimeToFrame(timeCode_Division.m_TimeCode,
                                                CVideoConfigManage.m_iFrameRateValue,
                                                CVideoConfigManage.m_iTimeCodeFormat);
                // DiffFrame counts from the content start time code, giving the offset that
                // ManualDataUpdate and the list use. A negative offset wraps to a large value in
                // the uint cast and is then refused with ER_21001.
                iFrame = (long)CommonFunc.DiffFrame(CVideoConfigManage.m_sStartTimeCode,
                                               timeCode_Division.m_TimeCode,
                                               CVideoConfigManage.m_iFrameRateValue,
                                               CVideoConfigManage.m_iTimeCodeFormat);

                if (m_bEditSceneChange == true)
                {
                    // The offset is counted from the content start time code; ManualDataUpdate
                    // range-checks it.
                    if (ManualDataUpdate((uint)iFrame))
                    {
                        //追加の場合
                        TrimSceneChangeHistory();
                        SceneChangeHistory.SceneChangeHistoryData CSceneChangeHistoryData = new SceneChangeHistory.SceneChangeHistoryData();
                        CSceneChangeHistoryData.FrameNum = (uint)iFrame;
                        CSceneChangeHistoryData.iAction = 0;    //新規
                        CSceneChangeHistory.m_iCunnret++;
                        if (CSceneChangeHistory.m_iCunnret > 0)
                        {
                            button_Undo.Enabled = true;
                        }
                        SceneChangeHistoryList.Add(CSceneChangeHistoryData);
                    }
                    ClearSelectedRange();
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// The change is applied to the controller inside Add, and the graph is then redrawn from
        /// the controller without reinitializing it. Clear and Update become available after any
        /// edit.
        /// </summary>
        private void UpdatePulldown(uint iRangeStartFrame, uint iRangeEndFrame, int Pattern, int iChangeMode)
        {
            PulldownData pulldownPattern = new PulldownData(iRangeStartFrame, iRangeEndFrame, Pattern, iChangeMode);
            m_PullDownDataMng.Add(pulldownPattern);
            DrawPulldownGraph_Custom();
            ClearSelectedRange();
            button_Clear.Enabled = true;
            button_Update.Enabled = true;
            button_Undo.Enabled = m_PullDownDataMng.CanUndo();
            button_Redo.Enabled = m_PullDownDataMng.CanRedo();
        }

        /// <summary>
        /// Applies pattern value 1 to the selected range through UpdatePulldown and the pulldown
        /// manager.
        /// </summary>
        private void Pattern1_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection end offset is reduced by one before it is passed on. A selection
                // from offset 100 to 200 customizes frames 100 to 199.
                UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 1, 0);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void Pattern2_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same range handling as Pattern1, with pattern value 2.
                UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 2, 0);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void Pattern3_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same range handling, with pattern value 3, one of the three values that
                // bPulldownPatternCheck treats as refusing division points.
                UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 3, 0);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void Pattern4_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same range handling, with pattern value 4, another of the values that
                // bPulldownPatternCheck checks for.
                UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 4, 0);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void Pattern5_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same range handling, with pattern value 5, the last of the values that
                // bPulldownPatternCheck checks for.
                UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 5, 0);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        private void Pattern6_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu item 6 sends pattern value 0, not 6.
                UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 0, 0);

            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Entering the end box opens a modal time-code dialog. On confirmation the range is
        /// rebuilt from the start box, or from the dialog's initial value, together with the chosen
        /// end.
        /// </summary>
        private void textBox_EndTimeCode_Enter(object sender, EventArgs e)
        {
            string strTime;
            bool bCancel = false;

            string InitialTimeCode = null;
            try
            {
                // The dialog opens at the current end, else the current start, else the content
                // end time code.
                if (textBox_EndTimeCode.Text.Trim().Length == 0)
                {
                    if (textBox_StartTimeCode.Text.Trim().Length == 0)
                    {
                        InitialTimeCode = CVideoConfigManage.m_sEndTimeCode;
                    }
                    else
                    {
                        InitialTimeCode = textBox_StartTimeCode.Text;
                    }
                }
                else
                {
                    InitialTimeCode = textBox_EndTimeCode.Text;
                }
                InputTC InputTCForm = new InputTC(InitialTimeCode,
                                                  CVideoConfigManage.m_iFrameRateValue,
                                                  CVideoConfigManage.m_iTimeCodeFormat,
                                                  false,
                                                  CVideoConfigManage.m_sStartTimeCode,
                                                  CVideoConfigManage.m_sEndTimeCode);
                InputTCForm.ShowDialog();
                strTime = InputTCForm.m_TimeCode;
                bCancel = InputTCForm.m_bCancel;
                // The dialog is disposed right after its result is read.
                InputTCForm.Dispose();
                if (bCancel == false)
                {
                    // Confirming the value the dialog opened with counts as no change and clears
                    // the selection.
                    if (InitialTimeCode == strTime)
                    {
                        CErrorMessage.Show("ER_5005");
                        ClearSelectedRange();
                    }
                    else
                    {
                        if (textBox_StartTimeCode.Text.Trim().Length == 0)
                        {
                            // With both boxes empty, the start is the content end time code.
                            // Choosing a time 100 frames earlier gives a range from that time to
                            // the content end, after SetTimeCode swaps them.
                            SetTimeCode(InitialTimeCode, strTime);
                        }
                        else
                        {
                            SetTimeCode(textBox_StartTimeCode.Text, strTime);
                        }
                    }
                }
                else
                {
                    // Focus moves off the box so Enter does not fire again straight away.
                    this.hScrollBar_WidthScale.Select();
                    this.hScrollBar_WidthScale.Focus();
                    strTime = textBox_EndTimeCode.Text;
                    this.textBox_EndTimeCode.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Converts a start and an optional end time code into offsets from the content start and
        /// shows them as a pulldown selection. For example, time codes at offsets 200 and 100 are
        /// swapped into the range 100 to 200.
        /// </summary>
        private void SetTimeCode(string StartTime, string EndTime)
        {
            long SFrame = 0;
            long EFrame = 0;
            try
            {
                SFrame = (long)CommonFunc.DiffFrame(CVideoConfigManage.m_sStartTimeCode,
                                               StartTime,
                                               CVideoConfigManage.m_iFrameRateValue,
                                               CVideoConfigManage.m_iTimeCodeFormat);
                // An empty end skips the second conversion and leaves EFrame at 0.
                if (EndTime != "")
                {
                    EFrame = (long)CommonFunc.DiffFrame(CVideoConfigManage.m_sStartTimeCode,
                                                   EndTime,
                                                   CVideoConfigManage.m_iFrameRateValue,
                                                   CVideoConfigManage.m_iTimeCodeFormat);
                    long TFrame = 0;
                    // Reversed input is swapped so the start offset is never after the end.
                    if (SFrame > EFrame)
                    {
                        TFrame = SFrame;
                        SFrame = EFrame;
                        EFrame = TFrame;
                    }
                }
                Point StartPoint;
                Point EndPoint;
                // An empty end produces a start-only selection.
                if (EndTime != "")
                {
                    StartPoint = new Point((int)SFrame, 0);
                    EndPoint = new Point((int)EFrame, 0);
                }
                else
                {
                    StartPoint = new Point((int)SFrame, 0);
                    EndPoint = Point.Empty;
                }
                Pulldown_SetSelectedRange(StartPoint, EndPoint);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Moves focus to the first enabled control of Undo, Redo and Overview, so focus leaves the
        /// range boxes after a cancelled dialog.
        /// </summary>
        private void ChangeFocus()
        {
            if (button_Undo.Enabled)
            {
                button_Undo.Select();
                button_Undo.Focus();
            }
            else if (button_Redo.Enabled)
            {
                button_Redo.Select();
                button_Redo.Focus();
            }
            else
            {
                button_Overview.Select();
                button_Overview.Focus();
            }
        }

        /// <summary>
        /// Entering the start box runs two modal dialogs in turn, one for the start and one for the
        /// end. Cancelling the first keeps the current selection.
        /// </summary>
        private void textBox_StartTimeCode_Enter(object sender, EventArgs e)
        {
            string strTime = "";
            string strTimeEnd = "";
            bool bCancel = false;
            string InitialTimeCode = null;
            // An empty start box opens the dialog at the content start time code.
            if (textBox_StartTimeCode.Text.Trim().Length == 0)
            {
                InitialTimeCode = CVideoConfigManage.m_sStartTimeCode;
            }
            else
            {
                InitialTimeCode = textBox_StartTimeCode.Text;
            }
            InputTC InputTCForm1 = new InputTC(InitialTimeCode,
                                               CVideoConfigManage.m_iFrameRateValue,
                                               CVideoConfigManage.m_iTimeCodeFormat,
                                               true,
                                               CVideoConfigManage.m_sStartTimeCode,
                                               CVideoConfigManage.m_sEndTimeCode);
            InputTCForm1.ShowDialog();
            strTime = InputTCForm1.m_TimeCode;
            bCancel = InputTCForm1.m_bCancel;
            InputTCForm1.Dispose();

            if (bCancel == false)
            {
                // The start is shown alone first, and the end is then asked for starting from the
                // chosen start.
                SetTimeCode(strTime, strTimeEnd);
                InputTC InputTCForm2 = new InputTC(strTime,
                                                   CVideoConfigManage.m_iFrameRateValue,
                                                   CVideoConfigManage.m_iTimeCodeFormat,
                                                   false,
                                                   CVideoConfigManage.m_sStartTimeCode,
                                                   CVideoConfigManage.m_sEndTimeCode);

                InputTCForm2.ShowDialog();
                strTimeEnd = InputTCForm2.m_TimeCode;
                bCancel = InputTCForm2.m_bCancel;
                InputTCForm2.Dispose();
                // If the end dialog is cancelled, the existing end box text is kept as the end.
                if (bCancel == true)
                {
                    ChangeFocus();
                    strTimeEnd = textBox_EndTimeCode.Text;
                    this.textBox_EndTimeCode.Enabled = true;
                }
                // A zero-length range is refused and the selection cleared.
                if (strTime == strTimeEnd)
                {
                    // For example, confirming the start time again in the end dialog gives
                    // ER_3001.
                    CErrorMessage.Show("ER_3001");
                    ClearSelectedRange();
                }
                else
                {
                    // SetTimeCode swaps a reversed pair, so an end before the start still gives a
                    // valid range; an empty end gives a start-only range.
                    SetTimeCode(strTime, strTimeEnd);
                }
            }
            else
            {
                ChangeFocus();
                strTimeEnd = textBox_EndTimeCode.Text;
                this.textBox_EndTimeCode.Enabled = true;
            }
        }

        /// <summary>
        /// Raised with the frame offset whenever the current-time text changes while auto decoding
        /// is checked.
        /// </summary>
        public event TimeCodeChangedHandler OnTimeCodeChangedHandler;

        private void textBox_CurrentTime_TextChanged(object sender, EventArgs e)
        {
            int Frame = 0;

            // The frame number is sent on every cursor text change while auto decoding is on. In
            // TC mode it is the DiffFrame offset, and in FR mode the displayed offset.
            if (checkBox_PreviewTime.Checked == true
                || checkBox_AutoDec.Checked == true)
            {
                if (button_TC.FlatStyle == FlatStyle.Flat)
                {
                    // For example, with the content starting at frame 1000 and the box showing the
                    // time code of frame 1030, Frame is 30.
                    Frame = (int)CommonFunc.DiffFrame(CVideoConfigManage.m_sStartTimeCode,
                                                       textBox_CurrentTime.Text,
                                                       CVideoConfigManage.m_iFrameRateValue,
                                                       CVideoConfigManage.m_iTimeCodeFormat);
                }
                else
                {
                    // In FR mode the box already holds the offset as text.
                    Frame = Convert.ToInt32(textBox_CurrentTime.Text);
                }

                if (checkBox_AutoDec.Checked == true)
                {
                    //OnTimeCodeChangedHandlerでフレーム番号を引渡す
                    TimeCodeChangedEventArgs e1 = new TimeCodeChangedEventArgs(Frame);
                    OnTimeCodeChangedHandler(this, e1);
                }
            }
        }

        /// <summary>
        /// Moves the cursor to a time code and, when the page that contains it differs from the
        /// current position, scrolls there. Any exception is swallowed without a message, so a
        /// failure at any step is not reported.
        /// </summary>
        public void SetPositioningCursolLine(string TimeCode, bool bAutoScroll)
        {
            try
            {
                // DiffFrame gives an offset from the content start time code, which is the same
                // coordinate the graphs use.
                int DrawStart = (int)CommonFunc.DiffFrame(CVideoConfigManage.m_sStartTimeCode,
                                                           TimeCode,
                                                           CVideoConfigManage.m_iFrameRateValue,
                                                           CVideoConfigManage.m_iTimeCodeFormat);
                // The page length in frames is the panel's scope width multiplied by the time
                // span.
                int ScopeWidth = this.hScrollBar_WidthScale.Value;
                int ScaleIndex = this.comboBox_Scale.SelectedIndex;
                int Span = this.panel_Scale.GetScopeWidht(ScopeWidth) * GetTimeSpan(ScaleIndex, CVideoConfigManage);
                int SetValue = 0;
                // A time code before the content start is pinned to offset 0.
                if (DrawStart < 0)
                {
                    DrawStart = 0;
                }
                if (bAutoScroll == true)
                {
                    // This rounds the position down to a whole page. With Span 300 and DrawStart
                    // 1234, it gives 1200; with auto-scroll it uses 299 and gives 1196. The result
                    // is then capped at the scroll bar Maximum.
                    SetValue = (DrawStart / (Span - 1)) * (Span - 1);
                }
                else
                {
                    SetValue = (DrawStart / Span) * Span;
                }

                Point p = new Point(DrawStart, 0);
                // The cursor moves before any scrolling; SetCursorLine updates the boxes only for
                // offsets inside the content.
                SetCursorLine(p);

                if (SetValue != this.hScrollBar_Potision.Value)
                {
                    if (this.hScrollBar_Potision.Maximum < SetValue)
                    {
                        SetValue = this.hScrollBar_Potision.Maximum;
                    }
                    // ScrollBar.Value outside Minimum to Maximum throws, hence the cap above. The
                    // assignment raises ValueChanged, which redraws all three panels.
                    this.hScrollBar_Potision.Value = SetValue;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the check state as AutoDecoding 1 or 0 under the current user, creating the key
        /// if it is missing. Initialize setting Checked to a new value also comes through here.
        /// </summary>
        private void checkBox_AutoDec_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_AutoDec.Checked == true)
            {
                RegistryKey regkey = Registry.CurrentUser.CreateSubKey("Software\\Sony Corporation\\BAE-VX1000");
                regkey.SetValue("AutoDecoding", 1);
                regkey.Close();
            }
            else
            {
                RegistryKey regkey = Registry.CurrentUser.CreateSubKey("Software\\Sony Corporation\\BAE-VX1000");
                regkey.SetValue("AutoDecoding", 0);
                regkey.Close();
            }
        }

        /// <summary>
        /// The range is passed to DTCCustomizePulldown as given. The menu handlers pass the
        /// selection end minus one.
        /// </summary>
        public class PulldownData
        {
            public uint RangeStartFrame;
            public uint RangeEndFrame;
            /// <summary>
            /// PDPattern is the menu's pattern value, 0 to 5 here, and ChangeMode is 0 from every
            /// menu handler.
            /// </summary>
            public int PDPattern;
            public int ChangeMode;

            public PulldownData(uint iRangeStartFrame, uint iRangeEndFrame, int iPDPattern, int iChangeMode)
            {
                RangeStartFrame = iRangeStartFrame;
                RangeEndFrame = iRangeEndFrame;
                PDPattern = iPDPattern;
                ChangeMode = iChangeMode;
            }
        }

        /// <summary>
        /// Holds the pulldown edit history. iCurrentPos counts how many entries from the start of
        /// the list are currently applied. CanRedo is true while entries exist beyond that count.
        /// </summary>
        public class CPullDownDataManager
        {
            public List<PulldownData> PullDownDataList = new List<PulldownData>();
            public int iCurrentPos;
            /// <summary>
            /// The file that Undo reloads before replaying; the constructor sets it, and only a
            /// successful ReadDefaultPulldown replaces it.
            /// </summary>
            private string DefPullDownFile;

            public CPullDownDataManager(string filepath)
            {
                DefPullDownFile = filepath;
            }

            /// <summary>
            /// Resets the position and history as well as loading the file. Every reload therefore
            /// discards all pulldown undo and redo entries.
            /// </summary>
            public int ReadDefaultPulldown(string strDefPullDownFile)
            {
                int ret;

                // History is cleared before the read, so it is lost even when the read fails.
                iCurrentPos = 0;
                PullDownDataList.Clear();

                ret = CallPPMController.DTCReadPulldownFile(strDefPullDownFile);

                if (ret == 0)
                {
                    DefPullDownFile = strDefPullDownFile;
                }

                return ret;
            }

            /// <summary>
            /// Steps back one entry by reloading the default pulldown file and replaying entries 0
            /// to iCurrentPos-1 in order. With 3 entries applied, one undo reloads the file and
            /// replays entries 0 and 1. At position 0 it returns without touching the controller.
            /// </summary>
            public void Undo()
            {
                if (iCurrentPos > 0)
                {
                    iCurrentPos--;
                }
                else
                {
                    return;
                }

                // Null only when the manager was built with a null path.
                if (DefPullDownFile != null)
                {
                    CallPPMController.DTCReadPulldownFile(DefPullDownFile);
                }

                // Entries are replayed in the order they were added, so the controller receives
                // the same sequence of calls as before.
                for (int i = 0; i < iCurrentPos; i++)
                {
                    UpdatePullDown(i);
                }
            }

            /// <summary>
            /// Reapplies only entry iCurrentPos-1 on top of the current controller state. There is
            /// no bound check here, so callers must check CanRedo first; button_Redo is enabled
            /// only from CanRedo.
            /// </summary>
            public void Redo()
            {
                iCurrentPos++;
                int Index = iCurrentPos - 1;
                UpdatePullDown(Index);
            }

            public bool CanUndo()
            {
                if (iCurrentPos > 0)
                {
                    return true;
                }
                return false;
            }

            public bool CanRedo()
            {
                if (PullDownDataList.Count > iCurrentPos)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Entries past iCurrentPos are undone changes. A new change drops them, so Redo can
            /// never reapply them on top of it.
            /// </summary>
            public void Add(PulldownData PullDownData)
            {
                // With 5 entries and iCurrentPos 3, two entries are removed, the new one becomes
                // entry 3, and the count and the position both end at 4.
                while (PullDownDataList.Count > iCurrentPos)
                {
                    PullDownDataList.RemoveAt(PullDownDataList.Count - 1);
                }

                PullDownDataList.Add(PullDownData);
                iCurrentPos++;
                UpdatePullDown(PullDownDataList.Count - 1);
            }

            protected void UpdatePullDown(int index)
            {
                // Each call applies one stored range to the controller. Undo and Redo never
                // reverse a change directly; they rebuild state by replaying entries.
                CallPPMController.DTCCustomizePulldown(PullDownDataList[index].RangeStartFrame,
                                        PullDownDataList[index].RangeEndFrame,
                                        PullDownDataList[index].PDPattern,
                                        PullDownDataList[index].ChangeMode);
            }
        }

        /// <summary>
        /// m_iCunnret counts the scene-change history entries currently applied. Undo reads entry
        /// m_iCunnret-1 and Redo reads entry m_iCunnret. Every new edit appends its entry at the
        /// end of the list.
        /// </summary>
        public class SceneChangeHistory
        {
            public class SceneChangeHistoryData
            {
                /// <summary>
                /// FrameNum is the list index that was edited; iAction is the code the edit
                /// handlers write and that Undo and Redo map back to flags.
                /// </summary>
                public uint FrameNum = 0;
                public int iAction = 0;
            }
            /// <summary>
            /// A new instance starts at 0, which the history resets rely on.
            /// </summary>
            private int iCunnret;
            public int m_iCunnret
            {
                get { return iCunnret; }
                set { iCunnret = value; }
            }
        }

        /// <summary>
        /// m_iFrame is an offset from the content start, not an absolute frame.
        /// </summary>
        public class TimeCodeChangedEventArgs : EventArgs
        {
            private int iFrame;

            public TimeCodeChangedEventArgs(int Frame)
            {
                iFrame = Frame;
            }

            public int m_iFrame
            {
                get
                {
                    return iFrame;
                }
            }
        }

        /// <summary>
        /// Signature for OnTimeCodeChangedHandler, which carries the frame offset from the content
        /// start.
        /// </summary>
        public delegate void TimeCodeChangedHandler(object sender, TimeCodeChangedEventArgs args);
    }
}

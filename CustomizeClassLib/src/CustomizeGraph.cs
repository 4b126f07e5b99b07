/*
 * Builds the customize editor: a tool strip of buttons and labels above a CustomizeInfo panel that
 * draws one angle unit's encoded stream. The host sets the parsed venc project and calls
 * SelectAngleUnit, which finds the block and angle unit, reads their time codes and frame rate,
 * and has the panel scan the stream file for picture sizes and I-frames. Positions are kept as
 * frame offsets from the angle unit's start, and ToOffset and ToTimeCode convert between offsets
 * and time codes. Mouse drags and jumps move the panel's cursor and report to the host through
 * events, and the weight dialog appends an item to the user jump list file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CustomizeClassLib
{
    /// <summary>
    /// Customize editor of the review window. It shows the selected angle unit's encoded stream
    /// as a data-size graph with its I-frames, a time ruler, the cursor and the start/end range;
    /// clicking or dragging moves the review, the range can be given a weight adjustment that is
    /// recorded in the user jump list (JumpItemListCust.xml), and the range can be sent to Visual
    /// View. Offsets are frames from the angle unit's start time code.
    /// </summary>
    public class CustomizeGraph : UserControl
    {
        #region events
        /// <summary>
        /// Argument types for the events below; the frame numbers in them are offsets from the
        /// angle unit's start, not absolute frame counts.
        /// </summary>
        public class SetJumpTimeCodeEventArgs : EventArgs { public string m_StartTC; }
        public class SetEnableTreeViewEventArgs : EventArgs { public bool m_bEnabled; }
        public class TimeCodeJumpEventArgs : EventArgs { public long m_FrameNo; }
        public class TimeCodeJumpScrubEventArgs : EventArgs { public long m_FrameNo; }
        public class OpenCustomizeSettingEventArgs : EventArgs { public Form m_OpenForm; }
        public class SetEncodeEntryEventArgs : EventArgs { public bool m_bEntryEnbaled; }
        public delegate void SetJumpTimeCodeEventHandler(object sender, SetJumpTimeCodeEventArgs args);
        public delegate void SetEnableTreeViewHandler(object sender, SetEnableTreeViewEventArgs args);
        public delegate void TimeCodeJumpEventHandler(object sender, TimeCodeJumpEventArgs args);
        public delegate void TimeCodeJumpScrubEventHandler(object sender, TimeCodeJumpScrubEventArgs args);
        public delegate void OpenCustomizeSettingEventHandler(object sender, OpenCustomizeSettingEventArgs args);
        public delegate void SetEncodeEntryEventHandler(object sender, SetEncodeEntryEventArgs e);
        public delegate void VisultViewRegistEventHandler(object sender);

        public event SetJumpTimeCodeEventHandler OnSetJumpTimeCode;
        public event SetEnableTreeViewHandler OnSetEnableTreeView;
        public event EventHandler OnJumpListUpdate;
        public event EventHandler EntryEvent;
        public event TimeCodeJumpEventHandler OnTimeCodeJump;
        public event TimeCodeJumpScrubEventHandler OnTimeCodeJumpScrub;
        public event OpenCustomizeSettingEventHandler OnOpenCustomizeSetting;
        public event SetEncodeEntryEventHandler OnSetEncodeEntry;
        public event VisultViewRegistEventHandler OnVisultViewRegist;
        #endregion

        /// <summary>The project the review has open.</summary>
        public class CurrentInformation
        {
            public CommonCtrlLib.ParseVencXml m_CParseVencXml;
        }

        /// <summary>
        /// Frame rates indexed by the block's m_FrameRate code from the venc file; SelectAngleUnit
        /// falls back to 30 for a code outside the table.
        /// </summary>
        private static readonly int[] FrameRateValue = new int[] { 24, 24, 25, 30, 50, 60, 25, 30 };

        public CurrentInformation CCurrentInformation = new CurrentInformation();
        public CustomizeInfo customizeInfo1;
        public string m_VencXmlFileName;
        public string m_EncParamFileName;
        /// <summary>
        /// Range ends as time codes; an empty string means that end is unset, and the matching
        /// panel offset is then -1.
        /// </summary>
        private string StartTimeCode = "";
        private string EndTimeCode = "";
        public string m_CurrentTimeCode = null;
        public bool m_bPartialProgressive = false;
        public bool m_bDeocdeState_Play = false;
        public bool m_bAutoRangeAdjust = false;
        public int m_iEncMode = 0;
        public bool m_bCustomizeEnable = true;
        public bool m_bVBRNotMulti = false;
        public bool m_bMainProfile = false;
        public bool m_bMultiAngle = false;
        private CommonCtrlLib.ParseVencXml ParseVencXml = null;
        private int m_iVideoBlockID = 0, m_iAngleUnitIndex = 0;
        /// <summary>
        /// Time code, frame rate and time code format of the selected angle unit, used by every
        /// conversion between offsets and time codes. They keep their last values when
        /// SelectAngleUnit finds no match.
        /// </summary>
        private string m_AUStartTimeCode = "00:00:00:00";
        private int m_iFrameRateValue = 30, m_iTCFormat = 1;
        /// <summary>
        /// m_bDrawEnable also decides whether a mouse press starts a drag.
        /// </summary>
        private bool m_bDrawEnable = true, m_bGraphEnable = true;

        private Panel panel_Tool;
        private Label label_Range, label_Current;
        private Button button_TC, button_FR, button_Weight, button_VisualView, button_Entry, button_ClearRange;

        public CustomizeGraph()
        {
            panel_Tool = new Panel();
            panel_Tool.Dock = DockStyle.Top;
            panel_Tool.Height = 32;
            button_TC = AddToolButton("TC", 4, 40, new EventHandler(button_TC_Click));
            button_FR = AddToolButton("FR", 46, 40, new EventHandler(button_FR_Click));
            button_ClearRange = AddToolButton("Clear", 96, 60, new EventHandler(button_ClearRange_Click));
            button_Weight = AddToolButton("Weight Adjust...", 160, 120, new EventHandler(button_Weight_Click));
            button_VisualView = AddToolButton("Visual View", 284, 100, new EventHandler(button_VisualView_Click));
            button_Entry = AddToolButton("Entry", 388, 70, new EventHandler(button_Entry_Click));
            label_Range = new Label();
            label_Range.Location = new Point(470, 8);
            label_Range.Size = new Size(330, 18);
            label_Current = new Label();
            label_Current.Location = new Point(810, 8);
            label_Current.Size = new Size(300, 18);
            panel_Tool.Controls.Add(label_Range);
            panel_Tool.Controls.Add(label_Current);
            customizeInfo1 = new CustomizeInfo();
            customizeInfo1.Dock = DockStyle.Fill;
            customizeInfo1.MouseDown += new MouseEventHandler(customizeInfo1_MouseDown);
            customizeInfo1.MouseMove += new MouseEventHandler(customizeInfo1_MouseMove);
            customizeInfo1.MouseUp += new MouseEventHandler(customizeInfo1_MouseUp);
            this.Controls.Add(customizeInfo1);
            this.Controls.Add(panel_Tool);
            // Fills the range label with its placeholder text before anything is selected.
            ShowRange();
        }

        private Button AddToolButton(string text, int x, int w, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, 4);
            b.Size = new Size(w, 24);
            b.Font = new Font("Arial", 8.25F);
            b.Click += click;
            panel_Tool.Controls.Add(b);
            return b;
        }

        void button_TC_Click(object sender, EventArgs e)
        {
            PushTCbutton();
        }

        void button_FR_Click(object sender, EventArgs e)
        {
            PushFRbutton();
        }

        void button_ClearRange_Click(object sender, EventArgs e)
        {
            PushEscape();
        }

        void button_Weight_Click(object sender, EventArgs e)
        {
            OpenWeightSetting();
        }

        void button_VisualView_Click(object sender, EventArgs e)
        {
            if (OnVisultViewRegist != null)
            {
                OnVisultViewRegist(this);
            }
        }

        void button_Entry_Click(object sender, EventArgs e)
        {
            if (EntryEvent != null)
            {
                EntryEvent(this, EventArgs.Empty);
            }
        }

        #region properties
        public CommonCtrlLib.ParseVencXml m_ParseVencXml
        {
            get { return ParseVencXml; }
            set { ParseVencXml = value; }
        }

        public string m_StartTimeCode
        {
            get { return StartTimeCode; }
            // Both setters turn null into an empty string and push the offset to the panel, so the
            // shaded range follows them at once; an empty time code gives -1, which the panel
            // treats as unset.
            set { StartTimeCode = (value == null) ? "" : value; customizeInfo1.m_lStart = ToOffset(StartTimeCode); ShowRange(); }
        }

        public string m_EndTimeCode
        {
            get { return EndTimeCode; }
            set { EndTimeCode = (value == null) ? "" : value; customizeInfo1.m_lEnd = ToOffset(EndTimeCode); ShowRange(); }
        }
        #endregion

        #region time codes
        private long ToOffset(string tc)
        {
            // Without a project or a time code there is no offset, and -1 is returned as the unset
            // value.
            if (tc == null || tc.Length == 0 || ParseVencXml == null)
            {
                return -1;
            }
            // Both time codes are counted in frames with the angle unit's rate and format, then
            // subtracted: if the start counts 300 frames and tc counts 330, the offset is 30. A
            // time code before the start gives a negative offset.
            return (long)CommonCtrlLib.CommonFunc.TimeToFrame(tc, m_iFrameRateValue, m_iTCFormat) -
                   (long)CommonCtrlLib.CommonFunc.TimeToFrame(m_AUStartTimeCode, m_iFrameRateValue, m_iTCFormat);
        }

        private string ToTimeCode(long lOffset)
        {
            ulong start = CommonCtrlLib.CommonFunc.TimeToFrame(m_AUStartTimeCode, m_iFrameRateValue, m_iTCFormat);
            // Negative offsets, including the unset value -1, are treated as 0 and so give the
            // angle unit's start time code.
            return CommonCtrlLib.CommonFunc.FrameToTime(start + (ulong)Math.Max(0, lOffset), m_iFrameRateValue, m_iTCFormat);
        }

        private void ShowRange()
        {
            if (label_Range == null) return;
            label_Range.Text = "Start : " + (StartTimeCode.Length > 0 ? StartTimeCode : "--:--:--:--") +
                               "   End : " + (EndTimeCode.Length > 0 ? EndTimeCode : "--:--:--:--");
            if (customizeInfo1 != null) customizeInfo1.Invalidate();
        }
        #endregion

        #region encode information and angle unit
        public void OpenEncInfo(string VencFileName, string EncParamFileName)
        {
            m_VencXmlFileName = VencFileName;
            m_EncParamFileName = EncParamFileName;
        }

        public void CloseEncInfo()
        {
            // Only the EncParam name is dropped; the venc file name is kept.
            m_EncParamFileName = null;
        }

        public void Clear()
        {
            customizeInfo1.ClearData();
            StartTimeCode = "";
            EndTimeCode = "";
            m_CurrentTimeCode = null;
            ShowRange();
        }

        /// <summary>
        /// Loads the angle unit (1-based in the file name, 0-based here): its time code range and
        /// the picture sizes and types of its encoded stream. bLoadAngleInformation tells whether
        /// a stream was found.
        /// </summary>
        public void SelectAngleUnit(bool bReload, int iVideoBlockID, int iAngleUnitIndex, ref bool bLoadAngleInformation)
        {
            m_iVideoBlockID = iVideoBlockID;
            m_iAngleUnitIndex = iAngleUnitIndex;
            customizeInfo1.ClearData();
            bLoadAngleInformation = false;
            if (ParseVencXml == null)
            {
                return;
            }
            // Blocks are matched by ID, and a block with fewer angle units than the index is
            // passed over.
            for (int i = 0; i < ParseVencXml.m_NumVideoBlock; i++)
            {
                CommonCtrlLib.ParseVencXml.VideoBlockData vb = ParseVencXml.VideoBlock[i];
                if (vb.m_VideoBlockID != iVideoBlockID || iAngleUnitIndex >= vb.m_NumOfAngleUnit)
                {
                    continue;
                }
                CommonCtrlLib.ParseVencXml.AngleUnitData au = vb.AngleUnitData[iAngleUnitIndex];
                m_iFrameRateValue = (vb.m_FrameRate >= 0 && vb.m_FrameRate < FrameRateValue.Length) ? FrameRateValue[vb.m_FrameRate] : 30;
                m_iTCFormat = au.m_TimeCodeFormat;
                m_AUStartTimeCode = au.m_StartTimeCode;
                // The total frame count is the difference between the start and end time codes, as
                // computed by DiffFrame in the unit's format.
                long lTotal = (long)CommonCtrlLib.CommonFunc.DiffFrame(au.m_StartTimeCode, au.m_EndTimeCode, m_iFrameRateValue, m_iTCFormat);
                // The stream file is DestiPath\ContentName\Prefix, followed by the block ID in
                // three digits and the 1-based angle unit in two, with .bsf for codec class 0 and
                // .m2v otherwise: prefix "V", block 7, index 0 and class 0 give V00701.bsf.
                string sFile = au.m_DestiPath + "\\" + ParseVencXml.m_ContentName + "\\" + au.m_DestiFilePrefix +
                    vb.m_VideoBlockID.ToString("00#") + (iAngleUnitIndex + 1).ToString("0#") + ((vb.m_CodecClass == 0) ? ".bsf" : ".m2v");
                // The panel gets the frame count and start frame before the file is read, so the
                // ruler and cursor still draw when no stream file exists.
                customizeInfo1.m_lTotalFrame = lTotal;
                customizeInfo1.m_iFrameRateValue = m_iFrameRateValue;
                customizeInfo1.m_iTCFormat = m_iTCFormat;
                customizeInfo1.m_lStartFrame = (long)CommonCtrlLib.CommonFunc.TimeToFrame(au.m_StartTimeCode, m_iFrameRateValue, m_iTCFormat);
                if (File.Exists(sFile) == true)
                {
                    // Codec class 0 is scanned as H.264 and any other class as MPEG-2, matching
                    // the file extension chosen above.
                    bLoadAngleInformation = customizeInfo1.ReadStream(sFile, vb.m_CodecClass == 0);
                }
                break;
            }
            // Whether or not a stream was found, the range is cleared and the cursor goes back to
            // the angle unit's start.
            StartTimeCode = "";
            EndTimeCode = "";
            customizeInfo1.m_lStart = -1;
            customizeInfo1.m_lEnd = -1;
            m_CurrentTimeCode = m_AUStartTimeCode;
            customizeInfo1.m_lCursor = 0;
            label_Current.Text = "Current : " + m_CurrentTimeCode;
            ShowRange();
        }

        public void DrawEnable(bool bEnable)
        {
            m_bDrawEnable = bEnable;
            // While drawing is off, the panel paints nothing but its background.
            customizeInfo1.m_bDrawPermit = bEnable;
            customizeInfo1.Invalidate();
        }

        public void GraphEnable(bool bEnable)
        {
            m_bGraphEnable = bEnable;
            // Disabling the tool panel disables every button in it at once.
            panel_Tool.Enabled = bEnable;
        }

        public void RefreshScaleGraph()
        {
            customizeInfo1.Invalidate();
        }

        public void SetOnePassCBRSetting()
        {
            m_bCustomizeEnable = false;
            // Weight adjustment is unavailable in this mode; SetOnePassVBRSetting turns it back
            // on.
            button_Weight.Enabled = false;
        }

        public void SetOnePassVBRSetting(bool bNotMulti)
        {
            m_bCustomizeEnable = true;
            m_bVBRNotMulti = bNotMulti;
            button_Weight.Enabled = true;
        }

        public void SetMainProfileSetting()
        {
            m_bMainProfile = true;
        }

        public void SetMultiAngleSetting()
        {
            m_bMultiAngle = true;
        }
        #endregion

        #region cursor and jumps
        /// <summary>Moves the cursor to the time code; bJump also moves the review there.</summary>
        public void JumpSpecifiedTime(string TimeCode, bool bJump)
        {
            if (TimeCode == null || ParseVencXml == null)
            {
                return;
            }
            long lOffset = ToOffset(TimeCode);
            // The offset is clamped into 0..total-1; with no frames loaded, only the lower bound
            // applies.
            if (lOffset < 0) lOffset = 0;
            if (customizeInfo1.m_lTotalFrame > 0 && lOffset > customizeInfo1.m_lTotalFrame - 1) lOffset = customizeInfo1.m_lTotalFrame - 1;
            customizeInfo1.m_lCursor = lOffset;
            m_CurrentTimeCode = ToTimeCode(lOffset);
            label_Current.Text = "Current : " + m_CurrentTimeCode;
            customizeInfo1.Invalidate();
            // OnSetJumpTimeCode always receives the clamped time code, while OnTimeCodeJump is
            // raised only when bJump is set and carries the offset.
            if (OnSetJumpTimeCode != null)
            {
                SetJumpTimeCodeEventArgs a = new SetJumpTimeCodeEventArgs();
                a.m_StartTC = m_CurrentTimeCode;
                OnSetJumpTimeCode(this, a);
            }
            if (bJump == true && OnTimeCodeJump != null)
            {
                TimeCodeJumpEventArgs a = new TimeCodeJumpEventArgs();
                a.m_FrameNo = lOffset;
                OnTimeCodeJump(this, a);
            }
        }

        /// <summary>The nearest I-frame after (forward) or before the offset, -1 if none.</summary>
        public int GetIFramePosition(bool bForward, int iFrame)
        {
            // The list is in ascending order because ReadStream adds I-frames in stream order, so
            // the first match from the front or the back is the nearest. With I-frames at 0, 15
            // and 30 and iFrame 15, forward gives 30 and backward gives 0.
            List<int> list = customizeInfo1.m_IFrameList;
            if (bForward == true)
            {
                foreach (int f in list)
                {
                    if (f > iFrame) return f;
                }
            }
            else
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i] < iFrame) return list[i];
                }
            }
            return -1;
        }

        /// <summary>The screen Y of the middle of the graph, where the mouse cursor is put.</summary>
        public int GetCursorPoint()
        {
            return customizeInfo1.PointToScreen(new Point(0, customizeInfo1.Height / 2)).Y;
        }

        public void PushEscape()
        {
            // Going through the properties rather than the fields also clears the panel's range
            // and redraws.
            m_StartTimeCode = "";
            m_EndTimeCode = "";
        }

        public void PushTCbutton()
        {
            customizeInfo1.m_bShowTimeCode = true;
            customizeInfo1.Invalidate();
        }

        public void PushFRbutton()
        {
            customizeInfo1.m_bShowTimeCode = false;
            customizeInfo1.Invalidate();
        }

        /// <summary>
        /// True between a left-button press on the graph and its release.
        /// </summary>
        private bool m_bDrag = false;

        void customizeInfo1_MouseDown(object sender, MouseEventArgs e)
        {
            // No drag starts while drawing is disabled or no frames are loaded, so the move and up
            // handlers then do nothing.
            if (e.Button != MouseButtons.Left || m_bDrawEnable == false || customizeInfo1.m_lTotalFrame <= 0) return;
            m_bDrag = true;
        }

        void customizeInfo1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bDrag == false) return;
            // While dragging, the cursor and current time code follow the mouse, and the host is
            // told only through the scrub event; OnSetJumpTimeCode waits for the release.
            long lOffset = customizeInfo1.XToFrame(e.X);
            customizeInfo1.m_lCursor = lOffset;
            m_CurrentTimeCode = ToTimeCode(lOffset);
            label_Current.Text = "Current : " + m_CurrentTimeCode;
            customizeInfo1.Invalidate();
            if (OnTimeCodeJumpScrub != null)
            {
                TimeCodeJumpScrubEventArgs a = new TimeCodeJumpScrubEventArgs();
                a.m_FrameNo = lOffset;
                OnTimeCodeJumpScrub(this, a);
            }
        }

        void customizeInfo1_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bDrag == false) return;
            m_bDrag = false;
            // A plain click also ends here, so it jumps just as a drag does; the offset goes
            // through a time code and back because JumpSpecifiedTime takes time codes.
            JumpSpecifiedTime(ToTimeCode(customizeInfo1.XToFrame(e.X)), true);
        }
        #endregion

        #region customize
        /// <summary>The customize data of the angle unit: its per-frame data sizes.</summary>
        public object GetCDMData()
        {
            // This is the list built by ReadStream, one int byte size per picture, or null when no
            // stream is loaded.
            return customizeInfo1.DataSizeArrayData;
        }

        /// <summary>Marks the retake range (offsets) as the range and allows Entry.</summary>
        public void RetakeSetting(int iStartFrame, int iEndFrame)
        {
            // Offsets are turned into time codes relative to the angle unit's start; the setters
            // then put the same offsets back into the panel.
            m_StartTimeCode = ToTimeCode(iStartFrame);
            m_EndTimeCode = ToTimeCode(iEndFrame);
            RaiseEntry(true);
        }

        /// <summary>Applies the customize data read again: redraws and allows Entry.</summary>
        public void ExecCustomize()
        {
            customizeInfo1.Invalidate();
            RaiseEntry(true);
        }

        public void ResetJumpList()
        {
            if (OnJumpListUpdate != null)
            {
                OnJumpListUpdate(this, EventArgs.Empty);
            }
        }

        private void RaiseEntry(bool bEnabled)
        {
            if (OnSetEncodeEntry != null)
            {
                SetEncodeEntryEventArgs a = new SetEncodeEntryEventArgs();
                a.m_bEntryEnbaled = bEnabled;
                OnSetEncodeEntry(this, a);
            }
        }

        private void RaiseTreeView(bool bEnabled)
        {
            if (OnSetEnableTreeView != null)
            {
                SetEnableTreeViewEventArgs a = new SetEnableTreeViewEventArgs();
                a.m_bEnabled = bEnabled;
                OnSetEnableTreeView(this, a);
            }
        }

        /// <summary>
        /// Weight adjustment of the start/end range: the step (-10..+10) is added to the user jump
        /// list as a Weight Adjust item at the start, with the range in its memo.
        /// </summary>
        private void OpenWeightSetting()
        {
            // A range needs both ends set and different; otherwise an error is shown and no dialog
            // opens.
            if (StartTimeCode.Length == 0 || EndTimeCode.Length == 0 || StartTimeCode == EndTimeCode)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_3001");
                return;
            }
            Form f = new Form();
            f.Text = "Weight Adjust";
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.StartPosition = FormStartPosition.CenterParent;
            f.MaximizeBox = false;
            f.MinimizeBox = false;
            f.ClientSize = new Size(260, 90);
            NumericUpDown n = new NumericUpDown();
            n.Minimum = -10;
            n.Maximum = 10;
            n.Location = new Point(20, 16);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(90, 54);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(172, 54);
            f.Controls.AddRange(new Control[] { n, ok, cancel });
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            if (OnOpenCustomizeSetting != null)
            {
                OpenCustomizeSettingEventArgs a = new OpenCustomizeSettingEventArgs();
                a.m_OpenForm = f;
                OnOpenCustomizeSetting(this, a);
            }
            // The tree is disabled for as long as the modal dialog is open and is enabled again
            // whatever the result; only OK adds an item.
            RaiseTreeView(false);
            DialogResult r = f.ShowDialog();
            RaiseTreeView(true);
            if (r == DialogResult.OK)
            {
                AddWeightItem((int)n.Value);
            }
        }

        public bool AddWeightItem(int iWeight)
        {
            // The user jump list is read first and the new item is added to what was read; if
            // reading fails, nothing is written.
            string sFile = ParseVencXml.m_InterPath + "\\" + ParseVencXml.m_ContentName + "\\JumpItemListCust.xml";
            CommonCtrlLib.ParseJumpList list = new CommonCtrlLib.ParseJumpList();
            if (list.ReadJumpItemList(sFile) == false)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_3003");
                return false;
            }
            list.m_iVideoBlockID = m_iVideoBlockID;
            list.m_iAngleUnitIndex = m_iAngleUnitIndex;
            CommonCtrlLib.ParseJumpList.VideoBlockData vb = new CommonCtrlLib.ParseJumpList.VideoBlockData();
            vb.m_iVideoBlockID = m_iVideoBlockID;
            CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData au = new CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData();
            CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData item = new CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData();
            // Only the range start becomes the item's time code and offset; the end is kept just
            // in the memo text.
            item.m_iClassification = 1;
            item.m_Time_code = StartTimeCode;
            // The offset is counted from the angle unit's start and narrowed to int.
            item.m_iOffset_frame = (int)ToOffset(StartTimeCode);
            item.m_Value = iWeight.ToString();
            item.m_Memo = StartTimeCode + " - " + EndTimeCode;
            au.m_JumpItemDataList.Add(item);
            vb.m_AngleUnitDataList.Add(au);
            list.AddVideoBlockData(vb);
            // The block count is recomputed after AddVideoBlockData so that it agrees with the
            // list's count.
            list.m_Number_of_video_blocks = list.m_VideoBlockDataList.Count;
            if (list.WriteJumpItemList(sFile) == false)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_3002");
                return false;
            }
            if (OnJumpListUpdate != null)
            {
                OnJumpListUpdate(this, EventArgs.Empty);
            }
            // The host's jump list is refreshed and Entry enabled only after a successful write.
            RaiseEntry(true);
            return true;
        }
        #endregion
    }

    /// <summary>
    /// The graph area: per-frame data sizes of the encoded stream as bars, I-frames as ticks, the
    /// time ruler, the start/end range and the cursor.
    /// </summary>
    public class CustomizeInfo : Panel
    {
        /// <summary>
        /// One int per picture: its byte size in the stream, indexed by picture position, which
        /// serves as the frame offset.
        /// </summary>
        public ArrayList DataSizeArrayData = null;
        public List<int> m_IFrameList = new List<int>();
        /// <summary>
        /// m_lStart and m_lEnd use -1 for an unset end; m_lStartFrame is the absolute frame of the
        /// angle unit's start and is used only for ruler time codes.
        /// </summary>
        public long m_lTotalFrame = 0, m_lStartFrame = 0, m_lCursor = 0, m_lStart = -1, m_lEnd = -1;
        public int m_iFrameRateValue = 30, m_iTCFormat = 1;
        public bool m_bShowTimeCode = true, m_bDrawPermit = true;
        /// <summary>
        /// Height of the ruler strip at the top; the bars, range and cursor draw below it.
        /// </summary>
        private const int RULER = 20;

        public CustomizeInfo()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.FromArgb(24, 24, 32);
        }

        public void ClearData()
        {
            DataSizeArrayData = null;
            // The range offsets are not touched here; callers reset them.
            m_IFrameList = new List<int>();
            m_lTotalFrame = 0;
            m_lCursor = 0;
            Invalidate();
        }

        /// <summary>
        /// Splits an elementary stream into pictures by start codes: MPEG-2 picture headers
        /// (00 00 01 00, type I when picture_coding_type is 1) or H.264 slices starting a picture
        /// (NAL 1 or 5 with first_mb_in_slice 0, type I for IDR). A picture's size runs to the
        /// next picture. False if no picture is found.
        /// </summary>
        public bool ReadStream(string FileName, bool bAVC)
        {
            List<long> start = new List<long>();
            List<bool> intra = new List<bool>();
            using (BufferedStream bs = new BufferedStream(File.OpenRead(FileName), 1 << 16))
            {
                // b0, b1 and b2 are the last three bytes read, so 00 00 01 in them means c is the
                // first byte after a start code; pos is c's position in the file.
                int b0 = -1, b1 = -1, b2 = -1, c;
                long pos = 0;
                while ((c = bs.ReadByte()) >= 0)
                {
                    if (b0 == 0 && b1 == 0 && b2 == 1)
                    {
                        // The picture starts at the first byte of its start code.
                        long at = pos - 3;
                        if (bAVC == false && c == 0x00)
                        {
                            // In an MPEG-2 picture header, the first byte is skipped and the
                            // second holds the last two bits of the 10-bit temporal_reference
                            // followed by the 3-bit picture_coding_type, so (t >> 3) & 7 isolates
                            // the type. The two bytes read here advance pos without entering the
                            // window.
                            bs.ReadByte();
                            int t = bs.ReadByte();
                            pos += 2;
                            start.Add(at);
                            intra.Add(((t >> 3) & 7) == 1);
                        }
                        else if (bAVC == true && ((c & 0x1F) == 1 || (c & 0x1F) == 5))
                        {
                            int n = bs.ReadByte();
                            pos++;
                            // first_mb_in_slice is Exp-Golomb coded, and a value of 0 is the
                            // single bit 1, so a set top bit marks the first slice of a picture;
                            // later slices of the same picture are not counted as new pictures.
                            if ((n & 0x80) != 0)
                            {
                                start.Add(at);
                                intra.Add((c & 0x1F) == 5);
                            }
                        }
                    }
                    b0 = b1; b1 = b2; b2 = c;
                    pos++;
                }
                // The file length closes the last picture, so with pictures at 0 and 4000 in a
                // 9000-byte file the sizes are 4000 and 5000. Bytes before the first picture are
                // not counted, and headers between two pictures count towards the earlier one.
                start.Add(pos);
            }
            // A list holding only the closing length means no picture header was found.
            if (start.Count <= 1)
            {
                return false;
            }
            DataSizeArrayData = new ArrayList();
            m_IFrameList = new List<int>();
            for (int i = 0; i < start.Count - 1; i++)
            {
                DataSizeArrayData.Add((int)(start[i + 1] - start[i]));
                if (intra[i]) m_IFrameList.Add(i);
            }
            Invalidate();
            return true;
        }

        public long XToFrame(int x)
        {
            if (m_lTotalFrame <= 0 || Width <= 0) return 0;
            // Scales x over the width and clamps it to a valid frame: a width of 500, 1000 frames
            // and x 250 give frame 500.
            return Math.Max(0, Math.Min(m_lTotalFrame - 1, (long)x * m_lTotalFrame / Math.Max(1, Width)));
        }

        private int FrameToX(long f)
        {
            // The inverse scale, truncated: frame 500 of 1000 at a width of 500 gives x 250.
            return (m_lTotalFrame <= 0) ? 0 : (int)(f * Width / m_lTotalFrame);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (m_bDrawPermit == false || m_lTotalFrame <= 0)
            {
                return;
            }
            int h = Height - RULER;
            // While the end is unset, the range runs between the start and the cursor, in
            // whichever order, and is at least one pixel wide.
            if (m_lStart >= 0)
            {
                long end = (m_lEnd >= 0) ? m_lEnd : m_lCursor;
                int x0 = FrameToX(Math.Min(m_lStart, end)), x1 = FrameToX(Math.Max(m_lStart, end));
                g.FillRectangle(new SolidBrush(Color.FromArgb(60, 60, 110)), x0, RULER, Math.Max(1, x1 - x0), h);
            }
            if (DataSizeArrayData != null && DataSizeArrayData.Count > 0)
            {
                // Bars are scaled to the largest picture, which reaches h - 10 pixels: with a
                // largest picture of 50000 bytes and h of 180, a 25000-byte picture draws 85
                // pixels. The product is taken in long so that it cannot overflow int.
                int max = 1;
                foreach (object o in DataSizeArrayData) max = Math.Max(max, (int)o);
                // Pictures beyond the total frame count are not drawn.
                for (int i = 0; i < DataSizeArrayData.Count && i < m_lTotalFrame; i++)
                {
                    int bar = (int)((long)(int)DataSizeArrayData[i] * (h - 10) / max);
                    int x = FrameToX(i);
                    g.DrawLine(Pens.LimeGreen, x, Height - 1, x, Height - 1 - bar);
                }
                foreach (int f in m_IFrameList)
                {
                    int x = FrameToX(f);
                    g.DrawLine(Pens.OrangeRed, x, RULER, x, RULER + 6);
                }
            }
            // The ruler is painted after the bars and I-frame ticks, so it covers anything drawn
            // into its strip; the cursor comes last and stays on top.
            g.FillRectangle(Brushes.Gainsboro, 0, 0, Width, RULER);
            for (int i = 0; i <= 4; i++)
            {
                // Five labels sit at even quarters of the frame range: with 1001 frames they fall
                // at frames 0, 250, 500, 750 and 1000.
                long f = (m_lTotalFrame - 1) * i / 4;
                int x = FrameToX(f);
                // TC mode adds the start frame to show absolute time codes; FR mode shows the
                // plain offset.
                string s = m_bShowTimeCode ? CommonCtrlLib.CommonFunc.FrameToTime((ulong)(m_lStartFrame + f), m_iFrameRateValue, m_iTCFormat) : f.ToString();
                g.DrawLine(Pens.Black, x, RULER - 6, x, RULER);
                // Labels are kept at least 90 pixels from the right edge so that the last one
                // stays visible.
                g.DrawString(s, this.Font, Brushes.Black, Math.Min(x, Width - 90), 2);
            }
            int cx = FrameToX(m_lCursor);
            g.DrawLine(Pens.Yellow, cx, RULER, cx, Height);
        }
    }
}

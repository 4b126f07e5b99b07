/*
 * Plays encoded clips through its own decoder, or hands each control to the owner while the
 * source-data mode is on. For encoded playback the owner fills CDecodeInformationDataList,
 * m_SaveXmlFile and m_CVideoConfigManage_Class, then calls SelectDecodeFile. That call writes the
 * clip list, loads it into m_Decoder and sizes the seek bar. From then on timer_Play advances
 * m_Decoder.Position, and every move goes through SetPosition, which updates the labels, the seek
 * bar and the data-size figures and raises OnTimeCodeChange. While bdecMode is true, the transport
 * calls raise owner events instead, and timer_Info polls the owner through OnGetCurrentInfoData.
 * Status reaches the owner through OnDecoderStatus only when it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CDCHEUnifiedDecodersLib;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Player control of the review windows. With "Encoded Data" selected it plays the clip list
    /// of an encoded angle unit through the decoder (SelectDecodeFile); with "Source Data" it
    /// leaves the playing to its owner (OnLoadLdecDecoder, the transport button events and the
    /// periodic OnGetCurrentInfoData). Positions are frame offsets from the angle unit's start.
    /// </summary>
    public class ReviewControl : UserControl
    {
        #region nested types and events
        /// <summary>One encoded clip: where it starts in the angle unit and which frames of which file.</summary>
        public class DecodeInformationData
        {
            /// <summary>
            /// Offset within the angle unit where this clip's first frame plays.
            /// </summary>
            public long m_ClipStartPos;
            public string m_DecoderSoureFile;
            /// <summary>
            /// The start and stop frames are inclusive, so the clip holds stop minus start plus one
            /// frames; 100 to 399 gives 300 frames.
            /// </summary>
            public long m_SourceStartPos;
            public long m_SourceStopPos;
        }

        /// <summary>Renderer settings: how the devices are assembled and which are master and slave.</summary>
        public class SettingData
        {
            /// <summary>
            /// Defaults when nothing else is set: one assembled output, a window as master and no
            /// slave.
            /// </summary>
            public CDCDecAssembleDeviceEnum m_iAssembedDevice = CDCDecAssembleDeviceEnum.ASSEMBLED_AV;
            public CDCDecDeviceEnum m_iMasterDevice = CDCDecDeviceEnum.DEC_DEV_TYPE_WINDOW;
            public CDCDecDeviceEnum m_iSlaveDevice = CDCDecDeviceEnum.DEC_DEV_TYPE_NONE;
        }

        public class TimeCodeChangeEventArgs : EventArgs { public string m_ChangeTC; }
        public class AddMarkEventArgs : EventArgs { public string m_AddTC; }
        public class SetTimeCodeEventArgs : EventArgs { public bool m_bStartTime; public string m_SetTC; }
        /// <summary>
        /// The seek bar's raw value, passed on only in source-data mode.
        /// </summary>
        public class TrackBarChangeEventArgs : EventArgs { public int m_iPositon; }
        public delegate void TimeCodeChangeEventHandler(object sender, TimeCodeChangeEventArgs args);
        public delegate void AddMarkEventHandler(object sender, AddMarkEventArgs args);
        public delegate void SetTimeCodeEventHandler(object sender, SetTimeCodeEventArgs args);
        public delegate void TrackBarChangeHandler(object sender, TrackBarChangeEventArgs args);

        public event TimeCodeChangeEventHandler OnTimeCodeChange;
        public event AddMarkEventHandler OnAddMark;
        public event SetTimeCodeEventHandler OnSetTimeCode;
        public event TrackBarChangeHandler OnTrackBarChange;
        public event EventHandler OnSelectDoneEvent, OnDecoderStatus, OnAccessNextClick, OnAccessPrevClick, OnCloseStatus;
        public event EventHandler OnEndLoadDecoder, OnLoadLdecDecoder, OnResetLdecDecoder, OnGetCurrentInfoData;
        public event EventHandler OnPlayButton, OnRewindButton, OnFastForwardButton, OnStepBackWordButton, OnStepForwardButton;
        public event EventHandler OnLastButton, OnTopButton, OnPrevButton, OnNextButton;
        #endregion

        #region state
        /// <summary>
        /// The owner fills this through ClearInformationData and AddInformationData before
        /// SelectDecodeFile, which writes the clips in this order.
        /// </summary>
        public List<DecodeInformationData> CDecodeInformationDataList = new List<DecodeInformationData>();
        public int m_iSelectedBoard { get; set; }
        /// <summary>
        /// Offset of the frame last shown by SetPosition, which keeps it equal to the decoder
        /// position.
        /// </summary>
        public int m_iCurrentFrame { get; set; }
        public string m_SaveGraphXmlFile { get; set; }
        /// <summary>
        /// Target path of the clip list. The constructor empties it, so the owner must set it
        /// before SelectDecodeFile.
        /// </summary>
        public string m_SaveXmlFile { get; set; }
        /// <summary>
        /// Reset to 0 on each load; when the selector switches to source data it holds the encoded
        /// offset for the owner.
        /// </summary>
        public long m_iChangeJumpFrame = 0;
        /// <summary>True while the owner's source-data decoder is selected.</summary>
        public bool bdecMode = false;
        public bool m_forceSecondaryVideo = false;
        /// <summary>
        /// The last status reported. SetStatus compares against it, and Play reads it to decide
        /// between pause and play.
        /// </summary>
        public CDCDecStatusEnum m_GetDecoderStatus = CDCDecStatusEnum.Stop;
        public CommonCtrlLib.VideoConfigManage_Class m_CVideoConfigManage_Class = new CommonCtrlLib.VideoConfigManage_Class();
        /// <summary>False only while a decoder load or close is pending.</summary>
        public bool m_bCancelWait = true;
        public string m_CodecClass = "", m_Profile = "", m_MaxBitRate = "", m_AvrBitRate = "";
        /// <summary>
        /// 3 means 4:3 and any other value 16:9, both for the information text and for the picture
        /// rectangle.
        /// </summary>
        public int m_iAspectRatio = 2;
        public int m_iVideoMode = 0;
        /// <summary>
        /// The picture rectangle from SetPreviewLocation, in panel client coordinates; right and
        /// bottom are left plus width and top plus height.
        /// </summary>
        public int m_iTop, m_iBottom, m_iLeft, m_iRight;

        /// <summary>
        /// The encoded-data decoder owned by this control; the source-data decoder belongs to the
        /// owner.
        /// </summary>
        private CDCDecoderClass m_Decoder = new CDCDecoderClass();
        /// <summary>
        /// Zero means nothing is loaded, and then every encoded transport call returns early
        /// through EncodedLoaded.
        /// </summary>
        private long m_lTotalFrame = 0;
        /// <summary>
        /// Frames per tick before the speed bar multiplies them: 1 for play and 5 for fast forward
        /// or rewind.
        /// </summary>
        private int m_iPlayStep = 1;
        /// <summary>
        /// Shared by Play, the fast buttons and the Direction button; a plain Play keeps whatever
        /// direction was last set.
        /// </summary>
        private bool m_bReverse = false;
        /// <summary>
        /// Set only around ChangeSource's own selector change, so the selection handler returns at
        /// once.
        /// </summary>
        private bool m_bSelectingSource = false;
        /// <summary>
        /// Non-null exactly while the view panel sits on the full-screen window.
        /// </summary>
        private Form m_FullScreenForm = null;
        private ErrorMessage CErrorMessage = new ErrorMessage();
        #endregion

        #region controls
        public Panel m_Panel_View;
        public Button button_Top, button_Rewind, button_Backward, button_Play, button_Forward, button_FastForward, button_Last;
        public Button button_Prev, button_Next, button_Mark, button_Direction, button_In, button_Out;
        public TrackBar trackBar_Seek, trackBar_Speed;
        public ComboBox comboBox_SelectSource;
        public Label m_label_CurrentTimeCode, m_label_CurrentFrame, label_CurrentBitRate_Value, label_CurrentDataSize_Value, label_Information;
        private Timer timer_Play, timer_Info;
        private ToolTip toolTip1;
        #endregion

        public ReviewControl()
        {
            InitializeComponent();
            m_SaveGraphXmlFile = "";
            m_SaveXmlFile = "";
        }

        public TrackBar m_trackBar_Seek
        {
            get { return trackBar_Seek; }
        }

        /// <summary>
        /// Each button is 40 by 28, gets its tooltip, and is added straight to this control.
        /// </summary>
        private Button NewButton(string text, string tip, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, y);
            b.Size = new Size(40, 28);
            b.BackgroundImageLayout = ImageLayout.Stretch;
            b.Click += click;
            toolTip1.SetToolTip(b, tip);
            this.Controls.Add(b);
            return b;
        }

        private Label NewLabel(string text, int x, int y, int w)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(x, y);
            l.Size = new Size(w, 18);
            l.BackColor = Color.Transparent;
            this.Controls.Add(l);
            return l;
        }

        /// <summary>
        /// The seek bar starts with a maximum of 0 until SelectDecodeFile sizes it. The speed bar
        /// runs from 1 to 10 and multiplies the frames per tick. StartPlay recomputes timer_Play's
        /// interval, and timer_Info runs only after StartGetCurrentInfo.
        /// </summary>
        private void InitializeComponent()
        {
            toolTip1 = new ToolTip();
            this.Size = new Size(594, 416);
            m_Panel_View = new Panel();
            m_Panel_View.BackColor = Color.Black;
            m_Panel_View.Location = new Point(8, 8);
            m_Panel_View.Size = new Size(400, 225);
            m_Panel_View.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.Controls.Add(m_Panel_View);

            label_Information = NewLabel("", 416, 8, 170);
            label_Information.Size = new Size(170, 150);
            NewLabel("Time Code", 416, 160, 80);
            m_label_CurrentTimeCode = NewLabel("00:00:00:00", 496, 160, 90);
            NewLabel("Frame", 416, 180, 80);
            m_label_CurrentFrame = NewLabel("0", 496, 180, 90);
            NewLabel("Bit Rate", 416, 200, 80);
            label_CurrentBitRate_Value = NewLabel(" 0.00 Mbps", 496, 200, 90);
            NewLabel("Data Size", 416, 220, 80);
            label_CurrentDataSize_Value = NewLabel("(        byte)", 496, 220, 90);

            trackBar_Seek = new TrackBar();
            trackBar_Seek.Location = new Point(8, 240);
            trackBar_Seek.Size = new Size(578, 30);
            trackBar_Seek.TickStyle = TickStyle.None;
            trackBar_Seek.Minimum = 0;
            trackBar_Seek.Maximum = 0;
            trackBar_Seek.Scroll += new EventHandler(trackBar_Seek_Scroll);
            this.Controls.Add(trackBar_Seek);

            int y = 280;
            button_Top = NewButton("|<<", "Top (Home)", 8, y, new EventHandler(button_Top_Click));
            button_Rewind = NewButton("<<", "Rewind (F3)", 50, y, new EventHandler(button_Rewind_Click));
            button_Backward = NewButton("<|", "Step Reverse (F1)", 92, y, new EventHandler(button_Backward_Click));
            button_Play = NewButton(">", "Play / Pause (Ctrl+P)", 134, y, new EventHandler(button_Play_Click));
            button_Forward = NewButton("|>", "Step Forward (F2)", 176, y, new EventHandler(button_Forward_Click));
            button_FastForward = NewButton(">>", "Fast Forward (F4)", 218, y, new EventHandler(button_FastForward_Click));
            button_Last = NewButton(">>|", "Last (End)", 260, y, new EventHandler(button_Last_Click));
            button_Prev = NewButton("[<", "Previous Access Point", 310, y, new EventHandler(button_Prev_Click));
            button_Next = NewButton(">]", "Next Access Point", 352, y, new EventHandler(button_Next_Click));
            button_Direction = NewButton("Dir", "Play Direction (Ctrl+D)", 402, y, new EventHandler(button_Direction_Click));
            button_Mark = NewButton("Mark", "Add Mark (Ctrl+Space)", 444, y, new EventHandler(button_Mark_Click));
            button_In = NewButton("In", "Set Start Time Code", 496, y, new EventHandler(button_In_Click));
            button_Out = NewButton("Out", "Set End Time Code", 538, y, new EventHandler(button_Out_Click));

            NewLabel("Speed", 8, 322, 50);
            trackBar_Speed = new TrackBar();
            trackBar_Speed.Location = new Point(60, 318);
            trackBar_Speed.Size = new Size(200, 30);
            trackBar_Speed.Minimum = 1;
            trackBar_Speed.Maximum = 10;
            trackBar_Speed.Value = 1;
            trackBar_Speed.TickStyle = TickStyle.None;
            this.Controls.Add(trackBar_Speed);

            comboBox_SelectSource = new ComboBox();
            comboBox_SelectSource.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_SelectSource.Items.AddRange(new object[] { "Encoded Data", "Source Data" });
            comboBox_SelectSource.SelectedIndex = 0;
            comboBox_SelectSource.Location = new Point(280, 320);
            comboBox_SelectSource.Size = new Size(150, 24);
            comboBox_SelectSource.SelectedIndexChanged += new EventHandler(comboBox_SelectSource_SelectedIndexChanged);
            this.Controls.Add(comboBox_SelectSource);

            timer_Play = new Timer();
            timer_Play.Interval = 40;
            timer_Play.Tick += new EventHandler(timer_Play_Tick);
            timer_Info = new Timer();
            timer_Info.Interval = 100;
            timer_Info.Tick += new EventHandler(timer_Info_Tick);
        }

        #region decode information
        /// <summary>
        /// Returns to the unloaded state: with the total at 0, encoded transport calls do nothing
        /// until the next SelectDecodeFile.
        /// </summary>
        public void InitDecodeInformation()
        {
            timer_Play.Stop();
            m_Decoder.Pause();
            m_Decoder.Position = 0;
            m_lTotalFrame = 0;
            m_iCurrentFrame = 0;
            SetStatus(CDCDecStatusEnum.Stop);
        }

        public void ClearInformationData()
        {
            CDecodeInformationDataList.Clear();
        }

        public void AddInformationData(DecodeInformationData CDecodeInformationData)
        {
            CDecodeInformationDataList.Add(CDecodeInformationData);
        }

        /// <summary>
        /// Writes the clip list to m_SaveXmlFile and loads it into the decoder, which then stands
        /// paused at the first frame. False if there is no clip, a clip's file is missing or the
        /// list cannot be written.
        /// </summary>
        public bool SelectDecodeFile()
        {
            // The finally block restores true on every exit, including the early returns and
            // exceptions.
            m_bCancelWait = false;
            try
            {
                m_lTotalFrame = 0;
                // Every clip's file is checked before anything is written; the first missing one
                // shows an error and aborts.
                foreach (DecodeInformationData d in CDecodeInformationDataList)
                {
                    if (File.Exists(d.m_DecoderSoureFile) == false)
                    {
                        CErrorMessage.Show("ER_3004", " : " + d.m_DecoderSoureFile);
                        return false;
                    }
                    // The total runs to the furthest clip end. Clip start 0 with frames 100 to 399
                    // ends at 300, and clip start 300 with frames 0 to 149 ends at 450, so the
                    // total is 450 in any order.
                    m_lTotalFrame = Math.Max(m_lTotalFrame, d.m_ClipStartPos + d.m_SourceStopPos - d.m_SourceStartPos + 1);
                }
                // An empty list, or clips whose stop lies before their start, leave 0 and return
                // false with the decoder untouched.
                if (m_lTotalFrame <= 0)
                {
                    return false;
                }
                WriteDecodeList(m_SaveXmlFile);
                m_Decoder.Load(m_SaveXmlFile);
                SetStatus(m_Decoder.Status);
                // The seek bar runs from 0 to total minus 1, so 450 frames give a maximum of 449.
                trackBar_Seek.Maximum = (int)(m_lTotalFrame - 1);
                m_iChangeJumpFrame = 0;
                // Shows the first frame and raises OnTimeCodeChange for it.
                SetPosition(0);
                return true;
            }
            catch (Exception ex)
            {
                // Failures while writing the list or loading the decoder become an error message
                // and false.
                CErrorMessage.Show("ER_9999", "SelectDecodeFile : " + ex.Message);
                return false;
            }
            finally
            {
                m_bCancelWait = true;
            }
        }

        /// <summary>The clip list as the decoder reads it: one Clip element per entry.</summary>
        private void WriteDecodeList(string FileName)
        {
            // Creates the list's folder first; an exception here propagates to SelectDecodeFile's
            // catch.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName.Replace('\\', '/')));
            XmlTextWriter writer = new XmlTextWriter(FileName, null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Decode_information");
            // The clip count is written before the Clip elements and always equals the list count.
            writer.WriteElementString("Number_of_clips", CDecodeInformationDataList.Count.ToString());
            foreach (DecodeInformationData d in CDecodeInformationDataList)
            {
                writer.WriteStartElement("Clip");
                writer.WriteElementString("Clip_start_position", d.m_ClipStartPos.ToString());
                writer.WriteElementString("Source_file", d.m_DecoderSoureFile);
                writer.WriteElementString("Source_start_position", d.m_SourceStartPos.ToString());
                writer.WriteElementString("Source_stop_position", d.m_SourceStopPos.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndDocument();
            writer.Close();
        }

        /// <summary>Shows the stream attributes and tells the owner that the selection is done.</summary>
        public void SetDecodeInformation()
        {
            // Only 3 is shown as 4:3, matching SetPreviewLocation.
            string sAspect = (m_iAspectRatio == 3) ? "4:3" : "16:9";
            label_Information.Text = "Codec : " + m_CodecClass + "\n" +
                                     "Profile : " + m_Profile + "\n" +
                                     "Aspect : " + sAspect + "\n" +
                                     "Max Bit Rate : " + m_MaxBitRate + "\n" +
                                     "Average Bit Rate : " + m_AvrBitRate + "\n" +
                                     "Frames : " + m_lTotalFrame.ToString();
            // The picture rectangle is refitted for the new aspect ratio before the owner is told
            // the selection is done.
            SetPreviewLocation();
            if (OnSelectDoneEvent != null)
            {
                OnSelectDoneEvent(this, EventArgs.Empty);
            }
        }
        #endregion

        #region position and status
        /// <summary>
        /// Absolute frame of the angle unit's start from the owner's configuration; adding an
        /// offset to it gives the time code shown for a frame.
        /// </summary>
        private long GetStartFrame()
        {
            return (long)CommonCtrlLib.CommonFunc.TimeToFrame(m_CVideoConfigManage_Class.m_sStartTimeCode, m_CVideoConfigManage_Class.m_iFrameRateValue, m_CVideoConfigManage_Class.m_iTimeCodeFormat);
        }

        private void SetStatus(CDCDecStatusEnum status)
        {
            // A repeated status raises nothing, so Pause followed by Pause notifies the owner
            // once.
            if (m_GetDecoderStatus != status)
            {
                m_GetDecoderStatus = status;
                if (OnDecoderStatus != null)
                {
                    OnDecoderStatus(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Moves the encoded-data decoder to the offset (clamped) and shows it.</summary>
        private void SetPosition(long lFrame)
        {
            // With 450 frames, 460 becomes 449 and -3 becomes 0. With nothing loaded the first
            // line gives -1 and the second raises it to 0.
            if (lFrame > m_lTotalFrame - 1) lFrame = m_lTotalFrame - 1;
            if (lFrame < 0) lFrame = 0;
            m_Decoder.Position = (int)lFrame;
            m_iCurrentFrame = (int)lFrame;
            // For example, a start frame of 1000 and offset 20 show the time code of frame 1020 at
            // the configured rate and format.
            string sTC = CommonCtrlLib.CommonFunc.FrameToTime((ulong)(GetStartFrame() + lFrame), m_CVideoConfigManage_Class.m_iFrameRateValue, m_CVideoConfigManage_Class.m_iTimeCodeFormat);
            m_label_CurrentTimeCode.Text = sTC;
            m_label_CurrentFrame.Text = lFrame.ToString();
            // TrackBar.Value outside Minimum to Maximum throws, so the bar moves only when the
            // offset fits.
            if (lFrame <= trackBar_Seek.Maximum)
            {
                trackBar_Seek.Value = (int)lFrame;
            }
            // Bytes of this frame from the owner's data-size list (-1 = no list), which holds one
            // entry per frame of the clip (m_iDuration entries, as Customize Review reads it).
            if (m_CVideoConfigManage_Class.m_iCS_DataSize != -1 && lFrame < m_CVideoConfigManage_Class.m_iDuration)
            {
                m_CVideoConfigManage_Class.SetDataSizeFromList((int)lFrame);
                int iSize = m_CVideoConfigManage_Class.m_iCS_DataSize;
                label_CurrentBitRate_Value.Text = ((double)iSize * 8 * m_CVideoConfigManage_Class.m_iFrameRateValue / 1000000).ToString("#0.00");
                label_CurrentDataSize_Value.Text = iSize.ToString("###,##0");
            }
            if (OnTimeCodeChange != null)
            {
                TimeCodeChangeEventArgs args = new TimeCodeChangeEventArgs();
                args.m_ChangeTC = sTC;
                OnTimeCodeChange(this, args);
            }
        }

        /// <summary>
        /// Gates every encoded transport call: encoded mode must be selected and a clip list
        /// loaded.
        /// </summary>
        private bool EncodedLoaded()
        {
            return (bdecMode == false) && (m_lTotalFrame > 0);
        }

        /// <summary>Jumps the encoded data to an offset; the decoder passes through Jump to Pause.</summary>
        public void JumpPosition(long lFrame)
        {
            if (EncodedLoaded() == false)
            {
                return;
            }
            // Stopping the timer first keeps a pending tick from moving the picture after the
            // jump.
            timer_Play.Stop();
            // The owner sees Jump and then Pause, each through OnDecoderStatus when it differs
            // from the previous status.
            SetStatus(CDCDecStatusEnum.Jump);
            m_Decoder.Pause();
            SetPosition(lFrame);
            SetStatus(CDCDecStatusEnum.Pause);
        }

        /// <summary>Follows a dragged cursor: moves without changing the play status.</summary>
        public void JumpPositionScrub(long lFrame)
        {
            // Unlike JumpPosition, this leaves the timer and status alone, so dragging does not
            // pause playback.
            if (EncodedLoaded() == true)
            {
                SetPosition(lFrame);
            }
        }

        private void StartPlay(int iStep, bool bReverse)
        {
            if (EncodedLoaded() == false)
            {
                return;
            }
            m_iPlayStep = iStep;
            m_bReverse = bReverse;
            // The decoder's own status is read back after the direction is set, while the timer
            // does the frame stepping.
            m_Decoder.PlayDirect(bReverse ? CDCDecPlayDirectionEnum.DEC_DIRECTION_BACKWARD : CDCDecPlayDirectionEnum.DEC_DIRECTION_FORWARD);
            SetStatus(m_Decoder.Status);
            // At 30 fps the interval is 1000 / 30 = 33 ms. A rate of 0 or less counts as 1, giving
            // 1000 ms, and rates above 100 stay at 10 ms.
            int iRate = Math.Max(1, m_CVideoConfigManage_Class.m_iFrameRateValue);
            timer_Play.Interval = Math.Max(10, 1000 / iRate);
            timer_Play.Start();
            button_Play.Text = "||";
        }

        private void PausePlay()
        {
            timer_Play.Stop();
            m_Decoder.Pause();
            SetStatus(m_Decoder.Status);
            button_Play.Text = ">";
        }

        void timer_Play_Tick(object sender, EventArgs e)
        {
            // Frames per tick are the step times the speed bar; fast forward at speed 3 moves 15
            // frames, and reverse makes the move negative.
            long lNext = m_Decoder.Position + (m_bReverse ? -m_iPlayStep : m_iPlayStep) * trackBar_Speed.Value;
            // At or past either end the overshoot is clamped by SetPosition and playback pauses,
            // so it never wraps.
            if (lNext >= m_lTotalFrame - 1 || lNext <= 0)
            {
                SetPosition(lNext);
                PausePlay();
                return;
            }
            SetPosition(lNext);
        }

        void timer_Info_Tick(object sender, EventArgs e)
        {
            // Polls the owner only in source-data mode; in encoded mode the running timer raises
            // nothing.
            if (bdecMode == true && OnGetCurrentInfoData != null)
            {
                OnGetCurrentInfoData(this, EventArgs.Empty);
            }
        }

        public void StartGetCurrentInfo()
        {
            // Nothing here starts this timer otherwise; ChangeSource, the switch back to encoded
            // data and CloseDecoder stop it.
            timer_Info.Start();
        }
        #endregion

        #region transport
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Play()
        {
            if (bdecMode == true) { Raise(OnPlayButton); return; }
            // Toggles: pauses while playing, otherwise plays one frame per tick in the current
            // direction.
            if (m_GetDecoderStatus == CDCDecStatusEnum.Play) PausePlay();
            else StartPlay(1, m_bReverse);
        }

        public void Forward()
        {
            if (bdecMode == true) { Raise(OnStepForwardButton); return; }
            // Pausing first means the step starts from a still decoder; JumpPosition clamps the
            // move at the last frame.
            PausePlay();
            JumpPosition(m_Decoder.Position + 1);
        }

        public void Reverse()
        {
            if (bdecMode == true) { Raise(OnStepBackWordButton); return; }
            PausePlay();
            JumpPosition(m_Decoder.Position - 1);
        }

        public void QuickForward()
        {
            if (bdecMode == true) { Raise(OnFastForwardButton); return; }
            // Sets m_bReverse to false, so a later Play continues forward.
            StartPlay(5, false);
        }

        public void QuickReverse()
        {
            if (bdecMode == true) { Raise(OnRewindButton); return; }
            // Sets m_bReverse to true, so a later Play continues backward.
            StartPlay(5, true);
        }

        public void MoveTop()
        {
            if (bdecMode == true) { Raise(OnTopButton); return; }
            JumpPosition(0);
        }

        public void End()
        {
            if (bdecMode == true) { Raise(OnLastButton); return; }
            // With nothing loaded, JumpPosition returns without moving.
            JumpPosition(m_lTotalFrame - 1);
        }

        public void ChangeSpeed(bool bUp)
        {
            // One notch per call; a change past 1 or 10 is ignored.
            int v = trackBar_Speed.Value + (bUp ? 1 : -1);
            if (v >= trackBar_Speed.Minimum && v <= trackBar_Speed.Maximum)
            {
                trackBar_Speed.Value = v;
            }
        }

        void button_Play_Click(object sender, EventArgs e) { Play(); }
        void button_Forward_Click(object sender, EventArgs e) { Forward(); }
        void button_Backward_Click(object sender, EventArgs e) { Reverse(); }
        void button_FastForward_Click(object sender, EventArgs e) { QuickForward(); }
        void button_Rewind_Click(object sender, EventArgs e) { QuickReverse(); }
        void button_Top_Click(object sender, EventArgs e) { MoveTop(); }
        void button_Last_Click(object sender, EventArgs e) { End(); }

        void button_Prev_Click(object sender, EventArgs e)
        {
            // The owner handles access points in both modes, through different events per mode.
            Raise(bdecMode ? OnPrevButton : OnAccessPrevClick);
        }

        void button_Next_Click(object sender, EventArgs e)
        {
            Raise(bdecMode ? OnNextButton : OnAccessNextClick);
        }

        void button_Direction_Click(object sender, EventArgs e)
        {
            // The direction flips even when stopped; during encoded playback, play restarts at
            // once with the same step.
            m_bReverse = !m_bReverse;
            button_Direction.Text = m_bReverse ? "Rev" : "Dir";
            if (m_GetDecoderStatus == CDCDecStatusEnum.Play && bdecMode == false)
            {
                StartPlay(m_iPlayStep, m_bReverse);
            }
        }

        void button_Mark_Click(object sender, EventArgs e)
        {
            if (OnAddMark != null)
            {
                AddMarkEventArgs args = new AddMarkEventArgs();
                // Mark, In and Out all take the text the time code label currently shows, not a
                // recomputed value.
                args.m_AddTC = m_label_CurrentTimeCode.Text;
                OnAddMark(this, args);
            }
        }

        private void RaiseSetTimeCode(bool bStart)
        {
            if (OnSetTimeCode != null)
            {
                SetTimeCodeEventArgs args = new SetTimeCodeEventArgs();
                args.m_bStartTime = bStart;
                args.m_SetTC = m_label_CurrentTimeCode.Text;
                OnSetTimeCode(this, args);
            }
        }

        void button_In_Click(object sender, EventArgs e) { RaiseSetTimeCode(true); }
        void button_Out_Click(object sender, EventArgs e) { RaiseSetTimeCode(false); }

        void trackBar_Seek_Scroll(object sender, EventArgs e)
        {
            if (bdecMode == true)
            {
                if (OnTrackBarChange != null)
                {
                    TrackBarChangeEventArgs args = new TrackBarChangeEventArgs();
                    args.m_iPositon = trackBar_Seek.Value;
                    OnTrackBarChange(this, args);
                }
            }
            else
            {
                // In encoded mode the bar jumps and pauses, unlike JumpPositionScrub.
                JumpPosition(trackBar_Seek.Value);
            }
        }

        public void SetAccessPointButton(bool bPrev, bool bNext)
        {
            button_Prev.Enabled = bPrev;
            button_Next.Enabled = bNext;
        }

        public void ControlPropaty(bool bEnabled)
        {
            // Enables or disables every transport control and the selector together; the view
            // panel and labels are left alone.
            foreach (Control c in new Control[] { button_Top, button_Rewind, button_Backward, button_Play, button_Forward, button_FastForward,
                button_Last, button_Prev, button_Next, button_Mark, button_Direction, button_In, button_Out, trackBar_Seek, trackBar_Speed, comboBox_SelectSource })
            {
                c.Enabled = bEnabled;
            }
        }
        #endregion

        #region source selection
        void comboBox_SelectSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSelectingSource == true)
            {
                return;
            }
            if (comboBox_SelectSource.SelectedIndex == 1)
            {
                // Source data starts where the encoded data stood.
                m_iChangeJumpFrame = m_Decoder.Position;
                // Encoded playback is stopped before the owner loads its decoder.
                PausePlay();
                bdecMode = true;
                // A handler can call SelectSource on failure. That returns the selector to encoded
                // data, which runs the else branch and clears bdecMode, so OnEndLoadDecoder fires
                // only when the load kept the mode.
                Raise(OnLoadLdecDecoder);
                if (bdecMode == true)
                {
                    Raise(OnEndLoadDecoder);
                }
            }
            else
            {
                // Polling stops and the owner resets its decoder; the encoded picture is then
                // shown again where it stood, with the status set to Pause.
                timer_Info.Stop();
                bdecMode = false;
                Raise(OnResetLdecDecoder);
                if (m_lTotalFrame > 0)
                {
                    JumpPosition(m_Decoder.Position);
                }
            }
        }

        /// <summary>Back to the encoded data (also after a failed source-data load).</summary>
        public void SelectSource()
        {
            comboBox_SelectSource.Enabled = true;
            if (comboBox_SelectSource.SelectedIndex != 0)
            {
                // The selection handler runs only when the index actually changes.
                comboBox_SelectSource.SelectedIndex = 0;
            }
            comboBox_SelectSource.Focus();
        }

        /// <summary>Before another angle unit is loaded: stop and leave the source data quietly.</summary>
        public void ChangeSource()
        {
            PausePlay();
            timer_Info.Stop();
            if (bdecMode == true)
            {
                bdecMode = false;
                Raise(OnResetLdecDecoder);
            }
            // The reset already happened above, so the handler is suppressed to avoid a second
            // OnResetLdecDecoder and a jump.
            m_bSelectingSource = true;
            comboBox_SelectSource.SelectedIndex = 0;
            m_bSelectingSource = false;
        }

        public void CloseDecoder()
        {
            m_bCancelWait = false;
            timer_Play.Stop();
            timer_Info.Stop();
            m_Decoder.Pause();
            SetStatus(CDCDecStatusEnum.Stop);
            // A total of 0 turns encoded transport calls into no-ops until the next
            // SelectDecodeFile.
            m_lTotalFrame = 0;
            m_bCancelWait = true;
            // The owner closes its window on OnCloseStatus, so it is raised after the current
            // closing step has returned.
            if (this.IsHandleCreated == true)
            {
                this.BeginInvoke(new MethodInvoker(this.RaiseCloseStatus));
            }
            else
            {
                // BeginInvoke needs a window handle, so without one the event is raised directly.
                Raise(OnCloseStatus);
            }
        }

        private void RaiseCloseStatus()
        {
            Raise(OnCloseStatus);
        }
        #endregion

        #region renderer and view
        public void GetRendererInfo(ref SettingData CSettingData)
        {
            // Only the fields of the passed object are written.
            CSettingData.m_iAssembedDevice = m_Decoder.RenderingDevice.IsAssembledDevices;
            CSettingData.m_iMasterDevice = m_Decoder.RenderingDevice.Master;
            CSettingData.m_iSlaveDevice = m_Decoder.RenderingDevice.Slave;
        }

        public void SetRendererInfo(SettingData CSettingData)
        {
            m_Decoder.RenderingDevice.Master = CSettingData.m_iMasterDevice;
            m_Decoder.RenderingDevice.Slave = CSettingData.m_iSlaveDevice;
            // Master and slave are set before the devices are assembled with the requested mode.
            m_Decoder.RenderingDevice.AssembleDevices(CSettingData.m_iAssembedDevice);
        }

        /// <summary>Applies master and slave again and assembles them as one output.</summary>
        public void RefreshRenderer(SettingData CSettingData)
        {
            m_Decoder.RenderingDevice.Master = CSettingData.m_iMasterDevice;
            m_Decoder.RenderingDevice.Slave = CSettingData.m_iSlaveDevice;
            // Unlike SetRendererInfo, this ignores the assemble setting passed in and always uses
            // ASSEMBLED_AV.
            m_Decoder.RenderingDevice.AssembleDevices(CDCDecAssembleDeviceEnum.ASSEMBLED_AV);
        }

        public void SetForceSDIFieldMode(bool bEnable)
        {
            m_Decoder.RenderingDevice.ForceSDIFieldMode = bEnable;
        }

        public void SetForceSecondaryVideoMode(bool bEnable)
        {
            m_forceSecondaryVideo = bEnable;
        }

        /// <summary>The picture rectangle inside the view panel for the aspect ratio (3 = 4:3, else 16:9).</summary>
        public void SetPreviewLocation()
        {
            // Fits by width first. A 400 by 225 panel at 16:9 gives 400 by 225. At 4:3 the height
            // would be 300, so it becomes 225 high and 300 wide, with left 50 and top 0. All
            // arithmetic is integer.
            int w = m_Panel_View.ClientSize.Width, h = m_Panel_View.ClientSize.Height;
            int ax = (m_iAspectRatio == 3) ? 4 : 16, ay = (m_iAspectRatio == 3) ? 3 : 9;
            int pw = w, ph = w * ay / ax;
            if (ph > h)
            {
                ph = h;
                pw = h * ax / ay;
            }
            m_iLeft = (w - pw) / 2;
            m_iRight = m_iLeft + pw;
            m_iTop = (h - ph) / 2;
            m_iBottom = m_iTop + ph;
            // The panel handle is passed each time because the panel moves between this control
            // and the full-screen window.
            m_Decoder.OwnerHandle = m_Panel_View.Handle;
            m_Decoder.SetWindowPosition(m_iLeft, m_iTop, pw, ph);
        }

        /// <summary>True shows the view panel on a full-screen window (Esc or F5 returns); false returns.</summary>
        public void SetFullScreenMode(bool bFullScreen)
        {
            if (bFullScreen == true && m_FullScreenForm == null)
            {
                m_FullScreenForm = new Form();
                m_FullScreenForm.FormBorderStyle = FormBorderStyle.None;
                m_FullScreenForm.WindowState = FormWindowState.Maximized;
                m_FullScreenForm.BackColor = Color.Black;
                m_FullScreenForm.KeyPreview = true;
                m_FullScreenForm.KeyDown += new KeyEventHandler(m_FullScreenForm_KeyDown);
                // The panel is moved into the borderless maximized window; the picture is refitted
                // after Show so it uses the new size.
                this.Controls.Remove(m_Panel_View);
                m_Panel_View.Dock = DockStyle.Fill;
                m_FullScreenForm.Controls.Add(m_Panel_View);
                m_FullScreenForm.Show();
                SetPreviewLocation();
            }
            else if (bFullScreen == false && m_FullScreenForm != null)
            {
                // The field is cleared and the panel removed before Close, so closing the window
                // does not dispose the panel and a second call does nothing.
                Form f = m_FullScreenForm;
                m_FullScreenForm = null;
                f.Controls.Remove(m_Panel_View);
                m_Panel_View.Dock = DockStyle.None;
                this.Controls.Add(m_Panel_View);
                f.Close();
                SetPreviewLocation();
            }
        }

        private void m_FullScreenForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview on the window lets these keys arrive even while the panel has focus.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5) SetFullScreenMode(false);
        }
        #endregion
    }
}

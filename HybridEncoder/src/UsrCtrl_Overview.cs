/*
 * Shows a read-only overview of a clip as two per-frame graphs, one for pulldown pattern and one
 * for scene change, plus the start timecode, end timecode and duration text. Assigning
 * m_CVideoConfigManage stores the config and runs Initialize. Initialize sizes both graphs from
 * the duration and loads the pulldown file only when inverse pulldown is on. It then loads and
 * draws the scene change data. That order matters because the scene change check reads bPulldown
 * and each frame's pulldown phase. The Close button only raises OverviewCloseBtnClick, so closing
 * is left to the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;
using CustomizeClassLib;
using CommonCtrlLibForm;

namespace HybridEncoder
{
    public class UsrCtrl_Overview : System.Windows.Forms.UserControl
    {
        #region Private Field
        /// <summary>
        /// Scene change entries for every frame. SceneChangeDataCheck writes back into this list,
        /// so its flags can differ from what was loaded from the file.
        /// </summary>
        PPMCommonClass.SceneChangeInfo CSceneChangeInfo = new PPMCommonClass.SceneChangeInfo();
        /// <summary>
        /// True only when inverse pulldown is enabled and the pulldown file was read successfully.
        /// While false, bPulldownPatternCheck passes every frame.
        /// </summary>
        private bool bPulldown;
        private ErrorMessage CErrorMessage = new ErrorMessage();
        /// <summary>
        /// Placeholder until the m_CVideoConfigManage setter replaces it. Initialize reads
        /// duration, content name and timecodes from this instance.
        /// </summary>
        private VideoConfigManage_Class CVideoConfigManage = new VideoConfigManage_Class();
        #endregion

        #region Property Field
        /// <summary>
        /// VideoConfigManage_Class
        /// </summary>
        public VideoConfigManage_Class m_CVideoConfigManage
        {
            // There is no getter, and every assignment reloads both files and redraws both graphs.
            set
            {
                this.CVideoConfigManage = value;
                this.Initialize();
            }
        }
        #endregion

        public UsrCtrl_Overview()
        {
            InitializeComponent();
        }
        #region Event

        /// <summary>
        /// OverviewCloseBtnClick delegate
        /// </summary>
        public event EventHandler OverviewCloseBtnClick;

        /// <summary>
        /// OverviewCloseBtnClick event
        /// </summary>
        /// <param name="e">
        /// System.EventArgs
        /// </param>
        protected virtual void OnOverviewCloseBtnClick(EventArgs e)
        {
            // With no subscribers, raising the event does nothing.
            if (null != OverviewCloseBtnClick)
            {
                OverviewCloseBtnClick(this, e);
            }
        }

        /// <summary>
        /// Overview Close Button 
        /// </summary>
        /// <param name="sender">
        /// object Class instance that originates an event.
        /// </param>
        /// <param name="e">
        /// EventArgs class that transmits the event status at the event occurrence.
        /// </param>
        private void button_Close_Click(object sender, System.EventArgs e)
        {
            this.OnOverviewCloseBtnClick(new EventArgs());
        }

        /// <summary>
        /// UserControl Load Method
        /// </summary>
        /// <param name="sender">
        /// object Class instance that originates an event.
        /// </param>
        /// <param name="e">EventArgs class that transmits the event status at the event occurrence.</param>
        private void UsrCtrl_Overview_Load(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Data Initialaize.
        /// </summary>
        public void Initialize()
        {
            // Both graphs are reset before DrawCommonGraphArea sets their frame range and span.
            this.pictureModeGraph_SC.InitGraphInfo();
            this.pictureModeGraph_PD.InitGraphInfo();

            //2008/06/11 Add. (Correspondence to flicker)-->
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // These styles are applied each time Initialize runs, not in the constructor.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //<--2008/06/11 Add. (Correspondence to flicker)

            this.DrawCommonGraphArea(true, this.CVideoConfigManage.m_iDuration);    // Draw modegraph

            // Scenechange initialize
            CSceneChangeInfo.InitDTCPreprocess();

            string sSceneChangeFileName;
            string sPdFileName;

            // Both source info file names come from the same content name and differ only by
            // extension.
            sSceneChangeFileName = BAEVX1000.GetSourceInfoFileName(this.CVideoConfigManage.m_sContentName, ".psc");    // Get file name
            sPdFileName = BAEVX1000.GetSourceInfoFileName(this.CVideoConfigManage.m_sContentName, ".pdp");

            // Reset first so a value left by an earlier config does not carry over when inverse
            // pulldown is now off.
            bPulldown = false;
            if (this.CVideoConfigManage.m_bInversePulldown)
            {
                if (this.LoadPullDownPatternFile(sPdFileName))
                {
                    bPulldown = true;
                }
                else
                {
                    bPulldown = false;

                }
            }

            // Get scenechange data
            this.LoadSceneChangeData(sSceneChangeFileName);

            // The timecode and duration strings are shown exactly as stored in the config.
            this.textBox_StartTC.Text = CVideoConfigManage.m_sStartTimeCode;
            this.textBox_EndTC.Text = CVideoConfigManage.m_sEndTimeCode;
            this.textBox_Duration.Text = CVideoConfigManage.m_sDuration;
        }

        /// <summary>
        /// Load scene change data
        /// </summary>
        /// <param name="FileName">Scene change file name</param>
        /// <returns>true if the data was loaded and drawn</returns>
        private bool LoadSceneChangeData(string FileName)
        {
            bool ret = false;

            try
            {
                // The graph is drawn only when the load succeeds and the entry count equals the
                // duration exactly. For example, 1000 entries against a duration of 1001 leaves
                // the graph undrawn and returns false.
                if (CSceneChangeInfo.Load(FileName) && (CSceneChangeInfo.SceneChangeInfoDataList.Count == CVideoConfigManage.m_iDuration))
                {
                    this.DrawSceneChangeGraph(CVideoConfigManage.m_iDuration);

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as ER_9999 with the control name appended, and the
                // method then returns false.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }

            return ret;
        }

        /// <summary>
        /// Draw scene change graph
        /// </summary>
        /// <param name="FrameCount">Frame count</param>
        private void DrawSceneChangeGraph(int FrameCount)
        {
            int Status = 0;
            int NowCP = 0;

            this.pictureModeGraph_SC.ClearPictureModeData();

            // When FrameCount is zero or negative, the graph is cleared and drawn with no data.
            if (FrameCount > 0)
            {
                for (uint i = 0; i < FrameCount; i++)
                {
                    // Each frame's status is computed by SceneChangeDataCheck, which can also zero
                    // that frame's division flag.
                    Status = this.SceneChangeDataCheck(i);

                    if (Status == 0)
                    {
                        // Status 0 is stored as -1, so frames with nothing detected are drawn the
                        // same way as unmatched frames.
                        Status = -1;
                    }
                    else if (Status == 1 || Status == 2 || Status == 4 || Status == 0xa)
                    {
                        NowCP++;
                    }

                    this.pictureModeGraph_SC.SetPictureModeData(i, Status);
                }
            }

            this.pictureModeGraph_SC.DrawGraph();
        }

        /// <summary>
        /// SceneChange判定
        /// </summary>
        /// <param name="FrameNo">Frame number</param>
        /// <returns>Graph status of the frame</returns>
        private int SceneChangeDataCheck(uint FrameNo)
        {
            // Stays -1 when the division flag is 1 with a detection point not handled by the
            // switch, or when the flag is outside 0 to 3.
            int ret = -1;

            //フレームパターン
            // Pulldownパターンが不正の場合
            if (this.bPulldownPatternCheck(FrameNo) == false)
            {
                // This writes into the shared list, so a frame with an invalid pulldown phase then
                // falls into the flag 0 branch below and yields 3 or 0.
                CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag = 0;
            }

            //フレームパターン
            if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 1)
            {
                // Detection point 256 gives 4, 4096 gives 2, and 8192 gives 1.
                switch ((CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DetectionPoint))
                {
                    case 256:	//自動検出(N->P)
                        ret = 4;
                        break;
                    case 4096:	//自動検出(P->N)
                        ret = 2;
                        break;
                    case 8192:	//ﾏｽﾀｰﾃｰﾌﾟﾀｲﾑｺｰﾄﾞ
                        ret = 1;
                        break;
                }	//switch_end
            }
            else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 2)
            {
                // Flag 2 maps to status 10 and flag 3 maps to status 20, whatever the detection
                // point is.
                ret = 10;
            }
            else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 3)
            {
                ret = 20;
            }
            else if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DivisionPointFlag == 0)
            {
                // With flag 0, only detection point 16384 gives 3; every other value gives 0,
                // which the caller then draws as -1.
                if (CSceneChangeInfo.SceneChangeInfoDataList[(int)FrameNo].m_DetectionPoint == 16384)  //ﾏﾆｭｱﾙｲﾆｼｬﾗｲｽﾞﾎﾟｲﾝﾄ
                {

                    ret = 3;

                }
                else
                {

                    ret = 0;

                }
            }

            return ret;
        }

        /// <summary>
        /// Pulldown Pattern Check
        /// </summary>
        /// <param name="FrameNo">Frame number</param>
        /// <returns>false if the pulldown pattern of the frame is invalid</returns>
        private bool bPulldownPatternCheck(uint FrameNo)
        {
            bool ret = true;

            // The native phase query runs only after a pulldown file has been loaded successfully.
            if (bPulldown)
            {
                // A fresh pattern struct is created for each frame and filled through the ref
                // argument.
                CallPPMController.DTC_Pulldown_Pattern CPd_Pattern = new CallPPMController.DTC_Pulldown_Pattern();

                //指定フレームの位相情報を取得
                CallPPMController.DTCGetFrameInfoOfPulldown(ref CPd_Pattern, (int)FrameNo);

                // Phase values 3, 4 and 5 count as invalid. For example, Pattern 4 returns false
                // and clears that frame's division flag.
                if ((CPd_Pattern.Pattern == 3) || (CPd_Pattern.Pattern == 4) || (CPd_Pattern.Pattern == 5))
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Load pulldown pattern file
        /// </summary>
        /// <param name="FileName">Pulldown pattern file name</param>
        /// <returns>true if the file was read and drawn</returns>
        public bool LoadPullDownPatternFile(string FileName)
        {
            bool ret = false;
            int iResult = 0;

            try
            {
                //ﾌﾟﾙﾀﾞｳﾝ始点、終点情報をﾌｧｲﾙから取得
                iResult = CallPPMController.DTCReadPulldownFile(FileName);
                // A return of 0 from the native read means success. Any other value clears both
                // the mode data and the access point data of the pulldown graph, then repaints it.
                if (iResult == 0)
                {
                    DrawPulldownGraph();
                    ret = true;
                }
                else
                {
                    this.pictureModeGraph_PD.ClearPictureModeData();
                    this.pictureModeGraph_PD.ClearAccessPointData();
                    this.pictureModeGraph_PD.Refresh();
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is shown and false is returned, and the pulldown graph
                // is left as it was.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }

            return ret;
        }

        /// <summary>
        /// ﾌﾟﾙﾀﾞｳﾝのｸﾞﾗﾌを描画する
        /// </summary>
        private void DrawPulldownGraph()
        {
            this.pictureModeGraph_PD.ClearPictureModeData();

            // The pulldown graph covers the same frame count as the scene change graph.
            int Max = this.CVideoConfigManage.m_iDuration;
            CallPPMController.DTC_Pulldown_Pattern CPd_Pattern = new CallPPMController.DTC_Pulldown_Pattern();

            // The native pulldown data must initialize with a return of 0 before frames are
            // queried. Otherwise the cleared graph is drawn empty.
            if (CallPPMController.DTCInitPulldownData((uint)Max) == 0)
            {
                for (int FrameNo = 0; FrameNo < Max; FrameNo++)
                {
                    //指定フレームの位相情報を取得
                    CallPPMController.DTCGetFrameInfoOfPulldown(ref CPd_Pattern, FrameNo);

                    // The raw phase value is stored per frame, so values 3 to 5, which the scene
                    // change check rejects, still appear here.
                    this.pictureModeGraph_PD.SetPictureModeData(FrameNo, CPd_Pattern.Pattern);
                }
            }

            this.pictureModeGraph_PD.DrawGraph();
        }
        /// <summary>
        /// 共通グラフエリアを描画する。
        /// </summary>
        /// <param name="bDispInitMode">モードを表示するか。</param>
        /// <param name="FrameCount">トランスファーアリアフレーム数</param>
        private void DrawCommonGraphArea(bool bDispInitMode, long FrameCount)
        {
            int iSpan;
            int iScope;
            int iFrameCount;
            int iTmpCount;

            //表示時間と表示幅の確定
            iFrameCount = CVideoConfigManage.m_iDuration;
            // The span is the duration divided by 93, with a minimum of 1. For example, 9300
            // frames gives a span of 100, while 50 frames gives 0 and falls back to 1.
            iTmpCount = iFrameCount / 93;
            if (iTmpCount == 0)
            {
                iSpan = 1;
            }
            else
            {
                iSpan = iTmpCount;
            }
            // Both graphs use scope 0 and start drawing at frame 0.
            iScope = 0;
              
            //シーンチェンジ
            this.pictureModeGraph_SC.SetFrameInfo(0, CVideoConfigManage.m_iDuration);
            this.pictureModeGraph_SC.SetSpanInfo(iSpan);
            this.pictureModeGraph_SC.SetScopeInfo(iScope);
            this.pictureModeGraph_SC.SetDrawStartPotision(0);
            // The wait cursor is shown while the graphs are configured and is set back to Default
            // at the end of the method.
            this.Cursor = Cursors.WaitCursor;
            this.pictureModeGraph_SC.SetSpanInfo(iSpan);

            //プルダウン
            this.pictureModeGraph_PD.SetFrameInfo(0, CVideoConfigManage.m_iDuration);
            this.pictureModeGraph_PD.SetSpanInfo(iSpan);
            this.pictureModeGraph_PD.SetScopeInfo(iScope);
            this.pictureModeGraph_PD.SetDrawStartPotision(0);
            this.Cursor = Cursors.WaitCursor;
            this.pictureModeGraph_PD.SetSpanInfo(iSpan);
            this.Cursor = Cursors.Default;
        }

        /// <summary> 
        /// Releases resources currently used.
        /// </summary>
        /// <param name="disposing">When let true, release the managing and unmanaging resource which are used.
        /// When let false, release only unmanaging resource which is used.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true, and the base class
            // always runs afterward.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds designer components, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label_Overview;
        private CustomizeClassLib.PictureModeGraph pictureModeGraph_SC;
        private System.Windows.Forms.Button button_Close;
        private CustomizeClassLib.PictureModeGraph pictureModeGraph_PD;
        private System.Windows.Forms.Label label_Duration;
        private System.Windows.Forms.Label label_EndTC;
        private System.Windows.Forms.Label label_StartTC;
        private System.Windows.Forms.TextBox textBox_Duration;
        private System.Windows.Forms.TextBox textBox_EndTC;
        private System.Windows.Forms.TextBox textBox_StartTC;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel6 = new System.Windows.Forms.Panel();
            this.label_Duration = new System.Windows.Forms.Label();
            this.label_EndTC = new System.Windows.Forms.Label();
            this.label_StartTC = new System.Windows.Forms.Label();
            this.textBox_Duration = new System.Windows.Forms.TextBox();
            this.textBox_EndTC = new System.Windows.Forms.TextBox();
            this.textBox_StartTC = new System.Windows.Forms.TextBox();
            this.pictureModeGraph_PD = new CustomizeClassLib.PictureModeGraph();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_Overview = new System.Windows.Forms.Label();
            this.pictureModeGraph_SC = new CustomizeClassLib.PictureModeGraph();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.label_Duration);
            this.panel6.Controls.Add(this.label_EndTC);
            this.panel6.Controls.Add(this.label_StartTC);
            this.panel6.Controls.Add(this.textBox_Duration);
            this.panel6.Controls.Add(this.textBox_EndTC);
            this.panel6.Controls.Add(this.textBox_StartTC);
            this.panel6.Controls.Add(this.pictureModeGraph_PD);
            this.panel6.Controls.Add(this.button_Close);
            this.panel6.Controls.Add(this.label_Overview);
            this.panel6.Controls.Add(this.pictureModeGraph_SC);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(831, 190);
            this.panel6.TabIndex = 26;
            // 
            // label_Duration
            // 
            this.label_Duration.AutoSize = true;
            this.label_Duration.Location = new System.Drawing.Point(464, 38);
            this.label_Duration.Name = "label_Duration";
            this.label_Duration.Size = new System.Drawing.Size(54, 15);
            this.label_Duration.TabIndex = 165;
            this.label_Duration.Text = "Duration";
            // 
            // label_EndTC
            // 
            this.label_EndTC.AutoSize = true;
            this.label_EndTC.Location = new System.Drawing.Point(238, 38);
            this.label_EndTC.Name = "label_EndTC";
            this.label_EndTC.Size = new System.Drawing.Size(93, 15);
            this.label_EndTC.TabIndex = 164;
            this.label_EndTC.Text = "End Time Code";
            // 
            // label_StartTC
            // 
            this.label_StartTC.AutoSize = true;
            this.label_StartTC.Location = new System.Drawing.Point(12, 38);
            this.label_StartTC.Name = "label_StartTC";
            this.label_StartTC.Size = new System.Drawing.Size(96, 15);
            this.label_StartTC.TabIndex = 163;
            this.label_StartTC.Text = "Start Time Code";
            // 
            // textBox_Duration
            // 
            this.textBox_Duration.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_Duration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Duration.ForeColor = System.Drawing.Color.Lime;
            this.textBox_Duration.Location = new System.Drawing.Point(534, 32);
            this.textBox_Duration.Name = "textBox_Duration";
            this.textBox_Duration.ReadOnly = true;
            this.textBox_Duration.Size = new System.Drawing.Size(102, 26);
            this.textBox_Duration.TabIndex = 162;
            this.textBox_Duration.TabStop = false;
            this.textBox_Duration.Text = "00:00:00:00";
            this.textBox_Duration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_EndTC
            // 
            this.textBox_EndTC.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_EndTC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_EndTC.ForeColor = System.Drawing.Color.Lime;
            this.textBox_EndTC.Location = new System.Drawing.Point(337, 32);
            this.textBox_EndTC.Name = "textBox_EndTC";
            this.textBox_EndTC.ReadOnly = true;
            this.textBox_EndTC.Size = new System.Drawing.Size(102, 26);
            this.textBox_EndTC.TabIndex = 161;
            this.textBox_EndTC.TabStop = false;
            this.textBox_EndTC.Text = "00:00:00:00";
            this.textBox_EndTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_StartTC
            // 
            this.textBox_StartTC.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_StartTC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_StartTC.ForeColor = System.Drawing.Color.Lime;
            this.textBox_StartTC.Location = new System.Drawing.Point(114, 32);
            this.textBox_StartTC.Name = "textBox_StartTC";
            this.textBox_StartTC.ReadOnly = true;
            this.textBox_StartTC.Size = new System.Drawing.Size(102, 26);
            this.textBox_StartTC.TabIndex = 160;
            this.textBox_StartTC.TabStop = false;
            this.textBox_StartTC.Text = "00:00:00:00";
            this.textBox_StartTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureModeGraph_PD
            // 
            this.pictureModeGraph_PD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureModeGraph_PD.BackColor = System.Drawing.Color.MidnightBlue;
            this.pictureModeGraph_PD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureModeGraph_PD.ForeColor = System.Drawing.Color.Lime;
            this.pictureModeGraph_PD.Location = new System.Drawing.Point(6, 61);
            this.pictureModeGraph_PD.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.pictureModeGraph_PD.Name = "pictureModeGraph_PD";
            this.pictureModeGraph_PD.Size = new System.Drawing.Size(812, 60);
            this.pictureModeGraph_PD.TabIndex = 159;
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Close.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.Location = new System.Drawing.Point(749, 0);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 26);
            this.button_Close.TabIndex = 158;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_Overview
            // 
            this.label_Overview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Overview.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_Overview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Overview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Overview.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Overview.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_Overview.Location = new System.Drawing.Point(0, 0);
            this.label_Overview.Name = "label_Overview";
            this.label_Overview.Size = new System.Drawing.Size(827, 29);
            this.label_Overview.TabIndex = 151;
            this.label_Overview.Text = " Overview";
            this.label_Overview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureModeGraph_SC
            // 
            this.pictureModeGraph_SC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureModeGraph_SC.BackColor = System.Drawing.Color.MidnightBlue;
            this.pictureModeGraph_SC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureModeGraph_SC.ForeColor = System.Drawing.Color.Lime;
            this.pictureModeGraph_SC.Location = new System.Drawing.Point(6, 121);
            this.pictureModeGraph_SC.m_CurrentCursorPoint = new System.Drawing.Point(0, 0);
            this.pictureModeGraph_SC.Name = "pictureModeGraph_SC";
            this.pictureModeGraph_SC.Size = new System.Drawing.Size(812, 60);
            this.pictureModeGraph_SC.TabIndex = 150;
            // 
            // UsrCtrl_Overview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel6);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UsrCtrl_Overview";
            this.Size = new System.Drawing.Size(842, 196);
            this.Load += new System.EventHandler(this.UsrCtrl_Overview_Load);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

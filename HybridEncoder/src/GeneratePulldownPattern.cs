/*
 * Lets the user view and edit the pulldown pattern of every frame of one piece of content, working
 * on the pulldown state kept by CallPPMController and on a .pdp file named after the content.
 * Initialize creates the .pdp file if it does not exist, loads it, and copies it to a .bak file so
 * that Cancel can put the old file back. Range selection on the graph or through the InputTC
 * dialogs fills the start and end timecode boxes. A pattern menu item then records a PulldownData
 * edit in CPullDownDataManager, which applies it and keeps undo and redo by replaying edits.
 * Update writes the edits and reloads the file. OK closes the form and leaves the file as it is.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustomizeClassLib;
using CommonCtrlLib;
using CommonCtrlLibForm;

namespace HybridEncoder
{
    public partial class GeneratePulldownPattern : Form
    {
        public GeneratePulldownPattern()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One shared instance that every form of this type uses to show error codes such as
        /// ER_5001, sometimes with extra text.
        /// </summary>
        public static ErrorMessage CErrorMessage = new ErrorMessage();
        /// <summary>
        /// Set-only property. Assigning it replaces the configuration and runs Initialize at once,
        /// so the caller must assign it only after the form's controls exist.
        /// </summary>
        public VideoConfigManage_Class  m_CVideoConfigManage
        {
            set
            {
                CVideoConfigManage = value;
                Initialize();
            }
        }
        /// <summary>
        /// Not used by any of the code shown here.
        /// </summary>
        PreprocessManageHistory_Class CManageHistiry = new PreprocessManageHistory_Class();

        /// <summary>
        /// Starts as an empty configuration and is replaced by the m_CVideoConfigManage setter.
        /// Initialize reads from it whenever Load also runs.
        /// </summary>
        private VideoConfigManage_Class CVideoConfigManage = new VideoConfigManage_Class();   //The VideoConfigManage class passed from MainForm
        /// <summary>
        /// Replaced with a new manager on every LoadPullDownPatternFile call, which drops all undo
        /// and redo history.
        /// </summary>
        private CPullDownDataManager m_PullDownDataMng;	// PulldownData Manager
        /// <summary>
        /// Frame offset under the cursor. SetCursorLine sets it from the cursor X and then uses it
        /// to read that frame's pattern.
        /// </summary>
        private uint    CurrentDataIndex;           //Frame Information Parameter<<
        /// <summary>
        /// Always holds a timecode for the cursor, even in FR mode, where the current-time box
        /// shows a frame offset instead. It is empty when the cursor X is negative.
        /// </summary>
        private String  m_CurrentTimeCode = "";     // Current Time Code
        /// <summary>
        /// Start offset of the last complete range. It is written only when
        /// Pulldown_SetSelectedRange gets an end point, and the pattern menu handlers read it.
        /// </summary>
        private int     m_iRangeStartFrameOffset;   // Start Frame Position
        /// <summary>
        /// Selected end offset. The pattern menu handlers subtract 1 from it, so the frame at this
        /// offset is not changed.
        /// </summary>
        private int     m_iRangeEndFrameOffset;	    // End Frame Position


        /// <summary>
        /// Called both from the m_CVideoConfigManage setter and from Load. It sets up the graphs
        /// and timescale from the configuration and makes sure a .pdp file exists. It then loads
        /// that file and backs it up, and finally disables Update, Undo and Redo, because a fresh
        /// load has no edits.
        /// </summary>
        private void Initialize()
        {
            try
            {
                panel_Scale.InitGraphInfo();
                panel_PulldownPattern.InitGraphInfo();
                // Gives the graph the three thin picture boxes it moves as the current cursor line
                // and the range start and end lines.
                panel_PulldownPattern.SetLine(pictureBox_Pulldown_Current, pictureBox_Pulldown_Start, pictureBox_Pulldown_End);

                button_TC.FlatStyle = FlatStyle.Flat;
                button_FR.FlatStyle = FlatStyle.Standard;

                button_TC.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
                button_FR.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));

                //Double Buffering-------------------------------------------------
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
                // Add element of ComboBox -----------------------------------------
                comboBox_Scale.Items.Clear();
                // The scale choices depend on the frame-rate code. Selecting index 0 below fires
                // SelectedIndexChanged, which reads CVideoConfigManage and so must come after it
                // is set.
                comboBox_Scale.Items.AddRange(TimeScale.CustomizeInfo_GetScaleObject(CVideoConfigManage.m_iFrameRate));
                comboBox_Scale.SelectedIndex = 0;
                // LargeChange is set from the scale width before DrawCommonGraphArea sets the
                // position scrollbar's Maximum to the duration.
                SethScrollBarPosition();
                // Puts the form in TC mode through the same handler the button uses, so the scale
                // labels and the current-time box start as timecodes.
                button_TC.PerformClick();
                DrawCommonGraphArea(true, CVideoConfigManage.m_iDuration);

				// Generate Pulldown Pattern info.
				string SourceInfoFileName = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
				// Number of frames in the content. It is used for the size of the dummy file and
				// for the import.
				uint FrameCount = (uint)CVideoConfigManage.m_iDuration; 
				string ContentName = CVideoConfigManage.m_sContentName;
				int FieldOrder = CVideoConfigManage.m_iFieldOrder;
				int Crop = CVideoConfigManage.m_iCropping;

				// Zero-filled scratch file with one byte per frame. It is only used as input to
				// the import call that builds a missing .pdp file.
				String DummyFileName = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".tmp");

				// If PDP File don't exit, Generate PDP file
				if( !File.Exists(SourceInfoFileName))
				{
					// A .tmp file left from an earlier run is removed, so CreateDummyFile always
					// starts from an empty file.
					if( File.Exists(DummyFileName))
						File.Delete(DummyFileName);
					CreateDummyFile(DummyFileName, FrameCount);

					// Builds the .pdp file from the dummy file. A nonzero return is reported as
					// ER_5001, but the code still goes on to try to load the file.
					if( CallPPMController.DTCImportPulldownFile(DummyFileName, FrameCount, ContentName, FieldOrder, Crop, SourceInfoFileName) !=0 )
					{
						CErrorMessage.Show( "ER_5001" );
					}
				}

				// If loading fails, no backup is made. In that case Cancel finds no .bak file and
				// leaves the .pdp file alone.
				if( !LoadPullDownPatternFile(SourceInfoFileName))
				{
					CErrorMessage.Show( "ER_5002" );
				}
				else
				{
					//	Copy BackUp File
					string SourceInfoFileNameBak = SourceInfoFileName.Replace(".pdp", ".bak");
					// Overwrites any older .bak file. The .bak holds the file as it was when the
					// form opened, and button_Cancel_Click restores it.
					File.Copy(SourceInfoFileName, SourceInfoFileNameBak, true);
				}

				// The dummy file is only needed during the import, so it is removed whether or not
				// the import ran.
				if( File.Exists(DummyFileName))
					File.Delete(DummyFileName);
				File.Delete(DummyFileName);	

				button_Update.Enabled = false;
				button_Undo.Enabled = false;
				button_Redo.Enabled = false;
				
			}
			catch (Exception ex)
			{
				// Any exception in setup is shown as ER_9999, with the exception message followed
				// by the form name.
				CErrorMessage.Show( "ER_9999" , ex.Message + this.Name );
			}
        }

		//--------------------------------------------------------------------
		//  Create Dummy Time Code File
		//--------------------------------------------------------------------
		private void CreateDummyFile(string Filename, uint FrameCount)
		{
			// Writes FrameCount bytes, all zero, to a new or truncated file. For example, 300
			// frames give a 300-byte file, and a FrameCount of 0 gives an empty file.
			try
			{
				uint i;
				using (FileStream fileStream = new FileStream(Filename, FileMode.Create, FileAccess.Write))
				{
					for (i = 0; i < FrameCount; i++)
					{
						byte dummyInformation = 0;
						fileStream.WriteByte(dummyInformation);
					}
				}
			}
			catch (Exception ex)
			{
				CErrorMessage.Show( "ER_9999" , ex.Message + this.Name );
			}
		}

		//-------------------------
        // Get Scale String Type
        //-------------------------
        private ScaleGraph.enumTimeStringType GetScaleStringType()
        {
            // The TC button's Flat style is the only record of whether the form is in TC or FR
            // mode. GetScaleStringType and SetCursorLine both read it, so the two click handlers
            // must keep the styles in step.
            if (button_TC.FlatStyle == FlatStyle.Flat) return ScaleGraph.enumTimeStringType.TC;
            else return ScaleGraph.enumTimeStringType.FR_Value;
        }
        //-------------------------
        // Click TC Button
        //-------------------------
        private void button_TC_Click(object sender, EventArgs e)
        {
            // Marks TC mode: TC becomes flat and bold, and FR becomes standard and regular.
            button_TC.FlatStyle = FlatStyle.Flat;
            button_FR.FlatStyle = FlatStyle.Standard;

            button_TC.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            button_FR.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));

            panel_Scale.SetStringInfo(ScaleGraph.enumTimeStringType.TC);
            panel_Scale.DrawScaleString(true);

            //  Set Current Time
            Point CursorPoint = panel_PulldownPattern.m_CurrentCursorPoint;
            // Adds the content's start frame to the cursor offset, so the timecode counts from the
            // content's start. For example, cursor X 10 with start frame 100 shows the timecode of
            // frame 110.
            long iOffsetFrameNo = CursorPoint.X + CVideoConfigManage.m_iStartFrame;
            textBox_CurrentTime.TextAlign = HorizontalAlignment.Center;

            // A negative cursor X means there is no cursor position, so the box is cleared instead
            // of showing a timecode.
            if (CursorPoint.X >= 0)
            {
                textBox_CurrentTime.Text = CommonFunc.FrameToTime((ulong)iOffsetFrameNo, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
            }
            else
            {
                textBox_CurrentTime.Text = "";
            }
            m_CurrentTimeCode = textBox_CurrentTime.Text;
        }
        //----------------------------
        // Set hScrollBar_Potision
        //----------------------------
        private void SethScrollBarPosition()
        {
            // Sets the position scrollbar's LargeChange, which is the slider size, from the
            // visible span compared to the whole duration. For example, with span 300, scope 2,
            // duration 9000 and Maximum 9000: 300/2 = 150, 9000/(150*75) = 0.8, and 9000/0.8 =
            // 11250, which is capped to 9000.
            int ScaleSpan = GetTimeSpan(comboBox_Scale.SelectedIndex, CVideoConfigManage);
            int ScaleScope = hScrollBar_WidthScale.Value;

            int LargeChageValue = 0;
            double SpanPerScope = 0;
            double ScaleRate = 0;

            // With a duration of zero or less the ratio would be meaningless, so LargeChange is
            // left unchanged.
            if (CVideoConfigManage.m_iDuration > 0)
            {
                // Both operands are ints, so this division is truncated before the result is
                // stored as a double. For example, 300/7 gives 42.
                SpanPerScope = ScaleSpan / ScaleScope;
                ScaleRate = CVideoConfigManage.m_iDuration / (SpanPerScope * 75d);
                LargeChageValue = (int)(hScrollBar_Potision.Maximum / ScaleRate);
                if (LargeChageValue > hScrollBar_Potision.Maximum)
                {
                    LargeChageValue = hScrollBar_Potision.Maximum;
                }
                hScrollBar_Potision.LargeChange = LargeChageValue;
            }
        }

        //-------------------------
        // Click FR Button
        //-------------------------
        private void button_FR_Click(object sender, EventArgs e)
        {
            button_TC.FlatStyle = FlatStyle.Standard;
            button_FR.FlatStyle = FlatStyle.Flat;
            button_TC.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            button_FR.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));

            panel_Scale.SetStringInfo(ScaleGraph.enumTimeStringType.FR_Value);
            panel_Scale.DrawScaleString(true);
            //  Set Current Time
            Point CursorPoint = panel_PulldownPattern.m_CurrentCursorPoint;
            // In FR mode the box shows the raw cursor offset, right-aligned. m_CurrentTimeCode
            // still gets the timecode of start frame plus offset.
            long iOffsetFrameNo = CursorPoint.X + CVideoConfigManage.m_iStartFrame;
            textBox_CurrentTime.TextAlign = HorizontalAlignment.Right;
            if (CursorPoint.X >= 0)
            {
                textBox_CurrentTime.Text = Convert.ToString(CursorPoint.X);
                m_CurrentTimeCode = CommonFunc.FrameToTime((ulong)iOffsetFrameNo, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
            }
            else
            {
                textBox_CurrentTime.Text = "";
                m_CurrentTimeCode = textBox_CurrentTime.Text;
            }
        }

        //-------------------------
        // Get Scope of Time
        //-------------------------
        private int GetTimeSpan(int ScaleIndex, VideoConfigManage_Class CVideoConfigManage)
        {
            // Picks the span for a scale index from one of two tables, chosen by the frame-rate
            // code. Indices above 3 are multiplied by m_iFrameRateValue. For example, a table
            // value of 10 at index 4 with a rate value of 30 gives a span of 300.
            int ScaleSpan;
            if (CVideoConfigManage.m_iFrameRate < 3)
            {
                if (ScaleIndex <= 3)
                    ScaleSpan = TimeScale.TimeScale1_DBF_data(ScaleIndex);
                else
                    ScaleSpan = TimeScale.TimeScale1_DBF_data(ScaleIndex) * CVideoConfigManage.m_iFrameRateValue;
            }
            else
            {
                if (ScaleIndex <= 3)
                    ScaleSpan = TimeScale.TimeScale2_DBF_data(ScaleIndex);
                else
                    ScaleSpan = TimeScale.TimeScale2_DBF_data(ScaleIndex) * CVideoConfigManage.m_iFrameRateValue;
            }

            return ScaleSpan;
        }

        //----------------------------
        // Draw Graph
        //----------------------------
        private void DrawCommonGraphArea(bool bDispInitMode, long FrameCount)
        {
            // Sends the same span, scope and start position to both the scale and the pattern
            // graph, so the two stay aligned on the horizontal axis.
            int ScaleSpan = GetTimeSpan(comboBox_Scale.SelectedIndex, CVideoConfigManage);
            int ScaleScope;
			ScaleGraph.enumTimeStringType ScaleType = GetScaleStringType();

            ScaleScope = hScrollBar_WidthScale.Value;

            // The scrollbar's range covers the whole duration. When bDispInitMode is true, the
            // view also jumps back to frame 0.
            hScrollBar_Potision.Maximum = CVideoConfigManage.m_iDuration;
            if (bDispInitMode == true) hScrollBar_Potision.Value = 0;
            int DrawStartPotision = hScrollBar_Potision.Value;

            // Only the scale panel gets the start frame and timecode format, because it draws
            // labels. The pattern graph gets frame info starting at 0 and works in offsets.
            panel_Scale.SetFrameInfo(CVideoConfigManage.m_iStartFrame, CVideoConfigManage.m_iDuration, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
            panel_Scale.SetSpanInfo(ScaleSpan);
            panel_Scale.SetStringInfo(ScaleType);
            panel_Scale.SetScopeInfo(ScaleScope);
            panel_Scale.SetDrawStartPotision(DrawStartPotision);
            panel_Scale.DrawScaleLine(true);
            panel_Scale.DrawScaleString(true);

            panel_PulldownPattern.SetFrameInfo(0, CVideoConfigManage.m_iDuration);
            panel_PulldownPattern.SetSpanInfo(ScaleSpan);
            panel_PulldownPattern.SetScopeInfo(ScaleScope);
            panel_PulldownPattern.SetDrawStartPotision(DrawStartPotision);

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            panel_PulldownPattern.SetSpanInfo(ScaleSpan);
            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        //----------------------------
        // Cancel
        //----------------------------
        private void button_Cancel_Click(object sender, EventArgs e)
        {
			// Revert Pulldown Pattern file
			string SourceInfoFileName = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
			// Restores the .pdp file from the backup made in Initialize. This happens only when
			// both files exist, so if the first load failed, Cancel just closes.
			string SourceInfoFileNameBak = SourceInfoFileName.Replace(".pdp", ".bak");

			if( File.Exists(SourceInfoFileNameBak) &&  File.Exists(SourceInfoFileName) )
			{
				File.Delete(SourceInfoFileName);
				File.Move(SourceInfoFileNameBak, SourceInfoFileName);
				File.Delete(SourceInfoFileNameBak);
			}

            this.Close();
        }

        //----------------------------
        // OK
        //----------------------------
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Closes without touching the files. After Update, the .pdp file on disk already holds
            // the edits.
            this.Close();
        }

        //----------------------------
        // Form_Load
        //----------------------------
        private void GeneratePulldownPattern_Load(object sender, EventArgs e)
        {
            // Initialize also runs here. So if m_CVideoConfigManage was assigned before the form
            // was shown, the setup, file creation and backup run a second time.
            Initialize();
        }

        //----------------------------
        // Cambio di comboBox
        //----------------------------
        private void comboBox_Scale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A scale change alters the span. Both graphs are redrawn with it, and the scrollbar's
            // LargeChange is recomputed to match.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int ScaleSpan = GetTimeSpan(comboBox_Scale.SelectedIndex, CVideoConfigManage);
            SethScrollBarPosition();
            panel_Scale.SetSpanInfo(ScaleSpan);
            panel_Scale.DrawScaleLine(true);
            panel_Scale.DrawScaleString(true);
            panel_PulldownPattern.SetSpanInfo(ScaleSpan);
            panel_PulldownPattern.DrawGraph();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //-------------------------
        // Undo 
        //-------------------------
        private void button_Undo_Click(object sender, EventArgs e)
        {
            // Undo rebuilds the controller's pulldown state from scratch. The whole graph is then
            // refilled from it, and each button's state follows what the manager allows next.
            m_PullDownDataMng.Undo();
            panel_PulldownPattern.ClearPictureModeData();
            DrawPulldownGraph_Custom();
            button_Undo.Enabled = m_PullDownDataMng.CanUndo();
            button_Redo.Enabled = m_PullDownDataMng.CanRedo();
        }
        
        //-------------------------
        // Redo 
        //-------------------------
        private void button_Redo_Click(object sender, EventArgs e)
        {
            m_PullDownDataMng.Redo();
            panel_PulldownPattern.ClearPictureModeData();
            DrawPulldownGraph_Custom();
            button_Undo.Enabled = m_PullDownDataMng.CanUndo();
            button_Redo.Enabled = m_PullDownDataMng.CanRedo();
        }
        
        //-------------------------
        // Clear 
        //-------------------------
        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Asks first, with Cancel as the default button. Only OK goes on, and it discards all
            // unsaved edits.
            String message = "The editing information is initialized. Are you sure?";

            if (MessageBox.Show(message,"RALNEREL-VX1000",
                                             MessageBoxButtons.OKCancel,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button2) != DialogResult.OK) return;
                                                
            // Reloading the file builds a new manager and redraws the graph from the file. All
            // edit history is gone after this, so the buttons below are disabled.
            string SourceInfoFileName = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
            if (LoadPullDownPatternFile(SourceInfoFileName) == false)
            {
                CErrorMessage.Show( "ER_5003" , SourceInfoFileName);
            }
            button_Undo.Enabled = false;
            button_Redo.Enabled = false;
            button_Clear.Enabled = false;
            button_Update.Enabled = false;
        }

		//-------------------------
		// DrawPulldownGraph
		//-------------------------
		private void DrawPulldownGraph()
		{
			// Clears the old per-frame data so no stale values remain if the init call fails.
			panel_PulldownPattern.ClearPictureModeData();  //СDraw前に前回のデータをクリアする
			
			int FrameNumber = CVideoConfigManage.m_iDuration;

			CallPPMController.DTC_Pulldown_Pattern PulldownPattern = new CallPPMController.DTC_Pulldown_Pattern();

			// Prepares the controller for FrameNumber frames and then reads every frame's pattern
			// into the graph. If the init call returns nonzero, the graph is drawn empty.
			if( CallPPMController.DTCInitPulldownData((uint) FrameNumber) == 0 )
			{
				for (int i = 0; i < FrameNumber; i++)
				{
					CallPPMController.DTCGetFrameInfoOfPulldown(ref PulldownPattern, i);
					panel_PulldownPattern.SetPictureModeData(i , PulldownPattern.Pattern);
				}
			}

			panel_PulldownPattern.DrawGraph();		
		}

		//-------------------------
		// LoadPullDownPatternFile
		//-------------------------
		public bool LoadPullDownPatternFile(string FileName)
		{
			// Returns true only when the controller read the file without error. An exception also
			// leads to false, after ER_9999 is shown.
			bool Result = false;
			int ProcResult = 0;
			try
			{
				// A new manager means an empty edit list and a position of 0. Every successful
				// load therefore starts without undo or redo history.
				m_PullDownDataMng = new CPullDownDataManager((uint) CVideoConfigManage.m_iDuration);

				ProcResult = m_PullDownDataMng.ReadDefaultPulldown(FileName);
				if (ProcResult  == 0)	
				{
					DrawPulldownGraph();
					Result = true;
				}
				else
				{
					// When the read fails, the graph's pattern and access-point data are cleared,
					// so it does not show a pattern from an earlier file.
					panel_PulldownPattern.ClearPictureModeData();
					panel_PulldownPattern.ClearAccessPointData();
					panel_PulldownPattern.Refresh();
				}
			}
			catch (Exception ex)
			{
				CErrorMessage.Show( "ER_9999" , ex.Message + this.Name );
			}

			return Result;
		}
        
        //-------------------------
        // Update
        //-------------------------
        private void button_Update_Click(object sender, EventArgs e)
        {
            String message = "The editing information is updated. Are you sure?";

            if (MessageBox.Show(message,"RALNEREL-VX1000",
                                             MessageBoxButtons.OKCancel,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button2) != DialogResult.OK) return;

            // OK becomes usable only after an Update has been confirmed. It stays enabled even if
            // the write below reports an error.
            button_OK.Enabled = true;
            string SourceInfoFileName = BAEVX1000.GetSourceInfoFileName(CVideoConfigManage.m_sContentName, ".pdp");
            // Tells the controller to write the current edits. A nonzero return is reported as
            // ER_5004.
            if (CallPPMController.DTCUpdatePulldown() != 0)
            {
                CErrorMessage.Show( "ER_5004" , SourceInfoFileName);
            }
            
            // Reloading after the write shows what is now in the file and starts a new, empty edit
            // history.
            if (LoadPullDownPatternFile(SourceInfoFileName) == false)
            {
                CErrorMessage.Show( "ER_5003" , SourceInfoFileName);
            }
            button_Undo.Enabled = false;
            button_Redo.Enabled = false;
            button_Clear.Enabled = false;
            button_Update.Enabled = false;
        }
        
        //  After Window size Change
        private void hScrollBar_WidthScale_ValueChanged(object sender, EventArgs e)
        {
            // The width-scale scrollbar runs from 1 to 10 and acts as the divisor of the span.
            // Changing it changes the zoom, the slider size and both graphs.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int ScaleScope = hScrollBar_WidthScale.Value;

            SethScrollBarPosition();
            panel_Scale.SetScopeInfo(ScaleScope);
            panel_Scale.DrawScaleLine(false);
            panel_Scale.DrawScaleString(false);
            panel_PulldownPattern.SetScopeInfo(ScaleScope);
            panel_PulldownPattern.DrawGraph();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //  After window position Change
        private void hScrollBar_Potision_ValueChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Scrolling moves the first drawn frame of the scale and the pattern graph together.
            int DrawStartPotision = hScrollBar_Potision.Value;
            panel_Scale.SetDrawStartPotision(DrawStartPotision);
            panel_Scale.DrawScaleLine(false);
            panel_Scale.DrawScaleString(false);
            panel_PulldownPattern.SetDrawStartPotision(DrawStartPotision);
            panel_PulldownPattern.DrawGraph();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //  Clear Selected Range
        private void panel_PulldownPattern_ClearSelected(object sender, EventArgs e)
        {
            // Fired by the graph. Unlike ClearSelectedRange, this path also empties the timecode
            // boxes and disables the end box.
            Pulldown_ClearSelectedRange();
        }
        //  Clear Selected Range
        private void Pulldown_ClearSelectedRange()
        {
            textBox_StartTimeCode.Text = "";
            textBox_EndTimeCode.Text = "";
            textBox_EndTimeCode.Enabled = false;

            panel_PulldownPattern.ClearSelectedRange();            
        }

        //  Click Left Button -> Show Pattern Menu, or Clear Selected Range
        private void panel_PulldownPattern_DownLeftButton(object sender, EventArgs e)
        {
            // Equal texts, including both empty, or an empty end box mean there is no usable
            // range. The click then clears the selection instead of opening the pattern menu.
            if (textBox_StartTimeCode.Text == textBox_EndTimeCode.Text || textBox_EndTimeCode.Text.Trim().Length == 0)
            {
                // Clears only the graph's selection. The timecode boxes keep their text.
                ClearSelectedRange();
                return;
            }

            // Opens the pattern menu at the mouse position. Whatever is picked applies to the
            // range stored in m_iRangeStartFrameOffset and m_iRangeEndFrameOffset.
            PulldownPatternMenuStrip1.Show(this, this.PointToClient(System.Windows.Forms.Cursor.Position));
        }

        //  Clear Selected Range
        private void ClearSelectedRange()
        {
            panel_PulldownPattern.ClearSelectedRange();
        }

        //  Movement CursorLine By Mouse
        private void panel_PulldownPattern_MoveCursorLine(object sender, EventArgs e)
        {
            SetCursorLine(panel_PulldownPattern.m_CurrentCursorPoint);
        }
        //  Set Cursor
        private void SetCursorLine(Point CursorPoint)
        {
            //  set Cursor
            String PulldownText = "";
            // Stores the point back into the graph, because the TC and FR handlers read the cursor
            // position from there.
            panel_PulldownPattern.m_CurrentCursorPoint = CursorPoint;

            //  Set Cuttent Information of GUI
            Int64 iOffsetFrameNo = CursorPoint.X + CVideoConfigManage.m_iStartFrame;
            // The cursor X becomes the frame index used to read the pattern.
            CurrentDataIndex = (uint)CursorPoint.X;

            if (CurrentDataIndex < 0) CurrentDataIndex = 0;

            //  Set Current TimeCode
            if (button_TC.FlatStyle == FlatStyle.Flat)
            {
                textBox_CurrentTime.Text = CommonFunc.FrameToTime((ulong)iOffsetFrameNo, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
            }
            else
            {
                textBox_CurrentTime.Text = Convert.ToString(CursorPoint.X);
            }

            //  Count of Change point
            int PicMode = 0;
            // Only indices inside the duration are looked up. For a cursor past the end, the
            // pattern box is cleared.
            if (CurrentDataIndex < CVideoConfigManage.m_iDuration)
            {
                PicMode = GetPulldownFramePicMode((int)CurrentDataIndex);
                PulldownText = panel_PulldownPattern.GetPictureModeString(PicMode);

                // The graph's label for this pattern decides the colour: "I" is shown in gold and
                // anything else in lime.
                if( PulldownText == "I" )
                    textBox_PulldownPattern.ForeColor = System.Drawing.Color.Gold;
                else
                    textBox_PulldownPattern.ForeColor = System.Drawing.Color.Lime;
            }
            textBox_PulldownPattern.Text = PulldownText;
            // Takes whatever the box now shows, which in FR mode is a frame offset and not a
            // timecode.
            m_CurrentTimeCode = textBox_CurrentTime.Text;
        }

        //  Get Picture Mode Information from Modified Frame Information
        private int GetPulldownFramePicMode(int iFreamNo)
        {
            // Reads the controller's current state for one frame. Edits already applied are
            // included.
            CallPPMController.DTC_Pulldown_Pattern FrameInfo = new CallPPMController.DTC_Pulldown_Pattern();
            CallPPMController.DTCGetFrameInfoOfPulldown(ref FrameInfo,iFreamNo);
			
            return FrameInfo.Pattern;
        }

        //  Set Selected Range
        private void panel_PulldownPattern_SelectedRange(object sender, EventArgs e)
        {
            Point StartPoint = new Point();
            Point EndPoint = new Point();
            // Asks the graph for the selected start and end points, which are in frame offsets.
            panel_PulldownPattern.GetSelectedRange(ref StartPoint, ref EndPoint);
            Pulldown_SetSelectedRange(StartPoint, EndPoint);
        }

        //  Set Selected Range
        private void Pulldown_SetSelectedRange(Point StartPoint, Point EndPoint)
        {
            panel_PulldownPattern.Focus();

            // Point.Empty is (0,0) and stands for "not set", so a point at frame 0 also counts as
            // unset. With only a start, the start box is filled and the end box cleared, and the
            // stored offsets stay as they were.
            if (StartPoint != Point.Empty && EndPoint == Point.Empty)
            {
                textBox_StartTimeCode.Text = CommonFunc.FrameToTime((ulong)(StartPoint.X + CVideoConfigManage.m_iStartFrame), CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
                textBox_EndTimeCode.Text = "";
            }
            // With an end point, or with both points unset, both boxes are filled and both offsets
            // are stored. For both unset, each box shows the timecode of offset 0 added to the
            // content start.
            if (EndPoint != Point.Empty || (StartPoint == Point.Empty && EndPoint == Point.Empty))
            {
                textBox_StartTimeCode.Text = CommonFunc.FrameToTime((ulong)(StartPoint.X + CVideoConfigManage.m_iStartFrame), CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
                m_iRangeStartFrameOffset = StartPoint.X;

                textBox_EndTimeCode.Text = CommonFunc.FrameToTime((ulong)(EndPoint.X + CVideoConfigManage.m_iStartFrame), CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
                m_iRangeEndFrameOffset = EndPoint.X;
                textBox_EndTimeCode.Enabled = true;
            }
            // The graph draws the selection lines for these same points in every case.
            panel_PulldownPattern.DrawSelectedLine(StartPoint, EndPoint);                 
        }

        //----------------------------
        // Update_Pulldown
        //----------------------------
        private void UpdatePulldown(uint iRangeStartFrame, uint iRangeEndFrame, int Pattern, int iChangeMode)
        {
            // Records the edit, applies it through the manager, and redraws from the controller's
            // state. Any redo entries past the current position are dropped.
            PulldownData NewPulldown = new PulldownData(iRangeStartFrame, iRangeEndFrame, Pattern, iChangeMode);
            m_PullDownDataMng.Add(NewPulldown);
            DrawPulldownGraph_Custom();
            ClearSelectedRange();
            // Clear and Update become available once at least one edit exists.
            button_Clear.Enabled = true;
            button_Update.Enabled = true;
            button_Undo.Enabled = m_PullDownDataMng.CanUndo();
            button_Redo.Enabled = m_PullDownDataMng.CanRedo();
        }
        private void Pattern1_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For example, a selection from offset 10 to 20 becomes RangeStartFrame 10 and
            // RangeEndFrame 19, applied with pattern 1 and change mode 0.
            UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 1, 0);
        }
        //-------------------------
        // DrawPulldownGraph_Custom
        //-------------------------
        private void DrawPulldownGraph_Custom()
        {
            // Unlike DrawPulldownGraph, there is no init call. The controller keeps the edits just
            // applied, and the graph shows them.
            panel_PulldownPattern.ClearPictureModeData();  //СDraw前に前回のデータをクリアする
            int FrameNumber = CVideoConfigManage.m_iDuration;
            CallPPMController.DTC_Pulldown_Pattern PulldownPattern = new CallPPMController.DTC_Pulldown_Pattern();
            for (int i = 0; i < FrameNumber; i++)
            {
                CallPPMController.DTCGetFrameInfoOfPulldown(ref PulldownPattern, i);
                panel_PulldownPattern.SetPictureModeData(i , PulldownPattern.Pattern);
            }

            panel_PulldownPattern.DrawGraph();		
        }

        private void Pattern2_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 2, 0);

        }

        private void Pattern3_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 3, 0);
        }

        private void Pattern4_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 4, 0);
        }

        private void Pattern5_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 5, 0);
        }

        private void Pattern6_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sixth menu item passes pattern 0, not 6.
            UpdatePulldown((uint)m_iRangeStartFrameOffset, (uint)(m_iRangeEndFrameOffset - 1), 0, 0);
        }


        /// <summary>
        /// Opens the InputTC dialog to choose the end timecode. The dialog starts at the current
        /// end, or else the current start, or else the content's end timecode when both boxes are
        /// empty.
        /// </summary>
        private void textBox_EndTimeCode_Enter(object sender, EventArgs e)
        {
            String TimeCode;			//Timecode	
            String StartTimeCode;		//StartTimeCode	
            bool IsCancel = false;  //Press CancelButton at InputTC UI?

            if (textBox_EndTimeCode.Text.Trim().Length == 0)
            {
                if (textBox_StartTimeCode.Text.Trim().Length == 0)
                {
                    StartTimeCode = CVideoConfigManage.m_sEndTimeCode;
                }
                else
                {
                    StartTimeCode = textBox_StartTimeCode.Text;
                }
            }
            else
            {
                StartTimeCode = textBox_EndTimeCode.Text;
            }

            InputTC TCdialog = new InputTC(StartTimeCode, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat, false, CVideoConfigManage.m_sStartTimeCode, CVideoConfigManage.m_sEndTimeCode);
            TCdialog.ShowDialog(); //Change to InputTC UI
            TimeCode = TCdialog.m_TimeCode;
            IsCancel = TCdialog.m_bCancel;
            TCdialog.Dispose();

            // If the chosen time equals the value the dialog opened with, the range has no length.
            // This is reported as ER_5005 and the selection is cleared.
            if (IsCancel == false)
            {
                if (StartTimeCode == TimeCode)
                {
                    CErrorMessage.Show("ER_5005");
                    ClearSelectedRange();
                    return;
                }
                // With no start box text, the dialog's opening value becomes the start. That value
                // is the content end timecode.
                if (textBox_StartTimeCode.Text.Trim().Length == 0)
                {
                    SetTimeCode(StartTimeCode, TimeCode);
                }
                else
                {
                    SetTimeCode(textBox_StartTimeCode.Text, TimeCode);
                }
            }
            else
            {
                // On cancel, focus moves to the width scrollbar. That keeps the box from staying
                // focused, so entering it again raises Enter again.
                hScrollBar_WidthScale.Select();
                hScrollBar_WidthScale.Focus();
                TimeCode = textBox_EndTimeCode.Text;
                textBox_EndTimeCode.Enabled = true;
            }
        }

        /// <summary>
        /// Turns timecodes into frame offsets from the content's start timecode and passes them to
        /// Pulldown_SetSelectedRange. An empty EndTime means only the start is set.
        /// </summary>
        private void SetTimeCode(String StartTime, String EndTime)
        {
            long iStartFrame = 0;
            long iEndFrame = 0;

            try
            {
                iStartFrame = (long)CommonFunc.DiffFrame(
                    CVideoConfigManage.m_sStartTimeCode, StartTime,
                    CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);
                if (EndTime != "")
                {
                    iEndFrame = (long)CommonFunc.DiffFrame(
                        CVideoConfigManage.m_sStartTimeCode, EndTime,
                        CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat);

                    long iTemp = 0;
                    // The points are swapped so the start is never after the end. For example, a
                    // start at 120 and an end at 50 become 50 and 120.
                    if (iStartFrame > iEndFrame)
                    {
                        iTemp = iStartFrame;
                        iStartFrame = iEndFrame;
                        iEndFrame = iTemp;
                    }
                }
                Point StartPoint, EndPoint;
                if (EndTime != "")
                {
                    StartPoint = new Point((int)iStartFrame, 0);
                    EndPoint = new Point((int)iEndFrame, 0);
                }
                else
                {
                    StartPoint = new Point((int)iStartFrame, 0);
                    EndPoint = Point.Empty;
                }
                Pulldown_SetSelectedRange(StartPoint, EndPoint);
            }
            catch (Exception ex)
            {
                // A failed conversion is shown as ER_9999, and the selection stays as it was.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>
        /// Runs two InputTC dialogs in a row: first the start, which is shown at once as a
        /// start-only range, and then the end, which opens at the chosen start.
        /// </summary>
        private void textBox_StartTimeCode_Enter(object sender, EventArgs e)
        {
            String TimeCode = "";			//Timecode
            String EndTimeCode = "";
            bool IsCancel = false;	//Press CancelButton at InputTC UI?
            String StartTimeCode;

            if(textBox_StartTimeCode.Text.Trim().Length == 0) StartTimeCode = CVideoConfigManage.m_sStartTimeCode;
            else StartTimeCode = textBox_StartTimeCode.Text;
            InputTC TCdialog = new InputTC(StartTimeCode, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat, true, CVideoConfigManage.m_sStartTimeCode, CVideoConfigManage.m_sEndTimeCode);
            TCdialog.ShowDialog(); //Change to InputTC UI
            TimeCode = TCdialog.m_TimeCode;
            IsCancel = TCdialog.m_bCancel;
            TCdialog.Dispose();
            if (IsCancel == false)
            {
                // Passing an empty end here sets only the start, so the start is shown before the
                // second dialog opens.
                SetTimeCode(TimeCode, EndTimeCode);
                TCdialog = new InputTC(TimeCode, CVideoConfigManage.m_iFrameRateValue, CVideoConfigManage.m_iTimeCodeFormat, false, CVideoConfigManage.m_sStartTimeCode, CVideoConfigManage.m_sEndTimeCode);
                TCdialog.ShowDialog(); //Change to InputTC UI
                EndTimeCode = TCdialog.m_TimeCode;
                IsCancel = TCdialog.m_bCancel;
                TCdialog.Dispose();

                //  Cancel
                if (IsCancel == true)
                {
                    // Cancelling the end dialog keeps the existing end text. If that text is
                    // empty, the call below sets only the start.
                    ChangeFocus();
                    EndTimeCode = textBox_EndTimeCode.Text;
                    textBox_EndTimeCode.Enabled = true;
                }

                // A start equal to the end gives no range, so it is reported as ER_5005 and the
                // selection is cleared.
                if (TimeCode == EndTimeCode)
                {
                    CErrorMessage.Show("ER_5005");
                    ClearSelectedRange();
                }
                else
                {
                    SetTimeCode(TimeCode, EndTimeCode);
                }
            }
            else
            {
                // Cancelling the start dialog changes nothing. Focus only moves away from the box.
                ChangeFocus();
                EndTimeCode = textBox_EndTimeCode.Text;
                textBox_EndTimeCode.Enabled = true;
            }
        }

        //  Perform the Focus
        private void ChangeFocus()
        {
            //  Set Focus to Undo Button, if Undo Button is Enabled
            if (button_Undo.Enabled == true)
            {
                // Focus moves to the first enabled control in this order: Undo, Redo, TC.
                button_Undo.Select();
                button_Undo.Focus();
                return;
            }

            //  Set Focus to Redo Button, if Redo Button is Enabled
            if (button_Redo.Enabled == true)
            {
                button_Redo.Select();
                button_Redo.Focus();
                return;
            }

            //Set Focus to TC Button
            button_TC.Select();
            button_TC.Focus();
        }

		/// <summary>
		/// Keeps an ordered list of range edits and a position counting how many of them are
		/// applied to the controller. Undo replays edits up to the position, Redo applies one more,
		/// and Add drops anything past the position before adding.
		/// </summary>
		public class CPullDownDataManager
		{
			/// <summary>
			/// Edit history, kept in the order the edits were applied.
			/// </summary>
			public List<PulldownData> PullDownDataList = new List<PulldownData>();
			/// <summary>
			/// Frame count. Undo uses it to reset the whole range with pattern 0 when no default
			/// file has been read.
			/// </summary>
			public uint uFrameNum;
			/// <summary>
			/// Number of edits from the start of the list that are currently applied. Its range is
			/// 0 to the list count.
			/// </summary>
			public int iCurrentPos;
			/// <summary>
			/// Set only after a successful read. Undo reloads this file to get back the state
			/// before any edits.
			/// </summary>
			string DefPullDownFile;

			public CPullDownDataManager(uint FrameNum)
			{
				uFrameNum = FrameNum;
			}

			/// <summary>
			/// Empties the history before reading, so a failed read also leaves the manager with
			/// nothing to undo.
			/// </summary>
			public int ReadDefaultPulldown(string strDefPullDownFile)
			{
				iCurrentPos = 0;
				PullDownDataList.Clear();

				int proc_result = CallPPMController.DTCReadPulldownFile(strDefPullDownFile);
				if (proc_result ==0)
				{
					DefPullDownFile = strDefPullDownFile;
				}

				return proc_result;
			}

			/// <summary>
			/// Walks back by rebuilding: it resets the controller to the default file, or to
			/// pattern 0 over every frame if there is none, and then reapplies the first
			/// iCurrentPos edits. For example, with 3 edits applied, Undo reloads and applies edits
			/// 0 and 1.
			/// </summary>
			public void Undo()
			{
				// At position 0 there is nothing to undo, and the controller is left as it is.
				if (iCurrentPos > 0)
					iCurrentPos--;
				else	
					return;

				if (DefPullDownFile == null)
				{
					CallPPMController.DTCCustomizePulldown(0, uFrameNum, 0, 0 );
				}
				else	
				{
					CallPPMController.DTCReadPulldownFile(DefPullDownFile);
				}

				for (int i =0 ; i < iCurrentPos ; i++)
				{
					UpdatePullDown(i);
				}
			}

			/// <summary>
			/// Applies only the next edit on top of the current state. It expects iCurrentPos to be
			/// below the list count, which the Redo button follows through CanRedo.
			/// </summary>
			public void Redo()
			{
				iCurrentPos++;
				int index = iCurrentPos-1;
				UpdatePullDown(index);
			}

			public bool CanUndo()
			{
				if (iCurrentPos > 0)
					return true;
				else
					return false;
			}

			/// <summary>
			/// True while edits exist past the current position, meaning entries kept after an
			/// Undo.
			/// </summary>
			public bool CanRedo()
			{
				if(PullDownDataList.Count > iCurrentPos)
					return true;
				else
					return false;
			}

			public void Add(PulldownData PullDownData)
			{
				// Adding after an Undo drops the undone entries. For example, with 3 entries at
				// position 2, the third is removed before the new one is added.
				while (PullDownDataList.Count > iCurrentPos)
					PullDownDataList.RemoveAt(PullDownDataList.Count - 1);

				PullDownDataList.Add(PullDownData);
				
				iCurrentPos++;
				
				UpdatePullDown(PullDownDataList.Count - 1 );
			}

			/// <summary>
			/// Sends one stored edit to the controller. The edit's effect lands on top of whatever
			/// state the controller currently holds.
			/// </summary>
			protected void UpdatePullDown(int index)
			{
				CallPPMController.DTCCustomizePulldown(PullDownDataList[index].RangeStartFrame, 
					PullDownDataList[index].RangeEndFrame, 
					PullDownDataList[index].PDPattern, 
					PullDownDataList[index].ChangeMode );
			}
		}

		/// <summary>
		/// One range edit: an inclusive start and end frame offset, a pattern number and a change
		/// mode. The form's menu handlers always pass change mode 0.
		/// </summary>
		public class  PulldownData
		{
			public uint RangeStartFrame;
			public uint RangeEndFrame;
			public int  PDPattern;
			public int  ChangeMode;

			public PulldownData( uint iRangeStartFrame, uint iRangeEndFrame, int iPDPattern, int iChangeMode )
			{
				RangeStartFrame = iRangeStartFrame;
				RangeEndFrame = iRangeEndFrame;
				PDPattern = iPDPattern;
				ChangeMode = iChangeMode ;
			}
		}
    }
}

/*
 * Tab that runs the preprocess of one source on a worker thread, or adds it as an entry in the
 * preprocess job list. Both paths start with SetParameter, which copies this tab's options and up
 * to 15 access points from the source's .sinf into the static CPPMParameter. A run saves its
 * parameters in m_RunParameter, locks the tab and raises OnStartProcess(false). A 200 ms timer
 * then polls the frame count to drive the progress bar. EndProcess is sent back with BeginInvoke
 * to unlock the tab, refresh the status and raise the result events. Whether pulldown is available
 * comes from the VideoConfigManage_Class passed in through m_CVideoConfigManage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;
using static HybridEncoder.PPMCommonClass;

namespace HybridEncoder
{
    /// <summary>
    /// The Preprocess tab: runs the preprocess (pulldown and scene-change analysis,
    /// PPMController's PPMC_Run) on the selected source, or enters it into the preprocess job
    /// list (the Source Manager's Entry). The Source Manager fills CPPMParameter from the source information; the options here
    /// add the modes, limit and rate. A run writes the .psc and .pdp that the Customize tab reads.
    /// </summary>
    public class UsrCtrl_Preprocess : UserControl
    {
        /// <summary>The parameters of the selected source's preprocess.</summary>
        public static PPMParameter CPPMParameter = new PPMParameter();

        private ErrorMessage CErrorMessage = new ErrorMessage();
        private VideoConfigManage_Class CVideoConfigManage = new VideoConfigManage_Class();
        private System.Windows.Forms.Timer timer_Progress;
        /// <summary>
        /// True from the Run click until EndProcess; it blocks a second run and keeps the
        /// pulldown-pattern button disabled.
        /// </summary>
        private bool m_bRunning;
        /// <summary>The parameters of the run in progress.</summary>
        private PPMParameter m_RunParameter;

        public CheckBox checkBox_InversePulldown, checkBox_SceneChange, checkBox_ForceFieldOrder;
        public NumericUpDown numericUpDown_Limit, numericUpDown_Rate;
        public Button button_Run, button_Stop, button_PulldownPattern;
        public ProgressBar progressBar_Process;
        public Label label_Status;

        #region Events
        public class StartEventArgs : EventArgs
        {
            public bool m_bEnabledValue;
            public StartEventArgs(bool bEnabled) { m_bEnabledValue = bEnabled; }
        }
        public class RefreshEventArgs : EventArgs
        {
        }
        /// <summary>
        /// Its value is whether the scene-change result file exists on disk.
        /// </summary>
        public class InformationTabEnabledEventArgs : EventArgs
        {
            public bool m_bEnabledValue;
            public InformationTabEnabledEventArgs(bool bEnabled) { m_bEnabledValue = bEnabled; }
        }
        public delegate void StartProcessHandler(object sender, StartEventArgs args);
        public delegate void RefreshInformationHandler(object sender, RefreshEventArgs args);
        public delegate void InformationTabEnabledHandler(object sender, InformationTabEnabledEventArgs args);
        /// <summary>false when a run starts (the window locks), true when it ends.</summary>
        public event StartProcessHandler OnStartProcess;
        /// <summary>A run finished: the Customize tab reloads its data.</summary>
        public event RefreshInformationHandler OnRefreshInformationProcess;
        /// <summary>The Customize tab is usable only with a scene-change result.</summary>
        public event InformationTabEnabledHandler OnInformationTabEnabled;
        #endregion

        public UsrCtrl_Preprocess()
        {
            BuildControls();
        }

        /// <summary>
        /// Write-only; setting it also re-reads the pulldown flag, so the checkbox and pattern
        /// button follow the new source at once.
        /// </summary>
        public VideoConfigManage_Class m_CVideoConfigManage
        {
            set
            {
                CVideoConfigManage = value;
                SetPulldownState();
            }
        }

        private void BuildControls()
        {
            this.SuspendLayout();
            checkBox_InversePulldown = NewCheckBox("checkBox_InversePulldown", "Inverse 2:3 Pulldown", 14);
            checkBox_SceneChange = NewCheckBox("checkBox_SceneChange", "Scene Change Adjustment", 42);
            // Scene-change adjustment starts checked; inverse pulldown and forced field order
            // start clear.
            checkBox_SceneChange.Checked = true;
            checkBox_ForceFieldOrder = NewCheckBox("checkBox_ForceFieldOrder", "Force Field Order", 70);
            // Both run 0 to 100 (NewNumber sets the maximum, and the minimum is the NumericUpDown
            // default); Limit starts at 10 and Rate at 50.
            numericUpDown_Limit = NewNumber("numericUpDown_Limit", 14, 10);
            numericUpDown_Rate = NewNumber("numericUpDown_Rate", 42, 50);
            Label label_Limit = new Label();
            label_Limit.Text = "Detection Limit";
            label_Limit.Location = new Point(260, 17);
            label_Limit.AutoSize = true;
            this.Controls.Add(label_Limit);
            Label label_Rate = new Label();
            label_Rate.Text = "Detection Rate (%)";
            label_Rate.Location = new Point(260, 45);
            label_Rate.AutoSize = true;
            this.Controls.Add(label_Rate);
            button_Run = NewButton("button_Run", "&Run", 16);
            button_Stop = NewButton("button_Stop", "&Stop", 112);
            button_PulldownPattern = NewButton("button_PulldownPattern", "&Pulldown Pattern...", 208);
            button_PulldownPattern.Width = 150;
            // Stop is enabled only while a run is in progress; Run turns it on and EndProcess
            // turns it off.
            button_Stop.Enabled = false;
            progressBar_Process = new ProgressBar();
            progressBar_Process.Name = "progressBar_Process";
            progressBar_Process.Location = new Point(16, 150);
            progressBar_Process.Size = new Size(560, 20);
            label_Status = new Label();
            label_Status.Name = "label_Status";
            label_Status.Location = new Point(16, 178);
            label_Status.Size = new Size(560, 40);
            this.Controls.AddRange(new Control[] { checkBox_InversePulldown, checkBox_SceneChange, checkBox_ForceFieldOrder,
                numericUpDown_Limit, numericUpDown_Rate, button_Run, button_Stop, button_PulldownPattern,
                progressBar_Process, label_Status });
            button_Run.Click += new EventHandler(button_Run_Click);
            button_Stop.Click += new EventHandler(button_Stop_Click);
            button_PulldownPattern.Click += new EventHandler(button_PulldownPattern_Click);
            timer_Progress = new System.Windows.Forms.Timer();
            // This Forms timer ticks on the UI thread, so its handler can set the progress bar
            // directly.
            timer_Progress.Interval = 200;
            timer_Progress.Tick += new EventHandler(timer_Progress_Tick);
            this.Name = "UsrCtrl_Preprocess";
            this.Size = new Size(831, 310);
            this.ResumeLayout(false);
        }

        private CheckBox NewCheckBox(string name, string text, int y)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = name;
            checkBox.Text = text;
            checkBox.Location = new Point(16, y);
            checkBox.Size = new Size(220, 24);
            return checkBox;
        }

        private NumericUpDown NewNumber(string name, int y, int value)
        {
            NumericUpDown number = new NumericUpDown();
            number.Name = name;
            number.Location = new Point(380, y);
            number.Width = 80;
            number.Maximum = 100;
            number.Value = value;
            return number;
        }

        private Button NewButton(string name, string text, int x)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, 110);
            button.Size = new Size(90, 28);
            return button;
        }

        /// <summary>Inverse pulldown is offered only for a source that has pulldown (59.94i).</summary>
        public void SetPulldownState()
        {
            // The box is checked whenever it is enabled, so every call resets any earlier user
            // choice to on for a source with pulldown.
            bool bPulldown = CVideoConfigManage.m_bInversePulldown;
            checkBox_InversePulldown.Enabled = bPulldown;
            checkBox_InversePulldown.Checked = bPulldown;
            // The button stays off during a run even for a pulldown source; EndProcess calls this
            // again after clearing m_bRunning to bring it back.
            button_PulldownPattern.Enabled = bPulldown && !m_bRunning;
        }

        /// <summary>Shows whether results exist; the Customize tab needs the scene-change result.</summary>
        public void SetProcessStatus(bool bInversePulldown)
        {
            // The status depends only on whether the result files exist on disk, so deleted or
            // hand-made files show up the next time this runs.
            bool bSceneChange = File.Exists(CPPMParameter.m_SceneChangeFileName);
            bool bPulldown = File.Exists(CPPMParameter.m_PulldownFileName);
            label_Status.Text = "Scene change : " + (bSceneChange ? "Done" : "Not processed")
                + "    Pulldown : " + (!bInversePulldown ? "-" : (bPulldown ? "Done" : "Not processed"));
            if (OnInformationTabEnabled != null)
            {
                // Only the scene-change result decides this; the pulldown file has no effect on
                // the Customize tab.
                OnInformationTabEnabled(this, new InformationTabEnabledEventArgs(bSceneChange));
            }
        }

        /// <summary>Resets the progress and the result status (after results were deleted).</summary>
        public void Init()
        {
            progressBar_Process.Value = 0;
            SetProcessStatus(CVideoConfigManage.m_bInversePulldown);
        }

        /// <summary>
        /// Deletes only the requested result files that exist. If deleting the scene-change file
        /// throws, the pulldown file is not attempted. The status is not refreshed here, so call
        /// Init afterwards.
        /// </summary>
        public void DeleteFile(bool bSceneChange, bool bPulldown)
        {
            try
            {
                if (bSceneChange && File.Exists(CPPMParameter.m_SceneChangeFileName))
                {
                    File.Delete(CPPMParameter.m_SceneChangeFileName);
                }
                if (bPulldown && File.Exists(CPPMParameter.m_PulldownFileName))
                {
                    File.Delete(CPPMParameter.m_PulldownFileName);
                }
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }

        /// <summary>The options of this tab into CPPMParameter.</summary>
        private void SetParameter()
        {
            // Pulldown mode also requires the box to be enabled, so a source without pulldown
            // always sends 0.
            CPPMParameter.m_iPulldownMode = (checkBox_InversePulldown.Enabled && checkBox_InversePulldown.Checked) ? 1 : 0;
            CPPMParameter.m_iSceneChangeMode = checkBox_SceneChange.Checked ? 1 : 0;
            CPPMParameter.m_iForceFieldOrderMode = checkBox_ForceFieldOrder.Checked ? 1 : 0;
            CPPMParameter.m_iLimit = (int)numericUpDown_Limit.Value;
            CPPMParameter.m_iRate = (int)numericUpDown_Rate.Value;
            // The access points of the source (at most 15) from its .sinf.
            ParseSinfXml sinf = new ParseSinfXml();
            // A .sinf that can't be read, or that has no access points, leaves an empty array and
            // a count of 0, never null.
            int[] points = new int[0];
            if (sinf.ReadSinfXml(BAEVX1000.GetSourceInfoFileName(CPPMParameter.m_ContentName, ".sinf")) && sinf.m_AccessPoint != null)
            {
                // Example: a .sinf with 20 access points passes its first 15; one with 6 passes
                // all 6.
                points = new int[Math.Min(15, sinf.m_AccessPoint.Length)];
                Array.Copy(sinf.m_AccessPoint, points, points.Length);
            }
            // The count and the array are set together, so the count always matches the array
            // length.
            CPPMParameter.m_iAccseccPointNum = points.Length;
            CPPMParameter.m_iAccesspoint = points;
        }

        private void button_Run_Click(object sender, EventArgs e)
        {
            // Guards against a second click while a run is live.
            if (m_bRunning) return;
            // Checked before SetParameter, so a missing input file leaves CPPMParameter unchanged.
            if (!File.Exists(CPPMParameter.m_InputMediaFileName))
            {
                CErrorMessage.Show("ER_GUI_06008", "File name : " + CPPMParameter.m_InputMediaFileName);
                return;
            }
            SetParameter();
            PPMParameter p = CPPMParameter;
            m_bRunning = true;
            button_Run.Enabled = button_PulldownPattern.Enabled = false;
            button_Stop.Enabled = true;
            progressBar_Process.Value = 0;
            label_Status.Text = "Preprocessing : " + p.m_ContentName;
            if (OnStartProcess != null)
            {
                OnStartProcess(this, new StartEventArgs(false));
            }
            timer_Progress.Start();
            // Assigned before the thread starts, so RunProcess always finds it set.
            m_RunParameter = p;
            Thread worker = new Thread(new ThreadStart(this.RunProcess));
            // A background thread does not keep the process alive if the application exits during
            // a run.
            worker.IsBackground = true;
            worker.Start();
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            // Nothing here resets the tab; that is left to EndProcess when PPMC_Run returns.
            CallPPMController.PPMC_Stop();
        }

        /// <summary>The worker thread of a run: PPMC_Run on m_RunParameter, then EndProcess on the window's thread.</summary>
        private void RunProcess()
        {
            PPMParameter p = m_RunParameter;
            // Blocks this worker thread until the preprocess ends; EndProcess treats 0 as success
            // and anything else as an error code.
            int iResult = CallPPMController.PPMC_Run(p.m_InputMediaFileName, p.m_iWidth, p.m_iHeight,
                p.m_lAbsStartFramePos, p.m_lAbsEndFramePos, p.m_iPulldownMode, p.m_iSceneChangeMode,
                p.m_iTargetFramePos, p.m_iOutputImageMode, p.m_PulldownFileName, p.m_SceneChangeFileName,
                p.m_ContentName, p.m_iFrameType, p.m_iCroppingLines, p.m_iAccseccPointNum, p.m_iAccesspoint,
                p.m_iForceFieldOrderMode, p.m_iLimit, p.m_iRate, p.m_iCode);
            // BeginInvoke queues EndProcess on the thread that owns the controls, because controls
            // may be changed only from that thread; the control's handle must still exist at this
            // point.
            BeginInvoke(new EndProcessHandler(EndProcess), iResult);
        }

        private delegate void EndProcessHandler(int iResult);

        private void EndProcess(int iResult)
        {
            // Stopping the timer first prevents a later tick from overwriting the final progress
            // value.
            timer_Progress.Stop();
            m_bRunning = false;
            button_Run.Enabled = true;
            button_Stop.Enabled = false;
            // Called after m_bRunning is cleared, so the pulldown-pattern button can be
            // re-enabled.
            SetPulldownState();
            if (OnStartProcess != null)
            {
                OnStartProcess(this, new StartEventArgs(true));
            }
            // The status is refreshed even after a failed run, so any result files it left are
            // reported.
            SetProcessStatus(CVideoConfigManage.m_bInversePulldown);
            if (iResult != 0)
            {
                // On failure the progress bar keeps its last polled value and
                // OnRefreshInformationProcess is not raised.
                CErrorMessage.Show("ER_14006", CPPMParameter.m_ContentName + " : " + iResult);
                return;
            }
            progressBar_Process.Value = progressBar_Process.Maximum;
            if (OnRefreshInformationProcess != null)
            {
                OnRefreshInformationProcess(this, new RefreshEventArgs());
            }
        }

        private void timer_Progress_Tick(object sender, EventArgs e)
        {
            // Example: start 1000 and end 3000 give 2000 frames, so 500 frames read shows 25. A
            // zero span skips the update instead of dividing by zero.
            ulong total = CPPMParameter.m_lAbsEndFramePos - CPPMParameter.m_lAbsStartFramePos;
            if (total == 0) return;
            int done = CallPPMController.PPMC_GetFrameInCount();
            // Clamped to 0..100, the progress bar's default range, whose Maximum EndProcess also
            // uses for a finished run.
            progressBar_Process.Value = (int)Math.Min(100, Math.Max(0, (long)done * 100 / (long)total));
        }

        /// <summary>The pulldown pattern window: makes or edits the source's .pdp by hand.</summary>
        private void button_PulldownPattern_Click(object sender, EventArgs e)
        {
            // The dialog is modal. After it closes, the status and the Customize tab are refreshed
            // whatever the user did, because the .pdp may have changed.
            using (GeneratePulldownPattern frm = new GeneratePulldownPattern())
            {
                frm.m_CVideoConfigManage = CVideoConfigManage;
                frm.ShowDialog(this);
            }
            SetProcessStatus(CVideoConfigManage.m_bInversePulldown);
            if (OnRefreshInformationProcess != null)
            {
                OnRefreshInformationProcess(this, new RefreshEventArgs());
            }
        }

        /// <summary>Enters the selected source's preprocess into the preprocess job list.</summary>
        public void EntryPreprocessJob()
        {
            try
            {
                // Uses the same SetParameter as Run, so an entered job carries the same options
                // and access points that a run would use.
                SetParameter();
                PPMParameter p = CPPMParameter;
                // If no content is selected, nothing is entered and no message is shown.
                if (String.IsNullOrEmpty(p.m_ContentName))
                {
                    return;
                }
                string jobList = BAEVX1000.CParseIni.m_Preprocess_Job_List_filename;
                ParsePreprocessJobList list = new ParsePreprocessJobList();
                // The existing list is read first and the new job is appended, so earlier jobs
                // survive when the file is rewritten.
                list.ReadjobListFile(jobList);
                ParsePreprocessJobList.PreprocessJobListData job = new ParsePreprocessJobList.PreprocessJobListData();
                // Each job is entered with the new-job status and the current local time as its
                // registration time.
                job.m_Status = ParsePreprocessJobList.PROGRESS_NEW.ToString();
                job.m_Registration_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                job.m_InputMediaFileName = p.m_InputMediaFileName;
                job.m_iWidth = p.m_iWidth;
                job.m_iHeight = p.m_iHeight;
                job.m_lAbsStartFramePos = p.m_lAbsStartFramePos;
                job.m_lAbsEndFramePos = p.m_lAbsEndFramePos;
                job.m_iPulldownMode = p.m_iPulldownMode;
                job.m_iSceneChangeMode = p.m_iSceneChangeMode;
                job.m_iTargetFramePos = p.m_iTargetFramePos;
                job.m_iOutputImageMode = p.m_iOutputImageMode;
                job.m_PulldownFileName = p.m_PulldownFileName;
                job.m_SceneChangeFileName = p.m_SceneChangeFileName;
                job.m_ContentName = p.m_ContentName;
                job.m_iFrameType = p.m_iFrameType;
                job.m_iCroppingLines = p.m_iCroppingLines;
                job.m_iAccseccPointNum = p.m_iAccseccPointNum;
                job.m_iAccesspoint = p.m_iAccesspoint;
                job.m_iForceFieldOrderMode = p.m_iForceFieldOrderMode;
                job.m_iLimit = p.m_iLimit;
                job.m_iRate = p.m_iRate;
                job.m_iCode = p.m_iCode;
                list.JobListDataList.Add(job);
                // A failed write shows an error and skips the confirmation message.
                if (!list.WritejobListFile(jobList))
                {
                    CErrorMessage.Show("ER_3009", jobList);
                    return;
                }
                MessageBox.Show("The preprocess job of \"" + p.m_ContentName + "\" is entered.", "BAE-VX1000",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }
    }
}

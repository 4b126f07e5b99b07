using System;
using System.Windows.Forms;
using CommonCtrlLib;
using CGLCheckMulti;

namespace ProjectMonitor
{
    /// <summary>
    /// The monitor window: lists the jobs of the job list that BAEVX1000.ini names
    /// (Job_List_filename) with their status and times, read again on each tick of timer_Refresh.
    /// The constructor only builds the window; reading starts on Load, which Program reaches only
    /// after DongleCheck passed.
    /// </summary>
    public partial class ProjectMonitorParent : Form
    {
        // "Encode": started by the main program after it queued a job; "ICON": opened again from the tray.
        // Both show the same list.
        private string m_Mode;

        // One word per status bit, PROGRESS_DONE (bit 0) to PROGRESS_CANCEL (bit 7).
        private static readonly string[] m_StatusText = { "Done", "Waiting", "In progress", "Aborting", "Aborted", "Error", "Job not found", "Canceled" };
        // Indexed by Process_id (ParseJobList.PROCESSID_*).
        private static readonly string[] m_ProcessText = { "Encode", "Customize", "Finalize", "Preprocess", "Still picture" };

        public ProjectMonitorParent(string mode)
        {
            m_Mode = mode;
            InitializeComponent();
        }

        /// <summary>
        /// Read as BAEVX1000.DongleCheck reads the codes: 0 licensed, 2 no key (nothing shown),
        /// 3 to 5 a dongle error. True only when licensed.
        /// </summary>
        public bool DongleCheck()
        {
            int iRet = LC.DCheck();
            if (iRet >= 3 && iRet <= 5)
            {
                Program.CErrorMessage.Show("ER_2003");
            }
            return (iRet == 0);
        }

        /// <summary>
        /// True when no job of the job list is new (not yet processed), waiting, running or being
        /// aborted, so that the program may end. The finalize bit is masked off; ERROR (0xFFFF) is
        /// a finished job.
        /// </summary>
        public bool GetEncodeJobStatus()
        {
            const uint uActive = ParseJobList.PROGRESS_WAIT | ParseJobList.PROGRESS_IN_PROGRESS | ParseJobList.PROGRESS_IN_ABORT;
            foreach (ParseJobList.JobListData JobData in ReadJobList().JobListDataList)
            {
                uint uStatus;
                if (uint.TryParse(JobData.m_Status, out uStatus) && uStatus != ParseJobList.ERROR &&
                    ((uStatus & ParseJobList.PROGRESS_MASK) == ParseJobList.PROGRESS_NEW || (uStatus & ParseJobList.PROGRESS_MASK & uActive) != 0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Reads the job list that BAEVX1000.ini names now; no ini or no job list gives no jobs.</summary>
        private ParseJobList ReadJobList()
        {
            ParseIni CParseIni = new ParseIni();
            CParseIni.m_InitFilename = Application.StartupPath + "\\" + "BAEVX1000.ini";
            ParseJobList CParseJobList = new ParseJobList();
            if (CParseIni.ReadIniFile())
            {
                CParseJobList.ReadjobListFile(CParseIni.m_Job_List_filename);
            }
            return CParseJobList;
        }

        private static string GetStatusText(string sStatus)
        {
            uint uStatus;
            if (!uint.TryParse(sStatus, out uStatus))
            {
                return sStatus;
            }
            if (uStatus == ParseJobList.ERROR)
            {
                return "Error";
            }
            for (int i = 0; i < m_StatusText.Length; i++)
            {
                if ((uStatus & (1u << i)) != 0)
                {
                    return m_StatusText[i];
                }
            }
            return "Entry";
        }

        private void RefreshJobList()
        {
            listView_JobList.BeginUpdate();
            listView_JobList.Items.Clear();
            foreach (ParseJobList.JobListData JobData in ReadJobList().JobListDataList)
            {
                int iProcess;
                string sProcess = int.TryParse(JobData.m_Process_id, out iProcess) && iProcess >= 0 && iProcess < m_ProcessText.Length
                    ? m_ProcessText[iProcess] : JobData.m_Process_id;
                ListViewItem item = new ListViewItem(GetStatusText(JobData.m_Status));
                item.SubItems.AddRange(new string[] {
                    sProcess,
                    JobData.m_VENC_filename.Length != 0 ? JobData.m_VENC_filename : JobData.m_SENC_filename,
                    JobData.m_Registration_time, JobData.m_Start_time, JobData.m_End_time, JobData.m_Processing_time });
                listView_JobList.Items.Add(item);
            }
            listView_JobList.EndUpdate();
        }

        private void ProjectMonitorParent_Load(object sender, EventArgs e)
        {
            RefreshJobList();
            timer_Refresh.Start();
        }

        private void ProjectMonitorParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close box hides the window into the tray; the tray's Exit ends the program.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void timer_Refresh_Tick(object sender, EventArgs e)
        {
            // The main program adds jobs to the file and only brings this window to the front, so the list is
            // read again on every tick.
            RefreshJobList();
        }
    }
}

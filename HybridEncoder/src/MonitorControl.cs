/*
 * Fills a details grid from the job list file given to RefreshList. Each still-picture-encode
 * entry's SENC file is read for its job ID, content name and slide-show mode. A row is kept only
 * when that mode class matches m_iMode, so set m_iMode before calling RefreshList; changing it
 * alone does not redraw the rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// Shows the jobs of the slide-show job list with their state: m_iMode 0 the still-picture
    /// jobs (slide-show mode 0), 1 the movie jobs (the other modes).
    /// </summary>
    public class MonitorControl : UserControl
    {
        private ListView listView_Monitor = new ListView();

        public int m_iMode = 0;

        public MonitorControl()
        {
            listView_Monitor.Dock = DockStyle.Fill;
            listView_Monitor.View = View.Details;
            listView_Monitor.FullRowSelect = true;
            listView_Monitor.GridLines = true;
            listView_Monitor.Columns.Add("Status", 90);
            listView_Monitor.Columns.Add("Job ID", 80);
            listView_Monitor.Columns.Add("Content Name", 160);
            listView_Monitor.Columns.Add("Registration Time", 140);
            listView_Monitor.Columns.Add("Start Time", 140);
            listView_Monitor.Columns.Add("End Time", 140);
            listView_Monitor.Columns.Add("SENC File", 300);
            this.Controls.Add(listView_Monitor);
        }

        /// <summary>Reads the job list again; returns the number of jobs shown.</summary>
        public int RefreshList(string jobListFile)
        {
            // BeginUpdate and EndUpdate suspend repainting while rows are cleared and re-added.
            // The list is emptied even when the file is missing or unreadable, and then 0 is
            // returned.
            listView_Monitor.BeginUpdate();
            listView_Monitor.Items.Clear();
            ParseJobList jobList = new ParseJobList();
            if (!string.IsNullOrEmpty(jobListFile) && File.Exists(jobListFile) && jobList.ReadjobListFile(jobListFile))
            {
                // Both monitor modes take their rows from this one list; the split happens only
                // through the SENC slide-show mode.
                foreach (ParseJobList.JobListDataList_List job in jobList.JobListDataListStillPictureEncode)
                {
                    ParseSencXml senc = new ParseSencXml();
                    bool bRead = senc.ReadSencXml(job.m_JobListData.m_SENC_filename);
                    // An unreadable SENC file counts as mode 0, so it appears in the still-picture
                    // view with "-" for ID and name. Any mode other than 0 maps to 1.
                    int mode = bRead ? (senc.m_iSlideshowMode == 0 ? 0 : 1) : 0;
                    if (mode != m_iMode)
                    {
                        continue;
                    }
                    // The values follow the header order set in the constructor: status, ID, name,
                    // the three times, then the SENC path.
                    listView_Monitor.Items.Add(new ListViewItem(new string[] {
                        UsrCtrl_JobList.GetStatusString(job.m_JobListData.m_Status),
                        bRead ? senc.m_Jobid : "-", bRead ? senc.m_ContentName : "-",
                        job.m_JobListData.m_Registration_time, job.m_JobListData.m_Start_time, job.m_JobListData.m_End_time,
                        job.m_JobListData.m_SENC_filename }));
                }
            }
            listView_Monitor.EndUpdate();
            return listView_Monitor.Items.Count;
        }
    }
}

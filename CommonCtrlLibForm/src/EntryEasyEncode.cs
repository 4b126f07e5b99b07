using System;
using System.Windows.Forms;
using CommonCtrlLib;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Easy Encode after a batch capture: enters the encode job of the project that ProjectEditor
    /// made (m_SelectVencFileName) in the job list, as a new encode job (process id 0).
    /// </summary>
    public class EntryEasyEncode
    {
        public SystemInfo_Class m_SystemInfo_Class = new SystemInfo_Class();
        public string m_Job_List_filename = "";
        public string m_SelectVencFileName = "";

        /// <summary>True when the job is in the job list; a message tells the user either way.</summary>
        public bool Start()
        {
            bool ret = false;
            try
            {
                ParseJobList jobList = new ParseJobList();
                if (m_SelectVencFileName != null && m_SelectVencFileName.Length > 0 && jobList.ReadjobListFile(m_Job_List_filename))
                {
                    ParseJobList.JobListData job = new ParseJobList.JobListData();
                    job.m_Status = "0";
                    job.m_Process_id = ParseJobList.PROCESSID_ENCODE.ToString();
                    job.m_VENC_filename = m_SelectVencFileName;
                    ParseJobList.JobListDataList_List entry = new ParseJobList.JobListDataList_List();
                    entry.m_JobListData = job;
                    jobList.JobListDataListEncode.Add(entry);
                    jobList.m_AddDataCode = "1";
                    ret = jobList.WritejobListFile(m_Job_List_filename);
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            if (ret)
            {
                MessageBox.Show("Batch Capture Finished." + Environment.NewLine + "The encode job is entered in the job list.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Batch Capture Finished." + Environment.NewLine + "The encode job could not be entered in the job list.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return ret;
        }
    }
}

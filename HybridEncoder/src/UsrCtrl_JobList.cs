using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace HybridEncoder
{
    /// <summary>
    /// The list of saved slide-show jobs (.senc files) in the SENC folders, with the state of
    /// each in the slide-show job list.
    /// </summary>
    public class UsrCtrl_JobList : UserControl
    {
        private ListView listView_Job = new ListView();
        private int iDisplayCount = 0;

        public UsrCtrl_JobList()
        {
            listView_Job.Dock = DockStyle.Fill;
            listView_Job.View = View.Details;
            listView_Job.FullRowSelect = true;
            listView_Job.GridLines = true;
            listView_Job.HideSelection = false;
            listView_Job.MultiSelect = false;
            listView_Job.Columns.Add("Job ID", 80);
            listView_Job.Columns.Add("Content Name", 160);
            listView_Job.Columns.Add("Slide Show Type", 100);
            listView_Job.Columns.Add("Codec", 80);
            listView_Job.Columns.Add("Sources", 60, HorizontalAlignment.Right);
            listView_Job.Columns.Add("Entry", 80);
            listView_Job.Columns.Add("SENC File", 320);
            this.Controls.Add(listView_Job);
        }

        /// <summary>The number of jobs the last search left in the list.</summary>
        public int m_iDisplayCount
        {
            get { return iDisplayCount; }
        }

        /// <summary>
        /// Refills the list and returns the number of jobs found. bFolderMode lists the jobs of the
        /// folder SearchName; otherwise SearchName is one .senc file, or empty for the jobs of
        /// every folder in FolderList (null: the SENC folders of the settings). bSubFolder also
        /// searches the folders below; bClearSelect drops the selection. Only jobs whose content
        /// name or job ID contains SearchText are shown.
        /// </summary>
        public int GetVENCFile(bool bFolderMode, string SearchName, bool bSubFolder, List<string> FolderList, bool bClearSelect, string SearchText)
        {
            List<string> files = new List<string>();
            SearchOption option = bSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            string pattern = "*" + SlideShowEncoder.SENC_EXTENSION;
            try
            {
                if (bFolderMode)
                {
                    if (Directory.Exists(SearchName))
                    {
                        files.AddRange(Directory.GetFiles(SearchName, pattern, option));
                    }
                }
                else if (!string.IsNullOrEmpty(SearchName))
                {
                    if (File.Exists(SearchName))
                    {
                        files.Add(SearchName);
                    }
                }
                else
                {
                    List<string> folders = FolderList;
                    if (folders == null)
                    {
                        folders = BAEVX1000.CParseIni.m_Senc_file_pathname_List;
                    }
                    foreach (string folder in folders)
                    {
                        if (Directory.Exists(folder))
                        {
                            files.AddRange(Directory.GetFiles(folder, pattern, option));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new CommonCtrlLibForm.ErrorMessage().Show("ER_9999", ex.Message + this.Name);
            }

            Dictionary<string, string> entries = ReadEntries();
            string selected = (bClearSelect || listView_Job.SelectedItems.Count == 0) ? null : (string)listView_Job.SelectedItems[0].Tag;
            string search = SearchText;
            if (search == null)
            {
                search = "";
            }
            search = search.Trim();
            listView_Job.BeginUpdate();
            listView_Job.Items.Clear();
            foreach (string file in files)
            {
                ParseSencXml job = new ParseSencXml();
                if (!job.ReadSencXml(file))
                {
                    continue;
                }
                if (search.Length > 0 && job.m_ContentName.IndexOf(search, StringComparison.OrdinalIgnoreCase) < 0 && job.m_Jobid.IndexOf(search, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                string entry;
                if (!entries.TryGetValue(FullName(file), out entry))
                {
                    entry = "-";
                }
                ListViewItem item = new ListViewItem(new string[] {
                    job.m_Jobid, job.m_ContentName, job.m_iSlideshowType == 0 ? "Time Based" : "Browsable",
                    ConvertData.GetCodecClassString(job.m_iCodecClass), job.m_iNumberOfSource.ToString(), entry, file });
                item.Tag = file;
                listView_Job.Items.Add(item);
                item.Selected = (file == selected);
            }
            listView_Job.EndUpdate();
            iDisplayCount = listView_Job.Items.Count;
            return files.Count;
        }

        /// <summary>The state of each job of the slide-show job list, by full .senc path (lower case).</summary>
        private static Dictionary<string, string> ReadEntries()
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            string jobListFile = BAEVX1000.CParseIni.m_SlideShow_Job_List_filename;
            ParseJobList jobList = new ParseJobList();
            if (!string.IsNullOrEmpty(jobListFile) && File.Exists(jobListFile) && jobList.ReadjobListFile(jobListFile))
            {
                foreach (ParseJobList.JobListDataList_List job in jobList.JobListDataListStillPictureEncode)
                {
                    entries[FullName(job.m_JobListData.m_SENC_filename)] = GetStatusString(job.m_JobListData.m_Status);
                }
            }
            return entries;
        }

        /// <summary>A path compared by its full name in lower case; a stored '\' is a folder separator.</summary>
        private static string FullName(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar)).ToLowerInvariant();
        }

        /// <summary>A job list status code as text.</summary>
        public static string GetStatusString(string status)
        {
            uint code;
            if (!uint.TryParse(status, out code))
            {
                return status;
            }
            switch (code & ParseJobList.PROGRESS_MASK)
            {
                case ParseJobList.PROGRESS_NEW: return "Entry";
                case ParseJobList.PROGRESS_DONE: return "Done";
                case ParseJobList.PROGRESS_WAIT: return "Wait";
                case ParseJobList.PROGRESS_IN_PROGRESS: return "In Progress";
                case ParseJobList.PROGRESS_IN_ABORT:
                case ParseJobList.PROGRESS_ABORT: return "Abort";
                case ParseJobList.PROGRESS_ERROR: return "Error";
                case ParseJobList.PROGRESS_CANCEL: return "Cancel";
                default: return status;
            }
        }
    }
}

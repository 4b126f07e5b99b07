/*
 * Tests the job monitor window against job lists written through ParseJobList.WritejobListFile.
 * The constructor points the bin folder's BAEVX1000.ini at a job list file unique to the test in
 * the temp folder. Dispose restores the ini that was there and deletes the job list. Jobs come
 * from Job with a status string, a process id and a VENC name. The tests then check the list view
 * rows and GetEncodeJobStatus, which the cases below pin to true only when no job is waiting or in
 * progress.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCtrlLib;
using ProjectMonitor;
using TestShared;
using Xunit;

namespace ProjectMonitor.Tests
{
    /// <summary>
    /// Each test writes a bin/BAEVX1000.ini that names its own job list, and puts back the one
    /// that was there.
    /// </summary>
    public class ProjectMonitorTests : IDisposable
    {
        private readonly string m_IniFile = BinFiles.Path("BAEVX1000.ini");
        /// <summary>
        /// Field initialisers run before the constructor body, so this is created before the ini is
        /// overwritten and keeps the file that was there.
        /// </summary>
        private readonly BinFiles m_binFiles = new BinFiles("BAEVX1000.ini");
        private readonly string m_JobListFile = Path.Combine(Path.GetTempPath(), "pm_test_" + Guid.NewGuid().ToString("N") + ".xml");

        public ProjectMonitorTests()
        {
            // The ini holds only the job list path. Both the window and GetEncodeJobStatus find
            // the list through it.
            File.WriteAllText(m_IniFile, "<?xml version=\"1.0\"?><BAEVX1000><Setting><Job_List_filename>" + m_JobListFile + "</Job_List_filename></Setting></BAEVX1000>");
        }

        public void Dispose()
        {
            m_binFiles.Restore();
            File.Delete(m_JobListFile);
        }

        /// <summary>
        /// By default a job has process id 1 and the name job.venc; most tests vary only the
        /// status.
        /// </summary>
        private static ParseJobList.JobListData Job(string status, string processId = "1", string venc = "job.venc")
        {
            ParseJobList.JobListData job = new ParseJobList.JobListData();
            job.m_Status = status;
            job.m_Process_id = processId;
            job.m_VENC_filename = venc;
            return job;
        }

        // Written as 001 writes it: ParseJobList.WritejobListFile over an existing file.
        private void WriteJobs(params ParseJobList.JobListData[] jobs)
        {
            // WritejobListFile writes over an existing file, so an empty JobList_file root is
            // created the first time. Later calls replace the jobs written before.
            if (!File.Exists(m_JobListFile)) File.WriteAllText(m_JobListFile, "<JobList_file/>");
            ParseJobList list = new ParseJobList();
            foreach (ParseJobList.JobListData job in jobs)
            {
                // Every job goes into the encode list, whatever its process id.
                list.JobListDataListEncode.Add(new ParseJobList.JobListDataList_List { m_JobListData = job });
            }
            Assert.True(list.WritejobListFile(m_JobListFile));
        }

        private static ListView JobListView(Form form)
        {
            // Single throws if the window holds no list view or more than one.
            return form.Controls.OfType<ListView>().Single();
        }

        private static string[] Row(ListViewItem item)
        {
            // Gives one string per column; the first is the item's own text.
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void Window_ListsTheJobsOfTheJobList()
        {
            ParseJobList.JobListData done = Job("1", "0", "done.venc");
            done.m_Registration_time = "2024/01/01 10:00:00";
            done.m_Processing_time = "00:10:00";
            WriteJobs(Job("2", "1", "wait.venc"), done);
            using (ProjectMonitorParent form = new ProjectMonitorParent("Encode"))
            {
                form.Show();
                ListView list = JobListView(form);
                // The rows appear after Show, so the test waits for them instead of reading them
                // at once.
                Assert.True(ModalWatcher.WaitFor(() => list.Items.Count == 2));
                // Status 2 shows as Waiting and process id 1 as Customize. Time columns with no
                // value show "-".
                Assert.Equal(new[] { "Waiting", "Customize", "wait.venc", "-", "-", "-", "-" }, Row(list.Items[0]));
                // Status 1 shows as Done and process id 0 as Encode. The registration time fills
                // the fourth column and the processing time the seventh.
                Assert.Equal(new[] { "Done", "Encode", "done.venc", "2024/01/01 10:00:00", "-", "-", "00:10:00" }, Row(list.Items[1]));
                // One job is still waiting, so the answer is false.
                Assert.False(form.GetEncodeJobStatus());
            }
        }

        [Fact]
        public void GetEncodeJobStatus_FalseWhileAJobWaitsOrRuns()
        {
            // The form is never shown. GetEncodeJobStatus reads the job list at each call, so
            // rewriting the file between calls changes the answer.
            ProjectMonitorParent form = new ProjectMonitorParent("Encode");
            WriteJobs(Job("1"), Job("2"));
            Assert.False(form.GetEncodeJobStatus());
            // Both jobs at status 1 (done) give true.
            WriteJobs(Job("1"), Job("1"));
            Assert.True(form.GetEncodeJobStatus());
        }

        [Fact]
        public void GetEncodeJobStatus_MasksTheFinalizeBit_ErrorIsFinished_NewWaits()
        {
            ProjectMonitorParent form = new ProjectMonitorParent("Encode");
            // ERROR (0xFFFF) has every progress bit set but is not a running job.
            WriteJobs(Job(ParseJobList.ERROR.ToString()), Job("1"));
            // ERROR counts as finished, and the other job is done, so the answer is true.
            Assert.True(form.GetEncodeJobStatus());
            // A new job, as Entry writes it (status 0), waits to be processed.
            WriteJobs(Job("0"));
            Assert.False(form.GetEncodeJobStatus());
            // A finalize in progress carries the finalize bit beside IN_PROGRESS.
            WriteJobs(Job((ParseJobList.PROGRESS_FINALIZE_MASK | ParseJobList.PROGRESS_IN_PROGRESS).ToString(), "2"));
            // The finalize bit together with IN_PROGRESS counts as running, so the answer is
            // false.
            Assert.False(form.GetEncodeJobStatus());
        }

        [Fact]
        public void MissingJobList_ShowsAnEmptyListAndAllowsExit()
        {
            // No job list has been written, so the file the ini names does not exist.
            using (ProjectMonitorParent form = new ProjectMonitorParent("ICON"))
            {
                form.Show();
                Application.DoEvents();
                Assert.Empty(JobListView(form).Items);
                // A missing list means nothing is waiting, so exit is allowed.
                Assert.True(form.GetEncodeJobStatus());
            }
        }

        [Fact]
        public void Window_ShowsAJobAddedWhileItIsOpen()
        {
            WriteJobs(Job("1"));
            using (ProjectMonitorParent form = new ProjectMonitorParent("Encode"))
            {
                form.Show();
                ListView list = JobListView(form);
                Assert.True(ModalWatcher.WaitFor(() => list.Items.Count == 1));
                // The file is rewritten while the window is open. The new row must appear without
                // any call from the test.
                WriteJobs(Job("1"), Job("0", "1", "new.venc"));
                Assert.True(ModalWatcher.WaitFor(() => list.Items.Count == 2));
                Assert.Equal("new.venc", list.Items[1].SubItems[2].Text);
            }
        }

        [Fact]
        public void CloseBox_HidesTheWindowIntoTheTray_TrayExitRefusesWhileAJobWaits()
        {
            // One waiting job, so the tray's Exit must refuse.
            WriteJobs(Job("2"));
            // Main ends at the licence check (the stand-in refuses) but keeps its form for the tray.
            Program.ProjectMonitorParentFrm = null;
            // Main is private and static, so it is reached by reflection and given the same string
            // array the program receives.
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Empty(ModalWatcher.Run(() => main.Invoke(null, new object[] { new[] { "Encode" } })));
            ProjectMonitorParent form = Program.ProjectMonitorParentFrm;
            form.Show();
            // The close box must leave the form neither visible nor disposed.
            form.Close();
            Assert.False(form.Visible || form.IsDisposed);
            Program tray = new Program();
            // The tray's Exit handler is private and takes a sender and event args; a null sender
            // is passed.
            MethodInfo exit = typeof(Program).GetMethod("menuExit_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            var seen = ModalWatcher.Run(() => exit.Invoke(tray, new object[] { null, EventArgs.Empty }));
            // Both are disposed before the asserts, so they are released even when an assert below
            // fails.
            tray.Dispose();
            form.Dispose();
            Assert.Single(seen);
            // The refusal text is matched exactly as the window shows it.
            Assert.Contains("It cannot be finished so that there is a project carrying out.", seen[0]);
        }
    }
}

/*
 * Drives the capture program's windows end to end under xUnit. Each test instance writes a
 * BAEVX1000.ini into the program folder that points every data folder at its own temporary
 * directory, then opens the start window, presses New and runs its checks from inside the modal
 * capture window. Private handlers and designer controls are reached by name through Call and Get.
 * ModalWatcher answers every other window that opens and records its texts, so tests can assert on
 * the messages shown. Static settings outlive a test, so the constructor resets them; Dispose puts
 * the program-folder files back and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CaptureMain;
using CommonCtrlLib;
using CommonCtrlLibForm;
using TestShared;
using Xunit;

namespace CaptureMain.Tests
{
    /// <summary>
    /// The capture windows as a user drives them: Form_StartUp(1, 1) opens Form_CaptureMain, whose
    /// handlers edit the batch list, save and load it, move the deck and capture through the
    /// RCMController stand-in. Each test writes its own BAEVX1000.ini into bin/ and restores bin/.
    /// </summary>
    public class CaptureTests : IDisposable
    {
        /// <summary>
        /// A fresh directory for each test: xUnit builds a new instance for every [Fact], so the
        /// GUID keeps one test's files away from another's, and Dispose deletes them all.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "cap_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The two program-folder files a test overwrites: the ini written below, and
        /// CaptureSetup.xml, whose recent-project list the capture window updates when it closes.
        /// Dispose gives them back through Restore.
        /// </summary>
        private readonly BinFiles m_binFiles = new BinFiles("BAEVX1000.ini", "CaptureSetup.xml");

        public CaptureTests()
        {
            // cap receives the captured .avi files, sinf the source information, proj the Easy
            // Encode projects and out the output streams; the ini below points the program at each
            // of them.
            foreach (string sub in new[] { "cap", "sinf", "proj", "out" }) Directory.CreateDirectory(Path.Combine(m_dir, sub));
            ParseIni ini = new ParseIni();
            // The ini goes beside the program, not into m_dir, since that is where the windows
            // read it from.
            ini.m_InitFilename = Path.Combine(Application.StartupPath, "BAEVX1000.ini");
            ini.m_Source_Information_pathname = Dir("sinf");
            ini.m_Source_List_filename = Dir("SourceList.xml");
            ini.m_Job_List_filename = Dir("JobList.xml");
            ini.m_Output_capture_file_pathname = Dir("cap");
            ini.m_Projectdata_pathname = Dir("proj");
            ini.m_OutputStream_pathname = Dir("out");
            // If this write failed, the windows would run on the earlier ini, so the constructor
            // stops here.
            Assert.True(ini.WriteINIXML());
            // An empty source list to start from. Batch capture adds each captured row to it, and
            // BatchStart_RefusesSourceAlreadyInSourceManager overwrites it with a name that is
            // already taken.
            new ParseSourceList().Write(Dir("SourceList.xml"));
            // A job list with no jobs and Add_data_code 0; EasyEncode_ProjectMadeAndJobEntered
            // reads back the job the capture enters into it.
            File.WriteAllText(Dir("JobList.xml"), "<?xml version=\"1.0\"?>\n<JobList_file><Add_data_code>0</Add_data_code></JobList_file>\n");
            // Static setup data outlives a test, so each test starts from new defaults, with a
            // preroll of 1.
            Form_StartUp.CSetUpdaData = new Form_SystemSetup.SetUpdaData();
            Form_StartUp.CSetUpdaData.m_Preroll_time = 1;
            // Also static, so it is reset for each test like the setup data.
            CommonCapture.m_bErrorMessageShow = false;
        }

        public void Dispose()
        {
            // Restore runs first, so the program folder is back even if deleting the directory
            // throws.
            m_binFiles.Restore();
            Directory.Delete(m_dir, true);
        }

        /// <summary>A path as a user of the program writes it, with backslashes (the program refuses '/'; MONO_IOMAP maps them).</summary>
        private string Dir(string name) { return Path.Combine(m_dir, name).Replace('/', '\\'); }

        /// <summary>
        /// Invokes a method by name whatever its access. An event handler called with no arguments
        /// receives (null, EventArgs.Empty), as in Call(cm, "button_Play_Click"). Two explicit
        /// arguments pass through unchanged, as for ProcessCmdKey and the link click. A name that
        /// matches no method gives a null MethodInfo and a NullReferenceException, and an exception
        /// thrown inside the method arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            MethodInfo mi = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return mi.Invoke(o, mi.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Reads a field by name, private ones included, which is how the tests reach the
        /// designer's controls; the cast throws if T is not the control's type.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>ModalWatcher.Run, then disposes the windows it answered (Mono must not finalize a shown dialog).</summary>
        private static List<string> Answer(Action action, Func<Form, DialogResult> answer)
        {
            List<Form> forms = new List<Form>();
            try
            {
                // Every window the watcher answers is recorded, so the finally block can dispose
                // it even when Run throws.
                return ModalWatcher.Run(action, f => { forms.Add(f); return answer(f); });
            }
            finally
            {
                // IsDisposed skips any window that was already disposed before the watcher
                // returned.
                foreach (Form f in forms) if (!f.IsDisposed) f.Dispose();
            }
        }

        /// <summary>Opens Form_StartUp(1, 1), picks a format row, presses New and drives the capture window;
        /// the other windows are answered by 'other' (default OK). Returns the texts of the windows that opened.</summary>
        private List<string> WithCaptureWindow(Action<Form_CaptureMain> drive, Func<Form, DialogResult> other = null, int formatRow = 0)
        {
            Form_StartUp start = new Form_StartUp(1, 1);
            start.Show();
            // The format row picks the video format the capture window opens with;
            // TimeCodeRules_DurationEndAndDropFrameCorrection uses row 10.
            start.comboBox_VideoFormat_Startup.SelectedIndex = formatRow;
            // A failure inside drive is kept here and rethrown after the windows are gone, because
            // an exception thrown in a timer tick does not reach the test.
            Exception failure = null;
            List<string> seen = Answer(() => Call(start, "button_NewListFile_Startup_Click"), f =>
            {
                Form_CaptureMain cm = f as Form_CaptureMain;
                // Any other window, such as a message box or the project editor, gets the caller's
                // answer, or OK when there is none.
                if (cm == null) return other == null ? DialogResult.OK : other(f);
                // Driven from a timer of its own, so that the watcher answers the windows it opens.
                Timer once = new Timer();
                once.Interval = 10;
                once.Tick += delegate
                {
                    // The timer is stopped first so the tick runs only once, even when drive pumps
                    // messages while it waits.
                    once.Stop();
                    try { drive(cm); }
                    catch (Exception ex) { failure = ex; }
                    // Cancel plus Close end the modal capture window whatever drive did, so Run
                    // and the New handler return. The window's closing code still runs, and
                    // Closing_AsksToSaveChangedList relies on that.
                    cm.DialogResult = DialogResult.Cancel;
                    cm.Close();
                };
                once.Start();
                // The capture window gets no answer here; the timer closes it.
                return DialogResult.None;
            });
            start.Close();
            start.Dispose();
            // Wrapped so that drive's failure shows as the inner exception.
            if (failure != null) throw new Exception("capture window", failure);
            return seen;
        }

        /// <summary>
        /// Fills the batch entry fields as a user would and presses Add. The name carries no
        /// extension; the list adds .avi, as NewProject_ListSavedAndLoaded checks.
        /// </summary>
        private void AddRow(Form_CaptureMain cm, string name, string start, string end)
        {
            Get<TextBox>(cm, "textBox_VideoFileName_BatchCap").Text = Dir("cap") + "\\" + name;
            Get<TimeCode>(cm, "timeCode_Start_BatchCap").m_TimeCode = start;
            Get<TimeCode>(cm, "timeCode_End_BatchCap").m_TimeCode = end;
            Call(cm, "button_AddList_BatchCap_Click");
        }

        /// <summary>
        /// The columns as the tests use them: 0 row number, 1 status ("-", later "Done"), 2 file
        /// path, 4 start, 5 end, 6 duration, 7 to 9 On/Off flags.
        /// </summary>
        private static ListView List(Form_CaptureMain cm) { return Get<ListView>(cm, "listView_BatchCap"); }

        /// <summary>
        /// The deck position as the window shows it, in hh:mm:ss:ff.
        /// </summary>
        private static string Deck(Form_CaptureMain cm) { return Get<Label>(cm, "label_TimeCode").Text; }

        [Fact]
        public void NewProject_ListSavedAndLoaded()
        {
            string file = Dir("project.xml");
            WithCaptureWindow(cm =>
            {
                AddRow(cm, "clipA", "00:00:02:00", "00:00:03:15");
                AddRow(cm, "clipB", "00:00:10:00", "00:00:40:00");
                // The duration is end minus start: 00:00:03:15 − 00:00:02:00 = 00:00:01:15.
                Assert.Equal("00:00:01:15", List(cm).Items[0].SubItems[6].Text);
                Assert.Equal(Dir("cap") + "\\clipB.avi", List(cm).Items[1].SubItems[2].Text);
                // With a file name already chosen, the Save handler writes to it and no file
                // dialog opens.
                cm.m_SelectFileName = file;
                Call(cm, "SaveToolStripMenuItem_Click");
                // The list is emptied by hand, so the two rows seen next can only come from Init
                // reading the saved file.
                List(cm).Items.Clear();
                cm.Init();
                Assert.Equal(2, List(cm).Items.Count);
                // Row 1 after reloading: 40 s − 10 s gives the duration 00:00:30:00, and the three
                // flags keep their defaults Off, On, Off.
                Assert.Equal(new[] { "01", "-", Dir("cap") + "\\clipB.avi", "", "00:00:10:00", "00:00:40:00", "00:00:30:00", "Off", "On", "Off" },
                    List(cm).Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
                // Saving also put the file first in the recent list.
                Assert.Equal(file, cm.m_SetupListFileName[0]);
                // Moving a row down takes all its columns along, its fixed field order too.
                List(cm).Items[0].SubItems[9].Text = "On";
                // Row 0 (clipA) is selected and moved down, so clipB with its Off flag comes
                // first.
                List(cm).Items[0].Selected = true;
                Call(cm, "button_MoveDownList_BatchCap_Click");
                Assert.Equal(new[] { Dir("cap") + "\\clipB.avi", "Off", Dir("cap") + "\\clipA.avi", "On" },
                    List(cm).Items.Cast<ListViewItem>().SelectMany(i => new[] { i.SubItems[2].Text, i.SubItems[9].Text }).ToArray());
            });
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // The saved file holds one ItemList element per batch row.
            Assert.Equal(2, doc.GetElementsByTagName("ItemList").Count);
            // Closing keeps the project first in the recent list of CaptureSetup.xml.
            Assert.Contains(file, File.ReadAllText(Path.Combine(Application.StartupPath, "CaptureSetup.xml")));
        }

        [Fact]
        public void Deck_PlayStopJump()
        {
            WithCaptureWindow(cm =>
            {
                // Jump with no time set takes the deck to 00:00:00:00.
                Call(cm, "button_JumpTime_Click");
                Assert.True(ModalWatcher.WaitFor(() => Deck(cm) == "00:00:00:00"));
                Call(cm, "button_Play_Click");
                // Fixed-width hh:mm:ss:ff texts compare in time order, so "00:00:00:11" sorts
                // after "00:00:00:10". WaitFor pumps messages until the deck has moved past that
                // point.
                Assert.True(ModalWatcher.WaitFor(() => string.Compare(Deck(cm), "00:00:00:10") > 0));
                // While the deck is playing, the play button is hidden.
                Assert.False(Get<Button>(cm, "button_Play_BatchCap").Visible);
                Call(cm, "button_Stop_BatchCap_Click");
                // A condition that never holds turns WaitFor into a pumped wait of 300 ms. Two
                // equal readings 300 ms apart show that the deck has stopped.
                ModalWatcher.WaitFor(() => false, 300);
                string stopped = Deck(cm);
                ModalWatcher.WaitFor(() => false, 300);
                Assert.Equal(stopped, Deck(cm));
                Get<TimeCode>(cm, "timeCode_Jump_BatchCap").m_TimeCode = "00:10:00:00";
                Call(cm, "button_JumpTime_Click");
                Assert.True(ModalWatcher.WaitFor(() => Deck(cm) == "00:10:00:00"));
                // Fast forward from 00:10:00:00 must get past 00:10:02:00 within the wait.
                Call(cm, "button_FastForward_Click");
                Assert.True(ModalWatcher.WaitFor(() => string.Compare(Deck(cm), "00:10:02:00") > 0));
                Assert.Equal(" VTR FastForward.", Get<ToolStripStatusLabel>(cm, "toolStripStatusLabel_Capture").Text);
                // The shortcuts of the tool tips: Ctrl+Q stops, F1 steps back one frame.
                Call(cm, "ProcessCmdKey", new Message(), Keys.Control | Keys.Q);
                Assert.Equal(" VTR Stop.", Get<ToolStripStatusLabel>(cm, "toolStripStatusLabel_Capture").Text);
                Call(cm, "ProcessCmdKey", new Message(), Keys.F1);
                Assert.Equal(" VTR StepBackward.", Get<ToolStripStatusLabel>(cm, "toolStripStatusLabel_Capture").Text);
            });
        }

        [Fact]
        public void BatchCapture_RowsDoneAndRegistered()
        {
            List<string> seen = WithCaptureWindow(cm =>
            {
                AddRow(cm, "take1", "00:00:02:00", "00:00:03:00");
                AddRow(cm, "take2", "00:00:05:00", "00:00:05:20");
                // Auto eject makes the end of the batch rewind and then eject, which is checked
                // below.
                Get<CheckBox>(cm, "checkBox_AutoEject_BatchCap").Checked = true;
                Call(cm, "button_CaptureStart_BatchCap_Click");
                // Status 1 means a batch capture is running. It is already set when the handler
                // returns, and it falls back to 0 once every row is done.
                Assert.Equal(1, cm.m_nCaptureStatus);
                // Allows up to 30 s for both rows, with messages pumped so the capture timers run.
                Assert.True(ModalWatcher.WaitFor(() => cm.m_nCaptureStatus == 0, 30000));
                Assert.Equal("Done", List(cm).Items[0].SubItems[1].Text);
                Assert.Equal("Done", List(cm).Items[1].SubItems[1].Text);
                // Auto eject: the deck rewinds, then ejects the tape.
                Assert.Equal("VTR Eject.", Get<ToolStripStatusLabel>(cm, "toolStripStatusLabel_Capture").Text);
            });
            // The batch's closing message, answered OK by the default answer.
            Assert.Contains(seen, s => s.Contains("Batch Capture Finished."));
            uint frames;
            Assert.Equal(0, CommonCapture.CorrectAVI(Dir("cap") + "\\take2.avi", out frames));
            // 00:00:05:00 to 00:00:05:20 is 20 frames, and the AVI holds exactly that many.
            Assert.Equal(20u, frames);
            ParseSourceList list = new ParseSourceList();
            Assert.True(list.Read(Dir("SourceList.xml")));
            // Each row is registered in the source list under its name without path or extension,
            // in capture order.
            Assert.Equal(new[] { "take1", "take2" }, list.m_FolderList.SelectMany(f => f.m_FileList).Select(f => f.m_ContentName).ToArray());
            ParseSinfXml sinf = new ParseSinfXml();
            Assert.True(sinf.ReadSinfXml(Dir("sinf") + "\\take1\\take1.sinf"));
            Assert.Equal("00:00:02:00", sinf.m_StartTimeCode);
            // The end time code in the sinf is the last captured frame: a capture from 00:00:02:00
            // to 00:00:03:00 ends at 00:00:02:29, since frames 00 to 29 make up a second here.
            Assert.Equal("00:00:02:29", sinf.m_EndTimeCode);
            Assert.Equal(Dir("cap") + "\\take1.avi", sinf.m_SourceFileName);
        }

        [Fact]
        public void BatchList_RefusesEndBeforeStartDuplicateAnd101stRow()
        {
            List<string> seen = WithCaptureWindow(cm =>
            {
                // An end before its start is taken as a span of more than 12 hours. Answering
                // Cancel to that question keeps the row out of the list.
                AddRow(cm, "back", "00:00:10:00", "00:00:05:00");
                Assert.Empty(List(cm).Items);
                AddRow(cm, "one", "00:00:01:00", "00:00:02:00");
                // This name differs from "one" only in case, so it is refused as the same file
                // name.
                AddRow(cm, "ONE", "00:00:03:00", "00:00:04:00");
                Assert.Single(List(cm).Items);
                // Rows n1 to n99 bring the list to 100, the most it holds.
                for (int i = 1; i < 100; i++) AddRow(cm, "n" + i, "00:00:01:00", "00:00:02:00");
                Assert.Equal(100, List(cm).Items.Count);
                Assert.False(Get<Button>(cm, "button_AddList_BatchCap").Enabled);
                // Call runs the handler even though the button is disabled, so it is the handler's
                // own check that refuses the 101st row with "Item Count is Max."
                AddRow(cm, "n100", "00:00:01:00", "00:00:02:00");
                Assert.Equal(100, List(cm).Items.Count);
            }, f => ModalWatcher.TextsOf(f).Contains("12-hour") ? DialogResult.Cancel : DialogResult.OK);
            Assert.Contains(seen, s => s.Contains("Capture duration is longer than 12-hour"));
            Assert.Contains(seen, s => s.Contains("A capture with the same filename already exist."));
            Assert.Contains(seen, s => s.Contains("Item Count is Max."));
        }

        [Fact]
        public void CaptureNow_StartsAndStops()
        {
            WithCaptureWindow(cm =>
            {
                Get<RadioButton>(cm, "radioButton_Now").Checked = true;
                // Checking the radio button sets the capture mode at once; Now is mode 1.
                Assert.Equal(1, cm.m_nSelectCaptureMode);
                // Capture Now needs only a file name; no row or time code is set.
                Get<TextBox>(cm, "textBox_VideoFileName_BatchCap").Text = Dir("cap") + "\\now";
                Call(cm, "button_CaptureStart_BatchCap_Click");
                // Status 2 means a Capture Now is running, and the start button becomes the stop
                // button.
                Assert.Equal(2, cm.m_nCaptureStatus);
                Assert.Equal("&Stop", Get<Button>(cm, "button_CaptureStart_BatchCap").Text);
                // About 0.7 s of capture, with messages pumped.
                ModalWatcher.WaitFor(() => false, 700);
                // Pressing the same button again stops the capture.
                Call(cm, "button_CaptureStart_BatchCap_Click");
                Assert.Equal(0, cm.m_nCaptureStatus);
            });
            uint frames;
            Assert.Equal(0, CommonCapture.CorrectAVI(Dir("cap") + "\\now.avi", out frames));
            // The frame count depends on timers, so only a wide range is checked.
            Assert.InRange(frames, 10u, 40u);
        }
        [Fact]
        public void StartUp_CaptureSetupSavedThenRecentProjectOpens()
        {
            string file = Dir("recent.xml");
            WithCaptureWindow(cm =>
            {
                AddRow(cm, "r1", "00:00:01:00", "00:00:02:00");
                cm.m_SelectFileName = file;
                // Saving puts recent.xml first in the recent list, which the start window shows
                // below.
                Call(cm, "SaveToolStripMenuItem_Click");
            });
            Form_StartUp start = new Form_StartUp(1, 1);
            // The setup window is answered by filling it in and pressing its own OK, which stores
            // the settings; None leaves the closing to that handler.
            Answer(() => Call(start, "setupToolStripMenuItem_Click"), f =>
            {
                Get<NumericUpDown>(f, "numericUpDown_Preroll").Value = 7;
                Get<ComboBox>(f, "comboBox_DefaultMode").SelectedIndex = 1;
                Call(f, "button_OK_Click");
                return DialogResult.None;
            });
            start.Dispose();
            // Fresh defaults, so the values checked below can only come from the new start window
            // reading the saved setup.
            Form_StartUp.CSetUpdaData = new Form_SystemSetup.SetUpdaData();
            start = new Form_StartUp(1, 1);
            Assert.Equal(7, Form_StartUp.CSetUpdaData.m_Preroll_time);
            Assert.Equal(1, Form_StartUp.CSetUpdaData.m_Default_Mode);
            start.Show();
            // The first recent-project link is shown once a project is in the list.
            Assert.True(Get<LinkLabel>(start, "linkLabel_ListFile1_Startup").Visible);
            int rows = -1;
            bool now = false;
            // The two explicit nulls are passed as they are, as the link's sender and event
            // arguments.
            Answer(() => Call(start, "linkLabel_ListFile1_Startup_LinkClicked", null, null), f =>
            {
                Form_CaptureMain cm = f as Form_CaptureMain;
                // Read while the window is open: the saved row, and the Now mode that default mode
                // 1 selects (Now is capture mode 1).
                if (cm != null) { rows = List(cm).Items.Count; now = Get<RadioButton>(cm, "radioButton_Now").Checked; }
                return DialogResult.Cancel;
            });
            start.Close();
            Assert.Equal(1, rows);
            Assert.True(now);
        }

        [Fact]
        public void EasyEncode_ProjectMadeAndJobEntered()
        {
            List<string> seen = WithCaptureWindow(cm =>
            {
                // In Easy Encode mode each captured row also gets a project and an encode job,
                // which are checked after the window closes.
                Get<RadioButton>(cm, "radioButton_EasyEncode").Checked = true;
                AddRow(cm, "easy", "00:00:01:00", "00:00:01:15");
                Call(cm, "button_CaptureStart_BatchCap_Click");
                Assert.True(ModalWatcher.WaitFor(() => cm.m_nCaptureStatus == 0, 30000));
                Assert.Equal("Done", List(cm).Items[0].SubItems[1].Text);
            }, f =>
            {
                // The project editor is confirmed through its own OK handler; None leaves the
                // closing to it.
                if (f is ProjectEditor) { Call(f, "button_OK_Click"); return DialogResult.None; }
                return DialogResult.OK;
            });
            Assert.Contains(seen, s => s.Contains("The encode job is entered in the job list."));
            // The project goes into proj, under a folder named after the content.
            string venc = Dir("proj") + "\\easy\\Multi_Venc.xml";
            ParseVencXml project = new ParseVencXml();
            Assert.True(project.ReadVencXml(venc));
            // The first source of the project's first block and angle points at the sinf the
            // capture wrote.
            Assert.Equal(Dir("sinf") + "\\easy\\easy.sinf", project.VideoBlock[0].AngleUnitData[0].SourceData[0].m_SourceInfoFileName);
            ParseJobList jobs = new ParseJobList();
            Assert.True(jobs.ReadjobListFile(Dir("JobList.xml")));
            // The job entered names that project, with Process_id 0.
            Assert.Contains(jobs.JobListDataList, j => j.m_VENC_filename == venc && j.m_Process_id == "0");
        }

        [Fact]
        public void BatchStart_RefusesSourceAlreadyInSourceManager()
        {
            // A source list that already holds the content name Taken, written before the window
            // opens.
            ParseSourceList list = new ParseSourceList();
            ParseSourceList.SourceFolder folder = new ParseSourceList.SourceFolder();
            folder.m_Name = "Old";
            folder.m_FileList.Add(new ParseSourceList.SourceFile { m_ContentName = "Taken", m_SourceFileName = "x.avi" });
            list.m_FolderList.Add(folder);
            list.Write(Dir("SourceList.xml"));
            List<string> seen = WithCaptureWindow(cm =>
            {
                // Differs from Taken only in case, and is still refused.
                AddRow(cm, "taken", "00:00:01:00", "00:00:02:00");
                Call(cm, "button_CaptureStart_BatchCap_Click");
                // Status stays 0 because the batch never started.
                Assert.Equal(0, cm.m_nCaptureStatus);
            });
            Assert.Contains(seen, s => s.Contains("A source with the same filename already exist Source Manager."));
            // Nothing was captured.
            Assert.False(File.Exists(Dir("cap") + "\\taken.avi"));
        }

        [Fact]
        public void TimeCodeRules_DurationEndAndDropFrameCorrection()
        {
            // Row 10 of the 10-bit table: SD 720x486 59.94i drop frame.
            WithCaptureWindow(cm =>
            {
                TimeCode start = Get<TimeCode>(cm, "timeCode_Start_BatchCap"), end = Get<TimeCode>(cm, "timeCode_End_BatchCap");
                TimeCode duration = Get<TimeCode>(cm, "timeCode_Duration_BatchCap");
                // Drop-frame numbering skips frames 00 and 01 of every minute except each tenth.
                // So 00:00:50:00 to 00:01:10:00 spans 300 + 298 = 598 frames, which is 19 s and 28
                // frames.
                start.m_TimeCode = "00:00:50:00";
                end.m_TimeCode = "00:01:10:00";
                Assert.Equal("00:00:19:28", duration.m_TimeCode);
                // Setting the duration moves the end. 300 frames after 00:00:50:00 passes
                // 00:00:59:29 and lands on 00:01:00:02, because 00:01:00:00 and 00:01:00:01 do not
                // exist.
                duration.m_TimeCode = "00:00:10:00";
                Assert.Equal("00:01:00:02", end.m_TimeCode);
                // A frame that drop-frame numbering skips is moved to the first valid one.
                end.m_Minute = "02"; end.m_Second = "00"; end.m_Frame = "1";
                Call(cm, "timeCode_CheckEndTimeCode");
                Assert.Equal("00:02:00:02", end.m_TimeCode);
                // The duration is shown in drop-frame form. 00:00:50:00 to 00:02:00:02 spans 300 +
                // 1798 = 2098 frames; counted from zero, frame 1800 reads 00:01:00:02, and 298
                // frames later it reads 00:01:10:00.
                Assert.Equal("00:01:10:00", duration.m_TimeCode);
                start.m_TimeCode = "00:03:00:00";
                // The start is corrected the same way, from a skipped frame to the first valid
                // one.
                Call(cm, "timeCode_CheckStartTimeCode");
                Assert.Equal("00:03:00:02", start.m_TimeCode);
            }, null, 10);
        }

        [Fact]
        public void ListFileRead_RefusesOldVersionAndMissingSetup()
        {
            // Capture_Version 0.5 is refused as the wrong version.
            File.WriteAllText(Dir("old.xml"), "<List_information><ItemSetUp><Capture_Version>0.5</Capture_Version></ItemSetUp></List_information>");
            // The right version, but a setup holding only Video_Format, is refused as an invalid
            // setup.
            File.WriteAllText(Dir("part.xml"), "<List_information><ItemSetUp><Capture_Version>1.000</Capture_Version><Video_Format>0</Video_Format></ItemSetUp></List_information>");
            List<string> seen = WithCaptureWindow(cm =>
            {
                foreach (string name in new[] { "old.xml", "part.xml" })
                {
                    cm.m_SelectFileName = Dir(name);
                    // Init reads the chosen file. A refused file clears the name and disables
                    // Save, so nothing is written over it.
                    cm.Init();
                    Assert.Equal("", cm.m_SelectFileName);
                    Assert.False(Get<ToolStripMenuItem>(cm, "SaveToolStripMenuItem").Enabled);
                }
            });
            Assert.Contains(seen, s => s.Contains("Project File version is wrong."));
            Assert.Contains(seen, s => s.Contains("Invarid parameter in Setup Param."));
        }

        [Fact]
        public void Closing_AsksToSaveChangedList()
        {
            string file = Dir("closing.xml");
            List<string> seen = WithCaptureWindow(cm =>
            {
                cm.m_SelectFileName = file;
                // A row added after the file was named leaves the list changed, so closing the
                // window asks to save it. The answer Yes to every window saves the list to
                // closing.xml.
                AddRow(cm, "unsaved", "00:00:01:00", "00:00:02:00");
            }, f => DialogResult.Yes);
            Assert.Contains(seen, s => s.Contains("The project list has changed. Save it?"));
            // The unsaved row reached the file.
            Assert.Contains("unsaved.avi", File.ReadAllText(file));
        }
    }
}

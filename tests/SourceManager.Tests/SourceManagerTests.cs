/*
 * Drives the Source Manager window the way a user would and checks what it shows and what it
 * writes to disk. Each test opens the main window or a prepared source list, then invokes the
 * window's own handlers by name. Modal dialogs raised along the way are answered by ModalWatcher,
 * and tests assert on the dialog texts it collects. Results are read back from the window's
 * labels, its lists and its panels, and from the .sinf, .psc and .pdp files and job lists that the
 * manager writes. Later tests build on a saved source and a finished preprocess run, so the run
 * happens before any customizing step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;
using HybridEncoder;
using TestShared;
using Xunit;
using MainForm = HybridEncoder.BAEVX1000;
using SM = HybridEncoder.SourceManager;

namespace SourceManager.Tests
{
    /// <summary>The Source Manager's jobs, through the window and its panels as the window joins them.</summary>
    public class SourceManagerTests : Fixture
    {
        [Fact]
        public void SourceButton_OpensManager_NewFolder_AddFiles_SelectShowsFormatAndTimeCodes()
        {
            // The window opens from the main window's Load and Source handlers, not by
            // constructing it, so the title and list file come from the main window's parsed ini.
            MainForm main = Own(new MainForm());
            Click(main, "HybridEncoder_Load");
            Click(main, "button_Source_Click");
            SM sm = Own(Application.OpenForms.OfType<SM>().Single());
            Assert.Equal("Source Manager - " + MainForm.CParseIni.m_Source_List_filename, sm.Text);

            // Exactly one modal dialog, the folder-name prompt, is expected; the new folder then
            // becomes the selected tree node.
            Assert.Single(ModalWatcher.Run(() => Click(sm, "newToolStripMenuItem_Click"), NameDialog("Trial")));
            Assert.Equal("Trial", Tree(sm).SelectedNode.Text);
            ModalWatcher.Run(() => Click(sm, "sourceFile_addToolStripMenuItem_Click"), ModalWatcher.FileDialog(m_AviSD));
            ModalWatcher.Run(() => Click(sm, "sourceFile_addToolStripMenuItem_Click"), ModalWatcher.FileDialog(m_AviHD));
            Select(sm, "Trial");
            ListView list = Field<UsrCtrl_SourceListView>(sm, "usrCtrl_SourceListView1").listView_Source;
            // Files appear in the order they were added, named after their file names without
            // extension.
            Assert.Equal(new[] { "ClipSD", "ClipHD" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

            Assert.Empty(Select(sm, "ClipSD"));
            Assert.Equal("720 x 480", Field<Label>(sm, "label_VideoFormat").Text);
            Assert.Equal("00:00:00:00", Field<Label>(sm, "label_StartTimeCode").Text);
            Assert.Equal("00:00:10:00", Field<Label>(sm, "label_EndTimeCode").Text);
            // The SD clip holds 300 frames at 29.97, which is 10 s and ends at 00:00:10:00. The
            // count shows the last frame index, 299, and not the number of frames.
            Assert.Equal("299", Field<Label>(sm, "label_TotalFrameCount").Text);
        }

        [Fact]
        public void Select_A2997AviOf450Frames_ShowsItsLastFrame()
        {
            // 450 frames at 29.97 are 15.015 s: a frame period cut to whole 100 ns made them 449
            WriteList("Trial", "Clip450", MakeAvi(Tmp("Clip450.avi"), 720, 480, 1001, 30000, 450));
            SM sm = OpenManager();
            Assert.Empty(Select(sm, "Clip450"));
            Assert.Equal("00:00:15:00", Field<Label>(sm, "label_EndTimeCode").Text);
            // Frame 449 is the last index of 450 frames; the end time code rounds to the whole 15
            // s.
            Assert.Equal("449", Field<Label>(sm, "label_TotalFrameCount").Text);
        }

        [Fact]
        public void SourceInformation_EditAndSave_WritesSinfAndShowsIt()
        {
            WriteList("Trial", "ClipSD", m_AviSD, "ClipHD", m_AviHD);
            SM sm = OpenManager();
            Select(sm, "ClipSD");
            UsrCtrl_SourceInformation info = Info(sm);
            // With no .sinf saved yet, the frame-rate box starts from the media, 59.94i for the SD
            // clip.
            Assert.Equal("59.94i", info.comboBox_FrameRate.Text);
            info.textBox_StartTC.Text = "01:00:00:00";
            info.textBox_EndTC.Text = "01:00:08:00";
            info.textBox_Memo.Text = "first reel";
            // A valid save raises no dialog.
            Assert.Empty(ModalWatcher.Run(() => info.button_Save.PerformClick()));

            ParseSinfXml sinf = new ParseSinfXml();
            Assert.True(sinf.ReadSinfXml(SourceFile("ClipSD", ".sinf")));
            // Format and rate are stored as the numbers 0 and 3, while the list row below shows
            // them as text.
            Assert.Equal(new object[] { "ClipSD", m_AviSD, "01:00:00:00", "01:00:08:00", 0, 3, "first reel" },
                new object[] { sinf.m_ContentName, sinf.m_SourceFileName, sinf.m_StartTimeCode, sinf.m_EndTimeCode, sinf.m_VideoFormat, sinf.m_FrameRate, sinf.m_Memo });
            Assert.Equal("01:00:00:00", Field<Label>(sm, "label_StartTimeCode").Text);
            // From 01:00:00:00 to 01:00:08:00 is 8 s, which is 240 frames at 30 per time-code
            // second, so the last index is 239.
            Assert.Equal("239", Field<Label>(sm, "label_TotalFrameCount").Text);
            ListViewItem row = Field<UsrCtrl_SourceListView>(sm, "usrCtrl_SourceListView1").listView_Source.Items[0];
            Assert.Equal(new[] { "ClipSD", "720 x 480", "59.94i NDF", "01:00:00:00", "01:00:08:00", "00:00:08:00" },
                row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(6).Select(c => c.Text));
            // An end before the start is refused and nothing is written.
            info.textBox_EndTC.Text = "00:59:00:00";
            // The refused save raises one dialog, and the file read back still holds the earlier
            // end time code.
            Assert.Single(ModalWatcher.Run(() => info.button_Save.PerformClick()));
            Assert.True(sinf.ReadSinfXml(SourceFile("ClipSD", ".sinf")));
            Assert.Equal("01:00:08:00", sinf.m_EndTimeCode);
        }

        [Fact]
        public void Preprocess_Run_FillsCustomizeTab_EntryPutsJobInList()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            // The customize tab stays disabled until a preprocess run has produced results.
            Assert.False(Field<CustomTabControl>(sm, "tabControl_Preprocess").TabPages[1].Enabled);
            // An access point of the source (from its capture) goes to the run.
            ParseSinfXml sinf = new ParseSinfXml();
            sinf.ReadSinfXml(SourceFile("ClipSD", ".sinf"));
            sinf.m_NumOfAccessPoint = 1;
            sinf.m_WriteAccessPoint = new[] { 60 };
            sinf.WriteSinfXml(SourceFile("ClipSD", ".sinf"));
            // The run finishes without any dialog and leaves both a .psc and a .pdp beside the
            // source.
            Assert.Empty(RunPreprocess(sm));
            Assert.True(File.Exists(SourceFile("ClipSD", ".psc")) && File.Exists(SourceFile("ClipSD", ".pdp")));
            CustomTabControl tabs = Field<CustomTabControl>(sm, "tabControl_Preprocess");
            Assert.True(tabs.TabPages[1].Enabled);
            Assert.Equal(1, tabs.SelectedIndex);
            UsrCtrl_PreprocessInformation pi = Custom(sm);
            // Two points are detected: frame 0 and the access point at frame 60, whose record
            // below carries flag 1.
            Assert.Equal("2", Field<TextBox>(pi, "textBox_NumOfDetectedPoints").Text);
            Assert.Equal(new uint[] { 1, 0x2000 }, new[] { ReadPsc(SourceFile("ClipSD", ".psc"))[60] }.SelectMany(r => new[] { r.DivisionPointFlag, r.DetectionPoint }));
            Assert.True(Field<Button>(pi, "button_Pulldown").Enabled && Field<Button>(pi, "button_SceneChange").Enabled);
            // Moving the cursor to frame 7 updates the pulldown-pattern box for that frame.
            Cursor(pi, 7);
            Assert.Equal("BC", Field<TextBox>(pi, "textBox_PulldownPattern").Text);

            // Entry shows one confirmation and adds a single job covering frames 0 to 300 at 720 x
            // 480, with pulldown mode 1.
            Assert.Single(ModalWatcher.Run(() => Click(sm, "entryToolStripMenuItem_Click")));
            ParsePreprocessJobList jobs = new ParsePreprocessJobList();
            Assert.True(jobs.ReadjobListFile(MainForm.CParseIni.m_Preprocess_Job_List_filename));
            ParsePreprocessJobList.PreprocessJobListData job = jobs.JobListDataList.Single();
            Assert.Equal(new object[] { "ClipSD", m_AviSD, 720, 480, 0UL, 300UL, 1 },
                new object[] { job.m_ContentName, job.m_InputMediaFileName, job.m_iWidth, job.m_iHeight, job.m_lAbsStartFramePos, job.m_lAbsEndFramePos, job.m_iPulldownMode });
        }

        [Fact]
        public void Customize_SetAndDeleteMarks_UndoRedo_Update_FileHoldsTheChange()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            RunPreprocess(sm);
            UsrCtrl_PreprocessInformation pi = Custom(sm);
            // Marks are set at 10 and 15 and saved. Then 15 is deleted and 20 is set, and undo
            // followed by redo restores the mark at 20 before the second update.
            Cursor(pi, 10);
            Click(pi, "manualsetToolStripMenuItem_Click");
            Cursor(pi, 15);
            Click(pi, "manualsetToolStripMenuItem_Click");
            Assert.Single(ModalWatcher.Run(() => Click(pi, "button_Update_Click")));
            Cursor(pi, 15);
            Click(pi, "deleteToolStripMenuItem_Click");
            Cursor(pi, 20);
            Click(pi, "manualsetToolStripMenuItem_Click");
            Click(pi, "button_Undo_Click");
            Click(pi, "button_Redo_Click");
            Assert.Single(ModalWatcher.Run(() => Click(pi, "button_Update_Click")));

            List<CallPPMController.DTC_SceneChange_Record> psc = ReadPsc(SourceFile("ClipSD", ".psc"));
            Assert.Equal(300, psc.Count);
            // The expected flags are 1 at frame 0, 3 at the manual marks 10 and 20, and 0 at the
            // deleted 15. That gives three nonzero records in all.
            Assert.Equal(new uint[] { 1, 3, 0, 3 }, new[] { 0, 10, 15, 20 }.Select(f => psc[f].DivisionPointFlag));
            Assert.Equal(3, psc.Count(r => r.DivisionPointFlag != 0));
            // The detected count stays at 1, the same as the single flag-1 record at frame 0, so
            // manual marks do not add to it.
            Assert.Equal("1", Field<TextBox>(pi, "textBox_NumOfDetectedPoints").Text);
        }

        [Fact]
        public void DataMenu_ExportSceneChange_ImportIntoOtherSource_PulldownExportImport()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            RunPreprocess(sm);
            UsrCtrl_PreprocessInformation pi = Custom(sm);
            // A manual mark at frame 30 is saved, so the exported .psc carries it to the other
            // source.
            Cursor(pi, 30);
            Click(pi, "manualsetToolStripMenuItem_Click");
            ModalWatcher.Run(() => Click(pi, "button_Update_Click"));
            string psc = Tmp("export.psc"), pdp = Tmp("export.pdp");
            ModalWatcher.Run(() => Click(sm, "SCexportToolStripMenuItem_Click"), ModalWatcher.FileDialog(psc));
            ModalWatcher.Run(() => Click(sm, "PDexportToolStripMenuItem1_Click"), ModalWatcher.FileDialog(pdp));

            Select(sm, "ClipHD");
            // ClipHD's information is saved before anything is imported, which gives it its own
            // .sinf.
            Assert.Empty(ModalWatcher.Run(() => Info(sm).button_Save.PerformClick()));
            Assert.Single(ModalWatcher.Run(() => Click(sm, "SCimportToolStripMenuItem_Click"), ModalWatcher.FileDialog(psc)));
            Assert.Equal(3u, ReadPsc(SourceFile("ClipHD", ".psc"))[30].DivisionPointFlag);
            // The same customize panel now shows ClipHD, and its count of 1 reflects that the
            // imported frame-30 mark has flag 3.
            Assert.Equal("1", Field<TextBox>(pi, "textBox_NumOfDetectedPoints").Text);
            Assert.Single(ModalWatcher.Run(() => Click(sm, "PDimportToolStripMenuItem1_Click"), ModalWatcher.FileDialog(pdp)));
            // These are the first six pulldown values exported from ClipSD after its run, copied
            // unchanged into ClipHD's .pdp.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 1 }, ReadPdp(SourceFile("ClipHD", ".pdp"), 6));
            // With no scene-change data of its own, export has nothing to give.
            Select(sm, "ClipSD");
            File.Delete(SourceFile("ClipSD", ".psc"));
            // Only the last dialog collected is checked for the error code.
            Assert.Contains("ER_14005", ModalWatcher.Run(() => Click(sm, "SCexportToolStripMenuItem_Click"), ModalWatcher.FileDialog(Tmp("none.psc"))).Last());
        }

        [Fact]
        public void Transport_PlayPauseFastForwardStepsTopEndAndTrackBar_MoveThePreview()
        {
            SM sm = ManagerWithSavedSource("ClipSD", "01:00:00:00", "01:00:10:00");
            // Opening with a saved source initializes the decoder, so the transport buttons have
            // something to drive.
            Assert.True(sm.CDecodeManager.m_bDecInit);
            // Play plays at speed 10, a second click pauses; fast forward plays at 20.
            Click(sm, "button_Play_Click");
            Assert.True(Field<bool>(sm, "bPlay"));
            Assert.Equal(10, sm.CDecodeManager.m_PlaySpeed);
            Click(sm, "button_Play_Click");
            Assert.False(Field<bool>(sm, "bPlay"));
            Click(sm, "button_FF_Click");
            Assert.True(Field<bool>(sm, "bPlay"));
            Assert.Equal(20, sm.CDecodeManager.m_PlaySpeed);
            Click(sm, "button_StepForward_Click");
            Click(sm, "button_StepForward_Click");
            // The labels update on the timer tick, which is why every move is followed by a tick
            // before it is checked.
            Click(sm, "timer1_Tick");
            // Two single steps from frame 0 give frame 2, and time code 01:00:00:02 from the saved
            // start.
            Assert.Equal("2", Field<Label>(sm, "label_CurrentFrameCount").Text);
            Assert.Equal("01:00:00:02", Field<Label>(sm, "label_CurrentTimeCode").Text);
            Click(sm, "button_End_Click");
            Click(sm, "timer1_Tick");
            Assert.Equal(299, Field<TrackBar>(sm, "trackBar1").Value);
            // At the last frame, 299, fast forward is disabled.
            Assert.False(Field<Button>(sm, "button_FF").Enabled);
            Click(sm, "button_Top_Click");
            Click(sm, "button_Step_Back_Click");
            Click(sm, "timer1_Tick");
            // Stepping back from the top keeps the frame at 0.
            Assert.Equal("0", Field<Label>(sm, "label_CurrentFrameCount").Text);
            Field<TrackBar>(sm, "trackBar1").Value = 120;
            Click(sm, "trackBar1_Scroll");
            Call(sm, "SourceManager_KeyDown", null, new KeyEventArgs(Keys.F2));
            Click(sm, "timer1_Tick");
            // 01:00:04:01 is 121 frames past 01:00:00:00 at 30 per time-code second. That is one
            // past the track bar's 120, after the F2 key.
            Assert.Equal("01:00:04:01", Field<Label>(sm, "label_CurrentTimeCode").Text);
        }

        [Fact]
        public void Overview_ShowsTheSourceTimesInPlaceOfTheInformation()
        {
            SM sm = ManagerWithSavedSource("ClipSD", "01:00:00:00", "01:00:10:00");
            RunPreprocess(sm);
            Click(Custom(sm), "button_Overview_Click");
            UsrCtrl_Overview ov = Field<UsrCtrl_Overview>(sm, "overviewControl1");
            Assert.True(ov.Visible);
            // The overview takes the information panel's place, and closing it brings the panel
            // back.
            Assert.False(Info(sm).Visible);
            // The duration is the difference between the saved start and end time codes.
            Assert.Equal(new[] { "01:00:00:00", "01:00:10:00", "00:00:10:00" },
                new[] { "textBox_StartTC", "textBox_EndTC", "textBox_Duration" }.Select(n => Field<TextBox>(ov, n).Text));
            Click(ov, "button_Close_Click");
            Assert.True(Info(sm).Visible);
        }

        [Fact]
        public void Close_SavesListAndBackup_RefusedWhilePreprocessRuns()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            Select(sm, "Trial");
            // The folder is renamed while it is selected; the rename must reach both the list and
            // its backup on close.
            ModalWatcher.Run(() => Click(sm, "modifyToolStripMenuItem_Click"), NameDialog("Reel 1"));
            Select(sm, "ClipSD");
            Click(sm, "toolStripButton_Preprocess_Click");

            List<string> seen = ModalWatcher.Run(() =>
            {
                Prep(sm).button_Run.PerformClick();
                sm.Close();
                // Close is attempted while the run is in progress. The wait then lasts until the
                // run button is enabled again, which shows the run has ended.
                Assert.True(ModalWatcher.WaitFor(() => Prep(sm).button_Run.Enabled));
            });
            // Closing during the run is refused with a single error dialog, and the window stays
            // open.
            Assert.Contains("ER_14001", seen.Single());
            Assert.True(sm.Visible);

            bool closed = false;
            sm.WindowCloseEvent += delegate { closed = true; };
            // The second close, once the run is done, shows one dialog and raises
            // WindowCloseEvent.
            Assert.Single(ModalWatcher.Run(() => sm.Close()));
            Assert.True(closed);
            string list = MainForm.CSystemInfo_Class.m_Source_List_filename;
            // The backup path is the list path with "_bak" added to its base name; both files must
            // hold the renamed folder.
            foreach (string file in new[] { list, list.Replace("BAEVX1000_SourceList", "BAEVX1000_SourceList_bak") })
            {
                ParseSourceList read = new ParseSourceList();
                Assert.True(read.Read(file));
                Assert.Equal("Reel 1", read.m_FolderList.Single().m_Name);
            }
        }

        [Fact]
        public void FileList_LeavesOutSourceWhoseMediaIsGone()
        {
            WriteList("Trial", "ClipSD", m_AviSD, "Gone", Tmp("gone.avi"), "ClipHD", m_AviHD);
            SM sm = OpenManager();
            Select(sm, "Trial");
            ListView list = Field<UsrCtrl_SourceListView>(sm, "usrCtrl_SourceListView1").listView_Source;
            // "Gone" names a file that was never created, so its entry is left out and the order
            // of the others is kept.
            Assert.Equal(new[] { "ClipSD", "ClipHD" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // ClipSD has no saved information, so its columns show "-", and its size shows 00KB.
            Assert.Equal(new[] { "-", "-", "-", "-", "-", "00KB" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(c => c.Text));
        }

        [Fact]
        public void PulldownPatternWindow_MakesThePatternFile_EditsAndUpdatesIt()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            Click(sm, "toolStripButton_Preprocess_Click");
            Assert.True(Prep(sm).button_PulldownPattern.Enabled);
            List<string> seen = ModalWatcher.Run(() => Prep(sm).button_PulldownPattern.PerformClick(), f =>
            {
                // Only the pattern window is handled here; any other dialog is answered OK.
                if (!(f is GeneratePulldownPattern)) return DialogResult.OK;
                // Before any edit, the .pdp made for the window starts with zeros.
                Assert.Equal(new[] { 0, 0, 0 }, ReadPdp(SourceFile("ClipSD", ".pdp"), 3));
                // The selected range runs from frame 2 up to 12, and the pattern is filled over
                // frames 2 through 11.
                Call(f, "Pulldown_SetSelectedRange", new System.Drawing.Point(2, 0), new System.Drawing.Point(12, 0));
                Click(f, "Pattern3_ToolStripMenuItem_Click");
                // Its confirmation is answered OK by this watcher or the outer one.
                ModalWatcher.Run(() => Click(f, "button_Update_Click"), g => g is GeneratePulldownPattern ? DialogResult.None : DialogResult.OK);
                Click(f, "button_OK_Click");
                // Returning None leaves the window to close through its own OK handler.
                return DialogResult.None;
            });
            Assert.StartsWith("Generate Pulldown Pattern", seen[0]);
            // Frames 0, 1 and 12 stay 0. Frames 2 to 11 hold pattern 3, which starts at 3 and
            // cycles 3, 4, 5, 1, 2.
            Assert.Equal(new[] { 0, 0, 3, 4, 5, 1, 2, 3, 4, 5, 1, 2, 0 }, ReadPdp(SourceFile("ClipSD", ".pdp"), 13));
        }
    }
}

/*
 * Drives the encoding manager, the review window and their dialogs by calling private handlers
 * through reflection, as a user would. Most tests go through `OpenedProject`: the fixture builds a
 * project and a fake encode, the review opens, and its first angle unit is selected with no
 * message shown. After that the test clicks one handler and checks the files it writes or the
 * controls it changes. `ModalWatcher.Run` wraps each action that may open a window; its optional
 * lambda answers those windows, and it returns what they showed. Programs the review starts are
 * ended through /proc by `EndStartedPrograms`. `Dispose` closes every form after each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;
using CustomizeClassLib;
using HybridEncoder;
using Main = HybridEncoder.BAEVX1000;
using TestShared;
using Xunit;
using static Encode.Tests.EncodeFixture;

namespace Encode.Tests
{
    /// <summary>
    /// The class fixture is created once for all tests here, so every test uses its own content
    /// name to keep its files apart.
    /// </summary>
    public class EncodeTests : IClassFixture<EncodeFixture>, IDisposable
    {
        private readonly EncodeFixture fx;

        public EncodeTests(EncodeFixture fixture)
        {
            fx = fixture;
        }

        /// <summary>
        /// Runs after each test, closing whatever forms are still open, even when the test failed
        /// midway.
        /// </summary>
        public void Dispose()
        {
            // Every test leaves its windows closed.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Review windows are closed under `ModalWatcher.Run`, as any action here that may
                // open a window is.
                if (f is CustomizeReview) ModalWatcher.Run(() => f.Close());
                else f.Close();
            }
            // Waits up to 5000 ms for the closes to take effect, so the next test starts with no
            // forms open.
            ModalWatcher.WaitFor(() => Application.OpenForms.Count == 0, 5000);
        }

        private static CustomizeReview OpenReview(string vencFile)
        {
            // The review is built from a freshly read `ParseVencXml` plus the file name it came
            // from.
            ParseVencXml venc = new ParseVencXml();
            venc.ReadVencXml(vencFile);
            CustomizeReview cr = new CustomizeReview(venc, vencFile);
            cr.Show();
            // The tree fills after `Show` returns, so the wait is needed before any node is
            // touched.
            Assert.True(ModalWatcher.WaitFor(() => Tree(cr).Nodes.Count > 0));
            return cr;
        }

        private static TreeView Tree(CustomizeReview cr)
        {
            // The tree sits inside the private `UserTreeView` control, so two reflection steps are
            // needed.
            return Get<TreeView>(Get<UserTreeView>(cr, "userTreeView1"), "treeView_Project");
        }

        private static ReviewControl Review(CustomizeReview cr)
        {
            return Get<ReviewControl>(cr, "reviewControl1");
        }

        /// <summary>Selects a tree node (block, or its first angle unit) and returns the windows it showed.</summary>
        private static List<string> Select(CustomizeReview cr, bool angleUnit = true)
        {
            // `Nodes[0]` is the top node and its first child is the first video block; an angle
            // unit is a child of a block.
            TreeNode block = Tree(cr).Nodes[0].Nodes[0];
            return ModalWatcher.Run(() => Tree(cr).SelectedNode = angleUnit ? block.Nodes[0] : block);
        }

        private string OpenedProject(out CustomizeReview cr, string content)
        {
            string venc = fx.MakeProject(content);
            MakeEncoded(venc);
            cr = OpenReview(venc);
            // An empty list means selecting the angle unit loaded it without any message box.
            Assert.Empty(Select(cr));
            return venc;
        }

        private static string CustFile(string venc)
        {
            ParseVencXml v = new ParseVencXml();
            v.ReadVencXml(venc);
            // The user jump list lives in the inter path, next to CSInfo_*.bin, EncParam.xml and
            // <content>.lst.
            return Unix(v.GetInterPathFullName()) + "/JumpItemListCust.xml";
        }

        private static List<ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData> CustItems(string venc)
        {
            ParseJumpList list = new ParseJumpList();
            // A missing or unreadable file makes the test fail here instead of returning stale
            // items.
            Assert.True(list.ReadJumpItemList(CustFile(venc)));
            return list.m_VideoBlockDataList[0].m_AngleUnitDataList[0].m_JumpItemDataList;
        }

        /// <summary>Opens the encoding manager as the user does: the main window's Encode button.</summary>
        private static ProjectManager OpenManager(Main main)
        {
            // The handler must show no window, and then exactly one `ProjectManager` may be open.
            Assert.Empty(ModalWatcher.Run(() => Click(main, "button_Movie_Click")));
            return Application.OpenForms.OfType<ProjectManager>().Single();
        }

        private static List<ListViewItem> Projects(ProjectManager pm)
        {
            return Get<ListView>(pm, "listView_Project").Items.Cast<ListViewItem>().ToList();
        }

        /// <summary>Answers Mono's Open dialog with a path and the Project Editor with OK.</summary>
        private static Func<Form, DialogResult> NewProject(string path)
        {
            return f =>
            {
                if (f is ProjectEditor)
                {
                    // The editor is accepted by calling its OK handler; returning `None` leaves
                    // its closing to that handler.
                    Call(f, "button_OK_Click", f, EventArgs.Empty);
                    return DialogResult.None;
                }
                return ModalWatcher.FileDialog(path)(f);
            };
        }

        [Fact]
        public void EncodingManager_NewListsTheProject_CustomizeOpensReview_CloseRaisesEvent()
        {
            using (Main main = new Main())
            {
                ProjectManager pm = OpenManager(main);
                // While the manager is open the main window's Encode button stays disabled, and
                // closing the manager enables it again.
                Assert.False(Get<Button>(main, "button_Movie").Enabled);
                string sinf = fx.MakeSinf("NewMovie");
                // The new project is made from a .sinf through the Open dialog and the Project
                // Editor, then listed and selected under its content name.
                ModalWatcher.Run(() => Click(pm, "button_New_Click"), NewProject(sinf));
                Assert.True(Projects(pm).Single(i => i.Text == "NewMovie").Selected);

                Click(pm, "button_Customize_Click");
                CustomizeReview cr = Application.OpenForms.OfType<CustomizeReview>().Single();
                Assert.Contains("[NewMovie]", cr.Text);
                Assert.True(ModalWatcher.WaitFor(() => Tree(cr).Nodes.Count > 0));

                pm.Close();
                Assert.True(Get<Button>(main, "button_Movie").Enabled);
            }
        }

        [Fact]
        public void Review_TreeShowsBlockAndAngleUnit_SelectLoadsIt_TransportMovesTimeCode()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Review1");
            Assert.Equal("VideoBlock 1", Tree(cr).Nodes[0].Nodes[0].Text);
            Assert.Equal("AngleUnit 1", Tree(cr).Nodes[0].Nodes[0].Nodes[0].Text);
            ReviewControl rc = Review(cr);
            // The angle unit's stream is the one `MakeEncoded` wrote; 240 frames give a stop
            // position of 239, the last frame index.
            Assert.EndsWith("Review100101.bsf", Unix(rc.CDecodeInformationDataList.Single().m_DecoderSoureFile));
            Assert.Equal(239, rc.CDecodeInformationDataList[0].m_SourceStopPos);
            Assert.Equal("01:00:00:00", rc.m_label_CurrentTimeCode.Text);

            Action<Keys> key = k => Call(cr, "CustomizeReview_KeyDown", cr, new KeyEventArgs(k));
            key(Keys.End);
            // End goes to frame 239, which is 9×24 + 23, so 01:00:09:23.
            Assert.Equal("01:00:09:23", rc.m_label_CurrentTimeCode.Text);
            key(Keys.F1);
            // F1 steps back one frame, to 238.
            Assert.Equal("01:00:09:22", rc.m_label_CurrentTimeCode.Text);
            key(Keys.Home);
            Assert.Equal("0", rc.m_label_CurrentFrame.Text);
            key(Keys.Control | Keys.P);
            // The first Ctrl+P plays, so the time code leaves frame 0; the second pauses.
            Assert.True(ModalWatcher.WaitFor(() => rc.m_label_CurrentTimeCode.Text != "01:00:00:00"));
            key(Keys.Control | Keys.P);
            Assert.Equal(CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Pause, rc.m_GetDecoderStatus);

            // The graph read the stream: an I picture every 15 frames.
            CustomizeGraph graph = Get<CustomizeGraph>(cr, "customizeGraph1");
            Assert.Equal(15, graph.GetIFramePosition(true, 0));
            // One data size per frame.
            Assert.Equal(240, graph.customizeInfo1.DataSizeArrayData.Count);
        }

        [Fact]
        public void Review_AfterLoading_ShowsTheBitRateOfFrame0()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Rate0");
            // Frame 0, an I picture, as the graph read it from the stream; 24 frames a second
            int size = (int)Get<CustomizeGraph>(cr, "customizeGraph1").customizeInfo1.DataSizeArrayData[0];
            // Bit rate = bytes × 8 × 24 / 10^6, with two decimals; for example 405 bytes gives
            // 0.07776, shown as "0.08".
            Assert.Equal((size * 8 * 24 / 1000000.0).ToString("#0.00"), Review(cr).label_CurrentBitRate_Value.Text);
            Assert.Equal(size.ToString("###,##0"), Review(cr).label_CurrentDataSize_Value.Text);
        }

        [Fact]
        public void Jumps_ByTimeCode_ByJumpListRow_ToTheNextIFrame()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Jumps");
            ReviewControl rc = Review(cr);
            JumpControl jump = Get<JumpControl>(cr, "jumpControl1");
            // 01:00:03:12 is 3×24 + 12 = 84 frames after the start.
            jump.SetJumpTimeCode("01:00:03:12");
            jump.m_Button_Jump.PerformClick();
            Assert.Equal("84", rc.m_label_CurrentFrame.Text);

            ListView list = Get<ListView>(cr, "listView_JumpList");
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "01:00:05:00").Selected = true;
            // A double-click on a jump list row jumps to that row's time code, here frame 120.
            Click(cr, "listView_JumpList_DoubleClick");
            Assert.Equal("01:00:05:00", rc.m_label_CurrentTimeCode.Text);

            CustomizeGraph graph = Get<CustomizeGraph>(cr, "customizeGraph1");
            Call(cr, "CustomizeReview_KeyDown", cr, new KeyEventArgs(Keys.Control | Keys.Right));
            Assert.Equal("01:00:05:15", graph.m_CurrentTimeCode);   // frame 135
        }

        [Fact]
        public void ResultView_SwitchesTheRendererToTheWindow_BackWhenTheViewerHasEnded()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Result");
            ReviewControl.SettingData setting = new ReviewControl.SettingData();
            ToolStripMenuItem renderer = Get<ToolStripMenuItem>(cr, "settingRendererToolStripMenuItem");
            // The Result View button switches the renderer to `DEC_WINDOW` and disables the
            // renderer menu while the viewer runs.
            ModalWatcher.Run(() => Click(cr, "toolStripButtonVisultView_Click"));
            // The viewer it started is ended here, so the window can notice that it has gone.
            EndStartedPrograms();
            Review(cr).GetRendererInfo(ref setting);
            Assert.Equal(CDCHEUnifiedDecodersLib.CDCDecAssembleDeviceEnum.DEC_WINDOW, setting.m_iAssembedDevice);
            Assert.False(renderer.Enabled);

            // The decoder stands paused, so the output stays on the window; the menu comes back.
            Assert.True(ModalWatcher.WaitFor(() => { Click(cr, "CustomizeReview_Activated"); return renderer.Enabled; }));
        }

        [Fact]
        public void JumpList_MarkIsSavedEditedAndDeleted()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Marks");
            ReviewControl rc = Review(cr);
            // Frame 48 is 2 s at 24, so the mark's time code is 01:00:02:00.
            rc.JumpPosition(48);
            ModalWatcher.Run(() => rc.button_Mark.PerformClick());
            // A mark is saved at once to the user jump list as classification 10.
            var mark = CustItems(venc).Single();
            Assert.Equal(10, mark.m_iClassification);
            Assert.Equal("01:00:02:00", mark.m_Time_code);
            Assert.Equal(48, mark.m_iOffset_frame);

            ListView list = Get<ListView>(cr, "listView_JumpList");
            ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "01:00:02:00");
            list.SelectedItems.Clear();
            row.Selected = true;
            // The edit dialog's memo is set and OK pressed; the memo must reach the file without
            // any save step.
            ModalWatcher.Run(() => Click(cr, "editToolStripMenuItem_Click"), f =>
            {
                Get<TextBox>(f, "textBox_Memo").Text = "scene 2";
                Call(f, "button_OK_Click", f, EventArgs.Empty);
                return DialogResult.None;
            });
            Assert.Equal("scene 2", CustItems(venc).Single().m_Memo);
            // Sorted by classification, the mark's row comes last and still deletes its own mark.
            Call(cr, "listView_JumpList_ColumnClick", list, new ColumnClickEventArgs(1));

            row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "01:00:02:00");
            list.SelectedItems.Clear();
            row.Selected = true;
            ModalWatcher.Run(() => Click(cr, "deleteToolStripMenuItem_Click"));
            // Deleting the row removes the mark from both the file and the list.
            Assert.Empty(CustItems(venc));
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "01:00:02:00");
        }

        [Fact]
        public void CustomizeData_ExportWritesAFile_ImportReadsItBack()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "CSData");
            string exported = Path.Combine(fx.Root, "export.bin");
            // The name is "CSInfo_" plus the block's "00101" name part, in the inter folder.
            string cs = Unix(new FileInfo(CustFile(venc)).DirectoryName) + "/CSInfo_00101.bin";
            File.WriteAllText(cs, "customized");
            // Export copies this file byte for byte to the chosen path.
            ModalWatcher.Run(() => Click(cr, "exportFileToolStripMenuItem_Click"), ModalWatcher.FileDialog(exported));
            Assert.Equal("customized", File.ReadAllText(exported));

            File.WriteAllText(exported, "edited elsewhere");
            List<string> shown = ModalWatcher.Run(() => Click(cr, "importFileToolStripMenuItem_Click"), ModalWatcher.FileDialog(exported));
            Assert.Equal("edited elsewhere", File.ReadAllText(cs));
            // Import overwrites the CSInfo file in place and reports no "could not" message.
            Assert.DoesNotContain(shown, s => s.Contains("could not"));
        }

        [Fact]
        public void VisualView_RegistersOneTask()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Visual");
            CustomizeGraph graph = Get<CustomizeGraph>(cr, "customizeGraph1");
            // The graph's range, here 24 to 72, is what is registered.
            graph.m_StartTimeCode = "01:00:01:00";
            graph.m_EndTimeCode = "01:00:03:00";
            int before = Main.m_MixSv.NumOfTasks;
            Assert.Empty(ModalWatcher.Run(() => Call(cr, "customizeGraph1_OnVisultViewRegist", graph)));
            // Exactly one task is added to the shared `m_MixSv`.
            Assert.Equal(before + 1, Main.m_MixSv.NumOfTasks);
        }

        [Fact]
        public void Entry_PutsTheJobInTheJobList_StartsProjectMonitor_ClosesReview()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "EntryJob");
            ModalWatcher.Run(() => Click(cr, "entry_Encode_ToolStripMenuItem_Click"));
            // The review starts the project monitor in Encode mode; ending it also returns its
            // command line.
            List<string> started = EndStartedPrograms();
            Assert.Contains(started, c => c.Contains("ProjectMonitor.exe Encode"));
            ParseJobList jobs = new ParseJobList();
            Assert.True(jobs.ReadjobListFile(Main.CParseIni.m_Job_List_filename));
            ParseJobList.JobListData job = jobs.JobListDataList.Single(j => j.m_VENC_filename == venc);
            Assert.Equal("1", job.m_Process_id);
            // The new job is stored with status "0" and process ID "1" under the project's .venc
            // path.
            Assert.Equal("0", job.m_Status);
            // A successful entry disposes the review.
            Assert.True(ModalWatcher.WaitFor(() => cr.IsDisposed));
        }

        [Fact]
        public void Close_EndsTheWindow()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Closing");
            ModalWatcher.Run(() => cr.Close());
            Assert.True(ModalWatcher.WaitFor(() => cr.IsDisposed));
        }

        [Fact]
        public void ProjectWithoutEncodedFiles_ShowsItsError_NoReview()
        {
            // No `MakeEncoded` here, so the stream and jump lists do not exist.
            CustomizeReview cr = OpenReview(fx.MakeProject("NotEncoded"));
            List<string> shown = Select(cr);
            // Selecting the angle unit reports ER_3004, loads nothing, and leaves the tree usable.
            Assert.Contains(shown, s => s.Contains(ErrorMessage.GetMessageText("ER_3004")));
            Assert.Empty(Review(cr).CDecodeInformationDataList);
            Assert.True(Tree(cr).Enabled);
        }

        /// <summary>
        /// Ends the programs this test process started (Project Monitor, Result View) and waits
        /// until they are gone, so that no later process lookup meets one that is exiting.
        /// </summary>
        private static List<string> EndStartedPrograms()
        {
            // Command lines of the ended programs, each with its NUL separators turned into
            // spaces.
            List<string> started = new List<string>();
            int me = Process.GetCurrentProcess().Id;
            ModalWatcher.WaitFor(() =>
            {
                bool any = false;
                // Reads /proc directly, so this helper needs Linux; only numeric directory names
                // are processes.
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    string stat;
                    if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                    // A process can exit between the listing and the read, so such entries are
                    // skipped.
                    try { stat = File.ReadAllText(Path.Combine(dir, "stat")); } catch (Exception) { continue; }
                    // Fields are taken after the last ')', since the command name inside the
                    // parentheses may itself hold spaces or ')'; in "1234 (mono) S 1000 …", f[0]
                    // is the state "S" and f[1] the parent ID "1000".
                    string[] f = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                    // Only direct children of this process count; zombies are skipped, as they
                    // cannot be killed again.
                    if (f[1] != me.ToString() || f[0] == "Z") continue;
                    any = true;
                    try { started.Add(File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' ')); } catch (Exception) { }
                    try { Process.GetProcessById(pid).Kill(); } catch (Exception) { }
                }
                // The scan repeats until a pass finds no live child, or 5000 ms pass.
                return !any;
            }, 5000);
            // A short pause after the children are gone, before later tests look up processes
            // again.
            System.Threading.Thread.Sleep(200);
            return started;
        }

        [Fact]
        public void CustomizeGraph_WeightAdjustOfTheRange_IsListedAndAllowsEntry()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Weight");
            CustomizeGraph graph = Get<CustomizeGraph>(cr, "customizeGraph1");
            ToolStripMenuItem entry = Get<ToolStripMenuItem>(cr, "entry_Encode_ToolStripMenuItem");
            // The entry menu is disabled first, so the final check proves the weight setting
            // enabled it.
            entry.Enabled = false;
            graph.m_StartTimeCode = "01:00:02:00";
            graph.m_EndTimeCode = "01:00:04:00";
            ModalWatcher.Run(() => Call(graph, "OpenWeightSetting"), f =>
            {
                f.Controls.OfType<NumericUpDown>().Single().Value = 3;
                return DialogResult.OK;
            });
            var item = CustItems(venc).Single();
            // The weight becomes a classification-1 item at frame 48 (the range start), with the
            // value as text and the range as its memo.
            Assert.Equal(new object[] { 1, 48, "3", "01:00:02:00 - 01:00:04:00" }, new object[] { item.m_iClassification, item.m_iOffset_frame, item.m_Value, item.m_Memo });
            ListViewItem row = Get<ListView>(cr, "listView_JumpList").Items.Cast<ListViewItem>().Single(i => i.Text == "01:00:02:00");
            // The row shows the class name and the value with a sign, "+3".
            Assert.Equal(new[] { "Weight Adjust", "+3" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text });
            Assert.True(entry.Enabled);
        }

        [Fact]
        public void CheckPoint_Latest_ThenLatestFileAndOriginalFile()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Check");
            string inter = new FileInfo(CustFile(venc)).DirectoryName;
            File.WriteAllText(Path.Combine(inter, "CSInfo_00101.bin"), "weights 1");
            ModalWatcher.Run(() => Click(cr, "checkPointToolStripMenuItem_Click"), f =>
            {
                ((CheckPoint)f).m_iMode = 0;
                Call(f, "button_OK_Click", f, EventArgs.Empty);
                return DialogResult.None;
            });
            Assert.Equal("weights 1", File.ReadAllText(Path.Combine(inter, "CSInfo_prev.bin")));
            Assert.True(Get<ToolStripMenuItem>(cr, "latestFileToolStripMenuItem").Enabled);

            File.WriteAllText(Path.Combine(inter, "CSInfo_00101.bin"), "weights 2");
            ModalWatcher.Run(() => Click(cr, "latestFileToolStripMenuItem_Click"));
            // "Latest file" copies CSInfo_prev.bin back over the current file.
            Assert.Equal("weights 1", File.ReadAllText(Path.Combine(inter, "CSInfo_00101.bin")));
            ModalWatcher.Run(() => Click(cr, "originalFileToolStripMenuItem_Click"));
            // "Original file" deletes the current CSInfo file.
            Assert.False(File.Exists(Path.Combine(inter, "CSInfo_00101.bin")));
        }

        [Fact]
        public void AutoCustomize_SavesTheBlocksSettingsInEncParam()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Auto");
            ModalWatcher.Run(() => Click(cr, "autoCustomizeToolStripMenuItem_Click"), f =>
            {
                Get<CheckBox>(f, "checkBox_Enable").Checked = true;
                Get<NumericUpDown>(f, "numericUpDown_Num").Value = 7;
                Call(f, "button_OK_Click", f, EventArgs.Empty);
                return DialogResult.None;
            });
            ParseEncParamXml encparam = new ParseEncParamXml();
            Assert.True(encparam.ReadEncParamXml(Path.Combine(new FileInfo(CustFile(venc)).DirectoryName, "EncParam.xml")));
            // The dialog's check box is saved as flag 1 and its number as `m_AutoCustomizeNum`, in
            // the first block of the inter folder's EncParam.xml.
            Assert.Equal(1, encparam.VideoBlock[0].Common.AutoCustomize.m_AutoCustomizeFlag);
            Assert.Equal(7, encparam.VideoBlock[0].Common.AutoCustomize.m_AutoCustomizeNum);
        }

        [Fact]
        public void Retake_SetsTheRangeOnTheGraph()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Retake");
            ModalWatcher.Run(() => Click(cr, "retakeToolStripMenuItem_Click"), f =>
            {
                // Any other window the command opens is answered with OK.
                if (!(f is InputRetakeInformation)) return DialogResult.OK;
                Get<MaskedTextBox>(f, "maskedTextBox_Start").Text = "01:00:02:00";
                Get<MaskedTextBox>(f, "maskedTextBox_End").Text = "01:00:04:00";
                Call(f, "button_OK_Click", f, EventArgs.Empty);
                return DialogResult.None;
            });
            CustomizeGraph graph = Get<CustomizeGraph>(cr, "customizeGraph1");
            // The retake dialog's range becomes the graph's start and end time codes.
            Assert.Equal("01:00:02:00", graph.m_StartTimeCode);
            Assert.Equal("01:00:04:00", graph.m_EndTimeCode);
        }

        [Fact]
        public void JumpListSetting_HidesAClassificationForTheContent()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Setting");
            ModalWatcher.Run(() => Click(cr, "jumpListSettingToolStripMenuItem_Click"), f =>
            {
                // Box 0 is classification 0, which holds every entry the fake encode wrote.
                Get<CheckBox[]>(f, "checkBox_Class")[0].Checked = false;
                Call(f, "button_OK_Click", f, EventArgs.Empty);
                return DialogResult.None;
            });
            ParseJumpListSetting setting = new ParseJumpListSetting();
            Assert.True(setting.Read(Path.Combine(new FileInfo(CustFile(venc)).DirectoryName, "Setting.lst")));
            // The setting is saved per content as Setting.lst, the content name, with character 0
            // now '0'.
            Assert.Equal("01111111111111111111", setting.m_JumpList);
            // The user list is empty and classification 0 is hidden, so no row is left.
            Assert.Empty(Get<ListView>(cr, "listView_JumpList").Items);
        }

        [Fact]
        public void EncodeLog_ShowsTheAngleUnitsEncodedFile()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Log");
            List<string> shown = ModalWatcher.Run(() => Click(cr, "encodeLogToolStripMenuItem_Click"));
            Assert.Contains(shown, s => s.Contains("Encode Log - [Log]"));
        }

        [Fact]
        public void SourceData_SwitchesToTheSourceDecoderAndBack()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Source");
            ReviewControl rc = Review(cr);
            DecodeManager dm = cr.CDecodeManager;
            // Index 1 switches to the source decoder with no message shown; the setup menu is
            // disabled while it is in use.
            Assert.Empty(ModalWatcher.Run(() => rc.comboBox_SelectSource.SelectedIndex = 1));
            Assert.True(rc.bdecMode);
            Assert.True(dm.m_bDecInit);
            Assert.False(Get<ToolStripMenuItem>(cr, "setupToolStripMenuItem").Enabled);
            // Index 0 releases the source decoder and enables setup again.
            ModalWatcher.Run(() => rc.comboBox_SelectSource.SelectedIndex = 0);
            Assert.False(rc.bdecMode);
            Assert.False(dm.m_bDecInit);
            Assert.True(Get<ToolStripMenuItem>(cr, "setupToolStripMenuItem").Enabled);
        }

        [Fact]
        public void FullScreen_ShowsThePictureAlone_F5Returns()
        {
            CustomizeReview cr;
            OpenedProject(out cr, "Full");
            ReviewControl rc = Review(cr);
            Click(cr, "toolStripButton1_Click");
            // Full screen moves the picture panel out of the review control; F5 puts it back.
            Assert.NotSame(rc, rc.m_Panel_View.Parent);
            Call(cr, "CustomizeReview_KeyDown", cr, new KeyEventArgs(Keys.F5));
            Assert.Same(rc, rc.m_Panel_View.Parent);
        }

        // ---- rules ----

        [Fact]
        public void JumpList_MergesBothFiles_SortsByFrame_FlagFirst_DropsAccessPointsAfterKeyFrame_Filters()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Rules");
            string inter = new FileInfo(CustFile(venc)).DirectoryName;
            // Both files are rewritten for block 1, and `SetJumpListData` below rebuilds the list
            // from them.
            WriteJumpList(Path.Combine(inter, "JumpItemList.xml"), 1, new[] {
                Item(0, 120, "01:00:05:00"), Item(16, 60, "01:00:02:12"), Item(0, 0, "01:00:00:00"), Item(15, 10, "01:00:00:10") });
            WriteJumpList(Path.Combine(inter, "JumpItemListCust.xml"), 1, new[] { Item(1, 90, "01:00:03:18", "2"), Item(10, 30, "01:00:01:06") });
            // Classification 1 (Weight Adjust) hidden for this content.
            new ParseJumpListSetting { m_JumpList = "10111111111111111111" }.Write(Path.Combine(inter, "Rules.lst"));
            Call(cr, "SetJumpListData");
            ListView list = Get<ListView>(cr, "listView_JumpList");
            // Frame order, except that the flag (15, frame 10) comes first. The access point at
            // frame 120 lies after the key frame at 60 and is dropped; the weight at 90 is hidden.
            Assert.Equal(new[] { "01:00:00:10", "01:00:00:00", "01:00:01:06", "01:00:02:12" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Flag", "Access Point", "User(Preview)", "Key Frame" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        }

        [Fact]
        public void DecodeInformation_RollEncodeUsesTheSetFile()
        {
            string vencFile = fx.MakeProject("Roll");
            ParseVencXml venc = new ParseVencXml();
            venc.ReadVencXml(vencFile);
            // Job order and status are set and written back before the encode files are made, so
            // the review reads them from the .venc.
            venc.m_JobOrder = 7;
            venc.m_JobStatus = 2;
            venc.WriteVencXml(vencFile);
            MakeEncoded(vencFile);
            MakeEncoded(vencFile, "_SetID01");
            // An .stp file beside the "_SetID01" stream makes the review use that set file.
            File.WriteAllText(EncodedFile(venc, "_SetID01").Replace(".bsf", ".stp"), "");
            CustomizeReview cr = OpenReview(vencFile);
            // Selecting the block itself, with no message shown, gives one decode entry for the
            // set stream.
            Assert.Empty(Select(cr, false));
            DecodeInformationCheck(Review(cr).CDecodeInformationDataList.Single(), "Roll_SetID01.bsf", 239);
        }

        private static void DecodeInformationCheck(ReviewControl.DecodeInformationData d, string tail, long stop)
        {
            Assert.EndsWith(tail, Unix(d.m_DecoderSoureFile));
            // Every decode entry checked here starts at position 0.
            Assert.Equal(0, d.m_ClipStartPos);
            Assert.Equal(stop, d.m_SourceStopPos);
        }

        [Fact]
        public void Entry_ResetsAnExistingJobOfTheProjectInPlace()
        {
            CustomizeReview cr;
            string venc = OpenedProject(out cr, "Again");
            string jobFile = Main.CParseIni.m_Job_List_filename;
            ParseJobList jobs = new ParseJobList();
            jobs.ReadjobListFile(jobFile);
            foreach (string v in new[] { "other.xml", venc })
            {
                // Two finished jobs with status "16", one of them for this project, are written
                // before the entry.
                ParseJobList.JobListData d = new ParseJobList.JobListData { m_Status = "16", m_Process_id = "1", m_VENC_filename = v,
                    m_Registration_time = "2026/01/01", m_Start_time = "a", m_End_time = "b", m_Processing_time = "c" };
                jobs.JobListDataListEncode.Add(new ParseJobList.JobListDataList_List { m_JobListData = d });
            }
            jobs.WritejobListFile(jobFile);
            int count = jobs.JobListDataListEncode.Count;
            ModalWatcher.Run(() => Click(cr, "entry_Encode_ToolStripMenuItem_Click"));
            EndStartedPrograms();

            ParseJobList after = new ParseJobList();
            after.ReadjobListFile(jobFile);
            // The entry adds no job, because the project's existing one is reused.
            Assert.Equal(count, after.JobListDataList.Count);
            ParseJobList.JobListData job = after.JobListDataList.Single(j => j.m_VENC_filename == venc);
            // The project's job goes back to status "0" with process ID "1", and its time fields
            // are reset to "-".
            Assert.Equal(new[] { "0", "1", "-", "-", "-", "-" }, new[] { job.m_Status, job.m_Process_id, job.m_Registration_time, job.m_Start_time, job.m_End_time, job.m_Processing_time });
            // Jobs of other projects keep their status.
            Assert.Equal("16", after.JobListDataList.Single(j => j.m_VENC_filename == "other.xml").m_Status);
        }
    }
}

/*
 * Tests the rules behind the Source Manager's preprocess and list edits, each on a fresh fixture
 * where ClipSD is saved and usually preprocessed. They check how scene-change flags and detection
 * points become overview codes and how set, select and delete go through undo and redo. They also
 * check how a pulldown range picked by time codes takes its pattern, and how tree edits end up in
 * the source list file. Flag and Modes read the tabs' in-memory state, while TimeCodes answers the
 * time-code dialogs from a queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;
using CustomizeClassLib;
using HybridEncoder;
using TestShared;
using Xunit;
using MainForm = HybridEncoder.BAEVX1000;
using SM = HybridEncoder.SourceManager;

namespace SourceManager.Tests
{
    /// <summary>The rules the Source Manager's jobs rest on.</summary>
    public class RuleTests : Fixture
    {
        private static uint Flag(UsrCtrl_PreprocessInformation pi, int frame)
        {
            // Reads the tab's own scene-change list, not the file, so edits show before they are
            // written.
            return Field<PPMCommonClass.SceneChangeInfo>(pi, "CSceneChangeInfo").SceneChangeInfoDataList[frame].m_DivisionPointFlag;
        }

        /// <summary>Answers the time-code dialogs with the given time codes, one after another.</summary>
        private static Func<Form, DialogResult> TimeCodes(Queue<string> tcs)
        {
            return f =>
            {
                if (!(f is InputTC)) return DialogResult.OK;
                // Each InputTC takes the next time code; a further InputTC on an empty queue makes
                // Dequeue throw.
                ModalWatcher.AllControls(f).OfType<TextBox>().Single().Text = tcs.Dequeue();
                Click(f, "button_OK_Click");
                // The dialog's own OK handler has already been called, so None adds no answer of
                // the watcher's.
                return DialogResult.None;
            };
        }

        private static int[] Modes(PictureModeGraph graph, int from, int count)
        {
            int[] modes = Field<int[]>(graph, "m_Modes");
            // Frames past the end of m_Modes read as -1, so a range reaching beyond the array
            // never throws.
            return Enumerable.Range(from, count).Select(f => f < modes.Length ? modes[f] : -1).ToArray();
        }

        [Fact]
        public void Overview_SceneChangeCodes_FromFlagsAndDetection_RefusedPulldownFramesCleared()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            RunPreprocess(sm);
            string psc = SourceFile("ClipSD", ".psc");
            uint n = 0;
            CallPPMController.DTCInitSceneChange();
            // Loads the .psc the preprocess wrote into the DTC records, so the changes below start
            // from it.
            CallPPMController.DTCReadSceneChangeFile(psc, ref n);
            // frame: flag, detection point (frames 5-35 have pattern AA, frame 7 BC)
            uint[,] set = { { 5, 1, 0x100 }, { 10, 1, 0x1000 }, { 15, 1, 0x2000 }, { 20, 2, 0 }, { 25, 3, 0 }, { 30, 0, 0x4000 }, { 35, 1, 0x8000 }, { 7, 3, 0 } };
            for (int i = 0; i < set.GetLength(0); i++)
            {
                CallPPMController.DTC_SceneChange_Record r = new CallPPMController.DTC_SceneChange_Record();
                CallPPMController.DTCGetSceneChangeInfoRecord(set[i, 0], ref r);
                r.DivisionPointFlag = set[i, 1];
                r.DetectionPoint = set[i, 2];
                CallPPMController.DTCSetSceneChangeInfoRecord(set[i, 0], ref r);
            }
            // Written back to the same file, which the overview then reads; frames 0 and 1 keep
            // what the preprocess wrote.
            Assert.Equal(0, CallPPMController.DTCWriteSceneChangeFile(psc, "ClipSD"));

            Click(Custom(sm), "button_Overview_Click");
            PictureModeGraph sc = Field<PictureModeGraph>(Field<UsrCtrl_Overview>(sm, "overviewControl1"), "pictureModeGraph_SC");
            Assert.Equal(new[] { 4, 4, 2, 1, 10, 20, 3, -1, -1, -1 }, new[] { 0, 5, 10, 15, 20, 25, 30, 35, 7, 1 }.Select(f => Modes(sc, f, 1)[0]));
            // The Customize tab counts the detected points of the same codes: 1, 2, 4 and 10.
            Custom(sm).Initialize();
            // Of the codes above, frames 0 and 5 give 4, frame 10 gives 2, frame 15 gives 1 and
            // frame 20 gives 10, so five points are counted.
            Assert.Equal("5", Field<TextBox>(Custom(sm), "textBox_NumOfDetectedPoints").Text);
        }

        [Fact]
        public void SceneChange_SetSelectDelete_UndoRedoRestoreEachFlag_RefusedFramesLeaveNoHistory()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            RunPreprocess(sm);
            UsrCtrl_PreprocessInformation pi = Custom(sm);
            Button undo = Field<Button>(pi, "button_Undo"), redo = Field<Button>(pi, "button_Redo");

            Cursor(pi, 12);     // BC: no division point there
            // Each refused set shows one error and adds nothing to the history, so Undo stays
            // disabled.
            Assert.Contains("ER_21002", ModalWatcher.Run(() => Click(pi, "manualsetToolStripMenuItem_Click")).Single());
            Cursor(pi, 0);      // already a scene change
            Assert.Contains("ER_21003", ModalWatcher.Run(() => Click(pi, "manualsetToolStripMenuItem_Click")).Single());
            Assert.False(undo.Enabled);

            Cursor(pi, 10);
            // Flags at frames 0 and 10 go from {1, 0} to {1, 3}, then {2, 3}, then {2, 0} over
            // these three edits.
            Click(pi, "manualsetToolStripMenuItem_Click");
            Cursor(pi, 0);
            Click(pi, "selectToolStripMenuItem_Click");
            Cursor(pi, 10);
            Click(pi, "deleteToolStripMenuItem_Click");
            Assert.Equal(new uint[] { 2, 0 }, new[] { Flag(pi, 0), Flag(pi, 10) });

            var states = new List<uint[]>();
            while (undo.Enabled)
            {
                // Each undo steps back one edit, so the states come out newest first.
                Click(pi, "button_Undo_Click");
                states.Add(new[] { Flag(pi, 0), Flag(pi, 10) });
            }
            Assert.Equal(new[] { new uint[] { 2, 3 }, new uint[] { 1, 3 }, new uint[] { 1, 0 } }, states);
            states.Clear();
            while (redo.Enabled)
            {
                Click(pi, "button_Redo_Click");
                states.Add(new[] { Flag(pi, 0), Flag(pi, 10) });
            }
            Assert.Equal(new[] { new uint[] { 1, 3 }, new uint[] { 2, 3 }, new uint[] { 2, 0 } }, states);
            CallPPMController.DTC_SceneChange_Record rec = new CallPPMController.DTC_SceneChange_Record();
            // The DTC record of frame 0 holds the redone flag as well.
            CallPPMController.DTCGetSceneChangeInfoRecord(0, ref rec);
            Assert.Equal(2u, rec.DivisionPointFlag);
            // An edit after an undo takes the undone one's place: Undo then takes back the new edit.
            Click(pi, "button_Undo_Click");
            Cursor(pi, 0);
            Click(pi, "deleteToolStripMenuItem_Click");
            // The new delete drops the undone edit from the redo side.
            Assert.False(redo.Enabled);
            Click(pi, "button_Undo_Click");
            Assert.Equal(3u, Flag(pi, 0)); // a deleted point comes back as 3

            // Clear goes back to the file and drops the history.
            ModalWatcher.Run(() => Click(pi, "button_Clear_Click"));
            // Clear reloads the file's flags, {1, 0}, and empties both histories.
            Assert.Equal(new uint[] { 1, 0 }, new[] { Flag(pi, 0), Flag(pi, 10) });
            Assert.False(undo.Enabled || redo.Enabled);
        }

        [Fact]
        public void Pulldown_RangeByTimeCodes_PatternFromItsPhase_ReversedSwapped_EmptyRefused_UndoReplays()
        {
            SM sm = ManagerWithSavedSource("ClipSD");
            RunPreprocess(sm);
            UsrCtrl_PreprocessInformation pi = Custom(sm);
            PictureModeGraph graph = Field<PictureModeGraph>(pi, "panel_PulldownPattern");
            Click(pi, "button_Pulldown_Click");

            // Entering the start box asks for start and end time codes in turn; 00:00:00:20 and
            // 00:00:01:00 select frames 20 to 30.
            ModalWatcher.Run(() => Click(pi, "textBox_StartTimeCode_Enter"), TimeCodes(new Queue<string>(new[] { "00:00:00:20", "00:00:01:00" })));
            Click(pi, "Pattern2_ToolStripMenuItem_Click");
            // Frames 20 to 30 take the 1 to 5 cycle starting from 2; frames 19 and 31 lie outside
            // the range.
            Assert.Equal(new[] { 5, 2, 3, 4, 5, 1, 2, 3, 4, 5, 1, 1 }, Modes(graph, 19, 12));

            // End before start: the range is swapped; pattern 6 makes it all AA.
            ModalWatcher.Run(() => Click(pi, "textBox_StartTimeCode_Enter"), TimeCodes(new Queue<string>(new[] { "00:00:01:15", "00:00:01:10" })));
            Click(pi, "Pattern6_ToolStripMenuItem_Click");
            // 00:00:01:15 and 00:00:01:10 are frames 45 and 40; swapped, they select 40 to 45, six
            // frames.
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Modes(graph, 40, 6));

            List<string> seen = ModalWatcher.Run(() => Click(pi, "textBox_StartTimeCode_Enter"), TimeCodes(new Queue<string>(new[] { "00:00:02:00", "00:00:02:00" })));
            Assert.Contains("ER_3001", seen.Last());
            System.Drawing.Point start = new System.Drawing.Point(1, 1), end = start;
            graph.GetSelectedRange(ref start, ref end);
            // Both points start at (1, 1), so empty points show that the refused range cleared the
            // selection.
            Assert.True(start.IsEmpty && end.IsEmpty);

            Click(pi, "button_Undo_Click");
            // The refused range left no history, so one undo takes back only pattern 6: frames 40
            // to 45 get their cycle back and frames 20 and 21 keep pattern 2.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 1 }, Modes(graph, 40, 6));
            Assert.Equal(new[] { 2, 3 }, Modes(graph, 20, 2));
            Click(pi, "button_Redo_Click");
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Modes(graph, 40, 6));
            ModalWatcher.Run(() => Click(pi, "button_Update_Click"));
            int[] file = ReadPdp(SourceFile("ClipSD", ".pdp"), 50);
            // Update writes the graph's modes to the .pdp, which must match it frame for frame
            // over the first 50.
            Assert.Equal(Modes(graph, 0, 50), file);
        }

        [Fact]
        public void SourceList_TreeEditsAreWrittenToTheListFile_DuplicatesRefused_OpenAndSaveAs()
        {
            WriteList("Reel", "ClipSD", m_AviSD, "ClipHD", m_AviHD);
            SM sm = OpenManager();
            TreeView tree = Tree(sm);
            Assert.Equal(new[] { "ClipSD", "ClipHD" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Files keep list order under their folder, and a file node's tooltip is its media
            // path.
            Assert.Equal(m_AviHD, tree.Nodes[0].Nodes[1].ToolTipText);

            Select(sm, "Reel");
            // Adding the same media file to Reel again is refused with ER_8002.
            Assert.Contains("ER_8002", ModalWatcher.Run(() => Click(sm, "sourceFile_addToolStripMenuItem_Click"), ModalWatcher.FileDialog(m_AviSD)).Last());
            ModalWatcher.Run(() => Click(sm, "newToolStripMenuItem_Click"), NameDialog("Second"));
            // The new folder "Second" is the one renamed: an existing folder name is refused, then
            // "Reel 2" is taken.
            Assert.Contains("ER_8002", ModalWatcher.Run(() => Click(sm, "modifyToolStripMenuItem_Click"), NameDialog("Reel")).Last());
            ModalWatcher.Run(() => Click(sm, "modifyToolStripMenuItem_Click"), NameDialog("Reel 2"));
            Select(sm, "ClipHD");
            ModalWatcher.Run(() => Click(sm, "sourceFile_deleteToolStripMenuItem_Click"));
            // Save writes the edited tree to the list file that is read back below.
            Click(sm, "saveToolStripMenuItem_Click");

            ParseSourceList list = new ParseSourceList();
            Assert.True(list.Read(MainForm.CSystemInfo_Class.m_Source_List_filename));
            Assert.Equal(new[] { "Reel", "Reel 2" }, list.m_FolderList.Select(f => f.m_Name));
            Assert.Equal(new[] { "ClipSD" }, list.m_FolderList[0].m_FileList.Select(f => f.m_ContentName));
            Assert.Equal(m_AviSD, list.m_FolderList[0].m_FileList[0].m_SourceFileName);

            string copy = Tmp("copy.xml");
            ModalWatcher.Run(() => Click(sm, "saveAsToolStripMenuItem_Click"), ModalWatcher.FileDialog(copy));
            // Save As writes the same text to the chosen path.
            Assert.Equal(File.ReadAllText(MainForm.CSystemInfo_Class.m_Source_List_filename), File.ReadAllText(copy));
            // Open copies the chosen list over the current one and shows it.
            WriteList("Other", "ClipHD", m_AviHD);
            // The list now holding "Other" is kept as other.xml and then overwritten by the saved
            // copy, so only Open can bring "Other" back.
            File.Copy(MainForm.CSystemInfo_Class.m_Source_List_filename, Tmp("other.xml"));
            File.Copy(copy, MainForm.CSystemInfo_Class.m_Source_List_filename, true);
            ModalWatcher.Run(() => Click(sm, "openToolStripMenuItem_Click"), ModalWatcher.FileDialog(Tmp("other.xml"), DialogResult.Yes));
            // The tree now shows the opened list's single folder.
            Assert.Equal("Other", tree.Nodes.Cast<TreeNode>().Single().Text);
        }
    }
}

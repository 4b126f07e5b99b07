/*
 * Runs whole disc image jobs end to end, both through DICManager on a DICProject built with Made
 * helpers and through the DiscImageCreator window, driven by control names. The window tests press
 * buttons, then poll label_Status and the grid's progress column with ModalWatcher.WaitFor, while
 * ModalWatcher.Run collects the texts of what was shown meanwhile. The checks read the written
 * playlist, clip and project definition XML back. Their times are computed at 3003 ticks of 90 kHz
 * per picture, then halved to 45 kHz from a 3 s offset.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DiscImageCreator;
using TestShared;
using Xunit;

namespace DiscImageCreator.Tests
{
    /// <summary>The jobs: a disc image project run by DICManager, and the same through the window.</summary>
    public class DiscImageCreatorTests : IDisposable
    {
        public void Dispose()
        {
            TempDirs.RemoveAll();
        }

        /// <summary>
        /// Returns the inner text of the first node the XPath finds in the loaded file.
        /// </summary>
        private static string Xml(string file, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc.SelectSingleNode(xpath).InnerText;
        }

        [Fact]
        public void DICManager_RunsInitMuiAuthoringMux_IntoTheOutputFolder()
        {
            string dir = Made.Dir();
            string outDir = Path.Combine(dir, "out");
            DICProject proj = new DICProject();
            proj.authoring_dir = proj.mux_dir = outDir;
            DICMpeg4Data video = Made.Video(dir, 30);
            // Access point 10 becomes a chapter mark. 1000 × 3003 ticks lies beyond the 29 × 3003
            // the stream spans, so no mark comes from it.
            video.access_point_frame_list.AddRange(new[] { 10, 1000 });
            proj.Add(video);
            proj.Add(Made.Lpcm(dir, "audio.wav"));

            // The status Made.Run returns must show S_OK, the DONE stage and progress 100.
            DICManager.DIC_STATUS status = Made.Run(proj);

            Assert.Equal(DIC_RC.S_OK, status.err_code);
            Assert.Equal(DICManager.DIC_PROC.DONE, status.proc);
            Assert.Equal(100, status.progress);
            // 30 pictures index to 29 * 3003 ticks after the first; the playlist counts in 45 kHz from 3 s
            string mpls = Path.Combine(outDir, "MoviePlayList.xml");
            Assert.Equal("135000", Xml(mpls, "//IN_time"));
            // (270000 + 87087) / 2 is integer division, so 357087 halves to 178543.
            Assert.Equal(((270000 + 29 * 3003) / 2).ToString(), Xml(mpls, "//OUT_time"));
            // Frame 10 lands at (270000 + 10 × 3003) / 2 = 150015.
            Assert.Equal("150015", Xml(mpls, "//PL_Mark[2]/mark_time_stamp")); // frame 10; frame 1000 lies past the end
            Assert.Equal(video.ves_path, Xml(Path.Combine(outDir, "CLIPDescriptor.xml"), "//VES_InputFilename"));
            // ProjectDefinition names the ISO inside the output folder, and the run must actually
            // create that file.
            Assert.Equal(outDir + "\\DiscImage.iso", Xml(Path.Combine(outDir, "ProjectDefinition.xml"), "//OutputImage"));
            Assert.True(File.Exists(Path.Combine(outDir, "DiscImage.iso")));
        }

        [Fact]
        public void DICManager_CutsTheStreamToItsEndTime()
        {
            string dir = Made.Dir();
            DICProject proj = new DICProject();
            proj.authoring_dir = proj.mux_dir = dir;
            DICMpeg4Data video = Made.Video(dir, 30);
            video.end_time = 0x00000010; // 00:00:00 frame 10 (BCD)
            proj.Add(video);

            Assert.Equal(DIC_RC.S_OK, Made.Run(proj).err_code);
            // Cutting writes a new index from the existing one, so the path gains a second .ves.
            Assert.EndsWith(".264.ves.ves", video.ves_path);
            Assert.Equal(9 * 3003, video.ves.Duration); // units 0 to 9 of the cut

            // A start time with the end left open keeps the stream's last unit.
            dir = Made.Dir();
            proj = new DICProject();
            proj.authoring_dir = proj.mux_dir = dir;
            video = Made.Video(dir, 30);
            video.start_time = 0x00000005; // 00:00:00 frame 5 (BCD)
            proj.Add(video);
            // end_time stays unset, so the cut reaches the last unit, 29, and the duration counts
            // 24 intervals of 3003.
            Assert.Equal(DIC_RC.S_OK, Made.Run(proj).err_code);
            Assert.Equal(24 * 3003, video.ves.Duration); // units 5 to 29 of the cut
        }

        /// <summary>
        /// Builds a shown window with one 30-picture AVC video and any WAVs named, then types the
        /// output folder. Each WAV holds 192000 data bytes, one second of 48 kHz 16-bit stereo
        /// (48000 × 2 × 2).
        /// </summary>
        private static DiscImageCreatorGUI.DiscImageCreator Window(string dir, string outDir, params string[] wavs)
        {
            DiscImageCreatorGUI.DiscImageCreator form = new DiscImageCreatorGUI.DiscImageCreator();
            form.Show();
            // The second argument of AddStream marks the video with true and each audio stream
            // with false.
            form.AddStream(Made.Avc(dir, 30), true);
            foreach (string wav in wavs)
            {
                File.WriteAllBytes(Path.Combine(dir, wav), Made.Wav(1, 2, 48000, 16, 192000));
                form.AddStream(Path.Combine(dir, wav), false);
            }
            form.Controls.Find("textBox_Output", true)[0].Text = outDir;
            return form;
        }

        private static string[] Cells(Form form)
        {
            // Returns the Column_Progress text of each grid row, read as progress;state, such as
            // 100;Done.
            DataGridView grid = (DataGridView)form.Controls.Find("dataGridView_Stream", true)[0];
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Column_Progress"].Value).ToArray();
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void Window_Start_ShowsTheStagesInTheGridAndWritesTheAuthoringFiles()
        {
            string dir = Made.Dir();
            string outDir = Path.Combine(dir, "out");
            using (DiscImageCreatorGUI.DiscImageCreator form = Window(dir, outDir, "audio.wav"))
            {
                Label status = (Label)form.Controls.Find("label_Status", true)[0];
                var seen = new System.Collections.Generic.HashSet<string>();
                var shown = ModalWatcher.Run(() =>
                {
                    Click(form, "button_Start");
                    // Records every pair of stage and first-row cell seen while polling, for up to
                    // 30 s, until the stage reads DONE.
                    ModalWatcher.WaitFor(() => { seen.Add(status.Text + " " + Cells(form)[0]); return status.Text == "DONE"; }, 30000);
                });

                Assert.Empty(shown);

                // Some MUI snapshot must show progress above 0 while the row still waits, and a
                // MUX stage must appear at some point.
                Assert.Contains(seen, s => s.StartsWith("MUI ") && s.EndsWith(";Wait") && s != "MUI 0;Wait");
                Assert.Contains(seen, s => s.StartsWith("MUX "));
                Assert.Equal(new[] { "100;Done", "100;Done" }, Cells(form));
                // Every written XML must have had its {OUTPUT_PATH} placeholder replaced.
                foreach (string f in new[] { "MoviePlayList.xml", "CLIPDescriptor.xml", "FSDescriptor.xml", "IndexTable.xml", "MovieObject.xml", "ProjectDefinition.xml" })
                {
                    Assert.DoesNotContain("{OUTPUT_PATH}", File.ReadAllText(Path.Combine(outDir, f)));
                }
                Assert.Contains(outDir + "\\root", File.ReadAllText(Path.Combine(outDir, "FSDescriptor.xml")));
            }
        }

        [Fact]
        public void Window_Cancel_StopsTheRun()
        {
            string dir = Made.Dir();
            using (DiscImageCreatorGUI.DiscImageCreator form = Window(dir, Path.Combine(dir, "out")))
            {
                Label status = (Label)form.Controls.Find("label_Status", true)[0];
                Click(form, "button_Start");
                // Cancel is pressed only once the run is inside MUI or MUX.
                Assert.True(ModalWatcher.WaitFor(() => status.Text == "MUI" || status.Text == "MUX"));
                Click(form, "button_Cancel");
                Assert.True(ModalWatcher.WaitFor(() => Cells(form)[0].EndsWith(";Cancel")));
                Assert.Equal("CANCEL", status.Text);
                // A cancelled run leaves no ISO in the output folder.
                Assert.False(File.Exists(Path.Combine(dir, "out", "DiscImage.iso")));
            }
        }

        [Fact]
        public void Window_WavAddedFirst_GivesTheClipAndPlaylistTheVideoTimes()
        {
            string dir = Made.Dir();
            string outDir = Path.Combine(dir, "out");
            string wav = Path.Combine(dir, "audio.wav");
            // 3 × 192000 bytes is three seconds of audio, longer than the video's 30 pictures, so
            // matching end times show they come from the video.
            File.WriteAllBytes(wav, Made.Wav(1, 2, 48000, 16, 3 * 192000));
            using (DiscImageCreatorGUI.DiscImageCreator form = new DiscImageCreatorGUI.DiscImageCreator())
            {
                form.Show();
                // The WAV is added before the video, which is the order under test.
                form.AddStream(wav, false);
                form.AddStream(Made.Avc(dir, 30), true);
                form.Controls.Find("textBox_Output", true)[0].Text = outDir;
                Label status = (Label)form.Controls.Find("label_Status", true)[0];
                Assert.Empty(ModalWatcher.Run(() => { Click(form, "button_Start"); ModalWatcher.WaitFor(() => status.Text == "DONE", 30000); }));
            }
            // As with the video first: 30 pictures end 29 * 3003 ticks after the start
            string end = ((270000 + 29 * 3003) / 2).ToString();
            Assert.Equal(end, Xml(Path.Combine(outDir, "MoviePlayList.xml"), "//OUT_time"));
            Assert.Equal(end, Xml(Path.Combine(outDir, "CLIPDescriptor.xml"), "//presentation_end_time"));
        }

        [Fact]
        public void Window_AFileAsOutputFolder_ShowsItsErrorAndStaysUsable()
        {
            string dir = Made.Dir();
            // An existing file stands where the output folder should go.
            string file = Path.Combine(dir, "file");
            File.WriteAllText(file, "");
            using (DiscImageCreatorGUI.DiscImageCreator form = Window(dir, file))
            {
                var shown = ModalWatcher.Run(() => Click(form, "button_Start"));
                Assert.Single(shown);
                // Exactly one shown text carries ER_DIC_FB1600001, and Start must be enabled again
                // afterwards.
                Assert.Contains("ER_DIC_FB1600001", shown[0]);
                Assert.True(form.Controls.Find("button_Start", true)[0].Enabled);
            }
        }

        /// <summary>A failed init check (here: no output folder) shows its error and marks the grid.</summary>
        [Fact]
        public void Window_FailedRun_ShowsItsErrorAndMarksTheGrid()
        {
            string dir = Made.Dir();
            // An empty output path and no WAVs make the init check fail at once.
            using (DiscImageCreatorGUI.DiscImageCreator form = Window(dir, "", new string[0]))
            {
                var shown = ModalWatcher.Run(() =>
                {
                    Click(form, "button_Start");
                    ModalWatcher.WaitFor(() => Cells(form)[0].EndsWith(";Error"));
                    // This waits the full 500 ms, since the condition never holds, so a text shown
                    // after the grid is marked is still collected.
                    ModalWatcher.WaitFor(() => false, 500);
                });
                Assert.Single(shown);
                Assert.Contains("ER_DIC_FB1600001", shown[0]);
            }
        }
    }
}

/*
 * Runs the Slide Show Encoder form by calling its private handlers through Made, then reads back
 * the files a save writes: the senc job file, EncParam.xml, QMatrix001.bin and the .spi index
 * files, through ParseSencXml, ParseEncParamXml or plain XML. Most tests follow the same path:
 * Made.NewProject, Update Project, AddStill for each picture, Update, then Save. SavedStillJob
 * packages that path for the tests that need a saved job. Each step that may open modal windows
 * runs inside ModalWatcher.Run, so a test can require none, or exactly one with a given text.
 * Dispose removes every temporary folder through TempDirs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CommonCtrlLib;
using HybridEncoder;
using TestShared;
using Xunit;

namespace SlideShow.Tests
{
    /// <summary>
    /// The Slide Show Encoder's jobs through its own handlers (the licence stand-in keeps the
    /// window closed in the main window, so it is created here directly), then the rules they
    /// rest on.
    /// </summary>
    public class SlideShowEncoderTests : IDisposable
    {
        public void Dispose()
        {
            TempDirs.RemoveAll();
        }

        private static string Xml(string file, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode(xpath);
            // Returns null when the XPath matches nothing, so a missing element fails the Equal
            // with null instead of throwing.
            return node == null ? null : node.InnerText;
        }

        /// <summary>A time-based still-picture job (H.264 High 4.1) with two pictures, prepared and saved.</summary>
        private static SlideShowEncoder SavedStillJob(Made made, out List<string> messages)
        {
            SlideShowEncoder form = made.NewProject(0, 0, 0);
            // Update Project must run first. It enables the job tabs and fills the level's default
            // rates, which the next lines lower to 300 and 250.
            Made.Click(form, "button_Update_Project_Click");
            ChckNumericUpDown max = Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillMaxBitRate");
            ChckNumericUpDown avr = Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillAveBitRate");
            max.Value = 300;
            avr.Value = 250;
            // Index 1 of the M pattern list is saved as M pattern 2 in the parameters.
            Made.Combo(form, "comboBox_MPattern_Still").SelectedIndex = 1;
            // Durations are hh:mm:ss:ff time codes, here 2 s and 3 s.
            Made.AddStill(form, made.Picture("a.png", Color.Red), "00:00:02:00");
            Made.AddStill(form, made.Picture("b.png", Color.Blue), "00:00:03:00");
            // Update runs after the pictures are added, so the 300/250 rates and the M pattern
            // reach both sources. Save writes what the sources hold.
            Made.Click(form, "button_Update_Click");
            // The windows Save opens are handed back, not asserted, so each caller decides whether
            // any were expected.
            messages = ModalWatcher.Run(() => Made.Click(form, "saveToolStripMenuItem_Click"));
            return form;
        }

        [Fact]
        public void UpdateProject_OpensTheStillTabAndSetsTheLevelsBitRates()
        {
            Made made = new Made();
            SlideShowEncoder form = made.NewProject(0, 0, 0);
            // A new project starts with job ID ID001, the senc folder and the stream folder that
            // Made prepared.
            Assert.Equal("ID001", Made.Get<Control>(form, "numTextBox_JobID").Text);
            Assert.Equal(made.Senc, Made.Text(form, "textBox_XML").Text);
            Assert.Equal(made.Stream, Made.Text(form, "textBox_Dest").Text);

            // With valid fields, Update Project opens no window.
            Assert.Empty(ModalWatcher.Run(() => Made.Click(form, "button_Update_Project_Click")));

            TabControl job = Made.Get<TabControl>(form, "tabControl_StillImageJob");
            // For a still job, tabs 1 and 3 are enabled and tab 2 is not.
            Assert.True(job.TabPages[1].Enabled);
            Assert.False(job.TabPages[2].Enabled);
            Assert.True(job.TabPages[3].Enabled);
            // The last AVC entry is High profile level 4.1: 400 / 350 (x100 kbps)
            Assert.Equal(400, Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillMaxBitRate").Value);
            Assert.Equal(350, Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillAveBitRate").Value);
            // A still project of this kind offers both encode modes.
            Assert.Equal(new object[] { "Single BS", "Multi BS" }, Made.Combo(form, "comboBox_EncodeMode").Items.Cast<object>().ToArray());
            Assert.Equal("Time Based Slide Show", Made.Get<Label>(form, "label_SlideShowType_Value").Text);
            form.Close();
        }

        [Fact]
        public void AddSource_ListsTheStillsOnTheTimeline_AndRefusesAMissingFile()
        {
            Made made = new Made();
            SlideShowEncoder form = made.NewProject(0, 0, 0);
            Made.Click(form, "button_Update_Project_Click");

            Made.AddStill(form, made.Picture("a.png", Color.Red), "00:00:02:00");
            Made.AddStill(form, made.Picture("b.png", Color.Blue), "00:00:03:00");
            List<string> refused = Made.AddStill(form, Path.Combine(made.Dir, "none.png"), "00:00:01:00");

            ListView list = Made.Get<ListView>(form, "listView_SourceData");
            Assert.Equal(2, list.Items.Count);
            // Column 4 is the start on the timeline and column 5 the duration. The first picture
            // starts at zero.
            Assert.Equal("00:00:00:00", list.Items[0].SubItems[4].Text);
            Assert.Equal("00:00:02:00", list.Items[1].SubItems[4].Text); // starts after the first picture's 2 s
            Assert.Equal("00:00:03:00", list.Items[1].SubItems[5].Text);
            // The refused file is not counted, so the count shows two sources.
            Assert.Equal("2", Made.Text(form, "textBox_Number").Text);
            // A path that does not exist gives one window with ER_13010, and no row is added.
            Assert.Contains("ER_13010", Assert.Single(refused));

            // Delete takes the selected row out of the list, the sources and the parameters
            Made.Get<TabControl>(form, "tabControl_StillImageJob").SelectedIndex = 3;
            list.Items[0].Selected = true;
            Assert.Equal(1, list.SelectedIndices.Count);
            // The selection handler is called directly, so the form takes the selected row before
            // Delete runs.
            Made.Click(form, "listView_SourceData_SelectedIndexChanged");
            Made.Click(form, "button_DeleteSource_Click");
            Assert.Equal(1, list.Items.Count);
            // The remaining row is renumbered 1 and is the second picture.
            Assert.Equal("1", list.Items[0].Text);
            Assert.EndsWith("b.png", list.Items[0].SubItems[2].Text);
            // EncParamList, a private list, loses the deleted source's parameters too, so it stays
            // one entry per row.
            Assert.Equal(1, Made.Get<List<SlideShowEncoder.SlideShowEncodeParam>>(form, "EncParamList").Count);
            form.Close();
        }

        [Fact]
        public void ParameterDialog_WritesTheSourcesParametersOnlyOnOK()
        {
            Made made = new Made();
            SlideShowEncoder form = made.NewProject(0, 0, 0);
            Made.Click(form, "button_Update_Project_Click");
            Made.AddStill(form, made.Picture("a.png", Color.Red), "00:00:02:00");
            SlideShowEncoder.SlideShowEncodeParam param = Made.Get<List<SlideShowEncoder.SlideShowEncodeParam>>(form, "EncParamList")[0];
            Assert.Equal(4, param.m_EncParamVideoBlockData.H264AVC.Encoder.m_MPattern); // the tab's "M12 Auto Fix"

            // Builds a dialog handler. It finds the combo that lists the M pattern items and
            // selects index 0. For OK it presses the dialog's own accept button so the form's OK
            // path runs, and returns None. For any other result it returns that result.
            Func<Form, DialogResult> choose(DialogResult result) => dialog =>
            {
                ComboBox mPattern = dialog.Controls.OfType<ComboBox>().First(c => c.Items.Contains("M1 Fix"));
                mPattern.SelectedIndex = 0;
                if (result == DialogResult.OK) dialog.AcceptButton.PerformClick();
                return result == DialogResult.OK ? DialogResult.None : result;
            };
            List<string> shown = ModalWatcher.Run(() => Made.Click(form, "button_MovieParameter_Click"), choose(DialogResult.Cancel));
            Assert.Contains("Still Picture Parameter (H.264/AVC)", Assert.Single(shown));
            // After Cancel, the change to index 0 is dropped and the parameter is still 4.
            Assert.Equal(4, param.m_EncParamVideoBlockData.H264AVC.Encoder.m_MPattern);

            ModalWatcher.Run(() => Made.Click(form, "button_MovieParameter_Click"), choose(DialogResult.OK));
            // After OK, index 0 is stored as M pattern 1.
            Assert.Equal(1, param.m_EncParamVideoBlockData.H264AVC.Encoder.m_MPattern);
            form.Close();
        }

        [Fact]
        public void Save_WritesTheSencEncParamAndSpiFiles()
        {
            Made made = new Made();
            List<string> messages;
            SlideShowEncoder form = SavedStillJob(made, out messages);
            // A valid save opens no window.
            Assert.Empty(messages);

            string senc = Path.Combine(made.Senc, "show.senc");
            Assert.Equal("show", Xml(senc, "//Content_name"));
            Assert.Equal("ss", Xml(senc, "//Filename_prefix"));
            // Encode mode 0 is Single BS, the first of the two modes on offer.
            Assert.Equal("0", Xml(senc, "//Encode_mode"));
            Assert.Equal("2", Xml(senc, "//Number_of_source"));
            ParseSencXml read = new ParseSencXml();
            Assert.True(read.ReadSencXml(senc));
            // At 24 frames a second, 2 s and 3 s give 48 and 72 frames.
            Assert.Equal(new[] { 48, 72 }, read.SourceData.Select(s => s.m_iTimeDurationFrame).ToArray()); // 24 frames a second
            // Both sources carry the 250 average set on the still tab, not the level's default.
            Assert.Equal(new[] { 250, 250 }, read.SourceData.Select(s => s.m_iAvrBitRate).ToArray());
            Assert.EndsWith("a.png", read.SourceData[0].m_SourceFilename);

            string encParam = Path.Combine(made.Project, "show", "EncParam.xml");
            ParseEncParamXml param = new ParseEncParamXml();
            Assert.True(param.ReadEncParamXml(encParam));
            // There is one video block per source.
            Assert.Equal(2, param.m_NumVideoBlock);
            Assert.Equal(2, param.VideoBlock[1].H264AVC.Encoder.m_MPattern); // "M2 Fix"
            Assert.Equal(1, param.VideoBlock[0].Initial.m_Slideshowmode);
            // Save also writes QMatrix001.bin into the job's project folder.
            Assert.True(File.Exists(Path.Combine(made.Project, "show", "QMatrix001.bin")));

            // The folder tree shows the job with its pictures
            TreeNode job = Made.Get<TreeView>(form, "treeView_StillImage").Nodes[0].Nodes[0];
            // The tree's first root holds the job node, named after the content. Each picture node
            // under it has its source path as tooltip.
            Assert.Equal("show", job.Text);
            Assert.Equal(read.SourceData[1].m_SourceFilename, job.Nodes[1].ToolTipText);

            // Time based, Single BS: one index of the durations, the last one shown for 1 frame
            Assert.Equal(new[] { "TS", "48", "1" }, Made.Lines(Path.Combine(made.Stream, "show", "ss.bsf.spi")));
            form.Close();
        }

        [Fact]
        public void OpenSavedJob_ShowsIt()
        {
            Made made = new Made();
            List<string> messages;
            // The first form is closed, so the fresh form below can only find the job from the
            // files.
            SavedStillJob(made, out messages).Close();

            // A plain form with no project open lists the saved jobs it finds.
            SlideShowEncoder form = new SlideShowEncoder();
            form.Show();
            // Rows returns the live item collection, so it shows the filtering below without being
            // read again.
            ListView.ListViewItemCollection jobs = Made.Rows(Made.Get<UsrCtrl_JobList>(form, "usrCtrl_JobList1"), "listView_Job");
            Assert.Equal("show", Assert.Single(jobs.Cast<ListViewItem>()).SubItems[1].Text);
            // The search keeps only jobs whose content name or ID holds the text
            Made.Text(form, "textBox_Search").Text = "other";
            Assert.Empty(jobs);
            // The status strip's second item reports how many jobs are shown.
            Assert.Equal("Number of Display  : 0", form.Controls.Find("statusStrip1", true).Cast<StatusStrip>().Single().Items[1].Text);
            // Clearing the search brings the job back before it is loaded.
            Made.Text(form, "textBox_Search").Text = "";

            // LoadJob is private. It is called with the senc path and must open no window.
            Assert.Empty(ModalWatcher.Run(() => Made.Call(form, "LoadJob", Path.Combine(made.Senc, "show.senc"))));

            Assert.Equal("show", Made.Text(form, "textBox_Content").Text);
            Assert.Equal("ss", Made.Text(form, "textBox_Prefix").Text);
            Assert.Equal(made.Project, Made.Text(form, "textBox_ProjectData").Text);
            Assert.Equal("H.264/AVC", Made.Combo(form, "comboBox_CodecClass").Text);
            // The profile and level combo comes back at index 9, the setting saved with the job.
            Assert.Equal(9, Made.Combo(form, "comboBox_ProfileLevel").SelectedIndex);
            ListView list = Made.Get<ListView>(form, "listView_SourceData");
            Assert.Equal(2, list.Items.Count);
            Assert.Equal("00:00:03:00", list.Items[1].SubItems[5].Text);
            // The review tab also lists one row per source.
            Assert.Equal(2, Made.Get<ListView>(form, "listView_ReviewData").Items.Count);
            // The saved 300 maximum is restored, not the level's 400.
            Assert.Equal(300, Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillMaxBitRate").Value);
            Assert.Equal(1, Made.Combo(form, "comboBox_MPattern_Still").SelectedIndex);
            form.Close();
        }

        [Fact]
        public void Entry_PutsTheJobInTheSlideShowJobList()
        {
            Made made = new Made();
            List<string> messages;
            SlideShowEncoder form = SavedStillJob(made, out messages);

            // Entry opens one window, whose text names the slide show job list.
            List<string> shown = ModalWatcher.Run(() => Made.Click(form, "entryToolStripMenuItem_Click"));

            Assert.Contains("slide show job list", Assert.Single(shown));
            ParseJobList list = new ParseJobList();
            Assert.True(list.ReadjobListFile(made.JobList));
            // The job goes into the still-picture encode list of the job list.
            ParseJobList.JobListData job = Assert.Single(list.JobListDataListStillPictureEncode).m_JobListData;
            // The stored path's backslashes are turned into slashes before it is compared.
            Assert.Equal(Path.Combine(made.Senc, "show.senc"), job.m_SENC_filename.Replace('\\', '/'));
            // A still job is entered with process id 4 and status 0, the new-job status that waits
            // to be processed.
            Assert.Equal("4", job.m_Process_id);
            Assert.Equal("0", job.m_Status);
            // Column 5 of the job's row now reads Entry.
            Assert.Equal("Entry", Made.Rows(Made.Get<UsrCtrl_JobList>(form, "usrCtrl_JobList1"), "listView_Job")[0].SubItems[5].Text);
            // The monitor shows it among the still-picture jobs
            Made.Click(form, "monitorToolStripMenuItem_Click");
            Assert.Single(Made.Rows(Made.Get<MonitorControl>(form, "monitorControl_Still"), "listView_Monitor"));
            Assert.Empty(Made.Rows(Made.Get<MonitorControl>(form, "monitorControl_Movie"), "listView_Monitor"));
            form.Close();
        }

        [Fact]
        public void Review_LoadsTheSelectedRowsStreamIntoTheDecoder()
        {
            Made made = new Made();
            List<string> messages;
            SlideShowEncoder form = SavedStillJob(made, out messages);
            // One-byte .bsf and .stp files are written, because review looks for a stream together
            // with its .stp.
            string streams = Path.Combine(made.Stream, "show");
            File.WriteAllBytes(Path.Combine(streams, "ss.bsf"), new byte[1]);
            File.WriteAllBytes(Path.Combine(streams, "ss.stp"), new byte[1]);
            // The second still-image tab, which holds the review list, is selected first.
            Made.Get<TabControl>(form, "tabControl_StillImage").SelectedIndex = 1;
            ListView review = Made.Get<ListView>(form, "listView_ReviewData");

            Assert.Empty(ModalWatcher.Run(() =>
            {
                review.Items[1].Selected = true;
                Made.Click(form, "listView_ReviewData_SelectedIndexChanged");
                // The list is disabled while the stream loads, so the wait ends when it is enabled
                // again.
                Assert.True(ModalWatcher.WaitFor(() => review.Enabled));
            }));

            // Decoder is a private field, read through Made.Get.
            CDCHEUnifiedDecodersLib.CDCDecoderClass decoder = Made.Get<CDCHEUnifiedDecodersLib.CDCDecoderClass>(form, "Decoder");
            Assert.Equal(CDCHEUnifiedDecodersLib.CDCDecStatusEnum.Pause, decoder.Status);
            Assert.Equal(1, decoder.Position); // time based, Single BS: the row is the picture's place in the one stream
            form.Close();
        }

        [Fact]
        public void DeleteJob_RemovesTheSencOnlyAfterOK_AndCloseRaisesWindowCloseEvent()
        {
            Made made = new Made();
            List<string> messages;
            SlideShowEncoder form = SavedStillJob(made, out messages);
            string senc = Path.Combine(made.Senc, "show.senc");

            // Answering Cancel in the confirmation leaves the senc in place.
            ModalWatcher.Run(() => Made.Click(form, "deleteToolStripMenuItem_Click"), f => DialogResult.Cancel);
            Assert.True(File.Exists(senc));
            // The second run lets the confirmation go through: one "Are you sure?" window, and
            // then the file and the job row are gone.
            Assert.Contains("Are you sure?", Assert.Single(ModalWatcher.Run(() => Made.Click(form, "deleteToolStripMenuItem_Click"))));
            Assert.False(File.Exists(senc));
            Assert.Empty(Made.Rows(Made.Get<UsrCtrl_JobList>(form, "usrCtrl_JobList1"), "listView_Job"));
            Assert.Equal("Slide Show Encoder", form.Text); // no job open

            bool closed = false;
            // Subscribed just before closing, so only the close below can set the flag.
            form.WindowCloseEvent += (s, e) => closed = true;
            Made.Click(form, "closeToolStripMenuItem_Click");
            Assert.True(closed);
            // Close from the menu disposes the form instead of just hiding it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void BrowsingUnit_TakesAMovieByItsSinf_AndIndexesEachStream()
        {
            Made made = new Made();
            // NewProject(1, 2, 0) gives a Browsing Unit project, in which the movie source is
            // already chosen after Update Project.
            SlideShowEncoder form = made.NewProject(1, 2, 0);
            Made.Click(form, "button_Update_Project_Click");
            Assert.True(Made.Get<RadioButton>(form, "radioButton_Movie").Checked);
            UsrCtrl_SourceSelect_SlideShow movie = Made.Get<UsrCtrl_SourceSelect_SlideShow>(form, "usrCtrl_SourceSelect_SlideShow1");
            // The sinf gives the movie the range 01:00:00:00 to 01:00:10:00. The next line cuts
            // the end to 5 s in.
            Assert.True(movie.SetSinfFile(made.Sinf("01:00:00:00", "01:00:10:00")));
            movie.m_EndTimeCode.m_TimeCode = "01:00:05:00";

            // Adding the 5 s movie range opens no window.
            Assert.Empty(ModalWatcher.Run(() => Made.Click(form, "button_AddSource_Click")));
            // The movie tab's Update sets every source's rates, after a question
            UsrCtrl_SlideShow_MovieSetting setting = Made.Get<UsrCtrl_SlideShow_MovieSetting>(form, "usrCtrl_SlideShow_MovieSetting1");
            // The maximum and average rates are set directly on the movie settings control.
            setting.m_MaxBitRate = 300;
            setting.m_AvrBitRate = 200;
            Made.Combo(form, "comboBox_VideoFormat_Movie").SelectedIndex = 1; // PAL
            // The movie tab's Update asks one question. Once it is answered, the average 200 is
            // written into every source row (column 3).
            Assert.Contains("All parameters are updated", Assert.Single(ModalWatcher.Run(() => Made.Click(form, "button_Update_Movie_Click"))));
            Assert.Equal("200", Made.Get<ListView>(form, "listView_SourceData").Items[0].SubItems[3].Text);
            Made.Click(form, "button_Update_Click");
            Assert.Empty(ModalWatcher.Run(() => Made.Click(form, "saveToolStripMenuItem_Click")));

            ParseSencXml read = new ParseSencXml();
            Assert.True(read.ReadSencXml(Path.Combine(made.Senc, "show.senc")));
            Assert.Equal(1, read.m_iEncodeMode); // Browsing Unit: Multi BS only
            // The movie source keeps the 300/200 rates from the movie tab.
            Assert.Equal(300, read.SourceData[0].m_iMaxBitRate);
            Assert.Equal(200, read.SourceData[0].m_iAvrBitRate);
            // The movie source is saved with source kind 2.
            Assert.Equal(2, read.SourceData[0].m_iSourceKind);
            Assert.Equal("01:00:05:00", read.SourceData[0].m_SourceEndTimeCode);
            Assert.EndsWith("movie.sinf", read.SourceData[0].m_SourceInfoFilename);
            // The movie's own index file holds "BS" and one entry.
            Assert.Equal(new[] { "BS", "1" }, Made.Lines(Path.Combine(made.Stream, "show", "ss00101.bsf.spi")));
            ParseEncParamXml param = new ParseEncParamXml();
            Assert.True(param.ReadEncParamXml(Path.Combine(made.Project, "show", "EncParam.xml")));
            Assert.Equal(1, param.VideoBlock[0].Common.Vui.m_VideoFormat); // the movie tab's VUI format
            // A source added after the movie starts where the movie's 5 s end
            Assert.Empty(ModalWatcher.Run(() => Made.Click(form, "button_AddSource_Click")));
            // The next source starts at 00:00:05:00, where the 5 s movie range ends.
            Assert.Equal("00:00:05:00", Made.Get<ListView>(form, "listView_SourceData").Items[1].SubItems[4].Text);

            // A range past the end of the source is refused with its reasons
            movie.m_EndTimeCode.m_TimeCode = "01:00:20:00";
            // One refusal window appears, with ER_8002 and the end time code that failed.
            string refused = Assert.Single(ModalWatcher.Run(() => Made.Click(form, "button_AddSource_Click")));
            Assert.Contains("ER_8002", refused);
            Assert.Contains("End Time Code = 01:00:20:00", refused);
            form.Close();
        }

        [Fact]
        public void Finalize_JoinsTheStreamsOfTheJob()
        {
            Made made = new Made();
            List<string> messages;
            SlideShowEncoder form = SavedStillJob(made, out messages);
            string streams = Path.Combine(made.Stream, "show");
            // 1500 counting bytes that wrap at 256, then three more bytes in a second stream, let
            // the join be checked byte for byte and in order.
            File.WriteAllBytes(Path.Combine(streams, "ss00101.bsf"), Enumerable.Range(0, 1500).Select(i => (byte)i).ToArray());
            File.WriteAllBytes(Path.Combine(streams, "ss00201.bsf"), new byte[] { 7, 8, 9 });

            List<string> shown = ModalWatcher.Run(() =>
            {
                // The menu strip is disabled while the finalize runs, so the wait ends when it is
                // enabled again; WaitFor's result is not asserted.
                Made.Click(form, "browsingUnitSingleBSToolStripMenuItem_Click");
                ModalWatcher.WaitFor(() => Made.Get<MenuStrip>(form, "menuStrip1").Enabled);
            });

            Assert.Contains("Finalize process ended.", Assert.Single(shown));
            byte[] final = File.ReadAllBytes(Path.Combine(streams, "ss_final.bsf"));
            // ss_final.bsf must be the first stream followed directly by the second, with nothing
            // between them.
            Assert.Equal(Enumerable.Range(0, 1500).Select(i => (byte)i).Concat(new byte[] { 7, 8, 9 }).ToArray(), final);
            form.Close();
        }

        /// <summary>The still tab's Update with one of its boxes checked, Save (overwriting), then the job reopened.</summary>
        private static void ResaveCheckedAndReopen(SlideShowEncoder form, Made made, string checkBox)
        {
            // The box is checked before Update so that the still tab's Update takes it into the
            // parameters Save writes.
            Made.Get<CheckBox>(form, checkBox).Checked = true;
            ModalWatcher.Run(() => Made.Click(form, "button_Update_Still_Click"));
            // The windows from Update and Save are collected without checks; only the reload must
            // open none.
            ModalWatcher.Run(() => Made.Click(form, "saveToolStripMenuItem_Click"));
            Assert.Empty(ModalWatcher.Run(() => Made.Call(form, "LoadJob", Path.Combine(made.Senc, "show.senc"))));
        }

        [Fact]
        public void StillTab_VideoSignalType_IsSavedAndReopened()
        {
            Made made = new Made();
            List<string> messages;
            SlideShowEncoder form = SavedStillJob(made, out messages);
            // Index 1 of the still tab's video format is PAL, saved as VUI video format 1.
            Made.Combo(form, "comboBox_VideoFormat_Still").SelectedIndex = 1; // PAL
            ResaveCheckedAndReopen(form, made, "checkBox_VideoSignal_Still");

            ParseEncParamXml param = new ParseEncParamXml();
            Assert.True(param.ReadEncParamXml(Path.Combine(made.Project, "show", "EncParam.xml")));
            // The checked box is saved as video signal type 1 in the first block.
            Assert.Equal(1, param.VideoBlock[0].Common.Vui.m_VideoSignalType);
            Assert.Equal(1, param.VideoBlock[0].Common.Vui.m_VideoFormat);
            // After the reload the box shows checked again.
            Assert.True(Made.Get<CheckBox>(form, "checkBox_VideoSignal_Still").Checked);
            form.Close();
        }

        [Fact]
        public void StreamIdGenerator_StaysCheckedWhenTheJobIsReopenedAndSavedAgain()
        {
            // The saved job takes the bitmap position from the settings beside the program.
            BinFiles settings = new BinFiles("BAEVX1000.ini");
            // A settings file holding only Bitmap_Position replaces the one beside the program.
            // The finally block puts the original back even when an assert fails.
            File.WriteAllText(BinFiles.Path("BAEVX1000.ini"), "<?xml version=\"1.0\"?><BAEVX1000><Bitmap_Position>0</Bitmap_Position></BAEVX1000>");
            try
            {
                Made made = new Made();
                List<string> messages;
                SlideShowEncoder form = SavedStillJob(made, out messages);
                ResaveCheckedAndReopen(form, made, "checkBox_Bitmap_Display_Picture");

                Assert.True(Made.Get<CheckBox>(form, "checkBox_Bitmap_Display_Picture").Checked);
                // A second save after the reload must keep the flag.
                ModalWatcher.Run(() => Made.Click(form, "saveToolStripMenuItem_Click"));
                ParseSencXml read = new ParseSencXml();
                Assert.True(read.ReadSencXml(Path.Combine(made.Senc, "show.senc")));
                // Bitmap display 1 in the senc shows the box was still checked when it was saved.
                Assert.Equal(1, read.m_BitmapDisplay);
                form.Close();
            }
            finally
            {
                settings.Restore();
            }
        }

        [Fact]
        public void ForceSdiFieldMode_BeforeAnyReview_SetsTheDecodersMode()
        {
            // Only Made's constructor runs here; no project is made.
            new Made();
            SlideShowEncoder form = new SlideShowEncoder();
            form.Show();

            // The mode is toggled before any stream has been reviewed.
            Made.Click(form, "ForceSDiToolStripMenuItem1_Click");

            Assert.True(Made.Get<ToolStripMenuItem>(form, "ForceSDiToolStripMenuItem1").Checked);
            // Both the menu check and the decoder's rendering device must change.
            Assert.True(Made.Get<CDCHEUnifiedDecodersLib.CDCDecoderClass>(form, "Decoder").RenderingDevice.ForceSDIFieldMode);
            form.Close();
        }

        [Fact]
        public void UpdateProject_RefusesMissingFieldsFoldersAndWrongLevels()
        {
            Made made = new Made();
            SlideShowEncoder form = made.NewProject(0, 0, 0);
            // Each bad field must give exactly one window. The fields are corrected one at a time,
            // so each run fails only at the next check.
            Func<string> update = () => Assert.Single(ModalWatcher.Run(() => Made.Click(form, "button_Update_Project_Click")));

            // A field holding one space counts as empty.
            Made.Text(form, "textBox_Content").Text = " ";
            Assert.Contains("Content Name", update());
            Made.Text(form, "textBox_Content").Text = "show";
            Made.Text(form, "textBox_XML").Text = Path.Combine(made.Dir, "none");
            // A senc folder that does not exist gives ER_13008.
            Assert.Contains("ER_13008", update());
            Made.Text(form, "textBox_XML").Text = made.Senc;
            Made.Text(form, "textBox_Dest").Text = Path.Combine(made.Dir, "none");
            Assert.Contains("Destination Pathname dosn't exsist", update());
            Made.Text(form, "textBox_Dest").Text = made.Stream;
            Made.Combo(form, "comboBox_AspectRatio").SelectedIndex = 0; // 4:3 with 1920 x 1080
            Assert.Contains("ER_23003", update());
            Made.Combo(form, "comboBox_AspectRatio").SelectedIndex = 1;
            // Codec index 1 is MPEG-2, and profile and level index 1 is MP@H-14.
            Made.Combo(form, "comboBox_CodecClass").SelectedIndex = 1;
            Made.Combo(form, "comboBox_ProfileLevel").SelectedIndex = 1; // MP@H-14 has no 1920
            Assert.Contains("ER_23004", update());
            Made.Combo(form, "comboBox_VideoFormat").SelectedIndex = 3; // 1440 x 1080 fits H-14
            Assert.Empty(ModalWatcher.Run(() => Made.Click(form, "button_Update_Project_Click")));
            // MPEG-2 H-14 with a 1440 format: 400 / 350
            Assert.Equal(400, Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillMaxBitRate").Value);
            form.Close();
        }

        [Fact]
        public void CheckBitRate_RefusesAnAverageAboveTheMaximumAndAnEmptyRate()
        {
            Made made = new Made();
            SlideShowEncoder form = made.NewProject(0, 0, 0);
            Made.Click(form, "button_Update_Project_Click");
            ChckNumericUpDown max = Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillMaxBitRate");
            ChckNumericUpDown avr = Made.Get<ChckNumericUpDown>(form, "chckNumericUpDown_StillAveBitRate");
            // CheckBitRate is private. Every failing call must return false and open exactly one
            // window.
            Func<List<string>> check = () => ModalWatcher.Run(() => Assert.False((bool)Made.Call(form, "CheckBitRate")));

            // An average of 101 over a maximum of 100 gives ER_23001.
            max.Value = 100; avr.Value = 101;
            Assert.Contains("ER_23001", Assert.Single(check()));
            avr.Value = 100;
            ((TextBox)max.Controls[1]).Text = ""; // the user empties the field
            // An emptied text field fails with ER_23006 even though a valid value sits behind it.
            Assert.Contains("ER_23006", Assert.Single(check()));
            // With both rates at 5 and the text put back, the check passes and opens no window.
            max.Value = 5; avr.Value = 5;
            ((TextBox)max.Controls[1]).Text = "5";
            Assert.True((bool)Made.Call(form, "CheckBitRate"));
            form.Close();
        }

        /// <summary>
        /// Columns are the codec class, the video format, the level (set as both the AVC and the
        /// MPEG-2 level), and the expected maximum and average rates in units of 100 kbps. For
        /// example, AVC level 5 gives 400 and 350.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 1, 120, 100)]
        [InlineData(0, 0, 2, 168, 140)]
        [InlineData(0, 0, 4, 240, 200)]
        [InlineData(0, 0, 5, 400, 350)]
        [InlineData(1, 3, 2, 400, 350)]  // MPEG-2: a 1920 format takes the HD rates whatever the level
        [InlineData(1, 0, 2, 150, 120)]  // MPEG-2 ML with an SD format
        public void SetBitRate_TakesTheLimitsOfTheLevel(int codec, int format, int level, int max, int avr)
        {
            // SetBitRate is used on its own, with no form. SetEncodeBitRate fills the two rates
            // from the codec, format and level set before the call.
            SlideShowEncoder.SetBitRate rate = new SlideShowEncoder.SetBitRate();
            rate.m_iCodecClass = codec;
            rate.m_iVideoFormat = format;
            rate.m_iAVCLevel = level;
            rate.m_iMPEG2Level = level;
            rate.SetEncodeBitRate();
            Assert.Equal(max, rate.m_iMAXBitRate);
            Assert.Equal(avr, rate.m_iAVRBitRate);
        }

        /// <summary>
        /// Columns are the codec class, the slideshow mode, the encode mode, the source index and
        /// the expected stream file name under the job's folder.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, 2, "ss.bsf")]
        [InlineData(0, 0, 1, 2, "2_ss.bsf")]
        [InlineData(1, 1, 0, 2, "ss.m2v")]
        [InlineData(1, 2, 1, 11, "ss01201.m2v")]
        public void GetReviewFileName_NamesTheStreamOfASource(int codec, int mode, int encodeMode, int index, string name)
        {
            Made made = new Made();
            SlideShowEncoder form = new SlideShowEncoder();
            ParseSencXml job = new ParseSencXml();
            job.m_iCodecClass = codec;
            job.m_iSlideshowMode = mode;
            job.m_iEncodeMode = encodeMode;
            job.m_StreamPathname = made.Stream;
            job.m_ContentName = "show";
            job.m_FilenamePrefix = "ss";
            // The same ParseSencXml object serves as both the read job and the write job, so the
            // name comes out the same whichever the method uses.
            Made.Set(form, "ReadParseSencXml", job);
            Made.Set(form, "WriteParseSencXml", job);

            // In plain mode the name is built whether or not the file exists, with backslash
            // separators.
            Assert.Equal(made.Stream + "\\show\\" + name, (string)Made.Call(form, "GetReviewFileName", false, index));
            // In the check mode a missing stream gives no name, an existing one (with its .stp) its name
            Directory.CreateDirectory(Path.Combine(made.Stream, "show"));
            object missing = null, found = null;
            List<string> shown = ModalWatcher.Run(() =>
            {
                // In check mode, while the folder holds no stream, the result is null and no
                // window opens.
                missing = Made.Call(form, "GetReviewFileName", true, index);
                File.WriteAllBytes(Path.Combine(made.Stream, "show", name), new byte[1]);
                File.WriteAllBytes(Path.Combine(made.Stream, "show", Path.ChangeExtension(name, ".stp")), new byte[1]);
                // Once the stream and its .stp exist, the same call returns the full path.
                found = Made.Call(form, "GetReviewFileName", true, index);
            });
            Assert.Empty(shown);
            Assert.Null(missing);
            Assert.Equal(made.Stream + "\\show\\" + name, (string)found);
            form.Dispose();
        }

        [Fact]
        public void Spi_BrowsableBatchSingleBS_ListsEverySourceInTheFinalIndex()
        {
            Made made = new Made();
            SlideShowEncoder form = made.NewProject(1, 0, 1);
            Made.Click(form, "button_Update_Project_Click");
            // Each of the three pictures lasts one frame (00:00:00:01).
            Made.AddStill(form, made.Picture("a.png", Color.Red), "00:00:00:01");
            Made.AddStill(form, made.Picture("b.png", Color.Blue), "00:00:00:01");
            Made.AddStill(form, made.Picture("c.png", Color.Green), "00:00:00:01");
            Made.Click(form, "button_Update_Click");
            Assert.Empty(ModalWatcher.Run(() => Made.Click(form, "saveToolStripMenuItem_Click")));

            // The final index lists "BS" and then one 1 for each of the three sources.
            Assert.Equal(new[] { "BS", "1", "1", "1" }, Made.Lines(Path.Combine(made.Stream, "show", "ss_final.m2v.spi")));
            form.Close();
        }
    }
}

/*
 * Builds a throwaway installation for the Source Manager tests. The constructor runs the setup
 * wizard with every folder and list moved into a new temp folder, loads the ini it wrote into the
 * main window's static settings, and writes two header-only AVI files. Tests derive from this
 * class and reach non-public handlers, fields and controls through Call, Click and Field. They
 * drive the tree, the tabs and dialogs under ModalWatcher, and read results back through the DTC
 * calls. Dispose closes every form registered with Own, then puts the bin files back, then deletes
 * the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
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
    /// <summary>
    /// A setup written by the setup wizard (its folders and lists in a temp folder), the settings
    /// files of bin/ put back afterwards, two AVI files made for the tests, and helpers that reach
    /// the windows' handlers and controls.
    /// </summary>
    public class Fixture : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this object exists before
        /// RunWizard overwrites these four files in the program folder; Dispose calls Restore on
        /// it.
        /// </summary>
        private readonly BinFiles m_binFiles = new BinFiles("BAEVX1000.ini", "BAEVX1000.ml", "EncoderPC.xml", "CaptureSetup.xml");
        /// <summary>
        /// A new folder for each fixture instance, named from a GUID in "N" form (32 hex digits, no
        /// hyphens), so no two instances share lists or output.
        /// </summary>
        protected readonly string m_dir = Path.Combine(Path.GetTempPath(), "sm_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Windows registered through Own; Dispose closes them even when a test failed partway.
        /// </summary>
        private readonly List<Form> m_forms = new List<Form>();
        /// <summary>720x480 at 29.97 (59.94i: with pulldown) and 1920x1080 at 23.976, 300 frames each.</summary>
        protected readonly string m_AviSD, m_AviHD;

        public Fixture()
        {
            Directory.CreateDirectory(m_dir);
            // Mono's file dialog, reset by the window, starts in the desktop folder and refuses a
            // name while that folder is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            RunWizard();
            // The ini read here is the one the wizard just wrote; its two source paths are copied
            // into CSystemInfo_Class because WriteList, SourceFile and the list checks read them
            // from there.
            MainForm.CParseIni.m_InitFilename = Bin("BAEVX1000.ini");
            MainForm.CParseIni.ReadIniFile();
            MainForm.CSystemInfo_Class.m_Source_Information_pathname = MainForm.CParseIni.m_Source_Information_pathname;
            MainForm.CSystemInfo_Class.m_Source_List_filename = MainForm.CParseIni.m_Source_List_filename;
            // Rate over scale is the frame rate: 30000/1001 = 29.97 and 24000/1001 = 23.976 frames
            // per second.
            m_AviSD = MakeAvi(Tmp("ClipSD.avi"), 720, 480, 1001, 30000, 300);
            m_AviHD = MakeAvi(Tmp("ClipHD.avi"), 1920, 1080, 1001, 24000, 300);
        }

        public void Dispose()
        {
            foreach (Form f in m_forms)
            {
                f.Dispose();
            }
            m_binFiles.Restore();
            // A failed delete, such as a file still open, is ignored so cleanup never fails the
            // test.
            try { Directory.Delete(m_dir, true); } catch (Exception) { }
        }

        protected static string Bin(string name) { return Path.Combine(Application.StartupPath, name); }
        protected string Tmp(string name) { return Path.Combine(m_dir, name); }
        /// <summary>
        /// Returns the form it registers, so a constructor call can be wrapped in place.
        /// </summary>
        protected T Own<T>(T form) where T : Form { m_forms.Add(form); return form; }

        /// <summary>The file of a source's data as the program names it, with slashes.</summary>
        protected static string SourceFile(string content, string ext)
        {
            return MainForm.GetSourceInfoFileName(content, ext).Replace('\\', '/');
        }

        protected static object Call(object o, string method, params object[] args)
        {
            try
            {
                // Looks the method up by name alone among public and non-public instance methods;
                // Invoke wraps whatever the method throws in TargetInvocationException, so the
                // inner one is rethrown and the test sees the handler's own error.
                MethodInfo mi = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                return mi.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        protected static void Click(object o, string handler)
        {
            // WinForms handlers take (object sender, EventArgs e); null and EventArgs.Empty take
            // the place of the raising control's arguments.
            Call(o, handler, null, EventArgs.Empty);
        }

        protected static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private void RunWizard()
        {
            SystemSetupWizard wizard = Own(new SystemSetupWizard(false));
            string[] moved = { "OutputStreamFolder", "ProjectDataFolder", "CaptureFileFolder", "SourceInformationFolder", "ResultViewFolder",
                "SourceList", "JobList", "PreprocessJobList", "SlideShowJobList" };
            // Each row keeps only the last name of its default path, moved into the temp folder;
            // backslashes become slashes first so Path.GetFileName finds that name, e.g. a default
            // ending in \Lists\Source.xml becomes Tmp("Source.xml").
            foreach (string row in moved)
            {
                TextBox box = (TextBox)wizard.Controls["textBox_" + row];
                box.Text = Tmp(Path.GetFileName(box.Text.Replace('\\', '/')));
            }
            // The list ModalWatcher.Run returns must be empty, so finishing the wizard opened no
            // dialog.
            Assert.Empty(ModalWatcher.Run(() => Call(wizard, "button_Finish_Click", null, EventArgs.Empty)));
        }

        /// <summary>An AVI of the given size, frame period (scale/rate) and frame count, without frames.</summary>
        protected static string MakeAvi(string path, int width, int height, int scale, int rate, int frames)
        {
            // Built inside out because every chunk and list needs its body's length first: strl
            // (strh, strf) goes into hdrl after avih, then hdrl and an empty movi go into the
            // RIFF.
            MemoryStream strl = new MemoryStream();
            BinaryWriter w = new BinaryWriter(strl);
            Chunk(w, "strh", b =>
            {
                // Stream header: type "vids", handler "DIB ", three zero ints, scale, rate, start
                // 0, length in frames, buffer 0, quality -1, sample size 0, then the frame
                // rectangle as four shorts; 56 bytes in all.
                b.Write(Encoding.ASCII.GetBytes("vidsDIB ")); b.Write(0); b.Write(0); b.Write(0);
                b.Write(scale); b.Write(rate); b.Write(0); b.Write(frames); b.Write(0); b.Write(-1); b.Write(0);
                b.Write((short)0); b.Write((short)0); b.Write((short)width); b.Write((short)height);
            });
            Chunk(w, "strf", b =>
            {
                // A 40-byte BITMAPINFOHEADER: one plane, 24 bits, uncompressed, image size
                // width*height*3, e.g. 720*480*3 = 1036800.
                b.Write(40); b.Write(width); b.Write(height); b.Write((short)1); b.Write((short)24);
                b.Write(0); b.Write(width * height * 3); b.Write(0); b.Write(0); b.Write(0); b.Write(0);
            });
            MemoryStream hdrl = new MemoryStream();
            BinaryWriter h = new BinaryWriter(hdrl);
            Chunk(h, "avih", b =>
            {
                // Microseconds per frame in long arithmetic with integer division, e.g.
                // 1000000*1001/30000 = 33366; then the flag word, total frames, one stream, the
                // size and four reserved ints, 56 bytes again.
                b.Write((int)(1000000L * scale / rate)); b.Write(0); b.Write(0); b.Write(0x10); b.Write(frames); b.Write(0);
                b.Write(1); b.Write(0); b.Write(width); b.Write(height); b.Write(0); b.Write(0); b.Write(0); b.Write(0);
            });
            List(h, "strl", strl.ToArray());
            MemoryStream avi = new MemoryStream();
            BinaryWriter a = new BinaryWriter(avi);
            List(a, "hdrl", hdrl.ToArray());
            List(a, "movi", new byte[0]);
            using (BinaryWriter f = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size counts the four bytes of "AVI " plus the body, the same rule List
                // keeps for its type.
                f.Write(Encoding.ASCII.GetBytes("RIFF")); f.Write((int)avi.Length + 4); f.Write(Encoding.ASCII.GetBytes("AVI "));
                f.Write(avi.ToArray());
            }
            return path;
        }

        private static void Chunk(BinaryWriter w, string id, Action<BinaryWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            body(new BinaryWriter(ms));
            // Four-letter id, body length as a little-endian int (BinaryWriter's order), then the
            // body; no pad byte is written, and the bodies here (56, 40, 56 bytes) are all even.
            w.Write(Encoding.ASCII.GetBytes(id)); w.Write((int)ms.Length); w.Write(ms.ToArray());
        }

        private static void List(BinaryWriter w, string type, byte[] body)
        {
            w.Write(Encoding.ASCII.GetBytes("LIST")); w.Write(body.Length + 4); w.Write(Encoding.ASCII.GetBytes(type)); w.Write(body);
        }

        /// <summary>Answers a name dialog (one text box) with text.</summary>
        protected static Func<Form, DialogResult> NameDialog(string text)
        {
            return f =>
            {
                // The first TextBox in the order AllControls gives; the returned OK is the answer
                // given to the dialog, with or without a text box.
                TextBox box = ModalWatcher.AllControls(f).OfType<TextBox>().FirstOrDefault();
                if (box != null) box.Text = text;
                return DialogResult.OK;
            };
        }

        /// <summary>A source list file with one folder holding the given (content, media) files.</summary>
        protected static void WriteList(string folder, params string[] contentAndMedia)
        {
            ParseSourceList list = new ParseSourceList();
            ParseSourceList.SourceFolder f = new ParseSourceList.SourceFolder();
            f.m_Name = folder;
            // Arguments come in pairs: the content name at an even index, its media file at the
            // next.
            for (int i = 0; i < contentAndMedia.Length; i += 2)
            {
                f.m_FileList.Add(new ParseSourceList.SourceFile { m_ContentName = contentAndMedia[i], m_SourceFileName = contentAndMedia[i + 1] });
            }
            list.m_FolderList.Add(f);
            // Overwrites the list file named in the ini, replacing whatever the wizard or an
            // earlier call wrote.
            Assert.True(list.Write(MainForm.CSystemInfo_Class.m_Source_List_filename));
        }

        /// <summary>A Source Manager on the list, shown.</summary>
        protected SM OpenManager()
        {
            SM sm = Own(new SM());
            sm.Show();
            // Show raises Load; DoEvents then runs the queued messages before the test reads the
            // window.
            Application.DoEvents();
            return sm;
        }

        protected static TreeView Tree(SM sm)
        {
            return Field<SourceTreeView>(sm, "sourceTreeView1").m_treeView_Structure;
        }

        /// <summary>Selects a node of the tree by its text, as a click does.</summary>
        protected static List<string> Select(SM sm, string text, Func<Form, DialogResult> answer = null)
        {
            TreeView tree = Tree(sm);
            // Depth-first, each node before its children; with duplicate texts the first match
            // wins.
            TreeNode node = Find(tree.Nodes, text);
            Assert.NotNull(node);
            // Setting SelectedNode raises the tree's selection events; any dialog they open is
            // answered by answer, and what the watcher saw is returned.
            return ModalWatcher.Run(() => tree.SelectedNode = node, answer);
        }

        protected static UsrCtrl_SourceInformation Info(SM sm) { return Field<UsrCtrl_SourceInformation>(sm, "sourceInformationControl1"); }
        protected static UsrCtrl_Preprocess Prep(SM sm) { return Field<UsrCtrl_Preprocess>(sm, "preprocessControl1"); }
        protected static UsrCtrl_PreprocessInformation Custom(SM sm) { return Field<UsrCtrl_PreprocessInformation>(sm, "preprocessInformation1"); }

        /// <summary>A manager on a list of both clips, the given one selected and its information saved.</summary>
        protected SM ManagerWithSavedSource(string content, string startTC = "00:00:00:00", string endTC = null)
        {
            WriteList("Trial", "ClipSD", m_AviSD, "ClipHD", m_AviHD);
            SM sm = OpenManager();
            Select(sm, content);
            UsrCtrl_SourceInformation info = Info(sm);
            info.textBox_StartTC.Text = startTC;
            // With no end given, the end box keeps what the selection filled in.
            if (endTC != null) info.textBox_EndTC.Text = endTC;
            Assert.Empty(ModalWatcher.Run(() => info.button_Save.PerformClick()));
            return sm;
        }

        /// <summary>Runs the preprocess of the selected source from its tab and waits for the end.</summary>
        protected static List<string> RunPreprocess(SM sm)
        {
            Click(sm, "toolStripButton_Preprocess_Click");
            return ModalWatcher.Run(() =>
            {
                Prep(sm).button_Run.PerformClick();
                // Run is disabled while the job runs; WaitFor polls until it is enabled again, and
                // a false result fails the test.
                Assert.True(ModalWatcher.WaitFor(() => Prep(sm).button_Run.Enabled));
            });
        }

        /// <summary>Puts the Customize tab's cursor on a frame offset, as a click on the scene-change graph does.</summary>
        protected static void Cursor(UsrCtrl_PreprocessInformation pi, int frame)
        {
            // Moves the graph's cursor x to the frame, then calls the handler a cursor move leads
            // to, so the tab takes that frame as current.
            Field<CustomizeClassLib.PictureModeGraph>(pi, "panel_SceneChange").m_CurrentCursorPoint = new System.Drawing.Point(frame, 0);
            Call(pi, "panel_SceneChange_MoveCursorLine", null, EventArgs.Empty);
        }

        /// <summary>The records of a .psc as the DTC calls read them back.</summary>
        protected static List<CallPPMController.DTC_SceneChange_Record> ReadPsc(string file)
        {
            List<CallPPMController.DTC_SceneChange_Record> list = new List<CallPPMController.DTC_SceneChange_Record>();
            uint n = 0;
            CallPPMController.DTCInitSceneChange();
            // The read sets n to the record count and returns 0 on success; records are then
            // fetched by index 0 to n-1.
            Assert.Equal(0, CallPPMController.DTCReadSceneChangeFile(file, ref n));
            for (uint i = 0; i < n; i++)
            {
                CallPPMController.DTC_SceneChange_Record r = new CallPPMController.DTC_SceneChange_Record();
                CallPPMController.DTCGetSceneChangeInfoRecord(i, ref r);
                list.Add(r);
            }
            return list;
        }

        /// <summary>The picture modes of a .pdp as the DTC calls read them back.</summary>
        protected static int[] ReadPdp(string file, int frames)
        {
            CallPPMController.DTCInitPulldown();
            // Loads the file into the DTC state; the pattern of each of the first frames frames is
            // then fetched in turn.
            Assert.Equal(0, CallPPMController.DTCReadPulldownFile(file));
            int[] modes = new int[frames];
            for (int i = 0; i < frames; i++)
            {
                CallPPMController.DTC_Pulldown_Pattern p = new CallPPMController.DTC_Pulldown_Pattern();
                CallPPMController.DTCGetFrameInfoOfPulldown(ref p, i);
                modes[i] = p.Pattern;
            }
            return modes;
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode c = Find(n.Nodes, text);
                if (c != null) return c;
            }
            return null;
        }
    }
}

/*
 * Integration tests that drive the program's windows by calling their private handlers through
 * reflection, while ModalWatcher answers any modal dialogs. The constructor runs the setup wizard
 * with every folder and list redirected into a new temp folder. It then reloads the written
 * settings into the shared static MainForm.CParseIni, so every test starts from the same
 * first-start state. Dispose closes the forms each test made, lets BinFiles put the bin settings
 * files back and deletes the temp folder. Tests cover whole jobs first, then single rules of the
 * setup and check code; much state lives in static MainForm fields and in files beside the
 * program.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;
using HybridEncoder;
using TestShared;
using Xunit;
using MainForm = HybridEncoder.BAEVX1000;

namespace MainWindow.Tests
{
    /// <summary>
    /// The main program's own jobs through its real windows and handlers. Each test starts from a
    /// setup that the wizard writes (folders and lists in a temp folder, the templates beside the
    /// program), and puts back the settings files of bin/ that were there before.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this object exists before the
        /// wizard writes any of these four files; Restore in Dispose puts them back.
        /// </summary>
        private readonly BinFiles m_binFiles = new BinFiles("BAEVX1000.ini", "BAEVX1000.ml", "EncoderPC.xml", "CaptureSetup.xml");
        /// <summary>
        /// A folder per test instance; the GUID in N format is 32 hex digits with no hyphens, so
        /// repeated or parallel runs never share files.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "mw_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every form made through Own; xUnit calls Dispose even when a test fails, so these forms
        /// are always disposed.
        /// </summary>
        private readonly List<Form> m_forms = new List<Form>();

        public MainWindowTests()
        {
            // The folder must exist before the wizard, whose text boxes are pointed into it.
            Directory.CreateDirectory(m_dir);
            // RunWizard asserts that Finish shows no message and returns OK, so a failing wizard
            // fails construction of every test.
            RunWizard();
            // The shared parser is pointed at the file the wizard just wrote and loaded.
            // MainWindow, Setup and several tests read paths from MainForm.CParseIni rather than
            // from the file.
            MainForm.CParseIni.m_InitFilename = Bin("BAEVX1000.ini");
            MainForm.CParseIni.ReadIniFile();
        }

        public void Dispose()
        {
            // Forms go first, then the bin files are restored, then the temp folder and everything
            // in it is deleted recursively.
            foreach (Form f in m_forms) f.Dispose();
            m_binFiles.Restore();
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Files in the program's own folder, where the ini, mail, encoder PC and capture files are
        /// read and written.
        /// </summary>
        private static string Bin(string name) { return Path.Combine(Application.StartupPath, name); }
        private string Tmp(string name) { return Path.Combine(m_dir, name); }

        /// <summary>
        /// Invokes a handler or helper by name, public or private; with no extra arguments params
        /// passes an empty array, which fits parameterless methods such as SetupCheck.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so that assertion failures and exceptions from
                // the handler reach xUnit as themselves.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Reads a private instance field, mostly the designer-made controls of a form; the cast
        /// fails if the field is not a T.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Registers the form for disposal and returns it, so creation and registration fit in one
        /// expression.
        /// </summary>
        private T Own<T>(T form) where T : Form { m_forms.Add(form); return form; }

        /// <summary>The setup wizard of the first start, its folders and lists moved into the temp folder.</summary>
        private SystemSetupWizard RunWizard()
        {
            // The wizard is never shown; its text boxes are filled and its Finish handler is
            // called directly.
            SystemSetupWizard wizard = Own(new SystemSetupWizard(false));
            // Each name is the suffix of a text box called textBox_<name>; the first five hold
            // folders and the last four hold list files.
            string[] moved = { "OutputStreamFolder", "ProjectDataFolder", "CaptureFileFolder", "SourceInformationFolder", "ResultViewFolder",
                "SourceList", "JobList", "PreprocessJobList", "SlideShowJobList" };
            foreach (string row in moved)
            {
                TextBox box = (TextBox)wizard.Controls["textBox_" + row];
                // Only the last part of the default path is kept and placed under the temp folder.
                // Backslashes are turned into slashes first because Path.GetFileName on Linux
                // splits only on '/'. For example, a default ending in \ResultView becomes
                // <temp>/ResultView, which later tests look for.
                box.Text = Tmp(Path.GetFileName(box.Text.Replace('\\', '/')));
            }
            // Finish must complete without showing any message and must leave DialogResult at OK.
            List<string> seen = ModalWatcher.Run(() => Call(wizard, "button_Finish_Click", null, EventArgs.Empty));
            Assert.Empty(seen);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            return wizard;
        }

        /// <summary>The main window as the program builds it, its Load run.</summary>
        private MainForm MainWindow()
        {
            MainForm main = Own(new MainForm());
            // Load is run by hand because the form is never shown; button states and the system
            // info paths checked by the tests come from it.
            Call(main, "HybridEncoder_Load", null, EventArgs.Empty);
            return main;
        }

        private SystemSetup Setup()
        {
            SystemSetup setup = Own(new SystemSetup());
            // The mail file path is set before Load, so Load reads the mail settings of the bin
            // file the wizard wrote; MailSendCode relies on this to read flags back.
            setup.m_MailFile = Bin("BAEVX1000.ml");
            Call(setup, "SystemSetup_Load", null, EventArgs.Empty);
            return setup;
        }

        // ---- Jobs ----

        [Fact]
        public void FirstStart_WizardWritesSettings_ThenMainWindowRunsInLimitedMode()
        {
            // A new parser reads the file from disk, apart from the shared one, so this checks
            // what the wizard actually wrote.
            ParseIni ini = new ParseIni();
            ini.m_InitFilename = Bin("BAEVX1000.ini");
            Assert.True(ini.ReadIniFile());
            Assert.Equal("TRUE", ini.m_Initialized);
            // Each of these must be an integer string; int.Parse throws for any other text, the
            // empty string included, and that fails the test.
            foreach (string number in new[] { ini.m_Selected_board, ini.m_Com_port, ini.m_Customize_available_ratio, ini.m_Lustia_Black_10Level,
                ini.m_Lustia_Black_8Level, ini.m_Selected_bmp_position, ini.m_BDMV_default_set_size, ini.m_DVD_default_set_size })
            {
                int.Parse(number);
            }
            // Exactly twenty characters, each 0 or 1.
            Assert.Matches("^[01]{20}$", ini.m_Jumplist_setting);
            Assert.True(Directory.Exists(Tmp("SourceInformation")) && Directory.Exists(Tmp("ResultView")));
            // Each list file named in the ini must exist and be readable by its own parser.
            Assert.True(new ParseSourceList().Read(ini.m_Source_List_filename));
            Assert.True(new ParseJobList().ReadjobListFile(ini.m_Job_List_filename));
            Assert.True(new ParsePreprocessJobList().ReadjobListFile(ini.m_Preprocess_Job_List_filename));
            ParseMail mail = new ParseMail();
            Assert.True(mail.ReadIniFile(Bin("BAEVX1000.ml")));
            // On a first start mail sending is "0"; the codes 1 to 4 are covered by
            // MailSendCode_OneNumberForTheEvents_ReadBackTheSame.
            Assert.Equal("0", mail.m_Send);

            MainForm main = MainWindow();
            // With the wizard's settings full function is off: Monitor, Still and Disc are
            // disabled and so is the slide show menu, while Movie and Source stay usable.
            Assert.False(MainForm.m_bFullFunction);
            Assert.False(Field<Button>(main, "button_Monitor").Enabled || Field<Button>(main, "button_Still").Enabled || Field<Button>(main, "button_Disc").Enabled);
            Assert.True(Field<Button>(main, "button_Movie").Enabled && Field<Button>(main, "button_Source").Enabled);
            Assert.False(Field<ToolStripMenuItem>(main, "slideShowToolStripMenuItem").Enabled);
            // Load copies the source information folder into the shared system info, so it points
            // into this test's temp folder.
            Assert.Equal(Tmp("SourceInformation"), MainForm.CSystemInfo_Class.m_Source_Information_pathname);
            // Everything that the jobs need is there, so the setup check passes without a word.
            bool ok = false;
            // ok is set inside the lambda because ModalWatcher.Run returns the shown messages, not
            // the handler's value.
            Assert.Empty(ModalWatcher.Run(() => ok = (bool)Call(main, "SetupCheck")));
            Assert.True(ok);
        }

        [Fact]
        public void TitleAndToolButtons_ShowTheirPanel()
        {
            MainForm main = MainWindow();
            // Show is needed because Visible reads false for every control of a form that is not
            // shown; Dispose later disposes the hidden form.
            main.Show();
            Call(main, "btnTool_Click", null, EventArgs.Empty);
            Assert.True(Field<Panel>(main, "panelTool").Visible);
            Assert.False(Field<Panel>(main, "panelTitle").Visible);
            Call(main, "btnTitle_Click", null, EventArgs.Empty);
            Assert.True(Field<Panel>(main, "panelTitle").Visible);
            Assert.False(Field<Panel>(main, "panelTool").Visible);
            main.Hide();
        }

        [Fact]
        public void SystemSetup_OK_WritesFolderAndMailSettings()
        {
            SystemSetup setup = Setup();
            // One folder and the mail fields are changed, with abnormal-event mail on so that the
            // mail settings pass their own checks.
            Field<TextBox>(setup, "textBox_Dest").Text = Tmp("Streams2");
            Field<CheckBox>(setup, "checkBox_Mail").Checked = true;
            Field<CheckBox>(setup, "checkBox_Abnormal").Checked = true;
            Field<TextBox>(setup, "textBox_To").Text = "ops@example.org";
            Field<TextBox>(setup, "textBox_From").Text = "encoder@example.org";
            Field<TextBox>(setup, "textBox_SMTP").Text = "127.0.0.1";
            Field<TextBox>(setup, "textBox_SMTPPassword").Text = "secret";

            List<string> seen = ModalWatcher.Run(() => Call(setup, "button_OK_Click", null, EventArgs.Empty));
            Assert.Equal(2, seen.Count); // "Are you sure?", then "Please restart"

            ParseIni ini = new ParseIni();
            ini.m_InitFilename = Bin("BAEVX1000.ini");
            ini.ReadIniFile();
            // The changed destination folder is saved, and the result view folder written by the
            // wizard stays as it was.
            Assert.Equal(Tmp("Streams2"), ini.m_OutputStream_pathname);
            Assert.Equal(Tmp("ResultView"), ini.m_Visult_View_pathname);
            string ml = File.ReadAllText(Bin("BAEVX1000.ml"));
            Assert.DoesNotContain("secret", ml); // stored encrypted
            ParseMail mail = new ParseMail();
            mail.ReadIniFile(Bin("BAEVX1000.ml"));
            Assert.Equal("ops@example.org", mail.m_To);
            Assert.Equal("127.0.0.1", mail.m_Smtp);
            // Reading back through ParseMail gives the typed password again, so the parser undoes
            // on read what was stored in encrypted form.
            Assert.Equal("secret", mail.m_SmtpPass);
        }

        [Fact]
        public void MailTest_SendsThroughTheServerOfTheTab()
        {
            // Port 0 lets the system pick a free loopback port; that port is later typed into the
            // dialog so the test mail reaches this in-process responder.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StringBuilder received = new StringBuilder();
            // The responder needs its own thread, since the test thread is inside the Test button
            // handler while the mail is sent.
            Thread server = new Thread(() => Smtp(listener, received));
            server.Start();

            SystemSetup setup = Setup();
            Field<CheckBox>(setup, "checkBox_Mail").Checked = true;
            Field<TextBox>(setup, "textBox_To").Text = "ops@example.org";
            Field<TextBox>(setup, "textBox_From").Text = "encoder@example.org";
            Field<TextBox>(setup, "textBox_SMTP").Text = "127.0.0.1";
            Field<NumTextBox>(setup, "numTextBox_SMTPPort").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Field<TextBox>(setup, "textBox_Subject").Text = "Encode report";
            // The Test button is expected to be enabled once mail is on and the addresses and
            // server are filled.
            Assert.True(Field<Button>(setup, "button_Test").Enabled);

            List<string> seen = ModalWatcher.Run(() => Call(setup, "button_Test_Click", null, EventArgs.Empty));
            // Waits up to ten seconds for the session to end with QUIT. Stop then ends an
            // AcceptTcpClient still waiting, and Smtp swallows the resulting exception.
            server.Join(10000);
            listener.Stop();
            Assert.Single(seen);
            Assert.Contains("Test mail has been sent", seen[0]);
            // Envelope commands and the Subject header must carry the dialog's values, as recorded
            // line by line by the responder.
            Assert.Contains("MAIL FROM:<encoder@example.org>", received.ToString());
            Assert.Contains("RCPT TO:<ops@example.org>", received.ToString());
            Assert.Contains("Subject: Encode report", received.ToString());
        }

        /// <summary>A one-mail SMTP responder: records the client's lines.</summary>
        private static void Smtp(TcpListener listener, StringBuilder received)
        {
            try { SmtpSession(listener, received); }
            catch (Exception) { } // the listener stopped: the test reports what was received
        }

        /// <summary>
        /// Serves one connection and one conversation, then returns; the using blocks close the
        /// connection.
        /// </summary>
        private static void SmtpSession(TcpListener listener, StringBuilder received)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                // The greeting has to come first, since the client waits for it before EHLO.
                writer.WriteLine("220 localhost");
                bool data = false;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Every client line is recorded, commands and message body alike. The lock is
                    // taken because the test thread reads the builder.
                    lock (received) received.AppendLine(line);
                    if (data)
                    {
                        // After DATA, lines belong to the message until a line holding only a dot,
                        // which ends it and is answered with 250.
                        if (line == ".") { data = false; writer.WriteLine("250 OK"); }
                        continue;
                    }
                    // Commands are matched on their first four letters in upper case, so "ehlo x"
                    // and "EHLO x" match alike; lines shorter than four are compared whole.
                    string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpper() : line;
                    // EHLO gets a one-line reply with no extensions; any other command, such as
                    // MAIL FROM or RCPT TO, gets 250 OK.
                    if (cmd == "EHLO") writer.WriteLine("250 localhost");
                    else if (cmd == "DATA") { data = true; writer.WriteLine("354 go on"); }
                    else if (cmd == "QUIT") { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 OK");
                }
            }
        }

        /// <summary>Fills the encoder PC detail dialog and presses its OK.</summary>
        private static Func<Form, DialogResult> EncoderPCDialog(string host, string priority, string password)
        {
            // ModalWatcher passes each modal form here; a form that is not the encoder PC detail
            // dialog is answered with OK.
            return f =>
            {
                if (!(f is SettingEncoderPCInfo)) return DialogResult.OK;
                Field<RadioButton>(f, "radioButton_name").Checked = true;
                Field<TextBox>(f, "textBox_Host").Text = host;
                Field<NumTextBox>(f, "numTextBox_Priority").Text = priority;
                // The process count is always 2; only host, priority and password change between
                // calls.
                Field<NumTextBox>(f, "numTextBox_Process").Text = "2";
                Field<TextBox>(f, "textBox_Password").Text = password;
                Field<TextBox>(f, "textBox_Confirm_Password").Text = password;
                Call(f, "button_OK_Click", null, EventArgs.Empty);
                // The dialog was completed through its own OK handler, so None is returned rather
                // than an answer.
                return DialogResult.None;
            };
        }

        [Fact]
        public void EncoderPC_AddTwoEditOneDeleteOne_FileHoldsTheRest()
        {
            SettingEncoderPC list = Own(new SettingEncoderPC(true));
            // The list dialog is handed the shared system info object directly instead of getting
            // it from a main window.
            list.m_SystemInfo_Class = MainForm.CSystemInfo_Class;
            // Shown so the ListView keeps items and selections as it does in use.
            list.Show();
            ListView view = Field<ListView>(list, "listView_EncoderPC");
            ModalWatcher.Run(() => Call(list, "button_Add_Click", null, EventArgs.Empty), EncoderPCDialog("encoder-a", "100", "pa55"));
            ModalWatcher.Run(() => Call(list, "button_Add_Click", null, EventArgs.Empty), EncoderPCDialog("encoder-b", "120", ""));
            // Two Add presses give two rows, in the order added, which the indexes below rely on.
            Assert.Equal(2, view.Items.Count);

            view.Items[0].Selected = true;
            // Row 0 gets priority 300, row 1 is then deleted, and OK saves what is left to
            // EncoderPC.xml in the bin folder.
            ModalWatcher.Run(() => Call(list, "button_Edit_Click", null, EventArgs.Empty), EncoderPCDialog("encoder-a", "300", "pa55"));
            view.Items[1].Selected = true;
            Call(list, "button_Delete_Click", null, EventArgs.Empty);
            Call(list, "button_OK_Click", null, EventArgs.Empty);

            ParseEncoderPC file = new ParseEncoderPC();
            file.m_FileName = Bin("EncoderPC.xml");
            Assert.True(file.Read());
            ParseEncoderPC.EncoderPCInf pc = Assert.Single(file.sReadEncoderPCInfList);
            Assert.Equal("encoder-a", pc.m_sEncodePC);
            Assert.Equal("300", pc.m_sPriority);
            // A saved PC is marked valid with "1".
            Assert.Equal("1", pc.m_sValid);
            // The password is stored only in encrypted form: the stored value differs from the
            // typed one, decrypts with the key string back to it, and never appears in the file
            // text.
            Assert.NotEqual("pa55", pc.m_sPassword);
            Assert.Equal("pa55", SettingEncoderPCInfo.DecryptString(pc.m_sPassword, "BAE-VX1000"));
            Assert.DoesNotContain("pa55", File.ReadAllText(Bin("EncoderPC.xml")));
        }

        [Fact]
        public void ExportChangeImport_BringsTheSettingsBack()
        {
            MainForm main = MainWindow();
            string archive = Tmp("settings.ini");
            // FileDialog(archive) answers the save dialog with the archive path.
            ModalWatcher.Run(() => Call(main, "exportToolStripMenuItem_Click", null, EventArgs.Empty), ModalWatcher.FileDialog(archive));
            Assert.True(File.Exists(archive));

            string ini = File.ReadAllText(Bin("BAEVX1000.ini"));
            // Both files are changed after the export so the import has something to restore: the
            // ini points the result view elsewhere, and the mail file becomes text that is not
            // mail settings.
            File.WriteAllText(Bin("BAEVX1000.ini"), ini.Replace(Tmp("ResultView"), Tmp("Elsewhere")));
            File.WriteAllText(Bin("BAEVX1000.ml"), "changed");

            List<string> seen = ModalWatcher.Run(() => Call(main, "importToolStripMenuItem_Click", null, EventArgs.Empty), ModalWatcher.FileDialog(archive));
            // Import asks for a restart and brings back the exported ini content and a mail file
            // that ParseMail can read again.
            Assert.Contains(seen, s => s.Contains("Please restart this application."));
            Assert.Contains(Tmp("ResultView"), File.ReadAllText(Bin("BAEVX1000.ini")));
            ParseMail mail = new ParseMail();
            Assert.True(mail.ReadIniFile(Bin("BAEVX1000.ml")));
        }

        [Fact]
        public void HelpMenu_OpensVersionAndErrorLookup()
        {
            MainForm main = MainWindow();
            List<Type> opened = new List<Type>();
            // The version window is only recorded and closed.
            ModalWatcher.Run(() => Call(main, "versionToolStripMenuItem_Click", null, EventArgs.Empty), f => { opened.Add(f.GetType()); return DialogResult.OK; });
            string text = null;
            ModalWatcher.Run(() => Call(main, "errorLookUpToolStripMenuItem1_Click", null, EventArgs.Empty), f =>
            {
                opened.Add(f.GetType());
                ComboBox code = (ComboBox)f.Controls["comboBox_Code"];
                // Types code 2001, presses Lookup and keeps the message box text before
                // cancelling.
                code.Text = "2001";
                ((Button)f.Controls["button_Lookup"]).PerformClick();
                text = f.Controls["textBox_Message"].Text;
                return DialogResult.Cancel;
            });
            Assert.Equal(new[] { typeof(CommonCtrlLibForm.Version), typeof(ErrorLookup) }, opened);
            // The message is the code with the ER_ prefix on its own line, followed by the text
            // ErrorMessage gives for that key.
            Assert.Equal("ER_2001\r\n" + ErrorMessage.GetMessageText("ER_2001"), text);
        }

        [Fact]
        public void Capture_OpensTheCaptureStartUpWindow()
        {
            MainForm main = MainWindow();
            List<Type> opened = new List<Type>();
            ModalWatcher.Run(() => Call(main, "button_Capture_Click", null, EventArgs.Empty), f => { opened.Add(f.GetType()); return DialogResult.Cancel; });
            // Only the type of the first modal window is checked; it is cancelled at once.
            Assert.Equal(typeof(CaptureMain.Form_StartUp), opened[0]);
        }

        /// <summary>Runs the handler and waits for the program it starts; runs whileRunning, then ends that program again.
        /// Under Mono a managed program's process name is the runtime's, so the program is found by
        /// its command line.</summary>
        private static void AssertStarts(Action handler, string exeName, Action whileRunning = null)
        {
            // The ids of processes that exist before the handler runs, so only programs started
            // afterwards are counted.
            HashSet<int> before = new HashSet<int>(Process.GetProcesses().Select(p => p.Id));
            List<int> started = new List<int>();
            // The handler must start the program without showing any message.
            Assert.Empty(ModalWatcher.Run(handler));
            Assert.True(ModalWatcher.WaitFor(() =>
            {
                foreach (Process p in Process.GetProcesses())
                {
                    // On Linux /proc/<id>/cmdline holds the process's arguments separated by NUL
                    // characters; Contains finds the program name among them.
                    string cmdline = "/proc/" + p.Id + "/cmdline";
                    try
                    {
                        if (!before.Contains(p.Id) && File.ReadAllText(cmdline).Contains(exeName)) started.Add(p.Id);
                    }
                    catch (IOException) { } // ended meanwhile
                }
                return started.Count > 0;
            }), exeName + " did not start");
            // Waits a second so that a program failing at startup has exited before HasExited is
            // checked, and so whileRunning sees it running.
            Thread.Sleep(1000);
            whileRunning?.Invoke();
            foreach (int id in started)
            {
                // Each started process must still be alive; it is then killed so it does not
                // outlive the test.
                Process p = Process.GetProcessById(id);
                Assert.False(p.HasExited, exeName + " ended at once");
                p.Kill();
            }
        }

        [Fact]
        public void ResultView_StartsTheViewer_WhichSourceThenFindsRunning()
        {
            MainForm main = MainWindow();
            // While the viewer runs, pressing Source shows exactly one message, saying that the
            // result view application is running.
            AssertStarts(() => Call(main, "visultViewToolStripMenuItem_Click", null, EventArgs.Empty), "ResultViewApp.exe",
                () => Assert.Contains("Result View Application in running", Assert.Single(ModalWatcher.Run(() => Call(main, "button_Source_Click", null, EventArgs.Empty)))));
        }

        [Fact]
        public void AviToWav_StartsTheConverter()
        {
            MainForm main = MainWindow();
            AssertStarts(() => Call(main, "aVIToWAVConverterToolStripMenuItem_Click", null, EventArgs.Empty), "MediaConverter.exe");
        }

        [Fact]
        public void Exit_Asks_AndAsksAgainWhileComposerTasksArePending()
        {
            MainForm main = MainWindow();
            // The static composer is kept and put back in finally, because the last accepted close
            // sets m_MixSv to null, which would change later tests.
            RalriBex.CDCImgComposerClass composer = MainForm.m_MixSv;
            try
            {
                FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // Answering the exit question with Cancel sets e.Cancel, so the window stays open.
                List<string> seen = ModalWatcher.Run(() => Call(main, "BAEVX1000_FormClosing", main, e), f => DialogResult.Cancel);
                Assert.True(e.Cancel);
                Assert.Contains("Are you sure you want to exit BAE-VX1000?", Assert.Single(seen));

                // A clip task of a Customize Review window is pending: a second question, shown with the service.
                new RalriBex.CDCImgComposerClass().RegisterTask(null);
                e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                int asked = 0;
                // asked counts the dialogs: the first question is answered OK and the second,
                // about the pending task, is answered Cancel.
                seen = ModalWatcher.Run(() => Call(main, "BAEVX1000_FormClosing", main, e), f => ++asked == 1 ? DialogResult.OK : DialogResult.Cancel);
                Assert.True(e.Cancel);
                Assert.Equal(2, seen.Count);
                Assert.Contains("ResultView Clip Creator is running", seen[1]);

                e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // Without an answer function both questions are shown and accepted, so e.Cancel
                // stays false and the composer field is cleared.
                Assert.Equal(2, ModalWatcher.Run(() => Call(main, "BAEVX1000_FormClosing", main, e)).Count);
                Assert.False(e.Cancel);
                Assert.Null(MainForm.m_MixSv);
            }
            finally
            {
                MainForm.m_MixSv = composer;
            }
        }

        // ---- Rules ----

        [Fact]
        public void SystemSetup_DroppedFolder_IsTheFirstOfAnEmptyList_AndIsNotAddedTwice()
        {
            SystemSetup setup = Setup();
            ListView senc = Field<ListView>(setup, "listView_SENC");
            Assert.Empty(senc.Items);
            // The same folder appears twice in one drop onto a list that is empty before the drop.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { m_dir, m_dir });
            // Key state 0 at position 0,0, with Copy as both the allowed and the chosen effect.
            Call(setup, "SENC_FOLDERListView_DragDrop", senc, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // Only one row results, holding the dropped folder.
            Assert.Equal(m_dir, Assert.Single(senc.Items.Cast<ListViewItem>()).Text);
        }

        [Fact]
        public void SetupWizard_DefaultPaths_PassThePathCheck()
        {
            SystemSetupWizard wizard = Own(new SystemSetupWizard(false));
            foreach (TextBox box in wizard.Controls.OfType<TextBox>())
            {
                // Every text box of a new wizard must pass CheckEscape_Path with its default text;
                // the failing text becomes the assertion message.
                Assert.True(CommonFunc.CheckEscape_Path(box.Text), box.Text);
            }
        }

        [Fact]
        public void MailSettings_InputCheckAndTheRequiredEventRefuseIncompleteSettings()
        {
            SystemSetup setup = Setup();
            TextBox to = Field<TextBox>(setup, "textBox_To"), from = Field<TextBox>(setup, "textBox_From"), smtp = Field<TextBox>(setup, "textBox_SMTP");
            NumTextBox port = Field<NumTextBox>(setup, "numTextBox_SMTPPort");
            CheckBox auth = Field<CheckBox>(setup, "checkBox_SMTPAuth");
            Func<bool> check = () => (bool)Call(setup, "InputCheck");
            // Two addresses in To, separated by "; ", are accepted.
            to.Text = "a@example.org; b@example.org"; from.Text = "c@example.org"; smtp.Text = "mail.example.org";
            Assert.True(check());
            to.Text = ""; Assert.False(check()); to.Text = "a@example.org";
            from.Text = "no address"; Assert.False(check()); from.Text = "c@example.org";
            // 70000 is above the highest TCP port, 65535, so it is refused; 587 is accepted.
            port.Text = "70000"; Assert.False(check()); port.Text = "587";
            // SMTP authentication with no login is refused; filling the login alone then passes,
            // with no password set.
            auth.Checked = true; Assert.False(check());
            Field<TextBox>(setup, "textBox_SMTPLogin").Text = "user"; Assert.True(check());

            // OK refuses mail on with no event, then mail with a field missing; nothing is written.
            byte[] ini = File.ReadAllBytes(Bin("BAEVX1000.ini")), ml = File.ReadAllBytes(Bin("BAEVX1000.ml"));
            Field<CheckBox>(setup, "checkBox_Mail").Checked = true;
            List<string> seen = ModalWatcher.Run(() => Call(setup, "button_OK_Click", null, EventArgs.Empty));
            // The last message of a refused OK carries the code: ER_0005 when mail is on with no
            // event chosen, and ER_0006 once an event is on but the server is empty.
            Assert.Contains("ER_0005", seen.Last());
            Field<CheckBox>(setup, "checkBox_Normal").Checked = true;
            smtp.Text = "";
            seen = ModalWatcher.Run(() => Call(setup, "button_OK_Click", null, EventArgs.Empty));
            Assert.Contains("ER_0006", seen.Last());
            Assert.Equal(ini, File.ReadAllBytes(Bin("BAEVX1000.ini")));
            Assert.Equal(ml, File.ReadAllBytes(Bin("BAEVX1000.ml")));
        }

        [Fact]
        public void MailSendCode_OneNumberForTheEvents_ReadBackTheSame()
        {
            // (abnormal, normal, finalize) -> Send
            var codes = new[] { Tuple.Create(true, true, false, "1"), Tuple.Create(false, true, false, "2"), Tuple.Create(true, false, false, "3"),
                Tuple.Create(false, false, true, "4") };
            // Each row holds the abnormal, normal and finalize flags and the Send code that
            // UpdateMailFile must write; for example abnormal with normal gives "1", and normal
            // alone gives "2".
            foreach (var c in codes)
            {
                SystemSetup setup = Setup();
                Field<CheckBox>(setup, "checkBox_Mail").Checked = true;
                Field<CheckBox>(setup, "checkBox_Abnormal").Checked = c.Item1;
                Field<CheckBox>(setup, "checkBox_Normal").Checked = c.Item2;
                Field<CheckBox>(setup, "checkBox_Finalize").Checked = c.Item3;
                Call(setup, "UpdateMailFile");
                ParseMail mail = new ParseMail();
                mail.ReadIniFile(Bin("BAEVX1000.ml"));
                Assert.Equal(c.Item4, mail.m_Send);

                // A second dialog loaded from the written file must show the same three boxes, so
                // each code maps back to exactly the flags that wrote it.
                SystemSetup again = Setup();
                Assert.True(Field<CheckBox>(again, "checkBox_Mail").Checked);
                Assert.Equal(new[] { c.Item1, c.Item2, c.Item3 },
                    new[] { Field<CheckBox>(again, "checkBox_Abnormal").Checked, Field<CheckBox>(again, "checkBox_Normal").Checked, Field<CheckBox>(again, "checkBox_Finalize").Checked });
            }
        }

        [Fact]
        public void JumpListString_TwentyFlags_TheFourDummySlotsShareOneBox()
        {
            SystemSetup setup = Setup();
            // Twenty flags go in; the string read back differs from the input, since the four
            // dummy slots share one box and so read back as that box's state.
            Call(setup, "SetJumpListCheckBox", "10110011100011100101");
            Assert.Equal("10110011100011100001", Call(setup, "GetJumpListCheckBox"));
            // Reset brings the boxes back to the JUMPLISTDEFAULT constant.
            Call(setup, "button_Reset_Click", null, EventArgs.Empty);
            Assert.Equal(SystemSetup.JUMPLISTDEFAULT, Call(setup, "GetJumpListCheckBox"));
        }

        [Fact]
        public void BoardNumber_MapsToTheComboAndBack()
        {
            // Board numbers 1, 4, 5 and 6 are expected at combo indexes 0 to 3.
            foreach (var board in new[] { Tuple.Create("1", 0), Tuple.Create("4", 1), Tuple.Create("5", 2), Tuple.Create("6", 3) })
            {
                MainForm.CParseIni.m_Selected_board = board.Item1;
                SystemSetup setup = Setup();
                Assert.Equal(board.Item2, Field<ComboBox>(setup, "comboBox_SDIBoard").SelectedIndex);
                // Cleared before UpdateData so the value checked afterwards can only come from the
                // combo.
                MainForm.CParseIni.m_Selected_board = "";
                Call(setup, "UpdateData");
                Assert.Equal(board.Item1, MainForm.CParseIni.m_Selected_board);
            }
            // A number of no combo entry selects nothing, and no selection is saved as board 1.
            MainForm.CParseIni.m_Selected_board = "2";
            SystemSetup other = Setup();
            Assert.Equal(-1, Field<ComboBox>(other, "comboBox_SDIBoard").SelectedIndex);
            Call(other, "UpdateData");
            Assert.Equal("1", MainForm.CParseIni.m_Selected_board);
        }

        [Fact]
        public void SetupCheck_ListsEveryMissingFileAndFolderInOneMessage()
        {
            MainForm main = MainWindow();
            // Three entries point at paths missing from the temp folder; the source list file
            // still exists.
            MainForm.CParseIni.m_Job_List_filename = Tmp("none.xml");
            MainForm.CParseIni.m_UserQMatrix_filename = Tmp("none.bin");
            MainForm.CParseIni.m_Visult_View_pathname = Tmp("none");
            bool ok = true;
            List<string> seen = ModalWatcher.Run(() => ok = (bool)Call(main, "SetupCheck"));
            Assert.False(ok);
            string message = Assert.Single(seen);
            Assert.Contains("ER_2001", message);
            // One message lists every missing item, one per line, in the order Job List, Default
            // User QMatrix, Result View File, and leaves out the source list that exists.
            Assert.Contains("\r\nJob List\r\nDefault User QMatrix\r\nResult View File\r\n", message);
            Assert.DoesNotContain("Source List", message);
        }

        [Fact]
        public void Import_OfAPlainSettingsFile_CopiesItOverTheIni()
        {
            MainForm main = MainWindow();
            string plain = Tmp("plain.ini");
            // A copy of the current ini with Com_port changed from 1 to 3, written uncompressed.
            File.WriteAllText(plain, File.ReadAllText(Bin("BAEVX1000.ini")).Replace("<Com_port>1<", "<Com_port>3<"));
            // Decompress returns -3 for this file, showing that it is not read as a compressed
            // archive, so import has to take the plain-file path.
            Assert.Equal(-3, new GzipCompression().Decompress(plain, m_dir));

            List<string> seen = ModalWatcher.Run(() => Call(main, "importToolStripMenuItem_Click", null, EventArgs.Empty), ModalWatcher.FileDialog(plain));
            Assert.Contains(seen, s => s.Contains("Please restart this application."));
            ParseIni ini = new ParseIni();
            ini.m_InitFilename = Bin("BAEVX1000.ini");
            ini.ReadIniFile();
            // The changed port reaches the bin ini, so the plain file was copied over it.
            Assert.Equal("3", ini.m_Com_port);
        }

        [Fact]
        public void EncoderPCConnect_RefusesDifferentPasswords_AndSavesThisMachinesFigures()
        {
            // An empty record, which the dialog fills and its OK handler writes into.
            ParseEncoderPC.EncoderPCInf pc = new ParseEncoderPC.EncoderPCInf();
            SettingEncoderPCInfo detail = Own(new SettingEncoderPCInfo(pc));
            detail.Show();
            Field<TextBox>(detail, "textBox_Password").Text = "one";
            Field<TextBox>(detail, "textBox_Confirm_Password").Text = "two";
            // Different password and confirmation make Connect show ER_12005, and the Connect
            // button stays enabled.
            Assert.Contains("ER_12005", Assert.Single(ModalWatcher.Run(() => Call(detail, "button_Connect_Click", null, EventArgs.Empty))));
            Assert.True(Field<Button>(detail, "button_Connect").Enabled);

            // This machine answers with its own figures, which OK saves.
            Field<RadioButton>(detail, "radioButton_name").Checked = true;
            Field<TextBox>(detail, "textBox_Host").Text = "127.0.0.1";
            Field<TextBox>(detail, "textBox_Confirm_Password").Text = "one";
            Field<NumTextBox>(detail, "numTextBox_Priority").Text = "100";
            // With matching passwords and the loopback host, Connect_EncoderPC must return true
            // without showing any message, so this machine itself has to answer.
            Assert.Empty(ModalWatcher.Run(() => Assert.True((bool)Call(detail, "Connect_EncoderPC"))));
            Call(detail, "button_OK_Click", null, EventArgs.Empty);
            // After OK the record holds this machine's figures: processor count and memory size
            // must both be positive, and both are printed if not.
            Assert.True(int.Parse(pc.m_sProcessorNum) > 0 && double.Parse(pc.m_sMemorySize) > 0, pc.m_sProcessorNum + " " + pc.m_sMemorySize);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCtrlLib;
using HybridEncoder;
using TestShared;

namespace SlideShow.Tests
{
    /// <summary>
    /// What the slide-show tests work on: folders, still pictures, a movie with its .sinf, the
    /// template files and an empty slide-show job list, all made in a temporary folder and named
    /// in the settings the window reads (BAEVX1000.CParseIni, which the main window fills from
    /// BAEVX1000.ini); and ways into the window's private handlers and controls.
    /// </summary>
    class Made
    {
        public string Dir, Senc, Project, Stream, JobList;

        public Made()
        {
            Dir = TempDirs.Make("ss_");
            Senc = Sub("senc");
            Project = Sub("project");
            Stream = Sub("stream");
            JobList = Path.Combine(Dir, "SlideShowJobList.xml");
            File.WriteAllText(JobList, "<?xml version=\"1.0\"?>\r\n<JobList_file>\r\n  <Add_data_code>0</Add_data_code>\r\n</JobList_file>\r\n");
            File.WriteAllBytes(Path.Combine(Dir, "QMatrix.bin"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(Dir, "ScalingList.bin"), new byte[] { 4, 5, 6 });
            ParseIni ini = HybridEncoder.BAEVX1000.CParseIni;
            ini.m_Senc_file_pathname_List.Clear();
            ini.m_Senc_file_pathname_List.Add(Senc);
            ini.m_Projectdata_pathname = Project;
            ini.m_OutputStream_pathname = Stream;
            ini.m_SlideShow_Job_List_filename = JobList;
            ini.m_UserQMatrix_filename = Path.Combine(Dir, "QMatrix.bin");
            ini.m_UserScalingList_filename = Path.Combine(Dir, "ScalingList.bin");
            ini.m_Selected_board = "0";
        }

        private string Sub(string name)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>A small PNG picture.</summary>
        public string Picture(string name, Color color)
        {
            string path = Path.Combine(Dir, name);
            using (Bitmap bmp = new Bitmap(64, 36))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A movie file and its .sinf (1920 x 1080, 23.976p: the project defaults).</summary>
        public string Sinf(string start, string end)
        {
            string movie = Path.Combine(Dir, "movie.avi");
            File.WriteAllBytes(movie, new byte[16]);
            ParseSinfXml sinf = new ParseSinfXml();
            sinf.m_ContentName = "movie";
            sinf.m_SourceFileName = movie;
            sinf.m_StartTimeCode = start;
            sinf.m_EndTimeCode = end;
            sinf.m_VideoFormat = 3;
            sinf.m_FrameRate = 0;
            string path = Path.Combine(Dir, "movie.sinf");
            sinf.WriteSinfXml(path);
            return path;
        }

        // The window's private members
        public static T Get<T>(SlideShowEncoder form, string name)
        {
            return (T)typeof(SlideShowEncoder).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Set(SlideShowEncoder form, string name, object value)
        {
            typeof(SlideShowEncoder).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, value);
        }

        public static object Call(SlideShowEncoder form, string name, params object[] args)
        {
            MethodInfo method = typeof(SlideShowEncoder).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(form, args);
        }

        /// <summary>The rows of a control's private list view.</summary>
        public static ListView.ListViewItemCollection Rows(Control control, string list)
        {
            return ((ListView)control.GetType().GetField(list, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control)).Items;
        }

        /// <summary>Clicks a handler (sender, EventArgs.Empty).</summary>
        public static void Click(SlideShowEncoder form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static ComboBox Combo(SlideShowEncoder form, string name) { return Get<ComboBox>(form, name); }
        public static TextBox Text(SlideShowEncoder form, string name) { return Get<TextBox>(form, name); }

        /// <summary>The window, shown, with a new project filled in (content "show", prefix "ss").</summary>
        public SlideShowEncoder NewProject(int slideShowType, int slideShowMode, int codec)
        {
            SlideShowEncoder form = new SlideShowEncoder();
            form.Show();
            Click(form, "button_New_Click");
            Text(form, "textBox_Content").Text = "show";
            Text(form, "textBox_Prefix").Text = "ss";
            Combo(form, "comboBox_SlideShowType").SelectedIndex = slideShowType;
            Combo(form, "comboBox_SlideShowMode").SelectedIndex = slideShowMode;
            Combo(form, "comboBox_CodecClass").SelectedIndex = codec;
            return form;
        }

        /// <summary>Adds a still picture through the Add button; returns the messages shown.</summary>
        public static List<string> AddStill(SlideShowEncoder form, string file, string duration)
        {
            UsrCtrl_StillPictureSelect still = Get<UsrCtrl_StillPictureSelect>(form, "usrCtrl_StillPictureSelect1");
            still.m_SelectFileName = file;
            still.m_TimeCodeDuration.m_TimeCode = duration;
            return TestShared.ModalWatcher.Run(() => Click(form, "button_AddSource_Click"));
        }

        public static string[] Lines(string file)
        {
            return File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
        }
    }
}

/*
 * Window listing encode projects. ListProjects runs on Load and again after the Project Editor or
 * a Customize Review window closes. It collects the search folders from the BAEVX1000 ini data,
 * finds each project file beneath them once, reads it, and fills a row whose Tag holds the path.
 * Selection enables the Customize button. The editor reports the file it wrote through
 * OnSetVencXml, and that path is kept in m_sEditorVencFile so the refreshed list can select the
 * new project. Customize opens a modeless review window on a freshly read copy of the selected
 * file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// Encoding manager: lists the encode projects (Multi_Venc.xml) found in the project data
    /// folder and the Venc folders of BAEVX1000.ini. New makes a project for a source (.sinf)
    /// through the Project Editor, and Customize opens Customize Review on the selected project. WindowCloseEvent is raised when
    /// the window has closed.
    /// </summary>
    public class ProjectManager : Form
    {
        public event EventHandler WindowCloseEvent;

        private static CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();

        private ListView listView_Project;
        private Button button_New, button_Customize, button_Close;
        private OpenFileDialog openFileDialog1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>The project file the Project Editor reported it wrote.</summary>
        private string m_sEditorVencFile;

        public ProjectManager()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // The size comes first: the anchored controls keep their distances to it.
            this.ClientSize = new Size(704, 410);
            listView_Project = new ListView();
            listView_Project.View = View.Details;
            listView_Project.FullRowSelect = true;
            listView_Project.GridLines = true;
            listView_Project.MultiSelect = false;
            listView_Project.HideSelection = false;
            listView_Project.Location = new Point(12, 12);
            listView_Project.Size = new Size(680, 330);
            listView_Project.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView_Project.Columns.Add("Content Name", 150);
            listView_Project.Columns.Add("Video Blocks", 80);
            listView_Project.Columns.Add("Job Status", 70);
            listView_Project.Columns.Add("Project File", 240);
            listView_Project.Columns.Add("Updated", 130);
            listView_Project.SelectedIndexChanged += new EventHandler(listView_Project_SelectedIndexChanged);
            this.Controls.Add(listView_Project);

            button_New = AddButton("&New", 12, new EventHandler(button_New_Click));
            button_Customize = AddButton("&Customize", 104, new EventHandler(button_Customize_Click));
            button_Close = AddButton("Close", 604, new EventHandler(button_Close_Click));
            button_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Source Information Files(*.sinf)|*.sinf|All Files(*.*)|*.*";
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            statusStrip1.Items.Add(toolStripStatusLabel1);
            this.Controls.Add(statusStrip1);

            this.MinimumSize = new Size(500, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Encoding Manager";
            this.Load += new EventHandler(ProjectManager_Load);
            this.FormClosed += new FormClosedEventHandler(ProjectManager_FormClosed);
        }

        private Button AddButton(string text, int x, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            // Every button sits on the same row and, anchored bottom-left, follows the bottom edge
            // when the window is resized. Close is re-anchored right afterwards.
            b.Location = new Point(x, 352);
            b.Size = new Size(88, 26);
            b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        void ProjectManager_Load(object sender, EventArgs e)
        {
            ListProjects();
        }

        private void listView_Project_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonState();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void ProjectManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This is raised from FormClosed, so it fires for every way the window closes, not
            // only the Close button.
            if (WindowCloseEvent != null)
            {
                WindowCloseEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>The folders searched for projects: the project data folder, then each Venc folder.</summary>
        public static List<string> GetProjectFolders(CommonCtrlLib.ParseIni ini)
        {
            // Blank entries and exact-string repeats are skipped. The comparison is plain string
            // equality, so "C:\A" and "C:\A\" both stay; FindProjects removes the duplicate files
            // that result.
            List<string> folders = new List<string>();
            if (ini.m_Projectdata_pathname != null && ini.m_Projectdata_pathname.Trim().Length > 0)
            {
                folders.Add(ini.m_Projectdata_pathname);
            }
            foreach (string s in ini.m_Venc_file_pathname_List)
            {
                if (s != null && s.Trim().Length > 0 && folders.Contains(s) == false)
                {
                    folders.Add(s);
                }
            }
            return folders;
        }

        /// <summary>Every Multi_Venc.xml under the folders (a folder that is missing is skipped), each once.</summary>
        public static List<string> FindProjects(List<string> folders)
        {
            List<string> files = new List<string>();
            List<string> seen = new List<string>();
            foreach (string folder in folders)
            {
                if (Directory.Exists(folder) == false)
                {
                    continue;
                }
                // AllDirectories includes every subfolder, so a folder nested inside another
                // listed folder yields the same files twice.
                string[] found = Directory.GetFiles(folder, CommonCtrlLib.ParseVencXml.MultiVencFileName, SearchOption.AllDirectories);
                // Ordinal sorting keeps the order of rows from each folder fixed from one refresh
                // to the next.
                Array.Sort(found, StringComparer.Ordinal);
                foreach (string f in found)
                {
                    // De-duplication uses the full path, so a file reached through two folders is
                    // listed once, under the path found first.
                    string full = Path.GetFullPath(f);
                    if (seen.Contains(full) == false)
                    {
                        seen.Add(full);
                        files.Add(f);
                    }
                }
            }
            return files;
        }

        /// <summary>Rebuilds the list; a file that is not a readable project is left out.</summary>
        public void ListProjects()
        {
            // The rebuilt list has no selection, which is why SetButtonState runs at the end and
            // disables Customize.
            listView_Project.Items.Clear();
            foreach (string f in FindProjects(GetProjectFolders(BAEVX1000.CParseIni)))
            {
                CommonCtrlLib.ParseVencXml venc = new CommonCtrlLib.ParseVencXml();
                // Unreadable files are dropped silently, so the status count covers only the
                // listed projects.
                if (venc.ReadVencXml(f) == false)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(venc.m_ContentName);
                item.SubItems.Add(venc.m_NumVideoBlock.ToString());
                item.SubItems.Add(venc.m_JobStatus.ToString());
                item.SubItems.Add(f);
                // In a .NET custom format "/" stands for the culture's date separator, so the
                // separator shown can vary by locale.
                item.SubItems.Add(File.GetLastWriteTime(f).ToString("yyyy/MM/dd HH:mm:ss"));
                // The Tag path is what GetSelectedVencFile returns and what OpenProjectEditor
                // matches against.
                item.Tag = f;
                listView_Project.Items.Add(item);
            }
            toolStripStatusLabel1.Text = listView_Project.Items.Count.ToString() + " project(s)";
            SetButtonState();
        }

        private void SetButtonState()
        {
            bool bSelected = listView_Project.SelectedItems.Count > 0;
            button_Customize.Enabled = bSelected;
        }

        private string GetSelectedVencFile()
        {
            if (listView_Project.SelectedItems.Count == 0)
            {
                return null;
            }
            // MultiSelect is off, so there is at most one selected item.
            return (string)listView_Project.SelectedItems[0].Tag;
        }

        /// <summary>Opens the Project Editor on a source; OK lists the project it wrote.</summary>
        private void OpenProjectEditor(int iMode, string sSinfFile)
        {
            CommonCtrlLibForm.ProjectEditor ProjectEditorFrm = new CommonCtrlLibForm.ProjectEditor(iMode, sSinfFile);
            ProjectEditorFrm.m_SystemInfo_Class = BAEVX1000.CSystemInfo_Class;
            // This is cleared before each editor session, so a path reported in an earlier session
            // is never selected again.
            m_sEditorVencFile = null;
            ProjectEditorFrm.OnSetVencXml += new CommonCtrlLibForm.ProjectEditor.SetVencXmlHandler(ProjectEditorFrm_OnSetVencXml);
            if (ProjectEditorFrm.ShowDialog(this) == DialogResult.OK)
            {
                string sVencFile = m_sEditorVencFile;
                ListProjects();
                foreach (ListViewItem item in listView_Project.Items)
                {
                    // Full paths are compared so that differently written paths to the same file
                    // match. Every other row is deselected; if nothing was reported, no row stays
                    // selected. Selecting a row raises SelectedIndexChanged, which enables
                    // Customize.
                    item.Selected = (sVencFile != null) && (Path.GetFullPath((string)item.Tag) == Path.GetFullPath(sVencFile));
                }
            }
        }

        private void ProjectEditorFrm_OnSetVencXml(object sender, CommonCtrlLibForm.ProjectEditor.SetVencXmlEventArgs args)
        {
            m_sEditorVencFile = args.m_VencFileName;
        }

        private void button_New_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = BAEVX1000.CParseIni.m_Source_Information_pathname;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OpenProjectEditor(0, openFileDialog1.FileName);
            }
        }

        private void button_Customize_Click(object sender, EventArgs e)
        {
            string sVencFile = GetSelectedVencFile();
            CommonCtrlLib.ParseVencXml venc = new CommonCtrlLib.ParseVencXml();
            // A missing selection or an unreadable file shows ER_3008 with the path, which may be
            // null.
            if (sVencFile == null || venc.ReadVencXml(sVencFile) == false)
            {
                CErrorMessage.Show("ER_3008", sVencFile);
                return;
            }
            CustomizeReview CustomizeReviewFrm = new CustomizeReview(venc, sVencFile);
            CustomizeReviewFrm.FormClosed += new FormClosedEventHandler(CustomizeReviewFrm_FormClosed);
            // Show(this) opens the window modeless and owned by this form, so both windows stay
            // usable.
            CustomizeReviewFrm.Show(this);
        }

        private void CustomizeReviewFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An owned window can close after this form is gone, and refreshing then would touch
            // disposed controls.
            if (this.IsDisposed == false)
            {
                ListProjects();
            }
        }
    }
}

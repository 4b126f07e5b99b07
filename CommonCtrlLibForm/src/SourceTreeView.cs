/*
 * Shows a two-level tree of source folders and their media files, loads it from the list file
 * whenever the list file path is set, and writes it back on request. Folder and file nodes are
 * told apart only by their Name tag. A file node keeps its content name in Text and its media path
 * in ToolTipText, and UpdateTreeXML reads those same two properties back. Selection goes through
 * treeView_AfterSelect, which records the node and raises either the source event or the folder
 * event. The edit commands change only the tree in memory, so the list file changes only when
 * UpdateTreeXML is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// The tree of the source list file (ParseSourceList): list folders (node Name "Folder"), each
    /// holding source files (node Name "File", Text the content name, ToolTipText the media path).
    /// Selecting a node raises OnSelectSourceHandler or OnSelectFolderHandler; the menu commands of
    /// the Source Manager edit the tree, and UpdateTreeXML writes it back to the list file.
    /// </summary>
    public class SourceTreeView : UserControl
    {
        /// <summary>
        /// Node Name is a kind tag, not a key: every folder node shares NODE_FOLDER and every file
        /// node shares NODE_FILE, so lookups test it before comparing Text.
        /// </summary>
        public const string NODE_FOLDER = "Folder";
        public const string NODE_FILE = "File";

        private ErrorMessage CErrorMessage = new ErrorMessage();
        /// <summary>
        /// Backing field of m_SourceListFile; assign it through the property so that the tree is
        /// reloaded.
        /// </summary>
        private string m_sSourceListFile;

        public TreeView m_treeView_Structure;
        public SystemInfo_Class m_SystemInfo_Class;
        /// <summary>The window that hosts the tree (0: Source Manager).</summary>
        public int m_iParentWindowNumber;
        /// <summary>
        /// The last node selected by the user or by code; it is cleared on reload and reset after a
        /// folder is deleted.
        /// </summary>
        public TreeNode m_SelectedNode;
        /// <summary>
        /// Hold the Text and ToolTipText of the last selected file node; selecting a folder leaves
        /// them as they were.
        /// </summary>
        public string m_SelectedNodeContentName { get; set; }
        public string m_SelectedNodeSourceFileName { get; set; }

        /// <summary>
        /// Carries the selected file node to OnSelectSourceHandler subscribers.
        /// </summary>
        public class ChangeEventArgs : EventArgs
        {
            public TreeNode m_CurrentTreeNode;
            public ChangeEventArgs(TreeNode node) { m_CurrentTreeNode = node; }
        }
        public class SelectFolderEventArgs : EventArgs
        {
            public TreeNode m_CurrentTreeNode;
            public SelectFolderEventArgs(TreeNode node) { m_CurrentTreeNode = node; }
        }
        public delegate void SelectSourceHandler(object sender, ChangeEventArgs args);
        public delegate void SelectFolderHandler(object sender, SelectFolderEventArgs args);
        public event SelectSourceHandler OnSelectSourceHandler;
        public event SelectFolderHandler OnSelectFolderHandler;

        /// <summary>
        /// HideSelection false keeps the selected node highlighted when focus moves elsewhere, and
        /// node tooltips are enabled so that a file node's media path shows on hover.
        /// </summary>
        public SourceTreeView()
        {
            m_SelectedNodeContentName = "";
            m_SelectedNodeSourceFileName = "";
            m_treeView_Structure = new TreeView();
            m_treeView_Structure.Dock = DockStyle.Fill;
            m_treeView_Structure.HideSelection = false;
            m_treeView_Structure.ShowNodeToolTips = true;
            m_treeView_Structure.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            this.Controls.Add(m_treeView_Structure);
        }

        /// <summary>The list file; setting it (null clears) reloads the tree from the file.</summary>
        public string m_SourceListFile
        {
            get { return m_sSourceListFile; }
            set
            {
                m_sSourceListFile = value;
                // Reloads on every assignment, even of the same path, and discards edits in the
                // tree that were not written.
                LoadTree();
            }
        }

        private void LoadTree()
        {
            // BeginUpdate and EndUpdate hold off repainting while the whole tree is rebuilt, and
            // EndUpdate runs on every path.
            m_treeView_Structure.BeginUpdate();
            m_treeView_Structure.Nodes.Clear();
            m_SelectedNode = null;
            ParseSourceList list = new ParseSourceList();
            // A null or empty path, a missing file or a failed Read leaves the tree empty and
            // shows no message.
            if (!String.IsNullOrEmpty(m_sSourceListFile) && File.Exists(m_sSourceListFile) && list.Read(m_sSourceListFile))
            {
                foreach (ParseSourceList.SourceFolder folder in list.m_FolderList)
                {
                    TreeNode folderNode = NewFolderNode(folder.m_Name);
                    foreach (ParseSourceList.SourceFile file in folder.m_FileList)
                    {
                        folderNode.Nodes.Add(NewFileNode(file.m_ContentName, file.m_SourceFileName));
                    }
                    m_treeView_Structure.Nodes.Add(folderNode);
                }
            }
            // Expands every folder so that all files are visible after a load.
            m_treeView_Structure.ExpandAll();
            m_treeView_Structure.EndUpdate();
        }

        private static TreeNode NewFolderNode(string name)
        {
            TreeNode node = new TreeNode(name);
            node.Name = NODE_FOLDER;
            return node;
        }

        private static TreeNode NewFileNode(string content, string media)
        {
            TreeNode node = new TreeNode(content);
            node.Name = NODE_FILE;
            node.ToolTipText = media;
            return node;
        }

        /// <summary>Writes the tree to the list file.</summary>
        public void UpdateTreeXML()
        {
            // With no list file there is nowhere to write, so the edits stay in the tree unsaved.
            if (String.IsNullOrEmpty(m_sSourceListFile))
            {
                return;
            }
            ParseSourceList list = new ParseSourceList();
            // Rebuilds the whole list from the tree in node order, mirroring LoadTree: each
            // top-level node becomes a folder and each of its children becomes a file.
            foreach (TreeNode folderNode in m_treeView_Structure.Nodes)
            {
                ParseSourceList.SourceFolder folder = new ParseSourceList.SourceFolder();
                folder.m_Name = folderNode.Text;
                foreach (TreeNode fileNode in folderNode.Nodes)
                {
                    ParseSourceList.SourceFile file = new ParseSourceList.SourceFile();
                    file.m_ContentName = fileNode.Text;
                    file.m_SourceFileName = fileNode.ToolTipText;
                    folder.m_FileList.Add(file);
                }
                list.m_FolderList.Add(folder);
            }
            // A failed write shows an error and returns normally, so callers cannot tell that it
            // failed.
            if (!list.Write(m_sSourceListFile))
            {
                CErrorMessage.Show("ER_9999", "Source list : " + m_sSourceListFile);
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_SelectedNode = e.Node;
            // Only a file node fills the selected names and raises the source event; every other
            // node, which in this tree is a folder, raises the folder event.
            if (e.Node.Name == NODE_FILE)
            {
                m_SelectedNodeContentName = e.Node.Text;
                m_SelectedNodeSourceFileName = e.Node.ToolTipText;
                if (OnSelectSourceHandler != null)
                {
                    OnSelectSourceHandler(this, new ChangeEventArgs(e.Node));
                }
            }
            else if (OnSelectFolderHandler != null)
            {
                OnSelectFolderHandler(this, new SelectFolderEventArgs(e.Node));
            }
        }

        /// <summary>The folder node of the selection (the selected folder or the file's parent).</summary>
        private TreeNode SelectedFolder()
        {
            // Null when nothing is selected; callers then do nothing.
            TreeNode node = m_treeView_Structure.SelectedNode;
            if (node != null && node.Name == NODE_FILE)
            {
                node = node.Parent;
            }
            return node;
        }

        /// <summary>Selects the file node of a content name, in the current folder first.</summary>
        public void SelectTreeViewNode(string contentName)
        {
            // Searches the folder of the current selection first and then every folder from the
            // top, so the current folder wins when two folders hold the same content name. If
            // nothing matches, the selection stays as it was. Setting SelectedNode raises
            // AfterSelect, and with it the source event.
            TreeNode folder = SelectedFolder();
            TreeNode found = (folder != null) ? FindFile(folder, contentName) : null;
            foreach (TreeNode f in m_treeView_Structure.Nodes)
            {
                if (found != null) break;
                found = FindFile(f, contentName);
            }
            if (found != null)
            {
                m_treeView_Structure.SelectedNode = found;
            }
        }

        /// <summary>
        /// Looks only at direct children, compares Text case-sensitively and returns the first
        /// match.
        /// </summary>
        private static TreeNode FindFile(TreeNode folder, string contentName)
        {
            foreach (TreeNode node in folder.Nodes)
            {
                if (node.Name == NODE_FILE && node.Text == contentName) return node;
            }
            return null;
        }

        /// <summary>True if any file of the list has this content name (its .sinf folder is by name).</summary>
        private bool ContentExists(string contentName)
        {
            // Scans every folder, so a content name must be unique across the whole list, not just
            // within one folder.
            foreach (TreeNode f in m_treeView_Structure.Nodes)
            {
                if (FindFile(f, contentName) != null) return true;
            }
            return false;
        }

        /// <summary>
        /// Case-sensitive name check over the top-level nodes; except lets a rename skip the node
        /// being renamed.
        /// </summary>
        private bool FolderExists(string name, TreeNode except)
        {
            foreach (TreeNode f in m_treeView_Structure.Nodes)
            {
                if (f != except && f.Text == name) return true;
            }
            return false;
        }

        public void NewSourceList()
        {
            // A null name means the dialog was cancelled or the text was blank.
            string name = InputName("New Source List", "Source list name", "");
            if (name == null) return;
            if (FolderExists(name, null))
            {
                CErrorMessage.Show("ER_8002", "Source list : " + name);
                return;
            }
            TreeNode node = NewFolderNode(name);
            m_treeView_Structure.Nodes.Add(node);
            // Selecting the new folder raises AfterSelect, so the folder event fires for it.
            m_treeView_Structure.SelectedNode = node;
        }

        public void ModifySourceList()
        {
            TreeNode folder = SelectedFolder();
            if (folder == null) return;
            string name = InputName("Modify Source List", "Source list name", folder.Text);
            // Keeping the same name does nothing. The comparison is exact, so a change of letter
            // case alone counts as a rename and passes the duplicate check.
            if (name == null || name == folder.Text) return;
            if (FolderExists(name, folder))
            {
                CErrorMessage.Show("ER_8002", "Source list : " + name);
                return;
            }
            folder.Text = name;
        }

        public void DeleteSourceList()
        {
            TreeNode folder = SelectedFolder();
            if (folder == null) return;
            // Button2 (Cancel) is the default, so pressing Enter doesn't delete.
            if (MessageBox.Show("Delete the source list \"" + folder.Text + "\"?", "BAE-VX1000",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            // Removes the folder along with all its file nodes; m_SelectedNode then takes whatever
            // the TreeView now has selected, which may be null.
            folder.Remove();
            m_SelectedNode = m_treeView_Structure.SelectedNode;
        }

        /// <summary>Adds media files to the selected folder; the content name is the file name.</summary>
        public void AddSourceFile()
        {
            TreeNode folder = SelectedFolder();
            if (folder == null) return;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "AVI Files(*.avi)|*.avi|All Files(*.*)|*.*";
                dlg.Multiselect = true;
                if (dlg.ShowDialog() != DialogResult.OK) return;
                foreach (string media in dlg.FileNames)
                {
                    // The content name is the file name without its extension. Picking a.avi and
                    // a.mp4 together adds a and then rejects the second file, because the first is
                    // already in the tree when ContentExists runs.
                    string content = Path.GetFileNameWithoutExtension(media);
                    if (ContentExists(content))
                    {
                        CErrorMessage.Show("ER_8002", "Content name : " + content);
                        continue;
                    }
                    folder.Nodes.Add(NewFileNode(content, media));
                }
                folder.Expand();
            }
            // The folder's file list is shown again with the new files.
            if (folder == m_treeView_Structure.SelectedNode && OnSelectFolderHandler != null)
            {
                // Adding children doesn't change the selection, so AfterSelect won't fire. The
                // event is raised here by hand, and only when the folder itself is selected, not
                // one of its files.
                OnSelectFolderHandler(this, new SelectFolderEventArgs(folder));
            }
        }

        public void DeleteSourceFile()
        {
            TreeNode node = m_treeView_Structure.SelectedNode;
            // Only a selected file node can be deleted; folders go through DeleteSourceList.
            if (node == null || node.Name != NODE_FILE) return;
            if (MessageBox.Show("Delete the source \"" + node.Text + "\" from the list?", "BAE-VX1000",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            TreeNode folder = node.Parent;
            node.Remove();
            // Selecting the parent folder raises the folder event, so the folder's file list is
            // shown again without the removed file.
            m_treeView_Structure.SelectedNode = folder;
        }

        /// <summary>Asks for a name; null when cancelled or empty.</summary>
        private string InputName(string caption, string label, string value)
        {
            using (Form dlg = new Form())
            {
                dlg.Text = caption;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MinimizeBox = dlg.MaximizeBox = false;
                dlg.ClientSize = new Size(320, 90);
                Label lbl = new Label();
                lbl.Text = label;
                lbl.Location = new Point(10, 12);
                lbl.AutoSize = true;
                TextBox txt = new TextBox();
                txt.Name = "textBox_Name";
                txt.Text = value;
                txt.Location = new Point(10, 32);
                txt.Width = 300;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(150, 60);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(235, 60);
                dlg.Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                // Owned by this control so that it centres over it; Enter acts as OK and Esc as
                // Cancel.
                if (dlg.ShowDialog(this) != DialogResult.OK) return null;
                // Trimmed before the empty check: "  News " gives "News", and "   " gives null,
                // the same result as Cancel.
                string name = txt.Text.Trim();
                return (name.Length == 0) ? null : name;
            }
        }
    }
}

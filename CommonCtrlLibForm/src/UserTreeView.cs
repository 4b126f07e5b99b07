/*
 * Shows a venc project as a three-level tree and keeps track of what the user last selected in it.
 * Set rebuilds the tree from parsed venc data. The tree's AfterSelect handler reads each node's
 * Name and Tag back into the current block ID, angle unit index and node type, which the read-only
 * properties expose, and then reports the pair to OnSelectAfterTree subscribers. Init empties the
 * tree and resets that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Project tree of a venc project: the content, its video blocks and their angle units.
    /// Selecting a block or an angle unit sets the current block ID, angle unit index and node
    /// type, then raises OnSelectAfterTree (a block stands for its first angle unit).
    /// </summary>
    public class UserTreeView : UserControl
    {
        public enum NodeType
        {
            Content,
            VideoBlock,
            AngleUnit
        }

        public class SelectEventArgs : EventArgs
        {
            public int m_iVideoBlockID;
            public int m_iAngleUnitIndex;
        }
        public delegate void SelectEventHandler(object sender, SelectEventArgs args);
        public event SelectEventHandler OnSelectAfterTree;

        /// <summary>
        /// The block ID as read from a node's Tag, not a position in the venc block list.
        /// </summary>
        private int CurrentVideBlockID = 0;
        private int CurrentAngleUnitIndex = 0;
        private NodeType CurrentNodeType = NodeType.Content;
        private Label label_Header;
        private TreeView treeView_Project;

        public UserTreeView()
        {
            label_Header = new Label();
            label_Header.Dock = DockStyle.Top;
            label_Header.Height = 20;
            label_Header.TextAlign = ContentAlignment.MiddleLeft;
            label_Header.Text = "Project";
            treeView_Project = new TreeView();
            treeView_Project.Dock = DockStyle.Fill;
            treeView_Project.HideSelection = false;
            treeView_Project.AfterSelect += new TreeViewEventHandler(treeView_Project_AfterSelect);
            this.Controls.Add(treeView_Project);
            this.Controls.Add(label_Header);
        }

        public bool m_Enabled
        {
            get { return treeView_Project.Enabled; }
            set { treeView_Project.Enabled = value; }
        }

        public int m_CurrentVideBlockID
        {
            get { return CurrentVideBlockID; }
        }

        public int m_CurrentAngleUnitIndex
        {
            get { return CurrentAngleUnitIndex; }
        }

        public NodeType m_NodeType
        {
            get { return CurrentNodeType; }
        }

        public void Init()
        {
            treeView_Project.Nodes.Clear();
            CurrentVideBlockID = 0;
            CurrentAngleUnitIndex = 0;
            CurrentNodeType = NodeType.Content;
            TreeVeiwHeaderText(false, null);
        }

        /// <summary>Shows the text in the header while bShow is set, else the plain header.</summary>
        public void TreeVeiwHeaderText(bool bShow, string Text)
        {
            label_Header.Text = (bShow == true && Text != null) ? Text : "Project";
        }

        /// <summary>Builds the tree: content node, "VideoBlock n" (Tag = ID), "AngleUnit n" (Tag = index).</summary>
        public void Set(CommonCtrlLib.ParseVencXml CParseVencXml)
        {
            // BeginUpdate and EndUpdate bracket the rebuild so that the tree redraws once.
            treeView_Project.BeginUpdate();
            treeView_Project.Nodes.Clear();
            // The root carries a NodeType in its Tag, while block and angle unit nodes carry ints;
            // the selection handler never reads the root's Tag, because it recognises the root by
            // its missing parent.
            TreeNode root = new TreeNode(CParseVencXml.m_ContentName);
            root.Tag = NodeType.Content;
            for (int i = 0; i < CParseVencXml.m_NumVideoBlock; i++)
            {
                TreeNode vb = new TreeNode("VideoBlock " + CParseVencXml.VideoBlock[i].m_VideoBlockID.ToString());
                // Node kinds are told apart by Name, which the selection handler compares against
                // the enum's text.
                vb.Name = NodeType.VideoBlock.ToString();
                vb.Tag = CParseVencXml.VideoBlock[i].m_VideoBlockID;
                for (int j = 0; j < CParseVencXml.VideoBlock[i].m_NumOfAngleUnit; j++)
                {
                    // The label counts from 1 while the Tag keeps the 0-based index, so "AngleUnit
                    // 1" carries Tag 0.
                    TreeNode au = new TreeNode("AngleUnit " + (j + 1).ToString());
                    au.Name = NodeType.AngleUnit.ToString();
                    au.Tag = j;
                    vb.Nodes.Add(au);
                }
                root.Nodes.Add(vb);
            }
            treeView_Project.Nodes.Add(root);
            treeView_Project.ExpandAll();
            treeView_Project.EndUpdate();
        }

        void treeView_Project_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            // Selecting the root only records the content type: the previous block ID and angle
            // unit index stay as they were, and no event is raised.
            if (node == null || node.Parent == null)
            {
                CurrentNodeType = NodeType.Content;
                return;
            }
            if (node.Name == NodeType.VideoBlock.ToString())
            {
                CurrentNodeType = NodeType.VideoBlock;
                CurrentVideBlockID = (int)node.Tag;
                CurrentAngleUnitIndex = 0;
            }
            else
            {
                // Any other child node is taken as an angle unit, whose block ID comes from its
                // parent's Tag.
                CurrentNodeType = NodeType.AngleUnit;
                CurrentVideBlockID = (int)node.Parent.Tag;
                CurrentAngleUnitIndex = (int)node.Tag;
            }
            if (OnSelectAfterTree != null)
            {
                SelectEventArgs args = new SelectEventArgs();
                args.m_iVideoBlockID = CurrentVideBlockID;
                args.m_iAngleUnitIndex = CurrentAngleUnitIndex;
                OnSelectAfterTree(this, args);
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// The file list of a source-list folder: one row per source (content name, then the values
    /// that SetListView appends in column order: video format, frame rate and time-code format,
    /// start and end time code, duration, size). Picking a row raises OnSelectListView.
    /// </summary>
    public class UsrCtrl_SourceListView : UserControl
    {
        private static readonly string[] COLUMNS = { "Content Name", "Video Format", "Frame Rate", "Start Time Code", "End Time Code", "Duration", "Size" };
        private static readonly int[] WIDTHS = { 160, 100, 150, 110, 110, 100, 100 };

        public ListView listView_Source;
        /// <summary>Set while the list is changed by code, so no selection event goes out.</summary>
        private bool m_bSetting;

        public class ChangeEventArgs : EventArgs
        {
            public string m_ContentName;
            public ChangeEventArgs(string contentName) { m_ContentName = contentName; }
        }
        public delegate void SelectListViewHandler(object sender, ChangeEventArgs args);
        public event SelectListViewHandler OnSelectListView;

        public UsrCtrl_SourceListView()
        {
            listView_Source = new ListView();
            listView_Source.Name = "listView_Source";
            listView_Source.Dock = DockStyle.Fill;
            listView_Source.View = View.Details;
            listView_Source.FullRowSelect = true;
            listView_Source.HideSelection = false;
            listView_Source.MultiSelect = false;
            listView_Source.ShowItemToolTips = true;
            for (int i = 0; i < COLUMNS.Length; i++)
            {
                listView_Source.Columns.Add(COLUMNS[i], WIDTHS[i]);
            }
            listView_Source.SelectedIndexChanged += new EventHandler(listView_Source_SelectedIndexChanged);
            this.Controls.Add(listView_Source);
        }

        public void InitListView()
        {
            m_bSetting = true;
            listView_Source.Items.Clear();
            m_bSetting = false;
        }

        public void AddListView(string fullPath, string contentName)
        {
            m_bSetting = true;
            ListViewItem item = new ListViewItem(contentName);
            item.ToolTipText = fullPath;
            listView_Source.Items.Add(item);
            m_bSetting = false;
        }

        /// <summary>Appends the next column's value to row index.</summary>
        public void SetListView(int index, string value)
        {
            if (index >= 0 && index < listView_Source.Items.Count)
            {
                listView_Source.Items[index].SubItems.Add(value);
            }
        }

        public void SelectListView(int index)
        {
            if (index < 0 || index >= listView_Source.Items.Count) return;
            m_bSetting = true;
            listView_Source.Items[index].Selected = true;
            listView_Source.Items[index].EnsureVisible();
            m_bSetting = false;
        }

        private void listView_Source_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSetting || listView_Source.SelectedItems.Count == 0 || OnSelectListView == null) return;
            string content = listView_Source.SelectedItems[0].Text;
            // Raised after this event: the handler rebuilds the list.
            BeginInvoke(new SelectContentHandler(RaiseSelectListView), content);
        }

        private delegate void SelectContentHandler(string content);

        private void RaiseSelectListView(string content)
        {
            OnSelectListView(this, new ChangeEventArgs(content));
        }
    }
}

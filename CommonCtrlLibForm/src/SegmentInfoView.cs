using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Encode log of a venc project: one row per angle unit with its time code range, encode
    /// status and the encoded file with its size. Init reads the project; 0 = ready to show.
    /// </summary>
    public class SegmentInfoView : Form
    {
        private ListView listView_Segment;
        private Button button_Close;

        public SegmentInfoView()
        {
            listView_Segment = new ListView();
            listView_Segment.View = View.Details;
            listView_Segment.FullRowSelect = true;
            listView_Segment.GridLines = true;
            listView_Segment.Dock = DockStyle.Fill;
            foreach (string s in new string[] { "Video Block", "Angle Unit", "Start", "End", "Status", "File", "Size (KB)" })
            {
                listView_Segment.Columns.Add(s, 90);
            }
            button_Close = new Button();
            button_Close.Text = "Close";
            button_Close.Dock = DockStyle.Bottom;
            button_Close.DialogResult = DialogResult.OK;
            this.Controls.Add(listView_Segment);
            this.Controls.Add(button_Close);
            this.AcceptButton = button_Close;
            this.ClientSize = new Size(700, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Encode Log";
        }

        /// <summary>Reads the venc file and fills the list; -1 if it cannot be read.</summary>
        public int Init(string VencFileName)
        {
            CommonCtrlLib.ParseVencXml venc = new CommonCtrlLib.ParseVencXml();
            if (VencFileName == null || venc.ReadVencXml(VencFileName) == false)
            {
                return -1;
            }
            this.Text = "Encode Log - [" + venc.m_ContentName + "]";
            listView_Segment.Items.Clear();
            for (int i = 0; i < venc.m_NumVideoBlock; i++)
            {
                CommonCtrlLib.ParseVencXml.VideoBlockData vb = venc.VideoBlock[i];
                for (int j = 0; j < vb.m_NumOfAngleUnit; j++)
                {
                    CommonCtrlLib.ParseVencXml.AngleUnitData au = vb.AngleUnitData[j];
                    // Encoded file name as the review builds it: prefix, block ID (3), angle unit (2).
                    string sFile = au.m_DestiPath + "\\" + venc.m_ContentName + "\\" + au.m_DestiFilePrefix +
                        vb.m_VideoBlockID.ToString("00#") + (j + 1).ToString("0#") + (vb.m_CodecClass == 0 ? ".bsf" : ".m2v");
                    FileInfo fi = new FileInfo(sFile);
                    ListViewItem item = new ListViewItem(vb.m_VideoBlockID.ToString());
                    item.SubItems.Add((j + 1).ToString());
                    item.SubItems.Add(au.m_StartTimeCode);
                    item.SubItems.Add(au.m_EndTimeCode);
                    item.SubItems.Add(au.m_EncodeStatus.ToString());
                    item.SubItems.Add(Path.GetFileName(sFile.Replace('\\', '/')));
                    item.SubItems.Add(fi.Exists ? (fi.Length / 1024).ToString("###,##0") : "-");
                    listView_Segment.Items.Add(item);
                }
            }
            return 0;
        }
    }
}

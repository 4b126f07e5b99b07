/*
 * Collects a still picture's path, which can be typed, browsed for or dropped onto the text box,
 * plus a time-code control for how long the picture is shown. The path is taken as given, with no
 * check that the file exists or is a picture. The host reaches the duration control through
 * m_TimeCodeDuration to set its rate and read its value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>Chooses a still picture file and how long it is shown (a time code).</summary>
    public class UsrCtrl_StillPictureSelect : UserControl
    {
        private Label label_File = new Label();
        private TextBox textBox_File = new TextBox();
        private Button button_File = new Button();
        private Label label_Duration = new Label();
        private CommonCtrlLibForm.TimeCode timeCode_Duration = new CommonCtrlLibForm.TimeCode();

        public UsrCtrl_StillPictureSelect()
        {
            label_File.Text = "Still Picture";
            label_File.Location = new Point(3, 6);
            label_File.Size = new Size(90, 18);
            textBox_File.Location = new Point(96, 3);
            textBox_File.Size = new Size(560, 21);
            // Dropping is enabled on the text box only, and the two handlers below decide what a
            // drop does.
            textBox_File.AllowDrop = true;
            textBox_File.DragEnter += new DragEventHandler(textBox_File_DragEnter);
            textBox_File.DragDrop += new DragEventHandler(textBox_File_DragDrop);
            button_File.Text = "...";
            button_File.Location = new Point(660, 2);
            button_File.Size = new Size(34, 23);
            button_File.Click += new EventHandler(button_File_Click);
            label_Duration.Text = "Duration";
            label_Duration.Location = new Point(3, 31);
            label_Duration.Size = new Size(90, 18);
            timeCode_Duration.Location = new Point(96, 27);
            this.Controls.AddRange(new Control[] { label_File, textBox_File, button_File, label_Duration, timeCode_Duration });
            this.Size = new Size(755, 52);
        }

        public string m_SelectFileName
        {
            get { return textBox_File.Text; }
            set
            {
                // A null is stored as an empty string, so the getter never returns null.
                if (value == null)
                {
                    value = "";
                }
                textBox_File.Text = value;
            }
        }

        /// <summary>The duration control; the window sets its frame rate and drop-frame mode.</summary>
        public CommonCtrlLibForm.TimeCode m_TimeCodeDuration
        {
            get { return timeCode_Duration; }
        }

        /// <summary>Clears the file; the duration goes back to one frame.</summary>
        public void Clear()
        {
            textBox_File.Text = "";
            timeCode_Duration.m_TimeCode = "00:00:00:01";
        }

        private void button_File_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The filter lists both spellings of the jpeg and tiff extensions; the chosen path is
            // stored as it is.
            dlg.Filter = "Picture files (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff|All files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox_File.Text = dlg.FileName;
            }
        }

        private void textBox_File_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered only for file-list data, so dropped text or other data is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void textBox_File_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0)
            {
                // When several files are dropped only the first is taken, and its extension is not
                // checked.
                textBox_File.Text = files[0];
            }
        }
    }
}

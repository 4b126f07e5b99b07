/*
 * Shows the files in m_StillPictureList as numbered 160x90 thumbnails in a list view. The caller
 * fills the list before the form loads, because the Load handler walks it only once. For each
 * file, that handler adds the thumbnail image to the image list and a list-view item that points
 * to the image by index. The item keeps the full path as its tooltip and Tag. MakeThumbnail scales
 * each picture to fit a grey frame, keeping its aspect ratio.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>Shows the still pictures of a job as thumbnails in order.</summary>
    public class StillPictureThumbnail : Form
    {
        private const int THUMBNAIL_WIDTH = 160;
        private const int THUMBNAIL_HEIGHT = 90;
        private ListView listView_Thumbnail = new ListView();
        private ImageList imageList_Thumbnail = new ImageList();

        /// <summary>The picture files, in slide order.</summary>
        public List<string> m_StillPictureList = new List<string>();

        public StillPictureThumbnail()
        {
            // Every image added is held at this size, which is the frame MakeThumbnail draws, so
            // thumbnails are not stretched again.
            imageList_Thumbnail.ImageSize = new Size(THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT);
            imageList_Thumbnail.ColorDepth = ColorDepth.Depth24Bit;
            listView_Thumbnail.Dock = DockStyle.Fill;
            listView_Thumbnail.View = View.LargeIcon;
            listView_Thumbnail.LargeImageList = imageList_Thumbnail;
            listView_Thumbnail.MultiSelect = false;
            this.Controls.Add(listView_Thumbnail);
            this.ClientSize = new Size(760, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Thumbnail";
            this.Load += new EventHandler(StillPictureThumbnail_Load);
        }

        private void StillPictureThumbnail_Load(object sender, EventArgs e)
        {
            // Numbering starts at 1 and follows list order, so each label shows the slide's
            // position.
            int number = 1;
            foreach (string file in m_StillPictureList)
            {
                imageList_Thumbnail.Images.Add(MakeThumbnail(file));
                // The image just added is the last one, so Count - 1 is its index; this works only
                // because images and items are added in step, one pair per file.
                ListViewItem item = listView_Thumbnail.Items.Add(number + ": " + Path.GetFileName(file), imageList_Thumbnail.Images.Count - 1);
                item.ToolTipText = file;
                item.Tag = file;
                number++;
            }
        }

        /// <summary>The picture scaled into the thumbnail frame; an unreadable file gives a grey frame.</summary>
        private static Image MakeThumbnail(string file)
        {
            Bitmap thumbnail = new Bitmap(THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT);
            using (Graphics g = Graphics.FromImage(thumbnail))
            {
                // The grey fill stays as the whole thumbnail if reading or decoding fails, because
                // the exception is caught below.
                g.Clear(Color.Gray);
                try
                {
                    // Reading the bytes first closes the file before decoding; the memory stream
                    // stays open for as long as the decoded image is used.
                    using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
                    using (Image picture = Image.FromStream(ms))
                    {
                        // The smaller ratio fits the whole picture inside the frame. Example:
                        // 640x480 gives min(0.25, 0.1875) = 0.1875, so it is drawn at 120x90 at x
                        // 20, y 0.
                        float scale = Math.Min((float)THUMBNAIL_WIDTH / picture.Width, (float)THUMBNAIL_HEIGHT / picture.Height);
                        int w = (int)(picture.Width * scale), h = (int)(picture.Height * scale);
                        g.DrawImage(picture, (THUMBNAIL_WIDTH - w) / 2, (THUMBNAIL_HEIGHT - h) / 2, w, h);
                    }
                }
                catch
                {
                }
            }
            return thumbnail;
        }
    }
}

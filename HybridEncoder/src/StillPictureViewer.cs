/*
 * Shows the picture file named by m_Filename, zoomed to fit a black window. The caller sets
 * m_Filename before the form loads. The Load handler sets the title and decodes a private copy of
 * the picture, and Dispose releases that copy.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>Shows one still picture, scaled to the window.</summary>
    public class StillPictureViewer : Form
    {
        private PictureBox pictureBox1 = new PictureBox();

        /// <summary>The picture file shown.</summary>
        public string m_Filename = "";

        public StillPictureViewer()
        {
            pictureBox1.Dock = DockStyle.Fill;
            // Zoom keeps the aspect ratio, so the black BackColor shows as bars on the unused
            // sides.
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.BackColor = Color.Black;
            this.Controls.Add(pictureBox1);
            this.ClientSize = new Size(720, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Viewer";
            this.Load += new EventHandler(StillPictureViewer_Load);
        }

        /// <summary>Reads the picture into memory, so the file stays free; an unreadable file shows its error.</summary>
        private void StillPictureViewer_Load(object sender, EventArgs e)
        {
            this.Text = "Viewer - " + Path.GetFileName(m_Filename);
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(m_Filename)))
                {
                    // The Bitmap copy lets the memory stream be disposed at the end of this block
                    // while the picture box keeps a usable image.
                    pictureBox1.Image = new Bitmap(Image.FromStream(ms));
                }
            }
            catch (Exception ex)
            {
                // After the error is shown the form still opens, with an empty picture box.
                new CommonCtrlLibForm.ErrorMessage().Show("ER_9999", ex.Message + " " + m_Filename);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The copied bitmap belongs to this form, so it is disposed here before the base class
            // disposes the controls.
            if (disposing && pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

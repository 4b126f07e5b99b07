/*
 * Builds an encode project with one set, one video block and one angle unit from a single source
 * info file, and writes it when OK is pressed. The constructor reads the .sinf into m_Sinf and
 * fills the content name from it, or from the file name when the read fails. WriteProject copies
 * the format, time codes and identifiers from m_Sinf into the angle unit, creates a folder named
 * after the content under m_SystemInfo_Class.m_Projectdata_pathname, and writes the project file
 * there. On a null result or an exception the dialog shows a message and stays open. On success it
 * raises OnSetVencXml, then closes with DialogResult.OK. The owner must fill m_SystemInfo_Class
 * before OK is pressed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Makes the encode project (Multi_Venc.xml) for one source: mode 1 starts from the source's
    /// .sinf (Easy Encode after a capture). The project takes the defaults, and its source, time
    /// codes and format from the .sinf. OK writes it under Projectdata_pathname\content name\ and reports the file through
    /// OnSetVencXml.
    /// </summary>
    public class ProjectEditor : Form
    {
        public class SetVencXmlEventArgs : EventArgs
        {
            /// <summary>
            /// Full path of the written project file.
            /// </summary>
            public string m_VencFileName;
        }
        public delegate void SetVencXmlHandler(object sender, SetVencXmlEventArgs args);
        public event SetVencXmlHandler OnSetVencXml;

        /// <summary>
        /// Supplies the project-data and output-stream folders; WriteProject reads them only when
        /// OK is pressed.
        /// </summary>
        public SystemInfo_Class m_SystemInfo_Class = new SystemInfo_Class();

        private int m_nMode;
        private string m_SinfFileName;
        /// <summary>
        /// Filled once by the constructor and read only by WriteProject.
        /// </summary>
        private ParseSinfXml m_Sinf = new ParseSinfXml();

        private Label label_Source;
        private TextBox textBox_Source;
        private Label label_ContentName;
        private TextBox textBox_ContentName;
        private Button button_OK;
        private Button button_Cancel;

        public ProjectEditor(int mode, string sinfFileName)
        {
            m_nMode = mode;
            m_SinfFileName = sinfFileName;
            InitializeComponent();
            textBox_Source.Text = sinfFileName;
            if (m_Sinf.ReadSinfXml(sinfFileName))
            {
                textBox_ContentName.Text = m_Sinf.m_ContentName;
            }
            else
            {
                // Backslashes become forward slashes so either separator style works;
                // "D:\cap\clip01.sinf" gives "clip01".
                textBox_ContentName.Text = Path.GetFileNameWithoutExtension(sinfFileName.Replace('\\', '/'));
            }
        }

        /// <summary>Builds the project from the defaults and the source, and writes it; the file name, or null.</summary>
        public string WriteProject()
        {
            // The trimmed content name is used as the folder name, the output prefix and the
            // content name of the project.
            string content = textBox_ContentName.Text.Trim();
            // An empty name, or one that CommonFunc.CheckEscape_Path rejects, returns null before
            // any folder is created.
            if (content.Length == 0 || !CommonFunc.CheckEscape_Path(content))
            {
                return null;
            }
            ParseVencXml venc = new ParseVencXml();
            // One set and one video block, and the block is tied to set ID 1.
            venc.m_NumOfSet = 1;
            venc.Set[0].Init(1);
            venc.m_NumVideoBlock = 1;
            venc.VideoBlock[0].m_SetID = 1;
            ParseVencXml.VideoBlockData block = venc.VideoBlock[0];
            block.m_VideoFormat = m_Sinf.m_VideoFormat;
            block.m_FrameRate = m_Sinf.m_FrameRate;
            block.m_AspectRatio = m_Sinf.m_iAspectRatio;
            block.m_NumOfAngleUnit = 1;
            ParseVencXml.AngleUnitData unit = block.AngleUnitData[0];
            unit.m_TimeCodeFormat = m_Sinf.m_TimeCodeFormat;
            unit.m_FieldOrder = m_Sinf.m_FieldOrder;
            unit.m_UpperCroppingLines = m_Sinf.m_UpperCroppingLines;
            unit.m_StartTimeCode = m_Sinf.m_StartTimeCode;
            unit.m_EndTimeCode = m_Sinf.m_EndTimeCode;
            // The time code stamp starts at the source's start time code, the same value as the
            // unit's start.
            unit.m_TimeCodeStamp = m_Sinf.m_StartTimeCode;
            unit.m_SourceID = m_Sinf.m_SourceID;
            unit.m_DestiFilePrefix = content;
            unit.m_DestiPath = m_SystemInfo_Class.m_OutputStream_pathname;
            // The single source spans the whole angle unit, so its start and end time codes match
            // the unit's.
            unit.m_NumberOfSourceFiles = 1;
            unit.SourceData[0].m_SourceInfoFileName = m_SinfFileName;
            unit.SourceData[0].m_SourceFileMetaKey = m_Sinf.m_SourceMetaKey;
            unit.SourceData[0].m_SourceStartTimeCode = m_Sinf.m_StartTimeCode;
            unit.SourceData[0].m_SourceEndTimeCode = m_Sinf.m_EndTimeCode;
            venc.m_ContentName = content;

            // For example, a project-data path of "D:\proj" and content "clip01" give the folder
            // "D:\proj\clip01".
            string dir = m_SystemInfo_Class.m_Projectdata_pathname + "\\" + content;
            // An existing folder is reused and no error is raised for it.
            Directory.CreateDirectory(dir);
            venc.m_InterPath = dir;
            string vencFile = dir + "\\" + ParseVencXml.MultiVencFileName;
            // The path is returned only when WriteVencXml reports success.
            return venc.WriteVencXml(vencFile) ? vencFile : null;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            string vencFile = null;
            // Exceptions from creating the folder or writing the file end in the same failure
            // message as a null result.
            try
            {
                vencFile = WriteProject();
            }
            catch (Exception)
            {
                vencFile = null;
            }
            if (vencFile == null)
            {
                MessageBox.Show("The encode project could not be made.", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Raised while the dialog is still open and before DialogResult is set, so handlers
            // run before a ShowDialog caller resumes.
            if (OnSetVencXml != null)
            {
                SetVencXmlEventArgs args = new SetVencXmlEventArgs();
                args.m_VencFileName = vencFile;
                OnSetVencXml(this, args);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_Source = new Label();
            this.textBox_Source = new TextBox();
            this.label_ContentName = new Label();
            this.textBox_ContentName = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_Source.Text = "Source";
            this.label_Source.Location = new Point(12, 15);
            this.label_Source.Size = new Size(100, 20);
            this.textBox_Source.Location = new Point(115, 12);
            this.textBox_Source.Size = new Size(360, 20);
            this.textBox_Source.ReadOnly = true;
            this.label_ContentName.Text = "Content Name";
            this.label_ContentName.Location = new Point(12, 45);
            this.label_ContentName.Size = new Size(100, 20);
            this.textBox_ContentName.Location = new Point(115, 42);
            this.textBox_ContentName.Size = new Size(360, 20);
            this.button_OK.Text = "OK";
            this.button_OK.Location = new Point(319, 80);
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Location = new Point(400, 80);
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(490, 120);
            this.Controls.AddRange(new Control[] { label_Source, textBox_Source, label_ContentName, textBox_ContentName, button_OK, button_Cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Project Editor";
            this.ResumeLayout(false);
        }
    }
}

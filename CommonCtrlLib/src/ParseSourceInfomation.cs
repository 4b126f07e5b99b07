/*
 * Keeps a set of folder and machine names and stores them in an XML file with root element
 * SearchSource_Info, at the path given through m_FileName. Read loads the names from that file and
 * Write saves them. Both report failure only as a false return, with no message kept. Source
 * folder names form a list that is written one element per entry and appended to on read.
 */
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace CommonCtrlLib
{
    public class ParseSourceInfomation
    {

        private const string ELEM_SERACHSOURCE_INFO = "SearchSource_Info";
        private const string ELEM_DATAFOLDERNAME = "Detafoldername";
        private const string ELEM_STREAMFOLDERNAME = "Streamfoldername";
        private const string ELEM_PCNAME = "PCname";
        private const string ELEM_SOURCEFOLDERNAME = "SourceFoldername";
        private const string ELEM_OUTPUTFOLDERNAME = "Outputfoldername";

        private string FileName;

        private string DataFolderName;
        private string StreamFolderName;
        private string PCName;
        /// <summary>
        /// Public list that Read appends to without clearing it, so reading the same file twice
        /// yields each folder name twice; the constructor replaces it with a new empty list.
        /// </summary>
        public List<string> m_SourceFoldernameList = new List<string>();
        private string OutputFolderName;


        // コンストラクタ
        public ParseSourceInfomation()
        {
            m_SourceFoldernameList = new List<string>();
        }

        /// <summary>
        /// Read and Write both use this as their file path; there is no getter.
        /// </summary>
        public string m_FileName
        {
            set { FileName = value; }
        }
        public string m_DataFolderName
        {
            set { DataFolderName = value; }
            get { return DataFolderName; }
        }
        public string m_StreamFolderName
        {
            set { StreamFolderName = value; }
            get { return StreamFolderName; }
        }
        public string m_PCName
        {
            set { PCName = value; }
            get { return PCName; }
        }
        public string m_OutputFolderName
        {
            set { OutputFolderName = value; }
            get { return OutputFolderName; }
        }

        /// <summary>
        /// Returns false when the file is missing or any node fails to read. Names found before a
        /// failure stay set, and names absent from the file keep their earlier values.
        /// </summary>
        public bool Read()
        {
            bool ret = true;

            if (!System.IO.File.Exists(FileName))
            {
                return false;
            }

            XmlReaderSettings settings = new XmlReaderSettings();

            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            settings.ProhibitDtd = false;
            settings.XmlResolver = null;

            // FileNameに指定されたファイルを読み込む準備
            XmlReader reader = XmlReader.Create(FileName, settings);

            // Each branch consumes one element or one other node, so the loop reaches EOF;
            // unmatched nodes, such as the root element, are stepped over one at a time.
            while (!reader.EOF)
            {
                try
                {
                    if (reader.IsStartElement(ELEM_DATAFOLDERNAME))
                    {
                        DataFolderName = reader.ReadElementString(ELEM_DATAFOLDERNAME);
                    }
                    else if (reader.IsStartElement(ELEM_STREAMFOLDERNAME))
                    {
                        StreamFolderName = reader.ReadElementString(ELEM_STREAMFOLDERNAME);
                    }
                    else if (reader.IsStartElement(ELEM_PCNAME))
                    {
                        PCName = reader.ReadElementString(ELEM_PCNAME);
                    }
                    else if (reader.IsStartElement(ELEM_SOURCEFOLDERNAME))
                    {
                        m_SourceFoldernameList.Add(reader.ReadElementString(ELEM_SOURCEFOLDERNAME));
                    }
                    else if (reader.IsStartElement(ELEM_OUTPUTFOLDERNAME))
                    {
                        OutputFolderName = reader.ReadElementString(ELEM_OUTPUTFOLDERNAME);
                    }
                    else
                    {
                        // 読み飛ばし
                        reader.Read();
                    }
                }
                catch
                {
                    ret = false;
                    break;
                }
            }

            reader.Close();

            return ret;
        }

        public bool Write()
        {
            bool ret = true;
            XmlTextWriter xw = null;
            // Truncates an existing file. This runs outside the try, so an error opening the file
            // reaches the caller as an exception.
            xw = new XmlTextWriter(FileName, null);

            try
            {
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                xw.WriteStartElement(ELEM_SERACHSOURCE_INFO);
                xw.WriteElementString(ELEM_DATAFOLDERNAME, DataFolderName);
                xw.WriteElementString(ELEM_STREAMFOLDERNAME, StreamFolderName);
                xw.WriteElementString(ELEM_PCNAME, PCName);
                // Writes one SourceFoldername element per list entry in list order, the same
                // repeated elements that Read appends back into the list.
                foreach (string foldername in m_SourceFoldernameList)
                {
                    xw.WriteElementString(ELEM_SOURCEFOLDERNAME, foldername);
                }
                xw.WriteElementString(ELEM_OUTPUTFOLDERNAME, OutputFolderName);
                // Closes the root element opened above before the buffer is flushed.
                xw.WriteEndDocument();
                xw.Flush();
                xw.Close();
            }
            catch
            {
                ret = false;
            }

            return ret;
        }
    }
}

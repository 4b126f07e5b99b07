/*
 * Loads and saves the source list as a two-level tree of folders and their files, held in
 * m_FolderList. Callers edit that list directly between calls. Read rebuilds the whole list from
 * an XML file through the DOM. Write streams the current list back out with the same element and
 * attribute names. Both report failure by returning false instead of throwing, so callers must
 * check the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CommonCtrlLib
{
    /// <summary>
    /// The source list file (Source_List_filename of BAEVX1000.ini): folders that hold source
    /// files, each file with its content name and the path of its media file. The one definition
    /// that the Source Manager's tree and the capture windows read and write.
    /// <code>
    /// &lt;Source_list&gt;
    ///   &lt;Folder Name="..."&gt;
    ///     &lt;File Content_name="..." Source_file="..." /&gt;
    ///   &lt;/Folder&gt;
    /// &lt;/Source_list&gt;
    /// </code>
    /// </summary>
    public class ParseSourceList
    {
        /// <summary>
        /// Both fields start as empty strings. Read also leaves them empty when an attribute is
        /// absent, since GetAttribute then returns an empty string.
        /// </summary>
        public class SourceFile
        {
            public string m_ContentName = "";
            public string m_SourceFileName = "";
        }

        public class SourceFolder
        {
            public string m_Name = "";
            public List<SourceFile> m_FileList = new List<SourceFile>();
        }

        /// <summary>
        /// Read and Write share these names, so renaming one changes both the format that is
        /// written and the format that is expected.
        /// </summary>
        private const string ROOT = "Source_list";
        private const string FOLDER = "Folder";
        private const string FILE = "File";
        private const string NAME = "Name";
        private const string CONTENT_NAME = "Content_name";
        private const string SOURCE_FILE = "Source_file";

        public List<SourceFolder> m_FolderList = new List<SourceFolder>();

        /// <summary>Reads the list; false (and an empty list) when the file is missing or broken.</summary>
        public bool Read(string fileName)
        {
            // The list is cleared first, so entries from an earlier Read never mix with the new
            // ones.
            m_FolderList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                // The root element's name is not checked. GetElementsByTagName matches descendants
                // at any depth, so a Folder nested inside another Folder is also listed, and its
                // File elements are counted under the outer folder as well.
                foreach (XmlElement folderNode in doc.DocumentElement.GetElementsByTagName(FOLDER))
                {
                    SourceFolder folder = new SourceFolder();
                    folder.m_Name = folderNode.GetAttribute(NAME);
                    foreach (XmlElement fileNode in folderNode.GetElementsByTagName(FILE))
                    {
                        SourceFile file = new SourceFile();
                        file.m_ContentName = fileNode.GetAttribute(CONTENT_NAME);
                        file.m_SourceFileName = fileNode.GetAttribute(SOURCE_FILE);
                        folder.m_FileList.Add(file);
                    }
                    m_FolderList.Add(folder);
                }
                return true;
            }
            catch (Exception)
            {
                // A parse failure partway through clears whatever was already added, so the caller
                // sees either the whole list or an empty one.
                m_FolderList.Clear();
                return false;
            }
        }

        /// <summary>
        /// Every folder is written in list order, including folders without files, which come out
        /// as empty Folder elements. An existing file at the path is replaced.
        /// </summary>
        public bool Write(string fileName)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                // The text is written as UTF-8 without a byte order mark.
                settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter writer = XmlWriter.Create(fileName, settings))
                {
                    writer.WriteStartElement(ROOT);
                    foreach (SourceFolder folder in m_FolderList)
                    {
                        writer.WriteStartElement(FOLDER);
                        writer.WriteAttributeString(NAME, folder.m_Name);
                        foreach (SourceFile file in folder.m_FileList)
                        {
                            writer.WriteStartElement(FILE);
                            writer.WriteAttributeString(CONTENT_NAME, file.m_ContentName);
                            writer.WriteAttributeString(SOURCE_FILE, file.m_SourceFileName);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as one from an unwritable path, becomes false. Nothing is
                // rethrown.
                return false;
            }
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;

namespace CaptureMain
{
    /// <summary>
    /// Checks a capture against the Source Manager's source list (Source_List_filename of
    /// BAEVX1000.ini, read through ParseSourceList): a source is named by its content name, the
    /// capture file's name without extension.
    /// </summary>
    public class RegistSource
    {
        /// <summary>1 when the source list already holds a source of the capture's name, else 0.</summary>
        public int RegistCheckSameNameSource(string videoPath)
        {
            ParseIni ini = new ParseIni();
            ini.m_InitFilename = Application.StartupPath + "\\BAEVX1000.ini";
            if (!ini.ReadIniFile() || string.IsNullOrEmpty(ini.m_Source_List_filename))
            {
                return 0;
            }
            string name = videoPath.Substring(videoPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            name = Path.GetFileNameWithoutExtension(name);
            ParseSourceList list = new ParseSourceList();
            list.Read(ini.m_Source_List_filename);
            foreach (ParseSourceList.SourceFolder folder in list.m_FolderList)
            {
                foreach (ParseSourceList.SourceFile file in folder.m_FileList)
                {
                    if (string.Compare(file.m_ContentName, name, true) == 0)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
    }
}

using System;
using System.Collections.Generic;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// The system settings that the programs share: the values read from BAEVX1000.ini (ParseIni),
    /// copied here field by field by each window that reads the file, plus the default source list.
    /// </summary>
    public class SystemInfo_Class
    {
        public List<string> m_Board_name_List = new List<string>();
        public string m_Com_port = "";
        public string m_Selected_board = "";
        public string m_Output_capture_file_pathname = "";
        public string m_Jumplist_setting = "";
        public string m_BDMV_default_set_size_MB = "";
        public string m_DVD_default_set_size_MB = "";
        public string m_Customize_available_ratio = "";
        public List<string> m_Still_image_file_pathname_List = new List<string>();
        public List<string> m_Senc_file_pathname_List = new List<string>();
        public string m_OutputStream_pathname = "";
        public string m_Projectdata_pathname = "";
        public string m_Source_Information_pathname = "";
        public List<string> m_Venc_file_pathname_List = new List<string>();
        public string m_Source_List_filename = "";
        /// <summary>The source list used when the settings name none (BAEVX1000_SourceList.xml beside the program).</summary>
        public string m_Default_Source_List_filename = "";
        public string m_UserScalingList_filename = "";
        public string m_UserQMatrix_filename = "";
    }
}

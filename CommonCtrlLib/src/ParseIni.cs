/*
 * Loads and saves the application's settings, which are stored as XML despite the class name.
 * ReadIniFile scans the file for known element names and copies each value into a private string
 * field or appends it to a list, then fills in default bitmap paths. WriteINIXML writes the same
 * fields back in three grouped sections and then reloads the written file to check that it parses.
 * Between these calls, the public m_ properties let callers read or replace any value.
 * m_InitFilename must be set first, because both methods open the file named by FileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    public class ParseIni
    {
        /// <summary>
        /// Root element name; when reading, its start tag is only stepped into, and when writing it
        /// wraps every section.
        /// </summary>
        private const string INI_ELEM_BAEVX1000 = "BAEVX1000";
        private const string INI_ELEM_VERSION = "Version";
        private const string INI_ELEM_INITIALIZED = "Initialized";
        /// <summary>
        /// Group element used only when writing; reading ignores grouping, so values are found at
        /// any depth.
        /// </summary>
        private const string INI_ELEM_PATHINFO = "Path_Info";
        private const string INI_ELEM_VENC_FILE_PATHNAME = "Venc_file_pathname";
        private const string INI_ELEM_SENC_FILE_PATHNAME = "Senc_file_pathname";
        private const string INI_ELEM_OUTPUTSTREAM_PATHNAME = "OutputStream_pathname";
        private const string INI_ELEM_PROJECTDATA_PATHNAME = "Projectdata_pathname";
        private const string INI_ELEM_STILLPICTURE_FILE_PATHNAME = "Still_picture_file_pathname";
        /// <summary>
        /// Accepted only when reading, and merged into the still-picture list; writing always uses
        /// the Still_picture name, so the next write renames these entries.
        /// </summary>
        private const string INI_ELEM_STILLIMAGE_FILE_PATHNAME = "Still_image_file_pathname";
        private const string INI_ELEM_SOURCE_INFORMATION_PATHNAME = "Source_Information_pathname";
        private const string INI_ELEM_OUTPUT_CAPTURE_FILE_PATHNAME = "Output_capture_file_pathname";
        private const string INI_ELEM_VISULT_VIEW_PATHNAME = "Visult_View_pathname";
        /// <summary>
        /// Wrapper for the user-setting values when writing.
        /// </summary>
        private const string INI_ELEM_SETTING = "Setting";
        private const string INI_ELEM_USERSCALINGLIST_FILENAME = "UserScalingList_filename";
        private const string INI_ELEM_USERQMATRIX_FILENAME = "UserQMatrix_filename";
        private const string INI_ELEM_SOURCELIST_FILENAME = "Source_List_filename";
        private const string INI_ELEM_JOBLIST_FILENAME = "Job_List_filename";
        private const string INI_ELEM_PREPROCESS_JOBLIST_FILENAME = "Preprocess_Job_List_filename";
        private const string INI_ELEM_SLIDESHOW_JOBLIST_FILENAME = "SlideShow_Job_List_filename";
        private const string INI_ELEM_JUMPLIST_SETTING = "Jumplist_setting";
        private const string INI_ELEM_BDMV_DEFAULT_SET_SIZE = "BDMV_default_set_size";
        private const string INI_ELEM_DVD_DEFAULT_SET_SIZE = "DVD_default_set_size";
        private const string INI_ELEM_CUSTOMIZE_AVAILABLE_RATIO = "Customize_available_ratio";
		/// <summary>
		/// Wrapper for the board list, selected board and port when writing.
		/// </summary>
		private const string INI_ELEM_SDI_BOARD_INFO = "SDI_Board_Info";
        private const string INI_ELEM_BOARD_NAME = "Board_name";
        private const string INI_ELEM_SELECTED_BOARD = "Selected_board";
        private const string INI_ELEM_COM_PORT = "Com_port";
        private const string INI_ELEM_CHROMA_UNDEROVER = "Chroma_underover";
        private const string INI_ELEM_LUMINANCE_UNDER = "Luminance_under";
        private const string INI_ELEM_LUMINANCE_OVER = "Luminance_over";
        private const string INI_ELEM_LUSTIA_BLACK = "Lustia_Black";
        private const string INI_ELEM_LUSTIA_BLACK_10LEVEL = "Lustia_Black_10Level";
        private const string INI_ELEM_LUSTIA_BLACK_8LEVEL = "Lustia_Black_8Level";
        private const string INI_ELEM_LUSTIA_MODE = "Lustia_Mode";
        private const string INI_ELEM_BITMAP_1920 = "Bitmap1920";
        private const string INI_ELEM_BITMAP_1280 = "Bitmap1280";
        private const string INI_ELEM_BITMAP_SD = "BitmapSD";
        private const string INI_ELEM_BITMAP_POSITION = "Bitmap_Position";

        /// <summary>
        /// Taken from the file on read and written back unchanged.
        /// </summary>
        private string Version;
        /// <summary>
        /// Filled by ReadIniFile but never written; WriteINIXML always writes the literal TRUE
        /// instead.
        /// </summary>
        private string Initialized;
        private string OutputStream_pathname;
        private string Projectdata_pathname;
        private string Source_List_filename;
        private string Job_List_filename;
        private string Preprocess_Job_List_filename;
        private string SlideShow_Job_List_filename;
        private string UserScalingList_filename;
        private string Source_Information_pathname;
        private string Output_capture_file_pathname;
        private string Visult_View_pathname;
        private string Jumplist_setting;
        private string UserQMatrix_filename;
        private string BDMV_default_set_size;
        private string DVD_default_set_size;
        private string Customize_available_ratio;
        private string Selected_board;
        private string Com_port;

        /// <summary>
        /// Chroma_underover, Luminance_under, and Luminance_over can be 
        /// modified.
        /// </summary>
        private string Chroma_underover = "-1";
        /// <summary>
        /// Like Chroma_underover, these "-1" values remain if the file lacks the element, because
        /// ReadIniFile assigns a field only when its element is found.
        /// </summary>
        private string Luminance_under = "-1";
        private string Luminance_over = "-1";

        /// <summary>
        /// Defaults kept through a read that lacks the element, and written out as they are if
        /// never changed.
        /// </summary>
        private string Lustia_Black = "0";
        private string Lustia_Black_10Level = "80";
        private string Lustia_Black_8Level = "16";
        private string Lustia_Mode = "0";

        /// <summary>
        /// Each list gets a new instance at the start of every successful ReadIniFile, so a list
        /// reference taken through a property before a read does not see the newly read entries.
        /// </summary>
        private List<string> Venc_file_pathname_List = new List<string>();
        private List<string> Senc_file_pathname_List = new List<string>();
        private List<string> Still_picture_file_pathname_List = new List<string>();
        private List<string> Board_name_List = new List<string>();

        /// <summary>
        /// After a read, an empty or absent value is replaced by a bitmap file in the startup
        /// folder.
        /// </summary>
        private string Bitmap_1920_pathname;
        private string Bitmap_1280_pathname;
        private string Bitmap_SD_pathname;
        /// <summary>
        /// Defaults to "0" after a read if the file has no value.
        /// </summary>
        private string Selected_bmp_position;

        /// <summary>
        /// Set only through the write-only m_InitFilename; both ReadIniFile and WriteINIXML use it
        /// as the file path.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Returns the stored text; the "-1" default stays if nothing has been read or set.
        /// </summary>
        public string m_Chroma_underover
        {
            get { return Chroma_underover; }
            set { Chroma_underover = value; }
        }
        public string m_Luminance_under
        {
            get { return Luminance_under; }
            set { Luminance_under = value; }
        }
        public string m_Luminance_over
        {
            get { return Luminance_over; }
            set { Luminance_over = value; }
        }
        public string m_Lustia_Black
        {
            get { return Lustia_Black; }
            set { Lustia_Black = value; }
        }
        public string m_Lustia_Black_10Level
        {
            get { return Lustia_Black_10Level; }
            set { Lustia_Black_10Level = value; }
        }
        public string m_Lustia_Black_8Level
        {
            get { return Lustia_Black_8Level; }
            set { Lustia_Black_8Level = value; }
        }
        public string m_Lustia_Mode
        {
            get { return Lustia_Mode; }
            set { Lustia_Mode = value; }
        }

        public string m_Bitmap_1920_pathname
        {
            get { return Bitmap_1920_pathname; }
            set { Bitmap_1920_pathname = value; }
        }

        public string m_Bitmap_1280_pathname
        {
            get { return Bitmap_1280_pathname; }
            set { Bitmap_1280_pathname = value; }
        }

        public string m_Bitmap_SD_pathname
        {
            get { return Bitmap_SD_pathname; }
            set { Bitmap_SD_pathname = value; }
        }

        public string m_Selected_bmp_position
        {
            get { return Selected_bmp_position; }
            set { Selected_bmp_position = value; }
        }

        public string m_Version
        {
            get { return Version; }
            set { Version = value; }
        }
        public string m_Initialized
        {
            get { return Initialized; }
            set { Initialized = value; }
        }
        /// <summary>
        /// The setter replaces the list reference; assigning null makes the next WriteINIXML throw
        /// inside its try and return false.
        /// </summary>
        public List<string> m_Board_name_List
        {
            get { return Board_name_List; } 
            set { Board_name_List = value; }
        }
        public string m_Com_port
        {
            get { return Com_port; }
            set { Com_port = value; }
        }
        public string m_Selected_board
        {
            get { return Selected_board; }
            set { Selected_board = value; }
        }

        public string m_Output_capture_file_pathname
        {
            get { return Output_capture_file_pathname; }
            set { Output_capture_file_pathname = value; }
        }
        public string m_Jumplist_setting
        {
            get { return Jumplist_setting; }
            set { Jumplist_setting = value; }
        }
        public string m_BDMV_default_set_size
        {
            get { return BDMV_default_set_size; }
            set { BDMV_default_set_size = value; }

        }
        public string m_DVD_default_set_size
        {
            get { return DVD_default_set_size; }
            set { DVD_default_set_size = value; }

        }
        public string m_Customize_available_ratio
        {
            get { return Customize_available_ratio; }
            set { Customize_available_ratio = value; }
        }
        /// <summary>
        /// Holds entries read under both still-picture element names.
        /// </summary>
        public List<string> m_Still_picture_file_pathname_List
        {
            get { return Still_picture_file_pathname_List; }
            set { Still_picture_file_pathname_List = value; }
        }

        public List<string> m_Senc_file_pathname_List
        {
            get { return Senc_file_pathname_List; }
            set
            {
                Senc_file_pathname_List = value;
            }
        }

        public string m_OutputStream_pathname
        {
            get { return OutputStream_pathname; }
            set { OutputStream_pathname = value; }
        }

        public string m_Projectdata_pathname
        {
            get { return Projectdata_pathname; }
            set { Projectdata_pathname = value; }
        }

        public string m_Source_Information_pathname
        {
            get { return Source_Information_pathname; }
            set { Source_Information_pathname = value; }
        }

        public string m_Visult_View_pathname
        {
            get { return Visult_View_pathname; }
            set { Visult_View_pathname = value; }
        }
        
        public List<string> m_Venc_file_pathname_List
        {
            get { return Venc_file_pathname_List; }
            set
            {
                Venc_file_pathname_List = value;
            }
        }

        public string m_Source_List_filename
        {
            get { return Source_List_filename; }
            set { Source_List_filename = value; }
        }
        public string m_Job_List_filename
        {
            get { return Job_List_filename; }
            set { Job_List_filename = value; }
        }
        public string m_Preprocess_Job_List_filename
        {
            get { return Preprocess_Job_List_filename; }
            set { Preprocess_Job_List_filename = value; }
        }
        public string m_SlideShow_Job_List_filename
        {
            get { return SlideShow_Job_List_filename; }
            set { SlideShow_Job_List_filename = value; }
        }
        public string m_UserScalingList_filename
        {
            get { return UserScalingList_filename; }
            set { UserScalingList_filename = value; }
        }

        /// <summary>
        /// Write-only; must be assigned before ReadIniFile or WriteINIXML is called.
        /// </summary>
        public string m_InitFilename
        {
            set { 
                FileName = value; 
            }
        }
        public string m_UserQMatrix_filename
        {
            get { return UserQMatrix_filename; }
            set { UserQMatrix_filename = value; }
        }


        //
        // Summary:
        //     Read all elements from ini file.
        //
        // Returns:
        //     if the ini file is exist and already read return true;
        //     otherwise return false.
        //
        public bool ReadIniFile()
        {
            // Stays true unless an exception stops the parse loop.
            bool blRead = true;

            // A missing file returns false before any field or list is touched, so earlier values
            // remain.
            if (!File.Exists(FileName))
                return false;

            // The reader is created only after the existence check.
            XmlTextReader xmlReader = new XmlTextReader(FileName);
            // Normalization also turns on character range checking for numeric character
            // references, so an out-of-range reference throws and is treated as a read failure.
            xmlReader.Normalization = true;
            // With no resolver, external resources such as DTDs are not fetched.
            xmlReader.XmlResolver = null;

            // Lists are reset so a second read does not append duplicates; scalar fields are not
            // reset and keep prior values when an element is absent.
            Venc_file_pathname_List = new List<string>();
            Senc_file_pathname_List = new List<string>();
            Still_picture_file_pathname_List = new List<string>();
            Board_name_List = new List<string>();

            // Each pass either consumes a whole known element with ReadElementString or advances
            // one node with Read. IsStartElement first skips the declaration, comments and
            // whitespace. Unknown elements, including the Path_Info, Setting and SDI_Board_Info
            // wrappers, reach the final else, so Read steps into them and their children are
            // matched on later passes. Scalars that appear twice keep the last value, and repeated
            // list elements are all appended in document order; for example, two Board_name
            // elements give a two-entry list.
            while (!xmlReader.EOF)
            {
                // Any exception, such as from a known element that holds child elements or from
                // malformed XML, ends the loop. Fields already read keep their new values.
                try
                {
                    // Reading past the root start tag moves on to its first child.
                    if (xmlReader.IsStartElement(INI_ELEM_BAEVX1000)) 
                        xmlReader.Read();
                    else if (xmlReader.IsStartElement(INI_ELEM_VERSION))
                        Version = xmlReader.ReadElementString(INI_ELEM_VERSION);
                    else if (xmlReader.IsStartElement(INI_ELEM_INITIALIZED))
                        Initialized = xmlReader.ReadElementString(INI_ELEM_INITIALIZED);
                    else if (xmlReader.IsStartElement(INI_ELEM_VENC_FILE_PATHNAME))
                        Venc_file_pathname_List.Add(xmlReader.ReadElementString(INI_ELEM_VENC_FILE_PATHNAME));
                    else if (xmlReader.IsStartElement(INI_ELEM_SENC_FILE_PATHNAME))
                        Senc_file_pathname_List.Add(xmlReader.ReadElementString(INI_ELEM_SENC_FILE_PATHNAME));
                    else if (xmlReader.IsStartElement(INI_ELEM_STILLPICTURE_FILE_PATHNAME))
                        Still_picture_file_pathname_List.Add(xmlReader.ReadElementString(INI_ELEM_STILLPICTURE_FILE_PATHNAME));
                    else if (xmlReader.IsStartElement(INI_ELEM_STILLIMAGE_FILE_PATHNAME))
                        Still_picture_file_pathname_List.Add(xmlReader.ReadElementString(INI_ELEM_STILLIMAGE_FILE_PATHNAME));
                    else if (xmlReader.IsStartElement(INI_ELEM_OUTPUTSTREAM_PATHNAME))
                        OutputStream_pathname = xmlReader.ReadElementString(INI_ELEM_OUTPUTSTREAM_PATHNAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_PROJECTDATA_PATHNAME))
                        Projectdata_pathname = xmlReader.ReadElementString(INI_ELEM_PROJECTDATA_PATHNAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_SOURCELIST_FILENAME))
                        Source_List_filename = xmlReader.ReadElementString(INI_ELEM_SOURCELIST_FILENAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_JOBLIST_FILENAME))
                        Job_List_filename = xmlReader.ReadElementString(INI_ELEM_JOBLIST_FILENAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_PREPROCESS_JOBLIST_FILENAME))
                        Preprocess_Job_List_filename = xmlReader.ReadElementString(INI_ELEM_PREPROCESS_JOBLIST_FILENAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_SLIDESHOW_JOBLIST_FILENAME))
                        SlideShow_Job_List_filename = xmlReader.ReadElementString(INI_ELEM_SLIDESHOW_JOBLIST_FILENAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_SOURCE_INFORMATION_PATHNAME))
                        Source_Information_pathname = xmlReader.ReadElementString(INI_ELEM_SOURCE_INFORMATION_PATHNAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_USERSCALINGLIST_FILENAME))
                        UserScalingList_filename = xmlReader.ReadElementString(INI_ELEM_USERSCALINGLIST_FILENAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_USERQMATRIX_FILENAME))
                        UserQMatrix_filename = xmlReader.ReadElementString(INI_ELEM_USERQMATRIX_FILENAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_OUTPUT_CAPTURE_FILE_PATHNAME))
                        Output_capture_file_pathname = xmlReader.ReadElementString(INI_ELEM_OUTPUT_CAPTURE_FILE_PATHNAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_VISULT_VIEW_PATHNAME))
                        Visult_View_pathname = xmlReader.ReadElementString(INI_ELEM_VISULT_VIEW_PATHNAME);
                    else if (xmlReader.IsStartElement(INI_ELEM_JUMPLIST_SETTING))
                        Jumplist_setting = xmlReader.ReadElementString(INI_ELEM_JUMPLIST_SETTING);
                    else if (xmlReader.IsStartElement(INI_ELEM_BDMV_DEFAULT_SET_SIZE))
                        BDMV_default_set_size = xmlReader.ReadElementString(INI_ELEM_BDMV_DEFAULT_SET_SIZE);
                    else if (xmlReader.IsStartElement(INI_ELEM_DVD_DEFAULT_SET_SIZE))
                        DVD_default_set_size = xmlReader.ReadElementString(INI_ELEM_DVD_DEFAULT_SET_SIZE);
                    else if (xmlReader.IsStartElement(INI_ELEM_CUSTOMIZE_AVAILABLE_RATIO))
                        Customize_available_ratio = xmlReader.ReadElementString(INI_ELEM_CUSTOMIZE_AVAILABLE_RATIO);
                    else if (xmlReader.IsStartElement(INI_ELEM_CHROMA_UNDEROVER))
                        Chroma_underover = xmlReader.ReadElementString(INI_ELEM_CHROMA_UNDEROVER);
                    else if (xmlReader.IsStartElement(INI_ELEM_LUMINANCE_UNDER))
                        Luminance_under = xmlReader.ReadElementString(INI_ELEM_LUMINANCE_UNDER);
                    else if (xmlReader.IsStartElement(INI_ELEM_LUMINANCE_OVER))
                        Luminance_over = xmlReader.ReadElementString(INI_ELEM_LUMINANCE_OVER);
                    else if (xmlReader.IsStartElement(INI_ELEM_LUSTIA_BLACK))
                        Lustia_Black = xmlReader.ReadElementString(INI_ELEM_LUSTIA_BLACK);
                    else if (xmlReader.IsStartElement(INI_ELEM_LUSTIA_BLACK_10LEVEL))
                        Lustia_Black_10Level = xmlReader.ReadElementString(INI_ELEM_LUSTIA_BLACK_10LEVEL);
                    else if (xmlReader.IsStartElement(INI_ELEM_LUSTIA_BLACK_8LEVEL))
                        Lustia_Black_8Level = xmlReader.ReadElementString(INI_ELEM_LUSTIA_BLACK_8LEVEL);
                    else if (xmlReader.IsStartElement(INI_ELEM_LUSTIA_MODE))
                        Lustia_Mode = xmlReader.ReadElementString(INI_ELEM_LUSTIA_MODE);
                    else if (xmlReader.IsStartElement(INI_ELEM_BOARD_NAME))
                        Board_name_List.Add(xmlReader.ReadElementString(INI_ELEM_BOARD_NAME));
                    else if (xmlReader.IsStartElement(INI_ELEM_SELECTED_BOARD))
                        Selected_board = xmlReader.ReadElementString(INI_ELEM_SELECTED_BOARD);
                    else if (xmlReader.IsStartElement(INI_ELEM_COM_PORT))
                        Com_port = xmlReader.ReadElementString(INI_ELEM_COM_PORT);
                    else if (xmlReader.IsStartElement(INI_ELEM_BITMAP_1920))
                        Bitmap_1920_pathname = xmlReader.ReadElementString(INI_ELEM_BITMAP_1920);
                    else if (xmlReader.IsStartElement(INI_ELEM_BITMAP_1280))
                        Bitmap_1280_pathname = xmlReader.ReadElementString(INI_ELEM_BITMAP_1280);
                    else if (xmlReader.IsStartElement(INI_ELEM_BITMAP_SD))
                        Bitmap_SD_pathname = xmlReader.ReadElementString(INI_ELEM_BITMAP_SD);
                    else if (xmlReader.IsStartElement(INI_ELEM_BITMAP_POSITION))
                        Selected_bmp_position = xmlReader.ReadElementString(INI_ELEM_BITMAP_POSITION);
                    else
                        xmlReader.Read();
                }
                catch
                {
                    // The default paths below are still applied after a failure, because break
                    // only leaves the loop.
                    blRead = false;
                    break;
                }
            }
            // Default bitmap file paths
            if (String.IsNullOrEmpty(Bitmap_1920_pathname))
                Bitmap_1920_pathname = Application.StartupPath + @"\Bitmap1920.bmp";
            // For example, with no Bitmap1280 element the value becomes Bitmap1280.bmp in the
            // Application.StartupPath folder.
            if (String.IsNullOrEmpty(Bitmap_1280_pathname))
                Bitmap_1280_pathname = Application.StartupPath + @"\Bitmap1280.bmp";
            // The SD default is named Bitmap720.bmp, not BitmapSD.bmp.
            if (String.IsNullOrEmpty(Bitmap_SD_pathname))
                Bitmap_SD_pathname = Application.StartupPath + @"\Bitmap720.bmp";
            // Position "0" is used when the file gives none or gives an empty one.
            if (String.IsNullOrEmpty(Selected_bmp_position))
                Selected_bmp_position = "0";

            // The reader is closed on both the success path and the failure path, since both reach
            // this line.
            xmlReader.Close();

            // True only if the whole file was scanned without an exception.
            return blRead;
        }


        //
        // Summary:
        //     Write all elements to the XML file. 
        //     It's not need to check whether the ini file is existed. 
        //     New INI file is overwrite old INI file.
        //
        public bool WriteINIXML()
        {
            // Stays true unless any step, including the reload check, throws.
            bool blWrite = true;

            try
            {
                XmlTextWriter xw_WriteFile = null;
                // A null encoding makes the writer emit UTF-8 without an encoding attribute in the
                // declaration. An existing file at FileName is overwritten, and a null FileName
                // throws, which returns false.
                xw_WriteFile = new XmlTextWriter(FileName, null);
                // Indented output puts each element on its own line.
                xw_WriteFile.Formatting = System.Xml.Formatting.Indented;
                // Writes the XML declaration before the comment and root.
                xw_WriteFile.WriteStartDocument();

                // Write a comment
                xw_WriteFile.WriteComment("BAE-VX1000 Ini");
                // The root element stays open until WriteEndDocument closes it.
                xw_WriteFile.WriteStartElement(INI_ELEM_BAEVX1000);

                // A null field is written as an empty element, and ReadIniFile reads that back as
                // an empty string, so null values return as "".
                xw_WriteFile.WriteElementString(INI_ELEM_VERSION, Version);
                // Always TRUE, whatever value the Initialized field holds.
                xw_WriteFile.WriteElementString(INI_ELEM_INITIALIZED, "TRUE");

                // Write start element for path info
                xw_WriteFile.WriteStartElement(INI_ELEM_PATHINFO);

                // One element per list entry, in list order; reading appends in document order, so
                // the order is preserved on the next read.
                foreach (string filename in Venc_file_pathname_List)
                {
                    xw_WriteFile.WriteElementString(INI_ELEM_VENC_FILE_PATHNAME, filename);
                }
                foreach (string filename in Senc_file_pathname_List)
                {
                    xw_WriteFile.WriteElementString(INI_ELEM_SENC_FILE_PATHNAME, filename);
                }
                // Entries first read under the Still_image name are written here under the
                // Still_picture name.
                foreach (string filename in Still_picture_file_pathname_List)
                {
                    xw_WriteFile.WriteElementString(INI_ELEM_STILLPICTURE_FILE_PATHNAME, filename);
                }
                // These scalar paths each produce one element, even if the value was never set.
                xw_WriteFile.WriteElementString(INI_ELEM_SOURCE_INFORMATION_PATHNAME, Source_Information_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_OUTPUTSTREAM_PATHNAME, OutputStream_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_PROJECTDATA_PATHNAME, Projectdata_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_OUTPUT_CAPTURE_FILE_PATHNAME, Output_capture_file_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_VISULT_VIEW_PATHNAME, Visult_View_pathname);

                // Write end element for path info
                xw_WriteFile.WriteEndElement();

                // Write start element for User Setting info
                xw_WriteFile.WriteStartElement(INI_ELEM_SETTING);

                // ReadIniFile does not check which section a value is in; the grouping only
                // affects the file layout.
                xw_WriteFile.WriteElementString(INI_ELEM_SOURCELIST_FILENAME, Source_List_filename);
                xw_WriteFile.WriteElementString(INI_ELEM_JOBLIST_FILENAME, Job_List_filename);
                xw_WriteFile.WriteElementString(INI_ELEM_PREPROCESS_JOBLIST_FILENAME, Preprocess_Job_List_filename);
                xw_WriteFile.WriteElementString(INI_ELEM_SLIDESHOW_JOBLIST_FILENAME, SlideShow_Job_List_filename);
                xw_WriteFile.WriteElementString(INI_ELEM_USERSCALINGLIST_FILENAME, UserScalingList_filename);
                xw_WriteFile.WriteElementString(INI_ELEM_USERQMATRIX_FILENAME, UserQMatrix_filename);
                xw_WriteFile.WriteElementString(INI_ELEM_JUMPLIST_SETTING, Jumplist_setting);
                xw_WriteFile.WriteElementString(INI_ELEM_BDMV_DEFAULT_SET_SIZE, BDMV_default_set_size);
                xw_WriteFile.WriteElementString(INI_ELEM_DVD_DEFAULT_SET_SIZE, DVD_default_set_size);
                xw_WriteFile.WriteElementString(INI_ELEM_CUSTOMIZE_AVAILABLE_RATIO, Customize_available_ratio);
                // These three values are "-1" here unless they were read from the file or set
                // through their properties.
                xw_WriteFile.WriteElementString(INI_ELEM_CHROMA_UNDEROVER, Chroma_underover);
                xw_WriteFile.WriteElementString(INI_ELEM_LUMINANCE_UNDER, Luminance_under);
                xw_WriteFile.WriteElementString(INI_ELEM_LUMINANCE_OVER, Luminance_over);
                xw_WriteFile.WriteElementString(INI_ELEM_LUSTIA_BLACK, Lustia_Black);
                xw_WriteFile.WriteElementString(INI_ELEM_LUSTIA_BLACK_10LEVEL, Lustia_Black_10Level);
                xw_WriteFile.WriteElementString(INI_ELEM_LUSTIA_BLACK_8LEVEL, Lustia_Black_8Level);
                xw_WriteFile.WriteElementString(INI_ELEM_LUSTIA_MODE, Lustia_Mode);
                // After a read, these hold either the file values or the startup-folder defaults,
                // so a read followed by a write stores the defaults in the file.
                xw_WriteFile.WriteElementString(INI_ELEM_BITMAP_1920, Bitmap_1920_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_BITMAP_1280, Bitmap_1280_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_BITMAP_SD, Bitmap_SD_pathname);
                xw_WriteFile.WriteElementString(INI_ELEM_BITMAP_POSITION, Selected_bmp_position);
                // Write end element for User Setting info
                xw_WriteFile.WriteEndElement();

                // Write start element for SDI Board info
                xw_WriteFile.WriteStartElement(INI_ELEM_SDI_BOARD_INFO);
                // An empty board list writes no Board_name elements, so a later read gives an
                // empty list.
                foreach (string board_name in Board_name_List)
                {
                    xw_WriteFile.WriteElementString(INI_ELEM_BOARD_NAME, board_name);
                }
                // Selected_board and Com_port follow the board names inside the same wrapper.
                xw_WriteFile.WriteElementString(INI_ELEM_SELECTED_BOARD, Selected_board);
                xw_WriteFile.WriteElementString(INI_ELEM_COM_PORT, Com_port);
                // Write end element for SDI Board info
                xw_WriteFile.WriteEndElement();

                // WriteEndDocument closes any elements still open, here the root.
                xw_WriteFile.WriteEndDocument();
                // Flushing and closing before the reload below ensures the whole file is on disk
                // when it is parsed.
                xw_WriteFile.Flush();
                xw_WriteFile.Close();

                // Final check. When data format is not correct, write error.
                XmlDocument document = new XmlDocument();
                // With no resolver, the check parses only the local file and fetches nothing
                // external.
                document.XmlResolver = null;
                // Whitespace is kept so the reload parses the indented file as written.
                document.PreserveWhitespace = true;
                // Load throws on malformed content, and the catch turns that into a false result;
                // the written file is still left in place.
                document.Load(FileName);
            }
            catch
            {
                // Failures to open, write or reload the file all give false without any further
                // detail.
                blWrite = false;
            }

            // True means the file was written and then parsed again without error.
            return blWrite;
        }
    }
}

/*
 * Holds one source-information record and moves it between memory and an XML file whose root
 * element is Source_information. Callers set or read the fields through the m_ properties.
 * ReadSinfXml loads a file over the current values, and WriteSinfXml writes every field back out.
 * Both return false on failure and leave the exception text in m_ErrMessage. Access points are
 * kept as a count plus an int array; a second array, when set, replaces the read one on write.
 * GetSourceDuration derives a duration string from the start and end time codes, the frame rate
 * and the time code format.
 */
using System;
using System.IO;
using System.Xml;

namespace CommonCtrlLib
{
    public class ParseSinfXml
    {
        /// <summary>
        /// Element names shared by ReadSinfXml and WriteSinfXml, so a file written here is matched
        /// by the same names when it is read back.
        /// </summary>
        private const string ELEM_SOURCE_INFO          = "Source_information";
        private const string ELEM_CONTENT_NAME         = "Content_name";
        private const string ELEM_SOURCE_ID            = "Source_identifier";
        private const string ELEM_SOURCE_FILE_NAME     = "Source_file_name";
        private const string ELEM_SOURCE_META_KEY      = "Source_meta_key";
        private const string ELEM_START_TIME_CODE      = "Start_time_code";
        private const string ELEM_END_TIME_CODE        = "End_time_code";
        private const string ELEM_START_FRAME_NUM      = "Start_frame_num";
        private const string ELEM_VIDEO_FORMAT         = "Video_format";
        private const string ELEM_UPPER_CROPPING_LINES = "Upper_cropping_lines";
        private const string ELEM_FRAME_RATE           = "Frame_rate";
        private const string ELEM_TIME_CODE_FORMAT     = "Time_code_format";
        private const string ELEM_FIELD_ORDER          = "Field_order";
        private const string ELEM_ASPECT_RATIO         = "Aspect_ratio";
        private const string ELEM_MEMO                 = "Memo";
        private const string ELEM_NUM_OF_ACCESS_PNT    = "Number_of_access_points";
        private const string ELEM_ACCESS_PNT           = "Access_point";
        private const string ELEM_GENRE                = "Genre";
        private const string ELEM_TEXTURE              = "Texture";

        /// <summary>
        /// Declares the element structure, with Access_point repeatable after
        /// Number_of_access_points; Genre and Texture are not among the elements it declares.
        /// </summary>
        private const string DTD_String =
            "<!ELEMENT Source_information (Content_name, Source_identifier, Source_file_name, Source_meta_key, Start_time_code, End_time_code, Start_frame_num, Video_format, Upper_cropping_lines, Frame_rate, Time_code_format, Field_order, Aspect_ratio, Memo, Number_of_access_points, Access_point*)>" + "\n" +
            "<!ELEMENT Content_name (#PCDATA)>" + "\n" +
            "<!ELEMENT Source_identifier (#PCDATA)>" + "\n" +
            "<!ELEMENT Source_file_name (#PCDATA)>" + "\n" +
            "<!ELEMENT Source_meta_key (#PCDATA)>" + "\n" +
            "<!ELEMENT Start_time_code (#PCDATA)>" + "\n" +
            "<!ELEMENT End_time_code (#PCDATA)>" + "\n" +
            "<!ELEMENT Start_frame_num (#PCDATA)>" + "\n" +
            "<!ELEMENT Video_format (#PCDATA)>" + "\n" +
            "<!ELEMENT Upper_cropping_lines (#PCDATA)>" + "\n" +
            "<!ELEMENT Frame_rate (#PCDATA)>" + "\n" +
            "<!ELEMENT Time_code_format (#PCDATA)>" + "\n" +
            "<!ELEMENT Field_order (#PCDATA)>" + "\n" +
            "<!ELEMENT Aspect_ratio (#PCDATA)>" + "\n" +
            "<!ELEMENT Memo (#PCDATA)>" + "\n" +
            "<!ELEMENT Number_of_access_points (#PCDATA)>" + "\n" +
            "<!ELEMENT Access_point (#PCDATA)>" + "\n";

        private string ContentName;
        private string SourceID;
        private string SourceFileName;
        private string SourceMetaKey;
        private string StartTimeCode;
        private string EndTimeCode;
        /// <summary>
        /// Numeric fields are parsed with int.Parse on read and written with ToString; text that
        /// does not parse as an int ends ReadSinfXml with false.
        /// </summary>
        private int StartFrameNum;
        private int VideoFormat;
        private int UpperCroppingLines;
        private int Framerate;
        private int TimeCodeFormat;
        private int NumOfAccessPoint;
        /// <summary>
        /// Sized from Number_of_access_points during a read and filled in document order; it stays
        /// null when that count is zero or below, or when the element is absent.
        /// </summary>
        private int[] AccessPoint;
        private int FieldOrder;
        private int iAspectRatio;
        private string Memo;
        /// <summary>
        /// Left null unless a caller sets it; ReadSinfXml never touches it, so a value set before a
        /// read still takes precedence on the next write.
        /// </summary>
        private int[] WriteAccessPoint;
        /// <summary>
        /// Cleared by each read or write once it gets past its early checks, and set to the
        /// exception message on failure; a missing file makes ReadSinfXml return false without
        /// touching it.
        /// </summary>
        private string ErrMessage;
        private int iGenre;
        private int iTexture;


        // set,get
        public string m_ErrMessage
        {
            get { return ErrMessage; }
        }

        public string m_ContentName
        {
            set { ContentName = value; }
            get { return ContentName; }
        }

        public string m_SourceID
        {
            set { SourceID = value; }
            get { return SourceID; }
        }

        public string m_SourceFileName
        {
            set { SourceFileName = value; }
            get { return SourceFileName; }
        }

        public string m_SourceMetaKey
        {
            set { SourceMetaKey = value; }
            get { return SourceMetaKey; }
        }

        public string m_StartTimeCode
        {

            set { StartTimeCode = value; }
            get { return StartTimeCode; }
        }

        public string m_EndTimeCode
        {
            set { EndTimeCode = value; }
            get { return EndTimeCode; }
        }

        public int m_StartFrameNum
        {
            set { StartFrameNum = value; }
            get { return StartFrameNum; }
        }

        public int m_VideoFormat
        {
            set { VideoFormat = value; }
            get { return VideoFormat; }
        }

        public int m_UpperCroppingLines
        {
            set { UpperCroppingLines = value; }
            get { return UpperCroppingLines; }
        }


        public int m_FrameRate
        {
            set { Framerate = value; }
            get { return Framerate; }
        }

        public int m_TimeCodeFormat
        {
            set { TimeCodeFormat = value; }
            get { return TimeCodeFormat; }
        }

        public int m_FieldOrder
        {
            set { FieldOrder = value; }
            get { return FieldOrder; }
        }
        public int m_iAspectRatio
        {
            set { iAspectRatio = value; }
            get { return iAspectRatio; }
        }

        public string m_Memo
        {
            set { Memo = value; }
            get { return Memo; }
        }


        public int m_NumOfAccessPoint
        {
            set { NumOfAccessPoint = value; }
            get { return NumOfAccessPoint; }
        }


        /// <summary>
        /// Filled by ReadSinfXml. WriteSinfXml writes m_WriteAccessPoint when set, else these.
        /// </summary>
        public int[] m_AccessPoint
        {
            set { AccessPoint = value; }
            get { return AccessPoint; }
        }

        public int[] m_WriteAccessPoint
        {
            set { WriteAccessPoint = value; }
            get { return WriteAccessPoint; }
        }

        public int m_iGenre
        {
            set { iGenre = value; }
            get { return iGenre; }
        }

        public int m_iTexture
        {
            set { iTexture = value; }
            get { return iTexture; }
        }


        /// <summary>
        /// These defaults survive a ReadSinfXml of a file that lacks these elements, because the
        /// read overwrites only fields whose elements it finds; other strings start null and other
        /// ints start at zero.
        /// </summary>
        public ParseSinfXml()
        {
            StartTimeCode = "00:00:00:00";
            EndTimeCode = "00:00:00:00";
            FieldOrder = 1;
            UpperCroppingLines = 0;
            TimeCodeFormat = 1;
            iAspectRatio = 3;
            iGenre = 0;
            iTexture = 0;
        }

        // ソース実長
        public string GetSourceDuration()
        {
            // Framerate holds a code, so it is first passed through ConvertData.GetFrameRateValue;
            // the same value and time code format go to both calls below so the frame difference
            // and its conversion back agree.
            int iFrameRate = ConvertData.GetFrameRateValue(this.Framerate);
            // Yields the frame count between the start and end time codes, which FrameToTime then
            // turns back into a time string.
            ulong DiffFrames = CommonFunc.DiffFrame(m_StartTimeCode, m_EndTimeCode, iFrameRate, m_TimeCodeFormat);

            return CommonFunc.FrameToTime(DiffFrames, iFrameRate, m_TimeCodeFormat);
        }


        /// <summary>
        /// Overwrites only the fields whose elements appear in the file; returns false if the file
        /// does not exist or if any node fails to read or parse.
        /// </summary>
        public bool ReadSinfXml(string FileName)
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
            // DTDs inside the file are accepted, but with no resolver no external DTD or entity is
            // fetched.
            settings.ProhibitDtd = false;
            settings.XmlResolver = null;

            // FileNameに指定されたファイルを読み込む準備
            XmlReader reader = XmlReader.Create(FileName, settings);

            ErrMessage = null;
            // Cropping lines and access point data are reset so values from an earlier record do
            // not carry over; other fields keep their earlier values when their element is
            // missing.
            this.m_UpperCroppingLines = 0;
            this.AccessPoint = null;
            this.NumOfAccessPoint = 0;
            // Next slot to fill in AccessPoint; it is reset to 0 whenever a count element
            // allocates a new array.
            int i = 0;
            // IsStartElement first moves to the next content node. Each branch then consumes
            // either one whole element or one other node, so every pass advances the reader until
            // EOF.
            while (!reader.EOF)
            {
                try
                {
                    if (reader.IsStartElement(ELEM_CONTENT_NAME))
                    {
                        ContentName = reader.ReadElementString(ELEM_CONTENT_NAME);
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_ID))
                    {
                        SourceID = reader.ReadElementString(ELEM_SOURCE_ID);
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_FILE_NAME))
                    {
                        SourceFileName = reader.ReadElementString(ELEM_SOURCE_FILE_NAME);
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_META_KEY))
                    {
                        SourceMetaKey = reader.ReadElementString(ELEM_SOURCE_META_KEY);
                    }
                    else if (reader.IsStartElement(ELEM_START_TIME_CODE))
                    {
                        StartTimeCode = reader.ReadElementString(ELEM_START_TIME_CODE);

                    }
                    else if (reader.IsStartElement(ELEM_END_TIME_CODE))
                    {
                        EndTimeCode = reader.ReadElementString(ELEM_END_TIME_CODE);
                    }
                    else if (reader.IsStartElement(ELEM_START_FRAME_NUM))
                    {
                        // int.Parse throws on empty or non-numeric text, and the catch below turns
                        // that into a false return.
                        StartFrameNum = int.Parse(reader.ReadElementString(ELEM_START_FRAME_NUM));
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_FORMAT))
                    {
                        VideoFormat = int.Parse(reader.ReadElementString(ELEM_VIDEO_FORMAT));
                    }
                    else if (reader.IsStartElement(ELEM_UPPER_CROPPING_LINES))
                    {
                        UpperCroppingLines = int.Parse(reader.ReadElementString(ELEM_UPPER_CROPPING_LINES));
                    }
                    else if (reader.IsStartElement(ELEM_FRAME_RATE))
                    {
                        Framerate = int.Parse(reader.ReadElementString(ELEM_FRAME_RATE));
                    }
                    else if (reader.IsStartElement(ELEM_TIME_CODE_FORMAT))
                    {
                        TimeCodeFormat = int.Parse(reader.ReadElementString(ELEM_TIME_CODE_FORMAT));
                    }
                    else if (reader.IsStartElement(ELEM_FIELD_ORDER))
                    {
                        FieldOrder = int.Parse(reader.ReadElementString(ELEM_FIELD_ORDER));
                    }
                    else if (reader.IsStartElement(ELEM_ASPECT_RATIO))
                    {
                        iAspectRatio = int.Parse(reader.ReadElementString(ELEM_ASPECT_RATIO));
                    }
                    else if (reader.IsStartElement(ELEM_MEMO))
                    {
                        Memo = reader.ReadElementString(ELEM_MEMO);
                    }
                    else if (reader.IsStartElement(ELEM_GENRE))
                    {
                        iGenre = int.Parse(reader.ReadElementString(ELEM_GENRE));
                    }
                    else if (reader.IsStartElement(ELEM_TEXTURE))
                    {
                        iTexture = int.Parse(reader.ReadElementString(ELEM_TEXTURE));
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_ACCESS_PNT))
                    {
                        NumOfAccessPoint = int.Parse(reader.ReadElementString(ELEM_NUM_OF_ACCESS_PNT));
                        // A count of 0 or less leaves AccessPoint null. Example: with a count of 2
                        // and three Access_point elements, slots 0 and 1 are filled and the third
                        // throws IndexOutOfRange, so the read returns false. An Access_point with
                        // no earlier positive count throws on the null array in the same way.
                        if (NumOfAccessPoint > 0)
                        {
                            AccessPoint = new int[NumOfAccessPoint];
                            i = 0;
                        }
 
                    }
                    else if (reader.IsStartElement(ELEM_ACCESS_PNT))
                    {
                        AccessPoint[i] = int.Parse(reader.ReadElementString(ELEM_ACCESS_PNT));
                        i++;
                    }
                    else
                    {
                        // 読み飛ばし
                        reader.Read();
                    }
                }
                catch (Exception e)
                {
                    // The first failure stops the loop, but fields read before it keep their new
                    // values, so a false return may leave the object partly updated.
                    ErrMessage = e.Message;
                    ret = false;
                    break;
                }
            }

            reader.Close();

            return ret;
        }

        /// <summary>
        /// The access points written are taken from m_WriteAccessPoint, or from m_AccessPoint filled
        /// by ReadSinfXml when it is unset. That array must hold at least m_NumOfAccessPoint entries.
        /// </summary>
        public bool WriteSinfXml(string FileName)
        {
            bool ret = true;
            XmlTextWriter xw = null;
            ErrMessage = null;

            // A null encoding makes the writer emit UTF-8 and omit the encoding declaration, and
            // an existing file is truncated. This call sits outside the try, so a failure opening
            // the file reaches the caller as an exception.
            xw = new XmlTextWriter(FileName, null);
            
            try
            {
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                // Root element; WriteEndDocument later closes it along with any other element
                // still open.
                xw.WriteStartElement(ELEM_SOURCE_INFO);
                xw.WriteElementString(ELEM_CONTENT_NAME, ContentName);
                xw.WriteElementString(ELEM_SOURCE_ID, SourceID);
                xw.WriteElementString(ELEM_SOURCE_FILE_NAME, SourceFileName);
                xw.WriteElementString(ELEM_SOURCE_META_KEY, SourceMetaKey);
                xw.WriteElementString(ELEM_START_TIME_CODE, StartTimeCode);
                xw.WriteElementString(ELEM_END_TIME_CODE, EndTimeCode);
                xw.WriteElementString(ELEM_START_FRAME_NUM, StartFrameNum.ToString());
                xw.WriteElementString(ELEM_VIDEO_FORMAT, VideoFormat.ToString());
                xw.WriteElementString(ELEM_UPPER_CROPPING_LINES, UpperCroppingLines.ToString());
                xw.WriteElementString(ELEM_FRAME_RATE, Framerate.ToString());
                xw.WriteElementString(ELEM_TIME_CODE_FORMAT, TimeCodeFormat.ToString());
                xw.WriteElementString(ELEM_FIELD_ORDER, FieldOrder.ToString());
                xw.WriteElementString(ELEM_ASPECT_RATIO, iAspectRatio.ToString());
                xw.WriteElementString(ELEM_MEMO, Memo);
                // NumOfAccessPoint is also the loop bound below, so on success the written count
                // equals the number of Access_point elements.
                xw.WriteElementString(ELEM_NUM_OF_ACCESS_PNT, NumOfAccessPoint.ToString());
                int[] points = WriteAccessPoint;
                if (points == null)
                {
                    points = AccessPoint;
                }
                // Example: with a count of 3 and WriteAccessPoint holding {10,20,30,40}, this
                // writes 10, 20 and 30. With both arrays null and a count above 0, it throws and
                // the method returns false.
                for (int i = 0; i < m_NumOfAccessPoint; i++)
                {
                    xw.WriteElementString(ELEM_ACCESS_PNT, points[i].ToString());
                }
                // Genre and Texture follow the access points; ReadSinfXml matches elements by name
                // rather than position, so this order reads back unchanged.
                xw.WriteElementString(ELEM_GENRE, iGenre.ToString());
                xw.WriteElementString(ELEM_TEXTURE, iTexture.ToString());

                xw.WriteEndDocument();
                xw.Flush();
                xw.Close();
            }
            catch (Exception e)
            {
                // On failure the writer is closed here, and the file may be left partly
                // written.
                ErrMessage = e.Message;
                ret = false;
                xw.Close();
            }

            return ret;
        }

        

    }
}

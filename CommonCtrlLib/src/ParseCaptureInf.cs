/*
 * Holds the values read from a capture information XML file: start and end time codes as strings
 * and six numeric settings parsed as integers. ReadCaptureInf scans the file once and overwrites
 * each field whose element it finds. Fields whose elements are absent keep the constructor
 * defaults, and a repeated element leaves its last value.
 */
using System;
using Microsoft.Win32;
using System.Xml;

namespace CommonCtrlLib
{
    class ParseCaptureInf
    {
        private const string ELEM_CAPTURE_INFORMATION = "CaptureInformation";
        private const string ELEM_START_TIME_CODE = "StartTimecode";
        private const string ELEM_END_TIME_CODE = "EndTimecode";
        private const string ELEM_FIELD_ORDER = "Field_order";
        private const string ELEM_UPPER_CROPPING_LINES = "Upper_cropping_lines";
        private const string ELEM_TIME_CODE_FORMAT = "Time_code_format";
        private const string ELEM_ASPECT_RATIO = "Aspect_ratio";
        private const string ELEM_VIDEO_FORMAT = "Video_format";
        private const string ELEM_FRAME_RATE = "Frame_rate";

        private String StartTimeCode;
        private String EndTimeCode;
        private Int32 iFieldOrder;
        private Int32 iUpperCroppingLines;
        private Int32 iTimeCodeFormat;
        private Int32 iAspectRatio;
        private Int32 iVideoFormat;
        private Int32 iFrameRate;

        public ParseCaptureInf()
        {
            // These defaults stay in place for any element the file lacks; iVideoFormat and
            // iFrameRate are not set here and so start at zero.
            StartTimeCode = "00:00:00:00";
            EndTimeCode = "00:00:00:00";
            iFieldOrder = 1;
            iUpperCroppingLines = 0;
            iTimeCodeFormat = 1;
            iAspectRatio = 3;
        }

        public String m_StartTimeCode
        {
            set { StartTimeCode = value; }
            get { return StartTimeCode; }
        }

        public String m_EndTimeCode
        {
            set { EndTimeCode = value; }
            get { return EndTimeCode; }
        }

        public Int32 m_iFieldOrder
        {
            set { iFieldOrder = value; }
            get { return iFieldOrder; }
        }

        public Int32 m_iUpperCroppingLines
        {
            set { iUpperCroppingLines = value; }
            get { return iUpperCroppingLines; }
        }

        public Int32 m_iTimeCodeFormat
        {
            set { iTimeCodeFormat = value; }
            get { return iTimeCodeFormat; }
        }

        public Int32 m_iAspectRatio
        {
            set { iAspectRatio = value; }
            get { return iAspectRatio; }
        }

        public Int32 m_iVideoFormat
        {
            set { iVideoFormat = value; }
            get { return iVideoFormat; }
        }

        public Int32 m_iFrameRate
        {
            set { iFrameRate = value; }
            get { return iFrameRate; }
        }


        /// <summary>
        /// キャプチャ情報ファイルから情報を取得する
        /// </summary>
        /// <param name="FileName">キャプチャ情報ファイル名</param>
        /// <returns>成否</returns>
        public Boolean ReadCaptureInf(String FileName)
        {
            Boolean Ret = true;

            // A missing file returns false before any reader is opened, leaving every field
            // unchanged.
            if(System.IO.File.Exists(FileName) == false)
            {
                return false;
            }

            // Whitespace and comments are skipped so that each IsStartElement test lands on the
            // next element.
            XmlReaderSettings xsettings = new XmlReaderSettings();
            xsettings.ConformanceLevel = ConformanceLevel.Document;
            xsettings.IgnoreWhitespace = true;
            xsettings.IgnoreComments = true;
            xsettings.ProhibitDtd = false;
            xsettings.XmlResolver = null;
            XmlReader reader = XmlReader.Create(FileName, xsettings);
            // Elements are matched by name anywhere in the document and in any order;
            // CaptureInformation and any unknown element fall through to Read, which steps into or
            // past them.
            while (reader.EOF == false)
            {
                try
                {
                    if (reader.IsStartElement(ELEM_START_TIME_CODE) == true)
                    {
                        StartTimeCode = reader.ReadElementString(ELEM_START_TIME_CODE);
                    }
                    else if (reader.IsStartElement(ELEM_END_TIME_CODE) == true)
                    {
                        EndTimeCode = reader.ReadElementString(ELEM_END_TIME_CODE);
                    }
                    else if (reader.IsStartElement(ELEM_FIELD_ORDER) == true)
                    {
                        // Int32.Parse throws on empty or non-numeric text; the catch then stops
                        // the scan and returns false, but fields already read keep their new
                        // values. For example, Field_order 2 followed by an Aspect_ratio of abc
                        // leaves iFieldOrder at 2, and the method returns false.
                        iFieldOrder = Int32.Parse(reader.ReadElementString(ELEM_FIELD_ORDER));
                    }
                    else if (reader.IsStartElement(ELEM_UPPER_CROPPING_LINES) == true)
                    {
                        iUpperCroppingLines = Int32.Parse(reader.ReadElementString(ELEM_UPPER_CROPPING_LINES));
                    }
                    else if (reader.IsStartElement(ELEM_TIME_CODE_FORMAT) == true)
                    {
                        iTimeCodeFormat = Int32.Parse(reader.ReadElementString(ELEM_TIME_CODE_FORMAT));
                    }
                    else if (reader.IsStartElement(ELEM_ASPECT_RATIO) == true)
                    {
                        iAspectRatio = Int32.Parse(reader.ReadElementString(ELEM_ASPECT_RATIO));
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_FORMAT) == true)
                    {
                        iVideoFormat = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_FORMAT));
                    }
                    else if (reader.IsStartElement(ELEM_FRAME_RATE) == true)
                    {
                        iFrameRate = Int32.Parse(reader.ReadElementString(ELEM_FRAME_RATE));
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                catch
                {
                    Ret = false;
                    break;
                }
            }
            reader.Close();
            return Ret;
        }

    }
}

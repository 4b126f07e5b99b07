/*
 * Reads an access point XML file in one forward pass, keeping Frame_rate and Time_code_format as
 * strings. It builds AccessPointData as a list of MarkerSet objects, each holding the Marker
 * entries that follow its Marker_set element. ReadAccessPointXml drives the scan and hands each
 * Marker element to ReadMarker, which reads forward until a Timecode element. Marker and MarkerSet
 * are plain holders whose Clone methods make shallow copies.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    /// <summary>
    /// アクセスポイントの取得を行います
    /// </summary>
    public class ParseAccessPoint
    {
        private String FrameRate;
        private String TimeCodeFormat;
        /// <summary>
        /// Replaced by a new list at the start of every ReadAccessPointXml call, so the results of
        /// an earlier read are dropped.
        /// </summary>
        public ArrayList AccessPointData;
        static public String IFR = "IFR";
        private const string ELEM_FRAME_RATE = "Frame_rate";
        private const string ELEM_TIME_CODE_FORMAT = "Time_code_format";
        private const string ELEM_MARKER_SET = "Marker_set";
        private const string ELEM_MARKERS = "Markers";
        private const string ELEM_MARKER = "Marker";
        private const string ELEM_MARKER_TYPE = "Marker_type";
        private const string ELEM_TIMECODE = "Timecode";
        private const string ELEM_START_TIME_CODE = "Start_time_code";
        private const string ATTRIBUTE_SEQUENCE_NUMBER = "Sequence_number";

        public String m_FrameRate
        {
            set { FrameRate = value; }
            get { return FrameRate; }
        }
        public String m_TimeCodeFormat
        {
            set { TimeCodeFormat = value; }
            get { return TimeCodeFormat; }
        }

        public class Marker
        {
            String MarkerType;
            String TimeCode;
            public Marker()
            {
                // These defaults remain until ReadMarker fills the fields.
                MarkerType = null;
                TimeCode = "00:00:00:00";
            }

            /// <summary>
            /// このオブジェクトのコピーを生成します
            /// </summary>
            /// <returns>新しいクローン</returns>
            public Marker Clone()
            {
                // MemberwiseClone copies the two string references; strings cannot be changed in
                // place, so the copy behaves independently of the original.
                return (Marker)this.MemberwiseClone();
            }

            public String m_MarkerType
            {
                set { MarkerType = value; }
                get { return MarkerType; }
            }
            public String m_TimeCode
            {
                set { TimeCode = value; }
                get { return TimeCode; }
            }
        }

        public class MarkerSet
        {
            String StartTimeCode;
            /// <summary>
            /// Holds Marker objects; m_NumMarkers reports its Count.
            /// </summary>
            public ArrayList Marker;
            public String m_StartTimeCode
            {
                set { StartTimeCode = value; }
                get { return StartTimeCode; }
            }
            public int m_NumMarkers
            {
                get { return Marker.Count; }
            }
            public MarkerSet()
            {
                StartTimeCode = "00:00:00:00";
                Marker = new ArrayList();
            }
            ~MarkerSet()
            {
                Marker = null;
            }

            /// <summary>
            /// このオブジェクトのコピーを生成します
            /// </summary>
            /// <returns>新しいクローン</returns>
            public MarkerSet Clone()
            {
                // The shallow copy shares the same Marker ArrayList, so adding or removing markers
                // through the clone also changes the original set.
                return (MarkerSet)this.MemberwiseClone();
            }
        }

        public ParseAccessPoint()
        {
        }

        /// <summary>
        /// アクセスポイントファイルから情報を取得する
        /// </summary>
        /// <param name="FileName">アクセスポイントファイル名</param>
        /// <returns>成否</returns>
        public Boolean ReadAccessPointXml(String FileName)
        {
            AccessPointData = new ArrayList();

            Boolean Ret = true;

            // Whitespace and comments are skipped so that each IsStartElement test lands on the
            // next element. DTDs are accepted, but with no resolver set, external resources are
            // not loaded.
            XmlReaderSettings xsettings = new XmlReaderSettings();
            xsettings.ConformanceLevel = ConformanceLevel.Document;
            xsettings.IgnoreWhitespace = true;
            xsettings.IgnoreComments = true;
            xsettings.ProhibitDtd = false;
            xsettings.XmlResolver = null;
            // XmlReader.Create is outside the try, so a missing or unreadable file throws to the
            // caller instead of returning false.
            XmlReader reader = XmlReader.Create(FileName, xsettings);
            MarkerSet Set = null;
            Marker Marker = null;
            int Loop = 0;
            // Each branch must move the reader: ReadElementString consumes the whole element and
            // every other branch calls Read; otherwise the loop would test the same node again.
            while (reader.EOF == false)
            {
                try
                {
                    if (reader.IsStartElement(ELEM_FRAME_RATE) == true)
                    {
                        FrameRate = reader.ReadElementString(ELEM_FRAME_RATE);
                    }
                    else if (reader.IsStartElement(ELEM_TIME_CODE_FORMAT) == true)
                    {
                        TimeCodeFormat = reader.ReadElementString(ELEM_TIME_CODE_FORMAT);
                    }
                    else if (reader.IsStartElement(ELEM_MARKER_SET) == true)
                    {
                        // Later Marker elements go into the most recent Marker_set. A Marker met
                        // before any Marker_set finds Set null; the exception is caught and the
                        // read ends with false.
                        Set = new MarkerSet();
                        AccessPointData.Add(Set);
                        reader.Read();
                    }
                    else if (reader.IsStartElement(ELEM_MARKER) == true)
                    {
                        Marker = new Marker();
                        // Only markers whose Timecode was found are added. ReadMarker leaves the
                        // reader just after the Timecode element, and the following Read moves on
                        // from there.
                        if (ReadMarker(reader, ref Marker) == true)
                        {
                            Set.Marker.Add(Marker);
                        }
                        reader.Read();
                    }
                    else if (reader.IsStartElement(ELEM_MARKERS) == true)
                    {
                        // Only the first Markers element is scanned: meeting a second one stops
                        // the loop with success, and everything after it is ignored. With two
                        // Markers blocks, Loop is 0 at the first and 1 at the second, which
                        // breaks.
                        if (Loop >= 1)
                        {
                            break;
                        }
                        Loop++;
                        reader.Read();
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                catch (Exception)
                {
                    Ret = false;
                    break;
                }
            }
            reader.Close();
            return Ret;
        }

        /// <summary>
        /// マーカー情報を読み込み変数に格納
        /// </summary>
        /// <param name="reader">ＸＭＬ Reader</param>
        /// <param name="Marker">マーカー情報格納変数</param>
        /// <returns>成否</returns>
        private Boolean ReadMarker(XmlReader reader, ref Marker Marker)
        {
            Boolean Ret = false;
            // Starting at the Marker element, skips any other node until Timecode is read; it
            // returns true only then, and false if the file ends first or reading throws.
            while (reader.EOF == false)
            {
                try
                {
                    if (reader.IsStartElement(ELEM_MARKER_TYPE) == true)
                    {
                        Marker.m_MarkerType = reader.ReadElementString(ELEM_MARKER_TYPE);
                    }
                    else if (reader.IsStartElement(ELEM_TIMECODE) == true)
                    {
                        Marker.m_TimeCode = reader.ReadElementString(ELEM_TIMECODE);
                        Ret = true;
                        break;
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
            return Ret;
        }
    }
}

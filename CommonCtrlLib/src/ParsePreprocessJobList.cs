/*
 * Loads and saves a job list file holding a code value plus one PreprocessJobListData record per
 * job: status text, timestamps and a set of media and processing parameters. The file is a flat
 * run of elements under one root. ReadjobListFile treats each Status element as the start of a
 * record and each Rate element as its end; it fills the current record in between and adds it to
 * JobListDataList only when Rate is reached. WritejobListFile writes the records in the same
 * order, with Status first and Rate last inside a Parameter wrapper, so the two methods must stay
 * in step. Writing only replaces a file that already exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;


namespace CommonCtrlLib
{
    /// <summary>
    /// XML情報ファイルの読み書きを行うクラス
    /// </summary>
    public class ParsePreprocessJobList
    {
        // エレメント名の定義
        private const String ELEM_HEADER = "PreprocessJobList_file";
        private const String ELEM_ADDDATACODE = "Add_data_code";
        private const String ELEM_ENABLEFLG = "Enable_flg";
        private const String ELEM_STATUS = "Status";
        private const String ELEM_REGISTRATIONTIME = "Registration_time";
        private const String ELEM_STARTTIME = "Start_time";
        private const String ELEM_ENDTIME = "End_time";
        private const String ELEM_PROCESSINGTIME = "Processing_time";
        private const String ELEM_PARAMETER = "Parameter";
        private const String ELEM_INPUTMEDIAFILENAME = "InputMediaFileName";
        private const String ELEM_WIDTH = "Width";
        private const String ELEM_HEIGHT = "Height";
        private const String ELEM_ABSSTARTFRAMEPOS = "AbsStartFramePos";
        private const String ELEM_ABSENDFRAMEPOS = "AbsEndFramePos";
        private const String ELEM_PULLDOWNMODE = "PulldownMode";
        private const String ELEM_SCENECHANGEMODE = "SceneChangeMode";
        private const String ELEM_TARGETFRAMEPOS = "TargetFramePos";
        private const String ELEM_OUTPUTIMAGEMODE = "OutputImageMode";
        private const String ELEM_PULLDOWNFILENAME = "PulldownFileName";
        private const String ELEM_SCENCHANGEFILENAME = "SceneChangeFileName";
        private const String ELEM_CONTENTNAME = "ContentName";
        private const String ELEM_FRAMETYPE = "FrameType";
        private const String ELEM_CROPPINGLINES = "CroppingLines";
        private const String ELEM_ACCESSPOINTNUM = "AccsessPointNum";
        private const String ELEM_ACCESSPOINT = "Accesspoint";
        private const String ELEM_FORCEFIELDORDERMODE = "ForceFieldOrderMode";
        private const String ELEM_LIMIT = "Limit";
        private const String ELEM_RATE = "Rate";

        //Statusフラグの定義
        public const uint ERROR                 = 0xffff;
        /// <summary>
        /// Apart from ERROR, each value is a separate bit, so values can be OR-ed into a mask; the
        /// trailing comments number them 0 to 7 in order. PROGRESS_NEW is 0, so it can only be
        /// tested by equality, never as a bit: x &amp; PROGRESS_NEW is always 0.
        /// </summary>
        public const uint PROGRESS_NEW          = 0x00;     //新規登録       StatusID:  0
        public const uint PROGRESS_DONE         = 0x01;     //終了           StatusID:  1
        public const uint PROGRESS_WAIT         = 0x02;     //待機           StatusID:  2
        public const uint PROGRESS_IN_PROGRESS  = 0x04;     //実行中         StatusID:  3
        public const uint PROGRESS_IN_ABORT     = 0x08;     //APサーバ停止中 StatusID:  4
        public const uint PROGRESS_ABORT        = 0x10;     //強制終了       StatusID:  5
        public const uint PROGRESS_ERROR        = 0x20;     //異常終了       StatusID:  6
        public const uint PROGRESS_JOB_NOT_FOUND= 0x40;     //Job未登録      StatusID:  7

        /// <summary>
        /// Starts as "0" and is replaced only when the file has an Add_data_code element. Init does
        /// not reset it, so reading a file without that element keeps the value from the previous
        /// read.
        /// </summary>
        private String AddDataCode = "0";

        public String m_AddDataCode
        {
            get { return AddDataCode; }
            set { AddDataCode = value; }
        }

        /// <summary>
        /// The record being filled during a read. It persists across loop passes so that every
        /// field between Status and Rate lands on the same object.
        /// </summary>
        private PreprocessJobListData CJobListData = new PreprocessJobListData();

        /// <summary>
        /// The list that WritejobListFile serializes; callers edit it directly. Each read replaces
        /// it with a new list, so references taken before the read still point at the old records.
        /// </summary>
        public List<PreprocessJobListData> JobListDataList = new List<PreprocessJobListData>();
 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParsePreprocessJobList ()
        {
            Init();
        }

        /// <summary>
        /// XMLファイルを読み込む前処理
        /// </summary>
        private void Init()
        {
            // Runs again at the start of every read, so no record from a previous read survives in
            // the list or in the current object.
            CJobListData = new PreprocessJobListData();
            JobListDataList = new List<PreprocessJobListData>();
        }

        /// <summary>
        /// XMLファイルよりJobListファイルを読み込む
        /// </summary>
        /// <param name="JobListFile">JobListファイルへのパス</param>
        /// <returns>エラーコード</returns>
        public bool ReadjobListFile( String JobListFile )
        {
            bool status = true;

            if (!File.Exists( JobListFile ))
            {
                return false;
            }

            // ファイルを開く
            XmlTextReader reader = new XmlTextReader( JobListFile );
            // With no resolver, the reader does not fetch any external DTD or entity the file
            // names.
            reader.XmlResolver = null;
            Init();

            reader.Normalization = true;
            JobListDataList = new List<PreprocessJobListData>();
            // Slot in the current record's access point array where the next Accesspoint value
            // goes; reset whenever a positive count is read.
            int iCnt = 0;

            while (!reader.EOF)
            {
                try
                {
                    // The root holds child elements, so Read steps into it rather than reading it
                    // as text; the Parameter wrapper below is entered the same way.
                    if (reader.IsStartElement(ELEM_HEADER))
                    {
                        // ヘッダ部
                        reader.Read();
                    }
                    else if (reader.IsStartElement(ELEM_ADDDATACODE))
                    {
                        AddDataCode = reader.ReadElementString(ELEM_ADDDATACODE);
                    }
                    else if (reader.IsStartElement(ELEM_STATUS))
                    {
                        // オブジェクト部始まり
                        CJobListData = new PreprocessJobListData();
                        // Each Status element creates a new object, so Status must open every
                        // record. Values met before the first Status go into the object made by
                        // Init, which is never added to the list.
                        CJobListData.m_Status = reader.ReadElementString(ELEM_STATUS);
                    }
                    else if (reader.IsStartElement(ELEM_ENABLEFLG))
                    {
                        CJobListData.m_Enable_flg = reader.ReadElementString(ELEM_ENABLEFLG);
                    }
                    else if (reader.IsStartElement(ELEM_REGISTRATIONTIME))
                    {
                        CJobListData.m_Registration_time = reader.ReadElementString(ELEM_REGISTRATIONTIME);
                    }
                    else if (reader.IsStartElement(ELEM_STARTTIME))
                    {
                        CJobListData.m_Start_time = reader.ReadElementString(ELEM_STARTTIME);
                    }
                    else if (reader.IsStartElement(ELEM_ENDTIME))
                    {
                        CJobListData.m_End_time = reader.ReadElementString(ELEM_ENDTIME);
                    }
                    else if (reader.IsStartElement(ELEM_PROCESSINGTIME))
                    {
                        CJobListData.m_Processing_time = reader.ReadElementString(ELEM_PROCESSINGTIME);
                    }
                    else if (reader.IsStartElement(ELEM_PARAMETER))
                    {
                        // Parameter部
                        reader.Read();
                    }
                    else if (reader.IsStartElement(ELEM_INPUTMEDIAFILENAME))
                    {
                        CJobListData.m_InputMediaFileName = reader.ReadElementString(ELEM_INPUTMEDIAFILENAME);
                    }
                    else if (reader.IsStartElement(ELEM_WIDTH))
                    {
                        // Numeric fields go through Int32.Parse or UInt64.Parse. Empty or
                        // non-numeric text, or a negative frame position for the unsigned fields,
                        // throws and ends the read with false.
                        CJobListData.m_iWidth = Int32.Parse(reader.ReadElementString(ELEM_WIDTH));
                    }
                    else if (reader.IsStartElement(ELEM_HEIGHT))
                    {
                        CJobListData.m_iHeight = Int32.Parse(reader.ReadElementString(ELEM_HEIGHT));
                    }
                    else if (reader.IsStartElement(ELEM_ABSSTARTFRAMEPOS))
                    {
                        CJobListData.m_lAbsStartFramePos = UInt64.Parse(reader.ReadElementString(ELEM_ABSSTARTFRAMEPOS));
                    }
                    else if (reader.IsStartElement(ELEM_ABSENDFRAMEPOS))
                    {
                        CJobListData.m_lAbsEndFramePos = UInt64.Parse(reader.ReadElementString(ELEM_ABSENDFRAMEPOS));
                    }
                    else if (reader.IsStartElement(ELEM_PULLDOWNMODE))
                    {
                        CJobListData.m_iPulldownMode = Int32.Parse(reader.ReadElementString(ELEM_PULLDOWNMODE));
                    }
                    else if (reader.IsStartElement(ELEM_SCENECHANGEMODE))
                    {
                        CJobListData.m_iSceneChangeMode = Int32.Parse(reader.ReadElementString(ELEM_SCENECHANGEMODE));
                    }
                    else if (reader.IsStartElement(ELEM_TARGETFRAMEPOS))
                    {
                        CJobListData.m_iTargetFramePos = Int32.Parse(reader.ReadElementString(ELEM_TARGETFRAMEPOS));
                    }
                    else if (reader.IsStartElement(ELEM_OUTPUTIMAGEMODE))
                    {
                        CJobListData.m_iOutputImageMode = Int32.Parse(reader.ReadElementString(ELEM_OUTPUTIMAGEMODE));
                    }
                    else if (reader.IsStartElement(ELEM_PULLDOWNFILENAME))
                    {
                        CJobListData.m_PulldownFileName = reader.ReadElementString(ELEM_PULLDOWNFILENAME);
                    }
                    else if (reader.IsStartElement(ELEM_SCENCHANGEFILENAME))
                    {
                        CJobListData.m_SceneChangeFileName = reader.ReadElementString(ELEM_SCENCHANGEFILENAME);
                    }
                    else if (reader.IsStartElement(ELEM_CONTENTNAME))
                    {
                        CJobListData.m_ContentName = reader.ReadElementString(ELEM_CONTENTNAME);
                    }
                    else if (reader.IsStartElement(ELEM_FRAMETYPE))
                    {
                        CJobListData.m_iFrameType = Int32.Parse(reader.ReadElementString(ELEM_FRAMETYPE));
                    }
                    else if (reader.IsStartElement(ELEM_CROPPINGLINES))
                    {
                        CJobListData.m_iCroppingLines = Int32.Parse(reader.ReadElementString(ELEM_CROPPINGLINES));
                    }
                    else if (reader.IsStartElement(ELEM_ACCESSPOINTNUM))
                    {
                        CJobListData.m_iAccseccPointNum = Int32.Parse(reader.ReadElementString(ELEM_ACCESSPOINTNUM));
                        // A positive count allocates a fresh array of that size and restarts the
                        // slot index. A count of zero or less keeps the record's existing array,
                        // which the constructor made empty.
                        if (CJobListData.m_iAccseccPointNum > 0)
                        {
                            CJobListData.m_iAccesspoint = new int[CJobListData.m_iAccseccPointNum];
                            iCnt = 0;
                        }
                    }
                    else if (reader.IsStartElement(ELEM_ACCESSPOINT))
                    {
                        // Each Accesspoint fills the next slot. More elements than the declared
                        // count throw IndexOutOfRangeException and end the read with false; for
                        // example, a count of 2 followed by three Accesspoint elements fails on
                        // the third.
                        CJobListData.m_iAccesspoint[iCnt] = Int32.Parse(reader.ReadElementString(ELEM_ACCESSPOINT));
                        iCnt++;
                    }
                    else if (reader.IsStartElement(ELEM_FORCEFIELDORDERMODE))
                    {
                        CJobListData.m_iForceFieldOrderMode = Int32.Parse(reader.ReadElementString(ELEM_FORCEFIELDORDERMODE));
                    }
                    else if (reader.IsStartElement(ELEM_LIMIT))
                    {
                        CJobListData.m_iLimit = Int32.Parse(reader.ReadElementString(ELEM_LIMIT));
                    }
                    else if (reader.IsStartElement(ELEM_RATE))
                    {
                        CJobListData.m_iRate = Int32.Parse(reader.ReadElementString(ELEM_RATE));
                        // Rate closes the record: only here is it added to the list, so a record
                        // missing its Rate element is never kept. Fields read after Rate but
                        // before the next Status still write into the record already in the list.
                        JobListDataList.Add(CJobListData);
                    }
                    else
                    {
                        // Closing tags, the declaration and unknown elements advance one node at a
                        // time; the Parameter end tag is passed over this way.
                        reader.Read();
                    }
                }
                catch
                {
                    // Records completed before the failure stay in JobListDataList; the partly
                    // read current record is not added.
                    status = false;
                    break;
                }
            }
            reader.Close();

            return status;
        }


        /// <summary>
        /// XMLファイルでJobListファイルを書き込む
        /// </summary>
        /// <param name="JobListFile">JobListファイルへのパス</param>
        /// <returns>エラーコード</returns>
        public bool WritejobListFile( String JobListFile )
        {
            bool status = true;

            try
            {
                // The target must already exist; a missing file gives false and nothing is
                // created.
                if (File.Exists(JobListFile))
                {
                    XmlTextWriter writer = new XmlTextWriter(JobListFile, null);
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteComment("BAE-VX1000 Preprocess JobList file");

                    // The root stays open across all records and is closed by WriteEndDocument.
                    writer.WriteStartElement(ELEM_HEADER);

                    writer.WriteElementString(ELEM_ADDDATACODE, AddDataCode);

                    int icnt;

                    // Records have no per-record wrapper of their own; the reader tells them apart
                    // only by the Status and Rate elements at each end.
                    foreach (PreprocessJobListData data in JobListDataList)
                    {
                        writer.WriteElementString(ELEM_STATUS, data.m_Status);
                        writer.WriteElementString(ELEM_ENABLEFLG, data.m_Enable_flg);
                        writer.WriteElementString(ELEM_REGISTRATIONTIME, data.m_Registration_time);
                        writer.WriteElementString(ELEM_STARTTIME, data.m_Start_time);
                        writer.WriteElementString(ELEM_ENDTIME, data.m_End_time);
                        writer.WriteElementString(ELEM_PROCESSINGTIME, data.m_Processing_time);
                        /// ユーザ値
                        writer.WriteStartElement(ELEM_PARAMETER);
                        writer.WriteElementString(ELEM_INPUTMEDIAFILENAME, data.m_InputMediaFileName);
                        writer.WriteElementString(ELEM_WIDTH, data.m_iWidth.ToString());
                        writer.WriteElementString(ELEM_HEIGHT, data.m_iHeight.ToString());
                        writer.WriteElementString(ELEM_ABSSTARTFRAMEPOS, data.m_lAbsStartFramePos.ToString());
                        writer.WriteElementString(ELEM_ABSENDFRAMEPOS, data.m_lAbsEndFramePos.ToString());
                        writer.WriteElementString(ELEM_PULLDOWNMODE, data.m_iPulldownMode.ToString());
                        writer.WriteElementString(ELEM_SCENECHANGEMODE, data.m_iSceneChangeMode.ToString());
                        writer.WriteElementString(ELEM_TARGETFRAMEPOS, data.m_iTargetFramePos.ToString());
                        writer.WriteElementString(ELEM_OUTPUTIMAGEMODE, data.m_iOutputImageMode.ToString());
                        writer.WriteElementString(ELEM_PULLDOWNFILENAME, data.m_PulldownFileName);
                        writer.WriteElementString(ELEM_SCENCHANGEFILENAME, data.m_SceneChangeFileName);
                        writer.WriteElementString(ELEM_CONTENTNAME, data.m_ContentName);
                        writer.WriteElementString(ELEM_FRAMETYPE, data.m_iFrameType.ToString());
                        writer.WriteElementString(ELEM_CROPPINGLINES, data.m_iCroppingLines.ToString());
                        // The count is written before the values so that the reader can size the
                        // array before the Accesspoint elements arrive.
                        writer.WriteElementString(ELEM_ACCESSPOINTNUM, data.m_iAccseccPointNum.ToString());

                        // The stored count, not the array length, bounds this loop, so the two
                        // must agree; a count larger than the array throws, and the method returns
                        // false.
                        for (icnt = 0; icnt < data.m_iAccseccPointNum; icnt++)
                        {
                            writer.WriteElementString( ELEM_ACCESSPOINT, data.m_iAccesspoint[icnt].ToString());
                        }

                        writer.WriteElementString(ELEM_FORCEFIELDORDERMODE, data.m_iForceFieldOrderMode.ToString());
                        writer.WriteElementString(ELEM_LIMIT, data.m_iLimit.ToString());
                        writer.WriteElementString(ELEM_RATE, data.m_iRate.ToString());
                        writer.WriteEndElement();
                    }

                    writer.WriteEndDocument();

                    writer.Flush();
                    writer.Close();

                    // Re-parses the written file as a well-formedness check. A Load failure
                    // becomes false, and the loaded document is not kept.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Load(JobListFile);
                }
                else
                {
                    // ファイルが存在しない
                    status = false;
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }
    /// <summary>
    /// プリプロモニタ画面表示用
    /// </summary>
    public class PreprocessJobListData
        {
            /// <summary>
            /// Holds one job as handled by the list parser. The constructor's values stand in the
            /// file for any element it omits, because the reader only overwrites the fields it
            /// finds.
            /// </summary>
            private String Status;
            private String Enable_flg;
            private String Registration_time;
            private String Start_time;
            private String End_time;
            private String Processing_time;
            private String InputMediaFileName;
            private int iWidth;
            private int iHeight;
            private UInt64 lAbsStartFramePos;
            private UInt64 lAbsEndFramePos;
            private int iPulldownMode;
            private int iSceneChangeMode;
            private int iTargetFramePos;
            private int iOutputImageMode;
            private String PulldownFileName;
            private String SceneChangeFileName;
            private String ContentName;
            private int iFrameType;
            private int iCroppingLines;
            private int  iAccsessPointNum;
            private int[] iAccesspoint;
            private int iForceFieldOrderMode;
            private int iLimit;
            private int iRate;
            private int[] iCode;

            // コンストラクタ
            public PreprocessJobListData()
            {
                Status = "0";
                // Timestamps default to "-" and Enable_flg to "1"; these are written out as they
                // are when never set.
                Enable_flg = "1";
                Registration_time = "-";
                Start_time = "-";
                End_time = "-";
                Processing_time = "-";
                InputMediaFileName = null;
                iWidth = 0;
                iHeight = 0;
                lAbsStartFramePos = 0;
                lAbsEndFramePos = 0;
                iPulldownMode = 0;
                iSceneChangeMode = 0;
                iTargetFramePos = 0;
                iOutputImageMode = 0;
                PulldownFileName = null;
                SceneChangeFileName = null;
                ContentName = null;
                iFrameType = 0;
                iCroppingLines  = 0;
                iAccsessPointNum  = 0;
                // Sized from the count just set to 0, so the array is empty rather than null, and
                // a record without access points writes and reads none.
                iAccesspoint  = new int[iAccsessPointNum];
                iForceFieldOrderMode =0;
                iLimit  = 0;
                iRate  = 0;
                // Gets three slots here, but the list parser neither reads nor writes it, so it
                // never reaches the file.
                iCode = new int[3];
            }

            /// <summary>
            /// Kept as the text read from the file; the PROGRESS_ constants are not applied to it
            /// in this code.
            /// </summary>
            public String m_Status
            {
                get { return Status; }
                set { Status = value; }
            }

            public String m_Enable_flg
            {
                get { return Enable_flg; }
                set { Enable_flg = value; }
            }

            public int m_iWidth
            {
                get { return iWidth; }
                set { iWidth = value; }
            }

            public int m_iHeight
            {
                get { return iHeight; }
                set { iHeight = value; }
            }

            public String m_InputMediaFileName
            {
                get { return InputMediaFileName; }
                set { InputMediaFileName = value; }
            }
            /// <summary>
            /// Unsigned, so the file must hold non-negative decimal text for both frame positions.
            /// </summary>
            public UInt64 m_lAbsStartFramePos
            {
                get { return lAbsStartFramePos; }
                set { lAbsStartFramePos = value; }
            }
            public UInt64 m_lAbsEndFramePos
            {
                get { return lAbsEndFramePos; }
                set { lAbsEndFramePos = value; }
            }
            public int m_iPulldownMode
            {
                get { return iPulldownMode; }
                set { iPulldownMode = value; }
            }
            public int m_iSceneChangeMode
            {
                get { return iSceneChangeMode; }
                set { iSceneChangeMode = value; }
            }

            public int m_iTargetFramePos
            {
                get { return iTargetFramePos; }
                set { iTargetFramePos = value; }
            }
            public int m_iOutputImageMode
            {
                get { return iOutputImageMode; }
                set { iOutputImageMode = value; }
            }
            public String m_PulldownFileName
            {
                get { return PulldownFileName; }
                set { PulldownFileName = value; }
            }
            public String m_SceneChangeFileName
            {
                get { return SceneChangeFileName; }
                set { SceneChangeFileName = value; }
            }

            public String m_ContentName
            {
                get { return ContentName; }
                set { ContentName = value; }
            }
            public int m_iFrameType
            {
                get { return iFrameType; }
                set { iFrameType = value; }
            }
            public int m_iCroppingLines
            {
                get { return iCroppingLines; }
                set { iCroppingLines = value; }
            }
            /// <summary>
            /// The list parser trusts this count over the array: the reader sizes m_iAccesspoint
            /// from it, and the writer loops up to it.
            /// </summary>
            public int m_iAccseccPointNum
            {
                get { return iAccsessPointNum; }
                set { iAccsessPointNum = value; }
            }

            /// <summary>
            /// Replacing the array does not change m_iAccseccPointNum; both must be updated
            /// together before writing, or the write fails.
            /// </summary>
            public int[] m_iAccesspoint
            {
                get { return iAccesspoint; }
                set { iAccesspoint = value; }
            }

            public int m_iForceFieldOrderMode
            {
                get { return iForceFieldOrderMode; }
                set { iForceFieldOrderMode = value; }
            }
            public int m_iLimit
            {
                get { return iLimit; }
                set { iLimit = value; }
            }
            public int m_iRate
            {
                get { return iRate; }
                set { iRate = value; }
            }
            /// <summary>
            /// Written back exactly as stored, so whatever text is set here appears in the file
            /// unchanged.
            /// </summary>
            public String m_Registration_time
            {
                get { return Registration_time; }
                set { Registration_time = value; }
            }
            public String m_Start_time
            {
                get { return Start_time; }
                set { Start_time = value; }
            }
            public String m_End_time
            {
                get { return End_time; }
                set { End_time = value; }
            }
            public String m_Processing_time
            {
                get { return Processing_time; }
                set { Processing_time = value; }
            }
            public int[] m_iCode
            {
                get { return iCode; }
                set { iCode = value; }
            }
        }
    }
}

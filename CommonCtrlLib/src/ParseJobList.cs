/*
 * Loads and saves a job list kept as a flat XML file in which each job is a run of sibling
 * elements that begins with Status and ends with Processing_time. ReadjobListFile walks the file
 * with a forward-only reader and builds one JobListData per run. It appends each record to
 * JobListDataList and also files a wrapper, holding the same record and its position, into one of
 * three lists chosen by the process id. WritejobListFile rebuilds the file from those three lists,
 * not from JobListDataList, so adding or removing jobs must be done on the split lists. The
 * records are written grouped as encode, still picture, then finalize.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Management;

namespace CommonCtrlLib
{
    public class ParseJobList
    {
        //解析用XMLタグ
        private const string ELEM_HEADER = "JobList_file";
        /// <summary>
        /// Element names of one job record; the reader treats Status as the start of a record and
        /// Processing_time as its end, so every other field must lie between them.
        /// </summary>
        private const string ELEM_ADDDATACODE = "Add_data_code";
        private const string ELEM_PROCESSID = "Process_id";
        private const string ELEM_ENABLEFLG = "Enable_flg";
        private const string ELEM_STATUS = "Status";
        private const string ELEM_VENCFILENAME = "VENC_filename";
        private const string ELEM_SENCFILENAME = "SENC_filename";
        private const string ELEM_REGISTRATIONTIME = "Registration_time";
        private const string ELEM_STARTTIME = "Start_time";
        private const string ELEM_ENDTIME = "End_time";
        private const string ELEM_ROLLENCODEMODE = "Roll_encode_mode";
        private const string ELEM_PROCESSINGTIME = "Processing_time";

        /// <summary>
        /// The two masks split a value into a low 12-bit part (0 to 4095) and bit 12 (4096). ERROR
        /// sets all of the low 16 bits, so it overlaps both masks.
        /// </summary>
        public const uint PROGRESS_FINALIZE_MASK = 0x00001000; //4096
        public const uint PROGRESS_MASK = 0x00000FFF; //4095
        public const uint ERROR = 0x0000FFFF; //65535
        /// <summary>
        /// Status values are single distinct bits except NEW, which is 0, so several can be
        /// combined with OR and tested with AND. NEW can only be tested by comparing for equality.
        /// </summary>
        public const uint PROGRESS_NEW = 0x00000000; /* 0: 未処理 */
        public const uint PROGRESS_DONE = 0x00000001; /*  1: 完了 */
        public const uint PROGRESS_WAIT = 0x00000002; /*  2: 実行を待っている状態 */
        public const uint PROGRESS_IN_PROGRESS = 0x00000004; /*  4: エンコード・ファイナライズ中 */
        public const uint PROGRESS_IN_ABORT = 0x00000008; /*  8: 中断中 */
        public const uint PROGRESS_ABORT = 0x00000010; /* 16: 中断 */
        public const uint PROGRESS_ERROR = 0x00000020; /* 32: 処理エラー */
        public const uint PROGRESS_JOB_NOT_FOUND = 0x00000040; /* 64: DONEの時に内部情報が残留していない */
        public const uint PROGRESS_CANCEL = 0x00000080; /* 128 */

        /// <summary>
        /// A second set of single-bit flags whose values reuse 1 to 32 from the status flags above,
        /// so a value from one set cannot be told apart from the other by its bits alone.
        /// </summary>
        public const uint PROGRESS_1PASS_ENCODE_PROCESS = 0x00000001; //1
        public const uint PROGRESS_PRE_ENCODE_PROCESS = 0x00000002;   //2
        public const uint PROGRESS_BITASSIGN_PROCESS = 0x00000004;    //4
        public const uint PROGRESS_2PASS_ENCODE_PROCESS = 0x00000008; //8
        public const uint PROGRESS_AUTO_CUSTOMIZE_PROCESS = 0x00000010; //16
        public const uint PROGRESS_NPASS_ENCODE_PROCESS = 0x00000020; //32

        /// <summary>
        /// Only the PROCESSID_ values below are compared by the reader when it sorts records.
        /// </summary>
        public const int PROCESS_ENCODE = 0;
        public const int PROCESS_FINALIZE = 1;
        public const int PROCESS_PREPROCESS = 2;

        /// <summary>
        /// The reader parses Process_id as an integer and compares it with these: ENCODE and
        /// CUSTOMIZE go to the encode list, SLIDESHOW_STILL to the still picture list, and every
        /// other number, FINALIZE and PREPROCESS included, to the finalize list.
        /// </summary>
        public const int PROCESSID_ENCODE = 0;
        public const int PROCESSID_CUSTOMIZE = 1;
        public const int PROCESSID_FINALIZE = 2;
        public const int PROCESSID_PREPROCESS = 3;
        public const int PROCESSID_SLIDESHOW_STILL = 4;

        /// <summary>
        /// Kept as text and copied unchanged between the file and the property; it starts as "0"
        /// and keeps its last value if a file holds no Add_data_code element.
        /// </summary>
        private string AddDataCode = "0";
        public string m_AddDataCode
        {
            get { return AddDataCode; }
            set{AddDataCode = value;}
        }

        /// <summary>
        /// Shared scratch state for ReadjobListFile: the record being filled and the wrapper that
        /// will hold it, both replaced at each Status element.
        /// </summary>
        JobListData CJobListData = new JobListData();
        JobListDataList_List CJobListDataList_List = new JobListDataList_List();

        /// <summary>
        /// Every record read, in file order; the wrappers in the three lists below point at these
        /// same objects, so a change to a record's fields through either route is seen by both.
        /// </summary>
        public List<JobListData> JobListDataList = new List<JobListData>();

        /// <summary>
        /// Split views over the records read; each entry's m_index is the record's position in
        /// JobListDataList, and only these lists are written back to the file.
        /// </summary>
        public List<JobListDataList_List> JobListDataListEncode = new List<JobListDataList_List>();
        public List<JobListDataList_List> JobListDataListStillPictureEncode = new List<JobListDataList_List>();
        public List<JobListDataList_List> JobListDataListFinalize = new List<JobListDataList_List>();

        public ParseJobList()
        {
            Init();
        }

        /// <summary>
        /// Resets only the scratch record and the full list; the three split lists are reset by
        /// ReadjobListFile itself.
        /// </summary>
        private void Init()
        {
            CJobListData = new JobListData();
            JobListDataList = new List<JobListData>();
        }

        /// <summary>
        /// Returns false when the file does not exist or when any step throws, such as a
        /// non-numeric Process_id or malformed XML; on a failure the lists keep whatever records
        /// were read before the error.
        /// </summary>
        public bool ReadjobListFile(string JobListFile)
        {
            bool ret = true;

            if (!File.Exists(JobListFile))
            {
                return false;
            }

            // Setting the resolver to null stops the reader from fetching any external resource
            // the file refers to.
            XmlTextReader reader = new XmlTextReader(JobListFile);
            reader.XmlResolver = null;

            // All lists are replaced, not cleared, so a caller holding a list from a previous read
            // keeps its old contents.
            Init();
            reader.Normalization = true;
            JobListDataList = new List<JobListData>();
            JobListDataListEncode = new List<JobListDataList_List>();
            JobListDataListFinalize = new List<JobListDataList_List>();
            JobListDataListStillPictureEncode = new List<JobListDataList_List>();
            // Counts completed records; because it rises once per Processing_time, it equals the
            // record's index in JobListDataList.
            int index = 0;//リストの番号

            while (!reader.EOF)
            {
                try
                {
                    // Stepping into the root with Read lets the loop see the record elements
                    // inside it.
                    if (reader.IsStartElement(ELEM_HEADER))
                    {
                        reader.Read();
                    }
                    else if (reader.IsStartElement(ELEM_ADDDATACODE))
                    {
                        // ReadElementString consumes the whole element and leaves the reader on
                        // the next node, so no extra Read is needed in these branches.
                        AddDataCode = reader.ReadElementString(ELEM_ADDDATACODE);
                    }
                    else if (reader.IsStartElement(ELEM_STATUS))
                    {//新たなIN_PROGRESSの始まり
                        // A fresh record and wrapper are made here, so any field element that
                        // comes before the first Status is stored in the record left by Init or by
                        // the previous job and is lost or overwrites it.
                        CJobListData = new JobListData();
                        CJobListDataList_List = new JobListDataList_List();

                        CJobListData.m_Status = reader.ReadElementString(ELEM_STATUS);
                    }
                    else if (reader.IsStartElement(ELEM_PROCESSID))
                    {//Encode or Finalize or Slideshow Still…
                        CJobListData.m_Process_id = reader.ReadElementString(ELEM_PROCESSID);
                    }
                    else if (reader.IsStartElement(ELEM_ENABLEFLG))
                    {//Enableフラグ　0:ファイル未存在 、 1:ファイル存在
                        CJobListData.m_Enable_flg = reader.ReadElementString(ELEM_ENABLEFLG);
                    }
                    else if (reader.IsStartElement(ELEM_VENCFILENAME))
                    {
                        CJobListData.m_VENC_filename = reader.ReadElementString(ELEM_VENCFILENAME);
                    }
                    else if (reader.IsStartElement(ELEM_SENCFILENAME))
                    {
                        CJobListData.m_SENC_filename = reader.ReadElementString(ELEM_SENCFILENAME);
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
                    else if (reader.IsStartElement(ELEM_ROLLENCODEMODE))
                    {//0:Normal Mode , 1:Roll Mode
                        CJobListData.m_Roll_encode_mode = reader.ReadElementString(ELEM_ROLLENCODEMODE);
                    }
                    else if (reader.IsStartElement(ELEM_PROCESSINGTIME))
                    {
                        // Processing_time closes a record; the record is added even if some of its
                        // fields were missing, in which case it keeps the constructor defaults.
                        CJobListData.m_Processing_time = reader.ReadElementString(ELEM_PROCESSINGTIME); //一つのブロックの終わり

                        JobListDataList.Add(CJobListData);

                        CJobListDataList_List.m_JobListData = CJobListData;
                        CJobListDataList_List.m_index = index;

                        // Example: Process_id values 0, 2 and 4 in file order give an encode entry
                        // with index 0, a finalize entry with index 1 and a still picture entry
                        // with index 2.
                        if (int.Parse(CJobListData.m_Process_id) == PROCESSID_ENCODE || 
                            int.Parse(CJobListData.m_Process_id) == PROCESSID_CUSTOMIZE)
                        {//Encode or Customize
                            JobListDataListEncode.Add(CJobListDataList_List);
                        }
                        else if (int.Parse(CJobListData.m_Process_id) == PROCESSID_SLIDESHOW_STILL)
                        {//Slideshow Still-picture Encode
                            JobListDataListStillPictureEncode.Add(CJobListDataList_List);
                        }
                        else
                        {
                            JobListDataListFinalize.Add(CJobListDataList_List);
                        }

                        // Advanced only after a record is filed, so elements outside any record do
                        // not shift the numbering.
                        index++;
                    }
                    else
                    {
                        // Any other node, including whitespace, end tags and unknown elements, is
                        // stepped over one node at a time.
                        reader.Read();
                    }
                }
                catch
                {
                    // The loop stops at the first exception; the reader is still closed below
                    // because the catch only breaks.
                    ret = false;
                    break;
                }
            }
            reader.Close();

            return (ret);
        }

        /// <summary>
        /// Overwrites an existing file only; when the path does not exist it writes nothing and
        /// returns false. Any exception while writing or reloading also returns false.
        /// </summary>
        public bool WritejobListFile(string JobListFile)
        {
            bool ret = true;

            try
            {
                if (File.Exists(JobListFile))
                {
                    // A null encoding makes the writer use UTF-8.
                    XmlTextWriter wtr = new XmlTextWriter(JobListFile, null);
                    wtr.Formatting = Formatting.Indented;
                    wtr.WriteStartDocument();
                    wtr.WriteComment("BAE-VX1000 JobList file");

                    // The root element is left open here; WriteEndDocument closes it.
                    wtr.WriteStartElement(ELEM_HEADER);

                    wtr.WriteElementString(ELEM_ADDDATACODE, AddDataCode);

                    // Records are written as a flat run of elements with no wrapper per job,
                    // matching what ReadjobListFile expects, and in the same field order, starting
                    // with Status and ending with Processing_time.
                    foreach (JobListDataList_List tmp in JobListDataListEncode)
                    {
                        wtr.WriteElementString(ELEM_STATUS, tmp.m_JobListData.m_Status);
                        wtr.WriteElementString(ELEM_PROCESSID, tmp.m_JobListData.m_Process_id);
                        wtr.WriteElementString(ELEM_ENABLEFLG, tmp.m_JobListData.m_Enable_flg);
                        wtr.WriteElementString(ELEM_VENCFILENAME, tmp.m_JobListData.m_VENC_filename);
                        wtr.WriteElementString(ELEM_SENCFILENAME, tmp.m_JobListData.m_SENC_filename);
                        wtr.WriteElementString(ELEM_REGISTRATIONTIME, tmp.m_JobListData.m_Registration_time);
                        wtr.WriteElementString(ELEM_STARTTIME, tmp.m_JobListData.m_Start_time);
                        wtr.WriteElementString(ELEM_ENDTIME, tmp.m_JobListData.m_End_time);
                        wtr.WriteElementString(ELEM_ROLLENCODEMODE, tmp.m_JobListData.m_Roll_encode_mode);
                        wtr.WriteElementString(ELEM_PROCESSINGTIME, tmp.m_JobListData.m_Processing_time);
                    }

                    // Writing the three lists in turn regroups the jobs, so a file read and
                    // written back can change its job order, and entries re-read get new m_index
                    // values.
                    foreach (JobListDataList_List tmp in JobListDataListStillPictureEncode)
                    {
                        wtr.WriteElementString(ELEM_STATUS, tmp.m_JobListData.m_Status);
                        wtr.WriteElementString(ELEM_PROCESSID, tmp.m_JobListData.m_Process_id);
                        wtr.WriteElementString(ELEM_ENABLEFLG, tmp.m_JobListData.m_Enable_flg);
                        wtr.WriteElementString(ELEM_VENCFILENAME, tmp.m_JobListData.m_VENC_filename);
                        wtr.WriteElementString(ELEM_SENCFILENAME, tmp.m_JobListData.m_SENC_filename);
                        wtr.WriteElementString(ELEM_REGISTRATIONTIME, tmp.m_JobListData.m_Registration_time);
                        wtr.WriteElementString(ELEM_STARTTIME, tmp.m_JobListData.m_Start_time);
                        wtr.WriteElementString(ELEM_ENDTIME, tmp.m_JobListData.m_End_time);
                        wtr.WriteElementString(ELEM_ROLLENCODEMODE, tmp.m_JobListData.m_Roll_encode_mode);
                        wtr.WriteElementString(ELEM_PROCESSINGTIME, tmp.m_JobListData.m_Processing_time);
                    }

                    foreach (JobListDataList_List tmp in JobListDataListFinalize)
                    {
                        wtr.WriteElementString(ELEM_STATUS, tmp.m_JobListData.m_Status);
                        wtr.WriteElementString(ELEM_PROCESSID, tmp.m_JobListData.m_Process_id);
                        wtr.WriteElementString(ELEM_ENABLEFLG, tmp.m_JobListData.m_Enable_flg);
                        wtr.WriteElementString(ELEM_VENCFILENAME, tmp.m_JobListData.m_VENC_filename);
                        wtr.WriteElementString(ELEM_SENCFILENAME, tmp.m_JobListData.m_SENC_filename);
                        wtr.WriteElementString(ELEM_REGISTRATIONTIME, tmp.m_JobListData.m_Registration_time);
                        wtr.WriteElementString(ELEM_STARTTIME, tmp.m_JobListData.m_Start_time);
                        wtr.WriteElementString(ELEM_ENDTIME, tmp.m_JobListData.m_End_time);
                        wtr.WriteElementString(ELEM_ROLLENCODEMODE, tmp.m_JobListData.m_Roll_encode_mode);
                        wtr.WriteElementString(ELEM_PROCESSINGTIME, tmp.m_JobListData.m_Processing_time);
                    }

                    // WriteEndDocument closes every element still open, here the root.
                    wtr.WriteEndDocument();
                    wtr.Flush();
                    wtr.Close();

                    // Loading the file just written checks that it parses as XML; a parse failure
                    // throws and makes the method return false, although the file has already been
                    // overwritten.
                    XmlDocument docw = new XmlDocument();
                    docw.XmlResolver = null;
                    docw.PreserveWhitespace = true;
                    docw.Load( JobListFile );
                }
                else
                {
                    // The path did not exist, so no file was created.
                    ret= false;
                }
            }
            catch
            {
                ret = false;
            }
            return (ret);
        }

        /// <summary>
        /// One job record. Every field is stored as text exactly as read, including numbers and
        /// times, so callers must parse them themselves.
        /// </summary>
        public class JobListData
        {
            string Status;

            string Process_id;

            string Enable_flg;

            string VENC_filename;

            string SENC_filename;

            string Registration_time;

            string Start_time;

            string End_time;

            string Processing_time;

            string Roll_encode_mode;

            /// <summary>
            /// Defaults used for any field the file leaves out: Status "-1", Process_id "0",
            /// Enable_flg "1", empty file names, "-" for the four time fields and "0" for the roll
            /// mode.
            /// </summary>
            public JobListData()
            {
                Status = "-1";
                Process_id = "0";
                Enable_flg = "1";
                VENC_filename = "";
                SENC_filename = "";
                Registration_time = "-";
                Start_time = "-";
                End_time = "-";
                Processing_time = "-";
                Roll_encode_mode = "0";
            }

            public string m_Status
            {
                get { return Status; }
                set { Status = value; }
            }

            public string m_Enable_flg
            {
                get { return Enable_flg; }
                set { Enable_flg = value; }
            }

            public string m_Process_id
            {
                get { return Process_id; }
                set { Process_id = value; }
            }

            public string m_VENC_filename
            {
                get { return VENC_filename; }
                set { VENC_filename = value; }
            }

            public string m_SENC_filename
            {
                get { return SENC_filename; }
                set { SENC_filename = value; }
            }

            public string m_Registration_time
            {
                get { return Registration_time; }
                set { Registration_time = value; }
            }

            public string m_Start_time
            {
                get { return Start_time; }
                set { Start_time = value; }
            }

            public string m_End_time
            {
                get { return End_time; }
                set { End_time = value; }
            }

            public string m_Processing_time
            {
                get { return Processing_time; }
                set { Processing_time = value; }
            }

            public string m_Roll_encode_mode
            {
                get { return Roll_encode_mode; }
                set { Roll_encode_mode = value; }
            }
        };

        /// <summary>
        /// Wrapper filed into the split lists; it derives from JobListData, but the reader and
        /// writer use only the record in m_JobListData and the index.
        /// </summary>
        public class JobListDataList_List : JobListData
        {
            int index;
            /// <summary>
            /// Replaced by the reader with the record also held in JobListDataList, so both refer
            /// to one object.
            /// </summary>
            JobListData CJobListData;

            public JobListDataList_List()
            {
                index = 0;
                CJobListData = new JobListData();
            }
            public JobListData m_JobListData
            {
                get { return CJobListData; }
                set { CJobListData = value; }
            }

            /// <summary>
            /// Position of the wrapped record in JobListDataList at read time.
            /// </summary>
            public int m_index
            {
                get { return index; }
                set { index = value; }
            }

        };
    }
}

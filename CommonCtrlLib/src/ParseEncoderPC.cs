/*
 * Reads and writes the encoder PC settings XML file named by m_FileName. Read turns the flat
 * sequence of elements into EncoderPCInf records stored in sReadEncoderPCInfList. Write turns
 * sWriteEncoderPCInfList back into the same layout under one root element. The two lists are
 * separate, so what Read loads is not written unless the caller copies it into the write list.
 * Every value is read and written as a string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace CommonCtrlLib
{
    public class ParseEncoderPC
    {
        private const String INI_ELEM_BAEVX1000 = "BAEVX1000";
        private const String INI_ELEM_VALID = "Valid";
        private const String INI_ELEM_ENCODERPC = "EncoderPC";
        private const String INI_ELEM_USERNAME = "Username";
        private const String INI_ELEM_PASSWORD = "Password";
        private const String INI_ELEM_PROCESSOR_NAME = "Processor_name";
        private const String INI_ELEM_MEMORY_SIZE = "Memory_size";
        private const String INI_ELEM_CLOCK = "Clock";
        private const String INI_ELEM_PROCESSOR_NUM = "Processor_num";
        private const String INI_ELEM_HYPER_THREAD = "Hyper_thread";
        private const String INI_ELEM_PRIPRITY = "Priority";
        private const String INI_ELEM_PROCESS_NUM = "Process_num";
        private const String INI_ELEM_AUTO_SETTING = "Auto_setting";
        private const String INI_ELEM_GET_INFORMATION = "Get_information";
        private const String INI_ELEM_LASTUPDATE = "Last_update";

        //--------------------------------------------------
        // ファイル名
        //--------------------------------------------------
        public String m_FileName;


        /// <summary>
        /// One encoder PC record; every field is a string holding the element text as read or as it
        /// will be written, including numeric-looking values such as memory size and clock.
        /// </summary>
        public class EncoderPCInf
        {
            /// <summary>
            /// Defaults apply to any element a record lacks when read, and are written as they
            /// stand for a record whose fields were never set.
            /// </summary>
            private String sValid = "0";
            private String sEncodePC = "";
            private String sProcessorName = "";
            private String sUserName = "";
            private String sPassword = "";
            private String sMemorySize = "1000000";
            private String sClock = "4000";
            private String sProcessorNum = "1";
            private String sHyperThread = "0";
            private String sPriority = "100";
            private String sProcesses = "1";
            private String sGetInformation = "0";
            private String sAutoSetting = "0";
            private String sLastUpdate = "";

            public EncoderPCInf()
            {
            }

            public String m_sValid
            {
                get { return sValid; }
                set { sValid = value; }
            }

            public String m_sEncodePC
            {
                get { return sEncodePC; }
                set { sEncodePC = value; }
            }

            public String m_sProcessorName
            {
                get { return sProcessorName; }
                set { sProcessorName = value; }
            }

            public String m_sUserName
            {
                get { return sUserName; }
                set { sUserName = value; }
            }

            public String m_sPassword
            {
                get { return sPassword; }
                set { sPassword = value; }
            }

            public String m_sMemorySize
            {
                get { return sMemorySize; }
                set { sMemorySize = value; }
            }

            public String m_sClock
            {
                get { return sClock; }
                set { sClock = value; }
            }

            public String m_sProcessorNum
            {
                get { return sProcessorNum; }
                set { sProcessorNum = value; }
            }

            public String m_sHyperThread
            {
                get { return sHyperThread; }
                set { sHyperThread = value; }
            }

            public String m_sPriority
            {
                get { return sPriority; }
                set { sPriority = value; }
            }

            public String m_sProcesses
            {
                get { return sProcesses; }
                set { sProcesses = value; }
            }

            public String m_sAutoSetting
            {
                get { return sAutoSetting; }
                set { sAutoSetting = value; }
            }

            public String m_sGetInformation
            {
                get { return sGetInformation; }
                set { sGetInformation = value; }
            }

            public String m_sLastUpdate
            {
                get { return sLastUpdate; }
                set { sLastUpdate = value; }
            }
        }

        /// <summary>
        /// Filled by Read, which clears it first.
        /// </summary>
        public List<EncoderPCInf> sReadEncoderPCInfList = new List<EncoderPCInf>();
        /// <summary>
        /// Filled by the caller; Write saves only these records.
        /// </summary>
        public List<EncoderPCInf> sWriteEncoderPCInfList = new List<EncoderPCInf>();
        public ParseEncoderPC()
        {
        }

        /// <summary>
        /// 
        /// m_FileNameで指定しているファイルから情報を取得しsReadEncoderPCInfListに記憶する
        /// 
        /// </summary>
        /// <returns></returns>
        public Boolean Read()
        {
            Boolean Ret = true;
            if (File.Exists(m_FileName) == false)
            {
                return false;
            }
            // The list is cleared only after the file is known to exist, so a failed existence
            // check leaves the previous results in place.
            sReadEncoderPCInfList.Clear();

            XmlTextReader reader = new XmlTextReader(m_FileName);
            reader.Normalization = true;
            // With no resolver set, external references in the file are not loaded.
            reader.XmlResolver = null;
            // This first instance receives any fields that come before the first Valid element; it
            // is added only if a Process_num follows it.
            EncoderPCInf sEncoderPCInf = new EncoderPCInf();

            while (!reader.EOF)
            {
                try
                {
                    // Steps into the root element so that its child elements are scanned.
                    if (reader.IsStartElement(INI_ELEM_BAEVX1000))
                    {
                        reader.Read();
                    }
                    else if (reader.IsStartElement(INI_ELEM_VALID))
                    {
                        // Valid opens a new record and Process_num closes it: for Valid 1,
                        // EncoderPC A, and so on up to Process_num 2, one record is built and
                        // added at Process_num. Write keeps this order by writing Valid first and
                        // Process_num last.
                        sEncoderPCInf = new EncoderPCInf();
                        sEncoderPCInf.m_sValid = reader.ReadElementString(INI_ELEM_VALID);
                    }
                    else if (reader.IsStartElement(INI_ELEM_ENCODERPC))
                    {
                        // Fields between Valid and Process_num are assigned by name, so their
                        // order inside a record does not matter to Read.
                        sEncoderPCInf.m_sEncodePC = reader.ReadElementString(INI_ELEM_ENCODERPC);
                    }
                    else if (reader.IsStartElement(INI_ELEM_USERNAME))
                    {
                        sEncoderPCInf.m_sUserName = reader.ReadElementString(INI_ELEM_USERNAME);
                    }
                    else if (reader.IsStartElement(INI_ELEM_PASSWORD))
                    {
                        sEncoderPCInf.m_sPassword = reader.ReadElementString(INI_ELEM_PASSWORD);
                    }
                    else if (reader.IsStartElement(INI_ELEM_GET_INFORMATION))
                    {
                        sEncoderPCInf.m_sGetInformation = reader.ReadElementString(INI_ELEM_GET_INFORMATION);
                    }
                    else if (reader.IsStartElement(INI_ELEM_PROCESSOR_NAME))
                    {
                        sEncoderPCInf.m_sProcessorName = reader.ReadElementString(INI_ELEM_PROCESSOR_NAME);
                    }
                    else if (reader.IsStartElement(INI_ELEM_MEMORY_SIZE))
                    {
                        sEncoderPCInf.m_sMemorySize = reader.ReadElementString(INI_ELEM_MEMORY_SIZE);
                    }
                    else if (reader.IsStartElement(INI_ELEM_CLOCK))
                    {
                        sEncoderPCInf.m_sClock = reader.ReadElementString(INI_ELEM_CLOCK);
                    }
                    else if (reader.IsStartElement(INI_ELEM_PROCESSOR_NUM))
                    {
                        sEncoderPCInf.m_sProcessorNum = reader.ReadElementString(INI_ELEM_PROCESSOR_NUM);
                    }
                    else if (reader.IsStartElement(INI_ELEM_HYPER_THREAD))
                    {
                        sEncoderPCInf.m_sHyperThread = reader.ReadElementString(INI_ELEM_HYPER_THREAD);
                    }
                    else if (reader.IsStartElement(INI_ELEM_PRIPRITY))
                    {
                        sEncoderPCInf.m_sPriority = reader.ReadElementString(INI_ELEM_PRIPRITY);
                    }
                    else if (reader.IsStartElement(INI_ELEM_AUTO_SETTING))
                    {
                        sEncoderPCInf.m_sAutoSetting = reader.ReadElementString(INI_ELEM_AUTO_SETTING);
                    }
                    else if (reader.IsStartElement(INI_ELEM_LASTUPDATE))
                    {
                        sEncoderPCInf.m_sLastUpdate = reader.ReadElementString(INI_ELEM_LASTUPDATE);
                    }
                    else if (reader.IsStartElement(INI_ELEM_PROCESS_NUM))
                    {
                        sEncoderPCInf.m_sProcesses = reader.ReadElementString(INI_ELEM_PROCESS_NUM);
                        // A record without a Process_num element is never added, and a second
                        // Process_num before the next Valid adds the same object twice.
                        sReadEncoderPCInfList.Add(sEncoderPCInf);
                    }
                    else
                    {
                        // Unknown elements and other nodes fall through here, so the scan steps
                        // into or past them.
                        reader.Read();
                    }
                }
                catch
                {
                    // An exception stops the scan; records added before it stay in the list.
                    Ret = false;
                    break;
                }
            }
            reader.Close();

            return Ret;
        }

        /// <summary>
        /// EncodepcInfファイルを作成する
        /// 
        ///  sWriteEncoderPCInfListに記憶している
        ///  EncoderPCInfの情報を設定ファイルに
        ///  記憶する
        ///  記憶する設定ファイル名は前準備で指定
        ///  してもらっている
        /// </summary>
        /// <returns></returns>
        public Boolean Write()
        {
            Boolean Ret = true;
            //--------------------------------------------------
            // sWriteEncoderPCInfListに記憶している
            // endcodePCInfの値を設定ファイルに保存する
            //--------------------------------------------------
            try
            {
                System.Xml.XmlTextWriter tw = null;
                // A null encoding makes XmlTextWriter write UTF-8, and an existing file at
                // m_FileName is overwritten.
                tw = new XmlTextWriter(m_FileName, null);
                tw.Formatting = System.Xml.Formatting.Indented;
                tw.WriteStartDocument();
                tw.WriteComment("BAE-VX1000 EncoderPC");

                tw.WriteStartElement(INI_ELEM_BAEVX1000);
                // Each record must start with Valid and end with Process_num, because Read uses
                // those two elements to start and finish a record. An empty list writes only the
                // root element.
                foreach (EncoderPCInf sWriteEncoderPCInf in sWriteEncoderPCInfList)
                {
                    tw.WriteElementString(INI_ELEM_VALID, sWriteEncoderPCInf.m_sValid);
                    tw.WriteElementString(INI_ELEM_ENCODERPC, sWriteEncoderPCInf.m_sEncodePC);
                    tw.WriteElementString(INI_ELEM_USERNAME, sWriteEncoderPCInf.m_sUserName);
                    tw.WriteElementString(INI_ELEM_PASSWORD, sWriteEncoderPCInf.m_sPassword);
                    tw.WriteElementString(INI_ELEM_GET_INFORMATION, sWriteEncoderPCInf.m_sGetInformation);
                    tw.WriteElementString(INI_ELEM_PROCESSOR_NAME, sWriteEncoderPCInf.m_sProcessorName);
                    tw.WriteElementString(INI_ELEM_MEMORY_SIZE, sWriteEncoderPCInf.m_sMemorySize);
                    tw.WriteElementString(INI_ELEM_CLOCK, sWriteEncoderPCInf.m_sClock);
                    tw.WriteElementString(INI_ELEM_PROCESSOR_NUM, sWriteEncoderPCInf.m_sProcessorNum);
                    tw.WriteElementString(INI_ELEM_HYPER_THREAD, sWriteEncoderPCInf.m_sHyperThread);
                    tw.WriteElementString(INI_ELEM_PRIPRITY, sWriteEncoderPCInf.m_sPriority);
                    tw.WriteElementString(INI_ELEM_AUTO_SETTING, sWriteEncoderPCInf.m_sAutoSetting);
                    tw.WriteElementString(INI_ELEM_LASTUPDATE, sWriteEncoderPCInf.m_sLastUpdate);
                    tw.WriteElementString(INI_ELEM_PROCESS_NUM, sWriteEncoderPCInf.m_sProcesses);
                }
                tw.WriteEndElement();
                tw.WriteEndDocument();
                tw.Flush();
                tw.Close();

                // Loading the written file back checks that it parses as XML; if it does not, the
                // exception lands in the catch and Write returns false. The loaded document is not
                // used further.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.PreserveWhitespace = true;
                doc.Load(m_FileName);
            }
            catch
            {
                // Any exception while creating, writing or reloading the file gives false.
                Ret = false;
            }
            return Ret;
        }

    }

}

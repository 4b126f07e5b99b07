/*
 * Holds a jump item list as a tree of video blocks, each with angle units that each hold jump
 * items, and reads it from and writes it to an XML file. ReadJumpItemList rebuilds the tree with
 * ReadVideoBlockData, and WriteJumpItemList writes the tree back. The editing methods act on one
 * selected angle unit, picked by a video block id and an angle unit index set through
 * m_iVideoBlockID and m_iAngleUnitIndex, so those setters must be called first.
 * SetDispJumpItemListData copies the selected unit's items into a separate display list, and
 * UpdateJumpListData writes a memo back into the tree by matching time code and classification.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace CommonCtrlLib
{
    public class ParseJumpList
    {
        /// <summary>
        /// Element names; VideoBlock and AngleUnit are container elements, while a jump item is a
        /// flat run from Classification to Memo with no element of its own.
        /// </summary>
        private const string JMP_ELEM_JUMPITEMLIST = "Jump_item_list";
        private const string JMP_ELEM_NUMBER_OF_VIDEOBLOCKS = "Number_of_video_blocks";
        private const string JMP_ELEM_VIDEOBLOCK = "VideoBlock";
        private const string JMP_ELEM_VIDEO_BLOCK_ID = "Video_block_id";
        private const string JMP_ELEM_NUMBER_OF_ANGLE_UNITS = "Number_of_angle_units";
        private const string JMP_ELEM_ANGLEUNIT = "AngleUnit";
        private const string JMP_ELEM_CLASSIFICATION = "Classification";
        private const string JMP_ELEM_OFFSET_FRAME = "Offset_frame";
        private const string JMP_ELEM_TIME_CODE = "Time_code";
        private const string JMP_ELEM_VALUE = "Value";
        private const string JMP_ELEM_MEMO = "Memo";

        // リスト用配列　追加・削除・更新レベルのデータ
        private List<VideoBlockData> VideoBlockDataList;
        /// <summary>
        /// Null until ReadJumpItemList meets a Jump_item_list element or a caller sets it; every
        /// editing method and the writer read it without a null check.
        /// </summary>
        public List<VideoBlockData> m_VideoBlockDataList
        {
            get { return VideoBlockDataList; }
            set { VideoBlockDataList = value; }
        }
        /// <summary>
        /// The count read from the file; the writer writes VideoBlockDataList.Count.
        /// </summary>
        private int Number_of_video_blocks;
        /// <summary>
        /// Write-only; ReadVideoBlockData compares it with the number of VideoBlock elements it
        /// finds.
        /// </summary>
        public int m_Number_of_video_blocks
        {
            set { Number_of_video_blocks = value; }
        }

        /// <summary>
        /// The current selection used by the editing methods: a block id matched against
        /// m_iVideoBlockID, and a zero-based position in that block's angle unit list.
        /// </summary>
        private int iVideoBlockID;
        private int iAngleUnitIndex;
        public int m_iVideoBlockID
        {
            set { iVideoBlockID = value; }
        }
        public int m_iAngleUnitIndex
        {
            set { iAngleUnitIndex = value; }
        }

        // dispリスト用配列　現バックの該当データ
        private List<VideoBlockData.AngleUnitData.JumpItemData> DispJumpItemDataList;
        /// <summary>
        /// Copies of the selected angle unit's jump items, rebuilt by SetDispJumpItemListData.
        /// </summary>
        public List<VideoBlockData.AngleUnitData.JumpItemData> m_DispJumpItemDataList
        {
            get { return DispJumpItemDataList; }
            set { DispJumpItemDataList = value; }
        }

        public ParseJumpList()
        {
        }

        /// <summary>
        /// Builds new JumpItemData objects field by field, so edits to the display list do not
        /// reach the tree until passed to UpdateJumpListData. A block whose angle unit list is too
        /// short for the selected index is skipped. Blocks sharing the selected id each add their
        /// items in list order.
        /// </summary>
        public void SetDispJumpItemListData()
        {
            VideoBlockData.AngleUnitData.JumpItemData temp = null;

            DispJumpItemDataList = new List<VideoBlockData.AngleUnitData.JumpItemData>();
            for (int i = 0; i < VideoBlockDataList.Count; i++)
            {
                if ((VideoBlockDataList[i].m_iVideoBlockID == iVideoBlockID)
                    && (VideoBlockDataList[i].m_AngleUnitDataList.Count > iAngleUnitIndex))
                {
                    for (int j = 0; j < VideoBlockDataList[i].m_AngleUnitDataList[iAngleUnitIndex].m_JumpItemDataList.Count; j++)
                    {
                        // A new object per item keeps the display list separate from the tree.
                        temp = new VideoBlockData.AngleUnitData.JumpItemData();
                        temp.m_iClassification = VideoBlockDataList[i].m_AngleUnitDataList[iAngleUnitIndex].m_JumpItemDataList[j].m_iClassification;
                        temp.m_iOffset_frame = VideoBlockDataList[i].m_AngleUnitDataList[iAngleUnitIndex].m_JumpItemDataList[j].m_iOffset_frame;
                        temp.m_Time_code = VideoBlockDataList[i].m_AngleUnitDataList[iAngleUnitIndex].m_JumpItemDataList[j].m_Time_code;
                        temp.m_Value = VideoBlockDataList[i].m_AngleUnitDataList[iAngleUnitIndex].m_JumpItemDataList[j].m_Value;
                        temp.m_Memo = VideoBlockDataList[i].m_AngleUnitDataList[iAngleUnitIndex].m_JumpItemDataList[j].m_Memo;
                        DispJumpItemDataList.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the memo from the argument onto a tree item in the selected angle unit whose
        /// time code and classification both match. Returns true if at least one item was changed.
        /// The break leaves only the item loop, so a matching item in another block with the same
        /// id is also updated.
        /// </summary>
        public bool UpdateJumpListData(VideoBlockData.AngleUnitData.JumpItemData m_JumpItemData)
        {
            bool ret=false;
            int index_1=0;
            int index_2=0;

            foreach(VideoBlockData data in VideoBlockDataList)
            {
                if (data.m_iVideoBlockID == iVideoBlockID)
                {
                    index_1 = 0;
                    foreach (VideoBlockData.AngleUnitData angleunituata in data.m_AngleUnitDataList)
                    {
                        if (iAngleUnitIndex == index_1)
                        {
                            index_2 = 0;
                            foreach (VideoBlockData.AngleUnitData.JumpItemData jumpitemdata in angleunituata.m_JumpItemDataList)
                            {
                                // CompareTo on strings is culture-sensitive, so time codes are
                                // compared as text, not as times.
                                if (jumpitemdata.m_Time_code.CompareTo(m_JumpItemData.m_Time_code) == 0)
                                {
                                    if (jumpitemdata.m_iClassification.CompareTo(m_JumpItemData.m_iClassification) == 0)
                                    {
                                        jumpitemdata.m_Memo = m_JumpItemData.m_Memo;
                                        ret = true;
                                        break;
                                    }
                                }
                                index_2++;
                            }
                        }
                        index_1++;
                    }
                }
            }
            return (ret);
        }

        /// <summary>
        /// Removes a jump item with the given time code from the selected angle unit, but only one
        /// of classification 10 or 11; items of other classifications with that time code are kept.
        /// </summary>
        public bool DeleteUserAddData(string TimeCode)
        {
            bool ret = false;
            int index_1 = 0;
            int index_2 = 0;

            foreach (VideoBlockData data in VideoBlockDataList)
            {
                if (data.m_iVideoBlockID == iVideoBlockID)
                {
                    index_1 = 0;
                    foreach (VideoBlockData.AngleUnitData angleunituata in data.m_AngleUnitDataList)
                    {
                        if (iAngleUnitIndex == index_1)
                        {
                            index_2 = 0;
                            foreach (VideoBlockData.AngleUnitData.JumpItemData jumpitemdata in angleunituata.m_JumpItemDataList)
                            {
                                if ((10 == jumpitemdata.m_iClassification) || (11 == jumpitemdata.m_iClassification))
                                {
                                    if (jumpitemdata.m_Time_code.CompareTo(TimeCode) == 0)
                                    {
                                        // Removing while the foreach runs would make the next
                                        // MoveNext throw; the break right after the removal leaves
                                        // the loop first.
                                        angleunituata.m_JumpItemDataList.RemoveAt(index_2);
                                        ret = true;
                                        break;
                                    }
                                }
                                index_2++;
                            }
                        }
                        index_1++;
                    }
                }
            }
            return (ret);
        }

        /// <summary>
        /// The parameters hide the fields of the same names, so this acts on the block and angle
        /// unit passed in, not on the current selection. It removes every jump item whose
        /// classification is not 0, 15 or 16.
        /// </summary>
        public void DeleteJumpListData(int iVideoBlockID, int iAngleUnitIndex)
        {
            // Indices are gathered first and removed in a second pass, because removing inside the
            // foreach would make it throw.
            List<int> DeleteIndexList = new List<int>();
            int index_1=0;
            int index_2=0;

            foreach (VideoBlockData data in VideoBlockDataList)
            {
                if (data.m_iVideoBlockID == iVideoBlockID)
                {
                    index_1 = 0;
                    foreach (VideoBlockData.AngleUnitData angleunituata in data.m_AngleUnitDataList)
                    {
                        if (index_1 == iAngleUnitIndex)
                        {
                            index_2 = 0;
                            foreach (VideoBlockData.AngleUnitData.JumpItemData jumpitemdata in angleunituata.m_JumpItemDataList)
                            {
                                if ((jumpitemdata.m_iClassification != 0) &&
                                    (jumpitemdata.m_iClassification != 15) &&
                                    (jumpitemdata.m_iClassification != 16))
                                {
                                    DeleteIndexList.Add(index_2);
                                }
                                index_2++;
                            }
                        }
                        index_1++;
                    }
                }
            }
            foreach (VideoBlockData data in VideoBlockDataList)
            {
                if (data.m_iVideoBlockID == iVideoBlockID)
                {
                    index_1 = 0;
                    foreach (VideoBlockData.AngleUnitData angleunituata in data.m_AngleUnitDataList)
                    {
                        if (index_1 == iAngleUnitIndex)
                        {
                            // Removing from the highest index down keeps the lower indices valid;
                            // with indices 1 and 3, item 3 goes first, so item 1 is still the same
                            // item.
                            for (int i = DeleteIndexList.Count - 1; i >= 0; i--)
                            {
                                angleunituata.m_JumpItemDataList.RemoveAt(DeleteIndexList[i]);
                            }
                        }
                        index_1++;
                    }
                }
            }
        }

        /// <summary>
        /// Merges a one-item block into the tree. If a block with the same id exists, the first
        /// jump item of the argument's first angle unit is added to the selected angle unit; when
        /// the selected index is past that block's angle units, the argument's whole first angle
        /// unit is appended instead. Only when no block has that id is the whole argument appended.
        /// Returns true in every path.
        /// </summary>
        public bool AddVideoBlockData(VideoBlockData AddVideoBlockData)
        {
            bool ret = true;
            bool retval = true;
            int index_1 = 0;

            foreach (VideoBlockData data in VideoBlockDataList)
            {
                if (data.m_iVideoBlockID == AddVideoBlockData.m_iVideoBlockID)
                {
                    index_1 = 0;
                    foreach (VideoBlockData.AngleUnitData angleunituata in data.m_AngleUnitDataList)
                    {
                        // On a match, the loop breaks with index_1 equal to the selected index,
                        // which is below Count, so the append below is skipped.
                        if (iAngleUnitIndex == index_1)
                        {
                            data.m_AngleUnitDataList[index_1].m_JumpItemDataList.Add(AddVideoBlockData.m_AngleUnitDataList[0].m_JumpItemDataList[0]);
                            ret = false;
                            break;
                        }
                        index_1++;
                    }
                    // Example: a block with 2 angle units and a selected index of 5 ends the loop
                    // with index_1 = 2, and 2 <= 2 appends the new angle unit as index 2.
                    if (data.m_AngleUnitDataList.Count <= index_1)
                    {
                        ret = false;
                        data.m_AngleUnitDataList.Add(AddVideoBlockData.m_AngleUnitDataList[0]);
                        break;
                    }
                }
            }
            // ret stays true only when no block with the same id was found.
            if (ret == true)
            {
                VideoBlockDataList.Add(AddVideoBlockData);
            }
            return (retval);
        }


        //JumpItemListファイルの読み込みを行います
        public bool ReadJumpItemList(string FileName)
        {
            bool ret = true;

            // A missing file returns false and leaves the current tree untouched.
            if (!File.Exists(FileName))
            {
                return false;
            }

            // Setting the resolver to null stops the reader from fetching any external resource
            // the file refers to.
            XmlTextReader reader = new XmlTextReader(FileName);
            reader.XmlResolver = null;

            reader.Normalization = true;
            while (!reader.EOF)
            {
                try
                {
                    // The tree is replaced only when the root element is met, so a file without it
                    // adds to whatever list was already held.
                    if (reader.IsStartElement(JMP_ELEM_JUMPITEMLIST))
                    {
                        VideoBlockDataList = new List<VideoBlockData>();
                        reader.Read();
                    }
                    else if (reader.IsStartElement(JMP_ELEM_NUMBER_OF_VIDEOBLOCKS))
                    {
                        // ReadVideoBlockData takes over the same reader and reads on to the end of
                        // the file; a non-numeric count throws and is caught below.
                        Number_of_video_blocks = int.Parse(reader.ReadElementString(JMP_ELEM_NUMBER_OF_VIDEOBLOCKS));
                        if (!ReadVideoBlockData(reader))
                        {
                            reader.Close();
                            return false;
                        }
                    }
                    else
                    {
                        // Steps over the XML declaration, comments and any other node before the
                        // block count.
                        reader.Read();
                    }
                }
                catch
                {
                    // The reader is still closed below because the catch only breaks.
                    ret = false;
                    break;
                }
            }

            reader.Close();
            return (ret);
        }

        // JumpItemListファイルのVideoBlockデータ部分のみ読み込み、VideoBlockDataListへ格納する
        // 戻り値 正常時：true、　異常時：false
        private bool ReadVideoBlockData(XmlReader reader)
        {
            // Counts VideoBlock elements seen in num; videoblock_index and angleunit_index are
            // positions in the lists being filled and start at -1, so the first element of each
            // kind makes them 0.
            bool ret = false;
            VideoBlockData NewVideoBlock = null;
            VideoBlockData.AngleUnitData VideoBlockDataAngleUnit = null;
            VideoBlockData.AngleUnitData.JumpItemData NewJumpItem = null;
            int videoblock_index = -1;
            int angleunit_index = -1;
            int num = 0;

            // With no list yet created, it reads nothing and returns true.
            if (reader != null && VideoBlockDataList != null)
            {
                // Ends early only when more VideoBlock elements appear than the count: the extra
                // one raises num above the count, the loop stops and true is returned, and the
                // caller's loop reads what follows.
                while ((num <= Number_of_video_blocks) == true)
                {
                    try
                    {
                        // Example: with a count of 2, reaching the end after two VideoBlock
                        // elements returns true, and after one returns false.
                        if ((reader.EOF) == true)
                        {
                            if (num == Number_of_video_blocks)
                            {
                                // ビデオブロックの数だけ読んだのでOKとする。
                                return true;
                            }
                            else
                            {
                                // ビデオブロックの数とタグの数が違った場合はNG
                                return false;
                            }
                        }
                        if (reader.IsStartElement(JMP_ELEM_VIDEOBLOCK))
                        {
                            NewVideoBlock = new VideoBlockData();
                            angleunit_index = -1;
                            videoblock_index++;
                            num++;//extract loop
                            reader.Read();
                        }
                        else if (reader.IsStartElement(JMP_ELEM_VIDEO_BLOCK_ID))
                        {
                            // The block is added to the list only here, so Video_block_id must
                            // come before any AngleUnit of its block, or the angle unit goes into
                            // the previous block or fails on an index of -1.
                            NewVideoBlock.m_iVideoBlockID = int.Parse(reader.ReadElementString(JMP_ELEM_VIDEO_BLOCK_ID));
                            VideoBlockDataList.Add(NewVideoBlock);
                        }
                        else if (reader.IsStartElement(JMP_ELEM_ANGLEUNIT))
                        {
                            // A new angle unit is added to the block at videoblock_index right
                            // away, so an empty AngleUnit element still gives an empty unit.
                            VideoBlockDataAngleUnit = new VideoBlockData.AngleUnitData();
                            VideoBlockDataList[videoblock_index].m_AngleUnitDataList.Add(VideoBlockDataAngleUnit);
                            angleunit_index++;
                            reader.Read();
                        }
                        else if (reader.IsStartElement(JMP_ELEM_CLASSIFICATION))
                        {
                            // Classification starts a new jump item; Offset_frame, Time_code and
                            // Value before the first Classification hit a null item and make the
                            // read fail.
                            NewJumpItem = new VideoBlockData.AngleUnitData.JumpItemData();
                            NewJumpItem.m_iClassification = int.Parse(reader.ReadElementString(JMP_ELEM_CLASSIFICATION));
                        }
                        else if (reader.IsStartElement(JMP_ELEM_OFFSET_FRAME))
                        {
                            NewJumpItem.m_iOffset_frame = int.Parse(reader.ReadElementString(JMP_ELEM_OFFSET_FRAME));
                        }
                        else if (reader.IsStartElement(JMP_ELEM_TIME_CODE))
                        {
                            NewJumpItem.m_Time_code = reader.ReadElementString(JMP_ELEM_TIME_CODE);
                        }
                        else if (reader.IsStartElement(JMP_ELEM_VALUE))
                        {
                            NewJumpItem.m_Value = reader.ReadElementString(JMP_ELEM_VALUE);
                        }
                        else if (reader.IsStartElement(JMP_ELEM_MEMO))
                        {
                            // Memo closes the item, which is then added to the current angle unit;
                            // an item with no Memo element is never stored.
                            NewJumpItem.m_Memo = reader.ReadElementString(JMP_ELEM_MEMO);
                            VideoBlockDataList[videoblock_index].m_AngleUnitDataList[angleunit_index].m_JumpItemDataList.Add(NewJumpItem);
                        }
                        else
                        {
                            reader.Read();
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            // Reached when the list was null or when more VideoBlock elements were found than the
            // count.
            ret = true;
            return (ret);
        }

        /// <summary>
        /// Creates or overwrites the file, unlike the job list writer, which needs an existing
        /// file. Returns false on any exception, including a null VideoBlockDataList.
        /// </summary>
        public bool WriteJumpItemList(string FileName)
        {
            bool ret = true;
            XmlTextWriter writer;

            try
            {
                writer = null;
                // A null encoding makes the writer use UTF-8.
                writer = new XmlTextWriter(FileName, null);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteComment("BAE-VX1000 Jump Item List");

                writer.WriteStartElement(JMP_ELEM_JUMPITEMLIST);

                // The count of the blocks written, so a block added by AddVideoBlockData is read back.
                writer.WriteElementString(JMP_ELEM_NUMBER_OF_VIDEOBLOCKS, VideoBlockDataList.Count.ToString());

                // The nesting written here, VideoBlock containing Video_block_id then AngleUnit
                // elements, is the order ReadVideoBlockData relies on.
                for (int iVideoBlockIndex = 0; iVideoBlockIndex < VideoBlockDataList.Count; iVideoBlockIndex++)
                {
                    writer.WriteStartElement(JMP_ELEM_VIDEOBLOCK);

                    writer.WriteElementString(JMP_ELEM_VIDEO_BLOCK_ID, 
                        VideoBlockDataList[iVideoBlockIndex].m_iVideoBlockID.ToString());

                    for (int iAngleUnitDataIndex=0; iAngleUnitDataIndex <VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList.Count; iAngleUnitDataIndex++)
                    {
                        writer.WriteStartElement(JMP_ELEM_ANGLEUNIT);

                        // Each item is written as five sibling elements ending with Memo, which is
                        // what makes the reader store it.
                        for (int iJumpItemListIndex=0; iJumpItemListIndex <VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList[iAngleUnitDataIndex].m_JumpItemDataList.Count; iJumpItemListIndex++)
                        {
                            writer.WriteElementString(JMP_ELEM_CLASSIFICATION, 
                                VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList[iAngleUnitDataIndex].m_JumpItemDataList[iJumpItemListIndex].m_iClassification.ToString());
                            writer.WriteElementString(JMP_ELEM_OFFSET_FRAME, 
                                VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList[iAngleUnitDataIndex].m_JumpItemDataList[iJumpItemListIndex].m_iOffset_frame.ToString());
                            writer.WriteElementString(JMP_ELEM_TIME_CODE, 
                                VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList[iAngleUnitDataIndex].m_JumpItemDataList[iJumpItemListIndex].m_Time_code);
                            writer.WriteElementString(JMP_ELEM_VALUE, 
                                VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList[iAngleUnitDataIndex].m_JumpItemDataList[iJumpItemListIndex].m_Value);
                            writer.WriteElementString(JMP_ELEM_MEMO, 
                                VideoBlockDataList[iVideoBlockIndex].m_AngleUnitDataList[iAngleUnitDataIndex].m_JumpItemDataList[iJumpItemListIndex].m_Memo);
                        }

                        // Closes AngleUnit; the next end closes VideoBlock and the one after the
                        // loop closes the root.
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();

                // Loading the file just written checks that it parses as XML; a parse failure
                // makes the method return false, although the file has already been written.
                XmlDocument docw = new XmlDocument();
                docw.XmlResolver = null;
                docw.PreserveWhitespace = true;
                docw.Load(FileName);
            }
            catch
            {
                ret = false;
            }
            return(ret);
        }

        /// <summary>
        /// One video block: an id and its angle units in file order, where an angle unit's position
        /// in the list is the index the selection uses.
        /// </summary>
        public class VideoBlockData
        {
            private int iVideoBlockID;
            public int m_iVideoBlockID
            {
                get { return iVideoBlockID; }
                set { iVideoBlockID = value; }
            }

            /// <summary>
            /// The initializer and the constructor both assign a new list, so every block starts
            /// with an empty, non-null list.
            /// </summary>
            private List<AngleUnitData> AngleUnitDataList = new List<AngleUnitData>();

            public VideoBlockData()
            {
                iVideoBlockID = 0;
                AngleUnitDataList = new List<AngleUnitData>();
            }

            public List<AngleUnitData> m_AngleUnitDataList
            {
                get { return AngleUnitDataList; }
                set { AngleUnitDataList = value; }
            }

            /// <summary>
            /// One angle unit, holding its jump items in file order.
            /// </summary>
            public class AngleUnitData
            {
                private List<JumpItemData> JumpItemDataList = new List<JumpItemData>();

                public AngleUnitData()
                {
                    JumpItemDataList = new List<JumpItemData>();
                }

                public List<JumpItemData> m_JumpItemDataList
                {
                    get { return JumpItemDataList; }
                    set { JumpItemDataList = value; }
                }

                /// <summary>
                /// One jump item; classification and offset frame are parsed as integers on
                /// reading, while time code, value and memo stay as text.
                /// </summary>
                public class JumpItemData
                {
                    private int iClassification;
                    private int iOffset_frame;
                    private string Time_code = "";
                    private string Value = "";
                    private string Memo = "";

                    /// <summary>
                    /// Starts with classification 0, offset 0 and empty strings, so an item built
                    /// in code is written with those values for any field left unset.
                    /// </summary>
                    public JumpItemData()
                    {
                        iClassification=0;
                        Time_code = "";
                        iOffset_frame = 0;
                        Value = "";
                        Memo = "";
                    }
                    public int m_iClassification
                    {
                        get { return iClassification; }
                        set { iClassification = value; }
                    }
                    public string m_Time_code
                    {
                        get { return Time_code; }
                        set { Time_code = value; }
                    }
                    public int m_iOffset_frame
                    {
                        get { return iOffset_frame; }
                        set { iOffset_frame = value; }
                    }
                    public string m_Value
                    {
                        get { return Value; }
                        set { Value = value; }
                    }
                    public string m_Memo
                    {
                        get { return Memo; }
                        set { Memo = value; }
                    }
                }
            }
        }
    }
}

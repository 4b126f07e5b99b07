/*
 * Keeps a telecine pattern code for each frame of a clip in the _FrameInfo array and lets callers
 * load, query, edit and save those codes. Frames come in either from a binary frame-info file,
 * which InfoLoad reads as a 32-byte header followed by 32-byte records, or from a P-mode file
 * holding one byte per frame. Edits go through SetPictureMode, either directly or through
 * UpdatePictureMode, which repeats a five-step AA, BB, BC, CD, DD cycle whose starting phase is
 * chosen by the pulldown level. ExportPictureMode writes the codes back out as P-mode bytes.
 * Out-of-range indexes raise exceptions whose message text comes from the assembly's resources.
 */
using System;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    public class Pulldown
   {
       /// <summary>
       /// Levels 1 to 5 choose the starting phase of the five-pattern cycle in
       /// GetPulldownLevelPattern; levels 6 and 7 fall through to the single code I.
       /// </summary>
       public enum enumLevel : int
       {
           PULLDOWN_LEVEL_1 = 1,
           PULLDOWN_LEVEL_2,
           PULLDOWN_LEVEL_3,
           PULLDOWN_LEVEL_4,
           PULLDOWN_LEVEL_5,
           PULLDOWN_LEVEL_6, 
           PULLDOWN_LEVEL_7 
       }

       /// <summary>
       /// Substrings searched for by ParseFrameStructure. A line containing INTERLACE maps to
       /// INTERLACE; otherwise a line containing PROGRESS maps to PROGRESSIVE.
       /// </summary>
       public const string STRING_INTERLACE = "INTERLACE";
       public const string STRING_PROGRESS = "PROGRESS";

       public const Byte INTERLACE = 0x01;
       public const Byte PROGRESSIVE = 0x02;

       /// <summary>
       /// Substrings searched for by ParseField. TF is tested first, so a line holding both maps to
       /// TOP_FIELD.
       /// </summary>
       public const string STRING_TOP_FIELD = "TF";
       public const string STRING_BOTTOM_FIELD = "BF";

       public const Byte TOP_FIELD = 0x01;
       public const Byte BOTTOM_FIELD = 0x02;

       public const string PATTERN_AA = "AA";
       public const string PATTERN_BB = "BB";
       public const string PATTERN_BC = "BC";
       public const string PATTERN_CD = "CD";
       public const string PATTERN_DD = "DD";
       public const string PATTERN_CC = "CC";

       /// <summary>
       /// Single code written by UpdatePictureMode for levels 6 and 7. On export it becomes
       /// P_MODE_I, as does any code that is not one of the five below.
       /// </summary>
       public const Int16 I = 0x04;

       /// <summary>
       /// In-memory codes stored in FrameInfo.m_TelecinePattern. Each keeps I's low byte 0x04 and
       /// sets one distinct bit in the high byte (0x02, 0x04, 0x08, 0x10, 0x20), so no two codes
       /// are equal and none equals I.
       /// </summary>
       public const Int16 AA = 0x0204;
       public const Int16 BB = 0x0404;
       public const Int16 BC = 0x0804;
       public const Int16 CD = 0x1004;
       public const Int16 DD = 0x2004;

       /// <summary>
       /// Selects the reader in Load and ImportPictureMode. Only TYPE_FRAME_INFO and TYPE_P_MODE
       /// lead to any work; other values are ignored.
       /// </summary>
       public enum enumFileType : int
       {
           TYPE_TELECINE_PATTERN_INFO = 0,
           TYPE_FRAME_INFO,
           TYPE_P_MODE,
           TYPE_TEXT_MODE
       }

       /// <summary>
       /// One-byte per-frame codes used in P-mode files. ChangeTextPatterMode and
       /// ChangePmodePatterMode translate between these bytes and the Int16 codes above.
       /// </summary>
       public const Byte P_MODE_I = 0x00;
       public const Byte P_MODE_AA = 0x01;
       public const Byte P_MODE_BB = 0x02;
       public const Byte P_MODE_BC = 0x03;
       public const Byte P_MODE_CD = 0x04;
       public const Byte P_MODE_DD = 0x05;

       /// <summary>
       /// Fields are declared in the order InfoLoad reads them, 1+1+2+4*5+8 = 32 bytes in all,
       /// little-endian as BinaryReader always reads.
       /// </summary>
       public struct FrameInfoHeader
       {
           Byte Mark1;
           Byte Mark2;
           UInt16 HeaderSize;
           UInt32 FieldOrder;
           UInt32 PatternSize;
           UInt32 PatternNum;
           UInt32 Resolution;
           UInt32 Increment;
           UInt64 Reserved;
           public Byte m_Mark1
           {
               set
               {
                   Mark1 = value;
               }
               get
               {
                   return Mark1;
               }
           }
           public Byte m_Mark2
           {
               set
               {
                   Mark2 = value;
               }
               get
               {
                   return Mark2;
               }
           }
           public UInt16 m_HeaderSize
           {
               set
               {
                   HeaderSize = value;
               }
               get
               {
                   return HeaderSize;
               }
           }
           public UInt32 m_FieldOrder
           {
               set
               {
                   FieldOrder = value;
               }
               get
               {
                   return FieldOrder;
               }
           }
           public UInt32 m_PatternSize
           {
               set
               {
                   PatternSize = value;
               }
               get
               {
                   return PatternSize;
               }
           }
           public UInt32 m_PatternNum
           {
               set
               {
                   PatternNum = value;
               }
               get
               {
                   return PatternNum;
               }
           }
           public UInt32 m_Resolution
           {
               set
               {
                   Resolution = value;
               }
               get
               {
                   return Resolution;
               }
           }
           public UInt32 m_Increment
           {
               set
               {
                   Increment = value;
               }
               get
               {
                   return Increment;
               }
           }
           public UInt64 m_Reserved
           {
               set
               {
                   Reserved = value;
               }
               get
               {
                   return Reserved;
               }
           }
       }

       /// <summary>
       /// One frame-info record, read in declaration order as 4+2+2+4*4+8 = 32 bytes, which matches
       /// the FrameInfoRecordSize used by InfoLoad. The editing methods read and write only
       /// m_TelecinePattern.
       /// </summary>
       public struct FrameInfo
       {
           UInt32 FrameNumber;
           UInt16 FrameStructureType;
           UInt16 TelecinePattern;
           UInt32 PatternFrameNum;
           UInt32 Second;
           UInt32 Tick;
           UInt32 Scale;
           UInt64 Reserved;
           public UInt32 m_FrameNumber
           {
               set
               {
                   FrameNumber = value;
               }
               get
               {
                   return FrameNumber;
               }
           }
           public UInt16 m_FrameStructureType
           {
               set
               {
                   FrameStructureType = value;
               }
               get
               {
                   return FrameStructureType;
               }
           }
           public UInt16 m_TelecinePattern
           {
               set
               {
                   TelecinePattern = value;
               }
               get
               {
                   return TelecinePattern;
               }
           }
           public UInt32 m_PatternFrameNum
           {
               set
               {
                   PatternFrameNum = value;
               }
               get
               {
                   return PatternFrameNum;
               }
           }
           public UInt32 m_Second
           {
               set
               {
                   Second = value;
               }
               get
               {
                   return Second;
               }
           }
           public UInt32 m_Tick
           {
               set
               {
                   Tick = value;
               }
               get
               {
                   return Tick;
               }
           }
           public UInt32 m_Scale
           {
               set
               {
                   Scale = value;
               }
               get
               {
                   return Scale;
               }
           }
           public UInt64 m_Reserved
           {
               set
               {
                   Reserved = value;
               }
               get
               {
                   return Reserved;
               }
           }
       }
       /// <summary>
       /// Compact per-frame record with byte-sized structure, field and pattern values. InfoLoad
       /// allocates one default entry per frame counted by the header's records.
       /// </summary>
       public struct FrameInfoBin
       {
           UInt32 FrameNumber;
           Byte FrameStructure;
           Byte Field;
           Byte Pattern;
           UInt32 Second;
           UInt32 Increment;
           UInt32 Resolution;

           public UInt32 m_FrameNumber
           {
               set
               {
                   FrameNumber = value;
               }
               get
               {
                   return FrameNumber;
               }
           }
           public Byte m_FrameStructure
           {
               set
               {
                   FrameStructure = value;
               }
               get
               {
                   return FrameStructure;
               }
           }
           public Byte m_Field
           {
               set
               {
                   Field = value;
               }
               get
               {
                   return Field;
               }
           }
           public Byte m_Pattern
           {
               set
               {
                   Pattern = value;
               }
               get
               {
                   return Pattern;
               }
           }
           public UInt32 m_Second
           {
               set
               {
                   Second = value;
               }
               get
               {
                   return Second;
               }
           }
           public UInt32 m_Increment
           {
               set
               {
                   Increment = value;
               }
               get
               {
                   return Increment;
               }
           }
           public UInt32 m_Resolution
           {
               set
               {
                   Resolution = value;
               }
               get
               {
                   return Resolution;
               }
           }
       }
       /// <summary>
       /// The header array has exactly one element once InfoLoad has run. _FrameInfo is the working
       /// per-frame array that FrameCount and every picture-mode method index.
       /// </summary>
       public FrameInfoHeader[]	_FrameInfoHeader;
       public Pulldown.FrameInfo[] _FrameInfo;
       public Pulldown.FrameInfoBin[] _FrameInfoBin;
       
       /// <summary>
       /// Shared by all instances; GetMessage looks up exception texts by name under the base name
       /// Pulldown.Pulldown in the executing assembly.
       /// </summary>
       private static ResourceManager _resourceManager = new ResourceManager("Pulldown.Pulldown", Assembly.GetExecutingAssembly());

        public Pulldown()
        {
        }

        /// <summary>
        /// Dispatches on file type: TYPE_FRAME_INFO goes to InfoLoad and TYPE_P_MODE to the stream
        /// overload of Load. Any other type returns without opening the file. The stream is
        /// disposed when the using block ends, even if reading throws.
        /// </summary>
        public void Load(string Filename, int FrameCount, enumFileType FileType)
        {
            if (FileType == enumFileType.TYPE_FRAME_INFO)
            {
                using (Stream Reader = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                {
                    InfoLoad(Reader, FrameCount);
                    Reader.Close();
                }
            }
            else if (FileType == enumFileType.TYPE_P_MODE)
            {
                using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                {
                    Load(fs, FrameCount);
                }
            }
        }

        public void Load(Stream Stream ,int FrameCount)
        {
            if (FrameCount <= 0)
            {
                _FrameInfo = null;
                return;
            }
        }

        /// <summary>
        /// Replaces any loaded frames with FrameCount zeroed records, so every pattern reads as 0
        /// until set. A negative count throws from the array allocation.
        /// </summary>
        public void SetFrameNum(int FrameCount)
        {
            _FrameInfo = new FrameInfo[FrameCount];
        }
       
        /// <summary>
        /// Reads the 32-byte header, then PatternNum records of 32 bytes each into _FrameInfo,
        /// adding each record's PatternFrameNum to Flame. The array length comes from PatternNum,
        /// and FrameCount is only compared with the summed total. For example, two records with
        /// PatternFrameNum 100 and 50 give Flame 150: a FrameCount of 160 throws, while 150 passes
        /// and allocates 150 FrameInfoBin entries.
        /// </summary>
        public void InfoLoad(Stream Reader, int FrameCount)
        {
            if(FrameCount > 0)
            {
                Int64 Flame = 0;
                _FrameInfoHeader = new FrameInfoHeader[1];

                BinaryReader Brader = new BinaryReader(Reader);
                _FrameInfoHeader[0].m_Mark1 = Brader.ReadByte();
                _FrameInfoHeader[0].m_Mark2 = Brader.ReadByte();
                _FrameInfoHeader[0].m_HeaderSize = Brader.ReadUInt16();
                _FrameInfoHeader[0].m_FieldOrder = Brader.ReadUInt32();
                _FrameInfoHeader[0].m_PatternSize = Brader.ReadUInt32();
                _FrameInfoHeader[0].m_PatternNum = Brader.ReadUInt32();
                _FrameInfoHeader[0].m_Resolution = Brader.ReadUInt32();
                _FrameInfoHeader[0].m_Increment = Brader.ReadUInt32();
                _FrameInfoHeader[0].m_Reserved = Brader.ReadUInt64();

                // On a seekable stream the remaining bytes are checked first. With 320 bytes left,
                // 320 / 32 = 10 records fit, so a PatternNum of 11 throws before anything is
                // allocated. A non-seekable stream skips this check and throws
                // EndOfStreamException on the first short read instead.
                const long FrameInfoRecordSize = 32;
                if (Reader.CanSeek && (Reader.Length - Reader.Position) / FrameInfoRecordSize < _FrameInfoHeader[0].m_PatternNum)
                {
                    throw new EndOfStreamException();
                }

                _FrameInfo = new FrameInfo[_FrameInfoHeader[0].m_PatternNum];
                for (int Frames = 0; Frames < _FrameInfoHeader[0].m_PatternNum; Frames++)
                {
                    _FrameInfo[Frames].m_FrameNumber = Brader.ReadUInt32();
                    _FrameInfo[Frames].m_FrameStructureType = Brader.ReadUInt16();
                    _FrameInfo[Frames].m_TelecinePattern = Brader.ReadUInt16();
                    _FrameInfo[Frames].m_PatternFrameNum = Brader.ReadUInt32();
                    _FrameInfo[Frames].m_Second = Brader.ReadUInt32();
                    _FrameInfo[Frames].m_Tick = Brader.ReadUInt32();
                    _FrameInfo[Frames].m_Scale = Brader.ReadUInt32();
                    _FrameInfo[Frames].m_Reserved = Brader.ReadUInt64();
                    Flame = Flame + _FrameInfo[Frames].m_PatternFrameNum;
                }

                // The records must describe at least as many frames as the caller expects; the
                // message text comes from the InsufficientFrame resource.
                if(Flame < FrameCount)
                {
                    throw new ArgumentOutOfRangeException("FrameCount",FrameCount, GetMessage("InsufficientFrame"));
                }

                // Flame is Int64, and the array gets one default entry for each frame in that
                // total.
                _FrameInfoBin = new FrameInfoBin[Flame];

                return;
            }
            else
            {
                // A zero or negative FrameCount is reported through a modal message box rather
                // than an exception and leaves no frames loaded.
                System.Windows.Forms.MessageBox.Show("FlameCount = 0", "BAE-VX1000", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _FrameInfo = null;
                return;
            }
        }

        /// <summary>
        /// Zero when nothing is loaded, otherwise the number of FrameInfo entries; the bound checks
        /// below compare against this value.
        /// </summary>
        public int FrameCount
        {
            get 
            {
                if (_FrameInfo == null)
                    return 0;
                else
                    return _FrameInfo.Length;
            }
        }

        /// <summary>
        /// Throws for a negative Frame or one greater than FrameCount; otherwise returns the stored
        /// pattern code cast from UInt16 to Int16.
        /// </summary>
        public Int16 GetPictureMode(int Frame)
        {
            if ((Frame < 0) || (FrameCount < Frame))
            {
                throw new ArgumentOutOfRangeException("Frame", Frame, GetMessage("OutOfFrame"));
            }

            return (Int16)_FrameInfo[Frame].m_TelecinePattern;
        }

        /// <summary>
        /// Same bound rule as GetPictureMode; the Int16 code is stored bit-for-bit as UInt16.
        /// </summary>
        public void SetPictureMode(int Frame, Int16 PictureMode)
        {
            if ((Frame < 0) || (FrameCount < Frame))
            {
                throw new ArgumentOutOfRangeException("Frame", Frame, GetMessage("OutOfFrame"));
            }

            _FrameInfo[Frame].m_TelecinePattern = (UInt16)PictureMode;
        }

        /// <summary>
        /// Both ends are inclusive and are checked before any frame changes. A StartFrame above
        /// EndFrame changes nothing. Each frame is written through the single-frame overload, which
        /// checks it again.
        /// </summary>
        public void SetPictureMode(int StartFrame, int EndFrame, Int16 PictureMode)
        {
            if ((StartFrame < 0) || (FrameCount < StartFrame))
            {
                throw new ArgumentOutOfRangeException("StartFrame", StartFrame, GetMessage("OutOfFrame"));
            }
            if ((EndFrame < 0) || (FrameCount < EndFrame))
            {
                throw new ArgumentOutOfRangeException("EndFrame", EndFrame, GetMessage("OutOfFrame"));
            }

            for (int i = StartFrame; i <= EndFrame; ++i )
            {
                SetPictureMode(i, PictureMode);
            }
        }

        /// <summary>
        /// Copies every frame's code in order as unsigned values, unlike the ranged overload, which
        /// returns Int16.
        /// </summary>
        public UInt16[] GetPictureModeArray()
        {
            UInt16[] data = new UInt16[_FrameInfo.Length];
            for (int i = 0; i < _FrameInfo.Length; ++i)
            {
                data[i] = _FrameInfo[i].m_TelecinePattern;
            }

            return data;
        }

        /// <summary>
        /// Inclusive range: StartFrame 3 and EndFrame 5 return three codes, for frames 3, 4 and 5,
        /// at indexes 0, 1 and 2.
        /// </summary>
        public Int16[] GetPictureModeArray(int StartFrame, int EndFrame)
        {
            if ((StartFrame < 0) || (FrameCount < StartFrame))
            {
                throw new ArgumentOutOfRangeException("StartFrame", StartFrame, GetMessage("OutOfFrame"));
            }
            if ((EndFrame < 0) || (FrameCount < EndFrame))
            {
                throw new ArgumentOutOfRangeException("EndFrame", EndFrame, GetMessage("OutOfFrame"));
            }

            Int16[] data = new Int16[EndFrame - StartFrame + 1];
            for (int i = StartFrame; i <= EndFrame; ++i)
            {
                data[i - StartFrame] = (Int16)(_FrameInfo[i].m_TelecinePattern);
            }

            return data;
        }

        public void UpdatePictureMode(int StartFrame, int EndFrame, enumLevel PulldownLevel)
        {
            if ((StartFrame < 0) || (FrameCount < StartFrame))
            {
                throw new ArgumentOutOfRangeException("StartFrame", StartFrame, GetMessage("OutOfFrame"));
            }
            if ((EndFrame < 0) || (FrameCount < EndFrame))
            {
                throw new ArgumentOutOfRangeException("EndFrame", EndFrame, GetMessage("OutOfFrame"));
            }

            Int16[] Pattern = GetPulldownLevelPattern(PulldownLevel);

            int j = StartFrame;
            while (j <= EndFrame)
            {
                // The inner loop also stops at EndFrame, so a range shorter than one cycle ends
                // partway through the pattern.
                for(int i=0; i < Pattern.Length && j <= EndFrame; ++i, ++j)
                {
                    SetPictureMode(j, Pattern[i]);
                }
            }
        }

        /// <summary>
        /// Indexes the level-1 order, so 0 gives AA, 1 gives BB, 2 gives BC, 3 gives CD and 4 gives
        /// DD; any byte above 4 gives -1.
        /// </summary>
        public Int16 GetPulldownDispValue(byte pat)
        {
            Int16[] Pattern = GetPulldownLevelPattern(enumLevel.PULLDOWN_LEVEL_1);

            if(pat < 0 || pat > 4)
            {
                return -1;
            }
            return Pattern[pat];
        }

        /// <summary>
        /// Levels 1 to 5 return the same five codes rotated left by level - 1, so level 3 starts at
        /// BC. Levels 6 and 7 return a one-element array holding I, and anything outside 1 to 7
        /// throws. A new array is built on every call, so callers may change it freely.
        /// </summary>
        public static Int16[] GetPulldownLevelPattern(enumLevel PulldownLevel)
        {
            if ((PulldownLevel < enumLevel.PULLDOWN_LEVEL_1) || (enumLevel.PULLDOWN_LEVEL_7 < PulldownLevel))
            {
                throw new ArgumentOutOfRangeException("PulldownLevel", PulldownLevel, GetMessage("UnknownPulldownLevel"));
            }

            switch (PulldownLevel)
            {
                case enumLevel.PULLDOWN_LEVEL_1:
                    return new Int16[]{ AA, BB, BC, CD, DD };

                case enumLevel.PULLDOWN_LEVEL_2:
                    return new Int16[]{ BB, BC, CD, DD, AA};

                case enumLevel.PULLDOWN_LEVEL_3:
                    return new Int16[]{ BC, CD, DD, AA, BB};

                case enumLevel.PULLDOWN_LEVEL_4:
                    return new Int16[]{ CD, DD, AA, BB, BC};

                case enumLevel.PULLDOWN_LEVEL_5:
                    return new Int16[]{ DD, AA, BB, BC, CD};

                default:
                    return new Int16[]{ I};
            }
        }

        /// <summary>
        /// Only TYPE_P_MODE is handled; any other type returns without opening the file.
        /// </summary>
        public  void ImportPictureMode(string Filename, enumFileType FileType)
        {
            if (FileType == enumFileType.TYPE_P_MODE)
            {
                using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                {
                    ImportPictureMode(fs);
                }
            }
        }
 
        /// <summary>
        /// Each byte becomes one frame, so _FrameInfo is sized from Stream.Length and the stream
        /// must report a length. Reading starts at the current position, so a stream not at its
        /// start leaves trailing entries at 0. Bytes 1 to 5 become AA to DD, and every other byte,
        /// including P_MODE_I, becomes 0.
        /// </summary>
        public void ImportPictureMode(Stream Stream)
        {
            _FrameInfo = new FrameInfo[Stream.Length];

            int b;
            int i = 0;
            while ((b = Stream.ReadByte()) != -1)
            {
                _FrameInfo[i].m_TelecinePattern = (UInt16)ChangeTextPatterMode((Byte)b);
                ++i;
            }
        }

        /// <summary>
        /// A name containing .txt anywhere returns without writing anything; otherwise the file is
        /// created or overwritten.
        /// </summary>
        public void ExportPictureMode(string Filename)
        {
            if (Filename.IndexOf(".txt") != -1)
            {
                return;
            }

            using (FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write))
            {
                ExportPictureMode(fs);
            }
        }

        /// <summary>
        /// Writes exactly FrameCount bytes, one per frame in order, at the stream's current
        /// position, and writes nothing when no frames are loaded. AA to DD become 1 to 5; any
        /// other code, including I, becomes P_MODE_I.
        /// </summary>
        public void ExportPictureMode(Stream Stream)
        {
            int Count = 0;
            while (Count < FrameCount)
            {
                Byte Pmode;
                Int16 Text_Mode = (Int16)_FrameInfo[Count].m_TelecinePattern;
                Pmode = ChangePmodePatterMode(Text_Mode);

                Stream.WriteByte(Pmode);
                ++Count;
            }
        }

        public bool CheckSequentialPattern(int Frame)
        {
            bool bRet = false;

            if (Frame <= 0)
            {
                return bRet;
            }

            Int16 PrePattern = (Int16)_FrameInfo[Frame - 1].m_TelecinePattern;
            Int16 CurPattern = (Int16)_FrameInfo[Frame].m_TelecinePattern;
            switch (CurPattern)
            {
                case AA:
                    if (PrePattern == AA || PrePattern == DD)
                    {
                        bRet = true;
                    }
                    break;
                case BB:
                    if (PrePattern == AA || PrePattern == DD)
                    {
                        bRet = true;
                    }
                    break;
                case BC:
                    if (PrePattern == BB)
                    {
                        bRet = true;
                    }
                    break;
                case CD:
                    if (PrePattern == BC)
                    {
                        bRet = true;
                    }
                    break;
                case DD:
                    if (PrePattern == CD)
                    {
                        bRet = true;
                    }
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Returns whatever the resource manager finds for Name under the current UI culture.
        /// </summary>
        private static string GetMessage(string Name)
        {
            return _resourceManager.GetString(Name);
        }

        /// <summary>
        /// Returns INTERLACE if the line contains INTERLACE, else PROGRESSIVE if it contains
        /// PROGRESS, else 0; matching is case-sensitive.
        /// </summary>
        private Byte ParseFrameStructure(string strLine)
        {
            Byte ret = 0;

            if(strLine.IndexOf(STRING_INTERLACE) != -1)
            {
                ret = INTERLACE;
            }
            else if(strLine.IndexOf(STRING_PROGRESS) != -1)
            {
                ret = PROGRESSIVE;
            }

            return ret;
        }

        /// <summary>
        /// Returns TOP_FIELD for a line containing TF, else BOTTOM_FIELD for one containing BF,
        /// else 0.
        /// </summary>
        private Byte ParseField(string strLine)
        {
            Byte ret = 0;

            if(strLine.IndexOf(STRING_TOP_FIELD) != -1)
            {
                ret = TOP_FIELD;
            }
            else if(strLine.IndexOf(STRING_BOTTOM_FIELD) != -1)
            {
                ret = BOTTOM_FIELD;
            }

            return ret;
        }

        private UInt32 ParsePatternNum(string strLine)
        {
            UInt32 ret = 0;

            if(strLine.IndexOf(STRING_TOP_FIELD) != -1)
            {
                ret = TOP_FIELD;
            }
            else if(strLine.IndexOf(STRING_BOTTOM_FIELD) != -1)
            {
                ret = BOTTOM_FIELD;
            }

            return ret;
        }

        /// <summary>
        /// Skips the first two characters, splits the rest on '/', and reads hours, minutes and
        /// seconds from the first three parts. If the text after the first two characters starts
        /// with 1/2/3, the result is 3 + 3600 + 120 = 3723. Fewer than three parts, or a part that
        /// is not a number, throws.
        /// </summary>
        public UInt32 ParseSecond(string strLine)
        {
            UInt32 Hours;
            UInt32 Minutes;
            UInt32 Seconds;
            string temp_buf;
            char[] delimiterChars = { '/' };
            string[] InfoLine;

            Hours = 0;
            Minutes = 0;
            Seconds = 0;

            temp_buf = strLine.Substring(2);
            InfoLine = temp_buf.Split(delimiterChars);

            Hours = System.Convert.ToUInt32(InfoLine[0]);
            Minutes = System.Convert.ToUInt32(InfoLine[1]);
            Seconds = System.Convert.ToUInt32(InfoLine[2]);

            Seconds = Seconds + (Hours * 60 * 60) + (Minutes * 60);

            return Seconds;
        }

        /// <summary>
        /// Uses the same layout as ParseSecond but returns the fourth '/'-separated part after the
        /// first two characters.
        /// </summary>
        public UInt32 ParseIncrement(string strLine)
        {
            UInt32 ret;
            string temp_buf;
            char[] delimiterChars = { '/' };
            string[] InfoLine;

            ret = 0;

            temp_buf = strLine.Substring(2);
            InfoLine = temp_buf.Split(delimiterChars);

            ret = System.Convert.ToUInt32(InfoLine[3]);

            return ret;
        }

        /// <summary>
        /// Takes the text after the last '/' up to and including the first space; the number parser
        /// accepts the trailing space. For 1/2/3/4/30 followed by a space, after the two leading
        /// characters, Num is the index just past the last '/' and the result is 30. A line with no
        /// space, or one whose first space comes before the last '/', gives a negative length and
        /// throws.
        /// </summary>
        public UInt32 ParseResolution(string strLine)
        {
            UInt32 ret;
            string temp_buf;
            string resol;
            int Num;
            int Loc;

            ret = 0;

            temp_buf = strLine.Substring(2);
            Num = temp_buf.LastIndexOf('/') + 1;
            Loc = temp_buf.IndexOf(" ");

            resol = temp_buf.Substring(Num, Loc - Num + 1);
            ret = System.Convert.ToUInt32(resol);

            return ret;

        }

        /// <summary>
        /// Maps a P-mode byte to its Int16 code; P_MODE_I and any unknown byte give 0, not I.
        /// </summary>
        private Int16 ChangeTextPatterMode(byte p_mode)
        {
            Int16 ret;

            if (p_mode == P_MODE_AA)
            {
                ret = AA;
            }
            else if (p_mode == P_MODE_BB)
            {
                ret = BB;
            }
            else if (p_mode == P_MODE_BC)
            {
                ret = BC;
            }
            else if (p_mode == P_MODE_CD)
            {
                ret = CD;
            }
            else if (p_mode == P_MODE_DD)
            {
                ret = DD;
            }
            else
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Reverses ChangeTextPatterMode for the five pattern codes; I, 0 and any other value give
        /// P_MODE_I.
        /// </summary>
        private Byte ChangePmodePatterMode(Int16 text_mode)
        {
            Byte ret;

            if (text_mode == AA)
            {
                ret = P_MODE_AA;
            }
            else if (text_mode == BB)
            {
                ret = P_MODE_BB;
            }
            else if (text_mode == BC)
            {
                ret = P_MODE_BC;
            }
            else if (text_mode == CD)
            {
                ret = P_MODE_CD;
            }
            else if (text_mode == DD)
            {
                ret = P_MODE_DD;
            }
            else
            {
                ret = P_MODE_I;
            }

            return ret;
        }
    }
}

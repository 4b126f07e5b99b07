/*
 * Holds the per-unit data of a media stream and a status record. MUIUnitInfo keeps timestamps, GOP
 * markers and field flags for one unit. MUIVideoUnitInfo adds the unit's byte size, its offset in
 * the elementary stream, the stream name and a still-picture flag. Both expose public read-only
 * getters and internal underscore-prefixed setters, so code inside the assembly fills a unit and
 * outside callers can only read it. StatusInfo, per its comment, carries a message type, status
 * code, texts and a percentage between the main thread and the work thread, and Clear resets it
 * for reuse.
 */
using System;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace MUI {
	//
    // public class of MUIUnitInfo
	//
	public class MUIUnitInfo
    {
        /// <summary>
        /// Init sets this to -1, so -1 means the internal UnitNo setter has not yet assigned a
        /// number.
        /// </summary>
        private int             m_unitNo;               // units No from 0 to
        private MUIFrameType    m_type;                 // FR_I, FR_P, FR_B etc.
		/// <summary>
		/// The base and extended parts of DTS, and likewise of PTS, are stored separately and
		/// returned as written. Nothing here combines them or checks their range.
		/// </summary>
		private Int64           m_DTS;                  // DTS(PTS base)
		private int             m_DTS_ext;              // DTS(PTS extended)
		private Int64           m_PTS;                  // PTS
		private int             m_PTS_ext;              // PTS(PTS extended)
        private Boolean         m_closedGOP;            // true: closed_GOP <<< for active UNIT:Video
        private Boolean         m_sequenceEnd;          // true:seqence_end_code is detected <<< for active UNIT:Video
        private Boolean         m_beginningOfGop;       // true:the Beginning of GOP <<< for active UNIT:Video
        /// <summary>
        /// TFF and RFF are kept as bytes rather than Booleans, and Init sets both to 0.
        /// </summary>
        private byte            m_TFF;                  // top_field_first
        private byte            m_RFF;                  // repeat_first_field
        /// <summary>
        /// Per the field comments these two flags only carry meaning for H.264 video units. For
        /// other units they keep the false set by Init.
        /// </summary>
        private Boolean         m_ccPrevious;           // cc_previous  <<<H.264 video only
        private Boolean         m_ccCurrent;            // cc_current   <<<H.264 video only


		/// <summary>
		/// Calling Init here means a fresh instance reads as type FR_START with zero timestamps and
		/// all flags false until the assembly fills it.
		/// </summary>
		public MUIUnitInfo()
        {
            this.Init();
        }

        /// <summary>
        /// Every public member of this class is a getter only, so a unit cannot be changed through
        /// the public API once it is handed out.
        /// </summary>
        public MUIFrameType Type
        {
            get { return m_type; }
        }
		public Int64 DTS
        {
            get { return m_DTS; }
        }
		public int DTS_ext
        {
            get { return m_DTS_ext; }
        }
		public long PTS
        {
            get { return m_PTS; }
        }
		public int PTS_ext
        {
            get { return m_PTS_ext; }
        }
        public Boolean ClosedGOP
        {
            get { return m_closedGOP; }
        }
        public Boolean SequenceEnd
        {
            get { return m_sequenceEnd; }
        }
        public Boolean BeginningOfGop
        {
            get { return m_beginningOfGop; }
        }
        public byte TFF
        {
            get { return m_TFF; }
        }
        public byte RFF
        {
            get { return m_RFF; }
        }
        public Boolean ccPrevious
        {
            get { return m_ccPrevious; }
        }
        public Boolean ccCurrent
        {
            get { return m_ccCurrent; }
        }

        /// <summary>
        /// UnitNo is the only member with both an internal getter and setter. The other fields
        /// split into a public getter and a separate internal setter whose name starts with an
        /// underscore.
        /// </summary>
        internal int UnitNo
        {
            set { m_unitNo = value; }
            get { return m_unitNo; }
        }
        /// <summary>
        /// These setters store the value as given, with no validation, so callers inside the
        /// assembly are responsible for consistent values.
        /// </summary>
        internal MUIFrameType _Type
        {
            set { m_type = value; }
        }
		internal Int64 _DTS
        {
            set { m_DTS = value; }
        }
		internal int _DTS_ext
        {
            set { m_DTS_ext = value; }
        }
		internal Int64 _PTS
        {
            set { m_PTS = value; }
        }
		internal int _PTS_ext
        {
            set { m_PTS_ext = value; }
        }
        internal Boolean _ClosedGOP
        {
            set { m_closedGOP = value; }
        }
        internal Boolean _SequenceEnd
        {
            set { m_sequenceEnd = value; }
        }
        internal Boolean _BeginningOfGop
        {
            set { m_beginningOfGop = value; }
        }
        internal byte _TFF
        {
            set { m_TFF = value; }
        }
        internal byte _RFF
        {
            set { m_RFF = value; }
        }
        internal Boolean _ccPrevious
        {
            set { m_ccPrevious = value; }
        }
        internal Boolean _ccCurrent
        {
            set { m_ccCurrent = value; }
        }


		// メンバ変数初期化用メソッド
		private void Init()
        {
            // Init runs only from the constructor and sets each field of this class to its
            // starting value.
            m_unitNo = -1;
			// FR_START as the initial frame type marks a unit whose real frame type has not been
			// set yet.
			m_type = MUIFrameType.FR_START;
			m_DTS = 0;
			m_DTS_ext = 0;
			m_PTS = 0;
			m_PTS_ext = 0;
            m_closedGOP = false;
            m_sequenceEnd = false;
            m_beginningOfGop = false;
            m_TFF = 0;
            m_RFF = 0;
            m_ccPrevious = false;
            m_ccCurrent = false;


        }


    }



	//
    // public class of MUIVideoUnitInfo
	//
	public class MUIVideoUnitInfo
    {
        /// <summary>
        /// As the comment says, numbering may run over all units or over the units of one es type
        /// only. The field itself does not record which scheme was used.
        /// </summary>
        private int             m_unitNo;               // unit number: [0 to total Units -1] or [0 to (totalUnit -1)of the same es type]
        private MUIFrameType    m_type;                 // frame type of this unit (MUIFrameType.FR_I, MUIFrameType.FR_P, MUIFrameType.FR_B, etc.)
		private Int32           m_size;                 // size [bytes] of this unit
		/// <summary>
		/// The offset is 64-bit while the size is a 32-bit Int32. A single unit's size is therefore
		/// limited to Int32 range, but offsets past that range still fit.
		/// </summary>
		private Int64           m_offsetInFile;         // byte offset of this unit from the beginning of the video es
        private String          m_esName;               // es name ("video-0", "aac-0", "ac3-0", etc.)
		private Int64           m_DTS;                  // DTS(PTS base)
		private int             m_DTS_ext;              // DTS(PTS extended)
		private Int64           m_PTS;                  // PTS
		private int             m_PTS_ext;              // PTS(PTS extended)
        private Boolean         m_closedGOP;            // true: closed_GOP <<< for active UNIT:Video
        private Boolean         m_sequenceEnd;          // true:seqence_end_code is detected <<< for active UNIT:Video
        private Boolean         m_beginningOfGop;       // true:the Beginning of GOP <<< for active UNIT:Video
        /// <summary>
        /// This flag exists only in the video variant and is set through the internal _stillFlag
        /// setter.
        /// </summary>
        private Boolean m_stillFlag;            // still_picturn_flag
        private byte            m_TFF;                  // top_field_first
        private byte            m_RFF;                  // repeat_first_field
        private Boolean         m_ccPrevious;           // cc_previoous <<<H.264 video only
        private Boolean         m_ccCurrent;            // cc_current <<<H.264 video only

        
        /// <summary>
        /// As in MUIUnitInfo, the constructor delegates to Init, so new instances start with unit
        /// number -1, type FR_START, zero size and offset, and zero timestamps.
        /// </summary>
        public MUIVideoUnitInfo()
        {
            this.Init();
        }

        public MUIFrameType Type
        {
            get { return m_type; }
        }
        public int Size
        {
            get { return m_size; }
        }
        public long OffsetInFile
        {
            get { return m_offsetInFile; }
        }
        public String ESName
        {
            get { return m_esName; }
        }
		public Int64 DTS
        {
            get { return m_DTS; }
        }
		public int DTS_ext
        {
            get { return m_DTS_ext; }
        }
		public long PTS
        {
            get { return m_PTS; }
        }
		public int PTS_ext
        {
            get { return m_PTS_ext; }
        }
        public Boolean ClosedGOP
        {
            get { return m_closedGOP; }
        }
        public Boolean SequenceEnd
        {
            get { return m_sequenceEnd; }
        }
        public Boolean BeginningOfGop
        {
            get { return m_beginningOfGop; }
        }
        public Boolean StillFlag
        {
            get { return m_stillFlag; }
        }
        public byte TFF
        {
            get { return m_TFF; }
        }
        public byte RFF
        {
            get { return m_RFF; }
        }
        public Boolean ccPrevious
        {
            get { return m_ccPrevious; }
        }
        public Boolean ccCurrent
        {
            get { return m_ccCurrent; }
        }


        /// <summary>
        /// This follows the same pattern as MUIUnitInfo: an internal get/set for UnitNo, and
        /// underscore setters that only the assembly can call.
        /// </summary>
        internal int UnitNo
        {
            set { m_unitNo = value; }
            get { return m_unitNo; }
        }
        internal MUIFrameType _Type
        {
            set { m_type = value; }
        }
        internal int _Size
        {
            set { m_size = value; }
        }
        internal Int64 _OffsetInFile
        {
            set { m_offsetInFile = value; }
        }
        internal String _ESName
        {
            set { m_esName = value; }
        }
		internal Int64 _DTS
        {
            set { m_DTS = value; }
        }
		internal int _DTS_ext
        {
            set { m_DTS_ext = value; }
        }
		internal Int64 _PTS
        {
            set { m_PTS = value; }
        }
		internal int _PTS_ext
        {
            set { m_PTS_ext = value; }
        }
        internal Boolean _ClosedGOP
        {
            set { m_closedGOP = value; }
        }
        internal Boolean _SequenceEnd
        {
            set { m_sequenceEnd = value; }
        }
        internal Boolean _BeginningOfGop
        {
            set { m_beginningOfGop = value; }
        }
        internal Boolean _stillFlag
        {
            set { m_stillFlag = value; }
        }
        internal byte _TFF
        {
            set { m_TFF = value; }
        }
        internal byte _RFF
        {
            set { m_RFF = value; }
        }
        internal Boolean _ccPrevious
        {
            set { m_ccPrevious = value; }
        }
        internal Boolean _ccCurrent
        {
            set { m_ccCurrent = value; }
        }


		// メンバ変数初期化用メソッド
		private void Init()
        {
            // Init runs only from the constructor. It assigns the fields listed below; any field
            // not listed keeps the C# default for its type.
            m_unitNo = -1;
			m_type = MUIFrameType.FR_START;
			m_size = 0;
			m_offsetInFile = 0;
			m_esName = "";
			m_DTS = 0;
			m_DTS_ext = 0;
			m_PTS = 0;
			m_PTS_ext = 0;
            m_closedGOP = false;
            m_sequenceEnd = false;
            m_stillFlag = false;
            m_TFF = 0;
            m_RFF = 0;
            m_ccPrevious = false;
            m_ccCurrent = false;
        }
    }



	//
    // internal class of StatusInfo (passed between main thread and work-thraed)
    //
    internal class StatusInfo
    {
        /// <summary>
        /// StatusInfo uses public fields instead of properties, so either side of the thread
        /// handoff can write them directly.
        /// </summary>
        public MUIMessageType MsgType;
        public MUIStatusCode  StatusNum;
        public String pMsgStr;
        public String pFileName;
        public float Perc;

        /// <summary>
        /// The constructor calls Clear, so a new record and a cleared record start from identical
        /// values.
        /// </summary>
        public StatusInfo()
        {
            this.Clear();
        }
        /// <summary>
        /// Clear returns the record to a STATUS message with S_DONE, empty texts and 0 percent, so
        /// one instance can be reused for the next status report.
        /// </summary>
        public void Clear()
        {
            MsgType = MUIMessageType.STATUS;
            StatusNum = MUIStatusCode.S_DONE;
            pMsgStr = "";
            pFileName = "";
            // Perc is a float with no range enforced here, so whoever sets it decides what scale
            // it uses.
            Perc = 0;
        }
    }








} // end of namespace MUI

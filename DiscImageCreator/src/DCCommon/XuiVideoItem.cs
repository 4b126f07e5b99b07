/*
 * Extends the base frame item with the per-picture values a video frame carries. These are GOP and
 * sequence-end flags, the encoding-order frame number, field order and repeat flags, a display
 * frame range, offsets, extension values, picture-structure values and an attached caption data
 * record.
 */
namespace DiscImageCreator.DCCommon
{
    public class XuiVideoItem : XuiBaseItem
    {
        /// <summary>
        /// Closed GOPのときに、TSのdiscontinuity_field をたてるフラグ
        /// </summary>
        public byte _bSeqEndCodeFlag;

        /// <summary>
        /// closed_gop
        /// </summary>
        public byte _bClosedGOP;
        /// <summary>
        /// broken_link
        /// </summary>
        public byte _bBeginGOP;

        public byte _reserved2;

        /// <summary>
        /// フレーム番号（ヘッダから読み取れるフレームナンバー）（符号化順）
        /// </summary>
        public uint _nEncFrame;
        public byte _cTFF;
        public byte _cRFF;
        public uint _nTemporalRef;
        public uint _dDispFr;
        public uint _dDispEndFr;
        public long _64StartOffset;
        public uint _nIndex;
        public int _nInt01;
        public int _nInt02;
        public int _nInt03;
        public int _nInt04;
        public uint _nDelAtStart;
        public uint _nDelAtEnd;
        public uint _nDTSExt;
        public uint _nPTSExt;
        public uint _cPictStruct;
        public uint _cPictStruct2;

        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a CcData.
        /// </summary>
        public CcData ccData;
    }
}

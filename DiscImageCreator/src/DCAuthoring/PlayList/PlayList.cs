/*
 * Defines the playlist object model that PlayListWriter reads. A PlayList holds PlayItems and
 * SubPaths. Each PlayItem carries its timing, a UO mask table, optional multi-angle entries and an
 * STN table of streams. Each stream pairs a Stream_entry, whose subclass says where the stream is
 * found, with a Stream_attributes subclass that describes its coding. The classes only hold fields
 * and do no validation, so the writer relies on arrays being non-null and on the counts and
 * indexes noted below.
 */
namespace DiscImageCreator.DCAuthoring.PlayList
{
    public class PlayList
    {
        public PlayItem[] playItem;
        public SubPath[] subPath;
    }

    public class PlayItem
    {
        public string clip_Information_file_name;
        public bool is_multi_angle;
        public byte connection_condition;
        public byte ref_to_STC_id;
        public uint IN_time;
        public uint OUT_time;
        public UO_mask_table uo_mask_table;
        public bool PlayItem_random_access_flag;
        public byte still_mode;
        public ushort still_time;
        public Multi_clip_entries multi_clip_entries;
        public STN_table stn_table;
    }

    public class STN_table
    {
        /// <summary>
        /// These two counts decide how many PG/textST streams the writer emits, not
        /// pg_textST_stream.Length, so pg_textST_stream must hold at least their sum.
        /// </summary>
        public byte number_of_PiP_PG_textST_stream_entries;
        public byte number_of_PG_textST_stream_entries_plus;
        public Base_stream[] primary_video_stream;
        public Base_stream[] primary_audio_stream;
        public Base_stream[] pg_textST_stream;
        public Base_stream[] ig_stream;
        public Secondary_video_stream[] secondary_video_stream;
        public Secondary_audio_stream[] secondary_audio_stream;
    }

    public class Multi_clip_entries
    {
        public bool is_different_audios;
        public bool is_seamless_angle_change;
        public Angle[] angle;
        public bool is_different_secondary_video;
    }

    public class Angle
    {
        public string clip_Information_file_name;
        public byte ref_to_STC_id;
    }

    /// <summary>
    /// type is the tag the writer branches on. Each subclass returns its own fixed value, 1, 2 or
    /// 3, matching its class name, and the writer casts by that value.
    /// </summary>
    public abstract class Stream_entry
    {
        public abstract byte type { get; }
    }

    public class Stream_entry_1 : Stream_entry
    {
        /// <summary>
        /// Defaults to 0x1011 unless the constructor taking stream_PID sets it.
        /// </summary>
        public ushort ref_to_stream_PID_of_mainClip = 0x1011;

        public override byte type
        {
            get { return 0x01; }
        }

        public Stream_entry_1()
        { }

        public Stream_entry_1(ushort stream_PID)
        {
            ref_to_stream_PID_of_mainClip = stream_PID;
        }
    }

    public class Stream_entry_2 : Stream_entry
    {
        public byte ref_to_SubPath_id;
        public byte ref_to_SubClip_entry_id;
        public ushort ref_to_stream_PID_of_subClip = 0x1011;

        public override byte type
        {
            get { return 0x02; }
        }
    }
    
    public class Stream_entry_3 : Stream_entry
    {
        public byte ref_to_SubPath_id;
        public ushort ref_to_stream_PID_of_mainClip = 0x1011;

        public override byte type
        {
            get { return 0x03; }
        }
    }

    public class Stream_attributes
    {
        public byte stream_coding_type;
    }

    public class Stream_attributes_TextSt : Stream_attributes
    {
        public byte character_code;
        public string textSt_language_code;
    }

    public class Stream_attributes_IG : Stream_attributes
    {
        public string IG_language_code;
    }

    public class Stream_attributes_PG : Stream_attributes
    {
        public string PG_language_code;
    }

    public class Stream_attributes_Audio : Stream_attributes
    {
        public byte audio_presentation_type;
        public byte sampling_frequency;
        public string audio_language_code;
    }

    public class Stream_attributes_Video : Stream_attributes
    {
        public byte video_format;
        public byte frame_rate;
    }

    public class SubPath
    {

    }

    public class Base_stream
    {
        public Stream_entry stream_entry;
        public Stream_attributes stream_attributes;
    }

    public class Secondary_audio_stream : Base_stream
    {
        /// <summary>
        /// One byte per primary audio stream id that this stream can combine with, written as a
        /// count followed by one ref element per byte.
        /// </summary>
        public byte[] primary_audio_stream_id_ref;
    }

    public class Secondary_video_stream : Base_stream
    {
        public byte[] secondary_audio_stream_id_ref;
        public byte[] pip_PG_textST_stream_id_ref;
    }
}

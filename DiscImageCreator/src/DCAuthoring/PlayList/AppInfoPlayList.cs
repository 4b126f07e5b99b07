/*
 * Holds the playlist-wide settings that WriteAppInfoPlayList writes; playback_count is written
 * only for playback types 0x02 and 0x03.
 */
namespace DiscImageCreator.DCAuthoring.PlayList
{
    public class AppInfoPlayList
    {
        public byte playList_playback_type;
        public ushort playback_count;
        public UO_mask_table uo_mask_table;
        public bool playList_random_access_flag;
        public bool audio_mix_app_flag;
        public bool lossless_may_bypass_mixer_flag;
    }
}

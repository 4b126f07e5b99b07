namespace CaptureMain
{
    /// <summary>
    /// Deck command states (what m_nVTR_Status holds after a command) and the bits of the deck
    /// status word that RMGetVTRStatus returns.
    /// </summary>
    public enum tagVTR_STATUS : long
    {
        // Command states, the same numbers as Form_CaptureMain.VTR_STOP ... VTR_JUMP.
        Stop_Command = 0,
        Play_Command = 1,
        FF_Command = 2,
        Capture_Command = 8,
        // Status word: no status at all (a device without a deck answers only this).
        VTC_STATUS_NONE = 0,
        VTC_STATUS_PLAY = 0x4,
        VTC_STATUS_TAPE_END = 0x4000,
        // Set while the deck is in standby (drum running, ready to edit); clear when standby is off.
        VTC_STATUS_DEW_ERROR = 0x8000,
        VTC_STATUS_DRUM_ERROR = 0x10000,
        VTR_STATUS_ERROR = 0xf0000000
    }

    /// <summary>Audio of a capture: none, in the video file, or a separate audio file.</summary>
    public enum tagAudioCaptureMode
    {
        WAV_AUDIO_CAPTURE_MODE_NO_AUDIO = 0,
        WAV_AUDIO_CAPTURE_MODE_EMBEDDED_AUDIO = 1,
        WAV_AUDIO_CAPTURE_MODE_INDEP_AUDIO = 2
    }

    /// <summary>
    /// Video formats in CommonCapture.VideoFormatData order; each drop-frame value is its
    /// non-drop value + 1. The capture card formats are 0 to 10 (8/9 = SD 59.94i).
    /// </summary>
    public enum tagVIDEO_FORMAT
    {
        NTSC_525i = 8,
        NTSC_525iDF = 9,
        W_NTSC_525i = 11,
        W_NTSC_525iDF = 12,
        NTSC_525iF = 14,
        NTSC_525iDFF = 15
    }

    public enum tagCONTROL_INFO
    {
        // Recent project files kept in CaptureSetup.xml (SetupFile1 to SetupFile5).
        MAX_SETUP_FILE = 5
    }

    /// <summary>Device types: eDEFAULT is the board without deck control, which reports no deck status.</summary>
    public class COMMONCTRLLIB_DEVICE_TYPE
    {
        public const int eDEFAULT = 4;
    }

    public partial class Form_CaptureMain
    {
        // m_nCaptureStatus while a batch capture runs and while a capture now runs.
        public const int CAPTURE_ON = 1;
        public const int CAPTURE_STANDBY = 2;
        public const int CAPTURE_MODE_BATCH = 0;
        public const int CAPTURE_MODE_NOW = 1;
        public const int VTR_STOP = 0;
        public const int VTR_PLAY = 1;
        public const int VTR_REWIND = 2;
        public const int VTR_PAUSE = 3;
        public const int VTR_PLAYSPEED = 4;
        public const int VTR_JUMP = 5;
        public const int SELECT_DEVICE_NOVTR = 4;
        // 16:9, whose format names end in five characters "/16:9"; 4:3 is 2.
        public const int ASPECT_RATIO_GENERAL = 3;
        // Status ticks an idle deck waits before its drop-frame mode is checked.
        public const int NSETDROPTAPECHECK = 3;
    }
}

// Stand-in for the enums of the CDCHEUnifiedDecodersLib decoder COM library (decoder status,
// rendering devices, vendor modes, image-composer source settings). The library is spelled
// two ways by its callers; each older name is an alias of the newer one with the same value.
namespace CDCHEUnifiedDecodersLib
{
    public enum CDCDecStatusEnum
    {
        Stop = 0,
        Play = 1,
        Pause = 2,
        Wait = 3,
        Jump = 4,
        PLAYER_STATUS_PLAY = Play
    }

    /// <summary>How the decoder output is assembled: a window alone, or a window and a board.</summary>
    public enum CDCDecAssembleDeviceEnum
    {
        DEC_WINDOW = 0,
        DEC_BOARD = 1,
        ASSEMBLED_AV = DEC_WINDOW,
        ASSEMBLED_AV_VO = DEC_BOARD
    }

    public enum CDCDecDeviceEnum
    {
        DEC_DEV_TYPE_NONE = 0,
        DEC_DEV_TYPE_WINDOW = 1,
        DEC_DEV_TYPE_SDI = 2
    }

    public enum CDCVenderSpecEnum
    {
        VENDER_SPECIFIC_GV_1394_KA = 1,
        VENDER_SPECIFIC_GV_IP = 2,
        DEC_DECKLINK = 3,
        DEC_KONA2 = 4
    }

    public enum CDCDecPlayDirectionEnum
    {
        DEC_DIRECTION_FORWARD = 0,
        DEC_DIRECTION_BACKWARD = 1
    }

    public enum CDCDecRestartEnum
    {
        RESTART_REQUEST_DEC_AND_OSD = 1
    }

    public enum CDCImgSrcCodecTypeEnum
    {
        CODEC_TYPE_NONE = 0,
        CODEC_TYPE_MPEG2 = 1,
        CODEC_TYPE_MPEG4 = 2
    }

    public enum CDCImgSrcFrameRateEnum
    {
        Default = 0,
        FRAME_RATE_2398 = 1,
        FRAME_RATE_24 = 2,
        FRAME_RATE_25 = 3,
        FRAME_RATE_2997 = 4,
        FRAME_RATE_30 = 5,
        FRAME_RATE_50 = 6,
        FRAME_RATE_5994 = 7,
        FRAME_RATE_60 = 8
    }

    public enum CDCImgSrcAspectRatioEnum
    {
        Default = 0,
        ASPECT_RATIO_4_3 = 1,
        ASPECT_RATIO_16_9 = 2
    }
}

// Stand-in for the image-composer source types of the CDCHEUnifiedDecodersLib COM library (the
// composer source with its device, content and output attributes, the multi-source clip lists
// and their video clips). Plain: it keeps what its callers set; SerializedData gives the whole
// task as one object for the image composer to register.
using System.Collections.Generic;

namespace CDCHEUnifiedDecodersLib
{
    /// <summary>
    /// Plain holders for video clips, clip lists and the composer's device and content attributes.
    /// A composer source builds its device, content and two clip lists (Source and Decode) once and
    /// hands out the same instances on every get, so callers fill them in place. A clip list
    /// creates clips without keeping them; only Add puts a clip in the list, and Item indexes the
    /// list in the order clips were added.
    /// </summary>
    public interface ICDCDecVideoClip
    {
        string SourceName { get; set; }
        long ClipStartPos { get; set; }
        long SourceStartPos { get; set; }
        long SourceStopPos { get; set; }
    }

    public class CDCDecVideoClipClass : ICDCDecVideoClip
    {
        public string SourceName { get; set; }
        public long ClipStartPos { get; set; }
        public long SourceStartPos { get; set; }
        public long SourceStopPos { get; set; }
    }

    public interface ICDCDecMultiSource
    {
        ICDCDecVideoClip CreateVideoClip();
        void Add(ICDCDecVideoClip clip);
        int Count { get; }
    }

    /// <summary>The coclass interface of a multi-source (a list of video clips).</summary>
    public interface CDCDecMultiSource : ICDCDecMultiSource
    {
    }

    public class CDCDecMultiSourceClass : CDCDecMultiSource
    {
        private readonly List<ICDCDecVideoClip> m_Clips = new List<ICDCDecVideoClip>();

        public ICDCDecVideoClip CreateVideoClip()
        {
            return new CDCDecVideoClipClass();
        }

        public void Add(ICDCDecVideoClip clip)
        {
            m_Clips.Add(clip);
        }

        public int Count
        {
            get { return m_Clips.Count; }
        }

        public ICDCDecVideoClip Item(int index)
        {
            return m_Clips[index];
        }
    }

    public interface ICDCImgComposerDevice
    {
        CDCVenderSpecEnum VenderSpecific { get; set; }
    }

    public class CDCImgComposerDeviceClass : ICDCImgComposerDevice
    {
        public CDCVenderSpecEnum VenderSpecific { get; set; }
    }

    public interface ICDCImgComposerContent
    {
        string ContentName { get; set; }
        string ClipTimeCodeStart { get; set; }
        string ClipTimeCodeStop { get; set; }
        bool TimeCodeDropFrame { get; set; }
        int VideoBlock { get; set; }
        int AngleUnit { get; set; }
        int PPNTSCCropLine { get; set; }
        CDCImgSrcCodecTypeEnum CodecType { get; set; }
        CDCImgSrcFrameRateEnum FrameRate { get; set; }
        CDCImgSrcAspectRatioEnum AspectRatio { get; set; }
    }

    public class CDCImgComposerContentClass : ICDCImgComposerContent
    {
        public string ContentName { get; set; }
        public string ClipTimeCodeStart { get; set; }
        public string ClipTimeCodeStop { get; set; }
        public bool TimeCodeDropFrame { get; set; }
        public int VideoBlock { get; set; }
        public int AngleUnit { get; set; }
        public int PPNTSCCropLine { get; set; }
        public CDCImgSrcCodecTypeEnum CodecType { get; set; }
        public CDCImgSrcFrameRateEnum FrameRate { get; set; }
        public CDCImgSrcAspectRatioEnum AspectRatio { get; set; }
    }

    public interface ICDCImgComposerSource
    {
        ICDCImgComposerDevice DeviceAttribute { get; }
        CDCDecMultiSource Source { get; }
        CDCDecMultiSource Decode { get; }
        long DecodeStartFrame { get; set; }
        long DecodeStopFrame { get; set; }
        ICDCImgComposerContent ContentAttribute { get; }
        string OutputName { get; set; }
        object SerializedData { get; }
    }

    /// <summary>The coclass interface of a composer source (one Visual View task).</summary>
    public interface CDCImgComposerSource : ICDCImgComposerSource
    {
    }

    public class CDCImgComposerSourceClass : CDCImgComposerSource
    {
        private readonly CDCImgComposerDeviceClass m_Device = new CDCImgComposerDeviceClass();
        private readonly CDCDecMultiSourceClass m_Source = new CDCDecMultiSourceClass();
        private readonly CDCDecMultiSourceClass m_Decode = new CDCDecMultiSourceClass();
        private readonly CDCImgComposerContentClass m_Content = new CDCImgComposerContentClass();

        public ICDCImgComposerDevice DeviceAttribute { get { return m_Device; } }
        public CDCDecMultiSource Source { get { return m_Source; } }
        public CDCDecMultiSource Decode { get { return m_Decode; } }
        public long DecodeStartFrame { get; set; }
        public long DecodeStopFrame { get; set; }
        public ICDCImgComposerContent ContentAttribute { get { return m_Content; } }
        public string OutputName { get; set; }

        /// <summary>The task as the composer receives it: this source itself.</summary>
        public object SerializedData
        {
            get { return this; }
        }
    }
}

// Stand-in for the decoder of the CDCHEUnifiedDecodersLib COM library (CDCDecoderClass, its
// preview interface and its rendering devices). Plain: no picture is decoded; it keeps the state
// its callers set and read back (loaded file, position, play status, devices).
using System;

namespace CDCHEUnifiedDecodersLib
{
    public interface ICDCDecPreview
    {
        IntPtr OwnerHandle { get; set; }
        void SetWindowPosition(int x, int y, int width, int height);
    }

    /// <summary>An external output device that the decoder found.</summary>
    public class CDCDecExternalDevice
    {
        public CDCDecDeviceEnum Device { get; set; }
    }

    /// <summary>The external devices found; this machine has none.</summary>
    public class CDCDecExternalDevices
    {
        private readonly System.Collections.Generic.List<CDCDecExternalDevice> m_Devices = new System.Collections.Generic.List<CDCDecExternalDevice>();

        public int Count()
        {
            return m_Devices.Count;
        }

        public CDCDecExternalDevice Item(int index)
        {
            return m_Devices[index];
        }
    }

    public class CDCDecRenderingDevice
    {
        public CDCDecRenderingDevice()
        {
            Master = CDCDecDeviceEnum.DEC_DEV_TYPE_WINDOW;
            Slave = CDCDecDeviceEnum.DEC_DEV_TYPE_NONE;
            ExternalDevices = new CDCDecExternalDevices();
        }

        public CDCDecDeviceEnum Master { get; set; }
        public CDCDecDeviceEnum Slave { get; set; }
        public CDCVenderSpecEnum VenderSpecific { get; set; }
        public CDCDecExternalDevices ExternalDevices { get; private set; }
        public CDCDecAssembleDeviceEnum IsAssembledDevices { get; private set; }
        public bool ForceSDIFieldMode { get; set; }

        public void AssembleDevices(CDCDecAssembleDeviceEnum mode)
        {
            IsAssembledDevices = mode;
        }
    }

    public class CDCDecoderClass : ICDCDecPreview
    {
        public CDCDecoderClass()
        {
            RenderingDevice = new CDCDecRenderingDevice();
            Status = CDCDecStatusEnum.Stop;
        }

        public IntPtr OwnerHandle { get; set; }

        /// <summary>No picture is drawn, so the preview's place is not kept.</summary>
        public void SetWindowPosition(int x, int y, int width, int height)
        {
        }

        public CDCDecRenderingDevice RenderingDevice { get; private set; }

        public int Position { get; set; }
        public CDCDecStatusEnum Status { get; private set; }

        /// <summary>Loads a stream file; a loaded file starts paused at frame 0.</summary>
        public void Load(string fileName)
        {
            Position = 0;
            Status = CDCDecStatusEnum.Pause;
        }

        public void PlayDirect(CDCDecPlayDirectionEnum direction)
        {
            Status = CDCDecStatusEnum.Play;
        }

        public void Pause()
        {
            Status = CDCDecStatusEnum.Pause;
        }

        public void Restart(CDCDecRestartEnum request)
        {
        }
    }
}

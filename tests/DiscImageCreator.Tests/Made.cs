using System;
using System.IO;
using System.Threading;
using DiscImageCreator;
using TestShared;

namespace DiscImageCreator.Tests
{
    /// <summary>Inputs made for the tests: a folder, a small AVC stream, a WAV; and a DICManager run.</summary>
    static class Made
    {
        public static string Dir()
        {
            return TempDirs.Make("dic_");
        }

        /// <summary>An AVC elementary stream of the given number of pictures (delimiter + IDR slice each).</summary>
        public static string Avc(string dir, int pictures)
        {
            string path = Path.Combine(dir, "video.264");
            using (FileStream fs = File.Create(path))
            {
                for (int i = 0; i < pictures; i++)
                {
                    fs.Write(new byte[] { 0, 0, 0, 1, 0x09, 0x10, 0, 0, 0, 1, 0x65, 0x88, 0x84, 0x21, 0xA0 }, 0, 15);
                }
            }
            return path;
        }

        /// <summary>The 44-byte WAV header followed by dataBytes of silence.</summary>
        public static byte[] Wav(ushort tag, ushort channels, uint rate, ushort bits, int dataBytes)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(0x46464952u); w.Write((uint)(36 + dataBytes)); w.Write(0x45564157u); w.Write(0x20746D66u); w.Write(16u);
                w.Write(tag); w.Write(channels); w.Write(rate); w.Write(rate * channels * bits / 8u); w.Write((ushort)(channels * bits / 8)); w.Write(bits);
                w.Write(0x61746164u); w.Write((uint)dataBytes); w.Write(new byte[dataBytes]);
                w.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>A parsed 48 kHz 16-bit stereo WAV of one second.</summary>
        public static DICLPCMData Lpcm(string dir, string name)
        {
            DICLPCMData audio = new DICLPCMData();
            audio.strm_path = Path.Combine(dir, name);
            File.WriteAllBytes(audio.strm_path, Wav(1, 2, 48000, 16, 192000));
            audio.ves_path = audio.strm_path + ".ves";
            audio.Parse();
            return audio;
        }

        public static DICMpeg4Data Video(string dir, int pictures)
        {
            DICMpeg4Data video = new DICMpeg4Data();
            video.frame_rate = DICVideoData.FRAME_RATE.FR_2997;
            video.video_format = DICVideoData.VIDEO_FORMAT.FMT_1080i;
            video.aspect_ratio = DICVideoData.ASPECT_RATIO.AR_16_9;
            video.strm_path = Avc(dir, pictures);
            video.ves_path = video.strm_path + ".ves";
            return video;
        }

        /// <summary>Runs the project and polls its status until it ends (done, cancelled or failed).</summary>
        public static DICManager.DIC_STATUS Run(DICProject proj)
        {
            DICManager manager = new DICManager();
            DICManager.DIC_STATUS status = new DICManager.DIC_STATUS();
            manager.Start(proj);
            for (int i = 0; i < 600; i++)
            {
                manager.GetStatus(ref status);
                if (status.err_code != DIC_RC.S_OK || status.proc == DICManager.DIC_PROC.DONE) break;
                Thread.Sleep(50);
            }
            return status;
        }
    }
}

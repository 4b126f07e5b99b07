/*
 * Tests Pulldown against a frame-info file built on disk with BinaryWriter. WriteFrameInfo writes
 * a header whose record count can differ from the records that follow. Load reads the file for a
 * requested number of frames. The picture modes are then read, updated, exported one byte per mode
 * and imported back. xUnit makes a new instance per test, so each test writes its own temporary
 * file, which Dispose deletes.
 */
using System;
using System.IO;
using Xunit;

namespace CommonCtrlLib.Tests
{
    /// <summary>The pulldown frame-info file (a 32-byte header, then 32-byte records), its picture modes
    /// and the messages of its errors (resource Pulldown.Pulldown).</summary>
    public class PulldownTests : IDisposable
    {
        private readonly string m_file = Path.GetTempFileName();
        public void Dispose() { File.Delete(m_file); }

        /// <summary>A frame-info file whose header counts headerRecords; each record covers 2 frames.</summary>
        private void WriteFrameInfo(int headerRecords, params ushort[] patterns)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(m_file)))
            {
                w.Write((byte)'P'); w.Write((byte)'D'); w.Write((ushort)32);
                // The header fields add up to 32 bytes: two signature bytes, the ushort 32, five
                // uints and a closing ulong. The third uint is the record count, which the tests
                // set apart from the number of records actually written.
                w.Write(1U); w.Write(5U); w.Write((uint)headerRecords); w.Write(1001U); w.Write(30000U); w.Write(0UL);
                for (int i = 0; i < patterns.Length; i++)
                {
                    // Each record is also 32 bytes: a uint, two ushorts (INTERLACE, then the
                    // picture mode under test), four uints and a ulong.
                    w.Write((uint)i); w.Write((ushort)Pulldown.INTERLACE); w.Write(patterns[i]); w.Write(2U);
                    w.Write(0U); w.Write((uint)i); w.Write(30000U); w.Write(0UL);
                }
            }
        }

        [Fact]
        public void LoadsTheFrameInfoAndExportsItsPictureModes()
        {
            // Five records at two frames each give the 10 frames Load is asked for. The run AA,
            // BB, BC, CD, DD passes CheckSequentialPattern up to index 4.
            WriteFrameInfo(5, (ushort)Pulldown.AA, (ushort)Pulldown.BB, (ushort)Pulldown.BC, (ushort)Pulldown.CD, (ushort)Pulldown.DD);
            Pulldown pulldown = new Pulldown();
            pulldown.Load(m_file, 10, Pulldown.enumFileType.TYPE_FRAME_INFO);
            // FrameCount follows the five records, not the ten frames asked for.
            Assert.Equal(5, pulldown.FrameCount);
            Assert.Equal(1001U, pulldown._FrameInfoHeader[0].m_Resolution);
            Assert.Equal(10, pulldown._FrameInfoBin.Length);
            Assert.Equal(Pulldown.BC, pulldown.GetPictureMode(2));
            Assert.True(pulldown.CheckSequentialPattern(4));

            // Level 3 rewrites modes 1 to 4 from BB, BC, CD, DD to BC, CD, DD, AA, and leaves mode
            // 0 as AA.
            pulldown.UpdatePictureMode(1, 4, Pulldown.enumLevel.PULLDOWN_LEVEL_3);
            Assert.Equal(new short[] { Pulldown.AA, Pulldown.BC, Pulldown.CD, Pulldown.DD, Pulldown.AA }, pulldown.GetPictureModeArray(0, 4));
            MemoryStream pmode = new MemoryStream();
            pulldown.ExportPictureMode(pmode);
            // The export holds one byte per mode in array order, so AA comes out as 1 and BC as 3.
            Assert.Equal(new byte[] { 1, 3, 4, 5, 1 }, pmode.ToArray());
            Pulldown imported = new Pulldown();
            imported.ImportPictureMode(new MemoryStream(pmode.ToArray()));
            // Importing the exported bytes into a fresh Pulldown must give the same whole mode
            // array.
            Assert.Equal(pulldown.GetPictureModeArray(), imported.GetPictureModeArray());
        }

        [Fact]
        public void ErrorsCarryTheirMessages()
        {
            WriteFrameInfo(2, (ushort)Pulldown.AA, (ushort)Pulldown.BB);
            Pulldown pulldown = new Pulldown();
            // The header counts 2 records, which cover 4 frames, so asking for 5 throws.
            ArgumentOutOfRangeException e = Assert.Throws<ArgumentOutOfRangeException>(() => pulldown.Load(m_file, 5, Pulldown.enumFileType.TYPE_FRAME_INFO));
            Assert.StartsWith("The file holds fewer frames than its header counts.", e.Message);

            // Asking for 4 frames fits the 2 counted records, which leaves a loaded Pulldown for
            // the range checks below.
            pulldown.Load(m_file, 4, Pulldown.enumFileType.TYPE_FRAME_INFO);
            e = Assert.Throws<ArgumentOutOfRangeException>(() => pulldown.SetPictureMode(-1, Pulldown.AA));
            Assert.StartsWith("The frame is outside the pulldown data.", e.Message);
            e = Assert.Throws<ArgumentOutOfRangeException>(() => Pulldown.GetPulldownLevelPattern((Pulldown.enumLevel)8));
            Assert.StartsWith("Unknown pulldown level.", e.Message);

            WriteFrameInfo(3, (ushort)Pulldown.AA, (ushort)Pulldown.BB);   // a record short
            // Four frames stay within the 3 counted records, but reading the third, unwritten
            // record runs past the end of the file.
            Assert.Throws<EndOfStreamException>(() => pulldown.Load(m_file, 4, Pulldown.enumFileType.TYPE_FRAME_INFO));
        }
    }
}

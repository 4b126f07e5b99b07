/*
 * Runs the converter window end to end. Each test builds a small AVI in a temp folder of its own,
 * fills the input and output boxes, presses Start and collects the text of every modal window the
 * run opens. The constructor creates the folder and shows the form. Dispose closes and disposes
 * the form, then deletes the folder with everything in it, so no file from one test reaches
 * another. MakeAvi returns the audio bytes it wrote, so the WAV test can rebuild the exact
 * expected output. The error and cancel tests check that nothing is written and that the Start
 * button comes back to its idle state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MediaConverter;
using TestShared;
using Xunit;

namespace MediaConverter.Tests
{
    /// <summary>The AVI to WAV converter window, driven as a user does: paths, Start, the boxes it shows.</summary>
    public class MediaConverterFormTests : IDisposable
    {
        /// <summary>
        /// The "N" Guid format gives 32 hex digits with no dashes, so every test instance gets a
        /// fresh folder name under the temp path.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "mcc_" + Guid.NewGuid().ToString("N"));
        private readonly MediaConverter_Form m_form = new MediaConverter_Form();

        public MediaConverterFormTests()
        {
            Directory.CreateDirectory(m_dir);
            // The form is shown before any test runs because Button.PerformClick only raises Click
            // when the button can be selected, which needs a visible form.
            m_form.Show();
        }

        public void Dispose()
        {
            m_form.Close();
            m_form.Dispose();
            // The recursive flag removes the AVI, text and WAV files each test wrote, together
            // with the folder.
            Directory.Delete(m_dir, true);
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches child controls at every depth and takes the first match. A name that is not
            // found throws IndexOutOfRangeException, and a control of another type throws
            // InvalidCastException.
            return (T)m_form.Controls.Find(name, true)[0];
        }

        /// <summary>16-bit stereo PCM at 8000 Hz.</summary>
        private static readonly byte[] PcmFormat = { 1, 0, 2, 0, 0x40, 0x1F, 0, 0, 0, 0x7D, 0, 0, 4, 0, 16, 0 };

        /// <summary>
        /// Builds one RIFF chunk: four ASCII id bytes, the data length as an Int32 in the machine's
        /// byte order (little-endian on Windows), the data, and one pad byte when the length is
        /// odd. The pad is not counted in the size field. For example, Chunk("00dc", 33 bytes) is 4
        /// + 4 + 33 + 1 = 42 bytes with size 33.
        /// </summary>
        private static byte[] Chunk(string id, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            // The id must be exactly four characters: a shorter one makes Write throw, and a
            // longer one is cut to four.
            ms.Write(Encoding.ASCII.GetBytes(id), 0, 4);
            ms.Write(BitConverter.GetBytes(data.Length), 0, 4);
            ms.Write(data, 0, data.Length);
            if ((data.Length & 1) != 0) ms.WriteByte(0);
            return ms.ToArray();
        }

        private static byte[] List(string id, string type, params byte[][] chunks)
        {
            // A LIST or RIFF is a chunk whose data is a four-character type followed by its
            // sub-chunks end to end, so its size covers the type and every child, pad bytes
            // included.
            return Chunk(id, Encoding.ASCII.GetBytes(type).Concat(chunks.SelectMany(c => c)).ToArray());
        }

        /// <summary>A minimal AVI: a video stream 00, an audio stream 01 (PCM), 'movi' with both
        /// streams' chunks interleaved. Returns the audio samples it holds.</summary>
        private byte[] MakeAvi(string path, int blocks)
        {
            // Seeding with the block count makes the random samples the same on every run for a
            // given count.
            Random rnd = new Random(blocks);
            List<byte[]> movi = new List<byte[]>();
            List<byte> samples = new List<byte>();
            for (int i = 0; i < blocks; i++)
            {
                // Audio chunks grow by four bytes per block (400, 404, 408, ...) and are all even,
                // so none gets a pad byte. With 25 blocks the samples total 25*400 +
                // 4*(0+1+...+24) = 10000 + 1200 = 11200 bytes.
                byte[] audio = new byte[400 + 4 * i];
                rnd.NextBytes(audio);
                samples.AddRange(audio);
                // The 33-byte video chunk has an odd length, so each one carries a pad byte that a
                // reader must step over to reach the next audio chunk.
                movi.Add(Chunk("00dc", new byte[33]));
                movi.Add(Chunk("01wb", audio));
            }
            // The header list holds the main header, then a stream list whose strh data starts
            // with "vids", then one whose strh starts with "auds" and whose strf is PcmFormat.
            // Every other header byte is zero.
            byte[] hdrl = List("LIST", "hdrl", Chunk("avih", new byte[56]),
                List("LIST", "strl", Chunk("strh", Encoding.ASCII.GetBytes("vids").Concat(new byte[52]).ToArray()), Chunk("strf", new byte[40])),
                List("LIST", "strl", Chunk("strh", Encoding.ASCII.GetBytes("auds").Concat(new byte[52]).ToArray()), Chunk("strf", PcmFormat)));
            // The idx1 chunk is empty, so the only route to the audio is through the movi list.
            File.WriteAllBytes(path, List("RIFF", "AVI ", hdrl, List("LIST", "movi", movi.ToArray()), Chunk("idx1", new byte[0])));
            return samples.ToArray();
        }

        /// <summary>Fills the paths and presses Start; returns the texts of the windows the run shows
        /// and the progress the bar showed when the last of them opened.</summary>
        private List<string> Start(string input, string output, out int progressAtEnd)
        {
            Find<TextBox>("textBox_InputFile").Text = input;
            Find<TextBox>("textBox_OutputFile").Text = output;
            Button start = Find<Button>("button_Start");
            int progress = -1;
            // The first delegate clicks Start and then waits until the button reads "Start" and is
            // enabled again, which marks the end of the run. The second delegate runs for each
            // modal window: it records the bar's value and answers OK, so progress ends up holding
            // the value seen at the last window.
            List<string> seen = ModalWatcher.Run(() =>
            {
                start.PerformClick();
                // The assert sits inside the run, so a conversion that never finishes fails the
                // test when WaitFor gives up.
                Assert.True(ModalWatcher.WaitFor(() => start.Text == "Start" && start.Enabled));
            }, f => { progress = Find<ProgressBar>("progressBar").Value; return DialogResult.OK; });
            progressAtEnd = progress;
            return seen;
        }

        [Fact]
        public void StartCopiesTheAudioOfTheAviIntoAWav()
        {
            string avi = Path.Combine(m_dir, "in.avi"), wav = Path.Combine(m_dir, "out.wav");
            byte[] samples = MakeAvi(avi, 25);

            int progress;
            List<string> seen = Start(avi, wav, out progress);

            // Only the first two lines of each window text are kept, joined with "\n", so any
            // further detail lines are ignored. The run must show exactly one window.
            Assert.Equal(new[] { "BAE-VX1000\nConversion finished" }, seen.Select(s => s.Split('\n').Take(2).Aggregate((a, b) => a + "\n" + b)));
            // The bar must already stand at 100 when the finish window opens.
            Assert.Equal(100, progress);
            // The expected WAV is a 44-byte header followed by the samples. The RIFF size is 36 +
            // data: "WAVE" (4), the fmt chunk (8 + 16) and the data header (8). With 25 blocks
            // that gives 36 + 11200 = 11236. The fmt data is the same PcmFormat bytes that were
            // written into the AVI's strf.
            byte[] expected = Encoding.ASCII.GetBytes("RIFF").Concat(BitConverter.GetBytes(36 + samples.Length))
                .Concat(Encoding.ASCII.GetBytes("WAVEfmt ")).Concat(BitConverter.GetBytes(16)).Concat(PcmFormat)
                .Concat(Encoding.ASCII.GetBytes("data")).Concat(BitConverter.GetBytes(samples.Length)).Concat(samples).ToArray();
            Assert.Equal(expected, File.ReadAllBytes(wav));
        }

        /// <summary>The form's own check (the output folder) and the converter's (no AVI) both end in
        /// the error window with their code; no file is written.</summary>
        [Theory]
        [InlineData("nofolder", "ER_MCC_100012", "FA000012")]
        [InlineData("notavi", "ER_MCC_100014", "FA000014")]
        public void ABadPathShowsItsError(string fault, string code, string hex)
        {
            string avi = Path.Combine(m_dir, "in.avi"), wav = Path.Combine(m_dir, "out.wav");
            MakeAvi(avi, 2);
            // "nofolder" points the output into a folder that does not exist. The other case swaps
            // the input for a text file with an .avi name, so the AVI check fails while the path
            // check passes.
            if (fault == "nofolder") wav = Path.Combine(m_dir, "missing", "out.wav");
            else File.WriteAllText(avi = Path.Combine(m_dir, "text.avi"), "not a movie");

            int progress;
            List<string> seen = Start(avi, wav, out progress);

            Assert.Single(seen);
            Assert.Contains(code, seen[0]);
            // The window must carry both the ER_ code and its matching code1 value in the FA0000xx
            // form.
            Assert.Contains("code1 = " + hex, seen[0]);
            Assert.False(File.Exists(wav));
            // The button reads Start again, so the failed run left the form ready for another.
            Assert.Equal("Start", Find<Button>("button_Start").Text);
        }

        /// <summary>Cancel right after Start: "Conversion canceled", and the next Start converts again.</summary>
        [Fact]
        public void CancelStopsTheRunAndTheNextStartWorks()
        {
            string avi = Path.Combine(m_dir, "in.avi"), wav = Path.Combine(m_dir, "out.wav");
            byte[] samples = MakeAvi(avi, 5);
            Find<TextBox>("textBox_InputFile").Text = avi;
            Find<TextBox>("textBox_OutputFile").Text = wav;
            Button start = Find<Button>("button_Start");

            List<string> seen = ModalWatcher.Run(() =>
            {
                // The second click comes while the first run is in progress, and the test expects
                // it to cancel that run.
                start.PerformClick();
                start.PerformClick();
                Assert.True(ModalWatcher.WaitFor(() => start.Text == "Start" && start.Enabled));
            });
            // Exactly one window appears, and it is the cancel notice; no finish window follows
            // it.
            Assert.Contains("Conversion canceled", seen.Single());

            int progress;
            Assert.Contains("Conversion finished", Start(avi, wav, out progress).Last());
            // The second run writes the whole file: 44 header bytes plus the five blocks'
            // 400+404+408+412+416 = 2040 sample bytes, 2084 in all.
            Assert.Equal(44 + samples.Length, new FileInfo(wav).Length);
        }
    }
}

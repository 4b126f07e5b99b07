/*
 * Each test drives one piece of the disc image job and checks its output against worked values:
 * project checks, stream adding, WAV header parsing, playlist and clip XML, encoder log reading,
 * template filling, mux status, and the MUI watch thread. Files are written under folders from
 * Made.Dir, and xUnit calls Dispose after each test so TempDirs.RemoveAll runs once per test.
 * Authored builds a complete 29.97 1080i project with a parsed 48 kHz stereo WAV. Tests that read
 * XML or byte output check exact text, so changes to formatting or rounding in the writers surface
 * here.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using DiscImageCreator.DCAuthoring;
using DiscImageCreator.DCAuthoring.Clip;
using DiscImageCreator.DCAuthoring.PlayList;
using DiscImageCreator.DCCommon;
using TestShared;
using Xunit;

namespace DiscImageCreator.Tests
{
    /// <summary>The rules the disc image job rests on: project checks, WAV header, playlist and clip, log, template fill.</summary>
    public class DICRulesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so this runs after every test,
        /// not once for the whole class.
        /// </summary>
        public void Dispose()
        {
            TempDirs.RemoveAll();
        }

        [Fact]
        public void Add_PutsVideoAndLpcmInTheirListsAndRejectsOtherCodings()
        {
            // Add returns false for a coding it does not take. Accepted streams go into strm_list
            // in the order added, and also into video_list or audio_list.
            DICProject proj = new DICProject();
            DICVideoData vc1 = new DICVideoData();
            vc1.stream_coding_type = DICStreamDataBase.STREAM_CODING_TYPE.VC1;

            Assert.True(proj.Add(new DICLPCMData()));
            Assert.True(proj.Add(new DICMpeg2Data()));
            Assert.False(proj.Add(vc1));
            Assert.Single(proj.video_list);
            Assert.Single(proj.audio_list);
            Assert.Equal(new[] { DICStreamDataBase.STREAM_CODING_TYPE.LPCM, DICStreamDataBase.STREAM_CODING_TYPE.MPEG2 },
                proj.strm_list.ConvertAll(s => s.stream_coding_type).ToArray());
        }

        /// <summary>
        /// Each case breaks exactly one setting of an otherwise valid project, so the expected code
        /// also pins the order in which Start checks them.
        /// </summary>
        [Theory]
        [InlineData("no folder", DIC_RC.E_PROJ_FILE_PATH)]
        [InlineData("no video", DIC_RC.E_PROJ_VIDEO_COUNT)]
        [InlineData("no frame rate", DIC_RC.E_PROJ_FRAME_RATE)]
        [InlineData("no video format", DIC_RC.E_PROJ_VIDEO_FMT)]
        [InlineData("no aspect ratio", DIC_RC.E_PROJ_ASPECT_RATIO)]
        [InlineData("no presentation type", DIC_RC.E_PROJ_AUDIO_P_TYPE)]
        [InlineData("no sample frequency", DIC_RC.E_PROJ_SAMPLE_FREQUENCY)]
        [InlineData("two audios", DIC_RC.E_PROJ_AUDIO_COUNT)]
        [InlineData("no pictures", DIC_RC.E_MUI_CORE_PROC)]
        public void Start_StopsAtTheFirstFailedCheck(string fault, DIC_RC expected)
        {
            string dir = Made.Dir();
            DICProject proj = new DICProject();
            // An empty folder is the only difference in the "no folder" case. Both authoring_dir
            // and mux_dir point to the same folder in every other case.
            proj.authoring_dir = proj.mux_dir = fault == "no folder" ? "" : dir;
            DICMpeg4Data video = Made.Video(dir, fault == "no pictures" ? 0 : 5);
            if (fault == "no frame rate") video.frame_rate = DICVideoData.FRAME_RATE.FR_UNKNOWN;
            if (fault == "no video format") video.video_format = DICVideoData.VIDEO_FORMAT.FMT_UNKNOWN;
            if (fault == "no aspect ratio") video.aspect_ratio = DICVideoData.ASPECT_RATIO.AR_UNKNOWN;
            if (fault != "no video") proj.Add(video);
            DICLPCMData audio = Made.Lpcm(dir, "a.wav");
            if (fault == "no presentation type") audio.audio_presentation_type = DICAudioData.AUDIO_PRESENTETION_TYPE.UNKNOWN;
            if (fault == "no sample frequency") audio.sample_frequency = DICAudioData.SAMPLE_FREQUENCY.SR_UNKNOWN;
            proj.Add(audio);
            if (fault == "two audios") proj.Add(Made.Lpcm(dir, "b.wav"));

            // Made.Run's result carries err_code. Only that code is checked, not which files were
            // written.
            Assert.Equal(expected, Made.Run(proj).err_code);
        }

        /// <summary>
        /// Payload is channels × bytes per sample × 240. Stereo 16-bit gives 2×2×240 = 960, and
        /// 6-channel 24-bit gives 6×3×240 = 4320. Tag 0xFFFE is WAVE_FORMAT_EXTENSIBLE. 44100 Hz
        /// and 3 channels are refused. A header cut to 30 of its 44 bytes fails to parse, and
        /// failures leave UNKNOWN and a payload of 0.
        /// </summary>
        [Theory]
        [InlineData(1, 2, 48000, 16, 44, DIC_RC.S_OK, DICAudioData.AUDIO_PRESENTETION_TYPE.STEREO, DICLPCMData.BITS_PER_SAMPLE.BIT_16, 960)]
        [InlineData(0xFFFE, 6, 48000, 24, 44, DIC_RC.S_OK, DICAudioData.AUDIO_PRESENTETION_TYPE.MULTI_CH, DICLPCMData.BITS_PER_SAMPLE.BIT_24, 4320)]
        [InlineData(1, 2, 44100, 16, 44, DIC_RC.E_STRM_WAV_NOTSUPPORT, DICAudioData.AUDIO_PRESENTETION_TYPE.UNKNOWN, DICLPCMData.BITS_PER_SAMPLE.BIT_16, 0)]
        [InlineData(1, 3, 48000, 16, 44, DIC_RC.E_STRM_WAV_NOTSUPPORT, DICAudioData.AUDIO_PRESENTETION_TYPE.UNKNOWN, DICLPCMData.BITS_PER_SAMPLE.BIT_16, 0)]
        [InlineData(1, 2, 48000, 16, 30, DIC_RC.E_STRM_WAV_PARSE, DICAudioData.AUDIO_PRESENTETION_TYPE.UNKNOWN, DICLPCMData.BITS_PER_SAMPLE.BIT_16, 0)]
        public void Parse_ChecksTheWavHeader(int tag, int ch, int rate, int bits, int length, DIC_RC rc,
            DICAudioData.AUDIO_PRESENTETION_TYPE type, DICLPCMData.BITS_PER_SAMPLE sampleBits, int payload)
        {
            DICLPCMData lpcm = new DICLPCMData();
            lpcm.strm_path = Path.Combine(Made.Dir(), "a.wav");
            byte[] wav = Made.Wav((ushort)tag, (ushort)ch, (uint)rate, (ushort)bits, 0);
            File.WriteAllBytes(lpcm.strm_path, wav.Take(length).ToArray());

            Assert.Equal(rc, lpcm.Parse());
            Assert.Equal(type, lpcm.audio_presentation_type);
            Assert.Equal(sampleBits, lpcm.bits_per_sample);
            Assert.Equal(payload, lpcm.audio_data_payload_size);
        }

        [Fact]
        public void Parse_FailsToOpenAMissingOrUnnamedFile()
        {
            DICLPCMData lpcm = new DICLPCMData();
            // First with strm_path never set, then with a path to a file that does not exist; both
            // give the same open error.
            Assert.Equal(DIC_RC.E_STRM_WAV_FILE_OPEN, lpcm.Parse());
            lpcm.strm_path = Path.Combine(Made.Dir(), "none.wav");
            Assert.Equal(DIC_RC.E_STRM_WAV_FILE_OPEN, lpcm.Parse());
        }

        // A parsed index as VesParser leaves it, without the native index reader
        private static VesParser Ves(ESType type, long duration)
        {
            // No constructor runs, so only the fields set below hold values and everything else
            // stays at its default.
            VesParser ves = (VesParser)FormatterServices.GetUninitializedObject(typeof(VesParser));
            ves.esType = type;
            ves.Duration = duration;
            ves.LPCM_ChannelAssign = 3;
            return ves;
        }

        private static DICProject Authored()
        {
            DICProject proj = new DICProject();
            proj.mux_dir = "C:\\mux";
            DICMpeg4Data video = new DICMpeg4Data();
            video.frame_rate = DICVideoData.FRAME_RATE.FR_2997;
            video.video_format = DICVideoData.VIDEO_FORMAT.FMT_1080i;
            video.aspect_ratio = DICVideoData.ASPECT_RATIO.AR_16_9;
            video.profile_idc = DICMpeg4Data.PROFILE_IDC.HighProfile;
            video.level_idc = DICMpeg4Data.LEVEL_IDC.LV_41;
            video.access_point_frame_list.AddRange(new[] { 100, 400 });
            video.ves_path = "C:\\out\\video.264.ves";
            video.m_ves = Ves(ESType.MPEG4_Video, 900000);
            DICLPCMData audio = new DICLPCMData();
            // The WAV is really written and parsed so the clip gets a real audio_data_payload_size
            // (960).
            File.WriteAllBytes(audio.strm_path = Path.Combine(Made.Dir(), "a.wav"), Made.Wav(1, 2, 48000, 16, 0));
            audio.Parse();
            audio.ves_path = "C:\\out\\a.wav.ves";
            audio.m_ves = Ves(ESType.LPCM_Audio, 900000);
            proj.Add(video);
            proj.Add(audio);
            return proj;
        }

        private static XmlDocument Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        [Fact]
        public void PlayListAndClip_TimesAndChapterMarksIn45kHzFromThreeSeconds()
        {
            DICProject proj = Authored();
            string dir = Made.Dir();
            PlayListWriter pl = new PlayListWriter();
            pl.AddPlayList(new PlayListCreater(proj).CreateMplsData());
            pl.CreateXML(Path.Combine(dir, "MoviePlayList.xml"));
            ClipWriter cw = new ClipWriter();
            cw.AddClip(new ClipCreater(proj).CreateClipData());
            cw.CreateXML(Path.Combine(dir, "CLIPDescriptor.xml"));

            XmlDocument mpls = Load(Path.Combine(dir, "MoviePlayList.xml"));
            // Times are in 45 kHz and start at 3 s: 3 × 45000 = 135000. The duration 900000 halves
            // to 450000, so OUT_time is 135000 + 450000 = 585000.
            Assert.Equal("135000", mpls.SelectSingleNode("//IN_time").InnerText);
            Assert.Equal("585000", mpls.SelectSingleNode("//OUT_time").InnerText);
            XmlNodeList marks = mpls.SelectNodes("//PL_Mark/mark_time_stamp");
            // Frame 100 at 29.97 lies 100 × 1001/30000 s in, which is 150150 ticks, so its mark is
            // at 135000 + 150150 = 285150. Frame 400 gives 135000 + 600600 = 735600, which is past
            // OUT_time.
            Assert.Equal(new[] { "135000", "285150" }, new[] { marks[0].InnerText, marks[1].InnerText }); // frame 400 lies past the end
            Assert.Equal(2, marks.Count);
            XmlDocument clpi = Load(Path.Combine(dir, "CLIPDescriptor.xml"));
            Assert.Equal("135000", clpi.SelectSingleNode("//presentation_start_time").InnerText);
            Assert.Equal("585000", clpi.SelectSingleNode("//presentation_end_time").InnerText);
            // The clip's MUI input is the VES path with .ves replaced by .mui. The M2TS output
            // goes to root\BDMV\STREAM under mux_dir.
            Assert.Equal("C:\\out\\video.264.mui", clpi.SelectSingleNode("//MUI_InputFilename").InnerText);
            Assert.Equal("C:\\mux\\root\\BDMV\\STREAM", clpi.SelectSingleNode("//TS_M2TS_output_dir").InnerText);
            Assert.Equal("960", clpi.SelectSingleNode("//audio_data_payload_size").InnerText);
        }

        [Theory]
        [InlineData("PULLDOWN:1/INTERLACE:1/PSF:0/ASPECT_RATIO:3\nTFF=1\nRFF=0", 1, 0, 3)]
        [InlineData("PULLDOWN:1/INTERLACE:0/PSF:0\nRPTFRM=1", 0, 2, 0)]
        [InlineData("PULLDOWN:1/INTERLACE:0/PSF:0\nTFF=1", -1, -1, -1)]
        public void LogParser_ReadsFieldOrderByThePulldownSettings(string log, int tff, int rff, int aspect)
        {
            string dir = Made.Dir();
            File.WriteAllText(Path.Combine(dir, "encode.log"), log);
            if (tff < 0)
            {
                // INTERLACE:0 with neither an RPTFRM line nor an RFF line cannot be read and
                // throws. With INTERLACE:1 the TFF and RFF lines are read, and with INTERLACE:0
                // RPTFRM=1 gives rff 2. A missing ASPECT_RATIO reads as 0.
                Assert.Throws<SystemException>(() => new LogParser(dir));
                return;
            }
            LogParser p = new LogParser(dir);
            Assert.Equal(new[] { tff, rff, aspect }, new int[] { p.tff, p.rff, p.ASPECT_RATIO });
        }

        [Fact]
        public void StrReplace_PutsTheFolderInTheTemplatesAsUtf8WithCrLf()
        {
            string dir = Made.Dir();
            string[] names = { "FSDescriptor.xml", "IndexTable.xml", "MovieObject.xml", "ProjectDefinition.xml" };
            // Each template is written with a UTF-8 byte-order mark, LF line ends, and no final
            // newline.
            foreach (string n in names) File.WriteAllText(Path.Combine(dir, n), "<a>{OUTPUT_PATH}\\é</a>\n<b/>", new UTF8Encoding(true));

            new StrReplace(dir).StrReplace_start();

            foreach (string n in names)
            {
                // {OUTPUT_PATH} becomes the folder, the byte-order mark is dropped
                // (Encoding.UTF8.GetBytes adds none), every line ends in CRLF including the last,
                // and the non-ASCII character survives.
                Assert.Equal(Encoding.UTF8.GetBytes("<a>" + dir + "\\é</a>\r\n<b/>\r\n"), File.ReadAllBytes(Path.Combine(dir, n)));
            }
            Assert.Empty(Directory.GetFiles(dir, "*.bak"));
            // A .bak left by a run that broke off is overwritten.
            File.WriteAllText(Path.Combine(dir, "IndexTable.xml.bak"), "old");
            new StrReplace(dir).StrReplace_start();
            Assert.Empty(Directory.GetFiles(dir, "*.bak"));
            File.Delete(Path.Combine(dir, "MovieObject.xml"));
            // One missing template makes the run throw FileNotFoundException. The file is not
            // created by the failed run.
            Assert.Throws<FileNotFoundException>(() => new StrReplace(dir).StrReplace_start());
            Assert.False(File.Exists(Path.Combine(dir, "MovieObject.xml")));
        }

        [Fact]
        public void MuxManager_KeepsAReportThatComesBeforeStartReturns()
        {
            // The stand-in engine's first report (here the error for a missing project) comes before Start returns.
            DCMux.MuxManager mux = new DCMux.MuxManager();
            // The project file does not exist, so the engine reports an error while Start is still
            // waiting. Start still returns S_OK, and the error is only visible in status.
            Assert.Equal(DIC_RC.S_OK, mux.Start(Path.Combine(Made.Dir(), "ProjectDefinition.xml")));
            Assert.Equal(Mux.Ctrl.MessageType.MESSAGE_ERROR, mux.status.MsgType);
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Picks the first instance method, public or not, with the given name and parameter
            // count. Overloads with the same count are not told apart.
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        [Fact]
        public void WatchThread_KeepsPollingWhenResumedInItsPollingSleep()
        {
            Assembly mui = typeof(MUI.MUICtrl).Assembly;
            // WatchThread and StatusInfo are reached by name from the assembly of MUICtrl. Passing
            // true to CreateInstance lets it use a non-public constructor.
            object watch = Activator.CreateInstance(mui.GetType("MUI.WatchThread"), true);
            Call(watch, "SetStatus", Activator.CreateInstance(mui.GetType("MUI.StatusInfo"), true));
            Call(watch, "Start");
            Thread.Sleep(200);
            Call(watch, "Resume");
            Thread.Sleep(200);
            // IsExecute is read before Abort so the assert checks the state while the thread still
            // runs. Abort is still called if the check is false, and the thread is stopped before
            // the assert can throw.
            bool executing = (bool)Call(watch, "IsExecute");
            Call(watch, "Abort");
            Assert.True(executing);
        }
    }
}

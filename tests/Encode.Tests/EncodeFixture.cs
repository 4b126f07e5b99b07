/*
 * Builds a throwaway on-disk setup and fakes what an encode would leave behind, so the review and
 * encoding-manager tests can run without a real encoder. The constructor points the shared
 * `Main.CParseIni` and `Main.CSystemInfo_Class` at a fresh temp folder. `MakeSinf` feeds
 * `MakeProject`, and the .venc file that `MakeProject` returns feeds `MakeEncoded`. `MakeEncoded`
 * writes a 240-frame stream, two jump lists and EncParam.xml where the review looks for them. The
 * static reflection helpers reach the forms' private fields and event handlers by name, walking up
 * the base types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CommonCtrlLib;
using HybridEncoder;
using Main = HybridEncoder.BAEVX1000;

namespace Encode.Tests
{
    /// <summary>
    /// A setup like the setup wizard's, in a folder of its own: the folders the ini names, a
    /// source (.sinf and media), its project written by the Project Editor, and the files an
    /// encode leaves (the encoded stream, the jump lists, EncParam.xml).
    /// </summary>
    public class EncodeFixture : IDisposable
    {
        /// <summary>
        /// Unique per fixture instance, because the GUID in "N" form is 32 hex digits with no
        /// hyphens; every test in the class shares it, so tests keep apart by using different
        /// content names.
        /// </summary>
        public string Root;
        public const string Content = "Movie1";
        public const string StartTC = "01:00:00:00", EndTC = "01:00:10:00";   // 240 frames at 24

        public EncodeFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "EncodeTests_" + Guid.NewGuid().ToString("N"));
            foreach (string d in new[] { "Project", "Output", "SourceInfo", "VisualView", "Media" })
                Directory.CreateDirectory(Path.Combine(Root, d));
            // `CParseIni` is static and shared with the application code, so the paths set here
            // are the ones the review, the manager and the parsers use for the rest of the test
            // run.
            ParseIni ini = Main.CParseIni;
            ini.m_Selected_board = "1";
            // One character per jump list classification; the tests show that a '0' at index n
            // hides classification n, so all ones shows every class.
            ini.m_Jumplist_setting = "11111111111111111111";
            ini.m_Job_List_filename = Path.Combine(Root, "JobList.xml");
            ini.m_Projectdata_pathname = Path.Combine(Root, "Project");
            ini.m_OutputStream_pathname = Path.Combine(Root, "Output");
            ini.m_Source_Information_pathname = Path.Combine(Root, "SourceInfo");
            ini.m_Visult_View_pathname = Path.Combine(Root, "VisualView");
            ini.m_Venc_file_pathname_List = new List<string>();
            // The Project Editor in `MakeProject` is handed `CSystemInfo_Class`, so it must carry
            // the same project and output folders as the ini.
            Main.CSystemInfo_Class.m_Projectdata_pathname = ini.m_Projectdata_pathname;
            Main.CSystemInfo_Class.m_OutputStream_pathname = ini.m_OutputStream_pathname;
            // The job list file exists before the fresh `ParseJobList` below writes into it, so
            // tests that read or update the job list find a file the parser itself produced.
            File.WriteAllText(ini.m_Job_List_filename, "");
            // The other files the main window's setup check asks for before it opens a manager.
            ini.m_Source_List_filename = Path.Combine(Root, "SourceList.xml");
            ini.m_Preprocess_Job_List_filename = Path.Combine(Root, "PreprocessJobList.xml");
            ini.m_SlideShow_Job_List_filename = Path.Combine(Root, "SlideShowJobList.xml");
            ini.m_UserScalingList_filename = Path.Combine(Root, "ScalingList.txt");
            ini.m_UserQMatrix_filename = Path.Combine(Root, "QMatrix.txt");
            ini.m_Bitmap_1920_pathname = Path.Combine(Root, "id1920.bmp");
            ini.m_Bitmap_1280_pathname = Path.Combine(Root, "id1280.bmp");
            ini.m_Bitmap_SD_pathname = Path.Combine(Root, "idSD.bmp");
            // Each of these is written with no content, replacing whatever a name clash might have
            // left there.
            foreach (string f in new[] { ini.m_Source_List_filename, ini.m_Preprocess_Job_List_filename, ini.m_SlideShow_Job_List_filename,
                ini.m_UserScalingList_filename, ini.m_UserQMatrix_filename, ini.m_Bitmap_1920_pathname, ini.m_Bitmap_1280_pathname, ini.m_Bitmap_SD_pathname })
                File.WriteAllText(f, "");
            new ParseJobList().WritejobListFile(ini.m_Job_List_filename);
        }

        public void Dispose()
        {
            // A failed delete is swallowed so that disposing the fixture never throws; the temp
            // folder may then stay behind.
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }

        /// <summary>
        /// Writes a .sinf for one content into SourceInfo/&lt;content&gt;/&lt;content&gt;.sinf and
        /// returns that path; the time codes span the 240 frames the fake encode writes.
        /// </summary>
        public string MakeSinf(string content)
        {
            string media = Path.Combine(Root, "Media", content + ".avi");
            // The media file only has to exist; it is 1024 zero bytes.
            File.WriteAllBytes(media, new byte[1024]);
            ParseSinfXml sinf = new ParseSinfXml();
            sinf.m_ContentName = content;
            sinf.m_SourceFileName = media;
            sinf.m_SourceID = "SRC1";
            sinf.m_SourceMetaKey = "KEY1";
            sinf.m_StartTimeCode = StartTC;
            sinf.m_EndTimeCode = EndTC;
            sinf.m_VideoFormat = 0;
            sinf.m_FrameRate = 1;
            sinf.m_TimeCodeFormat = 1;
            sinf.m_iAspectRatio = 2;
            Directory.CreateDirectory(Path.Combine(Root, "SourceInfo", content));
            string file = Path.Combine(Root, "SourceInfo", content, content + ".sinf");
            sinf.WriteSinfXml(file);
            return file;
        }

        /// <summary>The project of a source, as the Project Editor writes it; its file name.</summary>
        public string MakeProject(string content)
        {
            // The editor reads the .sinf just written, so each call creates a new source as well
            // as a project for that content name.
            CommonCtrlLibForm.ProjectEditor editor = new CommonCtrlLibForm.ProjectEditor(0, MakeSinf(content));
            editor.m_SystemInfo_Class = Main.CSystemInfo_Class;
            string venc = editor.WriteProject();
            // Only the written file is needed, so the editor form is disposed at once.
            editor.Dispose();
            return venc;
        }

        /// <summary>
        /// Turns backslashes into forward slashes, so paths joined with '\\' by the application
        /// code work on a host whose separator is '/'.
        /// </summary>
        public static string Unix(string path)
        {
            return path.Replace('\\', '/');
        }

        /// <summary>The encoded stream name of block 0, angle unit 0, as the review builds it.</summary>
        public static string EncodedFile(ParseVencXml venc, string tail = null)
        {
            // Only the first video block and its first angle unit are ever used, so the fake
            // project must have at least one of each.
            ParseVencXml.VideoBlockData vb = venc.VideoBlock[0];
            ParseVencXml.AngleUnitData au = vb.AngleUnitData[0];
            // With no tail, a block ID of 1 gives "001" + "01" = "00101" before the extension;
            // codec class 0 picks ".bsf", any other class ".m2v".
            return Unix(au.m_DestiPath + "\\" + venc.m_ContentName + "\\" + au.m_DestiFilePrefix +
                (tail ?? vb.m_VideoBlockID.ToString("000") + "01") + (vb.m_CodecClass == 0 ? ".bsf" : ".m2v"));
        }

        /// <summary>
        /// What an encode leaves: the stream (one picture per frame, an I picture every 15),
        /// and in InterPath\Content the system jump list (access points), an empty user jump list
        /// and EncParam.xml.
        /// </summary>
        public static void MakeEncoded(string vencFile, string tail = null)
        {
            // The .venc is read back so that names and the inter path come from what the Project
            // Editor wrote, not from the fixture's own guesses.
            ParseVencXml venc = new ParseVencXml();
            venc.ReadVencXml(vencFile);
            string file = EncodedFile(venc, tail);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Codec class 0 takes the five-byte header form, every other class the six-byte one.
            bool avc = venc.VideoBlock[0].m_CodecClass == 0;
            using (FileStream fs = File.Create(file))
            {
                // 240 pictures to match StartTC..EndTC; frames 0, 15, …, 225 (16 of them) are
                // intra. With the five-byte head that is 16×405 + 224×105 = 30000 bytes.
                for (int i = 0; i < 240; i++)
                {
                    bool intra = i % 15 == 0;
                    // Each picture starts with a 00 00 01 prefix; the fourth byte (short form) or
                    // the sixth byte (long form, 1 or 2 shifted left by three) differs between
                    // intra and other pictures.
                    byte[] head = avc ? new byte[] { 0, 0, 1, (byte)(intra ? 0x65 : 0x41), 0x80 }
                                      : new byte[] { 0, 0, 1, 0, 0, (byte)((intra ? 1 : 2) << 3) };
                    fs.Write(head, 0, head.Length);
                    fs.Write(new byte[intra ? 400 : 100], 0, intra ? 400 : 100);
                }
            }
            // The inter folder is where the review reads jump lists, EncParam.xml and the CSInfo
            // files.
            string inter = Unix(venc.GetInterPathFullName());
            Directory.CreateDirectory(inter);
            // Two classification-0 entries, at frame 0 and at frame 120, which is 5 s at 24 frames
            // per second.
            WriteJumpList(Path.Combine(inter, "JumpItemList.xml"), venc.VideoBlock[0].m_VideoBlockID,
                new[] { Item(0, 0, StartTC), Item(0, 120, "01:00:05:00") });
            // The user jump list starts empty so that the tests can count exactly what the review
            // adds.
            WriteJumpList(Path.Combine(inter, "JumpItemListCust.xml"), venc.VideoBlock[0].m_VideoBlockID,
                new ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData[0]);
            ParseEncParamXml encparam = new ParseEncParamXml();
            // Defaults for one block only, with the same codec class and block ID as the project.
            encparam.LoadDefaultValue(new List<int> { venc.VideoBlock[0].m_CodecClass }, new List<int> { venc.VideoBlock[0].m_VideoBlockID });
            encparam.WriteEncParamXml(Path.Combine(inter, "EncParam.xml"), true);
        }

        /// <summary>
        /// Builds one jump list entry; the offset is in frames from the start, while the time code
        /// is stored as given and is not checked against it.
        /// </summary>
        public static ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData Item(int cls, int offset, string tc, string value = "", string memo = "")
        {
            ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData d = new ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData();
            d.m_iClassification = cls;
            d.m_iOffset_frame = offset;
            d.m_Time_code = tc;
            d.m_Value = value;
            d.m_Memo = memo;
            return d;
        }

        /// <summary>
        /// Replaces the file with one video block holding one angle unit, which is the only shape
        /// the tests read back.
        /// </summary>
        public static void WriteJumpList(string file, int videoBlockID, ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData[] items)
        {
            ParseJumpList list = new ParseJumpList();
            ParseJumpList.VideoBlockData vb = new ParseJumpList.VideoBlockData();
            vb.m_iVideoBlockID = videoBlockID;
            ParseJumpList.VideoBlockData.AngleUnitData au = new ParseJumpList.VideoBlockData.AngleUnitData();
            au.m_JumpItemDataList.AddRange(items);
            vb.m_AngleUnitDataList.Add(au);
            list.m_VideoBlockDataList = new List<ParseJumpList.VideoBlockData> { vb };
            list.m_Number_of_video_blocks = 1;
            list.WriteJumpItemList(file);
        }

        // ---- reflection on the forms' private parts ----
        public static T Get<T>(object o, string name)
        {
            // Walks up the base types, because `GetField` with NonPublic does not return private
            // fields declared on a base class; static fields are found too.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            // Reaching here means no type in the chain declares the name, so a renamed control
            // fails loudly.
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Only instance methods are searched; the name must be unique on each type, or
            // `GetMethod` throws `AmbiguousMatchException`.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // `Invoke` wraps any exception thrown by the handler in a
                // `TargetInvocationException`.
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        public static void Click(object form, string handler)
        {
            // Calls an (object, EventArgs) handler with the form as sender, as a click on its own
            // control would.
            Call(form, handler, form, EventArgs.Empty);
        }
    }
}

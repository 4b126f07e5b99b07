/*
 * Checks the CommonCtrlLib file parsers by writing a populated object, reading it into a fresh one
 * and comparing the two through reflection. Fill puts values into every writable int, ulong and
 * string property down the object tree, walking public fields and IList properties through
 * Children. Diff walks both trees the same way and lists the paths whose leaf values differ; null
 * and an empty string count as equal, and ignore tokens drop whole subtrees. Tests set afterwards
 * any value that Fill would overwrite or could not reach. Files go to a temporary directory for
 * each instance, which Dispose deletes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TestShared;
using Xunit;

namespace CommonCtrlLib.Tests
{
    /// <summary>Each parser writes its file and reads it back: what was set comes back.</summary>
    public class ParserRoundTripTests : IDisposable
    {
        /// <summary>
        /// A temporary directory for each instance; Dispose deletes it.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ccl_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The counter behind Fill's values. It keeps running across every Fill call in a test, so
        /// separate objects get different values as well.
        /// </summary>
        private int m_value = 1;

        public ParserRoundTripTests() { Directory.CreateDirectory(m_dir); }
        public void Dispose() { Directory.Delete(m_dir, true); }

        private string FilePath(string name) { return Path.Combine(m_dir, name); }

        /// <summary>
        /// Readable public instance properties without an indexer; the same set serves Fill, Diff
        /// and Children.
        /// </summary>
        private static IEnumerable<PropertyInfo> Props(object o)
        {
            return o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
        }

        /// <summary>
        /// Yields the objects under o to walk into: the values of public fields and of IList
        /// properties.
        /// </summary>
        private static IEnumerable<object> Children(object o)
        {
            IEnumerable<object> values = o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.GetValue(o))
                .Concat(Props(o).Where(p => typeof(IList).IsAssignableFrom(p.PropertyType)).Select(p => p.GetValue(o)));
            foreach (object v in values)
            {
                // A collection yields each element that is non-null and not a primitive; a single
                // class value that is not a string is yielded as it is. Strings are left out here
                // because a string is itself an IEnumerable of chars.
                if (v is IEnumerable && !(v is string)) { foreach (object x in (IEnumerable)v) if (x != null && !x.GetType().IsPrimitive) yield return x; }
                else if (v != null && !(v is string) && v.GetType().IsClass) yield return v;
            }
        }

        /// <summary>Gives every settable int, ulong and string a distinct value, down the object tree;
        /// counts (…Num…) and versions keep theirs.</summary>
        private void Fill(object o)
        {
            // Only properties are written; public fields are only walked through Children. Names
            // containing Num or Version are left alone, so counts a test set before Fill stay as
            // they were set.
            foreach (PropertyInfo p in Props(o).Where(p => p.CanWrite && !p.Name.Contains("Num") && !p.Name.Contains("Version")))
            {
                // Ints stay within 1 to 7: an m_value of 1 gives 2, and 7 gives 1. ulongs and
                // strings take the counter as it is, so those never repeat within a test.
                if (p.PropertyType == typeof(int)) p.SetValue(o, 1 + m_value++ % 7);
                else if (p.PropertyType == typeof(ulong)) p.SetValue(o, (ulong)m_value++);
                else if (p.PropertyType == typeof(string)) p.SetValue(o, "v" + m_value++);
            }
            // Children are filled after their parent's own properties, from the same counter.
            foreach (object child in Children(o)) Fill(child);
        }

        /// <summary>The paths whose values differ between a and b, skipping paths that hold an ignore token.</summary>
        private static List<string> Diff(object a, object b, params string[] ignore)
        {
            List<string> diffs = new List<string>();
            Diff(a, b, "", diffs, ignore);
            return diffs;
        }

        private static void Diff(object a, object b, string path, List<string> diffs, string[] ignore)
        {
            // Tokens match as substrings of the path: "m_Bitmap" drops .m_Bitmap_File,
            // .m_BitmapPosition and .m_BitmapDisplay, with everything below them.
            if (ignore.Any(path.Contains)) return;
            // Leaves are nulls, strings and primitives. A null on either side is compared as an
            // empty string, so null and "" count as equal.
            if (a == null || b == null || a is string || a.GetType().IsPrimitive)
            {
                // Equals on boxed values also compares their types, so an int 1 and a long 1
                // differ.
                if (!Equals(a ?? "", b ?? "")) diffs.Add(path + ": " + a + " / " + b);
                return;
            }
            // Collections compare by position. A difference in length is recorded once, and the
            // shared prefix is still compared. b is taken to be a collection as well.
            if (a is IEnumerable)
            {
                object[] la = ((IEnumerable)a).Cast<object>().ToArray(), lb = ((IEnumerable)b).Cast<object>().ToArray();
                if (la.Length != lb.Length) diffs.Add(path + ".Count: " + la.Length + " / " + lb.Length);
                for (int i = 0; i < Math.Min(la.Length, lb.Length); i++) Diff(la[i], lb[i], path + "[" + i + "]", diffs, ignore);
                return;
            }
            // Anything else compares property by property, then public field by public field, each
            // under its own path, such as .VideoBlock[0].m_VideoFormat.
            foreach (PropertyInfo p in Props(a)) Diff(p.GetValue(a), p.GetValue(b), path + "." + p.Name, diffs, ignore);
            foreach (FieldInfo f in a.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) Diff(f.GetValue(a), f.GetValue(b), path + "." + f.Name, diffs, ignore);
        }

        [Fact]
        public void IniRoundTrip()
        {
            ParseIni ini = new ParseIni();
            // Fill runs first and the file name is set after, since Fill would otherwise have set
            // it to a v-number.
            Fill(ini);
            ini.m_InitFilename = FilePath("BAEVX1000.ini");
            // Lists are added after Fill, which only sets scalar properties.
            ini.m_Venc_file_pathname_List.AddRange(new[] { "a.venc", "b.venc" });
            ini.m_Still_picture_file_pathname_List.Add("still");
            ini.m_Board_name_List.Add("board");
            Assert.True(ini.WriteINIXML());

            ParseIni read = new ParseIni();
            read.m_InitFilename = FilePath("BAEVX1000.ini");
            Assert.True(read.ReadIniFile());
            // m_Initialized is skipped, because reading sets it to TRUE whatever was written.
            Assert.Empty(Diff(ini, read, "m_Initialized"));
            Assert.Equal("TRUE", read.m_Initialized);

            // The older element name Still_image_file_pathname loads into the same list; empty bitmap paths fall back to the program's folder.
            File.WriteAllText(FilePath("old.ini"), "<BAEVX1000><Still_image_file_pathname>s1</Still_image_file_pathname><Bitmap1920/></BAEVX1000>");
            read.m_InitFilename = FilePath("old.ini");
            // Read again into the same object. The list then holds only s1, so a read replaces the
            // earlier values instead of adding to them.
            Assert.True(read.ReadIniFile());
            Assert.Equal(new[] { "s1" }, read.m_Still_picture_file_pathname_List);
            // For example, an empty Bitmap1920 gives the program folder plus \Bitmap1920.bmp.
            Assert.Equal(Application.StartupPath + @"\Bitmap1920.bmp", read.m_Bitmap_1920_pathname);
        }

        /// <summary>As the customize window queues a job: read, add an encode job, write; the jobs sort by Process_id.</summary>
        [Fact]
        public void JobListRoundTripSortsJobsByProcess()
        {
            string file = FilePath("JobList.xml");
            Assert.False(new ParseJobList().WritejobListFile(file));   // only an existing list is rewritten
            // Two jobs are already in the file: one with VENC_filename and Process_id 2, and one
            // with SENC_filename and Process_id 4.
            File.WriteAllText(file, "<JobList_file><Add_data_code>0</Add_data_code>" +
                "<Status>1</Status><Process_id>2</Process_id><VENC_filename>f.venc</VENC_filename><Processing_time>5</Processing_time>" +
                "<Status>0</Status><Process_id>4</Process_id><SENC_filename>s.senc</SENC_filename><Processing_time>-</Processing_time></JobList_file>");
            ParseJobList list = new ParseJobList();
            Assert.True(list.ReadjobListFile(file));
            ParseJobList.JobListData job = new ParseJobList.JobListData();
            // The job is filled, then given Process_id 1 in place of its v-number.
            Fill(job);
            job.m_Process_id = "1";
            list.JobListDataListEncode.Add(new ParseJobList.JobListDataList_List { m_JobListData = job });
            list.m_AddDataCode = "1";
            // Rewriting succeeds now because the file exists.
            Assert.True(list.WritejobListFile(file));

            ParseJobList read = new ParseJobList();
            Assert.True(read.ReadjobListFile(file));
            Assert.Equal("1", read.m_AddDataCode);
            // The combined list comes back as the added encode job, then the still-picture job,
            // then the finalize job: ids 1, 4, 2.
            Assert.Equal(new[] { "1", "4", "2" }, read.JobListDataList.Select(j => j.m_Process_id));
            Assert.Empty(Diff(job, read.JobListDataListEncode.Single().m_JobListData));
            // The SENC job came back into the still-picture list. The VENC job with Process_id 2
            // came back into the finalize list, with index 2 and processing time 5.
            Assert.Equal("s.senc", read.JobListDataListStillPictureEncode.Single().m_JobListData.m_SENC_filename);
            Assert.Equal(2, read.JobListDataListFinalize.Single().m_index);
            Assert.Equal("5", read.JobListDataListFinalize.Single().m_JobListData.m_Processing_time);
        }

        [Fact]
        public void VencRoundTrip()
        {
            ParseVencXml venc = new ParseVencXml();
            // Counts are set before Fill, which leaves Num names alone; the loops set the counts
            // of each block and angle unit present.
            venc.m_NumOfSet = 2;
            venc.m_NumVideoBlock = 2;
            foreach (ParseVencXml.VideoBlockData block in venc.VideoBlock)
            {
                block.m_NumAccessPnt = 3;
                block.m_NumOfAngleUnit = 2;
                foreach (ParseVencXml.AngleUnitData unit in block.AngleUnitData) unit.m_NumberOfSourceFiles = 2;
            }
            Fill(venc);
            // Bitmap display is turned back off after Fill so that no bitmap elements are written;
            // the m_Bitmap skip below covers the values Fill gave them.
            foreach (ParseVencXml.VideoBlockData block in venc.VideoBlock) block.m_BitmapDisplay = 0;
            Assert.True(venc.WriteVencXml(FilePath("Multi_Venc.xml")));

            ParseVencXml read = new ParseVencXml();
            Assert.True(read.ReadVencXml(FilePath("Multi_Venc.xml")));
            // Customize_space is no element of the file; bitmap elements are written only with Bitmap_Display 1.
            Assert.Empty(Diff(venc, read, "m_Version", "m_Customize_space", "m_Bitmap"));
            // The file read back carries version 20.
            Assert.Equal(20, read.m_Version);
        }

        /// <summary>With Bitmap_Display 1 both encode files take the bitmap of the video format and the
        /// position from BAEVX1000.ini beside the program, and place the bitmap in the content's folder.</summary>
        [Fact]
        public void VencAndSencTakeTheBitmapOfTheirFormatFromTheIni()
        {
            // The encode writers read BAEVX1000.ini beside the program, so the test writes its own
            // there and puts the earlier one back in finally.
            string iniFile = BinFiles.Path("BAEVX1000.ini");
            BinFiles saved = new BinFiles("BAEVX1000.ini");
            try
            {
                ParseIni ini = new ParseIni();
                ini.m_InitFilename = iniFile;
                // One bitmap per format size, plus position 2, all distinct so each result shows
                // which one was taken.
                ini.m_Bitmap_1920_pathname = @"C:\art\b1920.bmp";
                ini.m_Bitmap_1280_pathname = @"C:\art\b1280.bmp";
                ini.m_Bitmap_SD_pathname = @"C:\art\bsd.bmp";
                ini.m_Selected_bmp_position = "2";
                Assert.True(ini.WriteINIXML());

                ParseVencXml venc = new ParseVencXml();
                venc.m_InterPath = @"D:\inter";
                venc.m_ContentName = "Movie";
                venc.m_NumVideoBlock = 1;
                venc.VideoBlock[0].m_BitmapDisplay = 1;
                // Format 5 takes the 1280 bitmap. Its file name goes under InterPath\ContentName,
                // giving D:\inter\Movie\b1280.bmp.
                venc.VideoBlock[0].m_VideoFormat = 5;
                Assert.True(venc.WriteVencXml(FilePath("Multi_Venc.xml")));
                ParseVencXml readVenc = new ParseVencXml();
                Assert.True(readVenc.ReadVencXml(FilePath("Multi_Venc.xml")));
                Assert.Equal(@"D:\inter\Movie\b1280.bmp", readVenc.VideoBlock[0].m_Bitmap_File);
                // The ini's position string "2" reads back as the int 2.
                Assert.Equal(2, readVenc.VideoBlock[0].m_BitmapPosition);

                ParseSencXml senc = new ParseSencXml();
                senc.m_ProjectdataPathname = @"D:\proj";
                senc.m_ContentName = "Show";
                senc.m_iNumberOfSource = 1;
                senc.m_BitmapDisplay = 1;
                // FMT_3GB takes the 1920 bitmap, placed under ProjectdataPathname\ContentName,
                // which gives D:\proj\Show\b1920.bmp.
                senc.m_iVideoFormat = (int)Format.FMT_3GB;
                Assert.True(senc.WriteSencXml(FilePath("Multi_Senc.xml")));
                ParseSencXml readSenc = new ParseSencXml();
                Assert.True(readSenc.ReadSencXml(FilePath("Multi_Senc.xml")));
                Assert.Equal(@"D:\proj\Show\b1920.bmp", readSenc.m_Bitmap_File);
                Assert.Equal(2, readSenc.m_BitmapPosition);
            }
            finally
            {
                saved.Restore();
            }
        }

        /// <summary>A block writes the codec section of its class; HighProfile only when asked; another version is refused.</summary>
        [Fact]
        public void EncParamRoundTripWritesEachBlocksCodec()
        {
            ParseEncParamXml param = new ParseEncParamXml();
            // Defaults for two blocks are loaded first, so that Fill finds block objects to fill.
            param.LoadDefaultValue(new List<int> { 0, 1 }, new List<int> { 1, 2 });
            Fill(param);
            // The codec classes are set after Fill, which would have put values from 1 to 7 in
            // them.
            param.VideoBlock[0].Initial.m_Codecclass = 0;
            param.VideoBlock[1].Initial.m_Codecclass = 1;
            Assert.True(param.WriteEncParamXml(FilePath("EncParam.xml"), true));
            ParseEncParamXml read = new ParseEncParamXml();
            Assert.True(read.ReadEncParamXml(FilePath("EncParam.xml")));
            // The skipped paths show which section each block wrote. Block 0 (class 0) keeps only
            // its H264AVC values, and block 1 (class 1) only its MPEG2 values; the other section
            // reads back unlike the filled one.
            Assert.Empty(Diff(param, read, "VideoBlock[0].MPEG2", "VideoBlock[1].H264AVC"));

            // The same object written with false: in block 0's H264AVC, only the HighProfile and
            // ScalingList values come back different.
            Assert.True(param.WriteEncParamXml(FilePath("EncParam.xml"), false));
            Assert.True(read.ReadEncParamXml(FilePath("EncParam.xml")));
            // Each diff, shaped like ".HighProfile.<field>: a / b", is cut at its second dot to
            // ".HighProfile"; IndexOf starts at 1 to pass over the leading dot.
            Assert.Equal(new[] { ".HighProfile", ".ScalingList" }, Diff(param.VideoBlock[0].H264AVC, read.VideoBlock[0].H264AVC).Select(d => d.Substring(0, d.IndexOf('.', 1))).Distinct());

            // Changing version 20 to 19 in the file makes the read fail.
            File.WriteAllText(FilePath("EncParam.xml"), File.ReadAllText(FilePath("EncParam.xml")).Replace("<Version>20<", "<Version>19<"));
            Assert.False(read.ReadEncParamXml(FilePath("EncParam.xml")));
        }

        [Fact]
        public void SencRoundTrip()
        {
            ParseSencXml senc = new ParseSencXml();
            // Three sources are set before Fill; m_iNumberOfSource contains Num, so Fill keeps it.
            senc.m_iNumberOfSource = 3;
            Fill(senc);
            // Display is off so that no bitmap elements are written; m_Bitmap values are skipped
            // below.
            senc.m_BitmapDisplay = 0;
            Assert.True(senc.WriteSencXml(FilePath("Multi_Senc.xml")));
            ParseSencXml read = new ParseSencXml();
            Assert.True(read.ReadSencXml(FilePath("Multi_Senc.xml")));
            Assert.Empty(Diff(senc, read, "m_Bitmap"));
        }

        /// <summary>The access points read from a file are written back when the same object saves it.</summary>
        [Fact]
        public void SinfRoundTripKeepsTheAccessPointsItRead()
        {
            ParseSinfXml sinf = new ParseSinfXml();
            Fill(sinf);
            // Three points are written from m_WriteAccessPoint, and the count matches its length.
            sinf.m_NumOfAccessPoint = 3;
            sinf.m_WriteAccessPoint = new[] { 0, 300, 901 };
            Assert.True(sinf.WriteSinfXml(FilePath("a.sinf")));
            ParseSinfXml read = new ParseSinfXml();
            Assert.True(read.ReadSinfXml(FilePath("a.sinf")));
            // AccessPoint paths are skipped: the written points sit in m_WriteAccessPoint and the
            // read ones in m_AccessPoint, which is compared next.
            Assert.Empty(Diff(sinf, read, "AccessPoint"));
            Assert.Equal(new[] { 0, 300, 901 }, read.m_AccessPoint);

            // The reading object writes again without m_WriteAccessPoint being set, and the points
            // it read still come out in b.sinf.
            Assert.True(read.WriteSinfXml(FilePath("b.sinf")));
            ParseSinfXml again = new ParseSinfXml();
            Assert.True(again.ReadSinfXml(FilePath("b.sinf")));
            Assert.Equal(new[] { 0, 300, 901 }, again.m_AccessPoint);
        }

        /// <summary>
        /// One block with one angle unit, whose marks are built from their classifications. c = 15
        /// gives offset 150, time code 00:00:05:00 (15 % 10 = 5), value v15 and memo m15; c = 10
        /// and c = 0 share the time code 00:00:00:00.
        /// </summary>
        private static ParseJumpList.VideoBlockData Block(int id, params int[] classifications)
        {
            ParseJumpList.VideoBlockData block = new ParseJumpList.VideoBlockData { m_iVideoBlockID = id };
            block.m_AngleUnitDataList.Add(new ParseJumpList.VideoBlockData.AngleUnitData());
            foreach (int c in classifications)
            {
                block.m_AngleUnitDataList[0].m_JumpItemDataList.Add(new ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData
                    { m_iClassification = c, m_iOffset_frame = c * 10, m_Time_code = "00:00:0" + c % 10 + ":00", m_Value = "v" + c, m_Memo = "m" + c });
            }
            return block;
        }

        /// <summary>A block added by AddVideoBlockData (a mark in a block that had none) survives a save and a reload.</summary>
        [Fact]
        public void JumpListKeepsAnAddedBlock()
        {
            string file = FilePath("JumpItemList.xml");
            ParseJumpList jump = new ParseJumpList();
            jump.m_VideoBlockDataList = new List<ParseJumpList.VideoBlockData> { Block(1, 0, 15, 10) };
            // The count is set to the one block in the list.
            jump.m_Number_of_video_blocks = 1;
            Assert.True(jump.WriteJumpItemList(file));

            ParseJumpList read = new ParseJumpList();
            Assert.True(read.ReadJumpItemList(file));
            // The block lists are compared directly: same blocks, angle units and marks.
            Assert.Empty(Diff(jump.m_VideoBlockDataList, read.m_VideoBlockDataList));
            read.m_iAngleUnitIndex = 0;
            // Block 2, with one mark of class 11 (memo m11), is added to a list that held only
            // block 1.
            read.AddVideoBlockData(Block(2, 11));
            Assert.True(read.WriteJumpItemList(file));

            ParseJumpList again = new ParseJumpList();
            Assert.True(again.ReadJumpItemList(file));
            // Both blocks are present after the save, in order.
            Assert.Equal(new[] { 1, 2 }, again.m_VideoBlockDataList.Select(b => b.m_iVideoBlockID));
            Assert.Equal("m11", again.m_VideoBlockDataList[1].m_AngleUnitDataList[0].m_JumpItemDataList[0].m_Memo);
        }

        /// <summary>The edits of the review window on the selected block and angle.</summary>
        [Fact]
        public void JumpListEditsTouchOnlyTheirClassifications()
        {
            ParseJumpList jump = new ParseJumpList();
            // Marks of classes 0, 10, 15, 11, 16 and 3, at 00, 00, 05, 01, 06 and 03 seconds.
            jump.m_VideoBlockDataList = new List<ParseJumpList.VideoBlockData> { Block(1, 0, 10, 15, 11, 16, 3) };
            // The selection the edits act on.
            jump.m_iVideoBlockID = 1;
            jump.m_iAngleUnitIndex = 0;
            // The live list, so each edit shows in it.
            List<ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData> items = jump.m_VideoBlockDataList[0].m_AngleUnitDataList[0].m_JumpItemDataList;

            Assert.False(jump.DeleteUserAddData("00:00:03:00"));   // classification 3 is no user mark
            // Of the two marks at 00:00:00:00, only class 10 goes; class 0 stays (m0 below).
            Assert.True(jump.DeleteUserAddData("00:00:00:00"));    // 10 is
            // Updates the class 15 mark at 00:00:05:00, whose memo becomes "new".
            Assert.True(jump.UpdateJumpListData(new ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData { m_iClassification = 15, m_Time_code = "00:00:05:00", m_Memo = "new" }));
            jump.SetDispJumpItemListData();
            // The display list holds its own copies, so a memo changed there leaves the live list
            // as it was.
            jump.m_DispJumpItemDataList[0].m_Memo = "display only";
            Assert.Equal(new[] { "m0", "new", "m11", "m16", "m3" }, items.Select(i => i.m_Memo));

            // Of classes 0, 15, 11, 16 and 3, the marks of classes 11 and 3 are removed.
            jump.DeleteJumpListData(1, 0);
            Assert.Equal(new[] { 0, 15, 16 }, items.Select(i => i.m_iClassification));
        }

        [Fact]
        public void JumpListSettingRoundTrip()
        {
            // Twenty flags, written and read back as they are.
            ParseJumpListSetting setting = new ParseJumpListSetting { m_JumpList = "10101010101010101010" };
            Assert.True(setting.Write(FilePath("JumpListSetting.xml")));
            ParseJumpListSetting read = new ParseJumpListSetting();
            Assert.True(read.Read(FilePath("JumpListSetting.xml")));
            Assert.Equal("10101010101010101010", read.m_JumpList);

            // A file with no flags in it reads as twenty 1s.
            File.WriteAllText(FilePath("JumpListSetting.xml"), "<JumpListSetting/>");
            Assert.True(read.Read(FilePath("JumpListSetting.xml")));
            Assert.Equal(new string('1', 20), read.m_JumpList);
        }

        /// <summary>The SMTP password is stored encrypted; a setting with no password yet saves too.</summary>
        [Fact]
        public void MailRoundTrip()
        {
            ParseMail mail = new ParseMail();
            Fill(mail);
            // Every string of the setting is filled, the password included.
            Assert.True(mail.WriteINIXML(FilePath("BAEVX1000.ml")));
            // The filled password does not appear as whole element text in the file.
            Assert.DoesNotContain(">" + mail.m_SmtpPass + "<", File.ReadAllText(FilePath("BAEVX1000.ml")));
            ParseMail read = new ParseMail();
            Assert.True(read.ReadIniFile(FilePath("BAEVX1000.ml")));
            // After decryption, the read setting matches in full.
            Assert.Empty(Diff(mail, read));

            // A setting with no password is written, and it reads back with an empty one.
            ParseMail noPass = new ParseMail { m_Send = "0", m_To = "to@example.com" };
            Assert.True(noPass.WriteINIXML(FilePath("BAEVX1000.ml")));
            Assert.True(read.ReadIniFile(FilePath("BAEVX1000.ml")));
            Assert.Equal("to@example.com", read.m_To);
            Assert.Equal("", read.m_SmtpPass);
        }

        [Fact]
        public void EncoderPCRoundTrip()
        {
            // One object writes from its write list and reads into its read list; the two lists
            // are compared afterwards.
            ParseEncoderPC pcs = new ParseEncoderPC { m_FileName = FilePath("EncoderPC.xml") };
            pcs.sWriteEncoderPCInfList.Add(new ParseEncoderPC.EncoderPCInf());
            pcs.sWriteEncoderPCInfList.Add(new ParseEncoderPC.EncoderPCInf());
            // Fill reaches both entries through Children.
            Fill(pcs);
            Assert.True(pcs.Write());
            Assert.True(pcs.Read());
            Assert.Empty(Diff(pcs.sWriteEncoderPCInfList, pcs.sReadEncoderPCInfList));
        }

        [Fact]
        public void PreprocessJobListRoundTrip()
        {
            string file = FilePath("PreprocessJobList.xml");
            ParsePreprocessJobList list = new ParsePreprocessJobList();
            list.JobListDataList.Add(new ParsePreprocessJobList.PreprocessJobListData());
            list.JobListDataList.Add(new ParsePreprocessJobList.PreprocessJobListData());
            Fill(list);
            // Two access points and their count, set after Fill.
            list.JobListDataList[0].m_iAccseccPointNum = 2;
            list.JobListDataList[0].m_iAccesspoint = new[] { 10, 20 };
            // The largest ulong must come back unchanged.
            list.JobListDataList[1].m_lAbsEndFramePos = ulong.MaxValue;
            Assert.False(list.WritejobListFile(file));   // only an existing list is rewritten
            // An empty file is enough for the rewrite to go ahead.
            File.WriteAllText(file, "");
            Assert.True(list.WritejobListFile(file));

            ParsePreprocessJobList read = new ParsePreprocessJobList();
            Assert.True(read.ReadjobListFile(file));
            Assert.Empty(Diff(list, read));
        }

        /// <summary>Marker sets of the first Markers list; a second Markers list ends the read.</summary>
        [Fact]
        public void AccessPointReadsTheFirstMarkersList()
        {
            // One marker set with an IFR mark and a CHAPTER mark; {0} and {1} supply the seconds.
            string set = "<Marker_set><Marker><Marker_type>IFR</Marker_type><Timecode>00:00:0{0}:00</Timecode></Marker>" +
                         "<Marker><Marker_type>CHAPTER</Marker_type><Timecode>00:00:0{1}:00</Timecode></Marker></Marker_set>";
            // Sets with seconds 1 and 2, and 3 and 4, go in the first Markers list; 5 and 6 go in
            // a second list.
            File.WriteAllText(FilePath("ap.xml"), "<Access_point><Frame_rate>3</Frame_rate><Time_code_format>0</Time_code_format>" +
                "<Markers>" + string.Format(set, 1, 2) + string.Format(set, 3, 4) + "</Markers><Markers>" + string.Format(set, 5, 6) + "</Markers></Access_point>");
            ParseAccessPoint ap = new ParseAccessPoint();
            Assert.True(ap.ReadAccessPointXml(FilePath("ap.xml")));
            Assert.Equal("3", ap.m_FrameRate);
            Assert.Equal("0", ap.m_TimeCodeFormat);
            // The four marks of the first list, in file order; the second list's 5 and 6 are not
            // read.
            Assert.Equal(new[] { "IFR 00:00:01:00", "CHAPTER 00:00:02:00", "IFR 00:00:03:00", "CHAPTER 00:00:04:00" },
                ap.AccessPointData.Cast<ParseAccessPoint.MarkerSet>().SelectMany(s => s.Marker.Cast<ParseAccessPoint.Marker>()).Select(m => m.m_MarkerType + " " + m.m_TimeCode));
        }
    }
}

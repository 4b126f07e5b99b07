using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace HybridEncoder
{
    /// <summary>
    /// Packs the settings files into one gzip archive and unpacks them again. Inside the gzip
    /// stream: a signature, then per file its name, its length and its bytes.
    /// </summary>
    public class GzipCompression
    {
        private const string SIGNATURE = "BAE-VX1000 Setup Archive";

        /// <summary>Packs the files (by name, without folder); files that don't exist are left out.</summary>
        public void Compress(string archive, string[] files)
        {
            using (FileStream fs = new FileStream(archive, FileMode.Create))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
            using (BinaryWriter bw = new BinaryWriter(gz, Encoding.UTF8))
            {
                bw.Write(SIGNATURE);
                foreach (string file in files)
                {
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    byte[] data = File.ReadAllBytes(file);
                    bw.Write(FileNameOf(file));
                    bw.Write((long)data.Length);
                    bw.Write(data);
                }
            }
        }

        /// <summary>
        /// Unpacks the archive's files into folder. Returns 0 when done, -1 when the archive can't
        /// be opened, -2 when a file can't be written, -3 when the file is no such archive.
        /// </summary>
        public int Decompress(string archive, string folder)
        {
            FileStream fs;
            try
            {
                fs = new FileStream(archive, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                return -1;
            }
            using (fs)
            {
                // Every entry is read before anything is written, so a broken archive changes nothing.
                var entries = new System.Collections.Generic.List<Tuple<string, byte[]>>();
                try
                {
                    using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
                    using (BinaryReader br = new BinaryReader(gz, Encoding.UTF8))
                    {
                        if (br.ReadString() != SIGNATURE)
                        {
                            return -3;
                        }
                        while (true)
                        {
                            string name;
                            try
                            {
                                name = br.ReadString();
                            }
                            catch (EndOfStreamException)
                            {
                                break;
                            }
                            long length = br.ReadInt64();
                            byte[] data = br.ReadBytes((int)length);
                            if (data.Length != length)
                            {
                                return -3;
                            }
                            entries.Add(Tuple.Create(FileNameOf(name), data));
                        }
                    }
                }
                catch (Exception)
                {
                    return -3;
                }
                try
                {
                    foreach (var entry in entries)
                    {
                        File.WriteAllBytes(folder + "\\" + entry.Item1, entry.Item2);
                    }
                }
                catch
                {
                    return -2;
                }
            }
            return 0;
        }

        // The name after the last folder separator of either kind (the code's paths use "\\").
        private static string FileNameOf(string path)
        {
            return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
    }
}

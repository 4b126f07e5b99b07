using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CommonCtrlLib
{
    /// <summary>
    /// Makes the meta key of a source file: a key that identifies the file by its length and
    /// the hash of its first megabyte, so that the same file is found again under another name.
    /// </summary>
    public class CreateMetaKey : IDisposable
    {
        private const int HEAD_SIZE = 1024 * 1024;
        private MD5 m_Hash = MD5.Create();

        public string m_SourceFileName { private get; set; }

        public string m_MetaKeyData { get; private set; }

        public bool Create()
        {
            try
            {
                using (FileStream fs = new FileStream(m_SourceFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] head = new byte[(int)Math.Min(HEAD_SIZE, fs.Length)];
                    int read = 0;
                    while (read < head.Length)
                    {
                        int n = fs.Read(head, read, head.Length - read);
                        if (n <= 0) break;
                        read += n;
                    }
                    StringBuilder sb = new StringBuilder(fs.Length.ToString("X16"));
                    foreach (byte b in m_Hash.ComputeHash(head, 0, read))
                    {
                        sb.Append(b.ToString("X2"));
                    }
                    m_MetaKeyData = sb.ToString();
                }
                return true;
            }
            catch (Exception)
            {
                m_MetaKeyData = "";
                return false;
            }
        }

        public void Dispose()
        {
            m_Hash.Clear();
        }
    }
}

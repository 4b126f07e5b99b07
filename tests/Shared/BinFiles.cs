using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TestShared
{
    /// <summary>
    /// Settings files beside the programs in bin/ (BAEVX1000.ini and the like) that a test replaces:
    /// taken away at the start, and put back as they were (or removed again) by Restore.
    /// </summary>
    public class BinFiles
    {
        private readonly Dictionary<string, byte[]> m_saved = new Dictionary<string, byte[]>();

        public BinFiles(params string[] names)
        {
            foreach (string name in names)
            {
                string path = Path(name);
                m_saved[name] = File.Exists(path) ? File.ReadAllBytes(path) : null;
                File.Delete(path);
            }
        }

        public static string Path(string name)
        {
            return System.IO.Path.Combine(Application.StartupPath, name);
        }

        public void Restore()
        {
            foreach (KeyValuePair<string, byte[]> saved in m_saved)
            {
                if (saved.Value == null) File.Delete(Path(saved.Key));
                else File.WriteAllBytes(Path(saved.Key), saved.Value);
            }
        }
    }
}

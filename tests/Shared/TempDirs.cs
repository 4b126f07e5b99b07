using System;
using System.Collections.Generic;
using System.IO;

namespace TestShared
{
    /// <summary>Folders made in the temp folder for a test, removed when the test ends (RemoveAll in its Dispose).</summary>
    public static class TempDirs
    {
        private static readonly List<string> s_dirs = new List<string>();

        public static string Make(string prefix)
        {
            string dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            s_dirs.Add(dir);
            return dir;
        }

        public static void RemoveAll()
        {
            foreach (string dir in s_dirs) Directory.Delete(dir, true);
            s_dirs.Clear();
        }
    }
}

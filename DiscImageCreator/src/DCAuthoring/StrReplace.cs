/*
 * Rewrites four fixed XML files in XmlOutPath in place, replacing each {OUTPUT_PATH} placeholder
 * with that directory path. Each file is first copied to a .bak sibling. It is then read back line
 * by line from the copy while the original is truncated and rewritten, and finally the copy is
 * deleted.
 */
using System;
using System.Text;

namespace DiscImageCreator.DCAuthoring
{
    public class StrReplace : IDisposable
    {
        public string XmlOutPath;

        public StrReplace(string xmlpath)
        {
            this.XmlOutPath = xmlpath;
        }

        public void StrReplace_start()
        {
            System.Collections.ArrayList Strname = new System.Collections.ArrayList();
            Strname.Add("FSDescriptor.xml");
            Strname.Add("IndexTable.xml");
            Strname.Add("MovieObject.xml");
            Strname.Add("ProjectDefinition.xml");

            for (int i = 0; i < Strname.Count; i++)
            {
                string FullbakPath = this.XmlOutPath + "\\" + Strname[i] + ".bak";
                string FullPath = this.XmlOutPath + "\\" + Strname[i];

                // If the file does not exist, no .bak is made, and opening the reader on the
                // missing .bak throws before anything is written. A .bak left over from an
                // earlier run is overwritten.
                if (System.IO.File.Exists(FullPath))//xmlが存在すればbakに待避させる
                {
                    System.IO.File.Copy(FullPath, FullbakPath, true);
                }

                using (System.IO.StreamReader rd = new System.IO.StreamReader(FullbakPath))
                using (System.IO.FileStream fs = new System.IO.FileStream(FullPath, System.IO.FileMode.Create))
                using (System.IO.BinaryWriter sw = new System.IO.BinaryWriter(fs))
                {
                string Str;

                    while ((Str = rd.ReadLine()) != null)
                    {
                        string strReplaceValue = Str.Replace("{OUTPUT_PATH}", this.XmlOutPath);
                        // Lines are written as UTF-8 bytes with no byte order mark. Each line ends
                        // with CRLF whatever its source line ending was, so the last line also
                        // gets a trailing CRLF.
                        sw.Write(System.Text.Encoding.UTF8.GetBytes(strReplaceValue + "\r\n"));
                    }
                }
                // The delete runs only after the using block has closed both the reader and the
                // writer, so the .bak is no longer open.
                System.IO.File.Delete(FullbakPath);
            }
        }
        public void Dispose()
        { }     
    }
}

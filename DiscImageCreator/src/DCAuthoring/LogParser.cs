/*
 * Reads a text log line by line and stores pulldown, interlace, PSF, aspect-ratio and field-repeat
 * values in public byte fields. The constructor chooses the log: a path naming an existing file is
 * parsed directly; otherwise the path is listed as a directory and the first entry whose path
 * contains ".log" is parsed. Every key is tested on every line through getStringData. The TFF, RFF
 * and RPTFRM checks read the PULLDOWN, INTERLACE and PSF values already stored, so those keys must
 * appear on an earlier line or earlier in the same line's checks.
 */
using System;

namespace DiscImageCreator.DCAuthoring
{
    public class LogParser : IDisposable 
    {
        /// <summary>
        /// tff and rff stay 0 unless a TFF=, RFF= or RPTFRM= line sets them. A later line
        /// overwrites an earlier value.
        /// </summary>
        public byte tff;
        public byte rff;
        public byte PULLDOWN;
        public byte INTERLACE;
        public byte PSF;

        public byte ASPECT_RATIO;

        /// <summary>
        /// Returns the text after the first occurrence of key, up to the next '/' or to the end of
        /// the line when none follows, and returns null when key is absent. Example: the line
        /// "PSF:1/INTERLACE:0" with key "PSF:" gives Pos 0 and slash index 5, so Substring(4, 1)
        /// returns "1".
        /// </summary>
        private string getStringData(string line, string key)
        {
            try
            {
                int Pos = 0;

                if ((Pos = line.IndexOf(key)) != -1)
                {
                    int keylen = key.Length;
                    int nextslash = line.IndexOf('/',Pos + keylen);
                    if (nextslash == -1)
                    {
                        return line.Substring(Pos + keylen);
                    }
                    else
                    {
                        return line.Substring(Pos + keylen, nextslash - (Pos + keylen));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return null;
        }

        private void parseVC1Log(string logPath)
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(logPath))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string ReadData = null;
                    if ((ReadData = getStringData(line, "PULLDOWN:")) != null)
                    {
                        // Convert.ToByte throws FormatException for non-numeric text and
                        // OverflowException for values above 255, and the exception propagates out
                        // of the constructor.
                        PULLDOWN = System.Convert.ToByte(ReadData);
                    }

                    if ((ReadData = getStringData(line, "INTERLACE:")) != null)
                    {
                        INTERLACE = System.Convert.ToByte(ReadData);
                    }

                    if ((ReadData = getStringData(line, "PSF:")) != null)
                    {
                        PSF = System.Convert.ToByte(ReadData);
                    }

                    if ((ReadData = getStringData(line, "ASPECT_RATIO:")) != null)
                    {
                        ASPECT_RATIO = System.Convert.ToByte(ReadData);
                    }

                    if ((ReadData = getStringData(line, "RPTFRM=")) != null)
                    {
                        // RPTFRM is accepted only for pulldown material that is progressive or
                        // PSF. The repeat count is doubled into rff and tff is cleared, so
                        // RPTFRM=1 yields rff 2.
                        byte temp = System.Convert.ToByte(ReadData);
                        if (PULLDOWN == 1 && (INTERLACE == 0 || PSF == 1))
                        {
                            tff = 0;
                            rff = (byte)(temp * 2);
                        }
                        else
                        {
                            throw new System.SystemException("RPTFRMが存在するときのパラメータがおかしい");
                        }
                    }

                    if ((ReadData = getStringData(line, "TFF=")) != null)
                    {
                        // TFF and RFF are accepted only for interlaced pulldown material that is
                        // not PSF; any other combination throws.
                        if (PULLDOWN == 1 && INTERLACE == 1 && PSF == 0)
                        {
                            tff = System.Convert.ToByte(ReadData);
                        }
                        else
                        {
                            throw new System.SystemException("TFFが存在するときのパラメータがおかしい");
                        }
                    }

                    if ((ReadData = getStringData(line, "RFF=")) != null)
                    {
                        if (PULLDOWN == 1 && INTERLACE == 1 && PSF == 0)
                        {
                            rff = System.Convert.ToByte(ReadData);
                        }
                        else
                        {
                            throw new System.SystemException("RFFが存在するときのパラメータがおかしい");
                        }
                    }
                }
            }
            return;
        }

        #region IDisposable メンバ

        /// <summary>
        /// Holds no resources to release, because the log reader is already closed inside
        /// parseVC1Log.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Directory.GetFiles throws when logPath is neither an existing file nor an existing
        /// directory. If the directory holds no matching file, nothing is parsed and every field
        /// stays 0.
        /// </summary>
        public LogParser(string logPath)
        {
            if (System.IO.File.Exists(logPath) == true)
            {
                this.parseVC1Log(logPath);
                return;
            }

            string[] strFilesArr = System.IO.Directory.GetFiles(logPath);
            foreach (string path in strFilesArr)
            {
                if (path.IndexOf(".log") >= 0)
                {
                    this.parseVC1Log(path);
                    return;
                }
            }

            return;
        }
    }
}

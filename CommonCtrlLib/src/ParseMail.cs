/*
 * Holds a set of mail-sending settings as strings and moves them between memory and a small XML
 * file with one root element and one child element per setting. ReadIniFile scans the file node by
 * node and fills whichever fields it finds. WriteINIXML writes every field back in a fixed order
 * and then re-parses the result. The password is the only field not stored as plain text: it
 * passes through EncryptString on write and DecryptString on read. Both derive a DES key and IV
 * from the same key string with ResizeBytesArray, so the two calls must use an identical key for
 * the value to round-trip.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace CommonCtrlLib
{
    /// <summary>
    /// XML情報ファイルの読み書きを行うクラス
    /// </summary>
    public class ParseMail
    {
        // エレメント名の定義
        private const String INI_ELEM_BAEVX1000 = "BAEVX1000";
        private const String INI_ELEM_SEND = "Send";
        private const String INI_ELEM_TO = "To";
        private const String INI_ELEM_FROM = "From";
        private const String INI_ELEM_SMTP = "Smtp";
        private const String INI_ELEM_SUBJECT = "Subject";
        private const String INI_ELEM_BODY = "Body";
        private const String INI_ELEM_ATTACH = "Attach";
        private const String INI_ELEM_SMTPAUTH = "SMTPAuth";
        private const String INI_ELEM_SMTPLOGIN = "SMTP_Login";
        private const String INI_ELEM_SMTPPASS = "SMTP_Pass";
        private const String INI_ELEM_SMTPPORT = "SMTP_Port";
        private const String INI_ELEM_SMTPSSL = "SMTP_SSL";

        //エディタファイルの特殊文字コード
        private const String HEADER_BODY_START = "#Body Start";
        private const String HEADER_BODY_END = "#Body End";

        /// <summary>
        /// Backing fields start as null. ReadIniFile only overwrites the ones whose elements
        /// appear, so a setting absent from the file keeps whatever value it held before the call.
        /// </summary>
        private String Send;
        private String To;
        private String From;
        private String Smtp;
        private String Subject;
        private String Body;
        private String Attach;
        private String SmtpAuth;
        private String SmtpLogin;
        private String SmtpPass;
        private String SmtpPort;
        private String SmtpSSL;

        public String ErrString;

        //アクセスメソッド
        public String m_Send
        {
            get { return Send; }
            set { Send = value; }
        }

        public String m_To
        {
            get { return To; }
            set { To = value; }
        }

        public String m_From
        {
            get { return From; }
            set { From = value; }
        }

        public String m_Smtp
        {
            get { return Smtp; }
            set { Smtp = value; }
        }

        public String m_Subject
        {
            get { return Subject; }
            set { Subject = value; }
        }

        public String m_Body
        {
            get { return Body; }
            set { Body = value; }
        }

        public String m_Attach
        {
            get { return Attach; }
            set { Attach = value; }
        }

        public String m_SmtpAuth
        {
            get { return SmtpAuth; }
            set { SmtpAuth = value; }
        }

        public String m_SmtpLogin
        {
            get { return SmtpLogin; }
            set { SmtpLogin = value; }
        }

        /// <summary>
        /// Holds the password in plain text in memory; only its form in the file is encrypted.
        /// </summary>
        public String m_SmtpPass
        {
            get { return SmtpPass; }
            set { SmtpPass = value; }
        }

        public String m_SmtpPort
        {
            get { return SmtpPort; }
            set { SmtpPort = value; }
        }

        public String m_SmtpSSL
        {
            get { return SmtpSSL; }
            set { SmtpSSL = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParseMail()
        {
        }

        /// <summary>
        /// XMLファイルより設定ファイルを読み込む
        /// </summary>
        /// <param name="FileName">設定ファイルへのパス</param>
        /// <returns>エラーコード</returns>
        public bool ReadIniFile(String FileName)
        {
            // Stays true unless an exception is thrown inside the loop. A missing file is reported
            // as false before any field is touched.
            bool status = true;

            if (!File.Exists(FileName))
            {
                return false;
            }

            // ファイルを開く
            XmlTextReader reader = new XmlTextReader(FileName);
            // With no resolver, the reader does not fetch any external DTD or entity the file
            // refers to.
            reader.XmlResolver = null;
            reader.Normalization = true;
            // Each pass either consumes one whole known element or advances one node, so the loop
            // always moves forward until EOF. IsStartElement first skips whitespace, comments and
            // the declaration, then compares the name of the next element.
            while (!reader.EOF)
            {
                try
                {
                    if (reader.IsStartElement(INI_ELEM_BAEVX1000))
                    {
                        // The root holds child elements, so ReadElementString would throw on it;
                        // Read steps inside so that later passes see its children.
                        reader.Read();
                    }
                    else if (reader.IsStartElement(INI_ELEM_SEND))
                    {
                        // ReadElementString returns the element's text and moves past its end tag.
                        // It throws if the element contains child elements, which sends control to
                        // the catch.
                        Send = reader.ReadElementString(INI_ELEM_SEND);
                    }
                    else if (reader.IsStartElement(INI_ELEM_TO))
                    {
                        To = reader.ReadElementString(INI_ELEM_TO);
                    }
                    else if (reader.IsStartElement(INI_ELEM_FROM))
                    {
                        From = reader.ReadElementString(INI_ELEM_FROM);
                    }
                    else if (reader.IsStartElement(INI_ELEM_SMTP))
                    {
                        Smtp = reader.ReadElementString(INI_ELEM_SMTP);
                    }
                    else if (reader.IsStartElement(INI_ELEM_SUBJECT))
                    {
                        Subject = reader.ReadElementString(INI_ELEM_SUBJECT);
                    }
                    else if (reader.IsStartElement(INI_ELEM_BODY))
                    {
                        Body = reader.ReadElementString(INI_ELEM_BODY);
                    }
                    else if (reader.IsStartElement(INI_ELEM_ATTACH))
                    {
                        Attach = reader.ReadElementString(INI_ELEM_ATTACH);
                    }
                    else if (reader.IsStartElement(INI_ELEM_SMTPAUTH))
                    {
                        SmtpAuth = reader.ReadElementString(INI_ELEM_SMTPAUTH);
                    }
                    else if (reader.IsStartElement(INI_ELEM_SMTPLOGIN))
                    {
                        SmtpLogin = reader.ReadElementString(INI_ELEM_SMTPLOGIN);
                    }
                    else if (reader.IsStartElement(INI_ELEM_SMTPPASS))
                    {
                        // The stored text must be Base64 produced by EncryptString with the same
                        // key. Malformed text or a failed decryption throws here, which ends the
                        // whole read with false and leaves the settings after it unread.
                        String str = reader.ReadElementString(INI_ELEM_SMTPPASS);
                        SmtpPass = DecryptString(str, "YOUR_ENCRYPTION_KEY");
                    }
                    else if (reader.IsStartElement(INI_ELEM_SMTPPORT))
                    {
                        SmtpPort = reader.ReadElementString(INI_ELEM_SMTPPORT);
                    }
                    else if (reader.IsStartElement(INI_ELEM_SMTPSSL))
                    {
                        SmtpSSL = reader.ReadElementString(INI_ELEM_SMTPSSL);
                    }
                    else
                    {
                        // End tags, stray text and unrecognised elements are stepped over one node
                        // at a time. The children of an unknown element are then matched by name
                        // like any others.
                        reader.Read();
                    }
                }
                catch
                {
                    // Any exception stops reading at once. Fields already assigned keep their new
                    // values, so a failed read can leave a mix of file values and earlier values.
                    status = false;
                    break;
                }
            }
            reader.Close();

            return status;
        }

        /// <summary>
        /// XMLファイルで設定ファイルを書き込む
        /// </summary>
        /// <param name="FileName">設定ファイルへのパス</param>
        /// <returns>エラーコード</returns>
        public bool WriteINIXML(String FileName)
        {
            bool status = true;

            try
            {
                XmlTextWriter writer = null;
                // A null encoding makes the writer emit UTF-8 and leave the encoding attribute out
                // of the declaration; an existing file is overwritten.
                writer = new XmlTextWriter(FileName, null);

                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteComment("BAE-VX1000 Mail Setting");
                writer.WriteStartElement(INI_ELEM_BAEVX1000);

                writer.WriteElementString(INI_ELEM_SEND, Send);
                writer.WriteElementString(INI_ELEM_TO, To);
                writer.WriteElementString(INI_ELEM_FROM, From);
                writer.WriteElementString(INI_ELEM_SMTP, Smtp);
                writer.WriteElementString(INI_ELEM_SUBJECT, Subject);
                writer.WriteElementString(INI_ELEM_BODY, Body);
                writer.WriteElementString(INI_ELEM_ATTACH, Attach);
                writer.WriteElementString(INI_ELEM_SMTPAUTH, SmtpAuth);
                writer.WriteElementString(INI_ELEM_SMTPLOGIN, SmtpLogin);

                // EncryptString cannot take null, because UTF8.GetBytes throws on it. A missing
                // password is therefore stored as the encryption of an empty string, which is
                // still one padded 8-byte block, or 12 Base64 characters.
                String pass = SmtpPass;
                if (pass == null)
                {
                    pass = "";
                }
                String str = EncryptString(pass, "YOUR_ENCRYPTION_KEY");
                writer.WriteElementString(INI_ELEM_SMTPPASS, str);

                writer.WriteElementString(INI_ELEM_SMTPPORT, SmtpPort);
                writer.WriteElementString(INI_ELEM_SMTPSSL, SmtpSSL);

                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();

                // Loads the file just written as a parse check: if it is not well-formed, Load
                // throws and the method returns false. The loaded document is not used afterwards.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.Load(FileName);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of str with DES, using the provider's default CBC mode and
        /// PKCS7 padding, and returns Base64 text. The output is always whole 8-byte blocks: a
        /// 5-byte input gives 8 bytes (12 characters), and an 8-byte input gives 16 bytes (24
        /// characters) because a full padding block is added.
        /// </summary>
        public static String EncryptString(String str, String key)
        {
            // 文字列をByte型配列に変換
            byte[] bMessage = System.Text.Encoding.UTF8.GetBytes(str);

            // DESCryptoServiceProviderオブジェクトの作成
            System.Security.Cryptography.DESCryptoServiceProvider des =
                new System.Security.Cryptography.DESCryptoServiceProvider();

            // 共有キーと初期化ベクタを決定
            byte[] bpKey = System.Text.Encoding.UTF8.GetBytes(key);

            // DES takes exactly 8 key bytes, so the key string's bytes are zero-padded or
            // XOR-folded to that size. The IV comes from the same bytes at the same size, so key
            // and IV end up identical.
            des.Key = ResizeBytesArray(bpKey, des.Key.Length);

            des.IV = ResizeBytesArray(bpKey, des.IV.Length);


            // 暗号化されたデータの書き出し用ストリーム
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            //CryptoStreamの作成
            System.Security.Cryptography.ICryptoTransform encryptor =
                des.CreateEncryptor();
            System.Security.Cryptography.CryptoStream cs =
                new System.Security.Cryptography.CryptoStream(
                ms, encryptor,
                System.Security.Cryptography.CryptoStreamMode.Write);

            // 書き込む
            cs.Write(bMessage, 0, bMessage.Length);
            // Pushes the padded last block into the memory stream; without this, ms.ToArray would
            // lack the final block and the text could not be decrypted.
            cs.FlushFinalBlock();

            //暗号化されたデータを取得
            byte[] bEncrypted = ms.ToArray();

            // 終了処理
            cs.Close();
            ms.Close();

            // Base64で文字列に変更して結果を返す
            return System.Convert.ToBase64String(bEncrypted);
        }

        /// <summary>
        /// Reverses EncryptString: it Base64-decodes str, decrypts with a key and IV derived the
        /// same way, and reads the plaintext back as UTF-8. Text that is not Base64 throws a
        /// FormatException. A key that does not match usually fails the padding check, and
        /// ReadToEnd then throws a CryptographicException.
        /// </summary>
        public static String DecryptString(String str, String key)
        {
            // DESCryptoServiceProviderオブジェクトの作成
            System.Security.Cryptography.DESCryptoServiceProvider des =
                new System.Security.Cryptography.DESCryptoServiceProvider();

            // 共有キーと初期化ベクタを決定
            byte[] bpKey = System.Text.Encoding.UTF8.GetBytes(key);
            des.Key = ResizeBytesArray(bpKey, des.Key.Length);
            des.IV = ResizeBytesArray(bpKey, des.IV.Length);

            // 暗号化されたデータを取得
            byte[] pInput = Convert.FromBase64String(str);

            //復号に使用するMemoryStreamオブジェクトを作成
            System.IO.MemoryStream ms = new System.IO.MemoryStream(pInput);

            //CryptoStreamの作成
            System.Security.Cryptography.ICryptoTransform decryptor =
                des.CreateDecryptor();
            System.Security.Cryptography.CryptoStream cs =
                new System.Security.Cryptography.CryptoStream(ms, decryptor,
                System.Security.Cryptography.CryptoStreamMode.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(cs,
                System.Text.Encoding.UTF8);
            String strResult = sr.ReadToEnd();

            // 終了処理
            sr.Close();
            cs.Close();
            ms.Close();

            // 元の文字列を返す
            return strResult;
        }

        /// <summary>
        /// Fits bytes into an array of exactly newSize. A shorter input is copied to the front and
        /// the rest stays zero: 5 bytes into 8 gives b0..b4 followed by three zeros. A longer input
        /// wraps and is XOR-folded: 10 bytes into 8 gives b0^b8, b1^b9, then b2..b7. An empty input
        /// gives all zeros.
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            byte[] newBytes = new byte[newSize];

            if (bytes.Length <= newSize)
            {

                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                int pos = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    // The target starts zeroed, so the first lap is a plain copy and only bytes
                    // from the second lap onward mix in by XOR.
                    newBytes[pos++] ^= bytes[i];
                    if (pos >= newBytes.Length)
                    {
                        pos = 0;
                    }
                }
            }
            return newBytes;
        }
    }
}

/*
 * Keeps one jump-list string and stores it in an XML file: Read takes the text of a Jump_List
 * element, and Write emits it inside a JumpListSetting root and then reloads the file to check it.
 */
using System.IO;
using System.Xml;

namespace CommonCtrlLib
{
	public class ParseJumpListSetting
	{
		private const  string ELEM_HEADER     = "JumpListSetting";
		private const  string ELEM_JUMPLIST      = "Jump_List";
		private string JumpList;
		public string m_JumpList
		{
			get{return JumpList;}
			set{JumpList = value;}
		}
		public ParseJumpListSetting()
		{
			Init();
		}

		private void Init()
		{
			JumpList = "11111111111111111111";
		}

		public bool Read(string SettingFile)
		{
			bool	ret = true;
			if(!File.Exists(SettingFile))
			{
				return false;
			}
			XmlTextReader	reader = new XmlTextReader(SettingFile);
			reader.XmlResolver = null;
			// The value is reset only once the file exists, so a missing file keeps the current
			// value, while a file lacking Jump_List yields the default.
			Init();
			reader.Normalization = true;

			while(!reader.EOF)
			{
				try
				{
				if(reader.IsStartElement(ELEM_HEADER))
				{
					reader.Read();				// Header...
				} else if(reader.IsStartElement(ELEM_JUMPLIST)) {
					// ReadElementString moves past the end tag, so the loop needs no extra Read.
					JumpList = reader.ReadElementString(ELEM_JUMPLIST);
				} else {
					reader.Read();				// Moving...
				}
				} catch {
					ret = false;
					// Malformed XML stops the scan, and any value read before the error is kept.
					break;
				}
			}
			reader.Close();
			return ret;
		}

		public bool Write(string SettingFile)
		{
			bool	ret = true;

			try
			{
				XmlTextWriter writer = new XmlTextWriter(SettingFile, null);
				writer.Formatting = Formatting.Indented;

				// 書き込み開始
				writer.WriteStartDocument();

				// コメント
				writer.WriteComment("RALNEREL-VX1000 JumpListSetting file");

				// Settingの内容を書く
				writer.WriteStartElement(ELEM_HEADER);

				writer.WriteElementString(ELEM_JUMPLIST, JumpList);

				writer.WriteEndDocument();

				writer.Flush();
				writer.Close();
				XmlDocument	doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.PreserveWhitespace = true;
				// Load throws on output that is not well-formed, which makes Write return false.
				doc.Load(SettingFile);

			} catch {
				ret = false;
			}
			return ret;
		}
	}
}

/*
 * Wraps XmlTextWriter to produce indented XML. Every element call first writes a CRLF and one tab
 * per open element, using tabCount as the shared depth. WriteStartElement and WriteEndElement must
 * be paired: start raises the depth after writing, and end lowers it before writing, so each
 * closing tag lines up with its opening tag.
 */
using System;
using System.IO;
using System.Xml;

namespace DiscImageCreator.DCCommon
{
	//============
	// 拡張XLMWriter
	//============
	public class XmlTextWriterEx : IDisposable
	{
		private XmlTextWriter xmlTextWriter = null;   //XlmWriterのインスタンス

		private int tabCount;

		public XmlTextWriterEx(TextWriter w)
		{
			tabCount = 0;
			xmlTextWriter = new XmlTextWriter(w);		//20081127
		}

		public void WriteStartElement(String localName)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			tabCount++;
		}

		public void WriteEndElement()
		{
			tabCount--;
			writeCRLF_Tab();
			xmlTextWriter.WriteEndElement();
		}

		private void writeCRLF_Tab()
		{
		  xmlTextWriter.WriteWhitespace("\r\n");
		  for (int i = 0; i < tabCount; i++)
			xmlTextWriter.WriteWhitespace("\t");
		}

		/// <summary>
		/// Must come directly after WriteStartElement. Any WriteElement call writes whitespace
		/// first, which closes the start tag, and XmlTextWriter then rejects attributes.
		/// </summary>
		public void WriteAttribute(String tag, String val)
		{
			xmlTextWriter.WriteStartAttribute(tag, "");
			xmlTextWriter.WriteString(val);
			xmlTextWriter.WriteEndAttribute();		
		}
	
		public void WriteStartDocument()
		{
			xmlTextWriter.WriteStartDocument();
		}

		public void WriteEndDocument()
		{
			xmlTextWriter.WriteEndDocument();
		}

		//---------------
		// IDisposable 実装
		//---------------
		public void Dispose()
		{
			// Closing the XmlTextWriter flushes it and also closes the TextWriter passed to the
			// constructor.
			if (xmlTextWriter != null) { this.xmlTextWriter.Close(); }
			GC.Collect();
		}


		/// <summary>
		/// Leaf elements are indented at the current depth but leave tabCount unchanged.
		/// </summary>
		public void WriteElement(string localName)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			xmlTextWriter.WriteEndElement();
		}

		public void WriteElement(string localName, string val)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			xmlTextWriter.WriteString(val);
			xmlTextWriter.WriteEndElement();
		}

		public void WriteElement(string localName, Int64 val)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			xmlTextWriter.WriteString(val.ToString());
			xmlTextWriter.WriteEndElement();		
		}

		public void WriteElement(string localName, UInt64 val)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			xmlTextWriter.WriteString(val.ToString());
			xmlTextWriter.WriteEndElement();		
		}

		public void WriteElement(string localName, bool val)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			// XmlConvert writes lowercase "true" or "false".
			xmlTextWriter.WriteString(XmlConvert.ToString(val));
			xmlTextWriter.WriteEndElement();
		}

		/// <summary>
		/// Formats as uppercase hex with at least two digits: 10 gives 0A and 300 gives 12C.
		/// </summary>
		public void Write2ByteElement(string localName, Int64 val)
		{
			writeCRLF_Tab();
			xmlTextWriter.WriteStartElement(localName);
			xmlTextWriter.WriteString( string.Format("{0:X2}", val) );
			xmlTextWriter.WriteEndElement();
		}

	}//xmlwriterクラス
}//名前空間

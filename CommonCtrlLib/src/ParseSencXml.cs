/*
 * Loads and saves an encoder job description as an XML file: job identity, output and project
 * folders, codec and video settings, an optional bitmap overlay, and a list of per-source records.
 * ReadSencXml walks the file node by node and matches element names wherever they are nested,
 * filling the private fields behind the m_ properties. When it meets Number_of_source, it sizes
 * SourceData through m_iNumberOfSource and passes the same reader to ReadSourceData for the
 * records. WriteSencXml emits the same element names under a Slideshow_config root, with each
 * source record ending in Encode_style as ReadSourceData expects. The nested SourceDataUnit holds
 * one source record.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace CommonCtrlLib
{
	public class ParseSencXml
	{
		/// <summary>
		/// Element names shared by the reader and the writer; matching in ReadSencXml and
		/// ReadSourceData is by exact, case-sensitive name.
		/// </summary>
		private const string ELEM_SLIDESHOW_CONFIG = "Slideshow_config";
		private const string ELEM_CONTENT_NAME = "Content_name";
		private const string ELEM_JOB_ID = "Job_id";
		private const string ELEM_JOB_ORDER = "Job_order";
		private const string ELEM_JOB_STATUS = "Job_status";
		private const string ELEM_FILENAME_PREFIX = "Filename_prefix";
		private const string ELEM_STREAM_PATHNAME = "Stream_pathname";
		private const string ELEM_PROJECTDATA_PATHNAME = "Projectdata_pathname";
		private const string ELEM_CODEC_CLASS = "Codec_class";
		private const string ELEM_SLIDESHOW_TYPE = "Slideshow_type";
		private const string ELEM_SLIDESHOW_MODE = "Slideshow_mode";
		private const string ELEM_VIDEO_FORMAT = "Video_format";
		private const string ELEM_FRAME_RATE = "Frame_rate";
		private const string ELEM_TIME_CODE_FORMAT = "Time_code_format";
		private const string ELEM_ASPECT_RATIO = "Aspect_ratio";
		private const string ELEM_FIELD_ORDER = "Field_order";
		private const string ELEM_AVC_PROFILE = "AVC_profile";
		private const string ELEM_AVC_LEVEL = "AVC_level";
		private const string ELEM_MPEG2_PROFILE_LEVEL = "MPEG2_profile_level";
		private const string ELEM_ENCODE_MODE = "Encode_mode";
		/// <summary>
		/// Slideshow_info and Source are only written as wrappers; the reader has no branch for
		/// them and simply steps into them.
		/// </summary>
		private const string ELEM_SLIDESHOW_INFO = "Slideshow_info";
		private const string ELEM_BITMAP_DISPLAY = "Bitmap_Display";
		private const string ELEM_BITMAP_FILE = "Bitmap_File";
		private const string ELEM_BITMAP_POSITION = "Bitmap_Position";
		private const string ELEM_NUMBER_OF_SOURCE = "Number_of_source";
		private const string ELEM_SOURCE = "Source";
		private const string ELEM_STATUS = "Status";
		private const string ELEM_SOURCE_KIND = "Source_kind";
		private const string ELEM_SOURCE_FILE_NAME = "Source_file_name";
		private const string ELEM_SOURCE_INFO_FILE_NAME = "Source_info_file_name";
		private const string ELEM_TIME_DURATION_FRAME = "Time_duration_frame";
		private const string ELEM_SOURCE_START_TIME_CODE = "Source_start_time_code";
		private const string ELEM_SOURCE_END_TIME_CODE = "Source_end_time_code";
		private const string ELEM_MAX_BIT_RATE = "Max_bit_rate";
		private const string ELEM_AVR_BIT_RATE = "Avr_bit_rate";
		private const string ELEM_ENCODE_STYLE = "Encode_style";


		/// <summary>
		/// Default file name offered to callers; ReadSencXml and WriteSencXml take their path as a
		/// parameter instead.
		/// </summary>
		public static string AVCSencFileName = "Multi_Senc.xml";
		string ContentName;
		string Jobid;
		int iJobOrder;
		int iJobStatus;
		string FilenamePrefix;
		string StreamPathname;
		string ProjectdataPathname;
		int iCodecClass;
		int iSlideshowType;
		int iSlideshowMode;
		int iVideoFormat;
		int iFrameRate;
		int iTimeCodeFormat;
		int iAspectRatio;
		int iFieldOrder;
		int iAVCProfile;
		int iAVCLevel;
		int iMPEG2ProfileLevel;
		int iEncodeMode;
		int BitmapDisplay;
		string BitmapFile;
		string BitmapFileOrg;
		int BitmapPosition;
		
		/// <summary>
		/// Count that ReadSourceData and WriteSencXml loop over; it is assigned only through the
		/// m_iNumberOfSource setter.
		/// </summary>
		int iNumberOfSource;
		
		public SourceDataUnit [] SourceData;


		/// <summary>
		/// Starting values are kept for any element a later ReadSencXml does not find;
		/// BitmapDisplay and BitmapPosition stay 0 and both bitmap paths stay null because they are
		/// not set here.
		/// </summary>
		public ParseSencXml()
		{
			ContentName = "";
			Jobid = "0";
			iJobOrder = 0;
			iJobStatus = 0;
			FilenamePrefix = "";
			StreamPathname = "";
			ProjectdataPathname = "";
			iCodecClass = 0;
			iSlideshowType = 1;
			iSlideshowMode = 1;
			iVideoFormat = 3;
			iFrameRate = 2;
			iTimeCodeFormat = 1;
			iAspectRatio = 3;
			iFieldOrder = 0;
			iAVCProfile = 2;
			iAVCLevel = 5;
			iMPEG2ProfileLevel = 1;
			iEncodeMode = 0;
			iNumberOfSource = 0;
			SourceData = null;

		}

		/// <summary>
		/// The getter reports the array length, while the setter's value is stored separately in
		/// iNumberOfSource; the two can differ after a non-positive value is set.
		/// </summary>
		public int m_iNumberOfSource
		{
			get{
				if(SourceData == null) return(0);
				return(SourceData.Length);
			}
			set{
				// A value of zero or less leaves SourceData as it was (null on a fresh object),
				// yet still stores the value. A positive value replaces any earlier array, so
				// previously loaded records are dropped.
				if(value > 0)
				{
					SourceData = new SourceDataUnit[value];
					for(int i = 0; i < value; i++)
					{
						// Each slot gets a default record so ReadSourceData can assign properties
						// by index without null checks.
						SourceData[i] = new SourceDataUnit();
					}
				}
				iNumberOfSource = value;
			}
		}

		/// <summary>
		/// Joins the folder and the content name with a backslash, e.g. "Proj" and "Clip1" give
		/// "Proj\Clip1"; a folder already ending in a backslash yields a doubled one.
		/// </summary>
		public string GetProjectPathFullName()
		{
			return(ProjectdataPathname + @"\" + m_ContentName);
		}
		public string GetStreamPathFullName()
		{
			return(StreamPathname + @"\" + m_ContentName);
		}
		public string m_ContentName
		{
			get{return(ContentName);}
			set{ContentName = value;}
		}
		public string m_Jobid
		{
			get{return(Jobid);}
			set{Jobid = value;}
		}
		public int m_iJobOrder
		{
			get{return(iJobOrder);}
			set{iJobOrder = value;}
		}
		public int m_iJobStatus
		{
			get{return(iJobStatus);}
			set{iJobStatus = value;}
		}
		public string m_FilenamePrefix
		{
			get{return(FilenamePrefix);}
			set{FilenamePrefix = value;}
		}
		public string m_StreamPathname
		{
			get{return(StreamPathname);}
			set{StreamPathname = value;}
		}
		public string m_ProjectdataPathname
		{
			get{return(ProjectdataPathname);}
			set{ProjectdataPathname = value;}
		}
		public int m_iCodecClass
		{
			get{return(iCodecClass);}
			set{iCodecClass = value;}
		}
		public int m_iSlideshowType
		{
			get{return(iSlideshowType);}
			set{iSlideshowType = value;}
		}
		public int m_iSlideshowMode
		{
			get{return(iSlideshowMode);}
			set{iSlideshowMode = value;}
		}
		public int m_iVideoFormat
		{
			get{return(iVideoFormat);}
			set{iVideoFormat = value;}
		}
		public int m_iFrameRate
		{
			get{return(iFrameRate);}
			set{iFrameRate = value;}
		}
		public int m_iTimeCodeFormat
		{
			get{return(iTimeCodeFormat);}
			set{iTimeCodeFormat = value;}
		}
		public int m_iAspectRatio
		{
			get{return(iAspectRatio);}
			set{iAspectRatio = value;}
		}
		public int m_iFieldOrder
		{
			get{return(iFieldOrder);}
			set{iFieldOrder = value;}
		}
		public int m_iAVCProfile
		{
			get{return(iAVCProfile);}
			set{iAVCProfile = value;}
		}
		public int m_iAVCLevel
		{
			get{return(iAVCLevel);}
			set{iAVCLevel = value;}
		}
		public int m_iMPEG2ProfileLevel
		{
			get{return(iMPEG2ProfileLevel);}
			set{iMPEG2ProfileLevel = value;}
		}
		public int m_iEncodeMode
		{
			get{return(iEncodeMode);}
			set{iEncodeMode = value;}
		}
		public int m_BitmapDisplay
		{
			get{return(BitmapDisplay);}
			set{BitmapDisplay = value;}
		}
		public string m_Bitmap_File
		{
			get{return(BitmapFile);}
			set{BitmapFile = value;}
		}
		public string m_Bitmap_File_Org
		{
			get{return(BitmapFileOrg);}
			set{BitmapFileOrg = value;}
		}
		public int m_BitmapPosition
		{
			get{return(BitmapPosition);}
			set{BitmapPosition = value;}
		}
		
		/// <summary>
		/// Returns false when the file does not exist, when any exception is thrown while scanning
		/// (malformed XML, a non-numeric or out-of-range integer), or when ReadSourceData returns
		/// false. Elements absent from the file leave their fields unchanged, and fields read
		/// before a failure keep their new values.
		/// </summary>
		public bool ReadSencXml(string FileName)
		{
			bool ret = true;

			XmlReaderSettings reader_settings = new XmlReaderSettings();
			reader_settings.ConformanceLevel = ConformanceLevel.Document;
			reader_settings.IgnoreWhitespace = true;
			reader_settings.IgnoreComments = true;
			// Lets a document with a DTD load instead of throwing; with XmlResolver null, external
			// resources that the document references are not fetched.
			reader_settings.ProhibitDtd = false;	/* DTD for .NET 2.0 */
			reader_settings.XmlResolver = null;

			if(File.Exists(FileName) == false) return(false);
			
			XmlReader reader = XmlReader.Create(FileName, reader_settings);
					
			// Each branch either consumes a whole element with ReadElementString or advances a
			// single node with Read, so the loop always moves forward. Container elements such as
			// Slideshow_config, Slideshow_info and Source fall to the else branch and are entered,
			// which is how their children get visited.
			while(reader.EOF == false)
			{
				try{
					if(reader.IsStartElement(ELEM_CONTENT_NAME))
					{
						ContentName = reader.ReadElementString(ELEM_CONTENT_NAME);
					}
					else if(reader.IsStartElement(ELEM_JOB_ID))
					{
						Jobid = reader.ReadElementString(ELEM_JOB_ID);
					}
					else if(reader.IsStartElement(ELEM_JOB_STATUS))
					{
						iJobStatus = Int32.Parse(reader.ReadElementString(ELEM_JOB_STATUS));
					}
					else if(reader.IsStartElement(ELEM_JOB_ORDER))
					{
						iJobOrder = Int32.Parse(reader.ReadElementString(ELEM_JOB_ORDER));
					}
					else if(reader.IsStartElement(ELEM_FILENAME_PREFIX))
					{
						FilenamePrefix = reader.ReadElementString(ELEM_FILENAME_PREFIX);
					}
					else if(reader.IsStartElement(ELEM_STREAM_PATHNAME))
					{
						StreamPathname = reader.ReadElementString(ELEM_STREAM_PATHNAME);
					}
					else if(reader.IsStartElement(ELEM_PROJECTDATA_PATHNAME))
					{
						ProjectdataPathname = reader.ReadElementString(ELEM_PROJECTDATA_PATHNAME);
					}
					else if(reader.IsStartElement(ELEM_CODEC_CLASS))
					{
						iCodecClass = Int32.Parse(reader.ReadElementString(ELEM_CODEC_CLASS));
					}
					else if(reader.IsStartElement(ELEM_SLIDESHOW_TYPE))
					{
						iSlideshowType = Int32.Parse(reader.ReadElementString(ELEM_SLIDESHOW_TYPE));
					}
					else if(reader.IsStartElement(ELEM_SLIDESHOW_MODE))
					{
						iSlideshowMode = Int32.Parse(reader.ReadElementString(ELEM_SLIDESHOW_MODE));
					}
					else if(reader.IsStartElement(ELEM_VIDEO_FORMAT))
					{
						iVideoFormat = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_FORMAT));
					}
					else if(reader.IsStartElement(ELEM_FRAME_RATE))
					{
						iFrameRate = Int32.Parse(reader.ReadElementString(ELEM_FRAME_RATE));
					}
					else if(reader.IsStartElement(ELEM_TIME_CODE_FORMAT))
					{
						iTimeCodeFormat = Int32.Parse(reader.ReadElementString(ELEM_TIME_CODE_FORMAT));
					}
					else if(reader.IsStartElement(ELEM_ASPECT_RATIO))
					{
						iAspectRatio = Int32.Parse(reader.ReadElementString(ELEM_ASPECT_RATIO));
					}
					else if(reader.IsStartElement(ELEM_FIELD_ORDER))
					{
						iFieldOrder = Int32.Parse(reader.ReadElementString(ELEM_FIELD_ORDER));
					}
					else if(reader.IsStartElement(ELEM_AVC_PROFILE))
					{
						iAVCProfile = Int32.Parse(reader.ReadElementString(ELEM_AVC_PROFILE));
					}
					else if(reader.IsStartElement(ELEM_AVC_LEVEL))
					{
						iAVCLevel = Int32.Parse(reader.ReadElementString(ELEM_AVC_LEVEL));
					}
					else if(reader.IsStartElement(ELEM_MPEG2_PROFILE_LEVEL))
					{
						iMPEG2ProfileLevel = Int32.Parse(reader.ReadElementString(ELEM_MPEG2_PROFILE_LEVEL));
					}
					else if(reader.IsStartElement(ELEM_ENCODE_MODE))
					{
						iEncodeMode = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_MODE));
					}
					else if(reader.IsStartElement(ELEM_BITMAP_DISPLAY))
					{
						BitmapDisplay = Int32.Parse(reader.ReadElementString(ELEM_BITMAP_DISPLAY));
					}
					else if(reader.IsStartElement(ELEM_BITMAP_FILE))
					{
						BitmapFile = reader.ReadElementString(ELEM_BITMAP_FILE);
					}
					else if(reader.IsStartElement(ELEM_BITMAP_POSITION))
					{
						BitmapPosition = Int32.Parse(reader.ReadElementString(ELEM_BITMAP_POSITION));
					}
					else if(reader.IsStartElement(ELEM_NUMBER_OF_SOURCE))
					{
						// Setting the count first allocates the array that ReadSourceData fills.
						// Because the reader is shared, scanning resumes here after the last
						// record's Encode_style.
						m_iNumberOfSource = Int32.Parse(reader.ReadElementString(ELEM_NUMBER_OF_SOURCE));
						if(ReadSourceData(reader) == false)
						{
							// The reader is closed here because this return skips the Close at the
							// end of the method.
							reader.Close();
							return(false);
						}
					}
					else {
						reader.Read();
					}
				}
				catch{
					ret = false;
					break;
				}
			}
			
			reader.Close();
			
			return(ret);
		}
		/// <summary>
		/// Record boundaries come only from Encode_style: every field seen is assigned to
		/// SourceData[i] until an Encode_style advances i. For a count of 2, the fields up to the
		/// first Encode_style fill [0] and those up to the second fill [1], and then the loop ends.
		/// Returns false when the reader is null, when SourceData is null for a positive count, or
		/// when the file ends before all records are complete. With a count of zero or less, it
		/// returns true without reading.
		/// </summary>
		bool ReadSourceData(XmlReader reader)
		{
			bool ret = false;
			int i;
			
			// SourceData may be null when Number_of_source was zero or negative; then there are no
			// records to read and this returns true.
			if(reader != null && (SourceData != null || iNumberOfSource <= 0))
			{
				// The index advances only inside the Encode_style branch, so a record without that
				// element merges its fields into the next one.
				for(i = 0; i < iNumberOfSource; )
				{
					if(reader.EOF) return(false);
					if(reader.IsStartElement(ELEM_STATUS))
					{
						// A repeated element within one record overwrites the earlier value, since
						// the index has not moved.
						SourceData[i].m_iStatus = Int32.Parse(reader.ReadElementString(ELEM_STATUS));
					}
					else if(reader.IsStartElement(ELEM_SOURCE_KIND))
					{
						SourceData[i].m_iSourceKind = Int32.Parse(reader.ReadElementString(ELEM_SOURCE_KIND));
					}
					else if(reader.IsStartElement(ELEM_SOURCE_FILE_NAME))
					{
						SourceData[i].m_SourceFilename = reader.ReadElementString(ELEM_SOURCE_FILE_NAME);
					}
					else if(reader.IsStartElement(ELEM_SOURCE_INFO_FILE_NAME))
					{
						SourceData[i].m_SourceInfoFilename = reader.ReadElementString(ELEM_SOURCE_INFO_FILE_NAME);
					}
					else if(reader.IsStartElement(ELEM_TIME_DURATION_FRAME))
					{
						SourceData[i].m_iTimeDurationFrame = Int32.Parse(reader.ReadElementString(ELEM_TIME_DURATION_FRAME));
					}
					else if(reader.IsStartElement(ELEM_SOURCE_START_TIME_CODE))
					{
						SourceData[i].m_SourceStartTimeCode = reader.ReadElementString(ELEM_SOURCE_START_TIME_CODE);
					}
					else if(reader.IsStartElement(ELEM_SOURCE_END_TIME_CODE))
					{
						SourceData[i].m_SourceEndTimeCode = reader.ReadElementString(ELEM_SOURCE_END_TIME_CODE);
					}
					else if(reader.IsStartElement(ELEM_MAX_BIT_RATE))
					{
						SourceData[i].m_iMaxBitRate = Int32.Parse(reader.ReadElementString(ELEM_MAX_BIT_RATE));
					}
					else if(reader.IsStartElement(ELEM_AVR_BIT_RATE))
					{
						SourceData[i].m_iAvrBitRate = Int32.Parse(reader.ReadElementString(ELEM_AVR_BIT_RATE));
					}
					else if(reader.IsStartElement(ELEM_ENCODE_STYLE))
					{
						SourceData[i].m_iEncodeStyle = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_STYLE));
						i++;
					}
					else
					{
						// Unknown nodes, including end tags and the Source wrapper, are skipped
						// one node at a time.
						reader.Read();
					}
				}
				ret = true;
			}
			
			return(ret);
		}

		/// <summary>
		/// Creates or overwrites the file and returns false if any step inside the try throws. It
		/// also sets m_Bitmap_File_Org and m_Bitmap_File as a side effect when BitmapDisplay is 1.
		/// </summary>
		public bool WriteSencXml(string FileName)
		{
			bool ret = true;
			
			// A null encoding makes XmlTextWriter write UTF-8 and omit the encoding attribute from
			// the declaration.
			XmlTextWriter	XmlWrt = new XmlTextWriter(FileName, null);
			
			try{
				XmlWrt.Formatting = Formatting.Indented;
				XmlWrt.WriteStartDocument();
				XmlWrt.WriteStartElement(ELEM_SLIDESHOW_CONFIG);
				XmlWrt.WriteElementString(ELEM_CONTENT_NAME, ContentName);
				XmlWrt.WriteElementString(ELEM_JOB_ID, Jobid);
				XmlWrt.WriteElementString(ELEM_JOB_ORDER, iJobOrder.ToString());
				XmlWrt.WriteElementString(ELEM_JOB_STATUS, iJobStatus.ToString());
				XmlWrt.WriteElementString(ELEM_FILENAME_PREFIX, FilenamePrefix);
				XmlWrt.WriteElementString(ELEM_STREAM_PATHNAME, StreamPathname);
				XmlWrt.WriteElementString(ELEM_PROJECTDATA_PATHNAME, ProjectdataPathname);
				XmlWrt.WriteElementString(ELEM_CODEC_CLASS, iCodecClass.ToString());
				XmlWrt.WriteElementString(ELEM_SLIDESHOW_TYPE, iSlideshowType.ToString());
				XmlWrt.WriteElementString(ELEM_SLIDESHOW_MODE, iSlideshowMode.ToString());
				XmlWrt.WriteElementString(ELEM_VIDEO_FORMAT, iVideoFormat.ToString());
				XmlWrt.WriteElementString(ELEM_FRAME_RATE, iFrameRate.ToString());
				XmlWrt.WriteElementString(ELEM_TIME_CODE_FORMAT, iTimeCodeFormat.ToString());
				XmlWrt.WriteElementString(ELEM_ASPECT_RATIO, iAspectRatio.ToString());
				XmlWrt.WriteElementString(ELEM_FIELD_ORDER, iFieldOrder.ToString());
				XmlWrt.WriteElementString(ELEM_AVC_PROFILE, iAVCProfile.ToString());
				XmlWrt.WriteElementString(ELEM_AVC_LEVEL, iAVCLevel.ToString());
				XmlWrt.WriteElementString(ELEM_MPEG2_PROFILE_LEVEL, iMPEG2ProfileLevel.ToString());
				XmlWrt.WriteElementString(ELEM_ENCODE_MODE, iEncodeMode.ToString());
				XmlWrt.WriteElementString(ELEM_BITMAP_DISPLAY, BitmapDisplay.ToString());
				// Only when BitmapDisplay is exactly 1 are Bitmap_File and Bitmap_Position
				// written; otherwise both are omitted, and reading such a file leaves those fields
				// as they were.
				if(BitmapDisplay == 1)
				{
					ParseIni objIni = new ParseIni();
					// Settings come from BAEVX1000.ini in the application's startup folder, read
					// fresh on every write.
					objIni.m_InitFilename = Application.StartupPath+@"\BAEVX1000.ini";
					objIni.ReadIniFile();
					// Picks the ini's bitmap path by video format: FMT_3G and FMT_3GB use
					// m_Bitmap_1920_pathname, FMT_2K uses m_Bitmap_1280_pathname, and every other
					// value uses m_Bitmap_SD_pathname.
					switch(iVideoFormat)
					{
						case (int)Format.FMT_3G:
						case (int)Format.FMT_3GB:
							m_Bitmap_File_Org = objIni.m_Bitmap_1920_pathname;
							break;
						case (int)Format.FMT_2K:
							m_Bitmap_File_Org = objIni.m_Bitmap_1280_pathname;
							break;
						default:
							m_Bitmap_File_Org = objIni.m_Bitmap_SD_pathname;
							break;
					}
					
					
					// Only the file name of the chosen bitmap is kept and placed under the project
					// folder, e.g. "Img\logo.bmp" with project "Proj" and content "Clip1" gives
					// "Proj\Clip1\logo.bmp".
					m_Bitmap_File = ProjectdataPathname+@"\" + ContentName + @"\" + Path.GetFileName(m_Bitmap_File_Org);
					XmlWrt.WriteElementString(ELEM_BITMAP_FILE, m_Bitmap_File);
					// The position written comes from the ini's m_Selected_bmp_position string,
					// not from the BitmapPosition field.
					XmlWrt.WriteElementString(ELEM_BITMAP_POSITION, objIni.m_Selected_bmp_position);
				}
				
				
				XmlWrt.WriteStartElement(ELEM_SLIDESHOW_INFO);
				// The loop indexes SourceData up to iNumberOfSource, so the array must hold at
				// least that many entries, as the m_iNumberOfSource setter provides for positive
				// counts.
				XmlWrt.WriteElementString(ELEM_NUMBER_OF_SOURCE, iNumberOfSource.ToString());
				// All records are written one after another inside a single Source element;
				// nothing separates them except each record's final Encode_style.
				XmlWrt.WriteStartElement(ELEM_SOURCE);
				for(int i = 0; i < iNumberOfSource; i++)
				{
					XmlWrt.WriteElementString(ELEM_STATUS, SourceData[i].m_iStatus.ToString());
					XmlWrt.WriteElementString(ELEM_SOURCE_KIND, SourceData[i].m_iSourceKind.ToString());
					XmlWrt.WriteElementString(ELEM_SOURCE_FILE_NAME, SourceData[i].m_SourceFilename);
					XmlWrt.WriteElementString(ELEM_SOURCE_INFO_FILE_NAME, SourceData[i].m_SourceInfoFilename);
					XmlWrt.WriteElementString(ELEM_TIME_DURATION_FRAME, SourceData[i].m_iTimeDurationFrame.ToString());
					XmlWrt.WriteElementString(ELEM_SOURCE_START_TIME_CODE, SourceData[i].m_SourceStartTimeCode);
					XmlWrt.WriteElementString(ELEM_SOURCE_END_TIME_CODE, SourceData[i].m_SourceEndTimeCode);
					XmlWrt.WriteElementString(ELEM_MAX_BIT_RATE, SourceData[i].m_iMaxBitRate.ToString());
					XmlWrt.WriteElementString(ELEM_AVR_BIT_RATE, SourceData[i].m_iAvrBitRate.ToString());
					// Encode_style must stay last in each record because ReadSourceData uses it to
					// close a record and move to the next.
					XmlWrt.WriteElementString(ELEM_ENCODE_STYLE, SourceData[i].m_iEncodeStyle.ToString());
				}
				// The first call closes Source and the second closes Slideshow_info;
				// WriteEndDocument then closes the Slideshow_config root.
				XmlWrt.WriteEndElement();
				XmlWrt.WriteEndElement();
				XmlWrt.WriteEndDocument();
				XmlWrt.Flush();
				XmlWrt.Close();
			}
			catch{
				ret = false;
			}
			
			return(ret);
		}
		
		/// <summary>
		/// Source1行分のデータ（local）
		/// </summary>
		public class SourceDataUnit
		{
			int iStatus;
			int iSourceKind;
			string SourceFilename;
			string SourceInfoFilename;
			int iTimeDurationFrame;
			string SourceStartTimeCode;
			string SourceEndTimeCode;
			int iMaxBitRate;
			int iAvrBitRate;
			int iEncodeStyle;
			/// <summary>
			/// These defaults stay in place for any field that ReadSourceData does not find before
			/// the record's Encode_style.
			/// </summary>
			public SourceDataUnit()
			{
				iStatus = 0;
				iSourceKind = 1;
				SourceFilename = "";
				SourceInfoFilename = "";
				iTimeDurationFrame = 1;
				SourceStartTimeCode = "00:00:00:00";
				SourceEndTimeCode = "00:00:00:00";
				iMaxBitRate = 400;
				iAvrBitRate = 350;
				iEncodeStyle = 1;
			}
			/// <summary>
			/// Copies all ten fields from Data into this existing object, so anyone already holding
			/// a reference to this object sees the new values. Clone instead returns a separate
			/// object. Data must not be null.
			/// </summary>
			public void SetData(SourceDataUnit Data)
			{
				SourceFilename = Data.SourceFilename;
				iTimeDurationFrame = Data.iTimeDurationFrame;
				SourceInfoFilename = Data.SourceInfoFilename;
				iStatus = Data.iStatus;
				iSourceKind = Data.iSourceKind;
				SourceStartTimeCode = Data.SourceStartTimeCode;
				SourceEndTimeCode = Data.SourceEndTimeCode;
				iMaxBitRate = Data.m_iMaxBitRate;
				iAvrBitRate = Data.m_iAvrBitRate;
				iEncodeStyle = Data.m_iEncodeStyle;
			}
			public string m_SourceStartTimeCode
			{
				get{return(SourceStartTimeCode);}
				set{SourceStartTimeCode = value;}
			}
			public string m_SourceEndTimeCode
			{
				get{return(SourceEndTimeCode);}
				set{SourceEndTimeCode = value;}
			}
			public string m_SourceFilename
			{
				get{return(SourceFilename);}
				set{SourceFilename = value;}
			}
			public string m_SourceInfoFilename
			{
				get{return(SourceInfoFilename);}
				set{SourceInfoFilename = value;}
			}
			public int m_iStatus
			{
				get{return(iStatus);}
				set{iStatus = value;}
			}
			public int m_iSourceKind
			{
				get{return(iSourceKind);}
				set{iSourceKind = value;}
			}
			public int m_iMaxBitRate
			{
				get{return(iMaxBitRate);}
				set{iMaxBitRate = value;}
			}
			public int m_iAvrBitRate
			{
				get{return(iAvrBitRate);}
				set{iAvrBitRate = value;}
			}
			public int m_iEncodeStyle
			{
				get{return(iEncodeStyle);}
				set{iEncodeStyle = value;}
			}
			public int m_iTimeDurationFrame
			{
				get{return(iTimeDurationFrame);}
				set{iTimeDurationFrame = value;}
			}
			/// <summary>
			/// MemberwiseClone makes a shallow copy, but every field is an int or an immutable
			/// string, so changing the copy through its properties does not affect the original.
			/// </summary>
			public SourceDataUnit Clone()
			{
				return((SourceDataUnit)this.MemberwiseClone());
			}
		}
	}
}

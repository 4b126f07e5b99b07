/*
 * Base class for the settings every stream carries: coding type, PID, the stream file path, a VES
 * path with its parsed VesParser, a start and end time window, and a frame rate. Subclasses change
 * the defaults in their constructors. The VesParser exists only after VesParse succeeds.
 */
using System;
using System.IO;

using DiscImageCreator.DCCommon;

namespace DiscImageCreator
{
	//------------------------
	// ストリームデータベース
	//------------------------
	public class DICStreamDataBase
	{
		//-----
		// ENUM
		//-----
		public enum STREAM_CODING_TYPE : byte
		{
			UNKNOWN = 0,
			MPEG2   = 2,
			MPEG4   = 27,
			VC1     = 234,
			LPCM    = 128,
		}

		//------
		// 変数
		//------
		protected STREAM_CODING_TYPE m_stream_coding_type;
		protected UInt16 m_stream_PID = 0x1011;
		protected String m_strm_path = "";

		protected String m_ves_path = "";
		public VesParser m_ves;

		//
		// スタート時間。end_time は、期間 = end_time - start_time。
		//
		protected UInt32 m_start_time = 0;
		/// <summary>
		/// Defaults to the largest UInt32 value, so end_time - start_time is at its maximum until
		/// set.
		/// </summary>
		protected UInt32 m_end_time = 0xFFFFFFFF;
		protected double m_frame_fps;

		//-----------
		// プロパティ
		//-----------
		public UInt16 stream_PID
		{
			get { return m_stream_PID; }
			set { m_stream_PID = value; }
		}

		public String strm_path
		{
			get { return m_strm_path; }
			set { m_strm_path = value; }
		}

		public String ves_path
		{
			get { return m_ves_path; }
			set { m_ves_path = value; }
		}

		public STREAM_CODING_TYPE stream_coding_type
		{
			get { return m_stream_coding_type; }
			set { m_stream_coding_type = value; }
		}

		public VesParser ves
		{
			get { return m_ves;}
		}


		public UInt32 start_time
		{
			get { return m_start_time; }
			set { m_start_time = value; }
		}

		public UInt32 end_time
		{
			get { return m_end_time; }
			set { m_end_time = value; }
		}

		/// <summary>
		/// Virtual so that subclasses can derive the rate; the base returns whatever SetFrameFPS
		/// stored, which is 0 by default.
		/// </summary>
		public virtual double frame_fps
		{
			get { return m_frame_fps;}
		}

		//
		// VES ファイルを解析します。
		//
		public bool VesParse()
		{
			// Returns false without touching m_ves when the path is empty or the file is absent.
			// Otherwise it replaces m_ves with a new parser, whose constructor reads the whole
			// file and may throw on malformed content.
			if ( String.IsNullOrEmpty( m_ves_path ) == true )
			{
				return ( false );
			}
			if ( File.Exists( m_ves_path ) == false )
			{
				return ( false );
			}

			m_ves = new VesParser( m_ves_path );
			return ( true );
		}

		//
		// 動画の FPS ( Frame Per Second ) を設定します。
		//
		public void SetFrameFPS( double frame_fps )
		{
			m_frame_fps = frame_fps;
		}

	}
}

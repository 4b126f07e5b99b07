/*
 * Adds audio attributes to DICStreamDataBase: presentation type, sample frequency and a language
 * code that defaults to "jpn". The constructor replaces the base default PID 0x1011 with 0x1100.
 */
using System;

namespace DiscImageCreator
{
	//-----
	// 音声
	//-----
	public class DICAudioData : DICStreamDataBase
	{
		public enum AUDIO_PRESENTETION_TYPE : byte
		{
			UNKNOWN   = 0,
			MONO      = 1,
			STEREO    = 3,
			MULTI_CH  = 6,
		}

		/// <summary>
		/// 48 kHz is the only rate with a code here.
		/// </summary>
		public enum SAMPLE_FREQUENCY : byte
		{
			SR_UNKNOWN = 0,
			SF_48KHZ   = 1,
		}

		protected AUDIO_PRESENTETION_TYPE m_audio_presentation_type;
		protected SAMPLE_FREQUENCY m_sample_frequency;
		protected String m_audio_language_code = "jpn";

		public AUDIO_PRESENTETION_TYPE audio_presentation_type
		{
			get { return m_audio_presentation_type; }
			set { m_audio_presentation_type = value; }
		}

		public SAMPLE_FREQUENCY sample_frequency
		{
			get { return m_sample_frequency; }
			set { m_sample_frequency = value; }
		}

		public String audio_language_code
		{
			get { return m_audio_language_code; }
			set { m_audio_language_code = value; }
		}

		public DICAudioData()
		{
			m_stream_PID = 0x1100;
		}
	}

} // namespace DiscImageCreator

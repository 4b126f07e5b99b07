/*
 * Describes an LPCM audio stream whose format comes from a WAV file at strm_path. Parse reads the
 * RIFF header and rejects any layout or format it does not handle. On success it sets sample
 * frequency, presentation type, bit depth and channel count, and audio_data_payload_size then
 * derives a payload size from bit depth and channel count.
 */
using System;
using System.IO;

namespace DiscImageCreator
{
	//------
	// LPCM
	//------
	public class DICLPCMData : DICAudioData
	{
		public enum BITS_PER_SAMPLE : int
		{
			BIT_16 = 1,
			BIT_20 = 2,
			BIT_24 = 3,
		}

		protected int m_number_of_channel = 0;
		protected BITS_PER_SAMPLE m_bits_per_sample = BITS_PER_SAMPLE.BIT_16;

		public BITS_PER_SAMPLE bits_per_sample
		{
			get { return m_bits_per_sample; }
			set { m_bits_per_sample = value; }
		}

		/// <summary>
		/// Sizes grow in channel pairs: 960 bytes per pair at 16 bits, or 1440 per pair at 20 or 24
		/// bits. For example, 6 channels at 24 bits gives 3 pairs × 1440 = 4320. A channel count
		/// outside 1–8, including 0 before a successful Parse, returns 0.
		/// </summary>
		public int audio_data_payload_size
		{
			get
			{
				if ( m_bits_per_sample == BITS_PER_SAMPLE.BIT_16 )
				{
					switch ( m_number_of_channel )
					{
						case 1:
						case 2:
							return (960);
						case 3:
						case 4:
							return (1920);
						case 5:
						case 6:
							return (2880);
						case 7:
						case 8:
							return (3840);
					}
				}
				else
				{
					switch ( m_number_of_channel )
					{
						case 1:
						case 2:
							return (1440);
						case 3:
						case 4:
							return (2880);
						case 5:
						case 6:
							return (4320);
						case 7:
						case 8:
							return (5760);
					}
				}

				return ( 0 );
			}
		}

		public DICLPCMData()
		{
			m_stream_coding_type = STREAM_CODING_TYPE.LPCM;
		}

		//
		// WAV ファイルを解析
		//
		public DIC_RC Parse()
		{
			// An empty path returns the same code as a failed open, before any file is touched.
			if ( String.IsNullOrEmpty( m_strm_path ) == true )
			{
				return (DIC_RC.E_STRM_WAV_FILE_OPEN);
			}
			BinaryReader binary_reader = null;
			try
			{
				try
				{
					binary_reader = new BinaryReader(File.OpenRead(m_strm_path));
				}
				catch
				{
					return ( DIC_RC.E_STRM_WAV_FILE_OPEN );
				}

				// Header fields are read at fixed offsets, so the fmt chunk must follow the WAVE
				// form type directly. A file too short for the header throws, and the outer catch
				// reports it as a parse error.
				UInt32 riff = binary_reader.ReadUInt32();

				if ( riff != 0x46464952 )		// "RIFF"
				{
					return ( DIC_RC.E_STRM_WAV_PARSE );
				}

				UInt32 fsize = binary_reader.ReadUInt32();

				UInt32 RiffForm = binary_reader.ReadUInt32();
				UInt32 fmt      = binary_reader.ReadUInt32();

				if ( RiffForm != 0x45564157 )	// "WAVE"
				{
					return ( DIC_RC.E_STRM_WAV_PARSE );
				}
				if ( fmt != 0x20746D66 )		// "fmt "
				{
					return ( DIC_RC.E_STRM_WAV_PARSE );
				}
			
				UInt32 fmt_size = binary_reader.ReadUInt32();
			
				UInt16 format_tag  = binary_reader.ReadUInt16();
				UInt16 channel_num = binary_reader.ReadUInt16();

				// Tag 1 (plain PCM) is accepted only for mono or stereo, and tag 0xFFFE
				// (WAVE_FORMAT_EXTENSIBLE) only for 3 to 8 channels; any other tag is unsupported.
				if ( format_tag == 0x0001 )
				{
					if ( channel_num != 1 && channel_num != 2 )
					{
						return ( DIC_RC.E_STRM_WAV_NOTSUPPORT );
					}
				}
				else if ( format_tag == 0xFFFE )
				{
					if ( channel_num < 3 || channel_num > 8 )
					{
						return ( DIC_RC.E_STRM_WAV_NOTSUPPORT );
					}
				}
				else
				{
					return ( DIC_RC.E_STRM_WAV_NOTSUPPORT );
				}

				UInt32 samples_per_sec = binary_reader.ReadUInt32();
				UInt32 bytes_per_sec = binary_reader.ReadUInt32();
				UInt16 block_size = binary_reader.ReadUInt16();

				UInt16 sample_per_bits = binary_reader.ReadUInt16();

				// Only 48000 Hz is accepted. m_sample_frequency is set before the bit-depth check,
				// so a later rejection can leave it changed.
				if ( samples_per_sec == 48000 )
				{
					m_sample_frequency = SAMPLE_FREQUENCY.SF_48KHZ;
				}
				else
				{
					return ( DIC_RC.E_STRM_WAV_NOTSUPPORT );
				}

				if ( channel_num == 1 )
				{
					m_audio_presentation_type = AUDIO_PRESENTETION_TYPE.MONO;
				}
				else if ( channel_num == 2 )
				{
					m_audio_presentation_type = AUDIO_PRESENTETION_TYPE.STEREO;
				}
				else if ( channel_num >= 3 && channel_num <= 8 )
				{
					m_audio_presentation_type = AUDIO_PRESENTETION_TYPE.MULTI_CH;
				}
				else
				{
					return ( DIC_RC.E_STRM_WAV_NOTSUPPORT );
				}

				// 20-bit and 24-bit input share one payload table. m_number_of_channel is assigned
				// only after every check passes, so a rejected file keeps the previous channel
				// count.
				switch ( sample_per_bits )
				{
					case 16:
						m_bits_per_sample = BITS_PER_SAMPLE.BIT_16;
						break;
					case 20:
						m_bits_per_sample = BITS_PER_SAMPLE.BIT_20;
						break;
					case 24:
						m_bits_per_sample = BITS_PER_SAMPLE.BIT_24;
						break;
					default:
						return ( DIC_RC.E_STRM_WAV_NOTSUPPORT );
				}
				m_number_of_channel = channel_num;
			}
			catch
			{
				return ( DIC_RC.E_STRM_WAV_PARSE );
			}
			finally
			{
				// Runs on every return path, including the early rejections, so the reader is
				// always closed once opened.
				if ( binary_reader != null )
				{
					binary_reader.Close();
				}
			}
			return ( DIC_RC.S_OK );
		}
	}
} // namespace DiscImageCreator

/*
 * Loads one VES description through MUIVESInfo into public fields that other code reads after
 * construction. The constructor does all the work inside one using block. It reads the stream-wide
 * keys (CC flag, ES type code, timing, counts) and sizes VesJointList from ESCount. It then fills
 * each joint entry from indexed keys and finally calls set_duration, which recomputes StartUpTS
 * and Duration from the per-unit video PTS values. Because set_duration runs last, the StartUpTS
 * and Duration read from the file are always overwritten. Nothing stays open afterwards, so
 * Dispose has nothing to release.
 */
using System;
using System.IO;

using MUI;

namespace DiscImageCreator.DCCommon
{
	public class VesParser : IDisposable
	{
		public int VideoFormat;		///  VIDEO_FORMAT_PAL=0,VIDEO_FORMAT_PAL_M,VIDEO_FORMAT_PAL_N,VIDEO_FORMAT_PAL_NC,VIDEO_FORMAT_SECAM,VIDEO_FORMAT_NTSC,VIDEO_FORMAT_HD1080_29_97P,VIDEO_FORMAT_HD1080_30P,VIDEO_FORMAT_HD720_59_94P,VIDEO_FORMAT_HD720_60P,
		public long UnitCount;		//aac解析で使用
		public long esCount;
		public long EndPTSBase = 0;
		public long SpecUnitOffset = 0;		//avc(dpa)スペシャルユニット解析で使用
		public long SpecUnitCount = 0;		///avc(dpa)スペシャルユニット解析で使用
		public long SpecPTSOffset = 0;		///avc(dpa)スペシャルユニット解析で使用
		public long SpecDuration = 0;		///avc(dpa)スペシャルユニット解析で使用
		public int NotHaveSeqEndCode = 0;
		public int AVC_SeqEndCdSize = 0;
		public bool isMulti_LPCM_Infomation = false;

		public byte xml_rate_no;					///< TS-Cofigファイル出力用の、ハイビジョンコード(４ビット)
		public byte xml_aspect_ratio;				///< TS-Cofigファイル出力用の、アスペクト比(４ビット)
		public byte xml_video_format;				///< TS-Cofigファイル出力用の、ビデオフォーマット(４ビット)
		public byte xml_stream_coding_type;			///< TS-Cofigファイル出力用の、ストリームの型コード（８ビット）
		/// <summary>
		/// One entry per elementary stream; its length equals ESCount, and the indexed-key loops in
		/// the constructor write into it directly by slot number.
		/// </summary>
		public VesJointInfo[] VesJointList;
		public bool havCC;
		public ESType esType;
		public string vesFullPath;
		public long StartUpTS;
		public long Duration;
		/// <summary>
		/// Fixed at 50 slots; Multi_LPCM_chno counts how many leading slots the constructor has
		/// filled with .xui paths.
		/// </summary>
		public string[] XUIarray = new string[50];		// 20081216
		public int LPCM_ChannelAssign;
		public int Multi_LPCM_chno = 0;

	 	public VesParser(string vesPath)
		{
			string getstr;
			using (MUIVESInfo vesInfo = new MUIVESInfo(vesPath))
			{
				// Only entry 0 decides havCC: the returned text must begin with the key itself,
				// and mode 1, 2 or 3 sets the flag, while any other mode or a missing key leaves
				// it false.
				getstr= vesInfo.GetParamString("CC_mode[0]=");		//AVCは、すべての映像にCCがついているか不明なので、映像出力のみに使用
				if(getstr.IndexOf("CC_mode[0]=")==0)
				{//-- if
					if (getstr.IndexOf("CC_mode[0]=1")==0||
						getstr.IndexOf("CC_mode[0]=2")==0||
						getstr.IndexOf("CC_mode[0]=3")==0)
					{
						havCC=true;
					}
				}//-- end if


				//ESタイプの値を変換
				getstr= vesInfo.GetParamString("ESType");

				// The four-digit code selects the ES type: video codes start with 01 and audio
				// codes with 02. An unlisted code leaves esType at its default value.
				if(getstr=="0100"){//mpeg2
					esType = ESType.MPEG2_Video;
				}
				else if(getstr=="0101"){//mpeg4-AVC
					esType = ESType.MPEG4_Video;
				}
				else if(getstr=="0102"){//SMPTE-VC-1
					esType = ESType.VC1_Video;
				}

				else if(getstr=="0200"){//AC3
					esType = ESType.AC3_Audio;
				}
				else if(getstr=="0201"){//DTS
					esType = ESType.DTS_Audio;
				}
				else if(getstr=="0202"){//LPCM
					esType = ESType.LPCM_Audio;
				}
				else if(getstr=="0203"){//MLP
					esType = ESType.DLL_Audio;
				}
				else if(getstr=="0204"){//DDP
					esType = ESType.DDP_Audio;
				}
				else if(getstr=="0205"){//DTSHD
					esType = ESType.DTSHD_Audio;
				}

				else if(getstr=="0250"){//2ndDDP
					esType = ESType.DDP2nd_Audio;
				}
				else if(getstr=="0251"){//2ndDTSHD
					esType = ESType.DTSHD2nd_Audio;
				}



				//20081101
				getstr= vesInfo.GetParamString("StartUpTS");
				// StartUpTS, Playable_Duration, EndPTSBase and ESCount are parsed with no empty
				// check, so each must hold numeric text or the constructor throws. StartUpTS and
				// Duration are later replaced by set_duration.
				StartUpTS=Convert.ToInt64(getstr);

				getstr= vesInfo.GetParamString("Playable_Duration");
				Duration=Convert.ToInt64(getstr);

				getstr= vesInfo.GetParamString("EndPTSBase");
				EndPTSBase=Convert.ToInt64(getstr);

				getstr= vesInfo.GetParamString("ESCount");
				esCount=int.Parse(getstr);

				//ジョイントリスト用クラスの生成
				System.Collections.ArrayList zarray = new System.Collections.ArrayList();
				// Each slot gets a fresh VesJointInfo so the loops below can set fields without
				// null checks; an ESCount of zero gives an empty array.
				for (int i = 0; i < esCount; i++)
				{//-- for ジョイントリスト数分
					zarray.Add(new VesJointInfo());
				}//-- end for ジョイントリスト数
				VesJointList = (VesJointInfo[])zarray.ToArray(typeof(VesJointInfo));


				//マルチLPCMのチャンネル数を増やす 20081221
				for(int i=1;i<9;i++)
				{
					// Stops at the first empty result. Each hit stores a path beside the VES file
					// in the next XUIarray slot; for example, dir\a.ves with i = 1 gives
					// dir\a_1.xui in slot Multi_LPCM_chno.
					getstr= vesInfo.GetParamString("LPCM_AssignChannelNumber[" + i + "]=");

					isMulti_LPCM_Infomation = true;	//マルチLPCM解析を行うかどうかのフラグの初期化
					if(getstr=="")
						break;

					string wavpath = Path.GetDirectoryName(vesPath) + @"\" + 
						Path.GetFileNameWithoutExtension(vesPath)
						+ "_" + i + ".xui";

					//アレイに格納
					XUIarray[Multi_LPCM_chno] = wavpath;

					i++;
					Multi_LPCM_chno++;
				}//-- end for


				//SPEC UNIT用の数値 20081222
				getstr= vesInfo.GetParamString("SpecUnitOffset");
				// The Spec*, UnitCount, NotHaveSeqEndCode, AVC_SeqEndCdSize and LPCM_ChannelAssign
				// keys are optional, and an empty result keeps the field's prior value. They are
				// parsed as int, so text outside the Int32 range throws even for the long fields.
				if(getstr!="")
					SpecUnitOffset=int.Parse(getstr);

				getstr= vesInfo.GetParamString("SpecUnitCount");
				if(getstr!="")
					SpecUnitCount=int.Parse(getstr);

				getstr= vesInfo.GetParamString("SpecPTSOffset");
				if(getstr!="")
					SpecPTSOffset=int.Parse(getstr);

				getstr= vesInfo.GetParamString("SpecDuration");
				if(getstr!="")
					SpecDuration=int.Parse(getstr);

				getstr= vesInfo.GetParamString("UnitCount");
				if(getstr!="")
					UnitCount=int.Parse(getstr);

				getstr= vesInfo.GetParamString("NotHaveSeqEndCode");
				if(getstr!="")
					NotHaveSeqEndCode=int.Parse(getstr);

				getstr= vesInfo.GetParamString("AVC_SeqEndCdSize");
				if(getstr!="")
					AVC_SeqEndCdSize=int.Parse(getstr);



				getstr= vesInfo.GetParamString("LPCM_ChannelAssign");
				if(getstr!="")
					LPCM_ChannelAssign=int.Parse(getstr);


				//アサインID取ごみ
				int index=0;
				while (true)
				{//-- while
					// Indexed keys are read from 0 upward until the first empty result, so a gap
					// in the numbering ends the scan. The value is the text after the first '=',
					// and ESFullPath joins it to the VES file's directory.
					getstr= vesInfo.GetParamString("ESName[" + index + "]=");
					if(getstr=="")	{ break; }

					VesJointList[index].ESName = getstr.Substring(getstr.IndexOf("=") + 1);

					VesJointList[index].ESFullPath=Path.GetDirectoryName(vesPath) + @"\" + VesJointList[index].ESName;

					index++;
				}//-- end while


				//開始時間取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("StartPTS[" + index + "]=");
					if(getstr==""){  break;  }
					// Same scan as ESName: the slot follows the loop counter and the value is the
					// text after the first '='.
					VesJointList[index].StartPTS = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));

					index++;
				}//-- end while

				//時間取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("Duration[" + index + "]=");
					if(getstr==""){  break;  }
					VesJointList[index].Duration = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));


					index++;
				}//-- end while


				//ユニットオフセット取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("UnitOffset[" + index + "]=");
					if(getstr==""){  break;  }

					//番号を取る
					int sc = getstr.IndexOf("[");
					int ec = getstr.IndexOf("]");
					// Here the target slot comes from the number between the first '[' and ']' in
					// the returned text rather than from index. For example, a returned
					// UnitOffset[2]=4096 sets slot 2's UnitOffset to 4096. The UnitCount,
					// FrameCount, GOPCount and ClosedGOPCount scans use the same scheme.
					string num = getstr.Substring(sc + 1, ec - sc - 1);

					VesJointList[int.Parse(num)].UnitOffset = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));

					index++;
				}//-- end while


				//ユニット数取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("UnitCount[" + index + "]=");
					if(getstr==""){  break;  }

					//番号を取る
					int sc = getstr.IndexOf("[");
					int ec = getstr.IndexOf("]");
					string num = getstr.Substring(sc + 1, ec - sc - 1);

					VesJointList[int.Parse(num)].UnitCount = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));

					index++;
				}//-- end while

				//フレーム数取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("FrameCount[" + index + "]=");
					if(getstr==""){  break;  }

					//番号を取る
					int sc = getstr.IndexOf("[");
					int ec = getstr.IndexOf("]");
					string num = getstr.Substring(sc + 1, ec - sc - 1);

					VesJointList[int.Parse(num)].FrameCount = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));

					index++;
				}//-- end while


				//GOP数取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("GOPCount[" + index + "]=");
					if(getstr==""){  break;  }

					//番号を取る
					int sc = getstr.IndexOf("[");
					int ec = getstr.IndexOf("]");
					string num = getstr.Substring(sc + 1, ec - sc - 1);

					VesJointList[int.Parse(num)].GOPCount = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));

					index++;
				}//-- end while



				//ClosedGOP数取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("ClosedGOPCount[" + index + "]=");
					if(getstr==""){  break;  }

					//番号を取る
					int sc = getstr.IndexOf("[");
					int ec = getstr.IndexOf("]");
					string num = getstr.Substring(sc + 1, ec - sc - 1);

					VesJointList[int.Parse(num)].ClosedGOPCount = long.Parse(getstr.Substring(getstr.IndexOf("=") + 1));

					index++;
				}//-- end while



				//最終CPB_removal_dealy 取ごみ
				index=0;
				while (true)
				{//-- while
					// These scans query keys without a trailing '=' and parse the whole returned
					// string as the value, with the slot again following index.
					getstr= vesInfo.GetParamString("LastCPBRemovalDelay[" + index + "]");
					if(getstr==""){  break;  }
					VesJointList[index].LastCPBRemovalDelay = long.Parse(getstr);

					index++;
				}//-- end while



				//First_CPB_Removal_Delay_Length_minus1 取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("First_cpb_removal_delay_length_minus1[" + index + "]");
					if(getstr==""){  break;  }
					VesJointList[index].First_cpb_removal_delay_length_minus1 = long.Parse(getstr);

					index++;
				}//-- end while

				//FirstPicTimingOffset 取ごみ
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("FirstPicTimingOffset[" + index + "]");
					if(getstr==""){  break;  }
					VesJointList[index].FirstPicTimingOffset = long.Parse(getstr);

					index++;
				}//-- end while


				//CC_modeを取る
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("CC_mode[" + index + "]");
					if(getstr==""){  break;  }
					// CC_mode and LittleEndian values must fit in a byte (0–255) or byte.Parse
					// throws; WAVE_Type is stored as the returned text.
					VesJointList[index].CC_mode = byte.Parse(getstr);

					index++;
				}//-- end while

				//LittleEndianを取る
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("LittleEndian[" + index + "]");
					if(getstr==""){  break;  }
					VesJointList[index].LittleEndian = byte.Parse(getstr);

					index++;
				}//-- end while



				//フォーマットを取る
				index=0;
				while (true)
				{//-- while
					getstr= vesInfo.GetParamString("WAVE_Type[" + index + "]");
					if(getstr==""){  break;  }
					VesJointList[index].WAVE_Type = getstr;

					index++;
				}//-- end while

				// Runs last so that the PTS-derived start and duration replace the StartUpTS and
				// Duration values read above.
				set_duration(vesInfo);
			}// end using
		}

		/// <summary>
		/// Walks the video units by index from 0 until GetVideoUnitInfo returns null. The start is
		/// the first unit's PTS, lowered only by a later unit that has both a smaller PTS and
		/// ClosedGOP set. The end is the last unit's PTS. For example, PTS values 9000, 6000
		/// (closed GOP) and 12000 give StartUpTS 6000 and Duration 6000.
		/// </summary>
		public void set_duration(MUIVESInfo vesInfo)
		{
			//開始時間と終了時間を算出する
			int i=0;
			MUIVideoUnitInfo vUnitInfo = new MUIVideoUnitInfo();
			long s_pts=0;
			long e_pts=0;

			//先頭のPTSをスタートにする
			vUnitInfo = vesInfo.GetVideoUnitInfo(i, VideoUnitInfoType.BYTE_INDEX);
			// With no units at all, s_pts and e_pts both stay 0.
			if(vUnitInfo!=null)
				s_pts=vUnitInfo.PTS;
			i++;

			while (true)
			{//-- while
				vUnitInfo = vesInfo.GetVideoUnitInfo(i, VideoUnitInfoType.BYTE_INDEX);
				if(vUnitInfo==null)
				{
					break;
				}

				if(s_pts > vUnitInfo.PTS && vUnitInfo.ClosedGOP){		//20081104
					s_pts= vUnitInfo.PTS;
				}

				e_pts= vUnitInfo.PTS;
				i++;
			}//-- end while

			StartUpTS= s_pts;
			Duration=e_pts-StartUpTS;

		}

		/// <summary>
		/// True only for the MPEG-2, MPEG-4 and VC-1 video ES types; every audio type gives false.
		/// </summary>
		public bool IsVideoES
		{//-- プロパティ レートタイプ
			get
			{//-- get

				if (esType == ESType.MPEG2_Video  ||  esType == ESType.MPEG4_Video  || esType == ESType.VC1_Video )
				{ return true; }
				else{
					return false;

				}
			}//-- end get

		}  //-- end プロパティ レートタイプ


		/// <summary>
		/// Holds no resources: the MUIVESInfo is disposed when the constructor's using block ends.
		/// </summary>
		public void Dispose()
		{
		}
		
	}
}

/*
 * Builds access point lists for one angle unit of one video block from a parsed encode
 * description. Callers set m_ParseVencXml, m_iVideoBlockIndex and m_iAngleUnitIndex, then call
 * AccessPointInfoSet. That call fills four parallel lists: each access frame, its timecode, the
 * frame shifted by the angle unit's start timecode, and that shifted frame's timecode. The getters
 * then expose these lists and their first and last entries.
 */
using System;
using System.Collections;

namespace CommonCtrlLib
{
	/// <summary>
	/// Summary description for AccessPoint.
	/// </summary>
	public class AccessPoint
	{
		private ParseVencXml        ParseVencXml;
		/// <summary>
		/// The four lists are parallel: entry i in each comes from access point i, stored as a
		/// boxed int or a timecode string.
		/// </summary>
		private ArrayList           FrameOffsetArrayData = new ArrayList();
		private ArrayList           FrameArrayData = new ArrayList();
		private ArrayList           TCOffsetArrayData = new ArrayList();
		private ArrayList           TCArrayData = new ArrayList();

		private int                     StartFame;
		private int		            AccessFrame;
		private int                     NumberOfAccessPoint;
		private int                     iVideoBlockIndex;
		private int                     iAngleUnitIndex;
		private long                    MinFrame;
		private long                    MaxFrame;
		private string                  MinOffsetTC;
		private string                  MaxOffsetTC;

		public ParseVencXml m_ParseVencXml
		{ set { ParseVencXml = value; } }

		public long m_MinFrame
		{ get { return MinFrame; } }

		public long m_MaxFrame
		{ get { return MaxFrame; } }

		public string m_MinOffsetTC
		{ get { return MinOffsetTC; } }

		public string m_MaxOffsetTC
		{ get { return MaxOffsetTC; } }

		public ArrayList m_FrameOffsetArrayData
		{ get { return FrameOffsetArrayData; } }

		public ArrayList m_FrameArrayData
		{ get { return FrameArrayData; } }

		public ArrayList m_TCOffsetArrayData
		{ get { return TCOffsetArrayData; } }

		public ArrayList m_TCArrayData
		{ get { return TCArrayData; } }

		public int m_NumberOfAccessPoint
		{ get { return NumberOfAccessPoint; } }

		public int m_iVideoBlockIndex
		{ set { iVideoBlockIndex = value; } }

		public int m_iAngleUnitIndex
		{ set { iAngleUnitIndex = value; } }


		public AccessPoint()
		{
		}

		public void AccessPointInfoSet()
		{
            int iTimeCodeFormat = ParseVencXml.VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_TimeCodeFormat;
            int iFrameRate = ConvertData.GetFrameRateValue(ParseVencXml.VideoBlock[iVideoBlockIndex].m_FrameRate);

			FrameArrayData.Clear();
			TCArrayData.Clear();
			FrameOffsetArrayData.Clear();
			TCOffsetArrayData.Clear();

			// The start timecode is converted to frames with the block's rate and the unit's
			// timecode format. For example, if it converts to 1000, an access point at 30 is
			// stored as 30 in FrameArrayData and as 1030 in FrameOffsetArrayData.
			StartFame = (int)CommonFunc.TimeToFrame(ParseVencXml.VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_StartTimeCode, 
                            iFrameRate, iTimeCodeFormat);
			NumberOfAccessPoint = ParseVencXml.VideoBlock[iVideoBlockIndex].m_NumAccessPnt;


			// With no access points the lists stay empty, but MinFrame, MaxFrame and the offset
			// timecodes keep their values from any earlier call.
			if(NumberOfAccessPoint > 0)
			{
				for(int i=0; i<NumberOfAccessPoint; i++)
				{
					AccessFrame = ParseVencXml.VideoBlock[iVideoBlockIndex].AccessPntData[i].m_AccessPnt;
					FrameArrayData.Add(AccessFrame);
					TCArrayData.Add(CommonFunc.FrameToTime((ulong)AccessFrame, iFrameRate, iTimeCodeFormat));

					AccessFrame = StartFame + ParseVencXml.VideoBlock[iVideoBlockIndex].AccessPntData[i].m_AccessPnt;
					FrameOffsetArrayData.Add(AccessFrame);
					TCOffsetArrayData.Add(CommonFunc.FrameToTime((ulong)AccessFrame, iFrameRate, iTimeCodeFormat));
				}

				// Min and max are simply the first and last entries as listed, not a search over
				// the list. The boxed ints are read back through Convert.ToInt64.
				MinFrame = Convert.ToInt64(FrameArrayData[0]);
				MaxFrame = Convert.ToInt64(FrameArrayData[NumberOfAccessPoint-1]);

				MinOffsetTC = TCOffsetArrayData[0].ToString();
				MaxOffsetTC = TCOffsetArrayData[NumberOfAccessPoint-1].ToString();

			}
		}//void AccessPointInfoSet()
	}
}

/*
 * Computes target sizes, durations and average bit rates for video blocks read from ParseVencXml
 * data. Size_Inf owns one shared list of Block_SizeInf_Inf objects and four Set_SizeInf_Inf
 * objects. Each set stores only integer indexes into that shared list, so a block is reached
 * through its set position and then its list index. Blocks are added with Size_Inf.set_VideoBlock,
 * which works out each block's duration. AllDiffcalc then splits each set's target, given earlier
 * with setTragetSize and 0 by default, over its blocks and derives rates and sizes.
 */
using System;

namespace CommonCtrlLib
{
	/// <summary>
	/// Holds one block's settings and two untyped lists; the constructor sets every number to 0 and
	/// leaves both lists empty.
	/// </summary>
	public class AccesspointInf
	{
		public int m_VideoBlockID;

		public int m_setdrop;

		public int m_setrate;

		public System.Collections.ArrayList m_encode_arry;

		public System.Collections.ArrayList m_accesspoint_arry;

		
		public AccesspointInf()
		{
			m_VideoBlockID = 0;
			m_setdrop = 0;
			m_setrate = 0;
			m_encode_arry = new System.Collections.ArrayList();
			m_accesspoint_arry = new System.Collections.ArrayList();
		}
	}

	/// <summary>
	/// 素材のサイズ計算用 付加情報　（ブロック）
	/// </summary>
	public class  Set_SizeInf_Inf 
	{
		public ulong		m_SetTargetSize;//設定サイズ

		public long		m_Total_Duration;
		public long		m_Total_Duration_s;
		public int		m_Average_Bit_Rate;
		public double	m_total_size;

		public System.Collections.ArrayList m_size_BlockInf_arry;		//ブロックの検索ポインタ
		public System.Collections.ArrayList m_VideoBlock_arry;			//ビデオブロックリストへの参照ポインタ


		public int inMaxBitRate;

		public long		m_TotalRate;


		
		public Set_SizeInf_Inf()
		{
			m_SetTargetSize = 0;

			m_Total_Duration = 0;
			m_Total_Duration_s = 0;
			m_Average_Bit_Rate = 0;
			m_total_size = 0.0;		

			m_size_BlockInf_arry = new System.Collections.ArrayList();

			m_VideoBlock_arry = null;
			m_TotalRate = 0;
		}


		public void	setTragetSize(ulong insize)
		{
			m_SetTargetSize = insize;
		}

		/// <summary>
		/// Maps a position within this set to a block through the stored index and returns null
		/// when the position is out of range. It needs m_VideoBlock_arry, which stays null until
		/// the first Size_Inf.set_VideoBlock call.
		/// </summary>
		public Block_SizeInf_Inf GetBlockdata(int inno)
		{
			Block_SizeInf_Inf data;
			int blockNo;

			data = null;
			if ((m_size_BlockInf_arry.Count > 0) && (inno >= 0) && (inno < m_size_BlockInf_arry.Count)) 
			{
				blockNo = (int)(m_size_BlockInf_arry[inno]);
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[blockNo]);
			}
			return data;
		}

		/// <summary>
		/// Uses the same range check as GetBlockdata but returns the stored shared-list index, or
		/// -1 when the position is out of range.
		/// </summary>
		public int GetBlockNo( int inno)
		{
			int data;

			data = -1;
			if ((m_size_BlockInf_arry.Count > 0) && (inno >= 0) && (inno < m_size_BlockInf_arry.Count)) 
			{
				data = (int)(m_size_BlockInf_arry[inno]);
			}
			return data;
		}

		



		/// <summary>
		/// Fixed-point factor for Calc_VBlock_Size; it is static and writable, so changing it
		/// affects every set.
		/// </summary>
		public static  long	CHANG_SIZE_RATE = 1000;

		public void Set_freme_rate(int frm)
		{
			inMaxBitRate = VencConv_Frame_TimeCode.get_data(frm-1);
			inMaxBitRate *= 10;
		
		}


		public int GetBlockdataCount()
		{
			return m_size_BlockInf_arry.Count;
		}
		public void	add_VIDEO( int no)
		{
			m_size_BlockInf_arry.Add( no);
		}

		/// <summary>
		/// Sums the frame and second durations of this set's blocks, restarting from 0 on each
		/// call.
		/// </summary>
		public void	Calc_Total_Duration()
		{
			int ii;

			int		blockNo;
			Block_SizeInf_Inf data;

			m_Total_Duration = 0;
			m_Total_Duration_s = 0;

			for( ii= 0; ii < m_size_BlockInf_arry.Count; ii++)
			{
				blockNo = (int)(m_size_BlockInf_arry[ii]);
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[blockNo]);
				
				m_Total_Duration += data.m_Total_Duration;
				m_Total_Duration_s += data.m_Total_Duration_s;
			}
			// The lower limit of 1 keeps the division in Calc_Average_Bit_Rate valid; an empty set
			// ends with 0 frames and 1 second.
			if(m_Total_Duration_s < 1)
				m_Total_Duration_s = 1;
				
		}


		/// <summary>
		/// Takes the smaller of the duration-weighted mean and the plain mean of the block rates.
		/// Block rates come from Block_SizeInf_Inf.Calc_Average_Bit_Rate, so that must run first.
		/// Example: 4000 for 10 s and 8000 for 30 s weigh to 280000/40 = 7000 and average to 6000,
		/// so the result is 6000.
		/// </summary>
		public void	Calc_Average_Bit_Rate()
		{
			int ii;

			int		blockNo;
			Block_SizeInf_Inf data;
			int		weightedRate = 0;
			long	rateSeconds = 0;

			m_TotalRate = 0;

			Calc_Total_Duration();

			for( ii= 0; ii < m_size_BlockInf_arry.Count; ii++)
			{
				blockNo = (int)(m_size_BlockInf_arry[ii]);
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[blockNo]);
			
				rateSeconds += data.m_Average_Bit_Rate * data.m_Total_Duration_s;
			}
			weightedRate = (int)(rateSeconds / m_Total_Duration_s);

			for( ii= 0; ii < m_size_BlockInf_arry.Count; ii++)
			{
				blockNo = (int)(m_size_BlockInf_arry[ii]);
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[blockNo]);
				
				m_TotalRate += data.m_Average_Bit_Rate ;
			}
			// With no blocks the plain mean is skipped, so the previous value stays unless the
			// weighted value 0 caps it.
			if(m_size_BlockInf_arry.Count > 0)
				m_Average_Bit_Rate = (int)(m_TotalRate / m_size_BlockInf_arry.Count);

			if( m_Average_Bit_Rate > weightedRate)
			{
				m_Average_Bit_Rate = weightedRate;
			}
				
		}


		public void Calc_total_size()
		{

			Calc_Average_Bit_Rate();

			// Example: rate 8000 over 60 s gives 8000*60/80.0 = 6000.
			m_total_size = m_Average_Bit_Rate* m_Total_Duration_s/80.0;
		}

		/// <summary>
		/// Splits m_SetTargetSize across this set's blocks. Blocks with their own
		/// m_VideoBlockTargetSize keep it, and the other open blocks share the remainder in
		/// proportion to their seconds. twww first sums the fixed sizes and is then reused as the
		/// budget still left to hand out.
		/// </summary>
		public void Calc_VBlock_Size()
		{
			int ii;

			int		blockNo;
			Block_SizeInf_Inf data;
			ulong		twww = 0;
			int		openBlocks = 0;
			long	openSeconds = 0;
			long	sizePerSecond;
			ulong	scaledSize;
			int		last = -1;

			if( m_size_BlockInf_arry.Count <= 0)
				return;

			ii = 0;
			for( ii= 0; ii < m_size_BlockInf_arry.Count; ii++)
			{
				blockNo = (int)(m_size_BlockInf_arry[ii]);
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[blockNo]);
				if(data.m_blockdata.m_VideoBlockTargetSize > 0)
				{
					twww += data.m_blockdata.m_VideoBlockTargetSize;
				}
				else
				{
					openBlocks++;
					if(data.m_Total_Duration_s > 0)
					{
						openSeconds += data.m_Total_Duration_s;
					}
					else
					{
						// An open block with no seconds still counts as one second, so openSeconds
						// is never 0 when there are open blocks.
						openSeconds++;
					}
				}
			}

			
			if(openBlocks > 0)
			{
				// Size still unassigned after fixed blocks, scaled by CHANG_SIZE_RATE so the
				// per-second share keeps three extra digits before the division by openSeconds.
				// Example: target 10000, fixed 4000, 60 open seconds gives 6000*1000/60 = 100000
				// per second.
				sizePerSecond = (long)(m_SetTargetSize - twww) * CHANG_SIZE_RATE;
				// The unsigned subtraction wraps when the fixed sizes exceed the target, and the
				// cast to long then turns negative. Open blocks then get 0 and the budget is
				// emptied.
				if((long)(m_SetTargetSize - twww) < 0)
				{
					sizePerSecond = 0;
					twww = 0;
				}
				else
				{
					sizePerSecond = sizePerSecond / openSeconds;
					twww = m_SetTargetSize;
				}
			}
			else
			{
				// With no open blocks the rate is never used; twww only counts down through the
				// fixed sizes.
				sizePerSecond = 1;
				twww = m_SetTargetSize;
			}

			ii = 0;
			for( ii= 0; ii < m_size_BlockInf_arry.Count; ii++)
			{
				blockNo = (int)(m_size_BlockInf_arry[ii]);
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[blockNo]);

				if(data.m_blockdata.m_VideoBlockTargetSize > 0)
				{
					data.m_targetsize = data.m_blockdata.m_VideoBlockTargetSize;
				}
				else
				{
					if(data.m_Total_Duration_s > 0)
					{
						scaledSize = (ulong)( sizePerSecond* data.m_Total_Duration_s);
					}
					else
					{
						scaledSize = (ulong)(sizePerSecond);
					}
					// Removes the CHANG_SIZE_RATE scaling, which drops the fraction. For example,
					// 7000 over 60 s gives 116666 per second, so a 20 s block gets 2333 and a 40 s
					// block gets 4666.
					data.m_targetsize = scaledSize / (ulong)CHANG_SIZE_RATE;
					last = blockNo;
				}

				// The budget is clamped at 0 rather than wrapping below zero.
				if( (long)(twww-data.m_targetsize) < 0)
				{
					twww = 0;
				}
				else
				{
					twww -= data.m_targetsize;
				}
			}
			// last is the shared block list position of this set's last open block.
			if(last >= 0)
			{
				// The last open block takes what truncation left over. For example, target 11000
				// with 4000 fixed leaves 11000-4000-2333-4666 = 1 to add.
				data = (Block_SizeInf_Inf)(m_VideoBlock_arry[last]);
				data.m_targetsize += twww;
			}
		}

	}

	/// <summary>
	/// Per-block values: durations, the frame-rate settings, the assigned target size and the
	/// average rate.
	/// </summary>
	public class  Block_SizeInf_Inf 
	{
		public 	ParseVencXml.VideoBlockData m_blockdata;
		
		public long		m_Total_Duration;
		public long		m_Total_Duration_s;
		public int		m_setdrop;
		public int		m_setrate;

		public ulong	m_targetsize;
		public int		m_Average_Bit_Rate;
		public double	m_totalsize;

		public Block_SizeInf_Inf()
		{
			m_blockdata = null;

			m_Total_Duration = 0;
			m_Total_Duration_s = 0;
			// -1 means not set yet; Callc_Duration_size does nothing until both fields are set.
			m_setdrop = -1;
			m_setrate = -1;
			m_targetsize = 0;

			m_Average_Bit_Rate = 0;
			m_totalsize = 0.0;
		}

		/// <summary>
		/// Calls the three steps in the order that works. The Callc_Duration_size inside Set_Block
		/// returns early on a new block because m_setrate is still -1.
		/// </summary>
		public void Set_Block_freme_rate(ParseVencXml.VideoBlockData inblockdata,int frm)
		{
			Set_Block(inblockdata);
			Set_freme_rate(frm);
			Callc_Duration_size();
		}
		public void Set_Block(ParseVencXml.VideoBlockData inblockdata)
		{
			m_blockdata = inblockdata.Clone();
			// Reads the first angle unit, so the block data needs at least one angle unit.
			m_setdrop = inblockdata.AngleUnitData[0].m_TimeCodeFormat;
			Callc_Duration_size();
		}

		public void Set_freme_rate(int frm)
		{
			m_setrate = VencConv_Frame_TimeCode.get_data(frm-1);

		}

		public void Callc_Duration_size()
		{
			int ii;
			long fw;

			if ((m_setdrop < 0)||(m_setrate < 0))
			{
				return;
			}
			m_Total_Duration = 0;

			for ( ii = 0; ii < m_blockdata.m_NumOfAngleUnit; ii ++)
			{

				// Each angle unit counts frames with its own time code format, while the frame
				// rate is the same for all of them.
				fw = (long)CommonFunc.DiffFrame(m_blockdata.AngleUnitData[ii].m_StartTimeCode,
										  m_blockdata.AngleUnitData[ii].m_EndTimeCode,
								 		  m_setrate,
										  m_blockdata.AngleUnitData[ii].m_TimeCodeFormat);


				m_Total_Duration += fw;  

			}
			// The result is at least one second, so a block is never weighted as zero in the set
			// calculations.
			m_Total_Duration_s = (long)CommonFunc.FrameToSecondSizeCalc((ulong)m_Total_Duration,m_setrate);
			if(m_Total_Duration_s < 1)
				m_Total_Duration_s = 1;

		}
		public void Calc_Average_Bit_Rate()
		{
			m_Average_Bit_Rate = m_blockdata.m_AverageBitRate;
			// The integer product is converted to double before the division by 80.0.
			m_totalsize = m_Total_Duration_s* m_Average_Bit_Rate/80.0;

		}
	}



	
	public class Size_Inf
	{
		public System.Collections.ArrayList m_Block_SizeInf_Inf_arry;		//ビデオブロックの位置
		public Set_SizeInf_Inf[]		m_Set_SizeInf_Inf_arry; 			//セット数分のブロック

		public Block_SizeInf_Inf		addobk;

		private int			framerate;

		
		public Size_Inf(int inframerate)
		{
			// The number of sets is fixed at four, and each is given the frame rate when it is
			// created.
			m_Set_SizeInf_Inf_arry = new Set_SizeInf_Inf[4];

			m_Block_SizeInf_Inf_arry = new System.Collections.ArrayList();
			framerate = inframerate;
			
			for( int ii = 0; ii < 4; ii++)
			{
				m_Set_SizeInf_Inf_arry[ii] =  new Set_SizeInf_Inf();
				m_Set_SizeInf_Inf_arry[ii].Set_freme_rate(framerate);
			}
		}


		public void set_VideoBlock(ParseVencXml.VideoBlockData invid)
		{
			// m_SetID 1 to 4 selects the set; any other value throws. The index is the list count
			// before Add, so it matches the block's position in the list.
			m_Set_SizeInf_Inf_arry[invid.m_SetID - 1].add_VIDEO(m_Block_SizeInf_Inf_arry.Count);

			Block_SizeInf_Inf block = new Block_SizeInf_Inf();

			block.Set_Block_freme_rate(invid,framerate);

			m_Block_SizeInf_Inf_arry.Add(block);

			// All four sets receive a reference to the same list, so each later Add is seen by
			// every set.
			m_Set_SizeInf_Inf_arry[0].m_VideoBlock_arry	= m_Block_SizeInf_Inf_arry;
			m_Set_SizeInf_Inf_arry[1].m_VideoBlock_arry	= m_Block_SizeInf_Inf_arry;
			m_Set_SizeInf_Inf_arry[2].m_VideoBlock_arry	= m_Block_SizeInf_Inf_arry;
			m_Set_SizeInf_Inf_arry[3].m_VideoBlock_arry	= m_Block_SizeInf_Inf_arry;
		}



		/// <summary>
		/// The order matters: sizes first, then block rates, which the set averages read, then set
		/// totals. Calc_total_size recomputes the set average itself.
		/// </summary>
		public void AllDiffcalc()
		{
			m_Set_SizeInf_Inf_arry[0].Calc_VBlock_Size();
			m_Set_SizeInf_Inf_arry[1].Calc_VBlock_Size();
			m_Set_SizeInf_Inf_arry[2].Calc_VBlock_Size();
			m_Set_SizeInf_Inf_arry[3].Calc_VBlock_Size();

			for( int blockNo = 0; blockNo < m_Block_SizeInf_Inf_arry.Count; blockNo++)
			{
				Block_SizeInf_Inf block = (Block_SizeInf_Inf)(m_Block_SizeInf_Inf_arry[blockNo]);
				block.Calc_Average_Bit_Rate();
			}

			m_Set_SizeInf_Inf_arry[0].Calc_Average_Bit_Rate();
			m_Set_SizeInf_Inf_arry[1].Calc_Average_Bit_Rate();
			m_Set_SizeInf_Inf_arry[2].Calc_Average_Bit_Rate();
			m_Set_SizeInf_Inf_arry[3].Calc_Average_Bit_Rate();

			m_Set_SizeInf_Inf_arry[0].Calc_total_size();
			m_Set_SizeInf_Inf_arry[1].Calc_total_size();
			m_Set_SizeInf_Inf_arry[2].Calc_total_size();
			m_Set_SizeInf_Inf_arry[3].Calc_total_size();
		}

		public void Calc_Total_Duration()
		{
			m_Set_SizeInf_Inf_arry[0].Calc_Total_Duration();
			m_Set_SizeInf_Inf_arry[1].Calc_Total_Duration();
			m_Set_SizeInf_Inf_arry[2].Calc_Total_Duration();
			m_Set_SizeInf_Inf_arry[3].Calc_Total_Duration();
		}
	}
}

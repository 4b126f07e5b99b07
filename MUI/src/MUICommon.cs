/*
 * Holds the StatusInfo that worker code updates and other threads read, with an optional Mutex
 * around each update. When no mutex is set, updates run without locking.
 */
using System;
using System.Threading;

namespace MUI
{
	/// <summary>
	/// MUICommon の概要の説明です。
	/// </summary>
	internal class MUICommon
	{
		//------------------------------------------------------------------------
		// Construction
		//------------------------------------------------------------------------
		public MUICommon()
		{
		}

		//------------------------------------------------------------------------
		// public methods
		//------------------------------------------------------------------------
		public void	SetMutex(Mutex mx)
		{
			// Null turns off locking in every method of this class and in DoCallBack.
			m_mx = mx;
		}

		/// <summary>
		/// Replaces the reference itself; the other overloads change fields of the current object
		/// in place and do nothing while it is null.
		/// </summary>
		public void	SetStatus(StatusInfo st)
		{
			if (m_mx != null)
				m_mx.WaitOne();

			m_st = st;

			if (m_mx != null)
				m_mx.ReleaseMutex();
		}

		/// <summary>
		/// Exceptions are swallowed so a status update never fails its caller, and the mutex is
		/// released in finally.
		/// </summary>
		public void	SetStatus(MUIStatusCode code, string file, float per)
		{
			try
			{
				if (m_mx != null)
					m_mx.WaitOne();

				if (m_st != null)
				{
					m_st.MsgType = MUIMessageType.STATUS;
					m_st.StatusNum = code;
					m_st.pMsgStr = "";
					m_st.pFileName = file;
					m_st.Perc = per;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (m_mx != null)
					m_mx.ReleaseMutex();
			}
		}

		/// <summary>
		/// Leaves the message and file name from the previous update as they were.
		/// </summary>
		public void	SetStatus(MUIStatusCode code, float per)
		{
			try
			{
				if (m_mx != null)
					m_mx.WaitOne();

				if (m_st != null)
				{
					m_st.MsgType = MUIMessageType.STATUS;
					m_st.StatusNum = code;
					m_st.Perc = per;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (m_mx != null)
					m_mx.ReleaseMutex();
			}
		}

		/// <summary>
		/// Progress is reset to 0 together with the switch to the error message type.
		/// </summary>
		public void	SetError(MUIStatusCode code, string msg, string file)
		{
			try
			{
				if (m_mx != null)
					m_mx.WaitOne();

				if (m_st != null)
				{
					m_st.MsgType = MUIMessageType.ERROR;
					m_st.StatusNum = code;
					m_st.pMsgStr = msg;
					m_st.pFileName = file;
					m_st.Perc = 0;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (m_mx != null)
					m_mx.ReleaseMutex();
			}
		}

		//------------------------------------------------------------------------
		// protected member variables
		//------------------------------------------------------------------------
		protected Mutex			m_mx;
		protected StatusInfo	m_st;
	}
}

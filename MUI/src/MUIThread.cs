/*
 * Runs one VES generation on a background thread and lets other code pause, resume, abort and
 * query it. Start gives the caller object the shared mutex m_mx, the shared status m_st and both
 * error-check options, then launches ThreadMain, which runs StartGeneration. StartGeneration sets
 * the status to S_PROC and lets the caller generate without holding the mutex. It sets S_DONE on
 * success and fires one last callback unless the run was aborted. Reads and writes of m_st, and
 * Abort, take m_mx when it is set.
 */
using System;
using System.Threading;

namespace MUI
{
	/// <summary>
	/// Generate処理スレッド
	/// </summary>
	internal class MUIThread : MUICommon
	{
		private MUICtrl m_muiCtrl;		// MUI Control
		private Thread m_thread;		// thread
		/// <summary>
		/// Created once in the constructor; Start pushes the mutex, status and options into it
		/// again on every run.
		/// </summary>
		private MUICaller m_caller;		// callerへアクセスするため
		private MUIVESItem m_vesItem;	// generateするItem
		
		public MUIThread()
		{
			m_caller = new MUICaller();
		}

		/// <summary>
		/// Must be called before Start, which reads the error-check options from this control, and
		/// before StartGeneration calls its MUICallBack.
		/// </summary>
		public void SetMUICtrl( MUICtrl ctrl )
		{
			m_muiCtrl = ctrl;
		}

		/// <summary>
		/// MUI_Generate_VES()開始
		/// </summary>
		public bool Start(MUIVESItem vesItem)
		{
			// MUIVESItemを保管
			m_vesItem = vesItem;

			// callerにパラメータをセットする
			m_caller.SetMUICtrl( m_muiCtrl );
			// The caller gets the same mutex and status object as this class, so both sides use
			// one lock and one status record.
			m_caller.SetMutex( m_mx );
			m_caller.SetStatus( m_st );
			m_caller.ErrOptionSet( (byte)MUICHKMode.BDROM ,m_muiCtrl.GetErrChkOption(MUICHKMode.BDROM) );
			m_caller.ErrOptionSet( (byte)MUICHKMode.ETC ,m_muiCtrl.GetErrChkOption(MUICHKMode.ETC) );

			try 
			{
				m_thread = new Thread( new ThreadStart( ThreadMain ) );
				m_thread.Name = "MUI Generator Process Thread";
		
				m_thread.Start();
			}
			catch(Exception E)
			{
				// A failed thread creation or start is reported through SetError and false; the
				// item has already been stored in m_vesItem.
				SetError( MUIStatusCode.E_EXCEPTION,  E.Message + " (MUIThread.Start)", "" );
				return false;
			}
			return true;
		}

		/// <summary>
		/// 処理スレッド
		/// </summary>
		public void ThreadMain()
		{
			StartGeneration();
		}

		public void Stop()
		{
			// Join after Abort means Stop returns only once the worker has ended.
			m_thread.Abort();
			m_thread.Join();			
		}

		/// <summary>
		/// 一時停止
		/// </summary>
		public void Pause()
		{
			m_caller.SetPause( true );			
		}

		/// <summary>
		/// 再開
		/// </summary>
		public void Resume()
		{
			m_caller.SetPause( false );			
			// Interrupt is sent only while the worker is blocked in a sleep, wait or join.
			if((m_thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0)
				m_thread.Interrupt();
		}

		/// <summary>
		/// 強制停止(状態を見ない)
		/// </summary>
		public void Abort_non_wait()
		{
			// Takes no mutex, so it can run while another thread holds m_mx.
			m_caller.Abort();
		}


		/// <summary>
		/// 強制停止
		/// 生成中の場合でも処理を強制終了する。
		/// </summary>
		public void Abort()
		{
			try
			{
				// Holding m_mx here keeps the abort from interleaving with the final-callback
				// block in StartGeneration, which takes the same lock.
				if( m_mx != null )	m_mx.WaitOne();
				m_caller.Abort();
			}
			catch( Exception )
			{
			}
			finally
			{
				if( m_mx != null )	m_mx.ReleaseMutex();
			}
			System.Diagnostics.Debug.WriteLine( "MUIThread.Abort()");
		}

		/// <summary>
		/// Generate処理開始
		/// </summary>
		public bool StartGeneration()
		{
			bool ret;
			
			try
			{
				if( m_mx != null )	m_mx.WaitOne();
				m_st.StatusNum = MUIStatusCode.S_PROC;
				if( m_mx != null )	m_mx.ReleaseMutex(); 
				
				// Runs without the mutex, so the watch thread and Abort can take m_mx during the
				// long generation.
				ret = m_caller.StartGenerate( m_vesItem );

				// On false the status isn't touched here, so it stays S_PROC unless the caller
				// object changed it.
				if(ret)
				{			
					if( m_mx != null )	m_mx.WaitOne();
					m_st.StatusNum = MUIStatusCode.S_DONE;
					if( m_mx != null )	m_mx.ReleaseMutex();
				}
			}
			catch( Exception e )
			{
				SetError( MUIStatusCode.E_EXCEPTION,  e.Message, "" );
				ret = false;
			}

			if( m_mx != null )	m_mx.WaitOne();
			// The final callback runs under the mutex and is skipped after an abort.
			if( m_caller.IsAborted() == false )
			{
				// 最後のコールバックを返す
				m_muiCtrl.MUICallBack();
			}
			if( m_mx != null )	m_mx.ReleaseMutex();

			return ret;
		}

		/// <summary>
		/// 生成中かを得る
		/// </summary>
		/// <returns>
		/// 生成中であればtrue
		/// </returns>
		public bool IsExecute()
		{
			bool executing = false;

			if( m_mx != null )	m_mx.WaitOne();
			// Only S_PROC counts as running; S_DONE, S_SUCCESS and the error codes all give false.
			executing = (( m_st.StatusNum == MUIStatusCode.S_PROC ) ? true : false);
			if( m_mx != null )	m_mx.ReleaseMutex();

			System.Diagnostics.Debug.WriteLine( string.Format("MUIThread.IsExecute() : {0}", executing ) );

			return executing;
		}
	}
}

/*
 * Polls the generation status about every half second on its own thread, and while it is S_PROC
 * drives the progress callbacks of the attached MUICtrl and MUIRangeCtrl. The loop ends when
 * m_abort is set or when either callback returns non-zero. Status, m_abort and m_execute are read
 * and written under the base class mutex m_mx when it is set, while Abort_non_wait and Pause write
 * their flags without it. Pause makes the loop sleep indefinitely after its next poll until Resume
 * clears the flag and interrupts the thread.
 */
using System;
using System.Threading;

namespace MUI
{
	/// <summary>
	/// コールバック関数定期呼び出し
	/// </summary>
	internal class WatchThread : MUICommon
	{
		private MUICtrl m_muiCtrl;		// MUI Control
		private MUIRangeCtrl m_muiRangeCtrl;		// MUI RangeControl
		private Thread m_thread;		// thread
		/// <summary>
		/// Checked once per poll, so a stop request takes effect within about one polling interval.
		/// </summary>
		private bool m_abort;			// 強制終了フラグ
		/// <summary>
		/// True from the start of ThreadMain until its outer finally block runs.
		/// </summary>
		private bool m_execute;			// 実行中フラグ
		/// <summary>
		/// Read after each sleep without the lock.
		/// </summary>
		private bool m_pause;

		public WatchThread()
		{
			m_muiCtrl = null;
			m_muiRangeCtrl = null;
			m_abort = false;
			m_pause = false;
		}

		public void SetMUICtrl( MUICtrl ctrl )
		{
			m_muiCtrl = ctrl;
		}

		public void SetMUIRangeCtrl(MUIRangeCtrl ctrl )
		{
			m_muiRangeCtrl = ctrl;
		}


		/// <summary>
		/// 開始
		/// </summary>
		public bool Start()
		{
			// Cleared so that an Abort from an earlier run doesn't end a new run at once.
			m_abort = false;

			try 
			{
				m_thread = new Thread( new ThreadStart( ThreadMain ) );
				m_thread.Name = "MUI Generator Watch Thread";
		
				m_thread.Start();
			}
			catch(Exception E)
			{
				SetError( MUIStatusCode.E_EXCEPTION,  E.Message + " (WatchThread.Start)", "" );
				return false;
			}
			return true;
		}

		/// <summary>
		/// 処理スレッド(m_muiCtrlにMUIStatusを定期的に返却する)
		/// </summary>
		public void ThreadMain()
		{
			if( m_mx != null )	m_mx.WaitOne();
			MUIStatusCode status = m_st.StatusNum;
			// Set under the mutex, so IsExecute reports true as soon as the thread is running.
			m_execute = true;
			if( m_mx != null )	m_mx.ReleaseMutex(); 
			try
			{				
				while(true) 
				{
					try
					{
						// The mutex is held across both callbacks; each break leaves through the
						// finally block below, which releases it.
						if( m_mx != null )	m_mx.WaitOne();
						status = m_st.StatusNum;
						bool abort = m_abort;
						System.Diagnostics.Debug.WriteLine( string.Format("WatchThread.ThreadMain() abort={0}", abort ) );
						if(abort)
						{
							break;
						}

						// Any other status skips both callbacks, but polling goes on until m_abort
						// is set.
						if( status == MUIStatusCode.S_PROC )
						{
							if( m_muiCtrl != null )
							{
								if(m_muiCtrl.MUICallBack() != 0)
								{
									break;	// コールバック関数から1で返却されたとき
								}
							}
							if( m_muiRangeCtrl != null )
							{
								// If the MUICtrl callback returned non-zero, this one isn't
								// reached in that round.
								if(m_muiRangeCtrl.MUICallBack() != 0)
								{
									break;	// コールバック関数から1で返却されたとき
								}
							}
						}
					}
					finally
					{
						if( m_mx != null )	m_mx.ReleaseMutex(); 
					}

					try
					{
						// Polling interval: the callback runs about twice a second, so 10 s of work
						// gives roughly 20 progress reports. A Resume that interrupts this sleep is
						// caught below and polling goes on.
						Thread.Sleep(500);
						// 一時停止
						if( m_pause )
						{
							// Pause takes effect only after the current 500 ms sleep; this wait
							// then lasts until the thread is interrupted.
							Thread.Sleep(Timeout.Infinite);
						}
					}
					catch( ThreadInterruptedException e)
					{
						System.Diagnostics.Debug.WriteLine( e.Message );
					}
				}
			}
			catch(Exception E)
			{
				// Any other exception, including the abort raised by Stop, ends the loop, and the
				// finally block still clears m_execute.
				System.Diagnostics.Debug.WriteLine( E.Message );
			}
			finally
			{
				if( m_mx != null )	m_mx.WaitOne();
				m_execute = false;
				if( m_mx != null )	m_mx.ReleaseMutex(); 
				System.Diagnostics.Debug.WriteLine( string.Format("WatchThread.finally()") );
			}
		}

		/// <summary>
		/// 終了（待たずに変数を操作）
		/// </summary>
		public void Abort_non_wait()
		{
			// Sets the flag without the mutex; the loop sees it at its next poll.
			m_abort = true;			
		}


		/// <summary>
		/// 終了
		/// </summary>
		public void Abort()
		{
			try
			{
				if( m_mx != null )	m_mx.WaitOne();
				m_abort = true;
			}
			catch(Exception)
			{
			}
			finally
			{
				if( m_mx != null )	m_mx.ReleaseMutex(); 
			}
			System.Diagnostics.Debug.WriteLine( string.Format("WatchThread.Abort() {0}", m_abort) );
		}

		public void Stop()
		{
			m_thread.Abort();
			m_thread.Join();			
		}
		
		/// <summary>
		/// 一時停止
		/// </summary>
		public void Pause()
		{
			m_pause = true;
		}

		/// <summary>
		/// 再開
		/// </summary>
		public void Resume()
		{
			m_pause = false;
			// The interrupt is sent unconditionally; if the thread isn't blocked, it is held until
			// the thread next blocks.
			m_thread.Interrupt();
		}

		/// <summary>
		/// スレッドが動作中
		/// </summary>
		public bool IsExecute()
		{
			bool executing = false;

			if( m_mx != null )	m_mx.WaitOne();
			executing = m_execute;
			if( m_mx != null )	m_mx.ReleaseMutex();

			System.Diagnostics.Debug.WriteLine( string.Format("WatchThread.IsExecute() : {0}", executing ) );

			return executing;
		}
	}
}

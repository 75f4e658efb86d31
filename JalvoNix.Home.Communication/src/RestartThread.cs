/*
 * Restarts one communication line after a delay. Start launches a worker thread and closes the
 * line. The worker polls every 20 ms until a deadline, then reopens the line once and raises
 * AfterRestart. Stop makes the worker exit without reopening.
 */
using System;
using System.Threading;
using JalvoNix.ELDARA;

namespace JalvoNix.Home.Communication
{
	public class RestartThread
	{
		private Thread _thread;

		private CommunicationLine _line;

		int secondsToRestart;

		bool _stop = false;

        /// <summary>
        /// Set when the object is created, so the delay counts from construction, not from Start;
        /// changing RestartDelay affects only objects created later.
        /// </summary>
        DateTime _restartDateTime = DateTime.Now.AddSeconds(RestartDelay);

        public static int RestartDelay = 90;

		public CommunicationLine Line
		{
			get { return _line; }
		}

		public event EventHandler AfterRestart;

		public RestartThread(CommunicationLine line)
		{
			_line = line;
		}

		public void Start()
		{
			_thread = new Thread(new ThreadStart(Loop));
			_thread.Start();
			try
			{
				// Errors from closing are swallowed, so the restart that is already running still
				// goes ahead.
				_line.Close();
			}
			catch (Exception) { }
		}

		public void Stop()
		{
			_stop = true;
		}

		private void Loop()
		{
			while (_thread.IsAlive)
			{
				if (_stop) return;

				if (_restartDateTime < DateTime.Now)
				{
					try
					{
						_line.Open();

                        if (AfterRestart != null) AfterRestart(this, EventArgs.Empty);
					}
					catch { }
					// Exits after a single attempt even if Open throws, so a failed reopen is not
					// retried.
					return;
				}

				Thread.Sleep(20);
				TimeSpan delta = _restartDateTime - DateTime.Now;
				if ((int) delta.TotalSeconds != secondsToRestart)
				{
					secondsToRestart = (int) delta.TotalSeconds;
				}
			}
		}
	}
}

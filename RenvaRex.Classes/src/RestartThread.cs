using System;
using System.Threading;
using RALLARIO.LogFile;
using JalvoNix.ELDARA;

namespace RenvaRex.Classes
{
    /// <summary>
    /// Closes a communication line at once and reopens it on a background thread after RestartDelay
    /// seconds, then raises AfterRestart.
    /// </summary>
    public class RestartThread
    {
        private Thread _thread;
        public static int RestartDelay = 5; // sec
        private CommunicationLine _line;
        public CommunicationLine Line
        {
            get { return _line; }
        }

        private int secondsToRestart;

        public event EventHandler AfterRestart;

        /// <summary>
        /// The restart moment is set again when Start is called, so the wait is always RestartDelay
        /// seconds from the start.
        /// </summary>
        private DateTime _restartDateTime = DateTime.Now.AddSeconds(RestartDelay);

        public RestartThread(CommunicationLine line)
        {
            _line = line;
        }

        public void Start()
        {
            // The line is closed before the thread starts; a failure to close is ignored so the
            // delayed reopen still happens.
            try { _line.Close(); }
            catch (Exception) { }
            _restartDateTime = DateTime.Now.AddSeconds(RestartDelay);
            _thread = new Thread(Loop);
            _thread.Start();
        }
        private bool _stop = false;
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
                        // A line that could not open stays Opening and asks for a restart, which
                        // is ignored while this restart runs. It is closed and reopened again
                        // RestartDelay seconds later, as Start does.
                        if (_line.Status == CommunicationLine.CommunicationLineStatus.Opening)
                        {
                            _line.Close();
                            _restartDateTime = DateTime.Now.AddSeconds(RestartDelay);
                            continue;
                        }
                        if (AfterRestart != null)
                            AfterRestart(this, EventArgs.Empty);
                    }
                    catch { }
                    // If Open or Close throws, the exception is swallowed and AfterRestart is not
                    // raised.
                    return;
                }
                // Polls every 20 ms, so Stop takes effect within about that time.
                Thread.Sleep(20); // CPU saving
                TimeSpan span = _restartDateTime - DateTime.Now;
                if ((int)span.TotalSeconds != secondsToRestart)
                    secondsToRestart = (int)span.TotalSeconds;
            }
        }
    }
}

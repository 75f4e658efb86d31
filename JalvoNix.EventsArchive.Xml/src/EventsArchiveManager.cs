/*
 * Queues event sessions and writes each finished one to an XML file in a per-user archive folder
 * from a background thread. StartSession appends a new session to a shared list and makes it
 * active. StopSession stamps its stop time and clears it. The loop polls every 10 ms and, once the
 * last list entry is no longer active, removes it and saves it. Close sets a flag, the loop then
 * drains every remaining session, including an active one, and sets _closed, while Close waits up
 * to two seconds before aborting the thread. Sessions lacking device information are removed
 * without being written.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using JalvoNix.Reader.Data;
using System.IO;

namespace JalvoNix.EventsArchive.Xml
{
    public class EventsArchiveManager
    {
        List<EventsSession> _sessions = new List<EventsSession>();
        
        bool _close = false;
        bool _closed = false;

        Thread _thread;

        EventsSession _activeSession;

        /// <summary>
        /// Creates the main folder and its Events subfolder under the user's Personal folder on
        /// each access if they are missing, and returns the Events path ending in a separator.
        /// </summary>
        public static string EventsPath
        {
            get
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // Main-Directory
                if (!Directory.Exists(path + Path.DirectorySeparatorChar + "APS mini Plus.Reader"))
                    Directory.CreateDirectory(path + Path.DirectorySeparatorChar + "APS mini Plus.Reader");

                // Archive-Directory
                if (!Directory.Exists(path + Path.DirectorySeparatorChar + "APS mini Plus.Reader" + Path.DirectorySeparatorChar + "Events"))
                    Directory.CreateDirectory(path + Path.DirectorySeparatorChar + "APS mini Plus.Reader" + Path.DirectorySeparatorChar + "Events");

                return path + Path.DirectorySeparatorChar + "APS mini Plus.Reader" + Path.DirectorySeparatorChar + "Events" + Path.DirectorySeparatorChar;
            }
        }
        /// <summary>
        /// Starts a new session lazily, so reading this property never yields null.
        /// </summary>
        public EventsSession ActiveSession
        {
            get
            {
                if (_activeSession == null)
                    StartSession();

                return _activeSession;
            }
        }

        public void StartSession()
        {
            _activeSession = new EventsSession();

            lock (_sessions)
                _sessions.Add(_activeSession);
        }

        /// <summary>
        /// Clearing the reference is what lets Loop treat this session as finished and save it.
        /// </summary>
        public void StopSession()
        {
            if (_activeSession != null)
            {
                _activeSession.Stop = DateTime.Now;
                _activeSession = null;
            }
        }

        public void Open()
        {
            _thread = new Thread(new ThreadStart(Loop));
            _thread.Name = "JalvoNix.Reader.EventsManager";
            _thread.Start();
        }
        public void Close()
        {
            _close = true;

            // Waits at most 2000 ms, checking every 10 ms, for Loop to set _closed before the
            // thread is aborted.
            DateTime endtime = DateTime.Now.AddMilliseconds(2000);
            while (!_closed && DateTime.Now < endtime)
                Thread.Sleep(10);

            if (_thread != null)
                lock (_thread)
                {
                    _thread.Abort();
                    _thread = null;
                }
        }

        /// <summary>
        /// Returns one above the highest numeric prefix before the first '-' among archived XML
        /// names, e.g. 00000012-... gives 12 and returns 13; with no parsable names it returns 1.
        /// </summary>
        private int GetSessionId()
        {
            string[] files = Directory.GetFiles(EventsPath, "*.xml");
            int maxid = 0;
            int id = 0;
            foreach (string file in files)
            {
                string[] parts = Path.GetFileName(file).Split('-');
                if (parts.Length > 0 && int.TryParse(parts[0].TrimStart('0'), out id) && id > maxid)
                    maxid = id;
            }

            return ++maxid;
        }

        private void SaveSession(EventsSession session)
        {
            // A session whose serial number, hardware type and license info have not all been set
            // is skipped and, since Loop has already removed it, never written.
            if (session.SessionInformationComplete)
            {
                // An id is assigned on first save and kept afterwards.
                if (session.SessionId == 0)
                    session.SessionId = GetSessionId();

                // <ID>-<SN>-<DT>
                session.GetSessionXml().Save(String.Format("{3}{0}-{1}-{2}.xml", session.SessionId.ToString("00000000"), session.SNStr, DateTime.Now.ToString("yyyyMMddTHHmmss"), EventsPath));
                session.Changed = false;
            }
        }

        public void Loop()
        {
            while (_thread.IsAlive)
            {
                // The count is tested again inside the lock because StartSession on another thread
                // may change the list between the two checks.
                if (_sessions.Count > 0)
                    lock (_sessions)
                        if (_sessions.Count > 0 && _sessions[_sessions.Count - 1] != _activeSession)
                        {
                            EventsSession session = _sessions[_sessions.Count - 1];
                            _sessions.Remove(session);
                            SaveSession(session);
                        }

                Thread.Sleep(10);

                // On close, every remaining session is saved, whether or not it is still active,
                // and then the loop ends.
                if (_close)
                {
                    while (_sessions.Count > 0)
                        lock (_sessions)
                        {
                            EventsSession session = _sessions[_sessions.Count - 1];
                            _sessions.Remove(session);
                            SaveSession(session);
                        }
                    
                    break;
                }
            }

            _closed = true;
        }
    }
}

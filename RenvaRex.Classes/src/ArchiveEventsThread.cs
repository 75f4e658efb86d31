/*
 * ArchiveEventCondition holds optional reader, user, event type, id and key code values, and
 * DeviceEventDescription pairs an event type with display text. ArchiveEventsThread appends
 * archive events to monthly files on a background worker. Callers call Open to start the worker
 * and AddEvent from any thread to enqueue an event. Close signals a stop, waits up to a second and
 * empties the queue. The worker dequeues under a lock on the queue and writes one CSV line per
 * event into a file beside the application's file. On failure it puts the event back at the tail
 * and raises OnException.
 */
using JalvoNix.ELDARA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using static JalvoNix.ELDARA.DeviceEvent;

namespace RenvaRex.Classes
{
    public class ArchiveEventCondition
    {
        private Reader _reader;
        private User _user;
        private EventTypes? _eventType;
        private ulong _id;
        /// <summary>
        /// -1 means no key code is set, so 0 counts as a real value; IsEmpty depends on this
        /// default.
        /// </summary>
        private int _keyCode = -1;

        public Reader Reader
        {
            get
            {
                return _reader;
            }

            set
            {
                _reader = value;
            }
        }

        public User User
        {
            get
            {
                return _user;
            }

            set
            {
                _user = value;
            }
        }

        public EventTypes? EventType
        {
            get
            {
                return _eventType;
            }

            set
            {
                _eventType = value;
            }
        }

        public ulong Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public int KeyCode
        {
            get
            {
                return _keyCode;
            }

            set
            {
                _keyCode = value;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // True only while every field keeps its default; setting any single one, such as
                // Id = 5, makes the condition non-empty.
                return _user == null && _reader == null && !_eventType.HasValue && _id == 0 && _keyCode == -1;
            }
        }
    }

    public class DeviceEventDescription
    {
        private EventTypes _eventType = EventTypes.Unknown;
        private string _description = string.Empty;

        public EventTypes EventType
        {
            get
            {
                return _eventType;
            }

            set
            {
                _eventType = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Goes through ToString, so a bound combo box shows the description text.
        /// </summary>
        public string ComboBoxString
        {
            get
            {
                return ToString();
            }
        }

        public DeviceEventDescription()
        {
        }

        public DeviceEventDescription(EventTypes eventType, string description)
            : this()
        {
            _eventType = eventType;
            _description = description;
        }

        public override string ToString()
        {
            return _description;
        }
    }


    /// <summary>
    /// Close sets _stop to ask the worker to end, and the worker sets _stopped when it leaves Loop.
    /// </summary>
    public class ArchiveEventsThread
    {
        Thread _thread;
        bool _stop = false;
        bool _stopped = false;
        Queue<ArchiveEvent> _eventsQueue = new Queue<ArchiveEvent>();

        public delegate void SaveEventExceptionEventHandler(object sender, Exception ex, string filename);
        public event SaveEventExceptionEventHandler OnException = null;

        HiTApplication _application;

        /// <summary>
        /// Milliseconds that Close waits for the worker to report it has stopped.
        /// </summary>
        int _maxThreadClosingTime = 1000;
        //----------------------------------------------------------------------------------------
        public ArchiveEventsThread(HiTApplication application)
        {
            _application = application;
        }
        //----------------------------------------------------------------------------------------
        public void Open()
        {
            // Reset so a reopened worker does not exit on its first pass.
            _stop = false;
            _stopped = false;

            try
            {
                _thread = new Thread(Loop);
                _thread.Start();
            }
            catch
            {
                throw;
            }
        }
        //----------------------------------------------------------------------------------------
        public void Close()
        {
            if (_thread != null)
            {
                try
                {
                    _stop = true;
                    // Polls every 30 ms until _stopped is set or the deadline passes, so about 34
                    // checks at most for 1000 ms. If the worker has not finished, Close carries on
                    // anyway.
                    DateTime finishTime = DateTime.Now.AddMilliseconds(_maxThreadClosingTime);
                    while (DateTime.Now < finishTime)
                    {
                        if (_stopped)
                            break;
                        Thread.Sleep(30);
                    }
                }
                catch (ThreadAbortException)
                {
                    Thread.ResetAbort();
                }
                finally
                {
                    // With _thread cleared, the worker's ReferenceEquals check fails, so a worker
                    // still running after the timeout leaves its loop on its next pass.
                    _thread = null;
                }
            }
            // Flags and queue are reset in every case, and events still queued at Close are
            // discarded unwritten.
            _stop = false;
            _stopped = false;
            lock (_eventsQueue)
            {
                _eventsQueue.Clear();
            }
        }
        //----------------------------------------------------------------------------------------
        public void AddEvent(ArchiveEvent archiveEvent)
        { 
            try
            {
                lock (_eventsQueue)
                {
                    // Same lock as the worker's Dequeue and re-Enqueue, so producers and the
                    // worker never change the Queue at the same time.
                    _eventsQueue.Enqueue(archiveEvent);
                }
            }
            catch
            {
                throw;
            }
        }
        //----------------------------------------------------------------------------------------
        void Loop()
        {
            // The loop runs while this thread is still the current one, so Close or a later
            // Open ends it; the usual exit is the _stop check below.
            while (ReferenceEquals(_thread, Thread.CurrentThread))
            {
                // Count is read without the lock only as a quick check; the Dequeue itself is
                // locked.
                if (_eventsQueue.Count > 0)
                {
                    ArchiveEvent ev = null;
                    string filename = string.Empty;

                    try
                    {
                        lock (_eventsQueue)
                        {
                            ev = _eventsQueue.Dequeue();
                        }


                        if (ev != null)
                        {
                            // For an application file dir\name.ext and an event in year Y, month
                            // M, this builds dir\name.YYYY-MM.hitevents, with the month padded to
                            // two digits, so 7 becomes 07.
                            filename = Path.GetDirectoryName(_application.FileName) +
                                       Path.DirectorySeparatorChar +
                                       Path.GetFileNameWithoutExtension(_application.FileName) + "." +
                                       ev.DateTime.Year.ToString("0000") + "-" +
                                       ev.DateTime.Month.ToString("00") +
                                       ".hitevents";

                            // true opens the file for appending. The file is opened and closed for
                            // each event, so every event adds one line.
                            var streamWriter = new StreamWriter(filename, true, Encoding.UTF8);

                            streamWriter.WriteLine(ev.ToCSVString());

                            streamWriter.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ev != null)
                        {
                            lock (_eventsQueue)
                            {
                                // A failed event goes to the tail and is retried after events
                                // queued later, so lines can reach the file out of order.
                                _eventsQueue.Enqueue(ev);
                            }
                        }
                        if (OnException != null)
                            OnException(this, ex, filename);
                        // Pauses before retrying so that a lasting error does not spin the loop.
                        Thread.Sleep(150);
                    }
                }

                // Checked after each event, so Close ends the loop after at most one more write.
                // Events left in the queue are cleared by Close.
                if (_stop)
                    break;

                // Sleeps only when idle, so a backlog is drained without delay.
                if (_eventsQueue.Count == 0)
                    Thread.Sleep(150);
            }
            // Tells the polling in Close that the worker has finished.
            _stopped = true;
        }
    }
}

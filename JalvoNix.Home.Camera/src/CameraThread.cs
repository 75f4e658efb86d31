/*
 * Runs one background loop per camera that answers image requests raised by events. In continuous
 * mode the loop fetches a frame about once a second into a rolling cache. When a request falls
 * due, it is answered with the cached frame whose request time lies closest to the wanted moment.
 * Otherwise the loop fetches a fresh frame when a request falls due. InserEvent queues requests
 * from other threads under a lock on the request list, and images leave through the CameraEvent
 * handler. Open starts the loop thread; Close sets a stop flag, waits for the loop to report its
 * end, then aborts the thread if it has not.
 */
using System;
using System.Collections.Generic;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using System.Threading;
using RALLARIO.LogFile;
using System.Drawing;
using System.Drawing.Imaging;

namespace JalvoNix.Home.Camera
{
    public class CameraThread
    {
        private JalvoNix.Home.BaseClasses.Camera _camera;
        /// <summary>
        /// Taken from the camera's ContinuousShooting setting in the constructor; true means frames
        /// are prefetched into _cache.
        /// </summary>
        private bool _cached = true;
        private List<CachedImage> _cache = new List<CachedImage>();
        /// <summary>
        /// Earliest moment the next cache fetch may start; moved forward by _cacheRequestDelay
        /// after each successful fetch.
        /// </summary>
        private DateTime _nextCacheRequest = DateTime.Now;
        /// <summary>
        /// Counted from the end of one fetch, so the real period is this delay plus the fetch time.
        /// </summary>
        private int _cacheRequestDelay = 1000;
        /// <summary>
        /// Min and max start at opposite limits so the first cached image sets both.
        /// </summary>
        private double _minCacheResponse = double.MaxValue;
        private double _maxCacheResponse = double.MinValue;
        /// <summary>
        /// When the cache grows past this count, the oldest images are dropped first.
        /// </summary>
        private int _maxCacheLength = 20;
        private List<ImageRequest> _requests = new List<ImageRequest>();
        /// <summary>
        /// Mean response time in ms over the cached images, used to hold back due requests in
        /// cached mode.
        /// </summary>
        private double _avg = 0;
        private int _workingThreadCloseMaxWaitTime = 1500; // ms
        private double _cacheLostImages = 0;
        private LogFile _logFile = null;
        /// <summary>
        /// In cached mode this also limits, as 15 × 1000 ms, how far the nearest cached frame may
        /// lie from the wanted moment.
        /// </summary>
        private int _offlineRequestTimeout = 15; // offline shooting timeout in sec
        
        public event CameraEventHandler CameraEvent = null;

        private Thread _workingThread = null;
        /// <summary>
        /// Set by Close and read by the loop at the end of each pass.
        /// </summary>
        private bool _close = false;
        /// <summary>
        /// Set by the loop after it leaves; it starts true so a thread that was never opened reads
        /// as closed.
        /// </summary>
        private bool _closed = true;

        public JalvoNix.Home.BaseClasses.Camera Camera
        {
            get { return _camera; }
        }

        public bool Cached
        {
            get { return _cached; }
        }

        public DateTime NextCacheRequest
        {
            get { return _nextCacheRequest; }
        }
        
        public double AverageResponseTime
        {
            get { return _avg; }
        }

        public CameraThread(JalvoNix.Home.BaseClasses.Camera camera, LogFile logFile)
        {
            _camera = camera;
            _logFile = logFile;
            // The shooting mode is fixed here and not read again later.
            _cached = _camera.ContinuousShooting;
            
        }

        public void Open()
        {
            // Both flags are reset before the thread starts so the loop does not see a stop left
            // over from an earlier Close.
            _close = false;
            _closed = false;
            _logFile.Add(new LogItem(EventLevel.Event, this, "Opening - " + _camera.ToString() + ", shooting method: " + (_cached ? "continuous" : "on request")));
            _workingThread = new Thread(Loop);
            _workingThread.Name = "CameraWorkingThread";
            _workingThread.Start();
            _logFile.Add(new LogItem(EventLevel.Event, this, "Opened - " + _camera.ToString()));
        }

        public void Close()
        {
            _logFile.Add(new LogItem(EventLevel.Event, this, "Closing - " + _camera.ToString()));
            _close = true;
            _close = true;
            // Waits 1.5 s by default; if the camera's request timeout is above 2000 ms, it waits
            // that timeout plus 500 ms so a running fetch can finish, e.g. 3000 ms gives 3500 ms.
            int waitTime = _workingThreadCloseMaxWaitTime;
            if (_workingThreadCloseMaxWaitTime < _camera.RequestTimeout - 500)
            {
                waitTime = _camera.RequestTimeout + 500;
            }
            DateTime dt = DateTime.Now.AddMilliseconds(waitTime);
            // Polls every 30 ms and leaves early once the loop has set _closed.
            while (DateTime.Now < dt)
            {
                Thread.Sleep(30);
                if (_closed)
                {
                    break;
                }
            }
            // If the loop is still running after the wait, the thread is aborted and any exception
            // from that is swallowed.
            if (!_closed)
            {
                try
                {
                    if (_workingThread != null)
                    {
                        _workingThread.Abort();
                    }
                    _workingThread = null;
                }
                catch (Exception)
                {
                    //do nothing
                }
            }
            _logFile.Add(new LogItem(EventLevel.Event, this, "Closed - " + _camera.ToString()));
        }

        public void Loop()
        {
            
            // Each pass may refresh the cache, then serves due requests, then checks the stop flag
            // and sleeps 50 ms; the loop ends through the _close check.
            while (_workingThread.IsAlive)
            {
                if (_cached)
                {
                    try
                    {
                        // The 50 ms sleep sets how finely this fetch time is polled.
                        if (DateTime.Now > _nextCacheRequest)
                        {
                            // Creating the CachedImage stamps Request before GetImage runs, and
                            // assigning Image stamps Response, so the fetch duration is recorded.
                            CachedImage ci = new CachedImage();
                            ci.Image = _camera.GetImage();
                            _nextCacheRequest = DateTime.Now.AddMilliseconds(_cacheRequestDelay);
                            // Statistics are recomputed over the whole cache after each add. Min
                            // and max keep extremes over every image cached so far. _avg is taken
                            // before trimming, so it can include one image beyond the limit.
                            lock (_cache)
                            {
                                _cache.Add(ci);
                                double sum = 0;
                                foreach (CachedImage c in _cache)
                                {
                                    sum += c.ResponseTimeMs;
                                    if (_minCacheResponse > c.ResponseTimeMs)
                                    {
                                        _minCacheResponse = c.ResponseTimeMs;
                                    }
                                    if (_maxCacheResponse < c.ResponseTimeMs)
                                    {
                                        _maxCacheResponse = c.ResponseTimeMs;
                                    }
                                }
                                _avg = sum / _cache.Count;
                                while (_cache.Count > _maxCacheLength)
                                {
                                    _cache.RemoveAt(0);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed fetch leaves _nextCacheRequest unchanged, so the next pass,
                        // about 50 ms later, tries again.
                        _cacheLostImages++;
                        _logFile.Add(new LogItem(EventLevel.Error, this, "Exception  - " + _camera.ToString() + ": " + ex.GetType().ToString() + "\r\n" + "* message:\r\n" + ex.Message + "\r\n" + "* stack trace:\r\n" + ex.StackTrace));
                    }
                }

                ImageRequest ir = null;
                DateTime now = DateTime.Now;
                if (_cached)
                {
                    // In cached mode a request is served only after its due time is two average
                    // fetch times in the past, so frames fetched after the wanted moment can
                    // already be cached. For example, with avg 400 ms, a request due at
                    // 10:00:00.000 is taken from 10:00:00.800 on.
                    now = now.AddMilliseconds(-2 * _avg);
                }
                lock (_requests)
                {
                    for (int i = 0; i < _requests.Count; i++)
                    {
                        ImageRequest tmp = _requests[i];
                        // Requests whose due time has not yet arrived stay in the list for later
                        // passes.
                        if (tmp.GetDateTime <= now)
                        {
                            ir = tmp;
                            _requests.Remove(tmp);
                            if (ir != null)
                            {
                                try
                                {
                                    if (_cached)
                                    {
                                        // Signed gap from each cached frame's request time to the
                                        // wanted moment; positive means the frame was requested
                                        // earlier.
                                        double[] d = new double[_cache.Count];
                                        string srt = _camera.ToString() + " - delta: ";
                                        for (int j = 0; j < _cache.Count; j++)
                                        {
                                            d[j] = (ir.GetDateTime - _cache[j].Request).TotalMilliseconds;
                                            srt += j.ToString("00") + "=" + d[j].ToString("F0") + ", ";
                                        }
                                        // Picks the smallest absolute gap; on a tie the lower
                                        // index, the older frame, wins. With an empty cache min
                                        // stays MaxValue, so the request is logged as timed out
                                        // when a handler is attached.
                                        double min = Double.MaxValue;
                                        int pos = 0;
                                        for (int j = 0; j < _cache.Count; j++)
                                        {
                                            if (min > Math.Abs(d[j]))
                                            {
                                                min = Math.Abs(d[j]);
                                                pos = j;
                                            }
                                        }
                                        if (CameraEvent != null)
                                        {
                                            // For example, a nearest gap of 700 ms is delivered,
                                            // while one of 20000 ms is logged as timed out.
                                            if (min < _offlineRequestTimeout * 1000)
                                            {
                                                CameraEventArgs e = new CameraEventArgs();
                                                e.EventId = ir.Event.Id;
                                                e.RuleId = ir.Rule.Id;
                                                e.Bitmap = _cache[pos].Image;
                                                e.DateTime = _cache[pos].Request;
                                                e.CameraName = _camera.Name;
                                                CameraEvent(this, e);
                                                // -d[pos] is positive when the chosen frame was
                                                // requested after the wanted moment.
                                                _logFile.Add(new LogItem(EventLevel.Event, this, "Cached image - " + _camera.ToString() + ", dt = " + (-d[pos]).ToString("F0") + "ms, response statistics = (avg: " + _avg.ToString("F0") + "ms, min: " + _minCacheResponse.ToString("F0") + "ms, max: " + _maxCacheResponse.ToString("F0") + "ms)"));
                                            }
                                            else
                                            {
                                                _logFile.Add(new LogItem(EventLevel.Error, this, "Request timed out - " + _camera.ToString() + ": " + ir.ToString()));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DateTime dt = ir.GetDateTime;
                                        // Without a cache, a request more than 15 s past due is
                                        // logged without fetching; otherwise a fresh image is
                                        // fetched now.
                                        if (dt.AddSeconds(_offlineRequestTimeout) < now)
                                        {
                                            _logFile.Add(new LogItem(EventLevel.Error, this, "Request timed out - " + _camera.ToString() + ": " + ir.ToString()));
                                            _requests.Remove(tmp);
                                            i--;
                                        }
                                        else
                                        {
                                            // The fetch runs even when no handler is attached, and
                                            // the bitmap is then dropped.
                                            Bitmap b = _camera.GetImage();
                                            if (CameraEvent != null)
                                            {
                                                CameraEventArgs e = new CameraEventArgs();
                                                e.EventId = ir.Event.Id;
                                                e.RuleId = ir.Rule.Id;
                                                e.Bitmap = b;
                                                e.CameraName = _camera.Name;
                                                CameraEvent(this, e);
                                                _logFile.Add(new LogItem(EventLevel.Event, this, "Requested image - " + _camera.ToString() + ", dt = " + (e.DateTime - ir.GetDateTime).TotalMilliseconds.ToString() + " ms"));
                                            }
                                            b = null;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _logFile.Add(new LogItem(EventLevel.Error, this, "Exception  - " + _camera.ToString() + ": " + ex.GetType().ToString() + "\r\n" + "* message:\r\n" + ex.Message + "\r\n" + "* stack trace:\r\n" + ex.StackTrace));
                                }
                            }
                        }
                    }
                }
                // The flag is checked after pending requests are handled, so work started in this
                // pass finishes before the loop exits.
                if (_close)
                {
                    break;
                }
                Thread.Sleep(50);
            }
            // Tells Close that the loop has ended.
            _closed = true;
        }

        /// <summary>
        /// Can be called from any thread; the loop serves the request once the due time set in
        /// ImageRequest is reached.
        /// </summary>
        public void InserEvent(JalvoNix.Home.BaseClasses.Event ev, JalvoNix.Home.BaseClasses.CameraRule rule)
        {
            lock (_requests)
            {
                _requests.Add(new ImageRequest(rule, ev));
            }
        }
    }
}

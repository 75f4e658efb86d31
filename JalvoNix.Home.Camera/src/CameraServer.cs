/*
 * Loads cameras and their rules from the database service and starts a CameraThread for each
 * camera that has at least one rule. Every event those threads raise is saved to the database,
 * then passed to subscribers of CameraEvent. Open must run before InsertEvent, because it builds
 * the camera and rule lists that InsertEvent searches. InsertEvent matches incoming module events
 * against the combined rules and hands each match to the thread of that rule's camera. Close
 * detaches and closes the threads, then clears the lists and the log.
 */
using System;
using System.Collections.Generic;
using RALLARIO.LogFile;

using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using System.Net;
using System.Reflection;

namespace JalvoNix.Home.Camera
{
    public class CameraServer
    {
        private IDatabaseServices _database;            // database services
        private List<CameraThread> _cameras;            // kamery
        /// <summary>
        /// Set when creating the log file fails, which makes Open return before any camera is
        /// started.
        /// </summary>
        private bool _fatalError;                       // fatal error
        /// <summary>
        /// Rules from all cameras, kept in one flat list.
        /// </summary>
        private List<CameraRule> _rules;                // pravidla

        /// <summary>
        /// log file
        /// </summary>
        private LogFile _logFile;

        /// <summary>
        /// Camera list
        /// </summary>
        public List<CameraThread> CameraThreads { get { return _cameras; } }

        /// <summary>
        /// Event
        /// </summary>
        public event CameraEventHandler CameraEvent;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="database">database services</param>
        public CameraServer(IDatabaseServices database)
        {
            _database = database;
        }

        /// <summary>
        /// Open camera manager
        /// </summary>
        public void Open(int keepLogFiles)
        {
            _cameras = new List<CameraThread>();
            _rules = new List<CameraRule>();
            _fatalError = false;

            try
            {
                _logFile = new LogFile(Assembly.GetExecutingAssembly().GetName().Name, string.Empty);
                _logFile.DeleteFiles = keepLogFiles;
            }
            catch (Exception e)
            {
                _fatalError = true;
                // Holds an instance only if the LogFile constructor succeeded or a previous Open
                // left one, so a constructor failure on the first Open goes unlogged.
                if (_logFile != null)
                    _logFile.Add(new LogItem(EventLevel.ERROR, this, e.Message));
            }

            if (_fatalError)
                return;

            // for each camera                
            foreach (JalvoNix.Home.BaseClasses.Camera cText in _database.GetCameras())
            {
                List<CameraRule> ruleList = _database.GetRules(cText);
                // A camera without rules gets no thread, only an info entry in the log.
                if (ruleList.Count > 0)
                {
                    CameraThread ct = new CameraThread(cText, _logFile);

                    foreach (CameraRule rule in ruleList)
                    {
                        _rules.Add(rule);
                        _logFile.Add(new LogItem(EventLevel.INFO, this, "Rule added - " + rule.ToString()));
                    }

                    _cameras.Add(ct);
                }
                else
                    _logFile.Add(new LogItem(EventLevel.INFO, this, cText.ToString() + " - no rules found."));
            }

            if (_cameras.Count > 0)
            {
                // Process-wide HTTP connection limit of one per camera thread plus two; for
                // example, 3 threads give a limit of 5.
                ServicePointManager.DefaultConnectionLimit = _cameras.Count + 2;
                _logFile.Add(new LogItem(EventLevel.INFO, this, string.Format("Active threads = {0}", _cameras.Count.ToString())));
            }
            else
                _logFile.Add(new LogItem(EventLevel.INFO, this, "No active threads found"));

            foreach (CameraThread ct in _cameras)
            {
                // Subscribing before ct.Open() lets events raised as soon as the thread opens
                // reach ct_CameraEvent.
                ct.CameraEvent += new CameraEventHandler(ct_CameraEvent);
                ct.Open();
            }
        }

        /// <summary>
        /// One event fro any camera
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CameraEventArgs</param>
        private void ct_CameraEvent(object sender, CameraEventArgs e)
        {
            // Saving comes first, so if Save throws, subscribers are not notified.
            _database.Save(e);

            if (CameraEvent != null)
                CameraEvent(this, e);
        }


        /// <summary>
        /// Close
        /// </summary>
        public void Close()
        {
            if (_cameras != null)
                foreach (CameraThread ct in _cameras)
                {
                    // Detached before closing, so the closed thread no longer calls back into this
                    // server.
                    ct.CameraEvent -= ct_CameraEvent;
                    ct.Close();
                }

            _cameras = null;
            _rules = null;

            try
            {
                if (_logFile != null)
                    _logFile.Close();
            }
            finally
            {
                // In finally, so the reference is cleared even when closing the log throws.
                _logFile = null;
            }
        }

        public void InsertEvent(Event ev)
        {
            foreach (CameraRule cr in _rules)
            {
                // A rule matches on module id and on its EventType cast to int equalling
                // EventCode. One event can reach several threads, and a camera with two matching
                // rules receives it twice.
                if (cr.IdModule == ev.IdModule && (int)cr.EventType == ev.EventCode)
                    foreach (CameraThread ct in _cameras)
                        if (ct.Camera.Id == cr.IdCamera)
                            ct.InserEvent(ev, cr);
            }
        }
    }
}

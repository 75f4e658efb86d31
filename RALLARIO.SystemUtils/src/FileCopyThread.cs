/*
 * Copies a file on a new thread and reports the result through callbacks instead of a return value
 * or thrown exception. Copy builds an instance holding both paths and handlers, then starts its
 * thread, which runs CopyFile. CopyFile overwrites any existing destination and calls either the
 * finished or the failed handler.
 */
using System;
using System.Threading;
using System.IO;

namespace RALLARIO.SystemUtils
{
    public class FileCopyThread
    {
        private EventHandler _copyFinished;
        private ExceptionEventHandler _copyFailed;
        private string _sourceFileName = string.Empty;
        private string _destinationFileName = string.Empty;
        private Thread _copyThread;

        /// <summary>
        /// Private, so instances come only from Copy, which starts the thread right away.
        /// </summary>
        private FileCopyThread(string sourceFileName, string targetFileName, EventHandler copyFinished, ExceptionEventHandler copyFailed)
        {
            _sourceFileName = sourceFileName;
            _destinationFileName = targetFileName;
            _copyFinished = copyFinished;
            _copyFailed = copyFailed;
            _copyThread = new Thread(CopyFile);
        }

        private void CopyFile()
        {
            Exception exc = null;
            try
            {
                File.Copy(_sourceFileName, _destinationFileName, true);
            }
            catch (Exception x)
            {
                exc = x;
            }

            // Handlers run on the copy thread, outside the try block, so their own exceptions go
            // uncaught here.
            if (exc == null)
            {
                if (_copyFinished != null)
                    _copyFinished(this, EventArgs.Empty);
            }
            else
            {
                if (_copyFailed != null)
                    _copyFailed(this, exc);
            }
        }

        public static void Copy(string sourcePath, string destinationPath, EventHandler copyFinished, ExceptionEventHandler copyFailed)
        {
            new FileCopyThread(sourcePath, destinationPath, copyFinished, copyFailed)._copyThread.Start();
        }
    }

}

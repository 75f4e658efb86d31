/*
 * Queues log entries in memory and writes them one at a time from a background thread, appending
 * each to a daily per-user file under the common application data folder. Callers add entries
 * through Add, which locks the shared list. The worker thread takes the oldest entry, raises
 * OnLogItem, appends the entry's text, then applies the per-file and whole-directory size limits.
 * When DeleteFiles is positive, it also removes files older than that many days, checking about
 * once a minute. Close sets a stop flag and waits up to MaxClosingTime milliseconds for the worker
 * to empty the queue and exit, aborting it after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace RALLARIO.LogFile
{
	public class LogFile
	{
		private string _instanceName = string.Empty;

		public string InstanceName
		{
			get { return _instanceName; }
		}

		private string _applicationName = string.Empty;

		public string ApplicationName
		{
			get { return _applicationName; }
		}

		private string _logDir = string.Empty;

		public string LogDir
		{
			get
			{
				// The path is built once and cached; each directory level is created if missing.
				// An empty application name falls back to a fixed folder name.
				if (_logDir == string.Empty)
				{
					string dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
					dir += Path.DirectorySeparatorChar + "BRASADEX";
					if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

					if (_applicationName == string.Empty)
						dir += Path.DirectorySeparatorChar + "RALLARIO.LogFile";
					else
						dir += Path.DirectorySeparatorChar + _applicationName;
					if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

					dir += Path.DirectorySeparatorChar + "Log Files";
					if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

					_logDir = dir;
				}
				return _logDir;
			}
		}

		public string LogFileName
		{
			get
			{
				string fileName = string.Empty;
				DateTime dateTime = DateTime.Now;
				// A domain-qualified user name has its backslash turned into a hyphen, so the name
				// stays a single file name component.
				string userName = Environment.UserName.Replace('\\', '-');
				// The date is part of the name, so the first write after midnight starts a new
				// file.
				if (_instanceName != string.Empty)
				{
					fileName = _instanceName + "." + dateTime.Year.ToString("0000") + dateTime.Month.ToString("00") +
						dateTime.Day.ToString("00") + "." + userName + ".log";
				}
				else
				{
					fileName = dateTime.Year.ToString("0000") + dateTime.Month.ToString("00") + dateTime.Day.ToString("00") +
						"." + userName + ".log";
				}
				return fileName;
			}
		}

		public string LogFilePath
		{
			get { return LogDir + Path.DirectorySeparatorChar + LogFileName; }
		}

		/// <summary>
		/// Age limit in whole days; zero or less turns off age-based deletion.
		/// </summary>
		private int _deleteFiles = 0;

		public int DeleteFiles
		{
			get { return _deleteFiles; }
			set { _deleteFiles = value; }
		}

		/// <summary>
		/// Byte limit for the current file before it is renamed; zero or less turns off renaming.
		/// </summary>
		public long MaxFileSize { get; set; }

		/// <summary>
		/// Byte limit for all *.log files in the directory together; zero or less turns it off.
		/// </summary>
		public long MaxFilesSize { get; set; }

		public event LogItemDelegate OnLogItem;

		/// <summary>
		/// Milliseconds Close waits for the worker before aborting it.
		/// </summary>
		public uint MaxClosingTime = 1500;

        private List<LogItem> _logItems = new List<LogItem>();

		/// <summary>
		/// Starts at construction time, so the first loop pass already runs the age cleanup.
		/// </summary>
		private DateTime _nextDeleteFileTime = DateTime.Now;

		public LogFile(string applicationName, string instanceName)
		{
			_applicationName = applicationName;
			_instanceName = instanceName;
			_logThread = new Thread(new ThreadStart(LogThreadLoop));
			_logThread.Name = "APS400LogFileThread";
			_logThread.Start();
            _logItems.Add(new LogItem(EventLevel.Information, this, "Started"));
		}

		public void Add(LogItem item)
		{
			lock (_logItems)
			{
				_logItems.Add(item);
			}
		}

		public void Add(object source, Exception ex)
		{
			// Message and stack trace share one entry; LogItem turns CRLF into " | " so it fits on
			// one line.
			Add(new LogItem(EventLevel.Exception, source, string.Format("{0} | {1}", ex.Message, ex.StackTrace)));
		}

		private Thread _logThread = null;
		private bool _stop = false;
		private bool _stopped = false;

		public void LogThreadLoop()
		{
			while (_logThread.IsAlive)
			{
				// Fetch LogItem
				LogItem logItem = null;
				lock (_logItems)
				{
					if (_logItems.Count > 0)
					{
						// Taking index 0 writes entries in the order they were added.
						logItem = _logItems[0];
						_logItems.Remove(logItem);
					}
				}
				// Write LogItem
				if (logItem != null)
				{
                    StreamWriter logFileWriter = null;
                    Exception exception = null;
                    try
                    {
						// The event fires before the write, so a throwing handler also skips the
						// file write for that entry.
						if (OnLogItem != null) OnLogItem(this, new LogItemEventArgs(logItem));

                        // The file is opened per entry and the path is re-evaluated each time, so
                        // date changes and renames take effect at once.
                        logFileWriter = new StreamWriter(LogFilePath, true, Encoding.Unicode);
                        logFileWriter.WriteLine(logItem.ToString());
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        if (logFileWriter != null) logFileWriter.Close();
                    }

					// Size checks run after the writer is closed so the file can be moved; their
					// notices are queued through Add and written on later passes.
					CheckFileSize();

					CheckFilesSize();

                    if (exception != null)
					{
						try
						{
							// Write failures go only to subscribers as FatalError, not to the
							// file; a throwing handler is ignored.
							if (OnLogItem != null) OnLogItem(this, new LogItemEventArgs(new LogItem(EventLevel.FatalError, this, exception.Message)));
						}
						catch { }
					}
				}
				else
					Thread.Sleep(10);
				// Delete old files
				if (_deleteFiles > 0 && _nextDeleteFileTime < DateTime.Now)
				{
					// Rescheduled before scanning, so a failing scan is also retried only a minute
					// later.
					_nextDeleteFileTime = DateTime.Now.AddMinutes(1.0);	// Check once per minute
					try
					{
						// Delete old files
						foreach (string file in Directory.GetFiles(LogDir))
						{
							// With DeleteFiles 7, a file written 7 days 23 hours ago gives Days 7
							// and is kept, while 8 days is deleted. The check covers every file in
							// the directory, not only .log files.
							if (DateTime.Now.Subtract(File.GetLastWriteTime(file)).Days > _deleteFiles)
							{
								File.Delete(file);
                                _logItems.Add(new LogItem(EventLevel.Information, this, file + " - Deleted"));
							}
						}
					}
					catch (Exception ex)
					{
                        _logItems.Add(new LogItem(EventLevel.Error, this, ex.Message));
					}
				}
				// Check for stop-logging-signal
				if (_stop && _logItems.Count == 0) break;
			}
			// Ends Close's wait loop once the queue has drained after a stop request.
			_stopped = true;
		}

		public void Close()
		{
			DateTime dateTime = DateTime.Now.AddMilliseconds(MaxClosingTime);
			try
			{
				// Send signal to stop logging and wait until logging stopped
				_stop = true;
				// "Stopped" is queued after the flag is set, and the worker exits only on an empty
				// queue, so it is written if the worker finishes before the deadline.
				_logItems.Add(new LogItem(EventLevel.Information, this, "Stopped"));
				while (!_stopped && DateTime.Now < dateTime) Thread.Sleep(5);
				if (_logThread.IsAlive)
					_logThread.Abort();
			}
			catch (ThreadAbortException)
			{
				// Cancels an abort raised on the calling thread so Close returns normally.
				System.Threading.Thread.ResetAbort();
			}
			catch { }
			finally
			{
                // Flags are reset here.
                _logThread = null;
				_stop = false;
				_stopped = false;
			}
		}

		private void CheckFileSize()
		{
			try
			{
				if (MaxFileSize > 0)
				{
					string filePath = LogFilePath;
					FileInfo fileInfo = new FileInfo(filePath);
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileInfo.Name);
					DirectoryInfo directoryInfo = new DirectoryInfo(LogDir);
					// Rotated files are named base.N.log; newest first.
					List<FileInfo> fileInfos = directoryInfo.GetFiles(fileNameWithoutExtension + ".*.log").OrderByDescending(x => x.LastWriteTimeUtc).ToList();
					int fileCount = 0;
					foreach (FileInfo fileInfos2 in fileInfos)
					{
						string[] parts = fileInfos2.Name.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
						int fileIndex = -1;
						// With base.1.log and base.3.log present the highest index is 3, so the
						// next rename uses 4; with none it uses 1.
						if (parts.Length > 1 && int.TryParse(parts[parts.Length - 2], out fileIndex) && fileIndex > fileCount) fileCount = fileIndex;
					}
					fileCount++;
					if (fileInfo.Length > MaxFileSize)
					{
						string fileName = Path.Combine(LogDir, string.Format("{0}.{1}.log", fileNameWithoutExtension, fileCount));
						File.Move(filePath, fileName);
						Add(new LogItem(EventLevel.Information, this, "File \"" + filePath + "\" moved to \"" + fileName + "\"."));
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are queued as Exception entries and written later like any other entry.
				Add(this, ex);
			}
		}

		private void CheckFilesSize()
		{
			try
			{
				if (MaxFilesSize > 0)
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(LogDir);
					List<FileInfo> fileInfos = directoryInfo.GetFiles("*.log").OrderByDescending(x => x.LastWriteTimeUtc).ToList();
					long fileSizesSum = 0;
					// Newest files are kept until their running total reaches the limit, and the
					// file that crosses it is still kept. With a limit of 10 MB and newest sizes
					// 4, 5, 3, 2, the sums are 4, 9, 12, so the 2 MB file is deleted.
					while (fileInfos.Count > 0)
					{
						fileSizesSum += fileInfos[0].Length;
						fileInfos.RemoveAt(0);
						if (fileSizesSum >= MaxFilesSize) break;
					}
					while (fileInfos.Count > 0)
					{
						File.Delete(fileInfos[0].FullName);
                        Add(new LogItem(EventLevel.Information, this, "File \"" + fileInfos[0].FullName + "\" deleted."));
						fileInfos.RemoveAt(0);
					}
				}
			}
			catch (Exception ex)
			{
				Add(this, ex);
			}
		}
    }
}

using System;
using System.Text;
using System.Diagnostics;

namespace RALLARIO.SystemUtils
{
    /// <summary>
    /// Runs a console program without a window, waits for it, and gathers its standard output lines
    /// into sbOutput.
    /// </summary>
    public class Process
    {
        public StringBuilder sbOutput = new StringBuilder();
        public delegate void OutputDataReceiveHandler(object sender, DataReceivedEventArgs data);
        public event OutputDataReceiveHandler OutputDataReceive = null;

        /// <summary>
        /// Runs the console application with the specified parameters.
        /// </summary>
        /// <param name="filename">The FileName of the console app.</param>
        /// <param name="arguments">The process arguments.</param>
        /// <param name="workingDirectory">The working directory.</param>
        /// <returns>The exit code of the app</returns>
        public int Do(string filename, string arguments, string workingDirectory)
        {
            return this.Do(filename, arguments, workingDirectory, false);
        }

        /// <summary>
        /// Runs the console application with the specified parameters.
        /// </summary>
        /// <param name="filename">The FileName of the console app.</param>
        /// <param name="arguments">The process arguments.</param>
        /// <param name="workingDirectory">The working directory.</param>
        /// <param name="showProcessWindow">Whether the process window style is normal instead of hidden.</param>
        /// <returns>The exit code of the app</returns>
        public int Do(string filename, string arguments, string workingDirectory, bool showProcessWindow)
        {
            try
            {
                System.Diagnostics.Process pCmd = new System.Diagnostics.Process();
                pCmd.StartInfo.FileName = filename;
                pCmd.StartInfo.Arguments = arguments;
                pCmd.StartInfo.RedirectStandardOutput = false;
                pCmd.StartInfo.WorkingDirectory = workingDirectory;
                // Redirecting output requires UseShellExecute to be false.
                pCmd.StartInfo.UseShellExecute = false;
                pCmd.StartInfo.CreateNoWindow = true;
                pCmd.StartInfo.WindowStyle = (showProcessWindow) ?
                    ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden;
                pCmd.StartInfo.RedirectStandardOutput = true;

                // The handler must be attached before BeginOutputReadLine starts asynchronous
                // reading.
                pCmd.OutputDataReceived += new DataReceivedEventHandler(pCmd_OutputDataReceived);
                pCmd.Start();
                pCmd.BeginOutputReadLine();
                // Blocks the calling thread until the program exits.
                pCmd.WaitForExit();
                int exitCode = pCmd.ExitCode;
                pCmd.Dispose();
                return exitCode;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Called once for each output line. Lines are appended without line breaks, and empty
        /// lines are neither stored nor forwarded to OutputDataReceive.
        /// </summary>
        void pCmd_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Data))
            {
                this.sbOutput.Append(e.Data);
                if (OutputDataReceive != null)
                    OutputDataReceive(this, e);
            }
        }

        /// <summary>
        /// Holds all non-empty lines received so far, across every Do call on this instance,
        /// because sbOutput is never cleared here.
        /// </summary>
        public string Output
        {
            get { return sbOutput.ToString(); }
        }
    }
}

/*
 * Finds per-user folders under the user's Personal folder the first time each is read, creates any
 * folder that is missing, and keeps each full path in a static field for later calls. The print
 * and report getters build on DefaultDataPath, so reading either one also finds and creates the
 * base folder.
 */
#region

using System;
using System.IO;

#endregion

namespace JalvoNix.Forms
{
    public class Paths
    {
        #region Default Paths

        /// <summary>
        ///     Gets the default location for all configuration files and folders.
        /// </summary>
        private static string _defaultDataPath = String.Empty;

        /// <summary>
        /// An empty string means the path is not found yet; only the matching getter sets it.
        /// </summary>
        private static string _defaultPrintingPath = String.Empty;
        private static string _defaultReportsPath = String.Empty;

        public static string DefaultDataPath
        {
            get
            {
                // Only the first read touches the file system; later reads return the cached
                // string.
                if (_defaultDataPath == String.Empty)
                {
                    var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    if (!Directory.Exists(path + Path.DirectorySeparatorChar + "APS mini Plus.Home"))
                        Directory.CreateDirectory(path + Path.DirectorySeparatorChar + "APS mini Plus.Home");

                    // The stored path ends with a separator; for example, Personal "/home/u" gives
                    // "/home/u/", then the fixed subfolder name and a separator.
                    _defaultDataPath = path + Path.DirectorySeparatorChar + "APS mini Plus.Home" +
                                       Path.DirectorySeparatorChar;
                }

                return _defaultDataPath;
            }
        }

        public static string DefaultPrintingPath
        {
            get
            {
                if (_defaultPrintingPath == String.Empty)
                {
                    // Reading DefaultDataPath here creates the base folder before this child
                    // folder.
                    string printing = DefaultDataPath + Path.DirectorySeparatorChar + "Print";

                    if (!Directory.Exists(printing))
                    {
                        Directory.CreateDirectory(printing);
                    }

                    _defaultPrintingPath = printing;
                }

                return _defaultPrintingPath;
            }
        }

        public static string DefaultReportsPath
        {
            get
            {
                if (_defaultReportsPath == String.Empty)
                {
                    // Follows the print folder's pattern: it builds from the cached base path,
                    // creates the folder once and then caches the path.
                    string reports = DefaultDataPath + Path.DirectorySeparatorChar + "Reports";

                    if (!Directory.Exists(reports))
                    {
                        Directory.CreateDirectory(reports);
                    }

                    _defaultReportsPath = reports;
                }

                return _defaultReportsPath;
            }
        }
        #endregion
    }
}

 using Microsoft.Win32;
 using System.Collections.Generic;
 using System.Runtime.InteropServices;
 using System.Text;

namespace RALLARIO.Winform.Utils
{
    public class FileAssociation
    {
        #region Private Methods
        [DllImport("Kernel32.dll")]
        private static extern uint GetShortPathName(string lpszLongPath, [Out] StringBuilder lpszShortPath, uint cchBuffer);

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ms724425(VS.85).aspx states that in .NET short path format functions 
        /// should be available among the System.IO.* classes. Well, they're not.
        /// </summary>
        /// <param name="longName"></param>
        /// <returns></returns>
        private static string ToShortPathName(string longName)
        {
            // The builder's capacity of 1000 characters is passed as the buffer size, so a short
            // path must fit in that.
            StringBuilder s = new StringBuilder(1000);
            uint iSize = (uint)s.Capacity;
            uint iRetVal = GetShortPathName(longName, s, iSize);
            return s.ToString();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Writes under HKEY_CLASSES_ROOT, so CreateSubKey throws when the process may not create
        /// these keys. progID must not be null, because SetValue with a null value throws before
        /// the check below is reached; an empty progID writes only the extension key.
        /// </summary>
        public static void Associate(string extension, string progID, string description, string icon, string application)
        {
            //Create extension
            RegistryKey k = Registry.ClassesRoot.CreateSubKey(extension);
            k.SetValue("", progID);
            if (progID != null && progID.Length > 0)
            {
                //Create Open Key with (default) file name
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progID))
                {
                    // Description for your file type
                    if (description != null)
                        key.SetValue("", description);
                    // Specify path to the FileType icon, such as "G:\My Source\Apps\Picture0010.bmp"
                    if (icon != null)
                        key.CreateSubKey("DefaultIcon").SetValue("", ToShortPathName(icon));
                    // Specify your File Application path and %1 (which represents the file path when accessing through the Shell)
                    if (application != null)
                        key.CreateSubKey(@"Shell\Open\Command").SetValue("", ToShortPathName(application) + " \"%1\"");
                }
            }
        }

        public static bool IsAssociated(string extension)
        {
            RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(extension, false);
            // Returns true whenever the extension key exists, whatever ProgID it names.
            if (Registry.ClassesRoot.OpenSubKey(extension, false) != null)   //Find by extension
            {
                string[] keyNames = extKey.GetValueNames();
                Dictionary<string, object> valuesDictionary = new Dictionary<string, object>();
                foreach (string keyName in keyNames)
                {
                    valuesDictionary.Add(keyName, extKey.GetValue(keyName));
                }
                return true;
            }
            return false;
        }

        #endregion
    }
}

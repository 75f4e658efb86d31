/*
 * Deletes a fixed list of DLL files from the folder holding the running executable, printing each
 * lookup and deletion result to the console. A failed delete is reported and the loop moves on;
 * the exit code is 1 if any delete threw and 0 otherwise, so missing files do not count as
 * failure.
 */
using System;

namespace JalvoNix.Home.DelSQLCE35Lib
{
    class Program
    {

        static string[] _sqlCELibFileNames = new string[] { "sqlceca35.dll",
                                                            "sqlcecompact35.dll",
                                                            "sqlceer35EN.dll",
                                                            "sqlceme35.dll",
                                                            "sqlceoledb35.dll",
                                                            "sqlceqp35.dll",
                                                            "sqlcese35.dll",
                                                            "System.Data.SqlServerCe.dll"};

        static int Main(string[] args)
        {
            bool success = true;
            // Uses the running assembly's folder rather than the working directory, so launching
            // from elsewhere still targets the files beside the executable.
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            for (int i = 0; i < _sqlCELibFileNames.Length; ++i)
            {
                Console.Write(string.Format("Looking for \"{0}\"... ", _sqlCELibFileNames[i]));
                if (System.IO.File.Exists(path + "\\" + _sqlCELibFileNames[i]))
                {
                    Console.WriteLine(" found.");
                    Console.Write(string.Format("Deleting \"{0}\"... ", _sqlCELibFileNames[i]));
                    try
                    {
                        System.IO.File.Delete(path + "\\" + _sqlCELibFileNames[i]);
                        Console.WriteLine("deleted.");
                    }
                    catch (Exception ex)
                    {
                        // Recording the failure instead of returning lets the remaining files
                        // still be tried.
                        success = false;
                        Console.WriteLine(ex.Message);
                    }
                }
                else
                    Console.WriteLine(" not found.");
            }

            return success ? 0 : 1;
        }
    }
}

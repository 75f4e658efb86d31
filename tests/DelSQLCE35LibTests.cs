/*
 * Copies the library-deleting tool into a fresh temporary folder together with two SQL CE 3.5
 * library files and one other file, then runs it under mono twice. The first run must exit with 0,
 * report the deletion and remove only the two library files; the second must also exit with 0 and
 * delete nothing.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace JalvoNix.Tests
{
    /// <summary>The SQL CE 3.5 libraries lying beside the exe are deleted, nothing else.</summary>
    public class DelSQLCE35LibTests
    {
        static string CopyExe(string dir)
        {
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "JalvoNix.Home.DelSQLCE35Lib.exe");
            string copy = Path.Combine(dir, Path.GetFileName(exe));
            // The copy puts the tool in the temporary folder, so the files "beside the exe" are
            // the test files created there.
            File.Copy(exe, copy);
            return copy;
        }

        static (int code, string output) Run(string exe)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // MONO_IOMAP=all makes Mono match file paths without regard to case, so names
            // differing only in case still find these files.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // Output is read to the end before WaitForExit, so the tool cannot stall on a full
                // output pipe while the test waits for it.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output);
            }
        }

        [Fact]
        public void DeletesTheLibrariesBesideTheExeAndKeepsOtherFiles()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string exe = CopyExe(dir);
            File.WriteAllText(Path.Combine(dir, "sqlceme35.dll"), "x");
            File.WriteAllText(Path.Combine(dir, "System.Data.SqlServerCe.dll"), "x");
            File.WriteAllText(Path.Combine(dir, "other.dll"), "x");

            var (code, output) = Run(exe);

            Assert.Equal(0, code);
            Assert.Contains("Deleting \"sqlceme35.dll\"... deleted.", output);
            Assert.False(File.Exists(Path.Combine(dir, "sqlceme35.dll")));
            Assert.False(File.Exists(Path.Combine(dir, "System.Data.SqlServerCe.dll")));
            Assert.True(File.Exists(Path.Combine(dir, "other.dll")));

            // A second run finds nothing to delete and still succeeds.
            (code, output) = Run(exe);
            Assert.Equal(0, code);
            Assert.DoesNotContain("deleted.", output);
        }
    }
}

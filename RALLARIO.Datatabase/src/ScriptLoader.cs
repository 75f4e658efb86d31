/*
 * Loads a SQL script from disk, either UTF-8 text or a zip archive, and splits it into batches at
 * lowercase go separators. The one-argument LoadScript picks the format from the file extension
 * and delegates to the two-argument overload, which reads the text and splits it. Both readers end
 * the text with a CRLF, so a go on the last line still matches a separator.
 */
namespace RALLARIO.Datatabase
{
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    public class ScriptLoader
    {
        public static string[] LoadScript(string fileName)
        {
            string str = Path.GetExtension(fileName);
            // Compares extensions case-insensitively, so .SQL and .Zs are accepted; anything else
            // throws NotSupportedException naming the extension.
            if (string.Compare(".zs", str, true, CultureInfo.InvariantCulture) == 0)
            {
                return LoadScript(fileName, ScriptFileTypes.ZippedText);
            }
            if (string.Compare(".sql", str, true, CultureInfo.InvariantCulture) == 0)
            {
                return LoadScript(fileName, ScriptFileTypes.RawText);
            }
            throw new NotSupportedException(string.Format("Unknown file type ({0}).", str));
        }

        public static string[] LoadScript(string fileName, ScriptFileTypes scriptFileType)
        {
            string script = string.Empty;
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException();
            }
            switch (scriptFileType)
            {
                case ScriptFileTypes.RawText:
                    script = LoadTxtScript(fileName);
                    break;

                case ScriptFileTypes.ZippedText:
                    script = LoadZippedScript(fileName);
                    break;
            }
            // A separator needs a space, tab or CRLF on both sides and matches only lowercase go.
            // Example: "create table t\r\ngo\r\n" splits into "create table t" and an empty piece,
            // which RemoveEmptyEntries drops.
            return script.Split(new string[] { 
                " go ", " go\r\n", "\r\ngo ", "\r\ngo\r\n", "\tgo ", " go\t", "\tgo\t", "\r\ngo\t", "\tgo\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string LoadTxtScript(string fileName)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                StreamReader reader = new StreamReader(fileName, Encoding.UTF8);
                while (reader.Peek() > -1)
                {
                    // ReadLine strips each line ending, so every line is rejoined with CRLF and
                    // LF-only files still match the separators.
                    builder.Append(reader.ReadLine() + "\r\n");
                }
                reader.Close();
                return builder.ToString();
            }
            catch
            {
                throw;
            }
        }

        private static string LoadZippedScript(string fileName)
        {
            ZipInputStream stream = new ZipInputStream(File.OpenRead(fileName));
            MemoryStream stream2 = new MemoryStream();
            while (stream.GetNextEntry() != null)
            {
                // The text of every archive entry is appended, in archive order, to one stream,
                // 2048 bytes at a time.
                byte[] buffer = new byte[0x800];
                int length = stream.Read(buffer, 0, buffer.Length);
                while (length > 0)
                {
                    stream2.Write(buffer, 0, length);
                    length = stream.Read(buffer, 0, buffer.Length);
                }
            }
            stream.Close();
            // GetBuffer can return more bytes than were written. Those zero bytes decode to '\0',
            // and TrimEnd with a one-element char array (a single '\0') strips them.
            return (Encoding.UTF8.GetString(stream2.GetBuffer()).TrimEnd(new char[1]) + "\r\n");
        }

        public enum ScriptFileTypes
        {
            RawText,
            ZippedText
        }
    }
}

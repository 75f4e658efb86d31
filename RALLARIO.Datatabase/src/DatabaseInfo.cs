/*
 * Static helpers for SQL Server administration: a table of locale ids with display names, queries
 * that list databases and collations, connection string builders and a connection test. Each query
 * method opens its own SqlConnection from the string it is given, reads rows with a SqlDataReader
 * and closes the connection. Calls are therefore independent and share no state beyond the LCID
 * table. Every catch block rethrows unchanged, so failures reach the caller as the exceptions
 * SqlClient raised. The SQL Server string builder emits the same text as
 * ConnectionString.ToString, so its output can be fed to ConnectionString.TryParse.
 */
namespace RALLARIO.Datatabase
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;

    public class DatabaseInfo
    {
        /// <summary>
        /// Pairs a numeric locale id with a display name. Keys are not unique: 0x409 appears twice
        /// with different names, so a first-match search by key returns the entry listed earlier.
        /// Names repeat too, since Chinese (PRC) and Chinese (Taiwan) each sit under two keys, so a
        /// reverse lookup by name also returns the first match. The list is public, static and
        /// mutable, so a change made by any caller is seen by every other user of the class.
        /// </summary>
        public static List<KeyValuePair<int, string>> LCID = new List<KeyValuePair<int, string>> { 
            new KeyValuePair<int, string>(0x436, "Afrikaans"),
            new KeyValuePair<int, string>(0x41c, "Albanian"),
            new KeyValuePair<int, string>(0x1401, "Arabic (Algeria)"),
            new KeyValuePair<int, string>(0x3c01, "Arabic (Bahrain)"),
            new KeyValuePair<int, string>(0xc01, "Arabic (Egypt)"),
            new KeyValuePair<int, string>(0x801, "Arabic (Iraq)"),
            new KeyValuePair<int, string>(0x2c01, "Arabic (Jordan)"),
            new KeyValuePair<int, string>(0x3401, "Arabic (Kuwait)"),
            new KeyValuePair<int, string>(0x3001, "Arabic (Lebanon)"),
            new KeyValuePair<int, string>(0x1001, "Arabic (Libya)"),
            new KeyValuePair<int, string>(0x1801, "Arabic (Morocco)"),
            new KeyValuePair<int, string>(0x2001, "Arabic (Oman)"),
            new KeyValuePair<int, string>(0x4001, "Arabic (Qatar)"),
            new KeyValuePair<int, string>(0x401, "Arabic (Saudi Arabia)"),
            new KeyValuePair<int, string>(0x2801, "Arabic (Syria)"),
            new KeyValuePair<int, string>(0x1c01, "Arabic (Tunisia)"),
            new KeyValuePair<int, string>(0x3801, "Arabic (U.A.E.)"),
            new KeyValuePair<int, string>(0x2401, "Arabic (Yemen)"),
            new KeyValuePair<int, string>(0x42b, "Armenian (Republic of Armenia)"),
            new KeyValuePair<int, string>(0x82c, "Azeri-Cyrillic (Azerbaijan)"),
            new KeyValuePair<int, string>(0x42c, "Azeri-Latin (Azerbaijan)"),
            new KeyValuePair<int, string>(0x42d, "Basque"),
            new KeyValuePair<int, string>(0x423, "Belarusian"),
            new KeyValuePair<int, string>(0x402, "Bulgarian"),
            new KeyValuePair<int, string>(0x403, "Catalan"),
            new KeyValuePair<int, string>(0x20c04, "Chinese (Hong Kong)"),
            new KeyValuePair<int, string>(0xc04, "Chinese (Hong Kong S.A.R.)"),
            new KeyValuePair<int, string>(0x1404, "Chinese (Macau S.A.R.)"),
            new KeyValuePair<int, string>(0x804, "Chinese (PRC)"),
            new KeyValuePair<int, string>(0x20804, "Chinese (PRC)"),
            new KeyValuePair<int, string>(0x1004, "Chinese (Singapore)"),
            new KeyValuePair<int, string>(0x404, "Chinese (Taiwan)"),
            new KeyValuePair<int, string>(0x30404, "Chinese (Taiwan)"),
            new KeyValuePair<int, string>(0x41a, "Croatian"),
            new KeyValuePair<int, string>(0x405, "Czech"),
            new KeyValuePair<int, string>(0x406, "Danish"),
            new KeyValuePair<int, string>(0x465, "Divehi1"),
            new KeyValuePair<int, string>(0x813, "Dutch (Belgium)"),
            new KeyValuePair<int, string>(0x413, "Dutch (Netherlands)"),
            new KeyValuePair<int, string>(0xc09, "English (Australia)"),
            new KeyValuePair<int, string>(0x2809, "English (Belize)"),
            new KeyValuePair<int, string>(0x1009, "English (Canada)"),
            new KeyValuePair<int, string>(0x2409, "English (Caribbean)"),
            new KeyValuePair<int, string>(0x3c09, "English (Hong Kong S.A.R.)"),
            new KeyValuePair<int, string>(0x4009, "English (India)"),
            new KeyValuePair<int, string>(0x3809, "English (Indonesia)"),
            new KeyValuePair<int, string>(0x1809, "English (Ireland)"),
            new KeyValuePair<int, string>(0x2009, "English (Jamaica)"),
            new KeyValuePair<int, string>(0x4409, "English (Malaysia)"),
            new KeyValuePair<int, string>(0x1409, "English (New Zealand)"),
            new KeyValuePair<int, string>(0x3409, "English (Philippines)"),
            new KeyValuePair<int, string>(0x4809, "English (Singapore)"),
            new KeyValuePair<int, string>(0x1c09, "English (South Africa)"),
            new KeyValuePair<int, string>(0x2c09, "English (Trinidad)"),
            new KeyValuePair<int, string>(0x809, "English (United Kingdom)"),
            new KeyValuePair<int, string>(0x409, "English (United States)"),
            new KeyValuePair<int, string>(0x3009, "English (Zimbabwe)"),
            new KeyValuePair<int, string>(0x425, "Estonian"),
            new KeyValuePair<int, string>(0x438, "Faeroese"),
            new KeyValuePair<int, string>(0x429, "Farsi"),
            new KeyValuePair<int, string>(0x40b, "Finnish"),
            new KeyValuePair<int, string>(0x80c, "French (Belgium)"),
            new KeyValuePair<int, string>(0xc0c, "French (Canada)"),
            new KeyValuePair<int, string>(0x40c, "French (France)"),
            new KeyValuePair<int, string>(0x140c, "French (Luxembourg)"),
            new KeyValuePair<int, string>(0x180c, "French (Monaco)"),
            new KeyValuePair<int, string>(0x100c, "French (Switzerland)"),
            new KeyValuePair<int, string>(0x456, "Galician (Spain)"),
            new KeyValuePair<int, string>(0x409, "Galacian (English - U.S.A.)"),
            new KeyValuePair<int, string>(0x437, "Georgian"),
            new KeyValuePair<int, string>(0xc07, "German (Austria)"),
            new KeyValuePair<int, string>(0x407, "German (Germany)"),
            new KeyValuePair<int, string>(0x1407, "German (Liechtenstein)"),
            new KeyValuePair<int, string>(0x1007, "German (Luxembourg)"),
            new KeyValuePair<int, string>(0x10407, "German (Phone Book Sort)"),
            new KeyValuePair<int, string>(0x807, "German (Switzerland)"),
            new KeyValuePair<int, string>(0x408, "Greek"),
            new KeyValuePair<int, string>(0x447, "Gujarati (India)"),
            new KeyValuePair<int, string>(0x40d, "Hebrew"),
            new KeyValuePair<int, string>(0x439, "Hindi"),
            new KeyValuePair<int, string>(0x40e, "Hungarian"),
            new KeyValuePair<int, string>(0x104e, "Hungarian (Technical)"),
            new KeyValuePair<int, string>(0x40f, "Icelandic"),
            new KeyValuePair<int, string>(0x421, "Indonesian"),
            new KeyValuePair<int, string>(0x410, "Italian (Italy)"),
            new KeyValuePair<int, string>(0x810, "Italian (Switzerland)"),
            new KeyValuePair<int, string>(0x411, "Japanese"),
            new KeyValuePair<int, string>(0x10411, "Japanese (Unicode)"),
            new KeyValuePair<int, string>(0x44b, "Kannada (India)"),
            new KeyValuePair<int, string>(0x43f, "Kazakh (Kazakstan)"),
            new KeyValuePair<int, string>(0x457, "Konkani (India)"),
            new KeyValuePair<int, string>(0x412, "Korean (Extended Wansung)"),
            new KeyValuePair<int, string>(0x440, "Kyrgyz-Cyrillic (Republic of Kyrgyztan)"),
            new KeyValuePair<int, string>(0x426, "Latvian"),
            new KeyValuePair<int, string>(0x427, "Lithuanian"),
            new KeyValuePair<int, string>(0x42f, "Macedonian (FYROM)"),
            new KeyValuePair<int, string>(0x83e, "Malay (Brunei Darussalam)"),
            new KeyValuePair<int, string>(0x43e, "Malay (Malaysia)"),
            new KeyValuePair<int, string>(0x44e, "Marathi (India)"),
            new KeyValuePair<int, string>(0x450, "Mongolian-Cyrillic (Mongolia)"),
            new KeyValuePair<int, string>(0x414, "Norwegian (Bokmal)"),
            new KeyValuePair<int, string>(0x814, "Norwegian (Nynorsk)"),
            new KeyValuePair<int, string>(0x415, "Polish"),
            new KeyValuePair<int, string>(0x416, "Portuguese (Brazil)"),
            new KeyValuePair<int, string>(0x816, "Portuguese (Portugal)"),
            new KeyValuePair<int, string>(0x446, "Punjab-Gurmuhki (India)"),
            new KeyValuePair<int, string>(0x418, "Romanian"),
            new KeyValuePair<int, string>(0x419, "Russian"),
            new KeyValuePair<int, string>(0x44f, "Sanskrit (India)"),
            new KeyValuePair<int, string>(0xc1a, "Serbian (Cyrillic)"),
            new KeyValuePair<int, string>(0x81a, "Serbian (Latin)"),
            new KeyValuePair<int, string>(0x41b, "Slovak"),
            new KeyValuePair<int, string>(0x424, "Slovenian"),
            new KeyValuePair<int, string>(0x2c0a, "Spanish (Argentina)"),
            new KeyValuePair<int, string>(0x400a, "Spanish (Bolivia)"),
            new KeyValuePair<int, string>(0x340a, "Spanish (Chile)"),
            new KeyValuePair<int, string>(0x240a, "Spanish (Colombia)"),
            new KeyValuePair<int, string>(0x140a, "Spanish (Costa Rica)"),
            new KeyValuePair<int, string>(0x1c0a, "Spanish (Dominican Republic)"),
            new KeyValuePair<int, string>(0x300a, "Spanish (Ecuador)"),
            new KeyValuePair<int, string>(0x440a, "Spanish (El Salvador)"),
            new KeyValuePair<int, string>(0x100a, "Spanish (Guatemala)"),
            new KeyValuePair<int, string>(0x480a, "Spanish (Honduras)"),
            new KeyValuePair<int, string>(0xc0a, "Spanish (International Sort)"),
            new KeyValuePair<int, string>(0x80a, "Spanish (Mexico)"),
            new KeyValuePair<int, string>(0x4c0a, "Spanish (Nicaragua)"),
            new KeyValuePair<int, string>(0x180a, "Spanish (Panama)"),
            new KeyValuePair<int, string>(0x3c0a, "Spanish (Paraguay)"),
            new KeyValuePair<int, string>(0x280a, "Spanish (Peru)"),
            new KeyValuePair<int, string>(0x500a, "Spanish (Puerto Rico)"),
            new KeyValuePair<int, string>(0x40a, "Spanish (Traditional Sort)"),
            new KeyValuePair<int, string>(0x380a, "Spanish (Uruguay)"),
            new KeyValuePair<int, string>(0x200a, "Spanish (Venezuela)"),
            new KeyValuePair<int, string>(0x441, "Swahili"),
            new KeyValuePair<int, string>(0x41d, "Swedish"),
            new KeyValuePair<int, string>(0x81d, "Swedish (Finland)"),
            new KeyValuePair<int, string>(0x45a, "Syriac (Syria)"),
            new KeyValuePair<int, string>(0x449, "Tamil (India)"),
            new KeyValuePair<int, string>(0x444, "Tatar (Tatarstan)"),
            new KeyValuePair<int, string>(0x44a, "Telugu (India)"),
            new KeyValuePair<int, string>(0x41e, "Thai"),
            new KeyValuePair<int, string>(0x41f, "Turkish"),
            new KeyValuePair<int, string>(0x422, "Ukrainian"),
            new KeyValuePair<int, string>(0x420, "Urdu"),
            new KeyValuePair<int, string>(0x443, "Uzbek (Latin)"),
            new KeyValuePair<int, string>(0x843, "Uzbek-Cyrillic (Republic of Uzbeckistan)"),
            new KeyValuePair<int, string>(0x42a, "Vietnamese")
        };

        /// <summary>
        /// Returns the names of the non-system databases on the server, in the row order sp_helpdb
        /// produces.
        /// </summary>
        public static List<string> GetDatabaseNames(string connectionString)
        {
            List<string> list = new List<string>();
            SqlConnection connection = new SqlConnection(connectionString);
            // The command text is a bare procedure name with the default CommandType of Text. SQL
            // Server runs it as a procedure call because it is the first statement of the batch.
            SqlCommand command = new SqlCommand("sp_helpdb", connection);
            try
            {
                connection.Open();
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Reads the column by name, since sp_helpdb returns several columns per
                    // database.
                    string str = (string) reader["name"];
                    // Drops master, model, msdb and tempdb, ignoring case under the invariant
                    // culture, so "MASTER" is excluded as well. A server holding only these four
                    // yields an empty list.
                    if ((((string.Compare(str, "master", true, CultureInfo.InvariantCulture) != 0) && (string.Compare(str, "model", true, CultureInfo.InvariantCulture) != 0)) && (string.Compare(str, "msdb", true, CultureInfo.InvariantCulture) != 0)) && (string.Compare(str, "tempdb", true, CultureInfo.InvariantCulture) != 0))
                    {
                        list.Add(str);
                    }
                }
                connection.Close();
            }
            catch
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Reads the server-wide default collation name.
        /// </summary>
        public static string GetDefaultServerCollation(string connectionString)
        {
            string str = string.Empty;
            try
            {
                SqlConnection connection = new SqlConnection(connectionString);
                connection.Open();
                // IsNull turns a null property into an empty string, so GetString below never
                // meets a DBNull.
                SqlCommand command = new SqlCommand("select IsNull(serverproperty('collation'),'')", connection);
                SqlDataReader reader = command.ExecuteReader();
                // Read returns false only when the query produced no row, in which case the empty
                // initial value is returned.
                if (reader.Read())
                {
                    str = reader.GetString(0);
                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return str;
        }

        /// <summary>
        /// Lists every collation name the server reports and returns them as an array.
        /// </summary>
        public static string[] GetServerCollations(string connectionString)
        {
            List<string> list = new List<string>();
            try
            {
                SqlConnection connection = new SqlConnection(connectionString);
                connection.Open();
                // The ORDER BY sorts the names on the server, so the loop only copies them and the
                // array comes back already sorted.
                SqlCommand command = new SqlCommand("select Name from fn_helpcollations() order by Name", connection);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    list.Add(reader.GetString(0));
                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            // ToArray copies the list into a new array, so the caller owns the result.
            return list.ToArray();
        }

        /// <summary>
        /// Builds either an integrated-security string or a SQL login string that carries the user
        /// name and password in plain text. Every value is inserted verbatim, with no quoting or
        /// escaping.
        /// </summary>
        public static string SQLServer2005ConnectionString(string serverName, string databaseName, string userName, string password, bool trusted_connection)
        {
            if (trusted_connection)
            {
                // userName and password are ignored here. For example, ("srv", "db", any, any,
                // true) gives "Server=srv;Database=db;Trusted_Connection=True;".
                return string.Format("Server={0};Database={1};Trusted_Connection=True;", serverName, databaseName);
            }
            // For example, ("srv", "db", "u", "p", false) gives
            // "Server=srv;Database=db;Trusted_Connection=False;User Id=u; Password=p".
            return string.Format("Server={0};Database={1};Trusted_Connection=False;User Id={2}; Password={3}", new object[] { serverName, databaseName, userName, password });
        }

        /// <summary>
        /// Formats a file-based connection string, wrapping the path in single quotes; the path is
        /// inserted verbatim.
        /// </summary>
        public static string SQLServerCE35ConnectionString(string databaseFileName)
        {
            return string.Format("Data Source='{0}'; Persist Security Info=False; Max Database Size = 4019;", databaseFileName);
        }

        /// <summary>
        /// Opens and closes one connection to prove the string works. It returns true on success,
        /// and on failure the exception propagates, so the method never returns false.
        /// </summary>
        public static bool TestDatabaseConnection(string connectionString)
        {
            bool flag = false;
            try
            {
                // Clearing every pool first makes Open build a new physical connection instead of
                // handing back an idle pooled one.
                SqlConnection.ClearAllPools();
                SqlConnection connection = new SqlConnection(connectionString);
                connection.Open();
                connection.Close();
                // Reached only when both Open and Close succeeded.
                flag = true;
            }
            catch
            {
                throw;
            }
            return flag;
        }
    }
}

// Part of the SQL Server Compact 3.5 stand-in: turns the few T-SQL forms SQLite lacks into
// SQLite's own (GetDate(), DatePart, IsNull, @@identity, identity_insert, convert, + on text),
// keeps identity columns numbering themselves, and tells which CLR type a result column has
// on the server, so values come back in the types the callers cast to.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class TSqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex IdentityInsert = new Regex(@"\bset\s+identity_insert\s+[\[\]\w\.]+\s+(on|off)\s*;?", Options);
        private static readonly Regex GetDate = new Regex(@"\bGetDate\s*\(\s*\)", Options);
        private static readonly Regex DatePart = new Regex(@"\bDatePart\s*\(\s*(\w+)\s*,\s*([^(),]+?)\s*\)", Options);
        private static readonly Regex IsNull = new Regex(@"\bIsNull\s*\(", Options);
        private static readonly Regex Convert = new Regex(@"\bconvert\s*\(\s*n?(?:var)?char\s*(?:\(\s*(\d+)\s*\))?\s*,\s*([^(),]+?)\s*(?:,\s*(\d+)\s*)?\)", Options);
        private static readonly Regex SelectIdentity = new Regex(@";?\s*\bselect\s+@@identity\b", Options);
        private static readonly Regex InsertInto = new Regex(@"\binsert\s+into\s+\[?(\w+)\]?", Options);
        private static readonly Regex CreateTable = new Regex(@"\bcreate\s+table\s+\[?(\w+)\]?", Options);
        private static readonly Regex TableName = new Regex(@"\b(?:from|join|into|update)\s+\[?(\w+)\]?", Options);
        private static readonly Regex IdentitySpec = new Regex(@"identity\s*(?:\(\s*(-?\d+)\s*,\s*(-?\d+)\s*\))?", Options);

        /// <summary>
        /// The alias the @@identity value is returned under; such a column reads as decimal.
        /// </summary>
        internal const string IdentityAlias = "@@identity";

        public static string Translate(string sql, SqliteConnection connection)
        {
            if (string.IsNullOrEmpty(sql))
                return string.Empty;

            // Literals stay as they are: only the text between them is rewritten.
            List<string> parts = SplitLiterals(sql);
            for (int i = 0; i < parts.Count; i += 2)
            {
                string code = parts[i];
                // Dropping SET IDENTITY_INSERT means an explicit value for an identity column is
                // always accepted here, whereas SQL Server Compact rejects one while identity
                // insert is off.
                code = IdentityInsert.Replace(code, string.Empty);
                code = GetDate.Replace(code, "strftime('%Y-%m-%d %H:%M:%f','now','localtime')");
                code = DatePart.Replace(code, m => string.Format("cast(strftime('{0}', {1}) as int)", DatePartFormat(m.Groups[1].Value), m.Groups[2].Value));
                code = IsNull.Replace(code, "ifnull(");
                code = Convert.Replace(code, ConvertToText);
                // + next to a text literal joins text.
                if (i > 0)
                    code = Regex.Replace(code, @"^\s*\+", " ||");
                // Only a + beside a text literal becomes ||, so + between two text columns stays
                // SQLite addition, where SQL Server Compact would join the two texts.
                if (i + 1 < parts.Count)
                    code = Regex.Replace(code, @"\+\s*$", "|| ");
                parts[i] = code;
            }
            string result = string.Concat(parts.ToArray());

            result = SelectIdentity.Replace(result, m => "; " + IdentitySelect(result.Substring(0, m.Index), connection));
            return result;
        }

        /// <summary>
        /// Even entries are code, odd entries are whole '...' literals.
        /// </summary>
        private static List<string> SplitLiterals(string sql)
        {
            List<string> parts = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inLiteral = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (!inLiteral && c == '\'')
                {
                    parts.Add(current.ToString());
                    current.Length = 0;
                    current.Append(c);
                    inLiteral = true;
                }
                else if (inLiteral && c == '\'')
                {
                    current.Append(c);
                    if (i + 1 < sql.Length && sql[i + 1] == '\'')
                    {
                        current.Append('\'');
                        i++;
                    }
                    else
                    {
                        parts.Add(current.ToString());
                        current.Length = 0;
                        inLiteral = false;
                    }
                }
                else
                    current.Append(c);
            }
            parts.Add(current.ToString());
            return parts;
        }

        private static string DatePartFormat(string part)
        {
            switch (part.ToLowerInvariant())
            {
                case "yyyy": case "yy": case "year": return "%Y";
                case "mm": case "m": case "month": return "%m";
                case "dd": case "d": case "day": return "%d";
                case "hh": case "hour": return "%H";
                case "mi": case "n": case "minute": return "%M";
                case "ss": case "s": case "second": return "%S";
                // Date parts other than these throw here, while SQL Server Compact's DATEPART also
                // accepts parts such as quarter, week or dayofyear.
                default: throw new SqlCeException(string.Format("DatePart \"{0}\" is not supported.", part));
            }
        }

        private static string ConvertToText(Match m)
        {
            string value = m.Groups[2].Value;
            // Style 120 is the only convert style applied; any other style is ignored and the
            // value is simply cast to text, unlike SQL Server Compact, which formats by the style.
            string text = m.Groups[3].Success && m.Groups[3].Value == "120"
                ? string.Format("strftime('%Y-%m-%d %H:%M:%S', {0})", value)
                : string.Format("cast({0} as text)", value);
            if (m.Groups[1].Success)
                text = string.Format("substr({0}, 1, {1})", text, m.Groups[1].Value);
            return text;
        }

        /// <summary>
        /// @@identity is the identity value of the row the batch inserted last.
        /// </summary>
        private static string IdentitySelect(string before, SqliteConnection connection)
        {
            MatchCollection inserts = InsertInto.Matches(before);
            if (inserts.Count > 0)
            {
                string table = inserts[inserts.Count - 1].Groups[1].Value;
                foreach (KeyValuePair<string, string> column in GetColumns(connection, table))
                    if (IdentitySpec.IsMatch(column.Value))
                        return string.Format("select cast([{0}] as numeric) as [{1}] from [{2}] where rowid = last_insert_rowid()", column.Key, IdentityAlias, table);
            }
            return string.Format("select cast(last_insert_rowid() as numeric) as [{0}]", IdentityAlias);
        }

        /// <summary>
        /// Column names and declared types of a table, in table order.
        /// </summary>
        internal static List<KeyValuePair<string, string>> GetColumns(SqliteConnection connection, string table)
        {
            List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
            using (SqliteCommand command = new SqliteCommand(string.Format("PRAGMA table_info([{0}])", table.Replace("]", "]]")), connection))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    columns.Add(new KeyValuePair<string, string>(reader.GetString(1), reader.GetString(2)));
            return columns;
        }

        /// <summary>
        /// An identity column gets its next number (the highest plus the increment, or the seed)
        /// from a trigger when a row is inserted without it.
        /// </summary>
        public static void AfterExecute(string sql, SqliteConnection connection)
        {
            foreach (Match created in CreateTable.Matches(sql))
            {
                string table = created.Groups[1].Value;
                foreach (KeyValuePair<string, string> column in GetColumns(connection, table))
                {
                    Match identity = IdentitySpec.Match(column.Value);
                    if (!identity.Success)
                        continue;
                    long seed = identity.Groups[1].Success ? long.Parse(identity.Groups[1].Value, CultureInfo.InvariantCulture) : 1;
                    long increment = identity.Groups[2].Success ? long.Parse(identity.Groups[2].Value, CultureInfo.InvariantCulture) : 1;
                    // The next number is computed from the current maximum, so after the highest
                    // rows are deleted their numbers are given out again (with seed 100 and
                    // increment 5, deleting the row numbered 105 from 100 and 105 makes the next
                    // insert get 105), while SQL Server Compact's identity does not go back.
                    string trigger = string.Format(CultureInfo.InvariantCulture,
                        "create trigger [{0}_{1}_identity] after insert on [{0}] for each row when new.[{1}] is null " +
                        "begin update [{0}] set [{1}] = (select ifnull(max([{1}]) + {3}, {2}) from [{0}]) where rowid = new.rowid; end",
                        table, column.Key, seed, increment);
                    using (SqliteCommand command = new SqliteCommand(trigger, connection))
                        command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The CLR type a column of this declared type has on the server, or null.
        /// </summary>
        public static Type MapType(string declaredType)
        {
            if (string.IsNullOrEmpty(declaredType))
                return null;
            string t = declaredType.ToLowerInvariant();
            if (t.Contains("bigint")) return typeof(long);
            if (t.Contains("tinyint")) return typeof(byte);
            if (t.Contains("smallint")) return typeof(short);
            if (t.Contains("int")) return typeof(int);
            if (t.Contains("bit")) return typeof(bool);
            if (t.Contains("date") || t.Contains("time")) return typeof(DateTime);
            if (t.Contains("char") || t.Contains("text")) return typeof(string);
            if (t.Contains("image") || t.Contains("binary") || t.Contains("blob")) return typeof(byte[]);
            if (t.Contains("numeric") || t.Contains("decimal") || t.Contains("money")) return typeof(decimal);
            if (t.Contains("float") || t.Contains("double")) return typeof(double);
            if (t.Contains("real")) return typeof(float);
            if (t.Contains("uniqueidentifier")) return typeof(Guid);
            return null;
        }

        /// <summary>
        /// Server types of the result columns that SQLite gives no declared type (expressions):
        /// count() is int, max/min/sum/ifnull of a column have the column's type, cast has its
        /// target type.
        /// </summary>
        public static Type[] ExpressionTypes(string sql, SqliteConnection connection, int fieldCount)
        {
            Type[] types = new Type[fieldCount];
            List<string> items = SelectItems(sql);
            if (items.Count != fieldCount)
                return types;
            Dictionary<string, string> columns = null;
            for (int i = 0; i < fieldCount; i++)
            {
                string item = items[i].Trim();
                Match alias = Regex.Match(item, @"^(.*?)\s+as\s+(\[[^\]]*\]|""[^""]*""|[\w@]+)$", Options | RegexOptions.Singleline);
                if (alias.Success)
                {
                    if (alias.Groups[2].Value.Trim('[', ']', '"') == IdentityAlias)
                    {
                        types[i] = typeof(decimal);
                        continue;
                    }
                    item = alias.Groups[1].Value.Trim();
                }
                if (Regex.IsMatch(item, @"^count\s*\(", Options))
                {
                    types[i] = typeof(int);
                    continue;
                }
                Match cast = Regex.Match(item, @"^cast\s*\(.*\s+as\s+(\w+)\s*(?:\([^)]*\))?\s*\)$", Options | RegexOptions.Singleline);
                if (cast.Success)
                {
                    types[i] = cast.Groups[1].Value.ToLowerInvariant() == "text" ? typeof(string) : MapType(cast.Groups[1].Value);
                    continue;
                }
                Match column = Regex.Match(item, @"^(?:(?:max|min|sum|avg|ifnull)\s*)?\(?\s*([\w\.\[\]]+)\s*(?:[,)].*)?$", Options | RegexOptions.Singleline);
                if (column.Success)
                {
                    if (columns == null)
                        columns = StatementColumns(sql, connection);
                    string name = column.Groups[1].Value;
                    name = name.Substring(name.LastIndexOf('.') + 1).Trim('[', ']').ToLowerInvariant();
                    string declared;
                    if (columns.TryGetValue(name, out declared))
                        types[i] = MapType(declared);
                }
            }
            return types;
        }

        private static Dictionary<string, string> StatementColumns(string sql, SqliteConnection connection)
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            foreach (Match table in TableName.Matches(sql))
                foreach (KeyValuePair<string, string> column in GetColumns(connection, table.Groups[1].Value))
                    if (!columns.ContainsKey(column.Key.ToLowerInvariant()))
                        columns[column.Key.ToLowerInvariant()] = column.Value;
            return columns;
        }

        /// <summary>
        /// The items of the first select list that returns rows, split at top-level commas.
        /// </summary>
        private static List<string> SelectItems(string sql)
        {
            List<string> items = new List<string>();
            Match select = Regex.Match(sql, @"\bselect\s+(?:distinct\s+(?=\w))?", Options);
            if (!select.Success)
                return items;
            int depth = 0;
            int start = select.Index + select.Length;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '[' || c == '"')
                {
                    char end = c == '[' ? ']' : c;
                    i = sql.IndexOf(end, i + 1);
                    if (i < 0)
                        break;
                }
                else if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                else if (depth == 0 && c == ',')
                {
                    items.Add(sql.Substring(start, i - start));
                    start = i + 1;
                }
                else if (depth == 0 && (c == ';' || (IsWordStart(sql, i) && string.Compare(sql, i, "from", 0, 4, StringComparison.OrdinalIgnoreCase) == 0 && (i + 4 == sql.Length || !char.IsLetterOrDigit(sql[i + 4])))))
                {
                    items.Add(sql.Substring(start, i - start));
                    return items;
                }
            }
            items.Add(sql.Substring(start));
            return items;
        }

        private static bool IsWordStart(string s, int i)
        {
            return i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_' || s[i - 1] == '@');
        }

        /// <summary>
        /// A value as the server type gives it.
        /// </summary>
        public static object ToType(object value, Type type)
        {
            if (value == null || value is DBNull || type == null || type.IsInstanceOfType(value))
                return value;
            if (type == typeof(DateTime) && value is string)
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            if (type == typeof(Guid))
                return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            if (type == typeof(byte[]))
                return value is string ? Encoding.UTF8.GetBytes((string)value) : value;
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Generates SQL Server T-SQL scripts for a table and a set of stored procedures from classes
 * implementing ISqlLoadSave, by reflecting over the properties marked with
 * SqlSerializableAttribute. FindSqlColumnsAndTypes turns a sample instance into a map from column
 * name to SQL type, length and attribute, flattening nested ISqlLoadSave properties into prefixed
 * columns, and every script builder calls it with the same databaseVersion. FindPrimaryKeys and
 * FindUniqueConstraints filter that map, and GetTableName supplies the name that prefixes the
 * table, its procedures and its flag column. Each table gets an extra "<table>__Deleted" bit
 * column, which the delete procedure sets and the select procedures filter on, so rows are marked
 * rather than removed. Nothing is stored between calls; each script is returned as text for the
 * caller to run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace RALLARIO.ISqlLoadSave
{
    [AttributeUsage(AttributeTargets.Property)]
    public partial class SqlSerializableAttribute : Attribute
    {
        #region Private members

        /// <summary>
        /// The column is emitted only when this value is less than or equal to the databaseVersion
        /// passed to FindSqlColumnsAndTypes; e.g. 3 drops the column at version 2 and keeps it at
        /// version 3.
        /// </summary>
        private int _minDatabaseVersion;
        /// <summary>
        /// Read by FindPrimaryKeys; the save, delete and select builders need exactly one such
        /// column in the flattened map, while the table builder accepts zero or one.
        /// </summary>
        private bool _isPrimaryKey;
        /// <summary>
        /// Takes effect only together with the primary key flag: it adds identity (1, 1) to the key
        /// column and switches the save procedure to its identity branch and to returning the key.
        /// </summary>
        private bool _isAutoIncrement;
        private bool _allowNullValues;
        /// <summary>
        /// Yields a unique constraint in the table script, but only for a column that is not also
        /// the primary key.
        /// </summary>
        private bool _isUnique;
        private object _readDefaultValue;

        #endregion

        #region Public members

        public int MinDatabaseVersion { get { return _minDatabaseVersion; } }
        public bool IsPrimaryKey { get { return _isPrimaryKey; } }
        public bool IsAutoIncrement { get { return _isAutoIncrement; } }
        public bool AllowNullValues { get { return _allowNullValues; } }
        public bool IsUnique { get { return _isUnique; } }
        public object ReadDefaultValue { get { return _readDefaultValue; } }

        #endregion

        #region Constructor

        /// <summary>
        /// The positional order differs from the field order: readDefaultValue comes before
        /// isUnique. As an attribute constructor argument, readDefaultValue can only receive a
        /// constant, a typeof expression or a one-dimensional array of those.
        /// </summary>
        public SqlSerializableAttribute(int minDatabaseVersion, bool isPrimaryKey, bool isAutoIncrement,
            bool allowNullValues, object readDefaultValue, bool isUnique)
        {
            _minDatabaseVersion = minDatabaseVersion;
            _isPrimaryKey = isPrimaryKey;
            _isAutoIncrement = isAutoIncrement;
            _allowNullValues = allowNullValues;
            _readDefaultValue = readDefaultValue;
            _isUnique = isUnique;
        }

        #endregion
    }

    /// <summary>
    /// Static helpers with no state; each public script method takes a sample instance and a
    /// database version and returns script text that ends in a "go" batch separator.
    /// </summary>
    public class SqlLoadSave
    {
        /// <summary>
        /// Reflects over the public properties of the item's runtime type and returns one entry per
        /// included column, keyed by column name, holding the SQL type, the StringLength maximum (0
        /// when none) and the marking attribute. Properties without SqlSerializableAttribute are
        /// ignored. A nested ISqlLoadSave property contributes its own columns prefixed with
        /// "&lt;property&gt;_", recursively, so Address.Street on an Order becomes "Address_Street"
        /// and one level deeper gives "A_B_C". Duplicate resulting names make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public static Dictionary<string, Tuple<SqlDbType, int, SqlSerializableAttribute>> FindSqlColumnsAndTypes(ISqlLoadSave item, int databaseVersion)
        {
            Dictionary<string, Tuple<SqlDbType, int, SqlSerializableAttribute>> result = new Dictionary<string, Tuple<SqlDbType, int, SqlSerializableAttribute>>();
            foreach (PropertyInfo p in item.GetType().GetProperties())
            {
                string name = p.Name;
                object[] attributes = p.GetCustomAttributes(true);
                // Int is only a starting value; for unmarked properties it stays Int, which keeps
                // the later NVarChar length check from firing for them, and they never reach the
                // result because include stays false.
                SqlDbType sqlType = SqlDbType.Int;
                int length = 0;
                SqlSerializableAttribute attribute = null;
                bool include = false;
                foreach (var attr in attributes)
                {
                    if (attr is SqlSerializableAttribute)
                    {
                        attribute = (SqlSerializableAttribute)attr;
                        // The version test only decides inclusion; the type mapping below still
                        // runs for excluded properties, so an unsupported type throws even when
                        // its MinDatabaseVersion is above databaseVersion.
                        include = (attribute.MinDatabaseVersion <= databaseVersion);
                        if (p.PropertyType == typeof(string))
                        {
                            sqlType = SqlDbType.NVarChar;
                        }
                        else if (p.PropertyType == typeof(Guid))
                        {
                            sqlType = SqlDbType.UniqueIdentifier;
                        }
                        else if (p.PropertyType == typeof(byte))
                        {
                            sqlType = SqlDbType.TinyInt;
                        }
                        else if (p.PropertyType == typeof(int))
                        {
                            sqlType = SqlDbType.Int;
                        }
                        else if (p.PropertyType == typeof(long))
                        {
                            sqlType = SqlDbType.BigInt;
                        }
                        else if (p.PropertyType == typeof(DateTime))
                        {
                            sqlType = SqlDbType.DateTime;
                        }
                        else if (p.PropertyType.GetInterfaces().Contains(typeof(ISqlLoadSave)) == true)
                        {
                            // The nested value supplies the instance for the recursive reflection;
                            // when it is null a new instance is made through the parameterless
                            // constructor, which must exist or Activator.CreateInstance throws.
                            // This happens even when the version excludes the property.
                            ISqlLoadSave inner = (ISqlLoadSave)p.GetValue(item, null);
                            if (inner == null)
                            {
                                inner = (ISqlLoadSave)Activator.CreateInstance(p.PropertyType, null, null);
                            }
                            // The nested entries keep each inner attribute, including
                            // IsPrimaryKey, so a key inside a nested class also counts as a
                            // primary key of the outer table.
                            if (include == true)
                            foreach (var innerItem in FindSqlColumnsAndTypes(inner, databaseVersion))
                            {
                                result.Add(string.Format("{0}_{1}", name, innerItem.Key), innerItem.Value);
                            }
                            // Cleared so the nested property itself is not added as a column; only
                            // its flattened children appear.
                            include = false;
                        }
                        else
                        {
                            // Every other property type, such as bool, decimal, an enum or a
                            // nullable int, is rejected here rather than skipped.
                            throw new Exception(string.Format("Type \"{0}\" is not recognized by SqlLoadSave.", p.PropertyType.Name));
                        }
                    }
                    // Matched independently of attribute order, so StringLength can come before or
                    // after SqlSerializable; the length is checked only after the loop.
                    if (attr is System.ComponentModel.DataAnnotations.StringLengthAttribute)
                    {
                        length = ((System.ComponentModel.DataAnnotations.StringLengthAttribute)attr).MaximumLength;
                    }
                }
                // A marked string needs a non-zero maximum because the scripts render it as
                // NVarChar(n); this check runs even when the version excludes the property.
                if (sqlType == SqlDbType.NVarChar && length == 0)
                {
                    throw new Exception(string.Format("Property \"{0}\" has not \"StringLength\" attribute defined.", name));
                }
                // Nested ISqlLoadSave properties have include forced to false above, so only
                // scalar columns are added here.
                if (include == true)
                {
                    result.Add(name, new Tuple<SqlDbType, int, SqlSerializableAttribute>(sqlType, length, attribute));
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps only the columns whose attribute marks a primary key and drops the length; in each
        /// result Item1 is the SQL type and Item2 the attribute. Callers count the entries to
        /// enforce the single-key rule.
        /// </summary>
        public static Dictionary<string, Tuple<SqlDbType, SqlSerializableAttribute>> FindPrimaryKeys(Dictionary<string, Tuple<SqlDbType, int, SqlSerializableAttribute>> columns)
        {
            Dictionary<string, Tuple<SqlDbType, SqlSerializableAttribute>> result =
                new Dictionary<string, Tuple<SqlDbType, SqlSerializableAttribute>>();
            foreach (var i in columns)
            {
                if (i.Value.Item3.IsPrimaryKey == true)
                {
                    result.Add(i.Key, new Tuple<SqlDbType, SqlSerializableAttribute>(i.Value.Item1, i.Value.Item3));
                }
            }
            return result;
        }

        /// <summary>
        /// Same shape as FindPrimaryKeys, but selects unique columns that are not keys, since the
        /// key already gets its own primary key constraint.
        /// </summary>
        public static Dictionary<string, Tuple<SqlDbType, SqlSerializableAttribute>> FindUniqueConstraints(Dictionary<string, Tuple<SqlDbType, int, SqlSerializableAttribute>> columns)
        {
            Dictionary<string, Tuple<SqlDbType, SqlSerializableAttribute>> result =
                new Dictionary<string, Tuple<SqlDbType, SqlSerializableAttribute>>();
            foreach (var i in columns)
            {
                if (i.Value.Item3.IsUnique == true && i.Value.Item3.IsPrimaryKey == false)
                {
                    result.Add(i.Key, new Tuple<SqlDbType, SqlSerializableAttribute>(i.Value.Item1, i.Value.Item3));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the name from the full type name with each dot replaced: Shop.Model.Order becomes
        /// Shop_Model_Order. Only dots are replaced, so other characters of FullName, such as the
        /// '+' of a nested class, stay in the name.
        /// </summary>
        public static string GetTableName(ISqlLoadSave item)
        {
            return item.GetType().FullName.Replace('.', '_');
        }

        /// <summary>
        /// Produces a create table statement: one line per column in the dictionary's enumeration
        /// order, then the flag column, then the key and unique constraints. Zero primary keys is
        /// accepted here and simply omits the key constraint; two or more throw.
        /// </summary>
        public static string CreateTableScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                Type type = item.GetType();
                StringBuilder script = new StringBuilder();
                script.AppendLine(string.Format("create table [dbo].[{0}]", GetTableName(item)));
                script.AppendLine("(");
                // Columns, keys and unique constraints all derive from this one map, so they
                // describe the same version.
                var columns = FindSqlColumnsAndTypes(item, databaseVersion);
                var primaryKeys = FindPrimaryKeys(columns);
                var uniqueConstraints = FindUniqueConstraints(columns);
                int i = 0;
                // The first line gets a leading space and later lines a leading comma, so the list
                // never ends in a comma; e.g. a string Name with StringLength(50) as the second
                // column gives "\t,[Name] NVarChar(50)". The SqlDbType enum name is written
                // directly as the SQL type.
                foreach (var item_ in columns)
                {
                    script.AppendLine(string.Format("\t{0}[{1}] {2}{3}",
                        i == 0 ? " " : ",",
                        item_.Key,
                        item_.Value.Item1 == SqlDbType.NVarChar ? string.Format("{0}({1})", item_.Value.Item1, item_.Value.Item2) : item_.Value.Item1.ToString(),
                        item_.Value.Item3.IsPrimaryKey && item_.Value.Item3.IsAutoIncrement ? " identity (1, 1)" : ""));
                    i++;
                }
                // Added to every table but absent from the column map, so the save procedure never
                // writes it and no select procedure returns it; only the delete and filtered
                // select procedures refer to it.
                script.AppendLine(string.Format("\t{0}[{1}__Deleted] {2} not null default 0",
                    i == 0 ? " " : ",",
                    GetTableName(item),
                    SqlDbType.Bit.ToString()));
                if (primaryKeys.Count == 1)
                {
                    // A clustered key constraint named pk_<table>_<column>, e.g.
                    // pk_Shop_Model_Order_Id.
                    script.AppendLine(string.Format("\t,constraint [pk_{1}_{0}] primary key clustered ([{0}])", primaryKeys.Keys.ToArray()[0], GetTableName(item)));
                }
                else if (primaryKeys.Count > 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", type.FullName, primaryKeys.Count));
                }
                foreach (var item_ in uniqueConstraints)
                {
                    // One constraint per unique non-key column, named uc_<table>_<column>.
                    script.AppendLine(string.Format("\t,constraint [uc_{1}_{0}] unique ([{0}])", item_.Key, GetTableName(item)));
                }
                script.AppendLine(")");
                // "go" is a batch separator read by client tools such as sqlcmd, not by the
                // server, so the script has to run through such a tool or be split on it.
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a guard that drops the named procedure when sysobjects lists it with type 'P',
        /// so each procedure script can be re-run and replaces the old definition. The trailing
        /// "go" matters because create procedure must be the first statement of its batch.
        /// </summary>
        private static string CreateDeleteStoredProcedureScript(string procedureName)
        {
            try
            {
                StringBuilder script = new StringBuilder();
                script.AppendLine(string.Format("if exists (select name from sysobjects where name = '{0}' and type = 'P')", procedureName));
                script.AppendLine("begin");
                script.AppendLine(string.Format("\tdrop procedure [dbo].[{0}]", procedureName));
                script.AppendLine("end");
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds an upsert procedure named &lt;table&gt;__Save that takes one parameter per
        /// column. If a row with the key exists, every non-key column is updated from its
        /// parameter; otherwise a row is inserted. Exactly one primary key is required, including
        /// any brought in by nested classes.
        /// </summary>
        public static string CreateSaveProcedureScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                Type type = item.GetType();
                var columns = FindSqlColumnsAndTypes(item, databaseVersion);
                var primaryKeys = FindPrimaryKeys(columns);
                if (primaryKeys.Count != 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", type.FullName, primaryKeys.Count));
                }
                // The single key's name, reused in the existence test, the where clause and the
                // return.
                string primaryKeyName = primaryKeys.Keys.ToArray()[0];
                // Item2 is the attribute here, because FindPrimaryKeys drops the length from the
                // tuple.
                bool primaryKeyAutoIncrement = primaryKeys[primaryKeyName].Item2.IsAutoIncrement;

                string procedureName = string.Format("{0}__Save", GetTableName(item));
                StringBuilder script = new StringBuilder();
                script.AppendLine(CreateDeleteStoredProcedureScript(procedureName));
                script.AppendLine(string.Format("create procedure [dbo].[{0}]", procedureName));
                int i = 0;
                foreach (var item_ in columns)
                {
                    // Parameters use the same type rendering as the table columns, so NVarChar
                    // parameters carry their declared length.
                    script.AppendLine(string.Format("\t{0}@{1} {2}",
                        i == 0 ? " " : ",",
                        item_.Key,
                        item_.Value.Item1 == SqlDbType.NVarChar ? string.Format("{0}({1})", item_.Value.Item1, item_.Value.Item2) : item_.Value.Item1.ToString()));
                    i++;
                }
                script.AppendLine("as");
                // The existence test looks only at the key, whatever the row's flag.
                script.AppendLine(string.Format("if exists(select [{0}] from [{1}] where [{0}] = @{0})",
                    primaryKeyName,
                    GetTableName(item)));
                script.AppendLine("begin");
                script.AppendLine(string.Format("\tupdate [{0}] set", GetTableName(item)));
                i = 0;
                foreach (var item_ in columns)
                {
                    // The key is left out of the set list because it identifies the row in the
                    // where clause; __Deleted is not touched, so saving a marked row leaves it
                    // marked.
                    if (item_.Value.Item3.IsPrimaryKey == false)
                    {
                        script.AppendLine(string.Format("\t\t{0}[{1}] = @{1}",
                            i == 0 ? " " : ",",
                            item_.Key));
                        i++;
                    }
                }
                script.AppendLine("\twhere");
                script.AppendLine(string.Format("\t\t[{0}] = @{0}",
                    primaryKeyName));
                script.AppendLine("end");
                script.AppendLine("else");
                script.AppendLine("begin");
                // With an identity key, a key of 0 means a new row: the insert omits the key and
                // the generated value is read back into the parameter. Any other key that matches
                // no row is inserted as given by switching identity_insert on for that insert.
                // Example: @Id = 0 inserts and returns the new Id; @Id = 42 with no row 42 inserts
                // a row with Id 42.
                if (primaryKeyAutoIncrement == true)
                {
                    script.AppendLine(string.Format("\tif @{0} = 0",
                       primaryKeyName));
                    script.AppendLine("\tbegin");
                    script.AppendLine(string.Format("\t\tinsert into [{0}] (",
                        GetTableName(item)));
                    i = 0;
                    foreach (var item_ in columns)
                    {
                        if (item_.Value.Item3.IsPrimaryKey == false)
                        {
                            script.AppendLine(string.Format("\t\t\t{0}[{1}]",
                                i == 0 ? " " : ",",
                                item_.Key));
                            i++;
                        }
                    }
                    script.AppendLine("\t\t) values (");
                    i = 0;
                    foreach (var item_ in columns)
                    {
                        if (item_.Value.Item3.IsPrimaryKey == false)
                        {
                            script.AppendLine(string.Format("\t\t\t{0}@{1}",
                                i == 0 ? " " : ",",
                                item_.Key));
                            i++;
                        }
                    }
                    script.AppendLine("\t\t)");
                    // @@identity returns the last identity value created in the current session;
                    // assigning it to the key parameter makes it available to the return below.
                    script.AppendLine(string.Format("\t\tset @{0} = @@identity",
                        primaryKeyName));
                    script.AppendLine("\tend");
                    script.AppendLine("\telse");
                    script.AppendLine("\tbegin");
                    // identity_insert must be on to supply an explicit value for an identity
                    // column, and it is turned off again right after this insert.
                    script.AppendLine(string.Format("\t\tset identity_insert [{0}] on",
                        GetTableName(item)));
                    script.AppendLine(string.Format("\t\tinsert into [{0}] (",
                        GetTableName(item)));
                    i = 0;
                    foreach (var item_ in columns)
                    {
                        script.AppendLine(string.Format("\t\t\t{0}[{1}]",
                            i == 0 ? " " : ",",
                            item_.Key));
                        i++;
                    }
                    script.AppendLine("\t\t) values (");
                    i = 0;
                    foreach (var item_ in columns)
                    {
                        script.AppendLine(string.Format("\t\t\t{0}@{1}",
                            i == 0 ? " " : ",",
                            item_.Key));
                        i++;
                    }
                    script.AppendLine("\t\t)");
                    script.AppendLine(string.Format("\t\tset identity_insert [{0}] off",
                        GetTableName(item)));
                    script.AppendLine("\tend");
                }
                else
                {
                    // Without identity the key is an ordinary column, so the insert lists every
                    // column, key included, in the same order as the values.
                    script.AppendLine(string.Format("\tinsert into [{0}] (",
                        GetTableName(item)));
                    i = 0;
                    foreach (var item_ in columns)
                    {
                        script.AppendLine(string.Format("\t\t{0}[{1}]",
                            i == 0 ? " " : ",",
                            item_.Key));
                        i++;
                    }
                    script.AppendLine("\t) values (");
                    i = 0;
                    foreach (var item_ in columns)
                    {
                        script.AppendLine(string.Format("\t\t{0}@{1}",
                            i == 0 ? " " : ",",
                            item_.Key));
                        i++;
                    }
                    script.AppendLine("\t\t)");
                }
                script.AppendLine("end");
                // Only the identity case returns the key as the procedure's return value; the
                // statement follows the last end but still belongs to the procedure, whose body
                // runs up to the "go".
                if (primaryKeyAutoIncrement == true)
                {
                    script.AppendLine(string.Format("\treturn @{0}", primaryKeyName));
                }
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds &lt;table&gt;__Delete, which takes only the key and marks the row by setting its
        /// flag to 1 instead of removing it; the row stays visible to the SelectOne and SelectAll
        /// procedures.
        /// </summary>
        public static string CreateDeleteProcedureScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                var primaryKeys = FindPrimaryKeys(FindSqlColumnsAndTypes(item, databaseVersion));
                if (primaryKeys.Count != 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", item.GetType().FullName, primaryKeys.Count));
                }
                string primaryKeyName = primaryKeys.Keys.ToArray()[0];

                string procedureName = string.Format("{0}__Delete", GetTableName(item));
                StringBuilder script = new StringBuilder();
                script.AppendLine(CreateDeleteStoredProcedureScript(procedureName));
                script.AppendLine(string.Format("create procedure [dbo].[{0}]", procedureName));
                // The parameter is declared with the key's SqlDbType name and no length.
                script.AppendLine(string.Format("\t@{0} {1}", primaryKeyName, primaryKeys[primaryKeyName].Item1.ToString()));
                script.AppendLine("as");
                script.AppendLine(string.Format("\tupdate [{0}] set", GetTableName(item)));
                script.AppendLine(string.Format("\t\t[{0}__Deleted] = 1", GetTableName(item)));
                script.AppendLine("\twhere");
                script.AppendLine(string.Format("\t\t[{0}] = @{0}", primaryKeyName));
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds &lt;table&gt;__SelectOne, returning every mapped column of the row with the given
        /// key; it does not test __Deleted, so marked rows are returned too.
        /// </summary>
        public static string CreateSelectOneProcedureScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                var columns = FindSqlColumnsAndTypes(item, databaseVersion);
                var primaryKeys = FindPrimaryKeys(columns);
                if (primaryKeys.Count != 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", item.GetType().FullName, primaryKeys.Count));
                }
                string primaryKeyName = primaryKeys.Keys.ToArray()[0];

                string procedureName = string.Format("{0}__SelectOne", GetTableName(item));
                StringBuilder script = new StringBuilder();
                script.AppendLine(CreateDeleteStoredProcedureScript(procedureName));
                script.AppendLine(string.Format("create procedure [dbo].[{0}]", procedureName));
                script.AppendLine(string.Format("\t@{0} {1}", primaryKeyName, primaryKeys[primaryKeyName].Item1.ToString()));
                script.AppendLine("as");
                script.AppendLine("\tselect");
                int i = 0;
                foreach (var i_ in columns)
                {
                    script.AppendLine(string.Format("\t\t{0}[{1}]",
                        i == 0 ? " " : ",",
                        i_.Key));
                    i++;
                }
                script.AppendLine("\tfrom");
                script.AppendLine(string.Format("\t\t[{0}]", GetTableName(item)));
                script.AppendLine("\twhere");
                script.AppendLine(string.Format("\t\t[{0}] = @{0}", primaryKeyName));
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds &lt;table&gt;__SelectUndeleted, returning all rows whose flag is 0. The
        /// single-key check still applies though the key is unused in the query, so a class without
        /// exactly one key gets an exception instead of a script.
        /// </summary>
        public static string CreateSelectUndeletedProcedureScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                var columns = FindSqlColumnsAndTypes(item, databaseVersion);
                var primaryKeys = FindPrimaryKeys(columns);
                if (primaryKeys.Count != 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", item.GetType().FullName, primaryKeys.Count));
                }
                string primaryKeyName = primaryKeys.Keys.ToArray()[0];

                string procedureName = string.Format("{0}__SelectUndeleted", GetTableName(item));
                StringBuilder script = new StringBuilder();
                script.AppendLine(CreateDeleteStoredProcedureScript(procedureName));
                script.AppendLine(string.Format("create procedure [dbo].[{0}]", procedureName));
                script.AppendLine("as");
                script.AppendLine("\tselect");
                int i = 0;
                foreach (var i_ in columns)
                {
                    script.AppendLine(string.Format("\t\t{0}[{1}]",
                        i == 0 ? " " : ",",
                        i_.Key));
                    i++;
                }
                script.AppendLine("\tfrom");
                script.AppendLine(string.Format("\t\t[{0}]", GetTableName(item)));
                script.AppendLine("\twhere");
                script.AppendLine(string.Format("\t\t[{0}__Deleted] = 0", GetTableName(item)));
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The undeleted query with the flag test reversed, returning only rows marked by the
        /// delete procedure.
        /// </summary>
        public static string CreateSelectDeletedProcedureScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                var columns = FindSqlColumnsAndTypes(item, databaseVersion);
                var primaryKeys = FindPrimaryKeys(columns);
                if (primaryKeys.Count != 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", item.GetType().FullName, primaryKeys.Count));
                }
                string primaryKeyName = primaryKeys.Keys.ToArray()[0];

                string procedureName = string.Format("{0}__SelectDeleted", GetTableName(item));
                StringBuilder script = new StringBuilder();
                script.AppendLine(CreateDeleteStoredProcedureScript(procedureName));
                script.AppendLine(string.Format("create procedure [dbo].[{0}]", procedureName));
                script.AppendLine("as");
                script.AppendLine("\tselect");
                int i = 0;
                foreach (var i_ in columns)
                {
                    script.AppendLine(string.Format("\t\t{0}[{1}]",
                        i == 0 ? " " : ",",
                        i_.Key));
                    i++;
                }
                script.AppendLine("\tfrom");
                script.AppendLine(string.Format("\t\t[{0}]", GetTableName(item)));
                script.AppendLine("\twhere");
                script.AppendLine(string.Format("\t\t[{0}__Deleted] = 1", GetTableName(item)));
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds &lt;table&gt;__SelectAll with no where clause, returning marked and unmarked rows
        /// alike; like the other select builders it requires exactly one primary key.
        /// </summary>
        public static string CreateSelectAllProcedureScript(ISqlLoadSave item, int databaseVersion)
        {
            try
            {
                var columns = FindSqlColumnsAndTypes(item, databaseVersion);
                var primaryKeys = FindPrimaryKeys(columns);
                if (primaryKeys.Count != 1)
                {
                    throw new Exception(string.Format("Class \"{0}\" defines {1} primary keys.", item.GetType().FullName, primaryKeys.Count));
                }
                string primaryKeyName = primaryKeys.Keys.ToArray()[0];

                string procedureName = string.Format("{0}__SelectAll", GetTableName(item));
                StringBuilder script = new StringBuilder();
                script.AppendLine(CreateDeleteStoredProcedureScript(procedureName));
                script.AppendLine(string.Format("create procedure [dbo].[{0}]", procedureName));
                script.AppendLine("as");
                script.AppendLine("\tselect");
                int i = 0;
                foreach (var i_ in columns)
                {
                    script.AppendLine(string.Format("\t\t{0}[{1}]",
                        i == 0 ? " " : ",",
                        i_.Key));
                    i++;
                }
                script.AppendLine("\tfrom");
                script.AppendLine(string.Format("\t\t[{0}]", GetTableName(item)));
                script.AppendLine("go");
                return script.ToString();
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Implemented by each class the script builders accept; a property whose type implements it is
    /// flattened into its owner's columns instead of mapping to a single column.
    /// </summary>
    public interface ISqlLoadSave
    {
        int MinDatabaseVersion { get; }
    }
}

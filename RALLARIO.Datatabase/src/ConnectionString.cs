/*
 * Holds the server, database, user id and password of a SQL Server connection string, parses them
 * from text and formats them back. The property setters raise a Changed flag only when a value
 * really differs. TryParse writes the fields directly, so a freshly parsed instance starts
 * unchanged. AuthType is derived from whether a user id is present, and ToString uses it to choose
 * the integrated or the credential form. Clone goes through the setters, so copies usually come
 * back marked as changed.
 */
namespace RALLARIO.Datatabase
{
    using System;

    public class ConnectionString : ICloneable
    {
        /// <summary>
        /// Dirty flag. The four setters set it, and it is cleared only when a caller assigns false
        /// to Changed.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// Fields start as empty strings rather than null, so HostName, AuthType and TryParse's
        /// final check work on a fresh instance.
        /// </summary>
        private string _databaseName = string.Empty;
        private string _password = string.Empty;
        private string _serverName = string.Empty;
        private string _userId = string.Empty;

        public bool Changed
        {
            get
            {
                return this._changed;
            }
            set
            {
                this._changed = value;
            }
        }

        public string ServerName
        {
            get
            {
                return this._serverName;
            }
            set
            {
                // Compares by value, so assigning the same text again leaves Changed untouched.
                if (this._serverName != value)
                {
                    this._changed = true;
                    this._serverName = value;
                }
            }
        }

        public string HostName
        {
            get
            {
                // Keeps the part before the first backslash. For example, a server of
                // MYPC\SQLEXPRESS gives MYPC, and a name with no backslash comes back whole.
                string[] strArray = this._serverName.Split(@"\".ToCharArray());
                if (strArray.Length > 0)
                {
                    return strArray[0];
                }
                return string.Empty;
            }
        }

        public string DatabaseName
        {
            get
            {
                return this._databaseName;
            }
            set
            {
                if (this._databaseName != value)
                {
                    this._changed = true;
                    this._databaseName = value;
                }
            }
        }

        public string UserId
        {
            get
            {
                return this._userId;
            }
            set
            {
                if (this._userId != value)
                {
                    this._changed = true;
                    this._userId = value;
                }
            }
        }

        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                if (this._password != value)
                {
                    this._changed = true;
                    this._password = value;
                }
            }
        }

        public AuthTypes AuthType
        {
            get
            {
                // An empty user id means integrated login. Any non-empty id selects SQL Server
                // authentication, even when the password is empty.
                if (this._userId == string.Empty)
                {
                    return AuthTypes.Windows;
                }
                return AuthTypes.SQLServer;
            }
        }

        public static bool TryParse(string value, out ConnectionString result)
        {
            result = new ConnectionString();
            // Pairs are separated by semicolons and then split on '=' with empty pieces dropped,
            // so a pair counts only when it yields exactly two pieces. "Password=a=b" gives three
            // pieces and "Password=" gives one, and both are ignored. Keys match
            // case-insensitively and only spaces are trimmed. Unknown keys such as
            // Trusted_Connection are skipped, which lets ToString's output parse back.
            string[] strArray = value.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in strArray)
            {
                string[] source = str.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (source.Length == 2)
                {
                    source[0] = source[0].Trim(" ".ToCharArray());
                    source[1] = source[1].Trim(" ".ToCharArray());
                    if (string.Compare(source[0], "Server", true) == 0)
                    {
                        result._serverName = source[1];
                    }
                    else if (string.Compare(source[0], "Database", true) == 0)
                    {
                        result._databaseName = source[1];
                    }
                    else if (string.Compare(source[0], "User Id", true) == 0)
                    {
                        result._userId = source[1];
                    }
                    else if (string.Compare(source[0], "Password", true) == 0)
                    {
                        result._password = source[1];
                    }
                }
            }
            // result stays filled in even when this returns false. Success needs only a non-empty
            // server and database.
            return ((result.ServerName != string.Empty) && (result.DatabaseName != string.Empty));
        }

        public override string ToString()
        {
            if (this.AuthType == AuthTypes.Windows)
            {
                return string.Format("Server={0};Database={1};Trusted_Connection=True;", this._serverName, this._databaseName);
            }
            return string.Format("Server={0};Database={1};Trusted_Connection=False;User Id={2}; Password={3}", new object[] { this._serverName, this._databaseName, this._userId, this._password });
        }

        public object Clone()
        {
            // Each setter compares its value with the new instance's empty default, so the copy's
            // Changed is true whenever any copied value is non-empty.
            return new ConnectionString
            {
                ServerName = this.ServerName,
                DatabaseName = this.DatabaseName,
                Password = this.Password,
                UserId = this.UserId
            };
        }

        public enum AuthTypes
        {
            Windows,
            SQLServer
        }
    }
}

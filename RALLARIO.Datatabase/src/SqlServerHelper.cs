/*
 * Administrative queries and commands against a SQL Server instance. Each method takes a
 * ConnectionString and opens its own connection from its ToString output. The session and registry
 * queries clone the caller's settings and point the copy at master, while the user and role
 * methods run against the database the ConnectionString names. IsLocalServer makes no connection:
 * it compares the server's host name with loopback and with the addresses returned by
 * ARPHelper.GetIPV4NetworkInterfaces. Role membership values go to the server as parameters, but
 * CreateUser bracket-quotes its identifiers into the statement text.
 */
namespace RALLARIO.Datatabase
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Net;
    using RALLARIO.Net;

    public class SqlServerHelper
    {
        public static List<string> GetConnectedUsers(ConnectionString cs)
        {
            List<string> list = new List<string>();
            try
            {
                // Clearing the pools closes this process's idle pooled connections, so they are
                // not reported as sessions below.
                SqlConnection.ClearAllPools();
                // Works on a clone, so switching to master neither alters the caller's instance
                // nor marks it changed. The target database name is saved first because sp_who
                // rows are filtered by it.
                ConnectionString str = cs.Clone() as ConnectionString;
                string databaseName = str.DatabaseName;
                str.DatabaseName = "master";
                SqlConnection connection = new SqlConnection(str.ToString());
                SqlCommand command = new SqlCommand {
                    Connection = connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "sp_who"
                };
                connection.Open();
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Matches sessions by database name, ignoring case. A login with several
                    // sessions in that database is added once per session, so the list can hold
                    // duplicates.
                    if (string.Compare(reader["dbname"].ToString(), databaseName, true) == 0)
                    {
                        list.Add(reader["loginame"].ToString().Trim());
                    }
                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return list;
        }

        public static string GetBackupPath(ConnectionString cs)
        {
            string str = string.Empty;
            try
            {
                // The clone leaves the caller's object pointing at its own database while this
                // query runs in master.
                ConnectionString str2 = cs.Clone() as ConnectionString;
                str2.DatabaseName = "master";
                SqlConnection connection = new SqlConnection(str2.ToString());
                SqlCommand command = new SqlCommand {
                    Connection = connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "master.dbo.xp_instance_regread"
                };
                // The three parameters give the registry hive, the key path and the value name for
                // xp_instance_regread to read.
                command.Parameters.AddWithValue("param0", "HKEY_LOCAL_MACHINE");
                command.Parameters.AddWithValue("param1", @"Software\Microsoft\MSSQLServer\MSSQLServer");
                command.Parameters.AddWithValue("param2", "BackupDirectory");
                connection.Open();
                SqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    // The data column of the result row holds the directory; if there is no row,
                    // the empty string is returned.
                    str = reader["data"].ToString();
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

        public static bool IsLocalServer(ConnectionString cs)
        {
            bool flag = false;
            string hostName = cs.HostName;
            IPAddress address = IPAddress.Loopback;
            // "." and "(local)" both denote this machine and are accepted in any letter case, with
            // no lookup.
            if ((string.Compare(cs.HostName, ".", true) == 0) || (string.Compare(cs.HostName, "(local)", true) == 0))
            {
                flag = true;
            }
            else if (IPAddress.TryParse(hostName, out address))
            {
                if (address.Equals(IPAddress.Loopback))
                {
                    flag = true;
                }
                else
                {
                    foreach (IPAddress networkAddress in ARPHelper.GetIPV4NetworkInterfaces())
                    {
                        if (address.Equals(networkAddress))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Any other name goes through DNS, which throws if the name cannot be resolved.
                // The host counts as local when a resolved address is loopback or matches one of
                // the helper's addresses.
                IPAddress[] hostAddresses = Dns.GetHostAddresses(cs.HostName);
                foreach (IPAddress networkAddress in ARPHelper.GetIPV4NetworkInterfaces())
                {
                    foreach (IPAddress hostAddress in hostAddresses)
                    {
                        if (hostAddress.Equals(networkAddress))
                        {
                            flag = true;
                            break;
                        }
                        if (hostAddress.Equals(IPAddress.Loopback))
                        {
                            flag = true;
                            break;
                        }
                    }
                    // The inner break leaves only the inner loop, so the flag is checked again
                    // here to stop the outer loop too.
                    if (flag)
                    {
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Lists principals of type S, U or G in the connection's own database. The left join keeps
        /// users with no matching server login, and their null login names sort first.
        /// </summary>
        public static List<string> GetDatabaseUsers(ConnectionString cs)
        {
            List<string> list = new List<string>();
            try
            {
                using (SqlConnection connection = new SqlConnection(cs.ToString()))
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = "\r\nselect\r\n\tprinc.name\r\nfrom \r\n\tsys.database_principals princ\r\n\tleft join sys.server_principals ulogin ON princ.[sid] = ulogin.[sid]\r\nwhere\r\n\tprinc.[type] in ('S', 'U', 'G')\r\norder by\r\n\tulogin.[name]";
                    connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        list.Add(reader.GetString(0));
                    }
                    reader.Close();
                    connection.Close();
                }
            }
            catch
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Returns the member names of a single role read from sys.sysmembers. The IN list holds
        /// one parameter, so each call matches one role, and a null role is sent as an empty
        /// string.
        /// </summary>
        public static List<string> GetRoleMembers(ConnectionString cs, string role)
        {
            List<string> list = new List<string>();
            try
            {
                using (SqlConnection connection = new SqlConnection(cs.ToString()))
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = "\r\nselect\r\n    USER_NAME(memberuid)\r\nfrom\r\n    sys.sysmembers\r\nwhere\r\n    USER_NAME(groupuid) in (@role)\r\n";
                    command.Parameters.AddWithValue("@role", role ?? string.Empty);
                    connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        list.Add(reader.GetString(0));
                    }
                    reader.Close();
                    connection.Close();
                }
            }
            catch
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Maps a database user to its server login by matching sids. ExecuteScalar takes the first
        /// column of the first row, and a missing row or a DBNull leaves the result empty.
        /// </summary>
        public static string GetLoginName(ConnectionString cs, string user_name)
        {
            string str = string.Empty;
            try
            {
                using (SqlConnection connection = new SqlConnection(cs.ToString()))
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = "\r\nselect \r\n\tl.name AS Login_Name\r\nfrom\r\n\tsys.server_principals l\r\n\t,sys.database_principals u\r\nwhere\r\n\tl.sid = u.sid\r\n\tand u.name = @user_name\r\n";
                    command.Parameters.AddWithValue("@user_name", user_name);
                    connection.Open();
                    object obj2 = command.ExecuteScalar();
                    connection.Close();
                    if (obj2 is string)
                    {
                        str = (string) obj2;
                    }
                }
            }
            catch
            {
                throw;
            }
            return str;
        }

        /// <summary>
        /// Runs sp_addrolemember with both names as parameters, sending null as an empty string;
        /// any error the server raises is rethrown to the caller.
        /// </summary>
        public static void AddRoleMemeber(ConnectionString cs, string role_name, string user_name)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(cs.ToString()))
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = "exec sp_addrolemember @role_name, @user_name";
                    command.Parameters.AddWithValue("@role_name", role_name ?? string.Empty);
                    command.Parameters.AddWithValue("@user_name", user_name ?? string.Empty);
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch
            {
                throw;
            }
        }

        public static void CreateUser(ConnectionString cs, string user_name, string login_name)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(cs.ToString()))
                {
                    SqlCommand command = connection.CreateCommand();
                    // CREATE USER takes its names as identifiers, which cannot be sent as
                    // parameters, so each name is escaped by QuoteIdentifier and wrapped in
                    // brackets.
                    command.CommandText = string.Format("create user [{0}] for login [{1}]", QuoteIdentifier(user_name), QuoteIdentifier(login_name));
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Doubles every closing bracket so the name stays inside its bracket quotes. For example,
        /// a]b becomes a]]b and is emitted as [a]]b]; null becomes an empty string, giving [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return (name ?? string.Empty).Replace("]", "]]");
        }
    }
}

namespace RALLARIO.Datatabase
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;

    /// <summary>
    /// One SQL Server instance that answered the SQL Server Browser request (UDP port 1434).
    /// </summary>
    public class SqlServerInfo
    {
        private const int BrowserPort = 1434;
        private const int WaitMilliseconds = 2000;

        private string _serverName = string.Empty;
        private string _instanceName = string.Empty;

        private SqlServerInfo(Dictionary<string, string> values)
        {
            values.TryGetValue("ServerName", out _serverName);
            values.TryGetValue("InstanceName", out _instanceName);
        }

        /// <summary>
        /// Broadcasts the browser request (byte 0x02) to the network, this machine's browser included, and
        /// collects the answers that arrive within two seconds. Each answer is 0x05, a 16-bit length and text records
        /// "ServerName;X;InstanceName;Y;...;;".
        /// </summary>
        public static SqlServerInfo[] Seek()
        {
            List<SqlServerInfo> list = new List<SqlServerInfo>();
            using (UdpClient client = new UdpClient())
            {
                client.EnableBroadcast = true;
                client.Client.ReceiveTimeout = WaitMilliseconds;
                client.Send(new byte[] { 0x02 }, 1, new IPEndPoint(IPAddress.Broadcast, BrowserPort));
                DateTime end = DateTime.Now.AddMilliseconds(WaitMilliseconds);
                while (DateTime.Now < end)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    byte[] answer;
                    try
                    {
                        answer = client.Receive(ref sender);
                    }
                    catch (SocketException)
                    {
                        break;
                    }
                    if (answer.Length > 3 && answer[0] == 0x05)
                    {
                        foreach (SqlServerInfo info in Parse(Encoding.ASCII.GetString(answer, 3, answer.Length - 3)))
                        {
                            if (!list.Exists(i => i.ToString() == info.ToString()))
                                list.Add(info);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        private static List<SqlServerInfo> Parse(string text)
        {
            List<SqlServerInfo> list = new List<SqlServerInfo>();
            foreach (string record in text.Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = record.Split(';');
                Dictionary<string, string> values = new Dictionary<string, string>();
                for (int i = 0; i + 1 < parts.Length; i += 2)
                {
                    values[parts[i]] = parts[i + 1];
                }
                if (values.ContainsKey("ServerName"))
                    list.Add(new SqlServerInfo(values));
            }
            return list;
        }

        /// <summary>
        /// The name a connection string takes: "SERVER" for the default instance, else "SERVER\INSTANCE".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(_instanceName) || string.Compare(_instanceName, "MSSQLSERVER", true) == 0)
                return _serverName;
            return _serverName + "\\" + _instanceName;
        }
    }
}

/*
 * Collects the IPv4 addresses assigned to this machine by walking every interface that the .NET
 * NetworkInformation API reports and each of its unicast addresses. The method keeps no state and
 * builds a new list on every call, so callers can enumerate or keep the result freely.
 */
namespace RALLARIO.Net
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    /// <summary>
    /// Addresses of this computer's network interfaces.
    /// </summary>
    public class ARPHelper
    {
        /// <summary>
        /// The IPv4 unicast addresses of every interface that is not down.
        /// </summary>
        public static IEnumerable<IPAddress> GetIPV4NetworkInterfaces()
        {
            List<IPAddress> list = new List<IPAddress>();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only interfaces reported as Down are skipped; every other status still
                // contributes its addresses, and nothing here filters out the loopback interface.
                if (networkInterface.OperationalStatus == OperationalStatus.Down)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation information in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    // InterNetwork is the IPv4 family, so IPv6 addresses are dropped.
                    if (information.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        list.Add(information.Address);
                    }
                }
            }
            return list;
        }
    }
}

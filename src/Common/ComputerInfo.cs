/*
 * Reports this machine's MAC address and IPv4 address. Both are read from the network interfaces
 * that are up and are not loopback, taken in the order the operating system lists them. Each
 * method falls back to a fixed value when nothing qualifies.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DordaVik.Common
{
    /// <summary>
    /// 本机网卡信息
    /// </summary>
    public class ComputerInfo
    {
        /// <summary>
        /// 第一块已启用的非回环网卡的MAC地址（如 00-15-5D-01-02-03），没有时返回空串
        /// </summary>
        public string GetMAC()
        {
            // Interfaces whose physical address is empty are skipped.
            NetworkInterface nic = activeInterfaces().FirstOrDefault(n => n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            if (nic == null)
                return "";
            // Each byte is written as two upper-case hex digits, joined with hyphens. For example,
            // the bytes 0, 21, 93 become "00-15-5D".
            return string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// 第一块已启用的非回环网卡的IPv4地址，没有时返回 127.0.0.1
        /// </summary>
        public string GetIP()
        {
            foreach (NetworkInterface nic in activeInterfaces())
            {
                // Interfaces that have only IPv6 addresses are skipped, and the search moves on to
                // the next interface.
                var addr = nic.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                if (addr != null)
                    return addr.Address.ToString();
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// The interface list is taken fresh on each call, so the MAC and the IP address may come
        /// from different interfaces.
        /// </summary>
        private static NetworkInterface[] activeInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .ToArray();
        }
    }
}

using System.Net;
using System.Net.Sockets;

namespace MileTroUtils
{
    /// <summary>
    /// Builds http URLs that also work when the host is an IPv6 address.
    /// </summary>
    public static class Ipv6Support
    {
        /// <summary>
        /// "http://host/path"; an IPv6 address goes in brackets: "http://[::1]/path".
        /// </summary>
        public static string GetHttpUrl(string host, string path)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address) && address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                host = "[" + host + "]";
            }
            if (string.IsNullOrEmpty(path))
            {
                return "http://" + host;
            }
            return "http://" + host + "/" + path.TrimStart('/');
        }
    }
}

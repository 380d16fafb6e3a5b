// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// P2pUtils: settings of the P2P relay server. The simulated P2P terminals are files named by
// serial number (TerminalFile.cs), so no server is contacted; the settings are only kept.
namespace Riss.Devices
{
    public static class P2pUtils
    {
        private static string serverIpAddress;
        private static int serverPort;
        private static bool resultCache;

        public static void SetP2pServerIpAddress(string ipAddress)
        {
            serverIpAddress = ipAddress;
        }

        public static void SetP2pServerPort(int port)
        {
            serverPort = port;
        }

        public static void SetP2pResultCache(bool cache)
        {
            resultCache = cache;
        }
    }
}

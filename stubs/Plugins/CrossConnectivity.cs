// Stand-in for Xam.Plugin.Connectivity, which the package registry here does not serve.
// Only the members the app calls; it reports the machine's real network state.
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }

    public static class CrossConnectivity
    {
        static IConnectivity current;

        public static bool IsSupported => true;

        public static IConnectivity Current => current ?? (current = new MachineConnectivity());

        public static void Dispose()
        {
            current = null;
        }

        class MachineConnectivity : IConnectivity
        {
            public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
        }
    }
}

// Stand-in for Xamarin.Essentials' Connectivity: the phone's network, on (Internet) until the phone
// (the host's `network off|on`) calls SwitchNetwork, which raises ConnectivityChanged on the calling
// thread for each change the phone notices, also one that leaves the access as it was.
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        None,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access)
        {
            NetworkAccess = access;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public static void SwitchNetwork(bool on)
        {
            NetworkAccess = on ? NetworkAccess.Internet : NetworkAccess.None;
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(NetworkAccess));
        }
    }
}

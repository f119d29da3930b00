// Stand-in for Xamarin.Essentials' MainThread: the UI thread, as Xamarin.Forms' Device knows it.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
    }
}

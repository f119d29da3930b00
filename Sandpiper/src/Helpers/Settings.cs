using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Sandpiper.Helpers
{
    /// <summary>
    /// The app's settings, kept on the device through Plugin.Settings.
    /// </summary>
    public static class Settings
    {
        private static ISettings AppSettings => CrossSettings.Current;

        public static bool FingerprintLoginEnabled
        {
            get => AppSettings.GetValueOrDefault(nameof(FingerprintLoginEnabled), false);
            set => AppSettings.AddOrUpdateValue(nameof(FingerprintLoginEnabled), value);
        }

        /// <summary>
        /// True until the user dismisses the "fingerprint sign-in is available" popup.
        /// </summary>
        public static bool FingerprintAvailableNotification
        {
            get => AppSettings.GetValueOrDefault(nameof(FingerprintAvailableNotification), true);
            set => AppSettings.AddOrUpdateValue(nameof(FingerprintAvailableNotification), value);
        }
    }
}

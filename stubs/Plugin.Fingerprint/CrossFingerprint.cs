// Stand-in for Plugin.Fingerprint's CrossFingerprint: the phone's fingerprint reader. It is always
// available, and AuthenticateAsync waits until the phone (the host's `finger ok|fail`) calls Answer.
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        private static TaskCompletionSource<FingerprintAuthenticationResult> _scan;

        public static IFingerprint Current { get; } = new Fingerprint();

        // The reason the app shows while it waits for a finger, else null.
        public static string Prompt { get; private set; }

        // Ends the waiting scan as the finger was (ok) or was not recognised; false when none waits.
        public static bool Answer(bool ok)
        {
            Prompt = null;
            var scan = Interlocked.Exchange(ref _scan, null);
            return scan != null && scan.TrySetResult(new FingerprintAuthenticationResult(ok));
        }

        private class Fingerprint : IFingerprint
        {
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication)
            {
                return Task.FromResult(true);
            }

            public Task<AuthenticationType> GetAuthenticationTypeAsync()
            {
                return Task.FromResult(AuthenticationType.Fingerprint);
            }

            public Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason)
            {
                var scan = new TaskCompletionSource<FingerprintAuthenticationResult>(TaskCreationOptions.RunContinuationsAsynchronously);
                Interlocked.Exchange(ref _scan, scan)?.TrySetResult(new FingerprintAuthenticationResult(false));
                Prompt = reason;
                return scan.Task;
            }
        }
    }
}

// Stand-in for Plugin.Fingerprint's FingerprintAuthenticationResult: whether the finger was recognised.
namespace Plugin.Fingerprint.Abstractions
{
    public class FingerprintAuthenticationResult
    {
        internal FingerprintAuthenticationResult(bool authenticated)
        {
            Authenticated = authenticated;
        }

        public bool Authenticated { get; }
    }
}

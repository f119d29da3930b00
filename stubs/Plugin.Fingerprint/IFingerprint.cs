// Stand-in for Plugin.Fingerprint's IFingerprint: what the app asks of the fingerprint reader.
using System.Threading.Tasks;

namespace Plugin.Fingerprint.Abstractions
{
    public interface IFingerprint
    {
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication);

        Task<AuthenticationType> GetAuthenticationTypeAsync();

        Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason);
    }
}

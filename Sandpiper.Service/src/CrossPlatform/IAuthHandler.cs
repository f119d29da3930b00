/*
 * Contract for persisting, reading and deleting a user's email and auth token, optionally with a
 * password for fingerprint sign-in.
 */
using Xamarin.Auth;

namespace Sandpiper.Service.CrossPlatform
{
    public interface IAuthHandler
    {
        void SaveCredentials(string email, string authToken);
        void SaveCredentialsForFingerprint(string email, string authToken, string password);
        Account RetrieveCredentials();
        void DeleteCredentials();
    }
}

/*
 * Keeps the signed-in user's record in Xamarin.Auth's account store under the service id
 * "Sandpiper". Each save first deletes every account stored under that id, so the store then holds
 * only the new record. RetrieveCredentials gives the first stored account, or null when none is
 * stored.
 */
using System.Linq;
using Sandpiper.Service.CrossPlatform;
using Xamarin.Auth;

namespace Sandpiper.Services
{
    /// <summary>
    /// Keeps the signed-in user's name and token, and for fingerprint sign-in the password, in the
    /// phone's account store.
    /// </summary>
    public class AuthHandler : IAuthHandler
    {
        private const string ServiceId = "Sandpiper";

        public void SaveCredentials(string email, string authToken)
        {
            Save(new Account(email) { Properties = { ["AuthToken"] = authToken } });
        }

        public void SaveCredentialsForFingerprint(string email, string authToken, string password)
        {
            Save(new Account(email) { Properties = { ["AuthToken"] = authToken, ["Password"] = password } });
        }

        public Account RetrieveCredentials()
        {
            return AccountStore.Create().FindAccountsForService(ServiceId).FirstOrDefault();
        }

        public void DeleteCredentials()
        {
            var store = AccountStore.Create();
            // ToList copies the accounts first, so deleting inside the loop does not change the
            // sequence being walked.
            foreach (var account in store.FindAccountsForService(ServiceId).ToList())
            {
                store.Delete(account, ServiceId);
            }
        }

        private void Save(Account account)
        {
            DeleteCredentials();
            AccountStore.Create().Save(account, ServiceId);
        }
    }
}

// Stand-in for Xamarin.Auth's AccountStore: the phone's keychain, kept here as a JSON file in the
// device folder (SANDPIPER_DEVICE_DIR, else the user's local application data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public class AccountStore
    {
        private readonly string _path;

        private AccountStore(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Unlike Xamarin.Auth's Create, which picks the platform store (the iOS Keychain, an
        /// Android KeyStore file), this one always uses one plain file in the device folder, and
        /// creates the folder first.
        /// </summary>
        public static AccountStore Create()
        {
            string folder = Environment.GetEnvironmentVariable("SANDPIPER_DEVICE_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sandpiper");
            Directory.CreateDirectory(folder);
            return new AccountStore(Path.Combine(folder, "accounts.json"));
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            return Load().TryGetValue(serviceId, out var accounts) ? accounts : new List<Account>();
        }

        public void Save(Account account, string serviceId)
        {
            var all = Load();
            if (!all.TryGetValue(serviceId, out var accounts))
            {
                all[serviceId] = accounts = new List<Account>();
            }
            accounts.RemoveAll(a => a.Username == account.Username);
            accounts.Add(account);
            Write(all);
        }

        public void Delete(Account account, string serviceId)
        {
            var all = Load();
            if (all.TryGetValue(serviceId, out var accounts))
            {
                accounts.RemoveAll(a => a.Username == account.Username);
                Write(all);
            }
        }

        private Dictionary<string, List<Account>> Load()
        {
            return File.Exists(_path)
                ? JsonConvert.DeserializeObject<Dictionary<string, List<Account>>>(File.ReadAllText(_path))
                : new Dictionary<string, List<Account>>();
        }

        private void Write(Dictionary<string, List<Account>> all)
        {
            File.WriteAllText(_path, JsonConvert.SerializeObject(all));
        }
    }
}

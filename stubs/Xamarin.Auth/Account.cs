// Stand-in for Xamarin.Auth's Account: a user name and its named properties.
using System.Collections.Generic;

namespace Xamarin.Auth
{
    /// <summary>
    /// Unlike Xamarin.Auth's Account, this stub has no Cookies or Serialize.
    /// </summary>
    public class Account
    {
        public Account()
        {
        }

        public Account(string username, IDictionary<string, string> properties = null)
        {
            Username = username;
            if (properties != null)
            {
                foreach (var property in properties)
                {
                    Properties[property.Key] = property.Value;
                }
            }
        }

        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}

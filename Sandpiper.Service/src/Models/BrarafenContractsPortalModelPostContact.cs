/*
 * Holds contact details for a request body as a plain Newtonsoft.Json model: first and last name,
 * a paperless preference, email, phone with extension and a nested address, each under a JSON key
 * equal to its property name.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.PostContact
    /// </summary>
    public class BrarafenContractsPortalModelPostContact
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPostContact class.
        /// </summary>
        public BrarafenContractsPortalModelPostContact()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPostContact class.
        /// </summary>
        public BrarafenContractsPortalModelPostContact(string firstName = default(string), string lastName = default(string), bool? isPaperless = default(bool?), string email = default(string), string phone = default(string), string extension = default(string), BrarafenContractsPortalModelAddress address = default(BrarafenContractsPortalModelAddress))
        {
            // Every argument defaults to null, so any subset of fields can be supplied and the
            // rest stay unset; no validation or trimming happens here.
            FirstName = firstName;
            LastName = lastName;
            IsPaperless = isPaperless;
            Email = email;
            Phone = phone;
            Extension = extension;
            Address = address;
        }

        [JsonProperty(PropertyName = "FirstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "LastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Nullable, so an absent JSON value stays null and can be told apart from an explicit
        /// false.
        /// </summary>
        [JsonProperty(PropertyName = "IsPaperless")]
        public bool? IsPaperless { get; set; }

        [JsonProperty(PropertyName = "Email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "Phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Kept as a string separate from Phone; nothing here joins the two.
        /// </summary>
        [JsonProperty(PropertyName = "Extension")]
        public string Extension { get; set; }

        [JsonProperty(PropertyName = "Address")]
        public BrarafenContractsPortalModelAddress Address { get; set; }

    }
}

/*
 * Holds a customer contact read from the service. Two display helpers, a dashed phone number and a
 * full name, are computed from the stored fields on each read. The address arrives as a list of
 * address models and is passed through unchanged.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    public class BrarafenContractsPortalModelContact
    {
        /// <summary>
        /// Inserts dashes into a number of ten digits, so "5551234567" becomes "555-123-4567".
        /// Input of other lengths or with existing formatting is returned unchanged, and no phone
        /// gives empty text. Extension is not included.
        /// </summary>
        public string FormattedPhoneNumber
        {
            get
            {
                return Regex.Replace(Phone ?? "", @"^(\d{3})(\d{3})(\d{4})$", "$1-$2-$3");
            }
        }
        public string FullName
        {
            get
            {
                // A null part concatenates as empty text. A missing last name leaves a trailing
                // space, as in "Ann ", and if both are missing the result is a single space.
                return FirstName + " " + LastName;
            }
        }

        public BrarafenContractsPortalModelContact()
        {
        }

        /// <summary>
        /// All arguments are optional and assigned as given, with no checks. FormattedPhoneNumber
        /// and FullName read these values later.
        /// </summary>
        public BrarafenContractsPortalModelContact(string firstName = default(string), string lastName = default(string), bool? isPaperless = default(bool?), string email = default(string), string phone = default(string), string extension = default(string), IList<BrarafenContractsPortalModelAddress> address = default(IList<BrarafenContractsPortalModelAddress>))
        {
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

        [JsonProperty(PropertyName = "IsPaperless")]
        public bool? IsPaperless { get; set; }

        [JsonProperty(PropertyName = "Email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "Phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "Extension")]
        public string Extension { get; set; }

        /// <summary>
        /// Because this is a list, a contact may carry zero, one or several addresses; nothing here
        /// picks one of them.
        /// </summary>
        [JsonProperty(PropertyName = "Address")]
        public IList<BrarafenContractsPortalModelAddress> Address { get; set; }
    }
}

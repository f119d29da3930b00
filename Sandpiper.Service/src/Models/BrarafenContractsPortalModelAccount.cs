/*
 * Maps one account holder's profile to JSON: an owner id, name, contact and location fields, brand
 * fields, an account number and two flags. The parameterized constructor copies its fourteen
 * arguments one to one into the properties of the same name, and each argument defaults to null.
 * Each JSON key matches its property name exactly. Every property has a public setter, so
 * deserialization or any caller can change a value after construction.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelAccount
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAccount class.
        /// </summary>
        public BrarafenContractsPortalModelAccount()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAccount class.
        /// </summary>
        public BrarafenContractsPortalModelAccount(int? petOwnerId = default(int?), string firstName = default(string), string lastName = default(string), string emailAddress = default(string), string state = default(string), string city = default(string), string zipCode = default(string), string phoneNumber = default(string), string brandName = default(string), string brandCode = default(string), string chatURL = default(string), string accountNumber = default(string), bool? eligibleForWhiskerDocs = default(bool?), bool? goFetchCustomer = default(bool?))
        {
            // Any argument left out is null, so a call with no arguments gives the same state as
            // the parameterless constructor.
            PetOwnerId = petOwnerId;
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            State = state;
            City = city;
            ZipCode = zipCode;
            PhoneNumber = phoneNumber;
            BrandName = brandName;
            BrandCode = brandCode;
            ChatURL = chatURL;
            AccountNumber = accountNumber;
            EligibleForWhiskerDocs = eligibleForWhiskerDocs;
            GoFetchCustomer = goFetchCustomer;
        }

        /// <summary>
        /// Nullable int, so an absent or null JSON value stays null rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "PetOwnerId")]
        public int? PetOwnerId { get; set; }

        [JsonProperty(PropertyName = "FirstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "LastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "State")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "City")]
        public string City { get; set; }

        /// <summary>
        /// Stored as a string, so leading zeros in the value survive the JSON round trip.
        /// </summary>
        [JsonProperty(PropertyName = "ZipCode")]
        public string ZipCode { get; set; }

        [JsonProperty(PropertyName = "PhoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty(PropertyName = "BrandName")]
        public string BrandName { get; set; }

        [JsonProperty(PropertyName = "BrandCode")]
        public string BrandCode { get; set; }

        /// <summary>
        /// The JSON key keeps the upper-case URL spelling. If the property is renamed, PropertyName
        /// must stay as it is to keep the wire format.
        /// </summary>
        [JsonProperty(PropertyName = "ChatURL")]
        public string ChatURL { get; set; }

        [JsonProperty(PropertyName = "AccountNumber")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Both flags are nullable bools. Null, which comes from an absent or null JSON value, is
        /// distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "EligibleForWhiskerDocs")]
        public bool? EligibleForWhiskerDocs { get; set; }

        [JsonProperty(PropertyName = "GoFetchCustomer")]
        public bool? GoFetchCustomer { get; set; }

    }
}

using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Defines the address format for the system.
    /// </summary>
    public class BrarafenContractsPortalModelAddress
    {
        /// <summary>
        /// Initializes a new instance of the BrarafenContractsPortalModelAddress
        /// class.
        /// </summary>
        public BrarafenContractsPortalModelAddress()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the BrarafenContractsPortalModelAddress
        /// class.
        /// </summary>
        public BrarafenContractsPortalModelAddress(string street1 = default(string), string street2 = default(string), string state = default(string), string zipcode = default(string), string county = default(string), string city = default(string), string zip4 = default(string), bool? isBilling = default(bool?), bool? isRating = default(bool?), bool? isMailing = default(bool?), bool? isVerified = default(bool?))
        {
            // Every argument defaults to null, so omitted parts stay null rather than empty.
            Street1 = street1;
            Street2 = street2;
            State = state;
            Zipcode = zipcode;
            County = county;
            City = city;
            Zip4 = zip4;
            IsBilling = isBilling;
            IsRating = isRating;
            IsMailing = isMailing;
            IsVerified = isVerified;
        }

        /// <summary>
        /// Street line for display. Street2 is added only when it is neither null nor empty, e.g.
        /// "12 Oak St" plus "Apt 4" gives "12 Oak St, Apt 4", but "12 Oak St" alone when Street2 is
        /// empty.
        /// </summary>
        public string FullAddress
        {
            get
            {
                if (!string.IsNullOrEmpty(Street2))
                    return Street1 + ", " + Street2;
                else
                    return Street1;
            }
        }

        /// <summary>
        /// Null parts concatenate as empty strings, so the separators always appear. For example,
        /// City "Austin", State "TX", Zipcode "78701" gives "Austin, TX 78701", and all null gives
        /// ", ". Zip4 is not included.
        /// </summary>
        public string CityStateZip
        {
            get
            {
                return City + ", " + State + " " + Zipcode;
            }
        }

        /// <summary>
        /// Joins the two lines above, e.g. "12 Oak St, Apt 4, Austin, TX 78701". These computed
        /// properties have no JsonProperty attribute but are public with getters, so
        /// Newtonsoft.Json still writes them when serializing by default.
        /// </summary>
        public string CompleteAddress
        {
            get
            {
                return FullAddress + ", " + CityStateZip;
            }
        }

        /// <summary>
        /// Gets or sets street1.
        /// </summary>
        [JsonProperty(PropertyName = "Street1")]
        public string Street1 { get; set; }

        /// <summary>
        /// Gets or sets street2.
        /// </summary>
        [JsonProperty(PropertyName = "Street2")]
        public string Street2 { get; set; }

        /// <summary>
        /// Gets or sets state.
        /// </summary>
        [JsonProperty(PropertyName = "State")]
        public string State { get; set; }

        /// <summary>
        /// Gets or sets zipcode.
        /// </summary>
        [JsonProperty(PropertyName = "Zipcode")]
        public string Zipcode { get; set; }

        /// <summary>
        /// Gets or sets county.
        /// </summary>
        [JsonProperty(PropertyName = "County")]
        public string County { get; set; }

        /// <summary>
        /// Gets or sets city.
        /// </summary>
        [JsonProperty(PropertyName = "City")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets zip4.
        /// </summary>
        [JsonProperty(PropertyName = "Zip4")]
        public string Zip4 { get; set; }

        /// <summary>
        /// Gets or sets is billing.
        /// </summary>
        [JsonProperty(PropertyName = "IsBilling")]
        public bool? IsBilling { get; set; }

        /// <summary>
        /// Gets or sets is rating.
        /// </summary>
        [JsonProperty(PropertyName = "IsRating")]
        public bool? IsRating { get; set; }

        /// <summary>
        /// Gets or sets is mailing.
        /// </summary>
        [JsonProperty(PropertyName = "IsMailing")]
        public bool? IsMailing { get; set; }

        /// <summary>
        /// Gets or sets is verified.
        /// </summary>
        [JsonProperty(PropertyName = "IsVerified")]
        public bool? IsVerified { get; set; }

    }
}

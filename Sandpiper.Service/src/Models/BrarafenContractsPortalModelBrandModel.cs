/*
 * Holds one brand's contact profile as JSON: an id and a name; phone, fax and email for customer
 * service, claims and sales; a postal address; a web site URL; a description; a billing phone; and
 * hours for weekdays, Saturday and Sunday. The parameterized constructor takes twenty-two optional
 * arguments and copies each into the property of the same name, with null as the default. Each
 * JSON key equals its property name, including the lower-case c in Zipcode. Every value except
 * BrandId is a string, so no format is checked for phones, emails or hours.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelBrandModel
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelBrandModel class.
        /// </summary>
        public BrarafenContractsPortalModelBrandModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelBrandModel class.
        /// </summary>
        public BrarafenContractsPortalModelBrandModel(int? brandId = default(int?), string name = default(string), string customerServicePhone = default(string), string customerServiceFax = default(string), string customerServiceEmail = default(string), string claimsPhone = default(string), string claimsFax = default(string), string claimsEmail = default(string), string salesPhone = default(string), string salesFax = default(string), string salesEmail = default(string), string address1 = default(string), string address2 = default(string), string city = default(string), string state = default(string), string zipcode = default(string), string webSiteUrl = default(string), string description = default(string), string billingPhone = default(string), string weekDayHours = default(string), string saturdayHours = default(string), string sundayHours = default(string))
        {
            // Many consecutive parameters are strings, so two arguments in swapped positions still
            // compile. Named arguments guard against that.
            BrandId = brandId;
            Name = name;
            CustomerServicePhone = customerServicePhone;
            CustomerServiceFax = customerServiceFax;
            CustomerServiceEmail = customerServiceEmail;
            ClaimsPhone = claimsPhone;
            ClaimsFax = claimsFax;
            ClaimsEmail = claimsEmail;
            SalesPhone = salesPhone;
            SalesFax = salesFax;
            SalesEmail = salesEmail;
            Address1 = address1;
            Address2 = address2;
            City = city;
            State = state;
            Zipcode = zipcode;
            WebSiteUrl = webSiteUrl;
            Description = description;
            BillingPhone = billingPhone;
            WeekDayHours = weekDayHours;
            SaturdayHours = saturdayHours;
            SundayHours = sundayHours;
        }

        /// <summary>
        /// Nullable int, so an absent or null JSON value gives null, not zero.
        /// </summary>
        [JsonProperty(PropertyName = "BrandId")]
        public int? BrandId { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "CustomerServicePhone")]
        public string CustomerServicePhone { get; set; }

        [JsonProperty(PropertyName = "CustomerServiceFax")]
        public string CustomerServiceFax { get; set; }

        [JsonProperty(PropertyName = "CustomerServiceEmail")]
        public string CustomerServiceEmail { get; set; }

        [JsonProperty(PropertyName = "ClaimsPhone")]
        public string ClaimsPhone { get; set; }

        [JsonProperty(PropertyName = "ClaimsFax")]
        public string ClaimsFax { get; set; }

        [JsonProperty(PropertyName = "ClaimsEmail")]
        public string ClaimsEmail { get; set; }

        [JsonProperty(PropertyName = "SalesPhone")]
        public string SalesPhone { get; set; }

        [JsonProperty(PropertyName = "SalesFax")]
        public string SalesFax { get; set; }

        [JsonProperty(PropertyName = "SalesEmail")]
        public string SalesEmail { get; set; }

        /// <summary>
        /// Address1 and Address2 are separate keys. A missing second line stays null rather than
        /// empty.
        /// </summary>
        [JsonProperty(PropertyName = "Address1")]
        public string Address1 { get; set; }

        [JsonProperty(PropertyName = "Address2")]
        public string Address2 { get; set; }

        [JsonProperty(PropertyName = "City")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "State")]
        public string State { get; set; }

        /// <summary>
        /// The key is Zipcode, unlike ZipCode in the account model, so the two classes use
        /// different JSON names for this field.
        /// </summary>
        [JsonProperty(PropertyName = "Zipcode")]
        public string Zipcode { get; set; }

        /// <summary>
        /// Stored as a string and not parsed or checked as a URI here.
        /// </summary>
        [JsonProperty(PropertyName = "WebSiteUrl")]
        public string WebSiteUrl { get; set; }

        [JsonProperty(PropertyName = "Description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "BillingPhone")]
        public string BillingPhone { get; set; }

        /// <summary>
        /// The three hours fields are free text, so the hours text is kept in whatever format it
        /// arrives.
        /// </summary>
        [JsonProperty(PropertyName = "WeekDayHours")]
        public string WeekDayHours { get; set; }

        [JsonProperty(PropertyName = "SaturdayHours")]
        public string SaturdayHours { get; set; }

        [JsonProperty(PropertyName = "SundayHours")]
        public string SundayHours { get; set; }

    }
}

using Newtonsoft.Json;


namespace Sandpiper.Service.Models
{
	/// <summary>
	/// Vet record. IsFavorited has no JsonProperty attribute, so it is client-side state that
	/// defaults to false after deserialization unless the JSON carries a matching "IsFavorited"
	/// member.
	/// </summary>
	public class BrarafenContractsPortalModelVet { 
        /// <summary>
        /// The explicit initializer matches bool's default and documents that new vets start
        /// unfavorited.
        /// </summary>
        public bool IsFavorited { get; set; } = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrarafenContractsPortalModelVet" /> class.
        /// </summary>
        public BrarafenContractsPortalModelVet()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrarafenContractsPortalModelVet" /> class.
        /// BrarafenContractsPortalModelVet
        /// </summary>
        /// <param name="vetId">vetId.</param>
        /// <param name="companyName">companyName.</param>
        /// <param name="city">city.</param>
        /// <param name="phoneNumber">phoneNumber.</param>
        /// <param name="faxNumber">faxNumber.</param>
        /// <param name="zipCodeId">zipCodeId.</param>
        /// <param name="zipcode">zipcode.</param>
        /// <param name="stateName">stateName.</param>
        /// <param name="isWebVisible">isWebVisible.</param>
        /// <param name="street1">street1.</param>
        /// <param name="street2">street2.</param>
        public BrarafenContractsPortalModelVet(int? vetId = default(int?), string companyName = default(string), string city = default(string), string phoneNumber = default(string), string faxNumber = default(string), int? zipCodeId = default(int?), string zipcode = default(string), string stateName = default(string), bool? isWebVisible = default(bool?), string street1 = default(string), string street2 = default(string))
        {
            // Copies values without normalizing; Zipcode and ZipCodeId are independent and are
            // never checked against each other.
            VetId = vetId;
            CompanyName = companyName;
            City = city;
            PhoneNumber = phoneNumber;
            FaxNumber = faxNumber;
            ZipCodeId = zipCodeId;
            Zipcode = zipcode;
            StateName = stateName;
            IsWebVisible = isWebVisible;
            Street1 = street1;
            Street2 = street2;
        }

		/// <summary>
		/// Gets or Sets VetId
		/// </summary>
		[JsonProperty(PropertyName = "VetId")]
		public int? VetId { get; set; }

		/// <summary>
		/// Gets or Sets CompanyName
		/// </summary>
		[JsonProperty(PropertyName = "CompanyName")]
		public string CompanyName { get; set; }

		/// <summary>
		/// Gets or Sets City
		/// </summary>
		[JsonProperty(PropertyName = "City")]
		public string City { get; set; }

		/// <summary>
		/// Gets or Sets PhoneNumber
		/// </summary>
		[JsonProperty(PropertyName = "PhoneNumber")]
		public string PhoneNumber { get; set; }

		/// <summary>
		/// Gets or Sets FaxNumber
		/// </summary>
		[JsonProperty(PropertyName = "FaxNumber")]
		public string FaxNumber { get; set; }

		/// <summary>
		/// Gets or Sets ZipCodeId
		/// </summary>
		[JsonProperty(PropertyName = "ZipCodeId")]
		public int? ZipCodeId { get; set; }

		/// <summary>
		/// Gets or Sets Zipcode
		/// </summary>
		[JsonProperty(PropertyName = "Zipcode")]
		public string Zipcode { get; set; }

		/// <summary>
		/// Gets or Sets StateName
		/// </summary>
		[JsonProperty(PropertyName = "StateName")]
		public string StateName { get; set; }

		/// <summary>
		/// Gets or Sets IsWebVisible
		/// </summary>
		[JsonProperty(PropertyName = "IsWebVisible")]
		public bool? IsWebVisible { get; set; }

		/// <summary>
		/// Gets or Sets Street1
		/// </summary>
		[JsonProperty(PropertyName = "Street1")]
		public string Street1 { get; set; }

		/// <summary>
		/// Gets or Sets Street2
		/// </summary>
		[JsonProperty(PropertyName = "Street2")]
		public string Street2 { get; set; }

	}
}

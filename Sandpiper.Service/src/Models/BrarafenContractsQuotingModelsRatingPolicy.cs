using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Policy information on the ratings of quotes
    /// </summary>
    public partial class BrarafenContractsQuotingModelsRatingPolicy
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsRatingPolicy class.
        /// </summary>
        public BrarafenContractsQuotingModelsRatingPolicy() { }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsRatingPolicy class.
        /// </summary>
        public BrarafenContractsQuotingModelsRatingPolicy(IList<BrarafenContractsQuotingModelsQuotesWellnessOption> wellnessOptions = default(IList<BrarafenContractsQuotingModelsQuotesWellnessOption>), BrarafenContractsQuotingModelsQuotesCCEOption cCEOption = default(BrarafenContractsQuotingModelsQuotesCCEOption), double? price = default(double?), double? cHEPrice = default(double?), double? cCEPrice = default(double?), BrarafenCommonValueTypesProductVersion version = default(BrarafenCommonValueTypesProductVersion), int? minorVersion = default(int?), int? deductible = default(int?), int? copay = default(int?), int? level = default(int?), int? cCELevel = default(int?), int? cCEAvailability = default(int?), int? cHEAvailability = default(int?), int? annualLimitAvailability = default(int?), System.DateTime? effectiveDate = default(System.DateTime?), string marketingName = default(string), string code = default(string), IList<BrarafenContractsClientQuotingModelsRatingAnnualLimitOption> annualLimitOptions = default(IList<BrarafenContractsClientQuotingModelsRatingAnnualLimitOption>))
        {
            // Every argument is stored as given, with no checks and no copies. Default arguments
            // leave a property null, and null also means absent in JSON, so the deserialized
            // object cannot tell an unset value from an omitted one. The WellnessOptions and
            // AnnualLimitOptions lists are held by reference, so later changes by the caller show
            // up here.
            WellnessOptions = wellnessOptions;
            CCEOption = cCEOption;
            // Price, CHEPrice and CCEPrice are separate nullable doubles, and nothing here adds
            // them together. A total that includes add-ons has to be summed by the caller, and it
            // must decide what a null add-on price counts as.
            Price = price;
            CHEPrice = cHEPrice;
            CCEPrice = cCEPrice;
            Version = version;
            MinorVersion = minorVersion;
            // Deductible is stored in thousands of dollars, rounded down, but Copay is stored in
            // whole dollars. A 1,500.00 deductible is sent as 1 and a 250.00 copay as 250, so the
            // two fields cannot be compared or shown with the same scaling.
            Deductible = deductible;
            Copay = copay;
            Level = level;
            CCELevel = cCELevel;
            // The three availability fields are int? even though their comments describe yes-or-no
            // flags. Code that reads them should not assume only 0 and 1 can arrive.
            CCEAvailability = cCEAvailability;
            CHEAvailability = cHEAvailability;
            AnnualLimitAvailability = annualLimitAvailability;
            // EffectiveDate is a DateTime? with no time zone attached here, so how it is read
            // depends on the serializer settings.
            EffectiveDate = effectiveDate;
            MarketingName = marketingName;
            Code = code;
            AnnualLimitOptions = annualLimitOptions;
        }

        /// <summary>
        /// Gets or sets wellness options on a quote base product
        /// </summary>
        [JsonProperty(PropertyName = "WellnessOptions")]
        public IList<BrarafenContractsQuotingModelsQuotesWellnessOption> WellnessOptions { get; set; }

        /// <summary>
        /// Gets or sets CCE option on a quote base product
        /// </summary>
        [JsonProperty(PropertyName = "CCEOption")]
        public BrarafenContractsQuotingModelsQuotesCCEOption CCEOption { get; set; }

        /// <summary>
        /// Gets or sets a value of product price this value is after applied
        /// discount
        /// </summary>
        [JsonProperty(PropertyName = "Price")]
        public double? Price { get; set; }

        /// <summary>
        /// Gets or sets a value of CHE Addon Price
        /// </summary>
        [JsonProperty(PropertyName = "CHEPrice")]
        public double? CHEPrice { get; set; }

        /// <summary>
        /// Gets or sets a value of CCE Addon Price
        /// </summary>
        [JsonProperty(PropertyName = "CCEPrice")]
        public double? CCEPrice { get; set; }

        /// <summary>
        /// Gets or sets version number for the changes
        /// </summary>
        [JsonProperty(PropertyName = "Version")]
        public BrarafenCommonValueTypesProductVersion Version { get; set; }

        /// <summary>
        /// Gets or sets minor version number for the non major version
        /// changes
        /// </summary>
        [JsonProperty(PropertyName = "MinorVersion")]
        public int? MinorVersion { get; set; }

        /// <summary>
        /// Gets or sets deductible in 1,000.00 dollars (1000.00 would be
        /// passed in as 1) integer rounded down
        /// </summary>
        [JsonProperty(PropertyName = "Deductible")]
        public int? Deductible { get; set; }

        /// <summary>
        /// Gets or sets copay in 1.00 dollars (1.00 would be passed in as 1)
        /// integer rounded down
        /// </summary>
        [JsonProperty(PropertyName = "Copay")]
        public int? Copay { get; set; }

        /// <summary>
        /// Gets or sets level of this product
        /// </summary>
        [JsonProperty(PropertyName = "Level")]
        public int? Level { get; set; }

        /// <summary>
        /// Gets or sets cCE level base for this product
        /// </summary>
        [JsonProperty(PropertyName = "CCELevel")]
        public int? CCELevel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this product availability
        /// for CCE addon
        /// </summary>
        [JsonProperty(PropertyName = "CCEAvailability")]
        public int? CCEAvailability { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this product availability
        /// for CHE addon
        /// </summary>
        [JsonProperty(PropertyName = "CHEAvailability")]
        public int? CHEAvailability { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this product availability
        /// for different annual limit options
        /// </summary>
        [JsonProperty(PropertyName = "AnnualLimitAvailability")]
        public int? AnnualLimitAvailability { get; set; }

        /// <summary>
        /// Gets or sets a value of effective date when this product will be
        /// effective
        /// </summary>
        [JsonProperty(PropertyName = "EffectiveDate")]
        public System.DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// Gets or sets a value of product marketing name for this client
        /// </summary>
        [JsonProperty(PropertyName = "MarketingName")]
        public string MarketingName { get; set; }

        /// <summary>
        /// Gets or sets a value of product underwriting code
        /// </summary>
        [JsonProperty(PropertyName = "Code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets AnnualLimit Options for policy with cost
        /// </summary>
        [JsonProperty(PropertyName = "AnnualLimitOptions")]
        public IList<BrarafenContractsClientQuotingModelsRatingAnnualLimitOption> AnnualLimitOptions { get; set; }

    }
}

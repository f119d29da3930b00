/*
 * Describes an add-a-pet quote: the current pets and the added pet as premium comparison objects,
 * premium totals, a transaction fee, several coverage dates held as strings, a billing frequency,
 * a state, and a major and minor version. Nothing here checks the dates against each other or ties
 * BillingFrequency to the amounts. Every value is stored as supplied and serialized under its
 * fixed JSON key.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPortalAddAPetQuote
    /// </summary>
    public partial class BrarafenContractsPortalModelPortalAddAPetQuote
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPortalAddAPetQuote class.
        /// </summary>
        public BrarafenContractsPortalModelPortalAddAPetQuote()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPortalAddAPetQuote class.
        /// </summary>
        public BrarafenContractsPortalModelPortalAddAPetQuote(string quoteGUID = default(string), IList<BrarafenContractsPortalModelExistingPet> existingPet = default(IList<BrarafenContractsPortalModelExistingPet>), BrarafenContractsPortalModelExistingPet addedPet = default(BrarafenContractsPortalModelExistingPet), double? totalExistingPremium = default(double?), double? totalNewPremium = default(double?), double? transactionFee = default(double?), double? totalDifference = default(double?), string startDate = default(string), string illnessDate = default(string), string heredityDate = default(string), string accidentDate = default(string), string wellnessDate = default(string), int? billingFrequency = default(int?), string alternativeStartDate = default(string), string state = default(string), int? majorVersion = default(int?), int? minorVersion = default(int?))
        {
            // The five consecutive string parameters, startDate through wellnessDate, can be
            // swapped in a positional call without a compile error. Named arguments are the only
            // guard against mixing up these dates.
            QuoteGUID = quoteGUID;
            // ExistingPet is a list and AddedPet a single object of the same pet model, so the
            // added pet carries its own ExistingPremium, NewPremium and Difference fields.
            ExistingPet = existingPet;
            AddedPet = addedPet;
            TotalExistingPremium = totalExistingPremium;
            TotalNewPremium = totalNewPremium;
            TransactionFee = transactionFee;
            TotalDifference = totalDifference;
            StartDate = startDate;
            IllnessDate = illnessDate;
            HeredityDate = heredityDate;
            AccidentDate = accidentDate;
            WellnessDate = wellnessDate;
            BillingFrequency = billingFrequency;
            AlternativeStartDate = alternativeStartDate;
            State = state;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "QuoteGUID")]
        public string QuoteGUID { get; set; }

        [JsonProperty(PropertyName = "ExistingPet")]
        public IList<BrarafenContractsPortalModelExistingPet> ExistingPet { get; set; }

        [JsonProperty(PropertyName = "AddedPet")]
        public BrarafenContractsPortalModelExistingPet AddedPet { get; set; }

        /// <summary>
        /// The totals are not summed from the pets. Two existing pets with ExistingPremium 20 and
        /// 25 leave TotalExistingPremium at whatever was passed, or null if omitted; it never
        /// becomes 45 on its own.
        /// </summary>
        [JsonProperty(PropertyName = "TotalExistingPremium")]
        public double? TotalExistingPremium { get; set; }

        [JsonProperty(PropertyName = "TotalNewPremium")]
        public double? TotalNewPremium { get; set; }

        /// <summary>
        /// TransactionFee is a separate value; the class does not fold it into TotalNewPremium or
        /// TotalDifference.
        /// </summary>
        [JsonProperty(PropertyName = "TransactionFee")]
        public double? TransactionFee { get; set; }

        [JsonProperty(PropertyName = "TotalDifference")]
        public double? TotalDifference { get; set; }

        [JsonProperty(PropertyName = "StartDate")]
        public string StartDate { get; set; }

        [JsonProperty(PropertyName = "IllnessDate")]
        public string IllnessDate { get; set; }

        [JsonProperty(PropertyName = "HeredityDate")]
        public string HeredityDate { get; set; }

        [JsonProperty(PropertyName = "AccidentDate")]
        public string AccidentDate { get; set; }

        [JsonProperty(PropertyName = "WellnessDate")]
        public string WellnessDate { get; set; }

        /// <summary>
        /// BillingFrequency is a plain nullable int, and no set of allowed values is enforced here.
        /// </summary>
        [JsonProperty(PropertyName = "BillingFrequency")]
        public int? BillingFrequency { get; set; }

        [JsonProperty(PropertyName = "AlternativeStartDate")]
        public string AlternativeStartDate { get; set; }

        [JsonProperty(PropertyName = "State")]
        public string State { get; set; }

        /// <summary>
        /// MajorVersion and MinorVersion are independent ints; no ordering or combination of them
        /// is done here.
        /// </summary>
        [JsonProperty(PropertyName = "MajorVersion")]
        public int? MajorVersion { get; set; }

        [JsonProperty(PropertyName = "MinorVersion")]
        public int? MinorVersion { get; set; }

    }
}

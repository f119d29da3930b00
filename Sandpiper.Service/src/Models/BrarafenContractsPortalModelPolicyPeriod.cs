/*
 * Records one billing period of an account policy: ids for the period, the account, a treaty and a
 * rider summary; effective and expiration dates; last and next invoice dates; and payment and fee
 * figures, all under fixed JSON keys. Every field is nullable and independent. The class does not
 * order the dates, compare PaidToDate with either bound, or derive any amount from another.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPolicyPeriod
    /// </summary>
    public partial class BrarafenContractsPortalModelPolicyPeriod
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicyPeriod class.
        /// </summary>
        public BrarafenContractsPortalModelPolicyPeriod()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicyPeriod class.
        /// </summary>
        public BrarafenContractsPortalModelPolicyPeriod(int? accountPolicyPeriodId = default(int?), int? accountId = default(int?), System.DateTime? effectiveDate = default(System.DateTime?), System.DateTime? expirationDate = default(System.DateTime?), System.DateTime? lastInvoiceDate = default(System.DateTime?), System.DateTime? nextInvoiceDate = default(System.DateTime?), double? paymentPeriods = default(double?), double? premiumRecieved = default(double?), System.DateTime? paidToDate = default(System.DateTime?), double? feesReceived = default(double?), int? treatyId = default(int?), int? wAccountRiderSummaryId = default(int?))
        {
            AccountPolicyPeriodId = accountPolicyPeriodId;
            AccountId = accountId;
            EffectiveDate = effectiveDate;
            ExpirationDate = expirationDate;
            LastInvoiceDate = lastInvoiceDate;
            NextInvoiceDate = nextInvoiceDate;
            PaymentPeriods = paymentPeriods;
            PremiumRecieved = premiumRecieved;
            PaidToDate = paidToDate;
            FeesReceived = feesReceived;
            TreatyId = treatyId;
            WAccountRiderSummaryId = wAccountRiderSummaryId;
            // CustomInit runs after all twelve assignments, so it sees every constructor argument,
            // and anything it sets replaces them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "AccountPolicyPeriodId")]
        public int? AccountPolicyPeriodId { get; set; }

        [JsonProperty(PropertyName = "AccountId")]
        public int? AccountId { get; set; }

        [JsonProperty(PropertyName = "EffectiveDate")]
        public System.DateTime? EffectiveDate { get; set; }

        [JsonProperty(PropertyName = "ExpirationDate")]
        public System.DateTime? ExpirationDate { get; set; }

        [JsonProperty(PropertyName = "LastInvoiceDate")]
        public System.DateTime? LastInvoiceDate { get; set; }

        [JsonProperty(PropertyName = "NextInvoiceDate")]
        public System.DateTime? NextInvoiceDate { get; set; }

        /// <summary>
        /// PaymentPeriods is a double, not an int, so a fractional count such as 10.5 passes
        /// through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "PaymentPeriods")]
        public double? PaymentPeriods { get; set; }

        /// <summary>
        /// The JSON key is exactly PremiumRecieved, as spelled in the attribute. Anyone reading the
        /// raw JSON must use that key, and renaming the property leaves the key unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "PremiumRecieved")]
        public double? PremiumRecieved { get; set; }

        /// <summary>
        /// PaidToDate is a date, not an amount, unlike PremiumRecieved and FeesReceived beside it.
        /// </summary>
        [JsonProperty(PropertyName = "PaidToDate")]
        public System.DateTime? PaidToDate { get; set; }

        [JsonProperty(PropertyName = "FeesReceived")]
        public double? FeesReceived { get; set; }

        [JsonProperty(PropertyName = "TreatyId")]
        public int? TreatyId { get; set; }

        [JsonProperty(PropertyName = "WAccountRiderSummaryId")]
        public int? WAccountRiderSummaryId { get; set; }

    }
}

/*
 * Describes one payment: an amount, an optional stored billing record id, a numeric billing type,
 * and bank or card detail objects, all under fixed JSON keys. The class does not require exactly
 * one of AchDetails and CreditCardDetails, nor any link between them and BillingType. Any
 * combination, including all null, is kept as given.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPaymentDetail
    /// </summary>
    public partial class BrarafenContractsPortalModelPaymentDetail
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentDetail class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentDetail()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentDetail class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentDetail(double? amount = default(double?), int? billingInformationId = default(int?), int? billingType = default(int?), BrarafenContractsPortalModelACHDetails achDetails = default(BrarafenContractsPortalModelACHDetails), BrarafenContractsPortalModelCreditCardDetails creditCardDetails = default(BrarafenContractsPortalModelCreditCardDetails))
        {
            Amount = amount;
            BillingInformationId = billingInformationId;
            BillingType = billingType;
            AchDetails = achDetails;
            CreditCardDetails = creditCardDetails;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Amount is a double, so currency values such as 0.1 are held as binary approximations.
        /// </summary>
        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "BillingInformationId")]
        public int? BillingInformationId { get; set; }

        /// <summary>
        /// BillingType is an int here, while the payment summary model holds BillingType as a
        /// string, so values cannot be copied between the two without conversion.
        /// </summary>
        [JsonProperty(PropertyName = "BillingType")]
        public int? BillingType { get; set; }

        [JsonProperty(PropertyName = "AchDetails")]
        public BrarafenContractsPortalModelACHDetails AchDetails { get; set; }

        [JsonProperty(PropertyName = "CreditCardDetails")]
        public BrarafenContractsPortalModelCreditCardDetails CreditCardDetails { get; set; }

    }
}

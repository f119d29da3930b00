/*
 * Carries a payment aimed at one invoice: the same amount, billing, bank and card fields as the
 * general payment detail model, plus InvoiceId. The two classes share no base type, so a field
 * added to one must be added to the other by hand. Nothing here checks Amount against an invoice
 * balance or requires a single payment method.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPaymentDetailSingleInvoice
    /// </summary>
    public partial class BrarafenContractsPortalModelPaymentDetailSingleInvoice
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentDetailSingleInvoice class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentDetailSingleInvoice()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentDetailSingleInvoice class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentDetailSingleInvoice(int? invoiceId = default(int?), double? amount = default(double?), int? billingInformationId = default(int?), int? billingType = default(int?), BrarafenContractsPortalModelACHDetails achDetails = default(BrarafenContractsPortalModelACHDetails), BrarafenContractsPortalModelCreditCardDetails creditCardDetails = default(BrarafenContractsPortalModelCreditCardDetails))
        {
            // Unlike the general payment detail constructor, this one takes InvoiceId first.
            // Positional arguments copied from a call to that constructor do not line up here, so
            // named arguments are the reliable form.
            InvoiceId = invoiceId;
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
        /// InvoiceId is null when the JSON omits it; the class does not reject a payment with no
        /// invoice id.
        /// </summary>
        [JsonProperty(PropertyName = "InvoiceId")]
        public int? InvoiceId { get; set; }

        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "BillingInformationId")]
        public int? BillingInformationId { get; set; }

        [JsonProperty(PropertyName = "BillingType")]
        public int? BillingType { get; set; }

        [JsonProperty(PropertyName = "AchDetails")]
        public BrarafenContractsPortalModelACHDetails AchDetails { get; set; }

        [JsonProperty(PropertyName = "CreditCardDetails")]
        public BrarafenContractsPortalModelCreditCardDetails CreditCardDetails { get; set; }

    }
}

/*
 * Builds a one-line label for a stored payment method from a billing record read through
 * Newtonsoft.Json. Description uses BillingType to choose between the card and ACH detail objects,
 * and it shows only the last four characters of the chosen account number. For example, type 1
 * with card type 2 and account "1234567890123456" gives "Visa card ending in 3456". The label is
 * rebuilt on every read from the current property values, so it follows any later change to
 * BillingType or to either detail object.
 */
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.Runtime;
namespace Sandpiper.Service.Models
{    
    public class BrarafenContractsPortalModelBillingInformation
    {
        public string Description
        {
            get
            {
                var description = "";
                // Billing type 1 reads the card details. Every other value, including null, reads
                // the ACH details instead, when there are any; with neither the label is empty.
                if (BillingType==1)
                {
                    // Card type codes 1 to 4 map to brand names. Any other code, or none, leaves the
                    // brand empty, so the text starts with " card ending in".
                    switch(CreditCardDetails.CardType)
                    {
                        case 1:
                            {
                                description = "Mastercard";
                                break;
                            }
                        case 2:
                            {
                                description = "Visa";
                                break;
                            }
                        case 3:
                            {
                                description = "Discover";
                                break;
                            }
                        case 4:
                            {
                                description = "American Express";
                                break;
                            }
                    }
                    // When BillingType is 1, CreditCardDetails must be set and its AccountNumber
                    // must have at least four characters; Substring(Length - 4) keeps exactly the
                    // last four.
                    description += " card ending in " + CreditCardDetails.AccountNumber.Substring(CreditCardDetails.AccountNumber.Length - 4);
                }

                else if (AchDetails != null)
                {
                    // The ACH account number follows the same four-character rule. A null
                    // AchDetails never reaches this line.
                    description = "Checking account ending in " + AchDetails.AccountNumber.Substring(AchDetails.AccountNumber.Length - 4);
                }
                return description;
            }
        }

        public BrarafenContractsPortalModelBillingInformation()
        {
        }

        
        /// <summary>
        /// Every argument is optional, so callers can set only the parts they have. Nothing is
        /// validated here; Description checks the values only when it is read.
        /// </summary>
        public BrarafenContractsPortalModelBillingInformation(int? billingInformationId = default(int?), int? billingType = default(int?), BrarafenContractsPortalModelACHDetails achDetails = default(BrarafenContractsPortalModelACHDetails), BrarafenContractsPortalModelCreditCardDetails creditCardDetails = default(BrarafenContractsPortalModelCreditCardDetails))
        {
            BillingInformationId = billingInformationId;
            BillingType = billingType;
            AchDetails = achDetails;
            CreditCardDetails = creditCardDetails;
        }

        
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

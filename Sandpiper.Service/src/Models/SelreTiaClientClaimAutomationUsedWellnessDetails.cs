using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Microsoft.Rest;
using Sandpiper.Service;
using Sandpiper.Service.Models;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Carries one used wellness entry between client and service; it has no nested models, so
    /// Validate has nothing to check.
    /// </summary>
    public class SelreTiaClientClaimAutomationUsedWellnessDetails
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SelreTiaClientClaimAutomationUsedWellnessDetails class.
        /// </summary>
        public SelreTiaClientClaimAutomationUsedWellnessDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// SelreTiaClientClaimAutomationUsedWellnessDetails class.
        /// </summary>
        public SelreTiaClientClaimAutomationUsedWellnessDetails(DateTime serviceDate, double? amountUsed = default(double?), int? claimId = default(int?), int? correspondenceId = default(int?))
        {
            AmountUsed = amountUsed;
            // ServiceDate is a non-nullable DateTime, so a payload that omits it deserializes to
            // DateTime.MinValue rather than null.
            ServiceDate = serviceDate;
            ClaimId = claimId;
            CorrespondenceId = correspondenceId;
        }

        /// <summary>
        /// A null amount is left out of the JSON or read back as null, never turned into zero here.
        /// </summary>
        [JsonProperty(PropertyName = "amountUsed")]
        public double? AmountUsed { get; set; }

        [JsonProperty(PropertyName = "serviceDate")]
        public DateTime ServiceDate { get; set; }

        [JsonProperty(PropertyName = "claimId")]
        public int? ClaimId { get; set; }

        [JsonProperty(PropertyName = "correspondenceId")]
        public int? CorrespondenceId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
        }
    }
}

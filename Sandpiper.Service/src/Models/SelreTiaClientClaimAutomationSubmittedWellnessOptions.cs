using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Request body for submitting wellness claim items.
    /// </summary>
    public class SelreTiaClientClaimAutomationSubmittedWellnessOptions
    {
        /// <summary>
        /// The parameterless constructor leaves LossDate at DateTime.MinValue, because LossDate is
        /// a non-nullable DateTime.
        /// </summary>
        public SelreTiaClientClaimAutomationSubmittedWellnessOptions()
        {

        }

        // <summary>
        // Initializes a new instance of the <see cref="SelreTiaClientClaimAutomationSubmittedWellnessOptions" /> class.
        // SelreTiaClientClaimAutomationSubmittedWellnessOptions
        // </summary>
        // <param name="claimId">claimId.</param>
        /// <param name="lossDate">Required. lossDate.</param>
        /// <param name="vetId">vetId.</param>
        /// <param name="wellnessDetails">wellnessDetails.</param>
        public SelreTiaClientClaimAutomationSubmittedWellnessOptions(DateTime lossDate, int? claimId = default(int?), int? vetId = default(int?), IList<SelreTiaClientClaimAutomationWellnessDetails> wellnessDetails = default(IList<SelreTiaClientClaimAutomationWellnessDetails>))
        {
            // LossDate is the only required argument. ClaimId, VetId and WellnessDetails may be
            // null.
            ClaimId = claimId;
            LossDate = lossDate;
            VetId = vetId;
            WellnessDetails = wellnessDetails;

        }

        /// <summary>
        /// Gets or Sets ClaimId
        /// </summary>
        [JsonProperty(PropertyName = "claimId")]
        public int? ClaimId { get; set; }

        /// <summary>
        /// Gets or Sets LossDate
        /// </summary>
        [JsonProperty(PropertyName = "lossDate")]
        public DateTime LossDate { get; set; }

        /// <summary>
        /// Gets or Sets VetId
        /// </summary>
        [JsonProperty(PropertyName = "vetId")]
        public int? VetId { get; set; }

        /// <summary>
        /// Gets or Sets WellnessDetails
        /// </summary>
        [JsonProperty(PropertyName = "wellnessDetails")]
        public IList<SelreTiaClientClaimAutomationWellnessDetails> WellnessDetails { get; set; }

        /// <summary>
        /// An empty, overridable validation hook: calling it never throws, and checks exist only if
        /// a subclass adds them.
        /// </summary>
        public virtual void Validate()
        {
        }
    }
}

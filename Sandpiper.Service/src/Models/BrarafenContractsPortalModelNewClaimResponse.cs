/*
 * Reports the outcome of a claim submission as a JSON object: a nullable success flag,
 * identifiers, the claimed total, and lists of error and warning text. The class keeps no rule
 * tying Success to the lists, so a reader has to check both. A null Success means the key was
 * absent or null.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelNewClaimResponse
    /// </summary>
    public partial class BrarafenContractsPortalModelNewClaimResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelNewClaimResponse class.
        /// </summary>
        public BrarafenContractsPortalModelNewClaimResponse()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelNewClaimResponse class.
        /// </summary>
        public BrarafenContractsPortalModelNewClaimResponse(bool? success = default(bool?), int? claimId = default(int?), int? petId = default(int?), int? vetId = default(int?), double? totalAmoutClaimed = default(double?), IList<string> errors = default(IList<string>), IList<string> warnings = default(IList<string>), string submittedWarning = default(string))
        {
            Success = success;
            ClaimId = claimId;
            PetId = petId;
            VetId = vetId;
            TotalAmoutClaimed = totalAmoutClaimed;
            Errors = errors;
            Warnings = warnings;
            SubmittedWarning = submittedWarning;
            // The lists are stored by reference as given. When omitted they stay null rather than
            // empty, so readers must check for null before iterating.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Success")]
        public bool? Success { get; set; }

        [JsonProperty(PropertyName = "ClaimId")]
        public int? ClaimId { get; set; }

        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        [JsonProperty(PropertyName = "VetId")]
        public int? VetId { get; set; }

        /// <summary>
        /// The JSON key is spelled exactly as in the attribute, TotalAmoutClaimed. Renaming the C#
        /// property keeps the wire format only while this PropertyName stays unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "TotalAmoutClaimed")]
        public double? TotalAmoutClaimed { get; set; }

        [JsonProperty(PropertyName = "Errors")]
        public IList<string> Errors { get; set; }

        [JsonProperty(PropertyName = "Warnings")]
        public IList<string> Warnings { get; set; }

        /// <summary>
        /// SubmittedWarning is a single string kept apart from the Warnings list, and nothing here
        /// merges the two.
        /// </summary>
        [JsonProperty(PropertyName = "SubmittedWarning")]
        public string SubmittedWarning { get; set; }

    }
}

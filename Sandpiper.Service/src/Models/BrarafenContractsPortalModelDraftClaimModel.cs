/*
 * Holds a draft claim as JSON: its id, the pet's name and id, a nested claim object, a step number
 * and a creation date. The constructor copies each argument unchanged.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelDraftClaimModel
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelDraftClaimModel class.
        /// </summary>
        public BrarafenContractsPortalModelDraftClaimModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelDraftClaimModel class.
        /// </summary>
        public BrarafenContractsPortalModelDraftClaimModel(int? draftClaimId = default(int?), string petName = default(string), int? petId = default(int?), BrarafenContractsPortalModelNewClaim claim = default(BrarafenContractsPortalModelNewClaim), int? step = default(int?), string creationDate = default(string))
        {
            DraftClaimId = draftClaimId;
            PetName = petName;
            PetId = petId;
            Claim = claim;
            Step = step;
            CreationDate = creationDate;
        }

        [JsonProperty(PropertyName = "DraftClaimId")]
        public int? DraftClaimId { get; set; }

        [JsonProperty(PropertyName = "PetName")]
        public string PetName { get; set; }

        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        /// <summary>
        /// Serialized as a nested JSON object under the key Claim. A null claim is written as null
        /// unless the serializer is set to ignore nulls.
        /// </summary>
        [JsonProperty(PropertyName = "Claim")]
        public BrarafenContractsPortalModelNewClaim Claim { get; set; }

        /// <summary>
        /// Nullable int with no range check, so any step value is stored as given.
        /// </summary>
        [JsonProperty(PropertyName = "Step")]
        public int? Step { get; set; }

        /// <summary>
        /// CreationDate is a string, not a DateTime, so no date parsing or format check happens
        /// here.
        /// </summary>
        [JsonProperty(PropertyName = "CreationDate")]
        public string CreationDate { get; set; }

    }
}

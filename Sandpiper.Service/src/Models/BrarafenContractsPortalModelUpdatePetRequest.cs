/*
 * Carries the fields for updating one pet, keyed by PetId: name, age, spay or neuter status,
 * portal visibility, gender and breed name, all nullable and mapped one-to-one to JSON keys by
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.UpdatePetRequest
    /// </summary>
    public class BrarafenContractsPortalModelUpdatePetRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelUpdatePetRequest class.
        /// </summary>
        public BrarafenContractsPortalModelUpdatePetRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelUpdatePetRequest class.
        /// </summary>
        public BrarafenContractsPortalModelUpdatePetRequest(int? petId = default(int?), string petName = default(string), int? age = default(int?), bool? isSpayedOrNeutered = default(bool?), bool? isVisibleOnPortal = default(bool?), string gender = default(string), string breedName = default(string))
        {
            // Every parameter defaults to null, so a caller can fill only the fields it means to
            // send; the constructor does no checks.
            PetId = petId;
            PetName = petName;
            Age = age;
            IsSpayedOrNeutered = isSpayedOrNeutered;
            IsVisibleOnPortal = isVisibleOnPortal;
            Gender = gender;
            BreedName = breedName;
        }

        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        [JsonProperty(PropertyName = "PetName")]
        public string PetName { get; set; }

        /// <summary>
        /// A plain nullable integer with no unit or range enforced here.
        /// </summary>
        [JsonProperty(PropertyName = "Age")]
        public int? Age { get; set; }

        [JsonProperty(PropertyName = "IsSpayedOrNeutered")]
        public bool? IsSpayedOrNeutered { get; set; }

        /// <summary>
        /// Nullable, so an absent value in JSON stays null instead of becoming false.
        /// </summary>
        [JsonProperty(PropertyName = "IsVisibleOnPortal")]
        public bool? IsVisibleOnPortal { get; set; }

        [JsonProperty(PropertyName = "Gender")]
        public string Gender { get; set; }

        /// <summary>
        /// The breed is carried by name as a string, not by an id.
        /// </summary>
        [JsonProperty(PropertyName = "BreedName")]
        public string BreedName { get; set; }

    }
}

using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.PostVet
    /// </summary>
    public class BrarafenContractsPortalModelPostVet
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPostVet class.
        /// </summary>
        public BrarafenContractsPortalModelPostVet()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPostVet class.
        /// </summary>
        public BrarafenContractsPortalModelPostVet(int? vetId = default(int?), int? petId = default(int?))
        {
            VetId = vetId;
            PetId = petId;
        }

        /// <summary>
        /// Both ids are nullable, so a request built with the parameterless constructor sends nulls
        /// unless each one is set.
        /// </summary>
        [JsonProperty(PropertyName = "VetId")]
        public int? VetId { get; set; }

        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

    }
}

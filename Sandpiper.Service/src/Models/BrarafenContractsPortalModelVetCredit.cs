/*
 * Links a pet to a vet for a credit entry, holding the two ids, a credit type string and a
 * UserAddedVetInfo string, serialized by Newtonsoft.Json under the property names.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.VetCredit
    /// </summary>
    public class BrarafenContractsPortalModelVetCredit
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelVetCredit class.
        /// </summary>
        public BrarafenContractsPortalModelVetCredit()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelVetCredit class.
        /// </summary>
        public BrarafenContractsPortalModelVetCredit(int? petId = default(int?), int? vetId = default(int?), string vetCreditType = default(string), string userAddedVetInfo = default(string))
        {
            // All four values are stored as given; nothing here requires VetId or UserAddedVetInfo
            // to be set, so either, both or neither may be null.
            PetId = petId;
            VetId = vetId;
            VetCreditType = vetCreditType;
            UserAddedVetInfo = userAddedVetInfo;
        }

        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        [JsonProperty(PropertyName = "VetId")]
        public int? VetId { get; set; }

        /// <summary>
        /// The credit type travels as a string, so this class places no limit on which values are
        /// accepted.
        /// </summary>
        [JsonProperty(PropertyName = "VetCreditType")]
        public string VetCreditType { get; set; }

        [JsonProperty(PropertyName = "UserAddedVetInfo")]
        public string UserAddedVetInfo { get; set; }

    }
}

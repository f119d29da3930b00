/*
 * Carries one pet's premium comparison as a JSON object whose keys are fixed by the JsonProperty
 * attributes to the exact property names. Every value type is nullable, so an absent or null key
 * leaves the property null instead of zero. Both constructors end in CustomInit, and the class
 * does no arithmetic or checks of its own.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelExistingPet
    /// </summary>
    public partial class BrarafenContractsPortalModelExistingPet
    {
        /// <summary>
        /// Initializes a new instance of the BrarafenContractsPortalModelExistingPet class.
        /// </summary>
        public BrarafenContractsPortalModelExistingPet()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BrarafenContractsPortalModelExistingPet class.
        /// </summary>
        public BrarafenContractsPortalModelExistingPet(string petname = default(string), int? petId = default(int?), int? vetId = default(int?), double? existingPremium = default(double?), double? newPremium = default(double?), double? difference = default(double?), IDictionary<string, double?> discounts = default(IDictionary<string, double?>))
        {
            Petname = petname;
            PetId = petId;
            VetId = vetId;
            ExistingPremium = existingPremium;
            NewPremium = newPremium;
            Difference = difference;
            // Difference is stored as passed and is never derived from the two premiums:
            // new(existingPremium: 30.0, newPremium: 35.0) leaves Difference null, not 5.0.
            Discounts = discounts;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Petname")]
        public string Petname { get; set;}

        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set;}

        [JsonProperty(PropertyName = "VetId")]
        public int? VetId { get; set;}

        [JsonProperty(PropertyName = "ExistingPremium")]
        public double? ExistingPremium { get; set;}

        [JsonProperty(PropertyName = "NewPremium")]
        public double? NewPremium { get; set;}

        [JsonProperty(PropertyName = "Difference")]
        public double? Difference { get; set;}

        /// <summary>
        /// The dictionary values are nullable, so a key may be present with a null amount. The
        /// constructor keeps the caller's dictionary reference rather than copying it, so later
        /// changes to that dictionary show through here.
        /// </summary>
        [JsonProperty(PropertyName = "Discounts")]
        public IDictionary<string, double?> Discounts { get; set;}
    }
}

/*
 * Groups the inputs for a policy options lookup: start date, species, breed, a purebred flag,
 * birth date and a list of exclusions, under fixed JSON keys. The dates are DateTime values here,
 * whereas the add-a-pet quote model carries its dates as strings. Nothing here checks that
 * BirthDate precedes StartDate or that Species and Breed agree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPolicyOptionsRequest
    /// </summary>
    public partial class BrarafenContractsPortalModelPolicyOptionsRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicyOptionsRequest class.
        /// </summary>
        public BrarafenContractsPortalModelPolicyOptionsRequest()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicyOptionsRequest class.
        /// </summary>
        public BrarafenContractsPortalModelPolicyOptionsRequest(System.DateTime? startDate = default(System.DateTime?), string species = default(string), string breed = default(string), bool? isPureBred = default(bool?), System.DateTime? birthDate = default(System.DateTime?), IList<string> exclusions = default(IList<string>))
        {
            StartDate = startDate;
            Species = species;
            Breed = breed;
            IsPureBred = isPureBred;
            BirthDate = birthDate;
            // Exclusions is stored by reference. Null and an empty list stay distinct, and
            // duplicate entries are not removed.
            Exclusions = exclusions;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A null StartDate stays null; no default such as the current date is filled in.
        /// </summary>
        [JsonProperty(PropertyName = "StartDate")]
        public System.DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "Species")]
        public string Species { get; set; }

        [JsonProperty(PropertyName = "Breed")]
        public string Breed { get; set; }

        [JsonProperty(PropertyName = "IsPureBred")]
        public bool? IsPureBred { get; set; }

        [JsonProperty(PropertyName = "BirthDate")]
        public System.DateTime? BirthDate { get; set; }

        [JsonProperty(PropertyName = "Exclusions")]
        public IList<string> Exclusions { get; set; }

    }
}

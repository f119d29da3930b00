/*
 * Holds the data for a pet quote request as JSON: a start date, the pet's name and details, a list
 * of exclusions and a nested selected plan object. The constructor copies each argument into its
 * property, and every argument defaults to null. Json.NET writes the nested plan and the
 * exclusions list as nested JSON under their own keys.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelAddAPetQuoteRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAddAPetQuoteRequest class.
        /// </summary>
        public BrarafenContractsPortalModelAddAPetQuoteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAddAPetQuoteRequest class.
        /// </summary>
        public BrarafenContractsPortalModelAddAPetQuoteRequest(System.DateTime? startDate = default(System.DateTime?), string name = default(string), BrarafenContractsPortalModelSelectedPlan selectedPlan = default(BrarafenContractsPortalModelSelectedPlan), System.DateTime? birthDate = default(System.DateTime?), string species = default(string), string breed = default(string), bool? isPureBred = default(bool?), string gender = default(string), bool? isSpayedOrNeutered = default(bool?), IList<string> exclusions = default(IList<string>))
        {
            // StartDate and BirthDate are nullable DateTime values. Json.NET writes them in its
            // default date format unless serializer settings change it.
            StartDate = startDate;
            Name = name;
            SelectedPlan = selectedPlan;
            BirthDate = birthDate;
            Species = species;
            Breed = breed;
            IsPureBred = isPureBred;
            Gender = gender;
            IsSpayedOrNeutered = isSpayedOrNeutered;
            Exclusions = exclusions;
        }

        [JsonProperty(PropertyName = "StartDate")]
        public System.DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Serialized as a nested JSON object under this key. A null plan is written as null unless
        /// the serializer is set to ignore nulls.
        /// </summary>
        [JsonProperty(PropertyName = "SelectedPlan")]
        public BrarafenContractsPortalModelSelectedPlan SelectedPlan { get; set; }

        [JsonProperty(PropertyName = "BirthDate")]
        public System.DateTime? BirthDate { get; set; }

        [JsonProperty(PropertyName = "Species")]
        public string Species { get; set; }

        [JsonProperty(PropertyName = "Breed")]
        public string Breed { get; set; }

        [JsonProperty(PropertyName = "IsPureBred")]
        public bool? IsPureBred { get; set; }

        [JsonProperty(PropertyName = "Gender")]
        public string Gender { get; set; }

        [JsonProperty(PropertyName = "IsSpayedOrNeutered")]
        public bool? IsSpayedOrNeutered { get; set; }

        /// <summary>
        /// The constructor and setter store the list reference they receive, not a copy, so later
        /// changes to that list show up here. A null list and an empty list produce different JSON.
        /// </summary>
        [JsonProperty(PropertyName = "Exclusions")]
        public IList<string> Exclusions { get; set; }
    }
}

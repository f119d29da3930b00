/*
 * Represents a state entry with its abbreviation, name and a major and minor version number,
 * serialized by Newtonsoft.Json under keys equal to the property names.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.State
    /// </summary>
    public class BrarafenContractsPortalModelState
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelState class.
        /// </summary>
        public BrarafenContractsPortalModelState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelState class.
        /// </summary>
        public BrarafenContractsPortalModelState(string stateAbbreviation = default(string), string stateName = default(string), int? majorVersion = default(int?), int? minorVersion = default(int?))
        {
            StateAbbreviation = stateAbbreviation;
            StateName = stateName;
            // The two version numbers are independent nullable integers; nothing here checks that
            // both are set or compares them.
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
        }

        /// <summary>
        /// JsonProperty pins the key, so renaming the property keeps the wire name
        /// StateAbbreviation.
        /// </summary>
        [JsonProperty(PropertyName = "StateAbbreviation")]
        public string StateAbbreviation { get; set; }

        [JsonProperty(PropertyName = "StateName")]
        public string StateName { get; set; }

        [JsonProperty(PropertyName = "MajorVersion")]
        public int? MajorVersion { get; set; }

        [JsonProperty(PropertyName = "MinorVersion")]
        public int? MinorVersion { get; set; }

    }
}

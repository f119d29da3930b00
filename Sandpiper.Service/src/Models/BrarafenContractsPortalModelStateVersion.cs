using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.StateVersion
    /// </summary>
    public class BrarafenContractsPortalModelStateVersion
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelStateVersion class.
        /// </summary>
        public BrarafenContractsPortalModelStateVersion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelStateVersion class.
        /// </summary>
        public BrarafenContractsPortalModelStateVersion(int? majorVersion = default(int?), int? minorVersion = default(int?))
        {
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
        }

        /// <summary>
        /// Same major and minor keys as the state record, so values can be copied between the two
        /// types directly.
        /// </summary>
        [JsonProperty(PropertyName = "MajorVersion")]
        public int? MajorVersion { get; set; }

        [JsonProperty(PropertyName = "MinorVersion")]
        public int? MinorVersion { get; set; }

    }
}

namespace Sandpiper.Service.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// The JSON keys here are PascalCase, unlike the camelCase keys of the wellness models, so
    /// property names must match exactly.
    /// </summary>
    public class BrarafenCommonValueTypesProductVersion
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenCommonValueTypesProductVersion class.
        /// </summary>
        public BrarafenCommonValueTypesProductVersion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenCommonValueTypesProductVersion class.
        /// </summary>
        public BrarafenCommonValueTypesProductVersion(string value = default(string), int? minorVersion = default(int?))
        {
            Value = value;
            MinorVersion = minorVersion;
        }

        [JsonProperty(PropertyName = "Value")]
        public string Value { get; set; }

        /// <summary>
        /// MinorVersion stays null when absent, which is not the same as version zero.
        /// </summary>
        [JsonProperty(PropertyName = "MinorVersion")]
        public int? MinorVersion { get; set; }
    }
}

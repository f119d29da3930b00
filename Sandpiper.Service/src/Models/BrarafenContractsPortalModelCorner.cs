using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// A point given by X and Y integer coordinates.
    /// </summary>
    public class BrarafenContractsPortalModelCorner
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCorner class.
        /// </summary>
        public BrarafenContractsPortalModelCorner()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCorner class.
        /// </summary>
        public BrarafenContractsPortalModelCorner(int? x = default(int?), int? y = default(int?))
        {
            X = x;
            Y = y;
        }

        [JsonProperty(PropertyName = "X")]
        public int? X { get; set; }

        /// <summary>
        /// Either coordinate can be null when it is absent from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "Y")]
        public int? Y { get; set; }
    }
}

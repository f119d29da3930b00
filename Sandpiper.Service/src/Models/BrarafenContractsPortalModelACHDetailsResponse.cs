using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Outcome of an ACH details request.
    /// </summary>
    public class BrarafenContractsPortalModelACHDetailsResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelACHDetailsResponse class.
        /// </summary>
        public BrarafenContractsPortalModelACHDetailsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelACHDetailsResponse class.
        /// </summary>
        public BrarafenContractsPortalModelACHDetailsResponse(bool? success = default(bool?), IList<string> errorMessage = default(IList<string>))
        {
            Success = success;
            ErrorMessage = errorMessage;
        }

        [JsonProperty(PropertyName = "Success")]
        public bool? Success { get; set; }

        /// <summary>
        /// Despite its singular name, ErrorMessage holds a list of strings and may be null when
        /// nothing is returned.
        /// </summary>
        [JsonProperty(PropertyName = "ErrorMessage")]
        public IList<string> ErrorMessage { get; set; }
    }
}

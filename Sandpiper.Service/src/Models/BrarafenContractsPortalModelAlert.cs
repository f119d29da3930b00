/*
 * Describes one alert as JSON: a dismissable flag, a code, info text and a type. Each value is
 * stored as given, with no checks.
 */
using Newtonsoft.Json;
using System;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelAlert
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAlert class.
        /// </summary>
        public BrarafenContractsPortalModelAlert()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAlert class.
        /// </summary>
        public BrarafenContractsPortalModelAlert(bool? dismissable = default(bool?), string code = default(string), string info = default(string), string type = default(string))
        {
            Dismissable = dismissable;
            Code = code;
            Info = info;
            Type = type;
        }

        /// <summary>
        /// Nullable bool, so a missing value is null and not false. Callers must decide how to
        /// treat null.
        /// </summary>
        [JsonProperty(PropertyName = "Dismissable")]
        public bool? Dismissable { get; set; }

        [JsonProperty(PropertyName = "Code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "Info")]
        public string Info { get; set; }

        /// <summary>
        /// Type is a plain string, and no set of allowed values is enforced here.
        /// </summary>
        [JsonProperty(PropertyName = "Type")]
        public string Type { get; set; }

    }
}

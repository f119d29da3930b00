using System;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.TreatmentDate
    /// </summary>
    public class BrarafenContractsPortalModelTreatmentDate
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelTreatmentDate class.
        /// </summary>
        public BrarafenContractsPortalModelTreatmentDate()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelTreatmentDate class.
        /// </summary>
        public BrarafenContractsPortalModelTreatmentDate(System.DateTime? date = default(System.DateTime?), double? amount = default(double?))
        {
            Date = date;
            Amount = amount;
        }

        /// <summary>
        /// Deserialized by Newtonsoft.Json's date handling; a missing key leaves it null rather
        /// than DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "Date")]
        public System.DateTime? Date { get; set; }

        /// <summary>
        /// A double, so sums of many amounts can pick up binary rounding error.
        /// </summary>
        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

    }
}

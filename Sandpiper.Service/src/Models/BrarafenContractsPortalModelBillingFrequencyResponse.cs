/*
 * Describes one billing frequency as JSON: a name, an id, a day of the month and a count per year.
 * Each value is nullable or a string.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelBillingFrequencyResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelBillingFrequencyResponse class.
        /// </summary>
        public BrarafenContractsPortalModelBillingFrequencyResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelBillingFrequencyResponse class.
        /// </summary>
        public BrarafenContractsPortalModelBillingFrequencyResponse(string frequencyName = default(string), int? frequencyId = default(int?), int? dayOfTheMonth = default(int?), double? timesAYear = default(double?))
        {
            FrequencyName = frequencyName;
            FrequencyId = frequencyId;
            DayOfTheMonth = dayOfTheMonth;
            TimesAYear = timesAYear;
        }

        [JsonProperty(PropertyName = "FrequencyName")]
        public string FrequencyName { get; set; }

        [JsonProperty(PropertyName = "FrequencyId")]
        public int? FrequencyId { get; set; }

        /// <summary>
        /// Nullable int with no range check, so a value outside the days of a calendar month is
        /// stored as given.
        /// </summary>
        [JsonProperty(PropertyName = "DayOfTheMonth")]
        public int? DayOfTheMonth { get; set; }

        /// <summary>
        /// A double rather than an int, so it can hold a fractional count. Nothing here derives it
        /// from FrequencyName or FrequencyId.
        /// </summary>
        [JsonProperty(PropertyName = "TimesAYear")]
        public double? TimesAYear { get; set; }

    }
}

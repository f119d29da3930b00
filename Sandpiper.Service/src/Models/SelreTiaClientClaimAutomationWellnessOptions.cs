using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Wellness benefit option for claim submission. It notifies binding through
    /// INotifyPropertyChanged, yet none of its properties raise the event.
    /// </summary>
    public class SelreTiaClientClaimAutomationWellnessOptions: INotifyPropertyChanged
    {
        /// <summary>
        /// Event to subscribe to.
        /// Gets raised when you change the value
        /// of a settable property in your class.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These three properties have no JsonProperty attribute, so they are client-side state.
        /// Newtonsoft.Json still serializes them under their own names when this object is written.
        /// </summary>
        public double BenefitRemaining { get; set; }

        public bool AbleToBeAdded { get; set; }

        public string AmountSubmitted { get; set; }

        /// <summary>
        /// Gives alternate product names for a known wellness group, used as a hint in the UI.
        /// </summary>
        public string OtherNames
        {
            get

            {
                // The lowercase comparison makes the match case-insensitive. A null
                // WellnessGroupName yields null, falls to the default branch and returns an empty
                // string rather than throwing.
                switch (WellnessGroupName?.ToLower())
                {
                    case "dhlpp vaccine/titer":
                        return "Other names may be: Distemper, Parvo, Duramune Max 5, 5Way, DA2PP, Leptospirosis, Parvovirus";
                    // Every other group returns an empty string, never null, so bound labels can
                    // check for emptiness only.
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelreTiaClientClaimAutomationWellnessOptions" /> class.
        /// </summary>
        public SelreTiaClientClaimAutomationWellnessOptions()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelreTiaClientClaimAutomationWellnessOptions" /> class.
        /// SelreTiaClientClaimAutomationWellnessOptions
        /// </summary>
        /// <param name="wellnessScheduleId">wellnessScheduleId.</param>
        /// <param name="wellnessGroupId">wellnessGroupId.</param>
        /// <param name="wellnessGroupName">wellnessGroupName.</param>
        /// <param name="serviceSubcodeId">serviceSubcodeId.</param>
        /// <param name="serviceSubcodeName">serviceSubcodeName.</param>
        /// <param name="eobDisplayText">eobDisplayText.</param>
        /// <param name="benefitAmount">benefitAmount.</param>
        /// <param name="paidAmount">paidAmount.</param>
        /// <param name="alternateText">alternateText.</param>
        /// <param name="usedOptions">usedOptions.</param>
        public SelreTiaClientClaimAutomationWellnessOptions(int? wellnessScheduleId = default(int?), int? wellnessGroupId = default(int?), string wellnessGroupName = default(string), int? serviceSubcodeId = default(int?), string serviceSubcodeName = default(string), string eobDisplayText = default(string), double? benefitAmount = default(double?), double? paidAmount = default(double?), IList<string> alternateText = default(IList<string>), IList<SelreTiaClientClaimAutomationUsedWellnessOptions> usedOptions = default(IList<SelreTiaClientClaimAutomationUsedWellnessOptions>))
        {
            // The lists are stored by reference and may be null.
            WellnessScheduleId = wellnessScheduleId;
            WellnessGroupId = wellnessGroupId;
            WellnessGroupName = wellnessGroupName;
            ServiceSubcodeId = serviceSubcodeId;
            ServiceSubcodeName = serviceSubcodeName;
            EobDisplayText = eobDisplayText;
            BenefitAmount = benefitAmount;
            PaidAmount = paidAmount;
            AlternateText = alternateText;
            UsedOptions = usedOptions;
        }

        /// <summary>
        /// Gets or Sets WellnessScheduleId
        /// </summary>
        [JsonProperty(PropertyName = "wellnessScheduleId")]
        public int? WellnessScheduleId { get; set; }

        /// <summary>
        /// Gets or Sets WellnessGroupId
        /// </summary>
        [JsonProperty(PropertyName = "wellnessGroupId")]
        public int? WellnessGroupId { get; set; }

        /// <summary>
        /// Gets or Sets WellnessGroupName
        /// </summary>
        [JsonProperty(PropertyName = "wellnessGroupName")]
        public string WellnessGroupName { get; set; }

        /// <summary>
        /// Gets or Sets ServiceSubcodeId
        /// </summary>
        [JsonProperty(PropertyName = "serviceSubcodeId")]
        public int? ServiceSubcodeId { get; set; }

        /// <summary>
        /// Gets or Sets ServiceSubcodeName
        /// </summary>
        [JsonProperty(PropertyName = "serviceSubcodeName")]
        public string ServiceSubcodeName { get; set; }

        /// <summary>
        /// Gets or Sets EobDisplayText
        /// </summary>
        [JsonProperty(PropertyName = "eobDisplayText")]
        public string EobDisplayText { get; set; }

        /// <summary>
        /// Gets or Sets BenefitAmount
        /// </summary>
        [JsonProperty(PropertyName = "benefitAmount")]
        public double? BenefitAmount { get; set; }

        /// <summary>
        /// Gets or Sets PaidAmount
        /// </summary>
        [JsonProperty(PropertyName = "paidAmount")]
        public double? PaidAmount { get; set; }

        /// <summary>
        /// Gets or Sets AlternateText
        /// </summary>
        [JsonProperty(PropertyName = "alternateText")]
        public IList<string> AlternateText { get; set; }

        /// <summary>
        /// Gets or Sets UsedOptions
        /// </summary>
        [JsonProperty(PropertyName = "usedOptions")]
        public IList<SelreTiaClientClaimAutomationUsedWellnessOptions> UsedOptions { get; set; }
    }
}

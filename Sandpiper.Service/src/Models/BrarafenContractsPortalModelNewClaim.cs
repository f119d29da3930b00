/*
 * Holds a claim being filed for a pet. JSON-named fields describe the claim itself, and
 * display-side properties such as pet name, gender, uploads and version are not set by the
 * constructor. Two text helpers read the display-side values: WellnessName picks a label by
 * Version, and WellnessCopy picks example wording by Gender. Uploads is an ObservableCollection,
 * so views bound to it are told when images are added or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelNewClaim
    {
        /// <summary>
        /// This property and the plain properties after it, through Microchip, carry no
        /// JsonProperty name and are not set by the constructor.
        /// </summary>
        public string PetName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// Starts null, so a caller has to create the collection before adding images.
        /// </summary>
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> Uploads { get; set; }
        public string VetName { get; set; }
        /// <summary>
        /// Drives WellnessName. An unset Version is 0.
        /// </summary>
        public int Version { get; set; }
        public bool HasWellness { get; set; }
        public bool EligibleForQuickPay { get; set; }
        public bool Microchip { get; set; }

        public string WellnessName
        {
            get
            {
                // Any Version above 3 gives "Preventative care"; 3 or less, including the default
                // 0, gives "Wellness Care".
                return (Version > 3) ? "Preventative care" : "Wellness Care";
            }
        }
        public string WellnessCopy
        {
            get
            {
                // Only the exact text "M" selects the neutering wording. Any other value,
                // including "m", "Male" or null, selects the spaying wording.
                return (Gender == "M") ? "Such as annual wellness exams, vaccines, or neutering" : "Such as annual wellness exams, vaccines, or spaying";
            }
        }
        /// <summary>
        /// The constructor leaves this null.
        /// </summary>
        public BrarafenContractsPortalModelPetDetail PetInfo { get; set; }

        public BrarafenContractsPortalModelNewClaim()
        {
        }

        
        /// <summary>
        /// All 23 arguments are optional and are assigned without checks. The list arguments are
        /// stored by reference, so the caller and this object share the same list instances.
        /// </summary>
        public BrarafenContractsPortalModelNewClaim(int? selectedPetId = default(int?), IList<BrarafenContractsPortalModelTreatmentDate> treatmentDates = default(IList<BrarafenContractsPortalModelTreatmentDate>), DateTime? injuryDate = default(DateTime?), double? amountClaimed = default(double?), bool? isAccident = default(bool?), bool? isIllness = default(bool?), bool? isWellness = default(bool?), bool? toVet = default(bool?), bool? isEstimate = default(bool?), int? vetId = default(int?), string storyOfOccurence = default(string), IList<string> filename = default(IList<string>), IList<string> medicalRecords = default(IList<string>), IList<string> croppedOriginals = default(IList<string>), IList<string> warnings = default(IList<string>), int? originId = default(int?), int? draftClaimId = default(int?), bool? resumingSession = default(bool?), bool? isOngoing = default(bool?), bool? isMultiVet = default(bool?), DateTime? receivedDate = default(DateTime?), IList<SelreTiaClientClaimAutomationWellnessDetails> wellnessOptions = default(IList<SelreTiaClientClaimAutomationWellnessDetails>), bool? payToGoFetch = default(bool?))
        {
            SelectedPetId = selectedPetId;
            TreatmentDates = treatmentDates;
            InjuryDate = injuryDate;
            AmountClaimed = amountClaimed;
            IsAccident = isAccident;
            IsIllness = isIllness;
            IsWellness = isWellness;
            ToVet = toVet;
            IsEstimate = isEstimate;
            VetId = vetId;
            StoryOfOccurence = storyOfOccurence;
            Filename = filename;
            MedicalRecords = medicalRecords;
            CroppedOriginals = croppedOriginals;
            Warnings = warnings;
            OriginId = originId;
            DraftClaimId = draftClaimId;
            ResumingSession = resumingSession;
            IsOngoing = isOngoing;
            IsMultiVet = isMultiVet;
            ReceivedDate = receivedDate;
            WellnessOptions = wellnessOptions;
            PayToGoFetch = payToGoFetch;
        }

        
        [JsonProperty(PropertyName = "SelectedPetId")]
        public int? SelectedPetId { get; set; }

        
        /// <summary>
        /// Holds any number of treatment-date entries. InjuryDate is a separate single value.
        /// </summary>
        [JsonProperty(PropertyName = "TreatmentDates")]
        public IList<BrarafenContractsPortalModelTreatmentDate> TreatmentDates { get; set; }

        
        /// <summary>
        /// InjuryDate and ReceivedDate are typed DateTime values here, unlike the string dates on
        /// the claim summary.
        /// </summary>
        [JsonProperty(PropertyName = "InjuryDate")]
        public DateTime? InjuryDate { get; set; }

        
        [JsonProperty(PropertyName = "AmountClaimed")]
        public double? AmountClaimed { get; set; }

        
        /// <summary>
        /// IsAccident, IsIllness and IsWellness are separate nullable flags. Nothing here keeps
        /// them mutually exclusive or ties IsWellness to HasWellness.
        /// </summary>
        [JsonProperty(PropertyName = "IsAccident")]
        public bool? IsAccident { get; set; }

        
        [JsonProperty(PropertyName = "IsIllness")]
        public bool? IsIllness { get; set; }

        
        [JsonProperty(PropertyName = "IsWellness")]
        public bool? IsWellness { get; set; }

        
        [JsonProperty(PropertyName = "ToVet")]
        public bool? ToVet { get; set; }

        
        [JsonProperty(PropertyName = "IsEstimate")]
        public bool? IsEstimate { get; set; }

        
        [JsonProperty(PropertyName = "VetId")]
        public int? VetId { get; set; }

        
        [JsonProperty(PropertyName = "StoryOfOccurence")]
        public string StoryOfOccurence { get; set; }

        
        /// <summary>
        /// Filename, MedicalRecords, CroppedOriginals and Warnings are independent string lists,
        /// and nothing here keeps their lengths or orders aligned.
        /// </summary>
        [JsonProperty(PropertyName = "Filename")]
        public IList<string> Filename { get; set; }

        
        [JsonProperty(PropertyName = "MedicalRecords")]
        public IList<string> MedicalRecords { get; set; }

        
        [JsonProperty(PropertyName = "CroppedOriginals")]
        public IList<string> CroppedOriginals { get; set; }

        
        [JsonProperty(PropertyName = "Warnings")]
        public IList<string> Warnings { get; set; }

        
        [JsonProperty(PropertyName = "OriginId")]
        public int? OriginId { get; set; }

        
        [JsonProperty(PropertyName = "DraftClaimId")]
        public int? DraftClaimId { get; set; }

        
        [JsonProperty(PropertyName = "ResumingSession")]
        public bool? ResumingSession { get; set; }

        
        [JsonProperty(PropertyName = "IsOngoing")]
        public bool? IsOngoing { get; set; }

        
        [JsonProperty(PropertyName = "IsMultiVet")]
        public bool? IsMultiVet { get; set; }

        
        [JsonProperty(PropertyName = "ReceivedDate")]
        public DateTime? ReceivedDate { get; set; }

        
        [JsonProperty(PropertyName = "WellnessOptions")]
        public IList<SelreTiaClientClaimAutomationWellnessDetails> WellnessOptions { get; set; }

        
        [JsonProperty(PropertyName = "PayToGoFetch")]
        public bool? PayToGoFetch { get; set; }
    }
}

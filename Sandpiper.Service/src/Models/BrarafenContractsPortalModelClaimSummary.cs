/*
 * Wraps one claim record from the service with read-only helpers that a view can bind to. The
 * status flags compare ClaimStatus against fixed text. The date helpers parse the string dates
 * with DateTime.TryParse in the current culture, reformat them as in "Mar 01, 2023", and fall back
 * to "N/A". ClaimExpanded and ClaimCollapsed are two independent flags that hold view state and
 * raise PropertyChanged when set. No other property raises it, so a view showing the status or
 * date helpers sees new values only when it reads them again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.Runtime;
using System.ComponentModel;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelClaimSummary: INotifyPropertyChanged
    {
        /// <summary>
        /// Starts collapsed. The two flags are stored separately and neither setter changes the
        /// other, so code that expands a claim has to set both to keep them consistent.
        /// </summary>
        private bool _claimExpanded = false;
        private bool _claimCollapsed = true;
        public bool IsProcessing
        {
            get 
            {
                // The comparisons are exact and case-sensitive. A null or unknown status makes all
                // five status flags false, and at most one of them can be true at a time.
                if (ClaimStatus == "Processing" || ClaimStatus == "Estimate Processing")
                    return true;
                else
                    return false; 
            }
        }
        public bool IsCompleted
        {
            get
            {
                if (ClaimStatus == "Complete" || ClaimStatus == "Estimate Complete")
                    return true;
                else
                    return false;
            }
        }
        public bool IsDuplicate
        {
            get
            {
                if (ClaimStatus == "Duplicate")
                    return true;
                else
                    return false;
            }
        }
        public bool IsNeedInformation
        {
            get
            {
                if (ClaimStatus == "Information")
                    return true;
                else
                    return false;
            }
        }

        public bool IsSuspended
        {
            get
            {
                if (ClaimStatus == "Suspended")
                    return true;
                else
                    return false;
            }
        }

        public string ClaimDisplayRecievedDate
        {
            get
            {
                DateTime dtRecieved;
                // A null or empty ReceivedDate fails to parse and yields "N/A" instead of
                // throwing.
                if (!DateTime.TryParse(ReceivedDate, out dtRecieved))
                {
                    return "N/A";
                }
                // The custom format takes the abbreviated month name from the current culture, and
                // any parsed time of day is dropped from the text.
                return String.Format("{0:MMM dd, yyy}", dtRecieved);
            }
        }
        /// <summary>
        /// LossDates may hold a range such as "03/01/2023 - 03/04/2023". Only the text before the
        /// first '-' is parsed, with spaces removed. A start date of 1 Jan 2001 or no LossDates at
        /// all counts as no loss date and hides it.
        /// </summary>
        public bool ShowClaimLossDate
        {
            get
            {
                DateTime dtLoss;
                // The null-conditional passes null to TryParse when LossDates is null, and
                // TryParse then returns false instead of throwing. If there is no '-', the whole
                // string, with spaces removed, is parsed.
                if (!DateTime.TryParse(LossDates?.Split('-')[0].Replace(" ",""), out dtLoss))
                {
                    return false;
                }
                // Only the calendar date is compared, so 1 Jan 2001 with any time of day still
                // hides the date.
                return dtLoss.Date != new DateTime(2001, 1, 1).Date;
            }
            
        }
        /// <summary>
        /// Parses the same way as ShowClaimLossDate. An unparsable or missing value gives "N/A", but the 1 Jan
        /// 2001 date gives an empty string, so the two cases display differently.
        /// </summary>
        public string ClaimDisplayLossDate
        {
            get
            {
                DateTime dtLoss;
                if (!DateTime.TryParse(LossDates?.Split('-')[0].Replace(" ", ""), out dtLoss))
                {
                    return "N/A";
                }
                return dtLoss.Date == new DateTime(2001, 1, 1).Date ? "" : String.Format("{0:MMM dd, yyy}", dtLoss);
            }
        }
        public string ClaimDisplayCompleteDate
        {
            get
            {
                DateTime dtComplete;
                // Uses the same fallback as the received date: missing or unparsable text shows
                // "N/A".
                if(!DateTime.TryParse(CompletedDate, out dtComplete))
                {
                    return "N/A";
                }
                return String.Format("{0:MMM dd, yyy}", dtComplete);
            }
        }
        #region Event info for INotifyPropertyChanged
        /// <summary>
        /// Raised only by the ClaimExpanded and ClaimCollapsed setters, each with its own property
        /// name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        public bool ClaimExpanded
        {
            get
            {
                return _claimExpanded;
            }
            set
            {
                // The event fires on every assignment, even when the value is unchanged.
                _claimExpanded = value;
                // Event That Notifies That Property Value Has Changed
                PropertyChanged?.Invoke(this,new PropertyChangedEventArgs("ClaimExpanded"));
            }
        }
        public bool ClaimCollapsed
        {
            get
            {
                return _claimCollapsed;
            }

            set
            {
                _claimCollapsed = value;
                // Event That Notifies That Property Value Has Changed
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ClaimCollapsed"));
            }
        }
        public bool CorrespondenceAvailable
        {
            get
            {
                // A null CorrespondenceId compares as false under lifted comparison, and so do
                // zero and negative ids.
                return CorrespondenceId > 0;
            }
        }

        public BrarafenContractsPortalModelClaimSummary()
        {
        }

        
        /// <summary>
        /// Assigns every serialized property from optional arguments. It raises no PropertyChanged
        /// and leaves both view flags at their starting values.
        /// </summary>
        public BrarafenContractsPortalModelClaimSummary(string petName = default(string), int? petId = default(int?), string receivedDate = default(string), int? claimNumber = default(int?), double? claimedAmount = default(double?), double? paidAmount = default(double?), double? totalDeducted = default(double?), double? cCEDeductible = default(double?), string claimStatus = default(string), int? correspondenceId = default(int?), IList<int?> additionalCorrespondenceIds = default(IList<int?>), int? claimFormCorrespondenceId = default(int?), string filePath = default(string), string lossDates = default(string), string completedDate = default(string), double? cceDeductibleSetter = default(double?), bool? isEstimate = default(bool?), string payVia = default(string), bool? isPayVet = default(bool?), bool? payToGoFetch = default(bool?), int? claimStatusId = default(int?))
        {
            PetName = petName;
            PetId = petId;
            ReceivedDate = receivedDate;
            ClaimNumber = claimNumber;
            ClaimedAmount = claimedAmount;
            PaidAmount = paidAmount;
            TotalDeducted = totalDeducted;
            CCEDeductible = cCEDeductible;
            ClaimStatus = claimStatus;
            CorrespondenceId = correspondenceId;
            AdditionalCorrespondenceIds = additionalCorrespondenceIds;
            ClaimFormCorrespondenceId = claimFormCorrespondenceId;
            FilePath = filePath;
            LossDates = lossDates;
            CompletedDate = completedDate;
            CceDeductibleSetter = cceDeductibleSetter;
            IsEstimate = isEstimate;
            PayVia = payVia;
            IsPayVet = isPayVet;
            PayToGoFetch = payToGoFetch;
            ClaimStatusId = claimStatusId;
        }

        
        [JsonProperty(PropertyName = "PetName")]
        public string PetName { get; set; }

        
        [JsonProperty(PropertyName = "PetId")]
        public int? PetId { get; set; }

        
        [JsonProperty(PropertyName = "ReceivedDate")]
        public string ReceivedDate { get; set; }

        
        [JsonProperty(PropertyName = "ClaimNumber")]
        public int? ClaimNumber { get; set; }

        
        [JsonProperty(PropertyName = "ClaimedAmount")]
        public double? ClaimedAmount { get; set; }

        
        [JsonProperty(PropertyName = "PaidAmount")]
        public double? PaidAmount { get; set; }

        
        [JsonProperty(PropertyName = "TotalDeducted")]
        public double? TotalDeducted { get; set; }

        
        [JsonProperty(PropertyName = "CCEDeductible")]
        public double? CCEDeductible { get; set; }

        
        /// <summary>
        /// This free text drives IsProcessing, IsCompleted, IsDuplicate, IsNeedInformation and
        /// IsSuspended. ClaimStatusId is not consulted by any of them.
        /// </summary>
        [JsonProperty(PropertyName = "ClaimStatus")]
        public string ClaimStatus { get; set; }

        
        [JsonProperty(PropertyName = "CorrespondenceId")]
        public int? CorrespondenceId { get; set; }

        
        /// <summary>
        /// Only CorrespondenceId feeds CorrespondenceAvailable. These additional ids and
        /// ClaimFormCorrespondenceId are not checked by any code here.
        /// </summary>
        [JsonProperty(PropertyName = "AdditionalCorrespondenceIds")]
        public IList<int?> AdditionalCorrespondenceIds { get; set; }

        
        [JsonProperty(PropertyName = "ClaimFormCorrespondenceId")]
        public int? ClaimFormCorrespondenceId { get; set; }

        
        [JsonProperty(PropertyName = "FilePath")]
        public string FilePath { get; set; }

        
        /// <summary>
        /// Kept as raw text. ShowClaimLossDate and ClaimDisplayLossDate use only the part before
        /// the first '-'.
        /// </summary>
        [JsonProperty(PropertyName = "LossDates")]
        public string LossDates { get; set; }

        
        [JsonProperty(PropertyName = "CompletedDate")]
        public string CompletedDate { get; set; }

        
        [JsonProperty(PropertyName = "CceDeductibleSetter")]
        public double? CceDeductibleSetter { get; set; }

        
        [JsonProperty(PropertyName = "IsEstimate")]
        public bool? IsEstimate { get; set; }

        
        [JsonProperty(PropertyName = "PayVia")]
        public string PayVia { get; set; }

        
        [JsonProperty(PropertyName = "IsPayVet")]
        public bool? IsPayVet { get; set; }

        
        [JsonProperty(PropertyName = "PayToGoFetch")]
        public bool? PayToGoFetch { get; set; }

        
        [JsonProperty(PropertyName = "ClaimStatusId")]
        public int? ClaimStatusId { get; set; }

    }
}

using System.Collections.ObjectModel;
using Sandpiper.Service.Models;

namespace Sandpiper.Models
{
    /// <summary>
    /// What the claim's dates-and-uploads page keeps while the owner goes on through the claim.
    /// </summary>
    public class SubmitClaimPage4Model
    {
        public ObservableCollection<BrarafenContractsPortalModelTreatmentDate> TreatmentDates { get; set; }
        public bool PayMeSwitch { get; set; }
        public bool IsClaimSwitch { get; set; }
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> Invoices { get; set; }
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> MedicalRecords { get; set; }
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> Uploads { get; set; }
        public double TotalAmount { get; set; }
    }
}

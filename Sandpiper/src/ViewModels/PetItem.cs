/*
 * Holds one pet's display data for a list, with text, colors and flags, and the pet's summary from
 * the service models. Only HasNext, IsV4 and FutureIsV4 raise change notifications, through
 * SetProperty. HasPolicyPdf is computed from the summary each time it is read.
 */
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.Models;
namespace Sandpiper.ViewModels
{
    public class PetItem : BasePropertyChangedModel
    {
        private bool _hasNext;
        private bool _isV4;
        private bool _futureIsV4;
        /// <summary>
        /// These auto-properties raise no change notification, so a change after binding is not
        /// pushed to a bound view.
        /// </summary>
        public int PetId { get; set; }
        public string PetDescription { get; set; }
        public object CurrentPlanStyle { get; set; }
        public string CurrentPlanColor { get; set; }
        public string CurrentWellnessColor { get; set; }
        public string CurrentWellnessIcon { get; set; }
        public bool ShowServiceMark { get; set; }
        public bool HasColic { get; set; }
        public bool HasAnnualLimit { get; set; }
        public bool v4Account { get; set; }
        public bool HasNext
        {
            get => _hasNext;
            set => SetProperty(ref _hasNext, value);
        }
        public bool IsV4
        {
            get => _isV4;
            set => SetProperty(ref _isV4, value);
        }
        public bool FutureIsV4
        {
            get => _futureIsV4;

            set => SetProperty(ref _futureIsV4, value);
        }
        public bool HasPolicyPdf
        {
            // Needs PetSummary and its Account to be set before it is read; it is true for any
            // correspondence id other than zero.
            get => PetSummary.Account.CorrespondenceId.Value != 0;
        }
        public BrarafenContractsPortalModelCurrentPetSummary PetSummary { get; set; }

    }
}

/*
 * Holds one pet summary and two selection flags that a pet-picking view can bind to.
 */
using Sandpiper.Service.Models;
using Prism.Mvvm;

namespace Sandpiper.ViewModels
{
    public class SelectPetViewModel : BindableBase
    {
        #region -- Public properties --
        public BrarafenContractsPortalModelCurrentPetSummary PetSummary { get; set; }

        private bool _selected;
        public bool Selected
        {
            get => _selected;
            set
            {
                SetProperty(ref _selected, value);
                // SetProperty already notifies when the value changes; this raises PropertyChanged
                // again, even when the value is unchanged.
                RaisePropertyChanged("Selected");
            }
        }

        private bool _notSelected;
        /// <summary>
        /// Independent of Selected: nothing here keeps the two flags opposite.
        /// </summary>
        public bool NotSelected
        {
            get => _notSelected;
            set
            {
                SetProperty(ref _notSelected, value);
                RaisePropertyChanged("NotSelected");
            }
        }
        #endregion
    }
}

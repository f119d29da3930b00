/*
 * View model for the advanced care detail of a pet. OnNavigatedTo copies PetDetail and PetName
 * from the navigation parameters when they are present and builds the header text. It records no
 * page view.
 */
using System;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service.Models;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
    public class CHEDetailViewModel : BindableBase, INavigationAware
    {
        private BrarafenContractsPortalModelPetDetail _petDetail;
        private string _petName;
        private DateTime? _firstOccurance;
        private string _title;
        private string _headerMessage;

        public BrarafenContractsPortalModelPetDetail PetDetail
        {
            get { return _petDetail; }
            set { SetProperty(ref _petDetail, value); }
        }

        public string PetName
        {
            get { return _petName; }
            set { SetProperty(ref _petName, value); }
        }

        /// <summary>
        /// Only the constructor assigns this in the code here, and it sets it to null.
        /// </summary>
        public DateTime? FirstOccurance
        {
            get { return _firstOccurance; }
            set { SetProperty(ref _firstOccurance, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        { }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
			if (parameters.ContainsKey("PetDetail"))
            {
                PetDetail = (BrarafenContractsPortalModelPetDetail)parameters["PetDetail"];
            }

            if (parameters.ContainsKey("PetName"))
                PetName = (string)parameters["PetName"];

            // Parameters that are absent leave earlier values in place. With no name ever set, the
            // header is just "'s Advanced Care".
            HeaderMessage = PetName + "'s Advanced Care";
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        { }

        public string HeaderMessage
        {
            get { return _headerMessage; }
            set { SetProperty(ref _headerMessage, value); }
        }

        public CHEDetailViewModel()
        {
            Title = "Advanced Care";
            FirstOccurance = null;
        }
    }
}

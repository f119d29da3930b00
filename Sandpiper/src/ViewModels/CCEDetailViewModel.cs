/*
 * View model for the continuing care endorsement detail. On each navigation it records a page
 * view, copies PetDetail and PetName from the navigation parameters when they are present, and
 * builds the header from the pet name.
 */
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service.Models;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
    public class CCEDetailViewModel : BindableBase, INavigationAware
    {
        private BrarafenContractsPortalModelPetDetail _petDetail;
        private string _petName;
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

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        { }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
			GASConnect.Track_App_Page("CCEDetail");
			if (parameters.ContainsKey("PetDetail"))
            {
                PetDetail = (BrarafenContractsPortalModelPetDetail)parameters["PetDetail"];
            }

            if (parameters.ContainsKey("PetName"))
                PetName = (string)parameters["PetName"];

            // A missing PetName keeps its earlier value, and if none was ever set the header reads
            // "'s Ongoing Coverage", because null concatenates as empty.
            HeaderMessage = PetName + "'s Ongoing Coverage";
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        { }

        public string HeaderMessage
        {
            get { return _headerMessage; }
            set { SetProperty(ref _headerMessage, value); }
        }

        public CCEDetailViewModel()
        {
            // The title is uppercased once, at construction.
            Title = "Continuing Care Endorsement".ToUpper();
        }
    }
}

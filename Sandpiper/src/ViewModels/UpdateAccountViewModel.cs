/*
 * Edits a contact's phone, email, paperless choice and first address. OnNavigatedTo copies a
 * contact passed as the navigation parameter contactInfo into separate editable properties for the
 * view to bind to. CanSaveChanges compares those properties with the loaded Contact and Address,
 * so Save is enabled only after an edit. The zip lookup fills city and state from the service.
 * SaveAccountChanges posts a new contact built from the edits and goes back on success, and
 * Activity marks a request as running.
 */
using System;
using System.Linq;
using Microsoft.Rest;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;

namespace Sandpiper.ViewModels
{
    public class UpdateAccountViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        /// <summary>
        /// Busy flag that is set while loading and saving. OnSearchZip skips its lookup while it is
        /// true.
        /// </summary>
        private bool _activity;
        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value); 
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private System.Collections.Generic.List<BrarafenContractsPortalModelState> _states;
        public System.Collections.Generic.List<BrarafenContractsPortalModelState> States
        {
            get => _states;
            set => SetProperty(ref _states, value);
        }

        /// <summary>
        /// The edited state, compared against Address.State and filled from the loaded address or
        /// from the zip lookup.
        /// </summary>
        private string _selectedStateText;
        public string SelectedStateText
        {
            get => _selectedStateText;
            set => SetProperty(ref _selectedStateText, value);
        }

        /// <summary>
        /// The contact as loaded. Edits never change it, so it stays the baseline for
        /// CanSaveChanges and supplies the first and last names for the save.
        /// </summary>
        private BrarafenContractsPortalModelContact _contact;
        public BrarafenContractsPortalModelContact Contact
        {
            get => _contact;
            set => SetProperty(ref _contact , value);
        }

        private string _city;
        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }

        private string _zipcode;
        public string Zipcode
        {
            get => _zipcode;
            set => SetProperty(ref _zipcode, value);
        }

        private string _street1;
        public string Street1
        {
            get => _street1;
            set => SetProperty(ref _street1, value);
        }

        private string _street2;
        public string Street2
        {
            get => _street2;
            set => SetProperty(ref _street2, value);
        }

        private string _email;
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        private string _phone;
        public string Phone
        {
            get => _phone;
            set => SetProperty(ref _phone, value);
        }

        private bool _paperless;
        public bool Paperless
        {
            get => _paperless;
            set => SetProperty(ref _paperless, value);
        }

        /// <summary>
        /// The loaded address, or an empty one when the contact had none. Like Contact, it stays
        /// unchanged as the baseline.
        /// </summary>
        private BrarafenContractsPortalModelAddress _address;
        public BrarafenContractsPortalModelAddress Address
        {
            get => _address;
            set => SetProperty(ref _address, value);
        }

        public DelegateCommand GoBackCommand => new DelegateCommand(() =>
        {
            _navigationService.GoBackAsync();
        });

        /// <summary>
        /// The getter builds a new command on each read. The observed properties make the view
        /// re-check CanSaveChanges whenever any edited field changes.
        /// </summary>
        public DelegateCommand SaveAccountChangesCommand => new DelegateCommand(SaveAccountChanges, CanSaveChanges)
            .ObservesProperty(() => Street1)
            .ObservesProperty(() => Street2)
            .ObservesProperty(() => City)
            .ObservesProperty(() => Zipcode)
            .ObservesProperty(() => Phone)
            .ObservesProperty(() => Email)
            .ObservesProperty(() => SelectedStateText)
            .ObservesProperty(() => Paperless);

        /// <summary>
        /// Save is enabled only with a loaded contact and address, a non-empty state, and at least
        /// one field that differs from its loaded value. For example, with City loaded as "Austin",
        /// typing "Dallas" enables Save and typing "Austin" back disables it again. The comparison
        /// is by exact string, so a loaded null Street2 that is cleared to "" counts as a change.
        /// </summary>
        private bool CanSaveChanges()
        {
            if ((Address != null) && (!String.IsNullOrEmpty(_selectedStateText)) && (Contact != null) &&
                (_selectedStateText != Address.State ||
                Street1 != Address.Street1 ||
                Street2 != Address.Street2 ||
                City != Address.City ||
                Zipcode != Address.Zipcode ||
                Phone != Contact.Phone ||
                Paperless != Contact.IsPaperless || 
                Email != Contact.Email)
               )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public DelegateCommand SearchZipCommand => new DelegateCommand(OnSearchZip);

        /// <summary>
        /// City and state are filled from the zip only for 5 or more characters and never while a
        /// save or load is running. A null Zipcode, as a contact without an address gives, is too
        /// short.
        /// </summary>
        private async void OnSearchZip()
        {
            if(this.Zipcode?.Length >= 5 && !this.Activity)
            {
                // The result sets state and city, replacing whatever the user typed in them.
                var data = await _serviceClient.GetZipcodeData(Zipcode);
                if (data != null)
                {
                    SelectedStateText = data.DefaultStateAbbreviation;
                    this.City = data.DefaultCity;
                }
                else
                {
                    // No match clears both fields, and the empty state then disables Save until a
                    // state is filled in again.
                    this.SelectedStateText = "";
                    this.City = "";
                }
            }
           
        }

        /// <summary>
        /// Stores the services used by navigation, saving and the zip lookup.
        /// </summary>
        public UpdateAccountViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
        }

        private async void SaveAccountChanges()
        {
            // Activity is cleared at the end of both branches, after the navigation back on
            // success or after the error handling.
            this.Activity = true;
            // CanSaveChanges does not check City or Zipcode, so Save can be enabled with either
            // one cleared, for example after the user empties City. This check then shows the
            // alert instead of posting.
            if (!String.IsNullOrEmpty(Zipcode) && !String.IsNullOrEmpty(City) && !String.IsNullOrEmpty(_selectedStateText))
            {

                // The edits go into a new address that keeps the rest of the loaded one, so after a
                // failed post CanSaveChanges still compares against the loaded values and the save
                // can be retried.
                var address = new BrarafenContractsPortalModelAddress(Street1, Street2, _selectedStateText, Zipcode, Address.County, City, Address.Zip4, Address.IsBilling, Address.IsRating, Address.IsMailing, Address.IsVerified);

                // First and last name come from the loaded contact, because this page does not
                // edit them.
                var contact = new BrarafenContractsPortalModelPostContact { FirstName = Contact.FirstName, Address = address, Email = Email, LastName = Contact.LastName, Phone = Phone, IsPaperless = Paperless};
              
                try
                {
                    BrarafenContractsPortalModelContact result =  await _serviceClient.UpdateContact(contact);
                    await _navigationService.GoBackAsync();
                }
                catch (HttpOperationException e)
                {
                    // A service error shows the response body as the alert text, and the page
                    // stays open for a retry.
                    await _dialogService.DisplayAlertAsync("Error!",e.Response.Content, "OK");
                }
                catch (Exception ex)
                {
                    // Any other exception goes to AsyncErrorHandler, and the page stays open.
                    AsyncErrorHandler.HandleException(ex);
                }


            }
            else
            {
                await _dialogService.DisplayAlertAsync("Error!", "Please enter a valid Zip Code.","OK");
            }
            this.Activity = false;
        }

        /// <summary>
        /// Nothing happens when leaving the page.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            this.Activity = true;
            Title = "EDIT MY INFO";
            // Records a page view named UpdateAccount.
            Sandpiper.Analytics.GASConnect.Track_App_Page("UpdateAccount");


            // Without this parameter, or when My Info could not load the contact, Contact and
            // Address stay null, and Save can never be enabled.
            if(parameters.GetValue<BrarafenContractsPortalModelContact>("contactInfo") != null)
            {
                Contact = parameters.GetValue<BrarafenContractsPortalModelContact>("contactInfo");
                // A null IsPaperless from the service counts as not paperless.
                Paperless = Contact.IsPaperless ?? false;
                Phone = Contact.Phone;
                Email = Contact.Email;
                // Only the first address is edited. If the list is empty, an empty address is edited,
                // which the save then adds.
                Address = Contact.Address.FirstOrDefault() ?? new BrarafenContractsPortalModelAddress();
                // Copying into the edit properties makes each one equal its loaded value, so
                // CanSaveChanges returns false until the user edits something.
                Street1 = Address.Street1;
                Street2 = Address.Street2;
                City = Address.City;
                Zipcode = Address.Zipcode;
                SelectedStateText = Address.State;
            }

            this.Activity = false;
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
           

        }
    }
}

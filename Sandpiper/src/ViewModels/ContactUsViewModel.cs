/*
 * Shows a brand's customer service hours, phone, fax numbers and email on the contact page, and
 * lets the user call or email. The constructor starts a brand lookup keyed by the BrandAbbr
 * application resource, without awaiting it. The bindable properties fill when that lookup
 * completes, while IsBusy marks the wait. The call and email commands read CustomerServiceNumber
 * and CustomerServiceEmail from that same state, and the email command makes its own account
 * lookup to put the account number in the subject. Each navigation to the page sets the title and
 * records a page view.
 */
using System;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Services;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class ContactUsViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        readonly IPortalServiceClient _serviceClient;

        private string _weekdayHours;
        private string _sundayHours;
        private string _saturdayHours;
        private string _customerServiceEmail;
        private string _customerServiceNumber;
        private string _claimsFaxNumber;
        private string _customerServiceFaxNumber;

        private string _title;

        private bool _isBusy;

        /// <summary>
        /// A new DelegateCommand is built on each read of this property.
        /// </summary>
        public DelegateCommand CallCommand => new DelegateCommand(OnCallCommand);
        void OnCallCommand()
        {
            // Before the brand lookup has filled CustomerServiceNumber it is null, which
            // string.Format writes as empty, giving just "tel:".
            Device.OpenUri(new Uri(string.Format("tel:{0}", CustomerServiceNumber)));
        }

        public DelegateCommand EmailCommand => new DelegateCommand(OnEmailCommand);
        /// <summary>
        /// The address is read into emailTo before the await, so it is the value at the moment the
        /// command ran.
        /// </summary>
        async void OnEmailCommand()
        {
            string subject = string.Empty;
            string emailTo = CustomerServiceEmail;
            try
            {
                // If GetAccountInfo throws, or returns null so that reading AccountNumber throws,
                // the empty catch keeps subject empty and the mail still opens.
                var result = await _serviceClient.GetAccountInfo();
                if (!string.IsNullOrEmpty(result.AccountNumber))
                {
                    // An account number of 12345 gives the subject "Account Number:12345", with no
                    // space after the colon.
                    subject = "Account Number:" + result.AccountNumber;
                }
            }
            catch (Exception)
            {

            }
            // With an empty subject the URI ends in "?subject=", so the mail app opens with a
            // blank subject line.
            Device.OpenUri(new Uri("mailto:" + emailTo + "?subject=" + subject));
        }

        public string WeekdayHours
        {
            get
            {
                return _weekdayHours;
            }
            set
            {
                SetProperty(ref _weekdayHours, value, nameof(WeekdayHours));
            }
        }

        public string SundayHours
        {
            get
            {
                return _sundayHours;
            }
            set
            {
                SetProperty(ref _sundayHours, value, nameof(SundayHours));
            }
        }

        public string SaturdayHours
        {
            get
            {
                return _saturdayHours;
            }
            set
            {
                SetProperty(ref _saturdayHours, value, nameof(SaturdayHours));
            }
        }

        public string CustomerServiceEmail
        {
            get
            {
                return _customerServiceEmail;
            }
            set
            {
                SetProperty(ref _customerServiceEmail, value, nameof(CustomerServiceEmail));
            }
        }

        public string CustomerServiceNumber
        {
            get
            {
                return _customerServiceNumber;
            }
            set
            {
                SetProperty(ref _customerServiceNumber, value, nameof(CustomerServiceNumber));
            }
        }

        public string ClaimsFaxNumber
        {
            get
            {
                return _claimsFaxNumber;
            }
            set
            {
                SetProperty(ref _claimsFaxNumber, value, nameof(ClaimsFaxNumber));
            }
        }

        public string CustomerServiceFaxNumber
        {
            get
            {
                return _customerServiceFaxNumber;
            }
            set
            {
                SetProperty(ref _customerServiceFaxNumber, value, nameof(CustomerServiceFaxNumber));
            }
        }

        public ContactUsViewModel(IPortalServiceClient serviceClient)
        {
            _serviceClient = serviceClient;
            // The lookup runs without being awaited, so the properties fill in later and bindings
            // update through SetProperty's change notifications.
            GetContactUsDetails();
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value, nameof(Title));
            }
        }

        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                SetProperty(ref _isBusy, value, nameof(IsBusy));
            }
        }

        /// <summary>
        /// If the brand lookup throws, the failure goes to AsyncErrorHandler and the properties
        /// keep their old values; IsBusy is reset either way.
        /// </summary>
        async void GetContactUsDetails()
        {
            IsBusy = true;
            try
            {
                // A missing BrandAbbr key makes the indexer throw, and that failure is handled by
                // the catch below.
                var brandAbbr = Application.Current.Resources["BrandAbbr"].ToString();
                var brand = await _serviceClient.GetBrandInformation(brandAbbr);

                // Weekday hours are stored as received, while Saturday and Sunday get a day label
                // in front, e.g. "Saturday: " followed by the brand's value.
                WeekdayHours = brand.WeekDayHours;
                SaturdayHours = "Saturday: " + brand.SaturdayHours;
                SundayHours = "Sunday: " + brand.SundayHours;
                CustomerServiceNumber = brand.CustomerServicePhone;
                ClaimsFaxNumber = brand.ClaimsFax;
                CustomerServiceFaxNumber = brand.CustomerServiceFax;
                CustomerServiceEmail = brand.CustomerServiceEmail;
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            IsBusy = false;
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // The title is reset on every navigation to the page, not once at construction.
            Title = "Contact Us".ToUpper();
            GASConnect.Track_App_Page("ContactUs");
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}

/*
 * View model for the add-a-pet screen. Construction starts an unawaited load of brand contact
 * details, which fills the hours and the customer service number and raises IsBusy while it runs.
 * One command opens the member center URL from application resources; the other dials the loaded
 * number. Navigating away records an "AddAPet" page view.
 */
using System;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service;
using Sandpiper.Services;
using Xamarin.Forms;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
	public class AddAPetViewModel : BindableBase, INavigationAware
	{
		private readonly IPortalServiceClient _serviceClient;
		private string _weekdayHours;
		private string _sundayHours;
		private string _saturdayHours;
		private string _customerServiceNumber;
		private string _title;
		private bool _isBusy;

		/// <summary>
		/// The getter builds a new command on every read, so the bound view holds whichever
		/// instance it read last.
		/// </summary>
		public DelegateCommand MemberCenterCommand => new DelegateCommand(OnMemberCenter);

		void OnMemberCenter()
		{
			var memUri = Application.Current.Resources["MemberCenterUrl"].ToString();
			Device.OpenUri(new Uri(memUri));
		}

		public DelegateCommand CallCommand => new DelegateCommand(OnCallCommand);

		void OnCallCommand()
		{
			// If the load has not finished or has failed, the number is null and interpolates as
			// empty, giving the URI "tel:".
			Device.OpenUri(new Uri($"tel:{CustomerServiceNumber}"));
		}

		public string WeekdayHours
		{
			get { return _weekdayHours; }
			set { SetProperty(ref _weekdayHours, value); }
		}

		public string SundayHours
		{
			get { return _sundayHours; }
			set { SetProperty(ref _sundayHours, value); }
		}

		public string SaturdayHours
		{
			get { return _saturdayHours; }
			set { SetProperty(ref _saturdayHours, value); }
		}

		public string CustomerServiceNumber
		{
			get { return _customerServiceNumber; }
			set { SetProperty(ref _customerServiceNumber, value); }
		}

		public string Title
		{
			get { return _title; }
			set { SetProperty(ref _title, value); }
		}

		public bool IsBusy 
		{
			get { return _isBusy; }
			set { SetProperty(ref _isBusy, value); }
		}

		/// <summary>
		/// Fire-and-forget async void: a failed brand call is handled here, leaving the details
		/// empty, and IsBusy is cleared either way.
		/// </summary>
		async void GetContactUsDetails()
		{
			IsBusy = true;

			try
			{
				var brandAbbr = Application.Current.Resources["BrandAbbr"].ToString();
				var brand = await _serviceClient.GetBrandInformation(brandAbbr);

				WeekdayHours = "Monday to Friday, 8:00am – 8:00pm EST";
				// Saturday and Sunday hours are always cleared, so only the weekday line carries
				// text.
				SaturdayHours = "";
				SundayHours = "";

				CustomerServiceNumber = brand.CustomerServicePhone;
			}
			catch (Exception ex)
			{
				AsyncErrorHandler.HandleException(ex);
			}

			IsBusy = false;
		}
			

		public AddAPetViewModel(IPortalServiceClient serviceClient)
		{
			_serviceClient = serviceClient;
			// The async void call runs synchronously up to its first await, so IsBusy is already
			// true before Title is set and before the constructor returns.
			GetContactUsDetails();

			Title = "ADD A PET";
		}

		public void OnNavigatedFrom(INavigationParameters parameters)
		{
			GASConnect.Track_App_Page("AddAPet");
		}

		public void OnNavigatedTo(INavigationParameters parameters)
		{

		}

		public void OnNavigatingTo(INavigationParameters parameters)
		{

		}
	}
}

/*
 * Holds a fixed, upper-cased page title and a command that opens the string passed as its
 * parameter as an external URI.
 */
using System;
using Prism.Commands;
using Prism.Mvvm;
using Xamarin.Forms;


namespace Sandpiper.ViewModels
{
    public class UnderWritingViewModel : BindableBase
    {
        public UnderWritingViewModel()
        {
            this.Title = "Underwriting and Administration".ToUpper();
        }

        public DelegateCommand<string> OpenUrlCommand => new DelegateCommand<string>(OnOpenURL);

        private void OnOpenURL(string url)
        {
            // The string must be an absolute URI, because new Uri throws for null or relative
            // text.
            Device.OpenUri(new Uri(url));
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }


    }


}

/*
 * Downloads one file into the "Policies" folder while showing a popup, then reports the outcome
 * through MessagingCenter. The constructor subscribes to the downloader's completion event, and
 * OnAppearing starts the download. The handler unsubscribes and closes the popup. On success it
 * sends the saved file path under "File Downloaded Successfully", and otherwise it sends "File
 * Download Failed" with no payload.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using Sandpiper.Interfaces;

namespace Sandpiper.Views.Popups
{
    public partial class PopupFileDownload
    {
        private readonly IDownloader _iDownloader;
        private Uri _url;
        private string _fileName;

        public PopupFileDownload(IDownloader iDownloader, Uri url, string fileName)
        {
            InitializeComponent();

            _iDownloader = iDownloader;
            // Subscribed before OnAppearing starts the download, so the completion event is not
            // missed.
            _iDownloader.OnFileDownloaded += OnFileDownloaded;
            _url = url;
            _fileName = fileName;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Starts whenever the popup appears.
            _iDownloader.DownloadFile(_url.ToString(), "Policies", _fileName);
        }

        private void OnFileDownloaded(object sender, DownloadEventArgs e)
        {
            // Unsubscribes before doing anything else, so only the first completion event is
            // handled.
            _iDownloader.OnFileDownloaded -= OnFileDownloaded;

            // On success the message is sent before closing; on failure the popup is closed first.
            // Neither PopAsync call is awaited.
            if (e.FileSaved)
            {
                MessagingCenter.Send(this, "File Downloaded Successfully", e.FilePath);
                PopupNavigation.Instance.PopAsync(true);
            }
            else
            {
                PopupNavigation.Instance.PopAsync(true);
                MessagingCenter.Send(this, "File Download Failed");
            }
        }

        /// <summary>
        /// The back button and background taps cannot close the popup, so it closes only when the
        /// download finishes.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }

    }
}

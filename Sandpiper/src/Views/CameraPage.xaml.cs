/*
 * Popup hosting a camera preview that keeps the captured image bytes and file path in public
 * fields, then closes itself.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class CameraPage : PopupPage
    {
        public byte[] ImageData;
        public string FilePath;
        /// <summary>
        /// Set from the constructor argument; nothing in this class reads it.
        /// </summary>
        public string Type;

        public CameraPage(string type)
        {
            InitializeComponent();
            Type = type;
            // The preview raises PictureFinished once a capture has been saved.
            CameraPreview.PictureFinished += OnPictureFinished;
        }

        private async void OnPictureFinished(byte[] picture, string filePath)
        {
            // The fields are filled before the popup is popped, so code holding the page can read
            // them once it closes.
            ImageData = picture;
            FilePath = filePath;
            await PopupNavigation.Instance.PopAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            // Hardware back is swallowed, and background taps don't close the popup, so it closes
            // only after a picture is taken.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }
}

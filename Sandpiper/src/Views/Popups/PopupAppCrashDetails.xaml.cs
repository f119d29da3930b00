/*
 * Asks the user whether to send a pending App Center crash report, and optionally adds a written
 * description to it. On submit, a non-empty description is saved to CrashDetails.txt in local
 * application data. A GetErrorAttachments callback is then registered that reads the file back as
 * a text attachment, and the report is confirmed with Send. Close confirms with DontSend instead.
 * Since the back button and background taps do not dismiss the popup, the user has to take one of
 * these two paths.
 */
using Microsoft.AppCenter.Crashes;
using Microsoft.Rest;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Sandpiper.Views.Popups
{
    public partial class PopupAppCrashDetails : INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;


        public PopupAppCrashDetails(IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            InitializeComponent();
            _serviceClient = serviceClient;
            _dialogService = dialogService;
        }

        void SubmiAsync(object sender, EventArgs e)
        {
            activityIndicator.IsRunning = true;
            try
            {
                // With an empty description no attachment callback is registered here, and the
                // report is confirmed without this file.
                if (!string.IsNullOrEmpty(CrashDescription.Text))
                {
                    string folderAttachments = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    string filePath = Path.Combine(folderAttachments, "CrashDetails.txt");
                    File.WriteAllText(filePath, CrashDescription.Text);


                    // App Center calls this when it builds attachments for a report, and the file
                    // is read at that moment rather than when the user submits.
                    Crashes.GetErrorAttachments = (ErrorReport report) =>
                    {
                        var crashLog = ErrorAttachmentLog.AttachmentWithText(File.ReadAllText(filePath), Path.GetFileName(filePath));
                        return new[] { crashLog };
                    };
                }

                // Tells App Center the user agreed, so it sends the crash reports it was holding
                // back for an answer.
                Crashes.NotifyUserConfirmation(UserConfirmation.Send);
                Crashes.SendingErrorReport += (sender1, e1) =>
                {
                };


                activityIndicator.IsRunning = false;
            }
            catch (HttpOperationException ex)
            {
                Crashes.TrackError(ex);
                activityIndicator.IsRunning = false;
            }
            
            // Runs whether or not the try block failed, and is not awaited, so the method returns
            // while the popup is still closing.
            PopupNavigation.Instance.PopAsync(true);
        }


        void OnClose(object sender, EventArgs e)
        {
            // Tells App Center the user declined, so the pending crash reports are not sent.
            Crashes.NotifyUserConfirmation(UserConfirmation.DontSend);
            PopupNavigation.Instance.PopAsync(true);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
        }

        /// <summary>
        /// Back press is reported as handled, which keeps the popup open.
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

using System;
using Sandpiper.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    /// <summary>
    /// A page for the fourth step of the claim submission to collect the treatment dates and photos
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubmitClaimStep4 : ContentPage
    {
        /// <summary>
        /// Instantiate a new step 4 page
        /// </summary>
        public SubmitClaimStep4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This function is called when the user taps the "Date" label of the nullable
        /// date picker element of the UI. It then focuses on the control. This way
        /// the date is automatically populated on the control.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event emitted</param>
        private void DateLabelTapped(object sender, EventArgs e)
        {
            // The picker sits on top of this label in the same grid cell; focusing it opens the
            // native date dialog, and the DateSelected event then runs AddTreatmentCommand.
            TreatmentDatePicker.Focus();
        }
        
        /// <summary>
        /// Event handler to save information on the page if page disappears from view.
        /// </summary>
        protected override void OnDisappearing()
        {
            // The step's own view model is not referenced here, so saving relies on a subscriber
            // to this message; changing the message name breaks saving.
            MessagingCenter.Send(this, "SavePage4Info");
        }
    }
}

/*
 * Code-behind for a FAQ menu page whose taps each send a "FAQ" message naming the page to open,
 * and which blocks hardware back.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class FAQ : ContentPage
    {
        public FAQ()
        {
            InitializeComponent();

        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        void QuestionsTapped(System.Object sender, System.EventArgs e)
        {
            // The payload strings match names the pages are registered under in App, so renaming
            // one of those page classes means updating the string here.
            MessagingCenter.Send(this, "FAQ", "GeneralQuestions");
        }

        void WhiskerDocsTapped(System.Object sender, System.EventArgs e)
        {
            MessagingCenter.Send(this, "FAQ", "WhiskerDocs");
        }

        void CoverageTapped(System.Object sender, System.EventArgs e)
        {
            MessagingCenter.Send(this, "FAQ", "CoverageChange");
        }

        void PoisonTapped(System.Object sender, System.EventArgs e)
        {
            MessagingCenter.Send(this, "FAQ", "Poison");
        }
        void ContactUsTapped(System.Object sender, System.EventArgs e)
        {
            MessagingCenter.Send(this, "FAQ", "ContactUs");
        }
        void AddAPetTapped(System.Object sender, System.EventArgs e)
        {
            MessagingCenter.Send(this, "FAQ", "AddAPet");
        }
    }
}

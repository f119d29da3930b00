/*
 * Page code-behind that forwards a tap on a date label to a picker.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class Claim_DateAndVet : ContentPage
    {
        public Claim_DateAndVet ()
		{
			InitializeComponent ();
		}

        /// <summary>
        /// Focusing the picker makes a tap on the label act on the picker.
        /// </summary>
        void DateLabelTapped(object sender, EventArgs e)
        {
            FirstOccurencePicker.Focus();
        }
    }
}

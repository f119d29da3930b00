/*
 * Shows one or two wellness services as a popup, lets the user type the invoice amount for each,
 * and previews a reimbursement capped at the benefit still unused. The constructor reads the first
 * benefit, and the last one when there are several. It works out the remaining benefit and hides
 * the summary until FillLabels has a nonzero amount to show. When the service was already added,
 * it pre-fills the entries and shows the remove button. Add sends the entered amounts under
 * "QuickPayServiceAdded", Remove sends the service ids under "QuickPayServiceRemoved", and both
 * then close the popup.
 */
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using static Sandpiper.ViewModels.Claim_ClaimInfoViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    public partial class PopupAddQuickPayServicePage
    {
        /// <summary>
        /// The first entry of the benefits list; Service2 is the last entry, set only when the list
        /// holds more than one and null otherwise.
        /// </summary>
        public SelreTiaClientClaimAutomationWellnessOptions Service;
        public SelreTiaClientClaimAutomationWellnessOptions Service2;
        /// <summary>
        /// Benefit amount minus the amount already paid, or the full benefit when nothing is paid;
        /// FillLabels caps the reimbursement at this value.
        /// </summary>
        public double RemainingBenefit;
        /// <summary>
        /// Set by FillLabels to the capped reimbursement, so it can differ from the raw amounts
        /// that OnAdd sends.
        /// </summary>
        public double AmountSubmitted;

        /// <summary>
        /// Set when there is more than one benefit; it decides whether FillLabels, OnAdd and
        /// RemoveBtn_Clicked also handle the second entry.
        /// </summary>
        public bool TwoServices = false;

        public PopupAddQuickPayServicePage(SelectBenefitViewModel service)
        {
            InitializeComponent();

            // First throws when the benefits list is empty, so the caller must pass at least one
            // benefit. The suffixes are stripped so that labels and messages show the bare service
            // name.
            Service = service.Benefits.First();
            Service.ServiceSubcodeName = Service.ServiceSubcodeName.Replace("- Quick Pay", string.Empty).Replace("- Wellness", string.Empty);

            Service2 = null;

            lblTitle.Text = " Add " + Service.WellnessGroupName + " to claim";

            lblsummaryTitle.Text = (Service.WellnessGroupName + " coverage:").ToUpper();
            lblInstructions.Text = "Enter the amount listed on your invoice for "+ Service.ServiceSubcodeName;

            // BenefitAmount must hold a value here, since .Value on an empty nullable throws.
            lblBenefitAmount.Text = Service.BenefitAmount.Value.ToString("C");
            lblBenefitUsed.Text = Service.PaidAmount.HasValue ? Service.PaidAmount.Value.ToString("C") : 0.ToString("C");
            // For example, a benefit of 200 with 50 already paid leaves 150, while a benefit of
            // 200 with no paid amount leaves 200.
            RemainingBenefit = Service.PaidAmount.HasValue ? Service.BenefitAmount.Value - Service.PaidAmount.Value : Service.BenefitAmount.Value;
            lblBenefitRemaining.Text = RemainingBenefit.ToString("C");


            if (service.Benefits.Count>1)
            {
                TwoServices = true;
                gridSecondEntry.IsVisible = true;
               
                Service2 = service.Benefits.Last();
                Service2.ServiceSubcodeName = Service2.ServiceSubcodeName.Replace("- Quick Pay", string.Empty).Replace("- Wellness", string.Empty);
                lblInstructions2.Text= "Enter the amount listed on your invoice for " + Service2.ServiceSubcodeName;
                lblInstructions2.IsVisible = true;

                secondDiv.IsVisible = true;
            }

            // The summary and both buttons start hidden; FillLabels reveals them once an amount is
            // entered, and the block below reveals removeBtn.
            addBtn.IsVisible = false;
            removeBtn.IsVisible = false;
            lblReimbursement.IsVisible = false;
            lblAmountCharged.IsVisible = false;
            lblAmountCharged2.IsVisible = false;
            lblReimbursementValue.IsVisible = false;
            lblAmountChargedValue.IsVisible = false;
            lblAmountChargedValue2.IsVisible = false;

            // Reopened for a service that is already on the claim: the stored amounts are
            // currency-formatted strings, parsed with the current culture and written back as
            // plain numbers so that the later TryParse calls can read them.
            if (service.Added)
            {
                serviceAmountEntry.Text = double.Parse(service.AmountSubmittedService1, System.Globalization.NumberStyles.Currency).ToString();

                if(service.Benefits.Count > 1)
                {
                    serviceAmountEntry2.Text = double.Parse(service.AmountSubmittedService2, System.Globalization.NumberStyles.Currency).ToString();
                }

                // Runs straight away so a reopened popup shows its summary without the user
                // pressing Completed.
                FillLabels();

                removeBtn.IsVisible = true;
            }
        }

        /// <summary>
        /// Closes without sending any message, so nothing is added or removed.
        /// </summary>
        async void OnClose(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }


        /// <summary>
        /// Sends the entered invoice amounts to subscribers under "QuickPayServiceAdded" and
        /// closes; the amounts sent are the raw invoice figures, not the capped reimbursement. As
        /// in FillLabels, an empty entry, or one that is not a number, counts as zero.
        /// </summary>
        async void OnAdd(object sender, EventArgs e)
        {
            var wellnessDetails = new List<SelreTiaClientClaimAutomationWellnessDetails>();

            // Each service is sent with a quantity of 1.
            var wellnessDetail = new SelreTiaClientClaimAutomationWellnessDetails
            {
                ServiceSubcodeId = Service.ServiceSubcodeId.Value,
                AmountSubmitted = double.TryParse(serviceAmountEntry.Text, out double amount1) ? amount1 : 0,
                Quantity = 1,
                WellnessName = Service.ServiceSubcodeName.Replace("- Quick Pay", string.Empty)
            };

            wellnessDetails.Add(wellnessDetail);

            if (TwoServices)
            {
                var wellnessDetail2 = new SelreTiaClientClaimAutomationWellnessDetails
                {
                    ServiceSubcodeId = Service2.ServiceSubcodeId.Value,
                    AmountSubmitted = double.TryParse(serviceAmountEntry2.Text, out double amount2) ? amount2 : 0,
                    Quantity = 1,
                    WellnessName = Service2.ServiceSubcodeName.Replace("- Quick Pay", string.Empty)
                };
                wellnessDetails.Add(wellnessDetail2);
            }

            Xamarin.Forms.MessagingCenter.Send(this, "QuickPayServiceAdded", wellnessDetails);

                await PopupNavigation.Instance.PopAsync(true);

            
        }

        /// <summary>
        /// Returning true marks the hardware back press as handled, so the popup stays open and
        /// must be closed by its own buttons.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        /// <summary>
        /// Returning false keeps the popup open when the user taps outside it.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            return false;
        }

        void ServiceAmountEntry_Completed(object sender, EventArgs e)
        {
            FillLabels();
           
        }

        /// <summary>
        /// Recomputes the summary from the entry texts; an empty entry, or one that is not a number,
        /// counts as zero.
        /// </summary>
        private void FillLabels()
        {
            double amount1 = 0;
            double amount2 = 0;

            // A null or unparsable text leaves the amount at 0, because TryParse sets its output
            // to 0 on failure.
            if (serviceAmountEntry.Text != "")
            {
                double.TryParse(serviceAmountEntry.Text, out amount1);
            }

            lblAmountCharged.Text = Service.ServiceSubcodeName + " invoice:";
            lblAmountChargedValue.Text = amount1.ToString("C");

            if (TwoServices)
            {
                if (serviceAmountEntry2.Text != "")
                {
                    double.TryParse(serviceAmountEntry2.Text, out amount2);
                }

                lblAmountCharged2.Text = Service2.ServiceSubcodeName + " invoice:";
                lblAmountChargedValue2.Text = amount2.ToString("C");
                // From here amount1 holds the combined invoice total of both entries.
                amount1 = amount1 + amount2;
            }
            

            // The lower of the remaining benefit and the invoice total: with 150 remaining and
            // invoices of 100 and 80, the total is 180 and the reimbursement is 150.
            double reimbursement = (RemainingBenefit < amount1) ? RemainingBenefit : amount1;
            lblReimbursementValue.Text = reimbursement.ToString("C");

            // Once shown, the add button and summary labels are not hidden again by this method,
            // even if a later call computes zero.
            if (amount1 != 0 || amount2 != 0)
            {
                addBtn.IsVisible = true;
                lblReimbursementValue.IsVisible = true;
                lblReimbursement.IsVisible = true;
                lblAmountCharged.IsVisible = true;
                lblAmountChargedValue.IsVisible = true;
            }

            // The second invoice lines are shown whenever there are two services, even when both
            // amounts are zero.
            if (TwoServices)
            {
                
                lblAmountCharged2.IsVisible = true;
                lblAmountChargedValue2.IsVisible = true;
            }

            AmountSubmitted = reimbursement;

        }

        private async void RemoveBtn_Clicked(object sender, EventArgs e)
        {
            // Holds the ids of the one or two services shown; .Value throws if a service has no
            // id.
            var servicesToRemove = new List<int>();
            servicesToRemove.Add(Service.ServiceSubcodeId.Value);
            if (TwoServices)
            {
                servicesToRemove.Add(Service2.ServiceSubcodeId.Value);
            }

            Xamarin.Forms.MessagingCenter.Send(this, "QuickPayServiceRemoved", servicesToRemove);

            await PopupNavigation.Instance.PopAsync(true);
        }

        private void ServiceAmountEntry2_Focused(object sender, FocusEventArgs e)
        {
            
        }
    } 
}

/*
 * Drives the app end to end through PhoneTest's Run, one typed line per step (tap, type, pick,
 * answer, scan, network, back), then checks the rendered Screen text or Phone.OpenAlert. Most
 * tests call SignIn() with no arguments; that account has open invoices #6003 and #6004 totalling
 * $135.00 and a Visa ending in 1111 on file, while the other sign-ins cover further billing types.
 * An expected string spanning \n checks that rendered lines are adjacent and in that order.
 * Offline steps switch the network off and check that the page neither moves on nor stays busy.
 */
using Xamarin.Forms;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// Billing, paying a bill, the billing method, claim direct deposit and My Info on the phone
    /// stand-in.
    /// </summary>
    public class BillingTests : PhoneTest
    {
        // ---- the jobs ----

        [Fact]
        public void Billing_totals_the_open_invoices_and_leads_to_history_method_and_deposit()
        {
            SignIn();
            Run("tap Billing");
            // The total line must be followed at once by the first invoice row; Screen.Walk opens
            // a list row with "- " and puts " | " after its first text, so ending the match there
            // leaves the row's other cells unchecked.
            Assert.Contains("Total Due\n$135.00\n- Invoice #6003 |", Screen);
            Assert.Contains("- Invoice #6004 |", Screen);
            Run("tap Payment History");
            // History lists #6001 with Paid as its second cell.
            Assert.Contains("- Invoice #6001 | Paid", Screen);
            // back returns to Billing before each of its other links is followed.
            Run("back", "tap Change Payment Method");
            Assert.Contains("{Payment Type v Checking Account Withdrawl}", Screen);
            Run("back", "tap Direct Deposit");
            // Direct Deposit on Billing opens My Info rather than a page of its own.
            Assert.StartsWith("== MY INFO ==", Screen);
        }

        [Fact]
        public void Paying_one_invoice_with_the_card_on_file_returns_to_billing_without_it()
        {
            SignIn();
            Run("tap Billing", "tap Pay My Bill");
            Assert.Contains("Due Now", Screen);
            Assert.Contains("Due Later", Screen);
            Run("tap Pay Invoice #6003");
            // The confirmation page shows the invoice number directly above its due date, with the
            // card on file as the source.
            Assert.Contains("Invoice #6003\nDue Date", Screen);
            Assert.Contains("Visa card ending in 1111", Screen);
            Run("tap Submit Payment");
            // The confirmation alert names the amount of #6003 alone, $67.50, which is half of the
            // $135.00 total.
            Assert.Contains("$67.50", Phone.OpenAlert);
            Run("answer Yes");
            // The success message comes as a second alert, after the Yes, and answer OK closes it.
            Assert.Contains(MessageRepository.SuccessfulPayment, Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== BILLING ==", Screen);
            // Billing drops the paid invoice, and its total falls to $135.00 - $67.50 = $67.50,
            // the amount of #6004, which is still open.
            Assert.DoesNotContain("#6003", Screen);
            Assert.Contains("Total Due\n$67.50", Screen);
        }

        [Fact]
        public void A_scanned_card_becomes_the_billing_method()
        {
            SignIn();
            // The first scan is cancelled. The picker must still show Credit Card, so a cancelled
            // scan changes nothing on the form.
            Run("tap Billing", "tap Change Payment Method", "pick paymentTypePicker Credit Card", "tap Scan Card", "scan cancel");
            Assert.Contains("{Payment Type v Credit Card}", Screen);
            Run("tap Scan Card");
            Assert.StartsWith("== Scan Card ==", Screen);
            // The scan line gives number, name, month and year. Month 3 must come back padded as
            // 03, and the 5555 number must be named Mastercard.
            Run("scan 5555555555554444 Jane Q Doe 3 2029");
            Assert.Contains("{Card Number: 5555555555554444}\nMastercard\n{Name on Card: Jane Q Doe}\n{Expiration Month v 03}\n{Expiration Year v 2029}", Screen);
            // Saving returns to Billing. My Info, reached through Direct Deposit, then shows the
            // card by its last four digits, 4444.
            Run("tap Save");
            Assert.StartsWith("== BILLING ==", Screen);
            Run("tap Direct Deposit");
            Assert.Contains("Mastercard ending in 4444.", Screen);
        }

        [Fact]
        public void A_new_claim_deposit_account_is_shown_on_my_info()
        {
            SignIn();
            Run("tap My Info", "tap Update Direct Deposit", "type routingNumberEntry 021000021", "type accountNumberEntry 55577777", "type nameOnAccountEntry Jane Doe-Smith", "tap Save");
            // A hyphen in the account name is refused with the alphanumeric message. The same name
            // without it is accepted next.
            Assert.Contains("Only english alpha numeric characters are allowed.", Phone.OpenAlert);
            Run("answer OK", "type nameOnAccountEntry Jane Doe", "tap Save");
            // 7777 is the last four digits of the typed account number 55577777.
            Assert.Contains("by direct deposit to checking account ending in 7777", Screen);
        }

        [Fact]
        public void My_info_shows_an_updated_address_found_by_its_zip_code()
        {
            SignIn();
            Run("tap My Info");
            // The address line joins name, street, unit, city, state and zip with commas.
            // Statements go by mail to the street, and the billing method is the Visa ending in
            // 1111.
            Assert.Contains("Jane Doe, 12 Oak St, Apt 4, Raleigh, NC 27601", Screen);
            Assert.Contains("sent by mail to 12 Oak St.", Screen);
            Assert.Contains("Visa ending in 1111.", Screen);
            // Look Up Zip Code fills City and State from the typed zip: 80206 gives Denver, CO.
            Run("tap Update My Info", "type zipcodeEntry 80206", "tap Look Up Zip Code");
            Assert.Contains("{City: Denver}\n{State: CO}", Screen);
            // Tapping paperlessSwitch moves delivery from mail to email, so My Info then names the
            // e-mail address. Apt 4 survives because only street1Entry was retyped.
            Run("type street1Entry 250 Steele St", "tap paperlessSwitch", "tap Save");
            Assert.Contains("Jane Doe, 250 Steele St, Apt 4, Denver, CO 80206", Screen);
            Assert.Contains("sent by email to jane.doe@example.com.", Screen);
        }

        // ---- billing types ----

        [Fact]
        public void A_direct_bill_account_generates_an_invoice_but_has_no_method_on_file()
        {
            SignIn("riley.chen@example.com", "Tabby2025");
            Run("tap Billing", "tap Payment History");
            // This account is the direct-bill one of the theory below. It has no past invoices, so
            // Payment History answers with an alert but still opens.
            Assert.Contains(MessageRepository.NoPastInvoices, Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== PAYMENT HISTORY ==", Screen);
            // Generate Invoice lands on Pay My Bill with $25.00 due. The missing method shows up
            // only once Submit Payment is tapped.
            Run("back", "tap Generate Invoice");
            Assert.StartsWith("== PAY MY BILL ==", Screen);
            Assert.Contains("$25.00\n[Pay Amount Due Now]", Screen);
            Run("tap Pay Amount Due Now", "tap Submit Payment");
            Assert.Contains("You have no payment method on file.", Phone.OpenAlert);
        }

        /// <summary>
        /// Each row gives the account, whether Pay My Bill is offered, and the notice expected on
        /// Billing, on Update Billing and on My Info. Of the three rows, only the direct-bill one
        /// can pay.
        /// </summary>
        [Theory]
        [InlineData("riley.chen@example.com", "Tabby2025", true, "[Generate Invoice]", "You are billed directly by invoice, so", "You are billed directly by invoice.")]
        [InlineData("morgan.diaz@example.com", "Payroll44", false, "Your premium is paid through payroll deduction.", "Your premium is paid through payroll deduction, so", "Your premium is paid through payroll deduction.")]
        [InlineData("kai.ito@example.com", "Partner55", false, "please call APHI at 8005550106.", "please call APHI at 8005550106.", "please call APHI at 8005550106.")]
        public void Billing_types_3_to_5_show_their_notice_in_place_of_the_billing_form(string email, string password, bool canPay, string onBilling, string onUpdate, string onMyInfo)
        {
            SignIn(email, password);
            Run("tap Billing");
            Assert.Contains(onBilling, Screen);
            // Assert.Equal on the bool checks the button both ways: present for the direct-bill
            // account and absent for the others.
            Assert.Equal(canPay, Screen.Contains("[Pay My Bill]"));
            Run("tap Change Payment Method");
            Assert.Contains(onUpdate, Screen);
            // The notice stands where the form would be, so no Save button is rendered.
            Assert.DoesNotContain("[Save]", Screen);
            // Cancel leaves the update page so that Billing's Direct Deposit link can be followed
            // to My Info.
            Run("tap Cancel", "tap Direct Deposit");
            Assert.Contains(onMyInfo, Screen);
            Assert.DoesNotContain("[Update Billing Method]", Screen);
        }

        // ---- paying ----

        [Fact]
        public void Invoice_lines_open_in_a_popup_on_ios_and_pay_that_invoice()
        {
            SignIn();
            Run("tap Billing", "tap Pay My Bill", "tap Show Details");
            // No platform is set here, unlike the Android test below. Show Details opens the lines
            // in a popup, which Render lists after the page under a "-- popup" header with its
            // type name.
            Assert.Contains("-- popup PopupInvoiceLinesPage --\nInvoice details for 6003", Screen);
            // Each invoice line is its own list row: $45.00 + $22.50 = $67.50, the amount of
            // #6003.
            Assert.Contains("- Biscuit | Premium | $45.00\n- Mochi | Premium | $22.50", Screen);
            Run("tap Pay This Invoice");
            Assert.Contains("Invoice #6003\nDue Date", Screen);
            // Pay This Invoice goes to the confirmation for #6003. back returns to Pay My Bill
            // with the invoice's pay button shown.
            Run("back");
            Assert.Contains("[Pay Invoice #6003]", Screen);
        }

        [Fact]
        public void Invoice_lines_open_in_place_on_android()
        {
            // The platform is set before SignIn, so every page the test opens sees Android.
            Phone.Platform.RuntimePlatform = Device.Android;
            SignIn();
            Run("tap Billing", "tap Pay My Bill", "tap Show Details");
            Assert.DoesNotContain("-- popup", Screen);
            Assert.Contains("[Invoice #6003] | $67.50 | Due Date", Screen);
            // On Android the details stay inside the invoice's own row. The tappable number,
            // $67.50 and the due date are cells of one "- " row. Once expanded, that row also
            // holds Hide Details, each line's name and amount, and the pay button.
            Assert.Contains("[Hide Details] | Biscuit | $45.00 | Mochi | $22.50 | [Pay Invoice #6003]", Screen);
        }

        [Fact]
        public void Another_amount_must_be_more_than_zero_and_no_more_than_is_due()
        {
            SignIn();
            Run("tap Billing", "tap Pay My Bill", "tap Pay Another Amount", "tap Submit Payment");
            // Pay Another Amount starts at zero, so submitting at once is refused before any
            // confirmation is asked.
            Assert.Contains("You can't submit a $0.00 payment.", Phone.OpenAlert);
            // 500 gets past the confirmation but is refused against the $135.00 due. 20 is then
            // paid, leaving $135.00 - $20 = $115.00.
            Run("answer OK", "type paymentAmountEntry 500", "tap Submit Payment", "answer Yes");
            Assert.Contains("The amount is more than the $135.00 due.", Phone.OpenAlert);
            Run("answer OK", "type paymentAmountEntry 20", "tap Submit Payment", "answer Yes", "answer OK");
            Assert.Contains("Total Due\n$115.00", Screen);
        }

        [Fact]
        public void A_one_time_card_is_checked_then_pays_all_invoices()
        {
            SignIn();
            Run("tap Billing", "tap Pay My Bill", "tap Pay All Invoices");
            // Paying all invoices takes the full $135.00.
            Assert.Contains("$135.00\nFor all the selected invoices.", Screen);
            Run("tap useOneTimePaymentSwitch");
            // Turning on useOneTimePaymentSwitch opens the One Time Payment page. Unlike the
            // billing-method page, it offers no claim e-payment enrolment.
            Assert.StartsWith("== ONE TIME PAYMENT ==", Screen);
            Assert.DoesNotContain("enrollInClaimEPaymentSwitch", Screen);
            Run("pick paymentTypePicker Credit Card", "type cardNumberEntry 4111111111111112", "type nameOnCardEntry Jane Doe", "pick monthPicker 08", "pick yearPicker 2030", "tap Save");
            // 4111111111111112 differs from the accepted number only in its last digit, and the
            // card check refuses it.
            Assert.Contains("Invalid Card Number", Phone.OpenAlert);
            Run("answer Ok", "type cardNumberEntry 4111111111111111", "tap Save");
            // After Save, the confirmation page shows the switch on, "(x)", with the one-time card
            // as the source. Paying then clears every invoice.
            Assert.Contains("(x) useOneTimePaymentSwitch\nUse a one-time payment\nVisa card ending in 1111", Screen);
            Run("tap Submit Payment", "answer Yes", "answer OK");
            Assert.Contains("You have no payment due.", Screen);
        }

        [Fact]
        public void A_cancelled_one_time_payment_asks_again_and_then_pays_the_invoice_from_a_bank_account()
        {
            SignIn("sam.lee@example.com", "Kibble2024");
            Run("tap Billing", "tap Pay My Bill", "tap Pay Invoice #6102", "tap useOneTimePaymentSwitch", "tap Cancel", "tap Submit Payment", "answer Yes");
            // Cancelling the one-time page and submitting anyway makes the payment ask for the
            // one-time details again, after the Yes.
            Assert.Contains("Please re-enter one-time payment information!", Phone.OpenAlert);
            // The switch is tapped twice, off and then on again, to reopen the one-time page. 2345
            // in the result is the tail of 55512345.
            Run("answer OK", "tap useOneTimePaymentSwitch", "tap useOneTimePaymentSwitch", "type routingNumberEntry 021000021", "type accountNumberEntry 55512345", "type nameOnAccountEntry Sam Lee", "tap Save");
            Assert.Contains("Checking account ending in 2345", Screen);
            Run("tap Submit Payment", "answer Yes", "answer OK");
            Assert.Contains("You have no payment due.", Screen);
        }

        [Fact]
        public void Billing_and_its_actions_offline_leave_the_billing_page_usable()
        {
            SignIn("riley.chen@example.com", "Tabby2025");
            Run("tap Billing", "network off", "tap OK", "tap Generate Invoice", "tap Payment History");
            // Offline, Generate Invoice and Payment History must leave the user on Billing.
            // Reopening Billing from the menu must not show "(busy)", which Screen renders for a
            // running ActivityIndicator.
            Assert.StartsWith("== BILLING ==", Screen);
            Run("tap menu", "tap Billing");
            Assert.StartsWith("== BILLING ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
        }

        [Fact]
        public void A_bill_opened_offline_pays_nothing_from_the_method_on_file_it_could_not_load()
        {
            SignIn();
            Run("tap Billing", "network off", "tap OK", "tap Pay My Bill", "tap Pay Another Amount");
            // Billing was opened online, but Pay My Bill is opened after the network goes off, so
            // the method on file is not loaded. Coming back online before Submit Payment still
            // ends in the no-method alert.
            Assert.StartsWith("== CONFIRM PAYMENT ==", Screen);
            Run("network on", "type paymentAmountEntry 20", "tap Submit Payment");
            Assert.Contains("You have no payment method on file.", Phone.OpenAlert);
        }

        [Fact]
        public void A_payment_cut_off_by_a_lost_connection_can_be_sent_again_once_back_online()
        {
            SignIn();
            Run("tap Billing", "tap Pay My Bill", "tap Pay Invoice #6003", "network off", "tap OK", "tap Submit Payment", "answer Yes");
            // The payment is confirmed while offline. It must fail in place, on the confirmation
            // page and not busy, so that the same Submit Payment works once online.
            Assert.StartsWith("== CONFIRM PAYMENT ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
            Run("network on", "tap Submit Payment", "answer Yes");
            Assert.Contains(MessageRepository.SuccessfulPayment, Phone.OpenAlert);
        }

        // ---- billing method ----

        [Fact]
        public void A_checking_account_needs_a_full_name_and_can_also_take_claim_payments()
        {
            SignIn();
            Run("tap My Info", "tap Update Billing Method", "type routingNumberEntry 021000021", "type accountNumberEntry 55512345", "type nameOnAccountEntry Jane", "tap Save");
            // A name without a space is refused. Enrolling in claim e-payments with the same
            // account then makes both sentences name 2345. Assert.Contains is case-sensitive, so
            // the capitalised billing sentence and the lower-case deposit sentence are checked
            // separately.
            Assert.Contains(MessageRepository.PleaseIncludeSpaces, Phone.OpenAlert);
            Run("answer Ok", "type nameOnAccountEntry Jane Doe", "tap enrollInClaimEPaymentSwitch", "tap Save");
            Assert.Contains("Checking account ending in 2345.", Screen);
            Assert.Contains("checking account ending in 2345", Screen);
        }

        [Fact]
        public void A_billing_method_the_portal_refuses_shows_its_reason_and_stays()
        {
            SignIn();
            Run("tap Billing", "tap Change Payment Method", "type routingNumberEntry 123456789", "type accountNumberEntry 55512345", "type nameOnAccountEntry Jane Doe", "tap Save");
            // The portal refuses this routing number. Its reason is shown and the page stays, so
            // the entries can be corrected.
            Assert.Contains("The routing number is not valid.", Phone.OpenAlert);
            Run("answer Ok");
            Assert.StartsWith("== UPDATE BILLING ==", Screen);
        }

        // ---- claim direct deposit ----

        [Fact]
        public void Claim_deposits_can_reuse_the_billing_account_and_be_turned_off()
        {
            SignIn("sam.lee@example.com", "Kibble2024");
            Run("tap My Info");
            Assert.Contains("You are not set up to receive claim payments by direct deposit.", Screen);
            Run("tap Update Direct Deposit");
            // The turn-off switch is absent while no deposit is set up.
            Assert.DoesNotContain("turnOffDirectDepositSwitch", Screen);
            Run("tap usingCurrentCheckingSwitch", "type routingNumberEntry 1", "type accountNumberEntry 12345", "type nameOnAccountEntry Sam Lee", "tap Save");
            // usingCurrentCheckingSwitch makes the billing checking account the deposit account.
            // The typed 12345 would end in 2345, but My Info shows 4321, the billing account's
            // digits.
            Assert.Contains("by direct deposit to checking account ending in 4321", Screen);
            Run("tap Update Direct Deposit", "tap turnOffDirectDepositSwitch", "type routingNumberEntry 1", "type accountNumberEntry 12345", "type nameOnAccountEntry Sam Lee", "tap Save");
            // Turning off, with the details typed again, ends the deposit.
            Assert.Contains("You are not set up to receive claim payments by direct deposit.", Screen);
        }

        [Fact]
        public void A_claim_deposit_account_the_portal_refuses_shows_its_reason()
        {
            SignIn();
            Run("tap My Info", "tap Update Direct Deposit");
            // This account bills a Visa card, and the option to reuse a billing checking account
            // is not offered.
            Assert.DoesNotContain("usingCurrentCheckingSwitch", Screen);
            Run("type routingNumberEntry 123456789", "type accountNumberEntry 55577777", "type nameOnAccountEntry Jane Doe", "tap Save");
            Assert.Contains("The routing number is not valid.", Phone.OpenAlert);
        }

        // ---- my info ----

        [Fact]
        public void An_unknown_zip_code_clears_city_and_state_and_keeps_save_off()
        {
            SignIn();
            Run("tap My Info", "tap Update My Info", "type zipcodeEntry 802", "tap Look Up Zip Code");
            // A three-digit zip leaves City and State as they were. An unknown five-digit zip
            // clears both and leaves Save disabled.
            Assert.Contains("{City: Raleigh}\n{State: NC}", Screen);
            Run("type zipcodeEntry 99999", "tap Look Up Zip Code");
            Assert.Contains("{City: }\n{State: }", Screen);
            Assert.Contains("[Save] (disabled)", Screen);
        }

        [Fact]
        public void An_email_the_portal_refuses_shows_its_reason_and_stays()
        {
            SignIn();
            Run("tap My Info", "tap Update My Info", "type emailEntry jane.doe", "tap Save");
            // An address without a domain is refused by the portal with its reason, and the edit
            // page stays open.
            Assert.Contains("Please enter a valid e-mail address.", Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== EDIT MY INFO ==", Screen);
        }

        [Fact]
        public void My_info_and_its_edit_page_opened_offline_do_not_stay_busy()
        {
            SignIn();
            // The network goes off before My Info is opened, so My Info and its edit page both
            // load offline. Neither may be left showing "(busy)".
            Run("network off", "tap OK", "tap My Info");
            Assert.StartsWith("== MY INFO ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
            Run("tap Update My Info");
            Assert.StartsWith("== EDIT MY INFO ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
        }

        [Fact]
        public void An_address_saved_offline_or_refused_can_be_saved_again()
        {
            SignIn();
            // The offline save stays on the edit page. Back online, a refused email is answered,
            // then corrected, and the save is repeated. The street typed before going offline is
            // still in place when the save succeeds.
            Run("tap My Info", "tap Update My Info", "network off", "tap OK", "type street1Entry 250 Steele St", "tap Save");
            Assert.StartsWith("== EDIT MY INFO ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
            Run("network on", "type emailEntry jane.doe", "tap Save", "answer OK", "type emailEntry jane.doe@example.com", "tap Save");
            Assert.Contains("Jane Doe, 250 Steele St, Apt 4, Raleigh, NC 27601", Screen);
        }

        [Fact]
        public void A_contact_without_an_address_or_paperless_flag_can_look_up_a_zip_code_and_save_an_address()
        {
            SignIn();
            Run("tap My Info");
            // As if the portal had sent a contact with no address and no paperless flag.
            Phone.Ui.Invoke(() =>
            {
                // This runs inside Phone.Ui.Invoke, which waits while the UI thread runs it, so
                // the change is made on that thread in turn with the app's own work. Host.Screen
                // is spelled out because Screen in this class is the rendered text.
                var contact = ((ViewModels.AccountViewModel)Host.Screen.VisiblePage(Phone.MainPage).BindingContext).Contact;
                contact.Address.Clear();
                contact.IsPaperless = null;
            });
            Run("tap Update My Info", "tap Look Up Zip Code");
            // With no address, the zip entry is empty, and looking it up leaves City empty.
            Assert.Contains("{Zip Code: }\n[Look Up Zip Code]\n{City: }", Screen);
            Run("type zipcodeEntry 80206", "tap Look Up Zip Code", "type street1Entry 250 Steele St", "tap Save");
            // The saved address has no unit, since Clear removed Apt 4, and a null paperless flag
            // shows as mail delivery.
            Assert.Contains("Jane Doe, 250 Steele St, Denver, CO 80206", Screen);
            Assert.Contains("sent by mail to 250 Steele St.", Screen);
        }

        [Fact]
        public void Direct_deposit_turns_off_without_account_details_and_offline_saves_fail_without_hanging()
        {
            SignIn();
            // Turning off direct deposit needs no account details, but offline it fails with the
            // unable-to-turn-off alert.
            Run("tap My Info", "tap Update Direct Deposit", "tap turnOffDirectDepositSwitch", "network off", "tap OK", "tap Save");
            Assert.Contains(MessageRepository.UnableToTurnOffDirectDeposit, Phone.OpenAlert);
            // The second tap unsets turnOffDirectDepositSwitch, so account details are entered
            // instead. This save, made offline, must also stay put and not busy. Back online, the
            // switch is set again and the save ends the deposit.
            Run("answer OK", "tap turnOffDirectDepositSwitch", "type routingNumberEntry 021000021", "type accountNumberEntry 55577777", "type nameOnAccountEntry Jane Doe", "tap Save");
            Assert.StartsWith("== UPDATE DIRECT DEPOSIT ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
            Run("network on", "tap turnOffDirectDepositSwitch", "tap Save");
            Assert.Contains("You are not set up to receive claim payments by direct deposit.", Screen);
        }

        [Fact]
        public void A_card_number_typed_last_enables_save_and_a_mistyped_or_offline_save_can_be_repeated()
        {
            SignIn();
            // The card number is typed after the other fields, and the x in it makes the Save that
            // follows end in Invalid Card Number.
            Run("tap Billing", "tap Change Payment Method", "pick paymentTypePicker Credit Card", "type nameOnCardEntry Jane Doe", "pick monthPicker 08", "pick yearPicker 2030", "type cardNumberEntry 4111x11111111111", "tap Save");
            Assert.Contains("Invalid Card Number", Phone.OpenAlert);
            // Corrected and saved offline, the form stays on Update Billing and is not busy. The
            // same Save then succeeds online.
            Run("answer Ok", "type cardNumberEntry 4111111111111111", "network off", "tap OK", "tap Save");
            Assert.StartsWith("== UPDATE BILLING ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
            Run("network on", "tap Save");
            Assert.StartsWith("== BILLING ==", Screen);
        }

        [Fact]
        public void A_third_party_billing_notice_opened_offline_can_be_left()
        {
            SignIn("kai.ito@example.com", "Partner55");
            // The third-party account's update page is opened offline. Cancel must still return to
            // Billing after the network is back.
            Run("tap Billing", "network off", "tap OK", "tap Change Payment Method");
            Assert.StartsWith("== UPDATE BILLING ==", Screen);
            Run("network on", "tap Cancel");
            Assert.StartsWith("== BILLING ==", Screen);
        }
    }
}

/*
 * Drives a simulated phone through the claim flow with text commands ("tap", "type", "answer",
 * "back", "network off/on", "photo") passed to Run, then checks the rendered screen text, the
 * lines from Phone.Show(), the open alert and the output log. The helpers build on each other:
 * SignIn reaches Home, ToClaimInfo walks pet, claim type, date and vet, and ToUpload fills the
 * claim info on top of that. Photo writes an image into the device folder and returns the command
 * that queues it for the next camera or gallery pick. Dates are computed from DateTime.Today, so
 * waiting period and received date checks hold on any run day.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// Submitting a claim (pet, claim type, date and vet, claim info, documents, summary) and the
    /// claim status pages, on the phone stand-in.
    /// </summary>
    public class ClaimTests : PhoneTest
    {
        /// <summary>
        /// Matches the "Received" date shown on claim rows; the invariant culture keeps the month
        /// abbreviation in English whatever the machine's culture is.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("MMM dd, yyyy", CultureInfo.InvariantCulture);

        /// <summary>
        /// Gives the form typed into FirstOccurencePicker; DaysAgo(12), for example, is twelve days
        /// before today, written with slashes because the culture is invariant.
        /// </summary>
        private static string DaysAgo(int days) => DateTime.Today.AddDays(-days).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

        /// <summary>
        /// The line that has the camera or gallery hand back a new image file: a picture, or as
        /// many bytes as given.
        /// </summary>
        private string Photo(string name, int bytes = 0)
        {
            // The file goes into the device folder so the queued pick can find it by this path.
            string path = Path.Combine(Phone.DeviceFolder, name);
            using (var bitmap = new SKBitmap(400, 300))
            {
                bitmap.Erase(SKColors.White);
                // A positive byte count writes that many zero bytes, which is not a real image and
                // serves only to test the size limit (10000001 in the oversize test); otherwise a
                // white 400 by 300 PNG is encoded at full quality.
                File.WriteAllBytes(path, bytes > 0 ? new byte[bytes] : bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
            }
            return "photo " + path;
        }

        /// <summary>
        /// Counts claim header rows on the current screen; paging and filtering are checked through
        /// this count.
        /// </summary>
        private int Headers => Phone.Show().Count(l => l.StartsWith("- [Claim "));

        /// <summary>
        /// From Home to the claim info page: the pet, the claim type, the date and the vet.
        /// </summary>
        private void ToClaimInfo(string pet, string claimType, string date, string vet)
        {
            SignIn();
            // The date is typed before the vet is tapped, and both come before the final Continue
            // that leads to claim info.
            Run("tap Submit a Claim", "tap " + pet, "tap " + claimType, "tap Continue", "type FirstOccurencePicker " + date, "tap " + vet, "tap Continue");
        }

        private void ToUpload(string pet, string claimType, string date, string vet)
        {
            ToClaimInfo(pet, claimType, date, vet);
            // An amount that parses and a story long enough and not "See Attached" are both needed
            // before Continue lets the claim through.
            Run("type Amount 125.50", "type storyEditor Sneezing and a runny nose since Monday.", "tap Continue");
            Assert.StartsWith("== UPLOAD DOCUMENTS ==", Screen);
        }

        [Fact]
        public void A_claim_submitted_from_home_is_listed_on_claim_status()
        {
            ToUpload("Mochi", "illnessSwitch", DaysAgo(12), "Oak Street");
            // A first document is added and then removed to check that Remove clears it from the
            // list.
            Run(Photo("other.jpg"), "tap Add invoice", "answer Select Photo");
            Assert.Contains("- invoice | other.jpg | [Remove]", Screen);
            Run("tap Remove");
            Assert.DoesNotContain("other.jpg", Screen);
            // Take Picture, unlike Select Photo, opens the crop popup, and cropping renames the
            // file to invoice(cropped).jpg.
            Run(Photo("invoice.jpg"), "tap Add invoice", "answer Take Picture");
            Assert.Contains("-- popup CropPhoto --", Screen);
            Run("tap Crop", Photo("record.jpg"), "tap Add medical record", "answer Select Photo");
            Assert.Contains("- invoice | invoice(cropped).jpg | [Remove]\n- medical | record.jpg | [Remove]", Screen);
            Run("tap Continue");
            Assert.Contains("Reason: She was sick", Screen);
            Assert.Contains("Documents attached: 2", Screen);
            // With these two switches toggled, the claim shows as Estimate Processing and its
            // detail reads "Paid via: Vet".
            Run("tap payMeSwitch", "tap isClaimSwitch", "tap Submit Claim", "answer Agree");
            Assert.Contains(MessageRepository.ClaimSuccesfullySubmitted, Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== CLAIMS ==", Screen);
            string newClaim = Phone.Show().First(l => l.StartsWith("- [Claim "));
            Assert.EndsWith("| Mochi | Estimate Processing | Received " + Today, newClaim);
            // Substring(3, 11) skips "- [" and takes "Claim" plus a space and five digits, for
            // example "Claim 40012", which is the text to tap.
            Run("tap " + newClaim.Substring(3, 11), "tap Claim detail");
            Assert.Contains("Claimed: $125.50", Screen);
            Assert.Contains("Paid via: Vet", Screen);
        }

        [Fact]
        public void Claim_status_pages_expands_filters_and_opens_a_claim_and_its_statement()
        {
            SignIn();
            Run("tap Claims");
            // The first page shows 5 claims; two more pages reach 13, so the last page held only 3
            // and the More claims link goes away.
            Assert.Equal(5, Headers);
            Run("tap More claims", "tap More claims");
            Assert.Equal(13, Headers);
            Assert.DoesNotContain("[More claims]", Screen);

            // Tapping a claim header expands its detail line, and tapping it again collapses it.
            Run("tap Claim 40012");
            Assert.Contains("- [Claim 40012] | Biscuit | Processing | Received " + DateTime.Today.AddDays(-10).ToString("MMM dd, yyyy", CultureInfo.InvariantCulture) + "\n- Claimed: $265.00", Screen);
            Run("tap Claim 40012");
            Assert.DoesNotContain("Claimed: $265.00", Screen);

            // With the pet filter on, the filtered list pages on its own: two pages of Biscuit's
            // claims make 8 headers.
            Run("tap Filter by pet", "tap Biscuit", "tap More claims");
            Assert.Contains("Claims for Biscuit", Screen);
            Assert.Equal(8, Headers);
            Assert.DoesNotContain("Mochi", Screen);
            // Clearing the filter starts again from the first page of 5.
            Run("tap Show all claims");
            Assert.Equal(5, Headers);
            Assert.Contains("[Filter by pet]", Screen);

            Run("tap Claim 40010", "tap Claim detail");
            Assert.StartsWith("== CLAIM DETAIL ==", Screen);
            Assert.Contains("Claim 40010", Screen);
            Run("tap Explanation of benefits");
            // The last output line beginning "open " must be a local correspondence link with id
            // 9210 and a token made of word characters.
            Assert.Matches("^open http://127.0.0.1:\\d+/Correspondence\\?corrrespondenceId=9210&authToken=\\w+$", Phone.Output.Last(l => l.StartsWith("open ")));
            Run("back", "tap Submit a claim");
            Assert.StartsWith("== SELECT A PET ==", Screen);
        }

        [Fact]
        public void Cancelled_pets_are_offered_for_a_claim_only_on_request()
        {
            // This account has one active pet and one cancelled pet.
            SignIn("sam.lee@example.com", "Kibble2024");
            Run("tap Submit a Claim");
            Assert.Contains("- Pepper | Active", Screen);
            Assert.DoesNotContain("Ziggy", Screen);
            Run("tap Show cancelled pets");
            Assert.Contains("- Ziggy | Cancelled", Screen);
            Assert.DoesNotContain("[Show cancelled pets]", Screen);
        }

        [Fact]
        public void Coming_back_to_the_claim_type_keeps_the_story_and_the_date()
        {
            SignIn();
            Run("tap Submit a Claim", "tap Biscuit");
            // Continue stays disabled until a claim type is picked.
            Assert.Contains("[Continue] (disabled)", Screen);
            // Going forward and then back must keep the switch, the story and the date as they
            // were entered.
            Run("tap accidentSwitch", "type storyEditor Cut his paw on glass at the park.", "type FirstOccurencePicker " + DaysAgo(8), "tap Continue", "back");
            Assert.Contains("(x) accidentSwitch", Screen);
            Assert.Contains("{Describe what happened: Cut his paw on glass at the park.}", Screen);
            Assert.Contains("{FirstOccurencePicker: " + DaysAgo(8) + "}", Screen);
            Run("type storyEditor Cut his paw on glass, limping since.", "tap Continue");
            Assert.StartsWith("== DATE AND VET ==", Screen);
        }

        [Fact]
        public void A_treatment_date_in_a_waiting_period_holds_the_claim()
        {
            SignIn();
            // Both accident and illness are picked, so either waiting period can apply.
            Run("tap Submit a Claim", "tap Mochi", "tap accidentSwitch", "tap illnessSwitch", "tap Continue", "tap Oak Street");
            // 59 days ago falls in both waiting periods; 50 days ago only in the illness one; 40
            // days ago in neither, and only then is Continue enabled.
            Run("type FirstOccurencePicker " + DaysAgo(59));
            Assert.Contains("There is a 14 day waiting period on Accident and Illness coverage.", Screen);
            Assert.Contains("[Continue] (disabled)", Screen);
            Run("type FirstOccurencePicker " + DaysAgo(50));
            Assert.Contains("There is a 14 day waiting period on Illness coverage", Screen);
            Run("type FirstOccurencePicker " + DaysAgo(40));
            Assert.DoesNotContain("waiting period", Screen);
            Run("tap Continue");
            Assert.StartsWith("== CLAIM INFO ==", Screen);
        }

        [Fact]
        public void A_story_too_short_or_only_see_attached_holds_the_claim_info()
        {
            ToClaimInfo("Biscuit", "accidentSwitch", DaysAgo(3), "Multiple Vets");
            // An amount with a thousands separator is accepted; "Limping" alone is too short and
            // shows the hint.
            Run("type Amount 1,250.00", "type storyEditor Limping");
            Assert.Contains("Please give more detail about what happened.", Screen);
            Assert.Contains("[Continue] (disabled)", Screen);
            // "See Attached" keeps Continue disabled even though it is longer than "Limping".
            Run("type storyEditor See Attached");
            Assert.Contains("[Continue] (disabled)", Screen);
            Run("type storyEditor Limping on the left hind leg.", "tap Continue");
            Assert.StartsWith("== UPLOAD DOCUMENTS ==", Screen);
        }

        [Fact]
        public void Quick_pay_services_are_added_capped_and_removed()
        {
            ToClaimInfo("Biscuit", "wellnessSwitch", DaysAgo(3), "Oak Street");
            // Wellness claims show quick pay services with their remaining benefit instead of an
            // amount and story.
            Assert.Contains("- DHLPP Vaccine/Titer | $30.00 remaining", Screen);
            Assert.DoesNotContain("- Wellness Exam", Screen);
            Assert.Contains("[Continue] (disabled)", Screen);
            Run("tap Used benefits");
            Assert.Contains("- Wellness exam | Annual benefit: $50.00", Screen);
            // 45 typed against $30.00 remaining gives a reimbursement capped at $30.00.
            Run("tap Close", "tap DHLPP", "type serviceAmountEntry 45");
            Assert.Contains("Reimbursement:\n$30.00", Screen);
            Run("tap Add", "tap Rabies", "type serviceAmountEntry 15", "tap Add");
            Assert.Contains("- DHLPP Vaccine/Titer | $30.00 remaining | Added: $45.00", Screen);
            // The total adds the entered amounts, not the capped ones: 45 + 15 = 60, and removing
            // DHLPP leaves 15.
            Assert.Contains("Total submitted: $60.00", Screen);
            Run("tap DHLPP", "tap Remove");
            Assert.Contains("Total submitted: $15.00", Screen);

            Run("tap Continue");
            // Wellness uploads offer no medical record button, and the summary lists only the
            // services still added.
            Assert.DoesNotContain("[Add medical record]", Screen);
            Run(Photo("invoice.jpg"), "tap Add invoice", "answer Select Photo", "tap Continue");
            Assert.Contains("- Rabies vaccine | $15.00\nTotal: $15.00", Screen);
        }

        [Fact]
        public void Quick_pay_services_added_again_replace_their_amount_in_the_total()
        {
            ToClaimInfo("Biscuit", "wellnessSwitch", DaysAgo(3), "Oak Street");
            Run("tap DHLPP", "type serviceAmountEntry 45", "tap Add", "tap Rabies", "type serviceAmountEntry 15", "tap Add");
            // An amount that does not parse shows a reimbursement of $0.00.
            Run("tap DHLPP", "type serviceAmountEntry 4.5.0");
            Assert.Contains("Reimbursement:\n$0.00", Screen);
            // Re-adding DHLPP replaces its 45 with 20, so the total becomes 20 + 15 = 35.
            Run("type serviceAmountEntry 20", "tap Add");
            Assert.Contains("- DHLPP Vaccine/Titer | $30.00 remaining | Added: $20.00", Screen);
            Assert.Contains("Total submitted: $35.00", Screen);
        }

        [Fact]
        public void An_amount_claimed_that_is_not_a_number_holds_the_claim_info()
        {
            ToClaimInfo("Biscuit", "accidentSwitch", DaysAgo(3), "Multiple Vets");
            // "12.5.0" does not parse, so Continue leaves the page unchanged.
            Run("type Amount 12.5.0", "type storyEditor Limping on the left hind leg.", "tap Continue");
            Assert.StartsWith("== CLAIM INFO ==", Screen);
            Run("type Amount 12.50", "tap Continue");
            Assert.StartsWith("== UPLOAD DOCUMENTS ==", Screen);
        }

        [Fact]
        public void Offline_the_pets_for_a_claim_fail_to_load_and_a_tapped_pet_can_be_tapped_again()
        {
            SignIn();
            // Each network failure raises an alert that is dismissed with "tap OK"; a pet tapped
            // offline stays on the pet list.
            Run("tap Submit a Claim", "network off", "tap OK", "tap Biscuit");
            Assert.StartsWith("== SELECT A PET ==", Screen);
            // Once back online the same pet can be tapped again and moves on.
            Run("network on", "tap Biscuit");
            Assert.StartsWith("== SELECT CLAIM TYPE ==", Screen);
            // Going back offline must still show the pet list that was loaded earlier.
            Run("network off", "tap OK", "back");
            Assert.StartsWith("== SELECT A PET ==", Screen);
            Assert.Contains("- Biscuit | Active", Screen);
        }

        [Fact]
        public void Offline_the_vets_and_the_quick_pay_services_fail_to_load_without_a_crash()
        {
            SignIn();
            Run("tap Submit a Claim", "tap Biscuit", "tap wellnessSwitch", "network off", "tap OK", "tap Continue");
            Assert.StartsWith("== DATE AND VET ==", Screen);
            // Offline, the vet list stays empty but the page opens.
            Assert.DoesNotContain("Oak Street", Screen);
            Run("network on", "back", "tap Continue", "type FirstOccurencePicker " + DaysAgo(3), "tap Oak Street", "network off", "tap OK", "tap Continue");
            Assert.StartsWith("== CLAIM INFO ==", Screen);
            // Without the quick pay services nothing can be added, so Continue stays disabled.
            Assert.DoesNotContain("- DHLPP", Screen);
            Assert.Contains("[Continue] (disabled)", Screen);
        }

        [Fact]
        public void A_photo_over_the_size_limit_or_not_taken_is_not_added()
        {
            ToUpload("Mochi", "illnessSwitch", DaysAgo(12), "Oak Street");
            // 10000001 zero bytes go over the size limit and raise the image size alert.
            Run(Photo("huge.jpg", 10000001), "tap Add invoice", "answer Select Photo");
            Assert.Contains(MessageRepository.ImageSizeError, Phone.OpenAlert);
            // Take Picture with no queued photo adds nothing and opens no crop popup.
            Run("answer OK", "tap Add invoice", "answer Take Picture");
            Assert.DoesNotContain("-- popup", Screen);
            Assert.DoesNotContain("- invoice", Screen);
            Assert.Contains("[Continue] (disabled)", Screen);
        }

        [Fact]
        public void A_claim_is_not_submitted_without_agreeing_or_without_an_invoice()
        {
            ToUpload("Biscuit", "accidentSwitch", DaysAgo(3), "Multiple Vets");
            // Only a medical record is attached; disagreeing raises the agreement alert.
            Run(Photo("record.jpg"), "tap Add medical record", "answer Select Photo", "tap Continue", "tap Submit Claim", "answer Disagree");
            Assert.Contains(MessageRepository.YouMustAgreeToSubmit, Phone.OpenAlert);
            Run("answer OK", "tap Submit Claim", "answer Agree");
            // Agreeing without an invoice raises the invoice alert and keeps the summary page with
            // its single document.
            Assert.Contains("Please upload a copy of the invoice.", Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== CLAIM SUMMARY ==", Screen);
            Assert.Contains("Documents attached: 1", Screen);
        }

        [Fact]
        public void On_Android_a_flagged_submission_lands_on_claim_status_with_its_warning()
        {
            ToUpload("Mochi", "wellnessSwitch", DaysAgo(2), "No Vet Listed");
            // The platform is switched to Android only after reaching the upload page, just before
            // submitting.
            Phone.Platform.RuntimePlatform = Device.Android;
            Run(Photo("invoice.jpg"), "tap Add invoice", "answer Select Photo", "tap Continue", "tap Submit Claim", "answer Agree", "answer OK");
            Assert.StartsWith("== CLAIMS ==", Screen);
            Assert.Contains("| Mochi | Processing | Received " + Today, Screen);
            // After this submission the claims page opens with the new claim as Processing and the
            // wellness warning alert.
            Assert.Contains(MessageRepository.submittedClaimWithNoWellness, Phone.OpenAlert);
        }

        [Fact]
        public void Claims_that_fail_to_load_filter_or_page_offline_leave_the_page_usable_and_paging_goes_on_at_the_next_page()
        {
            SignIn();
            Run("network off", "tap OK", "tap Claims");
            Assert.StartsWith("== CLAIMS ==", Screen);
            // A failed first load still opens the claims page, with no claims listed.
            Assert.Equal(0, Headers);
            Run("network on", "tap menu", "tap Claims", "network off", "tap OK", "tap More claims");
            // A failed More claims keeps the 5 already shown.
            Assert.Equal(5, Headers);
            Run("network on", "tap More claims");
            // The next online More claims loads the second page, rows up to claim 40008, so the
            // failed page is not skipped.
            Assert.Equal(10, Headers);
            Assert.Contains("- [Claim 40008]", Screen);
            Run("network off", "tap OK", "tap Filter by pet", "tap Mochi");
            // An offline filter keeps the unfiltered list and its header.
            Assert.Equal(10, Headers);
            Assert.DoesNotContain("Claims for Mochi", Screen);
            Run("network on", "tap More claims");
            // Paging then goes on from the unfiltered list, to all 13.
            Assert.Equal(13, Headers);
        }

        [Fact]
        public void The_pet_filter_works_again_after_a_claim_detail_and_no_longer_reloads_a_claims_page_that_was_left()
        {
            SignIn();
            Run("tap Claims");
            // The first claims page's view model is read on the UI thread before leaving, so its
            // state can be checked later.
            var left = (ViewModels.ClaimStatusViewModel)Phone.Ui.Invoke(() => Host.Screen.VisiblePage(Phone.MainPage).BindingContext);
            Run("tap menu", "tap Home", "tap Claims", "tap Claim 40010", "tap Claim detail", "back", "tap Filter by pet", "tap Mochi");
            Assert.Contains("Claims for Mochi", Screen);
            // Filtering on a later claims page must not set the left page's by-pet flag.
            Assert.False(left.GettingClaimsByPet);
        }
    }
}

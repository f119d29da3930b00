/*
 * Covers finding a vet by zip code or by the phone's location, the vet detail page, the vet popup
 * and the help topics. Most tests use the same scripted phone commands as the sign-in tests, but
 * some reach into the live Xamarin.Forms objects through Phone.Ui.Invoke. Visible finds the page
 * on top of MainPage, and MapOnScreen takes the one Map on it, so tests can read its pins and
 * region or click a pin directly. Vet result lines render as "- [name] | street | city, | state |
 * zip | phone", with " | One of my vets" added for the account's own vets. A second class runs on
 * an Android phone, where directions open a different map service.
 */
using System.Linq;
using Sandpiper.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// Finding a vet (VetFinder, VetResults, VetDetail, the vet popup) and the help topics.
    /// </summary>
    public class VetAndHelpTests : PhoneTest
    {
        /// <summary>
        /// Signs in, opens Vet Finder from the menu and searches the given zip code, which leaves
        /// the results page on top.
        /// </summary>
        private void SearchZip(string zip)
        {
            SignIn();
            Run("tap menu", "tap Vet Finder", "type zipcodeEntry " + zip, "tap Search by Zip Code");
        }

        /// <summary>
        /// Host.Screen.VisiblePage works out which page the user sees under MainPage, read through
        /// Phone.Ui like every direct access to Forms objects here.
        /// </summary>
        private Page Visible => Phone.Ui.Invoke(() => Host.Screen.VisiblePage(Phone.MainPage));

        /// <summary>
        /// Expects a ContentPage whose StackLayout holds exactly one Map, and Single throws on zero
        /// or several.
        /// </summary>
        private Map MapOnScreen => Phone.Ui.Invoke(() => ((StackLayout)((ContentPage)Visible).Content).Children.OfType<Map>().Single());

        [Fact]
        public void A_zip_search_lists_the_vets_marks_the_account_s_own_and_pins_them_on_both_maps()
        {
            SearchZip("27601");
            Assert.Contains("- [Oak Street Animal Hospital] | 120 Oak St | Raleigh, | NC | 27601 | 9195550101 | One of my vets", Screen);
            // The trailing "\n" makes the line end at the phone number, so this clinic is not
            // marked as one of the account's vets.
            Assert.Contains("- [Capital Veterinary Clinic] | 800 Capital Blvd | Raleigh, | NC | 27603 | 9195550111\n", Screen);
            Assert.DoesNotContain("Mile High", Screen);
            // The pins follow the list order, three vets for 27601.
            Assert.Equal(new[] { "Oak Street Animal Hospital", "Capital Veterinary Clinic", "Five Points Pet Care" }, MapOnScreen.Pins.Select(p => p.Label));
            Run("back");
            Assert.StartsWith("== VET FINDER ==", Screen);
            // Vet Finder's own map also carries the three results after going back.
            Assert.Equal(3, MapOnScreen.Pins.Count);
            Run("tap Search by Zip Code", "back");
            // Searching again and going back still gives three pins, so a new search replaces the
            // pins instead of adding to them.
            Assert.Equal(3, MapOnScreen.Pins.Count);
        }

        [Fact]
        public void A_zip_search_while_offline_leaves_vet_finder_ready_to_search_again()
        {
            SignIn();
            Run("tap menu", "tap Vet Finder", "type zipcodeEntry 27601", "network off", "tap OK", "tap Search by Zip Code");
            Assert.StartsWith("== VET FINDER ==", Screen);
            // The offline search leaves Vet Finder without a stuck "(busy)" marker, so the search
            // can be run again.
            Assert.DoesNotContain("(busy)", Screen);
            Run("network on", "tap Search by Zip Code");
            Assert.Contains("- [Oak Street Animal Hospital]", Screen);
        }

        [Fact]
        public void The_zip_search_needs_five_characters_and_says_when_no_clinic_is_found()
        {
            SignIn();
            Run("tap menu", "tap Vet Finder");
            Assert.Contains("[Search by Zip Code] (disabled)", Screen);
            // Any text enables the button, but four characters fail the check and raise the
            // invalid zip code alert.
            Run("type zipcodeEntry 2760", "tap Search by Zip Code");
            Assert.Contains(MessageRepository.InvalidZipcode, Phone.OpenAlert);
            Run("answer OK", "type zipcodeEntry 99999", "tap Search by Zip Code");
            Assert.Contains(MessageRepository.NoClinicFound, Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== VET FINDER ==", Screen);
        }

        [Fact]
        public void Search_near_me_searches_the_phone_s_zip()
        {
            SignIn();
            // "location" sets the phone's latitude, longitude and the zip code it resolves to, and
            // Search Near Me searches that zip code.
            Run("tap menu", "tap Vet Finder", "location 39.75 -104.99 80202", "tap Search Near Me");
            Assert.Contains("- [Mile High Vet Center] | 1600 Blake St | Denver, | CO | 80202", Screen);
            Assert.DoesNotContain("Oak Street", Screen);
            Run("back");
            // Vet Finder's zip entry is left holding the zip code that was used.
            Assert.Contains("{Zip Code: 80202}", Screen);
        }

        [Fact]
        public void The_geocoded_zip_moves_vet_finder_s_map()
        {
            SignIn();
            Run("tap menu", "tap Vet Finder");
            // Sends the "CurrentLocation" message from the finder's own view model, which moves
            // its map to the position.
            Phone.Ui.Invoke(() => MessagingCenter.Send((VetFinderViewModel)Visible.BindingContext, "CurrentLocation", new Position(35.78, -78.64)));
            Assert.Equal(35.78, MapOnScreen.VisibleRegion.Center.Latitude);
        }

        [Fact]
        public void A_vet_picked_on_vet_finder_is_called_directed_to_and_made_a_favourite()
        {
            SearchZip("27601");
            // Tapping a vet on Vet Finder opens the popup rather than the detail page.
            Run("back", "tap Five Points Pet Care");
            Assert.Contains("-- popup PopupVetSelectionPage --", Screen);
            Assert.Contains("open tel:9195550121", Phone.Run("tap Call"));
            // This vet has no second street line, which leaves two spaces before the city, and the
            // comma is encoded as %2C.
            Assert.Contains("open http://maps.apple.com/maps?q=2000 Glenwood Ave  Raleigh%2C NC 27605", Phone.Run("tap Get Directions"));
            Run("tap Add to Favorites");
            Assert.DoesNotContain("-- popup", Screen);
            Run("tap Search by Zip Code");
            // Adding a favourite from the popup closes it, and a new search marks the vet as one
            // of the account's vets.
            Assert.Contains("- [Five Points Pet Care] | 2000 Glenwood Ave | Raleigh, | NC | 27605 | 9195550121 | One of my vets", Screen);
        }

        [Fact]
        public void A_pin_opens_the_vet_the_detail_from_vet_results_and_the_popup_from_vet_finder()
        {
            SearchZip("27601");
            // Pins[1] is the second result, which on the results page opens the detail page.
            // Settle lets the navigation finish before the screen is read.
            Phone.Ui.Invoke(() => MapOnScreen.Pins[1].SendClicked());
            Phone.Settle();
            Assert.StartsWith("== Capital Veterinary Clinic ==", Screen);
            Run("back", "back");
            Phone.Ui.Invoke(() => MapOnScreen.Pins[2].SendClicked());
            Phone.Settle();
            // Two backs reach Vet Finder, where the third pin opens the popup, confirmed by that
            // vet's phone number.
            Assert.Contains("open tel:9195550121", Phone.Run("tap Call"));
        }

        [Fact]
        public void A_vet_s_detail_shows_it_and_calls_directs_and_makes_it_a_favourite()
        {
            SearchZip("27601");
            Run("tap Capital Veterinary Clinic");
            Assert.Equal(new[] { "== Capital Veterinary Clinic ==", "[Menu]", "Capital Veterinary Clinic", "800 Capital Blvd", "Raleigh,", "NC", "27603", "9195550111", "[Call]", "[Get Directions]", "[Add to Favorites]" }, Phone.Show());
            Assert.Contains("open tel:9195550111", Phone.Run("tap Call"));
            // The second street line goes between the first line and the city.
            Assert.Contains("open http://maps.apple.com/maps?q=800 Capital Blvd Suite 2 Raleigh%2C NC 27603", Phone.Run("tap Get Directions"));
            Phone.Ui.Invoke(() => ((VetDetailViewModel)Visible.BindingContext).SelectedVet.Street2 = "Unit #2 & 3");
            // Changing Street2 on the live view model changes the next URL, so the URL is built at
            // tap time; "#" and "&" become %23 and %26 while spaces stay.
            Assert.Contains("open http://maps.apple.com/maps?q=800 Capital Blvd Unit %232 %26 3 Raleigh%2C NC 27603", Phone.Run("tap Get Directions"));
            Run("tap Add to Favorites");
            Assert.Contains("This vet is one of your favorites.", Screen);
            // Once the vet is a favourite, the button is replaced by the favourite note.
            Assert.DoesNotContain("[Add to Favorites]", Screen);
            Run("back", "back", "tap Search by Zip Code");
            Assert.Contains("- [Capital Veterinary Clinic] | 800 Capital Blvd | Raleigh, | NC | 27603 | 9195550111 | One of my vets", Screen);
        }

        [Fact]
        public void The_detail_of_one_of_my_vets_offers_no_favourite()
        {
            SearchZip("27601");
            Run("tap Oak Street Animal Hospital");
            Assert.Contains("This vet is one of your favorites.", Screen);
            Assert.DoesNotContain("[Add to Favorites]", Screen);
        }

        [Fact]
        public void Every_help_topic_opens_its_page()
        {
            SignIn();
            Run("tap menu", "tap Help Topics");
            // Each pair is a topic button and the header its page must show, and "back" returns to
            // Help Topics before the next one.
            foreach (var (topic, title) in new[] { ("General Questions", "GENERAL QUESTIONS"), ("WhiskerDocs", "WHISKERDOCS"), ("Change Your Coverage", "CHANGE YOUR COVERAGE"), ("Poison Emergencies", "POISON EMERGENCIES"), ("Add a Pet", "ADD A PET"), ("Contact Us", "CONTACT US") })
            {
                Run("tap " + topic);
                Assert.StartsWith("== " + title + " ==", Screen);
                Run("back");
            }
            Run("tap menu", "tap Help Topics");
            // Help Topics has its own Call Us number, separate from the Contact Us number.
            Assert.Contains("open tel:18005550123", Phone.Run("tap Call Us"));
        }

        [Fact]
        public void General_questions_answers_with_the_brand_s_phone_and_opens_the_member_center_and_add_a_pet()
        {
            SignIn();
            Run("tap menu", "tap Help Topics", "tap General Questions");
            Assert.Contains("You can add additional pets via our Member Center or by calling us at 8005550100", Screen);
            Assert.Contains("open https://members.example.com/", Phone.Run("tap Member Center"));
            Run("tap Add a Pet");
            // Add a Pet shows the same phone number as the answer on General Questions.
            Assert.Contains("8005550100", Screen);
            Assert.Contains("open tel:8005550100", Phone.Run("tap Call"));
            Assert.Contains("open https://members.example.com/", Phone.Run("tap Member Center"));
        }

        [Fact]
        public void Poison_emergencies_call_poison_control_and_coverage_changes_lead_to_contact_us()
        {
            SignIn();
            Run("tap menu", "tap Help Topics", "tap Poison Emergencies");
            Assert.Contains("open tel:18884264435", Phone.Run("tap Call Poison Control"));
            Run("back", "tap Change Your Coverage", "tap Contact Us");
            Assert.StartsWith("== CONTACT US ==", Screen);
        }

        [Fact]
        public void Contact_us_calls_and_emails_the_brand_with_the_account_number()
        {
            SignIn();
            Run("tap menu", "tap Help Topics", "tap Contact Us");
            Assert.Contains("service@aphi.example.com", Screen);
            Assert.Contains("open tel:8005550100", Phone.Run("tap Call"));
            // The email subject carries the signed-in account's number.
            Assert.Contains("open mailto:service@aphi.example.com?subject=Account Number:100234", Phone.Run("tap Send Email"));
        }

        [Fact]
        public void Help_topics_opened_offline_show_their_page()
        {
            SignIn();
            Run("network off", "tap OK", "tap menu", "tap Help Topics", "tap General Questions");
            Assert.StartsWith("== GENERAL QUESTIONS ==", Screen);
            // These help pages open without a connection and no busy marker is left behind.
            Assert.DoesNotContain("(busy)", Screen);
            Run("back", "tap Poison Emergencies");
            Assert.StartsWith("== POISON EMERGENCIES ==", Screen);
            Run("back", "tap Change Your Coverage", "tap Contact Us");
            Assert.StartsWith("== CONTACT US ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
        }

        [Fact]
        public void Contact_us_calls_the_brand_before_sign_in()
        {
            Run("tap Contact Us");
            // Before sign-in, Contact Us still lists the numbers and calls the main line.
            Assert.Contains("Claims: 8005550103", Screen);
            Assert.Contains("open tel:8005550100", Phone.Run("tap Call"));
        }

        [Fact]
        public void WhiskerDocs_is_a_topic_only_for_an_eligible_account()
        {
            // This seeded account is not eligible, so WhiskerDocs is missing while the other
            // topics are listed.
            SignIn("sam.lee@example.com", "Kibble2024");
            Run("tap menu", "tap Help Topics");
            Assert.Contains("[Change Your Coverage]", Screen);
            Assert.DoesNotContain("WhiskerDocs", Screen);
        }
    }

    /// <summary>
    /// Directions on Android go to Google Maps.
    /// </summary>
    public class VetDirectionsOnAndroidTests : PhoneTest
    {
        /// <summary>
        /// Passing Device.Android builds the phone as an Android device, which changes the map
        /// service for directions.
        /// </summary>
        public VetDirectionsOnAndroidTests() : base(Device.Android)
        {
        }

        [Fact]
        public void Directions_to_a_vet_open_google_maps_from_the_detail_and_the_popup()
        {
            SignIn();
            Run("tap menu", "tap Vet Finder", "type zipcodeEntry 80202", "tap Search by Zip Code", "tap Mile High Vet Center");
            // Only the start of the URL is checked, as the rest follows the address format tested
            // above.
            Assert.Contains(Phone.Run("tap Get Directions"), line => line.StartsWith("open http://maps.google.com/maps?q=1600 Blake St"));
            Run("back", "back", "tap Mile High Vet Center");
            // The popup reached from Vet Finder uses the same map service as the detail page.
            Assert.Contains(Phone.Run("tap Get Directions"), line => line.StartsWith("open http://maps.google.com/maps?q=1600 Blake St"));
        }
    }
}

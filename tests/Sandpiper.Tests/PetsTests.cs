/*
 * Drives the app through text commands ("tap", "type", "network off") on a phone and checks the
 * screen text, the lines the phone prints and the view models behind the menu. Each test signs in
 * first, which leaves the app on the welcome screen, then moves through the side menu or a pet's
 * entry. PetsTests uses the default platform and fetches the PDF link over HTTP; PetsAndroidTests
 * passes Device.Android and checks that a downloaded file is viewed instead. Expected policy
 * periods come from Period, counted in days from today, so they hold on any run date.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Sandpiper.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// Home, the side menu, the pets with their policies, coverage change and adding a pet, on the
    /// phone stand-in (iOS).
    /// </summary>
    public class PetsTests : PhoneTest
    {
        /// <summary>
        /// A policy period as the app shows it, from days around today as the seed writes them.
        /// </summary>
        private static string Period(int from, int to) => DateTime.Today.AddDays(from).ToString("MMM dd, yyyy", CultureInfo.InvariantCulture)
            + " - " + DateTime.Today.AddDays(to).ToString("MMM dd, yyyy", CultureInfo.InvariantCulture);

        [Fact]
        public void Home_shows_the_amount_due_and_a_tile_for_each_menu_area()
        {
            SignIn();
            // "$135.00" is the amount due that Home shows for the default seeded account.
            Assert.Contains("$135.00", Phone.Show());
            // Views and view models are only read inside Phone.Ui.Invoke, as everywhere in these
            // tests; each tile is a Button whose CommandParameter names the page it opens.
            var tiles = Phone.Ui.Invoke(() => Host.Screen.Things(Phone.MainPage).Select(t => t.View).OfType<Button>().Select(b => (string)b.CommandParameter).ToList());
            var menu = Phone.Ui.Invoke(() => ((MasterPageViewModel)Phone.MainPage.BindingContext).NavigationItems);
            // Each tile's parameter with "NavPage/" in front must match a menu NavigationPath.
            // Null paths, Home itself and the claim tile "Claim_SelectPet" are left out, since
            // only the tiles and the menu entries they share are compared. Both sides are sorted,
            // so order does not matter.
            Assert.Equal(menu.Select(i => i.NavigationPath).Where(p => p != null && p != "NavPage/Home").OrderBy(p => p),
                tiles.Where(t => t != "Claim_SelectPet").Select(t => "NavPage/" + t).OrderBy(p => p));
            Run("tap Vet Finder");
            Assert.StartsWith("== VET FINDER ==", Screen);
            // "tap menu" opens the side menu and "tap Home" returns to the tiles before the second
            // tile is tried.
            Run("tap menu", "tap Home", "tap Submit a Claim");
            Assert.StartsWith("== SELECT A PET ==", Screen);
        }

        [Fact]
        public void The_menu_greets_the_account_holder_and_opens_each_area()
        {
            SignIn("sam.lee@example.com", "Kibble2024");
            Run("tap menu");
            Assert.Contains("Hello Sam", Phone.Show());
            var titles = new[] { "WELCOME", "CLAIMS", "PET & POLICY INFO", "BILLING", "MY INFO", "VET FINDER", "CONTACT US", "HELP TOPICS", "SETTINGS" };
            var items = Phone.Ui.Invoke(() => ((MasterPageViewModel)Phone.MainPage.BindingContext).NavigationItems);
            // The menu holds one entry more than there are titles; with 9 titles and 10 items, the
            // loop taps only the first 9 and never the last one.
            Assert.Equal(titles.Length + 1, items.Count);
            for (int i = 0; i < titles.Length; i++)
            {
                // Entries are tapped by DisplayName in menu order, so titles[i] must follow the
                // same order as the menu.
                Run("tap menu", "tap " + items[i].DisplayName);
                Assert.StartsWith("== " + titles[i] + " ==", Screen);
            }
            // The menu's Contact Us button is named as its Contact Us entry, which a tap finds first.
            Run("tap menu");
            // Single fails the test if no button, or more than one, has the text "Contact Us". The
            // click is raised through IButtonController.SendClicked inside the UI invoke.
            Phone.Ui.Invoke(() => ((IButtonController)Host.Screen.Things(Phone.MainPage).Select(t => t.View).OfType<Button>().Single(b => b.Text == "Contact Us")).SendClicked());
            // The click is raised directly, not through Run, so Settle comes before the screen is
            // read.
            Phone.Settle();
            Assert.StartsWith("== CONTACT US ==", Screen);
        }

        [Fact]
        public void Pets_show_each_pet_with_its_policy_and_the_detail_with_both_periods()
        {
            SignIn();
            Run("tap Pet & Policy Info");
            // A list line reads "- [name] | status | plan | period". Period(-100, 265) is a policy
            // that began 100 days ago and runs 365 days in all.
            Assert.Contains("- [Biscuit] | ACTIVE | Complete Coverage | " + Period(-100, 265), Phone.Show());
            Assert.Contains("- [Mochi] | ACTIVE | Complete Coverage | " + Period(-60, 305), Phone.Show());
            Run("tap Mochi");
            // Tapping a pet opens its details inline under it in the list.
            Assert.Contains("- Domestic Shorthair, Female, Age 2 | Complete Coverage | Limit: $2,500 | Annual deductible: $100 | Reimbursement: 80% | Wellness: None | [Policy details] | [Policy PDF] | [Submit a claim]", Phone.Show());
            // Tapping Mochi again closes its details before Biscuit's open, so Mochi's breed must
            // be gone from the screen.
            Run("tap Mochi", "tap Biscuit");
            Assert.DoesNotContain("Domestic Shorthair", Screen);
            Run("tap Policy details");
            Assert.StartsWith("== Biscuit ==\n[Menu]\nLabrador Retriever, Male, Age 4\nCurrent Policy\nComplete Coverage\n" + Period(-100, 265), Screen);
            // The next policy begins on the day the current one ends: 265 to 630, again 365 days.
            Assert.Contains("Next Policy\nComplete Coverage\n" + Period(265, 630), Screen);
            Run("tap Wellness schedule");
            Assert.StartsWith("== PREVENTIVE ==\n[Menu]\nBiscuit\nBasic", Screen);
            // Remaining is benefit minus paid, $50.00 − $50.00 = $0.00.
            Assert.Contains("- Wellness exam | Benefit: $50.00 | Paid: $50.00 | Remaining: $0.00", Phone.Show());
        }

        [Fact]
        public void A_pets_wellness_schedule_and_ongoing_coverage_open_from_the_list_and_the_detail()
        {
            SignIn("sam.lee@example.com", "Kibble2024");
            // Pepper belongs to the second seeded account, whose wellness screen has another
            // header than Biscuit's.
            Run("tap Pet & Policy Info", "tap Pepper", "tap Wellness schedule");
            Assert.StartsWith("== WELLNESS ==\n[Menu]\nPepper\nRoutine", Screen);
            Assert.Contains("- DHLPP vaccine | Benefit: $25.00 | Paid: $0.00 | Remaining: $25.00", Phone.Show());
            Run("tap menu", "tap Pet & Policy Info", "tap Pepper", "tap Ongoing coverage");
            // Equal checks the whole screen, so any extra or missing line fails. The period runs
            // from 200 days ago to 165 days ahead, 365 days.
            Assert.Equal("== CONTINUING CARE ENDORSEMENT ==\n[Menu]\nPepper's Ongoing Coverage\n" + Period(-200, 165)
                + "\nIncident limit: $2,000\nLifetime limit: $10,000\nAnnual deductible: $100\nDeductible met: $40\nCopay: 20%\nReimbursement: 80%", Screen);
            Run("tap menu", "tap Pet & Policy Info", "tap Pepper", "tap Policy details");
            // The detail shows the policy's incident limit of $3,000, while Ongoing coverage
            // opened from it shows the endorsement's $2,000.
            Assert.Contains("Incident Limit\n$3,000", Screen);
            Run("tap Ongoing coverage");
            Assert.Contains("Incident limit: $2,000", Phone.Show());
        }

        [Fact]
        public async Task The_policy_pdf_opens_the_portals_pdf_link()
        {
            SignIn();
            Run("tap Pet & Policy Info", "tap Mochi", "tap Policy PDF");
            // On this platform the PDF opens as a link, which the phone prints as "open <url>";
            // Single requires exactly one such line.
            string open = Assert.Single(Phone.Output, l => l.StartsWith("open "));
            Assert.Contains("corrrespondenceId=9111", open);
            using (var client = new HttpClient())
            {
                // Substring(5) drops "open " to leave the URL, which is fetched for real.
                var response = await client.GetAsync(open.Substring(5));
                Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
                string pdf = await response.Content.ReadAsStringAsync();
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("Policy for Mochi", pdf);
            }
            // No popup line means the open raised no error.
            Assert.DoesNotContain("-- popup", Screen);
        }

        [Fact]
        public void Submit_a_claim_starts_the_claim_for_that_pet_from_the_list_and_the_detail()
        {
            SignIn();
            // Started from the pet's expanded entry in the list, the claim opens on the claim type
            // question for that pet.
            Run("tap Pet & Policy Info", "tap Biscuit", "tap Submit a claim");
            Assert.StartsWith("== SELECT CLAIM TYPE ==", Screen);
            Assert.Contains("What happened to Biscuit?", Phone.Show());
            // The same start from the policy detail page must name the pet shown there.
            Run("tap menu", "tap Pet & Policy Info", "tap Mochi", "tap Policy details", "tap Submit a claim");
            Assert.Contains("What happened to Mochi?", Phone.Show());
        }

        [Fact]
        public void Without_a_connection_submit_a_claim_stays_on_the_pet_and_pets_and_home_open_without_their_data()
        {
            SignIn();
            // The network goes off after the pet is expanded; "tap Ok" closes the lost-connection
            // notice, and the claim tap must leave the list on screen.
            Run("tap Pet & Policy Info", "tap Biscuit", "network off", "tap Ok", "tap Submit a claim");
            Assert.StartsWith("== PET & POLICY INFO ==", Screen);
            Run("tap Policy details", "tap Submit a claim");
            Assert.StartsWith("== Biscuit ==", Screen);
            Run("tap menu", "tap Pet & Policy Info");
            // Without data the list shows only its menu and the Add a pet button.
            Assert.Equal("== PET & POLICY INFO ==\n[Menu]\n[Add a pet]", Screen);
            Run("tap Add a pet");
            Assert.StartsWith("== ADD A PET ==", Screen);
            // No "(busy)" marker means the page did not stay loading while its data could not
            // arrive.
            Assert.DoesNotContain("(busy)", Screen);
            Run("tap menu", "tap Home");
            Assert.StartsWith("== WELCOME ==", Screen);
            Assert.DoesNotContain("(busy)", Screen);
        }

        [Fact]
        public void Add_a_pet_shows_customer_service_and_opens_the_phone_and_member_center()
        {
            SignIn();
            Run("tap Pet & Policy Info", "tap Add a pet");
            Assert.StartsWith("== ADD A PET ==", Screen);
            Assert.Contains("Customer Service\n8005550100\nMonday to Friday, 8:00am – 8:00pm EST", Screen);
            Run("tap Call", "tap Member Center");
            // Equal checks both open lines and their order: first the phone number, then the
            // member site.
            Assert.Equal(new[] { "open tel:8005550100", "open https://members.example.com/" }, Phone.Output.Where(l => l.StartsWith("open ")));
        }

        [Fact]
        public void Coverage_change_sends_the_member_to_contact_us()
        {
            SignIn();
            Run("tap Help Topics", "tap Change Your Coverage");
            Assert.StartsWith("== CHANGE YOUR COVERAGE ==", Screen);
            Run("tap Contact Us");
            Assert.StartsWith("== CONTACT US ==", Screen);
        }
    }

    /// <summary>
    /// The policy PDF on Android: downloaded through IDownloader and opened through IDPFViewer.
    /// </summary>
    public class PetsAndroidTests : PhoneTest
    {
        /// <summary>
        /// Device.Android makes the phone run the Android path, where the PDF is downloaded and
        /// viewed.
        /// </summary>
        public PetsAndroidTests() : base(Device.Android)
        {
        }

        [Fact]
        public void The_policy_pdf_downloads_and_opens_once_from_the_list_and_the_detail()
        {
            SignIn();
            Run("tap Pet & Policy Info", "tap Biscuit");
            // Phone.Run returns only the lines printed by this one command, so earlier output
            // cannot match.
            var printed = Phone.Run("tap Policy PDF");
            // A "view <path>" line names the downloaded file; Substring(5) leaves the path.
            string file = Assert.Single(printed, l => l.StartsWith("view ")).Substring(5);
            Assert.StartsWith("%PDF", File.ReadAllText(file));
            Run("tap Policy details");
            printed = Phone.Run("tap Next policy PDF");
            // The detail page's Next policy PDF must lead to exactly one view line, ending in
            // "Policy 9103".
            Assert.EndsWith("Policy 9103", Assert.Single(printed, l => l.StartsWith("view ")));
        }

        [Fact]
        public void A_failed_download_on_the_detail_shows_the_generic_error()
        {
            SignIn();
            Run("tap Pet & Policy Info", "tap Mochi", "tap Policy details", "network off", "tap Ok");
            // The finally turns the network back on even when an assertion fails.
            try
            {
                Run("tap Policy PDF");
                Assert.Contains("-- popup PopupGenericError --", Screen);
                Assert.DoesNotContain(Phone.Output, l => l.StartsWith("view "));
            }
            finally
            {
                Run("network on");
            }
            // "tap Submit" closes the error popup; with the network back, the same PDF tap now
            // ends in a view line.
            Run("tap Submit", "tap Policy PDF");
            Assert.Contains(Phone.Output, l => l.StartsWith("view "));
        }
    }
}

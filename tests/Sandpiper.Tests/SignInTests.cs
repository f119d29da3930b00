/*
 * Drives a scripted phone through the sign-in page and the flows that branch from it:
 * registration, password recovery and change, fingerprint sign-in, log out and the home page's
 * back button. Each test feeds text commands such as "type", "tap", "answer", "finger", "network"
 * and "back" to Run. It then checks the rendered page, the open alert or the phone's output.
 * Phone.Show() returns the visible page as lines whose first entry is the "== title ==" header,
 * while Screen is matched as one string. Several tests use Restart to check what survives a new
 * start, such as the last user name and the fingerprint setting.
 */
using System.Linq;
using Sandpiper.Helpers;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// The sign-in page and what hangs off it: registration, passwords, fingerprint sign-in, log out.
    /// </summary>
    public class SignInTests : PhoneTest
    {
        [Fact]
        public void The_app_starts_on_the_sign_in_page()
        {
            // Index 0 of Show() is the page header, so this checks which page is on top rather
            // than any text on it.
            Assert.Equal("== Bramblecrest Companion Cover ==", Phone.Show()[0]);
            // Braces render an entry with its current text, so nothing after "Email: " means no
            // stored user name on a first start.
            Assert.Contains("{Email: }", Phone.Show());
        }

        [Fact]
        public void Signing_in_reaches_home_with_the_amount_due()
        {
            Run("type Email jane.doe@example.com", "type Password Sandpiper1!", "tap Log In");
            Assert.Equal("== WELCOME ==", Phone.Show()[0]);
            // The home page shows the seeded account's amount due.
            Assert.Contains("$135.00", Phone.Show());
        }

        [Fact]
        public void A_wrong_password_shows_the_login_failed_alert()
        {
            // The email is the seeded one and the password differs only in its last character, so
            // the failure comes from the password check.
            Run("type Email jane.doe@example.com", "type Password Sandpiper2!", "tap Log In");
            Assert.Contains(MessageRepository.LoginFailed, Phone.OpenAlert);
            // The alert must be answered before the page under it can be read, and after OK the
            // sign-in page is still on top.
            Run("answer OK");
            Assert.Equal("== Bramblecrest Companion Cover ==", Phone.Show()[0]);
        }

        [Fact]
        public void Log_in_stays_disabled_until_both_fields_are_filled()
        {
            // Show appends "(disabled)" to a button whose command cannot run.
            Assert.Contains("[Log In] (disabled)", Phone.Show());
            Run("type Password Sandpiper1!");
            Assert.Contains("[Log In] (disabled)", Phone.Show());
            Run("type Email jane.doe@example.com");
            // Contains compares whole lines, so the bare "[Log In]" proves the button became
            // enabled.
            Assert.Contains("[Log In]", Phone.Show());
        }

        [Fact]
        public void The_last_user_name_is_shown_on_the_next_start()
        {
            SignIn();
            // Restart starts the app again; the Email entry comes back filled, so the user name is
            // kept across starts.
            Restart();
            Assert.Contains("{Email: jane.doe@example.com}", Phone.Show());
        }

        [Fact]
        public void Get_a_quote_opens_the_quoting_site_and_contact_us_and_register_open_their_pages()
        {
            Run("tap Get a Quote");
            // Get a Quote does not navigate; the phone records an "open" line with the URL in
            // Phone.Output.
            Assert.Contains("open https://quote.example.com/", Phone.Output);
            Run("tap Contact Us");
            Assert.StartsWith("== CONTACT US ==", Screen);
            // "back" returns to sign-in so Register can be tapped from there.
            Run("back", "tap Register");
            Assert.StartsWith("== REGISTER ==", Screen);
        }

        [Fact]
        public void Registering_the_seeded_policy_comes_back_with_the_new_login_which_signs_in()
        {
            // Account Number, Last 4 and Zip Code must match the seeded policy for the
            // registration to be accepted.
            Run("tap Register", "type Email alex.rivera@example.com", "type Confirm Email alex.rivera@example.com", "type Password Luna2026!",
                "type Confirm Password Luna2026!", "type Account Number 100912", "type Last 4 4444", "type Zip Code 30303", "tap Register");
            Assert.Contains(MessageRepository.RegistrationSuccessfull, Phone.OpenAlert);
            Run("answer OK");
            // After OK the app is back on sign-in with the new email prefilled, so only the
            // password has to be typed.
            Assert.Contains("{Email: alex.rivera@example.com}", Phone.Show());
            Run("type Password Luna2026!", "tap Log In");
            Assert.StartsWith("== WELCOME ==", Screen);
        }

        [Fact]
        public void Registration_shows_a_mismatch_or_the_portal_s_refusal_and_stays()
        {
            // Confirm Email differs only in its domain, and Last 4 is never typed, yet the email
            // mismatch is what is reported.
            Run("tap Register", "type Email alex.rivera@example.com", "type Confirm Email alex.rivera@example.org", "type Password Luna2026!",
                "type Confirm Password Luna2026!", "type Account Number 100912", "type Zip Code 30303", "tap Register");
            Assert.Contains(MessageRepository.EmailMismatch, Phone.OpenAlert);
            // Fixing the email but dropping the "!" from Confirm Password moves the error to the
            // password check.
            Run("answer OK", "type Confirm Email alex.rivera@example.com", "type Confirm Password Luna2026", "tap Register");
            Assert.Contains(MessageRepository.PasswordMismatch, Phone.OpenAlert);
            // With both confirmations matching, a zip code off by one gets past the local checks
            // and the refusal text is shown in an alert.
            Run("answer OK", "type Confirm Password Luna2026!", "type Zip Code 30304", "tap Register");
            Assert.Contains("We could not find a policy", Phone.OpenAlert);
            Run("answer OK");
            Assert.StartsWith("== REGISTER ==", Screen);
        }

        [Fact]
        public void Forgot_password_answers_for_a_known_email_and_shows_the_refusal_for_another()
        {
            Run("tap Forgot Password?", "type Email nobody@example.com", "tap Retrieve Password");
            Assert.Contains("We could not find a login", Screen);
            Run("type Email jane.doe@example.com", "tap Retrieve Password");
            Assert.Contains("Please check your email", Screen);
            // The refusal from the first attempt is cleared when the second attempt answers.
            Assert.DoesNotContain("We could not find a login", Screen);
        }

        [Fact]
        public void Fingerprint_sign_in_is_enabled_with_the_password_then_signs_in_and_is_disabled_again()
        {
            SignIn();
            // Enabling Touch ID first asks for the password, and a wrong one shows an inline
            // message on the popup.
            Run("tap Settings", "tap Enable Touch ID", "type Password Sandpiper2!", "tap Verify");
            Assert.Contains("The password is incorrect", Screen);
            Run("type Password Sandpiper1!", "tap Verify");
            Assert.Contains("[Disable Touch ID]", Phone.Show());
            Restart();
            // With fingerprint sign-in on, a fresh start opens the fingerprint prompt straight
            // away.
            Assert.Contains("-- fingerprint:", Screen);
            Run("finger fail");
            // A failed finger leaves the user on the sign-in page, where the fingerprint button
            // can start another prompt.
            Assert.StartsWith("== Bramblecrest Companion Cover ==", Screen);
            Run("tap Sign In with Fingerprint", "finger ok");
            Assert.StartsWith("== WELCOME ==", Screen);
            Run("tap Settings", "tap Disable Touch ID");
            // Settings is read directly, so disabling must store the flag and not only swap the
            // button.
            Assert.False(Settings.FingerprintLoginEnabled);
        }

        [Fact]
        public void Fingerprint_sign_in_after_a_login_stored_without_the_password_uses_the_typed_password()
        {
            SignIn();
            Run("tap Settings", "tap Enable Touch ID", "type Password Sandpiper1!", "tap Verify", "tap menu", "tap Log Out",
                "type Password Sandpiper1!", "tap Log In");
            Assert.StartsWith("== WELCOME ==", Screen);
            Restart();
            // After the failed prompt the typed password is in the entry when the fingerprint
            // button is tapped, and a good finger then reaches home.
            Run("finger fail", "type Password Sandpiper1!", "tap Sign In with Fingerprint", "finger ok");
            Assert.StartsWith("== WELCOME ==", Screen);
        }

        [Fact]
        public void Verifying_the_password_without_a_connection_shows_the_network_error_and_keeps_the_popup()
        {
            SignIn();
            // "network off" raises a notice that "tap Ok" dismisses before the verify step runs.
            Run("tap Settings", "network off", "tap Ok", "tap Enable Touch ID", "type Password Sandpiper1!", "tap Verify");
            Assert.Contains(MessageRepository.NetworkError, Phone.OpenAlert);
            Run("answer OK");
            Assert.Contains("-- popup PopupPasswordConfirmationPage --", Screen);
            // A lost connection is reported as a network error, not as a wrong password, and the
            // popup stays open for another try.
            Assert.DoesNotContain("The password is incorrect", Screen);
        }

        [Fact]
        public void Forgot_password_without_a_connection_shows_no_answer_and_answers_once_it_is_back()
        {
            Run("network off", "tap Ok", "tap Forgot Password?", "type Email jane.doe@example.com", "tap Retrieve Password");
            Assert.Contains("-- popup PopupForgotPasswordPage --", Screen);
            // No "(busy)" marker remains after the failed request, so the button can be tapped
            // again.
            Assert.DoesNotContain("(busy)", Screen);
            Run("network on", "tap Retrieve Password");
            Assert.Contains("Please check your email", Screen);
        }

        [Fact]
        public void Home_offers_fingerprint_sign_in_once_while_it_is_off()
        {
            Run("type Email jane.doe@example.com", "type Password Sandpiper1!", "tap Log In");
            // The first sign-in while fingerprint sign-in is off offers it in a popup.
            Assert.Contains("-- popup PopupFingerprintIsAvailablePage --", Screen);
            Run("tap Close", "tap menu", "tap Log Out", "type Password Sandpiper1!", "tap Log In");
            // After the popup was closed once, signing in again shows no popup at all.
            Assert.DoesNotContain("-- popup", Screen);
        }

        [Fact]
        public void A_changed_password_signs_in_and_the_old_one_no_longer_does()
        {
            SignIn();
            // Changing the password first requires the current one, then the new one twice.
            Run("tap Settings", "tap Change Password", "type Password Sandpiper1!", "tap Verify",
                "type New Password Kibble9!", "type Confirm New Password Kibble8!", "tap Change Password");
            Assert.Contains("Passwords do not match!", Screen);
            Run("type Confirm New Password Kibble9!", "tap Change Password", "answer OK", "tap menu", "tap Log Out",
                "type Password Sandpiper1!", "tap Log In");
            // After the change the old password is rejected with the usual login alert.
            Assert.Contains(MessageRepository.LoginFailed, Phone.OpenAlert);
            Run("answer OK", "type Password Kibble9!", "tap Log In");
            Assert.StartsWith("== WELCOME ==", Screen);
        }

        [Fact]
        public void Logging_out_from_the_menu_does_not_prompt_for_the_fingerprint_again()
        {
            SignIn();
            Run("tap Settings", "tap Enable Touch ID", "type Password Sandpiper1!", "tap Verify", "tap menu", "tap Log Out");
            Assert.StartsWith("== Bramblecrest Companion Cover ==", Screen);
            // Unlike the Restart case, logging out from the menu returns to sign-in without
            // opening the fingerprint prompt.
            Assert.DoesNotContain("-- fingerprint:", Screen);
        }

        [Fact]
        public void The_back_button_on_home_asks_before_logging_off()
        {
            SignIn();
            Run("back");
            Assert.Contains("You are about to log off.", Phone.OpenAlert);
            // Cancel keeps the user on home, so a second "back" asks again and "Log off" leaves.
            Run("answer cancel", "back", "answer Log off");
            Assert.StartsWith("== Bramblecrest Companion Cover ==", Screen);
        }

        [Fact]
        public void The_back_button_on_home_still_asks_before_logging_off_after_a_page_opened_from_home()
        {
            SignIn();
            // Contact Us is opened from home and closed with the first "back", so the second
            // "back" is pressed on home again.
            Run("tap Contact Us", "back", "back");
            Assert.Contains("You are about to log off.", Phone.OpenAlert);
        }
    }
}

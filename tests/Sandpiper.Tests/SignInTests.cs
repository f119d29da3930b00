using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// The app on the phone stand-in, from its start to Home.
    /// </summary>
    public class SignInTests : PhoneTest
    {
        [Fact]
        public void The_app_starts_on_the_sign_in_page()
        {
            Assert.Equal("== Bramblecrest Companion Cover ==", Phone.Show()[0]);
            Assert.Contains("{Email: }", Phone.Show());
        }

        [Fact]
        public void Signing_in_reaches_home_with_the_amount_due()
        {
            Phone.Run("type Email jane.doe@example.com");
            Phone.Run("type Password Sandpiper1!");
            Phone.Run("tap Log In");
            Assert.Equal("== WELCOME ==", Phone.Show()[0]);
            Assert.Contains("$135.00", Phone.Show());
        }

        [Fact]
        public void A_wrong_password_shows_the_login_failed_alert()
        {
            Phone.Run("type Email jane.doe@example.com");
            Phone.Run("type Password Sandpiper2!");
            Phone.Run("tap Log In");
            Assert.Contains(MessageRepository.LoginFailed, Phone.OpenAlert);
            Phone.Run("answer OK");
            Assert.Equal("== Bramblecrest Companion Cover ==", Phone.Show()[0]);
        }

        [Fact]
        public void Log_in_stays_disabled_until_both_fields_are_filled()
        {
            Assert.Contains("[Log In] (disabled)", Phone.Show());
            Phone.Run("type Password Sandpiper1!");
            Assert.Contains("[Log In] (disabled)", Phone.Show());
            Phone.Run("type Email jane.doe@example.com");
            Assert.Contains("[Log In]", Phone.Show());
        }
    }
}

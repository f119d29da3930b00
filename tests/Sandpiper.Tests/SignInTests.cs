using System;
using Sandpiper.Host;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// The app on the phone stand-in, from its start to Home.
    /// </summary>
    public class SignInTests : IDisposable
    {
        private readonly Phone _phone = new Phone();

        public void Dispose() => _phone.Dispose();

        [Fact]
        public void The_app_starts_on_the_sign_in_page()
        {
            Assert.Equal("== Bramblecrest Companion Cover ==", _phone.Show()[0]);
            Assert.Contains("{Email: }", _phone.Show());
        }

        [Fact]
        public void Signing_in_reaches_home_with_the_amount_due()
        {
            _phone.Run("type Email jane.doe@example.com");
            _phone.Run("type Password Sandpiper1!");
            _phone.Run("tap Log In");
            Assert.Equal("== WELCOME ==", _phone.Show()[0]);
            Assert.Contains("$135.00", _phone.Show());
        }

        [Fact]
        public void A_wrong_password_shows_the_login_failed_alert()
        {
            _phone.Run("type Email jane.doe@example.com");
            _phone.Run("type Password Sandpiper2!");
            _phone.Run("tap Log In");
            Assert.Contains(MessageRepository.LoginFailed, _phone.OpenAlert);
            _phone.Run("answer OK");
            Assert.Equal("== Bramblecrest Companion Cover ==", _phone.Show()[0]);
        }

        [Fact]
        public void Log_in_stays_disabled_until_both_fields_are_filled()
        {
            Assert.Contains("[Log In] (disabled)", _phone.Show());
            _phone.Run("type Password Sandpiper1!");
            Assert.Contains("[Log In] (disabled)", _phone.Show());
            _phone.Run("type Email jane.doe@example.com");
            Assert.Contains("[Log In]", _phone.Show());
        }
    }
}

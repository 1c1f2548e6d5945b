/*
 * Writes Viewer.TestPageCredentials into the running executable's config file, then checks which
 * credentials UserValidator.Validate accepts.
 */
using System.Configuration;
using Nancy.Security;
using Xunit;

namespace TELDEMEX.Viewer.Service
{
	public class UserValidatorTests
	{
		private static IUserIdentity Validate(string setting, string username, string password)
		{
			var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// Removing the key first stops an earlier call's value from lingering, and a null
			// setting leaves it absent.
			config.AppSettings.Settings.Remove("Viewer.TestPageCredentials");
			if (setting != null)
				config.AppSettings.Settings.Add("Viewer.TestPageCredentials", setting);
			config.Save();
			// Without this refresh, the cached appSettings section would still hold the previous
			// value.
			ConfigurationManager.RefreshSection("appSettings");
			return new UserValidator().Validate(username, password);
		}

		[Fact]
		public void RightPasswordLetsTheUserIn()
		{
			Assert.Equal("viewer", Validate("viewer/secret", "viewer", "secret").UserName);
		}

		[Fact]
		public void RefusesWrongUserOrPasswordAndMissingOrMalformedSetting()
		{
			Assert.Null(Validate("viewer/secret", "viewer", "secre"));
			Assert.Null(Validate("viewer/secret", "other", "secret"));
			Assert.Null(Validate(null, "viewer", "secret"));
			// Three slash-separated parts or a single part are both refused.
			Assert.Null(Validate("viewer/secret/x", "viewer", "secret"));
			Assert.Null(Validate("secret", "viewer", "secret"));
		}
	}
}

/*
 * Checks basic-authentication logins against one user/password pair stored in the
 * Viewer.TestPageCredentials policy setting; a match yields an identity with no claims, anything
 * else null.
 */
using Nancy.Authentication.Basic;
using Nancy.Security;
using System;

namespace TELDEMEX.Viewer.Service
{
	public class UserValidator : IUserValidator
	{
		public IUserIdentity Validate(string username, string password)
		{
			string credentials = Hydra.VistA.PolicyUtil.GetPolicySettingsText("Viewer.TestPageCredentials", null);

			if (String.IsNullOrEmpty(credentials))
				return null;

			string[] tokens = credentials.Split('/');
			// The setting must hold exactly one slash, so "admin/pw" splits into name and
			// password, and any further slash rejects every login.
			if (tokens.Length != 2)
				return null;

			if (!FixedTimeEquals(username, tokens[0]) || !FixedTimeEquals(password, tokens[1]))
				return null;

			UserIdentity id = new UserIdentity();
			id.UserName = username;
			return id;
		}

		private static bool FixedTimeEquals(string supplied, string expected)
		{
			if (supplied == null || expected == null)
				return supplied == expected;

			// A length mismatch sets diff, and the loop always spans the expected length, so
			// timing ignores where characters differ.
			int diff = supplied.Length ^ expected.Length;
			for (int i = 0; i < expected.Length; i++)
				diff |= (i < supplied.Length ? supplied[i] : 0) ^ expected[i];
			return diff == 0;
		}
	}
}

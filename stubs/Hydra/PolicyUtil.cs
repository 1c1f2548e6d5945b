// Stand-in for Hydra.VistA.PolicyUtil, outside code that can't be had: reads a policy setting
// from the application's config file (appSettings).
using System.Configuration;

namespace Hydra.VistA
{
	public static class PolicyUtil
	{
		public static string GetPolicySettingsText(string name, string defaultValue)
		{
			return ConfigurationManager.AppSettings[name] ?? defaultValue;
		}
	}
}

// Stand-in for Nancy, which is not served here: only the two interfaces the viewer service uses.
using System.Collections.Generic;

namespace Nancy.Security
{
	public interface IUserIdentity
	{
		string UserName { get; }
		IEnumerable<string> Claims { get; }
	}
}

namespace Nancy.Authentication.Basic
{
	public interface IUserValidator
	{
		Nancy.Security.IUserIdentity Validate(string username, string password);
	}
}

/*
 * Holds the user name and claims Nancy attaches to an authenticated request.
 */
using Nancy.Security;
using System.Collections.Generic;

namespace TELDEMEX.Viewer.Service
{
	public class UserIdentity : IUserIdentity
	{
		public string UserName { get; set; }
		public IEnumerable<string> Claims { get; set; } 
	}
}

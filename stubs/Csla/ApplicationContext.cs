// Stand-in for the CSLA .NET framework, written from this program's calls.
using System.Security.Principal;
using System.Threading;

namespace Csla
{
	/// <summary>
	/// Application-wide context; the current user is the thread's principal.
	/// </summary>
	public static class ApplicationContext
	{
		public static IPrincipal User
		{
			get { return Thread.CurrentPrincipal; }
			set { Thread.CurrentPrincipal = value; }
		}
	}
}

// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Security.Principal;

namespace Csla.Security
{
	/// <summary>
	/// Base of the application's principal, holding its identity.
	/// </summary>
	[Serializable]
	public class BusinessPrincipalBase : IPrincipal
	{
		private readonly IIdentity _identity;

		protected BusinessPrincipalBase(IIdentity identity)
		{
			_identity = identity;
		}

		public virtual IIdentity Identity
		{
			get { return _identity; }
		}

		/// <summary>
		/// No roles are known here; a derived principal answers for its roles.
		/// </summary>
		public virtual bool IsInRole(string role)
		{
			return false;
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Csla.Security;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Represents an authenticated business user.
	/// </summary>
	[Serializable]
	public class AppPrincipal : BusinessPrincipalBase
	{
		internal AppPrincipal(IIdentity identity) : base(identity)
		{
		}

		/// <summary>
		/// Role-name checks are not supported here; permissions are checked by access right through
		/// HasAccess.
		/// </summary>
		public override bool IsInRole(string role)
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("Use bool hasAccess(...) method instead.");
			return true;
		}

		/// <summary>
		/// Identity must be an AppIdentity, or the cast throws InvalidCastException.
		/// </summary>
		public bool HasAccess(Security.AccessRights right)
		{
			AppIdentity Id = (AppIdentity)Identity;
			return Id.HasAccess(right);
		}
		/// <summary>
		/// True only if every right in the list is held; an empty list returns true.
		/// </summary>
		public bool HasAccess(IEnumerable<Security.AccessRights> list)
		{
			foreach (Security.AccessRights right in list)
			{
				if (!CurrentSession.AppPrincipal.HasAccess(right))
				{
					return false;
				}
			}

			return true;
		}

		public bool IsAdministrator
		{
			get
			{
				AppIdentity Id = (AppIdentity)Identity;
				return Id.IsAdministrator;
			}
		}

		/// <summary>
		/// Fetch the access rights fresh from the DB. A maintenance reload is good to run so that any changes to 
		/// permissions made since login can take effect.
		/// </summary>
		public void RefetchAccessRightsFromDB()
		{
			AppIdentity Id = (AppIdentity)Identity;
			Id.RefetchAccessRightsFromDB();
		}
	}
}

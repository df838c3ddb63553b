/*
 * Root business object for a usage record. The lazily built SecurityInstance is used only to ask
 * whether the user may add or view objects before the data portal creates or fetches one.
 */
using System;
using System.Data.SqlClient;
using System.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class inFlowUsage : GeninFlowUsage
	{
		protected static inFlowUsage securityInstance = null;
		
		public new static inFlowUsage SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new inFlowUsage();
				return securityInstance;
			}
		}

		#region Factory Methods
		public new static inFlowUsage NewinFlowUsage()
		{
			if (!SecurityInstance.CanAddObject())
				throw new SecurityException("User not authorized to add inFlowUsage");
			inFlowUsage result = Csla.DataPortal.Create<inFlowUsage>();
			// Marks the new object clean, so it is not reported as changed before any edit.
			result.MarkClean();
			return result;
		}

		public new static inFlowUsage GetinFlowUsage(int id)
		{
			if (!SecurityInstance.CanGetObject())
				throw new SecurityException("User not authorized to view a resource");
			// Builds Criteria from the id and loads the record by fetching through the data
			// portal.
			return Csla.DataPortal.Fetch<inFlowUsage>(new Criteria(id));
		}
		#endregion

		#region Constructor
		protected inFlowUsage()
		{ /* require use of factory methods */ }
		#endregion
	}
}

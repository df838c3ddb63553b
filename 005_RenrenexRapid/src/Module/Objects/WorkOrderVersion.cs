using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// WorkOrderVersion object.
	/// </summary>
	[Serializable]
	public class WorkOrderVersion : GenWorkOrderVersion, IVersionListObject
	{
		#region Factory Methods

		internal static WorkOrderVersion NewWorkOrderVersion()
		{
			return new WorkOrderVersion();
		}

		internal static WorkOrderVersion GetWorkOrderVersion(NullableDataReader dr)
		{			
			return new WorkOrderVersion(dr);
		}

		protected WorkOrderVersion()
		{
			/* require use of factory methods */
		}
		
		protected WorkOrderVersion(NullableDataReader dr) :
			base(dr)
        { 
        }

		#endregion

        #region IVersionListObject Members

        /// <summary>
        /// Exposes the parent work order's id, so all versions of one order report the same Id.
        /// </summary>
        public int Id
        {
            get { return WorkOrderId; }
        }

        #endregion
	}
}

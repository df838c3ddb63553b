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
        protected static WorkOrderVersion securityInstance;
        /// <summary>
        /// Lazily built instance used only to ask the Can... authorization methods; the null check
        /// is not locked, so two threads may each build one.
        /// </summary>
        public static WorkOrderVersion SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new WorkOrderVersion();
                }
                return securityInstance;
            }
        }
		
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
        /// Exposes the parent sheet's id, so all versions of one sheet report the same Id.
        /// </summary>
        public int Id
        {
            get { return WorkOrderId; }
        }

        #endregion
	}
}

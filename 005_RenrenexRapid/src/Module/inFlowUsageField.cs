/*
 * Child object for one usage field row. The field list makes blank ones for its add methods and
 * reads them row by row from a reader in Fetch. Its constructors are protected, so only the
 * factory methods create it.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class inFlowUsageField : GeninFlowUsageField
	{
		protected static inFlowUsageField securityInstance = null;
		
		public new static inFlowUsageField SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new inFlowUsageField();
				return securityInstance;
			}
		}

		#region Factory Methods
		internal static inFlowUsageField NewinFlowUsageField()
		{
			return new inFlowUsageField();
		}
		internal static inFlowUsageField GetinFlowUsageField(NullableDataReader dr)
		{
			return new inFlowUsageField(dr);
		}
		#endregion

		#region Constructor
		protected inFlowUsageField() 
		{ /* require use of factory methods */ }
		protected inFlowUsageField(NullableDataReader dr)
			: base(dr)
		{
		}
		#endregion

	}
}

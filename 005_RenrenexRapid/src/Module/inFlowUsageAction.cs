/*
 * Child object for one usage action. It is built either blank or from the current row of a data
 * reader, and the protected constructors mean only the two factory methods can create it.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class inFlowUsageAction : GeninFlowUsageAction
	{
		protected static inFlowUsageAction securityInstance = null;
		
		public new static inFlowUsageAction SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new inFlowUsageAction();
				return securityInstance;
			}
		}

		#region Factory Methods
		internal static inFlowUsageAction NewinFlowUsageAction()
		{
			return new inFlowUsageAction();
		}
		internal static inFlowUsageAction GetinFlowUsageAction(NullableDataReader dr)
		{
			return new inFlowUsageAction(dr);
		}
		#endregion

		#region Constructor
		protected inFlowUsageAction() 
		{ /* require use of factory methods */ }
		protected inFlowUsageAction(NullableDataReader dr)
			: base(dr)
		{
		}
		#endregion

		
	}
}

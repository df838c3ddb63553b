/*
 * Child list of usage actions. It is created empty or filled by Fetch from a data reader. It also
 * keeps a reference to the usage record that owns it.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class inFlowUsageActionList : GeninFlowUsageActionList
	{
		#region Factory Methods
		internal static inFlowUsageActionList NewinFlowUsageActionList() 
		{ 
			return new inFlowUsageActionList(); 
		}

		internal static inFlowUsageActionList GetinFlowUsageActionList(NullableDataReader dr) 
		{
			inFlowUsageActionList result = new inFlowUsageActionList();
			result.Fetch(dr);
			return result;
		}
		#endregion

		#region Parent
		/// <summary>
		/// This field is kept out of serialization and undo snapshots, so it is null after the list
		/// is deserialized.
		/// </summary>
		[NonSerialized, NotUndoable]
		private inFlowUsage _ParentinFlowUsage = null;
		public inFlowUsage ParentinFlowUsage
		{
			get 
			{ 
				return _ParentinFlowUsage; 
			}
			internal set
			{ 
				_ParentinFlowUsage = value; 
			}
		}
		#endregion

		#region Constructor
		public inFlowUsageActionList()
		{ /* Use factory methods and do not use direct creation. */ }
		#endregion

	}
}

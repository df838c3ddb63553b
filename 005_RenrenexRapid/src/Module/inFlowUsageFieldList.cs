using System;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class inFlowUsageFieldList : GeninFlowUsageFieldList
	{
	#region Factory Methods
		internal static inFlowUsageFieldList NewinFlowUsageFieldList() 
		{ 
			return new inFlowUsageFieldList(); 
		}

		/// <summary>
		/// Fetch reads until the reader has no more rows.
		/// </summary>
		internal static inFlowUsageFieldList GetinFlowUsageFieldList(NullableDataReader dr) 
		{
			inFlowUsageFieldList result = new inFlowUsageFieldList();
			result.Fetch(dr);
			return result;
		}
		#endregion

		#region Parent
		/// <summary>
		/// Not serialized and not kept in undo state; after deserialization it is null until
		/// reassigned.
		/// </summary>
		[NonSerialized, NotUndoable]
		private inFlowUsage _ParentinFlowUsage = null;
		///<summary>
		/// This is a reference to the <see cref="Renrenex.Rapid.Module.inFlowUsage"/> object that is the root of the object graph that this object is a member of. 
		///</summary>
		///<value>A <see cref="Renrenex.Rapid.Module.inFlowUsage"/> object or null reference (Nothing in Visual Basic).</value>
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
		public inFlowUsageFieldList()
		{ /* Use factory methods and do not use direct creation. */ }
		#endregion
	}
}

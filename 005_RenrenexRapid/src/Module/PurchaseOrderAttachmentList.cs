/*
 * Adds two things to the generated attachment list: internal factories for a new list or a list
 * fetched from a reader, and a back-reference to the owning order.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()] 
	public class PurchaseOrderAttachmentList : GenPurchaseOrderAttachmentList
	{
		#region Fields

		/// <summary>
		/// NonSerialized drops the order reference when the list is serialized. NotUndoable keeps
		/// it out of CSLA undo snapshots. Internal code must set it again through
		/// ParentPurchaseOrder.
		/// </summary>
		[NonSerialized][NotUndoable()]
		private PurchaseOrder _ParentPurchaseOrder;

		#endregion 

		#region Factory Methods

		internal static PurchaseOrderAttachmentList NewPurchaseOrderAttachmentList()
		{ return new PurchaseOrderAttachmentList();}
			
		internal static PurchaseOrderAttachmentList GetPurchaseOrderAttachmentList(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			PurchaseOrderAttachmentList obj = new PurchaseOrderAttachmentList();
			obj.Fetch(dr);
			return obj;
		}
		
		#endregion

		#region Properities

		public PurchaseOrder ParentPurchaseOrder
		{
			get { return this._ParentPurchaseOrder; }
			internal set {this._ParentPurchaseOrder = value;}
		}

		#endregion

	}
}

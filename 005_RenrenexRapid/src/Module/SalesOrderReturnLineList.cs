/*
 * Holds a sales order's return lines, plus a back-reference to the owning order that the lines use
 * for invoice data, pricing and totals. Any change to the list also makes the order recompute its
 * status.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class SalesOrderReturnLineList : GenSalesOrderReturnLineList
	{
		/// <summary>
		/// Skipped by serialization and by CSLA undo, so a deserialized list has no order until the
		/// internal setter assigns one.
		/// </summary>
		[NonSerialized]
		[NotUndoable()]
		private SalesOrder _ParentSalesOrder;

		internal static SalesOrderReturnLineList NewSalesOrderReturnLineList()
		{
			return new SalesOrderReturnLineList();
		}

		internal static SalesOrderReturnLineList GetSalesOrderReturnLineList(NullableDataReader dr)
		{
			SalesOrderReturnLineList list = new SalesOrderReturnLineList();
			list.Fetch(dr);
			return list;
		}

		public SalesOrder ParentSalesOrder
		{
			get {return _ParentSalesOrder;}
            internal set { _ParentSalesOrder = value; }
		}

		internal SalesOrderReturnLineList()
		{ }


        /// <summary>
        /// Listeners are notified by the base call first. The status update is skipped while the
        /// list has no order attached.
        /// </summary>
        protected override void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            if (this.ParentSalesOrder != null)
                this.ParentSalesOrder.UpdateOrderStatus();
        }
	}
}

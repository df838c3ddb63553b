/*
 * Holds a sales order's restock lines, plus a back-reference to the owning order that the lines
 * use for return, pack and sibling data.
 */
using System;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
	public class SalesOrderRestockLineList : GenSalesOrderRestockLineList
	{
		/// <summary>
		/// Skipped by serialization and by CSLA undo, so a deserialized list has no order until the
		/// internal setter assigns one.
		/// </summary>
		[NonSerialized]
		[NotUndoable()]
		private SalesOrder _ParentSalesOrder;

		internal static SalesOrderRestockLineList NewSalesOrderRestockLineList()
		{
			return new SalesOrderRestockLineList();
		}

		internal static SalesOrderRestockLineList GetSalesOrderRestockLineList(NullableDataReader dr)
		{
			SalesOrderRestockLineList list = new SalesOrderRestockLineList();
			list.Fetch(dr);
			return list;
		}

		public SalesOrder ParentSalesOrder
		{
			get {return _ParentSalesOrder;}
		    internal set {_ParentSalesOrder = value;}
		}
	}
}

/*
 * Holds the lines of one sales order and keeps a reference back to that order, which every line
 * uses to reach order settings and totals.
 */
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla;
using System;
using System.Data.SqlClient;


namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class SalesOrderLineList : GenSalesOrderLineList
	{
		/// <summary>
		/// Left out of undo snapshots and serialization, so it is null after deserialization until
		/// the internal setter assigns it again.
		/// </summary>
		[NotUndoable, NonSerialized] private SalesOrder _ParentSalesOrder = null;

		internal static SalesOrderLineList NewSalesOrderLineList()
		{
			return new SalesOrderLineList();
		}

		internal static SalesOrderLineList GetSalesOrderLineList(NullableDataReader dr)
		{
			SalesOrderLineList SalesOrderLineList = new SalesOrderLineList();
			SalesOrderLineList.Fetch(dr);
			return SalesOrderLineList;
		}

		public SalesOrder ParentSalesOrder
		{
			get { return _ParentSalesOrder; }
			internal set { _ParentSalesOrder = value; }
		}
	}
}

/*
 * Holds a sales order's sticky records. Internal factories create it empty or fill it from a data
 * reader. A back-reference to the owning order is excluded from serialization and undo.
 */
using System;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	// ReSharper disable once UnusedMember.Global
	public partial class SalesOrderStickyList : GenSalesOrderStickyList
	{
		#region Static Factory Methods

		internal static SalesOrderStickyList NewSalesOrderStickyList()
		{
			return new SalesOrderStickyList();
		}

		internal static SalesOrderStickyList GetSalesOrderStickyList(NullableDataReader dr)
		{
			var ret = new SalesOrderStickyList();
			// Fetch, inherited from the generated list, reads the items from the reader.
			ret.Fetch(dr);
			return ret;
		}

		#endregion
	}

	partial class SalesOrderStickyList
	{
		#region Business Methods

		#region Bidirectional relationship properties

		/// <summary>
		/// The reference is dropped on serialization and ignored by undo. It stays null until the
		/// owner sets it through the internal setter.
		/// </summary>
		[NotUndoable()]
		[NonSerialized()]
		private SalesOrder _ParentSalesOrder;

		public SalesOrder ParentSalesOrder
		{
			get { return _ParentSalesOrder; }
			internal set { _ParentSalesOrder = value; }
		}

		#endregion

		#endregion
	}

	// Business and Data Access Logic
	partial class SalesOrderStickyList
	{
		#region Business Methods

		/// <summary>
		/// Unlike the ship line list, this one also allows public construction.
		/// </summary>
		public SalesOrderStickyList() { }

		#endregion
	}
}

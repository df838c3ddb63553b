/*
 * Holds the containers of one shipment line. SalesOrderShipLine clears and refills it whenever its
 * container string is set.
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
	public class SalesOrderShipContainerList : GenSalesOrderShipContainerList
	{
		/// <summary>
		/// Skipped by serialization and by CSLA undo, so a deserialized list has no parent line
		/// until the internal setter assigns one.
		/// </summary>
		[NonSerialized]
		[NotUndoable()]
		private SalesOrderShipLine _ParentSalesOrderShipLine;

		internal static SalesOrderShipContainerList NewSalesOrderShipContainerList()
		{
			return new SalesOrderShipContainerList();
		}

		internal static SalesOrderShipContainerList GetSalesOrderShipContainerList(NullableDataReader dr)
		{
			SalesOrderShipContainerList list = new SalesOrderShipContainerList();
			list.Fetch(dr);
			return list;
		}

		public SalesOrderShipLine ParentSalesOrderShipLine
		{
			get {return _ParentSalesOrderShipLine;}
		    internal set {_ParentSalesOrderShipLine = value;}
		}
	}
}

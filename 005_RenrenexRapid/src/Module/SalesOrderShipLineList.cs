/*
 * Holds a sales order's ship lines, with factories for an empty list and for a list filled from a
 * data reader. Whenever the list changes, every line is revalidated. It keeps a back-reference to
 * the owning order that is not serialized, and it can report the highest numeric container number
 * among shipped lines.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	// ReSharper disable UnusedMember.Global
	public partial class SalesOrderShipLineList : GenSalesOrderShipLineList
	{
		#region Static Factory Methods

		internal static SalesOrderShipLineList NewSalesOrderShipLineList()
		{
			return new SalesOrderShipLineList();
		}

		internal static SalesOrderShipLineList GetSalesOrderShipLineList(NullableDataReader dr)
		{
			var ret = new SalesOrderShipLineList();
			ret.Fetch(dr);
			return ret;
		}

		#endregion
	}

	partial class SalesOrderShipLineList
	{
		#region Business Methods

		#region Bidirectional relationship properties

		/// <summary>
		/// The reference is excluded from serialization and from undo snapshots. It is null after
		/// deserialization until the owner sets it again through the internal setter.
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
	partial class SalesOrderShipLineList
	{
		#region Business Methods

		internal SalesOrderShipLineList()
		{
		}

		// called when item added or removed
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			base.OnListChanged(e);

			// Every add or remove revalidates all lines, not just the one that changed, so the
			// cost grows with the list length.
			foreach (SalesOrderShipLine so in this)
				so.Validate();
		}

		#endregion
	}


	partial class SalesOrderShipLineList
	{
		/// <summary>
		/// Returns 0 when no shipped line has a numeric container number. For containers "3", "A12"
		/// and "10" the result is 10. Negative numbers never exceed the starting value of 0.
		/// </summary>
		public int GetMaxShippedContainerNumber()
		{
			int i = 0;

			foreach (SalesOrderShipLine child in this)
				if (child.IsShipped)
					foreach (SalesOrderShipContainer container in child.SalesOrderShipContainerList)
					{
						int j;

						j = 0;

						// int.Parse throws on null, non-numeric or out-of-range text, and the
						// catch turns each of those cases into 0.
						try { j = int.Parse(container.ContainerNumber); }
						catch { j = 0; }

						if (j > i)
							i = j;
					}

			return i;
		}
	}
}

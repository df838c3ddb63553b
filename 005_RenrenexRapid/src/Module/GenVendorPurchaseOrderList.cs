/*
 * Holds a child list of vendor purchase orders. Rows arrive either through Fetch, which adds one
 * VendorPurchaseOrder per reader row, or through the nested command, which runs a stored procedure
 * filtered by vendor id and passes its reader to the list factory. New items come from the
 * VendorPurchaseOrder factory, are added to the list, and only then get their defaults. CloneFrom
 * and ExportToList copy items between this list and other collections.
 */
using System;
using SI = System.Security.Permissions;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Renrenex.Rapid.Base;

using Csla;
using Csla.Validation;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenVendorPurchaseOrderList : BusinessListBase<VendorPurchaseOrderList, VendorPurchaseOrder>
	{
		#region Shared Methods
		/// <summary>
		/// Compares each entry with == and returns a 1-based position, so the third item gives 3;
		/// an item that is not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(VendorPurchaseOrder item)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (item == this[i])
				{
					return i + 1;
				}
			}
			return null;
		}

		#endregion
		public virtual void AddNewVendorPurchaseOrder()
		{
			VendorPurchaseOrder newVendorPurchaseOrder = VendorPurchaseOrder.NewVendorPurchaseOrder();
			this.Add(newVendorPurchaseOrder);
			newVendorPurchaseOrder.DoSetDefaultValues();
		}

		public VendorPurchaseOrder AddNew()
		{
			VendorPurchaseOrder newVendorPurchaseOrder = VendorPurchaseOrder.NewVendorPurchaseOrder();
			this.Add(newVendorPurchaseOrder);
			newVendorPurchaseOrder.DoSetDefaultValues();
			return newVendorPurchaseOrder;
		}

		/// <summary>
		/// Data binding calls this when a bound grid adds a row; like AddNew, it adds the item to
		/// the list before calling DoSetDefaultValues on it.
		/// </summary>
		protected override object AddNewCore()
		{
			VendorPurchaseOrder newVendorPurchaseOrder = VendorPurchaseOrder.NewVendorPurchaseOrder();
			this.Add(newVendorPurchaseOrder);
			newVendorPurchaseOrder.DoSetDefaultValues();
			return newVendorPurchaseOrder;
		}


		#region Business Methods
		/// <summary>
		/// AllowNew lets bound controls add rows through AddNewCore. MarkAsChild marks the list as
		/// belonging to a parent object.
		/// </summary>
		protected GenVendorPurchaseOrderList()
		{
			AllowNew = true;
			MarkAsChild();
		}

		#region Clone

		/// <summary>
		/// Copies one list into another.
		/// </summary>
		public virtual void CloneFrom(VendorPurchaseOrderList source)
		{
			RaiseListChangedEvents = false;
			// The current items are copied into a separate list first, because removing them while
			// enumerating the list itself would invalidate the enumerator.
			List<VendorPurchaseOrder> itemsToRemove = new List<VendorPurchaseOrder>(this);

			foreach (VendorPurchaseOrder item in itemsToRemove)
			{
				Remove(item);
			}

			foreach (VendorPurchaseOrder item in source)
			{
				// Each source item is copied into a newly created child instead of being added
				// directly. The copy's CloneFrom marks it dirty, and the source item stays in its
				// own list.
				VendorPurchaseOrder child = VendorPurchaseOrder.NewVendorPurchaseOrder();
				child.CloneFrom(item);
				this.Add(child);
			}
			RaiseListChangedEvents = true;
		}

		#endregion
		/// <summary>
		/// Reads values from the datatable and creates the collection.
		/// </summary>
		/// <param name="dr">The open SqlDataReader</param>
		internal virtual void Fetch(NullableDataReader dr)
		{
			// Change events stay off while the list is cleared and refilled with one object per
			// reader row, so bound controls are not notified for each row.
			RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
				this.Add(VendorPurchaseOrder.GetVendorPurchaseOrder(dr));
			RaiseListChangedEvents = true;
		}
		/// <summary>
		/// exports contents to a standard List of <see cref="VendorPurchaseOrder">VendorPurchaseOrder</see> type
		/// </summary>
		/// <returns>List&lt;VendorPurchaseOrder&gt;</returns>
		public virtual List<VendorPurchaseOrder> ExportToList()
		{
			// Returns a new List that holds the same item references, so a change to an item shows
			// through both.
			List<VendorPurchaseOrder> returnList = new List<VendorPurchaseOrder>();

			foreach (VendorPurchaseOrder item in this)
			{
				returnList.Add(item);
			}

			return returnList;
		}



		#endregion

		#region GenCommands

		#region GetFromStoredProcedure

		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal int? VendorId;
			internal VendorPurchaseOrderList list;

			/// <summary>
			/// Gets a list of VendorPurchaseOrder objects using the following storedProcedureArgs
			/// </summary>
			/// <param>VendorId </param>
			///				This is use to filter result 
			public GenGetFromStoredProcedureCommand(int? VendorId)
			{
				this.VendorId = VendorId;
			}

			protected override void DataPortal_ExecuteBody()
			{

				using (ConnectionManager cmg = ConnectionManager.GetManager())
				{
					SqlConnection con = cmg.Connection;
					using (SqlCommand cm = con.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "_BASE_Vendor_GetPurchaseOrderList";
						AddParameters(cm);
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
						{
							this.list = VendorPurchaseOrderList.GetVendorPurchaseOrderList(dr);
						}
						// Output parameters are read only after the using block has closed the
						// reader, because SqlCommand fills them in only once the reader is closed.
						ExtractOutputParameters(cm);
					}
				}
			}

			/// <summary>
			/// Virtual so a subclass can send more stored procedure parameters before ExecuteReader
			/// runs.
			/// </summary>
			protected virtual void AddParameters(SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@VendorId", VendorId);
			}

			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
				// add code to retrieve each output parameter here
			}
		}
		#endregion
		#endregion
	}
}

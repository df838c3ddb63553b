/*
 * Holds a child list of ReportVendorList items that can be filled from a data reader, copied from
 * another list, or grown with new items that get default values. The nested command runs the
 * "_RPT2_VendorList" stored procedure with optional filter values and builds a new list from the
 * rows it returns. The command's parameters are added in AddParameters, the reader is handed to
 * ReportVendorListList.GetReportVendorListList, and ExtractOutputParameters runs only after that
 * reader is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenReportVendorListList : BusinessListBase<ReportVendorListList, ReportVendorList>
	{
		#region Factory Methods - use to create new unsaved object instances
		/// <summary>
		/// Scans the list from the start and returns the item's 1-based position, or null if the
		/// item is not in the list; an item at index 2 gives 3.
		/// </summary>
		public virtual int? GetLineNumber(ReportVendorList item)
		{
			int lineNumber = 0;
			while (lineNumber < Count)
			{
				// Matches by reference, so a distinct object with equal values is not found and
				// gives null.
				if (ReferenceEquals(item, this[lineNumber]))
				{
					return lineNumber + 1;
				}
				lineNumber++;
			}
			return null;
		}

		public virtual void AddNewReportVendorList()
		{
			ReportVendorList item = ReportVendorList.NewReportVendorList();
			Add(item);
			// Defaults are applied only after the item has been added to the list.
			item.DoSetDefaultValues();
		}

		public ReportVendorList AddNew()
		{
			ReportVendorList item = ReportVendorList.NewReportVendorList();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}


		/// <summary>
		/// Called by the binding framework when a user adds a row; this is only possible because
		/// the constructor sets AllowNew.
		/// </summary>
		protected override object AddNewCore()
		{
			ReportVendorList item = ReportVendorList.NewReportVendorList();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		#endregion
		#region Constructor
		protected GenReportVendorListList()
		{
			AllowNew = true;
			// Flags the list as a child, so it is meant to be saved through its parent object.
			MarkAsChild();
		}
		#endregion
		#region Clone
		public virtual void CloneFrom(ReportVendorListList source)
		{
			// Change events are off while the list is rebuilt and are turned back on at the end.
			RaiseListChangedEvents = false;
			// remove the existing child objects
			List<ReportVendorList> tmp = new List<ReportVendorList>(this);
			foreach (ReportVendorList item in tmp)
			{
				Remove(item);
			}

			{
				ReportVendorList item;
				
				foreach(var newItem in source)
				{
					// Each source item is copied into a fresh new item, so the two lists do not
					// share child objects.
					item = ReportVendorList.NewReportVendorList();
					item.CloneFrom(newItem);
					Add(item);
				};
			}
			RaiseListChangedEvents = true;
		}
		#endregion
		#region Data Access
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Clearing first means a repeated Fetch replaces the contents instead of appending to
			// them.
			Clear();
			while (dr.Read())
			{
				// Adds one item per row until the reader runs out of rows; the item is built from
				// the reader's current row.
				Add(ReportVendorList.GetReportVendorList(dr));
			}
			RaiseListChangedEvents = true;
		}

		public virtual List<ReportVendorList> ExportToList()
		{
			// Returns a new List that holds the same item instances, not copies of them.
			List<ReportVendorList> list = new List<ReportVendorList>();

			foreach (var item in this)
			{
				list.Add(item);
			}

			return list;
		}
		#endregion
		#region Nested commands
		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			/// <summary>
			/// Empty until DataPortal_ExecuteBody runs, and then holds the list built from the
			/// procedure's rows.
			/// </summary>
			internal ReportVendorListList list;
			internal Int32? PaymentTermsId;
			internal Int32? OrderTaxCodeId;
			internal Int32? CurrencyId;
			internal String City;
			internal String State;
			internal String PostalCode;
			internal String Country;
			internal String VendorCustom1;
			internal String VendorCustom2;
			internal String VendorCustom3;
			internal String VendorCustom4;
			internal String VendorCustom5;
			internal String VendorCustom6;
			internal String VendorCustom7;
			internal String VendorCustom8;
			internal String VendorCustom9;
			internal String VendorCustom10;
			public GenGetFromStoredProcedureCommand(Int32? PaymentTermsId, Int32? OrderTaxCodeId, Int32? CurrencyId, String City, String State, String PostalCode, String Country, String VendorCustom1, String VendorCustom2, String VendorCustom3, String VendorCustom4, String VendorCustom5, String VendorCustom6, String VendorCustom7, String VendorCustom8, String VendorCustom9, String VendorCustom10)
			{
				this.PaymentTermsId = PaymentTermsId;
				this.OrderTaxCodeId = OrderTaxCodeId;
				this.CurrencyId = CurrencyId;
				this.City = City;
				this.State = State;
				this.PostalCode = PostalCode;
				this.Country = Country;
				this.VendorCustom1 = VendorCustom1;
				this.VendorCustom2 = VendorCustom2;
				this.VendorCustom3 = VendorCustom3;
				this.VendorCustom4 = VendorCustom4;
				this.VendorCustom5 = VendorCustom5;
				this.VendorCustom6 = VendorCustom6;
				this.VendorCustom7 = VendorCustom7;
				this.VendorCustom8 = VendorCustom8;
				this.VendorCustom9 = VendorCustom9;
				this.VendorCustom10 = VendorCustom10;
			}

			/// <summary>
			/// Called by DataPortal.Execute
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				using (var dbManager = BulkConnection.GetManager())
				{
					SqlConnection cn = dbManager.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = global::System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_VendorList";
						AddParameters(cm);
						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							// The reader is closed before output parameters are read, because
							// ADO.NET fills output values only after the reader closes.
							list = ReportVendorListList.GetReportVendorListList(dr);
						}
						// get output parameters

						ExtractOutputParameters(cm);
					}
				}
			}
			protected virtual void AddParameters(SqlCommand cm)
			{
				// A null filter is sent as DBNull.Value, so the procedure receives SQL NULL for
				// each filter that was not given.
				cm.Parameters.AddWithValue("@PaymentTermsId", (object)this.PaymentTermsId ?? DBNull.Value);
				cm.Parameters.AddWithValue("@OrderTaxCodeId", (object)this.OrderTaxCodeId ?? DBNull.Value);
				cm.Parameters.AddWithValue("@CurrencyId", (object)this.CurrencyId ?? DBNull.Value);
				cm.Parameters.AddWithValue("@City", (object)this.City ?? DBNull.Value);
				cm.Parameters.AddWithValue("@State", (object)this.State ?? DBNull.Value);
				cm.Parameters.AddWithValue("@PostalCode", (object)this.PostalCode ?? DBNull.Value);
				cm.Parameters.AddWithValue("@Country", (object)this.Country ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom1", (object)this.VendorCustom1 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom2", (object)this.VendorCustom2 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom3", (object)this.VendorCustom3 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom4", (object)this.VendorCustom4 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom5", (object)this.VendorCustom5 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom6", (object)this.VendorCustom6 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom7", (object)this.VendorCustom7 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom8", (object)this.VendorCustom8 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom9", (object)this.VendorCustom9 ?? DBNull.Value);
				cm.Parameters.AddWithValue("@VendorCustom10", (object)this.VendorCustom10 ?? DBNull.Value);
			}
			/// <summary>
			/// Empty hook for subclasses that need to read output parameters; it is called after
			/// the result reader is disposed.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
		}
		#endregion
	}
}

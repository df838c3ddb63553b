/*
 * Keeps an ordered child list of ReportReorder items for a reorder report, with helpers to add
 * items that get their default values, copy another list, load rows from a data reader and export
 * to a plain List. Data comes in through the nested command. Its constructor stores two dozen
 * filter arguments, and DataPortal_ExecuteBody passes them to the "_RPT2_Reorder" stored
 * procedure. The reader it returns becomes a ReportReorderList, held in the command's list field.
 * Fetch and CloneFrom turn list-changed events off while they rebuild the contents and turn them
 * back on at the end.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;

namespace Renrenex.Rapid.Module {
	#region Business Class


	[global::System.Serializable]
	public class GenReportReorderList : BusinessListBase<ReportReorderList, ReportReorder> {
		#region Factory Methods


		/// <summary>
		/// Compares each element to item with == and returns the 1-based position of the first
		/// match. For example, an item at index 2 gives 3. Returns null when the item is not in the
		/// list.
		/// </summary>
		public virtual int? GetLineNumber(ReportReorder item) {
			for (int i= 0; i < Count; i++) {
				if (item == this[i])
					return i+1;
			}
			return null;
		}

		public virtual void AddNewReportReorder() {
			var item = ReportReorder.NewReportReorder();
			Add(item);
			// Defaults are set only after the item is already in the list.
			item.DoSetDefaultValues();
		}

		/// <summary>
		/// Same steps as AddNewReportReorder, but hands the new item back to the caller.
		/// </summary>
		public ReportReorder AddNew() {
			var item = ReportReorder.NewReportReorder();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		/// <summary>
		/// The binding list's AddNew uses this override. It returns the added item as an object.
		/// </summary>
		protected override object AddNewCore() {
			var item = ReportReorder.NewReportReorder();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}



		/// <summary>
		/// Allows new items through data binding and marks the list as a CSLA child, so it is saved
		/// through a parent object rather than on its own.
		/// </summary>
		protected GenReportReorderList() : base() {
			AllowNew = true;

			MarkAsChild();
		}


		/// <summary>
		/// Replaces the current contents with copies of the source items, so the source items
		/// themselves are never added here.
		/// </summary>
		public virtual void CloneFrom(ReportReorderList source) {
			RaiseListChangedEvents = false;

			// Clear the existing data
			var removeList = new List<ReportReorder>(this);
			// Enumerates a snapshot, because removing items while enumerating this list would
			// throw.
			foreach (var item in removeList) {
				Remove(item);
			}

			// Cloning each item in the source list
			foreach (var item in source) {
				var newItem = ReportReorder.NewReportReorder();
				newItem.CloneFrom(item);
				Add(newItem);
			}

			RaiseListChangedEvents = true;
		}






		/// <summary>
		/// Clears the list, then adds one ReportReorder per reader row in reader order. An empty
		/// reader leaves the list empty.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr) 	{
			RaiseListChangedEvents = false;
			Clear();
			while(dr.Read()) {
				Add(ReportReorder.GetReportReorder(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Shallow export: a new List that holds the same item references in list order, so changes
		/// to an item show up in both.
		/// </summary>
		public virtual List<ReportReorder> ExportToList() {
			List<ReportReorder> list = new List<ReportReorder>();
			foreach (var item in this) {
				list.Add(item);
			}
			return list;
		}
		#endregion

		#region Data Access


		/// <summary>
		/// Runs the reorder report query through the data portal and exposes the result in list.
		/// </summary>
		[global::System.Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
			/// <summary>
			/// Stores each argument exactly as given, nulls included. AddParameters later sends
			/// each one under the matching "@" name.
			/// </summary>
			public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? VendorId, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10, bool? OptionOnlyReorder) {
				this.CategoryId = CategoryId;
				this.ProdId = ProdId;
				this.ProductCustom1 = ProductCustom1;
				this.ProductCustom2 = ProductCustom2;
				this.ProductCustom3 = ProductCustom3;
				this.ProductCustom4 = ProductCustom4;
				this.ProductCustom5 = ProductCustom5;
				this.ProductCustom6 = ProductCustom6;
				this.ProductCustom7 = ProductCustom7;
				this.ProductCustom8 = ProductCustom8;
				this.ProductCustom9 = ProductCustom9;
				this.ProductCustom10 = ProductCustom10;
				this.VendorId = VendorId;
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
				this.OptionOnlyReorder = OptionOnlyReorder;
			}
			// properties for arguments
			internal int? CategoryId = null;
			internal Byte[] ProdId = null;
			internal string ProductCustom1 = null;
			internal string ProductCustom2 = null;
			internal string ProductCustom3 = null;
			internal string ProductCustom4 = null;
			internal string ProductCustom5 = null;
			internal string ProductCustom6 = null;
			internal string ProductCustom7 = null;
			internal string ProductCustom8 = null;
			internal string ProductCustom9 = null;
			internal string ProductCustom10 = null;
			internal int? VendorId = null;
			internal string VendorCustom1 = null;
			internal string VendorCustom2 = null;
			internal string VendorCustom3 = null;
			internal string VendorCustom4 = null;
			internal string VendorCustom5 = null;
			internal string VendorCustom6 = null;
			internal string VendorCustom7 = null;
			internal string VendorCustom8 = null;
			internal string VendorCustom9 = null;
			internal string VendorCustom10 = null;
			internal bool? OptionOnlyReorder = null;

			/// <summary>
			/// Result of the query. It stays null until DataPortal_ExecuteBody has run.
			/// </summary>
			internal ReportReorderList list;

			/// <summary>
			/// Output parameters are read only after the reader is disposed, because SqlClient
			/// fills them in only once the reader is closed.
			/// </summary>
			protected override void DataPortal_ExecuteBody() {
				using (var cnManager = BulkConnection.GetManager()) {
					var cn = cnManager.Connection;
					using (var cm = cn.CreateCommand()) {
						cm.CommandType = global::System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_Reorder";
						AddParameters(cm);
						using (var dr = new NullableDataReader(cm.ExecuteReader())) {
							list = ReportReorderList.GetReportReorderList(dr);
						}
						ExtractOutputParameters(cm);
					}
				}
			}


			/// <summary>
			/// Parameter names must match the stored procedure's names. AddWithValue infers each
			/// SQL type from the field's value.
			/// </summary>
			protected virtual void AddParameters(global::System.Data.SqlClient.SqlCommand cm) {
				cm.Parameters.AddWithValue("@CategoryId", this.CategoryId);
				cm.Parameters.AddWithValue("@ProdId", this.ProdId);
				cm.Parameters.AddWithValue("@ProductCustom1", this.ProductCustom1);
				cm.Parameters.AddWithValue("@ProductCustom2", this.ProductCustom2);
				cm.Parameters.AddWithValue("@ProductCustom3", this.ProductCustom3);
				cm.Parameters.AddWithValue("@ProductCustom4", this.ProductCustom4);
				cm.Parameters.AddWithValue("@ProductCustom5", this.ProductCustom5);
				cm.Parameters.AddWithValue("@ProductCustom6", this.ProductCustom6);
				cm.Parameters.AddWithValue("@ProductCustom7", this.ProductCustom7);
				cm.Parameters.AddWithValue("@ProductCustom8", this.ProductCustom8);
				cm.Parameters.AddWithValue("@ProductCustom9", this.ProductCustom9);
				cm.Parameters.AddWithValue("@ProductCustom10", this.ProductCustom10);
				cm.Parameters.AddWithValue("@VendorId", this.VendorId);
				cm.Parameters.AddWithValue("@VendorCustom1", this.VendorCustom1);
				cm.Parameters.AddWithValue("@VendorCustom2", this.VendorCustom2);
				cm.Parameters.AddWithValue("@VendorCustom3", this.VendorCustom3);
				cm.Parameters.AddWithValue("@VendorCustom4", this.VendorCustom4);
				cm.Parameters.AddWithValue("@VendorCustom5", this.VendorCustom5);
				cm.Parameters.AddWithValue("@VendorCustom6", this.VendorCustom6);
				cm.Parameters.AddWithValue("@VendorCustom7", this.VendorCustom7);
				cm.Parameters.AddWithValue("@VendorCustom8", this.VendorCustom8);
				cm.Parameters.AddWithValue("@VendorCustom9", this.VendorCustom9);
				cm.Parameters.AddWithValue("@VendorCustom10", this.VendorCustom10);
				cm.Parameters.AddWithValue("@OptionOnlyReorder", this.OptionOnlyReorder);
			}

			/// <summary>
			/// Empty hook. An override runs after the reader is closed and can read output
			/// parameter values from cm.
			/// </summary>
			public virtual void ExtractOutputParameters(global::System.Data.SqlClient.SqlCommand cm) {
			}

		}
		#endregion
	}
		#endregion
}

/*
 * Holds the rows of an inventory report as a child list of ReportInventory items and loads them
 * from the _RPT2_Inventory stored procedure. GenGetFromStoredProcedureCommand carries the report
 * filters, sends them as parameters, and hands the open reader to
 * ReportInventoryList.GetReportInventoryList, keeping the result in its list field. Fetch, the
 * AddNew paths and CloneFrom all change membership in place, and the bulk ones switch
 * RaiseListChangedEvents off while they work.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenReportInventoryList : BusinessListBase<ReportInventoryList, ReportInventory>
	{
		/// <summary>
		/// Matches by reference, not Equals, and returns a 1-based position: the third item gives
		/// 3. An item not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(ReportInventory item)
		{
			for (int i = 0; i < Count; i++)
			{
				if (ReferenceEquals(item, this[i]))
				{
					return i + 1;
				}
			}

			return null;
		}

		public virtual void AddNewReportInventory()
		{
			ReportInventory newReportInventory = ReportInventory.NewReportInventory();
			Add(newReportInventory);
			// Defaults are applied after Add, so the item is already a member of the list when
			// DoSetDefaultValues runs; AddNew and AddNewCore use the same order.
			newReportInventory.DoSetDefaultValues();
		}

		/// <summary>
		/// Hides the base AddNew so callers get the typed item back.
		/// </summary>
		public new ReportInventory AddNew()
		{
			ReportInventory newReportInventory = ReportInventory.NewReportInventory();
			Add(newReportInventory);
			newReportInventory.DoSetDefaultValues();
			return newReportInventory;
		}

		protected override object AddNewCore()
		{
			ReportInventory newReportInventory = ReportInventory.NewReportInventory();
			Add(newReportInventory);
			newReportInventory.DoSetDefaultValues();
			return newReportInventory;
		}

		protected GenReportInventoryList()
		{
			// MarkAsChild means the list is saved through a parent object, not on its own.
			AllowNew = true;
			MarkAsChild();
		}

		public virtual void CloneFrom(ReportInventoryList source)
		{
			RaiseListChangedEvents = false;
			// A snapshot is needed because removing items while enumerating the live list would
			// break the enumerator.
			List<ReportInventory> originalContent = new List<ReportInventory>(this);
			foreach (ReportInventory item in originalContent)
			{
				Remove(item);
			}
			foreach (ReportInventory item in source)
			{
				// Each source item is copied into a fresh ReportInventory, so the two lists share
				// no item references.
				ReportInventory newItem = ReportInventory.NewReportInventory();
				newItem.CloneFrom(item);
				Add(newItem);
			}
			RaiseListChangedEvents = true;
		}

		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal int? CategoryId;
			internal byte[] ProdId;
			internal string ProductCustom1;
			internal string ProductCustom2;
			internal string ProductCustom3;
			internal string ProductCustom4;
			internal string ProductCustom5;
			internal string ProductCustom6;
			internal string ProductCustom7;
			internal string ProductCustom8;
			internal string ProductCustom9;
			internal string ProductCustom10;
			internal int? LocationId;
			internal string Sublocation;
			internal int? OptionPricingSchemeId;

			/// <summary>
			/// Stays null until DataPortal_ExecuteBody has run.
			/// </summary>
			internal ReportInventoryList list;

			public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, int? OptionPricingSchemeId)
			{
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
				this.LocationId = LocationId;
				this.Sublocation = Sublocation;
				this.OptionPricingSchemeId = OptionPricingSchemeId;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (var managers = BulkConnection.GetManager())
				{
					var connection = managers.Connection;

					using (var cm = connection.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_Inventory";

						AddParameters(cm);

						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							list = ReportInventoryList.GetReportInventoryList(dr);
						}

						// SqlCommand output parameters are filled only after the reader is closed,
						// which is why this runs after the reader's using block.
						ExtractOutputParameters(cm);
					}
				}
			}

			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
				// Names must match the parameters of _RPT2_Inventory. A null field leaves the
				// value null, which SqlClient treats as not supplied, so the procedure's own
				// default, if any, applies.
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
				cm.Parameters.AddWithValue("@LocationId", this.LocationId);
				cm.Parameters.AddWithValue("@Sublocation", this.Sublocation);
				cm.Parameters.AddWithValue("@OptionPricingSchemeId", this.OptionPricingSchemeId);

			}
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}

		}

		internal virtual void Fetch(NullableDataReader dr)
		{
			// Clear first, so a second Fetch replaces rather than appends; one item is added per
			// reader row.
			RaiseListChangedEvents = false;
			Clear();
			while (dr.Read())
			{
				Add(ReportInventory.GetReportInventory(dr));
			}
			RaiseListChangedEvents = true;
		}

		public virtual List<ReportInventory> ExportToList()
		{
			List<ReportInventory> results = new List<ReportInventory>();
			// A new list of the same references: later adds or removes here don't change it, but
			// the items are shared.
			foreach (ReportInventory item in this)
			{
				results.Add(item);
			}
			return results;
		}
	}
}

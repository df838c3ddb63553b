/*
 * A CSLA child collection of ReportPOStatus items. It can add a new item (create it, add it, then
 * apply defaults), replace its whole contents with copies of another list, load itself from a data
 * reader, or copy its items into a plain List. The nested command is the route by which report
 * data arrives. It passes its 21 filter values as parameters to the stored procedure
 * "_RPT2_POStatus", hands the result reader to ReportPOStatusList.GetReportPOStatusList, and keeps
 * the resulting list in its list field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportPOStatusList.<br/>
	/// </summary>
	[Serializable]
	public class GenReportPOStatusList : BusinessListBase<ReportPOStatusList, ReportPOStatus>
	{
		#region Collection Business Methods

		/// <summary>
		/// Determines whether a specific element is in the collection.
		/// </summary>
		/// <returns>
		/// The line number of the item if found in the list; otherwise, returns null.
		/// </returns>
		public virtual int? GetLineNumber(ReportPOStatus item)
		{
			// The result is one-based: a match at index 0 gives 1, and one at index 2 gives 3. An
			// empty list, or an item that no entry matches by ==, gives null.
			int index;
			for (index = 0; index < this.Count; index++)
			{
				if (item == this[index])
				{
					return index + 1;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a new element to the collection.
		/// </summary>
		public virtual void AddNewReportPOStatus()
		{
			// Defaults are applied only after the item has been added, so by the time
			// DoSetDefaultValues runs the item already belongs to this collection.
			ReportPOStatus item = ReportPOStatus.NewReportPOStatus();
			this.Add(item);
			item.DoSetDefaultValues();
		}

        /// <summary>
		/// Adds a new element to the collection.
		/// </summary>
		public new ReportPOStatus AddNew()
        {
            // Hides the base AddNew to return the typed item, and repeats the same create, add and
            // default steps. A call made through a base-typed reference runs the base AddNew
            // instead.
            var item = ReportPOStatus.NewReportPOStatus();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Adds a new object to the collection.
        /// </summary>
        /// <returns>The new object.</returns>
        protected override object AddNewCore()
        {
            // Base add-new override. It uses the same create, add and default sequence and returns
            // the item typed as object.
            ReportPOStatus item = ReportPOStatus.NewReportPOStatus();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

		#endregion

		#region Constructor

		/// <summary>
		/// Initionlizes a new instance of the <see cref="GenReportPOStatusList"/> class.
		/// </summary>
		protected GenReportPOStatusList()
        {
			// Use factory methods and do not use direct creation.
			AllowNew = true;
            // Marks the list as a CSLA child, so it is saved through its parent object rather than
            // on its own.
            MarkAsChild();
        }

		#endregion

		#region Data Access

		/// <summary>
        /// Clone object from given source
        /// </summary>
        /// <param name="source"></param>
        public virtual void CloneFrom(ReportPOStatusList source)
        {
            // Change notifications are turned off while items are bulk-replaced. ResetBindings
            // below then sends a single reset once the work is done.
            RaiseListChangedEvents = false;
            // Items are removed from a snapshot copy, because removing them while enumerating the
            // collection itself would fail.
            List<ReportPOStatus> remove = new List<ReportPOStatus>(this);
            foreach (ReportPOStatus item in remove)
            {
                Remove(item);
            }

            // A new ReportPOStatus is created for each source item, so the source's item objects
            // are not added here. An empty source leaves this list empty.
            foreach (ReportPOStatus sourceItem in source)
            {
                ReportPOStatus newItem = ReportPOStatus.NewReportPOStatus();
                newItem.CloneFrom(sourceItem);
                Add(newItem);
            }
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        /// <summary>
        /// Loads a GenReportPOStatusList collection from the given data reader.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            // Clearing first means a repeated load replaces the items instead of appending to
            // them. One item is added per row, and a reader with no rows leaves the list empty.
            // Unlike CloneFrom, this does not call ResetBindings afterwards.
            RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
                Add(ReportPOStatus.GetReportPOStatus(dr));
            }
            RaiseListChangedEvents = true;
        }

		/// <summary>
        /// Export this object to list of generic object.
        /// </summary>
        /// <returns></returns>
		public virtual List<ReportPOStatus> ExportToList()
        {
            // The returned list holds the same item references, but adding to it or removing from
            // it leaves this collection unchanged.
            var list = new List<ReportPOStatus>();
            foreach (var item in this)
            {
                list.Add(item);
            }
            return list;
        }

		/// <summary>
		/// Retrieve list from stored procedure.
		/// </summary>
		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			/// <summary>
			/// These filter values are set once by the constructor and then read by AddParameters
			/// when the command runs.
			/// </summary>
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
			internal byte[] PoStatus;
			internal SmartDate? PoDateFrom;
			internal SmartDate? PoDateTo;
			internal string PoCustom1;
			internal string PoCustom2;
			internal string PoCustom3;
			internal int? PoLocationId;
			internal int? PoVendorId;
			internal int? PoCurrencyId;

			/// <summary>
			/// Stays null until DataPortal_ExecuteBody has run, then holds the report rows.
			/// </summary>
			internal ReportPOStatusList list;

			public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoCurrencyId)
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
				this.PoStatus = PoStatus;
				this.PoDateFrom = PoDateFrom;
				this.PoDateTo = PoDateTo;
				this.PoCustom1 = PoCustom1;
				this.PoCustom2 = PoCustom2;
				this.PoCustom3 = PoCustom3;
				this.PoLocationId = PoLocationId;
				this.PoVendorId = PoVendorId;
				this.PoCurrencyId = PoCurrencyId;
			}

			protected override void DataPortal_ExecuteBody()
			{
				// The using blocks dispose the connection manager, the command and the reader even
				// if execution throws.
				using (var mgr = BulkConnection.GetManager())
				{
					var cn = mgr.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_POStatus";
						AddParameters(cm);
						// The reader is disposed before ExtractOutputParameters runs. SqlClient
						// fills output parameters only after the reader has been closed.
						using(var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							list = ReportPOStatusList.GetReportPOStatusList(dr);
						}
						this.ExtractOutputParameters(cm);
					}
				}
			}
			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
				// Parameter names must match those declared by the stored procedure.
				cm.Parameters.AddWithValue("@CategoryId", CategoryId);
				cm.Parameters.AddWithValue("@ProdId", ProdId);
				cm.Parameters.AddWithValue("@ProductCustom1", ProductCustom1);
				cm.Parameters.AddWithValue("@ProductCustom2", ProductCustom2);
				cm.Parameters.AddWithValue("@ProductCustom3", ProductCustom3);
				cm.Parameters.AddWithValue("@ProductCustom4", ProductCustom4);
				cm.Parameters.AddWithValue("@ProductCustom5", ProductCustom5);
				cm.Parameters.AddWithValue("@ProductCustom6", ProductCustom6);
				cm.Parameters.AddWithValue("@ProductCustom7", ProductCustom7);
				cm.Parameters.AddWithValue("@ProductCustom8", ProductCustom8);
				cm.Parameters.AddWithValue("@ProductCustom9", ProductCustom9);
				cm.Parameters.AddWithValue("@ProductCustom10", ProductCustom10);
				cm.Parameters.AddWithValue("@PoStatus", PoStatus);
				// A missing date is passed as null. A present SmartDate passes its DBValue, which
				// CSLA gives as DBNull.Value when the date is empty.
				cm.Parameters.AddWithValue("@PoDateFrom", PoDateFrom.HasValue ? PoDateFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@PoDateTo", PoDateTo.HasValue ? PoDateTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@PoCustom1", PoCustom1);
				cm.Parameters.AddWithValue("@PoCustom2", PoCustom2);
				cm.Parameters.AddWithValue("@PoCustom3", PoCustom3);
				cm.Parameters.AddWithValue("@PoLocationId", PoLocationId);
				cm.Parameters.AddWithValue("@PoVendorId", PoVendorId);
				cm.Parameters.AddWithValue("@PoCurrencyId", PoCurrencyId);
			}

			/// <summary>
			/// An empty hook that derived commands can override to read output parameters once the
			/// reader has been closed.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}
		}
		#endregion
	}
}

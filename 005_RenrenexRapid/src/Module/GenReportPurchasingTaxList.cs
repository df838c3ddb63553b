/*
 * Holds the rows of a purchasing tax report as a list of ReportPurchasingTax items, filled by
 * running the "_RPT2_PurchasingTax" stored procedure. The nested command stores the filter values,
 * opens a connection from BulkConnection, passes every filter as a parameter and turns the result
 * rows into a ReportPurchasingTaxList through its GetReportPurchasingTaxList factory. Fetch reads
 * the rows one item per row with change events turned off. The three add-new paths share one
 * order: create the item, add it, then apply its defaults.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using Renrenex.Rapid.Base;
    using Csla;
    using System.Data.SqlClient;

    [Serializable]
    public class GenReportPurchasingTaxList : BusinessListBase<ReportPurchasingTaxList, ReportPurchasingTax>
    {
        #region Generated Code
        
        /// <summary>
        /// Walks the list comparing with == and returns a one-based position, so the item at index
        /// 2 gives 3; an empty list or an item not found gives null.
        /// </summary>
        public virtual int? GetLineNumber(ReportPurchasingTax item)
        {
            for (int i = 0; i < base.Count; i++)
            {
                if (item == base[i]) return i + 1;
            }

            return null;
        }

        /// <summary>
        /// Same steps as AddNew but without returning the item, for callers that only need a new
        /// row appended.
        /// </summary>
        public virtual void AddNewReportPurchasingTax()
        {
            ReportPurchasingTax item = ReportPurchasingTax.NewReportPurchasingTax();
            this.Add(item);
            // Defaults are applied only after the item is in the list, so default logic runs on an
            // item that already belongs to this collection.
            item.DoSetDefaultValues();
        }

		/// <summary>
		/// Hides the base AddNew with new, so it only runs when called through this type; calls
		/// made through a base reference reach AddNewCore below, which repeats the same three
		/// steps.
		/// </summary>
		public new ReportPurchasingTax AddNew()
		{
			ReportPurchasingTax item = ReportPurchasingTax.NewReportPurchasingTax();
			this.Add(item);
			item.DoSetDefaultValues();

            return item;
		}
		
        /// <summary>
        /// Binding infrastructure calls this when a grid or binding source asks for a new row; the
        /// returned object is the added item.
        /// </summary>
        protected override object AddNewCore()
        {
            ReportPurchasingTax item = ReportPurchasingTax.NewReportPurchasingTax();
            this.Add(item);
            item.DoSetDefaultValues();

            return item;
        }
        
        #endregion

        #region Constructors

        protected GenReportPurchasingTaxList()
        {
            // Use factory methods and do not use direct creation.
            AllowNew = true;
            // Marks the list as a CSLA child, so it is meant to be loaded and saved as part of a
            // parent object rather than on its own.
            this.MarkAsChild();
        }

		/// <summary>
		/// Replaces the contents with fresh items, each copied from the matching item of source
		/// through ReportPurchasingTax.CloneFrom, keeping source order; source items themselves are
		/// never added.
		/// </summary>
		public virtual void CloneFrom(ReportPurchasingTaxList source)
        {
            // Suppresses a ListChanged event for every removal and addition while the list is
            // rebuilt, then turns events back on at the end.
            this.RaiseListChangedEvents = false;

            // Removals go through a snapshot copy because removing from the list while enumerating
            // it would invalidate the enumerator.
            System.Collections.Generic.List<ReportPurchasingTax> toRemove = new System.Collections.Generic.List<ReportPurchasingTax>(this);
            foreach (ReportPurchasingTax item in toRemove)
            {
                this.Remove(item);
            }

            foreach (ReportPurchasingTax child in source)
            {
                ReportPurchasingTax newChild = ReportPurchasingTax.NewReportPurchasingTax();
                newChild.CloneFrom(child);
                this.Add(newChild);
            }

            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Empties the list, then adds one item per remaining reader row, built by
        /// ReportPurchasingTax.GetReportPurchasingTax; a reader with no rows leaves the list empty.
        /// </summary>
        virtual internal void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                this.Add(ReportPurchasingTax.GetReportPurchasingTax(dr));
            }
            this.RaiseListChangedEvents = true;
        }
        #endregion Constructors

        /// <summary>
        /// Returns a new List holding the same item references in the same order: edits to an item
        /// show in both, but adding to or removing from the returned list does not change this one.
        /// </summary>
        public virtual System.Collections.Generic.List<ReportPurchasingTax> ExportToList()
        {
            System.Collections.Generic.List<ReportPurchasingTax> list = new System.Collections.Generic.List<ReportPurchasingTax>();
            foreach (ReportPurchasingTax item in this)
            {
                list.Add(item);
            }

            return list;
        }

        #region "Stored procedure commands"
        /// <summary>
        /// Carries the report filters into the data portal, runs the stored procedure and leaves
        /// the loaded rows in list for the caller to read after execution.
        /// </summary>
        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            #region State

            /// <summary>
            /// Passed to the procedure unchanged as a binary parameter.
            /// </summary>
            internal byte[] PoStatus;
            internal SmartDate? PoDateFrom;
            internal SmartDate? PoDateTo;
            internal SmartDate? PoDatePaidFrom;
            internal SmartDate? PoDatePaidTo;
            internal string PoCustom1;
            internal string PoCustom2;
            internal string PoCustom3;
            internal int? PoLocationId;
            internal int? PoVendorId;
            internal int? PoPaymentTermsId;
            internal int? PoOrderTaxCodeId;
            internal int? PoCurrencyId;
            internal string VendorCustom1;
            internal string VendorCustom2;
            internal string VendorCustom3;
            internal string VendorCustom4;
            internal string VendorCustom5;
            internal string VendorCustom6;
            internal string VendorCustom7;
            internal string VendorCustom8;
            internal string VendorCustom9;
            internal string VendorCustom10;
            /// <summary>
            /// Null until DataPortal_ExecuteBody has run; afterwards it holds the list built from
            /// the result set.
            /// </summary>
            internal ReportPurchasingTaxList list;
            #endregion

            #region Constructor
            /// <summary>
            /// Copies each argument into the field of the same name; no value is checked or
            /// converted here.
            /// </summary>
            public GenGetFromStoredProcedureCommand(byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, SmartDate? PoDatePaidFrom, SmartDate? PoDatePaidTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoOrderTaxCodeId, int? PoCurrencyId, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10)
            {
                this.PoStatus = PoStatus;
                this.PoDateFrom = PoDateFrom;
                this.PoDateTo = PoDateTo;
                this.PoDatePaidFrom = PoDatePaidFrom;
                this.PoDatePaidTo = PoDatePaidTo;
                this.PoCustom1 = PoCustom1;
                this.PoCustom2 = PoCustom2;
                this.PoCustom3 = PoCustom3;
                this.PoLocationId = PoLocationId;
                this.PoVendorId = PoVendorId;
                this.PoPaymentTermsId = PoPaymentTermsId;
                this.PoOrderTaxCodeId = PoOrderTaxCodeId;
                this.PoCurrencyId = PoCurrencyId;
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

            #endregion Constructor
                

            protected override void DataPortal_ExecuteBody()
            {
                // The connection manager and command are disposed by the using blocks even if the
                // procedure or the reading fails.
                using (ConnectionManager cm = BulkConnection.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand command = cn.CreateCommand())
                    {
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "_RPT2_PurchasingTax";
                        
                        // Parameters are added through a virtual method, so a subclass can change
                        // or extend them before the command runs.
                        AddParameters(command);

                        // The whole result set is read into list inside this block, and the reader
                        // is disposed before ExtractOutputParameters runs.
                        using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
                        {
                            list = ReportPurchasingTaxList.GetReportPurchasingTaxList(dr);
                        }

                        // Output parameter values from SQL Server only become available after the
                        // reader is closed, which is why this call comes after the reader block.
                        ExtractOutputParameters(command);
                    }
                }
            }

            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@PoStatus", this.PoStatus);
                // A null SmartDate is passed as a plain null, while a present one sends its
                // DBValue, which CSLA gives as DBNull.Value for an empty date and as the date
                // otherwise.
                cm.Parameters.AddWithValue("@PoDateFrom", (PoDateFrom == null) ? (object) PoDateFrom : PoDateFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@PoDateTo", (PoDateTo == null) ? (object) PoDateTo : PoDateTo.Value.DBValue);
                cm.Parameters.AddWithValue("@PoDatePaidFrom", (PoDatePaidFrom == null) ? (object)PoDatePaidFrom : PoDatePaidFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@PoDatePaidTo", (PoDatePaidTo == null) ? (object)PoDatePaidTo : PoDatePaidTo.Value.DBValue);
                cm.Parameters.AddWithValue("@PoCustom1", this.PoCustom1);
                cm.Parameters.AddWithValue("@PoCustom2", this.PoCustom2);
                cm.Parameters.AddWithValue("@PoCustom3", this.PoCustom3);
                cm.Parameters.AddWithValue("@PoLocationId", this.PoLocationId);
                cm.Parameters.AddWithValue("@PoVendorId", this.PoVendorId);
                cm.Parameters.AddWithValue("@PoPaymentTermsId", this.PoPaymentTermsId);
                cm.Parameters.AddWithValue("@PoOrderTaxCodeId", this.PoOrderTaxCodeId);
                cm.Parameters.AddWithValue("@PoCurrencyId", this.PoCurrencyId);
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

            }

            /// <summary>
            /// Empty hook called after the reader is closed; a subclass can override it to read
            /// output parameter values from cm.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }
        }
        #endregion
    }
}

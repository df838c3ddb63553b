/*
 * A child collection of ReportPOSummary items with a nested command that fills such a collection
 * from a stored procedure. The list can add new items with defaults, rebuild itself as a copy of
 * another list, load rows from a NullableDataReader and hand out its items in a plain List. The
 * command takes all its filter values in its constructor. When executed, it binds each value as a
 * parameter of "_RPT2_POSummary" and builds a ReportPOSummaryList from the result rows. That list
 * is stored in its list field for the caller to read. Bulk loads and copies switch off
 * list-changed events until they finish.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportPOSummaryList : BusinessListBase<ReportPOSummaryList, ReportPOSummary>
    {
        /// <summary>
        /// Compares each element with the argument using == and returns a one-based position, so a
        /// match at index 2 gives 3. It returns null when nothing matches, including on an empty
        /// list.
        /// </summary>
        public virtual int? GetLineNumber(ReportPOSummary item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                    return i + 1;
            }
            return null;
        }

        /// <summary>
        /// The new item is added to the list before DoSetDefaultValues runs, so the defaults are
        /// set on an item that already belongs to this collection.
        /// </summary>
        public virtual void AddNewReportPOSummary()
        {
            ReportPOSummary item = ReportPOSummary.NewReportPOSummary();
            Add(item);
            item.DoSetDefaultValues();
        }

        // Recommended because it provides a typed result.
        public ReportPOSummary AddNew()
        {
            ReportPOSummary item = ReportPOSummary.NewReportPOSummary();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Runs the same create, add and set-defaults steps as AddNew, but returns the item as
        /// Object for the base list's untyped add-new path.
        /// </summary>
        protected override Object AddNewCore()
        {
            ReportPOSummary item = ReportPOSummary.NewReportPOSummary();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// AllowNew lets bound controls add rows. MarkAsChild makes the list a CSLA child object,
        /// which is saved through its parent rather than on its own.
        /// </summary>
        protected GenReportPOSummaryList() : base()
        {
            AllowNew = true;
            MarkAsChild();
        }

        public virtual void CloneFrom(ReportPOSummaryList source)
        {
            RaiseListChangedEvents = false;
            // Removing is done from a snapshot copy because removing items while enumerating the
            // live list would break the enumeration.
            List<ReportPOSummary> existing = new List<ReportPOSummary>(this);
            foreach (ReportPOSummary old in existing)
            {
                Remove(old);
            }
            // Each source item is copied into a freshly created ReportPOSummary, so this list ends
            // up holding new objects rather than the source's instances.
            foreach (ReportPOSummary original in source)
            {
                ReportPOSummary item = ReportPOSummary.NewReportPOSummary();
                item.CloneFrom(original);
                base.Add(item);
            }
            RaiseListChangedEvents = true;
        }

        internal virtual void Fetch(NullableDataReader dr)
        {
            // The list is cleared first, and then each reader row becomes one item through
            // GetReportPOSummary. A reader with no rows leaves the list empty.
            RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
                Add(ReportPOSummary.GetReportPOSummary(dr));
            }
            RaiseListChangedEvents = true;
        }

        public virtual List<ReportPOSummary> ExportToList()
        {
            // The returned List is a new container holding the same item references. Adding to it
            // or removing from it leaves this collection unchanged, but edits to the items are
            // seen in both.
            List<ReportPOSummary> result = new List<ReportPOSummary>();
            foreach (ReportPOSummary item in this)
            {
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Holds the report filters as fields, and after execution holds the resulting list in its
        /// list field.
        /// </summary>
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            // Data
            internal byte[] PoStatus;
            internal SmartDate? PoDateFrom;
            internal SmartDate? PoDateTo;
            internal string PoCustom1;
            internal string PoCustom2;
            internal string PoCustom3;
            internal int? PoLocationId;
            internal int? PoVendorId;
            internal int? PoPaymentTermsId;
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
            
            // MetaData
            internal ReportPOSummaryList list; // method output

            /// <summary>
            /// Each argument is stored unchanged. Nullable filters may be null and are passed on as
            /// such.
            /// </summary>
            public GenGetFromStoredProcedureCommand(byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoCurrencyId, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10)
            {
                this.PoStatus = PoStatus;
                this.PoDateFrom = PoDateFrom;
                this.PoDateTo = PoDateTo;
                this.PoCustom1 = PoCustom1;
                this.PoCustom2 = PoCustom2;
                this.PoCustom3 = PoCustom3;
                this.PoLocationId = PoLocationId;
                this.PoVendorId = PoVendorId;
                this.PoPaymentTermsId = PoPaymentTermsId;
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

            protected override void DataPortal_ExecuteBody()
            {
                // The connection comes from BulkConnection's manager and is disposed together with
                // the command when the block ends.
                using (ConnectionManager cn = BulkConnection.GetManager())
                {
                    using (var cm = cn.Connection.CreateCommand())
                    {
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        cm.CommandText = "_RPT2_POSummary";
                        AddParameters(cm);
                        // The reader is disposed before ExtractOutputParameters runs, because
                        // ADO.NET only fills SqlClient output parameters after the reader is
                        // closed.
                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = ReportPOSummaryList.GetReportPOSummaryList(dr);
                        }
                        ExtractOutputParameters(cm);
                    }
                }
            }

            protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@PoStatus", (object)PoStatus);
                // A missing date is boxed as a null reference. A present SmartDate is sent as its
                // DBValue instead of the SmartDate itself.
                cm.Parameters.AddWithValue("@PoDateFrom", (object)(!PoDateFrom.HasValue ? PoDateFrom : PoDateFrom.Value.DBValue));
                cm.Parameters.AddWithValue("@PoDateTo", (object)(!PoDateTo.HasValue ? PoDateTo : PoDateTo.Value.DBValue));
                cm.Parameters.AddWithValue("@PoCustom1", (object)PoCustom1);
                cm.Parameters.AddWithValue("@PoCustom2", (object)PoCustom2);
                cm.Parameters.AddWithValue("@PoCustom3", (object)PoCustom3);
                cm.Parameters.AddWithValue("@PoLocationId", (object)PoLocationId);
                cm.Parameters.AddWithValue("@PoVendorId", (object)PoVendorId);
                cm.Parameters.AddWithValue("@PoPaymentTermsId", (object)PoPaymentTermsId);
                cm.Parameters.AddWithValue("@PoCurrencyId", (object)PoCurrencyId);
                cm.Parameters.AddWithValue("@VendorCustom1", (object)VendorCustom1);
                cm.Parameters.AddWithValue("@VendorCustom2", (object)VendorCustom2);
                cm.Parameters.AddWithValue("@VendorCustom3", (object)VendorCustom3);
                cm.Parameters.AddWithValue("@VendorCustom4", (object)VendorCustom4);
                cm.Parameters.AddWithValue("@VendorCustom5", (object)VendorCustom5);
                cm.Parameters.AddWithValue("@VendorCustom6", (object)VendorCustom6);
                cm.Parameters.AddWithValue("@VendorCustom7", (object)VendorCustom7);
                cm.Parameters.AddWithValue("@VendorCustom8", (object)VendorCustom8);
                cm.Parameters.AddWithValue("@VendorCustom9", (object)VendorCustom9);
                cm.Parameters.AddWithValue("@VendorCustom10", (object)VendorCustom10);
            }

            /// <summary>
            /// An empty virtual hook that is called once the reader is closed, where a subclass can
            /// read output parameter values from cm.
            /// </summary>
            public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
            {
            }
        }
    }

}

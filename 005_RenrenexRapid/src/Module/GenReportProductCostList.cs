/*
 * Holds a child list of ReportProductCost items and offers ways to add defaulted items, find an
 * item's position, copy another list, export items and load rows from a data reader. A nested
 * command runs the "_RPT2_ProductCost" stored procedure. Its constructor stores the filter values,
 * and DataPortal_ExecuteBody opens a connection through BulkConnection and binds every field with
 * AddParameters. It then passes the resulting reader to
 * ReportProductCostList.GetReportProductCostList, keeping the result in the command's list field.
 * Output parameters are read only after that reader is disposed.
 */
using System;
using Csla;
using Csla.Data;
using System.Collections.Generic;
using System.Reflection;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportProductCostList : Csla.BusinessListBase<ReportProductCostList, ReportProductCost>
    {
        #region  Business Methods

        /// <summary>
        /// Walks the entries in order and returns the one-based position of the first entry that ==
        /// matches the item; for example, a match at index 2 returns 3. Returns null when nothing
        /// matches, including on an empty list.
        /// </summary>
        public virtual int? GetLineNumber(ReportProductCost item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                {
                    return i + 1;
                }
            }
            return null;
        }

        
        public virtual void AddNewReportProductCost()
        {
            // The item is added before defaults are set, so any list-changed notification from Add
            // sees it without those defaults. Unlike AddNew, the new item is not returned.
            ReportProductCost item = ReportProductCost.NewReportProductCost();
            Add(item);
        
            item.DoSetDefaultValues();

        }

        /// <summary>
        /// Same create, add, then default sequence as AddNewReportProductCost, but hands the new
        /// item back to the caller.
        /// </summary>
        public ReportProductCost AddNew()
        {
            ReportProductCost item = ReportProductCost.NewReportProductCost();

            Add(item);
        
            item.DoSetDefaultValues();
        
            return item;
        }

        /// <summary>
        /// Override used by the binding list's own new-row path. It repeats the create, add, then
        /// default order, so rows added through data binding match rows added in code.
        /// </summary>
        protected override object AddNewCore()
        {
            ReportProductCost item = ReportProductCost.NewReportProductCost();
            
            Add(item);
        
            item.DoSetDefaultValues();
        
            return item;
        }

        #endregion Business Methods

        #region  Constructors

        protected GenReportProductCostList()
        {
            // AllowNew lets bound controls add rows. MarkAsChild makes the list save as part of a
            // parent object rather than on its own.
            AllowNew = true;
            MarkAsChild();
        }

        #endregion Constructors


        public virtual void CloneFrom(ReportProductCostList source)
        {
            RaiseListChangedEvents = false;
            // Removes through a snapshot copy because removing from this list while enumerating it
            // would invalidate the enumerator.
            List<ReportProductCost> tmp = new List<ReportProductCost>(this);
            foreach (ReportProductCost v in tmp)
            {
                  Remove(v);
            }
            foreach (ReportProductCost sItem in source)
            {
                // Each source item is copied into a fresh object, so this list ends up with its
                // own items rather than references shared with the source.
                ReportProductCost nItem = ReportProductCost.NewReportProductCost();
                nItem.CloneFrom(sItem);
                Add(nItem);
            }
            // Events stay off during the bulk change, and ResetBindings then sends one refresh to
            // bound controls instead of one per removal and addition.
            RaiseListChangedEvents = true;
            ResetBindings();
        }




        #region  Data Access

        /// <summary>
        /// Populate Business Objects
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            // Clear makes a repeated fetch replace the contents rather than append. Each remaining
            // reader row becomes one item, with change events off while loading.
            RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
                Add(ReportProductCost.GetReportProductCost(dr));
            RaiseListChangedEvents = true;
        }

        #endregion Data Access

        /// <summary>
        /// Returns a new list of the same item references. Adding to or removing from the result
        /// leaves this list unchanged, but edits to the items are seen by both.
        /// </summary>
        public virtual List<ReportProductCost> ExportToList()
        {
            List<ReportProductCost> Result = new List<ReportProductCost>();

            foreach (ReportProductCost Rec in this)
                Result.Add(Rec);
            return Result;
        }

        #region  Stored Procedures

        /// <summary>
        /// Command object that carries the report filters to the data portal and brings the loaded
        /// list back in its list field.
        /// </summary>
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase
        {
            #region Fields
            internal int? CategoryId;
            /// <summary>
            /// Passed to the procedure as a raw byte array, with no conversion here.
            /// </summary>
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
            internal int? PoOrderTaxCodeId;
            internal int? PoCurrencyId;
            /// <summary>
            /// Empty until DataPortal_ExecuteBody runs; afterwards it holds the list built from the
            /// procedure's result rows.
            /// </summary>
            internal ReportProductCostList list;
            #endregion

            #region  Construtor
            public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoOrderTaxCodeId, int? PoCurrencyId)
            {
                
                this.CategoryId=CategoryId;
                this.ProdId=ProdId;
                this.ProductCustom1=ProductCustom1;
                this.ProductCustom2=ProductCustom2;
                this.ProductCustom3=ProductCustom3;
                this.ProductCustom4=ProductCustom4;
                this.ProductCustom5=ProductCustom5;
                this.ProductCustom6=ProductCustom6;
                this.ProductCustom7=ProductCustom7;
                this.ProductCustom8=ProductCustom8;
                this.ProductCustom9=ProductCustom9;
                this.ProductCustom10=ProductCustom10;
                this.PoStatus=PoStatus;
                this.PoDateFrom=PoDateFrom;
                this.PoDateTo=PoDateTo;
                this.PoCustom1=PoCustom1;
                this.PoCustom2=PoCustom2;
                this.PoCustom3=PoCustom3;
                this.PoLocationId=PoLocationId;
                this.PoVendorId=PoVendorId;
                this.PoOrderTaxCodeId=PoOrderTaxCodeId;
                this.PoCurrencyId=PoCurrencyId;
            }
            #endregion

            #region  Methods

            protected override void DataPortal_ExecuteBody()
            {
                // The using blocks dispose the command and then the connection manager, even if
                // the procedure or list loading throws.
                using (ConnectionManager cm = BulkConnection.GetManager())
                {
                    System.Data.SqlClient.SqlConnection cn = cm.Connection;
                    using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "_RPT2_ProductCost";
                        AddParameters(cmd);
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            // The reader is disposed before ExtractOutputParameters runs, because
                            // SqlClient fills output parameter values only once the reader is
                            // closed.
                            list = ReportProductCostList.GetReportProductCostList(dr);
                        }
                        ExtractOutputParameters(cmd);
                    }
                }
            }

            protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
            {
                // Parameter names must match the procedure's declared names; AddWithValue infers
                // each SQL type from the boxed value.
                cm.Parameters.AddWithValue("@CategoryId", (object)CategoryId);
                cm.Parameters.AddWithValue("@ProdId", (object)ProdId);
                cm.Parameters.AddWithValue("@ProductCustom1", (object)ProductCustom1);
                cm.Parameters.AddWithValue("@ProductCustom2", (object)ProductCustom2);
                cm.Parameters.AddWithValue("@ProductCustom3", (object)ProductCustom3);
                cm.Parameters.AddWithValue("@ProductCustom4", (object)ProductCustom4);
                cm.Parameters.AddWithValue("@ProductCustom5", (object)ProductCustom5);
                cm.Parameters.AddWithValue("@ProductCustom6", (object)ProductCustom6);
                cm.Parameters.AddWithValue("@ProductCustom7", (object)ProductCustom7);
                cm.Parameters.AddWithValue("@ProductCustom8", (object)ProductCustom8);
                cm.Parameters.AddWithValue("@ProductCustom9", (object)ProductCustom9);
                cm.Parameters.AddWithValue("@ProductCustom10", (object)ProductCustom10);
                cm.Parameters.AddWithValue("@PoStatus", (object)PoStatus);
                // A null SmartDate is passed through as null. Otherwise its DBValue is sent
                // instead of the SmartDate itself, so an empty date can reach the database as a
                // database null.
                cm.Parameters.AddWithValue("@PoDateFrom", PoDateFrom == null ? (object)PoDateFrom : (object)PoDateFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@PoDateTo", PoDateTo == null ? (object)PoDateTo : (object)PoDateTo.Value.DBValue);
                cm.Parameters.AddWithValue("@PoCustom1", (object)PoCustom1);
                cm.Parameters.AddWithValue("@PoCustom2", (object)PoCustom2);
                cm.Parameters.AddWithValue("@PoCustom3", (object)PoCustom3);
                cm.Parameters.AddWithValue("@PoLocationId", (object)PoLocationId);
                cm.Parameters.AddWithValue("@PoVendorId", (object)PoVendorId);
                cm.Parameters.AddWithValue("@PoOrderTaxCodeId", (object)PoOrderTaxCodeId);
                cm.Parameters.AddWithValue("@PoCurrencyId", (object)PoCurrencyId);
            }

            /// <summary>
            /// Empty hook that subclasses can override to read output parameters; it is called
            /// after the reader has been closed.
            /// </summary>
            public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
            {
            }
            #endregion
        }
        #endregion Stored Procedures
    }
}

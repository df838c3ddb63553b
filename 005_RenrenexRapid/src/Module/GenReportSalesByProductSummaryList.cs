/*
 * Holds the rows of a sales-by-product summary report as a CSLA child list and loads them from a
 * stored procedure. The nested command stores the report filters, runs the procedure on a bulk
 * connection and hands the open reader to the list's factory. Fetch turns each reader row into an
 * item through the item factory. The Add methods create an item, append it and only then apply its
 * defaults. CloneFrom swaps the list's contents for fresh copies of another list's items.
 */
using System;
using Csla;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportSalesByProductSummaryList : BusinessListBase<ReportSalesByProductSummaryList, ReportSalesByProductSummary>
    {
        #region Overrides

        /// <summary>
        /// Matches by object identity, not equality, and counts from one, so the third item gives
        /// 3; an equal but different object or an item not in the list gives null after a full
        /// linear scan.
        /// </summary>
        public virtual int? GetLineNumber(ReportSalesByProductSummary item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (ReferenceEquals(item, this[i]))
                {
                    return i + 1;
                }
            }
            return null;
        }

        #endregion

        #region Business Methods

        /// <summary>
        /// Same steps as AddNew and AddNewCore: the item is already in the list when
        /// DoSetDefaultValues runs.
        /// </summary>
        public virtual void AddNewReportSalesByProductSummary()
        {
            ReportSalesByProductSummary item = ReportSalesByProductSummary.NewReportSalesByProductSummary();
            this.Add(item);
            item.DoSetDefaultValues();
        }

        public ReportSalesByProductSummary AddNew()
        {
            ReportSalesByProductSummary item = ReportSalesByProductSummary.NewReportSalesByProductSummary();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// BindingList calls this when a bound grid or AddNew asks for a new row; it only gets that
        /// far because the constructor sets AllowNew to true.
        /// </summary>
        protected override  object AddNewCore()
        {
            ReportSalesByProductSummary item = ReportSalesByProductSummary.NewReportSalesByProductSummary();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Protected, so instances come from a derived type; MarkAsChild means the list is saved
        /// through its parent rather than on its own.
        /// </summary>
        protected GenReportSalesByProductSummaryList() 
        { 
            this.AllowNew = true;   
            this.MarkAsChild();
        }

        public virtual void CloneFrom(ReportSalesByProductSummaryList source)
        {
            this.RaiseListChangedEvents = false;
            // Removal works over a snapshot because removing items while enumerating the list
            // itself would throw.
            var existing = new System.Collections.Generic.List<ReportSalesByProductSummary>(this);
            foreach (ReportSalesByProductSummary old in existing)
            {
                this.Remove(old);
            }
            // Each source item is copied into a newly created item, so the two lists share no item
            // objects; if source is this same list, it is already empty here and the result is
            // empty.
            foreach (ReportSalesByProductSummary chi in source)
            {
                var item = ReportSalesByProductSummary.NewReportSalesByProductSummary();
                item.CloneFrom(chi);
                this.Add(item);
            }
            // Change events stay off during the bulk rebuild, and ResetBindings then tells bound
            // controls once that the whole list changed.
            this.RaiseListChangedEvents = true;
            this.ResetBindings();
        }
        #endregion

        #region Data Access
        /// <summary>
        /// Replaces the contents with one item per remaining reader row; with no rows the list ends
        /// empty; unlike CloneFrom it raises no reset after turning events back on.
        /// </summary>
        internal virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                this.Add(ReportSalesByProductSummary.GetReportSalesByProductSummary(dr));
            }
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// The returned list is new, but it holds the same item objects, so edits to an item show
        /// in both, while adding to or removing from the returned list leaves this one unchanged.
        /// </summary>
        public virtual System.Collections.Generic.List<ReportSalesByProductSummary> ExportToList()
        {
            var tmp = new System.Collections.Generic.List<ReportSalesByProductSummary>();
            foreach (ReportSalesByProductSummary chi in this)
                tmp.Add(chi);
            return tmp;
        }

        /// <summary>
        /// Carries the report filters to the data portal and brings the filled list back in its
        /// list field.
        /// </summary>
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase
        {
            /// <summary>
            /// Sent as it is, as a binary parameter, like PoStatus and ProdId.
            /// </summary>
            internal byte[] OrderStatus;
            internal System.Nullable<Csla.SmartDate>  CombinedDateFrom;
            internal System.Nullable<Csla.SmartDate>  CombinedDateTo;
            internal string SoCustom1;
            internal string SoCustom2;
            internal string SoCustom3;
            internal int? SoLocationId;
            internal byte[] PoStatus;
            internal string PoCustom1;
            internal string PoCustom2;
            internal string PoCustom3;
            internal int? PoLocationId;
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
            internal bool? UseCurrentCost;
            /// <summary>
            /// Null until DataPortal_ExecuteBody has run; afterwards holds the list built from the
            /// procedure's result rows.
            /// </summary>
            internal ReportSalesByProductSummaryList list;

            public GenGetFromStoredProcedureCommand(byte[] OrderStatus, Nullable<SmartDate>  CombinedDateFrom, Nullable<SmartDate>  CombinedDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, byte[] PoStatus, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, bool? UseCurrentCost)
            {
                this.OrderStatus = OrderStatus;
                this.CombinedDateFrom = CombinedDateFrom;
                this.CombinedDateTo = CombinedDateTo;
                this.SoCustom1 = SoCustom1;
                this.SoCustom2 = SoCustom2;
                this.SoCustom3 = SoCustom3;
                this.SoLocationId = SoLocationId;
                this.PoStatus = PoStatus;
                this.PoCustom1 = PoCustom1;
                this.PoCustom2 = PoCustom2;
                this.PoCustom3 = PoCustom3;
                this.PoLocationId = PoLocationId;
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
                this.UseCurrentCost = UseCurrentCost;
            }

            protected override void DataPortal_ExecuteBody()
            {

                // Disposing the manager at the end of the block releases its hold on the shared
                // connection.
                using (var _mgr = Renrenex.Rapid.Base.BulkConnection.GetManager())
                {
                    var _cn = _mgr.Connection;
                    using (var _cm = _cn.CreateCommand())
                    {
                        _cm.CommandType = System.Data.CommandType.StoredProcedure;
                        _cm.CommandText = "_RPT2_SalesByProductSummary";
                        AddParameters(_cm);
                        using (var _dr = new Renrenex.Rapid.Base.NullableDataReader(_cm.ExecuteReader()))
                        {
                            // The reader is disposed before ExtractOutputParameters runs, which
                            // matters because SQL Server output parameter values only become
                            // readable once the reader is closed.
                            list = ReportSalesByProductSummaryList.GetReportSalesByProductSummaryList(_dr);
                        }
                        ExtractOutputParameters(_cm);
                    }
                }
            }
            /// <summary>
            /// Parameter names must match the stored procedure's names; AddWithValue infers each
            /// SQL type from the .NET value.
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
            cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
            // A missing date becomes a null parameter value, and ADO.NET treats a null (not
            // DBNull) value as not supplied, so the procedure's default for that parameter
            // applies; a present date is passed through SmartDate.DBValue.
            cm.Parameters.AddWithValue("@CombinedDateFrom", CombinedDateFrom == null ? (object)null : CombinedDateFrom.Value.DBValue);
            cm.Parameters.AddWithValue("@CombinedDateTo", CombinedDateTo == null ? (object)null : CombinedDateTo.Value.DBValue);
            cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
            cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
            cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
            // A null int? boxes to null here, so like the dates an absent location id reaches the
            // procedure as not supplied.
            cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
            cm.Parameters.AddWithValue("@PoStatus", PoStatus);
            cm.Parameters.AddWithValue("@PoCustom1", PoCustom1);
            cm.Parameters.AddWithValue("@PoCustom2", PoCustom2);
            cm.Parameters.AddWithValue("@PoCustom3", PoCustom3);
            cm.Parameters.AddWithValue("@PoLocationId", PoLocationId);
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
            // Null UseCurrentCost is likewise left unsupplied instead of being sent as false.
            cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);
            }

            /// <summary>
            /// Empty hook that a derived command can override to read output parameters; it runs
            /// only after the reader has been closed.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }
        }

        #endregion
    }
}

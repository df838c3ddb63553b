/*
 * Holds the rows of the inventory-by-location report as a CSLA child business list and loads them
 * from the database. The nested command stores the filter values, runs a stored procedure over a
 * connection from BulkConnection's manager, and builds the list from the returned reader through
 * the factory on ReportInventoryByLocationList. Fetch refills the list from a reader, CloneFrom
 * replaces its contents with fresh copies, and ExportToList hands out a plain List that callers
 * can sort freely.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportInventoryByLocationList : BusinessListBase<ReportInventoryByLocationList, ReportInventoryByLocation>
    {
        /// <summary>
        /// Searches by reference identity rather than Equals and returns a 1-based position: the
        /// first item gives 1. An equal-valued but different object gives null.
        /// </summary>
        public virtual int? GetLineNumber(ReportInventoryByLocation item)
        {
            for (int i = 0; i < Count; i++)
            {
                if ((object)item == (object)this[i])
                {
                    return i + 1;
                }
            }
            return null;
        }

        /// <summary>
        /// The child is added before DoSetDefaultValues runs, so defaults are set while it is
        /// already in the list. AddNew and AddNewCore follow the same order and differ only in
        /// returning the child.
        /// </summary>
        public virtual void AddNewReportInventoryByLocation()
        {
            ReportInventoryByLocation child = ReportInventoryByLocation.NewReportInventoryByLocation();
            base.Add(child);
            child.DoSetDefaultValues();
        }

        public ReportInventoryByLocation AddNew()
        {
            ReportInventoryByLocation child = ReportInventoryByLocation.NewReportInventoryByLocation();
            base.Add(child);
            child.DoSetDefaultValues();
            return child;
        }

        /// <summary>
        /// Called when AddNew on the underlying binding list, for example from a bound grid, asks
        /// for a new row. It relies on AllowNew, which the constructor sets, and returns the new
        /// child as the bound object.
        /// </summary>
        protected override object AddNewCore()
        {
            ReportInventoryByLocation child = ReportInventoryByLocation.NewReportInventoryByLocation();
            base.Add(child);
            child.DoSetDefaultValues();
            return child;
        }

        /// <summary>
        /// Protected so instances come from the factory methods. MarkAsChild makes CSLA treat the
        /// list as owned by a parent object rather than saved on its own.
        /// </summary>
        protected GenReportInventoryByLocationList() 
        {
            // Use factory methods and do not use direct creation.
            AllowNew = true;
            MarkAsChild();
        }

        /// <summary>
        /// Removes the current items by iterating a snapshot copy, because removing while
        /// enumerating this list itself would fail. It then adds a fresh copy of each source item,
        /// made by the item's own CloneFrom. List-changed events stay off during the whole
        /// operation and are switched back on only at the end.
        /// </summary>
        public virtual void CloneFrom(ReportInventoryByLocationList source)
        {
            RaiseListChangedEvents = false;
            List<ReportInventoryByLocation> itemList = new List<ReportInventoryByLocation>(this);

            foreach (ReportInventoryByLocation item in itemList)
            {
                this.Remove(item);
            }

            foreach (ReportInventoryByLocation itemSource in source)
            {
                ReportInventoryByLocation item = ReportInventoryByLocation.NewReportInventoryByLocation();
                item.CloneFrom(itemSource);
                this.Add(item);
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Clears existing items first, so a second call does not duplicate rows. It then adds one
        /// item per reader row until Read returns false, so an empty result leaves an empty list.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
                Add(ReportInventoryByLocation.GetReportInventoryByLocation(dr));
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Returns a new List holding the same item references, so sorting it reorders only the
        /// copy and not this list.
        /// </summary>
        public virtual List<ReportInventoryByLocation> ExportToList()
        {
            List<ReportInventoryByLocation> list = new List<ReportInventoryByLocation>();

            foreach (ReportInventoryByLocation item in this)
            {
                list.Add(item);
            }

            return list;
        }


        /// <summary>
        /// Captures the filter values at construction. When run through the data portal, it fills
        /// list with the procedure's rows, which callers read afterwards.
        /// </summary>
        [Serializable()]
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
            internal bool? OptionIncludeZeroes;

            internal ReportInventoryByLocationList list;

            public GenGetFromStoredProcedureCommand(
                int? CategoryId,
                byte[] ProdId,
                string ProductCustom1,
                string ProductCustom2,
                string ProductCustom3,
                string ProductCustom4,
                string ProductCustom5,
                string ProductCustom6,
                string ProductCustom7,
                string ProductCustom8,
                string ProductCustom9,
                string ProductCustom10,
                int? LocationId,
                bool? OptionIncludeZeroes
                )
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
                this.OptionIncludeZeroes = OptionIncludeZeroes;
            }

            /// <summary>
            /// Both the command and the connection manager are disposed on exit. The reader is
            /// disposed before ExtractOutputParameters runs, which matters because SqlClient makes
            /// output parameter values available only once the reader is closed.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cnm = BulkConnection.GetManager())
                {
                    SqlConnection cn = cnm.Connection;
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        cm.CommandText = "_RPT2_InventoryByLocation";

                        // Add Input Parameters
                        AddParameters(cm);

                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = ReportInventoryByLocationList.GetReportInventoryByLocationList(dr);
                        }

                        // Extract Output Parameters
                       ExtractOutputParameters(cm);

                    } // cm
                } // cnm
            } // DataPortal_ExecuteBody

            /// <summary>
            /// Every filter is sent as an input parameter of the same name. A null C# value leaves
            /// the SqlParameter Value null, which SqlClient does not send, so the procedure's own
            /// default for that parameter applies. The method is virtual so subclasses can add
            /// parameters.
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@CategoryId", CategoryId).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProdId", ProdId).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom1", ProductCustom1).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom2", ProductCustom2).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom3", ProductCustom3).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom4", ProductCustom4).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom5", ProductCustom5).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom6", ProductCustom6).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom7", ProductCustom7).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom8", ProductCustom8).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom9", ProductCustom9).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@ProductCustom10", ProductCustom10).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@LocationId", LocationId).Direction = System.Data.ParameterDirection.Input;
                cm.Parameters.AddWithValue("@OptionIncludeZeroes", OptionIncludeZeroes).Direction = System.Data.ParameterDirection.Input;
            }

            /// <summary>
            /// Empty hook for subclasses to read output parameters after the reader has been
            /// closed.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            } // method ExtractOutputParamers
        } // class GenGetFromStoredProcedureCommand


    }
}

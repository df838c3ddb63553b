/*
 * Base list for sales-profit graph rows, together with the command that loads them. The command
 * stores its filter arguments, opens a connection through BulkConnection, and runs the
 * _UI_Dashboard_Graph_SalesProfit stored procedure with those arguments. It then hands the reader
 * to the derived list's factory, which calls Fetch to turn each row into an item. The list also
 * gives line numbers, adds new items with defaults, copies from another list and exports to a
 * plain List.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenDashboardGraphSalesProfitList : BusinessListBase<DashboardGraphSalesProfitList, DashboardGraphSalesProfit>
    {

        /// <summary>
        /// Returns the 1-based position found by a linear scan using ==: the first element gives 1,
        /// the third gives 3, and an item not in the list gives null.
        /// </summary>
        public virtual int? GetLineNumber(DashboardGraphSalesProfit item)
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
        /// <summary>
        /// The item is added before DoSetDefaultValues runs, so defaults are applied while it
        /// already belongs to this list; AddNew and AddNewCore keep the same order.
        /// </summary>
        public virtual void AddNewDashboardGraphSalesProfit()
        {
            DashboardGraphSalesProfit obj = DashboardGraphSalesProfit.NewDashboardGraphSalesProfit();
            this.Add(obj);
            obj.DoSetDefaultValues();
        }
        public DashboardGraphSalesProfit AddNew()
        {
            DashboardGraphSalesProfit dm = DashboardGraphSalesProfit.NewDashboardGraphSalesProfit();
            Add(dm);
            dm.DoSetDefaultValues();
            return dm;
        }

        /// <summary>
        /// Called by the binding-list AddNew path when a bound control asks for a new row, which is
        /// possible because the constructor sets AllowNew.
        /// </summary>
        protected override object AddNewCore()
        {
            DashboardGraphSalesProfit obj = DashboardGraphSalesProfit.NewDashboardGraphSalesProfit();
            Add(obj);
            obj.DoSetDefaultValues();
            return obj;
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// This constructor may not be called from application code. Please use the AddNew() method
        /// on the parent business collection object to properly add a new object to the collection.
        /// The AddNewXXX() method on the XXXList / XXXPaginatedList object should probably not be used 
        /// either, since the Validation and Value updating functionality may not be correctly handled.
        /// </remarks>
        protected GenDashboardGraphSalesProfitList()
        {
            AllowNew = true;
            MarkAsChild();
        }
        #endregion

        #region CloneFrom

        public virtual void CloneFrom(DashboardGraphSalesProfitList source)
        {
            // Change notifications are off while the list is emptied and refilled, so bound
            // controls get no per-item events; they are switched back on at the end.
            RaiseListChangedEvents = false;
            // Items are removed through a snapshot copy, because removing from the list while
            // enumerating it directly would fail.
            List<DashboardGraphSalesProfit> subList = new List<DashboardGraphSalesProfit>(this);
            foreach (DashboardGraphSalesProfit item in subList)
            {
                Remove(item);
            }
            DashboardGraphSalesProfit copy = default(DashboardGraphSalesProfit);
            foreach (DashboardGraphSalesProfit item in source)
            {
                // Each source item is copied into a fresh item, so this list never holds the
                // source list's instances.
                copy = DashboardGraphSalesProfit.NewDashboardGraphSalesProfit();
                copy.CloneFrom(item);
                Add(copy);
            }
            RaiseListChangedEvents = true;
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Replaces the contents with one item per remaining reader row; a reader with no rows
        /// leaves the list empty. Events are suppressed during the load, as in CloneFrom.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                Add(DashboardGraphSalesProfit.GetDashboardGraphSalesProfit(dr));
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Returns a new List holding the same item references in the same order. Edits to items
        /// show in both lists, but adding or removing in the returned list leaves this one
        /// untouched.
        /// </summary>
        public virtual List<DashboardGraphSalesProfit> ExportToList()
        {
            List<DashboardGraphSalesProfit> retList = new List<DashboardGraphSalesProfit>();
            foreach (DashboardGraphSalesProfit item in this)
            {
                retList.Add(item);
            }
            return retList;
        }

        #endregion

        #region Commands
        /// <summary>
        /// Carries the filter arguments in and the loaded list out, and is serializable so both can
        /// travel through the data portal.
        /// </summary>
        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            internal SmartDate? FromDate = null;
            internal SmartDate? ToDate = null;
            internal int? GroupBy = null;
            internal byte[] SoStatus = default(byte[]);
            internal DashboardGraphSalesProfitList list;

            public GenGetFromStoredProcedureCommand(SmartDate? FromDate,Nullable<SmartDate>  ToDate,int? GroupBy,byte[] SoStatus)
            {
                this.FromDate = FromDate;
                this.ToDate = ToDate;
                this.GroupBy = GroupBy;
                this.SoStatus = SoStatus;
            }

            /// <summary>
            /// Parameters are added before ExecuteReader, and ExtractOutputParameters runs only
            /// after the reader's using block has closed it, since SQL Server output parameter
            /// values are not available while a reader is open.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cn = BulkConnection.GetManager())
                {
                    SqlConnection db = cn.Connection;
                    using (SqlCommand cm = db.CreateCommand())
                    {
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        cm.CommandText = "_UI_Dashboard_Graph_SalesProfit";

                        AddParameters(cm);
                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = DashboardGraphSalesProfitList.GetDashboardGraphSalesProfitList(dr);
                        }

                        ExtractOutputParameters(cm);
                    }
                }
            }

            protected virtual void AddParameters(SqlCommand cm)
            {
                // A date with a value is sent as its database value; a null date as DBNull.Value.
                cm.Parameters.AddWithValue("@FromDate", (FromDate.HasValue ? (object)FromDate.Value.DBValue : DBNull.Value));
                cm.Parameters.AddWithValue("@ToDate", (ToDate.HasValue ? (object)ToDate.Value.DBValue : DBNull.Value));
                cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
                // A null SoStatus array is sent as DBNull.Value; otherwise AddWithValue sends the
                // bytes as a binary parameter.
                cm.Parameters.AddWithValue("@SoStatus", (object)SoStatus ?? DBNull.Value);
            }

            /// <summary>
            /// Empty hook called after the reader is closed, so an override can read output
            /// parameters from cm.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

            }


        }
        #endregion


    }
}

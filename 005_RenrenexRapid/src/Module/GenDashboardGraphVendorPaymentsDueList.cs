/*
 * Base list for vendor-payments-due graph rows, plus the command that loads them from the
 * _UI_Dashboard_Graph_VendorPaymentsDue stored procedure. The command keeps the date range,
 * grouping value and PoStatus bytes, opens a connection through BulkConnection, and binds those
 * values as parameters. It passes the reader to the derived list's factory, whose Fetch builds one
 * item per row. The list also numbers lines, adds items with defaults, copies another list item by
 * item and exports to a plain List.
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
    public class GenDashboardGraphVendorPaymentsDueList : BusinessListBase<DashboardGraphVendorPaymentsDueList, DashboardGraphVendorPaymentsDue>
    {

        /// <summary>
        /// Linear scan comparing with ==, giving a 1-based position: a match at index 0 returns 1,
        /// at index 4 returns 5. An item not in the list returns null.
        /// </summary>
        public virtual int? GetLineNumber(DashboardGraphVendorPaymentsDue item)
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
        /// Adding first and then calling DoSetDefaultValues means defaults are set on an item
        /// already in the list; AddNew and AddNewCore use the same sequence.
        /// </summary>
        public virtual void AddNewDashboardGraphVendorPaymentsDue()
        {
            DashboardGraphVendorPaymentsDue obj = DashboardGraphVendorPaymentsDue.NewDashboardGraphVendorPaymentsDue();
            this.Add(obj);
            obj.DoSetDefaultValues();
        }
        public DashboardGraphVendorPaymentsDue AddNew()
        {
            DashboardGraphVendorPaymentsDue dm = DashboardGraphVendorPaymentsDue.NewDashboardGraphVendorPaymentsDue();
            Add(dm);
            dm.DoSetDefaultValues();
            return dm;
        }

        /// <summary>
        /// Used when data binding requests a new row, which AllowNew in the constructor permits; it
        /// returns the added item.
        /// </summary>
        protected override object AddNewCore()
        {
            DashboardGraphVendorPaymentsDue obj = DashboardGraphVendorPaymentsDue.NewDashboardGraphVendorPaymentsDue();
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
        protected GenDashboardGraphVendorPaymentsDueList()
        {
            AllowNew = true;
            MarkAsChild();
        }
        #endregion

        #region CloneFrom

        public virtual void CloneFrom(DashboardGraphVendorPaymentsDueList source)
        {
            // Notifications are suppressed during the clear and refill, so bound controls see no
            // intermediate states, and are restored at the end.
            RaiseListChangedEvents = false;
            // Removing through a copy avoids changing the list while it is being enumerated.
            List<DashboardGraphVendorPaymentsDue> subList = new List<DashboardGraphVendorPaymentsDue>(this);
            foreach (DashboardGraphVendorPaymentsDue item in subList)
            {
                Remove(item);
            }
            DashboardGraphVendorPaymentsDue copy = default(DashboardGraphVendorPaymentsDue);
            foreach (DashboardGraphVendorPaymentsDue item in source)
            {
                // A new item receives each source item's values, so the two lists never share item
                // instances.
                copy = DashboardGraphVendorPaymentsDue.NewDashboardGraphVendorPaymentsDue();
                copy.CloneFrom(item);
                Add(copy);
            }
            RaiseListChangedEvents = true;
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Clears the list and then adds one item per remaining reader row, built by the item's
        /// reader factory. An empty result leaves the list empty, and events stay off until loading
        /// ends.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                Add(DashboardGraphVendorPaymentsDue.GetDashboardGraphVendorPaymentsDue(dr));
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// The returned List holds the same item objects in the same order. Changing an item
        /// affects both lists, while adding or removing in the returned list does not affect this
        /// one.
        /// </summary>
        public virtual List<DashboardGraphVendorPaymentsDue> ExportToList()
        {
            List<DashboardGraphVendorPaymentsDue> retList = new List<DashboardGraphVendorPaymentsDue>();
            foreach (DashboardGraphVendorPaymentsDue item in this)
            {
                retList.Add(item);
            }
            return retList;
        }

        #endregion

        #region Commands
        /// <summary>
        /// Serializable so that the filter values going in and the loaded list coming out both
        /// cross the data portal with the command.
        /// </summary>
        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            internal SmartDate? FromDate = null;
            internal SmartDate? ToDate = null;
            internal int? GroupBy = null;
            internal byte[] PoStatus = default(byte[]);
            internal DashboardGraphVendorPaymentsDueList list;

            public GenGetFromStoredProcedureCommand(SmartDate? FromDate,Nullable<SmartDate>  ToDate,int? GroupBy,byte[] PoStatus)
            {
                this.FromDate = FromDate;
                this.ToDate = ToDate;
                this.GroupBy = GroupBy;
                this.PoStatus = PoStatus;
            }

            /// <summary>
            /// Parameters are bound before ExecuteReader. ExtractOutputParameters is called after
            /// the reader's using block ends, because SQL Server output parameter values are only
            /// readable once the reader is closed.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cn = BulkConnection.GetManager())
                {
                    SqlConnection db = cn.Connection;
                    using (SqlCommand cm = db.CreateCommand())
                    {
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        cm.CommandText = "_UI_Dashboard_Graph_VendorPaymentsDue";

                        AddParameters(cm);
                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = DashboardGraphVendorPaymentsDueList.GetDashboardGraphVendorPaymentsDueList(dr);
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
                // A null GroupBy becomes DBNull.Value, matching how the two dates are sent.
                cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
                // A null PoStatus array is sent as DBNull.Value; a non-null array is passed as
                // binary by AddWithValue.
                cm.Parameters.AddWithValue("@PoStatus", (object)PoStatus ?? DBNull.Value);
            }

            /// <summary>
            /// Empty hook that an override can use to read output parameters from cm after the
            /// reader is closed.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

            }


        }
        #endregion


    }
}

/*
 * Holds customer-payment report rows as a CSLA child collection, with helpers to add
 * default-initialized rows, find a row's 1-based position, replace the contents with fresh copies
 * of another list, load rows from a data reader, and export them to a plain List. The nested
 * command stores report filter values through its constructor. When executed through the data
 * portal, it opens a connection manager and calls the _RPT2_CustomerPayment stored procedure with
 * those filters. It hands the resulting reader to the list type's factory and keeps the new list
 * in its list field. Output parameters are processed last, after the reader has been disposed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class GenReportCustomerPaymentList : Csla.BusinessListBase<ReportCustomerPaymentList, ReportCustomerPayment>
    {
        /// <summary>
        /// Get own item index.
        /// </summary>
        public virtual int? GetLineNumber(ReportCustomerPayment item)
        {
            // Linear scan in list order, so if the same item appears more than once, the earliest
            // position is reported.
            for (Int32 i = 0; i < this.Count; i++)
            {
                if (item == this[i])
                {
                    // Positions are 1-based for display: the item at index 0 yields 1, and the
                    // item at index 4 yields 5.
                    return i+1;
                }
            }
            // Null means the item was not found in this list.
            return null;
        }


        /// <summary>
        /// Adds a new object to the collection.
        /// </summary>
        public virtual void AddNewReportCustomerPayment()
        {
            ReportCustomerPayment item = ReportCustomerPayment.NewReportCustomerPayment();
            this.Add(item);
            // Defaults are applied only after Add, so the item is already a member of this list
            // when DoSetDefaultValues runs.
            item.DoSetDefaultValues();
        }


        /// <summary>
        /// Adds a new object to the collection. Refer also to AddNewReportCustomerPayment.
        /// </summary>
        /// <returns></returns>
        public ReportCustomerPayment AddNew()
        {
            // Same steps as AddNewReportCustomerPayment, but the caller gets the new item back so
            // it can fill it in.
            ReportCustomerPayment item = ReportCustomerPayment.NewReportCustomerPayment();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Adds a new object to the collection. Refer also to AddNewReportCustomerPayment.
        /// </summary>
        /// <returns></returns>
        protected override object AddNewCore()
        {
            // Data-binding callers that use IBindingList.AddNew reach this override, so bound
            // grids get the same default-initialized item as the public methods.
            ReportCustomerPayment item = ReportCustomerPayment.NewReportCustomerPayment();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }


        /// <summary>
        /// AllowNew must stay true, because binding refuses to add new rows through AddNewCore
        /// without it.
        /// </summary>
        protected GenReportCustomerPaymentList()
        {
            // Use factory methods and do not use direct creation.

            this.AllowNew = true;

            // show the framework that this is a child object
            MarkAsChild();
        }

        /// <summary>
        /// Copies all data from the source object list.
        /// </summary>
        /// <param name="source">The source list to copy items from.</param>
        public virtual void CloneFrom(ReportCustomerPaymentList source)
        {
            // List-changed notifications are switched off for the whole replace and switched back
            // on at the end, so bound views are not refreshed once per removed or added item.
            this.RaiseListChangedEvents = false;

            // remove all existing items
            var indices = new System.Collections.Generic.List<ReportCustomerPayment>(this);
            // Removal iterates over a snapshot copy, because removing items while enumerating this
            // collection itself would invalidate the enumerator.
            foreach (ReportCustomerPayment item in indices)
            {
                Remove(item);
            }

            // clone and add new items
            ReportCustomerPayment t;
            foreach (ReportCustomerPayment item in source)
            {
                // Each source item gets a new object that receives its data through CloneFrom, so
                // this list never holds the source's instances. For example, a source of 3 items
                // replacing 5 existing ones leaves exactly 3 new items.
                t = ReportCustomerPayment.NewReportCustomerPayment();
                t.CloneFrom(item);
                Add(t);
            }

            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Load all collection items from the underlying database.
        /// </summary>
        /// <param name="dr">The SafeDataReader to use. </param>
        internal virtual void Fetch(NullableDataReader dr)
        {
            // Notifications stay off while the list is emptied and refilled, one Add per reader
            // row.
            RaiseListChangedEvents = false;
            Clear();

            // An empty result set leaves the list empty after the Clear.
            while (dr.Read())
            {
                Add(ReportCustomerPayment.GetReportCustomerPayment(dr));
            }

            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Exports the data in this list to a plain C# List object.
        /// </summary>
        /// <returns>A list containing all the child object data.</returns>
        public virtual System.Collections.Generic.List<ReportCustomerPayment> ExportToList()
        {
            // The returned List is a new container holding the same item references, so adding to
            // or removing from it does not change this collection, but edits to its items do.
            var list = new System.Collections.Generic.List<ReportCustomerPayment>();
            foreach (ReportCustomerPayment item in this)
            {
                list.Add(item);
            }
            return list;
        }

        #region Nested type: GenGetFromStoredProcedureCommand

        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            /// <summary>
            /// Filter values sent to the stored procedure. A null field gives its parameter a null
            /// value rather than DBNull.Value, and SqlClient then sends no value, so the
            /// procedure's default applies.
            /// </summary>
            internal byte[] OrderStatus;
            internal int? SoCustomerId;
            internal string City;
            internal string State;
            internal string PostalCode;
            internal string Country;
            internal string CustomerCustom1;
            internal string CustomerCustom2;
            internal string CustomerCustom3;
            internal string CustomerCustom4;
            internal string CustomerCustom5;
            internal string CustomerCustom6;
            internal string CustomerCustom7;
            internal string CustomerCustom8;
            internal string CustomerCustom9;
            internal string CustomerCustom10;
            internal Csla.SmartDate? LastOrderDateFrom;
            internal Csla.SmartDate? LastOrderDateTo;
            internal decimal? CustomerBalanceFrom;
            internal decimal? CustomerBalanceTo;
            internal bool? OptionShowOnlyDue;

            /// <summary>
            /// Result of execution; stays null until DataPortal_ExecuteBody has run.
            /// </summary>
            internal ReportCustomerPaymentList list;

            /// <summary>
            /// Constructor parameters share the field names, which is why every assignment
            /// qualifies the field with this.
            /// </summary>
            public GenGetFromStoredProcedureCommand(byte[] OrderStatus, int? SoCustomerId, string City, string State, string PostalCode, string Country, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, Csla.SmartDate? LastOrderDateFrom, Csla.SmartDate? LastOrderDateTo, decimal? CustomerBalanceFrom, decimal? CustomerBalanceTo, bool? OptionShowOnlyDue)
            {
                {
                    this.OrderStatus = OrderStatus;
                    this.SoCustomerId = SoCustomerId;
                    this.City = City;
                    this.State = State;
                    this.PostalCode = PostalCode;
                    this.Country = Country;
                    this.CustomerCustom1 = CustomerCustom1;
                    this.CustomerCustom2 = CustomerCustom2;
                    this.CustomerCustom3 = CustomerCustom3;
                    this.CustomerCustom4 = CustomerCustom4;
                    this.CustomerCustom5 = CustomerCustom5;
                    this.CustomerCustom6 = CustomerCustom6;
                    this.CustomerCustom7 = CustomerCustom7;
                    this.CustomerCustom8 = CustomerCustom8;
                    this.CustomerCustom9 = CustomerCustom9;
                    this.CustomerCustom10 = CustomerCustom10;
                    this.LastOrderDateFrom = LastOrderDateFrom;
                    this.LastOrderDateTo = LastOrderDateTo;
                    this.CustomerBalanceFrom = CustomerBalanceFrom;
                    this.CustomerBalanceTo = CustomerBalanceTo;
                    this.OptionShowOnlyDue = OptionShowOnlyDue;
                }
            }

            protected override void DataPortal_ExecuteBody()
            {
                // The manager is disposed when this block ends, after the reader and the command
                // have been disposed.
                using (var manager = BulkConnection.GetManager())
                {
                    var cn = manager.Connection;
                    using (var cm = cn.CreateCommand())
                    {
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "_RPT2_CustomerPayment";

                        AddParameters(cm);

                        // The reader is disposed at the end of this block, before output
                        // parameters are read.
                        using (var dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = ReportCustomerPaymentList.GetReportCustomerPaymentList(dr);
                        }

                        // With SqlClient, output parameter values become available only after the
                        // reader has been closed, so this call must come after the reader block.
                        ExtractOutputParameters(cm);
                    }
                }
            }

            protected virtual void AddParameters(SqlCommand cm)
            {
                // The casts to object let nullable values pass to AddWithValue as their boxed
                // value, or as null when they have none.
                cm.Parameters.AddWithValue("@OrderStatus", (object)OrderStatus);
                cm.Parameters.AddWithValue("@SoCustomerId", (object)SoCustomerId);
                cm.Parameters.AddWithValue("@City", (object)City);
                cm.Parameters.AddWithValue("@State", (object)State);
                cm.Parameters.AddWithValue("@PostalCode", (object)PostalCode);
                cm.Parameters.AddWithValue("@Country", (object)Country);
                cm.Parameters.AddWithValue("@CustomerCustom1", (object)CustomerCustom1);
                cm.Parameters.AddWithValue("@CustomerCustom2", (object)CustomerCustom2);
                cm.Parameters.AddWithValue("@CustomerCustom3", (object)CustomerCustom3);
                cm.Parameters.AddWithValue("@CustomerCustom4", (object)CustomerCustom4);
                cm.Parameters.AddWithValue("@CustomerCustom5", (object)CustomerCustom5);
                cm.Parameters.AddWithValue("@CustomerCustom6", (object)CustomerCustom6);
                cm.Parameters.AddWithValue("@CustomerCustom7", (object)CustomerCustom7);
                cm.Parameters.AddWithValue("@CustomerCustom8", (object)CustomerCustom8);
                cm.Parameters.AddWithValue("@CustomerCustom9", (object)CustomerCustom9);
                cm.Parameters.AddWithValue("@CustomerCustom10", (object)CustomerCustom10);
                // A null date leaves the parameter null. A present SmartDate passes its DBValue,
                // which CSLA turns into DBNull.Value when the date is empty.
                cm.Parameters.AddWithValue("@LastOrderDateFrom", LastOrderDateFrom == null ? (object)LastOrderDateFrom : LastOrderDateFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@LastOrderDateTo", LastOrderDateTo == null ? (object)LastOrderDateTo : LastOrderDateTo.Value.DBValue);
                cm.Parameters.AddWithValue("@CustomerBalanceFrom", (object)CustomerBalanceFrom);
                cm.Parameters.AddWithValue("@CustomerBalanceTo", (object)CustomerBalanceTo);
                cm.Parameters.AddWithValue("@OptionShowOnlyDue", (object)OptionShowOnlyDue);

            }

            /// <summary>
            /// Empty virtual hook that a derived command can override to read output parameters
            /// once the reader has been closed.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }
        }

        #endregion
    }
}

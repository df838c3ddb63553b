/*
 * Holds an editable child collection of ReportSalesOrderPayment rows and fills it from a
 * stored-procedure report query. A nested command stores nineteen filter values and passes them as
 * parameters to "_RPT2_SalesOrderPayment". It hands the resulting reader to
 * ReportSalesOrderPaymentList.GetReportSalesOrderPaymentList and keeps the built list in its list
 * field. All three item-creation paths add the new item to the collection before calling
 * DoSetDefaultValues. CloneFrom and Fetch rebuild the contents with list-changed notifications
 * switched off and switch them back on at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportSalesOrderPaymentList : BusinessListBase<ReportSalesOrderPaymentList, ReportSalesOrderPayment>
    {
        /// <summary>
        /// Returns the 1-based position found by a linear scan on reference identity, not Equals.
        /// The third item gives 3; an equal-valued copy that is not itself in the list gives null.
        /// </summary>
        public virtual int? GetLineNumber(ReportSalesOrderPayment item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                    return i + 1;
            }
            return null;
        }

        /// <summary>
        /// Does the same work as AddNew but discards the item, so callers must look it up
        /// afterwards, for example as the last element.
        /// </summary>
        public virtual void AddNewReportSalesOrderPayment()
        {
            ReportSalesOrderPayment item = ReportSalesOrderPayment.NewReportSalesOrderPayment();
            this.Add(item);
            item.DoSetDefaultValues();
        }

        public ReportSalesOrderPayment AddNew()
        {
            ReportSalesOrderPayment item = ReportSalesOrderPayment.NewReportSalesOrderPayment();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Data binding reaches this through the BindingList AddNew path, which needs the new row
        /// already added and returned.
        /// </summary>
        protected override object AddNewCore()
        {
            ReportSalesOrderPayment item = ReportSalesOrderPayment.NewReportSalesOrderPayment();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Protected, so instances come only from a subclass. MarkAsChild makes the list a child of
        /// a parent object rather than a root, and AllowNew lets binding create rows through
        /// AddNewCore.
        /// </summary>
        protected GenReportSalesOrderPaymentList()
        {
            AllowNew = true;
            MarkAsChild();
        }

        public virtual void CloneFrom(ReportSalesOrderPaymentList source)
        {
            this.RaiseListChangedEvents = false;

            // The removals iterate over a snapshot, because removing from this collection while
            // enumerating it directly would throw.
            List<ReportSalesOrderPayment> removeList = new List<ReportSalesOrderPayment>(this);
            foreach (ReportSalesOrderPayment item in removeList)
                this.Remove(item);

            // If source is this same list, it has already been emptied by the loop above, so the
            // result is empty.
            foreach (ReportSalesOrderPayment item in source)
            {
                // Every copy is a fresh object filled by the item's CloneFrom, so the two lists
                // share no item references.
                ReportSalesOrderPayment copy = ReportSalesOrderPayment.NewReportSalesOrderPayment();
                copy.CloneFrom(item);
                this.Add(copy);
            }

            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Replaces the contents with one item per reader row; a reader with no rows leaves the
        /// list empty.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
                this.Add(ReportSalesOrderPayment.GetReportSalesOrderPayment(dr));
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// The new List holds the same item references, so adding to or removing from it does not
        /// change this collection, while edits to the items do.
        /// </summary>
        public virtual List<ReportSalesOrderPayment> ExportToList()
        {
            List<ReportSalesOrderPayment> list = new List<ReportSalesOrderPayment>();
            foreach (ReportSalesOrderPayment item in this)
                list.Add(item);

            return list;
        }




        #region GenGetFromStoredProcedureCommand
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            internal byte[] OrderStatus;
            internal SmartDate? CombinedDateFrom;
            internal SmartDate? CombinedDateTo;
            internal SmartDate? OrderDateFrom;
            internal SmartDate? OrderDateTo;
            internal string SoCustom1;
            internal string SoCustom2;
            internal string SoCustom3;
            internal int? SoLocationId;
            internal int? SoPaymentTermsId;
            internal string PaymentMethod;
            internal SmartDate? DatePaidFrom;
            internal SmartDate? DatePaidTo;
            internal bool? OptionShowOnlyOverdue;
            internal int? SoCustomerId;
            internal string City;
            internal string State;
            internal string PostalCode;
            internal string Country;

            /// <summary>
            /// Stays null until DataPortal_ExecuteBody has run; afterwards it holds the rows
            /// returned by the procedure.
            /// </summary>
            internal ReportSalesOrderPaymentList list;




            /// <summary>
            /// Only copies each argument into the field of the same name; the query runs later,
            /// when the command is executed.
            /// </summary>
            public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, bool? OptionShowOnlyOverdue, int? SoCustomerId, string City, string State, string PostalCode, string Country)
            {
                this.OrderStatus = OrderStatus;
                this.CombinedDateFrom = CombinedDateFrom;
                this.CombinedDateTo = CombinedDateTo;
                this.OrderDateFrom = OrderDateFrom;
                this.OrderDateTo = OrderDateTo;
                this.SoCustom1 = SoCustom1;
                this.SoCustom2 = SoCustom2;
                this.SoCustom3 = SoCustom3;
                this.SoLocationId = SoLocationId;
                this.SoPaymentTermsId = SoPaymentTermsId;
                this.PaymentMethod = PaymentMethod;
                this.DatePaidFrom = DatePaidFrom;
                this.DatePaidTo = DatePaidTo;
                this.OptionShowOnlyOverdue = OptionShowOnlyOverdue;
                this.SoCustomerId = SoCustomerId;
                this.City = City;
                this.State = State;
                this.PostalCode = PostalCode;
                this.Country = Country;
            }

            



            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cmg = BulkConnection.GetManager())
                {
                    SqlConnection cn = cmg.Connection;
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "_RPT2_SalesOrderPayment";

                        AddParameters(cm);

                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            
                            // The reader is disposed before ExtractOutputParameters runs. This
                            // order matters because SqlClient fills output parameters only after
                            // the reader is closed.
                            this.list = ReportSalesOrderPaymentList.GetReportSalesOrderPaymentList(dr);
                        }

                        ExtractOutputParameters(cm);
                    }
                }
            }




            protected virtual void AddParameters(SqlCommand cm)
            {
                
                cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
                // A null SmartDate stays null; otherwise its DBValue is sent. A parameter whose
                // Value is null is sent by SqlClient as unspecified, so the procedure's own
                // default applies. Null strings and null nullable ints on the other lines work the
                // same way.
                cm.Parameters.AddWithValue("@CombinedDateFrom", (object)CombinedDateFrom == null ? null : (object)CombinedDateFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@CombinedDateTo", (object)CombinedDateTo == null ? null : (object)CombinedDateTo.Value.DBValue);
                cm.Parameters.AddWithValue("@OrderDateFrom", (object)OrderDateFrom == null ? null : (object)OrderDateFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@OrderDateTo", (object)OrderDateTo == null ? null : (object)OrderDateTo.Value.DBValue);
                cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
                cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
                cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
                cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
                cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
                cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
                cm.Parameters.AddWithValue("@DatePaidFrom", (object)DatePaidFrom == null ? null : (object)DatePaidFrom.Value.DBValue);
                cm.Parameters.AddWithValue("@DatePaidTo", (object)DatePaidTo == null ? null : (object)DatePaidTo.Value.DBValue);
                cm.Parameters.AddWithValue("@OptionShowOnlyOverdue", OptionShowOnlyOverdue);
                cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
                cm.Parameters.AddWithValue("@City", City);
                cm.Parameters.AddWithValue("@State", State);
                cm.Parameters.AddWithValue("@PostalCode", PostalCode);
                cm.Parameters.AddWithValue("@Country", Country);


            }

            /// <summary>
            /// Runs after the reader is closed. AddParameters adds no output parameters, so this
            /// body has nothing to read; overrides can read the ones they add.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
                
            }

        }

        #endregion

    }
}

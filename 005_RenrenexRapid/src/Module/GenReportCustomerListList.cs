/*
 * Provides a CSLA child list of ReportCustomerList items, with helpers to add, clone, load and
 * export them, and a nested command that fills such a list from the "_RPT2_CustomerList" stored
 * procedure. The command's constructor stores the filter values. Executing it opens a connection,
 * binds the values as parameters, and hands the resulting reader to
 * ReportCustomerListList.GetReportCustomerListList. The built list is then kept in the command's
 * list field. Fetch loads rows by reading the reader until it runs out, replacing whatever the
 * list held before.
 */
using System;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportCustomerListList : BusinessListBase<ReportCustomerListList, ReportCustomerList>
    {
        /// <summary>
        /// Returns the 1-based position of the exact object by reference. For example, an item at
        /// index 2 gives 3. An equal but distinct copy, or an item not in the list, gives null.
        /// </summary>
        public virtual int? GetLineNumber(ReportCustomerList item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                {
                    return (i + 1);
                }
            }
            return null;
        }
        public virtual void AddNewReportCustomerList()
        {
            // The item is added before DoSetDefaultValues runs, so defaults are applied only once
            // it belongs to the list. This does the same as AddNew but returns nothing.
            ReportCustomerList item = ReportCustomerList.NewReportCustomerList();
            this.Add(item);
            item.DoSetDefaultValues();
        }

        public ReportCustomerList AddNew()
        {
            ReportCustomerList item = ReportCustomerList.NewReportCustomerList();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
        /// <summary>
        /// This is the override that BindingList.AddNew calls, so rows added through data binding
        /// get the same add-then-default sequence as AddNew.
        /// </summary>
        protected override object AddNewCore()
        {
            ReportCustomerList item = ReportCustomerList.NewReportCustomerList();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
        /// <summary>
        /// AllowNew lets bound grids add rows through AddNewCore. MarkAsChild makes the list a
        /// child that is saved through its parent rather than on its own.
        /// </summary>
        protected GenReportCustomerListList()
        {
            AllowNew = true;
            MarkAsChild(); 
        }

        /// <summary>
        /// Clone the child list from another list.
        /// </summary>
        /// <param name="source">Source list</param>
        public virtual void CloneFrom(ReportCustomerListList source)
        {
            // List-changed events are switched off for the bulk replace so listeners are not
            // notified once per removed or added item.
            RaiseListChangedEvents = false;
            // The current items are copied into a separate list first, because removing from this
            // list while enumerating it would break the enumeration.
            System.Collections.Generic.List<ReportCustomerList> itemsToBeDeleted = new System.Collections.Generic.List<ReportCustomerList>(this);
            foreach (ReportCustomerList item in itemsToBeDeleted)
            {
                this.Remove(item);
            }
            foreach (ReportCustomerList item in source)
            {
                // Each source item is copied into a freshly created item, so this list never
                // shares item objects with the source.
                ReportCustomerList item2 = ReportCustomerList.NewReportCustomerList();
                item2.CloneFrom(item);
                this.Add(item2);
            }
            RaiseListChangedEvents = true;
        }

        #region Child Data Access

        // This method is called by a child (ReportCustomerList) when it
        // it is being retrieved as part of fetching a root object.
        internal virtual void Fetch(NullableDataReader dr)
        {
            // Events are muted and the list is cleared, so the rows read become the entire
            // contents rather than being appended.
            RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                this.Add(ReportCustomerList.GetReportCustomerList(dr));
            }
            RaiseListChangedEvents = true;
        }
        #endregion
        #region Export
        // a way to extract the data out as a List for LINQ and PLINQ
        public virtual System.Collections.Generic.List<ReportCustomerList> ExportToList()
        {
            // The new list holds the same item objects in the same order. Later adds or removes on
            // this list do not change it, but edits to the items do show in both.
            System.Collections.Generic.List<ReportCustomerList> allData =
    new System.Collections.Generic.List<ReportCustomerList>();
            foreach (ReportCustomerList item in this)
                allData.Add(item);
            return allData;
        }
        #endregion

        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            /// <summary>
            /// These fields carry the filter values that AddParameters passes to the stored
            /// procedure, one field per parameter of the same name.
            /// </summary>
            internal int? PricingSchemeId;
            internal int? PaymentTermsId;
            internal int? OrderTaxCodeId;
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
            internal bool? OptionShowInactiveCustomers;
            /// <summary>
            /// Empty until DataPortal_ExecuteBody runs, after which it holds the list built from
            /// the procedure's result rows.
            /// </summary>
            internal ReportCustomerListList list;
            public GenGetFromStoredProcedureCommand(int? PricingSchemeId, int? PaymentTermsId, int? OrderTaxCodeId, string City, string State, string PostalCode, string Country, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? OptionShowInactiveCustomers)
            {
                this.PricingSchemeId = PricingSchemeId;
                this.PaymentTermsId = PaymentTermsId;
                this.OrderTaxCodeId = OrderTaxCodeId;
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
                this.OptionShowInactiveCustomers = OptionShowInactiveCustomers;
            }
            protected override void DataPortal_ExecuteBody()
            {
                // The using blocks dispose the connection manager, command and reader even if the
                // procedure or the row loading throws.
                using (ConnectionManager cm = BulkConnection.GetManager())
                {
                    var cn = cm.Connection;
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "_RPT2_CustomerList";
                        this.AddParameters(cmd);
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            // The reader is fully consumed and disposed here before
                            // ExtractOutputParameters runs. With SqlClient, output parameter
                            // values are only available once the reader is closed.
                            list = ReportCustomerListList.GetReportCustomerListList(dr);
                        }
                        this.ExtractOutputParameters(cmd);
                    } // using (var cmd = cn.CreateCommand())
                }
            }
            /// <summary>
            /// Each nullable field is boxed to object before being passed. A null int? therefore
            /// becomes a null reference value for its parameter.
            /// </summary>
            protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@PricingSchemeId", (object)this.PricingSchemeId);
                cm.Parameters.AddWithValue("@PaymentTermsId", (object)this.PaymentTermsId);
                cm.Parameters.AddWithValue("@OrderTaxCodeId", (object)this.OrderTaxCodeId);
                cm.Parameters.AddWithValue("@City", (object)this.City);
                cm.Parameters.AddWithValue("@State", (object)this.State);
                cm.Parameters.AddWithValue("@PostalCode", (object)this.PostalCode);
                cm.Parameters.AddWithValue("@Country", (object)this.Country);
                cm.Parameters.AddWithValue("@CustomerCustom1", (object)this.CustomerCustom1);
                cm.Parameters.AddWithValue("@CustomerCustom2", (object)this.CustomerCustom2);
                cm.Parameters.AddWithValue("@CustomerCustom3", (object)this.CustomerCustom3);
                cm.Parameters.AddWithValue("@CustomerCustom4", (object)this.CustomerCustom4);
                cm.Parameters.AddWithValue("@CustomerCustom5", (object)this.CustomerCustom5);
                cm.Parameters.AddWithValue("@CustomerCustom6", (object)this.CustomerCustom6);
                cm.Parameters.AddWithValue("@CustomerCustom7", (object)this.CustomerCustom7);
                cm.Parameters.AddWithValue("@CustomerCustom8", (object)this.CustomerCustom8);
                cm.Parameters.AddWithValue("@CustomerCustom9", (object)this.CustomerCustom9);
                cm.Parameters.AddWithValue("@CustomerCustom10", (object)this.CustomerCustom10);
                cm.Parameters.AddWithValue("@OptionShowInactiveCustomers", (object)this.OptionShowInactiveCustomers);
            }

            /// <summary>
            /// Empty hook called after the reader closes. Subclasses can override it to read output
            /// parameter values back into the command.
            /// </summary>
            public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
            {
            }
        }
    }
}

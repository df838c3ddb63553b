/*
 * Holds one sales order's versions as a child collection, filled by running the stored procedure
 * _SO_SalesOrder_GetVersionList through the nested command, which passes its reader to
 * SalesOrderVersionList.GetSalesOrderVersionList and keeps the result. New items come from the
 * item factory, are added to the list and then get their defaults. CloneFrom and Fetch rebuild the
 * contents with list-changed events turned off and turn them back on at the end.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Renrenex.Rapid.Module {
    /// <summary>
    /// This is a generated <see cref="SalesOrderVersionList"/> business object.
    /// This class is a child collection.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="SalesOrderVersion"/> objects.
    /// </remarks>
    [Serializable]
    public partial class GenSalesOrderVersionList : BusinessListBase<SalesOrderVersionList, SalesOrderVersion> {
        /// <summary>
        /// Finds the item's 1-based position by comparing it with == against each entry in turn, so
        /// the third entry returns 3 and an item not in the list returns null.
        /// </summary>
        public virtual System.Nullable<System.Int32> GetLineNumber(SalesOrderVersion item) {
            for (int i = 0; i < Count; i++) {
                if (item == this[ i ]) { return (i + 1); }
            }
            return null;
        }

        /// <summary>
        /// Adds a new <see cref="SalesOrderVersion"/> item to the collection.
        /// </summary>
        public virtual void AddNewSalesOrderVersion() {
            var item = SalesOrderVersion.NewSalesOrderVersion();
            Add(item);
            item.DoSetDefaultValues();
        }

        /// <summary>
        /// Adds a new <see cref="SalesOrderVersion"/> item to the collection.
        /// This overload is used to be more useful during data binding.
        /// </summary>
        public SalesOrderVersion AddNew() {
            var item = SalesOrderVersion.NewSalesOrderVersion();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// BindingList.AddNew calls this override, so rows added by bound grids also get their
        /// defaults set.
        /// </summary>
        protected override object AddNewCore() {
            var item = SalesOrderVersion.NewSalesOrderVersion();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        #region Constructors
        /// <summary>
        /// Creates a new instance of the <see cref="SalesOrderVersionList"/> collection.
        /// </summary>
        protected GenSalesOrderVersionList() { 
            // AllowNew lets bound controls add rows, and MarkAsChild makes the list a child in
            // CSLA, so it is saved through its parent rather than on its own.
            AllowNew = true; 
            MarkAsChild();
        }
        #endregion.

        #region CloneFrom
        public virtual void CloneFrom(SalesOrderVersionList source) {
            // With events off, bound controls get no notice for each removal and addition while
            // the list is rebuilt.
            RaiseListChangedEvents = false;
            // Removing while enumerating this list directly would change the collection mid-loop,
            // so the loop runs over a snapshot copy.
            var currentChildren = new List<SalesOrderVersion>(this);
            foreach (var currentChild in currentChildren) {
                Remove(currentChild);
            }
            foreach (SalesOrderVersion item in source) {
                // Each source item is copied into a newly created object, so the two lists share
                // no item instances.
                var child = SalesOrderVersion.NewSalesOrderVersion();
                child.CloneFrom(item);
                Add(child);
            }
            RaiseListChangedEvents = true;
        }

        internal virtual void Fetch(NullableDataReader dr) {
            RaiseListChangedEvents = false;
            // Clearing first keeps a repeated fetch from appending rows after the ones already
            // loaded.
            this.Clear();
            while (dr.Read()) {
this.Add(SalesOrderVersion.GetSalesOrderVersion(dr));
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Returns a new list holding the same item references, so adding to or removing from it
        /// does not change this collection.
        /// </summary>
        public virtual List<SalesOrderVersion> ExportToList() {
            List<SalesOrderVersion> rval = new List<SalesOrderVersion>();
            foreach(SalesOrderVersion item in this) {
                rval.Add(item);
            }
            return rval;
        }

        #endregion

        #region Data Access
        [Serializable]
        public partial class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
            internal System.Nullable<System.Int32> SalesOrderId;
/// <summary>
/// Set by DataPortal_ExecuteBody; it stays null until the command has run.
/// </summary>
internal SalesOrderVersionList list;
            
            public GenGetFromStoredProcedureCommand(System.Nullable<System.Int32> SalesOrderId) {
this.SalesOrderId = SalesOrderId;
            }
            
            protected override void DataPortal_ExecuteBody() {
                using (ConnectionManager cn = ConnectionManager.GetManager()) {
                    SqlConnection conn = cn.Connection;
                    using (SqlCommand cm = conn.CreateCommand()) {
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "_SO_SalesOrder_GetVersionList";
                        AddParameters(cm);
                        // The reader is disposed before ExtractOutputParameters runs, because
                        // ADO.NET fills output parameters only after the reader is closed.
                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader())) {
                            this.list = SalesOrderVersionList.GetSalesOrderVersionList(dr);
                        }
                        this.ExtractOutputParameters(cm);
                    }
                }
            }
            
            protected virtual void AddParameters(SqlCommand cm) {
cm.Parameters.AddWithValue("@SalesOrderId", (object)this.SalesOrderId);
            }
            
            /// <summary>
            /// Empty hook, since this procedure call adds no output parameters here.
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm) {
            }
        }
        #endregion
    }
}

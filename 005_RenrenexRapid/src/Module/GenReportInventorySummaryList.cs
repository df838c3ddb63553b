/*
 * Holds a child, read-only-style list of ReportInventorySummary items and a nested command that
 * fills such a list from a stored procedure. The command takes the report filters in its
 * constructor and stores them in fields. When the DataPortal executes it, it opens a connection,
 * sends each field as a stored-procedure parameter and hands the resulting reader to
 * ReportInventorySummaryList.GetReportInventorySummaryList, keeping the result in its list field.
 * The list itself offers 1-based line lookup, several ways to append a defaulted new item, deep
 * copying from another list, row-by-row loading from a reader and export to a plain List.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;

using Csla;
using Csla.Data;
using Csla.Security;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// ReportInventorySummaryList (read only list).<br/>
    /// This is a generated <see cref="ReportInventorySummaryList"/> business object.
    /// This class is a child collection.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="ReportInventorySummary"/> objects.
    /// </remarks>
    [Serializable]
    public class GenReportInventorySummaryList : BusinessListBase<ReportInventorySummaryList, ReportInventorySummary>
    {
        #region Collection Business Methods

        /// <summary>
        /// Scans the items in order and compares by reference, not by value, returning the 1-based
        /// position; for a list of three items, passing the third instance returns 3. An equal but
        /// distinct instance, an item not in the list, or any call on an empty list returns null.
        /// </summary>
        public virtual int? GetLineNumber(ReportInventorySummary item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                {
                    return i + 1;
                }
            }
            return null;
        }

        #endregion

        #region AddNew Method 
        /// <summary>
        /// Adds a new ReportInventorySummary to the collection.
        /// </summary>
        public virtual void AddNewReportInventorySummary()
        {
            // Creates the item through its factory, adds it to this list and only then applies its
            // defaults, so the defaults are set on an item that is already a member of the
            // collection.
            ReportInventorySummary newReportInventorySummary = ReportInventorySummary.NewReportInventorySummary();
            this.Add(newReportInventorySummary);
            newReportInventorySummary.DoSetDefaultValues();
        }

        /// <summary>
        /// Performs the same create, add and default steps as AddNewReportInventorySummary, but
        /// returns the new item so the caller can go on editing it.
        /// </summary>
        public ReportInventorySummary AddNew()
        {
            ReportInventorySummary newReportInventorySummary = ReportInventorySummary.NewReportInventorySummary();
            this.Add(newReportInventorySummary);
            newReportInventorySummary.DoSetDefaultValues();
            return newReportInventorySummary;
        }

        /// <summary>
        /// Override of the base list's own add-new path, which the AllowNew flag set in the
        /// constructor enables; it follows the same create, add and default order and returns the
        /// item as an object.
        /// </summary>
        protected override object AddNewCore()
        {
            ReportInventorySummary newReportInventorySummary = ReportInventorySummary.NewReportInventorySummary();
            this.Add(newReportInventorySummary);
            newReportInventorySummary.DoSetDefaultValues();
            return newReportInventorySummary;
        }

        #endregion

        #region Constructor
        /// <summary> 
        /// Initializes a new instance of the <see cref="ReportInventorySummaryList"/> class. 
        /// </summary> 
        /// <remarks> 
        /// Do not use to create a Csla object. Use factory methods instead. 
        /// </remarks> 
        protected GenReportInventorySummaryList()
        {
            // Use factory methods and do not use direct creation.
            this.AllowNew = true;
            // Marks the list as a child collection, so it is meant to be owned and persisted
            // through a parent object rather than saved on its own.
            this.MarkAsChild();
        }
        #endregion

        #region Data Access

        #region Clone

        /// <summary>
        /// Clone the source ReportInventorySummaryList into this instance.
        /// </summary>
        public virtual void CloneFrom(ReportInventorySummaryList source)
        {
            // List-changed notifications are turned off while the contents are rebuilt and turned
            // back on at the end, so listeners see no per-item remove and add events.
            this.RaiseListChangedEvents = false;
            // Takes a snapshot of the current items first, because removing items from the
            // collection while enumerating the collection itself would invalidate the enumerator.
            List<ReportInventorySummary> remove = new List<ReportInventorySummary>(this);
            foreach (ReportInventorySummary item in remove)
            {
                this.Remove(item);
            }
            foreach (ReportInventorySummary item in source)
            {
                // Each source item is copied into a fresh child rather than added directly, so
                // this list never shares item instances with the source; a source of two items
                // yields two new children.
                ReportInventorySummary child = ReportInventorySummary.NewReportInventorySummary();
                child.CloneFrom(item);
                this.Add(child);
            }
            this.RaiseListChangedEvents = true;
        }

        #endregion

        #region Csla fetch

        /// <summary>
        /// Clears the list and then creates one ReportInventorySummary per remaining row of the
        /// reader, with notifications suppressed until the end; a reader with no rows leaves the
        /// list empty.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                Add(ReportInventorySummary.GetReportInventorySummary(dr));
            }
            this.RaiseListChangedEvents = true;
        }

        #endregion

        #region Export To other Lists

        /// <summary>
        /// Exports to list.
        /// </summary>
        /// <returns></returns>
        public virtual List<ReportInventorySummary> ExportToList()
        {
            // Builds a new List holding the same item instances, so edits to an item show in both,
            // while adding or removing entries in the returned list leaves this collection
            // unchanged.
            List<ReportInventorySummary> ret = new List<ReportInventorySummary>();
            foreach (ReportInventorySummary item in this)
            {
                ret.Add(item);
            }
            return ret;
        }


        #endregion

        #endregion

        #region Command classes

        /// <summary>
        /// Generic class to call a stored procedure.
        /// </summary>
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            #region Criteria
            /// <summary>
            /// The criteria fields are set only by the constructor and are each sent by
            /// AddParameters as the stored-procedure parameter with the same name.
            /// </summary>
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
            internal int? OptionPricingSchemeId;
            #endregion

            /// <summary>
            /// Holds the list built from the stored procedure's result; it stays null until
            /// DataPortal_ExecuteBody has run.
            /// </summary>
            internal ReportInventorySummaryList list;

            /// <summary>
            /// Initializes a GenGetFromStoredProcedureCommand object.
            /// </summary>
            public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? OptionPricingSchemeId)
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
                this.OptionPricingSchemeId = OptionPricingSchemeId;
            }

            /// <summary>
            /// Called by DataPortal when operation should be executed for the object.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                // The connection comes from BulkConnection's connection manager and is released
                // when the using block ends; the command and reader are disposed in their own
                // using blocks inside it.
                using (ConnectionManager ctx = BulkConnection.GetManager())
                {
                    var cn = ctx.Connection;
                    using (var cm = cn.CreateCommand())
                    {
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "_RPT2_InventorySummary";
                        AddParameters(cm);
                        using (var reader = new NullableDataReader(cm.ExecuteReader()))
                        {
                            list = ReportInventorySummaryList.GetReportInventorySummaryList(reader);
                        }
                        // Called after the reader's using block has ended, because with SqlClient
                        // output parameter values are only available once the data reader is
                        // closed; in this class the method body is empty.
                        ExtractOutputParameters(cm);
                    }
                }
            }

            /// <summary>
            /// Can be overridden by inherited classes to add parameters to a command.
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
                // Adds one parameter per criteria field, in the order the fields are declared;
                // subclasses overriding this hook can call the base method and then append further
                // parameters.
                cm.Parameters.AddWithValue("@CategoryId", this.CategoryId);
                cm.Parameters.AddWithValue("@ProdId", this.ProdId);
                cm.Parameters.AddWithValue("@ProductCustom1", this.ProductCustom1);
                cm.Parameters.AddWithValue("@ProductCustom2", this.ProductCustom2);
                cm.Parameters.AddWithValue("@ProductCustom3", this.ProductCustom3);
                cm.Parameters.AddWithValue("@ProductCustom4", this.ProductCustom4);
                cm.Parameters.AddWithValue("@ProductCustom5", this.ProductCustom5);
                cm.Parameters.AddWithValue("@ProductCustom6", this.ProductCustom6);
                cm.Parameters.AddWithValue("@ProductCustom7", this.ProductCustom7);
                cm.Parameters.AddWithValue("@ProductCustom8", this.ProductCustom8);
                cm.Parameters.AddWithValue("@ProductCustom9", this.ProductCustom9);
                cm.Parameters.AddWithValue("@ProductCustom10", this.ProductCustom10);
                cm.Parameters.AddWithValue("@OptionPricingSchemeId", this.OptionPricingSchemeId);
            }

            /// <summary>
            /// Can be overriden by inheriting classes to extrat output parameter values after the stored procedure has been run
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }
        }

        #endregion
    }
}

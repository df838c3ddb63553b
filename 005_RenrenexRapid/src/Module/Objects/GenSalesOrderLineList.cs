using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Child list of a sales order's lines. It is marked as a child, so it is saved only through
    /// its parent order, using the parent's connection.
    /// </summary>
    [Serializable()]
    public class GenSalesOrderLineList : 
            BusinessListBase<SalesOrderLineList, SalesOrderLine>
    {
        #region Methods
        
        /// <summary>
        /// Returns the 1-based position of the line, found by comparing with ==. For example, an
        /// item at index 2 gives 3. Returns null when the item is not in the list.
        /// </summary>
        public virtual int? GetLineNumber(GenSalesOrderLine item)
        {
           int count = base.Count;
           for (int i = 0; i < count; i++)
            {
                // The first match wins, so an item held twice reports its earliest position.
                if (item == base[i])
                    return i + 1;
            }
            return null;
        }
    
        /// <summary>
        /// Adds a new line, then sets its defaults once it is in the list, and returns it.
        /// </summary>
        public SalesOrderLine AddNew()
        {
            SalesOrderLine item = SalesOrderLine.NewSalesOrderLine();
            base.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
    
        /// <summary>
        /// Used by data binding for new rows. It must return the added line, already defaulted, for
        /// the grid to edit.
        /// </summary>
        protected override object AddNewCore()
        {
            SalesOrderLine item = SalesOrderLine.NewSalesOrderLine();
            base.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
    
        #endregion // Methods
        protected GenSalesOrderLineList()
        {
            // Prevent direct creation
            // show the framework that this is a child object
            this.AllowNew = true;
            // A child list is not saved on its own. Update is driven by the parent order.
            base.MarkAsChild();
        }
 
        #region Persistence Methods
        internal virtual void GenDoBeforeSave(GenSalesOrder parent)
        {
            // Do processing before saving        
            this.DoBeforeSave(parent);
        
            // process all child objects	
            foreach (SalesOrderLine item in this)
            {
                // The list's own hook runs first, then each line's hook, in list order.
                item.GenDoBeforeSave(parent);
            }
        }
        
        /// <summary>
        /// Hook called by GenDoBeforeSave before the child objects are processed. Custom code should go here.
        /// </summary>
        internal virtual void DoBeforeSave(GenSalesOrder parent)
        { }
    
        internal virtual void GenDoAfterSave(GenSalesOrder parent)
        {
            // Do processing after saving        
            this.DoAfterSave(parent);
        
            // process all child objects	
            foreach (SalesOrderLine item in this)
            {
                item.GenDoAfterSave(parent);
            }
        }
        
        /// <summary>
        /// Hook called by GenDoAfterSave before the child objects are processed. Custom code should go here.
        /// </summary>
        internal virtual void DoAfterSave(GenSalesOrder parent)
        { }
    
        /// <summary>
        /// Replaces the contents with fresh copies of the source lines. The lines are never shared
        /// with the source. Change events are off so bound controls see no per-row updates.
        /// </summary>
        public virtual void CloneFrom(SalesOrderLineList source)
        {
            // Copy all data from the source
            this.RaiseListChangedEvents = false;

            // Clean up data if necessary
            var currentData = new List<SalesOrderLine>(this);
            // A snapshot is taken because removing while enumerating the list itself would throw.
            // Lines that were not new go to DeletedList and are deleted on the next Update.
            foreach (var item in currentData)
                Remove(item);
        
            foreach (SalesOrderLine item in source)
            {
                // Each copy starts as a new line, so Update inserts it rather than updating the
                // source's row.
                SalesOrderLine child = SalesOrderLine.NewSalesOrderLine();
                child.CloneFrom(item);
                Add(child);
            }
            this.RaiseListChangedEvents = true;
        }
        
        public void ResetVersion()
        {
            foreach (SalesOrderLine item in this)
            {
                item.ResetVersion();            
            }
        }

        /// <summary>
        /// Fetch data
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            // Events stay off while loading so binding is not refreshed once per row.
            this.RaiseListChangedEvents = false;
            // Any existing lines are discarded without being tracked for deletion.
            this.Clear();
    
            while (dr.Read())
            {
                this.Add(SalesOrderLine.GetSalesOrderLine(dr));
            }
            this.RaiseListChangedEvents = true;
        }
        #endregion //Persistence Methods
        #region Enterprise Update Methods
        internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
        {
            this.RaiseListChangedEvents = false;
        
            // Deletes run before inserts and updates, all on the caller's connection.
            foreach (var item in this.DeletedList)
            {
                item.DeleteSelf(parent, cn);
            }
            // Cleared so the next save does not delete the same rows again.
            this.DeletedList.Clear();
        
            foreach (SalesOrderLine item in this)
            {
                // New lines are inserted and existing ones updated. Lines that are not dirty are
                // still passed to Update.
                if (item.IsNew)
                    item.Insert(parent, cn);
                else
                    item.Update(parent, cn);
            }
            this.RaiseListChangedEvents = true;
        }
        #endregion // Enterprise Update Methods
    }
}

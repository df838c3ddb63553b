/*
 * Holds the payment lines of a purchase order as a CSLA child list. New lines get their defaults
 * after being added. The list can be filled from a data reader or rebuilt by cloning another list,
 * and it is saved through the parent's SQL connection. Save hooks run first on the list and then
 * on each line, with the parent passed through. Bulk operations switch list change events off and
 * turn them back on when they finish.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla.Data;
using System.Transactions;
using Renrenex.Rapid.Base;

namespace   Renrenex.Rapid.Module {

    [Serializable]
    public class GenPurchaseOrderPaymentLineList :
            Csla.BusinessListBase<PurchaseOrderPaymentLineList, PurchaseOrderPaymentLine> {

        #region Simple properties

        /// <summary>
        /// Gives the 1-based position of the item, compared with ==. For example, the third item
        /// returns 3. An item not in the list returns null.
        /// </summary>
        public virtual Int32? GetLineNumber( PurchaseOrderPaymentLine item ) {
            for( Int32 ii = 0; ii < Count; ii++ ) {
                if( item == this[ii] )
                    return ii + 1;
            }
            return null;
        }
        #endregion

        public virtual void AddNewPurchaseOrderPaymentLine() {
            // The child is added before DoSetDefaultValues runs, so it is already in the list when
            // its defaults are set.
            PurchaseOrderPaymentLine child = PurchaseOrderPaymentLine.NewPurchaseOrderPaymentLine();
            this.Add( child );
            child.DoSetDefaultValues();
        }

        public PurchaseOrderPaymentLine AddNew() {
            PurchaseOrderPaymentLine child = PurchaseOrderPaymentLine.NewPurchaseOrderPaymentLine();
            this.Add( child );
            child.DoSetDefaultValues();
            return child;
        }

        /// <summary>
        /// Binding's add-new path uses this override, with the same steps as AddNew.
        /// </summary>
        protected override object AddNewCore() {
            PurchaseOrderPaymentLine child = PurchaseOrderPaymentLine.NewPurchaseOrderPaymentLine();
            Add( child );
            child.DoSetDefaultValues();
            return child;
        }

        #region Constructor
        /// <summary>
        /// Because the list is marked as a child, it is saved through its parent rather than on its
        /// own. AllowNew lets bound controls add rows.
        /// </summary>
        protected GenPurchaseOrderPaymentLineList() {
            AllowNew = true;
            MarkAsChild();
        }
#endregion

        #region Generated Self DBCalls

        internal virtual void GenDoBeforeSave( GenPurchaseOrder parent ) {
            // The list's own hook runs before every line's hook.
            DoBeforeSave( parent );
            foreach( PurchaseOrderPaymentLine item in this )
                item.GenDoBeforeSave( parent );
        }

        internal virtual void DoBeforeSave( GenPurchaseOrder parent ) {
        }

        internal virtual void GenDoAfterSave( GenPurchaseOrder parent ) {
            DoAfterSave( parent );
            foreach( PurchaseOrderPaymentLine item in this )
                item.GenDoAfterSave( parent );
        }

        internal virtual void DoAfterSave( GenPurchaseOrder parent ) {
        }
        #endregion

        #region Clone
        public virtual void CloneFrom( PurchaseOrderPaymentLineList source ) {
            RaiseListChangedEvents = false;

            // Removal goes through a copy, because removing items while enumerating this list
            // would fail.
            List<PurchaseOrderPaymentLine> removedItems = new List<PurchaseOrderPaymentLine>( this );
            foreach( PurchaseOrderPaymentLine item in removedItems )
                Remove( item );

            foreach( PurchaseOrderPaymentLine sourceItem in source ) {
                PurchaseOrderPaymentLine item = PurchaseOrderPaymentLine.NewPurchaseOrderPaymentLine();
                item.CloneFrom( sourceItem );
                Add( item );
            }
            RaiseListChangedEvents = true;
        }

        public void ResetVersion() {
            foreach( PurchaseOrderPaymentLine item in this )
                item.ResetVersion();
        }

        #endregion

        #region Fetch

        internal virtual void Fetch( NullableDataReader dr ) {
            RaiseListChangedEvents = false;
            // Clearing DeletedList as well drops any deletions still pending from before the
            // reload.
            Clear();
            DeletedList.Clear();
            while( dr.Read() )
                Add( PurchaseOrderPaymentLine.GetPurchaseOrderPaymentLine( dr ) );
            RaiseListChangedEvents = true;
        }
        #endregion

        #region Self DBcalls
        internal virtual void Update( GenPurchaseOrder parent, SqlConnection cn ) {
            RaiseListChangedEvents = false;
            // Deletions run first. DeletedList is then cleared so a later Update does not delete
            // the same rows again.
            foreach( PurchaseOrderPaymentLine item in DeletedList )
                item.DeleteSelf( parent, cn );
            DeletedList.Clear();

            foreach( PurchaseOrderPaymentLine item in this ) {
                // IsNew decides between Insert and Update for each remaining line.
                if( item.IsNew )
                    item.Insert( parent, cn );
                else
                    item.Update( parent, cn );
            }
            RaiseListChangedEvents = true;
        }
        #endregion

        #region Export To List
        public virtual List<PurchaseOrderPaymentLine> ExportToList() {
            // The new list shares the same line objects, so adding to or removing from it leaves
            // this list unchanged.
            List<PurchaseOrderPaymentLine> list = new List<PurchaseOrderPaymentLine>();
            foreach( PurchaseOrderPaymentLine item in this ) {
                list.Add( item );
            }
            return list;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla.Data;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module 
{
	 /// <summary>
	/// This is the generated base class of <see cref="VendorAddressList"/> Child List Object, which is a collection of <see cref="VendorAddress"/> Child Object.
	/// </summary>
	[Serializable]
	public class GenVendorAddressList : Csla.BusinessListBase<VendorAddressList, VendorAddress>
	{
        #region Methods
        /// <summary>
        /// Returns a 1-based position found by reference equality, or null when the item is not in
        /// the list.
        /// </summary>
        public virtual int? GetLineNumber(VendorAddress item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (item == this[i])
                {
                    return i + 1;
                }
            }
            return null;
        }
		
		/// <summary>
		/// Adds a new item with its default values set.
		/// </summary>
        public virtual void AddNewVendorAddress()
		{
			VendorAddress vendorAddress = VendorAddress.NewVendorAddress();
			Add(vendorAddress);
            // Defaults are set after Add, so DoSetDefaultValues can already see the item inside
            // its parent list.
            vendorAddress.DoSetDefaultValues();
		}

        /// <summary>
        /// Adds and returns a new item with its default values set.
        /// </summary>
        public VendorAddress AddNew()
        {
            VendorAddress vendorAddress = VendorAddress.NewVendorAddress();
            Add(vendorAddress);
            vendorAddress.DoSetDefaultValues();
            return vendorAddress;
        }

        protected override object AddNewCore()
        {
            VendorAddress vendorAddress = VendorAddress.NewVendorAddress();
            Add(vendorAddress);
            vendorAddress.DoSetDefaultValues();
            return vendorAddress;
        }
        #endregion

		#region Factory Methods
				
		/// <summary>
		/// Creates the child list.
		/// </summary>
        protected GenVendorAddressList()
		{
            AllowNew = true;
            MarkAsChild();
		}

		#endregion

        #region Child Management

        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
            DoBeforeSave(parent);

            foreach (VendorAddress item in this)
            {
                item.GenDoBeforeSave(parent);
            }
        }

        internal virtual void DoBeforeSave(GenVendor parent)
        {
        }


        internal virtual void GenDoAfterSave(GenVendor parent)
        {
            DoAfterSave(parent);

            foreach (VendorAddress item in this)
            {
                item.GenDoAfterSave(parent);
            }
        }

        internal virtual void DoAfterSave(GenVendor parent)
        {
        }
        #endregion // End of Child Management

        #region CloneFrom

        /// <summary>
        /// List events are suspended while the list is emptied and refilled, so bound controls
        /// refresh once rather than once per item. Removed items go into DeletedList and are
        /// deleted on the next save. Each copy is a new item with its own temporary id.
        /// </summary>
        public virtual void CloneFrom(VendorAddressList source)
        {
            RaiseListChangedEvents = false;
            // Remove all items
            List<VendorAddress> listToBeRemove = new List<VendorAddress>(this);
            foreach (VendorAddress item in listToBeRemove)
            {
                this.Remove(item);
            }

            // Create clone
            foreach (VendorAddress item in source)
            {
                VendorAddress newItem = VendorAddress.NewVendorAddress();
                newItem.CloneFrom(item);
                this.Add(newItem);
            }
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        #endregion

        #region Version

        /// <summary>
        /// To be called before creating a new instance.
        /// This is needed to ensure the object still can be distinguished with the IsNew property.
        /// </summary>
        public void ResetVersion()
        {
            foreach (VendorAddress item in this)
            {
                item.ResetVersion();
            }
        }

        #endregion

        #region Root Persistence
        internal virtual void Fetch(NullableDataReader dr)
		{
			// Items that were just loaded are added with events turned off, and Clear drops any
			// previous contents.
			RaiseListChangedEvents = false;
			Clear();
			while ( dr.Read() )
			{
				Add(VendorAddress.GetVendorAddress(dr));
			}
			RaiseListChangedEvents = true;
		}
        /// <summary>
		/// Update all modified and newly added children, and delete removed children.
		/// </summary>
        internal virtual void Update(GenVendor parent, SqlConnection cn)
        {
            // Deletions run before inserts and updates within the same connection. DeletedList is
            // cleared afterwards so that a later save does not delete the same rows again.
            RaiseListChangedEvents = false;

            foreach (VendorAddress item in this.DeletedList)
            {
                item.DeleteSelf(parent, cn);
            }

            // Reset the list.
            this.DeletedList.Clear();

            // Update all children.
            foreach (VendorAddress item in this)
            {
                // New items are inserted, and all other items are updated whether they were edited
                // or not.
                if (item.IsNew)
                {
                    item.Insert(parent, cn);
                } else
                {
                    item.Update(parent, cn);
                }
            }

            RaiseListChangedEvents = true;
        }
        #endregion

        #region Export to List Object

        public virtual List<VendorAddress> ExportToList()
		{
            List<VendorAddress> exportList = new List<VendorAddress>();
            
            foreach (VendorAddress item in this)
            {
                    exportList.Add(item);
            }
            return exportList;
        }
		
		#endregion // Export to List Object
	}
}

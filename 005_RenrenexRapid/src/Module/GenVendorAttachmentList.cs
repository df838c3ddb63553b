using System;
using  Csla;
using  Csla.Validation;
using  Csla.Data;
using Renrenex.Rapid.Base;
using log4net;
using System.Collections.Generic;
using System.ComponentModel;
namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// VendorAttachmentList (editable child list).<br />
    /// This is a generated <see cref="VendorAttachmentList"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is an editable child list.<br />
    /// </remarks>
    [Serializable()]
    public class GenVendorAttachmentList : BusinessListBase<VendorAttachmentList, VendorAttachment>
    {
        #region GenVendorAttachmentList Implementations

        #region "Factory Methods"

        /// <summary>
        /// Returns the item's position counting from 1, or null when the item is not in the list;
        /// matching is by reference.
        /// </summary>
        public virtual int? GetLineNumber(VendorAttachment item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (item == this[i])
                    return i + 1;
            }
            return null;
        }

        /// <summary>
        /// Adds a new VendorAttachment to the list.
        /// </summary>
        public virtual void AddNewVendorAttachment()
        {
            VendorAttachment VendorAttachment = VendorAttachment.NewVendorAttachment();
            this.Add(VendorAttachment);
            // Defaults are set only after the item is in the list, so any default that depends on
            // the list sees the new item there.
            VendorAttachment.DoSetDefaultValues();
        }

        /// <summary>
        /// Adds a new VendorAttachment to the list.
        /// </summary>
        public VendorAttachment AddNew()
        {
            VendorAttachment VendorAttachment = VendorAttachment.NewVendorAttachment();
            this.Add(VendorAttachment);
            VendorAttachment.DoSetDefaultValues();
            return VendorAttachment;
        }

        /// <summary>
        /// System.ComponentModel.IBindingList.AddNew implementation.
        /// </summary>
        protected override object AddNewCore()
        {
            VendorAttachment VendorAttachment = VendorAttachment.NewVendorAttachment();
            this.Add(VendorAttachment);
            VendorAttachment.DoSetDefaultValues();
            return VendorAttachment;
        }
        #endregion



        #region "Constructors"
        protected GenVendorAttachmentList()
        {
            AllowNew = true;
            MarkAsChild();
        }
        #endregion
        #endregion
        #region Save
        /// <summary>
        /// Save any changes made.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
            DoBeforeSave(parent);
            foreach (VendorAttachment item in this)
            {
                item.GenDoBeforeSave(parent);
            }

        }
        internal virtual void DoBeforeSave(GenVendor parent)
        {
        }

        /// <summary>
        /// Save any changes made.
        /// </summary>
        internal virtual void GenDoAfterSave(GenVendor parent)
        {
            DoAfterSave(parent);

            foreach (VendorAttachment item in this)
            {
                item.GenDoAfterSave(parent);
            }
        }

        internal virtual void DoAfterSave(GenVendor parent)
        {
        }


        public virtual void CloneFrom(VendorAttachmentList source)
        {

            // Don't allow List to be raised while cloning
            RaiseListChangedEvents = false;

            // Remove all detached items 
            List<VendorAttachment> removedList = new List<VendorAttachment>(this);
            foreach (VendorAttachment item in removedList)
            {
                // Removing puts each item on DeletedList, so the next Update deletes the existing
                // rows.
                this.Remove(item);
            }

            foreach (VendorAttachment item in source)
            {
                // Each source item is copied into a fresh object, so the copies get new negative
                // ids and are inserted as new rows.
                VendorAttachment newitem = VendorAttachment.NewVendorAttachment();
                newitem.CloneFrom(item);
                Add(newitem);
            }

            // resume List change event level
            RaiseListChangedEvents = true;
        }

        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // The list is cleared before reading so a refetch replaces the items instead of
            // appending to them.
            this.Clear();
            this.DeletedList.Clear();
            // Process refeching child collections
            while (dr.Read())
            {
                this.Add(VendorAttachment.GetVendorAttachment(dr));
            }
            RaiseListChangedEvents = true;
        }

        #region Update


        /// <summary>
        /// Update the list and its items into Database.
        /// </summary>
        /// <param name="cn"></param>
        internal virtual void Update(GenVendor parent, System.Data.SqlClient.SqlConnection cn)
        {
            // Don't allow List to be raised while updating
            RaiseListChangedEvents = false;

            // removed all removed items from database.
            foreach (VendorAttachment obj in this.DeletedList)
            {
                obj.DeleteSelf(parent, cn);
            }

            // Once we've done that, we can remove them from memory
            this.DeletedList.Clear();

            // update existing items in list which takes care of 
            // any changes receieved above (new ids, timestamps, etc.)
            {
                foreach (VendorAttachment obj in this)
                {
                    // Insert or Update is chosen by IsNew; each one returns without a database
                    // call when the item is not dirty.
                    if (obj.IsNew) obj.Insert(parent, cn);
                    else obj.Update(parent, cn);
                }
                // List change events are switched back on only after a successful save; an
                // exception from a child leaves them off.
                RaiseListChangedEvents = true;
                }
        }


        #endregion

        #endregion
        public virtual List<VendorAttachment> ExportToList()
        {
            List<VendorAttachment> list = new List<VendorAttachment>();
            foreach (VendorAttachment attachment in this)
            {
                list.Add(attachment);
            }
            return list;
        }
    }
}

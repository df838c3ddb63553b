/*
 * GenCustomerAttachmentList is the CSLA child list holding a customer's attachments. It creates
 * new attachments with their defaults applied after they are added. It loads rows from a reader,
 * cascades before/after-save hooks to each child, and saves by deleting removed children first,
 * then inserting new ones and updating existing ones on the parent's connection.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
	public class GenCustomerAttachmentList : BusinessListBase<CustomerAttachmentList, CustomerAttachment> {
		/// <summary>
		/// Matches by reference and returns a 1-based position, so the third item gives 3. An item
		/// not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(CustomerAttachment item) {
      for (int x=0; x<this.Count; x++) {
        if (item == this[x]) return x+1;
      }
      return null;
    }

        public virtual void AddNewCustomerAttachment() {
            CustomerAttachment newCustomerAttachment = CustomerAttachment.NewCustomerAttachment();
			Add(newCustomerAttachment);
			newCustomerAttachment.DoSetDefaultValues();
		}

		public CustomerAttachment AddNew() {
            CustomerAttachment newCustomerAttachment = CustomerAttachment.NewCustomerAttachment();
			Add(newCustomerAttachment);
			newCustomerAttachment.DoSetDefaultValues();
			return newCustomerAttachment;
		}

        /// <summary>
        /// Used by data binding when a grid adds a row; it creates the item the same way AddNew
        /// does.
        /// </summary>
        protected override object AddNewCore() {
            CustomerAttachment newCustomerAttachment = CustomerAttachment.NewCustomerAttachment();
      Add(newCustomerAttachment);
			newCustomerAttachment.DoSetDefaultValues();
      return newCustomerAttachment;
    }

    /// <summary>
    /// Marks the list as a child so it is saved through its parent customer, not on its own.
    /// </summary>
    protected GenCustomerAttachmentList() {
      AllowNew = true;
      MarkAsChild();
    }

    internal virtual void GenDoBeforeSave(GenCustomer parent) {
      DoBeforeSave(parent);
			foreach (CustomerAttachment nextChild in this) {
        nextChild.GenDoBeforeSave(parent);
			}
    }
		internal virtual void DoBeforeSave(GenCustomer parent) {}
      
    internal virtual void GenDoAfterSave(GenCustomer parent) {
      DoAfterSave(parent);
			foreach (CustomerAttachment nextChild in this) {
        nextChild.GenDoAfterSave(parent);
			}
    }
		internal virtual void DoAfterSave(GenCustomer parent) {}

    public virtual void CloneFrom(CustomerAttachmentList source) {
      RaiseListChangedEvents = false;
      // The current items are copied into a snapshot first, because removing while enumerating the
      // list itself would fail. Removal goes through Remove so CSLA tracks the removed items as
      // deleted.
      List<CustomerAttachment> originalAtts = new List<CustomerAttachment>(this);
      foreach (CustomerAttachment att in originalAtts) {
        Remove(att);
      }
      foreach (CustomerAttachment nextChild in source) {
				CustomerAttachment newCustomerAttachment = CustomerAttachment.NewCustomerAttachment();
        newCustomerAttachment.CloneFrom(nextChild);
        Add(newCustomerAttachment);
      }
      RaiseListChangedEvents = true;
    }
    

#region Data Access

    /// <summary>
    /// Clears the list, then adds one attachment per remaining row until the reader is used up.
    /// </summary>
    internal virtual void Fetch(NullableDataReader dr) {
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read()) {
        Add(CustomerAttachment.GetCustomerAttachment(dr));
			}
      RaiseListChangedEvents = true;
    }

    internal virtual void Update(GenCustomer parent, System.Data.SqlClient.SqlConnection cn) {
      RaiseListChangedEvents = false;
      // update (thus deleting) any deleted child objects
      foreach (CustomerAttachment nextField in DeletedList) {
        nextField.DeleteSelf(parent, cn);
      }
      // now that they are deleted, remove them from memory too
      DeletedList.Clear();

      // add/update any current child objects
      foreach (CustomerAttachment nextChild in this) {
        if (nextChild.IsNew) {
          nextChild.Insert(parent, cn);
        } else {
          nextChild.Update(parent, cn);
        }
			}
      RaiseListChangedEvents = true;
    }
    #endregion
    
    /// <summary>
    /// Returns a new list holding the same attachment objects; changes to an item show up in both
    /// lists.
    /// </summary>
    public virtual List<CustomerAttachment> ExportToList() {
      List<CustomerAttachment> result = new List<CustomerAttachment>();
      foreach (CustomerAttachment nextChild in this) {
        result.Add(nextChild);
      }
      return result;
    }
  }
}

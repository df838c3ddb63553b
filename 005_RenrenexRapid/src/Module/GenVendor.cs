/*
 * Holds one vendor record and its address, item and attachment child lists as a CSLA editable root
 * object, and moves it to and from SQL Server through stored procedures. Property setters record
 * edits through PropertyHasChanged. Save checks access rights, stamps the current user and runs
 * the child lists' pre-save hooks before handing off to the CSLA data portal, which calls
 * DataPortal_Insert, DataPortal_Update or DataPortal_DeleteSelf inside a transaction scope. Those
 * bodies write the vendor row first and then the child lists on the same connection. Around that
 * write they reconcile attachment links beforehand and delete orphaned file attachments
 * afterwards. Version and MaxVersion let a historical copy be loaded into the object, and while
 * one is loaded the edit and delete checks return false.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Csla;

using System.Runtime.Serialization;

using Csla.Validation;
namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// Serializable lets the CSLA data portal copy the object between client and server. The many
  /// (Vendor)this casts require every runtime instance to be a Vendor, so this type is only
  /// constructed through that subclass; its constructor is protected.
  /// </summary>
  [Serializable]
  public class GenVendor : RenrenexBusinessBase<Vendor>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp
  {
    
    #region Business Properties and Methods

      protected int _VendorId;
      /// <summary>
      /// DataObjectField(true, true) marks the id for data-binding tools as the primary key and as
      /// generated by the database.
      /// </summary>
      [System.ComponentModel.DataObjectField(true, true)]
      public virtual int VendorId { 
          get 
          {
            return _VendorId;
          }
      }

      protected Byte[] _Timestamp = new Byte[8];
      public virtual Byte[] Timestamp { 
          get 
          {
            return _Timestamp;
          }
      }

      protected Int32 _LastModUserId;
      public virtual Int32 LastModUserId 
      { 
          get 
          {
            return _LastModUserId;
          }
          set
          {
              // The setter raises PropertyHasChanged only when the value really differs. That call
              // marks the object dirty, reruns the rules for the property and raises
              // PropertyChanged. GenDoBeforeSave writes the field directly and bypasses all of
              // this.
              if (_LastModUserId != value)
              {
                _LastModUserId = value;
                PropertyHasChanged("LastModUserId");
              }
         }
      }
      
      protected SmartDate _LastModDttm;
      public virtual SmartDate LastModDttm 
      { 
          get 
          {
            return _LastModDttm;
          }
          set
          {
              if (_LastModDttm != value)
              {
                _LastModDttm = value;
                PropertyHasChanged("LastModDttm");
              }
         }
      }
      
      protected Int32 _Version;
      public virtual Int32 Version { 
          get 
          {
            return _Version;
          }
      }

      protected String _Name = string.Empty;
      public virtual String Name 
      { 
          get 
          {
            return _Name;
          }
          set
          {
              // Null is normalised to empty before the comparison. Setting null on a field that
              // already holds "" therefore changes nothing and raises no notification.
              if (value == null) {value = string.Empty;}
              // Name carries the StringRequired rule, so storing "" here makes the object invalid.
              // Because of the normalisation above, setting null has the same effect.
              if (_Name != value)
              {
                _Name = value;
                PropertyHasChanged("Name");
              }
         }
      }
      
      protected String _Remarks = string.Empty;
      public virtual String Remarks 
      { 
          get 
          {
            return _Remarks;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Remarks != value)
              {
                _Remarks = value;
                PropertyHasChanged("Remarks");
              }
         }
      }
      
      protected Nullable<Int32> _DefaultPaymentTermsId;
      public virtual Nullable<Int32> DefaultPaymentTermsId 
      { 
          get 
          {
            return _DefaultPaymentTermsId;
          }
          set
          {
              Nullable<Int32> curValue = _DefaultPaymentTermsId;
              Nullable<Int32> newValue = value;
              // Comparing both the value and HasValue treats null and 0 as different. With a
              // current null and a new 0, GetValueOrDefault gives 0 for both, but HasValue
              // differs, so the change is recorded.
              if (curValue.GetValueOrDefault() != newValue.GetValueOrDefault() || curValue.HasValue != newValue.HasValue)
              {
                _DefaultPaymentTermsId = value;
                PropertyHasChanged("DefaultPaymentTermsId");
              }
         }
      }
      
      protected Nullable<Int32> _DefaultOrderTaxCodeId;
      public virtual Nullable<Int32> DefaultOrderTaxCodeId 
      { 
          get 
          {
            return _DefaultOrderTaxCodeId;
          }
          set
          {
              Nullable<Int32> curValue = _DefaultOrderTaxCodeId;
              Nullable<Int32> newValue = value;
              // Same null-aware comparison as DefaultPaymentTermsId: null to 0 and 0 to null both
              // count as changes, while 5 to 5 does not.
              if (curValue.GetValueOrDefault() != newValue.GetValueOrDefault() || curValue.HasValue != newValue.HasValue)
              {
                _DefaultOrderTaxCodeId = value;
                PropertyHasChanged("DefaultOrderTaxCodeId");
              }
         }
      }
      
      protected String _DefaultCarrier = string.Empty;
      public virtual String DefaultCarrier 
      { 
          get 
          {
            return _DefaultCarrier;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_DefaultCarrier != value)
              {
                _DefaultCarrier = value;
                PropertyHasChanged("DefaultCarrier");
              }
         }
      }
      
      protected String _Address1 = string.Empty;
      public virtual String Address1 
      { 
          get 
          {
            return _Address1;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Address1 != value)
              {
                _Address1 = value;
                PropertyHasChanged("Address1");
              }
         }
      }
      
      protected String _Address2 = string.Empty;
      public virtual String Address2 
      { 
          get 
          {
            return _Address2;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Address2 != value)
              {
                _Address2 = value;
                PropertyHasChanged("Address2");
              }
         }
      }
      
      protected String _City = string.Empty;
      public virtual String City 
      { 
          get 
          {
            return _City;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_City != value)
              {
                _City = value;
                PropertyHasChanged("City");
              }
         }
      }
      
      protected String _State = string.Empty;
      public virtual String State 
      { 
          get 
          {
            return _State;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_State != value)
              {
                _State = value;
                PropertyHasChanged("State");
              }
         }
      }
      
      protected String _Country = string.Empty;
      public virtual String Country 
      { 
          get 
          {
            return _Country;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Country != value)
              {
                _Country = value;
                PropertyHasChanged("Country");
              }
         }
      }
      
      protected String _PostalCode = string.Empty;
      public virtual String PostalCode 
      { 
          get 
          {
            return _PostalCode;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_PostalCode != value)
              {
                _PostalCode = value;
                PropertyHasChanged("PostalCode");
              }
         }
      }
      
      protected String _AddressRemarks = string.Empty;
      public virtual String AddressRemarks 
      { 
          get 
          {
            return _AddressRemarks;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_AddressRemarks != value)
              {
                _AddressRemarks = value;
                PropertyHasChanged("AddressRemarks");
              }
         }
      }
      
      protected Nullable<Int32> _AddressType;
      public virtual Nullable<Int32> AddressType 
      { 
          get 
          {
            return _AddressType;
          }
          set
          {
              // Same value-plus-HasValue comparison used for the other nullable ids.
              Nullable<Int32> curValue = _AddressType;
              Nullable<Int32> newValue = value;
              if (curValue.GetValueOrDefault() != newValue.GetValueOrDefault() || curValue.HasValue != newValue.HasValue)
              {
                _AddressType = value;
                PropertyHasChanged("AddressType");
              }
         }
      }
      
      protected String _ContactName = string.Empty;
      public virtual String ContactName 
      { 
          get 
          {
            return _ContactName;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_ContactName != value)
              {
                _ContactName = value;
                PropertyHasChanged("ContactName");
              }
         }
      }
      
      protected String _Phone = string.Empty;
      public virtual String Phone 
      { 
          get 
          {
            return _Phone;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Phone != value)
              {
                _Phone = value;
                PropertyHasChanged("Phone");
              }
         }
      }
      
      protected String _Fax = string.Empty;
      public virtual String Fax 
      { 
          get 
          {
            return _Fax;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Fax != value)
              {
                _Fax = value;
                PropertyHasChanged("Fax");
              }
         }
      }
      
      protected String _Email = string.Empty;
      public virtual String Email 
      { 
          get 
          {
            return _Email;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Email != value)
              {
                _Email = value;
                PropertyHasChanged("Email");
              }
         }
      }
      
      protected String _Custom1 = string.Empty;
      public virtual String Custom1 
      { 
          get 
          {
            return _Custom1;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom1 != value)
              {
                _Custom1 = value;
                PropertyHasChanged("Custom1");
              }
         }
      }
      
      protected String _Custom2 = string.Empty;
      public virtual String Custom2 
      { 
          get 
          {
            return _Custom2;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom2 != value)
              {
                _Custom2 = value;
                PropertyHasChanged("Custom2");
              }
         }
      }
      
      protected String _Custom3 = string.Empty;
      public virtual String Custom3 
      { 
          get 
          {
            return _Custom3;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom3 != value)
              {
                _Custom3 = value;
                PropertyHasChanged("Custom3");
              }
         }
      }
      
      protected String _Custom4 = string.Empty;
      public virtual String Custom4 
      { 
          get 
          {
            return _Custom4;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom4 != value)
              {
                _Custom4 = value;
                PropertyHasChanged("Custom4");
              }
         }
      }
      
      protected String _Custom5 = string.Empty;
      public virtual String Custom5 
      { 
          get 
          {
            return _Custom5;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom5 != value)
              {
                _Custom5 = value;
                PropertyHasChanged("Custom5");
              }
         }
      }
      
      protected Boolean _IsActive;
      public virtual Boolean IsActive 
      { 
          get 
          {
            return _IsActive;
          }
          set
          {
              if (_IsActive != value)
              {
                _IsActive = value;
                PropertyHasChanged("IsActive");
              }
         }
      }
      
      protected String _Custom6 = string.Empty;
      public virtual String Custom6 
      { 
          get 
          {
            return _Custom6;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom6 != value)
              {
                _Custom6 = value;
                PropertyHasChanged("Custom6");
              }
         }
      }
      
      protected String _Custom7 = string.Empty;
      public virtual String Custom7 
      { 
          get 
          {
            return _Custom7;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom7 != value)
              {
                _Custom7 = value;
                PropertyHasChanged("Custom7");
              }
         }
      }
      
      protected String _Custom8 = string.Empty;
      public virtual String Custom8 
      { 
          get 
          {
            return _Custom8;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom8 != value)
              {
                _Custom8 = value;
                PropertyHasChanged("Custom8");
              }
         }
      }
      
      protected String _Custom9 = string.Empty;
      public virtual String Custom9 
      { 
          get 
          {
            return _Custom9;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom9 != value)
              {
                _Custom9 = value;
                PropertyHasChanged("Custom9");
              }
         }
      }
      
      protected String _Custom10 = string.Empty;
      public virtual String Custom10 
      { 
          get 
          {
            return _Custom10;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Custom10 != value)
              {
                _Custom10 = value;
                PropertyHasChanged("Custom10");
              }
         }
      }
      
      protected String _Website = string.Empty;
      public virtual String Website 
      { 
          get 
          {
            return _Website;
          }
          set
          {
              if (value == null) {value = string.Empty;}
              if (_Website != value)
              {
                _Website = value;
                PropertyHasChanged("Website");
              }
         }
      }
      
      /// <summary>
      /// This is a plain Int32, not nullable, so a new vendor sends 0 unless a default or the
      /// caller sets it.
      /// </summary>
      protected Int32 _CurrencyId;
      public virtual Int32 CurrencyId 
      { 
          get 
          {
            return _CurrencyId;
          }
          set
          {
              if (_CurrencyId != value)
              {
                _CurrencyId = value;
                PropertyHasChanged("CurrencyId");
              }
         }
      }
      
      
      /// <summary>
      /// A value of -1 marks the object as the current record rather than a historical copy.
      /// CanEditObject and CanDeleteObject accept -1, or a value equal to Version. The setter
      /// raises no change notification and does not mark the object dirty.
      /// </summary>
      protected int _MaxVersion = -1;
      public virtual int MaxVersion { get { return _MaxVersion; } set { _MaxVersion = value; } }
      
      /// <summary>
      /// Hook for subclasses. The constructor and OnDeserialized subscribe a non-null result to
      /// VendorAddressList.ListChanged, and null means no handler is attached.
      /// </summary>
      protected virtual System.ComponentModel.ListChangedEventHandler DoVendorAddressListChangedHandler()
      {
        return null;
      }
      
      /// <summary>
      /// Same hook pattern for VendorItemList.ListChanged.
      /// </summary>
      protected virtual System.ComponentModel.ListChangedEventHandler DoVendorItemListChangedHandler()
      {
        return null;
      }
      
      /// <summary>
      /// Same hook pattern for VendorAttachmentList.ListChanged.
      /// </summary>
      protected virtual System.ComponentModel.ListChangedEventHandler DoVendorAttachmentListChangedHandler()
      {
        return null;
      }
      

      /// <summary>
      /// All three child lists are created by field initialisers, so they are non-null before the
      /// constructor body runs and links them to this parent. Fetch fills them in place rather than
      /// replacing them.
      /// </summary>
      protected VendorAddressList _VendorAddressList = VendorAddressList.NewVendorAddressList();
      public VendorAddressList VendorAddressList
      {
          get 
          { 
              return _VendorAddressList; 
          }
      }
      
      protected VendorItemList _VendorItemList = VendorItemList.NewVendorItemList();
      public VendorItemList VendorItemList
      {
          get 
          { 
              return _VendorItemList; 
          }
      }
      
      protected VendorAttachmentList _VendorAttachmentList = VendorAttachmentList.NewVendorAttachmentList();
      public VendorAttachmentList VendorAttachmentList
      {
          get 
          { 
              return _VendorAttachmentList; 
          }
      }
      
      /// <summary>
      /// The vendor is valid only when its own rules and each child list are valid. For example,
      /// one address with a broken rule makes the whole vendor invalid, and that in turn makes
      /// base.Save throw.
      /// </summary>
      [System.ComponentModel.Browsable(true)]
      public override bool IsValid
      {
      
          get
          {
            return base.IsValid && VendorAddressList.IsValid && VendorItemList.IsValid && VendorAttachmentList.IsValid;
          }
      }
      
      /// <summary>
      /// A change in any child list counts as a change to the vendor. Adding an item while all
      /// vendor fields stay untouched still gives IsDirty true, so Save still goes to the data
      /// portal.
      /// </summary>
      public override bool IsDirty
      {
      
          get
          {
              return base.IsDirty || VendorAddressList.IsDirty || VendorItemList.IsDirty || VendorAttachmentList.IsDirty;
          }
      }
      
        
        /// <summary>
        /// The full list of file attachments that the vendor should end up linked to. Null means no
        /// attachment change is requested. It is consumed and reset to null by
        /// UpdateAttachmentsBeforeSave.
        /// </summary>
        private List<FileAttachment> _UpdateAttachments = null;
        public List<FileAttachment> UpdateAttachments
        {
            get { return _UpdateAttachments; }
            set
            {
                // This is a reference comparison, so assigning the same list instance again is
                // ignored. Assigning a new list marks the object dirty, which makes the next Save
                // reach the server even if nothing else changed.
                if (_UpdateAttachments != value)
                {
                    _UpdateAttachments = value;
                    PropertyHasChanged("UpdateAttachments");
                }
            }
        }
        
        /// <summary>
        /// Runs on the server inside the save transaction, before the vendor row is written. It
        /// makes VendorAttachmentList match UpdateAttachments exactly, and it queues the ids of
        /// dropped attachments so UpdateAttachmentsAfterSave can delete those files once the links
        /// are gone.
        /// </summary>
        protected virtual void UpdateAttachmentsBeforeSave(System.Data.SqlClient.SqlConnection cn)
        {
            // With no requested change, this returns early and leaves serverToDeleteAttachmentIds
            // as it is.
            if (_UpdateAttachments == null) return;
            for (int i = 0; i < _UpdateAttachments.Count; i++)
            {
                // Each attachment is saved first, and its entry is replaced with the object Save
                // returns. A new attachment therefore carries its database id before the id
                // comparisons below use it.
                _UpdateAttachments[i] = _UpdateAttachments[i].Save();
            }
           
            // The cleanup list is rebuilt on each reconciliation, so only ids dropped in this save
            // are deleted afterwards.
            serverToDeleteAttachmentIds = new List<int>();
            // The loop walks backwards because entries are removed while iterating, so removal
            // does not shift items that have not been visited yet. For example, with links to ids
            // 4 and 7 and a requested list of 7 and 9, link 4 is removed and id 4 is queued.
            for (int i = VendorAttachmentList.Count - 1; i >= 0; i--)
            {
                VendorAttachment va = VendorAttachmentList[i];
                Boolean isFound = false;
                foreach (FileAttachment fa in _UpdateAttachments)
                {
                  
                  if (fa.FileAttachmentId == va.FileAttachmentId) 
                  {
                     isFound = true;
                     break;
                  }
                }
                if (!isFound)
                {
                  // Removing a child from a CSLA business list sends it to the list's deleted
                  // items, so the list's Update call later deletes that link row.
                  VendorAttachmentList.Remove(va);
                  // file has been removed, add to the cleanup list
                  serverToDeleteAttachmentIds.Add(va.FileAttachmentId);
                }
            }
            
            // Second pass: any requested attachment with no existing link gets one. In the example
            // above, id 9 gains a new VendorAttachment, while 7 is left as it was.
            foreach (FileAttachment fa in _UpdateAttachments)
            {
                Boolean isFound = false;
                foreach (VendorAttachment va in VendorAttachmentList)
                {
                  if (fa.FileAttachmentId == va.FileAttachmentId) 
                  {
                     isFound = true;
                     break;
                  }
                }
                if (!isFound)
                {
                   // AddNew creates the child inside the list, so the new link is inserted when
                   // the list's Update runs after the vendor row.
                   VendorAttachment newVa = VendorAttachmentList.AddNew();
                   newVa.VendorId = VendorId;
                   newVa.FileAttachmentId = fa.FileAttachmentId;
                }
            }
            // Clearing the field stops a later save from reconciling the same request twice.
            _UpdateAttachments = null;

        }
        
        /// <summary>
        /// Runs after the vendor row and the child lists are written, so the link rows for these
        /// ids are already gone when their file attachments are deleted. The list is then emptied,
        /// so a repeated call deletes nothing.
        /// </summary>
        protected virtual void UpdateAttachmentsAfterSave(System.Data.SqlClient.SqlConnection cn)
        {
            foreach (Int32 attachmentId in serverToDeleteAttachmentIds)
            {
                GenFileAttachment.DeleteFileAttachment(attachmentId);
            }
            serverToDeleteAttachmentIds = new List<int>();
        }
      
      
        /// <summary>
        /// Builds one flat list of broken rules in a fixed order: the vendor's own rules first,
        /// then each address, each item and each attachment. Each child supplies its rules through
        /// its own GetFullBrokenRules, so nested rules are included.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> brokenRules = new List<BrokenRule>();
            foreach (BrokenRule broken in this.BrokenRulesCollection)
            {
               brokenRules.Add(broken);
            }
            foreach (VendorAddress item in VendorAddressList)
            {
                foreach (BrokenRule broken in item.GetFullBrokenRules())
                {
                    brokenRules.Add(broken);
                }
            }
            foreach (VendorItem item in VendorItemList)
            {
                foreach (BrokenRule broken in item.GetFullBrokenRules())
                {
                    brokenRules.Add(broken);
                }
            }
            foreach (VendorAttachment item in VendorAttachmentList)
            {
                foreach (BrokenRule broken in item.GetFullBrokenRules())
                {
                    brokenRules.Add(broken);
                }
            }
            return brokenRules;
       }
       
       /// <summary>
       /// Registers the vendor's field rules: maximum lengths on most text fields and a required
       /// Name. Remarks, AddressRemarks, Custom1 to Custom10 and Website get no length rule here.
       /// </summary>
       protected override void AddBusinessRules()
       {
          // Length limits are counted in characters. A 201-character Name breaks this rule, and a
          // 200-character one passes.
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 200));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("DefaultCarrier", 100));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Address1", 200));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Address2", 200));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("City", 100));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("State", 50));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Country", 200));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PostalCode", 20));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ContactName", 200));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Phone", 50));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Fax", 50));
          ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Email", 100));

          // Because the setter turns null into "", an empty Name is the only way to break this
          // rule.
          ValidationRules.AddRule(CommonRules.StringRequired, "Name");
          
          // Subclass hook for extra rules. It runs after the generated rules, so its rules are
          // added alongside them.
          DoAddCustomBusinessRules();
         
       }
       
       protected virtual void DoAddCustomBusinessRules()
       {
       }
       
      /// <summary>
      /// Callers can use this to skip Save. It reads IsDirty, which also includes changes in the
      /// three child lists.
      /// </summary>
      public bool NoNeedForSaving()
      {
            // True means a save is not needed: nothing has changed, or it holds
            // an older version loaded from history. For example, MaxVersion 5 with Version 3
            // returns true, while MaxVersion -1, the value for a current record, never counts as
            // history.
            return !this.IsDirty || 
                (this.MaxVersion > 0 && ! (this.Version == this.MaxVersion));
      }

    #endregion
    
    #region Authorization Rules
    /// <summary>
    /// No per-property authorization rules are registered. Access is checked by the Can*Object
    /// methods instead.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Returns true if the current CSLA principle is allowed to create new
    /// instances of the Vendor object.
    /// </summary>
    public virtual bool CanAddObject()
    {
      // Adding a vendor is not restricted by any access right here.
      return true;
    }

    /// <summary>
    /// Returns true if the current CSLA principle is allowed to retrieve
    /// the Vendor object.
    /// </summary>
    public virtual bool CanGetObject()
    {
       // Reading requires the PUR_Vendor_View right of the session's application principal.
       return CurrentSession.AppPrincipal.HasAccess(AccessRights.PUR_Vendor_View);
    }

    /// <summary>
    /// Returns true if the current CSLA principle is allowed to delete
    /// the Vendor object.
    /// </summary>
    public virtual bool CanDeleteObject()
    {
        bool canSave = true;
        // A historical copy cannot be deleted. For example, MaxVersion 5 with Version 3 fails
        // here, while MaxVersion -1 or 5 with Version 5 passes on to the rights check.
        canSave = canSave && (this._MaxVersion == -1 || this._MaxVersion == this._Version);
        // Deleting uses the PUR_Vendor_Edit right; there is no separate delete right.
        canSave = canSave && CurrentSession.AppPrincipal.HasAccess(AccessRights.PUR_Vendor_Edit);
        return canSave;
    }

    /// <summary>
    /// Returns true if the current CSLA principle is allowed to update
    /// the Vendor object.
    /// </summary>
    public virtual bool CanEditObject()
    {
        bool canSave = true;
        // Same version gate as CanDeleteObject: MaxVersion 5 with Version 3 cannot be edited,
        // while -1 always passes to the rights check.
        canSave = canSave && (this._MaxVersion == -1 || this._MaxVersion == this._Version);
        canSave = canSave && CurrentSession.AppPrincipal.HasAccess(AccessRights.PUR_Vendor_Edit);
        return canSave;
    }
    #endregion
    
    #region Factory Methods
    /// <summary>
    /// CSLA uses this value to identify the object, for example in equality checks. Two unsaved
    /// vendors both report 0.
    /// </summary>
    protected override object GetIdValue()
    {
       return _VendorId;
    }
    
    /// <summary>
    /// Deletes by id without loading the vendor. DataPortal.Delete routes the Criteria to
    /// DataPortal_Delete(Criteria) on the server.
    /// </summary>
    public static void DeleteVendor(int id)
    {
      // The check runs on Vendor.SecurityInstance, not on a loaded vendor, so its version fields
      // are those of that instance.
      if (!Vendor.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove Vendor");
      DataPortal.Delete(new Criteria(id));
    }
    /// <summary>
    /// Order matters here. Access checks come first, then GenDoBeforeSave stamps the user and runs
    /// the child hooks, then the data portal save. The after-save hooks run on the object that save
    /// returns, which may be a different instance from this one.
    /// </summary>
    public override Vendor Save()
    {
        
        // Deleting also needs CanEditObject below, because that check runs for every save,
        // including inserts and deletes.
        if (IsDeleted && !CanDeleteObject())
           throw new System.Security.SecurityException("User not authorized to remove a resource");
        if (IsNew && !CanAddObject())
           throw new System.Security.SecurityException("User not authorized to add a resource");
        // This applies to new and deleted objects too. A historical copy, or a user without
        // PUR_Vendor_Edit, is refused for every kind of save.
        if (!CanEditObject())
           throw new System.Security.SecurityException("User not authorized to update a resource");

        // Runs before base.Save, so the stamped LastModUserId and any child preparation are part
        // of the data the portal sends.
        GenDoBeforeSave();

        try
        {
          // CSLA's Save throws ValidationException when IsValid is false, and IsValid here
          // includes the child lists. Otherwise the portal calls DataPortal_Insert,
          // DataPortal_Update or DataPortal_DeleteSelf, depending on IsNew and IsDeleted.
          Vendor savedObject = base.Save();
          // The after-save hooks are called on savedObject, so callers must keep using the
          // returned instance rather than this one.
          savedObject.GenDoAfterSave();
          return savedObject;
        }
        catch (ValidationException vex)
        {
          // Attaching the unsaved object lets a handler reach its broken rules, for example
          // through GetFullBrokenRules. The bare throw keeps the original stack trace.
          vex.Data["BusinessObject"] = this;
          throw;
        }

    }
    #endregion
    
      
    #region Cloning
    
    /// <summary>
    /// Client-side preparation, called from Save. The user id is written to the field directly, so
    /// it neither marks the object dirty nor triggers rule checks.
    /// </summary>
    internal virtual void GenDoBeforeSave()
    {
      
      _LastModUserId = CurrentSession.LoggedInUserId;
      
      // Each child list receives this parent in the same order used for the server writes:
      // addresses, then items, then attachments.
      _VendorAddressList.GenDoBeforeSave(this);
      _VendorItemList.GenDoBeforeSave(this);
      _VendorAttachmentList.GenDoBeforeSave(this);
        // The subclass hook runs last, after the user stamp and all child hooks.
        DoBeforeSave();
    }
    
    /// <summary>
    /// Mirrors GenDoBeforeSave on the saved instance: child lists first, then the subclass hook.
    /// </summary>
    internal virtual void GenDoAfterSave()
    {
      _VendorAddressList.GenDoAfterSave(this);
      _VendorItemList.GenDoAfterSave(this);
      _VendorAttachmentList.GenDoAfterSave(this);
        DoAfterSave();
    }
    

    internal virtual void DoBeforeSave()
    {

    }

    internal virtual void DoAfterSave()
    {

    }
    
    /// <summary>
    /// The public overload always runs DoCustomCloneFrom. SetToVersion uses the protected overload
    /// with false to skip it.
    /// </summary>
    public virtual void CloneFrom(Vendor source)
    {
        CloneFrom(source, true);
    }
    
    /// <summary>
    /// Copies field values from source without going through the setters, so no per-property
    /// notifications fire. _VendorId, _Timestamp, _LastModUserId and _LastModDttm are not copied,
    /// so the target keeps its own identity and timestamp.
    /// </summary>
    protected virtual void CloneFrom(Vendor source, bool doCustomCloneFrom)
    {
      _Name = source._Name;
      _Remarks = source._Remarks;
      _DefaultPaymentTermsId = source._DefaultPaymentTermsId;
      _DefaultOrderTaxCodeId = source._DefaultOrderTaxCodeId;
      _DefaultCarrier = source._DefaultCarrier;
      _Address1 = source._Address1;
      _Address2 = source._Address2;
      _City = source._City;
      _State = source._State;
      _Country = source._Country;
      _PostalCode = source._PostalCode;
      _AddressRemarks = source._AddressRemarks;
      _AddressType = source._AddressType;
      _ContactName = source._ContactName;
      _Phone = source._Phone;
      _Fax = source._Fax;
      _Email = source._Email;
      _Custom1 = source._Custom1;
      _Custom2 = source._Custom2;
      _Custom3 = source._Custom3;
      _Custom4 = source._Custom4;
      _Custom5 = source._Custom5;
      _IsActive = source._IsActive;
      _Custom6 = source._Custom6;
      _Custom7 = source._Custom7;
      _Custom8 = source._Custom8;
      _Custom9 = source._Custom9;
      _Custom10 = source._Custom10;
      _Website = source._Website;
      _CurrencyId = source._CurrencyId;
      // Version and MaxVersion are copied, so a historical source makes this object historical
      // too. After that, CanEditObject and CanDeleteObject return false for it.
      _MaxVersion = source._MaxVersion;
      _Version = source._Version;

      // Since the setters were bypassed, the object is marked dirty explicitly. It is marked even
      // when the copied values match the current ones.
      this.MarkDirty();
      
      // The child lists clone after the vendor fields and in the same address, item, attachment
      // order used elsewhere.
      this.VendorAddressList.CloneFrom(source.VendorAddressList);
      this.VendorItemList.CloneFrom(source.VendorItemList);
      this.VendorAttachmentList.CloneFrom(source.VendorAttachmentList);

      if (doCustomCloneFrom)
      {
         DoCustomCloneFrom(source);
      }
      // Rules are rechecked in full because no setter ran for the copied values. A copied
      // 250-character Name, for instance, only shows up as broken here.
      this.ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// Subclass hook for copying extra state. It runs after the child lists are cloned and before
    /// rules are rechecked.
    /// </summary>
    internal virtual void DoCustomCloneFrom(Vendor source)
    {
    }
    #endregion
    
    
	  #region Event Handling 
	  
      /// <summary>
      /// Subscribes the handler supplied by DoGetPropertyChangedEventHandler, if there is one. It
      /// is called from both the constructor and OnDeserialized.
      /// </summary>
      protected virtual void AddPropertyChangedHandler()
      {
        System.ComponentModel.PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
        if (handler != null)
        {
            this.PropertyChanged += handler;
        }
      }
      
      /// <summary>
      /// Returning null, the default, means no PropertyChanged handler is attached.
      /// </summary>
      protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
      {
         return null;
      }

    #endregion

    #region Constructor
    /// <summary>
    /// Builds a blank vendor. Defaults come first, then the handlers, then the child lists are
    /// linked to this parent and their hooks are wired. A final full rule check leaves a new vendor
    /// with an empty Name invalid from the start.
    /// </summary>
    protected GenVendor()
    {
      // Defaults are written to fields directly, before any handler is attached, so they raise no
      // change events and do not dirty the object.
      SetStaticDefaultValues();

       AddPropertyChangedHandler();
       
       // Each child list gets this object as its parent before any handler is attached to it.
       this.VendorAddressList.ParentVendor = (Vendor)this;
       System.ComponentModel.ListChangedEventHandler vendorAddressListChangedEventHandler = this.DoVendorAddressListChangedHandler();
       if (vendorAddressListChangedEventHandler != null)
       {
           this.VendorAddressList.ListChanged += vendorAddressListChangedEventHandler;
       }
       this.VendorItemList.ParentVendor = (Vendor)this;
       System.ComponentModel.ListChangedEventHandler vendorItemListChangedEventHandler = this.DoVendorItemListChangedHandler();
       if (vendorItemListChangedEventHandler != null)
       {
           this.VendorItemList.ListChanged += vendorItemListChangedEventHandler;
       }
       this.VendorAttachmentList.ParentVendor = (Vendor)this;
       System.ComponentModel.ListChangedEventHandler vendorAttachmentListChangedEventHandler = this.DoVendorAttachmentListChangedHandler();
       if (vendorAttachmentListChangedEventHandler != null)
       {
           this.VendorAttachmentList.ListChanged += vendorAttachmentListChangedEventHandler;
       }
       
      // Without this check a new vendor would report IsValid true until a property was first set.
      ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// A deserialized instance is built without running the constructor, so the parent links and
    /// ListChanged and PropertyChanged subscriptions are set up again here. Rules are not
    /// rechecked, because the broken-rule state travels with the object.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
       AddPropertyChangedHandler();
       
       this.VendorAddressList.ParentVendor = (Vendor)this;
       System.ComponentModel.ListChangedEventHandler vendorAddressListChangedEventHandler = this.DoVendorAddressListChangedHandler();
       if (vendorAddressListChangedEventHandler != null)
       {
           this.VendorAddressList.ListChanged += vendorAddressListChangedEventHandler;
       }
       this.VendorItemList.ParentVendor = (Vendor)this;
       System.ComponentModel.ListChangedEventHandler vendorItemListChangedEventHandler = this.DoVendorItemListChangedHandler();
       if (vendorItemListChangedEventHandler != null)
       {
           this.VendorItemList.ListChanged += vendorItemListChangedEventHandler;
       }
       this.VendorAttachmentList.ParentVendor = (Vendor)this;
       System.ComponentModel.ListChangedEventHandler vendorAttachmentListChangedEventHandler = this.DoVendorAttachmentListChangedHandler();
       if (vendorAttachmentListChangedEventHandler != null)
       {
           this.VendorAttachmentList.ListChanged += vendorAttachmentListChangedEventHandler;
       }
       
    }
    
    /// <summary>
    /// Subclasses can override this to change the starting values of a new vendor. IsActive starts
    /// true; the Custom6 to Custom10 and Website fields are set to "", which their initialisers
    /// already hold.
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {
       _IsActive = true;
       _Custom6 = "";
       _Custom7 = "";
       _Custom8 = "";
       _Custom9 = "";
       _Custom10 = "";
       _Website = "";
    }
    
    #endregion
    
    #region Version
  
    /// <summary>
    /// Replaces this object's field values with those of a vendor loaded through Vendor.GetVendor
    /// for the same id at the given version. Because the custom clone step is skipped, only
    /// generated fields and the child lists are copied. The object is then dirty and carries the
    /// source's Version and MaxVersion.
    /// </summary>
    public void SetToVersion(int version, int maxVersion)
    {
      Vendor source = Vendor.GetVendor(this._VendorId, version, maxVersion);
      // CloneFrom keeps this object's id and timestamp, so only the data values change.
      CloneFrom(source, false);
    }
    
    /// <summary>
    /// Turns the object back into a current record: Version 0 and MaxVersion -1, which makes the
    /// version gate in CanEditObject pass. Of the child lists, only the address list is reset here.
    /// </summary>
    public void ResetVersion()
    {
       _Version = 0;
       _MaxVersion = -1;
       _VendorAddressList.ResetVersion();
       
    }
    
    #endregion

    #region Unknown property changed
    
    /// <summary>
    /// Marks every child in every list dirty, and then the vendor itself. The next save therefore
    /// writes the whole tree even when nothing was edited.
    /// </summary>
    public void MarkAsDirty()
    {
        foreach (VendorAddress child in VendorAddressList)
        {
           child.MarkAsDirty();
        }
        foreach (VendorItem child in VendorItemList)
        {
           child.MarkAsDirty();
        }
        foreach (VendorAttachment child in VendorAttachmentList)
        {
           child.MarkAsDirty();
        }
        // The vendor is marked last, after all of its children.
        MarkDirty();
    }
    
    /// <summary>
    /// Clears dirty flags down the tree: children first, then the vendor.
    /// </summary>
    public void MarkAsClean()
    {
        foreach (VendorAddress child in VendorAddressList)
        {
           child.MarkAsClean();
        }
        foreach (VendorItem child in VendorItemList)
        {
           child.MarkAsClean();
        }
        foreach (VendorAttachment child in VendorAttachmentList)
        {
           child.MarkAsClean();
        }
        // In CSLA, MarkClean raises an unknown-property change notification. The flag makes
        // OnUnknownPropertyChanged below drop that event, so marking the object clean causes no
        // refresh of all properties.
        suppressUnknowPropertyChanged = true;
        MarkClean();
        suppressUnknowPropertyChanged = false;
    }

    /// <summary>
    /// True only for the duration of the MarkClean call just above; it is false at all other times.
    /// </summary>
    private bool suppressUnknowPropertyChanged = false;
    
    /// <summary>
    /// Forwards the notification to CSLA unless MarkAsClean is running.
    /// </summary>
    protected  override void OnUnknownPropertyChanged()
    {
       if (!suppressUnknowPropertyChanged)
          base.OnUnknownPropertyChanged();
    }
    
    #endregion
    
    #region Data Access

    // overridable method to be used for more specific SQL exception parsing
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
       // The default parser is the shared PublicInstance. All four data-portal wrappers use
       // whatever this method returns to turn SqlExceptions into the exceptions they throw.
       return SqlErrorParser.PublicInstance;
    }
    
    /// <summary>
    /// Server-side step run inside the transaction before the vendor row is written, by both the
    /// insert and update bodies. By default it reconciles the attachment links.
    /// </summary>
    protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn)
    {
       UpdateAttachmentsBeforeSave(cn);
    }

    /// <summary>
    /// Server-side step run after the vendor row and the child lists are written. By default it
    /// deletes the file attachments queued during reconciliation.
    /// </summary>
    protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn)
    {
       UpdateAttachmentsAfterSave(cn);
    }
        /// <summary>
        /// Ids of file attachments whose links were dropped in the current save.
        /// UpdateAttachmentsBeforeSave fills this list and UpdateAttachmentsAfterSave empties it.
        /// </summary>
        private List<int> serverToDeleteAttachmentIds = new List<int>();
        
    #region Create

    /// <summary>
    /// RunLocal keeps creation on the calling side, so no server round trip is needed.
    /// </summary>
    [Csla.RunLocal]
    protected override void DataPortal_Create()
    {  
      // The subclass default hook runs first, and the rule check afterwards reflects whatever
      // defaults it set.
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }
    
    public virtual void DoSetDefaultValues()
    {
    }
    #endregion
    
    #region  Fetch
    
    /// <summary>
    /// Translates failures in three ways. ServerReturnedException passes through unchanged, a
    /// SqlException becomes whatever the SQL error parser builds for this object, and anything else
    /// is wrapped in a ServerReturnedException with the same message.
    /// </summary>
    protected virtual void DataPortal_Fetch(Criteria criteria)
    {  
      try
      {
          DataPortal_FetchBody(criteria);
      }
      catch (Exception ex)
      {
          // if the ex is a ServerReturnedException then don't wrap it
          if (ex is ServerReturnedException) throw;
          // The parser returns an exception object; it is thrown here rather than inside the
          // parser call.
          if (ex is System.Data.SqlClient.SqlException) 
          {
            throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
          }
          
          throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
      }
      
      // Rules are checked only after a successful load. The fields were filled without setters, so
      // this is where broken rules in stored data first appear.
      ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// The ConnectionManager is disposed when the using block ends. The connection itself is passed
    /// on, so overrides can reuse the same read logic with another connection.
    /// </summary>
    protected virtual void DataPortal_FetchBody(Criteria criteria)
    {
      using (ConnectionManager cm = Renrenex.Rapid.Base.ConnectionManager.GetManager())
      {
          System.Data.SqlClient.SqlConnection cn = cm.Connection;
          DataPortal_FetchBody(criteria, cn);
      }
    }
    
    /// <summary>
    /// Copies the current row of the reader into the fields without setters, so no change events
    /// fire and the object does not become dirty. The column names must match what
    /// BASE_Vendor_Retrieve returns.
    /// </summary>
    protected virtual void ReadOwnData(NullableDataReader dr)
    {
      this._VendorId = dr.GetInt32("VendorId");
      
      // Copies 8 bytes into the existing buffer instead of replacing it, which matches the size of
      // a SQL Server rowversion.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Version = dr.GetInt32("Version");
      _LastModUserId = dr.GetInt32("LastModUserId");
      _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
      _Name = dr.GetString("Name");
      _Remarks = dr.GetString("Remarks");
      // Nullable ids go through GetNullableInt32, so a database NULL stays null rather than
      // turning into 0.
      _DefaultPaymentTermsId = dr.GetNullableInt32("DefaultPaymentTermsId");
      _DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
      _DefaultCarrier = dr.GetString("DefaultCarrier");
      _Address1 = dr.GetString("Address1");
      _Address2 = dr.GetString("Address2");
      _City = dr.GetString("City");
      _State = dr.GetString("State");
      _Country = dr.GetString("Country");
      _PostalCode = dr.GetString("PostalCode");
      _AddressRemarks = dr.GetString("AddressRemarks");
      _AddressType = dr.GetNullableInt32("AddressType");
      _ContactName = dr.GetString("ContactName");
      _Phone = dr.GetString("Phone");
      _Fax = dr.GetString("Fax");
      _Email = dr.GetString("Email");
      _Custom1 = dr.GetString("Custom1");
      _Custom2 = dr.GetString("Custom2");
      _Custom3 = dr.GetString("Custom3");
      _Custom4 = dr.GetString("Custom4");
      _Custom5 = dr.GetString("Custom5");
      _IsActive = dr.GetBoolean("IsActive");
      _Custom6 = dr.GetString("Custom6");
      _Custom7 = dr.GetString("Custom7");
      _Custom8 = dr.GetString("Custom8");
      _Custom9 = dr.GetString("Custom9");
      _Custom10 = dr.GetString("Custom10");
      _Website = dr.GetString("Website");
      _CurrencyId = dr.GetInt32("CurrencyId");
    }
    
    /// <summary>
    /// Reads one vendor and its three child lists from a single stored procedure call.
    /// </summary>
    protected virtual void DataPortal_FetchBody(Criteria criteria, System.Data.SqlClient.SqlConnection cn)
    {

        // Do Get Vendor Data
        using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand())
        {
          cm.CommandType = System.Data.CommandType.StoredProcedure;
          cm.CommandText = "BASE_Vendor_Retrieve";
          cm.Parameters.AddWithValue("@VendorId", criteria.Id);
          // @Version is sent only for a positive version. The Criteria default of -1, and also 0,
          // leave it out, so the procedure receives only the id.
          if (criteria.Version > 0)
          {
             cm.Parameters.AddWithValue("@Version", criteria.Version);
          }
          
          // The reader is wrapped in NullableDataReader, which provides the name-based getters
          // used by ReadOwnData and the child list fetches.
          using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
          {
              // The first result set holds the vendor row itself; only its first row is read.
              dr.Read();
              ReadOwnData(dr);

              // The result sets must arrive in the order addresses, items, attachments. Each
              // NextResult moves to the next set before the matching list reads it.
              dr.NextResult();
              // The parent link is set again after each Fetch, so children loaded during the fetch
              // also point at this vendor.
              this.VendorAddressList.Fetch(dr);
              this.VendorAddressList.ParentVendor =  (Vendor)this;

              dr.NextResult();
              this.VendorItemList.Fetch(dr);
              this.VendorItemList.ParentVendor =  (Vendor)this;

              dr.NextResult();
              this.VendorAttachmentList.Fetch(dr);
              this.VendorAttachmentList.ParentVendor =  (Vendor)this;

              
          }
        }
    }
    #endregion
    #region  Insert

    /// <summary>
    /// The TransactionScope attribute makes the vendor insert, the child writes and the attachment
    /// cleanup commit or roll back together.
    /// </summary>
    [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      // Uses the same three-way exception translation as DataPortal_Fetch.
      try
      {
          DataPortal_InsertBody();
      }
      catch (Exception ex)
      {
          // if the ex is a ServerReturnedException then don't wrap it
          if (ex is ServerReturnedException) throw;
          if (ex is System.Data.SqlClient.SqlException) 
          {
            throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
          }
          
          throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
      }
      
    }
    
    /// <summary>
    /// Opens the connection through ConnectionManager and disposes it after the insert body
    /// finishes.
    /// </summary>
    protected virtual void DataPortal_InsertBody()
    {
      using (ConnectionManager cm = Renrenex.Rapid.Base.ConnectionManager.GetManager())
      {
          System.Data.SqlClient.SqlConnection cn = cm.Connection;
          DataPortal_InsertBody(cn);
      }
    }
    
    /// <summary>
    /// Step order: attachment reconciliation, the vendor insert, the child lists, then attachment
    /// cleanup. All of them share one connection.
    /// </summary>
    protected virtual void DataPortal_InsertBody(System.Data.SqlClient.SqlConnection cn)
    {
      
      // Reconciliation runs first, so attachment link changes are already in VendorAttachmentList
      // when that list writes.
      DoBeforeSaveServer(cn);
      
      
      // Do Save Insert Vendor
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        // Every editable field is passed, but not the id or timestamp, which the procedure returns
        // instead.
        cm.CommandText = "BASE_Vendor_Create";

        
        cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
            // Each parameter's value is also queued with UsageTracker under the procedure and
            // parameter names, read through the public property.
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@LastModUserId", this.LastModUserId);
        cm.Parameters.AddWithValue("@Name", _Name);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Name", this.Name);
        cm.Parameters.AddWithValue("@Remarks", _Remarks);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Remarks", this.Remarks);
        cm.Parameters.AddWithValue("@DefaultPaymentTermsId", _DefaultPaymentTermsId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@DefaultPaymentTermsId", this.DefaultPaymentTermsId);
        cm.Parameters.AddWithValue("@DefaultOrderTaxCodeId", _DefaultOrderTaxCodeId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@DefaultOrderTaxCodeId", this.DefaultOrderTaxCodeId);
        cm.Parameters.AddWithValue("@DefaultCarrier", _DefaultCarrier);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@DefaultCarrier", this.DefaultCarrier);
        cm.Parameters.AddWithValue("@Address1", _Address1);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Address1", this.Address1);
        cm.Parameters.AddWithValue("@Address2", _Address2);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Address2", this.Address2);
        cm.Parameters.AddWithValue("@City", _City);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@City", this.City);
        cm.Parameters.AddWithValue("@State", _State);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@State", this.State);
        cm.Parameters.AddWithValue("@Country", _Country);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Country", this.Country);
        cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@PostalCode", this.PostalCode);
        cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@AddressRemarks", this.AddressRemarks);
        // Boxing a null AddressType would give a null object; DBNull.Value is substituted in that
        // case.
        cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@AddressType", this.AddressType);
        cm.Parameters.AddWithValue("@ContactName", _ContactName);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@ContactName", this.ContactName);
        cm.Parameters.AddWithValue("@Phone", _Phone);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Phone", this.Phone);
        cm.Parameters.AddWithValue("@Fax", _Fax);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Fax", this.Fax);
        cm.Parameters.AddWithValue("@Email", _Email);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Email", this.Email);
        cm.Parameters.AddWithValue("@Custom1", _Custom1);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom1", this.Custom1);
        cm.Parameters.AddWithValue("@Custom2", _Custom2);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom2", this.Custom2);
        cm.Parameters.AddWithValue("@Custom3", _Custom3);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom3", this.Custom3);
        cm.Parameters.AddWithValue("@Custom4", _Custom4);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom4", this.Custom4);
        cm.Parameters.AddWithValue("@Custom5", _Custom5);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom5", this.Custom5);
        cm.Parameters.AddWithValue("@IsActive", _IsActive);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@IsActive", this.IsActive);
        cm.Parameters.AddWithValue("@Custom6", _Custom6);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom6", this.Custom6);
        cm.Parameters.AddWithValue("@Custom7", _Custom7);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom7", this.Custom7);
        cm.Parameters.AddWithValue("@Custom8", _Custom8);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom8", this.Custom8);
        cm.Parameters.AddWithValue("@Custom9", _Custom9);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom9", this.Custom9);
        cm.Parameters.AddWithValue("@Custom10", _Custom10);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Custom10", this.Custom10);
        cm.Parameters.AddWithValue("@Website", _Website);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@Website", this.Website);
        cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Create", "@CurrencyId", this.CurrencyId);
        
        // retrieve the new ID value
        System.Data.SqlClient.SqlParameter param;
        // The outputs are added after all input parameters. Their values can be read only after
        // ExecuteNonQuery.
        param = new System.Data.SqlClient.SqlParameter("@newId", System.Data.SqlDbType.Int);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        
        // Receives the fresh rowversion, which later becomes the @Timestamp sent by updates.
        param = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        // SmallDateTime is the type declared for the modification time returned by the procedure.
        param = new System.Data.SqlClient.SqlParameter("@newLastModDttm", System.Data.SqlDbType.SmallDateTime);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        param = new System.Data.SqlClient.SqlParameter("@newVersion", System.Data.SqlDbType.Int);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        
        // The unboxing casts below require the procedure to set every output. A DBNull in any of
        // them would make the cast throw, and the transaction scope would then roll back.
        cm.ExecuteNonQuery();
        // From here on VendorId holds the database id. The child list updates that follow receive
        // this object after this assignment.
        _VendorId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = new SmartDate((System.DateTime)cm.Parameters["@newLastModDttm"].Value);
        _Version = (int)cm.Parameters["@newVersion"].Value;
        
      }
      
      // update child objects
      
      this.VendorAddressList.Update(this, cn);
      // The child lists are written after the vendor row, in the order addresses, items,
      // attachments. Each receives this parent and the same connection, so they join the same
      // transaction.
      this.VendorItemList.Update(this, cn);
      this.VendorAttachmentList.Update(this, cn);
      
      // Runs last, so files are deleted only after the attachment links are gone and only within
      // the transaction.
      DoAfterSaveServer(cn);

    }
    #endregion
    #region  Update

    /// <summary>
    /// Same transaction and exception translation as insert, except that Csla.DataPortalException
    /// also passes through unwrapped.
    /// </summary>
    [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      try
      {
          DataPortal_UpdateBody();
      }
      catch (Exception ex)
      {
          // if the ex is a ServerReturnedException  or DataPortalException then don't wrap it
          if (ex is ServerReturnedException || ex is Csla.DataPortalException) throw;

          if (ex is System.Data.SqlClient.SqlException) 
          {
            throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
          }
          
          throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
      }
      
    }
    
    /// <summary>
    /// Opens the connection through ConnectionManager and disposes it after the update body
    /// finishes.
    /// </summary>
    protected virtual void DataPortal_UpdateBody()
    {
      using (ConnectionManager cm = Renrenex.Rapid.Base.ConnectionManager.GetManager())
      {
          System.Data.SqlClient.SqlConnection cn = cm.Connection;
          DataPortal_UpdateBody(cn);
      }
    }
    
    protected virtual void DataPortal_UpdateBody(System.Data.SqlClient.SqlConnection cn)
    {
      
      DoBeforeSaveServer(cn);
      
      
      // Do Save Update Vendor
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "BASE_Vendor_Update";
        
        // The stored id identifies which row BASE_Vendor_Update changes.
        cm.Parameters.AddWithValue("@VendorId", _VendorId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@VendorId", this.VendorId);
        // Sends the rowversion as last loaded or saved. After execution, it is replaced by
        // @newTimestamp.
        cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Timestamp", this.Timestamp);
        cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@LastModUserId", this.LastModUserId);
        cm.Parameters.AddWithValue("@Name", _Name);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Name", this.Name);
        cm.Parameters.AddWithValue("@Remarks", _Remarks);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Remarks", this.Remarks);
        cm.Parameters.AddWithValue("@DefaultPaymentTermsId", _DefaultPaymentTermsId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@DefaultPaymentTermsId", this.DefaultPaymentTermsId);
        cm.Parameters.AddWithValue("@DefaultOrderTaxCodeId", _DefaultOrderTaxCodeId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@DefaultOrderTaxCodeId", this.DefaultOrderTaxCodeId);
        cm.Parameters.AddWithValue("@DefaultCarrier", _DefaultCarrier);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@DefaultCarrier", this.DefaultCarrier);
        cm.Parameters.AddWithValue("@Address1", _Address1);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Address1", this.Address1);
        cm.Parameters.AddWithValue("@Address2", _Address2);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Address2", this.Address2);
        cm.Parameters.AddWithValue("@City", _City);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@City", this.City);
        cm.Parameters.AddWithValue("@State", _State);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@State", this.State);
        cm.Parameters.AddWithValue("@Country", _Country);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Country", this.Country);
        cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@PostalCode", this.PostalCode);
        cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@AddressRemarks", this.AddressRemarks);
        cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@AddressType", this.AddressType);
        cm.Parameters.AddWithValue("@ContactName", _ContactName);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@ContactName", this.ContactName);
        cm.Parameters.AddWithValue("@Phone", _Phone);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Phone", this.Phone);
        cm.Parameters.AddWithValue("@Fax", _Fax);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Fax", this.Fax);
        cm.Parameters.AddWithValue("@Email", _Email);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Email", this.Email);
        cm.Parameters.AddWithValue("@Custom1", _Custom1);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom1", this.Custom1);
        cm.Parameters.AddWithValue("@Custom2", _Custom2);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom2", this.Custom2);
        cm.Parameters.AddWithValue("@Custom3", _Custom3);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom3", this.Custom3);
        cm.Parameters.AddWithValue("@Custom4", _Custom4);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom4", this.Custom4);
        cm.Parameters.AddWithValue("@Custom5", _Custom5);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom5", this.Custom5);
        cm.Parameters.AddWithValue("@IsActive", _IsActive);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@IsActive", this.IsActive);
        cm.Parameters.AddWithValue("@Custom6", _Custom6);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom6", this.Custom6);
        cm.Parameters.AddWithValue("@Custom7", _Custom7);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom7", this.Custom7);
        cm.Parameters.AddWithValue("@Custom8", _Custom8);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom8", this.Custom8);
        cm.Parameters.AddWithValue("@Custom9", _Custom9);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom9", this.Custom9);
        cm.Parameters.AddWithValue("@Custom10", _Custom10);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Custom10", this.Custom10);
        cm.Parameters.AddWithValue("@Website", _Website);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@Website", this.Website);
        cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
            UsageTracker.Instance.QueueUpField("BASE_Vendor_Update", "@CurrencyId", this.CurrencyId);
        
        // retrieve the new values updated by the server
        System.Data.SqlClient.SqlParameter param;
        
        param = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        param = new System.Data.SqlClient.SqlParameter("@newLastModDttm", System.Data.SqlDbType.SmallDateTime);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        param = new System.Data.SqlClient.SqlParameter("@newVersion", System.Data.SqlDbType.Int);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        // After this call, the timestamp, modification time and version all come from the
        // database, so the next update sends the new timestamp.
        cm.ExecuteNonQuery();
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = new SmartDate((System.DateTime)cm.Parameters["@newLastModDttm"].Value);
        _Version = (int)cm.Parameters["@newVersion"].Value;
        
      }
      
      // update child objects
      
      this.VendorAddressList.Update(this, cn);
      // Child lists are written after the vendor row, in the same order and on the same connection
      // as for insert.
      this.VendorItemList.Update(this, cn);
      this.VendorAttachmentList.Update(this, cn);
      
      // Orphaned file attachments are deleted only after the child lists have dropped their links.
      DoAfterSaveServer(cn);

    }
    #endregion
    #region  Self Deletion
    /// <summary>
    /// CSLA calls this when Save runs on an object marked deleted. It reuses the criteria-based
    /// delete with the current id, so both paths end in the same stored procedure.
    /// </summary>
    [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      DataPortal_Delete(new Criteria(_VendorId));
    }
    #endregion
    #region  Delete

    /// <summary>
    /// Runs in a transaction scope and uses the same exception translation as fetch and insert.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(Criteria criteria)
    {
      try
      {
          DataPortal_DeleteBody(criteria);
      }
      catch (Exception ex)
      {
          // if the ex is a ServerReturnedException then don't wrap it
          if (ex is ServerReturnedException) throw;
          if (ex is System.Data.SqlClient.SqlException) 
          {
            throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
          }
          
          throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
      }
      
    }
    
    /// <summary>
    /// Opens the connection through ConnectionManager and disposes it after the delete body
    /// finishes.
    /// </summary>
    protected virtual void DataPortal_DeleteBody(Criteria criteria)
    {
      using (ConnectionManager cm = Renrenex.Rapid.Base.ConnectionManager.GetManager())
      {
          System.Data.SqlClient.SqlConnection cn = cm.Connection;
          DataPortal_DeleteBody(criteria, cn);
      }
    }
    
    /// <summary>
    /// Only the vendor id is sent. Child lists are not updated from this method, so whatever
    /// happens to child rows happens inside BASE_Vendor_Delete.
    /// </summary>
    protected virtual void DataPortal_DeleteBody(Criteria criteria, System.Data.SqlClient.SqlConnection cn)
    {
      // Do Delete Vendor
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "BASE_Vendor_Delete";
        cm.Parameters.AddWithValue("@VendorId", criteria.Id);

        cm.ExecuteNonQuery();
      }
    }
    #endregion

    #endregion

    #region Protected Members
    /// <summary>
    /// One static log4net logger for the class, named after the Vendor type.
    /// </summary>
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Vendor));
    #endregion
    
    #region Criteria
    /// <summary>
    /// Serializable so the criteria can travel to the server through the data portal. The base
    /// constructor's typeof(Vendor) tells the portal which type to create for fetch and delete.
    /// </summary>
    [Serializable]
    protected class Criteria : CriteriaBase
    {
        protected int _id;
        public int Id
        {
            get { return _id; }
        }
        protected int _version = -1;
        /// <summary>
        /// Used for current-record fetches and for deletes; the version keeps its -1 default.
        /// </summary>
        public Criteria(int id)
            : base(typeof(Vendor))
        {
            _id = id;
        }
        
        public int Version
        {
            get { return _version; }
        }
        /// <summary>
        /// Used when a particular stored version is requested; the fetch sends it only if it is
        /// positive.
        /// </summary>
        public Criteria(int id, int version)
            : base(typeof(Vendor))
        {
            _id = id;
            _version = version;
        }
    }
    #endregion
    
  }
}

/*
 * Holds one count sheet record as an editable root business object: it tracks changes, checks
 * validation and access rights, and loads and saves the record through stored procedures. Three
 * child lists (lines, stickies and attachments) are created with the object and linked back to it
 * as parent. They are also folded into its validity, dirty state, broken-rule list, cloning and
 * save hooks. Save checks rights and runs the client-side before-save hooks. The data portal then
 * runs insert or update in a transaction scope, writing the root row, then each child list, then
 * deleting attachments dropped from the set. Version and MaxVersion let the object show an older
 * version, during which editing and deleting are refused.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Runtime.Serialization;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using log4net;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// GenCountSheet (editable root object),
  /// This is a generated <see cref="GenCountSheet"/> base class providing core business logic.
  /// </summary>
  [Serializable]
  public partial class GenCountSheet : RenrenexBusinessBase<CountSheet>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp
  {
    #region Variables, Default Constructor and Default Values

#region " Attributes "

    /// <summary>
    /// Gets and sets the CountSheet Id value
    /// </summary>
    protected int _CountSheetId;

    /// <summary>
    /// Gets the CountSheet Id value
    /// </summary>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int CountSheetId
    {
      // Has no setter. It is filled only by a fetch or by the @newId output of the insert, so it
      // stays 0 on a new sheet until the first save.
      get { return _CountSheetId; }
    }

    /// <summary>
    /// Holds the server-generated timestamp value
    /// </summary>
    protected byte[] _Timestamp = new byte[8];

    /// <summary>
    /// Gets the server-generated timestamp value
    /// </summary>
    public virtual byte[] Timestamp
    {
      // Replaced by the fetched row and by the @newTimestamp output after each insert or update,
      // then sent back as @Timestamp on the next update. The getter returns the field's own array,
      // so writing into it changes what the next update sends.
      get { return _Timestamp; }
    }

    /// <summary>
    /// Gets and sets the Last Mod User Id value
    /// </summary>
    protected int _LastModUserId;
    /// <summary>
    /// Like the other setters, it raises PropertyHasChanged only when the value really differs.
    /// GenDoBeforeSave writes the field directly with the logged-in user, so whatever a caller sets
    /// here is replaced on every save.
    /// </summary>
    public virtual int LastModUserId
    {
      get{return _LastModUserId;}
      set
      {
        if (_LastModUserId != value)
        {
          _LastModUserId = value;
          PropertyHasChanged("LastModUserId");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Last Mod Date value
    /// </summary>
    protected SmartDate _LastModDttm = new SmartDate();
    public virtual SmartDate LastModDttm
    {
      get{return _LastModDttm;}
      set
      {
        if (_LastModDttm != value)
        {
          _LastModDttm = value;
          PropertyHasChanged("LastModDttm");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Created User Id value
    /// </summary>
    protected int _CreatedUserId;
    /// <summary>
    /// DataPortal_Create fills this from the logged-in user. It is passed only to the create
    /// procedure, never to the update procedure.
    /// </summary>
    public virtual int CreatedUserId
    {
      get{return _CreatedUserId;}
      set
      {
        if (_CreatedUserId != value)
        {
          _CreatedUserId = value;
          PropertyHasChanged("CreatedUserId");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Created Date value
    /// </summary>
    protected SmartDate _CreatedDttm = new SmartDate();
    public virtual SmartDate CreatedDttm
    {
      get{return _CreatedDttm;}
      set
      {
        if (_CreatedDttm != value)
        {
          _CreatedDttm = value;
          PropertyHasChanged("CreatedDttm");
        }
      }
    }

    /// <summary>
    /// Gets the Version value
    /// </summary>
    protected int _Version;
    public virtual int Version
    {
      get{return _Version;}
    }

    /// <summary>
    /// Gets and sets the Count Sheet Number value
    /// </summary>
    protected string _CountSheetNumber = string.Empty;
    public virtual string CountSheetNumber
    {
      get{return _CountSheetNumber;}
      set
      {
        // Null is turned into an empty string before the comparison, so the field and the
        // max-length rule never see null. Setting null on a field that already holds an empty
        // string raises no change.
        if (value == null)
        {
          value = string.Empty;
        }
        if (_CountSheetNumber != value)
        {
          _CountSheetNumber = value;
          PropertyHasChanged("CountSheetNumber");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Started Date value
    /// </summary>
    protected SmartDate _StartedDate = new SmartDate();
    public virtual SmartDate StartedDate
    {
      get{return _StartedDate;}
      set
      {
        if (_StartedDate != value)
        {
          _StartedDate = value;
          PropertyHasChanged("StartedDate");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Completed Date value
    /// </summary>
    protected SmartDate? _CompletedDate = null;
    /// <summary>
    /// Null here means no completed date is held, which is distinct from an empty SmartDate. The
    /// inequality check compares both nullability and value.
    /// </summary>
    public virtual SmartDate? CompletedDate
    {
      get{return _CompletedDate;}
      set
      {
        if (_CompletedDate != value)
        {
          _CompletedDate = value;
          PropertyHasChanged("CompletedDate");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Counted By value
    /// </summary>
    protected string _CountedBy = string.Empty;
    public virtual string CountedBy
    {
      get{return _CountedBy;}
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_CountedBy != value)
        {
          _CountedBy = value;
          PropertyHasChanged("CountedBy");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Remarks value
    /// </summary>
    protected string _Remarks = string.Empty;
    public virtual string Remarks
    {
      get{return _Remarks;}
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_Remarks != value)
        {
          _Remarks = value;
          PropertyHasChanged("Remarks");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Snapshot Dttm value
    /// </summary>
    protected SmartDate? _SnapshotDttm = null;
    public virtual SmartDate? SnapshotDttm
    {
      get{return _SnapshotDttm;}
      set
      {
        if (_SnapshotDttm != value)
        {
          _SnapshotDttm = value;
          PropertyHasChanged("SnapshotDttm");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Adjustment Dttm value
    /// </summary>
    protected SmartDate? _AdjustmentDttm = null;
    public virtual SmartDate? AdjustmentDttm
    {
      get{return _AdjustmentDttm;}
      set
      {
        if (_AdjustmentDttm != value)
        {
          _AdjustmentDttm = value;
          PropertyHasChanged("AdjustmentDttm");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Inventory Log Batch Id value
    /// </summary>
    protected int? _InventoryLogBatchId = null;
    public virtual int? InventoryLogBatchId
    {
      get{return _InventoryLogBatchId;}
      set
      {
        if (_InventoryLogBatchId != value)
        {
          _InventoryLogBatchId = value;
          PropertyHasChanged("InventoryLogBatchId");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Status value
    /// </summary>
    protected int _Status;
    public virtual int Status
    {
      get{return _Status;}
      set
      {
        if (_Status != value)
        {
          _Status = value;
          PropertyHasChanged("Status");
        }
      }
    }

#endregion
    #region Collections

    /// <summary>
    /// Created by a field initializer, which runs before the constructor body, so the constructor
    /// can set ParentCountSheet on it straight away.
    /// </summary>
    protected CountSheetLineList _CountSheetLineList = CountSheetLineList.NewCountSheetLineList();
    public CountSheetLineList CountSheetLineList
    {
      get { return _CountSheetLineList; }
    }

    /// <summary>
    /// Override to return a handler; the constructor and OnDeserialized subscribe it to the list's
    /// ListChanged event. The default of null means no handler is attached.
    /// </summary>
    protected virtual ListChangedEventHandler DoCountSheetLineListChangedHandler()
    {
      return null;
    }
    protected CountSheetStickyList _CountSheetStickyList = CountSheetStickyList.NewCountSheetStickyList();
    public CountSheetStickyList CountSheetStickyList
    {
      get { return _CountSheetStickyList; }
    }

    protected virtual ListChangedEventHandler DoCountSheetStickyListChangedHandler()
    {
      return null;
    }
    protected CountSheetAttachmentList _CountSheetAttachmentList = CountSheetAttachmentList.NewCountSheetAttachmentList();
    public CountSheetAttachmentList CountSheetAttachmentList
    {
      get { return _CountSheetAttachmentList; }
    }

    protected virtual ListChangedEventHandler DoCountSheetAttachmentListChangedHandler()
    {
      return null;
    }
    #endregion
    #region Broken Rules

    /// <summary>
    /// -1 means the object is not showing an older version; CloneFrom copies it from a fetched
    /// copy. Example: with Version 3 and MaxVersion 5, CanEditObject and CanDeleteObject both
    /// return false. The setter raises no change notification.
    /// </summary>
    protected int _MaxVersion = -1;
    public virtual int MaxVersion
    {
      get { return _MaxVersion; }
      set { _MaxVersion = value; }
    }

    /// <summary>
    /// Return true if the business object and all child objects are valid (no broken rules).
    /// </summary>
    [Browsable(true)]
    public override bool IsValid
    {
      // False as soon as the root or any of the three lists reports broken rules, so Save is
      // refused for an invalid child even when the root itself is valid.
      get { return base.IsValid && _CountSheetLineList.IsValid && _CountSheetStickyList.IsValid && _CountSheetAttachmentList.IsValid; }
    }

    /// <summary>
    /// Gets a value indicating whether this object or its child objects are dirty.
    /// </summary>
    /// <value>
    /// A value indicating whether this object or its child objects are dirty.
    /// </value>
    public override bool IsDirty
    {
      // A change only inside a child list still makes the root dirty, so saving the root writes
      // that change.
      get { return base.IsDirty || _CountSheetLineList.IsDirty || _CountSheetStickyList.IsDirty || _CountSheetAttachmentList.IsDirty; }
    }

    /// <summary>
    /// The full set of file attachments the sheet should end up with after the next save. Null
    /// means the attachment links are left as they are.
    /// </summary>
    private List<FileAttachment> _UpdateAttachments;

    public List<FileAttachment> UpdateAttachments
    {
      get
      {
        return _UpdateAttachments;
      }
      set
      {
        if (_UpdateAttachments != value)
        {
          _UpdateAttachments = value;
          PropertyHasChanged("UpdateAttachments");
        }
      }

    }

    /// <summary>
    /// Runs on the data portal side before the root row is written, and makes
    /// CountSheetAttachmentList match _UpdateAttachments. It saves each attachment, drops links
    /// whose file is no longer in the set, queues those files for deletion, and adds links for
    /// newly listed files.
    /// </summary>
    protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
    {
      if (_UpdateAttachments == null)
        return;

      for (int i = 0; i < _UpdateAttachments.Count; i++)
      {
        // Each attachment is saved first and replaced by the object Save returns, so new
        // attachments carry their stored FileAttachmentId before the matching below.
        _UpdateAttachments[i] = _UpdateAttachments[i].Save();
      }

      // A fresh list is created so deletions queued by an earlier save are not repeated.
      serverToDeleteAttachmentIds = new List<int>();

      // Walks backwards so that Remove does not shift items not yet visited. Example: with 3
      // links, removing index 2 and then index 1 leaves index 0 in place.
      for (int i = CountSheetAttachmentList.Count - 1; i >= 0; i--)
      {
        CountSheetAttachment csa = CountSheetAttachmentList[i];
        bool foundItem = false;
        foreach (FileAttachment fa in _UpdateAttachments)
        {
          if (fa.FileAttachmentId == csa.FileAttachmentId)
          {
            foundItem = true;
            break;
          }
        }

        // This link's file is not in the new set, so the link is removed from the list and its
        // file id is queued for UpdateAttachmentsAfterSave.
        if (!foundItem)
        {
          CountSheetAttachmentList.Remove(csa);
          serverToDeleteAttachmentIds.Add(csa.FileAttachmentId);
        }
      }

      // If the same file id appears twice in _UpdateAttachments, the first pass adds a link and
      // the second pass finds it, so only one link is created.
      foreach (var fa in _UpdateAttachments)
      {
        bool foundItem = false;
        foreach (CountSheetAttachment csa in CountSheetAttachmentList)
        {
          if (fa.FileAttachmentId == csa.FileAttachmentId)
          {
            foundItem = true;
            break;
          }
        }

        if (!foundItem)
        {
          //Add item to CountSheetAttachmentList
          CountSheetAttachment newCountSheetAttachment = CountSheetAttachmentList.AddNew();
          // Save off FileAttachmentId in CountSheetAttachment
          newCountSheetAttachment.CountSheetId = CountSheetId;
          // For a sheet being inserted, CountSheetId is still 0 here, because DoBeforeSaveServer
          // runs before the create procedure assigns the id. The list's Update call later receives
          // this object as parent.
          newCountSheetAttachment.FileAttachmentId = fa.FileAttachmentId;
        }
      }

      // Now CSAs are developed separately through CountSheetAttachmentList with _UpdateAttachments no longer in use.
      _UpdateAttachments = null;
    }

    /// <summary>
    /// Filled by UpdateAttachmentsBeforeSave and consumed by UpdateAttachmentsAfterSave within the
    /// same insert or update.
    /// </summary>
    private List<int> serverToDeleteAttachmentIds = new List<int>();

    /// <summary>
    /// Runs after the root row and all three child lists are written. It deletes each queued file
    /// attachment by id, then clears the queue so a later save does not delete the same files
    /// again.
    /// </summary>
    protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
    {
      foreach (int fileAttachmentId in serverToDeleteAttachmentIds)
      {
        GenFileAttachment.DeleteFileAttachment(fileAttachmentId);
      }

      serverToDeleteAttachmentIds = new List<int>();
    }

    /// <summary>
    /// Returns a list of all broken rules for the CountSheet, CountSheet children, and all child collections.
    /// </summary>
    /// <returns>List of BrokenRule objects.</returns>
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      // Results are ordered as root rules first, then lines, stickies and attachments. Each child
      // contributes its own full list, so rules of deeper children are included too.
      var result = new List<BrokenRule>();
      foreach (BrokenRule item in BrokenRulesCollection)
      { result.Add(item); }
      foreach (CountSheetLine childObject in CountSheetLineList)
      {
        foreach (BrokenRule item in childObject.GetFullBrokenRules())
        { result.Add(item); }
      }
      foreach (CountSheetSticky childObject in CountSheetStickyList)
      {
        foreach (BrokenRule item in childObject.GetFullBrokenRules())
        { result.Add(item); }
      }
      foreach (CountSheetAttachment childObject in CountSheetAttachmentList)
      {
        foreach (BrokenRule item in childObject.GetFullBrokenRules())
        { result.Add(item); }
      }
      return result;
    }

    /// <summary>
    /// User-defined CountSheet validation rules go here
    /// </summary>
    protected override void AddBusinessRules()
    {
      // Limits CountSheetNumber to 30 characters and CountedBy to 100. Rules are bound by property
      // name, so renaming a property needs the same change here.
      this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CountSheetNumber", 30));
      this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("CountedBy", 100));

      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// Override to add rules. AddBusinessRules calls it after the built-in length rules.
    /// </summary>
    protected virtual void DoAddCustomBusinessRules()
    {
      // Place custom business rules here
    }

    /// <summary>
    /// Returns true for a new object. It also returns true for a dirty object showing a version
    /// other than MaxVersion, when MaxVersion is above 0. Otherwise it returns true only when
    /// nothing is dirty. Example: dirty with Version 2 and MaxVersion 4 gives true; dirty with
    /// MaxVersion -1 gives false.
    /// </summary>
    public bool NoNeedForSaving()
    {
      if (IsNew)
        return true;

      if (IsDirty && MaxVersion > 0 && Version != MaxVersion)
      {
        return true;
      }

      return !IsDirty;

    }

    #endregion

    #region Authorization Rules

    /// <summary>
    /// Allows the set up of CountSheet authorization rules.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Always returns true; the Save path relies on CanEditObject for the rights check.
    /// </summary>
    public virtual bool CanAddObject()
    {
      bool result = true;
      return result;
    }
    /// <summary>
    /// The result is the principal's INV_CountSheet_View right; the initial true is overwritten.
    /// </summary>
    public virtual bool CanGetObject()
    {
      bool result = true;
      // Check whether calling principal has permission to get a CountSheet here
      result = CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CountSheet_View);
      return result;
    }
    public virtual bool CanDeleteObject()
    {
      bool result = true;

      // An older version being shown refuses deletion before rights are checked. Deletion uses the
      // Edit right, not a separate delete right.
      if (_MaxVersion != -1 && _MaxVersion != _Version)
        return false;

      // Check whether calling principal has permission to delete a CountSheet here
      result = result && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CountSheet_Edit);

      return result;
    }
    public virtual bool CanEditObject()
    {
      bool result = true;

      // Same version check as CanDeleteObject, so an older version is never editable whatever the
      // user's rights are.
      if (_MaxVersion != -1 && _MaxVersion != _Version)
        return false;

      // Check whether calling principal has permission to edit a CountSheet here
      result = result && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CountSheet_Edit);

      return result;
    }

    #endregion

    #region Programmer hooks

    /// <summary>
    /// Returns a <see cref="T:System.Object"></see> value which will serve as the business object's unique identifier.
    /// </summary>
    /// <returns>
    /// <see cref="T:System.Object"></see>
    /// </returns>
    /// <remarks>
    /// Override this method to provide the business object with a custom unique identifier.
    /// This hook was specifically added to address custom encryption scenarios.
    /// </remarks>
    protected override object GetIdValue()
    {
      // Returns the database id, so every unsaved sheet reports 0.
      return _CountSheetId;
    }

    /// <summary>
    /// The client should call this explicitly if they want a CountSheet instead of a subclass.
    /// </summary>
    /// <param name="id">The id.</param>
    public static void DeleteCountSheet(int id)
    {
      // Checks rights through CountSheet.SecurityInstance rather than on a loaded object. The
      // criteria then go through the data portal to DataPortal_Delete.
      if (!CountSheet.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove CountSheet");

      DataPortal.Delete(new Criteria(id));
    }

    /// <summary>
    /// The checks run in order: deleted objects need delete rights, new objects need add rights,
    /// and every save, including new and deleted ones, must also pass CanEditObject. Client-side
    /// before-save hooks then run before the data portal is called.
    /// </summary>
    public override CountSheet Save()
    {
      if (IsDeleted && !CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove a resource");
      if (IsNew && !CanAddObject())
        throw new System.Security.SecurityException("User not authorized to add a resource");
      if (!CanEditObject())
        throw new System.Security.SecurityException("User not authorized to update a resource");

      GenDoBeforeSave();

      try
      {
        CountSheet result = base.Save();

        CountSheet target = result;
        // The after-save hooks run on the object returned by base.Save, since that is the graph
        // the caller keeps using after the save.
        target.GenDoAfterSave();

        return result;
      }
      catch (ValidationException x)
      {
        // The failing object is attached to the exception's Data before a plain rethrow, which
        // keeps the original stack trace.
        x.Data["BusinessObject"] = this;
        throw;
      }
    }

    internal virtual void GenDoBeforeSave()
    {
      // Written to the field rather than the property, so no change is raised. The value then goes
      // to both the create and update procedures.
      _LastModUserId = CurrentSession.LoggedInUserId;

      // Each list gets this sheet as parent. The subclass DoBeforeSave hook runs last, after all
      // the lists.
      CountSheetLineList.GenDoBeforeSave(this);
      CountSheetStickyList.GenDoBeforeSave(this);
      CountSheetAttachmentList.GenDoBeforeSave(this);
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave()
    {
      CountSheetLineList.GenDoAfterSave(this);
      CountSheetStickyList.GenDoAfterSave(this);
      CountSheetAttachmentList.GenDoAfterSave(this);
      DoAfterSave();
    }

    internal virtual void DoBeforeSave()
    {
      // Place to put before save method hook
    }

    internal virtual void DoAfterSave()
    {
      // Place to put after save method hook
    }

    /// <summary>
    /// Copies content, Version and MaxVersion from the source and runs the custom clone hook.
    /// </summary>
    public virtual void CloneFrom(CountSheet source)
    {
      CloneFrom(source, true);
    }

    /// <summary>
    /// Id, Timestamp and the audit fields are not copied, so this object keeps its own identity and
    /// concurrency timestamp. Fields are written directly, without per-property notifications.
    /// </summary>
    protected virtual void CloneFrom(CountSheet source, bool doCustomCloneFrom)
    {
      _CountSheetNumber = source._CountSheetNumber;
      _StartedDate = source._StartedDate;
      _CompletedDate = source._CompletedDate;
      _CountedBy = source._CountedBy;
      _Remarks = source._Remarks;
      _SnapshotDttm = source._SnapshotDttm;
      _AdjustmentDttm = source._AdjustmentDttm;
      _InventoryLogBatchId = source._InventoryLogBatchId;
      _Status = source._Status;
      _MaxVersion = source._MaxVersion;
      _Version = source._Version;

      // A single MarkDirty replaces the change notices that the direct field writes skipped, so
      // the copied state counts as unsaved.
      this.MarkDirty();

      _CountSheetLineList.CloneFrom(source._CountSheetLineList);
      _CountSheetStickyList.CloneFrom(source._CountSheetStickyList);
      _CountSheetAttachmentList.CloneFrom(source._CountSheetAttachmentList);
      // SetToVersion passes false here, so client clone logic runs only for a plain CloneFrom.
      if (doCustomCloneFrom)
        this.DoCustomCloneFrom(source);

      // Rules are rechecked because the copied values bypassed the setters that would otherwise
      // trigger them.
      ValidationRules.CheckRules();

    }

    internal virtual void DoCustomCloneFrom(CountSheet source)
    {
      // Any additional after clone changes that the client extension wants to take place before save
    }

    /// <summary>
    /// Called from both the constructor and OnDeserialized, so the overridable handler is attached
    /// on each copy of the object.
    /// </summary>
    protected virtual void AddPropertyChangedHandler()
    {
      // Create an event handler for the PropertyChanged event that can be overridden at the client level.
      PropertyChangedEventHandler propertyChangedHandler = DoGetPropertyChangedEventHandler();
      if (propertyChangedHandler != null)
      {
        this.PropertyChanged += propertyChangedHandler;
      }
    }

    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }
    #endregion
    #endregion

    #region Constructor

    /// <summary>
    /// Protected so that instances come through factory methods. The order matters: static
    /// defaults, then the property handler, then parent links and list handlers, then the rule
    /// check.
    /// </summary>
    protected GenCountSheet()
    /* Require use of factory method */
    {
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      // The cast to CountSheet means this constructor only works when the runtime object is a
      // CountSheet; otherwise it throws InvalidCastException.
      CountSheetLineList.ParentCountSheet = (CountSheet)this;      ListChangedEventHandler s1 = DoCountSheetLineListChangedHandler();
      if (s1 != null)
      {
        CountSheetLineList.ListChanged += s1;
      }

      CountSheetStickyList.ParentCountSheet = (CountSheet)this;      ListChangedEventHandler s2 = DoCountSheetStickyListChangedHandler();
      if (s2 != null)
      {
        CountSheetStickyList.ListChanged += s2;
      }

      CountSheetAttachmentList.ParentCountSheet = (CountSheet)this;      ListChangedEventHandler s3 = DoCountSheetAttachmentListChangedHandler();
      if (s3 != null)
      {
        CountSheetAttachmentList.ListChanged += s3;
      }

      // Runs the rules at once so a new object reports its broken rules before any property is
      // set.
      ValidationRules.CheckRules();

    }

    /// <summary>
    /// Restores parent links and list handlers after deserialization. It does not reset defaults or
    /// rerun rules.
    /// </summary>
    protected override void OnDeserialized(StreamingContext context)
    {
      AddPropertyChangedHandler();

      CountSheetLineList.ParentCountSheet = (CountSheet)this;      ListChangedEventHandler s1 = DoCountSheetLineListChangedHandler();
      if (s1 != null)
      {
        CountSheetLineList.ListChanged += s1;
      }

      CountSheetStickyList.ParentCountSheet = (CountSheet)this;      ListChangedEventHandler s2 = DoCountSheetStickyListChangedHandler();
      if (s2 != null)
      {
        CountSheetStickyList.ListChanged += s2;
      }

      CountSheetAttachmentList.ParentCountSheet = (CountSheet)this;      ListChangedEventHandler s3 = DoCountSheetAttachmentListChangedHandler();
      if (s3 != null)
      {
        CountSheetAttachmentList.ListChanged += s3;
      }

    }

    /// <summary>
    /// Sets the values that are static throughout the application, i.e. and enum value that should always be a set value
    /// </summary>
    protected  virtual void SetStaticDefaultValues()
    {
      // New sheets start with the Open status. This also runs before fetch, where the stored
      // status then replaces it.
      _Status = (int)EnumCountSheetStatus.Enums.Open;
    }

    /// <summary>
    /// Loads the requested version as a separate object and copies its content into this one with
    /// the custom clone hook skipped. Id and Timestamp stay this object's own, while Version and
    /// MaxVersion come from the fetched copy.
    /// </summary>
    public void SetToVersion(int version, int maxVersion)
    {
      CountSheet temp = CountSheet.GetCountSheet(_CountSheetId, version, maxVersion);
      CloneFrom(temp, false);
    }

    /// <summary>
    /// Returns to the current-version view: Version 0 and MaxVersion -1 make CanEditObject rely on
    /// rights alone again. Only the line and sticky lists are reset.
    /// </summary>
    public void ResetVersion()
    {
      _Version = 0;
      _MaxVersion = -1;

      _CountSheetLineList.ResetVersion();
      _CountSheetStickyList.ResetVersion();
    }

    /// <summary>
    /// Marks each child in all three lists and then the root as dirty, so a following save writes
    /// the whole graph.
    /// </summary>
    public void MarkAsDirty()
    {
      foreach (CountSheetLine item in CountSheetLineList)
      {
        item.MarkAsDirty();
      }

      foreach (CountSheetSticky item in CountSheetStickyList)
      {
        item.MarkAsDirty();
      }

      foreach (CountSheetAttachment item in CountSheetAttachmentList)
      {
        item.MarkAsDirty();
      }

      MarkDirty();
    }

    /// <summary>
    /// Cleans every child, then the root. The flag makes the OnUnknownPropertyChanged override drop
    /// the notice MarkClean raises, and it is cleared right afterwards.
    /// </summary>
    public void MarkAsClean()
    {
      foreach (CountSheetLine item in CountSheetLineList)
      {
        item.MarkAsClean();
      }

      foreach (CountSheetSticky item in CountSheetStickyList)
      {
        item.MarkAsClean();
      }

      foreach (CountSheetAttachment item in CountSheetAttachmentList)
      {
        item.MarkAsClean();
      }

      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false;
    }

    /// <summary>
    /// True only while MarkAsClean is calling MarkClean.
    /// </summary>
    bool suppressUnknowPropertyChanged = false;

    protected override void OnUnknownPropertyChanged()
    {
      if (!suppressUnknowPropertyChanged)
        base.OnUnknownPropertyChanged();
    }

    #endregion

    #region DataPortal Hooks

    /// <summary>
    /// Override to change how SqlException is turned into the exception thrown from fetch, insert,
    /// update and delete.
    /// </summary>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// Runs inside insert and update before the root command, so attachment link changes are in the
    /// list before it is written.
    /// </summary>
    protected virtual void DoBeforeSaveServer(SqlConnection cn)
    {
      UpdateAttachmentsBeforeSave(cn);
    }

    protected virtual void DoAfterSaveServer(SqlConnection cn)
    {
      UpdateAttachmentsAfterSave(cn);
    }

    /// <summary>
    /// Called when a new <see cref="CountSheet"/> object is being created.
    /// </summary>
    [RunLocal()]
    protected override void DataPortal_Create()
    {
      // RunLocal makes this run where it is called, without a server trip. It stamps the creating
      // user, then applies custom defaults, then checks rules against them.
      _CreatedUserId = CurrentSession.LoggedInUserId;
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues()
    {
      // Place custom default value hard set calls here
    }

    /// <summary>
    /// Retrieves the CountSheet data from the database
    /// </summary>
    protected virtual void DataPortal_Fetch(Criteria criteria)
    {
      // ServerReturnedException passes through unchanged, SqlException is converted by the parser,
      // and any other exception is wrapped with its message. Rules are checked only after a
      // successful load.
      try
      {
        DataPortal_FetchBody(criteria);
      }
      catch (Exception ex)
      {
        if (ex is ServerReturnedException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        }
        else
          throw new ServerReturnedException(ex.Message, ex);
      }
      ValidationRules.CheckRules();
    }

    protected virtual void DataPortal_FetchBody(Criteria criteria)
    {
      // uses individual connection to load 
      // fields, etc. (plus graph of child objects)
      using (ConnectionManager cm = ConnectionManager.GetManager())
      {
        // The ConnectionManager is disposed when the using block ends, after the whole graph has
        // been read.
        SqlConnection cn = cm.Connection;
        DataPortal_FetchBody(criteria, cn);
      }
    }

    /// <summary>
    /// This method loads a CountSheet record from the database
    /// </summary>
    protected virtual void ReadOwnData(NullableDataReader dr)
    {

      // Load the root properties
      _CountSheetId = dr.GetInt32("CountSheetId");
      // Copies 8 bytes into the existing array instead of allocating a new one.
      dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);

      _Version = dr.GetInt32("Version");

      _LastModUserId = dr.GetInt32("LastModUserId");
      _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
      _CreatedUserId = dr.GetInt32("CreatedUserId");
      _CreatedDttm = new SmartDate(dr.GetDateTime("CreatedDttm"));
      _CountSheetNumber = dr.GetString("CountSheetNumber");
      _StartedDate = new SmartDate(dr.GetDateTime("StartedDate"));
      _CompletedDate = new SmartDate(dr.GetDateTime("CompletedDate"));
      _CountedBy = dr.GetString("CountedBy");
      _Remarks = dr.GetString("Remarks");
      _SnapshotDttm = new SmartDate(dr.GetDateTime("SnapshotDttm"));
      _AdjustmentDttm = new SmartDate(dr.GetDateTime("AdjustmentDttm"));
      // InventoryLogBatchId is the only column read through a nullable getter; the date columns
      // are wrapped in new SmartDate values.
      _InventoryLogBatchId = dr.GetNullableInt32("InventoryLogBatchId");
      _Status = dr.GetInt32("Status");

    }

    protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
    {
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheet_Retrieve";

        // @Version is added only when it is above 0. Example: Criteria(7) sends only @CountSheetId
        // = 7, while Criteria(7, 3) also sends @Version = 3.
        cm.Parameters.AddWithValue("@CountSheetId", criteria.Id);
        if (criteria.Version > 0)
          cm.Parameters.AddWithValue("@Version", criteria.Version);

        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
        {
          // The result sets are read in a fixed order: the sheet row, then lines, stickies and
          // attachments. They must match the order the procedure returns them in.
          dr.Read();
          ReadOwnData(dr);

          dr.NextResult();
          _CountSheetLineList.Fetch(dr);
          // The parent link is set again after each list is loaded.
          _CountSheetLineList.ParentCountSheet = (CountSheet)this;

          dr.NextResult();
          _CountSheetStickyList.Fetch(dr);
          _CountSheetStickyList.ParentCountSheet = (CountSheet)this;

          dr.NextResult();
          _CountSheetAttachmentList.Fetch(dr);
          _CountSheetAttachmentList.ParentCountSheet = (CountSheet)this;
        }
      }
    }

    /// <summary>
    /// Inserts a new CountSheet object in the database to the database.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      // The TransactionScope attribute runs the root insert, the child list updates and the
      // after-save attachment step in one ambient transaction. The error mapping matches the fetch
      // path.
      try
      {
        DataPortal_InsertBody();
      }
      catch (Exception ex)
      {
        if (ex is ServerReturnedException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        }
        else
          throw new ServerReturnedException(ex.Message, ex);
      }
    }

    protected virtual void DataPortal_InsertBody()
    {
      // uses ConnectionManager to get SqlConnection 
      // and to manage context info
      using (ConnectionManager cm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cm.Connection;
        DataPortal_InsertBody(cn);
      }
    }

    /// <summary>
    /// This method inserts a new CountSheet record into the database.
    /// </summary>
    protected virtual void DataPortal_InsertBody(SqlConnection cn)
    {
      // Must come before the create command, so new and removed attachment links are in the list
      // when it is written below.
      DoBeforeSaveServer(cn);

      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheet_Create";

        cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
        // Each parameter is paired with a UsageTracker call that uses the same procedure and
        // parameter names. A parameter added or renamed here needs both lines changed.
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@LastModUserId", LastModUserId);
        cm.Parameters.AddWithValue("@CreatedUserId", _CreatedUserId);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@CreatedUserId", CreatedUserId);
        cm.Parameters.AddWithValue("@CountSheetNumber", _CountSheetNumber);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@CountSheetNumber", CountSheetNumber);
        cm.Parameters.AddWithValue("@StartedDate", _StartedDate.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@StartedDate", StartedDate);
        cm.Parameters.AddWithValue("@CompletedDate", _CompletedDate == null ? (object)_CompletedDate : _CompletedDate.Value.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@CompletedDate", CompletedDate);
        cm.Parameters.AddWithValue("@CountedBy", _CountedBy);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@CountedBy", CountedBy);
        cm.Parameters.AddWithValue("@Remarks", _Remarks);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@Remarks", Remarks);
        cm.Parameters.AddWithValue("@SnapshotDttm", _SnapshotDttm == null ? (object)_SnapshotDttm : _SnapshotDttm.Value.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@SnapshotDttm", SnapshotDttm);
        cm.Parameters.AddWithValue("@AdjustmentDttm", _AdjustmentDttm == null ? (object)_AdjustmentDttm : _AdjustmentDttm.Value.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@AdjustmentDttm", AdjustmentDttm);
        cm.Parameters.AddWithValue("@InventoryLogBatchId", (object)_InventoryLogBatchId);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@InventoryLogBatchId", InventoryLogBatchId);
        cm.Parameters.AddWithValue("@Status", _Status);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Create", "@Status", Status);

        // Output parameters return the new id, timestamp, modification time and version, and are
        // read back after execution.
        SqlParameter param;
        param = new SqlParameter("@newId", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        param = new SqlParameter("@newVersion", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        cm.ExecuteNonQuery();

        _CountSheetId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
        // Created time takes the same @newLastModDttm output, since no separate creation time is
        // returned.
        _CreatedDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
        _Version = (int)cm.Parameters["@newVersion"].Value;

      }

      // Children are written after the root, once its id is known. The order is lines, stickies,
      // then attachments.
      _CountSheetLineList.Update(this, cn);
      _CountSheetStickyList.Update(this, cn);
      _CountSheetAttachmentList.Update(this, cn);

      // Deletes the attachments dropped from the set only after the root and every child list have
      // been written.
      DoAfterSaveServer(cn);
    }

    /// <summary>
    /// Updates in the database all changes made to the CountSheet object.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      try
      {
        DataPortal_UpdateBody();
      }
      catch (Exception ex)
      {
        // Unlike fetch, insert and delete, this also lets Csla.DataPortalException through
        // unwrapped.
        if (ex is ServerReturnedException || ex is Csla.DataPortalException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        }
        else
          throw new ServerReturnedException(ex.Message, ex);
      }
    }

    protected virtual void DataPortal_UpdateBody()
    {
      using (ConnectionManager cm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cm.Connection;
        DataPortal_UpdateBody(cn);
      }
    }

    /// <summary>
    /// This method updates a record in the database based on changes made to a CountSheet object.
    /// </summary>
    protected virtual void DataPortal_UpdateBody(SqlConnection cn)
    {

      DoBeforeSaveServer(cn);

      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheet_Update";

        // The update identifies the row by id and sends the timestamp read earlier. CreatedUserId
        // is not sent, so the creator cannot change after insert.
        cm.Parameters.AddWithValue("@CountSheetId", _CountSheetId);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@CountSheetId", CountSheetId);
        cm.Parameters.AddWithValue("@Timestamp", this._Timestamp);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@Timestamp", Timestamp);
        cm.Parameters.AddWithValue("@LastModUserId", this._LastModUserId);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@LastModUserId", LastModUserId);

        cm.Parameters.AddWithValue("@CountSheetNumber", _CountSheetNumber);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@CountSheetNumber", CountSheetNumber);
        cm.Parameters.AddWithValue("@StartedDate", _StartedDate.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@StartedDate", StartedDate);
        cm.Parameters.AddWithValue("@CompletedDate", _CompletedDate == null ? (object)_CompletedDate : _CompletedDate.Value.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@CompletedDate", CompletedDate);
        cm.Parameters.AddWithValue("@CountedBy", _CountedBy);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@CountedBy", CountedBy);
        cm.Parameters.AddWithValue("@Remarks", _Remarks);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@Remarks", Remarks);
        cm.Parameters.AddWithValue("@SnapshotDttm", _SnapshotDttm == null ? (object)_SnapshotDttm : _SnapshotDttm.Value.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@SnapshotDttm", SnapshotDttm);
        cm.Parameters.AddWithValue("@AdjustmentDttm", _AdjustmentDttm == null ? (object)_AdjustmentDttm : _AdjustmentDttm.Value.DBValue);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@AdjustmentDttm", AdjustmentDttm);
        cm.Parameters.AddWithValue("@InventoryLogBatchId", (object)_InventoryLogBatchId);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@InventoryLogBatchId", InventoryLogBatchId);
        cm.Parameters.AddWithValue("@Status", _Status);
        UsageTracker.Instance.QueueUpField("INV_CountSheet_Update", "@Status", Status);

        SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@newVersion", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        cm.ExecuteNonQuery();

        // Refreshing Timestamp and Version makes the next update send the values the server just
        // wrote.
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
        _Version = (int)cm.Parameters["@newVersion"].Value;
      }


      _CountSheetLineList.Update(this, cn);
      _CountSheetStickyList.Update(this, cn);
      _CountSheetAttachmentList.Update(this, cn);

      DoAfterSaveServer(cn);
    }

    /// <summary>
    /// Self deletes the CountSheet object from database.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      // Reuses the criteria delete with this object's id, so both delete paths run the same
      // procedure.
      DataPortal_Delete(new Criteria(_CountSheetId));
    }

    /// <summary>
    /// Deletes the CountSheet object from database based on a criteria match.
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
        if (ex is ServerReturnedException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        }
        else
          throw new ServerReturnedException(ex.Message, ex);
      }
    }

    protected virtual void DataPortal_DeleteBody(Criteria criteria)
    {
      // uses ConnectionManager to get SqlConnection 
      // and to manage context info
      using (ConnectionManager cm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cm.Connection;
        DataPortal_DeleteBody(criteria, cn);
      }
    }

    /// <summary>
    /// This method deletes the CountSheet object from database based on a criteria match.
    /// </summary>
    protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
    {

      // Only the root delete procedure is called here; the child lists are not touched in code.
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheet_Delete";


        cm.Parameters.AddWithValue("@CountSheetId", criteria.Id);

        cm.ExecuteNonQuery();
      }

    }

    #endregion

    #region Logging

    /// <summary>
    /// One logger, named after CountSheet, is shared by all instances.
    /// </summary>
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(CountSheet));

    #endregion

    #region Criteria

    /// <summary>
    /// Criteria matcher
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

      public Criteria(int id)
        : base(typeof(CountSheet))
      {
        _id = id;
      }

      public int Version { get { return _version; } }

      /// <summary>
      /// Used to load a given version; SetToVersion goes through CountSheet.GetCountSheet to reach
      /// a fetch with a version.
      /// </summary>
      public Criteria(int id, int version)
        : base(typeof(CountSheet))
      {
        _id = id;
        _version = version;
      }
    }

    #endregion

  }
}

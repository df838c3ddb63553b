/*
 * Holds one attachment row of a product, a product id and a file attachment id, as a child
 * business object that is validated, cloned and saved to SQL Server through stored procedures. A
 * new object gets a temporary negative id from a counter shared across instances; Insert replaces
 * it with the database id and an 8-byte timestamp, which Update then sends back and refreshes. The
 * object is created either empty or from a data reader row, and both paths mark it as a child,
 * apply defaults, attach the optional property-changed handler and run the validation rules. The
 * save methods take the parent product, whose ProdId is what gets written.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Security;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using log4net;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class GenProductAttachment : RenrenexBusinessBase<ProductAttachment>, IRenrenexBusinessBase, IAttachmentListObject, IObjectWithTimestamp, IObjectWithItem
  {
    #region Event Handlers
    #endregion

    #region IAttachmentListObject Members

    public int Id
    {
      get { return _ProductAttachmentId; }
    }

    public int ParentId
    {
      get { return _ProdId; }
    }

    #endregion

    #region Business Properties and Methods

    protected int _ProductAttachmentId;

    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int ProductAttachmentId
    {
      get { return _ProductAttachmentId; }
    }

    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }
    protected int _ProdId;

    public virtual int ProdId
    {
      get { return _ProdId; }
      // ItemName and ItemDescription are computed from ProdId, so they are notified here too;
      // without this, bound views would keep showing the old item text.
      set
      {
        if (_ProdId != value)
        {
          _ProdId = value;
          PropertyHasChanged("ProdId");
          PropertyHasChanged("ItemName");
          PropertyHasChanged("ItemDescription");
        }
      }
    }
    protected int _FileAttachmentId;

    public virtual int FileAttachmentId
    {
      get { return _FileAttachmentId; }
      set
      {
        if (_FileAttachmentId != value)
        {
          _FileAttachmentId = value;
          PropertyHasChanged("FileAttachmentId");
        }
      }
    }

    /// <summary>
    /// Looked up on every get from the item cache rather than stored, so it always reflects the
    /// current ProdId.
    /// </summary>
    public string ItemName
    {
      get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
    }

    public virtual string ItemDescription
    {
      get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
    }

    /// <summary>
    /// Copies this object's broken rules into a new list, so callers can change the list without
    /// touching the rule collection.
    /// </summary>
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      List<BrokenRule> brokenRuleSet = new List<BrokenRule>();
      foreach (BrokenRule br in BrokenRulesCollection)
        brokenRuleSet.Add(br);
      return brokenRuleSet;
    }

    /// <summary>
    /// Both rules check ProdId; subclasses add more through DoAddCustomBusinessRules, which runs
    /// after them.
    /// </summary>
    protected override void AddBusinessRules()
    {
      ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
      ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules()
    {

    }

    /// <summary>
    /// The throw is meant to end the call, so the return value is only reached if the helper
    /// returns.
    /// </summary>
    public bool NoNeedForSaving()
    {
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true; //previous line will throw expection, but just to make sure no saving
    }

    #endregion

    #region Authorization Rules

    protected override void AddAuthorizationRules()
    {
    }

    public virtual bool CanAddObject()
    {
      return true;
    }

    public virtual bool CanGetObject()
    {
      return true;
    }

    public virtual bool CanDeleteObject()
    {
      bool result = true;
      return result;
    }

    public virtual bool CanEditObject()
    {
      bool result = true;
      return result;
    }

    #endregion

    #region System Specific Code

    /// <summary>
    /// Gives the identity the base class uses; for an unsaved object this is the negative id from
    /// SetNewId.
    /// </summary>
    protected override object GetIdValue()
    {
      return _ProductAttachmentId;
    }

    public static void DeleteProductAttachment(int id)
    {
      // The check runs before the data portal is reached, so an unauthorized caller never starts a
      // delete.
      if (!ProductAttachment.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove ProductAttachment");
      DataPortal.Delete(new Criteria(id));
    }

    [NonSerialized()]
    protected static new readonly ILog log = LogManager.GetLogger(typeof(ProductAttachment));

    internal virtual void GenDoBeforeSave(GenProduct parent)
    {
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave(GenProduct parent)
    {
      DoAfterSave();
    }

    internal virtual void DoBeforeSave()
    {

    }

    internal virtual void DoAfterSave()
    {

    }
    #endregion

    #region CloneFrom
    public virtual void CloneFrom(ProductAttachment source)
    {
      CloneFrom(source, true);
    }

    /// <summary>
    /// Only ProdId and FileAttachmentId are copied; the id and timestamp stay the clone's own, so a
    /// fresh clone keeps its negative id and is inserted as a new row. MarkDirty makes sure it is
    /// saved even though no property setter ran.
    /// </summary>
    protected virtual void CloneFrom(ProductAttachment source, bool doCustomCloneFrom)
    {
      this._ProdId = source._ProdId;
      this._FileAttachmentId = source._FileAttachmentId;

      MarkDirty();
      if (doCustomCloneFrom)
        DoCustomCloneFrom(source);
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(ProductAttachment source)
    {

    }
    #endregion

    #region Property Changed

    /// <summary>
    /// Called from both constructors and after deserialization, so the handler returned by the hook
    /// is in place on every instance.
    /// </summary>
    protected virtual void AddPropertyChangedHandler()
    {
      PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null)
        PropertyChanged += handler;
    }

    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }
    #endregion

    #region Constructor

    /// <summary>
    /// A new object gets a temporary id first, so GetIdValue is distinct before any save.
    /// </summary>
    protected GenProductAttachment()
    {
      SetNewId();

      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Fetch runs before the handler is attached, so loading field values raises no change
    /// handling.
    /// </summary>
    protected GenProductAttachment(NullableDataReader dr)
    {
      MarkAsChild();
      SetStaticDefaultValues();
      Fetch(dr);
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }
    #endregion

    #region Id Management
    /// <summary>
    /// Shared by all instances under the lock: the first new object gets -1, and _lastId becomes
    /// -2, so the next one gets -2, and so on.
    /// </summary>
    static int _lastId = -1;
    static object _lastLockObject = new object();
    int SetNewId()
    {
      using (TimedLock lck = TimedLock.Lock(_lastLockObject))
      {
        int result = _lastId--;
        // If the counter hits int.MinValue, the decrement wraps _lastId to int.MaxValue; resetting
        // both to -1 keeps every temporary id negative.
        if (result == int.MinValue) //almost impossible, but anyway
        {
          result = -1;
          _lastId = -1;
        }
        _ProductAttachmentId = result;
        return _ProductAttachmentId;
      }
    }
    #endregion

    #region Data Access

    /// <summary>
    /// Row version from the database, sent with Update; it starts as eight zero bytes until Fetch
    /// or Insert fills it.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];

    protected virtual void SetStaticDefaultValues()
    {

    }

    internal void MarkAsDirty()
    {
      MarkDirty();
    }

    /// <summary>
    /// The flag blocks the unknown-property notification during MarkClean and is reset right after.
    /// </summary>
    internal void MarkAsClean()
    {
      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false; //just to make sure it is always false anyway
    }

    private bool suppressUnknowPropertyChanged = false;
    protected override void OnUnknownPropertyChanged()
    {
      if (!suppressUnknowPropertyChanged)
        base.OnUnknownPropertyChanged();
    }

    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    protected virtual void DoBeforeSaveServer(SqlConnection cn)
    {
            
    }

    protected virtual void DoAfterSaveServer(SqlConnection cn)
    {
            
    }

    /// <summary>
    /// Runs on the client; it only applies defaults and validates.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues()
    {

    }

    protected virtual void Fetch(NullableDataReader dr)
    {
      _ProductAttachmentId = dr.GetInt32("ProductAttachmentId");
      // Copies exactly 8 bytes into the existing buffer rather than allocating a new one.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _ProdId = dr.GetInt32("ProdId");
      _FileAttachmentId = dr.GetInt32("FileAttachmentId");
      // Marks the object as loaded and clean, so a later Update is skipped unless a property
      // changes.
      MarkOld();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Clean objects are skipped. The written product id comes from the parent, not from _ProdId,
    /// so the row follows the product being saved.
    /// </summary>
    internal virtual void Insert(GenProduct parent, SqlConnection cn)
    {
      if (!IsDirty)
        return;

      using (var cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductAttachment_Create";

        cm.Parameters.AddWithValue("@ProdId", parent.ProdId);  /* OKIE */
        cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);  /* OKIE */
        UsageTracker.Instance.QueueUpField("BASE_ProductAttachment_Create", "@FileAttachmentId", FileAttachmentId);
        var param = new SqlParameter("@newId", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        param = new SqlParameter("@newTimestamp", SqlDbType.VarBinary, 8);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        
        cm.ExecuteNonQuery();

        // Replaces the temporary negative id with the database id, and keeps the timestamp for the
        // next Update.
        _ProductAttachmentId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

      }
      // After MarkOld the object is no longer new, so the list's next save calls Update instead of
      // Insert.
      MarkOld();
    }

    internal virtual void Update(GenProduct parent, SqlConnection cn)
    {
      if (!IsDirty)
        return;

      using (var cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductAttachment_Update";

        cm.Parameters.AddWithValue("@ProductAttachmentId", _ProductAttachmentId);  /* OKIE */
        UsageTracker.Instance.QueueUpField("BASE_ProductAttachment_Update", "@ProductAttachmentId", ProductAttachmentId);
        // The timestamp read at load or last save goes to the procedure with the row.
        cm.Parameters.AddWithValue("@Timestamp", _Timestamp);  /* OKIE */
        UsageTracker.Instance.QueueUpField("BASE_ProductAttachment_Update", "@Timestamp", Timestamp);
        cm.Parameters.AddWithValue("@ProdId", parent.ProdId);  /* OKIE */
        cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);  /* OKIE */
        UsageTracker.Instance.QueueUpField("BASE_ProductAttachment_Update", "@FileAttachmentId", FileAttachmentId);

        var param = new SqlParameter("@newTimestamp", SqlDbType.VarBinary, 8);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        
        cm.ExecuteNonQuery();
        // Keeping the new timestamp lets a later Update of the same object send the current value.
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

      }
      MarkOld();
    }

    internal virtual void DeleteSelf(GenProduct parent, SqlConnection cn)
    {
      // if we're not dirty then don't update the database
      if (!IsDirty)
        return;
      // A new object was never inserted, so there is no row to delete.
      if (this.IsNew)
        return;

      using (var cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductAttachment_Delete";

        cm.Parameters.AddWithValue("@ProductAttachmentId", _ProductAttachmentId);  /* OKIE */

        cm.ExecuteNonQuery();
      }
      // mark the object as new
      this.MarkNew();
    }
    #endregion
    #region Serialization Handler

    /// <summary>
    /// Re-attaches the handler on the deserialized copy.
    /// </summary>
    protected override void OnDeserialized(StreamingContext context)
    {
      AddPropertyChangedHandler();
    }
    #endregion

    #region Criteria

    /// <summary>
    /// Carries the id to the data portal for DeleteProductAttachment; the base is given the
    /// ProductAttachment type.
    /// </summary>
    [Serializable]
    protected class Criteria : CriteriaBase
    {
      protected int _id;

      public int Id
      {
        get { return _id; }
      }

      public Criteria(int id)
        : base(typeof(ProductAttachment))
      {
        _id = id;
      }
    }
    #endregion
  }
}

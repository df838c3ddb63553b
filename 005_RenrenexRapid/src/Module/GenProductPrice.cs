/*
 * Represents one product price row as an editable CSLA child object: it holds the product, pricing
 * scheme and unit price, plus the id, timestamp, version and last-modification fields the database
 * sets. Setters raise change notification only when the value differs, and the UnitPrice precision
 * rule is rechecked through ValidationRules. A new instance takes a temporary negative id from a
 * static counter shared by all instances. A loaded instance is filled from a NullableDataReader by
 * Fetch. Saving is driven from outside with a GenProduct parent and an open SqlConnection:
 * GenDoBeforeSave stamps the user, then Insert, Update or DeleteSelf calls a stored procedure and
 * copies the returned values back into the fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Runtime.Serialization;

using log4net;
using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Security;

using Renrenex.Rapid.Base;
using System.Collections.Generic;
using System.ComponentModel;
using Csla.Validation;
using System.Security.Permissions;
using System.Reflection;
using System.Security;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// The ProductPrice type argument is the concrete subclass; it is also the type used for
  /// criteria, cloning, the delete permission check and the logger.
  /// </summary>
  [Serializable()]
  public class GenProductPrice : RenrenexBusinessBase<ProductPrice>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItem
  {
    #region Business Methods
    /// <summary>
    /// Negative while the object is new, because SetNewId assigns it; Insert then replaces it with
    /// the id the database returns.
    /// </summary>
    protected int      _ItemPriceId;
    protected int      _LastModUserId;
    protected SmartDate _LastModDttm;
    /// <summary>
    /// Starts at 1 from SetStaticDefaultValues and drops to 0 after ResetVersion. Insert copies the
    /// parent's version into it, and Update takes the value the procedure returns.
    /// </summary>
    protected int      _Version;
    protected int      _ProdId;
    protected int      _PricingSchemeId;
    /// <summary>
    /// Nullable because the column may hold NULL; Fetch reads it with GetNullableDecimal, and
    /// Insert and Update send null as DBNull.
    /// </summary>
    protected decimal? _UnitPrice;

    [DataObjectField(true, true)]
    public virtual int ItemPriceId
    {
      get
      {
        return _ItemPriceId;
      }
    }

    /// <summary>
    /// Fetch copies 8 bytes into this existing buffer, while Insert and Update replace the array
    /// with the one from the output parameter.
    /// </summary>
    protected byte[] _Timestamp = new Byte[8];

    /// <summary>
    /// Gets (read-only) the database timestamp (automatically updated)
    /// </summary>
    public virtual byte[] Timestamp
    {
      get
      {
        return _Timestamp;
      }
    }

    public virtual int LastModUserId
    {
      get
      {
        return _LastModUserId;
      }
      set
      {
        // Comparing first means that assigning the current value neither marks the object dirty
        // nor raises PropertyChanged.
        if (_LastModUserId != value)
        {
          _LastModUserId = value;
          PropertyHasChanged("LastModUserId");
        }
      }
    }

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

    public virtual int Version
    {
      get
      {
        return _Version;
      }
    }

    public virtual int ProdId
    {
      get
      {
        return _ProdId;
      }
      set
      {
        if (_ProdId != value)
        {
          _ProdId = value;
          PropertyHasChanged("ProdId");
          // ItemName and ItemDescription are computed from ProdId, so bindings to them are told to
          // refresh as well.
          PropertyHasChanged("ItemName");
          PropertyHasChanged("ItemDescription");
        }
      }
    }

    public virtual int PricingSchemeId
    {
      get
      {
        return _PricingSchemeId;
      }
      set
      {
        if (_PricingSchemeId != value)
        {
          _PricingSchemeId = value;
          PropertyHasChanged("PricingSchemeId");
        }
      }
    }

    public virtual decimal? UnitPrice
    {
      get
      {
        return _UnitPrice;
      }
      set
      {
        if (_UnitPrice != value)
        {
          _UnitPrice = value;
          PropertyHasChanged("UnitPrice");
        }
      }
    }
    public string ItemName
    {
      get
      {
        // Nothing is stored here; every read asks the cache for the name under the current ProdId.
        return ItemCacheListManager.Instance.GetItemName(ProdId);
      }
    }

    public virtual string ItemDescription
    {
      get
      {
        return ItemCacheListManager.Instance.GetItemDescription(ProdId);
      }
    }

    /// <summary>
    /// Returns a new list, so callers can change it without touching the object's own broken-rules
    /// collection.
    /// </summary>
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      List<BrokenRule> results = new List<BrokenRule>();
      foreach (BrokenRule rule in BrokenRulesCollection)
      {
        results.Add(rule);
      }

      return results;
    }

    #endregion

    #region Business Rules

    /// <summary>
    /// Adds the business rules.
    /// </summary>
    protected override void AddBusinessRules()
    {
      // This rule is added before DoAddCustomBusinessRules runs, so rules added by a subclass come
      // after it.
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
        new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));

      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules()
    {
      // add any custom business rules here
    }
    public bool NoNeedForSaving()
    {
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }

    #endregion

    #region Authorization Rules
    protected override void AddAuthorizationRules()
    {
    }
    /// <summary>
    /// Every permission check here returns true; DeleteProductPrice consults CanDeleteObject
    /// through ProductPrice.SecurityInstance.
    /// </summary>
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

    #region Factory Methods

    protected override object GetIdValue()
    {
      return _ItemPriceId;
    }

    /// <summary>
    /// Throws SecurityException before contacting the data portal if delete permission is refused;
    /// otherwise it sends a Criteria holding only the id.
    /// </summary>
    public static void DeleteProductPrice(int id)
    {
      if (!ProductPrice.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove ProductPrice");
      DataPortal.Delete(new Criteria(id));
    }

    [NonSerialized]
    protected static new readonly ILog log = LogManager.GetLogger(typeof(ProductPrice));

    #endregion

    #region " Pre/Post Save methods                   "

    internal virtual void GenDoBeforeSave(GenProduct parent)
    {
      // The user id is written straight to the field rather than through the setter, so this
      // raises no PropertyChanged; Insert and Update then send it.
      _LastModUserId = CurrentSession.LoggedInUserId;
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
    #endregion // generated file.

    #region Factory Methods
    /// <summary>
    /// This public overload always runs DoCustomCloneFrom.
    /// </summary>
    public virtual void CloneFrom(ProductPrice source)
    {
      CloneFrom(source, true);
    }

    /// <summary>
    /// The flag "doCustomCloneFrom" is to allow override of this method in derived class.
    /// Passing in "doCustomCloneFrom" true invokes "DoCustomCloneFrom", and initialize various
    /// transient fields for the object.
    /// </summary>
    protected virtual void CloneFrom(ProductPrice source, bool doCustomCloneFrom)
    {
      // Only ProdId, PricingSchemeId, UnitPrice and Version are copied. The id, timestamp and
      // modification fields keep this object's own values, so a clone stays a separate row.
      _ProdId = source._ProdId;
      _PricingSchemeId = source._PricingSchemeId;
      _UnitPrice = source._UnitPrice;
      _Version = source._Version;
      // The copy goes into fields directly, which marks nothing dirty, so MarkDirty ensures the
      // clone is saved. Rules are rechecked only after the custom step has run.
      MarkDirty();
      if (doCustomCloneFrom)
        DoCustomCloneFrom(source);

      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(ProductPrice source)
    {
    }

    /// <summary>
    /// The order matters for a new object: it first gets a temporary id, is marked as a child,
    /// receives defaults and a change handler, and is validated last.
    /// </summary>
    protected GenProductPrice()
    {
      SetNewId();
      /* need to mark as a child object */
      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();

      ValidationRules.CheckRules();
    }

    /// <summary>
    /// No temporary id is taken here, because Fetch sets the real one; the change handler is
    /// attached only after loading.
    /// </summary>
    protected GenProductPrice(NullableDataReader dr)
    {
      MarkAsChild();
      SetStaticDefaultValues();
      Fetch(dr);
      AddPropertyChangedHandler();

      ValidationRules.CheckRules();
    }
    #endregion //Factory Methods

    #region DataPortal Hooks
    protected virtual void SetStaticDefaultValues()
    {
      _Version = 1;
    }

    public void ResetVersion()
    {
      _Version = 0;
    }
    #endregion // DataPortal_XYZ

    #region Property Change Handler

    protected virtual void AddPropertyChangedHandler()
    {
      PropertyChangedEventHandler propertyChangedEventHandler =
        DoGetPropertyChangedEventHandler();
      if (propertyChangedEventHandler != null)
        PropertyChanged += propertyChangedEventHandler;
    }

    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    #endregion // Property Change Handler

    #region ID Generator

    /// <summary>
    /// Both fields are static, so all instances draw from one counter under one lock: the first new
    /// object gets -1, the next -2, and so on.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new Object();
    private int SetNewId()
    {
      int result = 0;
      using (TimedLock lck = TimedLock.Lock(_lastLockObject))
      {
        // Post-decrement hands out the current value and then lowers the counter; with _lastId at
        // -5 the object gets -5 and the counter becomes -6.
        _ItemPriceId = result = _lastId--;
        // When Int32.MinValue is reached, the sequence restarts at -1 so ids stay negative;
        // decrementing past MinValue would wrap to a positive number.
        if (result == Int32.MinValue)
        {
          _ItemPriceId = result = -1;
          _lastId = -1;
        }
      }
      return result;
    }

    /// <summary>
    /// Called when the object is deserialized.
    /// This is mostly to make sure property change
    /// handler will be added to the object.
    /// </summary>
    /// <param name="context"></param>
    protected override void OnDeserialized(StreamingContext context)
    {
      // Handlers attached through AddPropertyChangedHandler are added again after deserialization.
      AddPropertyChangedHandler();
    }

    #endregion

    #region " Language Translation          "
    /// <summary>
    /// Set only for the duration of MarkAsClean, so the MarkClean call there does not raise the
    /// unknown-property notification.
    /// </summary>
    private bool suppressUnknowPropertyChanged = false;

    internal void MarkAsDirty()
    {
      MarkDirty();
    }

    internal void MarkAsClean()
    {
      // While MarkClean runs, the OnUnknownPropertyChanged override below skips calling the base
      // notification.
      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false;
    }

    protected override void OnUnknownPropertyChanged()
    {
      if (!suppressUnknowPropertyChanged)
        base.OnUnknownPropertyChanged();
    }
    #endregion

    #region Nested classes

    /// <summary>
    /// The Version property is -1 when the single-argument constructor is used and is set only by
    /// the two-argument one.
    /// </summary>
    [Serializable()]
    protected class Criteria : CriteriaBase
    {
      protected int _id;
      public int Id
      {
        get { return _id; }
      }

      protected int _version = -1;

      public Criteria(int id)
        : base(typeof(ProductPrice))
      {
        _id = id;
      }

      public int Version
      {
        get { return _version; }
      }

      public Criteria(int id, int version)
        : base(typeof(ProductPrice))
      {
        _id = id;
        _version = version;
      }
    }
    #endregion
    #region Server Hooks

    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    protected virtual void DoBeforeSaveServer(SqlConnection cn)
    {
      // do nothing in the base class
    }

    protected virtual void DoAfterSaveServer(SqlConnection cn)
    {
      // do nothing in the base class
    }

    #region DataPortal

    /// <summary>
    /// RunLocal keeps creation on the client side: defaults are applied, then rules are checked.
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
    #endregion

    #region CSLA Cached Query Fetch
    /// <summary>
    /// Columns are read by name, so the reader must supply all eight. MarkOld makes a later save go
    /// through Update rather than Insert, and rules are checked after every field is set.
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr)
    {
      _ItemPriceId= dr.GetInt32("ItemPriceId");
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _LastModUserId= dr.GetInt32("LastModUserId");
      _LastModDttm= new SmartDate(dr.GetDateTime("LastModDttm"));
      _Version= dr.GetInt32("Version");
      _ProdId= dr.GetInt32("ProdId");
      _PricingSchemeId= dr.GetInt32("PricingSchemeId");
      _UnitPrice= dr.GetNullableDecimal("UnitPrice");

      MarkOld();
      ValidationRules.CheckRules();
    }
    #endregion

    #region BASE Insert/Update/Delete

    /// <summary>
    /// A clean object is skipped. ProdId and Version come from the parent rather than from this
    /// object's fields, and the returned id, timestamp and modification time are copied back before
    /// MarkOld.
    /// </summary>
    internal virtual void Insert(GenProduct parent, SqlConnection cn)
    {
      if (!IsDirty)
        return;
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductPrice_Create";

        cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
        UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Create", "@LastModUserId", LastModUserId);
        cm.Parameters.AddWithValue("@Version", parent.Version);
        UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Create", "@Version", parent.Version);
        cm.Parameters.AddWithValue("@ProdId", parent.ProdId);
        cm.Parameters.AddWithValue("@PricingSchemeId", _PricingSchemeId);
        UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Create", "@PricingSchemeId", PricingSchemeId);
        // A null price has to be converted to DBNull.Value for the parameter to reach the
        // procedure as NULL.
        cm.Parameters.AddWithValue("@UnitPrice", (object)_UnitPrice ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Create", "@UnitPrice", UnitPrice);

        SqlParameter newIdParam =
          new SqlParameter("@newId", SqlDbType.Int);
        newIdParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newIdParam);

        SqlParameter newTimestampParam =
          new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        newTimestampParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newTimestampParam);

        SqlParameter newLastModDttmParam =
          new SqlParameter("@newLastModDttm", SqlDbType.SmallDateTime);
        newLastModDttmParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newLastModDttmParam);

        cm.ExecuteNonQuery();

        _ItemPriceId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
        _Version = parent.Version;
      }
      MarkOld();
    }

    /// <summary>
    /// Unlike Insert and DeleteSelf, there is no IsDirty check, so each call runs the procedure.
    /// The timestamp, modification time and version it returns overwrite the local values.
    /// </summary>
    internal virtual void Update(GenProduct parent, SqlConnection cn)
    {
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductPrice_Update";

    cm.Parameters.AddWithValue("@ItemPriceId", _ItemPriceId);
    UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Update", "@ItemPriceId", ItemPriceId);
    // Sends the timestamp last read by Fetch or returned by the previous save.
    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
    UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Update", "@Timestamp", Timestamp);
    cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
    UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Update", "@LastModUserId", LastModUserId);
    cm.Parameters.AddWithValue("@ProdId", parent.ProdId);
    cm.Parameters.AddWithValue("@PricingSchemeId", _PricingSchemeId);
    UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Update", "@PricingSchemeId", PricingSchemeId);
    cm.Parameters.AddWithValue("@UnitPrice", (object)_UnitPrice ?? DBNull.Value);
    UsageTracker.Instance.QueueUpField("BASE_ProductPrice_Update", "@UnitPrice", UnitPrice);

        SqlParameter newTimestampParam =
          new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        newTimestampParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newTimestampParam);

        SqlParameter newLastModDttmParam =
          new SqlParameter("@newLastModDttm", SqlDbType.SmallDateTime);
        newLastModDttmParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newLastModDttmParam);

        SqlParameter newVersionParam =
          new SqlParameter("@newVersion", SqlDbType.Int);
        newVersionParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newVersionParam);

        cm.ExecuteNonQuery();

        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
        _Version = (int)cm.Parameters["@newVersion"].Value;
      }
      MarkOld();
    }

    /// <summary>
    /// Only items that are both dirty and already stored reach the database; MarkNew afterwards
    /// means a later save of this object would go through Insert.
    /// </summary>
    internal virtual void DeleteSelf(GenProduct parent, SqlConnection cn)
    {
      // if we're not dirty then don't update the database
      if (!IsDirty)
        return;
      // if we are new then don't do anything
      if (this.IsNew) return;

      // delete self
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductPrice_Delete";
    
        cm.Parameters.AddWithValue("@ItemPriceId", _ItemPriceId);
        
        cm.ExecuteNonQuery();
      }
      // tell the business object that it's in a new state
      MarkNew();
    }
    #endregion

    #endregion  // Server Hooks
  }
}

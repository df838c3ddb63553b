namespace Renrenex.Rapid.Module
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SqlClient;
  using Renrenex.Rapid.Base;
  using Csla;
  using Csla.Data;
  using System.Linq;

  /// <summary>
  /// Auto-generated code
  /// </summary>
  [Serializable]
  public class GenPurchaseOrderVersion : RenrenexBusinessBase<PurchaseOrderVersion>, IRenrenexBusinessBase
  {
    #region properties

    /// <summary>
    /// Maintains metadata about <see cref="PurchaseOrderId"/> property.
    /// </summary>
    protected int _PurchaseOrderId;

    /// <summary>
    /// Gets or sets the value of the <see cref="PurchaseOrderId"/> property for this object in readwrite mode
    /// </summary>
    /// <value>The value of the <see cref="PurchaseOrderId"/> property.</value>
    public virtual int PurchaseOrderId
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _PurchaseOrderId; }
      set
      {
        // Raises a change only on a real change, so assigning the same value leaves the object
        // clean.
        if (_PurchaseOrderId != value)
        {
          _PurchaseOrderId = value;
          PropertyHasChanged("PurchaseOrderId");
        }
      }
    }

    /// <summary>
    /// Maintains metadata about <see cref="Version"/> property.
    /// </summary>
    protected int _Version;

    /// <summary>
    /// Gets or sets the value of the <see cref="Version"/> property for this object in readwrite mode
    /// </summary>
    /// <value>The value of the <see cref="Version"/> property.</value>
    public virtual int Version
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _Version; }
      set
      {
        if (_Version != value)
        {
          _Version = value;
          PropertyHasChanged("Version");
        }
      }
    }

    /// <summary>
    /// Maintains metadata about <see cref="LastModUserId"/> property.
    /// </summary>
    protected int _LastModUserId;

    /// <summary>
    /// Gets or sets the value of the <see cref="LastModUserId"/> property for this object in readwrite mode
    /// </summary>
    /// <value>The value of the <see cref="LastModUserId"/> property.</value>
    public virtual int LastModUserId
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _LastModUserId; }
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
    /// Maintains metadata about <see cref="LastModDttm"/> property.
    /// </summary>
    protected SmartDate _LastModDttm;

    /// <summary>
    /// Gets or sets the value of the <see cref="LastModDttm"/> property for this object in readwrite mode
    /// </summary>
    /// <value>The value of the <see cref="LastModDttm"/> property.</value>
    public virtual SmartDate LastModDttm
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _LastModDttm; }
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
    /// Maintains metadata about <see cref="Timestamp"/> property.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];

    /// <summary>
    /// Gets or sets the value of the <see cref="Timestamp"/> property for this object in readwrite mode
    /// </summary>
    /// <value>The value of the <see cref="Timestamp"/> property.</value>
    public virtual byte[] Timestamp
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _Timestamp; }
      set
      {
        // Compares array references, not contents, so assigning an equal but different array still
        // marks the object changed.
        if (_Timestamp != value)
        {
          _Timestamp = value;
          PropertyHasChanged("Timestamp");
        }
      }
    }

    /// <summary>
    /// Maintains metadata about <see cref="OrderStatus"/> property.
    /// </summary>
    protected int _OrderStatus;

    /// <summary>
    /// Gets or sets the value of the <see cref="OrderStatus"/> property for this object in readwrite mode
    /// </summary>
    /// <value>The value of the <see cref="OrderStatus"/> property.</value>
    public virtual int OrderStatus
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _OrderStatus; }
      set
      {
        if (_OrderStatus != value)
        {
          _OrderStatus = value;
          PropertyHasChanged("OrderStatus");
        }
      }
    }

    /// <summary>
    /// Gets LastModUserName by LastModUserId.
    /// </summary>
    public string LastModUserName
    {
      get
      {
        // Looked up on every read from a shared user cache; nothing is stored on this object.
        return UserCacheListManager.Instance.GetUserName(LastModUserId);
      }
    }

    #endregion

    #region common methods

    /// <summary>
    /// generated code, collect all broken rules
    /// </summary>
    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
      // Copies the current broken rules into a plain list the caller can keep or change.
      List<Csla.Validation.BrokenRule> fullBrokenRules = new List<Csla.Validation.BrokenRule>();
      foreach (Csla.Validation.BrokenRule item in BrokenRulesCollection)
      {
        fullBrokenRules.Add(item);
      }
  
      return fullBrokenRules;
    }

    /// <summary>
    /// Add all business rules that are applied to this object, call DoAddCustomBusinessRules
    /// </summary>
    protected override void AddBusinessRules()
    {
      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// Add custom business rules that are applied to this object
    /// </summary>
    protected virtual void DoAddCustomBusinessRules()
    {
    }

    /// <summary>
    /// the object only store in memory
    /// </summary>
    public bool NoNeedForSaving()
    {
      // Always throws; the return below is never reached, and it is there only so the method
      // compiles.
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }

    /// <summary>
    /// Add all security rules that are applied to this object
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Gets whether an object of this type can be added
    /// </summary>
    public virtual bool CanAddObject()
    {
      return true;
    }

    /// <summary>
    /// Gets whether an object of this type can be retrieved
    /// </summary>
    public virtual bool CanGetObject()
    {
      return true;
    }

    /// <summary>
    /// Gets whether an instance of this type can be deleted
    /// </summary>
    public virtual bool CanDeleteObject()
    {
      bool result = true;
      return result;
    }

    /// <summary>
    /// Gets whether an instance of this type can be edited
    /// </summary>
    public virtual bool CanEditObject()
    {
      bool result = true;
      return result;
    }

    /// <summary>
    /// Identity is the per-instance number set in the constructor, not PurchaseOrderId or Version,
    /// so two versions with equal values still count as different objects.
    /// </summary>
    protected override object GetIdValue()
    {
      return _myId;
    }

      /// <summary>
    /// Clone all property values from source
    /// </summary>
    /// <param name="source">source object</param>
    public void CloneFrom(PurchaseOrderVersion source)
    {
      
      _PurchaseOrderId = source._PurchaseOrderId;
      _Version = source._Version;
      _LastModUserId = source._LastModUserId;
      _LastModDttm = source._LastModDttm;
      // The byte array is shared with the source, not copied, so both objects refer to the same
      // Timestamp buffer.
      _Timestamp = source._Timestamp;
      _OrderStatus = source._OrderStatus;

      // Marked dirty so a copied version is saved even though every value came from an existing
      // one.
      MarkDirty();
    }

    #endregion

    #region constructors

    /// <summary>
    /// set Default values, add business rules, check rules
    /// </summary>
    protected GenPurchaseOrderVersion()
    {
      // The id is set before anything else, so rule checks and lookups that use GetIdValue never
      // see an unset id.
      SetNewId();
      //Use factory methods and do not use direct creation.
      MarkAsChild();
  
      SetStaticDefaultValues();
      // rule checks go here
    ValidationRules.CheckRules();

  }

    /// <summary>
    /// load property values from a SafeDataReader object
    /// </summary>
    protected GenPurchaseOrderVersion(NullableDataReader dr)
    {
      SetNewId();
      //Use factory methods and do not use direct creation.
      MarkAsChild();
  
      SetStaticDefaultValues();
      // Static defaults come first and read values then overwrite them; rules are checked on the
      // loaded values.
      Fetch(dr);
      // rule checks go here
    ValidationRules.CheckRules();

  }

    /// <summary>
    /// set value here that can be evaluate only on client side
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {
      
      
      
  
    }

    /// <summary>
    /// get sql error parser, which converts a SQL error to a friendlier error message
    /// </summary>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// set default business values and check rules
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
      //set default business values and check rules
      DoSetDefaultValues();
      // Rules are checked after defaults are set, so broken-rule state matches the starting
      // values.
      ValidationRules.CheckRules();

    }

    /// <summary>
    /// set default business values
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
      
      
      
  
    }

    #endregion

    #region stateless methods

    /// <summary>
    /// load property values from a NullableDataReader object
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr)
    {
      // Reads straight into the fields, not through the setters, so loading raises no property
      // changes.
      _PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
      _Version = dr.GetInt32("Version");
      _LastModUserId = dr.GetInt32("LastModUserId");
      _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
      // Copies exactly 8 bytes into the buffer made at field creation; a longer value is cut short
      // at 8 bytes.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _OrderStatus = dr.GetInt32("OrderStatus");
  
      // Mark object as unchanged
    MarkOld();

    // Checked after MarkOld, so a loaded row can still show broken rules without being marked as
    // changed.
    ValidationRules.CheckRules();
    }

    #endregion

    #region data access

    /// <summary>
    /// Id generator
    /// </summary>
    private static int _lastId = -1;

    /// <summary>
    /// Id generator lock object
    /// </summary>
    private static object _lastLockObject = new object();

    /// <summary>
    /// Id counter
    /// </summary>
    int _myId;

    /// <summary>
    /// Sets the new id.
    /// </summary>
    /// <returns></returns>
    private int SetNewId()
    {
      int result;
      // The counter is static and shared by all instances, so the lock keeps two threads from
      // taking the same id.
      using (TimedLock.Lock(_lastLockObject))
      {
        // Ids count down from -1 (-1, -2, -3, ...), so they stay negative.
        result = _lastId--;
        // When the counter reaches int.MinValue it starts again at -1 instead of wrapping to
        // positive; ids can then repeat, but only after about two billion instances.
        if (result == int.MinValue) // reset for overflow
        {
          result = -1;
          _lastId = -1;
        }

        _myId = result; // set unique Id
   
        result = _myId;
      }

      return result;
    }

    #endregion

    #region logging

    /// <summary>
    /// log4net logger
    /// </summary>
    [NonSerialized]
    protected static readonly log4net.ILog log =
      log4net.LogManager.GetLogger(typeof(PurchaseOrderVersion));

    #endregion

  }
}

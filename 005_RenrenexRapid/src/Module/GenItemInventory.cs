using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module {

  /// <summary>
  /// Child stock record for one location and sublocation. It is loaded and saved through its parent
  /// list.
  /// </summary>
  [Serializable()]
  public class GenItemInventory : RenrenexBusinessBase<ItemInventory>, IRenrenexBusinessBase, IObjectWithBasicQuantity {
    #region Business Methods

    protected decimal _Quantity;
    public virtual decimal Quantity {
      get {
        return _Quantity;
      }
      set {
        if (_Quantity != value) {
          _Quantity = value;
          PropertyHasChanged("Quantity");
        }
      }
    }

    protected int _LocationId;
    public virtual int LocationId {
      get {
        return _LocationId;
      }
      set {
        if (_LocationId != value) {
          _LocationId = value;
          PropertyHasChanged("LocationId");
        }
      }
    }

    protected string _Sublocation = string.Empty;
    public virtual string Sublocation {
      get {
        return _Sublocation;
      }
      set {
        // Don't allow null.
        if (value == null) { value = string.Empty; }
        if (_Sublocation != value) {
          _Sublocation = value;
          PropertyHasChanged("Sublocation");
        }
      }
    }

    /// <summary>
    /// Must stay 8 bytes long, because Fetch copies the row's timestamp into this existing buffer.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    public virtual byte[] Timestamp {
      get {
        return _Timestamp;
      }
      set {
        if (_Timestamp != value) {
          _Timestamp = value;
          PropertyHasChanged("Timestamp");
        }
      }
    }

    //It is expected that copies of ItemInventory overrides this method and calls it's base.
    public virtual List<BrokenRule> GetFullBrokenRules() {
      // Returns a copy, so callers can append further rules without changing
      // BrokenRulesCollection.
      List<BrokenRule> allBrokenRules = new List<BrokenRule>();
      foreach (BrokenRule rule in BrokenRulesCollection) {
        allBrokenRules.Add(rule);
      }
      return allBrokenRules;
    }

    /// <summary>
    /// Adds all business rules to the ValidationRules and Authorization list.
    /// </summary>
    protected override void AddBusinessRules() {
      // Precision=18, Scale=4 for Quantity
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));

      // Required for LocationId
      ValidationRules.AddRule(CommonValidationRules.LocationRequired, "LocationId");

      // Custom rules are added after the standard Quantity and LocationId rules.
      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules() { }
    #endregion
    public bool NoNeedForSaving() {
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }
    /// <summary>
    /// Authorization rules for this object. Since this object doesn't exist on it's own. Overring it might be appropriate but expected that rules are added to the parent instead.
    /// </summary>
    protected override void AddAuthorizationRules() {

    }
    public virtual bool CanAddObject() {
      return true;
    }

    public virtual bool CanGetObject() {
      return true;
    }

    public virtual bool CanDeleteObject() {
      bool result = true; // default to true
      return result;
    }

    public virtual bool CanEditObject() {
      bool result = true; // default to true
      return result;
    }

    /// <summary>
    /// Since this is a static value type object, we'll return its constant 
    /// ID value from here
    /// </summary>
    /// <returns>Our ID value</returns>
    protected override object GetIdValue() {
      // Returns the negative id from SetNewId, so every instance, new or fetched, has its own id
      // even before it is saved.
      return _myId;
    }


    #region Factory Methods

    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ItemInventory));
  
    #region Cloning constructor
    /// <summary>
    /// Copies the fields and marks the copy dirty so it will be saved. The Timestamp array is
    /// shared with the source, not copied.
    /// </summary>
    public void CloneFrom(ItemInventory source) {
      _Quantity =  source._Quantity;
      _LocationId =  source._LocationId;
      _Sublocation =  source._Sublocation;
      _Timestamp =  source._Timestamp;
      MarkDirty();
    }
    #endregion
    
    #region Constructors

    /// <summary>
    /// Defaults are set before CheckRules, so the rules see the default values.
    /// </summary>
    protected GenItemInventory() // Called by .NewItemInventory
    {
        SetNewId();
      /* This is a child object. These are saved and loaded through 
       * the parent object so it has no need to maintain these overhead
       * fields
       */
      MarkAsChild();

      this.SetStaticDefaultValues();

      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Defaults are set before Fetch, so the fetched column values overwrite them.
    /// </summary>
    protected GenItemInventory(NullableDataReader dr) // Called by .GetItemInventory with a datareader
    {
        SetNewId();
      /* This is a child object. These are saved and loaded through 
       * the parent object so it has no need to maintain these overhead
       * fields
       */
      MarkAsChild();

      this.SetStaticDefaultValues();

      Fetch(dr);
      
      ValidationRules.CheckRules();
    }

    #endregion

    protected virtual void SetStaticDefaultValues() { }
    #region Generated Static ID. This can be used in for a static valuetype that will need this.

    private static int _lastId = -1;
    private static object _lastLockObject = new object();

    /// <summary>
    /// Hands out ids -1, -2, -3 and so on under a lock, so ids stay negative. When the counter
    /// reaches int.MinValue it restarts from -1.
    /// </summary>
    private int SetNewId() {
        int id;
        using (TimedLock.Lock(_lastLockObject)) {
            id = _lastId--;
            if (id == int.MinValue) {
                id = -1;
                _lastId = -1;
            }
            _myId = id;
            return _myId;
        }
    }

    private int _myId;

    #endregion

    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }


    /// <summary>
    /// Create new default values. Normally only SetDefaultvalues in root object are not enough.
    /// </summary>
    [Csla.RunLocal]
    protected override void DataPortal_Create() {
      this.DoSetDefaultValues();
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// Override to set default values in root where <see cref="Csla.BusinessBase" /> is derived from.
    /// </summary>
    public virtual void DoSetDefaultValues() {

    }

    #region Data Access Portal

    /// <summary>
    /// Column names must match the procedure's result set. MarkOld flags the record as existing and
    /// unchanged, so a later save updates it instead of inserting it.
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr) {
      // Value properties
      _Quantity = dr.GetDecimal("Quantity");
      _LocationId = dr.GetInt32("LocationId");
      _Sublocation = dr.GetString("Sublocation");
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);

      MarkOld();

      // Rules to check after fetch
      
      ValidationRules.CheckRules();
    }

    #endregion

    #endregion

  }

}

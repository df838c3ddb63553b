/*
 * Represents one row of the purchase-order dashboard series, a nullable GroupNo and a nullable
 * Total, as a CSLA child object. NewDashboardGraphPurchaseOrders creates an empty instance, and
 * GetDashboardGraphPurchaseOrders loads the reader's current row through Fetch. Each construction
 * takes the next negative id from a static counter under a lock, and GetIdValue reports that id.
 * Total carries a DecimalPrecision rule that is rechecked after construction, loading and
 * creation.
 */
#region 

using System;
using Renrenex.Rapid.Base;
using log4net;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.Collections.Generic;

#endregion

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class GenDashboardGraphPurchaseOrders : RenrenexBusinessBase<DashboardGraphPurchaseOrders>, IRenrenexBusinessBase, IDashboardGraphListObject {
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(DashboardGraphPurchaseOrders));
    /// <summary>
    /// Written directly by Fetch and CloneFrom, so those writes raise no property change.
    /// </summary>
    protected int? _GroupNo;
    protected decimal? _Total;

    /// <summary>
    /// Gets or sets the group no.
    /// </summary>
    /// <value>The group no.</value>
    public virtual int? GroupNo {
      get { return _GroupNo; }
      set {
        // PropertyHasChanged is called only for a real change. Assigning 4 when GroupNo is already
        // 4 does nothing, while 4 to null does trigger it.
        int? tmpNumber = _GroupNo;
        if (tmpNumber != value) {
          _GroupNo = value;
          PropertyHasChanged("GroupNo");
        }
      }
    }

    /// <summary>
    /// Gets or sets the total.
    /// </summary>
    /// <value>The total.</value>
    public virtual decimal? Total {
      get { return _Total; }
      set {
        // Same guard as GroupNo, using decimal equality, so 7.0 and 7.00 count as equal and do not
        // trigger a change.
        decimal? tmpNumber = _Total;
        if (tmpNumber != value) {
          _Total = value;
          PropertyHasChanged("Total");
        }
      }
    }
    /// <summary>
    /// Returns a fresh List filled from BrokenRulesCollection, which callers may alter freely.
    /// </summary>
    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules() {
      List<Csla.Validation.BrokenRule> l = new List<Csla.Validation.BrokenRule>();
      foreach (Csla.Validation.BrokenRule i in BrokenRulesCollection) {
        l.Add(i);
      }
      return l;
    }
    #region Validation handler
    /// <summary>
    /// Binds DecimalPrecision to Total with the arguments 38 and 10, then calls the custom-rules
    /// hook. CheckRules runs them.
    /// </summary>
    protected override void AddBusinessRules() {
      /* standard numeric range validation handlers */
      ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision, new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("Total", 38, 10));
      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// Override point for extra rules, added after the standard precision rule.
    /// </summary>
    protected virtual void DoAddCustomBusinessRules() {
    }
    #endregion Validation handler
    public bool NoNeedForSaving() {
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }
    #region Authorization Rules
    protected override void AddAuthorizationRules() {
    }

    #endregion Authorization Rules
    #region DataPortal Hooks
    #region CanDo Methods

    public virtual bool CanAddObject() {
      return true;
    }

    public virtual bool CanGetObject() {
      return true;
    }

    public virtual bool CanDeleteObject() {

      bool isAuthorized = true;



      return isAuthorized;
    }

    public virtual bool CanEditObject() {

      bool isAuthorized = true;



      return isAuthorized;
    }
    #endregion CanDo Methods
    #endregion DataPortal Hooks

    /// <summary>
    /// Static countdown shared by every instance, starting at -1. _lastLockObject serialises access
    /// to it.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();
    private int _myId;
    /// <summary>
    /// Returns the id set in the constructor. CloneFrom leaves it alone, so a copy keeps its own
    /// id.
    /// </summary>
    protected override object GetIdValue() {
      return _myId;
    }

    #region Shallow Copying
    /// <summary>
    /// Copies the values field by field and then calls MarkDirty, because no setter ran to mark the
    /// change.
    /// </summary>
    public void CloneFrom(DashboardGraphPurchaseOrders source) {
      _GroupNo = source._GroupNo;
      _Total = source._Total;
      MarkDirty();
    }
    #endregion Shallow Copying
    #region IsDirty, IsValid, IsSavable voodoo, part 2

    #endregion IsDirty, IsValid, IsSavable voodoo, part 2
    #region Id Assignment
    /// <summary>
    /// Sets the new id for this object
    /// </summary>
    /// <returns>The id assigned</returns>
    private int SetNewId() {
      int _id;
      // Taking the value under the lock gives each constructor a different id. With _lastId at -1,
      // the object gets -1 and _lastId becomes -2. A taken value equal to int.MinValue resets both
      // the id and the counter to -1.
      using (TimedLock.Lock(_lastLockObject)) {
        _id = _lastId--;
        if (_id == int.MinValue) {
          _id = -1;
          _lastId = -1;
        }
        this._myId = _id;
        return this._myId;
      }
    }
    #endregion Id Assigment
    #region Constructors
    /// <summary>
    /// The rules are checked after the static defaults are set, so the broken-rule state matches
    /// the new object.
    /// </summary>
    protected GenDashboardGraphPurchaseOrders() {
      /* Use factory methods and do not use direct creation. */
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// The row is read after the static defaults, so database values win over them.
    /// </summary>
    protected GenDashboardGraphPurchaseOrders(NullableDataReader dr) {
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      Fetch(dr);
      ValidationRules.CheckRules();
    }

    protected virtual void SetStaticDefaultValues() {
    }

    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }
    #endregion Constructors
    #region Root DataPortal methods
    /// <summary>
    /// RunLocal keeps this create on the client. It sets defaults and then rechecks the rules.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create() {
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues() {
    }
    /// <summary>
    /// Fills the fields from the GroupNo and Total columns, where a database null gives null.
    /// MarkOld flags the object as existing rather than new.
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr) {
      _GroupNo = dr.GetNullableInt32("GroupNo");
      _Total = dr.GetNullableDecimal("Total");
      MarkOld();
      ValidationRules.CheckRules();
    }
    #endregion Root DataPortal methods
  }

  #region DashboardGraphPurchaseOrders

  [Serializable]
  public class DashboardGraphPurchaseOrders : GenDashboardGraphPurchaseOrders {
    #region Security Instance
    protected static DashboardGraphPurchaseOrders securityInstance;

    /// <summary>
    /// Made on first access with the parameterless constructor; later reads return the same object.
    /// </summary>
    public static DashboardGraphPurchaseOrders SecurityInstance {
      get {
        if (securityInstance == null) {
          securityInstance = new DashboardGraphPurchaseOrders();
        }
        return securityInstance;
      }
    }
    #endregion Security Instance

    #region Factory
    internal static DashboardGraphPurchaseOrders NewDashboardGraphPurchaseOrders() {
      return new DashboardGraphPurchaseOrders();
    }

    /// <summary>
    /// Reads only the reader's current row and does not advance it.
    /// </summary>
    internal static DashboardGraphPurchaseOrders GetDashboardGraphPurchaseOrders(NullableDataReader dr) {
      return new DashboardGraphPurchaseOrders(dr);
    }

    protected DashboardGraphPurchaseOrders() {
    }

    protected DashboardGraphPurchaseOrders(NullableDataReader dr) : base(dr) {
    }
    #endregion Factory
  }
  #endregion DashboardGraphPurchaseOrders
}

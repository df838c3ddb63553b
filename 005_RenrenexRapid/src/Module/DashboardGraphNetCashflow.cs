/*
 * Holds one row of the net-cashflow dashboard series, a nullable GroupNo and a nullable Total, as
 * a CSLA child object. Instances come from the factories: NewDashboardGraphNetCashflow gives an
 * empty object, and GetDashboardGraphNetCashflow reads the reader's current row through Fetch.
 * Every instance takes a negative id from a static counter shared under a lock, and GetIdValue
 * returns that id. A DecimalPrecision rule on Total is registered once and checked after
 * construction, loading and creation.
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
  public class GenDashboardGraphNetCashflow : RenrenexBusinessBase<DashboardGraphNetCashflow>, IRenrenexBusinessBase, IDashboardGraphListObject {
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(DashboardGraphNetCashflow));
    /// <summary>
    /// Fetch and CloneFrom write these fields directly, so those paths skip PropertyHasChanged.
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
        // The change call runs only when the value differs. Setting GroupNo to its current value,
        // including null to null, leaves the object untouched.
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
        // Same guard as GroupNo. Setting Total from 12.50 to 12.50 does nothing, while 12.50 to
        // null calls PropertyHasChanged.
        decimal? tmpNumber = _Total;
        if (tmpNumber != value) {
          _Total = value;
          PropertyHasChanged("Total");
        }
      }
    }
    /// <summary>
    /// Copies the broken rules into a new List, so callers can keep or change it without touching
    /// BrokenRulesCollection.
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
    /// Attaches DecimalPrecision to Total with the arguments 19 and 2, then lets
    /// DoAddCustomBusinessRules add more. The rules are evaluated on every CheckRules call.
    /// </summary>
    protected override void AddBusinessRules() {
      /* standard numeric range validation handlers */
      ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision, new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("Total", 19, 2));
      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// Empty hook for a subclass to add rules after the standard one.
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
    /// Shared by all instances and guarded by _lastLockObject. It starts at -1 and counts down, so
    /// the ids handed out are -1, -2, -3 and so on.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();
    private int _myId;
    /// <summary>
    /// Returns the id that SetNewId assigned. CloneFrom does not copy it, so a clone keeps its own
    /// id.
    /// </summary>
    protected override object GetIdValue() {
      return _myId;
    }

    #region Shallow Copying
    /// <summary>
    /// The field writes bypass the property setters, so MarkDirty is what flags the copy as
    /// changed.
    /// </summary>
    public void CloneFrom(DashboardGraphNetCashflow source) {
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
      // The lock stops two constructors from taking the same counter value. With _lastId at -5,
      // this object gets -5 and the counter moves to -6. If the value taken equals int.MinValue,
      // this object gets -1 and the counter restarts at -1.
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
    /// The rules are checked last, so the new object's broken rules reflect its static defaults.
    /// </summary>
    protected GenDashboardGraphNetCashflow() {
      /* Use factory methods and do not use direct creation. */
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// Fetch runs after SetStaticDefaultValues, so values from the row override any static default.
    /// </summary>
    protected GenDashboardGraphNetCashflow(NullableDataReader dr) {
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
    /// RunLocal lets the data portal run this create on the client. Defaults are set before the
    /// rules are checked.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create() {
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues() {
    }
    /// <summary>
    /// Reads the GroupNo and Total columns by name, and a database null gives null. MarkOld then
    /// marks the object as loaded rather than new.
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr) {
      _GroupNo = dr.GetNullableInt32("GroupNo");
      _Total = dr.GetNullableDecimal("Total");
      MarkOld();
      ValidationRules.CheckRules();
    }
    #endregion Root DataPortal methods
  }

  #region DashboardGraphNetCashflow

  [Serializable]
  public class DashboardGraphNetCashflow : GenDashboardGraphNetCashflow {
    #region Security Instance
    protected static DashboardGraphNetCashflow securityInstance;

    /// <summary>
    /// Created on the first read with the parameterless constructor and reused on every later read.
    /// </summary>
    public static DashboardGraphNetCashflow SecurityInstance {
      get {
        if (securityInstance == null) {
          securityInstance = new DashboardGraphNetCashflow();
        }
        return securityInstance;
      }
    }
    #endregion Security Instance

    #region Factory
    internal static DashboardGraphNetCashflow NewDashboardGraphNetCashflow() {
      return new DashboardGraphNetCashflow();
    }

    /// <summary>
    /// Builds the object from the reader's current row; advancing the reader is left to the caller.
    /// </summary>
    internal static DashboardGraphNetCashflow GetDashboardGraphNetCashflow(NullableDataReader dr) {
      return new DashboardGraphNetCashflow(dr);
    }

    protected DashboardGraphNetCashflow() {
    }

    protected DashboardGraphNetCashflow(NullableDataReader dr) : base(dr) {
    }
    #endregion Factory
  }
  #endregion DashboardGraphNetCashflow
}

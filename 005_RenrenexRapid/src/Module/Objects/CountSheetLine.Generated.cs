/*
 * Holds one count sheet line as a Csla child object and saves it through the parent sheet's
 * connection. A new line gets a negative temporary id from a shared counter. A fetched line is
 * built from the current row of a data reader that its list advances. CountSheetLineList calls
 * Insert, Update or DeleteSelf for each line, passing the parent so that the parent's CountSheetId
 * and Version are written. After each write the returned id, timestamp and version are kept, and
 * the object is marked old or new again. Virtual no-op hooks such as DoSetDefaultValues and
 * DoBeforeSave let the derived CountSheetLine add behaviour.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// A counted line of a count sheet: an item at a location, its snapshot and counted quantities.<br/>
  /// Generated base of <see cref="CountSheetLine"/>, an item of the <see cref="CountSheetLineList"/> collection.
  /// </summary>
  [Serializable()]
  public class GenCountSheetLine :
    RenrenexBusinessBase<CountSheetLine>,
    IRenrenexBusinessBase,
    IObjectWithTimestamp
  {
    #region Business Properties

    /// <summary>
    /// Negative while unsaved, because SetNewId assigns it. Insert replaces it with the stored id.
    /// </summary>
    protected int _CountSheetLineId = default(int);
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int CountSheetLineId
    {
      get { return _CountSheetLineId; }
    }

    protected byte[] _Timestamp = new byte[8];
    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    protected int _Version = default(int);
    public virtual int Version
    {
      get { return _Version; }
    }

    protected int _CountSheetId = default(int);
    public virtual int CountSheetId
    {
      get { return _CountSheetId; }
      set
      {
        // Each setter raises PropertyHasChanged only when the value differs, so assigning the
        // current value leaves the object clean.
        if (_CountSheetId != value)
        {
          _CountSheetId = value;
          PropertyHasChanged("CountSheetId");
        }
      }
    }

    protected int _ProdId;
    public virtual int ProdId
    {
      get { return _ProdId; }
      set
      {
        if (_ProdId != value)
        {
          _ProdId = value;
          PropertyHasChanged("ProdId");
        }
      }
    }

    protected int _LocationId;
    public virtual int LocationId
    {
      get { return _LocationId; }
      set
      {
        if (_LocationId != value)
        {
          _LocationId = value;
          PropertyHasChanged("LocationId");
        }
      }
    }

    protected string _Sublocation = string.Empty;
    public virtual string Sublocation
    {
      get { return _Sublocation; }
      set
      {
        // Null becomes an empty string, so the comparison and the stored parameter never see null.
        if (value == null) value = string.Empty;
        if (_Sublocation != value)
        {
          _Sublocation = value;
          PropertyHasChanged("Sublocation");
        }
      }
    }

    protected string _Description = string.Empty;
    public virtual string Description
    {
      get { return _Description; }
      set
      {
        if (value == null) value = string.Empty;
        if (_Description != value)
        {
          _Description = value;
          PropertyHasChanged("Description");
        }
      }
    }

    /// <summary>
    /// Null means no quantity. Insert and Update send it as DBNull.Value.
    /// </summary>
    protected decimal? _SnapshotQty;
    public virtual decimal? SnapshotQty
    {
      get { return _SnapshotQty; }
      set
      {
        if (_SnapshotQty != value)
        {
          _SnapshotQty = value;
          PropertyHasChanged("SnapshotQty");
        }
      }
    }

    protected decimal? _CountedQty;
    public virtual decimal? CountedQty
    {
      get { return _CountedQty; }
      set
      {
        if (_CountedQty != value)
        {
          _CountedQty = value;
          PropertyHasChanged("CountedQty");
        }
      }
    }

    /// <summary>
    /// Set only during MarkAsClean, to silence OnUnknownPropertyChanged.
    /// </summary>
    private bool _suppressUnknowPropertyChanged;
    #endregion // Business Properties

    #region Business Rules & Validation

    /// <summary>
    /// Returns all rules, including those marked as hidden.
    /// </summary>
    public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
      System.Collections.Generic.List<Csla.Validation.BrokenRule> brokenRules = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
      // Copies into a new list, so the caller gets a snapshot that is independent of Csla's
      // collection.
      foreach (Csla.Validation.BrokenRule item in base.BrokenRulesCollection)
        brokenRules.Add(item);
      return brokenRules;
    }

    /// <summary>
    /// A line needs a product and a location; the sheet skips lines that break these rules.
    /// </summary>
    protected override void AddBusinessRules()
    {
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SnapshotQty", 18, 4));
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CountedQty", 18, 4));
      ValidationRules.AddRule(CommonValidationRules.LocationRequired, "LocationId");
      ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
      // ProdId carries two separate rules, ItemRequired and ProdIdRequired, and both are
      // evaluated.
      ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");
      // Called last, so rules added by a derived class come after the generated ones.
      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules()
    {
    }

    protected override void AddAuthorizationRules()
    {
    }

    public virtual bool CanEditObject()
    {
      return true;
    }

    protected override object GetIdValue()
    {
      return _CountSheetLineId;
    }

    #endregion // Business Rules & Validation

    #region Parent Delegates

    /// <summary>
    /// Called for each line by CountSheetLineList.GenDoBeforeSave, and forwards to the DoBeforeSave
    /// hook.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenCountSheet parent)
    {
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave(GenCountSheet parent)
    {
      DoAfterSave();
    }

    internal virtual void DoBeforeSave()
    {
    }

    internal virtual void DoAfterSave()
    {
    }

    #endregion // Parent Delegates

    #region Clone

    public virtual void CloneFrom(CountSheetLine source)
    {
      // The id and timestamp are not copied, so a clone keeps its own negative temporary id and is
      // inserted as a new row.
      _CountSheetId = source._CountSheetId;
      _ProdId = source._ProdId;
      _LocationId = source._LocationId;
      _Sublocation = source._Sublocation;
      _Description = source._Description;
      _SnapshotQty = source._SnapshotQty;
      _CountedQty = source._CountedQty;
      // Version is copied as well, unlike the id and the timestamp.
      _Version = source._Version;
      // Marks the clone dirty so that Insert, which returns early for clean lines, writes it on
      // the next save.
      MarkDirty();
      // The fields were set directly, without the setters, so the rules are evaluated again here.
      ValidationRules.CheckRules();
    }

    #endregion

    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      // Attaches the hook's handler again after deserialization, as the constructors do.
      AddPropertyChangedHandler();
    }

    protected virtual void AddPropertyChangedHandler()
    {
      // A null result from the hook means no handler is attached.
      System.ComponentModel.PropertyChangedEventHandler methodSignature = DoGetPropertyChangedEventHandler();
      if (methodSignature != null)
      {
        PropertyChanged += methodSignature;
      }
    }

    protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    #region SetNewId

    /// <summary>
    /// Unsaved objects get descending negative ids, -1, -2 and so on, so they cannot clash with
    /// stored positive ids before insert.
    /// </summary>
    private static int _lastId = -1;
    /// <summary>
    /// Shared by all instances, so that concurrent constructors never receive the same id.
    /// </summary>
    private static object _lastLockObject = new object();

    private int SetNewId()
    {
      int newId;
      using (TimedLock.Lock(_lastLockObject))
      {
        // Post-decrement returns the current value and then moves the counter. The first call
        // returns -1 and leaves -2, the next returns -2 and leaves -3.
        newId = _lastId--;
        // Resets at int.MinValue, because decrementing further would wrap to int.MaxValue, a
        // positive id.
        if (newId == int.MinValue)
        {
          newId = -1;
          _lastId = -1;
        }
        _CountSheetLineId = newId;
      }
      return newId;
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Builds a new line. The temporary id comes first and the rule check comes last, so the rules
    /// see the static defaults.
    /// </summary>
    protected GenCountSheetLine()
    {
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Builds a line from the reader's current row. No temporary id is taken, because Fetch loads
    /// the stored one and marks the object old.
    /// </summary>
    protected GenCountSheetLine(NullableDataReader dr)
    {
      MarkAsChild();
      SetStaticDefaultValues();
      Fetch(dr);
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    protected virtual void SetStaticDefaultValues()
    {
    }

    #endregion // Constructors

    /// <summary>
    /// Called for every line by CountSheetLineList.ResetVersion.
    /// </summary>
    public void ResetVersion()
    {
      _Version = 0;
    }

    #region MarkAsDirty.MarkAsClean

    internal void MarkAsDirty()
    {
      MarkDirty();
    }

    /// <summary>
    /// Runs MarkClean() without raising the OnUnknownPropertyChanged notification.
    /// </summary>
    internal void MarkAsClean()
    {
      // The flag is cleared right after MarkClean, so later unknown-property notifications are
      // raised as usual.
      _suppressUnknowPropertyChanged = true;
      MarkClean();
      _suppressUnknowPropertyChanged = false;
    }

    protected override void OnUnknownPropertyChanged()
    {
      if (!_suppressUnknowPropertyChanged)
        base.OnUnknownPropertyChanged();
    }
    #endregion // MarkAsDirty.MarkAsClean

    #region Data Access

    /// <summary>
    /// RunLocal makes Csla run the create on the client. It applies the default-value hook, then
    /// the rules.
    /// </summary>
    [Csla.RunLocal()]
    protected override void DataPortal_Create()
    {
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Callback method, called when a new object is being created.
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
    }

    /// <summary>
    /// Expects the caller to have already moved the reader onto a row.
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr)
    {
      _CountSheetLineId = dr.GetInt32("CountSheetLineId");
      // Copies 8 bytes into the existing timestamp array.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Version = dr.GetInt32("Version");
      _CountSheetId = dr.GetInt32("CountSheetId");
      _ProdId = dr.GetInt32("ProdId");
      _LocationId = dr.GetInt32("LocationId");
      _Sublocation = dr.GetString("Sublocation");
      _Description = dr.GetString("Description");
      _SnapshotQty = dr.GetNullableDecimal("SnapshotQty");
      _CountedQty = dr.GetNullableDecimal("CountedQty");
      // Marks the line old, so its list calls Update for it instead of Insert.
      MarkOld();
    }

    internal virtual void Insert(GenCountSheet parent, SqlConnection cn)
    {
      // A line with no pending changes is skipped and stays new.
      if (!IsDirty) return;

      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheetLine_Create";
        // Sends the parent's Version and CountSheetId rather than this line's fields. Both are
        // copied back onto the line after the insert.
        cm.Parameters.AddWithValue("@Version", parent.Version);
        cm.Parameters.AddWithValue("@CountSheetId", parent.CountSheetId);
        cm.Parameters.AddWithValue("@ProdId", _ProdId);
        cm.Parameters.AddWithValue("@LocationId", _LocationId);
        cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
        cm.Parameters.AddWithValue("@Description", _Description);
        // A null nullable boxes to null, and the null-coalescing operator replaces it with
        // DBNull.Value, so the column receives NULL.
        cm.Parameters.AddWithValue("@SnapshotQty", (object)_SnapshotQty ?? DBNull.Value);
        cm.Parameters.AddWithValue("@CountedQty", (object)_CountedQty ?? DBNull.Value);

        SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        cm.ExecuteNonQuery();

        // The output parameters are read after ExecuteNonQuery, which fills them in.
        _CountSheetLineId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _CountSheetId = parent.CountSheetId;
        _Version = parent.Version;
      }
      MarkOld();
    }

    /// <summary>
    /// There is no IsDirty check, so every line that is not new is written on each save. The line
    /// sends its held timestamp and receives a new timestamp and version.
    /// </summary>
    internal virtual void Update(GenCountSheet parent, SqlConnection cn)
    {
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheetLine_Update";
        cm.Parameters.AddWithValue("@CountSheetLineId", _CountSheetLineId);
        cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
        cm.Parameters.AddWithValue("@CountSheetId", parent.CountSheetId);
        cm.Parameters.AddWithValue("@ProdId", _ProdId);
        cm.Parameters.AddWithValue("@LocationId", _LocationId);
        cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
        cm.Parameters.AddWithValue("@Description", _Description);
        cm.Parameters.AddWithValue("@SnapshotQty", (object)_SnapshotQty ?? DBNull.Value);
        cm.Parameters.AddWithValue("@CountedQty", (object)_CountedQty ?? DBNull.Value);

        SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@newVersion", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        cm.ExecuteNonQuery();

        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _Version = (int)cm.Parameters["@newVersion"].Value;
      }
      MarkOld();
    }

    internal virtual void DeleteSelf(GenCountSheet parent, SqlConnection cn)
    {
      // An object never stored has no row to delete.
      if (IsNew) return;

      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_CountSheetLine_Delete";
        cm.Parameters.AddWithValue("@CountSheetLineId", _CountSheetLineId);
        cm.ExecuteNonQuery();
      }
      // After the delete the object is marked new, matching a line that has no row.
      MarkNew();
    }

    #endregion // Data Access
  }
}

/*
 * Holds one pick line of a work order: a database row with the order it belongs to, an item
 * (ProdId), a quantity with a unit and an optional display quantity, and a location.
 * GenWorkOrderPickLineList holds these lines, fills them from a data reader and saves them through
 * the parent GenWorkOrder's open SqlConnection. On a save, the list first runs the delete
 * procedure for removed lines, then inserts new lines and updates existing ones. New lines get a
 * negative temporary id from a counter shared across all instances. Insert replaces that id with
 * the @newId output value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// GenWorkOrderPickLine (editable child object).<br/>
  /// This is a generated base class of <see cref="WorkOrderPickLine"/> business object.
  /// </summary>
  /// <remarks>
  /// This class is an item of <see cref="WorkOrderPickLineList"/> collection.
  /// </remarks>
  [Serializable()]
  public class GenWorkOrderPickLine : RenrenexBusinessBase<WorkOrderPickLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
  {
    #region Business Properties

    /// <summary>
    /// Negative while the line is unsaved (assigned by SetNewId); Fetch and Insert set it to the
    /// database id.
    /// </summary>
    protected Int32 _WorkOrderPickLineId = 0;
    /// <summary>
    /// Gets the Work Order Pick Line Id value.
    /// </summary>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int WorkOrderPickLineId
    {
      get { return _WorkOrderPickLineId; }
    }

    protected byte[] _Timestamp = new byte[8];
    /// <summary>
    /// Gets the Timestamp value.
    /// </summary>
    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    protected Int32 _Version = 0;
    /// <summary>
    /// Gets the Version value.
    /// </summary>
    public virtual int Version
    {
      get { return _Version; }
    }

    protected Int32 _WorkOrderId = 0;
    /// <summary>
    /// Gets and sets the Work Order Id value.
    /// </summary>
    public virtual int WorkOrderId
    {
      get { return _WorkOrderId; }
      set
      {
        if (_WorkOrderId != value)
        {
          _WorkOrderId = value;
          PropertyHasChanged("WorkOrderId");
        }
      }
    }

    protected String _Description = String.Empty;
    /// <summary>
    /// Gets and sets the Description value.
    /// </summary>
    public virtual String Description
    {
      get { return _Description; }
      set
      {
        // Null is turned into the empty string, so the field is never null, and setting null over
        // "" raises no change.
        if (value == null) value = string.Empty;
        if (_Description != value)
        {
          _Description = value;
          PropertyHasChanged("Description");
        }
      }
    }

    protected Decimal _Quantity = Decimal.Zero;
    /// <summary>
    /// Gets and sets the Quantity value.
    /// </summary>
    public virtual decimal Quantity
    {
      get { return _Quantity; }
      set
      {
        if (_Quantity != value)
        {
          _Quantity = value;
          PropertyHasChanged("Quantity");
        }
      }
    }

    protected String _QuantityUom = String.Empty;
    /// <summary>
    /// Gets and sets the Quantity Uom value.
    /// </summary>
    public virtual String QuantityUom
    {
      get { return _QuantityUom; }
      set
      {
        if (value == null) value = string.Empty;
        if (_QuantityUom != value)
        {
          _QuantityUom = value;
          PropertyHasChanged("QuantityUom");
        }
      }
    }

    protected Decimal? _QuantityDisplay = null;
    /// <summary>
    /// Gets and sets the Quantity Display value.
    /// </summary>
    public virtual decimal? QuantityDisplay
    {
      get { return _QuantityDisplay; }
      set
      {
        if (_QuantityDisplay != value)
        {
          _QuantityDisplay = value;
          PropertyHasChanged("QuantityDisplay");
        }
      }
    }

    protected Int32 _LocationId = 0;
    /// <summary>
    /// Gets and sets the Location Id value.
    /// </summary>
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

    protected String _Sublocation = String.Empty;
    /// <summary>
    /// Gets and sets the Sublocation value.
    /// </summary>
    public virtual String Sublocation
    {
      get { return _Sublocation; }
      set
      {
        if (value == null) value = string.Empty;
        if (_Sublocation != value)
        {
          _Sublocation = value;
          PropertyHasChanged("Sublocation");
        }
      }
    }

    protected Int32 _ProdId = 0;
    /// <summary>
    /// Gets and sets the Prod Id value.
    /// </summary>
    public virtual int ProdId
    {
      get { return _ProdId; }
      set
      {
        if (_ProdId != value)
        {
          _ProdId = value;
          PropertyHasChanged("ProdId");
          // ItemName and ItemDescription are looked up from ProdId, so bound views are told they
          // changed too.
          PropertyHasChanged("ItemName");
          PropertyHasChanged("ItemDescription");
        }
      }
    }

    public String ItemName
    {
      // Not stored on the object; each read looks up the current ProdId in the shared item cache.
      get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
    }

    public virtual String ItemDescription
    {
      get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
    }

    public virtual QuantityUomStruct QuantityStruct
    {
      // A fresh struct is built on every get, so changing the returned value does not change this
      // object.
      get { return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom); }
      set
      {
        bool changed = false;
        // Each changed part goes through its own setter, so each raises its own
        // PropertyHasChanged, in the order QuantityDisplay, QuantityUom, Quantity; the
        // struct-level notice follows only if at least one part differed.
        if (value.QuantityDisplay != QuantityDisplay) { QuantityDisplay = value.QuantityDisplay; changed = true; }
        if (value.QuantityUom != QuantityUom) { QuantityUom = value.QuantityUom; changed = true; }
        if (value.Quantity != Quantity) { Quantity = value.Quantity; changed = true; }
        if (changed) NonPersistentPropertyHasChanged("QuantityUomStruct");
      }
    }

    #endregion

    #region Framework Logic

    /// <summary>
    /// Copies the current broken rules into a new list, so callers can keep or change it without
    /// touching the rules collection.
    /// </summary>
    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
      List<Csla.Validation.BrokenRule> brl = new List<Csla.Validation.BrokenRule>();
      foreach (Csla.Validation.BrokenRule br in BrokenRulesCollection)
      {
        brl.Add(br);
      }
      return brl;
    }

    protected override void AddBusinessRules()
    {
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 10));
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));

      // Both quantities are checked against 18 digits with 4 after the decimal point, matching
      // their decimal(18,4)-style range.
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));

      ValidationRules.AddRule(CommonValidationRules.LocationRequired, new Csla.Validation.RuleArgs("LocationId"));
      // ProdId has two separate required-rules, one for an item and one for the product id, so an
      // empty ProdId can break both.
      ValidationRules.AddRule(CommonValidationRules.ItemRequired, new Csla.Validation.RuleArgs("ProdId"));

      ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new Csla.Validation.RuleArgs("ProdId"));

      // Subclasses add their own rules by overriding DoAddCustomBusinessRules; these run after the
      // common rules above.
      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules()
    {
    }

    public bool NoNeedForSaving()
    {
      // A pick line is a child, so asking it whether a save is needed raises an application-flow
      // exception instead of answering.
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }

    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Checks if the current user can create a new WorkOrderPickLine object.
    /// </summary>
    /// <returns>A value indicating if the user can create a new object.</returns>
    public virtual bool CanAddObject()
    {
      bool result = true;
      return result;
    }

    /// <summary>
    /// Checks if the current user can obtain a WorkOrderPickLine object.
    /// </summary>
    /// <returns>A value indicating if the user can obtain a WorkOrderPickLine object.</returns>
    public virtual bool CanGetObject()
    {
      bool result = true;
      return result;
    }

    /// <summary>
    /// Checks if the current user can delete a WorkOrderPickLine object.
    /// </summary>
    /// <returns>A value indicating if the user can delete a WorkOrderPickLine object.</returns>
    public virtual bool CanDeleteObject()
    {
      bool result = true;
      return result;
    }

    /// <summary>
    /// Checks if the current user can change a WorkOrderPickLine object.
    /// </summary>
    /// <returns>A value indicating if the user can change a WorkOrderPickLine object.</returns>
    public virtual bool CanEditObject()
    {
      bool result = true;
      return result;
    }

    protected override object GetIdValue()
    {
      // Before the first save this is the negative temporary id, so unsaved lines still have
      // distinct ids.
      return _WorkOrderPickLineId;
    }


    public static void DeleteWorkOrderPickLine(int id)
    {
      // Checks permission on WorkOrderPickLine's shared security instance, not on a loaded object,
      // then asks the data portal to delete by id; the Criteria version stays at its default of
      // -1.
      if (!WorkOrderPickLine.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove WorkOrderPickLine");
      DataPortal.Delete(new Criteria(id));
    }

    internal virtual void GenDoBeforeSave(GenWorkOrder parent)
    {
      // The parent's save passes through here so subclass DoBeforeSave and DoAfterSave hooks run
      // once for each line.
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave(GenWorkOrder parent)
    {
      DoAfterSave();
    }

    internal virtual void DoBeforeSave()
    {
    }

    internal virtual void DoAfterSave()
    {
    }

    public virtual void CloneFrom(WorkOrderPickLine source)
    {
      CloneFrom(source, true);
    }

    /// <summary>
    /// Fields are assigned directly, so no setter runs and no change events are raised; the id and
    /// timestamp are not copied, so the copy keeps its own temporary id and stays a distinct row.
    /// </summary>
    protected virtual void CloneFrom(WorkOrderPickLine source, bool doCustomCloneFrom)
    {
      _WorkOrderId = source._WorkOrderId;
      _Description = source._Description;
      _Quantity = source._Quantity;
      _QuantityUom = source._QuantityUom;
      _QuantityDisplay = source._QuantityDisplay;
      _LocationId = source._LocationId;
      _Sublocation = source._Sublocation;
      _ProdId = source._ProdId;
      _Version = source._Version;

      // Marking dirty makes the next save write the copied values even though no setter ran.
      MarkDirty();
      if (doCustomCloneFrom)
      {
        DoCustomCloneFrom(source);
      }
      // Rules are rechecked at the end because direct field assignment bypasses the per-property
      // checks.
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(WorkOrderPickLine source)
    {
    }

    #region Child/Parent functions added BEFORE END OF REGION
    protected virtual void AddPropertyChangedHandler()
    {
      // A subclass supplies the handler; with the default null nothing is attached.
      PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null)
      {
        PropertyChanged += handler;
      }
    }

    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    #endregion

    /// <summary>
    /// Assigns a new temporary negative id to the object.
    /// </summary>
    private int SetNewId()
    {
      int ret;
      // The counter is static and shared by all instances, so the decrement is done under a lock
      // on the shared lock object.
      using (TimedLock.Lock(_lastLockObject))
      {
        // Post-decrement: the first call yields -1 and leaves _lastId at -2, the next yields -2,
        // and so on.
        int newId = _lastId--;
        // When the counter reaches Int32.MinValue, it starts again from -1 instead of wrapping
        // around to a positive number.
        if (newId == Int32.MinValue)
        {
          newId = -1;
          _lastId = -1;
        }
        _WorkOrderPickLineId = newId;
        ret = _WorkOrderPickLineId;
      }
      return ret;
    }


    /// <summary>
    /// Contains code to initialize the work object.
    /// </summary>
    /// <param name="context">Serialization context.</param>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      // Constructors do not run when an object is deserialized, so the property-changed handler is
      // attached again here.
      AddPropertyChangedHandler();
    }
    #endregion

    protected GenWorkOrderPickLine()
    {
      // The order matters: the temporary id comes first, then child marking and defaults, then the
      // handler, and rules are checked last against the finished state.
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    protected GenWorkOrderPickLine(NullableDataReader dr)
    {
      MarkAsChild();
      SetStaticDefaultValues();
      // Fetch sets the real id, timestamp and all fields from the current reader row and marks the
      // object old, so no temporary id is used here.
      Fetch(dr);
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    protected virtual void SetStaticDefaultValues()
    {
    }

    #region DataPortal Code
    public void ResetVersion()
    {
      _Version = 0;
    }

    internal void MarkAsDirty()
    {
      MarkDirty();
    }

    internal void MarkAsClean()
    {
      // While MarkClean runs, the flag makes OnUnknownPropertyChanged skip the base call, so
      // marking clean raises no unknown-property notification.
      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false;
    }
    private bool suppressUnknowPropertyChanged;
    protected override void OnUnknownPropertyChanged()
    {
      if (!suppressUnknowPropertyChanged)
      {
        base.OnUnknownPropertyChanged();
      }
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
    /// Create a new object with default values from the database.
    /// </summary>
    [RunLocal()]
    protected override void DataPortal_Create()
    {
      // Runs locally without the database; any defaults come from DoSetDefaultValues overrides.
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Set default values given custom parameters.
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
    }

    /// <summary>
    /// Loads a <see cref="WorkOrderPickLine"/> object from a NullableDataReader.
    /// </summary>
    /// <param name="dr">A SafeDataReader.</param>
    /// <remarks>Provides data to the <see cref="WorkOrderPickLine"/> object.</remarks>
    protected virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
    {
      // Value properties
      _WorkOrderPickLineId = dr.GetInt32("WorkOrderPickLineId");
      // Copies exactly 8 bytes into the existing buffer, the size of a SQL Server rowversion.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Version = dr.GetInt32("Version");
      _WorkOrderId = dr.GetInt32("WorkOrderId");
      _Description = dr.GetString("Description");
      _Quantity = dr.GetDecimal("Quantity");
      _QuantityUom = dr.GetString("QuantityUom");
      // QuantityDisplay is the only nullable column read; a database NULL stays null here.
      _QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
      _LocationId = dr.GetInt32("LocationId");
      _Sublocation = dr.GetString("Sublocation");
      _ProdId = dr.GetInt32("ProdId");

      // MarkOld clears the new and dirty flags, so a freshly loaded line is not saved again unless
      // it is edited.
      MarkOld();
      // call this at the end of every load method in each class
      ValidationRules.CheckRules();
    }

    internal virtual void Insert(GenWorkOrder parent, SqlConnection cn)
    {
      // A new line that was never edited is skipped and stays new; it is not written to the
      // database.
      if (!IsDirty) return;
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_WorkOrderPickLine_Create";
        // Parent properties
        cm.Parameters.AddWithValue("@Version", parent.Version); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@Version", parent.Version);
        cm.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);
        cm.Parameters.AddWithValue("@Description", _Description); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@Description", Description);
        cm.Parameters.AddWithValue("@Quantity", _Quantity); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@Quantity", Quantity);
        cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@QuantityUom", QuantityUom);
        // A null QuantityDisplay is sent as DBNull because AddWithValue cannot take a C# null as a
        // SQL NULL.
        cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay ?? (object)DBNull.Value); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@QuantityDisplay", QuantityDisplay);
        cm.Parameters.AddWithValue("@LocationId", _LocationId); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@LocationId", LocationId);
        cm.Parameters.AddWithValue("@Sublocation", _Sublocation); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@Sublocation", Sublocation);
        cm.Parameters.AddWithValue("@ProdId", _ProdId); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Create", "@ProdId", ProdId);

        SqlParameter paramId = new SqlParameter("@newId", SqlDbType.Int);
        paramId.Direction = ParameterDirection.Output;
        cm.Parameters.Add(paramId);
        SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        paramTimestamp.Direction = ParameterDirection.Output;
        cm.Parameters.Add(paramTimestamp);

        cm.ExecuteNonQuery();
        // The output parameters are read only after ExecuteNonQuery returns; the row's id and
        // timestamp then replace the temporary id and the old buffer.
        _WorkOrderPickLineId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _Version = parent.Version;
      }
      MarkOld();
    }

    internal virtual void Update(GenWorkOrder parent, SqlConnection cn)
    {
      // Update does not check IsDirty, so each existing line gets an update call whenever its list
      // is saved.
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_WorkOrderPickLine_Update";
        cm.Parameters.AddWithValue("@WorkOrderPickLineId", _WorkOrderPickLineId); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@WorkOrderPickLineId", WorkOrderPickLineId);
        // The stored timestamp goes in, and the row's new timestamp and version come back through
        // the output parameters.
        cm.Parameters.AddWithValue("@Timestamp", _Timestamp); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@Timestamp", Timestamp);
        // Parent properties
        cm.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);
        cm.Parameters.AddWithValue("@Description", _Description); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@Description", Description);
        cm.Parameters.AddWithValue("@Quantity", _Quantity); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@Quantity", Quantity);
        cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@QuantityUom", QuantityUom);
        cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay ?? (object)DBNull.Value); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@QuantityDisplay", QuantityDisplay);
        cm.Parameters.AddWithValue("@LocationId", _LocationId); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@LocationId", LocationId);
        cm.Parameters.AddWithValue("@Sublocation", _Sublocation); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@Sublocation", Sublocation);
        cm.Parameters.AddWithValue("@ProdId", _ProdId); UsageTracker.Instance.QueueUpField("INV_WorkOrderPickLine_Update", "@ProdId", ProdId);

        SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        paramTimestamp.Direction = ParameterDirection.Output;
        cm.Parameters.Add(paramTimestamp);
        SqlParameter paramVersion = new SqlParameter("@newVersion", SqlDbType.Int);
        paramVersion.Direction = ParameterDirection.Output;
        cm.Parameters.Add(paramVersion);

        cm.ExecuteNonQuery();
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _Version = (int)cm.Parameters["@newVersion"].Value;
      }
      MarkOld();
    }

    internal virtual void DeleteSelf(GenWorkOrder parent, SqlConnection cn)
    {
      // Lines that are new were never stored, so there is nothing to delete for them.
      if (!IsDirty) return;
      if (IsNew) return;
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_WorkOrderPickLine_Delete";
        cm.Parameters.AddWithValue("@WorkOrderPickLineId", _WorkOrderPickLineId);
        cm.ExecuteNonQuery();
      }
      // After deletion the object is marked new, so a later save would insert it again rather than
      // update a missing row.
      MarkNew();
    }
    #endregion

    #region Static Fields and Criteria
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(WorkOrderPickLine));
    /// <summary>
    /// Shared temporary-id counter for all pick lines; it starts at -1 so the first id handed out
    /// is -1.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();

    [Serializable()]
    protected class Criteria : CriteriaBase
    {
      protected int _id;
      public int Id
      {
        get { return _id; }
      }

      /// <summary>
      /// -1 is kept when the criteria is built from an id alone.
      /// </summary>
      protected int _version = -1;

      public Criteria(int id)
        : base(typeof(WorkOrderPickLine))
      {
        _id = id;
      }

      public int Version
      {
        get { return _version; }
      }

      public Criteria(int id, int version)
        : base(typeof(WorkOrderPickLine))
      {
        _id = id;
        _version = version;
      }
    }
    #endregion
  }
}

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// GenWorkOrderPickLineList (editable child list).<br/>
  /// This is a generated base class of <see cref="WorkOrderPickLineList"/> business object.
  /// </summary>
  /// <remarks>
  /// This class is a collection of <see cref="WorkOrderPickLine"/> objects.
  /// </remarks>
  [Serializable()]
  public class GenWorkOrderPickLineList : BusinessListBase<WorkOrderPickLineList, WorkOrderPickLine>
  {
    #region Framework Logic
    #region Collection functions added BEFORE END OF REGION

    /// <summary>
    /// Matches by reference, not by value, and returns a 1-based position: the item at index 0
    /// gives 1, and an item not in the list gives null.
    /// </summary>
    public virtual Int32? GetLineNumber(WorkOrderPickLine item)
    {
      for (int i = 0; i < Count; i++)
      {
        if ((object)item == (object)this[i])
        {
          return i + 1;
        }
      }

      return null;
    }

    #endregion

    /// <summary>
    /// Adds a new <see cref="WorkOrderPickLine"/> object to the collection.
    /// </summary>
    public virtual void AddNewWorkOrderPickLine()
    {
      WorkOrderPickLine workOrderPickLine = WorkOrderPickLine.NewWorkOrderPickLine();
      // The line is added before DoSetDefaultValues runs, so defaults can already see the line as
      // a member of the list.
      Add(workOrderPickLine);
      workOrderPickLine.DoSetDefaultValues();
    }

    public WorkOrderPickLine AddNew()
    {
      WorkOrderPickLine workOrderPickLine = WorkOrderPickLine.NewWorkOrderPickLine();
      Add(workOrderPickLine);
      workOrderPickLine.DoSetDefaultValues();
      return workOrderPickLine;
    }

    /// <summary>
    /// Runs when a bound grid or list asks for a new row; it builds the line the same way as
    /// AddNew.
    /// </summary>
    protected override object AddNewCore()
    {
      WorkOrderPickLine workOrderPickLine = WorkOrderPickLine.NewWorkOrderPickLine();
      Add(workOrderPickLine);
      workOrderPickLine.DoSetDefaultValues();
      return workOrderPickLine;
    }
    #endregion

    #region DataPortal Code
    /// <summary>
    /// Create a new <see cref="WorkOrderPickLineList"/> object.
    /// </summary>
    protected GenWorkOrderPickLineList()
    {
      // AllowNew lets data-bound controls add rows through AddNewCore; MarkAsChild means the list
      // is saved only through its parent.
      AllowNew = true;
      MarkAsChild();
    }

    /// <summary>
    /// Loads all <see cref="WorkOrderPickLineList"/> collection items from the given NullableDataReader.
    /// </summary>
    /// <param name="dr">A SafeDataReader.</param>
    internal virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
    {
      // List-changed events are turned off while the list is cleared and refilled, so bound views
      // get no event per row; the flag is set back afterwards.
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read())
      {
        // Each reader row becomes a loaded, non-new line through the reader constructor.
        Add(WorkOrderPickLine.GetWorkOrderPickLine(dr));
      }
      RaiseListChangedEvents = true;
    }

    internal virtual void GenDoBeforeSave(GenWorkOrder parent)
    {
      // The list's own hook runs before any line's hook, then each line's hook runs in list order.
      DoBeforeSave(parent);
      foreach (WorkOrderPickLine item in this)
      {
        item.GenDoBeforeSave(parent);
      }
    }

    internal virtual void DoBeforeSave(GenWorkOrder parent)
    {
    }

    internal virtual void GenDoAfterSave(GenWorkOrder parent)
    {
      DoAfterSave(parent);
      foreach (WorkOrderPickLine item in this)
      {
        item.GenDoAfterSave(parent);
      }
    }

    internal virtual void DoAfterSave(GenWorkOrder parent)
    {
    }

    public virtual void CloneFrom(WorkOrderPickLineList source)
    {
      RaiseListChangedEvents = false;
      // The items are copied into a separate list before removal, because removing while
      // enumerating the collection itself would break the enumeration; removed lines that are not
      // new go to DeletedList, so the next save deletes their rows.
      List<WorkOrderPickLine> oldList = new List<WorkOrderPickLine>(this);
      foreach (WorkOrderPickLine item in oldList)
        Remove(item);
      foreach (WorkOrderPickLine item in source)
      {
        // Each source line is copied into a brand-new line with its own temporary id, so the
        // copies are inserted as new rows and the source rows are left as they are.
        WorkOrderPickLine workOrderPickLine = WorkOrderPickLine.NewWorkOrderPickLine();
        workOrderPickLine.CloneFrom(item);
        Add(workOrderPickLine);
      }
      RaiseListChangedEvents = true;
    }

    public void ResetVersion()
    {
      foreach (WorkOrderPickLine item in this)
      {
        item.ResetVersion();
      }
    }

    /// <summary>
    /// Updates in the database all changes made to the <see cref="WorkOrderPickLineList"/> object.
    /// </summary>
    internal virtual void Update(GenWorkOrder parent, SqlConnection cn)
    {
      RaiseListChangedEvents = false;
      // update (thus deleting) any deleted child objects
      foreach (WorkOrderPickLine obj in DeletedList)
      {
        obj.DeleteSelf(parent, cn);
      }

      // now that they are deleted, remove them from memory too
      DeletedList.Clear();

      // add/update any current child objects
      foreach (WorkOrderPickLine obj in this)
      {
        // IsNew decides the procedure: lines never stored are inserted and get their real id, and
        // the rest are updated.
        if (obj.IsNew)
        {
          obj.Insert(parent, cn);
        }
        else
        {
          obj.Update(parent, cn);
        }
      }
      RaiseListChangedEvents = true;
    }
    #endregion

    public virtual List<WorkOrderPickLine> ExportToList()
    {
      // Returns a plain List holding the same line objects, not copies, so edits through it change
      // the lines in this collection.
      List<WorkOrderPickLine> ret = new List<WorkOrderPickLine>();
      foreach (WorkOrderPickLine wo in this)
        ret.Add(wo);
      return ret;
    }
  }
}

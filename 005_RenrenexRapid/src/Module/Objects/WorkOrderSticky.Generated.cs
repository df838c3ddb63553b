using System;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Renrenex.Rapid.Base;
using System.Management;
using System.Text;
using System.Runtime.Serialization;
using Csla;
using Csla.Validation;
using Csla.Data;


namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.<br/>
  /// This is a generated <see cref="GenWorkOrderSticky"/> business object.<br>
  /// This class is an item of <see cref="WorkOrderStickyList"/> collection.
  /// </summary>
  /// <remarks>
  /// <a href="../../DataDictionary/Tables/INV_WorkOrderSticky.html" target="_blank">See INV_WorkOrderSticky Data Dictionary entry.</a>
  /// </remarks>
  [Serializable()]
  public class GenWorkOrderSticky : 
    RenrenexBusinessBase<WorkOrderSticky>,
    IRenrenexBusinessBase,
    IObjectWithTimestamp
  {
    #region Business Properties

    protected int _WorkOrderStickyId = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int WorkOrderStickyId
    { 
      get { return _WorkOrderStickyId; }
    } // WorkOrderStickyId Get - Set

    /// <summary>
    /// A new sticky starts with an eight-byte zeroed buffer; Fetch fills it in place and Insert and
    /// Update replace it.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual byte[] Timestamp
    { 
      get { return _Timestamp; }
    } // Timestamp Get - Set

    protected int _Version = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int Version
    { 
      get { return _Version; }
    } // Version Get - Set

    protected int _WorkOrderId = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int WorkOrderId
    { 
      get { return _WorkOrderId; }
      set 
      {
        if(_WorkOrderId != value)
        {
          _WorkOrderId = value;
          PropertyHasChanged("WorkOrderId");
        } // _WorkOrderId != value
      }
    } // WorkOrderId Get - Set

    protected int _LocationX = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int LocationX
    { 
      get { return _LocationX; }
      set 
      {
        if(_LocationX != value)
        {
          _LocationX = value;
          PropertyHasChanged("LocationX");
        } // _LocationX != value
      }
    } // LocationX Get - Set

    protected int _LocationY = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int LocationY
    { 
      get { return _LocationY; }
      set 
      {
        if(_LocationY != value)
        {
          _LocationY = value;
          PropertyHasChanged("LocationY");
        } // _LocationY != value
      }
    } // LocationY Get - Set

    protected int _Width = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int Width
    { 
      get { return _Width; }
      set 
      {
        if(_Width != value)
        {
          _Width = value;
          PropertyHasChanged("Width");
        } // _Width != value
      }
    } // Width Get - Set

    protected int _Height = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int Height
    { 
      get { return _Height; }
      set 
      {
        if(_Height != value)
        {
          _Height = value;
          PropertyHasChanged("Height");
        } // _Height != value
      }
    } // Height Get - Set

    protected int _Colour = default(int);
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual int Colour
    { 
      get { return _Colour; }
      set 
      {
        if(_Colour != value)
        {
          _Colour = value;
          PropertyHasChanged("Colour");
        } // _Colour != value
      }
    } // Colour Get - Set

    protected string _Text = string.Empty;
    /// <summary>
    /// No description yet.
    /// </summary>
    public virtual string Text
    { 
      get { return _Text; }
      set 
      {
        // Null is stored as an empty string, so Text never returns null and setting null on empty
        // text raises no change.
        if (value == null) value = string.Empty;
        if(_Text != value)
        {
          _Text = value;
          PropertyHasChanged("Text");
        } // _Text != value
      }
    } // Text Get - Set

    private bool _suppressUnknowPropertyChanged;
    #endregion // Business Properties and Methods

    #region Business Rules & Validation

    /// <summary>
    /// Returns all rules, including those marked as hidden.
    /// </summary>
    /// <returns>A list of <see cref="Csla.Validation.BrokenRule"/> objects.</returns>
    public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
      System.Collections.Generic.List<Csla.Validation.BrokenRule> brokenRules = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
      foreach (Csla.Validation.BrokenRule item in base.BrokenRulesCollection)
        brokenRules.Add(item);
      
      return brokenRules;
    }

    /// <summary>
    /// Hook method that allows custom business rules to be defined
    /// without unsetting other rules.
    /// </summary>
    protected override void AddBusinessRules()
    {
      // Add validation rules common for the business object and its inherited counterpart.
      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// Hook method that allows custom business rules to be defined without unsetting other rules,
    /// that is called from the classes custom partial class. Use this hook if you WANT to inherit
    /// rules from a parent's business rules.
    /// </summary>
    protected virtual void DoAddCustomBusinessRules()
    {
    }

    #endregion // Business Rules & Validation

    #region Authorization Rules

    /// <summary>
    /// Allows the set up of authorization rules.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    public virtual bool CanEditObject()
    {
      bool result = true;
      return result;
    }

    #endregion // Authorization Rules

    #region Identity

    protected override object GetIdValue()
    {
      return _WorkOrderStickyId;
    }

    #endregion // Identity

    #region Parent Delegates and Property

    // The parent's 'custom' partial classes.
    internal virtual void GenDoBeforeSave(GenWorkOrder parent)
    {
      DoBeforeSave();
    }

    // The parent's 'custom' partial classes.
    internal virtual void GenDoAfterSave(GenWorkOrder parent)
    {
      DoAfterSave();
    }

    // The 'custom' partial classes of itself also its collection, and its parents.
    internal virtual void DoBeforeSave()
    {
      // Hook to be overridden by child classes.
    }

    // The 'custom' partial classes of itself also its collection, and its parents.
    internal virtual void DoAfterSave()
    {
      // Hook to be overridden by child classes.
    }

    #endregion // Parent

    #region Clone

    public virtual void CloneFrom(WorkOrderSticky source)
    {
      CloneFrom(source, true);
    }

    protected virtual void CloneFrom(WorkOrderSticky source, bool doCustomCloneFrom)
    {
      // The id and timestamp are not copied, so a clone keeps its own negative temporary id and is
      // inserted as a new row.
      _WorkOrderId = source._WorkOrderId;
      _LocationX = source._LocationX;
      _LocationY = source._LocationY;
      _Width = source._Width;
      _Height = source._Height;
      _Colour = source._Colour;
      _Text = source._Text;
      _Version = source._Version; 
    
      // The clone is marked dirty so that a save writes it even when no property has changed since
      // copying.
      MarkDirty();
      if (doCustomCloneFrom) DoCustomCloneFrom(source);

      // Rules run after the custom copy hook so that fields set by the hook are also validated.
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(WorkOrderSticky source)
    {
    }



    #endregion

    #region Serialization Notification

    /// <summary>
    /// The method is called when an object is deserialized.
    /// </summary>
    /// <param name="context"></param>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      // The handler is attached again after deserialization, because event subscriptions are not
      // carried across by the serializer.
      AddPropertyChangedHandler();
    }

    #endregion

    #region Add.Remove.PropertyChanged.EventHandlers

    /// <summary>
    /// Method using the <see cref="DoGetPropertyChangedEventHandler"/> hook method to get the signature of the
    /// method to use.
    /// </summary>
    /// <remarks>
    /// By overriding this method you can get as fine grained control as you need.
    /// </remarks>
    protected virtual void AddPropertyChangedHandler()
    {
      System.ComponentModel.PropertyChangedEventHandler methodSignature = DoGetPropertyChangedEventHandler();
      if (methodSignature != null)
      {
        PropertyChanged += methodSignature;
      }
    }

    /// <summary>
    /// Override this hook method to return the signature of a method in this or another class.
    /// </summary>
    /// <returns>The method signature to use</returns>
    protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    #endregion // Add.Remove.PropertyChanged.EventHandlers

    #region Other Methods

    #region SetNewId

    /// <summary>
    /// Unsaved objects get descending negative ids, -1, -2 and so on, so they cannot clash with
    /// stored positive ids before insert.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();

    private int SetNewId()
    {
      int newId;
      using (TimedLock.Lock(_lastLockObject))
      {
        // The counter is read before it is decremented, so the first object receives -1 and the
        // counter then holds -2.
        newId = _lastId--;

        // When the counter reaches int.MinValue it starts again at -1, so ids used long before may
        // be handed out once more.
        if (newId == int.MinValue)
        {
          newId = -1;
          _lastId = -1;
        }

        _WorkOrderStickyId = newId;
        newId = _WorkOrderStickyId;
      }
      return newId;
    }

    #endregion

    #endregion // Other Methods

    #region Constructors

    /// <summary>
    /// Creates a new object, but doesn't save it to the database.
    /// </summary>
    protected GenWorkOrderSticky()
    {
      // Set new number.
      SetNewId();

      // Set child/root object state.
      MarkAsChild();

      // Static defaults are set before the handler is attached, so setting them raises no change
      // notification.
      SetStaticDefaultValues();
      AddPropertyChangedHandler();

      // Trigger rules evaluation.
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Creates a new WorkOrderSticky-object, and populates the fields with values taken from the given datareader.
    /// </summary>
    protected GenWorkOrderSticky(NullableDataReader dr)
    {

      // Set child/root object state.
      MarkAsChild();

      // Initialize object
      SetStaticDefaultValues();
      // The fetch runs before the handler is attached, so loading fields raises no change events.
      Fetch(dr);
      AddPropertyChangedHandler();

      // Trigger rules evaluation, since object was loaded from SQL, and not created as a new object.
      ValidationRules.CheckRules();
    }

    #endregion // Constructors

    #region Static Default Values

    protected virtual void SetStaticDefaultValues()
    {
      // New and loaded objects start with Colour 1; a fetched row then overwrites it.
      _Colour = 1;
    }

    #endregion

    #region Reset Version

    public void ResetVersion()
    {
      _Version = 0;
    }

    #endregion

    #region MarkAsDirty.MarkAsClean

    /// <summary>
    /// Mark this object as dirty manually.
    /// </summary>
    internal void MarkAsDirty()
    {
      MarkDirty();
    }

    /// <summary>
    /// Allows a child object's MarkClean() to only be executed without triggering the OnUnknownPropertyChanged-notification.
    /// </summary>
    internal void MarkAsClean()
    {
      // The flag stays set only while MarkClean runs, so the unknown-property notification it
      // raises is swallowed.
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

    #region Preroutines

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

    #endregion

    #region Fetch

    /// <summary>
    /// Loads default values from the database.
    /// </summary>
    /// <param name="dr">SqlDataReader to read from.</param>
    protected virtual void Fetch(NullableDataReader dr)
    {

      _WorkOrderStickyId = dr.GetInt32("WorkOrderStickyId");
      // Exactly eight bytes are copied into the existing buffer, matching a SQL Server rowversion.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Version = dr.GetInt32("Version");
      _WorkOrderId = dr.GetInt32("WorkOrderId");
      _LocationX = dr.GetInt32("LocationX");
      _LocationY = dr.GetInt32("LocationY");
      _Width = dr.GetInt32("Width");
      _Height = dr.GetInt32("Height");
      _Colour = dr.GetInt32("Colour");
      _Text = dr.GetString("Text");
      // MarkOld records the row as stored, so the next save goes to Update rather than Insert.
      MarkOld();

      ValidationRules.CheckRules();
    }
    #endregion

    #region Insert methods

    internal virtual void Insert(GenWorkOrder parent, SqlConnection cn)
    {
      // A clean new object is skipped and stays new, so no row is created for it.
      if (!IsDirty) return;

      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_WorkOrderSticky_Create";

        // Version and WorkOrderId come from the parent, so the sticky is written under the
        // parent's current state, not its own fields.
        cm.Parameters.AddWithValue("@Version", (object)parent.Version ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@Version", (object)parent.Version);
        cm.Parameters.AddWithValue("@WorkOrderId", (object)parent.WorkOrderId);
        // The ?? never applies because a boxed int is never null; the value itself is always sent.
        cm.Parameters.AddWithValue("@LocationX", (object)_LocationX ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@LocationX", (object)LocationX);
        cm.Parameters.AddWithValue("@LocationY", (object)_LocationY ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@LocationY", (object)LocationY);
        cm.Parameters.AddWithValue("@Width", (object)_Width ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@Width", (object)Width);
        cm.Parameters.AddWithValue("@Height", (object)_Height ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@Height", (object)Height);
        cm.Parameters.AddWithValue("@Colour", (object)_Colour ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@Colour", (object)Colour);
        cm.Parameters.AddWithValue("@Text", (object)_Text);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Create", "@Text", (object)Text);

        SqlParameter param;

        param = new SqlParameter("@newId", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);

        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);


        cm.ExecuteNonQuery();

        // The real database id replaces the negative temporary id only after the insert succeeds.
        _WorkOrderStickyId = (int)cm.Parameters["@newId"].Value;
        
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        
        // After insert the sticky takes the parent's version, since the create procedure returns
        // no version of its own.
        _Version = parent.Version;
      }
      MarkOld();
    }
    #endregion // Insert methods

    #region Update methods

    internal virtual void Update(GenWorkOrder parent, SqlConnection cn)
    {
      using (var cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_WorkOrderSticky_Update";
        cm.Parameters.AddWithValue("@WorkOrderStickyId", _WorkOrderStickyId);

        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@WorkOrderStickyId", (object)WorkOrderStickyId);
        // The timestamp loaded with the row is sent so the procedure can compare it with the
        // stored one.
        cm.Parameters.AddWithValue("@Timestamp", _Timestamp);

        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@Timestamp", (object)Timestamp);
        cm.Parameters.AddWithValue("@WorkOrderId", (object)parent.WorkOrderId);
        cm.Parameters.AddWithValue("@LocationX", (object)_LocationX ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@LocationX", (object)LocationX);
        cm.Parameters.AddWithValue("@LocationY", (object)_LocationY ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@LocationY", (object)LocationY);
        cm.Parameters.AddWithValue("@Width", (object)_Width ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@Width", (object)Width);
        cm.Parameters.AddWithValue("@Height", (object)_Height ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@Height", (object)Height);
        cm.Parameters.AddWithValue("@Colour", (object)_Colour ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@Colour", (object)Colour);
        cm.Parameters.AddWithValue("@Text", (object)_Text);
        UsageTracker.Instance.QueueUpField("INV_WorkOrderSticky_Update", "@Text", (object)Text);

        SqlParameter param;

        // The 'out' parameters.

        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);
        param = new SqlParameter("@newVersion", SqlDbType.Int);
        param.Direction = ParameterDirection.Output;
        cm.Parameters.Add(param);


        cm.ExecuteNonQuery();
        // The new timestamp and version must be kept, or the next update would send stale values.
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _Version = (int)cm.Parameters["@newVersion"].Value;
      }
      MarkOld();
    }

    #endregion // Update methods

    #region Delete methods

    internal virtual void DeleteSelf(GenWorkOrder parent, SqlConnection cn)
    {
      // Objects that are not dirty, and objects never stored, are skipped, since an unsaved object
      // has no row to delete.
      if (!IsDirty) return;
      if (IsNew) return;

      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "INV_WorkOrderSticky_Delete";

        cm.Parameters.AddWithValue("@WorkOrderStickyId", _WorkOrderStickyId);

        cm.ExecuteNonQuery();
        // After deletion the object is marked new, so saving it again would insert it once more.
        MarkNew();
      }
    }

    #endregion // Delete Methods


    #endregion // Data Access
  }
}

/*
 * Holds one child record of a product as a CSLA child object: a child product id with its
 * quantity, unit of measure and optional display quantity, plus audit fields, a row timestamp and
 * a version. New instances take a temporary negative id from a static counter shared by every
 * instance. Instances built from a data reader take every field from the row and are marked old.
 * When saving, the owner calls GenDoBeforeSave to stamp the logged-in user, then Insert, Update or
 * DeleteSelf with its open SqlConnection. Each of those runs a stored procedure and copies the
 * server's id, timestamp, modification time or version back into the fields. Both constructors end
 * by attaching an optional PropertyChanged handler and running validation, and deserialization
 * attaches the handler again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Transactions;

using log4net;
using Csla;
using Csla.Core;
using Csla.Security;
using Csla.Validation;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generic base for ProductBom: Criteria, the logger and the clone and list code all use
	/// ProductBom, and the empty virtual Do... methods are hooks for that subclass to override.
	/// </summary>
	[Serializable()]
	public class GenProductBom : RenrenexBusinessBase<ProductBom>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{

    #region State Fields

		protected int _ItemBomId;
    protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
    protected SmartDate _LastModDttm;
		protected int _Version;
		protected int _ProdId;
		protected decimal _Quantity;
		protected string _QuantityUom = string.Empty;
		/// <summary>
		/// Nullable because Fetch reads the column with GetNullableDecimal.
		/// </summary>
		protected decimal? _QuantityDisplay;
		protected int _ChildProdId;
		[NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(ProductBom));

    #region Exta Auxiliary Fields
    #endregion

		#region Id Value Properties
		/// <summary>
		/// Marks this as the primary key and identity column for data-binding designers.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int ItemBomId
		{
			get
			{
				return _ItemBomId;
			}
		}
		#endregion

    public virtual byte[] Timestamp
    {
      get { return _Timestamp;}
    }

		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				// The setters raise PropertyHasChanged only when the value really differs, so
				// assigning the same value leaves the dirty state unchanged.
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		public virtual SmartDate LastModDttm
		{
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

		public virtual int Version
		{
			get { return _Version; }
		}

		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
					// ItemName and ItemDescription are looked up from ProdId, so bound controls
					// are told to refresh them whenever ProdId changes.
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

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

    public virtual string QuantityUom
    {
      get { return _QuantityUom; }
      set
      {
        // Null becomes the empty string, so the field never holds null, as with its initializer.
        if (value == null)
          value = string.Empty;
          
        if (_QuantityUom != value)
        {
          _QuantityUom = value;
          PropertyHasChanged("QuantityUom");
        }
      }
    }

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

    public virtual int ChildProdId
    {
      get { return _ChildProdId; }
      set
      {
        if (_ChildProdId != value)
        {
          _ChildProdId = value;
          PropertyHasChanged("ChildProdId");
        }
      }
    }

    #region From IObjectWithItemAndQuantity

    public string ItemName
    {
      // Nothing is stored here: each read asks the shared item cache for the name of the current
      // ProdId.
      get { return ItemCacheListManager.Instance.GetItemName(this.ProdId); }
    }

    public virtual string ItemDescription
    {
      get { return ItemCacheListManager.Instance.GetItemDescription(this.ProdId); }
    }

    public virtual QuantityUomStruct QuantityStruct
    {
      // Each read builds a new struct from the three current values, so changing the returned copy
      // does not change this object.
      get { return new QuantityUomStruct(this.Quantity, this.QuantityDisplay, this.QuantityUom); }
      set
      {
        // Only the parts that differ are assigned, through the normal setters, so each raises its
        // own change event. A single extra QuantityUomStruct notification follows only if at least
        // one part changed.
        bool changedSomething = false;

        if (value.QuantityDisplay != this.QuantityDisplay)
        {
          this.QuantityDisplay = value.QuantityDisplay;
          changedSomething = true;
        }
        if (value.QuantityUom != this.QuantityUom)
        {
          this.QuantityUom = value.QuantityUom;
          changedSomething = true;
        }
        if (value.Quantity != this.Quantity)
        {
          this.Quantity = value.Quantity;
          changedSomething = true;
        }
        if (changedSomething)
        {
          NonPersistentPropertyHasChanged("QuantityUomStruct");
        }

      }
    }

    #endregion


    #endregion

    #region Validation Rules

    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      // Returns a new list copied from this object's broken rules, so callers can change it
      // without touching the rule collection.
      List<BrokenRule> fullResults = new List<BrokenRule>();

      foreach (BrokenRule br in this.BrokenRulesCollection)
        fullResults.Add(br);

      return fullResults;
    }

		protected override void AddBusinessRules()
		{

      // Limits the unit to 10 characters and both quantities to precision 18 with scale 4.
      // Subclass rules from DoAddCustomBusinessRules are added after these.
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 10));
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
      ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules()
    {
    }

    public bool NoNeedForSaving()
    {
      // A child does not answer this. The call reports an application-flow error saying only the
      // root object implements it, so the return is reached only if that call does not throw.
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
      return true;
    }

    #endregion

	  #region Authorization Rules

		protected override void AddAuthorizationRules()
		{
		}

    /// <summary>
    /// Every permission method here returns true unless a subclass overrides it.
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
      bool canDelete = true;

      return canDelete;
    }

    public virtual bool CanEditObject()
    {
      bool canWrite = true;

      return canWrite;
    }

    protected override object GetIdValue()
    {
      // CSLA uses this value as the object's identity, so unsaved objects are told apart by their
      // distinct negative ids.
      return (_ItemBomId);
    }
    #endregion

    #region Criteria
    [Serializable]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// The version is -1 when the single-argument constructor is used.
			/// </summary>
			protected int _id;
			public int Id
			{
				get { return _id; }
			}
			protected int _version = -1;

			public Criteria(int id) : base(typeof(ProductBom))
			{
				_id = id;
			}
			public int Version
			{
				get { return _version; }
			}


			public Criteria(int id, int version) : base(typeof(ProductBom))
			{
				_id = id;
				_version = version;
			}
		}

		#region Static Methods

    public static void DeleteProductBom(int id)
    {
      // Throws SecurityException before any data-portal call when the ProductBom security instance
      // denies delete.
      if (!ProductBom.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove ProductBom");
      DataPortal.Delete(new Criteria(id));
    }

    #endregion

    #endregion

    #region Factory Methods

    protected GenProductBom()
    {
      /* require use of factory methods */
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    protected GenProductBom(NullableDataReader dr)
    {
      this.MarkAsChild();
      // Static defaults are applied before Fetch, so any value also read from the row is
      // overwritten by it.
      SetStaticDefaultValues();
      Fetch(dr);
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }


    protected virtual void SetStaticDefaultValues()
    {
    }

    public void ResetVersion()
    {
      // Writes the field directly, so it raises no change notification and does not mark the
      // object dirty.
      _Version = 0;
    }

    #endregion

    #region Root/Child Actions

    internal virtual void GenDoBeforeSave(GenProduct parent)
    {
      // Sets the field directly, which bypasses the setter, so the object is neither marked dirty
      // nor notified before the save.
      this._LastModUserId = CurrentSession.LoggedInUserId; //Reset the LastModUserId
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

    public virtual void CloneFrom(ProductBom source)
    {
      CloneFrom(source, true);
    }

    protected virtual void CloneFrom(ProductBom source, bool doCustomCloneFrom)
    {
      // Copies only the data fields and the version. The id, timestamp and audit fields stay this
      // object's own, so a clone keeps its temporary id and is inserted as a new row.
      this._ProdId = source._ProdId;
      this._Quantity = source._Quantity;
      this._QuantityUom = source._QuantityUom;
      this._QuantityDisplay = source._QuantityDisplay;
      this._ChildProdId = source._ChildProdId;
      this._Version = source._Version;

      // The fields were written without setters, so one MarkDirty makes the copy count as changed
      // for saving.
      MarkDirty();

      if (doCustomCloneFrom)
      {
        DoCustomCloneFrom(source);
      }
      
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(ProductBom source)
    {
    }

    #endregion

    #region PropertyChanged Handler

    protected virtual void AddPropertyChangedHandler()
    {
      // Subscribes only when the override returns a handler. Both constructors call this, and so
      // does OnDeserialized, so a deserialized copy also gets the handler.
      PropertyChangedEventHandler handle = DoGetPropertyChangedEventHandler();
      if (handle != null)
        this.PropertyChanged += handle;
    }

    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Shared by every instance and counts down from -1; _lastLockObject serializes access.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();

    private int SetNewId()
    {
      int id;
      using (TimedLock.Lock(_lastLockObject))
      {
        // Example: the first call yields -1 and leaves -2; the next call yields -2. Once the value
        // handed out reaches int.MinValue, both that id and the counter go back to -1.
        id = _lastId--;
        if (id == int.MinValue)
        {
          id = -1;
          _lastId = -1;
        }
        _ItemBomId = id;

        return _ItemBomId;
      }
    }

    #endregion

    #region Deserialization

    protected override void OnDeserialized(StreamingContext context)
    {
      AddPropertyChangedHandler();
    }

    #endregion

    #region DataPortal Hooks

    #region Packaging

    internal void MarkAsDirty()
    {
      MarkDirty();
    }

		/// <summary>
		/// MarkClean raises the unknown-property notification. This flag suppresses it only for the
		/// duration of MarkAsClean and is then cleared.
		/// </summary>
		private bool suppressUnknowPropertyChanged = false;
    internal void MarkAsClean()
    {
			suppressUnknowPropertyChanged = true;
			this.MarkClean();
			suppressUnknowPropertyChanged = false;
    }

		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}

    #endregion

    #region Database Specifics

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

    #endregion

    #region Database Access

    /// <summary>
    /// RunLocal makes CSLA run creation on the client without a server round trip. Subclass
    /// defaults are applied first, then all rules are checked.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {

      DoSetDefaultValues();
      this.ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues()
    {
    }

    protected virtual void Fetch(NullableDataReader dr)
    {
      // Columns are read by name, so the reader's result set must contain every one of them.
      this._ItemBomId = dr.GetInt32("ItemBomId");
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      this._LastModUserId = dr.GetInt32("LastModUserId");
      this._LastModDttm = dr.GetSmartDate("LastModDttm");
      this._Version = dr.GetInt32("Version");
      this._ProdId = dr.GetInt32("ProdId");
      this._Quantity = dr.GetDecimal("Quantity");
      this._QuantityUom = dr.GetString("QuantityUom");
      this._QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
      this._ChildProdId = dr.GetInt32("ChildProdId");

      // The object now counts as existing and clean, so the owner's list sends it to Update rather
      // than Insert.
      MarkOld();

      ValidationRules.CheckRules();
    }

    internal virtual void Insert(GenProduct parent, SqlConnection cn)
    {
      // An object that is not dirty is skipped and stays new, since MarkOld below is not reached.
      if (!this.IsDirty)
        return;
        
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductBom_Create";

      // The usage tracker records the procedure's parameters between StartTrack and StopTrack, and
      // it is stopped before the command executes.
      UsageTracker.Instance.StartTrack(cm.CommandText);

          cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@LastModUserId", LastModUserId);

          cm.Parameters.AddWithValue("@Version", parent.Version);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@Version", parent.Version);

          cm.Parameters.AddWithValue("@ProdId", parent.ProdId);

          cm.Parameters.AddWithValue("@Quantity", _Quantity);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@Quantity", Quantity);

          cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@QuantityUom", QuantityUom);

          cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@QuantityDisplay", QuantityDisplay);

          cm.Parameters.AddWithValue("@ChildProdId", _ChildProdId);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@ChildProdId", ChildProdId);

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

      UsageTracker.Instance.StopTrack();

        cm.ExecuteNonQuery();

        // The server-assigned id replaces the temporary negative one. The version follows the
        // owner's version, not a procedure output.
        _ItemBomId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = (DateTime)cm.Parameters["@newLastModDttm"].Value;
        _Version = parent.Version;
      }

      MarkOld();
    }

    /// <summary>
    /// Unlike Insert, this sends the row on every call, even when nothing changed. Id, timestamp,
    /// user, product and values go in, and the new timestamp, modification time and version come
    /// back.
    /// </summary>
    internal virtual void Update(GenProduct parent, SqlConnection cn)
    {
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductBom_Update";

      UsageTracker.Instance.StartTrack(cm.CommandText);

          cm.Parameters.AddWithValue("@ItemBomId", _ItemBomId);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@ItemBomId", ItemBomId);

          cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@Timestamp", Timestamp);

          cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@LastModUserId", LastModUserId);

          cm.Parameters.AddWithValue("@ProdId", parent.ProdId);

          cm.Parameters.AddWithValue("@Quantity", _Quantity);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@Quantity", Quantity);

          cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@QuantityUom", QuantityUom);

          cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@QuantityDisplay", QuantityDisplay);

          cm.Parameters.AddWithValue("@ChildProdId", _ChildProdId);
          UsageTracker.Instance.QueueUpField(cm.CommandText, "@ChildProdId", ChildProdId);

        SqlParameter param;

          param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
          param.Direction = ParameterDirection.Output;
          cm.Parameters.Add(param);

          param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
          param.Direction = ParameterDirection.Output;
          cm.Parameters.Add(param);

          param = new SqlParameter("@newVersion", SqlDbType.Int);
          param.Direction = ParameterDirection.Output;
          cm.Parameters.Add(param);

      UsageTracker.Instance.StopTrack();

        cm.ExecuteNonQuery();

        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        _LastModDttm = (DateTime)cm.Parameters["@newLastModDttm"].Value;
        _Version = (int)cm.Parameters["@newVersion"].Value; ;
      }

      MarkOld();
    }

    /// <summary>
    /// Called for items removed from the owner's list. A clean item or an item never saved has no
    /// row to delete here, so it returns early.
    /// </summary>
    internal virtual void DeleteSelf(GenProduct parent, SqlConnection cn)
    {
      // if we're not dirty then don't update the database
      if (!this.IsDirty)
        return;

      if (this.IsNew)
        return;

      // delete from database
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_ProductBom_Delete";

        cm.Parameters.AddWithValue("@ItemBomId", _ItemBomId);

        cm.ExecuteNonQuery();
      }

      // flag all object as "new"
      MarkNew();

    }

    #endregion

    #endregion
	}
}

#pragma warning disable CS0108, CS1591

namespace Renrenex.Rapid.Module
{

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

/// <summary>
/// Sales order shipment line.
/// </summary>
[Serializable]
public class GenSalesOrderShipLine : RenrenexBusinessBase<SalesOrderShipLine>, IRenrenexBusinessBase, IObjectWithTimestamp
{
	#region "Private fields"
	protected int _SalesOrderShipLineId;
	protected int _Version;
	protected int _SalesOrderId;
	protected Csla.SmartDate? _ShippedDate;
	protected bool _IsShipped;
	protected int? _InventoryBatchLogId;
	#endregion

	#region "Properties"

	#region "Data Properties"
	#region "Primary Key"
	/// <summary>
	/// Gets the Sales Order Ship Line Id.
	/// </summary>
	/// <value>The Sales Order Ship Line Id.</value>
	[System.ComponentModel.DataObjectField(true, true)]
	virtual public int SalesOrderShipLineId
	{
		get
		{
			return _SalesOrderShipLineId;
		}
	}
	#endregion
	#region "Concurrency check (timestamp) field"
	/// <summary>
	/// Gets the database timestamp for concurrency check.
	/// </summary>
	/// <value>The timestamp value.</value>
	virtual public byte[] Timestamp
	{
		get
		{
			return _Timestamp;
		}
	}
	#endregion
	/// <summary>
	/// Gets the line number within sales order. (<i>Line_Num</i>)
	/// </summary>
	/// <value>The Line Number value.</value>
	virtual public int LineNum
	{
		get
		{
			// The line number is the 1-based position in the parent list, not a stored value. The
			// third item in the list is line 3. It needs the parent to be a SalesOrderShipLineList
			// that contains this object; otherwise it throws.
			return ((SalesOrderShipLineList)Parent).GetLineNumber((SalesOrderShipLine)this).Value;
		}
	}


	/// <summary>
	/// Gets the version. (<i>version</i>)
	/// </summary>
	/// <value>The Version value.</value>
	virtual public int Version
	{
		get
		{
			return _Version;
		}
	}

	/// <summary>
	/// Gets and sets the sales order identifier. (<i>sales_order_id</i>)
	/// </summary>
	/// <value>The Sales Order identifier value.</value>
	virtual public int SalesOrderId
	{
		get
		{
			return _SalesOrderId;
		}
		set
		{
			if (_SalesOrderId != value)
			{
				_SalesOrderId = value;
				PropertyHasChanged("SalesOrderId");
			}
		}
	}

	/// <summary>
	/// Gets and sets the Shipped date.
	/// </summary>
	/// <value>The Shipped Date value.</value>
	virtual public Csla.SmartDate? ShippedDate
	{
		get
		{
			return _ShippedDate;
		}
		set
		{
			if (_ShippedDate != value)
			{
				_ShippedDate = value;
				PropertyHasChanged("ShippedDate");
			}
		}
	}

	/// <summary>
	/// Gets and sets the Carrier.
	/// </summary>
	/// <value>The Carrier value.</value>
	virtual public string Carrier
	{
		get
		{
			return _Carrier;
		}
		set
		{
			// Null strings are stored as empty, so the text properties never return null.
			if (value == null) value = string.Empty;
				if (_Carrier != value)
				{
					_Carrier = value;
					PropertyHasChanged("Carrier");
				}
		}
	}

	/// <summary>
	/// Gets and sets the Tracking number.
	/// </summary>
	/// <value>The Tracking Number value.</value>
	virtual public string TrackingNumber
	{
		get
		{
			return _TrackingNumber;
		}
		set
		{
			if (value == null) value = string.Empty;
				if (_TrackingNumber != value)
				{
					_TrackingNumber = value;
					PropertyHasChanged("TrackingNumber");
				}
		}
	}

	/// <summary>
	/// Gets and sets the Description.
	/// </summary>
	/// <value>The Description value.</value>
	virtual public string Description
	{
		get
		{
			return _Description;
		}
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
	/// Gets or sets the flag whether is this line shipped. (<i>Is_Shipped</i>)
	/// </summary>
	/// <value>True is this line shipped.</value>
	virtual public bool IsShipped
	{
		get
		{
			return _IsShipped;
		}
		set
		{
			if (_IsShipped != value)
			{
				_IsShipped = value;
				PropertyHasChanged("IsShipped");
			}
		}
	}

	/// <summary>
	/// Gets and sets the inventory batch log Id.
	/// </summary>
	/// <value>The inventory batch log Id value.</value>
	virtual public int? InventoryBatchLogId
	{
		get
		{
			return _InventoryBatchLogId;
		}
		set
		{
			if (_InventoryBatchLogId != value)
			{
				_InventoryBatchLogId = value;
				PropertyHasChanged("InventoryBatchLogId");
			}
		}
	}

	#endregion

	#region "Children Properties"

	protected virtual System.ComponentModel.ListChangedEventHandler DoSalesOrderShipContainerListChangedHandler()
	{
		return null;
	}
	/// <summary>
	/// Gets the Sales Order Ship Container List.
	/// </summary>
	/// <value>The Sales Order Ship Container List.</value>
	public SalesOrderShipContainerList SalesOrderShipContainerList
	{
		get
		{
			return _SalesOrderShipContainerList;
		}
	}
	#endregion
	#endregion
	#region "Base overriden methods"

	[System.ComponentModel.Browsable(true)]
	public override bool IsValid
	{
		get
		{
			// A line is valid and dirty only together with its container list, so a change in a
			// container makes the line need saving.
			return base.IsValid && _SalesOrderShipContainerList.IsValid;
		}
	}
	
	public override bool IsDirty
	{
		get
		{
			return base.IsDirty || _SalesOrderShipContainerList.IsDirty;
		}
	}


	/// <summary>
	/// Get the broken rules detail info.
	/// </summary>
	public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
	{
		System.Collections.Generic.List<Csla.Validation.BrokenRule> list = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
		foreach (Csla.Validation.BrokenRule r in BrokenRulesCollection)
		{
			list.Add(r);
		}
		foreach (SalesOrderShipContainer c in SalesOrderShipContainerList)
		{
			foreach (Csla.Validation.BrokenRule r in c.GetFullBrokenRules())
			{
				list.Add(r);
			}
		}
		return list;
	}
	#endregion

	#region "Custom rules"

	/// <summary>
	/// Called from AddBusinessRules. Add custom rules for validation in your object.
	/// </summary>
	protected override void AddBusinessRules()
	{
		// Max length
		ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Carrier", 100));
		ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("TrackingNumber", 100));
		// Call custom rules
		DoAddCustomBusinessRules();
	}

	/// <summary>
	/// Add custom business rules (DB table sourced/data-type limit should be generated in the Business order).
	/// </summary>
	protected virtual void DoAddCustomBusinessRules()
	{
	}
	#endregion

	#region "Custom methods"

	/// <summary>
	/// Should not be called directly. Only useful for objects of objects/collections"
	/// </summary>
	public bool NoNeedForSaving()
	{
		// This always throws; only the root object implements it.
		ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
		return true;
	}
	#endregion

	#region "Authorization rules"
	/// <summary>
	/// Called from AddAuthorizationRules.
	/// </summary>
	protected override void AddAuthorizationRules()
	{
	}

	/// <summary>
	/// If the user has access to create new objects.
	/// </summary>
	public virtual bool CanAddObject()
	{
		return true;
	}

	/// <summary>
	/// If the user has access to get existing objects.
	/// </summary>
	public virtual bool CanGetObject()
	{
		return true;
	}

	/// <summary>
	/// If the user has access to delete existing objects.
	/// </summary>
	public virtual bool CanDeleteObject()
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// If the user has access to edit existing objects.
	/// </summary>
	public virtual bool CanEditObject()
	{
		bool result = true;
		return result;
	}
	#endregion

	#region "ID"
	protected override object GetIdValue()
	{
		return _SalesOrderShipLineId;
	}
	#endregion

	#region "Delete"
	public static void DeleteSalesOrderShipLine(int id)
	{
		if (!SalesOrderShipLine.SecurityInstance.CanDeleteObject())
			throw new System.Security.SecurityException("User not authorized to remove SalesOrderShipLine");
		Csla.DataPortal.Delete(new Criteria(id));
	}
	#endregion

	#region "Save"

	internal virtual void GenDoBeforeSave(GenSalesOrder parent)
	{
		_SalesOrderShipContainerList.GenDoBeforeSave(this);
		DoBeforeSave();
	}

	internal virtual void GenDoAfterSave(GenSalesOrder parent)
	{
		_SalesOrderShipContainerList.GenDoAfterSave(this);
		DoAfterSave();
	}

	internal virtual void DoBeforeSave()
	{
	}

	internal virtual void DoAfterSave()
	{
	}
	#endregion

	#region "CloneFrom"
	/// <summary>
	/// Only used for intermediate temp implementation
	/// </summary>
	virtual public void CloneFrom(SalesOrderShipLine source)
	{
		CloneFrom(source, true);
	}

	/// <summary>
	/// Clones the <paramref name="source"/> while optionally allow/suppress the place for custom code execution (i.e. base classes clones may override to execute custom code).
	/// </summary>
	protected virtual void CloneFrom(SalesOrderShipLine source, bool doCustomCloneFrom)
	{
		_SalesOrderId = source._SalesOrderId;
		_ShippedDate = source._ShippedDate;
		_Carrier = source._Carrier;
		_TrackingNumber = source._TrackingNumber;
		_Description = source._Description;
		_IsShipped = source._IsShipped;
		_InventoryBatchLogId = source._InventoryBatchLogId;
		// Concurrency control
		_Version = source._Version;
		// The copy is marked dirty so it is saved, and the version is copied so concurrency state
		// follows the source.
		MarkDirty();
		// children
		_SalesOrderShipContainerList.CloneFrom(source._SalesOrderShipContainerList);

		// Passing false lets a subclass clone without running the custom clone hook twice.
		if (doCustomCloneFrom)
			DoCustomCloneFrom(source);

		ValidationRules.CheckRules();
	}

	virtual internal void DoCustomCloneFrom(SalesOrderShipLine source)
	{
	}
	#endregion

	#region "Assign tempIven"

	public virtual void AssignSalesOrderShipContainer(SalesOrderShipContainerList temp)
	{
		_SalesOrderShipContainerList.AssignSalesOrderShipContainer(temp, _SalesOrderShipLineId);
	}

	#endregion

	#region "PropertyChanged - custom"
	/// <summary>
	/// Needs to be called after field (or property) changed initialization so the event could be raised.
	/// </summary>
	protected virtual void AddPropertyChangedHandler()
	{
		PropertyChangedEventHandler h = DoGetPropertyChangedEventHandler();
		if (h != null)
		{
			PropertyChanged += h;
		}
	}

	/// <summary>
	/// Custom override to return custom PropertyChangedEventHandler. Only one custom handler may be present at all.
	/// </summary>
	protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
	{
		return null;
	}
	#endregion

	#region "Generated set new id"
	private int SetNewId()
	{
		// The counter is static and shared by every instance, so the decrement and the wrap check
		// must happen under one lock.
		using (TimedLock.Lock(_lastLockObject))
		{
			// New objects get negative ids counting down from -1, so they never collide with
			// database keys while unsaved. After int.MinValue is handed out the counter restarts
			// at -1.
			int id = _lastId--;
			if (id == int.MinValue)
			{
				id = -1;
				_lastId = -1;
			}
			_SalesOrderShipLineId = id;
			return _SalesOrderShipLineId;
		}
	}
	#endregion

	#region "Constructor(s)"
	protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
	{
		AddPropertyChangedHandler();
	}

	protected byte[] _Timestamp = new byte[8];

	protected string _Carrier = string.Empty;
	protected string _TrackingNumber = string.Empty;
	protected string _Description = string.Empty;
	protected SalesOrderShipContainerList _SalesOrderShipContainerList = SalesOrderShipContainerList.NewSalesOrderShipContainerList();

	protected GenSalesOrderShipLine()
	{
		// A new line gets its temporary negative id before rules and defaults run.
		SetNewId();
		MarkAsChild();
		SetStaticDefaultValues();
		AddPropertyChangedHandler();
		ValidationRules.CheckRules();
	}
	#endregion

	#region "Factory methods"

	#region "Constructor"
	/// <summary>
	/// CRUD - Constructor.
	/// </summary>
	protected GenSalesOrderShipLine(NullableDataReader dr)
	{
		MarkAsChild();
		SetStaticDefaultValues();
		// Fetch runs after the static defaults, so loaded values overwrite them.
		Fetch(dr);
		AddPropertyChangedHandler();
		ValidationRules.CheckRules();
	}
	#endregion

	#endregion

	#region "Common"

	protected virtual void SetStaticDefaultValues()
	{
	}

	/// <summary>
	/// Set the version to 0.
	/// </summary>
	public void ResetVersion()
	{
		_Version = 0;
		_SalesOrderShipContainerList.ResetVersion();
	}

	/// <summary>
	/// Mark the object as dirty.
	/// </summary>
	internal void MarkAsDirty()
	{
		MarkDirty();
	}

	/// <summary>
	/// Mark the object as clean.
	/// </summary>
	internal void MarkAsClean()
	{
		// MarkClean raises an unknown-property change; it is suppressed here so marking clean does
		// not notify bindings.
		suppressUnknowPropertyChanged = true;
		MarkClean();
		suppressUnknowPropertyChanged = false;
	}

	private bool suppressUnknowPropertyChanged;

	protected override void OnUnknownPropertyChanged()
	{
		if (!suppressUnknowPropertyChanged) base.OnUnknownPropertyChanged();
	}

	protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
	{
		return SqlErrorParser.PublicInstance;
	}

	protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn)
	{
	}

	protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn)
	{
	}
	#endregion

	#region "Data Access"


	/// <summary>
	/// Called when creating a new object.
	/// </summary>
	[RunLocal]
	override protected void DataPortal_Create()
	{
		DoSetDefaultValues();
		ValidationRules.CheckRules();
	}
	virtual public void DoSetDefaultValues()
	{
	}

	#region "Data select"
	protected virtual void Fetch(NullableDataReader dr)
	{
		// Value properties
		_SalesOrderShipLineId = dr.GetInt32("SalesOrderShipLineId");
		// The timestamp is read as 8 bytes into the preallocated buffer.
		dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
		_Version = dr.GetInt32("Version");
		_SalesOrderId = dr.GetInt32("SalesOrderId");
		// The date is always wrapped in a SmartDate, so ShippedDate is never null after a fetch.
		_ShippedDate = new Csla.SmartDate(dr.GetDateTime("ShippedDate"));
		_Carrier = dr.GetString("Carrier");
		_TrackingNumber = dr.GetString("TrackingNumber");
		_Description = dr.GetString("Description");
		_IsShipped = dr.GetBoolean("IsShipped");
		_InventoryBatchLogId = dr.GetNullableInt32("InventoryBatchLogId");
		MarkOld();
		ValidationRules.CheckRules();
	}
	#endregion


	#region "Insert"
	internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
	{
		// A clean new line is not inserted, and its containers are not saved either.
		if (!this.IsDirty)
			return;
		using (SqlCommand cm = cn.CreateCommand())
		{
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "SO_SalesOrderShipLine_Create";
			// LineNum is computed from list position at save time, so reordering the list changes
			// the number saved.
			cm.Parameters.AddWithValue("@LineNum", LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@LineNum", LineNum);
			cm.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@Version", parent.Version);
			cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
			// A null ShippedDate is passed as DBNull; otherwise the SmartDate DBValue is sent, which
			// gives DBNull for an empty date.
			cm.Parameters.AddWithValue("@ShippedDate", _ShippedDate == null ? (object) DBNull.Value : _ShippedDate.Value.DBValue);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@ShippedDate", ShippedDate);
			cm.Parameters.AddWithValue("@Carrier", _Carrier);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@Carrier", Carrier);
			cm.Parameters.AddWithValue("@TrackingNumber", _TrackingNumber);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@TrackingNumber", TrackingNumber);
			cm.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@Description", Description);
			cm.Parameters.AddWithValue("@IsShipped", _IsShipped);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@IsShipped", IsShipped);
			cm.Parameters.AddWithValue("@InventoryBatchLogId", _InventoryBatchLogId.HasValue ? (object) _InventoryBatchLogId.Value : DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Create", "@InventoryBatchLogId", InventoryBatchLogId);
			SqlParameter argnewId = new SqlParameter("@newId", SqlDbType.Int);
			argnewId.Direction = ParameterDirection.Output;
			cm.Parameters.Add(argnewId);
			SqlParameter argnewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
			argnewTimestamp.Direction = ParameterDirection.Output;
			cm.Parameters.Add(argnewTimestamp);
			cm.ExecuteNonQuery();
			// The stored procedure returns the database-assigned key here, replacing the negative
			// temporary id set in the constructor, so the container children saved next see the
			// real id.
			_SalesOrderShipLineId = (int) cm.Parameters["@newId"].Value;
			_Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
			// Insert stores the parent's version, while Update takes the version the procedure
			// returns.
			_Version = parent.Version;
		}
		// update child objects
		_SalesOrderShipContainerList.Update(this, cn);
		// mark myself as old
		MarkOld();
	}
	#endregion

	#region "Update"
	internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
	{
		using (SqlCommand cm = cn.CreateCommand())
		{
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "SO_SalesOrderShipLine_Update";
			cm.Parameters.AddWithValue("@LineNum", LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@LineNum", LineNum);
			cm.Parameters.AddWithValue("@SalesOrderShipLineId", _SalesOrderShipLineId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@SalesOrderShipLineId", SalesOrderShipLineId);
			// The timestamp read at fetch or last save is sent back so the procedure can detect a
			// row changed by someone else since then.
			cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@Timestamp", Timestamp);
			cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
			cm.Parameters.AddWithValue("@ShippedDate", _ShippedDate == null ? (object) DBNull.Value : _ShippedDate.Value.DBValue);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@ShippedDate", ShippedDate);
			cm.Parameters.AddWithValue("@Carrier", _Carrier);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@Carrier", Carrier);
			cm.Parameters.AddWithValue("@TrackingNumber", _TrackingNumber);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@TrackingNumber", TrackingNumber);
			cm.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@Description", Description);
			cm.Parameters.AddWithValue("@IsShipped", _IsShipped);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@IsShipped", IsShipped);
			cm.Parameters.AddWithValue("@InventoryBatchLogId", _InventoryBatchLogId.HasValue ? (object) _InventoryBatchLogId.Value : DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderShipLine_Update", "@InventoryBatchLogId", InventoryBatchLogId);
			SqlParameter argnewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
			argnewTimestamp.Direction = ParameterDirection.Output;
			cm.Parameters.Add(argnewTimestamp);
			SqlParameter argnewVersion = new SqlParameter("@newVersion", SqlDbType.Int);
			argnewVersion.Direction = ParameterDirection.Output;
			cm.Parameters.Add(argnewVersion);
			cm.ExecuteNonQuery();
			// The new timestamp and version must replace the old ones, or the next save of this
			// object would be seen as a concurrency conflict.
			_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			_Version = (int)cm.Parameters["@newVersion"].Value;
		}
		// update child objects
		_SalesOrderShipContainerList.Update(this, cn);
		// mark myself as old
		MarkOld();
	}
	#endregion

	#region "Delete"

	/// <summary>
	/// Deletes itself.
	/// </summary>
	internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
	{
		// A line removed from the list is only deleted in the database when it is dirty and was
		// loaded from the database; a new line was never inserted.
		if (!this.IsDirty)
			return;
		// if we're not dirty then don't update the database
		if (this.IsNew)
			return;
		// Needs to clear the children before deleting the parent because of dependencies
		_SalesOrderShipContainerList.Clear();
		_SalesOrderShipContainerList.Update(this, cn);
		using (SqlCommand cm = cn.CreateCommand())
		{
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "SO_SalesOrderShipLine_Delete";
			cm.Parameters.AddWithValue("@SalesOrderShipLineId", _SalesOrderShipLineId);
			cm.ExecuteNonQuery();
		}
		// After deletion the object counts as new again, so a later save would insert it.
		MarkNew();
	}
	#endregion

	#endregion

	#region "Private methods"

    [NonSerialized]
    // Log4Net logging.
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger( typeof( SalesOrderShipLine ) );
    #endregion

    #region "Generated ID implementation"
	private static int _lastId = -1;
	private static object _lastLockObject = new object();
	#endregion

	#region "Private class(es)"
	[Serializable()]
	protected class Criteria : Csla.CriteriaBase
	{
		protected int _id;
		public int Id
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// A version of -1 means no version was given.
		/// </summary>
		protected int _version = -1;

		public Criteria(int id) : base(typeof(SalesOrderShipLine))
		{
			_id = id;
		}

		public int Version
		{
			get
			{
				return _version;
			}
		}

		public Criteria(int id, int version) : base(typeof(SalesOrderShipLine))
		{
			_id = id;
			_version = version;
		}
	}
	#endregion

}

/// <summary>
/// GenSalesOrderShipLineList (list of <see cref="SalesOrderShipLine"/>).
/// </summary>
[Serializable]
public class GenSalesOrderShipLineList : Csla.BusinessListBase<SalesOrderShipLineList, SalesOrderShipLine>
{
	#region "Public"
	public virtual Nullable<int> GetLineNumber(SalesOrderShipLine item)
	{
		for (int i = 0; i < Count; i++)
		{
			// Items are matched by reference, not by Equals. An item not in the list gives null.
			if (item == this[i])
			{
				return i + 1;
			}
		}
		return default(Nullable<int>);
	}

	public virtual void AssignSalesOrderShipContainer(SalesOrderShipContainerList temp)
	{
		foreach (SalesOrderShipLine obj in this)
			{
			obj.AssignSalesOrderShipContainer(temp);
		}
	}

	public virtual void AddNewSalesOrderShipLine()
	{
		// The default values are set after the item is added, so they can use its place in the
		// list.
		SalesOrderShipLine obj = SalesOrderShipLine.NewSalesOrderShipLine();
		Add(obj);
		obj.DoSetDefaultValues();
	}

	public SalesOrderShipLine AddNew()
	{
		SalesOrderShipLine obj = SalesOrderShipLine.NewSalesOrderShipLine();
		Add(obj);
		obj.DoSetDefaultValues();
		return obj;
	}

	protected override object AddNewCore()
	{
		SalesOrderShipLine item = SalesOrderShipLine.NewSalesOrderShipLine();
		Add(item);
		item.DoSetDefaultValues();
		return item;
	}
	#endregion

	#region "Private"
	protected GenSalesOrderShipLineList()
	{
		AllowNew = true;
		MarkAsChild();
	}
	#endregion

	#region "update"

	internal virtual void GenDoBeforeSave(GenSalesOrder parent)
	{
		DoBeforeSave(parent);
		foreach (SalesOrderShipLine obj in this)
		{
			obj.GenDoBeforeSave(parent);
		}
	}


	internal virtual void DoBeforeSave(GenSalesOrder parent)
	{
	}

	internal virtual void GenDoAfterSave(GenSalesOrder parent)
	{
		DoAfterSave(parent);
		foreach (SalesOrderShipLine obj in this)
		{
			obj.GenDoAfterSave(parent);
		}
	}


	internal virtual void DoAfterSave(GenSalesOrder parent)
	{
	}
	#endregion

	#region "CloneFrom"
	virtual public void CloneFrom(SalesOrderShipLineList source)
	{
		// List change events are turned off while the list is rebuilt and turned back on at the
		// end; if an exception occurs they stay off.
		RaiseListChangedEvents = false;
		//ignore list changed events
		List<SalesOrderShipLine> itemsToRemove = new List<SalesOrderShipLine>(this);
		foreach (SalesOrderShipLine itemToRemove in itemsToRemove)
		{
			Remove(itemToRemove);
		}
		foreach (SalesOrderShipLine itemToAdd in source)
		{
			// Each source item is copied into a new object, so the clone gets its own negative
			// temporary id and will be inserted rather than updated.
			SalesOrderShipLine newItemToAdd = SalesOrderShipLine.NewSalesOrderShipLine();
			newItemToAdd.CloneFrom(itemToAdd);
			Add(newItemToAdd);
		}
		RaiseListChangedEvents = true;
	}
	#endregion

	#region "Common"

	/// <summary>
	/// Set version to 0 in all the children.
	/// </summary>
	public void ResetVersion()
	{
		foreach (SalesOrderShipLine child in this)
		{
			child.ResetVersion();
		}
	}	
	#endregion

	#region "Data Access"

	#region "Data select"
	virtual internal void Fetch(NullableDataReader dr)
	{
		RaiseListChangedEvents = false;
		Clear();
		while (dr.Read())
		{
			Add(SalesOrderShipLine.GetSalesOrderShipLine(dr));
		}
		RaiseListChangedEvents = true;
	}
	#endregion

	#region "Update"
	internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
	{
		RaiseListChangedEvents = false;
		// delete items
		foreach (SalesOrderShipLine child in DeletedList)
		{
			child.DeleteSelf(parent, cn);
		}
		DeletedList.Clear();
		// update (thus insert) all other items
		{
			{
				foreach (SalesOrderShipLine t in this)
				{
					// New lines are inserted and the rest updated. Update has no dirty check, so
					// every loaded line is written on each save.
					if (t.IsNew)
					{
						t.Insert(parent, cn);
					}
					else
					{
						t.Update(parent, cn);
					}
				}
			}
			RaiseListChangedEvents = true;
		}
	}
	#endregion

	#endregion

	public virtual System.Collections.Generic.List<SalesOrderShipLine> ExportToList()
	{
		System.Collections.Generic.List<SalesOrderShipLine> list = new System.Collections.Generic.List<SalesOrderShipLine>();
		foreach (SalesOrderShipLine obj in this)
		{
			list.Add(obj);
		}
		return list;
	}
}
} // namespace

/*
 * Holds one received line of a purchase order as an editable child business object: item,
 * quantity, unit of measure, location and cost fields, each behind a setter that raises change
 * notification only when the value really changes. Validation rules check string lengths, decimal
 * precision and the required location and item. Loading, insert, update and delete all run through
 * methods that take the parent GenPurchaseOrder and its open SqlConnection, so the parent owns the
 * save. A line built in memory gets a negative temporary id from a counter shared by the whole
 * process, and Insert swaps it for the database id and timestamp. Virtual Do* hooks let the
 * derived PurchaseOrderReceiveLine add rules, defaults, handlers, clone steps and save steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using Renrenex.Rapid.Base;
using log4net;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The business base is given the derived PurchaseOrderReceiveLine as its type argument, so the
	/// logger, Criteria, CloneFrom and the delete factory all work with that subclass rather than
	/// with this generated class.
	/// </summary>
	[Serializable]
	public class GenPurchaseOrderReceiveLine : RenrenexBusinessBase<PurchaseOrderReceiveLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		#region Properties

		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int PurchaseOrderReceiveLineId
		{
			get {return _PurchaseOrderReceiveLineId;}
		}
		/// <summary>
		/// One logger shared by all instances, named after the derived type.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PurchaseOrderReceiveLine));

		protected int _PurchaseOrderReceiveLineId = default(int);

		public virtual byte[] Timestamp
		{
			get {return _Timestamp;}
		}
		/// <summary>
		/// Eight-byte row-version buffer. Fetch copies into this array in place, while Insert and
		/// Update replace it with the array that the stored procedure returns. Update sends it back
		/// together with the id.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		public virtual int Version
		{
			get {return _Version;}
		}

		protected int _Version = default(int);


		public virtual int PurchaseOrderId
		{
			get {return _PurchaseOrderId;}
			set
			{
				// Comparing first means that assigning the current value neither marks the object
				// dirty nor re-runs the rules for the property; every plain setter below follows
				// this pattern.
				if (_PurchaseOrderId != value)
				{
					_PurchaseOrderId = value;
					PropertyHasChanged("PurchaseOrderId");
				}
			}
		}

		protected int _PurchaseOrderId = default(int);


		public virtual SmartDate? ReceiveDate
		{
			get {return _ReceiveDate;}
			set
			{
				if (_ReceiveDate != value)
				{
					_ReceiveDate = value;
					PropertyHasChanged("ReceiveDate");
				}
			}
		}

		/// <summary>
		/// Can be null for a new line, but Fetch always wraps the column in a SmartDate, so a
		/// loaded line never holds null here.
		/// </summary>
		protected SmartDate? _ReceiveDate = default(SmartDate?);


		public virtual string Description
		{
			get {return _Description;}
			set
			{
				// Null is stored as an empty string, so string fields never hold null. The
				// MaxLength rules and the stored procedures therefore always receive a string.
				if (value == null) value = string.Empty;
				if (_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}

		protected string _Description = string.Empty;


		public virtual string VendorItemCode
		{
			get {return _VendorItemCode;}
			set
			{
				if (value == null) value = string.Empty;
				if (_VendorItemCode != value)
				{
					_VendorItemCode = value;
					PropertyHasChanged("VendorItemCode");
				}
			}
		}

		protected string _VendorItemCode = string.Empty;


		public virtual decimal Quantity
		{
			get {return _Quantity;}
			set
			{
				if (_Quantity != value)
				{
					_Quantity = value;
					PropertyHasChanged("Quantity");
				}
			}
		}

		protected decimal _Quantity = default(decimal);


		public virtual int LocationId
		{
			get {return _LocationId;}
			set
			{
				if (_LocationId != value)
				{
					_LocationId = value;
					PropertyHasChanged("LocationId");
				}
			}
		}

		protected int _LocationId = default(int);


		public virtual string Sublocation
		{
			get {return _Sublocation;}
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

		protected string _Sublocation = string.Empty;


		public virtual bool IsReceived
		{
			get {return _IsReceived;}
			set
			{
				if (_IsReceived != value)
				{
					_IsReceived = value;
					PropertyHasChanged("IsReceived");
				}
			}
		}

		protected bool _IsReceived = default(bool);


		public virtual int? InventoryLogDetailId
		{
			get {return _InventoryLogDetailId;}
			set
			{
				if (_InventoryLogDetailId != value)
				{
					_InventoryLogDetailId = value;
					PropertyHasChanged("InventoryLogDetailId");
				}
			}
		}

		protected int? _InventoryLogDetailId = default(int?);


		public virtual string QuantityUom
		{
			get {return _QuantityUom;}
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

		/// <summary>
		/// SetStaticDefaultValues sets this to the empty string again in both constructors.
		/// </summary>
		protected string _QuantityUom = "";


		public virtual decimal? QuantityDisplay
		{
			get {return _QuantityDisplay;}
			set
			{
				if (_QuantityDisplay != value)
				{
					_QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			}
		}

		protected decimal? _QuantityDisplay = default(decimal?);


		public virtual int ProdId
		{
			get {return _ProdId;}
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
					// ItemName and ItemDescription are computed from ProdId, so their
					// notifications are raised here; bound controls showing them refresh when the
					// item changes.
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

		protected int _ProdId = default(int);

		#endregion

		#region Calculated Properties
		public string ItemName
		{
			get
			{
				// Read from the shared item cache on every access and never stored, so CloneFrom,
				// Fetch and serialization do not carry it.
				return ItemCacheListManager.Instance.GetItemName(ProdId);
			}
		}
		#endregion 


		#region Derived Properties

		public virtual string ItemDescription
		{
			get 
			{
				return ItemCacheListManager.Instance.GetItemDescription(ProdId);
			}
		}

		#endregion 

		#region Writeable Embeded Objects and Collections 
		public virtual decimal? TotalAverageCost
		{
			get {return _TotalAverageCost;}
			set
			{
				if (_TotalAverageCost != value)
				{
					_TotalAverageCost = value;
					PropertyHasChanged("TotalAverageCost");
				}
			}
		}

		protected decimal? _TotalAverageCost = default(decimal?);


		public virtual int CostCurrencyId
		{
			get {return _CostCurrencyId;}
			set
			{
				if (_CostCurrencyId != value)
				{
					_CostCurrencyId = value;
					PropertyHasChanged("CostCurrencyId");
				}
			}
		}

		protected int _CostCurrencyId = default(int);

		/// <summary>
		/// Combines the three quantity fields into one value. The getter builds a new struct on
		/// each call, so changing the returned copy does not touch this object.
		/// </summary>
		public virtual QuantityUomStruct QuantityStruct
		{
			get
			{
				return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
			}
			set
			{
				// Each part is assigned through its own property, so each change raises its own
				// notification and rule check, in the order display, unit, then quantity. For
				// example, a struct with the same Quantity and a new unit raises "QuantityUom" and
				// then "QuantityUomStruct".
				bool changed = false;
				if (value.QuantityDisplay != QuantityDisplay)
				{
					QuantityDisplay = value.QuantityDisplay;
					changed = true;
				}
				if (value.QuantityUom != QuantityUom)
				{
					QuantityUom = value.QuantityUom;
					changed = true;
				}
				if (value.Quantity != Quantity)
				{
					Quantity = value.Quantity;
					changed = true;
				}
				if (changed)
				{
					// The extra notification goes out only when at least one part differed;
					// assigning an identical struct raises nothing.
					NonPersistentPropertyHasChanged("QuantityUomStruct");
				}
			}
		}

		#endregion


		#region Broken Rules

		/// <summary>
		/// Copies the broken rules into a new list, so a caller can filter or sort the result
		/// without touching the live collection.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> list = new List<BrokenRule>();

			foreach (var item in BrokenRulesCollection)
			{
				list.Add(item);
			}
			return list;
		}


		/// <summary>
		/// The length limits are 100 for VendorItemCode and Sublocation and 20 for QuantityUom.
		/// ProdId gets two separate required rules, and LocationId gets one.
		/// </summary>
		protected override void AddBusinessRules()
		{
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorItemCode", 100)); 
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100)); 
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20)); 
			// Quantity and QuantityDisplay use precision 18 and scale 4; TotalAverageCost uses 22
			// and 8.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4)); 
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4)); 
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("TotalAverageCost", 22, 8)); 
			ValidationRules.AddRule(CommonValidationRules.LocationRequired, new RuleArgs("LocationId"));
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
			// Runs after the built-in rules, so a subclass can only add rules, never remove these.
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}
		#endregion

		#region Business Methods
		
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		public void ResetVersion()
		{
			// Sets the field directly, so nothing is marked dirty and no notification is raised.
			_Version = 0;
		}

		/// <summary>
		/// Mark a PurchaseOrderReceiveLine object to the dirty state. 
		/// This is to be called by the parent rootobject in the DataPortal_Insert method before inserting.
		/// </summary>
		internal  void MarkAsDirty()
		{
			// Insert returns early for a line that is not dirty, so forcing the flag makes sure
			// the row is written even when no property was edited.
			MarkDirty();
		}


		/// <summary>
		/// Suppress the OnUnknownPropertyChanged any more.  
		/// This is called by the parent root object after saving is done. 
		/// </summary>
		internal void MarkAsClean()
		{
			// The flag is raised only while MarkClean runs, so the unknown-property notification
			// it triggers is swallowed by the override below; after that, such notifications pass
			// through as usual.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		private bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}
		#endregion

		#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
		}


		/// <summary>
		/// Each permission check returns true here; derived classes override them to restrict
		/// access.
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

		#region Static Methods

		/// <summary>
		/// For a line that has not been saved yet, this is the negative temporary id from SetNewId.
		/// </summary>
		protected override object GetIdValue()
		{
			return _PurchaseOrderReceiveLineId;
		}

		public static void DeletePurchaseOrderReceiveLine(int id)
		{
			// The permission check goes through the derived type's SecurityInstance before
			// anything reaches the data portal.
			if (!PurchaseOrderReceiveLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderReceiveLine");
			// The id is wrapped in a Criteria of the derived type, and the data portal uses that
			// criteria to carry out the delete.
			DataPortal.Delete(new Criteria(id));
		}

		#endregion


		#region Internal methods called by Update, Insert, Delete, Clone


		/// <summary>
		/// The parent argument is not used; these wrappers only forward to the parameterless hooks,
		/// which subclasses override.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
		{
			this.DoBeforeSave();
		}
		internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
		{
			this.DoAfterSave();
		}
		internal virtual void DoBeforeSave()
		{
		}
		internal virtual void DoAfterSave()
		{
		}
		#endregion Internal methods called by Update, Insert, Delete, Clone

		public virtual void CloneFrom(PurchaseOrderReceiveLine source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Copies every persisted field except the id and timestamp, so the copy keeps its own
		/// temporary or database id. Fields are written directly, so no per-property notifications
		/// are raised; MarkDirty makes sure the copy is saved, and the custom hook runs before the
		/// final rule check so that the check also sees any fields the hook sets.
		/// </summary>
		protected virtual void CloneFrom(PurchaseOrderReceiveLine source, bool doCustomCloneFrom)
		{
			_PurchaseOrderId = source._PurchaseOrderId;
			_ReceiveDate = source._ReceiveDate;
			_Description = source._Description;
			_VendorItemCode = source._VendorItemCode;
			_Quantity = source._Quantity;
			_LocationId = source._LocationId;
			_Sublocation = source._Sublocation;
			_IsReceived = source._IsReceived;
			_InventoryLogDetailId = source._InventoryLogDetailId;
			_QuantityUom = source._QuantityUom;
			_QuantityDisplay = source._QuantityDisplay;
			_ProdId = source._ProdId;
			_TotalAverageCost = source._TotalAverageCost;
			_CostCurrencyId = source._CostCurrencyId;
			_Version = source._Version;
			this.MarkDirty();
			if (doCustomCloneFrom) DoCustomCloneFrom(source);
			ValidationRules.CheckRules();
		}
		internal virtual void DoCustomCloneFrom(PurchaseOrderReceiveLine source)
		{
		}


		#region Object Initialization 
		/// <summary>
		/// Steps for a new line: temporary id, child marking, defaults, handler, then rules.
		/// Because the handler is attached after the defaults, setting them up does not reach it,
		/// and the rule check sees the finished starting state.
		/// </summary>
		protected GenPurchaseOrderReceiveLine()
		{
			/* Require use of factory methods */
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}


		/// <summary>
		/// SetNewId is not called here, so the shared counter is left alone; Fetch supplies the
		/// database id instead.
		/// </summary>
		protected GenPurchaseOrderReceiveLine(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{
			_QuantityUom = "";
		}

		protected virtual void AddPropertyChangedHandler()
		{
			// A subclass supplies the handler through DoGetPropertyChangedEventHandler; when that
			// returns null, no handler is attached.
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				this.PropertyChanged += handler;
			}
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		#endregion

		#region SetNewId

		/// <summary>
		/// Shared by every instance in the process. It starts at -1 and counts down, so the first
		/// new line gets -1 and the next gets -2. These ids stay apart from ids read from the
		/// database, as long as those are positive.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		private int SetNewId()
		{
			int result;
			// The lock keeps two constructors running at the same time from taking the same
			// counter value.
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;
				// When the value handed out would be Int32.MinValue, the line gets -1 instead, and
				// the counter is set back to -1.
				if (result == Int32.MinValue)
				{
					// Overflow
					result = -1;
					_lastId = -1;
				}
				_PurchaseOrderReceiveLineId = result;
			}
			return _PurchaseOrderReceiveLineId;
		}
		#endregion

		/// <summary>
		/// Attaches the subclass handler again on a deserialized copy. The base method is not
		/// called here.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			AddPropertyChangedHandler();
		}


		/// <summary>
		/// Hooks for subclasses: one can supply a different SQL error parser, and the others run
		/// work on the shared connection around a save.
		/// </summary>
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

		#region Data Access

		/// <summary>
		/// RunLocal makes the data portal run this create on the client with no server round trip.
		/// It fills the subclass defaults and then checks the rules.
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


		protected virtual void Fetch(NullableDataReader dr)
		{
			_PurchaseOrderReceiveLineId = dr.GetInt32("PurchaseOrderReceiveLineId");
			// Copies exactly eight bytes into the existing buffer instead of allocating a new one.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_Version = dr.GetInt32("Version");
			_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
			_ReceiveDate = new SmartDate(dr.GetDateTime("ReceiveDate"));
			_Description = dr.GetString("Description");
			_VendorItemCode = dr.GetString("VendorItemCode");
			_Quantity = dr.GetDecimal("Quantity");
			_LocationId = dr.GetInt32("LocationId");
			_Sublocation = dr.GetString("Sublocation");
			_IsReceived = dr.GetBoolean("IsReceived");
			_InventoryLogDetailId = dr.GetNullableInt32("InventoryLogDetailId");
			_QuantityUom = dr.GetString("QuantityUom");
			_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			_ProdId = dr.GetInt32("ProdId");
			_TotalAverageCost = dr.GetNullableDecimal("TotalAverageCost");
			_CostCurrencyId = dr.GetInt32("CostCurrencyId");

			// Fields were set directly, so no notifications were raised; MarkOld then marks the
			// line as existing and clean before the rules are checked against the loaded values.
			this.MarkOld();
			ValidationRules.CheckRules();
		}

		internal virtual void Insert(GenPurchaseOrder parent, SqlConnection cn)
		{
			// A line that has not changed is skipped, which is why MarkAsDirty exists for forcing
			// a write.
			if (!IsDirty) return;
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderReceiveLine_Create";
				
				// Version and PurchaseOrderId come from the parent, not from this line's own
				// fields, so every line inserted in one parent save gets the parent's values. Each
				// parameter except PurchaseOrderId is also queued to the usage tracker.
				cm.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@Version", parent.Version);
				cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
				// When a date is present, the SmartDate's DBValue is sent rather than the
				// SmartDate struct itself.
				cm.Parameters.AddWithValue("@ReceiveDate", !_ReceiveDate.HasValue ? (object)_ReceiveDate : _ReceiveDate.Value.DBValue);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@ReceiveDate", ReceiveDate);
				cm.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@Description", Description);
				cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@VendorItemCode", VendorItemCode);
				cm.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@Quantity", Quantity);
				cm.Parameters.AddWithValue("@LocationId", _LocationId);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@LocationId", LocationId);
				cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@Sublocation", Sublocation);
				cm.Parameters.AddWithValue("@IsReceived", _IsReceived);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@IsReceived", IsReceived);
				cm.Parameters.AddWithValue("@InventoryLogDetailId", _InventoryLogDetailId);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@InventoryLogDetailId", InventoryLogDetailId);
				cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@QuantityUom", QuantityUom);
				cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@QuantityDisplay", QuantityDisplay);
				cm.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@ProdId", ProdId);
				cm.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@TotalAverageCost", TotalAverageCost);
				cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Create", "@CostCurrencyId", CostCurrencyId);

				SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				// If the call throws, the code below does not run, so the line keeps its temporary
				// id and stays new and dirty.
				cm.ExecuteNonQuery();
				// The database id and row version replace the temporary values, so from here on
				// GetIdValue and Update use the real row.
				_PurchaseOrderReceiveLineId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			_Version = parent.Version;
			}
			MarkOld();
		}
		/// <summary>
		/// Unlike Insert and DeleteSelf, this does not check IsDirty, so it calls the procedure
		/// every time it is called.
		/// </summary>
		internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
		{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "PO_PurchaseOrderReceiveLine_Update";
					cm.Parameters.AddWithValue("@PurchaseOrderReceiveLineId", _PurchaseOrderReceiveLineId);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@PurchaseOrderReceiveLineId", PurchaseOrderReceiveLineId);
					// The id and the current row version are sent together; the procedure returns
					// a fresh timestamp and version, which replace the local ones.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@Timestamp", Timestamp);
					cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
					cm.Parameters.AddWithValue("@ReceiveDate", !_ReceiveDate.HasValue ? (object)_ReceiveDate : _ReceiveDate.Value.DBValue);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@ReceiveDate", ReceiveDate);
					cm.Parameters.AddWithValue("@Description", _Description);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@Description", Description);
					cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@VendorItemCode", VendorItemCode);
					cm.Parameters.AddWithValue("@Quantity", _Quantity);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@Quantity", Quantity);
					cm.Parameters.AddWithValue("@LocationId", _LocationId);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@LocationId", LocationId);
					cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@Sublocation", Sublocation);
					cm.Parameters.AddWithValue("@IsReceived", _IsReceived);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@IsReceived", IsReceived);
					cm.Parameters.AddWithValue("@InventoryLogDetailId", _InventoryLogDetailId);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@InventoryLogDetailId", InventoryLogDetailId);
					cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@QuantityUom", QuantityUom);
					cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@QuantityDisplay", QuantityDisplay);
					cm.Parameters.AddWithValue("@ProdId", _ProdId);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@ProdId", ProdId);
					cm.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@TotalAverageCost", TotalAverageCost);
					cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
					UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReceiveLine_Update", "@CostCurrencyId", CostCurrencyId);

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
		internal virtual void DeleteSelf(GenPurchaseOrder parent, SqlConnection cn)
		{
			// A clean line, or one never inserted (IsNew), has no row to remove, so no command is
			// sent.
			if (!IsDirty) return;
			if (IsNew) return;
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderReceiveLine_Delete";
				cm.Parameters.AddWithValue("@PurchaseOrderReceiveLineId", _PurchaseOrderReceiveLineId);
				cm.ExecuteNonQuery();
			}
			// After the row is deleted, MarkNew marks the object as unsaved again, so it no longer
			// claims a database row.
			MarkNew();
		}
		#endregion

		#region Serializable Criteria Class

		/// <summary>
		/// Carries the id, plus an optional version that stays -1 when the single-argument
		/// constructor is used. The base call names the derived type, so the data portal knows
		/// which class will handle the request.
		/// </summary>
		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{
			#region Properties

			protected int _id = default(int);
			public int Id
			{
				get { return _id; }
			}
			protected int _version = -1;
			#endregion

			public Criteria(int id) : base(typeof(PurchaseOrderReceiveLine)) { _id = id; }
			public int Version
			{
				get { return _version; }
			}
			public Criteria(int id, int version) : base(typeof(PurchaseOrderReceiveLine)) { _id = id; _version = version; }

		}

		#endregion

	}
}

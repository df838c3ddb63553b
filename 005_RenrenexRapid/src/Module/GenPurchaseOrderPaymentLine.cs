/*
 * A child business object for one payment line of a purchase order, built on the CSLA base
 * classes. Values live in protected fields, and each setter raises change notifications and
 * re-runs the validation rules. A new line gets a temporary negative id from a shared static
 * counter. A loaded line is filled from a NullableDataReader. The parent GenPurchaseOrder drives
 * saving by calling Insert, Update or DeleteSelf with its own open SqlConnection, and
 * stored-procedure output parameters write the new id, timestamp and version back. Empty virtual
 * hooks let subclasses add defaults, rules, clone steps and save steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module
{
[Serializable()]
public class GenPurchaseOrderPaymentLine : RenrenexBusinessBase<PurchaseOrderPaymentLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
{
	/// <summary>
	/// Shared logger, looked up by the PurchaseOrderPaymentLine type rather than this generated
	/// base type.
	/// </summary>
	[NonSerialized]
	protected static readonly ILog log = LogManager.GetLogger(typeof(PurchaseOrderPaymentLine));

	// fields
	protected int _PurchaseOrderPaymentLineId;
	/// <summary>
	/// Eight-byte row version: Fetch copies exactly 8 bytes into this array, and Insert and Update
	/// replace it with the value the stored procedure returns.
	/// </summary>
	protected byte[] _Timestamp = new byte[8];
	protected int _Version;
	protected int _PurchaseOrderId;
	protected string _Description = string.Empty;
	protected string _VendorItemCode = string.Empty;
	protected decimal _Quantity;
	protected decimal _UnitPrice;
	protected int _ItemTaxCodeId;
	protected decimal _SubTotal;
	protected string _QuantityUom = string.Empty;
	/// <summary>
	/// The only nullable value column; Fetch reads it with GetNullableDecimal and it is passed to
	/// the procedures as is.
	/// </summary>
	protected decimal? _QuantityDisplay;
	protected decimal _Discount;
	protected Boolean _DiscountIsPercent;
	protected int _ProdId;

	// constructors

	protected GenPurchaseOrderPaymentLine()
	{
		// Prevent direct creation 
		SetNewId();

		// show the framework that this is a child object
		MarkAsChild();
		// Defaults are set before the handler is attached and before rules run, so a fresh line is
		// validated with Discount 0 and DiscountIsPercent true.
		this.SetStaticDefaultValues();
		this.AddPropertyChangedHandler();
		ValidationRules.CheckRules();
	}

	// Used by DataPortal_XYZ in subclasess
	protected GenPurchaseOrderPaymentLine(NullableDataReader dr)
	{
		// show the framework that this is a child object
		MarkAsChild();
		// Defaults run first and Fetch then overwrites every field from the reader, so defaults
		// only matter for columns Fetch does not read.
		this.SetStaticDefaultValues();
		// Load values from the data reader
		Fetch(dr);
		// The handler is attached only after Fetch, and Fetch writes fields directly, so loading
		// raises no change events through it.
		AddPropertyChangedHandler();
		ValidationRules.CheckRules();
	}

	/// <summary>
	/// Subclasses can override this to change the values a new or loaded line starts from.
	/// </summary>
	protected virtual void SetStaticDefaultValues()
	{
		_QuantityUom = (""); _Discount = (0); _DiscountIsPercent = (true);
	}

	// properties
	[System.ComponentModel.DataObjectField(true, true)]
	public virtual int PurchaseOrderPaymentLineId
	{
		get { return _PurchaseOrderPaymentLineId; }
	}

	public virtual byte[] Timestamp
	{
		get { return _Timestamp; }
	}

	public virtual int Version
	{
		get { return _Version; }
	}

	public virtual int PurchaseOrderId
	{
		get { return _PurchaseOrderId; }
		set
		{
			// The equality guard keeps an unchanged assignment from raising PropertyHasChanged,
			// which would otherwise mark the object dirty and re-run rules.
			if (_PurchaseOrderId != value)
			{
				_PurchaseOrderId = value;
				PropertyHasChanged("PurchaseOrderId");
			}
		}
	}

	public virtual string Description
	{
		get { return _Description; }
		set
		{
			// Null is stored as an empty string, so assigning null to an empty Description raises
			// no change.
			if (value == null) value = string.Empty;
			if (_Description != value)
			{
				_Description = value;
				PropertyHasChanged("Description");
			}
		}
	}

	public virtual string VendorItemCode
	{
		get { return _VendorItemCode; }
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

	public virtual decimal UnitPrice
	{
		get { return _UnitPrice; }
		set
		{
			if (_UnitPrice != value)
			{
				_UnitPrice = value;
				PropertyHasChanged("UnitPrice");
			}
		}
	}

	public virtual int ItemTaxCodeId
	{
		get { return _ItemTaxCodeId; }
		set
		{
			if (_ItemTaxCodeId != value)
			{
				_ItemTaxCodeId = value;
				PropertyHasChanged("ItemTaxCodeId");
			}
		}
	}

	public virtual decimal SubTotal
	{
		get { return _SubTotal; }
		set
		{
			if (_SubTotal != value)
			{
				_SubTotal = value;
				PropertyHasChanged("SubTotal");
			}
		}
	}

	public virtual string QuantityUom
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

	public virtual decimal Discount
	{
		get { return _Discount; }
		set
		{
			if (_Discount != value)
			{
				_Discount = value;
				PropertyHasChanged("Discount");
			}
		}
	}

	public virtual Boolean DiscountIsPercent
	{
		get { return _DiscountIsPercent; }
		set
		{
			if (_DiscountIsPercent != value)
			{
				_DiscountIsPercent = value;
				PropertyHasChanged("DiscountIsPercent");
			}
		}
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
				// ItemName and ItemDescription are worked out from ProdId, so bound views are told
				// to refresh them whenever the item changes.
				PropertyHasChanged("ItemName");
				PropertyHasChanged("ItemDescription");
			}
		}
	}

	#region additional properties
	public string ItemName
	{
		// Looked up on each read from the shared item cache by ProdId; nothing is stored on this
		// object.
		get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
	}

	public virtual string ItemDescription
	{
		get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
	}

	public virtual QuantityUomStruct QuantityStruct
	{
		// Builds a new struct on every read, so changing the returned struct does not change this
		// line; assign it back to apply changes.
		get { return new QuantityUomStruct(this.Quantity, this.QuantityDisplay, this.QuantityUom); }
		set
		{
			// Each part is assigned through its own property, so each changed part raises its own
			// PropertyHasChanged. The combined notification is raised once afterwards, and only if
			// at least one part differed.
			Boolean dirty = false;
			if (value.QuantityDisplay != this.QuantityDisplay)
			{
				this.QuantityDisplay = value.QuantityDisplay;
				dirty = true;
			}
			if (value.QuantityUom != this.QuantityUom)
			{
				this.QuantityUom = value.QuantityUom;
				dirty = true;
			}
			if (value.Quantity != this.Quantity)
			{
				this.Quantity = value.Quantity;
				dirty = true;
			}
			if (dirty)
			{
				base.NonPersistentPropertyHasChanged("QuantityUomStruct");
			}
		}
	}

	public virtual PercentOrFixedAmountStruct DiscountStruct
	{
		get { return new PercentOrFixedAmountStruct(this.Discount, this.DiscountIsPercent); }
		set
		{
			// A null Value becomes 0; for example, Value null with IsPercent false gives Discount
			// 0 and DiscountIsPercent false. Both setters raise their own change events.
			this.Discount = value.Value != null ? (Decimal)value.Value : 0;
			this.DiscountIsPercent = value.IsPercent;
		}
	}
	#endregion

	public virtual List<BrokenRule> GetFullBrokenRules()
	{
		// Copies the broken rules into a new list, so callers can change the list without
		// affecting the object's rule collection.
		List<BrokenRule> result = new List<BrokenRule>();
		foreach (Csla.Validation.BrokenRule brokenRule in this.BrokenRulesCollection)
		{
			result.Add(brokenRule);
		}
		return result;
	}


	protected override void AddBusinessRules()
	{
		// Rules are keyed by property name and run again by PropertyHasChanged; for example, a
		// QuantityUom longer than 20 characters is reported as broken under QuantityUom.
		base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength
			, new CommonValidationRules.StringMaxLengthRuleArgs("VendorItemCode", 100));
		base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength
			, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));
		// Precision and scale pairs, e.g. Quantity allows 18 digits with 4 after the point, while
		// SubTotal allows 21 with 5.
		base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision
			, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
		base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision
			, new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
		base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision
			, new CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5));
		base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision
			, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
		base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision
			, new CommonValidationRules.DecimalPrecisionArgs("Discount", 18, 5));
		// Two separate required checks are registered on ProdId, so an empty item can report two
		// broken rules.
		base.ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
		base.ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");

		// Runs after the built-in rules, so subclass rules are added to them and do not replace
		// them.
		DoAddCustomBusinessRules();
	}
	
	protected virtual void DoAddCustomBusinessRules()
	{
	}

	public bool NoNeedForSaving()
	{
		// Save decisions belong to the root purchase order; the return is reached only if the
		// helper returns instead of throwing.
		ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
		return true;
	}

	protected override void AddAuthorizationRules()
	{
	}

	/// <summary>
	/// All four permission checks here return true; subclasses can override them.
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

	protected override object GetIdValue()
	{
		// Before Insert this is the negative id from SetNewId; after Insert it is the database id.
		return _PurchaseOrderPaymentLineId;
	}

	public static void DeletePurchaseOrderPaymentLine(int id)
	{
		// The check goes through PurchaseOrderPaymentLine.SecurityInstance, so an overridden
		// CanDeleteObject applies. The Criteria built from the id alone keeps its version at -1.
		if (!PurchaseOrderPaymentLine.SecurityInstance.CanDeleteObject())
			throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderPaymentLine");
		DataPortal.Delete(new Criteria(id));
	}

	#region customized CSLA
	/// <summary>
	/// The parent reference is not used here; the call is forwarded to the parameterless hook.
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

	public virtual void CloneFrom(PurchaseOrderPaymentLine source)
	{
		this.CloneFrom(source, true);
	}

	/// <summary>
	/// Copies every data field except the id and timestamp, so the clone keeps its own identity and
	/// row version but takes the source's Version. Fields are written directly, so no per-field
	/// change events fire.
	/// </summary>
	protected virtual void CloneFrom(PurchaseOrderPaymentLine source, bool doCustomCloneFrom)
	{
		// copy primitives
		this._PurchaseOrderId = source._PurchaseOrderId;
		this._Description = source._Description;
		this._VendorItemCode = source._VendorItemCode;
		this._Quantity = source._Quantity;
		this._UnitPrice = source._UnitPrice;
		this._ItemTaxCodeId = source._ItemTaxCodeId;
		this._SubTotal = source._SubTotal;
		this._QuantityUom = source._QuantityUom;
		this._QuantityDisplay = source._QuantityDisplay;
		this._Discount = source._Discount;
		this._DiscountIsPercent = source._DiscountIsPercent;
		this._ProdId = source._ProdId;
		
		this._Version = source._Version;

		// Marked dirty so the copied values are saved on the next Insert or Update.
		this.MarkDirty();

		if (doCustomCloneFrom)
		{
			this.DoCustomCloneFrom(source);
		}
		// Rules are checked last, after any custom clone steps, so they see the final values.
		this.ValidationRules.CheckRules();
	}

	internal virtual void DoCustomCloneFrom(PurchaseOrderPaymentLine source)
	{
	}

	protected virtual void AddPropertyChangedHandler()
	{
		// The handler comes from an overridable factory; a null result means nothing is attached.
		PropertyChangedEventHandler myEventHandler = DoGetPropertyChangedEventHandler();
		if (myEventHandler != null)
			this.PropertyChanged += myEventHandler;
	}

	protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
	{
		return null;
	}
	#endregion

	#region Set Id With Negative Value for a child object
	/// <summary>
	/// Shared by all instances in the process and guarded by _lastLockObject, so concurrent
	/// constructions get different ids.
	/// </summary>
	private static int _lastId = -1;
	private static object _lastLockObject = new object();

	private int SetNewId()
	{
		int newId;
		using (TimedLock lck = TimedLock.Lock(_lastLockObject))
		{
			// Post-decrement hands out the current value: the first line gets -1 and the counter
			// moves to -2, the next gets -2, and so on.
			newId = _lastId--;
			// When the value handed out would be Int32.MinValue, both the result and the counter
			// go back to -1, so the counter never goes below the int range.
			if (newId == Int32.MinValue)
			{
				// Branch this code for when the id ranges are closely approaching the Min id.
				newId = -1;
				_lastId = -1;
			}
			this._PurchaseOrderPaymentLineId = newId;
			newId = this._PurchaseOrderPaymentLineId;
		}
		return newId;
	}
	#endregion

	protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
	{
		// Re-attaches the custom handler after deserialization, so the deserialized copy has it as
		// well.
		this.AddPropertyChangedHandler();
	}

	#region private CSLA methods

	public void ResetVersion()
	{
		// Only the in-memory version is reset; nothing is written to the database here.
		_Version = 0;
	}

	internal void MarkAsDirty()
	{
		MarkDirty();
	}

	internal void MarkAsClean()
	{
		// The flag swallows the unknown-property notification while MarkClean runs, so marking
		// clean does not make bound views refresh every property.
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

	protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
	{
		// Subclasses can supply another parser for turning SQL errors into messages.
		return SqlErrorParser.PublicInstance;
	}

	protected virtual void DoBeforeSaveServer(SqlConnection cn)
	{

	}

	protected virtual void DoAfterSaveServer(SqlConnection cn)
	{
	}

	#region Create

	/// <summary>
	/// RunLocal makes the data portal run creation in the caller's process, with no server round
	/// trip.
	/// </summary>
	[RunLocal]
	protected override void DataPortal_Create()
	{
		// The defaults hook runs before rules are checked, so the first rule results reflect those
		// defaults.
		this.DoSetDefaultValues();
		ValidationRules.CheckRules();
	}

	public virtual void DoSetDefaultValues()
	{
	}
	#endregion

	#region Fetch

	protected virtual void Fetch(NullableDataReader dr)
	{
		_PurchaseOrderPaymentLineId = dr.GetInt32("PurchaseOrderPaymentLineId");
		// Reads 8 bytes starting at offset 0 into the existing array, so the array must already be
		// 8 long, as set by the field initializer.
		dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
		_Version = dr.GetInt32("Version");
		_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
		_Description = dr.GetString("Description");
		_VendorItemCode = dr.GetString("VendorItemCode");
		_Quantity = dr.GetDecimal("Quantity");
		_UnitPrice = dr.GetDecimal("UnitPrice");
		_ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
		_SubTotal = dr.GetDecimal("SubTotal");
		_QuantityUom = dr.GetString("QuantityUom");
		_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
		_Discount = dr.GetDecimal("Discount");
		_DiscountIsPercent = dr.GetBoolean("DiscountIsPercent");
		_ProdId = dr.GetInt32("ProdId");

		// MarkOld clears the new and dirty flags, so a just-loaded line is not saved again until
		// it changes.
		MarkOld();
		base.ValidationRules.CheckRules();
	}
	#endregion

	#region Insert

	// called to handle insert for child of non-versioned root
	internal virtual void Insert(GenPurchaseOrder parent, SqlConnection cn)
	{
		// A clean line is skipped, so a new line that was never changed is not inserted.
		if (!this.IsDirty) return;

		using (SqlCommand cm = cn.CreateCommand())
		{

			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "PO_PurchaseOrderPaymentLine_Create";
			// The parent's Version and PurchaseOrderId are sent, not this line's own fields, so
			// the row is stamped with the parent's current state.
			cm.Parameters.AddWithValue("@Version", parent.Version);
			// Each parameter name and value is also queued with UsageTracker under the procedure
			// name; PurchaseOrderId is sent but not queued.
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@Version", parent.Version);
			cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
			cm.Parameters.AddWithValue("@Description", _Description);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@Description", this.Description);
			cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@VendorItemCode", this.VendorItemCode);
			cm.Parameters.AddWithValue("@Quantity", _Quantity);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@Quantity", this.Quantity);
			cm.Parameters.AddWithValue("@UnitPrice", _UnitPrice);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@UnitPrice", this.UnitPrice);
			cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@ItemTaxCodeId", this.ItemTaxCodeId);
			cm.Parameters.AddWithValue("@SubTotal", _SubTotal);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@SubTotal", this.SubTotal);
			cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@QuantityUom", this.QuantityUom);
			cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@QuantityDisplay", this.QuantityDisplay);
			cm.Parameters.AddWithValue("@Discount", _Discount);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@Discount", this.Discount);
			cm.Parameters.AddWithValue("@DiscountIsPercent", _DiscountIsPercent);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@DiscountIsPercent", this.DiscountIsPercent);
			cm.Parameters.AddWithValue("@ProdId", _ProdId);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Create", "@ProdId", this.ProdId);

			SqlParameter param;

			// Output parameters: the procedure returns the database id and row version of the
			// inserted row.
			param = new SqlParameter("@newId", SqlDbType.Int);
			param.Direction = ParameterDirection.Output;
			cm.Parameters.Add(param);

			param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
			param.Direction = ParameterDirection.Output;
			cm.Parameters.Add(param);

			cm.ExecuteNonQuery();

			// The negative temporary id is replaced here, so GetIdValue changes after a successful
			// insert.
			_PurchaseOrderPaymentLineId = (int)cm.Parameters["@newId"].Value;
			_Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
			// Version is taken from the parent and not read back from the procedure.
			_Version = parent.Version;
		}

		// Marks the line as existing and clean, so a later save of the parent calls Update and not
		// Insert.
		MarkOld();
	}
	#endregion

	#region Update

	// called to handle update for child of non-versioned root
	internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
	{
		// There is no dirty check here, so a call always runs the update procedure.
		using (SqlCommand cm = cn.CreateCommand())
		{
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "PO_PurchaseOrderPaymentLine_Update";
			cm.Parameters.AddWithValue("@PurchaseOrderPaymentLineId", _PurchaseOrderPaymentLineId);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@PurchaseOrderPaymentLineId", this.PurchaseOrderPaymentLineId);
			// The timestamp read at fetch or last save is sent with the row id, for the procedure
			// to compare with the stored row.
			cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@Timestamp", this.Timestamp);
			cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
			cm.Parameters.AddWithValue("@Description", _Description);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@Description", this.Description);
			cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@VendorItemCode", this.VendorItemCode);
			cm.Parameters.AddWithValue("@Quantity", _Quantity);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@Quantity", this.Quantity);
			cm.Parameters.AddWithValue("@UnitPrice", _UnitPrice);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@UnitPrice", this.UnitPrice);
			cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@ItemTaxCodeId", this.ItemTaxCodeId);
			cm.Parameters.AddWithValue("@SubTotal", _SubTotal);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@SubTotal", this.SubTotal);
			cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@QuantityUom", this.QuantityUom);
			cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@QuantityDisplay", this.QuantityDisplay);
			cm.Parameters.AddWithValue("@Discount", _Discount);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@Discount", this.Discount);
			cm.Parameters.AddWithValue("@DiscountIsPercent", _DiscountIsPercent);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@DiscountIsPercent", this.DiscountIsPercent);
			cm.Parameters.AddWithValue("@ProdId", _ProdId);
			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderPaymentLine_Update", "@ProdId", this.ProdId);

			SqlParameter param;

			param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
			param.Direction = ParameterDirection.Output;
			cm.Parameters.Add(param);

			param = new SqlParameter("@newVersion", SqlDbType.Int);
			param.Direction = ParameterDirection.Output;
			cm.Parameters.Add(param);

			// On success the new row version and version number from the output parameters replace
			// the local ones.
			cm.ExecuteNonQuery();

			_Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
			_Version = (int)cm.Parameters["@newVersion"].Value;
		}

		MarkOld();
	}

	#endregion

	#region Self Delete

	// called when managing object lifetime
	internal virtual void DeleteSelf(GenPurchaseOrder parent, SqlConnection cn)
	{
		// Returns without touching the database when the line is clean, or when it is new and so
		// has no row yet.
		if (!this.IsDirty) return;

		// if we're new then don't update the database
		if (this.IsNew) return;

		using (SqlCommand cm = cn.CreateCommand())
		{
			cm.CommandType = CommandType.StoredProcedure;
			cm.CommandText = "PO_PurchaseOrderPaymentLine_Delete";
			cm.Parameters.AddWithValue("@PurchaseOrderPaymentLineId", _PurchaseOrderPaymentLineId);
			cm.ExecuteNonQuery();
		}
		// tell the framework that we're gone
		MarkNew();
	}

	#endregion

	#region Data Access

	[Serializable()]
	protected class Criteria : CriteriaBase
	{
		protected int _id;
		public int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// -1 is the version when the one-argument constructor is used, as in
		/// DeletePurchaseOrderPaymentLine.
		/// </summary>
		protected int _version = -1;

		public Criteria(int id)
			: base(typeof(PurchaseOrderPaymentLine))
		{
			_id = id;
		}

		public int Version
		{
			get { return _version; }
		}

		/// <summary>
		/// Carries an explicit version along with the id.
		/// </summary>
		public Criteria(int id, int version)
			: base(typeof(PurchaseOrderPaymentLine))
		{
			_id = id;
			_version = version;
		}
	}
	#endregion
	#endregion
}
}

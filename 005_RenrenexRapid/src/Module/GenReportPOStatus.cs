using System;
using System.Collections.Generic;
using System.Web;
using Csla;
using Csla.Validation;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenReportPOStatus : RenrenexBusinessBase<ReportPOStatus>, IRenrenexBusinessBase
	{
		#region Variables
		#region Business original and default values
		protected string _OrderNumber = string.Empty;
		protected int _OrderStatus;
		protected SmartDate _OrderDate;
		protected SmartDate? _RequestShipDate=null;
		protected string _Location = string.Empty;
		protected int _VendorId;
		protected string _VendorName = string.Empty;
		protected string _VendorOrderNumber = string.Empty;
		protected int _PurchaseOrderId;
		protected string _ItemName = string.Empty;
		protected string _ItemDescription = string.Empty;
		protected string _Uom = string.Empty;
		protected string _CategoryName = string.Empty;
		protected decimal? _CuFSubtotal=null;
		protected decimal? _CuHSubtotal=null;
		protected int _CurrencyId;
		protected decimal _ExchangeRate;
		protected decimal? _QuantityExpected=null;
		protected decimal? _QuantityReceived=null;
		protected decimal? _QuantityRemaining=null;
		protected string _ProductCustom1 = string.Empty;
		protected string _ProductCustom2 = string.Empty;
		protected string _ProductCustom3 = string.Empty;
		protected string _ProductCustom4 = string.Empty;
		protected string _ProductCustom5 = string.Empty;
		protected string _ProductCustom6 = string.Empty;
		protected string _ProductCustom7 = string.Empty;
		protected string _ProductCustom8 = string.Empty;
		protected string _ProductCustom9 = string.Empty;
		protected string _ProductCustom10 = string.Empty;
		protected string _PoCustom1 = string.Empty;
		protected string _PoCustom2 = string.Empty;
		protected string _PoCustom3 = string.Empty;
		#endregion
		#region That affect computation
		#endregion
		#region Transferred Values
		#endregion
		#region Getter Only for Populating Value
		#endregion
		#region Computed Values
		#endregion
		#region Get From Database Related
		/// <summary>
		/// Falls back to this row's own CurrencyId. The shown code therefore never returns null,
		/// although subclasses may override it.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return CurrencyId;
		}
		#endregion

		#endregion
		#region Properties
		public virtual string OrderNumber
		{
			get
			{
				// No access check necessary
				return _OrderNumber;
			}
			set
			{
				// No write permission check necessary
				_OrderNumber = value;
			}
		}
		public virtual int OrderStatus
		{
			get
			{
				// No access check necessary
				return _OrderStatus;
			}
			set
			{
				// No write permission check necessary
				_OrderStatus = value;
			}
		}
		public virtual SmartDate OrderDate
		{
			get
			{
				// No access check necessary
				return _OrderDate;
			}
			set
			{
				// No write permission check necessary
				_OrderDate = value;
			}
		}
		public virtual string StrOrderDate
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetFormattedDate(_OrderDate);
			}
		}
		/// <summary>
		/// This property is protected. Callers outside the class see the ship date only through
		/// StrRequestShipDate.
		/// </summary>
		protected virtual SmartDate? RequestShipDate
		{
			get
			{
				// No access check necessary
				return _RequestShipDate;
			}
			set
			{
				// No write permission check necessary
				_RequestShipDate = value;
			}
		}
		public virtual string StrRequestShipDate
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetFormattedDate(_RequestShipDate);
			}
		}
		public virtual string Location
		{
			get
			{
				// No access check necessary
				return _Location;
			}
			set
			{
				// No write permission check necessary
				_Location = value;
			}
		}
		public virtual int VendorId
		{
			get
			{
				// No access check necessary
				return _VendorId;
			}
			set
			{
				// No write permission check necessary
				_VendorId = value;
			}
		}
		public virtual string VendorName
		{
			get
			{
				// No access check necessary
				return _VendorName;
			}
			set
			{
				// No write permission check necessary
				_VendorName = value;
			}
		}
		public virtual string VendorOrderNumber
		{
			get
			{
				// No access check necessary
				return _VendorOrderNumber;
			}
			set
			{
				// No write permission check necessary
				_VendorOrderNumber = value;
			}
		}
		public virtual int PurchaseOrderId
		{
			get
			{
				// No access check necessary
				return _PurchaseOrderId;
			}
			set
			{
				// No write permission check necessary
				_PurchaseOrderId = value;
			}
		}
		public virtual string ItemName
		{
			get
			{
				// No access check necessary
				return _ItemName;
			}
			set
			{
				// No write permission check necessary
				_ItemName = value;
			}
		}
		public virtual string ItemDescription
		{
			get
			{
				// No access check necessary
				return _ItemDescription;
			}
			set
			{
				// No write permission check necessary
				_ItemDescription = value;
			}
		}
		public virtual string Uom
		{
			get
			{
				// No access check necessary
				return _Uom;
			}
			set
			{
				// No write permission check necessary
				_Uom = value;
			}
		}
		public virtual string CategoryName
		{
			get
			{
				// No access check necessary
				return _CategoryName;
			}
			set
			{
				// No write permission check necessary
				_CategoryName = value;
			}
		}
		/// <summary>
		/// The raw nullable value is protected. Callers outside the class read it through
		/// NnCuFSubtotal, as 0 when null, or through StrCuFSubtotal, as text.
		/// </summary>
		protected virtual decimal? CuFSubtotal
		{
			get
			{
				// No access check necessary
				return _CuFSubtotal;
			}
			set
			{
				// No write permission check necessary
				_CuFSubtotal = value;
			}
		}
		public decimal NnCuFSubtotal
		{ 
			get
			{
				// No Access check necessary
				return CuFSubtotal ?? Convert.ToDecimal("0");
			}
		}
		public virtual string StrCuFSubtotal
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(),_CuFSubtotal);
			}
		}
		protected virtual decimal? CuHSubtotal
		{
			get
			{
				// No access check necessary
				return _CuHSubtotal;
			}
			set
			{
				// No write permission check necessary
				_CuHSubtotal = value;
			}
		}
		public decimal NnCuHSubtotal
		{ 
			get
			{
				// No Access check necessary
				return CuHSubtotal ?? Convert.ToDecimal("0");
			}
		}
		public virtual string StrCuHSubtotal
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal);
			}
		}
		public virtual int CurrencyId
		{
			get
			{
				// No access check necessary
				return _CurrencyId;
			}
			set
			{
				// No write permission check necessary
				_CurrencyId = value;
			}
		}
		public virtual decimal ExchangeRate
		{
			get
			{
				// No access check necessary
				return _ExchangeRate;
			}
			set
			{
				// No write permission check necessary
				_ExchangeRate = value;
			}
		}
		protected virtual decimal? QuantityExpected
		{
			get
			{
				// No access check necessary
				return _QuantityExpected;
			}
			set
			{
				// No write permission check necessary
				_QuantityExpected = value;
			}
		}
		public decimal NnQuantityExpected
		{ 
			get
			{
				// No Access check necessary
				return QuantityExpected ?? Convert.ToDecimal("0");
			}
		}
		public virtual string StrQuantityExpected
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetUomQuantity(Uom, _QuantityExpected);
			}
		}
		protected virtual decimal? QuantityReceived
		{
			get
			{
				// No access check necessary
				return _QuantityReceived;
			}
			set
			{
				// No write permission check necessary
				_QuantityReceived = value;
			}
		}
		public decimal NnQuantityReceived
		{ 
			get
			{
				// No Access check necessary
				return QuantityReceived ?? Convert.ToDecimal("0");
			}
		}
		public virtual string StrQuantityReceived
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetUomQuantity(Uom, _QuantityReceived);
			}
		}
		protected virtual decimal? QuantityRemaining
		{
			get
			{
				// No access check necessary
				return _QuantityRemaining;
			}
			set
			{
				// No write permission check necessary
				_QuantityRemaining = value;
			}
		}
		public decimal NnQuantityRemaining
		{ 
			get
			{
				// No Access check necessary
				return QuantityRemaining ?? Convert.ToDecimal("0");
			}
		}
		public virtual string StrQuantityRemaining
		{
			get
			{
				// No Access check necessary
				return StringUtil.GetUomQuantity(Uom, _QuantityRemaining);
			}
		}
		public virtual string ProductCustom1
		{
			get
			{
				// No access check necessary
				return _ProductCustom1;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom1 = value;
			}
		}
		public virtual string ProductCustom2
		{
			get
			{
				// No access check necessary
				return _ProductCustom2;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom2 = value;
			}
		}
		public virtual string ProductCustom3
		{
			get
			{
				// No access check necessary
				return _ProductCustom3;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom3 = value;
			}
		}
		public virtual string ProductCustom4
		{
			get
			{
				// No access check necessary
				return _ProductCustom4;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom4 = value;
			}
		}
		public virtual string ProductCustom5
		{
			get
			{
				// No access check necessary
				return _ProductCustom5;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom5 = value;
			}
		}
		public virtual string ProductCustom6
		{
			get
			{
				// No access check necessary
				return _ProductCustom6;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom6 = value;
			}
		}
		public virtual string ProductCustom7
		{
			get
			{
				// No access check necessary
				return _ProductCustom7;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom7 = value;
			}
		}
		public virtual string ProductCustom8
		{
			get
			{
				// No access check necessary
				return _ProductCustom8;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom8 = value;
			}
		}
		public virtual string ProductCustom9
		{
			get
			{
				// No access check necessary
				return _ProductCustom9;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom9 = value;
			}
		}
		public virtual string ProductCustom10
		{
			get
			{
				// No access check necessary
				return _ProductCustom10;
			}
			set
			{
				// No write permission check necessary
				_ProductCustom10 = value;
			}
		}
		public virtual string PoCustom1
		{
			get
			{
				// No access check necessary
				return _PoCustom1;
			}
			set
			{
				// No write permission check necessary
				_PoCustom1 = value;
			}
		}
		public virtual string PoCustom2
		{
			get
			{
				// No access check necessary
				return _PoCustom2;
			}
			set
			{
				// No write permission check necessary
				_PoCustom2 = value;
			}
		}
		public virtual string PoCustom3
		{
			get
			{
				// No access check necessary
				return _PoCustom3;
			}
			set
			{
				// No write permission check necessary
				_PoCustom3 = value;
			}
		}
		#endregion
		#region Methods
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> fullBrokenRules = new List<BrokenRule>();
			
			// Copies the broken rules into a new list, so the caller can change the list without
			// touching the rule collection.
			foreach (BrokenRule rule in BrokenRulesCollection)
			{
				fullBrokenRules.Add(rule);
			}

			return fullBrokenRules;
		}
		protected override void AddBusinessRules()
		{
			// It enables to add and we can include/declare new validation rules
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
												new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate",20,10));
			// Custom non-object-related Business Rules
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		public bool NoNeedForSaving()
		{
			// Always throws for this class, because it is a child object. The return that follows
			// is never reached.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		protected override void AddAuthorizationRules()
		{
			
		}
		public virtual bool CanAddObject()
		{
			return true;
		}
		public virtual bool CanGetObject()
		{
			return true;
		}

		/// <summary>
		/// It checks whether this object can be deleted
		/// </summary>
		public virtual bool CanDeleteObject()
		{

			bool result = true;

			return result;
		}
		/// <summary>
		/// It checks whether this object can be edited
		/// </summary>
		public virtual bool CanEditObject()
		{

			bool result = true;

			return result;
		}
		/// <summary>
		/// Cacheable object doesn't have any defined primary key.
		/// As a result, we need to override this function and give back
		/// the unique ID for caching to be able to work.
		/// </summary>
		protected override object GetIdValue()
		{
		    // The id comes from SetNewId. It is negative and differs between instances until the
		    // counter wraps. It is not the purchase order or vendor id.
		    return _myId; 
		}
		public void CloneFrom(ReportPOStatus source)
		{			
			_OrderNumber = source._OrderNumber;
			_OrderStatus = source._OrderStatus;
			_OrderDate = source._OrderDate;
			_RequestShipDate = source._RequestShipDate;
			_Location = source._Location;
			_VendorId = source._VendorId;
			_VendorName = source._VendorName;
			_VendorOrderNumber = source._VendorOrderNumber;
			_PurchaseOrderId = source._PurchaseOrderId;
			_ItemName = source._ItemName;
			_ItemDescription = source._ItemDescription;
			_Uom = source._Uom;
			_CategoryName = source._CategoryName;
			_CuFSubtotal = source._CuFSubtotal;
			_CuHSubtotal = source._CuHSubtotal;
			_CurrencyId = source._CurrencyId;
			_ExchangeRate = source._ExchangeRate;
			_QuantityExpected = source._QuantityExpected;
			_QuantityReceived = source._QuantityReceived;
			_QuantityRemaining = source._QuantityRemaining;
			_ProductCustom1 = source._ProductCustom1;
			_ProductCustom2 = source._ProductCustom2;
			_ProductCustom3 = source._ProductCustom3;
			_ProductCustom4 = source._ProductCustom4;
			_ProductCustom5 = source._ProductCustom5;
			_ProductCustom6 = source._ProductCustom6;
			_ProductCustom7 = source._ProductCustom7;
			_ProductCustom8 = source._ProductCustom8;
			_ProductCustom9 = source._ProductCustom9;
			_ProductCustom10 = source._ProductCustom10;
			_PoCustom1 = source._PoCustom1;
			_PoCustom2 = source._PoCustom2;
			_PoCustom3 = source._PoCustom3;
			// Marks the copy as changed, so it is treated as needing to be saved.
			MarkDirty();
		}
		#endregion

		#region Constructors and Static Methods
		/// <summary>
		/// Take note, gets the last ID used even though it is not this class that use it
		/// </summary>
		private static int _lastId = -1;
		private int _myId = -1;
		private static object _lastLockObject = new Object();
		/// <summary>
		/// Gives each instance its own negative id, taken from a counter shared by every object
		/// that uses this class's static field. The lock makes the read and the decrement one step,
		/// so two objects built at the same time never get the same value.
		/// </summary>
		private int SetNewId()
		{
			int id = -1;

			using (TimedLock.Lock(_lastLockObject))
			{
				// decrease id (note: -1 is for new object, minimum is int.min_value)
				id = GenReportPOStatus._lastId--;
				// The post-decrement hands out the old value and then moves the counter down. The
				// first call returns -1 and leaves the counter at -2, the next returns -2, and so
				// on. When the value handed out reaches int.MinValue, the counter and this id both
				// go back to -1, so the counter never wraps to positive numbers. After that, ids
				// repeat from -1.
				if (id == int.MinValue)
				{
					// if the value is already min_value, then reset the value to -1
					id = GenReportPOStatus._lastId = -1;
				}
				_myId = id;
			}

			return _myId;
		}

		/// <summary>
		/// It is internally used for creating new object
		/// </summary>
		protected GenReportPOStatus()
		{
			// The id must be set first so that anything later in construction already has a value
			// for GetIdValue.
			SetNewId();
			// Built as a child. Saving is left to the owning root object, as NoNeedForSaving also
			// shows.
			MarkAsChild();
			// Static defaults run before Fetch, so any value read from the row overwrites the
			// default for the same field.
			SetStaticDefaultValues();
			// Rules are checked after the defaults are set, so a new object starts with broken
			// rules that match its default values.
			ValidationRules.CheckRules();
		}
		/// <summary>
		/// It is internally used for fetching object from datareader
		/// </summary>
		protected GenReportPOStatus(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();

			// Validation waits until every column has been read, so no rule sees a half-loaded
			// row.
			Fetch(dr);

			ValidationRules.CheckRules();
		}
		/// <summary>
		/// To set static default data
		/// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }
		/// <summary>
		/// User can override this to implement own exception handling
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Returns the shared parser. Override this method to map database errors differently.
			return SqlErrorParser.PublicInstance;
		}

        [RunLocal]
		protected override void DataPortal_Create()
		{
			// Only DataPortal_Create applies DoSetDefaultValues. Objects built straight from a
			// constructor or loaded from a row skip it.
			DoSetDefaultValues();

			// Rules are checked again because the default values may have changed the fields.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Set the initial data values for a new object.
		/// </summary>
        public virtual void DoSetDefaultValues()
        {
		}
		#endregion
		#region Data Access Portal

		/// <summary>
		/// Load databaserow data to object.
		/// </summary>
		/// <remarks>It loads only one row at a time, NOT ALL DATAROWS</remarks>
		protected virtual void Fetch(NullableDataReader dr)
		{
				_OrderNumber = dr.GetString("OrderNumber");
				_OrderStatus = dr.GetInt32("OrderStatus");
				_OrderDate = dr.GetSmartDate("OrderDate");
				_RequestShipDate = dr.GetSmartDate("RequestShipDate");
				_Location = dr.GetString("Location");
				_VendorId = dr.GetInt32("VendorId");
				_VendorName = dr.GetString("VendorName");
				_VendorOrderNumber = dr.GetString("VendorOrderNumber");
				_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
				_ItemName = dr.GetString("ItemName");
				_ItemDescription = dr.GetString("ItemDescription");
				_Uom = dr.GetString("Uom");
				_CategoryName = dr.GetString("CategoryName");
				_CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
				_CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
				_CurrencyId = dr.GetInt32("CurrencyId");
				_ExchangeRate = dr.GetDecimal("ExchangeRate");
				_QuantityExpected = dr.GetNullableDecimal("QuantityExpected");
				_QuantityReceived = dr.GetNullableDecimal("QuantityReceived");
				_QuantityRemaining = dr.GetNullableDecimal("QuantityRemaining");
				_ProductCustom1 = dr.GetString("ProductCustom1");
				_ProductCustom2 = dr.GetString("ProductCustom2");
				_ProductCustom3 = dr.GetString("ProductCustom3");
				_ProductCustom4 = dr.GetString("ProductCustom4");
				_ProductCustom5 = dr.GetString("ProductCustom5");
				_ProductCustom6 = dr.GetString("ProductCustom6");
				_ProductCustom7 = dr.GetString("ProductCustom7");
				_ProductCustom8 = dr.GetString("ProductCustom8");
				_ProductCustom9 = dr.GetString("ProductCustom9");
				_ProductCustom10 = dr.GetString("ProductCustom10");
				_PoCustom1 = dr.GetString("PoCustom1");
				_PoCustom2 = dr.GetString("PoCustom2");
				_PoCustom3 = dr.GetString("PoCustom3");

			// check all object rules and property rules
			MarkOld();
			this.ValidationRules.CheckRules(); 
		}
		#endregion

		#region Private Members
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPOStatus));
		#endregion
        
	}
}

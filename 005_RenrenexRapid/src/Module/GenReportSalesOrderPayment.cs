/*
 * Holds one row of a sales order payment report as a CSLA child business object: order identity,
 * customer contact, billing and shipping addresses, payment terms and amounts in home and foreign
 * currency. The reader constructor gives the object a negative temporary id, marks it as a child,
 * applies static defaults, then copies every column in Fetch, marks it old and runs validation.
 * Each nullable amount is exposed three ways: a protected nullable property, an Nn decimal that
 * turns null into 0, and a Str string formatted by StringUtil. CloneFrom copies all data fields
 * from another ReportSalesOrderPayment and marks the copy dirty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using log4net;
using Csla;
using Csla.Data;
using Csla.Validation;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The attribute lets the data portal serialize instances; the static logger is not part of the
	/// serialized state.
	/// </summary>
	[Serializable]
	public class GenReportSalesOrderPayment : RenrenexBusinessBase<ReportSalesOrderPayment>, IRenrenexBusinessBase
	{
		#region Variables

		/// <summary>
		/// String fields start as empty strings, so a newly constructed object returns "" rather
		/// than null until Fetch or a setter assigns them.
		/// </summary>
		protected string _OrderNumber = string.Empty;
		protected string _PONumber = string.Empty;
		protected int _OrderStatus;
		protected SmartDate _OrderDate;
		/// <summary>
		/// The nullable dates can only be null before Fetch runs, because Fetch always wraps the
		/// reader value in a new SmartDate.
		/// </summary>
		protected SmartDate? _InvoicedDate;
		protected string _Location = string.Empty;
		protected string _CustomerName = string.Empty;
		protected string _ContactName = string.Empty;
		protected string _Phone = string.Empty;
		protected string _Fax = string.Empty;
		protected string _Email = string.Empty;
		protected string _Website = string.Empty;
		protected string _BillingAddress1 = string.Empty;
		protected string _BillingAddress2 = string.Empty;
		protected string _BillingCity = string.Empty;
		protected string _BillingState = string.Empty;
		protected string _BillingCountry = string.Empty;
		protected string _BillingPostalCode = string.Empty;
		protected string _BillingAddressRemarks = string.Empty;
		protected int? _BillingAddressType;
		protected string _ShippingAddress1 = string.Empty;
		protected string _ShippingAddress2 = string.Empty;
		protected string _ShippingCity = string.Empty;
		protected string _ShippingState = string.Empty;
		protected string _ShippingCountry = string.Empty;
		protected string _ShippingPostalCode = string.Empty;
		protected string _ShippingAddressRemarks = string.Empty;
		protected int? _ShippingAddressType;
		protected string _PaymentTerms = string.Empty;
		protected string _PaymentMethod = string.Empty;
		protected SmartDate? _DueDate;
		protected SmartDate? _DatePaid;
		/// <summary>
		/// Home-currency amounts stay nullable here; the matching Nn properties report null as 0
		/// and the Str properties format them.
		/// </summary>
		protected decimal? _CuHTotal;
		protected decimal? _CuHPaid;
		protected decimal? _CuHBalance;
		protected decimal? _CuFTotal;
		/// <summary>
		/// The currency id and exchange rate are non-nullable and are read with GetInt32 and
		/// GetDecimal, unlike the nullable amounts around them.
		/// </summary>
		protected int _CurrencyId;
		protected decimal _ExchangeRate;
		protected decimal? _CuFPaid;
		protected decimal? _CuFBalance;
		protected string _SoCustom1 = string.Empty;
		protected string _SoCustom2 = string.Empty;
		protected string _SoCustom3 = string.Empty;
		
		/// <summary>
		/// Shared by every instance and guarded by _lastLockObject; it counts down from -1 so each
		/// new object gets a negative temporary id.
		/// </summary>
		private static int _lastId = -1;
		private static Object _lastLockObject = new Object();

		/// <summary>
		/// Per-instance id assigned by SetNewId and returned from GetIdValue, which CSLA uses as
		/// this object's identity.
		/// </summary>
		private int _myId;

        // The log object must be a root base class, otherwise, the derived
        // class will be duplicated in the hierarchy of the log
#pragma warning disable 169
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderPayment));
#pragma warning restore 169

		#endregion Variables

		#region Optional Foreign Property Variables
		#endregion Optional Foreign Property Variables

		#region Custom Property Implementations

		// You can override these ...
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			// StrCuFTotal, StrCuFPaid and StrCuFBalance pass this value to
			// StringUtil.GetCurrencyFigure. By default it is the row's own CurrencyId, so foreign
			// amounts are formatted in the order's currency unless a subclass overrides this.
			return CurrencyId;
		}

		public virtual string OrderNumber
		{
			get
			{
				return _OrderNumber;
			}
			
			set
			{
				_OrderNumber = value;
			}
		}

		public virtual string PONumber
		{
			get
			{
				return _PONumber;
			}
			
			set
			{
				_PONumber = value;
			}
		}

		public virtual int OrderStatus
		{
			get
			{
				return _OrderStatus;
			}
			
			set
			{
				_OrderStatus = value;
			}
		}

		public virtual SmartDate OrderDate
		{
			get
			{
				return _OrderDate;
			}
			
			set
			{
				_OrderDate = value;
			}
		}
		
		public virtual string StrOrderDate
		{
			get
			{
				// Formats the raw field with StringUtil.GetFormattedDate; the result depends on
				// the date that Fetch or the setter stored.
				return StringUtil.GetFormattedDate(_OrderDate);
			}
		}

		/// <summary>
		/// The nullable date is protected; callers outside the hierarchy see it only through
		/// StrInvoicedDate.
		/// </summary>
		protected virtual SmartDate? InvoicedDate
		{
			get
			{
				return _InvoicedDate;
			}
			set
			{
				_InvoicedDate = value;
			}
		}
		
		public virtual string StrInvoicedDate
		{
			get
			{
				return StringUtil.GetFormattedDate(_InvoicedDate);
			}
		}

		public virtual string Location
		{
			get
			{
				return _Location;
			}
			
			set
			{
				_Location = value;
			}
		}

		public virtual string CustomerName
		{
			get
			{
				return _CustomerName;
			}
			
			set
			{
				_CustomerName = value;
			}
		}

		public virtual string ContactName
		{
			get
			{
				return _ContactName;
			}
			
			set
			{
				_ContactName = value;
			}
		}

		public virtual string Phone
		{
			get
			{
				return _Phone;
			}
			
			set
			{
				_Phone = value;
			}
		}

		public virtual string Fax
		{
			get
			{
				return _Fax;
			}
			
			set
			{
				_Fax = value;
			}
		}

		public virtual string Email
		{
			get
			{
				return _Email;
			}
			
			set
			{
				_Email = value;
			}
		}

		public virtual string Website
		{
			get
			{
				return _Website;
			}
			
			set
			{
				_Website = value;
			}
		}

		public virtual string BillingAddress1
		{
			get
			{
				return _BillingAddress1;
			}
			
			set
			{
				_BillingAddress1 = value;
			}
		}

		public virtual string BillingAddress2
		{
			get
			{
				return _BillingAddress2;
			}
			
			set
			{
				_BillingAddress2 = value;
			}
		}

		public virtual string BillingCity
		{
			get
			{
				return _BillingCity;
			}
			
			set
			{
				_BillingCity = value;
			}
		}

		public virtual string BillingState
		{
			get
			{
				return _BillingState;
			}
			
			set
			{
				_BillingState = value;
			}
		}

		public virtual string BillingCountry
		{
			get
			{
				return _BillingCountry;
			}
			
			set
			{
				_BillingCountry = value;
			}
		}

		public virtual string BillingPostalCode
		{
			get
			{
				return _BillingPostalCode;
			}
			
			set
			{
				_BillingPostalCode = value;
			}
		}

		public virtual string BillingAddressRemarks
		{
			get
			{
				return _BillingAddressRemarks;
			}
			
			set
			{
				_BillingAddressRemarks = value;
			}
		}

		/// <summary>
		/// Address types are nullable ints read with GetNullableInt32 and have no public accessor
		/// or formatted form.
		/// </summary>
		protected virtual int? BillingAddressType
		{
			get
			{
				return _BillingAddressType;
			}
			set
			{
				_BillingAddressType = value;
			}
		}

		public virtual string ShippingAddress1
		{
			get
			{
				return _ShippingAddress1;
			}
			
			set
			{
				_ShippingAddress1 = value;
			}
		}

		public virtual string ShippingAddress2
		{
			get
			{
				return _ShippingAddress2;
			}
			
			set
			{
				_ShippingAddress2 = value;
			}
		}

		public virtual string ShippingCity
		{
			get
			{
				return _ShippingCity;
			}
			
			set
			{
				_ShippingCity = value;
			}
		}

		public virtual string ShippingState
		{
			get
			{
				return _ShippingState;
			}
			
			set
			{
				_ShippingState = value;
			}
		}

		public virtual string ShippingCountry
		{
			get
			{
				return _ShippingCountry;
			}
			
			set
			{
				_ShippingCountry = value;
			}
		}

		public virtual string ShippingPostalCode
		{
			get
			{
				return _ShippingPostalCode;
			}
			
			set
			{
				_ShippingPostalCode = value;
			}
		}

		public virtual string ShippingAddressRemarks
		{
			get
			{
				return _ShippingAddressRemarks;
			}
			
			set
			{
				_ShippingAddressRemarks = value;
			}
		}

		protected virtual int? ShippingAddressType
		{
			get
			{
				return _ShippingAddressType;
			}
			set
			{
				_ShippingAddressType = value;
			}
		}

		public virtual string PaymentTerms
		{
			get
			{
				return _PaymentTerms;
			}
			
			set
			{
				_PaymentTerms = value;
			}
		}

		public virtual string PaymentMethod
		{
			get
			{
				return _PaymentMethod;
			}
			
			set
			{
				_PaymentMethod = value;
			}
		}

		protected virtual SmartDate? DueDate
		{
			get
			{
				return _DueDate;
			}
			set
			{
				_DueDate = value;
			}
		}
		
		public virtual string StrDueDate
		{
			get
			{
				return StringUtil.GetFormattedDate(_DueDate);
			}
		}

		protected virtual SmartDate? DatePaid
		{
			get
			{
				return _DatePaid;
			}
			set
			{
				_DatePaid = value;
			}
		}
		
		public virtual string StrDatePaid
		{
			get
			{
				return StringUtil.GetFormattedDate(_DatePaid);
			}
		}

		protected virtual decimal? CuHTotal
		{
			get
			{
				return _CuHTotal;
			}
			set
			{
				_CuHTotal = value;
			}
		}

		public Decimal NnCuHTotal
		{
			get
			{
				// This reads through the virtual CuHTotal property, so an override of that
				// property changes this value but not StrCuHTotal, which reads the field. Example:
				// null gives 0 and 12.50 gives 12.50.
				return (CuHTotal == null) ? (Decimal)0 : (Decimal)(CuHTotal);
			}
		}

		public virtual string StrCuHTotal
		{
			get
			{
				// Home-currency figures go through GetCurrencyFigureAndRound with no currency id,
				// unlike the foreign-currency figures further down.
				return StringUtil.GetCurrencyFigureAndRound(_CuHTotal);
			}
		}

		protected virtual decimal? CuHPaid
		{
			get
			{
				return _CuHPaid;
			}
			set
			{
				_CuHPaid = value;
			}
		}

		public Decimal NnCuHPaid
		{
			get
			{
				// Same null-to-zero rule as NnCuHTotal: a missing paid amount reports as 0.
				return (CuHPaid == null) ? (Decimal)0 : (Decimal)(CuHPaid);
			}
		}

		public virtual string StrCuHPaid
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHPaid);
			}
		}

		protected virtual decimal? CuHBalance
		{
			get
			{
				return _CuHBalance;
			}
			set
			{
				_CuHBalance = value;
			}
		}

		public Decimal NnCuHBalance
		{
			get
			{
				// Null becomes 0 here, so callers cannot tell "no balance recorded" from a zero
				// balance.
				return (CuHBalance == null) ? (Decimal)0 : (Decimal)(CuHBalance);
			}
		}

		public virtual string StrCuHBalance
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHBalance);
			}
		}

		protected virtual decimal? CuFTotal
		{
			get
			{
				return _CuFTotal;
			}
			set
			{
				_CuFTotal = value;
			}
		}

		public Decimal NnCuFTotal
		{
			get
			{
				return (CuFTotal == null) ? (Decimal)0 : (Decimal)(CuFTotal);
			}
		}

		public virtual string StrCuFTotal
		{
			get
			{
				// Foreign amounts are formatted with the currency id from
				// GetDefaultForeignCurrencyId and the raw nullable field, with no rounding call.
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTotal);
			}
		}

		public virtual int CurrencyId
		{
			get
			{
				return _CurrencyId;
			}
			
			set
			{
				_CurrencyId = value;
			}
		}

		/// <summary>
		/// ExchangeRate is the only field that has a validation rule, registered in
		/// AddBusinessRules.
		/// </summary>
		public virtual decimal ExchangeRate
		{
			get
			{
				return _ExchangeRate;
			}
			
			set
			{
				_ExchangeRate = value;
			}
		}

		protected virtual decimal? CuFPaid
		{
			get
			{
				return _CuFPaid;
			}
			set
			{
				_CuFPaid = value;
			}
		}

		public Decimal NnCuFPaid
		{
			get
			{
				return (CuFPaid == null) ? (Decimal)0 : (Decimal)(CuFPaid);
			}
		}

		public virtual string StrCuFPaid
		{
			get
			{
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFPaid);
			}
		}

		protected virtual decimal? CuFBalance
		{
			get
			{
				return _CuFBalance;
			}
			set
			{
				_CuFBalance = value;
			}
		}

		public Decimal NnCuFBalance
		{
			get
			{
				return (CuFBalance == null) ? (Decimal)0 : (Decimal)(CuFBalance);
			}
		}

		public virtual string StrCuFBalance
		{
			get
			{
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFBalance);
			}
		}

		public virtual string SoCustom1
		{
			get
			{
				return _SoCustom1;
			}
			
			set
			{
				_SoCustom1 = value;
			}
		}

		public virtual string SoCustom2
		{
			get
			{
				return _SoCustom2;
			}
			
			set
			{
				_SoCustom2 = value;
			}
		}

		public virtual string SoCustom3
		{
			get
			{
				return _SoCustom3;
			}
			
			set
			{
				_SoCustom3 = value;
			}
		}

		#endregion Custom Property Implementations
		#region Validation Rules

		/// <summary>
		/// Should update the "BrokenRulesList" for UI Form Validation
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			// Builds a new list from BrokenRulesCollection, so callers can change the returned
			// list without touching the object's own rule state.
			List<Csla.Validation.BrokenRule> x = new List<Csla.Validation.BrokenRule>();

			foreach (Csla.Validation.BrokenRule brokenRule in BrokenRulesCollection)
			{
				x.Add(brokenRule);
			}
			return x;
		}

		/// <summary>
		/// Adds the business rules use for validation
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Registers CSLA's DecimalPrecision rule for the ExchangeRate property with the limits
			// 20 and 10. The rule is checked whenever ValidationRules.CheckRules runs in the
			// constructors, DataPortal_Create and Fetch.
			ValidationRules.AddRule(
				(RuleHandler)CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate", 20, 10));

			// Runs after the built-in rule so a subclass can add its own rules through
			// DoAddCustomBusinessRules without overriding AddBusinessRules.
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		#region Status Methods

		public bool NoNeedForSaving()
		{
			// Throw Exception for Children Object
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			// This return is reached only if the call above does not throw.
			return true;
		}

		#endregion Status Methods

		/// <summary>
		/// Adds the authorization rules use for validation
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// No authorization rules are registered, and every Can* check returns true unless a
		/// subclass overrides it.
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

		/// <summary>
		/// Explicitly specify the key field
		/// </summary>
		protected override object GetIdValue()
		{
			// Returns the negative id from SetNewId rather than any column value, so two rows with
			// identical data still have different identities.
			return _myId;
		}

		#endregion Validation Rules

		#region INotifyPropertyChanged Members

			#region Static CslaObjects faking Root Class

			/// <summary>
			/// Copies every data field from the source but not _myId, so the target keeps its own
			/// identity. Protected fields of the source are reachable here because
			/// ReportSalesOrderPayment derives from this class.
			/// </summary>
			public void CloneFrom(ReportSalesOrderPayment source)
			{
				_OrderNumber = source._OrderNumber;
				_PONumber = source._PONumber;
				_OrderStatus = source._OrderStatus;
				_OrderDate = source._OrderDate;
				_InvoicedDate = source._InvoicedDate;
				_Location = source._Location;
				_CustomerName = source._CustomerName;
				_ContactName = source._ContactName;
				_Phone = source._Phone;
				_Fax = source._Fax;
				_Email = source._Email;
				_Website = source._Website;
				_BillingAddress1 = source._BillingAddress1;
				_BillingAddress2 = source._BillingAddress2;
				_BillingCity = source._BillingCity;
				_BillingState = source._BillingState;
				_BillingCountry = source._BillingCountry;
				_BillingPostalCode = source._BillingPostalCode;
				_BillingAddressRemarks = source._BillingAddressRemarks;
				_BillingAddressType = source._BillingAddressType;
				_ShippingAddress1 = source._ShippingAddress1;
				_ShippingAddress2 = source._ShippingAddress2;
				_ShippingCity = source._ShippingCity;
				_ShippingState = source._ShippingState;
				_ShippingCountry = source._ShippingCountry;
				_ShippingPostalCode = source._ShippingPostalCode;
				_ShippingAddressRemarks = source._ShippingAddressRemarks;
				_ShippingAddressType = source._ShippingAddressType;
				_PaymentTerms = source._PaymentTerms;
				_PaymentMethod = source._PaymentMethod;
				_DueDate = source._DueDate;
				_DatePaid = source._DatePaid;
				_CuHTotal = source._CuHTotal;
				_CuHPaid = source._CuHPaid;
				_CuHBalance = source._CuHBalance;
				_CuFTotal = source._CuFTotal;
				_CurrencyId = source._CurrencyId;
				_ExchangeRate = source._ExchangeRate;
				_CuFPaid = source._CuFPaid;
				_CuFBalance = source._CuFBalance;
				_SoCustom1 = source._SoCustom1;
				_SoCustom2 = source._SoCustom2;
				_SoCustom3 = source._SoCustom3;

				// Marking dirty after the copy flags the copied values as changes, whatever the
				// target's earlier state was.
				MarkDirty();
			}

			#endregion Static CslaObjects faking Root Class

		#endregion

		#region Constructors and CreatChild Methods

		/// <summary>
		/// The order matters: the id is set first, the object is marked as a child, static defaults
		/// are applied, and only then are rules checked, so the broken rules reflect the defaults.
		/// </summary>
		protected GenReportSalesOrderPayment()
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Fetch runs after the static defaults, so column values overwrite any default set by
		/// SetStaticDefaultValues. Rules are checked inside Fetch and again here.
		/// </summary>
		protected GenReportSalesOrderPayment(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			this.Fetch(dr);
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Set new Id Value
		/// </summary>
		private int SetNewId()
		{
			// Trace: with _lastId at -1, the post-decrement gives m = -1 and leaves _lastId at -2,
			// so the next call gets -2. When m reaches Int32.MinValue, both m and _lastId are
			// reset to -1 and numbering starts over from -1.
			using (TimedLock.Lock(_lastLockObject))
			{
				int m = _lastId--;
				if (m == Int32.MinValue)
				{
					m = -1;
					_lastId = -1;
				}
				_myId = m;
				return _myId;
			}
		}

		/// <summary>
		/// Hook called from both constructors before any data is read; it is empty here.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}

		#endregion Constructors and CreatChild Methods

		#region ErrorParser

		/// <summary>
		/// Returns the shared SqlErrorParser instance; subclasses can override it to supply a
		/// different parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		#endregion ErrorParser
		
		#region DataPortal Create, SetDefault

		/// <summary>
		/// RunLocal makes CSLA run this create on the calling side instead of sending it through a
		/// remote data portal. Defaults are set before the rules are checked, so validation sees
		/// the default values.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Public hook used by DataPortal_Create; it is empty here, so a created object keeps its
		/// field initializers unless a subclass fills this in.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion DataPortal Create, SetDefault

		#region Data Access
            #region Fetch

			/// <summary>
			/// Reads each column by name from the current reader row, so every listed column must
			/// be present in the result set. The non-nullable ints and decimals use GetInt32 and
			/// GetDecimal, and the amounts and address types use the nullable getters.
			/// </summary>
			protected virtual void Fetch(NullableDataReader dr)
			{
				_OrderNumber = dr.GetString("OrderNumber");
				_PONumber = dr.GetString("PONumber");
				_OrderStatus = dr.GetInt32("OrderStatus");
				// Each date column is wrapped in a new SmartDate, which is why the nullable date
				// fields are never null after a fetch.
				_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
				_InvoicedDate = new SmartDate(dr.GetDateTime("InvoicedDate"));
				_Location = dr.GetString("Location");
				_CustomerName = dr.GetString("CustomerName");
				_ContactName = dr.GetString("ContactName");
				_Phone = dr.GetString("Phone");
				_Fax = dr.GetString("Fax");
				_Email = dr.GetString("Email");
				_Website = dr.GetString("Website");
				_BillingAddress1 = dr.GetString("BillingAddress1");
				_BillingAddress2 = dr.GetString("BillingAddress2");
				_BillingCity = dr.GetString("BillingCity");
				_BillingState = dr.GetString("BillingState");
				_BillingCountry = dr.GetString("BillingCountry");
				_BillingPostalCode = dr.GetString("BillingPostalCode");
				_BillingAddressRemarks = dr.GetString("BillingAddressRemarks");
				_BillingAddressType = dr.GetNullableInt32("BillingAddressType");
				_ShippingAddress1 = dr.GetString("ShippingAddress1");
				_ShippingAddress2 = dr.GetString("ShippingAddress2");
				_ShippingCity = dr.GetString("ShippingCity");
				_ShippingState = dr.GetString("ShippingState");
				_ShippingCountry = dr.GetString("ShippingCountry");
				_ShippingPostalCode = dr.GetString("ShippingPostalCode");
				_ShippingAddressRemarks = dr.GetString("ShippingAddressRemarks");
				_ShippingAddressType = dr.GetNullableInt32("ShippingAddressType");
				_PaymentTerms = dr.GetString("PaymentTerms");
				_PaymentMethod = dr.GetString("PaymentMethod");
				_DueDate = new SmartDate(dr.GetDateTime("DueDate"));
				_DatePaid = new SmartDate(dr.GetDateTime("DatePaid"));
				_CuHTotal = dr.GetNullableDecimal("CuHTotal");
				_CuHPaid = dr.GetNullableDecimal("CuHPaid");
				_CuHBalance = dr.GetNullableDecimal("CuHBalance");
				_CuFTotal = dr.GetNullableDecimal("CuFTotal");
				_CurrencyId = dr.GetInt32("CurrencyId");
				_ExchangeRate = dr.GetDecimal("ExchangeRate");
				_CuFPaid = dr.GetNullableDecimal("CuFPaid");
				_CuFBalance = dr.GetNullableDecimal("CuFBalance");
				_SoCustom1 = dr.GetString("SoCustom1");
				_SoCustom2 = dr.GetString("SoCustom2");
				_SoCustom3 = dr.GetString("SoCustom3");

				// MarkOld flags the object as existing data rather than new. Validation then runs
				// against the fetched values.
				MarkOld();
				ValidationRules.CheckRules();
			}

			#endregion Fetch

		#endregion Data Access
	}
}

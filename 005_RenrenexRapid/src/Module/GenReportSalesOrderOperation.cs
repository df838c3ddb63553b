/*
 * Holds one sales-order report row: order header, billing and shipping addresses, payment, totals,
 * currency and custom fields. The data comes from a NullableDataReader, from another instance
 * through CloneFrom, or from the Create data portal path. Each constructor runs the same steps in
 * order. It takes a negative temporary id from a static counter guarded by a lock, marks the
 * object as a child and applies static defaults. The reader constructor then fetches, and
 * validation rules run last. Read-only string properties format the nullable totals and dates
 * through StringUtil for display.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is a generated <see cref="GenReportSalesOrderOperation"/> business object.
	/// This class is an RENRENEX ROOT business object
	/// (base class <see cref="RenrenexBusinessBase{T}"/> of Renrenex framework).
	/// </summary>
	[Serializable]
	public class GenReportSalesOrderOperation : RenrenexBusinessBase<ReportSalesOrderOperation>, IRenrenexBusinessBase 
	{
		#region Business Methods

		#region Inherited Properties

		#region Properties for referencing variables inherited from IReportSalesOrderOperation

		#region Variables

		// Note: Do NOT implement attribute override code here (for example, _MyPropertyHandler.MyAttribute = value).
		protected string _OrderNumber           = string.Empty;
		protected string _PONumber              = string.Empty;

		#endregion

		#endregion


		#region Properties for referencing variables inherited from IReportSalesOrderOperationGen

		#region Variables

		// Note: Do NOT implement attribute override code here (for example, _MyPropertyHandler.MyAttribute = value).
		protected int _OrderStatus              = 0;

		/// <summary>
		/// Left at the SmartDate struct default until Fetch, CloneFrom or the setter assigns it.
		/// </summary>
		protected SmartDate _OrderDate;

		protected string _Location              = string.Empty;
		protected string _CustomerName          = string.Empty;

		protected string _BillingAddress1       = string.Empty;
		protected string _BillingAddress2       = string.Empty;
		protected string _BillingCity           = string.Empty;
		protected string _BillingState          = string.Empty;
		protected string _BillingCountry        = string.Empty;
		protected string _BillingPostalCode     = string.Empty;
		protected string _BillingAddressRemarks = string.Empty;
		/// <summary>
		/// Stays null when the reader column is null, because Fetch reads it with GetNullableInt32;
		/// the same holds for _ShippingAddressType.
		/// </summary>
		protected int? _BillingAddressType     = null;

		protected string _ShippingAddress1       = string.Empty;
		protected string _ShippingAddress2       = string.Empty;
		protected string _ShippingCity           = string.Empty;
		protected string _ShippingState          = string.Empty;
		protected string _ShippingCountry        = string.Empty;
		protected string _ShippingPostalCode     = string.Empty;
		protected string _ShippingAddressRemarks = string.Empty;
		protected int? _ShippingAddressType     = null;

		protected string _PaymentTerms          = string.Empty;
		protected string _PaymentMethod         = string.Empty;

		/// <summary>
		/// A null total reaches callers as 0 through the Nn properties, while the Str properties
		/// pass the null itself to StringUtil.
		/// </summary>
		protected decimal? _CuHTotal = null;
		protected decimal? _CuFTotal = null;

		protected int _CurrencyId               = 0;
		protected decimal _ExchangeRate         = 0;
		
		/// <summary>
		/// Fetch always stores a non-null value here, so this is null only on objects built without
		/// a reader, or cloned from one.
		/// </summary>
		protected SmartDate? _RequestShipDate = null;
		
		protected string _SoCustom1             = string.Empty;
		protected string _SoCustom2             = string.Empty;
		protected string _SoCustom3             = string.Empty;

		/// <summary>
		/// Per-instance temporary identity assigned by SetNewId and returned by GetIdValue;
		/// CloneFrom does not copy it, so a clone keeps its own id.
		/// </summary>
		private int _myId;

		#endregion

		#region Properties

		/// <summary>
		/// Chooses the currency used to format the foreign total in StrCuFTotal; by default it is
		/// the order's CurrencyId, and subclasses may override it to use another id.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return CurrencyId;
		}

		public virtual string OrderNumber
		{
			get {return _OrderNumber;}
			set {_OrderNumber = value;}
		}

		public virtual string PONumber
		{
			get {return _PONumber;}
			set {_PONumber = value;}
		}

		public virtual int OrderStatus
		{
			get {return _OrderStatus;}
			set {_OrderStatus = value;}
		}
		
		public virtual SmartDate OrderDate
		{
			get {return _OrderDate;}
			set {_OrderDate = value;}
		}
		
		/// <summary>
		/// Display-only form of OrderDate; there is no setter, so it changes only when the
		/// underlying field changes.
		/// </summary>
		public virtual string StrOrderDate
		{
			get {return StringUtil.GetFormattedDate(_OrderDate);}
		}

		public virtual string Location
		{
			get {return _Location;}
			set {_Location = value;}
		}

		public virtual string CustomerName
		{
			get {return _CustomerName;}
			set {_CustomerName = value;}
		}

		public virtual string BillingAddress1
		{
			get {return _BillingAddress1;}
			set {_BillingAddress1 = value;}
		}
		
		public virtual string BillingAddress2
		{
			get {return _BillingAddress2;}
			set {_BillingAddress2 = value;}
		}
		
		public virtual string BillingCity
		{
			get {return _BillingCity;}
			set {_BillingCity = value;}
		}
		
		public virtual string BillingState
		{
			get {return _BillingState;}
			set {_BillingState = value;}
		}
		
		public virtual string BillingCountry
		{
			get {return _BillingCountry;}
			set {_BillingCountry = value;}
		}
		
		public virtual string BillingPostalCode
		{
			get {return _BillingPostalCode;}
			set {_BillingPostalCode = value;}
		}

		public virtual string BillingAddressRemarks
		{
			get {return _BillingAddressRemarks;}
			set {_BillingAddressRemarks = value;}
		}
		
		/// <summary>
		/// Protected, so only subclasses can read or set the billing address type; the shipping
		/// type below works the same way.
		/// </summary>
		protected virtual int? BillingAddressType
		{
			get {return _BillingAddressType;}
			set {_BillingAddressType = value;}
		}

		public virtual string ShippingAddress1
		{
			get {return _ShippingAddress1;}
			set {_ShippingAddress1 = value;}
		}
		
		public virtual string ShippingAddress2
		{
			get {return _ShippingAddress2;}
			set {_ShippingAddress2 = value;}
		}
		
		public virtual string ShippingCity
		{
			get {return _ShippingCity;}
			set {_ShippingCity = value;}
		}
		
		public virtual string ShippingState
		{
			get {return _ShippingState;}
			set {_ShippingState = value;}
		}
		
		public virtual string ShippingCountry
		{
			get {return _ShippingCountry;}
			set {_ShippingCountry = value;}
		}
		
		public virtual string ShippingPostalCode
		{
			get {return _ShippingPostalCode;}
			set {_ShippingPostalCode = value;}
		}

		public virtual string ShippingAddressRemarks
		{
			get {return _ShippingAddressRemarks;}
			set {_ShippingAddressRemarks = value;}
		}
		
		protected virtual int? ShippingAddressType
		{
			get {return _ShippingAddressType;}
			set {_ShippingAddressType = value;}
		}
		
		public virtual string PaymentTerms
		{
			get {return _PaymentTerms;}
			set {_PaymentTerms = value;}
		}
		
		public virtual string PaymentMethod
		{
			get {return _PaymentMethod;}
			set {_PaymentMethod = value;}
		}

		/// <summary>
		/// Protected raw total; callers outside the class reach it only through NnCuHTotal and
		/// StrCuHTotal.
		/// </summary>
		protected virtual decimal? CuHTotal
		{
			get {return _CuHTotal;}
			set {_CuHTotal = value;}
		}

		/// <summary>
		/// Goes through the virtual CuHTotal, so an override of that property changes this result;
		/// for example, null gives 0 and 12.50 gives 12.50.
		/// </summary>
		public decimal NnCuHTotal
		{
			get {return CuHTotal == null? 0: (decimal)CuHTotal;}
		}

		public virtual string StrCuHTotal
		{
			// Reads the field directly rather than the virtual property, so overriding CuHTotal
			// does not change this string.
			get {return StringUtil.GetCurrencyFigureAndRound(_CuHTotal);}
		}

		protected virtual decimal? CuFTotal
		{
			get {return _CuFTotal;}
			set {_CuFTotal = value;}
		}

		/// <summary>
		/// Null-to-zero view of the foreign total, read through the virtual CuFTotal like
		/// NnCuHTotal.
		/// </summary>
		public decimal NnCuFTotal
		{
			get {return CuFTotal == null? 0: (decimal)CuFTotal;}
		}

		public virtual string StrCuFTotal
		{
			// Sends both the currency id from GetDefaultForeignCurrencyId and the raw field; with
			// CurrencyId 3 and no override, StringUtil receives 3 together with _CuFTotal.
			get {return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTotal);}
		}
		
		public virtual int CurrencyId
		{
			get {return _CurrencyId;}
			set {_CurrencyId = value;}
		}

		public virtual decimal ExchangeRate
		{
			get {return _ExchangeRate;}
			set {_ExchangeRate = value;}
		}
		
		protected virtual SmartDate? RequestShipDate
		{
			get {return _RequestShipDate;}
			set {_RequestShipDate = value;}
		}
		
		public virtual string StrRequestShipDate
		{
			// Receives the nullable field as it stands, so an object that was never fetched passes
			// null to the formatter.
			get {return StringUtil.GetFormattedDate(_RequestShipDate);}
		}

		public virtual string SoCustom1
		{
			get {return _SoCustom1;}
			set {_SoCustom1 = value;}
		}
		
		public virtual string SoCustom2
		{
			get {return _SoCustom2;}
			set {_SoCustom2 = value;}
		}
		
		public virtual string SoCustom3
		{
			get {return _SoCustom3;}
			set {_SoCustom3 = value;}
		}

		#endregion

		#endregion

		#endregion

		#endregion
		
		#region IRenrenexBusinessBase Members
		
		/// <summary>
		/// Retrieve a list of Broken Rules
		/// </summary>
		/// <example>
		/// Below shows how you can display all
		/// Broken Rules collected during the save process:
		/// <code>
        ///  MyObj.Save();
        ///  if ( ... record saved successfully)
        ///  {
        ///    RenrenexMessageBox.Show("Save Successfully")
        ///  }
        ///  else
        ///  {
        ///    List{BrokenRule} fullBrokenRulesCollection = obj.GetFullBrokenRules();
        ///    MessageBox.Show(fullBrokenRulesCollection.Count.ToString());
        ///  }
		/// </code>
		/// </example>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// Copies the entries into a new list, so a caller who adds or removes items does not
			// change the object's own BrokenRulesCollection.
			List<BrokenRule> brokenRulesCollection = new List<BrokenRule>();
			foreach (BrokenRule aBrokenRule in BrokenRulesCollection)
			{
				brokenRulesCollection.Add(aBrokenRule);
			}
			return brokenRulesCollection;
		}
		
		#endregion
		
		#region Business Rules

		/// <summary>
		/// Implements default validation rules. Note that you can add additional validation rules in DoAddCustomBusinessRules after calling base.AddBusinessRules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Checks ExchangeRate against the precision arguments 20 and 10 passed to
			// DecimalPrecisionArgs.
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate", 20, 10));
						
			// Runs after the built-in rule, so custom rules are registered after the ExchangeRate
			// precision check.
			DoAddCustomBusinessRules();
		}
		
		/// <summary>
		/// Subclass could override this to add custom validation rules.
		/// </summary>
		/// <example>
		/// Adding two rules:
		/// <code>
		/// ValidationRules.AddRule(MyCommonValidationRules.ValidateNameFieldDependingOnAnotherBooleanField, 
		/// 			new CommonValidationRules.NameFieldAreaDependingOnAnotherBooleanFieldArgs("Name", "AnotherBoolField"));
		///
		/// ValidationRules.AddRule(CommonValidationRules.StringRequired, "SampleEnumField");
		/// </code>
		/// </example>
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		#endregion

		#region Authorization Rules

		/// <summary>
		/// Calls ThrowNewApplicationFlowException with a message; the return statement is reached
		/// only if that call returns.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
		
			return true;
		}

		
		/// <summary>
		/// Override AddAuthorizationRules to attach methods that determine user permissions.
		/// Examples:
		/// <code>
        /// AuthorizationRules.AllowWrite("MyProperty", "MyFormID");
        /// AuthorizationRules.DenyWrite("MyProperty", new string[] { "RoleAdministrator", "Owner" });
        /// AuthorizationRules.AllowRead("MyProperty", "RoleAdministrator", "RoleManager", "Administrator");
		/// </code>
		/// </summary>
		protected override void AddAuthorizationRules()
		{
        }

        /// <summary>
        /// This method and the three below grant every operation by returning true; a subclass
        /// overrides them to restrict access.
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
		#region AppValues

		
		#endregion

		#region Enum Names

		#endregion

		#region Cloning
		
		#region Methods
		
		#region Inherited
		
		#region Int32
		
		/// <summary>
		/// Override GetIdValue to return the ID property's value of the current business object
		/// </summary>
		protected override object GetIdValue()
		{
			// Returns the negative temporary id from SetNewId as the object's identity.
			return _myId;
		}

		#endregion
		#endregion
		
		
		#region inFlowTools.Common.CloneHelper
		
		/// <summary>
		/// Populates all member variables by copying the values of all member variables of the source object.
		/// </summary>
		/// <remarks>
		/// The cloned object will be flagged as a DIRTY object. If you want to save the cloned object to database, call Save()
		/// </remarks>
		/// <param name="source"></param>
		public void CloneFrom(ReportSalesOrderOperation source)
		{
			// Reads protected fields of the source directly, bypassing its virtual properties, so
			// overrides on the source do not affect what is copied.
			_OrderNumber = source._OrderNumber;
			_PONumber = source._PONumber;

			_OrderStatus = source._OrderStatus;
			
			_OrderDate = source._OrderDate;
			
			_Location = source._Location;
			_CustomerName = source._CustomerName;
			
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
			
			_CuHTotal = source._CuHTotal;
			_CuFTotal = source._CuFTotal;
			
			_CurrencyId = source._CurrencyId;
			_ExchangeRate = source._ExchangeRate;
			
			_RequestShipDate = source._RequestShipDate;
			
			_SoCustom1 = source._SoCustom1;
			_SoCustom2 = source._SoCustom2;
			_SoCustom3 = source._SoCustom3;
			
			// Marks the copy as changed, so it counts as dirty whatever the state of the source.
			MarkDirty();
		}
		
		#endregion
			
		/// <summary>
		/// Hands out decreasing negative ids from the shared _lastId; the first call returns -1 and
		/// leaves -2, the next returns -2, and so on.
		/// </summary>
		private int SetNewId()
		{
			// If you need any code to generate a unique ID during business object creation, you can put it
			// in this method.
			int result;
			// All instances share _lastLockObject, so concurrent constructors read and decrement
			// _lastId one at a time.
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;
				// Once the value handed out reaches int.MinValue, the counter is set back to -1
				// instead of decrementing further.
				if (result == int.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				// The id is stored inside the lock, and the local result is read back from the
				// field before the lock is released.
				_myId = result;
				result = _myId;
			}
			return result;
		}
			
		#endregion

		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Protected, so instances come only through derived types. The id is taken first, then the
		/// object is marked as a child and given static defaults, and rules are checked on those
		/// defaults.
		/// </summary>
		protected GenReportSalesOrderOperation()
		{
			// Require use of factory methods
          	SetNewId();
          	MarkAsChild();
          	
			SetStaticDefaultValues(); // for ROOT object only
			ValidationRules.CheckRules();
		}
			
		/// <summary>
		/// Fetch runs after the static defaults, so values from the reader replace them; Fetch also
		/// checks rules itself, so the rules run twice on this path.
		/// </summary>
		protected GenReportSalesOrderOperation(NullableDataReader dr)
		{
			// Require use of factory methods
			SetNewId();
			MarkAsChild();

			SetStaticDefaultValues(); // for ROOT object only

			Fetch(dr);
			
			ValidationRules.CheckRules();
		}

		/// <summary>
		///  Set default values for the object on client side only
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}
		
		#endregion
		
		#region Helper methods

		/// <summary>
		/// Return an SqlErrorParser instance (currently this library only accept PublicInstance)
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Every call returns the same shared instance, SqlErrorParser.PublicInstance.
			return SqlErrorParser.PublicInstance;
		}

		#endregion
		
		#region DataPortal
		
		/// <summary>
		/// RunLocal makes CSLA run DataPortal_Create on the calling side instead of through a
		/// remote data portal.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Defaults are applied before the rules are checked, so validation sees the defaulted
			// values.
			DoSetDefaultValues();
			
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Subclass could override this to set default values.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#region Fetch

		/// <summary>
		/// Reads each field by column name, so the result set must expose every name used here;
		/// nullable columns are read with the GetNullable methods and keep null.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_OrderNumber = dr.GetString("OrderNumber");
			_PONumber = dr.GetString("PONumber");
			
			_OrderStatus = dr.GetInt32("OrderStatus");
			
			// Wraps the reader's DateTime in a new SmartDate; RequestShipDate below is filled the
			// same way.
			_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			
			_Location = dr.GetString("Location");
			_CustomerName = dr.GetString("CustomerName");
			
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
			
			_CuHTotal = dr.GetNullableDecimal("CuHTotal");
			_CuFTotal = dr.GetNullableDecimal("CuFTotal");
			
			// CurrencyId is read as a plain int, and it also drives GetDefaultForeignCurrencyId by
			// default.
			_CurrencyId = dr.GetInt32("CurrencyId");
			_ExchangeRate = dr.GetDecimal("ExchangeRate");
			
			// Assigned as a non-null SmartDate, so after a fetch _RequestShipDate always has a
			// value.
			_RequestShipDate = new SmartDate(dr.GetDateTime("RequestShipDate"));
			
			_SoCustom1 = dr.GetString("SoCustom1");
			_SoCustom2 = dr.GetString("SoCustom2");
			_SoCustom3 = dr.GetString("SoCustom3");
			
			// Marks the object as existing and unchanged before validation runs on the fetched
			// values.
			MarkOld();
			
			ValidationRules.CheckRules();
		}
							
		#endregion

		#endregion

		#region Log4NET

		/// <summary>
		/// A single logger shared by every instance, named after the ReportSalesOrderOperation
		/// type.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportSalesOrderOperation));
		/// <summary>
		/// A static counter shared by all instances that SetNewId decrements; it starts at -1 so
		/// the first id handed out is -1.
		/// </summary>
		private static int _lastId = -1;
		/// <summary>
		/// Lock target held by SetNewId while it reads and updates _lastId.
		/// </summary>
		private static object _lastLockObject = new object();

		#endregion

	}
}

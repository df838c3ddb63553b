using System;
using System.Data;
using System.Text;
using Csla;
using System.Xml.Serialization;
using Csla.Validation;
using Csla.Data;
using log4net;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
	{
		/// <summary>
		/// Business Base of the ReportPurchasingTax class.
		/// </summary>
		[Serializable] 
		public class GenReportPurchasingTax :  RenrenexBusinessBase<ReportPurchasingTax>, IRenrenexBusinessBase
		{
			#region Static Fields

			/// <summary>
			/// The log is named after ReportPurchasingTax, not this base class, so log entries show
			/// up under the concrete type.
			/// </summary>
			[NonSerialized] protected static new readonly ILog log  = LogManager.GetLogger(typeof(ReportPurchasingTax));
			
						/// <summary>
						/// Starts at -1 so the first id handed out is -1, and every id after that
						/// is more negative.
						/// </summary>
						static private  int _lastId = -1;  
			static private  object _lastLockObject = new object();  

			#endregion

			#region Business Properties and Methods

			//declare members
			protected string _TaxingSchemeName = string.Empty;
			protected string _VendorName = string.Empty;
			protected SmartDate _OrderDate;
			protected SmartDate? _DatePaid;
			protected string _Tax1Name = string.Empty;
			protected string _Tax2Name = string.Empty;
			protected string _OrderNumber = string.Empty;
			protected string _PaymentTerms = string.Empty;
			protected string _Location = string.Empty;
			protected string _VendorOrderNumber = string.Empty;
			protected decimal? _CuHSubtotal;
			protected decimal? _CuHTax1;
			protected decimal? _CuHTax2;
			protected decimal? _CuHExtra;
			protected decimal? _CuHTotal;
			protected decimal? _CuFSubtotal;
			protected decimal? _CuFTax1;
			protected decimal? _CuFTax2;
			protected decimal? _CuFExtra;
			protected decimal? _CuFTotal;
			protected int _CurrencyId;
			protected decimal _ExchangeRate;
			protected string _PoCustom1 = string.Empty;
			protected string _PoCustom2 = string.Empty;
			protected string _PoCustom3 = string.Empty;
			protected string _VendorCustom1 = string.Empty;
			protected string _VendorCustom2 = string.Empty;
			protected string _VendorCustom3 = string.Empty;
			protected string _VendorCustom4 = string.Empty;
			protected string _VendorCustom5 = string.Empty;
			protected string _VendorCustom6 = string.Empty;
			protected string _VendorCustom7 = string.Empty;
			protected string _VendorCustom8 = string.Empty;
			protected string _VendorCustom9 = string.Empty;
			protected string _VendorCustom10 = string.Empty;
			
			/// <summary>
			/// Currency used to format every foreign-currency amount. By default it is the row's
			/// own CurrencyId, and subclasses can override it.
			/// </summary>
			protected virtual int? GetDefaultForeignCurrencyId()
			{
				return CurrencyId;
			}
			
			/// <summary>
			/// Will get, and set the TaxingSchemeName value.
			/// </summary>
			public virtual string TaxingSchemeName
			{
				get
				{
					return this._TaxingSchemeName;
				}
				set
				{
					this._TaxingSchemeName = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorName value.
			/// </summary>
			public virtual string VendorName
			{
				get
				{
					return this._VendorName;
				}
				set
				{
					this._VendorName = value;
				}
			}
			/// <summary>
			/// Will get, and set the OrderDate value.
			/// </summary>
			public virtual SmartDate OrderDate
			{
				get
				{
					return this._OrderDate;
				}
				set
				{
					this._OrderDate = value;
				}
			}
			/// <summary>
			/// Gets the formatted string of OrderDate.
			/// </summary>
			public virtual string StrOrderDate
			{
				get
				{
					return StringUtil.GetFormattedDate(_OrderDate);
				}
			}
			/// <summary>
			/// Will get, and set the DatePaid value.
			/// </summary>
			protected virtual SmartDate? DatePaid
			{
				// Kept protected. Readers outside the class see only StrDatePaid, which may be
				// built from an empty date.
				get
				{
					return this._DatePaid;
				}
				set
				{
					this._DatePaid = value;
				}
			}
			/// <summary>
			/// Gets the formatted string of DatePaid.
			/// </summary>
			public virtual string StrDatePaid
			{
				get
				{
					// The nullable field goes straight to the formatter. An unpaid order gives
					// whatever the formatter returns for a missing date.
					return StringUtil.GetFormattedDate(_DatePaid);
				}
			}
			/// <summary>
			/// Will get, and set the Tax1Name value.
			/// </summary>
			public virtual string Tax1Name
			{
				get
				{
					return this._Tax1Name;
				}
				set
				{
					this._Tax1Name = value;
				}
			}
			/// <summary>
			/// Will get, and set the Tax2Name value.
			/// </summary>
			public virtual string Tax2Name
			{
				get
				{
					return this._Tax2Name;
				}
				set
				{
					this._Tax2Name = value;
				}
			}
			/// <summary>
			/// Will get, and set the OrderNumber value.
			/// </summary>
			public virtual string OrderNumber
			{
				get
				{
					return this._OrderNumber;
				}
				set
				{
					this._OrderNumber = value;
				}
			}
			/// <summary>
			/// Will get, and set the PaymentTerms value.
			/// </summary>
			public virtual string PaymentTerms
			{
				get
				{
					return this._PaymentTerms;
				}
				set
				{
					this._PaymentTerms = value;
				}
			}
			/// <summary>
			/// Will get, and set the Location value.
			/// </summary>
			public virtual string Location
			{
				get
				{
					return this._Location;
				}
				set
				{
					this._Location = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorOrderNumber value.
			/// </summary>
			public virtual string VendorOrderNumber
			{
				get
				{
					return this._VendorOrderNumber;
				}
				set
				{
					this._VendorOrderNumber = value;
				}
			}
			/// <summary>
			/// Will get, and set the CuHSubtotal value.
			/// </summary>
			protected virtual decimal? CuHSubtotal
			{
				get
				{
					return this._CuHSubtotal;
				}
				set
				{
					this._CuHSubtotal = value;
				}
			}
			/// <summary>
			/// Null value in CuHSubtotal will return 0.
			/// </summary>
			public decimal NnCuHSubtotal
			{
				get
				{
					// A null is reported as 0, so a missing amount and a real zero look the same
					// here. Use CuHSubtotal to tell them apart.
					return CuHSubtotal ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuHSubtotal.
			/// </summary>
			public virtual string StrCuHSubtotal
			{
				get
				{
					return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal);
				}
			}
			/// <summary>
			/// Will get, and set the CuHTax1 value.
			/// </summary>
			protected virtual decimal? CuHTax1
			{
				get
				{
					return this._CuHTax1;
				}
				set
				{
					this._CuHTax1 = value;
				}
			}
			/// <summary>
			/// Null value in CuHTax1 will return 0.
			/// </summary>
			public decimal NnCuHTax1
			{
				get
				{
					return CuHTax1 ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuHTax1.
			/// </summary>
			public virtual string StrCuHTax1
			{
				get
				{
					return StringUtil.GetCurrencyFigureAndRound(_CuHTax1);
				}
			}
			/// <summary>
			/// Will get, and set the CuHTax2 value.
			/// </summary>
			protected virtual decimal? CuHTax2
			{
				get
				{
					return this._CuHTax2;
				}
				set
				{
					this._CuHTax2 = value;
				}
			}
			/// <summary>
			/// Null value in CuHTax2 will return 0.
			/// </summary>
			public decimal NnCuHTax2
			{
				get
				{
					return CuHTax2 ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuHTax2.
			/// </summary>
			public virtual string StrCuHTax2
			{
				get
				{
					return StringUtil.GetCurrencyFigureAndRound(_CuHTax2);
				}
			}
			/// <summary>
			/// Will get, and set the CuHExtra value.
			/// </summary>
			protected virtual decimal? CuHExtra
			{
				get
				{
					return this._CuHExtra;
				}
				set
				{
					this._CuHExtra = value;
				}
			}
			/// <summary>
			/// Null value in CuHExtra will return 0.
			/// </summary>
			public decimal NnCuHExtra
			{
				get
				{
					return CuHExtra ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuHExtra.
			/// </summary>
			public virtual string StrCuHExtra
			{
				get
				{
					return StringUtil.GetCurrencyFigureAndRound(_CuHExtra);
				}
			}
			/// <summary>
			/// Will get, and set the CuHTotal value.
			/// </summary>
			protected virtual decimal? CuHTotal
			{
				get
				{
					return this._CuHTotal;
				}
				set
				{
					this._CuHTotal = value;
				}
			}
			/// <summary>
			/// Null value in CuHTotal will return 0.
			/// </summary>
			public decimal NnCuHTotal
			{
				get
				{
					return CuHTotal ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuHTotal.
			/// </summary>
			public virtual string StrCuHTotal
			{
				get
				{
					return StringUtil.GetCurrencyFigureAndRound(_CuHTotal);
				}
			}
			/// <summary>
			/// Will get, and set the CuFSubtotal value.
			/// </summary>
			protected virtual decimal? CuFSubtotal
			{
				get
				{
					return this._CuFSubtotal;
				}
				set
				{
					this._CuFSubtotal = value;
				}
			}
			/// <summary>
			/// Null value in CuFSubtotal will return 0.
			/// </summary>
			public decimal NnCuFSubtotal
			{
				get
				{
					return CuFSubtotal ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuFSubtotal.
			/// </summary>
			public virtual string StrCuFSubtotal
			{
				get
				{
					// Foreign amounts are formatted with the row's currency, unlike the home
					// amounts, which use GetCurrencyFigureAndRound with no currency.
					return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFSubtotal);
				}
			}
			/// <summary>
			/// Will get, and set the CuFTax1 value.
			/// </summary>
			protected virtual decimal? CuFTax1
			{
				get
				{
					return this._CuFTax1;
				}
				set
				{
					this._CuFTax1 = value;
				}
			}
			/// <summary>
			/// Null value in CuFTax1 will return 0.
			/// </summary>
			public decimal NnCuFTax1
			{
				get
				{
					return CuFTax1 ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuFTax1.
			/// </summary>
			public virtual string StrCuFTax1
			{
				get
				{
					return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTax1);
				}
			}
			/// <summary>
			/// Will get, and set the CuFTax2 value.
			/// </summary>
			protected virtual decimal? CuFTax2
			{
				get
				{
					return this._CuFTax2;
				}
				set
				{
					this._CuFTax2 = value;
				}
			}
			/// <summary>
			/// Null value in CuFTax2 will return 0.
			/// </summary>
			public decimal NnCuFTax2
			{
				get
				{
					return CuFTax2 ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuFTax2.
			/// </summary>
			public virtual string StrCuFTax2
			{
				get
				{
					return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTax2);
				}
			}
			/// <summary>
			/// Will get, and set the CuFExtra value.
			/// </summary>
			protected virtual decimal? CuFExtra
			{
				get
				{
					return this._CuFExtra;
				}
				set
				{
					this._CuFExtra = value;
				}
			}
			/// <summary>
			/// Null value in CuFExtra will return 0.
			/// </summary>
			public decimal NnCuFExtra
			{
				get
				{
					return CuFExtra ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuFExtra.
			/// </summary>
			public virtual string StrCuFExtra
			{
				get
				{
					return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFExtra);
				}
			}
			/// <summary>
			/// Will get, and set the CuFTotal value.
			/// </summary>
			protected virtual decimal? CuFTotal
			{
				get
				{
					return this._CuFTotal;
				}
				set
				{
					this._CuFTotal = value;
				}
			}
			/// <summary>
			/// Null value in CuFTotal will return 0.
			/// </summary>
			public decimal NnCuFTotal
			{
				get
				{
					return CuFTotal ?? 0;
				}
			}
			/// <summary>
			/// Gets the formatted string of CuFTotal.
			/// </summary>
			public virtual string StrCuFTotal
			{
				get
				{
					return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTotal);
				}
			}
			/// <summary>
			/// Will get, and set the CurrencyId value.
			/// </summary>
			public virtual int CurrencyId
			{
				get
				{
					return this._CurrencyId;
				}
				set
				{
					this._CurrencyId = value;
				}
			}
			/// <summary>
			/// Will get, and set the ExchangeRate value.
			/// </summary>
			public virtual decimal ExchangeRate
			{
				get
				{
					return this._ExchangeRate;
				}
				set
				{
					this._ExchangeRate = value;
				}
			}
			/// <summary>
			/// Will get, and set the PoCustom1 value.
			/// </summary>
			public virtual string PoCustom1
			{
				get
				{
					return this._PoCustom1;
				}
				set
				{
					this._PoCustom1 = value;
				}
			}
			/// <summary>
			/// Will get, and set the PoCustom2 value.
			/// </summary>
			public virtual string PoCustom2
			{
				get
				{
					return this._PoCustom2;
				}
				set
				{
					this._PoCustom2 = value;
				}
			}
			/// <summary>
			/// Will get, and set the PoCustom3 value.
			/// </summary>
			public virtual string PoCustom3
			{
				get
				{
					return this._PoCustom3;
				}
				set
				{
					this._PoCustom3 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom1 value.
			/// </summary>
			public virtual string VendorCustom1
			{
				get
				{
					return this._VendorCustom1;
				}
				set
				{
					this._VendorCustom1 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom2 value.
			/// </summary>
			public virtual string VendorCustom2
			{
				get
				{
					return this._VendorCustom2;
				}
				set
				{
					this._VendorCustom2 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom3 value.
			/// </summary>
			public virtual string VendorCustom3
			{
				get
				{
					return this._VendorCustom3;
				}
				set
				{
					this._VendorCustom3 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom4 value.
			/// </summary>
			public virtual string VendorCustom4
			{
				get
				{
					return this._VendorCustom4;
				}
				set
				{
					this._VendorCustom4 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom5 value.
			/// </summary>
			public virtual string VendorCustom5
			{
				get
				{
					return this._VendorCustom5;
				}
				set
				{
					this._VendorCustom5 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom6 value.
			/// </summary>
			public virtual string VendorCustom6
			{
				get
				{
					return this._VendorCustom6;
				}
				set
				{
					this._VendorCustom6 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom7 value.
			/// </summary>
			public virtual string VendorCustom7
			{
				get
				{
					return this._VendorCustom7;
				}
				set
				{
					this._VendorCustom7 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom8 value.
			/// </summary>
			public virtual string VendorCustom8
			{
				get
				{
					return this._VendorCustom8;
				}
				set
				{
					this._VendorCustom8 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom9 value.
			/// </summary>
			public virtual string VendorCustom9
			{
				get
				{
					return this._VendorCustom9;
				}
				set
				{
					this._VendorCustom9 = value;
				}
			}
			/// <summary>
			/// Will get, and set the VendorCustom10 value.
			/// </summary>
			public virtual string VendorCustom10
			{
				get
				{
					return this._VendorCustom10;
				}
				set
				{
					this._VendorCustom10 = value;
				}
			}
			
			public virtual List<BrokenRule> GetFullBrokenRules()
			{
				List<BrokenRule> rules = new List<BrokenRule>();
			
				// Copies the broken rules into a new list, so the caller can change the list
				// without touching BrokenRulesCollection. The list is empty when no rule is
				// broken.
				foreach (BrokenRule rule in BrokenRulesCollection)
				{
					rules.Add(rule);
				}
			
				return rules;
			}
			
			protected override void AddBusinessRules()
			{
				// ExchangeRate is checked for decimal precision with the arguments 20 and 10. This
				// runs on every CheckRules call, including the ones after construction and after
				// Fetch.
				ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs ("ExchangeRate", 20, 10));
				// Runs after the built-in rule is added. Subclasses put their extra rules in
				// DoAddCustomBusinessRules.
				DoAddCustomBusinessRules();
			}
			
			protected virtual void DoAddCustomBusinessRules ()
			{
				
			}
			
		public bool NoNeedForSaving()
		{
			// This always throws on this type, so the return below is never reached. Call it only
			// on a root object.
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
		
		/// <summary>
		/// Identity comes from the negative id handed out at construction, not from any database
		/// column. Two rows loaded from the same data still count as different objects.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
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
			/// Clones any ReportPurchasingTaxs into this one.
			/// </summary>
			public void CloneFrom(ReportPurchasingTax source)
			{
				// Strings and SmartDate values are assigned directly from source, with no
				// conversion or check.
				this._TaxingSchemeName =  source._TaxingSchemeName;
				this._VendorName =  source._VendorName;
				this._OrderDate =  source._OrderDate;
				this._DatePaid =  source._DatePaid;
				this._Tax1Name =  source._Tax1Name;
				this._Tax2Name =  source._Tax2Name;
				this._OrderNumber =  source._OrderNumber;
				this._PaymentTerms =  source._PaymentTerms;
				this._Location =  source._Location;
				this._VendorOrderNumber =  source._VendorOrderNumber;
				this._CuHSubtotal =  source._CuHSubtotal;
				this._CuHTax1 =  source._CuHTax1;
				this._CuHTax2 =  source._CuHTax2;
				this._CuHExtra =  source._CuHExtra;
				this._CuHTotal =  source._CuHTotal;
				this._CuFSubtotal =  source._CuFSubtotal;
				this._CuFTax1 =  source._CuFTax1;
				this._CuFTax2 =  source._CuFTax2;
				this._CuFExtra =  source._CuFExtra;
				this._CuFTotal =  source._CuFTotal;
				this._CurrencyId =  source._CurrencyId;
				this._ExchangeRate =  source._ExchangeRate;
				this._PoCustom1 =  source._PoCustom1;
				this._PoCustom2 =  source._PoCustom2;
				this._PoCustom3 =  source._PoCustom3;
				this._VendorCustom1 =  source._VendorCustom1;
				this._VendorCustom2 =  source._VendorCustom2;
				this._VendorCustom3 =  source._VendorCustom3;
				this._VendorCustom4 =  source._VendorCustom4;
				this._VendorCustom5 =  source._VendorCustom5;
				this._VendorCustom6 =  source._VendorCustom6;
				this._VendorCustom7 =  source._VendorCustom7;
				this._VendorCustom8 =  source._VendorCustom8;
				this._VendorCustom9 =  source._VendorCustom9;
				this._VendorCustom10 =  source._VendorCustom10;
				// The copied values are not saved yet, so the row is flagged as dirty even if
				// source held the same data.
				this.MarkDirty();
			}
			
		#endregion

			#region Constructors
			
			/// <summary>
			/// Set once by SetNewId when the object is built. GetIdValue returns it as this
			/// object's identity.
			/// </summary>
			private int _myId;

			private int SetNewId()
			{
				int retVal;
				// The counter is static and shared by every instance, so the read-and-decrement
				// has to run under the lock. Otherwise two rows built at the same time could get
				// the same id.
				using (TimedLock.Lock(_lastLockObject))
				{
					// Hands out a new negative id and steps the shared counter down, so ids run
					// -1, -2, -3 and so on. Negative values keep these in-memory ids apart from
					// any zero or positive key. When the counter reaches Int32.MinValue, it wraps
					// back to -1 rather than overflowing to a positive number, so after the wrap,
					// ids can repeat.
					int _thisId = _lastId--;
					if (_thisId == Int32.MinValue)
					{
					    _thisId = -1;
					    _lastId = -1;
					}
					_myId = _thisId;
					retVal = _myId;
				}
			
				return retVal;
			}


		/// <summary>
		/// Initialize a new instance of the ReportPurchasingTax class.
		/// </summary>
		protected GenReportPurchasingTax()
		{
			// The id is assigned before anything else, so it is already in place if later steps
			// use GetIdValue.
			SetNewId();
			// do not change tie to supertype 
			MarkAsChild();
			// Static defaults are applied before the rules are checked, so the first check sees
			// those defaults and not the bare field values.
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}
		#region Construction Steroids

		
		/// <summary>
		/// Used when instantiating this instance from Fetch in Subclasses.
		/// </summary>
		protected GenReportPurchasingTax(NullableDataReader dr) 
			{
			// Same order as the parameterless constructor, with Fetch between the defaults and the
			// rule check. Values read from the reader therefore overwrite any static defaults.
			SetNewId();
			// do not change tie to supertype 
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch marks the object old and runs the rules itself. The CheckRules call after it
			// repeats that check on the same values.
			Fetch(dr);
			ValidationRules.CheckRules();
		}
		
		protected virtual void SetStaticDefaultValues()
		{
		}

		#endregion

		#endregion

		#region Protected DataAccess

		/// <summary>
		/// Return whether Sql errors can be handle in this class, or be passed up.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Uses the shared parser instance for SQL errors unless a subclass overrides this.
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Called when the object is Created, Think of this call as a Constructor.
		/// Please Override and Implement your own default values for your own business logic.
		/// </summary>
		[Csla.RunLocalAttribute()]
		
		protected override void DataPortal_Create()
		{
			// Defaults are set before the rule check, so the check sees the new object with those
			// values.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}
		
		public virtual void DoSetDefaultValues()
		{

		}
        /// <summary>
        /// Loads the values of this instance from the reader.
        /// You should not touch the MarkOld and CheckRules calls.
        /// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_TaxingSchemeName = dr.GetString("TaxingSchemeName");
			_VendorName = dr.GetString("VendorName");
			// OrderDate is read with its empty flag off and DatePaid with it on. So only DatePaid
			// is treated as possibly empty, which matches its nullable field.
			_OrderDate = dr.GetSmartDate("OrderDate", false);
			_DatePaid = dr.GetSmartDate("DatePaid", true);
			_Tax1Name = dr.GetString("Tax1Name");
			_Tax2Name = dr.GetString("Tax2Name");
			_OrderNumber = dr.GetString("OrderNumber");
			_PaymentTerms = dr.GetString("PaymentTerms");
			_Location = dr.GetString("Location");
			_VendorOrderNumber = dr.GetString("VendorOrderNumber");
			// The amount columns are read as nullable. A null stays null here, the Nn properties
			// show it as 0, and the Str properties pass the null on to the formatter.
			_CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
			_CuHTax1 = dr.GetNullableDecimal("CuHTax1");
			_CuHTax2 = dr.GetNullableDecimal("CuHTax2");
			_CuHExtra = dr.GetNullableDecimal("CuHExtra");
			_CuHTotal = dr.GetNullableDecimal("CuHTotal");
			_CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
			_CuFTax1 = dr.GetNullableDecimal("CuFTax1");
			_CuFTax2 = dr.GetNullableDecimal("CuFTax2");
			_CuFExtra = dr.GetNullableDecimal("CuFExtra");
			_CuFTotal = dr.GetNullableDecimal("CuFTotal");
			// CurrencyId and ExchangeRate are read as non-nullable, unlike the amount columns.
			// These two columns are expected to hold a value on every row.
			_CurrencyId = dr.GetInt32("CurrencyId");
			_ExchangeRate = dr.GetDecimal("ExchangeRate");
			_PoCustom1 = dr.GetString("PoCustom1");
			_PoCustom2 = dr.GetString("PoCustom2");
			_PoCustom3 = dr.GetString("PoCustom3");
			_VendorCustom1 = dr.GetString("VendorCustom1");
			_VendorCustom2 = dr.GetString("VendorCustom2");
			_VendorCustom3 = dr.GetString("VendorCustom3");
			_VendorCustom4 = dr.GetString("VendorCustom4");
			_VendorCustom5 = dr.GetString("VendorCustom5");
			_VendorCustom6 = dr.GetString("VendorCustom6");
			_VendorCustom7 = dr.GetString("VendorCustom7");
			_VendorCustom8 = dr.GetString("VendorCustom8");
			_VendorCustom9 = dr.GetString("VendorCustom9");
			_VendorCustom10 = dr.GetString("VendorCustom10");

			// MarkOld flags the row as loaded from the data store, not new. It is called after
			// every field is assigned and before the rules are checked.
			MarkOld();
			ValidationRules.CheckRules();
		}
		

		#endregion
	}
	}

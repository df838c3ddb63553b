/*
 * Holds one row of a product-by-customer sales report as a CSLA child business object whose fields
 * are filled column by column from a NullableDataReader in Fetch. Each nullable number or date is
 * reached three ways: a protected raw property, an "Nn" property that turns null into zero, and a
 * "Str" property that formats the raw field through StringUtil. Both constructors take a new
 * negative id from a static counter shared by every instance, mark the object as a child, apply
 * static defaults and run validation; the reader constructor also fetches the row first. CloneFrom
 * copies every data field from another row, and the four Can...Object checks return true.
 */
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla;
using Csla.Data;
using Csla.Validation;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenReportProductCustomerReport : RenrenexBusinessBase<ReportProductCustomerReport>, IRenrenexBusinessBase, IObjectWithCategory
	{
		/// <summary>
		/// One logger shared by every instance, keyed by the ReportProductCustomerReport type;
		/// "new" hides any log member inherited from the base class.
		/// </summary>
		[NonSerialized]
		protected static readonly new ILog log = LogManager.GetLogger(typeof(ReportProductCustomerReport));

		#region System Fields

		#endregion

		#region Fields

		#region OC Like Fields
		/// <summary>
		/// CategoryId is the only non-nullable number here, so a null CategoryId column can't be
		/// held as null; the other fields are nullable and keep a database null as null.
		/// </summary>
		protected int _CategoryId;
		protected decimal? _SalesQuantity;
		protected decimal? _CuFSubtotal;
		protected decimal? _CuHSubtotal;
		protected decimal? _CuHSalesCost;
		protected decimal? _CuHProfit;
		protected int? _CurrencyId;
		protected decimal? _ExchangeRate;
		protected SmartDate? _OrderDate;
		protected int? _OrderStatus;
		protected SmartDate? _InvoicedDate;
		protected SmartDate? _RequestShipDate;
		#endregion
		#endregion

		#region Business Properties and Methods
		/// <summary>
		/// StrCuFSubtotal calls this to choose the currency used to format the foreign subtotal; by
		/// default it is the row's own CurrencyId, and a subclass can override it to pick another.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return CurrencyId;
		}
		public virtual string ItemName
		{
			get
			{
				return _ItemName;
			}
			set
			{
				_ItemName = value;
			}
		}
		public virtual string ItemDescription
		{
			get
			{
				return _ItemDescription;
			}
			set
			{
				_ItemDescription = value;
			}
		}
		public virtual string Uom
		{
			get
			{
				return _Uom;
			}
			set
			{
				_Uom = value;
			}
		}
		public virtual int CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				_CategoryId = value;
			}
		}
		public string CategoryName
		{
			get
			{
				// The name is looked up in the category cache each time the property is read and
				// is not stored on the row.
				return CategoryCacheListManager.Instance.GetCategoryName(CategoryId);
			}
		}
		public int CategoryOrder
		{
			get
			{
				// A CategoryId missing from the mapping gives ordinal 0.
				return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId, 0);
			}
		}
		public string StrCategoryOrder
		{
			get
			{
				// "D8" pads to eight digits, e.g. ordinal 42 becomes "00000042", so for
				// non-negative ordinals text sorting matches numeric sorting.
				return CategoryOrder.ToString("D8");
			}
		}

		protected virtual decimal? SalesQuantity
		{
			get
			{
				return _SalesQuantity;
			}
			set
			{
				_SalesQuantity = value;
			}
		}
		public decimal NnSalesQuantity
		{
			get
			{
				// A null quantity reads as 0, so totals over many rows can add these values
				// without null checks.
				return SalesQuantity ?? 0;
			}
		}

		public virtual string StrSalesQuantity
		{
			get
			{
				// The raw nullable field is passed, not NnSalesQuantity, so a null quantity
				// reaches the formatter as null rather than 0; Uom goes with it to the formatter.
				return StringUtil.GetUomQuantity(Uom, _SalesQuantity);
			}
		}

		protected virtual decimal? CuFSubtotal
		{
			get
			{
				return _CuFSubtotal;
			}
			set
			{
				_CuFSubtotal = value;
			}
		}
		public decimal NnCuFSubtotal
		{
			get
			{
				return CuFSubtotal ?? 0;
			}
		}

		public virtual string StrCuFSubtotal
		{
			get
			{
				// Only the foreign subtotal is formatted with a currency id; the home-currency
				// figures below use GetCurrencyFigureAndRound with no currency id.
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFSubtotal);
			}
		}

		protected virtual decimal? CuHSubtotal
		{
			get
			{
				return _CuHSubtotal;
			}
			set
			{
				_CuHSubtotal = value;
			}
		}
		public decimal NnCuHSubtotal
		{
			get
			{
				return CuHSubtotal ?? 0;
			}
		}

		public virtual string StrCuHSubtotal
		{
			get
			{
				// The raw field is passed, so the formatter gets null, not 0, when the column was
				// null.
				return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal);
			}
		}

		protected virtual decimal? CuHSalesCost
		{
			get
			{
				return _CuHSalesCost;
			}
			set
			{
				_CuHSalesCost = value;
			}
		}
		public decimal NnCuHSalesCost
		{
			get
			{
				return CuHSalesCost ?? 0;
			}
		}

		public virtual string StrCuHSalesCost
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHSalesCost);
			}
		}

		protected virtual decimal? CuHProfit
		{
			get
			{
				return _CuHProfit;
			}
			set
			{
				_CuHProfit = value;
			}
		}
		public decimal NnCuHProfit
		{
			get
			{
				return CuHProfit ?? 0;
			}
		}

		public virtual string StrCuHProfit
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHProfit);
			}
		}

		protected virtual int? CurrencyId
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

		protected virtual decimal? ExchangeRate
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
		public decimal NnExchangeRate
		{
			get
			{
				// A null exchange rate reads as 0, so code that divides by this value has to
				// handle zero.
				return ExchangeRate ?? 0;
			}
		}

		protected virtual SmartDate? OrderDate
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
				// Formats the nullable SmartDate field; the three Str...Date properties share this
				// pattern.
				return StringUtil.GetFormattedDate(_OrderDate);
			}
		}

		/// <summary>
		/// Has no Nn or Str accessor; it is set only by Fetch and CloneFrom or by subclasses.
		/// </summary>
		protected virtual int? OrderStatus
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

		protected virtual SmartDate? RequestShipDate
		{
			get
			{
				return _RequestShipDate;
			}
			set
			{
				_RequestShipDate = value;
			}
		}

		public virtual string StrRequestShipDate
		{
			get
			{
				return StringUtil.GetFormattedDate(_RequestShipDate);
			}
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
		public virtual string ProductCustom1
		{
			get
			{
				return _ProductCustom1;
			}
			set
			{
				_ProductCustom1 = value;
			}
		}
		public virtual string ProductCustom2
		{
			get
			{
				return _ProductCustom2;
			}
			set
			{
				_ProductCustom2 = value;
			}
		}
		public virtual string ProductCustom3
		{
			get
			{
				return _ProductCustom3;
			}
			set
			{
				_ProductCustom3 = value;
			}
		}
		public virtual string ProductCustom4
		{
			get
			{
				return _ProductCustom4;
			}
			set
			{
				_ProductCustom4 = value;
			}
		}
		public virtual string ProductCustom5
		{
			get
			{
				return _ProductCustom5;
			}
			set
			{
				_ProductCustom5 = value;
			}
		}
		public virtual string ProductCustom6
		{
			get
			{
				return _ProductCustom6;
			}
			set
			{
				_ProductCustom6 = value;
			}
		}
		public virtual string ProductCustom7
		{
			get
			{
				return _ProductCustom7;
			}
			set
			{
				_ProductCustom7 = value;
			}
		}
		public virtual string ProductCustom8
		{
			get
			{
				return _ProductCustom8;
			}
			set
			{
				_ProductCustom8 = value;
			}
		}
		public virtual string ProductCustom9
		{
			get
			{
				return _ProductCustom9;
			}
			set
			{
				_ProductCustom9 = value;
			}
		}
		public virtual string ProductCustom10
		{
			get
			{
				return _ProductCustom10;
			}
			set
			{
				_ProductCustom10 = value;
			}
		}
		public virtual string CustomerCustom1
		{
			get
			{
				return _CustomerCustom1;
			}
			set
			{
				_CustomerCustom1 = value;
			}
		}
		public virtual string CustomerCustom2
		{
			get
			{
				return _CustomerCustom2;
			}
			set
			{
				_CustomerCustom2 = value;
			}
		}
		public virtual string CustomerCustom3
		{
			get
			{
				return _CustomerCustom3;
			}
			set
			{
				_CustomerCustom3 = value;
			}
		}
		public virtual string CustomerCustom4
		{
			get
			{
				return _CustomerCustom4;
			}
			set
			{
				_CustomerCustom4 = value;
			}
		}
		public virtual string CustomerCustom5
		{
			get
			{
				return _CustomerCustom5;
			}
			set
			{
				_CustomerCustom5 = value;
			}
		}
		public virtual string CustomerCustom6
		{
			get
			{
				return _CustomerCustom6;
			}
			set
			{
				_CustomerCustom6 = value;
			}
		}
		public virtual string CustomerCustom7
		{
			get
			{
				return _CustomerCustom7;
			}
			set
			{
				_CustomerCustom7 = value;
			}
		}
		public virtual string CustomerCustom8
		{
			get
			{
				return _CustomerCustom8;
			}
			set
			{
				_CustomerCustom8 = value;
			}
		}
		public virtual string CustomerCustom9
		{
			get
			{
				return _CustomerCustom9;
			}
			set
			{
				_CustomerCustom9 = value;
			}
		}
		public virtual string CustomerCustom10
		{
			get
			{
				return _CustomerCustom10;
			}
			set
			{
				_CustomerCustom10 = value;
			}
		}

		/// <summary>
		/// Builds a new list from BrokenRulesCollection, so adding to or removing from the result
		/// leaves the object's own collection unchanged; the rule objects themselves are the same
		/// instances.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> fullBrokenRules = new List<BrokenRule>();
			foreach (BrokenRule rule in BrokenRulesCollection)
			{
				fullBrokenRules.Add(rule);
			}
			return fullBrokenRules;
		}

		/// <summary>
		/// Rules go through the DoAddCustomBusinessRules hook; its base body is empty, so the
		/// CheckRules calls in the constructors, DataPortal_Create and Fetch find no rules unless a
		/// subclass adds some.
		/// </summary>
		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// Passes a message saying only the root object implements this to
		/// ApplicationFlowException.ThrowNewApplicationFlowException; the return below is reached
		/// only if that call returns.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		#endregion

		#region Authorization Rules

		/// <summary>
		/// Registers no property-level authorization rules.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Check whether the current user can add this kind of object
		/// </summary>
		/// <returns></returns>
		public virtual bool CanAddObject()
		{
			// Each of the four Can...Object checks returns true here; a subclass overrides them to
			// restrict access.
			return true;
		}
		/// <summary>
		/// Check whether the current user can get this kind of object
		/// </summary>
		/// <returns></returns>
		public virtual bool CanGetObject()
		{
			return true;
		}
		/// <summary>
		/// Check whether the current user can delete this kind of object
		/// </summary>
		/// <returns></returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}
		/// <summary>
		/// Check whether the current user can edit this kind of object
		/// </summary>
		/// <returns></returns>
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}

		#endregion

		#region Factory Methods

		/// <summary>
		/// CSLA uses this value as the object's identity, which is the negative id given by
		/// SetNewId, not a database key.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}



		#endregion

		#region Cloning


		/// <summary>
		/// Copies every data field, including CategoryId and the nullable ones, but not _myId, so
		/// the copy keeps its own id.
		/// </summary>
		public void CloneFrom(ReportProductCustomerReport source)
		{
			this._ItemName = source._ItemName;
			this._ItemDescription = source._ItemDescription;
			this._Uom = source._Uom;
			this._CategoryId = source._CategoryId;
			this._SalesQuantity = source._SalesQuantity;
			this._CuFSubtotal = source._CuFSubtotal;
			this._CuHSubtotal = source._CuHSubtotal;
			this._CuHSalesCost = source._CuHSalesCost;
			this._CuHProfit = source._CuHProfit;
			this._CurrencyId = source._CurrencyId;
			this._ExchangeRate = source._ExchangeRate;
			this._OrderDate = source._OrderDate;
			this._OrderStatus = source._OrderStatus;
			this._InvoicedDate = source._InvoicedDate;
			this._RequestShipDate = source._RequestShipDate;
			this._OrderNumber = source._OrderNumber;
			this._PONumber = source._PONumber;
			this._Location = source._Location;
			this._CustomerName = source._CustomerName;
			this._ContactName = source._ContactName;
			this._SoCustom1 = source._SoCustom1;
			this._SoCustom2 = source._SoCustom2;
			this._SoCustom3 = source._SoCustom3;
			this._ProductCustom1 = source._ProductCustom1;
			this._ProductCustom2 = source._ProductCustom2;
			this._ProductCustom3 = source._ProductCustom3;
			this._ProductCustom4 = source._ProductCustom4;
			this._ProductCustom5 = source._ProductCustom5;
			this._ProductCustom6 = source._ProductCustom6;
			this._ProductCustom7 = source._ProductCustom7;
			this._ProductCustom8 = source._ProductCustom8;
			this._ProductCustom9 = source._ProductCustom9;
			this._ProductCustom10 = source._ProductCustom10;
			this._CustomerCustom1 = source._CustomerCustom1;
			this._CustomerCustom2 = source._CustomerCustom2;
			this._CustomerCustom3 = source._CustomerCustom3;
			this._CustomerCustom4 = source._CustomerCustom4;
			this._CustomerCustom5 = source._CustomerCustom5;
			this._CustomerCustom6 = source._CustomerCustom6;
			this._CustomerCustom7 = source._CustomerCustom7;
			this._CustomerCustom8 = source._CustomerCustom8;
			this._CustomerCustom9 = source._CustomerCustom9;
			this._CustomerCustom10 = source._CustomerCustom10;

			// Marks the copy dirty, so it no longer counts as matching its stored state.
			MarkDirty();
		}

		#endregion

		#region Shared fields

		/// <summary>
		/// Counter shared by every instance in the process; it starts at -1 and moves down, so ids
		/// given out are negative.
		/// </summary>
		static private int _lastId = -1;
		/// <summary>
		/// Lock target that keeps the read-and-decrement of _lastId in SetNewId from interleaving
		/// across threads.
		/// </summary>
		static private object _lastLockObject = new object();

		/// <summary>
		/// Set only by SetNewId and returned by GetIdValue.
		/// </summary>
		private int _myId;

		#endregion

		#region Private Fields

		/// <summary>
		/// Strings start as String.Empty, so a row built without Fetch returns empty text rather
		/// than null.
		/// </summary>
		protected string _ItemName = String.Empty;
		protected string _ItemDescription = String.Empty;
		protected string _Uom = String.Empty;
		protected string _OrderNumber = String.Empty;
		protected string _PONumber = String.Empty;
		protected string _Location = String.Empty;
		protected string _CustomerName = String.Empty;
		protected string _ContactName = String.Empty;
		protected string _SoCustom1 = String.Empty;
		protected string _SoCustom2 = String.Empty;
		protected string _SoCustom3 = String.Empty;
		protected string _ProductCustom1 = String.Empty;
		protected string _ProductCustom2 = String.Empty;
		protected string _ProductCustom3 = String.Empty;
		protected string _ProductCustom4 = String.Empty;
		protected string _ProductCustom5 = String.Empty;
		protected string _ProductCustom6 = String.Empty;
		protected string _ProductCustom7 = String.Empty;
		protected string _ProductCustom8 = String.Empty;
		protected string _ProductCustom9 = String.Empty;
		protected string _ProductCustom10 = String.Empty;
		protected string _CustomerCustom1 = String.Empty;
		protected string _CustomerCustom2 = String.Empty;
		protected string _CustomerCustom3 = String.Empty;
		protected string _CustomerCustom4 = String.Empty;
		protected string _CustomerCustom5 = String.Empty;
		protected string _CustomerCustom6 = String.Empty;
		protected string _CustomerCustom7 = String.Empty;
		protected string _CustomerCustom8 = String.Empty;
		protected string _CustomerCustom9 = String.Empty;
		protected string _CustomerCustom10 = String.Empty;
		#endregion

		private int SetNewId()
		{
			int newId;
			int result;
			using (TimedLock.Lock(_lastLockObject))
			{
				// Post-decrement: newId takes the current value and the counter drops by one, e.g.
				// the first call gives -1 and leaves _lastId at -2, and the second gives -2.
				newId = _lastId--;
				// When the counter reaches Int32.MinValue that value is not handed out; this call
				// returns -1 and the counter restarts at -1.
				if (newId == Int32.MinValue)
				{
					newId = -1;
					_lastId = -1;
				}
				// Assigned inside the lock so the id stored and the id returned are the same
				// value.
				_myId = newId;
				result = _myId;
			}
			return result;
		}

		/// <summary>
		/// Order matters: the id is set first, then the object is marked as a child, then static
		/// defaults are applied, and rules are checked last against those defaults.
		/// </summary>
		protected GenReportProductCustomerReport()
		{
			SetNewId();

			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Static defaults come before Fetch, so any column value read from the row overwrites a
		/// default; rules run at the end of Fetch and again here.
		/// </summary>
		protected GenReportProductCustomerReport(NullableDataReader dr)
		{
			SetNewId();

			MarkAsChild();
			SetStaticDefaultValues();

			Fetch(dr);
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty hook called by both constructors before any fetch; a subclass sets fixed starting
		/// values here.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}

		/// <summary>
		/// Returns the shared SqlErrorParser instance; a subclass can override to supply another
		/// parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// RunLocal makes CSLA run this create on the calling side without a trip to the data
		/// portal server; defaults are set before rules are checked.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty hook for defaults on a newly created object; it is called from DataPortal_Create,
		/// not from the constructors.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
		/// Every column named here must be in the reader's result set. Dates are wrapped in a new
		/// SmartDate, so after Fetch the three date fields hold a value and are not null even
		/// though their type allows it.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_ItemName = dr.GetString("ItemName");
			_ItemDescription = dr.GetString("ItemDescription");
			_Uom = dr.GetString("Uom");
			_CategoryId = dr.GetInt32("CategoryId");
			_SalesQuantity = dr.GetNullableDecimal("SalesQuantity");
			_CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
			_CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
			_CuHSalesCost = dr.GetNullableDecimal("CuHSalesCost");
			_CuHProfit = dr.GetNullableDecimal("CuHProfit");
			_CurrencyId = dr.GetNullableInt32("CurrencyId");
			_ExchangeRate = dr.GetNullableDecimal("ExchangeRate");
			_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			_OrderStatus = dr.GetNullableInt32("OrderStatus");
			_InvoicedDate = new SmartDate(dr.GetDateTime("InvoicedDate"));
			_RequestShipDate = new SmartDate(dr.GetDateTime("RequestShipDate"));
			_OrderNumber = dr.GetString("OrderNumber");
			_PONumber = dr.GetString("PONumber");
			_Location = dr.GetString("Location");
			_CustomerName = dr.GetString("CustomerName");
			_ContactName = dr.GetString("ContactName");
			_SoCustom1 = dr.GetString("SoCustom1");
			_SoCustom2 = dr.GetString("SoCustom2");
			_SoCustom3 = dr.GetString("SoCustom3");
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
			_CustomerCustom1 = dr.GetString("CustomerCustom1");
			_CustomerCustom2 = dr.GetString("CustomerCustom2");
			_CustomerCustom3 = dr.GetString("CustomerCustom3");
			_CustomerCustom4 = dr.GetString("CustomerCustom4");
			_CustomerCustom5 = dr.GetString("CustomerCustom5");
			_CustomerCustom6 = dr.GetString("CustomerCustom6");
			_CustomerCustom7 = dr.GetString("CustomerCustom7");
			_CustomerCustom8 = dr.GetString("CustomerCustom8");
			_CustomerCustom9 = dr.GetString("CustomerCustom9");
			_CustomerCustom10 = dr.GetString("CustomerCustom10");
			// MarkOld flags the object as already existing in the database rather than new, and it
			// is called only after every field is loaded.
			MarkOld();
			ValidationRules.CheckRules();
		}

		#region Key Value Methods


		#endregion
	}
}

/*
 * Holds one row of a sales order summary report as a CSLA child object: order, customer, billing
 * and shipping address, payment, tax and pricing names, dates, home- and foreign-currency amounts,
 * and custom text fields. Either constructor gives the instance a fresh negative id and marks it
 * as a child; the reader constructor then fills every field by column name through Fetch, and the
 * validation rules are checked. Amounts come in three forms: the raw nullable value, an Nn form
 * that turns null into zero, and a Str form formatted through StringUtil. Foreign-currency strings
 * are formatted with the currency id from GetDefaultForeignCurrencyId, and home-currency strings
 * are rounded without one. CloneFrom copies all data fields from another instance and marks the
 * copy dirty.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;
using Csla.Data;
using System.Windows.Forms;
using CR = CrystalDecisions.CrystalReports.Engine;
using Csla.Core;
using Csla.Security;
using Renrenex.Rapid.Module;
using System.Security.Principal;
using System.Web;
using Csla.Validation;
using System.Reflection;
using log4net;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenReportSalesOrderSummary : RenrenexBusinessBase<ReportSalesOrderSummary>, IRenrenexBusinessBase
	{

		#region ATTRIBUTES
		/// <summary>
		/// One logger, shared by all instances and keyed to the ReportSalesOrderSummary type.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderSummary));


		/// <summary>
		/// Text fields start as empty strings, not null, so a new instance that is never fetched
		/// still gives empty text to bindings and reports.
		/// </summary>
		protected string _OrderNumber = string.Empty;
		protected string _CustomerName = string.Empty;
		
		protected string _BillingAddress1 = string.Empty;
		protected string _BillingAddress2 = string.Empty;
		protected string _BillingCity = string.Empty;
		protected string _BillingState = string.Empty;
		protected string _BillingCountry = string.Empty;
		protected string _BillingPostalCode = string.Empty;
		protected string _BillingAddressRemarks = string.Empty;
		/// <summary>
		/// The address type stays null until Fetch reads it, so "no type" can be told apart from
		/// any numeric type.
		/// </summary>
		protected System.Nullable<int> _BillingAddressType = null;
		
		protected string _ShippingAddress1 = string.Empty;
		protected string _ShippingAddress2 = string.Empty;
		protected string _ShippingCity = string.Empty;
		protected string _ShippingState = string.Empty;
		protected string _ShippingCountry = string.Empty;
		protected string _ShippingPostalCode = string.Empty;
		protected string _ShippingAddressRemarks = string.Empty;
		protected System.Nullable<int> _ShippingAddressType = null;
		protected int _OrderStatus = 0;
		protected string _Location = string.Empty;
		
		protected string _PaymentTerms = string.Empty;
		protected string _PaymentMethod = string.Empty;
		
		protected string _TaxingSchemeName = string.Empty;
		protected string _PricingSchemeName = string.Empty;
		
		protected string _PONumber = string.Empty;
		/// <summary>
		/// SmartDate is a struct, so the order and combined dates always hold a value, while
		/// invoiced and paid dates are nullable and may be absent.
		/// </summary>
		protected Csla.SmartDate _OrderDate;
		protected System.Nullable<Csla.SmartDate> _InvoicedDate;
		protected Csla.SmartDate _CombinedDate;
		protected System.Nullable<Csla.SmartDate> _DatePaid;
		
		/// <summary>
		/// The H amounts are read from the Cu H columns; the subtotal, extra, total and paid values
		/// can be null, but tax is a plain decimal defaulting to zero.
		/// </summary>
		protected System.Nullable<decimal> _CuHSubtotal;
		protected System.Nullable<decimal> _CuHExtra;
		protected decimal _CuHTax = 0;
		protected System.Nullable<decimal> _CuHTotal;
		protected System.Nullable<decimal> _CuHPaid;
		
		/// <summary>
		/// The F amounts mirror the H set and are formatted with the currency from
		/// GetDefaultForeignCurrencyId.
		/// </summary>
		protected System.Nullable<decimal> _CuFSubtotal;
		protected System.Nullable<decimal> _CuFExtra;
		protected decimal _CuFTax = 0;
		protected System.Nullable<decimal> _CuFTotal;
		protected System.Nullable<decimal> _CuFPaid;
		
		/// <summary>
		/// Both default to zero until Fetch or CloneFrom sets them.
		/// </summary>
		protected int _CurrencyId = 0;
		protected decimal _ExchangeRate = 0;
		
		protected string _SoCustom1 = string.Empty;
		protected string _SoCustom2 = string.Empty;
		protected string _SoCustom3 = string.Empty;
		
		protected string _CustomerCustom1 = string.Empty;
		protected string _CustomerCustom2 = string.Empty;
		protected string _CustomerCustom3 = string.Empty;
		protected string _CustomerCustom4 = string.Empty;
		protected string _CustomerCustom5 = string.Empty;
		protected string _CustomerCustom6 = string.Empty;
		protected string _CustomerCustom7 = string.Empty;
		protected string _CustomerCustom8 = string.Empty;
		protected string _CustomerCustom9 = string.Empty;
		protected string _CustomerCustom10 = string.Empty;
		#endregion

		#region UPDATER FIELDS
		/// <summary>
		/// Per-instance id handed out by SetNewId and returned by GetIdValue.
		/// </summary>
		private int _myId;
		/// <summary>
		/// Shared counter for SetNewId; it counts down from -1, so every id it hands out is
		/// negative.
		/// </summary>
		private static int  _lastId = -1;
		/// <summary>
		/// Lock object that serializes access to _lastId across threads.
		/// </summary>
		private static object _lastLockObject = new object();		
		#endregion
	


		#region METHODS
		/// <summary>
		/// Feeds every StrCuF property; a subclass can override it to format foreign amounts in
		/// another currency than CurrencyId.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId() {
			return this.CurrencyId;
		}
		#endregion
		
		#region PROPERTIES
		public virtual string OrderNumber{
			get {
				return _OrderNumber;
			}
			set {
				_OrderNumber = value;
			}
		}
		public virtual string CustomerName{
			get {
				return _CustomerName;
			}
			set {
				_CustomerName = value;
			}
		}
		public virtual string BillingAddress1{
			get {
				return _BillingAddress1;
			}
			set {
				_BillingAddress1 = value;
			}
		}
		public virtual string BillingAddress2{
			get {
				return _BillingAddress2;
			}
			set {
				_BillingAddress2 = value;
			}
		}
		public virtual string BillingCity{
			get {
				return _BillingCity;
			}
			set {
				_BillingCity = value;
			}
		}
		public virtual string BillingState{
			get {
				return _BillingState;
			}
			set {
				_BillingState = value;
			}
		}
		public virtual string BillingCountry{
			get {
				return _BillingCountry;
			}
			set {
				_BillingCountry = value;
			}
		}
		public virtual string BillingPostalCode{
			get {
				return _BillingPostalCode;
			}
			set {
				_BillingPostalCode = value;
			}
		}
		public virtual string BillingAddressRemarks{
			get {
				return _BillingAddressRemarks;
			}
			set {
				_BillingAddressRemarks = value;
			}
		}
		/// <summary>
		/// Kept protected, so only this class and subclasses read or set the address type.
		/// </summary>
		protected virtual int? BillingAddressType{
			get {
				return _BillingAddressType;
			}
			set {
				_BillingAddressType = value;
			}
		}
		public virtual string ShippingAddress1{
			get {
				return _ShippingAddress1;
			}
			set {
				_ShippingAddress1 = value;
			}
		}
		public virtual string ShippingAddress2{
			get {
				return _ShippingAddress2;
			}
			set {
				_ShippingAddress2 = value;
			}
		}
		public virtual string ShippingCity{
			get {
				return _ShippingCity;
			}
			set {
				_ShippingCity = value;
			}
		}
		public virtual string ShippingState{
			get {
				return _ShippingState;
			}
			set {
				_ShippingState = value;
			}
		}
		public virtual string ShippingCountry{
			get {
				return _ShippingCountry;
			}
			set {
				_ShippingCountry = value;
			}
		}
		public virtual string ShippingPostalCode{
			get {
				return _ShippingPostalCode;
			}
			set {
				_ShippingPostalCode = value;
			}
		}
		public virtual string ShippingAddressRemarks{
			get {
				return _ShippingAddressRemarks;
			}
			set {
				_ShippingAddressRemarks = value;
			}
		}
		protected virtual int? ShippingAddressType{
			get {
				return _ShippingAddressType;
			}
			set {
				_ShippingAddressType = value;
			}
		}
		public virtual int OrderStatus{
			get {
				return _OrderStatus;
			}
			set {
				_OrderStatus = value;
			}
		}
		public virtual string Location{
			get {
				return _Location;
			}
			set {
				_Location = value;
			}
		}
		public virtual string PaymentTerms{
			get {
				return _PaymentTerms;
			}
			set {
				_PaymentTerms = value;
			}
		}
		public virtual string PaymentMethod{
			get {
				return _PaymentMethod;
			}
			set {
				_PaymentMethod = value;
			}
		}
		public virtual string TaxingSchemeName{
			get {
				return _TaxingSchemeName;
			}
			set {
				_TaxingSchemeName = value;
			}
		}
		public virtual string PricingSchemeName{
			get {
				return _PricingSchemeName;
			}
			set {
				_PricingSchemeName = value;
			}
		}
		public virtual string PONumber{
			get {
				return _PONumber;
			}
			set {
				_PONumber = value;
			}
		}
		public virtual Csla.SmartDate OrderDate{
			get {
				return _OrderDate;
			}
			set {
				_OrderDate = value;
			}
		}
		public virtual string StrOrderDate{
			get {
				// Formats the field through StringUtil.GetFormattedDate, so the text changes
				// whenever OrderDate is set.
				return StringUtil.GetFormattedDate(_OrderDate);
			}
		}
		/// <summary>
		/// Protected; outside code sees the invoiced date only as text through StrInvoicedDate.
		/// </summary>
		protected virtual System.Nullable<Csla.SmartDate> InvoicedDate{
			get {
				return _InvoicedDate;
			}
			set {
				_InvoicedDate = value;
			}
		}
		public virtual string StrInvoicedDate{
			get {
				return StringUtil.GetFormattedDate(_InvoicedDate);
			}
		}
		public virtual Csla.SmartDate CombinedDate{
			get {
				return _CombinedDate;
			}
			set {
				_CombinedDate = value;
			}
		}
		public virtual string StrCombinedDate{
			get {
				return StringUtil.GetFormattedDate(_CombinedDate);
			}
		}
		protected virtual System.Nullable<Csla.SmartDate> DatePaid{
			get {
				return _DatePaid;
			}
			set {
				_DatePaid = value;
			}
		}
		public virtual string StrDatePaid{
			get {
				return StringUtil.GetFormattedDate(_DatePaid);
			}
		}
		protected virtual System.Nullable<decimal> CuHSubtotal{
			get {
				return _CuHSubtotal;
			}
			set {
				_CuHSubtotal = value;
			}
		}
		/// <summary>
		/// Reads through the virtual CuHSubtotal, so a subclass override is honoured; a null
		/// subtotal yields 0, e.g. a row with no subtotal gives 0M here.
		/// </summary>
		public decimal NnCuHSubtotal{
			get {
				return CuHSubtotal ?? 0M;
			}
		}
		public virtual string StrCuHSubtotal{
			get {
				// Reads the field directly rather than the virtual property, so an override of
				// CuHSubtotal does not change this text; null is passed on to the formatter as is.
				return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal);
			}
		}
		protected virtual System.Nullable<decimal> CuHExtra{
			get {
				return _CuHExtra;
			}
			set {
				_CuHExtra = value;
			}
		}
		public decimal NnCuHExtra{
			get {
				return CuHExtra ?? 0M;
			}
		}
		public virtual string StrCuHExtra{
			get {
				return StringUtil.GetCurrencyFigureAndRound(_CuHExtra);
			}
		}
		/// <summary>
		/// Unlike the other H amounts, tax is not nullable and is checked by the precision rule
		/// named "CuHTax" in AddBusinessRules.
		/// </summary>
		public virtual decimal CuHTax{
			get {
				return _CuHTax;
			}
			set {
				_CuHTax = value;
			}
		}
		public virtual string StrCuHTax{
			get {
				return StringUtil.GetCurrencyFigureAndRound(_CuHTax);
			}
		}

		protected virtual System.Nullable<decimal> CuHTotal{
			get {
				return _CuHTotal;
			}
			set {
				_CuHTotal = value;
			}
		}
		public decimal NnCuHTotal{
			get {
				return CuHTotal ?? 0M;
			}
		}
		public virtual string StrCuHTotal{
			get {
				return StringUtil.GetCurrencyFigureAndRound(_CuHTotal);
			}
		}
		protected virtual System.Nullable<decimal> CuHPaid{
			get {
				return _CuHPaid;
			}
			set {
				_CuHPaid = value;
			}
		}
		public decimal NnCuHPaid{
			get {
				return CuHPaid ?? 0M;
			}
		}
		public virtual string StrCuHPaid{
			get {
				return StringUtil.GetCurrencyFigureAndRound(_CuHPaid);
			}
		}
		protected virtual System.Nullable<decimal> CuFSubtotal{
			get {
				return _CuFSubtotal;
			}
			set {
				_CuFSubtotal = value;
			}
		}
		public decimal NnCuFSubtotal{
			get {
				return CuFSubtotal ?? 0M;
			}
		}
		public virtual string StrCuFSubtotal{
			get {
				// Formats with the currency id from GetDefaultForeignCurrencyId, which by default
				// is CurrencyId, e.g. a row with CurrencyId 3 formats this subtotal for currency
				// 3.
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFSubtotal);
			}
		}
		protected virtual System.Nullable<decimal> CuFExtra{
			get {
				return _CuFExtra;
			}
			set {
				_CuFExtra = value;
			}
		}
		public decimal NnCuFExtra{
			get {
				return CuFExtra ?? 0M;
			}
		}
		public virtual string StrCuFExtra{
			get {
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFExtra);
			}
		}
		/// <summary>
		/// Checked by the precision rule named "CuFTax", so a new value is judged against that
		/// rule's arguments the next time rules run.
		/// </summary>
		public virtual decimal CuFTax{
			get {
				return _CuFTax;
			}
			set {
				_CuFTax = value;
			}
		}
		public virtual string StrCuFTax{
			get {
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTax);
			}
		}

		protected virtual System.Nullable<decimal> CuFTotal{
			get {
				return _CuFTotal;
			}
			set {
				_CuFTotal = value;
			}
		}
		public decimal NnCuFTotal{
			get {
				return CuFTotal ?? 0M;
			}
		}
		public virtual string StrCuFTotal{
			get {
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTotal);
			}
		}
		protected virtual System.Nullable<decimal> CuFPaid{
			get {
				return _CuFPaid;
			}
			set {
				_CuFPaid = value;
			}
		}
		public decimal NnCuFPaid{
			get {
				return CuFPaid ?? 0M;
			}
		}
		public virtual string StrCuFPaid{
			get {
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFPaid);
			}
		}
		/// <summary>
		/// Read by GetDefaultForeignCurrencyId, so changing it changes how every StrCuF property is
		/// formatted.
		/// </summary>
		public virtual int CurrencyId{
			get {
				return _CurrencyId;
			}
			set {
				_CurrencyId = value;
			}
		}
		/// <summary>
		/// Validated by the "ExchangeRate" precision rule in AddBusinessRules.
		/// </summary>
		public virtual decimal ExchangeRate{
			get {
				return _ExchangeRate;
			}
			set {
				_ExchangeRate = value;
			}
		}
		public virtual string SoCustom1{
			get {
				return _SoCustom1;
			}
			set {
				_SoCustom1 = value;
			}
		}
		public virtual string SoCustom2{
			get {
				return _SoCustom2;
			}
			set {
				_SoCustom2 = value;
			}
		}
		public virtual string SoCustom3{
			get {
				return _SoCustom3;
			}
			set {
				_SoCustom3 = value;
			}
		}
		public virtual string CustomerCustom1{
			get {
				return _CustomerCustom1;
			}
			set {
				_CustomerCustom1 = value;
			}
		}
		public virtual string CustomerCustom2{
			get {
				return _CustomerCustom2;
			}
			set {
				_CustomerCustom2 = value;
			}
		}
		public virtual string CustomerCustom3{
			get {
				return _CustomerCustom3;
			}
			set {
				_CustomerCustom3 = value;
			}
		}
		public virtual string CustomerCustom4{
			get {
				return _CustomerCustom4;
			}
			set {
				_CustomerCustom4 = value;
			}
		}
		public virtual string CustomerCustom5{
			get {
				return _CustomerCustom5;
			}
			set {
				_CustomerCustom5 = value;
			}
		}
		public virtual string CustomerCustom6{
			get {
				return _CustomerCustom6;
			}
			set {
				_CustomerCustom6 = value;
			}
		}
		public virtual string CustomerCustom7{
			get {
				return _CustomerCustom7;
			}
			set {
				_CustomerCustom7 = value;
			}
		}
		public virtual string CustomerCustom8{
			get {
				return _CustomerCustom8;
			}
			set {
				_CustomerCustom8 = value;
			}
		}
		public virtual string CustomerCustom9{
			get {
				return _CustomerCustom9;
			}
			set {
				_CustomerCustom9 = value;
			}
		}
		public virtual string CustomerCustom10{
			get {
				return _CustomerCustom10;
			}
			set {
				_CustomerCustom10 = value;
			}
		}
		#endregion

		#region BROKEN RULE
		/// <summary>
		/// Copies the current broken rules into a new list, so the caller can sort or change the
		/// list without touching the object's own collection; a valid object yields an empty list.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> result = new List<BrokenRule>();
			foreach(BrokenRule rule in this.BrokenRulesCollection)
			{
				result.Add(rule);
			}
			
			return result;
		}
		/// <summary>
		/// Rules are bound to properties by name string, so renaming CuHTax, CuFTax or ExchangeRate
		/// without updating these strings detaches their rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
		                       
		    #region Property PriceTaxDecimal Registration
		                                       
		    base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CuHTax", 38, 11));
		    #endregion
		    #region Property PriceTaxDecimal Registration
		                                       
		    base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CuFTax", 23, 5));
		    #endregion
		    #region Property DecimalTenTen Registration
		                                       
		    base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate", 20, 10));
		    #endregion
		    // Runs after the built-in rules so a subclass can add its own rules on top.
		    DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Hook for subclasses; empty here, so only the three precision rules apply by default.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		#region NO NEED FOR SAVING
		/// <summary>
		/// Calls ThrowNewApplicationFlowException with a message saying this is only implemented in
		/// the root object; the return is reached only if that call returns.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		#endregion
		#endregion
		
		#region AUTHORIZATION RULES
		/// <summary>
		/// No per-property authorization is registered, so property access is not restricted here.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}
		/// <summary>
		/// Checks if the current user can create new objects
		/// </summary>
		public virtual bool CanAddObject()
		{
			// These object-level checks all return true, so every user may add, get, delete and
			// edit unless a subclass overrides them.
			return true;
		}
		/// <summary>
		/// Checks if the current user can retrieve objects
		/// </summary>
		public virtual bool CanGetObject()
		{
			return true;
		}
		/// <summary>
		/// Checks if the current user can delete objects
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}
		/// <summary>
		/// Checks if the current user can edit/save the object
		/// </summary>
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}
		#endregion





		#region UI STUFF
		#region UPDATER METHODS
		/// <summary>
		/// ID Value used by the updater windows
		/// </summary>
		protected override object  GetIdValue()
		{
			// Returns the negative id from SetNewId, so each in-memory instance has its own value
			// even when two rows hold the same order data.
			return _myId;
		}
		#endregion
		#endregion




		#region DATA ACCESS (FETCH)
		/// <summary>
		/// Set the context details for ReportSalesOrderSummary
		/// </summary>
		protected GenReportSalesOrderSummary() 
		{
			// The id is assigned before anything else, so GetIdValue is valid from the start.
			SetNewId();

			/* force use of factory methods */
			MarkAsChild();
			SetStaticDefaultValues();
			// Rules run last, after the static defaults are set, so broken rules reflect the
			// starting values.
			base.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Builds an instance from the current row of an open reader; the caller owns the reader
		/// and its position.
		/// </summary>
		protected GenReportSalesOrderSummary(NullableDataReader dr) 
		{
			SetNewId();
			/* force use of factory methods */
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch already runs the rules after MarkOld; they are checked again here once
			// construction is done.
			Fetch(dr);
			base.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Hook run by both constructors before any data is loaded; empty by default.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}

		/// <summary>
		/// Returns the shared SqlErrorParser instance; subclasses can override it to supply another
		/// parser.
		/// </summary>
		protected virtual SqlErrorParser  DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
	
		/// <summary>
		/// Create a new instance of the Report ReportSalesOrderSummary.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Subclass defaults are applied first so the following rule check sees them.
			DoSetDefaultValues();
			base.ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
		/// Reads every column by name, so the query behind the reader must supply all of these
		/// columns, including the custom fields.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr) 		
		{
				
			_OrderNumber = dr.GetString("OrderNumber");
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
			// Status, both tax amounts, currency id and exchange rate are read as non-nullable
			// values, unlike the nullable amounts and dates.
			_OrderStatus = dr.GetInt32("OrderStatus");
			_Location = dr.GetString("Location");
			_PaymentTerms = dr.GetString("PaymentTerms");
			_PaymentMethod = dr.GetString("PaymentMethod");
			_TaxingSchemeName = dr.GetString("TaxingSchemeName");
			_PricingSchemeName = dr.GetString("PricingSchemeName");
			_PONumber = dr.GetString("PONumber");
			_OrderDate = dr.GetSmartDate("OrderDate");
			_InvoicedDate = dr.GetNullableSmartDate("InvoicedDate");
			_CombinedDate = dr.GetSmartDate("CombinedDate");
			_DatePaid = dr.GetNullableSmartDate("DatePaid");
			_CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
			_CuHExtra = dr.GetNullableDecimal("CuHExtra");
			_CuHTax = dr.GetDecimal("CuHTax");
			_CuHTotal = dr.GetNullableDecimal("CuHTotal");
			_CuHPaid = dr.GetNullableDecimal("CuHPaid");
			_CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
			_CuFExtra = dr.GetNullableDecimal("CuFExtra");
			_CuFTax = dr.GetDecimal("CuFTax");
			_CuFTotal = dr.GetNullableDecimal("CuFTotal");
			_CuFPaid = dr.GetNullableDecimal("CuFPaid");
			_CurrencyId = dr.GetInt32("CurrencyId");
			_ExchangeRate = dr.GetDecimal("ExchangeRate");
			
			_SoCustom1 = dr.GetString("SoCustom1");
			_SoCustom2 = dr.GetString("SoCustom2");
			_SoCustom3 = dr.GetString("SoCustom3");
			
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
			
	        // MarkOld flags the object as not new and clean, so loading data alone does not leave
	        // it dirty.
	        this.MarkOld();
	        base.ValidationRules.CheckRules();
		}

		#region CLONE FROM
		/// <summary>
		/// Copies every data field from source but not _myId, so the copy keeps its own id; rules
		/// are not re-run here.
		/// </summary>
		public void CloneFrom(ReportSalesOrderSummary source)
		{
			
			_OrderNumber = source._OrderNumber;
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
			_OrderStatus = source._OrderStatus;
			_Location = source._Location;
			_PaymentTerms = source._PaymentTerms;
			_PaymentMethod = source._PaymentMethod;
			_TaxingSchemeName = source._TaxingSchemeName;
			_PricingSchemeName = source._PricingSchemeName;
			_PONumber = source._PONumber;
			_OrderDate = source._OrderDate;
			_InvoicedDate = source._InvoicedDate;
			_CombinedDate = source._CombinedDate;
			_DatePaid = source._DatePaid;
			_CuHSubtotal = source._CuHSubtotal;
			_CuHExtra = source._CuHExtra;
			_CuHTax = source._CuHTax;
			_CuHTotal = source._CuHTotal;
			_CuHPaid = source._CuHPaid;
			_CuFSubtotal = source._CuFSubtotal;
			_CuFExtra = source._CuFExtra;
			_CuFTax = source._CuFTax;
			_CuFTotal = source._CuFTotal;
			_CuFPaid = source._CuFPaid;
			_CurrencyId = source._CurrencyId;
			_ExchangeRate = source._ExchangeRate;
			
			_SoCustom1 = source._SoCustom1;
			_SoCustom2 = source._SoCustom2;
			_SoCustom3 = source._SoCustom3;
			
			_CustomerCustom1 = source._CustomerCustom1;
			_CustomerCustom2 = source._CustomerCustom2;
			_CustomerCustom3 = source._CustomerCustom3;
			_CustomerCustom4 = source._CustomerCustom4;
			_CustomerCustom5 = source._CustomerCustom5;
			_CustomerCustom6 = source._CustomerCustom6;
			_CustomerCustom7 = source._CustomerCustom7;
			_CustomerCustom8 = source._CustomerCustom8;
			_CustomerCustom9 = source._CustomerCustom9;
			_CustomerCustom10 = source._CustomerCustom10;
			
	        // Marked dirty after copying so the object reports a change.
	        this.MarkDirty();
		}
		#endregion

		#endregion
		
	
		#region UPDATER METHODS
		/// <summary>
		/// Post-decrement hands out the counter's value and then lowers it: the first call returns
		/// -1 and leaves -2 for the next, the second returns -2.
		/// </summary>
		private int SetNewId()
		{
			int result;
			// The lock makes the read, decrement and any reset one step, so two threads never
			// receive the same id from one counter value.
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;
				
				// When the counter reaches int.MinValue, that value is replaced by -1 and the
				// counter restarts at -1, so ids start over from -1.
				if (result == int.MinValue)
				{
					result = -1; // Never generate int.MinValue
					_lastId = -1;
				}

				// The id is stored inside the lock, and the method returns the stored value.
				_myId = result;
			}
			return _myId;
		}
		#endregion
		
	}
}

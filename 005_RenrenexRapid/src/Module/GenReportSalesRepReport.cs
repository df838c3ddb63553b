using System;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using log4net;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
    #region GenReportSalesRepReport
    [Serializable()]
    public class GenReportSalesRepReport : RenrenexBusinessBase<ReportSalesRepReport>, IRenrenexBusinessBase
    {

        #region CodeGen: Attribute declarations

        protected System.Nullable<int> _OrderStatus;
        protected System.Nullable<SmartDate> _OrderDate;
        protected System.Nullable<SmartDate> _InvoicedDate;
        protected System.Nullable<SmartDate> _DatePaid;
        protected System.Nullable<decimal> _CuFSubtotal;
        protected System.Nullable<decimal> _CuHSubtotal;
        protected System.Nullable<decimal> _CuHProfit;
        protected System.Nullable<int> _CurrencyId;
        protected System.Nullable<decimal> _ExchangeRate;
        protected System.Nullable<decimal> _CuHCost;
        private int _myId;
        #endregion

        #region CodeGen: Attributes exposed

        /// <summary>
        /// Method to get the custom default value for Foreign CurrencyId.
        /// </summary>
        /// <returns cref="int">The default value.</returns>
        protected virtual System.Nullable<int> GetDefaultForeignCurrencyId()
        {
            // By default this returns the row's own CurrencyId, which may be null when the reader
            // had no value.
            return CurrencyId;
        }

        public virtual string OrderNumber
        {
            get { return this._OrderNumber; }
            set { this._OrderNumber = value; }
        }


        public virtual string PONumber
        {
            get { return this._PONumber; }
            set { this._PONumber = value; }
        }

        protected virtual System.Nullable<int> OrderStatus
        {
            get { return this._OrderStatus; }
            set { this._OrderStatus = value; }
        }


        protected virtual System.Nullable<SmartDate> OrderDate
        {
            get { return this._OrderDate; }
            set { this._OrderDate = value; }
        }

        public virtual string StrOrderDate
        {
            get { return StringUtil.GetFormattedDate(this._OrderDate); }
        }


        public virtual string Location
        {
            get { return this._Location; }
            set { this._Location = value; }
        }


        protected virtual System.Nullable<SmartDate> InvoicedDate
        {
            get { return this._InvoicedDate; }
            set { this._InvoicedDate = value; }
        }

        public virtual string StrInvoicedDate
        {
            get { return StringUtil.GetFormattedDate(this._InvoicedDate); }
        }


        protected virtual System.Nullable<SmartDate> DatePaid
        {
            get { return this._DatePaid; }
            set { this._DatePaid = value; }
        }

        public virtual string StrDatePaid
        {
            get { return StringUtil.GetFormattedDate(this._DatePaid); }
        }


        public virtual string SalesRep
        {
            get { return this._SalesRep; }
            set { this._SalesRep = value; }
        }


        public virtual string CustomerName
        {
            get { return this._CustomerName; }
            set { this._CustomerName = value; }
        }


        public virtual string PaymentMethod
        {
            get { return this._PaymentMethod; }
            set { this._PaymentMethod = value; }
        }


        protected virtual System.Nullable<decimal> CuFSubtotal
        {
            get { return this._CuFSubtotal; }
            set { this._CuFSubtotal = value; }
        }

        /// <summary>
        /// The value of field CuFSubtotal. This could be default value or 0 if the database contains NULL.
        /// </summary>
        /// <returns cref="decimal">The value of field CuFSubtotal.</returns>
        public decimal NnCuFSubtotal
        {
            // A null subtotal is shown as 0 for arithmetic, for example when adding rows up for
            // totals. The Str getter still formats the raw nullable field.
            get { return this.CuFSubtotal ?? 0; }
        }


        public virtual string StrCuFSubtotal
        {
            // The foreign subtotal is formatted with the currency from
            // GetDefaultForeignCurrencyId, which subclasses can override. Home-currency figures
            // below use GetCurrencyFigureAndRound without a currency id.
            get { return StringUtil.GetCurrencyFigure(this.GetDefaultForeignCurrencyId(), this._CuFSubtotal); }
        }


        protected virtual System.Nullable<decimal> CuHSubtotal
        {
            get { return this._CuHSubtotal; }
            set { this._CuHSubtotal = value; }
        }

        /// <summary>
        /// The value of field CuHSubtotal. This could be default value or 0 if the database contains NULL.
        /// </summary>
        /// <returns cref="decimal">The value of field CuHSubtotal.</returns>
        public decimal NnCuHSubtotal
        {
            get { return this.CuHSubtotal ?? 0; }
        }

        public virtual string StrCuHSubtotal
        {
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHSubtotal); }
        }


        protected virtual System.Nullable<decimal> CuHProfit
        {
            get { return this._CuHProfit; }
            set { this._CuHProfit = value; }
        }

        /// <summary>
        /// The value of field CuHProfit. This could be default value or 0 if the database contains NULL.
        /// </summary>
        /// <returns cref="decimal">The value of field CuHProfit.</returns>
        public decimal NnCuHProfit
        {
            get { return this.CuHProfit ?? 0; }
        }

        public virtual string StrCuHProfit
        {
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHProfit); }
        }


        protected virtual System.Nullable<int> CurrencyId
        {
            get { return this._CurrencyId; }
            set { this._CurrencyId = value; }
        }


        protected virtual System.Nullable<decimal> ExchangeRate
        {
            get { return this._ExchangeRate; }
            set { this._ExchangeRate = value; }
        }

        /// <summary>
        /// The value of field ExchangeRate. This could be default value or 0 if the database contains NULL.
        /// </summary>
        /// <returns cref="decimal">The value of field ExchangeRate.</returns>
        public decimal NnExchangeRate
        {
            // A missing rate becomes 0 here, so any division by NnExchangeRate must first check
            // for zero.
            get { return this.ExchangeRate ?? 0; }
        }


        protected virtual System.Nullable<decimal> CuHCost
        {
            get { return this._CuHCost; }
            set { this._CuHCost = value; }
        }

        /// <summary>
        /// The value of field CuHCost. This could be default value or 0 if the database contains NULL.
        /// </summary>
        /// <returns cref="decimal">The value of field CuHCost.</returns>
        public decimal NnCuHCost
        {
            get { return this.CuHCost ?? 0; }
        }

        public virtual string StrCuHCost
        {
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHCost); }
        }


        public virtual string SoCustom1
        {
            get { return this._SoCustom1; }
            set { this._SoCustom1 = value; }
        }


        public virtual string SoCustom2
        {
            get { return this._SoCustom2; }
            set { this._SoCustom2 = value; }
        }


        public virtual string SoCustom3
        {
            get { return this._SoCustom3; }
            set { this._SoCustom3 = value; }
        }


        /// <summary>
        /// Gets full list broken rules.
        /// </summary>
        /// <returns cref="List(Of BrokenRule)">Full list broken rules.</returns>
        public virtual System.Collections.Generic.List<BrokenRule> GetFullBrokenRules()
        {

            // A new list is returned, so callers can change it without affecting
            // BrokenRulesCollection.
            System.Collections.Generic.List<BrokenRule> lstRules = new System.Collections.Generic.List<BrokenRule>();
            // Retrieve property-level rules
            foreach (BrokenRule rule in this.BrokenRulesCollection)
            {
                lstRules.Add(rule);
            }
            return lstRules;
        }
        #endregion

        #region CodeGen: AddBusinessRules

        /// <summary>
        /// Adds the business rules, including the custom ones of the child class.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // The base rule set is empty. Every rule comes from DoAddCustomBusinessRules overrides
            // in subclasses.
            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Allow child to implement custom AddBusinessRules.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        #endregion

		/// <summary>
		/// Only implemented in the root object; raises an application flow exception here.
		/// </summary>
		/// <returns cref="bool">True</returns>
        public bool NoNeedForSaving()
        {
            // The call is expected to throw. The return below is only there so the method
            // compiles, and callers should not rely on getting true back.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }


        #region CodeGen: AddAuthorizationRules

        /// <summary>
        /// Allow Classes to override AddAuthorizationRules.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Checks if the current user can execute the DataPortal_Create method on the GenReportSalesRepReport class.
        /// </summary>
        /// <returns cref="bool">True if user can execute method else False.</returns>
        public virtual bool CanAddObject()
        {
            // Every permission check returns true unless a subclass overrides it.
            bool result = true;
            return result;
        }

        /// <summary>
        /// Checks if the current user has permission to get (execute the FetchObject method))
        /// </summary>
        /// <returns cref="bool">True if user can execute method else false.</returns>
        public virtual bool CanGetObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Checks if the current user has permission to delete (execute the DataPortal_Delete) method.
        /// </summary>
        /// <returns cref="bool">True if user can execute method else false.</returns>
        public virtual bool CanDeleteObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Checks if the current user has permission to edit current object.
        /// This verifies if the user permission to execute the InsertObject and UpdateObject methods
        /// The method verifies if the user has the permission to execute the CreateObject method.
        /// </summary>
        /// <returns cref="bool">True if user can execute method else false.</returns>
        public virtual bool CanEditObject()
        {
            bool result = true;
            return result;
        }

        #endregion

        #region CodeGen: GetIdValue

        /// <summary>
        /// Overridden. Returns the id value of this object.
        /// </summary>
        /// <returns cref="object">The id value.</returns>
        protected override object GetIdValue()
        {
            return this._myId;
        }
        #endregion

        #region CodeGen: MethodCloneFrom

        /// <summary>
        /// Clone data from another ReportSalesRepReport object.
        /// </summary>
        /// <param name="source" cref="ReportSalesRepReport">The source ReportSalesRepReport object.</param>
        public void CloneFrom(ReportSalesRepReport source)
        {
            // The copy follows the same field list as Fetch. A new column has to be added both
            // here and in Fetch, or the copy will silently keep its old value.
            this._OrderNumber = source._OrderNumber;
            this._PONumber = source._PONumber;
            this._OrderStatus = source._OrderStatus;
            this._OrderDate = source._OrderDate;
            this._Location = source._Location;
            this._InvoicedDate = source._InvoicedDate;
            this._DatePaid = source._DatePaid;
            this._SalesRep = source._SalesRep;
            this._CustomerName = source._CustomerName;
            this._PaymentMethod = source._PaymentMethod;
            this._CuFSubtotal = source._CuFSubtotal;
            this._CuHSubtotal = source._CuHSubtotal;
            this._CuHProfit = source._CuHProfit;
            this._CurrencyId = source._CurrencyId;
            this._ExchangeRate = source._ExchangeRate;
            this._CuHCost = source._CuHCost;
            this._SoCustom1 = source._SoCustom1;
            this._SoCustom2 = source._SoCustom2;
            this._SoCustom3 = source._SoCustom3;

            // The object is marked dirty after copying, so the copy counts as changed even when
            // every value matches the source. The object's id is not copied, so each copy keeps
            // its own negative id.
            this.MarkDirty();// mark dirty because transaction uncompleted yet.
        }
        #endregion

        #region CodeGen: SetNewId 

        /// <summary>
        /// Set ID to negative temp value.
        /// </summary>
        private int SetNewId()
        {
            int newId;
            int result;
            // The counter is static and shared by every instance, so the read, the decrement and
            // the wrap check must all happen under the same lock. Without it, two rows built on
            // different threads could get the same id.
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement hands out the current value and then moves the shared counter
                // down, so the first two objects get -1 and -2. Negative ids keep these in-memory
                // rows apart from any positive database key.
                newId = _lastId--;
                // The counter is reset once the id handed out reaches int.MinValue, so that value
                // itself is never used as an id. The row that hit it gets -1 and the counter
                // restarts at -1, which means the next object also gets -1. Ids can therefore
                // repeat after the wrap.
                if (newId == int.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                // The id is kept in an instance field and returned by GetIdValue. CSLA uses that
                // value for this object's Equals and GetHashCode.
                _myId = newId;
                result = _myId;
            }
            return result;
        }
        #endregion


        /// <summary>
        /// The logger is static and marked NonSerialized, so it is not carried along when the
        /// object is serialized. It is named after ReportSalesRepReport rather than this generated
        /// base class.
        /// </summary>
        [NonSerialized] protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesRepReport));	// Log4Net logging

        #region CodeGen: Protected variables
        // string & custom type specific default to String.Empty
        protected string _OrderNumber = string.Empty;
        protected string _PONumber = string.Empty;
        protected string _Location = string.Empty;
        protected string _SalesRep = string.Empty;
        protected string _CustomerName = string.Empty;
        protected string _PaymentMethod = string.Empty;
        protected string _SoCustom1 = string.Empty;
        protected string _SoCustom2 = string.Empty;
        protected string _SoCustom3 = string.Empty;

        // Id start with negative value
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new child object with default values.
        /// </summary>
        protected GenReportSalesRepReport()
        {
            // The same sequence runs as in the reader constructor, but without Fetch, so a new row
            // keeps its static defaults and empty strings.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Creates a child object loaded from the data reader.
        /// </summary>
        /// <param name="dr"></param>
        protected GenReportSalesRepReport(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            // The order matters. The id is set first and the object is marked as a child, then
            // static defaults are applied, and only then does Fetch overwrite them with reader
            // values. Rules are checked last, against the loaded data.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Called by constructor method. This should be overriden by child class.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Allow child class to override default SqlErrorParser.
        /// </summary>
        /// <remarks>
        /// Default to SqlErrorParser.PublicInstance
        /// </remarks>
        /// <returns cref="SqlErrorParser"> An instance of SqlErrorParser.</returns>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Method to create a new ReportSalesRepReport object.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create()
        {
            // RunLocal keeps creation on the client, without a trip to the data portal server.
            // Defaults are applied before the rules are checked.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Sets the default values assigned to the new record when the default constructor of the class "ReportSalesRepReport" is called.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }
        #endregion

        #region FetchFromDataReader

        /// <summary>
        /// Fetches child Object data/properties from the database and load them into fields.
        /// </summary>
        /// <param name="dr">The <see cref="NullableDataReader"></see> .</param>
        protected virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            this._OrderNumber = dr.GetString("OrderNumber");
            this._PONumber = dr.GetString("PONumber");
            // The nullable reads keep a missing value as null. The string reads are relied on to
            // supply the text columns.
            this._OrderStatus = dr.GetNullableInt32("OrderStatus");
            // SmartDate is built from whatever GetDateTime returns, and the field is never left
            // null here. As a result, the StrOrderDate, StrInvoicedDate and StrDatePaid getters
            // never receive a null date from a fetched row.
            this._OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
            this._Location = dr.GetString("Location");
            this._InvoicedDate = new SmartDate(dr.GetDateTime("InvoicedDate"));
            this._DatePaid = new SmartDate(dr.GetDateTime("DatePaid"));
            this._SalesRep = dr.GetString("SalesRep");
            this._CustomerName = dr.GetString("CustomerName");
            this._PaymentMethod = dr.GetString("PaymentMethod");
            this._CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
            this._CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
            this._CuHProfit = dr.GetNullableDecimal("CuHProfit");
            this._CurrencyId = dr.GetNullableInt32("CurrencyId");
            this._ExchangeRate = dr.GetNullableDecimal("ExchangeRate");
            this._CuHCost = dr.GetNullableDecimal("CuHCost");
            this._SoCustom1 = dr.GetString("SoCustom1");
            this._SoCustom2 = dr.GetString("SoCustom2");
            this._SoCustom3 = dr.GetString("SoCustom3");

            // MarkOld clears the new flag, so the object is treated as an existing record rather
            // than a new one. It must run after the fields are loaded. CheckRules then validates
            // the values just read in.
            MarkOld();// This has to be old, since the DataReader is from DB.
            this.ValidationRules.CheckRules();
        }
        #endregion
    }
    #endregion
}

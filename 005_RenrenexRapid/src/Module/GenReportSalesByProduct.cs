using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportSalesByProduct (generated).<br/>
	/// This is a generated <see cref="GenReportSalesByProduct"/> business object.
	/// </summary>
[Serializable]
	public class GenReportSalesByProduct : RenrenexBusinessBase<ReportSalesByProduct>, IRenrenexBusinessBase, IObjectWithCategory
	{

        #region IDs and simple member variables
        // ================================================================================
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportSalesByProduct));

		/// <summary>
		/// Shared across all instances so that every object built in this process gets its own
		/// temporary id. Guarded by _lastLockObject in SetNewId.
		/// </summary>
		private static int _lastId = -1;
        /// <summary>
        /// Lock object for _lastId. Taken through TimedLock so that concurrent constructors never
        /// hand out the same id.
        /// </summary>
        private static Object _lastLockObject = new object();

        /// <summary>
        /// Gets the Current Currency Id for subclass to override.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            // The foreign-currency figures are formatted in this row's own CurrencyId unless a
            // subclass overrides this. A null CurrencyId is passed on to the formatter unchanged.
            return CurrencyId;
        }

		#endregion
		#region Properties that map individual fields in the Business Object
        // ================================================================================
		
        #region PropertyInfo ItemName
        /// <summary>
        /// Gets or sets the Item Name (full name, normally used for screen display).
        /// </summary>
        public virtual string ItemName
        {
			get { return _ItemName; }
			set { _ItemName = value; }
        }
        #endregion
		
        #region PropertyInfo ItemDescription
        /// <summary>
        /// Gets or sets the Item Description (full name, normally used for screen display).
        /// </summary>
        public virtual string ItemDescription
        {
			get { return _ItemDescription; }
			set { _ItemDescription = value; }
        }
        #endregion
		
        #region PropertyInfo Uom
        /// <summary>
        /// Gets or sets the Uom (Unit of Measurement).
        /// </summary>
        public virtual string Uom
        {
			get { return _Uom; }
			set { _Uom = value; }
        }
        #endregion
		
        #region PropertyInfo CategoryId
        /// <summary>
        /// Gets or sets the Category Id.
        /// </summary>
        public virtual int CategoryId
        {
			get { return _CategoryId; }
			set { _CategoryId = value; }
        }
        #endregion
		
        #region PropertyInfo CategoryName
        /// <summary>
        /// Returns the parent category name.
        /// </summary>
        public string CategoryName
        {
			// Looked up from the category cache on every read. Nothing is stored on the row, so
			// the name follows the cache.
			get { return CategoryCacheListManager.Instance.GetCategoryName(CategoryId); }
        }
        #endregion
		
        #region PropertyInfo CategoryOrder
        /// <summary>
        /// Returns the parent category order.
        /// </summary>
        public int CategoryOrder
        {
			// A category with no entry in the mapping sorts as 0.
			get { return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId, 0); }
        }
        #endregion
		
        #region PropertyInfo StrCategoryOrder
        /// <summary>
        /// Returns the parent category order in sortable string format (8 digits).
        /// </summary>
        public string StrCategoryOrder
        {
			// Zero-padded to 8 digits so that text sorting matches number sorting, for example 42
			// becomes "00000042" and comes before "00000100". Values above 8 digits are not padded
			// further and no longer line up.
			get { return CategoryOrder.ToString("D8"); }
        }
        #endregion
		
        #region PropertyInfo SalesQuantity
		/// <summary>
        /// Gets or sets the Sales Quantity for subclass to override.
        /// </summary>
        protected virtual decimal? SalesQuantity
        {
			get { return _SalesQuantity; }
			set { _SalesQuantity = value; }
        }
        #endregion
		
        #region PropertyInfo NnSalesQuantity
		/// <summary>
        /// Gets the Sales Quantity as not-null value.
        /// </summary>
        public decimal NnSalesQuantity
        {
			// A missing quantity counts as 0, so totals over many rows never hit a null.
			get { return SalesQuantity ?? 0; }
        }
        #endregion
		
        #region PropertyInfo StrSalesQuantity
		/// <summary>
        /// Gets the Sales Quantity in formatted string.
        /// </summary>
        public virtual string StrSalesQuantity
        {
			// Reads the _SalesQuantity field directly, not the virtual SalesQuantity property. An
			// override of SalesQuantity does not change this text.
			get { return StringUtil.GetUomQuantity(Uom, _SalesQuantity); }
        }
        #endregion
		
        #region PropertyInfo CuFRevenue
		/// <summary>
        /// Gets or sets the Cu F Revenue for subclass to override.
        /// </summary>
        protected virtual decimal? CuFRevenue
        {
			get { return _CuFRevenue; }
			set { _CuFRevenue = value; }
        }
        #endregion
		
        #region PropertyInfo NnCuFRevenue
		/// <summary>
        /// Gets the Cu F Revenue as not-null value.
        /// </summary>
        public decimal NnCuFRevenue
        {
			// A null revenue becomes 0 so it can be summed.
			get { return CuFRevenue ?? 0; }
        }
        #endregion
		
        #region PropertyInfo StrCuFRevenue
		/// <summary>
        /// Gets the Cu F Revenue in formatted string.
        /// </summary>
        public virtual string StrCuFRevenue
        {
			// Uses the foreign currency id from GetDefaultForeignCurrencyId. An override there
			// changes how this revenue is shown.
			get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFRevenue); }
        }
        #endregion
		
        #region PropertyInfo CuHRevenue
		/// <summary>
        /// Gets or sets the Cu H Revenue for subclass to override.
        /// </summary>
        protected virtual decimal? CuHRevenue
        {
			get { return _CuHRevenue; }
			set { _CuHRevenue = value; }
        }
        #endregion
		
        #region PropertyInfo NnCuHRevenue
		/// <summary>
        /// Gets the Cu H Revenue as not-null value.
        /// </summary>
        public decimal NnCuHRevenue
        {
			// A null revenue becomes 0 so it can be summed.
			get { return CuHRevenue ?? 0; }
        }
        #endregion
		
        #region PropertyInfo StrCuHRevenue
		/// <summary>
        /// Gets the Cu H Revenue in formatted string.
        /// </summary>
        public virtual string StrCuHRevenue
        {
			// No currency id is passed for home-currency figures, unlike StrCuFRevenue.
			get { return StringUtil.GetCurrencyFigureAndRound(_CuHRevenue); }
        }
        #endregion
		
        #region PropertyInfo CuHSalesCost
		/// <summary>
        /// Gets or sets the Cu H Sales Cost for subclass to override.
        /// </summary>
        protected virtual decimal? CuHSalesCost
        {
			get { return _CuHSalesCost; }
			set { _CuHSalesCost = value; }
        }
        #endregion
		
        #region PropertyInfo NnCuHSalesCost
		/// <summary>
        /// Gets the Cu H Sales Cost as not-null value.
        /// </summary>
        public decimal NnCuHSalesCost
        {
			// A null cost becomes 0 so it can be summed.
			get { return CuHSalesCost ?? 0; }
        }
        #endregion
		
        #region PropertyInfo StrCuHSalesCost
		/// <summary>
        /// Gets the Cu H Sales Cost in formatted string.
        /// </summary>
        public virtual string StrCuHSalesCost
        {
			// Home-currency figure, formatted the same way as StrCuHRevenue.
			get { return StringUtil.GetCurrencyFigureAndRound(_CuHSalesCost); }
        }
        #endregion
		
        #region PropertyInfo CuHSalesProfit
		/// <summary>
        /// Gets or sets the Cu H Sales Profit for subclass to override.
        /// </summary>
        protected virtual decimal? CuHSalesProfit
        {
			get { return _CuHSalesProfit; }
			set { _CuHSalesProfit = value; }
        }
        #endregion
		
        #region PropertyInfo NnCuHSalesProfit
		/// <summary>
        /// Gets the Cu H Sales Profit as not-null value.
        /// </summary>
        public decimal NnCuHSalesProfit
        {
			// A null profit becomes 0 so it can be summed.
			get { return CuHSalesProfit ?? 0; }
        }
        #endregion
		
        #region PropertyInfo StrCuHSalesProfit
		/// <summary>
        /// Gets the Cu H Sales Profit in formatted string.
        /// </summary>
        public virtual string StrCuHSalesProfit
        {
			// Home-currency figure, formatted the same way as StrCuHRevenue.
			get { return StringUtil.GetCurrencyFigureAndRound(_CuHSalesProfit); }
        }
        #endregion
		
        #region PropertyInfo OrderDate
		/// <summary>
        /// Gets or sets the Order Date for subclass to override.
        /// </summary>
        protected virtual SmartDate? OrderDate
        {
			get { return _OrderDate; }
			set { _OrderDate = value; }
        }
        #endregion
		
        #region PropertyInfo StrOrderDate
		/// <summary>
        /// Gets the Order Date in formatted string.
        /// </summary>
        public virtual string StrOrderDate
        {
			get { return StringUtil.GetFormattedDate(_OrderDate); }
        }
        #endregion
		
        #region PropertyInfo InvoicedDate
		/// <summary>
        /// Gets or sets the Invoiced Date for subclass to override.
        /// </summary>
        protected virtual SmartDate? InvoicedDate
        {
			get { return _InvoicedDate; }
			set { _InvoicedDate = value; }
        }
        #endregion
		
        #region PropertyInfo StrInvoicedDate
		/// <summary>
        /// Gets the Invoiced Date in formatted string.
        /// </summary>
        public virtual string StrInvoicedDate
        {
			get { return StringUtil.GetFormattedDate(_InvoicedDate); }
        }
        #endregion
		
        #region PropertyInfo CurrencyId
		/// <summary>
        /// Gets or sets the Currency Id for subclass to override.
        /// </summary>
        protected virtual int? CurrencyId
        {
			get { return _CurrencyId; }
			set { _CurrencyId = value; }
        }
        #endregion
		
        #region PropertyInfo ExchangeRate
		/// <summary>
        /// Gets or sets the Exchange Rate for subclass to override.
        /// </summary>
        protected virtual decimal? ExchangeRate
        {
			get { return _ExchangeRate; }
			set { _ExchangeRate = value; }
        }
        #endregion
		
        #region PropertyInfo NnExchangeRate
		/// <summary>
        /// Gets the Exchange Rate as not-null value.
        /// </summary>
        public decimal NnExchangeRate
        {
			// A null rate is returned as 0. Callers that divide by this value must check for zero
			// first.
			get { return ExchangeRate ?? 0; }
        }
        #endregion
		
        #region PropertyInfo SalesRep
        /// <summary>
        /// Gets or sets the Sales Rep.
        /// </summary>
        public virtual string SalesRep
        {
			get { return _SalesRep; }
			set { _SalesRep = value; }
        }
        #endregion
		
        #region PropertyInfo CombinedDate
		/// <summary>
        /// Gets or sets the Combined Date for subclass to override.
        /// </summary>
        protected virtual SmartDate? CombinedDate
        {
			get { return _CombinedDate; }
			set { _CombinedDate = value; }
        }
        #endregion
		
        #region PropertyInfo StrCombinedDate
		/// <summary>
        /// Gets the Combined Date in formatted string.
        /// </summary>
        public virtual string StrCombinedDate
        {
			get { return StringUtil.GetFormattedDate(_CombinedDate); }
        }
        #endregion
		
        #region PropertyInfo RequestShipDate
		/// <summary>
        /// Gets or sets the Request Ship Date for subclass to override.
        /// </summary>
        protected virtual SmartDate? RequestShipDate
        {
			get { return _RequestShipDate; }
			set { _RequestShipDate = value; }
        }
        #endregion
		
        #region PropertyInfo StrRequestShipDate
		/// <summary>
        /// Gets the Request Ship Date in formatted string.
        /// </summary>
        public virtual string StrRequestShipDate
        {
			get { return StringUtil.GetFormattedDate(_RequestShipDate); }
        }
        #endregion
		
        #region PropertyInfo OrderNumber
        /// <summary>
        /// Gets or sets the Order Number.
        /// </summary>
        public virtual string OrderNumber
        {
			get { return _OrderNumber; }
			set { _OrderNumber = value; }
        }
        #endregion
		
        #region PropertyInfo PONumber
        /// <summary>
        /// Gets or sets the PO Number (Customer's Purchase Order).
        /// </summary>
        public virtual string PONumber
        {
			get { return _PONumber; }
			set { _PONumber = value; }
        }
        #endregion
		
        #region PropertyInfo Location
        /// <summary>
        /// Gets or sets the Location.
        /// </summary>
        public virtual string Location
        {
			get { return _Location; }
			set { _Location = value; }
        }
        #endregion
		
        #region PropertyInfo CustomerName
        /// <summary>
        /// Gets or sets the Customer Name.
        /// </summary>
        public virtual string CustomerName
        {
			get { return _CustomerName; }
			set { _CustomerName = value; }
        }
        #endregion
		
        #region PropertyInfo PricingSchemeName
        /// <summary>
        /// Gets or sets the Pricing Scheme Name.
        /// </summary>
        public virtual string PricingSchemeName
        {
			get { return _PricingSchemeName; }
			set { _PricingSchemeName = value; }
        }
        #endregion
		
        #region PropertyInfo SoCustom1
        /// <summary>
        /// Gets or sets the So Custom 1.
        /// </summary>
        public virtual string SoCustom1
        {
			get { return _SoCustom1; }
			set { _SoCustom1 = value; }
        }
        #endregion
		
        #region PropertyInfo SoCustom2
        /// <summary>
        /// Gets or sets the So Custom 2.
        /// </summary>
        public virtual string SoCustom2
        {
			get { return _SoCustom2; }
			set { _SoCustom2 = value; }
        }
        #endregion
		
        #region PropertyInfo SoCustom3
        /// <summary>
        /// Gets or sets the So Custom 3.
        /// </summary>
        public virtual string SoCustom3
        {
			get { return _SoCustom3; }
			set { _SoCustom3 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom1
        /// <summary>
        /// Gets or sets the Item instance custom variable 1.
        /// </summary>
        public virtual string ProductCustom1
        {
			get { return _ProductCustom1; }
			set { _ProductCustom1 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom2
        /// <summary>
        /// Gets or sets the Item instance custom variable 2.
        /// </summary>
        public virtual string ProductCustom2
        {
			get { return _ProductCustom2; }
			set { _ProductCustom2 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom3
        /// <summary>
        /// Gets or sets the Item instance custom variable 3.
        /// </summary>
        public virtual string ProductCustom3
        {
			get { return _ProductCustom3; }
			set { _ProductCustom3 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom4
        /// <summary>
        /// Gets or sets the Item instance custom variable 4.
        /// </summary>
        public virtual string ProductCustom4
        {
			get { return _ProductCustom4; }
			set { _ProductCustom4 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom5
        /// <summary>
        /// Gets or sets the Item instance custom variable 5.
        /// </summary>
        public virtual string ProductCustom5
        {
			get { return _ProductCustom5; }
			set { _ProductCustom5 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom6
        /// <summary>
        /// Gets or sets the Item instance custom variable 6.
        /// </summary>
        public virtual string ProductCustom6
        {
			get { return _ProductCustom6; }
			set { _ProductCustom6 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom7
        /// <summary>
        /// Gets or sets the Item instance custom variable 7.
        /// </summary>
        public virtual string ProductCustom7
        {
			get { return _ProductCustom7; }
			set { _ProductCustom7 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom8
        /// <summary>
        /// Gets or sets the Item instance custom variable 8.
        /// </summary>
        public virtual string ProductCustom8
        {
			get { return _ProductCustom8; }
			set { _ProductCustom8 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom9
        /// <summary>
        /// Gets or sets the Item instance custom variable 9.
        /// </summary>
        public virtual string ProductCustom9
        {
			get { return _ProductCustom9; }
			set { _ProductCustom9 = value; }
        }
        #endregion
		
        #region PropertyInfo ProductCustom10
        /// <summary>
        /// Gets or sets the Item instance custom variable 10.
        /// </summary>
        public virtual string ProductCustom10
        {
			get { return _ProductCustom10; }
			set { _ProductCustom10 = value; }
        }
        #endregion

		#endregion

        #region Generated Validations & DataAccess
		// ====================================================================================================

        #region Read Property Business Rules
        // ================================================================================

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
			// First copy the parent collection

			List<BrokenRule> list = new List<BrokenRule>();
			
			// Copies the rules into a new list so callers can change it without touching the
			// object's own rule collection.
			foreach (BrokenRule br in this.BrokenRulesCollection)
			{
				list.Add(br);
			}
			
			return list;
        }
		
        #region Add CustomBusinessRules
        /// <summary>
        /// The only source of rules here is DoAddCustomBusinessRules. With no override, validation
        /// has nothing to check.
        /// </summary>
        protected override void AddBusinessRules()
        {
			DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Used to apply custom business rules when CSLA validation is failed.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }
        #endregion
		
		#region Methods which determine if object can be deleted
		
        public bool NoNeedForSaving()
        {
			// This object is built as a child (MarkAsChild in the constructors), so asking it
			// whether saving can be skipped is treated as an application flow error.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
        }
		#endregion

        #endregion

        #region Authorization Rules

        /// <summary>
        /// Rule Setup for Security.
        /// </summary>
        protected

		override void AddAuthorizationRules()
		{
        }

		/// <summary>
		/// Middle-Tier Logic for Security for the creation of a new object (NOT used for Object maintenance).
		/// If the method is not overridden, it does nothing.
		/// </summary>
		/// <returns>True if user has this type of access.</returns>
		public virtual bool CanAddObject()
		{
			// Grants access by default. A subclass must override this to restrict it.
			return true;
		}

		/// <summary>
		/// Middle-Tier Logic for access to existing object (NOT used for Object Load).
		/// If the method is not overridden, it does nothing.
		/// </summary>
		/// <returns>True if user has this type of access.</returns>
		public virtual bool CanGetObject()
		{
			// Grants access by default. A subclass must override this to restrict it.
			return true;
		}

		/// <summary>
		/// Middle-Tier Logic for Deletion of existing objects (NOT used for Object Maintenance).
		/// If the method is not overridden, it does nothing.
		/// </summary>
		/// <returns>True if user has this type of access.</returns>
		public virtual bool CanDeleteObject()
		{
			// Deletion is allowed unless a subclass overrides this.
			bool canDelete = true;
			return canDelete;
		}

		/// <summary>
		/// Middle-Tier Logic for Updating of existing objects.
		/// If the method is not overridden, it does nothing.
		/// </summary>
		/// <returns>True if user has this type of access.</returns>
		public virtual bool CanEditObject()
		{
			// Editing is allowed unless a subclass overrides this.
			bool canEdit = true;
			return canEdit;
		}

		#endregion

        #region GetIdValue
		// ================================================================================
		
        private int _myId;

        /// <summary>
        /// Returns the temporary id from SetNewId rather than any database key. Two rows with
        /// identical data therefore still count as different objects.
        /// </summary>
        protected override object GetIdValue()
        {
			return _myId;
        }

        /// <summary>
        /// Assigns the next temporary (negative) id to this object.
        /// </summary>
        /// <returns>The id assigned.</returns>
        private int SetNewId()
        {
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: newId gets the current value and the counter moves down one. The
                // first object gets -1, the next -2, and so on. Ids stay negative so they cannot
                // be mistaken for database keys.
                int newId = _lastId--;
                // Once the counter reaches int.MinValue it restarts at -1. After about 2^31
                // objects, ids begin to repeat.
                if (newId == int.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                // The object's identity is stored only here. GetIdValue returns it to CSLA for
                // equality checks.
                _myId = newId;
                return _myId;
            }
        }

        #endregion

		#region Copy From
        // ================================================================================

        /// <summary>
        /// Copies the values from another bus. object of the same type.
        /// </summary>
        public void CloneFrom(ReportSalesByProduct source)
        {
			// First copy all the local variables from the source object

			this._ItemName = source._ItemName;

			// Each field is copied at the field level, so property overrides in subclasses are
			// bypassed. _myId is not copied, so the copy keeps its own temporary id.
			this._ItemDescription = source._ItemDescription;

			this._Uom = source._Uom;

			this._CategoryId = source._CategoryId;

			this._SalesQuantity = source._SalesQuantity;

			this._CuFRevenue = source._CuFRevenue;

			this._CuHRevenue = source._CuHRevenue;

			this._CuHSalesCost = source._CuHSalesCost;

			this._CuHSalesProfit = source._CuHSalesProfit;

			this._OrderDate = source._OrderDate;

			this._InvoicedDate = source._InvoicedDate;

			this._CurrencyId = source._CurrencyId;

			this._ExchangeRate = source._ExchangeRate;

			this._SalesRep = source._SalesRep;

			this._CombinedDate = source._CombinedDate;

			this._RequestShipDate = source._RequestShipDate;

			this._OrderNumber = source._OrderNumber;

			this._PONumber = source._PONumber;

			this._Location = source._Location;

			this._CustomerName = source._CustomerName;

			this._PricingSchemeName = source._PricingSchemeName;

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

            // The copy is marked changed even when the values match the source. Code that checks
            // IsDirty will see it as modified.
            MarkDirty();
        }
        #endregion

		#region Initialize Fields
		// ================================================================================

        protected string _ItemName = string.Empty;

        protected string _ItemDescription = string.Empty;

        protected string _Uom = string.Empty;

		// CategoryId: value type variable. No Initialization Needed.
		protected int _CategoryId;

        // Value type variable: We can keep as is.
        protected decimal? _SalesQuantity;

        // Value type variable: We can keep as is.
        protected decimal? _CuFRevenue;

        // Value type variable: We can keep as is.
        protected decimal? _CuHRevenue;

        // Value type variable: We can keep as is.
        protected decimal? _CuHSalesCost;

        // Value type variable: We can keep as is.
        protected decimal? _CuHSalesProfit;

        // Value type variable: We can keep as is.
        protected SmartDate? _OrderDate;

        // Value type variable: We can keep as is.
        protected SmartDate? _InvoicedDate;

        // Value type variable: We can keep as is.
        protected int? _CurrencyId;

        // Value type variable: We can keep as is.
        protected decimal? _ExchangeRate;

        protected string _SalesRep = string.Empty;

        // Value type variable: We can keep as is.
        protected SmartDate? _CombinedDate;

        // Value type variable: We can keep as is.
        protected SmartDate? _RequestShipDate;

        protected string _OrderNumber = string.Empty;

        protected string _PONumber = string.Empty;

        protected string _Location = string.Empty;

        protected string _CustomerName = string.Empty;

        protected string _PricingSchemeName = string.Empty;

        protected string _SoCustom1 = string.Empty;

        protected string _SoCustom2 = string.Empty;

        protected string _SoCustom3 = string.Empty;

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
		#endregion
		#region Constructor, Factory methods, DP Create/Fetch
		// ================================================================================

        /// <summary>
        /// GenReportSalesByProduct Constructor for subclass to call.
        /// </summary>
        protected GenReportSalesByProduct() : base()
        {
		    // The id is assigned first, so the object has an identity before anything else runs.
		    SetNewId();
		    // Report rows are always children. They are saved, if at all, through their parent
		    // list and never on their own.
		    MarkAsChild();
        	// Defaults are applied before the rule check so the rules see them.
        	SetStaticDefaultValues();
			// Runs validation once on the defaults, so broken rules are known before any edit.
			ValidationRules.CheckRules();
        }
		
        /// <summary>
        /// GenReportSalesByProduct Constructor for subclass to call.
        /// </summary>
        /// <param name="dr">The data reader to pass in.</param>
        protected GenReportSalesByProduct(NullableDataReader dr) : base()
        {
		    // Same order as the parameterless constructor, with the reader load added between
		    // defaults and validation.
		    SetNewId();
		    MarkAsChild();
        	// Defaults are set before Fetch, so any column the reader loads overwrites them.
        	SetStaticDefaultValues();
			// Fetch itself ends with MarkOld and CheckRules, so the rules run a second time below.
			Fetch(dr);
			ValidationRules.CheckRules();
        }
		
        /// <summary>
        /// Builds the object with default values when new-ly established.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {

		}

        /// <summary>
        /// Gets the exclusive SqlErrorParser instance for this type.
        /// By default, the public instance of SqlErrorParser is used.
        /// Override to get a different instance.
        /// </summary>
        /// <returns>The exclusive SqlErrorParser instance for this type.</returns>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // All types share one parser unless a subclass returns its own.
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes Create run on the calling side without a trip to the data portal server.
        /// Anything done in DoSetDefaultValues must not need the database tier.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Default values come from overrides only. The base version leaves the fields at their
            // initial values.
            DoSetDefaultValues();
			ValidationRules.CheckRules();

        }

		/// <summary>
		/// Sets the default values when created.
		/// </summary>
        public virtual void DoSetDefaultValues()
        {

		}

		/// <summary>
		/// Loads a GenReportSalesByProduct object from the database.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Value Type : No Database Null Processing needed.
			_ItemName = dr.GetString("ItemName");

            // Value Type : No Database Null Processing needed.
			_ItemDescription = dr.GetString("ItemDescription");

            // Value Type : No Database Null Processing needed.
			_Uom = dr.GetString("Uom");

            // The assertion only fires in Debug builds. In Release a null CategoryId reaches
            // GetInt32 without this check.
            System.Diagnostics.Debug.Assert(!dr.IsDBNull("CategoryId"), "Value of CategoryId is DBNull in the database.");
            // CategoryId is a plain int, unlike the nullable numeric fields below.
            _CategoryId = dr.GetInt32("CategoryId");

            // Value Type : Reference expression is No Database Null.
            _SalesQuantity = dr.GetNullableDecimal("SalesQuantity");

            // Value Type : Reference expression is No Database Null.
            _CuFRevenue = dr.GetNullableDecimal("CuFRevenue");

            // Value Type : Reference expression is No Database Null.
            _CuHRevenue = dr.GetNullableDecimal("CuHRevenue");

            // Value Type : Reference expression is No Database Null.
            _CuHSalesCost = dr.GetNullableDecimal("CuHSalesCost");

            // Value Type : Reference expression is No Database Null.
            _CuHSalesProfit = dr.GetNullableDecimal("CuHSalesProfit");

            // Reference Type : Reference No Database Null.
            _OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));

            // Reference Type : Reference No Database Null.
            _InvoicedDate = new SmartDate(dr.GetDateTime("InvoicedDate"));

            // Value Type : Reference expression is No Database Null.
            _CurrencyId = dr.GetNullableInt32("CurrencyId");

            // Value Type : Reference expression is No Database Null.
            _ExchangeRate = dr.GetNullableDecimal("ExchangeRate");

            // Value Type : No Database Null Processing needed.
			_SalesRep = dr.GetString("SalesRep");

            // Reference Type : Reference No Database Null.
            _CombinedDate = new SmartDate(dr.GetDateTime("CombinedDate"));

            // Reference Type : Reference No Database Null.
            _RequestShipDate = new SmartDate(dr.GetDateTime("RequestShipDate"));

            // Value Type : No Database Null Processing needed.
			_OrderNumber = dr.GetString("OrderNumber");

            // Value Type : No Database Null Processing needed.
			_PONumber = dr.GetString("PONumber");

            // Value Type : No Database Null Processing needed.
			_Location = dr.GetString("Location");

            // Value Type : No Database Null Processing needed.
			_CustomerName = dr.GetString("CustomerName");

            // Value Type : No Database Null Processing needed.
			_PricingSchemeName = dr.GetString("PricingSchemeName");

            // Value Type : No Database Null Processing needed.
			_SoCustom1 = dr.GetString("SoCustom1");

            // Value Type : No Database Null Processing needed.
			_SoCustom2 = dr.GetString("SoCustom2");

            // Value Type : No Database Null Processing needed.
			_SoCustom3 = dr.GetString("SoCustom3");

            // Value Type : No Database Null Processing needed.
			_ProductCustom1 = dr.GetString("ProductCustom1");

            // Value Type : No Database Null Processing needed.
			_ProductCustom2 = dr.GetString("ProductCustom2");

            // Value Type : No Database Null Processing needed.
			_ProductCustom3 = dr.GetString("ProductCustom3");

            // Value Type : No Database Null Processing needed.
			_ProductCustom4 = dr.GetString("ProductCustom4");

            // Value Type : No Database Null Processing needed.
			_ProductCustom5 = dr.GetString("ProductCustom5");

            // Value Type : No Database Null Processing needed.
			_ProductCustom6 = dr.GetString("ProductCustom6");

            // Value Type : No Database Null Processing needed.
			_ProductCustom7 = dr.GetString("ProductCustom7");

            // Value Type : No Database Null Processing needed.
			_ProductCustom8 = dr.GetString("ProductCustom8");

            // Value Type : No Database Null Processing needed.
			_ProductCustom9 = dr.GetString("ProductCustom9");

            // Value Type : No Database Null Processing needed.
			_ProductCustom10 = dr.GetString("ProductCustom10");
			// Rows loaded from the reader are flagged as existing rather than new, so CSLA treats
			// them as already stored.
			MarkOld();
			// Validates the loaded values so broken rules reflect what came from the database.
			ValidationRules.CheckRules();
        }
        #endregion
		#endregion
		
	}
}

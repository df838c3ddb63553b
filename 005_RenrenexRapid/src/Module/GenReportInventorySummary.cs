using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using log4net;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base; //taken by global renrenex constraints.
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module{
	/// <summary>
	/// Generated base class GenReportInventorySummary - ReportInventorySummary
	/// </summary>
	[Serializable]
	public class GenReportInventorySummary : RenrenexBusinessBase<ReportInventorySummary>, IObjectWithCategory
	{
	#region " Attributes and Properties "

		#region " Attributes "
		#region " Protected "
        protected string _ItemName = string.Empty;
        protected string _ItemDescription = string.Empty;
        protected string _Uom = string.Empty;
        protected int _CategoryId = 0;
        protected decimal _QuantityOnHand = (decimal)0;
        protected decimal _QuantitySold = (decimal)0;
        protected decimal _QuantityOnOrder = (decimal)0;
        protected decimal _QuantityAvailable = (decimal)0;
        protected decimal _CuHUnitCost = (decimal)0;
        protected decimal? _CuHTotalCostValue = null;
        protected decimal? _CuFUnitPrice = null;
        protected decimal? _CuFTotalSalesValue = null;
        protected int? _CurrencyId = null;
        protected decimal? _CuHUnitPrice = null;
        protected decimal? _CuHTotalSalesValue = null;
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

		#region " Public "
        
		#endregion



		#endregion

		#region " Properties "

		#region " Public "

		/// <summary>
		/// Database table mapping: ItemName<br />
		/// Type: String
		/// </summary>
		public virtual string ItemName
		{
			get { return _ItemName; }
			set { _ItemName = value; }
				
		}

		/// <summary>
		/// Database table mapping: ItemDescription<br />
		/// Type: String
		/// </summary>
		public virtual string ItemDescription
		{
			get { return _ItemDescription; }
			set { _ItemDescription = value; }
				
		}

		/// <summary>
		/// Database table mapping: Uom<br />
		/// Type: String
		/// </summary>
		public virtual string Uom
		{
			get { return _Uom; }
			set { _Uom = value; }
				
		}

		/// <summary>
		/// Database table mapping: CategoryId<br />
		/// Type: Int32
		/// </summary>
		public virtual int CategoryId
		{
			get { return _CategoryId; }
			set { _CategoryId = value; }
				
		}

		/// <summary>
		/// Custom Property, no database mapping<br />
		/// </summary>
		public string CategoryName
		{

			// The name is looked up in the category cache on every read and is never stored on
			// this object.
			get { return CategoryCacheListManager.Instance.GetCategoryName(CategoryId); }
				
		}

		/// <summary>
		/// Custom Property, no database mapping<br />
		/// </summary>
		public int CategoryOrder
		{

			// Categories missing from the mapping get order 0.
			get { return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId, 0); }
				
		}

		/// <summary>
		/// Custom Property, no database mapping<br />
		/// </summary>
		public string StrCategoryOrder
		{

			// The order is zero-padded to 8 digits so text sorting matches numeric order. For
			// example, 42 becomes "00000042" and sorts before 100 ("00000100").
			get { return CategoryOrder.ToString("D8"); }
				
		}

		/// <summary>
		/// Database table mapping: QuantityOnHand<br />
		/// Type: Decimal<br />
		/// PermissionCode: QUANTITY_ONHAND
		/// </summary>
		public virtual decimal QuantityOnHand
		{
			get { return _QuantityOnHand; }
			set { _QuantityOnHand = value; }
				
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrQuantityOnHand
		{
			// The quantity is formatted according to the item's Uom, so Uom must be set for the
			// displayed string to be correct.
			get { return StringUtil.GetUomQuantity(Uom, _QuantityOnHand); }
		}

		/// <summary>
		/// Database table mapping: QuantitySold<br />
		/// Type: Decimal<br />
		/// PermissionCode: QUANTITY_SOLD
		/// </summary>
		public virtual decimal QuantitySold
		{
			get { return _QuantitySold; }
			set { _QuantitySold = value; }
				
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrQuantitySold
		{
			get { return StringUtil.GetUomQuantity(Uom, _QuantitySold); }
		}

		/// <summary>
		/// Database table mapping: QuantityOnOrder<br />
		/// Type: Decimal<br />
		/// PermissionCode: QUANTITY_ONORDER
		/// </summary>
		public virtual decimal QuantityOnOrder
		{
			get { return _QuantityOnOrder; }
			set { _QuantityOnOrder = value; }
				
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrQuantityOnOrder
		{
			get { return StringUtil.GetUomQuantity(Uom, _QuantityOnOrder); }
		}

		/// <summary>
		/// Database table mapping: QuantityAvailable<br />
		/// Type: Decimal<br />
		/// PermissionCode: QUANTITY_AVAILABLE
		/// </summary>
		public virtual decimal QuantityAvailable
		{
			get { return _QuantityAvailable; }
			set { _QuantityAvailable = value; }
				
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrQuantityAvailable
		{
			get { return StringUtil.GetUomQuantity(Uom, _QuantityAvailable); }
		}

		/// <summary>
		/// Database table mapping: CuHUnitCost<br />
		/// Type: Decimal<br />
		/// PermissionCode: INVENTORY_TOTAL_COST_UNIT
		/// </summary>
		public virtual decimal CuHUnitCost
		{
			get { return _CuHUnitCost; }
			set { _CuHUnitCost = value; }
				
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrCuHUnitCost
		{
			get { return StringUtil.GetCurrencyFigure(_CuHUnitCost); }
		}

		protected virtual decimal? CuHTotalCostValue
		{
			get { return _CuHTotalCostValue; }
			set { _CuHTotalCostValue = value; }
		}

		/// <summary>
		/// A null total shows here as 0, while the Str variant receives the raw nullable value.
		/// </summary>
		public decimal NnCuHTotalCostValue {
			get { return CuHTotalCostValue ?? 0; }
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrCuHTotalCostValue
		{
			// Home-currency totals and unit price go through the rounding formatter, but home unit
			// cost does not.
			get { return StringUtil.GetCurrencyFigureAndRound(_CuHTotalCostValue); }
		}

		protected virtual decimal? CuFUnitPrice
		{
			get { return _CuFUnitPrice; }
			set { _CuFUnitPrice = value; }
		}

		public decimal NnCuFUnitPrice {
			get { return CuFUnitPrice ?? 0; }
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrCuFUnitPrice
		{
			// Foreign figures are formatted with the currency from GetDefaultForeignCurrencyId,
			// and that currency may be null.
			get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFUnitPrice); }
		}

		protected virtual decimal? CuFTotalSalesValue
		{
			get { return _CuFTotalSalesValue; }
			set { _CuFTotalSalesValue = value; }
		}

		public decimal NnCuFTotalSalesValue {
			get { return CuFTotalSalesValue ?? 0; }
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrCuFTotalSalesValue
		{
			get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTotalSalesValue); }
		}

		protected  virtual int? CurrencyId
		{
			get { return _CurrencyId; }
			set { _CurrencyId = value; }
		}

		/// <summary>
		/// By default this returns the row's own CurrencyId. Overriding it changes how both
		/// foreign-currency strings are formatted.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return CurrencyId;
		}

		protected virtual decimal? CuHUnitPrice
		{
			get { return _CuHUnitPrice; }
			set { _CuHUnitPrice = value; }
		}

		public decimal NnCuHUnitPrice {
			get { return CuHUnitPrice ?? 0; }
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrCuHUnitPrice
		{
			get { return StringUtil.GetCurrencyFigureAndRound(_CuHUnitPrice); }
		}

		protected virtual decimal? CuHTotalSalesValue
		{
			get { return _CuHTotalSalesValue; }
			set { _CuHTotalSalesValue = value; }
		}

		public decimal NnCuHTotalSalesValue {
			get { return CuHTotalSalesValue ?? 0; }
		}

		/// <summary>
		/// Custom Property for UI Presentation purpose<br />
		/// </summary>
		public virtual string StrCuHTotalSalesValue
		{
			get { return StringUtil.GetCurrencyFigureAndRound(_CuHTotalSalesValue); }
		}

		/// <summary>
		/// Database table mapping: ProductCustom1<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom1
		{
			get { return _ProductCustom1; }
			set { _ProductCustom1 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom2<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom2
		{
			get { return _ProductCustom2; }
			set { _ProductCustom2 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom3<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom3
		{
			get { return _ProductCustom3; }
			set { _ProductCustom3 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom4<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom4
		{
			get { return _ProductCustom4; }
			set { _ProductCustom4 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom5<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom5
		{
			get { return _ProductCustom5; }
			set { _ProductCustom5 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom6<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom6
		{
			get { return _ProductCustom6; }
			set { _ProductCustom6 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom7<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom7
		{
			get { return _ProductCustom7; }
			set { _ProductCustom7 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom8<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom8
		{
			get { return _ProductCustom8; }
			set { _ProductCustom8 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom9<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom9
		{
			get { return _ProductCustom9; }
			set { _ProductCustom9 = value; }
				
		}

		/// <summary>
		/// Database table mapping: ProductCustom10<br />
		/// Type: String
		/// </summary>
		public virtual string ProductCustom10
		{
			get { return _ProductCustom10; }
			set { _ProductCustom10 = value; }
				
		}



		#region "UI Mapping"

		/// <summary>
		/// The following methods are for UI mapping purpose only.
		/// </summary>

		public virtual List<BrokenRule> GetFullBrokenRules(){
			// This returns a new list holding the current broken rules. Changes to the list do not
			// affect the object's rules.
			List<BrokenRule> fullBrokenRulesList = new List<BrokenRule>();			;
			foreach (BrokenRule brokenRule in BrokenRulesCollection){
				fullBrokenRulesList.Add(brokenRule);
			}
			return fullBrokenRulesList;
		}
		#endregion

		#endregion

		#endregion

	#endregion

	#region " Business Rules "

		/// <summary>
		/// Each rule limits a property to (total digits, decimal places). For example, (18, 4)
		/// allows up to 14 digits before the point and 4 after. QuantityAvailable allows 19 digits
		/// and CuHUnitCost allows 22 with 8 decimals. The property names are passed as strings, so
		/// renaming a property without changing these strings disconnects its rule. Custom rules
		/// are added after the generated ones.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Only these five non-nullable values are checked. The nullable cost and price figures
			// have no precision rule.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityOnHand", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantitySold", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityOnOrder", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityAvailable", 19, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CuHUnitCost", 22, 8));
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
			// don't do anything
		}

		#region " Common Validation Rules "


		#region " SaveRules "


		#endregion

		#region " DeleteRules "


		#endregion


		#endregion

		#region " Object-level Validation Rules "


		#region " SaveRules "


		#endregion

		#region " DeleteRules "


		#endregion

		#endregion

		/// <summary>
		/// Normally this is used to clean up validation rule tracking
		/// within the current instance.If nothing needs to be done, just simply return true.
		/// If something special needs to be done to avoid unnecessary processing for saving,
		/// you can do it here.
		/// </summary>
		public bool NoNeedForSaving()
		{
			// This always throws for this class, so the return below is never reached.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		#region " BookAheadValidation "


		#endregion


	#endregion

	#region " Authorization Rules "

		protected override void AddAuthorizationRules()
		{
		}

		#region " Common Security Rules "


		#endregion

		#region " Configure Model Authorization Rules "

		/// <summary>
		/// Override this to get custom authorization rule applied.
		/// </summary>
		#region " Authorization Security Rules "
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
		#endregion


	#endregion

	#region " Factory Methods "

		/// <summary>
		/// The logger is static, so NonSerialized has no effect on serialization here. The logger
		/// is registered under the derived ReportInventorySummary type.
		/// </summary>
		[NonSerialized]
		protected static new readonly ILog log = LogManager.GetLogger(typeof(ReportInventorySummary));
		
		/// <summary>
		/// Instance ids count down from -1 (-1, -2, -3 ...), so they stay negative and apart from
		/// each other within one process.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int _myId;
		private int SetNewId(){
			int result;
			using (TimedLock.Lock(_lastLockObject)){
				// The post-decrement hands out the current value and moves the counter on, all
				// inside the lock, so two threads never get the same id.
				result = _lastId--;
				// When the counter has run down to int.MinValue, the numbering restarts at -1 and
				// the next object gets -2. Ids can then repeat across very long runs.
				if (result == int.MinValue){
					result = -1;
					_lastId = -1;
				}
				_myId = result;
			}
			return result;
		}

		/// <summary>
		/// Each object's identity is the id handed out by SetNewId in the constructor, not any
		/// field read from the reader.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}

		/// <summary>
		/// This copies every backing field, including the nullable ones and CurrencyId, straight
		/// from the source. It bypasses the property setters and leaves the id unchanged. A field
		/// added to the class must also be copied here, or clones will silently keep its default.
		/// </summary>
		public void CloneFrom(ReportInventorySummary source)
		{
			_ItemName = source._ItemName;
			_ItemDescription = source._ItemDescription;
			_Uom = source._Uom;
			_CategoryId = source._CategoryId;
			_QuantityOnHand = source._QuantityOnHand;
			_QuantitySold = source._QuantitySold;
			_QuantityOnOrder = source._QuantityOnOrder;
			_QuantityAvailable = source._QuantityAvailable;
			_CuHUnitCost = source._CuHUnitCost;
			_CuHTotalCostValue = source._CuHTotalCostValue;
			_CuFUnitPrice = source._CuFUnitPrice;
			_CuFTotalSalesValue = source._CuFTotalSalesValue;
			_CurrencyId = source._CurrencyId;
			_CuHUnitPrice = source._CuHUnitPrice;
			_CuHTotalSalesValue = source._CuHTotalSalesValue;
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
			
			// Marking dirty here means a cloned object counts as changed even when every value
			// matches the source.
			MarkDirty();
		
		}
	

		/// <summary>
		/// Every instance is created as a child object with validation already run, so
		/// BrokenRulesCollection is filled before any caller reads it.
		/// </summary>
		protected GenReportInventorySummary()
		{
			/* Require use of factory methods */
			SetNewId();
			MarkAsChild();
			// Static defaults are set before the rules are checked, so overrides of
			// SetStaticDefaultValues are validated too.
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// The reader constructor sets defaults first, then Fetch overwrites every mapped field.
		/// Rules are checked once inside Fetch and again here.
		/// </summary>
		protected GenReportInventorySummary(NullableDataReader dr)
		{
			/* Require use of factory methods */
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			
			Fetch(dr);
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Factory Methods to return exception analyzer
		/// To change the analyzer, just overwrite one of the following two override methods.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		#region "Backdoor for scaffold procedures-related logic"
		protected virtual void SetStaticDefaultValues()
		{
		}

		/// <summary>
		/// To initialize the new object with default data.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Default values are applied before validation, so the rules see the initial state.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// To initialize the new object with default data.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
			// don't do anything now because the properties are just initialized inline without special requirements.
		}
		#endregion


		/// <summary>
		/// Fetch data to populate the attributes of the object.
		/// </summary>
		/// <param name="dr">NullableDataReader</param>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// GetString, GetInt32 and GetDecimal are used for non-nullable fields, and the
			// Nullable variants keep a database NULL as null. The column names must match the
			// query's result set exactly.
			_ItemName = dr.GetString("ItemName");
			_ItemDescription = dr.GetString("ItemDescription");
			_Uom = dr.GetString("Uom");
			_CategoryId = dr.GetInt32("CategoryId");
			_QuantityOnHand = dr.GetDecimal("QuantityOnHand");
			_QuantitySold = dr.GetDecimal("QuantitySold");
			_QuantityOnOrder = dr.GetDecimal("QuantityOnOrder");
			_QuantityAvailable = dr.GetDecimal("QuantityAvailable");
			_CuHUnitCost = dr.GetDecimal("CuHUnitCost");
			_CuHTotalCostValue = dr.GetNullableDecimal("CuHTotalCostValue");
			_CuFUnitPrice = dr.GetNullableDecimal("CuFUnitPrice");
			_CuFTotalSalesValue = dr.GetNullableDecimal("CuFTotalSalesValue");
			_CurrencyId = dr.GetNullableInt32("CurrencyId");
			_CuHUnitPrice = dr.GetNullableDecimal("CuHUnitPrice");
			_CuHTotalSalesValue = dr.GetNullableDecimal("CuHTotalSalesValue");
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
			// MarkOld flags the record as loaded from storage rather than new, before the rules
			// run on the loaded values.
			MarkOld();
			ValidationRules.CheckRules();
		}

		#region " Delete "

		#region " Common Security Rules "


		#endregion



		#region " DataPortal_DeleteSelf "


		#endregion


		#region " DataPortal_Delete "


		#endregion



		#endregion




	#endregion

	}
}

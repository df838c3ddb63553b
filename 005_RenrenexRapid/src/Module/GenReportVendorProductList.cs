/*
 * Holds one row of a vendor product report as a CSLA child business object: item, category,
 * vendor, prices in F and H forms, a last-updated date and twenty custom text fields. A row is
 * built by the reader constructor, which gives the object a negative temporary id, marks it as a
 * child, applies static defaults, copies each named column into the protected fields through Fetch
 * and then runs validation. Each nullable price has three views: a protected nullable property, a
 * public decimal that reads null as 0, and a formatted string built by StringUtil. CloneFrom
 * copies every data field from another instance, and the empty virtual hooks let a derived class
 * add defaults, rules and a foreign currency.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generic base for ReportVendorProductList, which passes itself as the type argument and can
	/// fill the empty virtual hooks declared here.
	/// </summary>
	[Serializable]
	public class GenReportVendorProductList : RenrenexBusinessBase<ReportVendorProductList>, IRenrenexBusinessBase, IObjectWithCategory
	{
		#region Business Methods
		/// <summary>
		/// Backing field for CategoryId, which CategoryName and CategoryOrder read on every access.
		/// </summary>
		protected int _CategoryId;


    /// <summary>
    /// Returns null here, so the F-price strings pass a null currency id to
    /// StringUtil.GetCurrencyFigure unless a derived class overrides this to supply one.
    /// </summary>
    protected virtual Nullable<int> GetDefaultForeignCurrencyId()
{
 return null;
}


    public virtual string ItemName {
      get { return this._ItemName; }
      set { this._ItemName = value; }
    }

		protected string _ItemName = string.Empty;


    public virtual string ItemDescription {
      get { return this._ItemDescription; }
      set { this._ItemDescription = value; }
    }

		protected string _ItemDescription = string.Empty;


    public virtual int CategoryId {
      get { return _CategoryId; }
      set { this._CategoryId = value; }
    }



    /// <summary>
    /// Not stored: each read asks the CategoryCacheListManager singleton for the name of the
    /// current CategoryId.
    /// </summary>
    public string CategoryName {
    get{
      return Module.CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId);
    }}

    public int CategoryOrder{
      get{
      // Looks up the category's ordinal, passing 0 as the default, so every read reflects the
      // current CategoryId.
      return Category.CategoryIdToOrdinalMapping.GetWithDefault(this.CategoryId,0);      }}

    public string StrCategoryOrder{
      get{
        // Pads the ordinal to eight digits, so text sorting matches numeric order for non-negative
        // values: 42 becomes "00000042" and sorts before 130 as "00000130".
        return CategoryOrder.ToString("D8");  
      }
    }

    public virtual string VendorName {
      get { return this._VendorName; }
      set { this._VendorName = value; }
    }

		protected string _VendorName = string.Empty;


    public virtual string VendorItemCode {
      get { return this._VendorItemCode; }
      set { this._VendorItemCode = value; }
    }

		protected string _VendorItemCode = string.Empty;


    /// <summary>
    /// Protected, so outside code reads this price only through the Nn and Str properties below.
    /// </summary>
    protected virtual Nullable<decimal> CuFVendorProductPrice {
      get { return this._CuFVendorProductPrice; }
      set { this._CuFVendorProductPrice = value; }
    }
    public decimal NnCuFVendorProductPrice {
      // A null price reads as 0 and 12.5 reads as 12.5, so callers can add these values without
      // null checks.
      get { return this.CuFVendorProductPrice == null ? 0 : this.CuFVendorProductPrice.GetValueOrDefault();}
    }
    public virtual string StrCuFVendorProductPrice {
      // Reads the backing field rather than the virtual property, so overriding
      // CuFVendorProductPrice does not change this string; the currency id comes from
      // GetDefaultForeignCurrencyId.
      get { return StringUtil.GetCurrencyFigure(this.GetDefaultForeignCurrencyId(), this._CuFVendorProductPrice);}
    }
		protected Nullable<decimal> _CuFVendorProductPrice;



    protected virtual Nullable<decimal> CuHVendorProductPrice {
      get { return this._CuHVendorProductPrice; }
      set { this._CuHVendorProductPrice = value; }
    }
    public decimal NnCuHVendorProductPrice {
      get { return this.CuHVendorProductPrice == null ? 0 : this.CuHVendorProductPrice.GetValueOrDefault();}
    }
    public virtual string StrCuHVendorProductPrice {
      // H prices go through GetCurrencyFigureAndRound with no currency id, unlike the F prices,
      // which pass GetDefaultForeignCurrencyId.
      get { return StringUtil.GetCurrencyFigureAndRound(this._CuHVendorProductPrice);}
    }
		protected Nullable<decimal> _CuHVendorProductPrice;


    public virtual SmartDate LastUpdatedDate {
      get { return this._LastUpdatedDate; }
      set { this._LastUpdatedDate = value; }
    }

    public virtual string StrLastUpdatedDate {
      // Formats the stored SmartDate through StringUtil; the getter reads the field directly, not
      // the virtual property.
      get { return StringUtil.GetFormattedDate(this._LastUpdatedDate); }
    }


		protected SmartDate _LastUpdatedDate;


    /// <summary>
    /// Non-nullable, and Fetch reads it with GetInt32, unlike SalesCurrencyId, which keeps null.
    /// </summary>
    public virtual int VendorCurrencyId {
      get { return this._VendorCurrencyId; }
      set { this._VendorCurrencyId = value; }
    }

		protected int _VendorCurrencyId;


    protected virtual Nullable<decimal> CuFUnitPrice {
      get { return this._CuFUnitPrice; }
      set { this._CuFUnitPrice = value; }
    }
    public decimal NnCuFUnitPrice {
      get { return this.CuFUnitPrice == null ? 0 : this.CuFUnitPrice.GetValueOrDefault();}
    }
    public virtual string StrCuFUnitPrice {
      get { return StringUtil.GetCurrencyFigure(this.GetDefaultForeignCurrencyId(), this._CuFUnitPrice);}
    }
		protected Nullable<decimal> _CuFUnitPrice;


    /// <summary>
    /// Has no public accessor here; it is only filled by Fetch and copied by CloneFrom.
    /// </summary>
    protected virtual Nullable<int> SalesCurrencyId {
      get { return this._SalesCurrencyId; }
      set { this._SalesCurrencyId = value; }
    }

		protected Nullable<int> _SalesCurrencyId;


    protected virtual Nullable<decimal> CuHUnitPrice {
      get { return this._CuHUnitPrice; }
      set { this._CuHUnitPrice = value; }
    }
    public decimal NnCuHUnitPrice {
      get { return this.CuHUnitPrice == null ? 0 : this.CuHUnitPrice.GetValueOrDefault();}
    }
    public virtual string StrCuHUnitPrice {
      get { return StringUtil.GetCurrencyFigureAndRound(this._CuHUnitPrice);}
    }
		protected Nullable<decimal> _CuHUnitPrice;


    /// <summary>
    /// Same three-view pattern as the other H prices: nullable and protected, a null-as-0 decimal,
    /// and a rounded string.
    /// </summary>
    protected virtual Nullable<decimal> CuHUnitProfit {
      get { return this._CuHUnitProfit; }
      set { this._CuHUnitProfit = value; }
    }
    public decimal NnCuHUnitProfit {
      get { return this.CuHUnitProfit == null ? 0 : this.CuHUnitProfit.GetValueOrDefault();}
    }
    public virtual string StrCuHUnitProfit {
      get { return StringUtil.GetCurrencyFigureAndRound(this._CuHUnitProfit);}
    }
		protected Nullable<decimal> _CuHUnitProfit;


    /// <summary>
    /// Each custom field starts as an empty string and Fetch fills it from the column with the same
    /// name.
    /// </summary>
    public virtual string ProductCustom1 {
      get { return this._ProductCustom1; }
      set { this._ProductCustom1 = value; }
    }

		protected string _ProductCustom1 = string.Empty;


    public virtual string ProductCustom2 {
      get { return this._ProductCustom2; }
      set { this._ProductCustom2 = value; }
    }

		protected string _ProductCustom2 = string.Empty;


    public virtual string ProductCustom3 {
      get { return this._ProductCustom3; }
      set { this._ProductCustom3 = value; }
    }

		protected string _ProductCustom3 = string.Empty;


    public virtual string ProductCustom4 {
      get { return this._ProductCustom4; }
      set { this._ProductCustom4 = value; }
    }

		protected string _ProductCustom4 = string.Empty;


    public virtual string ProductCustom5 {
      get { return this._ProductCustom5; }
      set { this._ProductCustom5 = value; }
    }

		protected string _ProductCustom5 = string.Empty;


    public virtual string ProductCustom6 {
      get { return this._ProductCustom6; }
      set { this._ProductCustom6 = value; }
    }

		protected string _ProductCustom6 = string.Empty;


    public virtual string ProductCustom7 {
      get { return this._ProductCustom7; }
      set { this._ProductCustom7 = value; }
    }

		protected string _ProductCustom7 = string.Empty;


    public virtual string ProductCustom8 {
      get { return this._ProductCustom8; }
      set { this._ProductCustom8 = value; }
    }

		protected string _ProductCustom8 = string.Empty;


    public virtual string ProductCustom9 {
      get { return this._ProductCustom9; }
      set { this._ProductCustom9 = value; }
    }

		protected string _ProductCustom9 = string.Empty;


    public virtual string ProductCustom10 {
      get { return this._ProductCustom10; }
      set { this._ProductCustom10 = value; }
    }

		protected string _ProductCustom10 = string.Empty;


    /// <summary>
    /// The vendor custom fields follow the same pattern as the product ones: empty by default,
    /// loaded and cloned by name.
    /// </summary>
    public virtual string VendorCustom1 {
      get { return this._VendorCustom1; }
      set { this._VendorCustom1 = value; }
    }

		protected string _VendorCustom1 = string.Empty;


    public virtual string VendorCustom2 {
      get { return this._VendorCustom2; }
      set { this._VendorCustom2 = value; }
    }

		protected string _VendorCustom2 = string.Empty;


    public virtual string VendorCustom3 {
      get { return this._VendorCustom3; }
      set { this._VendorCustom3 = value; }
    }

		protected string _VendorCustom3 = string.Empty;


    public virtual string VendorCustom4 {
      get { return this._VendorCustom4; }
      set { this._VendorCustom4 = value; }
    }

		protected string _VendorCustom4 = string.Empty;


    public virtual string VendorCustom5 {
      get { return this._VendorCustom5; }
      set { this._VendorCustom5 = value; }
    }

		protected string _VendorCustom5 = string.Empty;


    public virtual string VendorCustom6 {
      get { return this._VendorCustom6; }
      set { this._VendorCustom6 = value; }
    }

		protected string _VendorCustom6 = string.Empty;


    public virtual string VendorCustom7 {
      get { return this._VendorCustom7; }
      set { this._VendorCustom7 = value; }
    }

		protected string _VendorCustom7 = string.Empty;


    public virtual string VendorCustom8 {
      get { return this._VendorCustom8; }
      set { this._VendorCustom8 = value; }
    }

		protected string _VendorCustom8 = string.Empty;


    public virtual string VendorCustom9 {
      get { return this._VendorCustom9; }
      set { this._VendorCustom9 = value; }
    }

		protected string _VendorCustom9 = string.Empty;


    public virtual string VendorCustom10 {
      get { return this._VendorCustom10; }
      set { this._VendorCustom10 = value; }
    }

		protected string _VendorCustom10 = string.Empty;


    /// <summary>
    /// Copies the rules into a new list, so the caller can change the list without touching
    /// BrokenRulesCollection; it returns an empty list when no rule is broken.
    /// </summary>
    public virtual List<BrokenRule> GetFullBrokenRules() {
      List<BrokenRule> fullBrokenRules = new List<BrokenRule>();
      foreach (BrokenRule rule in this.BrokenRulesCollection) {
        fullBrokenRules.Add(rule);
      }
      return fullBrokenRules;
    }

    /// <summary>
    /// Delegates to DoAddCustomBusinessRules, which is empty here, so the CheckRules calls in the
    /// constructors and in DataPortal_Create only evaluate rules that a derived class adds.
    /// </summary>
    protected override void AddBusinessRules() {
      DoAddCustomBusinessRules();
    }
		protected virtual void DoAddCustomBusinessRules() {
		}

    /// <summary>
    /// Calls ThrowNewApplicationFlowException with a message saying this is only implemented in the
    /// root object; the return below is reached only if that call returns.
    /// </summary>
    public bool NoNeedForSaving() {
      ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
    }

    /// <summary>
    /// Registers no per-property authorization rules; the object-level Can methods below decide
    /// access instead.
    /// </summary>
    protected override void AddAuthorizationRules()
{	
}
    #endregion // Business Methods
		
    #region ObjectAuthorizationRules

    /// <summary>
    /// Checks if the current user can create a new ReportVendorProductList object.
    /// </summary>
    /// <returns>
    /// A value indicating if the current user has permission to perform the action.
    /// </returns>
    public virtual bool CanAddObject()
    {
      // Unconditionally true; the Can methods are virtual so a derived class can restrict access.
      return true;
    }

    /// <summary>
    /// Checks if the current user can get an existing ReportVendorProductList object.
    /// </summary>
    /// <returns>
    /// A value indicating if the current user has permission to perform the action.
    /// </returns>
    public virtual bool CanGetObject()
    {
      return true;
    }

    /// <summary>
    /// Checks if the current user can delete a ReportVendorProductList object.
    /// </summary>
    /// <returns>
    /// A value indicating if the current user has permission to perform the action.
    /// </returns>
    public virtual bool CanDeleteObject()
    {
		  bool result = true;
			return result;
    }

    /// <summary>
    /// Checks if the current user can edit a ReportVendorProductList object.
    /// </summary>
    /// <returns>
    /// A value indicating if the current user has permission to perform the action.
    /// </returns>
    public virtual bool CanEditObject()
    {
		  bool result = true;
			return result;
    }
    #endregion  // ObjectAuthorizationRules

    #region Id Value
/// <summary>
/// Returns the negative id set by SetNewId in each constructor; CSLA uses this value to tell
/// instances apart.
/// </summary>
protected override object GetIdValue()
{
 return _myId;
 }
  private int _myId;
    #endregion  // Id Value
		
    #region Factory Methods





/// <summary>
/// Copies every data field but not _myId, so the target keeps its own temporary id. Strings,
/// nullables and SmartDate are immutable or value types, so no data is shared afterwards. MarkDirty
/// makes the target count as changed.
/// </summary>
public void CloneFrom(ReportVendorProductList source) {
 this._ItemName = source._ItemName;
 this._ItemDescription = source._ItemDescription;
 this._CategoryId = source._CategoryId;
 this._VendorName =source._VendorName;
 this._VendorItemCode = source._VendorItemCode;
 this._CuFVendorProductPrice = source._CuFVendorProductPrice;
 this._CuHVendorProductPrice = source._CuHVendorProductPrice;
 this._LastUpdatedDate = source._LastUpdatedDate;
 this._VendorCurrencyId =source._VendorCurrencyId;
 this._CuFUnitPrice = source._CuFUnitPrice;
 this._SalesCurrencyId = source._SalesCurrencyId;
 this._CuHUnitPrice = source._CuHUnitPrice;
 this._CuHUnitProfit = source._CuHUnitProfit;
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
 this._VendorCustom1 = source._VendorCustom1;
 this._VendorCustom2 = source._VendorCustom2;
 this._VendorCustom3 = source._VendorCustom3;
 this._VendorCustom4 = source._VendorCustom4;
 this._VendorCustom5 = source._VendorCustom5;
 this._VendorCustom6 = source._VendorCustom6;
 this._VendorCustom7 = source._VendorCustom7;
 this._VendorCustom8 = source._VendorCustom8;
 this._VendorCustom9 = source._VendorCustom9;
 this._VendorCustom10 = source._VendorCustom10;
  this.MarkDirty();
}

    /// <summary>
    /// Inside a TimedLock on the shared static lock, the object takes the current counter value and
    /// the counter moves down one. The first object gets -1 and the next gets -2. When the value
    /// taken is int.MinValue, the object gets -1 and the counter is reset to -1, which overwrites
    /// the int.MaxValue that the unchecked decrement would leave.
    /// </summary>
    private int SetNewId() {
      int newId, ret;
      using (TimedLock.Lock(_lastLockObject)) {
        newId = _lastId--;
        if (newId == int.MinValue) {
          newId = -1;
          _lastId = -1;
        }
        _myId = newId;
        ret = _myId;
      }
      return ret;
    }
    /// <summary>
    /// Shared by all instances; it starts at -1 and only moves down until the reset, so every id
    /// handed out is negative.
    /// </summary>
    private static int _lastId = -1;
    private static object _lastLockObject = new object();

		/// <summary>
		/// Order matters: the id is set first, the object is marked as a child, and static defaults
		/// are applied before CheckRules so that rules see the defaulted values.
		/// </summary>
		protected GenReportVendorProductList() {
      /* require use of factory method */
      this.SetNewId();
      this.MarkAsChild();
      this.SetStaticDefaultValues();
      this.ValidationRules.CheckRules();
		}
    /// <summary>
    /// Fetch runs after SetStaticDefaultValues, so column values overwrite any static default.
    /// Fetch already calls CheckRules, so rules run again after it returns.
    /// </summary>
    protected GenReportVendorProductList(NullableDataReader dr) {
      this.SetNewId();
      this.MarkAsChild();
      this.SetStaticDefaultValues();
      Fetch(dr);
      this.ValidationRules.CheckRules();
    }

    /// <summary>
    /// Empty hook that both constructors call before any data is loaded.
    /// </summary>
    protected virtual void SetStaticDefaultValues() {
    }    

		
		/// <summary>
		/// Returns the shared SqlErrorParser.PublicInstance; it is virtual so a derived class can
		/// supply its own parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
		  return SqlErrorParser.PublicInstance;
		}

    /// <summary>
    /// RunLocal makes the CSLA data portal run DataPortal_Create on the calling side. It applies
    /// DoSetDefaultValues and then validates the result.
    /// </summary>
    [Csla.RunLocalAttribute()]
		protected override void DataPortal_Create() {
      DoSetDefaultValues();
      this.ValidationRules.CheckRules();
		}
    public virtual void DoSetDefaultValues() {
    }

		/// <summary>
		/// Reads every column by name, so the reader must supply all of them. Nullable prices and
		/// SalesCurrencyId keep database nulls, while CategoryId and VendorCurrencyId are read as
		/// plain ints.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
    {
      _ItemName = dr.GetString("ItemName");
      _ItemDescription = dr.GetString("ItemDescription");
      _CategoryId = dr.GetInt32("CategoryId");
      _VendorName = dr.GetString("VendorName");
      _VendorItemCode = dr.GetString("VendorItemCode");
      _CuFVendorProductPrice = dr.GetNullableDecimal("CuFVendorProductPrice");
      _CuHVendorProductPrice = dr.GetNullableDecimal("CuHVendorProductPrice");
      _LastUpdatedDate = dr.GetSmartDate("LastUpdatedDate",true);
      _VendorCurrencyId = dr.GetInt32("VendorCurrencyId");
      _CuFUnitPrice = dr.GetNullableDecimal("CuFUnitPrice");
      _SalesCurrencyId = dr.GetNullableInt32("SalesCurrencyId"); 
      _CuHUnitPrice = dr.GetNullableDecimal("CuHUnitPrice");
      _CuHUnitProfit = dr.GetNullableDecimal("CuHUnitProfit");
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
      // Marks the object as existing and unchanged, so a freshly loaded row is not treated as new
      // or dirty.
      this.MarkOld();
      this.ValidationRules.CheckRules();
		}
		#endregion  // Factory Methods
  
    #region Log
    /// <summary>
    /// A single static logger for the class, named after ReportVendorProductList.
    /// </summary>
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger (typeof (ReportVendorProductList));
    #endregion

  }
}

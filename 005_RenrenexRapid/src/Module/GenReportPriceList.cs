/*
 * Holds one row of a price-list report as a CSLA child business object: item name and description,
 * category, selling and discounted prices in a foreign (CuF) and home (CuH) currency, unit cost,
 * unit of measure and ten custom text fields. Rows read from a database come in through the
 * NullableDataReader constructor, which runs Fetch to copy the columns, mark the object old and
 * check rules; the parameterless constructor builds an empty object instead. Each nullable price
 * has a protected property, a public Nn view that turns null into 0, and a Str view that formats
 * the raw field through StringUtil. Identity comes from a negative counter shared by every
 * instance, not from a database key.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable lets the object be serialized, which CSLA relies on when it moves or clones
    /// business objects.
    /// </summary>
    [Serializable]
    public class GenReportPriceList : Renrenex.Rapid.Base.RenrenexBusinessBase<ReportPriceList>, Renrenex.Rapid.Base.IRenrenexBusinessBase, IObjectWithCategory
    {
        #region Attribute declarations
        /// <summary>
        /// Null means no price was given; the Nn properties turn null into 0, while the Str
        /// properties pass the raw null to the formatter.
        /// </summary>
        protected decimal? _CuFDiscountedPrice = null;
        protected decimal? _CuHDiscountedPrice = null;
        /// <summary>
        /// String fields start empty rather than null, so a new object that never goes through
        /// Fetch still returns empty strings.
        /// </summary>
        protected string _ItemName = string.Empty;
        protected string _ItemDescription = string.Empty;
        /// <summary>
        /// CategoryId defaults to 0; CategoryName, CategoryOrder and StrCategoryOrder all derive
        /// their values from it on each read.
        /// </summary>
        protected int _CategoryId = 0;
        protected decimal? _CuFBasePrice = null;
        /// <summary>
        /// Nullable currency of the row; the foreign-currency Str properties pick it up through
        /// GetDefaultForeignCurrencyId.
        /// </summary>
        protected int? _CurrencyId = null;
        protected decimal? _CuHBasePrice = null;
        protected decimal? _CuHUnitCost = null;
        protected string _Uom = string.Empty;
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

        #region Methods

        /// <summary>
        /// Supplies the currency used to format the CuF figures; it returns the row's own
        /// CurrencyId, including null, and is virtual so a subclass can choose a different
        /// currency.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return CurrencyId;
        }
        #endregion

        #region name:CuFDiscountedPrice caption:Discounted Price (CuF) type:decimal? acc:R/W section:Basics order:7 page:0 align:right dt:currency mask:c
        protected virtual decimal? CuFDiscountedPrice
        {
            get
            {
                return _CuFDiscountedPrice;
            }
            set
            {
                _CuFDiscountedPrice = value;
            }
        }

        /// <summary>
        /// Reads through the virtual property, so an override of CuFDiscountedPrice changes this
        /// value; a row with no discounted price yields 0m here.
        /// </summary>
        public decimal NnCuFDiscountedPrice
        {
            get { return CuFDiscountedPrice ?? 0; }
        }

        public virtual string StrCuFDiscountedPrice
        {
            // Reads the backing field directly, so an override of the property does not affect
            // this string, and null reaches the formatter unchanged.
            get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), this._CuFDiscountedPrice); }
        }

        #endregion

        #region name:CuHDiscountedPrice caption:Discounted Price (CuH) type:decimal? acc:R section:Basics order:9 page:0 align:right dt:currency mask:c
        protected virtual decimal? CuHDiscountedPrice
        {
            get
            {
                return _CuHDiscountedPrice;
            }
            set
            {
                _CuHDiscountedPrice = value;
            }
        }

        public decimal NnCuHDiscountedPrice
        {
            get { return CuHDiscountedPrice ?? 0; }
        }

        public virtual string StrCuHDiscountedPrice
        {
            // Home-currency figures pass no currency id and use the rounding variant of the
            // formatter.
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHDiscountedPrice); }
        }

        #endregion

        #region name:ItemName caption:Name type:string acc:R/W section:Basics order:1 page:0 dt:text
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
        #endregion

        #region name:ItemDescription caption:Description type:string acc:R/W section:Basics order:2 page:0 dt:text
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
        #endregion

        #region name:CategoryId caption:Category type:int acc:R/W section:Basics order:3 page:0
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
        #endregion

        #region name:CategoryName caption:Category Name type:string acc:R section:Categorization order:3 page:0

        public string CategoryName
        {
            get
            {
                // Looked up in the shared category cache on every read; the name is never stored
                // on this object.
                return CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId);
            }
        }
        #endregion

        #region name:CategoryOrder caption:Category Order type:int acc:R section:Categorization order:4 page:0
        public int CategoryOrder
        {
            get
            {
                // Ids missing from the ordinal mapping fall back to 0.
                return Category.CategoryIdToOrdinalMapping.GetWithDefault(this.CategoryId, 0);
            }
        }
        #endregion

        #region name:StrCategoryOrder caption:Category Order type:string acc:R section:Categorization order:4 page:0
        public string StrCategoryOrder
        {
            get
            {
                // "D8" pads to eight digits so a text sort matches the numeric order, e.g. order
                // 42 becomes "00000042" and sorts before 100 ("00000100").
                return this.CategoryOrder.ToString("D8");
            }
        }
        #endregion

        #region name:CuFBasePrice caption:Selling Price (CuF) type:decimal? acc:R/W section:Basics order:5 page:0 align:right dt:currency mask:c
        protected virtual decimal? CuFBasePrice
        {
            get
            {
                return _CuFBasePrice;
            }
            set
            {
                _CuFBasePrice = value;
            }
        }

        public decimal NnCuFBasePrice
        {
            get { return CuFBasePrice ?? 0; }
        }

        public virtual string StrCuFBasePrice
        {
            // Same formatting path as StrCuFDiscountedPrice: the currency comes from
            // GetDefaultForeignCurrencyId and the raw field is used.
            get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), this._CuFBasePrice); }
        }

        #endregion

        #region name:CurrencyId caption:Currency type:int? acc:R section:Basics order:6 page:0 align:right dt:currency
        /// <summary>
        /// Protected, so outside code sees the currency only through the formatted CuF strings.
        /// </summary>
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
        #endregion

        #region name:CuHBasePrice caption:Selling Price (CuH) type:decimal? acc:R/W section:Basics order:8 page:0 align:right dt:currency mask:c
        protected virtual decimal? CuHBasePrice
        {
            get
            {
                return _CuHBasePrice;
            }
            set
            {
                _CuHBasePrice = value;
            }
        }

        public decimal NnCuHBasePrice
        {
            get { return CuHBasePrice ?? 0; }
        }

        public virtual string StrCuHBasePrice
        {
            // Rounded home-currency figure, formatted the same way as StrCuHDiscountedPrice.
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHBasePrice); }
        }

        #endregion

        #region name:CuHUnitCost caption:Unit Cost (CuH) type:decimal? acc:R/W section:Basics order:10 page:0 align:right dt:currency mask:c
        protected virtual decimal? CuHUnitCost
        {
            get
            {
                return _CuHUnitCost;
            }
            set
            {
                _CuHUnitCost = value;
            }
        }

        public decimal NnCuHUnitCost
        {
            get { return CuHUnitCost ?? 0; }
        }

        public virtual string StrCuHUnitCost
        {
            // Unit cost uses the plain formatter without a currency id, not the rounding variant
            // used for the other CuH figures.
            get { return StringUtil.GetCurrencyFigure(this._CuHUnitCost); }
        }

        #endregion

        #region name:Uom caption:Uom type:string acc:R/W section:Basics order:11 page:0 dt:text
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
        #endregion

        #region name:ProductCustom1 caption:Product Custom 1 type:string acc:R/W section:Custom order:1 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom2 caption:Product Custom 2 type:string acc:R/W section:Custom order:2 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom3 caption:Product Custom 3 type:string acc:R/W section:Custom order:3 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom4 caption:Product Custom 4 type:string acc:R/W section:Custom order:4 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom5 caption:Product Custom 5 type:string acc:R/W section:Custom order:5 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom6 caption:Product Custom 6 type:string acc:R/W section:Custom order:6 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom7 caption:Product Custom 7 type:string acc:R/W section:Custom order:7 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom8 caption:Product Custom 8 type:string acc:R/W section:Custom order:8 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom9 caption:Product Custom 9 type:string acc:R/W section:Custom order:9 page:0 dt:text width:200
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
        #endregion

        #region name:ProductCustom10 caption:Product Custom 10 type:string acc:R/W section:Custom order:10 page:0 dt:text width:200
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
        #endregion

        #region Method GetFullBrokenRules
        /// <summary>
        /// Copies the CSLA broken-rules collection into a new standalone List, so the caller can
        /// add to or reorder it without touching the object's own rule state.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> BrokenRulesList = new List<BrokenRule>();
            foreach (BrokenRule oBrokenRule in this.BrokenRulesCollection)
            {
                BrokenRulesList.Add(oBrokenRule);
            }
            return BrokenRulesList;
        }
        #endregion

        #region Rule Methods
        /// <summary>
        /// CSLA calls this to register validation rules; all registration is passed to
        /// DoAddCustomBusinessRules, so with no override the CheckRules calls in the constructors
        /// and Fetch have no rules to evaluate.
        /// </summary>
        protected override void AddBusinessRules()
        {
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }
        #endregion

        #region Method NoNeedForSaving

        /// <summary>
        /// Child objects are saved through their parent, so this entry point is meant only for root
        /// objects.
        /// </summary>
        public bool NoNeedForSaving()
        {
            // This applies to all Root objects. All Child objects should throw an ApplicationFlowException 
            // if this accidentially gets called.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");

            // Reached only if the helper above returns without throwing.
            bool noNeedForSaving = true;

            return noNeedForSaving;
        }
        #endregion

        #region AuthorizationRules
        /// <summary>
        /// No authorization rules are registered; the Can* methods below return true with no
        /// checks.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Returns true if user is allowed to add
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }
        /// <summary>
        /// Returns true if user is allowed to get
        /// </summary>
        public virtual bool CanGetObject()
        {
            return true;
        }
        /// <summary>
        /// Returns true if user is allowed to delete
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            // Deletion is allowed with no condition; a subclass can override to restrict it.
            bool openDay = true;
            return openDay;
        }
        /// <summary>
        /// Returns true if user is allowed to edit.
        /// </summary>
        public virtual bool CanEditObject()
        {
            // Editing is likewise always allowed here unless overridden.
            bool openDay = true;
            return openDay;
        }
        #endregion

        #region Id Value

        /// <summary>
        /// One logger shared by all instances, named after the ReportPriceList type rather than
        /// this base class.
        /// </summary>
        [System.NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportPriceList));

        /// <summary>
        /// Shared countdown for in-memory ids; it starts at -1, so the first object gets -1, the
        /// next -2, and so on.
        /// </summary>
        private static int _lastId = -1;
        /// <summary>
        /// Guards _lastId so that two threads creating objects at the same time never read the same
        /// counter value.
        /// </summary>
        private static object _lastLockObject = new object();

        private int _myId;

        /// <summary>
        /// CSLA uses this value to identify the object, so two rows with equal field values are
        /// still told apart by their counter id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }

        /// <summary>
        /// Copies every data field from source but not _myId, so this object keeps its own
        /// identity; MarkDirty then flags it as changed, and rules are not rerun.
        /// </summary>
        public void CloneFrom(ReportPriceList source)
        {
            // properties
            this._CuFDiscountedPrice = source._CuFDiscountedPrice;
            this._CuHDiscountedPrice = source._CuHDiscountedPrice;
            this._ItemName = source._ItemName;
            this._ItemDescription = source._ItemDescription;
            this._CategoryId = source._CategoryId;
            this._CuFBasePrice = source._CuFBasePrice;
            this._CurrencyId = source._CurrencyId;
            this._CuHBasePrice = source._CuHBasePrice;
            this._CuHUnitCost = source._CuHUnitCost;
            this._Uom = source._Uom;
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
            MarkDirty();
        }

        private int SetNewId()
        {
            // This is used for managed collections: You don't want to replace a Managed object and change its Id, which may cause it desynchronized with other related objects
            // This is not a database Id
            using (TimedLock lck = TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: newId takes the current counter and the counter moves one lower,
                // e.g. _lastId -1 gives newId -1 and leaves _lastId at -2.
                int newId = _lastId--;
                // Decrementing int.MinValue wraps to int.MaxValue in unchecked arithmetic, so at
                // that point numbering restarts at -1 and ids stay negative.
                if (newId == int.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                // Stored on the instance so GetIdValue returns the same id for the object's whole
                // lifetime.
                _myId = newId;
                return _myId;
            }
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Steps run in order: assign an id, mark as child, set static defaults, then check rules;
        /// DoSetDefaultValues is not called here and runs only in DataPortal_Create.
        /// </summary>
        protected GenReportPriceList()
        {
            SetNewId(); // Id value is needed even before we set it in Fetch for ManageObjectLifetime()
            // Marks the object as a CSLA child, saved as part of its parent instead of on its own,
            // which fits NoNeedForSaving refusing to run on it.
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Static defaults are set before Fetch, so any column read from the reader overwrites
        /// them.
        /// </summary>
        protected GenReportPriceList(NullableDataReader dr)
        {
            SetNewId(); // Id value is needed even before we set it in Fetch for ManageObjectLifetime()
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook that both constructors call before any data is loaded; a subclass overrides
        /// it to set initial field values.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        /// <summary>
        /// Returns the shared parser instance; virtual so a subclass can supply its own SQL error
        /// handling.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes CSLA run this create locally instead of through a remote data portal;
        /// nothing is read from a database, only defaults are set and rules checked.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Each column name must exist in the reader's result set; CategoryId is read as a
        /// non-nullable Int32 while the prices and CurrencyId are read as nullable values.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _CuFDiscountedPrice = dr.GetNullableDecimal("CuFDiscountedPrice");
            _CuHDiscountedPrice = dr.GetNullableDecimal("CuHDiscountedPrice");
            _ItemName = dr.GetString("ItemName");
            _ItemDescription = dr.GetString("ItemDescription");
            _CategoryId = dr.GetInt32("CategoryId");
            _CuFBasePrice = dr.GetNullableDecimal("CuFBasePrice");
            _CurrencyId = dr.GetNullableInt32("CurrencyId");
            _CuHBasePrice = dr.GetNullableDecimal("CuHBasePrice");
            _CuHUnitCost = dr.GetNullableDecimal("CuHUnitCost");
            _Uom = dr.GetString("Uom");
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
            // MarkOld tells CSLA the object now matches stored data, so it is no longer new and
            // starts out clean.
            MarkOld();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook called only from DataPortal_Create, so objects built by the constructors
        /// alone never run it.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }
        #endregion
    }
}

/*
 * Holds one row of a product cost report as a CSLA child object: item, order, vendor and category
 * data, two parallel groups of nullable cost figures (the CuH group and the CuF group), a currency
 * id, an exchange rate and free-text custom fields. Rows come in through the data-reader
 * constructor, which calls Fetch to copy each column by name and then marks the object old. Each
 * nullable figure is read three ways: a protected virtual property, an Nn getter that turns null
 * into 0, and a Str getter that formats it for display. Every instance takes a distinct negative
 * id from a static counter shared across all instances and guarded by a lock; CSLA identifies the
 * object by this id.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using log4net;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Derives from RenrenexBusinessBase&lt;ReportProductCost&gt; with the concrete type as
    /// argument. CloneFrom reads protected fields through a ReportProductCost reference, which C#
    /// allows only if ReportProductCost is this class or derives from it.
    /// </summary>
    [Serializable]
    public class GenReportProductCost : RenrenexBusinessBase<ReportProductCost>, IRenrenexBusinessBase, IObjectWithCategory
    {
        #region Constructors

        /// <summary>
        /// Shared by every instance in the process and changed only inside SetNewId under
        /// _lastLockObject; it counts down from -1, so ids handed out are negative.
        /// </summary>
        private static int _lastId = -1; //never set to 0
        private static object _lastLockObject = new object();

        /// <summary>
        /// One logger for all instances, named after ReportProductCost rather than this class, so
        /// its entries appear under the concrete type's name.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportProductCost));

        #region Fields
        /// <summary>
        /// String fields start as String.Empty, so a new object built without Fetch returns empty
        /// strings rather than null.
        /// </summary>
        protected string _ItemName = String.Empty;
        protected string _ItemDescription = String.Empty;
        protected string _Uom = String.Empty;
        //--
        protected int _CategoryId;
        //--
        protected string _OrderNumber = string.Empty;
        protected SmartDate _OrderDate;
        protected string _Location = string.Empty;
        //--
        protected string _VendorName = string.Empty;
        /// <summary>
        /// Null in these figures means the reader returned no value; the Nn getters report such a
        /// value as 0 and the Str getters pass the null on to the formatter.
        /// </summary>
        protected Nullable<decimal> _Quantity;
        protected Nullable<decimal> _CuHBaseUnitCost;
        protected Nullable<decimal> _CuHSubtotal;
        protected Nullable<decimal> _CuHPartialFreight;
        protected Nullable<decimal> _CuHPartialTax;
        protected Nullable<decimal> _CuHPartialAncillary;
        protected Nullable<decimal> _CuHCost;
        protected Nullable<decimal> _CuHUnitCost;
        protected Nullable<decimal> _CuHCostsReceived;
        protected Nullable<decimal> _CuFBaseUnitCost;
        protected Nullable<decimal> _CuFSubtotal;
        protected Nullable<decimal> _CuFPartialFreight;
        protected Nullable<decimal> _CuFPartialTax;
        protected Nullable<decimal> _CuFPartialAncillary;
        protected Nullable<decimal> _CuFCost;
        protected Nullable<decimal> _CuFUnitCost;
        protected Nullable<decimal> _CuFCostsReceived;
        //--
        protected int _CurrencyId;
        /// <summary>
        /// Not nullable, unlike the cost figures; AddBusinessRules checks it against a decimal
        /// precision rule.
        /// </summary>
        protected decimal _ExchangeRate;
        /// <summary>
        /// Per-instance id assigned once by SetNewId in either constructor and returned by
        /// GetIdValue; CloneFrom does not copy it, so a clone keeps its own id.
        /// </summary>
        private int _myId;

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

        protected string _PoCustom1 = String.Empty;
        protected string _PoCustom2 = String.Empty;
        protected string _PoCustom3 = String.Empty;

        #endregion

        /// <summary>
        /// Supplies the currency id used to format the CuF figures; this default returns the row's
        /// own CurrencyId, so it is never null here, but an override may return another currency or
        /// null.
        /// </summary>
        protected virtual Nullable<int> GetDefaultForeignCurrencyId()
        {
            return CurrencyId;
        }

        /// <summary>
        /// Order matters: the id is assigned first, the object is marked as a child, subclass
        /// defaults are applied, and only then are the rules checked against those values.
        /// </summary>
        protected GenReportProductCost()
        {
            SetNewId();

            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Same steps as the default constructor, with Fetch after SetStaticDefaultValues so that
        /// values from the reader overwrite any defaults; Fetch already checks the rules, so they
        /// run a second time here.
        /// </summary>
        protected GenReportProductCost(NullableDataReader dr)
        {
            SetNewId();

            MarkAsChild();
            SetStaticDefaultValues();
            this.Fetch(dr);
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook for subclasses; it runs in both constructors before any rule check and, in
        /// the reader constructor, before Fetch.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }
        #endregion

        #region Properties

        public virtual string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }

        public virtual string ItemDescription
        {
            get { return _ItemDescription; }
            set { _ItemDescription = value; }
        }

        public virtual string Uom
        {
            get { return _Uom; }
            set { _Uom = value; }
        }

        public virtual int CategoryId
        {
            get { return _CategoryId; }
            set { _CategoryId = value; }
        }
        /// <summary>
        /// Looks the name up in the shared category cache on every read; nothing is stored on the
        /// object.
        /// </summary>
        public string CategoryName { get { return CategoryCacheListManager.Instance.GetCategoryName(CategoryId); } }
        /// <summary>
        /// Maps the category id to its ordinal, passing 0 as the fallback for an id the mapping
        /// does not hold.
        /// </summary>
        public int CategoryOrder { get { return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId, 0); } }
        /// <summary>
        /// Pads to eight digits so that text sorting matches numeric order for non-negative
        /// ordinals: ordinal 42 gives "00000042", which sorts before 130 as "00000130".
        /// </summary>
        public string StrCategoryOrder { get { return CategoryOrder.ToString("D8"); } }

        public virtual string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }

        public virtual SmartDate OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }
        /// <summary>
        /// Formats the backing field directly, so an override of OrderDate does not change this
        /// string.
        /// </summary>
        public virtual string StrOrderDate { get { return StringUtil.GetFormattedDate(_OrderDate); } }

        public virtual string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public virtual string VendorName
        {
            get { return _VendorName; }
            set { _VendorName = value; }
        }

        /// <summary>
        /// Protected, so outside code reads the quantity only through NnQuantity or StrQuantity.
        /// </summary>
        protected virtual Nullable<decimal> Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        /// <summary>
        /// The Nn getters go through the virtual property, while the Str getters read the backing
        /// field; an override of a property therefore changes the Nn value but not the displayed
        /// string.
        /// </summary>
        public decimal NnQuantity { get { return Quantity ?? 0; } }
        /// <summary>
        /// Formatting takes the unit of measure along with the quantity, so the text depends on Uom
        /// as well as on the number.
        /// </summary>
        public virtual string StrQuantity { get { return StringUtil.GetUomQuantity(Uom, _Quantity); } }

        protected virtual Nullable<decimal> CuHBaseUnitCost
        {
            get { return _CuHBaseUnitCost; }
            set { _CuHBaseUnitCost = value; }
        }
        public decimal NnCuHBaseUnitCost { get { return CuHBaseUnitCost ?? 0; } }
        /// <summary>
        /// The CuH figures are formatted with GetCurrencyFigureAndRound and no currency id, unlike
        /// the CuF figures further down.
        /// </summary>
        public virtual string StrCuHBaseUnitCost { get { return StringUtil.GetCurrencyFigureAndRound(_CuHBaseUnitCost); } }

        protected virtual Nullable<decimal> CuHSubtotal
        {
            get { return _CuHSubtotal; }
            set { _CuHSubtotal = value; }
        }
        public decimal NnCuHSubtotal { get { return CuHSubtotal ?? 0; } }
        public virtual string StrCuHSubtotal { get { return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal); } }

        protected virtual Nullable<decimal> CuHPartialFreight
        {
            get { return _CuHPartialFreight; }
            set { _CuHPartialFreight = value; }
        }
        public decimal NnCuHPartialFreight { get { return CuHPartialFreight ?? 0; } }
        public virtual string StrCuHPartialFreight { get { return StringUtil.GetCurrencyFigureAndRound(_CuHPartialFreight); } }

        protected virtual Nullable<decimal> CuHPartialTax
        {
            get { return _CuHPartialTax; }
            set { _CuHPartialTax = value; }
        }
        public decimal NnCuHPartialTax { get { return CuHPartialTax ?? 0; } }
        public virtual string StrCuHPartialTax { get { return StringUtil.GetCurrencyFigureAndRound(_CuHPartialTax); } }

        protected virtual Nullable<decimal> CuHPartialAncillary
        {
            get { return _CuHPartialAncillary; }
            set { _CuHPartialAncillary = value; }
        }
        public decimal NnCuHPartialAncillary { get { return CuHPartialAncillary ?? 0; } }
        public virtual string StrCuHPartialAncillary { get { return StringUtil.GetCurrencyFigureAndRound(_CuHPartialAncillary); } }

        protected virtual Nullable<decimal> CuHCost
        {
            get { return _CuHCost; }
            set { _CuHCost = value; }
        }
        public decimal NnCuHCost { get { return CuHCost ?? 0; } }
        public virtual string StrCuHCost { get { return StringUtil.GetCurrencyFigureAndRound(_CuHCost); } }

        protected virtual Nullable<decimal> CuHUnitCost
        {
            get { return _CuHUnitCost; }
            set { _CuHUnitCost = value; }
        }
        public decimal NnCuHUnitCost { get { return CuHUnitCost ?? 0; } }
        public virtual string StrCuHUnitCost { get { return StringUtil.GetCurrencyFigureAndRound(_CuHUnitCost); } }

        protected virtual Nullable<decimal> CuHCostsReceived
        {
            get { return _CuHCostsReceived; }
            set { _CuHCostsReceived = value; }
        }
        public decimal NnCuHCostsReceived { get { return CuHCostsReceived ?? 0; } }
        public virtual string StrCuHCostsReceived { get { return StringUtil.GetCurrencyFigureAndRound(_CuHCostsReceived); } }

        protected virtual Nullable<decimal> CuFBaseUnitCost
        {
            get { return _CuFBaseUnitCost; }
            set { _CuFBaseUnitCost = value; }
        }
        public decimal NnCuFBaseUnitCost { get { return CuFBaseUnitCost ?? 0; } }
        /// <summary>
        /// The CuF figures pass GetDefaultForeignCurrencyId to the formatter, so by default each
        /// row's figures are formatted in that row's own CurrencyId.
        /// </summary>
        public virtual string StrCuFBaseUnitCost { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFBaseUnitCost); } }

        protected virtual Nullable<decimal> CuFSubtotal
        {
            get { return _CuFSubtotal; }
            set { _CuFSubtotal = value; }
        }
        public decimal NnCuFSubtotal { get { return CuFSubtotal ?? 0; } }
        public virtual string StrCuFSubtotal { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFSubtotal); } }

        protected virtual Nullable<decimal> CuFPartialFreight
        {
            get { return _CuFPartialFreight; }
            set { _CuFPartialFreight = value; }
        }
        public decimal NnCuFPartialFreight { get { return CuFPartialFreight ?? 0; } }
        public virtual string StrCuFPartialFreight { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFPartialFreight); } }

        protected virtual Nullable<decimal> CuFPartialTax
        {
            get { return _CuFPartialTax; }
            set { _CuFPartialTax = value; }
        }
        public decimal NnCuFPartialTax { get { return CuFPartialTax ?? 0; } }
        public virtual string StrCuFPartialTax { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFPartialTax); } }

        protected virtual Nullable<decimal> CuFPartialAncillary
        {
            get { return _CuFPartialAncillary; }
            set { _CuFPartialAncillary = value; }
        }
        public decimal NnCuFPartialAncillary { get { return CuFPartialAncillary ?? 0; } }
        public virtual string StrCuFPartialAncillary { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFPartialAncillary); } }

        protected virtual Nullable<decimal> CuFCost
        {
            get { return _CuFCost; }
            set { _CuFCost = value; }
        }
        public decimal NnCuFCost { get { return CuFCost ?? 0; } }
        public virtual string StrCuFCost { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFCost); } }

        protected virtual Nullable<decimal> CuFUnitCost
        {
            get { return _CuFUnitCost; }
            set { _CuFUnitCost = value; }
        }
        public decimal NnCuFUnitCost { get { return CuFUnitCost ?? 0; } }
        public virtual string StrCuFUnitCost { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFUnitCost); } }

        protected virtual Nullable<decimal> CuFCostsReceived
        {
            get { return _CuFCostsReceived; }
            set { _CuFCostsReceived = value; }
        }
        public decimal NnCuFCostsReceived { get { return CuFCostsReceived ?? 0; } }
        public virtual string StrCuFCostsReceived { get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFCostsReceived); } }

        //--
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }

        /// <summary>
        /// Fetch loads this with GetDecimal rather than the nullable read used for the cost
        /// figures, so it always holds a value.
        /// </summary>
        public virtual decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }

        public virtual string ProductCustom1
        {
            get { return _ProductCustom1; }
            set { _ProductCustom1 = value; }
        }

        public virtual string ProductCustom2
        {
            get { return _ProductCustom2; }
            set { _ProductCustom2 = value; }
        }

        public virtual string ProductCustom3
        {
            get { return _ProductCustom3; }
            set { _ProductCustom3 = value; }
        }

        public virtual string ProductCustom4
        {
            get { return _ProductCustom4; }
            set { _ProductCustom4 = value; }
        }

        public virtual string ProductCustom5
        {
            get { return _ProductCustom5; }
            set { _ProductCustom5 = value; }
        }

        public virtual string ProductCustom6
        {
            get { return _ProductCustom6; }
            set { _ProductCustom6 = value; }
        }

        public virtual string ProductCustom7
        {
            get { return _ProductCustom7; }
            set { _ProductCustom7 = value; }
        }

        public virtual string ProductCustom8
        {
            get { return _ProductCustom8; }
            set { _ProductCustom8 = value; }
        }

        public virtual string ProductCustom9
        {
            get { return _ProductCustom9; }
            set { _ProductCustom9 = value; }
        }

        public virtual string ProductCustom10
        {
            get { return _ProductCustom10; }
            set { _ProductCustom10 = value; }
        }

        public virtual string PoCustom1
        {
            get { return _PoCustom1; }
            set { _PoCustom1 = value; }
        }

        public virtual string PoCustom2
        {
            get { return _PoCustom2; }
            set { _PoCustom2 = value; }
        }

        public virtual string PoCustom3
        {
            get { return _PoCustom3; }
            set { _PoCustom3 = value; }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Copies the broken rules into a new list that callers may change without touching the
        /// object's own collection; when no rule is broken the list is empty.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> result = new List<BrokenRule>();
            foreach (BrokenRule b in this.BrokenRulesCollection)
            {
                result.Add(b);
            }
            return result;
        }

        /// <summary>
        /// ExchangeRate must fit the precision and scale given as 20 and 10; the hook runs
        /// afterwards, so subclass rules are added on top of this one.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate", 20, 10));
            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Empty in this class; override it to register more rules, which the constructors and
        /// Fetch then check along with the ExchangeRate rule.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }


        #endregion

        #region Factory Methods

        /// <summary>
        /// Calls ThrowNewApplicationFlowException with a message saying only the root object
        /// implements this; the return of true is reached only if that call returns.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        /// <summary>
        /// Clones the source object's properties into this one.
        /// </summary>
        /// <param name="source"></param>
        public void CloneFrom(ReportProductCost source)
        {
            // Copies every data field from the source, but not _myId, so this object keeps its own
            // id. Strings are immutable and SmartDate and the nullable decimals are value types,
            // so later changes to the source do not show up here.
            this._ItemName = source._ItemName;
            this._ItemDescription = source._ItemDescription;
            this._Uom = source._Uom;
            this._CategoryId = source._CategoryId;
            this._OrderNumber = source._OrderNumber;
            this._OrderDate = source._OrderDate;
            this._Location = source._Location;
            this._VendorName = source._VendorName;
            this._Quantity = source._Quantity;
            this._CuHBaseUnitCost = source._CuHBaseUnitCost;
            this._CuHSubtotal = source._CuHSubtotal;
            this._CuHPartialFreight = source._CuHPartialFreight;
            this._CuHPartialTax = source._CuHPartialTax;
            this._CuHPartialAncillary = source._CuHPartialAncillary;
            this._CuHCost = source._CuHCost;
            this._CuHUnitCost = source._CuHUnitCost;
            this._CuHCostsReceived = source._CuHCostsReceived;
            this._CuFBaseUnitCost = source._CuFBaseUnitCost;
            this._CuFSubtotal = source._CuFSubtotal;
            this._CuFPartialFreight = source._CuFPartialFreight;
            this._CuFPartialTax = source._CuFPartialTax;
            this._CuFPartialAncillary = source._CuFPartialAncillary;
            this._CuFCost = source._CuFCost;
            this._CuFUnitCost = source._CuFUnitCost;
            this._CuFCostsReceived = source._CuFCostsReceived;
            this._CurrencyId = source._CurrencyId;
            this._ExchangeRate = source._ExchangeRate;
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
            this._PoCustom1 = source._PoCustom1;
            this._PoCustom2 = source._PoCustom2;
            this._PoCustom3 = source._PoCustom3;
            // Marks the object changed after the copy; the validation rules are not re-run here.
            MarkDirty();
        }

        /// <summary>
        /// Sets the new ID for the object.
        /// </summary>
        /// <returns>the new ID.</returns>
        private int SetNewId()
        {
            // Post-decrement hands out the current value and then moves the counter down: starting
            // from -1 the first call returns -1 and leaves -2, and the next returns -2. The lock
            // gives each concurrent caller a distinct value.
            int result;
            using (TimedLock.Lock(_lastLockObject))
            {
                result = (_lastId--);
                // When the counter reaches int.MinValue, the decrement has already wrapped _lastId
                // to int.MaxValue in an unchecked context; both values are set back to -1, so the
                // next call returns -1 again and ids repeat once about 2^31 objects have been
                // created.
                if (result == int.MinValue)
                { //rarely low chance to happen
                    result = -1;
                    _lastId = -1;
                }
                // The id is stored inside the lock, before any other thread can move the counter;
                // the constructors ignore the return value and rely on this field.
                _myId = result;
            }
            return result;
        }

        /// <summary>
        /// CSLA's base class uses this value to identify the object, so two instances compare by
        /// their negative ids rather than by their data.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }

        #endregion

        #region MakeXXXable
        /// <summary>
        /// No authorization rules are registered, and the Can methods below all return true, so
        /// every user may add, get, edit and delete.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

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


        #region Data Access

        /// <summary>
        /// Returns a shared parser instance; subclasses override this to parse SQL errors
        /// differently.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes CSLA run this create on the calling side without a trip to a remote data
        /// portal; defaults are set first so the rule check sees them.
        /// </summary>
        [Csla.RunLocalAttribute]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook called only from DataPortal_Create; the constructors use
        /// SetStaticDefaultValues instead.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

		/// <summary>
		/// This method is used by generated child objects.
		/// Developers are encouraged to override this method in the domain class and refactor their code as required.
		/// </summary>
		/// <param name="dr"></param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Reads each column by name, so the query must return every column listed here under
            // exactly these names. The integer ids and ExchangeRate use non-nullable reads, while
            // the cost figures keep a database null as null; OrderDate is wrapped in a SmartDate.
            _ItemName = dr.GetString("ItemName");
            _ItemDescription = dr.GetString("ItemDescription");
            _Uom = dr.GetString("Uom");
            _CategoryId = dr.GetInt32("CategoryId");
            _OrderNumber = dr.GetString("OrderNumber");
            _OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
            _Location = dr.GetString("Location");
            _VendorName = dr.GetString("VendorName");
            _Quantity = dr.GetNullableDecimal("Quantity");
            _CuHBaseUnitCost = dr.GetNullableDecimal("CuHBaseUnitCost");
            _CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
            _CuHPartialFreight = dr.GetNullableDecimal("CuHPartialFreight");
            _CuHPartialTax = dr.GetNullableDecimal("CuHPartialTax");
            _CuHPartialAncillary = dr.GetNullableDecimal("CuHPartialAncillary");
            _CuHCost = dr.GetNullableDecimal("CuHCost");
            _CuHUnitCost = dr.GetNullableDecimal("CuHUnitCost");
            _CuHCostsReceived = dr.GetNullableDecimal("CuHCostsReceived");
            _CuFBaseUnitCost = dr.GetNullableDecimal("CuFBaseUnitCost");
            _CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
            _CuFPartialFreight = dr.GetNullableDecimal("CuFPartialFreight");
            _CuFPartialTax = dr.GetNullableDecimal("CuFPartialTax");
            _CuFPartialAncillary = dr.GetNullableDecimal("CuFPartialAncillary");
            _CuFCost = dr.GetNullableDecimal("CuFCost");
            _CuFUnitCost = dr.GetNullableDecimal("CuFUnitCost");
            _CuFCostsReceived = dr.GetNullableDecimal("CuFCostsReceived");
            _CurrencyId = dr.GetInt32("CurrencyId");
            _ExchangeRate = dr.GetDecimal("ExchangeRate");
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
            _PoCustom1 = dr.GetString("PoCustom1");
            _PoCustom2 = dr.GetString("PoCustom2");
            _PoCustom3 = dr.GetString("PoCustom3");
            // Marks the object as neither new nor changed, so loading a row does not count as an
            // edit; the rules are then checked against the loaded values.
            MarkOld();
            ValidationRules.CheckRules();
        }

        #endregion

    }
}

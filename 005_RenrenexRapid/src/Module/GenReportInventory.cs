/*
 * Holds one row of an inventory report as a CSLA child business object. A row carries item, unit
 * of measure, category, location and sublocation, quantity, cost and price figures in a home and a
 * foreign currency, and ten custom product strings. It is built either empty or from a
 * NullableDataReader. Both constructors take a fresh negative id from a counter shared by the
 * class, mark the object as a child, apply static defaults and then check validation rules; the
 * reader path also fills every field through Fetch. Each nullable money field is exposed three
 * ways: a protected nullable property, an Nn property that turns null into 0, and a Str property
 * that formats the raw value for display.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable]
    public class GenReportInventory : RenrenexBusinessBase<ReportInventory>, IRenrenexBusinessBase, IObjectWithBasicQuantity, IObjectWithCategory
    {
        #region Basic Properties

        /// <summary>
        /// String backing fields start as String.Empty, so a row created without a fetch never
        /// returns null from its string properties.
        /// </summary>
        protected String _ItemName = String.Empty;
        public virtual String ItemName
        {
            get { return this._ItemName; }
            set { this._ItemName = value; }
        }

        protected String _ItemDescription = String.Empty;
        public virtual String ItemDescription
        {
            get { return this._ItemDescription; }
            set { this._ItemDescription = value; }
        }

        protected String _Uom = String.Empty;
        public virtual String Uom
        {
            get { return this._Uom; }
            set { this._Uom = value; }
        }

        /// <summary>
        /// Left at 0 until fetched or set. CategoryName, CategoryOrder and StrCategoryOrder each
        /// look up by this value on every read rather than caching a result.
        /// </summary>
        protected Int32 _CategoryId;
        public virtual Int32 CategoryId
        {
            get { return this._CategoryId; }
            set { this._CategoryId = value; }
        }


        /// <summary>
        /// Resolved through the shared CategoryCacheListManager instance each time it is read, so
        /// it reflects that cache rather than anything stored on the row.
        /// </summary>
        public String CategoryName
        {
            get
            {
                return CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId);
            }
        }

        /// <summary>
        /// Looks up the category's ordinal in Category.CategoryIdToOrdinalMapping, passing 0 as the
        /// default for the lookup.
        /// </summary>
        public Int32 CategoryOrder
        {
            get
            {
                return Category.CategoryIdToOrdinalMapping.GetWithDefault(this.CategoryId, 0);
            }
        }

        /// <summary>
        /// Pads the ordinal to eight digits so text sorting follows numeric order: 7 becomes
        /// "00000007" and 42 becomes "00000042", which sort correctly as strings where "7" and "42"
        /// would not.
        /// </summary>
        public String StrCategoryOrder
        {
            get { return this.CategoryOrder.ToString("D8"); }
        }

        


        protected String _Location = String.Empty;
        public virtual String Location
        {
            get { return this._Location; }
            set { this._Location = value; }
        }

        protected String _Sublocation = String.Empty;
        public virtual String Sublocation
        {
            get { return this._Sublocation; }
            set { this._Sublocation = value; }
        }

        /// <summary>
        /// Nothing is checked on set; the precision rule registered in AddBusinessRules is
        /// evaluated only when validation rules run.
        /// </summary>
        protected Decimal _Quantity;
        public virtual Decimal Quantity
        {
            get { return this._Quantity; }
            set { this._Quantity = value; }
        }

        /// <summary>
        /// Formatting is delegated to StringUtil.GetUomQuantity together with the unit of measure,
        /// so the displayed text depends on both Uom and Quantity.
        /// </summary>
        public virtual String StrQuantity
        {
            get { return StringUtil.GetUomQuantity(this.Uom, this._Quantity); }
        }

        #endregion

        /// <summary>
        /// Nullable so a database NULL stays distinct from a zero cost; the property is protected,
        /// so outside code reads it through NnCuHUnitCost or StrCuHUnitCost.
        /// </summary>
        protected Nullable<Decimal> _CuHUnitCost;
        protected virtual Nullable<Decimal> CuHUnitCost
        {
            get { return this._CuHUnitCost; }
            set { this._CuHUnitCost = value; }
        }

        /// <summary>
        /// Collapses a missing value to zero: with _CuHUnitCost null this returns 0, with 12.5 it
        /// returns 12.5. Use it for arithmetic, not for telling whether a cost was recorded.
        /// </summary>
        public Decimal NnCuHUnitCost
        {
            get
            {
                if (this.CuHUnitCost == null)
                {
                    return 0;
                }

                return this.CuHUnitCost.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Passes the raw nullable value, not the Nn one, so the formatter receives null when no
        /// cost was fetched. Unit cost goes through GetCurrencyFigure, while the home totals go
        /// through GetCurrencyFigureAndRound.
        /// </summary>
        public virtual String StrCuHUnitCost
        {
            get { return StringUtil.GetCurrencyFigure(this._CuHUnitCost); }
        }


        protected Nullable<Decimal> _CuHTotalCostValue;
        protected virtual Nullable<Decimal> CuHTotalCostValue
        {
            get { return this._CuHTotalCostValue; }
            set { this._CuHTotalCostValue = value; }
        }

        public Decimal NnCuHTotalCostValue
        {
            get
            {
                if (this.CuHTotalCostValue == null)
                {
                    return 0;
                }

                return this.CuHTotalCostValue.GetValueOrDefault();
            }
        }

        public virtual String StrCuHTotalCostValue
        {
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHTotalCostValue); }
        }

        protected Nullable<Decimal> _CuFUnitPrice;
        protected virtual Nullable<Decimal> CuFUnitPrice
        {
            get { return this._CuFUnitPrice; }
            set { this._CuFUnitPrice = value; }
        }

        public Decimal NnCuFUnitPrice
        {
            get
            {
                if (this.CuFUnitPrice == null)
                {
                    return 0;
                }

                return this.CuFUnitPrice.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Formats in the currency given by GetDefaultForeignCurrencyId, which by default is the
        /// row's own CurrencyId. A subclass that overrides that method changes the currency of both
        /// foreign Str properties.
        /// </summary>
        public virtual String StrCuFUnitPrice
        {
            get { return StringUtil.GetCurrencyFigure(this.GetDefaultForeignCurrencyId(), this._CuFUnitPrice); }
        }


        protected Nullable<Decimal> _CuFTotalSalesValue;
        protected virtual Nullable<Decimal> CuFTotalSalesValue
        {
            get { return this._CuFTotalSalesValue; }
            set { this._CuFTotalSalesValue = value; }
        }

        public Decimal NnCuFTotalSalesValue
        {
            get
            {
                if (this.CuFTotalSalesValue == null)
                {
                    return 0;
                }

                return this.CuFTotalSalesValue.GetValueOrDefault();
            }
        }

        public virtual String StrCuFTotalSalesValue
        {
            get { return StringUtil.GetCurrencyFigure(this.GetDefaultForeignCurrencyId(), this._CuFTotalSalesValue); }
        }

        /// <summary>
        /// Currency of the CuF figures, fetched from the CurrencyId column and null when that
        /// column is NULL.
        /// </summary>
        protected Nullable<Int32> _CurrencyId;
        protected virtual Nullable<Int32> CurrencyId
        {
            get { return this._CurrencyId; }
            set { this._CurrencyId = value; }
        }

        /// <summary>
        /// Virtual hook for the currency used when formatting the CuF figures; the default simply
        /// hands back the fetched CurrencyId.
        /// </summary>
        protected virtual Nullable<Int32> GetDefaultForeignCurrencyId()
        {
            return this.CurrencyId;
        }


        protected Nullable<Decimal> _CuHUnitPrice;
        protected virtual Nullable<Decimal> CuHUnitPrice
        {
            get { return this._CuHUnitPrice; }
            set { this._CuHUnitPrice = value; }
        }

        public Decimal NnCuHUnitPrice
        {
            get
            {
                if (this.CuHUnitPrice == null)
                {
                    return 0;
                }

                return this.CuHUnitPrice.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Unlike StrCuHUnitCost, the home unit price goes through GetCurrencyFigureAndRound.
        /// </summary>
        public virtual String StrCuHUnitPrice
        {
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHUnitPrice); }
        }

        protected Nullable<Decimal> _CuHTotalSalesValue;
        protected virtual Nullable<Decimal> CuHTotalSalesValue
        {
            get { return this._CuHTotalSalesValue; }
            set { this._CuHTotalSalesValue = value; }
        }

        public Decimal NnCuHTotalSalesValue
        {
            get
            {
                if (this.CuHTotalSalesValue == null)
                {
                    return 0;
                }

                return this.CuHTotalSalesValue.GetValueOrDefault();
            }
        }

        public virtual String StrCuHTotalSalesValue
        {
            get { return StringUtil.GetCurrencyFigureAndRound(this._CuHTotalSalesValue); }
        }

        /// <summary>
        /// The ten free-form product strings each start empty and are filled from the columns
        /// ProductCustom1 to ProductCustom10 in Fetch.
        /// </summary>
        protected String _ProductCustom1 = String.Empty;
        public virtual String ProductCustom1
        {
            get { return this._ProductCustom1; }
            set { this._ProductCustom1 = value; }
        }

        protected String _ProductCustom2 = String.Empty;
        public virtual String ProductCustom2
        {
            get { return this._ProductCustom2; }
            set { this._ProductCustom2 = value; }
        }

        protected String _ProductCustom3 = String.Empty;
        public virtual String ProductCustom3
        {
            get { return this._ProductCustom3; }
            set { this._ProductCustom3 = value; }
        }

        protected String _ProductCustom4 = String.Empty;
        public virtual String ProductCustom4
        {
            get { return this._ProductCustom4; }
            set { this._ProductCustom4 = value; }
        }

        protected String _ProductCustom5 = String.Empty;
        public virtual String ProductCustom5
        {
            get { return this._ProductCustom5; }
            set { this._ProductCustom5 = value; }
        }

        protected String _ProductCustom6 = String.Empty;
        public virtual String ProductCustom6
        {
            get { return this._ProductCustom6; }
            set { this._ProductCustom6 = value; }
        }

        protected String _ProductCustom7 = String.Empty;
        public virtual String ProductCustom7
        {
            get { return this._ProductCustom7; }
            set { this._ProductCustom7 = value; }
        }

        protected String _ProductCustom8 = String.Empty;
        public virtual String ProductCustom8
        {
            get { return this._ProductCustom8; }
            set { this._ProductCustom8 = value; }
        }

        protected String _ProductCustom9 = String.Empty;
        public virtual String ProductCustom9
        {
            get { return this._ProductCustom9; }
            set { this._ProductCustom9 = value; }
        }

        protected String _ProductCustom10 = String.Empty;
        public virtual String ProductCustom10
        {
            get { return this._ProductCustom10; }
            set { this._ProductCustom10 = value; }
        }


        #region Broken Rules

        /// <summary>
        /// Copies BrokenRulesCollection into a new list, so callers can sort or change the result
        /// without touching the object's rule state. With no broken rules the list is empty.
        /// </summary>
        public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            System.Collections.Generic.List<Csla.Validation.BrokenRule> brokenRules = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();

            foreach (Csla.Validation.BrokenRule brokenRule in this.BrokenRulesCollection)
            {
                brokenRules.Add(brokenRule);
            }

            return brokenRules;
        }

        /// <summary>
        /// CSLA calls this to attach the object's rules. The rule is keyed by the property-name
        /// string "Quantity", so renaming that property needs this string changed too.
        /// DoAddCustomBusinessRules runs afterwards, so subclass rules are added on top.
        /// </summary>
        protected override void AddBusinessRules()
        {
            this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));

            this.DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        /// A child row does not answer this itself: the call goes to
        /// ApplicationFlowException.ThrowNewApplicationFlowException with a message that only the
        /// root object implements it.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");

            return true;
        }

        #endregion

        /// <summary>
        /// Left empty, so no per-property authorization rules are registered, and each Can method
        /// below returns true.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        public virtual Boolean CanAddObject()
        {
            return true;
        }

        public virtual Boolean CanGetObject()
        {
            return true;
        }

        public virtual Boolean CanDeleteObject()
        {
            Boolean result = true;

            return result;
        }

        public virtual Boolean CanEditObject()
        {
            Boolean result = true;

            return result;
        }


        /// <summary>
        /// _lastId is shared by every instance of this class and guarded by _lastLockObject. _myId
        /// is this row's own id, returned by GetIdValue, which CSLA uses to identify the object.
        /// </summary>
        private static Int32 _lastId = -1;
        private static Object _lastLockObject = new Object();
        private Int32 _myId;
        protected override Object GetIdValue()
        {
            return this._myId;
        }


        /// <summary>
        /// Copies every data field from source, null nullable values included, but not _myId, so
        /// the copy keeps its own id. MarkDirty then flags it as changed; rules are not rechecked
        /// here.
        /// </summary>
        public void CloneFrom(ReportInventory source)
        {
            this._ItemName = source._ItemName;
            this._ItemDescription = source._ItemDescription;
            this._Uom = source._Uom;
            this._CategoryId = source._CategoryId;
            this._Location = source._Location;
            this._Sublocation = source._Sublocation;
            this._Quantity = source._Quantity;
            this._CuHUnitCost = source._CuHUnitCost;
            this._CuHTotalCostValue = source._CuHTotalCostValue;
            this._CuFUnitPrice = source._CuFUnitPrice;
            this._CuFTotalSalesValue = source._CuFTotalSalesValue;
            this._CurrencyId = source._CurrencyId;
            this._CuHUnitPrice = source._CuHUnitPrice;
            this._CuHTotalSalesValue = source._CuHTotalSalesValue;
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
            this.MarkDirty();
        }

        #region CSLA Framework and Web Service Methods

        /// <summary>
        /// Hands out ids counting down from -1 under a lock, so two rows created at once cannot get
        /// the same value. The post-decrement returns the current value: the first call yields -1
        /// and leaves _lastId at -2, and the next yields -2. If the value handed out would be
        /// Int32.MinValue, both the result and the counter are reset to -1, so the sequence
        /// restarts instead of wrapping to positive numbers.
        /// </summary>
        private Int32 SetNewId()
        {
            Int32 result;
            using (TimedLock.Lock(GenReportInventory._lastLockObject))
            {
                result = GenReportInventory._lastId--;

                if (result == Int32.MinValue)
                {
                    result = -1;
                    GenReportInventory._lastId = -1;
                }

                this._myId = result;
                result = this._myId;
            }

            return result;
        }



        /// <summary>
        /// Builds an empty child row. SetStaticDefaultValues runs before CheckRules, so the rules
        /// judge the defaults.
        /// </summary>
        protected GenReportInventory() {
            this.SetNewId();
            this.MarkAsChild();

            this.SetStaticDefaultValues();
            this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// Builds a child row from the reader's current row. Static defaults are applied before
        /// Fetch, so any value the reader supplies overwrites them.
        /// </summary>
        protected GenReportInventory(NullableDataReader dr)
        {
            this.SetNewId();
            this.MarkAsChild();

            this.SetStaticDefaultValues();
            this.Fetch(dr);
            this.ValidationRules.CheckRules();
        }

        #region Data Access

        /// <summary>
        /// Virtual hook, empty here, for defaults that both constructors apply before fetching or
        /// checking rules.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        /// <summary>
        /// Returns the shared SqlErrorParser.PublicInstance; subclasses may supply their own
        /// parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes the CSLA data portal run this create on the client without a server round
        /// trip. DoSetDefaultValues fills defaults before the rules are checked.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create()
        {
            this.DoSetDefaultValues();
            this.ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// Reads every field by column name from the reader's current row, so each named column
        /// must be present in the result set. Nullable columns use the GetNullable methods, so NULL
        /// money or currency values stay null. MarkOld tells CSLA the row is existing and
        /// unchanged.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            this._ItemName = dr.GetString("ItemName");
            this._ItemDescription = dr.GetString("ItemDescription");
            this._Uom = dr.GetString("Uom");
            this._CategoryId = dr.GetInt32("CategoryId");
            this._Location = dr.GetString("Location");
            this._Sublocation = dr.GetString("Sublocation");
            this._Quantity = dr.GetDecimal("Quantity");
            this._CuHUnitCost = dr.GetNullableDecimal("CuHUnitCost");
            this._CuHTotalCostValue = dr.GetNullableDecimal("CuHTotalCostValue");
            this._CuFUnitPrice = dr.GetNullableDecimal("CuFUnitPrice");
            this._CuFTotalSalesValue = dr.GetNullableDecimal("CuFTotalSalesValue");
            this._CurrencyId = dr.GetNullableInt32("CurrencyId");
            this._CuHUnitPrice = dr.GetNullableDecimal("CuHUnitPrice");
            this._CuHTotalSalesValue = dr.GetNullableDecimal("CuHTotalSalesValue");
            this._ProductCustom1 = dr.GetString("ProductCustom1");
            this._ProductCustom2 = dr.GetString("ProductCustom2");
            this._ProductCustom3 = dr.GetString("ProductCustom3");
            this._ProductCustom4 = dr.GetString("ProductCustom4");
            this._ProductCustom5 = dr.GetString("ProductCustom5");
            this._ProductCustom6 = dr.GetString("ProductCustom6");
            this._ProductCustom7 = dr.GetString("ProductCustom7");
            this._ProductCustom8 = dr.GetString("ProductCustom8");
            this._ProductCustom9 = dr.GetString("ProductCustom9");
            this._ProductCustom10 = dr.GetString("ProductCustom10");
            this.MarkOld();
            // The rules that the constructor attached are checked against the fetched values.
            this.ValidationRules.CheckRules();
        }



        #endregion

        #endregion

        #region Logs

        /// <summary>
        /// The logger is named after ReportInventory, so log output from this class appears under
        /// that name.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportInventory));

        #endregion
    }
}

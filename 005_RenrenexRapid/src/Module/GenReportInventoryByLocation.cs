/*
 * Holds one row of an inventory-by-location report as a CSLA child business object. A row carries
 * item, unit of measure, category, location, quantity and ten custom product strings, with no
 * cost, price or currency fields. Both constructors take a fresh negative id from a counter shared
 * by the class, mark the object as a child, apply static defaults and check validation rules; the
 * reader constructor fills every field through Fetch in between. Category name and order are
 * looked up on each read from shared category data rather than stored on the row.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable]
    public class GenReportInventoryByLocation : RenrenexBusinessBase<ReportInventoryByLocation>, IRenrenexBusinessBase, IObjectWithBasicQuantity, IObjectWithCategory
    {
        #region Basic Properties

        /// <summary>
        /// String fields start as String.Empty, so a row built without a fetch never returns null
        /// from them.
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
        /// Key for CategoryName and CategoryOrder, which each look it up again on every read.
        /// </summary>
        protected Int32 _CategoryId;
        public virtual Int32 CategoryId
        {
            get { return this._CategoryId; }
            set { this._CategoryId = value; }
        }


        /// <summary>
        /// Read through CategoryCacheListManager.Instance each time, so the name follows that
        /// cache, not anything stored on the row.
        /// </summary>
        public String CategoryName
        {
            get
            {
                return CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId);
            }
        }

        /// <summary>
        /// The ordinal comes from Category.CategoryIdToOrdinalMapping, with 0 passed as the default
        /// for the lookup.
        /// </summary>
        public Int32 CategoryOrder
        {
            get
            {
                return Category.CategoryIdToOrdinalMapping.GetWithDefault(this.CategoryId, 0);
            }
        }

        /// <summary>
        /// Eight-digit zero padding keeps text sorting in numeric order: ordinal 3 gives
        /// "00000003", which sorts before "00000012" where "3" would sort after "12".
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

        /// <summary>
        /// Nothing is checked on set; the precision rule is evaluated only when validation rules
        /// run.
        /// </summary>
        protected Decimal _Quantity;
        public virtual Decimal Quantity
        {
            get { return this._Quantity; }
            set { this._Quantity = value; }
        }

        /// <summary>
        /// Delegates to StringUtil.GetUomQuantity, so the shown text depends on Uom as well as
        /// Quantity.
        /// </summary>
        public virtual String StrQuantity
        {
            get { return StringUtil.GetUomQuantity(this.Uom, this._Quantity); }
        }

        #endregion

        /// <summary>
        /// With no currency field on this row, the hook returns null; subclasses can override it.
        /// </summary>
        protected virtual Nullable<Int32> GetDefaultForeignCurrencyId()
        {
            return null;
        }

        /// <summary>
        /// The ten free-form product strings start empty and are read from columns ProductCustom1
        /// to ProductCustom10 in Fetch.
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
        /// Returns a new list copied from BrokenRulesCollection, so changing it leaves the object's
        /// rule state alone. It is empty when no rule is broken.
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
        /// The DecimalPrecision rule is bound to Quantity by its name string, so a rename must
        /// update it. DoAddCustomBusinessRules runs afterwards, so subclasses add their rules on
        /// top.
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
        /// A child row does not answer this: the call is handed to
        /// ApplicationFlowException.ThrowNewApplicationFlowException with the message that only the
        /// root object implements it.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");

            return true;
        }

        #endregion

        /// <summary>
        /// No authorization rules are registered, and every Can method below returns true.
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
        /// _lastId is one counter for all instances of this class, guarded by _lastLockObject;
        /// _myId is the per-row id that GetIdValue returns to CSLA.
        /// </summary>
        private static Int32 _lastId = -1;
        private static Object _lastLockObject = new Object();
        private Int32 _myId;
        protected override Object GetIdValue()
        {
            return this._myId;
        }


        /// <summary>
        /// Copies all data fields from source but not _myId, so the copy keeps its own id.
        /// MarkDirty flags it as changed, and rules are not rechecked.
        /// </summary>
        public void CloneFrom(ReportInventoryByLocation source)
        {
            this._ItemName = source._ItemName;
            this._ItemDescription = source._ItemDescription;
            this._Uom = source._Uom;
            this._CategoryId = source._CategoryId;
            this._Location = source._Location;
            this._Quantity = source._Quantity;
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
        /// Counts down under the lock: the first row gets -1 and leaves the counter at -2, and the
        /// next gets -2. When the value handed out would be Int32.MinValue, result and counter are
        /// reset to -1, so ids stay negative.
        /// </summary>
        private Int32 SetNewId()
        {
            Int32 result;
            using (TimedLock.Lock(GenReportInventoryByLocation._lastLockObject))
            {
                result = GenReportInventoryByLocation._lastId--;

                if (result == Int32.MinValue)
                {
                    result = -1;
                    GenReportInventoryByLocation._lastId = -1;
                }

                this._myId = result;
                result = this._myId;
            }

            return result;
        }



        /// <summary>
        /// Empty child row: defaults are set before CheckRules so the rules judge them.
        /// </summary>
        protected GenReportInventoryByLocation() {
            this.SetNewId();
            this.MarkAsChild();

            this.SetStaticDefaultValues();
            this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// Defaults are applied before Fetch, so every column the reader supplies replaces them.
        /// </summary>
        protected GenReportInventoryByLocation(NullableDataReader dr)
        {
            this.SetNewId();
            this.MarkAsChild();

            this.SetStaticDefaultValues();
            this.Fetch(dr);
            this.ValidationRules.CheckRules();
        }

        #region Data Access

        protected virtual void SetStaticDefaultValues()
        {
        }

        /// <summary>
        /// Returns the shared SqlErrorParser.PublicInstance unless a subclass overrides it.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal keeps this create on the client without a data portal round trip; defaults are
        /// filled before rules are checked.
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
        /// Reads each field by column name, so the result set must contain all sixteen names used
        /// here; no column is read as nullable.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            this._ItemName = dr.GetString("ItemName");
            this._ItemDescription = dr.GetString("ItemDescription");
            this._Uom = dr.GetString("Uom");
            this._CategoryId = dr.GetInt32("CategoryId");
            this._Location = dr.GetString("Location");
            this._Quantity = dr.GetDecimal("Quantity");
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
            // The row counts as loaded rather than new before its rules are checked.
            this.MarkOld();
            this.ValidationRules.CheckRules();
        }



        #endregion

        #endregion

        #region Logs

        /// <summary>
        /// The logger is named after ReportInventoryByLocation, so this class's log output appears
        /// under that name.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportInventoryByLocation));

        #endregion
    }
}

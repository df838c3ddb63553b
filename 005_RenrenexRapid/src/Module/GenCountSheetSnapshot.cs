/*
 * An editable Csla child object for one count-sheet snapshot line: a product, a location, a
 * sublocation and an optional quantity. The setters store a value and report a change only when it
 * actually differs. Each instance gets a negative temporary id from a shared static counter and
 * uses it as its Csla identity. The constructors take a new id, mark the object as a child, apply
 * static defaults, optionally load a reader row (which marks it old), and then check the
 * validation rules. Subclasses can extend defaults, rules and the SQL error parser through the
 * virtual hooks.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Collections.Generic;
    using Csla;
    using System.Data;
    using System.Data.SqlClient;
    using Csla.Data;
    using Renrenex.Rapid.Base;
    using Csla.Validation;
    using System.Text;

    /// <summary>
    /// GenCountSheetSnapshot (editable child object).<br/>
    /// This is a generated base class of <see cref="CountSheetSnapshot"/> business object.
    /// </summary>
    [Serializable]
    public class GenCountSheetSnapshot : RenrenexBusinessBase<CountSheetSnapshot>, IRenrenexBusinessBase, IObjectWithItem
    {
        #region Business Properties and Methods

        protected Int32 _ProdId;
        public virtual Int32 ProdId
        {
            get { return _ProdId; }
            set
            {
                // A change to ProdId also reports changes to ItemName and ItemDescription, because
                // both are looked up in ItemCacheListManager by ProdId.
                if (_ProdId != value)
                {
                    _ProdId = value;
                    PropertyHasChanged("ProdId");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        }

        protected Int32 _LocationId;
        public virtual Int32 LocationId
        {
            get { return _LocationId; }
            set
            {
                if (_LocationId != value)
                {
                    _LocationId = value;
                    PropertyHasChanged("LocationId");
                }
            }
        }

        protected string _Sublocation = string.Empty;
        public virtual string Sublocation
        {
            get { return _Sublocation; }
            set
            {
                // Null is stored as an empty string, so assigning null to an empty sublocation
                // raises no change.
                value = (value == null) ? string.Empty : value;
                if (_Sublocation != value)
                {
                    _Sublocation = value;
                    PropertyHasChanged("Sublocation");
                }
            }
        }

        protected Decimal? _Quantity;
        public virtual Decimal? Quantity
        {
            get { return _Quantity; }
            set 
            {
                // For handling both nullable and non-nullable datatypes

                Decimal? currentValue = _Quantity;
                Decimal? newValue = value;
                // The lifted != treats null against a value as different and two nulls as equal:
                // changing null to 0 marks a change, while null to null does not.
                if (currentValue != newValue
                    || (currentValue.HasValue != newValue.HasValue)) {
                    _Quantity = value;
                    PropertyHasChanged("Quantity");
                }
            }
        }

        public String ItemName
        {
            get { return ItemCacheListManager.Instance.GetItemName(this.ProdId); }
        }

        // This is just for caching
        public virtual String ItemDescription
        {
            get { return ItemCacheListManager.Instance.GetItemDescription(this.ProdId); }            
        }

        /// <summary>
        /// Copies the broken rules into a new list, so a caller can change the result without
        /// touching the rules collection itself.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> rules = new List<BrokenRule>();
            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                rules.Add(rule);
            }
            return rules;
        }

        #endregion

        #region Business Rules

        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
            ValidationRules.AddRule(CommonValidationRules.LocationRequired, "LocationId");
            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");
            // The subclass hook runs last and adds to these rules; note that ProdId gets two
            // rules, ItemRequired and ProdIdRequired.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules() { }

        #endregion

        #region No need for saving

        public bool NoNeedForSaving()
        {
            // Calls ApplicationFlowException.ThrowNewApplicationFlowException with a message that
            // this is implemented only in the root object; the return of true runs only if that
            // call returns.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion

        #region Authorization Rules

        /// <summary>
        /// No authorization rules are registered, and each Can method returns true unless a
        /// subclass overrides it.
        /// </summary>
        protected override void AddAuthorizationRules() { }

        public virtual bool CanAddObject() { return true; }

        public virtual bool CanGetObject() { return true; }

        public virtual bool CanDeleteObject()
        {
            bool _result = true;
            return _result;
        }

        public virtual bool CanEditObject()
        {
            bool _result = true;

            return _result;
        }

        #endregion

        #region Object ID Values

        /// <summary>
        /// Shared by all instances and decremented on each new object: the first gets -1, the next
        /// -2, and so on. Any change to it must go through _lastLockObject.
        /// </summary>
        private static Int32 _lastId = -1;
        private static object _lastLockObject = new object();
        private int _myId;
        protected override object GetIdValue() { return _myId; }

        private int SetNewId()
        {
            int _newid;
            using (TimedLock.Lock(_lastLockObject))
            {
                _newid = _lastId--;
                // When the counter reaches Int32.MinValue, that value is not used: the instance
                // gets -1 and the counter restarts at -1.
                if (_newid == Int32.MinValue)
                {
                    _newid = -1;
                    _lastId = -1;
                }
                _myId = _newid;
            }
            return _newid;
        }

        #endregion

        #region Cloner
        /// <summary>
        /// This is generated for purpose of cloning
        /// any solo editable child object
        /// </summary>
        /// <param name="source"></param>
        public void CloneFrom(CountSheetSnapshot source)
        {
            // Copies only the four data fields, leaving the temporary id and state flags alone,
            // and then marks the object dirty so the copy counts as changed.
            this._ProdId = source._ProdId;
            this._LocationId = source._LocationId;
            this._Sublocation = source._Sublocation;
            this._Quantity = source._Quantity;
            MarkDirty();
        }

        #endregion

        #region Constructors

        [System.NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CountSheetSnapshot));
        /// <summary>
        /// The rules are checked last so that they see the static defaults; a new instance is
        /// therefore validated from the moment it exists.
        /// </summary>
        protected GenCountSheetSnapshot() {
            /* require use of factory method */
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules(); 
        }
        protected GenCountSheetSnapshot(NullableDataReader dr) {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            // Fetch runs after the static defaults, so the reader's values replace them; Fetch
            // also checks the rules, and they are checked once more just below.
            Fetch(dr);
            ValidationRules.CheckRules(); 
        }

        protected virtual void SetStaticDefaultValues() { }

        #endregion

        #region Data Access

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }

        /// <summary>
        /// RunLocal makes the data portal run this create method on the client side; it applies the
        /// instance default hook and then rechecks the rules.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            this.DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues() { }

        /// <summary>
        /// Quantity is read as a nullable decimal so that a missing quantity stays null, and
        /// MarkOld records the object as an existing, unchanged row.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _ProdId = dr.GetInt32("ProdId");
            _LocationId = dr.GetInt32("LocationId");
            _Sublocation = dr.GetString("Sublocation");
            _Quantity = dr.GetNullableDecimal("Quantity");
            MarkOld();
            ValidationRules.CheckRules();
        }
        #endregion
    }
}

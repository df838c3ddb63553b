/*
 * Holds one grouped total, a nullable GroupNo and a nullable Total, either blank or read from the
 * current row of a NullableDataReader. Each instance is a child object and takes a negative id
 * from a class-wide counter guarded by a lock, so objects with equal values stay distinct. Both
 * constructors follow a fixed order: id, child mark, static defaults, an optional row load, then a
 * rule check. DashboardGraphCostValueOfInventoryList calls the reader constructor once per row,
 * and its CloneFrom copies items into fresh objects through CloneFrom here.
 */
using System;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a generated base class of <see cref="DashboardGraphCostValueOfInventory"/> business object.
    /// </summary>

    [Serializable]
    public class GenDashboardGraphCostValueOfInventory : RenrenexBusinessBase<DashboardGraphCostValueOfInventory>, IRenrenexBusinessBase, IDashboardGraphListObject
    {
        #region SecurityInstance


        #endregion


        #region Properties

        protected System.Nullable<int> _GroupNo = null;

        public virtual System.Nullable<int> GroupNo
        {
            get => _GroupNo;

            set
            {
                // Nullable.Equals treats two nulls as equal, so assigning the current value, null
                // included, neither marks the object dirty nor re-runs rules.
                if (!Nullable.Equals(_GroupNo, value))
                {
                    _GroupNo = value;
                    // PropertyHasChanged lets CSLA mark the object dirty, re-check the rules for
                    // GroupNo and raise change notification.
                    PropertyHasChanged("GroupNo");
                }
            }
        }
        protected System.Nullable<decimal> _Total = null;

        public virtual System.Nullable<decimal> Total
        {
            get => _Total;

            set
            {
                // For example, setting Total from 12.5m to 12.5m leaves the object untouched,
                // while 12.5m to null reaches PropertyHasChanged and re-checks the
                // DecimalPrecision rule.
                if (!Nullable.Equals(_Total, value))
                {
                    _Total = value;
                    PropertyHasChanged("Total");
                }
            }
        }

        #endregion
        #region Full Broken Rules

        public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            var returnValue = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
            // Copies the entries present at call time into a new list, so later rule checks do not
            // change what the caller holds.
            foreach (var entry in this.BrokenRulesCollection)
                returnValue.Add(entry);

            return returnValue;

        }
        #endregion

        #region Child Properties


        #endregion

        #region Custom fields

        #endregion

        #region Business Rules

        protected override void AddBusinessRules()
        {

            // The DecimalPrecision rule on Total is given 38 and 8 as its arguments and runs on
            // every full rule check and on each change through the setter.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Total", 38, 8));
            // Runs after the built-in rule so a derived class can add its own rules; the hook is
            // empty here.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }


        #endregion
        #region NoNeedForSaving

        public bool NoNeedForSaving()
        {
            // Passes a message saying only root objects implement this, while both constructors
            // mark this object as a child.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        #endregion

        #region Authorization Rules

        /// <summary>
        /// No authorization rules are registered, and each Can method below returns true with no
        /// condition unless a derived class overrides it.
        /// </summary>
        protected override void AddAuthorizationRules()
        {

        }

        public virtual bool CanAddObject()
        {
            var rt = true;
            return rt;
        }

        public virtual bool CanGetObject()
        {
            var rt = true;
            return rt;
        }


        public virtual bool CanDeleteObject()
        {
            var rt = true;
            return rt;
        }


        public virtual bool CanEditObject()
        {
            var rt = true;
            return rt;
        }

        #endregion

        #region Factory Methods

        #region Cloning

        #region CloneFrom method

        /// <summary>
        /// Copies the property values of the provided source object to the current one
        /// and marks the current object as dirty.
        /// </summary>
        /// <param name="source">The source object</param>
        public void CloneFrom(DashboardGraphCostValueOfInventory source)
        {

            // Fields are assigned directly, bypassing the setters, so MarkDirty is needed to flag
            // the copy as changed; _myId is not copied, so the target keeps its own id.
            this._GroupNo = source._GroupNo;
            this._Total = source._Total;
            MarkDirty();
        }

        #endregion //CloneFrom method
        #endregion //Cloning

        #region NewReadOnly

        /// <summary>
        /// Use the factory method to create a new object.
        /// </summary>
        protected GenDashboardGraphCostValueOfInventory()
        {

            SetNewId();
            MarkAsChild();

            // Static defaults are set before CheckRules, so the first rule check sees them.
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }

        #endregion

        #region LoadReadOnly (factory method)
        /// <summary>
        /// Loads a <see cref="DashboardGraphCostValueOfInventory"/> object from the given NullableDataReader.
        /// </summary>
        /// <param name="dr">The NullableDataReader to use.</param>
        protected GenDashboardGraphCostValueOfInventory(NullableDataReader dr)
        {

            SetNewId();
            MarkAsChild();

            SetStaticDefaultValues();
            // Values read from the row overwrite any static defaults; Fetch also calls CheckRules,
            // so rules are checked twice on this path.
            Fetch(dr);
            ValidationRules.CheckRules();
        }
        #endregion

        #region Setting static default values

        protected virtual void SetStaticDefaultValues()
        {
        }
        #endregion

        #region Private Id

        private int _myId;
        #endregion

        #region Static LastId - private field _lastId

        /// <summary>
        /// Shared by every instance of this class on all threads, it counts down from -1 and is
        /// only changed inside the lock on _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        #endregion

        #region ID Property - SetNewId method

        private int SetNewId()
        {
            int result;

            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement hands out the current value and moves the counter down: the first
                // call returns -1 and leaves -2, the second returns -2 and leaves -3.
                result = _lastId--;
                // When the value handed out reaches int.MinValue, the counter restarts at -1
                // instead of wrapping to a positive number, and that call returns -1.
                if (result == int.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }

                _myId = result;
            }
            return _myId;
        }

        /// <summary>
        /// Reports the negative id from SetNewId, which the CSLA base class uses as this object's
        /// identity value.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }

        #endregion

        #region Exists

        #endregion

        #region DataPortal methods

        /// <summary>
        /// Sets the default values of a new object and checks its rules.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create()
        {

            // DoSetDefaultValues is an empty hook here; rules are checked after it so they see any
            // defaults an override sets.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {

        }


        #endregion

        #endregion

        #region LoadReadOnly (DataReader) Method

        /// <summary>
        /// Loads the fields of this <see cref="DashboardGraphCostValueOfInventory"/> object from the current row of the reader.
        /// </summary>
        /// <param name="dr">The NullableDataReader to use.</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Reads only the current row; the caller must already have called Read, as the list's
            // Fetch loop does, and a database null leaves the field null.
            _GroupNo = dr.GetNullableInt32("GroupNo");
            _Total = dr.GetNullableDecimal("Total");
            // Fields were set without the setters, so MarkOld marks the object as loaded and not
            // dirty; without it each fetched row would look like an unsaved change.
            MarkOld();



            ValidationRules.CheckRules();
        }

        #endregion
        #region Exception Handling
        #region SqlErrorParser

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared SqlErrorParser.PublicInstance instead of creating a parser per
            // object.
            return SqlErrorParser.PublicInstance;
        }
        #endregion
        #endregion

        #region Logging Instance
        /// <summary>
        /// One logger for the class, named after the derived type.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DashboardGraphCostValueOfInventory));
        #endregion
    } // DashboardGraphCostValueOfInventory (business class)

} // Renrenex.Rapid.Module (namespace)

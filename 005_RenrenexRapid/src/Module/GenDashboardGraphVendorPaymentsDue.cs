/*
 * Holds one vendor-payments-due graph row: a nullable group number and a nullable decimal total.
 * Each instance takes a negative id from a shared, locked counter, and that id, not the data, is
 * its CSLA identity. Both constructors mark the object as a child, apply static defaults and check
 * validation rules. The reader constructor also copies the GroupNo and Total columns and marks the
 * object old, while setters and CloneFrom keep dirty tracking in step with field changes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;

using Csla;
using Csla.Data;
using Csla.Validation;
using Csla.Security;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenDashboardGraphVendorPaymentsDue : RenrenexBusinessBase<DashboardGraphVendorPaymentsDue>, IRenrenexBusinessBase, IDashboardGraphListObject
    {
        #region Business Methods

        protected int? _GroupNo = null;
        protected decimal? _Total = null;
        /// <summary>
        /// Set once by SetNewId in each constructor and returned by GetIdValue.
        /// </summary>
        private int _myId;
        public virtual int? GroupNo
        {
            get
            {
                return _GroupNo;
            }
            set
            {
                // Only a real change raises PropertyHasChanged, using Nullable.Equals so that null
                // equals null; assigning the same value again leaves the object unchanged.
                if (!(Nullable.Equals(_GroupNo, value)))
                {
                    _GroupNo = value;
                    PropertyHasChanged("GroupNo");
                }
            }
        }

        public virtual decimal? Total
        {
            get
            {
                return _Total;
            }
            set
            {
                if (!(Nullable.Equals(_Total, value)))
                {
                    _Total = value;
                    PropertyHasChanged("Total");
                }
            }
        }

        /// <summary>
        /// Copies the current broken rules into a new list that the caller may change freely.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> list = new List<BrokenRule>();
            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                list.Add(rule);
            }
            return list;
        }

        protected override void AddBusinessRules()
        {
            // Rules added here are evaluated by ValidationRules.CheckRules in the constructors,
            // DataPortal_Create and Fetch. DoAddCustomBusinessRules then lets a subclass add more.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Total", 38, 8));
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
            // add your custom business rules here
        }

        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        /// <summary>
        /// No authorization rules are added, and all four Can methods below return true.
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

        /// <summary>
        /// Identity comes from the per-instance id, so two rows with equal GroupNo and Total are
        /// still distinct objects.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }
        /// <summary>
        /// Clone another object onto this one.
        /// Used for handling situations when Csla seems not want to let go of the object instance.
        /// </summary>
        /// <param name="source">Object to be cloned.</param>
        public void CloneFrom(DashboardGraphVendorPaymentsDue source)
        {
            // Fields are written directly, skipping the setters. MarkDirty is called once
            // afterwards, so the copy counts as changed even when the values match.
            _GroupNo = source._GroupNo;
            _Total = source._Total;
            MarkDirty();
        }


        #endregion

        #region Identity

        #region Obtain a Unique ID
        /// <summary>
        /// Shared by all instances of this type and guarded by _lastLockObject, so concurrent
        /// constructors receive different ids.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        private int SetNewId()
        {
            int lastIdValue;
            int result;
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: the first call takes -1 and leaves -2, and the second takes -2.
                // When the value taken is Int32.MinValue, both it and the counter are reset to -1,
                // so ids stay negative instead of wrapping to positive.
                lastIdValue = _lastId--;
                if (lastIdValue == Int32.MinValue)
                {
                    lastIdValue = -1;
                    _lastId = -1;
                }
                _myId = lastIdValue;
                result = _myId;
            }
            return result;
        }
        #endregion
        #endregion

        #region Constructors
        protected GenDashboardGraphVendorPaymentsDue()
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Static defaults are set before Fetch, so the reader's values overwrite any defaults on
        /// the same fields.
        /// </summary>
        protected GenDashboardGraphVendorPaymentsDue(NullableDataReader dr)
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();

        }
        #endregion

        #region Default Values

        protected virtual void SetStaticDefaultValues()
        {
            // Set your static default values here.
        }
        #endregion
        #region DataAccess

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal keeps creation on the calling side; instance defaults are set first, then rules
        /// are checked.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
            // Set your instance default values here.
        }

        protected virtual void Fetch(NullableDataReader dr)
        {
            _GroupNo = dr.GetNullableInt32("GroupNo");
            _Total = dr.GetNullableDecimal("Total");
            // MarkOld flags the object as existing data loaded from the database rather than a new
            // object.
            MarkOld();
            ValidationRules.CheckRules();
        }

        #endregion
        #region Logging


        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger (typeof (DashboardGraphVendorPaymentsDue));

        #endregion

    }
}

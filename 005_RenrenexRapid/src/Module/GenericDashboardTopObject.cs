/*
 * Read-only style child business object for one row of a dashboard top list, holding an id, a name
 * and a total. It is created either empty or from a NullableDataReader. Both constructors take a
 * process-wide negative id, mark the object as a child, apply defaults and then run validation.
 * Each property read or write goes through CSLA's CanReadProperty and CanWriteProperty checks, and
 * a write only raises PropertyHasChanged when the value actually differs. Fetch loads the three
 * columns and marks the object old, so CSLA treats it as existing data rather than new.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;
using Csla.Core;
using Csla.Validation;

using Renrenex.Rapid.Base;
using log4net;



namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenericDashboardTopObject : RenrenexBusinessBase<GenericDashboardTopObject>, IRenrenexBusinessBase, IDashboardTopListObject
    {
        #region " Business Properties & Methods "

        /// <summary>
        /// Nullable so that a database NULL Id stays distinct from zero.
        /// </summary>
        protected int? _Id = null;
        public virtual int? Id
        {
            get
            {
                // When read permission is denied, a SecurityException is thrown; null is never
                // returned silently in that case.
                if (CanReadProperty("Id")) return _Id;
                throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Id"));
            }
            set
            {
                if (CanWriteProperty("Id"))
                {
                    // Skipping equal values keeps the object from being marked dirty by a no-op
                    // assignment.
                    if (_Id != value)
                    {
                        _Id = value;
                        PropertyHasChanged("Id");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Id"));
                }
            }
        }


        protected string _Name = string.Empty;
        public virtual string Name
        {
            get
            {
                if (CanReadProperty("Name")) return _Name;
                throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Name"));
            }
            set
            {
                if (CanWriteProperty("Name"))
                {
                    // Null is stored as an empty string, so Name is never null and the
                    // StringRequired rule sees an empty value instead.
                    if (value == null) value = string.Empty;
                    if (_Name != value)
                    {
                        _Name = value;
                        PropertyHasChanged("Name");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Name"));
                }
            }
        }


        protected decimal? _Total = null;
        public virtual decimal? Total
        {
            get
            {
                if (CanReadProperty("Total")) return _Total;
                throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Total"));
            }
            set
            {
                if (CanWriteProperty("Total"))
                {
                    if (_Total != value)
                    {
                        _Total = value;
                        PropertyHasChanged("Total");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Total"));
                }
            }
        }



        /// <summary>
        /// Copies the broken rules into a new List that callers can change without touching the
        /// CSLA collection.
        /// </summary>
        public virtual System.Collections.Generic.List<BrokenRule> GetFullBrokenRules()
        {
            System.Collections.Generic.List<BrokenRule> retValue = new System.Collections.Generic.List<BrokenRule>();

            foreach (BrokenRule br in BrokenRulesCollection)
            {
                retValue.Add(br);
            }

            return retValue;
        }




        #endregion


        #region " Validation Rules "

        protected override void AddBusinessRules()
        {
            // Name must be non-empty, and Total must fit precision 18 with scale 4. Subclasses add
            // more rules through DoAddCustomBusinessRules, which runs last.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Total", 18, 4));
            DoAddCustomBusinessRules();
        }


        protected virtual void DoAddCustomBusinessRules()
        {
        }


        #endregion



        #region " Object Authentication "

        /// <summary>
        /// Always throws on this child type; the return below is only reached if
        /// ThrowNewApplicationFlowException returns.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }


        protected override void AddAuthorizationRules()
        {
        }


        /// <summary>
        /// These four checks always return true here. Subclasses can override them to restrict
        /// access.
        /// </summary>
        public virtual bool CanAddObject()
        {
            bool isAuthorized = true;
            return isAuthorized;
        }


        public virtual bool CanGetObject()
        {
            bool isAuthorized = true;
            return isAuthorized;
        }


        public virtual bool CanDeleteObject()
        {
            bool isAuthorized = true;
            return isAuthorized;
        }


        public virtual bool CanEditObject()
        {
            bool isAuthorized = true;
            return isAuthorized;
        }


        #endregion


        #region " Object Persistence "

        /// <summary>
        /// CSLA identity comes from the generated negative _myId, not from the Id property. Two
        /// rows with the same database Id still count as distinct objects.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }



        //Id generation
        private static int _lastId = -1;
        /// <summary>
        /// Shared lock that serialises id generation across all instances.
        /// </summary>
        private static object _lastLockObject = new Object();
        private int _myId;
        /// <summary>
        /// Hands out -1, -2, -3 and so on from the static counter. When the counter reaches
        /// int.MinValue, the post-decrement wraps _lastId, and the check resets both to -1. So
        /// int.MinValue is never used, and the id after -2147483647 is -1 again.
        /// </summary>
        private int SetNewId()
        {
            using (TimedLock.Lock(_lastLockObject))
            {
                int myId = _lastId--;
                if (myId == int.MinValue)
                {
                    myId = -1;
                    _lastId = -1;
                }
                _myId = myId;
                return _myId;
            }
        }

        #endregion



        #region " Constructor "

        /// <summary>
        /// The order matters. The id is set before anything else can ask for identity, the object
        /// is marked as a child before defaults, and rules run only after the values are in place.
        /// </summary>
        protected GenericDashboardTopObject()
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Same sequence as the empty constructor, with Fetch loading the row before validation.
        /// </summary>
        protected GenericDashboardTopObject(NullableDataReader dr)
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }



        internal static GenericDashboardTopObject NewGenericDashboardTopObject()
        {
            return new GenericDashboardTopObject();
        }


        internal static GenericDashboardTopObject GetGenericDashboardTopObject(NullableDataReader dr)
        {
            return new GenericDashboardTopObject(dr);
        }


        protected virtual void SetStaticDefaultValues() { }

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        #endregion


        #region " Data Access & Data Portal "

        /// <summary>
        /// RunLocal keeps creation on the client, so no server round trip is made just to apply
        /// defaults.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues() { }



        /// <summary>
        /// Reads the columns named Id, Name and Total, so the reader's query must supply all three.
        /// Fields are set directly to skip the authorization checks and change tracking. MarkOld
        /// then clears the new and dirty state.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _Id = dr.GetNullableInt32("Id");
            _Name = dr.GetString("Name");
            _Total = dr.GetNullableDecimal("Total");
            MarkOld();
            ValidationRules.CheckRules();
        }

        #endregion


        #region " Logging "

        [NonSerialized()]
        protected static readonly new ILog log = LogManager.GetLogger(typeof(GenericDashboardTopObject));

        #endregion
    }
}

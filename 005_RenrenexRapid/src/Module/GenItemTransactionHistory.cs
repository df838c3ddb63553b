/*
 * Business object for one item transaction history row: product id, batch type, date, record id,
 * location fields, remarks, quantities and creating user. Each instance gets a negative in-memory
 * id from a shared static counter, is marked as a child, gets static defaults and is validated at
 * construction. The reader constructor also loads fields from a NullableDataReader and marks the
 * object old. Setters notify only when a value actually changes. Item name and description are
 * looked up from the item cache by ProdId, and the validation rules cover quantity precision and a
 * required product.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Core;
using Csla.Data;
using System.Text;
using log4net;
using Csla.Security;
using Renrenex.Rapid.Base;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenItemTransactionHistory : RenrenexBusinessBase<ItemTransactionHistory>, IRenrenexBusinessBase, IObjectWithItemAndQuantity
    {

        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ItemTransactionHistory));
        #region siblings properties for screens binding
        /// <summary>
        /// Read from the item cache on every access rather than stored, so the value follows the
        /// current ProdId.
        /// </summary>
        public string ItemName
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemName(this.ProdId);
            }
        }
        public virtual string ItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(this.ProdId);
            }
        }
        #endregion
        #region override validation rules
        /// <summary>
        /// Copies the broken rules into a new list that callers can change without touching the
        /// rules collection.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> retList = new List<BrokenRule>();
            foreach (BrokenRule br in BrokenRulesCollection)
            {
                retList.Add(br);
            }
            return retList;
        }

        protected override void AddBusinessRules()
        {
            // The three quantity properties share one precision rule with the same limits (18, 4),
            // so a column size change must be made in all three.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityBefore", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityAfter", 18, 4));
            // ProdId carries two separate required rules, and either can break on its own.
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");
            // Subclasses add their own rules through this hook after the standard ones are
            // registered.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }
        #endregion
        #region save related
        public bool NoNeedForSaving()
        {
            // Reaching the return depends on whether this call throws.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        #endregion
        #region standard business rules
        protected override void AddAuthorizationRules()
        {
        }
        #endregion
        #region standard authoritzations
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
        #region my id
        //for list ordering and mapping id
        private int _myId;
        /// <summary>
        /// Returns the counter-assigned in-memory id rather than a database key.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }
        #endregion
        /// <summary>
        /// Copies every data field straight from the source, bypassing the setters, so no
        /// per-property notifications or rule checks run here. The _myId field is not copied, so
        /// the copy keeps its own identity.
        /// </summary>
        public void CloneFrom(ItemTransactionHistory source)
        {
            _ProdId = source._ProdId;
            _BatchType = source._BatchType;
            _TransactionDate = source._TransactionDate;
            _RecordId = source._RecordId;
            _Location = source._Location;
            _Sublocation = source._Sublocation;
            _Remarks = source._Remarks;
            _Quantity = source._Quantity;
            _QuantityBefore = source._QuantityBefore;
            _QuantityAfter = source._QuantityAfter;
            _CreatedUserId = source._CreatedUserId;

            // Marking dirty makes the copied data count as a pending change even when the values
            // match what was there before.
            MarkDirty();
        }
        #region member variables
        protected Int32 _ProdId;
        protected Int32 _BatchType;
        protected SmartDate _TransactionDate;
        protected Int32? _RecordId;
        protected String _Location = string.Empty;
        protected String _Sublocation = string.Empty;
        protected String _Remarks = string.Empty;
        protected Decimal _Quantity;
        protected Decimal? _QuantityBefore;
        protected Decimal? _QuantityAfter;
        protected Int32 _CreatedUserId;
        #endregion
        #region properties
        public virtual Int32 ProdId
        {
            get { return _ProdId; }
            set
            {
                // An unchanged value raises nothing; a changed ProdId also notifies ItemName and
                // ItemDescription, which are derived from it.
                if (_ProdId != value)
                {
                    _ProdId = value;
                    PropertyHasChanged("ProdId");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        } // ProdId
        public virtual Int32 BatchType
        {
            get { return _BatchType; }
            set
            {
                if (_BatchType != value)
                {
                    _BatchType = value;
                    PropertyHasChanged("BatchType");
                }
            }
        } // BatchType
        public virtual SmartDate TransactionDate
        {
            get { return _TransactionDate; }
            set
            {
                if (_TransactionDate != value)
                {
                    _TransactionDate = value;
                    PropertyHasChanged("TransactionDate");
                }
            }
        } // TransactionDate
        public virtual Int32? RecordId
        {
            get { return _RecordId; }
            set
            {
                if (_RecordId != value)
                {
                    _RecordId = value;
                    PropertyHasChanged("RecordId");
                }
            }
        } // RecordId
        public virtual String Location
        {
            get { return _Location; }
            set
            {
                // Null is normalized to empty, so this field is never null after a set, matching
                // its empty-string initializer.
                if (value == null)
                    value = string.Empty;
                if (_Location != value)
                {
                    _Location = value;
                    PropertyHasChanged("Location");
                }
            }
        } // Location
        public virtual String Sublocation
        {
            get { return _Sublocation; }
            set
            {
                // Null is normalized to empty for the same reason as Location.
                if (value == null)
                    value = string.Empty;
                if (_Sublocation != value)
                {
                    _Sublocation = value;
                    PropertyHasChanged("Sublocation");
                }
            }
        } // Sublocation
        public virtual String Remarks
        {
            get { return _Remarks; }
            set
            {
                // Null is normalized to empty for the same reason as Location.
                if (value == null)
                    value = string.Empty;
                if (_Remarks != value)
                {
                    _Remarks = value;
                    PropertyHasChanged("Remarks");
                }
            }
        } // Remarks
        public virtual Decimal Quantity
        {
            get { return _Quantity; }
            set
            {
                if (_Quantity != value)
                {
                    _Quantity = value;
                    PropertyHasChanged("Quantity");
                }
            }
        } // Quantity
        public virtual Decimal? QuantityBefore
        {
            get { return _QuantityBefore; }
            set
            {
                // The nullable comparison treats null and a value as different, so clearing a
                // quantity also raises a notification.
                if (_QuantityBefore != value)
                {
                    _QuantityBefore = value;
                    PropertyHasChanged("QuantityBefore");
                }
            }
        } // QuantityBefore
        public virtual Decimal? QuantityAfter
        {
            get { return _QuantityAfter; }
            set
            {
                if (_QuantityAfter != value)
                {
                    _QuantityAfter = value;
                    PropertyHasChanged("QuantityAfter");
                }
            }
        } // QuantityAfter
        public virtual Int32 CreatedUserId
        {
            get { return _CreatedUserId; }
            set
            {
                if (_CreatedUserId != value)
                {
                    _CreatedUserId = value;
                    PropertyHasChanged("CreatedUserId");
                }
            }
        } // CreatedUserId
        #endregion
        #region constructor
        protected GenItemTransactionHistory()
        {
            // Order matters: the id comes first, the object is marked as a child, defaults are
            // applied, and rules are checked last so broken rules reflect the default state.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }
        protected GenItemTransactionHistory(NullableDataReader dr)
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            // Fetch already runs the rules once, so the check on the next line runs them a second
            // time after loading.
            Fetch(dr);
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Starts at -1 and counts down, so these temporary ids never collide with positive values.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        /// <summary>
        /// Example: the first call returns -1 and leaves the counter at -2, and the second call
        /// returns -2. Sharing one static lock gives concurrent constructions distinct values.
        /// </summary>
        private int SetNewId()
        {
            int myId;
            int result;
            using (TimedLock lck = TimedLock.Lock(_lastLockObject))
            {
                myId = _lastId--;
                // When the counter reaches Int32.MinValue, -1 is used instead and the counter
                // restarts at -1, so the sequence begins again.
                if (myId == Int32.MinValue)
                {
                    myId = -1;
                    _lastId = -1;
                }
                _myId = myId;
                result = _myId;
            }
            return result;
        }
        #endregion
        #region static defaults
        protected virtual void SetStaticDefaultValues()
        {
        }
        #endregion
        #region custom sqlerror parser
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        #endregion
        #region Data Access
        /// <summary>
        /// With RunLocal, creation runs where it is called instead of being sent through the data
        /// portal to a server.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // The creating user is stamped before the defaults hook runs, so that hook can read or
            // override it.
            _CreatedUserId = CurrentSession.LoggedInUserId;
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }
        public virtual void DoSetDefaultValues()
        {
        }
        /// <summary>
        /// RecordId and the before and after quantities are read as nullable, while the other
        /// columns are read as plain values.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _ProdId = dr.GetInt32("ProdId");
            _BatchType = dr.GetInt32("BatchType");
            _TransactionDate = new SmartDate(dr.GetDateTime("TransactionDate"));
            _RecordId = dr.GetNullableInt32("RecordId");
            _Location = dr.GetString("Location");
            _Sublocation = dr.GetString("Sublocation");
            _Remarks = dr.GetString("Remarks");
            _Quantity = dr.GetDecimal("Quantity");
            _QuantityBefore = dr.GetNullableDecimal("QuantityBefore");
            _QuantityAfter = dr.GetNullableDecimal("QuantityAfter");
            _CreatedUserId = dr.GetInt32("CreatedUserId");
            // MarkOld flags the object as existing and not dirty, so loading fields does not leave
            // it marked as a pending change.
            MarkOld();
            ValidationRules.CheckRules();
        }
        #endregion
    }
}

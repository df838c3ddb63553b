/*
 * Holds one row of an inventory history report as a CSLA child business object: batch type and
 * dates, item name, description and unit, from and to locations, quantity, user, remarks and ten
 * product custom strings. An instance is built either empty through the parameterless constructor
 * or from a NullableDataReader, whose Fetch copies each named column into its field, marks the
 * object old and checks rules. Each instance takes a negative id from a static counter shared
 * under a lock, and that id is returned as its CSLA identity. Validation adds a decimal precision
 * rule on Quantity plus a hook for more rules. The four Can*Object methods return true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using log4net;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReportInventoryHistory : RenrenexBusinessBase<ReportInventoryHistory>, IObjectWithBasicQuantity
    {
        /// <summary>
        /// One logger for all instances, named after ReportInventoryHistory rather than this class.
        /// </summary>
        [NonSerialized()]
        protected static readonly ILog log = log4net.LogManager.GetLogger(typeof(ReportInventoryHistory));

        #region Member Variables
        protected int _BatchType;
        protected SmartDate _BatchDate;
        protected SmartDate _BatchDateTime;
        protected string _ItemName = string.Empty;
        protected string _ItemDescription = string.Empty;
        protected string _Uom = string.Empty;
        protected string _FromLocation = string.Empty;
        protected string _FromSublocation = string.Empty;
        protected string _ToLocation = string.Empty;
        protected string _ToSublocation = string.Empty;
        protected decimal _Quantity;
        protected string _UserName = string.Empty;
        protected string _Remarks = string.Empty;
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
        #region Identity

        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return null;
        }

        /// <summary>
        /// Shared by every instance; counts down from -1, so every id handed out is negative.
        /// </summary>
        private static int _lastId = -1;
        /// <summary>
        /// Lock target that serialises reads and updates of _lastId across threads.
        /// </summary>
        private static object _lastLockObject = new object();
        /// <summary>
        /// This instance's id, set once by SetNewId from a constructor and read by GetIdValue.
        /// </summary>
        int _myId;

        /// <summary>
        /// Post-decrement hands out the current counter value and moves it one lower, e.g. first
        /// call returns -1 and leaves -2, second returns -2 and leaves -3.
        /// </summary>
        private int SetNewId()
        {
            int myId;

            using (TimedLock.Lock(_lastLockObject))
            {
                myId = _lastId--;

                // When the value handed out is int.MinValue, the decrement has already wrapped
                // _lastId, so both are reset to -1 and numbering restarts from -1.
                if (myId == int.MinValue)
                {
                    myId = -1;
                    _lastId = -1;
                }
                // Assigned inside the lock so the instance field matches the value taken from the
                // counter.
                _myId = myId;
            }

            return _myId;
        }

        /// <summary>
        /// CSLA uses this value as the object's identity; it is the negative id from SetNewId, not
        /// a database key.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }

        #endregion
        #region Properties

        public virtual int BatchType
        {
            get
            {
                return _BatchType;
            }
            set
            {
                _BatchType = value;
            }
        }

        public virtual SmartDate BatchDate
        {
            get
            {
                return _BatchDate;
            }
            set
            {
                _BatchDate = value;
            }
        }

        /// <summary>
        /// Read-only text of BatchDate produced by StringUtil.GetFormattedDate; it is recomputed on
        /// every read.
        /// </summary>
        public virtual string StrBatchDate
        {
            get
            {
                return StringUtil.GetFormattedDate(_BatchDate);
            }
        }

        public virtual SmartDate BatchDateTime
        {
            get
            {
                return _BatchDateTime;
            }
            set
            {
                _BatchDateTime = value;
            }
        }

        public virtual string StrBatchDateTime
        {
            get
            {
                return StringUtil.GetFormattedDate(_BatchDateTime);
            }
        }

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

        public virtual string FromLocation
        {
            get
            {
                return _FromLocation;
            }
            set
            {
                _FromLocation = value;
            }
        }

        public virtual string FromSublocation
        {
            get
            {
                return _FromSublocation;
            }
            set
            {
                _FromSublocation = value;
            }
        }

        public virtual string ToLocation
        {
            get
            {
                return _ToLocation;
            }
            set
            {
                _ToLocation = value;
            }
        }

        public virtual string ToSublocation
        {
            get
            {
                return _ToSublocation;
            }
            set
            {
                _ToSublocation = value;
            }
        }

        public virtual decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                _Quantity = value;
            }
        }

        /// <summary>
        /// Read-only text built by StringUtil.GetUomQuantity from the current Uom and Quantity, so
        /// changing either changes this result.
        /// </summary>
        public virtual string StrQuantity
        {
            get
            {
                return StringUtil.GetUomQuantity(Uom, _Quantity);
            }
        }

        public virtual string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        public virtual string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }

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
        #region Methods

        #region GetFullBrokenRules

        /// <summary>
        /// Copies BrokenRulesCollection into a new list, so callers can change the list without
        /// touching the object's rules; the list is empty when no rule is broken.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> ret = new List<Csla.Validation.BrokenRule>();

            foreach (Csla.Validation.BrokenRule o in this.BrokenRulesCollection)
            {
                ret.Add(o);
            }

            return ret;
        }

        #endregion // GetFullBrokenRules

        #region Business Rules

		/// <summary>
		/// Registers CommonValidationRules.DecimalPrecision on the Quantity property with arguments
		/// 18 and 4, then calls the hook so rules added by subclasses come after it.
		/// </summary>
		protected override void AddBusinessRules()
        {

            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));

            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Empty hook, called at the end of AddBusinessRules; overrides add their own validation
        /// rules here.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        #endregion // Business Rules

        #region NoNeedForSaving

        /// <summary>
        /// Calls ThrowNewApplicationFlowException with a message that only root objects implement
        /// this; both constructors mark this object as a child.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion // NoNeedForSaving

        #region Authorization Rules

		protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// These four checks return true, and AddAuthorizationRules registers nothing.
        /// </summary>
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
		#endregion // Authorization Rules

                #region Clone members to another instance

        /// <summary>
        /// Copies every data field from source but not _myId, so this object keeps its own
        /// identity; a null source fails at the first field read.
        /// </summary>
        public void CloneFrom(ReportInventoryHistory source)
        {
			_BatchType = source._BatchType;
			_BatchDate = source._BatchDate;
			_BatchDateTime = source._BatchDateTime;
			_ItemName = source._ItemName;
			_ItemDescription = source._ItemDescription;
			_Uom = source._Uom;
			_FromLocation = source._FromLocation;
			_FromSublocation = source._FromSublocation;
			_ToLocation = source._ToLocation;
			_ToSublocation = source._ToSublocation;
			_Quantity = source._Quantity;
			_UserName = source._UserName;
			_Remarks = source._Remarks;
			_ProductCustom1 = source._ProductCustom1;
			_ProductCustom2 = source._ProductCustom2;
			_ProductCustom3 = source._ProductCustom3;
			_ProductCustom4 = source._ProductCustom4;
			_ProductCustom5 = source._ProductCustom5;
			_ProductCustom6 = source._ProductCustom6;
			_ProductCustom7 = source._ProductCustom7;
			_ProductCustom8 = source._ProductCustom8;
			_ProductCustom9 = source._ProductCustom9;
			_ProductCustom10 = source._ProductCustom10;
            // Marks the object changed after the copy; validation rules are not rechecked here.
            MarkDirty();
        }

        #endregion

        #endregion

		#region Constructor Destructor
	
		/// <summary>
		/// Order matters: the id is taken first, then the child mark, then static defaults, so the
		/// final CheckRules judges the default values.
		/// </summary>
		protected GenReportInventoryHistory()
		{
			//Constructs new ReportInventoryHistory, don't make it public
            SetNewId();
            
            // call MarkAsChild() to indicate that this is a child object
            MarkAsChild();

			SetStaticDefaultValues();
            // rules
            ValidationRules.CheckRules();
		}

        /// <summary>
        /// Static defaults are set before Fetch, so any value read from the row overwrites them;
        /// rules are checked inside Fetch and again here.
        /// </summary>
        protected GenReportInventoryHistory(NullableDataReader dr)
        {
            SetNewId();

            // call MarkAsChild() to indicate that this is a child object
            MarkAsChild();

            SetStaticDefaultValues();

            Fetch(dr);

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook, called from both constructors before any data is loaded; overrides set field
        /// defaults here.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }
        #endregion

		#region Data Access

		#region GetSqlErrorParser

        /// <summary>
        /// Returns the shared SqlErrorParser.PublicInstance; overrides can supply a different
        /// parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

		#endregion // GetSqlErrorParser
		#region Private DataPortal methods.
		
		
		/// <summary>
		/// RunLocal makes CSLA run this create on the calling side rather than through a remote
		/// data portal.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
            // DoSetDefaultValues runs only on this create path, unlike SetStaticDefaultValues,
            // which both constructors call.
            DoSetDefaultValues();
            
            // after setting default values
			// rules
            ValidationRules.CheckRules();
		}

        public virtual void DoSetDefaultValues()
        {
        }
		// Summary:
        //     Loads an object's field values from the database.
        //
        // Parameters:
        //   dr:
        //     The data reader to use to retrieve the field values.
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Columns are read by name, so the result set must contain every column named below,
            // spelled the same.
            SafeDataReader reader = dr;
            _BatchType = reader.GetInt32("BatchType");
            // Each DateTime read from the row is wrapped in a new SmartDate.
            _BatchDate = new SmartDate(reader.GetDateTime("BatchDate"));
            _BatchDateTime = new SmartDate(reader.GetDateTime("BatchDateTime"));
            _ItemName = reader.GetString("ItemName");
            _ItemDescription = reader.GetString("ItemDescription");
            _Uom = reader.GetString("Uom");
            _FromLocation = reader.GetString("FromLocation");
            _FromSublocation = reader.GetString("FromSublocation");
            _ToLocation = reader.GetString("ToLocation");
            _ToSublocation = reader.GetString("ToSublocation");
            _Quantity = reader.GetDecimal("Quantity");
            _UserName = reader.GetString("UserName");
            _Remarks = reader.GetString("Remarks");
            _ProductCustom1 = reader.GetString("ProductCustom1");
            _ProductCustom2 = reader.GetString("ProductCustom2");
            _ProductCustom3 = reader.GetString("ProductCustom3");
            _ProductCustom4 = reader.GetString("ProductCustom4");
            _ProductCustom5 = reader.GetString("ProductCustom5");
            _ProductCustom6 = reader.GetString("ProductCustom6");
            _ProductCustom7 = reader.GetString("ProductCustom7");
            _ProductCustom8 = reader.GetString("ProductCustom8");
            _ProductCustom9 = reader.GetString("ProductCustom9");
            _ProductCustom10 = reader.GetString("ProductCustom10");

            // MarkOld tells CSLA the object matches stored data: it is no longer new and no longer
            // dirty.
            MarkOld();
			// Rules are checked after all fields are loaded, so broken rules reflect the fetched
			// values.
			ValidationRules.CheckRules();
		}

		#endregion
		
		#endregion
    }
}

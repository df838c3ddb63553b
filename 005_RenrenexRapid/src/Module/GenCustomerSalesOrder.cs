using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla.Data;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Child sales order row within a customer's order list. Its CSLA identity is a negative
	/// in-memory id from SetNewId, not SalesOrderId.
	/// </summary>
	[Serializable()]
	public class GenCustomerSalesOrder : RenrenexBusinessBase<CustomerSalesOrder>, IRenrenexBusinessBase
    {

		#region Embedded Business Rules

		#endregion
        #region Variable and constants

		protected int _SalesOrderId;

		protected int _Version = 0;

		protected string _OrderNumber = string.Empty;

		protected Csla.SmartDate _OrderDate;

		protected int _OrderStatus = 0;

		protected decimal? _Total;

		protected decimal? _AmountPaid;

		protected decimal? _Balance;

		protected int _CurrencyId;

		#endregion

        #region Constructors

		/// <summary>
		/// SetNewId runs first so the object has an identity before rules run. Validation runs last
		/// so broken rules reflect the defaults.
		/// </summary>
		protected GenCustomerSalesOrder()
		{
			SetNewId();
            MarkAsChild();
			SetStaticDefaultValues();
            ValidationRules.CheckRules();
		}

		#endregion

        #region Factory Methods

        /// <summary>
        /// Fetch already calls MarkOld and CheckRules. The CheckRules call after it runs validation
        /// a second time, on the same loaded values.
        /// </summary>
        protected GenCustomerSalesOrder(NullableDataReader dr)
        {
            SetNewId();
            MarkAsChild();
			SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }

		#endregion

        #region Properties        

		/// <summary>
		/// SalesOrderId get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The SalesOrderId value</value>
		public virtual int SalesOrderId
        {
 			get { return _SalesOrderId; }
			set
			{
				if (_SalesOrderId != value)
				{
 					_SalesOrderId = value;
 					PropertyHasChanged("SalesOrderId");
				}
			}
		}

		/// <summary>
		/// Version get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The Version value</value>
		public virtual int Version
        {
 			get { return _Version; }
			set
			{
				if (_Version != value)
				{
 					_Version = value;
 					PropertyHasChanged("Version");
				}
			}
		}

		/// <summary>
		/// OrderNumber get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The OrderNumber value</value>
		public virtual string OrderNumber
        {
 			get { return _OrderNumber; }
			set
			{
 				if (value == null) value = string.Empty;
 				if (_OrderNumber != value)
				{
 					_OrderNumber = value;
 					PropertyHasChanged("OrderNumber");
				}
			}
		}

		/// <summary>
		/// OrderDate get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The OrderDate value</value>
		public virtual Csla.SmartDate OrderDate
        {
 			get { return _OrderDate; }
			set
			{
				if (_OrderDate != value)
				{
 					_OrderDate = value;
 					PropertyHasChanged("OrderDate");
				}
			}
		}

		/// <summary>
		/// OrderStatus get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The OrderStatus value</value>
		public virtual int OrderStatus
        {
 			get { return _OrderStatus; }
			set
			{
				if (_OrderStatus != value)
				{
 					_OrderStatus = value;
 					PropertyHasChanged("OrderStatus");
				}
			}
		}

		/// <summary>
		/// Total get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The Total value</value>
		public virtual decimal? Total
        {
 			get { return _Total; }
			set
			{
				// A plain comparison would treat null and 0 as equal through GetValueOrDefault.
				// The HasValue check makes null to 0, or 0 to null, count as a change.
				if (_Total.GetValueOrDefault() != value.GetValueOrDefault() || _Total.HasValue != value.HasValue)
				{
 					_Total = value;
 					PropertyHasChanged("Total");
				}
			}
		}

		/// <summary>
		/// AmountPaid get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The AmountPaid value</value>
		public virtual decimal? AmountPaid
        {
 			get { return _AmountPaid; }
			set
			{
				if (_AmountPaid.GetValueOrDefault() != value.GetValueOrDefault() || _AmountPaid.HasValue != value.HasValue)
				{
 					_AmountPaid = value;
 					PropertyHasChanged("AmountPaid");
				}
			}
		}

		/// <summary>
		/// Balance get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The Balance value</value>
		public virtual decimal? Balance
        {
 			get { return _Balance; }
			set
			{
				if (_Balance.GetValueOrDefault() != value.GetValueOrDefault() || _Balance.HasValue != value.HasValue)
				{
 					_Balance = value;
 					PropertyHasChanged("Balance");
				}
			}
		}

		/// <summary>
		/// CurrencyId get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The CurrencyId value</value>
		public virtual int CurrencyId
        {
 			get { return _CurrencyId; }
			set
			{
				if (_CurrencyId != value)
				{
 					_CurrencyId = value;
 					PropertyHasChanged("CurrencyId");
				}
			}
		}

		#endregion

        #region Business Methods

        /// <summary>
		/// Returns a collection of all Broken Rules, including the Broken Rules of all nested objects and collection objects.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> brokenRules = new List<Csla.Validation.BrokenRule>();
            foreach (Csla.Validation.BrokenRule brokenRule in BrokenRulesCollection)
            {
                brokenRules.Add(brokenRule);
            }
            return brokenRules;
        }

		[NonSerialized]
		protected static readonly new ILog log = LogManager.GetLogger(typeof(CustomerSalesOrder));

		/// <summary>
		/// Precision and scale arguments per field, for example Total allows 23 digits with 5 after
		/// the point. Subclasses add their own rules through DoAddCustomBusinessRules.
		/// </summary>
		protected override void AddBusinessRules()
		{

			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("Total", 23, 5));

			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("AmountPaid", 22, 5));

			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("Balance", 25, 5));

			DoAddCustomBusinessRules();

		}

        protected virtual void DoAddCustomBusinessRules()
        {
		}

        public bool NoNeedForSaving()
        {
		    // Always throws for this child type, so the return after it is never reached.
		    ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true; //just to make compiler happy
        }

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
		/// Returns the per-instance negative id, so two loads of the same SalesOrderId have
		/// different identities.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}

        /// <summary>
        /// Copies the field values only, with no change notifications, then marks the whole object
        /// dirty so it is treated as modified.
        /// </summary>
        public void CloneFrom(CustomerSalesOrder source)
        {
					_SalesOrderId = source._SalesOrderId;
					_Version = source._Version;
					_OrderNumber = source._OrderNumber;
					_OrderDate = source._OrderDate;
					_OrderStatus = source._OrderStatus;
					_Total = source._Total;
					_AmountPaid = source._AmountPaid;
					_Balance = source._Balance;
					_CurrencyId = source._CurrencyId;
					MarkDirty();
		
        }

        /// <summary>
        /// Ids count down from -1 under a lock, so they stay unique across instances. When the
        /// counter reaches Int32.MinValue it restarts at -1, after which ids can repeat.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new Object();
        private int _myId;
        private int SetNewId()
        {
            int newId;
            using (TimedLock.Lock(_lastLockObject))
            {
                newId = _lastId--;
                if (newId == Int32.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                _myId = newId;
                return _myId;
            }
        }

		#endregion

		
        #region Data Access

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
			return SqlErrorParser.PublicInstance;
		}


		/// <summary>
		/// This is called by parent to create new object in memory and populate it. 
		/// This is used for both object creation and editing. 
		/// If fetching is done through remoting, this method is executed on business object tier.
		/// It can also be executed on client if client is running locally.
		/// This method is also called for new root object, in which case the
		/// Run Local behaviour will be automatically done through
		/// DataPortal even if it is called from remoting.
		/// </summary>
        [Csla.RunLocalAttribute]
		protected override void DataPortal_Create()
		{
            DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>Set default values for all neccesary properties based on business rules.</summary>
        public virtual void DoSetDefaultValues()
        {
		}

		/// <summary>
		/// Assigns the fields directly so loading raises no property-change events. MarkOld then
		/// flags the row as existing and clean.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
					_SalesOrderId = dr.GetInt32("SalesOrderId");
					_Version = dr.GetInt32("Version");
					_OrderNumber = dr.GetString("OrderNumber");
					// A database null here is not handled, because GetDateTime is not the nullable
					// variant.
					_OrderDate = new Csla.SmartDate(dr.GetDateTime("OrderDate"));
					_OrderStatus = dr.GetInt32("OrderStatus");
					_Total = dr.GetNullableDecimal("Total");
					_AmountPaid = dr.GetNullableDecimal("AmountPaid");
					_Balance = dr.GetNullableDecimal("Balance");
					_CurrencyId = dr.GetInt32("CurrencyId");
			MarkOld();
            ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
        {
        }

		#endregion
    }
}

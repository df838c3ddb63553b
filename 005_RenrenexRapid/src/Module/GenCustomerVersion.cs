using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla.Data;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Child row of a customer's version history. Its identity, like the sales order's, is a
	/// negative in-memory id.
	/// </summary>
	[Serializable()]
	public class GenCustomerVersion : RenrenexBusinessBase<CustomerVersion>, IRenrenexBusinessBase
    {

		#region Embedded Business Rules

		#endregion
        #region Variable and constants

		protected int _CustomerId;

		protected int _Version;

		protected int _LastModUserId;

		protected Csla.SmartDate _LastModDttm;

		/// <summary>
		/// The buffer is sized to the 8 bytes the fetch copies into it.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		protected string _Name = string.Empty;

		protected bool _IsActive = false;

		#endregion

        #region Constructors

		protected GenCustomerVersion()
		{
			SetNewId();
            MarkAsChild();
			SetStaticDefaultValues();
            ValidationRules.CheckRules();
		}

		#endregion

        #region Factory Methods

        protected GenCustomerVersion(NullableDataReader dr)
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
		/// CustomerId get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The CustomerId value</value>
		public virtual int CustomerId
        {
 			get { return _CustomerId; }
			set
			{
				if (_CustomerId != value)
				{
 					_CustomerId = value;
 					PropertyHasChanged("CustomerId");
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
		/// LastModUserId get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The LastModUserId value</value>
		public virtual int LastModUserId
        {
 			get { return _LastModUserId; }
			set
			{
				if (_LastModUserId != value)
				{
 					_LastModUserId = value;
 					PropertyHasChanged("LastModUserId");
				}
			}
		}

		/// <summary>
		/// LastModDttm get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The LastModDttm value</value>
		public virtual Csla.SmartDate LastModDttm
        {
 			get { return _LastModDttm; }
			set
			{
				if (_LastModDttm != value)
				{
 					_LastModDttm = value;
 					PropertyHasChanged("LastModDttm");
				}
			}
		}

		/// <summary>
		/// Timestamp get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The Timestamp value</value>
		public virtual byte[] Timestamp
        {
 			get { return _Timestamp; }
			set
			{
				// The arrays are compared by reference, so assigning a different array with the
				// same bytes still marks the object changed.
				if (_Timestamp != value)
				{
 					_Timestamp = value;
 					PropertyHasChanged("Timestamp");
				}
			}
		}

		/// <summary>
		/// Name get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The Name value</value>
		public virtual string Name
        {
 			get { return _Name; }
			set
			{
 				if (value == null) value = string.Empty;
 				if (_Name != value)
				{
 					_Name = value;
 					PropertyHasChanged("Name");
				}
			}
		}

		/// <summary>
		/// IsActive get/set.
		/// Exception Values: 
		/// </summary>
		/// <value>The IsActive value</value>
		public virtual bool IsActive
        {
 			get { return _IsActive; }
			set
			{
				if (_IsActive != value)
				{
 					_IsActive = value;
 					PropertyHasChanged("IsActive");
				}
			}
		}

		#endregion

        #region Business Methods

		/// <summary>
		/// The user name is looked up from the user cache on each read.
		/// </summary>
		public string LastModUserName
		{
			get { return UserCacheListManager.Instance.GetUserName(LastModUserId); }
		}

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
		protected static readonly new ILog log = LogManager.GetLogger(typeof(CustomerVersion));

		protected override void AddBusinessRules()
		{

			// Name must be non-empty. The setter turns null into an empty string, so a null Name
			// breaks this rule instead of throwing.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Name");

			DoAddCustomBusinessRules();

		}

        protected virtual void DoAddCustomBusinessRules()
        {
		}

        public bool NoNeedForSaving()
        {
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

		protected override object GetIdValue()
		{
			return _myId;
		}

        public void CloneFrom(CustomerVersion source)
        {
					_CustomerId = source._CustomerId;
					_Version = source._Version;
					_LastModUserId = source._LastModUserId;
					_LastModDttm = source._LastModDttm;
					// Shares the same byte array with the source, so a later in-place write into
					// one buffer shows up in both objects.
					_Timestamp = source._Timestamp;
					_Name = source._Name;
					_IsActive = source._IsActive;
					MarkDirty();
		
        }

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

		protected virtual void Fetch(NullableDataReader dr)
		{
					_CustomerId = dr.GetInt32("CustomerId");
					_Version = dr.GetInt32("Version");
					_LastModUserId = dr.GetInt32("LastModUserId");
					_LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));
					// Writes up to 8 bytes into the existing buffer instead of replacing it, so
					// the array's identity stays the same.
					dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
					_Name = dr.GetString("Name");
					_IsActive = dr.GetBoolean("IsActive");
			MarkOld();
            ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
        {
        }

		#endregion
    }
}

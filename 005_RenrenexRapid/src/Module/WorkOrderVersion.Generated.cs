using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Resources;
using log4net;
#if (ANDROID || IOS) ||  WINDOWS_PHONE
#else
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Transactions;
#endif
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generated base class for WorkOrderVersion object.
	/// </summary>
	/// <remarks>
	/// This class contains all of the base functionality, and is safe to be regenerated
	/// by CodeSmith.  If you wish to modify or add functionality, do so in the
	/// WorkOrderVersion class.
	/// </remarks>
	[Serializable]
	public class GenWorkOrderVersion : RenrenexBusinessBase<WorkOrderVersion>, IRenrenexBusinessBase 
	{
        [NonSerialized]
        protected  static readonly ILog log = LogManager.GetLogger(typeof(WorkOrderVersion));
        #region Business Methods
        protected int _WorkOrderId;
        protected int _Version;
        protected int _LastModUserId;

        protected Csla.SmartDate _LastModDttm;

        protected byte[] _Timestamp = new byte[8];

        protected int _Status;

		#region Properties

        public virtual int WorkOrderId
		{
			get { return _WorkOrderId; }
			set
			{
				if (_WorkOrderId != value)
				{
					_WorkOrderId = value;
					PropertyHasChanged("WorkOrderId");
				}
			}
		}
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
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
            set
            {
                if (_Timestamp != value)
                {
                    _Timestamp = value;
                    PropertyHasChanged("Timestamp");
                }
            }
        }
	
        public virtual int Status
        {
            get { return _Status; }
            set
            {
                if (_Status != value)
                {
                    _Status = value;
                    PropertyHasChanged("Status");
                }
            }
        }

		#endregion

        #region Client-Side Properties
        public string LastModUserName
        {
            get
            {
                    return UserCacheListManager.Instance.GetUserName(this.LastModUserId);
            }
        }
        #endregion
        #region Indirect Copy Properties



        #endregion









        #region Children Properties














        #endregion



		#region Broken Rules

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> fullBrokenRules = new List<BrokenRule>();

            foreach (BrokenRule rule in this.BrokenRulesCollection)
            {
                    fullBrokenRules.Add(rule);
            }
            return fullBrokenRules;
        }

        /// <summary>
        /// Add appropriate business rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            DoAddCustomBusinessRules();
       
            #region child rules


            #endregion

            #region copied rules


            #endregion


        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        #endregion

        #region InputExceptions

        #endregion
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

		#region Authorization Rules

		/// <summary>
		/// Add the authorization rules for this business object.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

        #region Factory Methods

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

        #endregion
        protected override  object GetIdValue()
        {
            return _myId;
        }

        #region Clone Object
        /// <summary>
        /// Clones the object from the source.
        /// </summary>
        /// <param name="source">The source.</param>
        public void CloneFrom(WorkOrderVersion source)
        {
            this._WorkOrderId = source._WorkOrderId;
            this._Version = source._Version;
            this._LastModUserId = source._LastModUserId;
            this._LastModDttm = source._LastModDttm;
            this._Timestamp = source._Timestamp;
            this._Status = source._Status;
            MarkDirty();
        }
        #endregion
        #region Object ID
        static int _lastId = -1;
        static object _lastLockObject = new object();
        int _myId = -1;

        private int SetNewId()
        {
            int i;
            using (TimedLock lockThis = TimedLock.Lock(_lastLockObject))
            {
                i = _lastId--;
                if (i == Int32.MinValue)
                {
                    i = -1;
                    _lastId = -1;
                }
                _myId = i;
            }
            return _myId;
        }
        #endregion

        #endregion


        #region Factory Methods


		protected GenWorkOrderVersion():base()
		{ 	SetNewId();
			MarkAsChild();
            SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

        protected GenWorkOrderVersion(NullableDataReader dr)
        {
            SetNewId();
			MarkAsChild();
            SetStaticDefaultValues();
			Fetch(dr);
			ValidationRules.CheckRules();

		}

        protected virtual void SetStaticDefaultValues()
        {
        }

        #region Exception Handling

        /// <summary>
        /// Gets the parser used to translate sql exceptions.
        /// </summary>
        /// <returns>SqlErrorParser.</returns>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        #endregion



        [RunLocal]
        protected override void DataPortal_Create()
        {
            
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}
        public virtual void DoSetDefaultValues()
		{
		}




		protected virtual void Fetch(NullableDataReader dr)
		{

            this._WorkOrderId = dr.GetInt32("WorkOrderId");

            this._Version = dr.GetInt32("Version");
            this._LastModUserId = dr.GetInt32("LastModUserId");
            this._LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));

            dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
            this._Status = dr.GetInt32("Status");

            MarkOld();
			ValidationRules.CheckRules();
		}


        #endregion

    }
}

/*
 * A child CSLA business object carrying one version row of a sales order: its order id, version
 * number, last modifier, modification time, row timestamp and order status. Instances are either
 * built new, or filled from a NullableDataReader by the reader constructor through Fetch, which
 * marks them old. Either way each instance gets a negative in-memory identity from a class-wide
 * counter, and GetIdValue reports that identity rather than any database column. Property setters
 * raise PropertyHasChanged only when the value really changes.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{

	[Serializable]
	public class GenSalesOrderVersion : RenrenexBusinessBase<SalesOrderVersion>, IRenrenexBusinessBase
	{
		#region ClassInfo

		#region Fields

		protected int _SalesOrderId;
		protected int _Version;
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected int _OrderStatus;
		/// <summary>
		/// Per-instance identity assigned only by SetNewId; it is not read from or written to the
		/// database.
		/// </summary>
		private int _myId;

		#endregion

		#region Properties

		public virtual int SalesOrderId
		{
			get { return this._SalesOrderId; }
			set
			{
				if (this._SalesOrderId != value)
				{
					this._SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			}
		}

		public virtual int Version
		{
			get { return this._Version; }
			set
			{
				if (this._Version != value)
				{
					this._Version = value;
					PropertyHasChanged("Version");
				}
			}
		}

		public virtual int LastModUserId
		{
			get { return this._LastModUserId; }
			set
			{
				if (this._LastModUserId != value)
				{
					this._LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		public virtual SmartDate LastModDttm
		{
			get { return this._LastModDttm; }
			set
			{
				if (this._LastModDttm != value)
				{
					this._LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}

		public virtual byte[] Timestamp
		{
			get { return this._Timestamp; }
			set
			{
				// This compares array references, not contents, so assigning a different array
				// with equal bytes still raises a change.
				if (this._Timestamp != value)
				{
					this._Timestamp = value;
					PropertyHasChanged("Timestamp");
				}
			}
		}

		public virtual int OrderStatus
		{
			get { return this._OrderStatus; }
			set
			{
				if (this._OrderStatus != value)
				{
					this._OrderStatus = value;
					PropertyHasChanged("OrderStatus");
				}
			}
		}

		/// <summary>
		/// Read-only lookup through the user cache; the id is passed as a nullable int and nothing
		/// is stored on this object.
		/// </summary>
		public string LastModUserName
		{
			get { return UserCacheListManager.Instance.GetUserName((int?)this.LastModUserId); }
		}

		#endregion

		#region Validation Rules

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();
			foreach (BrokenRule rule in this.BrokenRulesCollection)
			{
				rules.Add(rule);
			}
			return rules;
		}

		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		#endregion

		#region Authorization Rules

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

		#endregion

		protected override object GetIdValue()
		{
			return this._myId;
		}

		#endregion

		#region Constructor

		#region Private values for NewObjectIds
		/// <summary>
		/// Shared by every instance of this class; it holds the next temporary id to hand out,
		/// counting down from -1.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();


		/// <summary>
		/// Method used to manage the new objects ids for this kind of object. Each time the Id is queried, 
		/// this method will update the underlying value, so the next Id used will be other one. It uses a 
		/// different lock for each kind of object.
		/// </summary>
		private int SetNewId()
		{
		    // Reading and decrementing the counter under the lock on _lastLockObject keeps two
		    // threads constructing objects at once from receiving the same id.
		    using (TimedLock.Lock(_lastLockObject))
		    {
		        int id = _lastId--;
		        // Example: the first call yields -1 and leaves -2, the next yields -2. Once
		        // int.MinValue is handed out, the unchecked post-decrement has wrapped the counter
		        // to int.MaxValue, so both are reset to -1 to keep ids negative.
		        if (id == int.MinValue)
		        {
		            id = -1;
		            _lastId = -1;
		        }
		        this._myId = id;

		        return this._myId;
		    }
		}
		#endregion
		#region Constructor experiment
		/// <summary>
		/// Protected constructor to create a new <see cref="SalesOrderVersion" /> object.
		/// </summary>
		protected GenSalesOrderVersion()
		{
			this.SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
            ValidationRules.CheckRules();
		}

		/// <summary>
		/// Protected constructor to create a new <see cref="SalesOrderVersion" />
		/// object, which is filled with values from the database.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected GenSalesOrderVersion(NullableDataReader dr)
		{
		    // Loaded rows need an identity too, because _myId has no database column.
		    this.SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch runs after the static defaults so values read from the row overwrite them.
			Fetch(dr);
		    ValidationRules.CheckRules();
		}
		protected virtual void SetStaticDefaultValues()
		{
		}
		#endregion
		#endregion

		#region Clone

		/// <summary>
		/// The identity is not copied, and _Timestamp ends up sharing the source's array reference.
		/// The object is marked dirty, but the rules are not rechecked here.
		/// </summary>
		public void CloneFrom(SalesOrderVersion source)
		{
			this._SalesOrderId = source._SalesOrderId;
			this._Version = source._Version;
			this._LastModUserId = source._LastModUserId;
			this._LastModDttm = source._LastModDttm;
			this._Timestamp = source._Timestamp;
			this._OrderStatus = source._OrderStatus;

			MarkDirty();
		}
		#endregion

		#region Data Access - Client-Side

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// RunLocal makes the data portal run creation in the calling process, so defaults are set
		/// without a server round trip.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
		    this.DoSetDefaultValues();

            ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		protected virtual void Fetch(NullableDataReader dr)
		{
			this._SalesOrderId = dr.GetInt32("SalesOrderId");
			this._Version = dr.GetInt32("Version");
			this._LastModUserId = dr.GetInt32("LastModUserId");
			this._LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			// Copies up to 8 bytes into the buffer preallocated by the _Timestamp field
			// initializer.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			this._OrderStatus = dr.GetInt32("OrderStatus");
			// MarkOld flags the object as already existing in the database before the rules are
			// checked.
			MarkOld();

			ValidationRules.CheckRules();
		}
		#endregion
		#region Additional members
		#region Internal Constructors

		protected byte[] _Timestamp = new byte[8];

		#endregion
		#region static
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(SalesOrderVersion));
		#endregion
		#endregion
	}
}

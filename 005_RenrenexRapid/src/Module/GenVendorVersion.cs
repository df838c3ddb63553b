using System;
using SI = System.Security.Permissions;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Renrenex.Rapid.Base;

using Csla;
using Csla.Validation;
using Csla.Security;
using Csla.Data;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generated child business object for one vendor version row. Its CSLA identity is a
	/// per-instance negative number, not VendorId.
	/// </summary>
	[Serializable]
	public class GenVendorVersion : RenrenexBusinessBase<VendorVersion>, IRenrenexBusinessBase
	{
		#region Business Methods

		#region Properties
		protected int _VendorId;
		[System.ComponentModel.DataObjectField(true)]
		public virtual int VendorId
		{
			get { return _VendorId; }
			set
			{
				if (_VendorId != value)
				{
					_VendorId = value;   
					PropertyHasChanged("VendorId");
				}
			}
		}
		protected int _Version;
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
		protected int _LastModUserId;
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
		protected SmartDate _LastModDttm;
		public virtual SmartDate LastModDttm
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
		/// A fixed 8-byte buffer. Fetch copies the row version into this same array rather than
		/// replacing it.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
			set
			{
				// Compares array references, not contents. An equal but different array still
				// counts as a change.
				if (_Timestamp != value)
				{
					_Timestamp = value;   
					PropertyHasChanged("Timestamp");
				}
			}
		}
		protected string _Name = String.Empty;
		public virtual string Name
		{
			get { return _Name; }
			set
			{
				// Null is stored as empty, so the StringRequired rule treats null and "" the same
				// way.
				if (value == null) value = string.Empty;
				if (_Name != value)
				{
					_Name = value;   
					PropertyHasChanged("Name");
				}
			}
		}
		protected bool _IsActive;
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
		#region CSLA Required Methods

		public string LastModUserName
		{ 
			get {  
				// Looked up on every read from the shared user cache; the name is not stored on
				// this object.
				return UserCacheListManager.Instance.GetUserName(LastModUserId); 
			}  
		}


		public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			System.Collections.Generic.List<Csla.Validation.BrokenRule> _Results = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule _Rule in this.BrokenRulesCollection)
			{
				_Results.Add(_Rule);	
			}
			return _Results;
		}


		/// <summary>
		/// Override this method to set up business rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Adding a rule that will be executed for all languages
			ValidationRules.AddRule(CommonRules.StringRequired, "Name");
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{
			// place custom business rules here!
		}

		public bool NoNeedForSaving()
		{
			// Child objects are never saved on their own, so calling this on a child always
			// throws.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}



		/// <summary>
		/// Override this method to set up authorization rules for users
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Verifies if CreateObject may be called.  This can be used to check What roles/credentials may create the given object.
		/// </summary>
		/// <returns>A True/False value indicating if CreateObject may be called by the currently logged in user.</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}
		/// <summary>
		/// Verifies if GetObject may be called.  This can be used to check What roles/credentials may retrieve the given object.
		/// </summary>
		/// <returns>A True/False value indicating if GetObject may be called by the currently logged in user.</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}
		/// <summary>
		/// Verifies if DeleteObject may be called.  This can be used to check what roles/credentials may delete the given object.
		/// </summary>
		/// <returns>A True/False value indicating if DeleteObject may be called by the currently logged in user.</returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;

			return result;
		}
		/// <summary>
		/// Verifies if EditObject may be called.  This can be used to check what roles/credentials may save/update the given object.
		/// </summary>
		/// <returns>A True/False value indicating if EditObject may be called by the currently logged in user.</returns>
		public virtual bool CanEditObject()
		{
			bool result = true;

			return result;
		}
		/// <summary>
		/// Temporary id counter shared by all VendorVersion instances and guarded by the lock
		/// object.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int _myId ;
		protected override object GetIdValue()
		{
			return _myId ;
		}

		
		public void CloneFrom(VendorVersion source)
		{
			_VendorId = source._VendorId;
			_Version = source._Version;
			_LastModUserId = source._LastModUserId;
			_LastModDttm = source._LastModDttm;
			// The array reference is copied, so both objects share one Timestamp buffer after
			// cloning.
			_Timestamp = source._Timestamp;
			_Name = source._Name;
			_IsActive = source._IsActive;
			
			MarkDirty();
		}
		/// <summary>
		/// Gives -1, -2, -3 and so on to each new instance, and restarts at -1 when int.MinValue is
		/// reached.
		/// </summary>
		private int SetNewId()
		{
			int tmpID;
			using (TimedLock.Lock(_lastLockObject))
			{
				tmpID = _lastId--;
				if (tmpID == int.MinValue)
				{
					tmpID = -1;
					_lastId = -1;
				}
				_myId = tmpID;
				return _myId;
			}
		}       
		#endregion

		#region Constructor and Factory Methods

		protected GenVendorVersion(){ 
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Loads a VendorVersion object from the given SafeDataReader.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		protected GenVendorVersion(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fields are loaded before CheckRules, so the required-Name rule sees the database
			// value.
			Fetch(dr);
			ValidationRules.CheckRules();
		}
		protected virtual void SetStaticDefaultValues()
		{
			// set default values
		}

		#endregion

		#region Exists

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}


		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}


		/// <summary>
		/// Sets default values for new CSLA business objects.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#region DataPortal

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(VendorVersion));

		protected virtual void Fetch(NullableDataReader dr)
		{
			_VendorId = System.Convert.ToInt32(dr.GetInt32("VendorId"));
			_Version = System.Convert.ToInt32(dr.GetInt32("Version"));
			_LastModUserId = System.Convert.ToInt32(dr.GetInt32("LastModUserId"));
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			// Reads exactly 8 bytes into the existing buffer, which is the size of a SQL
			// rowversion.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_Name = dr.GetString("Name");
			_IsActive = dr.GetBoolean("IsActive");
			
			// Marks the loaded row as existing and unchanged.
			MarkOld();
			ValidationRules.CheckRules();
		}
		
		



		#endregion

		#endregion
		#endregion

	}
}

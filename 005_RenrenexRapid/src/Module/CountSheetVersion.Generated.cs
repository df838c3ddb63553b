/*
 * Holds one version row of a count sheet as a CSLA child object. The data reader constructor gives
 * the instance a fresh negative in-memory id, marks it as a child, applies static defaults, copies
 * the row's columns in Fetch and then checks rules. The parameterless constructor does the same
 * without the read. Each instance takes its identity from a process-wide counter guarded by a
 * lock, so two versions with equal column values still count as different objects. Property
 * setters raise change notification only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using Csla.Data;
using Csla;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
  
	// start of business class
	[Serializable()]
	public class GenCountSheetVersion : RenrenexBusinessBase<CountSheetVersion>, IRenrenexBusinessBase
	{
		protected int _CountSheetId;
		protected int _Version;
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected int _Status;
		private int _myId;
		#region Business Properties and Methods
		
		
		public virtual int CountSheetId
		{
			get
			{
				return _CountSheetId;
			}
			set
			{
				if (_CountSheetId != value)
				{
					_CountSheetId = value;
					PropertyHasChanged("CountSheetId");
				}
			}
		}
		
		public virtual int Version
		{
			get
			{
				return _Version;
			}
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
			get
			{
				return _LastModUserId;
			}
			set
			{
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}
		
		public virtual SmartDate LastModDttm
		{
			get
			{
				return _LastModDttm;
			}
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
		/// The comparison is on array references, so assigning a different array with the same
		/// eight bytes still raises a change.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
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
			get
			{
				return _Status;
			}
			set
			{
				if (_Status != value)
				{
					_Status = value;
					PropertyHasChanged("Status");
				}
			}
		}
		
		
		/// <summary>
		/// Computed from LastModUserId on every read and never stored, so it follows later changes
		/// to that id.
		/// </summary>
		public string LastModUserName
		{
		    get
		    {
		        return UserCacheListManager.Instance.GetUserName(LastModUserId);
		    }
		}
		
	 
		/// <summary>
		/// Copies the broken rules into a new list, so callers can add or remove entries without
		/// touching the object's own collection.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
		
			List<Csla.Validation.BrokenRule> ret = new List<Csla.Validation.BrokenRule>();
			foreach (var brknRule in this.BrokenRulesCollection)
			{
				ret.Add(brknRule);
			}
			
			return ret;
		}
		#endregion
 		#region Validation Rules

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
		#region Factory Methods

		/// <summary>
		/// CSLA uses this value as the object's identity; it is the per-instance number from
		/// SetNewId, not CountSheetId.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}
		
		/// <summary>
		/// The timestamp array is assigned by reference, so both objects share one buffer. _myId is
		/// left alone so the copy keeps its own identity, and MarkDirty makes it count as changed.
		/// </summary>
		public void CloneFrom(CountSheetVersion source)
		{
			_CountSheetId = source._CountSheetId;
			_Version = source._Version;
			_LastModUserId = source._LastModUserId;
			_LastModDttm = source._LastModDttm;
			_Timestamp = source._Timestamp;
			_Status = source._Status;
			MarkDirty();
		}

		/// <summary>
		/// Hands out -1, -2, -3 and so on: the first call returns -1 and leaves _lastId at -2. When
		/// the post-decrement returns Int32.MinValue, both the result and the counter go back to -1
		/// rather than the counter moving past the bottom of the int range.
		/// </summary>
		private int SetNewId()
		{
		    using (TimedLock.Lock(_lastLockObject))
		    {
		        int number = _lastId--;
		        if (number == Int32.MinValue)
		        {
		            number = -1;
		            _lastId = -1;
		        }
		        _myId = number;
		        return _myId;
		    }
		}
		
		protected byte[] _Timestamp = new byte[8];

		protected GenCountSheetVersion()
		{ /* require use of factory method */ 
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			this.ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Static defaults are set before Fetch so that values read from the row overwrite them.
		/// </summary>
		protected GenCountSheetVersion(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			this.ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{
		}

		protected virtual Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
		    return SqlErrorParser.PublicInstance;
		}
 
		/// <summary>
		/// Load defaults for the CountSheetVersion object properties.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
		    DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}
		  

		public virtual void DoSetDefaultValues()
		{ 
			/* Does nothing unless method is overridden */ 
		}
		
		/// <summary>
		/// GetBytes copies exactly eight bytes into the existing _Timestamp buffer rather than
		/// replacing it. MarkOld makes the object count as existing rather than new.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_CountSheetId = dr.GetInt32("CountSheetId");
			_Version = dr.GetInt32("Version");
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_Status = dr.GetInt32("Status");

			MarkOld();
			this.ValidationRules.CheckRules();
		}

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(CountSheetVersion));
		/// <summary>
		/// Shared by all instances and changed only inside SetNewId while _lastLockObject is held.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		#endregion
	}
	
	// end of business class
}

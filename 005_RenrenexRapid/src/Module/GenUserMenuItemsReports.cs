/*
 * Holds one saved-report menu entry for a user as a CSLA child business object and writes it to
 * SQL Server through stored procedures. A new object gets a negative temporary id from a shared
 * counter, while one built from a data reader is filled by Fetch and marked old. The owning list
 * calls Insert, Update or DeleteSelf, passing in the connection it opened. Insert and Update store
 * the id and timestamp that the database returns. Errors from the database work are rethrown
 * unchanged, turned into a parsed SqlException result, or wrapped in a ServerReturnedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using System.ComponentModel;
using System.Runtime.Serialization;
using Csla.Validation;
using Renrenex.Rapid.Base;
using Csla.Core;
using Csla.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using log4net;
using System.Security;
using log4net.Config;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenUserMenuItemsReports : RenrenexBusinessBase<UserMenuItemsReports>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Business Properties
		
		protected int _UserMenuItemsReportsId;
		protected byte[] _Timestamp = new byte[8];
		protected int _UserId = 0;
		protected string _ReportType = string.Empty;
		protected string _ReportName = string.Empty;
		protected int? _SavedReportSettingsId = null;
		protected SmartDate _LastGeneratedDttm = new SmartDate();
		/// <summary>
		/// True only while MarkAsClean runs, so OnUnknownPropertyChanged stays silent during that
		/// call.
		/// </summary>
		private bool suppressUnknowPropertyChanged;
		
		/// <summary>
		/// Marks this as the primary key and identity column for data-binding designers.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int UserMenuItemsReportsId
		{
			get
			{
				return _UserMenuItemsReportsId;
			}
		}
		
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		} 
		
		public virtual int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				// PropertyHasChanged is reached only when the value really differs, so assigning
				// the current value leaves the object's state and events untouched.
				if(_UserId != value)
				{
					_UserId = value;
					PropertyHasChanged("UserId");
				}
			}
		} 
		
		public virtual string ReportType
		{
			get
			{
				return _ReportType;
			}
			set
			{
				// Null is stored as an empty string, so the field is never null when sent to the
				// database. Setting null while the value is already empty raises no change.
				if(value == null) { value = string.Empty; }
				if(_ReportType != value)
				{
					_ReportType = value;
					PropertyHasChanged("ReportType");
				}
			}
		} 
		
		public virtual string ReportName
		{
			get
			{
				return _ReportName;
			}
			set
			{
				if(value == null) { value = string.Empty; }
				if(_ReportName != value)
				{
					_ReportName = value;
					PropertyHasChanged("ReportName");
				}
			}
		} 
		
		public virtual int? SavedReportSettingsId
		{
			get
			{
				return _SavedReportSettingsId;
			}
			set
			{
				// Lifted nullable comparison: null against null counts as equal, while null
				// against 5 counts as a change.
				if((_SavedReportSettingsId != value))
				{
					_SavedReportSettingsId = value;
					PropertyHasChanged("SavedReportSettingsId");
				}
			}
		} 
		
		public virtual SmartDate LastGeneratedDttm
		{
			get
			{
				return _LastGeneratedDttm;
			}
			set
			{
				if(_LastGeneratedDttm != value)
				{
					_LastGeneratedDttm = value;
					PropertyHasChanged("LastGeneratedDttm");
				}
			}
		} 
		
		#endregion 
		
		
		#region Validation Rules
		
		/// <summary>
		/// Copies the rules into a new list, so a caller that edits the result does not touch the
		/// object's own rule collection.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> brokenRules = new List<BrokenRule>();
			foreach (BrokenRule brokenRule in this.BrokenRulesCollection)
			{
				brokenRules.Add(brokenRule);
			}
			return brokenRules;
		}
		
		protected override void AddBusinessRules()
		{
			// Only ReportType gets a length limit here, at 100 characters; further rules come from
			// the DoAddCustomBusinessRules hook.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ReportType", 100));
			DoAddCustomBusinessRules();
		}
		
		protected virtual void DoAddCustomBusinessRules(){}
		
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

		/// <summary>
		/// All four permission checks return true and are virtual, so a subclass must override them
		/// to restrict access.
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
			bool canDelete = true;
			return canDelete;
		}

		public virtual bool CanEditObject()
		{
			bool canEdit = true;
			return canEdit;
		}
		#endregion
		#region Factory Methods
		
		#region Get by Id value
		/// <summary>
		/// Returns the record id, which is negative until Insert stores the database id.
		/// </summary>
		protected override object GetIdValue()
		{
			return _UserMenuItemsReportsId;
		}

		#endregion
		

        /// <exception cref="System.Security.SecurityException">User not authorized to remove a UserMenuItemsReports.</exception>
		public static void DeleteUserMenuItemsReports(int id)
		{
			// The permission check runs on the shared SecurityInstance before any data access, and
			// a refusal throws SecurityException without calling the data portal.
			if(!UserMenuItemsReports.SecurityInstance.CanDeleteObject())
			{
				throw new System.Security.SecurityException("User not authorized to remove UserMenuItemsReports");
			}
            DataPortal.Delete(new Criteria(id));
		}
		
		/// <summary>
		/// The editable list calls this for each child before its save and calls GenDoAfterSave for
		/// each child of the returned list afterwards.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			DoBeforeSave();
		}
		
		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}
		
		internal virtual void DoBeforeSave(){}
		
		internal virtual void DoAfterSave(){}
		#endregion  
		

		#region Cloning
		
		public virtual void CloneFrom(UserMenuItemsReports source)
		{
			CloneFrom(source, true);
		}
		
		/// <summary>
		/// Copies the data fields but not the id or timestamp, so the target keeps its own identity
		/// and concurrency stamp. MarkDirty makes the copy saveable, and rules are checked last so
		/// they see the custom-cloned values too.
		/// </summary>
		protected virtual void CloneFrom(UserMenuItemsReports source, bool doCustomCloneFrom)
		{
			this._UserId = source._UserId;
			this._ReportType = source._ReportType;
			this._ReportName = source._ReportName;
			this._SavedReportSettingsId = source._SavedReportSettingsId;
			this._LastGeneratedDttm = source._LastGeneratedDttm;
			
			MarkDirty();

			if (doCustomCloneFrom)
			{
				DoCustomCloneFrom(source);
			}
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(UserMenuItemsReports source){}

		#endregion
		

		#region Constructor for New Root Object
		
		/// <summary>
		/// Order matters here: the temporary id is set first, defaults come before the handler is
		/// attached, and the rules are checked last so a fresh object already shows its broken
		/// rules.
		/// </summary>
		protected GenUserMenuItemsReports()
		{
			// Prevent direct creation
			// Show the framework that this is a child object
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		#endregion

		#region Constructors for Child Object
		/// <summary>
		/// Defaults are applied before Fetch, so any column Fetch reads overwrites them. The
		/// handler is attached only after loading.
		/// </summary>
		protected GenUserMenuItemsReports(NullableDataReader dr)
		{
			// Prevent direct creation
			// Show the framework that this is a child object
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		#endregion

		#region Nested Criteria

		#region Criteria
		
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// Id of the record that DeleteBody removes.
			/// </summary>
			protected int _id;
			
			public int Id
			{
				get
				{
					return _id;
				}
			}
			
			public Criteria(int id): base(typeof(UserMenuItemsReports))
			{
				_id = id;
			}
		}
		#endregion
		#endregion

		


        #region Reset
		protected virtual void SetStaticDefaultValues() {}
		#endregion



		#region generated
		
        #region Mark as dirty
		
        // Allow child objects to mark themselves as dirty.
        internal void MarkAsDirty()
        {
            MarkDirty();
        }
		#endregion


		#region Mark as Clean

        //  Allow child objects to mark themselves as clean.
		internal void MarkAsClean()
		{
			// The flag wraps MarkClean so the unknown-property notification it causes is dropped
			// by the OnUnknownPropertyChanged override, and it is cleared right after.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		#endregion

		#region Suppress Changed Event
		
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}
		#endregion
		
		#region DataPortal methods

		#region DataPortal_Create
		/// <summary>
		/// RunLocal keeps creation on the calling side: defaults are set and then the rules are
		/// checked.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}
		#endregion /* DataPortal_Create */
		#region OtherDataPortal methods
		
        #region GetSqlErrorParser
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
		#endregion
		
		#region Before/After Save Server methods
		
		protected virtual void DoBeforeSaveServer(SqlConnection cn){}

		protected virtual void DoAfterSaveServer(SqlConnection cn){}
		#endregion
		

		#region SetDefaultValues
		
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion


		#region Fetch methods
		
		/// <summary>
		/// Column names must match the reader's result set. GetBytes fills at most 8 bytes of the
		/// existing buffer, and a null SavedReportSettingsId stays null. MarkOld makes the object
		/// count as saved, so the list will call Update rather than Insert.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_UserMenuItemsReportsId = dr.GetInt32("UserMenuItemsReportsId");
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_UserId = dr.GetInt32("UserId");
			_ReportType = dr.GetString("ReportType");
			_ReportName = dr.GetString("ReportName");
			_SavedReportSettingsId = dr.GetNullableInt32("SavedReportSettingsId");
			_LastGeneratedDttm = new SmartDate(dr.GetDateTime("LastGeneratedDttm"));
			MarkOld();
			ValidationRules.CheckRules();
		}

		#endregion


		#region Insert methods
		
		/// <summary>
		/// A ServerReturnedException is rethrown as is. A SqlException is handed to the error
		/// parser together with this object, and any other exception is wrapped with its message.
		/// </summary>
		internal virtual void Insert(SqlConnection cn)
		{
			try
			{
				InsertBody(cn);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException) { throw; }
				if (ex as SqlException != null)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		
		/// <summary>
		/// Each input parameter is also queued to UsageTracker under the procedure name. A
		/// LastGeneratedDttm equal to DateTime.MinValue is sent as DBNull, otherwise its DBValue is
		/// sent. The procedure's output id and timestamp replace the temporary id and the old
		/// stamp, and MarkOld then clears the new and dirty state.
		/// </summary>
		protected virtual void InsertBody(SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "UI_UserMenuItemsReports_Create";
					cm.Parameters.AddWithValue("@UserId", _UserId);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Create", "@UserId", this.UserId);
					cm.Parameters.AddWithValue("@ReportType", _ReportType);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Create", "@ReportType", this.ReportType);
					cm.Parameters.AddWithValue("@ReportName", _ReportName);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Create", "@ReportName", this.ReportName);
					cm.Parameters.AddWithValue("@SavedReportSettingsId", (object) _SavedReportSettingsId ?? DBNull.Value);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Create", "@SavedReportSettingsId", this.SavedReportSettingsId);
					// The comparison against DateTime.MinValue treats that date as "no date", so
					// it is stored as NULL.
					cm.Parameters.AddWithValue("@LastGeneratedDttm", _LastGeneratedDttm == DateTime.MinValue ? (object)DBNull.Value : _LastGeneratedDttm.DBValue);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Create", "@LastGeneratedDttm", this.LastGeneratedDttm);

					// Both values are declared as outputs so they can be read back after
					// ExecuteNonQuery.
					cm.Parameters.Add(new SqlParameter("@newId", SqlDbType.Int)).Direction = ParameterDirection.Output;
					cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.Timestamp)).Direction = ParameterDirection.Output;
					cm.ExecuteNonQuery();
					_UserMenuItemsReportsId = (int)cm.Parameters["@newId"].Value;
					_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				
			}
			MarkOld();
		}
		#endregion


		#region Update methods
		
		/// <summary>
		/// Same error handling as Insert, except that a DataPortalException also passes through
		/// unchanged.
		/// </summary>
		internal virtual void Update(SqlConnection cn)
		{
			try
			{
				DataPortal_UpdateBody(cn);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException || ex is DataPortalException)
				{
					throw;
				}
				else if (ex as SqlException != null)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		
		/// <summary>
		/// DoBeforeSaveServer, MarkOld and DoAfterSaveServer run even when nothing changed. Only a
		/// dirty object executes the update, which sends the stored timestamp and keeps the new one
		/// returned.
		/// </summary>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "UI_UserMenuItemsReports_Update";
					cm.Parameters.AddWithValue("@UserMenuItemsReportsId", _UserMenuItemsReportsId);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@UserMenuItemsReportsId", this.UserMenuItemsReportsId);
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@Timestamp", this.Timestamp);
					cm.Parameters.AddWithValue("@UserId", _UserId);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@UserId", this.UserId);
					cm.Parameters.AddWithValue("@ReportType", _ReportType);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@ReportType", this.ReportType);
					cm.Parameters.AddWithValue("@ReportName", _ReportName);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@ReportName", this.ReportName);
					cm.Parameters.AddWithValue("@SavedReportSettingsId", (object) _SavedReportSettingsId ?? DBNull.Value);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@SavedReportSettingsId", this.SavedReportSettingsId);
					cm.Parameters.AddWithValue("@LastGeneratedDttm", _LastGeneratedDttm == DateTime.MinValue ? (object)DBNull.Value : _LastGeneratedDttm.DBValue);
					UsageTracker.Instance.QueueUpField("UI_UserMenuItemsReports_Update", "@LastGeneratedDttm", this.LastGeneratedDttm);

						cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.Timestamp)).Direction = ParameterDirection.Output;
						cm.ExecuteNonQuery();
						_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
					
				}
			}
			MarkOld();
			DoAfterSaveServer(cn);
		}


		#endregion


		#region DeleteSelf
		/// <summary>
		/// Deletes by this object's current id, using the connection the list already holds.
		/// </summary>
		internal void DeleteSelf(SqlConnection cn)
		{
			Delete(new Criteria(_UserMenuItemsReportsId), cn); 
		}

		
		#region Delete methods
		
		protected virtual void Delete(Criteria criteria, SqlConnection cn)
		{
			try
			{
				DeleteBody(criteria, cn);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException) { throw; }
				if (ex as SqlException != null)
				{
					// Unlike Insert and Update, the parser gets no object here, only the
					// exception.
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		
		protected virtual void DeleteBody(Criteria crit, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "UI_UserMenuItemsReports_Delete";
				cm.Parameters.AddWithValue("@UserMenuItemsReportsId", crit.Id);
				cm.ExecuteNonQuery();
			}
		}
		#endregion



		#endregion
		#endregion



		#endregion
		

		#endregion
		#region private

        // Used to keep track of the "fake" IDs assigned to records so that they can be shown to users
        // while they still aren't saved properly on the database.
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        /// <summary>
        /// Decrements the shared counter under a lock, so concurrent constructors get distinct
        /// values: the first object gets -1 and the next gets -2. If the value handed out reaches
        /// Int32.MinValue, both it and the counter are reset to -1.
        /// </summary>
        private int SetNewId()
        {
            using (TimedLock.Lock(_lastLockObject))
            {
                int answer = _lastId--;

                if (answer == Int32.MinValue)
                {
                    answer = -1;
                    _lastId = -1;
                }

                _UserMenuItemsReportsId = answer;
                return _UserMenuItemsReportsId;
            }
        }

        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(UserMenuItemsReports));
		#endregion
		
		/// <summary>
		/// Deserialization does not run the constructors, so the handler that the constructors
		/// attach is added again here.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}
		
		#region Add PropertyChanged
		
		/// <summary>
		/// The handler comes from the overridable hook, and a null result means no handler is
		/// attached.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			var addingMethod = DoGetPropertyChangedEventHandler();
			if (addingMethod != null)
			{
				this.PropertyChanged += addingMethod;
			}
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		#endregion
	}
}

/*
 * Holds one saved report settings record and moves it between the object and the database through
 * the RPT_SavedReportSettings stored procedures, with Csla's data portal calling the DataPortal_
 * methods to create, fetch, insert, update and delete. Setters store a value and signal a change
 * only when it differs, so unchanged values leave the object clean. Save checks permissions,
 * stamps the logged-in user, hands off to the base save and then runs the after-save hooks on the
 * returned instance. On the server each write goes through an outer method that turns exceptions
 * into a parsed or wrapped form, a body that opens a connection, and an inner body that runs the
 * command between the before and after server hooks. The many empty virtual methods are hooks for
 * the derived SavedReportSettings class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Saved settings of a report (generated base class of SavedReportSettings).
	/// </summary>
	[Serializable]
	public class GenSavedReportSettings : RenrenexBusinessBase<SavedReportSettings>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Business Properties and Methods
		
		//declare members
		protected int _SavedReportSettingsId;
		/// <summary>
		/// Eight bytes matches a SQL Server rowversion; ReadOwnData copies into this existing
		/// buffer, so it must be allocated before a fetch.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected string _Name = string.Empty;
		protected string _Description = string.Empty;
		protected bool _IsManualDescription;
		protected string _SoftwareVersion = string.Empty;
		protected string _ReportType = string.Empty;
		protected bool _IsAutoSave;
		protected bool _IsLandscape;
		protected bool _ShowFullOptions;
		protected string _Data = string.Empty;
		
		/// <summary>
		/// Marks the id as primary key and identity for data-binding tools; it has no setter
		/// because only a fetch or an insert assigns it.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
		}
		
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				if( _LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}
		
		public virtual SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set
			{
				if( _LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}
		
		public virtual string Name
		{
			get { return _Name; }
			set
			{
				// Null is stored as an empty string, so the getter never returns null and setting
				// null over an empty value is not seen as a change.
				if(value == null)
					value = string.Empty;
				if( _Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}
		
		public virtual string Description
		{
			get { return _Description; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}
		
		public virtual bool IsManualDescription
		{
			get { return _IsManualDescription; }
			set
			{
				if( _IsManualDescription != value)
				{
					_IsManualDescription = value;
					PropertyHasChanged("IsManualDescription");
				}
			}
		}
		
		public virtual string SoftwareVersion
		{
			get { return _SoftwareVersion; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _SoftwareVersion != value)
				{
					_SoftwareVersion = value;
					PropertyHasChanged("SoftwareVersion");
				}
			}
		}
		
		public virtual string ReportType
		{
			get { return _ReportType; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ReportType != value)
				{
					_ReportType = value;
					PropertyHasChanged("ReportType");
				}
			}
		}
		
		public virtual bool IsAutoSave
		{
			get { return _IsAutoSave; }
			set
			{
				if( _IsAutoSave != value)
				{
					_IsAutoSave = value;
					PropertyHasChanged("IsAutoSave");
				}
			}
		}
		
		public virtual bool IsLandscape
		{
			get { return _IsLandscape; }
			set
			{
				if( _IsLandscape != value)
				{
					_IsLandscape = value;
					PropertyHasChanged("IsLandscape");
				}
			}
		}
		
		public virtual bool ShowFullOptions
		{
			get { return _ShowFullOptions; }
			set
			{
				if( _ShowFullOptions != value)
				{
					_ShowFullOptions = value;
					PropertyHasChanged("ShowFullOptions");
				}
			}
		}
		
		public virtual string Data
		{
			get { return _Data; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Data != value)
				{
					_Data = value;
					PropertyHasChanged("Data");
				}
			}
		}
		
		/// <summary>
		/// Copies the broken rules into a new list, so later rule checks on this object do not
		/// alter what the caller holds.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			var rtn = new List<Csla.Validation.BrokenRule>();
			foreach(var br in this.BrokenRulesCollection)
			{
				rtn.Add(br);
			}
			return rtn;
		}
		
		/// <summary>
		/// Only the hook adds rules; with it left empty the object has no validation rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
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
		/// The base class uses this as the object's identity; a new object reports zero until an
		/// insert assigns an id.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}
		
		/// <summary>
		/// Uses the static security instance because no object exists yet; the delete then runs
		/// through DataPortal_Delete with the given id.
		/// </summary>
		public static void DeleteSavedReportSettings(int id)
		{
			if(!SavedReportSettings.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove SavedReportSettings");

			Csla.DataPortal.Delete(new Criteria(id));
		}

		public override SavedReportSettings Save()
		{
			// The checks are an else-if chain: a deleted object is checked only for delete and a
			// new one only for add, so CanEditObject applies only to existing, undeleted objects.
			if (IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			else if (IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");
			else if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");
			// Runs before base.Save so the stamped user id is in the fields when the parameters
			// are built on the server.
			GenDoBeforeSave();
			try
			{
				var entity = base.Save();
				// The after-save hooks run on the returned instance, which holds the new id and
				// timestamp.
				entity.GenDoAfterSave();
				return entity;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// Attaching this object lets a handler read its broken rules; the bare throw keeps
				// the original stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		internal virtual void GenDoBeforeSave()
		{
			// Assigns the field directly, so stamping the user raises no PropertyChanged and runs
			// no property rules.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}
		
		#endregion

		#region Object Initialization

		/// <summary>
		/// Only attaches a handler when the hook returns one; the default hook returns null.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			var propChangeHandler = DoGetPropertyChangedEventHandler();
			if(propChangeHandler != null)
				this.PropertyChanged += propChangeHandler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Default return is no event handler.
			return null;
		}

		/// <summary>
		/// Sets the parents of the contained lists and wires up their optional list changed handlers.
		/// </summary>
		private void SetListParents()
		{
		}

		/// <summary>
		/// Order matters: defaults are set before the rules are checked, so the broken rules
		/// reflect the initial values.
		/// </summary>
		protected GenSavedReportSettings()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			SetListParents();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Constructors do not run on deserialization, so the change handler and list parents are
		/// wired up again here; rules are not rechecked.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
			SetListParents();
		}

		protected virtual void SetStaticDefaultValues()
		{
		}

		#endregion

		#region Data Access

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}

		/// <summary>
		/// SQL errors go to the parser together with this object; any other exception is wrapped in
		/// ServerReturnedException keeping the original as inner exception.
		/// </summary>
		private Exception ParseException(Exception ex)
		{
			if (ex is SqlException)
				return DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
			return new ServerReturnedException(ex.Message, ex);
		}

		/// <summary>
		/// Carries only the record id; the base receives the SavedReportSettings type so the data
		/// portal creates that class.
		/// </summary>
		[Serializable]
		protected class Criteria : Csla.CriteriaBase
		{
			protected int _id = default(int);
			public int Id
			{
				get { return _id; }
			}
			
			public Criteria(int id)
				: base(typeof(SavedReportSettings))
			{
				_id = id;
			}
		}

		/// <summary>
		/// RunLocal keeps creation on the client, since it only sets defaults and checks rules
		/// without touching the database.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Called from DataPortal_Create after the constructor and static default values.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		
		/// <summary>
		/// A ServerReturnedException is rethrown as is so it is not parsed or wrapped twice; rules
		/// are checked after the data has loaded.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
			this.ValidationRules.CheckRules();
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_FetchBody(criteria, manager.Connection);
			}
		}
		
		/// <summary>
		/// Fields are set directly, so loading raises no change events and does not mark the object
		/// dirty.
		/// </summary>
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_SavedReportSettingsId = dr.GetInt32("SavedReportSettingsId");
			// Copies exactly eight bytes from offset zero into the existing timestamp buffer.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			_Name = dr.GetString("Name");
			_Description = dr.GetString("Description");
			_IsManualDescription = dr.GetBoolean("IsManualDescription");
			_SoftwareVersion = dr.GetString("SoftwareVersion");
			_ReportType = dr.GetString("ReportType");
			_IsAutoSave = dr.GetBoolean("IsAutoSave");
			_IsLandscape = dr.GetBoolean("IsLandscape");
			_ShowFullOptions = dr.GetBoolean("ShowFullOptions");
			_Data = dr.GetString("Data");
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "RPT_SavedReportSettings_Retrieve";
				cmd.Parameters.AddWithValue("@SavedReportSettingsId", criteria.Id);
				using (var dr = new NullableDataReader(cmd.ExecuteReader()))
				{
					// Only the first row of the result is read.
					dr.Read();
					ReadOwnData(dr);
				}
			}
		}

		/// <summary>
		/// Shared by insert and update; the id and timestamp are not included because each caller
		/// adds what its procedure needs.
		/// </summary>
		private void AddOwnParameters(SqlCommand cmd)
		{
			cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
			cmd.Parameters.AddWithValue("@Name", _Name);
			cmd.Parameters.AddWithValue("@Description", _Description);
			cmd.Parameters.AddWithValue("@IsManualDescription", _IsManualDescription);
			cmd.Parameters.AddWithValue("@SoftwareVersion", _SoftwareVersion);
			cmd.Parameters.AddWithValue("@ReportType", _ReportType);
			cmd.Parameters.AddWithValue("@IsAutoSave", _IsAutoSave);
			cmd.Parameters.AddWithValue("@IsLandscape", _IsLandscape);
			cmd.Parameters.AddWithValue("@ShowFullOptions", _ShowFullOptions);
			cmd.Parameters.AddWithValue("@Data", _Data);
		}

		/// <summary>
		/// The whole insert, including both server hooks, runs inside one TransactionScope, so
		/// their database work commits or rolls back with the insert.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_InsertBody(manager.Connection);
			}
		}

		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			// The hooks get the same connection the command uses.
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "RPT_SavedReportSettings_Create";
				AddOwnParameters(cmd);
				// The output parameters return the values assigned by the database, which are then
				// copied into the fields.
				var paramnewId = new SqlParameter("@newId", SqlDbType.Int);
				paramnewId.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewId);
				var paramnewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramnewTimestamp.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewTimestamp);
				var paramnewLastModDttm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				paramnewLastModDttm.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewLastModDttm);
				cmd.ExecuteNonQuery();
				// The children are saved with this object, so the new id must be set first.
				_SavedReportSettingsId = (int)cmd.Parameters["@newId"].Value;
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
			}
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Unlike fetch, insert and delete, update also lets DataPortalException pass
				// through unchanged.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				throw ParseException(ex);
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_UpdateBody(manager.Connection);
			}
		}

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "RPT_SavedReportSettings_Update";
				// Update identifies the row by id and sends the timestamp last read or returned by
				// an earlier save.
				cmd.Parameters.AddWithValue("@SavedReportSettingsId", _SavedReportSettingsId);
				// The procedure compares the timestamp with the stored row to detect a concurrent
				// change.
				cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
				AddOwnParameters(cmd);
				var paramnewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramnewTimestamp.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewTimestamp);
				var paramnewLastModDttm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				paramnewLastModDttm.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewLastModDttm);
				cmd.ExecuteNonQuery();
				// Storing the new timestamp lets a following save on this object pass the
				// concurrency comparison.
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
			}
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deleting the object goes through the same path as the static delete, using the
			// object's own id.
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_DeleteBody(criteria, manager.Connection);
			}
		}
		
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "RPT_SavedReportSettings_Delete";
				cmd.Parameters.AddWithValue("@SavedReportSettingsId", criteria.Id);
				// The result of the delete is not read, so affected rows are not checked here.
				cmd.ExecuteNonQuery();
			}
		}

		#endregion
	}
}

/*
 * Represents one payment terms row (id, row timestamp, name, days due, active flag) as a child
 * business object that loads itself from a data reader and writes itself back through stored
 * procedures on a connection its parent supplies. New objects get a temporary negative id and
 * default values; fetched objects take every field from the reader and are marked old. Setters
 * mark the object changed only on a real change, and validation requires a name of one to 100
 * characters. Insert, Update and DeleteSelf each run their SQL inside a wrapper that turns
 * failures into ServerReturnedException or a parsed SQL error, and Insert and Update keep the
 * timestamp the database returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Core;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	#region GenPaymentTerms
	[Serializable]
	public class GenPaymentTerms : RenrenexBusinessBase<PaymentTerms>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		// WW-CSLACodeGen-Manual-Regions-Section-Start-HEADER

		// WW-CSLACodeGen-Manual-Regions-Section-End-HEADER
		#region Declarations

		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PaymentTerms));
		/// <summary>
		/// Negative while the object is unsaved, as handed out by SetNewId; replaced by the
		/// database id in Fetch or Insert.
		/// </summary>
		protected int _PaymentTermsId;
		/// <summary>
		/// Eight bytes, filled by Fetch and replaced by the value the create and update procedures
		/// return; it is sent back with each update.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected string _Name = string.Empty;
		protected int _DaysDue;
		protected bool _IsActive;

		/// <summary>
		/// Data portal criteria carrying only an id; used by the static DeletePaymentTerms and by
		/// DeleteSelf.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;

			public int Id
			{
				get{ return _id; }
			}

			public Criteria(int id) : base(typeof(PaymentTerms))
			{
				_id = id;
			}

		// WW-CSLACodeGen-Manual-Regions-Section-Start-CRITERIA-MEMBERS

		// WW-CSLACodeGen-Manual-Regions-Section-End-CRITERIA-MEMBERS
		}
		#endregion

		#region Properties
		/// <summary>
		/// Flags this property to data source controls as the primary key and an identity column.
		/// </summary>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int PaymentTermsId
		{
			get{ return _PaymentTermsId; }
		}

		/// <summary>
		/// Returns the stored array itself, so changing its bytes changes what the next update
		/// sends.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get{ return _Timestamp; }
		}

		public virtual string Name
		{
			get{ return _Name; }
			set
			{
				// Null is stored as an empty string, so the setter never stores null and setting
				// null on an empty name raises no change.
				if(value == null) //cannot us the RenrenexCsv... method because of the recursive calling
					value = string.Empty;

				// Only a real change calls PropertyHasChanged, which marks the object dirty,
				// rechecks the Name rules and raises PropertyChanged; assigning the same value
				// leaves IsDirty as it was.
				if(!string.Equals(_Name, value))
				{
					_Name = value;
					PropertyHasChanged("Name");
					// WW-CSLACodeGen-Manual-Regions-Section-Start-SET-NAME

					// WW-CSLACodeGen-Manual-Regions-Section-End-SET-NAME
				}
			}
		}

		public virtual int DaysDue
		{
			get{ return _DaysDue; }
			set
			{
				// DaysDue has no range rule, so zero or negative values pass validation.
				if(!_DaysDue.Equals(value))
				{
					_DaysDue = value;
					PropertyHasChanged("DaysDue");
					// WW-CSLACodeGen-Manual-Regions-Section-Start-SET-DAYSDUE

					// WW-CSLACodeGen-Manual-Regions-Section-End-SET-DAYSDUE
				}
			}
		}

		public virtual bool IsActive
		{
			get{ return _IsActive; }
			set
			{
				if(!_IsActive.Equals(value))
				{
					_IsActive = value;
					PropertyHasChanged("IsActive");
					// WW-CSLACodeGen-Manual-Regions-Section-Start-SET-ISACTIVE

					// WW-CSLACodeGen-Manual-Regions-Section-End-SET-ISACTIVE
				}
			}
		}
		#endregion

		#region Broken Rules
		/// <summary>
		/// List of all broken rules including children's.
		/// </summary>
		/// <returns></returns>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> results = new List<Csla.Validation.BrokenRule>();

			foreach(BrokenRule brokenRule in BrokenRulesCollection)
				results.Add(brokenRule);

			return results;
		}

		/// <summary>
		/// Called when business rules should be set.
		/// Don't forget to call the parent or better yet do it without the parent call.
		/// </summary>
		protected override void AddBusinessRules()
        {
			// Name must be non-empty and at most 100 characters, the same limit noted beside the
			// @Name parameter; a 101-character name breaks the length rule and an empty one breaks
			// the required rule.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Name");

        	// Custom rules are added after the generated ones, so both sets run on each check.
        	DoAddCustomBusinessRules();
        }

		protected virtual void DoAddCustomBusinessRules()
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-ADDBUSINESSRULES

			// WW-CSLACodeGen-Manual-Regions-Section-End-ADDBUSINESSRULES
		}
		#endregion

		#region NoSave
		/// <summary>
		/// Only root objects implement this; on this child it calls the flow exception helper, and
		/// true is returned only if that helper returns.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");

			return true;
		}
		#endregion

		#region Authorization
        // WW-CSLACodeGen-Manual-Regions-Section-Start-AUTHORIZATION-BEFORE

        // WW-CSLACodeGen-Manual-Regions-Section-End-AUTHORIZATION-BEFORE
        // WW-CSLACodeGen-Manual-Regions-Section-Start-AUTHORIZATION-ALL
        // WW-CSLACodeGen-Manual-Regions-Section-End-AUTHORIZATION-ALL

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
            bool ok = true;
    // WW-CSLACodeGen-Manual-Regions-Section-Start-AUTHORIZATION-CANDELETE-OBJECT
// WW-CSLACodeGen-Manual-Regions-Section-End-AUTHORIZATION-CANDELETE-OBJECT
    return ok;
        }

        public virtual bool CanEditObject()
        {
            bool ok = true;
    // WW-CSLACodeGen-Manual-Regions-Section-Start-AUTHORIZATION-CANEDIT-OBJECT
// WW-CSLACodeGen-Manual-Regions-Section-End-AUTHORIZATION-CANEDIT-OBJECT
    return ok;
        }
        #endregion

		#region IdentityConverstion
		/// <summary>
		/// The base class uses this id as the object's identity, so distinct negative ids from
		/// SetNewId keep unsaved objects apart.
		/// </summary>
		protected override object GetIdValue()
		{
			return _PaymentTermsId;
		}

		#endregion

		#region DeleteReference
		public static void DeletePaymentTerms(int id)
		{
			// Fails with SecurityException before any data portal call when the shared security
			// instance denies deletion.
			if (!PaymentTerms.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove PaymentTerms");

			DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region GenDo Before-After Save
		/// <summary>
		/// Called by the parent list's Save on each item before the list is sent; GenDoAfterSave is
		/// called on the items of the list that comes back.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}
		#endregion

		#region Before-After Save
		internal virtual void DoBeforeSave()
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-DOBEFORESAVE

			// WW-CSLACodeGen-Manual-Regions-Section-End-DOBEFORESAVE
		}

		internal virtual void DoAfterSave()
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-DOAFTERSAVE

			// WW-CSLACodeGen-Manual-Regions-Section-End-DOAFTERSAVE
		}
		#endregion

        #region Clone/CloneFrom
        //called from editable lists
        public virtual void CloneFrom(PaymentTerms source)
        {
            // The public overload always runs the custom clone step.
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies source's variable values into this instance.
        /// Primarily used to replace some values by broken rules for inflow trigger in our lists' save methods.
        /// WARNING: This method breaks inflow's trigger!
        /// </summary>
        /// <param name="source"></param>
        protected virtual void CloneFrom(PaymentTerms source, bool doCustomCloneFrom)
        {
            // Only the editable values are copied; id and timestamp stay as they were, so the
            // target keeps its own identity and concurrency value.
            _Name = source._Name;
            _DaysDue = source._DaysDue;
            _IsActive = source._IsActive;

            // Marks dirty so the next save writes the copied values even when they equal what is
            // already stored.
            MarkDirty(); //Need to add to DB.
            if (doCustomCloneFrom)
                DoCustomCloneFrom(source);
            // Rules are rechecked last so broken rules reflect both the copied values and anything
            // the custom clone changed.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// This methods exists so that the top class can do a custom clone (it passes false prev in clone)
        /// </summary>
        /// <param name="source"></param>
        internal virtual void DoCustomCloneFrom(PaymentTerms source)
        {
            // WW-CSLACodeGen-Manual-Regions-Section-Start-DOCUSTOMCLONE-FROM

            // WW-CSLACodeGen-Manual-Regions-Section-End-DOCUSTOMCLONE-FROM
        }
        #endregion

        #region PropertyChangedHandler
        /// <summary>
        /// Attaches the handler a subclass supplies, if any; called from both constructors and
        /// again after deserialization so the subscription is set up in every case.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler propertyChangedEventHandler = DoGetPropertyChangedEventHandler();
            if (propertyChangedEventHandler != null)
                this.PropertyChanged += propertyChangedEventHandler;
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        #endregion

        #region Static
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        /// <summary>
        /// Hands out temporary ids counting down from -1 under a shared lock; _lastId-- yields the
        /// old value before decrementing, so the first call gives -1 and the second -2. When the id
        /// reached is int.MinValue, the id and the counter are reset to -1.
        /// </summary>
        private int SetNewId()
        {
            using (TimedLock lck = TimedLock.Lock(_lastLockObject))
            {
                int id = _lastId--;
                if (id == int.MinValue)
                {
                    id = -1;
                    _lastId = -1;
                }
                _PaymentTermsId = id;

                return _PaymentTermsId;
            }
        }
        #endregion

        #region Deserialization
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion

        #region Constructors

		protected GenPaymentTerms()
		{
			//constructor is only accessible through factory method
			SetNewId();
			// Marks the object as a child before defaults are set, as the inline note requires.
			MarkAsChild(); //Has to be before SetStaticDefaultValues()
			SetStaticDefaultValues();

			AddPropertyChangedHandler();

			// Rules run at once, so a new object with an empty name already shows the
			// required-name rule broken.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// No SetNewId here because Fetch overwrites the id from the reader.
		/// </summary>
		protected GenPaymentTerms(NullableDataReader dr)
		{
			//constructor is only accessible through factory method
			MarkAsChild(); //Has to be before SetStaticDefaultValues()
			SetStaticDefaultValues();
			// Fetch runs after the static defaults, so reader values replace them.
			Fetch(dr);

			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}

		/// <summary>
		/// New objects start active; fetched objects take IsActive from the reader instead.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// Static Hard Code Default Values
			_IsActive = true;
		}
        #endregion

        #region Mark As Dirty/Clean
        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // MarkClean raises an unknown-property notification; the flag makes the override below
            // skip it for the length of this call only.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        bool suppressUnknowPropertyChanged;
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }
        #endregion

		#region DataPortal
		#region SqlErrorParser
		/// <summary>
		/// Shared parser that turns SqlException into application exceptions; subclasses can return
		/// their own.
		/// </summary>
		protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
		}
		#endregion

		// WW-CSLACodeGen-Manual-Regions-Section-Start-DATAPORTAL-RELATED-MEMBERS-BEFORE

		// WW-CSLACodeGen-Manual-Regions-Section-End-DATAPORTAL-RELATED-MEMBERS-BEFORE
		#region Create
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Runs on the calling side because of RunLocal: custom defaults are applied, then
			// rules are rechecked against them.
			DoSetDefaultValues();

			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-SETDVALUES

			// WW-CSLACodeGen-Manual-Regions-Section-End-SETDVALUES
		}

		#endregion

		#region Fetch
		protected virtual void Fetch(NullableDataReader dr)
		{
			_PaymentTermsId = dr.GetInt32("PaymentTermsId");
			// Copies eight bytes into the existing eight-byte array rather than replacing the
			// array.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_Name = dr.GetString("Name");
			_DaysDue = dr.GetInt32("DaysDue");
			_IsActive = dr.GetBoolean("IsActive");
			
			// WW-CSLACodeGen-Manual-Regions-Section-Start-FETCH

			// WW-CSLACodeGen-Manual-Regions-Section-End-FETCH
			MarkOld();

			// Rules are checked after MarkOld, so a stored row with an empty name is loaded but
			// shows as invalid.
			ValidationRules.CheckRules();
		}
		#endregion

		#region Insert
		internal virtual void Insert(SqlConnection cn)
		{
			try
			{
			InsertBody(cn);
			}
			catch(Exception e)
			{
				// ServerReturnedException passes through unchanged; SqlException goes to the
				// parser together with this object; any other exception is wrapped with its
				// message and kept as the inner exception.
				if(e is ServerReturnedException)
					throw;
				if(e is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);

				throw new ServerReturnedException(e.Message, e);
			}
		}

		protected virtual void InsertBody(SqlConnection cn)
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-INSERTBODYBEFORE

			// WW-CSLACodeGen-Manual-Regions-Section-End-INSERTBODYBEFORE
			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "BASE_PaymentTerms_Create";
				cmd.Parameters.AddWithValue("@Name", _Name); //max length is 100 characters
				// Each parameter value is also queued with the usage tracker under the procedure
				// and parameter names.
				UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Create", "@Name", Name);
				cmd.Parameters.AddWithValue("@DaysDue", _DaysDue);
				UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Create", "@DaysDue", DaysDue);
				cmd.Parameters.AddWithValue("@IsActive", _IsActive);
				UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Create", "@IsActive", IsActive);
				// Output parameters carry back the new identity and the new row timestamp.
				var param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);
	// WW-CSLACodeGen-Manual-Regions-Section-Start-INSERTBODYFIELDS
// WW-CSLACodeGen-Manual-Regions-Section-End-INSERTBODYFIELDS
	cmd.ExecuteNonQuery();
				// The temporary negative id is replaced by the database id, and MarkOld below
				// makes IsNew false so a later save updates instead of inserting again.
				_PaymentTermsId = (int)cmd.Parameters["@newId"].Value;
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
			}

			MarkOld();

			// WW-CSLACodeGen-Manual-Regions-Section-Start-INSERTBODYAFTER

			// WW-CSLACodeGen-Manual-Regions-Section-End-INSERTBODYAFTER
		}
		#endregion

		#region Update
		internal virtual void Update(SqlConnection cn)
		{
			try
			{
				DataPortal_UpdateBody(cn);
			}
			catch(Exception e)
			{
				// Unlike Insert, a DataPortalException also passes through unchanged.
				if(e is ServerReturnedException || e is Csla.DataPortalException)
					throw;
				if(e is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);

				throw new ServerReturnedException(e.Message, e);
			}
		}

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			// The before and after server hooks run even when the object is not dirty; only the
			// SQL is skipped.
			DoBeforeSaveServer(cn);

			if(IsDirty)
			{
				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "BASE_PaymentTerms_Update";
					cmd.Parameters.AddWithValue("@PaymentTermsId", _PaymentTermsId);
					UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Update", "@PaymentTermsId", PaymentTermsId);
					// Sends the timestamp read at fetch or returned by the last save.
					cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Update", "@Timestamp", Timestamp);
					cmd.Parameters.AddWithValue("@Name", _Name); //max length is 100 characters
					UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Update", "@Name", Name);
					cmd.Parameters.AddWithValue("@DaysDue", _DaysDue);
					UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Update", "@DaysDue", DaysDue);
					cmd.Parameters.AddWithValue("@IsActive", _IsActive);
					UsageTracker.Instance.QueueUpField("BASE_PaymentTerms_Update", "@IsActive", IsActive);
					// WW-CSLACodeGen-Manual-Regions-Section-Start-UPDATEBODYBEFORE

					// WW-CSLACodeGen-Manual-Regions-Section-End-UPDATEBODYBEFORE
					var param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					param.Direction = ParameterDirection.Output;
					cmd.Parameters.Add(param);
		cmd.ExecuteNonQuery();
					// The returned timestamp is kept so the next update sends the current value.
					_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				}
			}

			// MarkOld clears IsNew and IsDirty whether or not any SQL ran.
			MarkOld();

			DoAfterSaveServer(cn);
		}
		#endregion

		#region DeleteSelf
		internal void DeleteSelf(SqlConnection cn)
		{
			// Deletes by the object's current id through the same error wrapper as Insert and
			// Update.
			Delete(new Criteria(_PaymentTermsId), cn);
		}
		#endregion

		#region Delete
		protected virtual void Delete(Criteria criteria, SqlConnection cn)
		{
			try
			{
				DeleteBody(criteria, cn);
			}
			catch(Exception e)
			{
				if(e is ServerReturnedException)
					throw;
				// Here the parser is called without this object, unlike Insert and Update.
				if(e is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException);

				throw new ServerReturnedException(e.Message, e);
			}
		}

		protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-DELETEBODYBEFORE

			// WW-CSLACodeGen-Manual-Regions-Section-End-DELETEBODYBEFORE
			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "BASE_PaymentTerms_Delete";
				// The row is identified by the criteria's id, not by this object's field.
				cmd.Parameters.AddWithValue("@PaymentTermsId", criteria.Id);
	// WW-CSLACodeGen-Manual-Regions-Section-Start-DELETEBODYFIELDS
// WW-CSLACodeGen-Manual-Regions-Section-End-DELETEBODYFIELDS
	cmd.ExecuteNonQuery();
			}

			// WW-CSLACodeGen-Manual-Regions-Section-Start-DELETEBODYAFTER

			// WW-CSLACodeGen-Manual-Regions-Section-End-DELETEBODYAFTER
		}
		#endregion

        #region Before-After Server methods
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-DOBEFORESAVESERVER

			// WW-CSLACodeGen-Manual-Regions-Section-End-DOBEFORESAVESERVER
		}

		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
			// WW-CSLACodeGen-Manual-Regions-Section-Start-DOAFTERSAVESERVER

			// WW-CSLACodeGen-Manual-Regions-Section-End-DOAFTERSAVESERVER
		}
		#endregion
		// WW-CSLACodeGen-Manual-Regions-Section-Start-DATAPORTAL-RELATED-MEMBERS-AFTER

		// WW-CSLACodeGen-Manual-Regions-Section-End-DATAPORTAL-RELATED-MEMBERS-AFTER
		#endregion
	}
	#endregion
}

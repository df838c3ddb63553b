/*
 * Editable child business object for a document-number format, holding the next number, minimum
 * digit count, prefix and suffix, plus an id and an 8-byte row timestamp. A new object gets a
 * temporary negative id from a shared static counter until InsertBody replaces it with the id the
 * database returns. A loaded object is filled by Fetch from a data reader. Insert, Update and
 * Delete run stored procedures on a connection the caller supplies. SqlException is translated by
 * SqlErrorParser, ServerReturnedException is rethrown, and other failures are wrapped in
 * ServerReturnedException. The many empty virtual hooks run at fixed points in creation, cloning
 * and saving, for a derived DocNoFormat to fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using log4net;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
    /// DocNoFormat (editable child object).<br/>
	/// This is a generated base class of <see cref="DocNoFormat"/> business object.
	/// </summary>
	[Serializable]
	public class GenDocNoFormat : RenrenexBusinessBase<DocNoFormat>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
        #region Attributes

        /// <summary>
        /// One logger shared by every instance, registered under the DocNoFormat type rather than
        /// this generated base.
        /// </summary>
        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(DocNoFormat));

        /// <summary>
        /// Negative while unsaved, from SetNewId, and replaced with the database id by InsertBody
        /// or Fetch. It has no public setter, and the attribute marks it as key and identity for
        /// data-binding tools.
        /// </summary>
        protected int _DocNoFormatId;
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int DocNoFormatId
		{
			get { return _DocNoFormatId; }
		}

        protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp 
		{
			get { return _Timestamp; }
		}

		protected int _NextNumber = 0;
		public virtual int NextNumber
		{
			get { return _NextNumber; }
			set
			{
				// PropertyHasChanged runs only when the value really differs, so assigning the
				// current value does not dirty the object.
				if (_NextNumber != value) 
				{
					_NextNumber = value;
					PropertyHasChanged("NextNumber");
				}
			}
		}

		protected int _MinDigits = 0;
		public virtual int MinDigits
		{
			get { return _MinDigits; }
			set
			{
				if (_MinDigits != value) 
				{
					_MinDigits = value;
					PropertyHasChanged("MinDigits");
				}
			}
		}

		protected String _Prefix = string.Empty;
		public virtual String Prefix
		{
			get { return _Prefix; }
			set
			{
				// Null is stored as an empty string, so Prefix is never null through this setter,
				// and switching from "" to null counts as no change.
				if (value == null)
					value = string.Empty;
				if (_Prefix != value) 
				{
					_Prefix = value;
					PropertyHasChanged("Prefix");
				}
			}
		}
		
		protected String _Suffix = string.Empty;
		public virtual String Suffix
		{
			get { return _Suffix; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_Suffix != value) 
				{
					_Suffix = value;
					PropertyHasChanged("Suffix");
				}
			}
		}
        #endregion // Attributes

        /// <summary>
        /// Returns a new list holding the current broken rules; changing the list does not touch
        /// BrokenRulesCollection.
        /// </summary>
        public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> list = new List<BrokenRule>();
            foreach (BrokenRule br in BrokenRulesCollection)
            {
                list.Add(br);
            }
            return list;
        }

        #region Business Rules

		protected override void AddBusinessRules()
		{
            // A Prefix or Suffix longer than 30 characters breaks a rule and makes the object
            // invalid; it does not throw. Custom rules are added after these two.
            this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
                new CommonValidationRules.StringMaxLengthRuleArgs("Prefix", 30));
            this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
              new CommonValidationRules.StringMaxLengthRuleArgs("Suffix", 30));

			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

        #endregion

        /// <summary>
        /// A child defers this question to its root, so the call hands the message to
        /// ApplicationFlowException.ThrowNewApplicationFlowException.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #region Authorization Rules

        protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// The four permission checks all return true here. DeleteDocNoFormat asks
		/// DocNoFormat.SecurityInstance, so a derived class can narrow them.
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

        #endregion

        #region DataObject ID implementation
        protected override object GetIdValue()
        {
            return _DocNoFormatId;
        }
        #endregion

        #region Remove

        /// <summary>
        /// Asks for delete permission before anything reaches the data portal, and throws
        /// SecurityException when it is refused. Otherwise the id travels in a Criteria object.
        /// </summary>
        public static void DeleteDocNoFormat(int id)
        {
            if (!DocNoFormat.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove DocNoFormat");
            DataPortal.Delete(new Criteria(id));
        }

        /// <summary>
        /// Serializable so it can pass through the data portal. The base constructor receives
        /// typeof(DocNoFormat), tying the criteria to that type.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;

            public int Id
            {
                get { return _id; }
            }
            public Criteria(int id)
                : base(typeof(DocNoFormat))
            {
                this._id = id;
            }
        }
        #endregion

        #region Save and Update

        /// <summary>
        /// override
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            this.DoBeforeSave();
        }

        /// <summary>
        /// override
        /// </summary>
        internal virtual void GenDoAfterSave()
        {
            this.DoAfterSave();
        }

        /// <summary>
        /// override
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }

        /// <summary>
        /// override
        /// </summary>
        internal virtual void DoAfterSave()
        {
        }

        #endregion

        #region CloneFrom

        public virtual void CloneFrom(DocNoFormat source)
        {
            this.CloneFrom(source, true);
        }

        /// <summary>
        /// Copies only the four data fields. The id and timestamp are kept, so a clone with id -3
        /// stays -3 and is still inserted as its own row. MarkDirty ensures the copy is saved; the
        /// optional custom hook runs next, then rules are checked on the copied values.
        /// </summary>
        protected virtual void CloneFrom(DocNoFormat source, bool doCustomCloneFrom)
        {
            this._NextNumber = source._NextNumber;

            this._MinDigits = source._MinDigits;

            this._Prefix = source._Prefix;

            this._Suffix = source._Suffix;

            this.MarkDirty();

            if (doCustomCloneFrom)
            {
                this.DoCustomCloneFrom(source);
            }
            this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// override
        /// </summary>
        /// <param name="source"></param>		
        internal virtual void DoCustomCloneFrom(DocNoFormat source)
        {
        }
        #endregion

        #region Dynamic Events Connection and Disconnection
        /// <summary>
        /// Here DoGetPropertyChangedEventHandler returns null, so nothing is attached unless a
        /// derived class supplies a handler. It runs in both constructors and after
        /// deserialization.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
            if (eventHandler != null)
            {
                this.PropertyChanged += eventHandler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        #endregion

        #region Generation of negative identity

        /// <summary>
        /// Shared by every instance. Each new object takes the current value and then decrements
        /// it, so objects get -1, -2, -3 in creation order; the lock object serializes access.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        private int SetNewId()
        {
            int returnValue;
            using (TimedLock timedLock = TimedLock.Lock(_lastLockObject))
            {
                int newValue = _lastId--;
                // When the value handed out reaches int.MinValue, -1 is used instead and the
                // counter restarts at -1, so ids stay negative rather than wrapping to
                // int.MaxValue.
                if (newValue == int.MinValue)
                {
                    newValue = -1;
                    _lastId = -1;
                }
                _DocNoFormatId = newValue;
                returnValue = _DocNoFormatId;
            }

            return returnValue;
        }
        #endregion

        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        #region  Constructors

        /// <summary>
        /// Constructor for a new object. It takes a temporary id, marks itself as a child, applies
        /// static defaults, attaches the handler, and only then checks rules, so the rules see the
        /// defaults.
        /// </summary>
        protected GenDocNoFormat()
        {
            this.SetNewId();

            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// Constructor for a stored object. SetNewId is skipped because Fetch supplies the real id;
        /// defaults are set before Fetch, so read values overwrite them.
        /// </summary>
        protected GenDocNoFormat(NullableDataReader dr)
        {
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            this.ValidationRules.CheckRules();
        }
        /// <summary>
        /// override
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        internal void MarkAsDirty()
        {
            base.MarkDirty();
        }

        internal void MarkAsClean()
        {
            // While the flag is set, the override below drops any unknown-property-changed
            // notification raised during MarkClean. Other calls still notify.
            suppressUnknowPropertyChanged = true;
            base.MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        bool suppressUnknowPropertyChanged;

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }
        #endregion

        #region Data Access

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// override
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        /// <summary>
        /// override
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        #region Create

        /// <summary>
        /// This method is called on a newly created object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs on the client because of RunLocal. The defaults hook fills values, then rules
            // are checked against them.
            this.DoSetDefaultValues();
            this.ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
        }

        #endregion

        #region Reading

        protected virtual void Fetch(NullableDataReader dr)
        {
            // Columns are read by name. The timestamp is copied into the existing 8-byte array,
            // from offset 0 for 8 bytes.
            _DocNoFormatId = dr.GetInt32("DocNoFormatId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _NextNumber = dr.GetInt32("NextNumber");
            _MinDigits = dr.GetInt32("MinDigits");
            _Prefix = dr.GetString("Prefix");
            _Suffix = dr.GetString("Suffix");
            // The object is marked as existing and clean, so a later save runs Update rather than
            // Insert.
            MarkOld();
            this.ValidationRules.CheckRules();
        }
        #endregion

        #region Insert

        /// <summary>
        /// Error handling: ServerReturnedException passes through unchanged, SqlException is parsed
        /// with this object as context, and anything else is wrapped with the original as inner
        /// exception.
        /// </summary>
        internal virtual void Insert(SqlConnection cn)
        {
            try
            {
                this.InsertBody(cn);
            }
            catch (System.Exception e)
            {
                if (e is ServerReturnedException)
                {
                    throw;
                }
                else if (e is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(e.Message, e);
                }
            }
        }

        protected virtual void InsertBody(SqlConnection cn)
        {

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                // Runs a stored procedure; no command text is built from the field values, which
                // are sent only as parameters.
                cm.CommandText = "GLOBAL_DocNoFormat_Create";
                cm.Parameters.AddWithValue("@NextNumber", _NextNumber);
                // Each parameter value is also queued with UsageTracker under the procedure and
                // parameter name, using the property value, which matches the field just sent.
                UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Create", "@NextNumber", this.NextNumber);
                cm.Parameters.AddWithValue("@MinDigits", _MinDigits);
                UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Create", "@MinDigits", this.MinDigits);
                cm.Parameters.AddWithValue("@Prefix", _Prefix);
                UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Create", "@Prefix", this.Prefix);
                cm.Parameters.AddWithValue("@Suffix", _Suffix);
                UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Create", "@Suffix", this.Suffix);

                // Two output parameters return the new id and row timestamp. After execution, a
                // temporary id such as -4 is replaced with the id the database assigned.
                SqlParameter paramId = new SqlParameter("@newId", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramId);

                SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                paramTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramTimestamp);

                cm.ExecuteNonQuery();
                _DocNoFormatId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }
        #endregion

        #region Update

        /// <summary>
        /// Same translation as Insert, except that DataPortalException is also rethrown unchanged.
        /// </summary>
        internal virtual void Update(SqlConnection cn)
        {
            try
            {
                DataPortal_UpdateBody(cn);
            }
            catch (System.Exception e)
            {
                if (e is ServerReturnedException || e is DataPortalException)
                {
                    throw;
                }
                else if (e is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(e.Message, e);
                }
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            // The before-save hook always runs, even when nothing changed. base.IsDirty reads the
            // base-class dirty state, bypassing any override, and the procedure runs only when
            // that state is dirty.
            DoBeforeSaveServer(cn);
            if (base.IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    cm.CommandText = "GLOBAL_DocNoFormat_Update";
                    cm.Parameters.AddWithValue("@DocNoFormatId", _DocNoFormatId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Update", "@DocNoFormatId", this.DocNoFormatId);
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Update", "@Timestamp", this.Timestamp);
                    cm.Parameters.AddWithValue("@NextNumber", _NextNumber);
                    UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Update", "@NextNumber", this.NextNumber);
                    cm.Parameters.AddWithValue("@MinDigits", _MinDigits);
                    UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Update", "@MinDigits", this.MinDigits);
                    cm.Parameters.AddWithValue("@Prefix", _Prefix);
                    UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Update", "@Prefix", this.Prefix);
                    cm.Parameters.AddWithValue("@Suffix", _Suffix);
                    UsageTracker.Instance.QueueUpField("GLOBAL_DocNoFormat_Update", "@Suffix", this.Suffix);

                    SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    paramTimestamp.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(paramTimestamp);

                    cm.ExecuteNonQuery();
                    // The new row version is stored, so the next update sends the current
                    // timestamp.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }

            }
            // Marked clean, and the after-save hook runs, whether or not the procedure ran.
            MarkOld();
            DoAfterSaveServer(cn);
        }
        #endregion

        #region DeleteSelf

        internal void DeleteSelf(SqlConnection cn)
        {
            // Deletes by the object's current id; an object that was never inserted still carries
            // its negative temporary id.
            this.Delete(new Criteria(_DocNoFormatId), cn);
        }
        #endregion

        #region Delete

        /// <summary>
        /// This method is called during the Delete process
        /// at the data server.
        /// </summary>
        protected virtual void Delete(Criteria criteria, SqlConnection cn)
        {
            try
            {
                this.DeleteBody(criteria, cn);
            }
            catch (System.Exception e)
            {
                if (e is ServerReturnedException)
                {
                    throw;
                }
                else if (e is SqlException)
                {
                    // Unlike Insert and Update, the parser is called without this object.
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException);
                }
                else
                {
                    throw new ServerReturnedException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// The delete procedure receives only the id, with no timestamp, and its result is not
        /// read.
        /// </summary>
        protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_DocNoFormat_Delete";
                cm.Parameters.AddWithValue("@DocNoFormatId", criteria.Id);
                cm.ExecuteNonQuery();
            }
        }
        #endregion
        #endregion
	}
}

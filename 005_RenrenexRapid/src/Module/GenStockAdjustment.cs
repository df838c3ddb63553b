namespace Renrenex.Rapid.Module
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Security;
    using System.Transactions;

    using Rapid.Base;

    using Csla;
    using Csla.Data;
    using Csla.Validation;
    using System.ComponentModel;

    using log4net;

    /// <summary>
    ///   A StockAdjustment object that was generated automatically.
    /// </summary>
    /// <remarks>
    ///   Do not modify the generated class directly, as its bound to change
    ///   in the future. If you need to extend the functionality, inherit from the 
    ///   main class and insert the extensions there.
    /// </remarks>
    [Serializable]
    public class GenStockAdjustment : RenrenexBusinessBase<StockAdjustment>, IRenrenexBusinessBase, IObjectWithTimestamp
    {

        #region Business Methods

        // Private is a violation here. Should never be private, and always protected.
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(StockAdjustment));

        protected int _StockAdjustmentId;
        /// <summary>
        /// StockAdjustmentId is a primary key field defined in the database
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int StockAdjustmentId
        {
            get
            {
                return _StockAdjustmentId;
            }
        }

        /// <summary>
        /// Sized to eight bytes because ReadOwnData copies exactly eight bytes of the rowversion
        /// into this existing array rather than allocating a new one.
        /// </summary>
        protected byte[] _Timestamp = new Byte[8];
        /// <summary>
        /// Timestamp is a timestamp/rowversion field defined in the database
        /// </summary>
        public virtual byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
        }

        protected string _Reason = string.Empty;
        /// <summary>
        /// Reason is a nvarchar field defined in the database
        /// </summary>
        public virtual string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                // Null is stored as an empty string, so Reason is never null.
                if (value == null) { value = string.Empty; }
                // Only a real change marks the object dirty and raises notification.
                if (_Reason != value)
                {
                    _Reason = value;
                    PropertyHasChanged("Reason");
                }
            }
        }


        protected StockAdjustmentLineList _StockAdjustmentLineList = StockAdjustmentLineList.NewStockAdjustmentLineList();
        protected virtual ListChangedEventHandler DoStockAdjustmentLineListChangedHandler()
        {
            return null;
        }

        /// <summary>
        /// StockAdjustmentLineList is a composition aggregate defined as a aggregation field
        /// </summary>
        public StockAdjustmentLineList StockAdjustmentLineList
        {
            get
            {
                return _StockAdjustmentLineList;
            }
        }


        /// <summary>
        /// Gets a value indicating whether this object and its children are valid.
        /// </summary>
        [Browsable(true)]
        public override bool IsValid
        {
            get
            {
                // The object is valid only when both its own rules and every line in the list
                // pass.
                return base.IsValid
                 && _StockAdjustmentLineList.IsValid;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object or its children are dirty and need to be saved to the database.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // A change in any line makes the whole adjustment need saving, even when the
                // header itself is unchanged.
                return base.IsDirty
                 || _StockAdjustmentLineList.IsDirty;
            }
        }

        /// <summary>
        /// Gets the actual full list of BrokenRules (including for all child objects)
        /// </summary>
        /// <returns>A list of all broken rules for all properties</returns>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Collects this object's rules first, then each line's rules in list order; an empty
            // line list yields only the header rules.
            List<BrokenRule> rules = new List<BrokenRule>();

            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                rules.Add(rule);
            }

            foreach (var StockAdjustmentLine in StockAdjustmentLineList)
            {
                foreach (BrokenRule rule in StockAdjustmentLine.GetFullBrokenRules())
                {
                    rules.Add(rule);
                }
            }

            return rules;
        }

        #endregion

        #region Business Rules
        // Add your validation rules for the identity by overriding this method
        protected override void AddBusinessRules()
        {
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }
        #endregion
        /// <summary>
        /// Returns true if the object is new or not dirty, otherwise false
        /// </summary>
        /// <returns>A bool indicating if the object does not need saving</returns>
        public bool NoNeedForSaving()
        {
            // A new object is reported as not needing a save, even when it holds changes.
            return IsNew || !IsDirty;
        }
        #region Factory Methods
        #region Authorization
        /// <summary>
        /// Adds the authorization rules for this object.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Returns true if the user has Add access
        /// </summary>
        /// <returns>True if the user has Add access, otherwise false</returns>
        public virtual bool CanAddObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Returns true if the user has Read access
        /// </summary>
        /// <returns>True if the user has Read access, otherwise false</returns>
        public virtual bool CanGetObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Returns true if the user has Delete access
        /// </summary>
        /// <returns>True if the user has Delete access, otherwise false</returns>
        public virtual bool CanDeleteObject()
        {
            bool result = true;
            // Delete is governed by the same edit right as editing.
            result = result && CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_AdjustStock_Edit);
            return result;
        }

        /// <summary>
        /// Returns true if the user has Edit access
        /// </summary>
        /// <returns>True if the user has Edit access, otherwise false</returns>
        public virtual bool CanEditObject()
        {
            bool result = true;
            result = result && CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_AdjustStock_Edit);
            return result;
        }
        #endregion

        protected override object GetIdValue()
        {
            return _StockAdjustmentId;
        }

        #region Factory Methods




        /// <summary>
        /// Factory method. Deletes a StockAdjustment object, based on given parameters.
        /// </summary>
        /// <param name="id">The Id of the StockAdjustment to delete</param>
        public static void DeleteStockAdjustment(int id)
        {
            // The check runs on a shared security instance because no loaded object exists for a
            // delete by id.
            if (!StockAdjustment.SecurityInstance.CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove StockAdjustment");
            DataPortal.Delete(new Criteria(id));
        }

        #endregion
        #endregion
        #region Save methods


        /// <summary>
        /// Factory method. Saves the StockAdjustment object with standard error handling.
        /// </summary>
        /// <returns>A saved StockAdjustment object.</returns>
        public override StockAdjustment Save()
        {
            // Delete and add checks apply only to the matching state, but the edit check runs for
            // every save, so a user without edit rights cannot insert or delete either.
            if (IsDeleted && !CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove a resource");
            if (IsNew && !CanAddObject()) throw new System.Security.SecurityException("User not authorized to add a resource");
            if (!CanEditObject()) throw new System.Security.SecurityException("User not authorized to update a resource");
            // The before-save hooks run on the client before the data portal call; the after-save
            // hooks run on the object returned by base.Save, which may be a different instance
            // than this one.
            GenDoBeforeSave();
            try
            {
                StockAdjustment result = base.Save();
                result.GenDoAfterSave();
                return result;

            }
            catch (ValidationException ex)
            {
                // Attaches this object to the exception so the caller can see which business
                // object failed validation; the exception is rethrown unchanged.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        #region Save status methods

        #region Save extendability Methods

        internal virtual void GenDoBeforeSave()
        {
            _StockAdjustmentLineList.GenDoBeforeSave(this);
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            _StockAdjustmentLineList.GenDoAfterSave(this);
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {

        }

        internal virtual void DoAfterSave()
        {

        }

        #endregion //Save extendability Methods

        #endregion //Save status methods
        #endregion //Save methods
        #region CloneFrom method

        /// <summary>
        /// Makes this object a clone of the supplied source object
        /// </summary>
        /// <param name="source">The object to copy from</param>
        public virtual void CloneFrom(StockAdjustment source)
        {
            CloneFrom(source, true);
        }

        protected virtual void CloneFrom(StockAdjustment source, bool doCustomCloneFrom)
        {
            // Only Reason and the lines are copied; the id and timestamp stay as they were, so the
            // clone keeps its own identity and concurrency value.
            this._Reason = source._Reason;
            // Marked dirty because the field is assigned directly, bypassing the setter and its
            // change notification.
            MarkDirty();
            _StockAdjustmentLineList.CloneFrom(source._StockAdjustmentLineList);

            if(doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            // Rules are rechecked because the copied values never went through property setters.
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(StockAdjustment source)
        {

        }

        #endregion

        #region PropertyChanged and ListChanged handlers

        /// <summary>
        /// Adds handlers to notify parent BO in object graphs
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            System.ComponentModel.PropertyChangedEventHandler customPropertyChangedHandler;
            customPropertyChangedHandler = DoGetPropertyChangedEventHandler();
            if (customPropertyChangedHandler != null)
                PropertyChanged += customPropertyChangedHandler;
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #endregion // Handler code

        #region Ctor

        /// <summary>
        /// Protected constructor to ensure the use of factory methods.
        /// </summary>
        protected GenStockAdjustment()
        {
            // Use factory methods and do not use direct creation.
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            // The list needs its parent before any line is added or saved.
            StockAdjustmentLineList.ParentStockAdjustment = (StockAdjustment)this;

            ListChangedEventHandler customListChangedHandler;
            customListChangedHandler = DoStockAdjustmentLineListChangedHandler();
            if (customListChangedHandler != null)
                StockAdjustmentLineList.ListChanged += customListChangedHandler;
            // Runs the rules once so broken rules are already known on a freshly built object.
            ValidationRules.CheckRules();
        }

        #endregion

        #region Get-Methods




        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Event handlers and the parent reference are not restored by serialization, so they
            // are rebuilt after crossing the data portal.
            AddPropertyChangedHandler();
            StockAdjustmentLineList.ParentStockAdjustment = (StockAdjustment)this;

            ListChangedEventHandler customListChangedHandler;
            customListChangedHandler = DoStockAdjustmentLineListChangedHandler();
            if (customListChangedHandler != null)
                StockAdjustmentLineList.ListChanged += customListChangedHandler;
        }

        protected virtual void SetStaticDefaultValues()
        {

        }


        #endregion

        #region Dirty/Clean

        /// <summary>
        /// Sets this to dirty.
        /// </summary>
        public void MarkAsDirty()
        {
            foreach (var StockAdjustmentLine in StockAdjustmentLineList)
            {
                StockAdjustmentLine.MarkAsDirty();
            }
            MarkDirty();
        }

        /// <summary>
        /// Sets this to clean.
        /// </summary>
        public void MarkAsClean()
        {
            foreach (var StockAdjustmentLine in StockAdjustmentLineList)
            {
                StockAdjustmentLine.MarkAsClean();
            }
            // Suppresses the unknown-property notification raised while marking clean, so bound
            // views are not told every property changed.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        bool suppressUnknowPropertyChanged = false;

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }

        #endregion

        #region Data access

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

        [Serializable]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return this._id; }
            }
            public Criteria(int id)
                : base(typeof(StockAdjustment))
            {
                this._id = id;
            }
        }


        /// <summary>
        /// Loads default values for the <see cref="StockAdjustment"/> object properties/fields.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs locally, with no database access; defaults are set before the first rule check.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Sets default values for the <see cref="StockAdjustment"/> object properties/fields.
        /// Allows inheriting clases to run code when an instance is created.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }


        /// <summary>
        /// Loads a <see cref="StockAdjustment"/> object, based on given parameters.   
        /// </summary>
        /// <param name="criteria">The criteria holding the Id of the StockAdjustment to fetch.</param>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex) // if there is a problem here, then it is a technical problem, and you should log it
            {
                // ServerReturnedException passes through as is; SQL errors are translated by the
                // parser, and anything else is wrapped so callers see a single exception type.
                if (ex is ServerReturnedException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)ex, this);
                throw new ServerReturnedException(ex.Message, ex);
            }
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }

        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _StockAdjustmentId = dr.GetInt32("StockAdjustmentId");
            // Copies into the buffer allocated at field initialisation; the count of 8 matches a
            // SQL Server rowversion.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _Reason = dr.GetString("Reason");

        }

        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = @"";
                cm.Parameters.AddWithValue("@StockAdjustmentId", criteria.Id);
                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    // The procedure is expected to return the header row in the first result set
                    // and the lines in the second; the result of Read is not checked, so an id
                    // with no row fails inside ReadOwnData and is rethrown as a
                    // ServerReturnedException.
                    dr.Read();
                    ReadOwnData(dr);
                    // Moves to the second result set, which holds the adjustment lines.
                    dr.NextResult();
                    _StockAdjustmentLineList.Fetch(dr);
                    // Restores the parent link after fetch, since the list is filled from the
                    // reader rather than through the constructor.
                    _StockAdjustmentLineList.ParentStockAdjustment = (StockAdjustment)this;

                }
            }
        }

        /// <summary>
        /// Header and lines are written in one transaction scope, so a failure in any line rolls
        /// back the header insert.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex) // if there is a problem here, it is probably a technical problem -> log and throw new exception
            {
                if (ex is ServerReturnedException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)ex, this);
                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_InsertBody(cn);
            }
        }

        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = @"";
                cm.Parameters.AddWithValue("@Reason", _Reason);
                UsageTracker.Instance.QueueUpField("", "@Reason", Reason);

                SqlParameter param;
                param = new SqlParameter("@newId", SqlDbType.Int); param.Direction = ParameterDirection.Output; cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp); param.Direction = ParameterDirection.Output; cm.Parameters.Add(param);

                cm.ExecuteNonQuery();

                // The id and timestamp come only from the output parameters; before insert the id
                // is zero and the timestamp is an eight-byte zeroed buffer.
                _StockAdjustmentId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                
            }
            // The lines are saved after the header insert so that they can take the newly assigned
            // StockAdjustmentId from this parent.
            _StockAdjustmentLineList.Update(this, cn);
            // The after-save server hook runs within the same transaction and connection as the
            // writes.
            DoAfterSaveServer(cn);
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex) // if there is a problem here, then it is a technical exception
            {
                // if exception is ServerReturnedException - do not wrap it
                // if exception is DataPortalException-do not wrap it
                if (ex is ServerReturnedException || ex is DataPortalException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)ex, this);
                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_UpdateBody(cn);
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);

            // Only this object's own fields decide whether the update procedure runs; the override
            // of IsDirty also counts the lines, so using it here would resend an unchanged header
            // and bump its timestamp. The line list is still updated below either way.
            if (base.IsDirty)
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = @"";
                    cm.Parameters.AddWithValue("@StockAdjustmentId", _StockAdjustmentId);
                    UsageTracker.Instance.QueueUpField("", "@StockAdjustmentId", StockAdjustmentId);
                    // The timestamp read at fetch or last save is sent back so the procedure can
                    // detect a row changed by someone else since; the new value it returns
                    // replaces it, so a second save from this same object must use the refreshed
                    // value.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("", "@Timestamp", Timestamp);
                    cm.Parameters.AddWithValue("@Reason", _Reason);
                    UsageTracker.Instance.QueueUpField("", "@Reason", Reason);

                    SqlParameter param;
                    param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp); param.Direction = ParameterDirection.Output; cm.Parameters.Add(param);

                    cm.ExecuteNonQuery();

                    // Without storing the returned rowversion, the next update from this instance
                    // would send a stale timestamp.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

                }
            _StockAdjustmentLineList.Update(this, cn);
            DoAfterSaveServer(cn);
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Deleting through a loaded object reuses the delete by id with the current id.
            DataPortal_Delete(new Criteria(_StockAdjustmentId));
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex) // if there is a problem here, then it is a technical exception
            {
                if (ex is ServerReturnedException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)ex, this);
                throw new ServerReturnedException(ex.Message, ex);
            }
        }


        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = @"";
                cm.Parameters.AddWithValue("@StockAdjustmentId", criteria.Id);
                cm.ExecuteNonQuery();

            }
        }


        #endregion

    }
}

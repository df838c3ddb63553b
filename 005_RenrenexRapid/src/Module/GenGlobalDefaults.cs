/*
 * Defines the persisted fields of GlobalDefaults (default pricing scheme, item tax code, order tax
 * code and location ids) as a CSLA root business object that the data portal loads and saves
 * through SQL Server stored procedures. Each data-portal entry point is a wrapper that translates
 * exceptions and calls a Body method, which opens a connection through ConnectionManager and hands
 * it to an overload that runs the procedure. Save checks permissions and surrounds base.Save with
 * hooks, and several empty virtual methods are extension points for the concrete GlobalDefaults
 * class. The Timestamp array links fetch, insert and update: the database supplies it and each
 * update sends it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using log4net;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// <para>This is a generated base class of <see cref="GlobalDefaults"/> business object.</para>
    /// <para>This class is a root type.</para>
    /// <para>This class has <see cref="Renrenex.Rapid.Base.RenrenexBusinessBase&lt;T&gt;">RenrenexBusinessBase</see> base class which implements a fair bit of code that is useful when creating a CSLA .NET business object.</para>
    /// <para>Implement the following methods for default values (static default values MUST be in defined in the constructor of the business object):</para>
    /// 	<list type="bullet">
    /// 		<item>DoSetDefaultValues</item>
    /// 	</list>
    /// <para>Override these methods to customize the data access of your concrete business object.</para>
    /// 	<list type="bullet">
    /// 		<item>DataPortal_Create</item>
    /// 		<item>DataPortal_FetchBody</item>
    /// 		<item>DataPortal_InsertBody</item>
    /// 		<item>DataPortal_UpdateBody</item>
    /// 		<item>DataPortal_DeleteBody</item>
    /// 	</list>
    /// <para>Override <see cref="AddBusinessRules"/> to customize business rules, you can also implement <see cref="DoAddCustomBusinessRules"/> to simply add custom business rules in the GlobalDefaults.cs class.</para>
    /// <para>This is a serializable base class.</para>
    /// </summary>
    [Serializable()]
    public class GenGlobalDefaults : RenrenexBusinessBase<GlobalDefaults>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        /// <summary>
        /// Static logger keyed to the GlobalDefaults type and excluded from serialization.
        /// </summary>
        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(GlobalDefaults));

        #region Criteria

        /// <summary>
        /// Defines a set of criteria values that when passed to the <see cref="DataPortal_Fetch"/> method can be used to retrieve a business object.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            /// <summary>
            /// The base constructor records GlobalDefaults as the object type, so the data portal
            /// creates the concrete class.
            /// </summary>
            public Criteria(int id) : base(typeof(GlobalDefaults))
            {
                this._id = id;
            }
        }

        #endregion

        #region Data Access Portal Events

        /// <summary>
        /// Called with an open connection by <see cref="DataPortal_InsertBody(SqlConnection)"/> and <see cref="DataPortal_UpdateBody(SqlConnection)"/> before they do any real work.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        /// <summary>
        /// Called with an open connection by <see cref="DataPortal_InsertBody(SqlConnection)"/> and <see cref="DataPortal_UpdateBody(SqlConnection)"/> after they have saved the object.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        /// <summary>
        /// Every data-access wrapper uses this parser to turn a SqlException into the exception it
        /// throws; override to supply another.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        #endregion

        #region Contructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GenGlobalDefaults"/> class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected GenGlobalDefaults()
        {
            // Static defaults come first so the handler and the first rule check see them; these
            // overridable calls run before any subclass constructor body.
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// The constructor does not run on a deserialized copy, so the property-changed handler is
        /// attached again here.
        /// </summary>
        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// Empty hook; field values assigned here exist on every instance, including ones that
        /// never pass through DataPortal_Create.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Zero until fetched or inserted; it has no setter and changes only through ReadOwnData,
        /// the insert output parameter and UpdateAllDataFrom.
        /// </summary>
        protected int _GlobalDefaultsId;

        /// <summary>
        /// Marks the property as primary key and identity for data-binding tools.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int GlobalDefaultsId
        {
            get { return _GlobalDefaultsId; }
        }

        /// <summary>
        /// Row-version value of 8 bytes: ReadOwnData fills this buffer in place, insert and update
        /// replace it with the array the procedure returns, and update sends it back.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        #region DefaultPricingSchemeId

        protected Nullable<int> _DefaultPricingSchemeId;

        /// <summary>
        /// Maintains metadata about <see cref="DefaultPricingSchemeId"/> property.
        /// </summary>
        public virtual Nullable<int> DefaultPricingSchemeId
        {
            get { return _DefaultPricingSchemeId; }
            set
            {
                // Assigning the current value, null to null included, does nothing; a real change
                // goes through PropertyHasChanged, which marks the object dirty, re-runs that
                // property's rules and raises PropertyChanged. The other setters follow the same
                // pattern.
                if (_DefaultPricingSchemeId != value)
                {
                    _DefaultPricingSchemeId = value;
                    PropertyHasChanged("DefaultPricingSchemeId");
                }
            }
        }

        #endregion

        #region DefaultItemTaxCodeId

        protected Nullable<int> _DefaultItemTaxCodeId;

        /// <summary>
        /// Maintains metadata about <see cref="DefaultItemTaxCodeId"/> property.
        /// </summary>
        public virtual Nullable<int> DefaultItemTaxCodeId
        {
            get { return _DefaultItemTaxCodeId; }
            set
            {
                if (_DefaultItemTaxCodeId != value)
                {
                    _DefaultItemTaxCodeId = value;
                    PropertyHasChanged("DefaultItemTaxCodeId");
                }
            }
        }

        #endregion

        #region DefaultOrderTaxCodeId

        protected Nullable<int> _DefaultOrderTaxCodeId;

        /// <summary>
        /// Maintains metadata about <see cref="DefaultOrderTaxCodeId"/> property.
        /// </summary>
        public virtual Nullable<int> DefaultOrderTaxCodeId
        {
            get { return _DefaultOrderTaxCodeId; }
            set
            {
                if (_DefaultOrderTaxCodeId != value)
                {
                    _DefaultOrderTaxCodeId = value;
                    PropertyHasChanged("DefaultOrderTaxCodeId");
                }
            }
        }

        #endregion

        #region DefaultLocationId

        /// <summary>
        /// Unlike the three ids above this is a plain int, so a new object holds 0 and ReadOwnData
        /// reads it with GetInt32 rather than the nullable reader.
        /// </summary>
        protected int _DefaultLocationId;

        /// <summary>
        /// Maintains metadata about <see cref="DefaultLocationId"/> property.
        /// </summary>
        public virtual int DefaultLocationId
        {
            get { return _DefaultLocationId; }
            set
            {
                if (_DefaultLocationId != value)
                {
                    _DefaultLocationId = value;
                    PropertyHasChanged("DefaultLocationId");
                }
            }
        }

        #endregion

        #endregion

        #region Broken Rules

        /// <summary>
        /// Copies into a new list so callers can sort or change it without touching the object's
        /// own broken-rules collection.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> brokenRules = new List<BrokenRule>();

            foreach (BrokenRule b in BrokenRulesCollection)
            {
                brokenRules.Add(b); 
            }

            return brokenRules;
        }

        #endregion

        #region Business Methods

        /// <summary>
        /// Adds the business rules.
        /// To add just custom business rules use <see cref="DoAddCustomBusinessRules"/> within the GlobalDefaults.cs class.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // The generated class defines no rules of its own; all come from this hook unless
            // AddBusinessRules itself is overridden.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        /// Determines if a business object does not require saving.
        /// </summary>
        public bool NoNeedForSaving()
        {
            return !IsDirty;
        }

        #endregion

        #region Authorization Rules

        /// <summary>
        /// Determines is field level security checks will be done.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        #region Authorization metodhs

        /// <summary>
        /// Each permission check here allows everything; Save and DeleteGlobalDefaults consult
        /// them, so a subclass restricts access by overriding them.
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
            bool isAuthorized = true;

            return isAuthorized;
        }

        public virtual bool CanEditObject()
        {
            bool isAuthorized = true;

            return isAuthorized;
        }

        #endregion

        #endregion

        #region Exist

        /// <summary>
        /// Identity value CSLA uses for this object; it is 0 for every instance not yet fetched or
        /// inserted.
        /// </summary>
        protected override object GetIdValue()
        {
            return _GlobalDefaultsId;
        }

        #endregion

        #region Static DeleteGlobalDefaults

        /// <summary>
        /// Deletes the <see cref="GlobalDefaults"/> object with the given id.
        /// </summary>
        /// <param name="id">The GlobalDefaultsId passed to <see cref="DataPortal_Delete"/>.</param>
        public static void DeleteGlobalDefaults(int id)
        {
            // The permission check runs against GlobalDefaults.SecurityInstance instead of a
            // loaded object, and the id goes to the data portal without fetching the row first.
            if (!GlobalDefaults.SecurityInstance.CanDeleteObject())
                throw new SecurityException(@"User not authorized to remove GlobalDefaults");

            DataPortal.Delete(new Criteria(id));
        }

        #endregion

        #region Save

        public override GlobalDefaults Save()
        {
            // The checks form one else-if chain, so a passing delete or add check still falls
            // through to the edit check: every save, including a delete or an insert, also needs
            // CanEditObject to return true.
            if (IsDeleted && !CanDeleteObject())
                throw new SecurityException("User not authorized to remove a resource");
            else if (IsNew && !CanAddObject())
                throw new SecurityException("User not authorized to add a resource");
            else if (!CanEditObject())
                throw new SecurityException("User not authorized to update a resource");

            // The before-hook runs on this instance; the after-hook runs on the object base.Save
            // returns, which may be a different instance from this one.
            GenDoBeforeSave();

            try
            {
                GlobalDefaults newSavedObject = base.Save();
                newSavedObject.GenDoAfterSave();
                return newSavedObject;
            }
            catch (Csla.Validation.ValidationException ex)
            {
                // Attaches the failing object to the exception so handlers higher up can reach it;
                // the bare throw keeps the original stack trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        internal virtual void GenDoBeforeSave()
        {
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

        #region Cloneable

        /// <summary>
        /// Used by CloneType to copy member fields that are not copied over.
        /// </summary>
        public virtual void CloneFrom(GlobalDefaults source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies only the four editable values, then marks the object dirty so it will be saved,
        /// lets DoCustomCloneFrom copy more when asked, and re-checks all rules against the copied
        /// values.
        /// </summary>
        protected virtual void CloneFrom(GlobalDefaults source, bool doCustomCloneFrom)
        {
            // Do not update timestamp field if cloning into a new object
            // Do not clone record's relationships (unless one to one relationship)

            _DefaultPricingSchemeId = source._DefaultPricingSchemeId;
            _DefaultItemTaxCodeId = source._DefaultItemTaxCodeId;
            _DefaultOrderTaxCodeId = source._DefaultOrderTaxCodeId;
            _DefaultLocationId = source._DefaultLocationId;

            MarkDirty();

            if(doCustomCloneFrom)
                DoCustomCloneFrom(source);

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Updates all member fields with data from the other object.
        /// </summary>
        protected void UpdateAllDataFrom(GlobalDefaults other)
        {
            // Makes this object a full copy, id and timestamp included, without changing dirty
            // state or running rules; the timestamp is cloned so the two objects never share a
            // buffer that ReadOwnData later fills in place.
            this._GlobalDefaultsId = other._GlobalDefaultsId;
            this._Timestamp = (byte[])(other._Timestamp == null ? null : other._Timestamp.Clone());
            this._DefaultPricingSchemeId = other._DefaultPricingSchemeId;
            this._DefaultItemTaxCodeId = other._DefaultItemTaxCodeId;
            this._DefaultOrderTaxCodeId = other._DefaultOrderTaxCodeId;
            this._DefaultLocationId = other._DefaultLocationId;
        }

        internal virtual void DoCustomCloneFrom(GlobalDefaults source)
        {
        }

        #endregion

        #region Property Changed Handlers
        
        /// <summary>
        /// The handler is added only when the hook supplies one; the generated hook returns null.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                PropertyChanged += handler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        #endregion

        #region Set Stale

        public void MarkAsDirty()
        {
            base.MarkDirty();
        }

        #endregion

        #region Clean

        /// <summary>
        /// Set only for the duration of MarkAsClean.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;

        public void MarkAsClean()
        {
            // Any unknown-property notification raised while MarkClean runs is dropped by
            // OnUnknownPropertyChanged, so marking the object clean does not signal bound
            // listeners.
            this.suppressUnknowPropertyChanged = true;
            base.MarkClean();
            this.suppressUnknowPropertyChanged = false;
        }

        protected override void OnUnknownPropertyChanged()
        {
            if (!this.suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        #endregion

        #region Data Access - Create

        /// <summary>
        /// Sets default values for a new object.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // RunLocal makes CSLA run this without a trip to the server; defaults come from
            // DoSetDefaultValues and the rule check then records which rules the new object
            // breaks.
            DoSetDefaultValues();
            ValidationRules.CheckRules();

        }

        public virtual void DoSetDefaultValues()
        {
        }

        #endregion

        #region Data Access - Fetch

        /// <summary>
        /// Errors are mapped as follows: a ServerReturnedException passes through unchanged, a
        /// SqlException becomes whatever the parser returns, and any other exception is wrapped in
        /// a ServerReturnedException that keeps its message and holds it as inner exception. Rules
        /// are re-checked only after a successful read.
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

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// The connection is released when the using block ends; the overload taking a
        /// SqlConnection lets a caller fetch on a connection it already has.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            using (ConnectionManager cmgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = cmgr.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }

        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _GlobalDefaultsId = dr.GetInt32("GlobalDefaultsId");
            // Copies up to 8 bytes into the existing buffer instead of allocating a new array.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _DefaultPricingSchemeId = dr.GetNullableInt32("DefaultPricingSchemeId");
            _DefaultItemTaxCodeId = dr.GetNullableInt32("DefaultItemTaxCodeId");
            _DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
            _DefaultLocationId = dr.GetInt32("DefaultLocationId");
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_GlobalDefaults_Retrieve";
                cm.Parameters.AddWithValue("@GlobalDefaultsId", criteria.Id);

                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    // Only the first row returned by the procedure is read.
                    dr.Read();
                    ReadOwnData(dr);
                }
            }
        }

        #endregion

        #region Data Access - Insert

        /// <summary>
        /// Inserts a new <see cref="GlobalDefaults"/> object in the database.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            // Runs inside a System.Transactions scope because of the attribute; errors are mapped
            // as in DataPortal_Fetch.
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserts a new <see cref="GlobalDefaults"/> object in the database.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cmgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = cmgr.Connection;
                DataPortal_InsertBody(cn);
            }
        }

        /// <summary>
        /// Inserts a new <see cref="GlobalDefaults"/> object in the database.
        /// </summary>
        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            // The before-hook sees the object before the insert; the after-hook sees it with the
            // new id and timestamp already set.
            DoBeforeSaveServer(cn);
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_GlobalDefaults_Create";

                cm.Parameters.AddWithValue("@DefaultPricingSchemeId", this._DefaultPricingSchemeId);
                // Each parameter value is also reported to UsageTracker under the procedure name
                // and parameter name.
                UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Create", "@DefaultPricingSchemeId", DefaultPricingSchemeId);
                cm.Parameters.AddWithValue("@DefaultItemTaxCodeId", this._DefaultItemTaxCodeId);
                UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Create", "@DefaultItemTaxCodeId", DefaultItemTaxCodeId);
                cm.Parameters.AddWithValue("@DefaultOrderTaxCodeId", this._DefaultOrderTaxCodeId);
                UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Create", "@DefaultOrderTaxCodeId", DefaultOrderTaxCodeId);
                cm.Parameters.AddWithValue("@DefaultLocationId", this._DefaultLocationId);
                UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Create", "@DefaultLocationId", DefaultLocationId);

                // The procedure returns the new identity and row version through output
                // parameters, read back after execution so a later update addresses this row and
                // sends the current timestamp.
                SqlParameter outputParam = new SqlParameter("@newId", SqlDbType.Int);
                outputParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(outputParam);
                outputParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                outputParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(outputParam);

                cm.ExecuteNonQuery();
                this._GlobalDefaultsId = (int)cm.Parameters["@newId"].Value;
                this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            DoAfterSaveServer(cn);
        }

        #endregion

        #region Data Access - Update

        /// <summary>
        /// Updates in the database all changes made to the <see cref="GlobalDefaults"/> object.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // Unlike the other wrappers, a DataPortalException also passes through unchanged
                // here.
                if (ex is ServerReturnedException || ex is DataPortalException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

		/// <summary>
		/// Updates in the database all changes made to the <see cref="GlobalDefaults"/> object.
		/// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cmgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = cmgr.Connection;
                DataPortal_UpdateBody(cn);
            }
        }

        /// <summary>
        /// Updates in the database all changes made to the <see cref="GlobalDefaults"/> object.
        /// </summary>
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);

            // The hooks run even for a clean object; only the procedure call is skipped, so the
            // timestamp stays as it was.
            if (IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "GLOBAL_GlobalDefaults_Update";

                    cm.Parameters.AddWithValue("@GlobalDefaultsId", this._GlobalDefaultsId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Update", "@GlobalDefaultsId", GlobalDefaultsId);
                    // The stored timestamp is sent and a fresh one comes back; how the procedure
                    // treats an outdated value is decided in the database.
                    cm.Parameters.AddWithValue("@Timestamp", this._Timestamp);
                    UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Update", "@Timestamp", Timestamp);
                    cm.Parameters.AddWithValue("@DefaultPricingSchemeId", this._DefaultPricingSchemeId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Update", "@DefaultPricingSchemeId", DefaultPricingSchemeId);
                    cm.Parameters.AddWithValue("@DefaultItemTaxCodeId", this._DefaultItemTaxCodeId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Update", "@DefaultItemTaxCodeId", DefaultItemTaxCodeId);
                    cm.Parameters.AddWithValue("@DefaultOrderTaxCodeId", this._DefaultOrderTaxCodeId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Update", "@DefaultOrderTaxCodeId", DefaultOrderTaxCodeId);
                    cm.Parameters.AddWithValue("@DefaultLocationId", this._DefaultLocationId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_GlobalDefaults_Update", "@DefaultLocationId", DefaultLocationId);

                    SqlParameter outputParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    outputParam.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(outputParam);
                    cm.ExecuteNonQuery();
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }
            DoAfterSaveServer(cn);
            
        }

        #endregion

        #region Data Access - DeleteSelf

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Reuses the delete-by-criteria path with this object's own id, so both delete routes
            // share the same error mapping and procedure.
            DataPortal_Delete(new Criteria(_GlobalDefaultsId));
        }

        #endregion

        #region Data Access - Delete

        /// <summary>
        /// Reached from DeleteGlobalDefaults through the data portal and from
        /// DataPortal_DeleteSelf; errors are mapped as in DataPortal_Fetch.
        /// </summary>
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

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cmgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = cmgr.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

        /// <summary>
        /// Deletes by id only; no timestamp is sent, so the row is removed whatever its current
        /// version.
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_GlobalDefaults_Delete";

                cm.Parameters.AddWithValue("@GlobalDefaultsId", criteria.Id);

                cm.ExecuteNonQuery();
            }
        }

        #endregion
    }
}

/*
 * Defines a CSLA editable business object for a custom document row, with its audit fields, file
 * attachment references, name, file name and type, and with data access through stored procedures.
 * Save checks the Can* permission hooks, stamps the last-modifying user, runs the CSLA save, then
 * calls the after-save hook on the returned object. The data portal entry points for fetch,
 * insert, update and delete each wrap a body method and convert failures into
 * ServerReturnedException or a parsed SQL error. Each body opens a connection through
 * ConnectionManager and passes it to an overload that runs the stored procedure, so subclasses can
 * override either level. Empty virtual hooks let subclasses add rules, defaults, property-changed
 * handlers, clone steps and work before or after saving.
 */
using System; 
using System.Collections.Generic;
using System.Data; 
using System.Data.SqlClient; 
using System.Linq;
using System.Text;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Security;

namespace Renrenex.Rapid.Module 
{ 
	/// <summary>
	/// Subclasses fill in behaviour by overriding the empty virtual hooks and the Can* permission
	/// methods; every default permission returns true.
	/// </summary>
	[Serializable]
	public class GenCustomDocument : RenrenexBusinessBase<CustomDocument>, IRenrenexBusinessBase, IObjectWithTimestamp
	{

    protected int _CustomDocumentId = 0;
    public virtual int CustomDocumentId
    {
        get { return _CustomDocumentId; }
    }

    /// <summary>
    /// Holds the eight-byte row timestamp; ReadOwnData fills this buffer in place, while insert and
    /// update replace it with the array the stored procedure returns.
    /// </summary>
    protected Byte[] _Timestamp = new Byte[8]; 
    public virtual Byte[] Timestamp
    {
        get { return _Timestamp; }
    }

    /// <summary>
    /// Set by GenDoBeforeSave on each save straight through the field, so that assignment does not
    /// raise PropertyHasChanged.
    /// </summary>
    protected int _LastModUserId = 0;
    /// <summary>
    /// Gets the Id of user that last modified the document row.
    /// </summary>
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

    protected int _CreatedUserId = 0;
    /// <summary>
    /// Gets and set the created user id.
    /// </summary>
    public virtual int CreatedUserId
    {
        get { return _CreatedUserId; }
        set
        {
            if (_CreatedUserId != value)
            {
                _CreatedUserId = value;
                PropertyHasChanged("CreatedUserId");
            }
        }
    }

    protected SmartDate _CreatedDttm;
    /// <summary>
    /// Gets and sets the created date and time.
    /// </summary>
    public virtual SmartDate CreatedDttm
    {
        get { return _CreatedDttm; }
        set
        {
            if (_CreatedDttm != value)
            {
                _CreatedDttm = value;
                PropertyHasChanged("CreatedDttm");
            }
        }

    }

    protected int _FileAttachmentId = 0;
    public virtual int FileAttachmentId
    {
        get { return _FileAttachmentId; }
        set
        {
            if (_FileAttachmentId != value)
            {
                _FileAttachmentId = value;
                PropertyHasChanged("FileAttachmentId");
            }
        }
    }

    protected int? _PictureFileAttachmentId = null;
    public virtual int? PictureFileAttachmentId
    {
        get { return _PictureFileAttachmentId; }
        set
        {
            if (_PictureFileAttachmentId != value)
            {
                _PictureFileAttachmentId = value;
                PropertyHasChanged("PictureFileAttachmentId");
            }
        }
    }

    protected string _DocumentName = string.Empty;
    /// <summary>
    /// Gets and sets the document name.
    /// </summary>
    public virtual string DocumentName
    {
        get { return _DocumentName; }
        set
        {
            // A null name is stored as an empty string, so the getter never returns null and
            // assigning null over an empty name counts as no change.
            if (value == null) value = string.Empty;
            if (_DocumentName != value)
            {
                _DocumentName = value;
                PropertyHasChanged("DocumentName");
            }
        }

    }

    protected string _FileName = string.Empty;
    /// <summary>
    /// Gets and sets the file name.
    /// </summary>
    public virtual string FileName
    {
        get { return _FileName; }
        set
        {
            // A null file name is turned into an empty string in the same way.
            if (value == null) value = string.Empty;
            if (_FileName != value)
            {
                _FileName = value;
                PropertyHasChanged("FileName");
            }
        }

    }

    protected int _CustomDocumentType;
    /// <summary>
    /// Gets and sets the custom document type.
    /// </summary>
    public virtual int CustomDocumentType
    {
        get { return _CustomDocumentType; }
        set
        {
            if (_CustomDocumentType != value)
            {
                _CustomDocumentType = value;
                PropertyHasChanged("CustomDocumentType");
            }
        }
    }

    /// <summary>
    /// Returns all of the broken rules contained in the BusinessBase's BrokenRulesCollection.
    /// </summary>
    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
        // Copies the rules into a new list, so later rule checks do not change a list already
        // returned.
        List<Csla.Validation.BrokenRule> brokenrules = new List<Csla.Validation.BrokenRule>();
        foreach (Csla.Validation.BrokenRule broken in this.BrokenRulesCollection)
            brokenrules.Add(broken);
        return brokenrules;
    }

    /// <summary>
    /// Source code entry-point for adding all business rules for BusinessBase.
    /// </summary>
    protected override void AddBusinessRules()
    {
        // Every business rule comes from the DoAddCustomBusinessRules override; this base adds
        // none itself.
        DoAddCustomBusinessRules();
    }
    protected virtual void DoAddCustomBusinessRules()
    { }

    #region Helper Methods

    /// <summary>
    /// Determines whether this object has any real need for saving anything        
    /// </summary>
    /// <returns>True for new objects, false for dirty objects, true otherwise</returns>
    public bool NoNeedForSaving()
    {
        // True for any new object and for any clean existing object; only an existing dirty object
        // returns false.
        return IsNew || !IsDirty;
    }

    protected override void AddAuthorizationRules()
    {
    }

    public virtual bool CanAddObject()
    {
        bool canAdd = true;
        return canAdd;
    }
    public virtual bool CanGetObject()
    {
        bool canGet = true;
        return canGet;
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

    /// <summary>
    /// Returns CustomDocumentId
    /// </summary>
    protected override object GetIdValue()
    {
        return _CustomDocumentId;
    }

    /// Standard Delete
    public static void DeleteCustomDocument(int id)
    {
        // Checks permission through the shared SecurityInstance because no loaded object exists
        // yet; the Criteria then routes the call to DataPortal_Delete.
        if (!CustomDocument.SecurityInstance.CanDeleteObject())
            throw new System.Security.SecurityException("User not authorized to remove CustomDocument");

        DataPortal.Delete(new Criteria(id));
    }

    #endregion

    #region Save

    public override CustomDocument Save()
    {
        // Because of the else-if chain, a deleted object must pass CanDeleteObject and a new one
        // CanAddObject, and CanEditObject must return true for any save to go ahead.
        if (this.IsDeleted && !CanDeleteObject())
            throw new System.Security.SecurityException("User not authorized to remove a resource");
        else if (this.IsNew && !CanAddObject())
            throw new System.Security.SecurityException("User not authorized to add a resource");
        else if (!CanEditObject())
            throw new System.Security.SecurityException("User not authorized to update a resource");

        // Runs before base.Save, so the last-modifying user id is set before the object is sent to
        // the data portal.
        GenDoBeforeSave();
        try
        {
            CustomDocument ret = base.Save();
            // The after-save hook runs on the object that base.Save returns, not on this one, so
            // work done there applies to the saved copy.
            ret.GenDoAfterSave();
            return ret;
        }
        catch (Csla.Validation.ValidationException ex)
        {
            // Attaches the failing object to the exception data so a handler can find it; the bare
            // throw keeps the original stack trace.
            ex.Data["BusinessObject"] = this;
            throw;
        }
    }

    internal virtual void GenDoBeforeSave()
    {
        this._LastModUserId = CurrentSession.LoggedInUserId;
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

    #region Update

    public virtual void CloneFrom(CustomDocument source)
    {
        CloneFrom(source, true);
    }
    protected virtual void CloneFrom(CustomDocument source, bool doCustomCloneFrom)
    {
        // Copies only content fields; the id, timestamp and audit fields stay as they are, so the
        // target keeps its own row identity.
        this._FileAttachmentId = source._FileAttachmentId;
        this._PictureFileAttachmentId = source._PictureFileAttachmentId;
        this._DocumentName = source._DocumentName;
        this._FileName = source._FileName;
        this._CustomDocumentType = source._CustomDocumentType;
        

        // Marks the object dirty even when the copied values are equal, so the next save writes
        // them.
        MarkDirty();
        if (doCustomCloneFrom)
            this.DoCustomCloneFrom(source);

        this.ValidationRules.CheckRules();
    }
    internal virtual void DoCustomCloneFrom(CustomDocument source)
    { }

    #endregion

    #region Fetch

    /// <summary>
    /// Defaults are set before the handler is attached and rules are checked, so rule results
    /// reflect the default values.
    /// </summary>
    protected GenCustomDocument()
    {
        SetStaticDefaultValues();
        AddPropertyChangedHandler();
        this.ValidationRules.CheckRules();
    }
    /// <summary>
    /// Deserialization does not run the constructor, so the hook's property-changed handler is
    /// attached again here.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
        AddPropertyChangedHandler();
    }

    protected virtual void AddPropertyChangedHandler()
    {
        System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
        if (handler != null)
            this.PropertyChanged += handler;
    }
    protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
        return null;
    }

    protected virtual void SetStaticDefaultValues()
    { }

    #region Flag Properties

    /// <summary>
    /// Make the object "dirty" relative to the database, so that the object can be saved.
    /// Essentially used for coercing business objects into saving an update when it may not be necessary.
    /// </summary>
    public void MarkAsDirty()
    {
        MarkDirty();
    }

    /// <summary>
    /// Make the object "clean" relative to the database, without raising an unknown property change notification.
    /// </summary>
    public void MarkAsClean()
    {
        // MarkClean raises an unknown-property change; the flag makes OnUnknownPropertyChanged
        // skip it and is cleared right afterwards.
        suppressUnknowPropertyChanged = true; // OnUnknownPropertyChagned does nothing but notify the property
        MarkClean();
        suppressUnknowPropertyChanged = false;
    }
    private bool suppressUnknowPropertyChanged = false;

    protected override void OnUnknownPropertyChanged()
    {
        if (!suppressUnknowPropertyChanged)
            base.OnUnknownPropertyChanged();
    }

    #endregion
    #region Database Connection
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
        return SqlErrorParser.PublicInstance;
    }
    #endregion
    #region Custom Data Portal Methods

    protected virtual void DoBeforeSaveServer(SqlConnection cn)
    {
    }
    protected virtual void DoAfterSaveServer(SqlConnection cn)
    {
    }

    #endregion
    #region Default values

    /// <summary>
    /// RunLocal makes the data portal run creation in the calling process; it stamps the creating
    /// user, applies subclass defaults and checks rules.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
        this._CreatedUserId = CurrentSession.LoggedInUserId;
        DoSetDefaultValues();
        this.ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues()
    {
    }

    #endregion

    #region Criteria

    [Serializable()]
    protected class Criteria : CriteriaBase
    {
        protected int _id;
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Passing the CustomDocument type tells the data portal which class to create or call when
        /// these criteria are used.
        /// </summary>
        public Criteria(int id)
            : base(typeof(CustomDocument))
        {
            this._id = id;
        }
    }

    #endregion

    #region Data Access (retrieve)

    /// <summary>
    /// Called by the server-side DataPortal to fetch a business object.
    /// </summary>
    /// <param name="criteria">Critera containing the search values describing the business object
    /// which is to be fetched from the database.</param>
    protected virtual void DataPortal_Fetch(Criteria criteria)
    {
        try
        {
            DataPortal_FetchBody(criteria);
        }
        catch (Exception ex)
        {
            // ServerReturnedException passes through unchanged, SQL errors go through the error
            // parser, and anything else is wrapped with its message; rules are checked only after
            // a successful fetch.
            if (ex is ServerReturnedException)
                throw;
            else if (ex is SqlException)
                throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
            else
                throw new ServerReturnedException(ex.Message, ex);
        }
        this.ValidationRules.CheckRules();
    }

    /// <summary>
    /// Called to populate the new object with data supplied by a SafeDataReader object.
    /// </summary>
    protected virtual void DataPortal_FetchBody(Criteria criteria)
    {
        using (ConnectionManager cnMgr = ConnectionManager.GetManager())
        {
            SqlConnection cn = cnMgr.Connection;

            DataPortal_FetchBody(criteria, cn);
        }
    }

    protected virtual void ReadOwnData(NullableDataReader dr)
    {
        this._CustomDocumentId = dr.GetInt32("CustomDocumentId");
        // Copies up to eight bytes into the existing buffer instead of allocating a new array.
        dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
        this._LastModUserId = dr.GetInt32("LastModUserId");
        this._LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));
        this._CreatedUserId = dr.GetInt32("CreatedUserId");
        this._CreatedDttm = new Csla.SmartDate(dr.GetDateTime("CreatedDttm"));
        this._FileAttachmentId = dr.GetInt32("FileAttachmentId");
        // The picture attachment column may be null, while the other numeric columns are read as
        // plain integers.
        this._PictureFileAttachmentId = dr.GetNullableInt32("PictureFileAttachmentId");
        this._DocumentName = dr.GetString("DocumentName");
        this._FileName = dr.GetString("FileName");
        this._CustomDocumentType = dr.GetInt32("CustomDocumentType");
    }

    /// <summary>
    /// Called to populate the new object with data supplied by a SafeDataReader object.
    /// </summary>
    protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
    {
        using (SqlCommand cm = cn.CreateCommand())
        {
            cm.CommandType = CommandType.StoredProcedure;
            cm.CommandText = "BASE_CustomDocument_Retrieve";
            cm.Parameters.AddWithValue("@CustomDocumentId", criteria.Id);
            using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
            {
                // Reads only the first row returned by the retrieve procedure.
                dr.Read();
                ReadOwnData(dr);
            }
        }
    }
    #endregion

    #region Insert

    /// <summary>
    /// Called by the server-side DataPortal to create a business object.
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
            else if (ex is SqlException)
                throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
            else
                throw new ServerReturnedException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Called to insert the new object into the database, using
    /// default data-access logic.
    /// </summary>
    protected virtual void DataPortal_InsertBody()
    {
        using (ConnectionManager cnMgr = ConnectionManager.GetManager())
        {
            SqlConnection cn = cnMgr.Connection;

            DataPortal_InsertBody(cn);
        }
    }

    /// <summary>
    /// Called to insert the new object into the database, using
    /// default data-access logic.
    /// </summary>
    protected virtual void DataPortal_InsertBody(SqlConnection cn)
    {
        // The server-side hook runs before the insert command and shares its connection.
        DoBeforeSaveServer(cn);

        using (SqlCommand cm = cn.CreateCommand())
        {
            cm.CommandType = CommandType.StoredProcedure;
            cm.CommandText = "BASE_CustomDocument_Create";

            cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
            // Each parameter value is also queued to UsageTracker under the procedure name and
            // parameter name.
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@LastModUserId", LastModUserId);
            cm.Parameters.AddWithValue("@CreatedUserId", _CreatedUserId);
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@CreatedUserId", CreatedUserId);
            cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@FileAttachmentId", FileAttachmentId);
            // A null picture id is sent as DBNull, because an ADO.NET parameter with a null Value
            // is treated as not supplied rather than as SQL NULL.
            cm.Parameters.AddWithValue("@PictureFileAttachmentId", (object)_PictureFileAttachmentId ?? DBNull.Value);
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@PictureFileAttachmentId", PictureFileAttachmentId);
            cm.Parameters.AddWithValue("@DocumentName", _DocumentName);
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@DocumentName", DocumentName);
            cm.Parameters.AddWithValue("@FileName", _FileName);
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@FileName", FileName);
            cm.Parameters.AddWithValue("@CustomDocumentType", _CustomDocumentType);
            UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Create", "@CustomDocumentType", CustomDocumentType);

            // The procedure returns the new id, timestamp and modification time through these
            // output parameters, which are read back after execution.
            cm.Parameters.Add(new SqlParameter("@newId", SqlDbType.Int)).Direction = ParameterDirection.Output;
            cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.Timestamp)).Direction = ParameterDirection.Output;
            cm.Parameters.Add(new SqlParameter("@newLastModDttm", SqlDbType.DateTime)).Direction = ParameterDirection.Output;
            cm.ExecuteNonQuery();

            _CustomDocumentId = (int)cm.Parameters["@newId"].Value;
            _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            _LastModDttm = new Csla.SmartDate((System.DateTime)cm.Parameters["@newLastModDttm"].Value);
            // Creation time is taken from the same returned modification time, so both dates are
            // equal just after an insert.
            _CreatedDttm = new Csla.SmartDate((System.DateTime)cm.Parameters["@newLastModDttm"].Value);
        }

        DoAfterSaveServer(cn);
    }
    #endregion

    #region Update

    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
        try
        {
            DataPortal_UpdateBody();
        }
        catch (Exception ex)
        {
            // Unlike the other wrappers, DataPortalException also passes through unchanged here.
            if (ex is ServerReturnedException || ex is DataPortalException)
                throw;
            else if (ex is SqlException)
                throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
            else
                throw new ServerReturnedException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Called to update the object in the database, using
    /// default data-access logic.
    /// </summary>
    protected virtual void DataPortal_UpdateBody()
    {
        using (ConnectionManager cnMgr = ConnectionManager.GetManager())
        {
            SqlConnection cn = cnMgr.Connection;
            
            DataPortal_UpdateBody(cn);
        }
    }
    /// <summary>
    /// Called to update the object in the database, using
    /// default data-access logic.
    /// </summary>
    protected virtual void DataPortal_UpdateBody(SqlConnection cn)
    {
        DoBeforeSaveServer(cn);
        // When the object is not dirty, no SQL runs, but both server hooks still run.
        if (this.IsDirty)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomDocument_Update";
                cm.Parameters.AddWithValue("@CustomDocumentId", this._CustomDocumentId);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@CustomDocumentId", CustomDocumentId);
                // Sends the timestamp read earlier; after execution it is replaced with the new
                // one returned by the procedure, ready for the next update.
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@Timestamp", Timestamp);
                cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@LastModUserId", LastModUserId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@FileAttachmentId", FileAttachmentId);
                cm.Parameters.AddWithValue("@PictureFileAttachmentId", (object)_PictureFileAttachmentId ?? DBNull.Value);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@PictureFileAttachmentId", PictureFileAttachmentId);
                cm.Parameters.AddWithValue("@DocumentName", _DocumentName);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@DocumentName", DocumentName);
                cm.Parameters.AddWithValue("@FileName", _FileName);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@FileName", FileName);
                cm.Parameters.AddWithValue("@CustomDocumentType", _CustomDocumentType);
                UsageTracker.Instance.QueueUpField("BASE_CustomDocument_Update", "@CustomDocumentType", CustomDocumentType);
                
                cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.Timestamp)).Direction = ParameterDirection.Output;
                cm.Parameters.Add(new SqlParameter("@newLastModDttm", SqlDbType.DateTime)).Direction = ParameterDirection.Output;
                cm.ExecuteNonQuery();
                
                this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                this._LastModDttm = new Csla.SmartDate((System.DateTime)cm.Parameters["@newLastModDttm"].Value);
            }
        }

        DoAfterSaveServer(cn);
    }
    #endregion

    #region Delete

    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
        // Deleting a loaded object reuses the criteria path with the object's own id, so both
        // delete routes run the same procedure and error handling.
        DataPortal_Delete(new Criteria(_CustomDocumentId));
    }

    /// <summary>
    /// Called by the server-side DataPortal to delete the business object.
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
            else if (ex is SqlException)
                throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
            else
                throw new ServerReturnedException(ex.Message, ex);
        }
    }
    /// <summary>
    /// Called to delete the object from the database, using
    /// default data-access logic.
    /// </summary>
    protected virtual void DataPortal_DeleteBody(Criteria criteria)
    {
        using (ConnectionManager cnMgr = ConnectionManager.GetManager())
        {
            SqlConnection cn = cnMgr.Connection;

            DataPortal_DeleteBody(criteria, cn);
        }
    }

    /// <summary>
    /// Called to delete the object from the database, using
    /// default data-access logic.
    /// </summary>
    protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
    {
        using (SqlCommand cm = cn.CreateCommand())
        {
            cm.CommandType = CommandType.StoredProcedure;
            cm.CommandText = "BASE_CustomDocument_Delete";
            cm.Parameters.AddWithValue("@CustomDocumentId", criteria.Id);
            cm.ExecuteNonQuery();
        }
    }
    #endregion
    #endregion

    // get logger
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CustomDocument));
} 
} 

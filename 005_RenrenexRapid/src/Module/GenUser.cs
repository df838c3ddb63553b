/*
 * A serializable CSLA business object holds one user record: name, password hash and salt, flags,
 * an optional location and a default sales rep. Public setters mark the object dirty, and Save
 * checks the overridable permission hooks before the CSLA data portal runs DataPortal_Insert,
 * Update or Delete. Each data portal method wraps a body that opens a ConnectionManager connection
 * and calls a BASE_User_* stored procedure. Every error is rethrown as a ServerReturnedException
 * or as an exception parsed by the SqlErrorParser. The many empty virtual Do* methods are hooks
 * that a derived User class can override to add rules, defaults, cloning and work before or after
 * a save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using System.Runtime.Serialization;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using log4net;

namespace Renrenex.Rapid.Module {
  [Serializable()]
  public class GenUser : RenrenexBusinessBase<User>, IRenrenexBusinessBase, IObjectWithTimestamp {
    [NonSerialized()]
    protected static readonly ILog log = LogManager.GetLogger(typeof(User));
    
    #region Business Properties and Methods
    protected Int32 _UserId;

    [DataObjectField(true, true)]
    public virtual Int32 UserId { get { return _UserId; } }
    
    /// <summary>
    /// Eight bytes hold the row version read back from the database. Insert and update replace this
    /// array with the value the stored procedure returns.
    /// </summary>
    protected Byte[] _Timestamp = new Byte[8];

    public virtual Byte[] Timestamp { get { return _Timestamp; } }

    protected String _Name = string.Empty;

    /// <summary>
    /// A null value is stored as an empty string, so Name is never null. PropertyHasChanged fires
    /// only when the text actually differs.
    /// </summary>
    public virtual String Name { get { return _Name; } set { if(value == null) value = string.Empty; if (_Name != value) { _Name = value; PropertyHasChanged("Name"); } } }

    protected Byte[] _PasswordHash = new Byte[20];

    /// <summary>
    /// The comparison is by array reference, so assigning a new array with the same bytes still
    /// marks the object dirty. Editing the current array in place does not.
    /// </summary>
    public virtual Byte[] PasswordHash { get { return _PasswordHash; } set { if (_PasswordHash != value) { _PasswordHash = value; PropertyHasChanged("PasswordHash"); } } }

    protected Byte[] _PasswordSalt = new Byte[16];

    public virtual Byte[] PasswordSalt { get { return _PasswordSalt; } set { if (_PasswordSalt != value) { _PasswordSalt = value; PropertyHasChanged("PasswordSalt"); } } }

    protected Boolean _IsAdministrator;

    public virtual Boolean IsAdministrator { get { return _IsAdministrator; } set { if (_IsAdministrator != value) { _IsAdministrator = value; PropertyHasChanged("IsAdministrator"); } } }

    protected Boolean _IsActive;

    public virtual Boolean IsActive { get { return _IsActive; } set { if (_IsActive != value) { _IsActive = value; PropertyHasChanged("IsActive"); } } }

    protected Int32? _LocationId;

    public virtual Int32? LocationId { get { return _LocationId; } set { if (_LocationId != value) { _LocationId = value; PropertyHasChanged("LocationId"); } } }

    protected String _DefaultSalesRep = string.Empty;

    public virtual String DefaultSalesRep { get { return _DefaultSalesRep; } set { if(value == null) value = string.Empty; if (_DefaultSalesRep != value) { _DefaultSalesRep = value; PropertyHasChanged("DefaultSalesRep"); } } }
    #endregion

    public virtual List<BrokenRule> GetFullBrokenRules() {
      List<BrokenRule> brokenRules = new List<BrokenRule>();
      foreach(BrokenRule br in BrokenRulesCollection) brokenRules.Add(br);
      return brokenRules;
    }

    protected override void AddBusinessRules() {
      // Name must be non-empty and at most 100 characters. Custom rules from the hook are added
      // after these two.
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
      ValidationRules.AddRule(CommonRules.StringRequired, "Name");
      DoAddCustomBusinessRules();
    }

    protected virtual void DoAddCustomBusinessRules() { }

    /// <summary>
    /// A new object, or one with no changes, returns true.
    /// </summary>
    public bool NoNeedForSaving() {
      return (IsNew || !IsDirty);
    }
		
		protected override void AddAuthorizationRules() {}
		
		public virtual bool CanAddObject() { return true; }
		public virtual bool CanGetObject() { return true; }
		public virtual bool CanDeleteObject() { bool result = true; return result; }
		public virtual bool CanEditObject() { bool result = true; return result; }

    /// <summary>
    /// CSLA uses this value for identity. It is 0 until an insert sets _UserId.
    /// </summary>
    protected override object GetIdValue() {  return _UserId; }

    public static void DeleteUser(int id) {
			if (!User.SecurityInstance.CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove User");
      DataPortal.Delete(new Criteria(id));
    }

    /// <summary>
    /// The checks run in order, and CanEditObject is tested for every save. A new object therefore
    /// needs both add and edit permission, and a deleted one needs both delete and edit.
    /// </summary>
    public override User Save() {
      if (IsDeleted && !CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove a resource");
      if (IsNew && !CanAddObject()) throw new System.Security.SecurityException("User not authorized to add a resource");
      if (!CanEditObject()) throw new System.Security.SecurityException("User not authorized to update a resource");

      GenDoBeforeSave();
      try {
        // base.Save may return a different instance, so the after-save hook is called on that
        // returned User and not on this object.
        User retVal = base.Save();
        retVal.GenDoAfterSave();
        return retVal;
      } catch( Csla.Validation.ValidationException ex ) {
      	((Exception)ex).Data["BusinessObject"] = this;
        throw;
      }
    }

    internal virtual void GenDoBeforeSave() {
      DoBeforeSave();
    }
    internal virtual void GenDoAfterSave() {
      DoAfterSave();
    }
    internal virtual void DoBeforeSave() {
    }
    internal virtual void DoAfterSave() {
    }

    #region Clone

    /// <summary>
    /// Copies every stored field except UserId and Timestamp, so the target keeps its own identity
    /// and row version.
    /// </summary>
    public virtual void CloneFrom(User source) {
      CloneFrom(source, true);
    } 
    
    protected virtual void CloneFrom(User source, bool doCustomCloneFrom) {
      _Name = source._Name;
      // The hash and salt arrays are assigned by reference, so the target and the source then
      // share the same byte arrays.
      _PasswordHash = source._PasswordHash;
      _PasswordSalt = source._PasswordSalt;
      _IsAdministrator = source._IsAdministrator;
      _IsActive = source._IsActive;
      _LocationId = source._LocationId;
      _DefaultSalesRep = source._DefaultSalesRep;
      // MarkDirty makes a later save send the copied values, and CheckRules runs last so
      // validation sees them together with any custom copy.
      MarkDirty();
      if(doCustomCloneFrom) DoCustomCloneFrom(source);
      ValidationRules.CheckRules();
    }
    internal virtual void DoCustomCloneFrom(User source) {}
    #endregion
    
    /// <summary>
    /// Defaults are set before the property-changed hook is attached, so they don't trigger it.
    /// Rules are checked last, so a fresh object with an empty Name starts out broken.
    /// </summary>
    protected GenUser() { 
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules(); 
    }

    /// <summary>
    /// The hook is attached again after deserialization, because the constructor does not run on a
    /// deserialized copy.
    /// </summary>
    protected override void OnDeserialized(StreamingContext context) {
      AddPropertyChangedHandler();
    }
    
    protected virtual void AddPropertyChangedHandler() {
      PropertyChangedEventHandler eh = DoGetPropertyChangedEventHandler();
      if( eh != null ) PropertyChanged += eh;
    }
    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() { return null; }

    protected virtual void SetStaticDefaultValues() { 
			_IsActive = true; 
		}

    #region Methods to update the dirty state of this object - AS NEEDED ONLY
    public void MarkAsDirty() { MarkDirty(); }
    /// <summary>
    /// The flag swallows any OnUnknownPropertyChanged call made while MarkClean runs and is cleared
    /// straight after.
    /// </summary>
    public void MarkAsClean() {   suppressUnknowPropertyChanged = true; MarkClean(); suppressUnknowPropertyChanged = false; }
    protected override void OnUnknownPropertyChanged() {
      if(suppressUnknowPropertyChanged) return;
      base.OnUnknownPropertyChanged();
    }
    private bool suppressUnknowPropertyChanged = false;
    #endregion  
    
    #region DataPortal Methods
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }
    protected virtual void DoBeforeSaveServer(SqlConnection cn) {}
    protected virtual void DoAfterSaveServer(SqlConnection cn) {}
    
    #region DataPortal #Create

    [RunLocal()]
    protected override void DataPortal_Create() {
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues() { }

    #endregion

    #region DataPortal #Fetch
    /// <summary>
    /// A ServerReturnedException passes through unchanged, a SqlException is turned into the
    /// parser's exception, and any other exception is wrapped. Rules are checked only after a
    /// successful read.
    /// </summary>
    protected virtual void DataPortal_Fetch(Criteria criteria) {
      try {
        DataPortal_FetchBody(criteria);
      } catch( Exception ex ) {
        if( ex is ServerReturnedException ) throw;
        else if( ex is SqlException ) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        else throw new ServerReturnedException(ex.Message, ex);
      }
      ValidationRules.CheckRules();
    }

    protected virtual void DataPortal_FetchBody(Criteria criteria) {
      using(ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        DataPortal_FetchBody(criteria, cn);
      }
    }
    
    protected virtual void ReadOwnData(NullableDataReader dr) {
      _UserId = dr.GetInt32("UserId");
      // GetBytes fills the existing arrays in place. The lengths 8, 20 and 16 match the sizes
      // these fields start with.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Name = dr.GetString("Name");
      dr.GetBytes("PasswordHash", 0, _PasswordHash, 0, 20);
      dr.GetBytes("PasswordSalt", 0, _PasswordSalt, 0, 16);
      _IsAdministrator = dr.GetBoolean("IsAdministrator");
      _IsActive = dr.GetBoolean("IsActive");
      _LocationId = dr.GetNullableInt32("LocationId");
      _DefaultSalesRep = dr.GetString("DefaultSalesRep");
    }
    
    protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn) {
      using(SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_User_Retrieve";
        cm.Parameters.AddWithValue("@UserId", criteria.Id);
        using(NullableDataReader dr = new NullableDataReader(cm.ExecuteReader())) {
          dr.Read();
          ReadOwnData(dr);
        }
      }
    }
    #endregion

    #region DataPortal #Insert
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert() {
      try {
        DataPortal_InsertBody();
      } catch( Exception ex ) {
        if( ex is ServerReturnedException ) throw; 
        else if( ex is SqlException ) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        else throw new ServerReturnedException(ex.Message, ex);
      }
    }
    
    protected virtual void DataPortal_InsertBody() {
      using(ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        DataPortal_InsertBody(cn); 
      }
    }
    
    protected virtual void DataPortal_InsertBody(SqlConnection cn) {
      DoBeforeSaveServer(cn);
      using(SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_User_Create";
        cm.Parameters.AddWithValue("@Name", _Name);
        // Each parameter is also queued to UsageTracker under the procedure name. The hash and
        // salt are queued as the literal "(hidden)" and not as their bytes.
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@Name", this.Name);
        cm.Parameters.AddWithValue("@PasswordHash", _PasswordHash);
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@PasswordHash", "(hidden)");
        cm.Parameters.AddWithValue("@PasswordSalt", _PasswordSalt);
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@PasswordSalt", "(hidden)");
        cm.Parameters.AddWithValue("@IsAdministrator", _IsAdministrator);
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@IsAdministrator", this.IsAdministrator);
        cm.Parameters.AddWithValue("@IsActive", _IsActive);
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@IsActive", this.IsActive);
        // A null LocationId boxes to null, so the ?? sends DBNull.Value and the parameter is still
        // added.
        cm.Parameters.AddWithValue("@LocationId", (object)_LocationId ?? DBNull.Value);
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@LocationId", this.LocationId);
        cm.Parameters.AddWithValue("@DefaultSalesRep", _DefaultSalesRep);
        UsageTracker.Instance.QueueUpField("BASE_User_Create", "@DefaultSalesRep", this.DefaultSalesRep);

        SqlParameter newIdParam = new SqlParameter("@newId", SqlDbType.Int);
        newIdParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newIdParam);

        SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        newTimestampParam.Direction = ParameterDirection.Output;
        cm.Parameters.Add(newTimestampParam);
        cm.ExecuteNonQuery();		
        // The new identity and row version come back through output parameters, so the object
        // knows its key without a second fetch.
        _UserId = (Int32)cm.Parameters["@newId"].Value;
        _Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
      }
      DoAfterSaveServer(cn);
    }
      
    #endregion
    
    #region DataPortal #Update
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update() {
      try {
        DataPortal_UpdateBody();
      } catch( Exception ex ) {
        // Unlike insert and delete, a DataPortalException is also rethrown here unchanged.
        if( ex is ServerReturnedException || ex is DataPortalException) throw; 
        else if( ex is SqlException ) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        else throw new ServerReturnedException(ex.Message, ex);
      }
    }

    protected virtual void DataPortal_UpdateBody() {
      using(ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        DataPortal_UpdateBody(cn); 
      }
    }

    protected virtual void DataPortal_UpdateBody(SqlConnection cn) {
      DoBeforeSaveServer(cn);
      // DoBeforeSaveServer and DoAfterSaveServer run even when the object is not dirty. Only the
      // stored-procedure call is skipped.
      if (IsDirty) {
        using(SqlCommand cm = cn.CreateCommand()) {
          cm.CommandType = CommandType.StoredProcedure;
          cm.CommandText = "BASE_User_Update";
          cm.Parameters.AddWithValue("@UserId", _UserId);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@UserId", this.UserId);
          // The stored row version is sent along with the id, and the new one returned in
          // @newTimestamp replaces it.
          cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@Timestamp", this.Timestamp);
          cm.Parameters.AddWithValue("@Name", _Name);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@Name", this.Name);
          cm.Parameters.AddWithValue("@PasswordHash", _PasswordHash);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@PasswordHash", "(hidden)");
          cm.Parameters.AddWithValue("@PasswordSalt", _PasswordSalt);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@PasswordSalt", "(hidden)");
          cm.Parameters.AddWithValue("@IsAdministrator", _IsAdministrator);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@IsAdministrator", this.IsAdministrator);
          cm.Parameters.AddWithValue("@IsActive", _IsActive);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@IsActive", this.IsActive);
          cm.Parameters.AddWithValue("@LocationId", (object)_LocationId ?? DBNull.Value);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@LocationId", this.LocationId);
          cm.Parameters.AddWithValue("@DefaultSalesRep", _DefaultSalesRep);
          UsageTracker.Instance.QueueUpField("BASE_User_Update", "@DefaultSalesRep", this.DefaultSalesRep);

          SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
          newTimestampParam.Direction = ParameterDirection.Output;
          cm.Parameters.Add(newTimestampParam);
          cm.ExecuteNonQuery();		
          _Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
        }
      }
      DoAfterSaveServer(cn);
    }
    #endregion

    #region DataPortal #DeleteSelf 
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf() {
      // Delete-self reuses the criteria path with the object's own UserId.
      DataPortal_Delete(new Criteria(_UserId));
    }

    #endregion

    #region DataPortal #Delete

    [Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(Criteria criteria) {
      try {
        DataPortal_DeleteBody(criteria);
      } catch( Exception ex ) {
        if( ex is ServerReturnedException ) throw; 
        else if( ex is SqlException ) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        else throw new ServerReturnedException(ex.Message, ex);
      }
    }

    protected virtual void DataPortal_DeleteBody(Criteria criteria) {
      using(ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        DataPortal_DeleteBody(criteria, cn); 
      }
    }

    protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn) {
      using(SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = CommandType.StoredProcedure;
        cm.CommandText = "BASE_User_Delete";
        cm.Parameters.AddWithValue("@UserId", criteria.Id);
        cm.ExecuteNonQuery();
      }
    }
    #endregion
    #endregion
    
    #region Nested class for Criteria
    [Serializable()]
    protected class Criteria : CriteriaBase {
      protected Int32 _id;

      public Int32 Id { get { return _id; } }
      
      /// <summary>
      /// The type passed to the base constructor is User, not GenUser, so the data portal creates
      /// the derived User class.
      /// </summary>
      public Criteria(Int32 id) : base(typeof(User)) {
        _id = id;
      }
    }
    #endregion
  }
}

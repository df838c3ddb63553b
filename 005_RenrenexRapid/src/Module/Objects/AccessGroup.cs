/*
 * Loads, creates and updates an access group, which is a name plus a set of access rights, through
 * Csla's DataPortal and SQL stored procedures. A fetch reads the group's row from the first result
 * set and its rights from the second. Insert and update send the name and the rights as one
 * integer list, then keep the id and the timestamp that the procedure returns. Every data method
 * passes its exceptions through ParseException, so callers get a ServerReturnedException, a
 * DataPortalException or whatever the SQL error parser builds. Validation runs at construction and
 * again after a fetch, so the broken rules always match the loaded state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  /// <summary>
  /// Access group: a named template of access rights that can be handed to users.
  /// </summary>
  [Serializable()]
  public class AccessGroup : RenrenexBusinessBase<AccessGroup>, IRenrenexBusinessBase, IObjectWithTimestamp {

    #region Business Properties and Methods
    protected Int32 _AccessGroupId;
    /// <summary>
    /// Starts as eight zero bytes. A fetch fills it in place, and insert and update replace it with
    /// the rowversion that the procedure returns.
    /// </summary>
    protected Byte[] _Timestamp = new Byte[8];
    protected String _Name = string.Empty;
    protected List<Renrenex.Rapid.Base.Security.AccessRights> _AccessRights = new List<Renrenex.Rapid.Base.Security.AccessRights>();

    [DataObjectField(true, true)]
    public virtual Int32 AccessGroupId { get { return _AccessGroupId; } }

    public virtual Byte[] Timestamp { get { return _Timestamp; } }

    /// <summary>
    /// Null is stored as an empty string. The StringRequired rule in AddBusinessRules therefore
    /// reports both null and empty names.
    /// </summary>
    public virtual String Name { get { return _Name; } set { if(value == null) value = string.Empty; if (_Name != value) { _Name = value; PropertyHasChanged("Name"); } } }

    public virtual List<Renrenex.Rapid.Base.Security.AccessRights> AccessRights {
      get { return _AccessRights; }
      set {
        if (value == null) value = new List<Renrenex.Rapid.Base.Security.AccessRights>();
        // Only replacing the whole list marks the property changed. Adding to or removing from the
        // current list instance never passes through this setter.
        if (_AccessRights != value) { _AccessRights = value; PropertyHasChanged("AccessRights"); }
      }
    }

    protected override void AddBusinessRules() {
      // Name is limited to 100 characters and must not be empty. Both rules are checked by the
      // constructor, so a new group starts with a broken rule until it is named.
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
      ValidationRules.AddRule(CommonRules.StringRequired, "Name");
    }

    protected override void AddAuthorizationRules() {}

    public virtual bool CanEditObject() { return true; }

    public virtual List<BrokenRule> GetFullBrokenRules() {
      List<BrokenRule> brokenRules = new List<BrokenRule>();
      // Copies the rules into a new list, so the caller can change the result without touching
      // Csla's collection.
      foreach(BrokenRule br in BrokenRulesCollection) brokenRules.Add(br);
      return brokenRules;
    }

    /// <summary>
    /// Csla uses this value as the object's identity. It is 0 until a fetch or an insert sets it.
    /// </summary>
    protected override object GetIdValue() { return _AccessGroupId; }
    #endregion

    #region Factory Methods
    public static AccessGroup NewAccessGroup() {
      return DataPortal.Create<AccessGroup>();
    }

    public static AccessGroup GetAccessGroup(int id) {
      return DataPortal.Fetch<AccessGroup>(new Criteria(id));
    }

    /// <summary>
    /// Calls base.Save and catches only validation failures.
    /// </summary>
    public override AccessGroup Save() {
      try {
        return base.Save();
      } catch( Csla.Validation.ValidationException ex ) {
        ((Exception)ex).Data["BusinessObject"] = this;
        // Attaches this object to the exception's Data under "BusinessObject" and rethrows the
        // same exception with its stack intact, so a caller can reach the object that failed
        // validation.
        throw;
      }
    }

    protected AccessGroup() {
      ValidationRules.CheckRules();
    }
    #endregion

    #region DataPortal Methods
    /// <summary>
    /// A derived class can override this to return a different parser for SqlException translation.
    /// </summary>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }

    private Exception ParseException(Exception ex) {
      // Returns exceptions that are already in the portal's form unchanged. A SqlException is
      // translated by the parser with this object as context, and any other exception is wrapped
      // with its message kept.
      if( ex is ServerReturnedException || ex is DataPortalException ) return ex;
      else if( ex is SqlException ) return DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
      else return new ServerReturnedException(ex.Message, ex);
    }

    /// <summary>
    /// RunLocal makes Csla run the create on the client, with no database work. The method only
    /// evaluates the rules against the empty defaults.
    /// </summary>
    [RunLocal()]
    protected override void DataPortal_Create() {
      ValidationRules.CheckRules();
    }

    protected virtual void DataPortal_Fetch(Criteria criteria) {
      try {
        using(ConnectionManager cm = ConnectionManager.GetManager()) {
          using(SqlCommand cmd = cm.Connection.CreateCommand()) {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "BASE_AccessGroup_Retrieve";
            cmd.Parameters.AddWithValue("@AccessGroupId", criteria.Id);
            using(NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader())) {
              // Positions the reader on the single group row from the first result set.
              dr.Read();
              _AccessGroupId = dr.GetInt32("AccessGroupId");
              // Copies the 8-byte rowversion into the array that already exists, instead of
              // replacing it.
              dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
              _Name = dr.GetString("Name");
              // The second result set, when present, holds one row for each right. Each
              // RightNumber is cast back to the AccessRights enum and appended to the list.
              if (dr.NextResult()) {
                while (dr.Read())
                  _AccessRights.Add((Renrenex.Rapid.Base.Security.AccessRights)dr.GetInt32("RightNumber"));
              }
            }
          }
        }
      } catch( Exception ex ) {
        Exception parsed = ParseException(ex);
        // When ParseException returns the same instance, a bare throw keeps the original stack
        // trace. Otherwise the translated exception is thrown.
        if (parsed == ex) throw;
        throw parsed;
      }
      // Runs after the fields are loaded, so the broken rules describe the fetched state.
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// The rights are flattened to their integer values into one list parameter, so the stored
    /// procedure stores the whole set in one call.
    /// </summary>
    private void AddOwnParameters(SqlCommand cmd) {
      // For example, a group with two rights adds their two integer values, and GetList turns them
      // into a single parameter value.
      SQLIntListCreator rights = new SQLIntListCreator();
      foreach (Renrenex.Rapid.Base.Security.AccessRights right in _AccessRights)
        rights.AddValue((int)right);
      cmd.Parameters.AddWithValue("@Name", _Name);
      cmd.Parameters.AddWithValue("@AccessRights", rights.GetList());
    }

    /// <summary>
    /// Csla runs this method inside a System.Transactions TransactionScope.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert() {
      try {
        using(ConnectionManager cm = ConnectionManager.GetManager()) {
          using(SqlCommand cmd = cm.Connection.CreateCommand()) {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "BASE_AccessGroup_Create";
            AddOwnParameters(cmd);
            SqlParameter newIdParam = new SqlParameter("@newId", SqlDbType.Int);
            newIdParam.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(newIdParam);
            SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
            newTimestampParam.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(newTimestampParam);
            cmd.ExecuteNonQuery();
            // The output parameters are only readable after ExecuteNonQuery. The new id and
            // rowversion replace the defaults, so a later save goes through DataPortal_Update.
            _AccessGroupId = (Int32)cmd.Parameters["@newId"].Value;
            _Timestamp = (Byte[])cmd.Parameters["@newTimestamp"].Value;
          }
        }
      } catch( Exception ex ) {
        Exception parsed = ParseException(ex);
        if (parsed == ex) throw;
        throw parsed;
      }
    }

    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update() {
      try {
        using(ConnectionManager cm = ConnectionManager.GetManager()) {
          using(SqlCommand cmd = cm.Connection.CreateCommand()) {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "BASE_AccessGroup_Update";
            cmd.Parameters.AddWithValue("@AccessGroupId", _AccessGroupId);
            // Sends the rowversion held since the last fetch or save.
            cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
            AddOwnParameters(cmd);
            SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
            newTimestampParam.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(newTimestampParam);
            cmd.ExecuteNonQuery();
            // Keeps the returned rowversion, so the next update sends the value the row now holds.
            _Timestamp = (Byte[])cmd.Parameters["@newTimestamp"].Value;
          }
        }
      } catch( Exception ex ) {
        Exception parsed = ParseException(ex);
        if (parsed == ex) throw;
        throw parsed;
      }
    }
    #endregion

    #region Nested class for Criteria
    [Serializable()]
    protected class Criteria : CriteriaBase {
      protected Int32 _id;

      public Int32 Id { get { return _id; } }

      public Criteria(Int32 id) : base(typeof(AccessGroup)) {
        _id = id;
      }
    }
    #endregion
  }
}

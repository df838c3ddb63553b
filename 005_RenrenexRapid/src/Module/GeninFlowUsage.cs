/*
 * Implements an editable business object for the SQL Server table behind the SYS_inFlowUsage_*
 * stored procedures, built on CSLA. It owns two child lists, actions and fields, and folds their
 * validity, dirtiness and broken rules into its own. Save checks the Can* permissions, runs the
 * before-save hooks on the children and then itself, and calls the CSLA data portal. On the server
 * side the data portal runs Fetch, Insert, Update or Delete, each of which gets a connection from
 * ConnectionManager and then calls the connection overload. SQL errors are turned into exceptions
 * by an SqlErrorParser, and any other failure is wrapped in ServerReturnedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// GeninFlowUsage (editable root object).<br />
  /// This is a generated base class.
  /// </summary>
  [Serializable]
  public class GeninFlowUsage : RenrenexBusinessBase<inFlowUsage>, IRenrenexBusinessBase, IObjectWithTimestamp
  {
    #region Business Properties

    protected int _inFlowUsageId;
    [System.ComponentModel.DataObjectFieldAttribute(true, true)]
    public virtual int inFlowUsageId
    {
      get { return _inFlowUsageId; }
    }

    /// <summary>
    /// Eight-byte row timestamp read on fetch and replaced by the value returned from each insert
    /// or update; it is passed back to SYS_inFlowUsage_Update with every update.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    protected int _TotalAccessed = 0;
    public virtual int TotalAccessed
    {
      get { return _TotalAccessed; }
      set
      {
        // Equal values are ignored, so assigning the current value neither marks the object dirty
        // nor raises PropertyChanged.
        if (_TotalAccessed != value)
        {
          _TotalAccessed = value;
          PropertyHasChanged("TotalAccessed");
        }
      }
    }


    /// <summary>
    /// Hook for subclasses; a non-null handler is attached to the action list's ListChanged in the
    /// constructor and again after deserialization.
    /// </summary>
    protected virtual ListChangedEventHandler DoinFlowUsageActionListChangedHandler()
    {
      return null;
    }

    /// <summary>
    /// Created empty with every instance; a fetch fills it, and the constructor sets its parent
    /// link to this object.
    /// </summary>
    protected inFlowUsageActionList _inFlowUsageActionList = inFlowUsageActionList.NewinFlowUsageActionList();
    public inFlowUsageActionList inFlowUsageActionList
    {
      get { return _inFlowUsageActionList; }
    }

    protected virtual ListChangedEventHandler DoinFlowUsageFieldListChangedHandler()
    {
      return null;
    }

    protected inFlowUsageFieldList _inFlowUsageFieldList = inFlowUsageFieldList.NewinFlowUsageFieldList();
    public inFlowUsageFieldList inFlowUsageFieldList
    {
      get { return _inFlowUsageFieldList; }
    }


    [Browsable(true)]
    public override bool IsValid
    {
      get
      {
        // The object counts as valid only when its own rules and both child lists are valid, so a
        // broken child blocks saving the root.
        return base.IsValid &&
               _inFlowUsageActionList.IsValid &&
               _inFlowUsageFieldList.IsValid;
      }
    }

    public override bool IsDirty
    {
      get
      {
        // The object is dirty if its own fields or either child list changed, so editing only a
        // child still makes the root saveable.
        return base.IsDirty ||
               _inFlowUsageActionList.IsDirty ||
               _inFlowUsageFieldList.IsDirty;
      }
    }

/// <summary>
/// Collects the object's own broken rules first, then those of each action, then those of each
/// field, flattened into one list; the result is empty when nothing is broken.
/// </summary>
public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
{
  List<BrokenRule> brokenRules = new List<BrokenRule>();

  foreach (BrokenRule brokenRule in this.BrokenRulesCollection)
  {
    brokenRules.Add(brokenRule);
  }

  foreach (inFlowUsageAction item in inFlowUsageActionList)
  {
    foreach (BrokenRule brokenRule in item.GetFullBrokenRules())
    {
      brokenRules.Add(brokenRule);
    }
  }

  foreach (inFlowUsageField item in inFlowUsageFieldList)
  {
    foreach (BrokenRule brokenRule in item.GetFullBrokenRules())
    {
      brokenRules.Add(brokenRule);
    }
  }
  
  return brokenRules;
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

    #endregion

    #region Saveable

    public bool NoNeedForSaving()
    {
      // Only the object's own dirty flag is read here, not the combined IsDirty, so changes made
      // only in the child lists still return true; a new object also returns true.
      if (this.IsNew || base.IsDirty == false)
        return true;
      else
        return false;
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
    
    #region Common Methods

    protected override object GetIdValue()
    {
      return _inFlowUsageId;
    }
    
    /// <summary>
    /// Deletes by id without loading the object, after asking the static SecurityInstance for
    /// permission; the data portal then calls DataPortal_Delete with a Criteria holding the id.
    /// </summary>
    public static void DeleteinFlowUsage(int id)
    {
      if (!inFlowUsage.SecurityInstance.CanDeleteObject())
      {
        throw new System.Security.SecurityException("User not authorized to remove inFlowUsage");
      }
      else
      {
        Csla.DataPortal.Delete(new Criteria(id));
      }
    }

    /// <summary>
    /// Saves the object to the database.
    /// </summary>
    public override inFlowUsage Save()
    {
      // The checks run in order: a deleted object needs delete permission and a new one needs add
      // permission, and every save that gets past those checks also needs edit permission.
      if (this.IsDeleted && !CanDeleteObject())
      {
        throw new System.Security.SecurityException("User not authorized to remove a resource");
      }
      else if (this.IsNew && !CanAddObject())
      {
        throw new System.Security.SecurityException("User not authorized to add a resource");
      }
      else if (!CanEditObject())
      {
        throw new System.Security.SecurityException("User not authorized to update a resource");
      }
      else
      {
        // The hooks run before the save call, so changes they make to this object or its children
        // are included in what the data portal saves.
        GenDoBeforeSave();
        try
        {
          // base.Save returns the object that came back from the data portal, which may be a
          // different instance, so the after-save hooks run on that returned object.
          inFlowUsage returnValue = base.Save();
          returnValue.GenDoAfterSave();
          return returnValue;
        }
        catch (Csla.Validation.ValidationException dbex)
        {
          // The failing object is attached to the exception so callers can show its broken rules;
          // the bare throw keeps the original stack trace.
          dbex.Data["BusinessObject"] = this;
          throw;
        }

      }
    }
    
    /// <summary>
    /// Both child lists get their hook, with this object as parent, before the object's own
    /// DoBeforeSave.
    /// </summary>
    internal virtual void GenDoBeforeSave()
    {
      _inFlowUsageActionList.GenDoBeforeSave(this);
      _inFlowUsageFieldList.GenDoBeforeSave(this);
      DoBeforeSave();
    }
    internal virtual void GenDoAfterSave()
    {
      _inFlowUsageActionList.GenDoAfterSave(this);
      _inFlowUsageFieldList.GenDoAfterSave(this);
      DoAfterSave();
    }
    internal virtual void DoBeforeSave() {}
    internal virtual void DoAfterSave() {}


    #endregion

    #region Cloneable

    public virtual void CloneFrom(inFlowUsage source)
    {
      CloneFrom(source, true);
    }

    /// <summary>
    /// Copies only TotalAccessed and the contents of the child lists; the id and the timestamp stay
    /// as they are, so the copy saves as this object's own row.
    /// </summary>
    protected virtual void CloneFrom(inFlowUsage source, bool doCustomCloneFrom)
    {
      _TotalAccessed = source._TotalAccessed;
      // The field is set directly, bypassing the property setter, so the object must be marked
      // dirty explicitly to make it saveable.
      MarkDirty();

      _inFlowUsageActionList.CloneFrom(source._inFlowUsageActionList);
      _inFlowUsageFieldList.CloneFrom(source._inFlowUsageFieldList);
      if (doCustomCloneFrom) DoCustomCloneFrom(source);

      // Rules are checked again because the copied values have not passed through any validation.
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(inFlowUsage source) {}
    #endregion

		#region Initialize Properties
    [NonSerialized()]
    protected static readonly new log4net.ILog log = log4net.LogManager.GetLogger(typeof(inFlowUsage));

    /// <summary>
    /// Subscribes the handler from DoGetPropertyChangedEventHandler, if a subclass supplies one.
    /// </summary>
    protected virtual void AddPropertyChangedHandler()
    {
      PropertyChangedEventHandler propertyChangedHandler = DoGetPropertyChangedEventHandler();
      if (propertyChangedHandler != null)
        PropertyChanged += propertyChangedHandler;
    }

    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

		/// <summary>
		/// Defaults are set first, then handlers and parent links, and rules are checked last so
		/// they see the wired-up, defaulted state.
		/// </summary>
		protected GeninFlowUsage()
		{			SetStaticDefaultValues();
			AddPropertyChangedHandler();
      // The cast assumes every instance is an inFlowUsage; the children use this link to reach
      // their parent.
      inFlowUsageActionList.ParentinFlowUsage = (inFlowUsage)this;
      ListChangedEventHandler inFlowUsageActionListChangedHandler = DoinFlowUsageActionListChangedHandler();
      if (inFlowUsageActionListChangedHandler != null)
        inFlowUsageActionList.ListChanged += inFlowUsageActionListChangedHandler;
      inFlowUsageFieldList.ParentinFlowUsage = (inFlowUsage)this;
      ListChangedEventHandler inFlowUsageFieldListChangedHandler = DoinFlowUsageFieldListChangedHandler();
      if (inFlowUsageFieldListChangedHandler != null)
        inFlowUsageFieldList.ListChanged += inFlowUsageFieldListChangedHandler;

      ValidationRules.CheckRules();
		}
		
    /// <summary>
    /// Deserialization does not run the constructor, so the handlers and parent links are set up
    /// again here; defaults and the rule check are not repeated.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
      inFlowUsageActionList.ParentinFlowUsage = (inFlowUsage)this;
      ListChangedEventHandler inFlowUsageActionListChangedHandler = DoinFlowUsageActionListChangedHandler();
      if (inFlowUsageActionListChangedHandler != null)
        inFlowUsageActionList.ListChanged += inFlowUsageActionListChangedHandler;
      inFlowUsageFieldList.ParentinFlowUsage = (inFlowUsage)this;
      ListChangedEventHandler inFlowUsageFieldListChangedHandler = DoinFlowUsageFieldListChangedHandler();
      if (inFlowUsageFieldListChangedHandler != null)
        inFlowUsageFieldList.ListChanged += inFlowUsageFieldListChangedHandler;
		}

    /// <summary>
    /// Runs in the constructor before any data is loaded; a fetch later overwrites the value.
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {
      _TotalAccessed = 0;
    }

		/// <summary>
		/// Used by other objects to mark if we need to check all child objects when calling IsDirty 
		/// </summary>
    public void MarkAsDirty()
    {
      foreach (inFlowUsageAction child in inFlowUsageActionList)
        child.MarkAsDirty();
      foreach (inFlowUsageField child in inFlowUsageFieldList)
        child.MarkAsDirty();
      MarkDirty();
    }

		/// <summary>
		/// Used by other objects to mark if we need to check all child objects when calling IsDirty 
		/// </summary>
    public void MarkAsClean()
    {
      foreach (inFlowUsageAction child in inFlowUsageActionList)
        child.MarkAsClean();
      foreach (inFlowUsageField child in inFlowUsageFieldList)
        child.MarkAsClean();
      // While the flag is set, the unknown-property notification raised while marking clean is not
      // passed on to the base class.
      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false;
    }

    /// <summary>
    /// Read only by OnUnknownPropertyChanged and set only for the duration of MarkAsClean.
    /// </summary>
    private bool suppressUnknowPropertyChanged;

		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();;
		}

    /// <summary>
    /// Hook for subclasses to supply their own parser for turning SqlException into the exception
    /// that is thrown.
    /// </summary>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// Runs on the server with the open connection, before the insert or update command is sent.
    /// </summary>
    protected virtual void DoBeforeSaveServer(SqlConnection cn)
    {
    }
    protected virtual void DoAfterSaveServer(SqlConnection cn)
    {
    }

		#endregion
		
    #region Client-Side Code
    #endregion

		#region Server-Side Code
    /// <summary>
    /// Data PortalCreate method.
    /// </summary>
    [RunLocal()]
    protected override void DataPortal_Create()
    {
      // RunLocal makes creation run on the client without a database call, so defaults come only
      // from code.
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }
    public virtual void DoSetDefaultValues()
    {
              
    }

    /// <summary>
    /// Data Portal Fetch method.
    /// </summary>
    protected virtual void DataPortal_Fetch(Criteria criteria)
    {
      try
      {
				DataPortal_FetchBody(criteria);
      }
      catch (Exception dbex)
      {
        // ServerReturnedException passes through unchanged, SqlException is replaced by the
        // parser's result, and anything else is wrapped with its message kept.
        if (dbex is ServerReturnedException) throw;
        else if (dbex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(dbex as SqlException, this);
        else throw new ServerReturnedException(dbex.Message, dbex);
      }
      ValidationRules.CheckRules();
    }

    protected virtual void DataPortal_FetchBody(Criteria criteria)
    {
      using (ConnectionManager cnm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cnm.Connection;
        DataPortal_FetchBody(criteria, cn);
      }
    }
    /// <summary>
    /// Reads columns by name; GetBytes copies up to 8 bytes into the existing timestamp array.
    /// </summary>
    protected virtual void ReadOwnData(NullableDataReader dr)
    {
      _inFlowUsageId = dr.GetInt32("inFlowUsageId");
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _TotalAccessed = dr.GetInt32("TotalAccessed");
    }

    protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
    {
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "SYS_inFlowUsage_Retrieve";
        cm.Parameters.AddWithValue("@inFlowUsageId", criteria.Id);
        
        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
        {
          // The procedure must return the object's row first, then the actions, then the fields,
          // because the reader is consumed in that order.
          dr.Read();
          ReadOwnData(dr);
          
          		  dr.NextResult();
		  _inFlowUsageActionList.Fetch(dr);
                  // The parent link is set again after fetching, so the link also covers the
                  // fetched children.
                  _inFlowUsageActionList.ParentinFlowUsage = (inFlowUsage)this;
		  dr.NextResult();
		  _inFlowUsageFieldList.Fetch(dr);
                  _inFlowUsageFieldList.ParentinFlowUsage = (inFlowUsage)this;
        }
      }
    }
    
    /// <summary>
    /// Data Portal Insert method.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      // TransactionScope puts the insert and every child update into one transaction, so a failure
      // in any child rolls back the parent row.
      try
      {
        DataPortal_InsertBody();
      }
      catch (Exception dbex)
      {
        if (dbex is ServerReturnedException) throw;
        else if (dbex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(dbex as SqlException, this);
        else throw new ServerReturnedException(dbex.Message, dbex);
      }
    }

    protected virtual void DataPortal_InsertBody()
    {
      using (ConnectionManager cnm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cnm.Connection;
        DataPortal_InsertBody(cn);
      }
    }
    
    protected virtual void DataPortal_InsertBody(SqlConnection cn)
    {
      DoBeforeSaveServer(cn);
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "SYS_inFlowUsage_Create";
        cm.Parameters.AddWithValue("@TotalAccessed", _TotalAccessed);
        // The procedure name, parameter name and value are passed to
        // UsageTracker.Instance.QueueUpField; the update queues its parameters the same way.
        UsageTracker.Instance.QueueUpField("SYS_inFlowUsage_Create", "@TotalAccessed", TotalAccessed);
        SqlParameter param;
        
        // The database returns the new key and timestamp through output parameters rather than a
        // result set.
        param = new SqlParameter("@newId", System.Data.SqlDbType.Int);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
        cm.ExecuteNonQuery();
        // The id is read before the children are saved, so the child lists receive a parent that
        // carries the new key.
        _inFlowUsageId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
      }
      _inFlowUsageActionList.Update(this, cn);
      _inFlowUsageFieldList.Update(this, cn);
      DoAfterSaveServer(cn);

    }    
    /// <summary>
    /// Data Portal Update method.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      try
      {
        DataPortal_UpdateBody();
      }
      catch (Exception dbex)
      {
        // Unlike fetch, insert and delete, this also passes DataPortalException through unchanged,
        // so a failure from a child save is not wrapped a second time.
        if (dbex is ServerReturnedException || dbex is DataPortalException) throw;
        else if (dbex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(dbex as SqlException, this);
        throw new ServerReturnedException(dbex.Message, dbex);
      }
    }
    protected virtual void DataPortal_UpdateBody()
    {
      using (ConnectionManager cnm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cnm.Connection;
        DataPortal_UpdateBody(cn);
      }
    }

    protected virtual void DataPortal_UpdateBody(SqlConnection cn)
    {
      DoBeforeSaveServer(cn);
      // The update procedure runs only when the object's own fields changed, but the child lists
      // are saved every time.
      if (base.IsDirty) 
      {
        using (SqlCommand cm = cn.CreateCommand())
        {
          cm.CommandType = System.Data.CommandType.StoredProcedure;
          cm.CommandText = "SYS_inFlowUsage_Update";
          cm.Parameters.AddWithValue("@inFlowUsageId", _inFlowUsageId);
          UsageTracker.Instance.QueueUpField("SYS_inFlowUsage_Update", "@inFlowUsageId", inFlowUsageId);
          // The timestamp held from the last fetch or save is sent with the update.
          cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
          UsageTracker.Instance.QueueUpField("SYS_inFlowUsage_Update", "@Timestamp", Timestamp);
          
          cm.Parameters.AddWithValue("@TotalAccessed", _TotalAccessed);
          UsageTracker.Instance.QueueUpField("SYS_inFlowUsage_Update", "@TotalAccessed", TotalAccessed);
          
          SqlParameter param;
          param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
          param.Direction = System.Data.ParameterDirection.Output;
          cm.Parameters.Add(param);
            
          cm.ExecuteNonQuery();
          // The timestamp is replaced with the value the database returns, so a later update sends
          // the value the row now holds.
          _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
        }
      }
      _inFlowUsageActionList.Update(this, cn);
      _inFlowUsageFieldList.Update(this, cn);
      DoAfterSaveServer(cn);
    }

    /// <summary>
    /// Data Portal Self Delete method, called by parent collection objects
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      // Self-deletion reuses the criteria-based delete with the current id.
      DataPortal_Delete(new Criteria(_inFlowUsageId));
    }
    
    /// <summary>
    /// Data Portal Delete method.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(Criteria criteria)
    {
      try
      {
				DataPortal_DeleteBody(criteria);
      }
      catch (Exception dbex)
      {
        if (dbex is ServerReturnedException) throw;
        else if (dbex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(dbex as SqlException, this);
        else throw new ServerReturnedException(dbex.Message, dbex);
      }
    }

    /// <summary>
    /// Deletes only the object's own row through SYS_inFlowUsage_Delete; the child lists are not
    /// passed to this delete.
    /// </summary>
    protected virtual void DataPortal_DeleteBody(Criteria criteria)
    {
      using (ConnectionManager cnm = ConnectionManager.GetManager())
      {
        SqlConnection cn = cnm.Connection;
        DataPortal_DeleteBody(criteria, cn);
      }
    }    
    protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
    {
      using (SqlCommand cm = cn.CreateCommand())
      {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "SYS_inFlowUsage_Delete";
        cm.Parameters.AddWithValue("@inFlowUsageId", criteria.Id);
        cm.ExecuteNonQuery();
      }
    }

		#endregion
    #region Criteria

    /// <summary>
    /// Criteria.
    /// </summary>
    [Serializable]
    protected class Criteria : CriteriaBase
    {
      //declare properties
      protected int _id;
      public int Id
      {
        get { return _id; }
      }
      /// <summary>
      /// The type passed to the base tells the data portal which business class to create for this
      /// criteria; only an id is carried.
      /// </summary>
      public Criteria(int id) : base(typeof(inFlowUsage))
      {
        //init properties
        _id = id;
      }
    }

    #endregion
  }
}

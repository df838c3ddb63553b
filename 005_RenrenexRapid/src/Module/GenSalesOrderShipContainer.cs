/*
 * Child business object for one container on a sales order ship line: it holds a ship line id and
 * a container number, loads itself from a data reader, and writes itself through stored procedures
 * on a connection and parent ship line passed in by its caller. A new instance gets a temporary
 * negative id from a static counter shared by all instances. Fetch replaces that id with the
 * stored one, and Insert replaces it with the id returned by the create procedure. Timestamp and
 * Version are refreshed from output parameters after every write, and validation rules are
 * rechecked after construction, fetching and cloning.
 */
using System;
using System.Linq;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Security.Principal;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Renrenex.Rapid.Base;
using System.Security;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// This is a generated base class of <see cref="GenSalesOrderShipContainer"/> business object.
  /// </summary>
  [Serializable]
  public class GenSalesOrderShipContainer : RenrenexBusinessBase<SalesOrderShipContainer>, IRenrenexBusinessBase, IObjectWithTimestamp
  {
    #region Event Handler

    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SalesOrderShipContainer));
    #endregion
    #region Business Properties and Methods

    /// <summary>
    /// Marks the id as key and identity for data binding; it has no setter and only changes through
    /// SetNewId, Fetch or Insert.
    /// </summary>
    [DataObjectField(true, true)]
    public virtual int SalesOrderShipContainerId
    {
      get { return _SalesOrderShipContainerId; }
    }

    protected int _SalesOrderShipContainerId;


    protected byte[] _Timestamp = new byte[8];
    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    protected int _Version;
    public virtual int Version
    {
      get { return _Version; }
    }


    protected int _SalesOrderShipLineId;
    public virtual int SalesOrderShipLineId
    {
      get { return _SalesOrderShipLineId; }
      set
      {
        

        // PropertyHasChanged runs only when the value differs, so assigning the same id again
        // neither marks the object dirty nor raises a change notification.
        if (_SalesOrderShipLineId != value)
        {
          _SalesOrderShipLineId = value;
          PropertyHasChanged("SalesOrderShipLineId");
        }
      }        
    }
    protected string _ContainerNumber = string.Empty;
    public virtual string ContainerNumber
    {
      get
      { 
        return _ContainerNumber;
      }
      set
      {
        

        // Null becomes empty, so the field never holds null, matching its initial value and the
        // value sent as @ContainerNumber.
        if (value == null) value = string.Empty;
        if (_ContainerNumber != value)
        {
          _ContainerNumber = value;
          PropertyHasChanged("ContainerNumber");
        }
      }        
    }
    #region Validation Methods

    #region Get Broken Rules
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      List<BrokenRule> brokenRules = new List<BrokenRule>(); 
      

      foreach (BrokenRule rule in this.BrokenRulesCollection) 
      {         
        brokenRules.Add(rule);
      }

      
      return brokenRules;
    }
    #endregion
    
    #region IsValid Methods

    #endregion

    #region IsDirty Methods
    #endregion

    #region GetInvalidMessages Methods

    #endregion

    #region Add Business Rules
    protected override void AddBusinessRules()
    {
      // A ContainerNumber longer than 100 characters breaks this rule. Custom rules are added
      // afterwards, so they are registered after this one.
      ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ContainerNumber", 100));
      
      DoAddCustomBusinessRules();
    }

    /// <summary>
    /// Use this method to add your custom defined rules.    
    /// </summary>
    protected virtual void DoAddCustomBusinessRules()
    {
    }
    #endregion

    #endregion

    #endregion

    #region Use Root Saving

    /// <summary>
    /// The message says only the root object implements this; the return is reached only if the
    /// thrower call returns.
    /// </summary>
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

    #region Saving

    /// <summary>
    /// The framework identifies the object by this value. Because SetNewId hands out distinct
    /// negative ids, unsaved containers still have different ids.
    /// </summary>
    protected override object GetIdValue()
    {
      return _SalesOrderShipContainerId;  
    }
   
    #endregion

    #region Factory Methods

    public static void DeleteSalesOrderShipContainer(int id)
    {
      // The permission check runs before the data portal is called, so an unauthorized caller gets
      // a SecurityException and no delete request is made.
      if (!SalesOrderShipContainer.SecurityInstance.CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove SalesOrderShipContainer");
      DataPortal.Delete(new Criteria(id));
    }  
    #endregion

    #region CriteriaBase
    [Serializable]
    protected class Criteria : CriteriaBase
    {
      protected int _id;
      public int Id { get { return _id; } } 
      /// <summary>
      /// Remains -1 when the id-only constructor is used; only the two-argument constructor sets
      /// it.
      /// </summary>
      protected int _version = -1;
      public Criteria(int id) 
      : base(typeof(SalesOrderShipContainer))
      {
        _id = id;
      }
      
      public int Version { get { return _version; } }
      
      public Criteria(int id, int version)
      : base(typeof(SalesOrderShipContainer))
      {
        _id = id;
        _version = version;
      }
      
    }
    #endregion

    #region Pseudo Events

    /// <summary>
    /// The parent is not passed on; the hook takes no arguments.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenSalesOrderShipLine parent)
    {
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave(GenSalesOrderShipLine parent)
    {
      DoAfterSave();
    }


    internal virtual void DoBeforeSave()
    {
    }

    internal virtual void DoAfterSave()
    {
    }

    #region Generic Copy To Another SalesOrderShipContainer

    public virtual void CloneFrom(SalesOrderShipContainer source)
    {
      CloneFrom(source, true);
    }

    /// <summary>
    /// Only the ship line id, container number and version are copied, so the target keeps its own
    /// id and timestamp. MarkDirty makes the copy count as changed, and the custom hook runs before
    /// CheckRules, so the rules see whatever that hook sets.
    /// </summary>
    protected virtual void CloneFrom(SalesOrderShipContainer source, bool doCustomCloneFrom)
    {
      _SalesOrderShipLineId = source._SalesOrderShipLineId;
      _ContainerNumber = source._ContainerNumber;
      _Version = source._Version;

      MarkDirty();

      if (doCustomCloneFrom)
      {
        DoCustomCloneFrom(source);  
      }
      
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(SalesOrderShipContainer source)
    {
    }
    #endregion

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="SalesOrderShipContainer"/> class.
    /// </summary>
    /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
    protected GenSalesOrderShipContainer()
    {
      // Prevent direct creation
      
      SetNewId();
      
      // show the framework that this is a child object
      MarkAsChild();
      
      // Order matters: static defaults come before the handler is attached and before CheckRules,
      // so rule results reflect the defaults.
      SetStaticDefaultValues();

      AddPropertyChangedHandler();

      ValidationRules.CheckRules();
    }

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

    /// <summary>
    /// Shared by every instance. The first new object gets -1, the next -2, and so on, counting
    /// down.
    /// </summary>
    private static int _lastId = -1; // start with something unlikely to be a database id if the object is saved
    private static object _lastLockObject = new object();

    private int SetNewId()
    {
      int newThreadId; 
      // Have to lock here as the objects can run in different threads and hence will not lock on the 
      // collection object. 
      using (TimedLock.Lock(_lastLockObject))
      {
        // Post-decrement hands out the current value. If it is -5, this object gets -5 and the
        // counter moves to -6. When the value handed out is int.MinValue, both the id and the
        // counter are set back to -1.
        int _idToSet = _lastId--;
        if (_idToSet == int.MinValue)
        {
          //we are out of negatives, go back to -1
          _idToSet = -1;
          _lastId = -1;
        }
        _SalesOrderShipContainerId = _idToSet;
        newThreadId = _SalesOrderShipContainerId;
      }
      return newThreadId;
    }

    /// <summary>
    /// This method is called on a newly deserialized object
    /// after deserialization is complete.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      // A deserialized object is not built through its constructor, so the property-changed
      // handler is attached again here.
      AddPropertyChangedHandler();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SalesOrderShipContainer"/> class.
    /// </summary>    
    /// <param name="dr">The SafeDataReader to use.</param>
    /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
    protected GenSalesOrderShipContainer(NullableDataReader dr)
    {
      // show the framework that this is a child object
      MarkAsChild();

      // This path skips SetNewId because Fetch overwrites the id with the stored value.
      SetStaticDefaultValues();

      Fetch(dr);

      AddPropertyChangedHandler();

      ValidationRules.CheckRules();
    }

    protected virtual void SetStaticDefaultValues()
    {
    }
    #endregion

    #region Reset Version

    public void ResetVersion()
    {
      _Version = 0;
    }

    #endregion

    #region To be used by Child SalesOrderShipContainerList only

    
    internal  void MarkAsDirty()
    {
      MarkDirty();
    }

    internal  void MarkAsClean()
    {
      // The flag makes OnUnknownPropertyChanged skip the base notification while MarkClean runs,
      // then the flag is cleared.
      suppressUnknowPropertyChanged = true;
      MarkClean();
      suppressUnknowPropertyChanged = false;
    }
    private bool suppressUnknowPropertyChanged = false;

    protected override void OnUnknownPropertyChanged()
    {
      if (!suppressUnknowPropertyChanged)
      {
        base.OnUnknownPropertyChanged();
      }  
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
    /// This method initializes a new <see cref="SalesOrderShipContainer"/> object.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
      DoSetDefaultValues();
      
      ValidationRules.CheckRules();
    }
    
    /// <summary>
    /// Use this method to set values to any properties you want when a new <see cref="SalesOrderShipContainer"/> object created.
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
    }

    protected virtual void Fetch(NullableDataReader dr)
    {
      _SalesOrderShipContainerId = dr.GetInt32("SalesOrderShipContainerId");
      // Copies up to 8 bytes into the existing buffer, starting at offset 0.
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _Version = dr.GetInt32("Version");
      _SalesOrderShipLineId = dr.GetInt32("SalesOrderShipLineId");
      _ContainerNumber = dr.GetString("ContainerNumber");
      // After MarkOld the object is no longer new, so a later save goes through Update instead of
      // Insert.
      MarkOld();
      
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Inserts a new <see cref="GenSalesOrderShipContainer"/> object in the database.
    /// </summary>
    
    internal virtual void Insert(GenSalesOrderShipLine parent, SqlConnection cn)
    {
      // A new object that was never changed is not written and stays new, because MarkOld is never
      // reached.
      if (!IsDirty)
        return;
      using (var cmd = cn.CreateCommand())
      {
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "SO_SalesOrderShipContainer_Create";
        
        // The parent's version is sent and kept as this object's version once the insert succeeds.
        cmd.Parameters.AddWithValue("@Version", parent.Version);
        UsageTracker.Instance.QueueUpField("SO_SalesOrderShipContainer_Create", "@Version", parent.Version);
        cmd.Parameters.AddWithValue("@SalesOrderShipLineId", parent.SalesOrderShipLineId);
        cmd.Parameters.AddWithValue("@ContainerNumber", _ContainerNumber);
        UsageTracker.Instance.QueueUpField("SO_SalesOrderShipContainer_Create", "@ContainerNumber", ContainerNumber);
        SqlParameter paramId = new SqlParameter("@newId", SqlDbType.Int);
        paramId.Direction = ParameterDirection.Output;
        cmd.Parameters.Add(paramId);        
        SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        paramTimestamp.Direction = ParameterDirection.Output;
        cmd.Parameters.Add(paramTimestamp);        

        cmd.ExecuteNonQuery();

        // Output values are read only after ExecuteNonQuery returns. If the procedure throws, the
        // temporary id and old timestamp stay in place and MarkOld is not reached.
        _SalesOrderShipContainerId = (int)cmd.Parameters["@newId"].Value;
        _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
        _Version = parent.Version;  

      }
      MarkOld();
    }

    /// <summary>
    /// Updates in the database all changes made to the <see cref="GenSalesOrderShipContainer"/> object.
    /// </summary>    
    
    internal virtual void Update(GenSalesOrderShipLine parent, SqlConnection cn)
    {
      // Unlike Insert, there is no IsDirty check here, so each call runs the update procedure.
      using (var cmd = cn.CreateCommand())
      {
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "SO_SalesOrderShipContainer_Update";
        cmd.Parameters.AddWithValue("@SalesOrderShipContainerId", _SalesOrderShipContainerId);
        UsageTracker.Instance.QueueUpField("SO_SalesOrderShipContainer_Update", "@SalesOrderShipContainerId", SalesOrderShipContainerId);
        cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
        UsageTracker.Instance.QueueUpField("SO_SalesOrderShipContainer_Update", "@Timestamp", Timestamp);
        cmd.Parameters.AddWithValue("@SalesOrderShipLineId", parent.SalesOrderShipLineId);
        cmd.Parameters.AddWithValue("@ContainerNumber", _ContainerNumber);
        UsageTracker.Instance.QueueUpField("SO_SalesOrderShipContainer_Update", "@ContainerNumber", ContainerNumber);
        SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
        paramTimestamp.Direction = ParameterDirection.Output;
        cmd.Parameters.Add(paramTimestamp);        
        SqlParameter paramVersion = new SqlParameter("@newVersion", SqlDbType.Int);
        paramVersion.Direction = ParameterDirection.Output;
        cmd.Parameters.Add(paramVersion);        
        cmd.ExecuteNonQuery();
        
        _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
        // Unlike Insert, the new version comes from the procedure and not from the parent.
        _Version = (int)cmd.Parameters["@newVersion"].Value;

      }
      
      MarkOld();
    }

    /// <summary>
    /// Self deletes the <see cref="GenSalesOrderShipContainer"/> object from database.
    /// </summary>
    
    internal virtual void DeleteSelf(GenSalesOrderShipLine parent, SqlConnection cn)
    {
      // if we're not dirty then don't update the database
      if (!IsDirty)
        return;
      // An object that is still new has no stored row, so there is nothing to delete. A clean
      // object is skipped as well.
      if (IsNew)
        return;
      using (SqlCommand cmd = cn.CreateCommand())
      {
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "SO_SalesOrderShipContainer_Delete";
        cmd.Parameters.AddWithValue("@SalesOrderShipContainerId", _SalesOrderShipContainerId);
        cmd.ExecuteNonQuery();

      }
      
      // After the delete the object counts as new again, so saving it once more would go through
      // Insert.
      MarkNew();
    }
    #endregion
  }
}

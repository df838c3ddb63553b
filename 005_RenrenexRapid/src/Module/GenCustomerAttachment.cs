/*
 * GenCustomerAttachment is the editable child object for one customer-to-file attachment row,
 * built on the CSLA business base. It holds the ids and an 8-byte SQL timestamp. Its constructors
 * give it a negative placeholder id, or load a row through Fetch. The parent list later calls
 * Insert, Update or DeleteSelf inside the parent's connection, and those methods write back the
 * new id and timestamp. Subclasses customize behavior through the empty virtual hooks for
 * defaults, rules, cloning, save steps and a property-changed handler.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class GenCustomerAttachment : RenrenexBusinessBase<Renrenex.Rapid.Module.CustomerAttachment>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IAttachmentListObject, Renrenex.Rapid.Base.IObjectWithTimestamp {
    /// <summary>
    /// Sized for the 8 bytes that Fetch copies in. Insert and Update replace the array with the one
    /// returned by the procedure.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    protected Int32 _CustomerAttachmentId = 0;
    protected Int32 _CustomerId = 0;
    protected Int32 _FileAttachmentId = 0;
    bool suppressUnknowPropertyChanged = false;

    

    /// <summary>
    /// Id and ParentId expose the attachment and customer ids under the names of the
    /// attachment-list interface.
    /// </summary>
    public Int32 Id {
      get { return _CustomerAttachmentId; }
    }

    public Int32 ParentId {
      get { return _CustomerId; }
    }



    [System.ComponentModel.DataObjectField(true, true)]
    public virtual Int32 CustomerAttachmentId {
      get { return _CustomerAttachmentId; }
    }

    public virtual Byte[] Timestamp {
      get { return _Timestamp; }
    }

    public virtual Int32 CustomerId {
      get { return _CustomerId; }
      set {
        // Assignments of the current value do nothing, so the object is marked dirty only by real
        // changes.
        if (_CustomerId != value) {
          _CustomerId = value;
          PropertyHasChanged("CustomerId");
        }
      }
    }

    public virtual Int32 FileAttachmentId {
      get { return _FileAttachmentId; }
      set {
        if (_FileAttachmentId != value) {
          _FileAttachmentId = value;
          PropertyHasChanged("FileAttachmentId");
        }
      }
    }


    #region Broken Rules

    

    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules() {
      List<Csla.Validation.BrokenRule> l = new List<Csla.Validation.BrokenRule>();
      foreach (Csla.Validation.BrokenRule br in BrokenRulesCollection) {
        l.Add(br);
      }
      return l;
    }

    


    protected override void AddBusinessRules()
    {
      DoAddCustomBusinessRules();
    }
    protected virtual void DoAddCustomBusinessRules() { }

    /// <summary>
    /// Child objects report an application flow error here. The return value is reached only if
    /// that call returns.
    /// </summary>
    public bool NoNeedForSaving()
    {
      Renrenex.Rapid.Base.ApplicationFlowException.ThrowNewApplicationFlowException(
        "This is only implemented in root object.");
      return true;
    }

    #endregion

    #region Authorization Rules
    
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Every permission check allows the action; subclasses can override these to restrict it.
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

    

    protected override object GetIdValue()
    {
      return _CustomerAttachmentId; 
    }

    

    #region Factory Methods

    /// <summary>
    /// Checks permission on the shared SecurityInstance before sending a Criteria holding the id
    /// through the data portal. A refusal throws SecurityException.
    /// </summary>
    public static void DeleteCustomerAttachment(int id)
    {
      if (!CustomerAttachment.SecurityInstance.CanDeleteObject())
        throw new System.Security.SecurityException("User not authorized to remove CustomerAttachment");
      Csla.DataPortal.Delete(new Criteria(id));
    }

    /// <summary>
    /// The parent argument is not used here; it is passed along so overrides can see the customer
    /// being saved.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenCustomer parent) {
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave(GenCustomer parent) {
      DoAfterSave();
    }

    internal virtual void DoBeforeSave() { }
    internal virtual void DoAfterSave() { }

    public virtual void CloneFrom(CustomerAttachment source) {
      CloneFrom(source, true);
    }

    /// <summary>
    /// Only CustomerId and FileAttachmentId are copied. The target keeps its own id and timestamp,
    /// so it is saved as its own row. Rules are checked last, after the custom hook has run.
    /// </summary>
    protected virtual void CloneFrom(CustomerAttachment source, bool doCustomCloneFrom) {
      _CustomerId = source._CustomerId;
      _FileAttachmentId = source._FileAttachmentId;
      MarkDirty();
      if (doCustomCloneFrom) {
        DoCustomCloneFrom(source);
      }
      ValidationRules.CheckRules();
    }

    internal virtual void DoCustomCloneFrom(CustomerAttachment source) { }

    protected virtual void AddPropertyChangedHandler() {
      System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null) {
        PropertyChanged += handler;
      }
    }

    /// <summary>
    /// Returning null means no handler is attached.
    /// </summary>
    protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
      return null;
    }

    /// <summary>
    /// Each new object takes a fresh negative id from SetNewId, so unsaved attachments never share
    /// an id until Insert gives them real ones.
    /// </summary>
    protected GenCustomerAttachment() {
      /* Use factory methods and do not use direct creation. */
      // show the framework that this is a child object
      SetNewId();
      MarkAsChild();
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Populates a new object from values in the database.
    /// </summary>
    /// <param name="dr">SafeDataReader initialized with the desired data.</param>
    protected GenCustomerAttachment(NullableDataReader dr) {
      /* Use factory methods and do not use direct creation. */
      // show the framework that this is a child object
      MarkAsChild();
      // Defaults are applied before Fetch so that values read from the row override them.
      SetStaticDefaultValues();
      Fetch(dr);
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }
    protected virtual void SetStaticDefaultValues() { }
    #endregion

    #region INotifyBusy Members

    /// <summary>
    /// MarkAsDirty and MarkAsClean give the parent list and owner internal access to the protected
    /// CSLA state methods.
    /// </summary>
    internal void MarkAsDirty() {
      this.MarkDirty();
    }

    internal void MarkAsClean() {
      // The flag drops the OnUnknownPropertyChanged notification while MarkClean runs, and is
      // cleared again afterwards.
      suppressUnknowPropertyChanged = true;
      this.MarkClean();
      suppressUnknowPropertyChanged = false;
    }

    protected override void OnUnknownPropertyChanged() {
      if (!suppressUnknowPropertyChanged) {
        base.OnUnknownPropertyChanged();
      }
    }

    #endregion

    #region Data Access

    protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser() {
      return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
    }
    
    protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn) { }
    protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn) { }

    /// <summary>
    /// Runs on the client without a database call; it applies the default hooks and checks rules.
    /// </summary>
    [RunLocal()]
    protected override void DataPortal_Create()
    {
			DoSetDefaultValues();
			ValidationRules.CheckRules();
    }
		
		public virtual void DoSetDefaultValues() {}

    /// <summary>
    /// Column names must match the result set of the reader. MarkOld flags the object as existing
    /// in the database, so a later save goes to Update rather than Insert.
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr) {
      _CustomerAttachmentId = dr.GetInt32("CustomerAttachmentId");
      dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
      _CustomerId = dr.GetInt32("CustomerId");
      _FileAttachmentId= dr.GetInt32("FileAttachmentId");
      MarkOld();
      ValidationRules.CheckRules();
    }


    /// <summary>
    /// The customer id comes from the parent being saved, not from _CustomerId, so the row links to
    /// that parent. Clean objects are skipped.
    /// </summary>
    internal virtual void Insert(GenCustomer parent, System.Data.SqlClient.SqlConnection cn) {
      if (!IsDirty) return;
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand()) {

        cm.CommandType = System.Data.CommandType.StoredProcedure;

        cm.CommandText = "BASE_CustomerAttachment_Create";
				
        cm.Parameters.AddWithValue("@CustomerId", parent.CustomerId);
        cm.Parameters.AddWithValue("@FileAttachmentId", FileAttachmentId);
        Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAttachment_Create", "@FileAttachmentId", this.FileAttachmentId);

        // add output parameters
        System.Data.SqlClient.SqlParameter param;
        param = new System.Data.SqlClient.SqlParameter("@newId", System.Data.SqlDbType.Int);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
				param = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
				cm.ExecuteNonQuery();

        // The placeholder negative id and the initial timestamp are replaced by the values the
        // procedure returns.
        _CustomerAttachmentId = (int)cm.Parameters["@newId"].Value;
        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
      }
      MarkOld();
    }

    internal virtual void Update(GenCustomer parent, System.Data.SqlClient.SqlConnection cn) {
      if (!IsDirty) return;
      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand()) {

        cm.CommandType = System.Data.CommandType.StoredProcedure;

        cm.CommandText = "BASE_CustomerAttachment_Update";
				
        cm.Parameters.AddWithValue("@CustomerAttachmentId", CustomerAttachmentId);
        Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField(
          "BASE_CustomerAttachment_Update", "@CustomerAttachmentId", 
          CustomerAttachmentId);
        cm.Parameters.AddWithValue("@Timestamp", Timestamp);
        Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField(
          "BASE_CustomerAttachment_Update", "@Timestamp", 
          Timestamp);
				
				cm.Parameters.AddWithValue("@CustomerId", parent.CustomerId);
        cm.Parameters.AddWithValue("@FileAttachmentId", FileAttachmentId);
        Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField(
          "BASE_CustomerAttachment_Update", "@FileAttachmentId", 
          this.FileAttachmentId);

        // add output parameters
				System.Data.SqlClient.SqlParameter param;
        param = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
        param.Direction = System.Data.ParameterDirection.Output;
        cm.Parameters.Add(param);
        
				cm.ExecuteNonQuery();

        _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
      }
      MarkOld();
    }

    /// <summary>
    /// Nothing is sent for clean objects or for new ones that were never inserted. After the delete
    /// the object is marked new again.
    /// </summary>
    internal virtual void DeleteSelf(GenCustomer parent, System.Data.SqlClient.SqlConnection cn) {
      if (!IsDirty) return;
      // if we're not dirty then don't update the database
      if (this.IsNew) return;

      using (System.Data.SqlClient.SqlCommand cm = cn.CreateCommand()) {
        cm.CommandType = System.Data.CommandType.StoredProcedure;
        cm.CommandText = "BASE_CustomerAttachment_Delete";
        cm.Parameters.AddWithValue("@CustomerAttachmentId", _CustomerAttachmentId);
        cm.ExecuteNonQuery();
      }
      // flag all object as new
      this.MarkNew();
    }



    [NonSerialized]
    protected static new readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CustomerAttachment));
    #region Ids and Timestamp (for Attachments)

    private static int _lastId = -1;
    private static object _lastLockObject = new object();

    /// <summary>
    /// Hands out -1, -2, -3 and so on across all instances under a lock. When the value handed out
    /// reaches Int32.MinValue, that call gets -1 and the counter restarts at -1, so ids stay
    /// negative.
    /// </summary>
    private int SetNewId() {
      int result;
      using (TimedLock.Lock(_lastLockObject)) {
        result = _lastId--;
        if (result == Int32.MinValue) {
          result = -1;
          _lastId = -1;
        }
        _CustomerAttachmentId = result;
        result = _CustomerAttachmentId;
      }
      return result;
    }
    #endregion

    /// <summary>
    /// Carries only the attachment id and names CustomerAttachment as the target type for the data
    /// portal.
    /// </summary>
    [Serializable()]
    protected class Criteria : CriteriaBase {
      protected int _id = 0;

      public int Id {
        get { return _id; }
      }

      public Criteria(int id)
        : base(typeof(CustomerAttachment)) {
        _id = id;
      }

    }

    

		

		/// <summary>
		/// Re-attaches the subclass handler so that a deserialized copy raises the same
		/// PropertyChanged handling as the original.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		#endregion
	}
}

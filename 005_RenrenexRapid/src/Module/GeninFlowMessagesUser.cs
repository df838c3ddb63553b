/*
 * Holds one per-user record of the last shown message (ids, date and an 8-byte timestamp) as a
 * child business object. Each property setter records a change only when the new value differs.
 * Both constructors assign a fresh negative id from a shared static counter, mark the object as a
 * child, apply static defaults and run validation. The reader constructor also loads the fields
 * through Fetch, which marks the object as already stored. CloneFrom copies another instance's
 * fields and marks the copy dirty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module {

/// <summary>
/// GeninFlowMessagesUser (Editable child object).<br/>
/// This is a generated <see cref="GeninFlowMessagesUser"/> business object.
/// </summary>
/// <remarks>
/// This class is an item of <see cref="inFlowMessagesUserList"/> collection.
/// </remarks>
[Serializable]
public class GeninFlowMessagesUser : RenrenexBusinessBase<inFlowMessagesUser>, IRenrenexBusinessBase
{
protected int _inFlowMessagesUser;
  public virtual int inFlowMessagesUser
  {
    get { return this._inFlowMessagesUser; }
    set
    {
      // Skipping equal values keeps a repeated assignment from marking the object dirty.
      if (this._inFlowMessagesUser != value)
      {
        this._inFlowMessagesUser = value;
        this.PropertyHasChanged("inFlowMessagesUser");
      }
    }
  }
protected int _LastShowninFlowMessageId;
  public virtual int LastShowninFlowMessageId
  {
    get { return this._LastShowninFlowMessageId; }
    set
    {
      if (this._LastShowninFlowMessageId != value)
      {
        this._LastShowninFlowMessageId = value;
        this.PropertyHasChanged("LastShowninFlowMessageId");
      }
    }
  }
protected int _LastShownUserId;
  public virtual int LastShownUserId
  {
    get { return this._LastShownUserId; }
    set
    {
      if (this._LastShownUserId != value)
      {
        this._LastShownUserId = value;
        this.PropertyHasChanged("LastShownUserId");
      }
    }
  }
protected Csla.SmartDate _LastShownDttm;
  public virtual Csla.SmartDate LastShownDttm
  {
    get { return this._LastShownDttm; }
    set
    {
      if (this._LastShownDttm != value)
      {
        this._LastShownDttm = value;
        this.PropertyHasChanged("LastShownDttm");
      }
    }
  }
/// <summary>
/// Preallocated to 8 bytes because Fetch copies the column into this existing buffer.
/// </summary>
protected byte[] _Timestamp = new byte[8];
  public virtual byte[] Timestamp
  {
    get { return this._Timestamp; }
    set
    {
      // This compares array references, so a different array holding the same bytes still counts
      // as a change.
      if (this._Timestamp != value)
      {
        this._Timestamp = value;
        this.PropertyHasChanged("Timestamp");
      }
    }
  }
/// <summary>
/// Per-instance id set by SetNewId and returned by GetIdValue.
/// </summary>
int _myId;

/// <summary>
/// Implement all broken rules on the fullBrokenRules collection
/// </summary>
public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
{
 // A new list is returned, so callers can change it without touching BrokenRulesCollection.
 List<Csla.Validation.BrokenRule> fullBrokenRules = new List<Csla.Validation.BrokenRule>();
	foreach(Csla.Validation.BrokenRule br in this.BrokenRulesCollection)
	 fullBrokenRules.Add(br);
	
 return fullBrokenRules;
}

	protected override void AddBusinessRules()
	{
		DoAddCustomBusinessRules();
	}
	
 protected virtual void DoAddCustomBusinessRules()
 {
  // Called from AddBusinessRules
	}
	
		public Boolean NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		
 protected override void AddAuthorizationRules()
 {
 }
 
 public virtual Boolean CanAddObject()
 {
  return true;
 }
 
 
 public virtual Boolean CanGetObject()
 {
  return true;
 }
 
 public virtual Boolean CanDeleteObject()
 {
  Boolean result = true;
  
  return result;
 }
 
 public virtual Boolean CanEditObject()
 {
  Boolean result = true;
  
  return result;
 }
 
 /// <summary>
 /// Returns the generated per-instance id rather than a data column, so even unsaved objects get
 /// distinct identities.
 /// </summary>
 protected override object GetIdValue()
 {
  return _myId;
 }

 public void CloneFrom(inFlowMessagesUser source)
 {
  this._inFlowMessagesUser = source._inFlowMessagesUser;
  this._LastShowninFlowMessageId = source._LastShowninFlowMessageId;
  this._LastShownUserId = source._LastShownUserId;
  this._LastShownDttm = source._LastShownDttm;
  // The array reference is shared with the source, not copied.
  this._Timestamp = source._Timestamp;
  // Marks the copy dirty so it counts as needing to be saved.
  MarkDirty();
 }
 
		/// <summary>
		/// Shared by all instances; starts at -1 and counts down, so generated ids are negative.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		
		private int SetNewId()
		{
			int value;
			
			// The lock keeps concurrent constructors from reading the same counter value.
			using(TimedLock.Lock(_lastLockObject))
			{
				// Post-decrement: the first call yields -1 and leaves -2. When the value reaches
				// Int32.MinValue, the call yields -1 instead and resets the counter to -1.
				value = _lastId--;
				if(value == Int32.MinValue)
				{
					value = -1;
					_lastId = -1;
				}
				_myId = value;
				return _myId;
			}
		}

  
 #region Business Rules
 // Code in the partial class
 #endregion
 
 #region Constructor
 
		protected GeninFlowMessagesUser() {
			// Do not normally under normal circumstances, use Factory Method.
			SetNewId();
			this.MarkAsChild();
			SetStaticDefaultValues();
			this.ValidationRules.CheckRules();
		}
		
		protected GeninFlowMessagesUser(NullableDataReader dr)
		{
			// Do not normally under normal circumstances, use Factory Method.
			SetNewId();
			this.MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			this.ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// This method can be used to set the value of properties during object Creation, this will also
  /// be a part of our mockup data.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}
		
  protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
  {
   return SqlErrorParser.PublicInstance;
  }
		#endregion
		
		#region Static
		/// <remarks>
		/// Static key for log4net to specify which class the log entry belongs to.
		/// </remarks>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(inFlowMessagesUser));
		#endregion
		
		#region DataPortal_Create
		/// <summary>
		/// Csla runs this create locally instead of sending it through the data portal.
		/// </summary>
		[Csla.RunLocal]
		protected override void DataPortal_Create()
		{
   DoSetDefaultValues();
   this.ValidationRules.CheckRules();
		}
		
		public virtual void DoSetDefaultValues()
		{
		}
		#endregion
		
		#region DataPortal_Fetch
		protected virtual void Fetch(NullableDataReader dr)
		{
			this._inFlowMessagesUser = dr.GetInt32("inFlowMessagesUser");
			this._LastShowninFlowMessageId = dr.GetInt32("LastShowninFlowMessageId");
			this._LastShownUserId = dr.GetInt32("LastShownUserId");
			// Wraps the reader's DateTime in a SmartDate.
			this._LastShownDttm = new Csla.SmartDate(dr.GetDateTime("LastShownDttm"));
			// Copies 8 bytes from the column into the preallocated _Timestamp buffer.
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			// Marks the loaded object as existing, so saving it updates the record instead of
			// inserting a new one.
			MarkOld();
			this.ValidationRules.CheckRules();
		}
		#endregion
		
}

} // Renrenex.Rapid.Module

/*
 * Represents one service version record as a CSLA child business object. Its eight fields sit
 * behind properties that check read and write permission, throw SecurityException when denied, and
 * report only real changes. The reader constructor loads the fields through Fetch and marks the
 * object old. The parameterless constructor and DataPortal_Create leave defaults to overridable
 * hooks. Both paths end by checking validation rules, and each instance takes its identity from a
 * static negative counter rather than from ServiceId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
[Serializable()]
 public class GenServiceVersion : RenrenexBusinessBase<ServiceVersion> , IRenrenexBusinessBase {
#region Attributes

 /// <summary>
 /// One logger shared by all instances, named after the ServiceVersion type rather than this base
 /// class.
 /// </summary>
 [NonSerialized] protected static readonly log4net.ILog log =
 log4net.LogManager.GetLogger(typeof(ServiceVersion));

 /// <summary>
 /// Static counter shared by every instance in the process; SetNewId hands out its current value
 /// and then decrements it, so ids run -1, -2, -3 and so on, with _lastLockObject guarding the
 /// update.
 /// </summary>
 private static int _lastId = -1;
 private static object _lastLockObject = new object();
 protected int _ServiceId;
 protected int _Version;
 protected int _LastModUserId;
 protected SmartDate _LastModDttm;
 /// <summary>
 /// Starts as an 8-byte buffer; Fetch copies into this same array instead of allocating a new one.
 /// </summary>
 protected Byte[] _Timestamp = new Byte[8];
 protected String _Name = string.Empty;
 protected String _Description = string.Empty;
 protected bool _IsActive;
 private int _myId;
#endregion // Attributes

#region Properties

 public virtual int ServiceId {
  get {
       // Every property follows this pattern: the getter returns the field only if CanReadProperty
       // allows it and otherwise throws SecurityException.
       if (CanReadProperty("ServiceId")) {
        return _ServiceId;
       } else {
        // The message joins fixed text and the property name, giving e.g.
        // "Resources.PropertyGetNotAllowed (ServiceId)".
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ServiceId"));
       } }
set {
       if (CanWriteProperty("ServiceId")) {
        // Assigning the value already held does nothing, so PropertyHasChanged runs only on a real
        // change.
        if (_ServiceId != value) {
         _ServiceId = value;

         PropertyHasChanged("ServiceId");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ServiceId"));
       } }
 }
 public virtual int Version {
  get {
       if (CanReadProperty("Version")) {
        return _Version;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Version"));
       } }
set {
       if (CanWriteProperty("Version")) {
        if (_Version != value) {
         _Version = value;

         PropertyHasChanged("Version");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Version"));
       } }
 }
 public virtual int LastModUserId {
  get {
       if (CanReadProperty("LastModUserId")) {
        return _LastModUserId;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModUserId"));
       } }
set {
       if (CanWriteProperty("LastModUserId")) {
        if (_LastModUserId != value) {
         _LastModUserId = value;

         PropertyHasChanged("LastModUserId");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModUserId"));
       } }
 }
 public virtual SmartDate LastModDttm {
  get {
       if (CanReadProperty("LastModDttm")) {
        return _LastModDttm;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModDttm"));
       } }
set {
       if (CanWriteProperty("LastModDttm")) {
        if (_LastModDttm != value) {
         _LastModDttm = value;

         PropertyHasChanged("LastModDttm");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModDttm"));
       } }
 }
 public virtual byte[] Timestamp {
  get {
       if (CanReadProperty("Timestamp")) {
        return _Timestamp;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp"));
       } }
set {
       if (CanWriteProperty("Timestamp")) {
        // Arrays compare by reference here, so setting a new array holding the same eight bytes
        // still counts as a change.
        if (_Timestamp != value) {
         _Timestamp = value;

         PropertyHasChanged("Timestamp");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Timestamp"));
       } }
 }
 public virtual string Name {
  get {
       if (CanReadProperty("Name")) {
        return _Name;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Name"));
       } }
set {
       if (CanWriteProperty("Name")) {
        // Null is stored as an empty string, so the field is never null and the StringRequired
        // rule on Name sees "" and reports it broken.
        if (value == null) value = string.Empty;
        if (_Name != value) {
         _Name = value;

         PropertyHasChanged("Name");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Name"));
       } }
 }
 public virtual string Description {
  get {
       if (CanReadProperty("Description")) {
        return _Description;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Description"));
       } }
set {
       if (CanWriteProperty("Description")) {
        if (value == null) value = string.Empty;
        if (_Description != value) {
         _Description = value;

         PropertyHasChanged("Description");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Description"));
       } }
 }
 public virtual bool IsActive {
  get {
       if (CanReadProperty("IsActive")) {
        return _IsActive;
       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "IsActive"));
       } }
set {
       if (CanWriteProperty("IsActive")) {
        if (_IsActive != value) {
         _IsActive = value;

         PropertyHasChanged("IsActive");

       }

       } else {
        throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "IsActive"));
       } }
 }

 public string LastModUserName {
  get {
   // Goes through the LastModUserId getter, so its read permission check applies before
   // UserCacheListManager resolves the name.
   return UserCacheListManager.Instance.GetUserName(LastModUserId);
  }
 }

 public System.Collections.Generic.List<BrokenRule> GetFullBrokenRules(){
  // Copies the rules into a new list, a snapshot at call time that the caller can change without
  // touching BrokenRulesCollection.
  System.Collections.Generic.List<BrokenRule> resultList = new System.Collections.Generic.List<BrokenRule>();
  foreach (BrokenRule brokenRule in BrokenRulesCollection) {
   resultList.Add(brokenRule);
  }
  return resultList;
 }

#endregion //Properties

#region Child Constructors

 protected GenServiceVersion()
 {
  // The id is assigned first and the default hooks run next, so CheckRules sees final values; a
  // new object with an empty Name starts with a broken rule.
  SetNewId();
  MarkAsChild();
  SetStaticDefaultValues();
  ValidationRules.CheckRules();
 }

 ///<summary>
 /// Used by Child and any other Objects to Create a new ServiceVersion
 ///</summary>
 /// <param name="dr">The NullableDataReader Object that is pointed to the correct ServiceVersion Record.</param>
 protected GenServiceVersion(NullableDataReader dr)
 {
  SetNewId();
  MarkAsChild();
  SetStaticDefaultValues();
  // Fetch also calls CheckRules, so on this path rules are evaluated twice, once inside Fetch and
  // once here.
  Fetch(dr);
  ValidationRules.CheckRules();
 }

#endregion // Child Constructors

#region My Overrides

 protected override void AddBusinessRules() {
  ValidationRules.AddRule(CommonRules.StringRequired, "Name");
  DoAddCustomBusinessRules();
 }

 protected virtual void DoAddCustomBusinessRules() { }


 public bool NoNeedForSaving()
 {
  // Child objects do not answer this; the message names the root object as the place it is
  // implemented, and the return after it is reached only if that call returns.
  ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
  return true;
 }
#endregion // My Overrides

#region Authorization Rules

 protected override void AddAuthorizationRules() {
 }

 public virtual bool CanAddObject() {
  return true;
 }

 public virtual bool CanGetObject() {
  return true;
 }

 public virtual bool CanDeleteObject() {
  bool result = true;
  return result;
 }

 public virtual bool CanEditObject()
 {
  bool result = true;
  return result;
 }

#endregion //  Authorization Rules

 protected override object GetIdValue()
 {
  // CSLA uses this value as object identity; since it is the per-instance counter value and not
  // ServiceId, two objects loaded from the same record still have different ids.
  return _myId;
 }

 public void CloneFrom(ServiceVersion source) {
  // Copies fields directly, bypassing permission checks and PropertyHasChanged, then MarkDirty
  // flags the change once; the Timestamp array is assigned by reference, so both objects hold the
  // same array.
  _ServiceId = source._ServiceId;
  _Version = source._Version;
  _LastModUserId = source._LastModUserId;
  _LastModDttm = source._LastModDttm;
  _Timestamp = source._Timestamp;
  _Name = source._Name;
  _Description = source._Description;
  _IsActive = source._IsActive;
  MarkDirty();
 }

 private int SetNewId() {
  int newId;
  using (TimedLock.Lock(_lastLockObject)) {
   // Post-decrement: newId takes the current value and the counter moves one lower, e.g. a counter
   // of -5 gives id -5 and leaves -6.
   newId = _lastId--;
   // When the value handed out reaches Int32.MinValue the counter restarts at -1, and this
   // instance gets -1 too.
   if (newId == System.Int32.MinValue) {
    newId = -1;
    _lastId = -1;
   }
   _myId = newId;
   newId = _myId;
  }
  return newId;
 }

#region Data Access

     /// <summary>
     /// Sets the static default values.
     /// </summary>
     protected virtual void SetStaticDefaultValues()
     {
     }

     /// <summary>
     /// Returns the SqlErrorParser to use.
     /// </summary>
     /// <returns></returns>
     protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
     {
          return SqlErrorParser.PublicInstance;
     }

     ///<summary>
     /// A replacement method for creating a new instance.
     ///</summary>
     [Csla.RunLocal]
     protected override void DataPortal_Create()
     {
          // RunLocal makes CSLA run this create without going through a remote portal; defaults
          // are set first so CheckRules evaluates them.
          DoSetDefaultValues();
          ValidationRules.CheckRules();
     }

     ///<summary>
     /// Loads default values for the ServiceVersion object properties.
     ///</summary>
     public virtual void DoSetDefaultValues()
     {
     }

     ///<summary>
     /// Loads a new ServiceVersion from a NullableDataReader.
     ///</summary>
     /// <param name="dr">The data reader.</param>
     protected virtual void Fetch(NullableDataReader dr)
     {
          // Columns are read by name, so the reader must include each of these eight columns.
          _ServiceId = dr.GetInt32("ServiceId");
          _Version = dr.GetInt32("Version");
          _LastModUserId = dr.GetInt32("LastModUserId");
          _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
          // Copies up to eight bytes from offset 0 of the Timestamp column into the existing
          // buffer.
          dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
          _Name = dr.GetString("Name");
          _Description = dr.GetString("Description");
          _IsActive = dr.GetBoolean("IsActive");
          // MarkOld flags the object as loaded rather than new and clears its dirty state before
          // rules are checked.
          MarkOld();
          ValidationRules.CheckRules();
     }

#endregion // Data Access

} // End of ServiceVersion Class
} // End of namespace

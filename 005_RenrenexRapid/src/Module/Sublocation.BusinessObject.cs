using Renrenex.Rapid.Base;
using log4net;
using System;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module {
  using Resources = Renrenex.Rapid.Properties.Resources;
  /// <summary>
  /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
  /// Provides the ability to add, insert, update, and delete
  /// rows from the database. Save() basically calls DataPortal.Update()
  /// to perform any actions.
  /// </summary>
  [Serializable()]
  public class SublocationItem : RenrenexBusinessBase<SublocationItem> {
    #region Non-Persistent Properites
    #region Child Properties
    #endregion Child Properties
    #endregion Non-Persistent Properites

    #region Properties
    #region Persistent Properties

    /// <summary>
    /// Auto created for "Sublocation.LocationId".
    /// Get or set LocationId.
    /// </summary>
    public virtual int LocationId {
      get {
        if (CanReadProperty("LocationId")) {
          return _LocationId;
        } else {
          throw new System.Security.SecurityException(string.Format("{0} ({1})", Resources.PropertyGetNotAllowed, "LocationId"));
        }
      }
      set {
        if (CanWriteProperty("LocationId")) {
          // PropertyHasChanged is only raised on a real change, so setting the same value leaves
          // the object clean.
          if (!(_LocationId == value)) {
            _LocationId = value;
            PropertyHasChanged("LocationId");
          }
        } else {
          throw new System.Security.SecurityException(string.Format("{0} ({1})", Resources.PropertySetNotAllowed, "LocationId"));
        }
      }
    }
    protected int _LocationId;
    /// <summary>
    /// The value as last loaded from the database; Update uses it to find the row when the key
    /// fields change.
    /// </summary>
    public virtual int LocationId_Original {
      get {
        if (CanReadProperty("LocationId_Original")) {
          return _LocationId_Original;
        } else {
          throw new System.Security.SecurityException(string.Format("{0} ({1})", Resources.PropertyGetNotAllowed, "LocationId_Original"));
        }
      }
    }
    protected int _LocationId_Original;

    /// <summary>
    /// Auto created for "Sublocation.Sublocation".
    /// Get or set Sublocation.
    /// </summary>
    public virtual string Sublocation {
      get {
        if (CanReadProperty("Sublocation")) {
          return _Sublocation;
        } else {
          throw new System.Security.SecurityException(string.Format("{0} ({1})", Resources.PropertyGetNotAllowed, "Sublocation"));
        }
      }
      set {
        if (CanWriteProperty("Sublocation")) {
          // A null backing field is normalised to empty before comparing, so assigning null still
          // counts as a change from empty.
          if (_Sublocation == null) {
            _Sublocation = string.Empty;
          }
          if (!(_Sublocation == value)) {
            _Sublocation = value;
            PropertyHasChanged("Sublocation");
          }
        } else {
          throw new System.Security.SecurityException(string.Format("{0} ({1})", Resources.PropertySetNotAllowed, "Sublocation"));
        }
      }
    }
    protected string _Sublocation = string.Empty;
    public virtual string Sublocation_Original {
      get {
        if (CanReadProperty("Sublocation_Original")) {
          return _Sublocation_Original;
        } else {
          throw new System.Security.SecurityException(string.Format("{0} ({1})", Resources.PropertyGetNotAllowed, "Sublocation_Original"));
        }
      }
    }
    protected string _Sublocation_Original = string.Empty;
    #endregion Persistent Properties
    #endregion Properties

    #region Methods
    #region Authorization Rules
    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    protected override void AddAuthorizationRules() {
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    public static bool CanAddObject() {
      return true;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    public static bool CanGetObject() {
      return true;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    public static bool CanDeleteObject() {
      return true;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    public static bool CanEditObject() {
      return true;
    }
    #endregion Authorization Rules

    #region ID
    protected override object GetIdValue() {
      // The identity is the composite of location and name, e.g. "3, Shelf A"; two items with the
      // same pair compare equal.
      return LocationId + ", " + Sublocation;
    }
    #endregion Id

    #region Static Factory Methods
    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    public static SublocationItem NewItem() {
      return new SublocationItem();
    }
    public static SublocationItem NewItem(NullableDataReader dr) {
      return new SublocationItem(dr);
    }
    #endregion Static Factory Methods

    public override SublocationItem Save() {
      // The permission checks run in this order before DoBeforeSave, so a refused save never
      // triggers the hooks.
      if (IsDeleted && !CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove a resource");
      if (IsNew && !CanAddObject()) throw new System.Security.SecurityException("User not authorized to add a resource");
      if (!CanEditObject()) throw new System.Security.SecurityException("User not authorized to update a resource");
			DoBeforeSave();
      // The hook runs on the object returned by base.Save, which may be a different instance from
      // this one.
      SublocationItem tmp = base.Save();
			tmp.DoAfterSave();
      return tmp;
    }

    public virtual void DoBeforeSave() { }

    public virtual void DoAfterSave() { }

    #endregion Methods

    #region Constructors
    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    protected SublocationItem() {
      // Prevent direct creation
      // Show the framework that this is a child object
      MarkAsChild();
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    protected SublocationItem(NullableDataReader dr) {
      // Prevent direct creation
      // Show the framework that this is a child object
      MarkAsChild();

      // MarkAsChild must come before Fetch so the object is treated as a list member rather than
      // saved on its own.
      Fetch(dr);
    }
    #endregion Constructors

    #region Data Access
    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    protected virtual void Fetch(NullableDataReader dr) {
      // Auto populates 
      _LocationId = dr.GetInt32("LocationId");
      // The original values are captured at load so a later rename can still address the stored
      // row.
      _LocationId_Original = _LocationId;
      _Sublocation = dr.GetString("Sublocation");
      _Sublocation_Original = _Sublocation;

      // Marks the loaded row as old and clean, so the next save goes to Update rather than Insert.
      MarkOld();
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    internal virtual void Insert(SqlConnection cn) {
      // Clean items are skipped, so an unedited new item is never inserted.
      if (!IsDirty) return;
      using (SqlCommand cmd = cn.CreateCommand()) {
        cmd.CommandType = System.Data.CommandType.StoredProcedure;
        cmd.CommandText = "UI_Sublocation_AddRefEntry";
        cmd.Parameters.AddWithValue("@LocationId", _LocationId);
        cmd.Parameters.AddWithValue("@Sublocation", _Sublocation);
        cmd.ExecuteNonQuery();
      }
      // After insert the item becomes old; the originals are refreshed, so a later rename in
      // the same session addresses the stored row.
      _LocationId_Original = _LocationId;
      _Sublocation_Original = _Sublocation;
      MarkOld();
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    internal virtual void Update(SqlConnection cn) {
      if (!IsDirty) return;

      using (SqlCommand cmd = cn.CreateCommand()) {
        cmd.CommandType = System.Data.CommandType.StoredProcedure;
        cmd.CommandText = "_UI_Sublocation_Update";
        cmd.Parameters.AddWithValue("@LocationId", _LocationId);
        // Both current and original key values are passed because the key itself may be what
        // changed.
        cmd.Parameters.AddWithValue("@LocationId_Original", _LocationId_Original);
        cmd.Parameters.AddWithValue("@Sublocation", _Sublocation);
        cmd.Parameters.AddWithValue("@Sublocation_Original", _Sublocation_Original);
        cmd.ExecuteNonQuery();
      }
      _LocationId_Original = _LocationId;
      _Sublocation_Original = _Sublocation;
      MarkOld();
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    internal virtual void DeleteSelf(SqlConnection cn) {
      if (!IsDirty) return;
      // A new item was never stored, so nothing is deleted for it.
      if (IsNew) return;

      using (SqlCommand cmd = cn.CreateCommand()) {
        cmd.CommandType = System.Data.CommandType.StoredProcedure;
        cmd.CommandText = "_UI_Sublocation_Delete";
        // Deletion uses the original key, so an item renamed and then removed deletes its stored
        // row.
        cmd.Parameters.AddWithValue("@LocationId", _LocationId_Original);
        cmd.Parameters.AddWithValue("@Sublocation", _Sublocation_Original);
        cmd.ExecuteNonQuery();
      }
      // Marks the object new again after its row is removed.
      MarkNew();
    }

    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(SublocationItem));
    #endregion Data Access
  }

  /// <summary>
  /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
  /// </summary>
  /// <remarks>
  /// If you want a sublist, use a BusinessListBase. If you just need a list of properties
  /// use a ReadOnlyCollectionBase with a strongly typed GetItem
  /// </remarks>
  [Serializable()]
  public class SublocationItemList : Csla.BusinessListBase<SublocationItemList, SublocationItem> {
    #region Factory Methods
    private int _ParentLocationId;
    public int ParentLocationId {
      get { return _ParentLocationId; }
      set { _ParentLocationId = value; }
    }

    public void AddNewItem() {
      SublocationItem temp = SublocationItem.NewItem();
      // New items inherit the list's location, so ParentLocationId must be set before adding.
      temp.LocationId = ParentLocationId; ;
      Add(temp);
    }

    protected override object AddNewCore() {
      SublocationItem temp = SublocationItem.NewItem();

      temp.LocationId = ParentLocationId;

      Add(temp);
      return temp;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    public static SublocationItemList FullSublocationItemList() {
      return Csla.DataPortal.Fetch<SublocationItemList>();
    }

    public static SublocationItemList EmptySublocationItemList() {
      return new SublocationItemList();
    }

    internal static SublocationItemList GetSublocationItemList(NullableDataReader dr) {
      SublocationItemList ret = new SublocationItemList();
      ret.Fetch(dr);
      return ret;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    private SublocationItemList() { AllowNew = true; }
    #endregion Factory Methods

    #region Data Access
    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Fetch() {
      // All properties are now populated through a join from 
      // the UI_Sublocation_LoadRefEntries storedprocedure
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        using (SqlCommand cmd = cn.CreateCommand()) {
          cmd.CommandType = System.Data.CommandType.StoredProcedure;
          cmd.CommandText = "UI_Sublocation_LoadRefEntries";
          // Uses all the attribute property names.
          using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
            Fetch(dr);
        }
      }
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update() {
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        // The command created here is not used; Update creates its own commands on the same
        // connection.
        using (cn.CreateCommand()) {
          Update(cn);
        }
      }
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    private void Fetch(NullableDataReader dr) {
      // dr.Read() performs the 'dr.MoveNext()' internally.
      // !!! The most inportant thing here is to turn off list change events.
      // without this property being turned off it will take extremely long. !!!
      RaiseListChangedEvents = false;
      // Each row becomes an old, clean child item; an empty reader leaves the list empty.
      while (dr.Read()) {
        Add(SublocationItem.NewItem(dr));
      }
      RaiseListChangedEvents = true;
    }

    /// <summary>
    /// Auto created for Rapid/Invent/Sublocation.BusinessObject.cs
    /// </summary>
    internal void Update(SqlConnection cn) {
      // We're taking the deleted item ownership from the EditorList.
      RaiseListChangedEvents = false;
      foreach (SublocationItem obj in DeletedList) {
        obj.DeleteSelf(cn);
      }
      // Cleared after deletion so the same items are not deleted again on the next save.
      DeletedList.Clear();

      // Now there is nothing to remove. All new items
      // will be added to the EditorList.
      foreach (SublocationItem obj in this) {
        // New items are inserted and existing ones updated; each call returns at once if the item
        // is clean.
        if (obj.IsNew) {
          obj.Insert(cn);
        } else {
          obj.Update(cn);
        }
      }
      RaiseListChangedEvents = true;
    }
    #endregion Data Access
  }
}

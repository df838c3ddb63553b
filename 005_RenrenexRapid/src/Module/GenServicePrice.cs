/*
 * Editable child business object for one service price row. It holds the priced item (id and
 * type), a pricing scheme, an optional unit price and audit fields: timestamp, last modifying user
 * and time, and version. Saving is driven by a parent GenService, which passes itself and an open
 * SqlConnection to Insert, Update or DeleteSelf; GenDoBeforeSave and GenDoAfterSave are hooks it
 * can call around those. New objects carry a temporary negative ItemPriceId until Insert replaces
 * it with the database id. Every public property checks CSLA read or write authorization and
 * throws SecurityException when access is denied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{


	[Serializable()]
	public class GenServicePrice : RenrenexBusinessBase<ServicePrice>, IRenrenexBusinessBase, IObjectWithItem
	{


	#region Property Declaration

		protected int _ItemPriceId;
		/// <summary>
		/// DataObjectField(true, true) marks ItemPriceId as a primary key and identity field for
		/// data-bound designers.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int ItemPriceId { get {
			if ( CanReadProperty("ItemPriceId"))
				return _ItemPriceId;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ItemPriceId" )); } }

		/// <summary>
		/// Timestamp is read-only, and only Fetch, Insert and Update assign _Timestamp.
		/// </summary>
		public virtual byte[] Timestamp { get {
			if (CanReadProperty("Timestamp"))
				return _Timestamp;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp" )); } }

		protected int _LastModUserId;
		public virtual int LastModUserId { get {
			if ( CanReadProperty("LastModUserId"))
				return _LastModUserId;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModUserId" )); } 
      // This setter pattern is shared by the other editable properties. A denied write throws
      // SecurityException, and PropertyHasChanged runs only when the value really differs, so
      // writing the same value again leaves the object clean.
      set { if (CanWriteProperty("LastModUserId"))
			{
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
				}
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModUserId" )); }}

		protected Csla.SmartDate _LastModDttm;
		public virtual Csla.SmartDate LastModDttm { get {
			if ( CanReadProperty("LastModDttm"))
				return _LastModDttm;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModDttm" )); } 
      set { if (CanWriteProperty("LastModDttm"))
			{
				if (_LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
				}
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModDttm" )); }}

		protected int _Version;
		public virtual int Version { get {
			if ( CanReadProperty("Version"))
				return _Version;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Version" )); } }

		protected int _ItemId;
		public virtual int ItemId { get {
			if ( CanReadProperty("ItemId"))
				return _ItemId;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ItemId" )); } 
      set { if (CanWriteProperty("ItemId"))
			{
				if (_ItemId != value)
				{
					// Id, ItemName and ItemDescription all derive from ItemId, so change
					// notifications are raised for them as well.
					_ItemId = value;
					PropertyHasChanged("ItemId");
					PropertyHasChanged("Id");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
				}
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ItemId" )); }}

		/// <summary>
		/// ProdId is an alias of ItemId and goes through ItemId's read check.
		/// </summary>
		public virtual int ProdId { get { return ItemId; } }

		protected int _ItemType;
		public virtual int ItemType { get {
			if ( CanReadProperty("ItemType"))
				return _ItemType;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ItemType" )); } 
      set { if (CanWriteProperty("ItemType"))
			{
				if (_ItemType != value)
				{
					_ItemType = value;
					PropertyHasChanged("ItemType");
					PropertyHasChanged("Id");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
				}
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ItemType" )); }}

		protected int _PricingSchemeId;
		public virtual int PricingSchemeId { get {
			if ( CanReadProperty("PricingSchemeId"))
				return _PricingSchemeId;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "PricingSchemeId" )); } 
      set { if (CanWriteProperty("PricingSchemeId"))
			{
				if (_PricingSchemeId != value)
				{
					_PricingSchemeId = value;
					PropertyHasChanged("PricingSchemeId");
				}
				}
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "PricingSchemeId" )); }}

		protected decimal? _UnitPrice;
		public virtual decimal? UnitPrice { get {
			if ( CanReadProperty("UnitPrice"))
				return _UnitPrice;
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "UnitPrice" )); } 
      set { if (CanWriteProperty("UnitPrice"))
			{
				// The nullable comparison treats two nulls as equal, so setting null again raises
				// nothing, while null and 0 count as different.
				if (!(_UnitPrice == value))
				{
					_UnitPrice = value;
					PropertyHasChanged("UnitPrice");
				}
				}
			else
				throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "UnitPrice" )); }}

		/// <summary>
		/// The getter builds a new ItemIdStruct from ItemId and ItemType. The setter writes the
		/// fields directly, with no write check and no changed-value test, and always raises all
		/// five notifications.
		/// </summary>
		public virtual ItemIdStruct Id { get {
			return new ItemIdStruct(ItemId, ItemType); }
			set
			{
				_ItemId = value.ItemId;
				_ItemType = value.ItemType;
				PropertyHasChanged("ItemId");
				PropertyHasChanged("ItemType");
				PropertyHasChanged("Id");
				PropertyHasChanged("ItemDescription");
				PropertyHasChanged("ItemName");
			}
		}

		public string ItemName
		{
			get
			{
				// The item cache is looked up by ItemId alone; ItemType is not passed.
				return ItemCacheListManager.Instance.GetItemName(ItemId);
			}
		}

		public virtual string ItemDescription
		{
			get
			{
				return ItemCacheListManager.Instance.GetItemDescription(ItemId);
			}
		}
	#endregion

	#region Validation Rules

		/// <summary>
		/// The broken rules are copied into a new List, so callers get a collection separate from
		/// the object's own.
		/// </summary>
		public List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> rules = new List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule rule in BrokenRulesCollection)
			{
				rules.Add(rule);
			}
			return rules;
		}

		protected override void AddBusinessRules()
		{
			// This registers the DecimalPrecision rule on UnitPrice with 18 and 5 as its
			// arguments; subclass rules are added afterwards through DoAddCustomBusinessRules.
			ValidationRules.AddRule(new Csla.Validation.RuleHandler(CommonValidationRules.DecimalPrecision), new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// The check goes through ApplicationFlowException because, as its message says, only the
		/// root object implements it.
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

		/// <summary>
		/// All four permission checks return true here, so any restriction has to come from an
		/// override.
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

	#region Object ID Value

		protected override object GetIdValue()
		{
			return _ItemPriceId;
		}

	#endregion

	#region Factory Methods

		/// <summary>
		/// Delete permission is checked through ServicePrice.SecurityInstance before the data
		/// portal call. The Criteria built here holds only the id, so its Version stays -1.
		/// </summary>
		public static void DeleteServicePrice(int id)
		{
			if (!ServicePrice.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove ServicePrice");
			Csla.DataPortal.Delete(new Criteria(id));
		}

	#endregion

	#region Save Hooks

		internal virtual void GenDoBeforeSave(GenService parent)
		{
			// The current session's user is stamped before the subclass hook runs, so DoBeforeSave
			// sees, and may change, the value that Insert or Update sends.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenService parent)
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

	#region Clone

		public void CloneFrom(ServicePrice source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Copies the item, pricing scheme, unit price and version, but not ItemPriceId, Timestamp
		/// or the last-modified fields, so the target keeps its own identity. MarkDirty makes the
		/// copy savable. Rules are checked last so they see whatever DoCustomCloneFrom changed.
		/// </summary>
		protected void CloneFrom(ServicePrice source, bool doCustomCloneFrom)
		{
			_ItemId = source._ItemId;
			_ItemType = source._ItemType;
			_PricingSchemeId = source._PricingSchemeId;
			_UnitPrice = source._UnitPrice;
			_Version = source._Version;
			MarkDirty();
			if (doCustomCloneFrom)
				DoCustomCloneFrom();
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom()
		{
		}

	#endregion

	#region Property Changed Handler

		protected virtual void AddPropertyChangedHandler()
		{
			// Subclasses supply the handler through DoGetPropertyChangedEventHandler; a null
			// result means no handler is attached. Each constructor calls this once, after
			// defaults are set.
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
				PropertyChanged += handler;
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

	#endregion




	#region Constructor and data logics
        protected byte[] _Timestamp = new byte[8];

		protected GenServicePrice() : base()
		{
			// The order is a temporary id first, then child marking, defaults, the handler and a
			// rule check, so a new object starts with its broken rules already known.
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}



		protected GenServicePrice(NullableDataReader dr) : base()
		{
			MarkAsChild();
			// Defaults are set before Fetch so that values read from the row, such as Version,
			// overwrite them.
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{
			_Version = 1;
		}

		/// <summary>
		/// To be used only in case of a problematic update.
		/// </summary>
		public void ResetVersion()
		{
			// Version is set to 0, below the default of 1 that SetStaticDefaultValues gives.
			_Version = 0;
		}

		private bool suppressUnknowPropertyChanged;

		internal void MarkAsDirty() { MarkDirty(); }
		/// <summary>
		/// The flag is raised only around MarkClean, so any unknown-property notification raised
		/// inside MarkClean is swallowed, while notifications raised at other times still reach the
		/// base.
		/// </summary>
		internal void MarkAsClean() { suppressUnknowPropertyChanged = true; MarkClean(); suppressUnknowPropertyChanged = false; }

		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged) base.OnUnknownPropertyChanged();
		}

		/// <summary>
		/// Allow subclass to override the error parse/handling method
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// only used in root-object
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn){ }

		/// <summary>
		/// only used in root-object
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn){ }

		/// <summary>
		/// To handle default value, either in create or load.
		/// Appropriate only for fields that are not created from database.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// RunLocal makes this create run on the client without a trip to the server. Defaults
			// come from DoSetDefaultValues, and the rules are then checked again.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// To handle default value, either in create or load.
		/// Appropriate only for fields that are not created from database.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#region DataPortal



		/// <summary>
		/// The temporary-id counter is shared by all instances and guarded by _lastLockObject.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int SetNewId(){
			int _newID;
			int _ret;
			using (TimedLock.Lock(_lastLockObject))
			{
				// Hands out the current counter value and then decrements it: the first new object
				// gets -1, the next -2, and so on. If the value reached is Int32.MinValue, -1 is
				// used instead and the counter restarts at -1.
				_newID = _lastId--;
				if ( _newID == Int32.MinValue){
					_newID = -1;
					_lastId = -1;
				}
				_ItemPriceId = _newID;
                _ret = _ItemPriceId;
			}
			return _ret;
		}

		protected virtual void Fetch (NullableDataReader dr)
		{
		_ItemPriceId = dr.GetInt32("ItemPriceId");
		// GetBytes fills the existing 8-byte _Timestamp buffer in place.
		dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
		_LastModUserId = dr.GetInt32("LastModUserId");
		_LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));
		_Version = dr.GetInt32("Version");
		_ItemId = dr.GetInt32("ItemId");
		_ItemType = dr.GetInt32("ItemType");
		_PricingSchemeId = dr.GetInt32("PricingSchemeId");
		_UnitPrice = dr.GetNullableDecimal("UnitPrice");
			// MarkOld sets IsNew and IsDirty to false, marking the object as a stored, unchanged
			// row.
			MarkOld();
			ValidationRules.CheckRules();
		}

		#region Insert

		internal virtual void Insert(GenService parent, SqlConnection cn)
		{
			// An object with no changes is skipped, and no row is created for it.
			if (!IsDirty) return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_ServicePrice_Create";

		cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
		// The version and item id come from the parent service, not from this object's own fields,
		// which ties the row to the parent's ServiceId.
		cm.Parameters.AddWithValue("@Version", parent.Version);
		cm.Parameters.AddWithValue("@ItemId", parent.ServiceId);

		cm.Parameters.AddWithValue("@ItemType", _ItemType);

		cm.Parameters.AddWithValue("@PricingSchemeId", _PricingSchemeId);

		cm.Parameters.AddWithValue("@UnitPrice", _UnitPrice);
				SqlParameter paramId = new SqlParameter("@newId", SqlDbType.Int);
				paramId.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramId);
				SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramTimestamp.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramTimestamp);
				SqlParameter paramLastModDttm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				paramLastModDttm.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramLastModDttm);
				
				cm.ExecuteNonQuery();
				// The output parameters bring back the database id, timestamp and modification
				// time, and the database id replaces the temporary negative one. Version is copied
				// from the parent.
				_ItemPriceId = (int) cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_LastModDttm = new Csla.SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				_Version = parent.Version;
			}

			MarkOld();
		}

		#endregion

		#region Update

		/// <summary>
		/// Unlike Insert, this method does not test IsDirty before writing.
		/// </summary>
		internal virtual void Update(GenService parent, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_ServicePrice_Update";

		cm.Parameters.AddWithValue("@ItemPriceId", _ItemPriceId);
		// The id is sent together with the timestamp last read or written. The new timestamp,
		// modification time and version come back as output parameters.
		cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
		cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
		cm.Parameters.AddWithValue("@ItemId", parent.ServiceId);

		cm.Parameters.AddWithValue("@ItemType", _ItemType);

		cm.Parameters.AddWithValue("@PricingSchemeId", _PricingSchemeId);

		cm.Parameters.AddWithValue("@UnitPrice", _UnitPrice);
				SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramTimestamp.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramTimestamp);
				SqlParameter paramLastModDttm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				paramLastModDttm.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramLastModDttm);
				SqlParameter paramVersion = new SqlParameter("@newVersion", SqlDbType.Int);
				paramVersion.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramVersion);
				
				cm.ExecuteNonQuery();
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_LastModDttm = new Csla.SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				_Version = (int) cm.Parameters["@newVersion"].Value;
			}


			MarkOld();
		}

		#endregion

		#region DeleteSelf

		/// <summary>
		/// Useful for a deep delete.
		/// </summary>
		internal virtual void DeleteSelf(GenService parent, SqlConnection cn)
		{
			// Only an object that has changed and already exists in the database is deleted, since
			// a new object has no row to remove.
			if (!IsDirty) return;
			if (base.IsNew) return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_ServicePrice_Delete";
				cm.Parameters.AddWithValue("@ItemPriceId", _ItemPriceId);

				cm.ExecuteNonQuery();
			}

			// After deletion the object is marked new again, so a later save would insert it.
			MarkNew();
		}

		#endregion

		#endregion

		[NonSerialized]
		static protected readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ServicePrice));

		#endregion

	#region Criteria

		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{
			protected int _id;
			public int Id { get { return _id; } }

			/// <summary>
			/// The version stays -1 when only an id is given.
			/// </summary>
			protected int _version = -1;

			public Criteria(int id) : base(typeof(ServicePrice))
			{
				_id = id;
			}

			public int Version { get { return _version; } }

			public Criteria(int id, int version) : base(typeof(ServicePrice))
			{
				_id = id;
				_version = version;
			}
		}

	#endregion
	}
}

/*
 * Defines a CSLA child business object for one vendor address that is persisted through stored
 * procedures on a connection supplied by its parent, a GenVendor. A new instance takes a negative
 * temporary id from a counter shared by all instances. A loaded instance is filled from a data
 * reader and marked old. When saved, the parent's list calls GenDoBeforeSave to stamp the user and
 * run the hooks, then DeleteSelf, Insert or Update, reading the new id, timestamp, modification
 * time and version back from output parameters. Virtual Do* methods are empty hooks for
 * subclasses.
 */
using System;
using Csla;
using Csla.Data;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Security.Principal;
using Renrenex.Rapid.Base;
using System.Security;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is the generated base class of <see cref="VendorAddress"/> business object.
	/// </summary>
	[Serializable()]
	public class GenVendorAddress : RenrenexBusinessBase<VendorAddress>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp
	{		
		#region Static Data Members

        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(VendorAddress));
        /// <summary>
        /// Source of temporary ids for unsaved objects, shared by every instance in the process.
        /// SetNewId hands out its current value and then decrements it, so the first new object
        /// gets -1 and the next gets -2.
        /// </summary>
        private static int _lastId = -1;

        /// <summary>
        /// Lock target for SetNewId so that the read and decrement of _lastId happen together
        /// across threads.
        /// </summary>
        private static object _lastLockObject = new object();

		#endregion

		#region Variables and Properties

		#region VendorAddressId Property

		protected int _VendorAddressId;

		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int VendorAddressId
		{
			get 
            { 
	            return _VendorAddressId;
            }
		}
		#endregion
		#region Timestamp Property

		protected byte[] _Timestamp = new byte[8];

		/// <summary>
		/// Exposes the buffer itself rather than a copy.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get 
            { 
	            return _Timestamp;
            }
		}

		#endregion
		#region LastModUserId Property

		/// <summary>
		/// Written directly by GenDoBeforeSave before each save. The setter below is the path that
		/// marks the object dirty.
		/// </summary>
		protected int _LastModUserId;

		public virtual int LastModUserId
		{
			get 
            { 
                return _LastModUserId;
            }
			set 
            {
                // Assigning the current value again is a no-op, so it neither dirties the object
                // nor reruns rules.
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    // PropertyHasChanged is the CSLA call that marks the object dirty, rechecks
                    // rules for this property and raises change notification.
                    PropertyHasChanged("LastModUserId");
                }
            }
		}
		#endregion
		#region LastModDttm Property

		protected SmartDate _LastModDttm;

		public virtual SmartDate LastModDttm
		{
			get 
            { 
                return _LastModDttm;
            }
			set 
            {
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
		}
		#endregion
		#region Version Property

		protected int _Version;

		public virtual int Version
		{
			get 
            { 
                return _Version;
            }
		}
		#endregion		
		#region VendorId Property

		/// <summary>
		/// Insert and Update send parent.VendorId instead of this field, so the saved row follows
		/// the parent passed to them.
		/// </summary>
		protected int _VendorId;

		public virtual int VendorId
		{
			get 
            { 
                return _VendorId;
            }
			set 
            {
                if (_VendorId != value)
                {
                    _VendorId = value;
                    PropertyHasChanged("VendorId");
                }
            }
		}
		#endregion
		#region Name Property

		protected string _Name = string.Empty;

		public virtual string Name
		{
			get 
            { 
                return _Name;
            }
			set 
            {
                // Null is turned into an empty string before comparing, so the field is never
                // null. Setting null on an already empty Name is treated as no change, and an
                // empty Name breaks the required rule added in AddBusinessRules.
                if (value == null) value = string.Empty;
                if (_Name != value)
                {
                    _Name = value;
                    PropertyHasChanged("Name");
                }
            }
		}
		#endregion
		#region Address1 Property

		protected string _Address1 = string.Empty;

		public virtual string Address1
		{
			get 
            { 
                return _Address1;
            }
			set 
            {
                // Same null-to-empty normalization as Name, so Address1 is never null when it is
                // sent as a parameter.
                if (value == null) value = string.Empty;
                if (_Address1 != value)
                {
                    _Address1 = value;
                    PropertyHasChanged("Address1");
                }
            }
		}
		#endregion
		#region Address2 Property

		protected string _Address2 = string.Empty;

		public virtual string Address2
		{
			get 
            { 
                return _Address2;
            }
			set 
            {
                if (value == null) value = string.Empty;
                if (_Address2 != value)
                {
                    _Address2 = value;
                    PropertyHasChanged("Address2");
                }
            }
		}
		#endregion
		#region City Property

		protected string _City = string.Empty;

		public virtual string City
		{
			get 
            { 
                return _City;
            }
			set 
            {
                if (value == null) value = string.Empty;
                if (_City != value)
                {
                    _City = value;
                    PropertyHasChanged("City");
                }
            }
		}
		#endregion
		#region State Property

		protected string _State = string.Empty;

		public virtual string State
		{
			get 
            { 
                return _State;
            }
			set 
            {
                if (value == null) value = string.Empty;
                if (_State != value)
                {
                    _State = value;
                    PropertyHasChanged("State");
                }
            }
		}
		#endregion
		#region Country Property

		protected string _Country = string.Empty;

		public virtual string Country
		{
			get 
            { 
                return _Country;
            }
			set 
            {
                if (value == null) value = string.Empty;
                if (_Country != value)
                {
                    _Country = value;
                    PropertyHasChanged("Country");
                }
            }
		}
		#endregion
		#region PostalCode Property

		protected string _PostalCode = string.Empty;

		public virtual string PostalCode
		{
			get 
            { 
                return _PostalCode;
            }
			set 
            {
                if (value == null) value = string.Empty;
                if (_PostalCode != value)
                {
                    _PostalCode = value;
                    PropertyHasChanged("PostalCode");
                }
            }
		}
		#endregion
		#region AddressRemarks Property

		protected string _AddressRemarks = string.Empty;

		public virtual string AddressRemarks
		{
			get 
            { 
                return _AddressRemarks;
            }
			set 
            {
                if (value == null) value = string.Empty;
                if (_AddressRemarks != value)
                {
                    _AddressRemarks = value;
                    PropertyHasChanged("AddressRemarks");
                }
            }
		}
		#endregion
		#region AddressType Property

		/// <summary>
		/// Nullable, and null is written to the database as DBNull in Insert and Update.
		/// </summary>
		protected int? _AddressType;

		public virtual int? AddressType
		{
			get 
            { 
                return _AddressType;
            }
			set 
            {
                if (_AddressType != value)
                {
                    _AddressType = value;
                    PropertyHasChanged("AddressType");
                }
            }
		}
		#endregion
		#endregion //Properties

		#region Additional Properties

		/// <summary>
		/// Get the full list of broken rules.
		/// </summary>
		/// <returns>List of BrokenRule</returns>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
            // Copies the rules into a new list, so callers can add or remove entries without
            // touching the object's own broken-rules collection.
            List<BrokenRule> returnValue = new List<BrokenRule>();
            foreach (Csla.Validation.BrokenRule br in this.BrokenRulesCollection)
            {
                returnValue.Add(br);
            }

			return returnValue;
		}

		#endregion //Additional Properties

		#region Validation Rules

        /// <summary>
        /// Adds the business rules. Custom rules are added by overriding DoAddCustomBusinessRules.
        /// </summary>
        protected override void AddBusinessRules()
        {

            //StringMaxLengthRule
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
            // Each limit is checked against the named property. For example, a 201-character
            // Address1 breaks this rule, while 200 passes.
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Address1", 200));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Address2", 200));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("City", 100));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("State", 50));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Country", 200));
            // PostalCode has the tightest limit: 20 characters.
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("PostalCode", 20));

            //Mandatory Rule
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Name");

            // Runs after the generated rules, so overrides add to the built-in set rather than
            // replacing it.
            DoAddCustomBusinessRules();
        }

        
        /// <summary>
        /// Empty hook for subclasses to register extra validation rules.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        public bool NoNeedForSaving()
        {
            // This child object does not answer the question itself. The message states that only
            // the root object implements it.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

		/// <summary>
		/// doesn't support the authorization rules. It has to be declared in each Biz object as needed.
		/// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// These permission checks return true here. Subclasses can override them, and
        /// DeleteVendorAddress consults CanDeleteObject before deleting.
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

		#endregion // Validation Rules

        #region Id Value

        /// <summary>
        /// Gives CSLA the identity value of this object, which is the temporary negative id until
        /// Insert assigns the database id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _VendorAddressId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Deletes the VendorAddress.
        /// </summary>
        public static void DeleteVendorAddress(int id)
        {
            // The permission check comes before the data portal call, so an unauthorized caller
            // gets a SecurityException and no delete is sent.
            if (!VendorAddress.SecurityInstance.CanDeleteObject())
                throw new SecurityException("User not authorized to remove VendorAddress");

            // Built with the id-only constructor, so Criteria.Version stays -1.
            DataPortal.Delete(new Criteria(id));
        }

        #endregion

        #region Child Management

        /// <summary>
        /// Called for each item by the list's GenDoBeforeSave. It writes the field directly so that
        /// stamping the current user does not itself trigger PropertyHasChanged, then runs the
        /// subclass hook.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
			//Set User information
            _LastModUserId = Renrenex.Rapid.Base.CurrentSession.LoggedInUserId;

            // Runs after the user id is set, so an override sees the stamped value.
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenVendor parent)
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
        }

        internal virtual void DoAfterSave()
        {
        }
        #endregion // End of Child Management

        #region CloneFrom

        /// <summary>
        /// Public entry point, which always runs the custom clone hook.
        /// </summary>
        public virtual void CloneFrom(VendorAddress source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies the data fields and Version from source, but not the id, timestamp or LastMod
        /// fields. The copy keeps its own temporary id and will be inserted as a new row.
        /// </summary>
        protected virtual void CloneFrom(VendorAddress source, bool doCustomCloneFrom)
        {
            _VendorId = source._VendorId;
            _Name = source._Name;
            _Address1 = source._Address1;
            _Address2 = source._Address2;
            _City = source._City;
            _State = source._State;
            _Country = source._Country;
            _PostalCode = source._PostalCode;
            _AddressRemarks = source._AddressRemarks;
            _AddressType = source._AddressType;
            _Version = source._Version;
            // Marks the copy dirty so that Insert, which returns early on clean objects, will save
            // it.
            MarkDirty();
            if (doCustomCloneFrom)
                DoCustomCloneFrom(source);
            // Rules are checked last, so values set by DoCustomCloneFrom are validated too.
            ValidationRules.CheckRules();            
        }
        internal virtual void DoCustomCloneFrom(VendorAddress source)
        {
        }
        

		#endregion

		#region Extended Data Access

        /// <summary>
        /// Attaches the subclass-supplied handler, if any. It is called from both constructors and
        /// from OnDeserialized so that the handler is present again after the object crosses a
        /// serialization boundary.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
            if (eventHandler != null)
            {
                this.PropertyChanged += eventHandler;
            }
        }

        /// <summary>
        /// Returning null, as the default does, means no handler is attached.
        /// </summary>
        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

		#endregion // Extended Data Access

		#region Factory Methods

        /// <summary>
        /// Example: with _lastId at -3, tempId becomes -3 and _lastId -4. When tempId reaches
        /// Int32.MinValue, both are reset to -1, so the counter starts over from -1.
        /// </summary>
        private int SetNewId()
        {
            int tempId;
            using (TimedLock tl = TimedLock.Lock(_lastLockObject))
            {
                // New temporary Id;
                tempId = _lastId--;
                if (tempId == Int32.MinValue)
                {
                    // Reset new id
                    tempId = -1;
                    _lastId = -1;
                }
                _VendorAddressId = tempId;
                return _VendorAddressId;
            }
        }

        /// <summary>
        /// Only re-attaches the property-changed handler. Field values come from the serialized
        /// state.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// Constructor for a brand-new child. The id is assigned first and rules are checked last,
        /// so an empty Name shows as a broken rule right away.
        /// </summary>
        protected GenVendorAddress()
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
			ValidationRules.CheckRules();
        }

		/// <summary>
		/// Used for implementing Factory <see cref="Fetch(NullableDataReader)"/> method
		/// </summary>
        protected GenVendorAddress(NullableDataReader dr)
        {
            // No SetNewId here, because Fetch assigns the database id.
            MarkAsChild();
			SetStaticDefaultValues();
            // Fetch already calls MarkOld and CheckRules. The handler is attached afterwards, so
            // loading the fields does not trigger it.
            Fetch(dr);
            AddPropertyChangedHandler();
			ValidationRules.CheckRules();
        }

		/// <summary>
		/// Empty hook run by both constructors before data is loaded. In the reader constructor,
		/// values set here are overwritten by Fetch.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}

		#endregion

        #region Version

        /// <summary>
        /// To be called before creating a new instance.
        /// This is needed to ensure the object still can be distinguished with the IsNew property.
        /// </summary>
        public void ResetVersion()
        {
            // Sets Version to 0. The list version calls this on every item.
            _Version = 0;
        }

        #endregion

        #region Clean/Dirty Methods

		/// <summary>
		/// Internal wrappers around CSLA's protected MarkDirty and MarkClean for callers in this
		/// assembly.
		/// </summary>
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

        internal void MarkAsClean()
        {
            // MarkClean raises an unknown-property change through OnUnknownPropertyChanged. The
            // flag lets the override below swallow that one notification, and the flag is cleared
            // afterwards so later notifications pass through.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        private bool suppressUnknowPropertyChanged;

        /// <summary>
        /// Skips the base notification only while MarkAsClean is running.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }

        #endregion

        #region Root Persistence

        protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser instance. Subclasses can override this to supply another
            // one.
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Empty hooks taking the open connection, for subclasses to run their own commands around
        /// a save.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        /// <summary>
        /// RunLocal makes the CSLA data portal run this create on the calling side, without going
        /// to a remote server.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
			// Defaults are set before the rule check so validation reflects them.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
        }
        public virtual void DoSetDefaultValues()
        {
        }

		/// <summary>
		/// Loads the <see cref="VendorAddress"/> object properties from the data reader.
		/// </summary>
        protected virtual void Fetch(NullableDataReader dr)
		{
					// Each column is read by name, so the reader must return all of these columns.
					_VendorAddressId = dr.GetInt32("VendorAddressId");
					// Copies exactly 8 bytes into the existing _Timestamp buffer, starting at
					// offset 0.
					dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
					_LastModUserId = dr.GetInt32("LastModUserId");
					_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
					_Version = dr.GetInt32("Version");
					_VendorId = dr.GetInt32("VendorId");
					_Name = dr.GetString("Name");
					_Address1 = dr.GetString("Address1");
					_Address2 = dr.GetString("Address2");
					_City = dr.GetString("City");
					_State = dr.GetString("State");
					_Country = dr.GetString("Country");
					_PostalCode = dr.GetString("PostalCode");
					_AddressRemarks = dr.GetString("AddressRemarks");
					// Keeps a database null as null.
					_AddressType = dr.GetNullableInt32("AddressType");

			// MarkOld clears the new and dirty flags, so a fetched row goes through Update and not
			// Insert on the next save.
			MarkOld();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Inserts the object when it is dirty.
		/// </summary>
        internal virtual void Insert(GenVendor parent, SqlConnection cn)
		{
            // A clean object is skipped. A new object made by CloneFrom passes this check because
            // CloneFrom marks it dirty.
            if (!IsDirty) return;

            using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
                
                cm.CommandText = "BASE_VendorAddress_Create";
				// Each value is added as a parameter and also queued with UsageTracker under the
				// procedure and parameter name. @VendorId is the one parameter not queued.
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@LastModUserId", this.LastModUserId);
				// The row takes the parent's version and not this object's _Version, which is
				// copied into _Version after the insert.
				cm.Parameters.AddWithValue("@Version", parent.Version);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@Version", parent.Version);
				cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
				cm.Parameters.AddWithValue("@Name", _Name);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@Name", this.Name);
                cm.Parameters.AddWithValue("@Address1", _Address1);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@Address1", this.Address1);
				cm.Parameters.AddWithValue("@Address2", _Address2);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@Address2", this.Address2);
				cm.Parameters.AddWithValue("@City", _City);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@City", this.City);
				cm.Parameters.AddWithValue("@State", _State);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@State", this.State);
				cm.Parameters.AddWithValue("@Country", _Country);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@Country", this.Country);
				cm.Parameters.AddWithValue("@PostalCode", _PostalCode);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@PostalCode", this.PostalCode);
				cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@AddressRemarks", this.AddressRemarks);
				// Casting to object first lets a null AddressType become DBNull.Value, which the
				// command needs for a database null.
				cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Create", "@AddressType", this.AddressType);

                // Three output parameters carry back the database-assigned id, timestamp and
                // modification time. They are read only after ExecuteNonQuery returns.
                SqlParameter newIdParam = new SqlParameter("@newId", SqlDbType.Int);
                newIdParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(newIdParam);
                SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                newTimestampParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(newTimestampParam);
                SqlParameter newLastModDttmParam = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                newLastModDttmParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(newLastModDttmParam);

                cm.ExecuteNonQuery();
                // Replaces the negative temporary id with the database id.
                _VendorAddressId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				_Version = parent.Version;
			}

			// MarkOld makes the object old and clean, so the next save calls Update.
			MarkOld();
		}

        /// <summary>
        /// Updates the object.
        /// </summary>
        internal virtual void Update(GenVendor parent, SqlConnection cn)
        {
            // Sends the id together with the timestamp last read or returned, then reads a new
            // timestamp, modification time and version back.
            using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;

                cm.CommandText = "BASE_VendorAddress_Update";

				cm.Parameters.AddWithValue("@VendorAddressId", _VendorAddressId);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@VendorAddressId", this.VendorAddressId);
                // The timestamp from Fetch, Insert or the previous Update.
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@Timestamp", this.Timestamp);
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@LastModUserId", this.LastModUserId);
				cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
				cm.Parameters.AddWithValue("@Name", _Name);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@Name", this.Name);
                cm.Parameters.AddWithValue("@Address1", _Address1);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@Address1", this.Address1);
				cm.Parameters.AddWithValue("@Address2", _Address2);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@Address2", this.Address2);
				cm.Parameters.AddWithValue("@City", _City);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@City", this.City);
				cm.Parameters.AddWithValue("@State", _State);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@State", this.State);
				cm.Parameters.AddWithValue("@Country", _Country);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@Country", this.Country);
				cm.Parameters.AddWithValue("@PostalCode", _PostalCode);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@PostalCode", this.PostalCode);
				cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@AddressRemarks", this.AddressRemarks);
				cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_VendorAddress_Update", "@AddressType", this.AddressType);

                SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                newTimestampParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(newTimestampParam);
                SqlParameter newLastModDttmParam = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                newLastModDttmParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(newLastModDttmParam);
                SqlParameter newVersionParam = new SqlParameter("@newVersion", SqlDbType.Int);
                newVersionParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(newVersionParam);

                cm.ExecuteNonQuery();
                // The values read back here are what the next Update sends.
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
                _Version = (int)cm.Parameters["@newVersion"].Value;
            }

			// MarkOld clears the dirty flag after a successful update.
			MarkOld();
		}

        /// <summary>
        /// Self deletion.
        /// </summary>
        internal virtual void DeleteSelf(GenVendor parent, SqlConnection cn)
        {
            // if we're not dirty then don't update the database
            if (!this.IsDirty) return;

            // if we're new then don't update the database
            if (this.IsNew) return;

            // Perform self deletion.
            using (SqlCommand cm = cn.CreateCommand())
			{
				// Called by the list for items in its DeletedList. CSLA marks removed children
				// dirty, so they pass the IsDirty check above.
				cm.CommandType = CommandType.StoredProcedure;
                
                cm.CommandText = "BASE_VendorAddress_Delete";

				cm.Parameters.AddWithValue("@VendorAddressId", _VendorAddressId);
                cm.ExecuteNonQuery();	
            }

            // MarkNew flags the object as new again after its row is deleted, so a later save
            // would insert it rather than update it.
            this.MarkNew();
        }
		#endregion

        #region Criteria

        /// <summary>
        /// Criteria passed to the data portal. The base constructor records VendorAddress as the
        /// type the portal works with.
        /// </summary>
        [Serializable()]
        protected class Criteria : Csla.CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get
                {
                    return _id;
                }
            }

            /// <summary>
            /// -1 means no version was given, which is what the id-only constructor leaves.
            /// </summary>
            protected int _version = -1;

            public Criteria(int id)
                : base(typeof(VendorAddress))
            {
                _id = id;
            }

            public int Version
            {
                get
                {
                    return _version;
                }
            }

            /// <summary>
            /// Carries both an id and a version, for callers that need a specific version.
            /// </summary>
            public Criteria(int id, int version)
                : base(typeof(VendorAddress))
            {
                _id = id;
                _version = version;
            }
        }

        #endregion

    }
}

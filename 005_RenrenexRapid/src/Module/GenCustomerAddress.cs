/*
 * Holds one customer-address row as a CSLA child business object. The fields mirror the table
 * columns, setters record changes, and validation rules check field lengths and that Name is
 * present. A new object gets a temporary negative id from a shared static counter, while a loaded
 * object is filled from the reader by Fetch. During the parent customer's save, the owning list
 * calls GenDoBeforeSave and then Insert, Update or DeleteSelf on the parent's SqlConnection. Those
 * methods call stored procedures, read the new id, timestamp, date and version from output
 * parameters, and then mark the object old.
 */
using System;

using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data;
using System.Data.SqlClient;
using log4net;
using System.ComponentModel;
using System.Data.Common;

//----------------------------------------------------------------

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents one CustomerAddress object (generated base class, editable).
	/// </summary>
    [Serializable()]
	public class GenCustomerAddress : Renrenex.Rapid.Base.RenrenexBusinessBase<CustomerAddress>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp
	{
	
		#region Instance variables declaration
        /// <summary>
        /// Negative for objects not yet inserted (set by SetNewId). Replaced by the database id in
        /// Insert.
        /// </summary>
        protected int _CustomerAddressId;
        /// <summary>
        /// Fetch copies the row's 8 timestamp bytes into this preallocated buffer. Insert and
        /// Update replace it with the array returned by the procedure.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        /// <summary>
        /// Written directly by GenDoBeforeSave before each save, which bypasses the setter.
        /// </summary>
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        protected int _Version;
        /// <summary>
        /// Insert and Update send parent.CustomerId rather than this field, so the saved value
        /// always comes from the owning customer.
        /// </summary>
        protected int _CustomerId;
        protected string _Name = string.Empty;
        protected string _Address1 = string.Empty;
        protected string _Address2 = string.Empty;
        protected string _City = string.Empty;
        protected string _State = string.Empty;
        protected string _Country = string.Empty;
        protected string _PostalCode = string.Empty;
        protected string _AddressRemarks = string.Empty;
        /// <summary>
        /// Null means no address type and is stored as SQL NULL.
        /// </summary>
        protected int? _AddressType;
		#endregion //Instance Variable declaration
		
		#region Log declaration for current class
		/// <summary>
		/// Valid categories for this class are:
        /// Debug:	Display constructor and class level function calls
		/// Info:	not used
		/// Warn:	not used
		/// Error:	not used
		/// Fatal:	not used
        ///
        /// Usage:
        /// Fatal(Message);Error(Message);Warn(Message);Info(Message);Debug(Message);
        /// if(log.IsFatalEnabled){log.Fatal(Message);}if(log.IsErrorEnabled){log.Error(Message);}if(log.IsWarnEnabled){log.Warn(Message);}if(log.IsInfoEnabled){log.Info(Message);}if(log.IsDebugEnabled){log.Debug(Message);}
        /// log.Debug(Message, exceptionObject);
		/// </summary>
		[NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(CustomerAddress));
		#endregion //Log declaration for current class
		
		#region Properties
			//PropertyDescription = "Unique identifier for this record.", ValidationMethodName = "", Description = ""
			/// <summary>
			/// Primary Key of this table
			/// </summary>
            [System.ComponentModel.DataObjectField(true, true)]
            public virtual int CustomerAddressId
            {
                // Read-only. It holds the temporary negative id until Insert stores the database
                // id.
                get
                {
                    return _CustomerAddressId;
                }
            }
            //PropertyDescription = "Timestamp for concurrency checks.", ValidationMethodName = "", Description = ""
            public virtual byte[] Timestamp
            {
                // Returns the internal array itself, not a copy.
                get
                {
                    return _Timestamp;
                }
            }
            //PropertyDescription = "The User who is the last to modify this record. See UserInfo table.", ValidationMethodName = "", Description = ""
            public virtual int LastModUserId
            {
                get
                {
                    return _LastModUserId;
                }
                set
                {
                	// Assigning the current value returns without calling PropertyHasChanged, so
                	// the object is not marked dirty.
                	if (_LastModUserId != value) 
					{
                        _LastModUserId = value;
			            PropertyHasChanged("LastModUserId");
					}
                }
            }
            public virtual SmartDate LastModDttm
            {
                get
                {
                    return _LastModDttm;
                }
                set
                {
                    // Compared by SmartDate inequality, so only a different date raises
                    // PropertyHasChanged.
                    if (_LastModDttm != value)
                    {
                        _LastModDttm = value;
                        PropertyHasChanged("LastModDttm");
                    }
                }
            }
            //PropertyDescription = "", ValidationMethodName = "", Description = ""
            public virtual int Version
            {
                // Read-only. It is set by Fetch, by Insert (from the parent), by Update (from the
                // procedure's output), and by CloneFrom and ResetVersion.
                get
                {
                    return _Version;
                }
            }
            //PropertyDescription = "Foreign Key of Customer table.", ValidationMethodName = "", Description = ""
            public virtual int CustomerId
            {
                get
                {
                    return _CustomerId;
                }
                set
                {
                	if (_CustomerId != value) 
					{
                        _CustomerId = value;
			            PropertyHasChanged("CustomerId");
					}
                }
            }
            //PropertyDescription = "Name of this Address.", ValidationMethodName = "", Description = ""
            public virtual string Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    // Null is turned into an empty string before the comparison. For example,
                    // assigning null while _Name is "" compares "" with "" and leaves the object
                    // unchanged, so the field is never null.
                    if (value == null)
                        value = string.Empty;
                				
                	if (_Name != value) 
					{
                        _Name = value;
			            PropertyHasChanged("Name");
					}
                }
            }
            public virtual string Address1
            {
                get
                {
                    return _Address1;
                }
                set
                {
                    // Same null-to-empty rule as Name. The string setters below follow the same
                    // pattern.
                    if (value == null)
                        value = string.Empty;
                				
                	if (_Address1 != value) 
					{
                        _Address1 = value;
			            PropertyHasChanged("Address1");
					}
                }
            }
            public virtual string Address2
            {
                get
                {
                    return _Address2;
                }
                set
                {
                    if (value == null)
                        value = string.Empty;
                				
                	if (_Address2 != value) 
					{
                        _Address2 = value;
			            PropertyHasChanged("Address2");
					}
                }
            }
            public virtual string City
            {
                get
                {
                    return _City;
                }
                set
                {
                    if (value == null)
                        value = string.Empty;
                				
                	if (_City != value) 
					{
                        _City = value;
			            PropertyHasChanged("City");
					}
                }
            }
            public virtual string State
            {
                get
                {
                    return _State;
                }
                set
                {
                    if (value == null)
                        value = string.Empty;
                				
                	if (_State != value) 
					{
                        _State = value;
			            PropertyHasChanged("State");
					}
                }
            }
            public virtual string Country
            {
                get
                {
                    return _Country;
                }
                set
                {
                    if (value == null)
                        value = string.Empty;
                				
                	if (_Country != value) 
					{
                        _Country = value;
			            PropertyHasChanged("Country");
					}
                }
            }
            public virtual string PostalCode
            {
                get
                {
                    return _PostalCode;
                }
                set
                {
                    if (value == null)
                        value = string.Empty;
                				
                	if (_PostalCode != value) 
					{
                        _PostalCode = value;
			            PropertyHasChanged("PostalCode");
					}
                }
            }
            public virtual string AddressRemarks
            {
                get
                {
                    return _AddressRemarks;
                }
                set
                {
                    if (value == null)
                        value = string.Empty;
                				
                	if (_AddressRemarks != value) 
					{
                        _AddressRemarks = value;
			            PropertyHasChanged("AddressRemarks");
					}
                }
            }
            public virtual int? AddressType
            {
                get
                {
                    return _AddressType;
                }
                set
                {
					// Null is kept as null here and sent to the procedures as DBNull; there is no
					// normalisation like the string setters have.
					if (_AddressType != value) 
						{
					        _AddressType = value;
				            PropertyHasChanged("AddressType");
						}
                }
            }
		#endregion //Properties
		
		#region Calculated Properties

        public virtual System.Collections.Generic.List<BrokenRule> GetFullBrokenRules()
        {
            // Copies the broken rules into a new list, so callers can change the result without
            // touching the object's rule collection.
            System.Collections.Generic.List<BrokenRule> result = new System.Collections.Generic.List<BrokenRule>();
            foreach (BrokenRule rule in this.BrokenRulesCollection)
            {
                result.Add(rule);
            }
            return result;
        }

		#endregion //Calculated Properties
		
	    #region BusinessRules

        protected override void AddBusinessRules()
        {
            // Length limits for each field: Name 100, Address1 200, Address2 200, City 100, State
            // 50, Country 200, PostalCode 20. AddressRemarks has no limit here. A 101-character
            // Name, for example, breaks the first rule.
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Address1", 200));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Address2", 200));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("City", 100));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("State", 50));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Country", 200));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength,
                new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("PostalCode", 20));
            // Because _Name starts as an empty string, this rule is broken on every newly
            // constructed object until a name is set.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            // Runs after the generated rules, so subclasses add their own rules on top of them.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        public bool NoNeedForSaving()
        {
            // Child objects do not answer this question; the message sends callers to the root
            // object.
            Renrenex.Rapid.Base.ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
		
		#endregion //BusinessRules

		#region Authorization Rules

        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Each Can* method returns true here and is virtual, so subclasses can restrict it.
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
        #endregion //Authorization Rules

        /// <summary>
        /// The CSLA base uses this value for object identity. Distinct negative ids keep unsaved
        /// objects apart from each other.
        /// </summary>
        protected override object GetIdValue()
        {
            return _CustomerAddressId;
        }

        #region Factory Methods

        public static void DeleteCustomerAddress(int id)
        {
            // The permission check uses the shared SecurityInstance and not any particular row,
            // and a refusal raises SecurityException before the data portal is called.
            if (!CustomerAddress.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove CustomerAddress");
            // Sends a Criteria holding only the id, so its Version stays -1.
            Csla.DataPortal.Delete(new GenCustomerAddress.Criteria(id));
        }
        #endregion //Factory Methods

        #region Save

        internal virtual void GenDoBeforeSave(GenCustomer parent)
        {
            // Stamps the logged-in user into the field before each save without raising
            // PropertyHasChanged. The DoBeforeSave hook then runs after it.
            _LastModUserId = Renrenex.Rapid.Base.CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenCustomer parent)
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

        #region Cloning

        // Copies from existing source, doesn't delete any emmbeded child before copying
        public virtual void CloneFrom(CustomerAddress source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies the data fields and Version but not the id, timestamp, LastModUserId or
        /// LastModDttm. The target therefore keeps its own identity. MarkDirty makes the copy count
        /// as changed, and rules are checked again after the custom hook has had a chance to change
        /// fields.
        /// </summary>
        protected virtual void CloneFrom(CustomerAddress source, bool doCustomCloneFrom)
        {
            _CustomerId = source._CustomerId;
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
            MarkDirty();
            if (doCustomCloneFrom) DoCustomCloneFrom(source);
            // Now we need to allow the custom part to trigger validation and important rules
            ValidationRules.CheckRules();
            //Comment the line above if you do not wish to process business rules on clone.
        }

        /// <summary>
        /// Hook for subclasses to copy extra state. It is skipped when CloneFrom is called with
        /// doCustomCloneFrom false.
        /// </summary>
        internal virtual void DoCustomCloneFrom(CustomerAddress source) { }

        protected virtual void AddPropertyChangedHandler()
        {
            // Subscribes only when the hook returns a handler. Both constructors and
            // OnDeserialized call this, so objects recreated by deserialization also get the
            // subscription.
            System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                this.PropertyChanged += handler;
        }

        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        #endregion

        #region Id Generator

        /// <summary>
        /// Shared by all instances. Post-decrement hands out -1, -2, -3 and so on.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        private int SetNewId()
        {
            int theId;
            // TimedLock makes reading and decrementing the counter one step for concurrent
            // constructors.
            using (Renrenex.Rapid.Base.TimedLock.Lock(_lastLockObject))
            {
                theId = _lastId--;
                // When the counter reaches int.MinValue, this object gets -1 and the counter is
                // set back to -1.
                if (theId == int.MinValue)
                {
                    theId = -1;
                    _lastId = -1;
                }
                _CustomerAddressId = theId;
            }
            // The id is assigned inside the lock and then returned.
            return _CustomerAddressId;
        }

        #endregion

        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Adds the property-changed handler again on the deserialized object.
            AddPropertyChangedHandler();
        }

        #region	Constructor

        protected GenCustomerAddress()
        {
            // The order matters. The id is set first, then the object is marked as a child,
            // defaults are applied, the handler is added, and finally the rules run. Running the
            // rules last means the broken-rule state reflects the defaults.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Does not call SetNewId, because Fetch takes the id from the row. Fetch also checks
        /// rules, and they are checked again after the handler is added.
        /// </summary>
        protected GenCustomerAddress(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
		#endregion	//Constructor
		
		#region Default Values
        /// <summary>
        /// Hook called by both constructors before any data is loaded or rules are checked.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }
        #endregion

        #region	Class parameters for passing class lavel parameters to the Data Layer.
		
		#region	CriteriaClass
		/// <summary>
		/// Implements parameters to be used in metohods to retrieve, create, update or delete
		/// a CustomerAddress by its Id passed as argument.
		/// </summary>
		[Serializable()]
        protected class Criteria : CriteriaBase
        {
            #region Constructors

            /// <summary>
            /// Passing CustomerAddress to CriteriaBase tells the data portal which type to create.
            /// Version stays -1 with this constructor.
            /// </summary>
            public Criteria(int id)
                : base(typeof(CustomerAddress))
            {
                _id = id;
            }
			
            protected int _id;

            public int Id
            {
                get { return _id; }
            }

            protected int _version = -1;

            public int Version
            {
                get { return _version; }
            }


            /// <summary>
            /// Carries an explicit version together with the id.
            /// </summary>
            public Criteria(int id, int version)
                : base(typeof(CustomerAddress))
            {
                _id = id;
                _version = version;
            }

            #endregion
        }
		
		#endregion	//CriteriaClass

		#endregion	//Class parameters for passing class lavel parameters to the Data Layer.

		#region	Class methods
        public void ResetVersion()
        {
            // Writes the field directly, so the object is not marked dirty.
            _Version = 0;
        }



        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        /// <summary>
        /// The flag is set only while MarkClean runs. Any unknown-property notification raised
        /// during that call is dropped by OnUnknownPropertyChanged below.
        /// </summary>
        internal void MarkAsClean()
        {
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        private bool suppressUnknowPropertyChanged;

        protected override void OnUnknownPropertyChanged()
        {
            // Passes the notification on only when MarkAsClean is not in progress.
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

		#region DataPortalRelatedPartial methods
        /// <summary>
        /// RunLocal makes the data portal run this on the client. It applies the subclass defaults
        /// and then checks rules.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Public so the list can call it on items right after adding them.
        /// </summary>
        public virtual void DoSetDefaultValues() { }

        /// <summary>
        /// Virtual, so subclasses can supply a different parser. By default it returns the shared
        /// PublicInstance.
        /// </summary>
        protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Server-side hooks that receive the open connection. Both do nothing here.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
            return;
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
            return;
        }
		#endregion


		#region Retrieve call
		/// <summary>
		/// Used by CustomerAddress.GetCustomerAddress() factory method to retrieve from the database a CustomerAddress by its Id.
		/// </summary>
        protected virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            // Each column is read by name. GetBytes copies up to 8 bytes into the existing buffer,
            // and AddressType is read as a nullable integer.
            _CustomerAddressId = dr.GetInt32("CustomerAddressId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _LastModUserId = dr.GetInt32("LastModUserId");
            _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
            _Version = dr.GetInt32("Version");
            _CustomerId = dr.GetInt32("CustomerId");
            _Name = dr.GetString("Name");
            _Address1 = dr.GetString("Address1");
            _Address2 = dr.GetString("Address2");
            _City = dr.GetString("City");
            _State = dr.GetString("State");
            _Country = dr.GetString("Country");
            _PostalCode = dr.GetString("PostalCode");
            _AddressRemarks = dr.GetString("AddressRemarks");
            _AddressType = dr.GetNullableInt32("AddressType");

            // MarkOld marks the object as existing in the database and clean, so later saves go to
            // Update rather than Insert.
            MarkOld();
            ValidationRules.CheckRules();
        }
		#endregion

		#region Insert call

        internal virtual void Insert(GenCustomer parent, SqlConnection cn)
        {
            // Returns without writing anything when the object is not dirty.
            if (!IsDirty)
                return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomerAddress_Create";
                cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@LastModUserId", LastModUserId);
                // Version and CustomerId come from the parent customer, which ties the row to the
                // parent's current version.
                cm.Parameters.AddWithValue("@Version", parent.Version);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@Version", parent.Version);
                cm.Parameters.AddWithValue("@CustomerId", parent.CustomerId);
                cm.Parameters.AddWithValue("@Name", _Name);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@Name", Name);
                cm.Parameters.AddWithValue("@Address1", _Address1);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@Address1", Address1);
                cm.Parameters.AddWithValue("@Address2", _Address2);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@Address2", Address2);
                cm.Parameters.AddWithValue("@City", _City);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@City", City);
                cm.Parameters.AddWithValue("@State", _State);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@State", State);
                cm.Parameters.AddWithValue("@Country", _Country);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@Country", Country);
                cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@PostalCode", PostalCode);
                cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@AddressRemarks", AddressRemarks);
                // A null AddressType is sent as DBNull.Value, which becomes SQL NULL. A plain null
                // parameter value would not be sent as NULL.
                cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Create", "@AddressType", AddressType);
                SqlParameter param;
                // Output parameters for the database id, timestamp and modification date.
                param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                // Replaces the temporary negative id with the database id. The timestamp, date and
                // version are also replaced, and then MarkOld records that the object is now
                // saved.
                _CustomerAddressId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
                _Version = parent.Version;
            }
            MarkOld();
        }

		#endregion

		#region Update call

        internal virtual void Update(GenCustomer parent, SqlConnection cn)
        {
            // Unlike Insert, this has no IsDirty check, so every existing item is sent on each
            // save of the list.
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomerAddress_Update";
                cm.Parameters.AddWithValue("@CustomerAddressId", _CustomerAddressId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@CustomerAddressId", CustomerAddressId);
                // Sends the timestamp from the last load or save together with the id.
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@Timestamp", Timestamp);
                cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@LastModUserId", LastModUserId);
                cm.Parameters.AddWithValue("@CustomerId", parent.CustomerId);
                cm.Parameters.AddWithValue("@Name", _Name);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@Name", Name);
                cm.Parameters.AddWithValue("@Address1", _Address1);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@Address1", Address1);
                cm.Parameters.AddWithValue("@Address2", _Address2);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@Address2", Address2);
                cm.Parameters.AddWithValue("@City", _City);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@City", City);
                cm.Parameters.AddWithValue("@State", _State);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@State", State);
                cm.Parameters.AddWithValue("@Country", _Country);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@Country", Country);
                cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@PostalCode", PostalCode);
                cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@AddressRemarks", AddressRemarks);
                cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_CustomerAddress_Update", "@AddressType", AddressType);
                SqlParameter param;
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                // The procedure returns a new version, which replaces _Version, unlike Insert,
                // which copies the parent's version.
                param = new SqlParameter("@newVersion", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
                _Version = (int)cm.Parameters["@newVersion"].Value;
            }
            MarkOld();
        }

		#endregion

		#region Delete call

		/// <summary>
		/// Deletes this CustomerAddress from the database by its Id.
		/// </summary>
        internal virtual void DeleteSelf(GenCustomer parent, SqlConnection cn)
        {
            // Does nothing when the item is not dirty or was never inserted (IsNew), so items
            // added and removed before a save cause no database call.
            if (!IsDirty)
                return;
            if (this.IsNew)
                return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomerAddress_Delete";
                cm.Parameters.AddWithValue("@CustomerAddressId", _CustomerAddressId);
                cm.ExecuteNonQuery();
            }

            // change the object's state to be deleted
            MarkNew();
        }

		#endregion

		#endregion //Class methods
	}	// End of GenCustomerAddress class
	
}	// End of namespace

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Sticky note on a sales order, saved only as a child of GenSalesOrder, which supplies the
	/// order id and version on insert and update.
	/// </summary>
	[Serializable]
	public class GenSalesOrderSticky : RenrenexBusinessBase<SalesOrderSticky>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Contributer Changes

		#endregion
		#region ClassInfo

		#region Fields

		protected int _SalesOrderStickyId;
		protected int _Version;
		protected int _SalesOrderId;
		protected int _LocationX;
		protected int _LocationY;
		protected int _Width;
		protected int _Height;
		protected int _Colour;

		#endregion

		#region Properties

		[DataObjectField(true, true)]
		public virtual int SalesOrderStickyId
		{
			get { return this._SalesOrderStickyId; }
		}

		public virtual byte[] Timestamp
		{
			get { return this._Timestamp; }
		}

		public virtual int Version
		{
			get { return this._Version; }
		}

		public virtual int SalesOrderId
		{
			get { return this._SalesOrderId; }
			set
			{
				if (this._SalesOrderId != value)
				{
					this._SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			}
		}

		public virtual int LocationX
		{
			get { return this._LocationX; }
			set
			{
				if (this._LocationX != value)
				{
					this._LocationX = value;
					PropertyHasChanged("LocationX");
				}
			}
		}

		public virtual int LocationY
		{
			get { return this._LocationY; }
			set
			{
				if (this._LocationY != value)
				{
					this._LocationY = value;
					PropertyHasChanged("LocationY");
				}
			}
		}

		public virtual int Width
		{
			get { return this._Width; }
			set
			{
				if (this._Width != value)
				{
					this._Width = value;
					PropertyHasChanged("Width");
				}
			}
		}

		public virtual int Height
		{
			get { return this._Height; }
			set
			{
				if (this._Height != value)
				{
					this._Height = value;
					PropertyHasChanged("Height");
				}
			}
		}

		public virtual int Colour
		{
			get { return this._Colour; }
			set
			{
				if (this._Colour != value)
				{
					this._Colour = value;
					PropertyHasChanged("Colour");
				}
			}
		}

		public virtual string Text
		{
			get { return this._Text; }
			set
			{
				// Null is stored as an empty string, so the text is never null when sent as @Text
				// or compared below.
				if (value == null)
					value = string.Empty;
				if (this._Text != value)
				{
					this._Text = value;
					PropertyHasChanged("Text");
				}
			}
		}

		#endregion

		#region Validation Rules

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();
			foreach (BrokenRule rule in this.BrokenRulesCollection)
			{
				rules.Add(rule);
			}
			return rules;
		}

		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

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

		protected override object GetIdValue()
		{
			return this._SalesOrderStickyId;
		}

		#region Factory Methods

		/// <summary>
		/// Factory method to delete a <see cref="SalesOrderSticky" /> object.
		/// </summary>
		/// <param name="id">A <see cref="System.Int32" /> value to use on deletion.</param>
		public static void DeleteSalesOrderSticky(Int32 id)
		{
			if (!SalesOrderSticky.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove SalesOrderSticky");
			DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region BubbleEvents

		#region Save

		/// <summary>
		/// Does common actions before save takes place. If you override this
		/// routine, remember to call it in your own code before your own
		/// code is called in an override.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenSalesOrder parent)
		{
			DoBeforeSave();
		}

		/// <summary>
		/// Does common actions after save takes place. If you override this
		/// rutine, remember yo call the process with the same name and base rutine in case
		/// you need to do actions on the child table.
		/// </summary>
		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			DoAfterSave();
		}
		#endregion
		#region Save hook

		/// <summary>
		/// Here the user will place the code performed before Save. It is guaranteed to run
		/// before the Save occurs.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// Here the user will place the code performed after Save. If the Record is New, then
		/// the id of the record will have been already updated, and will be accesible.
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}

		#endregion
		#endregion


		#endregion

		#region Clone

        /// <summary>
        /// Copies the values of another instance into this one.
        /// </summary>
        /// <param name="source"></param>
        public virtual void CloneFrom(SalesOrderSticky source)
        {
            CloneFrom(source, true);
        }

        //Added this overload to avoid calling the property change event the user may have modified when the source is deserialized
        protected virtual void CloneFrom(SalesOrderSticky source, bool doCustomCloneFrom)
        {
            this._SalesOrderId = source._SalesOrderId;
            this._LocationX = source._LocationX;
            this._LocationY = source._LocationY;
            this._Width = source._Width;
            this._Height = source._Height;
            this._Colour = source._Colour;
            this._Text = source._Text;
            // Version is copied but the id and timestamp are not, so the copy keeps its own
            // identity.
            this._Version = source._Version;

            // The copy is marked dirty so the next save writes it, even if every value matches
            // what is stored.
            MarkDirty();
            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            // Rules are rechecked because fields were set directly, bypassing the property setters
            // that would check them.
            ValidationRules.CheckRules();
        }
        internal virtual void DoCustomCloneFrom(SalesOrderSticky source)
        {
        }

		#endregion

		#region Constructor

        //Register handlers to the new Event
        protected virtual void AddPropertyChangedHandler()
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                this.PropertyChanged += handler;
            }
        }
        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

		
		#region Private values for NewObjectIds
		private static int _lastId = -1;
		private static object _lastLockObject = new object();


		/// <summary>
		/// Method used to manage the new objects ids for this kind of object. Each time the Id is queried, 
		/// this method will update the underlying value, so the next Id used will be other one. It uses a 
		/// different lock for each kind of object.
		/// </summary>
		private int SetNewId()
		{
		    // Ids handed out before saving count down from -1 under a shared lock, so unsaved
		    // notes get distinct negative ids that cannot collide with database ids. When the
		    // counter reaches int.MinValue it wraps back to -1.
		    using (TimedLock.Lock(_lastLockObject))
		    {
		        // Post-decrement: the first call returns -1 and leaves -2 for the next.
		        int id = _lastId--;
		        if (id == int.MinValue)
		        {
		            id = -1;
		            _lastId = -1;
		        }
		        _SalesOrderStickyId = id;

		        return _SalesOrderStickyId;
		    }
		}
		#endregion

		/// <summary>
		/// Called after object has been deserialized, in both client and server.
		/// </summary>
		/// <param name="context">Context.</param>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
            //Register the property changed handlers again, as they are not serialized
            this.AddPropertyChangedHandler();
		}
		#endregion

        #region Constructor experiment
		#region Constructor
		/// <summary>
		/// Protected constructor to create a new <see cref="SalesOrderSticky" /> object.
		/// </summary>
		protected GenSalesOrderSticky ()
		{
			// A negative id is needed before anything else, because GetIdValue returns it for
			// equality while the object is unsaved.
			this.SetNewId();
			MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();

		}

		/// <summary>
		/// Protected constructor to create a new <see cref="SalesOrderSticky" />
		/// object, which is filled with values from the database.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected GenSalesOrderSticky(NullableDataReader dr)
		{
			MarkAsChild();
            SetStaticDefaultValues();
			// Values loaded from the reader overwrite the static defaults set just above. No
			// SetNewId is called because Fetch supplies the real id.
			Fetch(dr);
		    // The handler is added after Fetch so that loading values does not fire the custom
		    // property-changed handler.
		    AddPropertyChangedHandler();
            ValidationRules.CheckRules();
		}
        protected virtual void SetStaticDefaultValues()
        {
			// A new note gets colour 1 unless a subclass overrides this.
			this._Colour = 1;
        }
		#endregion
        #endregion

		#region Methods

		public void ResetVersion()
		{
			this._Version = 0;
		}

        /// <summary>
        /// Marks the object as dirty.
        /// </summary>
        internal void MarkAsDirty()
        {
            MarkDirty();
        }
        /// <summary>
        /// Marks the object as clean without raising an unknown property change.
        /// </summary>
        internal void MarkAsClean()
        {
            // The flag stops MarkClean from raising an unknown-property change to bound listeners.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        private bool suppressUnknowPropertyChanged;
        protected override void OnUnknownPropertyChanged()
        {
            if (!this.suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }

		#endregion

		#region Data Access - Client-Side

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Do nothing. Can be re-implemented in subclass to, for instance, run SqlConnection.Open()
		/// before updating 
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		/// <summary>
		/// Do nothing. Can be re-implemented in subclass.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}


		[RunLocal]
		protected override void DataPortal_Create()
		{
		    this.DoSetDefaultValues();

			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		protected virtual void Fetch(NullableDataReader dr)
		{
			this._SalesOrderStickyId = dr.GetInt32("SalesOrderStickyId");
			// Reads 8 bytes into the existing buffer, the size of a SQL timestamp.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			this._Version = dr.GetInt32("Version");
			this._SalesOrderId = dr.GetInt32("SalesOrderId");
			this._LocationX = dr.GetInt32("LocationX");
			this._LocationY = dr.GetInt32("LocationY");
			this._Width = dr.GetInt32("Width");
			this._Height = dr.GetInt32("Height");
			this._Colour = dr.GetInt32("Colour");
			this._Text = dr.GetString("Text");
			MarkOld();

			ValidationRules.CheckRules();
		}

            
        internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
        {
			// Clean new items are skipped and so stay new; an untouched new note is never
			// inserted.
			if (!this.IsDirty)
				return;

            using (SqlCommand command = cn.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "SO_SalesOrderSticky_Create";
                // Version and SalesOrderId come from the parent, not this object, so notes follow
                // the order's current version.
                command.Parameters.AddWithValue("@Version", parent.Version);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@Version", parent.Version);
                command.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
                command.Parameters.AddWithValue("@LocationX", this._LocationX);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@LocationX", this.LocationX);
                command.Parameters.AddWithValue("@LocationY", this._LocationY);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@LocationY", this.LocationY);
                command.Parameters.AddWithValue("@Width", this._Width);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@Width", this.Width);
                command.Parameters.AddWithValue("@Height", this._Height);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@Height", this.Height);
                command.Parameters.AddWithValue("@Colour", this._Colour);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@Colour", this.Colour);
                command.Parameters.AddWithValue("@Text", this._Text);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Create", "@Text", this.Text);
                
                SqlParameter outputParameter = new SqlParameter("@newId", SqlDbType.Int);
                outputParameter.Direction = ParameterDirection.Output;
                command.Parameters.Add(outputParameter);

                outputParameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                outputParameter.Direction = ParameterDirection.Output;
                command.Parameters.Add(outputParameter);

                command.ExecuteNonQuery();

                // Both outputs must be read after execution; the timestamp is needed by the next
                // Update for the concurrency check.
                this._SalesOrderStickyId = (int)command.Parameters["@newId"].Value;
                this._Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
				this._Version = parent.Version;
            }

            MarkOld();
        }

        internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
        {
            using (SqlCommand command = cn.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "SO_SalesOrderSticky_Update";
                
                command.Parameters.AddWithValue("@SalesOrderStickyId", this._SalesOrderStickyId);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@SalesOrderStickyId", this.SalesOrderStickyId);
                // The stored timestamp is what the procedure compares for optimistic concurrency;
                // it must be the one from the last fetch or save.
                command.Parameters.AddWithValue("@Timestamp", this._Timestamp);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@Timestamp", this.Timestamp);
                command.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
                command.Parameters.AddWithValue("@LocationX", this._LocationX);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@LocationX", this.LocationX);
                command.Parameters.AddWithValue("@LocationY", this._LocationY);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@LocationY", this.LocationY);
                command.Parameters.AddWithValue("@Width", this._Width);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@Width", this.Width);
                command.Parameters.AddWithValue("@Height", this._Height);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@Height", this.Height);
                command.Parameters.AddWithValue("@Colour", this._Colour);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@Colour", this.Colour);
                command.Parameters.AddWithValue("@Text", this._Text);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderSticky_Update", "@Text", this.Text);
                
                SqlParameter outputParameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                outputParameter.Direction = ParameterDirection.Output;
                command.Parameters.Add(outputParameter);

                SqlParameter outputParameter2 = new SqlParameter("@newVersion", SqlDbType.Int);
                outputParameter2.Direction = ParameterDirection.Output;
                command.Parameters.Add(outputParameter2);

                command.ExecuteNonQuery();

                this._Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
                // The procedure returns the new version, replacing the local one.
                this._Version = (int)command.Parameters["@newVersion"].Value;
            }

            MarkOld();
        }

        internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
        {
            // Only dirty, already-saved notes are deleted in the database; a new note was never
            // stored, so there is nothing to remove.
            if (!this.IsDirty)
                return;

			if (this.IsNew)
				return;

            using (SqlCommand command = cn.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "SO_SalesOrderSticky_Delete";
                command.Parameters.AddWithValue("@SalesOrderStickyId", this._SalesOrderStickyId);

                command.ExecuteNonQuery();
            }

            // After deletion the object counts as new again, so saving it later would insert it.
            MarkNew();

        }
        #endregion
        #region Criteria
        /// <summary>
        /// Used to filter the search of an object to one element, with
        /// the specified Id. If you want to get the element with Id X, then
        /// you have to create an instance of this class, passing X as the
        /// parameter, and use it as a parameter in the Fetch call.
        /// </summary>

        [Serializable]
        protected class Criteria : Csla.CriteriaBase
        {
            protected Int32 _id;
            public Int32 Id { get { return _id; } }
            #region Versioning
			//This property is used to fetch a specific version of the instance
			protected Int32 _version = -1;			
			public Criteria(Int32 id) : base(typeof(SalesOrderSticky))
            { _id = id; }
            public Int32 Version { get { return _version; } }
            public Criteria(Int32 id, Int32 version)
                : base(typeof(SalesOrderSticky))
            { _id = id; _version = version; }
			#endregion
        }
        #endregion
		#region Additional members

		#region Internal Constructors

		protected byte[] _Timestamp = new byte[8];
		protected string _Text = string.Empty;

		#endregion
		#region static
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(SalesOrderSticky));
		#endregion
		#endregion
	}
}

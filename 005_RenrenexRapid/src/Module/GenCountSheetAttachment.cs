/*
 * Generated base for a count sheet attachment child object, which links a count sheet id to a file
 * attachment id. A new object gets a temporary negative id from a shared counter. A fetched object
 * loads its id, timestamp and both links from a data reader and is marked old. The parent count
 * sheet's save reaches Insert, Update and DeleteSelf through the list, passing the parent and an
 * open connection; the parent's CountSheetId is written rather than the local field. Empty virtual
 * hooks such as DoBeforeSave, DoSetDefaultValues and DoGetPropertyChangedEventHandler let a
 * subclass add behaviour.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Validation;
using System.Data;
using System.Data.SqlClient;
using Csla.Data;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenCountSheetAttachment : RenrenexBusinessBase<CountSheetAttachment>,IRenrenexBusinessBase, IAttachmentListObject,
        Renrenex.Rapid.Base.IObjectWithTimestamp
	 {
		#region Business Methods


		/// <summary>
		/// Starts at 0. The default constructor sets it to a negative temporary value through
		/// SetNewId, and Insert or Fetch replaces it with the database id.
		/// </summary>
		protected int _CountSheetAttachmentId = 0;
		protected Int32 _CountSheetId = 0;
		protected Int32 _FileAttachmentId = 0;
		/// <summary>
		/// Eight-byte row version. Fetch copies into this buffer, while Insert and Update replace
		/// it with the array returned by the stored procedure.
		/// </summary>
		protected Byte[] _Timestamp = new Byte[8];
		/// <summary>
		/// True only while MarkAsClean runs, so that the notification raised inside MarkClean is
		/// skipped.
		/// </summary>
		private bool suppressUnknowPropertyChanged;

        public int Id
        {
            get
            {
                return _CountSheetAttachmentId;
            }
        }

        /// <summary>
        /// Returns the local count sheet id. Insert and Update write the parent's CountSheetId
        /// instead, so the two can differ.
        /// </summary>
        public int ParentId
        {
            get
            {
                return _CountSheetId;
            }
        }
        

        /// <summary>
        /// Marked as primary key and identity for data binding tools. It is read-only because the
        /// value comes from SetNewId, Insert or Fetch.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
		public virtual int CountSheetAttachmentId 
		{
			get 
			{
				return _CountSheetAttachmentId;
			}
		}

		/// <summary>
		/// Gets the data used to control optimistic concurrency.
		/// </summary>
        /// <value>The timestamp.</value>
        public virtual Byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}	
		
		/// <summary>
		/// Gets or sets the Count Sheet Id.
		/// </summary>
        /// <value>The count sheet id.</value>
        public virtual Int32 CountSheetId
        {
            get
            {
    			return _CountSheetId;
            }
            set
            {
                // Because of the equality check, assigning the current value neither marks the
                // object dirty nor raises PropertyChanged.
                if (_CountSheetId != value)
                {
                    _CountSheetId = value;
                    PropertyHasChanged("CountSheetId");
                }
            }
        }

		/// <summary>
		/// Gets or sets the File Attachment Id.
		/// </summary>
        /// <value>The file attachment id.</value>
        public virtual Int32 FileAttachmentId
        {
            get
            {
    			return _FileAttachmentId;
            }
            set
            {
                if (_FileAttachmentId != value)
                {
                    _FileAttachmentId = value;
                    PropertyHasChanged("FileAttachmentId");
                }
            }
        }

		#region IRenrenexBaseObject Members

		/// <summary>
		/// Copies the current broken rules into a new list. Later rule checks don't change the
		/// copy, though it holds the same BrokenRule instances.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> fullBrokenList = new List<BrokenRule>();

			foreach (BrokenRule tmpBR in BrokenRulesCollection)
			{
				fullBrokenList.Add(tmpBR);
			}

			return fullBrokenList;
		}

			
	            
		protected override void AddBusinessRules() 
		{
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules() 
		{

		}
        
        
        /// <summary>
        /// Child objects don't implement this check. The call reports through
        /// ApplicationFlowException that only the root object does.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

		protected override void AddAuthorizationRules()
		{
		}
        
        #endregion

				/// <summary>
		/// Determines whether the current user can add a new <see cref="CountSheetAttachment"/> object.
		/// </summary>
		/// <returns><c>True</c> if the user can add this object; otherwise, <c>False</c>.</returns>	
		public virtual bool CanAddObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Determines whether the current user can get a <see cref="CountSheetAttachment"/> object.
		/// </summary>
		/// <returns><c>True</c> if the user can get this object; otherwise, <c>False</c>.</returns>
		public virtual bool CanGetObject()
		{
			bool result = true;
			return result;
		}


		
		/// <summary>
		/// Determines whether the current user can delete a <see cref="CountSheetAttachment"/> object.
		/// </summary>
		/// <returns><c>True</c> if the user can delete this object; otherwise, <c>False</c>.</returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Determines whether the current user can edit a <see cref="CountSheetAttachment"/> object.
		/// </summary>
		/// <returns><c>True</c> if the user can edit this object; otherwise, <c>False</c>.</returns>
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// The base framework uses this value as the object's identity, so unsaved objects are told
		/// apart by their distinct negative ids.
		/// </summary>
		protected override object GetIdValue()
		{
			return _CountSheetAttachmentId;
		}
		#endregion

		#region Factory Methods

		#region Delete

		/// <summary>
		/// Checks permission on the shared security instance first, then asks the data portal to
		/// delete the row with this id. With the shown defaults, CanDeleteObject returns true.
		/// </summary>
		public static void DeleteCountSheetAttachment(int id)
		{
		    if (!CountSheetAttachment.SecurityInstance.CanDeleteObject())
		        throw new System.Security.SecurityException("User not authorized to remove CountSheetAttachment");

			Csla.DataPortal.Delete(new Criteria(id));
		}

		#endregion


		#endregion

		#region Save Hooks

		/// <summary>
		/// The parent argument is not used here; the call only forwards to DoBeforeSave.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenCountSheet parent)
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenCountSheet parent)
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

		#region CloneFrom

		public virtual void CloneFrom(CountSheetAttachment source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Copies only the two link ids, not the id or the timestamp, so the target keeps its own
		/// id. MarkDirty makes sure Insert or Update doesn't skip it. The custom hook runs before
		/// the rules are rechecked, so its changes are validated too.
		/// </summary>
		protected virtual void CloneFrom(CountSheetAttachment source, bool doCustomCloneFrom)
		{
			_CountSheetId = source._CountSheetId;
			_FileAttachmentId = source._FileAttachmentId;
			MarkDirty();
			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(CountSheetAttachment source)
		{
		}

		#endregion

		#region Standard Nested DataPortal

		#region Nested Criteria

		/// <summary>
		/// Carries the id for the data portal delete call. The type passed to the base tells the
		/// portal which class handles the request.
		/// </summary>
		[Serializable]
		protected class Criteria : Csla.CriteriaBase
		{
			
			protected int _id = 0;

			public int Id
			{
				get
				{
					return _id;
				}
			}
		
			public Criteria(int id) : base(typeof(CountSheetAttachment))
			{
				_id = id;
			}

		}

		#endregion

		#region Pseudo Constructors and Destructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected GenCountSheetAttachment()
		{
            // The temporary id is assigned first. The object is then marked as a child so it is
            // saved through its parent. Static defaults are set before the handler is attached, so
            // setting them triggers no custom handling, and rules run last on the final values.
            SetNewId();            
			MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		protected GenCountSheetAttachment(NullableDataReader dr)
		{
			// SetNewId is not called here because Fetch overwrites the id with the stored value.
			MarkAsChild();
            SetStaticDefaultValues();
			Fetch(dr);
            AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

        protected virtual void SetStaticDefaultValues()
        {
        }
        
        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(CountSheetAttachment));
		

		#endregion

		#region Shared Methods

		internal void MarkAsDirty()
		{
		    this.MarkDirty();
		}

		/// <summary>
		/// The flag makes OnUnknownPropertyChanged skip its notification while MarkClean runs, so
		/// cleaning the object doesn't look like a change to listeners.
		/// </summary>
		internal void MarkAsClean()
		{
			suppressUnknowPropertyChanged = true;
		    this.MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}


       
        #endregion

        #region Internal Methods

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
        #endregion

		#region DataPortal Override Private Methods


		

		#region Create

		[RunLocal()]
		protected override void DataPortal_Create()
		{
            DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

        public virtual void DoSetDefaultValues ()
        {
        }
		#endregion

		#region Fetch

		/// <summary>
		/// Columns are read by name, and the timestamp is copied into the existing eight-byte
		/// buffer. MarkOld then clears the new and dirty flags, so a later save updates the row
		/// only if something changes.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_CountSheetAttachmentId = dr.GetInt32("CountSheetAttachmentId");
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_CountSheetId = dr.GetInt32("CountSheetId");
			_FileAttachmentId = dr.GetInt32("FileAttachmentId");

			MarkOld();
			ValidationRules.CheckRules();
		}
        #endregion

		#region Insert

		internal virtual void Insert(GenCountSheet parent, SqlConnection cn)
		{
			// Returns without any database call when nothing has changed.
			if (!IsDirty) return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_CountSheetAttachment_Create";
				// The count sheet id comes from the parent rather than from the local
				// _CountSheetId field.
				cm.Parameters.AddWithValue("@CountSheetId", parent.CountSheetId);
				cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId); UsageTracker.Instance.QueueUpField("INV_CountSheetAttachment_Create", "@FileAttachmentId", FileAttachmentId);
				SqlParameter param;
				// These output parameters receive the generated id and row version. After
				// execution they replace the temporary negative id and the timestamp.
				param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				cm.ExecuteNonQuery();

				_CountSheetAttachmentId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
			}
			// Clears the new and dirty flags, so the list's next Update sends this item to Update
			// instead of Insert.
			MarkOld();
		}

        #endregion

		#region Update

		internal virtual void Update(GenCountSheet parent, SqlConnection cn)
		{
			if (!IsDirty) return;
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_CountSheetAttachment_Update";
				cm.Parameters.AddWithValue("@CountSheetAttachmentId", _CountSheetAttachmentId); UsageTracker.Instance.QueueUpField("INV_CountSheetAttachment_Update", "@CountSheetAttachmentId", CountSheetAttachmentId);
				// Sending the stored row version supports optimistic concurrency. The version
				// returned after execution is kept for the next update.
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp); UsageTracker.Instance.QueueUpField("INV_CountSheetAttachment_Update", "@Timestamp", Timestamp);
				cm.Parameters.AddWithValue("@CountSheetId", parent.CountSheetId);
				cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId); UsageTracker.Instance.QueueUpField("INV_CountSheetAttachment_Update", "@FileAttachmentId", FileAttachmentId);
				SqlParameter param;
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				cm.ExecuteNonQuery();

				_Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
			}
			MarkOld();
		}
        #endregion

		#region Delete Self

		internal virtual void DeleteSelf(GenCountSheet parent, SqlConnection cn)
		{
			// Returns early for clean objects and for objects that were never inserted, since a
			// new object has no row to delete.
			if (!IsDirty) return;
			// if we're not dirty then don't update the database
			if (this.IsNew) return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "INV_CountSheetAttachment_Delete";
				cm.Parameters.AddWithValue("@CountSheetAttachmentId", _CountSheetAttachmentId);
				cm.ExecuteNonQuery();
			}
			// Flags the object as new again, since no row exists for it any more.
			this.MarkNew();
		}

		#endregion

		#endregion

		/// <summary>
		/// Deserialization runs no constructor, so the custom handler is attached here, as the
		/// constructors do.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			this.AddPropertyChangedHandler();
		}



		#endregion
        #region ID Counter Static
        
        /// <summary>
        /// Shared by all instances. Each new object takes the current value and then decrements it,
        /// under a lock on _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        #endregion

        #region Shared Business Rules

        #endregion

        #region Dynamic Business Rules

		#region AddBusinessRule
		/// <summary>
		/// Does nothing when the hook returns null, which is what the default hook returns.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
				this.PropertyChanged += handler;
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		#endregion

		#endregion

		#region SetNewId
		/// <summary>
		/// For example, the first call returns -1 and leaves -2, and the next call returns -2. When
		/// the value taken reaches Int32.MinValue, both the returned id and the counter are reset
		/// to -1.
		/// </summary>
		private int SetNewId()
		{
			int idToReturn;
            using (TimedLock.Lock(_lastLockObject))
            {
                idToReturn = _lastId--;
                if (idToReturn == Int32.MinValue)
                {
                    idToReturn = -1;
                    _lastId = -1;
                }
                _CountSheetAttachmentId = idToReturn;
				return _CountSheetAttachmentId;
            }
		}
		#endregion
	}
}

/*
 * Holds a sales-order attachment as a child business object that links a sales order id to a file
 * attachment id, together with its child list. The parent GenSalesOrder drives saving through the
 * list's Update, which deletes removed items first and then inserts new items and updates existing
 * ones. Each of these calls a stored procedure on the connection the parent passes in. New objects
 * get temporary negative ids from a static counter shared by all instances. The database row's id
 * and timestamp are read back after each write. The empty Do… virtual methods are hooks for
 * subclasses to fill.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrenex.Rapid.Base;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenSalesOrderAttachment : RenrenexBusinessBase<SalesOrderAttachment>, IRenrenexBusinessBase, IAttachmentListObject, IObjectWithTimestamp
	{
        #region Business Methods
		protected int _SalesOrderAttachmentId;
        
		protected int _SalesOrderId;
		protected int _FileAttachmentId;
        /// <summary>
        /// True only while MarkAsClean runs, so that OnUnknownPropertyChanged stays silent during
        /// MarkClean.
        /// </summary>
        private bool suppressUnknowPropertyChanged;

		#region IAttachmentListObject
		/// <summary>
		/// Id and ParentId expose the object's own key and its sales order key through
		/// IAttachmentListObject.
		/// </summary>
		public int Id
		{
			get { return _SalesOrderAttachmentId; }
		}
		public int ParentId
		{
			get { return _SalesOrderId; }
		}
		#endregion

		[System.ComponentModel.DataObjectField (true, true)]
		public virtual int SalesOrderAttachmentId
		{
			get
			{
				return _SalesOrderAttachmentId;
			}
		}
		public virtual byte[] Timestamp
		{
			get { return this._Timestamp; }
		}
		public virtual int SalesOrderId
		{
			get
			{
				return _SalesOrderId;
			}
			set
			{
				// Assigning the value already held does not call PropertyHasChanged, so the object
				// is not marked dirty and its rules are not re-run.
				if (_SalesOrderId != value)
				{
					_SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			}
		}
		public virtual int FileAttachmentId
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

        /// <summary>
        /// Copies BrokenRulesCollection into a new List, so callers get a snapshot that does not
        /// change as rules are re-checked.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> tmpList = new List<BrokenRule>();
            foreach (BrokenRule br in this.BrokenRulesCollection)
            {
                tmpList.Add(br);
            }
            return tmpList;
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

		#region Authorization Rules
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// All four checks return true here; subclasses override them to restrict access, and
		/// DeleteSalesOrderAttachment consults CanDeleteObject.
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

		/// <summary>
		/// CSLA uses this value for identity, so two unsaved objects differ by their distinct
		/// temporary negative ids.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SalesOrderAttachmentId;
		}
        
		#endregion

		#region Factory Methods
		/// <summary>
		/// Factory method. Deletes a <see cref="SalesOrderAttachment" /> object from the database, based on given criteria.
		/// </summary>
		/// <param name="id">The Id.</param>
        public static void DeleteSalesOrderAttachment(int id)
		{
			// Checks permission before sending a Criteria that carries the id through the data
			// portal.
			if (!SalesOrderAttachment.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove SalesOrderAttachment");

			Csla.DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region Event Handlers
		#endregion

		#region Data Access
		/// <summary>
		/// The parent argument is not passed on; the hook takes no arguments.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenSalesOrder parent)
		{
			DoBeforeSave();
		}
		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			DoAfterSave();
		}
		internal virtual void DoBeforeSave()
		{
		}
		internal virtual void DoAfterSave()
		{
		}

		/// <summary>
		/// Only copy from a valid instance for the exact same type
		/// </summary>
		public virtual void CloneFrom(SalesOrderAttachment source)
		{
			CloneFrom(source, true);
		}
		/// <summary>
		/// Copies only SalesOrderId and FileAttachmentId, so the target keeps its own id and
		/// timestamp and stays a separate object. It is then marked dirty, the custom hook runs,
		/// and the rules are checked last so that they see all copied values.
		/// </summary>
		protected virtual void CloneFrom(SalesOrderAttachment source, Boolean doCustomCloneFrom)
		{
			this._SalesOrderId = source._SalesOrderId;
			this._FileAttachmentId = source._FileAttachmentId;

			// Note that this also marks the property as modified
			this.MarkDirty();

			if ( doCustomCloneFrom )
			{
				DoCustomCloneFrom(source);
			}
            // always `re-check the rules' since so many properties may
            // have been affected
			this.ValidationRules.CheckRules();
		}
		internal virtual void DoCustomCloneFrom(SalesOrderAttachment source)
		{
		}


        // regenerate the handler when the object is created - i.e. in
        // the constructor, and during deserialization
		protected virtual void AddPropertyChangedHandler()
		{
			// When DoGetPropertyChangedEventHandler returns null, which is the default, nothing is
			// attached.
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if ( null != handler )
				this.PropertyChanged += handler;
		}
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}


		/// <summary>
		/// Hands out ids counting down from the shared counter: with _lastId at -1, the first call
		/// returns -1 and leaves -2, and the next returns -2. When the value reaches int.MinValue,
		/// the counter is reset and -1 is handed out again.
		/// </summary>
		private int SetNewId()
		{
			int result;

			// The counter is static and shared across instances, so the read-and-decrement is done
			// under a lock.
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;

				if (result == int.MinValue)
				{
					result = -1;
					_lastId = -1;
				}

				this._SalesOrderAttachmentId = result;

				result = this._SalesOrderAttachmentId;
			}

			return result;
		}


		protected override void OnDeserialized(StreamingContext context)
		{
			AddPropertyChangedHandler();
		}
		#endregion
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SalesOrderAttachment));

		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		#region Factory Methods

		/// <summary>
		/// The timestamp is eight bytes long, which matches the eight bytes Fetch copies from the
		/// Timestamp column.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		/// <summary>
		/// Builds a new child: it takes a temporary id, is marked as a child, sets its defaults,
		/// attaches the handler, and then validates.
		/// </summary>
		protected GenSalesOrderAttachment()
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
            AddPropertyChangedHandler();
            // check rules always, basically
            // since otherwise it's only checked when one sets a property and if the defaults don't validate, user can't proceed
			this.ValidationRules.CheckRules();
		}
		/// <summary>
		/// Skips SetNewId because Fetch takes the id from the row.
		/// </summary>
		protected GenSalesOrderAttachment(NullableDataReader dr)
		{
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();
            // check rules always, basically
            // since otherwise it's only checked when one sets a property and if the defaults don't validate, user can't proceed
			this.ValidationRules.CheckRules();
		}
		protected virtual void SetStaticDefaultValues()
		{
		}

		internal void MarkAsDirty()
		{
			this.MarkDirty();
		}
		internal void MarkAsClean()
		{
			this.suppressUnknowPropertyChanged = true;
			this.MarkClean();
			this.suppressUnknowPropertyChanged = false;
		}
		/// <summary>
		/// When the suppression flag is set, the base notification is skipped.
		/// </summary>
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}
		protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
		}
		protected virtual void DoBeforeSaveServer(SqlConnection cn )
		{
		}
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}
		/// <summary>
		/// RunLocal makes this run on the client without a trip to the data portal server.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
            // changes don't make it dirty anyway
            base.ValidationRules.CheckRules();
		}
		public virtual void DoSetDefaultValues()
		{
		}
		/// <summary>
		/// Reads the columns by name. MarkOld flags the object as existing and clean, so a later
		/// save chooses Update instead of Insert.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{

			_SalesOrderAttachmentId = dr.GetInt32("SalesOrderAttachmentId");
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			_SalesOrderId = dr.GetInt32("SalesOrderId");
			_FileAttachmentId = dr.GetInt32("FileAttachmentId");
			this.MarkOld();
            this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Clean objects are skipped. The sales order id comes from the parent rather than
		/// _SalesOrderId, so a parent that was just inserted supplies its new key.
		/// </summary>
		internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
		{
			if ( ! this.IsDirty )
				return;
			
			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrderAttachment_Create";
				
		cmd.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
		cmd.Parameters.AddWithValue("@FileAttachmentId", this._FileAttachmentId);
		UsageTracker.Instance.QueueUpField("SO_SalesOrderAttachment_Create", "@FileAttachmentId", this.FileAttachmentId);
				
				SqlParameter param;
		param = new SqlParameter("@newId", SqlDbType.Int);
		param.Direction = ParameterDirection.Output;
		cmd.Parameters.Add(param);
		param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
		param.Direction = ParameterDirection.Output;
		cmd.Parameters.Add(param);

				cmd.ExecuteNonQuery();
		// The output parameters are read only after ExecuteNonQuery has filled them; the temporary
		// negative id is replaced here.
		this._SalesOrderAttachmentId = (int)cmd.Parameters["@newId"].Value;
				this._Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				
					
			}
            // Rules are checked before MarkOld, so the object ends up flagged as existing and
            // clean.
            this.ValidationRules.CheckRules();
			this.MarkOld();
		}

		/// <summary>
		/// Sends the timestamp held from the last fetch or save, then stores the new timestamp the
		/// procedure returns for the next update.
		/// </summary>
		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			if ( ! this.IsDirty )
				return;
			
			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrderAttachment_Update";
				cmd.Parameters.AddWithValue("@SalesOrderAttachmentId", this._SalesOrderAttachmentId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderAttachment_Update", "@SalesOrderAttachmentId", this.SalesOrderAttachmentId);
				cmd.Parameters.AddWithValue("@Timestamp", this._Timestamp);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderAttachment_Update", "@Timestamp", this.Timestamp);
				cmd.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cmd.Parameters.AddWithValue("@FileAttachmentId", this._FileAttachmentId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderAttachment_Update", "@FileAttachmentId", this.FileAttachmentId);
				
				SqlParameter param;
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				cmd.ExecuteNonQuery();
				this._Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
					
			}
            this.ValidationRules.CheckRules();
			this.MarkOld();
		}

		/// <summary>
		/// An object still new was never stored, so nothing is deleted for it.
		/// </summary>
		internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
		{
			// if we're not dirty then don't update the database
			if ( ! this.IsDirty )
				return ;
			if (this.IsNew)
				return;

			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrderAttachment_Delete";
				cmd.Parameters.AddWithValue("@SalesOrderAttachmentId", this._SalesOrderAttachmentId);
				
				cmd.ExecuteNonQuery();
			}

            // immediately make this object object to a state where it is ok for it to be added to the Deleted collection
            // this way an exception in further processing won't result in rescanning of the broken object
            this.MarkNew();
		}

		#endregion

		#region itemCriteria
		#region Criteria

		/// <summary>
		/// Carries the id to the data portal; the base receives SalesOrderAttachment as the object
		/// type.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			public int Id
			{
				get { return this._id; }
			}

			public Criteria(int id) : base (typeof(SalesOrderAttachment))
			{
				_id = id;
			}

		}
		#endregion

		#endregion
	}
	[Serializable]
    public class GenSalesOrderAttachmentList : BusinessListBase<SalesOrderAttachmentList, SalesOrderAttachment>
	{

		#region Business Methods

		#region Additional properties and methods
		/// <summary>
		/// Returns a 1-based position, so the third item gives 3; it returns null when the item is
		/// not in the list.
		/// </summary>
		public virtual int? GetLineNumber(SalesOrderAttachment item)
		{
			for (int i=0; i < this.Count; i++ )
			{
				if ( item == this[i] )
				{
					return i + 1;
				}
			}
			return null;
		}
		/// <summary>
		/// The item is added to the list before DoSetDefaultValues runs.
		/// </summary>
		public virtual void AddNewSalesOrderAttachment()
		{
			SalesOrderAttachment retVal = SalesOrderAttachment.NewSalesOrderAttachment();
			this.Add(retVal);
			retVal.DoSetDefaultValues();
		}

        // back compat
        public SalesOrderAttachment AddNew()
        {
            SalesOrderAttachment retVal = SalesOrderAttachment.NewSalesOrderAttachment();
            this.Add(retVal);
            retVal.DoSetDefaultValues();
            return retVal;
        }

		// nominal, not sharing with inner class
		override protected object AddNewCore()
		{
			SalesOrderAttachment retVal = SalesOrderAttachment.NewSalesOrderAttachment();
			this.Add(retVal);
			retVal.DoSetDefaultValues();
			return retVal;
		}


		#endregion

		#endregion // Business Methods

		#region Factory Methods
		/// <summary>
		/// AllowNew lets bound controls create rows through AddNewCore.
		/// </summary>
		protected GenSalesOrderAttachmentList()
		{
			// Use factory methods and DataPortal.Create() 
			// to create objects (instead of invoking this
			// constructor directly).
			
			AllowNew = true;
			MarkAsChild();
		}

        /// <summary>
        /// Runs the list hook first, then each child's hook in list order.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenSalesOrder parent)
        {
            DoBeforeSave(parent);
            foreach (SalesOrderAttachment childObj in this)
            {
                childObj.GenDoBeforeSave(parent);
            }
        }
        internal virtual void DoBeforeSave(GenSalesOrder parent)
        {
        }
		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			DoAfterSave(parent);
            foreach (SalesOrderAttachment childObj in this)
            {
                childObj.GenDoAfterSave(parent);
            }
		}
		internal virtual void DoAfterSave(GenSalesOrder parent)
		{
		}
		/// <summary>
		/// Only copy from a valid instance for the exact same type
		/// </summary>
		public virtual void CloneFrom(SalesOrderAttachmentList source)
		{
			// making sure that all events are triggered correctly
			// there are handlers out there that expect these events
			this.RaiseListChangedEvents = false;

			// Iterates over a copy, because removing items while enumerating the list itself would
			// fail.
			List<SalesOrderAttachment> toRemove = new List<SalesOrderAttachment>(this);

			//uninit me
			foreach (SalesOrderAttachment item in toRemove)
			{
				this.Remove(item);
			}

			//init myself with child item of the source object
			foreach (SalesOrderAttachment sourceItem in source)
			{
				SalesOrderAttachment targetItem = SalesOrderAttachment.NewSalesOrderAttachment();
				targetItem.CloneFrom(sourceItem);
				this.Add(targetItem);
			}

			this.RaiseListChangedEvents = true;
		}
		#region Data Access

		/// <summary>
		/// Clears the list first, then turns each row the reader yields into a child. List change
		/// notifications are off during the load.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(SalesOrderAttachment.GetSalesOrderAttachment(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Deletions run before inserts and updates, and the deleted list is cleared once all
		/// deletes have succeeded.
		/// </summary>
		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			this.RaiseListChangedEvents = false;
			

			foreach (SalesOrderAttachment item in DeletedList)
			{
				item.DeleteSelf(parent, cn);
			}
			DeletedList.Clear();

			{
				// child object
				foreach (SalesOrderAttachment item in this)
				{
					if ( item.IsNew )
					{
						item.Insert(parent, cn);
					}
					else
					{
						item.Update(parent, cn);
					}
				}
				// If any save throws, this line is not reached and notifications stay off.
				this.RaiseListChangedEvents = true;
			}
		}

		#endregion

		/// <summary>
		/// Export BO to List<SalesOrderAttachment>
		/// Pagination needs list but cannot support BO and BOL directly...
		/// </summary>
		public virtual List<SalesOrderAttachment> ExportToList()
		{
			// Copies references into a plain List; the items stay the same objects.
			List<SalesOrderAttachment> resultList = new List<SalesOrderAttachment>();
			
			foreach (SalesOrderAttachment item in this)
			{
				resultList.Add(item);
			}
            return resultList;
		}
		#endregion
	}
}

/*
 * A CSLA child business object for one link between a work order and a file attachment, holding
 * the link id, the two foreign keys and a row timestamp. Newly built instances take a temporary
 * negative id from a counter shared by all instances, while instances built from a data reader
 * copy the row and are marked old. The parent work order drives persistence by passing an open
 * connection to Insert, Update or DeleteSelf, which run stored procedures and refresh the id or
 * timestamp from output parameters. Empty virtual hooks let derived classes add rules, defaults,
 * clone logic, event handlers and before or after save actions.
 */
using System;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using log4net;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Core;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module {

	[Serializable()]
	public class GenWorkOrderAttachment : RenrenexBusinessBase<WorkOrderAttachment>, IRenrenexBusinessBase, IAttachmentListObject, IObjectWithTimestamp {
		#region Attributes
		protected int _WorkOrderAttachmentId = 0;
		protected int _WorkOrderId = 0;
		protected int _FileAttachmentId = 0;
		/// <summary>
		/// Eight bytes are preallocated because Fetch copies exactly eight bytes into this existing
		/// buffer; Insert and Update replace the whole array with the one the procedure returns.
		/// </summary>
		protected byte []_Timestamp = new byte[8];

		#endregion

		#region IAttachmentListObject

		public int Id{
			get { return this._WorkOrderAttachmentId; }
		}

		public int ParentId {
			get { return this._WorkOrderId; }
		}

		#endregion

		#region Business Properties and Methods
		[DataObjectField(true, true)]
		public virtual int WorkOrderAttachmentId {
			get { return _WorkOrderAttachmentId; }
		}

		public virtual byte[] Timestamp {
			get { return _Timestamp; }
		}

		public virtual int WorkOrderId {
			get { return _WorkOrderId; }
			set {
				// Assigning the current value again skips PropertyHasChanged, so the object does
				// not become dirty and is not written on the next save.
				if (_WorkOrderId != value) {
					_WorkOrderId = value;
					PropertyHasChanged("WorkOrderId");
				}
			}
		}

		public virtual int FileAttachmentId {
			get { return _FileAttachmentId; }
			set {
				if (_FileAttachmentId != value) {
					_FileAttachmentId = value;
					PropertyHasChanged("FileAttachmentId");
				}
			}
		}

		/// <summary>
		/// Used by service layer
		/// </summary>
		/// <returns>A list of broken rules</returns>
		public virtual List<BrokenRule> GetFullBrokenRules() {
			List<BrokenRule> fullBrokenRules = new List<BrokenRule>();
			// The rules are copied into a new list, so callers can add to or remove from the
			// result without touching the object's own BrokenRulesCollection.
			foreach (BrokenRule brokenRule in this.BrokenRulesCollection) {
				fullBrokenRules.Add(brokenRule);
			}

			return fullBrokenRules;
		}
		/// <summary>
		/// Rules come only from DoAddCustomBusinessRules, which is empty here, so any validation
		/// must be added by overriding that hook.
		/// </summary>
		protected override void AddBusinessRules() {
			// Calling DoAddCustomBusinessRules for custom rules
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// 新增 business rules。
		/// 子類別之間是 new 的關係，這裡不做 override ( protected virtual )。
		/// 這樣可以寫某個class 自己的 DoAddCustomBusinessRules，
		/// 而不怕被更後來的更高層子類別 override。
		/// </summary>
		protected virtual void DoAddCustomBusinessRules(){
			// Put custom rules here
		}

		public bool NoNeedForSaving() {
			// Child objects are saved through their parent, so asking a child whether it needs
			// saving is treated as a flow error.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		/// <summary>
		/// New, Get, Edit, Delete, etc.
		/// </summary>
		protected override void AddAuthorizationRules() {
		}

		#endregion

		#region Factory Methods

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

		public virtual bool CanEditObject() {
			bool result = true;
			return result;
		}

		#endregion

		#region DataPortal Hooks
		protected override object GetIdValue() {
			return _WorkOrderAttachmentId;
		}
		#endregion

		#region Private Fields
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(WorkOrderAttachment));
		/// <summary>
		/// Starts at -1 and counts down under the lock below, giving each new unsaved object its
		/// own negative id until Insert replaces it with the database id.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new Object();
		#endregion

		#region Criteria
		[Serializable()]
		protected class Criteria : CriteriaBase {
			protected int _id;
			public int Id {
				get { return _id; }
			}

			/// <summary>
			/// The criteria carries the id and the business type to DataPortal.Delete so the data
			/// portal can find the delete handler.
			/// </summary>
			public Criteria(int id): base(typeof(WorkOrderAttachment)) {
				this._id = id;
			}
		}
		#endregion

		#region Delete
		public static void DeleteWorkOrderAttachment(int id) {
			// The permission check runs before the data portal call, so a refusal throws
			// SecurityException and nothing is deleted.
			if (!WorkOrderAttachment.SecurityInstance.CanDeleteObject()) {
				throw new SecurityException("User not authorized to remove WorkOrderAttachment");
			}

			DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region Save Overrides
		internal virtual void GenDoBeforeSave(GenWorkOrder parent) {
			// Do some parent related actions before saving.
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenWorkOrder parent) {
			// Do some parent related actions after saving.
			DoAfterSave();
		}

		internal virtual void DoBeforeSave() {
			// Do some actions before saving.
		}

		internal virtual void DoAfterSave() {
			// Do some actions after saving.
		}
		#endregion

		#region Clone (Optional)

		public virtual void CloneFrom(WorkOrderAttachment source){
			// Do not modify this method since it's auto-generated codes.
			// Modify CloneFrom(WorkOrderAttachment source, bool doCustomCloneFrom) instead.
			this.CloneFrom(source, true);
		}

		protected virtual void CloneFrom(WorkOrderAttachment source, bool doCustomCloneFrom){
			// Only the two foreign keys are copied; the target keeps its own id and timestamp, so
			// a clone into a new object is inserted as a separate row.
			this._WorkOrderId = source._WorkOrderId;
			this._FileAttachmentId = source._FileAttachmentId;
			// The fields were set directly without PropertyHasChanged, so the object must be
			// marked dirty here or the copy would never be saved.
			MarkDirty();
			if ( doCustomCloneFrom )
				this.DoCustomCloneFrom(source);
			// Rules run last so they see both the copied fields and any custom values.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Copies custom values from the source.
		/// </summary>
		/// <param name="source"></param>
		internal virtual void DoCustomCloneFrom(WorkOrderAttachment source){
			// Do not modify, or it will be overwritten.
			// Write codes you want in WorkOrderAttachment instead.
		}
		#endregion

		#region Event handling
		/// <summary>
		/// Skip auto generated codes. Auto generated codes here cause overhead.
		/// </summary>
		protected virtual void AddPropertyChangedHandler() {
			PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
			if (eventHandler != null) {
				this.PropertyChanged += eventHandler;
			}
		}

		/// <summary>
		/// Add this method for setting properties causing events.
		/// </summary>
		/// <returns></returns>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
			return null;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// The id is set first, then the object is marked as a child so it is saved only through
		/// its parent; rules run last, after defaults and handlers are in place.
		/// </summary>
		protected GenWorkOrderAttachment() {
			this.SetNewId();
			this.MarkAsChild();
			this.SetStaticDefaultValues();
			this.AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Set the new id to the next unused negative number.
		/// </summary>
		/// <returns>The new id.</returns>
		private int SetNewId() {
			int newId;
			// The lock serializes access to the shared counter across threads creating objects at
			// once.
			using (TimedLock.Lock(_lastLockObject)) {
				// Post-decrement hands out the current counter and then lowers it: the first call
				// gets -1 and leaves -2, the next gets -2. When the value handed out reaches
				// int.MinValue, the id becomes -1 and the counter restarts at -1.
				newId = _lastId--;
				if (newId == int.MinValue) {
					newId = -1;
					_lastId = -1;
				}
				this._WorkOrderAttachmentId = newId;
				newId = this._WorkOrderAttachmentId;
			}
			return newId;
		}

		/// <summary>
		/// No negative id is assigned here because Fetch sets the real id from the row.
		/// </summary>
		protected GenWorkOrderAttachment(NullableDataReader dr) {
			this.MarkAsChild();
			this.SetStaticDefaultValues();
			Fetch(dr);
			this.AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues() {
			// Set default values that are NOT object dependent.
			// Add DoSetDefaultValues for default values that are object dependent.
		}

		internal void MarkAsDirty() {
			MarkDirty();
		}

		internal void MarkAsClean() {
			// While MarkClean runs, the unknown-property notification it raises is swallowed by
			// OnUnknownPropertyChanged below, so bound listeners are not told every property
			// changed.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		private bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged(){
			if (!suppressUnknowPropertyChanged) {
				base.OnUnknownPropertyChanged();
			}
		}

		#endregion

		#region DataPortal methods

		/// <summary>
		/// Handlers attached in the constructor do not survive serialization, so they are attached
		/// again once the object crosses the data portal.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context){
			this.AddPropertyChangedHandler();
		}
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
			return SqlErrorParser.PublicInstance;
		}

		protected virtual void DoBeforeSaveServer(SqlConnection cn) {
		}

		protected virtual void DoAfterSaveServer(SqlConnection cn) {
		}


		/// <summary>
		/// RunLocal makes creation run in the calling process, since setting defaults needs no
		/// database.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create() {
			this.DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues() {
			// Sets instance dependent default values.
		}
		#endregion

		#region Private Methods

		protected virtual void Fetch(NullableDataReader dr) {
			this._WorkOrderAttachmentId = dr.GetInt32("WorkOrderAttachmentId");
			// Copies eight bytes into the preallocated buffer rather than allocating a new array.
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);

			this._WorkOrderId = dr.GetInt32("WorkOrderId");
			this._FileAttachmentId = dr.GetInt32("FileAttachmentId");
			// Marking old makes the object count as existing and clean, so an unchanged row is
			// skipped and a changed one goes to Update instead of Insert.
			MarkOld();
			ValidationRules.CheckRules();
		}

		internal virtual void Insert(GenWorkOrder parent, SqlConnection cn) {
			// An unchanged child returns without touching the database.
			if (!this.IsDirty) return;

			using (SqlCommand command = cn.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "INV_WorkOrderAttachment_Create";
				// The parent's id is used rather than _WorkOrderId, so the row is linked to
				// whichever parent is doing the save.
				command.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);
				command.Parameters.AddWithValue("@FileAttachmentId", this._FileAttachmentId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderAttachment_Create", "@FileAttachmentId", this.FileAttachmentId);
				SqlParameter parameter;
				parameter = new SqlParameter("@newId", SqlDbType.Int);
				parameter.Direction = ParameterDirection.Output;
				command.Parameters.Add(parameter);
				parameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				parameter.Direction = ParameterDirection.Output;
				command.Parameters.Add(parameter);
				command.ExecuteNonQuery();
				// The temporary negative id is replaced by the id the procedure returns, and the
				// timestamp by the new row version.
				this._WorkOrderAttachmentId = (int)command.Parameters["@newId"].Value;
				this._Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
			}
			// After marking old, the next save of this child goes through Update.
			MarkOld();
		}

		internal virtual void Update(GenWorkOrder parent, SqlConnection cn) {
			if (!this.IsDirty) return;

			using (SqlCommand command = cn.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "INV_WorkOrderAttachment_Update";
				command.Parameters.AddWithValue("@WorkOrderAttachmentId", this._WorkOrderAttachmentId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderAttachment_Update", "@WorkOrderAttachmentId", this.WorkOrderAttachmentId);
				// The timestamp held since the last fetch or save is sent; the new value read back
				// after execution replaces it, so the next Update sends the latest one.
				command.Parameters.AddWithValue("@Timestamp", this._Timestamp);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderAttachment_Update", "@Timestamp", this.Timestamp);
				command.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);
				command.Parameters.AddWithValue("@FileAttachmentId", this._FileAttachmentId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderAttachment_Update", "@FileAttachmentId", this.FileAttachmentId);
				SqlParameter parameter;
				parameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				parameter.Direction = ParameterDirection.Output;
				command.Parameters.Add(parameter);
				command.ExecuteNonQuery();
				this._Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
			}
			MarkOld();
		}

		internal virtual void DeleteSelf(GenWorkOrder parent, SqlConnection cn) {
			// if we're not dirty then don't update the database
			if (!this.IsDirty) return;
			// if we're new then don't update the database
			if (this.IsNew) return;
			// Do Delete Self
			using (SqlCommand command = cn.CreateCommand()) {
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "INV_WorkOrderAttachment_Delete";
				command.Parameters.AddWithValue("@WorkOrderAttachmentId", this._WorkOrderAttachmentId);
				command.ExecuteNonQuery();
			}
			// Marking new after the delete means the object again counts as absent from the
			// database, so saving it once more would run Insert.
			this.MarkNew();
		}
		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	[Serializable()]
	public class GenWorkOrderAttachmentList : BusinessListBase<WorkOrderAttachmentList, WorkOrderAttachment> {
		#region methods
		/// <summary>
		/// Returns a one-based position found by reference rather than by equality, or null when
		/// the item is not in the list.
		/// </summary>
		public virtual int? GetLineNumber(WorkOrderAttachment item) {
			for(int i = 0; i < this.Count; i++) {
				if (object.ReferenceEquals(item, this[i])) {
					return i+1;
				}
			}
			return null;
		}

		public virtual void AddNewWorkOrderAttachment() {
			WorkOrderAttachment child = WorkOrderAttachment.NewWorkOrderAttachment();
			this.Add(child);
			// Defaults are set after the child is added, so code in DoSetDefaultValues can already
			// reach the parent list.
			child.DoSetDefaultValues();
		}

		public WorkOrderAttachment AddNew() {
			WorkOrderAttachment child = WorkOrderAttachment.NewWorkOrderAttachment();
			this.Add(child);
			child.DoSetDefaultValues();
			return child;
		}

		/// <summary>
		/// Skip AddNewCore for custom action.
		/// Call AddNew() directly to create new WorkOrderAttachment and get it back.
		/// </summary>
		/// <returns></returns>
		protected override object AddNewCore() {
			WorkOrderAttachment child = WorkOrderAttachment.NewWorkOrderAttachment();
			this.Add(child);
			child.DoSetDefaultValues();
			return child;
		}

		#region Constructor
		protected GenWorkOrderAttachmentList() {
			AllowNew = true;
			MarkAsChild();
		}
		#endregion

		#region Save
		internal virtual void GenDoBeforeSave(GenWorkOrder parent) {
			//Do some actions before saving.
			this.DoBeforeSave(parent);

			// Do some actions for each WorkOrderAttachment in the list
			foreach (WorkOrderAttachment child in this) {
				child.GenDoBeforeSave(parent);
			}
		}

		/// <summary>
		/// Add some actions to be done before saving.
		/// </summary>
		internal virtual void DoBeforeSave(GenWorkOrder parent) {
		}

		internal virtual void GenDoAfterSave(GenWorkOrder parent) {
			// Do some actions after saving.
			this.DoAfterSave(parent);

			// Do some actions for each WorkOrderAttachment in the list
			foreach (WorkOrderAttachment child in this) {
				child.GenDoAfterSave(parent);
			}
		}

		/// <summary>
		/// Add some actions to be done after saving.
		/// </summary>
		internal virtual void DoAfterSave(GenWorkOrder parent) {
		}
		#endregion

		#region Clone (Optional)

		public virtual void CloneFrom(WorkOrderAttachmentList source){
			RaiseListChangedEvents = false;
			// Iterates over a copy because Remove changes the list. Removed items go to
			// DeletedList and are deleted on save.
			List<WorkOrderAttachment> fakeDeleteList = new List<WorkOrderAttachment>(this);
			foreach (WorkOrderAttachment item in fakeDeleteList) {
				// Removed items are kept in DeletedList and deleted when the root object saves
				this.Remove(item);
			}
			foreach(WorkOrderAttachment each in source){
				// Each source row becomes a new object with a fresh negative id, so it is inserted
				// on save rather than updating the source's rows.
				WorkOrderAttachment newRow = WorkOrderAttachment.NewWorkOrderAttachment();
				newRow.CloneFrom(each);
				this.Add(newRow);
			}
			RaiseListChangedEvents = true;
		}

		#endregion

		internal virtual void Fetch(NullableDataReader dr) {
			RaiseListChangedEvents = false;
			// Clear runs while list change events are off, so bound controls get no notification
			// for each removed item.
			this.Clear();
			while (dr.Read()) {
				this.Add(WorkOrderAttachment.GetWorkOrderAttachment(dr));
			}
			RaiseListChangedEvents = true;
		}

		internal virtual void Update(GenWorkOrder parent, SqlConnection cn) {
			RaiseListChangedEvents = false;
			// Deletes run before inserts and updates, so removed rows are gone before current
			// children are written.
			foreach (WorkOrderAttachment child in this.DeletedList) {
				child.DeleteSelf(parent, cn);
			}
			// now that they are deleted, remove them from memory too
			this.DeletedList.Clear();

			// add/update any current child objects
			foreach (WorkOrderAttachment child in this) {
				// Unsaved children with temporary ids are inserted, and loaded ones are updated.
				// Both calls return at once for clean children.
				if (child.IsNew) {
					child.Insert(parent, cn);
				} else {
					child.Update(parent, cn);
				}
			}
			RaiseListChangedEvents = true;
		}
		#endregion

		public virtual List<WorkOrderAttachment> ExportToList() {
			// Create a new list for exporting purpose only.
			List<WorkOrderAttachment> list = new List<WorkOrderAttachment>();

			// Populate the list with the contents from this WorkOrderAttachmentList.
			foreach (WorkOrderAttachment each in this) {
				list.Add(each);
			}

			return list;
		}
	}
}

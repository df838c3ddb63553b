using System;
using System.Collections.Generic;
using Csla;
using System.Data.SqlClient;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Child list of a service's attachments, saved through the parent's connection.
	/// </summary>
	[Serializable]
	public class GenServiceAttachmentList : BusinessListBase<ServiceAttachmentList, ServiceAttachment>
	{

		/// <summary>
		/// Returns the Line Number for this item
		/// null if not found.
		/// </summary>
		/// <param name="item" type="Rapid.Inventory.ServiceAttachment">
		///     <para>
		/// The item that we are looking for.
		///     </para>
		/// </param>
		public virtual int? GetLineNumber(ServiceAttachment item) {
			// Items are matched by reference, not equality; line numbers are 1-based, so the first
			// item returns 1.
			for (int i = 0; i < this.Count; i++) {
				if (((object)item) == this[i]) {
					return i + 1;
				}
			}
			return null;
		}



		/// <summary>
		/// Forces the list to create a new ServiceAttachment
		/// without passing any parameters to <see cref="ServiceAttachment.NewServiceAttachment"/> constructor
		/// </summary>
		public virtual void AddNewServiceAttachment() {
			// The item is added before defaults are set, so defaults run while it already belongs
			// to the list.
			ServiceAttachment item = ServiceAttachment.NewServiceAttachment();
			this.Add(item);

			item.DoSetDefaultValues();
		}


		/// <summary>
		/// Forces the list to create a new ServiceAttachmentList item
		/// without passing any parameters to <see cref="ServiceAttachment.NewServiceAttachment"/> constructor
		/// </summary>
		public ServiceAttachment AddNew() {
			ServiceAttachment item = ServiceAttachment.NewServiceAttachment();
			this.Add(item);

			item.DoSetDefaultValues();

			return item;
		}

		/// <summary>
		/// Corrects the default list base behavior which adds a new item
		/// each time the user does <see cref="ServiceAttachment.New"/>
		/// even after the user deletes all items.
		/// </summary>
		protected override object AddNewCore() {
			// Creates the item directly so new rows from bound grids get the same defaults as
			// AddNew.
			ServiceAttachment item = ServiceAttachment.NewServiceAttachment();
			this.Add(item);

			item.DoSetDefaultValues();

			return item;
		}



		#region Constructor

		/// <summary>
		/// Creates a new <see cref="ServiceAttachment"/> object.
		/// </summary>
		protected GenServiceAttachmentList() {
			AllowNew = true;
			// Marked as child so it is saved only through its parent service, never on its own.
			MarkAsChild();
		}

		#endregion

		#region DataAccess

		#region Update
		/// <summary>
		/// The list's own hook runs before each item's hook.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenService parent) {
			this.DoBeforeSave(parent);
			foreach (ServiceAttachment item in this) {
				item.GenDoBeforeSave(parent);
			}
		}

		internal virtual void DoBeforeSave(GenService parent) {
			//Override Point
		}
		internal virtual void GenDoAfterSave(GenService parent) {
			this.DoAfterSave(parent);
			foreach (ServiceAttachment item in this) {
				item.GenDoAfterSave(parent);
			}

		}

		internal virtual void DoAfterSave(GenService parent) {
			//Override Point
		}
		#endregion

		#region CloneFrom

		public virtual void CloneFrom(ServiceAttachmentList source) {
			this.RaiseListChangedEvents = false;
			// Removes from a snapshot because removing while enumerating the list itself would
			// fail.
			List<ServiceAttachment> oldList = new List<ServiceAttachment>(this);
			foreach (ServiceAttachment item in oldList) {
				this.Remove(item);
			}

			foreach (ServiceAttachment item in source) {
				// Each source item is copied into a new object, so the two lists share no items.
				ServiceAttachment newItem = ServiceAttachment.NewServiceAttachment();
				newItem.CloneFrom(item);
				this.Add(newItem);
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion


		#region Fetch Method

		internal virtual void Fetch(NullableDataReader dr) {
			this.RaiseListChangedEvents = false;
			// Cleared first so a repeated fetch replaces rows rather than appending them.
			this.Clear();

			while (dr.Read()) {
				this.Add(ServiceAttachment.GetServiceAttachment(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion

		#region Update Method

		internal virtual void Update(GenService parent, SqlConnection cn) {
			this.RaiseListChangedEvents = false;
			// Deletes run before inserts and updates, and the deleted list is cleared so the same
			// rows are not deleted twice on a later save.
			foreach (ServiceAttachment item in this.DeletedList) {
				item.DeleteSelf(parent, cn);
			}
			this.DeletedList.Clear();

			foreach (ServiceAttachment item in this) {
				if (item.IsNew) {
					item.Insert(parent, cn);
				} else {
					item.Update(parent, cn);
				}
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion


		#region ExportToList

		public virtual List<ServiceAttachment> ExportToList() {
			List<ServiceAttachment> list = new List<ServiceAttachment>();
			foreach (ServiceAttachment item in this) {
				list.Add(item);
			}
			return list;
		}

		#endregion




		#endregion



	}
}

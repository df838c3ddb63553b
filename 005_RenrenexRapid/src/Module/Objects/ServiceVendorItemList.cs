using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// ServiceVendorItem collection of a <see cref="Service"/> (editable child list).
	/// </summary>
	[Serializable()]
	public class ServiceVendorItemList : BusinessListBase<ServiceVendorItemList, ServiceVendorItem>
	{
		/// <summary>
		/// Gets or sets the parent <see cref="Service"/> object pointer.
		/// </summary>
		[NotUndoable]
		[NonSerialized]
		private Service _ParentService;

		#region Constructors and Factories
		internal static ServiceVendorItemList NewServiceVendorItemList()
		{
			return new ServiceVendorItemList();
		}

		public Service ParentService
		{
			get { return _ParentService; }
			internal set { _ParentService = value; }
		}

		internal ServiceVendorItemList()
		{
			/* Use factory methods and do not use direct creation. */
			AllowNew = true;
			MarkAsChild();
		}
		#endregion

		public ServiceVendorItem AddNew()
		{
			ServiceVendorItem item = ServiceVendorItem.NewServiceVendorItem();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		protected override object AddNewCore()
		{
			return AddNew();
		}

		#region pre/post Save methods.

		internal virtual void GenDoBeforeSave(GenService parent)
		{
			foreach (ServiceVendorItem child in this)
			{
				child.GenDoBeforeSave(parent);
			}
		}

		internal virtual void GenDoAfterSave(GenService parent)
		{
			foreach (ServiceVendorItem child in this)
			{
				child.GenDoAfterSave(parent);
			}
		}
		#endregion

		#region Clone
		public virtual void CloneFrom(ServiceVendorItemList source)
		{
			RaiseListChangedEvents = false;
			List<ServiceVendorItem> itemsToRemove = new List<ServiceVendorItem>(this);
			foreach (ServiceVendorItem item in itemsToRemove)
			{
				Remove(item);
			}

			foreach (ServiceVendorItem source_item in source)
			{
				// Each copy is a new item with its own negative id, so saving the list inserts new
				// rows rather than touching the source's rows.
				ServiceVendorItem new_item = ServiceVendorItem.NewServiceVendorItem();
				new_item.CloneFrom(source_item);
				Add(new_item);
			}

			RaiseListChangedEvents = true;
		}
		#endregion

		#region Fetch
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(ServiceVendorItem.GetServiceVendorItem(dr));
			}
			RaiseListChangedEvents = true;
		}
		#endregion

		#region Update
		/// <summary>
		/// Save all objects of the collection to the database: deleted items first, then new
		/// items are inserted and the others updated.
		/// </summary>
		internal virtual void Update(GenService parent, SqlConnection cn)
		{
			RaiseListChangedEvents = false;
			foreach (ServiceVendorItem item in DeletedList)
			{
				item.DeleteSelf(parent, cn);
			}
			DeletedList.Clear();

			foreach (ServiceVendorItem item in this)
			{
				if (item.IsNew)
				{
					item.Insert(parent, cn);
				}
				else
				{
					item.Update(parent, cn);
				}
			}
			RaiseListChangedEvents = true;
		}
		#endregion
	}
}

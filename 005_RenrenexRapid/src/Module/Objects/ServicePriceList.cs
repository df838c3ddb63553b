using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// ServicePrice collection of a <see cref="Service"/> (editable child list).
	/// </summary>
	[Serializable()]
	public class ServicePriceList : BusinessListBase<ServicePriceList, ServicePrice>
	{
		/// <summary>
		/// Gets or sets the parent <see cref="Service"/> object pointer.
		/// </summary>
		[NotUndoable]
		[NonSerialized]
		private Service _ParentService;

		#region Constructors and Factories
		internal static ServicePriceList NewServicePriceList()
		{
			return new ServicePriceList();
		}

		public Service ParentService
		{
			get { return _ParentService; }
			internal set { _ParentService = value; }
		}

		internal ServicePriceList()
		{
			/* Use factory methods and do not use direct creation. */
			AllowNew = true;
			MarkAsChild();
		}
		#endregion

		public ServicePrice AddNew()
		{
			ServicePrice item = ServicePrice.NewServicePrice();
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
			foreach (ServicePrice child in this)
			{
				child.GenDoBeforeSave(parent);
			}
		}

		internal virtual void GenDoAfterSave(GenService parent)
		{
			foreach (ServicePrice child in this)
			{
				child.GenDoAfterSave(parent);
			}
		}
		#endregion

		#region Clone
		public virtual void CloneFrom(ServicePriceList source)
		{
			RaiseListChangedEvents = false;
			List<ServicePrice> itemsToRemove = new List<ServicePrice>(this);
			foreach (ServicePrice item in itemsToRemove)
			{
				Remove(item);
			}

			foreach (ServicePrice source_item in source)
			{
				// Each copy is a new item with its own negative id, so saving the list inserts new
				// rows rather than touching the source's rows.
				ServicePrice new_item = ServicePrice.NewServicePrice();
				new_item.CloneFrom(source_item);
				Add(new_item);
			}

			RaiseListChangedEvents = true;
		}

		public void ResetVersion()
		{
			foreach (ServicePrice item in this)
			{
				item.ResetVersion();
			}
		}
		#endregion

		#region Fetch
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(ServicePrice.GetServicePrice(dr));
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
			foreach (ServicePrice item in DeletedList)
			{
				item.DeleteSelf(parent, cn);
			}
			DeletedList.Clear();

			foreach (ServicePrice item in this)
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

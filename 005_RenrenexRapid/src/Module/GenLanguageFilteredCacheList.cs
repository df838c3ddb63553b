using System;
using System.ComponentModel;
using System.Collections;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla;

namespace Renrenex.Rapid.Module
{
	public class GenLanguageFilteredCacheList : IFilteredCacheList
	{
		protected CompoundFilterProvider filter;
		protected ArrayList _FilteredArrayList;
		
		public virtual ICacheListManager CacheListManager
		{
			get { return LanguageCacheListManager.Instance; }
		}

		#region Event Handling

		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

		internal GenLanguageFilteredCacheList(CompoundFilterProvider filter)
		{
			this.filter = filter;
			// The list is built before subscribing, so it is populated even if no cache update
			// ever arrives.
			RebuildFilteredArrayList();
			((ICacheUpdater)this.CacheListManager).WeakSubscribe(this.CacheListManager_CacheUpdatedEvent);
		}

		/// <summary>
		/// Runs on each cache change. The list is rebuilt before listeners are told, so handlers
		/// read the new contents.
		/// </summary>
		protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
		{
			RebuildFilteredArrayList();
			RaiseUpdateEvent();
		}

		public void WeakSubscribe(EventHandler handler)
		{
			cacheUpdatedEvent.AddHandler(handler);
		}

		public void Unsubscribe(EventHandler handler)
		{
			cacheUpdatedEvent.RemoveHandler(handler);
		}

		private void RaiseUpdateEvent()
		{
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// Returns the shared list itself. A rebuild replaces the reference rather than changing
		/// this instance, so callers keep whatever snapshot they already hold.
		/// </summary>
		public virtual ArrayList GetFilteredArrayList()
		{
			return _FilteredArrayList;
		}

		public virtual void RebuildFilteredArrayList()
		{
			// Serializes rebuilds that could otherwise run together from construction and cache
			// events.
			using (TimedLock.Lock(this))
			{
				//use a sorted list, sorted on Name
				//use a filtered list

				FilterSortBindingList<LanguageCacheObject> CacheList = FilterSortBindingList<LanguageCacheObject>.New(LanguageCacheListManager.Instance.Cache);

				try
				{
					CacheList.ApplyFilterSort(filter, "Name", ListSortDirection.Ascending);

					// The result is copied into a plain ArrayList before the filtered view is
					// disposed in the finally block.
					_FilteredArrayList = this.CopyToArrayList(CacheList);
				}
				finally
				{
					if (CacheList != null)
						((IDisposable)CacheList).Dispose();
				}
			}
		}

		/// <summary>
		/// Any value that is not an int, including null during new mode, keeps the standard list.
		/// </summary>
		public virtual bool CanReuseStandardList(object idValue)
		{
			//during new mode this can be null
			if (!(idValue is int?))
				return true;

			//check if the value is in the standard arraylist
			ArrayList stdArrayList = GetFilteredArrayList();

			// The probe sets only LanguageId, so a match depends on the equality of
			// LanguageCacheObject.
			LanguageCacheObject loEntity = new LanguageCacheObject();
			loEntity.LanguageId = (int)idValue;

			if (stdArrayList.Contains(loEntity))
				return true; //it's in the standard arraylist already

			//it's not in the standard arraylist, so make sure it exists in the cache list
			if (!LanguageCacheListManager.Instance.Cache.Contains(loEntity))
				return true; //this just makes sure we don't execute the statements below for no reason

			//it's not in the standard arraylist, but exists in the cache list
			//in this case I need to create a specific combo list
			return false;
		}

		/// <summary>
		/// When the value is hidden by the filter but still cached, builds a one-off list that also
		/// contains it. The cached standard list is left untouched.
		/// </summary>
		public virtual ArrayList GetFilteredArrayList(object includeValue)
		{
			//check if the include value corresponds to the standard arraylist
			if (CanReuseStandardList(includeValue))
				return _FilteredArrayList;

			//the value should be included, but it doesn't correspond to the standard arraylist
			using (FilterSortBindingList<LanguageCacheObject> CacheList = FilterSortBindingList<LanguageCacheObject>.New(LanguageCacheListManager.Instance.Cache))
			{
				// Wraps the existing filter and adds an include filter for the requested id, so
				// that one entry appears alongside the normally visible ones.
				CompoundFilterProvider newFilter = new CompoundFilterProvider();
				newFilter.addFilter(new SimpleFilter(null, new FilterProvider(this.filter.Filter), null));
				newFilter.addIncludeFilter(new SimpleFilter("LanguageId", includeValue));
				CacheList.ApplyFilterSort(newFilter, "Name", ListSortDirection.Ascending);

				return this.CopyToArrayList(CacheList);
			}
		}
		
		
		protected virtual ArrayList CopyToArrayList(FilterSortBindingList<LanguageCacheObject> list)
		{
			ArrayList arrayList = new ArrayList(list.Count);
			
			foreach (LanguageCacheObject o in list)
			{
				arrayList.Add(o);
			}

			return arrayList;

		}
	}
}

/*
 * A lazily created single manager that subscribes to LanguageCacheListManager when it is first
 * constructed. Each cache update rebuilds the display data source from the current cache and then
 * notifies this manager's own subscribers. As a result, listeners see the new list by the time
 * their handler runs.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;

	/// <summary>
	/// Contains a singleton display data source that automatically updates
	/// whne the internal list is changed
	/// </summary>
	public class LanguageCacheDisplayDataSourceManager : IDisplayDataSourceManager
	{
		private static LanguageCacheDisplayDataSourceManager instance;

		public static LanguageCacheDisplayDataSourceManager Instance
		{
			get
			{
				if (instance == null) instance = new LanguageCacheDisplayDataSourceManager();
				return instance;
			}
		}

		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

		private LanguageCacheDisplayDataSourceManager()
		{
			LanguageCacheListManager.Instance.WeakSubscribe(new EventHandler(Instance_CacheUpdatedEvent));
		}

		private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
		{
			// Replaces the reference rather than editing the old list, so code holding an earlier
			// DisplayDataSource keeps the old contents and must read the property again after the
			// event.
			displayDataSource = new LanguageCacheDisplayDataSource();
			RaiseUpdateEvent();
		}

		private LanguageCacheDisplayDataSource displayDataSource;

		public LanguageCacheDisplayDataSource DisplayDataSource
		{
			get
			{
				// Built here only if no cache update has already created one.
				if (displayDataSource == null) displayDataSource = new LanguageCacheDisplayDataSource();
				return displayDataSource;
			}
		}

		#region IDisplayDataSourceManager Members

		public IDisplayDataSource DataSource
		{
			get { return DisplayDataSource; }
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
			cacheUpdatedEvent.Invoke(this,EventArgs.Empty);
		}

		#endregion
	}
}

/*
 * Keeps one shared, lazily built list of item ids and names for combo boxes, and rebuilds it
 * whenever the item cache announces an update. The first read of Instance creates the manager, and
 * its constructor weakly subscribes to ItemCacheListManager. Each later cache update replaces the
 * stored ItemCacheDisplayDataSource with a fresh copy and then raises this manager's own weak
 * event, so listeners that re-read DisplayDataSource in their handler get the new list. Until an
 * update arrives, DisplayDataSource builds the list on first read and returns that same instance
 * afterwards.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
	{
	public class ItemCacheDisplayDataSourceManager : IDisplayDataSourceManager
		{
		#region Variables and Properties
		#region Static Variables
		private static ItemCacheDisplayDataSourceManager instance;
		#endregion
		#endregion

		#region Static Properties
		public static ItemCacheDisplayDataSourceManager Instance
			{
			get
				{
				if( instance == null )
					instance = new ItemCacheDisplayDataSourceManager();
				return instance;
				}
			}
		#endregion

		#region Instance Properties
		#endregion
		#region Events
		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
		#endregion

        #region Constructor
        /// <summary>
		/// Constructor
		/// </summary>
		private ItemCacheDisplayDataSourceManager()
			{
			ItemCacheListManager.Instance.WeakSubscribe( Instance_CacheUpdatedEvent );
			}
		#endregion

		#region Static Methods
		#endregion

		#region Instance Methods

		/// <summary>
		/// The list is replaced before the event is raised; reversing the order would let handlers
		/// read the old list.
		/// </summary>
		private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
			{
			displayDataSource = new ItemCacheDisplayDataSource();
			RaiseUpdateEvent();
			}

        #region ItemCacheDisplayDataSourceManager
        /// <summary>
        /// The DisplayDataSource property provides an ItemCacheDisplayDataSource
        /// which is an ItemCache that is tailored for use as a ComboBox
        /// DisplayDataSource
        /// </summary>
        public ItemCacheDisplayDataSource DisplayDataSource
			{
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
			get 
				{
                if (displayDataSource == null)
                    displayDataSource = new ItemCacheDisplayDataSource();
				return displayDataSource;
				}
			}
		#endregion

        #region DataSource
        /// <summary>
        /// The DataSource property is an implementation fulfilling the interface
        /// IDisplayDataSourceManager, it simply refers to DisplayDataSource
        /// </summary>
        public IDisplayDataSource DataSource
			{
			get { return DisplayDataSource;}
			}
		#endregion

        #region WeakSubscribe / Unsubscribe
        /// <summary>
        /// Raised when the cached list is refreshed.
        /// </summary>
        public void WeakSubscribe( EventHandler handler )
			{
			cacheUpdatedEvent.AddHandler( handler );
			}

		public void Unsubscribe( EventHandler handler )
			{
			cacheUpdatedEvent.RemoveHandler( handler );
			}

		private void RaiseUpdateEvent()
			{
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty );
			}
        #endregion
		#endregion

		#region Dependence on Mixed Data Source
		/// <summary>
		/// Null until the first read or the first cache update; every reader shares this one list.
		/// </summary>
		private ItemCacheDisplayDataSource	displayDataSource = null;
		#endregion
		}
	}

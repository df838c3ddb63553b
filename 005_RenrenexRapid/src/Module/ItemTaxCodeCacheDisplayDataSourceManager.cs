/*
 * Keeps one shared list of tax code ids and codes for combo boxes, built lazily and rebuilt
 * whenever the tax code cache reports an update. The first read of Instance constructs the
 * manager, and its constructor weakly subscribes to ItemTaxCodeCacheListManager, so cache updates
 * reach it only after that first read. On each update, the handler replaces the stored
 * ItemTaxCodeCacheDisplayDataSource with a new one, which copies every cached code and adds id 0
 * when it is missing, and then raises this manager's own weak event. Handlers added through
 * WeakSubscribe can read DisplayDataSource to get the rebuilt list.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
    {
    public class ItemTaxCodeCacheDisplayDataSourceManager : IDisplayDataSourceManager
        {
        #region Variables and Properties
        #region Static Variables
        private static ItemTaxCodeCacheDisplayDataSourceManager instance;
        #endregion
        #endregion

        #region Static Properties
        public static ItemTaxCodeCacheDisplayDataSourceManager Instance
            {
            get
                {
                if (instance == null)
                    instance = new ItemTaxCodeCacheDisplayDataSourceManager();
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
        private ItemTaxCodeCacheDisplayDataSourceManager()
            {
            ItemTaxCodeCacheListManager.Instance.WeakSubscribe(Instance_CacheUpdatedEvent);
            }
        #endregion

        #region Static Methods
        #endregion

        #region Instance Methods

        /// <summary>
        /// The new list is built before the event is raised, so handlers that read
        /// DisplayDataSource see the refreshed codes.
        /// </summary>
        private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
            {
            displayDataSource = new ItemTaxCodeCacheDisplayDataSource();
            RaiseUpdateEvent();
            }

        #region ItemTaxCodeCacheDisplayDataSourceManager
        /// <summary>
        /// The DisplayDataSource property provides an ItemTaxCodeCacheDisplayDataSource
        /// which is an ItemTaxCodeCache that is tailored for use as a ComboBox
        /// DisplayDataSource
        /// </summary>
        public ItemTaxCodeCacheDisplayDataSource DisplayDataSource
            {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get
                {
                // Builds the list on first read if no cache update has done so yet; after that
                // every caller shares the same list until the next update replaces it.
                if (displayDataSource == null)
                    displayDataSource = new ItemTaxCodeCacheDisplayDataSource();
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
            get { return DisplayDataSource; }
            }
        #endregion

        #region WeakSubscribe / Unsubscribe
        /// <summary>
        /// Raised when the cached list is refreshed.
        /// </summary>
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
        #endregion

        #region Dependence on Mixed Data Source
        /// <summary>
        /// Replaced as a whole on each update rather than changed in place.
        /// </summary>
        private ItemTaxCodeCacheDisplayDataSource displayDataSource = null;
        #endregion
        }
    }

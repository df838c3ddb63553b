/*
 * Keeps one registry of cache updaters and refreshes them away from the calling thread. After
 * login, InitAfterLogin registers a fixed set of updaters, queues one background pass that calls
 * TryInitializeCache on each, then starts a periodic timer whose ticks call UpdateCache on each.
 * Both passes hold this instance's monitor: the initialization pass waits for it, while a timer
 * tick or manual refresh that finds a pass running skips its turn. IsUpdating is set around each
 * pass, and its changes are reported to listeners on thread-pool threads through a weak event.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class CacheManager : IInitializeClass
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Singleton Pattern

        private static CacheManager _instance;

        /// <summary>
        /// Updaters are kept in registration order, and each pass walks them in that order;
        /// RegisterCacheUpdater keeps duplicates out.
        /// </summary>
        private List<ICacheUpdater> caches;

		private CacheManager()
        {
            caches = new List<ICacheUpdater>();
        }

        /// <summary>
        /// The single instance is created on first access; every registration, timer and pass goes
        /// through it.
        /// </summary>
        public static CacheManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CacheManager();
                }
                return _instance;
            }
        }

        #endregion
        
        /// <summary>
        /// Null until StartUpdateCacheTimer runs, and null again after StopTimer;
        /// ManualRefreshCache only reschedules it when it is set.
        /// </summary>
        private System.Threading.Timer UpdateTimer;
        /// <summary>
        /// Set as soon as InitializeCache queues the first pass, not when that pass ends; it turns
        /// later InitializeCache calls into no-ops and guards InitAfterLogin.
        /// </summary>
        private bool isInitialized = false;
        private bool _IsUpdating = false;
        /// <summary>
        /// Holds the last period in milliseconds given to StartUpdateCacheTimer, so
        /// ManualRefreshCache can push the next tick a full period ahead.
        /// </summary>
        private int updateInterval = 60000;

        #region Events


        /// <summary>
        /// Carries the new IsUpdating value to CacheIsUpdatingChanged listeners.
        /// </summary>
        public class CacheIsUpdatingChangedEventArgs : EventArgs
        {
            private bool _IsUpdating;
            public bool IsUpdating
            {
                get { return _IsUpdating; }
                set { _IsUpdating = value; }
            }
            public CacheIsUpdatingChangedEventArgs(bool isUpdating)
            {
                _IsUpdating = isUpdating;
            }
        }

        /// <summary>
        /// NonSerialized keeps the listener list out of any serialization of the manager.
        /// </summary>
        [NonSerialized]
        private WeakEvent<CacheIsUpdatingChangedEventArgs> cacheIsUpdatingChanged = new WeakEvent<CacheIsUpdatingChangedEventArgs>();
        #endregion

        #region Caching mechanism
        public bool IsInitialized
        {
            get
            {
                return isInitialized;
            }
        }

        public bool IsUpdating
        {
            get { return _IsUpdating; }
            set
            {
                // A notification goes out only when the value actually flips, so setting true
                // twice produces one event.
                if (_IsUpdating != value)
                {
                    _IsUpdating = value;
                    RaiseIsUpdatingChanged(_IsUpdating);
                }
            }
        }

        public WeakEvent<CacheIsUpdatingChangedEventArgs> CacheIsUpdatingChanged
        {
            get { return cacheIsUpdatingChanged; }
        }

        private void RaiseIsUpdatingChanged(bool isUpdating)
        {
            // The event is queued on the thread pool, so the thread running a cache pass does not
            // wait on listener code, and handlers run on a pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(RaiseIsUpdatingChangedHelper, isUpdating);
        }

        private void RaiseIsUpdatingChangedHelper(object state)
        {
            // The value captured when the event was queued is unboxed here and passed on, not the
            // current IsUpdating.
            bool isUpdating = (bool)state;
            cacheIsUpdatingChanged.Invoke(this, new CacheIsUpdatingChangedEventArgs(isUpdating));
        }
        
        /// <summary>
        /// Register an updater that will be kept informed in a timely fashion
        /// to reflect the latest data.
        /// </summary>
        public void RegisterCacheUpdater(ICacheUpdater c)
        {
            // Logging comes before the duplicate check, so registering the same updater again
            // still logs.
            log.Debug("Registering Type " + c.GetType().Name + " for caching");
            // Contains uses the updater's equality, so registering the same instance twice leaves
            // one entry, and that entry is updated once per pass.
            if (!caches.Contains(c))
            {
                caches.Add(c);
            }
        }


        /// <summary>
        /// Fire off a thread to retrieve all the caching information.
        /// </summary>
        public void InitializeCache()
        {
            // Only the first call queues a pass; later calls return even if that pass is still
            // running.
            if (isInitialized)
            {
                return;
            }
            log.Info("Starting cache initialization");
            System.Threading.ThreadPool.QueueUserWorkItem(InitializeCacheThread);
            isInitialized = true;
        }

        private void InitializeCacheThread(object ignoredParam)
        {
            // Waits for any running timer pass to finish instead of skipping, so the initial load
            // always runs.
            lock (this)
            {
                IsUpdating = true;
                foreach (ICacheUpdater cache in caches)
                {
                    // Each updater is isolated: its exception is logged and the loop moves on to
                    // the next updater.
                    try
                    {
                        cache.TryInitializeCache();
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
                IsUpdating = false;
            }
            log.Info("Finished cache initialization");
        }

        /// <summary>
        /// Start the timer to update the caches periodically
        /// </summary>
        public void StartUpdateCacheTimer()
        {
            StartUpdateCacheTimer(Constants.DefaultUpdateCacheInterval);
        }

        /// <summary>
        /// The period also serves as the first delay. With 60000 the first tick comes one minute
        /// after this call, not at once.
        /// </summary>
        public void StartUpdateCacheTimer(int updateIntervalMs)
        {
            updateInterval = updateIntervalMs;
            // Any earlier timer is disposed first, so repeated calls leave only one timer ticking.
            StopTimer();
			UpdateTimer = new System.Threading.Timer(UpdateCacheThread, null, updateIntervalMs, updateIntervalMs);
        }


        /// <summary>
        /// Clean up our timer, so our other thread doesn't try to update
		/// something
        /// in this class when we are gone.
        /// </summary>
        public void StopTimer()
        {
            if (UpdateTimer != null)
            {
                UpdateTimer.Dispose();
            }
            UpdateTimer = null;
        }

        public void ManualRefreshCache()
        {
            // Runs a pass now on a pool thread and restarts the countdown, so the next scheduled
            // pass comes one full interval after this one.
            System.Threading.ThreadPool.QueueUserWorkItem(UpdateCacheThread);
            if (UpdateTimer != null)
            {
                UpdateTimer.Change(updateInterval, updateInterval);
            }
        }


        /// <summary>
        /// This method is called when the timer schedules it.
        /// </summary>
        private void UpdateCacheThread(object ignoredParam)
        {
            log.Debug("Starting Cache Update");
            // TryEnter returns at once; if another pass holds the monitor, this call only logs, so
            // passes never queue up behind each other.
            if (System.Threading.Monitor.TryEnter(this))
            {
                IsUpdating = true;
                try
                {
                    log.Debug("Entering Monitor");
                    log.Debug("Number of caches : " + caches.Count);
                    foreach (ICacheUpdater cache in caches)
                    {
                        try
                        {
                            cache.UpdateCache();
                        }
                        catch (Exception ex)
                        {
                            log.Error("Error when updating cache", ex);
                        }
                    }
                    log.Debug("Exiting Monitor");
                }
                finally
                {
                    // Exit sits in finally so the monitor is released even if the loop or logging
                    // throws.
                    System.Threading.Monitor.Exit(this);
                }
                IsUpdating = false;
            }
            log.Debug("Finished Cache Update");
        }

        #endregion


        #region Register cache updaters
        /// <summary>
        /// Nothing needs setting up before login.
        /// </summary>
        public void InitAtStartupBeforeLogin()
        {
        }

        public void InitAfterLogin()
        {
            // Registration and startup happen only while no initialization has been queued, so
            // later logins do not register or start anything twice.
            if (!CacheManager.Instance.IsInitialized)
            {
                CacheManager.Instance.RegisterCacheUpdater(UserCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(ItemCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(
                    CustomerListCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(
                    VendorListCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(CategoryCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(LocationCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(ItemTaxCodeCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(OrderTaxCodeCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(PaymentTermsCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(PricingSchemeCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(ReceivingAddressCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(CurrencyCacheListManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(inFlowMessageListCacheListManager.Instance);
                // Secondary Singleton-Like Caches
                CacheManager.Instance.RegisterCacheUpdater(SingletonCacheManager.Instance);
                CacheManager.Instance.RegisterCacheUpdater(CompanyAttributeStore.Instance);

                // All updaters must be registered before this call, because the queued pass walks
                // the list as it stands.
                CacheManager.Instance.InitializeCache();
                // The first timer tick comes one default interval later; if initialization still
                // holds the monitor then, that tick is skipped.
                CacheManager.Instance.StartUpdateCacheTimer();
            }
        }
        #endregion
    }
}

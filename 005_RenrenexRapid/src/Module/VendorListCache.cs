using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// A proxy for the VendorListCache
    /// Should always be newly instantiated each time its reference is acquired
    /// </summary>
    public struct VendorListCacheDisplayObject : IDisplayObject
    {
        /// <summary>
        /// Equality and the hash code use only the id, so two entries with the same id and
        /// different names are equal.
        /// </summary>
        int id;			//Primary key
        string name;	//Display string.

        public int Id
        {
            get { return id; }
            set { this.id = value; }
        }
        public int IdObject	//Same as id.
        {
            get { return this.id; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }



        public VendorListCacheDisplayObject(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public VendorListCacheDisplayObject(int id)
        {
            this.id = id;
            this.name = "";
        }



        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact boxed VendorListCacheDisplayObject can be equal. Any other type, even
            // one with the same id, returns false.
            if (!obj.GetType().Equals(typeof(VendorListCacheDisplayObject)))
                return false;

            //2.  Compare ids
            return this.id.Equals(((VendorListCacheDisplayObject)obj).id);
        }


        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }

    }



    /// <summary>
    /// A singleton class used to acquire a VendorListCacheDisplayObject
    /// </summary>
    public class VendorListCacheDisplayDataSourceManager: IDisplayDataSourceManager
    {
        private static VendorListCacheDisplayDataSourceManager instance;


        public static VendorListCacheDisplayDataSourceManager Instance
        {
            get
            {
                // This lazy singleton has no lock. Concurrent first calls can each construct an
                // instance, and each one subscribes to the cache.
                if (instance == null)
                    instance = new VendorListCacheDisplayDataSourceManager();
                return instance;
            }
        }



        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();  //For external subscribers
        VendorListCacheDisplayDataSourceManager()
        {
            // Subscribing in the constructor means a later cache update rebuilds the display list.
            VendorListCacheListManager.Instance.WeakSubscribe(Instance_CacheUpdatedEvent);
        }


        /// <summary>
        /// Registers our local reference so it knows that cache has changed
        /// Also passes the event onward to our own subscribers, which need to know the same
        /// </summary>
        void Instance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            // The list is rebuilt before subscribers are notified, so they read the new data when
            // the event arrives.
            displayDataSource = new VendorListCacheDisplayDataSource();
            RaiseUpdateEvent();
        }



        /// <summary>
        /// Exposes a non-specific reference.
        /// </summary>
        VendorListCacheDisplayDataSource displayDataSource;
        public VendorListCacheDisplayDataSource DisplayDataSource
        {
            get
            {
                // The display list is built on first access if no cache update has built it yet.
                if (displayDataSource == null)
                    displayDataSource = new VendorListCacheDisplayDataSource();
                return displayDataSource;
            }
        }



        #region IDisplayDataSourceManager Members

        public IDisplayDataSource DataSource
        {
            get { return DisplayDataSource; }
        }

        /// <summary>
        /// Encapsulates the fact that we use an internal event
        /// Weakly subscribes to our event on behalf of a managed object
        /// </summary>
        public void WeakSubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// Encapsulates the fact that we use an internal event
        /// Unsubscribes to our event on behalf of a managed object
        /// </summary>
        public void Unsubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.RemoveHandler(handler);
        }



        /// <summary>
        /// Encapsulates the fact that we use an internal event
        /// Updates our subscribers of a valid local cache deep within this class
        /// </summary>
        private void RaiseUpdateEvent()
        {
            this.cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }


        #endregion
    }



    /// <summary>
    /// A class to be used as a datasource for use in dropdown bindings
    /// </summary>
    public class VendorListCacheDisplayDataSource : System.Collections.Generic.List<VendorListCacheDisplayObject>, IDisplayDataSource
    {
        public VendorListCacheDisplayDataSource()
        {
            Initialize();
        }

        private void Initialize()
        {
            // Id 0 is the unknown entry. If the cache has no vendor with id 0, an entry with that
            // id and an empty name is appended last.
            int unknownId = 0;
            bool foundUnknown = false;
            foreach (VendorListCacheObject v in VendorListCacheListManager.Instance.Cache)
            {
                if (v.VendorId == unknownId)
                    foundUnknown = true;
                
                this.Add(new VendorListCacheDisplayObject(v.VendorId, v.Name));
            }
            if (!foundUnknown)
                this.Add(new VendorListCacheDisplayObject(unknownId));
        }

        /// <summary>
        /// The id must be a boxed int, and any other type throws InvalidCastException. Nothing
        /// stops the same id being added twice.
        /// </summary>
        public void AddUnknownItem(object id)
        {
            this.Add(new VendorListCacheDisplayObject((int)id));
        }
    }
}

/*
 * Turns the location cache into a list that combo boxes and grids can show.
 * LocationCacheDisplayDataSourceManager is a lazily created singleton that holds one
 * LocationCacheDisplayDataSource. When LocationCacheListManager reports an update, the manager
 * rebuilds that data source from the current cache and raises its own event so bound controls can
 * reload. The data source copies each cached location's id and name into a
 * LocationCacheDisplayObject and appends a nameless entry with id 0 when no cached location has
 * that id. Display objects compare by id only.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Represents an LocationCacheObject for display in a combo box or data grid view.
    /// </summary>
    public struct LocationCacheDisplayObject : IDisplayObject
    {
        int id;
        string name;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        #region IDisplayObject Members

        public int IdObject
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

       /// <summary>
       ///  constructor
       /// </summary>
       /// <param name="id">id</param>
       /// <param name="name">name</param>
        public LocationCacheDisplayObject(int id, string name)
        {
            this.id = id;
            this.name = name;
        }
        /// <summary>
        /// Makes a nameless entry with an empty name, used for the id-0 default and for ids added
        /// through AddUnknownItem.
        /// </summary>
        public LocationCacheDisplayObject(int id)
        {
            this.id = id;
            this.name = "";
        }

        #endregion

        #region object methods

        /// <summary>
        /// Only a boxed LocationCacheDisplayObject of exactly this type with the same id is equal;
        /// the name is ignored.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!obj.GetType().Equals(typeof(LocationCacheDisplayObject)))
            {
                return false;
            }
            return this.id.Equals(((LocationCacheDisplayObject)obj).id);
        }


        /// <summary>
        /// Hashes the id alone, which keeps the hash consistent with the id-only Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }
        #endregion
    }

    public class LocationCacheDisplayDataSourceManager : IDisplayDataSourceManager
    {
        static LocationCacheDisplayDataSourceManager instance = null;

        LocationCacheDisplayDataSource displayDataSource;

        /// <summary>
        /// The first access constructs the manager, and that constructor subscribes it to cache
        /// updates.
        /// </summary>
        public static LocationCacheDisplayDataSourceManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocationCacheDisplayDataSourceManager();
                }
                return instance;
            }
        }


        #region Event

        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        LocationCacheDisplayDataSourceManager()
        {

            // Subscribes once, in the constructor, so the singleton receives each later cache
            // update for its lifetime.
            LocationCacheListManager.Instance.WeakSubscribe(Instance_CacheUpdatedEvent);
        }

        void Instance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            // Replaces the whole data source with a new object, so consumers holding the old
            // reference keep a stale copy; raising the event afterwards tells them to read
            // DisplayDataSource again.
            displayDataSource = new LocationCacheDisplayDataSource();
            RaiseUpdateEvent();
        }

        #endregion

        #region IDisplayDataSourceManager Members


        /// <summary>
        /// Built from the current cache on first read if no update has built it yet.
        /// </summary>
        public LocationCacheDisplayDataSource DisplayDataSource
        {
            get
            {
                if (displayDataSource == null)
                {
                    displayDataSource = new LocationCacheDisplayDataSource();
                }
                return displayDataSource;
            }
        }
        public IDisplayDataSource DataSource
        {
            get
            {
                return DisplayDataSource;
            }
        }

        public void WeakSubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.AddHandler(handler);
        }

        public void Unsubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.RemoveHandler(handler);
        }

        private void RaiseUpdateEvent()
        {
            this.cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }

    public class LocationCacheDisplayDataSource : System.Collections.Generic.List<LocationCacheDisplayObject>, IDisplayDataSource
    {

        public LocationCacheDisplayDataSource()
        {
            Initialize();
        }


        private void Initialize()
        {
            // Id 0 serves as the default entry. For example, cache ids {3, 7} give entries 3, 7
            // and then (0, ""); if the cache already holds location 0, no extra entry is added.
            int id = 0;
            bool addDefault = false;
            foreach (LocationCacheObject o in LocationCacheListManager.Instance.Cache)
            {
                if (o.LocationId == id)
                {
                    addDefault = true;
                }
                this.Add(new LocationCacheDisplayObject(o.LocationId, o.Name));
            }
            if(!addDefault)
            {
                this.Add(new LocationCacheDisplayObject(id));
            }
        }

        /// <summary>
        /// The id must be a boxed int, or unboxing throws InvalidCastException; the entry is
        /// appended at the end with no duplicate check.
        /// </summary>
        public void AddUnknownItem(object id)
        {
            this.Add(new LocationCacheDisplayObject((int)id));
        }

    }
}

/*
 * Holds the cached list of customers: id and name pairs fetched from a stored procedure with a SQL
 * timestamp, plus display adapters for binding. CustomerListCacheList is fetched whole once, then
 * refreshed by sending its timestamp to an update procedure and merging the returned rows into a
 * new list. CustomerListCacheDisplayDataSourceManager listens for cache updates from
 * CustomerListCacheListManager. On each update it rebuilds its CustomerListCacheDisplayDataSource
 * and re-raises its own update event. Each data source is a snapshot of the cache taken at
 * construction.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Value used as a bindable item. Equality and hashing use only the id, so two items with the
    /// same id but different names count as equal.
    /// </summary>
    public struct CustomerListCacheDisplayObject : IDisplayObject
    {
        private Int32 id;
        public Int32 Id { get { return id; } set { id = value; } }

        /// <summary>
        /// Read-only view of the same id, exposed for the IDisplayObject contract.
        /// </summary>
        public Int32 IdObject { get { return id; } }

        private String name;
        public String Name { get { return name; } set { name = value; } }

        public CustomerListCacheDisplayObject(Int32 id, String name)
        {
            this.id = id;
            this.name = name;
        }

        /// <summary>
        /// Name is set to an empty string rather than null; Initialize and AddUnknownItem use this
        /// constructor for placeholder entries.
        /// </summary>
        public CustomerListCacheDisplayObject(int id)
        {
            this.id = id;
            this.name = "";
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // An exact type check; a boxed value of any other type is never equal, even if it
            // carries the same id.
            if (!obj.GetType().Equals(typeof(CustomerListCacheDisplayObject)))
                return false;

            return this.id.Equals(((CustomerListCacheDisplayObject)obj).id);
        }

        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }
    }

    public class CustomerListCacheDisplayDataSourceManager : IDisplayDataSourceManager
    {
        /// <summary>
        /// Created lazily by Instance; the private constructor subscribes to cache updates, so that
        /// subscription happens when Instance is first read.
        /// </summary>
        static CustomerListCacheDisplayDataSourceManager instance;
        CustomerListCacheDisplayDataSource displayDataSource;

        public static CustomerListCacheDisplayDataSourceManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new Module.CustomerListCacheDisplayDataSourceManager();
                return instance;
            }
        }

        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        
        private CustomerListCacheDisplayDataSourceManager()
        {
            CustomerListCacheListManager.Instance.WeakSubscribe(Instance_CacheUpdatedEvent);
        }

        /// <summary>
        /// A rebuild replaces the previous snapshot wholesale before subscribers are told, so a
        /// subscriber that reads DataSource during the event already sees the new items.
        /// </summary>
        void Instance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            displayDataSource = new CustomerListCacheDisplayDataSource();
            RaiseUpdateEvent();
        }

        /// <summary>
        /// If no cache update has arrived yet, the first read builds a snapshot from the current
        /// cache.
        /// </summary>
        public CustomerListCacheDisplayDataSource DisplayDataSource
        {
            get
            {
                if (displayDataSource == null)
                    displayDataSource = new CustomerListCacheDisplayDataSource();
                return displayDataSource;
            }
        }

        public IDisplayDataSource DataSource
        {
            get { return this.DisplayDataSource; }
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
    }


    public class CustomerListCacheDisplayDataSource : List<CustomerListCacheDisplayObject>, IDisplayDataSource
    {
        public CustomerListCacheDisplayDataSource()
        {
            Initialize();
        }

        /// <summary>
        /// Copies every cached customer, then makes sure an entry with id 0 exists. For example, a
        /// cache holding ids 5 and 7 yields 5, 7 and a nameless 0. If the cache already holds id 0,
        /// no extra entry is added.
        /// </summary>
        void Initialize()
        {
            int extId = 0;

            bool addedUnknownItem = false;

            foreach (CustomerListCacheObject item in Module.CustomerListCacheListManager.Instance.Cache)
            {
                if (item.CustomerId == extId)
                    addedUnknownItem = true;
                
                Add(new CustomerListCacheDisplayObject(item.CustomerId, item.Name));
            }

            if (!addedUnknownItem)
                Add(new CustomerListCacheDisplayObject(extId));            
        }
        // Used by combobox
        public void AddUnknownItem(object id)
        {
            // The argument is unboxed as int, so a boxed value of any other type throws
            // InvalidCastException. No duplicate check is made.
            Add(new CustomerListCacheDisplayObject((int)id));
        }
    }

    [Serializable]
    public class CustomerListCacheList : ReadOnlyListBase<CustomerListCacheList, CustomerListCacheObject>, ICacheList, System.Collections.IList
    {
        #region Properties and Private Fields

        /// <summary>
        /// SQL timestamp returned by the last fetch or update procedure. GetUpdatedCache sends it
        /// back to ask for rows changed since then.
        /// </summary>
        private Byte[] _Timestamp;
        public Byte[] Timestamp
        {
            get { return _Timestamp; }
            private set { _Timestamp = value; }
        }

        /// <summary>
        /// Not serialized; after deserialization it is null, and CacheLookup rebuilds it on first
        /// use.
        /// </summary>
        [NonSerialized]    
        Dictionary<Int32, CustomerListCacheObject> _cacheLookup;

        /// <summary>
        /// Built once, from the items present at first access. Code that adds items later must not
        /// have read it yet, as MergeLists and the constructors create fresh lists for this reason.
        /// </summary>
        public Dictionary<int, CustomerListCacheObject> CacheLookup
        {
            get { 
                if (_cacheLookup == null)
                    _cacheLookup = CreateHashTable();
                return _cacheLookup; 
            }
        }

        /// <summary>
        /// Get a hash lookup table of this cache list. 
        /// The Id of the items is the key
        /// </summary>
        private Dictionary<int, CustomerListCacheObject> CreateHashTable()
        {
            Dictionary<int, CustomerListCacheObject> result = new Dictionary<int, CustomerListCacheObject>();
            foreach (CustomerListCacheObject elem in this)
            {
                // Dictionary.Add throws ArgumentException if two items share a CustomerId.
                result.Add(elem.CustomerId, elem);
            }
            return result;
        }

        public object GetCacheObject(int id)
        {
            // Any lookup failure, such as an unknown id, gives null instead of an exception.
            try { return CacheLookup[id]; }
            catch (Exception) { return null; }
        }
        #endregion

        /// <summary>
        /// Merge two cache lists into one new one
        /// </summary>
        /// <param name="newList">The newer of the two lists</param>
        /// <param name="useNewTimestamp">Should the timestamp be set to that of newList?</param>
        /// <returns>The merged list</returns>
        internal CustomerListCacheList MergeLists(CustomerListCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            // With nothing new, the same instance comes back unchanged and its timestamp is not
            // advanced. Callers can use listChanged to skip notifying.
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }

            listChanged = true;

            CustomerListCacheList result = new CustomerListCacheList();
            // Events are switched off and the read-only flag is lifted only while filling. Both
            // are restored before the result is returned.
            result.RaiseListChangedEvents = false;
            result.IsReadOnly = false;

            // Add all the items from the newer list
            foreach (CustomerListCacheObject elem in newList)
            {
                result.Add(elem);
            }
            // Then add all the items from the old list
            // NOTE: Now we will get ALL the entries from the database
            //       so it would seem that all other entries will be rejected
            //       But in fact we never get deleted entries so the extra
            //       entries will be the ones that are actually missing
            foreach (CustomerListCacheObject elem in this)
            {
                // Old items are kept only when newList.Contains, using the items' own equality,
                // does not find them. So newer versions win over older ones.
                if (!newList.Contains(elem))
                    result.Add(elem);
            }
            // Yield set the timestamp to the newest of the two
            if (useNewTimestamp)
                result.Timestamp = newList.Timestamp;
            else // or to the one of the old if asked for it
                result.Timestamp = this.Timestamp;
            
            result.IsReadOnly = true;
            result.RaiseListChangedEvents = true;
            return result;
        }

        #region Data Access (CSLA Reflection calls)

        internal static CustomerListCacheList GetCustomerListList()
        {
            return DataPortal.Fetch<CustomerListCacheList>(new Criteria());
        }

        static private CustomerListCacheList GetUpdateCustomerListList(NullableDataReader dr)
        {
            CustomerListCacheList result = new CustomerListCacheList();
            result.PopulateCollection(dr);
            return result;
        }

        internal static CustomerListCacheList GetEmptyCache()
        {
            return new CustomerListCacheList();
        }

        internal CustomerListCacheList GetUpdatedCache(out bool listUpdated)
        {
            // A null timestamp, as in a list from GetEmptyCache, is sent as DBNull by the update
            // command.
            CustomerListCacheUpdate uc = new CustomerListCacheUpdate(this._Timestamp);
            uc = DataPortal.Execute<CustomerListCacheUpdate>(uc);

            // The returned list always replaces the timestamp with the one from the update
            // procedure, unless that procedure returned no rows.
            return MergeLists(uc._List, true, out listUpdated);
        }
        #endregion

        #region Constructor

        private CustomerListCacheList() { 
            /* require use of factory methods */
        }

        /// <summary>
        /// Create a new empty cahce with one item
        /// </summary>
        /// <param name="o">The new item to add</param>
        internal CustomerListCacheList(CustomerListCacheObject o)
        {
            // Like PopulateCollection, the read-only flag is lifted just for the Add and set again
            // afterwards.
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false; 
            
            this.Add(o);

            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Linear search comparing each item's property value to key with Equals. It returns the
        /// first matching index, or -1 when nothing matches.
        /// </summary>
        protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (prop.GetValue(this[i]).Equals(key))
                    return i;
            }
            return -1;
        }

        #endregion

        #region Csla Fetch Methods

        /// <summary>
        /// Used by CSLA to populate a new object from values in the database.
        /// </summary>
        /// <param name="dr">SafeDataReader initialized with the desired data.</param>
        private void PopulateCollection(NullableDataReader dr)
        {
            // Reads every remaining row from dr, adding one item per row. The list is left
            // read-only with events back on.
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;

            while (dr.Read())
            {
                CustomerListCacheObject item = new CustomerListCacheObject(dr);
                Add(item);
            }

            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// The Criteria carries no values, so this always loads the full customer list.
        /// </summary>
        private void DataPortal_Fetch(CustomerListCacheList.Criteria criteria)
        {
            this.RaiseListChangedEvents = false;

            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection cn = cm.Connection;

                using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "BASE_CustomerList_CacheRetrieve";
                    // Dummy out parameter - the list is not conditionally selected
                    System.Data.SqlClient.SqlParameter param;
                    param = new System.Data.SqlClient.SqlParameter("@CacheTime",
                        System.Data.SqlDbType.Timestamp);
                    param.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(param);
                    // Get the list
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        PopulateCollection(dr);
                    }
                    // Read only after the reader is disposed, because SqlCommand output parameters
                    // are not filled until the reader is closed.
                    _Timestamp = (byte[])cmd.Parameters["@CacheTime"].Value;
                }
            }

            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Explicit IList member that reports the CSLA read-only flag.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get { return base.IsReadOnly; }
        }

        [Serializable()]
        private class Criteria
        {
            public Criteria()
            { /* parameterless constructor required for CSLA reflection async data calls */}
        }
        #endregion

        #region Execute Methods

        /// <summary>
        /// Command object run through DataPortal.Execute. It carries the old timestamp in, and
        /// brings the changed rows and the new timestamp back in _List.
        /// </summary>
        [Serializable()]
        private class CustomerListCacheUpdate : RenrenexCommandBase
        {
            public Byte[] _OriginalCacheTime;
            public CustomerListCacheList _List; 
            public CustomerListCacheUpdate(Byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    System.Data.SqlClient.SqlConnection cn = cm.Connection;

                    using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "BASE_CustomerList_CacheUpdate";
                        cmd.Parameters.AddWithValue("@CacheTime", (object)this._OriginalCacheTime ?? DBNull.Value);
                        System.Data.SqlClient.SqlParameter param;
                        param = new System.Data.SqlClient.SqlParameter("@NewCacheTime",
                            System.Data.SqlDbType.Timestamp);
                        param.Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters.Add(param);

                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            // The rows come back as a new list, which GetUpdatedCache then merges
                            // into the current one.
                            _List = CustomerListCacheList.GetUpdateCustomerListList(dr);
                        }
                        // Set after the reader is disposed, for the same output-parameter reason
                        // as in DataPortal_Fetch.
                        _List.Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }
                }
            }
        }

        #endregion
    }
}

namespace Renrenex.Rapid.Module
{
    using System;
    using System.Collections.Generic;
    using Csla;
    using Renrenex.Rapid.Base;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Data;

    /// <summary>
    /// inFlowMessageListCacheList (read only list).<br/>
    /// This is a generated <see cref="inFlowMessageListCacheList"/> business object.
    /// This class is a root collection.
    /// </summary>

    #region Code Generation
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
    #endregion Code Generation
    [Serializable()]
    public class inFlowMessageListCacheList : ReadOnlyListBase<inFlowMessageListCacheList, inFlowMessageListCacheObject>, ICacheList, System.Collections.IList
    {
        #region Business Properties and Methods
        #region Members

        private byte[] _Timestamp = new byte[8];

        #region CacheLookup

        #region HashTable

        #region Code Generation
        [field: NonSerialized]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        private Dictionary<int, inFlowMessageListCacheObject> _cacheLookup = null;
        #endregion HashTable
        #endregion

        #endregion


        #region Properties


        #region Timestamp

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        public byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
            private set
            {
                
                _Timestamp = value;
            }
        }
        #endregion Timestamp


        #region CacheLookup

        #region Hashtable
        public Dictionary<int, inFlowMessageListCacheObject> CacheLookup
        {
            get
            {
                if (_cacheLookup == null)

                    _cacheLookup = CreateHashTable();
                return _cacheLookup;
            }
        }
        #endregion Hashtable
        #endregion


        #region IList.IsReadOnly
        bool System.Collections.IList.IsReadOnly
        {
            get
            {
                return base.IsReadOnly;
            }
        }
        #endregion IList.IsReadOnly

        #endregion

        #region Constructor


        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        private inFlowMessageListCacheList()
        {
            

        }

        internal inFlowMessageListCacheList(inFlowMessageListCacheObject o)
        { 
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;
            Add(o);
            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }
        #endregion Constructor

        #region HashTable

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        private Dictionary<int, inFlowMessageListCacheObject> CreateHashTable()
        {
            Dictionary<int, inFlowMessageListCacheObject> hashTable 
                = new Dictionary<int, inFlowMessageListCacheObject>();
            foreach (var o in this)
            {
                hashTable.Add(o.inFlowMessageId, o);
                
            }
            return hashTable;
        }
        #endregion HashTable


        #region Override Methods

        #region Code Generation

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        protected override int FindCore(PropertyDescriptor prop, object key)
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (prop.GetValue(this[i]).Equals(key))
                    return i;
            }
            return -1;
        }
        #endregion Override Methods

        #region Non-Generated Code
        #region HashTable

        #region Code Generation

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        public object GetCacheObject(int id)
        {
            try
            {
                return CacheLookup[id];
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Merge

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        internal inFlowMessageListCacheList MergeLists(inFlowMessageListCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }
            listChanged = true;
            inFlowMessageListCacheList result= new inFlowMessageListCacheList();
            result.RaiseListChangedEvents = false;
            result.IsReadOnly = false;
            foreach (var i in newList)
            {
                result.Add(i);
            }
            foreach (var item in this)
            {
                if (!newList.Contains(item))
                {
                    result.Add(item);
                }
            }
            if (useNewTimestamp)
                result.Timestamp = newList.Timestamp;
            else
                result.Timestamp = Timestamp;
            result.IsReadOnly = true;
            result.RaiseListChangedEvents = true;
            return result;
        } 
        #endregion Merge
        #endregion Non-Generated Code
        #endregion Business Properties and Methods


        #region Data Access


        #region Factory Methods



        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        internal static inFlowMessageListCacheList GetinFlowMessageListList()
        {
            return DataPortal.Fetch<inFlowMessageListCacheList>(new Criteria(Renrenex.Rapid.Base.LanguageHelper.Instance.CurrentLanguage.LanguageId));
        }




        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        private static inFlowMessageListCacheList GetUpdateinFlowMessageListList(NullableDataReader dr)
        {

            inFlowMessageListCacheList result = new inFlowMessageListCacheList();
            result.PopulateCollection(dr);
            return result;
        }




        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        internal static inFlowMessageListCacheList GetEmptyCache()
        {
            return new inFlowMessageListCacheList();
        } 
        #endregion Factory Methods



        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        internal inFlowMessageListCacheList GetUpdatedCache(out bool listUpdated)
        {
            var cmd = new inFlowMessageListCacheList.inFlowMessageListCacheUpdate(_Timestamp);
            cmd = DataPortal.Execute(cmd);
            return MergeLists(cmd._List, true, out listUpdated);
        } 

        #region Data Access portal

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        private void DataPortal_Fetch(Criteria criteria)
        {
            this.RaiseListChangedEvents = false;
            using (var ctx = ConnectionManager.GetManager())
            {
                using (var cmd = new SqlCommand("UI_inFlowMessageList_CacheRetrieve", ctx.Connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    var cacheParam = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
                    cacheParam.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(cacheParam);
                    cmd.Parameters.AddWithValue("@LanguageId", criteria.MsgLanguage);
                    using (var dr = new NullableDataReader (cmd.ExecuteReader()))
                    {
                        PopulateCollection(dr);
                    }
                    _Timestamp = (byte[])cmd.Parameters["@CacheTime"].Value;

                }
            }
            this.RaiseListChangedEvents = true;
        } 

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.3.11")]
        #endregion Code Generation
        private void PopulateCollection(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;
            while (dr.Read())
            {
                var obj = new inFlowMessageListCacheObject(dr);
                this.Add(obj);
            }
            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        } 
        #endregion Data Access portal

        #endregion Data Access

        #region Nested Classes
        #region DTO
        [Serializable()]
        private class inFlowMessageListCacheUpdate : RenrenexCommandBase
        {
            public byte[] _OriginalCacheTime;
            public inFlowMessageListCacheList _List;

            public inFlowMessageListCacheUpdate(byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (var ctx = ConnectionManager.GetManager())
                {

                    using (var cmd = new SqlCommand("UI_inFlowMessageList_CacheUpdate", ctx.Connection))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        var cacheParam  = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        cacheParam.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(cacheParam);
                        
                        using (var dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            _List = GetUpdateinFlowMessageListList(dr);
                        }
                        _List.Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;

                    }
                }
            }
        }
        #endregion DTO


        #region Criteria

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.0.0.64")]
        #endregion Code Generation
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            #region Code Generation
            protected int _msgLanguage;
            public int MsgLanguage
            {
                get
                {
                    return _msgLanguage;
                }
            }

            public Criteria( int msgLanguage)
                : base(typeof(inFlowMessageListCacheList))
            {
                _msgLanguage = msgLanguage;
            }
            #endregion Code Generation

        }
        #endregion

        #endregion Nested Classes
    }
}

/*
 * Manager subclass that adds a single shared instance on top of its generated base.
 */
using System.Data.SqlClient;

using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Validation;

using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// inFlowMessageListCacheListManager
    /// </summary>
    public class inFlowMessageListCacheListManager : GeninFlowMessageListCacheListManager
    {

        //Singleton
        private static inFlowMessageListCacheListManager _instance;
        /// <summary>
        /// Created on the first access of Instance and reused after that. The constructor stays
        /// public, so separate instances can still be made with new.
        /// </summary>
        public static inFlowMessageListCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new inFlowMessageListCacheListManager();
                }
                return _instance;
            }
        }


        public inFlowMessageListCacheListManager()
        {
        }



    }
}

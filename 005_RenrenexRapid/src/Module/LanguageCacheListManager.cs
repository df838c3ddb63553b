/*
 * Holds the single, lazily created instance of the language cache manager.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class LanguageCacheListManager : GenLanguageCacheListManager
    {
        ///////////////////////////////////////////////////////////
        // Class instance
        ///////////////////////////////////////////////////////////
        private static LanguageCacheListManager _instance;
        /// <summary>
        /// Built on the first read and the same object is returned on every later read; all other
        /// behavior comes from the base manager.
        /// </summary>
        public static LanguageCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LanguageCacheListManager();
                }
                return _instance;
            }
        }
    }
}

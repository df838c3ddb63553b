/*
 * Holds the single, lazily created instance of the document template cache manager.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class DocTemplateCacheListManager : GenDocTemplateCacheListManager
    {
        ///////////////////////////////////////////////////////////
        // Class instance
        ///////////////////////////////////////////////////////////
        private static DocTemplateCacheListManager _instance;
        /// <summary>
        /// Built on the first read and the same object is returned on every later read; all other
        /// behavior comes from the base manager.
        /// </summary>
        public static DocTemplateCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DocTemplateCacheListManager();
                }
                return _instance;
            }
        }
    }
}

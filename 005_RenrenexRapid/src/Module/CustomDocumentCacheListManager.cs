/*
 * Exposes one shared instance of the custom-document cache manager, created lazily on the first
 * read of Instance and reused for every later read.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CustomDocumentCacheListManager.
    /// </summary>
    public class CustomDocumentCacheListManager : GenCustomDocumentCacheListManager
    {
        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static CustomDocumentCacheListManager _instance;
        /// <summary>
        /// The singleton instance.
        /// </summary>
	    public static CustomDocumentCacheListManager Instance
	    {
	        get  {
	                if (_instance == null)
	                {
	                    _instance = new CustomDocumentCacheListManager();
	                }
	                return _instance;
	            }
	    }
    }
}

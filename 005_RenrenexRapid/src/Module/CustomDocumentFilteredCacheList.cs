using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CustomDocumentFilteredCacheList.<br/>
    /// This is a generated base class of <see cref="CustomDocumentFilteredCacheList"/> business object.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="CustomDocumentCacheObject"/> objects.
    ///
    /// </remarks>
    public class CustomDocumentFilteredCacheList : GenCustomDocumentFilteredCacheList
    {
        /// <summary>
        /// Construct object.
        /// </summary>
        /// <param name="filter"></param>
        public CustomDocumentFilteredCacheList(CompoundFilterProvider filter)
            :
        base(filter)
        {
        }

        #region Filter Getters

        /// <summary>
        /// This returns a provider with no conditions added.
        /// </summary>
        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }
        #endregion

    }
}

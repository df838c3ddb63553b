using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Extensions methods for the IObjectWithCategory interface to
    /// make it easier to get extended access to category informaiton.
    /// </summary>
    public static class IObjectWithCategoryExtensionMethods
    {
        /// <summary>
        /// Returns the name of the category that the specified object
        /// refers to. Returns an empty string if the category is unknown
        /// or not found.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string GetCategoryName(this IObjectWithCategory o)
        {
            // The object must not be null. A null or unknown CategoryId gives an empty string, as
            // the manager returns.
            return CategoryCacheListManager.Instance.GetCategoryName(o.CategoryId);
        }

        /// <summary>
        /// Returns a boolean indicating if the category is active or not.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsActiveCategory(this IObjectWithCategory o)
        {
            // The object must not be null. A null or unknown CategoryId gives false.
            return CategoryCacheListManager.Instance.IsActiveCategory(o.CategoryId);
        }

    }
}

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CategoryCacheListManager.
    /// </summary>
    public class CategoryCacheListManager : GenCategoryCacheListManager
    {
        /// <summary>
        /// This is created on the first read of Instance and then reused for the life of the
        /// process.
        /// </summary>
        private static CategoryCacheListManager _instance;
        /// <summary>
        /// The singleton instance.
        /// </summary>
	    public static CategoryCacheListManager Instance
	    {
	        get  {
	                if (_instance == null)
	                {
	                    _instance = new CategoryCacheListManager();
	                }
	                return _instance;
	            }
	    }

        /// <summary>
        /// Returns the name of the category based on the ID
        /// number for the category. If the category ID is invalid
        /// an empty string is returned.
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public string GetCategoryName(int? categoryId)
        {
            // A null id returns an empty string without touching the cache.
            if (categoryId == null)
            {
                return "";
            }

            int id = (int) categoryId;

            // A category missing from the cache also yields an empty string.
            CategoryCacheObject o = GetObject(id);

            if (o != null)
            {
                return o.Name;
            }
            return "";

        }

        /// <summary>
        /// Returns a boolean indicating the status of the specified
        /// category.
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public bool IsActiveCategory(int? categoryId)
        {
            // A null id, or a category missing from the cache, counts as inactive.
            if (categoryId == null)
            {
                return false;
            }

            int id = (int) categoryId;

            CategoryCacheObject o = GetObject(id);

            if (o != null)
            {
                return o.IsActive;
            }
            return false;
        }

        /// <summary>
        /// Returns the number of
        /// active child categories that a category has.
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public int GetNumberActiveChildCategories(int categoryId)
        {
            // Only direct children are counted, meaning entries whose ParentCategoryId equals
            // categoryId. Grandchildren are not counted, and the whole cache is scanned on each
            // call.
            int count = 0;
            foreach(CategoryCacheObject o in Cache)
            {
                if (o.IsActive && o.ParentCategoryId == categoryId && o.ParentCategoryId != null)
                {
                    count++;
                }
            }
            return count;
        }


    }
}

using System;
using System.ComponentModel;
using Csla;
using System.Data;
using System.Data.SqlClient;
using log4net;
using Csla.Validation;
using System.Security;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CategoryEditableList : GenCategoryEditableList
    {
        #region State
        /// <summary>
        /// The cache timestamp captured when the list was built. When it is null, the active check
        /// and the concurrency check are both skipped.
        /// </summary>
        private byte[] _Timestamp;

        // Used internally to move all a category's orphaned products to a different category
        // when we delete a category.
        // Nullable since we don't always use it.
        private int? _MoveOrphanedProductsToCategoryId;

        // For displaying on the report that we moved products
        private int _NumItemsMoved;
        #endregion

        #region Authorization Rules
        // See base.
        #endregion

        #region Factory Methods
        public static CategoryEditableList NewCategoryEditableList()
        {
            return new CategoryEditableList();
        }

        public static CategoryEditableList GetCategoryEditableList()
        {
            return DataPortal.Fetch<CategoryEditableList>(new GenCategoryEditableList.Criteria());
        }

        #endregion
        #region BrokenRules
        // see base
        #endregion

        #region Constructors

        protected CategoryEditableList()
        {
            // require use of factory methods
        }
        #endregion

        #region Properties

        public byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        /// <summary>
        /// Used internally to move all a category's orphaned products 
        /// to a different category when we delete a category.
        /// </summary>
        public int? MoveOrphanedProductsToCategoryId
        {
            get { return _MoveOrphanedProductsToCategoryId; }
            set { _MoveOrphanedProductsToCategoryId = value; }
        }

        /// For displaying on the report that we moved products
        public int NumItemsMoved
        {
            get { return _NumItemsMoved; }
            set { _NumItemsMoved = value; }
        }

        #endregion // properties        
     

        #region Misc Utility m ethods

        /// <summary>
        /// From the category cache, load it into an editable list.
        /// </summary>
        /// <returns></returns>
        public static CategoryEditableList CreateFromCache()
        {
            // The timestamp is taken from the cache before the rows. It must match what the
            // database check expects, or the save is rejected.
            CategoryEditableList retVal = new CategoryEditableList();

            CategoryCacheList cache = CategoryCacheListManager.Instance.Cache;
            retVal._Timestamp = cache.Timestamp;

            foreach (CategoryCacheObject obj in cache)
            {
                retVal.Add(new Category(obj));
            }

            return retVal;
        }
        #endregion

        #region Data Access Portal

        protected override void DataPortal_UpdateBody(SqlConnection cn)
        {
            // Check to make sure we are not removing all active products
            if (_Timestamp != null)
            {
                bool foundActive = false;
                // An empty list has no active category, so saving it throws.
                foreach (Category item in this)
                {                    
                    if (item.IsActive == true)
                    {
                        foundActive = true;
                        break;
                    }
                }

                if (!foundActive)
                     throw new OperationException("Error deleting category", "You must keep at least one product category");
               
                // Run the stored procedure that checks to make sure the categories haven't been updated by another thread
                // or another user in another session                
                using (SqlCommand cmd0 = cn.CreateCommand())
                {
                    cmd0.CommandType = CommandType.StoredProcedure;
                    // Runs before any change so that a stale list fails without partial writes.
                    cmd0.CommandText = "_BASE_Category_CheckTimestamp"; // Throws exception if appropriate
                    cmd0.Parameters.AddWithValue("@OldTimestamp", _Timestamp);
                    cmd0.ExecuteNonQuery();
                }
            }

            base.DataPortal_UpdateBody(cn);

            // Runs after deletes and updates, so products whose categories were just removed can
            // be moved to the given category.
            if (MoveOrphanedProductsToCategoryId != null)
            {
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_Category_MoveOrphanedProducts";
                    cmd.Parameters.AddWithValue("@MoveToCategoryId", _MoveOrphanedProductsToCategoryId);
                    SqlParameter parmItemsMoved = new SqlParameter("@NumItemsMoved", SqlDbType.Int);
                    parmItemsMoved.Direction = ParameterDirection.Output;                
                    cmd.Parameters.Add(parmItemsMoved);
                    cmd.ExecuteNonQuery();
                    // The value comes from the procedure's output parameter. If the procedure
                    // leaves it NULL, this cast throws.
                    NumItemsMoved = (int)cmd.Parameters["@NumItemsMoved"].Value;
                }
            }
        }

        #endregion
        #region Misc

        #endregion
    }

}

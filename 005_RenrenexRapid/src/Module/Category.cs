/*
 * Wraps the category business object and keeps a static, process-wide cache of the category
 * hierarchy, built from the category and item caches. RebuildTreeWithProducts builds four things
 * in order: a full tree of every category with its items, a partial tree of active categories
 * reached through active parents, a depth-first ordinal for each category id, and the deepest
 * active level. The trees are built lazily on first access to the static properties. After that
 * they are rebuilt whenever either cache raises its update event. The id-to-info dictionary is
 * guarded by a TimedLock and handed out only as copies.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Data;
using System.Data.SqlClient;
using log4net;
using System.Security;
using System.ComponentModel;
using System.Linq;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class Category : GenCategory, IInitializeClass
    {
        /// <summary>
        /// Per-category cache entry. Although it is a struct, its two lists are references, so
        /// every copy of it, in the dictionary or in a tree node, shares the same item lists.
        /// </summary>
        public struct CategoryInfo
        {
            public CategoryCacheObject Category;
            /// <summary>
            /// Subset of AllItemsList holding only the items whose IsActive is true.
            /// </summary>
            public List<ItemCacheObject> ActiveOnlyItemsList;
            public List<ItemCacheObject> AllItemsList;
        }

        /// <summary>
        /// Key under which the user attribute store keeps the last category chosen;
        /// GetDefaultCategoryId reads it.
        /// </summary>
        public const string USER_ATTRIBUTE_PRODUCT_LAST_CATEGORY = "product.lastcategory";

        #region Security instance

        protected static Category securityInstance;

        public static Category SecurityInstance
        {
            get
            {
                // Created on first access and reused afterwards. It uses the internal constructor,
                // so it carries no loaded data.
                if (securityInstance == null)
                    securityInstance = new Category();
                return securityInstance;
            }
        }

        #endregion

        #region Factory Methods

        internal static Category NewCategory()
        {
            return new Category();
        }

        internal static Category GetCategory(NullableDataReader dr)
        {
            return new Category(dr);
        }

        #endregion

        #region Constructors

        internal Category()
        {
        }

        /// <summary>
        /// Builds a child category from a cached row. MarkOld marks it as existing and unchanged,
        /// so a later save of the list calls Update rather than Insert for it. Rules are checked
        /// once the values are in place.
        /// </summary>
        public Category(CategoryCacheObject source)
        {
            MarkAsChild();
            _CategoryId = source.CategoryId;
            _Timestamp = source.Timestamp;
            _ParentCategoryId = source.ParentCategoryId;
            _Name = source.Name;
            IsActive = source.IsActive;
            MarkOld();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        protected Category(NullableDataReader dr)
            : base(dr)
        {
        }

        #endregion

        /// <summary>
        /// Exposes the protected MarkDeleted so callers can flag this category for deletion.
        /// </summary>
        public void MarkDelete()
        {
            MarkDeleted();
        }

        #region What little state we maintain

        /// <summary>
        /// Stays -1 until the partial tree has been measured; it is also the result when no
        /// category is active.
        /// </summary>
        private static int cachedTreeMaxLevel = -1;
        /// <summary>
        /// Id of the deepest active category recorded by GetCurrentCachedTreeMaxLevel; -1 means
        /// none has been recorded yet.
        /// </summary>
        private static int _CachedDeepestCategory = -1;

        /// <summary>
        /// A hashtable map from CategoryId->Category
        /// </summary>
        static Dictionary<int, CategoryInfo> categoryById = new Dictionary<int, CategoryInfo>();

        /// <summary>
        /// Maps a category id to its depth-first position in the full tree; null until the first
        /// rebuild.
        /// </summary>
        static Dictionary<int, int> _CategoryIdToOrdinalMapping = null;

        /// <summary>
        /// Holds only active categories whose ancestors are all active.
        /// </summary>
        private static ITree<CategoryInfo> _PartialCategoriesTree;
        /// <summary>
        /// Holds every cached category, each carrying its item lists.
        /// </summary>
        private static ITree<CategoryInfo> _FullCategoriesTree;
        #endregion
        
        #region Cached Tree

        /// <summary>
        /// Returns one more than the Depth of the deepest active node, or -1 when no category is
        /// active.
        /// </summary>
        public static int CurrentCachedTreeMaxLevel
        {
            get
            {
                if (_PartialCategoriesTree == null)
                    InitCachedTree();

                return cachedTreeMaxLevel;
            }
        }

        /// <summary>
        /// Builds all cached structures. It then subscribes the same rebuild handler to both the
        /// category cache and the item cache, so a change to either rebuilds everything.
        /// </summary>
        private static void InitCachedTree()
        {
            RebuildTreeWithProducts();

            CategoryCacheListManager.Instance.WeakSubscribe(
                new EventHandler(CategoryCacheListManager_CacheUpdatedEvent));
            ItemCacheListManager.Instance.WeakSubscribe(
                new EventHandler(CategoryCacheListManager_CacheUpdatedEvent));
        }

        public static void RebuildTreeWithProducts()
        {
            // Order matters. The partial tree is copied from the full tree, the ordering walks the
            // full tree, and the level is measured on the partial tree.
            RebuildFullCategoriesTree();
            RebuildPartialCategoriesTree();
            RebuildCategoryOrdering();

            cachedTreeMaxLevel = GetCurrentCachedTreeMaxLevel();
        }

        /// <summary>
        /// Scans every node of the partial tree. Because the comparison is strict, the first active
        /// node reached at the greatest depth sets _CachedDeepestCategory. Example: active nodes at
        /// Depth 0, 2 and 2 give 3, and the first of the two Depth 2 nodes is recorded.
        /// </summary>
        private static int GetCurrentCachedTreeMaxLevel()
        {
            // Run thru all the nodes and get the max depth that has an active node
            // under it.
            int maxDepthPlusOne = -1;
            int maxDepthPlusOneWithProducts = -1;

            foreach (INode<CategoryInfo> node in _PartialCategoriesTree.All.Nodes)
            {
                maxDepthPlusOne = node.Depth + 1;
                if (maxDepthPlusOne > maxDepthPlusOneWithProducts && node.Data.Category.IsActive)
                {
                    maxDepthPlusOneWithProducts = maxDepthPlusOne;
                    _CachedDeepestCategory = node.Data.Category.CategoryId;
                }
            }

            return maxDepthPlusOneWithProducts;
        }

        /// <summary>
        /// Prefers the category last stored for the user. When none is stored, it falls back to the
        /// deepest active category, which is -1 if there is none.
        /// </summary>
        public static int GetDefaultCategoryId()
        {
            int? lastCategoryId = UserAttributeStore.Instance.GetInt(USER_ATTRIBUTE_PRODUCT_LAST_CATEGORY);
            if (lastCategoryId == null)
                return GetDeepestCategory();
            return lastCategoryId.GetValueOrDefault();
        }

        public static int GetDeepestCategory()
        {
            // if we haven't constructed the tree, do it now.
            if (_PartialCategoriesTree == null)
            {
                InitCachedTree();
            }
            if (_CachedDeepestCategory == -1)
            {
                // Rescans to record the deepest category; the value stays -1 if no category is
                // active.
                GetCurrentCachedTreeMaxLevel();
            }

            return _CachedDeepestCategory;
        }        

        public static ITree<CategoryInfo> PartialCategoriesTree
        {
            get
            {
                // if we haven't constructed the tree, do it now.
                if (_PartialCategoriesTree == null)
                {
                    InitCachedTree();
                }

                return _PartialCategoriesTree;
            }
        }

        public static ITree<CategoryInfo> FullCategoriesTree
        {
            get
            {
                // if we haven't constructed the tree, do it now.
                if (_FullCategoriesTree == null)
                {
                    InitCachedTree();
                }

                return _FullCategoriesTree;
            }
        }

        /// <summary>
        /// Handles the update events of both caches; any category or item change triggers a full
        /// rebuild.
        /// </summary>
        protected static void CategoryCacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
            RebuildTreeWithProducts();
        }

        /// <summary>
        /// Linear search over all nodes that returns null when no node holds the id. A rebuild
        /// calls it once for each unplaced category with a parent on each pass.
        /// </summary>
        private static INode<CategoryInfo> FindNodeById(ITree<CategoryInfo> tree, int catId)
        {
            foreach (INode<CategoryInfo> node in tree.All.Nodes)
            {
                if (node.Data.Category.CategoryId == catId)
                    return node;
            }
            return null;
        }


        /// <summary>
        /// Locks the CategoryIdMap and gets it.
        /// </summary>
        public static Dictionary<int, CategoryInfo> CategoryIdMap
        {
            get
            {
                Dictionary<int, CategoryInfo> retDict;

                // A snapshot is taken under the lock, so the caller can use it while a rebuild
                // clears and refills the shared dictionary.
                using (TimedLock.Lock(categoryById))
                {
                    // No categories? Build.
                    if (_PartialCategoriesTree == null)
                    {
                        InitCachedTree();
                    }

                    // A copy of the dictionary. The struct values inside still share their item
                    // lists with the cache.
                    retDict = new Dictionary<int, CategoryInfo>(categoryById);
                }

                return retDict;
            }
        }

        

        /// <summary>
        /// Builds a list of categories in a heirarchical tree.
        /// </summary>
        private static void RebuildFullCategoriesTree()
        {            
            using (TimedLock lockObj = TimedLock.Lock(categoryById))
            {
                // The dictionary is cleared and refilled in place rather than replaced.
                // CategoryIdMap hands out copies taken under this lock.
                categoryById.Clear();

                List<CategoryInfo> list = null;
                using (InPlaceSortedBindingList<CategoryCacheObject> cache 
                    = new InPlaceSortedBindingList<CategoryCacheObject>(
                    CategoryCacheListManager.Instance.Cache))
                {
                    // Sorted by name, descending. The placement loop below walks the list from the
                    // end, so within each pass categories are visited in ascending name order.
                    cache.ApplySort("Name", ListSortDirection.Descending);

                    list = new List<CategoryInfo>();
                    foreach (CategoryCacheObject category in cache)
                    {
                        CategoryInfo info = new CategoryInfo();
                        info.Category = category;
                        info.AllItemsList = new List<ItemCacheObject>();
                        info.ActiveOnlyItemsList = new List<ItemCacheObject>();

                        list.Add(info);
                        // Add throws if two cached categories share an id.
                        categoryById.Add(category.CategoryId, info);
                    }
                }

                // Attaches each item to its category's lists. Items whose category id is not
                // positive, or is missing from the cache, are left out.
                foreach (ItemCacheObject item in ItemCacheListManager.Instance.Cache)
                {
                    // Dirty items have a -1 for category id.
                    if (item.CategoryId > 0 && categoryById.ContainsKey(item.CategoryId))
                    {
                        // The indexer returns a struct copy, but the list it holds is the same
                        // object stored in the list entries that go into the tree, so the add is
                        // visible everywhere.
                        categoryById[item.CategoryId].AllItemsList.Add(item);
                        if (item.IsActive)
                            categoryById[item.CategoryId].ActiveOnlyItemsList.Add(item);
                    }
                }

                ITree<CategoryInfo> tree = NodeTree<CategoryInfo>.NewTree();

                // This would be a lot prettier as a recursive function, but
                // this keeps us from dereferencing the stack if our heirarchy happens to
                // go down 3000+ levels.

                // Keep going while we still have items left over in our categories list.
                while (list.Count > 0)
                {
                    bool passMadeProgress = false;

                    // Walking backwards lets RemoveAt drop the current entry without skipping the
                    // next one. Example: with A at the top level and B under A, if B is seen first
                    // it waits; A is placed, and the next pass places B under A.
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        int? parentCategoryId = list[i].Category.ParentCategoryId;
                        if (parentCategoryId == null)
                        {
                            // A category with no parent becomes a top-level child of the tree.
                            tree.AddChild(list[i]);
                            list.RemoveAt(i);
                            passMadeProgress = true;
                        }
                        else
                        {
                            INode<CategoryInfo> node = FindNodeById(tree, (int)parentCategoryId);
                            if (node != null)
                            {
                                node.AddChild(list[i]);
                                list.RemoveAt(i);
                                passMadeProgress = true;
                            }
                        }
                    }

                    // A pass that places nothing means some remaining category's parent can never
                    // be placed, such as an id missing from the cache or a cycle. The build throws
                    // here instead of looping forever.
                    if (passMadeProgress == false)
                        throw new ApplicationException("Tree view confused when try to make your data hierarchical.");
                }

                // The field is assigned only once the whole tree is complete.
                _FullCategoriesTree = tree;
            }
        }

        private static void RebuildPartialCategoriesTree()
        {
            // Requires the full tree to exist; RebuildTreeWithProducts calls this right after
            // building it.
            ITree<CategoryInfo> fulltree = _FullCategoriesTree;
            ITree<CategoryInfo> newTree = NodeTree<CategoryInfo>.NewTree();

            GetActiveSubtreeFromFullTree(newTree.Root, fulltree.Root);

            _PartialCategoriesTree = newTree;
        }

        /// <summary>
        /// Recursive copy. An inactive node is skipped together with its whole subtree, even if
        /// some of its descendants are active. Recursion depth equals the depth of the active
        /// hierarchy.
        /// </summary>
        private static void GetActiveSubtreeFromFullTree(INode<CategoryInfo> partialNode, INode<CategoryInfo> fullNode)
        {
            foreach (INode<CategoryInfo> node in fullNode.DirectChildren.Nodes)
            {
                if (node.Data.Category.IsActive)
                {
                    INode<CategoryInfo> newChildNode = partialNode.AddChild(node.Data);
                    GetActiveSubtreeFromFullTree(newChildNode, node);
                }
            }
        }

        #endregion Cached Tree

        public static Dictionary<int, int> CategoryIdToOrdinalMapping
        {
            get
            {
                // When no ordering exists yet, this triggers a full rebuild; this path does not
                // subscribe to the cache events.
                if (_CategoryIdToOrdinalMapping == null)
                    RebuildTreeWithProducts();

                return _CategoryIdToOrdinalMapping;
            }
        }

        /// <summary>
        /// Numbers categories 0, 1, 2 and so on, in the depth-first order of the full tree. Nodes
        /// without a Category are skipped and take no number.
        /// </summary>
        private static void RebuildCategoryOrdering()
        {
            Dictionary<int, int> mapping = new Dictionary<int, int>();
            
            int index = 0;
            foreach(INode<CategoryInfo> node in _FullCategoriesTree.GetDFSEnumerator()
                .Where(x => x.Data.Category != null))
            {
                mapping[node.Data.Category.CategoryId] = index++;
            }
            _CategoryIdToOrdinalMapping = mapping;
        }

        #region Filtering

        /// <summary>
        /// This will filter out all categories whose ids aren't equal to a criteria id
        /// or a subcategory/child id of a cateogyr whose id IS the criteria id.
        /// (i.e. the categories dropdown)
        /// </summary>        
        public static bool FilterNullableCategorySubtree(object catId, object criteriaId)
        {
            // A criteria that is not a boxed int, null included, means no filter, so every
            // category passes.
            if ((criteriaId as int?) == null)
                return true;
            
            // A category without an int id cannot be inside the chosen subtree.
            if ((catId as int?) == null)
                return false;

            // The criteria id goes first because IsDescendantOf takes the ancestor first and the
            // candidate second.
            return IsDescendantOf((int)criteriaId, (int)catId);            
        }

        /// <summary>
        /// True when catId2 equals catId1, or when catId1 is found by walking catId2's parent chain
        /// in the category cache. Example: with 9 under 5 under 1, IsDescendantOf(1, 9) visits 9,
        /// then 5, then 1 and returns true. An unknown id, or reaching a top-level category,
        /// returns false.
        /// </summary>
        public static bool IsDescendantOf(int catId1, int catId2)
        {
            if (catId2 == catId1)
                return true;
            
            CategoryCacheObject catObj = CategoryCacheListManager.Instance.GetObject(catId2);
            if (catObj != null)
            {                
                if (catObj.ParentCategoryId == null)
                    return false;
                return IsDescendantOf(catId1, (int)catObj.ParentCategoryId);
            }
            return false;
        }
        #endregion Filtering

        #region IInitializeClass Members

        public void InitAtStartupBeforeLogin()
        {
            // No need to do anything here. IInitializeClassMethod signals to the
            // InitManager that there is an initial login
        }

        /// <summary>
        /// Builds the cached trees and their cache subscriptions once a user has logged in.
        /// </summary>
        public void InitAfterLogin()
        {
            // Regular user:
            InitCachedTree();
        }        

        #endregion
    }
}

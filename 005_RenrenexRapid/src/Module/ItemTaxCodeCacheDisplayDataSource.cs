using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
    {
    /// <summary>
    /// Tax code pick list filled once, in the constructor, from the tax code cache. It does not
    /// follow later cache changes.
    /// </summary>
    public class ItemTaxCodeCacheDisplayDataSource : System.Collections.Generic.List<ItemTaxCodeCacheDisplayObject>, IDisplayDataSource
        {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ItemTaxCodeCacheDisplayDataSource()
            {
            Initialize();
            }
        #endregion

        #region Initialize and de-initialize 

        /// <summary>
        /// Fill our ItemTaxCodeCacheDisplayDataSource with a copy of all the items from
        /// our ItemTaxCodeCacheObject.
        /// 
        /// ItemTaxCodeId = 0 is guaranteed to be present in the ItemTaxCodeCacheDisplayDataSource.
        /// </summary>
        private void Initialize()
            {
            // create list
            int idItemZero = 0;
            bool hasItemZero = false;	// Have we found the item with ItemTaxCodeId=idItemZero in the ItemTaxCodeCache?
            foreach (ItemTaxCodeCacheObject obj in ItemTaxCodeCacheListManager.Instance.Cache)
                {
                if (obj.ItemTaxCodeId == idItemZero)
                    hasItemZero = true;
                // The display name is the tax code's Code, not its Name. Entries keep cache order.
                Add(new ItemTaxCodeCacheDisplayObject(obj.ItemTaxCodeId, obj.Code));
                }
            // The id 0 placeholder goes last, and only when the cache has no tax code 0.
            if (!hasItemZero)
                {
                // We did not find ItemTaxCodeId idItemZero, so add the fake item which enables the clearing
                // of a comboboxes selected value
                Add(new ItemTaxCodeCacheDisplayObject(idItemZero));
                }
            }

        public void AddUnknownItem(object id)
            {
            // id must be a boxed int, or the cast throws. The entry is added with an empty name
            // and without a duplicate check.
            Add(new ItemTaxCodeCacheDisplayObject((int)id));
            }

        #endregion
        }
    }

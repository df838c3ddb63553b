using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
	{
	/// <summary>
	/// Pick list filled once, in the constructor, from the item cache. Later cache changes are not
	/// reflected in an existing instance.
	/// </summary>
	public class ItemCacheDisplayDataSource : System.Collections.Generic.List<ItemCacheDisplayObject>, IDisplayDataSource
		{
        #region Constructor
        /// <summary>
		/// Constructor
		/// </summary>
		public ItemCacheDisplayDataSource()
			{
			Initialize();
			}
		#endregion

		#region Initialize and de-initialize 

        /// <summary>
		/// Fill our ItemCacheDisplayDataSource with a copy of all the items from
        /// our ItemCacheObject.
        /// 
        /// ProdId = 0 is guaranteed to be present in the ItemCacheDisplayDataSource.
		/// </summary>
       private void Initialize()
			{
			// create list
			int idItemZero = 0;
			bool hasItemZero = false;	// Have we found the item with ProdId=idItemZero in the ItemCache?
			foreach (ItemCacheObject obj in ItemCacheListManager.Instance.Cache)
				{
				if( obj.ProdId == idItemZero ) 
					hasItemZero = true;
				// Entries keep cache order. The id 0 placeholder is appended last when the cache
				// lacks it.
				Add( new ItemCacheDisplayObject (obj.ProdId, obj.Name) );
				}
			if( !hasItemZero )
				{
				// We did not find ItemId idItemZero, so add the fake item which enables the clearing
				// of a comboboxes selected value
				Add( new ItemCacheDisplayObject(idItemZero) );
				}
			}

		public void AddUnknownItem( object id )
			{
			// id must be a boxed int, or the cast throws. No duplicate check is made.
			Add( new ItemCacheDisplayObject( (int) id ) );
			}

		#endregion
		}
	}

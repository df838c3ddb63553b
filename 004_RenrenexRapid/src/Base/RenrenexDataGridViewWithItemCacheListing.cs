/*
 * Fixes the cached-listing grid to ItemCacheObject rows and adds nothing else.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Base
{
	public class RenrenexDataGridViewWithItemCacheListing : RenrenexDataGridViewWithCachedListing<Renrenex.Rapid.Module.ItemCacheObject>
	{
		public RenrenexDataGridViewWithItemCacheListing()
		{
		}
	}
}

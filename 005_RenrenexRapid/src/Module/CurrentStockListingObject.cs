/*
 * Adds display names to a current-stock row. It looks up the location, category and last-vendor
 * ids in the cache list managers each time a name is read, and it stores none of the names on the
 * object.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class CurrentStockListingObject : GenCurrentStockListingObject
	{
		public CurrentStockListingObject() { }
		internal CurrentStockListingObject(NullableDataReader dr) : base(dr) { }


		public string LocationName
		{
			get
			{
				return LocationCacheListManager.Instance.GetLocationName(this.LocationId);
			}
		}
		
		
		public string CategoryName
		{
			get
			{
				return CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId);
			}
		}
		
		
		public string LastVendorName
		{
			get
			{
				return VendorListCacheListManager.Instance.GetVendorName(this.LastVendorId);
			}
		}
		
		
	}
}

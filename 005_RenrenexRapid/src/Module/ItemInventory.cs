/*
 * Extends the generated inventory row with read-only values derived from its stored fields: a
 * location name looked up in the location cache, a LocationStruct built from LocationId and
 * Sublocation, and a ProdId taken from the owning list. SecurityInstance creates one shared
 * instance lazily.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
	[Serializable]
	public class ItemInventory : GenItemInventory, IObjectWithItem
		{
		#region Constructors
		protected static ItemInventory securityInstance = null;

		public static	ItemInventory	SecurityInstance
			{
			get
				{
				if( securityInstance == null )
					securityInstance = new ItemInventory();
				return securityInstance;
				}
			}

		internal static ItemInventory NewItemInventory()
			{
			return new ItemInventory();
			}

		internal static ItemInventory GetItemInventory(NullableDataReader dr)
			{
			return new ItemInventory(dr);
			}

		public ItemInventory():base()
			{
			}

		protected ItemInventory(NullableDataReader dr):base(dr)
			{
			}
		#endregion
		#region Derived Properties
		public string LocationName
			{
			get
				{
				return LocationCacheListManager.Instance.GetLocationName(LocationId);
				}
			}

		public LocationStruct LocationStruct
			{
			get
				{
				return new LocationStruct(LocationId, Sublocation);
				}
			}

		public int ProdId 
			{ 
			get
				{
				// Valid only while the row belongs to an ItemInventoryList, because the product id
				// is held on the list, not on the row.
				return ((ItemInventoryList)Parent).ProdId;
				}
			}
		#endregion

		}

	}

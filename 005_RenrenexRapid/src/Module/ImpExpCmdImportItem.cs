/*
 * Imports product rows. For each record it looks the product up by name, first in the item cache
 * and then among products created earlier in the same run, loads or creates it, copies fields onto
 * it, saves it, may set the stock at the default location to the imported quantity, and counts the
 * outcome in the result. The newOnes dictionary is shared across the loop, so a later row with the
 * same name updates the product an earlier row created instead of adding a second one. New
 * products receive every field; existing ones only the mapped fields.
 */
using System;

using Renrenex.Rapid.Base;
using log4net;


using System.Collections.Generic;
using static Renrenex.Rapid.Module.ImpExpManager;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ImpExpCmdImportItem : GenImpExpCmdImportItem
	{
	    /// <summary>
	    /// Used only to log failures while loading a product picture.
	    /// </summary>
	    static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType); 
	    
		// The new ones basically is used to map between a name and prodid
		// That is so that adjacent rows will be able to know that they are
		// going to something that is already inserted and avoid adding the
		// "new" ones multiple times
		public static void ImportProducts (ImpExpManager.IImportResult result, ImpExpImportDataItem[] records, ImpExpMappingItem mapping)
		{
		    // Keys are trimmed, lower-cased names, matching the normalisation in
		    // CheckProductByName.
		    Dictionary<string, int> newOnes = new Dictionary<string, int>();
		    
		    int? prodid;
			foreach (ImpExpImportDataItem data in records)
			{
				// A null name yields null here and so a new product, which SaveAndTrack then
				// rejects for its empty name.
				prodid = CheckProductByName(data.Name, newOnes);
				
				if (prodid != null)
				{
					Product po = Product.GetProduct((int)prodid);
                    MergeProduct(data, po, mapping, false);
                    SaveAndTrack(result, po, newOnes, data, mapping);
                }
                else
                {
					Product po = Product.NewProduct();
					MergeProduct(data, po, mapping, true);
					SaveAndTrack(result, po, newOnes, data, mapping);
                }
            }
        }
        
		private static void SaveAndTrack (ImpExpManager.IImportResult result, Product o, Dictionary<string, int> newOnes, ImpExpImportDataItem data, ImpExpMappingItem mapping)
		{
			// A product without a name is neither saved nor added to newOnes; it only raises the
			// missing-field count.
			if (string.IsNullOrEmpty(o.Name))
			{
				result.NumMissingRequiredField++;
				return;
			}
			
			if (o.IsNew)
            {
            	// Save returns the stored object, so o is replaced to obtain the ProdId used for
            	// the inventory change and the newOnes entry.
            	o = o.Save();
            	UpdateInventory(o, data, mapping);
            	
				result.NumNew++;
			    newOnes.Add(o.Name.Trim().ToLower(), o.ProdId);
            }
            else
            {
                // Field changes count as an update whether or not the inventory also changes.
                if (o.IsDirty)
                {
                    o.Save();
                    UpdateInventory(o, data, mapping);
                    
                    result.NumUpdated++;
                }
                else
                {
                    // With no field changes, the row counts as updated only if the stock at the
                    // default location was changed.
                    o.Save();
                    bool updated = UpdateInventory(o, data, mapping);
                    if (updated)
                    {
                    	result.NumUpdated++;
                    	
                    }
                    else
                    {
						result.NumUnchanged++;
                    }
                }
            }
		}

        // Returns whether it is updated
		private static bool UpdateInventory(Product o, ImpExpImportDataItem data, ImpExpMappingItem mapping)
		{
			// Stock is touched only when the quantity column is mapped and this row supplies a
			// value.
			if (mapping.DefaultLocationQuantityHeaderIndex != null)
			{
				if (data.DefaultLocationQuantity != null)
				{
					// Falls back to the global default location and an empty sublocation, the same
					// key used for the snapshot lookup and the change.
					int locid = data.DefaultLocationId ?? GlobalDefaults.Instance.DefaultLocationId;
					string sublocation = data.DefaultSublocation ?? "";

					decimal curqty = CountSheet.GetSnapshotCommand.GetQuantity(new ItemAndLocation(o.ProdId, locid, sublocation));
					
					// Inside this branch the quantity is non-null, so the test reduces to whether
					// it differs from the current stock; 12 on hand with 12 imported returns
					// false.
					if (curqty != (data.DefaultLocationQuantity ?? curqty) || data.DefaultLocationQuantity == null)
					{						
						// Converts the absolute imported level to a change: 20 imported with 12 on
						// hand gives 8, and 5 imported gives -7.
						decimal deltaqty = data.DefaultLocationQuantity.Value - curqty;
					
						CmdUpdateItemInventory.UpdateItemInventory(o.ProdId, deltaqty, locid, sublocation);
						return true;
					}
				}
			}
			return false;
		}

        /// This returns null if it doesn't exist, and the product id if it matches an existing or newly added item.
		private static int? CheckProductByName(string name, Dictionary<string, int> newOnes)
		{
		    if (name == null) return null;
		    ItemCacheObject o = ItemCacheListManager.Instance.GetItemByName(name);

		    if (o != null)
		    {
		    	return o.ProdId;
		    }
		    else
		    {
				// Uses the same trim and lower-casing as the key added in SaveAndTrack, so "Bolt "
				// and "bolt" find the same new product.
				string s = name.Trim().ToLower();
		    	if (newOnes.ContainsKey(s))
		    		return newOnes[s];
		    	else
		    		return null;
		    }
		}
		
		
		/// <summary>
		/// For a new product every field is copied, null values included; for an existing one a
		/// field changes only when its mapping header index is non-null.
		/// </summary>
		private static void MergeProduct(ImpExpImportDataItem data, Product p, ImpExpMappingItem mapping, bool newObj)
		{
			if (newObj || mapping.ItemTypeHeaderIndex != null) p.ItemType							= data.ItemType;
			if (newObj || mapping.NameHeaderIndex != null) p.Name									= data.Name;
			if (newObj || mapping.DescriptionHeaderIndex != null) p.Description						= data.Description;
			if (newObj || mapping.RemarksHeaderIndex != null)  p.Remarks							= data.Remarks;
			if (newObj || mapping.BarCodeHeaderIndex != null)  p.BarCode							= data.BarCode;
			if (newObj || mapping.CategoryIdHeaderIndex != null) p.CategoryId						= data.CategoryId;
			if (newObj || mapping.DefaultLocationIdHeaderIndex != null) p.DefaultLocationId			= data.DefaultLocationId;
			if (newObj || mapping.DefaultSublocationHeaderIndex != null) p.DefaultSublocation		= data.DefaultSublocation;
			if (newObj || mapping.ReorderPointHeaderIndex != null) p.ReorderPoint					= data.ReorderPoint;
			if (newObj || mapping.ReorderQuantityHeaderIndex != null) p.ReorderQuantity				= data.ReorderQuantity;
			
			if (newObj || mapping.UomHeaderIndex != null) p.Uom										= data.Uom;
			if (newObj || mapping.ProductLengthHeaderIndex != null) p.ProductLength					= data.ProductLength;
			if (newObj || mapping.ProductWidthHeaderIndex != null) p.ProductWidth					= data.ProductWidth;
			if (newObj || mapping.ProductHeightHeaderIndex != null) p.ProductHeight					= data.ProductHeight;
			if (newObj || mapping.ProductWeightHeaderIndex != null) p.ProductWeight					= data.ProductWeight;
	
			if (newObj || mapping.Custom1HeaderIndex != null) p.Custom1 = data.Custom1;
			if (newObj || mapping.Custom2HeaderIndex != null) p.Custom2 = data.Custom2;
			if (newObj || mapping.Custom3HeaderIndex != null) p.Custom3 = data.Custom3;
			if (newObj || mapping.Custom4HeaderIndex != null) p.Custom4 = data.Custom4;
			if (newObj || mapping.Custom5HeaderIndex != null) p.Custom5 = data.Custom5;
			if (newObj || mapping.Custom6HeaderIndex != null) p.Custom6 = data.Custom6;
			if (newObj || mapping.Custom7HeaderIndex != null) p.Custom7 = data.Custom7;
			if (newObj || mapping.Custom8HeaderIndex != null) p.Custom8 = data.Custom8;
			if (newObj || mapping.Custom9HeaderIndex != null) p.Custom9 = data.Custom9;
			if (newObj || mapping.Custom10HeaderIndex != null) p.Custom10 = data.Custom10;
			
			if (newObj || mapping.ItemTaxCodeIdHeaderIndex != null) p.ItemTaxCodeId = data.ItemTaxCodeId;


			// Set before the vendor code and price below, which apply only when LastVendorId is
			// non-null.
			if (newObj || mapping.LastVendorIdHeaderIndex != null)
			{
				p.LastVendorId = data.LastVendorId;
				if (p.LastVendorId != null)
				{
            		// Makes sure a vendor entry exists for the vendor before its code or price is
            		// set on it.
            		p.ProductVendorItemList.EnsureVendorItem(p.LastVendorId.Value);
				}
			}
			
			// These might be overriden later after costing method is set
			if (newObj || mapping.ManualCostHeaderIndex != null) p.StandardCost = data.ManualCost;
			
			if (newObj || mapping.IsActiveHeaderIndex != null) p.IsActive							= data.IsActive;
			
			// note that these are ratio per selling (standard) unit
			if (newObj || mapping.SoUomNameHeaderIndex != null) p.SoUomName							= data.SoUomName;
			if (newObj || mapping.SoUomRatioHeaderIndex != null) p.SoUomRatio						= data.SoUomRatio;
			if (newObj || mapping.SoUomRatioStdHeaderIndex != null) p.SoUomRatioStd					= data.SoUomRatioStd;
			
			if (newObj || mapping.PoUomNameHeaderIndex != null) p.PoUomName							= data.PoUomName;
			if (newObj || mapping.PoUomRatioHeaderIndex != null) p.PoUomRatio						= data.PoUomRatio;
			if (newObj || mapping.PoUomRatioStdHeaderIndex != null) p.PoUomRatioStd					= data.PoUomRatioStd;
			
			if (newObj || mapping.UnitPriceHeaderIndex != null)
			{
				// Without a default pricing scheme the imported unit price is dropped.
				var defPrcSchId = GlobalDefaults.Instance.DefaultPricingSchemeId;
				if (defPrcSchId != null)
				{
					p.ProductPriceList.SetPrice(GlobalDefaults.Instance.DefaultPricingSchemeId.Value, data.UnitPrice);
				}
			}
			
			if (newObj || mapping.VendorProductCodeHeaderIndex != null)
			{
				// With no last vendor the imported vendor code is ignored; the vendor price below
				// follows the same rule.
				string s = data.VendorProductCode;
				if (p.LastVendorId != null)
				{
					p.ProductVendorItemList.SetVendorItemCode(p.LastVendorId.Value, s);
				}
			}
			if (newObj || mapping.VendorPriceHeaderIndex != null)
			{
				decimal vprice = data.VendorPrice;
				if (p.LastVendorId != null)
				{
					p.ProductVendorItemList.SetVendorPrice(p.LastVendorId.Value, vprice);
				}
			}
			
			if (newObj || mapping.CostingMethodHeaderIndex != null)
			{
			    // Moving average is applied only when the item type is a stocked product; every
			    // other method is applied as given.
			    if (data.CostingMethod != (int)EnumCostingMethod.Enums.MovingAverage || p.ItemType == (int)EnumItemType.Enums.StockedProduct)
			    {
                    p.CostingMethod = data.CostingMethod;
                }
            }
			
			if (newObj || mapping.LastPurchaseCostHeaderIndex != null) p.LastPurchaseCost = data.LastPurchaseCost;
			// The imported average cost is stored in NewlyImportedAuc rather than in a cost field
			// set directly.
			if (newObj || mapping.AverageCostHeaderIndex != null) p.NewlyImportedAuc = data.AverageCost;
			
			if (newObj || mapping.PicturePathHeaderIndex != null)
			{
				if (!string.IsNullOrEmpty(data.PicturePath))
				{
				   // A picture that fails to load is logged and skipped; the product is still
				   // saved without it.
				   try
				   {
  					  FileAttachment fi = FileAttachment.NewFileAttachment();
  					  fi.FileAttachmentType = FileAttachment.TypeLargeImage;
  					  fi.FileName = data.PicturePath;
					  fi.Data = PictureLibrary.ProcessPictureData(data.PicturePath);

					  p.UpdatePicture = fi;					  
			       }
			        catch (Exception ex)
			        {
			        	log.Error(ex);
			        }
			    }
			}
		}
		
		/// <summary>
		/// Checks the item cache only, without the names added during the current run.
		/// </summary>
		private static int? CheckItemByName(string name)
		{
		    ItemCacheObject o = ItemCacheListManager.Instance.GetItemByName(name);
		    if (o == null)
		    	return null;
		    else
		    	return o.ProdId;
		}
		
	}
}

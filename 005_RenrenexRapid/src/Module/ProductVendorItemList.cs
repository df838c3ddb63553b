/*
 * Holds a product's vendor items and gives one place to find or create the entry for a vendor.
 * EnsureVendorItem looks an entry up by VendorId and adds one when none exists. SetVendorPrice and
 * SetVendorItemCode both go through it, so repeated calls for the same vendor edit the same entry.
 * DoBeforeSave drops entries with no valid vendor before saving. ParentProduct must be set before
 * EnsureVendorItem has to create an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// Product Vendor Item (<see cref="GenProductVendorItem"/>).<br />
	/// This is a generated <see cref="ProductVendorItemList"/> business object. This class is BusinessListBase.
	/// </summary>
    [Serializable()]
    public class ProductVendorItemList : GenProductVendorItemList
	{
        /// <summary>
        /// Gets or sets the parent <see cref="Product"/> object pointer.
        /// </summary>
        [NotUndoable]
        [NonSerialized]
        private Product _ParentProduct;
		#region Constructors and Factories
		internal static ProductVendorItemList NewProductVendorItemList()
		{
			return new ProductVendorItemList();
		}
		
		internal static ProductVendorItemList GetProductVendorItemList(NullableDataReader dr)
		{
			ProductVendorItemList returnObject = new ProductVendorItemList();
			returnObject.Fetch(dr);
			return returnObject;
		}
		
		/// <summary>
		/// Gets or sets the parent product list object.
		/// </summary>
        public Product ParentProduct
        {
			get { return _ParentProduct; }
			internal set { _ParentProduct = value; }
        }
		
		internal ProductVendorItemList()
		{
			/* Use factory methods and do not use direct creation. */
		}
        
        #endregion

        internal override void DoBeforeSave(GenProduct parent)
        {
            base.DoBeforeSave(parent);
            // ToArray copies the matches first, so removing from Items does not change the
            // sequence being enumerated. For example, with VendorIds 5, 0 and -1, the 0 and -1
            // entries are removed and 5 stays.
            foreach (ProductVendorItem item in this.Items.Where(x => x.VendorId <= 0).ToArray())
            {
                this.Items.Remove(item);
            }
        }

        public ProductVendorItem AddNewNonDirty(int vendorId)
        {
            ProductVendorItem item = this.AddNew();
            item.VendorId = vendorId;
            item.MarkAsClean();
            return item;
        }
        
        public ProductVendorItem EnsureVendorItem(int vendorId)
        {
            // A linear search that returns the first match. If duplicates exist, later entries for
            // the same vendor are never returned here.
            foreach(ProductVendorItem item in Items)
            {
                if (item.VendorId == vendorId)
                {
                    return item;
                }
            }
            ProductVendorItem item1 = this.AddNew();
            // This reads ParentProduct.ProdId, so it throws a NullReferenceException if
            // ParentProduct was never assigned.
            item1.ProdId = ParentProduct.ProdId;
            item1.VendorId = vendorId;
            return item1;
        }

        public void SetVendorPrice(int vendorId, decimal ? unitPrice)
        {
            ProductVendorItem item = EnsureVendorItem(vendorId);
            item.Cost = unitPrice;
        }
        public void SetVendorItemCode(int vendorId, string vendorItemCode)
        {
            ProductVendorItem item = EnsureVendorItem(vendorId);
            item.VendorItemCode = vendorItemCode;
        }
        /// <summary>
        /// Returns true at the first repeated VendorId. For example, VendorIds 3, 7, 3 give true on
        /// the third item. An empty list gives false.
        /// </summary>
        public bool HasDuplicateEntries()
        {
            Dictionary<int, ProductVendorItem> lkup = new Dictionary<int, ProductVendorItem>();
            foreach(ProductVendorItem item in this)
            {
                int id = item.VendorId;
                if (lkup.ContainsKey(id))
                {
                    return true;
                }
                lkup.Add(id, item);
            }
            return false;
        }
	}
}

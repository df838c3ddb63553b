using System;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// ProductPriceList (<see cref="GenProductPriceList"/>).<br />
	/// This is a generated <see cref="ProductPriceList"/> business object. This class is BusinessListBase.
	/// </summary>
    [Serializable()]
	public class ProductPriceList : GenProductPriceList
	{		    
		/// <summary>
		/// Gets or sets the parent <see cref="Product"/> object pointer.
		/// </summary>
        [NotUndoable]
        [NonSerialized]
        private Product _ParentProduct;
        #region Constructors and Factories
		/// <summary>
		/// Creates an empty price list for a new product.
		/// </summary>
		internal static ProductPriceList NewProductPriceList()
		{
			return new ProductPriceList();
		}
		
		internal static ProductPriceList GetProductPriceList(NullableDataReader dr)
		{
			ProductPriceList returnObject = new ProductPriceList();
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

        internal ProductPriceList()
        {
            /* Use factory methods and do not use direct creation. */
        }
        #endregion
        
        /// <summary>
        /// Adds a placeholder row marked clean, so it does not make the product dirty until the
        /// user enters a price.
        /// </summary>
        public ProductPrice AddNewNonDirty(int pricingSchemeId)
        {
            ProductPrice item = this.AddNew();
            item.PricingSchemeId = pricingSchemeId;
            item.MarkAsClean();
            return item;
        }

        /// <summary>
        /// A null scheme is ignored. Otherwise the first row for that scheme is updated, and a new
        /// row is added only if none exists.
        /// </summary>
        public void SetPrice(int? pricingSchemeId, decimal? unitPrice)
        {
            if (pricingSchemeId == null)
            {
                return;
            }
            ProductPrice item = null;
            foreach(ProductPrice x in this)
            {
                if (x.PricingSchemeId == pricingSchemeId && pricingSchemeId!=null)
                {
                    item = x;
                    break;
                }
            }
            if (item == null)
            {
                item = this.AddNew();
            }
            // Assigning the scheme again also runs InitPrice; the unit price set on the next line
            // wins.
            item.PricingSchemeId = pricingSchemeId.Value;
            item.UnitPrice = unitPrice;
        }
	}
}

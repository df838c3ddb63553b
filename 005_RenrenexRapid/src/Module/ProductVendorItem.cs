using System;
using System.Linq;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// Product Vendor Item list (<see cref="GenProductVendorItem"/>).<br />
	/// This is a generated <see cref="ProductVendorItem"/> business object. This class is BusinessBase.
	/// </summary>

    [Serializable()]
    public class ProductVendorItem : GenProductVendorItem
	{		    
		#region Security
	    
		/// <summary>
		/// Shared instance used only for permission checks.
		/// </summary>
		protected static ProductVendorItem securityInstance;

		/// <summary>
		/// Returning an instance of this static object is used by <see cref="SecuritySettings.CanExecuteMethod"/>.
		/// </summary>
		public static ProductVendorItem SecurityInstance
        {
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ProductVendorItem();
				}
				return securityInstance;
			}
        }
		#endregion
		#region Constructors and Factories
		internal static ProductVendorItem NewProductVendorItem()
		{
			return new ProductVendorItem();
		}
		
		internal static ProductVendorItem GetProductVendorItem(NullableDataReader dr)
		{
			return new ProductVendorItem(dr);
		}
		
		/// <summary>
		/// Prevents a default instance of the<see cref="ProductVendorItem"/> class from being created.
		/// </summary>
		public ProductVendorItem()
		{
			/* Use factory methods and do not use direct creation. */
		}
		
		/// <summary>
		/// Prevents a default instance of the<see cref="ProductVendorItem"/> class from being created.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected ProductVendorItem(NullableDataReader dr) : base(dr)
		{
			/* Use factory methods and do not use direct creation. */
		}
        #endregion
        
        /// <summary>
        /// Uses the parent's id so that rows added before the parent's first save point at the
        /// right product.
        /// </summary>
        internal override void Insert(GenProduct parent, SqlConnection cn)
        {
            _ProdId = parent.ProdId;
            base.Insert(parent, cn);
        }
        internal override void Update(GenProduct parent, SqlConnection cn)
        {
            _ProdId = parent.ProdId;
            base.Update(parent, cn);
        }

        /// <summary>
        /// The cost is held in the vendor's currency, or in the company currency when the vendor
        /// has none.
        /// </summary>
        public CurrencyValue CurrencyValue
        {
            get
            {
                int? vendorCurrencyId = VendorListCacheListManager.Instance.GetCurrencyId(VendorId);
                return new CurrencyValue(vendorCurrencyId == null ? CompanyPreferences.Instance.CurrencyId : vendorCurrencyId.Value, Cost);
            }
            set
            {
                // Skips the work when the new value matches the current one, so setting an equal
                // value raises no change event.
                if (CurrencyValue == value)
                {
                    return;
                }
                int ? vendorCurrencyId = VendorListCacheListManager.Instance.GetCurrencyId(VendorId);
                if (vendorCurrencyId != null)
                {
                    // Converts into the vendor's currency, e.g. a value in the company currency is
                    // stored as its vendor-currency equivalent.
                    Cost = CurrencyConversion.ToCurrency(value.Value,value.CurrencyId, vendorCurrencyId.Value);
                }
                else
                {
                    // Without a vendor currency the amount is stored in the company currency.
                    Cost = CurrencyConversion.ToCurrency(value.Value, value.CurrencyId, CompanyPreferences.Instance.CurrencyId);
                }
                
                this.NonPersistentPropertyHasChanged("CurrencyValue");
            }
        }

    }
}

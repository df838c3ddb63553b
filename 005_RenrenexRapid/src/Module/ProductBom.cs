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
	/// ProductBom (<see cref="GenProductBom"/>).<br />
	/// This is a generated <see cref="ProductBom"/> business object. This class is BusinessBase.
	/// </summary>

    [Serializable()]
	public class ProductBom : GenProductBom
	{
        #region Display Properties

        /// <summary>
        /// Both display values come from the shared item cache, so they reflect the cache's state
        /// rather than anything stored in this row.
        /// </summary>
        public string ChildItemName
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemName(this.ChildProdId);
            }
        }
        public virtual string ChildItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(this.ChildProdId);
            }
        }
        #endregion

        #region Security
		
		/// <summary>
		/// Shared instance used only for permission checks.
		/// </summary>
		protected static ProductBom securityInstance;

		/// <summary>
		/// Returning an instance of this static object is used by <see cref="SecuritySettings.CanExecuteMethod"/>.
		/// </summary>
		public static ProductBom SecurityInstance
        {
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ProductBom();
				}
				return securityInstance;
			}
        }
		#endregion
		#region Constructors and Factories
		internal static ProductBom NewProductBom()
		{
			return new ProductBom();
		}
		
		internal static ProductBom GetProductBom(NullableDataReader dr)
		{
			return new ProductBom(dr);
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductBom"/> class from being created.
		/// </summary>
		protected ProductBom()
		{
			/* Use factory methods and do not use direct creation. */
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductBom"/> class from being created.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected ProductBom(NullableDataReader dr) : base(dr)
		{
			/* Use factory methods and do not use direct creation. */
		}		
        #endregion

        /// <summary>
        /// The parent's id is copied before saving because a new parent product only has its real
        /// ProdId after its own insert.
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
        /// A new BOM line starts at a quantity of one, so its TotalCost equals one unit's cost
        /// until edited.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            base.DoSetDefaultValues();
            this.Quantity = 1;
        }
        /// <summary>
        /// Changing the child item resets the quantity to one in that item's standard unit of
        /// measure.
        /// </summary>
        private void UpdateItemDefaults()
        {
            QuantityStruct = QuantityUomStruct.CreateStandardUom(ChildProdId, 1);
        }

        public override int ChildProdId
        {
            get
            {
                return base.ChildProdId;
            }
            set
            {
                // The defaults are only reapplied on a real change, so setting the same id again
                // keeps a user-entered quantity and unit.
                if (base.ChildProdId!=value)
                {
                    base.ChildProdId = value;
                    UpdateItemDefaults();
                }
            }
        }

        public Product ParentProduct
        {
            get
            {
                // Needs this row to sit inside a ProductBomList whose ParentProduct has been set;
                // otherwise the cast or the lookup fails.
                return ((ProductBomList)base.Parent).ParentProduct;
            }
        }
        /// <summary>
        /// TotalCost is computed, not stored, so bound controls are told to refresh it whenever one
        /// of its inputs changes.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "ChildProdId" || propertyName == "Quantity")
            {
                this.NonPersistentPropertyHasChanged("TotalCost");
            }
        }

        public CurrencyValue TotalCost
        {
            get
            {
                // Returns null, not zero, when the cost cache has no entry for the item, so an
                // unknown cost stays distinct from a free one.
                ItemCostsBatch costs = this.ParentProduct.CostsCache.GetItemCosts(this.ChildProdId);
                if (costs == null)
                {
                    return null;
                }
                // The cost is given in the company currency, e.g. cost 2.50 with quantity 4 gives
                // 10.00.
                return new CurrencyValue(CompanyPreferences.Instance.CurrencyId, costs.Cost * this.Quantity);
            }
        }
	}
}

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
	/// ProductPrice (<see cref="GenProductPrice"/>).<br />
	/// This is a generated <see cref="ProductPrice"/> business object. This class is BusinessBase.
	/// </summary>

    [Serializable()]
	public class ProductPrice : GenProductPrice
	{		    
		#region Security
	    
		/// <summary>
		/// Shared instance used only for permission checks.
		/// </summary>
		protected static ProductPrice securityInstance;

		/// <summary>
		/// Returning an instance of this static object is used by <see cref="SecuritySettings.CanExecuteMethod"/>.
		/// </summary>
		public static ProductPrice SecurityInstance
        {
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ProductPrice();
				}
				return securityInstance;
			}
        }
		#endregion
		#region Constructors and Factories
		internal static ProductPrice NewProductPrice()
		{
			return new ProductPrice();
		}
		
		internal static ProductPrice GetProductPrice(NullableDataReader dr)
		{
			return new ProductPrice(dr);
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductPrice"/> class from being created.
		/// </summary>
		protected ProductPrice()
		{
			/* Use factory methods and do not use direct creation. */
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductPrice"/> class from being created.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected ProductPrice(NullableDataReader dr) : base(dr)
		{
			/* Use factory methods and do not use direct creation. */
		}		
        #endregion

        /// <summary>
        /// Every assignment runs InitPrice, even when the value has not changed.
        /// </summary>
        public override int PricingSchemeId
        {
            get
            {
                return base.PricingSchemeId;
            }
            set
            {
                base.PricingSchemeId = value;
                this.InitPrice();
            }
        }
        private void InitPrice()
        {
            // Without a configured default scheme, no price is filled in.
            int? id = GlobalDefaults.Instance.DefaultPricingSchemeId;
            if (id == null)
            {
                return;
            }
            int defaultId = id.Value;
            // Only the default scheme gets a price of zero, and only when none is set, so an
            // existing price is never overwritten.
            if (base.PricingSchemeId == defaultId && this.UnitPrice==null)
            {
                this.UnitPrice = 0;
            }
        }

        /// <summary>
        /// Uses the parent's id, which is final only after the parent product has been inserted.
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
	}
}

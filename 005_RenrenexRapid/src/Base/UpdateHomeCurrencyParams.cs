/*
 * Carries the settings for changing the home currency: the old and new currency ids, an exchange
 * rate that starts at 1, and four flags, all true by default, choosing whether pricing schemes,
 * vendor prices, sales orders and purchase orders get updated.
 */
using System;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    [Serializable]
    public class UpdateHomeCurrencyParams
    {
        public UpdateHomeCurrencyParams(int oldCurrencyId, int newCurrencyId)
        {
            this.OldCurrencyId = oldCurrencyId;
            this.NewCurrencyId = newCurrencyId;
            this.ExchangeRate = 1;

            UpdatePricingSchemes = true;
            UpdateVendorPrices = true;
            UpdateSalesOrders = true;
            UpdatePurchaseOrders = true;
        }

        public int OldCurrencyId { get; set; }

        public int NewCurrencyId { get; set; }

        public decimal ExchangeRate { get; set; }

        public bool UpdatePricingSchemes { get; set; }

        public bool UpdateVendorPrices { get; set; }

        public bool UpdateSalesOrders { get; set; }

        public bool UpdatePurchaseOrders { get; set; }
    }
}

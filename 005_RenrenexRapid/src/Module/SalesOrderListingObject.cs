/*
 * One row of a sales order listing, built from a NullableDataReader through its base class. Its
 * display values are computed on each get from the customer and location caches, the order status
 * enum and the order's currency.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class SalesOrderListingObject : GenSalesOrderListingObject
    {
        #region creation

        public SalesOrderListingObject()
        {
        }

        internal SalesOrderListingObject(NullableDataReader dr)
            : base(dr)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Nothing is stored; each read asks the customer cache for the name of CustomerId.
        /// </summary>
        public string CustomerName
        {
            get { return CustomerListCacheListManager.Instance.GetCustomerName(CustomerId); }
        }

        public string StrOrderStatus
        {
            // Shows the translated value for OrderStatus
            get { return EnumSalesOrderStatus.GetEnumDisplay(this.OrderStatus); }
        }

        public string LocationName
        {
            get { return LocationCacheListManager.Instance.GetLocationName(LocationId); }
        }

        /// <summary>
        /// Pairs the row's currency with its total amount; the two properties below do the same for
        /// the paid and balance amounts.
        /// </summary>
        public CurrencyValue CurrencyTotalTotal
        {
            get { return new CurrencyValue(CurrencyId, TotalTotal); }
        }

        public CurrencyValue CurrencyTotalPaid
        {
            get { return new CurrencyValue(CurrencyId, TotalPaid); }
        }

        public CurrencyValue CurrencyTotalBalance
        {
            get { return new CurrencyValue(CurrencyId, this.TotalBalance); }
        }

        #endregion
    }
}

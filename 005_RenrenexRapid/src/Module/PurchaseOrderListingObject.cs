/*
 * Adds display-ready values to a purchase order listing row whose fields the generated base class
 * reads from a data reader. Every property here is recomputed on each read: vendor and location
 * names come from their caches, the status text from EnumPurchaseOrderStatus, and the three
 * amounts are paired with the row's currency in new CurrencyValue objects. Nothing is stored, so a
 * later cache change shows on the next read.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;


namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Logic for PurchaseOrderListingObject.
    /// </summary>
    [Serializable()]
    public class PurchaseOrderListingObject : GenPurchaseOrderListingObject
    {

        public PurchaseOrderListingObject()
        {

        }

        /// <summary>
        /// Internal so only assembly code builds rows from a reader; the base constructor fills the
        /// fields from dr.
        /// </summary>
        internal PurchaseOrderListingObject(NullableDataReader dr)
            : base(dr)
        {

        }

        public string VendorName
        {
            get
            {
                return VendorListCacheListManager.Instance.GetVendorName(VendorId);
            }

        }

        public string StrOrderStatus
        {
            get
            {
                return EnumPurchaseOrderStatus.GetEnumDisplay(this.OrderStatus);
            }
        }

        public string LocationName
        {
            get
            {
                return LocationCacheListManager.Instance.GetLocationName(this.LocationId);
            }
        }

        public CurrencyValue CurrencyTotalTotal
        {
            get
            {
                return new CurrencyValue(this.CurrencyId, this.TotalTotal);
            }
        }
        public CurrencyValue CurrencyTotalPaid
        {
            get
            {
                return new CurrencyValue(this.CurrencyId, this.TotalPaid);
            }
        }
        public CurrencyValue CurrencyTotalBalance
        {
            get
            {
                return new CurrencyValue(this.CurrencyId, this.TotalBalance);
            }
        }
    }
}

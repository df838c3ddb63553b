/*
 * Concrete search criteria type; every member comes from GenPurchaseOrderListingSearchCriteria.
 */
namespace Renrenex.Rapid.Module {
    public class PurchaseOrderListingSearchCriteria : GenPurchaseOrderListingSearchCriteria
    {
        public PurchaseOrderListingSearchCriteria() { }
    }
}

/*
 * Builds a stock-reordering worksheet and turns it into purchase orders. Lines are added one at a
 * time, or in bulk from the products a stored procedure reports for a reorder method.
 * GeneratePurchaseOrders groups the lines that have a positive reorder quantity by vendor, creates
 * one new purchase order per vendor and adds one order line per stock line. Creating and fetching
 * a worksheet first check the user's permission through the shared security instance.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module {
    /// <summary>
	/// ReorderStock
	/// </summary>
	[System.Serializable()]
	public class ReorderStock : GenReorderStock {

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        protected static ReorderStock securityInstance;

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        public static ReorderStock SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReorderStock();
                }
                return securityInstance;
            }
        }

        /// <summary>
        /// Creates a new <see cref="ReorderStock"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="ReorderStock"/> object.</returns>
        public static ReorderStock NewReorderStock() {
            // Throws SecurityException before any data portal call when the user may not add
            // objects.
            if (!SecurityInstance.CanAddObject()) {
                throw new System.Security.SecurityException("User not authorized to add ReorderStock");
            }
            var item = Csla.DataPortal.Create<ReorderStock>();
            // Marked clean right after creation so that a fresh worksheet does not count as having
            // unsaved changes.
            item.MarkClean();
            return item;
        }

        /// <summary>
        /// Retrieves a <see cref="ReorderStock"/> object by it's Id property..
        /// </summary>
        /// <param name="id">The Id property of the <see cref="ReorderStock"/> to be retrieved.</param>
        /// <returns>A reference to the fetched <see cref="ReorderStock"/> object.</returns>
        public static ReorderStock GetReorderStock(int id) {
            // The permission check runs before the fetch; the id is wrapped in Criteria for the
            // data portal.
            if (!SecurityInstance.CanGetObject()) {
                throw new System.Security.SecurityException("User not authorized to view a resource");
            }
            return Csla.DataPortal.Fetch<ReorderStock>(new Criteria(id));
        }

        protected ReorderStock()
            : base() {
        }

        /// <summary>
        /// Lines with a product id of zero or less count as blank, so a list of only blank lines
        /// reports false.
        /// </summary>
        public bool HasLines() {
            foreach (ReorderStockLine line in this.ReorderStockLineList) {
                if (line.ProdId > 0) {
                    return true;
                }
            }
            return false;
        }

        public List<Module.PurchaseOrder> GeneratePurchaseOrders() {
            var orders = new List<Module.PurchaseOrder>();
            // Keys are vendor ids. Lines with a zero or negative reorder quantity never enter the
            // map, so a vendor whose lines are all zero gets no order.
            Dictionary<int, List<ReorderStockLine>> vendorsToLinesMap = new Dictionary<int, List<ReorderStockLine>>();
            foreach (var line in this.ReorderStockLineList) {
                if (line.ReorderQuantity <= 0) {
                    continue;
                }
                if (!vendorsToLinesMap.ContainsKey(line.VendorId)) {
                    vendorsToLinesMap.Add(line.VendorId, new List<ReorderStockLine>());
                }
                vendorsToLinesMap[line.VendorId].Add(line);
            }

            // With lines A (vendor 3, quantity 5), B (vendor 3, quantity 0) and C (vendor 7,
            // quantity 2), two orders come out: vendor 3 with A and vendor 7 with C.
            foreach (var vendorId in vendorsToLinesMap.Keys) {
                var order = Module.PurchaseOrder.NewPurchaseOrderDefaults();
                order.VendorId = vendorId;

                foreach (ReorderStockLine stockLine in vendorsToLinesMap[vendorId]) {
                    if (stockLine.ReorderQuantity <= 0) {
                        continue;
                    }
                    var orderLine = order.PurchaseOrderLineList.AddNew();
                    // Product, description and quantity come from the worksheet line. The unit is
                    // then set to the product's default purchase units, and the subtotal is
                    // recomputed last, once all inputs are in place.
                    orderLine.ProdId = stockLine.ProdId;
                    orderLine.Description = stockLine.Description;
                    orderLine.Quantity = stockLine.ReorderQuantity;
                    orderLine.QuantityStruct = orderLine.QuantityStruct.SetDefaultPoUnits(stockLine.ProdId);
                    orderLine.UpdateSubTotal();
                }

                orders.Add(order);
            }

            return orders;
        }

        public void AddProductsBelowReorderPoint(EnumReorderStockMethod.Enums method) {
            var products = ProductsToReorderList.GetFromStoredProcedure(method);
            foreach (var product in products) {
                var line = this.ReorderStockLineList.AddNew();
                // Sets the product without firing defaults, so a per-line lookup does not replace
                // the stored procedure's values; the fields are then copied from the result.
                line.SetItemWithoutFiringDefaults(product.ProdId);
                line.QuantityOnHand = product.QuantityOnHand;
                line.QuantityReserved = product.QuantityReserved;
                line.QuantityOnOrder = product.QuantityOnOrder;
                line.Description = Renrenex.Rapid.Base.IObjectWithItemExtensionMethods.GetItemDescription(product);
                line.ReorderPoint = product.ReorderPoint;
                line.ReorderQuantity = product.ReorderQuantityThisTime(true);
                // The vendor is set only when the product has a last vendor; otherwise the line
                // keeps its existing VendorId.
                if (product.LastVendorId != null) {
                    line.VendorId = product.LastVendorId.Value;
                }
            }
        }

    }

}

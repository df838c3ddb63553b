/*
 * Declares a nested enumeration of report kinds and has no behavior of its own.
 */
using Renrenex.Rapid.Base;
using System;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public class EnumReports
    {
        public enum Enum
        {
            /// <summary>
            /// Members take implicit values counting up from zero in declaration order, so
            /// inserting or reordering one renumbers every later member.
            /// </summary>
            SalesByProductSummary,
            SalesByProductDetails,
            SalesOrderProfitReport,
            SalesOrderOperationalReport,
            SalesOrderPaymentReport,
            CustomerPaymentReport,
            PriceList,
            BackOrder,
            CustomerOrderHistory,
            SalesTax,
            SalesRep,
            ProductCustomerReport,
            Reorder,
            VendorProductList,

            /// <summary>
            /// Numbering runs on across the blank lines, so POStatus is 14.
            /// </summary>
            POStatus,
            POSummary,
            PurchasingTax,
            PODetails,

            ProductCost,
            InventorySummary,
            InventoryReport,
            InventoryMovement,
            InventoryByLocation
        }
    }
}

/*
 * Declares the report's 18 columns in the fixed order the rest of the class depends on: GetColumn
 * maps enum value v to ColumnList[v-1], DumpIntoGenericObject walks indexes 0 to 17 in this same
 * order, and GetColumnNumber returns these numbers. ColumnList is built from this enum's
 * ReportColumn attributes.
 */
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
    public abstract partial class GenReportSalesOrderProfitInfo : IReportInfo
    {
        // The report columns. Used for iteration on the columns available for report parameters.
        public enum ReportColumns
        {
            /// <summary>
            /// The first attribute argument is the name GetColumnNumber accepts. The second is the
            /// property DumpIntoGenericObject reads for the column, such as StrOrderStatus for
            /// OrderStatus.
            /// </summary>
            [ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order Number", 1200, false, true, 0, false)]
            OrderNumber = 1,

            [ReportColumn("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true, 0, false)]
            PONumber = 2,

            [ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1200, false, true, 0, false)]
            OrderStatus = 3,

            [ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
            Location = 4,

            [ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
            PaymentTerms = 5,

            [ReportColumn("PaymentMethod", "PaymentMethod", "PaymentMethod", "Payment Method", 1000, true, true, 0, false)]
            PaymentMethod = 6,

            [ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
            CustomerName = 7,

            [ReportColumn("BillingAddress", "BillingAddress", "BillingAddress", "Billing Address", 3000, true, true, 0, false)]
            BillingAddress = 8,

            [ReportColumn("ShippingAddress", "ShippingAddress", "ShippingAddress", "Shipping Address", 3000, true, true, 0, false)]
            ShippingAddress = 9,

            [ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
            OrderDate = 10,

            [ReportColumn("InvoicedDate", "StrInvoicedDate", "InvoicedDate", "Invoice Date", 1500, false, true, 0, false)]
            InvoicedDate = 11,

            /// <summary>
            /// The trailing name matches the CustomFields.Instance flag that DoEnableSoCustom1
            /// checks, so this column is offered only when that flag is set.
            /// </summary>
            [ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
            SoCustom1 = 12,

            [ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
            SoCustom2 = 13,

            [ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
            SoCustom3 = 14,

            /// <summary>
            /// The money columns differ from the text columns in their last three arguments (false,
            /// 2, true). These are the only columns whose numeric value DumpIntoGenericObject also
            /// sets.
            /// </summary>
            [ReportColumn("CuHCost", "StrCuHCost", "CuHCost", "Cost", 1500, false, false,
                2, true)]
            CuHCost = 15,

            [ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Sales Amount", 1500, false, false,
                2, true)]
            CuHSubtotal = 16,

            [ReportColumn("CuHProfit", "StrCuHProfit", "CuHProfit", "Gross Profit", 1500, false, false,
                2, true)]
            CuHProfit = 17,

            [ReportColumn("CuHExtra", "StrCuHExtra", "CuHExtra", "Freight", 1500, false, false,
                2, true)]
            CuHExtra = 18,
        }
    }
}

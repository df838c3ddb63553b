/*
 * Turns a saved report settings record into the matching report parameter object. The record's
 * ReportType string selects which param type to fetch, and that type's SavedReportSettings
 * overload loads it through the data portal. A report type that is not listed produces null
 * instead of an exception, so callers must check the result. The class holds no state.
 */
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// The class has only a static method and no fields, so nothing is shared between calls.
    /// </summary>
    public class ReportParamList
    {
        #region Public methods
        /// <summary>
        /// The settings argument must not be null, because its ReportType is read immediately and
        /// would throw a NullReferenceException. Each branch returns the fetched param, which must
        /// convert to IReportParam for the assignment to compile.
        /// </summary>
        public static IReportParam GetReportParam(SavedReportSettings s)
        {
            // This is an ordinal, case-sensitive string switch. For example, "poStatus" does not
            // match "POStatus" and falls to the default branch. A null ReportType also reaches the
            // default branch.
            switch (s.ReportType)
            {
                // Each case key is a fixed literal that must equal the ReportType stored with the
                // settings. Changing a key breaks reopening settings saved under the old text.
                case "SalesByProductSummary":
                    {
                        ReportSalesByProductSummaryParam param = ReportSalesByProductSummaryParam.GetReportSalesByProductSummaryParam(s);
                        return param;
                    }
                // The key says "Details", but the type fetched is ReportSalesByProductParam; the
                // keys do not always repeat the class names.
                case "SalesByProductDetails":
                    {
                        ReportSalesByProductParam param = ReportSalesByProductParam.GetReportSalesByProductParam(s);
                        return param;
                    }
                case "SalesOrderProfitReport":
                    {
                        ReportSalesOrderProfitParam param = ReportSalesOrderProfitParam.GetReportSalesOrderProfitParam(s);
                        return param;
                    }

                // The key uses "Operational", while the type is ReportSalesOrderOperationParam.
                case "SalesOrderOperationalReport":
                    {
                        ReportSalesOrderOperationParam param = ReportSalesOrderOperationParam.GetReportSalesOrderOperationParam(s);
                        return param;
                    }

                case "SalesOrderPaymentReport":
                    {
                        ReportSalesOrderPaymentParam param = ReportSalesOrderPaymentParam.GetReportSalesOrderPaymentParam(s);
                        return param;
                    }

                case "CustomerPaymentReport":
                    {
                        ReportCustomerPaymentParam param = ReportCustomerPaymentParam.GetReportCustomerPaymentParam(s);
                        return param;
                    }
                case "BackOrder":
                    {
                        ReportBackOrderParam param = ReportBackOrderParam.GetReportBackOrderParam(s);
                        return param;
                    }
                case "CustomerOrderHistory":
                    {
                        ReportCustomerOrderHistoryParam param = ReportCustomerOrderHistoryParam.GetReportCustomerOrderHistoryParam(s);
                        return param;
                    }
                case "SalesTax":
                    {
                        ReportSalesTaxParam param = ReportSalesTaxParam.GetReportSalesTaxParam(s);
                        return param;
                    }
                // The short key "SalesRep" maps to ReportSalesRepReportParam.
                case "SalesRep":
                    {
                        ReportSalesRepReportParam param = ReportSalesRepReportParam.GetReportSalesRepReportParam(s);
                        return param;
                    }
                case "ProductCustomerReport":
                    {
                        ReportProductCustomerReportParam param = ReportProductCustomerReportParam.GetReportProductCustomerReportParam(s);
                        return param;
                    }
                case "SalesOrderSummary":
                    {
                        ReportSalesOrderSummaryParam param = ReportSalesOrderSummaryParam.GetReportSalesOrderSummaryParam(s);
                        return param;
                    }
                case "CustomerList":
                    {
                        ReportCustomerListParam param = ReportCustomerListParam.GetReportCustomerListParam(s);
                        return param;
                    }
                case "VendorProductList":
                    {
                        ReportVendorProductListParam param = ReportVendorProductListParam.GetReportVendorProductListParam(s);
                        return param;
                    }
                case "Reorder":
                    {
                        ReportReorderParam param = ReportReorderParam.GetReportReorderParam(s);
                        return param;
                    }
                // The purchase order cases below fetch through the same SavedReportSettings
                // factory pattern shown in ReportPOStatusParam.
                case "POStatus":
                    {
                        ReportPOStatusParam param = ReportPOStatusParam.GetReportPOStatusParam(s);
                        return param;
                    }
                case "POSummary":
                    {
                        ReportPOSummaryParam param = ReportPOSummaryParam.GetReportPOSummaryParam(s);
                        return param;
                    }
                case "PurchasingTax":
                    {
                        ReportPurchasingTaxParam param = ReportPurchasingTaxParam.GetReportPurchasingTaxParam(s);
                        return param;
                    }
                // The key "PODetails" maps to ReportPurchaseOrderDetailsParam.
                case "PODetails":
                    {
                        ReportPurchaseOrderDetailsParam param = ReportPurchaseOrderDetailsParam.GetReportPurchaseOrderDetailsParam(s);
                        return param;
                    }
                case "ProductCost":
                    {
                        ReportProductCostParam param = ReportProductCostParam.GetReportProductCostParam(s);
                        return param;
                    }
                case "VendorList":
                    {
                        ReportVendorListParam param = ReportVendorListParam.GetReportVendorListParam(s);
                        return param;
                    }
                // The key "InventoryReport" maps to ReportInventoryParam, whose fetch is keyed on
                // the saved settings.
                case "InventoryReport":
                    {
                        ReportInventoryParam param = ReportInventoryParam.GetReportInventoryParam(s);
                        return param;
                    }
                case "InventorySummary":
                    {
                        ReportInventorySummaryParam param = ReportInventorySummaryParam.GetReportInventorySummaryParam(s);
                        return param;
                    }
                case "InventoryDuration":
                    {
                        ReportInventoryDurationParam param = ReportInventoryDurationParam.GetReportInventoryDurationParam(s);
                        return param;
                    }
                case "InventoryMovement":
                    {
                        ReportInventoryMovementParam param = ReportInventoryMovementParam.GetReportInventoryMovementParam(s);
                        return param;
                    }
                case "InventoryByLocation":
                    {
                        ReportInventoryByLocationParam param = ReportInventoryByLocationParam.GetReportInventoryByLocationParam(s);
                        return param;
                    }
                // This case rebuilds ReportInventoryHistoryParam through its SavedReportSettings
                // overload. Changing the date filter later on that object triggers its auto
                // description logic.
                case "InventoryHistory":
                    {
                        ReportInventoryHistoryParam param = ReportInventoryHistoryParam.GetReportInventoryHistoryParam(s);
                        return param;
                    }
                case "PriceList":
                    {
                        ReportPriceListParam param = ReportPriceListParam.GetReportPriceListParam(s);
                        return param;
                    }
                case "CountSheets":
                    {
                        ReportCountSheetsParam param = ReportCountSheetsParam.GetReportCountSheetsParam(s);
                        return param;
                    }
                // Any unlisted or misspelled report type ends here; a new report param must get
                // its own case above, or its saved settings come back as null.
                default:
                    return null;
            }
        }
        #endregion

    }
}

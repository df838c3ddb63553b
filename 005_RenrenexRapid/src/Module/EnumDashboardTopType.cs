/*
 * Catalogue of dashboard "top list" kinds. Each helper maps a kind to one more piece of data: its
 * display text, an entity heading, the access rights it needs, the stored procedure that loads it,
 * and a short description taken from its display text. The helpers are independent switches over
 * the same enum, so a new kind must be added to each switch or it falls through to an empty string
 * or an empty rights list. The display list is built once and cached in a static field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using System.Security;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Csla.Core;



namespace Renrenex.Rapid.Module
{
    public class EnumDashboardTopType
    {

        /// <summary>
        /// Values are grouped in tens by entity: products use 10–13 for values and 21–23 for
        /// quantities, followed by sales orders, customers, purchase orders and vendors. Each
        /// separator takes the x9 slot before its group. GetDescriptionString relies on the wording
        /// of these descriptions.
        /// </summary>
        public enum Enums
        {
            [Description("Products w/ Highest Total Profit")]
            Prod_HighestTotalProfit = 10,
            [Description("Products w/ Highest Value Sold")]
            Prod_HighestValueSold = 11,
            [Description("Products w/ Highest Value Purchased")]
            Prod_HighestValuePurchased = 12,
            [Description("Products w/ Highest Value Available")]
            Prod_HighestValueAvailable = 13,

            [Description("-----")]
            Separator1 = 19,

            [Description("Products w/ Highest Qty Sold")]
            Prod_HighestQtySold = 21,
            [Description("Products w/ Highest Qty Purchased")]
            Prod_HighestQtyPurchased = 22,
            [Description("Products w/ Highest Qty Available")]
            Prod_HighestQtyAvailable = 23,

            [Description("-----")]
            Separator2 = 29,

            [Description("Sales Orders w/ Highest Sales")]
            SO_HighestSales = 30,
            [Description("Sales Orders w/ Highest Profit")]
            SO_HighestProfit = 31,
            [Description("Sales Orders w/ Highest A/R")]
            SO_HighestAR = 32,
            [Description("Sales Orders w/ Highest Non-Invoiced Total")]
            SO_HighestNonInvoicedTotal = 33,

            [Description("-----")]
            Separator3 = 39,

            [Description("Customers w/ Highest Sales")]
            Cust_HighestSales = 40,
            [Description("Customers w/ Highest Profit")]
            Cust_HighestProfit = 41,
            [Description("Customers w/ Highest A/R")]
            Cust_HighestAR = 42,
            [Description("Customers w/ Highest Non-Invoiced Total")]
            Cust_HighestNonInvoicedTotal = 43,

            [Description("-----")]
            Separator4 = 49,

            [Description("Purchase Orders w/ Highest Purchases")]
            PO_HighestPurchase = 50,
            [Description("Purchase Orders w/ Highest A/P")]
            PO_HighestAP = 51,
            [Description("Purchase Orders w/ Highest Non-Paid Total")]
            PO_HighestNonPaidTotal = 52,

            [Description("-----")]
            Separator5 = 59,

            [Description("Vendors w/ Highest Purchases")]
            Vend_HighestPurchase = 60,
            [Description("Vendors w/ Highest A/P")]
            Vend_HighestAP = 61,
            [Description("Vendors w/ Highest Non-Paid Total")]
            Vend_HighestNonPaidTotal = 62,

        }


        /// <summary>
        /// Built lazily on the first read of List and kept for the rest of the process.
        /// </summary>
        private static EnumDisplay[] list;
        public static EnumDisplay[] List
        {
            get
            {
                if (list == null)
                {
                    list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
                }
                return list;
            }
        }


        public static string GetEnumDisplay(object value)
        {
            return EnumDisplay.GetEnumDisplayString(List, value);
        }


        /// <summary>
        /// Returns the upper-case heading for the entity a kind ranks. Separators and any value not
        /// listed fall out of the switch and return an empty string.
        /// </summary>
        public static string GetEntityTypeString(EnumDashboardTopType.Enums e)
        {
            switch (e)
            {
                case EnumDashboardTopType.Enums.Prod_HighestTotalProfit:
                case EnumDashboardTopType.Enums.Prod_HighestValueSold:
                case EnumDashboardTopType.Enums.Prod_HighestValuePurchased:
                case EnumDashboardTopType.Enums.Prod_HighestValueAvailable:
                case EnumDashboardTopType.Enums.Prod_HighestQtySold:
                case EnumDashboardTopType.Enums.Prod_HighestQtyPurchased:
                case EnumDashboardTopType.Enums.Prod_HighestQtyAvailable:
                    return "PRODUCTS";

                case EnumDashboardTopType.Enums.SO_HighestSales:
                case EnumDashboardTopType.Enums.SO_HighestProfit:
                case EnumDashboardTopType.Enums.SO_HighestAR:
                case EnumDashboardTopType.Enums.SO_HighestNonInvoicedTotal:
                    return "SALES ORDERS";

                case EnumDashboardTopType.Enums.Cust_HighestSales:
                case EnumDashboardTopType.Enums.Cust_HighestProfit:
                case EnumDashboardTopType.Enums.Cust_HighestAR:
                case EnumDashboardTopType.Enums.Cust_HighestNonInvoicedTotal:
                    return "CUSTOMERS";

                case EnumDashboardTopType.Enums.PO_HighestPurchase:
                case EnumDashboardTopType.Enums.PO_HighestAP:
                case EnumDashboardTopType.Enums.PO_HighestNonPaidTotal:
                    return "PURCHASE ORDERS";

                case EnumDashboardTopType.Enums.Vend_HighestPurchase:
                case EnumDashboardTopType.Enums.Vend_HighestAP:
                case EnumDashboardTopType.Enums.Vend_HighestNonPaidTotal:
                    return "VENDORS";

            }
            return "";
        }

        /// <summary>
        /// Takes an int so stored codes can be checked directly. Codes without a case add nothing:
        /// this holds for separators, unknown numbers and Prod_HighestQtyAvailable, which return an
        /// empty list. Profit kinds add INV_CostInfo_View on top of the sales right. Customer and
        /// vendor kinds also add the matching entity view right.
        /// </summary>
        public static IEnumerable<AccessRights> GetRequiredAccessRights(int enumDashboardTopType)
        {
            List<AccessRights> list = new List<AccessRights>();
            switch (enumDashboardTopType)
            {
                case (int)Enums.Prod_HighestTotalProfit:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.INV_CostInfo_View);
                    break;

                case (int)Enums.Prod_HighestValueSold:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    break;

                case (int)Enums.Prod_HighestValuePurchased:
                    list.Add(AccessRights.PUR_PurchaseOrder_View);
                    break;

                case (int)Enums.Prod_HighestValueAvailable:
                    list.Add(AccessRights.INV_CostInfo_View);
                    break;

                case (int)Enums.Prod_HighestQtySold:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    break;

                case (int)Enums.Prod_HighestQtyPurchased:
                    list.Add(AccessRights.PUR_PurchaseOrder_View);
                    break;

                case (int)Enums.SO_HighestSales:
                case (int)Enums.SO_HighestAR:
                case (int)Enums.SO_HighestNonInvoicedTotal:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    break;

                case (int)Enums.SO_HighestProfit:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.INV_CostInfo_View);
                    break;

                case (int)Enums.Cust_HighestSales:
                case (int)Enums.Cust_HighestAR:
                case (int)Enums.Cust_HighestNonInvoicedTotal:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.SALES_Customer_View);
                    break;

                case (int)Enums.Cust_HighestProfit:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.INV_CostInfo_View);
                    list.Add(AccessRights.SALES_Customer_View);
                    break;

                case (int)Enums.PO_HighestPurchase:
                case (int)Enums.PO_HighestAP:
                case (int)Enums.PO_HighestNonPaidTotal:
                    list.Add(AccessRights.PUR_PurchaseOrder_View);
                    break;


                case (int)Enums.Vend_HighestPurchase:
                case (int)Enums.Vend_HighestAP:
                case (int)Enums.Vend_HighestNonPaidTotal:
                    list.Add(AccessRights.PUR_PurchaseOrder_View);
                    list.Add(AccessRights.PUR_Vendor_View);
                    break;
            }
            return list;
        }


        /// <summary>
        /// Each kind has its own stored procedure named "_UI_Dashboard_Top_" plus an entity prefix
        /// and a measure. Separators and unlisted values return an empty string, so callers get no
        /// procedure name for them.
        /// </summary>
        public static string GetStoredProcedureName(EnumDashboardTopType.Enums e)
        {
            switch (e)
            {
                case EnumDashboardTopType.Enums.Prod_HighestTotalProfit:
                    return "_UI_Dashboard_Top_Prod_TotalProfit";
                case EnumDashboardTopType.Enums.Prod_HighestValueSold:
                    return "_UI_Dashboard_Top_Prod_ValueSold";
                case EnumDashboardTopType.Enums.Prod_HighestValuePurchased:
                    return "_UI_Dashboard_Top_Prod_ValuePurchased";
                case EnumDashboardTopType.Enums.Prod_HighestValueAvailable:
                    return "_UI_Dashboard_Top_Prod_ValueAvailable";
                case EnumDashboardTopType.Enums.Prod_HighestQtySold:
                    return "_UI_Dashboard_Top_Prod_QtySold";
                case EnumDashboardTopType.Enums.Prod_HighestQtyPurchased:
                    return "_UI_Dashboard_Top_Prod_QtyPurchased";
                case EnumDashboardTopType.Enums.Prod_HighestQtyAvailable:
                    return "_UI_Dashboard_Top_Prod_QtyAvailable";

                case EnumDashboardTopType.Enums.SO_HighestSales:
                    return "_UI_Dashboard_Top_SO_Sales";
                case EnumDashboardTopType.Enums.SO_HighestProfit:
                    return "_UI_Dashboard_Top_SO_Profit";
                case EnumDashboardTopType.Enums.SO_HighestAR:
                    return "_UI_Dashboard_Top_SO_AR";
                case EnumDashboardTopType.Enums.SO_HighestNonInvoicedTotal:
                    return "_UI_Dashboard_Top_SO_NonInvoicedAmt";

                case EnumDashboardTopType.Enums.Cust_HighestSales:
                    return "_UI_Dashboard_Top_Cust_Sales";
                case EnumDashboardTopType.Enums.Cust_HighestProfit:
                    return "_UI_Dashboard_Top_Cust_Profit";
                case EnumDashboardTopType.Enums.Cust_HighestAR:
                    return "_UI_Dashboard_Top_Cust_AR";
                case EnumDashboardTopType.Enums.Cust_HighestNonInvoicedTotal:
                    return "_UI_Dashboard_Top_Cust_NonInvoicedAmt";

                case EnumDashboardTopType.Enums.PO_HighestPurchase:
                    return "_UI_Dashboard_Top_PO_Purchases";
                case EnumDashboardTopType.Enums.PO_HighestAP:
                    return "_UI_Dashboard_Top_PO_AP";
                case EnumDashboardTopType.Enums.PO_HighestNonPaidTotal:
                    return "_UI_Dashboard_Top_PO_NonPaidAmt";

                case EnumDashboardTopType.Enums.Vend_HighestPurchase:
                    return "_UI_Dashboard_Top_Vend_Purchases";
                case EnumDashboardTopType.Enums.Vend_HighestAP:
                    return "_UI_Dashboard_Top_Vend_AP";
                case EnumDashboardTopType.Enums.Vend_HighestNonPaidTotal:
                    return "_UI_Dashboard_Top_Vend_NonPaidAmt";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Strips the entity words from the display text. "Sales Orders w/ Highest Sales" has
        /// "Orders " at index 6, so the cut starts at 13 and gives "w/ Highest Sales". "Products w/
        /// Highest Qty Sold" has no "Orders ", so the cut starts after the first space and gives
        /// "w/ Highest Qty Sold". A separator "-----" has no space, so IndexOf returns -1 and the
        /// whole string comes back.
        /// </summary>
        public static string GetDescriptionString(EnumDashboardTopType.Enums e)
        {
            string enumDisplay = EnumDisplay.GetEnumDisplayString(List, e);
            if (enumDisplay.IndexOf("Orders ") >= 0)
            {
                // The 7 is the length of "Orders ", the word plus its trailing space.
                return enumDisplay.Substring(enumDisplay.IndexOf("Orders ") + 7);
            }
            else
            {
                return enumDisplay.Substring(enumDisplay.IndexOf(' ') + 1);
            }
        }
    }
}

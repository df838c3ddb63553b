/*
 * Catalogue of dashboard graph kinds, with helpers that decide how each kind is summarised, which
 * module it belongs to and which access rights it needs. GetSummary picks a SummaryType through
 * GetSummaryType and then reduces a series of values with GetSummaryValue. It returns a Summary
 * struct whose ToString builds the display line from the cached display list. Separator entries
 * share the enum so they appear in the display list, but no helper gives them any rights or a
 * module other than Other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using System.ComponentModel;

using System.Security;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Csla.Core;



namespace Renrenex.Rapid.Module
{
    public class EnumDashboardGraphType
    {
        /// <summary>
        /// Values are grouped in tens, such as 10–12 for sales figures and 20–21 for orders, and
        /// each separator takes the x9 slot before the next group. Any new value should keep this
        /// layout so the separators stay in place in the display list.
        /// </summary>
        public enum Enums
        {
            [Description("Sales Completed")]
            SalesCompleted = 10,
            [Description("Cost of Goods Sold")]
            CostOfGoodsSold = 11,
            [Description("Sales Profit")]
            SalesProfit = 12,

            [Description("-----")]
            Separator1 = 19,

            [Description("Sales Orders")]
            SalesOrders = 20,
            [Description("Purchase Orders")]
            PurchaseOrders = 21,

            [Description("-----")]
            Separator2 = 29,

            [Description("Cash In From Sales")]
            CashIn = 30,
            [Description("Cash Out for Purchases")]
            CashOut = 31,
            [Description("Net Cashflow")]
            NetCashflow = 32,

            [Description("-----")]
            Separator3 = 39,

            [Description("Customer Payments Due")]
            CustomerPaymentsDue = 41,
            [Description("Vendor Payments Due")]
            VendorPaymentsDue = 42,

            [Description("-----")]
            Separator4 = 49,

            [Description("Cost Value of Inventory")]
            CostValueOfInventory = 51,
        }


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
        /// Only CostValueOfInventory is a point-in-time figure, so it uses the last value. Every
        /// other kind, separators included, is summed.
        /// </summary>
        public static SummaryType GetSummaryType(Enums graphType)
        {
            switch (graphType)
            {
                case Enums.CostValueOfInventory:
                    return SummaryType.Ending;
                default:
                    return SummaryType.Total;
            }
        }

        /// <summary>
        /// SalesProfit, NetCashflow and all separators are not listed, so they fall to Other.
        /// </summary>
        public static DashboardGraphModule GetGraphModule(Enums graphType)
        {
            switch (graphType)
            {
                case Enums.SalesCompleted:
                case Enums.SalesOrders:
                case Enums.CashIn:
                case Enums.CustomerPaymentsDue:
                    return DashboardGraphModule.Sales;

                case Enums.CostOfGoodsSold:
                case Enums.PurchaseOrders:
                case Enums.CashOut:
                case Enums.VendorPaymentsDue:
                case Enums.CostValueOfInventory:
                    return DashboardGraphModule.Purchasing;

                default:
                    return DashboardGraphModule.Other;
            }
        }

        /// <summary>
        /// Takes the raw int so callers can pass stored codes. A code with no case here, such as a
        /// separator or an unknown number, gives an empty list.
        /// </summary>
        public static IEnumerable<AccessRights> GetRequiredAccessRights(int enumDashboardGraphType)
        {
            List<AccessRights> list = new List<AccessRights>();
            switch (enumDashboardGraphType)
            {
                case (int)Enums.SalesCompleted:
                case (int)Enums.SalesOrders:
                case (int)Enums.CashIn:
                case (int)Enums.CustomerPaymentsDue:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    break;

                case (int)Enums.CostOfGoodsSold:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.INV_CostInfo_View);
                    break;

                case (int)Enums.SalesProfit:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.INV_CostInfo_View);
                    break;

                case (int)Enums.PurchaseOrders:
                case (int)Enums.CashOut:
                case (int)Enums.VendorPaymentsDue:
                    list.Add(AccessRights.PUR_PurchaseOrder_View);
                    break;

                case (int)Enums.NetCashflow:
                    list.Add(AccessRights.SALES_SalesOrder_View);
                    list.Add(AccessRights.PUR_PurchaseOrder_View);
                    break;

                case (int)Enums.CostValueOfInventory:
                    list.Add(AccessRights.INV_CurrentStock_View);
                    list.Add(AccessRights.INV_CostInfo_View);
                    break;

            }
            return list;
        }

        /// <summary>
        /// Immutable result of GetSummary. The setters are private, so only the constructor assigns
        /// the values.
        /// </summary>
        public struct Summary
        {
            /// <summary>
            /// Calling this() first zero-initialises the struct, which older C# compilers require
            /// before auto-property setters can be used in a struct constructor.
            /// </summary>
            public Summary(Enums graphType, SummaryType type, double value) : this()
            {
                GraphType = graphType;
                SummaryType = type;
                Value = value;
            }

            public Enums GraphType { get; private set; }
            public SummaryType SummaryType { get; private set; }
            public double Value { get; private set; }

            private string GetSummaryTypeDisplay()
            {
                switch (SummaryType)
                {
                    case SummaryType.Ending:
                        return "Ending";

                    case SummaryType.Total:
                    default:
                        return "Total";
                }
            }

            /// <summary>
            /// For CostValueOfInventory with value 1234.5 this gives "Cost Value of Inventory,
            /// Ending: " followed by StringUtil's rounded currency text for 1234.5. The double is
            /// converted to decimal first, which throws for values out of decimal range or NaN.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}, {1}: {2}", EnumDashboardGraphType.GetEnumDisplay(GraphType), GetSummaryTypeDisplay(), StringUtil.GetCurrencyFigureAndRound(new decimal?(Convert.ToDecimal(Value))));
            }
        }

        public enum DashboardGraphModule
        {
            Sales = 1,
            Purchasing = 2,
            Other = 3
        }

        public enum SummaryType
        {
            [Description("Total")]
            Total = 1,
            [Description("Ending")]
            Ending = 2,
        }

        /// <summary>
        /// Example: for values {5, 3, 7}, SalesCompleted gives Total 15 and CostValueOfInventory
        /// gives Ending 7.
        /// </summary>
        public static Summary GetSummary(Enums graphType, IEnumerable<double> values)
        {
            var type = GetSummaryType(graphType);
            return new Summary(graphType, type, GetSummaryValue(type, values));
        }

        private static double GetSummaryValue(SummaryType type, IEnumerable<double> values)
        {
            switch (type)
            {
                case SummaryType.Total:
                    // An empty sequence sums to 0.
                    return values.Sum();

                case SummaryType.Ending:
                    // Takes the final element in the order given, so callers must supply values
                    // oldest first. An empty sequence gives 0.
                    return values.LastOrDefault();

                default:
                    return values.Sum();
            }
        }


    }
}

/*
 * Lists the inventory batch kinds, each tagged with a Description text, and exposes them as an
 * EnumDisplay list that is built once and then reused. GetEnumDisplay reads that list, so the list
 * is filled on whichever of List or GetEnumDisplay is called first.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
    public class EnumInventoryBatchType
    {
        /// <summary>
        /// The numbers are set explicitly and start at 1, so no member has the enum default of 0.
        /// </summary>
        public enum Enums
        {
            [Description("Stock Adjustment")]
            StockAdjustment = 1,
            [Description("Stock Transfer")]
            StockTransfer = 2,
            [Description("Picking")]
            Picking = 3,
            [Description("Shipping")]
            Shipping = 4,
            [Description("Restocking")]
            Restock = 5,
            [Description("Receiving")]
            Receiving = 6,
            [Description("Unstocking")]
            Unstocking = 7,
            [Description("Inventory Import")]
            InventoryImport = 8,
            [Description("Purchasing Costs")]
            PurchasingCosts = 9,
            [Description("Cost Adjustment")]
            CostAdjustment = 10,
            [Description("Work Order Picking")]
            WoPicking = 11,
            [Description("Work Order Use")]
            WoUse = 12,
            [Description("Work Order Put-Away")]
            WoPutAway = 13,
            [Description("Home Currency Change")]
            HomeCurrencyChange = 14
        }

        /// <summary>
        /// Stays null until the first read of List, which fills it and keeps it for later reads.
        /// </summary>
        static EnumDisplay[] list;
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
            // Goes through the List property rather than the field, so the list is built before
            // the lookup if it doesn't exist yet.
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
    }
}

/*
 * Pairs the three order kinds with their Description text, building the EnumDisplay list on the
 * first read of List and reusing it for every later GetEnumDisplay lookup.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
    public class EnumOrderType
    {
        public enum Enums
        {
            [Description("Sales Order")]
            SalesOrder =1,

            [Description("Purchase Order")]
            PurchaseOrder=2,

            [Description("Work Order")]
            WorkOrder = 3
        }

        private static EnumDisplay[] list;
        public static EnumDisplay[] List
        {
            get
            {
                if (list == null) list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
                return list;
            }
        }

        public static string GetEnumDisplay(object value)
        {
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
    }
}

/*
 * Pairs each standard document kind with its Description text; the name prefixes group the kinds
 * into sales, purchase, work order and count sheet documents. The EnumDisplay list is built on the
 * first read of List and reused for every later GetEnumDisplay lookup.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
    public class EnumStandardDocumentType
    {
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

        public enum Enums
        {
            /// <summary>
            /// Only this member has an explicit value and the rest count up from it, so
            /// SO_SalesOrder is 1, PO_PurchaseOrder is 9 and CS_CountSheet is 16; inserting a
            /// member shifts every value after it.
            /// </summary>
            [Description("Sales Quote")]
            SO_Quote = 0,

            [Description("Sales Order")]
            SO_SalesOrder,

            [Description("Pick List")]
            SO_PickList,

            [Description("Box Content List")]
            SO_BoxPalletLabel,

            [Description("Box Label")]
            SO_BoxOuterLabel,

            [Description("Packing Slip")]
            SO_PackingSlip,

            [Description("Invoice")]
            SO_Invoice,

            [Description("Receipt")]
            SO_Receipt,

            [Description("Credit Note")]
            SO_CreditNote,

            [Description("Purchase Order")]
            PO_PurchaseOrder,

            [Description("Receiving Note")]
            PO_ReceivingNote,

            [Description("Purchase Invoice")]
            PO_PurchaseInvoice,

            [Description("Purchase Return")]
            PO_PurchaseReturn,

            [Description("Work Order")]
            WO_WorkOrder,

            /// <summary>
            /// Shares the text Pick List with SO_PickList, so the display string alone cannot tell
            /// the two apart.
            /// </summary>
            [Description("Pick List")]
            WO_PickList,

            [Description("Put Away")]
            WO_PutAway,

            [Description("Count Sheet")]
            CS_CountSheet
        }
    }
}

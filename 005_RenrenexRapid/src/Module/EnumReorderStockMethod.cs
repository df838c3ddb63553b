/*
 * Maps the reorder-suggestion options to display entries built from their Description attributes.
 * The entry list is built on first use and then reused for every later lookup.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class EnumReorderStockMethod
    {
        public enum Enums
        {
            [Description("Qty Available + on Order  less than  Reorder Point")]
            QtyAvailableOnOrderBelowReorderPoint = 1,
            [Description("Also suggest Out-of-Stock products")]
            QtyAvailableOnOrderBelowReorderPointWithZeroes = 2
        }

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

        /// <summary>
        /// Resolves the value against List, so the first call here also builds the cached list.
        /// </summary>
        public static string GetEnumDisplay(object value)
        {
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
    }
}

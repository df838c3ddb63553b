/*
 * Maps credit card kinds to display text from their Description attributes, building the display
 * list lazily on first use and looking values up through EnumDisplay.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class EnumCCardType
    {
        private static EnumDisplay[] list;
        public static EnumDisplay[] List
        {
            get
            {
                // Built on first access and cached; later reads return the same array.
                if (list == null)
                {
                    list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
                }
                return list;
            }
        }
        public static string GetEnumDisplay(object value)
        {
            // Goes through the List property so that the cache is filled before the lookup.
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
        public enum Enums
        {
            [Description("Visa")]
            Visa = 1,
            [Description("MasterCard")]
            Master = 2,
            [Description("American Express")]
            Amex = 3,
            [Description("Discover")]
            Discover = 4,
            [Description("Diners Club")]
            Diners = 5,
        }
    }
}

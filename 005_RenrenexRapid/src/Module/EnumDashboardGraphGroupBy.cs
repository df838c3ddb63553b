/*
 * Period sizes for grouping dashboard graph data, Days = 1 through Years = 5, with a display list
 * built from each value's Description attribute.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Renrenex.Rapid.Base;



namespace Renrenex.Rapid.Module
{
    public class EnumDashboardGraphGroupBy
    {
        public enum Enums
        {
            [Description("Days")]
            Days = 1,
            [Description("Weeks")]
            Weeks = 2,
            [Description("Months")]
            Months = 3,
            [Description("Quarters")]
            Quarters = 4,
            [Description("Years")]
            Years = 5,
        }


        /// <summary>
        /// Built on the first read of List and then cached for the life of the process.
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
            // Goes through List, so the first call here also builds the cache.
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
    }
}

/*
 * Defines work order status codes with display text taken from their Description attributes. It
 * exposes two cached display lists: the full list, and one without Cancelled. Both lists are built
 * on first read and reused afterwards. IsCompleted checks a raw integer status against Completed
 * only, so In Progress and Cancelled both return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class EnumWorkOrderStatus
    {
        public enum Enums
        {
            [Description("Open")]
            Open = 1,
            [Description("In Progress")]
            InProgress = 2,
            [Description("Completed")]
            Completed = 3,
            /// <summary>
            /// Cancelled is 10 rather than 4, so the codes are not contiguous. NonCancelledList
            /// filters on this value, not on position.
            /// </summary>
            [Description("Cancelled")]
            Cancelled = 10
        }

        public static bool IsCompleted(int status)
        {
            return (status == (int)Enums.Completed);
        }

        static EnumDisplay[] list;
        static EnumDisplay[] nonCancelledList;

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

        public static EnumDisplay[] NonCancelledList
        {
            get {
                if (nonCancelledList == null)
                {
                    EnumDisplay[] list = List;

                    // Sized for the full list minus the single Cancelled entry. With four statuses
                    // this gives three slots, filled in list order with Open, In Progress and
                    // Completed.
                    nonCancelledList = new EnumDisplay[List.Length - 1];

                    int j = 0;
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (list[i].Value != (int)Enums.Cancelled)
                            nonCancelledList[j++] = list[i];
                    }
                }
                return EnumWorkOrderStatus.nonCancelledList;
            }
        }
        public static string GetEnumDisplay(object value)
        {
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
    }
}

/*
 * Defines purchase order statuses with display text and serves cached EnumDisplay arrays built
 * from them: the full list, the list without Cancelled, and the open and completed pairs. Each
 * filtered list is built from List the first time it is read and then kept in a static field, so
 * later calls return the same array instance. IsCompleted and CompleteList agree on which statuses
 * count as complete.
 */
namespace Renrenex.Rapid.Module {
    using System;
    using System.ComponentModel;
    using Renrenex.Rapid.Base;

    public class EnumPurchaseOrderStatus {
        public enum Enums {
            [Description("Open")]
            Open = 2,
            [Description("In Progress")]
            InProgress = 3,
            [Description("Fully Received")]
            ReceivedInFull = 4,
            [Description("Paid")]
            Paid = 5,
            [Description("Cancelled")]
            Cancelled = 10
        };

        private static EnumDisplay[] list;
        private static EnumDisplay[] nonCancelledList;
        private static EnumDisplay[] nonCompleteList;
        private static EnumDisplay[] completeList;

        /// <summary>
        /// True only for ReceivedInFull (4) or Paid (5); Open, InProgress, Cancelled and any other
        /// integer give false.
        /// </summary>
        public static bool IsCompleted(int status) {
            return status == (int)Enums.ReceivedInFull || status == (int)Enums.Paid;
        }

        public static EnumDisplay[] List {
            get {
                if (list == null) {
                    list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
                }
                return list;
            }
        }

        public static EnumDisplay[] NonCancelledList {
            get {
                if (nonCancelledList == null) {
                    EnumDisplay[] defaultList = List;
                    // The array has one slot fewer than List because exactly one entry, Cancelled,
                    // is skipped; with five statuses the result holds four.
                    nonCancelledList = new EnumDisplay[List.Length - 1];
                    int index = 0;
                    for (int i = 0; i < defaultList.Length; i++) {
                        if ((int)defaultList[i].Value == (int)Enums.Cancelled)
                            continue;

                        nonCancelledList[index++] = defaultList[i];
                    }
                }
                return nonCancelledList;
            }
        }
        public static EnumDisplay[] NonCompleteList {
            get {
                if (nonCompleteList == null) {
                    EnumDisplay[] defaultList = List;
                    // The size is fixed at two because only Open and InProgress are copied in; a
                    // third matching status would overflow this array.
                    nonCompleteList = new EnumDisplay[2];
                    int index = 0;
                    for (int i = 0; i < defaultList.Length; i++) {
                        if ((int)defaultList[i].Value != (int)Enums.Open
                            && (int)defaultList[i].Value != (int)Enums.InProgress)
                            continue;

                        nonCompleteList[index++] = defaultList[i];
                    }
                }
                return nonCompleteList;
            }
        }

        public static EnumDisplay[] CompleteList {
            get {
                if (completeList == null) {
                    EnumDisplay[] defaultList = List;
                    // Sized for exactly ReceivedInFull and Paid, the same two statuses IsCompleted
                    // accepts.
                    completeList = new EnumDisplay[2];
                    int index = 0;
                    for (int i = 0; i < defaultList.Length; i++) {
                        if ((int)defaultList[i].Value != (int)Enums.ReceivedInFull
		                    && (int)defaultList[i].Value != (int)Enums.Paid)
		                    continue;

                        completeList[index++] = defaultList[i];
                    }
                }
                return completeList;
            }
        }

        /// <summary>
        /// Looks the value up in List, so the first call here also builds and caches List.
        /// </summary>
        public static string GetEnumDisplay(object value) {
            return EnumDisplay.GetEnumDisplayString(List, value);
        }
    }
}

/*
 * Describes sales order statuses and serves them as display lists. List is built once from the
 * Enums type through EnumDisplay and cached in a static field. Each named subset is then filtered
 * out of List on first access and cached as well, keeping List's order. IsCompleted tests the same
 * three statuses that CompletedList collects, and GetEnumDisplay looks up a value's text in List.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A static holder: the nested Enums type carries the stored values, and each member's
	/// Description holds its display text.
	/// </summary>
	public class EnumSalesOrderStatus
	{
        /// <summary>
        /// Each cached array is null until its property is first read. Once filled, it is never
        /// rebuilt, and every caller gets the same array instance, so changing an element changes
        /// it for all later readers.
        /// </summary>
        static private EnumDisplay[] list;
        static private EnumDisplay[] nonCancelledList;
        static private EnumDisplay[] validOrderList;
        static private EnumDisplay[] completedList;
        static private EnumDisplay[] invoicedList;
        static private EnumDisplay[] needsWorkList;
        static private EnumDisplay[] needsPaymentList;
        static private EnumDisplay[] nonCompleteList;

        /// <summary>
        /// A status counts as completed when it is fully shipped, invoiced or paid (values 4, 5 and
        /// 6). Quote, Open, InProgress and Cancelled do not count.
        /// </summary>
        static public bool IsCompleted(int status)
        {
            return status == (int) EnumSalesOrderStatus.Enums.FullyShipped || status == (int) EnumSalesOrderStatus.Enums.Invoiced || status == (int) EnumSalesOrderStatus.Enums.Paid;
        }

        static public EnumDisplay[] List 
        {
            get 
            {
                if (list == null)
                {
                    list = EnumDisplay.GetEnumDisplayList(typeof (Enums));
                }
                return list;
            }
        }

        static public EnumDisplay[] NonCancelledList
        {
            get
            {
                if(nonCancelledList == null)
                {
                    EnumDisplay[] allList = List;
                    // The array is sized for exactly one skipped entry. If List has one entry per
                    // Enums member, seven entries give six slots. Excluding a further status would
                    // need this size changed, or the loop would write past the end.
                    nonCancelledList = new EnumDisplay[List.Length - 1];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value != (int)EnumSalesOrderStatus.Enums.Cancelled)
                        {
                            nonCancelledList[i++] = allList[n];
                        }
                    }
                }
                return nonCancelledList;
            }
        }

        static public EnumDisplay[] ValidOrderList
        {
            get
            {
                if (validOrderList == null)
                {
                    EnumDisplay[] allList = List;
                    // Quote and Cancelled are both skipped, so there are two fewer slots. With the
                    // seven members, that leaves Open, InProgress, FullyShipped, Invoiced and
                    // Paid.
                    validOrderList = new EnumDisplay[List.Length - 2];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value != (int) EnumSalesOrderStatus.Enums.Cancelled && allList[n].Value != (int)EnumSalesOrderStatus.Enums.Quote)
                        {
                            validOrderList[i++] = allList[n];
                        }
                    }
                }
                return validOrderList;
            }
        }

        static public EnumDisplay[] CompletedList
        {
            get
            {
                if(completedList == null)
                {
                    EnumDisplay[] allList = List;
                    // The fixed size 3 must equal the number of statuses the filter matches; keep
                    // it in step with IsCompleted.
                    completedList = new EnumDisplay[3];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value == (int)EnumSalesOrderStatus.Enums.FullyShipped || allList[n].Value == (int)EnumSalesOrderStatus.Enums.Invoiced || allList[n].Value == (int)EnumSalesOrderStatus.Enums.Paid)
                        {
                            completedList[i++] = allList[n];
                        }
                    }
                }
                return completedList;
            }
        }

        static public EnumDisplay[] InvoicedList
        {
            get
            {
                if (invoicedList == null)
                {
                    EnumDisplay[] allList = List;
                    // Invoiced and Paid give exactly two entries, matching the fixed size.
                    invoicedList = new EnumDisplay[2];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value == (int)EnumSalesOrderStatus.Enums.Invoiced || allList[n].Value == (int)EnumSalesOrderStatus.Enums.Paid)
                        {
                            invoicedList[i++] = allList[n];
                        }
                    }
                }
                return invoicedList;
            }
        }

        static public EnumDisplay[] NeedsWorkList
        {
            get
            {
                if (needsWorkList == null)
                {
                    EnumDisplay[] allList = List;
                    // Four slots, for Open, InProgress, FullyShipped and Invoiced; Paid, Quote and
                    // Cancelled are left out.
                    needsWorkList = new EnumDisplay[4];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value == (int)EnumSalesOrderStatus.Enums.Open || allList[n].Value == (int)EnumSalesOrderStatus.Enums.InProgress || allList[n].Value == (int)EnumSalesOrderStatus.Enums.FullyShipped || allList[n].Value == (int)EnumSalesOrderStatus.Enums.Invoiced)
                        {
                            needsWorkList[i++] = allList[n];
                        }
                    }
                }
                return needsWorkList;
            }
        }

        static public EnumDisplay[] NeedsPaymentList
        {
            get
            {
                if (needsPaymentList == null)
                {
                    EnumDisplay[] allList = List;
                    // Orders that are shipped or invoiced but not yet paid: two entries, matching
                    // the fixed size.
                    needsPaymentList = new EnumDisplay[2];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value == (int)EnumSalesOrderStatus.Enums.FullyShipped || allList[n].Value == (int)EnumSalesOrderStatus.Enums.Invoiced)
                        {
                            needsPaymentList[i++] = allList[n];
                        }
                    }
                }
                return needsPaymentList;
            }
        }

        static public EnumDisplay[] NonCompleteList
        {
            get
            {
                if (nonCompleteList == null)
                {
                    EnumDisplay[] allList = List;
                    // Only Open and InProgress are included; Quote is not counted as incomplete
                    // here.
                    nonCompleteList = new EnumDisplay[2];
                    int i = 0;
                    for (int n = 0; n < allList.Length; n++) 
                    {
                        if (allList[n].Value == (int)EnumSalesOrderStatus.Enums.Open || allList[n].Value == (int)EnumSalesOrderStatus.Enums.InProgress)
                        {
                            nonCompleteList[i++] = allList[n];
                        }
                    }
                }
                return nonCompleteList;
            }
        }

		static public string GetEnumDisplay(object value)
		{
			// The lookup uses the full List, so it also finds Quote and Cancelled, which some
			// subsets omit.
			return EnumDisplay.GetEnumDisplayString(EnumSalesOrderStatus.List,value);
		}
        /// <summary>
        /// The values are the stored integers. Cancelled is 10, not 7, so code must not assume the
        /// values run without gaps.
        /// </summary>
        public enum Enums
        {
            [Description("Quote")]
            Quote = 1,
            [Description("Open")]
            Open = 2,
            [Description("In Progress")]
            InProgress = 3,
            [Description("Fully Shipped")]
            FullyShipped = 4,
            [Description("Invoiced")]
            Invoiced = 5,
            [Description("Paid")]
            Paid = 6,
            [Description("Cancelled")]
            Cancelled = 10,
        }
	}
}

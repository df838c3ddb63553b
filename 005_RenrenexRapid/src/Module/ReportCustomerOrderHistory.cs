/*
 * Represents one row of the customer order history report. Both constructors are protected, so
 * outside code creates it only through the internal factory methods or the shared
 * SecurityInstance. It adds display text built from the row's Name and Description, its
 * OrderStatus and its OrderDate.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.ComponentModel;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportCustomerOrderHistory : GenReportCustomerOrderHistory
	{
        protected static ReportCustomerOrderHistory securityInstance = null;

        /// <summary>
        /// Built on first read and reused by every later call.
        /// </summary>
        public static ReportCustomerOrderHistory SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportCustomerOrderHistory();
                }
                return securityInstance;
            }
        }

        internal static ReportCustomerOrderHistory NewReportCustomerOrderHistory()
        {
            return new ReportCustomerOrderHistory();
        }
        
        internal static ReportCustomerOrderHistory GetReportCustomerOrderHistory(NullableDataReader dr)
        {
            return new ReportCustomerOrderHistory(dr);
        }

        protected ReportCustomerOrderHistory() 
        { 
            // require use of factory method 
        }

        protected ReportCustomerOrderHistory(NullableDataReader dr) : base(dr)
        { 
        }
		
		public string ItemNameDescription
        {
            get { return StringUtil.GetItemNameDescription(Name, Description); }
        }

        public string StrOrderStatus
        {
            get { return EnumSalesOrderStatus.GetEnumDisplay(OrderStatus); }
        }          
        
        public string StrDate
        {
            // Formatting is left to StringUtil.GetFormattedDate, so the date's appearance changes
            // only there.
            get { return StringUtil.GetFormattedDate(OrderDate); }
        }
	}
}

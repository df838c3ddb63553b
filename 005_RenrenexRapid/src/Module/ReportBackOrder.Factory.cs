/*
 * Adds factory methods, a shared instance and two display-text properties to the partial
 * ReportBackOrder row class; fields such as Name, Description and OrderStatus come from its other
 * part.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.ComponentModel;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class ReportBackOrder : GenReportBackOrder
	{
        protected static ReportBackOrder securityInstance = null;

        /// <summary>
        /// The instance is created on first access and returned unchanged after that, so all
        /// callers share one object.
        /// </summary>
        public static ReportBackOrder SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportBackOrder();
                }
                return securityInstance;
            }
        }

        internal static ReportBackOrder NewReportBackOrder()
        {
            return new ReportBackOrder();
        }
        
        /// <summary>
        /// Builds the row from the reader's current record through the constructor that takes a
        /// NullableDataReader.
        /// </summary>
        internal static ReportBackOrder GetReportBackOrder(NullableDataReader dr)
        {
            return new ReportBackOrder(dr);
        }

		
		public string ItemNameDescription
        {
            get { return StringUtil.GetItemNameDescription(Name, Description); }
        }

        public string StrOrderStatus
        {
            get { return EnumSalesOrderStatus.GetEnumDisplay(OrderStatus); }
        }         
	}
}

/*
 * Wraps the generated sales-orders graph row with a lazily created shared instance and internal
 * factories. One factory builds an empty object and the other fills one from the current reader
 * row. The constructors are protected, so outside code goes through the factories.
 */
using System;
using log4net;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class DashboardGraphSalesOrders : GenDashboardGraphSalesOrders
	{
		#region Security Instance
		 protected static DashboardGraphSalesOrders securityInstance;
		 public static DashboardGraphSalesOrders SecurityInstance
		 {
		  get
		  {
		   // Created on the first read and reused for every later read.
		   if (securityInstance == null)
		   {
		    securityInstance = new DashboardGraphSalesOrders();
		   }
		   return securityInstance;
		  }
		 }
		#endregion

		#region Factory Methods
		internal static DashboardGraphSalesOrders NewDashboardGraphSalesOrders()
		{
			return new DashboardGraphSalesOrders();
		}
		internal static DashboardGraphSalesOrders GetDashboardGraphSalesOrders(NullableDataReader dr)
		{
			return new DashboardGraphSalesOrders(dr);
		}

		protected DashboardGraphSalesOrders()
		{ /* require use of factory method */ }
		protected DashboardGraphSalesOrders(NullableDataReader dr) : base (dr)  { }
		#endregion Factory Methods
	}
}

/*
 * Wraps the generated completed-sales graph row with a lazily created shared instance and internal
 * factories. One factory builds an empty object and the other fills one from the current reader
 * row. The constructors are protected, so outside code goes through the factories.
 */
using System;
using log4net;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class DashboardGraphSalesCompleted : GenDashboardGraphSalesCompleted
	{
		#region Security Instance
		 protected static DashboardGraphSalesCompleted securityInstance;
		 public static DashboardGraphSalesCompleted SecurityInstance
		 {
		  get
		  {
		   // Created on the first read and reused for every later read.
		   if (securityInstance == null)
		   {
		    securityInstance = new DashboardGraphSalesCompleted();
		   }
		   return securityInstance;
		  }
		 }
		#endregion

		#region Factory Methods
		internal static DashboardGraphSalesCompleted NewDashboardGraphSalesCompleted()
		{
			return new DashboardGraphSalesCompleted();
		}
		internal static DashboardGraphSalesCompleted GetDashboardGraphSalesCompleted(NullableDataReader dr)
		{
			return new DashboardGraphSalesCompleted(dr);
		}

		protected DashboardGraphSalesCompleted()
		{ /* require use of factory method */ }
		protected DashboardGraphSalesCompleted(NullableDataReader dr) : base (dr)  { }
		#endregion Factory Methods
	}
}

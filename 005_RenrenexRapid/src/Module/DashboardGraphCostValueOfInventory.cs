/*
 * Adds the factory methods and a lazily built empty instance for permission checks on top of the
 * generated base class. The factory methods and SecurityInstance all go through the protected
 * constructors, so every object takes a new negative id from the base class and is marked as a
 * child.
 */
using System;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class DashboardGraphCostValueOfInventory : GenDashboardGraphCostValueOfInventory
	{
		protected static DashboardGraphCostValueOfInventory securityInstance;
		/// <summary>
		/// Returns an empty business object that could be used for security checking
		/// </summary>
		public static DashboardGraphCostValueOfInventory SecurityInstance
		{
			get
			{
				// Created on first access and kept in a static field, so later reads return that
				// same empty object.
				if (securityInstance == null)
				{
					securityInstance = new DashboardGraphCostValueOfInventory();
				}
				return securityInstance;
			}
		}
		#region Factory Methods
		internal static DashboardGraphCostValueOfInventory NewDashboardGraphCostValueOfInventory()
		{
			return new DashboardGraphCostValueOfInventory();
		}

		/// <summary>
		/// Used by the list's Fetch loop once per row, after the loop has already advanced the
		/// reader.
		/// </summary>
		internal static DashboardGraphCostValueOfInventory GetDashboardGraphCostValueOfInventory(NullableDataReader dr)
		{
			return new DashboardGraphCostValueOfInventory(dr);
		}
		#endregion

		#region Constructor
		protected DashboardGraphCostValueOfInventory()
		{
		}

		protected DashboardGraphCostValueOfInventory(NullableDataReader dr)
			: base(dr)
		{
		}
		#endregion

	} // DashboardGraphCostValueOfInventory
}

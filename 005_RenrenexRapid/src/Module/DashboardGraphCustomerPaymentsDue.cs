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
	public class DashboardGraphCustomerPaymentsDue : GenDashboardGraphCustomerPaymentsDue
	{
		protected static DashboardGraphCustomerPaymentsDue securityInstance;
		/// <summary>
		/// Returns an empty business object that could be used for security checking
		/// </summary>
		public static DashboardGraphCustomerPaymentsDue SecurityInstance
		{
			get
			{
				// Built on first access and then kept in a static field, so later reads return
				// that same empty object.
				if (securityInstance == null)
				{
					securityInstance = new DashboardGraphCustomerPaymentsDue();
				}
				return securityInstance;
			}
		}
		#region Factory Methods
		internal static DashboardGraphCustomerPaymentsDue NewDashboardGraphCustomerPaymentsDue()
		{
			return new DashboardGraphCustomerPaymentsDue();
		}

		/// <summary>
		/// Called once for each row while the caller advances the reader.
		/// </summary>
		internal static DashboardGraphCustomerPaymentsDue GetDashboardGraphCustomerPaymentsDue(NullableDataReader dr)
		{
			return new DashboardGraphCustomerPaymentsDue(dr);
		}
		#endregion

		#region Constructor
		protected DashboardGraphCustomerPaymentsDue()
		{
		}

		protected DashboardGraphCustomerPaymentsDue(NullableDataReader dr)
			: base(dr)
		{
		}
		#endregion

	} // DashboardGraphCustomerPaymentsDue
}

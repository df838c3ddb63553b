using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// ServicePrice (<see cref="GenServicePrice"/>): the price of a service in one pricing scheme.
	/// </summary>
	[Serializable()]
	public class ServicePrice : GenServicePrice
	{
		#region Security
		/// <summary>
		/// Shared instance used only for permission checks.
		/// </summary>
		protected static ServicePrice securityInstance;

		public static ServicePrice SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ServicePrice();
				}
				return securityInstance;
			}
		}
		#endregion

		#region Constructors and Factories
		internal static ServicePrice NewServicePrice()
		{
			return new ServicePrice();
		}

		internal static ServicePrice GetServicePrice(NullableDataReader dr)
		{
			return new ServicePrice(dr);
		}

		protected ServicePrice()
		{
			/* Use factory methods and do not use direct creation. */
		}

		protected ServicePrice(NullableDataReader dr) : base(dr)
		{
			/* Use factory methods and do not use direct creation. */
		}
		#endregion
	}
}

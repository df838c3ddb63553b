using System;
using Csla;
using Csla.Data;
using Csla.Security;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Implementation of <see cref="Currency"/> class.
	/// </summary>
	[Serializable()]
	public class Currency: GenCurrency
	{
		#region Class-Factory Methods
		///<summary>
		/// This property returns the security 
		/// singleton instance.
		///</summary>
		protected static Currency securityInstance;

		public static Currency SecurityInstance
		{
			get
			{
				// Created lazily on first use without locking; it is used only to answer the
				// permission checks.
				if (securityInstance == null) securityInstance = new Currency();
				return securityInstance;
			}
		}

		internal static Currency NewCurrency()
		{
			return new Currency();
		}

		internal static Currency GetCurrency(NullableDataReader dr)
		{
			return new Currency(dr);
		}

		/// <summary>
		/// Runs the base constructor, so each new currency takes a new negative temporary id.
		/// </summary>
		internal Currency()
		{
		}

		protected Currency(NullableDataReader dr)
			: base(dr)
		{
		}
		#endregion //Class-Factory Methods
	}//end class
}

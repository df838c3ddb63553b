using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Pricing scheme (editable child object of <see cref="PricingSchemeEditableList"/>).
	/// </summary>
	[Serializable()]
	public class PricingScheme : GenPricingScheme
	{
		#region Class-Factory Methods
		///<summary>
		/// This property returns the security 
		/// singleton instance.
		///</summary>
		protected static PricingScheme securityInstance;

		public static PricingScheme SecurityInstance
		{
			get
			{
				if (securityInstance == null) securityInstance = new PricingScheme();
				return securityInstance;
			}
		}

		internal static PricingScheme NewPricingScheme()
		{
			return new PricingScheme();
		}

		internal static PricingScheme GetPricingScheme(NullableDataReader dr)
		{
			return new PricingScheme(dr);
		}

		internal PricingScheme()
		{
		}

		protected PricingScheme(NullableDataReader dr)
			: base(dr)
		{
		}
		#endregion //Class-Factory Methods
	}
}

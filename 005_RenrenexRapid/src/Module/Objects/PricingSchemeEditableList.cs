using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Pricing scheme collection (editable).
	/// </summary>
	[Serializable()]
	public class PricingSchemeEditableList : GenPricingSchemeEditableList
	{
		/// <summary>
		/// Creates an empty list without touching the database.
		/// </summary>
		public static PricingSchemeEditableList NewPricingSchemeEditableList()
		{
			return new PricingSchemeEditableList();
		}

		/// <summary>
		/// Loads every pricing scheme through the data portal.
		/// </summary>
		public static PricingSchemeEditableList GetPricingSchemeEditableList()
		{
			return Csla.DataPortal.Fetch<PricingSchemeEditableList>(new Criteria());
		}

		#region Constructors
		protected PricingSchemeEditableList() { /* Require use of factory methods */ }
		#endregion
	}
}

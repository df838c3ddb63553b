/*
 * One row of the vendor product list report, built from a NullableDataReader through internal
 * factory methods. It adds a combined item name and description, and overrides two price strings
 * so that each price is formatted in the currency of its own side.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportVendorProductList : GenReportVendorProductList
	{
		#region Security Properties

		protected static ReportVendorProductList securityInstance;
		/// <summary>
		/// Built on the first read and reused afterwards.
		/// </summary>
		public static ReportVendorProductList SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportVendorProductList();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Factory Methods

		internal static ReportVendorProductList NewReportVendorProductList()
		{
			return new ReportVendorProductList();
		}

		internal static ReportVendorProductList GetReportVendorProductList(NullableDataReader dr)
		{
			return new ReportVendorProductList(dr);
		}

		#endregion

		#region Constructors

		protected ReportVendorProductList()
		{ /* use factory methods */ }

		protected ReportVendorProductList(NullableDataReader dr)
			: base(dr)
		{ /* use factory methods */ }
		#endregion


		#region Formatting fields

		public string ItemNameDescription
		{
			// StringUtil.GetItemNameDescription decides how the name and description are combined.
			get { return StringUtil.GetItemNameDescription(ItemName, ItemDescription); }
		}

		public override string StrCuFVendorProductPrice
		{
			// The vendor price uses VendorCurrencyId, while StrCuFUnitPrice below uses
			// SalesCurrencyId. One row can therefore show two different currency formats.
			get { return StringUtil.GetCurrencyFigure(VendorCurrencyId, _CuFVendorProductPrice); }
		}

		public override string StrCuFUnitPrice
		{
			get { return StringUtil.GetCurrencyFigure(SalesCurrencyId, _CuFUnitPrice); }
		}
		#endregion
	}
}

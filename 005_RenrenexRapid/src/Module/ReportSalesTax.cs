/*
 * Wraps one row of the sales tax report, built from a NullableDataReader through internal factory
 * methods. It adds display text for the row: the taxing scheme followed by its two tax names, and
 * the billing and shipping addresses, each laid out by StringUtil.GetFormattedAddress into one
 * multi-line block.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportSalesTax : GenReportSalesTax
	{
		#region Security Properties

		protected static ReportSalesTax securityInstance;
		public static ReportSalesTax SecurityInstance
		{
			get
			{
				// Built on the first read and reused afterwards.
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesTax();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Data Access

		#region Factory Methods

		internal static ReportSalesTax NewReportSalesTax()
		{
			return new ReportSalesTax();
		}

		internal static ReportSalesTax GetReportSalesTax(NullableDataReader dr)
		{
			return new ReportSalesTax(dr);
		}

		#endregion

		#region Constructors

		protected ReportSalesTax()
		{ /* use factory methods */ }

		protected ReportSalesTax(NullableDataReader dr)
			: base(dr)
		{ /* use factory methods */ }
		#endregion


		#endregion

		#region Custom logic
		public string TaxingSchemeWithNames
		{
			// Gives three lines, for example the scheme name, then Tax1Name, then Tax2Name. A null
			// name becomes an empty line, because string concatenation treats null as empty.
			get { return TaxingSchemeName + Environment.NewLine + Tax1Name + Environment.NewLine + Tax2Name; }
		}

		#region Address
		public string BillingAddress
		{
			get
			{
				List<string> addressList = new List<string>(StringUtil.GetFormattedAddress(new AddressStruct(BillingAddress1, BillingAddress2, BillingCity, BillingState, BillingCountry, BillingPostalCode, BillingAddressRemarks, BillingAddressType)));
				// Joined with a bare \n, while TaxingSchemeWithNames uses Environment.NewLine. The
				// copied list only feeds ToArray.
				return string.Join("\n", addressList.ToArray());
			}
		}

		public string ShippingAddress
		{
			get
			{
				// Same layout as BillingAddress, built from the shipping fields.
				List<string> addressList = new List<string>(StringUtil.GetFormattedAddress(new AddressStruct(ShippingAddress1, ShippingAddress2, ShippingCity, ShippingState, ShippingCountry, ShippingPostalCode, ShippingAddressRemarks, ShippingAddressType)));
				return string.Join("\n", addressList.ToArray());
			}
		}
		#endregion

		#endregion
	}
}

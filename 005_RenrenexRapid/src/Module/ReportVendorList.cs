/*
 * One vendor row of the vendor list report, built from a NullableDataReader through internal
 * factory methods. Its display properties turn stored ids into names through the payment terms,
 * order tax code and currency cache managers. They also turn the address type into its enum
 * display text and join the address fields into one multi-line block.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportVendorList : GenReportVendorList
	{
		#region Security Properties

		protected static ReportVendorList securityInstance;
		/// <summary>
		/// Built on the first read and reused afterwards.
		/// </summary>
		public static ReportVendorList SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportVendorList();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Factory Methods

		internal static ReportVendorList NewReportVendorList()
		{
			return new ReportVendorList();
		}

		internal static ReportVendorList GetReportVendorList(NullableDataReader dr)
		{
			return new ReportVendorList(dr);
		}

		#endregion

		#region Constructors

		protected ReportVendorList()
		{ /* use factory methods */ }

		protected ReportVendorList(NullableDataReader dr)
			: base(dr)
		{ /* use factory methods */ }
		#endregion


		#region Display
		public string DefaultPaymentTermsName
		{
			get
			{
				// Looked up in the shared cache on each read rather than stored on the row.
				return PaymentTermsCacheListManager.Instance.GetPaymentTermsName(DefaultPaymentTermsId);
			}
		}

		public string DefaultOrderTaxCodeName
		{
			get
			{
				return OrderTaxCodeCacheListManager.Instance.GetOrderTaxCodeName(DefaultOrderTaxCodeId);
			}
		}

		public string StrAddressType
		{
			get
			{
				return EnumAddressType.GetEnumDisplay(AddressType);
			}
		}

		public string Address
		{
			get
			{
				// StringUtil.GetFormattedAddress decides which lines appear; they are joined with
				// \n into one cell value.
				List<string> addressList = new List<string>(StringUtil.GetFormattedAddress(new AddressStruct(Address1, Address2, City, State, Country, PostalCode, AddressRemarks, AddressType)));
				return string.Join("\n", addressList.ToArray());
			}
		}

		public string CurrencyName
		{
			get
			{
				// The currency id is resolved through the shared currency cache on every read.
				return CurrencyCacheListManager.Instance.GetCurrencyName(CurrencyId);
			}
		}
		#endregion
	}
}

/*
 * Represents one row of the customer list report and turns its stored ids and codes into display
 * text. The three name properties look up ids in shared cache managers. The three type properties
 * map address-type values to display text. The three address properties format their address parts
 * and join them. The class also has the usual factory methods, protected constructors and a lazily
 * created SecurityInstance.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportCustomerList : GenReportCustomerList
	{
        protected static ReportCustomerList securityInstance = null;

        public static ReportCustomerList SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportCustomerList();
                }
                return securityInstance;
            }
        }

        internal static ReportCustomerList NewReportCustomerList()
        {
            return new ReportCustomerList();
        }
        
        internal static ReportCustomerList GetReportCustomerList(NullableDataReader dr)
        {
            return new ReportCustomerList(dr);
        }

        protected ReportCustomerList() 
        { 
            // require use of factory method 
        }

        protected ReportCustomerList(NullableDataReader dr) : base(dr)
        { 
        }

        public string DefaultPricingSchemeName
        {
            // The name is resolved on each read through the cache manager's Instance, so it
            // reflects the cache at read time rather than a value stored in the row.
            get { return PricingSchemeCacheListManager.Instance.GetPricingSchemeName(DefaultPricingSchemeId); }
        }
        
        public string DefaultPaymentTermsName
        {
            get { return PaymentTermsCacheListManager.Instance.GetPaymentTermsName(DefaultPaymentTermsId); }
        }        
        
        public string DefaultOrderTaxCodeName
        {
            get { return OrderTaxCodeCacheListManager.Instance.GetOrderTaxCodeName(DefaultOrderTaxCodeId); }
        }

        public string StrAddressType
        {
            get { return EnumAddressType.GetEnumDisplay(AddressType); }
        }

        public string StrBillingAddressType
        {
            get { return EnumAddressType.GetEnumDisplay(BillingAddressType); }
        }

        public string StrShippingAddressType
        {
            get { return EnumAddressType.GetEnumDisplay(ShippingAddressType); }
        }

        public string Address
        {
            // The parts returned by GetFormattedAddress are joined with "\n"; for example, "1 Main
            // St" and "Springfield" become "1 Main St\nSpringfield".
            get { return String.Join("\n", StringUtil.GetFormattedAddress(new AddressStruct(Address1, Address2, City, State, Country, PostalCode, AddressRemarks, AddressType))); }
        }

        public string BillingAddress
        {
            // Same formatting as Address, built from the Billing fields, including
            // BillingAddressType.
            get { return String.Join("\n", StringUtil.GetFormattedAddress(new AddressStruct(BillingAddress1, BillingAddress2, BillingCity, BillingState, BillingCountry, BillingPostalCode, BillingAddressRemarks, BillingAddressType))); }
        }

        public string ShippingAddress
        {
            // Same formatting as Address, built from the Shipping fields and ShippingAddressType.
            get { return String.Join("\n", StringUtil.GetFormattedAddress(new AddressStruct(ShippingAddress1, ShippingAddress2, ShippingCity, ShippingState, ShippingCountry, ShippingPostalCode, ShippingAddressRemarks, ShippingAddressType))); }
        }
	}
}

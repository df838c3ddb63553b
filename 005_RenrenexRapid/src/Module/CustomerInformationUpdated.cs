/*
 * Detects which details entered on a sales order differ from the customer record, and copies those
 * details back to the customer. GetCustomerUpdatedInfo returns one singleton per field. Each
 * customer detector pairs IsUpdated(so, c), which compares a single field, with
 * UpdateToCustomer(so, c), which writes that field onto the customer. DisplayText and
 * PreferenceAttributeKeyBase supply a label and a preference key to InformationUpdatedBase. The
 * two product entries at the end of the list define only those two members here.
 */
using Renrenex.Rapid.Base;
using Csla.Core;
using Csla.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;

namespace Renrenex.Rapid.Module
{
    public static class CustomerInformationUpdated
    {
        /// <summary>
        /// Each call builds a new list but reuses the same singleton instances, in the order
        /// written. The list mixes customer detectors with the two product detectors.
        /// </summary>
        public static IEnumerable<IInformationUpdated> GetCustomerUpdatedInfo()
        {
            return new List<IInformationUpdated>
                       {
// ReSharper disable RedundantNameQualifier
                           Module.CustomerInformationUpdatedBillingAddress.Instance,
                           Module.CustomerInformationUpdatedCarrier.Instance,
                           Module.CustomerInformationUpdatedContact.Instance,
                           Module.CustomerInformationUpdatedPaymentMethod.Instance,
                           Module.CustomerInformationUpdatedPhone.Instance,
                           Module.CustomerInformationUpdatedPricingScheme.Instance,
                           Module.CustomerInformationUpdatedShippingAddress.Instance,
                           Module.CustomerInformationUpdatedTerms.Instance,
                           Module.CustomerInformationUpdatedSalesRep.Instance,
                           Module.ProductInformationUpdatedProductDescriptionFromSales.Instance,
                           Module.ProductInformationUpdatedProductPrice.Instance
// ReSharper restore RedundantNameQualifier
                       };
        }
    }

    public class CustomerInformationUpdatedContact : InformationUpdatedBase, ICustomerInformationUpdated
    {
        /// <summary>
        /// Created once when the type initializes. The private constructor below keeps this the
        /// only instance.
        /// </summary>
        private static readonly CustomerInformationUpdatedContact _Instance = new CustomerInformationUpdatedContact();

        private CustomerInformationUpdatedContact()
        {
        }

        public static CustomerInformationUpdatedContact Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// A blank contact name on the order never counts as a change. The comparison trims both
        /// sides, so " Ann " against "Ann" gives false. It calls Trim on the customer's contact
        /// name, so that value must be non-null.
        /// </summary>
        public bool IsUpdated(SalesOrder so, Customer c)
        {
            return !Util.IsEmpty(so.ContactName) && so.ContactName.Trim() != c.ContactName.Trim();
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            // Copies the order's value as entered, without trimming.
            c.ContactName = so.ContactName;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Contact Name"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.contact"; }
        }
    }

    public class CustomerInformationUpdatedPhone : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedPhone _Instance = new CustomerInformationUpdatedPhone();

        private CustomerInformationUpdatedPhone()
        {
        }

        public static CustomerInformationUpdatedPhone Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // Follows the same rule as the contact name: a blank order phone means no change, and
            // the comparison trims both sides.
            return !Util.IsEmpty(so.Phone) && so.Phone.Trim() != c.Phone.Trim();
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            c.Phone = so.Phone;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Phone"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.phone"; }
        }
    }

    public class CustomerInformationUpdatedTerms : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedTerms _Instance = new CustomerInformationUpdatedTerms();

        private CustomerInformationUpdatedTerms()
        {
        }

        public static CustomerInformationUpdatedTerms Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // The check applies only when the order carries a valid payment terms id. Otherwise it
            // returns false.
            if (Util.IsValidId(so.PaymentTermsId))
            {
                int? soTermsId = so.PaymentTermsId;
                int? cTermsId = c.DefaultPaymentTermsId;
                // The lifted != already treats null and a value as unequal. For example, order 5
                // against customer null gives true, and 5 against 5 gives false.
                return soTermsId != cTermsId || soTermsId.HasValue != cTermsId.HasValue;
            }
            return false;
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            c.DefaultPaymentTermsId = so.PaymentTermsId;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Payment Terms"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.terms"; }
        }
    }

    public class CustomerInformationUpdatedPricingScheme : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedPricingScheme _Instance =
            new CustomerInformationUpdatedPricingScheme();

        private CustomerInformationUpdatedPricingScheme()
        {
        }

        public static CustomerInformationUpdatedPricingScheme Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // Only an order with a valid pricing scheme id can produce a change.
            if (Util.IsValidId(so.PricingSchemeId))
            {
                int? soPricingSchemeId = so.PricingSchemeId;
                int? cPricingSchemeId = c.DefaultPricingSchemeId;
                if( soPricingSchemeId != cPricingSchemeId || soPricingSchemeId.HasValue != cPricingSchemeId.HasValue)
                {
                    // When the customer has no default, the order's scheme counts as a change only
                    // if it differs from GlobalDefaults' default. For example, with a customer
                    // default of null and a global default of 3, an order with 3 gives false and
                    // an order with 4 gives true.
                    if(!c.DefaultPricingSchemeId.HasValue)
                    {
                        return 
                            (
                                so.PricingSchemeId == GlobalDefaults.Instance.DefaultPricingSchemeId
                                && so.PricingSchemeId.HasValue == GlobalDefaults.Instance.DefaultPricingSchemeId.HasValue
                            ) == false;
                    }
                    // The customer does have a default and it differs from the order's scheme, so
                    // this is always a change.
                    return true;
                }
            }
            return false;
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            c.DefaultPricingSchemeId = so.PricingSchemeId;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Default Pricing Scheme"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.pricingscheme"; }
        }
    }

    public class CustomerInformationUpdatedPaymentMethod : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedPaymentMethod _Instance =
            new CustomerInformationUpdatedPaymentMethod();

        private CustomerInformationUpdatedPaymentMethod()
        {
        }

        public static CustomerInformationUpdatedPaymentMethod Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // A blank order payment method never counts as a change. Both sides are trimmed, and
            // the customer's default payment method must be non-null for Trim to work.
            return !Util.IsEmpty(so.PaymentMethod) && so.PaymentMethod.Trim() != c.DefaultPaymentMethod.Trim();
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            c.DefaultPaymentMethod = so.PaymentMethod;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Payment Method"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.paymentmethod"; }
        }
    }

    public class CustomerInformationUpdatedCarrier : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedCarrier _Instance = new CustomerInformationUpdatedCarrier();

        private CustomerInformationUpdatedCarrier()
        {
        }

        public static CustomerInformationUpdatedCarrier Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Gathers the distinct non-empty carriers across the order's ship lines and returns one
        /// only when exactly one exists. Lines "A", "A" and "" give "A". Lines "A" and "B" give
        /// null, and so do no lines at all.
        /// </summary>
        private string SingleCarrier(SalesOrder so)
        {
            HashedSet<String> carriers = new HashedSet<string>();
            foreach (SalesOrderShipLine ssl in so.SalesOrderShipLineList)
                if (!string.IsNullOrEmpty(ssl.Carrier) && !carriers.Contains(ssl.Carrier))
                    carriers.Add(ssl.Carrier);
            if (carriers.Count != 1)
                return null;
            // A set has no indexer, so the loop returns its single element.
            foreach (string s in carriers)
                return s;
            return null;
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // An order with no single carrier never counts as a change. Otherwise the carrier is
            // compared exactly, without trimming.
            String soCarrier = SingleCarrier(so);
            if (string.IsNullOrEmpty(soCarrier))
                return false;
            return soCarrier != c.DefaultCarrier;
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            // The carrier is recomputed, so this writes the value IsUpdated saw as long as the
            // ship lines have not changed between the two calls.
            c.DefaultCarrier = SingleCarrier(so);
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Default Carrier"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.carrier"; }
        }
    }

    public class CustomerInformationUpdatedBillingAddress : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedBillingAddress _Instance = new CustomerInformationUpdatedBillingAddress();

        private CustomerInformationUpdatedBillingAddress()
        {
        }

        public static CustomerInformationUpdatedBillingAddress Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // The billing address counts as updated when Customer.HasAddress does not find the
            // order's billing address on the customer.
            return !c.HasAddress(so.BillingAddress);
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            AddressStruct originalAddress = c.BillingAddress;
            // The customer has neither a billing address nor a shipping address, and the order
            // either hides shipping or uses one address for both. In that case the order's address
            // goes into the customer's single Address and the method returns. In every other case
            // it falls through to set BillingAddress.
            if (originalAddress.IsEmpty())
                if (c.ShippingAddress.IsEmpty())
                {
                    if (!so.ShowShipping || so.BillingAddress == so.ShippingAddress)
                    {
                        c.Address = so.BillingAddress;
                        return;
                    }
                }
            c.BillingAddress = so.BillingAddress;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Billing Address"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.billingaddress"; }
        }
    }

    public class CustomerInformationUpdatedShippingAddress : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedShippingAddress _Instance =
            new CustomerInformationUpdatedShippingAddress();

        private CustomerInformationUpdatedShippingAddress()
        {
        }

        public static CustomerInformationUpdatedShippingAddress Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // The shipping address is updated when the customer does not already hold the order's
            // shipping address.
            return !c.HasAddress(so.ShippingAddress);
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            // The write is skipped only when the customer has no separate shipping address and its
            // main Address already equals the order's shipping address.
            if (!c.ShippingAddress.IsEmpty() || c.Address != so.ShippingAddress)
                c.ShippingAddress = so.ShippingAddress;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Shipping Address"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.shippingaddress"; }
        }
    }

    public class CustomerInformationUpdatedSalesRep : InformationUpdatedBase, ICustomerInformationUpdated
    {
        private static readonly CustomerInformationUpdatedSalesRep _Instance = new CustomerInformationUpdatedSalesRep();

        private CustomerInformationUpdatedSalesRep()
        {
        }

        public static CustomerInformationUpdatedSalesRep Instance
        {
            get { return _Instance; }
        }

        public bool IsUpdated(SalesOrder so, Customer c)
        {
            // The order's rep must be non-blank and must differ from the customer's default after
            // trimming. For a customer with no default rep, the order's rep counts only if it also
            // differs from the logged-in user's default sales rep. So an order carrying the user's
            // own default rep leaves such a customer unchanged.
            return !Util.IsEmpty(so.SalesRep) && so.SalesRep.Trim() != c.DefaultSalesRep.Trim()
                && ( !String.IsNullOrEmpty( c.DefaultSalesRep ) 
                    || so.SalesRep != UserCacheListManager.Instance.GetDefaultSalesRep(CurrentSession.LoggedInUserId)
                );
        }

        public void UpdateToCustomer(SalesOrder so, Customer c)
        {
            c.DefaultSalesRep = so.SalesRep;
        }

        public override string DisplayText
        {
            get { return LanguageHelper.GetResource("Sales Rep"); }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updatecustomer.salesrep"; }
        }
    }

    /// <summary>
    /// Supplies only a label and a preference key. Its label is a fixed string and does not go
    /// through LanguageHelper.
    /// </summary>
    public class ProductInformationUpdatedProductDescriptionFromSales : InformationUpdatedBase
    {
        private static readonly ProductInformationUpdatedProductDescriptionFromSales _Instance =
            new ProductInformationUpdatedProductDescriptionFromSales();

        private ProductInformationUpdatedProductDescriptionFromSales()
        {
        }

        public static ProductInformationUpdatedProductDescriptionFromSales Instance
        {
            get { return _Instance; }
        }

        public override string DisplayText
        {
            get { return "Product Description (for all customers / vendors)"; }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updateproduct.description"; }
        }
    }

    /// <summary>
    /// Like the description entry, it supplies only an unlocalized label and a preference key.
    /// </summary>
    public class ProductInformationUpdatedProductPrice : InformationUpdatedBase
    {
        private static readonly ProductInformationUpdatedProductPrice _Instance =
            new ProductInformationUpdatedProductPrice();

        private ProductInformationUpdatedProductPrice()
        {
        }

        public static ProductInformationUpdatedProductPrice Instance
        {
            get { return _Instance; }
        }

        public override string DisplayText
        {
            get
            {
                return
                    "Product Price (for all customers using this pricing scheme)";
            }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "salesorder.updateproduct.price"; }
        }
    }
}

/*
 * Customer business object layered on GenCustomer and loaded and saved through the CSLA
 * DataPortal. The static factories first ask a shared SecurityInstance whether the user may add or
 * view customers, then create or fetch; NewCustomerFromVendor builds on NewCustomer to prefill a
 * new customer from a vendor. On save, DoBeforeSave checks the local record limit for new records
 * and recomputes the billing and shipping flags, and DataPortal_InsertBody repeats the limit check
 * against the database before the base insert. Validation adds a decimal-precision rule on
 * Discount and a duplicate-name check for unsaved customers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public partial class Customer : GenCustomer
    {
        /// <summary>
        /// Created on first access with the protected constructor and shared afterwards; in this
        /// code it only answers CanAddObject and CanGetObject before the factory methods run.
        /// </summary>
        public static Customer SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new Customer();
                }
                return securityInstance;
            }
        }

        public static Customer NewCustomer()
        {
            // The permission check comes before DataPortal.Create, so a refused caller gets a
            // SecurityException and no object is built. MarkClean then clears the dirty state left
            // by creation, so an untouched new customer is not reported as changed.
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add Customer");
            Customer result = DataPortal.Create<Customer>();
            result.MarkClean();
            return result;
        }

        public static Customer GetCustomer(int id)
        {
            // Throws before any data access when viewing is not allowed.
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");
            return DataPortal.Fetch<Customer>(new Criteria(id));
        }

        public static Customer GetCustomer(int id, int version, int maxVersion)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");
            // Fetches the given version of the record; MaxVersion is then set on the result from
            // the caller's value, which is not compared with version here.
            Customer result = DataPortal.Fetch<Customer>(new Criteria(id, version));
            result.MaxVersion = maxVersion;
            return result;
        }

        /// <summary>
        /// Protected, so callers obtain instances through the factory methods or the DataPortal.
        /// </summary>
        protected Customer()
        {
        }


        /// <summary>
        /// Builds an unsaved customer prefilled from a vendor. Because it calls NewCustomer, the
        /// add-permission check applies and a refusal throws before any vendor data is copied.
        /// </summary>
        public static Customer NewCustomerFromVendor(Vendor v)
        {
            Customer c = NewCustomer();
            c.Name = v.Name;
            c.Remarks = v.Remarks;
            c.DefaultPaymentTermsId = v.DefaultPaymentTermsId;
            c.DefaultOrderTaxCodeId = v.DefaultOrderTaxCodeId;
            c.DefaultCarrier = v.DefaultCarrier;
            c.Address = v.Address;
            c.ContactName = v.ContactName;
            c.Phone = v.Phone;
            c.Email = v.Email;
            c.Website = v.Website;

            // Each custom field is filled only when enabled for customers; the value is the
            // vendor's field under the customer field's name, and a null lookup result becomes an
            // empty string.
            if (CustomFields.Instance.CustomerCustom1)
                c.Custom1 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName1) ?? "";
            if (CustomFields.Instance.CustomerCustom2)
                c.Custom2 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName2) ?? "";
            if (CustomFields.Instance.CustomerCustom3)
                c.Custom3 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName3) ?? "";
            if (CustomFields.Instance.CustomerCustom4)
                c.Custom4 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName4) ?? "";
            if (CustomFields.Instance.CustomerCustom5)
                c.Custom5 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName5) ?? "";
            if (CustomFields.Instance.CustomerCustom6)
                c.Custom6 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName6) ?? "";
            if (CustomFields.Instance.CustomerCustom7)
                c.Custom7 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName7) ?? "";
            if (CustomFields.Instance.CustomerCustom8)
                c.Custom8 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName8) ?? "";
            if (CustomFields.Instance.CustomerCustom9)
                c.Custom9 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName9) ?? "";
            if (CustomFields.Instance.CustomerCustom10)
                c.Custom10 = CustomFields.Instance.VendorCustomFieldValue(v, CustomFields.Instance.CustomerCustomName10) ?? "";

            // Each vendor address becomes a new CustomerAddress with the same name and address; no
            // duplicates are filtered out.
            foreach (VendorAddress va in v.VendorAddressList)
            {
                CustomerAddress ca = c.CustomerAddressList.AddNew();
                ca.Address = va.Address;
                ca.Name = va.Name;
            }
            
            return c;
        }


        /// <summary>
        /// Runs the base hook first, then the checks below. Each Using flag is true when any of its
        /// seven backing fields differs from string.Empty, e.g. only _BillingCity set gives true
        /// and all empty gives false; a null field also compares unequal to string.Empty and so
        /// counts as filled.
        /// </summary>
        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();

            // NOTE: We are doing this in the Customer object because we need this to happen for Production and Wizard sites. If we do this in the client it would only happen for one.
            if (IsNew)
                ActivationManager.CheckRecordLimitLocal();

            // Billing Address: Custom if any of the fields are filled in.
            if (_BillingAddress1 != string.Empty || _BillingAddress2 != string.Empty || _BillingCity != string.Empty || _BillingState != string.Empty || _BillingCountry != string.Empty || _BillingPostalCode != string.Empty || _BillingAddressRemarks != string.Empty)
                UsingBillingAddress = true;
            else
                UsingBillingAddress = false;

            // Shipping Address: Custom if any of the fields are filled in.
            if (_ShippingAddress1 != string.Empty || _ShippingAddress2 != string.Empty || _ShippingCity != string.Empty || _ShippingState != string.Empty || _ShippingCountry != string.Empty || _ShippingPostalCode != string.Empty || _ShippingAddressRemarks != string.Empty)
                UsingShippingAddress = true;
            else
                UsingShippingAddress = false;
        }

        /// <summary>
        /// The source is not read; the clone's attachment list is emptied with list-changed events
        /// switched off, so bound listeners see no notice from Clear, and events are switched back
        /// on afterwards.
        /// </summary>
        internal override void DoCustomCloneFrom(Customer source)
        {
            CustomerAttachmentList.RaiseListChangedEvents = false;
            CustomerAttachmentList.Clear();
            CustomerAttachmentList.RaiseListChangedEvents = true;
        }

        protected override void DataPortal_InsertBody(SqlConnection cn)
        {
            // Runs on the insert's own connection before the base insert, so if this check throws
            // the row is never written; it applies only to inserts, not updates.
            ActivationManager.CheckRecordLimitDb(cn);

            base.DataPortal_InsertBody(cn);
        }

        protected override void DoAddCustomBusinessRules()
        {
            base.DoAddCustomBusinessRules();
            // Discount gets the shared decimal-precision rule with arguments 5 and 2, and Name
            // gets the uniqueness rule below.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Discount", 5, 2));
            ValidationRules.AddRule(UnsavedCustomersMustHaveUniqueNames, "Name");
        }

        /// <summary>
        /// Fails, with a localized message, only for a new customer with no positive CustomerId
        /// whose property value is non-empty and for which the cached customer list returns an
        /// entry by that name. Non-Customer targets, saved customers and empty values pass, so an
        /// existing customer is never flagged against its own cached name. Example: a new customer
        /// named Acme fails when GetByName("Acme") finds an entry.
        /// </summary>
        public static bool UnsavedCustomersMustHaveUniqueNames(object target, Csla.Validation.RuleArgs e)
        {
            Customer customer = target as Customer;
            if (customer == null || !customer.IsNew || customer.CustomerId > 0)
                return true;

            // The property is read by name, so the rule checks whichever property it is attached
            // to; a null value becomes an empty string and passes.
            object value = Csla.Utilities.CallByName(target, e.PropertyName, Csla.CallType.Get );
            string typedValue = (value ?? "").ToString();

            if (string.IsNullOrEmpty(typedValue))
                return true;

            // The check runs against the cached list, so it only sees names present in that cache
            // at the time.
            CustomerListCacheObject duplicate = CustomerListCacheListManager.Instance.GetByName(typedValue);
            if (duplicate != null)
            {
                e.Description = LanguageHelper.GetMessage("This customer name is already in use.");
                return false;
            }

            return true;
        }

        #region Helper Components

        /// <summary>
        /// Each get builds a new AddressStruct from the eight flat properties, so changing the
        /// returned value does not touch the customer; assign a whole value back, which the setter
        /// copies field by field through each property.
        /// </summary>
        public AddressStruct Address
        {
            get
            {
                return new AddressStruct(
                    Address1,
                    Address2,
                    City,
                    State,
                    Country,
                    PostalCode,
                    AddressRemarks,
                    AddressType
                    );
            }
            set
            {
                Address1 = value.Address1;
                Address2 = value.Address2;
                City = value.City;
                State = value.State;
                Country = value.Country;
                PostalCode = value.PostalCode;
                AddressRemarks = value.AddressRemarks;
                AddressType = value.AddressType;
            }
        }
        /// <summary>
        /// Same get/set pattern over the Billing* properties.
        /// </summary>
        public AddressStruct BillingAddress
        {
            get
            {
                return new AddressStruct(
                    BillingAddress1,
                    BillingAddress2,
                    BillingCity,
                    BillingState,
                    BillingCountry,
                    BillingPostalCode,
                    BillingAddressRemarks,
                    BillingAddressType
                    );
            }
            set
            {
                BillingAddress1 = value.Address1;
                BillingAddress2 = value.Address2;
                BillingCity = value.City;
                BillingState = value.State;
                BillingCountry = value.Country;
                BillingPostalCode = value.PostalCode;
                BillingAddressRemarks = value.AddressRemarks;
                BillingAddressType = value.AddressType;
            }
        }
        /// <summary>
        /// Same get/set pattern over the Shipping* properties.
        /// </summary>
        public AddressStruct ShippingAddress
        {
            get
            {
                return new AddressStruct(
                    ShippingAddress1,
                    ShippingAddress2,
                    ShippingCity,
                    ShippingState,
                    ShippingCountry,
                    ShippingPostalCode,
                    ShippingAddressRemarks,
                    ShippingAddressType
                    );
            }
            set
            {
                ShippingAddress1 = value.Address1;
                ShippingAddress2 = value.Address2;
                ShippingCity = value.City;
                ShippingState = value.State;
                ShippingCountry = value.Country;
                ShippingPostalCode = value.PostalCode;
                ShippingAddressRemarks = value.AddressRemarks;
                ShippingAddressType = value.AddressType;
            }
        }

        /// <summary>
        /// Compares with == against the main, billing and shipping addresses, then each
        /// CustomerAddressList entry, returning at the first match; what counts as equal comes from
        /// AddressStruct's == operator.
        /// </summary>
        public bool HasAddress(AddressStruct a)
        {
            if (Address == a)
                return true;
            if (BillingAddress == a)
                return true;
            if (ShippingAddress == a)
                return true;
            foreach (CustomerAddress ca in CustomerAddressList)
            {
                if (ca.Address == a)
                    return true;
            }
            return false;
        }

        public IEnumerable<CustomerAddress> GetSortedAddresses()
        {
            // OrderBy is deferred, so sorting happens on enumeration and CustomerAddressList
            // itself is not reordered; entries with equal names keep their list order.
            return CustomerAddressList.OrderBy(x => x.Name);
        }

        /// <summary>
        /// Maps 1 to 10 onto Custom1 to Custom10; null or any other number returns null. Example: 4
        /// returns Custom4, 11 returns null.
        /// </summary>
        public string GetCustomFieldValue(int? customFieldNumber)
        {
            if (customFieldNumber == 1 && customFieldNumber != null)
                return this.Custom1;
            if (customFieldNumber == 2 && customFieldNumber != null)
                return this.Custom2;
            if (customFieldNumber == 3 && customFieldNumber != null)
                return this.Custom3;
            if (customFieldNumber == 4 && customFieldNumber != null)
                return this.Custom4;
            if (customFieldNumber == 5 && customFieldNumber != null)
                return this.Custom5;
            if (customFieldNumber == 6 && customFieldNumber != null)
                return this.Custom6;
            if (customFieldNumber == 7 && customFieldNumber != null)
                return this.Custom7;
            if (customFieldNumber == 8 && customFieldNumber != null)
                return this.Custom8;
            if (customFieldNumber == 9 && customFieldNumber != null)
                return this.Custom9;
            if (customFieldNumber == 10 && customFieldNumber != null)
                return this.Custom10;
            return null;
        }

        #endregion
    }
}

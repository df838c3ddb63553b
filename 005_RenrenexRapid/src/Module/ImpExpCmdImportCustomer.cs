/*
 * Imports customer records by matching each one to a customer by name, merging the record onto it
 * or onto a new customer, then saving it and counting the outcome in an import result.
 * ImportCustomers drives the loop. CheckCustomerByName resolves an id, MergeCustomer copies
 * fields, and SaveAndTrack saves and counts. A dictionary of names created during the run is
 * shared across these calls, so a later record with the same name resolves to the customer just
 * created. The command object holds the records in its base class, and Execute can run it through
 * the Csla data portal.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Transactions;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ImpExpCmdImportCustomer : GenImpExpCmdImportCustomer
    {
        public ImpExpCmdImportCustomer(ImpExpImportDataCustomer[] records)
            : base(records)
        {
        }

        // declaration="virtual" result="void"
        public virtual void Execute()
        {
            // Csla's DataPortal.Execute runs this command object, with the record array it holds,
            // through the data portal.
            DataPortal.Execute<ImpExpCmdImportCustomer>(this);
        }



        /// <summary>
        /// Records are handled in array order, so a record can only match a customer created by an
        /// earlier record in the same array. Example: with no customer on file, records "Acme" and
        /// " acme " give one NumNew, and the second record then resolves to that same customer.
        /// </summary>
        public static void ImportCustomers(ImpExpManager.IImportResult result, ImpExpImportDataCustomer[] records, ImpExpMappingCustomer mapping)
        {
            // Maps the trimmed, lower-cased name of each customer saved as new during this call to
            // its id; it lives only for this one import.
            var newOnes = new Dictionary<string, int>();

            foreach (var r in records)
            {
                // A null name yields null here, so the record takes the new-customer branch and is
                // then counted as missing a required field.
                var rId = CheckCustomerByName(r.Name, newOnes);
                if (rId.HasValue)
                {
                    //get it and merge it and save it
                    var o = Customer.GetCustomer(rId.Value);
                    // false limits the merge to columns the mapping includes, leaving the
                    // customer's other stored values intact.
                    MergeCustomer(r, o, mapping, false);
                    SaveAndTrack(result, o, newOnes);
                }
                else
                {
                    //make new one and populate it and save it
                    var o = Customer.NewCustomer();
                    // true copies every field, so a new customer gets the record's values even for
                    // columns the mapping did not include.
                    MergeCustomer(r, o, mapping, true);
                    SaveAndTrack(result, o, newOnes);
                }
            }
        }

        /// <summary>
        /// Counts each merged customer in exactly one of four result counters; a customer with a
        /// null or empty name is never saved.
        /// </summary>
        private static void SaveAndTrack(ImpExpManager.IImportResult result, Customer o, Dictionary<string, int> newOnes)
        {

            // The name is checked first because it is both required and the key later records are
            // matched on.
            if (string.IsNullOrEmpty(o.Name))
            {
                result.NumMissingRequiredField++;
            }
            else
            {
                if (o.IsNew)
                {
                    // The object returned by Save is kept because the new CustomerId is read from
                    // it on the next lines.
                    o = o.Save();
                    result.NumNew++;
                    // The name is stored in the same trimmed, lower-cased form that
                    // CheckCustomerByName looks up.
                    newOnes.Add(o.Name.Trim().ToLower(), o.CustomerId);
                }
                else if (o.IsDirty)
                {
                    o.Save();
                    result.NumUpdated++;
                }
                else
                {
                    // Save is still called when nothing changed; the only difference from the
                    // branch above is which counter rises.
                    o.Save();
                    result.NumUnchanged++;
                }
            }
        }

        /// <summary>
        /// returns the customer id if one by the name is found, otherwise null
        /// </summary>
        private static int? CheckCustomerByName(string name, Dictionary<string, int> newOnes)
        {
            // A null name returns before either lookup, which also keeps the Trim call below from
            // running on null.
            if (name == null) return null;
            //1. if there is one with the same name, get it.
            var c = CustomerListCacheListManager.Instance.GetByName(name);
            // The shared cache is asked first, with the name exactly as given; the local
            // dictionary is consulted only when the cache finds nothing.
            if (c != null)
            {
                return c.CustomerId;
            }
            else
            {
                //2. check own new ones.
                var checkName = name.Trim().ToLower();
                // Customers created earlier in this import are found here by normalised name, e.g.
                // "  Acme Ltd" and "acme ltd" both look up "acme ltd".
                if (newOnes.ContainsKey(checkName))
                {
                    return newOnes[checkName];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// For an existing customer (newObj false), each field is copied only when its header index
        /// in the mapping is non-null, meaning the column was mapped. For a new customer, every
        /// field is copied. Example: a mapping with only Name and Phone columns updates just those
        /// two fields on an existing customer.
        /// </summary>
        private static void MergeCustomer(ImpExpImportDataCustomer data, Customer p, ImpExpMappingCustomer mapping, bool newObj)
        {
            if (newObj || mapping.NameHeaderIndex != null) p.Name = data.Name;
            if (newObj || mapping.VendorPermitNumberHeaderIndex != null) p.VendorPermitNumber = data.VendorPermitNumber;
            if (newObj || mapping.RemarksHeaderIndex != null) p.Remarks = data.Remarks;
            if (newObj || mapping.DefaultPricingSchemeIdHeaderIndex != null) p.DefaultPricingSchemeId = data.DefaultPricingSchemeId;
            if (newObj || mapping.DiscountHeaderIndex != null) p.Discount = data.Discount;
            if (newObj || mapping.DefaultPaymentTermsIdHeaderIndex != null) p.DefaultPaymentTermsId = data.DefaultPaymentTermsId;
            if (newObj || mapping.DefaultOrderTaxCodeIdHeaderIndex != null) p.DefaultOrderTaxCodeId = data.DefaultOrderTaxCodeId;
            if (newObj || mapping.DefaultCarrierHeaderIndex != null) p.DefaultCarrier = data.DefaultCarrier;
            if (newObj || mapping.DefaultPaymentMethodHeaderIndex != null) p.DefaultPaymentMethod = data.DefaultPaymentMethod;
            if (newObj || mapping.ContactNameHeaderIndex != null) p.ContactName = data.ContactName;
            if (newObj || mapping.PhoneHeaderIndex != null) p.Phone = data.Phone;
            if (newObj || mapping.FaxHeaderIndex != null) p.Fax = data.Fax;
            if (newObj || mapping.EmailHeaderIndex != null) p.Email = data.Email;
            if (newObj || mapping.WebsiteHeaderIndex != null) p.Website = data.Website;
            if (newObj || mapping.Address1HeaderIndex != null) p.Address1 = data.Address1;
            if (newObj || mapping.Address2HeaderIndex != null) p.Address2 = data.Address2;
            if (newObj || mapping.CityHeaderIndex != null) p.City = data.City;
            if (newObj || mapping.StateHeaderIndex != null) p.State = data.State;
            if (newObj || mapping.CountryHeaderIndex != null) p.Country = data.Country;
            if (newObj || mapping.PostalCodeHeaderIndex != null) p.PostalCode = data.PostalCode;
            if (newObj || mapping.AddressRemarksHeaderIndex != null) p.AddressRemarks = data.AddressRemarks;
            if (newObj || mapping.AddressTypeHeaderIndex != null) p.AddressType = data.AddressType;
            if (newObj || mapping.UsingBillingAddressHeaderIndex != null) p.UsingBillingAddress = data.UsingBillingAddress;
            if (newObj || mapping.BillingAddress1HeaderIndex != null) p.BillingAddress1 = data.BillingAddress1;
            if (newObj || mapping.BillingAddress2HeaderIndex != null) p.BillingAddress2 = data.BillingAddress2;
            if (newObj || mapping.BillingCityHeaderIndex != null) p.BillingCity = data.BillingCity;
            if (newObj || mapping.BillingStateHeaderIndex != null) p.BillingState = data.BillingState;
            if (newObj || mapping.BillingCountryHeaderIndex != null) p.BillingCountry = data.BillingCountry;
            if (newObj || mapping.BillingPostalCodeHeaderIndex != null) p.BillingPostalCode = data.BillingPostalCode;
            if (newObj || mapping.BillingAddressRemarksHeaderIndex != null) p.BillingAddressRemarks = data.BillingAddressRemarks;
            if (newObj || mapping.BillingAddressTypeHeaderIndex != null) p.BillingAddressType = data.BillingAddressType;
            if (newObj || mapping.UsingShippingAddressHeaderIndex != null) p.UsingShippingAddress = data.UsingShippingAddress;
            if (newObj || mapping.ShippingAddress1HeaderIndex != null) p.ShippingAddress1 = data.ShippingAddress1;
            if (newObj || mapping.ShippingAddress2HeaderIndex != null) p.ShippingAddress2 = data.ShippingAddress2;
            if (newObj || mapping.ShippingCityHeaderIndex != null) p.ShippingCity = data.ShippingCity;
            if (newObj || mapping.ShippingStateHeaderIndex != null) p.ShippingState = data.ShippingState;
            if (newObj || mapping.ShippingCountryHeaderIndex != null) p.ShippingCountry = data.ShippingCountry;
            if (newObj || mapping.ShippingPostalCodeHeaderIndex != null) p.ShippingPostalCode = data.ShippingPostalCode;
            if (newObj || mapping.ShippingAddressRemarksHeaderIndex != null) p.ShippingAddressRemarks = data.ShippingAddressRemarks;
            if (newObj || mapping.ShippingAddressTypeHeaderIndex != null) p.ShippingAddressType = data.ShippingAddressType;
            if (newObj || mapping.Custom1HeaderIndex != null) p.Custom1 = data.Custom1;
            if (newObj || mapping.Custom2HeaderIndex != null) p.Custom2 = data.Custom2;
            if (newObj || mapping.Custom3HeaderIndex != null) p.Custom3 = data.Custom3;
            if (newObj || mapping.Custom4HeaderIndex != null) p.Custom4 = data.Custom4;
            if (newObj || mapping.Custom5HeaderIndex != null) p.Custom5 = data.Custom5;
            if (newObj || mapping.Custom6HeaderIndex != null) p.Custom6 = data.Custom6;
            if (newObj || mapping.Custom7HeaderIndex != null) p.Custom7 = data.Custom7;
            if (newObj || mapping.Custom8HeaderIndex != null) p.Custom8 = data.Custom8;
            if (newObj || mapping.Custom9HeaderIndex != null) p.Custom9 = data.Custom9;
            if (newObj || mapping.Custom10HeaderIndex != null) p.Custom10 = data.Custom10;
            if (newObj || mapping.IsActiveHeaderIndex != null) p.IsActive = data.IsActive;
            if (newObj || mapping.CCardTypeHeaderIndex != null) p.CCardType = data.CCardType;
            if (newObj || mapping.CCardNumHeaderIndex != null) p.CCardNum = data.CCardNum;
            if (newObj || mapping.CCardSecurityNumHeaderIndex != null) p.CCardSecurityNum = data.CCardSecurityNum;
            if (newObj || mapping.CCardExpDateHeaderIndex != null) p.CCardExpDate = data.CCardExpDate;
        }
    }
}

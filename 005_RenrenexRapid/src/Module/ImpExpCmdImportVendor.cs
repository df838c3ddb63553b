/*
 * Imports vendor records much as customers are imported. Each record is matched by name against
 * the vendor cache and then against vendors created earlier in this run. It is merged onto that
 * vendor or onto a new one, saved, and counted in the import result. The name-to-id dictionary
 * created in ImportVendors is passed through CheckVendorByName and SaveAndTrack, so duplicate
 * names within one array resolve to a single vendor. Execute runs the command, which holds the
 * records in its base, through the Csla data portal.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Transactions;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ImpExpCmdImportVendor : GenImpExpCmdImportVendor
    {
        public ImpExpCmdImportVendor(ImpExpImportDataVendor[] records)
            : base(records)
        {
        }

        // declaration="virtual" result="void"
        public virtual void Execute()
        {
            // Csla's DataPortal.Execute runs this command instance through the data portal.
            DataPortal.Execute<ImpExpCmdImportVendor>(this);
        }



        public static void ImportVendors(ImpExpManager.IImportResult result, ImpExpImportDataVendor[] records, ImpExpMappingVendor mapping)
        {
            // The dictionary is keyed by trimmed, lower-cased name and is filled only by
            // SaveAndTrack when a vendor is saved as new.
            var newOnes = new Dictionary<string, int>();

            foreach (var r in records)
            {
                // A null name returns null, sending the record down the new-vendor path, where it
                // is counted as missing a required field.
                var rId = CheckVendorByName(r.Name, newOnes);
                if (rId.HasValue)
                {
                    //get it and merge it and save it
                    var o = Vendor.GetVendor(rId.Value);
                    // For an existing vendor, only mapped columns overwrite its stored values.
                    MergeVendor(r, o, mapping, false);
                    SaveAndTrack(result, o, newOnes);
                }
                else
                {
                    //make new one and populate it and save it
                    var o = Vendor.NewVendor();
                    // For a new vendor, all fields are copied, including those of unmapped
                    // columns.
                    MergeVendor(r, o, mapping, true);
                    SaveAndTrack(result, o, newOnes);
                }
            }
        }

        /// <summary>
        /// Every vendor lands in exactly one counter: missing required field, new, updated or
        /// unchanged. Only vendors with a non-empty name are saved.
        /// </summary>
        private static void SaveAndTrack(ImpExpManager.IImportResult result, Vendor o, Dictionary<string, int> newOnes)
        {

            if (string.IsNullOrEmpty(o.Name))
            {
                result.NumMissingRequiredField++;
            }
            else
            {
                if (o.IsNew)
                {
                    // The result is reassigned so that VendorId is read from the saved object
                    // returned by Save.
                    o = o.Save();
                    result.NumNew++;
                    // The key format matches the one CheckVendorByName builds, so a later record
                    // named " ACME " can find a vendor saved as "Acme".
                    newOnes.Add(o.Name.Trim().ToLower(), o.VendorId);
                }
                else if (o.IsDirty)
                {
                    o.Save();
                    result.NumUpdated++;
                }
                else
                {
                    // Unchanged vendors are still saved; only the counter differs from the dirty
                    // branch.
                    o.Save();
                    result.NumUnchanged++;
                }
            }
        }

        /// <summary>
        /// returns the vendor id if one by the name is found, otherwise null
        /// </summary>
        private static int? CheckVendorByName(string name, Dictionary<string, int> newOnes)
        {
            // This guards the Trim call below and skips both lookups for records without a name.
            if (name == null) return null;
            //1. if there is one with the same name, get it.
            var c = VendorListCacheListManager.Instance.GetByName(name);
            // The cache is searched with the raw name; the local dictionary is searched only when
            // the cache has no match.
            if (c != null)
            {
                return c.VendorId;
            }
            else
            {
                //2. check own new ones.
                var checkName = name.Trim().ToLower();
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
        /// For existing vendors (newObj false), a field is copied only when its header index is
        /// non-null, meaning the column was mapped; new vendors take every field. Unlike
        /// MergeCustomer, this also copies CurrencyId.
        /// </summary>
        private static void MergeVendor(ImpExpImportDataVendor data, Vendor p, ImpExpMappingVendor mapping, bool newObj)
        {
            if (newObj || mapping.NameHeaderIndex != null) p.Name = data.Name;
            if (newObj || mapping.RemarksHeaderIndex != null) p.Remarks = data.Remarks;
            if (newObj || mapping.IsActiveHeaderIndex != null) p.IsActive = data.IsActive;
            if (newObj || mapping.DefaultPaymentTermsIdHeaderIndex != null) p.DefaultPaymentTermsId = data.DefaultPaymentTermsId;
            if (newObj || mapping.DefaultCarrierHeaderIndex != null) p.DefaultCarrier = data.DefaultCarrier;
            // For a new vendor, this copies the record's CurrencyId, which ImpExpImportDataVendor
            // sets by default to the company currency.
            if (newObj || mapping.CurrencyIdHeaderIndex != null) p.CurrencyId = data.CurrencyId;
            if (newObj || mapping.DefaultOrderTaxCodeIdHeaderIndex != null) p.DefaultOrderTaxCodeId = data.DefaultOrderTaxCodeId;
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
        }
    }
}

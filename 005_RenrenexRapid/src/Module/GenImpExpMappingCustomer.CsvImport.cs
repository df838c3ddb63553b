/*
 * Turns parsed CSV rows into customer import records: each row of cell strings becomes one
 * ImpExpImportDataCustomer whose fields are filled from the columns that the mapping's header
 * indexes point at. GetDataUsingCSVMapping drives the loop. For each row it calls one virtual
 * setter per mapped column, then the DoCustomMapping hook, and it keeps the previous row's record
 * so setters can look back at it. Most setters copy the cell text unchanged, while the discount
 * and the two address-usage flags parse the text and leave the field untouched when parsing fails.
 * After every row is built, the whole list goes once to UpdateMappingsAfterFinishEachRow before
 * the array is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingCustomer : IImpExpMapping
    {
        /// <summary>
        /// Builds one record per raw row, in row order, and returns them as an array. An empty
        /// RawData yields an empty array, but UpdateMappingsAfterFinishEachRow is still called with
        /// the empty list. Because every step is virtual, a subclass can change one column's
        /// handling without replacing this loop.
        /// </summary>
        public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
        {
            // Collects the finished records. It is also handed to DoCustomMapping, and at that
            // point it holds only the rows before the current one.
            List<ImpExpImportDataCustomer> newEntities = new List<ImpExpImportDataCustomer>();

            // The record built from the previous row, which is null while the first row is
            // processed. Every setter receives it, so an override that reads it must handle null;
            // among the setters here only SetDiscount uses it.
            ImpExpImportDataCustomer oldEntity = null;
            ImpExpImportDataCustomer newEntity;
            // Every row is processed the same way; no row is skipped here, even one whose cells
            // are all empty.
            foreach (String[] row in import.ParseResult.RawData)
            {
                // A fresh record for each row, so a field whose column is unmapped or whose cell
                // fails to parse keeps the record type's default instead of carrying over the
                // previous row's value.
                newEntity = new ImpExpImportDataCustomer();
                // Header indexes are nullable and 1-based. Null means the column is not mapped and
                // its setter is skipped; otherwise the cell is read at the index minus one, so a
                // NameHeaderIndex of 3 reads row[2]. An index of 0, or one past the row's length,
                // makes the array access throw IndexOutOfRangeException and ends the whole import.
                if (NameHeaderIndex != null) { SetName(import, newEntity, row[NameHeaderIndex.Value - 1], oldEntity); }
                if (VendorPermitNumberHeaderIndex != null) { SetVendorPermitNumber(import, newEntity, row[VendorPermitNumberHeaderIndex.Value - 1], oldEntity); }
                if (RemarksHeaderIndex != null) { SetRemarks(import, newEntity, row[RemarksHeaderIndex.Value - 1], oldEntity); }
                // The setters run in this fixed order, so a setter that reads other fields of
                // newEntity sees only those assigned by the calls above it. For example,
                // SetDiscount passes newEntity to GetCandidateCurrencies after the name, permit
                // number, remarks and pricing scheme have already been set.
                if (DefaultPricingSchemeIdHeaderIndex != null) { SetDefaultPricingSchemeId(import, newEntity, row[DefaultPricingSchemeIdHeaderIndex.Value - 1], oldEntity); }
                if (DiscountHeaderIndex != null) { SetDiscount(import, newEntity, row[DiscountHeaderIndex.Value - 1], oldEntity); }
                if (DefaultPaymentTermsIdHeaderIndex != null) { SetDefaultPaymentTermsId(import, newEntity, row[DefaultPaymentTermsIdHeaderIndex.Value - 1], oldEntity); }
                if (DefaultOrderTaxCodeIdHeaderIndex != null) { SetDefaultOrderTaxCodeId(import, newEntity, row[DefaultOrderTaxCodeIdHeaderIndex.Value - 1], oldEntity); }
                if (DefaultCarrierHeaderIndex != null) { SetDefaultCarrier(import, newEntity, row[DefaultCarrierHeaderIndex.Value - 1], oldEntity); }
                if (DefaultPaymentMethodHeaderIndex != null) { SetDefaultPaymentMethod(import, newEntity, row[DefaultPaymentMethodHeaderIndex.Value - 1], oldEntity); }
                if (ContactNameHeaderIndex != null) { SetContactName(import, newEntity, row[ContactNameHeaderIndex.Value - 1], oldEntity); }
                if (PhoneHeaderIndex != null) { SetPhone(import, newEntity, row[PhoneHeaderIndex.Value - 1], oldEntity); }
                if (FaxHeaderIndex != null) { SetFax(import, newEntity, row[FaxHeaderIndex.Value - 1], oldEntity); }
                if (EmailHeaderIndex != null) { SetEmail(import, newEntity, row[EmailHeaderIndex.Value - 1], oldEntity); }
                if (WebsiteHeaderIndex != null) { SetWebsite(import, newEntity, row[WebsiteHeaderIndex.Value - 1], oldEntity); }
                if (Address1HeaderIndex != null) { SetAddress1(import, newEntity, row[Address1HeaderIndex.Value - 1], oldEntity); }
                if (Address2HeaderIndex != null) { SetAddress2(import, newEntity, row[Address2HeaderIndex.Value - 1], oldEntity); }
                if (CityHeaderIndex != null) { SetCity(import, newEntity, row[CityHeaderIndex.Value - 1], oldEntity); }
                if (StateHeaderIndex != null) { SetState(import, newEntity, row[StateHeaderIndex.Value - 1], oldEntity); }
                if (CountryHeaderIndex != null) { SetCountry(import, newEntity, row[CountryHeaderIndex.Value - 1], oldEntity); }
                if (PostalCodeHeaderIndex != null) { SetPostalCode(import, newEntity, row[PostalCodeHeaderIndex.Value - 1], oldEntity); }
                if (AddressRemarksHeaderIndex != null) { SetAddressRemarks(import, newEntity, row[AddressRemarksHeaderIndex.Value - 1], oldEntity); }
                if (AddressTypeHeaderIndex != null) { SetAddressType(import, newEntity, row[AddressTypeHeaderIndex.Value - 1], oldEntity); }
                // The flag and the billing columns below are set independently: a false or
                // unparsed flag does not stop BillingAddress1 and the other billing fields from
                // being filled.
                if (UsingBillingAddressHeaderIndex != null) { SetUsingBillingAddress(import, newEntity, row[UsingBillingAddressHeaderIndex.Value - 1], oldEntity); }
                if (BillingAddress1HeaderIndex != null) { SetBillingAddress1(import, newEntity, row[BillingAddress1HeaderIndex.Value - 1], oldEntity); }
                if (BillingAddress2HeaderIndex != null) { SetBillingAddress2(import, newEntity, row[BillingAddress2HeaderIndex.Value - 1], oldEntity); }
                if (BillingCityHeaderIndex != null) { SetBillingCity(import, newEntity, row[BillingCityHeaderIndex.Value - 1], oldEntity); }
                if (BillingStateHeaderIndex != null) { SetBillingState(import, newEntity, row[BillingStateHeaderIndex.Value - 1], oldEntity); }
                if (BillingCountryHeaderIndex != null) { SetBillingCountry(import, newEntity, row[BillingCountryHeaderIndex.Value - 1], oldEntity); }
                if (BillingPostalCodeHeaderIndex != null) { SetBillingPostalCode(import, newEntity, row[BillingPostalCodeHeaderIndex.Value - 1], oldEntity); }
                if (BillingAddressRemarksHeaderIndex != null) { SetBillingAddressRemarks(import, newEntity, row[BillingAddressRemarksHeaderIndex.Value - 1], oldEntity); }
                if (BillingAddressTypeHeaderIndex != null) { SetBillingAddressType(import, newEntity, row[BillingAddressTypeHeaderIndex.Value - 1], oldEntity); }
                // The same independence holds for the shipping flag and the shipping columns that
                // follow it.
                if (UsingShippingAddressHeaderIndex != null) { SetUsingShippingAddress(import, newEntity, row[UsingShippingAddressHeaderIndex.Value - 1], oldEntity); }
                if (ShippingAddress1HeaderIndex != null) { SetShippingAddress1(import, newEntity, row[ShippingAddress1HeaderIndex.Value - 1], oldEntity); }
                if (ShippingAddress2HeaderIndex != null) { SetShippingAddress2(import, newEntity, row[ShippingAddress2HeaderIndex.Value - 1], oldEntity); }
                if (ShippingCityHeaderIndex != null) { SetShippingCity(import, newEntity, row[ShippingCityHeaderIndex.Value - 1], oldEntity); }
                if (ShippingStateHeaderIndex != null) { SetShippingState(import, newEntity, row[ShippingStateHeaderIndex.Value - 1], oldEntity); }
                if (ShippingCountryHeaderIndex != null) { SetShippingCountry(import, newEntity, row[ShippingCountryHeaderIndex.Value - 1], oldEntity); }
                if (ShippingPostalCodeHeaderIndex != null) { SetShippingPostalCode(import, newEntity, row[ShippingPostalCodeHeaderIndex.Value - 1], oldEntity); }
                if (ShippingAddressRemarksHeaderIndex != null) { SetShippingAddressRemarks(import, newEntity, row[ShippingAddressRemarksHeaderIndex.Value - 1], oldEntity); }
                if (ShippingAddressTypeHeaderIndex != null) { SetShippingAddressType(import, newEntity, row[ShippingAddressTypeHeaderIndex.Value - 1], oldEntity); }

                // The ten custom columns follow the same null-check and 1-based lookup as the
                // standard ones, each through its own overridable setter.
                if (Custom1HeaderIndex != null) { SetCustom1(import, newEntity, row[Custom1HeaderIndex.Value - 1], oldEntity); }
                if (Custom2HeaderIndex != null) { SetCustom2(import, newEntity, row[Custom2HeaderIndex.Value - 1], oldEntity); }
                if (Custom3HeaderIndex != null) { SetCustom3(import, newEntity, row[Custom3HeaderIndex.Value - 1], oldEntity); }
                if (Custom4HeaderIndex != null) { SetCustom4(import, newEntity, row[Custom4HeaderIndex.Value - 1], oldEntity); }
                if (Custom5HeaderIndex != null) { SetCustom5(import, newEntity, row[Custom5HeaderIndex.Value - 1], oldEntity); }
                if (Custom6HeaderIndex != null) { SetCustom6(import, newEntity, row[Custom6HeaderIndex.Value - 1], oldEntity); }
                if (Custom7HeaderIndex != null) { SetCustom7(import, newEntity, row[Custom7HeaderIndex.Value - 1], oldEntity); }
                if (Custom8HeaderIndex != null) { SetCustom8(import, newEntity, row[Custom8HeaderIndex.Value - 1], oldEntity); }
                if (Custom9HeaderIndex != null) { SetCustom9(import, newEntity, row[Custom9HeaderIndex.Value - 1], oldEntity); }
                if (Custom10HeaderIndex != null) { SetCustom10(import, newEntity, row[Custom10HeaderIndex.Value - 1], oldEntity); }

                // The card columns go through their own setters like every other column, so any
                // conversion of these values depends on those setters.
                if (CCardTypeHeaderIndex != null) { SetCCardType(import, newEntity, row[CCardTypeHeaderIndex.Value - 1], oldEntity); }
                if (CCardNumHeaderIndex != null) { SetCCardNum(import, newEntity, row[CCardNumHeaderIndex.Value - 1], oldEntity); }
                if (CCardSecurityNumHeaderIndex != null) { SetCCardSecurityNum(import, newEntity, row[CCardSecurityNumHeaderIndex.Value - 1], oldEntity); }
                if (CCardExpDateHeaderIndex != null) { SetCCardExpDate(import, newEntity, row[CCardExpDateHeaderIndex.Value - 1], oldEntity); }

                // IsActive is the last standard column, so DoCustomMapping, which runs next, sees
                // every mapped value already on newEntity and may overwrite any of them.
                if (IsActiveHeaderIndex != null) { SetIsActive(import, newEntity, row[IsActiveHeaderIndex.Value - 1], oldEntity); }

                // The hook receives the whole raw row rather than a single cell, so it can combine
                // several columns or read columns no standard index maps. Its list argument still
                // excludes newEntity.
                DoCustomMapping(import, newEntity, row, newEntities);

                // Adding only after the hook keeps the current record out of entityList during
                // DoCustomMapping. The record then becomes oldEntity for the next row's setters.
                newEntities.Add(newEntity);
                oldEntity = newEntity;
            }

            // Called exactly once, after the loop, with every record that was built, so it can act
            // on the full set rather than on a single row.
            UpdateMappingsAfterFinishEachRow(newEntities);

            // ToArray copies the list into a new ImpExpImportDataCustomer array, which is returned
            // through array covariance as IImpExpImportData[].
            return newEntities.ToArray();
        }

        /// <summary>
        /// Empty by default. An override gets the raw row with 0-based indexes, unlike the 1-based
        /// header indexes, plus the records of earlier rows. Anything it assigns on newEntity
        /// replaces what the column setters stored.
        /// </summary>
        protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String[] row, List<ImpExpImportDataCustomer> entityList) { }

        #region Set Value Methods
        /// <summary>
        /// String setters store the cell exactly as given, with no trimming or validation. An empty
        /// cell therefore sets an empty string and replaces any default on the record.
        /// </summary>
        protected virtual void SetName(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Name = rawData;
        }
        /// <summary>
        /// Same copy-as-is rule; overriding this method is the way to normalise or check the value
        /// for one column only.
        /// </summary>
        protected virtual void SetVendorPermitNumber(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.VendorPermitNumber = rawData;
        }
        protected virtual void SetRemarks(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Remarks = rawData;
        }
        /// <summary>
        /// Parses the cell as a decimal. On failure Discount keeps its default and nothing is
        /// reported, so an unreadable cell is ignored without error.
        /// </summary>
        protected virtual void SetDiscount(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            decimal temp;
            // The candidate currencies come from GetCandidateCurrencies, given both the current
            // record, holding only the fields set before Discount in the loop's order, and the
            // previous row's record, which is null on the first row.
            if (ImpExpHelper.TryParseDecimal(rawData, out temp, GetCandidateCurrencies(newEntity, oldEntity)))
            {
                newEntity.Discount = temp;
            }
        }
        /// <summary>
        /// Kept as raw text; the carrier is stored as written, not resolved into an id here.
        /// </summary>
        protected virtual void SetDefaultCarrier(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.DefaultCarrier = rawData;
        }
        /// <summary>
        /// Also kept as raw text rather than a looked-up id.
        /// </summary>
        protected virtual void SetDefaultPaymentMethod(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.DefaultPaymentMethod = rawData;
        }
        protected virtual void SetContactName(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ContactName = rawData;
        }
        protected virtual void SetPhone(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Phone = rawData;
        }
        protected virtual void SetFax(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Fax = rawData;
        }
        /// <summary>
        /// Stored without any format check, so malformed addresses pass through unchanged.
        /// </summary>
        protected virtual void SetEmail(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Email = rawData;
        }
        protected virtual void SetWebsite(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Website = rawData;
        }
        protected virtual void SetAddress1(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Address1 = rawData;
        }
        protected virtual void SetAddress2(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Address2 = rawData;
        }
        /// <summary>
        /// The primary address fields are filled independently of the billing and shipping ones;
        /// nothing here copies one address into another.
        /// </summary>
        protected virtual void SetCity(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.City = rawData;
        }
        protected virtual void SetState(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.State = rawData;
        }
        protected virtual void SetCountry(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.Country = rawData;
        }
        protected virtual void SetPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.PostalCode = rawData;
        }
        protected virtual void SetAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.AddressRemarks = rawData;
        }
        /// <summary>
        /// bool.TryParse accepts only "True" or "False", case-insensitive, with surrounding
        /// whitespace ignored. A cell such as "yes", "1" or an empty string fails, leaving
        /// UsingBillingAddress at its default.
        /// </summary>
        protected virtual void SetUsingBillingAddress(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            // The false initial value is never written to the record, because the assignment
            // happens only when parsing succeeds.
            bool temp = false;
            if (bool.TryParse(rawData, out temp))
            {
                newEntity.UsingBillingAddress = temp;
            }
        }
        protected virtual void SetBillingAddress1(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingAddress1 = rawData;
        }
        protected virtual void SetBillingAddress2(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingAddress2 = rawData;
        }
        protected virtual void SetBillingCity(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingCity = rawData;
        }
        protected virtual void SetBillingState(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingState = rawData;
        }
        /// <summary>
        /// Stored as the raw cell text; no country code lookup happens in this setter.
        /// </summary>
        protected virtual void SetBillingCountry(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingCountry = rawData;
        }
        protected virtual void SetBillingPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingPostalCode = rawData;
        }
        protected virtual void SetBillingAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.BillingAddressRemarks = rawData;
        }

        /// <summary>
        /// Mirrors SetUsingBillingAddress: the field changes only when the cell parses as "True" or
        /// "False" under bool.TryParse.
        /// </summary>
        protected virtual void SetUsingShippingAddress(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            bool temp = false;
            if (bool.TryParse(rawData, out temp))
            {
                newEntity.UsingShippingAddress = temp;
            }
        }
        protected virtual void SetShippingAddress1(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ShippingAddress1 = rawData;
        }
        protected virtual void SetShippingAddress2(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ShippingAddress2 = rawData;
        }
        protected virtual void SetShippingCity(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ShippingCity = rawData;
        }
        protected virtual void SetShippingState(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ShippingState = rawData;
        }
        /// <summary>
        /// Like every shipping setter, it writes only the shipping field and leaves the primary and
        /// billing addresses as they are.
        /// </summary>
        protected virtual void SetShippingCountry(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, String rawData, ImpExpImportDataCustomer oldEntity)
        {
            newEntity.ShippingCountry = rawData;
        }
        #endregion
    }
}

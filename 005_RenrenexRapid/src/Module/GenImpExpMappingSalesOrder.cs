/*
 * Turns parsed CSV rows into sales-order import records, one record per row.
 * GetDataUsingCSVMapping reads each column whose header index is set and passes its text to a
 * matching virtual Set method. Each Set method writes one property of the new record. Each call
 * also gets the record built from the previous row, which lets an override carry values forward.
 * Text fields are copied as they are, decimals are kept only when TryParseDecimal accepts them,
 * and dates are kept only when SmartDate can build one. Subclasses can change any step by
 * overriding these virtual methods or the DoCustomMapping hook.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Collections.Generic;
    using Csla;

    public partial class GenImpExpMappingSalesOrder : IImpExpMapping
    {
        /// <summary>
        /// Runs once per import and returns the records in the same order as the CSV rows. Each
        /// header index is 1-based and null means the column is not mapped, so its Set method is
        /// skipped and that property keeps its default. For example, EmailHeaderIndex = 4 reads
        /// row[3]. Every row must have at least as many cells as the largest mapped index. The
        /// setters run in the order written, so a setter that reads newEntity sees only what
        /// earlier setters wrote for this row.
        /// </summary>
        public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
        {
            // Holds the concrete record type so DoCustomMapping and
            // UpdateMappingsAfterFinishEachRow get the typed list; ToArray converts it to the
            // interface array at the end.
            var list = new List<ImpExpImportDataSalesOrder>();
            // Starts as null, so every setter must handle a missing previous record on the first
            // row.
            ImpExpImportDataSalesOrder oldEntity = null;

            // Each entry of RawData is one row split into cells. An empty RawData skips the loop
            // and returns an empty array after the final update call.
            foreach (var row in import.ParseResult.RawData)
            {
                // A fresh record for every row, so no value is shared between rows unless a setter
                // copies it from oldEntity.
                var newEntity = new ImpExpImportDataSalesOrder();

                // Passing oldEntity lets an override copy a value forward when this cell is blank,
                // for example to repeat a customer across the rows of a multi-line order.
                if (this.CustomerIdHeaderIndex != null)     { this.SetCustomerId(import, newEntity, row[this.CustomerIdHeaderIndex.Value - 1], oldEntity); }
                if (this.ContactNameHeaderIndex != null)    { this.SetContactName(import, newEntity, row[this.ContactNameHeaderIndex.Value - 1], oldEntity); }
                if (this.PhoneHeaderIndex != null)          { this.SetPhone(import, newEntity, row[this.PhoneHeaderIndex.Value - 1], oldEntity); }
                if (this.EmailHeaderIndex != null)          { this.SetEmail(import, newEntity, row[this.EmailHeaderIndex.Value - 1], oldEntity); }

                if (this.BillingAddress1HeaderIndex != null) { this.SetBillingAddress1(import, newEntity, row[this.BillingAddress1HeaderIndex.Value - 1], oldEntity); }
                if (this.BillingAddress2HeaderIndex != null) { this.SetBillingAddress2(import, newEntity, row[this.BillingAddress2HeaderIndex.Value - 1], oldEntity); }
                if (this.BillingCityHeaderIndex != null) { this.SetBillingCity(import, newEntity, row[this.BillingCityHeaderIndex.Value - 1], oldEntity); }
                if (this.BillingStateHeaderIndex != null) { this.SetBillingState(import, newEntity, row[this.BillingStateHeaderIndex.Value - 1], oldEntity); }
                if (this.BillingCountryHeaderIndex != null) { this.SetBillingCountry(import, newEntity, row[this.BillingCountryHeaderIndex.Value - 1], oldEntity); }
                if (this.BillingPostalCodeHeaderIndex != null) { this.SetBillingPostalCode(import, newEntity, row[this.BillingPostalCodeHeaderIndex.Value - 1], oldEntity); }
                if (this.BillingAddressRemarksHeaderIndex != null) { this.SetBillingAddressRemarks(import, newEntity, row[this.BillingAddressRemarksHeaderIndex.Value - 1], oldEntity); }
       
                if (this.ShipToCompanyNameHeaderIndex != null) { this.SetShipToCompanyName(import, newEntity, row[this.ShipToCompanyNameHeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingAddress1HeaderIndex != null) { this.SetShippingAddress1(import, newEntity, row[this.ShippingAddress1HeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingAddress2HeaderIndex != null) { this.SetShippingAddress2(import, newEntity, row[this.ShippingAddress2HeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingCityHeaderIndex != null) { this.SetShippingCity(import, newEntity, row[this.ShippingCityHeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingStateHeaderIndex != null) { this.SetShippingState(import, newEntity, row[this.ShippingStateHeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingCountryHeaderIndex != null) { this.SetShippingCountry(import, newEntity, row[this.ShippingCountryHeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingPostalCodeHeaderIndex != null) { this.SetShippingPostalCode(import, newEntity, row[this.ShippingPostalCodeHeaderIndex.Value - 1], oldEntity); }
                if (this.ShippingAddressRemarksHeaderIndex != null) { this.SetShippingAddressRemarks(import, newEntity, row[this.ShippingAddressRemarksHeaderIndex.Value - 1], oldEntity); }

                // The currency is set before ExchangeRate, OrderExtra and AmountPaid. Those
                // parsers pass newEntity to GetCandidateCurrencies, so whatever SetCurrencyId
                // stored is already on the record when they run.
                if (this.CurrencyIdHeaderIndex != null)     { this.SetCurrencyId(import, newEntity, row[this.CurrencyIdHeaderIndex.Value - 1], oldEntity); }
                if (this.PricingSchemeIdHeaderIndex != null){ this.SetPricingSchemeId(import, newEntity, row[this.PricingSchemeIdHeaderIndex.Value - 1], oldEntity); }
                if (this.ExchangeRateHeaderIndex != null)   { this.SetExchangeRate(import, newEntity, row[this.ExchangeRateHeaderIndex.Value - 1], oldEntity); }

                // Dates that cannot be parsed leave the property at its default; see SetOrderDate.
                if (this.OrderDateHeaderIndex != null)      { this.SetOrderDate(import, newEntity, row[this.OrderDateHeaderIndex.Value - 1], oldEntity); }
                if (this.OrderNumberHeaderIndex != null)    { this.SetOrderNumber(import, newEntity, row[this.OrderNumberHeaderIndex.Value - 1], oldEntity); }
                if (this.OrderRemarksHeaderIndex != null)   { this.SetOrderRemarks(import, newEntity, row[this.OrderRemarksHeaderIndex.Value - 1], oldEntity); }
                if (this.OrderExtraHeaderIndex != null)     { this.SetOrderExtra(import, newEntity, row[this.OrderExtraHeaderIndex.Value - 1], oldEntity); }
                if (this.InvoicedDateHeaderIndex != null)   { this.SetInvoicedDate(import, newEntity, row[this.InvoicedDateHeaderIndex.Value - 1], oldEntity); }
                if (this.DueDateHeaderIndex != null)        { this.SetDueDate(import, newEntity, row[this.DueDateHeaderIndex.Value - 1], oldEntity); }
                if (this.DatePaidHeaderIndex != null)       { this.SetDatePaid(import, newEntity, row[this.DatePaidHeaderIndex.Value - 1], oldEntity); }
                if (this.AmountPaidHeaderIndex != null)     { this.SetAmountPaid(import, newEntity, row[this.AmountPaidHeaderIndex.Value - 1], oldEntity); }
                if (this.RequestShipDateHeaderIndex != null){ this.SetRequestShipDate(import, newEntity, row[this.RequestShipDateHeaderIndex.Value - 1], oldEntity); }
                if (this.PONumberHeaderIndex != null)       { this.SetPONumber(import, newEntity, row[this.PONumberHeaderIndex.Value - 1], oldEntity); }
                if (this.SalesRepHeaderIndex != null)       { this.SetSalesRep(import, newEntity, row[this.SalesRepHeaderIndex.Value - 1], oldEntity); }

                if (this.LocationIdHeaderIndex != null)     { this.SetLocationId(import, newEntity, row[this.LocationIdHeaderIndex.Value - 1], oldEntity); }
                if (this.PaymentTermsIdHeaderIndex != null) { this.SetPaymentTermsId(import, newEntity, row[this.PaymentTermsIdHeaderIndex.Value - 1], oldEntity); }

                if (this.PaymentMethodHeaderIndex != null)  { this.SetPaymentMethod(import, newEntity, row[this.PaymentMethodHeaderIndex.Value - 1], oldEntity); }
                if (this.OrderTaxCodeIdHeaderIndex != null) { this.SetOrderTaxCodeId(import, newEntity, row[this.OrderTaxCodeIdHeaderIndex.Value - 1], oldEntity); }
                if (this.Tax1RateHeaderIndex != null)       { this.SetTax1Rate(import, newEntity, row[this.Tax1RateHeaderIndex.Value - 1], oldEntity); }
                if (this.Tax2RateHeaderIndex != null)       { this.SetTax2Rate(import, newEntity, row[this.Tax2RateHeaderIndex.Value - 1], oldEntity); }
                if (this.CalculateTax2OnTax1HeaderIndex != null) { this.SetCalculateTax2OnTax1(import, newEntity, row[this.CalculateTax2OnTax1HeaderIndex.Value - 1], oldEntity); }
                if (this.Tax1NameHeaderIndex != null)       { this.SetTax1Name(import, newEntity, row[this.Tax1NameHeaderIndex.Value - 1], oldEntity); }
                if (this.Tax2NameHeaderIndex != null)       { this.SetTax2Name(import, newEntity, row[this.Tax2NameHeaderIndex.Value - 1], oldEntity); }
                if (this.TaxOnShippingHeaderIndex != null)  { this.SetTaxOnShipping(import, newEntity, row[this.TaxOnShippingHeaderIndex.Value - 1], oldEntity); }

                // Item columns are mapped on the same record as the order header, so each row
                // yields one header-plus-line record.
                if (this.ItemNameHeaderIndex != null)       { this.SetItemName(import, newEntity, row[this.ItemNameHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemDescriptionHeaderIndex != null){ this.SetItemDescription(import, newEntity, row[this.ItemDescriptionHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemQuantityHeaderIndex != null)   { this.SetItemQuantity(import, newEntity, row[this.ItemQuantityHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemQuantityUoMHeaderIndex != null){ this.SetItemQuantityUoM(import, newEntity, row[this.ItemQuantityUoMHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemUnitPriceHeaderIndex != null)  { this.SetItemUnitPrice(import, newEntity, row[this.ItemUnitPriceHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemDiscountHeaderIndex != null)   { this.SetItemDiscount(import, newEntity, row[this.ItemDiscountHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemSubtotalHeaderIndex != null)   { this.SetItemSubtotal(import, newEntity, row[this.ItemSubtotalHeaderIndex.Value - 1], oldEntity); }
                if (this.ItemTaxCodeIdHeaderIndex != null)  { this.SetItemTaxCodeId(import, newEntity, row[this.ItemTaxCodeIdHeaderIndex.Value - 1], oldEntity); }

                if (this.Custom1HeaderIndex != null)        { this.SetCustom1(import, newEntity, row[this.Custom1HeaderIndex.Value - 1], oldEntity); }
                if (this.Custom2HeaderIndex != null)        { this.SetCustom2(import, newEntity, row[this.Custom2HeaderIndex.Value - 1], oldEntity); }
                if (this.Custom3HeaderIndex != null)        { this.SetCustom3(import, newEntity, row[this.Custom3HeaderIndex.Value - 1], oldEntity); }

                // Runs after all standard columns, so an override sees every mapped value and can
                // overwrite it. It also gets the whole raw row, which gives it access to unmapped
                // cells. The current record is not yet in entityList at this point, so entityList
                // holds only the earlier rows.
                this.DoCustomMapping(import, newEntity, row, list);

                // The record is added even if parsing left some properties at their defaults;
                // invalid rows are not dropped here.
                list.Add(newEntity);
                
                // Becomes the previous record for the next row's setters and hook.
                oldEntity = newEntity;
            }

            // Called once, after every row is in the list, so it can adjust records in light of
            // later rows. It is not called per row despite its name.
            this.UpdateMappingsAfterFinishEachRow(list);

            // Returns a new array, so later changes to the list do not change the result.
            return list.ToArray();
        }

        /// <summary>
        /// Empty by default, so unless a subclass overrides it, mapping uses only the header-index
        /// columns.
        /// </summary>
        protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string[] row, List<ImpExpImportDataSalesOrder> entityList) { }

        /// <summary>
        /// Like the other text setters here, it copies the cell as it is: no trimming, and an empty
        /// cell stores an empty string. oldEntity is not used.
        /// </summary>
        protected virtual void SetContactName(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ContactName = rawData;
        }

        protected virtual void SetPhone(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.Phone = rawData;
        }

        protected virtual void SetEmail(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.Email = rawData;
        }

        /// <summary>
        /// Billing address parts are stored separately with no validation or joining; the same
        /// holds for the shipping parts below.
        /// </summary>
        protected virtual void SetBillingAddress1(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingAddress1 = rawData;
        }

        protected virtual void SetBillingAddress2(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingAddress2 = rawData;
        }

        protected virtual void SetBillingCity(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingCity = rawData;
        }

        protected virtual void SetBillingState(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingState = rawData;
        }

        protected virtual void SetBillingCountry(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingCountry = rawData;
        }

        protected virtual void SetBillingPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingPostalCode = rawData;
        }

        protected virtual void SetBillingAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.BillingAddressRemarks = rawData;
        }

        /// <summary>
        /// Stores the ship-to company exactly as given, separate from the customer set by
        /// SetCustomerId.
        /// </summary>
        protected virtual void SetShipToCompanyName(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShipToCompanyName = rawData;
        }

        protected virtual void SetShippingAddress1(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingAddress1 = rawData;
        }

        protected virtual void SetShippingAddress2(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingAddress2 = rawData;
        }

        protected virtual void SetShippingCity(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingCity = rawData;
        }

        protected virtual void SetShippingState(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingState = rawData;
        }

        protected virtual void SetShippingCountry(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingCountry = rawData;
        }

        protected virtual void SetShippingPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingPostalCode = rawData;
        }

        protected virtual void SetShippingAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.ShippingAddressRemarks = rawData;
        }

        /// <summary>
        /// Leaves ExchangeRate unchanged when the text does not parse, so a bad cell keeps the
        /// default rather than failing the import.
        /// </summary>
        protected virtual void SetExchangeRate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            decimal value;
            // The candidate currencies come from both this row and the previous one, so
            // TryParseDecimal can take currency-formatted text as well as a plain number.
            if (ImpExpHelper.TryParseDecimal(rawData, out value, this.GetCandidateCurrencies(newEntity, oldEntity))) {
                newEntity.ExchangeRate = value;
            }
        }

        /// <summary>
        /// Leaves OrderDate unchanged when SmartDate cannot read the text.
        /// </summary>
        protected virtual void SetOrderDate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            // The exception is swallowed on purpose, so one bad date never stops the import of the
            // remaining rows.
            try {
                newEntity.OrderDate = new SmartDate(rawData);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// The order number is copied as raw text, so an order number that looks numeric keeps its
        /// leading zeros.
        /// </summary>
        protected virtual void SetOrderNumber(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.OrderNumber = rawData;
        }

        protected virtual void SetOrderRemarks(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.OrderRemarks = rawData;
        }

        /// <summary>
        /// Uses the same parse-or-skip rule and the same currency candidates as SetExchangeRate.
        /// </summary>
        protected virtual void SetOrderExtra(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, this.GetCandidateCurrencies(newEntity, oldEntity))) {
                newEntity.OrderExtra = value;
            }
        }

        /// <summary>
        /// Same parse-or-skip rule as SetOrderDate; a blank or unreadable cell leaves InvoicedDate
        /// as it was.
        /// </summary>
        protected virtual void SetInvoicedDate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            try {
                newEntity.InvoicedDate = new SmartDate(rawData);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Same parse-or-skip rule as SetOrderDate; this method does not check the due date against
        /// the order date.
        /// </summary>
        protected virtual void SetDueDate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            try {
                newEntity.DueDate = new SmartDate(rawData);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Same parse-or-skip rule as SetOrderDate. DatePaid is set on its own here and is not
        /// checked against AmountPaid.
        /// </summary>
        protected virtual void SetDatePaid(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            try {
                newEntity.DatePaid = new SmartDate(rawData);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Uses the same parse-or-skip rule and currency candidates as SetExchangeRate; a text that
        /// does not parse leaves AmountPaid at its default.
        /// </summary>
        protected virtual void SetAmountPaid(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            decimal value;
            if (ImpExpHelper.TryParseDecimal(rawData, out value, this.GetCandidateCurrencies(newEntity, oldEntity))) {
                newEntity.AmountPaid = value;
            }
        }

        /// <summary>
        /// Same parse-or-skip rule as SetOrderDate; a requested ship date earlier than the order
        /// date is not rejected here.
        /// </summary>
        protected virtual void SetRequestShipDate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            try {
                newEntity.RequestShipDate = new SmartDate(rawData);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Copies the purchase order number as raw text, like the other text setters.
        /// </summary>
        protected virtual void SetPONumber(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            newEntity.PONumber = rawData;
        }

    }
}

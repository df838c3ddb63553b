/*
 * Saves the column mapping chosen for a sales-order CSV import by copying it into a save command
 * and running that command through the CSLA data portal. SaveCSVMappings reads this object's
 * nullable column-index properties one at a time. Each index that has a value is copied onto a
 * CmdSaveImportMappings instance, and when the parsed file has a header row, the matching heading
 * text from the parse result's mapping list is copied too. An index without a value leaves the
 * command's pair of properties as the constructor left them. After all fields are copied the
 * command is executed, and any exception from that call is logged instead of being passed to the
 * caller.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Data.SqlClient;
using Csla.Data;
using log4net;
using Renrenex.Rapid;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{

    public partial class GenImpExpMappingSalesOrder : IImpExpMapping
	{

        /// <summary>
        /// The parse result supplies only two things: its Mappings list and its HasHeaders flag.
        /// The method is virtual, so a subclass can replace the whole save, including the field
        /// list and the error handling at the end. Nothing is returned and failures go only to the
        /// log, so a caller cannot tell a saved mapping from one that failed.
        /// </summary>
        virtual public void SaveCSVMappings ( CSVParseResult parseResult )
        {
            // The list is read once here and reused by every heading lookup below. It is passed to
            // GetHeadingFromIndex only when HasHeaders is true.
            List<CSVParseResult.CSVFieldMapping> mappings = parseResult.Mappings;
            // A new command is built on every call, so it carries only the values set during this
            // call plus whatever its constructor assigns.
            GenImpExpMappingSalesOrder.CmdSaveImportMappings cmd = new GenImpExpMappingSalesOrder.CmdSaveImportMappings();
            // Every block below follows the same pattern: check whether the column was mapped,
            // copy the index, and copy the heading only for files with a header row. Example: if
            // CustomerIdHeaderIndex is 3 and HasHeaders is false, cmd.CustomerIdHeaderIndex
            // becomes 3 and CustomerIdHeaderName is not set. If HasHeaders is true, the name is
            // also filled from the heading found for column 3.
            if ( CustomerIdHeaderIndex.HasValue )
            {
                // The command property takes the nullable value directly. Only the lookup call
                // needs .Value, and that is safe inside this HasValue check.
                cmd.CustomerIdHeaderIndex = CustomerIdHeaderIndex;
                // Heading text exists only when the first row was parsed as headers. For a
                // headerless file the command keeps the column position alone.
                if ( parseResult.HasHeaders )
                    cmd.CustomerIdHeaderName = GetHeadingFromIndex(mappings, CustomerIdHeaderIndex.Value);
            }
            // Contact name, phone and email use the same copy pattern. A column left unmapped on
            // this object stays unset on the command.
            if ( ContactNameHeaderIndex.HasValue )
            {
                cmd.ContactNameHeaderIndex = ContactNameHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ContactNameHeaderName = GetHeadingFromIndex(mappings, ContactNameHeaderIndex.Value);
            }
            if ( PhoneHeaderIndex.HasValue )
            {
                cmd.PhoneHeaderIndex = PhoneHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.PhoneHeaderName = GetHeadingFromIndex(mappings, PhoneHeaderIndex.Value);
            }
            if ( EmailHeaderIndex.HasValue )
            {
                cmd.EmailHeaderIndex = EmailHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.EmailHeaderName = GetHeadingFromIndex(mappings, EmailHeaderIndex.Value);
            }
            // The billing address parts (two lines, city, state, country, postal code and remarks)
            // are copied as separate indexes, so each one can point at any column. Nothing here
            // rejects two fields mapped to the same column; both simply store that index.
            if ( BillingAddress1HeaderIndex.HasValue )
            {
                cmd.BillingAddress1HeaderIndex = BillingAddress1HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingAddress1HeaderName = GetHeadingFromIndex(mappings, BillingAddress1HeaderIndex.Value);
            }
            if ( BillingAddress2HeaderIndex.HasValue )
            {
                cmd.BillingAddress2HeaderIndex = BillingAddress2HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingAddress2HeaderName = GetHeadingFromIndex(mappings, BillingAddress2HeaderIndex.Value);
            }
            if ( BillingCityHeaderIndex.HasValue )
            {
                cmd.BillingCityHeaderIndex = BillingCityHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingCityHeaderName = GetHeadingFromIndex(mappings, BillingCityHeaderIndex.Value);
            }
            if ( BillingStateHeaderIndex.HasValue )
            {
                cmd.BillingStateHeaderIndex = BillingStateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingStateHeaderName = GetHeadingFromIndex(mappings, BillingStateHeaderIndex.Value);
            }
            if ( BillingCountryHeaderIndex.HasValue )
            {
                cmd.BillingCountryHeaderIndex = BillingCountryHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingCountryHeaderName = GetHeadingFromIndex(mappings, BillingCountryHeaderIndex.Value);
            }
            if ( BillingPostalCodeHeaderIndex.HasValue )
            {
                cmd.BillingPostalCodeHeaderIndex = BillingPostalCodeHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingPostalCodeHeaderName = GetHeadingFromIndex(mappings, BillingPostalCodeHeaderIndex.Value);
            }
            if ( BillingAddressRemarksHeaderIndex.HasValue )
            {
                cmd.BillingAddressRemarksHeaderIndex = BillingAddressRemarksHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.BillingAddressRemarksHeaderName = GetHeadingFromIndex(mappings, BillingAddressRemarksHeaderIndex.Value);
            }
            // The shipping block mirrors the billing block and adds a ship-to company name. Adding
            // a new address field means adding a matching Index/Name property pair on the command
            // and another block of this shape.
            if ( ShipToCompanyNameHeaderIndex.HasValue )
            {
                cmd.ShipToCompanyNameHeaderIndex = ShipToCompanyNameHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShipToCompanyNameHeaderName = GetHeadingFromIndex(mappings, ShipToCompanyNameHeaderIndex.Value);
            }
            if ( ShippingAddress1HeaderIndex.HasValue )
            {
                cmd.ShippingAddress1HeaderIndex = ShippingAddress1HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingAddress1HeaderName = GetHeadingFromIndex(mappings, ShippingAddress1HeaderIndex.Value);
            }
            if ( ShippingAddress2HeaderIndex.HasValue )
            {
                cmd.ShippingAddress2HeaderIndex = ShippingAddress2HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingAddress2HeaderName = GetHeadingFromIndex(mappings, ShippingAddress2HeaderIndex.Value);
            }
            if ( ShippingCityHeaderIndex.HasValue )
            {
                cmd.ShippingCityHeaderIndex = ShippingCityHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingCityHeaderName = GetHeadingFromIndex(mappings, ShippingCityHeaderIndex.Value);
            }
            if ( ShippingStateHeaderIndex.HasValue )
            {
                cmd.ShippingStateHeaderIndex = ShippingStateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingStateHeaderName = GetHeadingFromIndex(mappings, ShippingStateHeaderIndex.Value);
            }
            if ( ShippingCountryHeaderIndex.HasValue )
            {
                cmd.ShippingCountryHeaderIndex = ShippingCountryHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingCountryHeaderName = GetHeadingFromIndex(mappings, ShippingCountryHeaderIndex.Value);
            }
            if ( ShippingPostalCodeHeaderIndex.HasValue )
            {
                cmd.ShippingPostalCodeHeaderIndex = ShippingPostalCodeHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingPostalCodeHeaderName = GetHeadingFromIndex(mappings, ShippingPostalCodeHeaderIndex.Value);
            }
            if ( ShippingAddressRemarksHeaderIndex.HasValue )
            {
                cmd.ShippingAddressRemarksHeaderIndex = ShippingAddressRemarksHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ShippingAddressRemarksHeaderName = GetHeadingFromIndex(mappings, ShippingAddressRemarksHeaderIndex.Value);
            }
            // Currency, pricing scheme and exchange rate are stored as column positions only. No
            // value from the file is read or checked at this stage.
            if ( CurrencyIdHeaderIndex.HasValue )
            {
                cmd.CurrencyIdHeaderIndex = CurrencyIdHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.CurrencyIdHeaderName = GetHeadingFromIndex(mappings, CurrencyIdHeaderIndex.Value);
            }
            if ( PricingSchemeIdHeaderIndex.HasValue )
            {
                cmd.PricingSchemeIdHeaderIndex = PricingSchemeIdHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.PricingSchemeIdHeaderName = GetHeadingFromIndex(mappings, PricingSchemeIdHeaderIndex.Value);
            }
            if ( ExchangeRateHeaderIndex.HasValue )
            {
                cmd.ExchangeRateHeaderIndex = ExchangeRateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ExchangeRateHeaderName = GetHeadingFromIndex(mappings, ExchangeRateHeaderIndex.Value);
            }
            // Order date, number, remarks and extra columns follow. Each index is copied without
            // any range check against the number of columns in the parsed file.
            if ( OrderDateHeaderIndex.HasValue )
            {
                cmd.OrderDateHeaderIndex = OrderDateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.OrderDateHeaderName = GetHeadingFromIndex(mappings, OrderDateHeaderIndex.Value);
            }
            if ( OrderNumberHeaderIndex.HasValue )
            {
                cmd.OrderNumberHeaderIndex = OrderNumberHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.OrderNumberHeaderName = GetHeadingFromIndex(mappings, OrderNumberHeaderIndex.Value);
            }
            if ( OrderRemarksHeaderIndex.HasValue )
            {
                cmd.OrderRemarksHeaderIndex = OrderRemarksHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.OrderRemarksHeaderName = GetHeadingFromIndex(mappings, OrderRemarksHeaderIndex.Value);
            }
            if ( OrderExtraHeaderIndex.HasValue )
            {
                cmd.OrderExtraHeaderIndex = OrderExtraHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.OrderExtraHeaderName = GetHeadingFromIndex(mappings, OrderExtraHeaderIndex.Value);
            }
            // The invoice, due and paid dates and the paid amount are saved independently. A file
            // can map any subset of them, and each unmapped one is skipped.
            if ( InvoicedDateHeaderIndex.HasValue )
            {
                cmd.InvoicedDateHeaderIndex = InvoicedDateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.InvoicedDateHeaderName = GetHeadingFromIndex(mappings, InvoicedDateHeaderIndex.Value);
            }
            if ( DueDateHeaderIndex.HasValue )
            {
                cmd.DueDateHeaderIndex = DueDateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.DueDateHeaderName = GetHeadingFromIndex(mappings, DueDateHeaderIndex.Value);
            }
            if ( DatePaidHeaderIndex.HasValue )
            {
                cmd.DatePaidHeaderIndex = DatePaidHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.DatePaidHeaderName = GetHeadingFromIndex(mappings, DatePaidHeaderIndex.Value);
            }
            if ( AmountPaidHeaderIndex.HasValue )
            {
                cmd.AmountPaidHeaderIndex = AmountPaidHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.AmountPaidHeaderName = GetHeadingFromIndex(mappings, AmountPaidHeaderIndex.Value);
            }
            // The requested ship date, PO number, sales rep and location are saved the same way as
            // the order columns above.
            if ( RequestShipDateHeaderIndex.HasValue )
            {
                cmd.RequestShipDateHeaderIndex = RequestShipDateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.RequestShipDateHeaderName = GetHeadingFromIndex(mappings, RequestShipDateHeaderIndex.Value);
            }
            if ( PONumberHeaderIndex.HasValue )
            {
                cmd.PONumberHeaderIndex = PONumberHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.PONumberHeaderName = GetHeadingFromIndex(mappings, PONumberHeaderIndex.Value);
            }
            if ( SalesRepHeaderIndex.HasValue )
            {
                cmd.SalesRepHeaderIndex = SalesRepHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.SalesRepHeaderName = GetHeadingFromIndex(mappings, SalesRepHeaderIndex.Value);
            }
            if ( LocationIdHeaderIndex.HasValue )
            {
                cmd.LocationIdHeaderIndex = LocationIdHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.LocationIdHeaderName = GetHeadingFromIndex(mappings, LocationIdHeaderIndex.Value);
            }
            // Payment terms and payment method are saved as two separate column mappings.
            if ( PaymentTermsIdHeaderIndex.HasValue )
            {
                cmd.PaymentTermsIdHeaderIndex = PaymentTermsIdHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.PaymentTermsIdHeaderName = GetHeadingFromIndex(mappings, PaymentTermsIdHeaderIndex.Value);
            }
            if ( PaymentMethodHeaderIndex.HasValue )
            {
                cmd.PaymentMethodHeaderIndex = PaymentMethodHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.PaymentMethodHeaderName = GetHeadingFromIndex(mappings, PaymentMethodHeaderIndex.Value);
            }
            // The order-level tax code is saved here. The per-line tax code is saved separately in
            // the item section below.
            if ( OrderTaxCodeIdHeaderIndex.HasValue )
            {
                cmd.OrderTaxCodeIdHeaderIndex = OrderTaxCodeIdHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.OrderTaxCodeIdHeaderName = GetHeadingFromIndex(mappings, OrderTaxCodeIdHeaderIndex.Value);
            }
            // The two tax rates, their names, the tax-on-tax flag and tax-on-shipping each have
            // their own mapping. Every one is optional and follows the same pattern.
            if ( Tax1RateHeaderIndex.HasValue )
            {
                cmd.Tax1RateHeaderIndex = Tax1RateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Tax1RateHeaderName = GetHeadingFromIndex(mappings, Tax1RateHeaderIndex.Value);
            }
            if ( Tax2RateHeaderIndex.HasValue )
            {
                cmd.Tax2RateHeaderIndex = Tax2RateHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Tax2RateHeaderName = GetHeadingFromIndex(mappings, Tax2RateHeaderIndex.Value);
            }
            if ( CalculateTax2OnTax1HeaderIndex.HasValue )
            {
                cmd.CalculateTax2OnTax1HeaderIndex = CalculateTax2OnTax1HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.CalculateTax2OnTax1HeaderName = GetHeadingFromIndex(mappings, CalculateTax2OnTax1HeaderIndex.Value);
            }
            if ( Tax1NameHeaderIndex.HasValue )
            {
                cmd.Tax1NameHeaderIndex = Tax1NameHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Tax1NameHeaderName = GetHeadingFromIndex(mappings, Tax1NameHeaderIndex.Value);
            }
            if ( Tax2NameHeaderIndex.HasValue )
            {
                cmd.Tax2NameHeaderIndex = Tax2NameHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Tax2NameHeaderName = GetHeadingFromIndex(mappings, Tax2NameHeaderIndex.Value);
            }
            if ( TaxOnShippingHeaderIndex.HasValue )
            {
                cmd.TaxOnShippingHeaderIndex = TaxOnShippingHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.TaxOnShippingHeaderName = GetHeadingFromIndex(mappings, TaxOnShippingHeaderIndex.Value);
            }
            // The item columns store one index per item field for the whole file, not one per data
            // row. Every line item in the import is read from the same column positions.
            if ( ItemNameHeaderIndex.HasValue )
            {
                cmd.ItemNameHeaderIndex = ItemNameHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemNameHeaderName = GetHeadingFromIndex(mappings, ItemNameHeaderIndex.Value);
            }
            if ( ItemDescriptionHeaderIndex.HasValue )
            {
                cmd.ItemDescriptionHeaderIndex = ItemDescriptionHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemDescriptionHeaderName = GetHeadingFromIndex(mappings, ItemDescriptionHeaderIndex.Value);
            }
            if ( ItemQuantityHeaderIndex.HasValue )
            {
                cmd.ItemQuantityHeaderIndex = ItemQuantityHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemQuantityHeaderName = GetHeadingFromIndex(mappings, ItemQuantityHeaderIndex.Value);
            }
            // The unit-of-measure column is separate from the quantity column, so a file can map
            // quantity without a unit, or the reverse.
            if ( ItemQuantityUoMHeaderIndex.HasValue )
            {
                cmd.ItemQuantityUoMHeaderIndex = ItemQuantityUoMHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemQuantityUoMHeaderName = GetHeadingFromIndex(mappings, ItemQuantityUoMHeaderIndex.Value);
            }
            if ( ItemUnitPriceHeaderIndex.HasValue )
            {
                cmd.ItemUnitPriceHeaderIndex = ItemUnitPriceHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemUnitPriceHeaderName = GetHeadingFromIndex(mappings, ItemUnitPriceHeaderIndex.Value);
            }
            if ( ItemDiscountHeaderIndex.HasValue )
            {
                cmd.ItemDiscountHeaderIndex = ItemDiscountHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemDiscountHeaderName = GetHeadingFromIndex(mappings, ItemDiscountHeaderIndex.Value);
            }
            // Subtotal and item tax code finish the line-item fields. Like the other fields, each
            // is copied only when mapped.
            if ( ItemSubtotalHeaderIndex.HasValue )
            {
                cmd.ItemSubtotalHeaderIndex = ItemSubtotalHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemSubtotalHeaderName = GetHeadingFromIndex(mappings, ItemSubtotalHeaderIndex.Value);
            }
            if ( ItemTaxCodeIdHeaderIndex.HasValue )
            {
                cmd.ItemTaxCodeIdHeaderIndex = ItemTaxCodeIdHeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.ItemTaxCodeIdHeaderName = GetHeadingFromIndex(mappings, ItemTaxCodeIdHeaderIndex.Value);
            }
            // The three custom columns are the last fields copied. Each is saved only if it was
            // mapped.
            if ( Custom1HeaderIndex.HasValue )
            {
                cmd.Custom1HeaderIndex = Custom1HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Custom1HeaderName = GetHeadingFromIndex(mappings, Custom1HeaderIndex.Value);
            }
            if ( Custom2HeaderIndex.HasValue )
            {
                cmd.Custom2HeaderIndex = Custom2HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Custom2HeaderName = GetHeadingFromIndex(mappings, Custom2HeaderIndex.Value);
            }
            if ( Custom3HeaderIndex.HasValue )
            {
                cmd.Custom3HeaderIndex = Custom3HeaderIndex;
                if ( parseResult.HasHeaders )
                    cmd.Custom3HeaderName = GetHeadingFromIndex(mappings, Custom3HeaderIndex.Value);
            }

            // Only the persistence step is guarded. An exception thrown while copying fields
            // above, for example from GetHeadingFromIndex, would still reach the caller.
            try
            {
                // DataPortal.Execute runs the command through CSLA, either in-process or on an
                // application server depending on portal configuration. It returns the command
                // instance that finished running, which replaces cmd.
                cmd = DataPortal.Execute(cmd);
            }
            catch ( Exception ex )
            {
                // The exception and its details are logged through log4net's Error(message,
                // exception) overload and then swallowed, so control returns to the caller
                // normally even when the save failed.
                log.Error("Error saving import mapping", ex);
            }
        }

    }
}

/*
 * Copies the column mapping chosen for a purchase-order CSV import onto a CmdSaveImportMappings
 * command, then runs that command through the CSLA data portal. For each mapped field, the column
 * index held on this partial class is copied across. When the parsed CSV reported a header row,
 * the heading text for that column is stored beside it, obtained from GetHeadingFromIndex over the
 * parse result's Mappings. Fields whose index is null are skipped, so the command carries only
 * columns that were actually mapped. The index properties must be set before SaveCSVMappings is
 * called, and an exception from the save itself is logged rather than passed to the caller.
 */
using System;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
	{
		/// <summary>
		/// Virtual, so a derived mapping class can replace the save. The parse result supplies both
		/// the HasHeaders flag, which decides whether heading names are recorded, and the Mappings
		/// passed to every GetHeadingFromIndex call below.
		/// </summary>
		public virtual void SaveCSVMappings(CSVParseResult parseResult)
		{
			// Read once into a local so that each of the many GetHeadingFromIndex calls receives
			// the same Mappings object from the parse result.
			var Mappings = parseResult.Mappings;

			// Save the mapping
			var cmdMapping = new CmdSaveImportMappings();

			// Every block follows one pattern: a null index means the field was not mapped, and
			// both its index and name on the command stay at their defaults. For example, with
			// VendorIdHeaderIndex 3 and a header row present, the command gets index 3 plus
			// GetHeadingFromIndex(Mappings, 3); without a header row it gets only index 3.
			if (VendorIdHeaderIndex != null) {
				// The index is stored whether or not the file has headers, so a mapping saved from
				// a header-less file still records column positions.
				cmdMapping.VendorIdHeaderIndex = VendorIdHeaderIndex;
				// Reading .Value cannot throw here because the enclosing check has ruled out null.
				// The heading is looked up only when HasHeaders is true, since otherwise there is
				// no heading text to record.
				if (parseResult.HasHeaders) cmdMapping.VendorIdHeaderName = GetHeadingFromIndex(Mappings, VendorIdHeaderIndex.Value);
			}
			if (ContactNameHeaderIndex != null) {
				cmdMapping.ContactNameHeaderIndex = ContactNameHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ContactNameHeaderName = GetHeadingFromIndex(Mappings, ContactNameHeaderIndex.Value);
			}
			if (PhoneHeaderIndex != null) {
				cmdMapping.PhoneHeaderIndex = PhoneHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.PhoneHeaderName = GetHeadingFromIndex(Mappings, PhoneHeaderIndex.Value);
			}
			if (VendorAddress1HeaderIndex != null) {
				cmdMapping.VendorAddress1HeaderIndex = VendorAddress1HeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.VendorAddress1HeaderName = GetHeadingFromIndex(Mappings, VendorAddress1HeaderIndex.Value);
			}
			if (VendorAddress2HeaderIndex != null) {
				cmdMapping.VendorAddress2HeaderIndex = VendorAddress2HeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.VendorAddress2HeaderName = GetHeadingFromIndex(Mappings, VendorAddress2HeaderIndex.Value);
			}
			if (VendorCityHeaderIndex != null) {
				cmdMapping.VendorCityHeaderIndex = VendorCityHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.VendorCityHeaderName = GetHeadingFromIndex(Mappings, VendorCityHeaderIndex.Value);
			}
			if (VendorStateHeaderIndex != null) {
				cmdMapping.VendorStateHeaderIndex = VendorStateHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.VendorStateHeaderName = GetHeadingFromIndex(Mappings, VendorStateHeaderIndex.Value);
			}
			if (VendorCountryHeaderIndex != null) {
				cmdMapping.VendorCountryHeaderIndex = VendorCountryHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.VendorCountryHeaderName = GetHeadingFromIndex(Mappings, VendorCountryHeaderIndex.Value);
			}
            // Laid out with a different brace style from its neighbours, but it behaves exactly
            // like every other block.
            if (VendorPostalCodeHeaderIndex != null)
            {
                cmdMapping.VendorPostalCodeHeaderIndex = VendorPostalCodeHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.VendorPostalCodeHeaderName = GetHeadingFromIndex(Mappings, VendorPostalCodeHeaderIndex.Value);
            }
            if (VendorAddressRemarksHeaderIndex != null) {
				cmdMapping.VendorAddressRemarksHeaderIndex = VendorAddressRemarksHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.VendorAddressRemarksHeaderName = GetHeadingFromIndex(Mappings, VendorAddressRemarksHeaderIndex.Value);
			}
			// Ship-to fields mirror the vendor address fields one for one, each with its own index
			// and header-name pair on the command.
			if (ShipToCompanyNameHeaderIndex != null) {
				cmdMapping.ShipToCompanyNameHeaderIndex = ShipToCompanyNameHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToCompanyNameHeaderName = GetHeadingFromIndex(Mappings, ShipToCompanyNameHeaderIndex.Value);
			}
			if (ShipToAddress1HeaderIndex != null) {
				cmdMapping.ShipToAddress1HeaderIndex = ShipToAddress1HeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToAddress1HeaderName = GetHeadingFromIndex(Mappings, ShipToAddress1HeaderIndex.Value);
			}
			if (ShipToAddress2HeaderIndex != null) {
				cmdMapping.ShipToAddress2HeaderIndex = ShipToAddress2HeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToAddress2HeaderName = GetHeadingFromIndex(Mappings, ShipToAddress2HeaderIndex.Value);
			}
			if (ShipToCityHeaderIndex != null) {
				cmdMapping.ShipToCityHeaderIndex = ShipToCityHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToCityHeaderName = GetHeadingFromIndex(Mappings, ShipToCityHeaderIndex.Value);
			}
			if (ShipToStateHeaderIndex != null) {
				cmdMapping.ShipToStateHeaderIndex = ShipToStateHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToStateHeaderName = GetHeadingFromIndex(Mappings, ShipToStateHeaderIndex.Value);
			}
			if (ShipToCountryHeaderIndex != null) {
				cmdMapping.ShipToCountryHeaderIndex = ShipToCountryHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToCountryHeaderName = GetHeadingFromIndex(Mappings, ShipToCountryHeaderIndex.Value);
			}
            if (ShipToPostalCodeHeaderIndex != null)
            {
                cmdMapping.ShipToPostalCodeHeaderIndex = ShipToPostalCodeHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.ShipToPostalCodeHeaderName = GetHeadingFromIndex(Mappings, ShipToPostalCodeHeaderIndex.Value);
            }
            if (ShipToAddressRemarksHeaderIndex != null) {
				cmdMapping.ShipToAddressRemarksHeaderIndex = ShipToAddressRemarksHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ShipToAddressRemarksHeaderName = GetHeadingFromIndex(Mappings, ShipToAddressRemarksHeaderIndex.Value);
			}
			// The blocks are independent, so their order does not change the result. A new field
			// needs a matching Index and Name property pair on CmdSaveImportMappings and a block
			// of the same shape here.
			if (CurrencyIdHeaderIndex != null) {
				cmdMapping.CurrencyIdHeaderIndex = CurrencyIdHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.CurrencyIdHeaderName = GetHeadingFromIndex(Mappings, CurrencyIdHeaderIndex.Value);
			}
			if (ExchangeRateHeaderIndex != null) {
				cmdMapping.ExchangeRateHeaderIndex = ExchangeRateHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ExchangeRateHeaderName = GetHeadingFromIndex(Mappings, ExchangeRateHeaderIndex.Value);
			}
			if (OrderDateHeaderIndex != null) {
				cmdMapping.OrderDateHeaderIndex = OrderDateHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.OrderDateHeaderName = GetHeadingFromIndex(Mappings, OrderDateHeaderIndex.Value);
			}
			if (OrderNumberHeaderIndex != null) {
				cmdMapping.OrderNumberHeaderIndex = OrderNumberHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.OrderNumberHeaderName = GetHeadingFromIndex(Mappings, OrderNumberHeaderIndex.Value);
			}
			if (OrderRemarksHeaderIndex != null) {
				cmdMapping.OrderRemarksHeaderIndex = OrderRemarksHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.OrderRemarksHeaderName = GetHeadingFromIndex(Mappings, OrderRemarksHeaderIndex.Value);
			}
			if (OrderExtraHeaderIndex != null) {
				cmdMapping.OrderExtraHeaderIndex = OrderExtraHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.OrderExtraHeaderName = GetHeadingFromIndex(Mappings, OrderExtraHeaderIndex.Value);
			}
            // Date and payment columns are treated like any other field: only their positions and
            // headings are saved, with no parsing of dates or amounts at this point.
            if (DueDateHeaderIndex != null)
            {
                cmdMapping.DueDateHeaderIndex = DueDateHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.DueDateHeaderName = GetHeadingFromIndex(Mappings, DueDateHeaderIndex.Value);
            }
            if (DatePaidHeaderIndex != null)
            {
                cmdMapping.DatePaidHeaderIndex = DatePaidHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.DatePaidHeaderName = GetHeadingFromIndex(Mappings, DatePaidHeaderIndex.Value);
            }
            if (AmountPaidHeaderIndex != null)
            {
                cmdMapping.AmountPaidHeaderIndex = AmountPaidHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.AmountPaidHeaderName = GetHeadingFromIndex(Mappings, AmountPaidHeaderIndex.Value);
            }
            if (RequestShipDateHeaderIndex != null)
            {
                cmdMapping.RequestShipDateHeaderIndex = RequestShipDateHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.RequestShipDateHeaderName = GetHeadingFromIndex(Mappings, RequestShipDateHeaderIndex.Value);
            }
            if (VendorOrderNumberHeaderIndex != null)
            {
                cmdMapping.VendorOrderNumberHeaderIndex = VendorOrderNumberHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.VendorOrderNumberHeaderName = GetHeadingFromIndex(Mappings, VendorOrderNumberHeaderIndex.Value);
            }
            if (LocationIdHeaderIndex != null)
            {
                cmdMapping.LocationIdHeaderIndex = LocationIdHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.LocationIdHeaderName = GetHeadingFromIndex(Mappings, LocationIdHeaderIndex.Value);
            }
            if (PaymentTermsIdHeaderIndex != null)
            {
                cmdMapping.PaymentTermsIdHeaderIndex = PaymentTermsIdHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.PaymentTermsIdHeaderName = GetHeadingFromIndex(Mappings, PaymentTermsIdHeaderIndex.Value);
            }
            if (PaymentMethodHeaderIndex != null)
            {
                cmdMapping.PaymentMethodHeaderIndex = PaymentMethodHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.PaymentMethodHeaderName = GetHeadingFromIndex(Mappings, PaymentMethodHeaderIndex.Value);
            }
            // This is the order-level tax code column; the item-level one is copied separately
            // further down through ItemTaxCodeIdHeaderIndex, so both can be mapped at once.
            if (OrderTaxCodeIdHeaderIndex != null)
            {
                cmdMapping.OrderTaxCodeIdHeaderIndex = OrderTaxCodeIdHeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.OrderTaxCodeIdHeaderName = GetHeadingFromIndex(Mappings, OrderTaxCodeIdHeaderIndex.Value);
            }

			// Nothing here checks whether two fields point at the same column. Duplicate indices
			// are copied across unchanged, and when headers exist, each gets the same heading
			// name.
			if (Tax1RateHeaderIndex != null) {
				cmdMapping.Tax1RateHeaderIndex = Tax1RateHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.Tax1RateHeaderName = GetHeadingFromIndex(Mappings, Tax1RateHeaderIndex.Value);
			}
			if (Tax2RateHeaderIndex != null) {
				cmdMapping.Tax2RateHeaderIndex = Tax2RateHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.Tax2RateHeaderName = GetHeadingFromIndex(Mappings, Tax2RateHeaderIndex.Value);
			}
			// CalculateTax2OnTax1 gets its own column like any other field; no value from the file
			// is read or checked here, only where the column sits.
			if (CalculateTax2OnTax1HeaderIndex != null) {
				cmdMapping.CalculateTax2OnTax1HeaderIndex = CalculateTax2OnTax1HeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.CalculateTax2OnTax1HeaderName = GetHeadingFromIndex(Mappings, CalculateTax2OnTax1HeaderIndex.Value);
			}
			if (Tax1NameHeaderIndex != null) {
				cmdMapping.Tax1NameHeaderIndex = Tax1NameHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.Tax1NameHeaderName = GetHeadingFromIndex(Mappings, Tax1NameHeaderIndex.Value);
			}
			if (Tax2NameHeaderIndex != null) {
				cmdMapping.Tax2NameHeaderIndex = Tax2NameHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.Tax2NameHeaderName = GetHeadingFromIndex(Mappings, Tax2NameHeaderIndex.Value);
			}
			if (TaxOnShippingHeaderIndex != null) {
				cmdMapping.TaxOnShippingHeaderIndex = TaxOnShippingHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.TaxOnShippingHeaderName = GetHeadingFromIndex(Mappings, TaxOnShippingHeaderIndex.Value);
			}
			// Item-level fields start here. They go into the same single command as the
			// order-level fields, so one Execute call saves the whole mapping.
			if (ItemNameHeaderIndex != null) {
				cmdMapping.ItemNameHeaderIndex = ItemNameHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemNameHeaderName = GetHeadingFromIndex(Mappings, ItemNameHeaderIndex.Value);
			}
			if (ItemDescriptionHeaderIndex != null) {
				cmdMapping.ItemDescriptionHeaderIndex = ItemDescriptionHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemDescriptionHeaderName = GetHeadingFromIndex(Mappings, ItemDescriptionHeaderIndex.Value);
			}
			if (ItemQuantityHeaderIndex != null) {
				cmdMapping.ItemQuantityHeaderIndex = ItemQuantityHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemQuantityHeaderName = GetHeadingFromIndex(Mappings, ItemQuantityHeaderIndex.Value);
			}
			if (ItemQuantityUoMHeaderIndex != null) {
				cmdMapping.ItemQuantityUoMHeaderIndex = ItemQuantityUoMHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemQuantityUoMHeaderName = GetHeadingFromIndex(Mappings, ItemQuantityUoMHeaderIndex.Value);
			}
			if (ItemUnitPriceHeaderIndex != null) {
				cmdMapping.ItemUnitPriceHeaderIndex = ItemUnitPriceHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemUnitPriceHeaderName = GetHeadingFromIndex(Mappings, ItemUnitPriceHeaderIndex.Value);
			}
			if (ItemDiscountHeaderIndex != null) {
				cmdMapping.ItemDiscountHeaderIndex = ItemDiscountHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemDiscountHeaderName = GetHeadingFromIndex(Mappings, ItemDiscountHeaderIndex.Value);
			}
			if (ItemVendorItemCodeHeaderIndex != null) {
				cmdMapping.ItemVendorItemCodeHeaderIndex = ItemVendorItemCodeHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemVendorItemCodeHeaderName = GetHeadingFromIndex(Mappings, ItemVendorItemCodeHeaderIndex.Value);
			}
			if (ItemSubtotalHeaderIndex != null) {
				cmdMapping.ItemSubtotalHeaderIndex = ItemSubtotalHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemSubtotalHeaderName = GetHeadingFromIndex(Mappings, ItemSubtotalHeaderIndex.Value);
			}
			if (ItemTaxCodeIdHeaderIndex != null) {
				cmdMapping.ItemTaxCodeIdHeaderIndex = ItemTaxCodeIdHeaderIndex;
				if (parseResult.HasHeaders) cmdMapping.ItemTaxCodeIdHeaderName = GetHeadingFromIndex(Mappings, ItemTaxCodeIdHeaderIndex.Value);
			}
            // Custom columns use the same null check and header rule as the named fields, each
            // with its own index and name pair.
            if (Custom1HeaderIndex != null)
            {
                cmdMapping.Custom1HeaderIndex = Custom1HeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.Custom1HeaderName = GetHeadingFromIndex(Mappings, Custom1HeaderIndex.Value);
            }
            if (Custom2HeaderIndex != null)
            {
                cmdMapping.Custom2HeaderIndex = Custom2HeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.Custom2HeaderName = GetHeadingFromIndex(Mappings, Custom2HeaderIndex.Value);
            }
            if (Custom3HeaderIndex != null)
            {
                cmdMapping.Custom3HeaderIndex = Custom3HeaderIndex;
                if (parseResult.HasHeaders) cmdMapping.Custom3HeaderName = GetHeadingFromIndex(Mappings, Custom3HeaderIndex.Value);
            }
            

			// Only the save is guarded. The copying above runs outside the try, so an exception
			// thrown by GetHeadingFromIndex still reaches the caller.
			try {

				// Execute runs the command through CSLA's data portal, which may run it locally or
				// on an application server depending on configuration. The command object it
				// returns is not kept here.
				Csla.DataPortal.Execute(cmdMapping);
			}
			catch (Exception ex) {
				// A failed save is logged with its exception, and the method then returns
				// normally, so a caller cannot tell from the call whether the mapping was stored.
				log.Error("Error saving import mapping", ex);
			}

		}
	}
}

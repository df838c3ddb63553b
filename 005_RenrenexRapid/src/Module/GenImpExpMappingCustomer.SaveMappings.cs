/*
 * Saves the user's CSV column choices for a customer import as one mapping record. The method
 * reads this object's nullable header-index properties and copies each one that is set onto a new
 * CmdSaveImportMappings command. When the parsed file has a header row, it also records that
 * column's heading text, looked up through GetHeadingFromIndex over the parse result's mappings.
 * The filled command then runs through the CSLA data portal. The index properties are read at call
 * time, so they must already hold the chosen columns before SaveCSVMappings is called.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Renrenex.Rapid.Module;
using Csla;
using log4net;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Import/Export mapping class for Customers
	/// </summary>
	public partial class GenImpExpMappingCustomer : IImpExpMapping
	{
		/// <summary>
		/// Saves column mapping for imports
		/// </summary>
		public virtual void SaveCSVMappings(CSVParseResult parseResult)
		{
			// The mapping list is taken once and passed to every GetHeadingFromIndex call below.
			// It is only used when the parse result reports headers, so no headings are looked up
			// for a headerless file.
			List<CSVParseResult.CSVFieldMapping> mappings = parseResult.Mappings;
			// A new command is built on each call, so nothing from an earlier save carries over. A
			// field whose index is null here is never assigned and keeps whatever value the
			// command starts with.
			CmdSaveImportMappings mappingCmd = new CmdSaveImportMappings();

			// Every block below follows the same rule: a null index means the field was not mapped
			// to any column, so it is skipped entirely, index and name. Example: with
			// NameHeaderIndex = 2 and HasHeaders true, the command stores index 2 and the heading
			// GetHeadingFromIndex returns for column 2. With HasHeaders false, it stores only
			// index 2.
			if (NameHeaderIndex != null)
			{
				mappingCmd.NameHeaderIndex = NameHeaderIndex;

				// The (int) cast on the nullable index is only reached inside the null check
				// above, so it cannot throw for a missing value. The same guard protects every
				// later cast.
				if (parseResult.HasHeaders)
					mappingCmd.NameHeaderName = GetHeadingFromIndex(mappings, (int)NameHeaderIndex);
			}

			// To add a customer field, repeat this pattern with a matching pair of command
			// properties, the index and the name. A field left out of this method is not saved,
			// even if the user mapped it.
			if (VendorPermitNumberHeaderIndex != null)
			{
				mappingCmd.VendorPermitNumberHeaderIndex = VendorPermitNumberHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.VendorPermitNumberHeaderName = GetHeadingFromIndex(mappings, (int)VendorPermitNumberHeaderIndex);
			}

			if (RemarksHeaderIndex != null)
			{
				mappingCmd.RemarksHeaderIndex = RemarksHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.RemarksHeaderName = GetHeadingFromIndex(mappings, (int)RemarksHeaderIndex);
			}

			// DefaultPricingSchemeId, DefaultPaymentTermsId and DefaultOrderTaxCodeId are saved
			// here only as column positions and headings. The values in those columns are not read
			// or checked at this point.
			if (DefaultPricingSchemeIdHeaderIndex != null)
			{
				mappingCmd.DefaultPricingSchemeIdHeaderIndex = DefaultPricingSchemeIdHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.DefaultPricingSchemeIdHeaderName = GetHeadingFromIndex(mappings, (int)DefaultPricingSchemeIdHeaderIndex);
			}

			if (DiscountHeaderIndex != null)
			{
				mappingCmd.DiscountHeaderIndex = DiscountHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.DiscountHeaderName = GetHeadingFromIndex(mappings, (int)DiscountHeaderIndex);
			}

			if (DefaultPaymentTermsIdHeaderIndex != null)
			{
				mappingCmd.DefaultPaymentTermsIdHeaderIndex = DefaultPaymentTermsIdHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.DefaultPaymentTermsIdHeaderName = GetHeadingFromIndex(mappings, (int)DefaultPaymentTermsIdHeaderIndex);
			}

			if (DefaultOrderTaxCodeIdHeaderIndex != null)
			{
				mappingCmd.DefaultOrderTaxCodeIdHeaderIndex = DefaultOrderTaxCodeIdHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.DefaultOrderTaxCodeIdHeaderName = GetHeadingFromIndex(mappings, (int)DefaultOrderTaxCodeIdHeaderIndex);
			}

			if (DefaultCarrierHeaderIndex != null)
			{
				mappingCmd.DefaultCarrierHeaderIndex = DefaultCarrierHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.DefaultCarrierHeaderName = GetHeadingFromIndex(mappings, (int)DefaultCarrierHeaderIndex);
			}

			if (DefaultPaymentMethodHeaderIndex != null)
			{
				mappingCmd.DefaultPaymentMethodHeaderIndex = DefaultPaymentMethodHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.DefaultPaymentMethodHeaderName = GetHeadingFromIndex(mappings, (int)DefaultPaymentMethodHeaderIndex);
			}

			if (ContactNameHeaderIndex != null)
			{
				mappingCmd.ContactNameHeaderIndex = ContactNameHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ContactNameHeaderName = GetHeadingFromIndex(mappings, (int)ContactNameHeaderIndex);
			}

			if (PhoneHeaderIndex != null)
			{
				mappingCmd.PhoneHeaderIndex = PhoneHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.PhoneHeaderName = GetHeadingFromIndex(mappings, (int)PhoneHeaderIndex);
			}

			if (FaxHeaderIndex != null)
			{
				mappingCmd.FaxHeaderIndex = FaxHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.FaxHeaderName = GetHeadingFromIndex(mappings, (int)FaxHeaderIndex);
			}

			if (EmailHeaderIndex != null)
			{
				mappingCmd.EmailHeaderIndex = EmailHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.EmailHeaderName = GetHeadingFromIndex(mappings, (int)EmailHeaderIndex);
			}

			if (WebsiteHeaderIndex != null)
			{
				mappingCmd.WebsiteHeaderIndex = WebsiteHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.WebsiteHeaderName = GetHeadingFromIndex(mappings, (int)WebsiteHeaderIndex);
			}

			// Plain, billing and shipping address fields are three separate groups of index
			// properties, and each is saved on its own. For example, mapping BillingCity without
			// City stores only the billing column.
			if (Address1HeaderIndex != null)
			{
				mappingCmd.Address1HeaderIndex = Address1HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Address1HeaderName = GetHeadingFromIndex(mappings, (int)Address1HeaderIndex);
			}

			if (Address2HeaderIndex != null)
			{
				mappingCmd.Address2HeaderIndex = Address2HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Address2HeaderName = GetHeadingFromIndex(mappings, (int)Address2HeaderIndex);
			}

			if (CityHeaderIndex != null)
			{
				mappingCmd.CityHeaderIndex = CityHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.CityHeaderName = GetHeadingFromIndex(mappings, (int)CityHeaderIndex);
			}

			if (StateHeaderIndex != null)
			{
				mappingCmd.StateHeaderIndex = StateHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.StateHeaderName = GetHeadingFromIndex(mappings, (int)StateHeaderIndex);
			}

			if (CountryHeaderIndex != null)
			{
				mappingCmd.CountryHeaderIndex = CountryHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.CountryHeaderName = GetHeadingFromIndex(mappings, (int)CountryHeaderIndex);
			}

			if (PostalCodeHeaderIndex != null)
			{
				mappingCmd.PostalCodeHeaderIndex = PostalCodeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.PostalCodeHeaderName = GetHeadingFromIndex(mappings, (int)PostalCodeHeaderIndex);
			}

			if (AddressRemarksHeaderIndex != null)
			{
				mappingCmd.AddressRemarksHeaderIndex = AddressRemarksHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.AddressRemarksHeaderName = GetHeadingFromIndex(mappings, (int)AddressRemarksHeaderIndex);
			}

			if (AddressTypeHeaderIndex != null)
			{
				mappingCmd.AddressTypeHeaderIndex = AddressTypeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.AddressTypeHeaderName = GetHeadingFromIndex(mappings, (int)AddressTypeHeaderIndex);
			}

			// UsingBillingAddress and UsingShippingAddress are column mappings like the rest. This
			// method saves which column holds them and does not read or act on their values.
			if (UsingBillingAddressHeaderIndex != null)
			{
				mappingCmd.UsingBillingAddressHeaderIndex = UsingBillingAddressHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.UsingBillingAddressHeaderName = GetHeadingFromIndex(mappings, (int)UsingBillingAddressHeaderIndex);
			}

			if (BillingAddress1HeaderIndex != null)
			{
				mappingCmd.BillingAddress1HeaderIndex = BillingAddress1HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingAddress1HeaderName = GetHeadingFromIndex(mappings, (int)BillingAddress1HeaderIndex);
			}

			if (BillingAddress2HeaderIndex != null)
			{
				mappingCmd.BillingAddress2HeaderIndex = BillingAddress2HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingAddress2HeaderName = GetHeadingFromIndex(mappings, (int)BillingAddress2HeaderIndex);
			}

			if (BillingCityHeaderIndex != null)
			{
				mappingCmd.BillingCityHeaderIndex = BillingCityHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingCityHeaderName = GetHeadingFromIndex(mappings, (int)BillingCityHeaderIndex);
			}

			if (BillingStateHeaderIndex != null)
			{
				mappingCmd.BillingStateHeaderIndex = BillingStateHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingStateHeaderName = GetHeadingFromIndex(mappings, (int)BillingStateHeaderIndex);
			}

			if (BillingCountryHeaderIndex != null)
			{
				mappingCmd.BillingCountryHeaderIndex = BillingCountryHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingCountryHeaderName = GetHeadingFromIndex(mappings, (int)BillingCountryHeaderIndex);
			}

			if (BillingPostalCodeHeaderIndex != null)
			{
				mappingCmd.BillingPostalCodeHeaderIndex = BillingPostalCodeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingPostalCodeHeaderName = GetHeadingFromIndex(mappings, (int)BillingPostalCodeHeaderIndex);
			}

			if (BillingAddressRemarksHeaderIndex != null)
			{
				mappingCmd.BillingAddressRemarksHeaderIndex = BillingAddressRemarksHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingAddressRemarksHeaderName = GetHeadingFromIndex(mappings, (int)BillingAddressRemarksHeaderIndex);
			}

			if (BillingAddressTypeHeaderIndex != null)
			{
				mappingCmd.BillingAddressTypeHeaderIndex = BillingAddressTypeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.BillingAddressTypeHeaderName = GetHeadingFromIndex(mappings, (int)BillingAddressTypeHeaderIndex);
			}

			if (UsingShippingAddressHeaderIndex != null)
			{
				mappingCmd.UsingShippingAddressHeaderIndex = UsingShippingAddressHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.UsingShippingAddressHeaderName = GetHeadingFromIndex(mappings, (int)UsingShippingAddressHeaderIndex);
			}

			if (ShippingAddress1HeaderIndex != null)
			{
				mappingCmd.ShippingAddress1HeaderIndex = ShippingAddress1HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingAddress1HeaderName = GetHeadingFromIndex(mappings, (int)ShippingAddress1HeaderIndex);
			}

			if (ShippingAddress2HeaderIndex != null)
			{
				mappingCmd.ShippingAddress2HeaderIndex = ShippingAddress2HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingAddress2HeaderName = GetHeadingFromIndex(mappings, (int)ShippingAddress2HeaderIndex);
			}

			if (ShippingCityHeaderIndex != null)
			{
				mappingCmd.ShippingCityHeaderIndex = ShippingCityHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingCityHeaderName = GetHeadingFromIndex(mappings, (int)ShippingCityHeaderIndex);
			}

			if (ShippingStateHeaderIndex != null)
			{
				mappingCmd.ShippingStateHeaderIndex = ShippingStateHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingStateHeaderName = GetHeadingFromIndex(mappings, (int)ShippingStateHeaderIndex);
			}

			if (ShippingCountryHeaderIndex != null)
			{
				mappingCmd.ShippingCountryHeaderIndex = ShippingCountryHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingCountryHeaderName = GetHeadingFromIndex(mappings, (int)ShippingCountryHeaderIndex);
			}

			if (ShippingPostalCodeHeaderIndex != null)
			{
				mappingCmd.ShippingPostalCodeHeaderIndex = ShippingPostalCodeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingPostalCodeHeaderName = GetHeadingFromIndex(mappings, (int)ShippingPostalCodeHeaderIndex);
			}

			if (ShippingAddressRemarksHeaderIndex != null)
			{
				mappingCmd.ShippingAddressRemarksHeaderIndex = ShippingAddressRemarksHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingAddressRemarksHeaderName = GetHeadingFromIndex(mappings, (int)ShippingAddressRemarksHeaderIndex);
			}

			if (ShippingAddressTypeHeaderIndex != null)
			{
				mappingCmd.ShippingAddressTypeHeaderIndex = ShippingAddressTypeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.ShippingAddressTypeHeaderName = GetHeadingFromIndex(mappings, (int)ShippingAddressTypeHeaderIndex);
			}

			// The ten custom fields are saved one by one in numeric order, and each is
			// independent. If Custom3 is mapped and Custom2 is not, only the Custom3 index and
			// name are stored.
			if (Custom1HeaderIndex != null)
			{
				mappingCmd.Custom1HeaderIndex = Custom1HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom1HeaderName = GetHeadingFromIndex(mappings, (int)Custom1HeaderIndex);
			}

			if (Custom2HeaderIndex != null)
			{
				mappingCmd.Custom2HeaderIndex = Custom2HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom2HeaderName = GetHeadingFromIndex(mappings, (int)Custom2HeaderIndex);
			}

			if (Custom3HeaderIndex != null)
			{
				mappingCmd.Custom3HeaderIndex = Custom3HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom3HeaderName = GetHeadingFromIndex(mappings, (int)Custom3HeaderIndex);
			}

			if (Custom4HeaderIndex != null)
			{
				mappingCmd.Custom4HeaderIndex = Custom4HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom4HeaderName = GetHeadingFromIndex(mappings, (int)Custom4HeaderIndex);
			}

			if (Custom5HeaderIndex != null)
			{
				mappingCmd.Custom5HeaderIndex = Custom5HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom5HeaderName = GetHeadingFromIndex(mappings, (int)Custom5HeaderIndex);
			}

			if (Custom6HeaderIndex != null)
			{
				mappingCmd.Custom6HeaderIndex = Custom6HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom6HeaderName = GetHeadingFromIndex(mappings, (int)Custom6HeaderIndex);
			}

			if (Custom7HeaderIndex != null)
			{
				mappingCmd.Custom7HeaderIndex = Custom7HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom7HeaderName = GetHeadingFromIndex(mappings, (int)Custom7HeaderIndex);
			}

			if (Custom8HeaderIndex != null)
			{
				mappingCmd.Custom8HeaderIndex = Custom8HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom8HeaderName = GetHeadingFromIndex(mappings, (int)Custom8HeaderIndex);
			}

			if (Custom9HeaderIndex != null)
			{
				mappingCmd.Custom9HeaderIndex = Custom9HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom9HeaderName = GetHeadingFromIndex(mappings, (int)Custom9HeaderIndex);
			}

			if (Custom10HeaderIndex != null)
			{
				mappingCmd.Custom10HeaderIndex = Custom10HeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.Custom10HeaderName = GetHeadingFromIndex(mappings, (int)Custom10HeaderIndex);
			}

			// The card fields follow the same pattern. Only the column position and, with headers,
			// its heading go onto the command; no cell values from the file are read here.
			if (CCardTypeHeaderIndex != null)
			{
				mappingCmd.CCardTypeHeaderIndex = CCardTypeHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.CCardTypeHeaderName = GetHeadingFromIndex(mappings, (int)CCardTypeHeaderIndex);
			}

			if (CCardNumHeaderIndex != null)
			{
				mappingCmd.CCardNumHeaderIndex = CCardNumHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.CCardNumHeaderName = GetHeadingFromIndex(mappings, (int)CCardNumHeaderIndex);
			}

			if (CCardSecurityNumHeaderIndex != null)
			{
				mappingCmd.CCardSecurityNumHeaderIndex = CCardSecurityNumHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.CCardSecurityNumHeaderName = GetHeadingFromIndex(mappings, (int)CCardSecurityNumHeaderIndex);
			}

			if (CCardExpDateHeaderIndex != null)
			{
				mappingCmd.CCardExpDateHeaderIndex = CCardExpDateHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.CCardExpDateHeaderName = GetHeadingFromIndex(mappings, (int)CCardExpDateHeaderIndex);
			}

			// IsActive is the last field copied. Once this block runs, the command holds every
			// mapped column this method handles and is ready to execute.
			if (IsActiveHeaderIndex != null)
			{
				mappingCmd.IsActiveHeaderIndex = IsActiveHeaderIndex;

				if (parseResult.HasHeaders)
					mappingCmd.IsActiveHeaderName = GetHeadingFromIndex(mappings, (int)IsActiveHeaderIndex);
			}


			// Only the execute call is inside the try block. An exception thrown by
			// GetHeadingFromIndex or a property setter above is not caught here and still reaches
			// the caller.
			try
			{
				// DataPortal.Execute runs the command through CSLA's data portal. The returned
				// command object is discarded, so nothing from the save flows back to the caller.
				DataPortal.Execute(mappingCmd);
			}
			catch (Exception ex)
			{
				// A failure is logged with its exception and not rethrown. SaveCSVMappings
				// therefore returns normally whether or not the mapping was stored, and the caller
				// cannot tell from the call itself that the save failed.
				log.Error("Error saving import mapping", ex);
			}
		}
	}
}

/*
 * Works out, for a customer import, which CSV column feeds each customer field, and stores each
 * answer in the matching ...HeaderIndex member of the class. FetchMappings loads the saved import
 * mappings through CmdFetchImportMappings. When the parsed file has a header row, it looks each
 * field up by its saved header name and falls back to a heading built from the field name by
 * GetDefaultHeading. Without headers it copies the saved column indices as they are.
 * GetIndexFromHeading and GetHeadingFromIndex scan the parser's header list in opposite
 * directions, and the nested CmdSaveImportMappings command holds one header name and one index per
 * field.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Csla;

using Renrenex.Rapid.Base;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingCustomer : IImpExpMapping
	{
		/// <summary>
		/// One logger shared by all instances. GetCurrentMethod().DeclaringType is evaluated during
		/// static initialisation, so the logger is named after this class and FetchMappings reports
		/// its failures under that name.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Sets every ...HeaderIndex member from the saved mappings and the given parse result, so
		/// each call replaces whatever a previous file left there. It returns nothing and lets no
		/// exception out, so the caller can see the outcome only in the indices themselves. On the
		/// header path an unmatched field ends up null. On the headerless path a field takes
		/// whatever index was saved for it.
		/// </summary>
		public virtual void FetchMappings(CSVParseResult parseResult)
		{
			// A failure while loading the saved mappings or while reading parseResult (a null
			// parseResult throws on the HasHeaders check) is caught below and only logged. The
			// assignments run top to bottom, so a failure partway through leaves the earlier
			// members updated and the later ones holding their values from before the call.
			try
			{
				// Loads the saved mapping record once. Every assignment below reads from this one
				// object, which pairs a saved header name with a saved column index for each
				// field.
				CmdFetchImportMappings mappings = CmdFetchImportMappings.FetchImportMappings();
				
				// With a header row, columns are found by name and the saved indices are not
				// consulted. A file whose columns are in a new order still maps correctly as long
				// as its headings match.
				if (parseResult.HasHeaders)
				{
					// Each field tries its saved header name first and its default heading second.
					// Example: with saved name "Customer Name" and headers Name at 0 and Email at
					// 1, the saved name finds nothing. GetDefaultHeading("Name") then returns
					// "Name", which matches, so NameHeaderIndex becomes 0.
					NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.NameHeaderName, GetDefaultHeading("Name"));
					VendorPermitNumberHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorPermitNumberHeaderName, GetDefaultHeading("VendorPermitNumber"));
					RemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.RemarksHeaderName, GetDefaultHeading("Remarks"));
					// The property name ends in "Id", so the default heading is trimmed.
					// GetDefaultHeading("DefaultPricingSchemeId") gives "DefaultPricingScheme",
					// and a column headed exactly "DefaultPricingSchemeId" matches only if that is
					// the saved name.
					DefaultPricingSchemeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DefaultPricingSchemeIdHeaderName, GetDefaultHeading("DefaultPricingSchemeId"));
					DiscountHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DiscountHeaderName, GetDefaultHeading("Discount"));
					// Trimmed the same way: the fallback here looks for "DefaultPaymentTerms".
					DefaultPaymentTermsIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DefaultPaymentTermsIdHeaderName, GetDefaultHeading("DefaultPaymentTermsId"));
					// The default heading becomes "DefaultOrderTaxCode". This field and the two
					// earlier "Id" fields are the only ones in this list whose default heading
					// differs from the property name.
					DefaultOrderTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DefaultOrderTaxCodeIdHeaderName, GetDefaultHeading("DefaultOrderTaxCodeId"));
					DefaultCarrierHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DefaultCarrierHeaderName, GetDefaultHeading("DefaultCarrier"));
					DefaultPaymentMethodHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DefaultPaymentMethodHeaderName, GetDefaultHeading("DefaultPaymentMethod"));
					ContactNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ContactNameHeaderName, GetDefaultHeading("ContactName"));
					PhoneHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.PhoneHeaderName, GetDefaultHeading("Phone"));
					FaxHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.FaxHeaderName, GetDefaultHeading("Fax"));
					EmailHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.EmailHeaderName, GetDefaultHeading("Email"));
					WebsiteHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.WebsiteHeaderName, GetDefaultHeading("Website"));
					Address1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Address1HeaderName, GetDefaultHeading("Address1"));
					Address2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Address2HeaderName, GetDefaultHeading("Address2"));
					CityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CityHeaderName, GetDefaultHeading("City"));
					StateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.StateHeaderName, GetDefaultHeading("State"));
					CountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CountryHeaderName, GetDefaultHeading("Country"));
					PostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.PostalCodeHeaderName, GetDefaultHeading("PostalCode"));
					AddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.AddressRemarksHeaderName, GetDefaultHeading("AddressRemarks"));
					AddressTypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.AddressTypeHeaderName, GetDefaultHeading("AddressType"));
					// Flag columns such as this one map purely by heading like every other field.
					// Nothing in this method looks at what the column contains.
					UsingBillingAddressHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.UsingBillingAddressHeaderName, GetDefaultHeading("UsingBillingAddress"));
					BillingAddress1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingAddress1HeaderName, GetDefaultHeading("BillingAddress1"));
					BillingAddress2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingAddress2HeaderName, GetDefaultHeading("BillingAddress2"));
					BillingCityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingCityHeaderName, GetDefaultHeading("BillingCity"));
					BillingStateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingStateHeaderName, GetDefaultHeading("BillingState"));
					BillingCountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingCountryHeaderName, GetDefaultHeading("BillingCountry"));
					BillingPostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingPostalCodeHeaderName, GetDefaultHeading("BillingPostalCode"));
					BillingAddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingAddressRemarksHeaderName, GetDefaultHeading("BillingAddressRemarks"));
					BillingAddressTypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.BillingAddressTypeHeaderName, GetDefaultHeading("BillingAddressType"));
					UsingShippingAddressHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.UsingShippingAddressHeaderName, GetDefaultHeading("UsingShippingAddress"));
					ShippingAddress1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingAddress1HeaderName, GetDefaultHeading("ShippingAddress1"));
					ShippingAddress2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingAddress2HeaderName, GetDefaultHeading("ShippingAddress2"));
					ShippingCityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingCityHeaderName, GetDefaultHeading("ShippingCity"));
					ShippingStateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingStateHeaderName, GetDefaultHeading("ShippingState"));
					ShippingCountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingCountryHeaderName, GetDefaultHeading("ShippingCountry"));
					ShippingPostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingPostalCodeHeaderName, GetDefaultHeading("ShippingPostalCode"));
					ShippingAddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingAddressRemarksHeaderName, GetDefaultHeading("ShippingAddressRemarks"));
					ShippingAddressTypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShippingAddressTypeHeaderName, GetDefaultHeading("ShippingAddressType"));
					// The ten custom columns follow the same rule. With no matching saved name and
					// no "CustomN" heading in the file, the index is null.
					Custom1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom1HeaderName, GetDefaultHeading("Custom1"));
					Custom2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom2HeaderName, GetDefaultHeading("Custom2"));
					Custom3HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom3HeaderName, GetDefaultHeading("Custom3"));
					Custom4HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom4HeaderName, GetDefaultHeading("Custom4"));
					Custom5HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom5HeaderName, GetDefaultHeading("Custom5"));
					Custom6HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom6HeaderName, GetDefaultHeading("Custom6"));
					Custom7HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom7HeaderName, GetDefaultHeading("Custom7"));
					Custom8HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom8HeaderName, GetDefaultHeading("Custom8"));
					Custom9HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom9HeaderName, GetDefaultHeading("Custom9"));
					Custom10HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom10HeaderName, GetDefaultHeading("Custom10"));
					// Card columns use the same saved-name-then-default lookup and get no separate
					// handling here.
					CCardTypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CCardTypeHeaderName, GetDefaultHeading("CCardType"));
					CCardNumHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CCardNumHeaderName, GetDefaultHeading("CCardNum"));
					CCardSecurityNumHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CCardSecurityNumHeaderName, GetDefaultHeading("CCardSecurityNum"));
					CCardExpDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CCardExpDateHeaderName, GetDefaultHeading("CCardExpDate"));
					// Last field resolved. Adding a field takes a line here, a line in the
					// headerless branch below, and a matching header name and index on
					// CmdFetchImportMappings.
					IsActiveHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.IsActiveHeaderName, GetDefaultHeading("IsActive"));
				}
				else
				{
					/// if we didn't have headers we have to trust the default mappings
					NameHeaderIndex = mappings.NameHeaderIndex;
					// Positions are taken exactly as saved. If a file's columns are in a different
					// order from the layout the mapping was saved for, values are read from
					// whatever column sits at each saved position. No check against the file's
					// column count is made here.
					VendorPermitNumberHeaderIndex = mappings.VendorPermitNumberHeaderIndex;
					RemarksHeaderIndex = mappings.RemarksHeaderIndex;
					DefaultPricingSchemeIdHeaderIndex = mappings.DefaultPricingSchemeIdHeaderIndex;
					DiscountHeaderIndex = mappings.DiscountHeaderIndex;
					DefaultPaymentTermsIdHeaderIndex = mappings.DefaultPaymentTermsIdHeaderIndex;
					DefaultOrderTaxCodeIdHeaderIndex = mappings.DefaultOrderTaxCodeIdHeaderIndex;
					DefaultCarrierHeaderIndex = mappings.DefaultCarrierHeaderIndex;
					DefaultPaymentMethodHeaderIndex = mappings.DefaultPaymentMethodHeaderIndex;
					ContactNameHeaderIndex = mappings.ContactNameHeaderIndex;
					PhoneHeaderIndex = mappings.PhoneHeaderIndex;
					FaxHeaderIndex = mappings.FaxHeaderIndex;
					EmailHeaderIndex = mappings.EmailHeaderIndex;
					WebsiteHeaderIndex = mappings.WebsiteHeaderIndex;
					Address1HeaderIndex = mappings.Address1HeaderIndex;
					Address2HeaderIndex = mappings.Address2HeaderIndex;
					CityHeaderIndex = mappings.CityHeaderIndex;
					StateHeaderIndex = mappings.StateHeaderIndex;
					CountryHeaderIndex = mappings.CountryHeaderIndex;
					PostalCodeHeaderIndex = mappings.PostalCodeHeaderIndex;
					AddressRemarksHeaderIndex = mappings.AddressRemarksHeaderIndex;
					AddressTypeHeaderIndex = mappings.AddressTypeHeaderIndex;
					// Billing and shipping indices are copied one to one, in the same order as the
					// header branch, so the two branches can be compared line by line.
					UsingBillingAddressHeaderIndex = mappings.UsingBillingAddressHeaderIndex;
					BillingAddress1HeaderIndex = mappings.BillingAddress1HeaderIndex;
					BillingAddress2HeaderIndex = mappings.BillingAddress2HeaderIndex;
					BillingCityHeaderIndex = mappings.BillingCityHeaderIndex;
					BillingStateHeaderIndex = mappings.BillingStateHeaderIndex;
					BillingCountryHeaderIndex = mappings.BillingCountryHeaderIndex;
					BillingPostalCodeHeaderIndex = mappings.BillingPostalCodeHeaderIndex;
					BillingAddressRemarksHeaderIndex = mappings.BillingAddressRemarksHeaderIndex;
					BillingAddressTypeHeaderIndex = mappings.BillingAddressTypeHeaderIndex;
					UsingShippingAddressHeaderIndex = mappings.UsingShippingAddressHeaderIndex;
					ShippingAddress1HeaderIndex = mappings.ShippingAddress1HeaderIndex;
					ShippingAddress2HeaderIndex = mappings.ShippingAddress2HeaderIndex;
					ShippingCityHeaderIndex = mappings.ShippingCityHeaderIndex;
					ShippingStateHeaderIndex = mappings.ShippingStateHeaderIndex;
					ShippingCountryHeaderIndex = mappings.ShippingCountryHeaderIndex;
					ShippingPostalCodeHeaderIndex = mappings.ShippingPostalCodeHeaderIndex;
					ShippingAddressRemarksHeaderIndex = mappings.ShippingAddressRemarksHeaderIndex;
					ShippingAddressTypeHeaderIndex = mappings.ShippingAddressTypeHeaderIndex;
					// A null saved index for a custom column stays null.
					Custom1HeaderIndex = mappings.Custom1HeaderIndex;
					Custom2HeaderIndex = mappings.Custom2HeaderIndex;
					Custom3HeaderIndex = mappings.Custom3HeaderIndex;
					Custom4HeaderIndex = mappings.Custom4HeaderIndex;
					Custom5HeaderIndex = mappings.Custom5HeaderIndex;
					Custom6HeaderIndex = mappings.Custom6HeaderIndex;
					Custom7HeaderIndex = mappings.Custom7HeaderIndex;
					Custom8HeaderIndex = mappings.Custom8HeaderIndex;
					Custom9HeaderIndex = mappings.Custom9HeaderIndex;
					Custom10HeaderIndex = mappings.Custom10HeaderIndex;
					
					// Card field positions are copied like the others.
					CCardTypeHeaderIndex = mappings.CCardTypeHeaderIndex;
					CCardNumHeaderIndex = mappings.CCardNumHeaderIndex;
					CCardSecurityNumHeaderIndex = mappings.CCardSecurityNumHeaderIndex;
					CCardExpDateHeaderIndex = mappings.CCardExpDateHeaderIndex;
					// Final copy. Both branches assign the same set of members, so after a
					// successful call none keeps a value from an earlier file.
					IsActiveHeaderIndex = mappings.IsActiveHeaderIndex;
				}
			}
			catch (Exception e)
			{
				// Logs with the exception attached and returns normally. The message names the
				// database load, but the same handler also catches failures from the header
				// lookups and from a null parseResult.
				log.Error("Error fetching import mappings from database", e);
			}
		}

		/// <summary>
		/// Builds the fallback heading from a property name by dropping a trailing "Id". Example:
		/// "DefaultPaymentTermsId" becomes "DefaultPaymentTerms", while "Email" comes back
		/// unchanged.
		/// </summary>
		protected virtual string GetDefaultHeading(string propertyName)
		{
			// The comparison is case-sensitive, so a name ending in "ID" or "id" is returned as
			// is. A null propertyName throws here.
			if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
			{
				// Removes exactly the last two characters, which the check above guarantees are
				// "Id". For "DefaultOrderTaxCodeId" (length 21) this is Substring(0, 19), giving
				// "DefaultOrderTaxCode".
				return propertyName.Substring(0, propertyName.Length - 2);
			}

			// Any other name is used as its own heading.
			return propertyName;
		}

		/// <summary>
		/// Finds a column by the saved header name first and by the default heading second,
		/// returning the first hit, or null when neither heading appears in the file. A saved name
		/// that matches always wins, even if another column carries the default heading. Example:
		/// with Phone at 2 and Telephone at 5, saved name "Telephone" and default "Phone", the
		/// result is 5.
		/// </summary>
		protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, String savedHeader, String defaultHeader)
		{
			// Saved name first. A null savedHeader is still searched and matches only a mapping
			// whose ImportHeader is also null.
			int? retVal = GetIndexFromHeading(headers, savedHeader);
			if (retVal != null)
			{
				return retVal;
			}

			// Reached only when the saved name is not among the file's headers.
			retVal = GetIndexFromHeading(headers, defaultHeader);
			if (retVal != null)
			{
				return retVal;
			}

			// Null here means neither heading was found, and FetchMappings stores that null
			// directly as the field's index.
			return retVal;
		}

		/// <summary>
		/// Scans the list in order and returns the ImportIndex of the first mapping whose
		/// ImportHeader equals header, or null when none does. The comparison is string ==, so it
		/// is ordinal and case-sensitive: "email" does not match "Email", and leading or trailing
		/// spaces count. With duplicate headings only the first in list order is ever found; Name
		/// at 0 and Name at 3 gives 0.
		/// </summary>
		protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
		{
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
			{
				if (mapping.ImportHeader == header)
				{
					return mapping.ImportIndex;
				}
			}

			// No heading matched, so GetIndexFromHeadingOrDefault moves on to its next candidate.
			return null;
		}

		/// <summary>
		/// Reverse lookup. It returns the ImportHeader of the first mapping whose ImportIndex
		/// equals index, or null when no mapping has that position. Like the forward lookup, it
		/// makes one pass over the list per call.
		/// </summary>
		protected virtual String GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
		{
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
			{
				// If two mappings share an index, the first one in list order decides which
				// heading is returned.
				if (mapping.ImportIndex == index)
				{
					return mapping.ImportHeader;
				}
			}

			// Null also comes back when the matching mapping's own header is null, so the result
			// alone does not tell the two cases apart.
			return null;
		}
		#region ImportMappings Data Retrieval
		#region CmdSaveImportMappings
		private partial class CmdSaveImportMappings : RenrenexCommandBase
		{
			#region Base Properties
			/// <summary>
			/// CmdSaveImportMappings holds one string header name and one nullable int index per
			/// customer field. Its properties are plain get/set wrappers with no validation, so any
			/// name or index, including null, is stored exactly as given.
			/// </summary>
			private string _NameHeaderName;
			/// <summary>
			/// Every property in this class carries the PrimarySerializable attribute, and a new
			/// name/index pair follows the same pattern.
			/// </summary>
			[PrimarySerializable]
			public string NameHeaderName
			{
				get { return _NameHeaderName; }
				set { _NameHeaderName = value; }
			}
			/// <summary>
			/// Null is a valid index here, matching the fetched mappings whose indices
			/// FetchMappings copies unchanged when a file has no headers.
			/// </summary>
			[PrimarySerializable]
			public int? NameHeaderIndex
			{
				get { return _NameHeaderIndex; }
				set { _NameHeaderIndex = value; }
			}
			private string _VendorPermitNumberHeaderName;
			[PrimarySerializable]
			public string VendorPermitNumberHeaderName
			{
				get { return _VendorPermitNumberHeaderName; }
				set { _VendorPermitNumberHeaderName = value; }
			}
			[PrimarySerializable]
			public int? VendorPermitNumberHeaderIndex
			{
				get { return _VendorPermitNumberHeaderIndex; }
				set { _VendorPermitNumberHeaderIndex = value; }
			}
			private string _RemarksHeaderName;
			[PrimarySerializable]
			public string RemarksHeaderName
			{
				get { return _RemarksHeaderName; }
				set { _RemarksHeaderName = value; }
			}
			[PrimarySerializable]
			public int? RemarksHeaderIndex
			{
				get { return _RemarksHeaderIndex; }
				set { _RemarksHeaderIndex = value; }
			}
			/// <summary>
			/// The property keeps the "Id" suffix in its name, while the default heading that
			/// FetchMappings builds for this field drops it.
			/// </summary>
			private string _DefaultPricingSchemeIdHeaderName;
			[PrimarySerializable]
			public string DefaultPricingSchemeIdHeaderName
			{
				get { return _DefaultPricingSchemeIdHeaderName; }
				set { _DefaultPricingSchemeIdHeaderName = value; }
			}
			[PrimarySerializable]
			public int? DefaultPricingSchemeIdHeaderIndex
			{
				get { return _DefaultPricingSchemeIdHeaderIndex; }
				set { _DefaultPricingSchemeIdHeaderIndex = value; }
			}
			private string _DiscountHeaderName;
			[PrimarySerializable]
			public string DiscountHeaderName
			{
				get { return _DiscountHeaderName; }
				set { _DiscountHeaderName = value; }
			}
			[PrimarySerializable]
			public int? DiscountHeaderIndex
			{
				get { return _DiscountHeaderIndex; }
				set { _DiscountHeaderIndex = value; }
			}
			private string _DefaultPaymentTermsIdHeaderName;
			[PrimarySerializable]
			public string DefaultPaymentTermsIdHeaderName
			{
				get { return _DefaultPaymentTermsIdHeaderName; }
				set { _DefaultPaymentTermsIdHeaderName = value; }
			}
			[PrimarySerializable]
			public int? DefaultPaymentTermsIdHeaderIndex
			{
				get { return _DefaultPaymentTermsIdHeaderIndex; }
				set { _DefaultPaymentTermsIdHeaderIndex = value; }
			}
			private string _DefaultOrderTaxCodeIdHeaderName;
			[PrimarySerializable]
			public string DefaultOrderTaxCodeIdHeaderName
			{
				get { return _DefaultOrderTaxCodeIdHeaderName; }
				set { _DefaultOrderTaxCodeIdHeaderName = value; }
			}
			[PrimarySerializable]
			public int? DefaultOrderTaxCodeIdHeaderIndex
			{
				get { return _DefaultOrderTaxCodeIdHeaderIndex; }
				set { _DefaultOrderTaxCodeIdHeaderIndex = value; }
			}
			private string _DefaultCarrierHeaderName;
			[PrimarySerializable]
			public string DefaultCarrierHeaderName
			{
				get { return _DefaultCarrierHeaderName; }
				set { _DefaultCarrierHeaderName = value; }
			}
			[PrimarySerializable]
			public int? DefaultCarrierHeaderIndex
			{
				get { return _DefaultCarrierHeaderIndex; }
				set { _DefaultCarrierHeaderIndex = value; }
			}
			private string _DefaultPaymentMethodHeaderName;
			[PrimarySerializable]
			public string DefaultPaymentMethodHeaderName
			{
				get { return _DefaultPaymentMethodHeaderName; }
				set { _DefaultPaymentMethodHeaderName = value; }
			}
			[PrimarySerializable]
			public int? DefaultPaymentMethodHeaderIndex
			{
				get { return _DefaultPaymentMethodHeaderIndex; }
				set { _DefaultPaymentMethodHeaderIndex = value; }
			}
			private string _ContactNameHeaderName;
			[PrimarySerializable]
			public string ContactNameHeaderName
			{
				get { return _ContactNameHeaderName; }
				set { _ContactNameHeaderName = value; }
			}
			[PrimarySerializable]
			public int? ContactNameHeaderIndex
			{
				get { return _ContactNameHeaderIndex; }
				set { _ContactNameHeaderIndex = value; }
			}
			private string _PhoneHeaderName;
			[PrimarySerializable]
			public string PhoneHeaderName
			{
				get { return _PhoneHeaderName; }
				set { _PhoneHeaderName = value; }
			}
			[PrimarySerializable]
			public int? PhoneHeaderIndex
			{
				get { return _PhoneHeaderIndex; }
				set { _PhoneHeaderIndex = value; }
			}
			private string _FaxHeaderName;
			[PrimarySerializable]
			public string FaxHeaderName
			{
				get { return _FaxHeaderName; }
				set { _FaxHeaderName = value; }
			}
			[PrimarySerializable]
			public int? FaxHeaderIndex
			{
				get { return _FaxHeaderIndex; }
				set { _FaxHeaderIndex = value; }
			}
			private string _EmailHeaderName;
			[PrimarySerializable]
			public string EmailHeaderName
			{
				get { return _EmailHeaderName; }
				set { _EmailHeaderName = value; }
			}
			[PrimarySerializable]
			public int? EmailHeaderIndex
			{
				get { return _EmailHeaderIndex; }
				set { _EmailHeaderIndex = value; }
			}
			private string _WebsiteHeaderName;
			[PrimarySerializable]
			public string WebsiteHeaderName
			{
				get { return _WebsiteHeaderName; }
				set { _WebsiteHeaderName = value; }
			}
			[PrimarySerializable]
			public int? WebsiteHeaderIndex
			{
				get { return _WebsiteHeaderIndex; }
				set { _WebsiteHeaderIndex = value; }
			}
			private string _Address1HeaderName;
			[PrimarySerializable]
			public string Address1HeaderName
			{
				get { return _Address1HeaderName; }
				set { _Address1HeaderName = value; }
			}
			[PrimarySerializable]
			public int? Address1HeaderIndex
			{
				get { return _Address1HeaderIndex; }
				set { _Address1HeaderIndex = value; }
			}
			private string _Address2HeaderName;
			[PrimarySerializable]
			public string Address2HeaderName
			{
				get { return _Address2HeaderName; }
				set { _Address2HeaderName = value; }
			}
			[PrimarySerializable]
			public int? Address2HeaderIndex
			{
				get { return _Address2HeaderIndex; }
				set { _Address2HeaderIndex = value; }
			}
			private string _CityHeaderName;
			[PrimarySerializable]
			public string CityHeaderName
			{
				get { return _CityHeaderName; }
				set { _CityHeaderName = value; }
			}
			[PrimarySerializable]
			public int? CityHeaderIndex
			{
				get { return _CityHeaderIndex; }
				set { _CityHeaderIndex = value; }
			}
			private string _StateHeaderName;
			[PrimarySerializable]
			public string StateHeaderName
			{
				get { return _StateHeaderName; }
				set { _StateHeaderName = value; }
			}
			[PrimarySerializable]
			public int? StateHeaderIndex
			{
				get { return _StateHeaderIndex; }
				set { _StateHeaderIndex = value; }
			}
			private string _CountryHeaderName;
			[PrimarySerializable]
			public string CountryHeaderName
			{
				get { return _CountryHeaderName; }
				set { _CountryHeaderName = value; }
			}
			[PrimarySerializable]
			public int? CountryHeaderIndex
			{
				get { return _CountryHeaderIndex; }
				set { _CountryHeaderIndex = value; }
			}
			private string _PostalCodeHeaderName;
			[PrimarySerializable]
			public string PostalCodeHeaderName
			{
				get { return _PostalCodeHeaderName; }
				set { _PostalCodeHeaderName = value; }
			}
			[PrimarySerializable]
			public int? PostalCodeHeaderIndex
			{
				get { return _PostalCodeHeaderIndex; }
				set { _PostalCodeHeaderIndex = value; }
			}
			private string _AddressRemarksHeaderName;
			[PrimarySerializable]
			public string AddressRemarksHeaderName
			{
				get { return _AddressRemarksHeaderName; }
				set { _AddressRemarksHeaderName = value; }
			}
			[PrimarySerializable]
			public int? AddressRemarksHeaderIndex
			{
				get { return _AddressRemarksHeaderIndex; }
				set { _AddressRemarksHeaderIndex = value; }
			}
			private string _AddressTypeHeaderName;
			[PrimarySerializable]
			public string AddressTypeHeaderName
			{
				get { return _AddressTypeHeaderName; }
				set { _AddressTypeHeaderName = value; }
			}
			[PrimarySerializable]
			public int? AddressTypeHeaderIndex
			{
				get { return _AddressTypeHeaderIndex; }
				set { _AddressTypeHeaderIndex = value; }
			}
			private string _UsingBillingAddressHeaderName;
			[PrimarySerializable]
			public string UsingBillingAddressHeaderName
			{
				get { return _UsingBillingAddressHeaderName; }
				set { _UsingBillingAddressHeaderName = value; }
			}
			[PrimarySerializable]
			public int? UsingBillingAddressHeaderIndex
			{
				get { return _UsingBillingAddressHeaderIndex; }
				set { _UsingBillingAddressHeaderIndex = value; }
			}
			/// <summary>
			/// Billing address pairs mirror the general address pairs. Each stores its header name
			/// and its index independently, so nothing here keeps the two consistent with each
			/// other.
			/// </summary>
			private string _BillingAddress1HeaderName;
			[PrimarySerializable]
			public string BillingAddress1HeaderName
			{
				get { return _BillingAddress1HeaderName; }
				set { _BillingAddress1HeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingAddress1HeaderIndex
			{
				get { return _BillingAddress1HeaderIndex; }
				set { _BillingAddress1HeaderIndex = value; }
			}
			private string _BillingAddress2HeaderName;
			[PrimarySerializable]
			public string BillingAddress2HeaderName
			{
				get { return _BillingAddress2HeaderName; }
				set { _BillingAddress2HeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingAddress2HeaderIndex
			{
				get { return _BillingAddress2HeaderIndex; }
				set { _BillingAddress2HeaderIndex = value; }
			}
			private string _BillingCityHeaderName;
			[PrimarySerializable]
			public string BillingCityHeaderName
			{
				get { return _BillingCityHeaderName; }
				set { _BillingCityHeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingCityHeaderIndex
			{
				get { return _BillingCityHeaderIndex; }
				set { _BillingCityHeaderIndex = value; }
			}
			private string _BillingStateHeaderName;
			[PrimarySerializable]
			public string BillingStateHeaderName
			{
				get { return _BillingStateHeaderName; }
				set { _BillingStateHeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingStateHeaderIndex
			{
				get { return _BillingStateHeaderIndex; }
				set { _BillingStateHeaderIndex = value; }
			}
			private string _BillingCountryHeaderName;
			[PrimarySerializable]
			public string BillingCountryHeaderName
			{
				get { return _BillingCountryHeaderName; }
				set { _BillingCountryHeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingCountryHeaderIndex
			{
				get { return _BillingCountryHeaderIndex; }
				set { _BillingCountryHeaderIndex = value; }
			}
			private string _BillingPostalCodeHeaderName;
			[PrimarySerializable]
			public string BillingPostalCodeHeaderName
			{
				get { return _BillingPostalCodeHeaderName; }
				set { _BillingPostalCodeHeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingPostalCodeHeaderIndex
			{
				get { return _BillingPostalCodeHeaderIndex; }
				set { _BillingPostalCodeHeaderIndex = value; }
			}
			private string _BillingAddressRemarksHeaderName;
			[PrimarySerializable]
			public string BillingAddressRemarksHeaderName
			{
				get { return _BillingAddressRemarksHeaderName; }
				set { _BillingAddressRemarksHeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingAddressRemarksHeaderIndex
			{
				get { return _BillingAddressRemarksHeaderIndex; }
				set { _BillingAddressRemarksHeaderIndex = value; }
			}
			private string _BillingAddressTypeHeaderName;
			[PrimarySerializable]
			public string BillingAddressTypeHeaderName
			{
				get { return _BillingAddressTypeHeaderName; }
				set { _BillingAddressTypeHeaderName = value; }
			}
			[PrimarySerializable]
			public int? BillingAddressTypeHeaderIndex
			{
				get { return _BillingAddressTypeHeaderIndex; }
				set { _BillingAddressTypeHeaderIndex = value; }
			}
			private string _UsingShippingAddressHeaderName;
			[PrimarySerializable]
			public string UsingShippingAddressHeaderName
			{
				get { return _UsingShippingAddressHeaderName; }
				set { _UsingShippingAddressHeaderName = value; }
			}
			[PrimarySerializable]
			public int? UsingShippingAddressHeaderIndex
			{
				get { return _UsingShippingAddressHeaderIndex; }
				set { _UsingShippingAddressHeaderIndex = value; }
			}
			/// <summary>
			/// Shipping address pairs use the same layout as billing.
			/// </summary>
			private string _ShippingAddress1HeaderName;
			[PrimarySerializable]
			public string ShippingAddress1HeaderName
			{
				get { return _ShippingAddress1HeaderName; }
				set { _ShippingAddress1HeaderName = value; }
			}
			[PrimarySerializable]
			public int? ShippingAddress1HeaderIndex
			{
				get { return _ShippingAddress1HeaderIndex; }
				set { _ShippingAddress1HeaderIndex = value; }
			}
			private string _ShippingAddress2HeaderName;
			[PrimarySerializable]
			public string ShippingAddress2HeaderName
			{
				get { return _ShippingAddress2HeaderName; }
				set { _ShippingAddress2HeaderName = value; }
			}
			[PrimarySerializable]
			public int? ShippingAddress2HeaderIndex
			{
				get { return _ShippingAddress2HeaderIndex; }
				set { _ShippingAddress2HeaderIndex = value; }
			}
			private string _ShippingCityHeaderName;
			[PrimarySerializable]
			public string ShippingCityHeaderName
			{
				get { return _ShippingCityHeaderName; }
				set { _ShippingCityHeaderName = value; }
			}
			/// <summary>
			/// Header-name fields for shipping state through the active flag, declared in the same
			/// order in which FetchMappings resolves those fields.
			/// </summary>
			private string _ShippingStateHeaderName;
			private string _ShippingCountryHeaderName;
			private string _ShippingPostalCodeHeaderName;
			private string _ShippingAddressRemarksHeaderName;
			private string _ShippingAddressTypeHeaderName;
			private string _Custom1HeaderName;
			private string _Custom2HeaderName;
			private string _Custom3HeaderName;
			private string _Custom4HeaderName;
			private string _Custom5HeaderName;
			private string _Custom6HeaderName;
			private string _Custom7HeaderName;
			private string _Custom8HeaderName;
			private string _Custom9HeaderName;
			private string _Custom10HeaderName;
			/// <summary>
			/// Card field header names are held as plain strings, the same as every other header
			/// name in this class.
			/// </summary>
			private string _CCardTypeHeaderName;
			private string _CCardNumHeaderName;
			private string _CCardSecurityNumHeaderName;
			private string _CCardExpDateHeaderName;
			private string _IsActiveHeaderName;
			#endregion
		}
		#endregion
		#endregion
	}
}

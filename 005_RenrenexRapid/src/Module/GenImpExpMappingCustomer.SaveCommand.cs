/*
 * Saves a customer import column mapping by calling the stored procedure
 * IMPORT_CustomerSaveMapping once. The command carries a pair of values for each customer field: a
 * header name string and a nullable header index. A caller sets the pairs it has and then runs the
 * command. DataPortal_ExecuteBody gets a connection from ConnectionManager and adds the logged-in
 * user's id. It then adds one parameter for each non-null name or index, named with an @ prefix,
 * and executes the call. Unset fields are left off the call entirely rather than sent as nulls, so
 * the procedure receives only the mapped columns.
 */
using System.Data;
using Renrenex.Rapid.Base;
using Csla;
using SqlDB = System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingCustomer : IImpExpMapping
    {
        #region Criteria

        private partial class CmdSaveImportMappings : RenrenexCommandBase
        {
            #region ShippingCityHeaderIndex
            public int? ShippingCityHeaderIndex
            {
                get { return _ShippingCityHeaderIndex; }
                // Stores the value as given, with no range check, no comparison against a column
                // count and no change notification. A negative index, or one past the last column,
                // therefore reaches the procedure unchanged; the same holds for every setter here.
                set { _ShippingCityHeaderIndex = value; }
            }
            #endregion

            #region ShippingStateHeaderName
            /// <summary>
            /// Header text for the shipping state, paired with ShippingStateHeaderIndex. The two
            /// are checked separately, so a field can be saved with a name, an index, both or
            /// neither. An empty string is not null and is sent as an empty value rather than
            /// omitted.
            /// </summary>
            public string ShippingStateHeaderName
            {
                get { return _ShippingStateHeaderName; }
                set { _ShippingStateHeaderName = value; }
            }
            #endregion

            #region ShippingStateHeaderIndex
            public int? ShippingStateHeaderIndex
            {
                get { return _ShippingStateHeaderIndex; }
                set { _ShippingStateHeaderIndex = value; }
            }
            #endregion

            #region ShippingCountryHeaderName
            /// <summary>
            /// Values are read only when DataPortal_ExecuteBody runs, so whatever is set at that
            /// moment is what gets saved. Changing the property after execution has no effect on
            /// the call already made.
            /// </summary>
            public string ShippingCountryHeaderName
            {
                get { return _ShippingCountryHeaderName; }
                set { _ShippingCountryHeaderName = value; }
            }
            #endregion

            #region ShippingCountryHeaderIndex
            public int? ShippingCountryHeaderIndex
            {
                get { return _ShippingCountryHeaderIndex; }
                set { _ShippingCountryHeaderIndex = value; }
            }
            #endregion

            #region ShippingPostalCodeHeaderName
            /// <summary>
            /// Shipping postal code header text. AddWithValue infers an nvarchar parameter sized
            /// from the string it is given, so no length is declared or enforced here.
            /// </summary>
            public string ShippingPostalCodeHeaderName
            {
                get { return _ShippingPostalCodeHeaderName; }
                set { _ShippingPostalCodeHeaderName = value; }
            }
            #endregion

            #region ShippingPostalCodeHeaderIndex
            /// <summary>
            /// Shipping postal code position. It is never compared with
            /// ShippingPostalCodeHeaderName, so a name and an index pointing at different columns
            /// are both saved as given.
            /// </summary>
            public int? ShippingPostalCodeHeaderIndex
            {
                get { return _ShippingPostalCodeHeaderIndex; }
                set { _ShippingPostalCodeHeaderIndex = value; }
            }
            #endregion

            #region ShippingAddressRemarksHeaderName
            /// <summary>
            /// Remarks for the shipping address have their own mapping. It is separate from the
            /// customer-level RemarksHeaderName and from the primary and billing AddressRemarks
            /// fields, and each of these goes to its own procedure parameter.
            /// </summary>
            public string ShippingAddressRemarksHeaderName
            {
                get { return _ShippingAddressRemarksHeaderName; }
                set { _ShippingAddressRemarksHeaderName = value; }
            }
            #endregion

            #region ShippingAddressRemarksHeaderIndex
            public int? ShippingAddressRemarksHeaderIndex
            {
                get { return _ShippingAddressRemarksHeaderIndex; }
                set { _ShippingAddressRemarksHeaderIndex = value; }
            }
            #endregion

            #region ShippingAddressTypeHeaderName
            /// <summary>
            /// Shipping address type closes the shipping group. The shipping-related pairs,
            /// UsingShippingAddress included, are all independent of each other, so any subset of
            /// them may be sent.
            /// </summary>
            public string ShippingAddressTypeHeaderName
            {
                get { return _ShippingAddressTypeHeaderName; }
                set { _ShippingAddressTypeHeaderName = value; }
            }
            #endregion

            #region ShippingAddressTypeHeaderIndex
            public int? ShippingAddressTypeHeaderIndex
            {
                get { return _ShippingAddressTypeHeaderIndex; }
                set { _ShippingAddressTypeHeaderIndex = value; }
            }
            #endregion

            #region Custom1HeaderName
            public string Custom1HeaderName
            {
                get { return _Custom1HeaderName; }
                set { _Custom1HeaderName = value; }
            }
            #endregion

            #region Custom1HeaderIndex
            public int? Custom1HeaderIndex
            {
                get { return _Custom1HeaderIndex; }
                set { _Custom1HeaderIndex = value; }
            }
            #endregion

            #region Custom2HeaderName
            public string Custom2HeaderName
            {
                get { return _Custom2HeaderName; }
                set { _Custom2HeaderName = value; }
            }
            #endregion

            #region Custom2HeaderIndex
            public int? Custom2HeaderIndex
            {
                get { return _Custom2HeaderIndex; }
                set { _Custom2HeaderIndex = value; }
            }
            #endregion

            #region Custom3HeaderName
            public string Custom3HeaderName
            {
                get { return _Custom3HeaderName; }
                set { _Custom3HeaderName = value; }
            }
            #endregion

            #region Custom3HeaderIndex
            public int? Custom3HeaderIndex
            {
                get { return _Custom3HeaderIndex; }
                set { _Custom3HeaderIndex = value; }
            }
            #endregion

            #region Custom4HeaderName
            public string Custom4HeaderName
            {
                get { return _Custom4HeaderName; }
                set { _Custom4HeaderName = value; }
            }
            #endregion

            #region Custom4HeaderIndex
            public int? Custom4HeaderIndex
            {
                get { return _Custom4HeaderIndex; }
                set { _Custom4HeaderIndex = value; }
            }
            #endregion

            #region Custom5HeaderName
            public string Custom5HeaderName
            {
                get { return _Custom5HeaderName; }
                set { _Custom5HeaderName = value; }
            }
            #endregion

            #region Custom5HeaderIndex
            public int? Custom5HeaderIndex
            {
                get { return _Custom5HeaderIndex; }
                set { _Custom5HeaderIndex = value; }
            }
            #endregion

            #region Custom6HeaderName
            public string Custom6HeaderName
            {
                get { return _Custom6HeaderName; }
                set { _Custom6HeaderName = value; }
            }
            #endregion

            #region Custom6HeaderIndex
            public int? Custom6HeaderIndex
            {
                get { return _Custom6HeaderIndex; }
                set { _Custom6HeaderIndex = value; }
            }
            #endregion

            #region Custom7HeaderName
            public string Custom7HeaderName
            {
                get { return _Custom7HeaderName; }
                set { _Custom7HeaderName = value; }
            }
            #endregion

            #region Custom7HeaderIndex
            public int? Custom7HeaderIndex
            {
                get { return _Custom7HeaderIndex; }
                set { _Custom7HeaderIndex = value; }
            }
            #endregion

            #region Custom8HeaderName
            public string Custom8HeaderName
            {
                get { return _Custom8HeaderName; }
                set { _Custom8HeaderName = value; }
            }
            #endregion

            #region Custom8HeaderIndex
            public int? Custom8HeaderIndex
            {
                get { return _Custom8HeaderIndex; }
                set { _Custom8HeaderIndex = value; }
            }
            #endregion

            #region Custom9HeaderName
            public string Custom9HeaderName
            {
                get { return _Custom9HeaderName; }
                set { _Custom9HeaderName = value; }
            }
            #endregion

            #region Custom9HeaderIndex
            public int? Custom9HeaderIndex
            {
                get { return _Custom9HeaderIndex; }
                set { _Custom9HeaderIndex = value; }
            }
            #endregion

            #region Custom10HeaderName
            /// <summary>
            /// Custom10 is the last slot. No loop runs over the custom slots; each of the ten is
            /// wired by hand in the execute body.
            /// </summary>
            public string Custom10HeaderName
            {
                get { return _Custom10HeaderName; }
                set { _Custom10HeaderName = value; }
            }
            #endregion

            #region Custom10HeaderIndex
            public int? Custom10HeaderIndex
            {
                get { return _Custom10HeaderIndex; }
                set { _Custom10HeaderIndex = value; }
            }
            #endregion

            #region CCardTypeHeaderName
            /// <summary>
            /// Header name of the card-type column. Like every pair here, it records where a value
            /// sits in the import file, holding only a header string and, separately, a position.
            /// </summary>
            public string CCardTypeHeaderName
            {
                get { return _CCardTypeHeaderName; }
                set { _CCardTypeHeaderName = value; }
            }
            #endregion

            #region CCardTypeHeaderIndex
            public int? CCardTypeHeaderIndex
            {
                get { return _CCardTypeHeaderIndex; }
                set { _CCardTypeHeaderIndex = value; }
            }
            #endregion

            #region CCardNumHeaderName
            public string CCardNumHeaderName
            {
                get { return _CCardNumHeaderName; }
                set { _CCardNumHeaderName = value; }
            }
            #endregion

            #region CCardNumHeaderIndex
            public int? CCardNumHeaderIndex
            {
                get { return _CCardNumHeaderIndex; }
                set { _CCardNumHeaderIndex = value; }
            }
            #endregion

            #region CCardSecurityNumHeaderName
            public string CCardSecurityNumHeaderName
            {
                get { return _CCardSecurityNumHeaderName; }
                set { _CCardSecurityNumHeaderName = value; }
            }
            #endregion

            #region CCardSecurityNumHeaderIndex
            public int? CCardSecurityNumHeaderIndex
            {
                get { return _CCardSecurityNumHeaderIndex; }
                set { _CCardSecurityNumHeaderIndex = value; }
            }
            #endregion

            #region CCardExpDateHeaderName
            /// <summary>
            /// Expiry-date column mapping. No date parsing happens here: the header name is passed
            /// as a string and the index as an int.
            /// </summary>
            public string CCardExpDateHeaderName
            {
                get { return _CCardExpDateHeaderName; }
                set { _CCardExpDateHeaderName = value; }
            }
            #endregion

            #region CCardExpDateHeaderIndex
            public int? CCardExpDateHeaderIndex
            {
                get { return _CCardExpDateHeaderIndex; }
                set { _CCardExpDateHeaderIndex = value; }
            }
            #endregion

            #region IsActiveHeaderName
            /// <summary>
            /// The IsActive pair is the last mapping the execute body handles.
            /// </summary>
            public string IsActiveHeaderName
            {
                get { return _IsActiveHeaderName; }
                set { _IsActiveHeaderName = value; }
            }
            #endregion

            #region IsActiveHeaderIndex
            /// <summary>
            /// Declared int? like the other indices, although the execute body tests it with
            /// HasValue rather than != null.
            /// </summary>
            public int? IsActiveHeaderIndex
            {
                get { return _IsActiveHeaderIndex; }
                set { _IsActiveHeaderIndex = value; }
            }
            #endregion

            /// <summary>
            /// Builds and runs a single stored-procedure call. The user id always goes in, and each
            /// mapping property contributes a parameter only when it holds a value. Nothing is read
            /// back, so success shows only as the absence of an exception.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                // The outer using disposes the manager when the method ends, after the inner block
                // has already disposed the command. The command's lifetime therefore always sits
                // inside the manager's.
                using (ConnectionManager cnnMgr = ConnectionManager.GetManager())
                {
                    // The command is created from this connection and runs on it. No Open call or
                    // transaction handling appears here, so the connection is used in whatever
                    // state the manager returns it.
                    SqlDB.SqlConnection cnn = cnnMgr.Connection;

                    using (SqlDB.SqlCommand cmd = cnn.CreateCommand())
                    {
                        // For a stored-procedure command, SqlClient binds parameters by name, so
                        // the order of the AddWithValue calls below has no effect. Only each name
                        // has to match one the procedure declares.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // CommandText holds only the procedure name. No SQL text is assembled, and
                        // every value travels as a parameter.
                        cmd.CommandText = "IMPORT_CustomerSaveMapping";

                        // Added before any mapping field and unconditionally. The value comes from
                        // CurrentSession when the command executes, so the mapping is saved under
                        // whoever is logged in at that moment.
                        cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

                        // Each field follows one pattern: add a parameter only when the property
                        // is non-null. Leaving it off rather than sending DBNull means SQL Server
                        // applies the procedure's declared default for that parameter. SQL Server
                        // raises an error for any omitted parameter that has no default.
                        if (NameHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@NameHeaderName", NameHeaderName);
                        }
                        // Example: NameHeaderName = "Name" with NameHeaderIndex = null produces
                        // @NameHeaderName only, while setting both to "Name" and 2 produces two
                        // parameters. The index check is independent of the name check.
                        if (NameHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@NameHeaderIndex", NameHeaderIndex);
                        }

                        // The VendorPermitNumber pair is handled exactly like Name. The two blocks
                        // of each pair never depend on each other or on any other pair.
                        if (VendorPermitNumberHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@VendorPermitNumberHeaderName", VendorPermitNumberHeaderName);
                        }
                        if (VendorPermitNumberHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@VendorPermitNumberHeaderIndex", VendorPermitNumberHeaderIndex);
                        }

                        // Customer-level remarks column. It is distinct from AddressRemarks,
                        // BillingAddressRemarks and ShippingAddressRemarks, which have their own
                        // parameters further down.
                        if (RemarksHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@RemarksHeaderName", RemarksHeaderName);
                        }
                        if (RemarksHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@RemarksHeaderIndex", RemarksHeaderIndex);
                        }

                        // DefaultPricingSchemeId, DefaultPaymentTermsId and DefaultOrderTaxCodeId
                        // are still column mappings. Each is a header name and a position, sent as
                        // a string and an int, with no id lookup or validation at this point.
                        if (DefaultPricingSchemeIdHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultPricingSchemeIdHeaderName", DefaultPricingSchemeIdHeaderName);
                        }
                        if (DefaultPricingSchemeIdHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultPricingSchemeIdHeaderIndex", DefaultPricingSchemeIdHeaderIndex);
                        }

                        // Discount mapping. Only the header name and position are sent; no numeric
                        // discount value is involved here.
                        if (DiscountHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@DiscountHeaderName", DiscountHeaderName);
                        }
                        if (DiscountHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@DiscountHeaderIndex", DiscountHeaderIndex);
                        }

                        if (DefaultPaymentTermsIdHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultPaymentTermsIdHeaderName", DefaultPaymentTermsIdHeaderName);
                        }
                        if (DefaultPaymentTermsIdHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultPaymentTermsIdHeaderIndex", DefaultPaymentTermsIdHeaderIndex);
                        }

                        if (DefaultOrderTaxCodeIdHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultOrderTaxCodeIdHeaderName", DefaultOrderTaxCodeIdHeaderName);
                        }
                        if (DefaultOrderTaxCodeIdHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultOrderTaxCodeIdHeaderIndex", DefaultOrderTaxCodeIdHeaderIndex);
                        }

                        // DefaultCarrier and DefaultPaymentMethod have no Id suffix, but they are
                        // mapped the same way as the Id defaults above.
                        if (DefaultCarrierHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultCarrierHeaderName", DefaultCarrierHeaderName);
                        }
                        if (DefaultCarrierHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultCarrierHeaderIndex", DefaultCarrierHeaderIndex);
                        }

                        if (DefaultPaymentMethodHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultPaymentMethodHeaderName", DefaultPaymentMethodHeaderName);
                        }
                        if (DefaultPaymentMethodHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@DefaultPaymentMethodHeaderIndex", DefaultPaymentMethodHeaderIndex);
                        }

                        // Contact details: ContactName, Phone, Fax, Email and Website are five
                        // independent pairs, giving up to ten parameters.
                        if (ContactNameHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ContactNameHeaderName", ContactNameHeaderName);
                        }
                        if (ContactNameHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ContactNameHeaderIndex", ContactNameHeaderIndex);
                        }

                        if (PhoneHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@PhoneHeaderName", PhoneHeaderName);
                        }
                        if (PhoneHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@PhoneHeaderIndex", PhoneHeaderIndex);
                        }

                        if (FaxHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@FaxHeaderName", FaxHeaderName);
                        }
                        if (FaxHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@FaxHeaderIndex", FaxHeaderIndex);
                        }

                        if (EmailHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@EmailHeaderName", EmailHeaderName);
                        }
                        if (EmailHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@EmailHeaderIndex", EmailHeaderIndex);
                        }

                        if (WebsiteHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@WebsiteHeaderName", WebsiteHeaderName);
                        }
                        if (WebsiteHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@WebsiteHeaderIndex", WebsiteHeaderIndex);
                        }

                        // Primary address block: Address1, Address2, City, State, Country,
                        // PostalCode, AddressRemarks and AddressType. The billing and shipping
                        // blocks below repeat these eight fields with a prefix, each group
                        // preceded by its own Using flag pair.
                        if (Address1HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Address1HeaderName", Address1HeaderName);
                        }
                        if (Address1HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Address1HeaderIndex", Address1HeaderIndex);
                        }

                        if (Address2HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Address2HeaderName", Address2HeaderName);
                        }
                        if (Address2HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Address2HeaderIndex", Address2HeaderIndex);
                        }

                        if (CityHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@CityHeaderName", CityHeaderName);
                        }
                        if (CityHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@CityHeaderIndex", CityHeaderIndex);
                        }

                        if (StateHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@StateHeaderName", StateHeaderName);
                        }
                        if (StateHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@StateHeaderIndex", StateHeaderIndex);
                        }

                        if (CountryHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@CountryHeaderName", CountryHeaderName);
                        }
                        if (CountryHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@CountryHeaderIndex", CountryHeaderIndex);
                        }

                        if (PostalCodeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@PostalCodeHeaderName", PostalCodeHeaderName);
                        }
                        if (PostalCodeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@PostalCodeHeaderIndex", PostalCodeHeaderIndex);
                        }

                        if (AddressRemarksHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@AddressRemarksHeaderName", AddressRemarksHeaderName);
                        }
                        if (AddressRemarksHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@AddressRemarksHeaderIndex", AddressRemarksHeaderIndex);
                        }

                        if (AddressTypeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@AddressTypeHeaderName", AddressTypeHeaderName);
                        }
                        if (AddressTypeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@AddressTypeHeaderIndex", AddressTypeHeaderIndex);
                        }

                        // UsingBillingAddress is mapped like any other column. The billing
                        // parameters that follow are added whenever they are set, whether or not
                        // this flag pair is.
                        if (UsingBillingAddressHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@UsingBillingAddressHeaderName", UsingBillingAddressHeaderName);
                        }
                        if (UsingBillingAddressHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@UsingBillingAddressHeaderIndex", UsingBillingAddressHeaderIndex);
                        }

                        // Billing address fields mirror the primary address fields one for one,
                        // with a Billing prefix in both the property and the parameter names.
                        if (BillingAddress1HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddress1HeaderName", BillingAddress1HeaderName);
                        }
                        if (BillingAddress1HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddress1HeaderIndex", BillingAddress1HeaderIndex);
                        }

                        if (BillingAddress2HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddress2HeaderName", BillingAddress2HeaderName);
                        }
                        if (BillingAddress2HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddress2HeaderIndex", BillingAddress2HeaderIndex);
                        }

                        if (BillingCityHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingCityHeaderName", BillingCityHeaderName);
                        }
                        if (BillingCityHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingCityHeaderIndex", BillingCityHeaderIndex);
                        }

                        if (BillingStateHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingStateHeaderName", BillingStateHeaderName);
                        }
                        if (BillingStateHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingStateHeaderIndex", BillingStateHeaderIndex);
                        }

                        if (BillingCountryHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingCountryHeaderName", BillingCountryHeaderName);
                        }
                        if (BillingCountryHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingCountryHeaderIndex", BillingCountryHeaderIndex);
                        }

                        if (BillingPostalCodeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingPostalCodeHeaderName", BillingPostalCodeHeaderName);
                        }
                        if (BillingPostalCodeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingPostalCodeHeaderIndex", BillingPostalCodeHeaderIndex);
                        }

                        if (BillingAddressRemarksHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddressRemarksHeaderName", BillingAddressRemarksHeaderName);
                        }
                        if (BillingAddressRemarksHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddressRemarksHeaderIndex", BillingAddressRemarksHeaderIndex);
                        }

                        if (BillingAddressTypeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddressTypeHeaderName", BillingAddressTypeHeaderName);
                        }
                        if (BillingAddressTypeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@BillingAddressTypeHeaderIndex", BillingAddressTypeHeaderIndex);
                        }

                        // Shipping counterpart of UsingBillingAddress. The shipping fields after
                        // it likewise do not depend on it.
                        if (UsingShippingAddressHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@UsingShippingAddressHeaderName", UsingShippingAddressHeaderName);
                        }
                        if (UsingShippingAddressHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@UsingShippingAddressHeaderIndex", UsingShippingAddressHeaderIndex);
                        }

                        if (ShippingAddress1HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddress1HeaderName", ShippingAddress1HeaderName);
                        }
                        if (ShippingAddress1HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddress1HeaderIndex", ShippingAddress1HeaderIndex);
                        }

                        if (ShippingAddress2HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddress2HeaderName", ShippingAddress2HeaderName);
                        }
                        if (ShippingAddress2HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddress2HeaderIndex", ShippingAddress2HeaderIndex);
                        }

                        // From ShippingCity onward, these blocks read the property pairs declared
                        // above in this class, so a value set on one of those properties flows
                        // straight into the matching parameter.
                        if (ShippingCityHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingCityHeaderName", ShippingCityHeaderName);
                        }
                        if (ShippingCityHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingCityHeaderIndex", ShippingCityHeaderIndex);
                        }

                        if (ShippingStateHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingStateHeaderName", ShippingStateHeaderName);
                        }
                        if (ShippingStateHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingStateHeaderIndex", ShippingStateHeaderIndex);
                        }

                        if (ShippingCountryHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingCountryHeaderName", ShippingCountryHeaderName);
                        }
                        if (ShippingCountryHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingCountryHeaderIndex", ShippingCountryHeaderIndex);
                        }

                        if (ShippingPostalCodeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingPostalCodeHeaderName", ShippingPostalCodeHeaderName);
                        }
                        if (ShippingPostalCodeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingPostalCodeHeaderIndex", ShippingPostalCodeHeaderIndex);
                        }

                        if (ShippingAddressRemarksHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddressRemarksHeaderName", ShippingAddressRemarksHeaderName);
                        }
                        if (ShippingAddressRemarksHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddressRemarksHeaderIndex", ShippingAddressRemarksHeaderIndex);
                        }

                        if (ShippingAddressTypeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddressTypeHeaderName", ShippingAddressTypeHeaderName);
                        }
                        if (ShippingAddressTypeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@ShippingAddressTypeHeaderIndex", ShippingAddressTypeHeaderIndex);
                        }

                        // Custom slots 1 to 10 follow in order. Each block pair repeats the one
                        // before with only the number changed, so a property and its parameter
                        // literal must be kept in step by hand.
                        if (Custom1HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom1HeaderName", Custom1HeaderName);
                        }
                        if (Custom1HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom1HeaderIndex", Custom1HeaderIndex);
                        }

                        if (Custom2HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom2HeaderName", Custom2HeaderName);
                        }
                        if (Custom2HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom2HeaderIndex", Custom2HeaderIndex);
                        }

                        if (Custom3HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom3HeaderName", Custom3HeaderName);
                        }
                        if (Custom3HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom3HeaderIndex", Custom3HeaderIndex);
                        }

                        if (Custom4HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom4HeaderName", Custom4HeaderName);
                        }
                        if (Custom4HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom4HeaderIndex", Custom4HeaderIndex);
                        }

                        if (Custom5HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom5HeaderName", Custom5HeaderName);
                        }
                        if (Custom5HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom5HeaderIndex", Custom5HeaderIndex);
                        }

                        if (Custom6HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom6HeaderName", Custom6HeaderName);
                        }
                        if (Custom6HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom6HeaderIndex", Custom6HeaderIndex);
                        }

                        if (Custom7HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom7HeaderName", Custom7HeaderName);
                        }
                        if (Custom7HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom7HeaderIndex", Custom7HeaderIndex);
                        }

                        if (Custom8HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom8HeaderName", Custom8HeaderName);
                        }
                        if (Custom8HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom8HeaderIndex", Custom8HeaderIndex);
                        }

                        if (Custom9HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom9HeaderName", Custom9HeaderName);
                        }
                        if (Custom9HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom9HeaderIndex", Custom9HeaderIndex);
                        }

                        if (Custom10HeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom10HeaderName", Custom10HeaderName);
                        }
                        if (Custom10HeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@Custom10HeaderIndex", Custom10HeaderIndex);
                        }

                        // Card mappings: type, number, security number and expiry date. As
                        // elsewhere, only header names and positions are passed.
                        if (CCardTypeHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardTypeHeaderName", CCardTypeHeaderName);
                        }
                        if (CCardTypeHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardTypeHeaderIndex", CCardTypeHeaderIndex);
                        }

                        if (CCardNumHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardNumHeaderName", CCardNumHeaderName);
                        }
                        if (CCardNumHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardNumHeaderIndex", CCardNumHeaderIndex);
                        }

                        if (CCardSecurityNumHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardSecurityNumHeaderName", CCardSecurityNumHeaderName);
                        }
                        if (CCardSecurityNumHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardSecurityNumHeaderIndex", CCardSecurityNumHeaderIndex);
                        }

                        if (CCardExpDateHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardExpDateHeaderName", CCardExpDateHeaderName);
                        }
                        if (CCardExpDateHeaderIndex != null)
                        {
                            cmd.Parameters.AddWithValue("@CCardExpDateHeaderIndex", CCardExpDateHeaderIndex);
                        }

                        // The IsActive pair ends the list; no further parameters are added after
                        // it.
                        if (IsActiveHeaderName != null)
                        {
                            cmd.Parameters.AddWithValue("@IsActiveHeaderName", IsActiveHeaderName);
                        }
                        // For a Nullable<int>, HasValue is the same test as != null. This pair
                        // therefore follows the same rule as every other index: null omits the
                        // parameter.
                        if (IsActiveHeaderIndex.HasValue)
                        {
                            cmd.Parameters.AddWithValue("@IsActiveHeaderIndex", IsActiveHeaderIndex);
                        }

                        // Runs the procedure once with all gathered parameters, and the
                        // affected-row count is discarded. If the call throws, both using blocks
                        // still dispose their objects before the exception leaves the method.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion
    }
}

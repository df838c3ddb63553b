/*
 * Loads one user's saved purchase-order import mapping from the database: for each of 51 import
 * fields, it fetches the spreadsheet header name and the column position where that field is
 * found. DataPortal_ExecuteBody builds one stored-procedure command. Its single input is the
 * logged-in user's id, and it has 102 outputs, each holding half of a name-and-position pair.
 * After one ExecuteNonQuery call, every output is copied into the matching field of the nested
 * command, with database NULL becoming a C# null. The parameter list, the copy list and the
 * procedure's declared parameters must all name the same fields, in matching pairs.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Csla;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
	{

        public partial class CmdFetchImportMappings : Renrenex.Rapid.Base.RenrenexCommandBase
        {

            #region DataPortal
            /// <summary>
            /// Runs the stored procedure once and copies every mapped column name and position into
            /// this command's fields. Each import field comes as a pair: a header name (text) and a
            /// header index (number), both read from output parameters. After this method, any
            /// field the procedure left as database NULL is null here. Callers must treat a null
            /// name or a null index as "not mapped" rather than as an empty string or column zero.
            /// Nothing is returned by a result set, so adding a field means adding its parameter
            /// pair and its copy line below, in step with the procedure.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                // The connection is taken from the manager and is not opened or closed here. The
                // using block disposes the manager when the fetch ends, so neither the connection
                // nor the command may be kept past this method.
                using (Renrenex.Rapid.Base.ConnectionManager cm = Base.ConnectionManager.GetManager())
                {
                    // The command is created from this connection so it runs on it. Nothing here
                    // sets a transaction or timeout, so the command uses the connection's settings
                    // and the client defaults.
                    SqlConnection cn = cm.Connection;
                    // The command's using block is nested inside the manager's, so the command is
                    // disposed first and the manager second. Every output parameter belongs to
                    // this command. The copy section therefore sits inside this block, right after
                    // execution, and reads each parameter object while the command that filled it
                    // still exists.
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        // With CommandType.StoredProcedure, SqlClient passes the parameters by
                        // name, not by position. Their order in this list does not have to match
                        // the procedure, but every name below must exactly match a parameter the
                        // procedure declares. A misspelt or extra name makes the call fail at run
                        // time, not at compile time.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This procedure must declare one OUTPUT parameter for each parameter
                        // added below. It must also accept @ImportUserId as input. Renaming it
                        // here without changing the database breaks the fetch.
                        cmd.CommandText = "IMPORT_PurchaseOrderFetchMapping";
                        
                        // The mapping is per user: the logged-in user's id picks which saved
                        // mapping comes back. AddWithValue infers the SQL type from the runtime
                        // type of the id. The value is read at call time, so a fetch made before
                        // login or after a user switch loads that session's mapping.
                        cmd.Parameters.AddWithValue("@ImportUserId",Base.CurrentSession.LoggedInUserId);
                        // Output strings need an explicit size. SqlClient uses 200 as the buffer
                        // for the returned text, so a saved header name longer than 200 characters
                        // comes back cut to 200. All header-name parameters below use the same
                        // NVarChar size of 200. Raising the column width in the database therefore
                        // also means raising it here, or long names will not match the spreadsheet
                        // header.
                        SqlParameter oVendorIdHeaderName = new SqlParameter("@VendorIdHeaderName", SqlDbType.NVarChar,200);
                        // Direction must be Output (or InputOutput) for the procedure's value to
                        // be copied back into Value after execution. With the default Input
                        // direction, Value would stay unset and the copy lines below would read no
                        // mapping.
                        oVendorIdHeaderName.Direction = ParameterDirection.Output;
                        // Add stores this same SqlParameter object in the command's collection, so
                        // the local variable and the collection refer to one instance. That is why
                        // the copy section can read oVendorIdHeaderName.Value directly instead of
                        // looking the parameter up by its name string. After this call the
                        // collection holds two parameters: the input user id and this output.
                        cmd.Parameters.Add(oVendorIdHeaderName);
                        // Index parameters are plain Int, so they need no size. The value is the
                        // column position stored with the mapping. Nothing here checks its range,
                        // so a negative or out-of-range position passes through as is.
                        SqlParameter oVendorIdHeaderIndex = new SqlParameter("@VendorIdHeaderIndex", SqlDbType.Int);
                        // Each output parameter gets its direction before ExecuteNonQuery runs.
                        // Whether Direction is set before or after Add makes no difference here,
                        // because it is a property of the same object the collection holds. Every
                        // index parameter below follows the same create, set direction, add
                        // sequence.
                        oVendorIdHeaderIndex.Direction = ParameterDirection.Output;
                        // After this Add the collection holds three parameters: @ImportUserId plus
                        // the vendor id name and index. Each further field adds exactly two, so
                        // after n fields the count is 1 + 2n. For example, after vendor id,
                        // contact name and phone (n = 3) the count is 7.
                        cmd.Parameters.Add(oVendorIdHeaderIndex);
                        // Vendor contact fields follow the same name-then-index pattern. Each pair
                        // must keep both parameters, because the copy section reads both.
                        SqlParameter oContactNameHeaderName = new SqlParameter("@ContactNameHeaderName", SqlDbType.NVarChar,200);
                        // Header names use NVarChar, so a saved name with non-Latin characters
                        // comes back as a .NET string unchanged. For NVarChar, SqlParameter counts
                        // the size of 200 in characters, not bytes, so a 200-character name fits
                        // whatever characters it contains.
                        oContactNameHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oContactNameHeaderName);
                        SqlParameter oContactNameHeaderIndex = new SqlParameter("@ContactNameHeaderIndex", SqlDbType.Int);
                        oContactNameHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add completes the second field, contact name, and brings the count
                        // to 5. The name and index for contact name are separate objects, so each
                        // one's Value is filled and later copied on its own.
                        cmd.Parameters.Add(oContactNameHeaderIndex);
                        SqlParameter oPhoneHeaderName = new SqlParameter("@PhoneHeaderName", SqlDbType.NVarChar,200);
                        oPhoneHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oPhoneHeaderName);
                        SqlParameter oPhoneHeaderIndex = new SqlParameter("@PhoneHeaderIndex", SqlDbType.Int);
                        oPhoneHeaderIndex.Direction = ParameterDirection.Output;
                        // Worked example: suppose the saved mapping puts phone under the header
                        // "Tel" at position 5. After execution, oPhoneHeaderName.Value is the
                        // string "Tel" and oPhoneHeaderIndex.Value is a boxed 5. The copy section
                        // then sets _PhoneHeaderName to "Tel" and _PhoneHeaderIndex to 5. The
                        // count here is 7.
                        cmd.Parameters.Add(oPhoneHeaderIndex);
                        // Vendor address block: lines 1 and 2, city, state, country, postal code
                        // and remarks. Each has a name and an index that are stored and returned
                        // separately, so one can be mapped while the other is NULL.
                        SqlParameter oVendorAddress1HeaderName = new SqlParameter("@VendorAddress1HeaderName", SqlDbType.NVarChar,200);
                        // Each field X uses four names that must agree: the SQL name @XHeaderName,
                        // the local oXHeaderName, the field _XHeaderName, and the procedure's own
                        // parameter. If a local were created with another field's SQL name, the
                        // code would still compile. The copy line would then put that other
                        // field's output into _X, and no error would show it.
                        oVendorAddress1HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorAddress1HeaderName);
                        SqlParameter oVendorAddress1HeaderIndex = new SqlParameter("@VendorAddress1HeaderIndex", SqlDbType.Int);
                        oVendorAddress1HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorAddress1HeaderIndex);
                        SqlParameter oVendorAddress2HeaderName = new SqlParameter("@VendorAddress2HeaderName", SqlDbType.NVarChar,200);
                        oVendorAddress2HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorAddress2HeaderName);
                        SqlParameter oVendorAddress2HeaderIndex = new SqlParameter("@VendorAddress2HeaderIndex", SqlDbType.Int);
                        oVendorAddress2HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorAddress2HeaderIndex);
                        // City, state and country each fetch only where their header sits in the
                        // sheet. No place name is looked up or checked against a list here, so any
                        // header text the procedure returns is copied as is.
                        SqlParameter oVendorCityHeaderName = new SqlParameter("@VendorCityHeaderName", SqlDbType.NVarChar,200);
                        oVendorCityHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorCityHeaderName);
                        SqlParameter oVendorCityHeaderIndex = new SqlParameter("@VendorCityHeaderIndex", SqlDbType.Int);
                        oVendorCityHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorCityHeaderIndex);
                        SqlParameter oVendorStateHeaderName = new SqlParameter("@VendorStateHeaderName", SqlDbType.NVarChar,200);
                        oVendorStateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorStateHeaderName);
                        SqlParameter oVendorStateHeaderIndex = new SqlParameter("@VendorStateHeaderIndex", SqlDbType.Int);
                        oVendorStateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorStateHeaderIndex);
                        SqlParameter oVendorCountryHeaderName = new SqlParameter("@VendorCountryHeaderName", SqlDbType.NVarChar,200);
                        oVendorCountryHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorCountryHeaderName);
                        SqlParameter oVendorCountryHeaderIndex = new SqlParameter("@VendorCountryHeaderIndex", SqlDbType.Int);
                        oVendorCountryHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorCountryHeaderIndex);
                        // The postal code pair is handled like the other vendor address fields, as
                        // a header name and a position. How the postal code cells are read from
                        // the spreadsheet is not decided in this method.
                        SqlParameter oVendorPostalCodeHeaderName = new SqlParameter("@VendorPostalCodeHeaderName", SqlDbType.NVarChar,200);
                        oVendorPostalCodeHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorPostalCodeHeaderName);
                        SqlParameter oVendorPostalCodeHeaderIndex = new SqlParameter("@VendorPostalCodeHeaderIndex", SqlDbType.Int);
                        oVendorPostalCodeHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorPostalCodeHeaderIndex);
                        SqlParameter oVendorAddressRemarksHeaderName = new SqlParameter("@VendorAddressRemarksHeaderName", SqlDbType.NVarChar,200);
                        oVendorAddressRemarksHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorAddressRemarksHeaderName);
                        SqlParameter oVendorAddressRemarksHeaderIndex = new SqlParameter("@VendorAddressRemarksHeaderIndex", SqlDbType.Int);
                        oVendorAddressRemarksHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add ends the vendor block of ten fields (vendor id, contact name,
                        // phone and seven address fields). The collection now holds 21 parameters:
                        // 1 input plus 10 times 2.
                        cmd.Parameters.Add(oVendorAddressRemarksHeaderIndex);
                        // Ship-to address block. It mirrors the vendor address fields, plus
                        // company name. The parameter names differ only by the ShipTo prefix, so
                        // copying a vendor line without changing the prefix would add a duplicate
                        // name. SqlClient would then send the same parameter twice, and the call
                        // would fail.
                        SqlParameter oShipToCompanyNameHeaderName = new SqlParameter("@ShipToCompanyNameHeaderName", SqlDbType.NVarChar,200);
                        // Company name appears only in the ship-to block; the vendor block has no
                        // company-name pair. The ship-to block therefore has eight fields against
                        // the vendor address's seven, and it adds 16 parameters rather than 14.
                        oShipToCompanyNameHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToCompanyNameHeaderName);
                        SqlParameter oShipToCompanyNameHeaderIndex = new SqlParameter("@ShipToCompanyNameHeaderIndex", SqlDbType.Int);
                        oShipToCompanyNameHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToCompanyNameHeaderIndex);
                        SqlParameter oShipToAddress1HeaderName = new SqlParameter("@ShipToAddress1HeaderName", SqlDbType.NVarChar,200);
                        oShipToAddress1HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToAddress1HeaderName);
                        SqlParameter oShipToAddress1HeaderIndex = new SqlParameter("@ShipToAddress1HeaderIndex", SqlDbType.Int);
                        oShipToAddress1HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToAddress1HeaderIndex);
                        SqlParameter oShipToAddress2HeaderName = new SqlParameter("@ShipToAddress2HeaderName", SqlDbType.NVarChar,200);
                        oShipToAddress2HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToAddress2HeaderName);
                        SqlParameter oShipToAddress2HeaderIndex = new SqlParameter("@ShipToAddress2HeaderIndex", SqlDbType.Int);
                        oShipToAddress2HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToAddress2HeaderIndex);
                        // The ship-to city, state, country and postal code pairs repeat the vendor
                        // pattern with the ShipTo prefix. Each one's SQL name, local variable and
                        // target field must all carry that prefix, or the value lands in a vendor
                        // field.
                        SqlParameter oShipToCityHeaderName = new SqlParameter("@ShipToCityHeaderName", SqlDbType.NVarChar,200);
                        oShipToCityHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToCityHeaderName);
                        SqlParameter oShipToCityHeaderIndex = new SqlParameter("@ShipToCityHeaderIndex", SqlDbType.Int);
                        oShipToCityHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToCityHeaderIndex);
                        SqlParameter oShipToStateHeaderName = new SqlParameter("@ShipToStateHeaderName", SqlDbType.NVarChar,200);
                        oShipToStateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToStateHeaderName);
                        SqlParameter oShipToStateHeaderIndex = new SqlParameter("@ShipToStateHeaderIndex", SqlDbType.Int);
                        oShipToStateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToStateHeaderIndex);
                        SqlParameter oShipToCountryHeaderName = new SqlParameter("@ShipToCountryHeaderName", SqlDbType.NVarChar,200);
                        oShipToCountryHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToCountryHeaderName);
                        SqlParameter oShipToCountryHeaderIndex = new SqlParameter("@ShipToCountryHeaderIndex", SqlDbType.Int);
                        oShipToCountryHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToCountryHeaderIndex);
                        SqlParameter oShipToPostalCodeHeaderName = new SqlParameter("@ShipToPostalCodeHeaderName", SqlDbType.NVarChar,200);
                        oShipToPostalCodeHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToPostalCodeHeaderName);
                        SqlParameter oShipToPostalCodeHeaderIndex = new SqlParameter("@ShipToPostalCodeHeaderIndex", SqlDbType.Int);
                        oShipToPostalCodeHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToPostalCodeHeaderIndex);
                        SqlParameter oShipToAddressRemarksHeaderName = new SqlParameter("@ShipToAddressRemarksHeaderName", SqlDbType.NVarChar,200);
                        oShipToAddressRemarksHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oShipToAddressRemarksHeaderName);
                        SqlParameter oShipToAddressRemarksHeaderIndex = new SqlParameter("@ShipToAddressRemarksHeaderIndex", SqlDbType.Int);
                        oShipToAddressRemarksHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add ends the ship-to block. After 18 fields the collection holds 37
                        // parameters: 1 + 2 × 18.
                        cmd.Parameters.Add(oShipToAddressRemarksHeaderIndex);
                        // Currency and exchange rate mapping. Only the column name and position
                        // are fetched here; no currency value is read or converted by this code.
                        SqlParameter oCurrencyIdHeaderName = new SqlParameter("@CurrencyIdHeaderName", SqlDbType.NVarChar,200);
                        oCurrencyIdHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCurrencyIdHeaderName);
                        // The currency id index is a column position like every other index. The
                        // "Id" in its name is part of the field name, and the parameter is still a
                        // plain Int for the position.
                        SqlParameter oCurrencyIdHeaderIndex = new SqlParameter("@CurrencyIdHeaderIndex", SqlDbType.Int);
                        oCurrencyIdHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCurrencyIdHeaderIndex);
                        SqlParameter oExchangeRateHeaderName = new SqlParameter("@ExchangeRateHeaderName", SqlDbType.NVarChar,200);
                        oExchangeRateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oExchangeRateHeaderName);
                        SqlParameter oExchangeRateHeaderIndex = new SqlParameter("@ExchangeRateHeaderIndex", SqlDbType.Int);
                        oExchangeRateHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add finishes the currency and exchange rate pair and takes the
                        // total to 20 fields and 41 parameters.
                        cmd.Parameters.Add(oExchangeRateHeaderIndex);
                        // Order header fields: date, number, remarks, extra, due date, paid date
                        // and amount, requested ship date and vendor order number. All of them are
                        // text or index mappings, whatever the type of the spreadsheet value.
                        SqlParameter oOrderDateHeaderName = new SqlParameter("@OrderDateHeaderName", SqlDbType.NVarChar,200);
                        // The order date pair opens the order-header block. At nine fields it is
                        // the largest block before the line items, and it takes the count from 41
                        // to 59 parameters.
                        oOrderDateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderDateHeaderName);
                        SqlParameter oOrderDateHeaderIndex = new SqlParameter("@OrderDateHeaderIndex", SqlDbType.Int);
                        oOrderDateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderDateHeaderIndex);
                        SqlParameter oOrderNumberHeaderName = new SqlParameter("@OrderNumberHeaderName", SqlDbType.NVarChar,200);
                        oOrderNumberHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderNumberHeaderName);
                        SqlParameter oOrderNumberHeaderIndex = new SqlParameter("@OrderNumberHeaderIndex", SqlDbType.Int);
                        // Order number and vendor order number (further down) are separate fields.
                        // Their SQL names differ only by the Vendor prefix, so each must be spelt
                        // exactly as the procedure declares it, or the call fails at run time.
                        oOrderNumberHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderNumberHeaderIndex);
                        SqlParameter oOrderRemarksHeaderName = new SqlParameter("@OrderRemarksHeaderName", SqlDbType.NVarChar,200);
                        oOrderRemarksHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderRemarksHeaderName);
                        SqlParameter oOrderRemarksHeaderIndex = new SqlParameter("@OrderRemarksHeaderIndex", SqlDbType.Int);
                        oOrderRemarksHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderRemarksHeaderIndex);
                        // OrderExtra is fetched and copied exactly like the other order fields.
                        // This method gives it no special handling.
                        SqlParameter oOrderExtraHeaderName = new SqlParameter("@OrderExtraHeaderName", SqlDbType.NVarChar,200);
                        oOrderExtraHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderExtraHeaderName);
                        SqlParameter oOrderExtraHeaderIndex = new SqlParameter("@OrderExtraHeaderIndex", SqlDbType.Int);
                        oOrderExtraHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderExtraHeaderIndex);
                        SqlParameter oDueDateHeaderName = new SqlParameter("@DueDateHeaderName", SqlDbType.NVarChar,200);
                        oDueDateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oDueDateHeaderName);
                        SqlParameter oDueDateHeaderIndex = new SqlParameter("@DueDateHeaderIndex", SqlDbType.Int);
                        oDueDateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oDueDateHeaderIndex);
                        // DatePaid and AmountPaid are two independent pairs. A saved mapping can
                        // have one without the other, and each comes back null or set on its own.
                        SqlParameter oDatePaidHeaderName = new SqlParameter("@DatePaidHeaderName", SqlDbType.NVarChar,200);
                        oDatePaidHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oDatePaidHeaderName);
                        SqlParameter oDatePaidHeaderIndex = new SqlParameter("@DatePaidHeaderIndex", SqlDbType.Int);
                        oDatePaidHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oDatePaidHeaderIndex);
                        SqlParameter oAmountPaidHeaderName = new SqlParameter("@AmountPaidHeaderName", SqlDbType.NVarChar,200);
                        oAmountPaidHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oAmountPaidHeaderName);
                        SqlParameter oAmountPaidHeaderIndex = new SqlParameter("@AmountPaidHeaderIndex", SqlDbType.Int);
                        oAmountPaidHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oAmountPaidHeaderIndex);
                        SqlParameter oRequestShipDateHeaderName = new SqlParameter("@RequestShipDateHeaderName", SqlDbType.NVarChar,200);
                        oRequestShipDateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oRequestShipDateHeaderName);
                        SqlParameter oRequestShipDateHeaderIndex = new SqlParameter("@RequestShipDateHeaderIndex", SqlDbType.Int);
                        oRequestShipDateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oRequestShipDateHeaderIndex);
                        SqlParameter oVendorOrderNumberHeaderName = new SqlParameter("@VendorOrderNumberHeaderName", SqlDbType.NVarChar,200);
                        oVendorOrderNumberHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oVendorOrderNumberHeaderName);
                        SqlParameter oVendorOrderNumberHeaderIndex = new SqlParameter("@VendorOrderNumberHeaderIndex", SqlDbType.Int);
                        oVendorOrderNumberHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add closes the order-header block, bringing the count to 29 fields
                        // and 59 parameters.
                        cmd.Parameters.Add(oVendorOrderNumberHeaderIndex);
                        // Location, payment terms and payment method mappings. The "Id" in a name
                        // does not change the type: these are still column names and positions,
                        // not ids of records.
                        SqlParameter oLocationIdHeaderName = new SqlParameter("@LocationIdHeaderName", SqlDbType.NVarChar,200);
                        oLocationIdHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oLocationIdHeaderName);
                        SqlParameter oLocationIdHeaderIndex = new SqlParameter("@LocationIdHeaderIndex", SqlDbType.Int);
                        oLocationIdHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oLocationIdHeaderIndex);
                        // Payment terms carries "Id" in its names but payment method does not. The
                        // SQL names must be typed as they stand, for example
                        // @PaymentTermsIdHeaderName and @PaymentMethodHeaderName, to match the
                        // procedure.
                        SqlParameter oPaymentTermsIdHeaderName = new SqlParameter("@PaymentTermsIdHeaderName", SqlDbType.NVarChar,200);
                        oPaymentTermsIdHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oPaymentTermsIdHeaderName);
                        SqlParameter oPaymentTermsIdHeaderIndex = new SqlParameter("@PaymentTermsIdHeaderIndex", SqlDbType.Int);
                        oPaymentTermsIdHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oPaymentTermsIdHeaderIndex);
                        SqlParameter oPaymentMethodHeaderName = new SqlParameter("@PaymentMethodHeaderName", SqlDbType.NVarChar,200);
                        oPaymentMethodHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oPaymentMethodHeaderName);
                        SqlParameter oPaymentMethodHeaderIndex = new SqlParameter("@PaymentMethodHeaderIndex", SqlDbType.Int);
                        oPaymentMethodHeaderIndex.Direction = ParameterDirection.Output;
                        // After the location, payment terms and payment method pairs, the count is
                        // 32 fields and 65 parameters.
                        cmd.Parameters.Add(oPaymentMethodHeaderIndex);
                        // Tax mapping block: order tax code, two rates, the Tax2-on-Tax1 flag,
                        // both tax names and tax on shipping. Only where each value sits in the
                        // spreadsheet is loaded here; no tax is calculated in this method.
                        SqlParameter oOrderTaxCodeIdHeaderName = new SqlParameter("@OrderTaxCodeIdHeaderName", SqlDbType.NVarChar,200);
                        // OrderTaxCodeId is separate from ItemTaxCodeId in the item block. One
                        // maps a tax code column for the whole order and the other a column that
                        // repeats on each item row, and both are fetched even if they point at the
                        // same header.
                        oOrderTaxCodeIdHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderTaxCodeIdHeaderName);
                        SqlParameter oOrderTaxCodeIdHeaderIndex = new SqlParameter("@OrderTaxCodeIdHeaderIndex", SqlDbType.Int);
                        oOrderTaxCodeIdHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oOrderTaxCodeIdHeaderIndex);
                        SqlParameter oTax1RateHeaderName = new SqlParameter("@Tax1RateHeaderName", SqlDbType.NVarChar,200);
                        oTax1RateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax1RateHeaderName);
                        SqlParameter oTax1RateHeaderIndex = new SqlParameter("@Tax1RateHeaderIndex", SqlDbType.Int);
                        oTax1RateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax1RateHeaderIndex);
                        SqlParameter oTax2RateHeaderName = new SqlParameter("@Tax2RateHeaderName", SqlDbType.NVarChar,200);
                        oTax2RateHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax2RateHeaderName);
                        SqlParameter oTax2RateHeaderIndex = new SqlParameter("@Tax2RateHeaderIndex", SqlDbType.Int);
                        oTax2RateHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax2RateHeaderIndex);
                        // CalculateTax2OnTax1 is a flag in the spreadsheet, but here it is fetched
                        // like any other field, as a header name and position. No true or false
                        // value is read or interpreted in this method.
                        SqlParameter oCalculateTax2OnTax1HeaderName = new SqlParameter("@CalculateTax2OnTax1HeaderName", SqlDbType.NVarChar,200);
                        oCalculateTax2OnTax1HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCalculateTax2OnTax1HeaderName);
                        SqlParameter oCalculateTax2OnTax1HeaderIndex = new SqlParameter("@CalculateTax2OnTax1HeaderIndex", SqlDbType.Int);
                        oCalculateTax2OnTax1HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCalculateTax2OnTax1HeaderIndex);
                        // Tax1Name and Tax2Name are separate from Tax1Rate and Tax2Rate. Each of
                        // the two taxes has a rate pair and a name pair, so four of the seven tax
                        // fields belong to them.
                        SqlParameter oTax1NameHeaderName = new SqlParameter("@Tax1NameHeaderName", SqlDbType.NVarChar,200);
                        oTax1NameHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax1NameHeaderName);
                        SqlParameter oTax1NameHeaderIndex = new SqlParameter("@Tax1NameHeaderIndex", SqlDbType.Int);
                        oTax1NameHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax1NameHeaderIndex);
                        SqlParameter oTax2NameHeaderName = new SqlParameter("@Tax2NameHeaderName", SqlDbType.NVarChar,200);
                        oTax2NameHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax2NameHeaderName);
                        SqlParameter oTax2NameHeaderIndex = new SqlParameter("@Tax2NameHeaderIndex", SqlDbType.Int);
                        oTax2NameHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTax2NameHeaderIndex);
                        SqlParameter oTaxOnShippingHeaderName = new SqlParameter("@TaxOnShippingHeaderName", SqlDbType.NVarChar,200);
                        oTaxOnShippingHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oTaxOnShippingHeaderName);
                        SqlParameter oTaxOnShippingHeaderIndex = new SqlParameter("@TaxOnShippingHeaderIndex", SqlDbType.Int);
                        oTaxOnShippingHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add ends the tax block. The count is now 39 fields and 79
                        // parameters.
                        cmd.Parameters.Add(oTaxOnShippingHeaderIndex);
                        // Line-item mapping block: name, description, quantity and its unit of
                        // measure, unit price, discount, vendor item code, subtotal and item tax
                        // code. These columns repeat per item row, while the fields above describe
                        // the order.
                        SqlParameter oItemNameHeaderName = new SqlParameter("@ItemNameHeaderName", SqlDbType.NVarChar,200);
                        // The item block adds nine fields, taking the count from 79 to 97
                        // parameters. Its names all start with Item, which keeps them apart from
                        // similar order-level names such as OrderTaxCodeId.
                        oItemNameHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemNameHeaderName);
                        SqlParameter oItemNameHeaderIndex = new SqlParameter("@ItemNameHeaderIndex", SqlDbType.Int);
                        oItemNameHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemNameHeaderIndex);
                        SqlParameter oItemDescriptionHeaderName = new SqlParameter("@ItemDescriptionHeaderName", SqlDbType.NVarChar,200);
                        oItemDescriptionHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemDescriptionHeaderName);
                        SqlParameter oItemDescriptionHeaderIndex = new SqlParameter("@ItemDescriptionHeaderIndex", SqlDbType.Int);
                        oItemDescriptionHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemDescriptionHeaderIndex);
                        SqlParameter oItemQuantityHeaderName = new SqlParameter("@ItemQuantityHeaderName", SqlDbType.NVarChar,200);
                        oItemQuantityHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemQuantityHeaderName);
                        SqlParameter oItemQuantityHeaderIndex = new SqlParameter("@ItemQuantityHeaderIndex", SqlDbType.Int);
                        oItemQuantityHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemQuantityHeaderIndex);
                        // Quantity and its unit of measure are two fields. The UoM pair maps the
                        // unit column separately from the number column, so either can be unmapped
                        // on its own.
                        SqlParameter oItemQuantityUoMHeaderName = new SqlParameter("@ItemQuantityUoMHeaderName", SqlDbType.NVarChar,200);
                        oItemQuantityUoMHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemQuantityUoMHeaderName);
                        SqlParameter oItemQuantityUoMHeaderIndex = new SqlParameter("@ItemQuantityUoMHeaderIndex", SqlDbType.Int);
                        oItemQuantityUoMHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemQuantityUoMHeaderIndex);
                        SqlParameter oItemUnitPriceHeaderName = new SqlParameter("@ItemUnitPriceHeaderName", SqlDbType.NVarChar,200);
                        oItemUnitPriceHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemUnitPriceHeaderName);
                        SqlParameter oItemUnitPriceHeaderIndex = new SqlParameter("@ItemUnitPriceHeaderIndex", SqlDbType.Int);
                        oItemUnitPriceHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemUnitPriceHeaderIndex);
                        SqlParameter oItemDiscountHeaderName = new SqlParameter("@ItemDiscountHeaderName", SqlDbType.NVarChar,200);
                        oItemDiscountHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemDiscountHeaderName);
                        SqlParameter oItemDiscountHeaderIndex = new SqlParameter("@ItemDiscountHeaderIndex", SqlDbType.Int);
                        oItemDiscountHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemDiscountHeaderIndex);
                        // The SQL name here is @ItemVendorItemCodeHeaderName, with both the Item
                        // prefix and VendorItemCode. The matching field is
                        // _ItemVendorItemCodeHeaderName, and all of these must be kept in step.
                        SqlParameter oItemVendorItemCodeHeaderName = new SqlParameter("@ItemVendorItemCodeHeaderName", SqlDbType.NVarChar,200);
                        oItemVendorItemCodeHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemVendorItemCodeHeaderName);
                        SqlParameter oItemVendorItemCodeHeaderIndex = new SqlParameter("@ItemVendorItemCodeHeaderIndex", SqlDbType.Int);
                        oItemVendorItemCodeHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemVendorItemCodeHeaderIndex);
                        // Subtotal is fetched as a header mapping only. No subtotal is computed
                        // from quantity, price or discount in this method.
                        SqlParameter oItemSubtotalHeaderName = new SqlParameter("@ItemSubtotalHeaderName", SqlDbType.NVarChar,200);
                        oItemSubtotalHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemSubtotalHeaderName);
                        SqlParameter oItemSubtotalHeaderIndex = new SqlParameter("@ItemSubtotalHeaderIndex", SqlDbType.Int);
                        oItemSubtotalHeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemSubtotalHeaderIndex);
                        SqlParameter oItemTaxCodeIdHeaderName = new SqlParameter("@ItemTaxCodeIdHeaderName", SqlDbType.NVarChar,200);
                        oItemTaxCodeIdHeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oItemTaxCodeIdHeaderName);
                        SqlParameter oItemTaxCodeIdHeaderIndex = new SqlParameter("@ItemTaxCodeIdHeaderIndex", SqlDbType.Int);
                        oItemTaxCodeIdHeaderIndex.Direction = ParameterDirection.Output;
                        // This Add closes the item block at 48 fields and 97 parameters.
                        cmd.Parameters.Add(oItemTaxCodeIdHeaderIndex);
                        // Three custom fields end the list. In total there are 51 fields, so the
                        // command carries 102 output parameters plus the one input.
                        SqlParameter oCustom1HeaderName = new SqlParameter("@Custom1HeaderName", SqlDbType.NVarChar,200);
                        // The custom fields are numbered 1 to 3. Adding a fourth would take two
                        // parameter set-ups here, two copy lines below and a matching parameter
                        // pair in the procedure, following the same name-and-index pattern.
                        oCustom1HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCustom1HeaderName);
                        SqlParameter oCustom1HeaderIndex = new SqlParameter("@Custom1HeaderIndex", SqlDbType.Int);
                        oCustom1HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCustom1HeaderIndex);
                        SqlParameter oCustom2HeaderName = new SqlParameter("@Custom2HeaderName", SqlDbType.NVarChar,200);
                        oCustom2HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCustom2HeaderName);
                        SqlParameter oCustom2HeaderIndex = new SqlParameter("@Custom2HeaderIndex", SqlDbType.Int);
                        oCustom2HeaderIndex.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCustom2HeaderIndex);
                        SqlParameter oCustom3HeaderName = new SqlParameter("@Custom3HeaderName", SqlDbType.NVarChar,200);
                        oCustom3HeaderName.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(oCustom3HeaderName);
                        SqlParameter oCustom3HeaderIndex = new SqlParameter("@Custom3HeaderIndex", SqlDbType.Int);
                        oCustom3HeaderIndex.Direction = ParameterDirection.Output;
                        // This is the last Add. The collection now holds 103 parameters:
                        // @ImportUserId plus 51 name outputs and 51 index outputs.
                        cmd.Parameters.Add(oCustom3HeaderIndex);


                        // ExecuteNonQuery is used because the procedure returns its data only
                        // through output parameters. Output values are filled only after this call
                        // completes. If the procedure raises an error, a SqlException is thrown
                        // here, the fields below keep their previous values, and the using blocks
                        // still dispose the command and manager.
                        cmd.ExecuteNonQuery();
                        
                        // Output parameters the procedure did not set, or set to NULL, come back
                        // as DBNull.Value, not as a C# null. Comparing with DBNull first turns
                        // that into null. Without it, the cast to String would throw
                        // InvalidCastException for every unmapped field.
                        this._VendorIdHeaderName = oVendorIdHeaderName.Value == DBNull.Value ? null : (String)oVendorIdHeaderName.Value;
                        // The nullable cast unboxes the int the provider returns for an Int
                        // parameter. DBNull is mapped to null first, so an unmapped position
                        // becomes null rather than 0. Zero therefore keeps its meaning as a real
                        // column position.
                        this._VendorIdHeaderIndex = oVendorIdHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorIdHeaderIndex.Value;
                        // DBNull.Value is a single shared instance, so comparing Value against it
                        // with == on object works as a reference check. Any output the procedure
                        // left NULL matches it and becomes null.
                        this._ContactNameHeaderName = oContactNameHeaderName.Value == DBNull.Value ? null : (String)oContactNameHeaderName.Value;
                        // Unboxing a boxed int directly to Int32? is allowed, so a returned
                        // position such as 3 becomes 3. A DBNull would fail the same cast, which
                        // is why the comparison is made first, for index lines as well as name
                        // lines.
                        this._ContactNameHeaderIndex = oContactNameHeaderIndex.Value == DBNull.Value ? null : (Int32?)oContactNameHeaderIndex.Value;
                        this._PhoneHeaderName = oPhoneHeaderName.Value == DBNull.Value ? null : (String)oPhoneHeaderName.Value;
                        // SQL int and Int32 cover the same range, −2147483648 to 2147483647. Every
                        // value the Int output can return therefore fits in _PhoneHeaderIndex
                        // without overflow.
                        this._PhoneHeaderIndex = oPhoneHeaderIndex.Value == DBNull.Value ? null : (Int32?)oPhoneHeaderIndex.Value;
                        // Each copy line reads Value twice, once to compare and once to cast.
                        // Reading a SqlParameter's Value has no side effect here, so both reads
                        // see the same object.
                        this._VendorAddress1HeaderName = oVendorAddress1HeaderName.Value == DBNull.Value ? null : (String)oVendorAddress1HeaderName.Value;
                        this._VendorAddress1HeaderIndex = oVendorAddress1HeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorAddress1HeaderIndex.Value;
                        this._VendorAddress2HeaderName = oVendorAddress2HeaderName.Value == DBNull.Value ? null : (String)oVendorAddress2HeaderName.Value;
                        this._VendorAddress2HeaderIndex = oVendorAddress2HeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorAddress2HeaderIndex.Value;
                        this._VendorCityHeaderName = oVendorCityHeaderName.Value == DBNull.Value ? null : (String)oVendorCityHeaderName.Value;
                        this._VendorCityHeaderIndex = oVendorCityHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorCityHeaderIndex.Value;
                        this._VendorStateHeaderName = oVendorStateHeaderName.Value == DBNull.Value ? null : (String)oVendorStateHeaderName.Value;
                        this._VendorStateHeaderIndex = oVendorStateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorStateHeaderIndex.Value;
                        this._VendorCountryHeaderName = oVendorCountryHeaderName.Value == DBNull.Value ? null : (String)oVendorCountryHeaderName.Value;
                        this._VendorCountryHeaderIndex = oVendorCountryHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorCountryHeaderIndex.Value;
                        this._VendorPostalCodeHeaderName = oVendorPostalCodeHeaderName.Value == DBNull.Value ? null : (String)oVendorPostalCodeHeaderName.Value;
                        this._VendorPostalCodeHeaderIndex = oVendorPostalCodeHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorPostalCodeHeaderIndex.Value;
                        this._VendorAddressRemarksHeaderName = oVendorAddressRemarksHeaderName.Value == DBNull.Value ? null : (String)oVendorAddressRemarksHeaderName.Value;
                        // With this line all ten vendor fields hold this fetch's results: 20
                        // fields in all, names and indexes together.
                        this._VendorAddressRemarksHeaderIndex = oVendorAddressRemarksHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorAddressRemarksHeaderIndex.Value;
                        // Ship-to fields are copied in the same order they were declared. This
                        // order matters only for readability; each line reads its own parameter
                        // object, not a position in the collection.
                        this._ShipToCompanyNameHeaderName = oShipToCompanyNameHeaderName.Value == DBNull.Value ? null : (String)oShipToCompanyNameHeaderName.Value;
                        // The copies run one after another with no rollback. If a cast here threw,
                        // fields copied before it would hold this fetch's values, while those
                        // after it would keep the values from before this fetch.
                        this._ShipToCompanyNameHeaderIndex = oShipToCompanyNameHeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToCompanyNameHeaderIndex.Value;
                        this._ShipToAddress1HeaderName = oShipToAddress1HeaderName.Value == DBNull.Value ? null : (String)oShipToAddress1HeaderName.Value;
                        this._ShipToAddress1HeaderIndex = oShipToAddress1HeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToAddress1HeaderIndex.Value;
                        this._ShipToAddress2HeaderName = oShipToAddress2HeaderName.Value == DBNull.Value ? null : (String)oShipToAddress2HeaderName.Value;
                        this._ShipToAddress2HeaderIndex = oShipToAddress2HeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToAddress2HeaderIndex.Value;
                        this._ShipToCityHeaderName = oShipToCityHeaderName.Value == DBNull.Value ? null : (String)oShipToCityHeaderName.Value;
                        this._ShipToCityHeaderIndex = oShipToCityHeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToCityHeaderIndex.Value;
                        this._ShipToStateHeaderName = oShipToStateHeaderName.Value == DBNull.Value ? null : (String)oShipToStateHeaderName.Value;
                        this._ShipToStateHeaderIndex = oShipToStateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToStateHeaderIndex.Value;
                        this._ShipToCountryHeaderName = oShipToCountryHeaderName.Value == DBNull.Value ? null : (String)oShipToCountryHeaderName.Value;
                        this._ShipToCountryHeaderIndex = oShipToCountryHeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToCountryHeaderIndex.Value;
                        this._ShipToPostalCodeHeaderName = oShipToPostalCodeHeaderName.Value == DBNull.Value ? null : (String)oShipToPostalCodeHeaderName.Value;
                        this._ShipToPostalCodeHeaderIndex = oShipToPostalCodeHeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToPostalCodeHeaderIndex.Value;
                        this._ShipToAddressRemarksHeaderName = oShipToAddressRemarksHeaderName.Value == DBNull.Value ? null : (String)oShipToAddressRemarksHeaderName.Value;
                        this._ShipToAddressRemarksHeaderIndex = oShipToAddressRemarksHeaderIndex.Value == DBNull.Value ? null : (Int32?)oShipToAddressRemarksHeaderIndex.Value;
                        // Currency and exchange rate copies follow the ship-to block in the same
                        // order as their parameters were created.
                        this._CurrencyIdHeaderName = oCurrencyIdHeaderName.Value == DBNull.Value ? null : (String)oCurrencyIdHeaderName.Value;
                        this._CurrencyIdHeaderIndex = oCurrencyIdHeaderIndex.Value == DBNull.Value ? null : (Int32?)oCurrencyIdHeaderIndex.Value;
                        this._ExchangeRateHeaderName = oExchangeRateHeaderName.Value == DBNull.Value ? null : (String)oExchangeRateHeaderName.Value;
                        this._ExchangeRateHeaderIndex = oExchangeRateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oExchangeRateHeaderIndex.Value;
                        // The order-header copies fill nine name-and-index pairs. As with the
                        // earlier fields, a null name and a null index are set independently of
                        // each other.
                        this._OrderDateHeaderName = oOrderDateHeaderName.Value == DBNull.Value ? null : (String)oOrderDateHeaderName.Value;
                        this._OrderDateHeaderIndex = oOrderDateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oOrderDateHeaderIndex.Value;
                        this._OrderNumberHeaderName = oOrderNumberHeaderName.Value == DBNull.Value ? null : (String)oOrderNumberHeaderName.Value;
                        this._OrderNumberHeaderIndex = oOrderNumberHeaderIndex.Value == DBNull.Value ? null : (Int32?)oOrderNumberHeaderIndex.Value;
                        this._OrderRemarksHeaderName = oOrderRemarksHeaderName.Value == DBNull.Value ? null : (String)oOrderRemarksHeaderName.Value;
                        this._OrderRemarksHeaderIndex = oOrderRemarksHeaderIndex.Value == DBNull.Value ? null : (Int32?)oOrderRemarksHeaderIndex.Value;
                        this._OrderExtraHeaderName = oOrderExtraHeaderName.Value == DBNull.Value ? null : (String)oOrderExtraHeaderName.Value;
                        this._OrderExtraHeaderIndex = oOrderExtraHeaderIndex.Value == DBNull.Value ? null : (Int32?)oOrderExtraHeaderIndex.Value;
                        this._DueDateHeaderName = oDueDateHeaderName.Value == DBNull.Value ? null : (String)oDueDateHeaderName.Value;
                        this._DueDateHeaderIndex = oDueDateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oDueDateHeaderIndex.Value;
                        this._DatePaidHeaderName = oDatePaidHeaderName.Value == DBNull.Value ? null : (String)oDatePaidHeaderName.Value;
                        this._DatePaidHeaderIndex = oDatePaidHeaderIndex.Value == DBNull.Value ? null : (Int32?)oDatePaidHeaderIndex.Value;
                        this._AmountPaidHeaderName = oAmountPaidHeaderName.Value == DBNull.Value ? null : (String)oAmountPaidHeaderName.Value;
                        this._AmountPaidHeaderIndex = oAmountPaidHeaderIndex.Value == DBNull.Value ? null : (Int32?)oAmountPaidHeaderIndex.Value;
                        this._RequestShipDateHeaderName = oRequestShipDateHeaderName.Value == DBNull.Value ? null : (String)oRequestShipDateHeaderName.Value;
                        this._RequestShipDateHeaderIndex = oRequestShipDateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oRequestShipDateHeaderIndex.Value;
                        this._VendorOrderNumberHeaderName = oVendorOrderNumberHeaderName.Value == DBNull.Value ? null : (String)oVendorOrderNumberHeaderName.Value;
                        this._VendorOrderNumberHeaderIndex = oVendorOrderNumberHeaderIndex.Value == DBNull.Value ? null : (Int32?)oVendorOrderNumberHeaderIndex.Value;
                        // Location, payment terms and payment method copies keep the "Id" in the
                        // field names exactly where the parameter names have it, for example
                        // _PaymentTermsIdHeaderName and _PaymentMethodHeaderName.
                        this._LocationIdHeaderName = oLocationIdHeaderName.Value == DBNull.Value ? null : (String)oLocationIdHeaderName.Value;
                        this._LocationIdHeaderIndex = oLocationIdHeaderIndex.Value == DBNull.Value ? null : (Int32?)oLocationIdHeaderIndex.Value;
                        this._PaymentTermsIdHeaderName = oPaymentTermsIdHeaderName.Value == DBNull.Value ? null : (String)oPaymentTermsIdHeaderName.Value;
                        this._PaymentTermsIdHeaderIndex = oPaymentTermsIdHeaderIndex.Value == DBNull.Value ? null : (Int32?)oPaymentTermsIdHeaderIndex.Value;
                        this._PaymentMethodHeaderName = oPaymentMethodHeaderName.Value == DBNull.Value ? null : (String)oPaymentMethodHeaderName.Value;
                        this._PaymentMethodHeaderIndex = oPaymentMethodHeaderIndex.Value == DBNull.Value ? null : (Int32?)oPaymentMethodHeaderIndex.Value;
                        // The tax copies fill seven pairs: order tax code, two rates, the
                        // Tax2-on-Tax1 flag, two names and tax on shipping. Only header mappings
                        // are stored; no rate is read.
                        this._OrderTaxCodeIdHeaderName = oOrderTaxCodeIdHeaderName.Value == DBNull.Value ? null : (String)oOrderTaxCodeIdHeaderName.Value;
                        this._OrderTaxCodeIdHeaderIndex = oOrderTaxCodeIdHeaderIndex.Value == DBNull.Value ? null : (Int32?)oOrderTaxCodeIdHeaderIndex.Value;
                        this._Tax1RateHeaderName = oTax1RateHeaderName.Value == DBNull.Value ? null : (String)oTax1RateHeaderName.Value;
                        this._Tax1RateHeaderIndex = oTax1RateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oTax1RateHeaderIndex.Value;
                        this._Tax2RateHeaderName = oTax2RateHeaderName.Value == DBNull.Value ? null : (String)oTax2RateHeaderName.Value;
                        this._Tax2RateHeaderIndex = oTax2RateHeaderIndex.Value == DBNull.Value ? null : (Int32?)oTax2RateHeaderIndex.Value;
                        this._CalculateTax2OnTax1HeaderName = oCalculateTax2OnTax1HeaderName.Value == DBNull.Value ? null : (String)oCalculateTax2OnTax1HeaderName.Value;
                        this._CalculateTax2OnTax1HeaderIndex = oCalculateTax2OnTax1HeaderIndex.Value == DBNull.Value ? null : (Int32?)oCalculateTax2OnTax1HeaderIndex.Value;
                        this._Tax1NameHeaderName = oTax1NameHeaderName.Value == DBNull.Value ? null : (String)oTax1NameHeaderName.Value;
                        this._Tax1NameHeaderIndex = oTax1NameHeaderIndex.Value == DBNull.Value ? null : (Int32?)oTax1NameHeaderIndex.Value;
                        this._Tax2NameHeaderName = oTax2NameHeaderName.Value == DBNull.Value ? null : (String)oTax2NameHeaderName.Value;
                        this._Tax2NameHeaderIndex = oTax2NameHeaderIndex.Value == DBNull.Value ? null : (Int32?)oTax2NameHeaderIndex.Value;
                        this._TaxOnShippingHeaderName = oTaxOnShippingHeaderName.Value == DBNull.Value ? null : (String)oTaxOnShippingHeaderName.Value;
                        this._TaxOnShippingHeaderIndex = oTaxOnShippingHeaderIndex.Value == DBNull.Value ? null : (Int32?)oTaxOnShippingHeaderIndex.Value;
                        // Item field copies follow. A missing line here would leave that field
                        // with whatever value it had before this fetch, not with null, because
                        // nothing resets the fields first.
                        this._ItemNameHeaderName = oItemNameHeaderName.Value == DBNull.Value ? null : (String)oItemNameHeaderName.Value;
                        // The item copies fill the nine per-row mappings, from item name to item
                        // tax code. Together with the fields above they describe one full import
                        // layout.
                        this._ItemNameHeaderIndex = oItemNameHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemNameHeaderIndex.Value;
                        this._ItemDescriptionHeaderName = oItemDescriptionHeaderName.Value == DBNull.Value ? null : (String)oItemDescriptionHeaderName.Value;
                        this._ItemDescriptionHeaderIndex = oItemDescriptionHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemDescriptionHeaderIndex.Value;
                        this._ItemQuantityHeaderName = oItemQuantityHeaderName.Value == DBNull.Value ? null : (String)oItemQuantityHeaderName.Value;
                        this._ItemQuantityHeaderIndex = oItemQuantityHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemQuantityHeaderIndex.Value;
                        this._ItemQuantityUoMHeaderName = oItemQuantityUoMHeaderName.Value == DBNull.Value ? null : (String)oItemQuantityUoMHeaderName.Value;
                        this._ItemQuantityUoMHeaderIndex = oItemQuantityUoMHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemQuantityUoMHeaderIndex.Value;
                        this._ItemUnitPriceHeaderName = oItemUnitPriceHeaderName.Value == DBNull.Value ? null : (String)oItemUnitPriceHeaderName.Value;
                        this._ItemUnitPriceHeaderIndex = oItemUnitPriceHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemUnitPriceHeaderIndex.Value;
                        this._ItemDiscountHeaderName = oItemDiscountHeaderName.Value == DBNull.Value ? null : (String)oItemDiscountHeaderName.Value;
                        this._ItemDiscountHeaderIndex = oItemDiscountHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemDiscountHeaderIndex.Value;
                        this._ItemVendorItemCodeHeaderName = oItemVendorItemCodeHeaderName.Value == DBNull.Value ? null : (String)oItemVendorItemCodeHeaderName.Value;
                        this._ItemVendorItemCodeHeaderIndex = oItemVendorItemCodeHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemVendorItemCodeHeaderIndex.Value;
                        this._ItemSubtotalHeaderName = oItemSubtotalHeaderName.Value == DBNull.Value ? null : (String)oItemSubtotalHeaderName.Value;
                        this._ItemSubtotalHeaderIndex = oItemSubtotalHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemSubtotalHeaderIndex.Value;
                        this._ItemTaxCodeIdHeaderName = oItemTaxCodeIdHeaderName.Value == DBNull.Value ? null : (String)oItemTaxCodeIdHeaderName.Value;
                        this._ItemTaxCodeIdHeaderIndex = oItemTaxCodeIdHeaderIndex.Value == DBNull.Value ? null : (Int32?)oItemTaxCodeIdHeaderIndex.Value;
                        // The last copies fill the custom fields. After this line every field
                        // reflects only this fetch. The command then ends its work and the command
                        // and connection manager are disposed.
                        this._Custom1HeaderName = oCustom1HeaderName.Value == DBNull.Value ? null : (String)oCustom1HeaderName.Value;
                        // The custom field copies mirror their parameters, one name and one index
                        // each.
                        this._Custom1HeaderIndex = oCustom1HeaderIndex.Value == DBNull.Value ? null : (Int32?)oCustom1HeaderIndex.Value;
                        this._Custom2HeaderName = oCustom2HeaderName.Value == DBNull.Value ? null : (String)oCustom2HeaderName.Value;
                        this._Custom2HeaderIndex = oCustom2HeaderIndex.Value == DBNull.Value ? null : (Int32?)oCustom2HeaderIndex.Value;
                        this._Custom3HeaderName = oCustom3HeaderName.Value == DBNull.Value ? null : (String)oCustom3HeaderName.Value;
                        // After this final copy, all 102 mapping fields have been written from
                        // this execution. The command's using block then ends, followed by the
                        // manager's.
                        this._Custom3HeaderIndex = oCustom3HeaderIndex.Value == DBNull.Value ? null : (Int32?)oCustom3HeaderIndex.Value;
                    }
                }
            }
            #endregion
            
        }            
        
    }
}

/*
 * Runs the IMPORT_SalesOrderFetchMapping stored procedure for the logged-in user and copies its
 * output parameters into fields of the nested CmdFetchImportMappings command. Control runs in one
 * straight line inside DataPortal_ExecuteBody: take a connection from ConnectionManager, build one
 * command, declare one input and 54 output pairs, execute, then read every output back. Each pair
 * is an NVarChar(200) ...HeaderName and an Int ...HeaderIndex, stored as a string or an int?, with
 * SQL NULL becoming null. The declaration section and the read-back section must agree on every
 * parameter name, because outputs can only be read after ExecuteNonQuery returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingSalesOrder : IImpExpMapping
    {
        public partial class CmdFetchImportMappings : RenrenexCommandBase
        {
            /// <summary>
            /// Builds and runs the whole fetch in one pass and returns nothing; its result is the
            /// set of field values left on this command object. If any step throws before
            /// ExecuteNonQuery returns, from getting the connection through running the procedure,
            /// no field is assigned, so each keeps whatever value it held before the call. A
            /// failure partway through the read-back section leaves the fields above it updated and
            /// the ones below it untouched, since no field is reset before the reads begin.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                // The using block disposes the manager when the method leaves, on success or on an
                // exception, which ends the scope of the connection taken from it below.
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    // The connection comes from the manager rather than being created here and has
                    // no using of its own, so this code leaves closing or releasing it to whatever
                    // the manager's disposal does.
                    SqlConnection cn = cm.Connection;
                    // CreateCommand ties the command to cn, so it runs on the manager's
                    // connection; the command is disposed only after every output value has been
                    // copied into a field, which is the last point at which its parameters are
                    // read.
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        // With StoredProcedure, CommandText is sent as a procedure name and each
                        // parameter is passed by its name, so the @ names below must match the
                        // procedure's declared parameter names exactly; the order in which
                        // parameters are added does not decide which procedure argument they bind
                        // to.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The procedure name is a plain string resolved by the server at
                        // execution, so a misspelling or a missing procedure shows up only as a
                        // SqlException from ExecuteNonQuery, never at compile time.
                        cmd.CommandText = "IMPORT_SalesOrderFetchMapping";

                        // This is the only input the procedure receives. AddWithValue infers the
                        // SQL type from the runtime type of the value, so a change in the type of
                        // LoggedInUserId changes the parameter type sent to the server without any
                        // edit here.
                        cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

                        // One variable is reused for every output parameter; after each Add the
                        // collection holds the object, so pointing prm at a new SqlParameter
                        // leaves the one already added unchanged. Nothing carries over from the
                        // previous object, so each new parameter needs its own Direction and, for
                        // text, its own Size.
                        SqlParameter prm;

                        // Every field is declared as a text ...HeaderName parameter followed by an
                        // integer ...HeaderIndex parameter, and the reads after ExecuteNonQuery
                        // follow the same sequence of fields, which makes it easy to check that
                        // each declared output is read exactly once.
                        prm = new SqlParameter("@CustomerIdHeaderName", SqlDbType.NVarChar);
                        // Output direction makes the provider copy the procedure's value for this
                        // parameter back into Value once execution finishes; before that, Value
                        // holds nothing from the server.
                        prm.Direction = ParameterDirection.Output;
                        // Variable-length output parameters need an explicit Size, and without one
                        // SqlClient rejects the command at execution. NVarChar sizes count
                        // characters, so up to 200 come back: a 250-character value set by the
                        // procedure would arrive as its first 200 characters, silently truncated.
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        // Int is fixed-width, so the index parameters set no Size; their values
                        // come back as boxed int, which the unboxing casts in the read-back
                        // section rely on.
                        prm = new SqlParameter("@CustomerIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // Each further pair repeats the same settings. A new pair must set Output
                        // on both parameters, or the one left at the default input direction never
                        // receives the procedure's value, and Size on the text one, or execution
                        // fails as noted above.
                        prm = new SqlParameter("@ContactNameHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ContactNameHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PhoneHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PhoneHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@EmailHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@EmailHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // The billing block holds seven pairs, from the two address lines through
                        // remarks; the shipping block further down has the same seven in the same
                        // order, preceded by a ship-to company pair, so the two blocks line up
                        // field for field.
                        prm = new SqlParameter("@BillingAddress1HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingAddress1HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingAddress2HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingAddress2HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingCityHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingCityHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingStateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingStateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingCountryHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingCountryHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingPostalCodeHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingPostalCodeHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingAddressRemarksHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@BillingAddressRemarksHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // ShipToCompanyName has no billing counterpart and its name does not start
                        // with Shipping, so a search on the Shipping prefix alone will miss this
                        // pair and its two reads.
                        prm = new SqlParameter("@ShipToCompanyNameHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShipToCompanyNameHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingAddress1HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingAddress1HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingAddress2HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingAddress2HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingCityHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingCityHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingStateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingStateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingCountryHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingCountryHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingPostalCodeHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingPostalCodeHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingAddressRemarksHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ShippingAddressRemarksHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // Id-suffixed pairs such as CurrencyId and PricingSchemeId are handled
                        // exactly like every other field; nothing in this method treats id fields
                        // differently from text fields.
                        prm = new SqlParameter("@CurrencyIdHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@CurrencyIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PricingSchemeIdHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PricingSchemeIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ExchangeRateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ExchangeRateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // OrderDate, OrderNumber, OrderRemarks and OrderExtra form four
                        // consecutive pairs with the Order prefix; OrderTaxCodeId also carries
                        // that prefix but sits later, inside the tax block.
                        prm = new SqlParameter("@OrderDateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderDateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderNumberHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderNumberHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderRemarksHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderRemarksHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderExtraHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderExtraHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@InvoicedDateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@InvoicedDateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@DueDateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@DueDateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@DatePaidHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@DatePaidHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // Every output in this command is NVarChar(200) or Int; there is no money,
                        // date or bit type among them, so amount, date and flag fields such as
                        // AmountPaid, DatePaid and CalculateTax2OnTax1 still come back only as a
                        // name and an index.
                        prm = new SqlParameter("@AmountPaidHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@AmountPaidHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@RequestShipDateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@RequestShipDateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // PONumber keeps its upper-case prefix in both the parameter name and the
                        // field name, so a search that uses any other casing of that prefix will
                        // miss it.
                        prm = new SqlParameter("@PONumberHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PONumberHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@SalesRepHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@SalesRepHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@LocationIdHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@LocationIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PaymentTermsIdHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PaymentTermsIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PaymentMethodHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@PaymentMethodHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // The tax block holds seven pairs, from OrderTaxCodeId to TaxOnShipping.
                        // OrderTaxCodeId here and ItemTaxCodeId in the item block are two separate
                        // pairs with separate outputs and separate fields.
                        prm = new SqlParameter("@OrderTaxCodeIdHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@OrderTaxCodeIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax1RateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax1RateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax2RateHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax2RateHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // CalculateTax2OnTax1 sits between the two rate pairs and the two name
                        // pairs, so a search for Tax2 matches it as well as Tax2Rate and Tax2Name.
                        prm = new SqlParameter("@CalculateTax2OnTax1HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@CalculateTax2OnTax1HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax1NameHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax1NameHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax2NameHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Tax2NameHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@TaxOnShippingHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@TaxOnShippingHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // The item block holds eight pairs, from ItemName through ItemTaxCodeId,
                        // declared and later read in the same order.
                        prm = new SqlParameter("@ItemNameHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemNameHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemDescriptionHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemDescriptionHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemQuantityHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemQuantityHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // ItemQuantityUoM is a separate pair from ItemQuantity even though its
                        // name begins with the same text; lookups use the full parameter name, so
                        // the two never collide as long as each name is spelled out completely.
                        prm = new SqlParameter("@ItemQuantityUoMHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemQuantityUoMHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemUnitPriceHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemUnitPriceHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemDiscountHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemDiscountHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemSubtotalHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemSubtotalHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemTaxCodeIdHeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@ItemTaxCodeIdHeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // Three numbered custom pairs close the list, declared with the same
                        // settings as every fixed field.
                        prm = new SqlParameter("@Custom1HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Custom1HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Custom2HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Custom2HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // This is the final pair. Any output added after it must also be read
                        // after ExecuteNonQuery; a declared parameter that is never read only
                        // leaves its value unused, but reading a name that was never declared
                        // throws.
                        prm = new SqlParameter("@Custom3HeaderName", SqlDbType.NVarChar);
                        prm.Direction = ParameterDirection.Output;
                        prm.Size = 200;
                        cmd.Parameters.Add(prm);

                        prm = new SqlParameter("@Custom3HeaderIndex", SqlDbType.Int);
                        prm.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm);

                        // Runs the procedure; no result set is read, only the output parameters,
                        // which are filled in once the call completes. A SqlException raised here
                        // leaves the method before any field is touched, and the using blocks
                        // still dispose the command and the manager.
                        cmd.ExecuteNonQuery();

                        // SQL NULL arrives as DBNull.Value and becomes a C# null; any other value
                        // is cast straight to string. A procedure that sets this output to
                        // N'Customer No' gives "Customer No", and one that leaves it NULL gives
                        // null. Each line looks the parameter up by name twice, and the indexer
                        // throws IndexOutOfRangeException for a name not in the collection, so
                        // renaming a parameter means changing its declaration and both lookups.
                        _CustomerIdHeaderName = cmd.Parameters["@CustomerIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@CustomerIdHeaderName"].Value;
                        // Casting null to int? gives both branches of the conditional the common
                        // type int?, while the other branch unboxes the returned int. A returned 4
                        // becomes 4 and NULL becomes null, so an absent index stays distinct from
                        // index 0.
                        _CustomerIdHeaderIndex = cmd.Parameters["@CustomerIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@CustomerIdHeaderIndex"].Value;
                        // Name and index are read independently: the procedure can return a name
                        // with a NULL index or an index with a NULL name, and each field records
                        // exactly what came back, with no check that the two agree.
                        _ContactNameHeaderName = cmd.Parameters["@ContactNameHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ContactNameHeaderName"].Value;
                        _ContactNameHeaderIndex = cmd.Parameters["@ContactNameHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ContactNameHeaderIndex"].Value;
                        _PhoneHeaderName = cmd.Parameters["@PhoneHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@PhoneHeaderName"].Value;
                        _PhoneHeaderIndex = cmd.Parameters["@PhoneHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@PhoneHeaderIndex"].Value;
                        _EmailHeaderName = cmd.Parameters["@EmailHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@EmailHeaderName"].Value;
                        _EmailHeaderIndex = cmd.Parameters["@EmailHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@EmailHeaderIndex"].Value;
                        // The reads follow the declaration order, billing then ship-to and
                        // shipping. Lookups are by name, so the order has no effect on the values
                        // read; it only keeps each pair easy to match against its declaration.
                        _BillingAddress1HeaderName = cmd.Parameters["@BillingAddress1HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingAddress1HeaderName"].Value;
                        _BillingAddress1HeaderIndex = cmd.Parameters["@BillingAddress1HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingAddress1HeaderIndex"].Value;
                        _BillingAddress2HeaderName = cmd.Parameters["@BillingAddress2HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingAddress2HeaderName"].Value;
                        _BillingAddress2HeaderIndex = cmd.Parameters["@BillingAddress2HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingAddress2HeaderIndex"].Value;
                        _BillingCityHeaderName = cmd.Parameters["@BillingCityHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingCityHeaderName"].Value;
                        _BillingCityHeaderIndex = cmd.Parameters["@BillingCityHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingCityHeaderIndex"].Value;
                        _BillingStateHeaderName = cmd.Parameters["@BillingStateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingStateHeaderName"].Value;
                        _BillingStateHeaderIndex = cmd.Parameters["@BillingStateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingStateHeaderIndex"].Value;
                        _BillingCountryHeaderName = cmd.Parameters["@BillingCountryHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingCountryHeaderName"].Value;
                        _BillingCountryHeaderIndex = cmd.Parameters["@BillingCountryHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingCountryHeaderIndex"].Value;
                        _BillingPostalCodeHeaderName = cmd.Parameters["@BillingPostalCodeHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingPostalCodeHeaderName"].Value;
                        _BillingPostalCodeHeaderIndex = cmd.Parameters["@BillingPostalCodeHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingPostalCodeHeaderIndex"].Value;
                        _BillingAddressRemarksHeaderName = cmd.Parameters["@BillingAddressRemarksHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@BillingAddressRemarksHeaderName"].Value;
                        _BillingAddressRemarksHeaderIndex = cmd.Parameters["@BillingAddressRemarksHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@BillingAddressRemarksHeaderIndex"].Value;
                        _ShipToCompanyNameHeaderName = cmd.Parameters["@ShipToCompanyNameHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShipToCompanyNameHeaderName"].Value;
                        // The (int) unboxing cast needs exactly an int inside the object; that
                        // holds because the parameter was declared Int. Switching a declaration
                        // above to another numeric type, such as BigInt, which comes back as long,
                        // would make this cast throw InvalidCastException.
                        _ShipToCompanyNameHeaderIndex = cmd.Parameters["@ShipToCompanyNameHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShipToCompanyNameHeaderIndex"].Value;
                        _ShippingAddress1HeaderName = cmd.Parameters["@ShippingAddress1HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingAddress1HeaderName"].Value;
                        _ShippingAddress1HeaderIndex = cmd.Parameters["@ShippingAddress1HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingAddress1HeaderIndex"].Value;
                        _ShippingAddress2HeaderName = cmd.Parameters["@ShippingAddress2HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingAddress2HeaderName"].Value;
                        _ShippingAddress2HeaderIndex = cmd.Parameters["@ShippingAddress2HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingAddress2HeaderIndex"].Value;
                        _ShippingCityHeaderName = cmd.Parameters["@ShippingCityHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingCityHeaderName"].Value;
                        _ShippingCityHeaderIndex = cmd.Parameters["@ShippingCityHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingCityHeaderIndex"].Value;
                        _ShippingStateHeaderName = cmd.Parameters["@ShippingStateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingStateHeaderName"].Value;
                        _ShippingStateHeaderIndex = cmd.Parameters["@ShippingStateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingStateHeaderIndex"].Value;
                        _ShippingCountryHeaderName = cmd.Parameters["@ShippingCountryHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingCountryHeaderName"].Value;
                        _ShippingCountryHeaderIndex = cmd.Parameters["@ShippingCountryHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingCountryHeaderIndex"].Value;
                        _ShippingPostalCodeHeaderName = cmd.Parameters["@ShippingPostalCodeHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingPostalCodeHeaderName"].Value;
                        _ShippingPostalCodeHeaderIndex = cmd.Parameters["@ShippingPostalCodeHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingPostalCodeHeaderIndex"].Value;
                        _ShippingAddressRemarksHeaderName = cmd.Parameters["@ShippingAddressRemarksHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ShippingAddressRemarksHeaderName"].Value;
                        _ShippingAddressRemarksHeaderIndex = cmd.Parameters["@ShippingAddressRemarksHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ShippingAddressRemarksHeaderIndex"].Value;
                        // The direct (string) cast relies on the NVarChar declaration; changing a
                        // ...HeaderName output to a non-character SqlDbType would make this cast
                        // throw InvalidCastException rather than convert the value.
                        _CurrencyIdHeaderName = cmd.Parameters["@CurrencyIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@CurrencyIdHeaderName"].Value;
                        _CurrencyIdHeaderIndex = cmd.Parameters["@CurrencyIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@CurrencyIdHeaderIndex"].Value;
                        _PricingSchemeIdHeaderName = cmd.Parameters["@PricingSchemeIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@PricingSchemeIdHeaderName"].Value;
                        _PricingSchemeIdHeaderIndex = cmd.Parameters["@PricingSchemeIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@PricingSchemeIdHeaderIndex"].Value;
                        _ExchangeRateHeaderName = cmd.Parameters["@ExchangeRateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ExchangeRateHeaderName"].Value;
                        _ExchangeRateHeaderIndex = cmd.Parameters["@ExchangeRateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ExchangeRateHeaderIndex"].Value;
                        // Only DBNull becomes null. A procedure that returns N'' gives "", so a
                        // present but blank name stays distinguishable from an absent one.
                        _OrderDateHeaderName = cmd.Parameters["@OrderDateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@OrderDateHeaderName"].Value;
                        _OrderDateHeaderIndex = cmd.Parameters["@OrderDateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@OrderDateHeaderIndex"].Value;
                        _OrderNumberHeaderName = cmd.Parameters["@OrderNumberHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@OrderNumberHeaderName"].Value;
                        _OrderNumberHeaderIndex = cmd.Parameters["@OrderNumberHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@OrderNumberHeaderIndex"].Value;
                        _OrderRemarksHeaderName = cmd.Parameters["@OrderRemarksHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@OrderRemarksHeaderName"].Value;
                        _OrderRemarksHeaderIndex = cmd.Parameters["@OrderRemarksHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@OrderRemarksHeaderIndex"].Value;
                        _OrderExtraHeaderName = cmd.Parameters["@OrderExtraHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@OrderExtraHeaderName"].Value;
                        _OrderExtraHeaderIndex = cmd.Parameters["@OrderExtraHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@OrderExtraHeaderIndex"].Value;
                        _InvoicedDateHeaderName = cmd.Parameters["@InvoicedDateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@InvoicedDateHeaderName"].Value;
                        _InvoicedDateHeaderIndex = cmd.Parameters["@InvoicedDateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@InvoicedDateHeaderIndex"].Value;
                        _DueDateHeaderName = cmd.Parameters["@DueDateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@DueDateHeaderName"].Value;
                        _DueDateHeaderIndex = cmd.Parameters["@DueDateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@DueDateHeaderIndex"].Value;
                        _DatePaidHeaderName = cmd.Parameters["@DatePaidHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@DatePaidHeaderName"].Value;
                        _DatePaidHeaderIndex = cmd.Parameters["@DatePaidHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@DatePaidHeaderIndex"].Value;
                        _AmountPaidHeaderName = cmd.Parameters["@AmountPaidHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@AmountPaidHeaderName"].Value;
                        _AmountPaidHeaderIndex = cmd.Parameters["@AmountPaidHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@AmountPaidHeaderIndex"].Value;
                        _RequestShipDateHeaderName = cmd.Parameters["@RequestShipDateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@RequestShipDateHeaderName"].Value;
                        _RequestShipDateHeaderIndex = cmd.Parameters["@RequestShipDateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@RequestShipDateHeaderIndex"].Value;
                        _PONumberHeaderName = cmd.Parameters["@PONumberHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@PONumberHeaderName"].Value;
                        _PONumberHeaderIndex = cmd.Parameters["@PONumberHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@PONumberHeaderIndex"].Value;
                        _SalesRepHeaderName = cmd.Parameters["@SalesRepHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@SalesRepHeaderName"].Value;
                        _SalesRepHeaderIndex = cmd.Parameters["@SalesRepHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@SalesRepHeaderIndex"].Value;
                        _LocationIdHeaderName = cmd.Parameters["@LocationIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@LocationIdHeaderName"].Value;
                        _LocationIdHeaderIndex = cmd.Parameters["@LocationIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@LocationIdHeaderIndex"].Value;
                        _PaymentTermsIdHeaderName = cmd.Parameters["@PaymentTermsIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@PaymentTermsIdHeaderName"].Value;
                        _PaymentTermsIdHeaderIndex = cmd.Parameters["@PaymentTermsIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@PaymentTermsIdHeaderIndex"].Value;
                        _PaymentMethodHeaderName = cmd.Parameters["@PaymentMethodHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@PaymentMethodHeaderName"].Value;
                        _PaymentMethodHeaderIndex = cmd.Parameters["@PaymentMethodHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@PaymentMethodHeaderIndex"].Value;
                        _OrderTaxCodeIdHeaderName = cmd.Parameters["@OrderTaxCodeIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@OrderTaxCodeIdHeaderName"].Value;
                        _OrderTaxCodeIdHeaderIndex = cmd.Parameters["@OrderTaxCodeIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@OrderTaxCodeIdHeaderIndex"].Value;
                        // Index values are stored as returned, with no range check: a returned -1
                        // or an index far beyond any real column count is kept as is in the int?
                        // field.
                        _Tax1RateHeaderName = cmd.Parameters["@Tax1RateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Tax1RateHeaderName"].Value;
                        _Tax1RateHeaderIndex = cmd.Parameters["@Tax1RateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Tax1RateHeaderIndex"].Value;
                        _Tax2RateHeaderName = cmd.Parameters["@Tax2RateHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Tax2RateHeaderName"].Value;
                        _Tax2RateHeaderIndex = cmd.Parameters["@Tax2RateHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Tax2RateHeaderIndex"].Value;
                        _CalculateTax2OnTax1HeaderName = cmd.Parameters["@CalculateTax2OnTax1HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@CalculateTax2OnTax1HeaderName"].Value;
                        _CalculateTax2OnTax1HeaderIndex = cmd.Parameters["@CalculateTax2OnTax1HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@CalculateTax2OnTax1HeaderIndex"].Value;
                        _Tax1NameHeaderName = cmd.Parameters["@Tax1NameHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Tax1NameHeaderName"].Value;
                        _Tax1NameHeaderIndex = cmd.Parameters["@Tax1NameHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Tax1NameHeaderIndex"].Value;
                        _Tax2NameHeaderName = cmd.Parameters["@Tax2NameHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Tax2NameHeaderName"].Value;
                        _Tax2NameHeaderIndex = cmd.Parameters["@Tax2NameHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Tax2NameHeaderIndex"].Value;
                        _TaxOnShippingHeaderName = cmd.Parameters["@TaxOnShippingHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@TaxOnShippingHeaderName"].Value;
                        _TaxOnShippingHeaderIndex = cmd.Parameters["@TaxOnShippingHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@TaxOnShippingHeaderIndex"].Value;
                        // Nothing here checks that two fields have different indexes; if the
                        // procedure returns 5 for both ItemName and ItemDescription, both fields
                        // hold 5.
                        _ItemNameHeaderName = cmd.Parameters["@ItemNameHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemNameHeaderName"].Value;
                        _ItemNameHeaderIndex = cmd.Parameters["@ItemNameHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemNameHeaderIndex"].Value;
                        _ItemDescriptionHeaderName = cmd.Parameters["@ItemDescriptionHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemDescriptionHeaderName"].Value;
                        _ItemDescriptionHeaderIndex = cmd.Parameters["@ItemDescriptionHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemDescriptionHeaderIndex"].Value;
                        _ItemQuantityHeaderName = cmd.Parameters["@ItemQuantityHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemQuantityHeaderName"].Value;
                        _ItemQuantityHeaderIndex = cmd.Parameters["@ItemQuantityHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemQuantityHeaderIndex"].Value;
                        _ItemQuantityUoMHeaderName = cmd.Parameters["@ItemQuantityUoMHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemQuantityUoMHeaderName"].Value;
                        _ItemQuantityUoMHeaderIndex = cmd.Parameters["@ItemQuantityUoMHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemQuantityUoMHeaderIndex"].Value;
                        _ItemUnitPriceHeaderName = cmd.Parameters["@ItemUnitPriceHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemUnitPriceHeaderName"].Value;
                        _ItemUnitPriceHeaderIndex = cmd.Parameters["@ItemUnitPriceHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemUnitPriceHeaderIndex"].Value;
                        _ItemDiscountHeaderName = cmd.Parameters["@ItemDiscountHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemDiscountHeaderName"].Value;
                        _ItemDiscountHeaderIndex = cmd.Parameters["@ItemDiscountHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemDiscountHeaderIndex"].Value;
                        _ItemSubtotalHeaderName = cmd.Parameters["@ItemSubtotalHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemSubtotalHeaderName"].Value;
                        _ItemSubtotalHeaderIndex = cmd.Parameters["@ItemSubtotalHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemSubtotalHeaderIndex"].Value;
                        _ItemTaxCodeIdHeaderName = cmd.Parameters["@ItemTaxCodeIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ItemTaxCodeIdHeaderName"].Value;
                        _ItemTaxCodeIdHeaderIndex = cmd.Parameters["@ItemTaxCodeIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@ItemTaxCodeIdHeaderIndex"].Value;
                        // The custom pairs are read one by one like the fixed fields, with no loop
                        // over them, so adding another numbered custom field needs one more
                        // declared pair above and two more reads here.
                        _Custom1HeaderName = cmd.Parameters["@Custom1HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Custom1HeaderName"].Value;
                        _Custom1HeaderIndex = cmd.Parameters["@Custom1HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Custom1HeaderIndex"].Value;
                        _Custom2HeaderName = cmd.Parameters["@Custom2HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Custom2HeaderName"].Value;
                        _Custom2HeaderIndex = cmd.Parameters["@Custom2HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Custom2HeaderIndex"].Value;
                        // After the last read the command and then the manager are disposed as the
                        // using blocks close, and the fields are where the results remain once
                        // this method returns.
                        _Custom3HeaderName = cmd.Parameters["@Custom3HeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@Custom3HeaderName"].Value;
                        _Custom3HeaderIndex = cmd.Parameters["@Custom3HeaderIndex"].Value == DBNull.Value ? (int?)null : (int)cmd.Parameters["@Custom3HeaderIndex"].Value;
                    }
                }
            }
        }
    }
}

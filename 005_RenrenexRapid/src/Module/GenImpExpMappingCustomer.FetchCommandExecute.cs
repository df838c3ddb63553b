/*
 * Loads the saved customer-import column mapping for the user who is logged in, by calling one
 * stored procedure and reading its results back from output parameters. The nested command class
 * overrides DataPortal_ExecuteBody, which is invoked through its base class. The body first
 * declares 55 pairs of parameters, a header name and a header column index for each customer
 * field. It then runs the procedure once and copies every returned value into a matching
 * underscore-prefixed field. Those fields are the command's result. The steps must stay in this
 * order: parameters must be added before execution, and outputs can only be read after
 * ExecuteNonQuery returns. A SQL NULL becomes a C# null.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	public partial class GenImpExpMappingCustomer {
		#region CmdFetchImportMappings

		/// <summary>
		/// Database command object class
		/// </summary>
		public partial class CmdFetchImportMappings : RenrenexCommandBase {

			/// <summary>
			/// Runs the stored procedure and reads the saved header names and
			/// indexes from its output parameters.
			/// </summary>
			protected override void DataPortal_ExecuteBody() {
				// The manager supplies the SqlConnection used below. Everything else in the
				// method, reading the outputs included, happens inside this using block, so the
				// connection belongs to the manager for the whole call and ends with this scope.
				using (ConnectionManager cm = ConnectionManager.GetManager()) {
					// The command is created from this same connection, so it runs on that
					// connection without being assigned one separately.
					SqlConnection cn = cm.Connection;
					// The command is disposed when this block ends. Every read of cmd.Parameters
					// at the bottom of the method must therefore stay inside this block, after
					// ExecuteNonQuery.
					using (SqlCommand cmd = cn.CreateCommand()) {
                        // With CommandType.StoredProcedure, CommandText is treated as a procedure
                        // name rather than SQL text, and SqlClient passes each parameter to the
                        // procedure by its name. The order in which parameters are added below
                        // therefore does not matter; only the names do.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This name must match the procedure in the database exactly. If a
                        // parameter name declared below is not declared by the procedure, SQL
                        // Server rejects the call with an error that too many arguments were
                        // specified. A procedure parameter that has no default and is not supplied
                        // here is also an error.
                        cmd.CommandText = "IMPORT_CustomerFetchMapping";
                        // This is the only pure input. It tells the procedure whose mapping to
                        // return. AddWithValue infers the SQL type from the runtime type of
                        // LoggedInUserId, so the type sent follows whatever that property holds.
                        cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

                        // map parameters
                        SqlParameter par;
						// Each field follows the same two-parameter pattern: an NVarChar for the
						// header text and an Int for the column index. Both are InputOutput, and
						// no Value is set before execution. They are declared only so the
						// procedure has slots to write into, and the method reads nothing from
						// them before the call.
						par = new SqlParameter("@NameHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						// A variable-length output parameter needs an explicit Size; with none
						// set, SqlClient refuses to execute the command. The value 200 also caps
						// what comes back, because a returned header text longer than 200
						// characters is cut to that length in Value.
						par.Size = 200;
						cmd.Parameters.Add(par);
						// The Int index parameters need no Size because the type is fixed width.
						// Their values come back boxed as int, which the reads below unbox into
						// int?.
						par = new SqlParameter("@NameHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						// Adding each parameter right after configuring it lets the single
						// variable par be reused. Each new SqlParameter is a separate object, so
						// reassigning par does not affect the parameters already in the
						// collection.
						cmd.Parameters.Add(par);
						// The vendor permit number pair repeats the same layout. Changing the
						// name, type or Size here without changing the procedure breaks the call
						// or truncates data, since the name binds by exact match.
						par = new SqlParameter("@VendorPermitNumberHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@VendorPermitNumberHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@RemarksHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@RemarksHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The default pricing scheme pair holds only the header name and column
						// index where the imported id is found. No scheme id itself is requested
						// or returned here.
						par = new SqlParameter("@DefaultPricingSchemeIdHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultPricingSchemeIdHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DiscountHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DiscountHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// Like the pricing scheme pair, the payment terms, tax code, carrier and
						// payment method pairs only describe where each default appears in the
						// imported columns.
						par = new SqlParameter("@DefaultPaymentTermsIdHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultPaymentTermsIdHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultOrderTaxCodeIdHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultOrderTaxCodeIdHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultCarrierHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultCarrierHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultPaymentMethodHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@DefaultPaymentMethodHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The contact fields (name, phone, fax, email, website) follow. Each is
						// two parameters, and each needs a matching read after execution, or its
						// value is silently dropped.
						par = new SqlParameter("@ContactNameHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ContactNameHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@PhoneHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@PhoneHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@FaxHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@FaxHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@EmailHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@EmailHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@WebsiteHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@WebsiteHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Address1HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Address1HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Address2HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Address2HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CityHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CityHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@StateHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@StateHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CountryHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CountryHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@PostalCodeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@PostalCodeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@AddressRemarksHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@AddressRemarksHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The address type pair closes the unprefixed address block. It is the
						// last field before the billing group begins.
						par = new SqlParameter("@AddressTypeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@AddressTypeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The UsingBillingAddress pair comes first in the billing group. Like
						// every pair here it returns a header name and an index, not a flag value,
						// so its type is NVarChar and Int like the rest.
						par = new SqlParameter("@UsingBillingAddressHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@UsingBillingAddressHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The billing address fields mirror the unprefixed address block one for
						// one: Address1, Address2, City, State, Country, PostalCode,
						// AddressRemarks, AddressType. A field added to one block is not added to
						// the others automatically.
						par = new SqlParameter("@BillingAddress1HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddress1HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddress2HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddress2HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingCityHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingCityHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingStateHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingStateHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingCountryHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingCountryHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingPostalCodeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingPostalCodeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddressRemarksHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddressRemarksHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddressTypeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@BillingAddressTypeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The shipping group repeats the billing layout: a UsingShippingAddress
						// pair followed by the same eight address fields with the Shipping prefix.
						par = new SqlParameter("@UsingShippingAddressHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@UsingShippingAddressHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddress1HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddress1HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddress2HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddress2HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingCityHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingCityHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingStateHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingStateHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingCountryHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingCountryHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingPostalCodeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingPostalCodeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddressRemarksHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddressRemarksHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddressTypeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@ShippingAddressTypeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The ten custom field pairs, Custom1 through Custom10, are declared one
						// by one rather than in a loop. Each name is spelled out, both here and in
						// the reads below.
						par = new SqlParameter("@Custom1HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom1HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom2HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom2HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom3HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom3HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom4HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom4HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom5HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom5HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom6HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom6HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom7HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom7HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom8HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom8HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom9HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom9HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom10HeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@Custom10HeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// The card-related pairs (type, number, security number, expiry date)
						// carry only the header text and column index that locate these columns in
						// the import. This command reads no card values.
						par = new SqlParameter("@CCardTypeHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardTypeHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardNumHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardNumHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardSecurityNumHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardSecurityNumHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardExpDateHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@CCardExpDateHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						cmd.Parameters.Add(par);
						// IsActive is the last of the 55 pairs. Together with @ImportUserId, the
						// command sends 111 parameters in all.
						par = new SqlParameter("@IsActiveHeaderName", SqlDbType.NVarChar);
						par.Direction = ParameterDirection.InputOutput;
						par.Size = 200;
						cmd.Parameters.Add(par);
						par = new SqlParameter("@IsActiveHeaderIndex", SqlDbType.Int);
						par.Direction = ParameterDirection.InputOutput;
						// After this Add the collection is complete. Any pair declared above with
						// no matching read below would still be sent, but its returned value would
						// be discarded.
						cmd.Parameters.Add(par);

						// ExecuteNonQuery runs the procedure and, because no data reader is
						// involved, the output values are in each parameter's Value as soon as it
						// returns. If the procedure raises an error, the exception propagates from
						// here and none of the assignments below run. Any fields set by an earlier
						// execution then keep their values.
						cmd.ExecuteNonQuery();

						// get output paramter values
						_NameHeaderName = cmd.Parameters["@NameHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@NameHeaderName"].Value;
						// Each index read follows the same rule. A SQL NULL arrives as
						// DBNull.Value and becomes a null int?. Otherwise the boxed int is unboxed
						// into int?. For example, if the procedure returns 3, the field is 3; if
						// it returns NULL, the field is null. A returned 0 stays 0 and is not
						// treated as missing.
						_NameHeaderIndex = cmd.Parameters["@NameHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@NameHeaderIndex"].Value;
						// The comparison with DBNull.Value works because DBNull.Value is a single
						// shared instance. The string cast throws InvalidCastException if Value is
						// anything other than a string or DBNull, and an empty string is kept as
						// an empty string, not turned into null.
						_VendorPermitNumberHeaderName = cmd.Parameters["@VendorPermitNumberHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@VendorPermitNumberHeaderName"].Value;
						_VendorPermitNumberHeaderIndex = cmd.Parameters["@VendorPermitNumberHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@VendorPermitNumberHeaderIndex"].Value;
						// The remarks pair uses the same null handling. The name field and the
						// index field are read independently, so one can be null while the other
						// holds a value.
						_RemarksHeaderName = cmd.Parameters["@RemarksHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@RemarksHeaderName"].Value;
						_RemarksHeaderIndex = cmd.Parameters["@RemarksHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@RemarksHeaderIndex"].Value;
						// The lookup strings here must match the parameter names above character
						// for character. Indexing the collection with a name that is not present
						// throws rather than returning null.
						_DefaultPricingSchemeIdHeaderName = cmd.Parameters["@DefaultPricingSchemeIdHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@DefaultPricingSchemeIdHeaderName"].Value;
						_DefaultPricingSchemeIdHeaderIndex = cmd.Parameters["@DefaultPricingSchemeIdHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@DefaultPricingSchemeIdHeaderIndex"].Value;
						_DiscountHeaderName = cmd.Parameters["@DiscountHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@DiscountHeaderName"].Value;
						_DiscountHeaderIndex = cmd.Parameters["@DiscountHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@DiscountHeaderIndex"].Value;
						// The payment terms and tax code reads follow the same pattern. The Value
						// lookup is done twice per line, once for the DBNull test and once for the
						// cast, and both return the same object.
						_DefaultPaymentTermsIdHeaderName = cmd.Parameters["@DefaultPaymentTermsIdHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@DefaultPaymentTermsIdHeaderName"].Value;
						_DefaultPaymentTermsIdHeaderIndex = cmd.Parameters["@DefaultPaymentTermsIdHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@DefaultPaymentTermsIdHeaderIndex"].Value;
						_DefaultOrderTaxCodeIdHeaderName = cmd.Parameters["@DefaultOrderTaxCodeIdHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@DefaultOrderTaxCodeIdHeaderName"].Value;
						_DefaultOrderTaxCodeIdHeaderIndex = cmd.Parameters["@DefaultOrderTaxCodeIdHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@DefaultOrderTaxCodeIdHeaderIndex"].Value;
						_DefaultCarrierHeaderName = cmd.Parameters["@DefaultCarrierHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@DefaultCarrierHeaderName"].Value;
						_DefaultCarrierHeaderIndex = cmd.Parameters["@DefaultCarrierHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@DefaultCarrierHeaderIndex"].Value;
						_DefaultPaymentMethodHeaderName = cmd.Parameters["@DefaultPaymentMethodHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@DefaultPaymentMethodHeaderName"].Value;
						_DefaultPaymentMethodHeaderIndex = cmd.Parameters["@DefaultPaymentMethodHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@DefaultPaymentMethodHeaderIndex"].Value;
						// The contact field reads start here, in the same order the parameters
						// were declared. The order of these assignments does not affect the
						// result, since each reads its own parameter by name.
						_ContactNameHeaderName = cmd.Parameters["@ContactNameHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ContactNameHeaderName"].Value;
						_ContactNameHeaderIndex = cmd.Parameters["@ContactNameHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ContactNameHeaderIndex"].Value;
						_PhoneHeaderName = cmd.Parameters["@PhoneHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@PhoneHeaderName"].Value;
						_PhoneHeaderIndex = cmd.Parameters["@PhoneHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@PhoneHeaderIndex"].Value;
						_FaxHeaderName = cmd.Parameters["@FaxHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@FaxHeaderName"].Value;
						_FaxHeaderIndex = cmd.Parameters["@FaxHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@FaxHeaderIndex"].Value;
						_EmailHeaderName = cmd.Parameters["@EmailHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@EmailHeaderName"].Value;
						_EmailHeaderIndex = cmd.Parameters["@EmailHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@EmailHeaderIndex"].Value;
						_WebsiteHeaderName = cmd.Parameters["@WebsiteHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@WebsiteHeaderName"].Value;
						_WebsiteHeaderIndex = cmd.Parameters["@WebsiteHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@WebsiteHeaderIndex"].Value;
						// The unprefixed address fields are read in the same order as they were
						// declared. Each result lands in the field whose name matches the
						// parameter minus the at sign, plus a leading underscore.
						_Address1HeaderName = cmd.Parameters["@Address1HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Address1HeaderName"].Value;
						_Address1HeaderIndex = cmd.Parameters["@Address1HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Address1HeaderIndex"].Value;
						_Address2HeaderName = cmd.Parameters["@Address2HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Address2HeaderName"].Value;
						_Address2HeaderIndex = cmd.Parameters["@Address2HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Address2HeaderIndex"].Value;
						_CityHeaderName = cmd.Parameters["@CityHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@CityHeaderName"].Value;
						_CityHeaderIndex = cmd.Parameters["@CityHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@CityHeaderIndex"].Value;
						_StateHeaderName = cmd.Parameters["@StateHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@StateHeaderName"].Value;
						_StateHeaderIndex = cmd.Parameters["@StateHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@StateHeaderIndex"].Value;
						_CountryHeaderName = cmd.Parameters["@CountryHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@CountryHeaderName"].Value;
						_CountryHeaderIndex = cmd.Parameters["@CountryHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@CountryHeaderIndex"].Value;
						_PostalCodeHeaderName = cmd.Parameters["@PostalCodeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@PostalCodeHeaderName"].Value;
						_PostalCodeHeaderIndex = cmd.Parameters["@PostalCodeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@PostalCodeHeaderIndex"].Value;
						_AddressRemarksHeaderName = cmd.Parameters["@AddressRemarksHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@AddressRemarksHeaderName"].Value;
						_AddressRemarksHeaderIndex = cmd.Parameters["@AddressRemarksHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@AddressRemarksHeaderIndex"].Value;
						_AddressTypeHeaderName = cmd.Parameters["@AddressTypeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@AddressTypeHeaderName"].Value;
						// This is the last read of the unprefixed address block. The billing reads
						// that follow use the Billing prefix on both the parameter name and the
						// field.
						_AddressTypeHeaderIndex = cmd.Parameters["@AddressTypeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@AddressTypeHeaderIndex"].Value;
						// The UsingBillingAddress name and index are read like any other pair. A
						// null index here means only that the procedure returned NULL for it.
						_UsingBillingAddressHeaderName = cmd.Parameters["@UsingBillingAddressHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@UsingBillingAddressHeaderName"].Value;
						_UsingBillingAddressHeaderIndex = cmd.Parameters["@UsingBillingAddressHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@UsingBillingAddressHeaderIndex"].Value;
						// The billing address reads mirror the billing parameter declarations.
						// Renaming a billing parameter means changing its declaration, the lookup
						// strings on its read line, and the procedure.
						_BillingAddress1HeaderName = cmd.Parameters["@BillingAddress1HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingAddress1HeaderName"].Value;
						_BillingAddress1HeaderIndex = cmd.Parameters["@BillingAddress1HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingAddress1HeaderIndex"].Value;
						_BillingAddress2HeaderName = cmd.Parameters["@BillingAddress2HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingAddress2HeaderName"].Value;
						_BillingAddress2HeaderIndex = cmd.Parameters["@BillingAddress2HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingAddress2HeaderIndex"].Value;
						_BillingCityHeaderName = cmd.Parameters["@BillingCityHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingCityHeaderName"].Value;
						_BillingCityHeaderIndex = cmd.Parameters["@BillingCityHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingCityHeaderIndex"].Value;
						_BillingStateHeaderName = cmd.Parameters["@BillingStateHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingStateHeaderName"].Value;
						_BillingStateHeaderIndex = cmd.Parameters["@BillingStateHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingStateHeaderIndex"].Value;
						_BillingCountryHeaderName = cmd.Parameters["@BillingCountryHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingCountryHeaderName"].Value;
						_BillingCountryHeaderIndex = cmd.Parameters["@BillingCountryHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingCountryHeaderIndex"].Value;
						_BillingPostalCodeHeaderName = cmd.Parameters["@BillingPostalCodeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingPostalCodeHeaderName"].Value;
						_BillingPostalCodeHeaderIndex = cmd.Parameters["@BillingPostalCodeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingPostalCodeHeaderIndex"].Value;
						_BillingAddressRemarksHeaderName = cmd.Parameters["@BillingAddressRemarksHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingAddressRemarksHeaderName"].Value;
						_BillingAddressRemarksHeaderIndex = cmd.Parameters["@BillingAddressRemarksHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingAddressRemarksHeaderIndex"].Value;
						_BillingAddressTypeHeaderName = cmd.Parameters["@BillingAddressTypeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@BillingAddressTypeHeaderName"].Value;
						// This closes the billing block. Mixing up a billing and a shipping name
						// in one of these lookups would still compile and run, but would copy the
						// wrong column mapping.
						_BillingAddressTypeHeaderIndex = cmd.Parameters["@BillingAddressTypeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@BillingAddressTypeHeaderIndex"].Value;
						// The shipping group is read the same way as the billing group, starting
						// with the UsingShippingAddress pair.
						_UsingShippingAddressHeaderName = cmd.Parameters["@UsingShippingAddressHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@UsingShippingAddressHeaderName"].Value;
						_UsingShippingAddressHeaderIndex = cmd.Parameters["@UsingShippingAddressHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@UsingShippingAddressHeaderIndex"].Value;
						_ShippingAddress1HeaderName = cmd.Parameters["@ShippingAddress1HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingAddress1HeaderName"].Value;
						_ShippingAddress1HeaderIndex = cmd.Parameters["@ShippingAddress1HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingAddress1HeaderIndex"].Value;
						_ShippingAddress2HeaderName = cmd.Parameters["@ShippingAddress2HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingAddress2HeaderName"].Value;
						_ShippingAddress2HeaderIndex = cmd.Parameters["@ShippingAddress2HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingAddress2HeaderIndex"].Value;
						_ShippingCityHeaderName = cmd.Parameters["@ShippingCityHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingCityHeaderName"].Value;
						_ShippingCityHeaderIndex = cmd.Parameters["@ShippingCityHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingCityHeaderIndex"].Value;
						_ShippingStateHeaderName = cmd.Parameters["@ShippingStateHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingStateHeaderName"].Value;
						_ShippingStateHeaderIndex = cmd.Parameters["@ShippingStateHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingStateHeaderIndex"].Value;
						_ShippingCountryHeaderName = cmd.Parameters["@ShippingCountryHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingCountryHeaderName"].Value;
						_ShippingCountryHeaderIndex = cmd.Parameters["@ShippingCountryHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingCountryHeaderIndex"].Value;
						_ShippingPostalCodeHeaderName = cmd.Parameters["@ShippingPostalCodeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingPostalCodeHeaderName"].Value;
						_ShippingPostalCodeHeaderIndex = cmd.Parameters["@ShippingPostalCodeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingPostalCodeHeaderIndex"].Value;
						_ShippingAddressRemarksHeaderName = cmd.Parameters["@ShippingAddressRemarksHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingAddressRemarksHeaderName"].Value;
						_ShippingAddressRemarksHeaderIndex = cmd.Parameters["@ShippingAddressRemarksHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingAddressRemarksHeaderIndex"].Value;
						_ShippingAddressTypeHeaderName = cmd.Parameters["@ShippingAddressTypeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@ShippingAddressTypeHeaderName"].Value;
						// This is the last shipping read. Every shipping field declared as a
						// parameter above has a read between here and the UsingShippingAddress
						// read.
						_ShippingAddressTypeHeaderIndex = cmd.Parameters["@ShippingAddressTypeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@ShippingAddressTypeHeaderIndex"].Value;
						// The custom field reads run from Custom1 to Custom10, each with its own
						// lookup strings. Adding an eleventh custom field needs a new parameter
						// pair above, two reads here, and procedure support.
						_Custom1HeaderName = cmd.Parameters["@Custom1HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom1HeaderName"].Value;
						_Custom1HeaderIndex = cmd.Parameters["@Custom1HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom1HeaderIndex"].Value;
						_Custom2HeaderName = cmd.Parameters["@Custom2HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom2HeaderName"].Value;
						_Custom2HeaderIndex = cmd.Parameters["@Custom2HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom2HeaderIndex"].Value;
						_Custom3HeaderName = cmd.Parameters["@Custom3HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom3HeaderName"].Value;
						_Custom3HeaderIndex = cmd.Parameters["@Custom3HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom3HeaderIndex"].Value;
						_Custom4HeaderName = cmd.Parameters["@Custom4HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom4HeaderName"].Value;
						_Custom4HeaderIndex = cmd.Parameters["@Custom4HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom4HeaderIndex"].Value;
						_Custom5HeaderName = cmd.Parameters["@Custom5HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom5HeaderName"].Value;
						_Custom5HeaderIndex = cmd.Parameters["@Custom5HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom5HeaderIndex"].Value;
						_Custom6HeaderName = cmd.Parameters["@Custom6HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom6HeaderName"].Value;
						_Custom6HeaderIndex = cmd.Parameters["@Custom6HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom6HeaderIndex"].Value;
						_Custom7HeaderName = cmd.Parameters["@Custom7HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom7HeaderName"].Value;
						_Custom7HeaderIndex = cmd.Parameters["@Custom7HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom7HeaderIndex"].Value;
						_Custom8HeaderName = cmd.Parameters["@Custom8HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom8HeaderName"].Value;
						_Custom8HeaderIndex = cmd.Parameters["@Custom8HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom8HeaderIndex"].Value;
						_Custom9HeaderName = cmd.Parameters["@Custom9HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom9HeaderName"].Value;
						_Custom9HeaderIndex = cmd.Parameters["@Custom9HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom9HeaderIndex"].Value;
						_Custom10HeaderName = cmd.Parameters["@Custom10HeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@Custom10HeaderName"].Value;
						// Custom10 is the last custom field. Its header name lookup carries the
						// same 200-character Size cap as every other name parameter.
						_Custom10HeaderIndex = cmd.Parameters["@Custom10HeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@Custom10HeaderIndex"].Value;
						// The card-related reads store only header names and column indexes. The
						// string fields hold at most 200 characters, because that cap was applied
						// when the value came back.
						_CCardTypeHeaderName = cmd.Parameters["@CCardTypeHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@CCardTypeHeaderName"].Value;
						_CCardTypeHeaderIndex = cmd.Parameters["@CCardTypeHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@CCardTypeHeaderIndex"].Value;
						_CCardNumHeaderName = cmd.Parameters["@CCardNumHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@CCardNumHeaderName"].Value;
						_CCardNumHeaderIndex = cmd.Parameters["@CCardNumHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@CCardNumHeaderIndex"].Value;
						_CCardSecurityNumHeaderName = cmd.Parameters["@CCardSecurityNumHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@CCardSecurityNumHeaderName"].Value;
						_CCardSecurityNumHeaderIndex = cmd.Parameters["@CCardSecurityNumHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@CCardSecurityNumHeaderIndex"].Value;
						_CCardExpDateHeaderName = cmd.Parameters["@CCardExpDateHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@CCardExpDateHeaderName"].Value;
						// The expiry date index, like every index here, is an int? whatever the
						// column holds. This command does not parse any date.
						_CCardExpDateHeaderIndex = cmd.Parameters["@CCardExpDateHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@CCardExpDateHeaderIndex"].Value;
						// IsActive is the final pair read.
						_IsActiveHeaderName = cmd.Parameters["@IsActiveHeaderName"].Value == DBNull.Value ? null : (string) cmd.Parameters["@IsActiveHeaderName"].Value;
						// After this assignment, all 110 output values have been copied into
						// fields. The command and connection are then released as the two using
						// blocks close.
						_IsActiveHeaderIndex = cmd.Parameters["@IsActiveHeaderIndex"].Value == DBNull.Value ? (int?) null : (int?) cmd.Parameters["@IsActiveHeaderIndex"].Value;
					}
				}
			}
		}
		#endregion
	}
}

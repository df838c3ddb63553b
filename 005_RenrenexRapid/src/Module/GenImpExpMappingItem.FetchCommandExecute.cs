/*
 * Loads the saved mapping between item fields and spreadsheet columns for the logged-in user,
 * using the IMPORT_ItemFetchMapping stored procedure, and keeps that mapping in private fields of
 * the command object. The command sends one input, the user id taken from CurrentSession, and
 * receives 43 output pairs, each made of a header name and a header index. The steps always run in
 * the same order: build every parameter, execute once, then copy each parameter's value into its
 * field. Nothing is read from a result set. A DBNull output becomes null in its field, which is
 * how an unmapped item field appears to callers.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        public partial class CmdFetchImportMappings : RenrenexCommandBase
        {
            /// <summary>
            /// This runs on the data portal side. Its only effect is to fill the private mapping
            /// fields, which travel back to the caller with the command object. Each of the item
            /// fields is fetched as a pair of header name and header index, and the pairs are
            /// assigned in the same order they are declared below. A new item field needs a new
            /// output parameter pair here, a matching pair of assignments after the execute, and
            /// the same parameter names in the stored procedure.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                // GetManager hands out a connection that is shared within the current data portal
                // call. Disposing the manager at the end of this block releases this use of it,
                // and the connection itself is not disposed separately.
                using (ConnectionManager conMgr = ConnectionManager.GetManager())
                {
                    // The connection belongs to the ConnectionManager and must not be closed or
                    // disposed here, because other code in the same call may still be using it.
                    SqlConnection cn = conMgr.Connection;
                    // The using block disposes only the SqlCommand. The connection it was created
                    // from stays with the manager. CreateCommand sets the command's Connection to
                    // cn, so the ExecuteNonQuery call further down runs on that same connection.
                    // No CommandTimeout is set, so the SqlCommand default of 30 seconds applies to
                    // the whole procedure call.
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        // With StoredProcedure, parameters are bound by name, so each name added
                        // below must match a parameter of the procedure exactly. Their order in
                        // the collection does not matter for binding.
                        cm.CommandType = CommandType.StoredProcedure;
                        // The procedure declares every parameter added below as an output, apart
                        // from the user id. A parameter the procedure does not declare makes the
                        // call fail, and the command is not executed.
                        cm.CommandText = "IMPORT_ItemFetchMapping";

                        // Input parameters
                        cm.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

                        // Output parameters
                        var p_NameHeaderName = new SqlParameter("@NameHeaderName", SqlDbType.NVarChar, 200);
                        // Without Output direction the value would be sent in as an input and
                        // never read back, so the field assigned from it would stay DBNull and
                        // become null.
                        p_NameHeaderName.Direction = ParameterDirection.Output;
                        // Parameters.Add returns the same object it was given, and the local p_
                        // variable holds a reference to it. The assignments after ExecuteNonQuery
                        // read through these local references, not by looking up a name in the
                        // collection. Because of that, the string given to a parameter decides
                        // what the procedure binds, while the variable decides which field
                        // receives the value.
                        cm.Parameters.Add(p_NameHeaderName);

                        // Int is fixed length, so index parameters need no size, unlike the header
                        // name parameters.
                        var p_NameHeaderIndex = new SqlParameter("@NameHeaderIndex", SqlDbType.Int);
                        // With SqlDbType.Int, Value holds a boxed Int32 after the call, and that
                        // is what the (int?) cast in the assignments unboxes. If this type were
                        // changed to BigInt, the value would come back as an Int64, and unboxing
                        // it to int? would throw InvalidCastException.
                        p_NameHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_NameHeaderIndex);

                        // Description pair; nothing here sets it apart from the name pair.
                        var p_DescriptionHeaderName = new SqlParameter("@DescriptionHeaderName", SqlDbType.NVarChar, 200);
                        // Size 200 is required on every NVarChar output parameter. SqlClient
                        // rejects a variable-length output parameter whose Size is left at 0 and
                        // throws InvalidOperationException when the command runs.
                        p_DescriptionHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DescriptionHeaderName);

                        var p_DescriptionHeaderIndex = new SqlParameter("@DescriptionHeaderIndex", SqlDbType.Int);
                        p_DescriptionHeaderIndex.Direction = ParameterDirection.Output;
                        // After the execute, p_DescriptionHeaderIndex.Value holds whatever int the
                        // procedure set. Nothing in this method checks that the value is in range
                        // or that it matches where DescriptionHeaderName really sits in a sheet.
                        cm.Parameters.Add(p_DescriptionHeaderIndex);

                        // Item type header. Only the column header text and position are loaded
                        // here, never the cell values.
                        var p_ItemTypeHeaderName = new SqlParameter("@ItemTypeHeaderName", SqlDbType.NVarChar, 200);
                        // The fields are assigned from these parameters after every execute.
                        // Running the same command again therefore replaces all 43 pairs, and a
                        // field that was mapped before becomes null again if the procedure now
                        // returns NULL for it.
                        p_ItemTypeHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ItemTypeHeaderName);

                        // An index of 0 is not DBNull, so it is stored as 0 and not as null. Only
                        // a NULL from the procedure marks a position as missing. For example, a
                        // procedure result of 0 gives _ItemTypeHeaderIndex equal to 0, and a
                        // result of NULL gives null.
                        var p_ItemTypeHeaderIndex = new SqlParameter("@ItemTypeHeaderIndex", SqlDbType.Int);
                        p_ItemTypeHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ItemTypeHeaderIndex);

                        // Despite the Id in the name, this is the spreadsheet column header and
                        // position for the category, as stored for this user. It is not a category
                        // key.
                        var p_CategoryIdHeaderName = new SqlParameter("@CategoryIdHeaderName", SqlDbType.NVarChar, 200);
                        p_CategoryIdHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_CategoryIdHeaderName);

                        // The index is stored exactly as returned. Nothing here adds or subtracts
                        // 1, so callers see column positions in whatever base the procedure uses.
                        var p_CategoryIdHeaderIndex = new SqlParameter("@CategoryIdHeaderIndex", SqlDbType.Int);
                        p_CategoryIdHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_CategoryIdHeaderIndex);

                        // A zero-length header name is not DBNull, so the assignment keeps it as
                        // an empty string and does not turn it into null. Only a NULL marks the
                        // bar code column as unmapped.
                        var p_BarCodeHeaderName = new SqlParameter("@BarCodeHeaderName", SqlDbType.NVarChar, 200);
                        p_BarCodeHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_BarCodeHeaderName);

                        // When the procedure returns a bar code name together with a NULL index,
                        // the field pair ends up as a header name with a null index. Nothing here
                        // fills the missing half from the other.
                        var p_BarCodeHeaderIndex = new SqlParameter("@BarCodeHeaderIndex", SqlDbType.Int);
                        p_BarCodeHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_BarCodeHeaderIndex);

                        // Location, sublocation and quantity are three separate mappings. Each can
                        // be unmapped on its own.
                        var p_DefaultLocationIdHeaderName = new SqlParameter("@DefaultLocationIdHeaderName", SqlDbType.NVarChar, 200);
                        // DefaultLocationId, like CategoryId, is fetched only as a header name and
                        // a header index. The Id in the name does not change the parameter types,
                        // which stay NVarChar for the name and Int for the index.
                        p_DefaultLocationIdHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DefaultLocationIdHeaderName);

                        var p_DefaultLocationIdHeaderIndex = new SqlParameter("@DefaultLocationIdHeaderIndex", SqlDbType.Int);
                        p_DefaultLocationIdHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DefaultLocationIdHeaderIndex);

                        var p_DefaultSublocationHeaderName = new SqlParameter("@DefaultSublocationHeaderName", SqlDbType.NVarChar, 200);
                        p_DefaultSublocationHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DefaultSublocationHeaderName);

                        var p_DefaultSublocationHeaderIndex = new SqlParameter("@DefaultSublocationHeaderIndex", SqlDbType.Int);
                        p_DefaultSublocationHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DefaultSublocationHeaderIndex);

                        // This pair records where a quantity column is, not a quantity. The Int
                        // type here is the type of the column position.
                        var p_DefaultLocationQuantityHeaderName = new SqlParameter("@DefaultLocationQuantityHeaderName", SqlDbType.NVarChar, 200);
                        p_DefaultLocationQuantityHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DefaultLocationQuantityHeaderName);

                        var p_DefaultLocationQuantityHeaderIndex = new SqlParameter("@DefaultLocationQuantityHeaderIndex", SqlDbType.Int);
                        p_DefaultLocationQuantityHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_DefaultLocationQuantityHeaderIndex);

                        // Tax code column mapping; same null rules as the other pairs.
                        var p_ItemTaxCodeIdHeaderName = new SqlParameter("@ItemTaxCodeIdHeaderName", SqlDbType.NVarChar, 200);
                        p_ItemTaxCodeIdHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ItemTaxCodeIdHeaderName);

                        var p_ItemTaxCodeIdHeaderIndex = new SqlParameter("@ItemTaxCodeIdHeaderIndex", SqlDbType.Int);
                        p_ItemTaxCodeIdHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ItemTaxCodeIdHeaderIndex);

                        // Unit price is fetched as header text and position, like every other
                        // field. No price value is read at this stage, so no Money or Decimal
                        // parameter is involved.
                        var p_UnitPriceHeaderName = new SqlParameter("@UnitPriceHeaderName", SqlDbType.NVarChar, 200);
                        p_UnitPriceHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_UnitPriceHeaderName);

                        var p_UnitPriceHeaderIndex = new SqlParameter("@UnitPriceHeaderIndex", SqlDbType.Int);
                        p_UnitPriceHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_UnitPriceHeaderIndex);

                        // Vendor related mappings follow. Each pair is independent of the others.
                        var p_LastVendorIdHeaderName = new SqlParameter("@LastVendorIdHeaderName", SqlDbType.NVarChar, 200);
                        // LastVendorId is handled the same way as CategoryId. The Id part names
                        // the item field being mapped, while the values fetched are the column
                        // header text and its position.
                        p_LastVendorIdHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_LastVendorIdHeaderName);

                        var p_LastVendorIdHeaderIndex = new SqlParameter("@LastVendorIdHeaderIndex", SqlDbType.Int);
                        p_LastVendorIdHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_LastVendorIdHeaderIndex);

                        // VendorProductCode has no Id in its name, yet it is built exactly like
                        // LastVendorId. A field's name does not change how its pair is fetched.
                        var p_VendorProductCodeHeaderName = new SqlParameter("@VendorProductCodeHeaderName", SqlDbType.NVarChar, 200);
                        p_VendorProductCodeHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_VendorProductCodeHeaderName);

                        var p_VendorProductCodeHeaderIndex = new SqlParameter("@VendorProductCodeHeaderIndex", SqlDbType.Int);
                        p_VendorProductCodeHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_VendorProductCodeHeaderIndex);

                        var p_VendorPriceHeaderName = new SqlParameter("@VendorPriceHeaderName", SqlDbType.NVarChar, 200);
                        p_VendorPriceHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_VendorPriceHeaderName);

                        var p_VendorPriceHeaderIndex = new SqlParameter("@VendorPriceHeaderIndex", SqlDbType.Int);
                        p_VendorPriceHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_VendorPriceHeaderIndex);

                        // Costing method and the three cost columns after it are fetched
                        // separately. Nothing in this method ties them together.
                        var p_CostingMethodHeaderName = new SqlParameter("@CostingMethodHeaderName", SqlDbType.NVarChar, 200);
                        // Costing method gets a column like any other field. Which costing method
                        // applies to an item is not decided anywhere in this method.
                        p_CostingMethodHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_CostingMethodHeaderName);

                        var p_CostingMethodHeaderIndex = new SqlParameter("@CostingMethodHeaderIndex", SqlDbType.Int);
                        p_CostingMethodHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_CostingMethodHeaderIndex);

                        var p_ManualCostHeaderName = new SqlParameter("@ManualCostHeaderName", SqlDbType.NVarChar, 200);
                        p_ManualCostHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ManualCostHeaderName);

                        var p_ManualCostHeaderIndex = new SqlParameter("@ManualCostHeaderIndex", SqlDbType.Int);
                        p_ManualCostHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ManualCostHeaderIndex);

                        var p_AverageCostHeaderName = new SqlParameter("@AverageCostHeaderName", SqlDbType.NVarChar, 200);
                        p_AverageCostHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_AverageCostHeaderName);

                        var p_AverageCostHeaderIndex = new SqlParameter("@AverageCostHeaderIndex", SqlDbType.Int);
                        p_AverageCostHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_AverageCostHeaderIndex);

                        // Each of the three cost pairs (ManualCost, AverageCost and
                        // LastPurchaseCost) has its own output names. The procedure can return a
                        // position for one of them and NULL for the other two, and the fields then
                        // hold a value for one and null for the others.
                        var p_LastPurchaseCostHeaderName = new SqlParameter("@LastPurchaseCostHeaderName", SqlDbType.NVarChar, 200);
                        p_LastPurchaseCostHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_LastPurchaseCostHeaderName);

                        var p_LastPurchaseCostHeaderIndex = new SqlParameter("@LastPurchaseCostHeaderIndex", SqlDbType.Int);
                        p_LastPurchaseCostHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_LastPurchaseCostHeaderIndex);

                        // Dimension and weight columns, one pair each.
                        var p_ProductLengthHeaderName = new SqlParameter("@ProductLengthHeaderName", SqlDbType.NVarChar, 200);
                        // For example, a sheet mapped with only a weight column gives
                        // ProductWeight a name and an index. The three dimension pairs then come
                        // back as NULL, and their fields become null.
                        p_ProductLengthHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductLengthHeaderName);

                        var p_ProductLengthHeaderIndex = new SqlParameter("@ProductLengthHeaderIndex", SqlDbType.Int);
                        p_ProductLengthHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductLengthHeaderIndex);

                        var p_ProductWidthHeaderName = new SqlParameter("@ProductWidthHeaderName", SqlDbType.NVarChar, 200);
                        p_ProductWidthHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductWidthHeaderName);

                        var p_ProductWidthHeaderIndex = new SqlParameter("@ProductWidthHeaderIndex", SqlDbType.Int);
                        p_ProductWidthHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductWidthHeaderIndex);

                        var p_ProductHeightHeaderName = new SqlParameter("@ProductHeightHeaderName", SqlDbType.NVarChar, 200);
                        p_ProductHeightHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductHeightHeaderName);

                        var p_ProductHeightHeaderIndex = new SqlParameter("@ProductHeightHeaderIndex", SqlDbType.Int);
                        p_ProductHeightHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductHeightHeaderIndex);

                        var p_ProductWeightHeaderName = new SqlParameter("@ProductWeightHeaderName", SqlDbType.NVarChar, 200);
                        p_ProductWeightHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductWeightHeaderName);

                        var p_ProductWeightHeaderIndex = new SqlParameter("@ProductWeightHeaderIndex", SqlDbType.Int);
                        p_ProductWeightHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ProductWeightHeaderIndex);

                        // Base unit of measure mapping, followed by separate sales and purchase
                        // unit mappings, each with a name, ratio and ratio standard column.
                        var p_UomHeaderName = new SqlParameter("@UomHeaderName", SqlDbType.NVarChar, 200);
                        // The unit group has seven pairs, which means fourteen output parameters.
                        // One pair is for the base Uom, and there are three each for So and Po:
                        // name, ratio and ratio std.
                        p_UomHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_UomHeaderName);

                        var p_UomHeaderIndex = new SqlParameter("@UomHeaderIndex", SqlDbType.Int);
                        p_UomHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_UomHeaderIndex);

                        var p_SoUomNameHeaderName = new SqlParameter("@SoUomNameHeaderName", SqlDbType.NVarChar, 200);
                        p_SoUomNameHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_SoUomNameHeaderName);

                        var p_SoUomNameHeaderIndex = new SqlParameter("@SoUomNameHeaderIndex", SqlDbType.Int);
                        p_SoUomNameHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_SoUomNameHeaderIndex);

                        // The ratio pair holds the column for a ratio, not the ratio itself. The
                        // value in that column is neither read nor converted here, so no Decimal
                        // parameter is needed.
                        var p_SoUomRatioHeaderName = new SqlParameter("@SoUomRatioHeaderName", SqlDbType.NVarChar, 200);
                        p_SoUomRatioHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_SoUomRatioHeaderName);

                        var p_SoUomRatioHeaderIndex = new SqlParameter("@SoUomRatioHeaderIndex", SqlDbType.Int);
                        p_SoUomRatioHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_SoUomRatioHeaderIndex);

                        // RatioStd is a separate column from Ratio and has its own pair. The two
                        // names share a prefix, so when editing, check that both the parameter
                        // string and the field name carry Std.
                        var p_SoUomRatioStdHeaderName = new SqlParameter("@SoUomRatioStdHeaderName", SqlDbType.NVarChar, 200);
                        p_SoUomRatioStdHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_SoUomRatioStdHeaderName);

                        var p_SoUomRatioStdHeaderIndex = new SqlParameter("@SoUomRatioStdHeaderIndex", SqlDbType.Int);
                        p_SoUomRatioStdHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_SoUomRatioStdHeaderIndex);

                        // The Po group mirrors the So group, parameter for parameter. Because the
                        // names run in parallel, the So and Po assignments below can be checked
                        // against each other line by line.
                        var p_PoUomNameHeaderName = new SqlParameter("@PoUomNameHeaderName", SqlDbType.NVarChar, 200);
                        p_PoUomNameHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PoUomNameHeaderName);

                        var p_PoUomNameHeaderIndex = new SqlParameter("@PoUomNameHeaderIndex", SqlDbType.Int);
                        p_PoUomNameHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PoUomNameHeaderIndex);

                        var p_PoUomRatioHeaderName = new SqlParameter("@PoUomRatioHeaderName", SqlDbType.NVarChar, 200);
                        p_PoUomRatioHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PoUomRatioHeaderName);

                        var p_PoUomRatioHeaderIndex = new SqlParameter("@PoUomRatioHeaderIndex", SqlDbType.Int);
                        p_PoUomRatioHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PoUomRatioHeaderIndex);

                        var p_PoUomRatioStdHeaderName = new SqlParameter("@PoUomRatioStdHeaderName", SqlDbType.NVarChar, 200);
                        p_PoUomRatioStdHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PoUomRatioStdHeaderName);

                        var p_PoUomRatioStdHeaderIndex = new SqlParameter("@PoUomRatioStdHeaderIndex", SqlDbType.Int);
                        p_PoUomRatioStdHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PoUomRatioStdHeaderIndex);

                        // Remarks has the same 200-character limit on its header name as every
                        // other pair. The limit applies to the header text, not to any remark
                        // values in the sheet.
                        var p_RemarksHeaderName = new SqlParameter("@RemarksHeaderName", SqlDbType.NVarChar, 200);
                        p_RemarksHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_RemarksHeaderName);

                        var p_RemarksHeaderIndex = new SqlParameter("@RemarksHeaderIndex", SqlDbType.Int);
                        p_RemarksHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_RemarksHeaderIndex);

                        // Reorder point and reorder quantity are two separate pairs, so either one
                        // can come back mapped while the other comes back NULL.
                        var p_ReorderPointHeaderName = new SqlParameter("@ReorderPointHeaderName", SqlDbType.NVarChar, 200);
                        p_ReorderPointHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ReorderPointHeaderName);

                        var p_ReorderPointHeaderIndex = new SqlParameter("@ReorderPointHeaderIndex", SqlDbType.Int);
                        p_ReorderPointHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ReorderPointHeaderIndex);

                        var p_ReorderQuantityHeaderName = new SqlParameter("@ReorderQuantityHeaderName", SqlDbType.NVarChar, 200);
                        p_ReorderQuantityHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ReorderQuantityHeaderName);

                        var p_ReorderQuantityHeaderIndex = new SqlParameter("@ReorderQuantityHeaderIndex", SqlDbType.Int);
                        p_ReorderQuantityHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_ReorderQuantityHeaderIndex);

                        // Ten custom field slots, each with its own pair. The parameter numbers
                        // must match the field numbers in the assignments below.
                        var p_Custom1HeaderName = new SqlParameter("@Custom1HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom1HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom1HeaderName);

                        // In each custom slot, the index parameter follows the name parameter with
                        // the same number. For example, @Custom1HeaderName and then
                        // @Custom1HeaderIndex both end up in the _Custom1 fields after the
                        // execute.
                        var p_Custom1HeaderIndex = new SqlParameter("@Custom1HeaderIndex", SqlDbType.Int);
                        p_Custom1HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom1HeaderIndex);

                        var p_Custom2HeaderName = new SqlParameter("@Custom2HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom2HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom2HeaderName);

                        var p_Custom2HeaderIndex = new SqlParameter("@Custom2HeaderIndex", SqlDbType.Int);
                        p_Custom2HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom2HeaderIndex);

                        var p_Custom3HeaderName = new SqlParameter("@Custom3HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom3HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom3HeaderName);

                        var p_Custom3HeaderIndex = new SqlParameter("@Custom3HeaderIndex", SqlDbType.Int);
                        p_Custom3HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom3HeaderIndex);

                        var p_Custom4HeaderName = new SqlParameter("@Custom4HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom4HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom4HeaderName);

                        var p_Custom4HeaderIndex = new SqlParameter("@Custom4HeaderIndex", SqlDbType.Int);
                        p_Custom4HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom4HeaderIndex);

                        var p_Custom5HeaderName = new SqlParameter("@Custom5HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom5HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom5HeaderName);

                        var p_Custom5HeaderIndex = new SqlParameter("@Custom5HeaderIndex", SqlDbType.Int);
                        p_Custom5HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom5HeaderIndex);

                        var p_Custom6HeaderName = new SqlParameter("@Custom6HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom6HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom6HeaderName);

                        var p_Custom6HeaderIndex = new SqlParameter("@Custom6HeaderIndex", SqlDbType.Int);
                        p_Custom6HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom6HeaderIndex);

                        var p_Custom7HeaderName = new SqlParameter("@Custom7HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom7HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom7HeaderName);

                        var p_Custom7HeaderIndex = new SqlParameter("@Custom7HeaderIndex", SqlDbType.Int);
                        p_Custom7HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom7HeaderIndex);

                        var p_Custom8HeaderName = new SqlParameter("@Custom8HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom8HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom8HeaderName);

                        var p_Custom8HeaderIndex = new SqlParameter("@Custom8HeaderIndex", SqlDbType.Int);
                        p_Custom8HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom8HeaderIndex);

                        var p_Custom9HeaderName = new SqlParameter("@Custom9HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom9HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom9HeaderName);

                        var p_Custom9HeaderIndex = new SqlParameter("@Custom9HeaderIndex", SqlDbType.Int);
                        p_Custom9HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom9HeaderIndex);

                        // The slot numbers run from 1 to 10 with none skipped, which gives 10
                        // slots and 20 output parameters.
                        var p_Custom10HeaderName = new SqlParameter("@Custom10HeaderName", SqlDbType.NVarChar, 200);
                        p_Custom10HeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom10HeaderName);

                        var p_Custom10HeaderIndex = new SqlParameter("@Custom10HeaderIndex", SqlDbType.Int);
                        p_Custom10HeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_Custom10HeaderIndex);

                        // Picture path and active flag columns are the last pairs. Keep the
                        // assignments below in step when adding more.
                        var p_PicturePathHeaderName = new SqlParameter("@PicturePathHeaderName", SqlDbType.NVarChar, 200);
                        // Picture path is fetched only as column text and position. No file path
                        // is opened or checked here.
                        p_PicturePathHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PicturePathHeaderName);

                        var p_PicturePathHeaderIndex = new SqlParameter("@PicturePathHeaderIndex", SqlDbType.Int);
                        p_PicturePathHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_PicturePathHeaderIndex);

                        // IsActive is fetched as text and an int, like every other pair, so no Bit
                        // parameter is used even though the field name suggests a flag.
                        var p_IsActiveHeaderName = new SqlParameter("@IsActiveHeaderName", SqlDbType.NVarChar, 200);
                        p_IsActiveHeaderName.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_IsActiveHeaderName);

                        // With this pair added, the collection holds 87 parameters: the user id
                        // input and 86 outputs. That is well inside the limit SQL Server places on
                        // parameters per call.
                        var p_IsActiveHeaderIndex = new SqlParameter("@IsActiveHeaderIndex", SqlDbType.Int);
                        p_IsActiveHeaderIndex.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(p_IsActiveHeaderIndex);

                        // Output parameter values are filled in only after the command has run, so
                        // every read of .Value has to come after this call. The procedure returns
                        // its results through parameters rather than rows, which is why
                        // ExecuteNonQuery is enough. If it fails, the exception leaves this method
                        // before any field is assigned, so the command keeps the values it held
                        // before the call.
                        cm.ExecuteNonQuery();

                        // Every output value is checked against DBNull before the cast because a
                        // direct string cast of DBNull.Value throws InvalidCastException. A field
                        // the user never mapped comes back as DBNull and is stored here as null,
                        // so callers must treat a null header name as "no column chosen" rather
                        // than as an empty header. Keep this guard on every pair when fields are
                        // added, or the first unmapped field will abort the whole fetch.
                        this._NameHeaderName = p_NameHeaderName.Value == DBNull.Value ? null : (string)p_NameHeaderName.Value;
                        // The boxed Int32 from SqlClient can be unboxed straight to int?, but
                        // DBNull cannot, so the same null test is needed here. A null index means
                        // the field has no saved column position. Name and index are read
                        // separately, so one of a pair can be null while the other is not if the
                        // procedure returns them that way.
                        this._NameHeaderIndex = p_NameHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_NameHeaderIndex.Value;
                        // Worked example: if the procedure sets @DescriptionHeaderName to
                        // 'Details' and @DescriptionHeaderIndex to 2, the fields become "Details"
                        // and 2. If both come back NULL, both fields become null.
                        this._DescriptionHeaderName = p_DescriptionHeaderName.Value == DBNull.Value ? null : (string)p_DescriptionHeaderName.Value;
                        this._DescriptionHeaderIndex = p_DescriptionHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_DescriptionHeaderIndex.Value;
                        // Each assignment is a separate statement. If one throws, the fields above
                        // it already hold new values and the fields below keep their earlier ones,
                        // so the command ends up with a mix of both.
                        this._ItemTypeHeaderName = p_ItemTypeHeaderName.Value == DBNull.Value ? null : (string)p_ItemTypeHeaderName.Value;
                        this._ItemTypeHeaderIndex = p_ItemTypeHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ItemTypeHeaderIndex.Value;
                        // The (string) cast does no conversion. It works only because an NVarChar
                        // output parameter returns a string in Value.
                        this._CategoryIdHeaderName = p_CategoryIdHeaderName.Value == DBNull.Value ? null : (string)p_CategoryIdHeaderName.Value;
                        this._CategoryIdHeaderIndex = p_CategoryIdHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_CategoryIdHeaderIndex.Value;
                        this._BarCodeHeaderName = p_BarCodeHeaderName.Value == DBNull.Value ? null : (string)p_BarCodeHeaderName.Value;
                        this._BarCodeHeaderIndex = p_BarCodeHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_BarCodeHeaderIndex.Value;
                        // Comparing Value with DBNull.Value uses reference equality on object.
                        // That is enough here because DBNull.Value is a single shared instance.
                        this._DefaultLocationIdHeaderName = p_DefaultLocationIdHeaderName.Value == DBNull.Value ? null : (string)p_DefaultLocationIdHeaderName.Value;
                        this._DefaultLocationIdHeaderIndex = p_DefaultLocationIdHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_DefaultLocationIdHeaderIndex.Value;
                        this._DefaultSublocationHeaderName = p_DefaultSublocationHeaderName.Value == DBNull.Value ? null : (string)p_DefaultSublocationHeaderName.Value;
                        this._DefaultSublocationHeaderIndex = p_DefaultSublocationHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_DefaultSublocationHeaderIndex.Value;
                        this._DefaultLocationQuantityHeaderName = p_DefaultLocationQuantityHeaderName.Value == DBNull.Value ? null : (string)p_DefaultLocationQuantityHeaderName.Value;
                        this._DefaultLocationQuantityHeaderIndex = p_DefaultLocationQuantityHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_DefaultLocationQuantityHeaderIndex.Value;
                        // The pairs are read in the same order they were added, which makes the
                        // read list easy to check against the parameter list above. The order has
                        // no effect at run time.
                        this._ItemTaxCodeIdHeaderName = p_ItemTaxCodeIdHeaderName.Value == DBNull.Value ? null : (string)p_ItemTaxCodeIdHeaderName.Value;
                        this._ItemTaxCodeIdHeaderIndex = p_ItemTaxCodeIdHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ItemTaxCodeIdHeaderIndex.Value;
                        this._UnitPriceHeaderName = p_UnitPriceHeaderName.Value == DBNull.Value ? null : (string)p_UnitPriceHeaderName.Value;
                        this._UnitPriceHeaderIndex = p_UnitPriceHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_UnitPriceHeaderIndex.Value;
                        // Reading Value does not contact the database again. Every output value
                        // arrived with the single ExecuteNonQuery call.
                        this._LastVendorIdHeaderName = p_LastVendorIdHeaderName.Value == DBNull.Value ? null : (string)p_LastVendorIdHeaderName.Value;
                        this._LastVendorIdHeaderIndex = p_LastVendorIdHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_LastVendorIdHeaderIndex.Value;
                        this._VendorProductCodeHeaderName = p_VendorProductCodeHeaderName.Value == DBNull.Value ? null : (string)p_VendorProductCodeHeaderName.Value;
                        this._VendorProductCodeHeaderIndex = p_VendorProductCodeHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_VendorProductCodeHeaderIndex.Value;
                        this._VendorPriceHeaderName = p_VendorPriceHeaderName.Value == DBNull.Value ? null : (string)p_VendorPriceHeaderName.Value;
                        this._VendorPriceHeaderIndex = p_VendorPriceHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_VendorPriceHeaderIndex.Value;
                        // Costing method and the three cost fields are assigned one after another,
                        // but nothing here compares them. A mapped cost column with an unmapped
                        // costing method is stored as it comes.
                        this._CostingMethodHeaderName = p_CostingMethodHeaderName.Value == DBNull.Value ? null : (string)p_CostingMethodHeaderName.Value;
                        this._CostingMethodHeaderIndex = p_CostingMethodHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_CostingMethodHeaderIndex.Value;
                        this._ManualCostHeaderName = p_ManualCostHeaderName.Value == DBNull.Value ? null : (string)p_ManualCostHeaderName.Value;
                        this._ManualCostHeaderIndex = p_ManualCostHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ManualCostHeaderIndex.Value;
                        this._AverageCostHeaderName = p_AverageCostHeaderName.Value == DBNull.Value ? null : (string)p_AverageCostHeaderName.Value;
                        this._AverageCostHeaderIndex = p_AverageCostHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_AverageCostHeaderIndex.Value;
                        this._LastPurchaseCostHeaderName = p_LastPurchaseCostHeaderName.Value == DBNull.Value ? null : (string)p_LastPurchaseCostHeaderName.Value;
                        this._LastPurchaseCostHeaderIndex = p_LastPurchaseCostHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_LastPurchaseCostHeaderIndex.Value;
                        this._ProductLengthHeaderName = p_ProductLengthHeaderName.Value == DBNull.Value ? null : (string)p_ProductLengthHeaderName.Value;
                        this._ProductLengthHeaderIndex = p_ProductLengthHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ProductLengthHeaderIndex.Value;
                        this._ProductWidthHeaderName = p_ProductWidthHeaderName.Value == DBNull.Value ? null : (string)p_ProductWidthHeaderName.Value;
                        this._ProductWidthHeaderIndex = p_ProductWidthHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ProductWidthHeaderIndex.Value;
                        this._ProductHeightHeaderName = p_ProductHeightHeaderName.Value == DBNull.Value ? null : (string)p_ProductHeightHeaderName.Value;
                        this._ProductHeightHeaderIndex = p_ProductHeightHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ProductHeightHeaderIndex.Value;
                        this._ProductWeightHeaderName = p_ProductWeightHeaderName.Value == DBNull.Value ? null : (string)p_ProductWeightHeaderName.Value;
                        this._ProductWeightHeaderIndex = p_ProductWeightHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ProductWeightHeaderIndex.Value;
                        // The Uom, So and Po fields are set in the same order as their parameters:
                        // the base unit first, then the So name, ratio and ratio std, then the
                        // same three for Po.
                        this._UomHeaderName = p_UomHeaderName.Value == DBNull.Value ? null : (string)p_UomHeaderName.Value;
                        this._UomHeaderIndex = p_UomHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_UomHeaderIndex.Value;
                        this._SoUomNameHeaderName = p_SoUomNameHeaderName.Value == DBNull.Value ? null : (string)p_SoUomNameHeaderName.Value;
                        this._SoUomNameHeaderIndex = p_SoUomNameHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_SoUomNameHeaderIndex.Value;
                        this._SoUomRatioHeaderName = p_SoUomRatioHeaderName.Value == DBNull.Value ? null : (string)p_SoUomRatioHeaderName.Value;
                        this._SoUomRatioHeaderIndex = p_SoUomRatioHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_SoUomRatioHeaderIndex.Value;
                        this._SoUomRatioStdHeaderName = p_SoUomRatioStdHeaderName.Value == DBNull.Value ? null : (string)p_SoUomRatioStdHeaderName.Value;
                        this._SoUomRatioStdHeaderIndex = p_SoUomRatioStdHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_SoUomRatioStdHeaderIndex.Value;
                        this._PoUomNameHeaderName = p_PoUomNameHeaderName.Value == DBNull.Value ? null : (string)p_PoUomNameHeaderName.Value;
                        this._PoUomNameHeaderIndex = p_PoUomNameHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_PoUomNameHeaderIndex.Value;
                        this._PoUomRatioHeaderName = p_PoUomRatioHeaderName.Value == DBNull.Value ? null : (string)p_PoUomRatioHeaderName.Value;
                        this._PoUomRatioHeaderIndex = p_PoUomRatioHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_PoUomRatioHeaderIndex.Value;
                        this._PoUomRatioStdHeaderName = p_PoUomRatioStdHeaderName.Value == DBNull.Value ? null : (string)p_PoUomRatioStdHeaderName.Value;
                        this._PoUomRatioStdHeaderIndex = p_PoUomRatioStdHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_PoUomRatioStdHeaderIndex.Value;
                        this._RemarksHeaderName = p_RemarksHeaderName.Value == DBNull.Value ? null : (string)p_RemarksHeaderName.Value;
                        this._RemarksHeaderIndex = p_RemarksHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_RemarksHeaderIndex.Value;
                        // ReorderPoint and ReorderQuantity become header positions like every
                        // other field. Their int? indexes are column positions, not stock levels.
                        this._ReorderPointHeaderName = p_ReorderPointHeaderName.Value == DBNull.Value ? null : (string)p_ReorderPointHeaderName.Value;
                        this._ReorderPointHeaderIndex = p_ReorderPointHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ReorderPointHeaderIndex.Value;
                        this._ReorderQuantityHeaderName = p_ReorderQuantityHeaderName.Value == DBNull.Value ? null : (string)p_ReorderQuantityHeaderName.Value;
                        this._ReorderQuantityHeaderIndex = p_ReorderQuantityHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_ReorderQuantityHeaderIndex.Value;
                        // Custom slot assignments must use the parameter with the same number.
                        // Copying one line and forgetting to change the number would quietly load
                        // the wrong column for that slot.
                        this._Custom1HeaderName = p_Custom1HeaderName.Value == DBNull.Value ? null : (string)p_Custom1HeaderName.Value;
                        // Worked example: if the procedure returns NULL for @Custom1HeaderName and
                        // 7 for @Custom1HeaderIndex, the fields store null and 7, because each
                        // half is tested on its own.
                        this._Custom1HeaderIndex = p_Custom1HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom1HeaderIndex.Value;
                        this._Custom2HeaderName = p_Custom2HeaderName.Value == DBNull.Value ? null : (string)p_Custom2HeaderName.Value;
                        this._Custom2HeaderIndex = p_Custom2HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom2HeaderIndex.Value;
                        this._Custom3HeaderName = p_Custom3HeaderName.Value == DBNull.Value ? null : (string)p_Custom3HeaderName.Value;
                        this._Custom3HeaderIndex = p_Custom3HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom3HeaderIndex.Value;
                        this._Custom4HeaderName = p_Custom4HeaderName.Value == DBNull.Value ? null : (string)p_Custom4HeaderName.Value;
                        this._Custom4HeaderIndex = p_Custom4HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom4HeaderIndex.Value;
                        this._Custom5HeaderName = p_Custom5HeaderName.Value == DBNull.Value ? null : (string)p_Custom5HeaderName.Value;
                        this._Custom5HeaderIndex = p_Custom5HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom5HeaderIndex.Value;
                        this._Custom6HeaderName = p_Custom6HeaderName.Value == DBNull.Value ? null : (string)p_Custom6HeaderName.Value;
                        this._Custom6HeaderIndex = p_Custom6HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom6HeaderIndex.Value;
                        this._Custom7HeaderName = p_Custom7HeaderName.Value == DBNull.Value ? null : (string)p_Custom7HeaderName.Value;
                        this._Custom7HeaderIndex = p_Custom7HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom7HeaderIndex.Value;
                        this._Custom8HeaderName = p_Custom8HeaderName.Value == DBNull.Value ? null : (string)p_Custom8HeaderName.Value;
                        this._Custom8HeaderIndex = p_Custom8HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom8HeaderIndex.Value;
                        this._Custom9HeaderName = p_Custom9HeaderName.Value == DBNull.Value ? null : (string)p_Custom9HeaderName.Value;
                        this._Custom9HeaderIndex = p_Custom9HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom9HeaderIndex.Value;
                        this._Custom10HeaderName = p_Custom10HeaderName.Value == DBNull.Value ? null : (string)p_Custom10HeaderName.Value;
                        this._Custom10HeaderIndex = p_Custom10HeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_Custom10HeaderIndex.Value;
                        // PicturePath header text is stored as returned. No trimming or path check
                        // is applied.
                        this._PicturePathHeaderName = p_PicturePathHeaderName.Value == DBNull.Value ? null : (string)p_PicturePathHeaderName.Value;
                        this._PicturePathHeaderIndex = p_PicturePathHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_PicturePathHeaderIndex.Value;
                        // Last pair of assignments. After this every field reflects the saved
                        // mapping for the logged-in user, with null standing for unmapped.
                        this._IsActiveHeaderName = p_IsActiveHeaderName.Value == DBNull.Value ? null : (string)p_IsActiveHeaderName.Value;
                        // This is the method's last step. After it, the using blocks dispose the
                        // command first and then the manager.
                        this._IsActiveHeaderIndex = p_IsActiveHeaderIndex.Value == DBNull.Value ? (int?)null : (int?)p_IsActiveHeaderIndex.Value;
                    }
                }
            }
        }
    }
}

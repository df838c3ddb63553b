/*
 * Stores and loads, per user, which import-file column feeds each item field, from name and
 * barcode through costs, unit-of-measure ratios and ten custom slots. The save command holds a
 * header name and a nullable header index per field and, on the server, sends them in one call to
 * IMPORT_ItemSaveMapping, adding only the values that are set plus the logged-in user's id. The
 * fetch command takes no input, runs through the CSLA DataPortal and returns a copy holding the
 * same name and index pairs. Both follow one field list, so property, parameter and procedure
 * names must stay matched across them.
 */
using System;
using System.Data.SqlClient;
using System.Security.Principal;

using Csla;

using Renrenex.Rapid.Base;





namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        #region Command - SaveImportMappings

        private partial class CmdSaveImportMappings : RenrenexCommandBase
        {
            #region input/output
            /// <summary>
            /// Null means the field has no column in the import file. The save skips the matching
            /// parameter instead of sending a value.
            /// </summary>
            private int? _NameHeaderIndex = null;
            /// <summary>
            /// A value of 0 is kept and sent like any other number, because only null leaves the
            /// parameter out. So 0 can't be used to mean "unmapped"; clear the field to null
            /// instead.
            /// </summary>
            private int? _DescriptionHeaderIndex = null;
            private int? _ItemTypeHeaderIndex = null;
            /// <summary>
            /// Like every index here, this holds a column position in the file, not a value of the
            /// field itself, so it is an int? even where the field is a text or decimal one.
            /// </summary>
            private int? _CategoryIdHeaderIndex = null;
            private int? _BarCodeHeaderIndex = null;
            private int? _DefaultLocationIdHeaderIndex = null;
            private int? _DefaultSublocationHeaderIndex = null;
            /// <summary>
            /// Each index field here is read by one line in DataPortal_ExecuteBody. A field added
            /// to this list without its own parameter line would be held but never reach the
            /// procedure.
            /// </summary>
            private int? _DefaultLocationQuantityHeaderIndex = null;
            private int? _ItemTaxCodeIdHeaderIndex = null;
            private int? _UnitPriceHeaderIndex = null;
            private int? _LastVendorIdHeaderIndex = null;
            private int? _VendorProductCodeHeaderIndex = null;
            private int? _VendorPriceHeaderIndex = null;
            /// <summary>
            /// The costing group (method, manual, average, last purchase) is four separate
            /// mappings. Any of them can be set while the others stay null, and each is saved on
            /// its own.
            /// </summary>
            private int? _CostingMethodHeaderIndex = null;
            private int? _ManualCostHeaderIndex = null;
            private int? _AverageCostHeaderIndex = null;
            private int? _LastPurchaseCostHeaderIndex = null;
            /// <summary>
            /// The four product dimensions each have their own index, so a file with only a weight
            /// column can map just ProductWeight and leave the other three null.
            /// </summary>
            private int? _ProductLengthHeaderIndex = null;
            private int? _ProductWidthHeaderIndex = null;
            private int? _ProductHeightHeaderIndex = null;
            private int? _ProductWeightHeaderIndex = null;
            /// <summary>
            /// Uom has no So or Po prefix and stands apart from the two three-part groups that
            /// follow it.
            /// </summary>
            private int? _UomHeaderIndex = null;
            private int? _SoUomNameHeaderIndex = null;
            private int? _SoUomRatioHeaderIndex = null;
            private int? _SoUomRatioStdHeaderIndex = null;
            private int? _PoUomNameHeaderIndex = null;
            private int? _PoUomRatioHeaderIndex = null;
            private int? _PoUomRatioStdHeaderIndex = null;
            private int? _RemarksHeaderIndex = null;
            private int? _ReorderPointHeaderIndex = null;
            private int? _ReorderQuantityHeaderIndex = null;
            /// <summary>
            /// The custom slots run from 1 to 10. The number in each field name must match the
            /// number in its parameter name, or a value is saved under another slot.
            /// </summary>
            private int? _Custom1HeaderIndex = null;
            private int? _Custom2HeaderIndex = null;
            private int? _Custom3HeaderIndex = null;
            private int? _Custom4HeaderIndex = null;
            private int? _Custom5HeaderIndex = null;
            private int? _Custom6HeaderIndex = null;
            private int? _Custom7HeaderIndex = null;
            private int? _Custom8HeaderIndex = null;
            private int? _Custom9HeaderIndex = null;
            private int? _Custom10HeaderIndex = null;
            /// <summary>
            /// PicturePath and IsActive close the list and are handled in the same name-then-index
            /// order as the rest.
            /// </summary>
            private int? _PicturePathHeaderIndex = null;
            private int? _IsActiveHeaderIndex = null;
            #endregion
            #region Server-side code
            /// <summary>
            /// Runs on the data portal server side. It opens one call to IMPORT_ItemSaveMapping
            /// carrying every mapping that is set.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                // ConnectionManager hands out a shared connection for the current context.
                // Disposing the manager releases that share, and the connection closes once the
                // last user has let it go.
                using (ConnectionManager cnMgr = ConnectionManager.GetManager())
                {
                    // The connection is not wrapped in its own using. Its lifetime is left to the
                    // manager, and this command only borrows it for the one call.
                    SqlConnection cn = cnMgr.Connection;
                    // The command's using block is nested inside the manager's, so the command is
                    // disposed first and the shared connection is released after it.
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        // With StoredProcedure, SqlClient sends CommandText as a procedure name
                        // and passes each parameter by its name. The order in which the lines
                        // below add parameters therefore doesn't matter.
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        // The procedure name has to match the database object exactly. Every
                        // parameter name below also has to match one of the procedure's declared
                        // parameters, or the call fails at run time.
                        cm.CommandText = "IMPORT_ItemSaveMapping";

                        // The logged-in user's id is always sent, so the stored procedure can keep
                        // a separate set of column mappings for each user.
                        cm.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);


                        // A parameter is added only when its value is set. Passing a null through
                        // AddWithValue would make SqlClient treat the parameter as not supplied,
                        // so leaving it out lets the procedure use its own default for that field.
                        if (NameHeaderName != null) { cm.Parameters.AddWithValue("@NameHeaderName", NameHeaderName); }
                        // The header name and the header index are checked and sent independently.
                        // A field may arrive with only its name, only its column position, both,
                        // or neither.
                        if (NameHeaderIndex != null) { cm.Parameters.AddWithValue("@NameHeaderIndex", NameHeaderIndex); }

                        // AddWithValue takes the SQL type from the .NET value: a string goes as
                        // nvarchar, and a set int? is boxed as a plain int. For example, with only
                        // NameHeaderName "Item" and NameHeaderIndex 0 set, the procedure gets
                        // three parameters: @ImportUserId, @NameHeaderName and @NameHeaderIndex =
                        // 0.
                        if (DescriptionHeaderName != null) { cm.Parameters.AddWithValue("@DescriptionHeaderName", DescriptionHeaderName); }
                        if (DescriptionHeaderIndex != null) { cm.Parameters.AddWithValue("@DescriptionHeaderIndex", DescriptionHeaderIndex); }

                        if (ItemTypeHeaderName != null) { cm.Parameters.AddWithValue("@ItemTypeHeaderName", ItemTypeHeaderName); }
                        if (ItemTypeHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemTypeHeaderIndex", ItemTypeHeaderIndex); }

                        // The same two-line pattern repeats for every field. Adding a field means
                        // adding both lines, with parameter names spelled exactly as the procedure
                        // declares them.
                        if (CategoryIdHeaderName != null) { cm.Parameters.AddWithValue("@CategoryIdHeaderName", CategoryIdHeaderName); }
                        if (CategoryIdHeaderIndex != null) { cm.Parameters.AddWithValue("@CategoryIdHeaderIndex", CategoryIdHeaderIndex); }

                        if (BarCodeHeaderName != null) { cm.Parameters.AddWithValue("@BarCodeHeaderName", BarCodeHeaderName); }
                        if (BarCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@BarCodeHeaderIndex", BarCodeHeaderIndex); }

                        if (DefaultLocationIdHeaderName != null) { cm.Parameters.AddWithValue("@DefaultLocationIdHeaderName", DefaultLocationIdHeaderName); }
                        if (DefaultLocationIdHeaderIndex != null) { cm.Parameters.AddWithValue("@DefaultLocationIdHeaderIndex", DefaultLocationIdHeaderIndex); }

                        if (DefaultSublocationHeaderName != null) { cm.Parameters.AddWithValue("@DefaultSublocationHeaderName", DefaultSublocationHeaderName); }
                        if (DefaultSublocationHeaderIndex != null) { cm.Parameters.AddWithValue("@DefaultSublocationHeaderIndex", DefaultSublocationHeaderIndex); }

                        if (DefaultLocationQuantityHeaderName != null) { cm.Parameters.AddWithValue("@DefaultLocationQuantityHeaderName", DefaultLocationQuantityHeaderName); }
                        if (DefaultLocationQuantityHeaderIndex != null) { cm.Parameters.AddWithValue("@DefaultLocationQuantityHeaderIndex", DefaultLocationQuantityHeaderIndex); }

                        // Only the column position of the tax code is sent here. Nothing in this
                        // command checks the value against any list of tax codes.
                        if (ItemTaxCodeIdHeaderName != null) { cm.Parameters.AddWithValue("@ItemTaxCodeIdHeaderName", ItemTaxCodeIdHeaderName); }
                        if (ItemTaxCodeIdHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemTaxCodeIdHeaderIndex", ItemTaxCodeIdHeaderIndex); }

                        if (UnitPriceHeaderName != null) { cm.Parameters.AddWithValue("@UnitPriceHeaderName", UnitPriceHeaderName); }
                        if (UnitPriceHeaderIndex != null) { cm.Parameters.AddWithValue("@UnitPriceHeaderIndex", UnitPriceHeaderIndex); }

                        if (LastVendorIdHeaderName != null) { cm.Parameters.AddWithValue("@LastVendorIdHeaderName", LastVendorIdHeaderName); }
                        if (LastVendorIdHeaderIndex != null) { cm.Parameters.AddWithValue("@LastVendorIdHeaderIndex", LastVendorIdHeaderIndex); }

                        if (VendorProductCodeHeaderName != null) { cm.Parameters.AddWithValue("@VendorProductCodeHeaderName", VendorProductCodeHeaderName); }
                        if (VendorProductCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorProductCodeHeaderIndex", VendorProductCodeHeaderIndex); }

                        if (VendorPriceHeaderName != null) { cm.Parameters.AddWithValue("@VendorPriceHeaderName", VendorPriceHeaderName); }
                        if (VendorPriceHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorPriceHeaderIndex", VendorPriceHeaderIndex); }

                        // Each costing mapping is sent on its own, so the procedure may receive a
                        // method column with no cost columns, or the other way round.
                        if (CostingMethodHeaderName != null) { cm.Parameters.AddWithValue("@CostingMethodHeaderName", CostingMethodHeaderName); }
                        if (CostingMethodHeaderIndex != null) { cm.Parameters.AddWithValue("@CostingMethodHeaderIndex", CostingMethodHeaderIndex); }

                        if (ManualCostHeaderName != null) { cm.Parameters.AddWithValue("@ManualCostHeaderName", ManualCostHeaderName); }
                        if (ManualCostHeaderIndex != null) { cm.Parameters.AddWithValue("@ManualCostHeaderIndex", ManualCostHeaderIndex); }

                        if (AverageCostHeaderName != null) { cm.Parameters.AddWithValue("@AverageCostHeaderName", AverageCostHeaderName); }
                        if (AverageCostHeaderIndex != null) { cm.Parameters.AddWithValue("@AverageCostHeaderIndex", AverageCostHeaderIndex); }

                        if (LastPurchaseCostHeaderName != null) { cm.Parameters.AddWithValue("@LastPurchaseCostHeaderName", LastPurchaseCostHeaderName); }
                        if (LastPurchaseCostHeaderIndex != null) { cm.Parameters.AddWithValue("@LastPurchaseCostHeaderIndex", LastPurchaseCostHeaderIndex); }

                        // Length, width, height and weight are saved as four independent pairs,
                        // with no check that they are mapped together.
                        if (ProductLengthHeaderName != null) { cm.Parameters.AddWithValue("@ProductLengthHeaderName", ProductLengthHeaderName); }
                        if (ProductLengthHeaderIndex != null) { cm.Parameters.AddWithValue("@ProductLengthHeaderIndex", ProductLengthHeaderIndex); }

                        if (ProductWidthHeaderName != null) { cm.Parameters.AddWithValue("@ProductWidthHeaderName", ProductWidthHeaderName); }
                        if (ProductWidthHeaderIndex != null) { cm.Parameters.AddWithValue("@ProductWidthHeaderIndex", ProductWidthHeaderIndex); }

                        if (ProductHeightHeaderName != null) { cm.Parameters.AddWithValue("@ProductHeightHeaderName", ProductHeightHeaderName); }
                        if (ProductHeightHeaderIndex != null) { cm.Parameters.AddWithValue("@ProductHeightHeaderIndex", ProductHeightHeaderIndex); }

                        if (ProductWeightHeaderName != null) { cm.Parameters.AddWithValue("@ProductWeightHeaderName", ProductWeightHeaderName); }
                        if (ProductWeightHeaderIndex != null) { cm.Parameters.AddWithValue("@ProductWeightHeaderIndex", ProductWeightHeaderIndex); }

                        // The units-of-measure group follows. The sales-order (So) and
                        // purchase-order (Po) fields each carry a unit name, a ratio and a
                        // standard ratio, saved as separate mappings.
                        if (UomHeaderName != null) { cm.Parameters.AddWithValue("@UomHeaderName", UomHeaderName); }
                        // When neither Uom value is set, no Uom parameter is sent at all, as for
                        // every other field.
                        if (UomHeaderIndex != null) { cm.Parameters.AddWithValue("@UomHeaderIndex", UomHeaderIndex); }

                        if (SoUomNameHeaderName != null) { cm.Parameters.AddWithValue("@SoUomNameHeaderName", SoUomNameHeaderName); }
                        if (SoUomNameHeaderIndex != null) { cm.Parameters.AddWithValue("@SoUomNameHeaderIndex", SoUomNameHeaderIndex); }

                        if (SoUomRatioHeaderName != null) { cm.Parameters.AddWithValue("@SoUomRatioHeaderName", SoUomRatioHeaderName); }
                        if (SoUomRatioHeaderIndex != null) { cm.Parameters.AddWithValue("@SoUomRatioHeaderIndex", SoUomRatioHeaderIndex); }

                        if (SoUomRatioStdHeaderName != null) { cm.Parameters.AddWithValue("@SoUomRatioStdHeaderName", SoUomRatioStdHeaderName); }
                        // The So group ends here. The Po lines below use the same three suffixes,
                        // so a copied line that kept the So prefix would save a Po mapping under
                        // the So parameter.
                        if (SoUomRatioStdHeaderIndex != null) { cm.Parameters.AddWithValue("@SoUomRatioStdHeaderIndex", SoUomRatioStdHeaderIndex); }

                        if (PoUomNameHeaderName != null) { cm.Parameters.AddWithValue("@PoUomNameHeaderName", PoUomNameHeaderName); }
                        if (PoUomNameHeaderIndex != null) { cm.Parameters.AddWithValue("@PoUomNameHeaderIndex", PoUomNameHeaderIndex); }

                        if (PoUomRatioHeaderName != null) { cm.Parameters.AddWithValue("@PoUomRatioHeaderName", PoUomRatioHeaderName); }
                        if (PoUomRatioHeaderIndex != null) { cm.Parameters.AddWithValue("@PoUomRatioHeaderIndex", PoUomRatioHeaderIndex); }

                        if (PoUomRatioStdHeaderName != null) { cm.Parameters.AddWithValue("@PoUomRatioStdHeaderName", PoUomRatioStdHeaderName); }
                        // After this line all six So and Po unit-of-measure mappings have been
                        // checked, each on its own, so any mix of set and unset values can be
                        // sent.
                        if (PoUomRatioStdHeaderIndex != null) { cm.Parameters.AddWithValue("@PoUomRatioStdHeaderIndex", PoUomRatioStdHeaderIndex); }

                        if (RemarksHeaderName != null) { cm.Parameters.AddWithValue("@RemarksHeaderName", RemarksHeaderName); }
                        if (RemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@RemarksHeaderIndex", RemarksHeaderIndex); }

                        if (ReorderPointHeaderName != null) { cm.Parameters.AddWithValue("@ReorderPointHeaderName", ReorderPointHeaderName); }
                        if (ReorderPointHeaderIndex != null) { cm.Parameters.AddWithValue("@ReorderPointHeaderIndex", ReorderPointHeaderIndex); }

                        // Reorder point and reorder quantity are separate mappings. One can be
                        // sent without the other.
                        if (ReorderQuantityHeaderName != null) { cm.Parameters.AddWithValue("@ReorderQuantityHeaderName", ReorderQuantityHeaderName); }
                        if (ReorderQuantityHeaderIndex != null) { cm.Parameters.AddWithValue("@ReorderQuantityHeaderIndex", ReorderQuantityHeaderIndex); }

                        // Custom1 to Custom10 are ten fixed slots. A new custom field needs its
                        // own field, property, parameter line and procedure parameter.
                        if (Custom1HeaderName != null) { cm.Parameters.AddWithValue("@Custom1HeaderName", Custom1HeaderName); }
                        // If both of a custom slot's values are null, neither parameter goes out,
                        // just as for the named fields.
                        if (Custom1HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom1HeaderIndex", Custom1HeaderIndex); }

                        if (Custom2HeaderName != null) { cm.Parameters.AddWithValue("@Custom2HeaderName", Custom2HeaderName); }
                        if (Custom2HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom2HeaderIndex", Custom2HeaderIndex); }

                        if (Custom3HeaderName != null) { cm.Parameters.AddWithValue("@Custom3HeaderName", Custom3HeaderName); }
                        if (Custom3HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom3HeaderIndex", Custom3HeaderIndex); }

                        if (Custom4HeaderName != null) { cm.Parameters.AddWithValue("@Custom4HeaderName", Custom4HeaderName); }
                        if (Custom4HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom4HeaderIndex", Custom4HeaderIndex); }

                        if (Custom5HeaderName != null) { cm.Parameters.AddWithValue("@Custom5HeaderName", Custom5HeaderName); }
                        // The slot number appears twice on each line, once in the property and
                        // once in the parameter name. Both must agree.
                        if (Custom5HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom5HeaderIndex", Custom5HeaderIndex); }

                        if (Custom6HeaderName != null) { cm.Parameters.AddWithValue("@Custom6HeaderName", Custom6HeaderName); }
                        if (Custom6HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom6HeaderIndex", Custom6HeaderIndex); }

                        if (Custom7HeaderName != null) { cm.Parameters.AddWithValue("@Custom7HeaderName", Custom7HeaderName); }
                        if (Custom7HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom7HeaderIndex", Custom7HeaderIndex); }

                        if (Custom8HeaderName != null) { cm.Parameters.AddWithValue("@Custom8HeaderName", Custom8HeaderName); }
                        if (Custom8HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom8HeaderIndex", Custom8HeaderIndex); }

                        if (Custom9HeaderName != null) { cm.Parameters.AddWithValue("@Custom9HeaderName", Custom9HeaderName); }
                        if (Custom9HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom9HeaderIndex", Custom9HeaderIndex); }

                        if (Custom10HeaderName != null) { cm.Parameters.AddWithValue("@Custom10HeaderName", Custom10HeaderName); }
                        // Custom10 is the last slot. The procedure receives at most ten custom
                        // pairs from this command.
                        if (Custom10HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom10HeaderIndex", Custom10HeaderIndex); }

                        if (PicturePathHeaderName != null) { cm.Parameters.AddWithValue("@PicturePathHeaderName", PicturePathHeaderName); }
                        // PicturePath goes through the same null checks. Its index is a column
                        // position, like every other index here.
                        if (PicturePathHeaderIndex != null) { cm.Parameters.AddWithValue("@PicturePathHeaderIndex", PicturePathHeaderIndex); }

                        // The IsActive name is checked with "!= null", while the index on the next
                        // line uses HasValue.
                        if (IsActiveHeaderName != null) { cm.Parameters.AddWithValue("@IsActiveHeaderName", IsActiveHeaderName); }
                        // HasValue on a nullable int gives the same test as the "!= null" checks
                        // above.
                        if (IsActiveHeaderIndex.HasValue) { cm.Parameters.AddWithValue("@IsActiveHeaderIndex", IsActiveHeaderIndex); }






                        // Nothing is read back from the procedure. Any failure surfaces only as an
                        // exception thrown out of ExecuteNonQuery, which the using blocks let
                        // propagate after disposing the command and connection.
                        cm.ExecuteNonQuery();
                    }
                }
            }
            #endregion
        }

        #endregion

        #region Command - FetchImportMappings
        /// <summary>COMMAND</summary>
        [Serializable()]
        public partial class CmdFetchImportMappings : RenrenexCommandBase
        {
            #region input/output
            /// <summary>
            /// Each of these holds the file header text last saved for the field. It stays null
            /// when the user never mapped that field.
            /// </summary>
            private string _NameHeaderName;
            /// <summary>
            /// These fields have no initializer, but string and int? fields start as null anyway,
            /// so a new instance reads as wholly unmapped until the server fills it.
            /// </summary>
            private string _DescriptionHeaderName;
            private string _ItemTypeHeaderName;
            private string _CategoryIdHeaderName;
            private string _BarCodeHeaderName;
            private string _DefaultLocationIdHeaderName;
            private string _DefaultSublocationHeaderName;
            private string _DefaultLocationQuantityHeaderName;
            private string _ItemTaxCodeIdHeaderName;
            private string _UnitPriceHeaderName;
            private string _LastVendorIdHeaderName;
            private string _VendorProductCodeHeaderName;
            private string _VendorPriceHeaderName;
            private string _CostingMethodHeaderName;
            private string _ManualCostHeaderName;
            private string _AverageCostHeaderName;
            private string _LastPurchaseCostHeaderName;
            private string _ProductLengthHeaderName;
            private string _ProductWidthHeaderName;
            private string _ProductHeightHeaderName;
            private string _ProductWeightHeaderName;
            /// <summary>
            /// The unit-of-measure names start here, in the same order as the save command's
            /// parameters.
            /// </summary>
            private string _UomHeaderName;
            private string _SoUomNameHeaderName;
            private string _SoUomRatioHeaderName;
            private string _SoUomRatioStdHeaderName;
            private string _PoUomNameHeaderName;
            private string _PoUomRatioHeaderName;
            private string _PoUomRatioStdHeaderName;
            private string _RemarksHeaderName;
            private string _ReorderPointHeaderName;
            private string _ReorderQuantityHeaderName;
            /// <summary>
            /// The ten custom name slots run from 1 to 10 and match the ten custom index slots
            /// further down.
            /// </summary>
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
            private string _PicturePathHeaderName;
            private string _IsActiveHeaderName;
            /// <summary>
            /// The index block follows the name block's order. Because the save sends name and
            /// index separately, a field can come back with only one of the two set.
            /// </summary>
            private int? _NameHeaderIndex;
            private int? _DescriptionHeaderIndex;
            private int? _ItemTypeHeaderIndex;
            private int? _CategoryIdHeaderIndex;
            private int? _BarCodeHeaderIndex;
            private int? _DefaultLocationIdHeaderIndex;
            private int? _DefaultSublocationHeaderIndex;
            private int? _DefaultLocationQuantityHeaderIndex;
            private int? _ItemTaxCodeIdHeaderIndex;
            private int? _UnitPriceHeaderIndex;
            private int? _LastVendorIdHeaderIndex;
            private int? _VendorProductCodeHeaderIndex;
            private int? _VendorPriceHeaderIndex;
            private int? _CostingMethodHeaderIndex;
            private int? _ManualCostHeaderIndex;
            private int? _AverageCostHeaderIndex;
            private int? _LastPurchaseCostHeaderIndex;
            private int? _ProductLengthHeaderIndex;
            private int? _ProductWidthHeaderIndex;
            private int? _ProductHeightHeaderIndex;
            private int? _ProductWeightHeaderIndex;
            /// <summary>
            /// The unit-of-measure indexes start here and match the names block entry for entry.
            /// </summary>
            private int? _UomHeaderIndex;
            private int? _SoUomNameHeaderIndex;
            private int? _SoUomRatioHeaderIndex;
            private int? _SoUomRatioStdHeaderIndex;
            private int? _PoUomNameHeaderIndex;
            private int? _PoUomRatioHeaderIndex;
            private int? _PoUomRatioStdHeaderIndex;
            private int? _RemarksHeaderIndex;
            private int? _ReorderPointHeaderIndex;
            private int? _ReorderQuantityHeaderIndex;
            /// <summary>
            /// Custom indexes pair with the custom names above by slot number, not by place in the
            /// list.
            /// </summary>
            private int? _Custom1HeaderIndex;
            private int? _Custom2HeaderIndex;
            private int? _Custom3HeaderIndex;
            private int? _Custom4HeaderIndex;
            private int? _Custom5HeaderIndex;
            private int? _Custom6HeaderIndex;
            private int? _Custom7HeaderIndex;
            private int? _Custom8HeaderIndex;
            private int? _Custom9HeaderIndex;
            private int? _Custom10HeaderIndex;
            private int? _PicturePathHeaderIndex;
            /// <summary>
            /// IsActive is the last index field. Both lists end on it, so a new field goes in at
            /// the same place in each block.
            /// </summary>
            private int? _IsActiveHeaderIndex;
            #endregion
            #region Criteria
            #endregion
            #region Factory Methods
            /// <summary>
            /// Fetches the current user's saved mappings. No criteria are passed, because the user
            /// comes from the session on the server side.
            /// </summary>
            public static CmdFetchImportMappings FetchImportMappings()
            {
                // Created empty, since the command sends no criteria out. Every field is still
                // null at this point.
                CmdFetchImportMappings cmd = new CmdFetchImportMappings();

                // The instance returned by the data portal replaces the local one. The portal may
                // run remotely and hand back a different copy, and only the returned object
                // carries the fetched values.
                cmd = DataPortal.Execute<CmdFetchImportMappings>(cmd);
                // If the server step throws, the exception comes out of DataPortal.Execute and
                // this line is not reached, so a returned command always comes from a finished
                // call.
                return cmd;
            }
            #endregion
            #region Proper
            /// <summary>
            /// Each field has a pair of properties: the header name (text) and the header index
            /// (column position). Callers should treat a null in either one as "not mapped" rather
            /// than as column zero or an empty header.
            /// </summary>
            public string NameHeaderName { get { return _NameHeaderName; } set { _NameHeaderName = value; } }
            /// <summary>
            /// No range check is made here. Any int, including a negative one, is accepted and
            /// kept.
            /// </summary>
            public int? NameHeaderIndex { get { return _NameHeaderIndex; } set { _NameHeaderIndex = value; } }

            public string DescriptionHeaderName { get { return _DescriptionHeaderName; } set { _DescriptionHeaderName = value; } }
            public int? DescriptionHeaderIndex { get { return _DescriptionHeaderIndex; } set { _DescriptionHeaderIndex = value; } }

            public string ItemTypeHeaderName { get { return _ItemTypeHeaderName; } set { _ItemTypeHeaderName = value; } }
            public int? ItemTypeHeaderIndex { get { return _ItemTypeHeaderIndex; } set { _ItemTypeHeaderIndex = value; } }

            public string CategoryIdHeaderName { get { return _CategoryIdHeaderName; } set { _CategoryIdHeaderName = value; } }
            /// <summary>
            /// The category mapping holds only a column position. Turning the cell text into a
            /// category is not done by this class.
            /// </summary>
            public int? CategoryIdHeaderIndex { get { return _CategoryIdHeaderIndex; } set { _CategoryIdHeaderIndex = value; } }

            public string BarCodeHeaderName { get { return _BarCodeHeaderName; } set { _BarCodeHeaderName = value; } }
            public int? BarCodeHeaderIndex { get { return _BarCodeHeaderIndex; } set { _BarCodeHeaderIndex = value; } }

            public string DefaultLocationIdHeaderName { get { return _DefaultLocationIdHeaderName; } set { _DefaultLocationIdHeaderName = value; } }
            /// <summary>
            /// DefaultLocationId and DefaultSublocation are separate mappings, so a file may give a
            /// location column without a sublocation one.
            /// </summary>
            public int? DefaultLocationIdHeaderIndex { get { return _DefaultLocationIdHeaderIndex; } set { _DefaultLocationIdHeaderIndex = value; } }

            public string DefaultSublocationHeaderName { get { return _DefaultSublocationHeaderName; } set { _DefaultSublocationHeaderName = value; } }
            public int? DefaultSublocationHeaderIndex { get { return _DefaultSublocationHeaderIndex; } set { _DefaultSublocationHeaderIndex = value; } }

            public string DefaultLocationQuantityHeaderName { get { return _DefaultLocationQuantityHeaderName; } set { _DefaultLocationQuantityHeaderName = value; } }
            public int? DefaultLocationQuantityHeaderIndex { get { return _DefaultLocationQuantityHeaderIndex; } set { _DefaultLocationQuantityHeaderIndex = value; } }

            public string ItemTaxCodeIdHeaderName { get { return _ItemTaxCodeIdHeaderName; } set { _ItemTaxCodeIdHeaderName = value; } }
            /// <summary>
            /// Like the others, this pair is filled only from what was last saved for the current
            /// user and is left null when nothing was saved.
            /// </summary>
            public int? ItemTaxCodeIdHeaderIndex { get { return _ItemTaxCodeIdHeaderIndex; } set { _ItemTaxCodeIdHeaderIndex = value; } }

            public string UnitPriceHeaderName { get { return _UnitPriceHeaderName; } set { _UnitPriceHeaderName = value; } }
            public int? UnitPriceHeaderIndex { get { return _UnitPriceHeaderIndex; } set { _UnitPriceHeaderIndex = value; } }

            public string LastVendorIdHeaderName { get { return _LastVendorIdHeaderName; } set { _LastVendorIdHeaderName = value; } }
            public int? LastVendorIdHeaderIndex { get { return _LastVendorIdHeaderIndex; } set { _LastVendorIdHeaderIndex = value; } }

            public string VendorProductCodeHeaderName { get { return _VendorProductCodeHeaderName; } set { _VendorProductCodeHeaderName = value; } }
            public int? VendorProductCodeHeaderIndex { get { return _VendorProductCodeHeaderIndex; } set { _VendorProductCodeHeaderIndex = value; } }

            public string VendorPriceHeaderName { get { return _VendorPriceHeaderName; } set { _VendorPriceHeaderName = value; } }
            /// <summary>
            /// Vendor product code and vendor price sit next to LastVendorId but are read and set
            /// on their own. Nothing here ties them together.
            /// </summary>
            public int? VendorPriceHeaderIndex { get { return _VendorPriceHeaderIndex; } set { _VendorPriceHeaderIndex = value; } }

            public string CostingMethodHeaderName { get { return _CostingMethodHeaderName; } set { _CostingMethodHeaderName = value; } }
            public int? CostingMethodHeaderIndex { get { return _CostingMethodHeaderIndex; } set { _CostingMethodHeaderIndex = value; } }

            public string ManualCostHeaderName { get { return _ManualCostHeaderName; } set { _ManualCostHeaderName = value; } }
            public int? ManualCostHeaderIndex { get { return _ManualCostHeaderIndex; } set { _ManualCostHeaderIndex = value; } }

            public string AverageCostHeaderName { get { return _AverageCostHeaderName; } set { _AverageCostHeaderName = value; } }
            public int? AverageCostHeaderIndex { get { return _AverageCostHeaderIndex; } set { _AverageCostHeaderIndex = value; } }

            public string LastPurchaseCostHeaderName { get { return _LastPurchaseCostHeaderName; } set { _LastPurchaseCostHeaderName = value; } }
            /// <summary>
            /// The last-purchase cost closes the costing group, which matches the four costing
            /// parameters of the save command.
            /// </summary>
            public int? LastPurchaseCostHeaderIndex { get { return _LastPurchaseCostHeaderIndex; } set { _LastPurchaseCostHeaderIndex = value; } }

            public string ProductLengthHeaderName { get { return _ProductLengthHeaderName; } set { _ProductLengthHeaderName = value; } }
            public int? ProductLengthHeaderIndex { get { return _ProductLengthHeaderIndex; } set { _ProductLengthHeaderIndex = value; } }

            public string ProductWidthHeaderName { get { return _ProductWidthHeaderName; } set { _ProductWidthHeaderName = value; } }
            public int? ProductWidthHeaderIndex { get { return _ProductWidthHeaderIndex; } set { _ProductWidthHeaderIndex = value; } }

            public string ProductHeightHeaderName { get { return _ProductHeightHeaderName; } set { _ProductHeightHeaderName = value; } }
            public int? ProductHeightHeaderIndex { get { return _ProductHeightHeaderIndex; } set { _ProductHeightHeaderIndex = value; } }

            public string ProductWeightHeaderName { get { return _ProductWeightHeaderName; } set { _ProductWeightHeaderName = value; } }
            /// <summary>
            /// Weight ends the product-dimension group. Each of the four dimensions is read
            /// separately, so any subset can be mapped.
            /// </summary>
            public int? ProductWeightHeaderIndex { get { return _ProductWeightHeaderIndex; } set { _ProductWeightHeaderIndex = value; } }

            /// <summary>
            /// UomHeaderName starts the unit-of-measure fields. Their naming follows the same
            /// pattern as the save command's parameters, so the two lists must be kept in step when
            /// a field is added.
            /// </summary>
            public string UomHeaderName { get { return _UomHeaderName; } set { _UomHeaderName = value; } }
            #endregion
        }
        #endregion
    }
}

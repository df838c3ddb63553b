/*
 * Works out, for each item field of an import, which column of a parsed CSV file holds it, and
 * stores those column positions on this mapping item. FetchMappings first loads a previously
 * stored mapping through CmdFetchImportMappings. When the file has a header row, each field's
 * column is found by looking up the stored heading text among the file's headings, and then by
 * falling back to a default heading built from the field name by GetDefaultHeading. When the file
 * has no header row, the stored column positions are copied over unchanged. The nested
 * CmdSaveImportMappings command carries the same set of fields as a heading-text and
 * column-position pair for each one.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;
using Inlite.ClearImpexFramework;

#endregion

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        #region Inner Commands

        private partial class CmdSaveImportMappings : RenrenexCommandBase
        {
            /// <summary>
            /// Each import field on this command is held as a pair: a heading text (the
            /// ...HeaderName property) and a nullable column position (the ...HeaderIndex
            /// property). The setters assign without any checks, so a null or empty heading, or a
            /// negative or out-of-range position, is kept exactly as given. A string field starts
            /// out null until it is set.
            /// </summary>
            private string _NameHeaderName;
            public string NameHeaderName
            {
                get { return _NameHeaderName; }
                set { _NameHeaderName = value; }
            }

            /// <summary>
            /// The position is int? so that a field can be left without any column. Null is the
            /// starting value, and it is also what FetchMappings ends up with for a field when
            /// neither the stored nor the default heading is found.
            /// </summary>
            public int? NameHeaderIndex
            {
                get { return _NameHeaderIndex; }
                set { _NameHeaderIndex = value; }
            }

            private string _DescriptionHeaderName;
            public string DescriptionHeaderName
            {
                get { return _DescriptionHeaderName; }
                set { _DescriptionHeaderName = value; }
            }

            /// <summary>
            /// Follows the same pattern as the Name pair. Heading text and position are set
            /// independently, so nothing here keeps them pointing at the same column.
            /// </summary>
            public int? DescriptionHeaderIndex
            {
                get { return _DescriptionHeaderIndex; }
                set { _DescriptionHeaderIndex = value; }
            }
            
            /// <summary>
            /// With headers, FetchMappings falls back to the heading "ItemType" for this field. The
            /// name does not end in "Id", so GetDefaultHeading returns it unchanged.
            /// </summary>
            private string _ItemTypeHeaderName;
            public string ItemTypeHeaderName
            {
                get { return _ItemTypeHeaderName; }
                set { _ItemTypeHeaderName = value; }
            }

            public int? ItemTypeHeaderIndex
            {
                get { return _ItemTypeHeaderIndex; }
                set { _ItemTypeHeaderIndex = value; }
            }
            
            /// <summary>
            /// Because the field name ends in "Id", FetchMappings falls back to the heading
            /// "Category" rather than "CategoryId" when no stored heading matches.
            /// </summary>
            private string _CategoryIdHeaderName;
            public string CategoryIdHeaderName
            {
                get { return _CategoryIdHeaderName; }
                set { _CategoryIdHeaderName = value; }
            }

            public int? CategoryIdHeaderIndex
            {
                get { return _CategoryIdHeaderIndex; }
                set { _CategoryIdHeaderIndex = value; }
            }
            
            private string _BarCodeHeaderName;
            public string BarCodeHeaderName
            {
                get { return _BarCodeHeaderName; }
                set { _BarCodeHeaderName = value; }
            }

            /// <summary>
            /// The bar code position is an ordinary nullable int. No uniqueness is enforced against
            /// the other positions, so two fields may name the same column.
            /// </summary>
            public int? BarCodeHeaderIndex
            {
                get { return _BarCodeHeaderIndex; }
                set { _BarCodeHeaderIndex = value; }
            }
            
            /// <summary>
            /// The default heading for this field drops the trailing "Id": "DefaultLocationId"
            /// becomes "DefaultLocation".
            /// </summary>
            private string _DefaultLocationIdHeaderName;
            public string DefaultLocationIdHeaderName
            {
                get { return _DefaultLocationIdHeaderName; }
                set { _DefaultLocationIdHeaderName = value; }
            }

            public int? DefaultLocationIdHeaderIndex
            {
                get { return _DefaultLocationIdHeaderIndex; }
                set { _DefaultLocationIdHeaderIndex = value; }
            }
            
            /// <summary>
            /// "DefaultSublocation" does not end in "Id", so its default heading is the full field
            /// name.
            /// </summary>
            private string _DefaultSublocationHeaderName;
            public string DefaultSublocationHeaderName
            {
                get { return _DefaultSublocationHeaderName; }
                set { _DefaultSublocationHeaderName = value; }
            }

            public int? DefaultSublocationHeaderIndex
            {
                get { return _DefaultSublocationHeaderIndex; }
                set { _DefaultSublocationHeaderIndex = value; }
            }
            
            /// <summary>
            /// The quantity pair for the default location, stored in the same way as the pairs
            /// above.
            /// </summary>
            private string _DefaultLocationQuantityHeaderName;
            public string DefaultLocationQuantityHeaderName
            {
                get { return _DefaultLocationQuantityHeaderName; }
                set { _DefaultLocationQuantityHeaderName = value; }
            }

            public int? DefaultLocationQuantityHeaderIndex
            {
                get { return _DefaultLocationQuantityHeaderIndex; }
                set { _DefaultLocationQuantityHeaderIndex = value; }
            }
            
            /// <summary>
            /// The default heading here is "ItemTaxCode", because GetDefaultHeading strips the
            /// two-character "Id" suffix.
            /// </summary>
            private string _ItemTaxCodeIdHeaderName;
            public string ItemTaxCodeIdHeaderName
            {
                get { return _ItemTaxCodeIdHeaderName; }
                set { _ItemTaxCodeIdHeaderName = value; }
            }

            public int? ItemTaxCodeIdHeaderIndex
            {
                get { return _ItemTaxCodeIdHeaderIndex; }
                set { _ItemTaxCodeIdHeaderIndex = value; }
            }
            
            /// <summary>
            /// Unit price heading and position. Like every pair, it is plain storage with no
            /// parsing of the column's contents.
            /// </summary>
            private string _UnitPriceHeaderName;
            public string UnitPriceHeaderName
            {
                get { return _UnitPriceHeaderName; }
                set { _UnitPriceHeaderName = value; }
            }

            public int? UnitPriceHeaderIndex
            {
                get { return _UnitPriceHeaderIndex; }
                set { _UnitPriceHeaderIndex = value; }
            }
            
            /// <summary>
            /// "LastVendorId" has 12 characters. GetDefaultHeading keeps the first 10, so the
            /// fallback heading is "LastVendor".
            /// </summary>
            private string _LastVendorIdHeaderName;
            public string LastVendorIdHeaderName
            {
                get { return _LastVendorIdHeaderName; }
                set { _LastVendorIdHeaderName = value; }
            }

            public int? LastVendorIdHeaderIndex
            {
                get { return _LastVendorIdHeaderIndex; }
                set { _LastVendorIdHeaderIndex = value; }
            }
            
            /// <summary>
            /// Vendor product code pair. Its default heading is the unchanged name
            /// "VendorProductCode".
            /// </summary>
            private string _VendorProductCodeHeaderName;
            public string VendorProductCodeHeaderName
            {
                get { return _VendorProductCodeHeaderName; }
                set { _VendorProductCodeHeaderName = value; }
            }

            public int? VendorProductCodeHeaderIndex
            {
                get { return _VendorProductCodeHeaderIndex; }
                set { _VendorProductCodeHeaderIndex = value; }
            }
            
            private string _VendorPriceHeaderName;
            public string VendorPriceHeaderName
            {
                get { return _VendorPriceHeaderName; }
                set { _VendorPriceHeaderName = value; }
            }

            public int? VendorPriceHeaderIndex
            {
                get { return _VendorPriceHeaderIndex; }
                set { _VendorPriceHeaderIndex = value; }
            }
            
            /// <summary>
            /// Costing method heading and position. Only the column location is kept here, not any
            /// costing value.
            /// </summary>
            private string _CostingMethodHeaderName;
            public string CostingMethodHeaderName
            {
                get { return _CostingMethodHeaderName; }
                set { _CostingMethodHeaderName = value; }
            }

            public int? CostingMethodHeaderIndex
            {
                get { return _CostingMethodHeaderIndex; }
                set { _CostingMethodHeaderIndex = value; }
            }
            
            /// <summary>
            /// Manual cost, average cost and last purchase cost each get their own pair, so each
            /// can map to a different column.
            /// </summary>
            private string _ManualCostHeaderName;
            public string ManualCostHeaderName
            {
                get { return _ManualCostHeaderName; }
                set { _ManualCostHeaderName = value; }
            }

            public int? ManualCostHeaderIndex
            {
                get { return _ManualCostHeaderIndex; }
                set { _ManualCostHeaderIndex = value; }
            }
            
            private string _AverageCostHeaderName;
            public string AverageCostHeaderName
            {
                get { return _AverageCostHeaderName; }
                set { _AverageCostHeaderName = value; }
            }

            public int? AverageCostHeaderIndex
            {
                get { return _AverageCostHeaderIndex; }
                set { _AverageCostHeaderIndex = value; }
            }
            
            private string _LastPurchaseCostHeaderName;
            public string LastPurchaseCostHeaderName
            {
                get { return _LastPurchaseCostHeaderName; }
                set { _LastPurchaseCostHeaderName = value; }
            }

            public int? LastPurchaseCostHeaderIndex
            {
                get { return _LastPurchaseCostHeaderIndex; }
                set { _LastPurchaseCostHeaderIndex = value; }
            }
            
            /// <summary>
            /// The four product dimension pairs (length, width, height, weight) follow one after
            /// another and are handled in the same order in FetchMappings.
            /// </summary>
            private string _ProductLengthHeaderName;
            public string ProductLengthHeaderName
            {
                get { return _ProductLengthHeaderName; }
                set { _ProductLengthHeaderName = value; }
            }

            public int? ProductLengthHeaderIndex
            {
                get { return _ProductLengthHeaderIndex; }
                set { _ProductLengthHeaderIndex = value; }
            }
            
            private string _ProductWidthHeaderName;
            public string ProductWidthHeaderName
            {
                get { return _ProductWidthHeaderName; }
                set { _ProductWidthHeaderName = value; }
            }

            public int? ProductWidthHeaderIndex
            {
                get { return _ProductWidthHeaderIndex; }
                set { _ProductWidthHeaderIndex = value; }
            }
            
            private string _ProductHeightHeaderName;
            public string ProductHeightHeaderName
            {
                get { return _ProductHeightHeaderName; }
                set { _ProductHeightHeaderName = value; }
            }

            public int? ProductHeightHeaderIndex
            {
                get { return _ProductHeightHeaderIndex; }
                set { _ProductHeightHeaderIndex = value; }
            }
            
            private string _ProductWeightHeaderName;
            public string ProductWeightHeaderName
            {
                get { return _ProductWeightHeaderName; }
                set { _ProductWeightHeaderName = value; }
            }

            public int? ProductWeightHeaderIndex
            {
                get { return _ProductWeightHeaderIndex; }
                set { _ProductWeightHeaderIndex = value; }
            }
            
            /// <summary>
            /// "Uom" does not end in "Id", so FetchMappings looks for a heading of exactly "Uom" as
            /// the fallback.
            /// </summary>
            private string _UomHeaderName;
            public string UomHeaderName
            {
                get { return _UomHeaderName; }
                set { _UomHeaderName = value; }
            }

            public int? UomHeaderIndex
            {
                get { return _UomHeaderIndex; }
                set { _UomHeaderIndex = value; }
            }
            
            /// <summary>
            /// The sales-side unit pairs (name, ratio, standard ratio) are three separate columns.
            /// No rule here ties their positions together.
            /// </summary>
            private string _SoUomNameHeaderName;
            public string SoUomNameHeaderName
            {
                get { return _SoUomNameHeaderName; }
                set { _SoUomNameHeaderName = value; }
            }

            public int? SoUomNameHeaderIndex
            {
                get { return _SoUomNameHeaderIndex; }
                set { _SoUomNameHeaderIndex = value; }
            }
            
            private string _SoUomRatioHeaderName;
            public string SoUomRatioHeaderName
            {
                get { return _SoUomRatioHeaderName; }
                set { _SoUomRatioHeaderName = value; }
            }

            public int? SoUomRatioHeaderIndex
            {
                get { return _SoUomRatioHeaderIndex; }
                set { _SoUomRatioHeaderIndex = value; }
            }
            
            private string _SoUomRatioStdHeaderName;
            public string SoUomRatioStdHeaderName
            {
                get { return _SoUomRatioStdHeaderName; }
                set { _SoUomRatioStdHeaderName = value; }
            }

            public int? SoUomRatioStdHeaderIndex
            {
                get { return _SoUomRatioStdHeaderIndex; }
                set { _SoUomRatioStdHeaderIndex = value; }
            }
            
            /// <summary>
            /// The purchase-side unit pairs mirror the sales-side set of three.
            /// </summary>
            private string _PoUomNameHeaderName;
            public string PoUomNameHeaderName
            {
                get { return _PoUomNameHeaderName; }
                set { _PoUomNameHeaderName = value; }
            }

            public int? PoUomNameHeaderIndex
            {
                get { return _PoUomNameHeaderIndex; }
                set { _PoUomNameHeaderIndex = value; }
            }
            
            private string _PoUomRatioHeaderName;
            public string PoUomRatioHeaderName
            {
                get { return _PoUomRatioHeaderName; }
                set { _PoUomRatioHeaderName = value; }
            }

            public int? PoUomRatioHeaderIndex
            {
                get { return _PoUomRatioHeaderIndex; }
                set { _PoUomRatioHeaderIndex = value; }
            }
            
            private string _PoUomRatioStdHeaderName;
            public string PoUomRatioStdHeaderName
            {
                get { return _PoUomRatioStdHeaderName; }
                set { _PoUomRatioStdHeaderName = value; }
            }

            public int? PoUomRatioStdHeaderIndex
            {
                get { return _PoUomRatioStdHeaderIndex; }
                set { _PoUomRatioStdHeaderIndex = value; }
            }
            
            /// <summary>
            /// Remarks heading and position. The default heading is "Remarks".
            /// </summary>
            private string _RemarksHeaderName;
            public string RemarksHeaderName
            {
                get { return _RemarksHeaderName; }
                set { _RemarksHeaderName = value; }
            }

            public int? RemarksHeaderIndex
            {
                get { return _RemarksHeaderIndex; }
                set { _RemarksHeaderIndex = value; }
            }
            
            /// <summary>
            /// The reorder point and reorder quantity pairs map two separate columns.
            /// </summary>
            private string _ReorderPointHeaderName;
            public string ReorderPointHeaderName
            {
                get { return _ReorderPointHeaderName; }
                set { _ReorderPointHeaderName = value; }
            }

            public int? ReorderPointHeaderIndex
            {
                get { return _ReorderPointHeaderIndex; }
                set { _ReorderPointHeaderIndex = value; }
            }
            
            private string _ReorderQuantityHeaderName;
            public string ReorderQuantityHeaderName
            {
                get { return _ReorderQuantityHeaderName; }
                set { _ReorderQuantityHeaderName = value; }
            }

            public int? ReorderQuantityHeaderIndex
            {
                get { return _ReorderQuantityHeaderIndex; }
                set { _ReorderQuantityHeaderIndex = value; }
            }
            
            /// <summary>
            /// There are ten numbered custom slots, Custom1 to Custom10, each with its own pair.
            /// None of these names ends in "Id", so their default headings equal their names.
            /// </summary>
            private string _Custom1HeaderName;
            public string Custom1HeaderName
            {
                get { return _Custom1HeaderName; }
                set { _Custom1HeaderName = value; }
            }

            public int? Custom1HeaderIndex
            {
                get { return _Custom1HeaderIndex; }
                set { _Custom1HeaderIndex = value; }
            }
            
            private string _Custom2HeaderName;
            public string Custom2HeaderName
            {
                get { return _Custom2HeaderName; }
                set { _Custom2HeaderName = value; }
            }

            public int? Custom2HeaderIndex
            {
                get { return _Custom2HeaderIndex; }
                set { _Custom2HeaderIndex = value; }
            }
            
            private string _Custom3HeaderName;
            public string Custom3HeaderName
            {
                get { return _Custom3HeaderName; }
                set { _Custom3HeaderName = value; }
            }

            public int? Custom3HeaderIndex
            {
                get { return _Custom3HeaderIndex; }
                set { _Custom3HeaderIndex = value; }
            }
            
            private string _Custom4HeaderName;
            public string Custom4HeaderName
            {
                get { return _Custom4HeaderName; }
                set { _Custom4HeaderName = value; }
            }

            public int? Custom4HeaderIndex
            {
                get { return _Custom4HeaderIndex; }
                set { _Custom4HeaderIndex = value; }
            }
            
            private string _Custom5HeaderName;
            public string Custom5HeaderName
            {
                get { return _Custom5HeaderName; }
                set { _Custom5HeaderName = value; }
            }

            public int? Custom5HeaderIndex
            {
                get { return _Custom5HeaderIndex; }
                set { _Custom5HeaderIndex = value; }
            }
            
            private string _Custom6HeaderName;
            public string Custom6HeaderName
            {
                get { return _Custom6HeaderName; }
                set { _Custom6HeaderName = value; }
            }

            public int? Custom6HeaderIndex
            {
                get { return _Custom6HeaderIndex; }
                set { _Custom6HeaderIndex = value; }
            }
            
            private string _Custom7HeaderName;
            public string Custom7HeaderName
            {
                get { return _Custom7HeaderName; }
                set { _Custom7HeaderName = value; }
            }

            public int? Custom7HeaderIndex
            {
                get { return _Custom7HeaderIndex; }
                set { _Custom7HeaderIndex = value; }
            }
            
            private string _Custom8HeaderName;
            public string Custom8HeaderName
            {
                get { return _Custom8HeaderName; }
                set { _Custom8HeaderName = value; }
            }

            public int? Custom8HeaderIndex
            {
                get { return _Custom8HeaderIndex; }
                set { _Custom8HeaderIndex = value; }
            }
            
            private string _Custom9HeaderName;
            public string Custom9HeaderName
            {
                get { return _Custom9HeaderName; }
                set { _Custom9HeaderName = value; }
            }

            public int? Custom9HeaderIndex
            {
                get { return _Custom9HeaderIndex; }
                set { _Custom9HeaderIndex = value; }
            }
            
            /// <summary>
            /// The last custom slot. Its default heading is "Custom10".
            /// </summary>
            private string _Custom10HeaderName;
            public string Custom10HeaderName
            {
                get { return _Custom10HeaderName; }
                set { _Custom10HeaderName = value; }
            }

            public int? Custom10HeaderIndex
            {
                get { return _Custom10HeaderIndex; }
                set { _Custom10HeaderIndex = value; }
            }
            
            /// <summary>
            /// Picture path heading and position, stored the same way as the other text fields.
            /// </summary>
            private string _PicturePathHeaderName;
            public string PicturePathHeaderName
            {
                get { return _PicturePathHeaderName; }
                set { _PicturePathHeaderName = value; }
            }

            public int? PicturePathHeaderIndex
            {
                get { return _PicturePathHeaderIndex; }
                set { _PicturePathHeaderIndex = value; }
            }
            
            /// <summary>
            /// The final pair. FetchMappings also assigns IsActive last in both of its branches.
            /// </summary>
            private string _IsActiveHeaderName;
            public string IsActiveHeaderName
            {
                get { return _IsActiveHeaderName; }
                set { _IsActiveHeaderName = value; }
            }

            public int? IsActiveHeaderIndex
            {
                get { return _IsActiveHeaderIndex; }
                set { _IsActiveHeaderIndex = value; }
            }
            
        }

        #endregion

        #region Logging
        /// <summary>
        /// The logger is named after the declaring type, found at runtime through reflection, so
        /// entries from every instance share the GenImpExpMappingItem logger. FetchMappings uses it
        /// to report any failure it catches.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Business Methods
        /// <summary>
        /// Fills every ...HeaderIndex property of this item from a stored mapping and the parsed
        /// file. Any exception, including one from a null parseResult or from loading the stored
        /// mapping, is caught and logged instead of being thrown. If a failure happens partway
        /// through, the fields already assigned keep their new values, and the rest keep whatever
        /// they held before the call.
        /// </summary>
        public virtual void FetchMappings(CSVParseResult parseResult)
        {
            try
            {
                // The stored mapping is loaded once, before the branch, so both paths read from
                // the same command object.
                CmdFetchImportMappings cmd = CmdFetchImportMappings.FetchImportMappings();
                // The choice of strategy depends only on whether the parsed file reported a header
                // row. With headers, positions are recomputed from heading text, because the
                // file's column order may differ from the stored one.
                if (parseResult.HasHeaders)
                {
                    // Trace: the stored NameHeaderName is "Item Name", and the file's mappings
                    // contain "Name" at index 0 but no "Item Name". The stored lookup returns
                    // null, the default lookup finds "Name", and NameHeaderIndex becomes 0. If
                    // neither heading is present, the result is null.
                    this.NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.NameHeaderName, GetDefaultHeading("Name"));
                    this.DescriptionHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DescriptionHeaderName, GetDefaultHeading("Description"));
                    this.ItemTypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemTypeHeaderName, GetDefaultHeading("ItemType"));
                    // The default heading passed here is "Category", because GetDefaultHeading
                    // removes the "Id" suffix before the file's headings are searched.
                    this.CategoryIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.CategoryIdHeaderName, GetDefaultHeading("CategoryId"));
                    this.BarCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BarCodeHeaderName, GetDefaultHeading("BarCode"));
                    this.DefaultLocationIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DefaultLocationIdHeaderName, GetDefaultHeading("DefaultLocationId"));
                    this.DefaultSublocationHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DefaultSublocationHeaderName, GetDefaultHeading("DefaultSublocation"));
                    this.DefaultLocationQuantityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DefaultLocationQuantityHeaderName, GetDefaultHeading("DefaultLocationQuantity"));
                    this.ItemTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemTaxCodeIdHeaderName, GetDefaultHeading("ItemTaxCodeId"));
                    this.UnitPriceHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.UnitPriceHeaderName, GetDefaultHeading("UnitPrice"));
                    // Trace: the stored heading is absent from the file, and the file has
                    // "LastVendor" at index 7. The fallback lookup finds it, so
                    // LastVendorIdHeaderIndex becomes 7.
                    this.LastVendorIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.LastVendorIdHeaderName, GetDefaultHeading("LastVendorId"));
                    this.VendorProductCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.VendorProductCodeHeaderName, GetDefaultHeading("VendorProductCode"));
                    this.VendorPriceHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.VendorPriceHeaderName, GetDefaultHeading("VendorPrice"));
                    this.CostingMethodHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.CostingMethodHeaderName, GetDefaultHeading("CostingMethod"));
                    this.ManualCostHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ManualCostHeaderName, GetDefaultHeading("ManualCost"));
                    this.AverageCostHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.AverageCostHeaderName, GetDefaultHeading("AverageCost"));
                    this.LastPurchaseCostHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.LastPurchaseCostHeaderName, GetDefaultHeading("LastPurchaseCost"));
                    this.ProductLengthHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ProductLengthHeaderName, GetDefaultHeading("ProductLength"));
                    this.ProductWidthHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ProductWidthHeaderName, GetDefaultHeading("ProductWidth"));
                    this.ProductHeightHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ProductHeightHeaderName, GetDefaultHeading("ProductHeight"));
                    this.ProductWeightHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ProductWeightHeaderName, GetDefaultHeading("ProductWeight"));
                    // "Uom" passes through GetDefaultHeading unchanged, so a file heading of "Uom"
                    // is matched directly.
                    this.UomHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.UomHeaderName, GetDefaultHeading("Uom"));
                    this.SoUomNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.SoUomNameHeaderName, GetDefaultHeading("SoUomName"));
                    this.SoUomRatioHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.SoUomRatioHeaderName, GetDefaultHeading("SoUomRatio"));
                    this.SoUomRatioStdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.SoUomRatioStdHeaderName, GetDefaultHeading("SoUomRatioStd"));
                    this.PoUomNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PoUomNameHeaderName, GetDefaultHeading("PoUomName"));
                    this.PoUomRatioHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PoUomRatioHeaderName, GetDefaultHeading("PoUomRatio"));
                    this.PoUomRatioStdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PoUomRatioStdHeaderName, GetDefaultHeading("PoUomRatioStd"));
                    this.RemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.RemarksHeaderName, GetDefaultHeading("Remarks"));
                    this.ReorderPointHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ReorderPointHeaderName, GetDefaultHeading("ReorderPoint"));
                    this.ReorderQuantityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ReorderQuantityHeaderName, GetDefaultHeading("ReorderQuantity"));
                    // The custom slots use headings "Custom1" to "Custom10" as their defaults,
                    // each matched on its own.
                    this.Custom1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom1HeaderName, GetDefaultHeading("Custom1"));
                    this.Custom2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom2HeaderName, GetDefaultHeading("Custom2"));
                    this.Custom3HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom3HeaderName, GetDefaultHeading("Custom3"));
                    this.Custom4HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom4HeaderName, GetDefaultHeading("Custom4"));
                    this.Custom5HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom5HeaderName, GetDefaultHeading("Custom5"));
                    this.Custom6HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom6HeaderName, GetDefaultHeading("Custom6"));
                    this.Custom7HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom7HeaderName, GetDefaultHeading("Custom7"));
                    this.Custom8HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom8HeaderName, GetDefaultHeading("Custom8"));
                    this.Custom9HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom9HeaderName, GetDefaultHeading("Custom9"));
                    this.Custom10HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom10HeaderName, GetDefaultHeading("Custom10"));
                    this.PicturePathHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PicturePathHeaderName, GetDefaultHeading("PicturePath"));
                    // Last field in the header branch. After this line, every ...HeaderIndex on
                    // this item holds either a found column position or null.
                    this.IsActiveHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.IsActiveHeaderName, GetDefaultHeading("IsActive"));
                }
                else
                {
                    // Without a header row there is no text to match, so the stored positions are
                    // copied exactly. They are not checked against the number of columns in the
                    // file, and a stored null stays null.
                    this.NameHeaderIndex = cmd.NameHeaderIndex;
                    this.DescriptionHeaderIndex = cmd.DescriptionHeaderIndex;
                    this.ItemTypeHeaderIndex = cmd.ItemTypeHeaderIndex;
                    this.CategoryIdHeaderIndex = cmd.CategoryIdHeaderIndex;
                    this.BarCodeHeaderIndex = cmd.BarCodeHeaderIndex;
                    this.DefaultLocationIdHeaderIndex = cmd.DefaultLocationIdHeaderIndex;
                    this.DefaultSublocationHeaderIndex = cmd.DefaultSublocationHeaderIndex;
                    this.DefaultLocationQuantityHeaderIndex = cmd.DefaultLocationQuantityHeaderIndex;
                    this.ItemTaxCodeIdHeaderIndex = cmd.ItemTaxCodeIdHeaderIndex;
                    this.UnitPriceHeaderIndex = cmd.UnitPriceHeaderIndex;
                    this.LastVendorIdHeaderIndex = cmd.LastVendorIdHeaderIndex;
                    this.VendorProductCodeHeaderIndex = cmd.VendorProductCodeHeaderIndex;
                    this.VendorPriceHeaderIndex = cmd.VendorPriceHeaderIndex;
                    this.CostingMethodHeaderIndex = cmd.CostingMethodHeaderIndex;
                    this.ManualCostHeaderIndex = cmd.ManualCostHeaderIndex;
                    this.AverageCostHeaderIndex = cmd.AverageCostHeaderIndex;
                    this.LastPurchaseCostHeaderIndex = cmd.LastPurchaseCostHeaderIndex;
                    this.ProductLengthHeaderIndex = cmd.ProductLengthHeaderIndex;
                    this.ProductWidthHeaderIndex = cmd.ProductWidthHeaderIndex;
                    this.ProductHeightHeaderIndex = cmd.ProductHeightHeaderIndex;
                    this.ProductWeightHeaderIndex = cmd.ProductWeightHeaderIndex;
                    // The unit, sales-unit and purchase-unit positions are copied in the same
                    // order as in the header branch.
                    this.UomHeaderIndex = cmd.UomHeaderIndex;
                    this.SoUomNameHeaderIndex = cmd.SoUomNameHeaderIndex;
                    this.SoUomRatioHeaderIndex = cmd.SoUomRatioHeaderIndex;
                    this.SoUomRatioStdHeaderIndex = cmd.SoUomRatioStdHeaderIndex;
                    this.PoUomNameHeaderIndex = cmd.PoUomNameHeaderIndex;
                    this.PoUomRatioHeaderIndex = cmd.PoUomRatioHeaderIndex;
                    this.PoUomRatioStdHeaderIndex = cmd.PoUomRatioStdHeaderIndex;
                    this.RemarksHeaderIndex = cmd.RemarksHeaderIndex;
                    this.ReorderPointHeaderIndex = cmd.ReorderPointHeaderIndex;
                    this.ReorderQuantityHeaderIndex = cmd.ReorderQuantityHeaderIndex;
                    this.Custom1HeaderIndex = cmd.Custom1HeaderIndex;
                    this.Custom2HeaderIndex = cmd.Custom2HeaderIndex;
                    this.Custom3HeaderIndex = cmd.Custom3HeaderIndex;
                    this.Custom4HeaderIndex = cmd.Custom4HeaderIndex;
                    this.Custom5HeaderIndex = cmd.Custom5HeaderIndex;
                    this.Custom6HeaderIndex = cmd.Custom6HeaderIndex;
                    this.Custom7HeaderIndex = cmd.Custom7HeaderIndex;
                    this.Custom8HeaderIndex = cmd.Custom8HeaderIndex;
                    this.Custom9HeaderIndex = cmd.Custom9HeaderIndex;
                    this.Custom10HeaderIndex = cmd.Custom10HeaderIndex;
                    this.PicturePathHeaderIndex = cmd.PicturePathHeaderIndex;
                    // Last copied position. The stored heading names are not used anywhere on this
                    // path.
                    this.IsActiveHeaderIndex = cmd.IsActiveHeaderIndex;                    
                }
            }
            catch (Exception ex)
            {
                // The error is logged with its exception, and the method returns normally. Callers
                // get no signal that the mapping is incomplete.
                log.Error("Error fetching import mappings from database", ex);
            }
        }

        /// <summary>
        /// Builds the fallback heading for a field by removing a trailing "Id". For example,
        /// "CategoryId" becomes "Category" and "Name" stays "Name". An input of exactly "Id" gives
        /// an empty string, and a null input would throw on EndsWith.
        /// </summary>
        protected virtual string GetDefaultHeading(string propertyName)
        {
            // The invariant-culture comparison is case-sensitive, so names ending in "ID" or "id"
            // are returned untouched.
            if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
            {
                // Removes the last two characters. For "DefaultLocationId" (17 characters),
                // Substring(0, 15) gives "DefaultLocation".
                return propertyName.Substring(0, propertyName.Length - 2);
            }
            return propertyName;
        }

        /// <summary>
        /// Resolves one field's column. The stored heading is tried first, so a stored choice
        /// overrides the default heading whenever both appear in the file. Returns null when
        /// neither heading is found.
        /// </summary>
        protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
        {
            // This runs first on purpose: if both the stored and the default headings exist in the
            // file at different positions, the stored heading's position is returned.
            int? result = GetIndexFromHeading(headers, savedHeader);
            if (result != null)
                return result;

            // Reached only when the stored heading is not among the file's headings, for example
            // after the file's column names have changed.
            result = GetIndexFromHeading(headers, defaultHeader);
            if (result != null)
                return result;

            // Here both lookups have failed, so result is null.
            return result;
        }

        /// <summary>
        /// Scans the parsed field mappings in list order and returns the ImportIndex of the first
        /// entry whose ImportHeader equals the given heading. If a file has duplicate headings, the
        /// earliest entry wins. An empty list, or no match, gives null, and a null list throws when
        /// the foreach starts.
        /// </summary>
        protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
        {
            foreach (CSVParseResult.CSVFieldMapping field in headers)
            {
                // Matching uses == on the heading. Headings that differ only in spacing or case
                // are different here, so trimming or normalizing must be done before the call.
                if (field.ImportHeader == header)
                    return field.ImportIndex;
            }
            return null;
        }

        /// <summary>
        /// Reverse lookup: returns the heading of the first field whose ImportIndex equals the
        /// given position, or null when no field has that index or the list is empty. Like
        /// GetIndexFromHeading, it walks the whole list in order.
        /// </summary>
        protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
        {
            foreach (CSVParseResult.CSVFieldMapping field in headers)
            {
                // Stops at the first match, so if two fields share an index, the earlier one's
                // heading is returned.
                if (field.ImportIndex == index)
                    return field.ImportHeader;
            }
            return null;
        }
        #endregion
    }
}

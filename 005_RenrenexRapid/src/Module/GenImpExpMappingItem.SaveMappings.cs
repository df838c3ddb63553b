/*
 * Builds and submits a command that records which CSV column feeds each item field of an import,
 * so the column layout can be stored. SaveCSVMappings reads the nullable header-index properties
 * of this partial class one at a time. For each one that is set, it copies the index onto a new
 * CmdSaveImportMappings. Only when the parsed file reported a header row does it also store the
 * heading text that GetHeadingFromIndex returns for that index. The filled command then runs
 * through the CSLA DataPortal, and any exception from that call is logged rather than passed back.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Properties;
using Csla;
using System.Windows.Forms;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        /// <summary>
        /// Saves the CSV mappings.
        /// </summary>
        /// <param name="parseResult">The parse result.</param>
        public virtual void SaveCSVMappings(CSVParseResult parseResult)
        {
            // The mapping list is fetched once and reused by every heading lookup below; a null
            // parseResult throws here, before any command is built.
            List<CSVParseResult.CSVFieldMapping> mappings = parseResult.Mappings;
            // A fresh command is made on each call, so any field whose index is unset keeps the
            // command's default and only chosen columns carry values.
            CmdSaveImportMappings cmd = new CmdSaveImportMappings();

            // Every block below follows the same pattern: a null index means the field is not
            // mapped and is skipped, so neither its index nor its name is written. For example,
            // NameHeaderIndex = 2 with HasHeaders true sets cmd.NameHeaderIndex to 2 and
            // cmd.NameHeaderName to the heading GetHeadingFromIndex returns for 2; with HasHeaders
            // false only the 2 is stored.
            if (NameHeaderIndex != null)
            {
                // The index is stored whether or not the file has a header row, so a headerless
                // file still gets its column position saved.
                cmd.NameHeaderIndex = NameHeaderIndex;
                // Heading names are looked up only when the parser saw a header row; otherwise the
                // name property is left at its default.
                if (parseResult.HasHeaders)
                {
                    // The explicit cast runs only after the null check above, so it never sees an
                    // unset value; the same guard sits in front of every cast in the blocks that
                    // follow.
                    cmd.NameHeaderName = GetHeadingFromIndex(mappings, (int)NameHeaderIndex);
                }
            }
            // Description uses the same index-then-optional-name steps; adding a new mapped field
            // means repeating this block with the matching pair of command properties.
            if (DescriptionHeaderIndex != null)
            {
                cmd.DescriptionHeaderIndex = DescriptionHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.DescriptionHeaderName = GetHeadingFromIndex(mappings, (int)DescriptionHeaderIndex);
                }
            }
            if (ItemTypeHeaderIndex != null)
            {
                cmd.ItemTypeHeaderIndex = ItemTypeHeaderIndex;
                // Each name lookup repeats the HasHeaders test instead of sharing one, so every
                // field block can be read, moved or removed on its own.
                if (parseResult.HasHeaders)
                {
                    cmd.ItemTypeHeaderName = GetHeadingFromIndex(mappings, (int)ItemTypeHeaderIndex);
                }
            }
            if (CategoryIdHeaderIndex != null)
            {
                cmd.CategoryIdHeaderIndex = CategoryIdHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.CategoryIdHeaderName = GetHeadingFromIndex(mappings, (int)CategoryIdHeaderIndex);
                }
            }
            if (BarCodeHeaderIndex != null)
            {
                cmd.BarCodeHeaderIndex = BarCodeHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.BarCodeHeaderName = GetHeadingFromIndex(mappings, (int)BarCodeHeaderIndex);
                }
            }
            // The default location id, sublocation and quantity are saved independently; mapping
            // one of them does not require mapping the others here.
            if (DefaultLocationIdHeaderIndex != null)
            {
                cmd.DefaultLocationIdHeaderIndex = DefaultLocationIdHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.DefaultLocationIdHeaderName = GetHeadingFromIndex(mappings, (int)DefaultLocationIdHeaderIndex);
                }
            }
            if (DefaultSublocationHeaderIndex != null)
            {
                cmd.DefaultSublocationHeaderIndex = DefaultSublocationHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.DefaultSublocationHeaderName = GetHeadingFromIndex(mappings, (int)DefaultSublocationHeaderIndex);
                }
            }
            if (DefaultLocationQuantityHeaderIndex != null)
            {
                cmd.DefaultLocationQuantityHeaderIndex = DefaultLocationQuantityHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.DefaultLocationQuantityHeaderName = GetHeadingFromIndex(mappings, (int)DefaultLocationQuantityHeaderIndex);
                }
            }
            if (ItemTaxCodeIdHeaderIndex != null)
            {
                cmd.ItemTaxCodeIdHeaderIndex = ItemTaxCodeIdHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ItemTaxCodeIdHeaderName = GetHeadingFromIndex(mappings, (int)ItemTaxCodeIdHeaderIndex);
                }
            }
            // Nothing in this method checks whether two fields point at the same column, so
            // duplicate indices, such as price and vendor price both at 5, are saved as given.
            if (UnitPriceHeaderIndex != null)
            {
                cmd.UnitPriceHeaderIndex = UnitPriceHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.UnitPriceHeaderName = GetHeadingFromIndex(mappings, (int)UnitPriceHeaderIndex);
                }
            }
            if (LastVendorIdHeaderIndex != null)
            {
                cmd.LastVendorIdHeaderIndex = LastVendorIdHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    // Vendor id, vendor product code and vendor price are copied with no link
                    // between them; any rule that ties them together is not applied here.
                    cmd.LastVendorIdHeaderName = GetHeadingFromIndex(mappings, (int)LastVendorIdHeaderIndex);
                }
            }
            if (VendorProductCodeHeaderIndex != null)
            {
                cmd.VendorProductCodeHeaderIndex = VendorProductCodeHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.VendorProductCodeHeaderName = GetHeadingFromIndex(mappings, (int)VendorProductCodeHeaderIndex);
                }
            }
            if (VendorPriceHeaderIndex != null)
            {
                cmd.VendorPriceHeaderIndex = VendorPriceHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.VendorPriceHeaderName = GetHeadingFromIndex(mappings, (int)VendorPriceHeaderIndex);
                }
            }
            // The costing method and the three cost columns after it are stored field by field,
            // with no check that the chosen method matches the cost columns mapped.
            if (CostingMethodHeaderIndex != null)
            {
                cmd.CostingMethodHeaderIndex = CostingMethodHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.CostingMethodHeaderName = GetHeadingFromIndex(mappings, (int)CostingMethodHeaderIndex);
                }
            }
            if (ManualCostHeaderIndex != null)
            {
                cmd.ManualCostHeaderIndex = ManualCostHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ManualCostHeaderName = GetHeadingFromIndex(mappings, (int)ManualCostHeaderIndex);
                }
            }
            if (AverageCostHeaderIndex != null)
            {
                cmd.AverageCostHeaderIndex = AverageCostHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.AverageCostHeaderName = GetHeadingFromIndex(mappings, (int)AverageCostHeaderIndex);
                }
            }
            if (LastPurchaseCostHeaderIndex != null)
            {
                cmd.LastPurchaseCostHeaderIndex = LastPurchaseCostHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.LastPurchaseCostHeaderName = GetHeadingFromIndex(mappings, (int)LastPurchaseCostHeaderIndex);
                }
            }
            // The dimension and weight blocks repeat the pattern; dropping one of them would
            // silently leave that field out of the saved mapping, because nothing else here copies
            // these properties onto the command.
            if (ProductLengthHeaderIndex != null)
            {
                cmd.ProductLengthHeaderIndex = ProductLengthHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ProductLengthHeaderName = GetHeadingFromIndex(mappings, (int)ProductLengthHeaderIndex);
                }
            }
            if (ProductWidthHeaderIndex != null)
            {
                cmd.ProductWidthHeaderIndex = ProductWidthHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ProductWidthHeaderName = GetHeadingFromIndex(mappings, (int)ProductWidthHeaderIndex);
                }
            }
            if (ProductHeightHeaderIndex != null)
            {
                cmd.ProductHeightHeaderIndex = ProductHeightHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ProductHeightHeaderName = GetHeadingFromIndex(mappings, (int)ProductHeightHeaderIndex);
                }
            }
            if (ProductWeightHeaderIndex != null)
            {
                cmd.ProductWeightHeaderIndex = ProductWeightHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ProductWeightHeaderName = GetHeadingFromIndex(mappings, (int)ProductWeightHeaderIndex);
                }
            }
            // The Uom block and the So and Po Uom blocks after it each store their name, ratio and
            // standard-ratio columns as separate index and name pairs.
            if (UomHeaderIndex != null)
            {
                cmd.UomHeaderIndex = UomHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.UomHeaderName = GetHeadingFromIndex(mappings, (int)UomHeaderIndex);
                }
            }
            // Each ratio field is saved as a column position only; no value from the file is read
            // or validated while saving the mapping.
            if (SoUomNameHeaderIndex != null)
            {
                cmd.SoUomNameHeaderIndex = SoUomNameHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.SoUomNameHeaderName = GetHeadingFromIndex(mappings, (int)SoUomNameHeaderIndex);
                }
            }
            if (SoUomRatioHeaderIndex != null)
            {
                cmd.SoUomRatioHeaderIndex = SoUomRatioHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.SoUomRatioHeaderName = GetHeadingFromIndex(mappings, (int)SoUomRatioHeaderIndex);
                }
            }
            if (SoUomRatioStdHeaderIndex != null)
            {
                cmd.SoUomRatioStdHeaderIndex = SoUomRatioStdHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.SoUomRatioStdHeaderName = GetHeadingFromIndex(mappings, (int)SoUomRatioStdHeaderIndex);
                }
            }
            // The Po group mirrors the So group above property for property, so a change to one
            // group usually needs the same change in the other.
            if (PoUomNameHeaderIndex != null)
            {
                cmd.PoUomNameHeaderIndex = PoUomNameHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.PoUomNameHeaderName = GetHeadingFromIndex(mappings, (int)PoUomNameHeaderIndex);
                }
            }
            if (PoUomRatioHeaderIndex != null)
            {
                cmd.PoUomRatioHeaderIndex = PoUomRatioHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.PoUomRatioHeaderName = GetHeadingFromIndex(mappings, (int)PoUomRatioHeaderIndex);
                }
            }
            if (PoUomRatioStdHeaderIndex != null)
            {
                cmd.PoUomRatioStdHeaderIndex = PoUomRatioStdHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.PoUomRatioStdHeaderName = GetHeadingFromIndex(mappings, (int)PoUomRatioStdHeaderIndex);
                }
            }
            if (RemarksHeaderIndex != null)
            {
                cmd.RemarksHeaderIndex = RemarksHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.RemarksHeaderName = GetHeadingFromIndex(mappings, (int)RemarksHeaderIndex);
                }
            }
            // The reorder point and reorder quantity are independent mappings; either can be saved
            // without the other.
            if (ReorderPointHeaderIndex != null)
            {
                cmd.ReorderPointHeaderIndex = ReorderPointHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ReorderPointHeaderName = GetHeadingFromIndex(mappings, (int)ReorderPointHeaderIndex);
                }
            }
            if (ReorderQuantityHeaderIndex != null)
            {
                cmd.ReorderQuantityHeaderIndex = ReorderQuantityHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.ReorderQuantityHeaderName = GetHeadingFromIndex(mappings, (int)ReorderQuantityHeaderIndex);
                }
            }
            // Custom1 through Custom10 are ten separate property pairs on the command rather than
            // a collection, so each slot has its own block, in numeric order.
            if (Custom1HeaderIndex != null)
            {
                cmd.Custom1HeaderIndex = Custom1HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom1HeaderName = GetHeadingFromIndex(mappings, (int)Custom1HeaderIndex);
                }
            }
            if (Custom2HeaderIndex != null)
            {
                cmd.Custom2HeaderIndex = Custom2HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom2HeaderName = GetHeadingFromIndex(mappings, (int)Custom2HeaderIndex);
                }
            }
            if (Custom3HeaderIndex != null)
            {
                cmd.Custom3HeaderIndex = Custom3HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom3HeaderName = GetHeadingFromIndex(mappings, (int)Custom3HeaderIndex);
                }
            }
            if (Custom4HeaderIndex != null)
            {
                cmd.Custom4HeaderIndex = Custom4HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom4HeaderName = GetHeadingFromIndex(mappings, (int)Custom4HeaderIndex);
                }
            }
            if (Custom5HeaderIndex != null)
            {
                cmd.Custom5HeaderIndex = Custom5HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom5HeaderName = GetHeadingFromIndex(mappings, (int)Custom5HeaderIndex);
                }
            }
            if (Custom6HeaderIndex != null)
            {
                cmd.Custom6HeaderIndex = Custom6HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom6HeaderName = GetHeadingFromIndex(mappings, (int)Custom6HeaderIndex);
                }
            }
            if (Custom7HeaderIndex != null)
            {
                cmd.Custom7HeaderIndex = Custom7HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom7HeaderName = GetHeadingFromIndex(mappings, (int)Custom7HeaderIndex);
                }
            }
            if (Custom8HeaderIndex != null)
            {
                cmd.Custom8HeaderIndex = Custom8HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom8HeaderName = GetHeadingFromIndex(mappings, (int)Custom8HeaderIndex);
                }
            }
            if (Custom9HeaderIndex != null)
            {
                cmd.Custom9HeaderIndex = Custom9HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom9HeaderName = GetHeadingFromIndex(mappings, (int)Custom9HeaderIndex);
                }
            }
            if (Custom10HeaderIndex != null)
            {
                cmd.Custom10HeaderIndex = Custom10HeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.Custom10HeaderName = GetHeadingFromIndex(mappings, (int)Custom10HeaderIndex);
                }
            }
            // Only the column that holds the picture path is recorded here; no file at that path
            // is touched while the mapping is saved.
            if (PicturePathHeaderIndex != null)
            {
                cmd.PicturePathHeaderIndex = PicturePathHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.PicturePathHeaderName = GetHeadingFromIndex(mappings, (int)PicturePathHeaderIndex);
                }
            }
            // IsActive is the last mapped field; after this block, the command holds every index
            // that was set on this item, plus heading names when headers were present.
            if (IsActiveHeaderIndex != null)
            {
                cmd.IsActiveHeaderIndex = IsActiveHeaderIndex;
                if (parseResult.HasHeaders)
                {
                    cmd.IsActiveHeaderName = GetHeadingFromIndex(mappings, (int)IsActiveHeaderIndex);
                }
            }
            
            // Only the save is inside the try; an exception thrown while building the command, for
            // example from GetHeadingFromIndex, is not caught here and reaches the caller.
            try
            {
                // DataPortal.Execute runs the command through the CSLA data portal, which can
                // execute it locally or remotely, depending on the application's portal
                // configuration.
                DataPortal.Execute(cmd);
            }
            catch (Exception ex)
            {
                // The failure is logged with its exception and then swallowed, so the method
                // returns normally and the caller gets no sign that the mappings were not saved.
                log.Error("Error saving import mapping", ex);
            }
        }
    }
}

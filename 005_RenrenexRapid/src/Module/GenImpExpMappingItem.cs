/*
 * Turns parsed CSV rows into import data items, using one optional 1-based column position per
 * item field. GetDataUsingCSVMapping walks the rows in order. For every field whose position is
 * set, it hands that cell's text to an overridable setter, which stores it on a fresh item either
 * as is or after decimal parsing. Each setter also receives the item built from the previous row,
 * and after the standard fields a hook sees the whole raw row and the items built so far. Once all
 * rows are done, the full list passes through UpdateMappingsAfterFinishEachRow and is returned as
 * an array.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingItem : IImpExpMapping
    {
        /// <summary>
        /// Each backing field holds a 1-based column number, so 1 selects the first cell of a row.
        /// Nullable fields start as null, so a new mapping reads no columns until positions are
        /// assigned, and a null position means that field's setter is never called for any row.
        /// </summary>
        protected Nullable<System.Int32> _NameHeaderIndex;
        
        protected Nullable<System.Int32> _DescriptionHeaderIndex;
        
        protected Nullable<System.Int32> _ItemTypeHeaderIndex;
        
        protected Nullable<System.Int32> _CategoryIdHeaderIndex;
        
        protected Nullable<System.Int32> _BarCodeHeaderIndex;
        
        protected Nullable<System.Int32> _DefaultLocationIdHeaderIndex;
        
        protected Nullable<System.Int32> _DefaultSublocationHeaderIndex;
        
        protected Nullable<System.Int32> _DefaultLocationQuantityHeaderIndex;
        
        protected Nullable<System.Int32> _ItemTaxCodeIdHeaderIndex;
        
        protected Nullable<System.Int32> _UnitPriceHeaderIndex;
        
        protected Nullable<System.Int32> _LastVendorIdHeaderIndex;
        
        protected Nullable<System.Int32> _VendorProductCodeHeaderIndex;
        
        protected Nullable<System.Int32> _VendorPriceHeaderIndex;
        
        protected Nullable<System.Int32> _CostingMethodHeaderIndex;
        
        protected Nullable<System.Int32> _ManualCostHeaderIndex;
        
        protected Nullable<System.Int32> _AverageCostHeaderIndex;
        
        protected Nullable<System.Int32> _LastPurchaseCostHeaderIndex;
        
        protected Nullable<System.Int32> _ProductLengthHeaderIndex;
        
        protected Nullable<System.Int32> _ProductWidthHeaderIndex;
        
        protected Nullable<System.Int32> _ProductHeightHeaderIndex;
        
        protected Nullable<System.Int32> _ProductWeightHeaderIndex;
        
        protected Nullable<System.Int32> _UomHeaderIndex;
        
        protected Nullable<System.Int32> _SoUomNameHeaderIndex;
        
        protected Nullable<System.Int32> _SoUomRatioHeaderIndex;
        
        /// <summary>
        /// The Std variants are separate columns from the plain ratio columns, each with its own
        /// position and its own setter call in GetDataUsingCSVMapping.
        /// </summary>
        protected Nullable<System.Int32> _SoUomRatioStdHeaderIndex;
        
        protected Nullable<System.Int32> _PoUomNameHeaderIndex;
        
        protected Nullable<System.Int32> _PoUomRatioHeaderIndex;
        
        protected Nullable<System.Int32> _PoUomRatioStdHeaderIndex;
        
        protected Nullable<System.Int32> _RemarksHeaderIndex;
        
        protected Nullable<System.Int32> _ReorderPointHeaderIndex;
        
        protected Nullable<System.Int32> _ReorderQuantityHeaderIndex;
        
        /// <summary>
        /// The ten custom positions are checked one by one, each independent of the others. Nothing
        /// stops two fields from naming the same column, in which case both setters receive the
        /// same cell text.
        /// </summary>
        protected Nullable<System.Int32> _Custom1HeaderIndex;
        
        protected Nullable<System.Int32> _Custom2HeaderIndex;
        
        protected Nullable<System.Int32> _Custom3HeaderIndex;
        
        protected Nullable<System.Int32> _Custom4HeaderIndex;
        
        protected Nullable<System.Int32> _Custom5HeaderIndex;
        
        protected Nullable<System.Int32> _Custom6HeaderIndex;
        
        protected Nullable<System.Int32> _Custom7HeaderIndex;
        
        protected Nullable<System.Int32> _Custom8HeaderIndex;
        
        protected Nullable<System.Int32> _Custom9HeaderIndex;
        
        protected Nullable<System.Int32> _Custom10HeaderIndex;
        
        /// <summary>
        /// Like every other position here, this one is only used in the row loop; setting it has no
        /// effect until GetDataUsingCSVMapping runs.
        /// </summary>
        protected Nullable<System.Int32> _PicturePathHeaderIndex;
        
        /// <summary>
        /// Last of the standard positions. Its setter runs after all other mapped fields of the row
        /// and just before the custom mapping hook.
        /// </summary>
        protected Nullable<System.Int32> _IsActiveHeaderIndex;
        
        
        /// <summary>
        /// The property setters do no range check and accept 0, negatives or values past the row
        /// width; such values only fail later, when a row is indexed with position minus one.
        /// </summary>
        public virtual Nullable<System.Int32> NameHeaderIndex
        {
            get
            {
                return _NameHeaderIndex;
            }
            set
            {
                _NameHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetDescription, which stores the cell text unchanged, with no trimming or
        /// empty-to-null conversion.
        /// </summary>
        public virtual Nullable<System.Int32> DescriptionHeaderIndex
        {
            get
            {
                return _DescriptionHeaderIndex;
            }
            set
            {
                _DescriptionHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ItemTypeHeaderIndex
        {
            get
            {
                return _ItemTypeHeaderIndex;
            }
            set
            {
                _ItemTypeHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> CategoryIdHeaderIndex
        {
            get
            {
                return _CategoryIdHeaderIndex;
            }
            set
            {
                _CategoryIdHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetBarCode, which copies the raw cell text, so surrounding spaces or an empty cell
        /// end up in BarCode exactly as parsed.
        /// </summary>
        public virtual Nullable<System.Int32> BarCodeHeaderIndex
        {
            get
            {
                return _BarCodeHeaderIndex;
            }
            set
            {
                _BarCodeHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> DefaultLocationIdHeaderIndex
        {
            get
            {
                return _DefaultLocationIdHeaderIndex;
            }
            set
            {
                _DefaultLocationIdHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetDefaultSublocation, a plain text copy like Name and Description.
        /// </summary>
        public virtual Nullable<System.Int32> DefaultSublocationHeaderIndex
        {
            get
            {
                return _DefaultSublocationHeaderIndex;
            }
            set
            {
                _DefaultSublocationHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetDefaultLocationQuantity, which parses the cell as a decimal and leaves the
        /// quantity untouched when parsing fails.
        /// </summary>
        public virtual Nullable<System.Int32> DefaultLocationQuantityHeaderIndex
        {
            get
            {
                return _DefaultLocationQuantityHeaderIndex;
            }
            set
            {
                _DefaultLocationQuantityHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ItemTaxCodeIdHeaderIndex
        {
            get
            {
                return _ItemTaxCodeIdHeaderIndex;
            }
            set
            {
                _ItemTaxCodeIdHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetUnitPrice. The cell goes through the same decimal parsing as the other money
        /// fields, with candidate currencies drawn from the current and previous row's items.
        /// </summary>
        public virtual Nullable<System.Int32> UnitPriceHeaderIndex
        {
            get
            {
                return _UnitPriceHeaderIndex;
            }
            set
            {
                _UnitPriceHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> LastVendorIdHeaderIndex
        {
            get
            {
                return _LastVendorIdHeaderIndex;
            }
            set
            {
                _LastVendorIdHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetVendorProductCode, a verbatim text copy.
        /// </summary>
        public virtual Nullable<System.Int32> VendorProductCodeHeaderIndex
        {
            get
            {
                return _VendorProductCodeHeaderIndex;
            }
            set
            {
                _VendorProductCodeHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetVendorPrice, parsed as a decimal; an unparseable cell leaves VendorPrice at
        /// whatever the new item already holds.
        /// </summary>
        public virtual Nullable<System.Int32> VendorPriceHeaderIndex
        {
            get
            {
                return _VendorPriceHeaderIndex;
            }
            set
            {
                _VendorPriceHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> CostingMethodHeaderIndex
        {
            get
            {
                return _CostingMethodHeaderIndex;
            }
            set
            {
                _CostingMethodHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Feeds SetManualCost, parsed as a decimal with the same fallback as the other amount
        /// fields.
        /// </summary>
        public virtual Nullable<System.Int32> ManualCostHeaderIndex
        {
            get
            {
                return _ManualCostHeaderIndex;
            }
            set
            {
                _ManualCostHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> AverageCostHeaderIndex
        {
            get
            {
                return _AverageCostHeaderIndex;
            }
            set
            {
                _AverageCostHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> LastPurchaseCostHeaderIndex
        {
            get
            {
                return _LastPurchaseCostHeaderIndex;
            }
            set
            {
                _LastPurchaseCostHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ProductLengthHeaderIndex
        {
            get
            {
                return _ProductLengthHeaderIndex;
            }
            set
            {
                _ProductLengthHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ProductWidthHeaderIndex
        {
            get
            {
                return _ProductWidthHeaderIndex;
            }
            set
            {
                _ProductWidthHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ProductHeightHeaderIndex
        {
            get
            {
                return _ProductHeightHeaderIndex;
            }
            set
            {
                _ProductHeightHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ProductWeightHeaderIndex
        {
            get
            {
                return _ProductWeightHeaderIndex;
            }
            set
            {
                _ProductWeightHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> UomHeaderIndex
        {
            get
            {
                return _UomHeaderIndex;
            }
            set
            {
                _UomHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> SoUomNameHeaderIndex
        {
            get
            {
                return _SoUomNameHeaderIndex;
            }
            set
            {
                _SoUomNameHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> SoUomRatioHeaderIndex
        {
            get
            {
                return _SoUomRatioHeaderIndex;
            }
            set
            {
                _SoUomRatioHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> SoUomRatioStdHeaderIndex
        {
            get
            {
                return _SoUomRatioStdHeaderIndex;
            }
            set
            {
                _SoUomRatioStdHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> PoUomNameHeaderIndex
        {
            get
            {
                return _PoUomNameHeaderIndex;
            }
            set
            {
                _PoUomNameHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> PoUomRatioHeaderIndex
        {
            get
            {
                return _PoUomRatioHeaderIndex;
            }
            set
            {
                _PoUomRatioHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> PoUomRatioStdHeaderIndex
        {
            get
            {
                return _PoUomRatioStdHeaderIndex;
            }
            set
            {
                _PoUomRatioStdHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> RemarksHeaderIndex
        {
            get
            {
                return _RemarksHeaderIndex;
            }
            set
            {
                _RemarksHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ReorderPointHeaderIndex
        {
            get
            {
                return _ReorderPointHeaderIndex;
            }
            set
            {
                _ReorderPointHeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> ReorderQuantityHeaderIndex
        {
            get
            {
                return _ReorderQuantityHeaderIndex;
            }
            set
            {
                _ReorderQuantityHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// First of the ten custom columns; each is read in numeric order after the reorder fields.
        /// </summary>
        public virtual Nullable<System.Int32> Custom1HeaderIndex
        {
            get
            {
                return _Custom1HeaderIndex;
            }
            set
            {
                _Custom1HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom2HeaderIndex
        {
            get
            {
                return _Custom2HeaderIndex;
            }
            set
            {
                _Custom2HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom3HeaderIndex
        {
            get
            {
                return _Custom3HeaderIndex;
            }
            set
            {
                _Custom3HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom4HeaderIndex
        {
            get
            {
                return _Custom4HeaderIndex;
            }
            set
            {
                _Custom4HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom5HeaderIndex
        {
            get
            {
                return _Custom5HeaderIndex;
            }
            set
            {
                _Custom5HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom6HeaderIndex
        {
            get
            {
                return _Custom6HeaderIndex;
            }
            set
            {
                _Custom6HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom7HeaderIndex
        {
            get
            {
                return _Custom7HeaderIndex;
            }
            set
            {
                _Custom7HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom8HeaderIndex
        {
            get
            {
                return _Custom8HeaderIndex;
            }
            set
            {
                _Custom8HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom9HeaderIndex
        {
            get
            {
                return _Custom9HeaderIndex;
            }
            set
            {
                _Custom9HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> Custom10HeaderIndex
        {
            get
            {
                return _Custom10HeaderIndex;
            }
            set
            {
                _Custom10HeaderIndex = value;
            }
        }
        
        public virtual Nullable<System.Int32> PicturePathHeaderIndex
        {
            get
            {
                return _PicturePathHeaderIndex;
            }
            set
            {
                _PicturePathHeaderIndex = value;
            }
        }
        
        /// <summary>
        /// Read last among the standard fields, so its setter can see anything earlier setters
        /// stored on the same item.
        /// </summary>
        public virtual Nullable<System.Int32> IsActiveHeaderIndex
        {
            get
            {
                return _IsActiveHeaderIndex;
            }
            set
            {
                _IsActiveHeaderIndex = value;
            }
        }

        /// <summary>
        /// Builds one item per parsed row and returns them in row order. Example: with
        /// NameHeaderIndex 1 and DescriptionHeaderIndex 3, the row {"Widget", "x", "Blue"} gives
        /// Name "Widget" and Description "Blue", while every other field is left as constructed
        /// when its position is null.
        /// </summary>
        public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
        {
            // Items are appended in the same order as RawData, so index i of the returned array
            // corresponds to row i of the parse result.
            List<ImpExpImportDataItem> tempNewDataList = new List<ImpExpImportDataItem>();
            // Null for the first row, so every setter and override must handle a null previous
            // item; for later rows it is the item finished one iteration earlier.
            ImpExpImportDataItem oldEntity = null;

            // When RawData has no rows the loop is skipped, UpdateMappingsAfterFinishEachRow still
            // runs on an empty list, and an empty array is returned.
            foreach (string[] row in import.ParseResult.RawData)
            {
                // A fresh item per row; fields whose position is null keep the values the
                // constructor gives them.
                ImpExpImportDataItem newEntity = new ImpExpImportDataItem();

                // The HasValue test is what makes a column optional: an unmapped field's setter is
                // not called at all, rather than being called with an empty string.
                if (this.NameHeaderIndex.HasValue)
                {
                    // Subtracting one turns the 1-based position into an array index, so position
                    // 1 reads row[0]. A position of 0, or one larger than this row's cell count,
                    // throws IndexOutOfRangeException; nothing in this method catches it, so one
                    // short row ends the whole call.
                    SetName(import, newEntity, row[this.NameHeaderIndex.Value - 1], oldEntity);
                }
                if (this.DescriptionHeaderIndex.HasValue)
                {
                    SetDescription(import, newEntity, row[this.DescriptionHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ItemTypeHeaderIndex.HasValue)
                {
                    SetItemType(import, newEntity, row[this.ItemTypeHeaderIndex.Value - 1], oldEntity);
                }
                if (this.CategoryIdHeaderIndex.HasValue)
                {
                    SetCategoryId(import, newEntity, row[this.CategoryIdHeaderIndex.Value - 1], oldEntity);
                }
                if (this.BarCodeHeaderIndex.HasValue)
                {
                    SetBarCode(import, newEntity, row[this.BarCodeHeaderIndex.Value - 1], oldEntity);
                }
                if (this.DefaultLocationIdHeaderIndex.HasValue)
                {
                    SetDefaultLocationId(import, newEntity, row[this.DefaultLocationIdHeaderIndex.Value - 1], oldEntity);
                }
                if (this.DefaultSublocationHeaderIndex.HasValue)
                {
                    SetDefaultSublocation(import, newEntity, row[this.DefaultSublocationHeaderIndex.Value - 1], oldEntity);
                }
                if (this.DefaultLocationQuantityHeaderIndex.HasValue)
                {
                    SetDefaultLocationQuantity(import, newEntity, row[this.DefaultLocationQuantityHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ItemTaxCodeIdHeaderIndex.HasValue)
                {
                    SetItemTaxCodeId(import, newEntity, row[this.ItemTaxCodeIdHeaderIndex.Value - 1], oldEntity);
                }
                // The numeric setters pass newEntity to GetCandidateCurrencies, so the fixed call
                // order decides which fields are already filled when each amount is parsed;
                // reordering these blocks can change that outcome.
                if (this.UnitPriceHeaderIndex.HasValue)
                {
                    SetUnitPrice(import, newEntity, row[this.UnitPriceHeaderIndex.Value - 1], oldEntity);
                }

                // The vendor fields are set after the price fields of the same row, in the order
                // id, product code, price.
                if (this.LastVendorIdHeaderIndex.HasValue)
                {
                    SetLastVendorId(import, newEntity, row[this.LastVendorIdHeaderIndex.Value - 1], oldEntity);
                }
                if (this.VendorProductCodeHeaderIndex.HasValue)
                {
                    SetVendorProductCode(import, newEntity, row[this.VendorProductCodeHeaderIndex.Value - 1], oldEntity);
                }
                if (this.VendorPriceHeaderIndex.HasValue)
                {
                    SetVendorPrice(import, newEntity, row[this.VendorPriceHeaderIndex.Value - 1], oldEntity);
                }

                // The costing method is handed to its setter before the three cost columns, so
                // anything it stores on newEntity is already present when they run.
                if (this.CostingMethodHeaderIndex.HasValue)
                {
                    SetCostingMethod(import, newEntity, row[this.CostingMethodHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ManualCostHeaderIndex.HasValue)
                {
                    SetManualCost(import, newEntity, row[this.ManualCostHeaderIndex.Value - 1], oldEntity);
                }
                if (this.AverageCostHeaderIndex.HasValue)
                {
                    SetAverageCost(import, newEntity, row[this.AverageCostHeaderIndex.Value - 1], oldEntity);
                }
                if (this.LastPurchaseCostHeaderIndex.HasValue)
                {
                    SetLastPurchaseCost(import, newEntity, row[this.LastPurchaseCostHeaderIndex.Value - 1], oldEntity);
                }

                // The four size and weight columns follow; each is independent and only read when
                // its own position is set.
                if (this.ProductLengthHeaderIndex.HasValue)
                {
                    SetProductLength(import, newEntity, row[this.ProductLengthHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ProductWidthHeaderIndex.HasValue)
                {
                    SetProductWidth(import, newEntity, row[this.ProductWidthHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ProductHeightHeaderIndex.HasValue)
                {
                    SetProductHeight(import, newEntity, row[this.ProductHeightHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ProductWeightHeaderIndex.HasValue)
                {
                    SetProductWeight(import, newEntity, row[this.ProductWeightHeaderIndex.Value - 1], oldEntity);
                }

                // The base unit runs before the So and Po unit groups, so anything it stores on
                // newEntity is visible to their setters.
                if (this.UomHeaderIndex.HasValue)
                {
                    SetUom(import, newEntity, row[this.UomHeaderIndex.Value - 1], oldEntity);
                }

                // Name, ratio and Std ratio are read in that order for this group, and the Po
                // group below mirrors it.
                if (this.SoUomNameHeaderIndex.HasValue)
                {
                    SetSoUomName(import, newEntity, row[this.SoUomNameHeaderIndex.Value - 1], oldEntity);
                }
                if (this.SoUomRatioHeaderIndex.HasValue)
                {
                    SetSoUomRatio(import, newEntity, row[this.SoUomRatioHeaderIndex.Value - 1], oldEntity);
                }
                if (this.SoUomRatioStdHeaderIndex.HasValue)
                {
                    SetSoUomRatioStd(import, newEntity, row[this.SoUomRatioStdHeaderIndex.Value - 1], oldEntity);
                }

                if (this.PoUomNameHeaderIndex.HasValue)
                {
                    SetPoUomName(import, newEntity, row[this.PoUomNameHeaderIndex.Value - 1], oldEntity);
                }
                if (this.PoUomRatioHeaderIndex.HasValue)
                {
                    SetPoUomRatio(import, newEntity, row[this.PoUomRatioHeaderIndex.Value - 1], oldEntity);
                }
                if (this.PoUomRatioStdHeaderIndex.HasValue)
                {
                    SetPoUomRatioStd(import, newEntity, row[this.PoUomRatioStdHeaderIndex.Value - 1], oldEntity);
                }

                // Remarks and the two reorder values come after all unit handling and before the
                // custom columns.
                if (this.RemarksHeaderIndex.HasValue)
                {
                    SetRemarks(import, newEntity, row[this.RemarksHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ReorderPointHeaderIndex.HasValue)
                {
                    SetReorderPoint(import, newEntity, row[this.ReorderPointHeaderIndex.Value - 1], oldEntity);
                }
                if (this.ReorderQuantityHeaderIndex.HasValue)
                {
                    SetReorderQuantity(import, newEntity, row[this.ReorderQuantityHeaderIndex.Value - 1], oldEntity);
                }

                // Custom columns are handled one by one below, Custom1 through Custom10, in
                // numeric order.
                if (this.Custom1HeaderIndex.HasValue)
                {
                    SetCustom1(import, newEntity, row[this.Custom1HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom2HeaderIndex.HasValue)
                {
                    SetCustom2(import, newEntity, row[this.Custom2HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom3HeaderIndex.HasValue)
                {
                    SetCustom3(import, newEntity, row[this.Custom3HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom4HeaderIndex.HasValue)
                {
                    SetCustom4(import, newEntity, row[this.Custom4HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom5HeaderIndex.HasValue)
                {
                    SetCustom5(import, newEntity, row[this.Custom5HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom6HeaderIndex.HasValue)
                {
                    SetCustom6(import, newEntity, row[this.Custom6HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom7HeaderIndex.HasValue)
                {
                    SetCustom7(import, newEntity, row[this.Custom7HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom8HeaderIndex.HasValue)
                {
                    SetCustom8(import, newEntity, row[this.Custom8HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom9HeaderIndex.HasValue)
                {
                    SetCustom9(import, newEntity, row[this.Custom9HeaderIndex.Value - 1], oldEntity);
                }
                if (this.Custom10HeaderIndex.HasValue)
                {
                    SetCustom10(import, newEntity, row[this.Custom10HeaderIndex.Value - 1], oldEntity);
                }
                // The picture path and active flag come last among the mapped columns, just ahead
                // of the custom mapping hook.
                if (this.PicturePathHeaderIndex.HasValue)
                {
                    SetPicturePath(import, newEntity, row[this.PicturePathHeaderIndex.Value - 1], oldEntity);
                }
                if (this.IsActiveHeaderIndex.HasValue)
                {
                    SetIsActive(import, newEntity, row[this.IsActiveHeaderIndex.Value - 1], oldEntity);
                }

                // Runs after every standard setter, so an override sees the fully mapped item and
                // can read unmapped cells straight from the row. The list passed in holds only
                // earlier rows' items, since newEntity is added just after; an override that added
                // newEntity itself would leave it in the result twice.
                DoCustomMapping(import, newEntity, row, tempNewDataList);

                // Added even if some mapped cells failed to parse, because the parsing setters
                // simply skip the assignment instead of rejecting the row.
                tempNewDataList.Add(newEntity);
                // This handoff is what gives the next row's setters access to this row's values
                // through their oldEntity parameter.
                oldEntity = newEntity;
            } //foreach
            // Runs once, after the last row, with the complete list, so any adjustment there can
            // look across all rows at the same time.
            UpdateMappingsAfterFinishEachRow(tempNewDataList);

            // The caller gets an array snapshot of the list, in row order.
            return tempNewDataList.ToArray();
        }

        /// <summary>
        /// Default hook does nothing; overrides get the import result, the current item, the whole
        /// raw row and the list of items already finished.
        /// </summary>
        protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string[] row, List<ImpExpImportDataItem> entityList)
        {
            // An explicit return in a void method with no other statements; the method has no
            // effect.
            return;
        }

        /// <summary>
        /// Stores the cell verbatim. The import and oldEntity parameters go unused here but are
        /// passed so overrides can use them.
        /// </summary>
        protected virtual void SetName(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Name = rawData;
        }

        /// <summary>
        /// Plain copy; an empty cell yields an empty Description rather than skipping the
        /// assignment.
        /// </summary>
        protected virtual void SetDescription(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.Description = rawData;
        }

        /// <summary>
        /// Verbatim copy of the bar code text; no format check is made here.
        /// </summary>
        protected virtual void SetBarCode(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.BarCode = rawData;
        }

        /// <summary>
        /// Copies the cell text as is into DefaultSublocation.
        /// </summary>
        protected virtual void SetDefaultSublocation(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
                newEntity.DefaultSublocation = rawData;
        }

        /// <summary>
        /// Parses the quantity with the same currency-aware decimal helper as the money fields, so
        /// symbols accepted there are accepted here too.
        /// </summary>
        protected virtual void SetDefaultLocationQuantity(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            // Holds the parsed number; it is only copied to the item when parsing succeeds.
            decimal value;
            // On a failed parse the property is simply not assigned and no error is recorded here,
            // so a bad cell is silently dropped for this field while the row is still kept.
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
                newEntity.DefaultLocationQuantity = value;
        }

        /// <summary>
        /// Decimal parse of the unit price; the candidate currencies come from both the current
        /// item and the previous row's item.
        /// </summary>
        protected virtual void SetUnitPrice(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            // Only a successful parse overwrites UnitPrice; otherwise the value set by the
            // constructor, or by an earlier step, stays.
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
                newEntity.UnitPrice = value;
        }

        /// <summary>
        /// Vendor product codes are kept as text, so leading zeros and mixed characters survive
        /// unchanged.
        /// </summary>
        protected virtual void SetVendorProductCode(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            newEntity.VendorProductCode = rawData;
        }

        /// <summary>
        /// Same parse-then-assign pattern as SetUnitPrice, storing into VendorPrice.
        /// </summary>
        protected virtual void SetVendorPrice(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            // Currency candidates are computed from the current item, which by now already holds
            // the fields whose setters ran earlier for this row.
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
                newEntity.VendorPrice = value;
        }

        /// <summary>
        /// Decimal parse of the manual cost; a cell that cannot be parsed leaves ManualCost
        /// unassigned.
        /// </summary>
        protected virtual void SetManualCost(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
        {
            decimal value;
            // Assignment happens only when TryParseDecimal returns true, matching the other amount
            // setters.
            if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
                newEntity.ManualCost = value;
        }
    }
}

/*
 * Turns a flat, ordered list of imported purchase order rows into saved purchase orders.
 * ImportPurchaseOrders walks the rows in sequence: a row whose SameOrderAsAboveLine is false saves
 * the order being built and starts a new one from its header cells, and any row with a nonzero
 * ProdId appends a line to the current order. SaveAndTrack validates each finished order,
 * optionally receives and completes it, saves it and bumps the counters on the shared result
 * object. IsOnlyOrderNumberConflict decides whether a failed save is a duplicate order number,
 * which is counted and skipped, or an error, which is rethrown.
 */
namespace Renrenex.Rapid.Module
{
	using System;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using Csla;
    using Csla.Data;
    using Renrenex.Rapid.Base;

	/// <summary>
	/// A component-based command class which inherits
	/// from the generated code.
	/// </summary>
	[Serializable()]
    public class ImpExpCmdImportPurchaseOrder : GenImpExpCmdImportPurchaseOrder
    {
        /// <summary>
        /// Rows must be grouped so each order's header row comes first and its continuation rows
        /// follow it; a first row that carries a product must start an order, since otherwise there
        /// is no order to add the line to.
        /// </summary>
        public static void ImportPurchaseOrders(ImpExpManager.IImportResult result
            , ImpExpImportDataPurchaseOrder[] records
            , ImpExpMappingPurchaseOrder mapping)
        {
            // Carries the order under construction across loop iterations; it stays null until the
            // first header row is seen.
            PurchaseOrder newPurchaseOrder = null;
            PurchaseOrderLine newPurchaseOrderLine;

            foreach (ImpExpImportDataPurchaseOrder record in records)
            {
                // Saving the previous order only when the next header arrives guarantees every
                // line belonging to it has already been added.
                if (record.SameOrderAsAboveLine == false) //new order line
                {
                    // save
                    if (newPurchaseOrder != null)
                        SaveAndTrack(mapping, result, newPurchaseOrder);

                    // create new
                    newPurchaseOrder = PurchaseOrder.NewPurchaseOrderDefaults();
                    // The new order starts from NewPurchaseOrderDefaults, and the assignments
                    // below overwrite those values with the row's cells.
                    newPurchaseOrder.VendorId = record.VendorId;

                    // Vendor address cells are copied only when at least one of them is filled, so
                    // a row with no address keeps the address the new order already has.
                    if (record.HasVendorAddress())
                    {
                        newPurchaseOrder.VendorAddress1 = record.VendorAddress1;
                        newPurchaseOrder.VendorAddress2 = record.VendorAddress2;
                        newPurchaseOrder.VendorCity = record.VendorCity;
                        newPurchaseOrder.VendorState = record.VendorState;
                        newPurchaseOrder.VendorCountry = record.VendorCountry;
                        newPurchaseOrder.VendorPostalCode = record.VendorPostalCode;
                        newPurchaseOrder.VendorAddressRemarks = record.VendorAddressRemarks;
                    }

                    if (record.HasShipToAddress())
                    {
                        newPurchaseOrder.ShipToCompanyName = record.ShipToCompanyName;
                        newPurchaseOrder.ShipToAddress1 = record.ShipToAddress1;
                        newPurchaseOrder.ShipToAddress2 = record.ShipToAddress2;
                        newPurchaseOrder.ShipToCity = record.ShipToCity;
                        newPurchaseOrder.ShipToState = record.ShipToState;
                        newPurchaseOrder.ShipToCountry = record.ShipToCountry;
                        newPurchaseOrder.ShipToPostalCode = record.ShipToPostalCode;
                        newPurchaseOrder.ShipToAddressRemarks = record.ShipToAddressRemarks;
                    }


                    // Contact and phone replace the order's values only when the cell is
                    // non-empty; the fields after this are copied even when blank.
                    if (string.IsNullOrEmpty(record.ContactName) == false)
                        newPurchaseOrder.ContactName = record.ContactName;
                    if (string.IsNullOrEmpty(record.Phone) == false)
                        newPurchaseOrder.Phone = record.Phone;

                    newPurchaseOrder.OrderDate = record.OrderDate;
                    newPurchaseOrder.VendorOrderNumber = record.VendorOrderNumber;
                    newPurchaseOrder.OrderNumber = record.OrderNumber;

                    newPurchaseOrder.LocationId = record.LocationId;
                    newPurchaseOrder.CurrencyId = record.CurrencyId;
                    newPurchaseOrder.SetExchangeRateNonManual(record.ExchangeRate);

                    newPurchaseOrder.OrderTaxCodeId = record.OrderTaxCodeId;
                    newPurchaseOrder.Tax1Rate = record.Tax1Rate;
                    newPurchaseOrder.Tax2Rate = record.Tax2Rate;
                    newPurchaseOrder.Tax1Name = record.Tax1Name;
                    newPurchaseOrder.Tax2Name = record.Tax2Name;
                    newPurchaseOrder.TaxOnShipping = record.TaxOnShipping;
                    newPurchaseOrder.CalculateTax2OnTax1 = record.CalculateTax2OnTax1;

                    newPurchaseOrder.PaymentTermsId = record.PaymentTermsId;
                    newPurchaseOrder.PaymentMethod = record.PaymentMethod;
                    newPurchaseOrder.DueDate = record.DueDate;
                    newPurchaseOrder.DatePaid = record.DatePaid;
                    newPurchaseOrder.AmountPaid = record.AmountPaid;
                    newPurchaseOrder.OrderExtra = record.OrderExtra;
                    newPurchaseOrder.RequestShipDate = record.RequestShipDate;
                    newPurchaseOrder.OrderRemarks = record.OrderRemarks;

                    newPurchaseOrder.Custom1 = record.Custom1;
                    newPurchaseOrder.Custom2 = record.Custom2;
                    newPurchaseOrder.Custom3 = record.Custom3;
                }

                // A row with ProdId 0 adds no line, so a header-only row yields an order without
                // lines and a continuation row without a product does nothing.
                if (record.ProdId != 0)
                {
                    newPurchaseOrderLine = newPurchaseOrder.PurchaseOrderLineList.AddNew();
                    newPurchaseOrderLine.ProdId = record.ProdId;

                    if (string.IsNullOrEmpty(record.ItemDescription) == false)
                        newPurchaseOrderLine.Description = record.ItemDescription;

                    // The quantity goes through SetItemQuantity so that the unit of measure named
                    // in the row decides which unit the quantity is stored in.
                    newPurchaseOrderLine.QuantityStruct = SetItemQuantity(record.ProdId, record);
                    newPurchaseOrderLine.DiscountStruct = record.ItemDiscount;
                    newPurchaseOrderLine.ItemTaxCodeId = record.ItemTaxCodeId;
                    // The row's unit price is applied first; the block below may replace it to
                    // make the line match an imported subtotal.
                    newPurchaseOrderLine.UnitPrice = record.ItemUnitPrice;


                    // The vendor item code is copied only when the mapping includes that column
                    // and the row's cell is non-empty.
                    if (mapping.ItemVendorItemCodeHeaderIndex != null && string.IsNullOrEmpty(record.ItemVendorItemCode) == false)
                        newPurchaseOrderLine.VendorItemCode = record.ItemVendorItemCode;

                    // When a subtotal column is mapped, the line has a quantity and the imported
                    // subtotal differs from the line's computed SubTotal, the unit price is
                    // derived back from the subtotal, using QuantityDisplay and falling back to
                    // Quantity.
                    if (mapping.ItemSubtotalHeaderIndex != null && Util.IsEmpty(newPurchaseOrderLine.QuantityDisplay) == false
                        && record.ItemSubtotal != newPurchaseOrderLine.SubTotal)
                    {
                        // Percent discount: price = subtotal / (1 - percent/100) / quantity.
                        // Example: subtotal 90, 10 percent, quantity 3 gives 90 / 0.9 = 100, then
                        // 100 / 3 = 33.33. At exactly 100 percent the divisor would be zero, so
                        // the price is set to 0 instead.
                        if (record.ItemDiscount.IsPercent)
                        {
                            if (record.ItemDiscount.Value == 100 && record.ItemDiscount.Value != null)
                                newPurchaseOrderLine.UnitPrice = 0;
                            else
                                newPurchaseOrderLine.UnitPrice = (record.ItemSubtotal / (1 - (record.ItemDiscount.Value ?? 0) / 100))
                                    / (newPurchaseOrderLine.QuantityDisplay ?? newPurchaseOrderLine.Quantity);
                        }
                        else
                        {
                            // Fixed discount is added back per unit: price = subtotal / quantity +
                            // discount. Example: subtotal 90, quantity 3, discount 2 gives 30 + 2
                            // = 32. If any operand is null the nullable sum is null and the price
                            // becomes 0.
                            newPurchaseOrderLine.UnitPrice = ((record.ItemSubtotal / (newPurchaseOrderLine.QuantityDisplay ?? newPurchaseOrderLine.Quantity))
                                + (record.ItemDiscount.Value)) ?? 0;
                        }
                    }
                }
            }

            // save the last value
            if (newPurchaseOrder != null)
                SaveAndTrack(mapping, result, newPurchaseOrder);
        }

        /// <summary>
        /// Chooses which unit the row's quantity is stored in by comparing the trimmed UoM cell,
        /// case-insensitively under invariant culture, against the cached item's PO, standard and
        /// SO unit names in that order. With no cached item or a blank cell the PO unit is assumed,
        /// and when two names coincide the earlier check wins. A name matching none of them yields
        /// a struct built from the raw quantity in both quantity arguments plus the row's own UoM
        /// text.
        /// </summary>
        private static QuantityUomStruct SetItemQuantity(int prodId, ImpExpImportDataPurchaseOrder i)
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
            if (item == null || string.IsNullOrEmpty(i.ItemQuantityUoM))
                return QuantityUomStruct.CreatePoUom(prodId, i.ItemQuantity);

            if (StringComparer.InvariantCultureIgnoreCase.Equals(i.ItemQuantityUoM.Trim(), item.PoUomName))
                return QuantityUomStruct.CreatePoUom(prodId, i.ItemQuantity);
            if (StringComparer.InvariantCultureIgnoreCase.Equals(i.ItemQuantityUoM.Trim(), item.Uom.Trim()))
                return QuantityUomStruct.CreateStandardUom(prodId, i.ItemQuantity);
            if (StringComparer.InvariantCultureIgnoreCase.Equals(i.ItemQuantityUoM.Trim(), item.SoUomName))
                return QuantityUomStruct.CreateSoUom(prodId, i.ItemQuantity);

            // else, assume that it is truthfully treated with PO UOM.
            return new QuantityUomStruct(i.ItemQuantity, i.ItemQuantity, i.ItemQuantityUoM);
        }

        /// <summary>
        /// Saves one finished order and records the outcome on result; duplicate order numbers are
        /// absorbed, while every other exception is counted and rethrown, which ends
        /// ImportPurchaseOrders without processing the remaining rows.
        /// </summary>
        private static void SaveAndTrack(ImpExpMappingPurchaseOrder mapping, ImpExpManager.IImportResult result, PurchaseOrder po)
        { 
            try
            {
                // An order without a valid vendor is counted as missing a required field and is
                // never saved.
                if (Util.IsValidId(po.VendorId) == false)
                {
                    result.NumMissingRequiredField++;
                    return;
                }

                // Receiving and completing happen before the save so that one Save persists the
                // completed order; the negative-inventory override is set first so these steps do
                // not stop on stock levels.
                if (mapping.AutoCompleteOrders == true)
                {
                    //Set this to true so system won't get permission problem since not everyone can overwite neg invent
                    po.OverrideAllowNegativeInventory = true;
                    po.QuickReceive(); //quick receiving in case the po is completed
                    po.CompleteOrder();
                }

                // IsNew is read before Save, so the order is counted as new or updated by its
                // state at the time it was built; both branches save in the same way.
                if (po.IsNew == true)
                {
                    po.Save();
                    result.NumNew++;
                }
                else
                {
                    po.Save();
                    result.NumUpdated++;
                }
            }
            catch (Exception e)
            {
                // A duplicate order number counts the order as unchanged and records its number in
                // FailedImports without stopping the import.
                if (IsOnlyOrderNumberConflict(e))
                {
                    result.NumUnchanged++;
                    result.FailedImports.Add(po.OrderNumber);
                }
                else
                {
                    result.NumError++;
                    throw;
                }
            }
        }		
		
	/// <summary>
	/// Returns true only for a server error list in which the purchase order number unique
	/// constraint violation appears before any unrelated error. Entries numbered 3621 are skipped;
	/// a 2627 entry on another constraint is passed over and the scan continues; any other number
	/// returns false at once. Example: [3621, 2627 on the order number constraint] returns true,
	/// while [3621] alone falls through to false. A DataPortalException is unwrapped through its
	/// BusinessException and examined the same way.
	/// </summary>
	private static bool IsOnlyOrderNumberConflict(Exception ex)
        {
            if (ex is Renrenex.Rapid.Base.ServerReturnedException)
            {
                Renrenex.Rapid.Base.ServerReturnedException se = ex as Renrenex.Rapid.Base.ServerReturnedException;
                foreach (Renrenex.Rapid.Base.ServerReturnedError x in se.Errors)
                {
                    if ((int)x.Number == 3621) //statement teminated bc of error & transaction aborted 
                    {
                        continue;
                    }
                    else if ((int)x.Number == 2627) //unique constraint error
                    {
                        // The constraint name comes from the error's Data entry and is
                        // upper-cased, so the match ignores case.
                        string constraintName = (string)x.Data["ConstraintName"];
                        if (constraintName.ToUpper() == "UQ_PO_PURCHASEORDER_ORDERNUMBER")
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false; //some other ServerReturnedException that is not related to order number conflict
                    }
                }
                return false;
            }
            else if (ex is Csla.DataPortalException)
            {
                // Recursion unwraps nested data portal exceptions until a server error or some
                // other exception type is reached.
                return IsOnlyOrderNumberConflict((ex as Csla.DataPortalException).BusinessException);
            }
            else
            {
                return false;//some other generic exception
            }
        }
    }
}

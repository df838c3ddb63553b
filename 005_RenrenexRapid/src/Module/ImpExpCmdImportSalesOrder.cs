/*
 * Turns a flat, ordered list of imported sales order rows into saved sales orders.
 * ImportSalesOrders walks the rows in sequence: a row whose SameOrderAsAboveLine is false saves
 * the order being built and starts a new one from its header cells, and any row with a nonzero
 * ProdId appends a line to the current order. SaveAndTrack validates each finished order,
 * optionally ships and completes it, saves it and updates the counters on the shared result
 * object. IsOnlyOrderNumberConflict separates duplicate order numbers, which are counted and
 * skipped, from errors that are rethrown.
 */
namespace Renrenex.Rapid.Module
{
	using System;
    using System.Windows.Forms;

    using Csla;
    using Csla.Data;
    using Renrenex.Rapid.Base;
	/// <summary>
	/// A component-based command class which inherits
	/// from the generated code.
	/// </summary>
	[Serializable()]
	public class ImpExpCmdImportSalesOrder : GenImpExpCmdImportSalesOrder
	{
        /// <summary>
        /// Rows must be grouped so each order's header row precedes its continuation rows; a first
        /// row that carries a product must start an order, since otherwise there is no order to add
        /// the line to.
        /// </summary>
        public static void ImportSalesOrders(ImpExpManager.IImportResult result
            , ImpExpImportDataSalesOrder[] records
            , ImpExpMappingSalesOrder mapping)
        {
            // Holds the order under construction across iterations; it is null until the first
            // header row is read.
            SalesOrder newSalesOrder = null;
            SalesOrderLine newSalesOrderLine;

            foreach (ImpExpImportDataSalesOrder record in records)
            {
                // Saving the previous order only when the next header arrives ensures all of its
                // lines have already been added.
                if (record.SameOrderAsAboveLine == false) //new order line
                {
                    // save
                    if (newSalesOrder != null)
                        SaveAndTrack(mapping, result, newSalesOrder);

                    // create new
                    newSalesOrder = SalesOrder.NewSalesOrder();
                    newSalesOrder.CustomerId = record.CustomerId;

                    // Billing cells are copied only when at least one of them is filled; otherwise
                    // the new order's own billing values stay.
                    if (record.HasBillingAddress())
                    {
                        newSalesOrder.BillingAddress1 = record.BillingAddress1;
                        newSalesOrder.BillingAddress2 = record.BillingAddress2;
                        newSalesOrder.BillingCity = record.BillingCity;
                        newSalesOrder.BillingState = record.BillingState;
                        newSalesOrder.BillingCountry = record.BillingCountry;
                        newSalesOrder.BillingPostalCode = record.BillingPostalCode;
                        newSalesOrder.BillingAddressRemarks = record.BillingAddressRemarks;
                    }

                    // When the row has any shipping cell, all shipping fields are copied,
                    // including blank ones. When it has none but does have billing cells, the
                    // billing address is copied into the shipping fields; the company name is not
                    // part of that fallback.
                    if (record.HasShippingAddress())
                    {
                        newSalesOrder.ShipToCompanyName = record.ShipToCompanyName;
                        newSalesOrder.ShippingAddress1 = record.ShippingAddress1;
                        newSalesOrder.ShippingAddress2 = record.ShippingAddress2;
                        newSalesOrder.ShippingCity = record.ShippingCity;
                        newSalesOrder.ShippingState = record.ShippingState;
                        newSalesOrder.ShippingCountry = record.ShippingCountry;
                        newSalesOrder.ShippingPostalCode = record.ShippingPostalCode;
                        newSalesOrder.ShippingAddressRemarks = record.ShippingAddressRemarks;
                    }
                    else if (record.HasBillingAddress())
                    {
                        newSalesOrder.ShippingAddress1 = record.BillingAddress1;
                        newSalesOrder.ShippingAddress2 = record.BillingAddress2;
                        newSalesOrder.ShippingCity = record.BillingCity;
                        newSalesOrder.ShippingState = record.BillingState;
                        newSalesOrder.ShippingCountry = record.BillingCountry;
                        newSalesOrder.ShippingPostalCode = record.BillingPostalCode;
                        newSalesOrder.ShippingAddressRemarks = record.BillingAddressRemarks;
                    }


                    // Contact, email, phone and order number overwrite the order's values only
                    // when non-empty, so a blank order number cell keeps whatever NewSalesOrder
                    // assigned.
                    if (string.IsNullOrEmpty(record.ContactName) == false)
                        newSalesOrder.ContactName = record.ContactName;
                    if (string.IsNullOrEmpty(record.Email) == false)
                        newSalesOrder.Email = record.Email;
                    if (string.IsNullOrEmpty(record.Phone) == false)
                        newSalesOrder.Phone = record.Phone;
                    if (string.IsNullOrEmpty(record.OrderNumber) == false)
                        newSalesOrder.OrderNumber = record.OrderNumber;
                    // From here on, header cells are copied even when blank.
                    newSalesOrder.OrderDate = record.OrderDate;
                    newSalesOrder.PONumber = record.PONumber;
                    newSalesOrder.SalesRep = record.SalesRep;

                    newSalesOrder.CurrencyId = record.CurrencyId;
                    newSalesOrder.SetExchangeRateNonManual(record.ExchangeRate);
                    newSalesOrder.OrderTaxCodeId = record.OrderTaxCodeId;
                    newSalesOrder.LocationId = record.LocationId;
                    newSalesOrder.Tax1Rate = record.Tax1Rate;
                    newSalesOrder.Tax2Rate = record.Tax2Rate;
                    newSalesOrder.Tax1Name = record.Tax1Name;
                    newSalesOrder.Tax2Name = record.Tax2Name;
                    newSalesOrder.TaxOnShipping = record.TaxOnShipping;
                    newSalesOrder.CalculateTax2OnTax1 = record.CalculateTax2OnTax1;

                    newSalesOrder.PricingSchemeId = record.PricingSchemeId;
                    newSalesOrder.PaymentTermsId = record.PaymentTermsId;

                    newSalesOrder.PaymentMethod = record.PaymentMethod;
                    newSalesOrder.InvoicedDate = record.InvoicedDate;
                    newSalesOrder.DueDate = record.DueDate;
                    newSalesOrder.DatePaid = record.DatePaid;
                    newSalesOrder.AmountPaid = record.AmountPaid;
                    newSalesOrder.OrderExtra = record.OrderExtra;
                    newSalesOrder.RequestShipDate = record.RequestShipDate;
                    newSalesOrder.OrderRemarks = record.OrderRemarks;

                    newSalesOrder.Custom1 = record.Custom1;
                    newSalesOrder.Custom2 = record.Custom2;
                    newSalesOrder.Custom3 = record.Custom3;
                }

                // A row with ProdId 0 adds no line, so a header-only row produces an order without
                // lines and a continuation row without a product is ignored.
                if (record.ProdId != 0)
                {
                    newSalesOrderLine = newSalesOrder.SalesOrderLineList.AddNew();
                    newSalesOrderLine.ProdId = record.ProdId;

                    if (string.IsNullOrEmpty(record.ItemDescription) == false)
                        newSalesOrderLine.Description = record.ItemDescription;
                    // SetItemQuantity decides which unit of measure the quantity is stored in,
                    // based on the row's UoM cell.
                    newSalesOrderLine.QuantityStruct = SetItemQuantity(record.ProdId, record);
                    newSalesOrderLine.DiscountStruct = record.ItemDiscount;
                    newSalesOrderLine.ItemTaxCodeId = record.ItemTaxCodeId;
                    // The row's unit price is applied first and may be replaced below to reproduce
                    // an imported subtotal.
                    newSalesOrderLine.UnitPrice = record.ItemUnitPrice;


                    // When a subtotal column is mapped, the line has a quantity and the imported
                    // subtotal differs from the computed SubTotal, the unit price is back-derived
                    // from that subtotal, dividing by QuantityDisplay or, if that is null, by
                    // Quantity.
                    if (mapping.ItemSubtotalHeaderIndex != null && Util.IsEmpty(newSalesOrderLine.QuantityDisplay) == false
                        && record.ItemSubtotal != newSalesOrderLine.SubTotal)
                    {
                        // Percent discount: price = subtotal / (1 - percent/100) / quantity.
                        // Example: subtotal 80, 20 percent, quantity 4 gives 80 / 0.8 = 100, then
                        // 100 / 4 = 25. Exactly 100 percent would divide by zero, so the price
                        // becomes 0.
                        if (record.ItemDiscount.IsPercent)
                        {
                            if (record.ItemDiscount.Value == 100 && record.ItemDiscount.Value != null)
                                newSalesOrderLine.UnitPrice = 0;
                            else
                                newSalesOrderLine.UnitPrice = (record.ItemSubtotal / (1 - (record.ItemDiscount.Value ?? 0) / 100))
                                    / (newSalesOrderLine.QuantityDisplay ?? newSalesOrderLine.Quantity);
                        }
                        else
                        {
                            // Fixed discount is added back per unit: price = subtotal / quantity +
                            // discount. Example: subtotal 80, quantity 4, discount 5 gives 20 + 5
                            // = 25. Any null operand makes the sum null, and the price then
                            // becomes 0.
                            newSalesOrderLine.UnitPrice = ((record.ItemSubtotal / (newSalesOrderLine.QuantityDisplay ?? newSalesOrderLine.Quantity))
                                + (record.ItemDiscount.Value)) ?? 0;
                        }
                    }
                }
            }

            // save the last value
            if (newSalesOrder != null)
                SaveAndTrack(mapping, result, newSalesOrder);
        }

        /// <summary>
        /// Chooses the unit for the row's quantity by comparing the trimmed UoM cell,
        /// case-insensitively under invariant culture, with the cached item's SO, standard and PO
        /// unit names in that order. A missing cached item or blank cell defaults to the SO unit,
        /// and the SO name wins when names coincide. An unmatched name gives a struct built from
        /// the raw quantity in both quantity arguments plus the row's own UoM text.
        /// </summary>
        private static QuantityUomStruct SetItemQuantity(int prodId, ImpExpImportDataSalesOrder i)
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
            if (item == null || string.IsNullOrEmpty(i.ItemQuantityUoM))
                return QuantityUomStruct.CreateSoUom(prodId, i.ItemQuantity);

            if (StringComparer.InvariantCultureIgnoreCase.Equals(i.ItemQuantityUoM.Trim(), item.SoUomName))
                return QuantityUomStruct.CreateSoUom(prodId, i.ItemQuantity);
            if (StringComparer.InvariantCultureIgnoreCase.Equals(i.ItemQuantityUoM.Trim(), item.Uom.Trim()))
                return QuantityUomStruct.CreateStandardUom(prodId, i.ItemQuantity);
            if (StringComparer.InvariantCultureIgnoreCase.Equals(i.ItemQuantityUoM.Trim(), item.PoUomName))
                return QuantityUomStruct.CreatePoUom(prodId, i.ItemQuantity);

            // else, assume that it is truthfully treated with SO UOM.
            return new QuantityUomStruct(i.ItemQuantity, i.ItemQuantity, i.ItemQuantityUoM);
        }

        /// <summary>
        /// Saves one finished order and records the outcome on result; a duplicate order number is
        /// absorbed, while any other exception is counted and rethrown, which stops
        /// ImportSalesOrders before the remaining rows.
        /// </summary>
        private static void SaveAndTrack(ImpExpMappingSalesOrder mapping, ImpExpManager.IImportResult result, SalesOrder so)
        {
            try
            {
                // An order without a valid customer counts as missing a required field and is not
                // saved.
                if (Util.IsValidId(so.CustomerId) == false)
                {
                    result.NumMissingRequiredField++;
                    return;
                }

                // Shipping and completing run before the save so a single Save stores the
                // completed order; the negative-inventory override is set first so shipping does
                // not stop on stock levels.
                if (mapping.AutoCompleteOrders == true)
                {
                    //Set this to true so system won't get permission problem since not everyone can overwite neg invent
                    so.OverrideAllowNegativeInventory = true;
                    so.QuickShip(); //quick shipping in case the so is completed
                    so.CompleteOrder();
                }

                // IsNew is checked before Save, so the counter reflects the order's state before
                // it was stored; both branches save the same way.
                if (so.IsNew == true)
                {
                    so.Save();
                    result.NumNew++;
                }
                else
                {
                    so.Save();
                    result.NumUpdated++;
                }
            }
            catch (Exception e)
            {
                // A duplicate order number counts the order as unchanged and adds its number to
                // FailedImports, and the import goes on.
                if (IsOnlyOrderNumberConflict(e))
                {
                    result.NumUnchanged++;
                    result.FailedImports.Add(so.OrderNumber);
                }
                else
                {
                    result.NumError++;
                    throw;
                }
            }
        }		
		
	
		/// <summary>
		/// Returns true only when the server error list shows the sales order number unique
		/// constraint violation before any unrelated error. Entries numbered 3621 are skipped, a
		/// 2627 entry on a different constraint is passed over, and any other number returns false
		/// immediately. Example: [3621, 2627 on the order number constraint] gives true; [3621]
		/// alone gives false. A DataPortalException is unwrapped through its BusinessException and
		/// checked recursively.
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
                        // The constraint name is read from the error's Data and upper-cased, so
                        // the comparison ignores case.
                        string constraintName = (string)x.Data["ConstraintName"];
                        if (constraintName.ToUpper() == "UQ_SO_SALESORDER_ORDERNUMBER")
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
                return IsOnlyOrderNumberConflict((ex as Csla.DataPortalException).BusinessException);
            }
            else
            {
                return false;//some other generic exception
            }
        }
    }
}

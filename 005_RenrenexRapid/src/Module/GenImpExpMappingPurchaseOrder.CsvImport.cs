/*
 * Converts rows of an already parsed CSV import into purchase-order import records, one new record
 * per row, in row order. For every column whose header index is set, the matching virtual Set
 * method receives the raw cell text, the record being built and the record from the row before.
 * Text fields are copied as is; money and rate fields go through ImpExpHelper.TryParseDecimal, and
 * date fields through Csla.SmartDate. Subclasses can override any setter or the DoCustomMapping
 * hook, which runs after all column setters of a row. A final pass over the full list runs once,
 * after the last row.
 */
namespace Renrenex.Rapid.Module {
  #region Using

  using System.Collections.Generic;

  #endregion

  #region IMapping PurchaseOrder

  public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping {
    #region GetDataUsingCSVMapping

    /// <summary>
    /// Read lines from a CSV file and set wanted
    /// values in how a list of entities representing the file.
    /// </summary>
    public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import) {
      // Collects one record per CSV row, in file order. The returned array is built from this
      // list.
      List<ImpExpImportDataPurchaseOrder> EntityList = new List<ImpExpImportDataPurchaseOrder>();
      // Holds the record built from the previous row. It is null while the first row is mapped, so
      // every setter that reads oldEntity must handle null.
      ImpExpImportDataPurchaseOrder OldEntity = null;

      // When RawData holds no rows, the loop body never runs. UpdateMappingsAfterFinishEachRow
      // then gets an empty list, and an empty array is returned.
      foreach (string[] Row in import.ParseResult.RawData) {
        // A fresh record is made for every row, so a column with no header index, or a cell that
        // fails to parse, leaves that field at the record's default value rather than carrying it
        // over from the previous row.
        ImpExpImportDataPurchaseOrder Entity = new ImpExpImportDataPurchaseOrder();

        // Header indexes are 1-based: an index of 3 reads Row[2]. An index of 0, or one larger
        // than the row's cell count, makes the array access throw IndexOutOfRangeException, which
        // ends the whole import.
        if (this.VendorIdHeaderIndex != null)
          this.SetVendorId(import, Entity, Row[this.VendorIdHeaderIndex.Value - 1], OldEntity);

        if (this.ContactNameHeaderIndex != null)
          this.SetContactName(import, Entity, Row[this.ContactNameHeaderIndex.Value - 1], OldEntity);

        if (this.PhoneHeaderIndex != null)
          this.SetPhone(import, Entity, Row[this.PhoneHeaderIndex.Value - 1], OldEntity);

        if (this.VendorAddress1HeaderIndex != null)
          this.SetVendorAddress1(import, Entity, Row[this.VendorAddress1HeaderIndex.Value - 1], OldEntity);

        if (this.VendorAddress2HeaderIndex != null)
          this.SetVendorAddress2(import, Entity, Row[this.VendorAddress2HeaderIndex.Value - 1], OldEntity);

        if (this.VendorCityHeaderIndex != null)
          this.SetVendorCity(import, Entity, Row[this.VendorCityHeaderIndex.Value - 1], OldEntity);

        if (this.VendorStateHeaderIndex != null)
          this.SetVendorState(import, Entity, Row[this.VendorStateHeaderIndex.Value - 1], OldEntity);

        if (this.VendorCountryHeaderIndex != null)
          this.SetVendorCountry(import, Entity, Row[this.VendorCountryHeaderIndex.Value - 1], OldEntity);

        if (this.VendorPostalCodeHeaderIndex != null)
          this.SetVendorPostalCode(import, Entity, Row[this.VendorPostalCodeHeaderIndex.Value - 1], OldEntity);

        if (this.VendorAddressRemarksHeaderIndex != null)
          this.SetVendorAddressRemarks(import, Entity, Row[this.VendorAddressRemarksHeaderIndex.Value - 1], OldEntity);

        if (this.ShipToCompanyNameHeaderIndex != null)
          this.SetShipToCompanyName(import, Entity, Row[this.ShipToCompanyNameHeaderIndex.Value - 1], OldEntity);

        if (this.ShipToAddress1HeaderIndex != null)
          this.SetShipToAddress1(import, Entity, Row[this.ShipToAddress1HeaderIndex.Value - 1], OldEntity);

        if (this.ShipToAddress2HeaderIndex != null)
          this.SetShipToAddress2(import, Entity, Row[this.ShipToAddress2HeaderIndex.Value - 1], OldEntity);

        if (this.ShipToCityHeaderIndex != null)
          this.SetShipToCity(import, Entity, Row[this.ShipToCityHeaderIndex.Value - 1], OldEntity);

        if (this.ShipToStateHeaderIndex != null)
          this.SetShipToState(import, Entity, Row[this.ShipToStateHeaderIndex.Value - 1], OldEntity);

        if (this.ShipToCountryHeaderIndex != null)
          this.SetShipToCountry(import, Entity, Row[this.ShipToCountryHeaderIndex.Value - 1], OldEntity);

        if (this.ShipToPostalCodeHeaderIndex != null)
          this.SetShipToPostalCode(import, Entity, Row[this.ShipToPostalCodeHeaderIndex.Value - 1], OldEntity);

        if (this.ShipToAddressRemarksHeaderIndex != null)
          this.SetShipToAddressRemarks(import, Entity, Row[this.ShipToAddressRemarksHeaderIndex.Value - 1], OldEntity);

        // The currency column is mapped before every setter that passes newEntity to
        // GetCandidateCurrencies (exchange rate, order extra, amount paid, tax rates). Whatever
        // SetCurrencyId stores on newEntity is therefore already there when those values are
        // parsed. Moving these calls above it would change that input.
        if (this.CurrencyIdHeaderIndex != null)
          this.SetCurrencyId(import, Entity, Row[this.CurrencyIdHeaderIndex.Value - 1], OldEntity);

        if (this.ExchangeRateHeaderIndex != null)
          this.SetExchangeRate(import, Entity, Row[this.ExchangeRateHeaderIndex.Value - 1], OldEntity);

        if (this.OrderDateHeaderIndex != null)
          this.SetOrderDate(import, Entity, Row[this.OrderDateHeaderIndex.Value - 1], OldEntity);

        if (this.OrderNumberHeaderIndex != null)
          this.SetOrderNumber(import, Entity, Row[this.OrderNumberHeaderIndex.Value - 1], OldEntity);

        if (this.OrderRemarksHeaderIndex != null)
          this.SetOrderRemarks(import, Entity, Row[this.OrderRemarksHeaderIndex.Value - 1], OldEntity);

        if (this.OrderExtraHeaderIndex != null)
          this.SetOrderExtra(import, Entity, Row[this.OrderExtraHeaderIndex.Value - 1], OldEntity);

        if (this.DueDateHeaderIndex != null)
          this.SetDueDate(import, Entity, Row[this.DueDateHeaderIndex.Value - 1], OldEntity);

        if (this.DatePaidHeaderIndex != null)
          this.SetDatePaid(import, Entity, Row[this.DatePaidHeaderIndex.Value - 1], OldEntity);

        if (this.AmountPaidHeaderIndex != null)
          this.SetAmountPaid(import, Entity, Row[this.AmountPaidHeaderIndex.Value - 1], OldEntity);

        if (this.RequestShipDateHeaderIndex != null)
          this.SetRequestShipDate(import, Entity, Row[this.RequestShipDateHeaderIndex.Value - 1], OldEntity);

        if (this.VendorOrderNumberHeaderIndex != null)
          this.SetVendorOrderNumber(import, Entity, Row[this.VendorOrderNumberHeaderIndex.Value - 1], OldEntity);

        if (this.LocationIdHeaderIndex != null)
          this.SetLocationId(import, Entity, Row[this.LocationIdHeaderIndex.Value - 1], OldEntity);

        if (this.PaymentTermsIdHeaderIndex != null)
          this.SetPaymentTermsId(import, Entity, Row[this.PaymentTermsIdHeaderIndex.Value - 1], OldEntity);

        if (this.PaymentMethodHeaderIndex != null)
          this.SetPaymentMethod(import, Entity, Row[this.PaymentMethodHeaderIndex.Value - 1], OldEntity);

        if (this.OrderTaxCodeIdHeaderIndex != null)
          this.SetOrderTaxCodeId(import, Entity, Row[this.OrderTaxCodeIdHeaderIndex.Value - 1], OldEntity);

        if (this.Tax1RateHeaderIndex != null)
          this.SetTax1Rate(import, Entity, Row[this.Tax1RateHeaderIndex.Value - 1], OldEntity);

        if (this.Tax2RateHeaderIndex != null)
          this.SetTax2Rate(import, Entity, Row[this.Tax2RateHeaderIndex.Value - 1], OldEntity);

        if (this.CalculateTax2OnTax1HeaderIndex != null)
          this.SetCalculateTax2OnTax1(import, Entity, Row[this.CalculateTax2OnTax1HeaderIndex.Value - 1], OldEntity);

        if (this.Tax1NameHeaderIndex != null)
          this.SetTax1Name(import, Entity, Row[this.Tax1NameHeaderIndex.Value - 1], OldEntity);

        if (this.Tax2NameHeaderIndex != null)
          this.SetTax2Name(import, Entity, Row[this.Tax2NameHeaderIndex.Value - 1], OldEntity);

        if (this.TaxOnShippingHeaderIndex != null)
          this.SetTaxOnShipping(import, Entity, Row[this.TaxOnShippingHeaderIndex.Value - 1], OldEntity);

        // Rows that carry item columns still produce their own complete record here; this method
        // does no merging of rows. Relating a row to an earlier one is left to the setters,
        // through oldEntity, or to DoCustomMapping.
        if (this.ItemNameHeaderIndex != null)
          this.SetItemName(import, Entity, Row[this.ItemNameHeaderIndex.Value - 1], OldEntity);

        if (this.ItemDescriptionHeaderIndex != null)
          this.SetItemDescription(import, Entity, Row[this.ItemDescriptionHeaderIndex.Value - 1], OldEntity);

        if (this.ItemQuantityHeaderIndex != null)
          this.SetItemQuantity(import, Entity, Row[this.ItemQuantityHeaderIndex.Value - 1], OldEntity);

        if (this.ItemQuantityUoMHeaderIndex != null)
          this.SetItemQuantityUoM(import, Entity, Row[this.ItemQuantityUoMHeaderIndex.Value - 1], OldEntity);

        if (this.ItemUnitPriceHeaderIndex != null)
          this.SetItemUnitPrice(import, Entity, Row[this.ItemUnitPriceHeaderIndex.Value - 1], OldEntity);

        if (this.ItemDiscountHeaderIndex != null)
          this.SetItemDiscount(import, Entity, Row[this.ItemDiscountHeaderIndex.Value - 1], OldEntity);

        if (this.ItemVendorItemCodeHeaderIndex != null)
          this.SetItemVendorItemCode(import, Entity, Row[this.ItemVendorItemCodeHeaderIndex.Value - 1], OldEntity);

        if (this.ItemSubtotalHeaderIndex != null)
          this.SetItemSubtotal(import, Entity, Row[this.ItemSubtotalHeaderIndex.Value - 1], OldEntity);

        if (this.ItemTaxCodeIdHeaderIndex != null)
          this.SetItemTaxCodeId(import, Entity, Row[this.ItemTaxCodeIdHeaderIndex.Value - 1], OldEntity);

        if (this.Custom1HeaderIndex != null)
          this.SetCustom1(import, Entity, Row[this.Custom1HeaderIndex.Value - 1], OldEntity);

        if (this.Custom2HeaderIndex != null)
          this.SetCustom2(import, Entity, Row[this.Custom2HeaderIndex.Value - 1], OldEntity);

        if (this.Custom3HeaderIndex != null)
          this.SetCustom3(import, Entity, Row[this.Custom3HeaderIndex.Value - 1], OldEntity);

        // Runs after every column setter for the row, so the hook sees all mapped fields. The
        // current record has not been added yet, so the last element of EntityList is the previous
        // row's record.
        this.DoCustomMapping(import, Entity, Row, EntityList);
        // The record is appended even when no column was mapped or every parse failed. The output
        // therefore always has exactly one entry per raw row.
        EntityList.Add(Entity);
        // Reassigned only after DoCustomMapping has run. The next row's setters therefore see this
        // record including any changes the hook made.
        OldEntity = Entity;
      }

      // Called once with the finished list, not once per row, so it can look across all records,
      // for example at the relation between one row and the next.
      this.UpdateMappingsAfterFinishEachRow(EntityList);
      // The array keeps the rows' order, which matches the order of RawData.
      return EntityList.ToArray();
    }

    #endregion

    #region DoCustomMapping

    /// <summary>
    /// The default does nothing. The row parameter gives the full raw cells, so an override can
    /// read columns that have no header index of their own. entityList lets it change records from
    /// earlier rows; the current record is not in it yet.
    /// </summary>
    protected virtual void DoCustomMapping(ImpExpManager.IImportResult import
      , ImpExpImportDataPurchaseOrder newEntity, string[] row
      , List<ImpExpImportDataPurchaseOrder> entityList) {
    }

    #endregion

    #region Set MappingFor

    /// <summary>
    /// The text setters store the raw cell verbatim, with no trimming or checks, so an empty cell
    /// becomes an empty string. The import and oldEntity parameters go unused here but stay in the
    /// signature so overrides can use them.
    /// </summary>
    protected virtual void SetContactName(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ContactName = rawData;
    }

    protected virtual void SetPhone(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.Phone = rawData;
    }

    protected virtual void SetVendorAddress1(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorAddress1 = rawData;
    }

    protected virtual void SetVendorAddress2(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorAddress2 = rawData;
    }

    protected virtual void SetVendorCity(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorCity = rawData;
    }

    protected virtual void SetVendorState(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorState = rawData;
    }

    protected virtual void SetVendorCountry(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorCountry = rawData;
    }

    protected virtual void SetVendorPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorPostalCode = rawData;
    }

    protected virtual void SetVendorAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorAddressRemarks = rawData;
    }

    protected virtual void SetShipToCompanyName(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToCompanyName = rawData;
    }

    protected virtual void SetShipToAddress1(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToAddress1 = rawData;
    }

    protected virtual void SetShipToAddress2(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToAddress2 = rawData;
    }

    protected virtual void SetShipToCity(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToCity = rawData;
    }

    protected virtual void SetShipToState(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToState = rawData;
    }

    protected virtual void SetShipToCountry(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToCountry = rawData;
    }

    protected virtual void SetShipToPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToPostalCode = rawData;
    }

    protected virtual void SetShipToAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.ShipToAddressRemarks = rawData;
    }

    /// <summary>
    /// The value is assigned only when TryParseDecimal succeeds. On failure the property keeps its
    /// default, and nothing is written to import to report the bad cell.
    /// </summary>
    protected virtual void SetExchangeRate(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      decimal Temp;
      if (ImpExpHelper.TryParseDecimal(rawData, out Temp, GetCandidateCurrencies(newEntity, oldEntity)))
        newEntity.ExchangeRate = Temp;
    }

    /// <summary>
    /// Csla.SmartDate throws on text it cannot read as a date. The bare catch also swallows any
    /// exception raised by the OrderDate setter itself.
    /// </summary>
    protected virtual void SetOrderDate(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      try {
        newEntity.OrderDate = new Csla.SmartDate(rawData);
      }
      catch {
        // Do nothing, the value remains default.
      }
    }

    protected virtual void SetOrderNumber(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.OrderNumber = rawData;
    }

    protected virtual void SetOrderRemarks(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.OrderRemarks = rawData;
    }

    /// <summary>
    /// Parsed the same way as the exchange rate: candidate currencies come from the current and
    /// previous record, and a failed parse silently leaves OrderExtra unchanged.
    /// </summary>
    protected virtual void SetOrderExtra(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      decimal Temp;
      if (ImpExpHelper.TryParseDecimal(rawData, out Temp, GetCandidateCurrencies(newEntity, oldEntity)))
        newEntity.OrderExtra = Temp;
    }

    /// <summary>
    /// An unreadable due date leaves DueDate unchanged, just as an unreadable order date does.
    /// Nothing prevents the due date from being earlier than the order date.
    /// </summary>
    protected virtual void SetDueDate(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      try {
        newEntity.DueDate = new Csla.SmartDate(rawData);
      }
      catch {
        // Do nothing, the value remains default.
      }
    }

    /// <summary>
    /// DatePaid and AmountPaid are parsed on their own. A row can therefore end up with a paid date
    /// but no parsed amount, or the reverse.
    /// </summary>
    protected virtual void SetDatePaid(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      try {
        newEntity.DatePaid = new Csla.SmartDate(rawData);
      }
      catch {
        // Do nothing, the value remains default.
      }
    }

    /// <summary>
    /// AmountPaid takes the same currency candidates as the other money fields. A cell that fails
    /// to parse leaves the default amount.
    /// </summary>
    protected virtual void SetAmountPaid(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      decimal Temp;
      if (ImpExpHelper.TryParseDecimal(rawData, out Temp, GetCandidateCurrencies(newEntity, oldEntity)))
        newEntity.AmountPaid = Temp;
    }

    /// <summary>
    /// Uses the same parse-or-keep-default rule as the other date setters. Any exception from the
    /// SmartDate constructor or the property setter is dropped.
    /// </summary>
    protected virtual void SetRequestShipDate(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      try {
        newEntity.RequestShipDate = new Csla.SmartDate(rawData);
      }
      catch {
        // Do nothing, the value remains default.
      }
    }

    protected virtual void SetVendorOrderNumber(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.VendorOrderNumber = rawData;
    }

    /// <summary>
    /// The payment method is stored as free text and is not checked against any list here.
    /// </summary>
    protected virtual void SetPaymentMethod(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      newEntity.PaymentMethod = rawData;
    }

    /// <summary>
    /// The tax rates are parsed with the same currency candidates as the money fields, so the same
    /// currency lookup applies to them too.
    /// </summary>
    protected virtual void SetTax1Rate(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      decimal Temp;
      if (ImpExpHelper.TryParseDecimal(rawData, out Temp, GetCandidateCurrencies(newEntity, oldEntity)))
        newEntity.Tax1Rate = Temp;
    }

    /// <summary>
    /// Tax2Rate is parsed on its own. How it is combined with Tax1Rate depends on the
    /// CalculateTax2OnTax1 column, which has its own setter.
    /// </summary>
    protected virtual void SetTax2Rate(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData
      , ImpExpImportDataPurchaseOrder oldEntity) {
      decimal Temp;
      if (ImpExpHelper.TryParseDecimal(rawData, out Temp, GetCandidateCurrencies(newEntity, oldEntity)))
        newEntity.Tax2Rate = Temp;
    }

    #endregion
  }

  #endregion
}

/*
 * Turns purchase-order data into printable purchasing documents: a purchase order, purchase
 * invoice, purchase return and receiving note, each as a filled PrtGenericDocBO.
 * DoAfterCopyFromPurchaseOrder copies a PurchaseOrder's display strings into private fields, and
 * the read-only getters then expose them to the builders. Each GetGenericDocBO method runs the
 * same private fill helpers for the header box, addresses, contact, custom fields and one-row
 * table. It then adds one line item per line of the matching list and writes the totals block.
 * Every fixed label passes through a capitalization wrapper that returns the text unchanged when
 * no handler is set.
 */
using System.Collections.Generic;

using Csla;
using Csla.Data;
using Csla.Validation;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintPurchaseOrder : GenPrintPurchaseOrder
    {
        /// <summary>
        /// May be null, either when the launcher returns none or when a caller sets it so; every
        /// casing wrapper below then passes text through unchanged.
        /// </summary>
        private IPrintCapitalizationHandler _CapitalizationHandler;
        private string _StrOrderStatus;
        private string _StrVendorName;
        private string _StrPaymentTermsName;
        private string _StrOrderTaxCodeName;
        private string _FormattedVendorAddress1;
        private string _FormattedVendorAddress2;
        private string _FormattedVendorAddress3;
        private string _FormattedVendorAddress4;
        private string _FormattedVendorAddress5;
        private string _FormattedShipToAddress1;
        private string _FormattedShipToAddress2;
        private string _FormattedShipToAddress3;
        private string _FormattedShipToAddress4;
        private string _FormattedShipToAddress5;
        /// <summary>
        /// Starts as an empty string, so Fax never returns null before DoAfterCopyFromPurchaseOrder
        /// runs. The other copied strings stay null until then.
        /// </summary>
        private string _Fax = string.Empty;

        /// <summary>
        /// Not copied from the order; the caller sets it through the property, and the receiving
        /// note prints it as the Received Date cell.
        /// </summary>
        protected string _StrReceiveDateForReceivingNote = string.Empty;

        /// <summary>
        /// Money is formatted in the order's own currency. The line class reaches this same
        /// CurrencyId through Parent.Parent.
        /// </summary>
        protected override int? GetDefaultForeignCurrencyId()
        {
            return this.CurrencyId;
        }

        /// <summary>
        /// Both constructors fetch the casing handler from PrintManipulatorLauncher, so labels are
        /// cased the same way however the object is built.
        /// </summary>
        public PrintPurchaseOrder(PurchaseOrder o) : base(o)
        {
            _CapitalizationHandler = PrintManipulatorLauncher.GetManipulator();
        }

        public PrintPurchaseOrder()
        {
            _CapitalizationHandler = PrintManipulatorLauncher.GetManipulator();
        }

        /// <summary>
        /// Changing the handler affects every later label and the handler passed to
        /// LoadCommonHeaderFooter, so set it before calling a GetGenericDocBO method.
        /// </summary>
        public IPrintCapitalizationHandler CapitalizationHandler
        {
            get
            {
                return _CapitalizationHandler;
            }
            set
            {
                _CapitalizationHandler = value;
            }
        }

        /// <summary>
        /// The six casing methods all follow this shape: a null handler returns the input as it is,
        /// otherwise the matching handler method decides the casing. Each label family (title,
        /// column header, summary, misc, other, header box) maps to its own handler call.
        /// </summary>
        public string TitleFieldCase(string title)
        {
            if (this._CapitalizationHandler == null)
            {
                return title;
            }
            return this._CapitalizationHandler.TitleFieldCase(title);
        }

        public string ColumnHeaderCase(string columnHeader)
        {
            if (this._CapitalizationHandler == null)
            {
                return columnHeader;
            }
            return this._CapitalizationHandler.ColumnHeaderCase(columnHeader);
        }

        public string SummaryFieldCase(string summaryField)
        {
            if (this._CapitalizationHandler == null)
            {
                return summaryField;
            }
            return this._CapitalizationHandler.SummaryFieldCase(summaryField);
        }

        public string MiscFieldCase(string miscField)
        {
            if (this._CapitalizationHandler == null)
            {
                return miscField;
            }
            return this._CapitalizationHandler.MiscFieldCase(miscField);
        }

        public string OtherFieldCase(string otherField)
        {
            if (this._CapitalizationHandler == null)
            {
                return otherField;
            }
            return this._CapitalizationHandler.OtherFieldCase(otherField);
        }

        public string HeaderBoxCase(string headerBoxField)
        {
            if (this._CapitalizationHandler == null)
            {
                return headerBoxField;
            }
            return this._CapitalizationHandler.HeaderBoxCase(headerBoxField);
        }

        /// <summary>
        /// Each of these getters returns the value copied by DoAfterCopyFromPurchaseOrder and is
        /// null if that copy never ran.
        /// </summary>
        public string StrOrderStatus
        {
            get
            {
                return _StrOrderStatus;
            }
        }

        public string StrVendorName
        {
            get
            {
                return _StrVendorName;
            }
        }

        public string StrPaymentTermsName
        {
            get
            {
                return _StrPaymentTermsName;
            }
        }

        public string StrOrderTaxCodeName
        {
            get
            {
                return _StrOrderTaxCodeName;
            }
        }

        /// <summary>
        /// The five vendor lines become TopLeftAddr1 to TopLeftAddr5 under the vendor name in
        /// PrintFillVendorAddress.
        /// </summary>
        public string FormattedVendorAddress1
        {
            get
            {
                return _FormattedVendorAddress1;
            }
        }

        public string FormattedVendorAddress2
        {
            get
            {
                return _FormattedVendorAddress2;
            }
        }

        public string FormattedVendorAddress3
        {
            get
            {
                return _FormattedVendorAddress3;
            }
        }

        public string FormattedVendorAddress4
        {
            get
            {
                return _FormattedVendorAddress4;
            }
        }

        public string FormattedVendorAddress5
        {
            get
            {
                return _FormattedVendorAddress5;
            }
        }

        /// <summary>
        /// The five ship-to lines are printed only when ShowShipping is true, as TopRightAddr1 to
        /// TopRightAddr5.
        /// </summary>
        public string FormattedShipToAddress1
        {
            get
            {
                return _FormattedShipToAddress1;
            }
        }

        public string FormattedShipToAddress2
        {
            get
            {
                return _FormattedShipToAddress2;
            }
        }

        public string FormattedShipToAddress3
        {
            get
            {
                return _FormattedShipToAddress3;
            }
        }

        public string FormattedShipToAddress4
        {
            get
            {
                return _FormattedShipToAddress4;
            }
        }

        public string FormattedShipToAddress5
        {
            get
            {
                return _FormattedShipToAddress5;
            }
        }

        /// <summary>
        /// Read live from Company.Instance on each call rather than copied. It serves as the
        /// fallback ship-to name when the order has none.
        /// </summary>
        public string StrCompanyName
        {
          get
          {
              return Company.Instance.Name;
          }
        }

        public string Fax
        {
            get
            {
                return _Fax;
            }
        }

        /// <summary>
        /// True when either the second tax name or its rate is non-empty by Util.IsEmpty. For
        /// example, both empty gives false, and the three Tax2 string overrides below then return
        /// an empty string.
        /// </summary>
        public bool ShowTax2
        {
          get
          {
              return (!Util.IsEmpty(this._Tax2Name) || !Util.IsEmpty(this._Tax2Rate));
          }
        }

        /// <summary>
        /// Blanks the base text when the second tax is not configured. The builders separately
        /// blank tax2 when Tax2Name is empty and the amount is zero.
        /// </summary>
        public override string StrOrderTax2
        { 
           get
           {
              if (ShowTax2)
              {
                 return base.StrOrderTax2;
              }
              else
              {
                 return "";
              }
           }
        }
        
        public override string StrPaymentTax2
        { 
           get
           {
              if (ShowTax2)
              {
                 return base.StrPaymentTax2;
              }
              else
              {
                 return "";
              }
           }
        }
        
        public override string StrReturnTax2
        { 
           get
           {
              if (ShowTax2)
              {
                 return base.StrReturnTax2;
              }
              else
              {
                 return "";
              }
           }
        }

        /// <summary>
        /// Settable because nothing here derives it. Set it before GetGenericDocBOForReceivingNote,
        /// or the Received Date cell prints empty.
        /// </summary>
        public string StrReceiveDateForReceivingNote
        {
            get
            {
                return _StrReceiveDateForReceivingNote;
            }
            set
            {
                this._StrReceiveDateForReceivingNote = value;
            }
        }

        /// <summary>
        /// Copies the order's display strings so the builders can read them without the
        /// PurchaseOrder. ShipToCompanyName is written through the base property, and every other
        /// value goes into this class's private fields.
        /// </summary>
        public override void DoAfterCopyFromPurchaseOrder(PurchaseOrder o)
        {
            this._StrOrderStatus = o.StrOrderStatus;
            this._StrVendorName = o.StrVendorName;
            this._StrPaymentTermsName = o.StrPaymentTermsName;
            this._StrOrderTaxCodeName = o.StrOrderTaxCodeName;
            this._FormattedVendorAddress1 = o.FormattedVendorAddress1;
            this._FormattedVendorAddress2 = o.FormattedVendorAddress2;
            this._FormattedVendorAddress3 = o.FormattedVendorAddress3;
            this._FormattedVendorAddress4 = o.FormattedVendorAddress4;
            this._FormattedVendorAddress5 = o.FormattedVendorAddress5;
            this.ShipToCompanyName = o.ShipToCompanyName;
            this._FormattedShipToAddress1 = o.FormattedShipToAddress1;
            this._FormattedShipToAddress2 = o.FormattedShipToAddress2;
            this._FormattedShipToAddress3 = o.FormattedShipToAddress3;
            this._FormattedShipToAddress4 = o.FormattedShipToAddress4;
            this._FormattedShipToAddress5 = o.FormattedShipToAddress5;
            this._Fax = o.Fax;
        }

        /// <summary>
        /// Makes the receiving note print the order's remarks. Without this call, whatever
        /// ReceiveRemarks already holds is printed.
        /// </summary>
        public void PrepareReceivingNoteForSW()
        {
            this.ReceiveRemarks = this.OrderRemarks;
        }

        /// <summary>
        /// Rebuilds the invoice lines and totals from the order so
        /// GetGenericDocBOForPurchaseInvoice prints the order's content. The list is cleared first,
        /// so calling this twice does not duplicate lines.
        /// </summary>
        public void PrepareInvoiceForSW()
        {
            try
            {
            	// The list is unlocked for editing and locked again in the finally block, so it is
            	// read-only afterwards even if a copy step throws.
            	this.PrintPurchaseOrderPaymentLineList.SetReadOnly(false);
            	this.PrintPurchaseOrderPaymentLineList.Clear();
            	// Adds exactly one payment line per order line, in the same order, copying each
            	// field individually.
            	foreach (PrintPurchaseOrderLine ol in this.PrintPurchaseOrderLineList)
                {
            		PrintPurchaseOrderPaymentLine npl = this.PrintPurchaseOrderPaymentLineList.AddNewItem();
            		
            		npl.ProdId = ol.ProdId;
            		npl.Description = ol.Description;
           		    npl.Discount = ol.Discount;
                    npl.DiscountIsPercent = ol.DiscountIsPercent;
                    npl.ItemTaxCodeId = ol.ItemTaxCodeId;
                    npl.Quantity = ol.Quantity;
                    npl.QuantityUom = ol.QuantityUom;
                    // QuantityDisplay moves through Get/Set methods rather than a property, using
                    // the accessor on PrintPurchaseOrderLine.
                    npl.SetQuantityDisplay(ol.GetQuantityDisplay());
            		npl.SubTotal = ol.SubTotal;
            		npl.UnitPrice = ol.UnitPrice;
                }
            }
            finally
            {
            	this.PrintPurchaseOrderPaymentLineList.SetReadOnly(true);
            }
		
            // The header-level payment figures mirror the order figures one for one.
            this.PaymentRemarks = this.OrderRemarks;
            this.PaymentSubtotal = this.OrderSubTotal;
            this.PaymentTax1 = this.OrderTax1;
            this.PaymentTax2 = this.OrderTax2;
            this.PaymentExtra = this.OrderExtra;
            this.PaymentTotal = this.OrderTotal;
            // Balance is the order total minus what has been paid. For example, OrderTotal 500 and
            // AmountPaid 200 give 300, and nothing here floors a negative result.
            this.PaymentBalance = this.OrderTotal - this.AmountPaid;
        }

        #region GetGenericDocBO
        /// <summary>
        /// Header box slot 1 holds the order number and slot 2 the order date; every document type
        /// uses the same pair.
        /// </summary>
        private void PrintFillHeaderBox(PrtGenericDocBO bo)
        {
        	bo.HdrBoxField1Lbl = HeaderBoxCase("Order #");
        	bo.HdrBoxField1 = this.OrderNumber;
        	bo.HdrBoxField2Lbl = HeaderBoxCase("Date");
        	bo.HdrBoxField2 = this.StrOrderDate;
        }
        
        /// <summary>
        /// The vendor block fills the top-left address area with the vendor name in bold over the
        /// five formatted lines.
        /// </summary>
        private void PrintFillVendorAddress(PrtGenericDocBO bo)
        {
        	bo.TopLeftAddrLbl = OtherFieldCase("Vendor Address");
        	bo.TopLeftAddrBold = this.StrVendorName;
        	bo.TopLeftAddr1 = this.FormattedVendorAddress1;
        	bo.TopLeftAddr2 = this.FormattedVendorAddress2;
        	bo.TopLeftAddr3 = this.FormattedVendorAddress3;
        	bo.TopLeftAddr4 = this.FormattedVendorAddress4;
        	bo.TopLeftAddr5 = this.FormattedVendorAddress5;
        }
        
        /// <summary>
        /// When ShowShipping is false, nothing is written and the top-right address fields keep the
        /// defaults of the new PrtGenericDocBO.
        /// </summary>
        private void PrintFillShipToAddress(PrtGenericDocBO bo)
        {
        	if (ShowShipping)
            {
            	bo.TopRightAddrLbl = OtherFieldCase("Ship-To Address");
                // An empty ship-to company name falls back to this company's own name.
                bo.TopRightAddrBold = Util.IsEmpty(this.ShipToCompanyName) ? this.StrCompanyName : this.ShipToCompanyName;
                bo.TopRightAddr1 = this.FormattedShipToAddress1;
                bo.TopRightAddr2 = this.FormattedShipToAddress2;
                bo.TopRightAddr3 = this.FormattedShipToAddress3;
                bo.TopRightAddr4 = this.FormattedShipToAddress4;
                bo.TopRightAddr5 = this.FormattedShipToAddress5;
            }
        }
        
        /// <summary>
        /// The Fax value comes from the copied _Fax field, while Contact and Phone come from this
        /// object's own properties.
        /// </summary>
        private void PrintFillContactInfo(PrtGenericDocBO bo)
        {
            bo.TopLeftMisc1Lbl = MiscFieldCase("Contact");
        	bo.TopLeftMisc1 = this.ContactName;
        	bo.TopLeftMisc2Lbl = MiscFieldCase("Phone");
        	bo.TopLeftMisc2 = this.Phone;
        	bo.TopLeftMisc3Lbl = MiscFieldCase("Fax");
        	bo.TopLeftMisc3 = this.Fax;
        }
        
        /// <summary>
        /// The custom labels are written as they are, without passing through any casing wrapper.
        /// </summary>
        private void PrintFillCustomFields(PrtGenericDocBO bo)
        {
        	bo.TopRightMisc1Lbl = this.StrCustom1Label;
			bo.TopRightMisc1 = this.Custom1;
			bo.TopRightMisc2Lbl = this.StrCustom2Label;
			bo.TopRightMisc2 = this.Custom2;
			bo.TopRightMisc3Lbl = this.StrCustom3Label;
			bo.TopRightMisc3 = this.Custom3;
        }
        
        /// <summary>
        /// The four header/data pairs are written positionally into the one-row table's cells 1 to
        /// 4, so the argument order decides the column order.
        /// </summary>
        private void PrintFillOneRowTable(string col1Label, string col1Data, string col2Label, string col2Data,
            string col3Label, string col3Data, string col4Label, string col4Data, PrtGenericDocBO bo)
        {
        	bo.Top1RowTblCol1Hdr = col1Label;
        	bo.Top1RowTblCol1Data = col1Data;
        	bo.Top2RowTblCol2Hdr = col2Label;
        	bo.Top2RowTblCol2Data = col2Data;
        	bo.Top3RowTblCol3Hdr = col3Label;
        	bo.Top3RowTblCol3Data = col3Data;
        	bo.Top4RowTblCol4Hdr = col4Label;
        	bo.Top4RowTblCol4Data = col4Data;
        }
        
        /// <summary>
        /// Fills the right-hand totals column. Slot 1 is always the sub-total and slot 5 the bold
        /// total, while slots 2 to 4 change order with TaxOnShipping.
        /// </summary>
        private void PrintFillTotals(string subTotal, string frieght, string tax1, string tax2, string total,
            PrtGenericDocBO bo)
        {
        	bo.BottomRightTotal1Lbl = SummaryFieldCase("Sub-Total");
        	bo.BottomRightTotal1 = subTotal;
        	
            // When shipping is taxed, freight comes right after the sub-total, ahead of the taxes
            // (freight 2, tax1 3, tax2 4). Otherwise the taxes come first and freight is last
            // (tax1 2, tax2 3, freight 4).
            if (this.TaxOnShipping)
            {
            	bo.BottomRightTotal2Lbl = SummaryFieldCase("Freight");
            	bo.BottomRightTotal2 = frieght;
                // The tax labels are the raw Tax1Name and Tax2Name values and are not passed
                // through SummaryFieldCase.
                bo.BottomRightTotal3Lbl = Tax1Name;
            	bo.BottomRightTotal3 = tax1;
            	bo.BottomRightTotal4Lbl = Tax2Name;
            	bo.BottomRightTotal4 = tax2;
            }
            else
            {
            	bo.BottomRightTotal2Lbl = Tax1Name;
            	bo.BottomRightTotal2 = tax1;
            	bo.BottomRightTotal3Lbl = Tax2Name;
            	bo.BottomRightTotal3 = tax2;
            	bo.BottomRightTotal4Lbl = SummaryFieldCase("Freight");
            	bo.BottomRightTotal4 = frieght;
            }
            
            bo.BottomRightTotalBold5Lbl = SummaryFieldCase("Total");
        	bo.BottomRightTotalBold5 = total;
        }

        /// <summary>
        /// Builds the purchase-order printout from the order lines and the Order* totals. docCols
        /// supplies the on-screen width of each line-item column by position.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPurchaseOrder(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo = new PrtGenericDocBO();
            
            bo.DocModule = PrtGenericDocBO.Module.Purchasing;
            
            // Passing the same handler lets the shared header and footer use the same casing as
            // the labels set here.
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            
            // Only the purchase-order builder sets the Tel, Email and Fax header labels. The other
            // builders leave whatever LoadCommonHeaderFooter sets.
            bo.HdrTelLbl = OtherFieldCase("Tel");
            bo.HdrEmailLbl = OtherFieldCase("Email");
            bo.HdrFaxLbl = OtherFieldCase("Fax");
            bo.HdrDocTitle = TitleFieldCase("Purchase Order");
            
            PrintFillHeaderBox(bo);
            PrintFillVendorAddress(bo);
            PrintFillShipToAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            
            // one row table
            PrintFillOneRowTable(
            	OtherFieldCase("Vendor Order Number"), this.VendorOrderNumber,
				OtherFieldCase("Carrier"), this.Carrier,
				OtherFieldCase("Requested Ship Date"), this.StrRequestShipDate,
				OtherFieldCase("Payment Terms"), this.StrPaymentTermsName,
				bo);
            
            // The vendor code column is shown if at least one line has a non-empty code. It is
            // decided once for the whole list so every row carries the same set of columns.
            bool foundVendorItemCode = false;
            foreach (PrintPurchaseOrderLine o in this.PrintPurchaseOrderLineList)
            {
                if (!string.IsNullOrEmpty(o.VendorItemCode))
                {
                    foundVendorItemCode = true;
                    break;
                }
            }

            // The discount column is shown if any line has a nonzero discount; with all discounts
            // zero it is hidden on every row.
            bool foundDiscount = false;
            foreach(PrintPurchaseOrderLine o in this.PrintPurchaseOrderLineList)
            {
            	if(o.Discount != 0)
            	{
            		foundDiscount = true;
            		break;
            	}
            }
            
            // Each row passes eight columns as header, value, alignment, visibility and width.
            // docCols.Columns is read at indexes 0 to 7, so it must hold at least eight entries.
            foreach (PrintPurchaseOrderLine o in this.PrintPurchaseOrderLineList)
            {
                bo.PrintFillAddLineItem(
                	ColumnHeaderCase("Item"), o.ItemName, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					true,
					docCols.Columns[0].ScreenWidth,
                	ColumnHeaderCase("Description"), o.Description, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					CompanyPreferences.Instance.ShowDescription,
					docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Vendor Product Code"), o.VendorItemCode, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					foundVendorItemCode,
					docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Quantity"), o.StrQuantityStruct, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[3].ScreenWidth,
                    ColumnHeaderCase("Unit Price"), o.StrUnitPrice, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[4].ScreenWidth,
                    ColumnHeaderCase("Discount"), o.StrDiscount, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					foundDiscount,
					docCols.Columns[5].ScreenWidth,
                    ColumnHeaderCase("Tax Code"), o.StrItemTaxCodeName, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					CompanyPreferences.Instance.ShowItemTax,
					docCols.Columns[6].ScreenWidth,
                    ColumnHeaderCase("Sub-Total"), o.StrSubTotal, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[7].ScreenWidth);
            }
            
            // footer
            bo.BottomLeftRemarksLbl = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks = this.OrderRemarks;
	            
            // A tax amount is blanked only when its name is empty and its amount is zero. For
            // example, an empty Tax1Name with OrderTax1 0 prints nothing, but an empty Tax1Name
            // with OrderTax1 5 still prints the amount.
            string tax1 = this.StrOrderTax1;
            string tax2 = this.StrOrderTax2;
  
            if (string.IsNullOrEmpty(Tax1Name) && OrderTax1 == 0)
            {
                tax1 = "";
            }
            	
            if (string.IsNullOrEmpty(Tax2Name) && OrderTax2 == 0)
            {
                tax2 = "";
            }
            // OrderExtra is what fills the Freight slot.
            PrintFillTotals(StrOrderSubTotal, StrOrderExtra, tax1, tax2, StrOrderTotal, bo);
            	
            return bo;
        }

        /// <summary>
        /// Builds the invoice printout from the payment lines and Payment* totals, which
        /// PrepareInvoiceForSW fills from the order. Apart from its title, it has no Tel/Email/Fax
        /// labels.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPurchaseInvoice(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo = new PrtGenericDocBO();
            
            bo.DocModule = PrtGenericDocBO.Module.Purchasing;
            
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            
            bo.HdrDocTitle = TitleFieldCase("Purchase Invoice");
            
            PrintFillHeaderBox(bo);
            PrintFillVendorAddress(bo);
            PrintFillShipToAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            
            // one row table
            PrintFillOneRowTable(
            	OtherFieldCase("Vendor Order Number"), this.VendorOrderNumber,
				OtherFieldCase("Carrier"), this.Carrier,
				OtherFieldCase("Requested Ship Date"), this.StrRequestShipDate,
				OtherFieldCase("Payment Terms"), this.StrPaymentTermsName,
				bo);
            
            bool foundVendorItemCode = false;
            foreach (PrintPurchaseOrderPaymentLine o in this.PrintPurchaseOrderPaymentLineList)
            {
                if (!string.IsNullOrEmpty(o.VendorItemCode))
                {
                    foundVendorItemCode = true;
                    break;
                }
            }

            bool foundDiscount = false;
            foreach (PrintPurchaseOrderPaymentLine o in this.PrintPurchaseOrderPaymentLineList)
            {
                if (o.Discount != 0)
                {
                    foundDiscount = true;
                    break;
                }
            }

            foreach (PrintPurchaseOrderPaymentLine o in this.PrintPurchaseOrderPaymentLineList)
            {
                bo.PrintFillAddLineItem(
                	ColumnHeaderCase("Item"), o.ItemName, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					true,
					docCols.Columns[0].ScreenWidth,
                	ColumnHeaderCase("Description"), o.Description, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					CompanyPreferences.Instance.ShowDescription,
					docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Vendor Product Code"), o.VendorItemCode, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					foundVendorItemCode,
					docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Quantity"), o.StrQuantityStruct, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[3].ScreenWidth,
                    ColumnHeaderCase("Unit Price"), o.StrUnitPrice, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[4].ScreenWidth,
                    ColumnHeaderCase("Discount"), o.StrDiscount, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					foundDiscount,
					docCols.Columns[5].ScreenWidth,
                    ColumnHeaderCase("Tax Code"), o.StrItemTaxCodeName, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					CompanyPreferences.Instance.ShowItemTax,
					docCols.Columns[6].ScreenWidth,
                    ColumnHeaderCase("Sub-Total"), o.StrSubTotal, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[7].ScreenWidth);
            }

            // footer
            bo.BottomLeftRemarksLbl = OtherFieldCase("Remarks");
            // The remarks come from PaymentRemarks, which PrepareInvoiceForSW copies from
            // OrderRemarks.
            bo.BottomLeftRemarks = this.PaymentRemarks;
            
            string tax1 = this.StrPaymentTax1;
            string tax2 = this.StrPaymentTax2;

            if (string.IsNullOrEmpty(Tax1Name) && PaymentTax1 == 0)
            {
                tax1 = "";
            }

            if (string.IsNullOrEmpty(Tax2Name) && PaymentTax2 == 0)
            {
                tax2 = "";
            }
            
            PrintFillTotals(StrPaymentSubtotal, StrPaymentExtra, tax1, tax2, StrPaymentTotal, bo);

            // Paid goes in slot 6 and the bold Balance in slot 8, leaving slot 7 unset.
            bo.BottomRightTotal6Lbl = SummaryFieldCase("Paid");
            bo.BottomRightTotal6 = this.StrAmountPaid;
            bo.BottomRightTotalBold8Lbl = SummaryFieldCase("Balance");
            bo.BottomRightTotalBold8 = this.StrPaymentBalance;

            return bo;
        }

        /// <summary>
        /// Builds the return printout from the return lines and Return* totals in the same layout
        /// as the order, then adds fee, refund and credit rows.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPurchaseReturn(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo = new PrtGenericDocBO();
            
            bo.DocModule = PrtGenericDocBO.Module.Purchasing;
            
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            
            bo.HdrDocTitle = TitleFieldCase("Purchase Return");
            
            PrintFillHeaderBox(bo);
            PrintFillVendorAddress(bo);
            PrintFillShipToAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);

            // one row table
            PrintFillOneRowTable(
            	OtherFieldCase("Vendor Order Number"), this.VendorOrderNumber,
				OtherFieldCase("Carrier"), this.Carrier,
				OtherFieldCase("Requested Ship Date"), this.StrRequestShipDate,
				OtherFieldCase("Payment Terms"), this.StrPaymentTermsName,
				bo);
            
            bool foundVendorItemCode = false;
            foreach (PrintPurchaseOrderReturnLine o in this.PrintPurchaseOrderReturnLineList)
            {
                if (!string.IsNullOrEmpty(o.VendorItemCode))
                {
                    foundVendorItemCode = true;
                    break;
                }
            }

            bool foundDiscount = false;
            foreach (PrintPurchaseOrderReturnLine o in this.PrintPurchaseOrderReturnLineList)
            {
                if (o.Discount != 0)
                {
                    foundDiscount = true;
                    break;
                }
            }

            foreach (PrintPurchaseOrderReturnLine o in this.PrintPurchaseOrderReturnLineList)
            {
                bo.PrintFillAddLineItem(
                	ColumnHeaderCase("Item"), o.ItemName, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					true,
					docCols.Columns[0].ScreenWidth,
                	ColumnHeaderCase("Description"), o.Description, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					CompanyPreferences.Instance.ShowDescription,
					docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Vendor Product Code"), o.VendorItemCode, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					foundVendorItemCode,
					docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Quantity"), o.StrQuantityStruct, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[3].ScreenWidth,
                    ColumnHeaderCase("Unit Price"), o.StrUnitPrice, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[4].ScreenWidth,
                    ColumnHeaderCase("Discount"), o.StrDiscount, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					foundDiscount,
					docCols.Columns[5].ScreenWidth,
                    ColumnHeaderCase("Tax Code"), o.StrItemTaxCodeName, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					CompanyPreferences.Instance.ShowItemTax,
					docCols.Columns[6].ScreenWidth,
                    ColumnHeaderCase("Sub-Total"), o.StrSubTotal, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[7].ScreenWidth);
            }

            // footer
            bo.BottomLeftRemarksLbl = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks = this.ReturnRemarks;
            
            string tax1 = this.StrReturnTax1;
            // StrReturnTax2 is already empty when ShowTax2 is false.
            string tax2 = this.StrReturnTax2;

            if (string.IsNullOrEmpty(Tax1Name) && ReturnTax1 == 0)
            {
                tax1 = "";
            }

            if (string.IsNullOrEmpty(Tax2Name) && ReturnTax2 == 0)
            {
                tax2 = "";
            }
            
            PrintFillTotals(StrReturnSubTotal, StrReturnExtra, tax1, tax2, StrReturnTotal, bo);

            // Slots 6 to 8 hold the fee, the refunded amount and the bold credit.
            bo.BottomRightTotal6Lbl = SummaryFieldCase("Fee");
            bo.BottomRightTotal6 = this.StrReturnFee;
            bo.BottomRightTotal7Lbl = SummaryFieldCase("Refunded");
            bo.BottomRightTotal7 = this.StrReturnRefunded;
            bo.BottomRightTotalBold8Lbl = SummaryFieldCase("Credit");
            bo.BottomRightTotalBold8 = this.StrReturnCredit;

            return bo;
        }
        
        /// <summary>
        /// The lines to print come from the caller's list rather than from this object, so the
        /// caller chooses which receive lines appear. The receiving note has no price, discount or
        /// tax columns.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForReceivingNote(PrintedDocumentColumns docCols, List<PrintPurchaseOrderReceiveLine> list)
        {
        	PrtGenericDocBO bo = new PrtGenericDocBO();
            
            bo.DocModule = PrtGenericDocBO.Module.Purchasing;
            
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            
            bo.HdrDocTitle = TitleFieldCase("Receiving Note");
            
            PrintFillHeaderBox(bo);
            PrintFillVendorAddress(bo);
            PrintFillShipToAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            
             // one row table
            PrintFillOneRowTable(
            	OtherFieldCase("Vendor Order Number"), this.VendorOrderNumber,
				OtherFieldCase("Carrier"), this.Carrier,
				OtherFieldCase("Requested Ship Date"), this.StrRequestShipDate,
				OtherFieldCase("Received Date"), this.StrReceiveDateForReceivingNote,
				bo);
            
            // The vendor code column appears if any passed line has a code. An empty list adds no
            // rows and gives a total of zero.
            bool foundVendorItemCode = false;
            foreach (PrintPurchaseOrderReceiveLine o in list)
            {
                if (!string.IsNullOrEmpty(o.VendorItemCode))
                {
                    foundVendorItemCode = true;
                    break;
                }
            }
            
            // Sums Quantity over every passed line whatever its received flag. For example, lines
            // of 3 and 2 give a total of 5.
            decimal TotalReceived = 0;
            foreach(PrintPurchaseOrderReceiveLine o in list)
            {
                TotalReceived += o.Quantity;
            	// The eighth column is passed empty and hidden, with width -1, so only
            	// docCols.Columns 0 to 6 are read here.
            	bo.PrintFillAddLineItem(
                	ColumnHeaderCase("Item"), o.ItemName, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					true,
					docCols.Columns[0].ScreenWidth,
                	ColumnHeaderCase("Description"), o.Description, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					CompanyPreferences.Instance.ShowDescription,
					docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Vendor Product Code"), o.VendorItemCode, PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
					foundVendorItemCode,
					docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Quantity"), o.StrQuantityStruct, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[3].ScreenWidth,
					ColumnHeaderCase("Location"), o.StrLocationName, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[4].ScreenWidth,
					ColumnHeaderCase("Sublocation"), o.Sublocation, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					CompanyPreferences.Instance.ShowSublocation,
					docCols.Columns[5].ScreenWidth,
					ColumnHeaderCase("Received"), o.StrIsReceived, PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					true,
					docCols.Columns[6].ScreenWidth,
                    "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
					false, -1);
            }
            
            // footer
            bo.BottomLeftRemarksLbl = OtherFieldCase("Remarks");
            // ReceiveRemarks is whatever PrepareReceivingNoteForSW or another caller left in it.
            bo.BottomLeftRemarks = this.ReceiveRemarks;
            bo.BottomRightTotal1Lbl = SummaryFieldCase("Total Qty");
            // The summed quantity is printed through StringUtil.GetQuantity in the Total Qty slot.
            bo.BottomRightTotal1 = Renrenex.Rapid.Base.StringUtil.GetQuantity(TotalReceived);
        	
            return bo;
        }
        #endregion
    }
}

/*
 * Turns one sales order into print-ready layout objects for receipts, invoices, credit notes,
 * quotes, sales orders, box labels, box content lists, packing slips and pick lists.
 * DoAfterCopyFromSalesOrder copies display strings and formatted addresses from a SalesOrder, and
 * FormatAddresses can rebuild the addresses from raw parts. The Prepare...ForSW methods copy order
 * lines, totals or remarks into the invoice, picking, packing or shipping slots that a given
 * document reads. Each GetGenericDocBOFor... method creates a PrtGenericDocBO, loads the common
 * header and footer, and fills the header box, address blocks, one-row table, line items and
 * totals through shared private PrintFill helpers. Labels pass through capitalization methods that
 * forward to a handler, or return the text unchanged when that handler is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Keeps print state that is written in steps before a document is built: the capitalization
    /// handler, cached display strings, formatted address lines and the box and packing slip
    /// values. The Get methods only read this state, so whatever was last copied, formatted,
    /// prepared or set is what gets printed.
    /// </summary>
    public class PrintSalesOrder : GenPrintSalesOrder
    {
        /// <summary>
        /// May be null, because the public setter accepts any value; every *Case method checks for
        /// null before forwarding to it.
        /// </summary>
        private Renrenex.Rapid.Base.IPrintCapitalizationHandler _CapitalizationHandler;

        /// <summary>
        /// This field and the fourteen below stay null until DoAfterCopyFromSalesOrder copies them
        /// from an order. FormatAddresses can also overwrite the ten address lines, and whichever
        /// of the two ran last decides what prints.
        /// </summary>
        private string     _StrOrderStatus;
        private string     _StrCustomerName;
        private string     _StrPaymentTermsName;
        private string     _StrPricingSchemeName;
        private string     _StrOrderTaxCodeName;
        private string     _FormattedBillingAddress1;
        private string     _FormattedBillingAddress2;
        private string     _FormattedBillingAddress3;
        private string     _FormattedBillingAddress4;
        private string     _FormattedBillingAddress5;
        private string     _FormattedShippingAddress1;
        private string     _FormattedShippingAddress2;
        private string     _FormattedShippingAddress3;
        private string     _FormattedShippingAddress4;
        private string     _FormattedShippingAddress5;
        /// <summary>
        /// Starts as an empty string, unlike the cached strings above, so the Fax row of the
        /// contact block holds an empty string until an order is copied.
        /// </summary>
        private string     _Fax = string.Empty;
        
        /// <summary>
        /// These five protected fields start empty and are written only through their public
        /// properties and PreparePackingSlipForSW. The box label, box content list and packing slip
        /// builders read them.
        /// </summary>
        protected string   _ContainerNumberForBoxPalletLabel = string.Empty;
        protected string   _TotalContainerNumberForBoxPalletLabel = string.Empty;
        protected string   _StrShippedDateForPackingSlip = string.Empty;
        protected string   _CarrierForPackingSlip = string.Empty;
        protected string   _TrackingNumberForPackingSlip = string.Empty;

        /// <summary>
        /// Supplies the order's own CurrencyId as the default foreign currency id; a null
        /// CurrencyId is returned as null.
        /// </summary>
        protected override int? GetDefaultForeignCurrencyId()
        {
            return this.CurrencyId;
        }	
        
        /// <summary>
        /// Initialises from an existing order through the base constructor, then takes the
        /// capitalization handler from PrintManipulatorLauncher, after the base constructor has
        /// finished.
        /// </summary>
        public PrintSalesOrder(SalesOrder o) : base(o)
        {
            _CapitalizationHandler = PrintManipulatorLauncher.GetManipulator();
        }

        /// <summary>
        /// Parameterless form; it takes the handler from the same launcher, so label casing matches
        /// the order-based constructor.
        /// </summary>
        public PrintSalesOrder()
        {
            _CapitalizationHandler = PrintManipulatorLauncher.GetManipulator();
        }
        
        #region Formatting capitalization settings

        /// <summary>
        /// Each Get method passes this handler to LoadCommonHeaderFooter, so replacing it changes
        /// the casing of every label built afterwards, header and footer included. Setting it to
        /// null makes every *Case method return its input unchanged.
        /// </summary>
        public Renrenex.Rapid.Base.IPrintCapitalizationHandler CapitalizationHandler 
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
        
        public string TitleFieldCase(String title)
        {
            // This function should be used to prepare: Title of the document. This maps to Title of PrtGenericDocBO Class.
			// Returns the text unchanged if there is no capitalization handler.
			if (this._CapitalizationHandler == null) return title;
            return this._CapitalizationHandler.TitleFieldCase(title);
        }
        
        public string ColumnHeaderCase(String columnHeader)
        {
            // This function should be used to prepare: any Column Headers
			// such as: Item, Quantity, Description, Price, etc.
			// Returns the text unchanged if there is no capitalization handler.
			if (this._CapitalizationHandler == null) return columnHeader;
            return this._CapitalizationHandler.ColumnHeaderCase(columnHeader);
        }
        
        public string SummaryFieldCase(String summaryField)
        {
            // This function should be used to prepare: any summary fields e.g. total quantity, sub-total, tax, total, etc.
			// on the bottom right portion of the printed document.
            // Returns the text unchanged if there is no capitalization handler.
            if (this._CapitalizationHandler == null) return summaryField;
            return this._CapitalizationHandler.SummaryFieldCase(summaryField);
        }
        
        public string MiscFieldCase(String miscField)
        {
            // This function should be used to prepare: any fields that do not constitute an address
			// but are still found in the top left portion of the printed document. So this would include
			// attributes such as Contacts, Phone, Fax, Email, etc.
			// Returns the text unchanged if there is no capitalization handler.
			if (this._CapitalizationHandler == null) return miscField;
            return this._CapitalizationHandler.MiscFieldCase(miscField);
        }
        
        public string OtherFieldCase(String otherField)
        {
            // This function should be used to prepare:  any field that does not fit into the other cases, for example, Remarks, Bill To, Ship To.
			// Returns the text unchanged if there is no capitalization handler.
			if (this._CapitalizationHandler == null) return otherField;
            return this._CapitalizationHandler.OtherFieldCase(otherField);
        }
        
        public string HeaderBoxCase(String headerBoxField)
        {
            // This function should be used to prepare: the labels of the header box, for example, Order #, Date.
			// Returns the text unchanged if there is no capitalization handler.
			if (this._CapitalizationHandler == null) return headerBoxField;
            return this._CapitalizationHandler.HeaderBoxCase(headerBoxField);
        }
        #endregion
        
        #region Attributes that can be directly used without any work on its part
        
        /// <summary>
        /// Read-only views of the values cached by DoAfterCopyFromSalesOrder. StrCustomerName and
        /// StrPaymentTermsName also have setters, so the printed customer or payment terms text can
        /// be changed after the copy.
        /// </summary>
        public string   StrOrderStatus                      { get { return _StrOrderStatus; } }
        /// <summary>
        /// Feeds the bold billing name, the pick list customer line and the fallback for the
        /// shipping bold line, so setting it changes all three.
        /// </summary>
        public string   StrCustomerName                     
        { 
            get 
            { 
                return _StrCustomerName; 
            }
            set 
            { 
                _StrCustomerName = value; 
            }
        }
        /// <summary>
        /// Feeds the Payment Terms cell in the one-row table of invoices, quotes and sales orders.
        /// </summary>
        public string   StrPaymentTermsName 
        { 
            get 
            { 
                return _StrPaymentTermsName; 
            }
            set 
            { 
                _StrPaymentTermsName = value; 
            }
        }
        public string   StrPricingSchemeName                { get { return _StrPricingSchemeName; } }
        public string   StrOrderTaxCodeName                 { get { return _StrOrderTaxCodeName; } }
        public string   FormattedBillingAddress1            { get { return _FormattedBillingAddress1; } }
        public string   FormattedBillingAddress2            { get { return _FormattedBillingAddress2; } }
        public string   FormattedBillingAddress3            { get { return _FormattedBillingAddress3; } }
        public string   FormattedBillingAddress4            { get { return _FormattedBillingAddress4; } }
        public string   FormattedBillingAddress5            { get { return _FormattedBillingAddress5; } }
        public string   FormattedShippingAddress1           { get { return _FormattedShippingAddress1; } }
        public string   FormattedShippingAddress2           { get { return _FormattedShippingAddress2; } }
        public string   FormattedShippingAddress3           { get { return _FormattedShippingAddress3; } }
        public string   FormattedShippingAddress4           { get { return _FormattedShippingAddress4; } }
        public string   FormattedShippingAddress5           { get { return _FormattedShippingAddress5; } }

        #endregion

        /// <summary>
        /// Writes the inherited _DueDate field directly and accepts null to clear it.
        /// </summary>
        public void SetDueDate(SmartDate? value)
        {
            _DueDate = value; 
        }
        /// <summary>
        /// True unless Util.IsEmpty reports both the second tax name and the second tax rate as
        /// empty. For example, an empty name with a rate of 5 still gives true, so the tax 2
        /// strings are kept.
        /// </summary>
        public bool ShowTax2 
        { 
            get 
            { 
                return !(Util.IsEmpty(this._Tax2Name) && Util.IsEmpty(this._Tax2Rate));
            }
        }
        /// <summary>
        /// When ShowTax2 is false, these three overrides return an empty string in place of the
        /// base value, whatever the amount, which blanks tax 2 in every totals block built from
        /// them.
        /// </summary>
        public override string StrOrderTax2     { get { return !ShowTax2 ? "" : base.StrOrderTax2; } }
    	public override string StrInvoiceTax2   { get { return !ShowTax2 ? "" : base.StrInvoiceTax2; } }
        public override string StrReturnTax2    { get { return !ShowTax2 ? "" : base.StrReturnTax2; } }
        
        /// <summary>
        /// Read by PrintFillContactInfo for the third contact row; DoAfterCopyFromSalesOrder
        /// overwrites it with the order's fax.
        /// </summary>
        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                _Fax = value;
            }
        }
            
        /// <summary>
        /// Receives the source order and copies its display strings, pre-formatted address lines
        /// and fax into this object, so printing reads only local state. Calling FormatAddresses
        /// afterwards replaces the copied address lines with lines rebuilt from this object's raw
        /// address parts.
        /// </summary>
        public override void DoAfterCopyFromSalesOrder(SalesOrder o)
        {
            _StrOrderStatus = o.StrOrderStatus;
            _StrCustomerName = o.StrCustomerName;
            _StrPaymentTermsName = o.StrPaymentTermsName;
            _StrPricingSchemeName = o.StrPricingSchemeName;
            _StrOrderTaxCodeName = o.StrOrderTaxCodeName;
            _FormattedBillingAddress1 = o.FormattedBillingAddress1;
            _FormattedBillingAddress2 = o.FormattedBillingAddress2;
            _FormattedBillingAddress3 = o.FormattedBillingAddress3;
            _FormattedBillingAddress4 = o.FormattedBillingAddress4;
            _FormattedBillingAddress5 = o.FormattedBillingAddress5;
            // Set through the property rather than a field. The shipping block prints it in bold
            // and falls back to the customer name when it is empty.
            this.ShipToCompanyName    = o.ShipToCompanyName;
            _FormattedShippingAddress1 = o.FormattedShippingAddress1;
            _FormattedShippingAddress2 = o.FormattedShippingAddress2;
            _FormattedShippingAddress3 = o.FormattedShippingAddress3;
            _FormattedShippingAddress4 = o.FormattedShippingAddress4;
            _FormattedShippingAddress5 = o.FormattedShippingAddress5;
            _Fax = o.Fax;
        }

        // These two properties are used for easy conversion to the AddressStruct struct used in StringUtil
        public AddressStruct BillingAddress
        {
            // A new struct is built on every read from the current billing fields, so it reflects
            // edits made since the last read.
            get
            {
                return new AddressStruct(BillingAddress1, BillingAddress2, BillingCity, BillingState, BillingCountry,
                                         BillingPostalCode, BillingAddressRemarks, BillingAddressType);
            }
        }

        /// <summary>
        /// Same as BillingAddress but built from the shipping fields, with the arguments in the
        /// same order.
        /// </summary>
        public AddressStruct ShippingAddress
        {
            get
            {
                return new AddressStruct(ShippingAddress1, ShippingAddress2, ShippingCity, ShippingState,
                                         ShippingCountry, ShippingPostalCode, ShippingAddressRemarks, ShippingAddressType);
            }
        }

        public void FormatAddresses()
        {
            string[] formattedAddress = StringUtil.GetFormattedAddress(BillingAddress);
            this._FormattedBillingAddress1 = formattedAddress[0];
            this._FormattedBillingAddress2 = formattedAddress[1];
            this._FormattedBillingAddress3 = formattedAddress[2];
            this._FormattedBillingAddress4 = formattedAddress[3];
            this._FormattedBillingAddress5 = formattedAddress[4];

            string[] formattedAddress2 = StringUtil.GetFormattedAddress(ShippingAddress);
            this._FormattedShippingAddress1 = formattedAddress2[0];
            this._FormattedShippingAddress2 = formattedAddress2[1];
            this._FormattedShippingAddress3 = formattedAddress2[2];
            this._FormattedShippingAddress4 = formattedAddress2[3];
            this._FormattedShippingAddress5 = formattedAddress2[4];
        }

        /* ~Physical Picking */
        public string ContainerNumberForBoxPalletLabel
        {
            // The box number in the "Box ... of ... Boxes" line of the box label and box content
            // list; TotalContainerNumberForBoxPalletLabel gives the count after "of". Both are
            // inserted exactly as stored.
            get
            {
                return _ContainerNumberForBoxPalletLabel;
            }
            set
            {
                _ContainerNumberForBoxPalletLabel = value;
            }
        }

        public string TotalContainerNumberForBoxPalletLabel
        {
            get
            {
                return _TotalContainerNumberForBoxPalletLabel;
            }
            set
            {
                _TotalContainerNumberForBoxPalletLabel = value;
            }
        }

        /// <summary>
        /// Shown in the packing slip's Shipped Date row; PreparePackingSlipForSW resets it to an
        /// empty string.
        /// </summary>
        public string StrShippedDateForPackingSlip
        {
            get
            {
                return _StrShippedDateForPackingSlip;
            }
            set
            {
                _StrShippedDateForPackingSlip = value;
            }
        }
        /// <summary>
        /// Shown in the packing slip's Carrier row and reset to empty by PreparePackingSlipForSW.
        /// </summary>
        public string CarrierForPackingSlip
        {
            get
            {
                return _CarrierForPackingSlip;
            }
            set
            {
                _CarrierForPackingSlip = value;
            }
        }

        /// <summary>
        /// Shown in the packing slip's Tracking # row and reset to empty by
        /// PreparePackingSlipForSW.
        /// </summary>
        public string TrackingNumberForPackingSlip
        {
            get
            {
                return _TrackingNumberForPackingSlip;
            }
            set
            {
                _TrackingNumberForPackingSlip = value;
            }
        }

        /// <summary>
        /// A receipt prints the invoice line list and invoice totals, so it uses the same
        /// preparation as an invoice.
        /// </summary>
        public void PrepareReceiptForSW()
        {
            PrepareInvoiceForSW();
        }

        /// <summary>
        /// Rebuilds the invoice side from the order side: each order line becomes one invoice line,
        /// and the invoice remarks and amounts take the order values. GetGenericDocBOForInvoice and
        /// GetGenericDocBOForReceipt read what this writes.
        /// </summary>
        public void PrepareInvoiceForSW()
        {
            try
            {
                this.PrintSalesOrderInvoiceLineList.SetReadOnly(false);	// Otherwise AddNewItem wouldn't work on a ReadOnly List
                // Clearing first means that repeated calls give one invoice line per order line
                // rather than piling up duplicates.
                this.PrintSalesOrderInvoiceLineList.Clear();

                // Lines are copied in list order, so invoice line n matches order line n. An empty
                // order list leaves an empty invoice list.
                foreach (PrintSalesOrderLine li in this.PrintSalesOrderLineList)
                {
                    PrintSalesOrderInvoiceLine il = this.PrintSalesOrderInvoiceLineList.AddNewItem();
                    il.CopyFromPrintSalesOrderLine(li); 
                }
            }
            finally
            {
                // Runs in finally, so the list is locked again even if AddNewItem or the copy
                // throws. In that case the exception propagates and the totals below are not
                // copied.
                this.PrintSalesOrderInvoiceLineList.SetReadOnly(true);
            }
            
            // Amounts are copied one for one. For example, OrderTotal 100 and AmountPaid 40 give
            // InvoiceBalance 60, and AmountPaid 120 gives -20.
            this.InvoiceRemarks = this.OrderRemarks;

            this.InvoiceSubTotal = this.OrderSubTotal;
            this.InvoiceTax1     = this.OrderTax1;
            this.InvoiceTax2     = this.OrderTax2;
            this.InvoiceExtra    = this.OrderExtra;
            this.InvoiceTotal    = this.OrderTotal;
            this.InvoiceBalance  = this.OrderTotal - this.AmountPaid;
        }

		/// <summary>
		/// The pick list's Remarks area reads PickingRemarks, so this puts the order remarks there.
		/// </summary>
		public void PreparePickListForSW()
        {
            this.PickingRemarks = this.OrderRemarks;
        }
		
		/// <summary>
		/// The box label and the box content list both print PackingRemarks in their Remarks area.
		/// </summary>
		public void PrepareBoxLabelForSW()
		{
			this.PackingRemarks = this.OrderRemarks;
		}
		
		/// <summary>
		/// Clears the shipped date, carrier and tracking number so those packing slip rows print as
		/// empty strings. It also copies the order remarks into ShippingRemarks, which the packing
		/// slip shows.
		/// </summary>
		public void PreparePackingSlipForSW()
        {
            this.StrShippedDateForPackingSlip = "";
            this.CarrierForPackingSlip = "";
            this.TrackingNumberForPackingSlip = "";
            this.ShippingRemarks = this.OrderRemarks;
        }
                
        /// <summary>
        /// Fills only the first header box field with the cased label and the order number; every
        /// caller sets the second field, the date, itself.
        /// </summary>
        private void PrintFillHeaderBox(PrtGenericDocBO bo, String orderNumberLabel)
        {
            bo.HdrBoxField1Lbl = HeaderBoxCase(orderNumberLabel);
            bo.HdrBoxField1 = OrderNumber;        
        }

		/// <summary>
		/// Fills both header box fields for invoices and receipts. The date is the invoiced date
		/// when one is set, otherwise the order date, so a document for an order not yet invoiced
		/// still shows a date.
		/// </summary>
		private void PrintFillHeaderBoxUsingInvoiceDate(PrtGenericDocBO bo, String orderNumberLabel)
		{
			bo.HdrBoxField1Lbl = HeaderBoxCase(orderNumberLabel);
            bo.HdrBoxField1 = OrderNumber;
            
            bo.HdrBoxField2Lbl = HeaderBoxCase("Date");
            
            // Util.IsEmpty tests the raw invoiced date, while the printed value is the matching
            // display string, StrInvoicedDate or StrOrderDate.
            if (Util.IsEmpty(InvoicedDate))
            {
            	bo.HdrBoxField2 = StrOrderDate;
            }
            else
            {
            	bo.HdrBoxField2 = StrInvoicedDate;
            }
		}

        /// <summary>
        /// Puts the customer name in bold above the five billing lines. All values are the cached
        /// fields, so the lines hold whatever those fields hold, null included, if no copy or
        /// FormatAddresses has run.
        /// </summary>
        private void PrintFillBillingAddress(PrtGenericDocBO bo)
        {
            bo.TopLeftAddrLbl   = OtherFieldCase("Billing Address");
            bo.TopLeftAddrBold  = StrCustomerName;
            bo.TopLeftAddr1     = FormattedBillingAddress1;
            bo.TopLeftAddr2     = FormattedBillingAddress2;
            bo.TopLeftAddr3     = FormattedBillingAddress3;
            bo.TopLeftAddr4     = FormattedBillingAddress4;
            bo.TopLeftAddr5     = FormattedBillingAddress5;
        }

        /// <summary>
        /// Writes nothing when ShowShipping is false and leaves the TopRight address slots
        /// untouched. The box and packing documents rely on it for their only address.
        /// </summary>
        private void PrintFillShippingAddress(PrtGenericDocBO bo)
        {
            if (ShowShipping)
            {
                bo.TopRightAddrLbl  = OtherFieldCase("Shipping Address");
                // The bold line uses the ship-to company and falls back to the customer name; for
                // example, an empty ShipToCompanyName prints StrCustomerName.
                bo.TopRightAddrBold = Util.IsEmpty(this.ShipToCompanyName) ? this.StrCustomerName : this.ShipToCompanyName;
                bo.TopRightAddr1    = FormattedShippingAddress1;
                bo.TopRightAddr2    = FormattedShippingAddress2;
                bo.TopRightAddr3    = FormattedShippingAddress3;
                bo.TopRightAddr4    = FormattedShippingAddress4;
                bo.TopRightAddr5    = FormattedShippingAddress5;
            }
        }

        /// <summary>
        /// Fills the three contact rows with cased labels. The values are printed as stored; Fax is
        /// an empty string before any copy.
        /// </summary>
        private void PrintFillContactInfo(PrtGenericDocBO bo)
        {
            bo.TopLeftMisc1Lbl  = MiscFieldCase("Contact");
            bo.TopLeftMisc1     = ContactName;
            bo.TopLeftMisc2Lbl  = MiscFieldCase("Phone");
            bo.TopLeftMisc2     = Phone;
            bo.TopLeftMisc3Lbl  = MiscFieldCase("Fax");
            bo.TopLeftMisc3     = Fax;
        }

        /// <summary>
        /// The custom labels come straight from StrCustom1Label to StrCustom3Label and are not
        /// passed through a capitalization method, unlike the other labels.
        /// </summary>
        private void PrintFillCustomFields(PrtGenericDocBO bo)
        {
            bo.TopRightMisc1Lbl = StrCustom1Label;
            bo.TopRightMisc1    = Custom1;
            bo.TopRightMisc2Lbl = StrCustom2Label;
            bo.TopRightMisc2    = Custom2;
            bo.TopRightMisc3Lbl = StrCustom3Label;
            bo.TopRightMisc3    = Custom3;
        }

        /// <summary>
        /// Writes four header and data pairs into the single-row table in argument order. Callers
        /// pass empty strings for unused cells; for example, the box and packing documents fill
        /// only the first two.
        /// </summary>
        private void PrintFillOneRowTable(String col1Label, String col1Data, String col2Label, String col2Data,
            String col3Label, String col3Data, String col4Label, String col4Data, PrtGenericDocBO bo)
        {
            bo.Top1RowTblCol1Hdr    = col1Label;
            bo.Top1RowTblCol1Data   = col1Data;
            bo.Top2RowTblCol2Hdr    = col2Label;
            bo.Top2RowTblCol2Data   = col2Data;
            bo.Top3RowTblCol3Hdr    = col3Label;
            bo.Top3RowTblCol3Data   = col3Data;
            bo.Top4RowTblCol4Hdr    = col4Label;
            bo.Top4RowTblCol4Data   = col4Data;
        }

        /// <summary>
        /// Fills the bottom-right totals: sub-total in slot 1, the bold total in slot 5, and
        /// freight and the two taxes in slots 2 to 4. The tax labels are Tax1Name and Tax2Name as
        /// stored, without casing.
        /// </summary>
        private void PrintFillTotals(String subTotal, String frieght, String tax1, String tax2, String total, PrtGenericDocBO bo)
        {
            bo.BottomRightTotal1Lbl         = SummaryFieldCase("Sub-Total");
            bo.BottomRightTotal1            = subTotal;
            // With TaxOnShipping, freight takes slot 2 and the taxes take slots 3 and 4. Otherwise
            // the taxes take slots 2 and 3 and freight moves to slot 4.
            if (TaxOnShipping)
            {
                bo.BottomRightTotal2Lbl     = SummaryFieldCase("Freight");
                bo.BottomRightTotal2        = frieght;
                bo.BottomRightTotal3Lbl     = Tax1Name;
                bo.BottomRightTotal3        = tax1;
                bo.BottomRightTotal4Lbl     = Tax2Name;
                bo.BottomRightTotal4        = tax2;
            }
            else
            {
                bo.BottomRightTotal2Lbl     = Tax1Name;
                bo.BottomRightTotal2        = tax1;
                bo.BottomRightTotal3Lbl     = Tax2Name;
                bo.BottomRightTotal3        = tax2;
                bo.BottomRightTotal4Lbl     = SummaryFieldCase("Freight");
                bo.BottomRightTotal4        = frieght;
            }
            bo.BottomRightTotalBold5Lbl     = SummaryFieldCase("Total");
            bo.BottomRightTotalBold5        = total;
        }

        /// <summary>
        /// Builds a sales receipt from the invoice line list and invoice totals, which
        /// PrepareReceiptForSW or PrepareInvoiceForSW fill from the order. Unlike the invoice, it
        /// always shows Paid and Balance, even when nothing was paid, and the big header summary is
        /// the balance.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForReceipt(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo  = new PrtGenericDocBO();
			bo.DocModule                    = PrtGenericDocBO.Module.Sales;    
            // The handler is passed so the shared header and footer get the same casing as the
            // rest of the document.
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
            
            bo.HdrDocTitle      = TitleFieldCase("Sales Receipt");
            // The header date is the invoiced date or, when that is empty, the order date.
            PrintFillHeaderBoxUsingInvoiceDate(bo, "Receipt #");
            PrintFillBillingAddress(bo);
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            // Date Paid and Payment Method fill the last two table cells.
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber, 
                 OtherFieldCase("Sales Rep"),
                 SalesRep,
                 OtherFieldCase("Date Paid"),
                 StrDatePaid,
                 OtherFieldCase("Payment Method"), PaymentMethod,
                 bo);
                 
 			// The discount column is shown only if at least one line has a nonzero discount. For
 			// example, discounts 0, 0 and 5 set the flag at the third line and the scan stops
 			// there.
 			bool needToShow =false;
            foreach (PrintSalesOrderInvoiceLine il in PrintSalesOrderInvoiceLineList)
            {
                if (il.Discount != 0)
                {
                    needToShow = true;
                    break;
                }
            } 
                 
            // Each call passes eight groups of header, value, alignment, flag and width. The first
            // seven are real columns with widths from docCols.Columns[0] to [6], so docCols needs
            // at least seven columns. The eighth is an empty filler with flag false and width -1.
            // The Description and Tax Code flags follow the company preferences.
            foreach(PrintSalesOrderInvoiceLine lineItem in PrintSalesOrderInvoiceLineList)
            {
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    lineItem.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    lineItem.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    lineItem.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Unit Price"),     
                    lineItem.StrUnitPrice, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[3].ScreenWidth,   
                    ColumnHeaderCase("Discount"),  
                    lineItem.StrDiscount, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    needToShow,		
                    docCols.Columns[4].ScreenWidth,      
                    ColumnHeaderCase("Tax Code"),   
                    lineItem.StrItemTaxCodeName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    CompanyPreferences.Instance.ShowItemTax,
                    docCols.Columns[5].ScreenWidth,     
                    ColumnHeaderCase("Sub-Total"),
                    lineItem.StrSubTotal, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[6].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }       
                          
            // Remarks come from InvoiceRemarks, which PrepareInvoiceForSW copies from the order
            // remarks.
            bo.BottomLeftRemarksLbl         = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks            = InvoiceRemarks;
			// StrInvoiceTax2 is already an empty string when ShowTax2 is false, through the
			// override above.
			string tax1                     = StrInvoiceTax1;
            string tax2                     = StrInvoiceTax2;

            // A tax amount is blanked only when its name is null or empty and its amount is zero.
            // For example, an unnamed tax of 0 prints as empty, while an unnamed tax of 3 still
            // prints its amount.
            if (string.IsNullOrEmpty(this.Tax1Name) && this.InvoiceTax1 == 0) tax1 = ""; 
            if (string.IsNullOrEmpty(this.Tax2Name) && this.InvoiceTax2 == 0) tax2 = ""; 
                        
            PrintFillTotals(StrInvoiceSubTotal, StrInvoiceExtra, tax1, tax2, StrInvoiceTotal, bo);
            // Paid and bold Balance go in slots 6 and 8, after the five slots PrintFillTotals
            // fills. Slot 7 is not set on a receipt.
            bo.BottomRightTotal6Lbl         = SummaryFieldCase("Paid");
            bo.BottomRightTotal6            = StrAmountPaid;
            bo.BottomRightTotalBold8Lbl     = SummaryFieldCase("Balance");
            bo.BottomRightTotalBold8        = StrInvoiceBalance;
            // The big summary in the header repeats the balance.
            bo.HdrBigSummaryLbl             = SummaryFieldCase("Balance");
            bo.HdrBigSummary                = StrInvoiceBalance;

            return bo;
        }

        /// <summary>
        /// Builds a credit note from the return line list and return totals. The header date is the
        /// caller's topRightDate rather than an order date, and the bottom adds Fee, Refunded and
        /// Credit, with Credit also shown large in the header.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForCreditNote(PrintedDocumentColumns docCols, SmartDate? topRightDate)
        {
            PrtGenericDocBO bo                  = new PrtGenericDocBO();
			bo.DocModule                        = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);

            bo.HdrDocTitle      = TitleFieldCase("Credit Note");
            PrintFillHeaderBox(bo, "Order #");
            bo.HdrBoxField2Lbl = HeaderBoxCase("Date");
            // topRightDate may be null; StringUtil.GetFormattedDate decides how it is formatted.
            bo.HdrBoxField2 = StringUtil.GetFormattedDate(topRightDate);
            PrintFillBillingAddress(bo);
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            // The third cell shows the return date and the fourth is left empty.
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber, 
                 OtherFieldCase("Sales Rep"),
                 SalesRep,
                 OtherFieldCase("Return Date"),
                 StrReturnDate,
                 "", "",
                 bo);
                 
 			// Discount visibility is decided from the return lines, because those are the rows
 			// this document prints.
 			bool needToShow =false;
            foreach (PrintSalesOrderReturnLine rl in PrintSalesOrderReturnLineList)
            {
                if (rl.Discount != 0)
                {
                    needToShow = true;
                    break;
                }
            } 
                 
            // Same eight-group column layout as the receipt, using docCols.Columns[0] to [6], with
            // values from each return line.
            foreach(PrintSalesOrderReturnLine lineItem in PrintSalesOrderReturnLineList)
            {
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    lineItem.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    lineItem.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    lineItem.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Unit Price"),     
                    lineItem.StrUnitPrice, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[3].ScreenWidth,   
                    ColumnHeaderCase("Discount"),  
                    lineItem.StrDiscount, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    needToShow,		
                    docCols.Columns[4].ScreenWidth,      
                    ColumnHeaderCase("Tax Code"),   
                    lineItem.StrItemTaxCodeName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    CompanyPreferences.Instance.ShowItemTax,
                    docCols.Columns[5].ScreenWidth,     
                    ColumnHeaderCase("Sub-Total"),
                    lineItem.StrSubTotal, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[6].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }       
                          
            bo.BottomLeftRemarksLbl         = OtherFieldCase("Remarks");
            // Remarks come from ReturnRemarks; no Prepare method writes them.
            bo.BottomLeftRemarks            = ReturnRemarks;
			string tax1                     = StrReturnTax1;
            string tax2                     = StrReturnTax2;

            // Same blanking rule as on invoices, tested against the return tax amounts.
            if (string.IsNullOrEmpty(this.Tax1Name) && this.ReturnTax1 == 0) tax1 = ""; 
            if (string.IsNullOrEmpty(this.Tax2Name) && this.ReturnTax2 == 0) tax2 = ""; 
            
            PrintFillTotals(StrReturnSubTotal, StrReturnExtra, tax1, tax2, StrReturnTotal, bo);
            // Fee, Refunded and bold Credit take slots 6, 7 and 8, after the five slots
            // PrintFillTotals fills.
            bo.BottomRightTotal6Lbl         = SummaryFieldCase("Fee");
            bo.BottomRightTotal6            = StrReturnFee;
            bo.BottomRightTotal7Lbl         = SummaryFieldCase("Refunded");
            bo.BottomRightTotal7            = StrReturnRefunded;
            bo.BottomRightTotalBold8Lbl     = SummaryFieldCase("Credit");
            bo.BottomRightTotalBold8        = StrReturnCredit;
            bo.HdrBigSummaryLbl             = SummaryFieldCase("Credit");
            bo.HdrBigSummary                = StrReturnCredit;

            return bo;
        }

        /// <summary>
        /// Builds an invoice from the invoice line list and invoice totals. Line rows are added
        /// only when docCols is not null, so a null docCols gives an invoice with header and totals
        /// but no rows. The bottom and header summaries depend on whether anything was paid.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForInvoice(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo              = new PrtGenericDocBO();
			bo.DocModule                    = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);

            bo.HdrDocTitle      = TitleFieldCase("Invoice");
			// The header date is the invoiced date or, when that is empty, the order date.
			PrintFillHeaderBoxUsingInvoiceDate(bo, "Invoice #");            
			PrintFillBillingAddress(bo);
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            // Due Date and Payment Terms fill the last two table cells.
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber, 
                 OtherFieldCase("Sales Rep"),
                 SalesRep,
                 OtherFieldCase("Due Date"),
                 StrDueDate,
                 OtherFieldCase("Payment Terms"), StrPaymentTermsName,
                 bo);
                 
 			bool needToShow =false;
            foreach (PrintSalesOrderInvoiceLine il in this.PrintSalesOrderInvoiceLineList)
            {
                if (il.Discount != 0)
                {
                    needToShow = true;
                    break;
                }
            } 
            
            if(docCols!=null)
            {
                foreach (PrintSalesOrderInvoiceLine lineItem in this.PrintSalesOrderInvoiceLineList)
                {
                    // Seven real columns with widths from docCols.Columns[0] to [6], then one
                    // empty filler group, as on the receipt.
                    bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                        lineItem.ItemName, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                        true,
                        docCols.Columns[0].ScreenWidth,
                        ColumnHeaderCase("Description"),      
                        lineItem.Description, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                        CompanyPreferences.Instance.ShowDescription,
                        docCols.Columns[1].ScreenWidth,
                        ColumnHeaderCase("Quantity"),      
                        lineItem.StrQuantityStruct, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                        true,
                        docCols.Columns[2].ScreenWidth,
                        ColumnHeaderCase("Unit Price"),     
                        lineItem.StrUnitPrice, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                        true,
                        docCols.Columns[3].ScreenWidth,   
                        ColumnHeaderCase("Discount"),  
                        lineItem.StrDiscount, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                        needToShow,		
                        docCols.Columns[4].ScreenWidth,      
                        ColumnHeaderCase("Tax Code"),   
                        lineItem.StrItemTaxCodeName, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                        CompanyPreferences.Instance.ShowItemTax,
                        docCols.Columns[5].ScreenWidth,     
                        ColumnHeaderCase("Sub-Total"),
                        lineItem.StrSubTotal, 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                        true,
                        docCols.Columns[6].ScreenWidth,
                        // Non rectangular supplementary column block
                        "",                             
                        "", 
                        PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                        false,
                        -1);
                }       
            }
                          
            bo.BottomLeftRemarksLbl         = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks            = InvoiceRemarks;
			string tax1                     = StrInvoiceTax1;
            string tax2                     = StrInvoiceTax2;

            if (string.IsNullOrEmpty(this.Tax1Name) && this.InvoiceTax1 == 0) tax1 = ""; 
            if (string.IsNullOrEmpty(this.Tax2Name) && this.InvoiceTax2 == 0) tax2 = ""; 
            
            PrintFillTotals(StrInvoiceSubTotal, StrInvoiceExtra, tax1, tax2, StrInvoiceTotal, bo);

            // With a nonzero AmountPaid, Paid, bold Balance and a Balance header summary are
            // shown; for example, total 100 and paid 40 show a balance of 60. With nothing paid,
            // slots 6 and 8 stay unset and the header summary shows the total.
            if (this.AmountPaid != 0) 
            {
                bo.BottomRightTotal6Lbl     = SummaryFieldCase("Paid");
                bo.BottomRightTotal6        = StrAmountPaid;
                bo.BottomRightTotalBold8Lbl = SummaryFieldCase("Balance");
                bo.BottomRightTotalBold8    = StrInvoiceBalance;
                bo.HdrBigSummaryLbl         = SummaryFieldCase("Balance");
                bo.HdrBigSummary            = StrInvoiceBalance;
            } 
            else 
            {
                bo.HdrBigSummaryLbl         = SummaryFieldCase("Total");
                bo.HdrBigSummary            = StrInvoiceTotal;
            }
            return bo;
        }

        /// <summary>
        /// Builds a sales quote from the order line list and order totals. It matches the sales
        /// order document apart from the title and the Quote # header label.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForQuote(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo              = new PrtGenericDocBO();
			bo.DocModule                    = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
			
			bo.HdrDocTitle      = TitleFieldCase("Sales Quote");            
            PrintFillHeaderBox(bo, "Quote #");
            // The date is the order date; no invoice date is involved.
            bo.HdrBoxField2Lbl      = HeaderBoxCase("Date");
            bo.HdrBoxField2         = StrOrderDate;
            PrintFillBillingAddress(bo);
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            // Requested Ship Date and Payment Terms fill the last two table cells.
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber,
                 OtherFieldCase("Sales Rep"), SalesRep,                   
                 OtherFieldCase("Requested Ship Date"), StrRequestShipDate,
                 OtherFieldCase("Payment Terms"), StrPaymentTermsName,
                 bo);
            // Discount visibility is decided from the order lines, which are the rows printed
            // here.
            bool needToShow =false;
            foreach (PrintSalesOrderLine o in PrintSalesOrderLineList)
            {
                if (o.Discount != 0)
                {
                    needToShow = true;
                    break;
                }
            }       
            // Same eight-group column layout as the invoice, using docCols.Columns[0] to [6], with
            // values from each order line.
            foreach(PrintSalesOrderLine lineItem in PrintSalesOrderLineList)
            {
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    lineItem.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    lineItem.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    lineItem.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Unit Price"),     
                    lineItem.StrUnitPrice, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[3].ScreenWidth,   
                    ColumnHeaderCase("Discount"),  
                    lineItem.StrDiscount, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    needToShow,		
                    docCols.Columns[4].ScreenWidth,      
                    ColumnHeaderCase("Tax Code"),   
                    lineItem.StrItemTaxCodeName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    CompanyPreferences.Instance.ShowItemTax,
                    docCols.Columns[5].ScreenWidth,     
                    ColumnHeaderCase("Sub-Total"),
                    lineItem.StrSubTotal, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[6].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }
            bo.BottomLeftRemarksLbl             = OtherFieldCase("Remarks");
            // Remarks and totals come from the order side, so no Prepare method is needed first.
            bo.BottomLeftRemarks                = OrderRemarks;
			string tax1                         = StrOrderTax1;
            string tax2                         = StrOrderTax2;

            if (string.IsNullOrEmpty(this.Tax1Name) && this.OrderTax1 == 0) tax1 = ""; 
            if (string.IsNullOrEmpty(this.Tax2Name) && this.OrderTax2 == 0) tax2 = ""; 
            
            PrintFillTotals(StrOrderSubTotal, StrOrderExtra, tax1, tax2, StrOrderTotal, bo);
            // No payment rows are added, and the header summary is always the order total.
            bo.HdrBigSummaryLbl                 = SummaryFieldCase("Total");
            bo.HdrBigSummary                    = StrOrderTotal;
            return bo;
        }

        /// <summary>
        /// Builds a sales order document from the order line list and order totals, with the order
        /// date in the header box.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForSalesOrder(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo                  = new PrtGenericDocBO();
			bo.DocModule                        = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
			            
            bo.HdrDocTitle                      = TitleFieldCase("Sales Order");
			PrintFillHeaderBox(bo, "Order #");  
            
            bo.HdrBoxField2Lbl                  = HeaderBoxCase("Date");
            bo.HdrBoxField2                     = StrOrderDate;
            PrintFillBillingAddress(bo);
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber,
                 OtherFieldCase("Sales Rep"), SalesRep,                   
                 OtherFieldCase("Requested Ship Date"), StrRequestShipDate,
                 OtherFieldCase("Payment Terms"), StrPaymentTermsName,
                 bo);
            // Discount visibility is decided from the order lines, as on the quote.
            bool needToShow =false;
            foreach (PrintSalesOrderLine o in PrintSalesOrderLineList)
            {
                if (o.Discount != 0)
                {
                    needToShow = true;
                    break;
                }
            }                 
            // Same eight-group column layout as the quote, so docCols needs at least seven
            // columns.
            foreach(PrintSalesOrderLine lineItem in PrintSalesOrderLineList)
            {
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    lineItem.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    lineItem.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    lineItem.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Unit Price"),     
                    lineItem.StrUnitPrice, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[3].ScreenWidth,   
                    ColumnHeaderCase("Discount"),  
                    lineItem.StrDiscount, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    needToShow,		
                    docCols.Columns[4].ScreenWidth,      
                    ColumnHeaderCase("Tax Code"),   
                    lineItem.StrItemTaxCodeName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    CompanyPreferences.Instance.ShowItemTax,
                    docCols.Columns[5].ScreenWidth,     
                    ColumnHeaderCase("Sub-Total"),
                    lineItem.StrSubTotal, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[6].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }
            // Remarks and totals come from the order fields, and the tax blanking rule matches the
            // quote's.
            bo.BottomLeftRemarksLbl             = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks                = OrderRemarks;
			string tax1                         = StrOrderTax1;
            string tax2                         = StrOrderTax2;

            if (string.IsNullOrEmpty(this.Tax1Name) && this.OrderTax1 == 0) tax1 = ""; 
            if (string.IsNullOrEmpty(this.Tax2Name) && this.OrderTax2 == 0) tax2 = ""; 
            
            PrintFillTotals(StrOrderSubTotal, StrOrderExtra, tax1, tax2, StrOrderTotal, bo);
            bo.HdrBigSummaryLbl             = SummaryFieldCase("Total");
            bo.HdrBigSummary                = StrOrderTotal;
            return bo;
        }
		
		/// <summary>
		/// Builds an outer box label with no line rows and no totals: header, a box count line,
		/// shipping address, contact and custom fields, the first two table cells, and the packing
		/// remarks.
		/// </summary>
		public PrtGenericDocBO GetGenericDocBOForBoxOuterLabel(SmartDate? topRightDate)
        {
            PrtGenericDocBO bo                  = new PrtGenericDocBO();
			bo.DocModule                        = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
			
						
            bo.HdrDocTitle                      = TitleFieldCase("Box Label");
			PrintFillHeaderBox(bo, "Order #");			
            
            bo.HdrBoxField2Lbl                  = HeaderBoxCase("Date");
            bo.HdrBoxField2                     = StringUtil.GetFormattedDate(topRightDate);
            
            // Uses the bold billing slot for a box count; for example, container 3 and total 5
            // give "Box #3 of 5 Boxes". The strings are joined as stored, so empty fields give
            // "Box # of  Boxes".
            bo.TopLeftAddrBold                  = "Box #" + ContainerNumberForBoxPalletLabel + 
                                                  " of " + TotalContainerNumberForBoxPalletLabel + " Boxes";
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber,
                 OtherFieldCase("Sales Rep"), SalesRep,                   
                 "", "",
                 "", "",
                 bo);
                                 
            bo.BottomLeftRemarksLbl             = OtherFieldCase("Remarks");
            // PrepareBoxLabelForSW fills PackingRemarks from the order remarks.
            bo.BottomLeftRemarks                = this.PackingRemarks;
            return bo;
        }

		/// <summary>
		/// Builds a box content list from the caller's pack lines rather than from this object's
		/// lists. It shows a box count line, one row per pack line and a total quantity.
		/// </summary>
		public PrtGenericDocBO GetGenericDocBOForBoxPalletLabel(PrintedDocumentColumns docCols, List<PrintSalesOrderPackLine> packLines, SmartDate? topRightDate)
        {      
        	PrtGenericDocBO bo                  = new PrtGenericDocBO();
			bo.DocModule                        = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
			            	
						
            bo.HdrDocTitle                      = TitleFieldCase("Box Content List");
			PrintFillHeaderBox(bo, "Order #");	
            
            bo.HdrBoxField2Lbl                  = HeaderBoxCase("Date");
            bo.HdrBoxField2                     = StringUtil.GetFormattedDate(topRightDate);
            
            // This line has no "#", unlike the outer label; for example, 3 and 5 give "Box 3 of 5
            // Boxes".
            bo.TopLeftAddrBold                  = "Box " + ContainerNumberForBoxPalletLabel +
                                                  " of " + TotalContainerNumberForBoxPalletLabel + " Boxes";
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber,
                 OtherFieldCase("Sales Rep"), SalesRep,                   
                 "", "",
                 "", "",
                 bo);                    
            // Quantities are summed while the rows are added. An empty packLines gives no rows and
            // a total of 0, formatted by StringUtil.GetQuantity.
            decimal totalQty= 0;
            foreach (PrintSalesOrderPackLine packLine in packLines)
            {
                totalQty += packLine.Quantity;
                // Three real columns with widths from docCols.Columns[0] to [2], then five empty
                // filler groups with width -1, keeping eight groups per call as in the other
                // documents.
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    packLine.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    packLine.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    packLine.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[2].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "",                             
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }
            
            bo.BottomLeftRemarksLbl             = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks                = this.PackingRemarks;
            // Total Qty fills slot 1 only; the other totals slots are not set here.
            bo.BottomRightTotal1Lbl             = SummaryFieldCase("Total Qty");
            bo.BottomRightTotal1                = StringUtil.GetQuantity(totalQty);
            return bo;
        }
        
        /// <summary>
        /// Builds a packing slip from the caller's pack lines. Shipped date, carrier and tracking
        /// number take the top-left address rows, the rows show item, description, box number and
        /// quantity, and the bottom shows the total quantity and the shipping remarks.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPackingSlip(PrintedDocumentColumns docCols, List<PrintSalesOrderPackLine> packLines, SmartDate? topRightDate)
        {      
        	PrtGenericDocBO bo                  = new PrtGenericDocBO();
			bo.DocModule                        = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
			            	
						
            bo.HdrDocTitle                      = TitleFieldCase("Packing Slip");
			PrintFillHeaderBox(bo, "Order #");
            bo.HdrBoxField2Lbl                  = HeaderBoxCase("Date");
            bo.HdrBoxField2                     = StringUtil.GetFormattedDate(topRightDate);
            
            // These three rows read the packing slip fields, which PreparePackingSlipForSW resets
            // to empty strings and the public setters can fill.
            bo.TopLeftAddr1Lbl                  = OtherFieldCase("Shipped Date");
            bo.TopLeftAddr1                     = this.StrShippedDateForPackingSlip;
            bo.TopLeftAddr2Lbl                  = OtherFieldCase("Carrier");
            bo.TopLeftAddr2                     = this.CarrierForPackingSlip;
            bo.TopLeftAddr3Lbl                  = OtherFieldCase("Tracking #");
            bo.TopLeftAddr3                     = this.TrackingNumberForPackingSlip;
            
            PrintFillShippingAddress(bo);
            PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);
            PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber,
                 OtherFieldCase("Sales Rep"), SalesRep,                   
                 "", "",
                 "", "",
                 bo);        
            
			// Container numbers are trimmed before comparison, so "1" and " 1" count as one box.
			// For example, trimmed values 1, 1 and 2 give two distinct boxes, which turns the Box
			// Number column on; a single box or no pack lines leaves it off.
			List<string> boxList				= packLines.Select(x => x.ContainerNumber.Trim()).Distinct().ToList();  
			bool isMultiBox					    = boxList.Count()>1;
            decimal totalQty                    = 0;
            foreach (PrintSalesOrderPackLine packLine in packLines)
            {
                totalQty += packLine.Quantity;
                // The Box Number column prints the untrimmed ContainerNumber. Four real columns
                // use docCols.Columns[0] to [3], followed by four empty filler groups.
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    packLine.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    packLine.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Box Number"),      
                    packLine.ContainerNumber, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    isMultiBox,
                    docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    packLine.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[3].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "",                             
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }
            
            bo.BottomLeftRemarksLbl             = OtherFieldCase("Remarks");
            // Remarks are ShippingRemarks, which PreparePackingSlipForSW sets from the order
            // remarks.
            bo.BottomLeftRemarks                = this.ShippingRemarks;
            bo.BottomRightTotal1Lbl             = SummaryFieldCase("Total Qty");
            bo.BottomRightTotal1                = StringUtil.GetQuantity(totalQty);
            return bo;
        }
        
        /// <summary>
        /// Builds a pick list from the order's pick line list. The top left shows only the customer
        /// name, without billing lines, and no shipping address is added. The total quantity is
        /// shown both at the bottom and in the header.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPickList(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo                  = new PrtGenericDocBO();
			bo.DocModule                        = PrtGenericDocBO.Module.Sales;    
            bo.LoadCommonHeaderFooter(CapitalizationHandler);
			            
			bo.HdrDocTitle                      = TitleFieldCase("Pick List"); 
			PrintFillHeaderBox(bo, "Order #");
			bo.HdrBoxField2Lbl                  = HeaderBoxCase("Date");
            // The date is the order date.
            bo.HdrBoxField2                     = StrOrderDate;
			bo.TopLeftAddrLbl                   = OtherFieldCase("Customer");
			bo.TopLeftAddrBold                  = StrCustomerName;
			PrintFillContactInfo(bo);
            PrintFillCustomFields(bo);

        	// The requested ship date is formatted here from RequestShipDate, while the quote and
        	// the sales order use StrRequestShipDate.
        	PrintFillOneRowTable(OtherFieldCase("PO Number"), PONumber,
                 OtherFieldCase("Sales Rep"), SalesRep,                   
                 OtherFieldCase("Req. Ship Date"), StringUtil.GetFormattedDate(RequestShipDate),
                 "", "",
                 bo);        	
                 
            // Quantities are summed while the rows are added; an empty pick list gives a total of
            // 0.
            decimal totalQty = 0;
            foreach (PrintSalesOrderPickLine pickLine in PrintSalesOrderPickLineList)
            {
                totalQty += pickLine.Quantity;
                // Five real columns with widths from docCols.Columns[0] to [4], then three empty
                // filler groups. The Sublocation flag follows the ShowSublocation company
                // preference.
                bo.PrintFillAddLineItem(ColumnHeaderCase("Item"),       
                    pickLine.ItemName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    true,
                    docCols.Columns[0].ScreenWidth,
                    ColumnHeaderCase("Description"),      
                    pickLine.Description, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    CompanyPreferences.Instance.ShowDescription,
                    docCols.Columns[1].ScreenWidth,
                    ColumnHeaderCase("Quantity"),      
                    pickLine.StrQuantityStruct, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[2].ScreenWidth,
                    ColumnHeaderCase("Location"),    
                    pickLine.StrLocationName, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    true,
                    docCols.Columns[3].ScreenWidth,
                    ColumnHeaderCase("Sublocation"),    
                    pickLine.Sublocation, 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.right,
                    CompanyPreferences.Instance.ShowSublocation,
                    docCols.Columns[4].ScreenWidth,
                    // Non rectangular supplementary column block
                    "",                             
                    "",                             
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1,
                    "",                             
                    "", 
                    PrtGenericDocBOLine.ColumnDisplaySettings.align.left,
                    false,
                    -1);
            }
            
            bo.BottomLeftRemarksLbl             = OtherFieldCase("Remarks");
            bo.BottomLeftRemarks                = this.PickingRemarks;
            bo.BottomRightTotal1Lbl             = SummaryFieldCase("Total Qty");
            bo.BottomRightTotal1                = StringUtil.GetQuantity(totalQty);
            // The header summary repeats the same formatted total quantity as the bottom slot.
            bo.HdrBigSummaryLbl                 = SummaryFieldCase("Total Qty");
            bo.HdrBigSummary                    = StringUtil.GetQuantity(totalQty);
            return bo;
        }
    }
}

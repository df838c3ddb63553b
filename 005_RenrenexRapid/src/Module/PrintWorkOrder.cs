/*
 * Builds three PrtGenericDocBO documents from a printable work order: the work order itself, a
 * pick list and a put-away sheet. Each builder follows the same steps. It loads the common header
 * and footer, fills the custom fields, sets four header boxes, adds one row per line from the
 * matching print-line list, and then sets the footer fields. Every label passes through the
 * capitalization handler set in the constructors, and the raw text is kept when that handler is
 * null. Before the work-order document is built, SetItemsPrefixForWorkOrder numbers its lines as
 * an outline, using GetNumberOfParents and GetParent to follow ParentWorkOrderLineId links.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintWorkOrder : GenPrintWorkOrder
    {

        /// <summary>
        /// Set by both constructors from PrintManipulatorLauncher and replaceable through
        /// CapitalizationHandler. It may be null, and each case helper below checks for that.
        /// </summary>
        private IPrintCapitalizationHandler _CapitalizationHandler;
        protected override int? GetDefaultForeignCurrencyId()
        {
            // The work order holds its own currency. Its print lines reach it through
            // Parent.Parent.GetCurrencyId.
            return this.CurrencyId;
        }

        /// <summary>
        /// Public accessor that the work-order print lines call to read this header's currency.
        /// </summary>
        public int? GetCurrencyId()
        {
            return this.CurrencyId;
        }

        public PrintWorkOrder(WorkOrder o)
            : base(o)
        {
            _CapitalizationHandler = PrintManipulatorLauncher.GetManipulator();
        }

        public PrintWorkOrder()
        {
            _CapitalizationHandler = PrintManipulatorLauncher.GetManipulator();
        }

        /// <summary>
        /// This is the Manipulator. It is used to convert a string e.g. "Work Order" into Uppercase, Lowercase or Title Case depending
        /// on the settings in the system.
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
        /// Returns title unchanged when no handler is set; otherwise the handler chooses the
        /// casing. The five helpers after it follow the same rule for their own kind of label.
        /// </summary>
        public string TitleFieldCase(string title)
        {
            if (this._CapitalizationHandler == null)
                return title;
            else
                return this._CapitalizationHandler.TitleFieldCase(title);
        }

        public string ColumnHeaderCase(string columnHeader)
        {
            if (this._CapitalizationHandler == null)
                return columnHeader;
            else
                return this._CapitalizationHandler.ColumnHeaderCase(columnHeader);
        }

        public string SummaryFieldCase(string summaryField)
        {
            if (this._CapitalizationHandler == null)
                return summaryField;
            else
                return this._CapitalizationHandler.SummaryFieldCase(summaryField);
        }

        public string MiscFieldCase(string miscField)
        {
            if (this._CapitalizationHandler == null)
                return miscField;
            else
                return this._CapitalizationHandler.MiscFieldCase(miscField);
        }

        public string OtherFieldCase(string otherField)
        {
            if (this._CapitalizationHandler == null)
                return otherField;
            else
                return this._CapitalizationHandler.OtherFieldCase(otherField);
        }

        public string HeaderBoxCase(string headerBoxField)
        {
            if (this._CapitalizationHandler == null)
                return headerBoxField;
            else
                return this._CapitalizationHandler.HeaderBoxCase(headerBoxField);
        }

        /// <summary>
        /// Turns the Status value into display text through EnumWorkOrderStatus.GetEnumDisplay.
        /// </summary>
        public string StrStatus 
        {
            get
            {
                return EnumWorkOrderStatus.GetEnumDisplay(this.Status);
            }
        }


        /// <summary>
        /// Builds the pick-list document. docCols must hold at least five columns. Indexes 0 to 4
        /// give the widths of the name, description, quantity, location and sublocation columns, in
        /// that order.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPickList(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo = new PrtGenericDocBO();
            bo.DocModule = PrtGenericDocBO.Module.Inventory;
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            this.PrintFillCustomFields(bo);

            //Document Heading - Box Fields
            bo.HdrDocTitle = this.TitleFieldCase("W.O. Pick List");
            // The pick list cases its box labels with HeaderBoxCase. The put-away and work-order
            // documents use OtherFieldCase for the same labels.
            bo.HdrBoxField1Lbl = this.HeaderBoxCase("Sheet #");
            bo.HdrBoxField1 = this.WorkOrderNumber;
            bo.HdrBoxField2Lbl = this.HeaderBoxCase("Start Date");
            bo.HdrBoxField2 = this.StrOrderDate;
            bo.HdrBoxField3Lbl = this.HeaderBoxCase("Complete Date");
            bo.HdrBoxField3 = this.StrCompletedDate;
            bo.HdrBoxField4Lbl = this.HeaderBoxCase("Status");
            bo.HdrBoxField4 = this.StrStatus;


            // One row per pick line, in list order. An empty list gives a document with header and
            // footer only.
            foreach (PrintWorkOrderPickLine pickLine in this.PrintWorkOrderPickLineList)
            {
                // Each call takes eight column groups of header, value, alignment, visibility and
                // width. The description and sublocation columns show only when the company
                // preferences turn them on. The three unused groups are passed hidden with width
                // -1.
                bo.PrintFillAddLineItem(this.ColumnHeaderCase("Name"), pickLine.ItemName, PrtGenericDocBOLine.ColumnDisplaySettings.align.left, true, docCols.Columns[0].ScreenWidth,
                                        this.ColumnHeaderCase("Description"), pickLine.Description, PrtGenericDocBOLine.ColumnDisplaySettings.align.left, CompanyPreferences.Instance.ShowDescription, docCols.Columns[1].ScreenWidth, 
                                        this.ColumnHeaderCase("Quantity"), pickLine.StrQuantityStruct , PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[2].ScreenWidth,
                                        this.ColumnHeaderCase("Location"), pickLine.StrLocationName, PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[3].ScreenWidth,
                                        this.ColumnHeaderCase("Sublocation"), pickLine.Sublocation, PrtGenericDocBOLine.ColumnDisplaySettings.align.right, CompanyPreferences.Instance.ShowSublocation, docCols.Columns[4].ScreenWidth,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1);
            }


            //Doc Footer Misc Fields
            bo.BottomLeftMiscLbl = this.OtherFieldCase("Assembled By");
            bo.BottomLeftMisc = this.AssembledBy;
            bo.BottomLeftRemarksLbl = this.OtherFieldCase("Remarks");
            // The pick list shows PickRemarks, the put-away sheet PutAwayRemarks, and the work
            // order the general Remarks.
            bo.BottomLeftRemarks = this.PickRemarks;
            return bo;
        }


        /// <summary>
        /// Builds the put-away document with the same layout and the same docCols index-to-column
        /// mapping as the pick list. Its rows come from PrintWorkOrderPutLineList instead.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForPutAway(PrintedDocumentColumns docCols)
        {
            PrtGenericDocBO bo = new PrtGenericDocBO();
            bo.DocModule = PrtGenericDocBO.Module.Inventory;
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            this.PrintFillCustomFields(bo);


            //Document Heading - Box Fields
            bo.HdrDocTitle = this.TitleFieldCase("W.O. Put Away");
            bo.HdrBoxField1Lbl = this.OtherFieldCase("Sheet #");
            bo.HdrBoxField1 = this.WorkOrderNumber;
            bo.HdrBoxField2Lbl = this.OtherFieldCase("Start Date");
            bo.HdrBoxField2 = this.StrOrderDate;
            bo.HdrBoxField3Lbl = this.OtherFieldCase("Complete Date");
            bo.HdrBoxField3 = this.StrCompletedDate;
            bo.HdrBoxField4Lbl = this.OtherFieldCase("Status");
            bo.HdrBoxField4 = this.StrStatus;


            foreach (PrintWorkOrderPutLine putLine in this.PrintWorkOrderPutLineList)
            {
                // Same eight column groups as the pick list, so docCols needs at least five
                // entries here too.
                bo.PrintFillAddLineItem(this.ColumnHeaderCase("Name"), putLine.ItemName, PrtGenericDocBOLine.ColumnDisplaySettings.align.left, true, docCols.Columns[0].ScreenWidth,
                                        this.ColumnHeaderCase("Description"), putLine.Description, PrtGenericDocBOLine.ColumnDisplaySettings.align.left, CompanyPreferences.Instance.ShowDescription, docCols.Columns[1].ScreenWidth, 
                                        this.ColumnHeaderCase("Quantity"), putLine.StrQuantityStruct, PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[2].ScreenWidth,
                                        this.ColumnHeaderCase("Location"), putLine.StrLocationName, PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[3].ScreenWidth,
                                        this.ColumnHeaderCase("Sublocation"), putLine.Sublocation, PrtGenericDocBOLine.ColumnDisplaySettings.align.right, CompanyPreferences.Instance.ShowSublocation, docCols.Columns[4].ScreenWidth,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1);
            }

            //Doc Footer Misc Fields
            bo.BottomLeftMiscLbl = this.OtherFieldCase("Assembled By");
            bo.BottomLeftMisc = this.AssembledBy;
            bo.BottomLeftRemarksLbl = this.OtherFieldCase("Remarks");
            bo.BottomLeftRemarks = this.PutAwayRemarks;
            return bo;
        }

        /// <summary>
        /// Builds the work-order document itself. Its rows use fixed widths rather than a docCols
        /// argument.
        /// </summary>
        public PrtGenericDocBO GetGenericDocBOForWorkOrder()
        {
            // Must run before the row loop, because each row's ItemNameDescription begins with the
            // line's ItemPrefix.
            this.SetItemsPrefixForWorkOrder();


            PrtGenericDocBO bo = new PrtGenericDocBO();
            bo.DocModule = PrtGenericDocBO.Module.Inventory;
            bo.LoadCommonHeaderFooter(this.CapitalizationHandler);
            // Only the work-order document sets the Tel, Email and Fax labels in the header.
            bo.HdrTelLbl = this.OtherFieldCase("Tel");
            bo.HdrEmailLbl = this.OtherFieldCase("Email");
            bo.HdrFaxLbl = this.OtherFieldCase("Fax");
            this.PrintFillCustomFields(bo);



            //Document Heading - Box Fields
            bo.HdrDocTitle = this.TitleFieldCase("Work Order");
            bo.HdrBoxField1Lbl = this.OtherFieldCase("Sheet #");
            bo.HdrBoxField1 = this.WorkOrderNumber;
            bo.HdrBoxField2Lbl = this.OtherFieldCase("Start Date");
            bo.HdrBoxField2 = this.StrOrderDate;
            bo.HdrBoxField3Lbl = this.OtherFieldCase("Complete Date");
            bo.HdrBoxField3 = this.StrCompletedDate;
            bo.HdrBoxField4Lbl = this.OtherFieldCase("Status");
            bo.HdrBoxField4 = this.StrStatus;


            foreach (PrintWorkOrderLine line in this.PrintWorkOrderLineList)
            {

                // Only three columns are visible: item with its outline prefix, line type, and
                // quantity. Their fixed widths are 700, 150 and 150.
                bo.PrintFillAddLineItem(this.ColumnHeaderCase("Item"), line.ItemNameDescription, PrtGenericDocBOLine.ColumnDisplaySettings.align.left, true, 700,
                                        this.ColumnHeaderCase("Type"), line.LineType, PrtGenericDocBOLine.ColumnDisplaySettings.align.left, true, 150,
                                        this.ColumnHeaderCase("Quantity"), line.StrQuantityStruct, PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, 150,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
                                        "", "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1);
            }


            //Doc Footer Misc Fields
            bo.BottomLeftMiscLbl = this.OtherFieldCase("Assembled By");
            bo.BottomLeftMisc = this.AssembledBy;
            bo.BottomLeftRemarksLbl = this.OtherFieldCase("Remarks");
            bo.BottomLeftRemarks = this.Remarks;
            return bo;
        }

        /// <summary>
        /// Copies three custom label and value pairs into the top-right misc slots. All three
        /// document builders call it.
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
        /// Numbers work-order lines as an outline in three passes. Pass one stores each line's
        /// depth in NumOfParents and sets maxLevel to the deepest depth plus one. Pass two walks
        /// the depths in order, so a parent's prefix is final before its children read it. Each
        /// line gets its parent's prefix plus its position among siblings. Example: roots get "1."
        /// and "2.", and the two children of the first root get "1.1." and "1.2.". Pass three
        /// reformats and indents the prefixes.
        /// </summary>
        private void SetItemsPrefixForWorkOrder()
        {
            int maxLevel = 0;
            int tempLevel;
            foreach (PrintWorkOrderLine line in this.PrintWorkOrderLineList)
            {
                tempLevel = this.GetNumberOfParents(line);
                line.NumOfParents = tempLevel;
                // Example: depths 0, 1 and 2 give maxLevel 3, so the loop below visits depths 0, 1
                // and 2.
                if (tempLevel + 1 > maxLevel)
                {
                    maxLevel = tempLevel + 1;
                }
            }

            PrintWorkOrderLine CurParent;
            string itemPrefix;
            int counter;
            for (int i = 0; i < maxLevel; i++)
            {
                // parentCount restarts for each parent, keyed by the parent's prefix, so
                // siblings under different parents are each numbered from 1.
                int parentCount;
                Dictionary<string, int> parentCounts = new Dictionary<string, int>();
                foreach (PrintWorkOrderLine line in this.PrintWorkOrderLineList)
                {
                    if (line.NumOfParents == i)
                    {
                        CurParent = this.GetParent(line);
                        // All root lines share the key "", so they are numbered 1, 2, 3 in list
                        // order. Different parents have different prefixes, so their counters
                        // never collide.
                        string countKey = CurParent != null ? CurParent.ItemPrefix : "";
                        if (!parentCounts.TryGetValue(countKey, out parentCount))
                        {
                            parentCount = 1;
                        }
                        if (CurParent != null)
                        {
                            // A child starts from its parent's full prefix. That prefix was set in
                            // an earlier depth pass.
                            line.ItemPrefix = CurParent.ItemPrefix;
                        }
                        // For a root, ItemPrefix starts as "", so this gives "n.". For a child, it
                        // extends the copied prefix, for example "1." becomes "1.2.".
                        line.ItemPrefix = line.ItemPrefix + parentCount.ToString() + ".";
                        parentCounts[countKey] = parentCount + 1;
                    }
                }
            }

            // Drops the trailing dot, appends ")  " and indents four spaces per ancestor. For
            // example, "1.2." with NumOfParents 1 becomes "    1.2)  ".
            foreach (PrintWorkOrderLine line in this.PrintWorkOrderLineList)
            {
                itemPrefix = line.ItemPrefix;
                // Every line was visited in pass two, so each prefix ends with the dot added
                // there, and this removes exactly that dot.
                itemPrefix = itemPrefix.Substring(0, itemPrefix.Length - 1);
                itemPrefix = itemPrefix + ")  ";
                for (counter = 0; counter < line.NumOfParents; counter++)
                {
                    itemPrefix = "    " + itemPrefix;
                }
                line.ItemPrefix = itemPrefix;
            }
        }

        /// <summary>
        /// Counts ancestors by following ParentWorkOrderLineId one level per recursive call. A root
        /// returns 0 and a grandchild returns 2.
        /// </summary>
        private int GetNumberOfParents(PrintWorkOrderLine item)
        {
            if (item.ParentWorkOrderLineId == null)
            {
                return 0;
            }
            else
            {
                return this.GetNumberOfParents(this.GetParent(item)) + 1;
            }
        }

        /// <summary>
        /// Scans PrintWorkOrderLineList for the line whose WorkOrderLineId equals the child's
        /// ParentWorkOrderLineId. Returns null for a root or when no line matches. Each call is a
        /// linear scan, so numbering takes quadratic time or more in the number of lines.
        /// </summary>
        private PrintWorkOrderLine GetParent(PrintWorkOrderLine child)
        {
            foreach (PrintWorkOrderLine line in this.PrintWorkOrderLineList)
            {
                if (child.ParentWorkOrderLineId != null)
                {
                    if (child.ParentWorkOrderLineId.Value == line.WorkOrderLineId)
                    {
                        return line;
                    }
                }
            }
            return null;
        }
    }
}

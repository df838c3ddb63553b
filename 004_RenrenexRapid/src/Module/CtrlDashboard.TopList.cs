/*
 * Builds the dashboard's top or bottom ranking list and starts loading the graph. GenerateTopList
 * runs on a pool thread. It reads the shared topParam, fetches ranked records from a stored
 * procedure and finds the range of their totals. It then hands the results to
 * GenerateTopListPostProcess on the UI thread, which lays out the titles, adds one label-and-bar
 * row per record through AddTopItem, colours the shared painters and turns the options dropdown
 * back on. The label hover and click handlers track the highlighted label and open the matching
 * record in a new tab. RefreshGraph fills the shared graphParam from the graph controls, saves the
 * choices as user settings and queues GenerateGraph, which passes one data list per chosen type,
 * or null on failure, to GenerateGraphPostProcess.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using log4net;
using Csla;
using ZedGraph;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using Label = System.Windows.Forms.Label;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlDashboard : UserControl, ISecuredControl
    {
        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls; all UI work is handed to
        /// GenerateTopListPostProcess, or on a failed load to the UI thread's enableDropdown.
        /// </summary>
        private void GenerateTopList(object ignored)
        {
            // These are open-ended defaults: with no date range the query covers 1900 through
            // 3000. Each bound is replaced only when the range supplies it, so a range with only a
            // from date keeps the year-3000 upper bound.
            SmartDate sdFrom = new SmartDate(new DateTime(1900, 1, 1));
            SmartDate sdTo = new SmartDate(new DateTime(3000, 1, 1));
            if (topParam.DateRange != null)
            {
                // This runs before FromDate and ToDate are read, so the bounds used are the ones
                // this call sets from the range's type.
                topParam.DateRange.UpdateFromToDatesFromType();
                if (topParam.DateRange.FromDate != null)
                    sdFrom = new SmartDate((DateTime)topParam.DateRange.FromDate);
                if (topParam.DateRange.ToDate != null)
                    sdTo = new SmartDate((DateTime)topParam.DateRange.ToDate);
            }

            IEnumerable returnResult = null;
            try
            {
                // The list type picks the stored procedure, and topParam also supplies the record
                // count and whether the top or bottom records are wanted.
                returnResult = GenericDashboardTopList.GetFromStoredProcedure(EnumDashboardTopType.GetStoredProcedureName(topParam.Type), sdFrom, sdTo, topParam.NumRecordReturn, topParam.IsTop);
            }
            catch (Exception ex)
            {
                // An exception left on a pool thread would end the program. The error is logged
                // and the dropdown enabled again, so the list can be asked for once more.
                log.Error(ex);
                MethodInvoker enableDropdown = delegate
                {
                    ctrlTopBigTitle.Text = "";
                    ctrlDropdownHostDashboardTopOptions1.Enabled = true;
                };
                // When this runs on the pool, the reset is marshalled to the UI thread; the direct
                // call covers running on the UI thread itself.
                if (this.InvokeRequired)
                    this.BeginInvoke(enableDropdown);
                else
                    enableDropdown();
                return;
            }
            // Inserting each item at index 0 reverses the returned order, so records A, B, C
            // become C, B, A. The row numbering in GenerateTopListPostProcess relies on this
            // reversal.
            List<IDashboardTopListObject> result = new List<IDashboardTopListObject>();
            foreach (IDashboardTopListObject obj in returnResult)
            {
                result.Insert(0, obj);
            }

            // Both bounds start at zero, so largest is never below 0 and smallest never above 0.
            // Totals of 5, 12 and 3 give a bar range of 0 to 12, while a total of -4 would move
            // the minimum to -4. A missing total counts as 0.
            decimal largest = 0;
            decimal smallest = 0;

            foreach(IDashboardTopListObject obj in result)
            {
                decimal thisval = obj.Total ?? 0;

                if (thisval > largest)
                    largest = thisval;

                if (thisval < smallest)
                    smallest = thisval;
            }

           
            // The result and bounds travel as delegate arguments rather than fields, so the UI
            // thread sees exactly this call's values.
            if (this.InvokeRequired)
                this.BeginInvoke(new GenerateTopListPostProcessDelegate(GenerateTopListPostProcess), result, largest, smallest);
            else
                GenerateTopListPostProcess(result, largest, smallest);

        }

        /// <summary>
        /// The parameters are object because they arrive through BeginInvoke, and the casts below
        /// must match the types GenerateTopList passes.
        /// </summary>
        private void GenerateTopListPostProcess(object inresult, object inlargest, object insmallest)
        {
            List<IDashboardTopListObject> result = (List<IDashboardTopListObject>)inresult;
            decimal largest = (decimal)inlargest;
            decimal smallest = (decimal)insmallest;

            // The big title reads as the localised "TOP" or "BOTTOM", then the record count, then
            // the entity name; a lower-cased description follows in the small title.
            ctrlTopBigTitle.Text = LanguageHelper.GetMessage(topParam.IsTop ? "TOP" : "BOTTOM") + " ";
            ctrlTopBigTitle.Text += topParam.NumRecordReturn.ToString() + " ";
            ctrlTopBigTitle.Text += LanguageHelper.GetMessage(EnumDashboardTopType.GetEntityTypeString(topParam.Type));
            ctrlTopSmallTitle.Text = LanguageHelper.GetMessage(EnumDashboardTopType.GetDescriptionString(topParam.Type)).ToLower();
            // This places the small title directly after the big title's preferred width.
            ctrlTopSmallTitle.Location = new Point(ctrlTopBigTitle.Location.X + ctrlTopBigTitle.PreferredWidth, ctrlTopSmallTitle.Location.Y);

            ctrlTopSmallTitle.AutoSize = true;
            // This is the header space left after the small title, the dropdown and two 10-pixel
            // gaps. For a 600-pixel panel, a title ending at 400 and a 150-pixel dropdown, it is
            // 600 - (400 + 10 + 150 + 10) = 30, so the title keeps its full width.
            int remainingWidth = splitContainer1.Panel2.Width - (ctrlTopSmallTitle.Location.X + ctrlTopSmallTitle.PreferredWidth + 10 + ctrlDropdownHostDashboardTopOptions1.Width + 10);
            if (remainingWidth <= 0)
            {
                // With no room left, the small title is narrowed to what remains after the
                // dropdown and gaps and shown with an ellipsis, and the dropdown moves to follow
                // its new right edge.
                ctrlTopSmallTitle.AutoSize = false;
                ctrlTopSmallTitle.AutoEllipsis = true;
                ctrlTopSmallTitle.Width = splitContainer1.Panel2.Width - 10 - ctrlDropdownHostDashboardTopOptions1.Width - ctrlTopSmallTitle.Location.X - 10;
                ctrlDropdownHostDashboardTopOptions1.Location = new Point(ctrlTopSmallTitle.Location.X + ctrlTopSmallTitle.Width + 10, ctrlDropdownHostDashboardTopOptions1.Location.Y);
            }
            else
            {
                // With enough room, the dropdown sits 10 pixels after the small title's full
                // width.
                ctrlDropdownHostDashboardTopOptions1.Location = new Point(ctrlTopSmallTitle.Location.X + ctrlTopSmallTitle.PreferredWidth +10, ctrlDropdownHostDashboardTopOptions1.Location.Y);
            }

            // Clearing first removes the rows of any earlier list before the new rows are added.
            ctrlTopListPanel.Controls.Clear();

            for (int i = 0; i < result.Count; i++)
            {
                IDashboardTopListObject thisItem = result[i];
                // Because the list was reversed, index i holds the record returned at position
                // Count - i. With three records, result[0] is labelled "3." and result[2] is
                // labelled "1.".
                AddTopItem(thisItem.Id.Value, (result.Count - i) + ". " + thisItem.Name, thisItem.Total ?? 0, largest, smallest);
            }

            // Every bar built in AddTopItem shares these painters, so setting their colours here
            // recolours all rows: blue for product types, green for sales order and customer
            // types, yellow for purchase order and vendor types. Any other type keeps the previous
            // colours.
            switch (topParam.Type)
            {
                case EnumDashboardTopType.Enums.Prod_HighestTotalProfit:
                case EnumDashboardTopType.Enums.Prod_HighestValueSold:
                case EnumDashboardTopType.Enums.Prod_HighestValuePurchased:
                case EnumDashboardTopType.Enums.Prod_HighestValueAvailable:
                case EnumDashboardTopType.Enums.Prod_HighestQtySold:
                case EnumDashboardTopType.Enums.Prod_HighestQtyPurchased:
                case EnumDashboardTopType.Enums.Prod_HighestQtyAvailable:
                    plainBackgroundPainter1.Color = Color.FromArgb(0, 168, 252);
                    plainProgressPainter1.Color = Color.FromArgb(3, 116, 229);
                    break;
                case EnumDashboardTopType.Enums.SO_HighestSales:
                case EnumDashboardTopType.Enums.SO_HighestProfit:
                case EnumDashboardTopType.Enums.SO_HighestAR:
                case EnumDashboardTopType.Enums.SO_HighestNonInvoicedTotal:
                case EnumDashboardTopType.Enums.Cust_HighestSales:
                case EnumDashboardTopType.Enums.Cust_HighestProfit:
                case EnumDashboardTopType.Enums.Cust_HighestAR:
                case EnumDashboardTopType.Enums.Cust_HighestNonInvoicedTotal:
                    plainBackgroundPainter1.Color = Color.FromArgb(166, 216, 57);
                    plainProgressPainter1.Color = Color.FromArgb(121, 191, 0);
                    break;
                case EnumDashboardTopType.Enums.PO_HighestPurchase:
                case EnumDashboardTopType.Enums.PO_HighestAP:
                case EnumDashboardTopType.Enums.PO_HighestNonPaidTotal:
                case EnumDashboardTopType.Enums.Vend_HighestPurchase:
                case EnumDashboardTopType.Enums.Vend_HighestAP:
                case EnumDashboardTopType.Enums.Vend_HighestNonPaidTotal:
                    plainBackgroundPainter1.Color = Color.FromArgb(255, 224, 41);
                    plainProgressPainter1.Color = Color.FromArgb(255, 192, 0);
                    break;
            }

            // The dropdown is turned back on here once the list is shown, just as the failure path
            // in GenerateTopList does.
            ctrlDropdownHostDashboardTopOptions1.Enabled = true;

            // This records the view, with the list type, for usage tracking.
            UsageTracker.Instance.QueueUpPerformedAction(
               UsageTracker.Module.General,
               UsageTracker.Entity.General_Dashboard,
               UsageTracker.Action.View,
               "Top List, Type: " + topParam.Type.ToString());
        }

        /// <summary>
        /// Builds one 40-pixel row: a clickable name label on the left and a progress bar at x 230
        /// whose range runs from the list's smallest to its largest total. Rows dock to the top of
        /// ctrlTopListPanel.
        /// </summary>
        private void AddTopItem(int itemId, string text, decimal total, decimal largest, decimal smallest)
        {
            Label textLabel = new Label();
            textLabel.AutoEllipsis = true;
            textLabel.AutoSize = true;
            textLabel.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textLabel.ForeColor = Color.FromArgb(90, 90, 90);
            textLabel.Location = new Point(0, 12);
            // The label is capped at 220 pixels so it ends before the bar at x 230; longer names
            // are cut with an ellipsis.
            textLabel.MaximumSize = new Size(220, 25);
            textLabel.Text = text;
            textLabel.Cursor = Cursors.Hand;
            // The Tag carries the record id and list type that textLabel_Click reads to open the
            // record.
            textLabel.Tag = new TopItemInfo(itemId, topParam.Type);

            textLabel.Click += new EventHandler(textLabel_Click);
            textLabel.MouseEnter += new EventHandler(textLabel_MouseEnter);
            textLabel.MouseLeave +=new EventHandler(textLabel_MouseLeave);

            CtrlProgressBar bar = new CtrlProgressBar();
            bar.BackgroundPainter = plainBackgroundPainter1;
            bar.BorderPainter = plainBorderPainter1;
            bar.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bar.ForeColor = Color.White;
            bar.Location = new Point(230, 6);
            // decimal.ToInt32 truncates toward zero, so a largest total of 1234.9 gives a maximum
            // of 1234 and a total of 0.6 gives a value of 0. The bar position is therefore in
            // whole units, while its text keeps the exact figure.
            bar.Maximum = decimal.ToInt32(largest);
            bar.Minimum = decimal.ToInt32(smallest);
            bar.Name = "progressBarEx1";
            bar.ProgressPainter = plainProgressPainter1;
            bar.ProgressType = ProgressODoom.ProgressType.FloatingUpwardLabelValue;
            bar.ShowPercentage = false;
            bar.Size = new Size(180, 30);
            bar.Value = decimal.ToInt32(total);

            // Value-based types show the total as rounded currency, while quantity types format it
            // with the record's unit of measure, looked up by its id. Any other type leaves the
            // bar text unset.
            switch (topParam.Type)
            {
                case EnumDashboardTopType.Enums.Prod_HighestTotalProfit:
                case EnumDashboardTopType.Enums.Prod_HighestValueSold:
                case EnumDashboardTopType.Enums.Prod_HighestValuePurchased:
                case EnumDashboardTopType.Enums.Prod_HighestValueAvailable:
                    bar.Text = StringUtil.GetCurrencyFigureAndRound(total);
                    break;
                case EnumDashboardTopType.Enums.SO_HighestSales:
                case EnumDashboardTopType.Enums.SO_HighestProfit:
                case EnumDashboardTopType.Enums.SO_HighestAR:
                case EnumDashboardTopType.Enums.SO_HighestNonInvoicedTotal:
                case EnumDashboardTopType.Enums.Cust_HighestSales:
                case EnumDashboardTopType.Enums.Cust_HighestProfit:
                case EnumDashboardTopType.Enums.Cust_HighestAR:
                case EnumDashboardTopType.Enums.Cust_HighestNonInvoicedTotal:
                    bar.Text = StringUtil.GetCurrencyFigureAndRound(total);
                    break;
                case EnumDashboardTopType.Enums.PO_HighestPurchase:
                case EnumDashboardTopType.Enums.PO_HighestAP:
                case EnumDashboardTopType.Enums.PO_HighestNonPaidTotal:
                case EnumDashboardTopType.Enums.Vend_HighestPurchase:
                case EnumDashboardTopType.Enums.Vend_HighestAP:
                case EnumDashboardTopType.Enums.Vend_HighestNonPaidTotal:
                    bar.Text = StringUtil.GetCurrencyFigureAndRound(total);
                    break;
                case EnumDashboardTopType.Enums.Prod_HighestQtySold:
                case EnumDashboardTopType.Enums.Prod_HighestQtyPurchased:
                case EnumDashboardTopType.Enums.Prod_HighestQtyAvailable:
                    bar.Text = StringUtil.GetUomQuantity(itemId, total);
                    break;
            } ;

            CtrlCustomPanel p = new CtrlCustomPanel();
            p.Height = 40;
            p.Controls.Add(textLabel);
            p.Controls.Add(bar);
            p.Dock = DockStyle.Top;
            p.BackColor = Color.White;

            ctrlTopListPanel.Controls.Add(p);
        }

        /// <summary>
        /// Greys both the previously tracked label, if any, and the label being left, then clears
        /// the tracked label.
        /// </summary>
        private void textLabel_MouseLeave(object sender, EventArgs e)
        {
            if (currentTopLabel != null)
            {
                currentTopLabel.ForeColor = Color.FromArgb(90, 90, 90);
                currentTopLabel = null;
            }

            ((Label)sender).ForeColor = Color.FromArgb(90, 90, 90);
        }

        /// <summary>
        /// Only one label is highlighted at a time: the previously tracked label goes back to grey
        /// before the entered one turns black and becomes currentTopLabel.
        /// </summary>
        private void textLabel_MouseEnter(object sender, EventArgs e)
        {
            if (currentTopLabel != null)
            {
                currentTopLabel.ForeColor = Color.FromArgb(90, 90, 90);
                currentTopLabel = null;
            }

            ((Label)sender).ForeColor = Color.Black;
            currentTopLabel = (Label)sender;
        }

        private void textLabel_Click(object sender, EventArgs e)
        {

            // The click reads the type stored with the row rather than the current topParam, so it
            // opens the kind of entity the row was built for.
            TopItemInfo tii =(TopItemInfo)((Label)sender).Tag;
            switch (tii.type)
            {
                case EnumDashboardTopType.Enums.Prod_HighestTotalProfit:
                case EnumDashboardTopType.Enums.Prod_HighestValueSold:
                case EnumDashboardTopType.Enums.Prod_HighestValuePurchased:
                case EnumDashboardTopType.Enums.Prod_HighestValueAvailable:
                case EnumDashboardTopType.Enums.Prod_HighestQtySold:
                case EnumDashboardTopType.Enums.Prod_HighestQtyPurchased:
                case EnumDashboardTopType.Enums.Prod_HighestQtyAvailable:
                    // Each group opens its list screen in a new focused tab and casts the returned
                    // control to that screen's type. It then selects the record by id and shows
                    // the listing and details together.
                    CtrlProduct cp = (CtrlProduct)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_ProductsList, FmNewRootWindow.TabAction.NewTabFocused);
                    cp.ShowRecord(tii.itemId);
                    cp.Show(ShowPanel.PartialListingWithDetails);
                    break;
                case EnumDashboardTopType.Enums.SO_HighestSales:
                case EnumDashboardTopType.Enums.SO_HighestProfit:
                case EnumDashboardTopType.Enums.SO_HighestAR:
                case EnumDashboardTopType.Enums.SO_HighestNonInvoicedTotal:
                    CtrlSalesOrder cso = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
                    cso.ShowRecord(tii.itemId);
                    cso.Show(ShowPanel.PartialListingWithDetails);
                    break;
                case EnumDashboardTopType.Enums.Cust_HighestSales:
                case EnumDashboardTopType.Enums.Cust_HighestProfit:
                case EnumDashboardTopType.Enums.Cust_HighestAR:
                case EnumDashboardTopType.Enums.Cust_HighestNonInvoicedTotal:
                    CtrlCustomer cc = (CtrlCustomer)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_CustomersList, FmNewRootWindow.TabAction.NewTabFocused);
                    cc.ShowRecord(tii.itemId);
                    cc.Show(ShowPanel.PartialListingWithDetails);
                    break;
                case EnumDashboardTopType.Enums.PO_HighestPurchase:
                case EnumDashboardTopType.Enums.PO_HighestAP:
                case EnumDashboardTopType.Enums.PO_HighestNonPaidTotal:
                    CtrlPurchaseOrder cpo = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_POList, FmNewRootWindow.TabAction.NewTabFocused);
                    cpo.ShowRecord(tii.itemId);
                    cpo.Show(ShowPanel.PartialListingWithDetails);
                    break;
                case EnumDashboardTopType.Enums.Vend_HighestPurchase:
                case EnumDashboardTopType.Enums.Vend_HighestAP:
                case EnumDashboardTopType.Enums.Vend_HighestNonPaidTotal:
                    CtrlVendor cv = (CtrlVendor)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_VendorsList, FmNewRootWindow.TabAction.NewTabFocused);
                    cv.ShowRecord(tii.itemId);
                    cv.Show(ShowPanel.PartialListingWithDetails);
                    break;
            };
        }

        /// <summary>
        /// Runs on the UI thread. It reads the graph controls into a fresh graphParam and stores
        /// the choices as user settings, then queues GenerateGraph, which reads graphParam from the
        /// pool thread.
        /// </summary>
        private void RefreshGraph(GraphFormat gf)
        {
            ctrlLoadingIcon.Visible = true;
            graphFormat = gf;
            graphParam = new GraphParam();
            List<EnumDashboardGraphType.Enums> types = new List<EnumDashboardGraphType.Enums>();
            // The selected graph types keep the order the control returns them in, and
            // GenerateGraph builds one data list per type in that order.
            foreach (int val in ctrlGraphType.SelectedValues)
            {
                types.Add((EnumDashboardGraphType.Enums)val);
            }
            graphParam.DateRange = ctrlGraphDateRange.DateRange;

            // GroupBy is set only when the selected value is a defined member of the group-by
            // enum; otherwise it keeps whatever value a new GraphParam starts with.
            if ((ctrlGraphGroupBy.SelectedValue != null) && (Enum.IsDefined(typeof(EnumDashboardGraphGroupBy.Enums) ,ctrlGraphGroupBy.SelectedValue)))
            {
                graphParam.GroupBy = (EnumDashboardGraphGroupBy.Enums)ctrlGraphGroupBy.SelectedValue;
            }
            graphParam.Types = types;

            UserAttributeStore.Instance.SetDateRange(USER_ATTRIBUTE_GRAPH_DATERANGE, graphParam.DateRange);
            UserAttributeStore.Instance.SetListInt(USER_ATTRIBUTE_GRAPH_TYPES, ctrlGraphType.SelectedValues);
            UserAttributeStore.Instance.SetEnum<GraphFormat>(USER_ATTRIBUTE_GRAPH_FORMAT, graphFormat);
            ThreadPool.QueueUserWorkItem(GenerateGraph);
        }

        /// <summary>
        /// A pool-thread worker that builds the data on this thread and then calls
        /// GenerateGraphPostProcess, passing the list of lists on success or null when an exception
        /// is caught.
        /// </summary>
        private void GenerateGraph(object ignored)
        {
            try
            {
                List<List<IDashboardGraphListObject>> result = new List<List<IDashboardGraphListObject>>();

                foreach (EnumDashboardGraphType.Enums type in graphParam.Types)
                {
                    result.Add(GetGraphDataList(type, graphParam.DateRange, graphParam.GroupBy));
                }

                if (this.InvokeRequired)
                    this.BeginInvoke(new GenerateGraphPostProcessDelegate(GenerateGraphPostProcess), new List<List<IDashboardGraphListObject>>[]{result});
                else
                    GenerateGraphPostProcess(result);
            }
            catch (Exception ex)
            {
                log.Error(ex);

                if (this.InvokeRequired)
                    this.BeginInvoke(new GenerateGraphPostProcessDelegate(GenerateGraphPostProcess), new List<List<IDashboardGraphListObject>>[] { null });
                else
                    GenerateGraphPostProcess(null);
            }
        }
    }
}

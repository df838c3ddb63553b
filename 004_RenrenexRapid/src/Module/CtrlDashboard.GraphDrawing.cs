/*
 * Turns dashboard totals fetched from stored procedures into ZedGraph curves on the control's
 * graph pane. GetGraphDataList picks the stored-procedure list for one graph type, date range and
 * grouping, and copies its rows into a plain list. GenerateGraphPostProcess receives one such list
 * per entry in graphParam.Types, in the same order, and resets the pane. For each type,
 * GetGraphPointPairList lays the rows onto a continuous date axis, and DrawLineBarPie then adds
 * the line, bar or pie slice. The three per-module color counters are shared state: the
 * post-process resets them to zero and each draw call reads and advances one. When no lists
 * arrive, GenerateGraphShowError clears the pane and reports the failure to the parent form's
 * status bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using ZedGraph;
using Csla;
using Csla.Core;
using System.Linq;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlDashboard : UserControl, ISecuredControl
    {
        #region Private methods

        #region Dashboard Loading

        /// <summary>
        /// Returns the rows for one graph type as IDashboardGraphListObject items. A graph type
        /// with no case below leaves dashboardList null, so the result is an empty list rather than
        /// null.
        /// </summary>
        private List<IDashboardGraphListObject> GetGraphDataList(EnumDashboardGraphType.Enums graphType, DateRange dateRange, EnumDashboardGraphGroupBy.Enums group)
        {
            // The range is refreshed from its type before its dates are read, so FromDate and
            // ToDate match the selected range.
            dateRange.UpdateFromToDatesFromType();

            // An open start or end becomes DateTime.MinValue or DateTime.MaxValue, so the stored
            // procedure always receives both bounds.
            SmartDate from = new SmartDate(dateRange.FromDate ?? DateTime.MinValue);
            SmartDate to = new SmartDate(dateRange.ToDate ?? DateTime.MaxValue);

            // The grouping is passed as its integer value. GetGraphPointPairList later matches
            // each row's GroupNo as an offset counted in units of this same grouping.
            int groupBy = (int)group;

            IEnumerable dashboardList = null;

            switch (graphType)
            {
                // Invoiced statuses feed the three sales result graphs, and the order graphs use
                // valid-order or non-cancelled filters. Inventory value takes no status filter,
                // and net cashflow takes both a sales and a purchase filter.
                case EnumDashboardGraphType.Enums.SalesCompleted:
                    dashboardList = DashboardGraphSalesCompletedList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumSalesOrderStatus.InvoicedList));
                    break;
                case EnumDashboardGraphType.Enums.CostOfGoodsSold:
                    dashboardList = DashboardGraphCostOfGoodsSoldList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumSalesOrderStatus.InvoicedList));
                    break;
                case EnumDashboardGraphType.Enums.SalesProfit:
                    dashboardList = DashboardGraphSalesProfitList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumSalesOrderStatus.InvoicedList));
                    break;
                case EnumDashboardGraphType.Enums.SalesOrders:
                    dashboardList = DashboardGraphSalesOrdersList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumSalesOrderStatus.ValidOrderList));
                    break;
                case EnumDashboardGraphType.Enums.PurchaseOrders:
                    dashboardList = DashboardGraphPurchaseOrdersList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumPurchaseOrderStatus.NonCancelledList));
                    break;
                case EnumDashboardGraphType.Enums.CostValueOfInventory:
                    dashboardList = DashboardGraphCostValueOfInventoryList.GetFromStoredProcedure(from, to, groupBy);
                    break;
                case EnumDashboardGraphType.Enums.CashIn:
                    dashboardList = DashboardGraphCashInList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumSalesOrderStatus.ValidOrderList));
                    break;
                case EnumDashboardGraphType.Enums.CashOut:
                    dashboardList = DashboardGraphCashOutList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumPurchaseOrderStatus.NonCancelledList));
                    break;
                case EnumDashboardGraphType.Enums.NetCashflow:
                    dashboardList = DashboardGraphNetCashflowList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumSalesOrderStatus.ValidOrderList), SQLIntListCreator.GetList(EnumPurchaseOrderStatus.NonCancelledList));
                    break;
                case EnumDashboardGraphType.Enums.CustomerPaymentsDue:
                    // Customer payments due are filtered to the single Overdue credit-payment
                    // status, built from a one-element array.
                    dashboardList = DashboardGraphCustomerPaymentsDueList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(new int[] { (int)EnumSalesCreditPaymentStatus.Enums.Overdue }));
                    break;
                case EnumDashboardGraphType.Enums.VendorPaymentsDue:
                    dashboardList = DashboardGraphVendorPaymentsDueList.GetFromStoredProcedure(from, to, groupBy, SQLIntListCreator.GetList(EnumPurchaseOrderStatus.NonCancelledList));
                    break;
            }

            List<IDashboardGraphListObject> fieldList = new List<IDashboardGraphListObject>();
            if (dashboardList != null)
            {
                // The foreach casts each row to IDashboardGraphListObject, so every list returned
                // above must yield items of that interface.
                foreach (IDashboardGraphListObject row in dashboardList)
                {
                    fieldList.Add(row);
                }
            }
            
            return fieldList;
        }

        /// <summary>
        /// Takes one row list per entry in graphParam.Types, matched by index, so the outer list
        /// needs at least as many entries as Types. A null argument is treated as a failed load and
        /// shows the error state instead.
        /// </summary>
        private void GenerateGraphPostProcess(List<List<IDashboardGraphListObject>> listOfLists)
        {
            // Returns at once when the control is already disposed, because its pane and child
            // controls can no longer be updated.
            if (this.IsDisposed)
                return;
            if (listOfLists == null)
                this.GenerateGraphShowError();
            else
            {
                // Setup the graph pane and clear all the curves present.
                GraphPane pane = this.ctrlGraph.GraphPane;
                pane.Title.Text = "";
                pane.XAxis.Title.Text = "";
                pane.YAxis.Title.Text = "";
                // These bounds are provisional: GetGraphPointPairList overwrites them with bounds
                // aligned to the grouping. Both dates must have values here, since .Value throws
                // otherwise.
                pane.XAxis.Scale.Min = new XDate(this.graphParam.DateRange.FromDate.Value);
                pane.XAxis.Scale.Max = new XDate(this.graphParam.DateRange.ToDate.Value);
                // Axis labels and point tooltips use currency format for values and short date
                // format for X values.
                pane.YAxis.Scale.Format = "C";
                this.ctrlGraph.PointDateFormat = "d";
                this.ctrlGraph.PointValueFormat = "C";

                // The counters are reset before any curve is drawn, so each module's palette
                // starts again at its first shade. DrawLineBarPie advances them.
                this.graphColorSales = 0;
                this.graphColorPurchase = 0;
                this.graphColorOther = 0;

                pane.CurveList.Clear();
                // Pie charts show only the title. The other formats show the legend and axes and
                // keep the title empty.
                pane.Title.IsVisible = this.graphFormat == GraphFormat.Pie;
                pane.Legend.IsVisible = this.graphFormat != GraphFormat.Pie;
                pane.XAxis.IsVisible = this.graphFormat != GraphFormat.Pie;
                pane.YAxis.IsVisible = this.graphFormat != GraphFormat.Pie;

                if (this.graphFormat == GraphFormat.Pie)
                {
                    // Construct the graph title to show pie contents
                    string title = "";
                    foreach (EnumDashboardGraphType.Enums type in this.graphParam.Types)
                    {
                        // Each name is followed by a comma and two spaces, which are the three
                        // characters the Remove below cuts after the last entry. Types must hold
                        // at least one entry, or Remove receives -3 and throws.
                        title += EnumDashboardGraphType.GetEnumDisplay(type) + ",  ";
                    }
                    title = title.Remove(title.Length - 3);
                    // The finished title reads like "A,  B  from  <date>  to  <date>", with the
                    // from and to words taken from localized resources.
                    title += "  " + LanguageHelper.GetResource("from") + "  ";
                    title += StringUtil.GetFormattedDate(this.graphParam.DateRange.CslaFromDate);
                    title += "  " + LanguageHelper.GetResource("to") + "  ";
                    title += StringUtil.GetFormattedDate(this.graphParam.DateRange.CslaToDate);
                    pane.Title.Text = title;
                }

                // Draw the graphs by looping through the lists of lists
                for (int i = 0; i < this.graphParam.Types.Count; i++)
                {
                    // Draw a line, bar or pie for the curve item
                    this.DrawLineBarPie(this.graphParam.Types[i], this.GetGraphPointPairList(listOfLists[i]));
                }

                // Sort the line graphs
                if (this.graphFormat == GraphFormat.Line || this.graphFormat == GraphFormat.FilledLine)
                {
                    // Line curves are ordered by their Y value at point index 0.
                    pane.CurveList.Sort(SortType.YValues, 0);
                }

                // After rescaling, automatic magnitude and automatic format are turned off. This
                // keeps the currency format set above on the Y axis. The zoom history is then
                // cleared, and AxisChange recalculates the layout.
                this.ctrlGraph.RestoreScale(pane);
                pane.YAxis.Scale.MagAuto = false;
                pane.YAxis.Scale.FormatAuto = false;
                pane.ZoomStack.Clear();
                this.ctrlGraph.AxisChange();

                // Builds the list of type names for the usage record; it keeps a trailing
                // separator.
                string types = "";
                foreach (EnumDashboardGraphType.Enums type in this.graphParam.Types)
                {
                    types += type + ", ";
                }

                // Each successful draw is queued as a Print action on the dashboard entity, with
                // the format and types as detail text.
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.General,
                    UsageTracker.Entity.General_Dashboard,
                    UsageTracker.Action.Print,
                    "Graph, Format: " + this.graphFormat.ToString() + " , Types: " + types);

                // On this path the loading icon is hidden only after every curve has been drawn;
                // GenerateGraphShowError hides it on failure.
                this.ctrlLoadingIcon.Visible = false;
            }


        }

        /// <summary>
        /// Puts the control in its failure state. It reports an error through the parent form's
        /// status bar when that form implements IFormWithStatusBar, then empties the pane. It still
        /// reads graphParam's dates with .Value, so those dates must be set even on failure.
        /// </summary>
        private void GenerateGraphShowError()
        {
            GraphPane pane = this.ctrlGraph.GraphPane;

            // A parent form without the status-bar interface gets no message, but the pane is
            // still cleared.
            IFormWithStatusBar form = this.ParentForm as IFormWithStatusBar;
            if (form != null)
                form.EndProgressBar(EnumStatusBarStatusType.StatusType.NotifyError, "There was an error generating the dashboard graph.");

            pane.Title.Text = "";
            pane.XAxis.Title.Text = "";
            pane.YAxis.Title.Text = "";
            pane.XAxis.Scale.Min = new XDate(this.graphParam.DateRange.FromDate.Value);
            pane.XAxis.Scale.Max = new XDate(this.graphParam.DateRange.ToDate.Value);
            // Removing the curves and zoom history and then calling AxisChange leaves an empty
            // graph over the requested range.
            pane.CurveList.Clear();
            pane.ZoomStack.Clear();
            this.ctrlGraph.AxisChange();

            this.ctrlLoadingIcon.Visible = false;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Adds one curve for graphType in the current graphFormat. Color and symbol come from the
        /// module's counter, which every call advances by one, so the nth curve of a module gets
        /// the nth shade. From the seventh curve of a module on, no branch matches, and the white
        /// color and circle symbol set below stay in use.
        /// </summary>
        private void DrawLineBarPie(EnumDashboardGraphType.Enums graphType, PointPairList pList)
        {
            GraphPane pane = this.ctrlGraph.GraphPane;
            
            // Initialize a line color and fill color
            Color lineColor = Color.White;
            Color fillColor = Color.White;
            SymbolType symbolType = SymbolType.Circle;

            // Figure out color and symbol to be used
            EnumDashboardGraphType.Summary summary = EnumDashboardGraphType.GetSummary(graphType, pList.Select(p => p.Y));
            string title = summary.ToString();

            switch (EnumDashboardGraphType.GetGraphModule(graphType))
            {
                case EnumDashboardGraphType.DashboardGraphModule.Sales:

                    if (this.graphColorSales == 0)
                    {
                        // Every shade uses alpha 150 of 255, so overlapping curves stay partly
                        // transparent. Each branch sets the line color and fill color to the same
                        // value.
                        lineColor = Color.FromArgb(150, 121, 191, 0);
                        fillColor = Color.FromArgb(150, 121, 191, 0);
                        symbolType = SymbolType.Circle;
                    }
                    else if (this.graphColorSales == 1)
                    {
                        lineColor = Color.FromArgb(150, 135, 204, 2);
                        fillColor = Color.FromArgb(150, 135, 204, 2);
                        symbolType = SymbolType.Triangle;
                    }
                    else if (this.graphColorSales == 2)
                    {
                        lineColor = Color.FromArgb(150, 166, 216, 57);
                        fillColor = Color.FromArgb(150, 166, 216, 57);
                        symbolType = SymbolType.Square;
                    }
                    else if (this.graphColorSales == 3)
                    {
                        lineColor = Color.FromArgb(150, 183, 219, 51);
                        fillColor = Color.FromArgb(150, 183, 219, 51);
                        symbolType = SymbolType.Star;
                    }
                    else if (this.graphColorSales == 4)
                    {
                        lineColor = Color.FromArgb(150, 188, 229, 74);
                        fillColor = Color.FromArgb(150, 188, 229, 74);
                        symbolType = SymbolType.Diamond;
                    }
                    else if (this.graphColorSales == 5)
                    {
                        lineColor = Color.FromArgb(150, 210, 239, 86);
                        fillColor = Color.FromArgb(150, 210, 239, 86);
                        symbolType = SymbolType.XCross;
                    }

                    // Incremented after every sales curve, even past the last shade.
                    this.graphColorSales++;
                    break;

                case EnumDashboardGraphType.DashboardGraphModule.Purchasing:

                    // Purchasing curves follow the same six-step pattern with their own palette
                    // and counter, separate from the sales ones.
                    if (this.graphColorPurchase == 0)
                    {
                        lineColor = Color.FromArgb(150, 255, 192, 0);
                        fillColor = Color.FromArgb(150, 255, 192, 0);
                        symbolType = SymbolType.Circle;
                    }
                    else if (this.graphColorPurchase == 1)
                    {
                        lineColor = Color.FromArgb(150, 255, 200, 0);
                        fillColor = Color.FromArgb(150, 255, 200, 0);
                        symbolType = SymbolType.Triangle;
                    }
                    else if (this.graphColorPurchase == 2)
                    {
                        lineColor = Color.FromArgb(150, 255, 214, 41);
                        fillColor = Color.FromArgb(150, 255, 214, 41);
                        symbolType = SymbolType.Square;
                    }
                    else if (this.graphColorPurchase == 3)
                    {
                        lineColor = Color.FromArgb(150, 255, 224, 41);
                        fillColor = Color.FromArgb(150, 255, 224, 41);
                        symbolType = SymbolType.Star;
                    }
                    else if (this.graphColorPurchase == 4)
                    {
                        lineColor = Color.FromArgb(150, 255, 228, 113);
                        fillColor = Color.FromArgb(150, 255, 228, 113);
                        symbolType = SymbolType.Diamond;
                    }
                    else if (this.graphColorPurchase == 5)
                    {
                        lineColor = Color.FromArgb(150, 255, 238, 136);
                        fillColor = Color.FromArgb(150, 255, 238, 136);
                        symbolType = SymbolType.XCross;
                    }

                    this.graphColorPurchase++;
                    break;

                default:    

                    // Every module other than Sales and Purchasing shares this third palette and
                    // counter.
                    if (this.graphColorOther == 0)
                    {
                        lineColor = Color.FromArgb(150, 0, 168, 252);
                        fillColor = Color.FromArgb(150, 0, 168, 252);
                        symbolType = SymbolType.Circle;
                    }
                    else if (this.graphColorOther == 1)
                    {
                        lineColor = Color.FromArgb(150, 21, 177, 255);
                        fillColor = Color.FromArgb(150, 21, 177, 255);
                        symbolType = SymbolType.Triangle;
                    }
                    else if (this.graphColorOther == 2)
                    {
                        lineColor = Color.FromArgb(150, 80, 197, 255);
                        fillColor = Color.FromArgb(150, 80, 197, 255);
                        symbolType = SymbolType.Square;
                    }
                    else if (this.graphColorOther == 3)
                    {
                        lineColor = Color.FromArgb(150, 141, 217, 255);
                        fillColor = Color.FromArgb(150, 141, 217, 255);
                        symbolType = SymbolType.Star;
                    }
                    else if (this.graphColorOther == 4)
                    {
                        lineColor = Color.FromArgb(150, 184, 228, 255);
                        fillColor = Color.FromArgb(150, 184, 228, 255);
                        symbolType = SymbolType.Diamond;
                    }
                    else if (this.graphColorOther == 5)
                    {
                        lineColor = Color.FromArgb(150, 204, 238, 255);
                        fillColor = Color.FromArgb(150, 204, 238, 255);
                        symbolType = SymbolType.XCross;
                    }

                    this.graphColorOther++;
                    break;
            }


            switch (this.graphFormat)
            {

                case GraphFormat.Line:
                    // AddCurve receives the fill color, which equals the line color in every
                    // branch above. Filling the symbol makes the markers solid.
                    LineItem curveLine = pane.AddCurve(title, pList, fillColor, symbolType);
                    curveLine.Symbol.Fill = new Fill(fillColor);
                    curveLine.Symbol.Size = 7F;
                    curveLine.Line.Width = 2F;
                    curveLine.Line.IsSmooth = false;
                    curveLine.Line.IsAntiAlias = true;
                    curveLine.Tag = graphType;
                    break;

                case GraphFormat.FilledLine:
                    LineItem curveFilledLine = pane.AddCurve(title, pList, fillColor, symbolType);
                    curveFilledLine.Symbol.Fill = new Fill(fillColor);
                    curveFilledLine.Symbol.Size = 7f;
                    curveFilledLine.Line.Width = 2F;
                    curveFilledLine.Line.IsSmooth = false;
                    // This is the only difference from Line: filling the line shades the area
                    // beneath the curve with the same translucent color.
                    curveFilledLine.Line.Fill = new Fill(lineColor);
                    curveFilledLine.Line.IsAntiAlias = true;
                    curveFilledLine.Tag = graphType;
                    break;

                case GraphFormat.Bar:
                    // BarSettings.Type applies to the whole pane and is set again on each call.
                    // Cluster places the bars for one X value side by side.
                    pane.BarSettings.Type = BarType.Cluster;
                    BarItem curveBar = pane.AddBar(title, pList, fillColor);
                    curveBar.Bar.Fill = new Fill(fillColor);
                    curveBar.Bar.Border.Color = fillColor;
                    curveBar.Tag = graphType;
                    break;

                case GraphFormat.StackedBar:
                    // Stack piles each series' bar on top of the earlier ones at the same X value.
                    pane.BarSettings.Type = BarType.Stack;
                    BarItem stackedBar = pane.AddBar(title, pList, fillColor);
                    stackedBar.Bar.Fill = new Fill(fillColor);
                    stackedBar.Bar.Border.Color = fillColor;
                    stackedBar.Tag = graphType;
                    break;

                case GraphFormat.Pie:
                    // A pie slice takes the summary value rather than the point list, with zero
                    // displacement. The padded title becomes its label.
                    PieItem pie = pane.AddPieSlice(summary.Value, lineColor, 0.0, " " + title + " ");
                    pie.Fill = new Fill(lineColor);
                    pie.Border.Color = fillColor;
                    // Slice labels use a 16-point grey Arial font with no fill and a hidden
                    // border.
                    pie.LabelDetail.FontSpec = new FontSpec("Arial", 16, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
                    pie.LabelDetail.FontSpec.Border = new Border(false, Color.Transparent, 0F);
                    pie.Tag = graphType;
                    break;
            }
        }

        /// <summary>
        /// Converts one type's rows into one point per bucket, from the aligned start to the
        /// aligned end, adding zero where no row exists. It also sets the X axis type, step and
        /// bounds for the grouping. The list passed in is modified, because each matched row is
        /// removed. When several rows share a bucket's GroupNo, each one adds a point but only the
        /// last is removed. A grouping with no case returns an empty list and leaves the axis
        /// unchanged.
        /// </summary>
        private PointPairList GetGraphPointPairList(List<IDashboardGraphListObject> list)
        {
            // Init the 2 date range we're concerned about and the grouping beforehand
            // since we will be manipulating the beginning of the range to make it start
            // a certain way
            DateTime from = this.graphParam.DateRange.FromDate.Value;
            // from and to are local DateTime copies, so aligning them below does not change
            // graphParam.
            DateTime to = this.graphParam.DateRange.ToDate.Value;
            EnumDashboardGraphGroupBy.Enums groupBy = this.graphParam.GroupBy;
            
            // Init the point pair list
            PointPairList pairList = new PointPairList();

            // Get the pane into an easily manipulable object
            GraphPane pane = this.ctrlGraph.GraphPane;

            // Since we're manipulating the beginning of the date range to start at a certain time
            // before the "from" we have to keep the original from calculated since we'll generate
            // dates from this "from" if there's no info in the database (even though we started looking
            // at a date before the from) .
            switch (groupBy)
            {
                // GroupNo is the whole number of days since from, so a Monday-to-Wednesday range
                // gives buckets 0, 1 and 2. The iterator keeps from's time of day, so each offset
                // is exact. The axis is padded by one day on each side.
                case EnumDashboardGraphGroupBy.Enums.Days:   // Daily

                    // Set the graph x axis values
                    pane.XAxis.Type = AxisType.Date;
                    pane.XAxis.Scale.MajorUnit = DateUnit.Day;
                    pane.XAxis.Scale.Min = new XDate(from.AddDays(-1));
                    pane.XAxis.Scale.Max = new XDate(to.AddDays(1));

                    // If possible, convert source list to a point list
                    // Loop through each day and add a value pair from the calculated data, if there is no
                    // data, add it to a point that will end up as zero on the graph
                    for (DateTime fromIterator = new DateTime(from.Ticks); fromIterator <= to; fromIterator = fromIterator.AddDays(1))
                    {
                        // Find dashboard list for this date
                        IDashboardGraphListObject found = null;
                        // Every remaining row is checked against this bucket's offset. Removing
                        // matched rows shortens the later scans.
                        foreach (IDashboardGraphListObject dashBoard in list)
                        {
                            if (dashBoard.GroupNo == fromIterator.Subtract(from).Days)
                            {
                                // Draw the actual point
                                pairList.Add(new XDate(fromIterator), (double)(dashBoard.Total ?? 0));
                                // Remove found item from list to make the search faster next time around
                                found = dashBoard;
                            }
                        }

                        // A bucket with no row still gets a zero point, which keeps the X values
                        // continuous.
                        if (found != null)
                            list.Remove(found);
                        else
                            pairList.Add(new XDate(fromIterator), (double)0); // Meaning it does not exist on the curveList list
                    }

                    break;

                case EnumDashboardGraphGroupBy.Enums.Weeks:  // Weekly
                    // Set the graph x axis values
                    pane.XAxis.Type = AxisType.Date;
                    // Major ticks fall every seven days on a day-unit axis.
                    pane.XAxis.Scale.MajorStep = 7;
                    pane.XAxis.Scale.MajorUnit = DateUnit.Day;

                    // from moves back to the Sunday that starts its week, because DayOfWeek counts
                    // Sunday as 0. to moves forward to the Saturday that ends its week. A
                    // Wednesday from (3) moves back three days, and a Tuesday to (2) moves -2+6 =
                    // four days ahead.
                    from = from.AddDays(-1 * (int)from.DayOfWeek);
                    to = to.AddDays(-1 * (int)to.DayOfWeek + 6);

                    // The axis starts one week before the first bucket and ends on the last
                    // Saturday.
                    pane.XAxis.Scale.Min = new XDate(from.AddDays(-7));
                    pane.XAxis.Scale.Max = new XDate(to);
                    
                    // Loop through the range
                    for (DateTime fromIterator = from; fromIterator <= to; fromIterator = fromIterator.AddDays(7))
                    {
                        // Find dashboard list for this date
                        IDashboardGraphListObject found = null;
                        foreach (IDashboardGraphListObject dashBoard in list)
                        {
                            // from is now a Sunday and each step is seven days, so the offset
                            // divided by 7 is whole and GroupNo is the week index. The third
                            // Sunday gives 14 / 7 = 2.
                            if (dashBoard.GroupNo == Math.Floor(fromIterator.Subtract(from).Days / 7.0))
                            {
                                // Draw the actual point
                                pairList.Add(new XDate(fromIterator), (double)(dashBoard.Total ?? 0));
                                found = dashBoard;
                            }
                        }

                        if (found != null)
                            list.Remove(found);
                        else
                            pairList.Add(new XDate(fromIterator), (double)0); // Meaning it does not exist on the curveList list
                    }
                    
                    break;

                case EnumDashboardGraphGroupBy.Enums.Months: // Monthly
                    // Set the graph x axis values
                    pane.XAxis.Type = AxisType.Date;
                    pane.XAxis.Scale.MajorStep = 1;
                    pane.XAxis.Scale.MajorUnit = DateUnit.Month;
                    pane.XAxis.Scale.MinorUnit = DateUnit.Month;   // NOTE: For Month and Year Units, MinorUnit must be the same as MajorUnit

                    // from moves to the first day of its month. to moves to the last day of its
                    // month by going to day 1, adding a month and subtracting a day.
                    from = from.AddDays(-1 * (from.Day - 1));
                    to = to.AddDays(-1 * (to.Day - 1)).AddMonths(1).AddDays(-1);
                    
                    pane.XAxis.Scale.Min = new XDate(from.AddMonths(-1));
                    // The axis runs from one month before from to the first day of the month after
                    // to.
                    pane.XAxis.Scale.Max = new XDate(to.AddDays(-1 * (to.Day - 1)).AddMonths(1));
                    
                    // Loop through the range
                    for (DateTime fromIterator = from; fromIterator <= to; fromIterator = fromIterator.AddMonths(1))
                    {
                        // Find dashboard list for this date
                        IDashboardGraphListObject found = null;
                        foreach (IDashboardGraphListObject dashBoard in list)
                        {
                            // GroupNo is the month difference, counting months as Year*12+Month so
                            // that it carries across years. A from in month 11 and an iterator in
                            // month 2 of the next year give 12+2-11 = 3.
                            if (dashBoard.GroupNo == fromIterator.Year * 12 + fromIterator.Month - (from.Year * 12 + from.Month))
                            {
                                // Draw the actual point
                                pairList.Add(new XDate(fromIterator), (double)(dashBoard.Total ?? 0));
                                found = dashBoard;
                            }
                        }

                        if (found != null)
                            list.Remove(found);
                        else
                            pairList.Add(new XDate(fromIterator), (double)0); // Meaning it does not exist on the curveList list
                    }
                    
                    break;

                case EnumDashboardGraphGroupBy.Enums.Quarters:   // Quarterly
                    // Set the graph x axis values
                    pane.XAxis.Type = AxisType.Date;
                    // Major ticks fall every three months.
                    pane.XAxis.Scale.MajorStep = 3;
                    pane.XAxis.Scale.MajorUnit = DateUnit.Month;
                    pane.XAxis.Scale.MinorUnit = DateUnit.Month;   // NOTE: For Month and Year Units, MinorUnit must be the same as MajorUnit

                    
                    // Both ends first go to day 1 of their month. Then from steps back (Month-1)%3
                    // months to its quarter start: month 5 gives 4 % 3 = 1, which lands on month
                    // 4.
                    from = from.AddDays(-1 * (from.Day - 1));
                    to = to.AddDays(-1 * (to.Day - 1));

                    from = from.AddMonths(-1 * ((from.Month - 1) % 3));
                    // to moves to the first day of the next quarter and then back one day. Month 8
                    // gives -(7 % 3)+3 = +2, which reaches month 10, and one day less is the last
                    // day of month 9.
                    to = to.AddMonths(-1 * ((to.Month - 1) % 3) + 3).AddDays(-1);

                    pane.XAxis.Scale.Min = new XDate(from.AddMonths(-3));
                    // from is now quarter-aligned, so its (Month-1)%3 term is 0 and the maximum is
                    // to plus six months less a day. The minimum is one quarter before from.
                    pane.XAxis.Scale.Max = new XDate(to.AddMonths(-1 * ((from.Month - 1) % 3) + 6).AddDays(-1));

                    // Loop through the range
                    for (DateTime fromIterator = from; fromIterator <= to; fromIterator = fromIterator.AddMonths(3))
                    {
                        // Find dashboard list for this date
                        IDashboardGraphListObject found = null;
                        foreach (IDashboardGraphListObject dashBoard in list)
                        {
                            // GroupNo is the quarter difference, counting quarters as
                            // Year*4+(Month-1)/3. A from in month 7 (quarter index 2) and an
                            // iterator in month 1 of the next year give (4+0)-2 = 2.
                            if (dashBoard.GroupNo == (fromIterator.Year * 4 + (fromIterator.Month - 1) / 3) - (from.Year * 4 + (from.Month - 1) / 3))
                            {
                                // Draw the actual point
                                pairList.Add(new XDate(fromIterator), (double)(dashBoard.Total ?? 0));
                                found = dashBoard;
                            }
                        }

                        if (found != null)
                            list.Remove(found);
                        else
                            pairList.Add(new XDate(fromIterator), (double)0); // Meaning it does not exist on the curveList list
                    }

                    break;

                case EnumDashboardGraphGroupBy.Enums.Years: // Yearly
                    // Set the graph x axis values
                    pane.XAxis.Type = AxisType.Date;
                    pane.XAxis.Scale.MajorStep = 1;
                    pane.XAxis.Scale.MajorUnit = DateUnit.Year;
                    pane.XAxis.Scale.MinorUnit = DateUnit.Year;   // NOTE: For Month and Year Units, MinorUnit must be the same as MajorUnit

                    
                    // from moves to the first day of its year and to moves to the last day of its
                    // year. Using DayOfYear means leap years need no special case.
                    from = from.AddDays(-1 * (from.DayOfYear - 1));
                    to = to.AddDays(-1 * (to.DayOfYear - 1)).AddYears(1).AddDays(-1);

                    pane.XAxis.Scale.Min = new XDate(from.AddYears(-1));
                    // The axis runs from one year before from to the first day of the year after
                    // to.
                    pane.XAxis.Scale.Max = new XDate(to.AddDays(-1 * (to.DayOfYear - 1)).AddYears(1));

                    // Loop through the range
                    for (DateTime fromIterator = from; fromIterator <= to; fromIterator = fromIterator.AddYears(1))
                    {
                        // Find dashboard list for this date
                        IDashboardGraphListObject found = null;
                        foreach (IDashboardGraphListObject dashBoard in list)
                        {
                            // GroupNo is the plain difference in years from the aligned start.
                            if (dashBoard.GroupNo == fromIterator.Year - from.Year)
                            {
                                // Draw the actual point
                                pairList.Add(new XDate(fromIterator), (double)(dashBoard.Total ?? 0));
                                found = dashBoard;
                            }
                        }

                        if (found != null)
                        {
                            list.Remove(found);
                        }
                        else
                        {
                            pairList.Add(new XDate(fromIterator), (double)0); // Meaning it does not exist on the curveList list
                        }
                    }

                    break;
            }

            // Points are in ascending date order, with exactly one per bucket when GroupNo values
            // are unique.
            return pairList;
        }

        #endregion

        #endregion
    }
}

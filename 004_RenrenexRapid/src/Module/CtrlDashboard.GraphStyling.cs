/*
 * Sets up and drives the dashboard's ZedGraph chart: its styling, panning, button-driven zoom,
 * point tooltips and the loading icon's position over it. SetGraphStyle wires the graph's
 * PointValueEvent and MouseMove handlers. Hovering a point opens a VisualTip from one of several
 * providers and saves the cursor position in GraphDisplayValueMousePosition. Mouse moves and
 * leaves then compare the cursor with that saved position to decide when to clear and hide the
 * tips. Pie graphs skip all tooltip handling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;

using ZedGraph;

using Skybound.VisualTips;
using System.Resources;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlDashboard : UserControl, ISecuredControl
	{
        #region Graph Styling

        /// <summary>
        /// Sets the graph's behaviour and look. Left-drag with no modifier key pans both axes.
        /// Mouse zoom and selection stay off, so zooming only happens through the zoom buttons.
        /// Fonts, colours and borders are then set on the title, axes and legend.
        /// </summary>
        private void SetGraphStyle()
        {
            GraphPane graphPane = this.ctrlGraph.GraphPane;

            //  context menu
            this.ctrlGraph.ContextMenuStrip.RenderMode = ToolStripRenderMode.System;

            //  modify zoom behaviour
            this.ctrlGraph.IsShowPointValues = true;
            // With point values on, ZedGraph asks this handler for tooltip text whenever the
            // cursor is over a point.
            this.ctrlGraph.PointValueEvent += new ZedGraphControl.PointValueHandler(ctrlGraph_PointValueEvent);

            this.ctrlGraph.MouseMove += new MouseEventHandler(ctrlGraph_MouseMove);

            this.ctrlGraph.IsEnableHPan = true;
            this.ctrlGraph.IsEnableSelection = false;
            this.ctrlGraph.IsEnableVPan = true;
            this.ctrlGraph.IsEnableZoom = false;
            this.ctrlGraph.IsZoomOnMouseCenter = false;

            //  pan with the left button, no modifier key
            this.ctrlGraph.PanButtons = MouseButtons.Left;
            this.ctrlGraph.PanModifierKeys = Keys.None;

            //  cosmetic tweaks
            graphPane.Fill = new Fill(Color.White);
            graphPane.Chart.Fill = new Fill(Color.White);

            graphPane.Title.FontSpec = new FontSpec("Arial", 16, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
            graphPane.Title.FontSpec.Border = new Border(false, Color.Transparent, 0);
            graphPane.XAxis.Title.FontSpec = new FontSpec("Arial", 16, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
            graphPane.XAxis.Title.FontSpec.Border = new Border(false, Color.Transparent, 0);
            graphPane.XAxis.Scale.FontSpec = new FontSpec("Arial", 16, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
            graphPane.XAxis.Scale.FontSpec.Border = new Border(false, Color.Transparent, 0);
            graphPane.YAxis.Title.FontSpec = new FontSpec("Arial", 16, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
            graphPane.YAxis.Title.FontSpec.Border = new Border(false, Color.Transparent, 0);
            graphPane.YAxis.Scale.FontSpec = new FontSpec("Arial", 16, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
            graphPane.YAxis.Scale.FontSpec.Border = new Border(false, Color.Transparent, 0);

            graphPane.XAxis.Color = Color.FromArgb(196, 196, 196);
            graphPane.XAxis.MajorTic.Color = Color.FromArgb(196, 196, 196);
            graphPane.YAxis.Color = Color.FromArgb(196, 196, 196);
            graphPane.YAxis.MajorTic.Color = Color.FromArgb(196, 196, 196);
            graphPane.Border.IsVisible = false;
            graphPane.Chart.Border.IsVisible = false;
            graphPane.XAxis.MajorTic.IsOpposite = false;
            graphPane.XAxis.MinorTic.IsAllTics = false;
            graphPane.YAxis.MajorTic.IsOpposite = false;
            graphPane.YAxis.MinorTic.IsAllTics = false;
            graphPane.XAxis.Scale.IsSkipFirstLabel = true;

            // The legend is stacked horizontally inside the top-right of the chart, with a
            // transparent background and no border.
            graphPane.Legend.FontSpec = new FontSpec("Arial", 14, Color.FromArgb(90, 90, 90), false, false, false, Color.Transparent, null, FillType.None);
            graphPane.Legend.FontSpec.Border = new Border(false, Color.Transparent, 0);
            graphPane.Legend.Border = new Border(false, Color.Transparent, 0);
            graphPane.Legend.Fill = new Fill(Color.Transparent);
            graphPane.Legend.IsHStack = true;
            graphPane.Legend.Gap = 5;
            graphPane.Legend.Position = LegendPos.InsideTopRight;
        }

        private void ctrlGraph_MouseMove(object sender, MouseEventArgs e)
        {
            this.HideTooltipIfMovedOffGraph();
        }

        /// <summary>
        /// Pie graphs never show these tips, so there is nothing to hide for them.
        /// </summary>
        private void HideTooltipIfMovedOffGraph()
        {
            if (graphFormat == GraphFormat.Pie)
            {
                return;
            }

            //  stop tooltip when mouse moved away from GraphDisplayValueMousePosition by more than 10px
            Point currentMousePosition = MousePosition;

            // Keeps the tip while the cursor stays inside a 21×21 px square centred on the saved
            // point; both bounds are inclusive. For a saved point (100,200), (110,195) keeps the
            // tip but (111,200) hides it. MousePosition is in screen coordinates, which are the
            // same coordinates used when the position was saved.
            const int positionDelta = 10;
            if ((GraphDisplayValueMousePosition.X - positionDelta <= currentMousePosition.X && currentMousePosition.X <= GraphDisplayValueMousePosition.X + positionDelta)
                && (GraphDisplayValueMousePosition.Y - positionDelta <= currentMousePosition.Y && currentMousePosition.Y <= GraphDisplayValueMousePosition.Y + positionDelta))
            {
                return;
            }

            // Clears and hides the tip on the sales, purchase and inventory providers, whichever
            // of them showed it.
            this.visualTipProviderSales.SetVisualTip(this.ctrlGraph, null);
            this.visualTipProviderPurchase.SetVisualTip(this.ctrlGraph, null);
            this.visualTipProviderInventory.SetVisualTip(this.ctrlGraph, null);

            this.visualTipProviderSales.HideTip();
            this.visualTipProviderPurchase.HideTip();
            this.visualTipProviderInventory.HideTip();
        }

        /// <summary>
        /// Returns an empty string, so ZedGraph's own point tooltip has no text and the VisualTip
        /// is shown in its place.
        /// </summary>
        private string ctrlGraph_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            if (graphFormat == GraphFormat.Pie)
            {
                return "";
            }

            // This provider is kept if the curve's module matches none of the switch cases.
            TooltipBase visualTipProvider = this.visualTipProvider1;

            // curve.Tag must hold a boxed EnumDashboardGraphType.Enums; any other value makes this
            // cast throw.
            EnumDashboardGraphType.DashboardGraphModule dashboardGraphModule =
                EnumDashboardGraphType.GetGraphModule((EnumDashboardGraphType.Enums)curve.Tag);
            switch (dashboardGraphModule)
            {
                case EnumDashboardGraphType.DashboardGraphModule.Sales:
                    visualTipProvider = this.visualTipProviderSales;
                    break;

                case EnumDashboardGraphType.DashboardGraphModule.Other:
                    visualTipProvider = this.visualTipProviderInventory;
                    break;

                case EnumDashboardGraphType.DashboardGraphModule.Purchasing:
                    visualTipProvider = this.visualTipProviderPurchase;
                    break;
            }

            // Builds the tip only while none is showing, because ZedGraph calls this handler
            // repeatedly as the mouse moves over the point.
            if (!visualTipProvider.IsTipDisplayed)
            {
                // X holds an XDate value, printed as a short date ("d" format, so it follows the
                // current culture). Y is printed as a rounded currency figure on the next line.
                PointPair point = curve[iPt];
                string displayString = new XDate(point.X).DateTime.ToString("d") +
                    "\n" + StringUtil.GetCurrencyFigureAndRound((decimal)point.Y);
                // Saved so HideTooltipIfMovedOffGraph can measure how far the cursor has moved
                // since the tip appeared.
                this.GraphDisplayValueMousePosition = MousePosition;
                VisualTip visualTip = new VisualTip();
                visualTip.Text = displayString;
                visualTipProvider.SetVisualTip(this.ctrlGraph, visualTip);
                // Anchors the tip to a 16×16 px box at the cursor's screen position.
                visualTipProvider.ShowTip(this.ctrlGraph, VisualTipDisplayOptions.WhenMouseEnters, new Rectangle(MousePosition, new Size(16, 16)));
            }

            return "";
        }

        private void bttnGraphRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshGraph(graphFormat);
        }

        private void bttnGraphLine_Click(object sender, EventArgs e)
        {
            this.RefreshGraph(GraphFormat.Line);
        }

        private void bttnGraphBar_Click(object sender, EventArgs e)
        {
            this.RefreshGraph(GraphFormat.Bar);
        }

        private void bttnGraphFilledLine_Click(object sender, EventArgs e)
        {
            this.RefreshGraph(GraphFormat.FilledLine);
        }

        private void bttnGraphStackedBar_Click(object sender, EventArgs e)
        {
            this.RefreshGraph(GraphFormat.Pie);
        }

        private void bttnGraphZoomIn_Click(object sender, EventArgs e)
        {
            this.GraphZoomIn();
        }


        /// <summary>
        /// Zoom is turned on only for this call and off again afterwards, so mouse zoom stays
        /// disabled as SetGraphStyle set it. A fraction of 0.8 shrinks the visible range to 80%.
        /// One zoom-in followed by one zoom-out (1.25) restores the range, because 0.8 × 1.25 = 1.
        /// </summary>
        private void GraphZoomIn()
        {
            this.ctrlGraph.IsEnableZoom = true;
            GraphPane graphPane = ctrlGraph.GraphPane;
            // The centre is the graph's midpoint in screen coordinates. For a graph 600 px wide
            // whose left edge maps to screen x 250, this gives 300 + 250 = 550.
            int centerX = this.ctrlGraph.Width / 2 + this.PointToScreen(this.ctrlGraph.Location).X;
            int centerY = this.ctrlGraph.Height / 2 + this.PointToScreen(this.ctrlGraph.Location).Y;
            this.ctrlGraph.ZoomPane(graphPane, 0.8, new PointF(centerX, centerY), false);
            this.ctrlGraph.IsEnableZoom = false;
        }

        private void bttnGraphZoomOut_Click(object sender, EventArgs e)
        {
            this.GraphZoomOut();
        }

        /// <summary>
        /// Same steps as GraphZoomIn, but 1.25 widens the visible range by a quarter.
        /// </summary>
        private void GraphZoomOut()
        {
            this.ctrlGraph.IsEnableZoom = true;
            GraphPane graphPane = ctrlGraph.GraphPane;
            int centerX = this.ctrlGraph.Width / 2 + this.PointToScreen(this.ctrlGraph.Location).X;
            int centerY = this.ctrlGraph.Height / 2 + this.PointToScreen(this.ctrlGraph.Location).Y;
            this.ctrlGraph.ZoomPane(graphPane, 1.25, new PointF(centerX, centerY), false);
            this.ctrlGraph.IsEnableZoom = false;
        }

        /// <summary>
        /// Centres the loading icon over the graph. Both Locations are used as they are, so the
        /// result is only centred when the icon and the graph share a parent. Example: a graph at
        /// (10,20) sized 400×300 with a 32×32 icon gives (200−16+10, 150−16+20) = (194,154).
        /// </summary>
        private void RelocateLoadingIcon()
        {
            Size graphSize = this.ctrlGraph.Size;
            Point graphLocation = this.ctrlGraph.Location;

            this.ctrlLoadingIcon.Location = new Point(
                graphSize.Width / 2 - this.ctrlLoadingIcon.Width / 2 + graphLocation.X,
                graphSize.Height / 2 - this.ctrlLoadingIcon.Height / 2 + graphLocation.Y);
        }

        /// <summary>
        /// Keeps the icon centred whenever the graph moves.
        /// </summary>
        private void ctrlGraph_LocationChanged(object sender, EventArgs e)
        {
            this.RelocateLoadingIcon();
        }

        /// <summary>
        /// Keeps the icon centred whenever the graph is resized.
        /// </summary>
        private void ctrlGraph_SizeChanged(object sender, EventArgs e)
        {
            this.RelocateLoadingIcon();
        }


        /// <summary>
        /// Leaving the control runs the same distance check, so the tip is hidden once the cursor
        /// is more than 10 px from where it appeared.
        /// </summary>
        private void ctrlGraph_MouseLeave(object sender, EventArgs e)
        {
            this.HideTooltipIfMovedOffGraph();
        }

        #endregion

        #region ISecuredControl

        /// <summary>
        /// Rebuilds the graph-type choices and the top dropdown's type display, so they match the
        /// user's current security rights.
        /// </summary>
        public void RefreshUIFromSecurityRights()
        {
            this.ctrlGraphType.RefreshChoices();
            this.ctrlDropdownHostDashboardTopOptions1.RefreshTypeEnumDisplay();
        }

        #endregion


		#region Clean up code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
		{
			// The designer's components container is disposed only on an explicit Dispose, not
			// from a finalizer. The base call runs in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
            base.Dispose( disposing );
		}

		#endregion
    }
}

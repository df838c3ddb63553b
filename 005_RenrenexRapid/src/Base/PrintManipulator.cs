/*
 * Lays out a business document's Crystal Reports template by moving, resizing and suppressing
 * named report objects to fit the document's data; subclasses supply the template base name, data
 * loading, fonts and colours. Each group is a table of rows pairing a label property name with a
 * field property name; the same names locate report objects (with a "1" suffix) and, through
 * reflection, the values on the document object that decide whether a row prints. The header
 * tidying methods pass a running YDiff through successive calls: each shifts its objects up by the
 * current amount, adds the height freed by suppressed rows and returns the new total, while
 * maxYBottom tracks the lowest edge seen. The line-item table is laid out inside the line
 * subreport from the first line's column settings, and logo sizing keeps the template's original
 * logo box size on the instance between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Renrenex.Rapid.Module;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
using System.Reflection;
using System.IO;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Provides low-level primitive handling for <see cref="PrtGenericDoc"/> in specific situations.
	/// </summary>
	public abstract class PrintManipulator : IPrintCapitalizationHandler
	{
		/// <summary>
		/// Padding on each side inside a group box; MoveXFieldLabelWithBox indents labels by this
		/// much and adds 300, twice this value, to the box width.
		/// </summary>
		protected const int DEFAULT_BOX_PADDING = 150;
		/// <summary>
		/// Right-hand gap used instead of box padding when the line-item table is laid out without
		/// a grid.
		/// </summary>
		protected const int DEFAULT_RIGHT_SIDE_BUFFER = 50;
		/// <summary>
		/// Gap between cells in the one-row layout; permissibleWidth also leaves one per gap.
		/// </summary>
		protected const int DEFAULT_COLUMN_SPACING = 50;

		/// <summary>
		/// Columns whose relative width is below this value are hidden by HideUnnecessaryColumns,
		/// so a width of 9 hides a column and 10 keeps it.
		/// </summary>
		private const int COLUMN_SHOWING_SIZE_THRESHOLD = 10;

		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Logo box size read from the template the first time ResizeImage runs; later calls scale
		/// from these values rather than from a size an earlier call already changed.
		/// </summary>
		private int? _LogoOriginalHeight;
		private int? _LogoOriginalWidth;
        /// <summary>
        /// Shared by every instance, so setting it changes placeholder detection for all
        /// manipulators.
        /// </summary>
        private static byte[] _PlaceHolderImageByte; 

		#region Abstract methods

		/// <summary>
		/// Base name that GetRptName and GetLineRptName wrap into the main and line-item template
		/// names.
		/// </summary>
		public abstract string GetTemplateBaseName();
		public abstract void LoadDataAndTidyReport(ReportDocument rpt, PrtGenericDocBO bo);
		public abstract void ChangeFonts(ReportDocument rpt, bool ignoreEdition, DocTemplateOptionsCacheObject options);
		public abstract void ChangeColours(ReportDocument rpt, PrtGenericDocBO bo, bool ignoreEdition, DocTemplateOptionsCacheObject options);

		#endregion Abstract methods

		#region Template names

		/// <summary>
		/// For a base name "X" this gives "PrtGenericDocX.rpt"; GetLineRptName gives
		/// "PrtGenericDocXLine.rpt", which the column and line methods use as the key into
		/// rpt.Subreports.
		/// </summary>
		public string GetRptName()
		{
			return "PrtGenericDoc" + GetTemplateBaseName() + ".rpt";
		}

		public string GetLineRptName()
		{
			return "PrtGenericDoc" + GetTemplateBaseName() + "Line.rpt";
		}

		/// <summary>
		/// Unlike the two names above, this one carries no ".rpt" extension.
		/// </summary>
		protected static string GetEndOfDocRptName()
		{
			return "PrtGenericDocEndofDocFooter";
		}

		#endregion Template names

		#region Change fonts/colours

		/// <summary>
		/// Gets the label object for <paramref name="lblPropertyName"/>.
		/// </summary>
		protected ReportObject GetLabelObject(ReportDocument rpt, string lblPropertyName)
		{
			// An empty name yields null, so group rows with no label or no field produce null
			// objects that the layout methods check for.
			if (string.IsNullOrEmpty(lblPropertyName)) return null;
			return rpt.ReportDefinition.ReportObjects[GetLabelObjectName(lblPropertyName)];
		}

		/// <summary>
		/// Report objects are named after their property plus the suffix "1"; the GetLabelObjects
		/// and GetFieldObjects enumerators build names the same way.
		/// </summary>
		protected string GetLabelObjectName(string lblPropertyName)
		{
			return lblPropertyName + "1";
		}

		/// <summary>
		/// Gets the field object for <paramref name="fldPropertyName"/>.
		/// </summary>
		protected ReportObject GetFieldObject(ReportDocument rpt, string fldPropertyName)
		{
			if (string.IsNullOrEmpty(fldPropertyName)) return null;
			return rpt.ReportDefinition.ReportObjects[GetFieldObjectName(fldPropertyName)];
		}

		protected string GetFieldObjectName(string fldPropertyName)
		{
			return fldPropertyName + "1";
		}

		/// <summary>
		/// Gets the colour you should apply to something with a module colour.
		/// </summary>
		protected static Color GetModuleColour(PrtGenericDocBO bo, bool ignoreEdition, DocTemplateOptionsCacheObject options)
		{
			// Modules other than Sales, Purchasing and Inventory keep ColorScheme.Settings4; those
			// three take Base1Color from the template options.
			Color colour = ColorScheme.Settings4;

			switch (bo.DocModule)
			{
				case PrtGenericDocBO.Module.Sales:
				case PrtGenericDocBO.Module.Purchasing:
				case PrtGenericDocBO.Module.Inventory:
					colour = options.Base1Color;
					break;
            }
			// Free edition forces the preset sales colour for every module unless
			// ignoreEdition is set.
			if (CurrentSession.EditionCurrent == EnumEdition.Free && !ignoreEdition)
            {
                colour = CompanyPreferences.PrintSystemDefaultFontSalesColor;
            }

            // These checks run one after another on the updated value, swapping each old default
            // colour for its current default so templates saved with an old default print in the
            // current one.
            if (colour == CompanyPreferences.OldPrintSystemDefaultFontSalesColor)
                colour = CompanyPreferences.PrintSystemDefaultFontSalesColor;

            if (colour == CompanyPreferences.OldPrintSystemDefaultFontPurchasingColor)
                colour = CompanyPreferences.PrintSystemDefaultFontPurchasingColor;

            if (colour == CompanyPreferences.OldPrintSystemDefaultFontInventoryColor)
                colour = CompanyPreferences.PrintSystemDefaultFontInventoryColor;

            return colour;
		}

		/// <summary>
		/// Gets the colour you should apply to something with a darker colour.
		/// </summary>
		protected static Color GetLighterColour(bool ignoreEdition, DocTemplateOptionsCacheObject options)
		{
			// Returns Font1Color, with the same Free edition override and old-default swap as
			// GetModuleColour.
			Color colour = options.Font1Color;

			if (CurrentSession.EditionCurrent == EnumEdition.Free && !ignoreEdition)
            {
                colour = CompanyPreferences.PrintSystemDefaultFont1Color;
            }

            if (colour == CompanyPreferences.OldPrintSystemDefaultFont1Color)
                colour = CompanyPreferences.PrintSystemDefaultFont1Color;

            return colour;
		}

		/// <summary>
		/// Gets the colour you should apply to something with a lighter colour.
		/// </summary>
		protected static Color GetDarkerColour(bool ignoreEdition, DocTemplateOptionsCacheObject options)
		{
			// Follows the same pattern as GetLighterColour but starts from Font2Color and swaps
			// the old Font2 default.
			Color colour = options.Font2Color;

			if (CurrentSession.EditionCurrent == EnumEdition.Free && !ignoreEdition)
            {
                colour = CompanyPreferences.PrintSystemDefaultFont2Color;
            }

            if (colour == CompanyPreferences.OldPrintSystemDefaultFont2Color)
                colour = CompanyPreferences.PrintSystemDefaultFont2Color;
			return colour;
		}

		/// <summary>
		/// Gets the font name you should apply to all to the document.
		/// </summary>
		protected static string GetDefaultFontFamily(bool ignoreEdition, DocTemplateOptionsCacheObject options)
		{
			// Free edition ignores the options' font unless ignoreEdition is set.
			string value = options.FontFamily;

			if (CurrentSession.EditionCurrent == EnumEdition.Free && !ignoreEdition)
			{
				value = CompanyPreferences.PrintSystemDefaultFontFamily;
			}

			return value;
		}

		/// <summary>
		/// Gets the font size you should apply to all data fields throughout the document.
		/// </summary>
		protected static float GetDefaultFontSize(bool ignoreEdition, DocTemplateOptionsCacheObject options)
		{
			// The option value and the company default are cast to float, the type the font
			// changes use.
			float value = (float)options.FontSize;

			if (CurrentSession.EditionCurrent == EnumEdition.Free && !ignoreEdition)
			{
				value = (float)CompanyPreferences.PrintSystemDefaultFontSize;
			}

			return value;
		}

		#endregion Change fonts/colours

		#region Column setup

		/// <summary>
		/// Returns the Object Name of the column header.
		/// </summary>
		protected string GetColumnHdrObjectName(PrtGenericDocBOLine.ColumnInfo info)
		{
			// Column objects are found by the column's index, so column 3 maps to "Col3Hdr1",
			// "Col3Data1" and the vertical line "ColVLine3".
			return "Col" + info.ColumnIndex + "Hdr1";
		}

		/// <summary>
		/// Returns the Object Name of the column data.
		/// </summary>
		protected string GetColumnDataObjectName(PrtGenericDocBOLine.ColumnInfo info)
		{
			return "Col" + info.ColumnIndex + "Data1";
		}

		/// <summary>
		/// Returns the Object Name of the vertical line to the left of this column's data.
		/// </summary>
		protected string GetColumnVerticalLineObjectName(PrtGenericDocBOLine.ColumnInfo info)
		{
			return "ColVLine" + info.ColumnIndex;
		}

		protected void TidyMiddleTable(ReportDocument rpt, PrtGenericDocBO bo)
		{
            // Defaults to no grid, no vertical lines and a box padding of -1; with
            // hasVerticalLines false that padding is not used to place any line.
            TidyMiddleTable(rpt, bo, false, false, -1);
		}

        protected void TidyMiddleTable(ReportDocument rpt, PrtGenericDocBO bo, bool hasGrid, bool hasVerticalLines, int boxPadding)
        {
            TidyMiddleTable(rpt, bo, hasGrid, hasVerticalLines, boxPadding, 0);
        }

        protected void TidyMiddleTable(ReportDocument rpt, PrtGenericDocBO bo, bool hasGrid, bool hasVerticalLines, int boxPadding, int xMargin)
        {
            // With no line items the details section is suppressed and nothing else is laid out,
            // since the later steps read the first line item.
            if (bo.LineItems.Count <= 0)
            {
                rpt.ReportDefinition.Sections["DetailsSection"].SectionFormat.EnableSuppress = true;
                return;
            }

            // Stretch table across the whole page
            PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, rpt.ReportDefinition.ReportObjects["Subreport1"]);

            // Get any line item to find out how many columns there are
            PrtGenericDocBOLine sampleLine = bo.LineItems[0];

            // Assumption: Only the width of existing columns are adjusted, and no additional columns
            //             will be added (regardless of business document line).

            // This part hides all unnecessary columns
            HideUnnecessaryColumns(sampleLine);

            // Change width and alignment of all columns
            ChangeAllColumnWidthAndAlign(rpt, hasGrid, hasVerticalLines, boxPadding, xMargin, sampleLine);

            // Show or hide all header and data columns
            ShowHideColumnObjects(rpt, sampleLine, hasGrid, hasVerticalLines);

            // Stretch horizontal line and box across table
            StretchHorizontalLines(rpt, xMargin);
        }

        private void StretchHorizontalLines(ReportDocument rpt)
        {
            StretchHorizontalLines(rpt, 0);
        }

        private void StretchHorizontalLines(ReportDocument rpt, int xMargin)
        {
            // Box, line and header/data rule objects are looked up through TryGetObject, and each
            // is stretched to span the page inside xMargin.
            ReportObjects lineReportObjects = rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects;

            PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, PrintManipulatorPrimitives.TryGetObject(lineReportObjects, "Box1"), xMargin);
            PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, PrintManipulatorPrimitives.TryGetObject(lineReportObjects, "Line1"), xMargin);
            PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, PrintManipulatorPrimitives.TryGetObject(lineReportObjects, "HdrHLine0"), xMargin);
            PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, PrintManipulatorPrimitives.TryGetObject(lineReportObjects, "HdrHLine1"), xMargin);
            PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, PrintManipulatorPrimitives.TryGetObject(lineReportObjects, "DataHLine"), xMargin);
        }

        private void ShowHideColumnObjects(ReportDocument rpt, PrtGenericDocBOLine sampleLine, bool hasGrid, bool hasVerticalLines)
        {
            ReportObjects subreportVolatileObjs;
            foreach (PrtGenericDocBOLine.ColumnInfo info in sampleLine.GetColumns())
            {
                // Looks up the subreport's objects again on each pass of the loop; header and data
                // objects of every column are suppressed exactly when the column is not shown.
                subreportVolatileObjs = rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects;

                subreportVolatileObjs[GetColumnHdrObjectName(info)].ObjectFormat.EnableSuppress = !info.Display.IsShown;
                subreportVolatileObjs[GetColumnDataObjectName(info)].ObjectFormat.EnableSuppress = !info.Display.IsShown;

                // Vertical lines are suppressed only when both a grid and vertical lines are in
                // use, matching the condition under which ChangeAllColumnWidthAndAlign places
                // them.
                if (hasGrid && hasVerticalLines && !info.Display.IsShown)
                    PrintManipulatorPrimitives.SuppressAndShove(subreportVolatileObjs[GetColumnVerticalLineObjectName(info)]);
            }
        }

        private void ChangeAllColumnWidthAndAlign(ReportDocument rpt, bool hasGrid, bool hasVerticalLines, int boxPadding, PrtGenericDocBOLine sampleLine)
        {
            ChangeAllColumnWidthAndAlign(rpt, hasGrid, hasVerticalLines, boxPadding, 0, sampleLine);
        }

        /// <summary>
        /// Places shown columns left to right between the boundaries, sharing the usable width by
        /// relative width. With a grid, PageContentWidth 10000, boxPadding 150 and xMargin 0, the
        /// range is 150 to 9850 and the spacing 300; three columns of relative width 20, 30 and 50
        /// share 9700 - 2*300 = 9100, giving widths 1820, 2730 and 4550 at x = 150, 2270 and 5300,
        /// so the last ends at 9850.
        /// </summary>
        private void ChangeAllColumnWidthAndAlign(ReportDocument rpt, bool hasGrid, bool hasVerticalLines, int boxPadding, int xMargin, PrtGenericDocBOLine sampleLine)
        {
            // The logical width we have to work with
            int colSpacing = hasGrid ? boxPadding * 2 : 100;
            // Without a grid the spacing is a fixed 100 and the right edge sits
            // DEFAULT_RIGHT_SIDE_BUFFER in from the page content width, with no box padding.
            int leftBoundary = hasGrid ? xMargin + boxPadding : xMargin;
            int rightBoundary = hasGrid ? rpt.PrintOptions.PageContentWidth - boxPadding - xMargin : rpt.PrintOptions.PageContentWidth - DEFAULT_RIGHT_SIDE_BUFFER - xMargin;

            // Then go through all the columns and work out their X positions and widths
            int totalRelativeWidth;
            int usableFixedWidth;
            // Only the shown columns' relative widths and the gaps between them count, so the
            // width shares add up to the range less the gaps.
            CalculateColumnWidths(sampleLine, colSpacing, rightBoundary - leftBoundary, out totalRelativeWidth, out usableFixedWidth);
            int x = leftBoundary;
            int width;
            LineObject vLineObject;

            // Go through all columns
            foreach (PrtGenericDocBOLine.ColumnInfo info in sampleLine.GetColumns())
            {
                if (info.Display.IsShown)
                {
                    // Multiplying before dividing keeps integer precision; hidden columns never
                    // reach this line, so a zero total is never divided by.
                    width = info.Display.RelativeWidth * usableFixedWidth / totalRelativeWidth;

                    ChangeAlignment(info, rpt);
                    ChangeColumnWidth(info, x, width, rpt);

                    // Move the vertical line if applicable
                    if (hasVerticalLines)
                    {
                        vLineObject = rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects[GetColumnVerticalLineObjectName(info)] as LineObject;
                        // The line sits half a spacing to the right of the column's data, in the
                        // middle of the gap when colSpacing is twice boxPadding: 150 + 1820 + 150
                        // = 2120 in the example above.
                        PrintManipulatorPrimitives.MoveVerticalLine(rpt, vLineObject, x + width + boxPadding);
                    }

                    // Hidden columns do not advance x, so the shown columns close up with no empty
                    // slots.
                    x += width + colSpacing;
                }
            }
        }

        protected void ChangeColumnWidth(PrtGenericDocBOLine.ColumnInfo col, int x, int width, ReportDocument rpt)
        {
            PrintManipulatorPrimitives.SetLeftAndWidth(rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects[GetColumnHdrObjectName(col)], x, width);
            PrintManipulatorPrimitives.SetLeftAndWidth(rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects[GetColumnDataObjectName(col)], x, width);
        }

        /// <summary>
        /// Changes the alignment of the specified column object.
        /// </summary>
        private void ChangeAlignment(PrtGenericDocBOLine.ColumnInfo info, ReportDocument rpt)
        {
            // Left alignment leaves the header and data objects as the template has them; only
            // center and right change both objects.
            switch (info.Display.Align)
            {
                case PrtGenericDocBOLine.ColumnDisplaySettings.align.left:
                    // do nothing
                    break;
                case PrtGenericDocBOLine.ColumnDisplaySettings.align.center:
                    SetAlignment(rpt, info, Alignment.HorizontalCenterAlign);
                    break;
                case PrtGenericDocBOLine.ColumnDisplaySettings.align.right:
                    SetAlignment(rpt, info, Alignment.RightAlign);
                    break;
            }
        }

        protected void SetAlignment(ReportDocument rpt, PrtGenericDocBOLine.ColumnInfo info, Alignment alignment)
        {
            rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects[GetColumnHdrObjectName(info)].ObjectFormat.HorizontalAlignment = alignment;
            rpt.Subreports[GetLineRptName()].ReportDefinition.ReportObjects[GetColumnDataObjectName(info)].ObjectFormat.HorizontalAlignment = alignment;
        }

        /// <summary>
        /// Calculates the widths of columns, returning out parameters to be used
        /// by <see cref="TidyMiddleTable"/>.
        /// </summary>
        private static void CalculateColumnWidths(PrtGenericDocBOLine sampleLine, int colSpacing, int fixedBoundaryWidth, out int totalRelativeWidth, out int usableFixedWidth)
        {
            // Counts shown columns through GetColumnInfos, so HideUnnecessaryColumns has to run
            // first for its changes to count here.
            int visibleColumnCount = 0;
            totalRelativeWidth = 0;

            // Get total relative width
            foreach (PrtGenericDocBOLine.ColumnDisplaySettings settings in sampleLine.GetColumnInfos())
            {
                if (settings.IsShown)
                {
                    totalRelativeWidth += settings.RelativeWidth;
                    visibleColumnCount++;
                }
            }

            // One spacing is taken out per gap between shown columns: three shown columns with
            // spacing 300 leave the range less 600.
            usableFixedWidth = fixedBoundaryWidth - ((visibleColumnCount - 1) * colSpacing);
        }

        private static void HideUnnecessaryColumns(PrtGenericDocBOLine line)
        {
            foreach (PrtGenericDocBOLine.ColumnInfo info in line.GetColumns())
            {
                // A column is hidden when its header text is empty or its relative width is under
                // COLUMN_SHOWING_SIZE_THRESHOLD; columns already hidden stay hidden.
                if (string.IsNullOrEmpty(info.Hdr)
                    || info.Display.RelativeWidth < COLUMN_SHOWING_SIZE_THRESHOLD)
                    info.Display.IsShown = false;
            }
        }

        #endregion Column setup

        #region Logo resizing
        public int? LogoOriginalHeight
        {
            get
            {
                return _LogoOriginalHeight;
            }
            set
            {
                _LogoOriginalHeight = value;
            }
        }
        public int? LogoOriginalWidth
        {
            get
            {
                return _LogoOriginalWidth;
            }
            set
            {
                _LogoOriginalWidth = value;
            }
        }

        public static byte[] PlaceHolderImageByte
        {
            get
            {
                return _PlaceHolderImageByte;
            }
            set
            {
                _PlaceHolderImageByte = value;
            }
        }

        /// <summary>
        /// Two null arrays match, and a null against a non-null array does not match; otherwise the
        /// result depends only on whether the two lengths are equal.
        /// </summary>
        public bool ImageSameAsPlaceHolder(byte[] logoByte)
        {
            Boolean isSameImage = false;

            if (logoByte == null && PlaceHolderImageByte == null)
            {
                return true;
            }
            if (PlaceHolderImageByte == null)
            {
                return false;
            }
            if (logoByte == null)
            {
                return false;
            }

            isSameImage = (PlaceHolderImageByte.Length == logoByte.Length);
            return isSameImage;

        }
        /// <summary>
        /// Resizes a rectangle to be over a given size without distortion. Resizes to Title Bar
        /// </summary>
        /// <param name="logo">Logo to be resized.</param>
        public Size ResizeImage(byte[] logoByte, ReportObject logo)
        {

            // A null, empty or placeholder-matching logo is treated as no logo, and no image is
            // decoded for it.
            Boolean IsPlaceholder = (logoByte == null || logoByte.Length == 0 || ImageSameAsPlaceHolder(logoByte));
            System.Drawing.Image logoImage = IsPlaceholder ? null : System.Drawing.Image.FromStream(new MemoryStream(logoByte));


            int widthRect;
            int heightRect;
            // The original logo box size is captured only while the cached values are null, so
            // each call scales within the template's size.
            if (this.LogoOriginalHeight == null)
                this.LogoOriginalHeight = logo.Height;
            if (this.LogoOriginalWidth == null)
                this.LogoOriginalWidth = logo.Width;
            widthRect = (int)this.LogoOriginalWidth;
            heightRect = (int)this.LogoOriginalHeight;

            // Without a real logo the object is shrunk to zero size and Size.Empty is returned.
            if (logoImage == null)
            {
                logo.Width = 0;
                logo.Height = 0;
                return System.Drawing.Size.Empty;
            }
            else
            {
                // Scales to whichever side is relatively larger so the image fits the box without
                // distortion. For a 2000 wide by 1000 high box, a 400x400 image compares 0.4 with
                // 0.2 and becomes 1000x1000; an 800x100 image compares 0.1 with 0.4 and becomes
                // 2000 wide by round(2000*100/800) = 250 high.
                if (((double)logoImage.Height / heightRect) > ((double)logoImage.Width / widthRect))
                {
                    logo.Width = (int)Math.Round(heightRect * ((double)logoImage.Width / logoImage.Height));
                    logo.Height = heightRect;
                }
                else
                {
                    logo.Height = (int)Math.Round(widthRect * ((double)logoImage.Height / logoImage.Width));
                    logo.Width = widthRect;
                }
            }

            return new Size(logo.Width, logo.Height);
        }

        #endregion Logo resizing
        #region "Tidy Top 1 Rows"
        /// <summary>
        /// Passes no box or line names and a box padding of -1; TidyTopOneRow clamps the starting x
        /// to 0 for that padding.
        /// </summary>
        protected int TidyTopOneRow(ReportDocument rpt, PrtGenericDocBO bo, string[,] group,
            int extraSpaceToRemoveIfSupressAll, int YDiff, out Boolean oneRowSuppressAll, ref int maxYBottom)
        {
            return TidyTopOneRow(rpt, bo, group, null, -1, extraSpaceToRemoveIfSupressAll, YDiff, out oneRowSuppressAll, ref maxYBottom);
        }

        protected int TidyTopOneRow(ReportDocument rpt, PrtGenericDocBO bo, string[,] group,
            string[] groupBoxNLines, int boxPadding, int extraSpaceToRemoveIfSupressAll,
            int YDiff, out Boolean oneRowSuppressAll, ref int maxYBottom)
        {
            return TidyTopOneRow(rpt, bo, group, groupBoxNLines, boxPadding, 0, extraSpaceToRemoveIfSupressAll, YDiff, out oneRowSuppressAll, ref maxYBottom);
        }

            /// <summary>
            /// Lays a group out as one row of equal-width cells. groupBoxNLines holds the top box
            /// at index 0, a bottom box at index 1 and the line for row i at index 2 + i. The first
            /// pass shifts everything up by YDiff, suppresses rows with empty values and measures
            /// the row; the second spreads the visible cells across the page. The return value is
            /// YDiff grown by the row height, plus the extra space, when no row is visible.
            /// </summary>
            protected int TidyTopOneRow(ReportDocument rpt, PrtGenericDocBO bo, string[,] group,
            string[] groupBoxNLines, int boxPadding, int xMargin, int extraSpaceToRemoveIfSupressAll,
            int YDiff, out Boolean oneRowSuppressAll, ref int maxYBottom)
        {
            /*
                Get all the group of label/field objects
                Loop through them all and properly position them
                Suppress/Hide label/field if no field value
                There is a custom group border on top, move it up and stretch horizontally accordingly
                If a row/entire border is hidden as a result of suppression,
                    we need to revert alignment and reduce top padding, and send out the oneRowSuppressAll out parameter
            */
            BoxObject groupBox = (groupBoxNLines == null || groupBoxNLines.Length <= 0) ? null : (BoxObject)rpt.ReportDefinition.ReportObjects[groupBoxNLines[0]];
            // Both boxes are optional; a null or short name array leaves them null, and every
            // later step checks for that.
            BoxObject bottomGroupBox = (groupBoxNLines == null || groupBoxNLines.Length <= 1) ? null : (BoxObject)rpt.ReportDefinition.ReportObjects[groupBoxNLines[1]];

            // Shift the group box up
            if (groupBox != null) groupBox.Top -= YDiff;
            if (groupBox != null) groupBox.Bottom -= YDiff;
            if (bottomGroupBox != null) bottomGroupBox.Top -= YDiff;
            if (bottomGroupBox != null) bottomGroupBox.Bottom -= YDiff;

            // The tallest label-top to field-bottom span of any row, measured before suppression;
            // it is the height removed when the whole row disappears.
            int oneRowHeight = 0;
            int numberOfFields = 0;

            for (int i = 0; i < group.GetLength(0); i++)
            {
                // Label property name, and field property name that tag along with this label
                string lblPropertyName = group[i, 0];
                string fldPropertyName = group[i, 1];

                // Get Label Object to move
                ReportObject lblObj = GetLabelObject(rpt, lblPropertyName);

                // Get Field Object to move
                ReportObject fldObj = GetFieldObject(rpt, fldPropertyName);

                // Get line Object to move
                LineObject lineObj = (groupBoxNLines == null || groupBoxNLines.Length <= 2 || 2 + i >= groupBoxNLines.Length) ? null : (LineObject)rpt.ReportDefinition.ReportObjects[groupBoxNLines[2 + i]];

                // Shift this up
                if (lblObj != null) lblObj.Top -= YDiff;
                // Every row is shifted up by the YDiff carried in, whether or not it will be
                // shown.
                if (fldObj != null) fldObj.Top -= YDiff;
                if (lineObj != null) lineObj.Top -= YDiff;
                if (lineObj != null) lineObj.Bottom -= YDiff;

                // Reads both the label and the field object, so every row in a group laid out this
                // way needs both objects.
                oneRowHeight = Math.Max(oneRowHeight, fldObj.Top + fldObj.Height - lblObj.Top);

                // Figure out if we need to hide this row
                string fldValue = (string)typeof(PrtGenericDocBO).GetProperty(fldPropertyName).GetValue(bo, null);

                // The field property is read through typeof(PrtGenericDocBO) and cast to string,
                // so it has to be a string property of that type; an empty value suppresses the
                // label, field and line of that row.
                if (string.IsNullOrEmpty(fldValue))
                {
                    PrintManipulatorPrimitives.SuppressAndShove(lblObj);
                    PrintManipulatorPrimitives.SuppressAndShove(fldObj);
                    PrintManipulatorPrimitives.SuppressAndShove(lineObj);
                }
                else
                {
                    numberOfFields++;

                    if (lblObj != null) maxYBottom = Math.Max(maxYBottom, lblObj.Top + lblObj.Height);
                    if (fldObj != null) maxYBottom = Math.Max(maxYBottom, fldObj.Top + fldObj.Height);
                }
            }

            // With no visible row the boxes are suppressed too and the row's height is added to
            // YDiff so content below moves up into its place.
            if (numberOfFields == 0)
            {
                // Everything is hidden
                PrintManipulatorPrimitives.SuppressAndShove(groupBox);
                PrintManipulatorPrimitives.SuppressAndShove(bottomGroupBox);

                // Reduce top padding
                YDiff += oneRowHeight;
            }
            else
            {
                // Some things are visible
                // Stretch box
                PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, groupBox, xMargin);
                PrintManipulatorPrimitives.StretchAcrossPageHorizontal(rpt, bottomGroupBox, xMargin);

                // Relayout top row to be aligned from left to right
                int permissibleWidth = rpt.PrintOptions.PageContentWidth - xMargin * 2 - (numberOfFields - 1) * DEFAULT_COLUMN_SPACING;
                // Box padding is removed from both sides only when positive, so the -1 passed by
                // the short overload leaves the width unchanged.
                if (boxPadding > 0)
                {
                    permissibleWidth -= boxPadding * 2;
                }

                // With PageContentWidth 10000, xMargin 0, boxPadding 150 and three visible cells:
                // 10000 - 2*50 = 9900, less 300 gives 9600, so each cell is 3200 wide and the
                // cells start at 150, 3400 and 6650, ending at 9850.
                int WIDTH = permissibleWidth / numberOfFields;

                // boxPadding is added for each side
                int x = Math.Max(0, Math.Max(xMargin + boxPadding, boxPadding));
                // Cells are placed only for rows whose label and field both survived suppression,
                // so hidden rows leave no gap.
                for (int i = 0; i < group.GetLength(0); i++)
                {
                    // Label property name, and field property name that tag along with this label
                    string lblPropertyName = group[i, 0];
                    string fldPropertyName = group[i, 1];

                    // Get Label Object to move
                    ReportObject lblObj = GetLabelObject(rpt, lblPropertyName);

                    // Get Field Object to move
                    ReportObject fldObj = GetFieldObject(rpt, fldPropertyName);

                    // Get line Object to move
                    LineObject lineObj = (groupBoxNLines == null || groupBoxNLines.Length <= 2 || 2 + i >= groupBoxNLines.Length) ? null : (LineObject)rpt.ReportDefinition.ReportObjects[groupBoxNLines[2 + i]];

                    // The cell's vertical line is moved to the cell's right edge, which keeps it
                    // inside the spacing before the next cell.
                    if (lblObj != null && !lblObj.ObjectFormat.EnableSuppress && fldObj != null && !fldObj.ObjectFormat.EnableSuppress)
                    {
                        lblObj.Left = x;
                        fldObj.Left = x;

                        lblObj.Width = WIDTH;
                        fldObj.Width = WIDTH;

                        // Move the internal line over as well
                        if (lineObj != null) PrintManipulatorPrimitives.MoveVerticalLine(rpt, lineObj, lblObj.Left + lblObj.Width);

                        x += WIDTH + DEFAULT_COLUMN_SPACING;
                    }
                }
            }

            // Do stuff regardless if anything is displayed
            oneRowSuppressAll = (numberOfFields == 0);

            // The extra space is added only when the whole row is gone; oneRowSuppressAll reports
            // that to the caller.
            if (oneRowSuppressAll) YDiff += extraSpaceToRemoveIfSupressAll;

            return YDiff;
        }

        #endregion "Tidy Top 1 Rows"

        #region "Tidy XY Loc"
        /// <summary>
        /// Both overloads pass an empty box-and-line list, so no box or lines are placed and only
        /// the labels and fields move.
        /// </summary>
        protected int TidyXYLocForGroup(ReportDocument rpt, PrtGenericDocBO bo, string[,] group,
            int extraSpaceToRemoveIfSuppressAll, bool alignToLeftBoundary, int YDiff,
            out bool suppressAll, ref int maxYBottom)
        {
            return TidyXYLocForGroupWithBox(rpt, bo, group, extraSpaceToRemoveIfSuppressAll, alignToLeftBoundary, 0, YDiff, new string[] { }, 0, BoxPositionX.OverBoth, -1, out suppressAll, ref maxYBottom);
        }

        protected int TidyXYLocForGroup(ReportDocument rpt, PrtGenericDocBO bo, string[,] group,
            int extraSpaceToRemoveIfSuppressAll, bool alignToLeftBoundary, int xMargin, int YDiff,
            out bool suppressAll, ref int maxYBottom)
        {
            return TidyXYLocForGroupWithBox(rpt, bo, group, extraSpaceToRemoveIfSuppressAll, alignToLeftBoundary, xMargin, YDiff, new string[] { }, 0, BoxPositionX.OverBoth, -1, out suppressAll, ref maxYBottom);
        }

        /// <summary>
        /// Narrows the left group so it ends padding before the leftmost visible label of the right
        /// group. With a box, the box's right edge and every field lose the same amount: a box
        /// right of 6000 against a boundary of 5500 - 100 = 5400 moves by 600. If the box already
        /// ends at or before the boundary nothing changes; without a box each field is widened or
        /// narrowed to end exactly at the boundary.
        /// </summary>
        public void StretchLeftGroupToRight(ReportDocument rpt, string[,] leftGroup, string[,] rightGroup, int padding, string[] leftGroupBorders)
        {
            BoxObject boxObject = (leftGroupBorders == null || leftGroupBorders.Length <= 0) ? null : (BoxObject)rpt.ReportDefinition.ReportObjects[leftGroupBorders[0]];

            // FindLeftBoundary returns Int32.MaxValue when no label in the right group is visible,
            // so the boundary then sits far to the right.
            int LeftBoundary = FindLeftBoundary(rpt, rightGroup) - padding;
            int? leftBoxMove = null;

            if (boxObject != null)
            {
                leftBoxMove = boxObject.Right - LeftBoundary;

                if (leftBoxMove <= 0 && leftBoxMove != null)
                {
                    return;
                }

                boxObject.Right = boxObject.Right - (leftBoxMove ?? 0);
            }

            for (int i = 0; i < leftGroup.GetLength(0); i++)
            {
                string fldPropertyName = leftGroup[i, 1];

                ReportObject fldObj = GetFieldObject(rpt, fldPropertyName);

                // Each row's field object is resized, so every row of leftGroup needs a field
                // object here.
                if (leftBoxMove != null)
                {
                    fldObj.Width -= leftBoxMove.Value;
                }
                else
                {
                    fldObj.Width = LeftBoundary - fldObj.Left;
                }
            }
        }

        /// <summary>
        /// Only labels not yet suppressed count, so this has to run after the right group has been
        /// tidied.
        /// </summary>
        private int FindLeftBoundary(ReportDocument rpt, string[,] rightGroup)
        {
            int LeftBoundary = Int32.MaxValue;
            for (int i = 0; i < rightGroup.GetLength(0); i++)
            {
                string lblPropertyName = rightGroup[i, 0];

                ReportObject lblObj = GetLabelObject(rpt, lblPropertyName);

                if (lblObj != null && lblObj.ObjectFormat.EnableSuppress == false)
                {
                    LeftBoundary = Math.Min(LeftBoundary, lblObj.Left);
                }
            }
            return LeftBoundary;
        }
        /// <summary>
        /// Determines if an entire group will be blank on the printed copy.
        /// </summary>
        protected bool HasAnyValidFields(PrtGenericDocBO bo, string[,] group)
        {
            // Only the field column is checked, and rows with no field name are skipped, so they
            // never count as valid here.
            for (int i = 0; i < group.GetLength(0); i++)
            {
                string fldPropertyName = group[i, 1];

                if (!string.IsNullOrEmpty(fldPropertyName))
                {
                    string fldValue = GetValueOfField(fldPropertyName, bo);

                    if (!string.IsNullOrEmpty(fldValue))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Lays out a vertical group row by row. Each row is placed at the left margin or
        /// right-aligned to the right margin, shifted up by the running YDiff, and suppressed when
        /// its value is empty or the whole group is empty, adding the freed height to YDiff. An
        /// optional box at groupBoxNLines[0] has its top set at row boxTopIndex and its bottom
        /// grown to the last visible row; groupBoxNLines[1 + i] is row i's horizontal line. Returns
        /// the updated YDiff, plus extraSpaceToRemoveIfSuppressAll when every row is hidden.
        /// </summary>
        protected int TidyXYLocForGroupWithBox(ReportDocument rpt, PrtGenericDocBO bo, string[,] group,
            int extraSpaceToRemoveIfSuppressAll, bool alignToLeftBoundary, int xMargin, int YDiff,
            string[] groupBoxNLines, int boxTopIndex, BoxPositionX boxPositionX,
            int boxPadding, out bool suppressAll, ref int maxYBottom)
        {
            // Start off by assuming everything is suppressed
            suppressAll = true;

            BoxObject boxObject = (groupBoxNLines == null || groupBoxNLines.Length <= 0) ? null : (BoxObject)rpt.ReportDefinition.ReportObjects[groupBoxNLines[0]];
            bool hideAll = false;

            // When no row has a value every row is hidden, including rows whose label alone would
            // pass ShouldHideField.
            if (!HasAnyValidFields(bo, group))
            {
                hideAll = true;
            }

            // Handle suppression of neighbouring fields
            int? prevFldTop = null;

            // Rows are handled top to bottom, and the order matters: FindPreviousVisibleField
            // relies on the suppression flags set for earlier rows in this loop.
            for (int i = 0; i < group.GetLength(0); i++)
            {
                // Label property name, and field property name that tag along with this label
                string lblPropertyName = group[i, 0];
                string fldPropertyName = group[i, 1];

                // Get Label Object to move
                ReportObject lblObj = GetLabelObject(rpt, lblPropertyName);

                // Get Field Object to move
                ReportObject fldObj = GetFieldObject(rpt, fldPropertyName);

                // Get line Object to move
                LineObject lineObj = (groupBoxNLines == null || groupBoxNLines.Length <= 1 || 1 + i >= groupBoxNLines.Length) ? null : (LineObject)rpt.ReportDefinition.ReportObjects[groupBoxNLines[1 + i]];

                // Shift this up
                if (alignToLeftBoundary)
                {
                    // Left alignment starts the row, or its box, at xMargin.
                    if (boxObject != null)
                    {
                        MoveXFieldLabelWithBox(lblObj, fldObj, boxObject, lineObj, xMargin, boxPositionX);
                    }
                    else
                    {
                        MoveXFieldLabel(lblObj, fldObj, xMargin);
                    }
                }
                else
                {
                    // Right alignment ends the row at the page content width less xMargin; with a
                    // box the total width includes boxPadding on both sides.
                    int fieldLabelWidth = GetFieldAndLabelWidth(lblObj, fldObj);

                    if (boxObject != null)
                    {
                        int totalWidth = fieldLabelWidth + 2 * boxPadding;

                        MoveXFieldLabelWithBox(lblObj, fldObj, boxObject, lineObj, rpt.PrintOptions.PageContentWidth - xMargin - totalWidth, boxPositionX);
                    }
                    else
                    {
                        MoveXFieldLabel(lblObj, fldObj, rpt.PrintOptions.PageContentWidth - xMargin - fieldLabelWidth);
                    }
                }

                // Set only after a hidden row that had no visible row above it. YDiff becomes the
                // distance from this row's top to that hidden row's top, so this row takes the
                // hidden row's place. Example: hidden first row at top 0 and next row at top 200
                // gives YDiff 200, moving the next row to 0.
                if (prevFldTop != null)
                {
                    if (fldObj != null)
                    {
                        YDiff = fldObj.Top - prevFldTop.Value;
                    }
                    else if (lblObj != null)
                    {
                        YDiff = lblObj.Top - prevFldTop.Value;
                    }

                    prevFldTop = null;
                }

                // The shift applies to every row, hidden or not, so following rows keep their
                // spacing.
                if (lblObj != null) lblObj.Top -= YDiff;
                if (fldObj != null) fldObj.Top -= YDiff;

                // Move group box up if this is the first field
                if (boxObject != null && i == boxTopIndex)
                {
                    // The box top sits boxPadding above the field, or above the label when the row
                    // has no field.
                    boxObject.Top = (fldObj == null ? lblObj.Top : fldObj.Top) - boxPadding;
                }

                // The row's line sits at the bottom of its field, or of its label when there is no
                // field.
                if (lineObj != null) PrintManipulatorPrimitives.MoveHorizontalLine(lineObj, fldObj == null ? lblObj.Top + lblObj.Height : fldObj.Top + fldObj.Height);

                // Figure out if we need to hide this row
                if (hideAll || ShouldHideField(fldPropertyName, lblPropertyName, bo))
                {
                    // Figure out if we need to handle vertical suppression
                    ReportObject prevVisibleFld = FindPreviousVisibleField(rpt, group, i);

                    // With a visible row above, YDiff grows by the distance between that row's
                    // bottom and this field's bottom. For a visible bottom of 400 and this field
                    // at top 400 with height 200, rows below rise by 200.
                    if (prevVisibleFld != null)
                    {
                        YDiff += (fldObj.Height + fldObj.Top) - (prevVisibleFld.Top + prevVisibleFld.Height);
                    }
                    else if (fldObj != null)
                    {
                        // With nothing visible above, the hidden row's top is remembered so the
                        // next row can move up into it.
                        prevFldTop = fldObj.Top;
                    }
                    else if (lblObj != null)
                    {
                        prevFldTop = lblObj.Top;
                    }

                    // Label, field and line of the hidden row are all suppressed through
                    // SuppressAndShove.
                    PrintManipulatorPrimitives.SuppressAndShove(lblObj);
                    PrintManipulatorPrimitives.SuppressAndShove(fldObj);
                    PrintManipulatorPrimitives.SuppressAndShove(lineObj);
                }
                else
                {
                    // One visible row is enough for the group not to count as fully suppressed.
                    suppressAll = false;

                    // Extend the box down to the last visible row
                    if (boxObject != null)
                    {
                        // The box bottom follows the row's line when it has one; otherwise it sits
                        // boxPadding below the lower of label and field, so it ends at the last
                        // visible row.
                        if (lineObj != null)
                        {
                            boxObject.Bottom = lineObj.Bottom;
                        }
                        else
                        {
                            int boxLongestRight = Math.Max(lblObj == null ? 0 : lblObj.Top + lblObj.Height, fldObj == null ? 0 : fldObj.Top + fldObj.Height);

                            boxObject.Bottom = boxLongestRight + boxPadding;
                        }
                    }
                }

                // The running maximum is updated for every row, including suppressed ones, and for
                // the box bottom.
                if (lblObj != null) maxYBottom = Math.Max(maxYBottom, lblObj.Top + lblObj.Height);
                if (fldObj != null) maxYBottom = Math.Max(maxYBottom, fldObj.Top + fldObj.Height);
                if (boxObject != null) maxYBottom = Math.Max(maxYBottom, boxObject.Bottom);
            }

            // These 2 if's handle stuff for whole group suppression
            if (suppressAll && boxObject != null) PrintManipulatorPrimitives.SuppressAndShove(boxObject);
            // The box disappears with its rows, and the caller gets the extra space to remove on
            // top of the rows' heights.
            if (suppressAll) YDiff += extraSpaceToRemoveIfSuppressAll;

            return YDiff;
        }

        /// <summary>
        /// Rows without a field name are judged by the label property's value instead.
        /// </summary>
        private static bool ShouldHideField(string fld, string lbl, PrtGenericDocBO bo)
        {
            if (!string.IsNullOrEmpty(fld))
            {
                return string.IsNullOrEmpty(GetValueOfField(fld, bo));
            }
            else
            {
                return string.IsNullOrEmpty(GetValueOfField(lbl, bo));
            }
        }

        /// <summary>
        /// Reads the named property from the object's runtime type and returns its ToString text,
        /// or null when the name is empty, the object is null or the value is null.
        /// </summary>
        private static string GetValueOfField(string fld, PrtGenericDocBO bo)
        {
            if (string.IsNullOrEmpty(fld) || bo == null)
                return null;

            object fldValue = bo.GetType().GetProperty(fld).GetValue(bo, null);
            if (fldValue == null)
                return null;

            return fldValue.ToString();
        }

        /// <summary>
        /// Scans upward from the row before i and returns the nearest field not yet suppressed, or
        /// null when none is left.
        /// </summary>
        private ReportObject FindPreviousVisibleField(ReportDocument rpt, string[,] group, int i)
        {
            for (int j = i - 1; j >= 0; j--)
            {
                ReportObject fldObj = GetFieldObject(rpt, group[j, 1]);

                if (fldObj != null && !fldObj.ObjectFormat.EnableSuppress)
                {
                    return fldObj;
                }
            }
            return null;
        }

        /// <summary>
        /// The field goes directly after the label; with no label it starts at left.
        /// </summary>
        protected void MoveXFieldLabel(ReportObject lblObj, ReportObject fldObj, int left)
        {
            if (lblObj != null) lblObj.Left = left;
            // The label width is read after it is placed, so the field's left edge follows the
            // label's current width.
            if (fldObj != null) fldObj.Left = lblObj == null ? left : lblObj.Left + lblObj.Width;
        }

        /// <summary>
        /// Places a label and field inside a box starting at left, indented by DEFAULT_BOX_PADDING,
        /// and gives the box and the row's line the same horizontal span. The box normally covers
        /// both with 150 on each side; OverJustLabel ends it 150 after the label and OverJustField
        /// starts it 150 before the field.
        /// </summary>
        protected void MoveXFieldLabelWithBox(ReportObject lblObj, ReportObject fldObj, BoxObject boxObj, LineObject lineObj, int left, BoxPositionX boxPosition)
        {
            if (lblObj != null) lblObj.Left = left + DEFAULT_BOX_PADDING;
            if (fldObj != null) fldObj.Left = lblObj == null ? left + DEFAULT_BOX_PADDING : lblObj.Left + lblObj.Width;

            int boxLeft = left;
            // 300 is DEFAULT_BOX_PADDING on both sides of the combined label and field width.
            int boxRight = left + GetFieldAndLabelWidth(lblObj, fldObj) + 300;

            switch (boxPosition)
            {
                case BoxPositionX.OverJustLabel:
                    if (lblObj != null) boxRight = left + lblObj.Width + DEFAULT_BOX_PADDING;
                    break;
                case BoxPositionX.OverJustField:
                    if (fldObj != null) boxLeft = fldObj.Left - DEFAULT_BOX_PADDING;
                    break;
            }

            if (boxObj != null)
            {
                boxObj.Left = boxLeft;
                boxObj.Right = boxRight;
            }

            if (lineObj != null)
            {
                lineObj.Left = boxLeft;
                lineObj.Right = boxRight;
            }
        }

        /// <summary>
        /// Determines the total width of a label and field group.
        /// </summary>
        protected int GetFieldAndLabelWidth(ReportObject lblObj, ReportObject fldObj)
        {
            // Missing objects count as zero width, so a label-only row measures just the label.
            int n = 0;
            if (lblObj != null) n += lblObj.Width;
            if (fldObj != null) n += fldObj.Width;

            return n;
        }

        #endregion "Tidy XY Loc"

        #region "Align Y loc"
        /// <summary>
        /// Aligns bottoms without boxes, using only the last visible field of each group.
        /// </summary>
        protected void AlignBottomYLocForGroup(ReportDocument rpt, PrtGenericDocBO bo, string[,] lGroup, string[,] rGroup)
        {
            AlignBottomYLocForGroupWithBox(rpt, bo, lGroup, null, rGroup, null);
        }

        /// <summary>
        /// Null when every field in the group is suppressed or missing;
        /// AlignBottomYLocForGroupWithBox treats that as 0.
        /// </summary>
        protected int? GetBottomVisibleFieldObjectBottom(ReportDocument rpt, string[,] group)
        {
            ReportObject vFldObj = GetBottomVisibleFieldObject(rpt, group);

            if (vFldObj != null)
            {
                return vFldObj.Top + vFldObj.Height;
            }
            else
            {
                return null;
            }
        }

        protected ReportObject GetBottomVisibleFieldObject(ReportDocument rpt, string[,] group)
        {
            // Scans from the last row up, so the lowest unsuppressed field is found first.
            for (int i = group.GetLength(0) - 1; i >= 0; i--)
            {
                ReportObject fldObj = GetFieldObject(rpt, group[i, 1]);

                if (fldObj != null && !fldObj.ObjectFormat.EnableSuppress)
                {
                    return fldObj;
                }
            }
            return null;
        }

        /// <summary>
        /// Moves the group whose bottom is higher on the page down until both bottoms match. A
        /// group with a box is measured by the box bottom, otherwise by its last visible field.
        /// Example: left bottom 3000 and right bottom 2600 move the right group's labels, fields
        /// and box down by 400; equal bottoms move the left group by zero.
        /// </summary>
        protected void AlignBottomYLocForGroupWithBox(ReportDocument rpt, PrtGenericDocBO bo, string[,] lGroup, string[] lGroupBoxNLines, string[,] rGroup, string[] rGroupBoxNLines)
        {
            /*
                The aim of this subroutine is to align the bottoms of two groups with each other.
                Remember to take into account any group boxes if any exist for this page
            */

            int lHeight = GetBottomVisibleFieldObjectBottom(rpt, lGroup) ?? 0;
            // Groups with no visible field count as a bottom of 0, so the other group is never
            // moved up to meet them.
            int rHeight = GetBottomVisibleFieldObjectBottom(rpt, rGroup) ?? 0;

            int lBoxHeight = (lGroupBoxNLines == null || lGroupBoxNLines.Length <= 0) ? lHeight : ((BoxObject)rpt.ReportDefinition.ReportObjects[lGroupBoxNLines[0]]).Bottom;
            int rBoxHeight = (rGroupBoxNLines == null || rGroupBoxNLines.Length <= 0) ? rHeight : ((BoxObject)rpt.ReportDefinition.ReportObjects[rGroupBoxNLines[0]]).Bottom;

            int diff;

            string[,] moveGroup;
            string[] moveGroupNLines;

            if (lBoxHeight > rBoxHeight)
            {
                moveGroup = rGroup;
                moveGroupNLines = rGroupBoxNLines;
                diff = lBoxHeight - rBoxHeight;
            }
            else
            {
                moveGroup = lGroup;
                moveGroupNLines = lGroupBoxNLines;
                diff = rBoxHeight - lBoxHeight;
            }

            // Length / 2 is the row count for the two-column groups used here.
            for (int i = 0; i < moveGroup.Length / 2; i++)
            {
                string lblPropertyName = moveGroup[i, 0];
                string fldPropertyName = moveGroup[i, 1];

                // Only an exact "" skips the lookup; other names are suffixed with "1" as
                // GetLabelObjectName and GetFieldObjectName do.
                ReportObject lblObj = lblPropertyName == "" ? null : (ReportObject)rpt.ReportDefinition.ReportObjects[lblPropertyName + "1"];
                ReportObject fldObj = fldPropertyName == "" ? null : (ReportObject)rpt.ReportDefinition.ReportObjects[fldPropertyName + "1"];

                if (lblObj != null) lblObj.Top += diff;
                if (fldObj != null) fldObj.Top += diff;
            }

            // The moved group's box keeps its height, shifting top and bottom by the same amount.
            BoxObject groupBox = (moveGroupNLines == null || moveGroupNLines.Length <= 0) ? null : (BoxObject)rpt.ReportDefinition.ReportObjects[moveGroupNLines[0]];

            if (groupBox != null) groupBox.Top += diff;
            if (groupBox != null) groupBox.Bottom += diff;
        }
        #endregion "Align Y loc"

        #region "Group stuff"

        /// <summary>
        /// Each row names a label property and a field property; an empty label means the row
        /// prints its field alone. Subclasses can override these tables to match their templates.
        /// </summary>
        public virtual string[,] CompanyInfoGroup
        {
            get
            {
                // Rows are listed in printed order, top to bottom, which the tidying methods
                // depend on when closing gaps.
                string[,] template = new string[,] {{"",                "HdrCompanyName"},
                                                     {"",                "HdrAddr1"},
                                                     {"",                "HdrAddr2"},
                                                     {"",                "HdrWebsite"},
                                                     {"HdrEmailLbl",     "HdrEmail"},
                                                     {"HdrTelLbl",       "HdrTel"},
                                                     {"HdrFaxLbl",       "HdrFax"},
                                                     {"",                "HdrMiscInfo"}};
                return template;
            }
        }

        public virtual string[,] HeaderBoxGroup
        {
            get
            {
                string[,] template = new string[,] {{"",                            "HdrDocTitle"},
                                                     {"HdrBoxField1Lbl",            "HdrBoxField1"},
                                                     {"HdrBoxField2Lbl",            "HdrBoxField2"},
                                                     {"HdrBoxField3Lbl",            "HdrBoxField3"},
                                                     {"HdrBoxField4Lbl",            "HdrBoxField4"}};
                return template;
            }
        }

        public virtual string[,] LeftAddressGroup
        {
            get
            {
                string[,] template = new string[,] {{"TopLeftAddrLbl",     "TopLeftAddrBold"},
                                                     {"TopLeftAddr1Lbl",    "TopLeftAddr1"},
                                                     {"TopLeftAddr2Lbl",    "TopLeftAddr2"},
                                                     {"TopLeftAddr3Lbl",    "TopLeftAddr3"},
                                                     {"TopLeftAddr4Lbl",    "TopLeftAddr4"},
                                                     {"TopLeftAddr5Lbl",    "TopLeftAddr5"}};
                return template;
            }
        }

        public virtual string[,] RightAddressGroup
        {
            get
            {
                string[,] template = new string[,] {{"TopRightAddrLbl",    "TopRightAddrBold"},
                                                     {"TopRightAddr1Lbl",   "TopRightAddr1"},
                                                     {"TopRightAddr2Lbl",   "TopRightAddr2"},
                                                     {"TopRightAddr3Lbl",   "TopRightAddr3"},
                                                     {"TopRightAddr4Lbl",   "TopRightAddr4"},
                                                     {"TopRightAddr5Lbl",   "TopRightAddr5"}};
                return template;
            }
        }

        public virtual string[,] LeftMiscGroup
        {
            get
            {
                string[,] template = new string[,] {{"TopLeftMisc1Lbl",    "TopLeftMisc1"},
                                                     {"TopLeftMisc2Lbl",    "TopLeftMisc2"},
                                                     {"TopLeftMisc3Lbl",    "TopLeftMisc3"}};
                return template;
            }
        }

        public virtual string[,] RightMiscGroup
        {
            get
            {
                string[,] template = new string[,] {{"TopRightMisc1Lbl",    "TopRightMisc1"},
                                                     {"TopRightMisc2Lbl",   "TopRightMisc2"},
                                                     {"TopRightMisc3Lbl",   "TopRightMisc3"}};
                return template;
            }
        }

        /// <summary>
        /// The label and field names here are also report object names, with the suffix "1", and
        /// are read from the document object when a row's value is checked.
        /// </summary>
        public virtual string[,] OneRowTableGroup
        {
            get
            {
                string[,] template = new string[,] {{"Top1RowTblCol1Hdr",  "Top1RowTblCol1Data"},
                                                     {"Top2RowTblCol2Hdr",  "Top2RowTblCol2Data"},
                                                     {"Top3RowTblCol3Hdr",  "Top3RowTblCol3Data"},
                                                     {"Top4RowTblCol4Hdr",  "Top4RowTblCol4Data"}};
                return template;
            }
        }

        public virtual string[,] RemarksGroup
        {
            get
            {
                string[,] template = new string[,] {{"BottomLeftMiscLbl",      "BottomLeftMisc"},
                                                     {"BottomLeftRemarksLbl",   "BottomLeftRemarks"}};
                return template;
            }
        }

        public virtual string[,] TotalsGroup
        {
            get
            {
                string[,] template = new string[,] {{"BottomRightTotal1Lbl",       "BottomRightTotal1"},
                                                     {"BottomRightTotal2Lbl",       "BottomRightTotal2"},
                                                     {"BottomRightTotal3Lbl",       "BottomRightTotal3"},
                                                     {"BottomRightTotal4Lbl",       "BottomRightTotal4"},
                                                     {"BottomRightTotalBold5Lbl",   "BottomRightTotalBold5"},
                                                     {"BottomRightTotal6Lbl",       "BottomRightTotal6"},
                                                     {"BottomRightTotal7Lbl",       "BottomRightTotal7"},
                                                     {"BottomRightTotalBold8Lbl",   "BottomRightTotalBold8"}};
                return template;
            }
        }

        public virtual string[,] ColumnsGroup
        {
            get
            {
                string[,] template = new string[,] {{"Col1Hdr",    "Col1Data"},
                                                     {"Col2Hdr",    "Col2Data"},
                                                     {"Col3Hdr",    "Col3Data"},
                                                     {"Col4Hdr",    "Col4Data"},
                                                     {"Col5Hdr",    "Col5Data"},
                                                     {"Col6Hdr",    "Col6Data"},
                                                     {"Col7Hdr",    "Col7Data"},
                                                     {"Col8Hdr",    "Col8Data"}};
                return template;
            }
        }

        /// <summary>
        /// These entries already carry the "1" suffix, unlike the group tables.
        /// </summary>
        protected virtual string[] PageFootersList
        {
            get
            {
                return new string[] { "FtrPerPageFooter1", "PageNofM1", "FtrWatermark1" };
            }
        }

        protected virtual string[] EndOfDocFootersList
        {
            get
            {
                return new string[] { "FtrEndofDocFooter1" };
            }
        }

        /// <summary>
        /// Appends g2's rows after g1's; both must have the same number of columns or an
        /// ArgumentException is thrown.
        /// </summary>
        protected virtual string[,] CombineGroups(string[,] g1, string[,] g2)
        {
            if (g1.GetLength(1) != g2.GetLength(1))
            {
                throw new ArgumentException();
            }

            int len1 = g1.GetLength(0);
            int len2 = g2.GetLength(0);
            int argLen = g1.GetLength(1);

            // The result is a new array, so changes to it leave g1 and g2 as they were.
            string[,] res = new string[len1 + len2, argLen];

            for (int i = 0; i < len1; i++)
            {
                for (int j = 0; j < argLen; j++)
                {
                    res[i, j] = g1[i, j];
                }
            }

            for (int i = 0; i < len2; i++)
            {
                for (int j = 0; j < argLen; j++)
                {
                    res[len1 + i, j] = g2[i, j];
                }
            }
            return res;
        }
        #endregion "Group Stuff"

        #region "Move Group Pair"

        protected bool MovePairOfGroups(ReportDocument rpt, PrtGenericDocBO bo, string[,] leftGroup, string[,] rightGroup, bool alignBottoms, ref int YDiff, ref int maxYBottom, int totalSpace)
        {
            return MovePairOfGroups(rpt, bo, leftGroup, rightGroup, alignBottoms, 0, ref YDiff, ref maxYBottom, totalSpace);
        }

        /// <summary>
        /// Tidies a left-aligned and a right-aligned group from the same starting YDiff and keeps
        /// the smaller of the two results, since the side that freed less space limits how far the
        /// content below can rise. The pair returns true, after adding totalSpace to YDiff, only
        /// when both groups are fully suppressed.
        /// </summary>
        protected bool MovePairOfGroups(ReportDocument rpt, PrtGenericDocBO bo, string[,] leftGroup, string[,] rightGroup, bool alignBottoms, int xMargin, ref int YDiff, ref int maxYBottom, int totalSpace)
        {
            bool bothSuppressAll;
            bool SuppressAll;

            // Tidy up The group left
            int gOneHpos = TidyXYLocForGroup(rpt, bo, leftGroup, 0, true, xMargin, YDiff, out bothSuppressAll, ref maxYBottom);

            // Tidy up The group right
            int gTwoHpos = TidyXYLocForGroup(rpt, bo, rightGroup, 0, false, xMargin, YDiff, out SuppressAll, ref maxYBottom);

            // Bottom alignment moves objects after both groups have been tidied, and the YDiff
            // values already returned are not changed by it.
            if (alignBottoms)
            {
                // Align the bottoms
                AlignBottomYLocForGroup(rpt, bo, leftGroup, rightGroup);
            }

            // Adjust the YDiff
            YDiff = Math.Min(gOneHpos, gTwoHpos);

            // only if both are suppressed do we move YDiff
            if (bothSuppressAll)
            {
                // bothSuppressAll carries the left group's flag and SuppressAll the right group's,
                // so totalSpace is removed only when both are true.
                if (SuppressAll)
                {
                    YDiff = YDiff + totalSpace;

                    return true;
                }
            }

            return false;
        }

        #endregion "Move Group Pair"

        #region "Implementation of IPrintCapitalizationHandler"
        /// <summary>
        /// The case handlers return their input unchanged; subclasses override them to change how
        /// text is capitalised.
        /// </summary>
        public virtual string TitleFieldCase(string title)
        {
            return title;
        }

        public virtual string ColumnHeaderCase(string columnHeader)
        {
            return columnHeader;
        }

        public virtual string SummaryFieldCase(string summaryField)
        {
            return summaryField;
        }

        public virtual string OtherFieldCase(string otherField)
        {
            return otherField;
        }

        public virtual string MiscFieldCase(string miscField)
        {
            return miscField;
        }

        public virtual string HeaderBoxCase(string headerBoxField)
        {
            return headerBoxField;
        }

        /// <summary>
        /// Yields report object names, with the suffix "1", for the group's non-empty label entries
        /// in row order.
        /// </summary>
        protected IEnumerable<string> GetLabelObjects(string[,] group)
        {
            for (int i = 0; i < group.GetLength(0); i++)
            {
                if (!String.IsNullOrEmpty(group[i, 0]))
                {
                    yield return group[i, 0] + "1";
                }
            }
        }

        protected IEnumerable<string> GetFieldObjects(string[,] group)
        {
            for (int i = 0; i < group.GetLength(0); i++)
            {
                if (!String.IsNullOrEmpty(group[i, 1]))
                {
                    yield return group[i, 1] + "1";
                }
            }
        }

        /// <summary>
        /// Yields each row's label name, then its field name, skipping empty entries, so a row with
        /// both gives two names.
        /// </summary>
        protected IEnumerable<string> GetLabelAndFieldObjects(string[,] group)
        {
            for (int i = 0; i < group.GetLength(0); i++)
            {
                if (!String.IsNullOrEmpty(group[i, 0]))
                {
                    yield return group[i, 0] + "1";
                }

                if (!String.IsNullOrEmpty(group[i, 1]))
                {
                    yield return group[i, 1] + "1";
                }
            }
        }

        /// <summary>
        /// Concatenates the sequences in argument order, lazily, without copying them first.
        /// </summary>
        protected IEnumerable<string> JoinEnumerators(params IEnumerable<string>[] enums)
        {
            foreach (IEnumerable<string> enu in enums)
            {
                foreach (string str in enu)
                {
                    yield return str;
                }
            }
        }

        #endregion "Implementation of IPrintCapitalizationHandler"

        // Enum that identifies which part of the page the "Box" (border) should appear over
        public enum BoxPositionX
        {
            // Total coverage, from the left boundary to right boundary
            OverBoth,

            // Only over label
            OverJustLabel,

            // Only over field
            OverJustField
        }
    }
}

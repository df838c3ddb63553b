/*
 * Lays out, recolours and restyles a report document for the "Clean" template, using the text held
 * in the business object. LoadDataAndTidyReport first rewrites the header text on that object. It
 * then binds the object to the main report and to both subreports, and moves report objects group
 * by group from the page header down to the footers. The group properties name the report objects
 * by row: column 0 holds a label and column 1 a field. The same names pick the objects that
 * ChangeColours and ChangeFonts change. During layout, each placement call hands a running upshift
 * and a lowest-bottom value to the next, and these values decide how far the page header sections
 * shrink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class PrintManipulatorClean : PrintManipulator
    {
        /// <summary>
        /// Gap left between neighbouring elements in ArrangeElements, and counted once for each
        /// pair of elements.
        /// </summary>
        private const int PADDING_BETWEEN_HEADER_ELEMENTS = 100;
        /// <summary>
        /// Baseline size that ChangeFonts subtracts from the configured default, so that ChangeFont
        /// receives a difference rather than an absolute size.
        /// </summary>
        private const float ORIGINAL_DEFAULT_FONT_SIZE_POINTS = 9f;
        /// <summary>
        /// Inset from both sides of PageContentWidth, used by all the horizontal placement in this
        /// class.
        /// </summary>
        private const int FAKE_PAGE_MARGIN = 480;

        /// <summary>
        /// Returns the template name that this manipulator answers to.
        /// </summary>
        public override string GetTemplateBaseName()
        {
            return "Clean";
        }

        /// <summary>
        /// Names the border objects of the one-row table. TidyTopOneRow uses them during layout and
        /// ChangeBoxColour recolours their lines. Each get returns a new array.
        /// </summary>
        public string[] OneRowTableGroupBorders
        {
            get
            {
                return new string[1] { "TopRowTblOuterBox" };
            }
        }

        /// <summary>
        /// Pairs a property name and its text value with the report object that shows it, so that
        /// ArrangeElements can size the object from the text length. ReportObject is held as a
        /// reference, so setting Left or Width through a copy of this struct still moves the shared
        /// report object.
        /// </summary>
        struct HeaderElement
        {
            private string _PropertyName;
            public string PropertyName
            {
                get { return _PropertyName; }
                set { _PropertyName = value; }
            }

            private string _PropertyValue;
            public string PropertyValue
            {
                get { return _PropertyValue; }
                set { _PropertyValue = value; }
            }

            private ReportObject _ReportObject;
            public ReportObject ReportObject
            {
                get { return _ReportObject; }
                set { _ReportObject = value; }
            }

            public HeaderElement(string propertyName, string propertyValue, ReportObject obj)
            {
                _PropertyName = propertyName;
                _PropertyValue = propertyValue;
                _ReportObject = obj;
            }
        }

        /// <summary>
        /// Holds the field names spread across the header by SpreadHorizontally. ChangeFonts also
        /// uses each name with "1" appended.
        /// </summary>
        private static string[] HeaderStrings = new string[] { "HdrCompanyName" };

        /// <summary>
        /// Each name must be a public property of the runtime type of bo. If it is not, GetProperty
        /// yields null and the chained GetValue throws.
        /// </summary>
        private void SpreadHorizontally(ReportDocument rpt, PrtGenericDocBO bo, string[] propertyNames)
        {
            var list = propertyNames.Select(x =>
            {
                // A null property value becomes an empty string, and the Where below drops it.
                var property = bo.GetType().GetProperty(x).GetValue(bo, null);
                return new HeaderElement(x, property == null ? "" : property.ToString(),
                    GetFieldObject(rpt, x));
            });
            // ToArray runs the lazy Select once. Only elements with text go on to be sized, so
            // ArrangeElements never sees a zero-length value.
            var nonEmpty = list.Where(x => !string.IsNullOrEmpty(x.PropertyValue)).ToArray();
            ArrangeElements(rpt, nonEmpty);
        }

        /// <summary>
        /// Splits the width between the margins among the elements in proportion to their text
        /// lengths, with a fixed gap between them. With an empty array the loop never runs, so the
        /// zero length total is never used as a divisor.
        /// </summary>
        private void ArrangeElements(ReportDocument rpt, HeaderElement[] nonEmpty)
        {
            int start = FAKE_PAGE_MARGIN;
            // For example, a PageContentWidth of 10960 gives start 480, end 10480 and a length of
            // 10000.
            int end = rpt.PrintOptions.PageContentWidth - FAKE_PAGE_MARGIN;
            int length = end - start;

            // One gap per pair of elements. Two elements give 100, so 9900 is left to share out.
            int paddingTotal = PADDING_BETWEEN_HEADER_ELEMENTS * (nonEmpty.Length - 1);
            int nonPaddingLength = nonEmpty.Sum(x => x.PropertyValue.Length);
            int nonPaddingTotal = length - paddingTotal;

            int currentLeft = start;
            foreach (var element in nonEmpty)
            {
                element.ReportObject.Left = currentLeft;
                // Integer division truncates, so the widths can fall a few units short of the end.
                // Worked example: for texts of length 30 and 10, the widths are 9900*30/40 = 7425
                // and 9900*10/40 = 2475. A single element takes the whole 10000.
                int currentWidth = nonPaddingTotal * element.PropertyValue.Length / nonPaddingLength;
                element.ReportObject.Width = currentWidth;

                // Continuing the example, the second element starts at 480 + 7425 + 100 = 8005 and
                // ends at 10480.
                currentLeft += currentWidth + PADDING_BETWEEN_HEADER_ELEMENTS;
            }
        }

        /// <summary>
        /// Returns a 2D array of the docTitle. Same general logic as HeaderBoxNoTitleGroup.
        /// </summary>
        public virtual string[,] DocTitleGroup
        {
            get
            {
                // The empty label cell marks a row that has only a field object.
                string[,] group = new string[1, 2];
                group[0, 0] = ""; group[0, 1] = "HdrDocTitle";
                return group;
            }
        }

        /// <summary>
        /// Returns a 2D array of the header labels and fields. Labels are in column 0 and fields are in column 1.
        /// </summary>
        public virtual string[,] HeaderBoxNoTitleGroup
        {
            get
            {
                // The row order here is the order in which the fields are passed to the placement
                // call.
                string[,] group = new string[4, 2];
                group[0, 0] = "HdrBoxField1Lbl"; group[0, 1] = "HdrBoxField1";
                group[1, 0] = "HdrBoxField2Lbl"; group[1, 1] = "HdrBoxField2";
                group[2, 0] = "HdrBoxField3Lbl"; group[2, 1] = "HdrBoxField3";
                group[3, 0] = "HdrBoxField4Lbl"; group[3, 1] = "HdrBoxField4";
                return group;
            }
        }

        /// <summary>
        /// Returns a 2D array of the left address labels and fields. Labels are in column 0 and fields are in column 1.
        /// </summary>
        public override string[,] LeftAddressGroup
        {
            get
            {
                // Row 0 has only a label, and rows 1 to 6 have only fields. This is why the big
                // balance code below probes [0,0] first and then column 1 from row 1 onward.
                string[,] group = new string[7, 2];
                group[0, 0] = "TopLeftAddrLbl"; group[0, 1] = "";
                group[1, 0] = ""; group[1, 1] = "TopLeftAddrBold";
                group[2, 0] = ""; group[2, 1] = "TopLeftAddr1";
                group[3, 0] = ""; group[3, 1] = "TopLeftAddr2";
                group[4, 0] = ""; group[4, 1] = "TopLeftAddr3";
                group[5, 0] = ""; group[5, 1] = "TopLeftAddr4";
                group[6, 0] = ""; group[6, 1] = "TopLeftAddr5";
                return group;
            }
        }

        /// <summary>
        /// Returns a 2D array of the right address labels and fields. Labels are in column 0 and fields are in column 1.
        /// </summary>
        public override string[,] RightAddressGroup
        {
            get
            {
                // Same layout as LeftAddressGroup, with the right-hand object names.
                string[,] group = new string[7, 2];
                group[0, 0] = "TopRightAddrLbl"; group[0, 1] = "";
                group[1, 0] = ""; group[1, 1] = "TopRightAddrBold";
                group[2, 0] = ""; group[2, 1] = "TopRightAddr1";
                group[3, 0] = ""; group[3, 1] = "TopRightAddr2";
                group[4, 0] = ""; group[4, 1] = "TopRightAddr3";
                group[5, 0] = ""; group[5, 1] = "TopRightAddr4";
                group[6, 0] = ""; group[6, 1] = "TopRightAddr5";
                return group;
            }
        }

        /// <summary>
        /// Object names of the big summary text. ChangeFonts is the only user.
        /// </summary>
        private string[] BigSummaryList
        {
            get
            {
                return new string[2] { "HdrBigSummary1", "HdrBigSummaryLbl1" };
            }
        }

        /// <summary>
        /// Text edits, data binding and object moves happen in this order, top of page to bottom.
        /// Each layout stage resets or carries commonUpshift and a lowest-bottom value, and uses
        /// them to shrink the section it has just arranged. The page margins are zeroed first, and
        /// every horizontal position below is measured from PageContentWidth and inset by
        /// FAKE_PAGE_MARGIN in code.
        /// </summary>
        public override void LoadDataAndTidyReport(ReportDocument rpt, PrtGenericDocBO bo)
        {
            //NOTE: this risks inserting new blank pages if report header is too tall
            rpt.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));

            //Combine address information into singe line at the footer.
            //Format for company name line is CompanyName, Address1, Address2, Tel, Fax
            //exclude empty values

            if (!String.IsNullOrEmpty(bo.HdrTel.Trim()) && !String.IsNullOrEmpty(bo.HdrFax.Trim()))
            {
                // The Tel and Fax labels are added only when both numbers are present after
                // trimming. HdrTel and HdrFax must be non-null, because Trim is called on them.
                bo.HdrTel = String.Format("{0}: {1}", LanguageHelper.GetResource("tel"), bo.HdrTel);
                bo.HdrFax = String.Format("{0}: {1}", LanguageHelper.GetResource("fax"), bo.HdrFax);
            }

            // Every appended part, the company name included, is followed by four spaces. For
            // example, a name N with only HdrAddr1 set to A becomes "N    A    ".
            string separator = "    ";
            bo.HdrCompanyName += separator;
            if (!String.IsNullOrEmpty(bo.HdrAddr1)) { bo.HdrCompanyName += bo.HdrAddr1 + separator; }
            if (!String.IsNullOrEmpty(bo.HdrAddr2)) { bo.HdrCompanyName += bo.HdrAddr2 + separator; }
            if (!String.IsNullOrEmpty(bo.HdrWebsite)) { bo.HdrCompanyName += bo.HdrWebsite + separator; }
            if (!String.IsNullOrEmpty(bo.HdrTel)) { bo.HdrCompanyName += bo.HdrTel + separator; }
            if (!String.IsNullOrEmpty(bo.HdrFax)) { bo.HdrCompanyName += bo.HdrFax + separator; }
            if (!String.IsNullOrEmpty(bo.HdrEmail)) { bo.HdrCompanyName += bo.HdrEmail + separator; }

            if (!String.IsNullOrEmpty(bo.HdrMiscInfo))
            {
                // Each non-empty line of the misc info becomes its own separated part of the same
                // header line. Blank lines are removed by RemoveEmptyEntries.
                string[] items = bo.HdrMiscInfo.Split(new string[1] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string itemCurrent in items)
                {
                    bo.HdrCompanyName += itemCurrent + separator;
                }
            }

            // The single object is wrapped in a list so that the main report and the
            // end-of-document subreport can bind to it as a one-row data source. The header edits
            // above are made before this binding.
            List<PrtGenericDocBO> lstDoc = new List<PrtGenericDocBO>();
            lstDoc.Add(bo);

            rpt.SetDataSource(lstDoc);
            // The line subreport is bound to the line items instead of to the document row.
            rpt.Subreports[GetLineRptName()].SetDataSource(bo.LineItems);
            rpt.Subreports[GetEndOfDocRptName()].SetDataSource(lstDoc);

            // The cast requires the company name object to be a FieldObject.
            FieldObject fldHeader = (FieldObject)GetFieldObject(rpt, HeaderStrings[0]);

            //Vertically center company name (by expanding or shrinking is mapped to font size)
            int sectionHeight = rpt.ReportDefinition.Sections["PageHeaderSection0"].Height;
            // Centres the field in the coloured header section and then moves it down by 120. For
            // example, a section of 1000 and a field of 400 give a Top of 300 + 120 = 420.
            fldHeader.Top = (sectionHeight - fldHeader.Height) / 2 + 120;

            // With the one entry in HeaderStrings, the combined company line gets the full width
            // between the margins, starting at 480.
            SpreadHorizontally(rpt, bo, HeaderStrings);

            // These are running values that the Tidy calls read and update. The first stage starts
            // from no upshift and a lowest bottom of 0.
            int highestBottomRHS = 0, commonUpshift = 0;
            bool rhsTitleGroupMoved;
            bool rhsBoxGroupMoved;

            //Arrange DocTitleGroup (Bottom)
            int newTopDocTitleGroup = TidyXYLocForGroup(rpt, bo, DocTitleGroup, 0, true, FAKE_PAGE_MARGIN, commonUpshift, out rhsTitleGroupMoved, ref highestBottomRHS);
            //Arrange HeaderBoxNoTitleGroup (Top)
            int newTopHeaderBoxNoTitleGroup = TidyXYLocForGroup(rpt, bo, HeaderBoxNoTitleGroup, 0, false, FAKE_PAGE_MARGIN, commonUpshift, out rhsBoxGroupMoved, ref highestBottomRHS);

            // Runs after both groups are placed, so that it aligns their final positions.
            AlignBottomYLocForGroup(rpt, bo, DocTitleGroup, HeaderBoxNoTitleGroup);

            // Only the smaller of the two returned tops is removed, so neither group is pulled
            // above its own top. For example, returns of 300 and 200 shrink the section by 200.
            commonUpshift = Math.Min(newTopDocTitleGroup, newTopHeaderBoxNoTitleGroup);

            rpt.ReportDefinition.Sections["PageHeaderSection1"].Height = rpt.ReportDefinition.Sections["PageHeaderSection1"].Height - commonUpshift;

            // The address stage starts afresh, with its own lowest bottom and no upshift.
            int highestBottomLHS = 0;
            commonUpshift = 0;

            //Arrange LeftAddressGroup
            //Arrange RightAddressGroup
            bool rightAddressGroupMoved;
            // Passed by ref, commonUpshift and highestBottomLHS come back updated, and the misc
            // group and big balance steps below read these values.
            MovePairOfGroups(rpt, bo, LeftAddressGroup, RightAddressGroup, false, FAKE_PAGE_MARGIN, ref commonUpshift, ref highestBottomLHS, 240);

            //Arrange LeftMiscGroup
            //Arrange RightMiscGroup
            int newTopLeftMiscGroup = TidyXYLocForGroup(rpt, bo, CombineGroups(LeftMiscGroup, RightMiscGroup), 0, true, FAKE_PAGE_MARGIN, commonUpshift, out rightAddressGroupMoved, ref highestBottomLHS);

            //Combine BigBalanceBox & Hdr_Big_Summary as one unit to be moved
            bool bigbalanceNotused = string.IsNullOrEmpty(bo.HdrBigSummary) && string.IsNullOrEmpty(bo.HdrBigSummaryLbl);
            // These four objects move as one unit vertically. When unused, all four are
            // suppressed.
            string[] bigBalanceParts = new string[] { "BigBalanceBox", "HdrBigSummary1", "HdrBigSummaryLbl1", "BigBalanceBoxHider" };
            // The box is dropped only when both the summary value and its label are empty. If
            // either one has text, the box is laid out.
            if (bigbalanceNotused)
            {
                foreach (string itemCurrent in bigBalanceParts)
                {
                    ReportObject rptObj = rpt.ReportDefinition.ReportObjects[itemCurrent];
                    PrintManipulatorPrimitives.SuppressAndShove(rptObj);
                }
            }
            else
            {
                // If these right address values are empty, the box sits against the right margin.
                // Otherwise it lines up with the first visible right address object.
                bool nonAddressNeededYet = string.IsNullOrEmpty(bo.TopRightAddrLbl) && string.IsNullOrEmpty(bo.TopRightAddr1) && string.IsNullOrEmpty(bo.TopRightAddr1Lbl);
                BoxObject bbBoxObj = (BoxObject)rpt.ReportDefinition.ReportObjects["BigBalanceBox"];
                BoxObject bbBoxObjHider = (BoxObject)rpt.ReportDefinition.ReportObjects["bigBalanceBoxHider"];

                if (nonAddressNeededYet)
                {
                    foreach (string itemCurrent in new string[] { "HdrBigSummary1", "HdrBigSummaryLbl1" })
                    {
                        ReportObject rptObj = rpt.ReportDefinition.ReportObjects[itemCurrent];
                        // Right-aligns each summary text at the margin. For example, a page of
                        // 10960 and a width of 2000 give a Left of 8480.
                        rptObj.Left = rpt.PrintOptions.PageContentWidth - FAKE_PAGE_MARGIN - rptObj.Width;
                    }
                    // The target is content width minus the current box width minus the margin,
                    // which is where the box would end at the margin.
                    PrintManipulatorPrimitives.MoveBoxHorizontally(bbBoxObj, rpt.PrintOptions.PageContentWidth - (bbBoxObj.Right - bbBoxObj.Left) - FAKE_PAGE_MARGIN);
                    PrintManipulatorPrimitives.MoveBoxHorizontally(bbBoxObjHider, rpt.PrintOptions.PageContentWidth - FAKE_PAGE_MARGIN);

                    // After the move, the right edges are stretched to the full content width, so
                    // the box runs past the margin to the page edge.
                    bbBoxObj.Right = rpt.PrintOptions.PageContentWidth;
                    bbBoxObjHider.Right = rpt.PrintOptions.PageContentWidth;
                }
                else
                {
                    // Probes the right address column from the label at [0,0] down through the
                    // fields of rows 1 to 6, and stops at the first object that is not suppressed.
                    // That object gives the left edge to line up with.
                    FieldObject thirdLevelFieldRightAddr = (FieldObject)GetLabelObject(rpt, RightAddressGroup[0, 0]);
                    if (thirdLevelFieldRightAddr.ObjectFormat.EnableSuppress) { thirdLevelFieldRightAddr = (FieldObject)GetFieldObject(rpt, RightAddressGroup[1, 1]); }
                    if (thirdLevelFieldRightAddr.ObjectFormat.EnableSuppress) { thirdLevelFieldRightAddr = (FieldObject)GetFieldObject(rpt, RightAddressGroup[2, 1]); }
                    if (thirdLevelFieldRightAddr.ObjectFormat.EnableSuppress) { thirdLevelFieldRightAddr = (FieldObject)GetFieldObject(rpt, RightAddressGroup[3, 1]); }
                    if (thirdLevelFieldRightAddr.ObjectFormat.EnableSuppress) { thirdLevelFieldRightAddr = (FieldObject)GetFieldObject(rpt, RightAddressGroup[4, 1]); }
                    if (thirdLevelFieldRightAddr.ObjectFormat.EnableSuppress) { thirdLevelFieldRightAddr = (FieldObject)GetFieldObject(rpt, RightAddressGroup[5, 1]); }
                    if (thirdLevelFieldRightAddr.ObjectFormat.EnableSuppress) { thirdLevelFieldRightAddr = (FieldObject)GetFieldObject(rpt, RightAddressGroup[6, 1]); }
                    //    no need to worry about all being suppressed: it's no and no

                    int currentPaddingHorizontal = thirdLevelFieldRightAddr.Left - bbBoxObj.Left;
                    //Shift Left, Adjust Right
                    PrintManipulatorPrimitives.MoveBoxHorizontally(bbBoxObj, bbBoxObj.Left + currentPaddingHorizontal);
                    // In both branches the hider is placed at the margin and stretched to the page
                    // edge in the same way.
                    PrintManipulatorPrimitives.MoveBoxHorizontally(bbBoxObjHider, rpt.PrintOptions.PageContentWidth - FAKE_PAGE_MARGIN);

                    bbBoxObj.Right = rpt.PrintOptions.PageContentWidth;
                    bbBoxObjHider.Right = rpt.PrintOptions.PageContentWidth;

                    //Move the Hdr_Big_Summary items by the same amount
                    rpt.ReportDefinition.ReportObjects["HdrBigSummary1"].Left += currentPaddingHorizontal;
                    rpt.ReportDefinition.ReportObjects["HdrBigSummaryLbl1"].Left += currentPaddingHorizontal;
                }

                //Vertically, all of the big bal items are treated the same
                foreach (string itemCurrent in bigBalanceParts)
                {
                    ReportObject rptObj = rpt.ReportDefinition.ReportObjects[itemCurrent];
                    // Moves every part up by the upshift carried from the address and misc stage.
                    // This keeps the box level with the text that moved beside it.
                    PrintManipulatorPrimitives.ShiftVertically(rptObj, -commonUpshift);
                }

                // The box bottom is read after the shift, so the comparison below uses its final
                // position.
                int newBigBalanceBoxBottom = ((BoxObject)rpt.ReportDefinition.ReportObjects["BigBalanceBox"]).Bottom;
                if (highestBottomLHS > newBigBalanceBoxBottom)
                {
                    // When the left side reaches lower than the box, the upshift passed on comes
                    // from the misc group's new top.
                    commonUpshift = newTopLeftMiscGroup;
                }
                else
                {
                    // When the box reaches lower, its bottom becomes the lowest point that the
                    // one-row table must clear.
                    highestBottomLHS = newBigBalanceBoxBottom;
                }
            }

            //4ii) Arrange OneRowTableGroup - move Top, shrink Bands
            bool oneRowSuppressAll;
            // The returned upshift replaces the running value and sets how much the next line cuts
            // from the section height.
            commonUpshift = TidyTopOneRow(rpt, bo, OneRowTableGroup, OneRowTableGroupBorders, DEFAULT_BOX_PADDING, FAKE_PAGE_MARGIN, 130, commonUpshift, out oneRowSuppressAll, ref highestBottomLHS);

            //shrink the Bands
            rpt.ReportDefinition.Sections["PageHeaderSection2"].Height = rpt.ReportDefinition.Sections["PageHeaderSection2"].Height - commonUpshift;

            // The middle table is arranged on its own, without the running values.
            TidyMiddleTable(rpt, bo, true, false, DEFAULT_BOX_PADDING, FAKE_PAGE_MARGIN);

            //Arrange RemarksGroup
            //Arrange TotalsGroup
            int highestBottomSummary = 0;
            // The remarks and totals stage starts with no upshift and tracks its own lowest
            // bottom.
            commonUpshift = 0;
            bool bl, bs;
            TidyXYLocForGroup(rpt, bo, RemarksGroup, 0, true, FAKE_PAGE_MARGIN, commonUpshift, out bl, ref highestBottomSummary);
            TidyXYLocForGroup(rpt, bo, TotalsGroup, 0, false, FAKE_PAGE_MARGIN, commonUpshift, out bs, ref highestBottomSummary);
            //  then align right
            StretchLeftGroupToRight(rpt, RemarksGroup, TotalsGroup, 410, null);

            // Both out flags come from the two calls above. When both are true, the whole footer
            // section is hidden. Otherwise its height is cut to the lowest placed bottom.
            if (bl && bs)
            {
                rpt.ReportDefinition.Sections["ReportFooterA"].SectionFormat.EnableSuppress = true;
            }
            else
            {
                rpt.ReportDefinition.Sections["ReportFooterA"].Height = highestBottomSummary;
            }

            //Do we show End of Doc at all, and how Wide?
            if (String.IsNullOrEmpty(bo.FtrEndofDocFooter))
            {
                // With no end-of-document text, its whole section is hidden. Otherwise the
                // subreport object and the text inside it are both widened to the content width.
                rpt.ReportDefinition.Sections["SectionEndofDocFooter"].SectionFormat.EnableSuppress = true;
            }
            else
            {
                PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth, rpt.ReportDefinition.ReportObjects[GetEndOfDocRptName()]);
                PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth, rpt.Subreports[GetEndOfDocRptName()].ReportDefinition.ReportObjects["FtrEndofDocFooter1"]);
            }

            if (String.IsNullOrEmpty(bo.FtrPerPageFooter))
            {
                // The per-page footer follows the same rule: hide the section when the text is
                // empty, otherwise widen the text object.
                rpt.ReportDefinition.Sections["PageFooterA"].SectionFormat.EnableSuppress = true;
            }
            else
            {
                PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth, rpt.ReportDefinition.ReportObjects["FtrPerPageFooter1"]);
            }

            // Centred across the full content width, because the margins were zeroed above.
            PrintManipulatorPrimitives.CentreObject(rpt.PrintOptions.PageContentWidth, rpt.ReportDefinition.ReportObjects["PageNofM1"]);

            // Lines the watermark up with the inset used by all the other left edges.
            rpt.ReportDefinition.ReportObjects["FtrWatermark1"].Left = FAKE_PAGE_MARGIN;

            return;
        }

        public override void ChangeColours(ReportDocument rpt, PrtGenericDocBO bo, bool ignoreEdition, DocTemplateOptionsCacheObject options)
        {
            // The module colour drives both label text and box fills and lines. The darker colour
            // is used for field text.
            ChangeModuleColour(rpt, PrintManipulator.GetModuleColour(bo, ignoreEdition, options));
            ChangeBoxColour(rpt, PrintManipulator.GetModuleColour(bo, ignoreEdition, options));
            ChangeDarkerColour(rpt, PrintManipulator.GetDarkerColour(ignoreEdition, options));
        }

        /// <summary>
        /// Fills and lines take the module colour: the header section background, the big balance
        /// box fill, the one-row table borders and Box1 in the line subreport.
        /// </summary>
        private void ChangeBoxColour(ReportDocument rpt, System.Drawing.Color color)
        {
            //Backgrounds

            //Header
            rpt.ReportDefinition.Sections["PageHeaderSection0"].SectionFormat.BackgroundColor = color;

            //Big Bal Box
            ((BoxObject)rpt.ReportDefinition.ReportObjects["BigBalanceBox"]).FillColor = color;
            //Middle Box
            PrintManipulatorPrimitives.ChangeBoxLineColor(rpt, OneRowTableGroupBorders, color);
            //Line Titles
            PrintManipulatorPrimitives.ChangeBoxLineColor(rpt.Subreports[GetLineRptName()], "Box1", color);
        }

        /// <summary>
        /// Labels in the main report take the module colour. The header box also includes its
        /// fields. The column labels live in the line subreport, so they are recoloured there
        /// separately.
        /// </summary>
        private void ChangeModuleColour(ReportDocument rpt, System.Drawing.Color color)
        {
            //labels that use module colour
            IEnumerable<string> list = JoinEnumerators(new IEnumerable<string>[]{
                        GetLabelAndFieldObjects(HeaderBoxGroup),
                        GetLabelObjects(LeftAddressGroup), //line 0 in header box
                        GetLabelObjects(RightAddressGroup), //line 0 in header box
                        GetLabelObjects(OneRowTableGroup),
                        GetLabelObjects(RemarksGroup),
                        GetLabelObjects(TotalsGroup)
            });
            PrintManipulatorPrimitives.ChangeTextColor(rpt, list, color);

            //sub subreport
            //Label for lines - Qty, description and so on
            IEnumerable<string> list2 = GetLabelObjects(ColumnsGroup);
            PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetLineRptName()], list2, color);
        }

        protected void ChangeDarkerColour(ReportDocument rpt, System.Drawing.Color color)
        {
            // Field values in the main report take the darker colour. The misc groups change both
            // labels and fields. The end-of-document text and the column fields are recoloured
            // inside their own subreports.
            IEnumerable<string> list = JoinEnumerators(new IEnumerable<string>[]{
                        GetFieldObjects(LeftAddressGroup),
                        GetFieldObjects(RightAddressGroup),
                        GetLabelAndFieldObjects(LeftMiscGroup),
                        GetLabelAndFieldObjects(RightMiscGroup),
                        GetFieldObjects(OneRowTableGroup),
                        GetFieldObjects(RemarksGroup),
                        GetFieldObjects(TotalsGroup)
            });
            PrintManipulatorPrimitives.ChangeTextColor(rpt, list, color);

            //End of Doc Footer
            string[] list2 = new string[1] { "FtrEndofDocFooter1" };
            PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetEndOfDocRptName()], list2, color);

            //sub subreport
            IEnumerable<string> list3 = GetFieldObjects(ColumnsGroup);
            PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetLineRptName()], list3, color);
        }

        public override void ChangeFonts(ReportDocument rpt, bool ignoreEdition, DocTemplateOptionsCacheObject options)
        {
            string family = PrintManipulator.GetDefaultFontFamily(ignoreEdition, options);
            // A difference from the 9-point baseline. For example, a default of 11 passes +2, and
            // a default of 9 passes 0.
            float size = PrintManipulator.GetDefaultFontSize(ignoreEdition, options) - ORIGINAL_DEFAULT_FONT_SIZE_POINTS;

            //field items
            IEnumerable<string> list = JoinEnumerators(new IEnumerable<string>[]{
                        GetLabelAndFieldObjects(HeaderBoxGroup),
                        GetLabelAndFieldObjects(LeftAddressGroup),
                        GetLabelAndFieldObjects(RightAddressGroup),
                        GetLabelAndFieldObjects(LeftMiscGroup),
                        GetLabelAndFieldObjects(RightMiscGroup),
                        GetLabelAndFieldObjects(OneRowTableGroup),
                        GetLabelAndFieldObjects(RemarksGroup),
                        GetLabelAndFieldObjects(TotalsGroup),
                        //NOTE THAT THIS HAS TO GO HERE - NOT A SEPERATE MODIFICATION!
                        BigSummaryList, //sitting in subreport 0, so must be included even for Clean
                        PageFootersList, //subreport 0, include as exception so that not hit later
                        HeaderStrings.Select(x=> x + "1") //hardcode so that not hit later
            });
            // Main report objects are changed in one call. The subreport objects below need their
            // own calls against each subreport.
            PrintManipulatorPrimitives.ChangeFont(rpt, list, family, size);

            //End of Doc Footer subreport
            string[] list2 = EndOfDocFootersList;
            PrintManipulatorPrimitives.ChangeFont(rpt.Subreports[GetEndOfDocRptName()], list2, family, size);

            //sub subreport
            IEnumerable<string> list3 = GetLabelAndFieldObjects(ColumnsGroup);
            PrintManipulatorPrimitives.ChangeFont(rpt.Subreports[GetLineRptName()], list3, family, size);
        }

        #region Support remaining customisations with what settings are available elsewhere...
        /// <summary>
        /// Titles, column headers, summary fields and other fields are upper-cased. The misc fields
        /// and header box fields below are lower-cased. ToUpper and ToLower use the current
        /// culture.
        /// </summary>
        public override string TitleFieldCase(string title)
        {
            return title.ToUpper();
        }

        public override string ColumnHeaderCase(string columnHeader)
        {
            return columnHeader.ToUpper();
        }

        public override string SummaryFieldCase(string summaryField)
        {
            return summaryField.ToUpper();
        }

        public override string MiscFieldCase(string miscField)
        {
            return miscField.ToLower();
        }

        public override string OtherFieldCase(string otherField)
        {
            return otherField.ToUpper();
        }

        public override string HeaderBoxCase(string headerBoxField)
        {
            return headerBoxField.ToLower();
        }
        #endregion
    }
}

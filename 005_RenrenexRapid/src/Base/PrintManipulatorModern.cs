/*
 * Binds one generic document to a Crystal "Modern" report template, then reshapes the layout
 * around the data it holds and restyles it with the document options. LoadDataAndTidyReport sets
 * the data sources, moves and shrinks the header groups, collapses or suppresses footer sections
 * and centres the logo and page number. ChangeColours and ChangeFonts then recolour and refont
 * named objects in the main report and in its lines and end-of-document subreports, using the base
 * class's group lists and the helpers in PrintManipulatorPrimitives. The case methods fix the
 * letter case for each kind of text: titles, column headers and summary fields in upper case, the
 * rest in lower.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using log4net;

namespace Renrenex.Rapid.Base
{
    public class PrintManipulatorModern : PrintManipulator
    {
        /// <summary>
        /// Logger for the declaring type; it records any exception raised while data is loaded and
        /// the layout is tidied.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);



        /// <summary>
        /// This is the default font size, presumably that applies to other modules and other templates.
        /// </summary>
        private const float ORIGINAL_DEFAULT_FONT_SIZE_POINTS = 9;



        /// <summary>
        /// Names the template family this manipulator drives.
        /// </summary>
        public override string GetTemplateBaseName()
        {
            return "Modern";
        }


        /// <summary>
        /// Load the single document data and tidy the report.
        /// </summary>
        public override void LoadDataAndTidyReport(ReportDocument rpt, PrtGenericDocBO bo)
        {
            // Any exception in the steps below is logged and swallowed, so the report can come
            // back half tidied and the caller gets no error.
            try
            {
                // Load data into single-shot parts
                // Top level

                List<PrtGenericDocBO> dosData = new List<PrtGenericDocBO>();  // just a list of 1 item
                // The main report and the end-of-document subreport both bind to this one-item
                // list, so the single document is their only row; the lines subreport binds to the
                // document's line items instead.
                dosData.Add(bo);
                rpt.SetDataSource(dosData);
                // Subreport - Lines
                rpt.Subreports[GetLineRptName()].SetDataSource(bo.LineItems);
                // Subreport - End of document
                rpt.Subreports[GetEndOfDocRptName()].SetDataSource(dosData);

                // Both counters are passed by ref and add up across calls, so one section's total
                // shrink is the sum over all groups moved in it.
                int popYPos = 0;
                int heightLoss = 0;

                // PAGE HEADER

                // Company Info + Header Box
                MovePairOfGroups(rpt, bo,
                    CompanyInfoGroup, HeaderBoxGroup, true, ref heightLoss, ref popYPos,
                    420);
                // Gives back the space freed by the company info and header box pair: a loss of
                // 120 on a section 1500 high leaves it 1380.
                rpt.ReportDefinition.Sections["PageHeaderSection1"].Height -= heightLoss;

                // Reset so the second page header section is shrunk only by what its own groups
                // free.
                heightLoss = 0; popYPos = 0;

                // Left Address + Right Address
                MovePairOfGroups(rpt, bo, LeftAddressGroup, RightAddressGroup, false, ref heightLoss, ref popYPos, 240);
                // Left Misc + Right Misc
                MovePairOfGroups(rpt, bo, LeftMiscGroup, RightMiscGroup, false, ref heightLoss, ref popYPos, 360);

                // One Row Table
                bool gotOneRow;
                // Takes the loss so far from the address and misc pairs and returns the new
                // running total, which replaces heightLoss.
                heightLoss = TidyTopOneRow(rpt, bo, OneRowTableGroup, 300, heightLoss, 
                                           out gotOneRow, ref popYPos);

                // Shrinks the second header section by the loss added up over the address, misc
                // and one-row groups.
                rpt.ReportDefinition.Sections["PageHeaderSection2"].Height -= heightLoss;

                // DETAILS
                // Header
                TidyMiddleTable(rpt, bo);

                // REPORT FOOTER

                // Remarks + Totals
                int heightLoss2 = 0;
                // The report footer keeps its own counters, apart from the page header totals.
                int popYPos2 = 0;
                // A true result means the remarks and totals pair is to be hidden, and the whole
                // footer section is then suppressed rather than shrunk.
                bool suppressRemarksTotals = 
                       MovePairOfGroups(rpt, bo, RemarksGroup, TotalsGroup, false, ref heightLoss2, ref popYPos2, 0);
                // Runs after the pair has been moved, so the stretch works from the groups' final
                // positions.
                StretchLeftGroupToRight(rpt, RemarksGroup, TotalsGroup, 410, null);

                if (suppressRemarksTotals)
                {
                    rpt.ReportDefinition.Sections["ReportFooterA"].SectionFormat.EnableSuppress = true;
                }
                else
                {
                    rpt.ReportDefinition.Sections["ReportFooterA"].Height -= heightLoss2;
                }

                // End of document Footer
                if (String.IsNullOrEmpty(bo.FtrEndofDocFooter))
                {
                    // With no end-of-document text, the whole section is hidden; otherwise both
                    // the subreport holder and its text field are widened to the page content
                    // width.
                    rpt.ReportDefinition.Sections["SectionEndofDocFooter"].SectionFormat.EnableSuppress = true;
                }
                else
                {
                    // expand to fill width
                    PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth,
                        rpt.ReportDefinition.ReportObjects[GetEndOfDocRptName()]);
                    PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth,
                        rpt.Subreports[GetEndOfDocRptName()].ReportDefinition.ReportObjects["FtrEndofDocFooter1"]);
                }

                // Page Footer
                if (String.IsNullOrEmpty(bo.FtrPerPageFooter))
                {
                    // The per-page footer is hidden when its text is null or empty; otherwise it
                    // is widened to fill the page.
                    rpt.ReportDefinition.Sections["PageFooterA"].SectionFormat.EnableSuppress = true;
                }
                else
                {
                    // expand to fill width:
                    PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth,
                        rpt.ReportDefinition.ReportObjects["FtrPerPageFooter1"]);
                }

                // The logo is resized before it is centred, because CentreObject works from the
                // object's current Width.
                ResizeImage(bo.HdrLogo,
                    rpt.ReportDefinition.ReportObjects["HdrLogo2"]);
                PrintManipulatorPrimitives.CentreObject(rpt.PrintOptions.PageContentWidth,
                    rpt.ReportDefinition.ReportObjects["HdrLogo2"]);

                // Centre page number
                PrintManipulatorPrimitives.CentreObject(rpt.PrintOptions.PageContentWidth,
                    rpt.ReportDefinition.ReportObjects["PageNofM1"]);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }




        /// <summary>
        /// Applies the lighter, darker and module colours in that order, so any object named in
        /// more than one list keeps the colour set last.
        /// </summary>
        public override void ChangeColours(ReportDocument rpt, PrtGenericDocBO bo, bool ignoreEdition,
                Renrenex.Rapid.Module.DocTemplateOptionsCacheObject options)
        {
            ChangeLighterColour(rpt, GetLighterColour(ignoreEdition, options));
            ChangeDarkerColour(rpt, GetDarkerColour(ignoreEdition, options));
            ChangeModuleColour(rpt, GetModuleColour(bo, ignoreEdition, options));
        }



        /// <summary>
        /// Only set colours for fields and box lines as per FLP - leave the rest as they were.
        /// </summary>
        protected void ChangeDarkerColour(ReportDocument rpt, System.Drawing.Color color)
        {
            // Fields
            IEnumerable<string> toChangeColour = JoinEnumerators(
                        GetFieldObjects(HeaderBoxGroup),
                        GetFieldObjects(LeftAddressGroup),
                        GetFieldObjects(RightAddressGroup),
                        GetFieldObjects(LeftMiscGroup),
                        GetFieldObjects(RightMiscGroup),
                        GetFieldObjects(OneRowTableGroup),
                        GetFieldObjects(RemarksGroup),
                        GetFieldObjects(TotalsGroup));
            // Header-area fields are recoloured in the main report.
            PrintManipulatorPrimitives.ChangeTextColor(rpt, toChangeColour, color);
            
            IEnumerable<string> toChangeColour2 = GetFieldObjects(ColumnsGroup);
            // Column fields are looked up in the lines subreport, as that is where the columns
            // group is placed.
            PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetLineRptName()], toChangeColour2, color);
        }



        /// <summary>
        /// Only set colours for non-module labels.  Edition is always at least legal, so these are static.
        /// </summary>
        protected void ChangeLighterColour(ReportDocument rpt, System.Drawing.Color color)
        {
            // Labels & Fields
            IEnumerable<string> toChangeColour = JoinEnumerators(
                        GetLabelAndFieldObjects(CompanyInfoGroup), // NOT Header Box because wants to be fixed
                        GetLabelObjects(OneRowTableGroup),  // NOT totals because wants to be fixed
                        PageFootersList);
            // Company info labels and fields, one-row table labels and page footers take the
            // lighter colour in the main report.
            PrintManipulatorPrimitives.ChangeTextColor(rpt, toChangeColour, color);

            string[] toChangeColour2 = EndOfDocFootersList;
            // End-of-document footer objects are recoloured inside their own subreport.
            PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetEndOfDocRptName()], toChangeColour2, color);

            IEnumerable<string> toChangeColour3 = GetLabelObjects(ColumnsGroup);
            // Column labels are recoloured in the lines subreport.
            PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetLineRptName()], toChangeColour3, color);
        }


        /// <summary>
        /// Labels Only - Document Title and module fields
        /// </summary>
        private void ChangeModuleColour(ReportDocument rpt, 
                                         System.Drawing.Color color)
        {
            // The document title label is named on its own and joined with the labels of the
            // module groups.
            IEnumerable<string> toChangeColour = JoinEnumerators(
                        new string[] { GetLabelObjectName("HdrDocTitle") },
                        GetLabelObjects(HeaderBoxGroup),
                        GetLabelObjects(LeftAddressGroup),
                        GetLabelObjects(RightAddressGroup),
                        GetLabelObjects(LeftMiscGroup),
                        GetLabelObjects(RightMiscGroup),
                        GetLabelObjects(RemarksGroup),
                        GetLabelObjects(TotalsGroup));
            PrintManipulatorPrimitives.ChangeTextColor(rpt, toChangeColour, color);
        }




        public override void ChangeFonts(ReportDocument rpt, bool ignoreEdition,
                                          Renrenex.Rapid.Module.DocTemplateOptionsCacheObject options)
        {
            string fontFamilyName = GetDefaultFontFamily(ignoreEdition, options);
            // The offset from the template's base size of 9 points is added to each object's own
            // size, which keeps relative sizes: with a default of 10, a 9 pt field becomes 10 pt
            // and a 12 pt title becomes 13 pt.
            float fontSizeDiff = GetDefaultFontSize(ignoreEdition, options) - 9F /*Original size*/;

            IEnumerable<string> toChangeFonts = JoinEnumerators(
                        GetLabelAndFieldObjects(CompanyInfoGroup),
                        GetLabelAndFieldObjects(HeaderBoxGroup),
                        GetLabelAndFieldObjects(LeftAddressGroup),
                        GetLabelAndFieldObjects(RightAddressGroup),
                        GetLabelAndFieldObjects(LeftMiscGroup),
                        GetLabelAndFieldObjects(RightMiscGroup),
                        GetLabelAndFieldObjects(OneRowTableGroup),
                        GetLabelAndFieldObjects(RemarksGroup),
                        GetLabelAndFieldObjects(TotalsGroup),
                        PageFootersList);
            // Main report objects get the new family and the shifted size.
            PrintManipulatorPrimitives.ChangeFont(rpt, toChangeFonts, fontFamilyName, fontSizeDiff);

            string[] toChangeFonts2 = EndOfDocFootersList;
            // End-of-document footer objects are changed inside their subreport.
            PrintManipulatorPrimitives.ChangeFont(rpt.Subreports[GetEndOfDocRptName()], toChangeFonts2, fontFamilyName, fontSizeDiff);

            IEnumerable<string> toChangeFonts3 = GetLabelAndFieldObjects(ColumnsGroup);
            // Column labels and fields are changed in the lines subreport.
            PrintManipulatorPrimitives.ChangeFont(rpt.Subreports[GetLineRptName()], toChangeFonts3, fontFamilyName, fontSizeDiff);
        }




        /// <summary>
        /// Titles, column headers and summary fields are upper-cased with the current culture; a
        /// null argument throws.
        /// </summary>
        public override string TitleFieldCase(string title)
        {
            // Upper Case
            return title.ToUpper();
        }


        public override string ColumnHeaderCase(string columnHeader)
        {
            // Upper Case
            return columnHeader.ToUpper();
        }

        public override string SummaryFieldCase(string summaryField)
        {
            // Upper Case
            return summaryField.ToUpper();
        }


        /// <summary>
        /// Misc, other and header box fields are lower-cased with the current culture; a null
        /// argument throws.
        /// </summary>
        public override string MiscFieldCase(string miscField)
        {
            // Lower Case
            return miscField.ToLower();
        }

        public override string OtherFieldCase(string otherField)
        {
            // Lower Case
            return otherField.ToLower();
        }

        public override string HeaderBoxCase(string headerBoxField)
        {
            // Lower Case
            return headerBoxField.ToLower();
        }
    }
}

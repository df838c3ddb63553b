using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;

// INSTANT C# NOTE: Formerly VB.NET project-level import:
using System;

namespace Renrenex.Rapid.Base
{
	public class PrintManipulatorClassic : PrintManipulator
	{

		private const float ORIGINAL_DEFAULT_FONT_SIZE_POINTS = 9f;

		public override string GetTemplateBaseName()
		{
			return "Classic";
		}

		public string[] HeaderBoxGroupBorders
		{
			get
			{
				return new string[] {"HdrBoxFieldBox"};
			}
		}

		public string[] OneRowTableGroupBorders
		{
			get
			{
				return new string[] {"TopRowTblOuterBox", "TopRowTblInnerBox", "TopRowTblVLine0", "TopRowTblVLine1", "TopRowTblVLine2"};
			}
		}

		public string[] RemarksGroupBorders
		{
			get
			{
				return new string[] {"BottomLeftRemarksBox"};
			}
		}

		public string[] TotalsGroupBorders
		{
			get
			{
				return new string[] {"BottomRightTotalBox", "BottomRightTotalHLine0", "BottomRightTotalHLine1", "BottomRightTotalHLine2", "BottomRightTotalHLine3", "BottomRightTotalHLine4", "BottomRightTotalHLine5", "BottomRightTotalHLine6"};
			}
		}


		public override void LoadDataAndTidyReport(ReportDocument rpt, PrtGenericDocBO bo)
		{

			// The report's main data source and the end-of-doc subreport are given a one-element
			// list holding the single document, so each section binds to exactly one record.
			List<PrtGenericDocBO> lst = new List<PrtGenericDocBO>();
			lst.Add(bo);

			// pass the business object to the report template
			rpt.SetDataSource(lst);
			// Only the line-items subreport is bound to the collection of lines; the other
			// bindings reuse the same single-record list.
			rpt.Subreports[GetLineRptName()].SetDataSource(bo.LineItems);
			rpt.Subreports[PrintManipulator.GetEndOfDocRptName()].SetDataSource(lst);


			int heightAdjust = 0;
			int topLeft_bottom = 0;

			bool isLogoExpand = false;
			bool isMainLogoDead = false;
			bool isRemarksDead = false;
			bool isTotalsDead = false;

			// heading shenanigans

			System.Drawing.Size hdrLogoSizeNeeded = ResizeImage(bo.HdrLogo, rpt.ReportDefinition.ReportObjects["HdrLogo2"]);
            // topLeft_bottom tracks the lowest bottom edge placed so far in the header, starting
            // from the logo's resized bottom.
            topLeft_bottom = Math.Max(topLeft_bottom, rpt.ReportDefinition.ReportObjects["HdrLogo2"].Top + hdrLogoSizeNeeded.Height);

            // get info display to the original top position, minus the amount that the logo was shrunk
			// go for the logo first, then the other items, so they are not expanded above the logo
			bool isDefaultLogo = (bo.HdrLogo == null || bo.HdrLogo.Length == 0 || ImageSameAsPlaceHolder(bo.HdrLogo));
			// A real logo pushes the company info 250 report units (twips) further right than the
			// logo's own width. The placeholder or an empty logo adds nothing.
			int HdrLogoMustMoveDownBy = isDefaultLogo ? 0 : 250;
			
			// tidy the info display (company address, doc title, doc version, footer of office etc.)
			// move down to not touch the logo
			// shifts down the further the logo is shrunk
			int topOutputs = TidyXYLocForGroup(rpt, bo, CompanyInfoGroup, 0, true, hdrLogoSizeNeeded.Width + HdrLogoMustMoveDownBy, heightAdjust, out isLogoExpand, ref topLeft_bottom);

			// tidy the header 
			// aligned with fixed Doc Title position
			int topBox = TidyXYLocForGroupWithBox(rpt, bo, HeaderBoxGroup, 0, false, 0, heightAdjust, HeaderBoxGroupBorders, 1, PrintManipulator.BoxPositionX.OverBoth, DEFAULT_BOX_PADDING, out isMainLogoDead, ref topLeft_bottom);
			AlignBottomYLocForGroupWithBox(rpt, bo, CompanyInfoGroup, null, HeaderBoxGroup, HeaderBoxGroupBorders);

			// move header area back up to touch logo, only if logo not expanded
			// that means there has to be logo
			int headerMoveUpBy = Math.Min(topOutputs, topBox);
			// heightAdjust is how far the header may shrink: the smaller of the free space above
			// the info and header groups and what the logo lost. For example, with no original
			// height recorded (1920) and a 1200-high logo, it is at most 720. A logo taller than
			// the original gives a negative value, which grows the section.
			heightAdjust = Math.Min(headerMoveUpBy, (LogoOriginalHeight ?? 1920) - hdrLogoSizeNeeded.Height);

			// The first page header is hidden only when the logo expanded, the header box is empty
			// and the logo has no size. Otherwise it is shrunk by heightAdjust.
			if (isLogoExpand && isMainLogoDead && hdrLogoSizeNeeded.IsEmpty)
			{
				rpt.ReportDefinition.Sections["PageHeaderSection1"].SectionFormat.EnableSuppress = true;
			}
			else
			{
				// make page header smaller if logo is smaller and not empty
				// only if logo not expanded
				rpt.ReportDefinition.Sections["PageHeaderSection1"].Height -= heightAdjust;
			}

			// tidy address and misc groups, and organise sensible Y positions and section height reductions

			// Anything not moved, or only moved left, is given the same heightAdjust as the logo. This makes anything
			// that was hard up against the bottom of the logo stay that way. 
			// Anything moved right and/or down increases heightAdjust as group height will have increased.

			topLeft_bottom = 0;
			heightAdjust = 0;

			// Addresses are placed before the misc groups so that the misc pair goes below them.
			// The pair shares topLeft_bottom and heightAdjust.
			MovePairOfGroups(rpt, bo, LeftAddressGroup, RightAddressGroup, false, ref topLeft_bottom, ref heightAdjust, 240);
			MovePairOfGroups(rpt, bo, LeftMiscGroup, RightMiscGroup, false, ref topLeft_bottom, ref heightAdjust, 360);


			// tidy the top one row table

			bool dead;
			// The returned bottom edge replaces topLeft_bottom and is then taken off the second
			// header's height.
			topLeft_bottom = TidyTopOneRow(rpt, bo, OneRowTableGroup, OneRowTableGroupBorders, DEFAULT_BOX_PADDING, 265, topLeft_bottom, out dead, ref heightAdjust);

			// resize the page header section now it's all absorbed
			rpt.ReportDefinition.Sections["PageHeaderSection2"].Height -= topLeft_bottom;

			// The middle line-items table is tidied only after both page headers have their final
			// heights.
			TidyMiddleTable(rpt, bo, true, true, DEFAULT_BOX_PADDING);

			// adjust the bottom boxes to be vertically the same

			int bottomLeft = 0;
			
			// Remarks and totals share bottomLeft, so the second call sees the first's bottom
			// edge. The footer then fits the taller of the two.
			TidyXYLocForGroupWithBox(rpt, bo, RemarksGroup, 0, true, 0, 0, RemarksGroupBorders, 1, PrintManipulator.BoxPositionX.OverJustField, DEFAULT_BOX_PADDING, out isRemarksDead, ref bottomLeft);
			TidyXYLocForGroupWithBox(rpt, bo, TotalsGroup, 0, false, 0, 0, TotalsGroupBorders, 0, PrintManipulator.BoxPositionX.OverJustField, DEFAULT_BOX_PADDING, out isTotalsDead, ref bottomLeft);

			// This runs after both boxes are placed, so the remarks box can be widened up to the
			// totals box's final position.
			StretchLeftGroupToRight(rpt, RemarksGroup, TotalsGroup, 410, RemarksGroupBorders);

			// The footer is hidden only when both bottom boxes are empty. If just one is empty,
			// the other still sets the height.
			if (isRemarksDead && isTotalsDead)
			{
				rpt.ReportDefinition.Sections["ReportFooterA"].SectionFormat.EnableSuppress = true;
			}
			else
			{
				// The height is set rather than reduced, so it equals the lowest bottom edge of
				// the remarks and totals boxes.
				rpt.ReportDefinition.Sections["ReportFooterA"].Height = bottomLeft;
			}

			// End of doc footer - knock off if empty

			if (String.IsNullOrEmpty(bo.FtrEndofDocFooter))
			{
				rpt.ReportDefinition.Sections["SectionEndofDocFooter"].SectionFormat.EnableSuppress = true;
			}
			else
			{
				// Expand any outstanding wildcarded outputs, page footer with Doc + Ver + Date
				// present on all screens & prints
				PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth, rpt.ReportDefinition.ReportObjects[PrintManipulator.GetEndOfDocRptName()]);
				// Both the subreport container in the main report and the footer field inside it
				// are widened. Otherwise the field would still be clipped by the narrower
				// container.
				PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth, rpt.Subreports[PrintManipulator.GetEndOfDocRptName()].ReportDefinition.ReportObjects["FtrEndofDocFooter1"]);
			}

			if (String.IsNullOrEmpty(bo.FtrPerPageFooter))
			{
				rpt.ReportDefinition.Sections["PageFooterA"].SectionFormat.EnableSuppress = true;
			}
			else
			{
				PrintManipulatorPrimitives.ExpandHorizontally(rpt.PrintOptions.PageContentWidth, rpt.ReportDefinition.ReportObjects["FtrPerPageFooter1"]);
			}

			// The page number is centred for every document, whether or not the per-page footer
			// text is suppressed.
			PrintManipulatorPrimitives.CentreObject(rpt.PrintOptions.PageContentWidth, rpt.ReportDefinition.ReportObjects["PageNofM1"]);
		}

		public override void ChangeColours(ReportDocument rpt, PrtGenericDocBO bo, bool ignoreEdition, Renrenex.Rapid.Module.DocTemplateOptionsCacheObject options)
		{
			ChangeModuleColour(rpt, PrintManipulator.GetModuleColour(bo, ignoreEdition, options));

			// relatively neutral stuff, done separately to allow customisations
			ChangeLighterColour(rpt, PrintManipulator.GetLighterColour(ignoreEdition, options));

			// domain specific stuff, chosen to match business forms if possible
			ChangeDarkerColour(rpt, PrintManipulator.GetDarkerColour(ignoreEdition, options));
		}

		private void ChangeModuleColour(ReportDocument rpt, System.Drawing.Color color)
		{
			// The document title is coloured with the module colour together with the labels of
			// the groups below. Their field values get the darker colour instead.
			var labels = new[] { "HdrDocTitle1" }.
				Concat(GetLabelObjects(HeaderBoxGroup)).
				Concat(GetLabelObjects(LeftAddressGroup)).
				Concat(GetLabelObjects(RightAddressGroup)).
				Concat(GetLabelObjects(LeftMiscGroup)).
				Concat(GetLabelObjects(RightMiscGroup)).
				Concat(GetLabelObjects(RemarksGroup)).
				Concat(GetLabelObjects(TotalsGroup));

			PrintManipulatorPrimitives.ChangeTextColor(rpt, labels, color);
		}

		protected void ChangeLighterColour(ReportDocument rpt, System.Drawing.Color color)
		{
			// Company info takes the lighter colour for both labels and values, unlike the other
			// groups, where only labels get it.
			var labsAndFlds = GetLabelAndFieldObjects(CompanyInfoGroup).Concat(GetLabelObjects(OneRowTableGroup)).Concat(PageFootersList);
			PrintManipulatorPrimitives.ChangeTextColor(rpt, labsAndFlds, color);

			var endOfDocFooters = EndOfDocFootersList;
			// Subreport objects are recoloured through their own subreport. The main report's
			// object names do not reach inside them.
			PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[PrintManipulator.GetEndOfDocRptName()], endOfDocFooters, color);
			var labs = GetLabelObjects(ColumnsGroup);
			PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetLineRptName()], labs, color);
		}

		protected void ChangeDarkerColour(ReportDocument rpt, System.Drawing.Color color)
		{
			var flds = GetFieldObjects(HeaderBoxGroup).
				Concat(GetFieldObjects(LeftAddressGroup)).
				Concat(GetFieldObjects(RightAddressGroup)).
				Concat(GetFieldObjects(LeftMiscGroup)).
				Concat(GetFieldObjects(RightMiscGroup)).
				Concat(GetFieldObjects(OneRowTableGroup)).
				Concat(GetFieldObjects(RemarksGroup)).
				Concat(GetFieldObjects(TotalsGroup));

			PrintManipulatorPrimitives.ChangeTextColor(rpt, flds, color);

			var fldsInLines = GetFieldObjects(ColumnsGroup);
			PrintManipulatorPrimitives.ChangeTextColor(rpt.Subreports[GetLineRptName()], fldsInLines, color);
		}

		public override void ChangeFonts(ReportDocument rpt, bool ignoreEdition, Renrenex.Rapid.Module.DocTemplateOptionsCacheObject options)
		{

			// Default templates do not implement a concept of "NormalText" style being "DefaultSize", so this defaults
			// to the existing code of calculating the smalltext style size as a delta of zero to 9 Point, which 
			// originally was the base size for these documents.

			string fontFamily = PrintManipulator.GetDefaultFontFamily(ignoreEdition, options);
			// Font sizes are shifted by a delta from 9 points rather than set outright. For
			// example, a configured default of 11 adds 2 points to every listed object.
			float fontSizeDelta = PrintManipulator.GetDefaultFontSize(ignoreEdition, options) - 9;

			var objs = GetLabelAndFieldObjects(CompanyInfoGroup).
				Concat(GetLabelAndFieldObjects(HeaderBoxGroup)).
				Concat(GetLabelAndFieldObjects(LeftAddressGroup)).
				Concat(GetLabelAndFieldObjects(RightAddressGroup)).
				Concat(GetLabelAndFieldObjects(LeftMiscGroup)).
				Concat(GetLabelAndFieldObjects(RightMiscGroup)).
				Concat(GetLabelAndFieldObjects(OneRowTableGroup)).
				Concat(GetLabelAndFieldObjects(RemarksGroup)).
				Concat(GetLabelAndFieldObjects(TotalsGroup)).
				Concat(PageFootersList);
			// The same family and delta are applied to the main report, the end-of-doc subreport
			// and the line-item columns, so that all three scale together.
			PrintManipulatorPrimitives.ChangeFont(rpt, objs, fontFamily, fontSizeDelta);

			var endOfDocObjs = EndOfDocFootersList;
			PrintManipulatorPrimitives.ChangeFont(rpt.Subreports[PrintManipulator.GetEndOfDocRptName()], endOfDocObjs, fontFamily, fontSizeDelta);
			var objsInLines = GetLabelAndFieldObjects(ColumnsGroup);
			PrintManipulatorPrimitives.ChangeFont(rpt.Subreports[GetLineRptName()], objsInLines, fontFamily, fontSizeDelta);
		}
	}
}

/*
 * Static helpers that place, size, recolour, refont and hide Crystal Reports objects by setting
 * their position and format properties directly. Boxes and lines carry both ends, so they are
 * moved by setting Top/Bottom or Left/Right together so that their size is kept, while other
 * objects use Top, Left and Width. Colour and font helpers look each object up by name in the
 * given report's definition. The suppress helpers hide an object and also collapse it to the top
 * of its section.
 */
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Base
{
    public static class PrintManipulatorPrimitives
    {
        /// <summary>
        /// Extension that turns any exception from the name lookup into null, so callers must check
        /// the result.
        /// </summary>
        public static ReportObject TryGetObject(this ReportObjects ro, string name)
        {
            try
            {
                return ro[name];
            }
            catch (System.Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Moves an object up or down by yDiff without changing its size; boxes and lines go
        /// through their own helpers.
        /// </summary>
        public static void ShiftVertically(ReportObject ro, int yDiff)
        {
            switch (ro.Kind)
            {
                case ReportObjectKind.BoxObject:
                    MoveBoxVertically(ro as BoxObject, ro.Top + yDiff); break;
                case ReportObjectKind.LineObject:
                    // Lines are moved through Top and Bottom together so their length is kept.
                    LineObject line = ro as LineObject;
                    // Lines with Top equal to Bottom are horizontal and are moved whole; for other
                    // lines the order keeps Top above Bottom at every step: with Top 100, Bottom
                    // 300 and yDiff 50, Bottom becomes 350 before Top becomes 150.
                    if (line.Top == line.Bottom)
                        MoveHorizontalLine(line, line.Top + yDiff);
                    else if (yDiff > 0)
                    {
                        line.Bottom = line.Bottom + yDiff;
                        line.Top = line.Top + yDiff;
                    }
                    else
                    {
                        line.Top = line.Top + yDiff;
                        line.Bottom = line.Bottom + yDiff;
                    }
                    break;
                default:
                    ro.Top = ro.Top + yDiff; break;
            }
        }



        public static void MoveBoxHorizontally(BoxObject box, int newLeft)
        {
            if (box == null)
                return;

            // The width is kept: a box from 200 to 1200 moved to 500 ends at 1500.
            int width = box.Right - box.Left;
            box.Left = newLeft;
            box.Right = newLeft + width;
        }



        public static void MoveBoxVertically(BoxObject box, int newTop)
        {
            if (box == null)
                return;

            // The height is kept in the same way as the width in MoveBoxHorizontally.
            int height = box.Bottom - box.Top;
            box.Top = newTop;
            box.Bottom = newTop + height;
        }


        /// <summary>
        /// Integer division: with a width of 10000 and an object 2001 wide, Left becomes 3999.
        /// </summary>
        public static void CentreObject(int width, ReportObject obj)
        {
            obj.Left = (width - obj.Width) / 2;
        }

        public static void ExpandHorizontally(int width, ReportObject obj)
        {
            obj.Left = 0;
            obj.Width = width;
        }


        /// <summary>
        /// Each named object is cast to FieldObject, and the cast throws if it is something else.
        /// </summary>
        public static void ChangeTextColor(ReportDocument rpt, IEnumerable<string> toChangeColor,
                                System.Drawing.Color color)
        {
            foreach (string o in toChangeColor)
            {
                ((FieldObject)rpt.ReportDefinition.ReportObjects[o]).Color = color;
            }
        }



        /// <summary>
        /// Only the family changes outright; the size is shifted by fontSizeDiff and the style is
        /// kept.
        /// </summary>
        public static void ChangeFont(ReportDocument rpt, IEnumerable<string> toChangeFont,
                                       string fontFamilyName, float fontSizeDiff)
        {
            foreach (string o in toChangeFont)
            {
                FieldObject fo = (FieldObject)rpt.ReportDefinition.ReportObjects[o];
                System.Drawing.Font f = fo.Font;
                fo.ApplyFont(new System.Drawing.Font(fontFamilyName,
                                                f.SizeInPoints + fontSizeDiff,
                                                f.Style));
            }
        }



        /// <summary>
        /// The name is cast with "as", so an object that is not a box is skipped quietly.
        /// </summary>
        public static void ChangeBoxLineColor(ReportDocument rpt, string toChangeColor,
                                     System.Drawing.Color color)
        {
            BoxObject bo = rpt.ReportDefinition.ReportObjects[toChangeColor] as BoxObject;
            if (bo != null)
                bo.LineColor = color;
        }


        public static void ChangeBoxLineColor(ReportDocument rpt, IEnumerable<string> toChangeColor,
                                             System.Drawing.Color color)
        {
            foreach (string o in toChangeColor)
            {
                ChangeBoxLineColor(rpt, o, color);
            }
        }


        public static void SetLeftAndWidth(ReportObject ro, int left, int width)
        {
            ro.Left = left;
            ro.Width = width;
        }


        /// <summary>
        /// Keeps the line inside the content width: with width 11000, thickness 20 and newLeft
        /// 11000, the line goes to 10980.
        /// </summary>
        public static void MoveVerticalLine(ReportDocument report, LineObject lo, int newLeft)
        {
            if (newLeft + lo.LineThickness > report.PrintOptions.PageContentWidth)
            {
                newLeft = report.PrintOptions.PageContentWidth - lo.LineThickness;
            }

            int yTop = lo.Top;
            int yBottom = lo.Bottom;
            LineStyle lineStyle = lo.LineStyle;
            int lineThickness = lo.LineThickness;
            bool enableExtToBottomOfSec = lo.EnableExtendToBottomOfSection;

            // The vertical span is set to zero before Left and Right move, and then the saved
            // span, style, thickness and extend-to-bottom flag are put back.
            lo.Top = 0;
            lo.Bottom = 0;
            lo.Left = newLeft;
            lo.Right = newLeft;
            lo.Top = yTop;
            lo.Bottom = yBottom;
            lo.LineStyle = lineStyle;
            lo.LineThickness = lineThickness;
            lo.EnableExtendToBottomOfSection = enableExtToBottomOfSec;
        }


        /// <summary>
        /// The counterpart for horizontal lines: the span is set to zero, Top and Bottom are set
        /// equal to newTop, and the saved ends, style and thickness are put back.
        /// </summary>
        public static void MoveHorizontalLine(LineObject lo, int newTop)
        {
            int xLeft = lo.Left;
            int xRight = lo.Right;
            LineStyle lineStyle = lo.LineStyle;
            int lineThickness = lo.LineThickness;

            lo.Left = 0;
            lo.Right = 0;
            lo.Top = newTop;
            lo.Bottom = newTop;
            lo.Left = xLeft;
            lo.Right = xRight;
            lo.LineStyle = lineStyle;
            lo.LineThickness = lineThickness;
        }


        public static void StretchAcrossPageHorizontal(ReportDocument rpt, LineObject lo, int xMargin)
        {
            if (lo == null)
                return;

            // A margin of 100 on a width of 10000 spans 100 to 9900; a negative margin pins Left
            // to 0, yet Right lies past the content width.
            lo.Left = System.Math.Max(xMargin, 0);
            lo.Right = rpt.PrintOptions.PageContentWidth - xMargin;
        }

        public static void StretchAcrossPageHorizontal(ReportDocument rpt, BoxObject bo, int xMargin)
        {
            if (bo == null)
                return;

            bo.Left = System.Math.Max(xMargin, 0);
            bo.Right = rpt.PrintOptions.PageContentWidth - xMargin;
        }

        public static void StretchAcrossPageHorizontal(ReportDocument rpt, ReportObject ro)
        {
            StretchAcrossPageHorizontal(rpt, ro, 0);
        }


        /// <summary>
        /// Dispatches on Kind; for other objects Width is worked out from the clamped Left, so a
        /// margin of 100 gives Left 100 and Width 9800.
        /// </summary>
        public static void StretchAcrossPageHorizontal(ReportDocument rpt, ReportObject ro, int xMargin)
        {
            if (ro == null)
                return;

            switch (ro.Kind)
            {
                case ReportObjectKind.LineObject:
                    StretchAcrossPageHorizontal(rpt, ro as LineObject, xMargin); break;
                case ReportObjectKind.BoxObject:
                    StretchAcrossPageHorizontal(rpt, ro as BoxObject, xMargin); break;
                default:
                    ro.Left = System.Math.Max(xMargin, 0);
                    ro.Width = rpt.PrintOptions.PageContentWidth - xMargin - ro.Left; break;
            }
        }



        /// <summary>
        /// Hides an object and collapses it to zero height at the top so that it takes no space;
        /// boxes and lines use the overloads below.
        /// </summary>
        public static void SuppressAndShove(ReportObject obj)
        {
            if (obj == null)
                return;

            switch (obj.Kind)
            {
                case ReportObjectKind.BoxObject:
                    SuppressAndShove(obj as BoxObject); break;
                case ReportObjectKind.LineObject:
                    SuppressAndShove(obj as LineObject); break;
                default:
                    obj.ObjectFormat.EnableSuppress = true;
                    obj.Height = 0;
                    obj.Top = 0;
                    break;
            }
        }


        /// <summary>
        /// The box is reduced to a point at the section's origin.
        /// </summary>
        public static void SuppressAndShove(BoxObject obj)
        {
            if (obj == null)
                return;

            obj.ObjectFormat.EnableSuppress = true;
            obj.Top = 0;
            obj.Bottom = 0;
            obj.Left = 0;
            obj.Right = 0;
        }


        /// <summary>
        /// A horizontal line keeps its left and right ends and moves to the top; a vertical one is
        /// collapsed to Top and Bottom 0; a line with both pairs equal is only hidden.
        /// </summary>
        public static void SuppressAndShove(LineObject obj)
        {
            if (obj == null)
                return;

            obj.ObjectFormat.EnableSuppress = true;

            if (obj.Left != obj.Right)
            {
                MoveHorizontalLine(obj, 0);
                return;
            }

            if (obj.Top != obj.Bottom)
            {
                obj.Top = 0;
                obj.Bottom = 0;
                return;
            }
        }
    }
}

/*
 * Stacks the tax 1, tax 2 and freight rows of a form vertically, leaving no gaps for hidden
 * fields. RearrangeTaxControls first has RearrangeLabelOrdering list the visible fields in display
 * order, then sets each pair's visibility. It takes the highest current label position and the
 * highest edit-box position as the top of the block and places each visible row one ControlHeight
 * below the previous one, using UIHelper.MoveControlY. It returns the height the block now
 * occupies, so the caller can lay out what follows.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public class TaxFreightHider
    {
        public const int ControlHeight = 23;
        public const int BigFigureAdjustment = 4;
        /// <summary>
        /// The values start at 1, and the switch below treats any value other than Tax1 and Tax2 as
        /// Freight.
        /// </summary>
        public enum TaxFreightField
        {
            Tax1=1, Tax2, Freight
        }

        //Rearrange tax/freight edit boxes (except total txn tax)
        public int RearrangeTaxControls(Control ctrlCurrencyTax1, Control labelTax1,
            Control ctrlCurrencyTax2, Control labelTax2,
            Control ctrlCurrencyFreight, Control labelFreight, Control splitButtonFreightWeight,
            bool taxOnFreight, bool showTax1, bool showTax2, bool showFreight,
            out int topLabelY, out int topControlY)
        {
            // This list holds only the visible fields, in display order, and its count also sets
            // the returned height.
            List<TaxFreightField> sequence = new List<TaxFreightField>();
            RearrangeLabelOrdering(taxOnFreight, showTax1, showTax2, showFreight, sequence);
            
            ctrlCurrencyTax1.Visible = showTax1;
            labelTax1.Visible = showTax1;
            ctrlCurrencyTax2.Visible = showTax2;
            labelTax2.Visible = showTax2;
            ctrlCurrencyFreight.Visible = showFreight;
            labelFreight.Visible = showFreight;
            if (splitButtonFreightWeight != null)
            {
                splitButtonFreightWeight.Visible = showFreight;
            }
            //The top heights may be the result of auto-layout, so we can't always hard code.

            topLabelY = 99999;
            // The minimum is taken over all three labels, hidden ones included, so the block keeps
            // its original top even when the first field is now hidden. The value 99999 only seeds
            // the comparison.
            if (labelTax1.Location.Y < topLabelY)
            {
                topLabelY = labelTax1.Location.Y;
            }
            if (labelTax2.Location.Y < topLabelY)
            {
                topLabelY = labelTax2.Location.Y;
            }
            if (labelFreight.Location.Y < topLabelY)
            {
                topLabelY = labelFreight.Location.Y;
            }

            // The same minimum is taken separately for the edit boxes, because labels and boxes
            // can sit at different Y offsets.
            topControlY = 99999;
            if (ctrlCurrencyTax1.Location.Y < topControlY)
            {
                topControlY = ctrlCurrencyTax1.Location.Y;
            }
            if (ctrlCurrencyTax2.Location.Y < topControlY)
            {
                topControlY = ctrlCurrencyTax2.Location.Y;
            }
            if (ctrlCurrencyFreight.Location.Y < topControlY)
            {
                topControlY = ctrlCurrencyFreight.Location.Y;
            }
                       
            for (int i = 0; i < sequence.Count; i++)
            {
                Control ctrlCurrency, labelText;
                Control ctrlMore = null;
                switch (sequence[i])
                {
                    case TaxFreightField.Tax1:
                        ctrlCurrency = ctrlCurrencyTax1;
                        labelText = labelTax1;
                        break;

                    case TaxFreightField.Tax2:
                        ctrlCurrency = ctrlCurrencyTax2;
                        labelText = labelTax2;
                        break;

                        case TaxFreightField.Freight:
                        default:
                        ctrlCurrency = ctrlCurrencyFreight;
                        labelText = labelFreight;
                        ctrlMore = splitButtonFreightWeight;
                        break;
                    }

                    // Row i lands i * 23 pixels below the top. With tax on freight, all three
                    // fields shown and topControlY at 100, freight goes to 100, tax 1 to 123 and
                    // tax 2 to 146, and the method returns 69.
                    UIHelper.MoveControlY(ctrlCurrency, topControlY + i * ControlHeight);
                    UIHelper.MoveControlY(labelText, topLabelY + i * ControlHeight);
                    // The freight weight split button, when one is passed, moves together with the
                    // freight edit box.
                    if (ctrlMore != null)
                    {
                        UIHelper.MoveControlY(ctrlMore, topControlY + i * ControlHeight);
                    }                   
                
            }

            return ControlHeight * sequence.Count;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, so it expects an empty list. With tax
        /// on freight, freight comes before both taxes; otherwise it follows them. Hidden fields
        /// are left out.
        /// </summary>
        private static void RearrangeLabelOrdering(bool taxOnFreight, bool showTax1, bool showTax2, bool showFreight, List<TaxFreightField> list)
        {
            if (taxOnFreight)
            {
                //tax on freight
                if (showFreight)
                {
                    list.Add(TaxFreightField.Freight);
                }
                if (showTax1)
                {
                    list.Add(TaxFreightField.Tax1);
                }
                if (showTax2)
                {
                    list.Add(TaxFreightField.Tax2);
                }
            }
            else
            {
                //tax not on freight
                if (showTax1)
                {
                    list.Add(TaxFreightField.Tax1);
                }
                if (showTax2)
                {
                    list.Add(TaxFreightField.Tax2);
                }
                if (showFreight)
                {
                    list.Add(TaxFreightField.Freight);
                }
            }
        }
    }
}

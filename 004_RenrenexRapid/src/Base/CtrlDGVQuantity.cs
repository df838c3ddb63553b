/*
 * A text-box grid column for quantities whose cells are right-aligned and shown with up to four
 * decimals. When the company preference ShowUom is on, each value is followed by the unit of
 * measure of the row's item. Once the column joins a grid it handles the grid's CellFormatting
 * event, which adds the unit through the format string, and its CellParsing event, which strips a
 * typed unit before decimal.TryParse. The column registers with OptionControlsManager, so a change
 * of options repaints the grid.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class CtrlDGVQuantity : CtrlDGVTextBoxColumn, IControlByOptions
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private DataGridViewCellStyle _QuantityCellStyle;
        /// <summary>
        /// Built on first access and then reused as the same style object.
        /// </summary>
        public DataGridViewCellStyle QuantityCellStyle
        {
            get
            {
                if (_QuantityCellStyle == null)
                {
                    InitQuantityCellStyle();
                }
                return _QuantityCellStyle;
            }
        }

        private void InitQuantityCellStyle()
        {
            _QuantityCellStyle = new DataGridViewCellStyle();
            _QuantityCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        public CtrlDGVQuantity()
        {
            // In design mode neither the style nor the options registration is applied.
            if (!BaseUserControl.DesignMode)
            {
                this.DefaultCellStyle = QuantityCellStyle;
                OptionControlsManager.Instance.RegisterOptionControls(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // IsDisposed is set only on a disposing call, not on a finalizer-style call with
                // false.
                this.IsDisposed = true;
            }
        }

        private bool isDisposed;
        public bool IsDisposed
        {
            get
            {
                return isDisposed;
            }
            set
            {
                isDisposed = value;
            }
        }

        #region IControlByOptions Members

        /// <summary>
        /// Repainting re-runs CellFormatting, so a changed ShowUom or unit takes effect on screen.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            UpdateUomFormat();
        }

        private void UpdateUomFormat()
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.Refresh();
            }
        }
        #endregion

        #region CellFormatting
        /// <summary>
        /// Handlers attach to whichever grid the column joins; both of them ignore events for other
        /// columns by comparing against this column's Index.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            if (this.DataGridView != null)
                this.DataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_CellFormatting);

            if (this.DataGridView != null)
                this.DataGridView.CellParsing += new DataGridViewCellParsingEventHandler(DataGridView_CellParsing);
        }

        private void DataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == this.Index)
            {
                if (e != null && e.Value != null)
                {
                    string eValue = e.Value.ToString().Trim();
                    // Blank input leaves ParsingApplied false, so the grid's default parsing
                    // handles it.
                    if (eValue == null || eValue == "")
                    {
                        e.ParsingApplied = false;
                        return;
                    }
                    string uom = string.Empty;

                    // A row whose bound item does not implement IObjectWithItem gets no unit.
                    IObjectWithItem curObject = this.DataGridView.Rows[e.RowIndex].DataBoundItem as IObjectWithItem;

                    // The unit is looked up in the item cache only for a positive ProdId;
                    // otherwise uom stays empty.
                    if (curObject != null && curObject.ProdId > 0)
                    {
                        ItemCacheObject cio = Renrenex.Rapid.Module.ItemCacheListManager.Instance.GetObject(curObject.ProdId);

                        if (cio != null)
                        {
                            uom = cio.Uom;
                        }
                    }
                    
                    decimal number = 0;
                    // Without a unit the whole text must parse as a decimal; on failure
                    // ParsingApplied stays false and default parsing takes over.
                    if (uom == null || uom == "") //no uom specified
                    {
                        if (!decimal.TryParse(eValue, out number))
                        {
                            e.ParsingApplied = false;
                            return;
                        }                            
                        e.Value = number;
                        e.ParsingApplied = true;
                    }
                    else //must remove uom from string
                    {
                        // A match on a space plus the unit is tried first, then the bare unit.
                        // With uom "kg", "12.5 kg" finds index 4 and parses "12.5"; "3kg" fails
                        // the first search, finds index 1 and parses "3".
                        int remove_from_index = eValue.LastIndexOf(" " + uom);
                        
                        if (remove_from_index < 0)
                        {
                            remove_from_index = eValue.LastIndexOf(uom);
                        }

                        // this is needed as the cell moves onto the next row if we do not do this...
                        if ( remove_from_index == 0 ) {
                            e.ParsingApplied = false;
                            return;
                        }

                        // The unit does not appear in the text, so the whole text is parsed.
                        if (remove_from_index < 0)
                        {
                            if (! decimal.TryParse(eValue, out number))
                            {
                                e.ParsingApplied = false;
                                return;
                            }
                                
                            e.Value = number;
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            if (!decimal.TryParse(eValue.Substring(0, remove_from_index), out number))
                            {
                                e.ParsingApplied = false;
                                return;
                            }
                            e.Value = number;
                            e.ParsingApplied = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ProdId of the row's bound item when that item implements IObjectWithItem.
        /// Failing that, it returns the ProdId of the BindingSource's DataSource object, which
        /// applies the same item to every row. It returns null for an out-of-range row, for a
        /// ProdId of zero or less, or when neither case applies. An exception while reading the row
        /// is logged and treated as no item.
        /// </summary>
        private int? GetAssociatedItem(int rowIndex)
        {
            if (DataGridView.Rows.Count <= rowIndex || rowIndex < 0) return null;
            IObjectWithItem IOWI = null;
            try
            {
                IOWI = DataGridView.Rows[rowIndex].DataBoundItem as IObjectWithItem;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            if (IOWI != null)
            {
                if (IOWI == null || IOWI.ProdId <= 0) return null;
                return IOWI.ProdId;
            }
            else if (this.DataGridView.DataSource is BindingSource
                    && ((BindingSource)this.DataGridView.DataSource).DataSource is IObjectWithItem)
            {
                IObjectWithItem data_source = ((BindingSource)this.DataGridView.DataSource).DataSource as IObjectWithItem;
                if (data_source == null || data_source.ProdId <= 0) return null;
                return data_source.ProdId;
            }
            else
            {
                return null;
            }
        }

        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == this.Index)
            {
                // "#0.####" keeps at least one integer digit and at most four decimals, so 2.50
                // shows "2.5" and 3.14159 shows "3.1416".
                if (((Renrenex.Rapid.Module.GenCompanyPreferences)Renrenex.Rapid.Module.CompanyPreferences.Instance).ShowUom == false)
                {
                    e.CellStyle.Format = "#0.####";
                }
                else
                {
                    int? itemProdId = GetAssociatedItem(e.RowIndex);
                    Renrenex.Rapid.Module.ItemCacheObject ico = itemProdId == null ? null : Renrenex.Rapid.Module.ItemCacheListManager.Instance.GetObject(itemProdId.Value);
                    // The unit becomes literal text after the number, so 12.5 with uom "kg" shows
                    // "12.5 kg"; a row without an item gets the plain number format.
                    e.CellStyle.Format = "#0.####" + (ico == null ? "" : " " + ico.Uom);
                }
            }
        }
        #endregion
    }
}

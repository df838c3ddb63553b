/*
 * Provides the popup list for a field that holds either a percentage or a fixed amount, and writes
 * the chosen entry back to the owning host control. The host's text is read by ParseNumberPart,
 * which works out the number and whether it is a percent. GetElements turns that into two rows,
 * percent first and fixed amount second, and both rows carry the same number. InitializeFromHost
 * builds those rows and binds them to the grid. UpdateFromText then rewrites their numbers and
 * highlights the row whose kind matches the text. Keys, the mouse wheel and clicks move the
 * highlight through HandlerSelectUp and HandlerSelectDown, which wrap around, and through
 * SetSelectedRow, which copies each newly selected row into Host.Value. RefreshDataSource and
 * SelectRowFromText read TableContents, so InitializeFromHost must have built it first.
 */
using System;
using Renrenex.Rapid.Module;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.Globalization;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// This class holds the actual dropdown subform, and is associated with a parent CtrlDropdownHostPercentOrFixedAmount.
    /// </summary>
    public class CtrlDropdownSubformPercentOrFixedAmount : CtrlDropdownSubform
    {
        #region Events...
        protected ContextMenuStrip contextMenuStrip;
        #endregion

        #region Private class variables...
        /// <summary>
        /// Backing list for TableContents. It is built by GetElements and is also the DataSource of
        /// the binding source, so the grid shows these items.
        /// </summary>
        List<PercentOrFixedAmountStruct> _TableContents;
        #endregion

        /// <summary>
        /// Outside the designer the form starts hidden, and DataError is swallowed so that bad cell
        /// input raises no error dialog.
        /// </summary>
        public CtrlDropdownSubformPercentOrFixedAmount()
        {
            // Initialise...
            if (!BaseUserControl.DesignMode)
            {
                Visible = false;
            }
            SuspendLayout();
            InitializeComponent();
            if (!BaseUserControl.DesignMode)
            {
                ListingTable.DataError += new DataGridViewDataErrorEventHandler(ctrlListingTable_DataError);
            }
            ResumeLayout(false);
        }

        /// <summary>    
        /// Need to override this, otherwise if someone types in a value that isn't a number 
        /// (for example, a string) into a numeric column this dataerror event is thrown.
        /// </summary>
        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Do nothing, this overrides the error that would be thrown because a non-number was entered into a numeric column
        }

        /// <summary>
        /// A new, unset struct. HandlerSelectCurrent writes this to the host when no row is
        /// selected.
        /// </summary>
        protected object DoGetDefaultValue()
        {
            return new PercentOrFixedAmountStruct() ;
        }

        /// <summary>
        /// Only a left click commits a row; other buttons are ignored here.
        /// </summary>
        protected void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                HandleClickCell(e.RowIndex, e.ColumnIndex);
            }
        }

        protected DataGridView ListingTable
        {
            get
            {
                return ctrlListingTable;
            }
        }

        #region Public methods

        protected void DoEditSelectedRow()
        {

        }

        /// <summary>
        /// Clicking the collapsed top panel clears the host's value and closes the popup.
        /// </summary>
        private void splitContainer2_Panel1_Click(object sender, EventArgs e)
        {
            HandlerSelectNull();
        }

        /// <summary>
        /// Same as the top panel: clicking the collapsed bottom panel clears the value and closes.
        /// </summary>
        private void splitContainer1_Panel2_Click(object sender, EventArgs e)
        {
            HandlerSelectNull();
        }

        /// <summary>
        /// The parent form is reactivated before the popup hides, so focus returns to the form that
        /// owns the host.
        /// </summary>
        private void editSelectedRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.ParentForm.Activate();
            Visible = false;
            DoEditSelectedRow();
        }
        #endregion

        #region Public/Protected methods

        /// <summary>
        /// In the designer the form is always reported visible; at runtime it defers entirely to
        /// the base class's rule.
        /// </summary>
        public override bool GetExpectedVisibility()
        {
            if (BaseUserControl.DesignMode)
            {
                return true;
            }

            if (base.GetExpectedVisibility() == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares against the application-wide active form, so this is true only while this popup
        /// window has activation.
        /// </summary>
        public bool HasFocus()
        {
            return ActiveForm == this;
        }

        /// <summary>
        /// Rebuilds the two rows from the host's current text and rebinds them, replacing any
        /// earlier list object.
        /// </summary>
        private void ResetDataSource()
        {
            TableContents = GetElements();
            percentOrFixedAmountQuantityListBindingSource.DataSource = TableContents;
        }

        /// <summary>
        /// Order matters: the old selection is cleared, then the rows are rebuilt, and only then is
        /// the host's kind selected, because rebinding replaces the rows being selected.
        /// </summary>
        protected override void InitializeFromHost()
        {
            if (Host == null || ListingTable == null)
                return;

            ListingTable.ClearSelection();
            ResetDataSource();
            UpdateTableSelectionFromHost();
        }

        private void UpdateTableSelectionFromHost()
        {
            if (Host == null)
                return ;

            // Only IsPercent of the host's value is used below; the number itself plays no part in
            // choosing the row.
            PercentOrFixedAmountStruct myStruct = (PercentOrFixedAmountStruct)(Host as CtrlDropdownHostPercentOrFixedAmount).Value;

            foreach (DataGridViewRow dr in ListingTable.Rows)
            {
                // With the two rows from GetElements, a percent value selects row 0 and a fixed
                // amount selects row 1.
                if (((PercentOrFixedAmountStruct)dr.DataBoundItem).IsPercent == myStruct.IsPercent)
                {
                    dr.Selected = true;
                    return;
                }
            }

            ListingTable.ClearSelection();
        }

        /// <summary>
        /// Losing activation, for example by clicking back into the parent form, makes the popup
        /// recompute whether it should still be shown.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            UpdateVisibility();
        }

        /// <summary>
        /// Matches the form's MinimumSize width of 20 set in InitializeComponent.
        /// </summary>
        protected override int DoGetMinimumWidth()
        {
            return 20;
        }

        /// <summary>
        /// First pushes the number typed in the host into both rows, then highlights the row of the
        /// matching kind, or clears the highlight when nothing parses.
        /// </summary>
        public override void UpdateFromText(string text)
        {
            if (Host == null)
                return;

            RefreshDataSource();

            int? foundIndex = SelectRowFromText(text);
            if (foundIndex != null)
            {
                ListingTable.Rows[(int)foundIndex].Selected = true;
            }
            else
            {
                ListingTable.ClearSelection();
            }
        }

        private void RefreshDataSource()
        {
            decimal decPart;
            bool isPercentPart;
            // If the host text does not parse, the rows keep their old numbers but the bindings
            // are still refreshed.
            if (ParseNumberPart(Host.Text, out decPart, out isPercentPart))
            {
                for (int i = 0; i < TableContents.Count; i++)
                {
                    // Each element is read out, changed and stored back by index, so the list
                    // itself holds the new Value. For example, typing "15%" sets both rows' Value
                    // to 15.
                    PercentOrFixedAmountStruct copy = TableContents[i];
                    copy.Value = decPart;
                    TableContents[i] = copy;
                }
            }

            // Tells the grid to redraw from the updated list; false means the schema is unchanged.
            percentOrFixedAmountQuantityListBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Parses the host text and looks for the row whose kind (percent or fixed amount) matches it.
        /// </summary>
        /// <param name="text"></param>
        /// <returns>Null if the text is empty, can't be parsed or no matching row is found, otherwise the row index.</returns>
        public int? SelectRowFromText(string text)
        {
            // The text argument is only checked for emptiness here; the parse below reads
            // Host.Text.
            if (string.IsNullOrEmpty(text))
                return null;

            if (TableContents == null)
                return null;

            decimal decPart;
            bool valuePart = true;
            // Returns the first row whose IsPercent equals the parsed kind. For "10%" that is row
            // 0, and for a fixed amount it is row 1.
            if (ParseNumberPart(Host.Text, out decPart, out valuePart))
            {
                for (int i = 0; i < TableContents.Count; i++)
                {
                    if (TableContents[i].IsPercent == valuePart)
                    {
                        return i;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Lets outside code, such as the host, route wheel messages into this popup.
        /// </summary>
        public void OnMouseWheelPublic(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Each wheel notch has a Delta of 120, so with 3 scroll lines one notch gives
            // 120*3/240 = 1 step. Integer division truncates, so with 1 scroll line a single notch
            // gives 0 steps and nothing moves.
            int numLinesToScroll = e.Delta * SystemInformation.MouseWheelScrollLines / 240;

            // Wheel down gives a negative delta and moves the selection down. For example, -240
            // with 3 lines gives -3, which becomes three calls to HandlerSelectDown.
            if (numLinesToScroll < 0)
            {
                numLinesToScroll *= -1;
                for (int i = 0; i < numLinesToScroll; i++)
                    HandlerSelectDown();
            }
            else if (numLinesToScroll > 0)
            {
                for (int i = 0; i < numLinesToScroll; i++)
                    HandlerSelectUp();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow and page keys are consumed by returning true, so the host never sees them.
            if (keyData == Keys.Up)
            {
                HandlerSelectUp();
                return true;
            }
            else if (keyData == Keys.Down)
            {
                HandlerSelectDown();
                return true;
            }
            else if (keyData == Keys.Tab ||
                keyData == Keys.Enter)
            {
                // Tab and Enter first commit the highlighted row to the host. They are then passed
                // to the base class, so normal Tab or Enter handling still happens.
                HandlerSelectCurrent();
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.PageUp)
            {
                HandlerSelectPageUp();
                return true;
            }
            else if (keyData == Keys.PageDown)
            {
                HandlerSelectPageDown();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// An out-of-range index, including -1 when the grid is empty, clears the selection and
        /// returns false without touching the host.
        /// </summary>
        protected bool SetSelectedRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= ListingTable.Rows.Count)
            {
                foreach (DataGridViewRow rowSel in ListingTable.SelectedRows)
                {
                    rowSel.Selected = false;
                }
                return false;
            }
            else
            {
                ListingTable.Rows[rowIndex].Selected = true;
                // Scrolls so the selected row is the top visible row.
                ListingTable.FirstDisplayedScrollingRowIndex = rowIndex;

                // Update host if has one
                if (Host != null)
                {
                    // Every move of the selection immediately updates the host's value, not only
                    // when the popup closes.
                    Host.Value = (PercentOrFixedAmountStruct)ListingTable.Rows[rowIndex].DataBoundItem;
                    // Selects all of the host's text, so the next typed character replaces it.
                    Host.SelectAllText();
                }
                return true;
            }
        }

        private int GetTotalShownRows()
        {
            // The number of whole rows that fit under the header. The header height is 4 as set in
            // InitializeComponent, so a 45 px grid with 20 px rows gives (45-4)/20 = 2.
            return (ListingTable.Height - ListingTable.ColumnHeadersHeight) / ListingTable.RowTemplate.Height;
        }

        /// <summary>
        /// Move the selection page up
        /// </summary>
        public void HandlerSelectPageUp()
        {
            int tots = GetTotalShownRows();
            // A page moves one row less than the visible count, so with 2 visible rows a page
            // moves exactly 1 row.
            for (int i = 0; i < (tots - 1); i++)
            {
                // Do a looped HandlerSelectUp operation so we don't have to duplicate logic
                HandlerSelectUp();
            }
        }

        /// <summary>
        /// Move the selection up one position
        /// </summary>
        public void HandlerSelectUp()
        {
            // Wraps around: with no selection, or with row 0 selected, the last row is chosen.
            // With the usual two rows, Up from 0 goes to 1.
            int numRows = ListingTable.Rows.Count;

            // We should always pick 1 last item as we are wrapping around here
            int newIndex = numRows - 1;

            // Check to make sure no exceptions are crashing the code at this point...
            if (ListingTable.SelectedRows.Count > 0 &&
                ListingTable.SelectedRows[0].Index > 0)
            {
                newIndex = ListingTable.SelectedRows[0].Index - 1;
            }

            // Set and then get new row value...
            SetSelectedRow(newIndex);
        }

        /// <summary>
        /// Move the selection page down
        /// </summary>
        public void HandlerSelectPageDown()
        {
            int tots = GetTotalShownRows();
            for (int i = 0; i < (tots - 1); i++)
            {
                // Do a looped HandlerSelectDown operation so we don't have to duplicate logic
                HandlerSelectDown();
            }
        }

        /// <summary>
        /// Move the selection down one position
        /// </summary>
        public void HandlerSelectDown()
        {
            // Wraps the other way: with no selection, or with the last row selected, row 0 is
            // chosen.
            int newIndex = 0;

            // Check to make sure no exceptions are crashing the code at this point...
            if (ListingTable.SelectedRows.Count > 0 &&
                ListingTable.SelectedRows[0].Index < (ListingTable.Rows.Count - 1))
            {
                newIndex = ListingTable.SelectedRows[0].Index + 1;
            }

            // Set and then get new row value...
            SetSelectedRow(newIndex);
        }

        /// <summary>
        /// Make it so that the selection is empty, and the drop down is closed
        /// If there is no Host, nothing happens.
        /// </summary>
        public void HandlerSelectNull()
        {
            if (Host == null)
                return;

            // The text is cleared before the value is set to the host's NullValue, and then focus
            // goes back to the parent form before the popup hides.
            Host.Text = "";
            Host.Value = (Host as CtrlDropdownHostPercentOrFixedAmount).NullValue;
            Host.ParentForm.Activate();
            Visible = false;
        }

        /// <summary>
        /// Make it so that the host value is the highlighted row, or the default value if no row is highlighted.
        /// If there is no Host, nothing happens.
        /// </summary>
        public void HandlerSelectCurrent()
        {
            // Make sure there is a host
            if (Host == null)
                return;

            // If control exists, then do select index stuff etc...
            if (Host != null && ListingTable != null && ListingTable.SelectedRows.Count > 0)
            {
                // Both Value and Text are written, so the host shows the row's ToString form, not
                // what the user typed.
                object value = (ListingTable.SelectedRows[0].DataBoundItem);
                Host.Value = (PercentOrFixedAmountStruct)value;	
                Host.Text = ((PercentOrFixedAmountStruct) value).ToString();
            }
            else 
            {
                // With no row selected only Value is reset; the host's text is left as it was.
                Host.Value = DoGetDefaultValue();
            }
        }

        /// <summary>
        /// Handles mouse left button click events.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        protected void HandleClickCell(int rowIndex, int columnIndex)
        {
            // A click on a header, where the index is negative, or with nothing selected does
            // nothing. The row used is the grid's current selection, not rowIndex.
            if (ListingTable.SelectedRows.Count <= 0 ||
                rowIndex < 0 || columnIndex < 0)
            {
                return;
            }
            // Update host as well...
            if (Host != null)
            {
                object value = (ListingTable.SelectedRows[0].DataBoundItem);
                Host.Value = (PercentOrFixedAmountStruct)value;
                Host.Text = ((PercentOrFixedAmountStruct)value).ToString();
            }

            // Close
            if (Host != null)
            {
                Host.Focus();
                // Sends a Tab keystroke to the now-focused host, so the host's own Tab handling
                // moves on from the field.
                SendKeys.Send("\t");
            }
        }
        #endregion

        #region Table contents property - gets and sets the contents of the hosted combo box dropdown

        /// <summary>
        /// The rows shown in the grid. They are only rebuilt by ResetDataSource, while
        /// RefreshDataSource edits their values in place.
        /// </summary>
        public List<PercentOrFixedAmountStruct> TableContents
        {
            get { return _TableContents; }
            set { _TableContents = value; }
        }

        #endregion

        #region Private functions for getting and parsing table contents...

        /// <summary>
        /// Without a host of the percent-or-amount type, both rows get 0 and the fixed row gets no
        /// currency. The result of ParseNumberPart is not checked, so unparsed text also gives 0.
        /// </summary>
        private List<PercentOrFixedAmountStruct> GetElements() 
        {
            decimal decPart = new decimal(0);
            bool valuePart = true;

            List<PercentOrFixedAmountStruct> myTable = new List<PercentOrFixedAmountStruct>();

            int? currentCurrency = null;

            if (Host is CtrlDropdownHostPercentOrFixedAmount)
            {
                ParseNumberPart(Host.Text, out decPart, out valuePart);
                currentCurrency = (Host as CtrlDropdownHostPercentOrFixedAmount).GetCurrentCurrency();
            }

            // Row order is fixed: the percent row is index 0 and the fixed amount row is index 1.
            // The selection and wrap logic above rely on this order.
            myTable.Add(new PercentOrFixedAmountStruct(decPart, true));
            myTable.Add(new PercentOrFixedAmountStruct(decPart, false, currentCurrency));
            return myTable;
		}

        /// <summary>
        /// The currency used to format and parse fixed amounts. It is null when the host is not the
        /// percent-or-amount type, and it is passed on to GetCurrencyFormatter as is.
        /// </summary>
        private int? CurrencyId
        {
            get
            {
                CtrlDropdownHostPercentOrFixedAmount host = Host as CtrlDropdownHostPercentOrFixedAmount;
                if (host != null)
                {
                    return host.GetCurrentCurrency();                
                }
                return null;
            }
        }

        /// <summary>
        /// Decides the kind in a fixed order. A trailing "%" means percent. Text containing the
        /// currency symbol is parsed as currency and means a fixed amount. A bare number counts as
        /// a percent. Any other currency-style text means a fixed amount. For example, "10%" gives
        /// 10 as a percent and "10" also gives 10 as a percent. Text containing the currency symbol
        /// gives a fixed amount.
        /// </summary>
        private bool ParseNumberPart(string text, out decimal decimalPart, out bool isPercentPart)
		{
            // Remove whitespace at front and rear
            text = text.Trim();

            // Check for percent sign on rear.
            // Check this first because an amount could contain any of the following characters
            // and get it confused.
            decimal decPart;
            // Both "10%" and "10 %" end in "%". The second form is also accepted after trimming
            // two characters.
            if ((text.EndsWith("%") && decimal.TryParse(text.Substring(0, text.Length - 1), out decPart))
                    || (text.EndsWith(" %") && decimal.TryParse(text.Substring(0, text.Length - 2), out decPart)))
			 {
                 decimalPart = decPart;
                 isPercentPart = true;
                 return true;
			 }

            // This check happens before the plain number test, because a currency string with a
            // symbol would otherwise fail it and fall through. Only text containing the symbol
            // reaches this parse.
            if (text.Contains(CurrencyCacheListManager.Instance.GetCurrencyFormatter(CurrencyId).CurrencySymbol))
            {
                if (decimal.TryParse(text, NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrencyFormatter(CurrencyId).FormatInfo.Nfi, out decPart))
                {
                    decimalPart = decPart;
                    isPercentPart = false;
                    return true;
                }
            }

            // Check for percent signless value on rear
            // Try before amount, because by then we would have
            // dealt with symbols already.
            if (decimal.TryParse(text, out decPart))
            {
                decimalPart = decPart;
                isPercentPart = true;
                return true;
            }

            // The last attempt is the currency's own number format without requiring the symbol.
            // This catches group or decimal separators that the current culture rejects.
            if (decimal.TryParse(text, NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrencyFormatter(CurrencyId).FormatInfo.Nfi, out decPart))
            {
                decimalPart = decPart;
                isPercentPart = false;
                return true;
            }

            // Set defaults...
            decimalPart = new decimal(0);
            // On failure the outputs are 0 and percent, and false is returned. Callers such as
            // GetElements still use these values.
            isPercentPart = true;

            // Not parsed...
            return false;
        }
        #endregion

        #region Abstract methods that must be overridden by children

        /// <summary>
        /// Before the popup hides, the highlighted row, or the default value, is written to the
        /// host.
        /// </summary>
        protected override void DoBeforeHideSubForm()
        {
            HandlerSelectCurrent();
        }
        #endregion


        #region Code that Visual Studio will autogenerate when opened

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested layout: an outer bordered panel, then splitContainer1 whose collapsed
        /// bottom panel holds the label and resizer, then splitContainer2 with a collapsed top
        /// panel, then an inner panel holding the grid. The grid is read-only and single-select,
        /// has no headers, and shows one right-aligned DisplayValue column bound to the binding
        /// source. The form is borderless, topmost, absent from the taskbar, placed manually, and
        /// limited to between 20x47 and 200x50 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.percentOrFixedAmountQuantityListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlFormResizer1 = new Renrenex.Rapid.Base.CtrlFormResizer();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.percentOrFixedAmountQuantityListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.Black;
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.BorderWidth = 2;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(50, 47);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel1, visualTip1);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(1, 1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlFormResizer1);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip3);
            this.splitContainer1.Panel2.Click += new System.EventHandler(this.splitContainer1_Panel2_Click);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(48, 45);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip4);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel1, visualTip5);
            this.splitContainer2.Panel1.Click += new System.EventHandler(this.splitContainer2_Panel1_Click);
            this.splitContainer2.Panel1Collapsed = true;
            this.splitContainer2.Panel1MinSize = 10;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel2, visualTip6);
            this.splitContainer2.Size = new System.Drawing.Size(48, 45);
            this.splitContainer2.SplitterDistance = 20;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer2, visualTip7);
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Silver;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.Silver;
            this.ctrlCustomPanel2.Controls.Add(this.ctrlListingTable);
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(48, 45);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip8);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 4;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.ColumnHeadersVisible = false;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.displayValueDataGridViewTextBoxColumn});
            this.ctrlListingTable.ColumnSettingsTableName = "CTRL_DropdownDiscount";
            this.ctrlListingTable.CustomActive = true;
            this.ctrlListingTable.CustomReadOnly = true;
            this.ctrlListingTable.DataSource = this.percentOrFixedAmountQuantityListBindingSource;
            this.ctrlListingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlListingTable.EnableHeadersVisualStyles = false;
            this.ctrlListingTable.GridColor = System.Drawing.Color.DarkGray;
            this.ctrlListingTable.Location = new System.Drawing.Point(0, 0);
            this.ctrlListingTable.LossSelectionOnUnfocus = false;
            this.ctrlListingTable.MultiSelect = false;
            this.ctrlListingTable.Name = "ctrlListingTable";
            this.ctrlListingTable.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "CTRL_DropdownSubformPercentOrFixedAmount";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(48, 45);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip9);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            // 
            // percentOrFixedAmountQuantityListBindingSource
            // 
            this.percentOrFixedAmountQuantityListBindingSource.DataSource = typeof(Renrenex.Rapid.Base.PercentOrFixedAmountStruct);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip10);
            // 
            // ctrlFormResizer1
            // 
            this.ctrlFormResizer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlFormResizer1.Location = new System.Drawing.Point(134, 0);
            this.ctrlFormResizer1.Name = "ctrlFormResizer1";
            this.ctrlFormResizer1.Size = new System.Drawing.Size(16, 46);
            this.ctrlFormResizer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFormResizer1, visualTip11);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Style4;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "DisplayValue";
            this.dataGridViewTextBoxColumn1.HeaderText = "DisplayValue";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // displayValueDataGridViewTextBoxColumn
            // 
            this.displayValueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.displayValueDataGridViewTextBoxColumn.DataPropertyName = "DisplayValue";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.displayValueDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.displayValueDataGridViewTextBoxColumn.HeaderText = "DisplayValue";
            this.displayValueDataGridViewTextBoxColumn.Name = "displayValueDataGridViewTextBoxColumn";
            this.displayValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CtrlDropdownSubformPercentOrFixedAmount
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(50, 47);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(200, 50);
            this.MinimumSize = new System.Drawing.Size(20, 47);
            this.Name = "CtrlDropdownSubformPercentOrFixedAmount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.visualTipProvider1.SetVisualTip(this, visualTip12);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.percentOrFixedAmountQuantityListBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Control declarations...
        private CtrlCustomPanel ctrlCustomPanel1;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlStyledSplitContainer splitContainer2;
        private CtrlCustomPanel ctrlCustomPanel2;
        /// <summary>
        /// The grid behind ListingTable. Its rows come from TableContents through
        /// percentOrFixedAmountQuantityListBindingSource.
        /// </summary>
        private RenrenexDataGridView ctrlListingTable;
        private CtrlFormResizer ctrlFormResizer1;
        private Label label1;
        private System.ComponentModel.IContainer components;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private System.Windows.Forms.BindingSource percentOrFixedAmountQuantityListBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayValueDataGridViewTextBoxColumn;
        #endregion

        private delegate void EmptyDelegate();
    }
}

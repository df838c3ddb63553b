/*
 * A borderless, top-most dropdown form that lists quantity-and-unit choices for a host quantity
 * box. It also shows stock figures for the host's item. InitializeFromHost parses the host text
 * into a number and a unit, then builds one row per known unit from the item cache. It sizes the
 * form to the row count and queues a background load of stock figures, which SetQuantities later
 * applies on the UI thread. Keys, wheel, clicks and typing (UpdateFromText) move the grid
 * selection and write the chosen QuantityUomStruct back into Host.Value. The list in TableContents
 * is the shared state that the grid binding, sizing and text matching all read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{	
	public class CtrlDropdownSubformQuantity : Renrenex.Rapid.Base.CtrlDropdownSubform
	{
        /// <summary>
        /// The sizing constants feed ReAdjustTableHeight and ReAdjustHeight. TableHeightWithoutRows
        /// equals the grid's 30-pixel column header height, and RemainingHeight equals the 16-pixel
        /// minimum of splitContainer1.Panel2.
        /// </summary>
        private const int RowHeight = 22;
        private const int MinShownRows = 1;
        private const int MaxShownRows = 8;
        private const int TableHeightWithoutRows = 30;
        private const int DefaultQuantityPanelHeight = 98;
        private const int RemainingHeight = 16;

        /// <summary>
        /// The two hiders are built with matching orders: the label at position n captions the
        /// value at position n. SetQuantities passes both of them the same show/hide array.
        /// </summary>
        private ControlHider qtyLabels;
        private ControlHider qtyValues;
        protected ContextMenuStrip contextMenuStrip;
        protected IDlgSearch dlg;
        private int _DesiredQuantityPanelHeight;
        private int _DesiredTableHeight;
        /// <summary>
        /// This backs TableContents, which is the list bound to the grid through
        /// QuantityQuantityListBindingSource. Rows are structs, so any change to a row must be
        /// written back by index.
        /// </summary>
        private List<QuantityDisplay> _TableContents;

        private System.ComponentModel.IContainer components;
        private CtrlCustomPanel ctrlCustomPanel1;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlFormResizer ctrlFormResizer1;
        private System.Windows.Forms.Label label1;
        private TooltipBase visualTipProvider1;
        private System.Windows.Forms.BindingSource QuantityQuantityListBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private RenrenexDataGridView ctrlListingTable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel qtyOnHand;
        private System.Windows.Forms.LinkLabel qtyOnOrder;
        private System.Windows.Forms.LinkLabel qtyReserved;
        private System.Windows.Forms.LinkLabel qtyAvailable;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityStructDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn standardUomDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel qtyHere;

        private delegate void EmptyDelegate();
        /// <summary>
        /// Its parameters match SetQuantities, so the worker thread can marshal the loaded figures
        /// with BeginInvoke.
        /// </summary>
        private delegate void SetQuantitiesDelegate(int id, decimal? quantityOnHand, decimal? quantityAvailable, decimal? quantityReserved, decimal? quantityOnOrder, decimal? quantityHere);

		#region Constructors
		/// <summary>
		/// The form starts hidden at runtime. Layout is suspended while the designer controls,
		/// language texts, theme, grid handlers and hiders are set up, and ResumeLayout(false) ends
		/// the batch without forcing a layout pass.
		/// </summary>
		public CtrlDropdownSubformQuantity()
		{
            if (!Renrenex.Rapid.Base.BaseUserControl.DesignMode)
			{
				Visible = false;
			}
			SuspendLayout();
			
			InitializeComponent();
			
            UILanguage.RegisterAndUpdateAll(this);

			ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlListingTable);
			
			if (!Renrenex.Rapid.Base.BaseUserControl.DesignMode)
			{
				// With a DataError handler attached, even this empty one, the grid no longer shows
				// its default error dialog, so data errors in cells are silently ignored.
				ctrlListingTable.DataError += ctrlListingTable_DataError;
			}

			InitializeControlHiders();
			
			DoInitListingColumns();

			Disposed += CtrlDropdownSubformQuantity_Disposed;

			ResumeLayout(false);
		}

		private void InitializeControlHiders()
		{
			qtyLabels = new ControlHider(label2, label3, label4, label6, label5);
			qtyValues = new ControlHider(qtyHere, qtyOnHand, qtyAvailable, qtyReserved, qtyOnOrder);
		}
		
		private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
        }

        void CtrlDropdownSubformQuantity_Disposed(object sender, EventArgs e)
        {
        }
		protected void DoInitListingColumns()
		{			
		}
		
		private void ctrlListingTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
		
		}

        protected object DoGetDefaultValue()
		{
			return default(QuantityUomStruct);
		}
		/// <summary>
		/// Only left clicks commit a choice. Other buttons fall through without touching the host.
		/// </summary>
		protected void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			MouseEventArgs mouseEvent = e;
			int rowIndex = e.RowIndex;
			int columnIndex = e.ColumnIndex;

			if (mouseEvent.Button == MouseButtons.Left)
			{
				HandleClickCell(rowIndex, columnIndex);
			}
		}
		
        /// <summary>
        /// When another form closes, the list, the height and the stock figures are rebuilt from
        /// the host's current state.
        /// </summary>
        protected void _EntityForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            InitializeFromHost();
        }

        protected DataGridView ListingTable
        {
            get { return ctrlListingTable; }
        }
		
        protected void DoEditSelectedRow()
        {
        }
        private void splitContainer2_Panel1_Click(object sender, EventArgs e)
        {
            HandlerSelectNull();
        }

        private void splitContainer1_Panel2_Click(object sender, EventArgs e)
        {
            HandlerSelectNull();
        }
		#endregion

        /// <summary>
        /// The parent form is activated and this dropdown hidden before the edit call runs.
        /// </summary>
        private void editSelectedRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.ParentForm.Activate();
            Visible = false;
            DoEditSelectedRow();
        }
		
        public override bool GetExpectedVisibility()
        {
            if (Renrenex.Rapid.Base.BaseUserControl.DesignMode) return true;
            if (base.GetExpectedVisibility()) return true;
            return false;
        }

        /// <summary>
        /// This is true only when this dropdown is the application's active form.
        /// </summary>
        public bool HasFocus()
        {
            return Form.ActiveForm == this;
        }

        # region Table Content Management
        
        /// <summary>
        /// The list is rebuilt from the host text, then bound. The "Standard Qty" column is shown
        /// only when there are at least two rows, because a single row is already the standard
        /// unit.
        /// </summary>
        private void ResetDataSource()
        {
            TableContents = GetQuantityElements();
            QuantityQuantityListBindingSource.DataSource = TableContents;
            standardUomDataGridViewTextBoxColumn.Visible = TableContents.Count > 1;
        }

        /// <summary>
        /// Host is cast to CtrlDropdownHostQuantity, so this form only works under that host type.
        /// ResetDataSource must run before ReAdjustHeight, because the height depends on
        /// TableContents.Count. The stock load runs on a thread pool thread. A null state object,
        /// used when no item is set, makes the worker clear all figures.
        /// </summary>
        protected override void InitializeFromHost()
        {
            if (Host == null || ListingTable == null) return;
            System.Nullable<int> itemIdNullable = ((CtrlDropdownHostQuantity)Host).AssociatedItem;
            System.Nullable<int> locationIdNullable = ((CtrlDropdownHostQuantity)Host).AssociatedLocation;

            ResetDataSource();
            ReAdjustHeight();
            UpdateTableSelectionFromHost();

            //deal with loading quantity info
            object objLoadInventoryInfo = null;
            if (itemIdNullable != null)
            {
                objLoadInventoryInfo = new ItemAndOptionalLocation(itemIdNullable.Value, locationIdNullable);
            }

            ThreadPool.QueueUserWorkItem(LoadInventoryQuantities, objLoadInventoryInfo);
        }

        /// <summary>
        /// The first row whose QuantityStruct equals Host.Value becomes selected. If no row
        /// matches, the selection is cleared so that no stale highlight remains.
        /// </summary>
        private void UpdateTableSelectionFromHost()
        {
            if (Host == null) return;
            object id = Host.Value;
            foreach (DataGridViewRow r in ListingTable.Rows)
            {
                if (((QuantityDisplay) r.DataBoundItem).QuantityStruct.Equals(id))
                {
                    r.Selected = true;
                    return;
                }
            }
            ListingTable.ClearSelection();
        }

        #endregion

        #region Sizing
        
        public int DesiredQuantityPanelHeight
        {
            get { return _DesiredQuantityPanelHeight; }
            set { _DesiredQuantityPanelHeight = value; }
        }
        public int DesiredTableHeight
        {
            get { return _DesiredTableHeight; }
            set { _DesiredTableHeight = value; }
        }

        /// <summary>
        /// The three values must agree: the form height is table plus quantity panel plus the
        /// 16-pixel bottom strip. splitContainer1 splits after table plus panel, and
        /// splitContainer2 splits after the table. For example, table 96 and panel 98 give Height
        /// 210, splitter distances 194 and 96.
        /// </summary>
        private void ReAdjustHeight()
        {
            ReAdjustTableHeight();

            Height = DesiredTableHeight + DesiredQuantityPanelHeight + RemainingHeight;
            splitContainer1.SplitterDistance = DesiredTableHeight + DesiredQuantityPanelHeight;
            splitContainer2.SplitterDistance = DesiredTableHeight;
        }

        /// <summary>
        /// The row count is clamped to 1..8 before sizing. For example, 3 rows give 30 + 3 × 22 =
        /// 96. An empty list still reserves one row (52), and 10 rows are capped at 8 (206),
        /// leaving the grid to scroll.
        /// </summary>
        private void ReAdjustTableHeight()
        {
            int shownRows = TableContents.Count;
            if (shownRows < MinShownRows) shownRows = 1;
            if (shownRows > MaxShownRows) shownRows = MaxShownRows;
            DesiredTableHeight = TableHeightWithoutRows + shownRows * RowHeight;
        }
        #endregion

        #region Dropdown Event Overrides

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            UpdateVisibility();
        }

        protected override int DoGetMinimumWidth()
        {
            return 20;
        }

        #endregion

        #region Other QOL Methods

        /// <summary>
        /// This runs on a thread pool thread. Without a window handle, BeginInvoke cannot marshal,
        /// so the method returns early. Missing on-hand and sold amounts count as 0. Available is
        /// on hand minus sold, and sold is shown as reserved. For example, on hand 10 and sold 3
        /// give available 7 and reserved 3. Only the location quantity keeps its null.
        /// </summary>
        private void LoadInventoryQuantities(object param)
        {
            if (!IsHandleCreated) return;

            if (param is ItemAndOptionalLocation)
            {
                ItemAndOptionalLocation loadInventoryInfo = (ItemAndOptionalLocation) param;
                try
                {
                    CmdGetSummaryByItem cmdGetSummaryByItem = CmdGetSummaryByItem.GetFromStoredProcedure(loadInventoryInfo.ProdId, loadInventoryInfo.LocationId);

                    SetQuantitiesDelegate setQuantitiesDelegate = SetQuantities;
                    this.BeginInvoke(setQuantitiesDelegate,
                        new object[] {
                            loadInventoryInfo.ProdId,
                            cmdGetSummaryByItem.QuantityOnHand ?? 0,
                            (cmdGetSummaryByItem.QuantityOnHand ?? 0) - (cmdGetSummaryByItem.QuantitySold ?? 0),
                            (cmdGetSummaryByItem.QuantitySold ?? 0),
                            (cmdGetSummaryByItem.QuantityOnOrder ?? 0),
                            (cmdGetSummaryByItem.QuantityHere)
                        });
                }
                catch (Exception ex)
                {
                    // A failed load is only logged, so the stock panel keeps whatever it showed
                    // before.
                    log.Error("Error loading inventory information for product", ex);
                }
            }
            else
            {
                SetQuantitiesDelegate setQuantitiesDelegate = SetQuantities;
                // With no item, every figure is null, so SetQuantities hides all five label pairs.
                this.BeginInvoke(setQuantitiesDelegate, new object[] { 0, null, null, null, null, null });
            }
        }

        /// <summary>
        /// This runs on the UI thread through BeginInvoke. Each figure is formatted for the item's
        /// unit by StringUtil.GetUomQuantity.
        /// </summary>
        private void SetQuantities(int id, decimal? quantityOnHand, decimal? quantityAvailable, decimal? quantityReserved, decimal? quantityOnOrder, decimal? quantityHere)
        {
            //set text
            qtyHere.Text = StringUtil.GetUomQuantity(id, quantityHere);
            qtyOnHand.Text = StringUtil.GetUomQuantity(id, quantityOnHand);
            qtyAvailable.Text = StringUtil.GetUomQuantity(id, quantityAvailable);
            qtyReserved.Text = StringUtil.GetUomQuantity(id, quantityReserved);
            qtyOnOrder.Text = StringUtil.GetUomQuantity(id, quantityOnOrder);

            //hide/show based on which quantities are present
            bool[] controlsShow = new bool[] { quantityHere != null, quantityOnHand != null, quantityAvailable != null && quantityAvailable.Value != 0, quantityReserved != null && quantityReserved.Value != 0, quantityOnOrder != null && quantityOnOrder.Value != 0 };
            qtyLabels.ShowHideControls(controlsShow);
            int shownLabelHeight = qtyValues.ShowHideControls(controlsShow);

            // The panel height is the height returned by the value hider plus its spacing above
            // and below. ReAdjustHeight then resizes the form to fit the rows now shown.
            DesiredQuantityPanelHeight = shownLabelHeight + qtyValues.SpacingHeight*2;
            
            ReAdjustHeight();
        }
        /// <summary>
        /// As the user types, the row quantities are recomputed from the host text before matching
        /// a unit, so the highlighted row already shows the new number.
        /// </summary>
        public override void UpdateFromText(string text)
        {
            if (Host == null) return;
            RefreshDataSource();
            System.Nullable<int> i = SelectRowFromText(text);

            if (i != null)
            {
                this.ListingTable.Rows[(int) i].Selected = true;
            }
            else
            {
                this.ListingTable.ClearSelection();
            }
        }

        private void RefreshDataSource()
        {
            decimal? d;
            String str;
            // Rows are only recomputed when the host has an item and its text begins with a
            // number. The bindings are reset in every case, so the grid rereads the current list.
            if (((CtrlDropdownHostQuantity)Host).AssociatedItem != null && ParseNumberPart(Host.Text, out d, out str))
            {
                //refresh qty
                for (int i = 0; i < TableContents.Count; i++)
                {
                    QuantityDisplay quantityRow = TableContents[i];
                    quantityRow.QuantityStruct = new QuantityUomStruct(
                        d.Value*quantityRow.ConversionRatio,
                        d,
                        quantityRow.QuantityStruct.QuantityUom);
                    // QuantityDisplay is a struct, so quantityRow is a copy. Without this write-back
                    // the list keeps the old quantities. Each row's stored quantity is the typed
                    // number times its ratio: typing 2 on a row with ratio 12 gives 24 and a
                    // display value of 2.
                    TableContents[i] = quantityRow;
                }
                this.standardUomDataGridViewTextBoxColumn.Visible = TableContents.Count > 1;
            }
            QuantityQuantityListBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// The text argument only rules out the empty case; the number and unit are parsed from
        /// Host.Text. Four passes run in priority order: exact unit, unit prefix, exact ignoring
        /// case, then prefix ignoring case. The first hit wins. For example, "b" against rows
        /// "Each","Box" fails the first three passes and matches "Box" in the fourth. An empty
        /// unit, as in "10", matches the first row through the prefix pass unless an earlier row's
        /// unit is empty.
        /// </summary>
        public System.Nullable<int> SelectRowFromText(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (TableContents == null) return null;
            decimal? d;
            String str;
            System.Nullable<int> i = ((CtrlDropdownHostQuantity)Host).AssociatedItem;
            if (i != null && ParseNumberPart(Host.Text, out d, out str))
            {
                //exact equal UOM
                for (int j = 0; j < TableContents.Count; j++)
                {
                    QuantityDisplay quantityRow = TableContents[j];
                    QuantityUomStruct quantity = quantityRow.QuantityStruct;
                    if (quantity.QuantityUom.Trim().Equals(str)) return j;
                }

                //start with UOM
                for (int j = 0; j < TableContents.Count; j++)
                {
                    QuantityDisplay quantityRow = TableContents[j];
                    QuantityUomStruct quantity = quantityRow.QuantityStruct;
                    if (quantity.QuantityUom.Trim().StartsWith(str)) return j;
                }

                //exact equal UOM (ignore case)
                for (int j = 0; j < TableContents.Count; j++)
                {
                    QuantityDisplay quantityRow = TableContents[j];
                    QuantityUomStruct quantity = quantityRow.QuantityStruct;
                    if (quantity.QuantityUom.ToLower().Trim().Equals(str.ToLower())) return j;
                }

                //start with UOM (ignore case)
                for (int j = 0; j < TableContents.Count; j++)
                {
                    QuantityDisplay quantityRow = TableContents[j];
                    QuantityUomStruct quantity = quantityRow.QuantityStruct;
                    if (quantity.QuantityUom.ToLower().Trim().StartsWith(str.ToLower())) return j;
                }
            }
            return null;
        }

        public void OnMouseWheelPublic(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        /// <summary>
        /// With the usual notch of 120 and 3 scroll lines, 120 × 3 / 240 = 1 step, because integer
        /// division drops the half. Two notches give 3 steps. A negative delta means the wheel
        /// rolled toward the user, which moves the selection down.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int delta = e.Delta * SystemInformation.MouseWheelScrollLines / 240;
            if (delta < 0)
            {
                delta *= -1;
                for (int i = 0; i < delta; i++)
                {
                    HandlerSelectDown();
                }
            }
            else if (delta > 0)
            {
                for (int i = 0; i < delta; i++)
                {
                    HandlerSelectUp();
                }
            }
        }

        /// <summary>
        /// Arrow and page keys are consumed here so the grid never handles them itself. Tab and
        /// Enter first commit the highlighted row and then continue to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                HandlerSelectUp();
                return true;
            }

            if (keyData == Keys.Down)
            {
                HandlerSelectDown();
                return true;
            }

            if (keyData == Keys.Tab)
            {
                HandlerSelectCurrent();
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.Enter)
            {
                HandlerSelectCurrent();
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.PageUp)
            {
                HandlerSelectPageUp();
                return true;
            }

            if (keyData == Keys.PageDown)
            {
                HandlerSelectPageDown();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// An index outside the rows clears the selection and returns false. A valid index selects
        /// and scrolls to the row, pushes its value into the host, and selects the host text so
        /// further typing replaces it.
        /// </summary>
        protected bool SetSelectedRow(int rowIndex)
        {
            if ((rowIndex < 0) || (rowIndex >= ListingTable.Rows.Count))
            {
                foreach (DataGridViewRow row in ListingTable.SelectedRows)
                {
                    row.Selected = false;
                }
                return false;
            }
            ListingTable.Rows[rowIndex].Selected = true;
            ListingTable.FirstDisplayedScrollingRowIndex = rowIndex;

            if (Host != null)
            {
                Host.Value = DoGetIdFromCacheObject(ListingTable.Rows[rowIndex].DataBoundItem);
                ((CtrlDropdownHostQuantity)Host).SelectAllText();
            }
            return true;
        }

        public QuantityUomStruct DoGetIdFromCacheObject(object o)
        {
            if (o is QuantityDisplay) return ((QuantityDisplay)o).QuantityStruct;
            return default(QuantityUomStruct);
        }

        /// <summary>
        /// The rows that fit are computed from the grid's current height. For example, a 96-pixel
        /// grid with a 30-pixel header and 22-pixel rows gives 66 / 22 = 3.
        /// </summary>
        private int GetTotalShownRows()
        {
            int columnHeaderHeight = ListingTable.ColumnHeadersHeight;

            //Get the total actual height
            int totalHeight = ListingTable.Height;

            //Subtract the columnheaderheight to get the Visual Area
            int VisualAreaHeight = totalHeight - columnHeaderHeight;

            //Divide the visual area by the selected rowHeight
            return VisualAreaHeight / ListingTable.RowTemplate.Height;
        }

        /// <summary>
        /// One less than a full page is moved, so the previously edge row stays in view. With 3
        /// visible rows, that is 2 steps.
        /// </summary>
        public void HandlerSelectPageUp()
        {
            int totalRows = GetTotalShownRows() - 1;
            for (int i = 0; i < totalRows; i++)
            {
                HandlerSelectUp();
            }
        }

        /// <summary>
        /// With no selection, or with the first row selected, the selection wraps to the last row.
        /// On an empty grid the index is -1, so SetSelectedRow just clears.
        /// </summary>
        public void HandlerSelectUp()
        {
            int selectedIndex = ListingTable.Rows.Count - 1;

            if (ListingTable.SelectedRows.Count > 0 && ListingTable.SelectedRows[0].Index > 0)
            {
                selectedIndex = ListingTable.SelectedRows[0].Index - 1;
            }
            SetSelectedRow(selectedIndex);
        }

        public void HandlerSelectPageDown()
        {
            int totalRows = GetTotalShownRows() - 1;
            for (int i = 0; i < totalRows; i++)
            {
                HandlerSelectDown();
            }
        }

        /// <summary>
        /// With no selection, or with the last row selected, the selection wraps to row 0.
        /// </summary>
        public void HandlerSelectDown()
        {
            int selectedIndex = 0;
            if (ListingTable.SelectedRows.Count > 0 && ListingTable.SelectedRows[0].Index < ListingTable.Rows.Count - 1)
            {
                selectedIndex = ListingTable.SelectedRows[0].Index + 1;
            }
            SetSelectedRow(selectedIndex);
        }

        /// <summary>
        /// This clears both the host text and its value, using the host's own null value, then
        /// returns focus to the parent form and hides the dropdown.
        /// </summary>
        public void HandlerSelectNull()
        {
            if (Host == null) return;
            Host.Text = "";
            Host.Value = ((CtrlDropdownHostQuantity)Host).NullValue;
            Host.ParentForm.Activate();
            Visible = false;
        }

        public QuantityUomStruct CurrentSelectedValue()
        {
            if (Host != null && ListingTable != null && ListingTable.SelectedRows.Count > 0)
            {
                return DoGetIdFromCacheObject(ListingTable.SelectedRows[0].DataBoundItem);
            }
            return default(QuantityUomStruct);
        }
        /// <summary>
        /// With a selection, the host's text is rewritten from the chosen value's ToString. Without
        /// one, only the value is reset to an empty QuantityUomStruct, and the text stays.
        /// </summary>
        public void HandlerSelectCurrent()
        {
            if (Host == null) return;
            if (Host != null && ListingTable != null && ListingTable.SelectedRows.Count > 0)
            {
                Host.Value = DoGetIdFromCacheObject(ListingTable.SelectedRows[0].DataBoundItem);
                Host.Text = Host.Value.ToString();
            }
            else
            {
                Host.Value = DoGetDefaultValue();
            }
        } 

        /// <summary>
        /// Header clicks (row or column -1) are ignored. The grid selects full rows, so the clicked
        /// row is already the selected one. Sending Tab after focusing the host lets the host's own
        /// Tab handling finish the entry.
        /// </summary>
        protected void HandleClickCell(int rowIndex, int columnIndex)
        {
            if (ListingTable.SelectedRows.Count <= 0 || rowIndex < 0 || columnIndex < 0)
            {
                return;
            }

			if (Host != null)
			{
				Host.Value = DoGetIdFromCacheObject(ListingTable.SelectedRows[0].DataBoundItem);
			}
            if (Host != null)
            {
                Host.Focus();
                SendKeys.Send("\t");
            }
        }

        #endregion
		
		#region Calculate Elements
		public List<QuantityDisplay> TableContents
        {
            get { return _TableContents; }
            set { _TableContents = value; }
        }
        /// <summary>
        /// Row order is: the host's current unit first, then the unit of the host's sales or
        /// purchasing context, then the standard unit, then the remaining sales and purchasing
        /// units. Contains skips a row equal to one already listed, so a unit met twice appears
        /// once. Any row builder that returns null adds nothing. Without a quantity host, an item,
        /// or a leading number, the list is empty.
        /// </summary>
        private List<QuantityDisplay> GetQuantityElements()
        {
            if (!(Host is CtrlDropdownHostQuantity)) return new List<QuantityDisplay>();

            decimal? d; string str;
            System.Nullable<int> itemIdNullable = ((CtrlDropdownHostQuantity)Host).AssociatedItem;

            List<QuantityDisplay> l = new List<QuantityDisplay>();
            if (itemIdNullable != null && ParseNumberPart(Host.Text, out d, out str))
            {
                int i = itemIdNullable.Value;
                decimal dec = d.Value;
                //current
                System.Nullable<QuantityDisplay> q;
                q = null;
                q = GetCurrent(i, dec);
                if (q != null && !l.Contains(q.Value)) l.Add(q.Value);

                bool salesEntered = false;
                bool purchasingEntered = false;

                if (((CtrlDropdownHostQuantity)Host).QuantityContext == CtrlDropdownHostQuantity.QuantityContextEnum.Sales)
                {
                    q = GetSales(i, dec);
                    if (q != null && !l.Contains(q.Value)) l.Add(q.Value);
                }
                else if (((CtrlDropdownHostQuantity)Host).QuantityContext == CtrlDropdownHostQuantity.QuantityContextEnum.Purchasing)
                {
                    q = GetPurchasing(i, dec);
                    if (q != null && !l.Contains(q.Value)) l.Add(q.Value);
                }

                //standard
                q = GetStandard(i, dec);
                if (q != null && !l.Contains(q.Value)) l.Add(q.Value);

                //secondary
                if (!salesEntered)
                {
                    q = GetSales(i, dec);
                    if (q != null && !l.Contains(q.Value)) l.Add(q.Value);
                }
                if (!purchasingEntered)
                {
                    q = GetPurchasing(i, dec);
                    if (q != null && !l.Contains(q.Value)) l.Add(q.Value);
                }

                return l;
            }
            return l;
        }

        /// <summary>
        /// The ratio comes from the current Host.Value as Quantity / QuantityDisplay. For example,
        /// a value of 24 shown as 2 boxes gives a ratio of 12, so typing 3 yields 36 in box units.
        /// A zero or missing display value returns null, which avoids the division. The standard
        /// unit is filled only when the item is cached.
        /// </summary>
        private System.Nullable<QuantityDisplay> GetCurrent(int id, decimal number)
        {
            ItemCacheObject s = null;
            bool isCached = ItemCacheListManager.Instance.Cache.CacheLookup.ContainsKey(id);
            if (isCached)  s = ItemCacheListManager.Instance.Cache.CacheLookup[id];
            
            
            QuantityDisplay q = default(QuantityDisplay);
            if (!(Host.Value is QuantityUomStruct)) return null;
            QuantityUomStruct stru = (QuantityUomStruct)Host.Value;
            if (stru.QuantityDisplay == null) return null;
            if (stru.QuantityDisplay == null || stru.QuantityDisplay == 0) return null;
            double ratio = (double) stru.Quantity / (double) stru.QuantityDisplay.Value;
            q.QuantityStruct = new QuantityUomStruct((decimal)((double)number * ratio), number, stru.QuantityUom);
            q.ConversionRatio = (decimal) ratio;
            if (s != null)
            {
                q.StandardUom = s.Uom;
            }
            return q;
        }
        /// <summary>
        /// The standard row always has ratio 1, so the stored and displayed quantities are both the
        /// typed number.
        /// </summary>
        private System.Nullable<QuantityDisplay> GetStandard(int id, decimal number)
        {
            bool isCached = ItemCacheListManager.Instance.Cache.CacheLookup.ContainsKey(id);
            if (!isCached) return null;
            ItemCacheObject cObj = ItemCacheListManager.Instance.Cache.CacheLookup[id];
            return
                new QuantityDisplay()
                {
                    QuantityStruct = new QuantityUomStruct(number, number, cObj.Uom),
                    ConversionRatio = new decimal(1),
                    StandardUom = cObj.Uom,
                };
        }
        /// <summary>
        /// The ratio is SoUomRatioStd / SoUomRatio. For example, 12 / 1 turns a typed 2 into 24
        /// standard units. A missing unit name or either ratio being zero yields no row, which
        /// avoids dividing by zero.
        /// </summary>
        private System.Nullable<QuantityDisplay> GetSales(int id, decimal number)
        {
            bool isCached = ItemCacheListManager.Instance.Cache.CacheLookup.ContainsKey(id);
            if (!isCached) return null;
            ItemCacheObject cObj = ItemCacheListManager.Instance.Cache.CacheLookup[id];
            if (String.IsNullOrEmpty(cObj.SoUomName) || cObj.SoUomRatio == 0 || cObj.SoUomRatioStd == 0) return null;
            return
                new QuantityDisplay()
                {
                    QuantityStruct = new QuantityUomStruct(number * cObj.SoUomRatioStd / cObj.SoUomRatio, number, cObj.SoUomName),
                    ConversionRatio = cObj.SoUomRatioStd / cObj.SoUomRatio,
                    StandardUom = cObj.Uom,
                };
        }
        /// <summary>
        /// This builds the row in the same way from the purchase-order unit fields.
        /// </summary>
        private System.Nullable<QuantityDisplay> GetPurchasing(int id, decimal number)
        {
            bool isCached = ItemCacheListManager.Instance.Cache.CacheLookup.ContainsKey(id);
            if (!isCached) return null;
            ItemCacheObject cObj = ItemCacheListManager.Instance.Cache.CacheLookup[id];
            if (String.IsNullOrEmpty(cObj.PoUomName) || cObj.PoUomRatio == 0 || cObj.PoUomRatioStd == 0) return null;
            return
                new QuantityDisplay()
                {
                    QuantityStruct = new QuantityUomStruct(number * cObj.PoUomRatioStd / cObj.PoUomRatio, number, cObj.PoUomName),
                    ConversionRatio = cObj.PoUomRatioStd / cObj.PoUomRatio,
                    StandardUom = cObj.Uom,
                };
        }

        /// <summary>
        /// The longest prefix of the trimmed text that parses as a decimal wins, and the rest,
        /// trimmed, is the unit. For example, "12 box" fails as "12 box", "12 bo" and "12 b", then
        /// "12 " parses to 12 with unit "box". Parsing uses the current culture. Text with no
        /// leading number returns false with a null number and an empty unit.
        /// </summary>
        private bool ParseNumberPart(String text, out System.Nullable<decimal> decimalPart, out String uomPart)
        {
            text = text.Trim();
            for (int i = text.Length; i >= 1; i--)
            {
                decimal dectryOut;
                
                if (decimal.TryParse(text.Substring(0, i), out dectryOut))
                {
                    decimalPart = dectryOut;
                    uomPart = text.Substring(i).Trim();
                    return true;
                }
            }
            decimalPart = null;
            uomPart = String.Empty;
            return false;
        }
		#endregion

        #region Button Events

        /// <summary>
        /// This copies the clicked figure's text into the host, then sends Tab so the host parses
        /// and commits it.
        /// </summary>
        private void QtyLabel_Click(object sender, EventArgs e)
        {
            Host.Text = ((LinkLabel) sender).Text;
            if (Host != null)
            {
                Host.Focus();
                SendKeys.Send("\t");
            }
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout nests splitContainer1 inside a bordered panel. Its top holds splitContainer2,
        /// with the grid above the stock figures; its bottom holds a fixed 16-pixel strip with the
        /// resizer. Both splitters are fixed, so only ReAdjustHeight moves them. The grid is
        /// single-select and full-row, with its two columns bound to DisplayThatUom and
        /// DisplayStandardUom. All five figure links share QtyLabel_Click.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ctrlListingTable = new RenrenexDataGridView();
            this.quantityStructDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.standardUomDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantityQuantityListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.qtyHere = new System.Windows.Forms.LinkLabel();
            this.qtyOnOrder = new System.Windows.Forms.LinkLabel();
            this.qtyReserved = new System.Windows.Forms.LinkLabel();
            this.qtyAvailable = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.qtyOnHand = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlFormResizer1 = new CtrlFormResizer();
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuantityQuantityListBindingSource)).BeginInit();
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
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(190, 182);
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
            this.splitContainer1.Panel2MinSize = 16;
            this.splitContainer1.Size = new System.Drawing.Size(188, 180);
            this.splitContainer1.SplitterDistance = 163;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip4);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ctrlListingTable);
            this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel1, visualTip5);
            this.splitContainer2.Panel1MinSize = 0;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Panel2.Controls.Add(this.qtyHere);
            this.splitContainer2.Panel2.Controls.Add(this.qtyOnOrder);
            this.splitContainer2.Panel2.Controls.Add(this.qtyReserved);
            this.splitContainer2.Panel2.Controls.Add(this.qtyAvailable);
            this.splitContainer2.Panel2.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.label6);
            this.splitContainer2.Panel2.Controls.Add(this.label4);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.qtyOnHand);
            this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel2, visualTip6);
            this.splitContainer2.Panel2MinSize = 0;
            this.splitContainer2.Size = new System.Drawing.Size(188, 163);
            this.splitContainer2.SplitterDistance = 48;
            this.splitContainer2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer2, visualTip7);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 30;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.quantityStructDataGridViewTextBoxColumn,
            this.standardUomDataGridViewTextBoxColumn});
            this.ctrlListingTable.ColumnSettingsManager = null;
            this.ctrlListingTable.ColumnSettingsTableName = "CTRL_DropdownQuantity";
            this.ctrlListingTable.CustomActive = true;
            this.ctrlListingTable.CustomReadOnly = true;
            this.ctrlListingTable.DataSource = this.QuantityQuantityListBindingSource;
            this.ctrlListingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlListingTable.EnableHeadersVisualStyles = false;
            this.ctrlListingTable.GridColor = System.Drawing.Color.DarkGray;
            this.ctrlListingTable.Location = new System.Drawing.Point(0, 0);
            this.ctrlListingTable.LossSelectionOnUnfocus = false;
            this.ctrlListingTable.MultiSelect = false;
            this.ctrlListingTable.Name = "ctrlListingTable";
            this.ctrlListingTable.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(136, 198, 237);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(188, 48);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip8);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            // 
            // quantityStructDataGridViewTextBoxColumn
            // 
            this.quantityStructDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityStructDataGridViewTextBoxColumn.DataPropertyName = "DisplayThatUom";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantityStructDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.quantityStructDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityStructDataGridViewTextBoxColumn.Name = "quantityStructDataGridViewTextBoxColumn";
            this.quantityStructDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // standardUomDataGridViewTextBoxColumn
            // 
            this.standardUomDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.standardUomDataGridViewTextBoxColumn.DataPropertyName = "DisplayStandardUom";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.standardUomDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.standardUomDataGridViewTextBoxColumn.HeaderText = "Standard Qty";
            this.standardUomDataGridViewTextBoxColumn.Name = "standardUomDataGridViewTextBoxColumn";
            this.standardUomDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // QuantityQuantityListBindingSource
            // 
            this.QuantityQuantityListBindingSource.DataSource = typeof(QuantityDisplay);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label2.Location = new System.Drawing.Point(1, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Qty In Location";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip9);
            // 
            // qtyHere
            // 
            this.qtyHere.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyHere.AutoSize = true;
            this.qtyHere.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyHere.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyHere.Location = new System.Drawing.Point(94, 2);
            this.qtyHere.Name = "qtyHere";
            this.qtyHere.Size = new System.Drawing.Size(44, 13);
            this.qtyHere.TabIndex = 8;
            this.qtyHere.TabStop = true;
            this.qtyHere.Text = "qtyHere";
            this.qtyHere.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.visualTipProvider1.SetVisualTip(this.qtyHere, visualTip10);
            this.qtyHere.Click += new System.EventHandler(this.QtyLabel_Click);
            // 
            // qtyOnOrder
            // 
            this.qtyOnOrder.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyOnOrder.AutoSize = true;
            this.qtyOnOrder.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyOnOrder.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyOnOrder.Location = new System.Drawing.Point(94, 92);
            this.qtyOnOrder.Name = "qtyOnOrder";
            this.qtyOnOrder.Size = new System.Drawing.Size(61, 13);
            this.qtyOnOrder.TabIndex = 7;
            this.qtyOnOrder.TabStop = true;
            this.qtyOnOrder.Text = "qtyOnOrder";
            this.qtyOnOrder.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.visualTipProvider1.SetVisualTip(this.qtyOnOrder, visualTip11);
            this.qtyOnOrder.Click += new System.EventHandler(this.QtyLabel_Click);
            // 
            // qtyReserved
            // 
            this.qtyReserved.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyReserved.AutoSize = true;
            this.qtyReserved.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyReserved.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyReserved.Location = new System.Drawing.Point(94, 69);
            this.qtyReserved.Name = "qtyReserved";
            this.qtyReserved.Size = new System.Drawing.Size(67, 13);
            this.qtyReserved.TabIndex = 6;
            this.qtyReserved.TabStop = true;
            this.qtyReserved.Text = "qtyReserved";
            this.qtyReserved.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.visualTipProvider1.SetVisualTip(this.qtyReserved, visualTip12);
            this.qtyReserved.Click += new System.EventHandler(this.QtyLabel_Click);
            // 
            // qtyAvailable
            // 
            this.qtyAvailable.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyAvailable.AutoSize = true;
            this.qtyAvailable.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyAvailable.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyAvailable.Location = new System.Drawing.Point(94, 47);
            this.qtyAvailable.Name = "qtyAvailable";
            this.qtyAvailable.Size = new System.Drawing.Size(64, 13);
            this.qtyAvailable.TabIndex = 5;
            this.qtyAvailable.TabStop = true;
            this.qtyAvailable.Text = "qtyAvailable";
            this.qtyAvailable.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.visualTipProvider1.SetVisualTip(this.qtyAvailable, visualTip13);
            this.qtyAvailable.Click += new System.EventHandler(this.QtyLabel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label5.Location = new System.Drawing.Point(1, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Qty On Order";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip14);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label6.Location = new System.Drawing.Point(1, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Qty Reserved";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip15);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label4.Location = new System.Drawing.Point(1, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Qty Available";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTip16);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label3.Location = new System.Drawing.Point(1, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Qty On Hand";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip17);
            // 
            // qtyOnHand
            // 
            this.qtyOnHand.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyOnHand.AutoSize = true;
            this.qtyOnHand.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyOnHand.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.qtyOnHand.Location = new System.Drawing.Point(94, 25);
            this.qtyOnHand.Name = "qtyOnHand";
            this.qtyOnHand.Size = new System.Drawing.Size(61, 13);
            this.qtyOnHand.TabIndex = 0;
            this.qtyOnHand.TabStop = true;
            this.qtyOnHand.Text = "qtyOnHand";
            this.qtyOnHand.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.visualTipProvider1.SetVisualTip(this.qtyOnHand, visualTip18);
            this.qtyOnHand.Click += new System.EventHandler(this.QtyLabel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip19);
            // 
            // ctrlFormResizer1
            // 
            this.ctrlFormResizer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlFormResizer1.Location = new System.Drawing.Point(172, 0);
            this.ctrlFormResizer1.Name = "ctrlFormResizer1";
            this.ctrlFormResizer1.Size = new System.Drawing.Size(16, 16);
            this.ctrlFormResizer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFormResizer1, visualTip20);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(141, 217, 255);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(21, 177, 255);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
            // 
            // CtrlDropdownSubformQuantity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(200, 226, 243);
            this.ClientSize = new System.Drawing.Size(190, 182);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(130, 50);
            this.Name = "CtrlDropdownSubformQuantity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.visualTipProvider1.SetVisualTip(this, visualTip21);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuantityQuantityListBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
	}
}

/*
 * A dialog that builds a list of stock lines to reorder and turns them into purchase orders. Lines
 * can be edited by hand in a grid, or added by the business object using a method picked from the
 * split button's menu. The grid is bound through a binding source to the business object's line
 * list, so the grid and the business object work on the same list. The chosen method is kept by
 * ProductsToReorderList, not by the form, and the menu's check marks are read back from it.
 * Reorder creates the orders, opens each one in its own purchase order window, and then closes the
 * dialog.
 */
#region --- Imports ---

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Renrenex.Rapid.Base;


#endregion

namespace Renrenex.Rapid.Module
{
    public partial class FmReorderStock: FormWithFormClicked
    {
        /// <summary>
        /// Logger for this type, used by the grid's DataError handler and by AddProductsToReorder.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Business object that owns ReorderStockLineList. It is set once in InitializeAll and read
        /// by every handler.
        /// </summary>
        protected ReorderStock bo;

        
        #region --- Constructor ---
        
        /// <summary>
        /// Opens the dialog on a new reorder business object.
        /// </summary>
        public FmReorderStock()
        {
            this.InitializeAll(ReorderStock.NewReorderStock());
        }

        /// <summary>
        /// Opens the dialog on a business object supplied by the caller, along with any lines it
        /// already holds.
        /// </summary>
        public FmReorderStock(ReorderStock bo)
        {
            this.InitializeAll(bo);
        }

        /// <summary>
        /// The order matters: InitializeComponent creates the columns that InitTableColumns
        /// configures, and bo must be assigned before the binding source can point at its list.
        /// </summary>
        private void InitializeAll(ReorderStock bo)
        {
            //Suspend the layout while intializing everything so we don't have any weird refreshing stuff going on the the screen.
            SuspendLayout();

            //This Must be first
            InitializeComponent();

            //Style the form
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(this.ctrlReorderTable);
            this.InitTableColumns();

            //Keep reference to the business object
            this.bo = bo;
            // Replaces the design-time type data source with the live list, so grid edits go
            // straight into bo's lines.
            this.reorderStockLineListBindingSource.DataSource = this.bo.ReorderStockLineList;


            //If a barcode is scanned and it's on the form, scan it and add it to the list if it's not already on the list.
            this.ctrlReorderTable.BarcodeScanned += new EventHandler(CtrlDropdownHostProduct.Generic_BarcodeScanned);


            //This must be last
            InitMethodItems();
            UILanguage.RegisterAndUpdateAll(this);
            
            // Fill-down is turned on only for Reorder Quantity and Vendor, the editable columns;
            // the other two quantity columns are read-only.
            ctrlReorderTable.SetFillDownColumns(new DataGridViewColumn[]{reorderReorderQuantityColumn,reorderVendorColumn});
            ResumeLayout(false);
        }
        

        /// <summary>
        /// This builds the items in the menu and marks the currently selected method
        /// </summary>
        private void InitMethodItems()
        {
            // Clearing first means a second call does not add duplicate method entries.
            this.ctrlSplitButtonMenu.Items.Clear();
            foreach (ToolStripMenuItem item in GetMethodItems())
            {
                this.ctrlSplitButtonMenu.Items.Add(item);
            }
            UpdateChecked();
        }


        /// <summary>
        /// Yields one menu item for each entry in EnumReorderStockMethod.List, all wired to
        /// item_Click. Each item keeps its value in Tag, so later code can tell which method it
        /// stands for.
        /// </summary>
        private IEnumerable<ToolStripMenuItem> GetMethodItems()
        {
            foreach (EnumDisplay display in EnumReorderStockMethod.List)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text =  display.DisplayText;
                item.Checked = false;
                // UpdateChecked only compares a Tag that is a boxed int, so a display value of any
                // other type is never shown as checked.
                item.Tag = display.Value;
                item.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                item.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
                item.Click += new EventHandler (item_Click);
                yield return item;
            }
        }

        void item_Click(object sender, EventArgs e )
//------------------------------------------------------------
        {
            // Stores the picked method through ProductsToReorderList, then moves the check mark
            // and rebuilds the grid. Choosing a menu entry therefore both selects the method and
            // runs it.
            ProductsToReorderList.SetSelectedReorderStockMethod((EnumReorderStockMethod.Enums) ((ToolStripItem) sender).Tag);
            UpdateChecked();

            RefreshSuggestedList();
        }
        
        /// <summary>
        /// Rebuilds the list from scratch, so any lines typed in by hand are dropped. List-change
        /// events are paused while the list is cleared and refilled, then a single ResetBindings
        /// redraws the grid once instead of once per line. All of this runs inside WithoutNewRows
        /// on the grid.
        /// </summary>
        private void RefreshSuggestedList()
        {
            BaseCtrlForm.WithoutNewRows(delegate
            {
                this.reorderStockLineListBindingSource.RaiseListChangedEvents = false;
                this.bo.ReorderStockLineList.Clear();
                this.AddProductsToReorder();
                this.reorderStockLineListBindingSource.RaiseListChangedEvents = true;
                this.reorderStockLineListBindingSource.ResetBindings(false);
            }, this.ctrlReorderTable);
        }
        
        private void UpdateChecked()
        //------------------------------------------------------------
        {
            //Set the check mark
            EnumReorderStockMethod.Enums selected = ProductsToReorderList.GetSelectedReorderStockMethod();
            foreach (ToolStripMenuItem item in ctrlSplitButtonMenu.Items.OfType<ToolStripMenuItem>())
            {
                // Only the item whose int Tag equals the selected method gets the check mark;
                // every other item is unchecked.
                item.Checked = item.Tag is int && (int) item.Tag == (int) selected;
            }
        }
        #endregion
        
        #region --- Grid Setup ---


        /// <summary>
        /// Set-up the dropdowns
        /// </summary>
        private void InitTableColumns()
        {
            // The product dropdown searches only active, purchaseable products, and its matching
            // Enable flags are turned off.
            DlgSearchProduct_SearchCriteria productSearch = new DlgSearchProduct_SearchCriteria();
            productSearch.Show = (int)EnumActive.Enums.Active;
            productSearch.EnableShow = false;
            productSearch.IsPurchaseable = true;
            productSearch.EnableIsPurchaseable = false;
            this.reorderNameColumn.SearchCriteria = productSearch;

            // The vendor dropdown is limited to active vendors in the same way.
            DlgSearchVendor_SearchCriteria vendorSearch = new DlgSearchVendor_SearchCriteria();
            vendorSearch.Show = (int)EnumActive.Enums.Active;
            vendorSearch.EnableShow = false;
            this.reorderVendorColumn.SearchCriteria = vendorSearch;
        }
        #endregion



        private void bttnCancel_Click(object sender, EventArgs e)
//------------------------------------------------------------
        {
            this.Close();
        }

		private void addNewRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
		    this.bo.ReorderStockLineList.AddNewReorderStockLine();
		}


		/// <summary>
		/// Collects lines from fully selected rows and from the rows of any selected cells. The
		/// HashedSet drops a line picked both ways. The new-row placeholder is skipped because it
		/// has no bound line.
		/// </summary>
		private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Find all the obj references for the deletion and store them.
            HashedSet<ReorderStockLine> requestedLines = new HashedSet<ReorderStockLine>();
            foreach (DataGridViewRow dgvr in this.ctrlReorderTable.SelectedRows)
            {
                if (!dgvr.IsNewRow)
                {
                    requestedLines.Add((ReorderStockLine) (dgvr.DataBoundItem));
                }
            }
            foreach (DataGridViewCell dgvc in this.ctrlReorderTable.SelectedCells)
            {
                if (dgvc.RowIndex != this.ctrlReorderTable.NewRowIndex)
                {
                    requestedLines.Add((ReorderStockLine) ctrlReorderTable.Rows[dgvc.RowIndex].DataBoundItem);
                }
            }

            //Clear the datagridview and reset the current cell
            this.ctrlReorderTable.ClearSelection();
            // Selection and the current cell are cleared before the rows behind them are removed.
            this.ctrlReorderTable.CurrentCell = null;

            //Remove the ones that were requested
            this.bo.ReorderStockLineList.RaiseListChangedEvents = false;
            // Removals run with notifications off, followed by a single ResetBindings.
            foreach (ReorderStockLine line in requestedLines)
            {
                this.bo.ReorderStockLineList.Remove(line);
            }
            this.bo.ReorderStockLineList.RaiseListChangedEvents = true;
            this.bo.ReorderStockLineList.ResetBindings();
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right-click on a cell opens the Delete Row menu at the click point, relative
                // to the grid.
                ctrlTableContextMenuStrip.Show((Control) sender, e.X, e.Y);
            }
        }

        /// <summary>
        /// Having a handler attached stops WinForms from showing its default data-error dialog, so
        /// bad cell values are only logged, with the column and row indexes.
        /// </summary>
        private void renrenexDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }
        
        private void bttnSuggestReorder_Click(object sender, EventArgs e)
        {
            RefreshSuggestedList();
        }


        public void AddProductsToReorder()
        {
            AddProductsToReorder(ProductsToReorderList.GetSelectedReorderStockMethod());
        }

        /// <summary>
        /// Compares the line count before and after bo adds products below their reorder point. For
        /// example, 3 lines before and 3 after means nothing was added, and the info popup is
        /// shown. Usage is queued either way. Exceptions are logged and passed to the standard
        /// handler instead of being rethrown.
        /// </summary>
        public void AddProductsToReorder(EnumReorderStockMethod.Enums method)
        {
            try
            {
                int originalLines = this.bo.ReorderStockLineList.Count;
                this.bo.AddProductsBelowReorderPoint(method);
                int resultingLines = this.bo.ReorderStockLineList.Count;
                if (originalLines == resultingLines)
                {
                    DlgPopupDialog.ShowDialog(this, PopupDialogType.Info,
                        "No products need to be reordered.  Try another method of reordering by using the dropdown in the button at the bottom left.");
                }

                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_ReorderStock, UsageTracker.Action.New, "Add Products, Method: " + method);
            }
            catch (Exception Ex)
            {
                log.Error(Ex);
                StandardExceptionHandler.PublicInstance.HandleException(Ex);
            }
        }
        
        #region reorder

        /// <summary>
        /// Try to generate some POs.
        /// If none, just leave.
        /// If some, open each one in a purchase order window
        /// </summary>
        private void bttnReorder_Click(object sender, EventArgs e)
        {
            // If no orders were produced, HasLines tells an empty list apart from a list whose
            // reorder quantities are all zero.
            List<PurchaseOrder> pos = this.bo.GeneratePurchaseOrders();

            if (pos.Count == 0)
            {
                if (this.bo.HasLines())
                {
                    DlgPopupDialog.ShowDialog(this, PopupDialogType.Info,
                                              "All Reorder Quantities are set to 0, so there's nothing to reorder.");
                }
                else
                {
                    DlgPopupDialog.ShowDialog(this, PopupDialogType.Info, "No products are set for reordering.");
                }
                // Resetting DialogResult to None keeps the dialog open so the user can adjust the
                // lines.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                //If we show this window first, then the PO window will go behind this window.
                //So we'll hide this window first to make the PO not pop behind it.
                this.Visible = false;

                CtrlPurchaseOrder cpo;
                foreach (PurchaseOrder po in pos)
                {
                    //Open a PO Record
                    cpo =
                        (CtrlPurchaseOrder)
                        FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewPO);

                    // Each order gets its own window from the root window's new-PO action, showing
                    // the partial listing with details, and is then loaded with the generated
                    // record.
                    cpo.Show(ShowPanel.PartialListingWithDetails);
                    cpo.ShowRecord(po);
                }
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_ReorderStock, UsageTracker.Action.Generate);

                // The dialog closes only after every order window has been opened.
                this.Close();
            }

        }

        #endregion

        /// <summary>
        /// Disposes the designer's components container, which holds the context menus, binding
        /// source, error provider and tip provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

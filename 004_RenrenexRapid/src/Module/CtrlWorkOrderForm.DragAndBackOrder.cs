using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Detail control for a work order and its component tree
    /// </summary>
    public partial class CtrlWorkOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
    {
        #region ctrlTreeView - Drag stuff

        private void ctrlTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // No drag is started when the user lacks edit rights or the order is Completed or
            // Cancelled.
            if (!((GenWorkOrder)WorkOrder.SecurityInstance).CanEditObject() || ((GenWorkOrder)this._WorkOrder).Status == (int)EnumWorkOrderStatus.Enums.Completed || ((GenWorkOrder)this._WorkOrder).Status == (int)EnumWorkOrderStatus.Enums.Cancelled)
                return;

            dragNode = (TreeNode) e.Item;
            ctrlTreeView.SelectedNode = dragNode;
            if (dragNode == null)
                return;

            // The drag image needs the node's icon, so a node whose image index falls outside the
            // tree's image list is not draggable.
            if (dragNode.ImageIndex < 0 || dragNode.ImageIndex >= imageListTreeView.Images.Count)
                return;

            imageListDrag.Images.Clear();

            // The image is the node width plus one indent because the icon is drawn at x 0 and the
            // text starts at the indent. Example: node width 120 and indent 19 give a
            // 139-pixel-wide image.
            imageListDrag.ImageSize = new Size(dragNode.Bounds.Size.Width + ctrlTreeView.Indent, dragNode.Bounds.Height);
            
            {
                Rectangle nodeRect = dragNode.Bounds;
                Bitmap bmp = new Bitmap(nodeRect.Width + ctrlTreeView.Indent, dragNode.Bounds.Height);
                Graphics gfx = Graphics.FromImage(bmp);

                gfx.DrawImage(imageListTreeView.Images[dragNode.ImageIndex], 0, 0);
                gfx.DrawString(dragNode.Text, ctrlTreeView.Font, new SolidBrush(ctrlTreeView.ForeColor), ctrlTreeView.Indent, 1);
                imageListDrag.Images.Add(bmp);

                // Hotspot is where the cursor sits inside the drag image: the drag start's offset
                // from the node's left edge, plus the indent that the image puts before the text.
                // Example: start X 150, node left 100, indent 19 gives 69.
                int xHotspot = m_dragStartPoint.X + ctrlTreeView.Indent - dragNode.Bounds.Left;
                int yHotspot = m_dragStartPoint.Y - dragNode.Bounds.Top;
                    
                if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, xHotspot, yHotspot))
                {
                    // DoDragDrop blocks until the drop or cancel. EndDrag runs only when BeginDrag
                    // succeeded.
                    ctrlTreeView.DoDragDrop(bmp, DragDropEffects.Move);
                    DragHelper.ImageList_EndDrag();
                }

            }
        }

        private void ctrlTreeView_DragOver(object sender, DragEventArgs e)
        {
            if (!((GenWorkOrder)WorkOrder.SecurityInstance).CanEditObject()) return;

            if (e.Data.GetDataPresent(typeof(List<DataGridViewRow>)))
            {
                //if the drag object is a grid selection
                //then set the dragNode to null so the method fails on the next statement
                dragNode = null;
            }
            
            //screenClientPoint is needed when scrolling to convert control points
            Point screenClientPoint = this.PointToClient(new Point(e.X, e.Y));

            Point controlClientPoint = ctrlTreeView.PointToClient(new Point(e.X, e.Y));
            TreeNode tgtNode = ctrlTreeView.GetNodeAt(controlClientPoint);
            if (tgtNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Repaint only when the hovered node changes, not on every DragOver. The drag image is
            // hidden meanwhile so the repaint does not capture it or leave it behind.
            if (highlightedRect != tgtNode.Bounds)
            {
                DragHelper.ImageList_DragShowNolock(false);
                
                //save off the old highlight rect
                Rectangle oldRect = highlightedRect;

                //invalidate the new highlight rect, only one can be shown at once
                highlightedRect = tgtNode.Bounds;

                //validate the old highlighted rect
                if (oldRect != Rectangle.Empty)
                    ctrlTreeView.Invalidate(oldRect);

                //invalidate the new highlight rect
                ctrlTreeView.Invalidate(highlightedRect);
                    
                // Refresh paints the invalidated areas now, before the overlay is drawn. A later
                // queued paint would wipe the overlay out.
                ctrlTreeView.Refresh();

                    
                Graphics g = Graphics.FromHwnd(ctrlTreeView.Handle);
                // Alpha 64 keeps the highlight translucent so the node text stays readable. It is
                // drawn straight onto the window, so the next repaint of that area erases it.
                g.FillRectangle(new SolidBrush(Color.FromArgb(64, Color.FromKnownColor(KnownColor.Highlight))), highlightedRect);

                DragHelper.ImageList_DragShowNolock(true);
            }
            //show the drag image
            DragHelper.ImageList_DragMove(screenClientPoint.X, screenClientPoint.Y);


            // A target inside the dragged subtree would make the node its own ancestor, so the
            // move is refused.
            if (IsDescendantNodeOf(tgtNode, dragNode))
            {
                e.Effect =  DragDropEffects.None;
            }
            else
            {
                if (ParentForm != null)
                {
                    ((IFormWithStatusBar)ParentForm).ShowStatusbarText("");
                }
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        ///     Determines whether node a is node b or one of its descendants.
        /// </summary>
        private bool IsDescendantNodeOf(TreeNode a, TreeNode b)
        {
            // A node counts as its own descendant, so it can never be dropped onto itself.
            if(a == b)
                return true;

            // Walks up from a through its ancestors. Example: with A > B > C, (C, A) is true and
            // (A, C) is false.
            for(TreeNode n = a; n.Parent != null; n = n.Parent)
            {
                if(n.Parent == b)
                    return true;
            }

            return false;
        }

        private WorkOrderLineList GetCurrentlySelectedWorkOrderLineList()
        {
            TreeNode node = ctrlTreeView.SelectedNode;
            if (node == null)
            {
                // With nothing selected, the root node's list is used.
                node = _RootNode;
            }
            return GetWorkOrderLineList(node);
        }

        /// <summary>
        /// Only WorkOrder and WorkOrderLine tags carry a line list. Any other tag, or null, returns
        /// null, and the drop treats that as an invalid source or target.
        /// </summary>
        private WorkOrderLineList GetWorkOrderLineList(TreeNode node)
        {
            if (node == null)
            {
                return null;
            }

            if (node.Tag is WorkOrder)
            {
                return ((WorkOrder) node.Tag).WorkOrderLineList;
            }

            if (node.Tag is WorkOrderLine)
            {
                return ((WorkOrderLine) node.Tag).WorkOrderLineList;
            }

            return null;
        }

        private void ctrlTreeView_DragDrop(object sender, DragEventArgs e)
        {
            if (!((GenWorkOrder)WorkOrder.SecurityInstance).CanEditObject()) return;
            try
            {
                highlightedRect = Rectangle.Empty;
                DragHelper.ImageList_DragLeave(ctrlTreeView.Handle);

                //make sure they dropped it ont a node
                Point controlClientPoint = ctrlTreeView.PointToClient(new Point(e.X, e.Y));
                TreeNode tgtNode = ctrlTreeView.GetNodeAt(controlClientPoint);

                // Checked again on drop because the drop lands wherever the cursor is, whatever
                // effect the last DragOver set. A node may not go onto itself or into its own
                // subtree.
                if (IsDescendantNodeOf(tgtNode, dragNode))
                    return;

                //make sure the dragged item is a work order line
                WorkOrderLine wol = dragNode.Tag as WorkOrderLine;
                if (wol == null)
                {
                    return;
                }

                //get the old and new parents
                TreeNode oldGrandparent = dragNode.Parent;
                // The dragged line sits in its parent node's list, so the parent node gives the
                // source list.
                WorkOrderLineList oldWOL = GetWorkOrderLineList(oldGrandparent);
                WorkOrderLineList newWOL = GetWorkOrderLineList(tgtNode);
                if (oldWOL == null)
                {
                    return;
                }

                if (newWOL == null)
                {
                    return;
                }

                //move the lines around
                //set the new parent
                oldGrandparent.Nodes.Remove(dragNode);
                isDoingDragDrop = true;
                WithoutNewRows(delegate { oldWOL.MoveChildTo(wol, newWOL); }, ctrlWorkOrderLineTable);
                isDoingDragDrop = false;
                tgtNode.Nodes.Add(dragNode);
                tgtNode.Expand();
                //select the grandparent
                ctrlTreeView.SelectedNode = oldGrandparent;

                //re-roll the nodes
                UpdateNode(oldGrandparent);
                UpdateNode(tgtNode);
                UpdateNode(dragNode);


                dragNode = null;

                // The drop ends the drag, so the autoscroll timer stops here as it does in
                // DragLeave.
                timer.Enabled = false;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler h = StandardExceptionHandler.NewInstance;
                h.HandleException(ex);
                isDoingDragDrop = false;
            }
        }

        private void ctrlTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // The timer runs only between DragEnter and DragLeave or drop, and scrolls the tree
            // while dragging.
            DragHelper.ImageList_DragEnter(ctrlTreeView.Handle, e.X - ctrlTreeView.Left, e.Y - ctrlTreeView.Top);
            timer.Enabled = true;
        }

        private void ctrlTreeView_DragLeave(object sender, EventArgs e)
        {
            // Invalidating the old highlight erases the overlay. Resetting to Empty makes the next
            // DragOver draw a fresh one.
            if (highlightedRect != Rectangle.Empty)
            {
                ctrlTreeView.Invalidate(highlightedRect);
                highlightedRect = Rectangle.Empty;
            }

            DragHelper.ImageList_DragLeave(ctrlTreeView.Handle);

            timer.Enabled = false;
        }

        private void ctrlTreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                // A Move drop shows the normal arrow instead of the system drag cursor, because
                // the custom drag image is already shown.
                e.UseDefaultCursors = false;
                ctrlTreeView.Cursor = Cursors.Default;
            }
            else
                e.UseDefaultCursors = true;
        }

        #endregion

        # region Autoscrolling While DragDropping

        /// <summary>
        /// Scrolls one visible node per tick while the cursor is inside a 30-pixel band at the top
        /// or bottom.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //make sure the form still exists
            if (this.IsDisposed)
                return;

            //convert the current mouse position from screen cordinates to client coordinates
            Point formClientPoint = this.PointToClient(Control.MousePosition);

            TreeNode currentNode = ctrlTreeView.GetNodeAt(formClientPoint);
            if (currentNode == null)
            {
                return;
            }

            // Example: with a tree 400 high, Y below 30 scrolls up and Y above 370 scrolls down.
            if (formClientPoint.Y < 30)
            {
                if (currentNode.PrevVisibleNode != null)
                {
                    //get the previous node of the one we are currently on
                    currentNode = currentNode.PrevVisibleNode;

                    //hide the drag image so it doesn't interfear with the scrolling
                    DragHelper.ImageList_DragShowNolock(false);

                    //scroll up
                    currentNode.EnsureVisible();

                    //refresh so everything moves nice and smooth
                    ctrlTreeView.Refresh();

                    //re-display the drag image
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
            //they are below the tree
            else if (formClientPoint.Y > ctrlTreeView.Size.Height - 30)
            {
                if (currentNode.NextVisibleNode != null)
                {
                    //get the next node of the one we are currently on
                    currentNode = currentNode.NextVisibleNode;

                    //hide the drag image so it doesn't interfear with the scrolling
                    DragHelper.ImageList_DragShowNolock(false);
                    
                    //scroll down
                    currentNode.EnsureVisible();

                    //refresh so everything moves nice and smooth
                    ctrlTreeView.Refresh();
                    
                    //re-display the drag image
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
        }

        #endregion

        #region Order Buttons

		private void ctrlQuickPick_Click(object sender, EventArgs e)
		{
            try
            {
                // A false return means stock ran short. The status bar always shows the warning,
                // and the dialog only appears when ShowWarningDialog is 1.
                bool stockWasAvailable = true;
                WithoutNewRows(delegate { stockWasAvailable = _WorkOrder.QuickPick(); }, ctrlPickTable);
                if (!stockWasAvailable)
                {
                    if (PersonalPreferences.Instance.ShowWarningDialog == 1)
                    {
                        Rapid.Base.DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "Warning:  Insufficient stock to pick raw materials for this work order");
                    }
                    ((IFormWithStatusBar)ParentForm).ShowStatusbarText("Warning:  Insufficient stock to pick raw materials for this work order");
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, _WorkOrder);
            }
		}

		private void ctrlQuickPack_Click(object sender, EventArgs e)
		{
            WithoutNewRows(_WorkOrder.QuickPut, ctrlPutTable);
		}

		private void ctrlCompleteOrder_Click(object sender, EventArgs e)
		{
            CompleteOrder();
		}

        /// <summary>
        /// Completion runs as the pre-save operation, so marking complete and saving go through
        /// SaveRecord with these messages.
        /// </summary>
        private void CompleteOrder()
        {
            var saveMessages = new SaveMessages("Completing Sales Order...", null, "Order is marked Completed!",
                                                "Failed to mark order complete.  Changes are NOT saved.  Please try again.");
            SaveRecord(PreSaveOperationComplete, null, saveMessages);
        }

        /// <summary>
		/// Pre-save operation that marks the work order complete.
		/// </summary>
		/// <param name="ignored"></param>
        public bool PreSaveOperationComplete(object ignored)
		{
            return _WorkOrder.CompleteOrder();
		}

        /// <summary>
        /// A Completed order is reopened rather than cancelled, matching the cancel button. A null
        /// work order returns false.
        /// </summary>
        public bool PreSaveOperationCancel(object ignored)
		{
           if (_WorkOrder == null)
            {
                return false;
            }
            if (_WorkOrder.Status == (int)EnumWorkOrderStatus.Enums.Completed)
            {
                return _WorkOrder.ReopenOrder();
            }
            else
            {
                return _WorkOrder.CancelWorkOrder();
            }
		}

        public bool PreSaveOperationReopen(object ignored)
		{
			return _WorkOrder.ReopenOrder();
		}

        private void ctrlCancelOrder_Click(object sender, EventArgs e)
		{
		    // Open and InProgress orders are cancelled, with a confirmation only when pick or put
		    // lines exist. Completed orders are reopened. Every other status asks first, then
		    // cancels.
		    switch (_WorkOrder.Status)
		    {
		        case (int)EnumWorkOrderStatus.Enums.Open:
		        case (int)EnumWorkOrderStatus.Enums.InProgress:
		            if (_WorkOrder.WorkOrderPickLineList.Count > 0 || _WorkOrder.WorkOrderPutLineList.Count > 0)
		            {
                        if (Rapid.Base.DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Cancelling the work order will delete all the pick/put-away information.  Continue?") == PopupDialogResult.Cancel)
                        {
                            return;
                        }
		            }
		            CancelOrder();
		            break;
		        case (int)EnumWorkOrderStatus.Enums.Completed:
		            ReopenOrder();
		            break;
		        default:
		            if (Rapid.Base.DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Cancelling the completed work order will reverse all inventory movements.  Continue?") == PopupDialogResult.Cancel)
		            {
		                return;
		            }
		            CancelOrder();
		            break;
		    }
		}

        private void ReopenOrder()
        {
            var saveMessages = new SaveMessages("Re-opening Work Order...", null, "Work Order is Re-opened!",
                                                "Failed to re-open Work Order.  Changes are NOT saved.  Please try again.");
            SaveRecord(PreSaveOperationReopen, null, saveMessages, true);
        }

        public void CancelOrder()
        {
            var saveMessages = new SaveMessages("Cancelling Work Order...", null, "Work Order is Cancelled!",
                                                "Failed to cancel Work Order.  Changes are NOT saved.  Please try again.");
            SaveRecord(PreSaveOperationCancel, null, saveMessages, true);
        }
        #endregion
        
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            InitCustomFields();
            RefreshCurrencyFormatting();
        }

        #region Back Order To PO Button

        /// <summary>
        /// Update the current tooltip to reflect any out of stock situation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void quantityStructDataGridViewTextBoxColumn_CurrentTooltipNeeded(object sender, CtrlDGVDropdownQuantityColumn.CurrentTooltipNeededEventArgs args)
        {
            args.Tooltip = GetCurrentTooltip(args.Value);
        }

        /// <summary>
        /// Return an appropriate tooltip for the given value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetCurrentTooltip(object value)
        {
            // A status icon other than None marks a shortage. Anything else gets an empty tooltip.
            if (value is QuantityUomStruct)
            {
                EnumStatusIcon status = ((QuantityUomStruct)value).StatusIcon;
                if (status != EnumStatusIcon.None)
                {
                    return LanguageHelper.GetResource("Not enough stock for the raw materials of this work order.  Right click for options.");
                }
            }
            return "";
        }

        /// <summary>
        /// Capture right clicks on cells in the gridview of Out-of-Stock items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlWorkOrderLineTable_MouseUp(object sender, MouseEventArgs e)
        { 
            //only respond to mouse down clicks of the right mouse button on RenrenexDataGridViews
            if (!(sender is RenrenexDataGridView) || e.Button != MouseButtons.Right)
                return;

            // identify the member of the grid the mouse was over...
            RenrenexDataGridView gridView = (RenrenexDataGridView)sender;
            DataGridView.HitTestInfo hit = gridView.HitTest(e.X, e.Y);

            //only act if the item was a cell (type is cell or none, but not row or column or border stuff)
            //and if the cell is in a quantity UOM column and if the cell is in a row that exists
            if (hit.Type == DataGridViewHitTestType.Cell &&
                 hit.ColumnIndex < gridView.Columns.Count &&
                 gridView.Columns[hit.ColumnIndex].ValueType == typeof(QuantityUomStruct) &&
                 hit.RowIndex < gridView.Rows.Count)
            {
                // The out-of-stock menu opens only for bound work order lines with a status icon.
                WorkOrderLine line = gridView.Rows[hit.RowIndex].DataBoundItem as WorkOrderLine;
                if (line == null || line.StatusIcon == EnumStatusIcon.None)
                    return;

                //ok, this cell should have the menu available; 
                //we can't select the cell, because it will cause the errors
                
                
                //so we know ok to use mouse position rect to position pop-up
                menuOutOfStock.Show(gridView, new Point(e.X, e.Y));
            }
        }

        private void createPurchaseOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackOrderToPO();
        }

        private void treeCreatePurchaseOrderMenuItem_Click(object sender, EventArgs e)
        {
            BackOrderToPO();
        }

        private void BackOrderToPO()
        {
            // Pending grid edits are committed first so BackOrderToPO reads the current line
            // values.
            EndEditToDatabinding();
            //gather outstanding back orders
            List<PurchaseOrder> poPackList = _WorkOrder.BackOrderToPO();
            // Nothing to order means no window is opened and no message is shown.
            if (poPackList == null || !poPackList.Any())
                return;

            if (poPackList.Count == 0)
            {
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "No products need to be back ordered.");
                return;
            }

            //add to screen
            FmNewRootWindow rootWindow = FmNewRootWindow.Instance;
            // Each purchase order opens in its own window. This control subscribes to that
            // window's inventory updates so its cache reloads when the PO changes stock.
            foreach (PurchaseOrder po in poPackList)
            {
                CtrlPurchaseOrder ctrlPO = (CtrlPurchaseOrder)rootWindow.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewPO);
                ctrlPO.SuspendLayout();
                ctrlPO.Show(Base.ShowPanel.PartialListingWithDetails);
                ctrlPO.ShowRecord(po);
                ListenForInventoryUpdates(ctrlPO.Form);
                ctrlPO.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Subscribe to another form -- presumably a PO window -- to listen for its inventory updates.
        /// Used to connect to PO windows open by the user working on this WO, so WO and PO windows
        /// don't step on each other's changes
        /// </summary>
        private void ListenForInventoryUpdates(IInventoryUpdated sender)
        {
            sender.Subscribe(InventoryUpdated);
        }

        /// <summary>
        /// Event handler to update our copy of the inventory table when another form edits that table
        /// </summary>
        internal void InventoryUpdated(object sender, EventArgs e)
        {
            // Notifications raised by this control itself are ignored, so its own changes do not
            // trigger a reload.
            if (sender != (object)this)
            {
                _WorkOrder.InitInventoryCache();
            }
        }


        /// <summary>
        /// see which work order lines are out of stock
        /// </summary>
        /// <returns></returns>
        private bool ShowBackOrderToPO()
        {
            // True as soon as any raw material line has a status icon. This decides whether the
            // tree menu offers purchase order creation.
            foreach (WorkOrderLine wol in _WorkOrder.AllRawMaterialLines())
            {
                if (wol.StatusIcon != EnumStatusIcon.None)
                {
                    return true;
                }
            }
            return false;
        }

        private void ctrlTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //only show the node if the right button was pressed
            if (e.Button != MouseButtons.Right || !EnableMostControls())
                return;

            treeCreatePurchaseOrderMenuItem.Visible = ShowBackOrderToPO();
            // Add item is offered only on line nodes. The root node carries the WorkOrder, not a
            // line.
            addItemToolStripMenuItem.Visible = (e.Node != null) && (e.Node.Tag as WorkOrderLine != null);
            UILanguage.UpdateContextMenuStrip(contextMenuComponentTree);
            contextMenuComponentTree.Show(ctrlTreeView, e.X, e.Y);
        }

        private void addItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddSubProduct(ctrlTreeView.SelectedNode);
        }

        private void addFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddSubProduct(_RootNode);
        }

        private void removeItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSubProduct(ctrlTreeView.SelectedNode);
        }

        private void showProductDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = ctrlTreeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            WorkOrderLine wol = selectedNode.Tag as WorkOrderLine;
            // Lines without a positive ProdId have no product to open.
            if (wol == null || wol.ProdId <= 0)
            {
                return;
            }

            // The product window opens only for users holding the product view right.
            if (!CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_Product_View))
            {
                ((IFormWithStatusBar)ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Error, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            var ctrlNewProd = (CtrlProduct)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_NewProduct);
            ctrlNewProd.Show(ShowPanel.PartialListingWithDetails);
            ctrlNewProd.ParentForm.Activate();
            ctrlNewProd.ShowItem(wol.ProdId, true, true);
        }
        #endregion

        private void suggestItems_Click(object sender, EventArgs e)
        {
            // Suggested lines are added to the model, so the tree and table are rebuilt to show
            // them.
            WithoutNewRows(_WorkOrder.CreateLowStockFinishedProducts, ctrlWorkOrderLineTable);
            DisplayTreeInterface(_WorkOrder);
            RefreshItemTable();
        }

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

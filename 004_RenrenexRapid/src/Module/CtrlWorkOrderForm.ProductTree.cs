/*
 * Provides the work order form's pick list and put away printing, its prompt to save before
 * navigating away, its tab status icons, its attachment button and the product tree that mirrors
 * the nested work order lines. Both print paths follow the same sequence: start the status bar,
 * build column widths from the on-screen grid, build a generic document, then preview, save or
 * print it. The tree is built in full by DisplayTreeInterface into the shared _RootNode. Grid row
 * and cell events then patch only the selected node's children. Selecting a tree node rebinds the
 * line grid and the quantity and product editors to that node's line, or to the top-level lines
 * when no line is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Csla.Security;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlWorkOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
	{
		#region @@@ Methods @@@
		/// <summary>
		/// The same preview form does all three tasks. It is shown only for PRINT_PREVIEW and stays
		/// hidden while it saves or prints. Column widths start from the pick grid, are overlaid by
		/// LoadDocumentWidths, and columns below the threshold are hidden before the document is
		/// built, so the printed layout depends on all three steps in this order.
		/// </summary>
		public void PrintRefreshDataInPickList(EnumPrintTask action)
		{
			// The status bar is reached through the parent form cast to IFormWithStatusBar, so any
			// parent form must implement that interface.
			if ( this.ParentForm != null )
				((IFormWithStatusBar)this.ParentForm).StartProgressBar(LanguageHelper.GetMessage(
							action == EnumPrintTask.PRINT_TO_FILE ? MessageTemplate.StartExportingDocument : MessageTemplate.StartPrintingDocument,"Work Order Pick List",""));
					
			var formToShow = new FmBasePrintPreview();

         if ( action == EnumPrintTask.PRINT_PREVIEW )
            formToShow.Show();
         else
            formToShow.Hide();
         
			 var workOrderDoc = new PrintWorkOrder(_WorkOrder);
			 var columnInfo = GetPrintedDocumentColumnWidthPickList();	
			  columnInfo.LoadDocumentWidths();
              columnInfo.HideBelowThreshold();
             var genericDocument = workOrderDoc.GetGenericDocBOForPickList(columnInfo);
			   if ( !PreparePrintedDocument(this.ParentForm, prtGenericDoc, genericDocument) ) 
				{ formToShow.Dispose(); formToShow = null; return; }
					
			// The file name is "WorkOrderPickList-" followed by the work order number.
			formToShow.LoadDocument(prtGenericDoc, "WorkOrderPickList-" + _WorkOrder.WorkOrderNumber);

         // PRINT_PREVIEW matches neither branch and leaves the shown form open for the user.
         if (action == EnumPrintTask.PRINT_TO_FILE)
            formToShow.SaveDoc();
         else if (action == EnumPrintTask.PRINT)
            formToShow.PrintDoc();

			if ( this.ParentForm != null )
				((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.SUCCESS, 
							LanguageHelper.GetMessage( action == EnumPrintTask.PRINT_TO_FILE ? MessageTemplate.FinishExportingDocument : MessageTemplate.FinishPrintingDocument,"Work Order Pick List",""));
		}

		public void SavePrintedDocumentColumnWidthPickList(Object sender, EventArgs e)
		{
			// Saves under the same "WorkOrderPickList" key that
			// GetPrintedDocumentColumnWidthPickList passes, so later prints of this document pick
			// the saved widths up.
			PrintedDocumentColumnsCache.Instance.SaveColumnWidths("WorkOrderPickList", GetPrintedDocumentColumnWidthPickList().Columns.ToArray());
		}
		
		public void ClearPrintedDocumentColumnWidthPickList(Object sender, EventArgs e)
		{
			PrintedDocumentColumnsCache.Instance.ClearColumnWidths("WorkOrderPickList");
		}
			
		/// <summary>
		/// Maps pick grid columns 0 to 4, by position, to the five named document columns. This
		/// assumes the grid keeps at least five columns in this order; reordering them changes
		/// which width each printed column gets.
		/// </summary>
		private PrintedDocumentColumns GetPrintedDocumentColumnWidthPickList()
		{
			return new PrintedDocumentColumns(new List<PrintedDocumentColumnInfo>(new PrintedDocumentColumnInfo[] {
			                                  	new PrintedDocumentColumnInfo("Name", ctrlPickTable.Columns[0].Width),
			                                  	new PrintedDocumentColumnInfo("Description", ctrlPickTable.Columns[1].Width),
			                                  	new PrintedDocumentColumnInfo("Quantity", ctrlPickTable.Columns[2].Width),
			                                  	new PrintedDocumentColumnInfo("Location", ctrlPickTable.Columns[3].Width),
			                                  	new PrintedDocumentColumnInfo("Sublocation", ctrlPickTable.Columns[4].Width) }), "WorkOrderPickList");
		}			                                  					

		/// <summary>
		/// EndEditToDatabinding runs first so a cell still being edited is committed before the
		/// document reads the work order. The usage action is queued only when ConfigureGenericDoc
		/// returns true, and it is recorded as Export for PRINT_TO_FILE and as Print otherwise.
		/// </summary>
		private void PrintPutAway( EnumPrintTask action )
		{
			this.EndEditToDatabinding();

			bool result = this.ConfigureGenericDoc();
			if (result)
			{
				this.PrintRefreshDataInPutAway( action );
				UsageTracker.Instance.QueueUpPerformedAction(
					UsageTracker.Module.Inventory,
					UsageTracker.Entity.Inv_WorkOrder,
					action == EnumPrintTask.PRINT_TO_FILE ? UsageTracker.Action.Export : UsageTracker.Action.Print,"Work Order Put Away");			
			}
		}

		/// <summary>
		/// Mirrors PrintRefreshDataInPickList step by step, but uses the put away grid widths, the
		/// put away document builder and the "WorkOrderPutAway" names.
		/// </summary>
		public void PrintRefreshDataInPutAway( EnumPrintTask action )
		{
			if ( this.ParentForm != null )
				((IFormWithStatusBar)this.ParentForm).StartProgressBar(LanguageHelper.GetMessage(
							action == EnumPrintTask.PRINT_TO_FILE ? MessageTemplate.StartExportingDocument : MessageTemplate.StartPrintingDocument,
							"Work Order Put Away", ""));

			var formToShow = new FmBasePrintPreview();

			if ( action == EnumPrintTask.PRINT_PREVIEW )
            formToShow.Show();
         else
            formToShow.Hide();
         
			 var workOrderDoc = new PrintWorkOrder(_WorkOrder);
			 var columnInfo = GetPrintedDocumentColumnWidthPutAway();	
             columnInfo.LoadDocumentWidths();
             columnInfo.HideBelowThreshold();
             var genericDocument = workOrderDoc.GetGenericDocBOForPutAway(columnInfo);
			   if ( !PreparePrintedDocument(this.ParentForm, prtGenericDoc, genericDocument) ) 
				{ formToShow.Dispose(); formToShow = null; return; }
					
			formToShow.LoadDocument(prtGenericDoc, "WorkOrderPutAway-" + _WorkOrder.WorkOrderNumber);

         if (action == EnumPrintTask.PRINT_TO_FILE)
            formToShow.SaveDoc();
         else if (action == EnumPrintTask.PRINT)
            formToShow.PrintDoc();

			if ( this.ParentForm != null )
				((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.SUCCESS, 
							LanguageHelper.GetMessage( action == EnumPrintTask.PRINT_TO_FILE ? MessageTemplate.FinishExportingDocument : MessageTemplate.FinishPrintingDocument, "Work Order Put Away", ""));
		}
		
		public void SavePrintedDocumentColumnWidthPutAway(Object sender, EventArgs e)
		{
			// The cache key must match the one passed in GetPrintedDocumentColumnWidthPutAway for
			// the saved widths to be found again.
			PrintedDocumentColumnsCache.Instance.SaveColumnWidths("WorkOrderPutAway", GetPrintedDocumentColumnWidthPutAway().Columns.ToArray());
		}
		
		public void ClearPrintedDocumentColumnWidthPutAway(Object sender, EventArgs e)
		{
			PrintedDocumentColumnsCache.Instance.ClearColumnWidths("WorkOrderPutAway");
		}
			
		/// <summary>
		/// Reads widths by position from ctrlPutTable columns 0 to 4, with the same column order
		/// assumption as the pick list version.
		/// </summary>
		private PrintedDocumentColumns GetPrintedDocumentColumnWidthPutAway()
		{
			return new PrintedDocumentColumns(new List<PrintedDocumentColumnInfo>(new PrintedDocumentColumnInfo[] {
			                                  	new PrintedDocumentColumnInfo("Name", ctrlPutTable.Columns[0].Width),
			                                  	new PrintedDocumentColumnInfo("Description", ctrlPutTable.Columns[1].Width),
			                                  	new PrintedDocumentColumnInfo("Quantity", ctrlPutTable.Columns[2].Width),
			                                  	new PrintedDocumentColumnInfo("Location", ctrlPutTable.Columns[3].Width),
			                                  	new PrintedDocumentColumnInfo("Sublocation", ctrlPutTable.Columns[4].Width) }), "WorkOrderPutAway");
		}
		public bool AllowNavigateAway()
		{
			// Passes true for autoSaveEvenForNew, so leaving by navigation also offers to save a
			// record that has never been saved.
			return this.PromptOrAutoSave(this.ParentForm, true);
		}

		public bool PromptOrAutoSave(System.Windows.Forms.Form parentForm, bool autoSaveEvenForNew)
		{
			// Pending grid edits are committed first so IsDirty reflects them.
			this.EndEditToDatabinding();

			// While the full listing is showing, no detail record is being edited, so leaving is
			// allowed at once.
			if (((CtrlWorkOrder)_ParentListing).NowShowing == ShowPanel.FullListing)
				return true;

			if (_WorkOrder != null)
				this.UpdateStickiesToObject();

			// No prompt is shown and leaving is allowed when any of these hold: there is no work
			// order; it is new and new records are excluded; nothing changed; there is a data
			// conflict; or a later version exists. For example, Version 3 with MaxVersion 5
			// returns true unsaved, while MaxVersion 0 skips the version test.
			if ((_WorkOrder == null) ||
                ((_WorkOrder.IsNew && (!autoSaveEvenForNew))) ||
					 (!_WorkOrder.IsDirty) ||
					 (_WorkOrder.HasDataConflict) ||
					 ((_WorkOrder.MaxVersion > 0) && (_WorkOrder.Version != _WorkOrder.MaxVersion))
					 )
				return true;

			// Save allows leaving only as far as AllowNavigateAwayAfterSave judges the SaveRecord
			// result. Cancel and any unlisted choice keep the user on the record.
			switch (UIHelper.PromptOrAutoSave(this.ParentForm, _WorkOrder))
			{
				case UIHelper.NavigationChoices.Save:
					return UIHelper.AllowNavigateAwayAfterSave(this.ParentForm, this.SaveRecord());

				case UIHelper.NavigationChoices.DontSave:
					return true;

				case UIHelper.NavigationChoices.Cancel:
				default:
					return false;
			}
		}

		public object CurrentShowingId
		{
			get { return _CurrentShowingId; }
		}

		/// <summary>
		/// Icon indexes come from the tab control's image list. Cancelled sets 0 and completed sets
		/// 2 on every tab. Otherwise the order tab shows 0 with no top-level nodes and 1 with some.
		/// The pick and put tabs show 1 when empty, 2 when full and 0 in between. The open case
		/// reads _RootNode, so the tree must be built first.
		/// </summary>
		private void ChangeTabsIcon()
		{
			if (_WorkOrder.Status == ((int)EnumWorkOrderStatus.Enums.Cancelled))
			{
				foreach (TabPage tabPage in this.tabControl1.TabPages)
				{
					tabPage.ImageIndex = 0;
				}
			}
			else if (_WorkOrder.Status == ((int)EnumWorkOrderStatus.Enums.Completed))
			{
				foreach (TabPage tabPage in this.tabControl1.TabPages)
				{
					tabPage.ImageIndex = 2;
				}
			}
			else
			{
				if (_RootNode.Nodes.Count == 0)
					this.tabPageOrder.ImageIndex = 0;
				else
					this.tabPageOrder.ImageIndex = 1;

				if (_WorkOrder.PickIsEmpty == true)
					this.tabPagePick.ImageIndex = 1;
				else if (_WorkOrder.PickIsFull == true)
					this.tabPagePick.ImageIndex = 2;
				else
					this.tabPagePick.ImageIndex = 0;

				if (_WorkOrder.PutIsEmpty == true)
					this.tabPagePut.ImageIndex = 1;
				else if (_WorkOrder.PutIsFull == true)
					this.tabPagePut.ImageIndex = 2;
				else
					this.tabPagePut.ImageIndex = 0;
			}
		}
		#endregion

		private void bttnAttachment_Click(object sender, EventArgs e)
		{
			// The menu item calls this handler directly, so the enabled check also blocks the menu
			// path while the button is disabled.
			if (!bttnAttachment.Enabled)
				return;

			try
			{
				// The attachment dialog receives the edit right for work orders. It is disposed
				// when the using block ends, after ShowDialog returns.
				using (FmAttachment formToShow = new FmAttachment(_WorkOrder, _WorkOrder.WorkOrderAttachmentList, ColorSchemeConstants.InventoryModuleTheme, AccessRights.INV_WorkOrder_Edit))
				{
					// The caption is refreshed on close so the count reflects attachments added or
					// removed in the dialog.
					formToShow.FormClosed += FormClosedEventHandler_FormClosed;
					formToShow.ShowDialog(base.ParentForm);
				}
			}
			catch (Exception exc)
			{
				// Any failure opening or running the dialog goes to the shared exception handler
				// instead of escaping the click event.
				StandardExceptionHandler.PublicInstance.HandleException(exc);
			}
		}

		private void FormClosedEventHandler_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.RefreshAttachmentDisplay();
		}

		private void RefreshAttachmentDisplay()
		{
			// UpdateAttachments, when not null, is counted in place of WorkOrderAttachmentList.
			// With 3 items the caption becomes the localized "Attachment" plus " (3)"; with 0 it
			// shows no count.
			int numItemToUpdate = 0;

			if (_WorkOrder.UpdateAttachments != null)
				numItemToUpdate = _WorkOrder.UpdateAttachments.Count;
			else
				numItemToUpdate = _WorkOrder.WorkOrderAttachmentList.Count;

			this.bttnAttachment.Text = LanguageHelper.GetResource("Attachment");

			if (numItemToUpdate > 0)
				bttnAttachment.Text += " (" + numItemToUpdate + ")";
		}

		private void addAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.bttnAttachment_Click(sender, e);
		}

        #region Tree interface
        /// <summary>
        /// The root node is tagged with the WorkOrder itself, not a line. Other methods rely on
        /// this: a WorkOrderLine tag marks a line node, and a WorkOrder tag marks the root.
        /// </summary>
        private TreeNode BuildTreeStructure(WorkOrder wo, WorkOrderLine lineToSelect, out TreeNode nodeToSelect) {
            TreeNode rootNode = new TreeNode(LanguageHelper.GetResource("Finished Products"));
            rootNode.Tag = wo;
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = rootNode.ImageIndex;

            BuildTreeStructureHelper(wo.WorkOrderLineList, rootNode, lineToSelect, out nodeToSelect);

            return rootNode;
        }

        /// <summary>
        /// Builds one child node per line, depth first, and recurses into each line's own
        /// sub-lines. nodeToSelect is set when a line equals lineToSelect. A match among direct
        /// children overwrites the result, while a deeper match only fills it when it is still
        /// empty. With lineToSelect null no node is ever matched.
        /// </summary>
        private void BuildTreeStructureHelper(WorkOrderLineList list, TreeNode node, WorkOrderLine lineToSelect, out TreeNode nodeToSelect) {
            nodeToSelect = null;
            foreach (WorkOrderLine sub in list) {
                TreeNode tn = NewNodeFromLine(sub);
                node.Nodes.Add(tn);
                if (sub == lineToSelect)
                    nodeToSelect = tn;

                TreeNode foundNode;
                BuildTreeStructureHelper(sub.WorkOrderLineList, tn, lineToSelect, out foundNode);
                if (nodeToSelect == null && foundNode != null) {
                    nodeToSelect = foundNode;
                }
            }
        }

        private TreeNode NewNodeFromLine(WorkOrderLine line) {
            TreeNode tn = new TreeNode();
            UpdateNodeFromLine(tn, line);
            return tn;
        }

        private void UpdateNode(TreeNode node) {
            WorkOrderLine line = node.Tag as WorkOrderLine;
            if ( line != null )
                UpdateNodeFromLine(node, line);
        }

        /// <summary>
        /// Also sets the Tag, so a new node becomes findable by GetNodeFromObject. Images: 1 for a
        /// finished product; for raw material, 3 when its status icon is NEW_PICK_ITEM and 5
        /// otherwise; 2 for anything else. Text is the item name with the trimmed quantity, for
        /// example "Bolt  (qty: 4)". The selected image is kept the same so selection does not
        /// change the icon.
        /// </summary>
        private void UpdateNodeFromLine(TreeNode node, WorkOrderLine line) {
            if (line == null)
                return;

            node.Text = string.Format("{0}  (qty: {1})", line.ItemName, line.QuantityStruct.ToString().Trim());
            node.Tag = line;

            if (line.IsFinishedProduct())
                node.ImageIndex = 1;
            else if (line.IsRawMaterial()) {
                if ( line.StatusIcon == EnumStatusIcon.NEW_PICK_ITEM) {
                    node.ImageIndex = 3;
                } else {
                    node.ImageIndex = 5;
                }
            }
            else
                node.ImageIndex = 2;

            node.SelectedImageIndex = node.ImageIndex;
        }

        /// <summary>
        /// Replaces the whole tree and stores the new root in _RootNode for the other tree methods.
        /// Passing the WorkOrder selects the root, and passing a line selects its node if found.
        /// Passing null, or a line not in the tree, leaves the selection to the tree view.
        /// </summary>
        private void DisplayTreeInterface(object lineToSelect) {
            if (_WorkOrder == null)
                return;

            TreeNode foundNode;
            _RootNode = BuildTreeStructure(_WorkOrder, lineToSelect as WorkOrderLine, out foundNode);
            _RootNode.ExpandAll();
            ctrlTreeView.Nodes.Clear();
            ctrlTreeView.Nodes.Add(_RootNode);

            if (lineToSelect is WorkOrder)
                ctrlTreeView.SelectedNode = _RootNode;
            else if (foundNode != null) {
                ctrlTreeView.SelectedNode = foundNode;
            }
        }

        #region Add/Remove items 
        private void ctrlBttnAdd_Click(object sender, EventArgs e) {
            this.AddSubProduct(ctrlTreeView.SelectedNode);
        }

        private void AddSubProduct(TreeNode node) {
            // Nothing changes unless the dialog returns OK. With no selection or the root
            // selected, the new line is added at the top level. With a line node selected, it
            // becomes a sub-line of that line, and then its own sub-lines are filled from its bill
            // of materials.
            using (DlgWorkOrderAddItem dlg = new DlgWorkOrderAddItem()) {
                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK) {
                    WorkOrderLine newLine = dlg.Line;
                    // The list changes are wrapped in WithoutNewRows for the line grid, because
                    // that grid is bound to one of these lists.
                    WithoutNewRows(delegate
                    {
                        if (node == null || node == _RootNode) {
                            _WorkOrder.WorkOrderLineList.Add(newLine);
                        } else if (node.Tag is WorkOrderLine) {
                            ((WorkOrderLine)node.Tag).WorkOrderLineList.Add(newLine);
                        }
                        newLine.FillFromBom();
                    }, ctrlWorkOrderLineTable);

                    // The tree is rebuilt in full and the new line is selected, which also rebinds
                    // the grid through AfterSelect.
                    this.DisplayTreeInterface(newLine);
                }
            }
        }

        private void ctrlBttnRemove_Click(object sender, EventArgs e) {
            this.RemoveSubProduct(ctrlTreeView.SelectedNode);
        }

        private void RemoveSubProduct(TreeNode node) {
            // Only a line node with a parent can be removed. The parent's tag decides the list to
            // remove from: a parent line's sub-lines, or the work order's top-level lines.
            if (node == null || node == _RootNode || !(node.Tag is WorkOrderLine) || node.Parent == null)
                return;

            TreeNode parent = node.Parent;
            WorkOrderLineList linelist = null;
            if (parent.Tag is WorkOrderLine) {
                linelist = ((WorkOrderLine)parent.Tag).WorkOrderLineList;
            } else if (parent.Tag is WorkOrder) {
                linelist = ((WorkOrder)parent.Tag).WorkOrderLineList;
            }
            if (linelist == null)
                return;

            linelist.Remove(node.Tag as WorkOrderLine);

            // Rebuilds with no line to select, so the rebuild does not choose the selected node.
            DisplayTreeInterface(null);
        }
        #endregion
        private void ctrlTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
            RefreshItemTable();
        }

        /// <summary>
        /// Rebinds both the line grid and the single-line editors to the selected node. A null or
        /// root selection shows the top-level lines, clears the editor bindings and blanks the
        /// editors. A selected line shows its sub-lines and binds quantity and product to it.
        /// Bindings are cleared before being added, because adding a second binding for the same
        /// property fails.
        /// </summary>
        private void RefreshItemTable() {
            WorkOrderLine selectedLine = null;
            if (ctrlTreeView.SelectedNode != null) {
                selectedLine = ctrlTreeView.SelectedNode.Tag as WorkOrderLine;
            }
            if (selectedLine == null) {
                WithoutNewRows(delegate { workOrderLineListBindingSource.DataSource = _WorkOrder.WorkOrderLineList; }, ctrlWorkOrderLineTable);

                ctrlQuantity.DataBindings.Clear();
                ctrlProduct.DataBindings.Clear();
                ctrlQuantity.Value = null;
                ctrlProduct.Value = null;
                label12.Text = LanguageHelper.GetResource("Finished Products");
            }
            else {
                WithoutNewRows(delegate { workOrderLineListBindingSource.DataSource = selectedLine.WorkOrderLineList; }, ctrlWorkOrderLineTable);
                workOrderLineBindingSource.DataSource = selectedLine;

                ctrlProduct.DataBindings.Clear();
                ctrlQuantity.DataBindings.Clear();
                ctrlQuantity.DataBindings.Add(new Binding("Value", workOrderLineBindingSource, "QuantityStruct", true));
                ctrlProduct.DataBindings.Add(new Binding("Value", workOrderLineBindingSource, "ProdId", true));

                label12.Text = LanguageHelper.GetResource("Component Items");
            }

            // The refresh BOM link is offered only when the selected line's product is in the item
            // cache with a positive BomChildren count.
            bool showFetch = false;
            if (selectedLine != null) {
                var prod = ItemCacheListManager.Instance.GetObject(selectedLine.ProdId);
                showFetch = (prod != null && prod.BomChildren != null && prod.BomChildren > 0);
            }
            bool hasEditRight = CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_WorkOrder_Edit);
            int ourVersion = _WorkOrder.Version;
            int maxVersion = _WorkOrder.MaxVersion;

            // Editors are locked for the root, a cancelled or completed order, a user without the
            // edit right, or an out-of-date version. For example, Version 2 with MaxVersion 4
            // locks them. MaxVersion 0 never locks them on version grounds.
            if (
                  selectedLine == null ||
                  _WorkOrder.Status == (int)EnumWorkOrderStatus.Enums.Cancelled ||
                  _WorkOrder.Status == (int)EnumWorkOrderStatus.Enums.Completed ||
                  !hasEditRight ||
                  (ourVersion != maxVersion && maxVersion > 0)
               ) {
                ctrlQuantity.Enabled = false;
                ctrlProduct.Enabled = false;
                lnkRefreshBom.Visible = false;
            }
            else {
                ctrlQuantity.Enabled = true;
                ctrlProduct.Enabled = true;
                lnkRefreshBom.Visible = showFetch;
            }
        }

        /// <summary>
        /// Header cells report a negative row index and are ignored. A cell edit can make a line
        /// valid, so missing child nodes are added before the edited line's own node text and icon
        /// are refreshed.
        /// </summary>
        private void ctrlWorkOrderLineTable_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if ( e.RowIndex < 0 )
                return;

            var sourceTable = (RenrenexDataGridView)sender;
            WorkOrderLine line = sourceTable.Rows[e.RowIndex].DataBoundItem as WorkOrderLine;
            UpdateAddChildrenToSelectedNode();
            // If the row has no bound line, the search returns the root. UpdateNodeFromLine then
            // returns at once because the line is null.
            var node = GetNodeFromObject(line);
            if (node == null)
                return;
            UpdateNodeFromLine(node, line);
        }

        private WorkOrderLine GetObjectFromNode(TreeNode n) {
            if (n == null)
                return null;
            else
                return n.Tag as WorkOrderLine;
        }

        private WorkOrderLine GetTreeSelectedObject() {
            if (ctrlTreeView.SelectedNode == null)
                return GetObjectFromNode(_RootNode);
            else
                return GetObjectFromNode(ctrlTreeView.SelectedNode);
        }

        private TreeNode GetNodeFromObject(WorkOrderLine line) {
            return GetNodeFromObjectHelper(_RootNode, line);
        }

        /// <summary>
        /// Searches depth first and returns the first node whose tag is this line. The root's tag
        /// is not a line, so it compares as null; this means a null line matches the root.
        /// </summary>
        private TreeNode GetNodeFromObjectHelper(TreeNode node, WorkOrderLine line) {
            if (node == null)
                return null;

            if (node.Tag as WorkOrderLine == line)
                return node;

            foreach (TreeNode n in node.Nodes) {
                TreeNode found = GetNodeFromObjectHelper(n, line);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }

        private WorkOrderLineList GetCurrentlySelectedLineList() {
            // Falls back to the top-level lines when nothing is selected or the root is selected,
            // the same rule RefreshItemTable uses for the grid.
            if (ctrlTreeView.SelectedNode == null || !(ctrlTreeView.SelectedNode.Tag is WorkOrderLine))
                return _WorkOrder.WorkOrderLineList;
            return (ctrlTreeView.SelectedNode.Tag as WorkOrderLine).WorkOrderLineList;
        }

        private void ctrlWorkOrderLineTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            // figure out what the selected node is
            TreeNode parentTreeNode = ctrlTreeView.SelectedNode;
            if (parentTreeNode == null)
                parentTreeNode = _RootNode;
            if (parentTreeNode == null)
                return;

            // find out what children is needed from that node
            WorkOrderLineList parentLineList = GetWorkOrderLineList(parentTreeNode);
            // Builds the set of lines that are still present. Any child node whose line is missing
            // from it was removed through the grid.
            HashedSet<WorkOrderLine> requiredSet = new HashedSet<WorkOrderLine>();
            foreach (WorkOrderLine requiredLine in parentLineList.AllWorkOrderLines())
                requiredSet.Add(requiredLine);

            bool changedSomething = false;
            var nodesThatNeedRemovingList = new List<TreeNode>();
            foreach (TreeNode child in parentTreeNode.Nodes) {
                if (!requiredSet.Contains(child.Tag as WorkOrderLine))
                    nodesThatNeedRemovingList.Add(child);
            }
            // Removals are collected first and done in a second pass, so the node collection is
            // not changed while it is being enumerated.
            foreach (TreeNode childToRemove in nodesThatNeedRemovingList) {
                changedSomething = true;
                parentTreeNode.Nodes.Remove(childToRemove);
            }

            // Tab icons and the parent's own node text are updated only when a node actually went
            // away.
            if (changedSomething) {
                ChangeTabsIcon();

                // do the equivalent of updating this node's line again
                WorkOrderLine parentLine = parentTreeNode.Tag as WorkOrderLine;
                if (parentLine != null) {
                    UpdateNodeFromLine(parentTreeNode, parentLine);
                }
            }
        }

        private void ctrlWorkOrderLineTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            this.UpdateAddChildrenToSelectedNode();
        }

        /// <summary>
        /// Adds nodes, with their full subtrees, for lines in the selected list that have no node
        /// yet. It never removes nodes; removal is handled by the RowsRemoved handler. Lines that
        /// are not specified properly get no node until a later cell edit calls this again. The
        /// method does nothing before the tree exists or during a drag-drop.
        /// </summary>
        private void UpdateAddChildrenToSelectedNode() {
            if (_RootNode == null)
                return;

            if (isDoingDragDrop == true)
                return;

            // figure out what the selected node is
            TreeNode parentTreeNode = ctrlTreeView.SelectedNode;
            if (parentTreeNode == null)
                parentTreeNode = _RootNode;
            if (parentTreeNode == null)
                return;

            // Existing child nodes are collected by line so that a line already shown is not added
            // twice.
            HashedSet<WorkOrderLine> currentSet = new HashedSet<WorkOrderLine>();
            foreach (TreeNode child in parentTreeNode.Nodes) {
                if (child.Tag is WorkOrderLine) {
                    currentSet.Add(child.Tag as WorkOrderLine);
                }
            }

            bool changedSomething = false;
            foreach (WorkOrderLine requiredLine in GetCurrentlySelectedLineList()) {
                if (requiredLine.IsSpecifiedProperly() && !currentSet.Contains(requiredLine)) {
                    // need to add this child
                    TreeNode newChildNode = NewNodeFromLine(requiredLine);

                    // also need to recurse and build this child node's grandchildren
                    TreeNode grandChildNode;
                    // With a null line to select, the helper only builds nodes; the out value is
                    // always null and unused.
                    BuildTreeStructureHelper(requiredLine.WorkOrderLineList, newChildNode, null, out grandChildNode);

                    // it's done, so plunk it into the tree
                    parentTreeNode.Nodes.Add(newChildNode);
                    changedSomething = true;
                }
            }

            if (changedSomething) {
                ChangeTabsIcon();

                // do the equivalent of updating this node's line again
                WorkOrderLine parentLine = parentTreeNode.Tag as WorkOrderLine;
                if (parentLine != null) {
                    UpdateNodeFromLine(parentTreeNode, parentLine);
                }
            }
        }
        #endregion

        private void workOrderLineBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            // The binding source holds the line being edited in the editors. Its node text and
            // icon are refreshed whenever that line changes.
            WorkOrderLine line = workOrderLineBindingSource.DataSource as WorkOrderLine;
            TreeNode node = GetNodeFromObject(line);
            if (line == null || node == null)
                return;

            UpdateNodeFromLine(node, line);
        }

        private void lnkRefreshBom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            WorkOrderLine line = workOrderLineBindingSource.DataSource as WorkOrderLine;
            TreeNode node = GetNodeFromObject(line);
            if (line == null || node == null)
                return;

            // The sub-lines are refilled from the bill of materials inside WithoutNewRows because
            // the grid shows them. The node's children are then dropped and rebuilt from the new
            // list and expanded.
            WithoutNewRows(line.FillFromBom, ctrlWorkOrderLineTable);
            UpdateNodeFromLine(node, line);
            node.Nodes.Clear();
            TreeNode ignored;
            BuildTreeStructureHelper(line.WorkOrderLineList, node, null, out ignored);
            node.ExpandAll();
        }

        private void ctrlTreeView_MouseDown(object sender, MouseEventArgs e) {
            // Stores the press point in this control's client coordinates, not the tree view's.
            m_dragStartPoint = this.PointToClient(Control.MousePosition);
        }
	}
}

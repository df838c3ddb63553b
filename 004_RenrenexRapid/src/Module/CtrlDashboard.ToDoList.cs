using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using log4net;

namespace Renrenex.Rapid.Module {
	public partial class CtrlDashboard : UserControl, ISecuredControl {
		#region Local Functions
		/// <summary>
		/// Returns the reorder count matching the stock method currently selected in
		/// ProductsToReorderList. A null count from the command becomes 0. Any method other than
		/// QtyAvailableOnOrderBelowReorderPoint, including unknown values, falls through to the
		/// with-zeroes count.
		/// </summary>
		private int GetSelectedReorderNumberOfItems(CmdGetDashboardToDo cmd) {
			switch (ProductsToReorderList.GetSelectedReorderStockMethod()) {
				case EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPoint:
					if (cmd.ReorderAvailableOnOrderBelowReorderPointCount == null) { return 0; }
					return (int)cmd.ReorderAvailableOnOrderBelowReorderPointCount;
				case EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPointWithZeroes:
				default:
					if (cmd.ReorderAvailableOnOrderBelowReorderPointWithZeroesCount == null) { return 0; }
					return (int)cmd.ReorderAvailableOnOrderBelowReorderPointWithZeroesCount;
			}
		}

		private void AddToDoItem(ToDoItem toDoItem, int numberToDisplay, string bigText, string smallText, bool switchBigSmallLoc) {
			Label ctrlToDoItemNum = new Label();
			ctrlToDoItemNum.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			ctrlToDoItemNum.ForeColor = Color.White;
			ctrlToDoItemNum.Location = new Point(1, 1);
			ctrlToDoItemNum.Text = numberToDisplay.ToString();
			ctrlToDoItemNum.Cursor = Cursors.Hand;
			ctrlToDoItemNum.Click += new EventHandler(toDoItemPanel_Click);
			ctrlToDoItemNum.MouseEnter += new EventHandler(toDoItemPanel_MouseEnter);

			CtrlCustomPanel ctrlToDoItemNumPanel = new CtrlCustomPanel();
			ctrlToDoItemNumPanel.Size = new Size(36, 36);
			ctrlToDoItemNumPanel.Location = new Point(10, 2);
			ctrlToDoItemNumPanel.BackColor = GetToDoItemInactiveBackgroundColor(toDoItem);
			ctrlToDoItemNumPanel.Controls.Add(ctrlToDoItemNum);
			ctrlToDoItemNumPanel.Cursor = Cursors.Hand;
			ctrlToDoItemNumPanel.Tag = toDoItem;
			ctrlToDoItemNumPanel.Click += new EventHandler(toDoItemPanel_Click);
			ctrlToDoItemNumPanel.MouseEnter += new EventHandler(toDoItemPanel_MouseEnter);
			ctrlToDoItemNumPanel.MouseLeave += new EventHandler(toDoItemPanel_MouseLeave);

			// Centres the number in the badge once its font and text are set, since PreferredWidth
			// and PreferredHeight depend on both. For example, a PreferredWidth of 14 and a
			// PreferredHeight of 23 give x = (36-14)/2+1 = 12 and y = (36-23)/2 = 6 after integer
			// division.
			ctrlToDoItemNum.Location = new Point(((ctrlToDoItemNumPanel.Width - ctrlToDoItemNum.PreferredWidth) / 2) + 1, (ctrlToDoItemNumPanel.Height - ctrlToDoItemNum.PreferredHeight) / 2);
			ctrlToDoItemNum.Tag = ctrlToDoItemNumPanel;

			Label ctrlToDoBigDesc = new Label();
			ctrlToDoBigDesc.AutoSize = true;
			ctrlToDoBigDesc.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			ctrlToDoBigDesc.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlToDoBigDesc.Location = new Point(60, 12);
			ctrlToDoBigDesc.Text = LanguageHelper.GetResource(bigText);
			ctrlToDoBigDesc.Cursor = Cursors.Hand;
			ctrlToDoBigDesc.Tag = ctrlToDoItemNumPanel;
			ctrlToDoBigDesc.Click += new EventHandler(toDoItemPanel_Click);
			ctrlToDoBigDesc.MouseEnter += new EventHandler(toDoItemPanel_MouseEnter);
			ctrlToDoBigDesc.MouseLeave += new EventHandler(toDoItemPanel_MouseLeave);

			Label ctrlToDoSmallDesc = new Label();
			ctrlToDoSmallDesc.AutoSize = true;
			ctrlToDoSmallDesc.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			ctrlToDoSmallDesc.ForeColor = Color.FromArgb(90, 90, 90);
			// The regular label starts where the bold label's preferred text width ends, so the
			// two read as one line starting at x = 60.
			ctrlToDoSmallDesc.Location = new Point(ctrlToDoBigDesc.Location.X + ctrlToDoBigDesc.PreferredWidth, 12);
			ctrlToDoSmallDesc.Text = LanguageHelper.GetResource(smallText);
			ctrlToDoSmallDesc.Cursor = Cursors.Hand;
			ctrlToDoSmallDesc.Tag = ctrlToDoItemNumPanel;
			ctrlToDoSmallDesc.Click += new EventHandler(toDoItemPanel_Click);
			ctrlToDoSmallDesc.MouseEnter += new EventHandler(toDoItemPanel_MouseEnter);
			ctrlToDoSmallDesc.MouseLeave += new EventHandler(toDoItemPanel_MouseLeave);

			// When switched, the regular text comes first at x = 60 and the bold text follows
			// right after its preferred width.
			if (switchBigSmallLoc) {
				ctrlToDoSmallDesc.Location = new Point(60, 12);
				ctrlToDoBigDesc.Location = new Point(ctrlToDoSmallDesc.Location.X + ctrlToDoSmallDesc.PreferredWidth, 12);
			}

			CtrlCustomPanel newPanel = new CtrlCustomPanel();
			newPanel.Height = 40;
			newPanel.Controls.Add(ctrlToDoSmallDesc);
			newPanel.Controls.Add(ctrlToDoBigDesc);
			newPanel.Controls.Add(ctrlToDoItemNumPanel);
			newPanel.Dock = DockStyle.Top;
			// The row panel's Tag also points to the badge. The handlers treat a sender whose Tag
			// is a CtrlCustomPanel as a child, not as the badge itself.
			newPanel.Tag = ctrlToDoItemNumPanel;
			newPanel.Cursor = Cursors.Default;
			newPanel.BackColor = Color.White;

			ctrlToDoListPanel.Controls.Add(newPanel);

			ToDoItemPanels.Add(toDoItem, ctrlToDoItemNumPanel);
		}

		/// <summary>
		/// Gives the resting badge colour for an item's family (sales orders, purchase orders,
		/// reorder, work orders, count sheets). Items not listed get Color.Transparent.
		/// </summary>
		private Color GetToDoItemInactiveBackgroundColor(ToDoItem toDoItem) {
			switch (toDoItem) {
				case ToDoItem.SOSummary:
				case ToDoItem.SOQuoteCount:
				case ToDoItem.SOOpen:
				case ToDoItem.SOInProgress:
				case ToDoItem.SOFullyShipped:
				case ToDoItem.SOInvoiced:
					return Color.FromArgb(121, 191, 0);
				case ToDoItem.POSummary:
				case ToDoItem.POOpen:
				case ToDoItem.POInProgress:
				case ToDoItem.POFullyReceived:
					return Color.FromArgb(255, 192, 0);
				case ToDoItem.ReorderSummary:
					return Color.FromArgb(3, 116, 229);
				case ToDoItem.WOSummary:
				case ToDoItem.WOOpen:
				case ToDoItem.WOInProgress:
					return Color.FromArgb(0, 148, 249); //#0094F9
				case ToDoItem.CSSummary:
				case ToDoItem.CSOpen:
				case ToDoItem.CSInProgress:
					return Color.FromArgb(0, 168, 252); //#00A8FC
			}
			return Color.Transparent;
		}

		/// <summary>
		/// Gives the hover colour, a lighter shade of the family's resting colour. Items not listed
		/// get Color.Transparent. The reorder hover shade (0,168,252) equals the count-sheet
		/// resting shade.
		/// </summary>
		private Color GetToDoItemActiveBackgroundColor(ToDoItem toDoItem) {
			switch (toDoItem) {
				case ToDoItem.SOSummary:
				case ToDoItem.SOQuoteCount:
				case ToDoItem.SOOpen:
				case ToDoItem.SOInProgress:
				case ToDoItem.SOFullyShipped:
				case ToDoItem.SOInvoiced:
					return Color.FromArgb(166, 216, 57);
				case ToDoItem.POSummary:
				case ToDoItem.POOpen:
				case ToDoItem.POInProgress:
				case ToDoItem.POFullyReceived:
					return Color.FromArgb(255, 214, 41);
				case ToDoItem.ReorderSummary:
					return Color.FromArgb(0, 168, 252);
				case ToDoItem.WOSummary:
				case ToDoItem.WOOpen:
				case ToDoItem.WOInProgress:
					return Color.FromArgb(21, 177, 255); //#15B1FF
				case ToDoItem.CSSummary:
				case ToDoItem.CSOpen:
				case ToDoItem.CSInProgress:
					return Color.FromArgb(80, 197, 255); //#50C5FF
			}
			return Color.Transparent;
		}

		/// <summary>
		/// Highlights the row under the mouse. The sender may be the badge, one of its labels or
		/// the row panel; the code resolves it to the badge, restores the previously highlighted
		/// badge, then records the new one. SuspendLayout and ResumeLayout(false) batch the colour
		/// changes without forcing a layout pass.
		/// </summary>
		private void toDoItemPanel_MouseEnter(object sender, EventArgs e) {
			ctrlToDoListPanel.SuspendLayout();
			CtrlCustomPanel newActive = sender as CtrlCustomPanel;
			if (newActive == null || newActive.Tag is CtrlCustomPanel) {
				newActive = ((Control)sender).Tag as CtrlCustomPanel;
			}
			if (currentActiveToDo != null) {
				currentActiveToDo.ForeColor = Color.FromArgb(90, 90, 90);
				currentActiveToDo.BackColor = GetToDoItemInactiveBackgroundColor((ToDoItem)(currentActiveToDo.Tag));
			}
			ctrlToDoNumCSLbl.ForeColor = Color.Black;
			newActive.BackColor = GetToDoItemActiveBackgroundColor((ToDoItem)(newActive.Tag));
			currentActiveToDo = newActive;
			ctrlToDoListPanel.ResumeLayout(false);
		}

		/// <summary>
		/// Restores whichever badge is recorded in currentActiveToDo and clears it, so a later
		/// enter or click does not restore it twice. Moving between controls of the same row raises
		/// a leave and then an enter, which re-highlights the row.
		/// </summary>
		private void toDoItemPanel_MouseLeave(object sender, EventArgs e) {
			ctrlToDoListPanel.SuspendLayout();
			CtrlCustomPanel newActive = sender as CtrlCustomPanel;
			if (newActive == null || newActive.Tag is CtrlCustomPanel) {
				newActive = ((Control)sender).Tag as CtrlCustomPanel;
			}
			if (currentActiveToDo != null) {
				currentActiveToDo.ForeColor = Color.FromArgb(90, 90, 90);
				currentActiveToDo.BackColor = GetToDoItemInactiveBackgroundColor((ToDoItem)(currentActiveToDo.Tag));
				currentActiveToDo = null;
			}
			ctrlToDoListPanel.ResumeLayout(false);
		}

		private void toDoItemPanel_Click(object sender, EventArgs e) {
			CtrlCustomPanel ctrlToDoPanel = sender as CtrlCustomPanel;
			if (ctrlToDoPanel == null || ctrlToDoPanel.Tag is CtrlCustomPanel) {
				ctrlToDoPanel = ((Control)sender).Tag as CtrlCustomPanel;
			}

			DoToDoItem(((ToDoItem)(ctrlToDoPanel.Tag)));
		}

		/// <summary>
		/// Clears any row highlight, then opens the list that matches the item. Each case asks the
		/// root window for a focused new tab; if it returns null, the method returns without
		/// filtering. Otherwise it passes the statuses to show. Summary items pass every status the
		/// family lists, and the others pass a single status. Items with no case do nothing.
		/// </summary>
		private void DoToDoItem(ToDoItem toDo) {
			if (currentActiveToDo != null) {
				currentActiveToDo.ForeColor = Color.FromArgb(90, 90, 90);
				currentActiveToDo.BackColor = GetToDoItemInactiveBackgroundColor((ToDoItem)(currentActiveToDo.Tag));
				currentActiveToDo = null;
			}
			switch (toDo) {
				case ToDoItem.SOSummary: {
						// The sales-order summary filters on all five statuses counted by the SO
						// rows: Quote, Open, InProgress, FullyShipped and Invoiced.
						CtrlSalesOrder salesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
						if (salesOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumSalesOrderStatus.Enums.Quote);
						statusList.Add((int)EnumSalesOrderStatus.Enums.Open);
						statusList.Add((int)EnumSalesOrderStatus.Enums.InProgress);
						statusList.Add((int)EnumSalesOrderStatus.Enums.FullyShipped);
						statusList.Add((int)EnumSalesOrderStatus.Enums.Invoiced);
						salesOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.SOQuoteCount: {
						CtrlSalesOrder salesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
						if (salesOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumSalesOrderStatus.Enums.Quote);
						salesOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.SOOpen: {
						CtrlSalesOrder salesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
						if (salesOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumSalesOrderStatus.Enums.Open);
						salesOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.SOInProgress: {
						CtrlSalesOrder salesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
						if (salesOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumSalesOrderStatus.Enums.InProgress);
						salesOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.SOFullyShipped: {
						CtrlSalesOrder salesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
						if (salesOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumSalesOrderStatus.Enums.FullyShipped);
						salesOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.SOInvoiced: {
						CtrlSalesOrder salesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_SOList, FmNewRootWindow.TabAction.NewTabFocused);
						if (salesOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumSalesOrderStatus.Enums.Invoiced);
						salesOrder.UpdateSearchStatus(statusList, true);
					}
					break;

				case ToDoItem.POSummary: {
						// The purchase-order summary covers Open, InProgress and ReceivedInFull,
						// the three statuses of the PO rows.
						CtrlPurchaseOrder purchaseOrder = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_POList, FmNewRootWindow.TabAction.NewTabFocused);
						if (purchaseOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumPurchaseOrderStatus.Enums.Open);
						statusList.Add((int)EnumPurchaseOrderStatus.Enums.InProgress);
						statusList.Add((int)EnumPurchaseOrderStatus.Enums.ReceivedInFull);
						purchaseOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.POOpen: {
						CtrlPurchaseOrder purchaseOrder = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_POList, FmNewRootWindow.TabAction.NewTabFocused);
						if (purchaseOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumPurchaseOrderStatus.Enums.Open);
						purchaseOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.POInProgress: {
						CtrlPurchaseOrder purchaseOrder = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_POList, FmNewRootWindow.TabAction.NewTabFocused);
						if (purchaseOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumPurchaseOrderStatus.Enums.InProgress);
						purchaseOrder.UpdateSearchStatus(statusList, true);
					}
					break;
				case ToDoItem.POFullyReceived: {
						CtrlPurchaseOrder purchaseOrder = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_POList, FmNewRootWindow.TabAction.NewTabFocused);
						if (purchaseOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumPurchaseOrderStatus.Enums.ReceivedInFull);
						purchaseOrder.UpdateSearchStatus(statusList, true);
					}
					break;

				case ToDoItem.WOSummary: {
						// Work-order cases call UpdateSearchStatus with only the list, and then
						// switch the control to its full listing panel.
						CtrlWorkOrder ctrlWorkOrder = (CtrlWorkOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_WorkOrder, FmNewRootWindow.TabAction.NewTabFocused);
						if (ctrlWorkOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumWorkOrderStatus.Enums.Open);
						statusList.Add((int)EnumWorkOrderStatus.Enums.InProgress);
						ctrlWorkOrder.UpdateSearchStatus(statusList);
						ctrlWorkOrder.Show(ShowPanel.FullListing);
					}
					break;
				case ToDoItem.WOOpen: {
						CtrlWorkOrder ctrlWorkOrder = (CtrlWorkOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_WorkOrder, FmNewRootWindow.TabAction.NewTabFocused);
						if (ctrlWorkOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumWorkOrderStatus.Enums.Open);
						ctrlWorkOrder.UpdateSearchStatus(statusList);
						ctrlWorkOrder.Show(ShowPanel.FullListing);
					}
					break;
				case ToDoItem.WOInProgress: {
						CtrlWorkOrder ctrlWorkOrder = (CtrlWorkOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_WorkOrder, FmNewRootWindow.TabAction.NewTabFocused);
						if (ctrlWorkOrder == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumWorkOrderStatus.Enums.InProgress);
						ctrlWorkOrder.UpdateSearchStatus(statusList);
						ctrlWorkOrder.Show(ShowPanel.FullListing);
					}
					break;

				case ToDoItem.CSSummary: {
						// Count-sheet cases follow the work-order pattern: set the status filter,
						// then show the full listing.
						CtrlCountSheet ctrlCountSheet = (CtrlCountSheet)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_CountSheet, FmNewRootWindow.TabAction.NewTabFocused);
						if (ctrlCountSheet == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumCountSheetStatus.Enums.Open);
						statusList.Add((int)EnumCountSheetStatus.Enums.InProgress);
						ctrlCountSheet.UpdateSearchStatus(statusList);
						ctrlCountSheet.Show(ShowPanel.FullListing);
					}
					break;
				case ToDoItem.CSOpen: {
						CtrlCountSheet ctrlCountSheet = (CtrlCountSheet)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_CountSheet, FmNewRootWindow.TabAction.NewTabFocused);
						if (ctrlCountSheet == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumCountSheetStatus.Enums.Open);
						ctrlCountSheet.UpdateSearchStatus(statusList);
						ctrlCountSheet.Show(ShowPanel.FullListing);
					}
					break;
				case ToDoItem.CSInProgress: {
						CtrlCountSheet ctrlCountSheet = (CtrlCountSheet)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_CountSheet, FmNewRootWindow.TabAction.NewTabFocused);
						if (ctrlCountSheet == null) {
							return;
						}
						List<int> statusList = new List<int>();
						statusList.Add((int)EnumCountSheetStatus.Enums.InProgress);
						ctrlCountSheet.UpdateSearchStatus(statusList);
						ctrlCountSheet.Show(ShowPanel.FullListing);
					}
					break;

				case ToDoItem.ReorderSummary:
					// The reorder tab receives the currently selected reorder method as an extra
					// argument, and the returned control is not used.
					FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_ReorderStock, FmNewRootWindow.TabAction.NewTabFocused, ProductsToReorderList.GetSelectedReorderStockMethod());
					break;
			}
		}

		private void ctrlToDoNum_Click(object sender, EventArgs e) {
			ToDoItem toDo = (ToDoItem)((Label)sender).Tag;
			DoToDoItem(toDo);
		}

		private void ctrlToDoNum_MouseEnter(object sender, EventArgs e) {
			ctrlToDoListPanel.SuspendLayout();
			ToDoItem toDo = (ToDoItem)(((Label)sender).Tag);

			if (currentToDoNum != null && currentToDoNumLbl != null) {
				currentToDoNumLbl.ForeColor = Color.FromArgb(90, 90, 90);
				currentToDoNum.BackColor = GetToDoItemInactiveBackgroundColor((ToDoItem)(currentToDoNumLbl.Tag));
			}

			switch (toDo) {
				case ToDoItem.SOSummary:
					ctrlToDoNumSO.BackColor = GetToDoItemActiveBackgroundColor(toDo);
					ctrlToDoNumSOLbl.ForeColor = Color.Black;
					currentToDoNum = ctrlToDoNumSO;
					currentToDoNumLbl = ctrlToDoNumSOLbl;
					break;
				case ToDoItem.POSummary:
					ctrlToDoNumPO.BackColor = GetToDoItemActiveBackgroundColor(toDo);
					ctrlToDoNumPOLbl.ForeColor = Color.Black;
					currentToDoNum = ctrlToDoNumPO;
					currentToDoNumLbl = ctrlToDoNumPOLbl;
					break;
				case ToDoItem.ReorderSummary:
					ctrlToDoNumReorder.BackColor = GetToDoItemActiveBackgroundColor(toDo);
					ctrlToDoNumReorderLbl.ForeColor = Color.Black;
					currentToDoNum = ctrlToDoNumReorder;
					currentToDoNumLbl = ctrlToDoNumReorderLbl;
					break;
				case ToDoItem.WOSummary:
					ctrlToDoNumWO.BackColor = GetToDoItemActiveBackgroundColor(toDo);
					ctrlToDoNumWOLbl.ForeColor = Color.Black;
					currentToDoNum = ctrlToDoNumWO;
					currentToDoNumLbl = ctrlToDoNumWOLbl;
					break;
				case ToDoItem.CSSummary:
					ctrlToDoNumCS.BackColor = GetToDoItemActiveBackgroundColor(toDo);
					ctrlToDoNumCSLbl.ForeColor = Color.Black;
					currentToDoNum = ctrlToDoNumCS;
					currentToDoNumLbl = ctrlToDoNumCSLbl;
					break;
			}
			ctrlToDoListPanel.ResumeLayout(false);
		}

		/// <summary>
		/// Resets all five summary badges and their labels to resting colours, whatever was
		/// hovered, and clears the current pair so the next enter has nothing to restore.
		/// </summary>
		private void ctrlToDoNum_MouseLeave(object sender, EventArgs e) {
			ctrlToDoListPanel.SuspendLayout();
			ctrlToDoNumSO.BackColor = GetToDoItemInactiveBackgroundColor(ToDoItem.SOSummary);
			ctrlToDoNumSOLbl.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlToDoNumPO.BackColor = GetToDoItemInactiveBackgroundColor(ToDoItem.POSummary);
			ctrlToDoNumPOLbl.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlToDoNumReorder.BackColor = GetToDoItemInactiveBackgroundColor(ToDoItem.ReorderSummary);
			ctrlToDoNumReorderLbl.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlToDoNumWO.BackColor = GetToDoItemInactiveBackgroundColor(ToDoItem.WOSummary);
			ctrlToDoNumWOLbl.ForeColor = Color.FromArgb(90, 90, 90);
			ctrlToDoNumCS.BackColor = GetToDoItemInactiveBackgroundColor(ToDoItem.CSSummary);
			ctrlToDoNumCSLbl.ForeColor = Color.FromArgb(90, 90, 90);
			currentToDoNum = null;
			currentToDoNumLbl = null;
			ctrlToDoListPanel.ResumeLayout(false);
		}

		/// <summary>
		/// Switches between the details and summary to-do views.
		/// </summary>
		private void ctrlToDoDetailsSummary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Any mode other than Details switches to Details, so only Details goes back to
			// Summary.
			RefreshToDoList(currentToDoMode == ToDoMode.Details ? ToDoMode.Summary : ToDoMode.Details);
		}

		/// <summary>
		/// Starts rebuilding the top list in the background. The options dropdown is disabled and
		/// the titles show a localized "Refreshing..." while the work runs.
		/// </summary>
		private void RefreshTopList() {
			ctrlDropdownHostDashboardTopOptions1.Enabled = false;
			ctrlTopBigTitle.Text = LanguageHelper.GetResource("Refreshing...");
			ctrlTopSmallTitle.Text = "";
			// The parameter is read from the dropdown on the UI thread and stored in topParam
			// before the work item is queued, so GenerateTopList can run on a pool thread.
			topParam = ctrlDropdownHostDashboardTopOptions1.Param;
			// Saves the chosen top type as a user attribute so the selection is kept for the user.
			UserAttributeStore.Instance.SetEnum(USER_ATTRIBUTE_TOP_TYPE, topParam.Type);
			ThreadPool.QueueUserWorkItem(new WaitCallback(GenerateTopList));
		}
		#endregion
	}
}

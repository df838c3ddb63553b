/*
 * Shows work orders as a paged list, highest number first, beside a work order form, and keeps the
 * two in step. Navigation calls go to the form first, then the list selection moves to whatever id
 * the form says it is showing. The search box and the status filter each write one field of the
 * same criteria object and reload the whole list, so both filters apply together. Row clicks and
 * Up/Down keys in the list report a selection change to the base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The work order screen: the list of work orders beside the work order form, as the count
	/// sheet screen is built. The list can be narrowed by status and number; choosing a row shows
	/// that work order in the form.
	/// </summary>
	public class CtrlWorkOrder : BasePagedListingControl<WorkOrderListingList, WorkOrderListingObject, WorkOrderListingCriteria>
	{
		/// <summary>
		/// The tabs of the work order form.
		/// </summary>
		public enum Tabs
		{
			Order,
			Pick,
			Put
		}

		/// <summary>
		/// Lives as long as the screen, and the base class reads it through ListingSearchCriteria.
		/// Its fields are only ever overwritten, never cleared, so a filter stays in force until it
		/// is set again.
		/// </summary>
		private WorkOrderListingCriteria listingSearchCriteria = new WorkOrderListingCriteria();

		private CtrlStyledSplitContainer ctrlMainSplitPanel;
		private Panel pnlSearch;
		private CtrlStyledTextBox txtWorkOrderNumber;
		private CtrlStyledButton bttnSearch;
		private PictureBox bttnLeftRight;
		private RenrenexDataGridViewWithCachedListing<WorkOrderListingObject> ctrlListingTable;
		private CtrlWorkOrderForm ctrlWorkOrderForm;

		public CtrlWorkOrder()
		{
			SuspendLayout();
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			RegisterLeftRightBttn(bttnLeftRight);
			// Links the form back to this screen in the constructor, so the link exists before any
			// ShowRecord call reaches the form.
			ctrlWorkOrderForm.ParentListing = this;
			ResumeLayout(false);
		}

		protected override SplitContainer CtrlMainSplitPanel { get { return ctrlMainSplitPanel; } }
		public override RenrenexDataGridViewWithCachedListing<WorkOrderListingObject> CtrlCachedListingTable { get { return ctrlListingTable; } }
		public override WorkOrderListingCriteria ListingSearchCriteria { get { return listingSearchCriteria; } }
		protected override bool HasDetailPanel { get { return true; } }
		protected override SortOrder DefaultSortOrder { get { return SortOrder.Descending; } }
		protected override string DefaultSortPropertyName { get { return "WorkOrderNumber"; } }
		protected override string ListingObjectNameSingular { get { return "Work Order"; } }
		protected override string ListingObjectNamePlural { get { return "Work Orders"; } }

		/// <summary>
		/// The work order form of this screen.
		/// </summary>
		public CtrlWorkOrderForm Form
		{
			get { return ctrlWorkOrderForm; }
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Keeps the form's visible state equal to this screen's, whether it is being shown or
			// hidden.
			ctrlWorkOrderForm.SetFormVisible(Visible);
		}

		/// <summary>
		/// Opens a new work order tab showing the given work order.
		/// </summary>
		public static void ShowNewWorkOrderTab(int workOrderId)
		{
			CtrlWorkOrder ctrl = (CtrlWorkOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_WorkOrder, FmNewRootWindow.TabAction.NewTabFocused);
			// When the root window returns no control, nothing is shown and no error is raised.
			if (ctrl == null)
			{
				return;
			}
			ctrl.ShowRecord(workOrderId);
			ctrl.Show(ShowPanel.PartialListingWithDetails);
		}

		/// <summary>
		/// Lists only the work orders with the given statuses.
		/// </summary>
		public void UpdateSearchStatus(List<int> status)
		{
			listingSearchCriteria.OrderStatusList = status;
			RefreshWholeList(true);
		}

		public override void SynchListingSelectionWithDetails()
		{
			// The as-cast turns a missing id, or one that is not an int, into null instead of
			// throwing.
			ctrlListingTable.SelectAndScrollToLine(ctrlWorkOrderForm.CurrentShowingId as int?);
		}

		public override NavigationResult ShowRecord(int id)
		{
			return ShowRecord(id, false);
		}

		public override NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
		{
			// Every shorter overload arrives at the three-argument form with
			// preAuthorizeNavigateAway false.
			return ShowRecord(id, false, updateUIBackForwardButton);
		}

		public override NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			NavigationResult result = ctrlWorkOrderForm.ShowRecord(id, preAuthorizeNavigateAway, updateUIBackForwardButton);
			// The list follows what the form actually shows, and only after that does the list
			// take focus.
			SynchListingSelectionWithDetails();
			ActiveControl = ctrlListingTable;
			return result;
		}

		/// <summary>
		/// Shows a work order that is not saved yet, such as one made from a sales order.
		/// </summary>
		public NavigationResult ShowRecord(WorkOrder workOrder, bool preAuthorizeNavigateAway)
		{
			NavigationResult result = ctrlWorkOrderForm.ShowRecord(workOrder, preAuthorizeNavigateAway, true);
			// Unlike the saved-id path, this leaves keyboard focus where it was.
			SynchListingSelectionWithDetails();
			return result;
		}

		public override NavigationResult NewRecord()
		{
			return NewRecord(false);
		}

		public override NavigationResult NewRecord(bool updateUIBackForwardButton)
		{
			return NewRecord(false, updateUIBackForwardButton);
		}

		public override NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			NavigationResult result = ctrlWorkOrderForm.NewRecord(preAuthorizeNavigateAway, updateUIBackForwardButton);
			SynchListingSelectionWithDetails();
			return result;
		}

		public override bool AllowNavigateAway()
		{
			return ctrlWorkOrderForm.AllowNavigateAway();
		}

		/// <summary>
		/// Reloads the list on the screen's own thread; callable from any thread.
		/// </summary>
		public override void RefreshCacheAndListingAsync()
		{
			// BeginInvoke needs a window handle, so a disposed screen, or one whose handle is not
			// yet created, drops the request without retrying.
			if (IsDisposed || !IsHandleCreated)
			{
				return;
			}
			BeginInvoke((MethodInvoker)delegate { RefreshWholeList(false); });
		}

		private void bttnSearch_Click(object sender, EventArgs e)
		{
			// The text is trimmed, so " 1001 " searches as "1001"; an empty box stores an empty
			// string.
			listingSearchCriteria.WorkOrderNumber = txtWorkOrderNumber.Text.Trim();
			RefreshWholeList(true);
		}

		/// <summary>
		/// The left panel holds the list and the right panel holds the form, with the splitter at
		/// 260 px. pnlSearch is added after the table, so it docks to the top first and the table
		/// fills the rest. Grid data errors are swallowed instead of thrown.
		/// </summary>
		private void InitializeComponent()
		{
			ctrlMainSplitPanel = new CtrlStyledSplitContainer();
			pnlSearch = new Panel();
			txtWorkOrderNumber = new CtrlStyledTextBox();
			bttnSearch = new CtrlStyledButton();
			bttnLeftRight = new PictureBox();
			ctrlListingTable = new RenrenexDataGridViewWithCachedListing<WorkOrderListingObject>();
			ctrlWorkOrderForm = new CtrlWorkOrderForm();
			ctrlMainSplitPanel.Panel1.SuspendLayout();
			ctrlMainSplitPanel.Panel2.SuspendLayout();
			ctrlMainSplitPanel.SuspendLayout();
			pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bttnLeftRight).BeginInit();
			((System.ComponentModel.ISupportInitialize)ctrlListingTable).BeginInit();
			SuspendLayout();
			// 
			// ctrlMainSplitPanel
			// 
			ctrlMainSplitPanel.Dock = DockStyle.Fill;
			ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
			ctrlMainSplitPanel.Panel1.Controls.Add(ctrlListingTable);
			ctrlMainSplitPanel.Panel1.Controls.Add(pnlSearch);
			ctrlMainSplitPanel.Panel2.Controls.Add(ctrlWorkOrderForm);
			ctrlMainSplitPanel.Size = new Size(1014, 632);
			ctrlMainSplitPanel.SplitterDistance = 260;
			// 
			// pnlSearch
			// 
			pnlSearch.BackColor = Color.White;
			pnlSearch.Controls.Add(txtWorkOrderNumber);
			pnlSearch.Controls.Add(bttnSearch);
			pnlSearch.Controls.Add(bttnLeftRight);
			pnlSearch.Dock = DockStyle.Top;
			pnlSearch.Name = "pnlSearch";
			pnlSearch.Size = new Size(260, 36);
			// 
			// txtWorkOrderNumber
			// 
			ScreenStyle.TextBox(txtWorkOrderNumber, "txtWorkOrderNumber", new Point(5, 8), 120);
			// 
			// bttnSearch
			// 
			ScreenStyle.Button(bttnSearch, "bttnSearch", "&Search", new Point(130, 7));
			bttnSearch.Click += bttnSearch_Click;
			// 
			// bttnLeftRight
			// 
			bttnLeftRight.Location = new Point(210, 6);
			bttnLeftRight.Name = "bttnLeftRight";
			bttnLeftRight.Size = new Size(24, 24);
			bttnLeftRight.TabStop = false;
			// 
			// ctrlListingTable
			// 
			ctrlListingTable.AllowUserToAddRows = false;
			ctrlListingTable.AllowUserToDeleteRows = false;
			ctrlListingTable.AllowUserToResizeRows = false;
			ctrlListingTable.BackgroundColor = Color.White;
			ctrlListingTable.BorderStyle = BorderStyle.None;
			ctrlListingTable.CustomActive = true;
			ctrlListingTable.CustomReadOnly = true;
			ctrlListingTable.Dock = DockStyle.Fill;
			ctrlListingTable.MultiSelect = false;
			ctrlListingTable.Name = "ctrlListingTable";
			ctrlListingTable.ReadOnly = true;
			ctrlListingTable.RowHeadersVisible = false;
			ctrlListingTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			GridColumns.AddText(ctrlListingTable, "WorkOrderNumber", "Work Order #", 100, true).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			GridColumns.AddText(ctrlListingTable, "StatusName", "Status", 90, true).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			GridColumns.AddText(ctrlListingTable, "OrderDate", "Order Date", 90, true);
			GridColumns.AddText(ctrlListingTable, "AssembledBy", "Assembled By", 100, true);
			GridColumns.AddText(ctrlListingTable, "Remarks", "Remarks", 150, true);
			ctrlListingTable.CellMouseClick += delegate { ChangedSelectedRecordFromTableSelection(); };
			ctrlListingTable.KeyUp += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) ChangedSelectedRecordFromTableSelection(); };
			ctrlListingTable.CellMouseDoubleClick += base_ctrlListingTable_CellMouseDoubleClick;
			ctrlListingTable.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// 
			// ctrlWorkOrderForm
			// 
			ctrlWorkOrderForm.Dock = DockStyle.Fill;
			ctrlWorkOrderForm.Name = "ctrlWorkOrderForm";
			// 
			// CtrlWorkOrder
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.Transparent;
			Controls.Add(ctrlMainSplitPanel);
			Name = "CtrlWorkOrder";
			Size = new Size(1014, 632);
			ctrlMainSplitPanel.Panel1.ResumeLayout(false);
			ctrlMainSplitPanel.Panel2.ResumeLayout(false);
			ctrlMainSplitPanel.ResumeLayout(false);
			pnlSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)bttnLeftRight).EndInit();
			((System.ComponentModel.ISupportInitialize)ctrlListingTable).EndInit();
			ResumeLayout(false);
		}
	}
}

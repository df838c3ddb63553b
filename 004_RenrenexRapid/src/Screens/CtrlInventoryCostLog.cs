/*
 * Shows one product's cost log as a read-only grid, with paging, sorting and loading left to the
 * base class through the overridden properties. The hosting form calls InitializeTable with the
 * product, which goes into the search criteria before the list is refreshed. The form writes its
 * own messages into the status line through SetStatus and SetStatusColour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Lists how one product's moving average cost changed with each stock movement, newest first,
	/// with a status line at the bottom that the hosting form writes to.
	/// </summary>
	public class CtrlInventoryCostLog : BasePagedListingControl<InventoryCostLogListingList, InventoryCostLogListingObject, InventoryCostLogListingCriteria>
	{
		private InventoryCostLogListingCriteria listingSearchCriteria = new InventoryCostLogListingCriteria();
		private bool _TrySyncSelectionWithDetails;

		private RenrenexDataGridViewWithCachedListing<InventoryCostLogListingObject> ctrlListingTable;
		private Label lblStatus;

		public CtrlInventoryCostLog()
		{
			SuspendLayout();
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		public override RenrenexDataGridViewWithCachedListing<InventoryCostLogListingObject> CtrlCachedListingTable { get { return ctrlListingTable; } }
		public override InventoryCostLogListingCriteria ListingSearchCriteria { get { return listingSearchCriteria; } }
		protected override bool HasDetailPanel { get { return false; } }
		/// <summary>
		/// With the next line, the list opens sorted by TransactionDate, newest first.
		/// </summary>
		protected override SortOrder DefaultSortOrder { get { return SortOrder.Descending; } }
		protected override string DefaultSortPropertyName { get { return "TransactionDate"; } }
		protected override string ListingObjectNameSingular { get { return "Cost Log Entry"; } }
		protected override string ListingObjectNamePlural { get { return "Cost Log Entries"; } }

		public bool TrySyncSelectionWithDetails
		{
			get { return _TrySyncSelectionWithDetails; }
			set { _TrySyncSelectionWithDetails = value; }
		}

		/// <summary>
		/// The product whose costs are listed.
		/// </summary>
		public int ProdId
		{
			// Criteria with no product read as 0.
			get { return listingSearchCriteria.ProdId ?? 0; }
			set { listingSearchCriteria.ProdId = value; }
		}

		/// <summary>
		/// Lists the cost log of the given product.
		/// </summary>
		public void InitializeTable(int prodId)
		{
			ProdId = prodId;
			RefreshWholeList(true);
		}

		public void SetStatusColour(Color colour)
		{
			lblStatus.ForeColor = colour;
		}

		public void SetStatus(string text)
		{
			lblStatus.Text = text;
		}

		/// <summary>
		/// The grid is added before the label because WinForms docks from the back of the z-order;
		/// this lets the bottom-docked label take its strip while the filled grid keeps the rest.
		/// Remarks fills the width left over, and grid data errors are swallowed without an
		/// exception dialog.
		/// </summary>
		private void InitializeComponent()
		{
			ctrlListingTable = new RenrenexDataGridViewWithCachedListing<InventoryCostLogListingObject>();
			lblStatus = new Label();
			((System.ComponentModel.ISupportInitialize)ctrlListingTable).BeginInit();
			SuspendLayout();
			// 
			// ctrlListingTable
			// 
			ctrlListingTable.AllowUserToAddRows = false;
			ctrlListingTable.AllowUserToDeleteRows = false;
			ctrlListingTable.AllowUserToResizeRows = false;
			ctrlListingTable.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
			ctrlListingTable.BackgroundColor = Color.White;
			ctrlListingTable.BorderStyle = BorderStyle.None;
			ctrlListingTable.ColumnHeadersHeight = 40;
			ctrlListingTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			ctrlListingTable.CustomActive = true;
			ctrlListingTable.CustomReadOnly = true;
			ctrlListingTable.Dock = DockStyle.Fill;
			ctrlListingTable.MultiSelect = false;
			ctrlListingTable.Name = "ctrlListingTable";
			ctrlListingTable.ReadOnly = true;
			ctrlListingTable.RowHeadersVisible = false;
			ctrlListingTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			ctrlListingTable.TabIndex = 0;
			GridColumns.AddText(ctrlListingTable, "TransactionDate", "Date", 120, true);
			GridColumns.AddText(ctrlListingTable, "StrBatchType", "Transaction", 110, true);
			GridColumns.AddText(ctrlListingTable, "Quantity", "Quantity", 70, true);
			GridColumns.AddText(ctrlListingTable, "QuantityBefore", "Quantity Before", 80, true);
			GridColumns.AddText(ctrlListingTable, "QuantityAfter", "Quantity After", 80, true);
			GridColumns.AddText(ctrlListingTable, "CurrencyAverageCostBefore", "Cost Before", 90, true);
			GridColumns.AddText(ctrlListingTable, "CurrencyAverageCostAfter", "Cost After", 90, true);
			GridColumns.AddText(ctrlListingTable, "UserName", "User", 80, true);
			DataGridViewTextBoxColumn remarks = GridColumns.AddText(ctrlListingTable, "Remarks", "Remarks", 100, true);
			remarks.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			ctrlListingTable.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// 
			// lblStatus
			// 
			lblStatus.Dock = DockStyle.Bottom;
			lblStatus.Font = new Font("Arial", 8.25f);
			lblStatus.ForeColor = Color.FromArgb(64, 64, 64);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new Size(786, 20);
			lblStatus.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// CtrlInventoryCostLog
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			Controls.Add(ctrlListingTable);
			Controls.Add(lblStatus);
			Name = "CtrlInventoryCostLog";
			Size = new Size(786, 523);
			((System.ComponentModel.ISupportInitialize)ctrlListingTable).EndInit();
			ResumeLayout(false);
		}
	}
}

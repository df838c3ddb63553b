/*
 * Binds a stock transfer, new or given by the caller, to the grid and the remarks box. Lines come
 * from the user, from AddNewLine or from Add Locations. Transfer Stock commits pending edits and
 * asks the transfer to move stock under the company's negative-inventory setting. It then
 * announces any move and closes with OK. An exception is handled and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Moves quantities of products from one location to another: each line has the product, where
	/// it is taken from, where it goes and how much. Transfer Stock writes the transfer with its
	/// reason; InventoryAdjusted tells the caller whether stock was moved.
	/// </summary>
	public class FmStockTransfer : FormWithFormClicked
	{
		private StockTransfer _StockTransfer;
		/// <summary>
		/// Set only by a completed transfer; it stays false after Cancel or an error.
		/// </summary>
		private bool _InventoryAdjusted;

		private IContainer components;
		private BindingSource stockTransferBindingSource;
		private BindingSource lineListBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblTitle;
		private DataGridView ctrlLineList;
		private CtrlStyledButton bttnAddByLocations;
		private CtrlStyledButton bttnTransfer;
		private CtrlStyledButton bttnCancel;

		public FmStockTransfer()
			: this(StockTransfer.NewStockTransfer())
		{
		}

		public FmStockTransfer(StockTransfer stockTransfer)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			_StockTransfer = stockTransfer;
			stockTransferBindingSource.DataSource = _StockTransfer;
			lineListBindingSource.DataSource = _StockTransfer.StockTransferLineList;
		}

		public bool InventoryAdjusted
		{
			get { return _InventoryAdjusted; }
		}

		/// <summary>
		/// Adds a line moving a quantity of a product from one location to another.
		/// </summary>
		public void AddNewLine(int prodId, int itemType, int fromLocationId, string fromSublocation, int toLocationId, string toSublocation, decimal quantity)
		{
			StockTransferLine line = _StockTransfer.StockTransferLineList.AddNew();
			line.ProdId = prodId;
			line.FromLocationId = fromLocationId;
			line.FromSublocation = fromSublocation;
			line.ToLocationId = toLocationId;
			line.ToSublocation = toSublocation;
			line.Quantity = quantity;
			// Resetting the bindings makes a line added from code show in the grid.
			lineListBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Adds a line for each product stocked in the chosen locations, moving all of it.
		/// </summary>
		private void bttnAddByLocations_Click(object sender, EventArgs e)
		{
			using (DlgAddByLocations dlg = new DlgAddByLocations("Choose the locations to move stock from.  All of each product there is moved."))
			{
				dlg.ShowDialog(this);
				// When the dialog hands back no selection, nothing is added and the grid is left
				// alone.
				if (dlg.selectedLocationsId == null)
				{
					return;
				}
				// Under Mono the grid's new row breaks when lines are added from code.
				ctrlLineList.AllowUserToAddRows = false;
				try
				{
					// An exception here is handled without leaving the method, so the bindings
					// below are still reset and the grid's new row comes back.
					_StockTransfer.AddByLocations(dlg.selectedLocationsId);
				}
				catch (Exception ex)
				{
					StandardExceptionHandler.PublicInstance.HandleException(ex, _StockTransfer);
				}
				lineListBindingSource.ResetBindings(false);
				// The new row is restored only after the reset, once the lines are in.
				ctrlLineList.AllowUserToAddRows = true;
			}
		}

		private void bttnTransfer_Click(object sender, EventArgs e)
		{
			// The grid and both binding sources commit pending edits first, so a quantity still
			// being typed is moved too.
			ctrlLineList.EndEdit();
			lineListBindingSource.EndEdit();
			stockTransferBindingSource.EndEdit();
			try
			{
				_InventoryAdjusted = _StockTransfer.TransferStock(CompanyPreferences.Instance.AllowNegativeInventory);
				if (_InventoryAdjusted)
				{
					InventoryLocallyUpdatedNotifier.Instance.PushUpdate(this, EventArgs.Empty);
				}
				// Closes with OK even when nothing moved; callers read InventoryAdjusted to tell
				// the two cases apart.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _StockTransfer);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			stockTransferBindingSource = new BindingSource(components);
			lineListBindingSource = new BindingSource(components);
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblTitle = new Label();
			ctrlLineList = GridColumns.NewGrid("ctrlLineList", new Point(15, 50), new Size(690, 300));
			bttnAddByLocations = new CtrlStyledButton();
			bttnTransfer = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			((ISupportInitialize)stockTransferBindingSource).BeginInit();
			((ISupportInitialize)lineListBindingSource).BeginInit();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();

			stockTransferBindingSource.DataSource = typeof(StockTransfer);
			lineListBindingSource.DataSource = typeof(StockTransferLineList);
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(720, 450));
			ctrlCustomPanel1.Controls.Add(lblTitle);
			ctrlCustomPanel1.Controls.Add(ctrlLineList);
			ctrlCustomPanel1.Controls.Add(bttnAddByLocations);
			ctrlCustomPanel1.Controls.Add(bttnTransfer);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblTitle
			// 
			ScreenStyle.Heading(lblTitle, "lblTitle", "Transfer Stock", new Point(15, 15), 400);
			// 
			// ctrlLineList
			// 
			ctrlLineList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctrlLineList.DataSource = lineListBindingSource;
			GridColumns.AddCombo(ctrlLineList, "ProdId", "Product", 200, ItemCacheListManager.Instance.Cache, "Name", "ProdId");
			GridColumns.AddCombo(ctrlLineList, "FromLocationId", "From Location", 130, LocationCacheListManager.Instance.Cache, "Name", "LocationId");
			GridColumns.AddText(ctrlLineList, "FromSublocation", "From Sublocation", 85, false);
			GridColumns.AddCombo(ctrlLineList, "ToLocationId", "To Location", 130, LocationCacheListManager.Instance.Cache, "Name", "LocationId");
			GridColumns.AddText(ctrlLineList, "ToSublocation", "To Sublocation", 85, false);
			GridColumns.AddText(ctrlLineList, "Quantity", "Quantity", 70, false);
			ctrlLineList.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// 
			// remarks
			// 
			CtrlStyledTextBox reason = SettingPageLayout.AddTextBox(ctrlCustomPanel1, stockTransferBindingSource, "Reason", "Remarks", 15, 365, 540);
			reason.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			foreach (Control c in ctrlCustomPanel1.Controls)
			{
				if (c.Name == "lblReason")
				{
					c.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			// 
			// bttnAddByLocations
			// 
			ScreenStyle.Button(bttnAddByLocations, "bttnAddByLocations", "Add L&ocations...", new Point(380, 410));
			bttnAddByLocations.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnAddByLocations.OverriddenSize = new Size(130, 21);
			bttnAddByLocations.Click += bttnAddByLocations_Click;
			// 
			// bttnTransfer
			// 
			ScreenStyle.Button(bttnTransfer, "bttnTransfer", "&Transfer Stock", new Point(520, 410));
			bttnTransfer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnTransfer.OverriddenSize = new Size(100, 21);
			bttnTransfer.Click += bttnTransfer_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(630, 410));
			bttnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.Click += delegate { Close(); };
			// 
			// FmStockTransfer
			// 
			ScreenStyle.Dialog(this, "FmStockTransfer", "Transfer Stock", new Size(720, 450));
			CancelButton = bttnCancel;
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimumSize = new Size(600, 350);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(ctrlCustomPanel1);
			((ISupportInitialize)stockTransferBindingSource).EndInit();
			((ISupportInitialize)lineListBindingSource).EndInit();
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

/*
 * Binds a stock adjustment, new or given by the caller, to the grid and the remarks box;
 * AddNewLine lets the caller put in lines before showing the form. Adjust Stock commits pending
 * edits and asks the adjustment to change stock under the company's negative-inventory setting. It
 * then announces any change and closes with OK. An exception is handled and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Changes the quantity of products at their locations: each line has the quantity before and
	/// the new quantity or the difference, and Adjust Stock writes the adjustment with its reason.
	/// InventoryAdjusted tells the caller whether stock was changed.
	/// </summary>
	public class FmStockAdjustment : FormWithFormClicked
	{
		private StockAdjustment _StockAdjustment;
		/// <summary>
		/// False until AdjustStock reports a change; it stays false after Cancel or an error.
		/// </summary>
		private bool _InventoryAdjusted;

		private IContainer components;
		private BindingSource stockAdjustmentBindingSource;
		private BindingSource lineListBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblTitle;
		private DataGridView ctrlLineList;
		private CtrlStyledButton bttnAdjust;
		private CtrlStyledButton bttnCancel;

		public FmStockAdjustment()
			: this(StockAdjustment.NewStockAdjustment())
		{
		}

		public FmStockAdjustment(StockAdjustment stockAdjustment)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			_StockAdjustment = stockAdjustment;
			stockAdjustmentBindingSource.DataSource = _StockAdjustment;
			lineListBindingSource.DataSource = _StockAdjustment.StockAdjustmentLineList;
		}

		public bool InventoryAdjusted
		{
			get { return _InventoryAdjusted; }
		}

		/// <summary>
		/// Adds a line for a product at a location, changed by the given difference.
		/// </summary>
		public void AddNewLine(int prodId, int itemType, int locationId, string sublocation, decimal difference)
		{
			// Product, location and sublocation are set before UpdateQuantityBefore runs, so that
			// call sees them in place. The difference is set last.
			StockAdjustmentLine line = _StockAdjustment.StockAdjustmentLineList.AddNew();
			line.ProdId = prodId;
			line.LocationId = locationId;
			line.Sublocation = sublocation;
			line.UpdateQuantityBefore();
			line.Difference = difference;
			// Lines added from code reach the grid only after the bindings are reset.
			lineListBindingSource.ResetBindings(false);
		}

		private void bttnAdjust_Click(object sender, EventArgs e)
		{
			ctrlLineList.EndEdit();
			lineListBindingSource.EndEdit();
			stockAdjustmentBindingSource.EndEdit();
			try
			{
				_InventoryAdjusted = _StockAdjustment.AdjustStock(CompanyPreferences.Instance.AllowNegativeInventory);
				if (_InventoryAdjusted)
				{
					InventoryLocallyUpdatedNotifier.Instance.PushUpdate(this, EventArgs.Empty);
				}
				// Closes with OK even when nothing changed; callers tell the two cases apart by
				// InventoryAdjusted.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _StockAdjustment);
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
			stockAdjustmentBindingSource = new BindingSource(components);
			lineListBindingSource = new BindingSource(components);
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblTitle = new Label();
			ctrlLineList = GridColumns.NewGrid("ctrlLineList", new Point(15, 50), new Size(690, 300));
			bttnAdjust = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			((ISupportInitialize)stockAdjustmentBindingSource).BeginInit();
			((ISupportInitialize)lineListBindingSource).BeginInit();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();

			stockAdjustmentBindingSource.DataSource = typeof(StockAdjustment);
			lineListBindingSource.DataSource = typeof(StockAdjustmentLineList);
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(720, 450));
			ctrlCustomPanel1.Controls.Add(lblTitle);
			ctrlCustomPanel1.Controls.Add(ctrlLineList);
			ctrlCustomPanel1.Controls.Add(bttnAdjust);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblTitle
			// 
			ScreenStyle.Heading(lblTitle, "lblTitle", "Adjust Stock", new Point(15, 15), 400);
			// 
			// ctrlLineList
			// 
			ctrlLineList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctrlLineList.DataSource = lineListBindingSource;
			GridColumns.AddCombo(ctrlLineList, "ProdId", "Product", 200, ItemCacheListManager.Instance.Cache, "Name", "ProdId");
			GridColumns.AddCombo(ctrlLineList, "LocationId", "Location", 140, LocationCacheListManager.Instance.Cache, "Name", "LocationId");
			GridColumns.AddText(ctrlLineList, "Sublocation", "Sublocation", 90, false);
			GridColumns.AddText(ctrlLineList, "QuantityBefore", "Old Quantity", 75, true);
			GridColumns.AddText(ctrlLineList, "QuantityAfter", "New Quantity", 75, false);
			GridColumns.AddText(ctrlLineList, "Difference", "Difference", 75, false);
			ctrlLineList.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// 
			// remarks
			// 
			CtrlStyledTextBox reason = SettingPageLayout.AddTextBox(ctrlCustomPanel1, stockAdjustmentBindingSource, "Reason", "Remarks", 15, 365, 540);
			reason.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			foreach (Control c in ctrlCustomPanel1.Controls)
			{
				if (c.Name == "lblReason")
				{
					c.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			// 
			// bttnAdjust
			// 
			ScreenStyle.Button(bttnAdjust, "bttnAdjust", "&Adjust Stock", new Point(520, 410));
			bttnAdjust.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnAdjust.OverriddenSize = new Size(100, 21);
			bttnAdjust.Click += bttnAdjust_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(630, 410));
			bttnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.Click += delegate { Close(); };
			// 
			// FmStockAdjustment
			// 
			ScreenStyle.Dialog(this, "FmStockAdjustment", "Adjust Stock", new Size(720, 450));
			CancelButton = bttnCancel;
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimumSize = new Size(600, 350);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(ctrlCustomPanel1);
			((ISupportInitialize)stockAdjustmentBindingSource).EndInit();
			((ISupportInitialize)lineListBindingSource).EndInit();
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

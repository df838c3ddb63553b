/*
 * The constructor fills the three combo boxes from caches and fixed lists, creates a new
 * adjustment and binds it and its line list to the form and the grid. Users without the cost-view
 * right get neither the cost base types nor the Cost column. Update Prices commits pending edits,
 * checks the adjustment, saves the new prices, refreshes the caches for the listed products and
 * closes with OK. On failure the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Sets new prices for a pricing scheme from a base (a cost, the current price or another
	/// scheme) changed by an amount: the products are listed with their old and new prices, which
	/// can still be changed by hand, and Update Prices stores the new prices.
	/// </summary>
	public class FmPriceAdjustment : FormWithFormClicked
	{
		private PriceAdjustment _PriceAdjustment;

		private IContainer components;
		private BindingSource priceAdjustmentBindingSource;
		private BindingSource lineListBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private ComboBox cboPricingScheme;
		private ComboBox cboBaseType;
		private ComboBox cboOperationType;
		private CtrlStyledTextBox txtAmount;
		private CheckBox chkOperationIsPercent;
		private DataGridView ctrlLineList;
		private CtrlStyledButton bttnUpdate;
		private CtrlStyledButton bttnCancel;

		public FmPriceAdjustment()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);

			cboPricingScheme.DataSource = PricingSchemeCacheListManager.Instance.Cache;
			cboBaseType.DataSource = GetBaseTypes();
			cboOperationType.DataSource = PriceAdjustment.OperationTypeList;

			_PriceAdjustment = PriceAdjustment.NewPriceAdjustment();
			// A price worked out from a cost would show that cost, so without the right to see
			// costs the new prices start from the current ones.
			if (!CanViewCost)
				_PriceAdjustment.BaseType = new PriceAdjustmentBaseType(PriceAdjustment.EnumBasePriceType.Current);
			priceAdjustmentBindingSource.DataSource = _PriceAdjustment;
			lineListBindingSource.DataSource = _PriceAdjustment.PriceAdjustmentLineList;
		}

		/// <summary>
		/// Read anew on each use; it decides which base types are offered, the starting base type
		/// and whether the Cost column shows.
		/// </summary>
		private static bool CanViewCost
		{
			get { return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_View); }
		}

		/// <summary>
		/// The prices a new price can be worked out from: the kinds of price, and of cost for users
		/// who may see costs, then each pricing scheme.
		/// </summary>
		private static List<PriceAdjustmentBaseTypeDisplay> GetBaseTypes()
		{
			List<PriceAdjustmentBaseTypeDisplay> list = new List<PriceAdjustmentBaseTypeDisplay>();
			// The fixed kinds come first, then one entry per pricing scheme. With two schemes, for
			// example, the list holds the kinds followed by two scheme entries.
			foreach (EnumDisplay type in CanViewCost ? PriceAdjustment.BasePriceTypeList : PriceAdjustment.NoCostPriceTypeList)
			{
				list.Add(new PriceAdjustmentBaseTypeDisplay(new PriceAdjustmentBaseType((PriceAdjustment.EnumBasePriceType)type.Value)));
			}
			foreach (PricingSchemeCacheObject scheme in PricingSchemeCacheListManager.Instance.Cache)
			{
				list.Add(new PriceAdjustmentBaseTypeDisplay(new PriceAdjustmentBaseType(scheme.PricingSchemeId)));
			}
			return list;
		}

		private void bttnUpdate_Click(object sender, EventArgs e)
		{
			// The grid, then the line source, then the adjustment source commit their pending
			// edits, so a value still being typed counts in both the check and the save.
			ctrlLineList.EndEdit();
			lineListBindingSource.EndEdit();
			priceAdjustmentBindingSource.EndEdit();
			if (!_PriceAdjustment.IsValid)
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "Please choose a pricing scheme and list each product only once.");
				return;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				_PriceAdjustment.SaveUpdatedPrices();
				// Only the products on the lines have their cached data refreshed. If the save
				// throws, this step and the close are skipped.
				List<int> items = new List<int>();
				foreach (PriceAdjustmentLine line in _PriceAdjustment.PriceAdjustmentLineList)
				{
					items.Add(line.ProdId);
				}
				_PriceAdjustment.UpdateCaches(items);
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _PriceAdjustment);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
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
			priceAdjustmentBindingSource = new BindingSource(components);
			lineListBindingSource = new BindingSource(components);
			ctrlCustomPanel1 = new CtrlCustomPanel();
			ctrlLineList = GridColumns.NewGrid("ctrlLineList", new Point(15, 150), new Size(690, 250));
			chkOperationIsPercent = new CheckBox();
			bttnUpdate = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			((ISupportInitialize)priceAdjustmentBindingSource).BeginInit();
			((ISupportInitialize)lineListBindingSource).BeginInit();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();

			priceAdjustmentBindingSource.DataSource = typeof(PriceAdjustment);
			lineListBindingSource.DataSource = typeof(PriceAdjustmentLineList);
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(720, 460));
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			SettingPageLayout.AddHeading(ctrlCustomPanel1, "lblTitle", "Adjust Prices", 15, 15, 400);
			// 
			// the adjustment
			// 
			cboPricingScheme = SettingPageLayout.AddComboBox(ctrlCustomPanel1, priceAdjustmentBindingSource, "PricingSchemeId", "Set prices of", 15, 50, 180, "Name", "PricingSchemeId");
			cboBaseType = SettingPageLayout.AddComboBox(ctrlCustomPanel1, priceAdjustmentBindingSource, "BaseType", "From", 15, 80, 180, "DisplayText", "Value");
			cboOperationType = SettingPageLayout.AddComboBox(ctrlCustomPanel1, priceAdjustmentBindingSource, "OperationType", "Change", 360, 50, 120, "DisplayText", "Value");
			txtAmount = SettingPageLayout.AddTextBox(ctrlCustomPanel1, priceAdjustmentBindingSource, "Amount", "By", 360, 80, 80);
			ScreenStyle.Option(chkOperationIsPercent, "chkOperationIsPercent", "%", new Point(600, 80), new Size(50, 20));
			chkOperationIsPercent.DataBindings.Add(new Binding("Checked", priceAdjustmentBindingSource, "OperationIsPercent", true));
			ctrlCustomPanel1.Controls.Add(chkOperationIsPercent);
			SettingPageLayout.AddHeading(ctrlCustomPanel1, "lblProducts", "Products", 15, 122, 400);
			// 
			// ctrlLineList
			// 
			ctrlLineList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctrlLineList.DataSource = lineListBindingSource;
			GridColumns.AddCombo(ctrlLineList, "ProdId", "Product", 230, ItemCacheListManager.Instance.Cache, "Name", "ProdId");
			GridColumns.AddText(ctrlLineList, "Cost", "Cost", 100, true).Visible = CanViewCost;
			GridColumns.AddText(ctrlLineList, "OldPrice", "Old Price", 100, true);
			GridColumns.AddText(ctrlLineList, "NewPrice", "New Price", 100, false);
			ctrlLineList.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			ctrlCustomPanel1.Controls.Add(ctrlLineList);
			// 
			// bttnUpdate
			// 
			ScreenStyle.Button(bttnUpdate, "bttnUpdate", "&Update Prices", new Point(520, 420));
			bttnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnUpdate.OverriddenSize = new Size(100, 21);
			bttnUpdate.Click += bttnUpdate_Click;
			ctrlCustomPanel1.Controls.Add(bttnUpdate);
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(630, 420));
			bttnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.Click += delegate { Close(); };
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			// 
			// FmPriceAdjustment
			// 
			ScreenStyle.Dialog(this, "FmPriceAdjustment", "Adjust Prices", new Size(720, 460));
			CancelButton = bttnCancel;
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimumSize = new Size(600, 350);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(ctrlCustomPanel1);
			((ISupportInitialize)priceAdjustmentBindingSource).EndInit();
			((ISupportInitialize)lineListBindingSource).EndInit();
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

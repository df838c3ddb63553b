/*
 * Lets the user pick several products from the cached item list. On Add it copies their ProdId
 * values into SelectedProdIds and closes with OK, while Cancel leaves that list empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Asks which products to add to a count sheet; SelectedProdIds holds the chosen products after
	/// OK, and the sheet adds a line for each place where they are stocked.
	/// </summary>
	public class DlgAddByProducts : FormWithFormClicked
	{
		private List<int> _SelectedProdIds = new List<int>();

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblProducts;
		private ListBox lstProducts;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public DlgAddByProducts()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			lstProducts.DataSource = ItemCacheListManager.Instance.Cache;
			// Setting a data source selects its first item, so the selection is cleared and the
			// list starts with nothing chosen.
			lstProducts.ClearSelected();
		}

		public List<int> SelectedProdIds
		{
			get { return _SelectedProdIds; }
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			foreach (ItemCacheObject item in lstProducts.SelectedItems)
			{
				_SelectedProdIds.Add(item.ProdId);
			}
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblProducts = new Label();
			lstProducts = new ListBox();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(360, 330));
			ctrlCustomPanel1.Controls.Add(lblProducts);
			ctrlCustomPanel1.Controls.Add(lstProducts);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblProducts
			// 
			ScreenStyle.Label(lblProducts, "lblProducts", "Choose the products to count.  Each place they are stocked gets a line.", new Point(25, 20), new Size(310, 30));
			// 
			// lstProducts
			// 
			lstProducts.DisplayMember = "Name";
			lstProducts.ValueMember = "ProdId";
			lstProducts.Location = new Point(25, 55);
			lstProducts.Name = "lstProducts";
			lstProducts.SelectionMode = SelectionMode.MultiExtended;
			lstProducts.Size = new Size(310, 225);
			lstProducts.TabIndex = 0;
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&Add", new Point(179, 290));
			bttnOK.TabIndex = 1;
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(260, 290));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 2;
			// 
			// DlgAddByProducts
			// 
			ScreenStyle.Dialog(this, "DlgAddByProducts", "Add Products", new Size(360, 330));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

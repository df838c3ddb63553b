/*
 * The product list is bound to the shared item cache when the dialog is built. OK checks the
 * chosen product and the quantity. On bad input it shows an error popup and keeps the dialog open,
 * and only valid input creates the line and closes the dialog.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Asks for a product and a quantity to add to a work order; Line holds the new work order line
	/// after OK, which the work order then places in its tree.
	/// </summary>
	public class DlgWorkOrderAddItem : FormWithFormClicked
	{
		private WorkOrderLine _Line;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblProduct;
		private ComboBox cboProduct;
		private Label lblQuantity;
		private CtrlStyledTextBox txtQuantity;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public DlgWorkOrderAddItem()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			cboProduct.DataSource = ItemCacheListManager.Instance.Cache;
		}

		public WorkOrderLine Line
		{
			get { return _Line; }
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			decimal quantity;
			// SelectedValue holds the ProdId of the chosen cache entry; when nothing is selected
			// it is not an int, so this test also covers an empty list.
			if (!(cboProduct.SelectedValue is int))
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "Please choose a product.");
				return;
			}
			// Parsing uses the user's culture, so the local decimal separator works. Zero and
			// negative amounts such as "0" or "-2" are refused.
			if (!decimal.TryParse(txtQuantity.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out quantity) || quantity <= 0)
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "Please enter a quantity greater than zero.");
				return;
			}
			_Line = new WorkOrderLine();
			_Line.ProdId = (int)cboProduct.SelectedValue;
			_Line.QuantityStruct = QuantityUomStruct.CreateStandardUom(_Line.ProdId, quantity);
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblProduct = new Label();
			cboProduct = new ComboBox();
			lblQuantity = new Label();
			txtQuantity = new CtrlStyledTextBox();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(360, 150));
			ctrlCustomPanel1.Controls.Add(lblProduct);
			ctrlCustomPanel1.Controls.Add(cboProduct);
			ctrlCustomPanel1.Controls.Add(lblQuantity);
			ctrlCustomPanel1.Controls.Add(txtQuantity);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblProduct
			// 
			ScreenStyle.Label(lblProduct, "lblProduct", "Product", new Point(25, 29), new Size(90, 15));
			// 
			// cboProduct
			// 
			ScreenStyle.ComboBox(cboProduct, "cboProduct", new Point(120, 25), 215);
			cboProduct.DisplayMember = "Name";
			cboProduct.ValueMember = "ProdId";
			cboProduct.TabIndex = 0;
			// 
			// lblQuantity
			// 
			ScreenStyle.Label(lblQuantity, "lblQuantity", "Quantity", new Point(25, 64), new Size(90, 15));
			// 
			// txtQuantity
			// 
			ScreenStyle.TextBox(txtQuantity, "txtQuantity", new Point(120, 60), 100);
			txtQuantity.TabIndex = 1;
			txtQuantity.Text = "1";
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(179, 105));
			bttnOK.TabIndex = 2;
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(260, 105));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 3;
			// 
			// DlgWorkOrderAddItem
			// 
			ScreenStyle.Dialog(this, "DlgWorkOrderAddItem", "Add Product", new Size(360, 150));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

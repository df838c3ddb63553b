/*
 * The constructor binds the passed address to every row through one BindingSource, hides the
 * optional rows, and makes the text boxes read-only when editing is not allowed. Edits flow
 * through the bindings into that same address object, which OK checks through EnableOk before
 * handing it out through Address. AddRow builds each label and text box pair inside
 * InitializeComponent and binds it to addressBindingSource, so that source is created before the
 * first row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Edits one address. The optional name, remarks and type rows show only when the address has
	/// them. Address holds the edited address after OK and is null after Cancel; callers read it
	/// while the form closes.
	/// </summary>
	public class FmAddress : FormWithFormClicked
	{
		private readonly FmAddress_Address _editedAddress;
		private FmAddress_Address _Address;

		private IContainer components;
		private BindingSource addressBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblTitle;
		private Label lblAddressName;
		private CtrlStyledTextBox txtAddressName;
		private Label lblAddress1;
		private CtrlStyledTextBox txtAddress1;
		private Label lblAddress2;
		private CtrlStyledTextBox txtAddress2;
		private Label lblCity;
		private CtrlStyledTextBox txtCity;
		private Label lblState;
		private CtrlStyledTextBox txtState;
		private Label lblCountry;
		private CtrlStyledTextBox txtCountry;
		private Label lblPostalCode;
		private CtrlStyledTextBox txtPostalCode;
		private Label lblAddressType;
		private ComboBox cboAddressType;
		private Label lblAddressRemarks;
		private CtrlStyledTextBox txtAddressRemarks;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		/// <param name="allowEdit">False shows the address without letting it be changed.</param>
		public FmAddress(bool allowEdit, FmAddress_Address address, ModuleTheme theme)
		{
			_editedAddress = address;
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			if (theme != null)
			{
				lblTitle.ForeColor = theme.LabelTitleColor;
			}

			lblAddressName.Visible = txtAddressName.Visible = address.HasAddressName;
			lblAddressRemarks.Visible = txtAddressRemarks.Visible = address.HasAddressRemarks;
			lblAddressType.Visible = cboAddressType.Visible = address.HasAddressType;
			// Only direct children of the panel are visited, which is where AddRow puts every text
			// box. The combo box is not a TextBox, so it is switched off separately below.
			foreach (Control c in ctrlCustomPanel1.Controls)
			{
				if (c is TextBox)
				{
					((TextBox)c).ReadOnly = !allowEdit;
				}
			}
			cboAddressType.Enabled = allowEdit;

			// The type list is loaded before the address is bound, so the combo box can match the
			// bound AddressType against its values. ResetBindings then pushes the address's
			// current values into every control.
			cboAddressType.DataSource = EnumAddressType.List;
			addressBindingSource.DataSource = address;
			addressBindingSource.ResetBindings(false);
		}

		public FmAddress_Address Address
		{
			get { return _Address; }
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			// EndEdit commits any value still pending in the bindings, so the field typed in last
			// is included when EnableOk is checked.
			addressBindingSource.EndEdit();
			if (!_editedAddress.EnableOk)
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "One of the address lines is too long.");
				return;
			}
			_Address = _editedAddress;
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void AddRow(Label label, CtrlStyledTextBox textBox, string name, string text, string property, int top)
		{
			ScreenStyle.Label(label, "lbl" + name, text, new Point(25, top + 4), new Size(110, 15));
			ScreenStyle.TextBox(textBox, "txt" + name, new Point(140, top), 215);
			textBox.DataBindings.Add(new Binding("Text", addressBindingSource, property, true));
			// The row's top position doubles as its tab index, so tabbing follows the rows from
			// top to bottom. The type box uses 260 and the buttons 400 and 401 to fit into that
			// order.
			textBox.TabIndex = top;
			ctrlCustomPanel1.Controls.Add(label);
			ctrlCustomPanel1.Controls.Add(textBox);
		}

		private void InitializeComponent()
		{
			components = new Container();
			addressBindingSource = new BindingSource(components);
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblTitle = new Label();
			lblAddressName = new Label();
			txtAddressName = new CtrlStyledTextBox();
			lblAddress1 = new Label();
			txtAddress1 = new CtrlStyledTextBox();
			lblAddress2 = new Label();
			txtAddress2 = new CtrlStyledTextBox();
			lblCity = new Label();
			txtCity = new CtrlStyledTextBox();
			lblState = new Label();
			txtState = new CtrlStyledTextBox();
			lblCountry = new Label();
			txtCountry = new CtrlStyledTextBox();
			lblPostalCode = new Label();
			txtPostalCode = new CtrlStyledTextBox();
			lblAddressType = new Label();
			cboAddressType = new ComboBox();
			lblAddressRemarks = new Label();
			txtAddressRemarks = new CtrlStyledTextBox();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			((ISupportInitialize)addressBindingSource).BeginInit();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// addressBindingSource
			// 
			addressBindingSource.DataSource = typeof(FmAddress_Address);
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 410));
			ctrlCustomPanel1.Controls.Add(lblTitle);
			ctrlCustomPanel1.Controls.Add(lblAddressType);
			ctrlCustomPanel1.Controls.Add(cboAddressType);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblTitle
			// 
			ScreenStyle.Label(lblTitle, "lblTitle", "Address", new Point(25, 15), new Size(330, 22));
			lblTitle.Font = new Font("Arial", 12.75f);
			// 
			// the address rows
			// 
			AddRow(lblAddressName, txtAddressName, "AddressName", "Name", "AddressName", 50);
			AddRow(lblAddress1, txtAddress1, "Address1", "Address line 1", "Address1", 80);
			AddRow(lblAddress2, txtAddress2, "Address2", "Address line 2", "Address2", 110);
			AddRow(lblCity, txtCity, "City", "City", "City", 140);
			AddRow(lblState, txtState, "State", "State/Province", "State", 170);
			AddRow(lblCountry, txtCountry, "Country", "Country", "Country", 200);
			AddRow(lblPostalCode, txtPostalCode, "PostalCode", "Zip/Postal code", "PostalCode", 230);
			AddRow(lblAddressRemarks, txtAddressRemarks, "AddressRemarks", "Remarks", "AddressRemarks", 290);
			txtAddressRemarks.Multiline = true;
			txtAddressRemarks.Size = new Size(215, 55);
			// 
			// lblAddressType
			// 
			ScreenStyle.Label(lblAddressType, "lblAddressType", "Address type", new Point(25, 264), new Size(110, 15));
			// 
			// cboAddressType
			// 
			cboAddressType.DisplayMember = "DisplayText";
			cboAddressType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboAddressType.FlatStyle = FlatStyle.Flat;
			cboAddressType.Font = new Font("Arial", 9f);
			cboAddressType.Location = new Point(140, 260);
			cboAddressType.Name = "cboAddressType";
			cboAddressType.Size = new Size(215, 21);
			cboAddressType.TabIndex = 260;
			cboAddressType.ValueMember = "Value";
			cboAddressType.DataBindings.Add(new Binding("SelectedValue", addressBindingSource, "AddressType", true) { DataSourceNullValue = null });
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(199, 365));
			bttnOK.TabIndex = 400;
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(280, 365));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 401;
			// 
			// FmAddress
			// 
			ScreenStyle.Dialog(this, "FmAddress", "Address", new Size(380, 410));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			((ISupportInitialize)addressBindingSource).EndInit();
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

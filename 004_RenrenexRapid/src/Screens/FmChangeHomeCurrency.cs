/*
 * Shows the old and new home currency by name and fills the rate box and the four conversion
 * choices from the parameters object it is given. On OK it checks the rate and writes the rate and
 * choices back into that same object, which the caller reads after the dialog closes. Cancel or
 * closing the window leaves the object as it was, because only the OK handler writes to it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Asked before the settings are saved with a new home currency: the user gives the exchange
	/// rate from the old currency to the new one and picks which stored amounts are converted.
	/// The choices are written into the parameters that the company preferences save with; Cancel
	/// stops the save.
	/// </summary>
	public class FmChangeHomeCurrency : FormWithFormClicked
	{
		/// <summary>
		/// The caller's object: it supplies the starting values and receives the user's choices.
		/// </summary>
		private readonly UpdateHomeCurrencyParams _params;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private Label lblExchangeRate;
		private CtrlStyledTextBox txtExchangeRate;
		private CheckBox chkPricingSchemes;
		private CheckBox chkVendorPrices;
		private CheckBox chkSalesOrders;
		private CheckBox chkPurchaseOrders;
		private Label lblError;
		private CtrlStyledButton bttnOK;
		private CtrlStyledButton bttnCancel;

		public FmChangeHomeCurrency(UpdateHomeCurrencyParams updateHomeCurrencyParams)
		{
			_params = updateHomeCurrencyParams;
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);

			lblMessage.Text = string.Format(LanguageHelper.GetResource("The home currency changes from {0} to {1}.  How many {1} is one {0} worth, and which amounts should be converted at that rate?"),
				GetCurrencyName(_params.OldCurrencyId), GetCurrencyName(_params.NewCurrencyId));
			// The rate is shown in the current culture, and the OK handler parses it in the same
			// culture, so an untouched value reads back unchanged.
			txtExchangeRate.Text = _params.ExchangeRate.ToString(CultureInfo.CurrentCulture);
			chkPricingSchemes.Checked = _params.UpdatePricingSchemes;
			chkVendorPrices.Checked = _params.UpdateVendorPrices;
			chkSalesOrders.Checked = _params.UpdateSalesOrders;
			chkPurchaseOrders.Checked = _params.UpdatePurchaseOrders;
		}

		/// <summary>
		/// Falls back to the id as text when the cache has no such currency, so an unknown id 7
		/// shows as "7".
		/// </summary>
		private static string GetCurrencyName(int currencyId)
		{
			CurrencyCacheObject currency = CurrencyCacheListManager.Instance.GetObject(currencyId);
			return currency == null ? currencyId.ToString() : currency.Description;
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			decimal rate;
			// NumberStyles.Number accepts group separators, a decimal point and a sign, so
			// "1,250.5" in an English culture gives 1250.5. Text that fails to parse, "0" and "-2"
			// all show the error and leave the form open.
			if (!decimal.TryParse(txtExchangeRate.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out rate) || rate <= 0)
			{
				lblError.Visible = true;
				txtExchangeRate.Focus();
				return;
			}
			// Nothing is written until the rate is valid, so a rejected try leaves the parameters
			// untouched.
			_params.ExchangeRate = rate;
			_params.UpdatePricingSchemes = chkPricingSchemes.Checked;
			_params.UpdateVendorPrices = chkVendorPrices.Checked;
			_params.UpdateSalesOrders = chkSalesOrders.Checked;
			_params.UpdatePurchaseOrders = chkPurchaseOrders.Checked;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			lblExchangeRate = new Label();
			txtExchangeRate = new CtrlStyledTextBox();
			chkPricingSchemes = new CheckBox();
			chkVendorPrices = new CheckBox();
			chkSalesOrders = new CheckBox();
			chkPurchaseOrders = new CheckBox();
			lblError = new Label();
			bttnOK = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 300));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(lblExchangeRate);
			ctrlCustomPanel1.Controls.Add(txtExchangeRate);
			ctrlCustomPanel1.Controls.Add(chkPricingSchemes);
			ctrlCustomPanel1.Controls.Add(chkVendorPrices);
			ctrlCustomPanel1.Controls.Add(chkSalesOrders);
			ctrlCustomPanel1.Controls.Add(chkPurchaseOrders);
			ctrlCustomPanel1.Controls.Add(lblError);
			ctrlCustomPanel1.Controls.Add(bttnOK);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", string.Empty, new Point(25, 20), new Size(330, 60));
			// 
			// lblExchangeRate
			// 
			ScreenStyle.Label(lblExchangeRate, "lblExchangeRate", "Exchange rate", new Point(25, 93), new Size(120, 15));
			// 
			// txtExchangeRate
			// 
			ScreenStyle.TextBox(txtExchangeRate, "txtExchangeRate", new Point(155, 89), 120);
			txtExchangeRate.TabIndex = 0;
			// 
			// chkPricingSchemes
			// 
			ScreenStyle.Option(chkPricingSchemes, "chkPricingSchemes", "Convert the prices of the pricing schemes", new Point(25, 125), new Size(330, 20));
			chkPricingSchemes.TabIndex = 1;
			// 
			// chkVendorPrices
			// 
			ScreenStyle.Option(chkVendorPrices, "chkVendorPrices", "Convert the vendor prices", new Point(25, 150), new Size(330, 20));
			chkVendorPrices.TabIndex = 2;
			// 
			// chkSalesOrders
			// 
			ScreenStyle.Option(chkSalesOrders, "chkSalesOrders", "Convert the amounts of the sales orders", new Point(25, 175), new Size(330, 20));
			chkSalesOrders.TabIndex = 3;
			// 
			// chkPurchaseOrders
			// 
			ScreenStyle.Option(chkPurchaseOrders, "chkPurchaseOrders", "Convert the amounts of the purchase orders", new Point(25, 200), new Size(330, 20));
			chkPurchaseOrders.TabIndex = 4;
			// 
			// lblError
			// 
			ScreenStyle.Label(lblError, "lblError", "Please enter an exchange rate greater than zero.", new Point(25, 228), new Size(330, 15));
			lblError.ForeColor = ScreenStyle.ErrorColor;
			lblError.Visible = false;
			// 
			// bttnOK
			// 
			ScreenStyle.Button(bttnOK, "bttnOK", "&OK", new Point(199, 258));
			bttnOK.TabIndex = 5;
			bttnOK.Click += bttnOK_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(280, 258));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 6;
			// 
			// FmChangeHomeCurrency
			// 
			ScreenStyle.Dialog(this, "FmChangeHomeCurrency", "Change Home Currency", new Size(380, 300));
			AcceptButton = bttnOK;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

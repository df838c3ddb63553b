/*
 * Binds ten text boxes to a company object supplied through CompanyToBind. It also offers a
 * currency drop-down, filled from the currency cache when the control loads. The chosen id is kept
 * in a field so that it can be set before the list exists and applied on load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Start-up wizard step: the company's name, address and contact details, bound to the copy
	/// of the company the wizard edits, and the home currency, which the wizard reads into its
	/// copy of the preferences.
	/// </summary>
	public class CtrlStartupWizardCompany : UserControl
	{
		private int _CurrencyId;

		private IContainer components;
		public BindingSource companyBindingSource;
		private CtrlCustomPanel ctrlStepPanel;
		private ComboBox cboCurrency;

		public CtrlStartupWizardCompany()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!BaseUserControl.DesignMode)
			{
				cboCurrency.DataSource = CurrencyCacheListManager.Instance.Cache;
				// Applies any id set through CurrencyId before the list was filled.
				cboCurrency.SelectedValue = _CurrencyId;
			}
		}

		public Company CompanyToBind
		{
			set
			{
				companyBindingSource.DataSource = value;
				companyBindingSource.ResetBindings(false);
			}
		}

		public int CurrencyId
		{
			get
			{
				// SelectedValue is not an int when nothing is selected, so the last known id is
				// returned instead.
				if (cboCurrency.SelectedValue is int)
				{
					_CurrencyId = (int)cboCurrency.SelectedValue;
				}
				return _CurrencyId;
			}
			set
			{
				_CurrencyId = value;
				// Before OnLoad the drop-down has no list, so the value waits in the field for
				// OnLoad to select it.
				if (cboCurrency.DataSource != null)
				{
					cboCurrency.SelectedValue = value;
				}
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
			companyBindingSource = new BindingSource(components);
			ctrlStepPanel = SettingPageLayout.NewStepPanel();
			((ISupportInitialize)companyBindingSource).BeginInit();
			ctrlStepPanel.SuspendLayout();
			SuspendLayout();

			companyBindingSource.DataSource = typeof(Company);

			SettingPageLayout.AddStepHeader(ctrlStepPanel, "Your Company", "Enter your company's details; they are printed on your documents.  The address also helps to suggest your local taxes.");
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Name", "Company name", 15, 100, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Address1", "Address line 1", 15, 130, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Address2", "Address line 2", 15, 160, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "City", "City", 15, 190, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "State", "State/Province", 15, 220, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Country", "Country", 15, 250, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "PostalCode", "Zip/Postal code", 15, 280, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Phone", "Phone", 15, 310, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Email", "E-mail", 15, 340, 280);
			SettingPageLayout.AddTextBox(ctrlStepPanel, companyBindingSource, "Website", "Website", 15, 370, 280);
			SettingPageLayout.AddLabel(ctrlStepPanel, "Currency", "Home currency", 15, 410);
			cboCurrency = new ComboBox();
			ScreenStyle.ComboBox(cboCurrency, "cboCurrency", new Point(15 + SettingPageLayout.LabelWidth, 410), 280);
			cboCurrency.DisplayMember = "Description";
			cboCurrency.ValueMember = "CurrencyId";
			cboCurrency.TabIndex = ctrlStepPanel.Controls.Count;
			ctrlStepPanel.Controls.Add(cboCurrency);

			Controls.Add(ctrlStepPanel);
			Name = "CtrlStartupWizardCompany";
			Size = new Size(486, 532);
			((ISupportInitialize)companyBindingSource).EndInit();
			ctrlStepPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

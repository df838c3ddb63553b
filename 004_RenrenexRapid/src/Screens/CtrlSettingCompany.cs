/*
 * Lays out the company settings page, with every field bound to one of four public binding
 * sources, one for each settings object. The settings form assigns the objects through the
 * properties, and each setter points its binding source at the object and refreshes the bound
 * controls. The controls then edit those same objects, which the getters hand back for saving. The
 * combo boxes get their lists from the caches only in OnLoad, after the bindings exist.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The company page of the settings: the company's details, the home currency and the
	/// general options, the defaults of new records and the report options. It edits the objects
	/// the settings form hands it through its four binding sources; the form saves them.
	/// </summary>
	public class CtrlSettingCompany : BaseUserControl
	{
		/// <summary>
		/// Each field holds the object last given to its property, the same one its binding source
		/// edits.
		/// </summary>
		private Company _Company;
		private CompanyPreferences _CompanyPreferences;
		private ReportCustomization _ReportCustomization;
		private GlobalDefaults _GlobalDefaults;

		private IContainer components;
		public BindingSource companyBindingSource;
		public BindingSource companyPreferencesBindingSource;
		public BindingSource reportCustomizationBindingSource;
		public BindingSource globalDefaultsBindingSource;
		private CtrlCustomPanel ctrlPagePanel;
		private ComboBox cboCurrencyId;
		private ComboBox cboDefaultLocationId;
		private ComboBox cboDefaultPricingSchemeId;
		private ComboBox cboDefaultOrderTaxCodeId;
		private ComboBox cboDefaultItemTaxCodeId;

		public CtrlSettingCompany()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The lists come from the caches once the page is shown; the values are bound again so
		/// that each list shows the bound record.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The cache lists are not loaded when the page is open in the designer.
			if (!DesignMode)
			{
				cboCurrencyId.DataSource = CurrencyCacheListManager.Instance.Cache;
				cboDefaultLocationId.DataSource = LocationCacheListManager.Instance.Cache;
				cboDefaultPricingSchemeId.DataSource = PricingSchemeCacheListManager.Instance.Cache;
				cboDefaultOrderTaxCodeId.DataSource = OrderTaxCodeCacheListManager.Instance.Cache;
				cboDefaultItemTaxCodeId.DataSource = ItemTaxCodeCacheListManager.Instance.Cache;
				// Only these two sources have combo boxes; they are reset after the lists arrive
				// so that each box selects the bound id.
				companyPreferencesBindingSource.ResetBindings(false);
				globalDefaultsBindingSource.ResetBindings(false);
			}
			UILanguage.RegisterAndUpdateAll(this);
		}

		#region Properties

		public Company Company
		{
			get { return _Company; }
			set
			{
				_Company = value;
				// Resetting pushes the new object's values into the bound controls at once.
				companyBindingSource.DataSource = _Company;
				companyBindingSource.ResetBindings(false);
			}
		}

		public CompanyPreferences CompanyPreferences
		{
			get { return _CompanyPreferences; }
			set
			{
				_CompanyPreferences = value;
				companyPreferencesBindingSource.DataSource = _CompanyPreferences;
				companyPreferencesBindingSource.ResetBindings(false);
			}
		}

		public ReportCustomization ReportCustomization
		{
			get { return _ReportCustomization; }
			set
			{
				_ReportCustomization = value;
				reportCustomizationBindingSource.DataSource = _ReportCustomization;
				reportCustomizationBindingSource.ResetBindings(false);
			}
		}

		public GlobalDefaults GlobalDefaults
		{
			get { return _GlobalDefaults; }
			set
			{
				_GlobalDefaults = value;
				globalDefaultsBindingSource.DataSource = _GlobalDefaults;
				globalDefaultsBindingSource.ResetBindings(false);
			}
		}

		#endregion

		/// <summary>
		/// components owns the four binding sources, so disposing it disposes them too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each binding source starts with its type as data source, which gives the bindings their
		/// property list before a real object is assigned. Company fields run down the left at x
		/// 15, and options and defaults run down the right at x 375. Report options sit below the
		/// company fields from y 415.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			companyBindingSource = new BindingSource(components);
			companyPreferencesBindingSource = new BindingSource(components);
			reportCustomizationBindingSource = new BindingSource(components);
			globalDefaultsBindingSource = new BindingSource(components);
			ctrlPagePanel = SettingPageLayout.NewPagePanel();
			((ISupportInitialize)companyBindingSource).BeginInit();
			((ISupportInitialize)companyPreferencesBindingSource).BeginInit();
			((ISupportInitialize)reportCustomizationBindingSource).BeginInit();
			((ISupportInitialize)globalDefaultsBindingSource).BeginInit();
			ctrlPagePanel.SuspendLayout();
			SuspendLayout();

			companyBindingSource.DataSource = typeof(Company);
			companyPreferencesBindingSource.DataSource = typeof(CompanyPreferences);
			reportCustomizationBindingSource.DataSource = typeof(ReportCustomization);
			globalDefaultsBindingSource.DataSource = typeof(GlobalDefaults);

			// 
			// company details, left column
			// 
			SettingPageLayout.AddHeading(ctrlPagePanel, "lblCompanyHeading", "Company", 15, 15, 330);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Name", "Company name", 15, 45, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Address1", "Address line 1", 15, 75, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Address2", "Address line 2", 15, 105, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "City", "City", 15, 135, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "State", "State/Province", 15, 165, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Country", "Country", 15, 195, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "PostalCode", "Zip/Postal code", 15, 225, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Phone", "Phone", 15, 255, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Fax", "Fax", 15, 285, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Email", "E-mail", 15, 315, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "Website", "Website", 15, 345, 180);
			SettingPageLayout.AddTextBox(ctrlPagePanel, companyBindingSource, "TaxNumber", "Tax number", 15, 375, 180);

			// 
			// options, right column
			// 
			SettingPageLayout.AddHeading(ctrlPagePanel, "lblOptionsHeading", "Options", 375, 15, 330);
			cboCurrencyId = SettingPageLayout.AddComboBox(ctrlPagePanel, companyPreferencesBindingSource, "CurrencyId", "Home currency", 375, 45, 180, "Description", "CurrencyId");
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ChargeTaxes", "Charge taxes on orders", 375, 80, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ShowSecondaryTax", "Use a second tax", 375, 105, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ShowItemTax", "Use tax codes on products", 375, 130, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ShowDescription", "Show product descriptions on orders", 375, 155, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ShowUom", "Show units of measure", 375, 180, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ShowSublocation", "Keep stock in sublocations", 375, 205, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "ShowVendorProductsOnly", "Purchase orders list only the vendor's products", 375, 230, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "AllowNegativeInventory", "Allow stock to go below zero", 375, 255, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "WarnAboutNegativeInventory", "Warn when stock goes below zero", 375, 280, 330);

			// 
			// defaults and reports, right column
			// 
			SettingPageLayout.AddHeading(ctrlPagePanel, "lblDefaultsHeading", "Defaults", 375, 315, 330);
			cboDefaultLocationId = SettingPageLayout.AddComboBox(ctrlPagePanel, globalDefaultsBindingSource, "DefaultLocationId", "Location", 375, 345, 180, "Name", "LocationId");
			cboDefaultPricingSchemeId = SettingPageLayout.AddComboBox(ctrlPagePanel, globalDefaultsBindingSource, "DefaultPricingSchemeId", "Pricing scheme", 375, 375, 180, "Name", "PricingSchemeId");
			cboDefaultOrderTaxCodeId = SettingPageLayout.AddComboBox(ctrlPagePanel, globalDefaultsBindingSource, "DefaultOrderTaxCodeId", "Taxing scheme", 375, 405, 180, "Name", "OrderTaxCodeId");
			cboDefaultItemTaxCodeId = SettingPageLayout.AddComboBox(ctrlPagePanel, globalDefaultsBindingSource, "DefaultItemTaxCodeId", "Product tax code", 375, 435, 180, "Name", "ItemTaxCodeId");
			SettingPageLayout.AddHeading(ctrlPagePanel, "lblReportsHeading", "Reports", 15, 415, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, reportCustomizationBindingSource, "ShowDescriptions", "Show product descriptions", 15, 445, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, reportCustomizationBindingSource, "ShowPrintedDate", "Show the printed date", 15, 470, 330);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, reportCustomizationBindingSource, "UseCurrentCost", "Value stock at its current cost", 15, 495, 330);

			// 
			// CtrlSettingCompany
			// 
			Controls.Add(ctrlPagePanel);
			Name = "CtrlSettingCompany";
			Size = new System.Drawing.Size(730, 540);
			((ISupportInitialize)companyBindingSource).EndInit();
			((ISupportInitialize)companyPreferencesBindingSource).EndInit();
			((ISupportInitialize)reportCustomizationBindingSource).EndInit();
			((ISupportInitialize)globalDefaultsBindingSource).EndInit();
			ctrlPagePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

/*
 * Builds a settings page of rows, each a link label with a description label beside it. Clicking a
 * link creates that row's editing form, shows it modally over the parent form and disposes it when
 * it closes. AddLink lays out one row per call, and InitializeComponent places each row 30 pixels
 * below the last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The references page of the settings: it opens the forms that edit the lists the other
	/// screens pick from (locations, payment terms, taxes, pricing schemes, currencies, units,
	/// sales reps and receiving addresses). Each form saves its own list.
	/// </summary>
	public class CtrlSettingReferences : BaseUserControl
	{
		private CtrlCustomPanel ctrlPagePanel;

		public CtrlSettingReferences()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UILanguage.RegisterAndUpdateAll(this);
		}

		private void AddLink(string name, string text, string description, int top, Func<Form> createForm)
		{
			LinkLabel link = new LinkLabel();
			ScreenStyle.Link(link, "lnk" + name, text, new Point(15, top), new Size(200, 18));
			link.Font = new Font("Arial", 9.75f);
			// The panel gains two controls per row, a link and a label, so tab indexes follow the
			// order in which the rows are added.
			link.TabIndex = ctrlPagePanel.Controls.Count;
			link.LinkClicked += delegate
			{
				using (Form form = createForm())
				{
					form.ShowDialog(ParentForm);
				}
			};
			ctrlPagePanel.Controls.Add(link);

			Label label = new Label();
			ScreenStyle.Label(label, "lbl" + name, description, new Point(220, top + 1), new Size(480, 18));
			ctrlPagePanel.Controls.Add(label);
		}

		private void InitializeComponent()
		{
			ctrlPagePanel = SettingPageLayout.NewPagePanel();
			ctrlPagePanel.SuspendLayout();
			SuspendLayout();

			SettingPageLayout.AddHeading(ctrlPagePanel, "lblReferencesHeading", "References", 15, 15, 500);
			AddLink("Locations", "Locations", "The places where stock is kept.", 50, () => new FmLocation());
			AddLink("PaymentTerms", "Payment terms", "The terms of payment given to customers and vendors.", 80, () => new FmPaymentTerms());
			AddLink("OrderTaxCodes", "Taxing schemes", "The taxes charged on orders and their rates.", 110, () => new FmOrderTaxCode());
			AddLink("ProductTaxCodes", "Product tax codes", "Which taxes apply to which products.", 140, () => new FmProductTaxCode());
			AddLink("PricingSchemes", "Pricing schemes", "The price lists that products are sold from.", 170, () => new FmPricingScheme());
			AddLink("Currencies", "Currencies", "The currencies in use and their exchange rates.", 200, () => new FmCurrencyConversion());
			AddLink("Units", "Units of measure", "The units that products are counted in.", 230, () => new FmUom());
			AddLink("SalesReps", "Sales reps", "The sales representatives of orders.", 260, () => new FmSalesRep());
			AddLink("ReceivingAddresses", "Receiving addresses", "The addresses that purchases are delivered to.", 290, () => new FmReceivingAddressList());

			Controls.Add(ctrlPagePanel);
			Name = "CtrlSettingReferences";
			Size = new Size(730, 400);
			ctrlPagePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

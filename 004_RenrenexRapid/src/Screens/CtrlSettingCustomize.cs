/*
 * Builds three tabs of custom-field rows, all bound to one CustomFields binding source. Each tab
 * holds ten record fields followed by the order fields of its module, which can also be printed.
 * AddFields lays out one group and returns where the next group starts, and ChangeTab lets a
 * caller open the page on a chosen tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The customize page of the settings: which custom fields the products, customers, vendors
	/// and orders have, their names, and which order fields are printed. The fields are grouped on
	/// one tab per module; the product, customer and vendor forms open the page on their own tab.
	/// </summary>
	public class CtrlSettingCustomize : BaseUserControl
	{
		public enum Tab
		{
			Product,
			Sales,
			Purchase
		}

		private IContainer components;
		public BindingSource customFieldsBindingSource;
		private TabControl ctrlTabs;
		private TabPage tabProduct;
		private TabPage tabSales;
		private TabPage tabPurchase;

		public CtrlSettingCustomize()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UILanguage.RegisterAndUpdateAll(this);
		}

		public void ChangeTab(Tab tab)
		{
			switch (tab)
			{
				case Tab.Sales:
					ctrlTabs.SelectedTab = tabSales;
					break;
				case Tab.Purchase:
					ctrlTabs.SelectedTab = tabPurchase;
					break;
				default:
					// Product, and any value not named above, opens the Inventory tab.
					ctrlTabs.SelectedTab = tabProduct;
					break;
			}
		}

		/// <summary>
		/// One row per custom field: a box that turns it on, its name and, for order fields,
		/// whether it is printed.
		/// </summary>
		private int AddFields(Control page, string heading, string prefix, int count, bool printable, int top)
		{
			SettingPageLayout.AddHeading(page, "lbl" + prefix + "Heading", heading, 15, top, 500);
			// Rows start 28 pixels below the heading, are 27 apart, and the group ends 10 below
			// its last row. From top 15 with ten fields, rows run from 43 to 286, and 323 is
			// returned for the next heading.
			top += 28;
			for (int i = 1; i <= count; i++)
			{
				// Bound names are built from the prefix and number, such as ProductCustom1,
				// ProductCustomName1 and SalesOrderCustom1Print, so each must exist on
				// CustomFields.
				SettingPageLayout.AddCheckBox(page, customFieldsBindingSource, prefix + "Custom" + i, string.Format("Custom field {0}", i), 15, top, 140);
				CtrlStyledTextBox name = new CtrlStyledTextBox();
				ScreenStyle.TextBox(name, "txt" + prefix + "CustomName" + i, new Point(165, top), 220);
				name.DataBindings.Add(new Binding("Text", customFieldsBindingSource, prefix + "CustomName" + i, true));
				// The tab index is the count of controls already on the page, which places the box
				// after them in tab order.
				name.TabIndex = page.Controls.Count;
				page.Controls.Add(name);
				if (printable)
				{
					SettingPageLayout.AddCheckBox(page, customFieldsBindingSource, prefix + "Custom" + i + "Print", "Print on documents", 400, top, 160);
				}
				top += 27;
			}
			return top + 10;
		}

		private static TabPage NewTab(string name, string text)
		{
			TabPage page = new TabPage(text);
			page.AutoScroll = true;
			page.BackColor = Color.White;
			page.Name = name;
			return page;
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
			customFieldsBindingSource = new BindingSource(components);
			ctrlTabs = new TabControl();
			tabProduct = NewTab("tabProduct", "Inventory");
			tabSales = NewTab("tabSales", "Sales");
			tabPurchase = NewTab("tabPurchase", "Purchasing");
			((ISupportInitialize)customFieldsBindingSource).BeginInit();
			ctrlTabs.SuspendLayout();
			SuspendLayout();

			customFieldsBindingSource.DataSource = typeof(CustomFields);

			int top = AddFields(tabProduct, "Product", "Product", 10, false, 15);
			AddFields(tabProduct, "Work Order", "WorkOrder", 3, true, top);
			top = AddFields(tabSales, "Customer", "Customer", 10, false, 15);
			AddFields(tabSales, "Sales Order", "SalesOrder", 5, true, top);
			top = AddFields(tabPurchase, "Vendor", "Vendor", 10, false, 15);
			AddFields(tabPurchase, "Purchase Order", "PurchaseOrder", 5, true, top);

			ctrlTabs.Controls.Add(tabProduct);
			ctrlTabs.Controls.Add(tabSales);
			ctrlTabs.Controls.Add(tabPurchase);
			ctrlTabs.Dock = DockStyle.Fill;
			ctrlTabs.Font = new Font("Arial", 9f);
			ctrlTabs.Name = "ctrlTabs";

			Controls.Add(ctrlTabs);
			Name = "CtrlSettingCustomize";
			Size = new Size(730, 540);
			((ISupportInitialize)customFieldsBindingSource).EndInit();
			ctrlTabs.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 004: the purchase order screen as the menu opens it, its printed documents, and the price
	/// adjustment, without a database.
	/// </summary>
	public class PurchaseOrderFormTests
	{
		public PurchaseOrderFormTests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void PurchaseOrderScreen_OpenedAsTheMenuDoes_LoadsBeforeAnOrderIsBound_ThenShowsANewOpenOrder()
		{
			// A window's events report their errors to the application, not to the caller.
			Exception error = null;
			ThreadExceptionEventHandler record = (sender, e) => error = error ?? e.Exception;
			TestEnv.Ui(() =>
			{
				Application.ThreadException += record;
				try
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						// As the menu's tab change does: the screen joins the shown window, and its
						// order form loads, before any order is bound.
						window.Show();
						CtrlPurchaseOrder screen = new CtrlPurchaseOrder();
						screen.Dock = DockStyle.Fill;
						window.Controls.Add(screen);

						screen.UpdateSearchStatus(new List<int> { 2, 3 }, false);
						screen.NewRecord();
						screen.Show(ShowPanel.PartialListingWithDetails);

						Assert.Equal("Open", TestEnv.Find<ComboBox>(screen, "ctrlOrderStatus").Text);
					}
				}
				finally
				{
					Application.ThreadException -= record;
				}
			});
			Assert.Null(error);
		}

		[Theory]
		[InlineData("Purchase Order")]
		[InlineData("Receiving Note")]
		[InlineData("Purchase Invoice")]
		[InlineData("Purchase Return")]
		public void PrintPreview_OfEachDocumentOfAnOrder_BuildsItsDataUpToTheCompanyHeaderFromTheDatabase(string document)
		{
			// The company's print template, which the database would give.
			int savedTemplate = CompanyPreferences.Instance.PrintTemplateId;
			CompanyPreferences.Instance.PrintTemplateId = (int)EnumPrintTemplate.Enums.Modern;
			try
			{
				TestEnv.Ui(() =>
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						CtrlPurchaseOrderForm detail = new CtrlPurchaseOrderForm();
						detail.Dock = DockStyle.Fill;
						window.Controls.Add(detail);
						window.Show();
						// A full-workflow order offers all four documents.
						detail.ShowRecord(PurchaseOrder.NewPurchaseOrder(true, false), true);

						ToolStripSplitButton print = (ToolStripSplitButton)TestEnv.Find<ToolStrip>(detail, "ctrlFormToolbar").Items["bttnPrint"];
						ToolStripMenuItem item = print.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == document);
						ToolStripItem preview = item.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Print Preview");

						DataPortalException ex = Assert.Throws<DataPortalException>(() => preview.PerformClick());
						Assert.Contains("ReportHeaderInfoList", ex.StackTrace);
						Assert.Contains("PrintPurchaseOrder.GetGenericDocBOFor" + document.Replace(" ", ""), ex.StackTrace);
					}
				});
			}
			finally
			{
				CompanyPreferences.Instance.PrintTemplateId = savedTemplate;
			}
		}

		[Fact]
		public void PriceAdjustment_ForAUserWithoutTheCostRight_OffersNoCostBaseAndHidesTheCostColumn()
		{
			// No one is logged in, so the session holds no rights.
			Assert.False(CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_CostInfo_View));
			TestEnv.Ui(() =>
			{
				using (FmPriceAdjustment form = new FmPriceAdjustment())
				{
					form.Show();
					ComboBox baseType = TestEnv.Find<ComboBox>(form, "cboBaseType");
					Assert.Equal(new[] { "Exactly", "Current" }, baseType.Items.Cast<PriceAdjustmentBaseTypeDisplay>().Select(t => t.DisplayText));
					Assert.Equal("Current", baseType.Text);
					Assert.False(TestEnv.Find<DataGridView>(form, "ctrlLineList").Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Cost").Visible);
				}
			});
		}

		/// <summary>
		/// A new order, from vendor 1 unless told otherwise, of two lines: 10 of product 101 at 4.25
		/// and 3 of product 102 at 12.00.
		/// </summary>
		private static PurchaseOrder TwoLineOrder(bool fullWorkflow, bool fromVendor = true)
		{
			PurchaseOrder order = PurchaseOrder.NewPurchaseOrder(fullWorkflow, false);
			if (fromVendor)
				order.VendorId = 1;
			// Terms whose due date is not worked out from what the server holds.
			order.CalculatedDueDate = false;
			order.PaymentTermsId = 1;
			order.LocationId = 1;
			foreach (decimal[] values in new[] { new[] { 101m, 10m, 4.25m }, new[] { 102m, 3m, 12m } })
			{
				PurchaseOrderLine line = order.PurchaseOrderLineList.AddNew();
				line.ProdId = (int)values[0];
				line.Quantity = values[1];
				line.UnitPrice = values[2];
			}
			return order;
		}

		/// <summary>
		/// Shows the order in the purchase order screen, as the purchase order window holds it, and
		/// runs the test on it on the UI thread, for an administrator.
		/// </summary>
		private static void WithOrder(PurchaseOrder order, Action<CtrlPurchaseOrder, CtrlPurchaseOrderForm, TestEnv.StatusBarWindow> test)
		{
			TestEnv.LogInAdministrator();
			try
			{
				TestEnv.Ui(() =>
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						window.Size = new System.Drawing.Size(1100, 800);
						CtrlPurchaseOrder screen = new CtrlPurchaseOrder();
						screen.Dock = DockStyle.Fill;
						window.Controls.Add(screen);
						window.Show();
						screen.Show(ShowPanel.PartialListingWithDetails);
						screen.ShowRecord(order);
						test(screen, screen.Form, window);
					}
				});
			}
			finally
			{
				CurrentSession.Logout();
			}
		}

		[Fact]
		public void LastTab_OfANewSimpleOrder_SwitchesToAdvancedWithItsSixTabs_AndBack()
		{
			PurchaseOrder order = PurchaseOrder.NewPurchaseOrder(false, false);
			WithOrder(order, (screen, form, window) =>
			{
				TabControl tabs = TestEnv.Find<TabControl>(form, "tabControl1");
				Func<string[]> shown = () => tabs.TabPages.Cast<TabPage>().Select(x => x.Text).ToArray();
				Assert.Equal(new[] { "Order", " Advanced" }, shown());

				tabs.SelectedIndex = 1;
				Assert.True(order.IsFullWorkflow);
				Assert.Equal(new[] { "Order", "Receive", "Invoice", "Return", "Unstock", " Simple" }, shown());
				Assert.Equal("tabPageOrder", tabs.SelectedTab.Name);

				tabs.SelectedIndex = 5;
				Assert.False(order.IsFullWorkflow);
				Assert.Equal(new[] { "Order", " Advanced" }, shown());
			});
		}

		[Fact]
		public void ReceiveTab_OffersReceiveAll()
		{
			WithOrder(TwoLineOrder(true), (screen, form, window) =>
			{
				TabPage receive = TestEnv.Find<TabPage>(form, "tabPageReceive");
				((TabControl)receive.Parent).SelectedTab = receive;
				Button receiveAll = TestEnv.Find<Button>(receive, "ctrlReceiveAll");
				Assert.True(receiveAll.Visible);
				Assert.Equal("Receive All", receiveAll.Text);
			});
		}
	}
}

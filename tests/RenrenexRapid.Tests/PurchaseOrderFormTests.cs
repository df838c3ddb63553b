using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
		private const string ServerError = "Cannot connect to SQL Server Browser";

		public PurchaseOrderFormTests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void PurchaseOrderScreen_OpenedAsTheMenuDoes_LoadsBeforeAnOrderIsBound_ThenShowsANewOpenOrder()
		{
			// A window's events report their errors to the message loop, which TestEnv.Ui checks.
			TestEnv.Ui(() =>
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
			});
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

		/// <summary>
		/// Selects the tab of the named button, as a user does, and clicks the button.
		/// </summary>
		private static void ClickOnItsTab(Control form, string name)
		{
			Button button = TestEnv.Find<Button>(form, name);
			Control page = button.Parent;
			while (!(page is TabPage))
				page = page.Parent;
			((TabControl)page.Parent).SelectedTab = (TabPage)page;
			button.PerformClick();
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

		/// <summary>
		/// The order states in which each operation is offered: open, received, invoiced, and
		/// received in full with a return to refund and a line of it to unstock.
		/// </summary>
		private static PurchaseOrder OrderFor(string state)
		{
			PurchaseOrder order = TwoLineOrder(state != "simple");
			switch (state)
			{
				case "received":
					order.QuickReceive();
					break;
				case "invoiced":
					order.QuickInvoice();
					break;
				case "returned":
					order.QuickReceive();
					order.QuickReturn();
					order.OrderStatus = (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull;
					PurchaseOrderUnstockLine unstock = order.PurchaseOrderUnstockLineList.AddNew();
					unstock.ProdId = 101;
					unstock.LocationId = 1;
					unstock.Quantity = 1m;
					break;
			}
			return order;
		}

		[Theory]
		[InlineData("receiveInventoryMenuItem", "EnableSWComplete", "simple", "Failed to complete order.")]
		[InlineData("payMenuItem", "EnableSWPaid", "simple", "Failed to pay order.")]
		[InlineData("ctrlCompleteOrder", "EnableComplete", "open", "Failed to complete order.")]
		[InlineData("ctrlReceiveAll", "EnableReceiveAll", "received", "Failed to receive products.")]
		[InlineData("ctrlPaid", "EnablePaid", "invoiced", "Failed to pay order.")]
		[InlineData("ctrlRefund", "EnableRefund", "returned", "Failed to refund returns.")]
		[InlineData("ctrlUnstockAll", "EnableUnstockAll", "returned", "Failed to unstock.")]
		public void Operation_IsEnabledAsTheOrderSays_AndRunsThroughToTheServer(string name, string enableProperty, string state, string failedText)
		{
			PurchaseOrder order = OrderFor(state);
			PropertyInfo enable = typeof(PurchaseOrder).GetProperty(enableProperty);
			WithOrder(order, (screen, form, window) =>
			{
				// The simple order's items are in the drop-down of its Receive and Pay button.
				Control[] buttons = form.Controls.Find(name, true);
				ToolStripItem item = buttons.Length == 0 ? TestEnv.Find<Control>(form, "ctrlReceiveAndPay").ContextMenuStrip.Items[name] : null;
				Func<bool> enabled = () => item != null ? item.Enabled : buttons[0].Enabled;
				Assert.True((bool)enable.GetValue(order));
				Assert.True(enabled());

				List<string> shown = new List<string>();
				using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
				{
					timer.Interval = 50;
					timer.Tick += delegate
					{
						DlgPopupDialog dialog = Application.OpenForms.OfType<DlgPopupDialog>().LastOrDefault(x => x.Visible);
						if (dialog != null)
						{
							shown.Add(TestEnv.Find<Label>(dialog, "lblDialogText").Text);
							dialog.Close();
						}
					};
					timer.Start();
					if (item != null)
						item.PerformClick();
					else
						ClickOnItsTab(form, name);
				}
				Assert.Contains(shown, x => x.Contains(ServerError));
				Assert.Contains(failedText + "  Changes are NOT saved.  Please try again.", window.Texts);

				// An older version of the order may not be changed.
				PurchaseOrder older = OrderFor(state);
				older.MaxVersion = 1;
				form.ShowRecord(older, true);
				Assert.False((bool)enable.GetValue(older));
				Assert.False(enabled());
			});
		}

		[Fact]
		public void QuickReceive_ThenQuickReturn_OfATwoLineOrder_KeepBothLines()
		{
			PurchaseOrder order = TwoLineOrder(true);
			WithOrder(order, (screen, form, window) =>
			{
				ClickOnItsTab(form, "ctrlQuickReceive");
				Assert.Equal(new[] { "101 x 10", "102 x 3" }, order.PurchaseOrderReceiveLineList.Select(x => x.ProdId + " x " + x.Quantity));

				ClickOnItsTab(form, "ctrlQuickReturn");
				Assert.Equal(new[] { "101 x 10", "102 x 3" }, order.PurchaseOrderReturnLineList.Select(x => x.ProdId + " x " + x.Quantity));
				Assert.Equal(78.50m, order.ReturnCredit);
			});
		}

		[Fact]
		public void ShowingAShorterOrder_OrANewOne_FromTheSecondLine_BindsItsLines()
		{
			WithOrder(TwoLineOrder(true), (screen, form, window) =>
			{
				DataGridView lines = TestEnv.Find<DataGridView>(form, "ctrlOrderTable");
				PurchaseOrder oneLine = TwoLineOrder(true);
				oneLine.PurchaseOrderLineList.RemoveAt(1);
				lines.CurrentCell = lines.Rows[1].Cells[0];
				screen.ShowRecord(oneLine);
				// The line and the row for a new line.
				Assert.Equal(2, lines.Rows.Count);

				screen.ShowRecord(TwoLineOrder(true));
				lines.CurrentCell = lines.Rows[1].Cells[0];
				screen.NewRecord(true, false);
				Assert.Equal(1, lines.Rows.Count);
				Assert.Same(form.BusinessObject.PurchaseOrderLineList, ((BindingSource)lines.DataSource).List);
			});
		}

		[Fact]
		public void DuplicatePO_OfATwoLineOrder_ShowsANewOrderWithBothLines()
		{
			// No vendor, whose details the copy would read from the server.
			PurchaseOrder order = TwoLineOrder(true, false);
			order.MarkAsClean();
			WithOrder(order, (screen, form, window) =>
			{
				ToolStripSplitButton copy = (ToolStripSplitButton)TestEnv.Find<ToolStrip>(form, "ctrlFormToolbar").Items["bttnCopy"];
				copy.DropDownItems["duplicatePOToolStripMenuItem1"].PerformClick();

				Assert.NotSame(order, form.BusinessObject);
				Assert.Equal(new[] { "101 x 10", "102 x 3" }, form.BusinessObject.PurchaseOrderLineList.Select(x => x.ProdId + " x " + x.Quantity));
			});
		}

		[Fact]
		public void InvoiceTab_AutoInvoiceUntickedAndTicked_InvoicesBothLinesInFull()
		{
			PurchaseOrder order = OrderFor("received");
			WithOrder(order, (screen, form, window) =>
			{
				CheckBox autoInvoice = TestEnv.Find<CheckBox>(form, "ctrlAutoInvoice");
				DataGridView invoice = TestEnv.Find<DataGridView>(form, "ctrlPaymentTable");
				TabPage page = (TabPage)invoice.Parent;
				((TabControl)page.Parent).SelectedTab = page;
				window.Activate();

				// As clicks on the box do, each followed by a click on the invoice's lines.
				foreach (bool ticked in new[] { false, true })
				{
					autoInvoice.Focus();
					typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(autoInvoice, new object[] { EventArgs.Empty });
					invoice.Focus();
					Assert.Equal(ticked, order.AutoInvoice);
				}
				Assert.Equal(new[] { "101 x 10", "102 x 3" }, order.PurchaseOrderPaymentLineList.Select(x => x.ProdId + " x " + x.Quantity));
				Assert.Equal(3, invoice.Rows.Count);
				Assert.Equal("¤78.50", TestEnv.Find<Control>(form, "ctrlPaymentTotal").Text);
				Assert.True(TestEnv.Find<Button>(form, "ctrlPaid").Enabled);
			});
		}

		[Fact]
		public void FirstVendorOpened_WithTwoVendorItems_ShowsThemWithNoError()
		{
			Vendor vendor = Vendor.NewVendor();
			foreach (int prodId in new[] { 101, 102 })
				vendor.VendorItemList.AddNew().ProdId = prodId;
			// The balance the database would give.
			typeof(Vendor).GetField("_Balance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(vendor, new CurrencyValue(CompanyPreferences.Instance.CurrencyId, 0));
			TestEnv.LogInAdministrator();
			try
			{
				TestEnv.Ui(() =>
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						// As the vendor window holds the vendor screen.
						CtrlVendor screen = new CtrlVendor();
						screen.Dock = DockStyle.Fill;
						window.Controls.Add(screen);
						window.Show();
						screen.Show(ShowPanel.PartialListingWithDetails);
						CtrlVendorForm form = screen.GetDetailsPanel();
						Assert.Equal(NavigationResult.OK, form.ShowRecord(vendor, false));
						DataGridView products = TestEnv.Find<DataGridView>(form, "ctrlVendorProductsTable");
						Assert.Equal(new object[] { 101, 102 }, products.Rows.Cast<DataGridViewRow>().Take(2).Select(r => ((VendorItem)r.DataBoundItem).ProdId).Cast<object>());
						Assert.Equal(3, products.Rows.Count);
					}
				});
			}
			finally
			{
				CurrentSession.Logout();
			}
		}
	}
}

/*
 * Runs the sales order screen against SalesOrder objects built in memory. NewOrder, OrderFor and
 * TwoLineOrder shape an order, MarkSaved makes it count as read from storage, and WithOrder shows
 * it in a CtrlSalesOrder listing on the UI thread, handing the inner form and the status-bar
 * window to the test. Answering clicks through any popup dialog that an action raises and returns
 * their texts, so a test can assert both the server error it met and the status text left in
 * window.Texts. Shared static state is set before each test and put back after it: the session,
 * company preferences, item cache, attribute store and the customer display source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 004: the sales order form's own operations, header, ship tab and printed documents. There is
	/// no database: an operation is done when it fails at the unreachable server.
	/// </summary>
	public class SalesOrderFormTests : IDisposable
	{
		/// <summary>
		/// Every operation that reaches the server is expected to raise a dialog containing this
		/// text, which is how the tests tell that the operation got that far.
		/// </summary>
		private const string ServerError = "Cannot connect to SQL Server Browser";

		/// <summary>
		/// xUnit builds a new instance for each test, so the login and the preference values are
		/// set afresh every time, and Dispose undoes them afterwards.
		/// </summary>
		public SalesOrderFormTests()
		{
			TestEnv.UseUnreachableServer();
			TestEnv.LogInAdministrator();
			// What the company's preferences hold once read from the database.
			CompanyPreferences.Instance.LengthUomType = (int)EnumLengthType.Enums.Inches;
			CompanyPreferences.Instance.WeightUomType = (int)EnumWeightType.Enums.Grams;
		}

		public void Dispose()
		{
			CurrentSession.Logout();
			// 901 and 902 are the product ids that TwoLineOrder puts in the shared item cache.
			// Removing them keeps them out of later tests.
			ItemCacheListManager.Instance.Cache.CacheLookup.Remove(901);
			ItemCacheListManager.Instance.Cache.CacheLookup.Remove(902);
		}

		/// <summary>
		/// A valid order of one line (2 at 10.00), as the header's scheme and terms leave it.
		/// </summary>
		private static SalesOrder NewOrder(bool fullWorkflow)
		{
			SalesOrder order = SalesOrder.NewSalesOrder(fullWorkflow, true);
			order.PricingSchemeId = 1;
			order.PaymentTermsId = 1;
			SalesOrderLine line = order.SalesOrderLineList.AddNew();
			// One line of 2 at 10.00 gives a subtotal of 20.00, which the copy test checks on the
			// copied line.
			line.Quantity = 2m;
			line.UnitPrice = 10m;
			return order;
		}

		/// <summary>
		/// Marks the order as one read from the database.
		/// </summary>
		private static void MarkSaved(SalesOrder order)
		{
			// MarkOld is non-public on CSLA's BusinessBase, so it is invoked through reflection.
			// Afterwards the order no longer counts as new.
			typeof(Csla.Core.BusinessBase).GetMethod("MarkOld", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(order, null);
		}

		/// <summary>
		/// Shows the order in the sales order screen, as the sales order window holds it, and runs
		/// the test on it on the UI thread.
		/// </summary>
		private static void WithOrder(SalesOrder order, Action<CtrlSalesOrderForm, TestEnv.StatusBarWindow> test)
		{
			TestEnv.Ui(() =>
			{
				using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
				{
					window.Size = new System.Drawing.Size(1100, 800);
					CtrlSalesOrder listing = new CtrlSalesOrder();
					listing.Dock = DockStyle.Fill;
					window.Controls.Add(listing);
					window.Show();
					// The listing is shown with its details panel before ShowRecord. The form
					// found by the name "CtrlSalesOrderForm" is then the one holding the order.
					listing.Show(ShowPanel.PartialListingWithDetails);
					listing.ShowRecord(order);
					test(TestEnv.Find<CtrlSalesOrderForm>(window, "CtrlSalesOrderForm"), window);
				}
			});
		}

		/// <summary>
		/// Runs the action, pressing the named button of each message box it shows; gives the
		/// messages shown.
		/// </summary>
		private static List<string> Answering(string button, Action action)
		{
			List<string> shown = new List<string>();
			// The Windows Forms timer ticks on the UI thread, and only while a message loop runs;
			// a modal dialog shown by the action runs such a loop. Every 50 ms the tick handles
			// the newest visible popup.
			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					// LastOrDefault takes the most recently opened visible popup of either dialog
					// type, so a dialog raised from inside another one is answered first.
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && (x is DlgPopupDialog || x is DlgPopupDialogWithLink));
					if (dialog != null)
					{
						// The text is recorded before the click, because the click closes the
						// dialog.
						shown.Add(TestEnv.Find<Label>(dialog, "lblDialogText").Text);
						TestEnv.Find<Button>(dialog, button).PerformClick();
					}
				};
				timer.Start();
				try
				{
					action();
				}
				catch (Exception ex)
				{
					// What escapes a click goes to the program's handler of UI exceptions.
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
			}
			// The texts are in the order their dialogs appeared; the list is empty when the action
			// showed none.
			return shown;
		}

		/// <summary>
		/// Selects the tab that holds the control, as a user does before clicking it.
		/// </summary>
		private static void ShowPageOf(Control control)
		{
			// Only a control placed directly on a TabPage is handled; for any other parent, no tab
			// is selected.
			TabPage page = control.Parent as TabPage;
			if (page != null)
				((TabControl)page.Parent).SelectedTab = page;
		}

		/// <summary>
		/// Shows a new order, with three customers cached, and runs the test on the order, its
		/// customer box and the point in the box that the user clicks.
		/// </summary>
		private static void WithCustomerBox(Action<SalesOrder, CtrlDropdownHostCustomer, System.Drawing.Point> test)
		{
			// Two of the names start with "B", so typing "Bra" later has to narrow the list down
			// to Bravo Foods.
			object[] customers = { new CustomerListCacheObject { CustomerId = 1, Name = "Acme Ltd" }, new CustomerListCacheObject { CustomerId = 2, Name = "Bravo Foods" }, new CustomerListCacheObject { CustomerId = 3, Name = "Bolt & Co" } };
			// The cache's update gives the lists a new display source.
			FieldInfo source = typeof(CustomerListCacheDisplayDataSourceManager).GetField("displayDataSource", BindingFlags.Instance | BindingFlags.NonPublic);
			// The private displayDataSource field is cleared both before and after the test, so
			// the customer lists do not keep a source from another test.
			source.SetValue(CustomerListCacheDisplayDataSourceManager.Instance, null);
			SalesOrder order = NewOrder(false);
			TestEnv.WithCached(CustomerListCacheListManager.Instance.Cache, customers, () => WithOrder(order, (form, window) =>
			{
				CtrlDropdownHostCustomer box = TestEnv.Find<CtrlDropdownHostCustomer>(form, "ctrlCustomer");
				test(order, box, box.PointToScreen(new System.Drawing.Point(20, 8)));
			}));
			source.SetValue(CustomerListCacheDisplayDataSourceManager.Instance, null);
		}

		[Fact]
		public void CustomerBox_DownThroughTheListAndOn_KeepsTheLastCustomer_AndListsNoBlankRow()
		{
			WithCustomerBox((order, box, at) =>
			{
				TestEnv.AsTheUser(display =>
				{
					TestEnv.Click(display, at);
					// There are more Down presses than rows. The selection must stop at the last
					// customer, Bolt & Co (id 3), and must not run onto a blank row; the row count
					// of 3 checks this.
					for (int i = 0; i < 5; i++)
						TestEnv.Press(display, 0xff54);
					TestEnv.Type(display, "\x1b");
				}, () => box.Dismissed);

				Assert.Equal(3, ((DataGridView)box.Subform.Controls[0].Controls[0]).Rows.Count);
				Assert.Equal(3, order.CustomerId);
				Assert.Equal("Bolt & Co", box.Text);
			});
		}

		/// <summary>
		/// Presses the keys as the user, until Enter has been pressed in the box; false when it never was.
		/// </summary>
		private static bool UntilEnterIn(CtrlDropdownHostCustomer box, Action<IntPtr> keys)
		{
			bool entered = false;
			// The handler only sets a flag, and that flag is AsTheUser's condition. The handler is
			// removed afterwards, so a later call starts without it.
			EventHandler<EventArgs> enter = delegate { entered = true; };
			((IEnterPressed)box).EnterPressed.AddHandler(enter);
			TestEnv.AsTheUser(keys, () => entered);
			((IEnterPressed)box).EnterPressed.RemoveHandler(enter);
			return entered;
		}

		/// <summary>
		/// Picks the first customer, Acme Ltd, with a click in the box, Down and Enter.
		/// </summary>
		private static void PickAcme(SalesOrder order, CtrlDropdownHostCustomer box, System.Drawing.Point at)
		{
			UntilEnterIn(box, display =>
			{
				TestEnv.Click(display, at);
				TestEnv.Press(display, 0xff54);
				TestEnv.Type(display, "\r");
			});
			Assert.Equal(1, order.CustomerId);
		}

		[Fact]
		public void CustomerBox_ClearedAndEnter_ShowsTheCustomerTheOrderKeeps()
		{
			WithCustomerBox((order, box, at) =>
			{
				PickAcme(order, box, at);
				// Its text cleared and Enter pressed.
				Assert.True(UntilEnterIn(box, display =>
				{
					TestEnv.Press(display, 0xff57);
					for (int i = 0; i < 8; i++)
						TestEnv.Press(display, 0xff08);
					TestEnv.Type(display, "\r");
				}));

				// Enter on the emptied box leaves CustomerId at 1 and puts Acme Ltd's name back in
				// the box.
				Assert.Equal(1, order.CustomerId);
				Assert.Equal("Acme Ltd", box.Text);
			});
		}

		[Fact]
		public void CustomerBox_OnASavedOrder_AnsweredCancelKeepsShowingTheOrdersCustomer_AndOverwriteThePickedOne()
		{
			WithCustomerBox((order, box, at) =>
			{
				PickAcme(order, box, at);
				// Marking the order saved after the first pick is what makes the later change to
				// Bravo raise the question answered below.
				MarkSaved(order);
				// A click in the box, "Bra" + Enter, the customer-change question answered with the button:
				// bttn3 is "Cancel", bttnProceed "Overwrite".
				Func<string, List<string>> changeToBravo = button => Answering(button, () => UntilEnterIn(box, display =>
				{
					TestEnv.Click(display, at);
					TestEnv.Press(display, 0xff57);
					for (int i = 0; i < 11; i++)
						TestEnv.Press(display, 0xff08);
					TestEnv.Type(display, "Bra\r");
				}));

				Assert.Single(changeToBravo("bttn3"));
				// Cancel leaves the order on customer 1 and the box back on its name, even though
				// "Bra" was typed.
				Assert.Equal(1, order.CustomerId);
				Assert.Equal("Acme Ltd", box.Text);

				Assert.Single(changeToBravo("bttnProceed"));
				// Overwrite takes the match for "Bra", which is Bravo Foods with id 2.
				Assert.Equal(2, order.CustomerId);
				Assert.Equal("Bravo Foods", box.Text);
			});
		}

		[Fact]
		public void Quote_ConvertToOrder_IsOfferedOnceEdited_AndTakesTheNewOrderNumberFromTheServer()
		{
			SalesOrder quote = SalesOrder.NewSalesQuote(false, false);
			// The quote starts out unchanged, so Convert to Order is shown but disabled until a
			// property such as PONumber is edited.
			quote.MarkAsClean();
			WithOrder(quote, (form, window) =>
			{
				Button convert = TestEnv.Find<Button>(form, "ctrlConvertToOrder");
				Assert.True(convert.Visible);
				Assert.False(convert.Enabled);
				Assert.False(TestEnv.Find<Button>(form, "ctrlCancelOrder").Visible);

				quote.PONumber = "PO-7";
				Assert.True(convert.Enabled);
				List<string> shown = Answering("bttnProceed", convert.PerformClick);

				// The conversion reaches the server and fails. The status bar then shows the
				// failure, and the status box still reads Quote.
				Assert.Contains(shown, x => x.Contains(ServerError));
				Assert.Contains("Failed to convert quote.  Changes are NOT saved.  Please try again.", window.Texts);
				Assert.Equal("Quote", TestEnv.Find<TextBox>(form, "ctrlOrderStatus").Text);
			});
		}

		/// <summary>
		/// The order states in which each operation is offered: a simple order, a full one with an
		/// invoice, one fully shipped with a return to refund and restock, one that ships nothing,
		/// and one already saved.
		/// </summary>
		private static SalesOrder OrderFor(string state)
		{
			// Only "simple" builds an order without the full workflow. Every other state starts
			// from a full-workflow order, and a state not listed in the switch leaves NewOrder's
			// order as it is.
			SalesOrder order = NewOrder(state != "simple");
			switch (state)
			{
				case "invoiced":
					// AutoInvoice is turned off before an invoice line is added by hand; that
					// line, 2 at 10.00, matches the order line.
					order.AutoInvoice = false;
					SalesOrderInvoiceLine invoiceLine = order.SalesOrderInvoiceLineList.AddNew();
					invoiceLine.Quantity = 2m;
					invoiceLine.UnitPrice = 10m;
					break;
				case "returned":
					SalesOrderReturnLine returnLine = order.SalesOrderReturnLineList.AddNew();
					returnLine.Quantity = 1m;
					returnLine.UnitPrice = 10m;
					order.SalesOrderRestockLineList.AddNew().Quantity = 1m;
					// One of the two units comes back at 10.00 and is restocked, and the status is
					// set to fully shipped.
					order.OrderStatus = (int)EnumSalesOrderStatus.Enums.FullyShipped;
					break;
				case "not shipping":
					order.ShowShipping = false;
					break;
				case "saved":
					MarkSaved(order);
					break;
			}
			return order;
		}

		[Theory]
		[InlineData("ctrlSWComplete", "EnableSWComplete", "simple", "Failed to complete order.")]
		[InlineData("ctrlSWPay", "EnableSWPaid", "simple", "Failed to pay order.")]
		[InlineData("ctrlSWCompleteAndPay", "EnableCompleteOrderAndPay", "simple", "Failed to complete order.")]
		[InlineData("ctrlQuickPick", "EnableEditPick", "invoiced", null)]
		[InlineData("ctrlQuickPack", "EnableEditPack", "invoiced", null)]
		[InlineData("ctrlQuickShip", "EnableEditShip", "invoiced", null)]
		[InlineData("ctrlQuickInvoice", "EnableEditInvoice", "invoiced", null)]
		[InlineData("ctrlPaid", "EnablePaid", "invoiced", "Failed to pay order.")]
		[InlineData("ctrlRefund", "EnableRefund", "returned", "Failed to refund returns.")]
		[InlineData("ctrlRestockAll", "EnableRestockAll", "returned", "Failed to restock.")]
		[InlineData("ctrlNoShippingComplete", "EnableNoShippingComplete", "not shipping", "Failed to complete order.")]
		[InlineData("ctrlCancelOrder", "EnableCancelOrder", "saved", "Failed to update order.")]
		public void Operation_IsEnabledAsTheOrderSays_AndRunsThroughToTheServer(string buttonName, string enableProperty, string state, string failedText)
		{
			SalesOrder order = OrderFor(state);
			WithOrder(order, (form, window) =>
			{
				Button button = TestEnv.Find<Button>(form, buttonName);
				PropertyInfo enable = typeof(SalesOrder).GetProperty(enableProperty);
				// The enable property is read by name through reflection, so each data row checks
				// both the order's rule and the button that follows it.
				Assert.True((bool)enable.GetValue(order));
				Assert.True(button.Enabled);

				// The buttons sit on tab pages, so the page is selected before the click, as a
				// user would do.
				ShowPageOf(button);
				List<string> shown = Answering("bttnProceed", button.PerformClick);
				Assert.Contains(shown, x => x.Contains(ServerError));
				// A null failedText marks the quick-fill buttons; for those, no status text of
				// this form is checked.
				if (failedText != null)
					Assert.Contains(failedText + "  Changes are NOT saved.  Please try again.", window.Texts);

				// An older version of the order may not be changed.
				SalesOrder older = OrderFor(state);
				// The order shown next has MaxVersion 1, and ShowRecord is given true. The
				// button's state must then follow the enable property as that order reports it.
				older.MaxVersion = 1;
				form.ShowRecord(older, true);
				Assert.Equal((bool)enable.GetValue(older), button.Enabled);
			});
		}
		[Theory]
		[InlineData("bttnProceed", EnumSalesOrderStatus.Enums.FullyShipped)]
		[InlineData("bttnCancel", EnumSalesOrderStatus.Enums.Open)]
		public void ShippingTheLastBox_AsksToCompleteTheOrder_AndYesCompletesIt(string answer, EnumSalesOrderStatus.Enums status)
		{
			// Shipping a box reads the cost of what it holds from the server, and completing reads
			// the payment terms, so the one shipment here carries no box and the order has no terms.
			SalesOrder order = NewOrder(true);
			order.PaymentTermsId = null;
			SalesOrderShipLine shipLine = order.SalesOrderShipLineList.AddNew();
			WithOrder(order, (form, window) =>
			{
				// The ship button of the line runs this before the save.
				object shipParameter = Activator.CreateInstance(typeof(CtrlSalesOrderForm).GetNestedType("PreSaveOperationShipParam", BindingFlags.NonPublic), shipLine.SalesOrderShipLineId);
				bool shipped = false;
				// PreSaveOperationShip is called directly inside Answering, so the question it
				// raises is answered with the button under test.
				List<string> shown = Answering(answer, () => shipped = form.PreSaveOperationShip(shipParameter));

				Assert.True(shipped);
				Assert.True(shipLine.IsShipped);
				Assert.Equal(new[] { "Mark order as Fully Shipped?" }, shown);
				// Proceed sets the order to FullyShipped and Cancel leaves it Open; either way the
				// line counts as shipped.
				Assert.Equal((int)status, order.OrderStatus);
			});
		}
		[Theory]
		[InlineData("Sales Quote", "Sales Quote")]
		[InlineData("Sales Order", "Sales Order")]
		[InlineData("Pick List", "Pick List")]
		[InlineData("Packing Slip", "Packing Slip")]
		[InlineData("Box Label", "Box Label")]
		[InlineData("Box Content List", "Box Content List")]
		[InlineData("Invoice", "Invoice")]
		[InlineData("Receipt", "Sales Receipt")]
		[InlineData("Credit Note", "Credit Note")]
		public void PrintMenu_BuildsEachDocumentOfTheOrder_ReadingTheCompanyHeaderFromTheServer(string document, string title)
		{
			SalesOrder order = NewOrder(true);
			// One pack line of 2 in box "1" gives the order a packed box.
			SalesOrderPackLine packLine = order.SalesOrderPackLineList.AddNew();
			packLine.Quantity = 2m;
			packLine.ContainerNumber = "1";
			WithOrder(order, (form, window) =>
			{
				ToolStripSplitButton print = (ToolStripSplitButton)TestEnv.Find<ToolStrip>(form, "ctrlFormToolbar").Items["bttnPrint"];
				// Single throws unless exactly one menu item has the document's text, so each data
				// row also checks that the menu holds that document once.
				ToolStripMenuItem documentItem = print.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == document);
				ToolStripItem preview = documentItem.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Print Preview");
				List<string> shown = Answering("bttnProceed", preview.PerformClick);

				// Every document starts with the company's header, which is read from the server.
				Assert.Contains("Printing " + title + " document ...", window.Texts);
				Assert.Contains(shown, x => x.Contains(ServerError));
				// No print preview window is left open once reading the header has failed.
				Assert.Empty(Application.OpenForms.OfType<FmBasePrintPreview>());
			});
		}
		[Fact]
		public void PrintMenu_CustomDocument_IsMergedWithTheOrdersLines_AndGoesToWord_WhichIsNotInstalledHere()
		{
			CustomDocumentCacheObject custom = new CustomDocumentCacheObject();
			custom.DocumentName = "Order letter";
			custom.CustomDocumentType = (int)Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.SO_OrderLines;
			SalesOrder order = TwoLineOrder();
			WithOrder(order, (form, window) =>
			{
				CtrlToolbarPrintBttn print = (CtrlToolbarPrintBttn)TestEnv.Find<ToolStrip>(form, "ctrlFormToolbar").Items["bttnPrint"];
				// As a click on the custom document's Print Preview does.
				EventHandler clicked = (EventHandler)typeof(CtrlToolbarPrintBttn).GetField("ItemClickedEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(print);
				List<string> shown = Answering("bttnProceed", () => clicked(print, new CtrlToolbarPrintBttn.ItemClickEventArgs(EnumPrintTask.Preview, CtrlToolbarPrintBttn.Doc.CreateCustomDoc(custom))));

				Assert.Equal(new[] { "In order to work with Custom Documents, you need to have Microsoft Word on this computer." }, shown);
			});
			// What the merge hands to Word: a row for each line of the order.
			List<string> rows = Renrenex.Rapid.Base.CustomDocument.MailMergeLibrary.GetMergeData(Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.SO_OrderLines, order);
			// The merge data is built from the order after the form is gone. It has a header row
			// naming the fields, then one quoted row per order line, so two lines give 3 rows.
			Assert.Equal(3, rows.Count);
			Assert.Contains(",ItemDescription,", rows[0]);
			Assert.Contains("\"Blue widget\"", rows[1]);
			Assert.Contains("\"Red gadget\"", rows[2]);
		}

		/// <summary>
		/// An order of two lines, Blue widget 3 at 12.50 and Red gadget 2 at 40.00 less 10 %, both
		/// picked; the products are in the item cache, as the database gives them.
		/// </summary>
		private static SalesOrder TwoLineOrder()
		{
			SalesOrder order = SalesOrder.NewSalesOrder(true, true);
			// Ids start at 901. The post-increment in the pick line's quantity moves on to 902
			// only after both the order line and the pick line have used 901.
			int prodId = 901;
			// Each tuple holds the product code, description, quantity, unit price and percent
			// discount.
			foreach (var item in new[] { Tuple.Create("BW-100", "Blue widget", 3m, 12.5m, 0m), Tuple.Create("RG-200", "Red gadget", 2m, 40m, 10m) })
			{
				ItemCacheObject product = new ItemCacheObject();
				product.ProdId = prodId;
				product.Name = item.Item1;
				product.ItemType = (int)EnumItemType.Enums.StockedProduct;
				// The product goes into the shared item cache, which Dispose clears again.
				ItemCacheListManager.Instance.Cache.CacheLookup[prodId] = product;
				SalesOrderLine line = order.SalesOrderLineList.AddNew();
				line.ProdId = prodId;
				line.Description = item.Item2;
				line.QuantityStruct = QuantityUomStruct.CreateSoUom(prodId, item.Item3);
				line.UnitPrice = item.Item4;
				line.DiscountStruct = new PercentOrFixedAmountStruct(item.Item5, true);
				SalesOrderPickLine pickLine = order.SalesOrderPickLineList.AddNew();
				pickLine.ProdId = prodId;
				pickLine.QuantityStruct = QuantityUomStruct.CreateSoUom(prodId++, item.Item3);
			}
			return order;
		}

		[Fact]
		public void OpenedOrder_ShowsItsLinesValues()
		{
			WithOrder(TwoLineOrder(), (form, window) =>
			{
				DataGridViewRow row = TestEnv.Find<DataGridView>(form, "ctrlOrderTable").Rows[0];
				// The first row shows 3 × 12.50 = 37.50 with no discount; the money cells carry
				// the currency sign that formatting gives in this run.
				Assert.Equal(new[] { "BW-100", "Blue widget", "3", "¤12.50", "0%", "¤37.50" }, row.Cells.Cast<DataGridViewCell>().Select(x => Convert.ToString(x.FormattedValue)));
			});
		}

		[Fact]
		public void CancellingASavedOrder_SendsTheCancelledStatusToTheServer()
		{
			SalesOrder order = OrderFor("saved");
			WithOrder(order, (form, window) =>
			{
				List<string> shown = Answering("bttnProceed", TestEnv.Find<Button>(form, "ctrlCancelOrder").PerformClick);

				Assert.Contains(shown, x => x.Contains(ServerError));
				Assert.Equal((int)EnumSalesOrderStatus.Enums.Cancelled, order.OrderStatus);
			});
		}

		/// <summary>
		/// The company's settings, kept where the database would keep them.
		/// </summary>
		private class UnsavedAttributeStore : CompanyAttributeStore
		{
			protected override void PersistAttribute(object attributeValue) { }
		}

		[Fact]
		public void InvoiceTab_AutoInvoiceTurnedOff_AutoFillGivesThePickedLines_AndNewOrdersStartWithItOff()
		{
			// _Instance is the store's private static singleton. It is swapped for a store that
			// saves nothing and put back at the end of the test.
			FieldInfo store = typeof(CompanyAttributeStore).GetField("_Instance", BindingFlags.Static | BindingFlags.NonPublic);
			object companyStore = store.GetValue(null);
			store.SetValue(null, new UnsavedAttributeStore());
			SalesOrder order = TwoLineOrder();
			WithOrder(order, (form, window) =>
			{
				CheckBox autoInvoice = TestEnv.Find<CheckBox>(form, "ctrlAutoInvoice");
				Button autoFill = TestEnv.Find<Button>(form, "ctrlQuickInvoice");
				ShowPageOf(autoFill);
				Assert.True(autoInvoice.Checked);
				Assert.False(autoFill.Enabled);

				// As a click on the box does.
				typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(autoInvoice, new object[] { EventArgs.Empty });
				Assert.False(order.AutoInvoice);
				Assert.True(autoFill.Enabled);
				autoFill.PerformClick();

				DataGridView invoice = TestEnv.Find<DataGridView>(form, "ctrlInvoiceTable");
				// Only real rows are compared, skipping the new-row placeholder, and each is
				// compared by its second cell.
				Assert.Equal(new[] { "Blue widget", "Red gadget" }, invoice.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => Convert.ToString(x.Cells[1].FormattedValue)));
				// Blue widget gives 37.50, and Red gadget gives 2 × 40.00 = 80.00 less 10 % =
				// 72.00, for a total of 109.50.
				Assert.Equal("¤109.50", TestEnv.Find<Control>(form, "ctrlInvoiceTotal").Text);
				// A new order starting with AutoInvoice off shows that the click also changed the
				// company default held by the replaced store.
				Assert.False(SalesOrder.NewSalesOrder(true, true).AutoInvoice);
			});
			store.SetValue(null, companyStore);
		}

		[Fact]
		public void InvoiceLine_ForAnItemOfTheOrder_TakesItsFixedDiscount()
		{
			SalesOrder order = TwoLineOrder();
			order.AutoInvoice = false;
			// The second line's discount becomes a fixed 10.00, so its subtotal is 80.00 − 10.00 =
			// 70.00.
			order.SalesOrderLineList[1].DiscountStruct = new PercentOrFixedAmountStruct(10m, false);

			SalesOrderInvoiceLine invoiceLine = order.SalesOrderInvoiceLineList.AddNew();
			// 902 is Red gadget's id. The invoice line must take that line's fixed discount, which
			// the flag and the equal subtotal check.
			invoiceLine.ProdId = 902;

			Assert.False(invoiceLine.DiscountIsPercent);
			Assert.Equal(order.SalesOrderLineList[1].SubTotal, invoiceLine.SubTotal);
		}

		[Fact]
		public void ShipLine_ContainerNumbersTypedWithBareCommas_AreEachABox_CheckedForRepeats()
		{
			SalesOrder order = SalesOrder.NewSalesOrder(true, true);
			SalesOrderShipLine first = order.SalesOrderShipLineList.AddNew();
			// "1,2" has no space after the comma, yet it must still split into boxes "1" and "2".
			first.ContainerNumbersString = "1,2";
			SalesOrderShipLine second = order.SalesOrderShipLineList.AddNew();
			second.ContainerNumbersString = "2";

			Assert.Equal(new[] { "1", "2" }, first.ContainerNumbersStringArray);
			// The second ship line names box "2" again, which makes it invalid.
			Assert.False(second.IsValid);
		}

		[Fact]
		public void ReturnTab_ReturnFeeTypedIn_IsTakenOffTheRefund()
		{
			SalesOrder order = OrderFor("returned");
			WithOrder(order, (form, window) =>
			{
				Control fee = TestEnv.Find<Control>(form, "ctrlReturnFee");
				Button refund = TestEnv.Find<Button>(form, "ctrlRefund");
				ShowPageOf(refund);
				window.Activate();
				fee.Focus();
				// Focus goes into the fee box, the box takes "2.00", and focus then moves to the
				// refund button, so the box has been left before the click.
				fee.Text = "2.00";
				refund.Focus();
				List<string> shown = Answering("bttnProceed", refund.PerformClick);

				Assert.Contains(shown, x => x.Contains(ServerError));
				// The refund for the return line is 1 × 10.00 less the 2.00 fee, which is 8.00.
				Assert.Equal(8m, order.ReturnRefunded);
			});
		}

		[Fact]
		public void CopySO_ShowsANewOpenOrderWithTheLinesAndDetailsOfTheOneShown()
		{
			SalesOrder order = NewOrder(true);
			order.PONumber = "PO-9";
			order.OrderNumber = "SO-1";
			order.OrderStatus = (int)EnumSalesOrderStatus.Enums.InProgress;
			// The order is clean and saved, so Versions is enabled before the copy.
			order.MarkAsClean();
			MarkSaved(order);
			WithOrder(order, (form, window) =>
			{
				ToolStripItemCollection toolbar = TestEnv.Find<ToolStrip>(form, "ctrlFormToolbar").Items;
				Assert.True(toolbar["bttnVersions"].Enabled);
				((ToolStripSplitButton)toolbar["bttnCopy"]).DropDownItems["copyOrderToolStripMenuItem"].PerformClick();

				Assert.Equal("PO-9", TestEnv.Find<TextBox>(form, "ctrlPONumber").Text);
				Assert.Equal("", TestEnv.Find<TextBox>(form, "ctrlOrderNumber").Text);
				Assert.Equal("Open", TestEnv.Find<TextBox>(form, "ctrlOrderStatus").Text);
				SalesOrderLine copied = (SalesOrderLine)TestEnv.Find<DataGridView>(form, "ctrlOrderTable").Rows[0].DataBoundItem;
				Assert.NotSame(order.SalesOrderLineList[0], copied);
				// The copy's line is a new object with the same 2 × 10.00 = 20.00, and Versions is
				// turned off for the shown copy.
				Assert.Equal(20m, copied.SubTotal);
				Assert.False(toolbar["bttnVersions"].Enabled);
			});
		}
		[Fact]
		public void ShipTab_ContainerColumn_OffersThePackedBoxesOfTheOrder()
		{
			SalesOrder order = NewOrder(true);
			// With boxes "2", "1", "2", the editor must list each packed box once and in order:
			// "1", then "2".
			foreach (string box in new[] { "2", "1", "2" })
			{
				SalesOrderPackLine packLine = order.SalesOrderPackLineList.AddNew();
				packLine.Quantity = 1m;
				packLine.ContainerNumber = box;
			}
			order.SalesOrderShipLineList.AddNew();
			WithOrder(order, (form, window) =>
			{
				DataGridView ship = TestEnv.Find<DataGridView>(form, "ctrlShipTable");
				ShowPageOf(ship);
				window.Activate();
				ship.Focus();
				// Editing the first cell of the only ship line opens the CtrlContainerNumbers
				// editor. The editor is then focused and DoEvents runs before its list is checked.
				ship.CurrentCell = ship[0, 0];
				ship.BeginEdit(true);
				CtrlContainerNumbers editor = (CtrlContainerNumbers)ship.EditingControl;
				editor.Focus();
				Application.DoEvents();
				Assert.Same(order, editor.SO);
				Assert.Equal(new[] { "1", "2" }, TestEnv.Find<CheckedListBox>(editor.Subform, "checkedListBox1").Items.Cast<string>());
			});
		}
		[Fact]
		public void Versions_OfASavedOrder_AreListedFromTheServer()
		{
			SalesOrder order = NewOrder(true);
			order.MarkAsClean();
			// The order is clean and saved, so its Versions button is live and the click asks the
			// server for the list.
			MarkSaved(order);
			WithOrder(order, (form, window) =>
			{
				ToolStripItem versions = TestEnv.Find<ToolStrip>(form, "ctrlFormToolbar").Items["bttnVersions"];
				List<string> shown = Answering("bttnProceed", versions.PerformClick);

				Assert.Contains(shown, x => x.Contains(ServerError));
			});
		}

		[Fact]
		public void Header_ShowsTheOrdersTaxes_TheSecondOnlyWhenTheOrderHasOne()
		{
			SalesOrder order = NewOrder(false);
			order.Tax1Name = "GST";
			WithOrder(order, (form, window) =>
			{
				Assert.Equal("GST", TestEnv.Find<Label>(form, "lblSWTax1").Text);
				Assert.False(TestEnv.Find<Control>(form, "ctrlSWTax2").Visible);

				// Setting Tax2Name on the shown order updates the label and shows the second tax
				// box without reloading the form.
				order.Tax2Name = "PST";
				Assert.Equal("PST", TestEnv.Find<Label>(form, "lblSWTax2").Text);
				Assert.True(TestEnv.Find<Control>(form, "ctrlSWTax2").Visible);
			});
		}

		[Fact]
		public void DateTypedIntoTheReqShipDateBox_IsTakenWhole_AndTabMovesOn()
		{
			SalesOrder order = NewOrder(true);
			WithOrder(order, (form, window) =>
			{
				Control box = TestEnv.Find<Control>(form, "ctrlReqShipDate");
				System.Drawing.Point at = box.PointToScreen(new System.Drawing.Point(20, 8));
				Control next = TestEnv.Find<Control>(form, "ctrlBillingAddress");
				// The user clicks into the box and types at the keyboard, until the focus has moved on.
				TestEnv.AsTheUser(display =>
				{
					TestEnv.Click(display, at);
					// "\t" is Tab, typed after the date. The test waits until the billing address
					// box holds the focus.
					TestEnv.Type(display, "3/15/2027\t");
				}, () => next.ContainsFocus);

				// The typed 3/15/2027 is expected as 15 March 2027; only the date part of the
				// nullable value is compared.
				Assert.Equal(new DateTime(2027, 3, 15), order.RequestShipDate?.Date);
				Assert.True(next.ContainsFocus);
			});
		}
	}
}

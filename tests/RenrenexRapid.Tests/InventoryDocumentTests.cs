/*
 * Tests that drive the inventory screens and business objects as a logged-in administrator whose
 * every data call fails at an unreachable server. The constructor sets up that environment and
 * Dispose logs out. Screen tests go through Run, which hosts a control on the UI thread while a 50
 * ms timer gathers the text of each popup message and hands other modal dialogs to the test's
 * answer callback. A gathered no-server message is the sign that a data call was reached. Input
 * that has to travel the real event path is replayed through the X server by Play, at screen
 * points that At and Drag work out. WithNamesCached fills the product and location caches so grid
 * combo cells can show names without the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Base.CustomDocument;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// Count sheets, stock transfers, work orders, report sorting and custom documents, run by a
	/// logged-in user with every right; data calls end at the unreachable server.
	/// </summary>
	public class InventoryDocumentTests : IDisposable
	{
		/// <summary>
		/// Each data call made while the server is unreachable shows this text in a popup, so a
		/// test expects one entry per call that reached the database.
		/// </summary>
		private const string NoServer = "Cannot connect to SQL Server Browser. Ensure SQL Server Browser has been started.";

		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts with the unreachable
		/// server in place and the administrator logged in.
		/// </summary>
		public InventoryDocumentTests()
		{
			TestEnv.UseUnreachableServer();
			TestEnv.LogInAdministrator();
		}

		/// <summary>
		/// xUnit calls this after every test; ending the session here lets the next test's
		/// constructor log in again from scratch.
		/// </summary>
		public void Dispose()
		{
			CurrentSession.Logout();
		}

		/// <summary>
		/// Runs the action on the UI thread in a shown host holding control, if any. Each message
		/// box it opens is closed and its text returned; other dialogs are passed to answer.
		/// </summary>
		private static List<string> Run(Control control, Action action, Action<Form> answer = null)
		{
			// Only the timer's handler adds to this list, and it runs on the UI thread, so no
			// locking is needed; the list is read after TestEnv.Ui returns.
			List<string> messages = new List<string>();
			TestEnv.Ui(() =>
			{
				using (TestEnv.StatusBarWindow host = new TestEnv.StatusBarWindow())
				using (Timer timer = new Timer())
				{
					// With no control the host is never shown, and the forms that the action opens
					// itself are the ones the user would see.
					if (control != null)
					{
						control.Dock = DockStyle.Fill;
						host.Controls.Add(control);
						host.Show();
					}
					// A Windows Forms timer ticks only while a message loop runs on the UI thread.
					// It fires during the modal loop of a dialog or popup opened inside action,
					// which is when the dialog needs handling.
					timer.Interval = 50;
					timer.Tick += delegate
					{
						// The list is copied first because closing a dialog changes
						// Application.OpenForms during the loop. Only visible modal forms are
						// taken, so the host, which is shown modelessly, is left alone.
						foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
						{
							// A popup is recorded by its label text and then closed, which ends
							// its modal loop and lets the code that showed it go on.
							if (dialog is DlgPopupDialog)
							{
								messages.Add(TestEnv.Find<Label>(dialog, "lblDialogText").Text);
								dialog.Close();
							}
							else if (answer != null)
							{
								// The callback has to close the dialog, for example by pressing
								// its OK or Add button; until it does, it is called again on every
								// tick.
								answer(dialog);
							}
						}
					};
					timer.Start();
					// The action runs to its end before the usings dispose the timer and the host,
					// so a dialog opened after that point is not handled.
					action();
				}
			});
			return messages;
		}

		private static void Click(Control parent, string button)
		{
			// PerformClick raises the button's Click event as a user click would, without moving
			// the pointer; the button is found by its control name inside parent.
			TestEnv.Find<CtrlStyledButton>(parent, button).PerformClick();
		}

		[Fact]
		public void CountSheetForm_SavesAnEditedSheet_ToTheDatabase()
		{
			CtrlCountSheetForm form = new CtrlCountSheetForm();
			List<string> messages = Run(form, () =>
			{
				form.NewRecord(true);
				TextBox countedBy = TestEnv.Find<TextBox>(form, "txtCountedBy");
				countedBy.Text = "Ann";
				// WriteValue pushes the typed name into the bound sheet at once. Setting Text in
				// code does not trigger the validation that would normally write it, so the save
				// would otherwise run without the name.
				countedBy.DataBindings[0].WriteValue();
				Click(form, "bttnSave");
			});

			Assert.Equal(new[] { NoServer }, messages);
		}

		[Fact]
		public void CountSheetLine_NeedsAProductAndALocation_AndTheSheetSkipsABlankLine()
		{
			CountSheet sheet = CountSheet.NewCountSheet();
			CountSheetLine counted = sheet.CountSheetLineList.AddNew();
			CountSheetLine blank = sheet.CountSheetLineList.AddNew();
			// A fresh line breaks rules on both properties; Distinct drops repeated rules for the
			// same property and OrderBy gives a fixed order to compare against.
			Assert.Equal(new[] { "LocationId", "ProdId" }, blank.BrokenRulesCollection.Select(r => r.Property).Distinct().OrderBy(p => p));

			counted.ProdId = 5;
			counted.LocationId = 2;
			counted.SnapshotQty = 4;
			counted.CountedQty = 3;
			// With one valid line and one blank line in snapshot status, EnableComplete stays
			// true, so the blank line does not block completing the sheet.
			sheet.Status = CountSheet.STATUS_SNAPSHOT;
			Assert.True(counted.IsValid);
			Assert.False(blank.IsValid);
			Assert.True(sheet.EnableComplete);
		}

		[Fact]
		public void CountSheetForm_AddsByProductsAndByLocations_ThroughTheDatabase()
		{
			CtrlCountSheetForm form = new CtrlCountSheetForm();
			List<string> shown = new List<string>();
			List<string> messages = Run(form, () =>
			{
				form.NewRecord(true);
				// Each button opens its dialog modally. The answer callback records the dialog's
				// name and confirms it, and the data call that follows fails, giving one no-server
				// message for each button.
				Click(form, "bttnAddByProducts");
				Click(form, "bttnAddByLocations");
			}, dialog =>
			{
				shown.Add(dialog.Name);
				Click(dialog, dialog is DlgAddByProducts ? "bttnOK" : "bttnAdd");
			});

			Assert.Equal(new[] { "DlgAddByProducts", "DlgAddByLocations" }, shown);
			Assert.Equal(new[] { NoServer, NoServer }, messages);
		}

		[Fact]
		public void CountSheetForm_PrintPreview_BuildsTheDocumentFromTheDatabase()
		{
			CtrlCountSheetForm form = new CtrlCountSheetForm();
			List<string> messages = Run(form, () =>
			{
				form.NewRecord(true);
				ToolStrip toolbar = TestEnv.Find<ToolStrip>(form, "ctrlPrintToolbar");
				// The first drop-down item of the print button is the Count Sheet entry; its
				// sub-item at index 1 is the one pressed.
				ToolStripMenuItem countSheet = (ToolStripMenuItem)((CtrlToolbarPrintBttn)toolbar.Items["bttnPrint"]).DropDownItems[0];
				Assert.Equal("Count Sheet", countSheet.Text);
				countSheet.DropDownItems[1].PerformClick();
			});

			// The document's company header is read from the database.
			Assert.Equal(new[] { NoServer }, messages);
		}

		[Fact]
		public void CountSheetForm_AddedLines_ShowTheirProductAndLocation_AndTakeATypedCountAndAPickedLocation()
		{
			CtrlCountSheetForm form = new CtrlCountSheetForm();
			CountSheetLine bolt = null, nut = null;
			List<object> shown = new List<object>();
			WithNamesCached(() => Run(form, () =>
			{
				form.NewRecord(true);
				// The sheet the form binds to is private, so it is read through reflection to add
				// lines to it directly.
				CountSheet sheet = (CountSheet)typeof(CtrlCountSheetForm).GetField("_CountSheet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				// As Add Products does with the stock of Bolt M6 and Nut M6 in Main Warehouse and Back Shop.
				Func<int> add = delegate
				{
					// Events are held back while AddNew and the property sets run, so the grid
					// never sees a half-filled line; ResetBindings then refreshes it once. The
					// delegate returns the number of lines it added, 2.
					sheet.CountSheetLineList.RaiseListChangedEvents = false;
					bolt = sheet.CountSheetLineList.AddNew();
					bolt.ProdId = 5;
					bolt.LocationId = 1;
					nut = sheet.CountSheetLineList.AddNew();
					nut.ProdId = 6;
					nut.LocationId = 2;
					sheet.CountSheetLineList.RaiseListChangedEvents = true;
					sheet.CountSheetLineList.ResetBindings();
					return 2;
				};
				// AddLines is private and is invoked through reflection with the delegate as its
				// only argument, the way the add buttons pass their line-making step.
				typeof(CtrlCountSheetForm).GetMethod("AddLines", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { add });
				DataGridView grid = TestEnv.Find<DataGridView>(form, "ctrlLineList");
				grid.CurrentCell = grid.Rows[0].Cells["CountedQtyColumn"];
				// BeginEdit(true) opens the cell's text box with its text selected. Setting the
				// text to 7 and calling EndEdit commits 7m to Bolt M6's CountedQty.
				grid.BeginEdit(true);
				grid.EditingControl.Text = "7";
				grid.EndEdit();
				// FormattedValue turns the bound ids into cached names: product 5 gives Bolt M6,
				// location 1 gives Main Warehouse, product 6 gives Nut M6 and location 2 gives
				// Back Shop.
				shown.AddRange(new[] { grid.Rows[0].Cells["ProdIdColumn"].FormattedValue, grid.Rows[0].Cells["LocationIdColumn"].FormattedValue, grid.Rows[1].Cells["ProdIdColumn"].FormattedValue, grid.Rows[1].Cells["LocationIdColumn"].FormattedValue });
				// Main Warehouse picked for Nut M6 by keyboard.
				Play(At(grid, "LocationIdColumn", 1), F2, Up, Tab);
			}));

			// In the cached order Main Warehouse (1) comes before Back Shop (2). F2 opens Nut M6's
			// location list on Back Shop, Up moves it to Main Warehouse and Tab commits, so its
			// LocationId becomes 1.
			Assert.Equal(new object[] { "Bolt M6", "Main Warehouse", "Nut M6", "Back Shop" }, shown);
			Assert.Equal(7m, bolt.CountedQty);
			Assert.Equal(1, nut.LocationId);
		}

		[Fact]
		public void StockTransfer_AddByLocations_AsksForLocationsAndReachesTheDatabase()
		{
			// No control is hosted. The action shows the transfer form itself and disposes it at
			// the end of the using, and the callback presses Add on the locations dialog so the
			// fetch runs and fails once.
			List<string> messages = Run(null, () =>
			{
				using (FmStockTransfer form = new FmStockTransfer())
				{
					form.Show();
					Click(form, "bttnAddByLocations");
				}
			}, dialog => Click(dialog, "bttnAdd"));

			Assert.Equal(new[] { NoServer }, messages);
		}

		/// <summary>
		/// Runs the action with Bolt M6 (5) and Nut M6 (6) in the product cache and Main Warehouse (1)
		/// and Back Shop (2) in the location cache, as the database gives them, and takes them out after.
		/// </summary>
		internal static void WithNamesCached(Action action)
		{
			// WithCached takes object arrays. The calls are nested so that both caches hold their
			// entries for the whole action.
			object[] products = { new ItemCacheObject { ProdId = 5, Name = "Bolt M6" }, new ItemCacheObject { ProdId = 6, Name = "Nut M6" } };
			object[] locations = { new LocationCacheObject { LocationId = 1, Name = "Main Warehouse" }, new LocationCacheObject { LocationId = 2, Name = "Back Shop" } };
			TestEnv.WithCached(ItemCacheListManager.Instance.Cache, products, () => TestEnv.WithCached(LocationCacheListManager.Instance.Cache, locations, action));
		}

		[Fact]
		public void StockTransferAndAdjustmentLines_ShowTheirProductAndLocationNames_AndAnAdjustmentLineTakesAPickedProduct()
		{
			List<object> shown = new List<object>();
			StockAdjustmentLine line = null;
			WithNamesCached(() => Run(null, () =>
			{
				// As the stocked product's Transfer and Adjust do with its stock; Nut M6 has none yet,
				// as the database would say.
				StockAdjustment adjustment = StockAdjustment.NewStockAdjustment();
				// Empty stock lists keyed by product id are loaded for products 5 and 6, so the
				// adjustment lines find stock data for them without asking the server.
				adjustment.InventoryCache.items[5] = new ItemInventoryList();
				adjustment.InventoryCache.items[6] = new ItemInventoryList();
				using (FmStockTransfer transfer = new FmStockTransfer())
				using (FmStockAdjustment adjust = new FmStockAdjustment(adjustment))
				{
					// Going by the names these lines show and the later test's checks, the
					// transfer line is product, item type, from location, from sublocation, to
					// location, to sublocation and quantity. The adjustment line has a single
					// location and no second sublocation.
					transfer.AddNewLine(5, (int)EnumItemType.Enums.StockedProduct, 1, "", 2, "", 3m);
					adjust.AddNewLine(6, (int)EnumItemType.Enums.StockedProduct, 2, "", 1m);
					foreach (Form form in new Form[] { transfer, adjust })
					{
						form.Show();
						// Only the combo cells of the first row are taken, in column order:
						// product, from and to for the transfer, then product and location for the
						// adjustment, five names in all.
						shown.AddRange(TestEnv.Find<DataGridView>(form, "ctrlLineList").Rows[0].Cells.OfType<DataGridViewComboBoxCell>().Select(c => c.FormattedValue));
					}
					// Bolt M6 picked for the adjustment's line by keyboard.
					DataGridView grid = TestEnv.Find<DataGridView>(adjust, "ctrlLineList");
					// The bound line is kept so its product can be checked after the form is
					// disposed.
					line = (StockAdjustmentLine)grid.Rows[0].DataBoundItem;
					Play(At(grid, "ProdIdColumn", 0), F2, Up, Tab);
				}
			}));

			// F2 opens the product list on Nut M6 (6), Up moves to Bolt M6 (5) just above it in
			// cached order, and Tab commits it.
			Assert.Equal(new object[] { "Bolt M6", "Main Warehouse", "Back Shop", "Nut M6", "Back Shop" }, shown);
			Assert.Equal(5, line.ProdId);
		}

		[Fact]
		public void CountSheetForm_WhileCounting_HoldsProductLocationAndSublocation()
		{
			CtrlCountSheetForm form = new CtrlCountSheetForm();
			List<string> readOnly = null;
			Run(form, () =>
			{
				form.NewRecord(true);
				CountSheet sheet = (CountSheet)typeof(CtrlCountSheetForm).GetField("_CountSheet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				// As the snapshot does, which the database takes; the counting starts.
				sheet.Status = CountSheet.STATUS_SNAPSHOT;
				// Headers of the read-only columns are taken once the status is snapshot.
				readOnly = TestEnv.Find<DataGridView>(form, "ctrlLineList").Columns.Cast<DataGridViewColumn>().Where(c => c.ReadOnly).Select(c => c.HeaderText).ToList();
			});

			// The counted quantity is not in the list, so it stays editable while the other four
			// are fixed.
			Assert.Equal(new[] { "Product", "Location", "Sublocation", "Quantity on Record" }, readOnly);
		}

		/// <summary>
		/// The screen point of a cell of the grid, x pixels into it (from its right edge if negative).
		/// </summary>
		private static Point At(DataGridView grid, string column, int row, int x = 10)
		{
			// The rectangle is in grid client coordinates and is empty for a cell that is scrolled
			// out of view. For a cell at X 100 and width 80, x 10 gives 110 and x -6 gives 174,
			// near the right edge where a combo cell's drop-down button sits; Y is the cell's
			// vertical middle.
			Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
			return grid.PointToScreen(new Point(x < 0 ? cell.Right + x : cell.X + x, cell.Y + cell.Height / 2));
		}

		/// <summary>
		/// The user's input through the X server, while the program's message loop runs: a click at
		/// each Point, a press of each key (an X keysym: F2, Up, Down, Tab) and each other step on the
		/// display, one every 300 ms.
		/// </summary>
		private static void Play(params object[] input)
		{
			// Application.Run on this context spins a nested message loop on the UI thread, so the
			// program handles the events the X server delivers between ticks. ExitThread on the
			// tick after the last step ends it and returns to the caller.
			using (ApplicationContext loop = new ApplicationContext())
			using (Timer timer = new Timer())
			{
				// Each tick carries out one step, so N steps take N + 1 ticks. Eight steps, for
				// example, take about 2.7 s.
				int next = 0;
				timer.Interval = 300;
				timer.Tick += delegate
				{
					if (next == input.Length)
					{
						loop.ExitThread();
						return;
					}
					// A display connection is opened and closed for every step. With IntPtr.Zero
					// as its name, XOpenDisplay uses the display named in the DISPLAY environment
					// variable.
					IntPtr display = TestEnv.XOpenDisplay(IntPtr.Zero);
					object step = input[next++];
					// A Point is a click, an Action gets the open display (as the steps from Drag
					// do), and anything else is unboxed as an int keysym; a step of another type
					// throws InvalidCastException.
					if (step is Point)
						TestEnv.Click(display, (Point)step);
					else if (step is Action<IntPtr>)
						((Action<IntPtr>)step)(display);
					else
						TestEnv.Press(display, (int)step);
					TestEnv.XCloseDisplay(display);
				};
				timer.Start();
				Application.Run(loop);
			}
		}

		/// <summary>
		/// Keysyms that Play passes to TestEnv.Press.
		/// </summary>
		private const int F2 = 0xffbf, Up = 0xff52, Down = 0xff54, Tab = 0xff09;

		[Fact]
		public void StockTransferLines_TakeTheLocationPickedByKeyboardOrMouse_KeepOneLeftUnpicked_AndTransferStockSendsThem()
		{
			StockTransferLine bolt = null, nut = null;
			List<string> messages = null;
			WithNamesCached(() => messages = Run(null, () =>
			{
				using (FmStockTransfer transfer = new FmStockTransfer())
				{
					// Bolt M6 goes from location 2 to 1 and Nut M6 from 1 to 1, both for quantity
					// 3.
					transfer.AddNewLine(5, (int)EnumItemType.Enums.StockedProduct, 2, "", 1, "", 3m);
					transfer.AddNewLine(6, (int)EnumItemType.Enums.StockedProduct, 1, "", 1, "", 3m);
					transfer.Show();
					DataGridView grid = TestEnv.Find<DataGridView>(transfer, "ctrlLineList");
					bolt = (StockTransferLine)grid.Rows[0].DataBoundItem;
					nut = (StockTransferLine)grid.Rows[1].DataBoundItem;
					// Bolt M6's From Location entered and left; Back Shop picked as its To Location by
					// keyboard, and as Nut M6's from the list its button opens, the line then left.
					Play(At(grid, "FromLocationIdColumn", 0), F2, Tab, At(grid, "ToLocationIdColumn", 0), F2, Down, Tab, At(grid, "ToLocationIdColumn", 1, -6), At(grid, "ToLocationIdColumn", 1, -6));
					// After the first Play, Nut M6's To Location cell is in edit with its list
					// dropped open, so the editing control is that ComboBox.
					ComboBox list = (ComboBox)grid.EditingControl;
					// The point lies one and a half item heights below the box, the middle of the
					// list's second entry. With a height of 21 and an item height of 15, y is 21 +
					// 22 = 43. Clicking Bolt's product cell then leaves the line so the pick is
					// committed.
					Play(list.PointToScreen(new Point(10, list.Height + list.ItemHeight * 3 / 2)), At(grid, "ProdIdColumn", 0));
					// The transfer sends both lines to the server, which shows the single
					// no-server message expected.
					Click(transfer, "bttnTransfer");
				}
			}));

			Assert.Equal(new[] { NoServer }, messages);
			// Bolt's From Location stays 2, since F2 then Tab changes nothing, and its To Location
			// goes from 1 to 2 with Down. Nut M6 keeps From 1 and takes To 2 from the mouse pick.
			Assert.Equal(new[] { 2, 2, 1, 2 }, new[] { bolt.FromLocationId, bolt.ToLocationId, nut.FromLocationId, nut.ToLocationId });
		}

		private static WorkOrderLine AddLine(WorkOrderLineList list, int prodId, decimal quantity)
		{
			// The list may be an order's top lines or a line's components; the quantity is set in
			// the product's standard unit.
			WorkOrderLine line = list.AddNew();
			line.ProdId = prodId;
			line.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, quantity);
			return line;
		}

		[Fact]
		public void WorkOrderForm_ShowsAnOrderWithLines_PutsAway_AndSavesAndCompletesItThroughTheDatabase()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			WorkOrderLine line = AddLine(order.WorkOrderLineList, 5, 2);
			CtrlWorkOrderForm form = new CtrlWorkOrderForm();
			// The edition is switched to Enterprise for this test only and restored in finally, so
			// later tests see the edition they started with.
			EnumEdition.Enums edition = CurrentSession.EditionCurrent;
			CurrentSession.EditionCurrent = EnumEdition.Enums.Enterprise;
			try
			{
				List<string> messages = Run(form, () =>
				{
					// Each grid looks its products up among the active stocked products alone.
					foreach (string table in new[] { "ctrlWorkOrderLineTable", "ctrlPickTable", "ctrlPutTable" })
					{
						// Single also checks that each grid has exactly one product drop-down
						// column.
						CtrlDGVDropdownProductColumn column = TestEnv.Find<DataGridView>(form, table).Columns.OfType<CtrlDGVDropdownProductColumn>().Single();
						DlgSearchProduct_SearchCriteria criteria = (DlgSearchProduct_SearchCriteria)column.SearchCriteria;
						Assert.Equal((int)EnumItemTypeForFilters.Enums.StockedProduct, criteria.ItemType);
						Assert.Equal((int)EnumActive.Enums.Active, criteria.Show);
					}
					// Quick pack works without the server, while saving and completing each reach
					// the database, which accounts for the two expected messages.
					Assert.Equal(NavigationResult.OK, form.ShowRecord(order, true, false));
					Click(form, "ctrlQuickPack");
					form.SaveRecord();
					Click(form, "ctrlCompleteOrder");
				});

				Assert.Equal(new[] { NoServer, NoServer }, messages);
			}
			finally
			{
				CurrentSession.EditionCurrent = edition;
			}
		}

		[Fact]
		public void WorkOrder_PutAwaySplitOverTwoLines_SharesTheCostByQuantity()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			AddLine(order.WorkOrderLineList, 5, 10).PartsCost = 100m;
			WorkOrderPutLine first = order.WorkOrderPutLineList.AddNew();
			first.ProdId = 5;
			first.QuantityStruct = QuantityUomStruct.CreateStandardUom(5, 4);
			WorkOrderPutLine second = order.WorkOrderPutLineList.AddNew();
			second.ProdId = 5;
			second.QuantityStruct = QuantityUomStruct.CreateStandardUom(5, 6);

			// As completing the order does, once the parts costs are known.
			typeof(WorkOrder).GetMethod("UpdatePutItemCosts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(order, null);

			// One line of quantity 10 with parts cost 100 is split over put lines of 4 and 6, so
			// their costs are 100 × 4 / 10 = 40 and 100 × 6 / 10 = 60.
			Assert.Equal(new decimal?[] { 40m, 60m }, new[] { first.TotalAverageCost, second.TotalAverageCost });
		}

		[Fact]
		public void WorkOrderForm_GridsKeepTheirNewRows_ThroughAnOrderWithLines_AndAfterIt()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			WorkOrderLine assembly = order.WorkOrderLineList.AddNew();
			assembly.ProdId = 5;
			assembly.WorkOrderLineList.AddNew().ProdId = 7;
			assembly.WorkOrderLineList.AddNew().ProdId = 8;
			order.WorkOrderLineList.AddNew().ProdId = 6;
			CtrlWorkOrderForm form = new CtrlWorkOrderForm();
			List<string> messages = Run(form, () =>
			{
				Assert.Equal(NavigationResult.OK, form.ShowRecord(order, true, false));
				DataGridView lines = TestEnv.Find<DataGridView>(form, "ctrlWorkOrderLineTable");
				Assert.Equal(3, lines.Rows.Count);
				// The tree shows the components of the chosen line, then of one without any.
				TreeView tree = TestEnv.Find<TreeView>(form, "ctrlTreeView");
				// Selecting the first top node shows its components. After moving the current
				// cell, selecting the second top node, which has none, leaves only the new row.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				lines.CurrentCell = lines.Rows[1].Cells[1];
				tree.SelectedNode = tree.Nodes[0].Nodes[1];
				Assert.Equal(1, lines.Rows.Count);
				// After a new record each grid must still allow adding rows and show nothing but
				// the new row.
				Assert.Equal(NavigationResult.OK, form.NewRecord(true));
				foreach (string table in new[] { "ctrlWorkOrderLineTable", "ctrlPickTable", "ctrlPutTable" })
				{
					DataGridView grid = TestEnv.Find<DataGridView>(form, table);
					Assert.True(grid.AllowUserToAddRows, table);
					Assert.Equal(1, grid.Rows.Count);
				}
			});

			// Showing the order, switching nodes and starting a new record make no data call, so
			// no popup appears.
			Assert.Empty(messages);
		}

		[Fact]
		public void WorkOrderAddItem_GivesTheNewLineItsQuantityInTheStandardUnit()
		{
			WorkOrderLine line = null;
			TestEnv.Ui(() =>
			{
				using (DlgWorkOrderAddItem dialog = new DlgWorkOrderAddItem())
				{
					dialog.Show();
					// The product list comes from the database's product cache.
					ComboBox product = TestEnv.Find<ComboBox>(dialog, "cboProduct");
					// The product list is set to a single product 5 so the dialog has one to
					// select.
					product.DataSource = new[] { new { ProdId = 5, Name = "Widget" } };
					product.SelectedIndex = 0;
					TestEnv.Find<TextBox>(dialog, "txtQuantity").Text = "3";
					Click(dialog, "bttnOK");
					line = dialog.Line;
				}
			});

			Assert.Equal(5, line.ProdId);
			Assert.Equal(3m, line.QuantityStruct.Quantity);
			// Quantity and QuantityDisplay are both 3, which shows the line was given the standard
			// unit.
			Assert.Equal(3m, line.QuantityStruct.QuantityDisplay);
		}

		[Fact]
		public void WorkOrderForm_AddOnANewOrder_ByClickAndByKeyboard_ShowsEachLine_AndFillsItsBillFromTheDatabase()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			CtrlWorkOrderForm form = new CtrlWorkOrderForm();
			List<string> messages = Run(form, () =>
			{
				Assert.Equal(NavigationResult.OK, form.ShowRecord(order, true, false));
				CtrlSplitButton add = TestEnv.Find<CtrlSplitButton>(form, "ctrlAdd");
				// The bill of materials of each added line comes from the database.
				Cursor.Position = add.PointToScreen(new Point(5, add.Height / 2));
				// The pointer is 5 px into the button's left part. The bill lookup after the add
				// fails, and its DataPortalException comes out of PerformClick itself rather than
				// as a popup.
				Assert.Throws<Csla.DataPortalException>(() => add.PerformClick());
				// What Enter or Space does to the focused button, the pointer elsewhere.
				Cursor.Position = add.PointToScreen(new Point(add.Width + 100, add.Height / 2));
				// The pointer is moved 100 px past the button and the button takes focus, so the
				// click is read as coming from the keyboard; it still adds a line and reaches the
				// database.
				add.Focus();
				Assert.Throws<Csla.DataPortalException>(() => add.PerformClick());
				DataGridView lines = TestEnv.Find<DataGridView>(form, "ctrlWorkOrderLineTable");
				// The two added lines plus the new row make three rows, and row 1 is bound to the
				// second line itself.
				Assert.Equal(3, lines.Rows.Count);
				Assert.Same(order.WorkOrderLineList[1], lines.Rows[1].DataBoundItem);
			}, dialog =>
			{
				ComboBox product = TestEnv.Find<ComboBox>(dialog, "cboProduct");
				product.DataSource = new[] { new { ProdId = 5, Name = "Widget" } };
				product.SelectedIndex = 0;
				TestEnv.Find<TextBox>(dialog, "txtQuantity").Text = "3";
				Click(dialog, "bttnOK");
			});

			Assert.Empty(messages);
			// Each added line holds product 5 and quantity 3, printed with format 0.
			Assert.Equal(new[] { "5 3", "5 3" }, order.WorkOrderLineList.Select(l => l.ProdId + " " + l.Quantity.ToString("0")));
		}

		[Fact]
		public void WorkOrderForm_QuickPutAndQuickPick_KeepTheirLines()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			WorkOrderLine line = AddLine(order.WorkOrderLineList, 5, 2);
			AddLine(line.WorkOrderLineList, 7, 1);
			order.WorkOrderPickLineList.AddNew().ProdId = 7;
			CtrlWorkOrderForm form = new CtrlWorkOrderForm();
			List<string> messages = Run(form, () =>
			{
				Assert.Equal(NavigationResult.OK, form.ShowRecord(order, true, false));
				TabControl tabs = TestEnv.Find<TabControl>(form, "tabControl1");
				tabs.SelectedTab = (TabPage)TestEnv.Find<Control>(form, "tabPagePut");
				// On the Put tab, quick pack makes one put line for finished product 5 with
				// quantity 2, shown with the new row. Quick pick asks the database for stock and
				// fails, so the pick grid keeps its one line plus the new row.
				Click(form, "ctrlQuickPack");
				Assert.Equal(2, TestEnv.Find<DataGridView>(form, "ctrlPutTable").Rows.Count);
				tabs.SelectedTab = (TabPage)TestEnv.Find<Control>(form, "tabPagePick");
				// The stock to pick from comes from the database.
				Click(form, "ctrlQuickPick");
				Assert.Equal(2, TestEnv.Find<DataGridView>(form, "ctrlPickTable").Rows.Count);
			});

			Assert.Equal(new[] { NoServer }, messages);
			WorkOrderPutLine put = order.WorkOrderPutLineList.Single();
			Assert.Equal(5, put.ProdId);
			Assert.Equal(2m, put.Quantity);
			Assert.Equal(7, order.WorkOrderPickLineList.Single().ProdId);
		}

		[Fact]
		public void WorkOrderForm_RefreshBom_OnTheShownLine_ReachesTheDatabase_WithNoBlankLines()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			WorkOrderLine line = AddLine(order.WorkOrderLineList, 5, 2);
			AddLine(line.WorkOrderLineList, 7, 1);
			CtrlWorkOrderForm form = new CtrlWorkOrderForm();
			List<string> messages = Run(form, () =>
			{
				Assert.Equal(NavigationResult.OK, form.ShowRecord(order, true, false));
				TreeView tree = TestEnv.Find<TreeView>(form, "ctrlTreeView");
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				// The bill comes from the database, which is not reached here; a component reaches the
				// shown list while the refill runs, as the emptied list takes it (the refill's clearing
				// then takes it out again).
				bool added = false;
				// The flag makes the handler add only once, since AddLine raises ListChanged
				// again. The component goes in when the refill first empties the list.
				line.WorkOrderLineList.ListChanged += (sender, e) =>
				{
					if (!added && line.WorkOrderLineList.Count == 0)
					{
						added = true;
						AddLine(line.WorkOrderLineList, 7, 8);
					}
				};
				LinkLabel refresh = TestEnv.Find<LinkLabel>(form, "lnkRefreshBom");
				// OnLinkClicked is protected, so it is invoked through reflection to raise
				// LinkClicked. The handler's DataPortalException reaches the test wrapped in
				// TargetInvocationException.
				MethodInfo click = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
				Assert.IsType<Csla.DataPortalException>(Assert.Throws<TargetInvocationException>(() => click.Invoke(refresh, new object[] { new LinkLabelLinkClickedEventArgs(refresh.Links[0]) })).InnerException);
				// Only the new row is left: the refill's clearing removed the component added
				// while it ran, and the component list ends empty with the order still valid.
				Assert.Equal(1, TestEnv.Find<DataGridView>(form, "ctrlWorkOrderLineTable").Rows.Count);
			});

			Assert.Empty(messages);
			Assert.Empty(line.WorkOrderLineList);
			Assert.True(order.IsValid);
		}

		/// <summary>
		/// The steps of a mouse drag of the node onto the target node: pressed on it, moved off it a
		/// little, then onto the target, held there and released.
		/// </summary>
		private static object[] Drag(TreeNode node, TreeNode target)
		{
			// Both points are 5 px into the node's label at its vertical middle, in screen
			// coordinates.
			Point from = node.TreeView.PointToScreen(new Point(node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2));
			Point to = target.TreeView.PointToScreen(new Point(target.Bounds.X + 5, target.Bounds.Y + target.Bounds.Height / 2));
			// Screen -1 moves the pointer on the current screen, and a zero delay sends the event
			// at once.
			Func<Point, Action<IntPtr>> move = at => display => TestEnv.XTestFakeMotionEvent(display, -1, at.X, at.Y, IntPtr.Zero);
			// An idle step does nothing for one tick, so the two of them hold the button over the
			// target for about 600 ms before release.
			Action<IntPtr> idle = display => { };
			// The first step presses on the node. The 6 px move past it starts the drag, and the
			// halfway point and the point 1 px above lead onto the target.
			return new object[]
			{
				(Action<IntPtr>)(display => { move(from)(display); TestEnv.XTestFakeButtonEvent(display, 1, true, IntPtr.Zero); }),
				move(new Point(from.X, from.Y + 6)), move(new Point(to.X, (from.Y + to.Y) / 2)), move(new Point(to.X, to.Y - 1)), move(to), idle, idle,
				(Action<IntPtr>)(display => TestEnv.XTestFakeButtonEvent(display, 1, false, IntPtr.Zero)),
			};
		}

		[Fact]
		public void WorkOrderTree_ALineDraggedOntoAnother_MovesThere()
		{
			WorkOrder order = WorkOrder.NewWorkOrder();
			WorkOrderLine hinge = AddLine(order.WorkOrderLineList, 5, 2);
			WorkOrderLine screw = AddLine(hinge.WorkOrderLineList, 7, 8);
			WorkOrderLine bracket = AddLine(order.WorkOrderLineList, 6, 1);
			CtrlWorkOrderForm form = new CtrlWorkOrderForm();
			List<string> messages = Run(form, () =>
			{
				// The host is enlarged so the tree's nodes are on screen where the X server's
				// events land.
				form.FindForm().Size = new Size(1000, 800);
				Assert.Equal(NavigationResult.OK, form.ShowRecord(order, true, false));
				TreeView tree = TestEnv.Find<TreeView>(form, "ctrlTreeView");
				// The screw, the hinge's only component, is dragged onto the bracket, the second
				// top node.
				Play(Drag(tree.Nodes[0].Nodes[0].Nodes[0], tree.Nodes[0].Nodes[1]));
			});

			Assert.Empty(messages);
			Assert.Empty(hinge.WorkOrderLineList);
			Assert.Same(screw, bracket.WorkOrderLineList.Single());
		}

		[Fact]
		public void CategoryTree_ACategoryDraggedOntoAnother_MovesThere_AndIsSavedThroughTheDatabase()
		{
			object[] categories =
			{
				new CategoryCacheObject { CategoryId = 1, Name = "Hardware", IsActive = true },
				new CategoryCacheObject { CategoryId = 2, Name = "Fasteners", IsActive = true },
				new CategoryCacheObject { CategoryId = 3, Name = "Hinges", ParentCategoryId = 1, IsActive = true },
			};
			List<string> moved = null;
			List<string> messages = null;
			// The failed save is only logged.
			log4net.Appender.MemoryAppender log = new log4net.Appender.MemoryAppender();
			// A memory appender catches logged events, since the failed save is not shown as a
			// popup; the finally removes it so later tests do not keep it.
			log4net.Config.BasicConfigurator.Configure(log);
			try
			{
				TestEnv.WithCached(CategoryCacheListManager.Instance.Cache, categories, () =>
				{
					CtrlProductCategory page = new CtrlProductCategory();
					messages = Run(page, () =>
					{
						page.FindForm().Size = new Size(1000, 800);
						TreeNode root = TestEnv.Find<TreeView>(page, "ctrlTreeView").Nodes[0];
						// Nodes are matched by how their text starts, under the root node.
						Func<string, TreeNode> node = name => root.Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith(name));
						// Hinges, the only child of Hardware, is dragged onto Fasteners.
						Play(Drag(node("Hardware").Nodes[0], node("Fasteners")));
						moved = node("Fasteners").Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
					});
				});
			}
			finally
			{
				((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository()).Root.RemoveAppender(log);
			}

			Assert.Empty(messages);
			Assert.Equal(new[] { "Hinges" }, moved);
			// The logged exception's message starts with the update failure text followed by the
			// no-server text.
			Assert.Contains(log.GetEvents(), e => e.ExceptionObject is Csla.DataPortalException && e.ExceptionObject.Message.StartsWith("DataPortal.Update failed (" + NoServer));
		}

		[Fact]
		public void ReorderStock_SuggestPressedByKeyboard_RunsWithThePointerOnItsArrow()
		{
			List<string> messages = Run(null, () =>
			{
				using (FmReorderStock form = new FmReorderStock())
				{
					form.Show();
					CtrlSplitButton suggest = TestEnv.Find<CtrlSplitButton>(form, "bttnSuggestReorder");
					// The pointer sits on the arrow part, 5 px from the right edge. Pressed from
					// the keyboard while focused, the button still runs the suggestion rather than
					// opening its menu, and reaches the database once.
					Cursor.Position = suggest.PointToScreen(new Point(suggest.Width - 5, suggest.Height / 2));
					suggest.Focus();
					// What Enter or Space does to the focused button.
					suggest.PerformClick();
				}
			});

			Assert.Equal(new[] { NoServer }, messages);
		}

		[Fact]
		public void ReorderStock_Suggest_ShowsTheSuggestedLinesOnly()
		{
			ReorderStock reorder = ReorderStock.NewReorderStock();
			TestEnv.Ui(() =>
			{
				using (FmReorderStock form = new FmReorderStock(reorder))
				using (Timer server = new Timer())
				{
					form.Show();
					// With no server, two suggested lines come in while its message shows.
					server.Interval = 50;
					// While the no-server popup is visible, each tick adds two lines and closes
					// it, so the click returns with two lines and a grid of three rows, the new
					// row included.
					server.Tick += delegate
					{
						foreach (DlgPopupDialog message in Application.OpenForms.OfType<DlgPopupDialog>().Where(f => f.Visible).ToList())
						{
							reorder.ReorderStockLineList.AddNew();
							reorder.ReorderStockLineList.AddNew();
							message.Close();
						}
					};
					server.Start();
					Click(form, "bttnSuggestReorder");
					Assert.Equal(2, reorder.ReorderStockLineList.Count);
					Assert.Equal(3, TestEnv.Find<DataGridView>(form, "renrenexDataGridView1").Rows.Count);
				}
			});
		}

		[Fact]
		public void SalesTaxReport_SortsOnItsDefaultColumn_TheProtectedInvoicedDate()
		{
			ReportSalesTaxParam param = new ReportSalesTaxParam();
			// The default first sort key maps to the column that sorts on InvoicedDate, and
			// sorting an empty list gives an empty result.
			Assert.Equal("InvoicedDate", new ReportSalesTaxInfo().GetColumn(param.SortBy1).SortPropertyName);

			Assert.Empty(new ReportSalesTaxInfo().GetSortedList(param, new ReportSalesTaxList()));
		}

		[Fact]
		public void PrintSettingsCustomPage_Loads_WithTheListOfCustomDocuments()
		{
			CtrlPrintSettingCustom page = new CtrlPrintSettingCustom();
			List<string> messages = Run(page, () =>
			{
				// The pane holds four images, and the panel for having no custom documents shows;
				// loading the page raises no popup.
				Assert.Equal(4, TestEnv.Find<Pabo.MozBar.MozPane>(page, "ctrlMozPanel").ImageList.Images.Count);
				Assert.True(TestEnv.Find<Control>(page, "ctrlNoCustomDocPanel").Visible);
			});

			Assert.Empty(messages);
		}

		[Fact]
		public void CustomDocument_StoresItsTemplate_WithAPictureOfItsPage()
		{
			// The file holds plain text under a .docx name. UpdateCustomDocumentData returns true,
			// keeps only the file's name without its folder, and stores a 425 × 550 picture of the
			// page as a custom-document-picture attachment.
			string template = Path.Combine(Path.GetTempPath(), "InventoryDocumentTests.docx");
			File.WriteAllText(template, "Dear «VendorName»");
			Renrenex.Rapid.Module.CustomDocument document = Renrenex.Rapid.Module.CustomDocument.NewCustomDocument();

			Assert.True(MailMergeLibrary.UpdateCustomDocumentData(template, document));
			File.Delete(template);
			Assert.Equal("InventoryDocumentTests.docx", document.FileName);
			Assert.Equal((int)EnumFileAttachmentType.Enums.CustomDocumentPicture, document.UpdatePicture.FileAttachmentType);
			using (Image page = Image.FromStream(new MemoryStream(document.UpdatePicture.Data)))
			{
				Assert.Equal(new Size(425, 550), page.Size);
			}
		}

		[Fact]
		public void PurchaseOrderCustomDocuments_MergeTheOrdersValues_LinesAsRows()
		{
			PurchaseOrder order = PurchaseOrder.NewPurchaseOrder();
			order.OrderRemarks = "Rush \"now\"";
			order.PurchaseOrderLineList.AddNew().Description = "First";
			order.PurchaseOrderLineList.AddNew().Description = "Second";

			// Order-lines data is a header row plus one row per line, three in all, with the
			// order's values repeated on each line. Text is quoted with inner quotes doubled, so
			// Rush "now" becomes "Rush ""now""".
			List<string> rows = MailMergeLibrary.GetMergeData(EnumCustomDocumentType.Enums.PO_OrderLines, order);
			Assert.StartsWith("OrderNumber,OrderDate,", rows[0]);
			Assert.Contains(",ItemName,ItemDescription,", rows[0]);
			Assert.Equal(3, rows.Count);
			Assert.Contains("\"Rush \"\"now\"\"\"", rows[2]);
			Assert.Contains("\"First\"", rows[1]);
			Assert.Contains("\"Second\"", rows[2]);

			rows = MailMergeLibrary.GetMergeData(EnumCustomDocumentType.Enums.PO_SingleDocument, order);
			// Single-document data is a header and one row, without the item columns.
			Assert.Equal(2, rows.Count);
			Assert.DoesNotContain("ItemName", rows[0]);
		}

		[Fact]
		public void PurchaseOrderPrintMenu_CustomDocument_GoesToWord_WhichIsNotInstalledHere()
		{
			// A cache entry for a single-document purchase order custom document is built by hand
			// for the print menu to open.
			CustomDocumentCacheObject custom = new CustomDocumentCacheObject();
			custom.DocumentName = "Order letter";
			custom.FileName = "letter.docx";
			custom.FileAttachmentId = 7;
			custom.CustomDocumentType = (int)EnumCustomDocumentType.Enums.PO_SingleDocument;
			CtrlPurchaseOrderForm detail = new CtrlPurchaseOrderForm();

			List<string> messages = Run(detail, () =>
			{
				detail.ShowRecord(PurchaseOrder.NewPurchaseOrder(true, false), true);
				CtrlToolbarPrintBttn print = (CtrlToolbarPrintBttn)TestEnv.Find<ToolStrip>(detail, "ctrlFormToolbar").Items["bttnPrint"];
				// As a click on the custom document's Print Preview does.
				EventHandler clicked = (EventHandler)typeof(CtrlToolbarPrintBttn).GetField("ItemClickedEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(print);
				// The print button's private event field is read through reflection and invoked
				// with a preview task for that document. The handler shows the popup saying the
				// required word processor is missing.
				clicked(print, new CtrlToolbarPrintBttn.ItemClickEventArgs(EnumPrintTask.Preview, CtrlToolbarPrintBttn.Doc.CreateCustomDoc(custom)));
			});

			Assert.Equal(new[] { "In order to work with Custom Documents, you need to have Microsoft Word on this computer." }, messages);
		}
	}
}

/*
 * Tests Windows Forms screens and dialogs while the server cannot be reached. Each test runs its
 * forms on the UI thread through TestEnv.Ui and finds controls by name with TestEnv.Find. A modal
 * dialog blocks the call that shows it, so a 50 ms Timer polls Application.OpenForms for the
 * newest visible dialog and answers or closes it. Some tests send pointer and key input through
 * TestEnv.AsTheUser, together with a condition that tells when the input has taken effect. Tests
 * that log in an administrator log out in a finally block, and reflection reaches private fields
 * and methods where the state checked is not public.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 004: screens and dialogs that work without a database.
	/// </summary>
	public class Part004Tests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test here starts pointed at the
		/// unreachable server.
		/// </summary>
		public Part004Tests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void ConnectToServer_ByNameToAnUnreachableServer_ShowsTheErrorAndHelp_AndKeepsTheSavedServer()
		{
			// The server is saved before the form opens, so the checks after the form closes can
			// show that a failed connect did not replace it.
			ConnectionTarget.Instance.SaveToRegistry("saved-host.invalid", "saved-pw", false);
			TestEnv.Ui(() =>
			{
				using (ConnectToServerForm form = new ConnectToServerForm())
				{
					form.Show();
					TextBox name = TestEnv.Find<TextBox>(form, "txtServerName");
					// Choosing the input radio button enables the server name box and disables the
					// settings file box, and the next two asserts check that switch.
					TestEnv.Find<RadioButton>(form, "rdoConnectFromInput").Checked = true;
					Assert.True(name.Enabled);
					Assert.False(TestEnv.Find<TextBox>(form, "txtConnectionSettingsFile").Enabled);

					name.Text = TestEnv.UnreachableServer;
					TestEnv.Find<TextBox>(form, "txtServerPassword").Text = "secret";
					// The status is read right after the click, so the connection attempt and its
					// error report finish within the click's handling.
					TestEnv.Find<Button>(form, "bttnConnect").PerformClick();

					// Mono's SqlClient fails the lookup of the named instance with a plain exception,
					// which the presenter reports as the generic connection error.
					Label status = TestEnv.Find<Label>(form, "lblStatus");
					Assert.True(status.Visible);
					Assert.Equal("There was an error trying to connect to the database.", status.Text);
					// The colours are compared as ARGB values because Color equality also compares
					// names, so a named colour and FromArgb of the same value would not be equal.
					Assert.Equal(Color.FromArgb(192, 0, 0).ToArgb(), status.ForeColor.ToArgb());
					Assert.True(TestEnv.Find<LinkLabel>(form, "linkNeedHelp").Visible);
				}
			});

			// The failed server is not kept: the saved one is put back for the next start.
			ConnectionTarget.Instance.Initialize();
			// Initialize reloads the target from the registry, so these values are what a new
			// start of the program would see.
			Assert.Equal("saved-host.invalid", ConnectionTarget.Instance.Hostname);
			Assert.Equal("saved-pw", ConnectionTarget.Instance.Password);
		}

		[Fact]
		public void ConnectionSettings_ShowsTheSavedServer_AndShowPasswordUnmasksThePassword()
		{
			// The saved server is written first so the settings form can read it when it loads.
			ConnectionTarget.Instance.SaveToRegistry("saved-host.invalid", "saved-pw", false);
			TestEnv.Ui(() =>
			{
				using (ConnectionSettingsForm form = new ConnectionSettingsForm())
				{
					form.Show();
					TextBox password = TestEnv.Find<TextBox>(form, "txtServerPassword");
					Assert.Equal("saved-host.invalid", TestEnv.Find<TextBox>(form, "txtServerName").Text);
					Assert.Equal("saved-pw", password.Text);
					// The password starts masked, and ticking Show password turns the masking off.
					Assert.True(password.UseSystemPasswordChar);

					TestEnv.Find<CheckBox>(form, "chkShowPassword").Checked = true;
					Assert.False(password.UseSystemPasswordChar);
				}
			});
		}

		[Fact]
		public void PurchaseOrderForm_NewRecord_ShowsANewOpenOrderDatedToday()
		{
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					// The order control gets its new record before it is docked and shown, and
					// NewRecord(true, false) must report OK.
					CtrlPurchaseOrderForm detail = new CtrlPurchaseOrderForm();
					Assert.Equal(NavigationResult.OK, detail.NewRecord(true, false));
					detail.Dock = DockStyle.Fill;
					form.Controls.Add(detail);
					form.Show();

					// The date box must read today's date in the current culture's short format,
					// as ToShortDateString writes it.
					Assert.Equal(DateTime.Now.ToShortDateString(), TestEnv.Find<CtrlDropdownHostDate>(detail, "ctrlOrderDate").Text);
					Assert.Equal("Open", TestEnv.Find<ComboBox>(detail, "ctrlOrderStatus").Text);
				}
			});
		}

		/// <summary>
		/// Shows the dialog and, once it is up, presses the button that choose picks, or closes the
		/// dialog from its window where choose picks none.
		/// </summary>
		private static PopupDialogResult Answer(Func<PopupDialogResult> show, Func<DlgPopupDialog, IButtonControl> choose, out bool shown)
		{
			PopupDialogResult result = PopupDialogResult.None;
			bool wasShown = false;
			// The show call is modal and blocks this thread, so the answer comes from the timer's
			// Tick, which the dialog's message loop keeps dispatching.
			TestEnv.Ui(() =>
			{
				using (Timer timer = new Timer())
				{
					timer.Interval = 50;
					timer.Tick += delegate
					{
						// This takes the last visible DlgPopupDialog in the open forms list, which
						// is the one the show call just opened.
						DlgPopupDialog dialog = Application.OpenForms.OfType<DlgPopupDialog>().LastOrDefault(x => x.Visible);
						if (dialog != null)
						{
							// The timer is stopped first so it answers only one dialog, and a
							// later tick cannot press again while the button is being handled.
							timer.Stop();
							wasShown = true;
							IButtonControl button = choose(dialog);
							// A null button means the window is closed as from its title bar, so
							// the test can check what the dialog returns when no button is
							// pressed.
							if (button == null)
								dialog.Close();
							else
								button.PerformClick();
						}
					};
					timer.Start();
					result = show();
				}
			});
			// wasShown is copied out after Ui returns because a lambda cannot use an out
			// parameter.
			shown = wasShown;
			return result;
		}

		/// <summary>
		/// Escape presses the dialog's CancelButton as the key would, and Close shuts the window
		/// without a button. These cases show that a closed Warning reads as Cancel while a closed
		/// three-button question reads as None.
		/// </summary>
		[Theory]
		[InlineData(PopupDialogType.Question3Bttns, "Escape", PopupDialogResult.Bttn3)]
		[InlineData(PopupDialogType.Warning, "bttnCancel", PopupDialogResult.Cancel)]
		[InlineData(PopupDialogType.Question, "bttnProceed", PopupDialogResult.Proceed)]
		[InlineData(PopupDialogType.Warning, "Close", PopupDialogResult.Cancel)]
		[InlineData(PopupDialogType.Question3Bttns, "Close", PopupDialogResult.None)]
		public void PopupDialog_ReturnsTheChoiceOfTheButtonPressed(PopupDialogType type, string button, PopupDialogResult expected)
		{
			bool shown;
			PopupDialogResult result = Answer(
				() => DlgPopupDialog.ShowDialog(null, type, "Yes", "No", "Later", "Go on?", true),
				dialog => button == "Close" ? null : button == "Escape" ? dialog.CancelButton : TestEnv.Find<Button>(dialog, button),
				out shown);

			Assert.True(shown);
			Assert.Equal(expected, result);
		}

		[Fact]
		public void PopupDialog_WhenTheUserSkipsDialogs_AnswersQuestionsAlone_ButStillShowsWarnings()
		{
			// PersonalPreferences.Instance is shared by every test, so the setting is saved here
			// and put back in finally.
			int saved = PersonalPreferences.Instance.ShowWarningDialog;
			// With the value 3, the question returns Proceed without its dialog appearing, so the
			// timer never answers it and shown stays false. The Warning still appears, and the
			// timer presses its Cancel button.
			PersonalPreferences.Instance.ShowWarningDialog = 3;
			try
			{
				bool shown;
				Assert.Equal(PopupDialogResult.Proceed, Answer(
					() => DlgPopupDialog.ShowDialog(null, "Go on?", "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Question),
					dialog => dialog.CancelButton, out shown));
				Assert.False(shown);

				Assert.Equal(PopupDialogResult.Cancel, Answer(
					() => DlgPopupDialog.ShowDialog(null, PopupDialogType.Warning, "Delete?"),
					dialog => TestEnv.Find<Button>(dialog, "bttnCancel"), out shown));
				Assert.True(shown);
			}
			finally
			{
				PersonalPreferences.Instance.ShowWarningDialog = saved;
			}
		}

		[Fact]
		public void ReportSidebar_AdjustUILayout_ClosesTheGapOfEachHiddenOption()
		{
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlReportSidebarBase sidebar = new CtrlReportSidebarBase();
					SplitContainer split = new SplitContainer();
					split.Orientation = Orientation.Horizontal;
					split.Dock = DockStyle.Fill;
					sidebar.Dock = DockStyle.Fill;
					sidebar.Controls.Add(split);
					form.Controls.Add(sidebar);
					form.Size = new Size(300, 500);
					List<Control[]> options = new List<Control[]>();
					// This builds three options, each a label at top 10, 35 and 60 with its check
					// box two pixels lower, so the rows are 25 apart.
					for (int i = 0; i < 3; i++)
					{
						Label label = new Label { Location = new Point(5, 10 + 25 * i), Height = 20 };
						CheckBox check = new CheckBox { Location = new Point(100, 12 + 25 * i), Height = 20 };
						split.Panel1.Controls.Add(label);
						split.Panel1.Controls.Add(check);
						options.Add(new Control[] { label, check });
					}
					form.Show();
					// The splitter is placed after Show so the layout has its final size. The
					// distance read after RegisterUIComponents is the baseline that later changes
					// are measured from.
					split.SplitterDistance = 200;
					sidebar.RegisterUIComponents(split, options);
					int distance = split.SplitterDistance;

					options[1][0].Visible = false;
					// AdjustUILayout is called twice to show that a second call moves nothing
					// further.
					sidebar.AdjustUILayout();
					sidebar.AdjustUILayout();
					// Hiding the middle label moves the third row up by the 25 pixel step: its
					// label goes from 60 to 35 and its check box from 62 to 37, and the splitter
					// rises 25.
					Assert.Equal(new[] { 10, 35, 35 }, options.Select(o => o[0].Top));
					Assert.Equal(new[] { 12, 37, 37 }, options.Select(o => o[1].Top));
					Assert.Equal(distance - 25, split.SplitterDistance);

					// The last option, hidden, gives back its own height.
					options[1][0].Visible = true;
					// The middle row is shown again and goes back to 35. The hidden third row
					// keeps its top of 60, while the splitter rises by 20, the label's height,
					// rather than by the 25 pixel row step.
					options[2][0].Visible = false;
					sidebar.AdjustUILayout();
					Assert.Equal(new[] { 10, 35, 60 }, options.Select(o => o[0].Top));
					Assert.Equal(distance - 20, split.SplitterDistance);
				}
			});
		}

		[Fact]
		public void EmptyChoiceInABoxOfAnOptionalId_IsWrittenAsNoValue_AndTheFocusCanLeaveIt()
		{
			TestEnv.Ui(() =>
			{
				// A fresh price adjustment opens in its empty "Set prices of" box, which
				// SettingPageLayout makes as it makes the Company page's default boxes.
				FmPriceAdjustment adjustment = new FmPriceAdjustment();
				adjustment.Show();
				ComboBox scheme = TestEnv.Find<ComboBox>(adjustment, "cboPricingSchemeId");
				Assert.True(scheme.Focused);
				// The focus must be able to leave the empty box, and the bound PricingSchemeId
				// must stay null rather than take some default.
				TestEnv.Find<ComboBox>(adjustment, "cboBaseType").Focus();
				Assert.False(scheme.Focused);
				Assert.Null(((PriceAdjustment)scheme.DataBindings[0].BindingManagerBase.Current).PricingSchemeId);
				// Cancel closes the form and disposes it, which the IsDisposed assert confirms.
				TestEnv.Find<Button>(adjustment, "bttnCancel").PerformClick();
				Assert.True(adjustment.IsDisposed);

				// The personal preferences of a user whose language and e-mail program are not set.
				DlgPersonalPreferences preferences = DlgPersonalPreferences.Instance;
				bool left = false;
				int picked = 0;
				DialogResult result = DialogResult.None;
				// ShowPersonalPreferences blocks as a modal dialog, so the checks run in the
				// timer's Tick once the dialog is visible.
				using (Timer timer = new Timer { Interval = 50 })
				{
					timer.Tick += delegate
					{
						if (!preferences.Visible)
							return;
						timer.Stop();
						ComboBox language = TestEnv.Find<ComboBox>(preferences, "cboLanguage");
						ComboBox program = TestEnv.Find<ComboBox>(preferences, "cboEmailProgram");
						TextBox from = TestEnv.Find<TextBox>(preferences, "txtEmailFromAddress");
						// The focus is passed from language to e-mail program to From address with
						// nothing chosen. left is true only if the focus left both empty boxes and
						// ended on the From box.
						language.Focus();
						program.Focus();
						from.Focus();
						left = !language.Focused && from.Focused;
						program.Focus();
						// Picking the first program and then leaving the box writes the bound
						// EmailProgram, and the assert expects the value 1 for index 0.
						program.SelectedIndex = 0;
						from.Focus();
						picked = ((PersonalPreferences)program.DataBindings[0].BindingManagerBase.Current).EmailProgram;
						TestEnv.Find<Button>(preferences, "bttnCancel").PerformClick();
						result = preferences.DialogResult;
						// The dialog is disposed here only when Cancel did not produce the Cancel
						// result, so a failing run does not leave it open.
						if (result != DialogResult.Cancel)
							preferences.Dispose();
					};
					timer.Start();
					preferences.ShowPersonalPreferences(null);
				}
				Assert.True(left);
				Assert.Equal(1, picked);
				Assert.Equal(DialogResult.Cancel, result);
			});
		}

		[Fact]
		public void ReportItemBox_EnterWithNoProductPicked_RunsTheSearch()
		{
			// Only a logged-in user can open these screens, and the finally block logs out so
			// later tests start logged out.
			TestEnv.LogInAdministrator();
			try
			{
				TestEnv.Ui(() =>
				{
					foreach (Control screen in new Control[] { new CtrlCurrentStock(), new CtrlHistory() })
					{
						using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
						{
							screen.Dock = DockStyle.Fill;
							window.Controls.Add(screen);
							window.Show();
							// This is the text box inside the product dropdown host, the one a
							// user types into.
							TextBox item = TestEnv.Find<TextBox>(TestEnv.Find<CtrlDropdownHostProduct>(screen, "CtrlDropdownHostDetailedEntityBase"), "textBox");
							item.Focus();
							item.Text = "Hinge";
							// Enter, as the message loop hands it to the focused box.
							Message enter = Message.Create(item.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
							item.PreProcessMessage(ref enter);
							// Messages are pumped for up to 200 passes of 50 ms, about ten
							// seconds, until the status bar window shows the load error that the
							// failed search reports.
							for (int i = 0; i < 200 && !window.Texts.Contains("Error loading listing"); i++)
							{
								Application.DoEvents();
								System.Threading.Thread.Sleep(50);
							}
							Assert.Contains("Error loading listing", window.Texts);
						}
					}
				});
			}
			finally
			{
				CurrentSession.Logout();
			}
		}

		[Fact]
		public void ReportItemBox_EnterOnAPickedProduct_SearchesForTheProductShown()
		{
			TestEnv.LogInAdministrator();
			try
			{
				InventoryDocumentTests.WithNamesCached(() => TestEnv.Ui(() =>
				{
					foreach (Control screen in new Control[] { new CtrlCurrentStock(), new CtrlHistory() })
					{
						using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
						{
							screen.Dock = DockStyle.Fill;
							window.Controls.Add(screen);
							window.Show();
							CtrlDropdownHostProduct box = TestEnv.Find<CtrlDropdownHostProduct>(screen, "CtrlDropdownHostDetailedEntityBase");
							// What the search, started by Enter, finds in its criteria.
							List<object> searched = new List<object>();
							// Each time Enter starts a search, the handler records the ProdId held
							// in the box's bound criteria object.
							EventHandler<EventArgs> search = delegate
							{
								object criteria = box.DataBindings[0].BindingManagerBase.Current;
								searched.Add(criteria.GetType().GetProperty("ProdId").GetValue(criteria));
							};
							((IEnterPressed)box).EnterPressed.AddHandler(search);
							// Typing bolt, then nut, then bolt again checks that each Enter
							// searches for the product just picked rather than the one before,
							// giving ids 5, 6 and 5.
							foreach (string name in new[] { "bolt", "nut", "bolt" })
							{
								// The box is cleared first so each name is typed into an empty
								// box.
								box.Text = "";
								Point at = box.PointToScreen(new Point(20, 8));
								// before lets the wait end only when this Enter has added a
								// search.
								int before = searched.Count;
								// A click gives the box the focus, and then the name and a
								// carriage return are typed as a user would type them.
								TestEnv.AsTheUser(display => TestEnv.Click(display, at), () => box.ContainsFocus);
								TestEnv.AsTheUser(display => TestEnv.Type(display, name + "\r"), () => searched.Count > before);
							}
							// Escape closes the dropdown's subform so it is not left open for the
							// next screen.
							TestEnv.AsTheUser(display => TestEnv.Type(display, "\x1b"), () => !box.Subform.Visible);
							Assert.Equal(new object[] { 5, 6, 5 }, searched);
							// KeepAlive keeps the handler delegate reachable until every search
							// has been recorded.
							GC.KeepAlive(search);
						}
					}
				}));
			}
			finally
			{
				CurrentSession.Logout();
			}
		}

		[Fact]
		public void ReportLocationBox_EnterOnATypedLocation_SearchesForTheLocationShown()
		{
			TestEnv.LogInAdministrator();
			try
			{
				// There are two cached locations, and typing Ma must complete to Main Warehouse,
				// id 1.
				object[] locations = { new LocationCacheObject { LocationId = 1, Name = "Main Warehouse", IsActive = true }, new LocationCacheObject { LocationId = 2, Name = "Shelf A", IsActive = true } };
				TestEnv.WithCached(LocationCacheListManager.Instance.Cache, locations, () => TestEnv.Ui(() =>
				{
					using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow())
					{
						CtrlCurrentStock screen = new CtrlCurrentStock();
						screen.Dock = DockStyle.Fill;
						window.Controls.Add(screen);
						window.Show();
						Func<Control, IEnumerable<Control>> all = null;
						// all lists every descendant with each control before its children, and
						// First takes the first location box in that order.
						all = parent => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
						CtrlDropdownHostLocation box = all(screen).OfType<CtrlDropdownHostLocation>().First();
						object searched = null;
						EventHandler<EventArgs> search = delegate
						{
							object criteria = box.DataBindings[0].BindingManagerBase.Current;
							searched = criteria.GetType().GetProperty("LocationId").GetValue(criteria);
						};
						((IEnterPressed)box).EnterPressed.AddHandler(search);
						Point at = box.PointToScreen(new Point(20, 8));
						TestEnv.AsTheUser(display => TestEnv.Click(display, at), () => box.ContainsFocus);
						// The wait ends once a search has run. The box then shows the completed
						// name, and the criteria hold id 1.
						TestEnv.AsTheUser(display => TestEnv.Type(display, "Ma\r"), () => searched != null);
						Assert.Equal("Main Warehouse", box.Text);
						Assert.Equal(1, searched);
						GC.KeepAlive(search);
					}
				}));
			}
			finally
			{
				CurrentSession.Logout();
			}
		}

		[Fact]
		public void ReportCategoryBox_ListsTheCategories_AndTheChosenOneReachesTheFetch()
		{
			// Hinges is a child of Hardware, and Fasteners, id 3, is a top-level category and the
			// one chosen below.
			object[] categories =
			{
				new CategoryCacheObject { CategoryId = 1, Name = "Hardware", IsActive = true },
				new CategoryCacheObject { CategoryId = 2, Name = "Hinges", ParentCategoryId = 1, IsActive = true },
				new CategoryCacheObject { CategoryId = 3, Name = "Fasteners", IsActive = true },
			};
			TestEnv.WithCached(CategoryCacheListManager.Instance.Cache, categories, () => TestEnv.Ui(() =>
			{
				// This runs inside WithCached, so the tree it rebuilds draws on the three
				// categories above.
				Category.RebuildTreeWithProducts();
				using (TestEnv.StatusBarWindow window = new TestEnv.StatusBarWindow { Size = new Size(1000, 700) })
				using (Timer timer = new Timer { Interval = 50 })
				{
					CtrlReportBase reports = new CtrlReportBase { Dock = DockStyle.Fill };
					window.Controls.Add(reports);
					window.Show();
					// ViewReport opens the InventorySummary sidebar with a null argument and
					// returns that sidebar.
					CtrlReportSidebarBase sidebar = reports.ViewReport(EnumReports.Enum.InventorySummary, null);
					CtrlCategory box = TestEnv.Find<Control>(sidebar, "ctrlCustomPanel2").Controls.OfType<CtrlCategory>().Single();
					CtrlStyledButton generate = TestEnv.Find<CtrlStyledButton>(sidebar, "bttnGenerateReport");
					box.Focus();
					box.SelectedIndex = box.FindStringExact("Fasteners");
					List<string> shown = new List<string>();
					timer.Tick += delegate
					{
						// The timer records the text of any popup dialog and closes any visible
						// modal form, so the failed fetch's error cannot block the test.
						Form popup = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
						if (popup is DlgPopupDialog)
							shown.Add(TestEnv.Find<Label>(popup, "lblDialogText").Text);
						if (popup != null)
							popup.Close();
					};
					timer.Start();
					// Generate is clicked through the pointer, and the wait lasts until one dialog
					// text has been recorded.
					TestEnv.AsTheUser(display => TestEnv.Click(display, generate.PointToScreen(new Point(10, 8))), () => shown.Count > 0);

					Assert.StartsWith("Cannot connect to SQL Server Browser", shown.Single());
					// The sidebar's private param field holds the fetch parameters. A
					// FilterByCategoryId of 3 shows that the chosen Fasteners reached them even
					// though the fetch failed.
					object param = typeof(CtrlGenericReportSidebar).GetField("param", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(sidebar);
					Assert.Equal(3, ((ReportInventorySummaryParam)param).FilterByCategoryId);
				}
			}));
		}

		[Fact]
		public void ReportProductChooser_ListsOnlyProducts_AndAfterOneIsChosenReadsOneSelected()
		{
			InventoryDocumentTests.WithNamesCached(() => TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				using (Timer timer = new Timer { Interval = 50 })
				{
					CtrlReportSidebarPriceList sidebar = new CtrlReportSidebarPriceList();
					form.Controls.Add(sidebar);
					form.Show();
					CtrlMultiItemChooser products = TestEnv.Find<CtrlMultiItemChooser>(sidebar, "ctrlProducts");
					// In the list that "Choose..." opens the user ticks Nut M6 and presses OK.
					List<string> listed = new List<string>();
					// The Choose Products dialog is modal, so the timer finds it by its title,
					// records every listed name, ticks Nut M6 and presses the accept button.
					timer.Tick += delegate
					{
						Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == "Choose Products");
						if (dialog == null)
							return;
						timer.Stop();
						CheckedListBox list = dialog.Controls.OfType<CheckedListBox>().Single();
						listed.AddRange(list.Items.Cast<IDisplayObject>().Select(x => x.Name));
						list.SetItemChecked(listed.IndexOf("Nut M6"), true);
						dialog.AcceptButton.PerformClick();
					};
					timer.Start();
					products.SelectedIndex = products.Items.Count - 1;
					// Setting SelectedIndex alone does not raise SelectionChangeCommitted, so the
					// event is raised through reflection to act like the user picking the last
					// entry, Choose....
					typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(products, new object[] { EventArgs.Empty });
					Application.DoEvents();
					// Only the two cached products are listed, in any order. After OK the box
					// reads 1 Selected and holds id 6.
					Assert.Equal(new[] { "Bolt M6", "Nut M6" }, listed.OrderBy(x => x));
					Assert.Equal("1 Selected", products.Text);
					Assert.Equal(new[] { 6 }, products.SelectedProducts);
				}
			}));
		}

		[Fact]
		public void Dashboard_ListsThatCannotReachTheDatabase_CanBeAskedForAgain_AndAQuarterGraphEndsWithTheRangesQuarter()
		{
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlDashboard dashboard = new CtrlDashboard();
					form.Controls.Add(dashboard);
					form.Show();
					// The lists and the graph load on pool threads, and each load fails here.
					Control topOptions = TestEnv.Find<Control>(dashboard, "ctrlDropdownHostDashboardTopOptions1");
					LinkLabel toDoMode = TestEnv.Find<LinkLabel>(dashboard, "ctrlToDoDetailsSummary");
					Control graphLoading = TestEnv.Find<Control>(dashboard, "ctrlLoadingIcon");
					// Messages are pumped until both lists are enabled and the loading icon is
					// hidden, or until 30 seconds pass, and the asserts that follow catch a
					// timeout.
					for (DateTime end = DateTime.Now.AddSeconds(30); (!topOptions.Enabled || !toDoMode.Enabled || graphLoading.Visible) && DateTime.Now < end; System.Threading.Thread.Sleep(20))
						Application.DoEvents();
					Assert.True(topOptions.Enabled);
					Assert.True(toDoMode.Enabled);
					Assert.Equal("details", toDoMode.Text);

					// As a graph of 10 Jan to 20 May by quarters is drawn: one point for each quarter.
					FieldInfo field = typeof(CtrlDashboard).GetField("graphParam", BindingFlags.Instance | BindingFlags.NonPublic);
					object param = field.GetValue(dashboard);
					// The graph parameters are read through reflection, given a range of 10 Jan to
					// 20 May grouped by quarters, and written back into the field before the graph
					// method reads them.
					param.GetType().GetField("DateRange").SetValue(param, new DateRange { FromDate = new DateTime(2024, 1, 10), ToDate = new DateTime(2024, 5, 20) });
					param.GetType().GetField("GroupBy").SetValue(param, EnumDashboardGraphGroupBy.Enums.Quarters);
					field.SetValue(dashboard, param);
					// The method gets an empty list, so only the range and the grouping decide the
					// points: one at 1 Jan and one at 1 Apr, the start of the quarter that holds
					// 20 May.
					ZedGraph.PointPairList points = (ZedGraph.PointPairList)typeof(CtrlDashboard).GetMethod("GetGraphPointPairList", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(dashboard, new object[] { new List<IDashboardGraphListObject>() });
					Assert.Equal(new[] { new DateTime(2024, 1, 1), new DateTime(2024, 4, 1) }, points.Select(p => ZedGraph.XDate.XLDateToDateTime(p.X)));
				}
			});
		}

		[Fact]
		public void Reports_ForAUserWithoutTheRightToViewThem_DisableEveryReportLink()
		{
			TestEnv.LogInAdministrator();
			try
			{
				// RPT_Reports_View is removed from the administrator's private access rights list,
				// so the reports screen built next sees a user without that right.
				AppIdentity identity = (AppIdentity)CurrentSession.AppPrincipal.Identity;
				((List<Security.AccessRights>)typeof(AppIdentity).GetField("_accessRights", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(identity))
					.Remove(Security.AccessRights.RPT_Reports_View);
				TestEnv.Ui(() =>
				{
					using (CtrlReports reports = new CtrlReports())
					{
						List<LinkLabel> links = new[] { "ctrlSalesPanel", "ctrlPurchasingPanel", "ctrlInventoryPanel" }
							.SelectMany(panel => TestEnv.Find<Control>(reports, panel).Controls.OfType<LinkLabel>()).ToList();
						// NotEmpty keeps the check from passing when there are no links to test,
						// and each link's text labels a failing case.
						Assert.NotEmpty(links);
						Assert.All(links, link => Assert.False(link.Enabled, link.Text));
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

/*
 * Drives the program's real settings pages, dialogs and helper tools on the UI thread through
 * TestEnv.Ui, then checks both the controls, found by name, and the business objects they edit.
 * WhenShown is the core helper: a polling timer finds the form a blocking show call opens,
 * inspects it and closes it so the call returns. SaveAs answers the save dialog through it, and
 * TypeInto edits grid cells the way the keyboard would. Where a page's load needs a server, the
 * tests hand the lists in afterwards, through subclasses, private fields set by reflection, or
 * ShownAfterHanding.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using SwitchToMultiUser;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// The settings pages and dialogs, activation's keys and offline trial page, and the programs
	/// that the main program starts.
	/// </summary>
	public class SettingsAndProgramsTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so this runs before each one.
		/// </summary>
		public SettingsAndProgramsTests()
		{
			TestEnv.UseUnreachableServer();
		}

		/// <summary>
		/// On the UI thread: shows with show and, once a form that which picks is up, runs inspect
		/// on it and closes it, which ends the modal loop that showed it. What inspect throws is
		/// thrown here.
		/// </summary>
		private static void WhenShown(Func<Form, bool> which, Action<Form> inspect, Action show)
		{
			// Kept and rethrown after show returns, because an exception thrown inside Tick would
			// surface in the message loop rather than in the test.
			Exception error = null;
			// Guards against a later tick that comes before Close has taken effect, so inspect
			// runs at most once.
			bool done = false;
			// A WinForms Timer ticks on the UI thread and only while messages are pumped, here
			// every 50 ms until the form appears.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					// LastOrDefault takes the most recently opened visible form that matches,
					// which is the top modal one.
					Form form = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && which(x));
					if (done || form == null)
						return;
					done = true;
					try { inspect(form); }
					catch (Exception ex) { error = ex; }
					// Runs even when inspect threw, so the modal loop still ends and show can
					// return.
					form.Close();
				};
				timer.Start();
				// Show must pump messages until the form appears, as ShowDialog does or a Show
				// whose load opens a modal popup; a call that returns at once disposes the timer
				// before any tick, and inspect never runs.
				show();
			}
			// Rethrowing through ExceptionDispatchInfo keeps the stack trace from inside inspect.
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>
		/// Answers the save dialog that press opens with path, in place of the file name it offers,
		/// which ends with extension.
		/// </summary>
		private static void SaveAs(string extension, string path, Action press)
		{
			// The save dialog is recognised by the runtime type of its form, the nested DialogForm
			// of CommonDialog.
			WhenShown(x => x.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", dialog =>
			{
				// The file name box and the Save button sit in nested panels, so the whole tree is
				// flattened once.
				Control[] controls = All(dialog).ToArray();
				// The file name box is the only combo whose text ends with the offered extension;
				// Single throws, and fails the test, if there is no such box or more than one.
				controls.OfType<ComboBox>().Single(x => x.Text.EndsWith(extension)).Text = path;
				controls.OfType<Button>().Single(x => x.Text == "Save").PerformClick();
			}, press);
		}

		private static Control[] All(Control parent)
		{
			// Depth first, parent before children: a panel holding one button gives [panel,
			// button].
			return parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
		}

		/// <summary>
		/// A file in the temporary folder that is not there yet (the save dialog would ask before
		/// replacing it).
		/// </summary>
		private static string NewTempFile(string name)
		{
			string path = Path.Combine(Path.GetTempPath(), "rr-settings-" + name);
			// File.Delete does not throw when the file is absent; removing the file keeps the
			// overwrite prompt, which SaveAs does not answer, from appearing.
			File.Delete(path);
			return path;
		}

		[Fact]
		public void AddUser_OpensOnANewUser_WithItsActiveBoxTicked()
		{
			bool active = false;
			TestEnv.Ui(() =>
			{
				using (DlgSettingUser dlg = new DlgSettingUser())
				{
					// Matches dlg by reference; the check box is read while the dialog is up, and
					// its value is copied out so the test can assert it after the UI call.
					WhenShown(x => x == dlg, x => active = TestEnv.Find<CheckBox>(x, "ctrlIsActive").Checked, () => dlg.ShowDialog(null));
				}
			});
			Assert.True(active);
		}

		[Fact]
		public void Currencies_TheFormIsBuilt_AndItsCurrencyColumnTakesOnlyCurrencyCells()
		{
			TestEnv.Ui(() =>
			{
				using (FmCurrencyConversion form = new FmCurrencyConversion())
				{
					// Single fails if the grid has no currency column or more than one.
					CtrlDGVCurrencyIdColumn column = TestEnv.Find<DataGridView>(form, "ctrlEditableListing").Columns.OfType<CtrlDGVCurrencyIdColumn>().Single();
					Assert.IsType<CtrlDGVCurrencyIdCell>(column.CellTemplate);
					// The column's CellTemplate setter rejects any cell type but its own.
					Assert.Throws<InvalidCastException>(() => column.CellTemplate = new DataGridViewComboBoxCell());
				}
			});
		}

		/// <summary>
		/// A document number format as the database hands it over.
		/// </summary>
		private class FetchedDocNoFormat : DocNoFormat
		{
			/// <summary>
			/// Wraps the raw reader in NullableDataReader before passing it to DocNoFormat's reader
			/// constructor.
			/// </summary>
			public FetchedDocNoFormat(IDataReader dr)
				: base(new NullableDataReader(dr))
			{
			}
		}

		[Fact]
		public void DocumentNumbers_NameEachRowByItsDocument_AndPreviewTheNextNumberAsEdited()
		{
			// A one-row table stands for the fetched row, and its reader is handed to the format.
			DataTable table = new DataTable();
			foreach (string column in new[] { "DocNoFormatId", "NextNumber", "MinDigits" })
				table.Columns.Add(column, typeof(int));
			table.Columns.Add("Timestamp", typeof(byte[]));
			table.Columns.Add("Prefix", typeof(string));
			table.Columns.Add("Suffix", typeof(string));
			// The id 4 is expected below to be named Sales Order; NextNumber 42 with MinDigits 1
			// and prefix "SO-" previews as "SO-42".
			table.Rows.Add(4, 42, 1, new byte[8], "SO-", "");
			IDataReader reader = table.CreateDataReader();
			// Read moves onto the single row; without it the reader has no current row to build
			// from.
			reader.Read();
			DocNoFormat format = new FetchedDocNoFormat(reader);
			DocNoFormatEditableList list = DocNoFormatEditableList.NewDocNoFormatEditableList();
			list.Add(format);

			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlSettingDocumentNumbers page = new CtrlSettingDocumentNumbers();
					form.Controls.Add(page);
					// Its load finds no server and says so; the list comes once the page is shown.
					WhenShown(x => x is DlgPopupDialog, x => { }, form.Show);
					page.DocNoList = list;
					DataGridView grid = TestEnv.Find<DataGridView>(page, "ctrlDocNoList");
					DataGridViewRow row = grid.Rows[0];
					Assert.Equal("Sales Order", row.Cells["DocNoFormatIdColumn"].FormattedValue);
					Assert.Equal("SO-42", row.Cells["PreviewColumn"].FormattedValue);

					// "0007" sets both the next number, 7, and the minimum digits, 4 (checked at
					// the end), so the preview pads 7 to four digits: "SO-0007".
					row.Cells["CombinedNextNumberColumn"].Value = "0007";
					Assert.Equal("SO-0007", row.Cells["PreviewColumn"].FormattedValue);
					// The prefix goes through the cell editor, and the preview follows it: "ORD-"
					// + "0007".
					TypeInto(grid, 0, "PrefixColumn", "ORD-");
					Assert.Equal("ORD-0007", row.Cells["PreviewColumn"].FormattedValue);
				}
			});
			// Checked after the form is disposed: the edits live in the format object itself, not
			// only in the grid.
			Assert.Equal(7, format.NextNumber);
			Assert.Equal(4, format.MinDigits);
			Assert.Equal("ORD-", format.Prefix);
			// The list hands back the same instance the grid edited.
			Assert.Same(format, list.GetSODocNoFormat());
		}

		[Fact]
		public void PersonalSettings_OpenTheSaveChoices_WhereAGroupsRowSetsEachOfItsDetails()
		{
			TestEnv.Ui(() =>
			{
				// Instance is shared across tests, hence the Dispose in finally.
				DlgPersonalPreferences personal = DlgPersonalPreferences.Instance;
				personal.Show();
				try
				{
					WhenShown(x => x is DlgSavePreferences, choices =>
					{
						// Nothing is stored here: every detail is asked about.
						Assert.True(TestEnv.Find<RadioButton>(choices, "rdoAllSalesAsk").Checked);
						Assert.True(TestEnv.Find<RadioButton>(choices, "rdoPurchasingCurrencyAsk").Checked);

						// Choosing Save on the sales group's row sets each sales detail to Save
						// and leaves the purchasing group at Ask.
						TestEnv.Find<RadioButton>(choices, "rdoAllSalesSave").PerformClick();
						Assert.True(TestEnv.Find<RadioButton>(choices, "rdoSalesProductPriceSave").Checked);
						Assert.True(TestEnv.Find<RadioButton>(choices, "rdoSalesSalesRepSave").Checked);
						Assert.True(TestEnv.Find<RadioButton>(choices, "rdoAllPurchasingAsk").Checked);

						// Setting one detail back to Ask leaves the group row with neither of its
						// choices checked.
						TestEnv.Find<RadioButton>(choices, "rdoSalesPhoneAsk").PerformClick();
						Assert.False(TestEnv.Find<RadioButton>(choices, "rdoSalesPhoneSave").Checked);
						Assert.False(TestEnv.Find<RadioButton>(choices, "rdoAllSalesSave").Checked);
						Assert.False(TestEnv.Find<RadioButton>(choices, "rdoAllSalesAsk").Checked);
					}, () => TestEnv.Find<Button>(personal, "bttnSavePreferences").PerformClick());
				}
				finally
				{
					// Disposed, not closed: Mono's Close leaves it shown when an earlier test showed it modally.
					personal.Dispose();
				}
			});
		}

		[Fact]
		public void HardwareKey_HasTheFormOfTheKeysThatCarryIt()
		{
			// Both keys are built around this machine's own short hardware key.
			string hardwareKey = HardwareInfo.Instance.GetShortHardwareKey();
			string signature = new string('B', 64);

			// Activation key: hyphen-separated fields, including a 32-character field, then the
			// hardware key and a 64-character signature.
			Assert.True(ActivationManager.ActivationKeyFormatIsValid("02-L-P-20200101-" + new string('A', 32) + "-" + hardwareKey + "-" + signature));
			// The trial key carries two eight-digit fields where the activation key has one and
			// its 32-character field.
			Assert.True(ActivationManager.TrialKeyFormatIsValid("02-T-P-20200101-20200201-" + hardwareKey + "-" + signature));
		}

		[Fact]
		public void OfflineTrial_SavesTheRequestFile_AndShowsWhereToSendIt()
		{
			string path = NewTempFile("request.txt");
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlActivationWizardTrialMethod page = new CtrlActivationWizardTrialMethod();
					form.Controls.Add(page);
					form.Show();
					// The page fills in the hardware key and the send-to link by the time it is
					// shown.
					Assert.Equal(HardwareInfo.Instance.GetShortHardwareKey(), TestEnv.Find<TextBox>(page, "txtHardwareKey").Text);
					Assert.Equal(UIConstants.OfflineTrialRequestURL, TestEnv.Find<LinkLabel>(page, "lnkSendTo").Text);

					TestEnv.Find<TextBox>(page, "txtEmail").Text = "someone@example.invalid";
					// The save goes through the real dialog, answered with the prepared path.
					SaveAs(".txt", path, () => TestEnv.Find<Button>(page, "bttnSaveRequest").PerformClick());
				}
			});
			// Each request line is "Label:  value", with two spaces, and must match a whole line
			// of the file.
			Assert.Contains("HardwareKey:  " + HardwareInfo.Instance.GetShortHardwareKey(), File.ReadAllLines(path));
			Assert.Contains("Email:  someone@example.invalid", File.ReadAllLines(path));
		}

		[Fact]
		public void DatabaseUpdate_RunsDBPatchBesideTheProgram_AndTakesItsFailureAsAFailure()
		{
			// The log is deleted first, so the text found after the click must come from this run.
			string patchLog = Path.Combine(InFlowConstants.InstalledDirectory, "DBPatch.log");
			File.Delete(patchLog);
			TestEnv.Ui(() =>
			{
				using (DlgVersionDatabaseOlder dlg = new DlgVersionDatabaseOlder("2.2.0.0", "2.1.0.0"))
				{
					dlg.Show();
					// The assertions right after the click rely on the update having finished
					// within it.
					TestEnv.Find<Button>(dlg, "bttnUpdate").PerformClick();

					// Retry is not the result after a failed update.
					Assert.NotEqual(DialogResult.Retry, dlg.DialogResult);
					Label status = TestEnv.Find<Label>(dlg, "lblStatus");
					Assert.StartsWith("The database could not be updated.", status.Text);
				}
			});
			// DBPatch ran and could not reach the server.
			Assert.Contains("Cannot connect to DB.", File.ReadAllText(patchLog));
		}

		[Fact]
		public void Versions_AMissingVersionIsOlderThanAny_AndPartIsBuiltAtTheProgramsVersion()
		{
			// A null version counts as older than any real one, but an empty right-hand side is
			// not newer, and null is not less than null.
			Assert.True(VersionChecker.v1LessThanV2(null, "2.2.0.0"));
			Assert.False(VersionChecker.v1LessThanV2("2.2.0.0", ""));
			Assert.False(VersionChecker.v1LessThanV2(null, null));
			Assert.True(VersionChecker.v1LessThanV2("2.9.1.0", "2.10"));

			// The assembly holding StoredProcedures must carry the main program's version.
			Version part = typeof(StoredProcedures).Assembly.GetName().Version;
			Assert.Equal(typeof(InFlowConstants).Assembly.GetName().Version, part);
			// The program's own version is not below the last one that required a CLR update.
			Assert.False(VersionChecker.v1LessThanV2(part.ToString(), CLRUpdatesHelper.LatestVersionRequiringCLRUpdate));
		}

		[Fact]
		public void MultiUserFinish_ShowsThePassword_AndSavesTheConnectionFileForWorkstations()
		{
			string path = NewTempFile("server.ifc");
			TestEnv.Ui(() =>
			{
				using (FmSwitchToMultiUser form = new FmSwitchToMultiUser(true))
				{
					// The tool's Program starts the presenter on its window; the class is internal to it.
					Assembly tool = typeof(FmSwitchToMultiUser).Assembly;
					// The presenter class is internal to the tool, so it is built through
					// reflection with non-public binding, from the form and the setup type.
					object presenter = Activator.CreateInstance(tool.GetType("SwitchToMultiUser.RootWindowPresenter", true), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { form, SetupType.SwitchToMultiUser }, null);
					form.Show();
					// As the end of the switch raises it through the event broker.
					presenter.GetType().GetMethod("ChangeScreens", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(presenter, new[] { Enum.Parse(tool.GetType("SwitchToMultiUser.Screens", true), "FinishMultiUser") });

					Assert.EndsWith(" - Switched to Multi-User Mode", form.Text);
					// The same "pw" is read back from the saved connection file below.
					Assert.Equal("pw", TestEnv.Find<TextBox>(form, "ctrlPassword").Text);
					SaveAs(".ifc", path, () => TestEnv.Find<Button>(form, "bttnSaveConnectionFile").PerformClick());
				}
			});
			// Reading the saved file back proves that the workstation file names the server and
			// the password.
			ConnectionSettings saved = ConnectionSettings.LoadFromXML(path);
			Assert.Equal(TestEnv.UnreachableServer, saved.ServerName);
			Assert.Equal("pw", saved.ServerPassword);
		}

		/// <summary>
		/// Types text into the cell of grid at row and column and leaves it, as at the keyboard.
		/// </summary>
		private static void TypeInto(DataGridView grid, int row, string column, string text)
		{
			// BeginEdit works on the current cell, so that cell is set first; passing true selects
			// the existing text, which the new text then replaces.
			grid.CurrentCell = grid.Rows[row].Cells[column];
			grid.BeginEdit(true);
			// EditingControl exists only between BeginEdit and EndEdit.
			grid.EditingControl.Text = text;
			// EndEdit commits the text through the cell's parsing into the bound object.
			grid.EndEdit();
		}

		/// <summary>
		/// The locations as the database hands them over to the form's load.
		/// </summary>
		private class FetchedLocations : FmLocation
		{
			/// <summary>
			/// Field initializers run before the base constructor, so the list already exists if
			/// FmLocation's construction calls LoadList.
			/// </summary>
			public readonly LocationEditableList List = LocationEditableList.NewLocationEditableList();

			public FetchedLocations(params string[] names)
			{
				foreach (string name in names)
					List.AddNew().Name = name;
			}

			/// <summary>
			/// Replaces the database fetch with the prepared list.
			/// </summary>
			protected override object LoadList()
			{
				return List;
			}
		}

		[Fact]
		public void ReferenceLists_ShowTheirLoadedRows_AndTakeATypedName()
		{
			TestEnv.Ui(() =>
			{
				using (FetchedLocations form = new FetchedLocations("Main store", "Back room"))
				{
					form.Show();
					DataGridView grid = TestEnv.Find<DataGridView>(form, "ctrlEditableListing");
					Assert.Equal(new object[] { "Main store", "Back room" }, new[] { grid.Rows[0].Cells["NameColumn"].FormattedValue, grid.Rows[1].Cells["NameColumn"].FormattedValue });
					TypeInto(grid, 1, "NameColumn", "Shelf A");
					// The typed name reached the second item of the list itself.
					Assert.Equal("Shelf A", form.List[1].Name);
				}
				// The frame binds the grid of each list so, once its list is there.
				foreach (FmReferenceList form in new FmReferenceList[] { new FmLocation(), new FmPaymentTerms(), new FmProductTaxCode(), new FmOrderTaxCode(), new FmPricingScheme(), new FmLanguage() })
				{
					// Disposes each form even when its assertion fails.
					using (form)
					{
						form.Show();
						Assert.True(TestEnv.Find<DataGridView>(form, "ctrlEditableListing").Columns["NameColumn"].IsDataBound, form.Text);
					}
				}
			});
		}

		[Fact]
		public void Language_ShowsTheLoadedTexts_AndTakesTheUsersWording()
		{
			LanguageResourceEditableList texts = LanguageResourceEditableList.NewLanguageResourceEditableList();
			texts.AddNew().DefaultValue = "Customer";
			// Kept so the typed wording can be checked on it after the page is gone.
			LanguageResource vendor = texts.AddNew();
			vendor.DefaultValue = "Vendor";
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlSettingLanguage page = new CtrlSettingLanguage();
					form.Controls.Add(page);
					form.Show();
					// As the page's load hands the chosen language's texts to the grid.
					BindingSource source = (BindingSource)typeof(CtrlSettingLanguage).GetField("resourcesBindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
					source.DataSource = texts;
					// Makes the grid rebuild its rows from the new list; false because the list's
					// columns do not change.
					source.ResetBindings(false);
					DataGridView grid = TestEnv.Find<DataGridView>(page, "ctrlResourceList");
					Assert.Equal(new object[] { "Customer", "Vendor" }, new[] { grid.Rows[0].Cells["DefaultValueColumn"].FormattedValue, grid.Rows[1].Cells["DefaultValueColumn"].FormattedValue });
					TypeInto(grid, 1, "CustomValueColumn", "Supplier");
				}
			});
			// The wording typed into the custom column landed on the second text.
			Assert.Equal("Supplier", vendor.CustomValue);
		}

		[Fact]
		public void CurrencyConversion_ShowsTheLoadedRates_AndTakesATypedRate()
		{
			CurrencyConversionEditableList rates = CurrencyConversionEditableList.NewCurrencyConversionEditableList();
			CurrencyConversion euro = rates.AddNew();
			euro.CurrencyId = 2;
			euro.ExchangeRate = 0.9m;
			TestEnv.Ui(() =>
			{
				using (FmCurrencyConversion form = new FmCurrencyConversion())
				{
					// Its load finds no server and says so.
					WhenShown(x => x is DlgPopupDialog, x => { }, form.Show);
					// As the load hands the fetched rates to the grid.
					typeof(FmCurrencyConversion).GetField("itemList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, rates);
					typeof(FmCurrencyConversion).GetMethod("BindUI", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
					DataGridView grid = TestEnv.Find<DataGridView>(form, "ctrlEditableListing");
					// The rate cell holds a CurrencyValue pairing currency 2 with 0.9, so the
					// check depends on how CurrencyValue defines equality.
					Assert.Equal(new object[] { 2, new CurrencyValue(2, 0.9m) }, new[] { grid.Rows[0].Cells["currencyIdDataGridViewTextBoxColumn"].Value, grid.Rows[0].Cells["exchangeRateDataGridViewTextBoxColumn"].Value });
					TypeInto(grid, 0, "exchangeRateDataGridViewTextBoxColumn", "0.85");
				}
			});
			// The typed "0.85" was parsed back into the rate object.
			Assert.Equal(0.85m, euro.ExchangeRate);
		}

		/// <summary>
		/// Shows a new page with the tab of its grid open, hands the grid's binding source list as the
		/// page does on changing records (clearing it first), and returns the first row's text in
		/// column.
		/// </summary>
		private static object ShownAfterHanding(Func<Control> newPage, string source, object list, string grid, string column)
		{
			// Carries the value out of the UI call.
			object shown = null;
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					Control page = newPage();
					form.Controls.Add(page);
					form.Show();
					DataGridView table = TestEnv.Find<DataGridView>(page, grid);
					// Walks up from the grid and selects every enclosing tab, so a grid inside
					// nested tab controls ends up visible.
					for (Control c = table; c != null; c = c.Parent)
					{
						TabPage tab = c as TabPage;
						if (tab != null)
							((TabControl)tab.Parent).SelectedTab = tab;
					}
					BindingSource binding = (BindingSource)page.GetType().GetField(source, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
					// Setting null first makes the second assignment a real change, so the rows
					// are rebuilt from the list.
					binding.DataSource = null;
					binding.DataSource = list;
					// Read while the form is still open; the rows go away when it is disposed.
					shown = table.Rows[0].Cells[column].FormattedValue;
				}
			});
			return shown;
		}

		[Fact]
		public void CustomerAndVendorForms_ShowTheOrderHistoryAndProductsOfARecordOpenedOnceShown()
		{
			// NewCustomerSalesOrder is a non-public static factory, so it is reached through
			// reflection; the same holds for purchase orders below.
			CustomerSalesOrder sale = (CustomerSalesOrder)typeof(CustomerSalesOrder).GetMethod("NewCustomerSalesOrder", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			sale.OrderNumber = "SO-000042";
			VendorPurchaseOrder purchase = (VendorPurchaseOrder)typeof(VendorPurchaseOrder).GetMethod("NewVendorPurchaseOrder", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			purchase.OrderNumber = "PO-000042";
			Vendor vendor = Vendor.NewVendor();
			// One vendor product with code "V-40", shown later in the products grid.
			vendor.VendorItemList.AddNewVendorItem();
			vendor.VendorItemList[0].VendorItemCode = "V-40";

			// Each call builds a fresh page and form, so the three checks do not share state.
			Assert.Equal("SO-000042", ShownAfterHanding(() => new CtrlCustomerForm(), "customerSalesOrderListBindingSource", FilterSortBindingList<CustomerSalesOrder>.New(new[] { sale }), "dataGridView2", "orderNumberDataGridViewTextBoxColumn"));
			Assert.Equal("PO-000042", ShownAfterHanding(() => new CtrlVendorForm(), "vendorPurchaseOrderListBindingSource", FilterSortBindingList<VendorPurchaseOrder>.New(new[] { purchase }), "ctrlOrderHistoryTable", "orderNumberDataGridViewTextBoxColumn"));
			Assert.Equal("V-40", ShownAfterHanding(() => new CtrlVendorForm(), "vendorItemListBindingSource", vendor.VendorItemList, "ctrlVendorProductsTable", "vendorProductsVendorProductCodeColumn"));
		}
	}
}

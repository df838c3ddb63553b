/*
 * Drives the program's WinForms screens from xUnit tests, running each inside TestEnv.Ui, finding
 * controls by name with TestEnv.Find and reaching private fields and methods by reflection where
 * the tests need them. Tests set shared singletons before building a form and reset them in
 * finally blocks: the import and export choices kept by RegistryHelper, preferences, language,
 * session and caches. Two helpers carry the import tests. OnMappingPage writes a temporary CSV,
 * logs in an administrator and clicks past the wizard's start page. Answering polls with a
 * WinForms timer for the popup dialogs that a blocking action opens, records their text and
 * answers them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.LocalWebServices;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// The import and export wizards, the start-up questionnaire, the Overview page's web messages
	/// and the main window's status-bar menu.
	/// </summary>
	public class WizardAndHomepageTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so this setup runs before every test.
		/// </summary>
		public WizardAndHomepageTests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void ImportAndExportWizards_OpenOnTheirStartPage_ListingTheDataKinds_AndExportTellsWhenTheDataCannotBeRead()
		{
			string file = Path.Combine(Path.GetTempPath(), "renrenex-export-customers.csv");
			// The wizards open on the last kind and file saved here, Vendor for import and
			// Customer for export, so each start page has a known, different choice to check.
			RegistryHelper.ImportLastType = (int)ImpExpEnumEntitiesType.Enums.Vendor;
			RegistryHelper.SaveImportLastFile(ImpExpEnumEntitiesType.Enums.Vendor, "/tmp/vendors.csv");
			RegistryHelper.ExportLastType = (int)ImpExpEnumEntitiesType.Enums.Customer;
			RegistryHelper.SaveExportLastFile(ImpExpEnumEntitiesType.Enums.Customer, file);
			// The language that the database gives at login; the export page lists the languages.
			LanguageHelper.Instance.CurrentLanguage = new LanguageCacheObject();
			try
			{
				// Every form in this file is created, shown and disposed inside TestEnv.Ui.
				TestEnv.Ui(() =>
				{
					using (FmImportWizard import = new FmImportWizard())
					{
						AssertStartPage(import, "Vendors", "/tmp/vendors.csv");
					}
					using (FmExportWizard export = new FmExportWizard())
					{
						AssertStartPage(export, "Customers", file);
						CtrlExportWizardStart start = TestEnv.Find<CtrlExportWizardStart>(export, "ctrlWizardStart");
						// The customers cannot be read to export them, so StartExporting must
						// return Failed and show the failure label rather than throw.
						Assert.Equal(ImpExpManager.ExportResultCode.Failed, start.StartExporting());
						Assert.True(TestEnv.Find<Label>(export, "lblExportingFailed").Visible);
					}
				});
			}
			finally
			{
				// The language is a shared singleton and is cleared even when an assertion fails.
				LanguageHelper.Instance.CurrentLanguage = null;
				// The export may never have created the file; File.Delete does not throw for a
				// missing file.
				File.Delete(file);
			}
		}

		[Fact]
		public void ImportAndExportWizards_OpenAfterATypedFileLocationThatIsNoPath()
		{
			RegistryHelper.ImportLastType = (int)ImpExpEnumEntitiesType.Enums.Vendor;
			// Whitespace-only saved locations; the wizards must still open with the saved kind
			// selected.
			RegistryHelper.SaveImportLastFile(ImpExpEnumEntitiesType.Enums.Vendor, "   ");
			RegistryHelper.ExportLastType = (int)ImpExpEnumEntitiesType.Enums.Customer;
			RegistryHelper.SaveExportLastFile(ImpExpEnumEntitiesType.Enums.Customer, "   ");
			LanguageHelper.Instance.CurrentLanguage = new LanguageCacheObject();
			try
			{
				TestEnv.Ui(() =>
				{
					using (FmImportWizard import = new FmImportWizard())
					{
						import.Show();
						Assert.Equal("Vendors", TestEnv.Find<ComboBox>(import, "ctrlDataType").Text);
					}
					using (FmExportWizard export = new FmExportWizard())
					{
						export.Show();
						Assert.Equal("Customers", TestEnv.Find<ComboBox>(export, "ctrlDataType").Text);
					}
				});
			}
			finally
			{
				LanguageHelper.Instance.CurrentLanguage = null;
			}
		}

		[Fact]
		public void OverviewMessage_ShowsTheTextAfterALink_AndTakesALineBreakTagAtItsEnd()
		{
			TestEnv.Ui(() =>
			{
				using (CtrlOverviewMsg message = new CtrlOverviewMsg { AutoAdjustWidth = true })
				{
					// The control splits the text into child controls around the anchor: the text
					// before it (without its trailing space), the link text, and the text after
					// it.
					message.Text = "Need more reports? <a action=\"605\" tab=\"100\">Upgrade today</a>!";
					Assert.Equal(new[] { "Need more reports?", "Upgrade today", "!" }, message.Controls.Cast<Control>().Select(c => c.Text));

					// An unterminated line-break tag at the end; the test passes as long as
					// setting it does not throw.
					message.Text = "Call us <br";
				}
			});
		}

		/// <summary>
		/// Shows the wizard: its start page lists the eight kinds of data, with the last kind and
		/// its file chosen.
		/// </summary>
		private static void AssertStartPage(Form wizard, string kind, string file)
		{
			wizard.Show();
			ComboBox kinds = TestEnv.Find<ComboBox>(wizard, "ctrlDataType");
			// The data-type list must hold eight kinds in both wizards.
			Assert.Equal(8, kinds.Items.Count);
			Assert.Equal(kind, kinds.Text);
			Assert.Equal(file, TestEnv.Find<TextBox>(wizard, "ctrlFileLocation").Text);
		}

		/// <summary>
		/// Opens the import wizard on a file of the kind with the text and goes on to its mapping
		/// page, as an administrator.
		/// </summary>
		private static void OnMappingPage(ImpExpEnumEntitiesType.Enums kind, string text, Action<FmImportWizard> test)
		{
			// One fixed temporary path is overwritten on each call and deleted in the finally
			// block.
			string file = Path.Combine(Path.GetTempPath(), "renrenex-import.csv");
			File.WriteAllText(file, text);
			RegistryHelper.ImportLastType = (int)kind;
			RegistryHelper.SaveImportLastFile(kind, file);
			// The administrator session lasts for the whole test and is ended by Logout in the
			// finally block.
			TestEnv.LogInAdministrator();
			try
			{
				TestEnv.Ui(() =>
				{
					using (FmImportWizard import = new FmImportWizard())
					{
						import.Show();
						import.bttnNext.PerformClick();
						// The test runs while the wizard is still open on its mapping page; the
						// using block disposes the wizard afterwards.
						test(import);
					}
				});
			}
			finally
			{
				CurrentSession.Logout();
				File.Delete(file);
			}
		}

		/// <summary>
		/// Runs the action, answering each prompt it shows with answer; gives the prompts' texts.
		/// </summary>
		private static List<string> Answering(Action<DlgPopupDialog> answer, Action action)
		{
			List<string> shown = new List<string>();
			// A WinForms timer ticks through the message loop, which keeps running while a modal
			// prompt is open, so a tick can find and answer the prompt that the action opened. The
			// timer polls every 50 ms.
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					// OpenForms lists forms in the order they opened, so the last visible prompt
					// is the newest one.
					DlgPopupDialog prompt = Application.OpenForms.OfType<DlgPopupDialog>().LastOrDefault(x => x.Visible);
					if (prompt != null)
					{
						shown.Add(TestEnv.Find<Label>(prompt, "lblDialogText").Text);
						answer(prompt);
					}
				};
				timer.Start();
				// The action returns only once its prompts are answered; disposing the timer then
				// stops the polling.
				action();
			}
			return shown;
		}

		/// <summary>
		/// A header row with three columns and one customer record.
		/// </summary>
		private const string Customers = "Customer,Tel,Mail\nAcme,555-0100,info@acme.example\n";

		[Fact]
		public void ImportWizard_CustomerColumnsChosenOnTheMappingPage_AllReachTheMapping()
		{
			OnMappingPage(ImpExpEnumEntitiesType.Enums.Customer, Customers, import =>
			{
				// The mapping page is registered under the base class's control name.
				CtrlImportWizardMapCustomer page = TestEnv.Find<CtrlImportWizardMapCustomer>(import, "CtrlImportWizardMapBase");
				// The user picks each list's column in turn; the blank entry comes first.
				int column = 0;
				foreach (string field in new[] { "Name", "Phone", "Email" })
				{
					ComboBox list = TestEnv.Find<ComboBox>(page, "cbo" + field + "HeaderIndex");
					list.Focus();
					list.SelectedIndex = ++column;
				}
				import.bttnNext.Focus();
				// Focus has left the last list for the Next button, as it would when the user
				// moves on, before the mapping is read.
				ImpExpMappingCustomer mapping = (ImpExpMappingCustomer)page.GetMapping();
				Assert.Equal(new int?[] { 1, 2, 3 }, new[] { mapping.NameHeaderIndex, mapping.PhoneHeaderIndex, mapping.EmailHeaderIndex });
			});
		}

		/// <summary>
		/// A mapping whose records the server refuses, as it does once the Free edition's limit
		/// is reached.
		/// </summary>
		private class MappingOverTheFreeLimit : IImpExpMapping
		{
			/// <summary>
			/// Every call throws the server's free-edition-limit error, so reading the records
			/// fails the same way each time.
			/// </summary>
			public IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
			{
				throw new ServerReturnedException(new ServerReturnedError(ServerReturnedError.ErrorNumber.FreeEditionLimitExceeded));
			}

			/// <summary>
			/// Nothing to save for this stub.
			/// </summary>
			public void SaveCSVMappings(Inlite.ClearImpexFramework.CSVParseResult parseResult)
			{
			}
		}

		[Fact]
		public void ImportWizard_AtTheFreeEditionsRecordLimit_UpgradeNowOpensTheUpgrade()
		{
			OnMappingPage(ImpExpEnumEntitiesType.Enums.Customer, Customers, import =>
			{
				CtrlImportWizardMapCustomer page = TestEnv.Find<CtrlImportWizardMapCustomer>(import, "CtrlImportWizardMapBase");
				// The page's private mapping field is replaced, so that the next Next click reads
				// records through the stub.
				typeof(CtrlImportWizardMapBase).GetField("mapping", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, new MappingOverTheFreeLimit());
				// The limit prompt is answered with its Proceed button; exactly one activation
				// wizard must then be open.
				Answering(prompt => TestEnv.Find<Button>(prompt, "bttnProceed").PerformClick(), import.bttnNext.PerformClick);
				FmActivationWizard upgrade = Application.OpenForms.OfType<FmActivationWizard>().Single();
				// The activation wizard is closed so that it does not outlive the test.
				upgrade.Close();
			});
		}

		[Fact]
		public void ImportWizard_ProductsImportedRightAfterStart_ReachTheDatabase()
		{
			// Right after start no screen has built the category tree yet.
			typeof(Category).GetField("_PartialCategoriesTree", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
			// Together with the tree set to null above, -1 puts the category cache in the state it
			// has before any screen has built it.
			typeof(Category).GetField("_CachedDeepestCategory", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, -1);
			// Two products; "Small, blue" is quoted, so its comma must stay inside one value.
			OnMappingPage(ImpExpEnumEntitiesType.Enums.Product, "Name,Description\nWidget,\"Small, blue\"\nGadget,Large\n", import =>
			{
				// The rows are read and the import goes to the database, which answers first.
				List<string> shown = Answering(prompt => prompt.Close(), import.bttnNext.PerformClick);
				// The first prompt comes from the failed database connection, which shows the
				// import got as far as the database.
				Assert.StartsWith("Cannot connect to SQL Server Browser", shown[0]);
			});
		}

		[Fact]
		public void StartupQuestionnaire_EachPageShowsWhatIsSetNow()
		{
			// Each setting is switched on, so that every page must show it as on.
			CompanyPreferences.Instance.ShowDescription = true;
			CompanyPreferences.Instance.ShowSublocation = true;
			CompanyPreferences.Instance.ChargeTaxes = true;
			CompanyPreferences.Instance.ShowSecondaryTax = true;
			PersonalPreferences.Instance.AllowUsageTracking = true;
			try
			{
				TestEnv.Ui(() =>
				{
					using (FmStartupWizard wizard = new FmStartupWizard(true))
					{
						wizard.Show();
						// Each Next moves one page; the checks expect yes twice, then two taxes,
						// then usage statistics allowed.
						wizard.bttnNext.PerformClick();
						Assert.True(TestEnv.Find<RadioButton>(wizard, "rdoYes").Checked);
						wizard.bttnNext.PerformClick();
						Assert.True(TestEnv.Find<RadioButton>(wizard, "rdoYes").Checked);
						wizard.bttnNext.PerformClick();
						Assert.True(TestEnv.Find<RadioButton>(wizard, "rdoTwoTax").Checked);
						wizard.bttnNext.PerformClick();
						Assert.True(TestEnv.Find<CheckBox>(wizard, "chkAllowUsageStats").Checked);
					}
				});
			}
			finally
			{
				// Setting the singletons to null drops the values changed above before the next
				// test.
				CompanyPreferences.Instance = null;
				PersonalPreferences.Instance = null;
			}
		}

		[Fact]
		public void StartupQuestionnaire_LocalTaxesPage_ShowsTheSuggestedSchemes_AndTheOnesAdded()
		{
			// One suggested scheme named GST+PST with a single 5% tax named GST.
			LocalizedTax suggested = new LocalizedTax { orderTaxCodes = new[] { new Renrenex.Rapid.LocalWebServices.OrderTaxCode { Name = "GST+PST", Tax1Name = "GST", Tax1Rate = 5 } } };
			TestEnv.Ui(() =>
			{
				using (Form host = new Form())
				using (CtrlStartupWizardLocalOrderTaxes page = new CtrlStartupWizardLocalOrderTaxes())
				{
					// The page is hosted in a shown form before its data is bound.
					host.Controls.Add(page);
					host.Show();
					page.LocalizedTaxToBind = suggested;
					// A new, empty list receives the schemes that are added.
					page.OrderTaxCodeEditableListToBind = OrderTaxCodeEditableList.NewOrderTaxCodeEditableList();
					DataGridView suggestedList = TestEnv.Find<DataGridView>(page, "ctrlWSList");
					Assert.Equal("GST+PST", suggestedList.Rows[0].Cells["NameColumn"].FormattedValue);
					suggestedList.Rows[0].Selected = true;
					// Add copies the selected suggested row into the local list, with its name and
					// first tax name.
					TestEnv.Find<Button>(page, "bttnAdd").PerformClick();
					DataGridView localList = TestEnv.Find<DataGridView>(page, "ctrlLocalList");
					Assert.Equal("GST+PST", localList.Rows[0].Cells["NameColumn"].FormattedValue);
					Assert.Equal("GST", localList.Rows[0].Cells["Tax1NameColumn"].FormattedValue);
				}
			});
		}

		[Fact]
		public void OverviewMessages_AReceivedMessageIsStoredThroughTheMessageObject()
		{
			OverviewMessage received = new OverviewMessage
			{
				WSServerMessageId = 41,
				WSServerSynchDttm = DateTime.Now,
				MsgLanguage = 1,
				MsgType = (int)EnuminFlowMessageType.Enums.Tip,
				MsgContent = "Count your stock once a month.",
				MsgOrder = 1,
				MsgDttm = DateTime.Today,
				ExpireDttm = DateTime.Today.AddDays(30)
			};

			// Storing must go through the message object's DataPortal_Insert; the stack trace of
			// the wrapped business exception shows that the failure came from there.
			DataPortalException ex = Assert.Throws<DataPortalException>(() => OverviewMessageManager.Instance.StoreMessages(new[] { received }));
			// The message object's insert is where the database would answer.
			Assert.Contains("inFlowMessage.DataPortal_Insert", ex.BusinessException.StackTrace);
		}

		[Fact]
		public void StatusBar_TheConnectionStatusOpensItsMenu_WhoseItemsRefreshTheLocalDataAndChangeTheConnection()
		{
			TestEnv.Ui(() =>
			{
				FmNewRootWindow window = FmNewRootWindow.Instance;
				// The status menu is a private field, read by reflection to check its visibility
				// and click its items.
				ContextMenuStrip menu = (ContextMenuStrip)typeof(FmNewRootWindow)
					.GetField("connectionStatusContextMenuStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
				// Clicking the connection status shows the menu; it is closed before its items are
				// clicked.
				TestEnv.Find<StatusStrip>(window, "ctrlStatusStrip").Items["toolStripConnectionStatus"].PerformClick();
				Assert.True(menu.Visible);
				menu.Close();

				using (ManualResetEventSlim refreshed = new ManualResetEventSlim())
				{
					EventHandler<CacheManager.CacheIsUpdatingChangedEventArgs> handler = (s, e) => refreshed.Set();
					CacheManager.Instance.CacheIsUpdatingChanged.AddHandler(handler);
					menu.Items["cmRefreshCache"].PerformClick();
					// Waits up to 30 seconds for the cache to signal that its updating state
					// changed after Refresh.
					Assert.True(refreshed.Wait(TimeSpan.FromSeconds(30)));
					CacheManager.Instance.CacheIsUpdatingChanged.RemoveHandler(handler);
				}

				// Change Connection opens the connection settings, closed here once they show.
				bool shown = false;
				// The same polling as in Answering, but it stops at the first visible settings
				// form it finds.
				using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
				{
					timer.Tick += delegate
					{
						ConnectionSettingsForm settings = Application.OpenForms.OfType<ConnectionSettingsForm>().FirstOrDefault(x => x.Visible);
						if (settings != null)
						{
							timer.Stop();
							shown = true;
							settings.Close();
						}
					};
					timer.Start();
					menu.Items["cmChangeConnection"].PerformClick();
				}
				// shown is read only after the click has returned.
				Assert.True(shown);
			});
		}

		[Fact]
		public void Settings_SaveAndClose_SavesAndClosesTheWindow()
		{
			// The settings as read from the database at login, unchanged, for a user who sends no usage
			// data: saving them writes nothing.
			PersonalPreferences.Instance.AllowUsageTracking = false;
			// MarkOld leaves each object not new and not dirty, as after a fetch, so saving has
			// nothing to write and must show no prompt.
			foreach (Csla.Core.BusinessBase read in new Csla.Core.BusinessBase[] { Company.Instance, CompanyPreferences.Instance, ReportCustomization.Instance, GlobalDefaults.Instance, CustomFields.Instance })
				typeof(Csla.Core.BusinessBase).GetMethod("MarkOld", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(read, null);
			TestEnv.LogInAdministrator();
			try
			{
				TestEnv.Ui(() =>
				{
					FmSetting settings = FmSetting.Instance;
					settings.Show();
					Assert.Empty(Answering(prompt => prompt.Close(), TestEnv.Find<Button>(settings, "bttnSave").PerformClick));
					// Save and Close must have closed and disposed the settings window.
					Assert.True(settings.IsDisposed);
				});
			}
			finally
			{
				CurrentSession.Logout();
				Company.Instance = null;
				CompanyPreferences.Instance = null;
				ReportCustomization.Instance = null;
				GlobalDefaults.Instance = null;
				CustomFields.Instance = null;
				PersonalPreferences.Instance = null;
			}
		}

		[Fact]
		public void MainWindow_AfterALoginThroughTheLoginForm_TakesClicks()
		{
			// A company that requires a login, with one user; the language that the database gives
			// at login.
			CompanyPreferences.Instance.RequireLogin = true;
			// The same language object serves as both current and default.
			LanguageHelper.Instance.CurrentLanguage = LanguageHelper.Instance.DefaultLanguage = new LanguageCacheObject();
			UserCacheList users = UserCacheListManager.Instance.Cache;
			// The user cache is read-only; IsReadOnly is lifted through reflection to add the user
			// and set back in the finally block.
			PropertyInfo readOnly = users.GetType().GetProperty("IsReadOnly");
			UserCacheObject user = new UserCacheObject { UserId = 2, Name = "Dana", IsActive = true };
			readOnly.SetValue(users, false);
			users.Add(user);
			// As in the program, its handler, not the tests' one, takes the errors that reach the message loop.
			ThreadExceptionEventHandler programHandler = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
				typeof(FmNewRootWindow).Assembly.GetType("Renrenex.Rapid.Base.Program").GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic));
			Application.ThreadException += programHandler;
			Application.ThreadException -= TestEnv.RecordLoopError;
			try
			{
				TestEnv.Ui(() =>
				{
					FmNewRootWindow window = FmNewRootWindow.Instance;
					string shownUser = null;
					bool errorClosed = false;
					// Once the login form is up, the user logs in as a successful login does: the
					// session raises LoggedInSuccesfully and the presenter disposes the login form.
					using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
					{
						timer.Tick += delegate
						{
							// The check for the user's password asks the database, which is not here: its
							// error box is closed; the login form has loaded once it has been.
							Form error = Application.OpenForms.OfType<DlgPopupDialog>().LastOrDefault(x => x.Visible);
							if (error != null)
							{
								error.Close();
								errorClosed = true;
							}
							FmLogin login = Application.OpenForms.OfType<FmLogin>().FirstOrDefault(x => x.Visible);
							// The timer goes on ticking: a modal loop sees that its form has closed only
							// at its next message.
							if (error != null || !errorClosed || login == null || shownUser != null)
								return;
							// The login form must offer Dana, the only user in the cache.
							shownUser = TestEnv.Find<ComboBox>(login, "txBxUserName").Text;
							TestEnv.LogInAdministrator();
							// The private OnLoggedInSuccessfully raises the session's
							// successful-login notice without a password check.
							typeof(CurrentSession).GetMethod("OnLoggedInSuccessfully", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
							login.Dispose();
						};
						timer.Start();
						// Show brings up the login form; while it is open, the timer's ticks close
						// the error box and then carry out the login.
						window.Show();
					}
					Assert.Equal("Dana", shownUser);
					// After the login the main window must be both visible and enabled.
					Assert.True(window.Visible, "visible");
					Assert.True(window.Enabled, "enabled");
					window.Hide();
				});
			}
			finally
			{
				// The handlers, session, user cache, preferences and language are all restored,
				// even when an assertion fails.
				Application.ThreadException -= programHandler;
				Application.ThreadException += TestEnv.RecordLoopError;
				CurrentSession.Logout();
				users.Remove(user);
				readOnly.SetValue(users, true);
				CompanyPreferences.Instance = null;
				LanguageHelper.Instance.CurrentLanguage = LanguageHelper.Instance.DefaultLanguage = null;
			}
		}
	}
}

/*
 * Shows vendors as a searchable grid on the left and a details editor on the right. A search, a
 * click on Refresh or a change to the vendor cache all end in RefreshWholeList. That method moves
 * to the UI thread, pushes the criteria editors into searchCriteria, and filters and sorts the
 * shared vendor cache into a new list for the grid. It then reselects the row for whichever record
 * the details panel is showing. Clicks and Up/Down keys in the grid work the other way and load
 * the chosen vendor into the details panel. The constructor has to run InitializeComponent before
 * InitSearchCriteriaManager and InitDetailsPanelUI, because both use controls that it creates.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Listing control for vendors. Options changes reach it through IControlByOptions, and OnLoad
	/// registers it for them.
	/// </summary>
	public class CtrlVendor : BaseListingControl, IControlByOptions
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private bool _TrySyncSelectionWithDetails;
		/// <summary>
		/// Details editor built in InitDetailsPanelUI. Its CurrentShowingId decides which grid row
		/// SynchListingSelectionWithDetails selects, and it is null only before that method runs.
		/// </summary>
		private CtrlVendorForm ctrlVendor;
		/// <summary>
		/// Owns the criteria editors in splitContainer4.Panel1 and copies their values into
		/// searchCriteria on Push. It is added to components, so Dispose also disposes it.
		/// </summary>
		private SearchCriteriaManager searchCriteriaManager;
		/// <summary>
		/// The one criteria instance behind the binding source. Its Show value also decides whether
		/// PinnedColumnVisibility forces the Active column on or off.
		/// </summary>
		private DlgSearchVendor_SearchCriteria searchCriteria = new DlgSearchVendor_SearchCriteria();
		/// <summary>
		/// Filter pane height taken before any criteria rows exist. The space handler adds the
		/// rows' height to it, so 49 plus a TotalHeight of 60 sets the splitter to 109.
		/// </summary>
		private int initialSplitterDistance;
		private System.ComponentModel.IContainer components;
		private CtrlStyledSplitContainer ctrlMainSplitPanel;
		private CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
		private RenrenexDataGridViewWithCachedListing<VendorListCacheObject> ctrlListingTable;
		private TooltipBase visualTipProvider1;
		private CtrlStyledSplitContainer searchSplitContainer;
		private Label label5;
		private CtrlCustomPanel ctrlSearchPanel;
		private SplitContainer splitContainer4;
		private CtrlStyledButton bttnSearch;
		private BindingSource dlgSearchVendorSearchCriteriaBindingSource;
		private PictureBox bttnLeftRight;
		private DataGridViewCheckBoxColumn IsActive;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn ContactName;
		private DataGridViewTextBoxColumn Phone;
		private DataGridViewTextBoxColumn Email;
		private DataGridViewTextBoxColumn Website;
		private DataGridViewTextBoxColumn Address1;
		private DataGridViewTextBoxColumn Address2;
		private DataGridViewTextBoxColumn City;
		private DataGridViewTextBoxColumn State;
		private DataGridViewTextBoxColumn PostalCode;
		private DataGridViewTextBoxColumn Country;
		private DataGridViewTextBoxColumn Custom1;
		private DataGridViewTextBoxColumn Custom2;
		private DataGridViewTextBoxColumn Custom3;
		private DataGridViewTextBoxColumn Custom4;
		private DataGridViewTextBoxColumn Custom5;
		private DataGridViewTextBoxColumn Custom6;
		private DataGridViewTextBoxColumn Custom7;
		private DataGridViewTextBoxColumn Custom8;
		private DataGridViewTextBoxColumn Custom9;
		private DataGridViewTextBoxColumn Custom10;
		/// <summary>
		/// Has the same signature as the cache-updated handler, so that handler can post itself
		/// back onto the UI thread with BeginInvoke.
		/// </summary>
		private delegate void VendorListCacheListManagerInstance_Callback(object sender, EventArgs e);
		/// <summary>
		/// Layout stays suspended for the whole setup, so the criteria rows and the details panel
		/// added here cause one layout pass instead of many.
		/// </summary>
		public CtrlVendor()
		{
			base.SuspendLayout();
			this.InitializeComponent();
			base.RegisterLeftRightBttn(this.bttnLeftRight);
			this.InitSearchCriteriaManager();
			this.InitDetailsPanelUI();
			// Swaps the designer's type-only DataSource for the live criteria object, so the
			// editors read and write searchCriteria itself.
			this.dlgSearchVendorSearchCriteriaBindingSource.DataSource = this.searchCriteria;
			this.ctrlListingTable.Sorted += new EventHandler(this.ctrlListingTable_Sorted);
			this.ctrlListingTable.ClearSelection();
			this.oldSearchPanelWidth = this.ctrlSearchPanel.Width;
			// The header context menu item exports what the grid currently lists; ExportThese
			// handles the click.
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
			toolStripMenuItem.Text = "Export these vendors";
			ToolStripMenuItem item = toolStripMenuItem;
			item.Click += new EventHandler(this.ExportThese);
			this.ctrlListingTable.AddColumnHeaderContextMenuStripItem(item);
			UILanguage.RegisterAndUpdateAll(this);
			// Gives the column settings manager PinnedColumnVisibility as its per-column callback.
			// It is called after the grid's columns exist.
			ColumnSettingsManager.InitAdvancedColumnSettingsManager(this.CtrlListingTable, "PO_VendorListing_Partial", "PO_VendorListing_Full", new AdvancedColumnSettingsManager.PinnedColumnVisibilityDelegate(this.PinnedColumnVisibility), ColorScheme.PurchasingBackground);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Sends the VendorId of every row in the grid's current filtered and sorted list to the
		/// import/export manager, using the file name the grid supplies. An IOException shows a
		/// popup about locked files or folders that cannot be written. Any other exception goes to
		/// the shared handler. Both cases are logged and end with the error status text. The status
		/// bar shows success only when TryExportData returned without throwing.
		/// </summary>
		private void ExportThese(object sender, EventArgs e)
		{
			bool success = false;
			try
			{
				((IFormWithStatusBar)base.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Information, "Exporting selected vendors...");
				// This is a deferred query, so the ids are read while TryExportData enumerates it,
				// inside the try block.
				System.Collections.Generic.IEnumerable<int> ids = from x in this.ctrlListingTable.FilteredSortList
				select x.VendorId;
				ImpExpManager.Instance.TryExportData(ImpExpEnumEntitiesType.Enums.Vendors, new System.IO.FileInfo(this.ctrlListingTable.GetFileName()), ids);
				success = true;
			}
			catch (System.IO.IOException ex)
			{
				DlgPopupDialog.ShowDialog(base.FindForm(), PopupDialogType.Error, "There was an error saving this file.  Check that you don't have this file open in another program (e.g. Excel) and that the directory is writable.");
				CtrlVendor.log.Error(ex);
			}
			catch (Exception innerException)
			{
				StandardExceptionHandler.PublicInstance.HandleException(innerException);
				CtrlVendor.log.Error(innerException);
			}
			if (success)
			{
				((IFormWithStatusBar)base.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Information, "Successfully exported selected vendors");
				return;
			}
			((IFormWithStatusBar)base.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error exporting vendors");
		}
		/// <summary>
		/// Returns a pinned visibility for a column, or null where no pinned value applies. The
		/// Active column gets true whenever Show is anything other than All, and false when Show is
		/// All. Each of Custom1 to Custom10 gets false when its matching VendorCustom switch is
		/// off, and null when it is on. Every other column gets null.
		/// </summary>
		public bool? PinnedColumnVisibility(DataGridViewColumn col)
		{
			if (col == this.IsActive)
			{
				// Example: with Show set to All the comparison is false, so the Active column is
				// pinned hidden; with any other Show value it is pinned shown.
				return new bool?(this.searchCriteria.Show != (int)EnumActive.Enums.All);
			}
			// Every custom column from here on follows the same rule: its switch is off means
			// hidden, its switch is on means no pin.
			if (col == this.Custom1)
			{
				if (CustomFields.Instance.VendorCustom1)
				{
					return null;
				}
				return new bool?(false);
			}
			else
			{
				if (col == this.Custom2)
				{
					if (CustomFields.Instance.VendorCustom2)
					{
						return null;
					}
					return new bool?(false);
				}
				else
				{
					if (col == this.Custom3)
					{
						if (CustomFields.Instance.VendorCustom3)
						{
							return null;
						}
						return new bool?(false);
					}
					else
					{
						if (col == this.Custom4)
						{
							if (CustomFields.Instance.VendorCustom4)
							{
								return null;
							}
							return new bool?(false);
						}
						else
						{
							if (col == this.Custom5)
							{
								if (CustomFields.Instance.VendorCustom5)
								{
									return null;
								}
								return new bool?(false);
							}
							else
							{
								if (col == this.Custom6)
								{
									if (CustomFields.Instance.VendorCustom6)
									{
										return null;
									}
									return new bool?(false);
								}
								else
								{
									if (col == this.Custom7)
									{
										if (CustomFields.Instance.VendorCustom7)
										{
											return null;
										}
										return new bool?(false);
									}
									else
									{
										if (col == this.Custom8)
										{
											if (CustomFields.Instance.VendorCustom8)
											{
												return null;
											}
											return new bool?(false);
										}
										else
										{
											if (col == this.Custom9)
											{
												if (CustomFields.Instance.VendorCustom9)
												{
													return null;
												}
												return new bool?(false);
											}
											else
											{
												if (col == this.Custom10)
												{
													if (CustomFields.Instance.VendorCustom10)
													{
														return null;
													}
													return new bool?(false);
												}
												// The column matched none of the pinned columns, so
												// no visibility is forced on it.
												return null;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Hooks up the cache updates, the search panel resizing and the options notifications. It
		/// then applies the current options once, so the custom headers and criteria are right at
		/// first display.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.SuspendLayout();
			base.OnLoad(e);
			// The handler itself checks for a disposed control or a missing handle, because a
			// notification can arrive at any time after this call.
			VendorListCacheListManager.Instance.WeakSubscribe(new EventHandler(this.VendorListCacheListManagerInstance_CacheUpdatedEvent));
			this.ctrlSearchPanel.SizeChanged += new EventHandler(this.ctrlSearchPanel_SizeChanged);
			// Lays out the criteria once at the current width. After that,
			// ctrlSearchPanel_SizeChanged repeats it on every resize.
			this.searchCriteriaManager.UpdateLayoutWidth();
			OptionControlsManager.Instance.RegisterOptionControls(this);
			this.RefreshUIFromCompanyOrPersonalOptions();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Copies the configured custom field names into the ten custom column headers. Whether
		/// those columns show is decided apart from this, in PinnedColumnVisibility.
		/// </summary>
		private void InitListingColumns()
		{
			this.Custom1.HeaderText = CustomFields.Instance.VendorCustomName1;
			this.Custom2.HeaderText = CustomFields.Instance.VendorCustomName2;
			this.Custom3.HeaderText = CustomFields.Instance.VendorCustomName3;
			this.Custom4.HeaderText = CustomFields.Instance.VendorCustomName4;
			this.Custom5.HeaderText = CustomFields.Instance.VendorCustomName5;
			this.Custom6.HeaderText = CustomFields.Instance.VendorCustomName6;
			this.Custom7.HeaderText = CustomFields.Instance.VendorCustomName7;
			this.Custom8.HeaderText = CustomFields.Instance.VendorCustomName8;
			this.Custom9.HeaderText = CustomFields.Instance.VendorCustomName9;
			this.Custom10.HeaderText = CustomFields.Instance.VendorCustomName10;
		}
		/// <summary>
		/// Headers are set first so the column settings refresh sees the new names. The criteria
		/// list is refreshed last so the custom-field criteria follow the current options.
		/// </summary>
		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			this.InitListingColumns();
			ColumnSettingsManager.RefreshColumnSettings();
			this.searchCriteriaManager.RefreshAvailableSearchCriteria();
		}
		private void ctrlSearchPanel_SizeChanged(object sender, EventArgs e)
		{
			this.searchCriteriaManager.UpdateLayoutWidth();
		}
		/// <summary>
		/// Sorting moves rows, so the selection is set again by record id rather than by row index.
		/// </summary>
		private void ctrlListingTable_Sorted(object sender, EventArgs e)
		{
			this.SynchListingSelectionWithDetails();
		}
		/// <summary>
		/// Cache notifications can come from any thread. Without a handle BeginInvoke cannot post,
		/// so this returns early. Otherwise it posts itself to the UI thread and refreshes under a
		/// lock on this control. Passing false means no status message and no automatic opening of
		/// a single result.
		/// </summary>
		private void VendorListCacheListManagerInstance_CacheUpdatedEvent(object sender, EventArgs e)
		{
			if (base.IsDisposed || !base.IsHandleCreated)
			{
				return;
			}
			// The grid is checked too, so the refresh always runs on the thread that owns both
			// controls.
			if (base.InvokeRequired || this.ctrlListingTable.InvokeRequired)
			{
				Renrenex.Rapid.Module.CtrlVendor.VendorListCacheListManagerInstance_Callback method = new Renrenex.Rapid.Module.CtrlVendor.VendorListCacheListManagerInstance_Callback(this.VendorListCacheListManagerInstance_CacheUpdatedEvent);
				base.BeginInvoke(method, new object[]
				{
					sender,
					e
				});
				return;
			}
			using (TimedLock.Lock(this))
			{
				this.RefreshWholeList(false);
			}
		}
		/// <summary>
		/// Passes visibility on to the details form. Each time the control is shown inside a form,
		/// the status bar shows the current row count again.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.ctrlVendor != null)
			{
				this.ctrlVendor.SetFormVisible(base.Visible);
			}
			if (base.ParentForm != null && base.Visible)
			{
				((IFormWithStatusBar)base.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Information, LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, "Vendors", this.ctrlListingTable.Rows.Count.ToString()));
			}
		}
		public bool TrySyncSelectionWithDetails
		{
			get
			{
				return this._TrySyncSelectionWithDetails;
			}
			set
			{
				this._TrySyncSelectionWithDetails = value;
			}
		}
		/// <summary>
		/// The base listing class uses this to reach the grid.
		/// </summary>
		public override RenrenexDataGridView CtrlListingTable
		{
			get
			{
				return this.ctrlListingTable;
			}
		}
		protected override bool HasDetailPanel
		{
			get
			{
				return true;
			}
		}
		protected override SplitContainer CtrlMainSplitPanel
		{
			get
			{
				return this.ctrlMainSplitPanel;
			}
		}
		/// <summary>
		/// Thread pool entry point. The boxed state has to be a bool, or the cast throws; the only
		/// caller queues true.
		/// </summary>
		private void RefreshWholeListCallback(object userTriggered)
		{
			this.RefreshWholeList((bool)userTriggered);
		}
		/// <summary>
		/// Marshals to the UI thread if needed, then refreshes the cache and pushes the criteria.
		/// It builds a new filtered, sorted list from the cache and swaps it into the grid. Finally
		/// it puts the selection back on the record the details panel shows. When userTriggered is
		/// true it also reports the row count and opens a lone result.
		/// </summary>
		public override void RefreshWholeList(bool userTriggered)
		{
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new BaseUserControl.BoolDelegate(this.RefreshWholeList), new object[]
				{
					userTriggered
				});
				return;
			}
			// Brings the cache up to date before the list below reads Cache.
			VendorListCacheListManager.Instance.TryUpdateCache();
			// Has to run before AddStandardSimpleFilters so the filters use the values now in the
			// editors.
			this.searchCriteriaManager.Push(this.searchCriteria);
			FilterSortBindingList<VendorListCacheObject> filterSortBindingList = FilterSortBindingList<VendorListCacheObject>.New(VendorListCacheListManager.Instance.Cache);
			System.Collections.Generic.List<SimpleFilter> filters = this.searchCriteria.AddStandardSimpleFilters();
			ColumnSettingsManager.RefreshColumnSettings();
			// Keeps the sort of the grid's current list when there is one; otherwise it sorts by
			// the grid's default, Name ascending.
			filterSortBindingList.ApplyFilterSortWithOldSortOrDefault(filters, this.ctrlListingTable.FilteredSortList, this.ctrlListingTable.GetDefaultSortProperty("Name"), this.ctrlListingTable.GetDefaultSortDirection(System.ComponentModel.ListSortDirection.Ascending));
			this.ctrlListingTable.FilteredSortList = filterSortBindingList;
			if (base.ParentForm != null && userTriggered)
			{
				((IFormWithStatusBar)base.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Information, LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, "Vendors", this.ctrlListingTable.Rows.Count.ToString()));
			}
			this.SynchListingSelectionWithDetails();
			// Example: a search that matches exactly one vendor loads row 0 into the details
			// panel. Background refreshes pass false, so they never change the details record this
			// way.
			if (userTriggered && this.ctrlListingTable != null && this.ctrlListingTable.FilteredSortList != null && this.ctrlListingTable.FilteredSortList.Count == 1)
			{
				this.ChangeSelectedDetailsRecord(0, false);
			}
		}
		/// <summary>
		/// Selects the grid row whose id matches the record in the details panel. If there is no
		/// panel, or its CurrentShowingId is not an int, null is passed instead.
		/// </summary>
		private void SynchListingSelectionWithDetails()
		{
			int? lineIdToSelect = (this.ctrlVendor != null) ? (this.ctrlVendor.CurrentShowingId as int?) : default(int?);
			this.ctrlListingTable.SelectAndScrollToLine(lineIdToSelect);
		}
		/// <summary>
		/// Refreshes right away on the UI thread, then records a search action for usage tracking.
		/// </summary>
		private void bttnSearch_Click(object sender, EventArgs e)
		{
			this.RefreshWholeList(true);
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_Vendor, UsageTracker.Action.Search);
		}
		/// <summary>
		/// A right-click clears every criterion but does not refresh the list; the Click handler
		/// does that.
		/// </summary>
		private void bttnSearch_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && this.searchCriteriaManager != null)
			{
				this.searchCriteriaManager.ResetAllSearchCriteria();
			}
		}
		public CtrlVendorForm GetDetailsPanel()
		{
			return this.ctrlVendor;
		}
		/// <summary>
		/// Creates the details editor, points it back at this listing through ParentListing, and
		/// fills the right-hand panel with it.
		/// </summary>
		private void InitDetailsPanelUI()
		{
			this.ctrlVendor = new CtrlVendorForm();
			this.ctrlVendor.ParentListing = this;
			this.ctrlVendor.Dock = DockStyle.Fill;
			this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlVendor);
		}
		private void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.ChangedSelectedRecordFromTableSelection();
		}
		/// <summary>
		/// Only Up and Down change the details record. Other keys that move the selection leave the
		/// details as they are.
		/// </summary>
		private void ctrlListingTable_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				this.ChangedSelectedRecordFromTableSelection();
			}
		}
		/// <summary>
		/// MultiSelect is off, so the first selected row is the only one. With nothing selected,
		/// nothing changes.
		/// </summary>
		private void ChangedSelectedRecordFromTableSelection()
		{
			if (this.ctrlListingTable.SelectedRows.Count > 0)
			{
				this.ChangeSelectedDetailsRecord(this.ctrlListingTable.SelectedRows[0].Index, true);
			}
		}
		/// <summary>
		/// Turns a row index into its cached vendor. If no object is found for that index, the call
		/// does nothing.
		/// </summary>
		private void ChangeSelectedDetailsRecord(int rowIndex, bool updateUIBackForwardButton)
		{
			VendorListCacheObject objectFromIndex = this.ctrlListingTable.GetObjectFromIndex(rowIndex);
			if (objectFromIndex != null)
			{
				this.ShowRecord(objectFromIndex.VendorId, updateUIBackForwardButton);
			}
		}
		/// <summary>
		/// Navigates without pre-authorizing leaving the current record.
		/// </summary>
		public override NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
		{
			return this.ShowRecord(id, false, updateUIBackForwardButton);
		}
		/// <summary>
		/// Shows an already loaded vendor, then selects its row and moves focus to the grid.
		/// </summary>
		public void ShowRecord(Vendor v)
		{
			this.ctrlVendor.ShowRecord(v, true);
			this.SynchListingSelectionWithDetails();
			base.ActiveControl = this.ctrlListingTable;
		}
		/// <summary>
		/// The details form navigates first. The grid then follows whatever id the form ends up
		/// showing, whatever the result, and takes the focus.
		/// </summary>
		public override NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			NavigationResult navigationResult = this.ctrlVendor.ShowRecord(id, preAuthorizeNavigateAway, updateUIBackForwardButton);
			this.SynchListingSelectionWithDetails();
			base.ActiveControl = this.ctrlListingTable;
			return navigationResult;
		}
		/// <summary>
		/// Both shorter overloads fill in false for the flags they leave out.
		/// </summary>
		public override NavigationResult NewRecord()
		{
			return this.NewRecord(false);
		}
		public override NavigationResult NewRecord(bool updateUIBackForwardButton)
		{
			return this.NewRecord(false, updateUIBackForwardButton);
		}
		/// <summary>
		/// Starts a blank record in the details form. The grid is resynced to whatever id the form
		/// now reports.
		/// </summary>
		public override NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			NavigationResult result = this.ctrlVendor.NewRecord(preAuthorizeNavigateAway, updateUIBackForwardButton);
			this.SynchListingSelectionWithDetails();
			return result;
		}
		/// <summary>
		/// Only asks the cache to update itself; this method does not rebuild the grid.
		/// </summary>
		public override void RefreshCacheAndListingAsync()
		{
			VendorListCacheListManager.Instance.UpdateCacheAsync();
		}
		/// <summary>
		/// Logs the column, row, message and stack trace of a grid data error. Because a handler is
		/// attached, the grid shows no default error dialog.
		/// </summary>
		private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			CtrlVendor.log.Warn("DataGridView DataError Start -------------");
			CtrlVendor.log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
			CtrlVendor.log.Debug(e.Exception.Message);
			CtrlVendor.log.Debug(e.Exception.StackTrace);
			CtrlVendor.log.Warn("DataGridView DataError End   -------------");
		}
		/// <summary>
		/// The details form alone decides whether leaving is allowed.
		/// </summary>
		public override bool AllowNavigateAway()
		{
			return this.ctrlVendor.AllowNavigateAway();
		}
		/// <summary>
		/// Defines every available criterion and, when no saved set loads, adds the default ones.
		/// It needs splitContainer4, the binding source, components and
		/// ctrlFilterListingSplitPanel, so it runs after InitializeComponent. The definition ids
		/// are all different: 1 to 6, 30 to 35 and 7 to 16.
		/// </summary>
		public void InitSearchCriteriaManager()
		{
			this.searchCriteriaManager = new SearchCriteriaManager(this.splitContainer4.Panel1, this.dlgSearchVendorSearchCriteriaBindingSource, "BASE_Vendor");
			this.components.Add(this.searchCriteriaManager);
			this.searchCriteriaManager.SearchTriggered += new SearchCriteriaManager.SearchTriggeredEventHandler(this.searchCriteriaManager_SearchTriggered);
			// Captured before any criteria instance is added, so it holds the bare designer
			// height.
			this.initialSplitterDistance = this.ctrlFilterListingSplitPanel.SplitterDistance;
			System.Collections.Generic.List<CriteriaDefinition> list = new System.Collections.Generic.List<CriteriaDefinition>();
			// Registered before the default instances are added below, so those additions can
			// resize the filter pane.
			this.searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(new EventHandler<SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs>(this.searchCriteriaManager_UpdateSearchCriteriaSpace));
			// Show is a single-choice enum criterion over EnumActive, bound to the Show property.
			CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle create_SearchCriteria = new CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle(typeof(EnumActive.Enums), "Show", false);
			CriteriaDefinition criteriaDefinition = new CriteriaDefinition(1, "Show");
			criteriaDefinition.SetSearchCriteria(create_SearchCriteria);
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition);
			CriteriaDefinition criteriaDefinition2 = new CriteriaDefinition(2, "Name");
			criteriaDefinition2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Name"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition2);
			// List gathers the defaults used when loading fails: Name, Contact, Phone, Address1,
			// Address2, City, State, Zip/Postal Code and Country. Show, Email, Website and the
			// custom fields can still be added by hand.
			list.Add(criteriaDefinition2);
			CriteriaDefinition criteriaDefinition3 = new CriteriaDefinition(3, "Contact");
			criteriaDefinition3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("ContactName"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition3);
			list.Add(criteriaDefinition3);
			CriteriaDefinition criteriaDefinition4 = new CriteriaDefinition(4, "Phone");
			criteriaDefinition4.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Phone"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition4);
			list.Add(criteriaDefinition4);
			CriteriaDefinition criteriaDefinition5 = new CriteriaDefinition(5, "Email");
			criteriaDefinition5.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Email"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition5);
			CriteriaDefinition criteriaDefinition6 = new CriteriaDefinition(6, "Website");
			criteriaDefinition6.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Website"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition6);
			CriteriaDefinition criteriaDefinition7 = new CriteriaDefinition(30, "Address1");
			criteriaDefinition7.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Address1"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition7);
			list.Add(criteriaDefinition7);
			CriteriaDefinition criteriaDefinition8 = new CriteriaDefinition(31, "Address2");
			criteriaDefinition8.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Address2"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition8);
			list.Add(criteriaDefinition8);
			CriteriaDefinition criteriaDefinition9 = new CriteriaDefinition(32, "City");
			criteriaDefinition9.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("City"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition9);
			list.Add(criteriaDefinition9);
			CriteriaDefinition criteriaDefinition10 = new CriteriaDefinition(33, "State");
			criteriaDefinition10.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("State"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition10);
			list.Add(criteriaDefinition10);
			CriteriaDefinition criteriaDefinition11 = new CriteriaDefinition(34, "Zip/Postal Code");
			criteriaDefinition11.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("PostalCode"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition11);
			list.Add(criteriaDefinition11);
			CriteriaDefinition criteriaDefinition12 = new CriteriaDefinition(35, "Country");
			criteriaDefinition12.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Country"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition12);
			list.Add(criteriaDefinition12);
			// Custom-field definitions also carry the names of the CustomFields name and switch
			// properties, the same properties InitListingColumns and PinnedColumnVisibility read.
			CriteriaDefinition criteriaDefinition13 = new CriteriaDefinitionCustomField(7, "Custom1", "VendorCustomName1", "VendorCustom1");
			criteriaDefinition13.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom1"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition13);
			CriteriaDefinition criteriaDefinition14 = new CriteriaDefinitionCustomField(8, "Custom2", "VendorCustomName2", "VendorCustom2");
			criteriaDefinition14.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom2"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition14);
			CriteriaDefinition criteriaDefinition15 = new CriteriaDefinitionCustomField(9, "Custom3", "VendorCustomName3", "VendorCustom3");
			criteriaDefinition15.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom3"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition15);
			CriteriaDefinition criteriaDefinition16 = new CriteriaDefinitionCustomField(10, "Custom4", "VendorCustomName4", "VendorCustom4");
			criteriaDefinition16.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom4"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition16);
			CriteriaDefinition criteriaDefinition17 = new CriteriaDefinitionCustomField(11, "Custom5", "VendorCustomName5", "VendorCustom5");
			criteriaDefinition17.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom5"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition17);
			CriteriaDefinition criteriaDefinition18 = new CriteriaDefinitionCustomField(12, "Custom6", "VendorCustomName6", "VendorCustom6");
			criteriaDefinition18.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom6"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition18);
			CriteriaDefinition criteriaDefinition19 = new CriteriaDefinitionCustomField(13, "Custom7", "VendorCustomName7", "VendorCustom7");
			criteriaDefinition19.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom7"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition19);
			CriteriaDefinition criteriaDefinition20 = new CriteriaDefinitionCustomField(14, "Custom8", "VendorCustomName8", "VendorCustom8");
			criteriaDefinition20.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom8"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition20);
			CriteriaDefinition criteriaDefinition21 = new CriteriaDefinitionCustomField(15, "Custom9", "VendorCustomName9", "VendorCustom9");
			criteriaDefinition21.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom9"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition21);
			CriteriaDefinition criteriaDefinition22 = new CriteriaDefinitionCustomField(16, "Custom10", "VendorCustomName10", "VendorCustom10");
			criteriaDefinition22.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom10"));
			this.searchCriteriaManager.AllSearchCriteria.Add(criteriaDefinition22);
			// Available criteria are refreshed before loading, so a saved set is checked against
			// the current options.
			this.searchCriteriaManager.RefreshAvailableSearchCriteria();
			if (!this.searchCriteriaManager.LoadSearchCriteria())
			{
				foreach (CriteriaDefinition current in list)
				{
					this.searchCriteriaManager.AddCriteriaInstance(current);
				}
			}
		}
		/// <summary>
		/// Runs the refresh through the thread pool. RefreshWholeList then posts itself back to the
		/// UI thread, so the refresh happens after this event returns.
		/// </summary>
		private void searchCriteriaManager_SearchTriggered(SearchCriteriaManager sender)
		{
			System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(this.RefreshWholeListCallback), true);
		}
		private void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
		{
			this.ctrlFilterListingSplitPanel.SplitterDistance = this.initialSplitterDistance + args.TotalHeight;
		}
		/// <summary>
		/// Adds an instance of the first definition registered, which is the Show criterion.
		/// </summary>
		private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.searchCriteriaManager.AddCriteriaInstance(this.searchCriteriaManager.AllSearchCriteria[0]);
		}
		/// <summary>
		/// components holds the criteria manager, the tooltip provider and the binding source, so
		/// all three are disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the nested layout. The main split holds the listing on the left and the details
		/// panel on the right. Inside the listing, a fixed split holds the search area above the
		/// grid. The search area has a title bar above the criteria panel, and the criteria panel
		/// has the editors above the Refresh button. Columns are not generated, so each one binds
		/// by DataPropertyName; only Name starts visible. The grid is read-only and single-select
		/// with full-row selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
			this.ctrlMainSplitPanel = new CtrlStyledSplitContainer();
			this.ctrlFilterListingSplitPanel = new CtrlStyledSplitContainer();
			this.searchSplitContainer = new CtrlStyledSplitContainer();
			this.bttnLeftRight = new PictureBox();
			this.label5 = new Label();
			this.ctrlSearchPanel = new CtrlCustomPanel();
			this.splitContainer4 = new SplitContainer();
			this.bttnSearch = new CtrlStyledButton();
			this.ctrlListingTable = new RenrenexDataGridViewWithCachedListing<VendorListCacheObject>();
			this.visualTipProvider1 = new TooltipBase(this.components);
			this.dlgSearchVendorSearchCriteriaBindingSource = new BindingSource(this.components);
			this.IsActive = new DataGridViewCheckBoxColumn();
			this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.ContactName = new DataGridViewTextBoxColumn();
			this.Phone = new DataGridViewTextBoxColumn();
			this.Email = new DataGridViewTextBoxColumn();
			this.Website = new DataGridViewTextBoxColumn();
			this.Address1 = new DataGridViewTextBoxColumn();
			this.Address2 = new DataGridViewTextBoxColumn();
			this.City = new DataGridViewTextBoxColumn();
			this.State = new DataGridViewTextBoxColumn();
			this.PostalCode = new DataGridViewTextBoxColumn();
			this.Country = new DataGridViewTextBoxColumn();
			this.Custom1 = new DataGridViewTextBoxColumn();
			this.Custom2 = new DataGridViewTextBoxColumn();
			this.Custom3 = new DataGridViewTextBoxColumn();
			this.Custom4 = new DataGridViewTextBoxColumn();
			this.Custom5 = new DataGridViewTextBoxColumn();
			this.Custom6 = new DataGridViewTextBoxColumn();
			this.Custom7 = new DataGridViewTextBoxColumn();
			this.Custom8 = new DataGridViewTextBoxColumn();
			this.Custom9 = new DataGridViewTextBoxColumn();
			this.Custom10 = new DataGridViewTextBoxColumn();
			this.ctrlMainSplitPanel.Panel1.SuspendLayout();
			this.ctrlMainSplitPanel.SuspendLayout();
			this.ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
			this.ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
			this.ctrlFilterListingSplitPanel.SuspendLayout();
			this.searchSplitContainer.Panel1.SuspendLayout();
			this.searchSplitContainer.Panel2.SuspendLayout();
			this.searchSplitContainer.SuspendLayout();
			((ISupportInitialize)this.bttnLeftRight).BeginInit();
			this.ctrlSearchPanel.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			((ISupportInitialize)this.ctrlListingTable).BeginInit();
			((ISupportInitialize)this.dlgSearchVendorSearchCriteriaBindingSource).BeginInit();
			base.SuspendLayout();
			this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.DarkGray;
			this.ctrlMainSplitPanel.Dock = DockStyle.Fill;
			this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
			this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(255, 238, 136);
			this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlFilterListingSplitPanel);
			this.ctrlMainSplitPanel.Panel1.Padding = new System.Windows.Forms.Padding(7, 2, 5, 7);
			this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip);
			this.ctrlMainSplitPanel.Panel1MinSize = 250;
			this.ctrlMainSplitPanel.Panel2.AutoScroll = true;
			this.ctrlMainSplitPanel.Panel2.AutoScrollMinSize = new System.Drawing.Size(649, 563);
			this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ctrlMainSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(5, 2, 6, 5);
			this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel2, visualTip2);
			this.ctrlMainSplitPanel.Size = new System.Drawing.Size(1014, 632);
			this.ctrlMainSplitPanel.SplitterDistance = 250;
			this.ctrlMainSplitPanel.SplitterWidth = 2;
			this.ctrlMainSplitPanel.TabIndex = 1;
			this.ctrlMainSplitPanel.TabStop = true;
			this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel, visualTip3);
			this.ctrlFilterListingSplitPanel.Dock = DockStyle.Fill;
			this.ctrlFilterListingSplitPanel.FixedPanel = FixedPanel.Panel1;
			this.ctrlFilterListingSplitPanel.IsSplitterFixed = true;
			this.ctrlFilterListingSplitPanel.Location = new System.Drawing.Point(7, 2);
			this.ctrlFilterListingSplitPanel.Name = "ctrlFilterListingSplitPanel";
			this.ctrlFilterListingSplitPanel.Orientation = Orientation.Horizontal;
			this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.searchSplitContainer);
			this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip4);
			this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.ctrlListingTable);
			this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel2, visualTip5);
			this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(238, 623);
			this.ctrlFilterListingSplitPanel.SplitterDistance = 49;
			this.ctrlFilterListingSplitPanel.SplitterWidth = 3;
			this.ctrlFilterListingSplitPanel.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel, visualTip6);
			this.searchSplitContainer.Dock = DockStyle.Fill;
			this.searchSplitContainer.FixedPanel = FixedPanel.Panel1;
			this.searchSplitContainer.IsSplitterFixed = true;
			this.searchSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.searchSplitContainer.Name = "searchSplitContainer";
			this.searchSplitContainer.Orientation = Orientation.Horizontal;
			this.searchSplitContainer.Panel1.Controls.Add(this.bttnLeftRight);
			this.searchSplitContainer.Panel1.Controls.Add(this.label5);
			this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel1, visualTip7);
			this.searchSplitContainer.Panel1MinSize = 23;
			this.searchSplitContainer.Panel2.Controls.Add(this.ctrlSearchPanel);
			this.searchSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel2, visualTip8);
			this.searchSplitContainer.Size = new System.Drawing.Size(238, 49);
			this.searchSplitContainer.SplitterDistance = 23;
			this.searchSplitContainer.SplitterWidth = 1;
			this.searchSplitContainer.TabIndex = 2;
			this.visualTipProvider1.SetVisualTip(this.searchSplitContainer, visualTip9);
			this.bttnLeftRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bttnLeftRight.Cursor = Cursors.Hand;
			this.bttnLeftRight.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Listing_Table_Expand;
			this.bttnLeftRight.Location = new System.Drawing.Point(219, 4);
			this.bttnLeftRight.Name = "bttnLeftRight";
			this.bttnLeftRight.Size = new System.Drawing.Size(14, 14);
			this.bttnLeftRight.SizeMode = PictureBoxSizeMode.StretchImage;
			this.bttnLeftRight.TabIndex = 28;
			this.bttnLeftRight.TabStop = false;
			this.visualTipProvider1.SetVisualTip(this.bttnLeftRight, visualTip10);
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Bold);
			this.label5.ForeColor = System.Drawing.Color.FromArgb(255, 192, 0);
			this.label5.Location = new System.Drawing.Point(3, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 18);
			this.label5.TabIndex = 26;
			this.label5.Text = "Search";
			this.visualTipProvider1.SetVisualTip(this.label5, visualTip11);
			this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
			this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(254, 156, 55);
			this.ctrlSearchPanel.Controls.Add(this.splitContainer4);
			this.ctrlSearchPanel.Curvature = 3;
			this.ctrlSearchPanel.Dock = DockStyle.Fill;
			this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlSearchPanel.Name = "ctrlSearchPanel";
			this.ctrlSearchPanel.Size = new System.Drawing.Size(236, 25);
			this.ctrlSearchPanel.StickyParent = null;
			this.ctrlSearchPanel.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlSearchPanel, visualTip12);
			this.splitContainer4.Dock = DockStyle.Fill;
			this.splitContainer4.FixedPanel = FixedPanel.Panel2;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = Orientation.Horizontal;
			this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip13);
			this.splitContainer4.Panel1MinSize = 0;
			this.splitContainer4.Panel2.Controls.Add(this.bttnSearch);
			this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel2, visualTip14);
			this.splitContainer4.Size = new System.Drawing.Size(236, 25);
			this.splitContainer4.SplitterDistance = 2;
			this.splitContainer4.SplitterWidth = 1;
			this.splitContainer4.TabIndex = 293;
			this.visualTipProvider1.SetVisualTip(this.splitContainer4, visualTip15);
			this.bttnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bttnSearch.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.bttnSearch.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
			this.bttnSearch.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.bttnSearch.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.bttnSearch.FlatStyle = FlatStyle.Flat;
			this.bttnSearch.Font = new System.Drawing.Font("Arial", 9f);
			this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.bttnSearch.Location = new System.Drawing.Point(173, 1);
			this.bttnSearch.Name = "bttnSearch";
			this.bttnSearch.OverriddenSize = new System.Drawing.Size(60, 21);
			this.bttnSearch.Size = new System.Drawing.Size(60, 21);
			this.bttnSearch.TabIndex = 38;
			this.bttnSearch.Text = "&Refresh";
			this.bttnSearch.UseVisualStyleBackColor = true;
			this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip16);
			this.bttnSearch.Click += new EventHandler(this.bttnSearch_Click);
			this.bttnSearch.MouseDown += new MouseEventHandler(this.bttnSearch_MouseDown);
			this.ctrlListingTable.AllowUserToAddRows = false;
			this.ctrlListingTable.AllowUserToDeleteRows = false;
			this.ctrlListingTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 244, 141);
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.ctrlListingTable.AutoGenerateColumns = false;
			this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(255, 244, 222);
			this.ctrlListingTable.BorderStyle = BorderStyle.None;
			this.ctrlListingTable.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 228, 113);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.ctrlListingTable.ColumnHeadersHeight = 40;
			this.ctrlListingTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ctrlListingTable.Columns.AddRange(new DataGridViewColumn[]
			{
				this.IsActive,
				this.nameDataGridViewTextBoxColumn,
				this.ContactName,
				this.Phone,
				this.Email,
				this.Website,
				this.Address1,
				this.Address2,
				this.City,
				this.State,
				this.PostalCode,
				this.Country,
				this.Custom1,
				this.Custom2,
				this.Custom3,
				this.Custom4,
				this.Custom5,
				this.Custom6,
				this.Custom7,
				this.Custom8,
				this.Custom9,
				this.Custom10
			});
			this.ctrlListingTable.CustomActive = true;
			this.ctrlListingTable.CustomReadOnly = true;
			this.ctrlListingTable.Dock = DockStyle.Fill;
			this.ctrlListingTable.EnableHeadersVisualStyles = false;
			this.ctrlListingTable.GridColor = System.Drawing.Color.FromArgb(248, 248, 248);
			this.ctrlListingTable.Location = new System.Drawing.Point(0, 0);
			this.ctrlListingTable.LossSelectionOnUnfocus = false;
			this.ctrlListingTable.MultiSelect = false;
			this.ctrlListingTable.Name = "ctrlListingTable";
			this.ctrlListingTable.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(136, 198, 237);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.ctrlListingTable.RowHeadersVisible = false;
			this.ctrlListingTable.RowHeadersWidth = 25;
			this.ctrlListingTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 245, 176);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 0);
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
			this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.ctrlListingTable.ColumnSettingsTableName = "PO_VendorListing";
			this.ctrlListingTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.ctrlListingTable.ShowGridBorder = false;
			this.ctrlListingTable.Size = new System.Drawing.Size(236, 571);
			this.ctrlListingTable.StandardTab = true;
			this.ctrlListingTable.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip17);
			this.ctrlListingTable.CellMouseClick += new DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
			this.ctrlListingTable.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(base.base_ctrlListingTable_CellMouseDoubleClick);
			this.ctrlListingTable.DataError += new DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
			this.ctrlListingTable.KeyUp += new KeyEventHandler(this.ctrlListingTable_KeyUp);
			this.visualTipProvider1.Opacity = 0.95;
			visualTipOfficeRenderer.BackColor = System.Drawing.Color.FromArgb(255, 245, 176);
			visualTipOfficeRenderer.BackColorGradient = System.Drawing.Color.FromArgb(255, 238, 136);
			visualTipOfficeRenderer.BorderColor = System.Drawing.Color.FromArgb(255, 200, 0);
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Sunken;
			this.dlgSearchVendorSearchCriteriaBindingSource.DataSource = typeof(DlgSearchVendor_SearchCriteria);
			this.IsActive.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.IsActive.DataPropertyName = "IsActive";
			this.IsActive.FillWeight = 45f;
			this.IsActive.HeaderText = "Active";
			this.IsActive.Name = "IsActive";
			this.IsActive.ReadOnly = true;
			this.IsActive.SortMode = DataGridViewColumnSortMode.Automatic;
			this.IsActive.Visible = false;
			this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.FillWeight = 131.4366f;
			this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.ContactName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ContactName.DataPropertyName = "ContactName";
			this.ContactName.HeaderText = "Contact";
			this.ContactName.Name = "ContactName";
			this.ContactName.ReadOnly = true;
			this.ContactName.Visible = false;
			this.Phone.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Phone.DataPropertyName = "Phone";
			this.Phone.HeaderText = "Phone";
			this.Phone.Name = "Phone";
			this.Phone.ReadOnly = true;
			this.Phone.Visible = false;
			this.Email.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Email.DataPropertyName = "Email";
			this.Email.HeaderText = "Email";
			this.Email.Name = "Email";
			this.Email.ReadOnly = true;
			this.Email.Visible = false;
			this.Website.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Website.DataPropertyName = "Website";
			this.Website.HeaderText = "Website";
			this.Website.Name = "Website";
			this.Website.ReadOnly = true;
			this.Website.Visible = false;
			this.Address1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Address1.DataPropertyName = "Address1";
			this.Address1.FillWeight = 60f;
			this.Address1.HeaderText = "Address1";
			this.Address1.Name = "Address1";
			this.Address1.ReadOnly = true;
			this.Address1.Visible = false;
			this.Address2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Address2.DataPropertyName = "Address2";
			this.Address2.FillWeight = 60f;
			this.Address2.HeaderText = "Address2";
			this.Address2.Name = "Address2";
			this.Address2.ReadOnly = true;
			this.Address2.Visible = false;
			this.City.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.City.DataPropertyName = "City";
			this.City.FillWeight = 60f;
			this.City.HeaderText = "City";
			this.City.Name = "City";
			this.City.ReadOnly = true;
			this.City.Visible = false;
			this.State.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.State.DataPropertyName = "State";
			this.State.FillWeight = 30f;
			this.State.HeaderText = "State/Province";
			this.State.Name = "State";
			this.State.ReadOnly = true;
			this.State.Visible = false;
			this.PostalCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.PostalCode.DataPropertyName = "PostalCode";
			this.PostalCode.FillWeight = 30f;
			this.PostalCode.HeaderText = "Zip/Postal Code";
			this.PostalCode.Name = "PostalCode";
			this.PostalCode.ReadOnly = true;
			this.PostalCode.Visible = false;
			this.Country.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Country.DataPropertyName = "Country";
			this.Country.FillWeight = 40f;
			this.Country.HeaderText = "Country";
			this.Country.Name = "Country";
			this.Country.ReadOnly = true;
			this.Country.Visible = false;
			this.Custom1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom1.DataPropertyName = "Custom1";
			this.Custom1.HeaderText = "Custom1";
			this.Custom1.Name = "Custom1";
			this.Custom1.ReadOnly = true;
			this.Custom1.Visible = false;
			this.Custom2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom2.DataPropertyName = "Custom2";
			this.Custom2.HeaderText = "Custom2";
			this.Custom2.Name = "Custom2";
			this.Custom2.ReadOnly = true;
			this.Custom2.Visible = false;
			this.Custom3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom3.DataPropertyName = "Custom3";
			this.Custom3.HeaderText = "Custom3";
			this.Custom3.Name = "Custom3";
			this.Custom3.ReadOnly = true;
			this.Custom3.Visible = false;
			this.Custom4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom4.DataPropertyName = "Custom4";
			this.Custom4.HeaderText = "Custom4";
			this.Custom4.Name = "Custom4";
			this.Custom4.ReadOnly = true;
			this.Custom4.Visible = false;
			this.Custom5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom5.DataPropertyName = "Custom5";
			this.Custom5.HeaderText = "Custom5";
			this.Custom5.Name = "Custom5";
			this.Custom5.ReadOnly = true;
			this.Custom5.Visible = false;
			this.Custom6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom6.DataPropertyName = "Custom6";
			this.Custom6.HeaderText = "Custom6";
			this.Custom6.Name = "Custom6";
			this.Custom6.ReadOnly = true;
			this.Custom6.Visible = false;
			this.Custom7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom7.DataPropertyName = "Custom7";
			this.Custom7.HeaderText = "Custom7";
			this.Custom7.Name = "Custom7";
			this.Custom7.ReadOnly = true;
			this.Custom7.Visible = false;
			this.Custom8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom8.DataPropertyName = "Custom8";
			this.Custom8.HeaderText = "Custom8";
			this.Custom8.Name = "Custom8";
			this.Custom8.ReadOnly = true;
			this.Custom8.Visible = false;
			this.Custom9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom9.DataPropertyName = "Custom9";
			this.Custom9.HeaderText = "Custom9";
			this.Custom9.Name = "Custom9";
			this.Custom9.ReadOnly = true;
			this.Custom9.Visible = false;
			this.Custom10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Custom10.DataPropertyName = "Custom10";
			this.Custom10.HeaderText = "Custom10";
			this.Custom10.Name = "Custom10";
			this.Custom10.ReadOnly = true;
			this.Custom10.Visible = false;
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(this.ctrlMainSplitPanel);
			base.Name = "CtrlVendor";
			base.Size = new System.Drawing.Size(1014, 632);
			this.visualTipProvider1.SetVisualTip(this, visualTip22);
			this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlMainSplitPanel.ResumeLayout(false);
			this.ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
			this.ctrlFilterListingSplitPanel.ResumeLayout(false);
			this.searchSplitContainer.Panel1.ResumeLayout(false);
			this.searchSplitContainer.Panel1.PerformLayout();
			this.searchSplitContainer.Panel2.ResumeLayout(false);
			this.searchSplitContainer.ResumeLayout(false);
			((ISupportInitialize)this.bttnLeftRight).EndInit();
			this.ctrlSearchPanel.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			((ISupportInitialize)this.ctrlListingTable).EndInit();
			((ISupportInitialize)this.dlgSearchVendorSearchCriteriaBindingSource).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Forwards the interface's IsDisposed to the control's own disposed state.
		/// </summary>
		bool IControlByOptions.IsDisposed
		{
			get
			{
				return base.IsDisposed;
			}
		}
	}
}

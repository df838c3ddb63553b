/*
 * Edits one count sheet. NewRecord and ShowRecord load a sheet through Rebind, which binds the
 * header fields and grid and subscribes to the sheet's PropertyChanged, so RefreshFromStatus
 * re-applies the sheet's Enable flags whenever the sheet changes. Every action first commits
 * pending grid and field edits, then calls the sheet, and most finish with SaveRecord, which swaps
 * in the saved sheet and refreshes the parent listing. AllowNavigateAway guards every move away
 * from a changed sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The details of one count sheet beside the count sheet list: the products and locations to
	/// count, the quantities on record when counting starts and the counted quantities. Completing
	/// the sheet adjusts the stock by the differences.
	/// </summary>
	public class CtrlCountSheetForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private CountSheet _CountSheet;
		/// <summary>
		/// Null while a new, unsaved sheet is shown. Otherwise it holds the shown sheet's id, which
		/// ShowRecord compares against.
		/// </summary>
		private int? _CurrentShowingId;
		private ICtrlListing _ParentListing;
		private bool _ErrorsCleared;

		private IContainer components;
		private BindingSource countSheetBindingSource;
		private BindingSource lineListBindingSource;
		private ErrorProvider errorProvider1;
		private CtrlCustomPanel ctrlPagePanel;
		private Label lblTitle;
		private Label lblStatus;
		private DataGridView ctrlLineList;
		private DataGridViewTextBoxColumn countedQtyColumn;
		private CtrlStyledButton bttnNew;
		private CtrlStyledButton bttnSave;
		private CtrlStyledButton bttnSnapshot;
		private CtrlStyledButton bttnComplete;
		private CtrlStyledButton bttnCancelSheet;
		private CtrlStyledButton bttnAddByProducts;
		private CtrlStyledButton bttnAddByLocations;
		private ToolStrip ctrlPrintToolbar;
		private CtrlToolbarPrintBttn bttnPrint;

		public CtrlCountSheetForm()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		#region ICtrlDetails

		public ICtrlListing ParentListing
		{
			get { return _ParentListing; }
			set { _ParentListing = value; }
		}

		public object CurrentShowingId
		{
			get { return _CurrentShowingId; }
		}

		public NavigationResult NewRecord()
		{
			return NewRecord(false, true);
		}

		public NavigationResult NewRecord(bool preAuthorizeNavigateAway)
		{
			return NewRecord(preAuthorizeNavigateAway, true);
		}

		public NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			// When the caller has already approved leaving, the save prompt is skipped.
			if (!preAuthorizeNavigateAway && !AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}
			try
			{
				Rebind(CountSheet.NewCountSheet());
				return NavigationResult.OK;
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
				return NavigationResult.Failed;
			}
		}

		public NavigationResult ShowRecord(int id)
		{
			return ShowRecord(id, false, true);
		}

		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway)
		{
			return ShowRecord(id, preAuthorizeNavigateAway, true);
		}

		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			// Asking for the sheet already shown returns OK without prompting or reloading. While
			// a new sheet is shown the id is null, which equals no int, so any id loads.
			if (_CurrentShowingId == id)
			{
				return NavigationResult.OK;
			}
			if (!preAuthorizeNavigateAway && !AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}
			try
			{
				// If loading throws, the previous sheet stays bound and shown.
				Rebind(CountSheet.GetCountSheet(id));
				return NavigationResult.OK;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
				return NavigationResult.Failed;
			}
		}

		public void SetFormVisible(bool isVisible)
		{
			Visible = isVisible;
		}

		/// <summary>
		/// Saves a copy of the sheet and shows the saved sheet; the list is refreshed to match.
		/// </summary>
		public SaveStatus SaveRecord()
		{
			// Commits edits first, so a value still being typed in a cell counts toward IsDirty.
			EndEditToDatabinding();
			if (_CountSheet == null || !_CountSheet.IsDirty)
			{
				return SaveStatus.NoDataToSave;
			}
			try
			{
				// Save is called on the object Clone returns, and _CountSheet is replaced only
				// after it succeeds. If saving throws, the form keeps the edited sheet and its
				// changes.
				CountSheet saved = _CountSheet.Clone().Save();
				Rebind(saved);
				if (_ParentListing != null)
				{
					// Refreshes the listing so it shows the new number or status of the saved
					// sheet.
					_ParentListing.RefreshCacheAndListingAsync();
				}
				return SaveStatus.SavedSuccessfully;
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _CountSheet);
				return SaveStatus.Failed;
			}
		}

		/// <summary>
		/// Count sheets are never made inactive.
		/// </summary>
		public void ActivateRecord(bool isActive)
		{
		}

		#endregion

		public bool AllowNavigateAway()
		{
			EndEditToDatabinding();
			if (_CountSheet == null || !_CountSheet.IsDirty)
			{
				return true;
			}
			// Save leaves only if the save lets UIHelper allow it. DontSave leaves and drops the
			// edits. Any other choice keeps the user on the sheet.
			switch (UIHelper.PromptOrAutoSave(ParentForm, _CountSheet))
			{
				case UIHelper.NavigationChoices.Save:
					return UIHelper.AllowNavigateAwayAfterSave(ParentForm, SaveRecord());
				case UIHelper.NavigationChoices.DontSave:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Whether the counted quantities can be typed in.
		/// </summary>
		public bool EnableTableCountedQtyColumn
		{
			get { return !countedQtyColumn.ReadOnly; }
			// Inverted, because the grid column stores ReadOnly while this property means
			// editable.
			set { countedQtyColumn.ReadOnly = !value; }
		}

		/// <summary>
		/// Set to clear the error marks shown beside the fields.
		/// </summary>
		public bool ErrorsCleared
		{
			get { return _ErrorsCleared; }
			set
			{
				_ErrorsCleared = value;
				if (value)
				{
					// Setting false keeps the marks already shown; only true clears them.
					errorProvider1.Clear();
				}
			}
		}

		/// <summary>
		/// Commits the edit in progress and ends the binding sources' edits, so that the sheet can
		/// be copied and saved.
		/// </summary>
		private new void EndEditToDatabinding()
		{
			// The grid goes first so the cell being edited is written into its line before the
			// binding sources end their edits.
			ctrlLineList.EndEdit();
			BaseCtrlForm.EndEditToDatabinding(this);
			lineListBindingSource.EndEdit();
			countSheetBindingSource.EndEdit();
		}

		private void Rebind(CountSheet countSheet)
		{
			if (_CountSheet != null)
			{
				// Unsubscribes from the old sheet, so its later changes no longer refresh this
				// form.
				_CountSheet.PropertyChanged -= CountSheet_PropertyChanged;
			}
			_CountSheet = countSheet;
			_CountSheet.PropertyChanged += CountSheet_PropertyChanged;
			// Under Mono the grid's new row breaks when the lines are bound or added from code; it
			// is put back by RefreshFromStatus.
			ctrlLineList.AllowUserToAddRows = false;
			// A new sheet has no id yet, so it is recorded as null and never matches ShowRecord's
			// id.
			_CurrentShowingId = _CountSheet.IsNew ? (int?)null : _CountSheet.CountSheetId;
			countSheetBindingSource.DataSource = _CountSheet;
			lineListBindingSource.DataSource = _CountSheet.CountSheetLineList;
			// With false, only the values are re-read. Both sources get new data above, so both
			// are reset.
			countSheetBindingSource.ResetBindings(false);
			lineListBindingSource.ResetBindings(false);
			RefreshFromStatus();
		}

		private void CountSheet_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any property change, such as a new status after a snapshot, re-evaluates titles and
			// buttons.
			RefreshFromStatus();
		}

		/// <summary>
		/// The title, status and buttons follow what the sheet allows in its present state.
		/// </summary>
		private void RefreshFromStatus()
		{
			// An existing sheet numbered 12 is titled "Count Sheet 12".
			lblTitle.Text = _CountSheet.IsNew ? LanguageHelper.GetResource("New Count Sheet") : LanguageHelper.GetResource("Count Sheet") + " " + _CountSheet.CountSheetNumber;
			lblStatus.Text = EnumCountSheetStatus.GetDisplayText(_CountSheet.Status);
			bttnSnapshot.Enabled = _CountSheet.EnableSnapshot;
			bttnComplete.Enabled = _CountSheet.EnableComplete;
			bttnCancelSheet.Enabled = _CountSheet.EnableCancel;
			ctrlLineList.AllowUserToAddRows = _CountSheet.EnableAddRemoveLines;
			ctrlLineList.AllowUserToDeleteRows = _CountSheet.EnableAddRemoveLines;
			bttnAddByProducts.Enabled = _CountSheet.EnableAddRemoveLines;
			bttnAddByLocations.Enabled = _CountSheet.EnableAddRemoveLines;
			EnableTableCountedQtyColumn = _CountSheet.EnableTableCountedQtyColumn;
			// These names must match the names the grid's columns were given, or the lookup finds
			// no column.
			foreach (string column in new string[] { "ProdIdColumn", "LocationIdColumn", "SublocationColumn" })
				ctrlLineList.Columns[column].ReadOnly = !_CountSheet.EnableTableColumns;
		}

		private void bttnNew_Click(object sender, EventArgs e)
		{
			NewRecord();
		}

		private void bttnSave_Click(object sender, EventArgs e)
		{
			SaveRecord();
		}

		/// <summary>
		/// Records the quantities in stock now, against which the counts are compared.
		/// </summary>
		private void bttnSnapshot_Click(object sender, EventArgs e)
		{
			EndEditToDatabinding();
			try
			{
				// If taking the snapshot fails, the method stops and nothing is saved.
				_CountSheet.GetSnapshot();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _CountSheet);
				return;
			}
			// Saves at once so the recorded quantities are stored with the sheet.
			SaveRecord();
		}

		/// <summary>
		/// Adjusts the stock by the differences between the counted and recorded quantities, then
		/// marks the sheet complete.
		/// </summary>
		private void bttnComplete_Click(object sender, EventArgs e)
		{
			EndEditToDatabinding();
			try
			{
				StockAdjustment adjustment = _CountSheet.GetCompletingStockAdjustment();
				// If no line's counted quantity differs, the adjustment dialog is skipped and the
				// sheet is completed directly.
				if (adjustment.StockAdjustmentLineList.Count > 0)
				{
					using (FmStockAdjustment form = new FmStockAdjustment(adjustment))
					{
						form.ShowDialog(ParentForm);
						// Closing the dialog without adjusting leaves the sheet uncompleted and
						// unsaved.
						if (!form.InventoryAdjusted)
						{
							return;
						}
					}
				}
				_CountSheet.MarkComplete();
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _CountSheet);
				return;
			}
			SaveRecord();
		}

		private void bttnCancelSheet_Click(object sender, EventArgs e)
		{
			if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Cancel this count sheet?  Its counts will not change the stock.") == PopupDialogResult.Cancel)
			{
				return;
			}
			// Saves only when CancelCountSheet reports the sheet was cancelled.
			if (_CountSheet.CancelCountSheet())
			{
				SaveRecord();
			}
		}

		/// <summary>
		/// Adds a line for each place where the chosen products are stocked.
		/// </summary>
		private void bttnAddByProducts_Click(object sender, EventArgs e)
		{
			using (DlgAddByProducts dlg = new DlgAddByProducts())
			{
				if (dlg.ShowDialog(ParentForm) == DialogResult.OK)
				{
					// The delegate uses dlg, which is safe here because AddLines runs it before
					// the using block disposes the dialog.
					AddLines(delegate { return _CountSheet.AddByProducts(dlg.SelectedProdIds); });
				}
			}
		}

		/// <summary>
		/// Adds a line for each product stocked in the chosen locations.
		/// </summary>
		private void bttnAddByLocations_Click(object sender, EventArgs e)
		{
			using (DlgAddByLocations dlg = new DlgAddByLocations("Choose the locations to count.  Each product stocked there gets a line."))
			{
				// The dialog result is not checked. A null selectedLocationsId is what means
				// nothing was chosen.
				dlg.ShowDialog(ParentForm);
				if (dlg.selectedLocationsId != null)
				{
					AddLines(delegate { return _CountSheet.AddByLocations(dlg.selectedLocationsId); });
				}
			}
		}

		private void AddLines(Func<int> add)
		{
			EndEditToDatabinding();
			// The grid's new row is turned off before lines are added from code. RefreshFromStatus
			// turns it back on according to the sheet.
			ctrlLineList.AllowUserToAddRows = false;
			try
			{
				add();
			}
			catch (Exception ex)
			{
				// Lines added before a failure still appear, because the reset below runs either
				// way. The count returned by add is not used.
				StandardExceptionHandler.PublicInstance.HandleException(ex, _CountSheet);
			}
			lineListBindingSource.ResetBindings(false);
			RefreshFromStatus();
		}

		/// <summary>
		/// Prints, previews or exports the count sheet with its products, locations and quantities.
		/// </summary>
		private void bttnPrint_ItemClickedEvent(object sender, EventArgs e)
		{
			// The print button raises this event with ItemClickEventArgs, which holds the chosen
			// print, preview or export action.
			EnumPrintTask action = ((CtrlToolbarPrintBttn.ItemClickEventArgs)e).action;
			EndEditToDatabinding();
			// If the document cannot be configured, nothing is printed.
			if (!ConfigureGenericDoc())
			{
				return;
			}
			// Widths follow the grid's column order: Product, Location, Sublocation, Quantity on
			// Record, Counted Quantity. Name and Description both take the Product column's width.
			PrintedDocumentColumns columns = new PrintedDocumentColumns(new List<PrintedDocumentColumnInfo>(new PrintedDocumentColumnInfo[] {
				new PrintedDocumentColumnInfo("Name", ctrlLineList.Columns[0].Width),
				new PrintedDocumentColumnInfo("Description", ctrlLineList.Columns[0].Width),
				new PrintedDocumentColumnInfo("Location", ctrlLineList.Columns[1].Width),
				new PrintedDocumentColumnInfo("Sublocation", ctrlLineList.Columns[2].Width),
				new PrintedDocumentColumnInfo("System Quantity", ctrlLineList.Columns[3].Width),
				new PrintedDocumentColumnInfo("Counted Quantity", ctrlLineList.Columns[4].Width) }), "CountSheet");
			columns.LoadDocumentWidths();
			PrtGenericDocBO document;
			try
			{
				document = new PrintCountSheet(_CountSheet).GetGenericDocBOForCountSheet(columns);
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _CountSheet);
				return;
			}
			// A sheet numbered 12 is output under the name "CountSheet-12".
			OutputPrintedDocument(action, "Count Sheet", "CountSheet-" + _CountSheet.CountSheetNumber, document, UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_CountSheet);
		}

		private CtrlStyledButton AddButton(CtrlStyledButton button, string name, string text, int left, int width, EventHandler click)
		{
			// Every toolbar button sits on the same row at y 10.
			ScreenStyle.Button(button, name, text, new Point(left, 10));
			button.OverriddenSize = new Size(width, 21);
			button.Click += click;
			ctrlPagePanel.Controls.Add(button);
			return button;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes the binding sources and error provider created
			// with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the screen inside BeginInit/EndInit and SuspendLayout/ResumeLayout. The binding
		/// sources are given types first, so the grid and text boxes can bind before any sheet
		/// exists, and the error provider follows the sheet source. Toolbar buttons sit 6 pixels
		/// apart: 15+75+6 gives 96, and 96+75+6 gives 177. The grid's DataError handler stops
		/// exception dialogs for bad cell input, such as letters in a quantity, so the bad value is
		/// simply not accepted.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			countSheetBindingSource = new BindingSource(components);
			lineListBindingSource = new BindingSource(components);
			errorProvider1 = new ErrorProvider(components);
			ctrlPagePanel = SettingPageLayout.NewPagePanel();
			lblTitle = new Label();
			lblStatus = new Label();
			ctrlLineList = GridColumns.NewGrid("ctrlLineList", new Point(15, 165), new Size(720, 420));
			bttnNew = new CtrlStyledButton();
			bttnSave = new CtrlStyledButton();
			bttnSnapshot = new CtrlStyledButton();
			bttnComplete = new CtrlStyledButton();
			bttnCancelSheet = new CtrlStyledButton();
			bttnAddByProducts = new CtrlStyledButton();
			bttnAddByLocations = new CtrlStyledButton();
			ctrlPrintToolbar = new ToolStrip();
			bttnPrint = new CtrlToolbarPrintBttn();
			((ISupportInitialize)countSheetBindingSource).BeginInit();
			((ISupportInitialize)lineListBindingSource).BeginInit();
			ctrlPagePanel.SuspendLayout();
			SuspendLayout();

			countSheetBindingSource.DataSource = typeof(CountSheet);
			lineListBindingSource.DataSource = typeof(CountSheetLine);
			errorProvider1.DataSource = countSheetBindingSource;

			// 
			// toolbar
			// 
			AddButton(bttnNew, "bttnNew", "&New", 15, 75, bttnNew_Click);
			AddButton(bttnSave, "bttnSave", "&Save", 96, 75, bttnSave_Click);
			AddButton(bttnSnapshot, "bttnSnapshot", "Start &Counting", 177, 110, bttnSnapshot_Click);
			AddButton(bttnComplete, "bttnComplete", "Co&mplete", 293, 90, bttnComplete_Click);
			AddButton(bttnCancelSheet, "bttnCancelSheet", "Cance&l Sheet", 389, 100, bttnCancelSheet_Click);
			AddButton(bttnAddByProducts, "bttnAddByProducts", "Add &Products...", 495, 110, bttnAddByProducts_Click);
			AddButton(bttnAddByLocations, "bttnAddByLocations", "Add L&ocations...", 611, 110, bttnAddByLocations_Click);
			bttnPrint.Name = "bttnPrint";
			bttnPrint.Text = "Print";
			bttnPrint.Image = Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
			bttnPrint.SetDocsToPrint(new List<CtrlToolbarPrintBttn.Doc>(new CtrlToolbarPrintBttn.Doc[] { CtrlToolbarPrintBttn.Doc.CreateStandardDoc(EnumStandardDocumentType.Enums.CS_CountSheet) }));
			bttnPrint.ButtonClick += delegate { bttnPrint.ShowDropDown(); };
			bttnPrint.ItemClickedEvent += bttnPrint_ItemClickedEvent;
			ctrlPrintToolbar.Name = "ctrlPrintToolbar";
			ctrlPrintToolbar.Dock = DockStyle.None;
			ctrlPrintToolbar.GripStyle = ToolStripGripStyle.Hidden;
			ctrlPrintToolbar.BackColor = Color.Transparent;
			ctrlPrintToolbar.Location = new Point(650, 45);
			ctrlPrintToolbar.Items.Add(bttnPrint);
			ctrlPagePanel.Controls.Add(ctrlPrintToolbar);
			// 
			// header
			// 
			ScreenStyle.Heading(lblTitle, "lblTitle", string.Empty, new Point(15, 45), 450);
			lblTitle.Font = new Font("Arial", 12.75f);
			lblTitle.Size = new Size(450, 22);
			ctrlPagePanel.Controls.Add(lblTitle);
			ScreenStyle.Label(lblStatus, "lblStatus", string.Empty, new Point(480, 49), new Size(200, 18));
			ctrlPagePanel.Controls.Add(lblStatus);
			SettingPageLayout.AddTextBox(ctrlPagePanel, countSheetBindingSource, "CountedBy", "Counted by", 15, 80, 250);
			SettingPageLayout.AddTextBox(ctrlPagePanel, countSheetBindingSource, "Remarks", "Remarks", 15, 110, 560);
			// 
			// ctrlLineList
			// 
			ctrlLineList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ctrlLineList.DataSource = lineListBindingSource;
			GridColumns.AddCombo(ctrlLineList, "ProdId", "Product", 200, ItemCacheListManager.Instance.Cache, "Name", "ProdId");
			GridColumns.AddCombo(ctrlLineList, "LocationId", "Location", 140, LocationCacheListManager.Instance.Cache, "Name", "LocationId");
			GridColumns.AddText(ctrlLineList, "Sublocation", "Sublocation", 90, false);
			GridColumns.AddText(ctrlLineList, "SnapshotQty", "Quantity on Record", 100, true);
			countedQtyColumn = GridColumns.AddText(ctrlLineList, "CountedQty", "Counted Quantity", 100, false);
			ctrlLineList.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			ctrlPagePanel.Controls.Add(ctrlLineList);

			Controls.Add(ctrlPagePanel);
			Name = "CtrlCountSheetForm";
			Size = new Size(751, 625);
			((ISupportInitialize)countSheetBindingSource).EndInit();
			((ISupportInitialize)lineListBindingSource).EndInit();
			ctrlPagePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

/*
 * Provides the detail editor for a single work order, with a header panel, a component tree, order
 * lines, and pick and put-away tabs. The constructor builds the designer controls, registers the
 * form with the option and security managers and gathers its binding sources. OnLoad then wires
 * data bindings, custom fields, product search filters, the status list, header menus, barcode
 * handlers and inventory notifications. Each navigation entry point checks AllowNavigateAway
 * unless the caller has already authorized leaving, then passes a WorkOrder to RebindWorkOrder and
 * can record a tab-history entry. Toolbar handlers act on the shared _WorkOrder field and on the
 * parent listing, which they cast to CtrlWorkOrder.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla.Core;
using log4net;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace Renrenex.Rapid.Module {
	public partial class CtrlWorkOrderForm: BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated {

		#region Variables
			#region Reference Variables
				/// <summary>
				/// The work order currently shown; copy, versions, history entries and status
				/// messages all read it.
				/// </summary>
				private WorkOrder _WorkOrder;
				private TreeNode _RootNode;
				/// <summary>
				/// The five binding sources gathered in the constructor, in this order: work order,
				/// line, pick line list, put line list and line list.
				/// </summary>
				private BindingSource[] BindingSources;
				/// <summary>
				/// Set by the owning listing. New, Close and the history pushes cast it to
				/// CtrlWorkOrder, so any other ICtrlListing would throw an InvalidCastException on
				/// those paths.
				/// </summary>
				private ICtrlListing _ParentListing;
				private WeakEvent<EventArgs> _InventoryUpdatedEvent = new WeakEvent<EventArgs>();
				private Dictionary<ToolStripMenuItem, Keys> shortcutMap;
				private Timer timer = new Timer();
				private Rectangle highlightedRect = Rectangle.Empty;
				private object _CurrentShowingId;
			#endregion

			#region Drag Drop Variables
				private TreeNode dragNode = null;
				private Point m_dragStartPoint;
				private bool isDoingDragDrop = false;
			#endregion

			#region Designer Variables
				private System.ComponentModel.IContainer components;
				private CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
				private CtrlCustomPanel ctrlMainOrderPanel;
				private CtrlCustomPanel ctrlCustomPanel7;
				private Label label3;
				private CtrlDropdownHostDate ctrlCompletedDate;
				private Label label17;
				private CtrlDropdownHostDate ctrlOrderDate;
				private CtrlStyledTextBox ctrlSheetNumber;
				private Label label67;
				private Label label66;
				private CtrlStyledComboBox ctrlStatus;
				private BindingSource workOrderLineListBindingSource;
				private BindingSource workOrderBindingSource;
				private Label label1;
				private CtrlStyledTextBox ctrlAssembledBy;
				private ErrorProvider errorProvider1;
				private TooltipBase visualTipProvider1;
				private ToolStrip ctrlFormToolbar;
				private ToolStripButton bttnNew;
				private ToolStripButton bttnSave;
				private ToolStripDropDownButton toolStripDropDownButton1;
				private ToolStripMenuItem newToolStripMenuItem;
				private ToolStripMenuItem saveToolStripMenuItem;
				private ToolStripMenuItem printToolStripMenuItem;
				private ToolStripMenuItem duplicateToolStripMenuItem;
				private ToolStripMenuItem versionsToolStripMenuItem;
				private ToolStripMenuItem hideStickiesToolStripMenuItem;
				private ToolStripMenuItem addStickiesToolStripMenuItem;
				internal ErrorProvider errorProvider2;
				private BindingSource enumWorkOrderStatusBindingSource;
				private ToolStripSeparator toolStripSeparator1;
				private ToolStripButton bttnClose;
				private ToolStripMenuItem addAttachmentToolStripMenuItem;
				private BindingSource workOrderLineBindingSource;
				private ImageList imageListDrag;
				private ImageList imageListTreeView;
				private CtrlStyledTab tabControl1;
				private CtrlStyledTabPage tabPageOrder;
				private Label label44;
				private CtrlCustomPanel ctrlCustomPanel2;
				private CtrlTreeView ctrlTreeView;
				private CtrlStyledButton ctrlBttnRemove;
				private CtrlStyledTextBox ctrlRemarks;
				private Label label2;
				private CtrlStyledTabPage tabPagePick;
				private RenrenexDataGridView ctrlPickTable;
				private Label label34;
				private Label label37;
				private Label label31;
				private Label label33;
				private Label label7;
				private CtrlStyledButton ctrlQuickPick;
				private CtrlStyledTabPage tabPagePut;
				private Label label8;
				private CtrlStyledButton ctrlQuickPack;
				private BindingSource workOrderPickLineListBindingSource;
				private RenrenexDataGridView ctrlPutTable;
				private BindingSource workOrderPutLineListBindingSource;
				private CtrlStyledButton ctrlCancelOrder;
				private CtrlStyledButton ctrlCompleteOrder;
				private Label label6;
				private Label label9;
				private Label label10;
				private Label label11;
				private CtrlStyledTextBox ctrlPickRemarks;
				private CtrlStyledTextBox ctrlStyledTextBox1;
				private ImageList imageListForGreenRedLights;
				private CtrlToolbarPrintBttn bttnPrint;
				private ToolStripMenuItem printWorkOrderMenuItem;
				private ToolStripMenuItem printPickListMenuItem;
				private ToolStripMenuItem printPutAwayListMenuItem;
				private CtrlDropdownHostLocation ctrlLocation;
				private Label label42;
				private Label ctrlLblCustom3;
				private Label ctrlLblCustom2;
				private Label ctrlLblCustom1;
				private CtrlStyledTextBox ctrlCustom3;
				private CtrlStyledTextBox ctrlCustom2;
				private CtrlStyledTextBox ctrlCustom1;
				private BindingSourceForPersistentObject customFieldsBindingSource;
				private Label ctrlLblOtherCosts;
				private CtrlCurrency2 ctrlOtherCosts;
				private Label label12;
				private RenrenexDataGridView ctrlWorkOrderLineTable;
				private CtrlDropdownHostQuantity ctrlQuantity;
				private Label label4;
				private CtrlDropdownHostProduct ctrlProduct;
				private Label label5;
				private LinkLabel lnkRefreshBom;
				private ToolStripSeparator toolStripSeparator2;
				private ToolStripButton bttnCopy;
				private ToolStripButton bttnVersions;
				private ToolStripButton bttnAttachment;
				private ToolStripSplitButton bttnSticky;
				private ToolStripMenuItem addStickyToolStripMenuItem;
				private ToolStripMenuItem showHideStickiesToolStripMenuItem;
				private ToolStripSeparator toolStripSeparator3;
				private ContextMenuStrip menuOutOfStock;
				private ToolStripMenuItem createPurchaseOrderToolStripMenuItem;
				private ContextMenuStrip contextMenuComponentTree;
				private ToolStripMenuItem treeCreatePurchaseOrderMenuItem;
				private ToolStripMenuItem addItemToolStripMenuItem;
				private ToolStripMenuItem removeItemToolStripMenuItem;
				private ToolStripMenuItem showProductDetailsToolStripMenuItem;
				private ToolStripMenuItem addFToolStripMenuItem;
				private ToolStripSeparator toolStripSeparatorShowHideStickies;
				private CtrlDGVDropdownProductColumn orderNameColumn;
				private CtrlDGVDescription orderDescriptionColumn;
				private CtrlDGVDropdownQuantityColumn orderQuantityColumn;
				private CtrlDGVDropdownProductColumn pickNameColumn;
				private CtrlDGVDescription pickDescriptionColumn;
				private CtrlDGVDropdownQuantityColumn pickQuantityColumn;
				private CtrlDGVDropdownLocationColumn pickLocationColumn;
				private CtrlDGVDropdownSublocationColumn pickSublocationColumn;
				private CtrlDGVDropdownProductColumn putNameColumn;
				private CtrlDGVDescription putDescriptionColumn;
				private CtrlDGVDropdownQuantityColumn putQuantityColumn;
				private CtrlDGVDropdownLocationColumn putLocationColumn;
				private CtrlDGVDropdownSublocationColumn putSublocationColumn;
				private CtrlSplitButton ctrlAdd;
				private ContextMenuStrip contextMenuSuggestLowStock;
				private BindableToolStripMenuItem suggestItems;
			#endregion

		#endregion

		#region Global Functions

		/// <summary>
		/// The array of binding sources is built after InitializeComponent because the designer
		/// creates those sources there; before that call every entry would be null.
		/// </summary>
		public CtrlWorkOrderForm() {
			SuspendLayout();
			InitializeComponent();
			// The same black-and-white theme is applied to the order, pick and put grids.
			ColorSchemeConstants.ApplyBlackAndWhiteTheme(this.ctrlWorkOrderLineTable);
			ColorSchemeConstants.ApplyBlackAndWhiteTheme(this.ctrlPickTable);
			ColorSchemeConstants.ApplyBlackAndWhiteTheme(this.ctrlPutTable);
			// Registration happens after InitializeComponent so the option and security managers
			// can find the child controls.
			OptionControlsManager.Instance.RegisterOptionControls(this);
			SecurityManager.Instance.RegisterSecuredControls(this);
			this.BindingSources = new BindingSource[] { this.workOrderBindingSource, this.workOrderLineBindingSource, this.workOrderPickLineListBindingSource, this.workOrderPutLineListBindingSource, this.workOrderLineListBindingSource };
			ResumeLayout(false);
		}

		/// <summary>
		/// Load-time setup runs in a fixed order: data bindings, custom fields, search filters, the
		/// status list, then the column-width menus.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			SuspendLayout();

			InitializeDataBindings();
			InitCustomFields();
			InitFormatting();
			InitEntityComboBoxes();
			InitEntitySpecificUI();

			// The sticky show/hide item and its separator are hidden together, so no stray
			// separator is left in the menu.
			this.showHideStickiesToolStripMenuItem.Visible = false;
			this.toolStripSeparatorShowHideStickies.Visible = false;

			ctrlMainOrderPanel.StickyParent = this;
			// The three grids share one static barcode handler from CtrlDropdownHostProduct.
			this.ctrlWorkOrderLineTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			this.ctrlPickTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			this.ctrlPutTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			UILanguage.RegisterAndUpdateAll(this);
			// InventoryUpdated is subscribed to the process-wide notifier each time the form
			// loads.
			InventoryLocallyUpdatedNotifier.Instance.Subscribe(InventoryUpdated);
			// Fill-down covers only quantity on the order grid, but location, sublocation and
			// quantity on the pick and put grids.
			this.ctrlWorkOrderLineTable.SetFillDownColumns(new DataGridViewColumn[] { orderQuantityColumn });
			this.ctrlPickTable.SetFillDownColumns(new DataGridViewColumn[] { pickLocationColumn, pickSublocationColumn, pickQuantityColumn });
			this.ctrlPutTable.SetFillDownColumns(new DataGridViewColumn[] { putLocationColumn, putSublocationColumn, putQuantityColumn });
			ResumeLayout(false);
		}

		#endregion

		#region DataBindings
		/// <summary>
		/// Both action buttons are shown first. After that, the Visible binding on Cancel controls
		/// whether it appears, and Complete only has its Enabled state bound. The true argument
		/// turns on formatting for these bindings.
		/// </summary>
		protected void InitializeDataBindings() {
			this.ctrlCancelOrder.Show();
			this.ctrlCompleteOrder.Show();

			// Rebind on DataSource
			this.ctrlCancelOrder.DataBindings.Add("Enabled", this.workOrderBindingSource, "EnableCancelOrder", true);
			this.ctrlCancelOrder.DataBindings.Add("Visible", this.workOrderBindingSource, "ShowCancelOrder", true);
			this.ctrlCompleteOrder.DataBindings.Add("Enabled", this.workOrderBindingSource, "EnableCompleteOrder", true);
		}


		/// <summary>
		/// Each label and its text box read the same flag, so a label never shows without its
		/// field. The flags are read once, when the form loads.
		/// </summary>
		private void InitCustomFields() {
			CustomFields customFields = CustomFields.Instance;
			this.customFieldsBindingSource.DataSource = customFields;
			// Custom 1
			this.ctrlLblCustom1.Visible = customFields.WorkOrderCustom1;
			this.ctrlCustom1.Visible = customFields.WorkOrderCustom1;
			// Custom 2
			this.ctrlLblCustom2.Visible = customFields.WorkOrderCustom2;
			this.ctrlCustom2.Visible = customFields.WorkOrderCustom2;
			// Custom 3
			this.ctrlLblCustom3.Visible = customFields.WorkOrderCustom3;
			this.ctrlCustom3.Visible = customFields.WorkOrderCustom3;
		}

		/// <summary>
		/// A single criteria object is shared by all three product columns, so a change to it
		/// affects the order, pick and put grids alike. It limits searches to active stocked
		/// products and locks both filters so the user cannot widen them.
		/// </summary>
		private void InitFormatting() {
			if (DesignMode) {
				return;
			}

			DlgSearchProduct_SearchCriteria formEntityClearValues = new DlgSearchProduct_SearchCriteria();
			formEntityClearValues.Show = (int) EnumActive.Enums.Active;
			formEntityClearValues.EnableShow = false;
			formEntityClearValues.ItemType = (int) EnumItemTypeForFilters.Enums.StockedProduct;
			formEntityClearValues.EnableItemType = false;
			orderNameColumn.SearchCriteria = formEntityClearValues;
			pickNameColumn.SearchCriteria = formEntityClearValues;
			putNameColumn.SearchCriteria = formEntityClearValues;
		}

		/// <summary>
		/// Adds Save and Clear column-proportion items to the header menus of the pick and put-away
		/// grids, two items per grid.
		/// </summary>
		private void InitEntitySpecificUI() {
			ToolStripMenuItem item = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.SaveColumnProportions, "Work Order Pick Lists"), null, SavePrintedDocumentColumnWidthPickList);
			ctrlPickTable.AddColumnHeaderContextMenuStripItem(item);
			ToolStripMenuItem item2 = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.ClearColumnProportions, "Work Order Pick Lists"), null, ClearPrintedDocumentColumnWidthPickList);
			ctrlPickTable.AddColumnHeaderContextMenuStripItem(item2);
			ToolStripMenuItem item1 = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.SaveColumnProportions, "Work Order Put Away Lists"), null, SavePrintedDocumentColumnWidthPutAway);
			ctrlPutTable.AddColumnHeaderContextMenuStripItem(item1);
			ToolStripMenuItem item3 = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.ClearColumnProportions, "Work Order Put Away Lists"), null, ClearPrintedDocumentColumnWidthPutAway);
			ctrlPutTable.AddColumnHeaderContextMenuStripItem(item3);
		}

		/// <summary>
		/// The status list is assigned before ReadDataBindings so the combo box has its items when
		/// it reads its bound value.
		/// </summary>
		private void InitEntityComboBoxes() {
			this.enumWorkOrderStatusBindingSource.DataSource = EnumWorkOrderStatus.List;
			this.ctrlStatus.ReadDataBindings();
		}
		#endregion

		#region Forms Control & ToolBar Events
		/// <summary>
		/// The Enabled check makes the handler do nothing if it is reached while the button is
		/// disabled. True tells the parent that leaving the page is already authorized.
		/// </summary>
		private void bttnNew_Click(object sender, EventArgs e) {
			if (!bttnNew.Enabled) {
				return;
			}
			((CtrlWorkOrder) ParentListing).NewRecord(true);
		}

		private void bttnSave_Click(object sender, EventArgs e) {
			if (!bttnSave.Enabled) {
				return;
			}
			SaveRecord();
		}

		/// <summary>
		/// Pending edits are pushed into the bound object first, so the copy includes values that
		/// are still being typed.
		/// </summary>
		private void bttnCopy_Click(object sender, EventArgs e) {
			if (!bttnCopy.Enabled) {
				return;
			}
			EndEditToDatabinding();
			// The source is held here because after the parent creates a new record, _WorkOrder is
			// the clone target rather than the original.
			WorkOrder originalWorkOrder = this._WorkOrder;
			if (originalWorkOrder != null) {
				// If the user cancels leaving the current record, nothing is copied.
				if (ParentListing.NewRecord()== NavigationResult.OK) {
					// Clone:
					_WorkOrder.CloneFrom(originalWorkOrder);
					_WorkOrder.ResetVersion();
					// Rebind:
					RebindWorkOrder(_WorkOrder);
					// Restore IsNew:
					if (originalWorkOrder.IsNew && (!originalWorkOrder.IsDirty)) {
						_WorkOrder.MarkAsClean();
					}
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, UsageTracker.Action.Duplicate);
				}
			}
		}

		/// <summary>
		/// Version history exists only for saved records, so this does nothing for a new work
		/// order.
		/// </summary>
		private void bttnVersions_Click(object sender, EventArgs e) {
			if (!bttnVersions.Enabled) {
				return;
			}

			if (!_WorkOrder.IsNew) {
				try {
					using (FmVersion formVersion = new FmVersion(WorkOrderVersionList.GetFromStoredProcedure(_WorkOrder.WorkOrderId), ColorSchemeConstants.InventoryModuleTheme)) {
						// The dialog's result is read inside the using block, before the dialog is
						// disposed.
						formVersion.ShowDialog(this.ParentForm);
						this.VersionFormClosing(formVersion);
					}
				} catch (Exception ex) {
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Acts on the version chosen in the dialog. A selected version of 0 means cancel. Example:
		/// if selected is 5 and max is 5, the order is reloaded from storage and stays editable. If
		/// selected is 3 and max is 5, SetToVersion(3, 5) runs and the form becomes read-only.
		/// </summary>
		private void VersionFormClosing(FmVersion form) {
			int selectedVersion = form.SelectedVersion;
			int maxVersion = form.MaxVersion;
			// Else it's cancelled, we didn't do anything.
			if (selectedVersion > 0) {
				if (!AllowNavigateAway()) {
					return;
				}
				// Try to load
				ShowLoadVersionStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Work Order"));
				bool success = false;
				try {
					// If max is 0 and any version is selected, the SetToVersion branch runs and,
					// because selected is not equal to max, the form is then locked.
					if ((maxVersion > 0) && (selectedVersion == maxVersion)) {
						_WorkOrder = WorkOrder.GetWorkOrder(_WorkOrder.WorkOrderId);
					} else {
						_WorkOrder.SetToVersion(selectedVersion, maxVersion);
					}
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, UsageTracker.Action.Version);
					success = true;
				} catch (Exception ex) {
					log.Error(ex);
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
				// The form is rebound even when loading fails, so it shows whatever _WorkOrder now
				// holds. The success flag then picks the finish or error message.
				RebindWorkOrder(_WorkOrder);
				// Disable:
				if (selectedVersion != maxVersion) {
					this.bttnSave.Enabled = false;
					this.bttnSticky.Enabled = false;
					this.SetReadOnly();
				}
				this.ShowLoadVersionFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithName, new[] { "Work Order", "Order #" }, new[] { _WorkOrder.WorkOrderNumber }), LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Work Order version"), success);
			}
		}

		/// <summary>
		/// Disables the form's controls and every sticky, which is how an older version is locked.
		/// </summary>
		private void SetReadOnly() {
			this.SetEnableControls(false);
			this.ctrlMainOrderPanel.StickyManager.DisableAllStickies();
		}

		#region Bttn Close
		/// <summary>
		/// Returns to the full listing only if the user allows leaving the current record.
		/// </summary>
		private void bttnClose_Click(object sender, EventArgs e) {			
			if (!AllowNavigateAway()) {
				return;
			}
			((CtrlWorkOrder) ParentListing).Show(ShowPanel.FullListing);
		}
		#endregion

		#endregion

		#region Implementing ICtrlDetails
		public ICtrlListing ParentListing {
			get {
				return _ParentListing;
			}
			set {
				_ParentListing = value;
			}
		}

		/// <summary>
		/// Activation does not apply to this form, so calling this always throws an
		/// application-flow exception.
		/// </summary>
		public void ActivateRecord(bool isActive) {
			ApplicationFlowException.ThrowNewApplicationFlowException("Not used.  You can't activate/deactivate Count Sheet.");
		}

		/// <summary>
		/// Neither navigation nor history is pre-authorized by default.
		/// </summary>
		public NavigationResult NewRecord() {
			return NewRecord(false);
		}

		public NavigationResult NewRecord(bool preAuthorizeNavigateAway) {
			return NewRecord(preAuthorizeNavigateAway, false);
		}

		/// <summary>
		/// When preAuthorizeNavigateAway is true, the AllowNavigateAway prompt is skipped. A blank
		/// work order is then bound, with an optional "New" history entry.
		/// </summary>
		public NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) {
			if (!preAuthorizeNavigateAway && !AllowNavigateAway()) {
				return NavigationResult.Cancelled;
			}
			WorkOrder wo = WorkOrder.NewWorkOrder();
			RebindWorkOrder(wo);
			if (updateUIBackForwardButton) {
				PushCurrentTabHistoryNewWorkOrder();
			}
			// Update status bar:
			if (ParentForm != null) {
				((IFormWithStatusBar) ParentForm).ShowStatusbarText("New Work Order");
			}

			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, UsageTracker.Action.New);
			return NavigationResult.OK;
		}

		/// <summary>
		/// Binds an already loaded object. The history entry is "New" or "View" depending on
		/// whether that object is still unsaved.
		/// </summary>
		public NavigationResult ShowRecord(WorkOrder wo, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) {
			if (!preAuthorizeNavigateAway && !AllowNavigateAway()) {
				return NavigationResult.Cancelled;
			}
			RebindWorkOrder(wo);
			if (updateUIBackForwardButton) {
				if (wo.IsNew) {
					PushCurrentTabHistoryNewWorkOrder();
				} else {
					PushCurrentTabHistoryOldWorkOrder();
				}
			}
			return NavigationResult.OK;
		}

		private void PushCurrentTabHistoryNewWorkOrder() {
			FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.I_WorkOrder, FmNewRootWindow.Action.New, ((CtrlWorkOrder) ParentListing).NowShowing, null, null, LanguageHelper.GetResource("New Work Order"), FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.I_WorkOrder));
		}

		/// <summary>
		/// Reads the id and number from _WorkOrder, so it must run after rebinding or it records
		/// the previous order.
		/// </summary>
		private void PushCurrentTabHistoryOldWorkOrder() {
			FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.I_WorkOrder, FmNewRootWindow.Action.View, ((CtrlWorkOrder) ParentListing).NowShowing, _WorkOrder.WorkOrderId, null, LanguageHelper.GetResource("Work Order") + " - " + LanguageHelper.GetResource("Work Order #") + _WorkOrder.WorkOrderNumber, FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.I_WorkOrder));
		}

		public NavigationResult ShowRecord(int id) {
			return ShowRecord(id, false);
		}

		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway) {
			return ShowRecord(id, preAuthorizeNavigateAway, false);
		}

		/// <summary>
		/// Loads by id inside a try block. For example, if GetWorkOrder(42) throws, the error is
		/// logged and a blank new work order is bound instead. The error message is then shown, no
		/// history is pushed and Failed is returned.
		/// </summary>
		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) {
			if (!preAuthorizeNavigateAway && !AllowNavigateAway()) {
				return NavigationResult.Cancelled;
			}
			ShowLoadRecordStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Work Order"));
			WorkOrder wo;
			bool success = false;
			try {
				wo = WorkOrder.GetWorkOrder(id);
				success = true;
			} catch (Exception ex) {
				log.Error(ex);
				wo = WorkOrder.NewWorkOrder();
			}
			RebindWorkOrder(wo);
			// The finish message uses the number of whatever is now bound, which after a failure
			// is the blank order's number.
			this.ShowLoadRecordFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithName, new[] { "Work Order", "Order #" }, new[] { _WorkOrder.WorkOrderNumber }), LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Work Order"), success);
			if (success) {
				if (updateUIBackForwardButton) {
					PushCurrentTabHistoryOldWorkOrder();
				}
				return NavigationResult.OK;
			} else {
				return NavigationResult.Failed;
			}
		}
		#endregion

		#region ICtrlDetails (Save) Event

		/// <summary>
		/// The default save runs no pre-save operation, passes no parameter and uses the form's
		/// standard messages.
		/// </summary>
		public BaseUserControl.SaveStatus SaveRecord() {
			return SaveRecord(null, null, CtrlWorkOrderForm.DefaultSaveMessages);
		}
		public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages) {
			// The negative-inventory setting is read from company preferences at each save rather
			// than held by the form.
			return SaveRecord(op, opParameter, saveMessages, CompanyPreferences.Instance.AllowNegativeInventory);
		}
		#endregion
	}
}

/*
 * Builds the vendor editing control: a horizontal split container whose fixed 23-pixel top panel
 * holds the toolbar and whose bottom panel holds four bottom-aligned tabs for vendor info, extra
 * custom fields, vendor products and order history. Field controls bind to vendorBindingSource,
 * custom-field captions bind to customFieldsBindingSource, and the two grids bind to their own
 * list sources. Every binding source's DataSource is a type, which gives the bindings their
 * property schema; the controls show data only once an instance or list is assigned to those
 * sources. Layout stays suspended and the sources stay in BeginInit until all properties are set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.Drawing;
using System.Collections.Generic;
using Csla;
using System.Drawing.Drawing2D;


namespace Renrenex.Rapid.Module {
	public partial class CtrlVendorForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject {

		#region Initialize

		/// <summary>
		/// Builds the toolbar, four tabs and their bindings; layout is suspended and binding
		/// sources held in BeginInit until every property is set, then resumed.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlVendorForm));
			Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip55 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip56 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip57 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip58 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip59 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip60 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip61 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip62 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip63 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip64 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip65 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
			Renrenex.Rapid.Base.ModuleTheme moduleTheme1 = new Renrenex.Rapid.Base.ModuleTheme();
			Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip74 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip75 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip76 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip77 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip78 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip79 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip80 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip81 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip82 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip83 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip84 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip85 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip86 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip87 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip88 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip89 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip90 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip91 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip92 = new Skybound.VisualTips.VisualTip();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			Skybound.VisualTips.VisualTip visualTip93 = new Skybound.VisualTips.VisualTip();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			Skybound.VisualTips.VisualTip visualTip94 = new Skybound.VisualTips.VisualTip();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			Skybound.VisualTips.VisualTip visualTip95 = new Skybound.VisualTips.VisualTip();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			Skybound.VisualTips.VisualTip visualTip96 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip97 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip98 = new Skybound.VisualTips.VisualTip();
			this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
			this.bttnNew = new System.Windows.Forms.ToolStripButton();
			this.bttnSave = new System.Windows.Forms.ToolStripButton();
			this.bttnPrint = new System.Windows.Forms.ToolStripSplitButton();
			this.bttnPrint_VendorInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.currentInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bttnPrint_VendorTransactionHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bttnClose = new System.Windows.Forms.ToolStripButton();
			this.bttnExport = new System.Windows.Forms.ToolStripButton();
			this.bttnCopySplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.copyVendorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyCustomerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bttnVersions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bttnDeactivate = new System.Windows.Forms.ToolStripButton();
			this.bttnAttachment = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctrlTab = new Renrenex.Rapid.Base.CtrlStyledTab();
			this.tabPage1 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
			this.ctrlBalance = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.vendorBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.ctrlCurrencyId1 = new Renrenex.Rapid.Base.CtrlCurrencyId();
			this.ctrlCarrier = new Renrenex.Rapid.Base.CtrlReferenceTable();
			this.lblCarrier = new System.Windows.Forms.Label();
			this.lblCustomInfo = new System.Windows.Forms.Label();
			this.ctrlAddressBttn = new Renrenex.Rapid.Base.CtrlSplitButton();
			this.ctrlAddressContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.businessAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.addAnotherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCurrentAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label18 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.textBox20 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.ctrlAddCustomFields = new System.Windows.Forms.LinkLabel();
			this.label64 = new System.Windows.Forms.Label();
			this.ctrlCustom5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label63 = new System.Windows.Forms.Label();
			this.ctrlLblCustom5 = new System.Windows.Forms.Label();
			this.customFieldsBindingSource = new Renrenex.Rapid.Base.BindingSourceForPersistentObject(this.components);
			this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCustom4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.textBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlLblCustom4 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.ctrlOrderTaxCode = new Renrenex.Rapid.Base.CtrlEntityComboBox();
			this.textBox17 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox18 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlAddress1 = new Renrenex.Rapid.Base.CtrlAddress();
			this.label58 = new System.Windows.Forms.Label();
			this.ctrlPaymentTerms = new Renrenex.Rapid.Base.CtrlEntityComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlLblCustom1 = new System.Windows.Forms.Label();
			this.ctrlLblCustom3 = new System.Windows.Forms.Label();
			this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlLblCustom2 = new System.Windows.Forms.Label();
			this.tabPage4 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
			this.ctrlCustomInfoHeader = new System.Windows.Forms.Label();
			this.ctrlCustom10 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlLblCustom10 = new System.Windows.Forms.Label();
			this.ctrlLblCustom6 = new System.Windows.Forms.Label();
			this.ctrlCustom9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCustom6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlLblCustom9 = new System.Windows.Forms.Label();
			this.ctrlLblCustom7 = new System.Windows.Forms.Label();
			this.ctrlCustom8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCustom7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlLblCustom8 = new System.Windows.Forms.Label();
			this.tabPage3 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
			this.ctrlVendorProductsTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
			this.vendorProductsNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
			this.vendorProductsDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
			this.vendorProductsVendorProductCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
			this.vendorProductsCostColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
			this.vendorItemListBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabPage2 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
			this.ctrlOrderHistoryTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
			this.orderNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.orderDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.orderStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.orderTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.amountPaidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paymentBalanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.vendorPurchaseOrderListBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlTableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vendorAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
			this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel1).SuspendLayout();
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel2).SuspendLayout();
			((System.Windows.Forms.Control)ctrlToptoolbarSplitPanel).SuspendLayout();
			((System.Windows.Forms.Control)ctrlFormToolbar).SuspendLayout();
			((System.Windows.Forms.Control)ctrlTab).SuspendLayout();
			((System.Windows.Forms.Control)tabPage1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)vendorBindingSource).BeginInit();
			((System.Windows.Forms.Control)ctrlAddressContextMenuStrip).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)customFieldsBindingSource).BeginInit();
			((System.Windows.Forms.Control)tabPage4).SuspendLayout();
			((System.Windows.Forms.Control)tabPage3).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ctrlVendorProductsTable).BeginInit();
			((System.ComponentModel.ISupportInitialize)vendorProductsDescriptionColumn).BeginInit();
			((System.ComponentModel.ISupportInitialize)vendorProductsCostColumn).BeginInit();
			((System.ComponentModel.ISupportInitialize)vendorItemListBindingSource).BeginInit();
			((System.Windows.Forms.Control)tabPage2).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ctrlOrderHistoryTable).BeginInit();
			((System.ComponentModel.ISupportInitialize)vendorPurchaseOrderListBindingSource).BeginInit();
			((System.Windows.Forms.Control)ctrlTableContextMenuStrip).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)vendorAddressBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)errorProvider2).BeginInit();
			((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
			this.SuspendLayout();
			//
			// ctrlToptoolbarSplitPanel
			//
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).IsSplitterFixed = true;
			((System.Windows.Forms.Control)ctrlToptoolbarSplitPanel).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)ctrlToptoolbarSplitPanel).Name = "ctrlToptoolbarSplitPanel";
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// ctrlToptoolbarSplitPanel.Panel1
			//
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel1).Controls.Add((System.Windows.Forms.Control)ctrlFormToolbar);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel1, visualTip1);
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel1MinSize = 23;
			//
			// ctrlToptoolbarSplitPanel.Panel2
			//
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel2).Controls.Add((System.Windows.Forms.Control)ctrlTab);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel2, visualTip2);
			((System.Windows.Forms.Control)ctrlToptoolbarSplitPanel).Size = new System.Drawing.Size(750, 625);
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).SplitterDistance = 23;
			((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).SplitterWidth = 1;
			((System.Windows.Forms.Control)ctrlToptoolbarSplitPanel).TabIndex = 1;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlToptoolbarSplitPanel, visualTip3);
			//
			// ctrlFormToolbar
			//
			ctrlFormToolbar.BackColor = System.Drawing.Color.Transparent;
			ctrlFormToolbar.GripMargin = new System.Windows.Forms.Padding(0);
			ctrlFormToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			ctrlFormToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnNew,
            this.bttnSave,
            this.bttnPrint,
            this.toolStripSeparator1,
            this.bttnClose,
            this.bttnExport,
            this.bttnCopySplitButton,
            this.bttnVersions,
            this.toolStripSeparator2,
            this.bttnDeactivate,
            this.bttnAttachment,
            this.toolStripDropDownButton1});
			((System.Windows.Forms.Control)ctrlFormToolbar).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)ctrlFormToolbar).Name = "ctrlFormToolbar";
			((System.Windows.Forms.Control)ctrlFormToolbar).Padding = new System.Windows.Forms.Padding(0);
			ctrlFormToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			((System.Windows.Forms.Control)ctrlFormToolbar).Size = new System.Drawing.Size(750, 25);
			((System.Windows.Forms.Control)ctrlFormToolbar).TabIndex = 0;
			((System.Windows.Forms.Control)ctrlFormToolbar).Text = "toolStrip1";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlFormToolbar, visualTip4);
			//
			// bttnNew
			//
			bttnNew.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnNew).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnNew).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
			((System.Windows.Forms.ToolStripItem)bttnNew).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnNew).Name = "bttnNew";
			((System.Windows.Forms.ToolStripItem)bttnNew).Size = new System.Drawing.Size(51, 22);
			((System.Windows.Forms.ToolStripItem)bttnNew).Text = "New";
			visualTip5.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
			visualTip5.Text = "Create a new vendor.";
			visualTip5.Title = "New Vendor  (Ctrl+N)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnNew, visualTip5);
			((System.Windows.Forms.ToolStripItem)bttnNew).Click += new System.EventHandler(this.bttnNew_Click);
			//
			// bttnSave
			//
			bttnSave.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnSave).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnSave).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
			((System.Windows.Forms.ToolStripItem)bttnSave).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnSave).Name = "bttnSave";
			((System.Windows.Forms.ToolStripItem)bttnSave).Size = new System.Drawing.Size(51, 22);
			((System.Windows.Forms.ToolStripItem)bttnSave).Text = "Save";
			visualTip6.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
			visualTip6.Text = "Save the current vendor information.";
			visualTip6.Title = "Save Vendor  (Ctrl+S)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnSave, visualTip6);
			((System.Windows.Forms.ToolStripItem)bttnSave).Click += new System.EventHandler(this.bttnSave_Click);
			//
			// bttnPrint
			//
			bttnPrint.AutoToolTip = false;
			((System.Windows.Forms.ToolStripDropDownItem)bttnPrint).DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnPrint_VendorInfo,
            this.currentInventoryToolStripMenuItem,
            this.bttnPrint_VendorTransactionHistory});
			((System.Windows.Forms.ToolStripItem)bttnPrint).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnPrint).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
			((System.Windows.Forms.ToolStripItem)bttnPrint).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnPrint).Name = "bttnPrint";
			((System.Windows.Forms.ToolStripItem)bttnPrint).Size = new System.Drawing.Size(64, 22);
			((System.Windows.Forms.ToolStripItem)bttnPrint).Text = "Print";
			((System.Windows.Forms.ToolStripItem)bttnPrint).Visible = false;
			visualTip7.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
			visualTip7.Text = "Print the information related to this vendor.";
			visualTip7.Title = "Print Vendor Information  (Ctrl+P)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnPrint, visualTip7);
			//
			// bttnPrint_VendorInfo
			//
			((System.Windows.Forms.ToolStripItem)bttnPrint_VendorInfo).Name = "bttnPrint_VendorInfo";
			((System.Windows.Forms.ToolStripItem)bttnPrint_VendorInfo).Size = new System.Drawing.Size(177, 22);
			((System.Windows.Forms.ToolStripItem)bttnPrint_VendorInfo).Text = "Vendor Info";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnPrint_VendorInfo, visualTip8);
			//
			// currentInventoryToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)currentInventoryToolStripMenuItem).Name = "currentInventoryToolStripMenuItem";
			((System.Windows.Forms.ToolStripItem)currentInventoryToolStripMenuItem).Size = new System.Drawing.Size(177, 22);
			((System.Windows.Forms.ToolStripItem)currentInventoryToolStripMenuItem).Text = "Current Inventory";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)currentInventoryToolStripMenuItem, visualTip9);
			//
			// bttnPrint_VendorTransactionHistory
			//
			((System.Windows.Forms.ToolStripItem)bttnPrint_VendorTransactionHistory).Name = "bttnPrint_VendorTransactionHistory";
			((System.Windows.Forms.ToolStripItem)bttnPrint_VendorTransactionHistory).Size = new System.Drawing.Size(177, 22);
			((System.Windows.Forms.ToolStripItem)bttnPrint_VendorTransactionHistory).Text = "Transaction History";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnPrint_VendorTransactionHistory, visualTip10);
			//
			// toolStripSeparator1
			//
			((System.Windows.Forms.ToolStripItem)toolStripSeparator1).Name = "toolStripSeparator1";
			((System.Windows.Forms.ToolStripItem)toolStripSeparator1).Size = new System.Drawing.Size(6, 25);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)toolStripSeparator1, visualTip11);
			//
			// bttnClose
			//
			((System.Windows.Forms.ToolStripItem)bttnClose).Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			bttnClose.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnClose).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnClose).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
			((System.Windows.Forms.ToolStripItem)bttnClose).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnClose).Name = "bttnClose";
			((System.Windows.Forms.ToolStripItem)bttnClose).Size = new System.Drawing.Size(56, 22);
			((System.Windows.Forms.ToolStripItem)bttnClose).Text = "Close";
			visualTip12.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
			visualTip12.Text = "Close this Vendor and switch back to the listing.";
			visualTip12.Title = "Close Vendor";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnClose, visualTip12);
			((System.Windows.Forms.ToolStripItem)bttnClose).Click += new System.EventHandler(this.bttnClose_Click);
			//
			// bttnExport
			//
			bttnExport.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnExport).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnExport).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
			((System.Windows.Forms.ToolStripItem)bttnExport).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnExport).Name = "bttnExport";
			((System.Windows.Forms.ToolStripItem)bttnExport).Size = new System.Drawing.Size(60, 22);
			((System.Windows.Forms.ToolStripItem)bttnExport).Text = "Export";
			((System.Windows.Forms.ToolStripItem)bttnExport).Visible = false;
			visualTip13.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
			visualTip13.Text = "Export documents to other formats such as PDF, Excel, and Word.";
			visualTip13.Title = "Export Documents  (Ctrl+E)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnExport, visualTip13);
			((System.Windows.Forms.ToolStripItem)bttnExport).Click += new System.EventHandler(this.bttnExport_Click);
			//
			// bttnCopySplitButton
			//
			bttnCopySplitButton.AutoToolTip = false;
			((System.Windows.Forms.ToolStripDropDownItem)bttnCopySplitButton).DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyVendorMenuItem,
            this.copyCustomerMenuItem});
			((System.Windows.Forms.ToolStripItem)bttnCopySplitButton).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnCopySplitButton).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
			((System.Windows.Forms.ToolStripItem)bttnCopySplitButton).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnCopySplitButton).Name = "bttnCopySplitButton";
			((System.Windows.Forms.ToolStripItem)bttnCopySplitButton).Size = new System.Drawing.Size(67, 22);
			((System.Windows.Forms.ToolStripItem)bttnCopySplitButton).Text = "Copy";
			visualTip14.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
			visualTip14.Text = "Create a new sales order with the exact same information as this current sales or" +
				"der.";
			visualTip14.Title = "Copy Sales Order  (Ctrl+D)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnCopySplitButton, visualTip14);
			this.bttnCopySplitButton.ButtonClick += new System.EventHandler(this.bttnCopySplitButton_ButtonClick);
			//
			// copyVendorMenuItem
			//
			((System.Windows.Forms.ToolStripItem)copyVendorMenuItem).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)copyVendorMenuItem).Name = "copyVendorMenuItem";
			((System.Windows.Forms.ToolStripItem)copyVendorMenuItem).Size = new System.Drawing.Size(163, 22);
			((System.Windows.Forms.ToolStripItem)copyVendorMenuItem).Text = "Copy &Vendor";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)copyVendorMenuItem, visualTip15);
			((System.Windows.Forms.ToolStripItem)copyVendorMenuItem).Click += new System.EventHandler(this.copyVendorMenuItem_Click);
			//
			// copyCustomerMenuItem
			//
			((System.Windows.Forms.ToolStripItem)copyCustomerMenuItem).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)copyCustomerMenuItem).Name = "copyCustomerMenuItem";
			((System.Windows.Forms.ToolStripItem)copyCustomerMenuItem).Size = new System.Drawing.Size(163, 22);
			((System.Windows.Forms.ToolStripItem)copyCustomerMenuItem).Text = "Create &Customer";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)copyCustomerMenuItem, visualTip16);
			((System.Windows.Forms.ToolStripItem)copyCustomerMenuItem).Click += new System.EventHandler(this.copyCustomerMenuItem_Click);
			//
			// bttnVersions
			//
			bttnVersions.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnVersions).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnVersions).Image = ((System.Drawing.Image)(resources.GetObject("bttnVersions.Image")));
			((System.Windows.Forms.ToolStripItem)bttnVersions).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnVersions).Name = "bttnVersions";
			((System.Windows.Forms.ToolStripItem)bttnVersions).Size = new System.Drawing.Size(66, 22);
			((System.Windows.Forms.ToolStripItem)bttnVersions).Text = "Version";
			visualTip17.Image = ((System.Drawing.Image)(resources.GetObject("visualTip13.Image")));
			visualTip17.Text = "Look at older versions of this vendor.";
			visualTip17.Title = "Older Versions  (Ctrl+R)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnVersions, visualTip17);
			((System.Windows.Forms.ToolStripItem)bttnVersions).Click += new System.EventHandler(this.bttnVersions_Click);
			//
			// toolStripSeparator2
			//
			((System.Windows.Forms.ToolStripItem)toolStripSeparator2).Name = "toolStripSeparator2";
			((System.Windows.Forms.ToolStripItem)toolStripSeparator2).Size = new System.Drawing.Size(6, 25);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)toolStripSeparator2, visualTip18);
			//
			// bttnDeactivate
			//
			bttnDeactivate.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).Name = "bttnDeactivate";
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).Size = new System.Drawing.Size(82, 22);
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).Text = "Deactivate";
			visualTip19.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
			visualTip19.Text = "Deactivate this vendor so that it will not be shown in other screens such as Sale" +
				"s Order.  Deactivated vendors can be reactivated again in the future.";
			visualTip19.Title = "Deactivate/Reactivate Vendor  (Ctrl+T)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnDeactivate, visualTip19);
			((System.Windows.Forms.ToolStripItem)bttnDeactivate).Click += new System.EventHandler(this.bttnDeactivate_Click);
			//
			// bttnAttachment
			//
			bttnAttachment.AutoToolTip = false;
			((System.Windows.Forms.ToolStripItem)bttnAttachment).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.ToolStripItem)bttnAttachment).Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
			((System.Windows.Forms.ToolStripItem)bttnAttachment).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)bttnAttachment).Name = "bttnAttachment";
			((System.Windows.Forms.ToolStripItem)bttnAttachment).Size = new System.Drawing.Size(90, 22);
			((System.Windows.Forms.ToolStripItem)bttnAttachment).Text = "Attachment";
			visualTip20.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
			visualTip20.Text = "Add attachment files to this vendor.";
			visualTip20.Title = "Add Attachments  (Ctrl+M)";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)bttnAttachment, visualTip20);
			((System.Windows.Forms.ToolStripItem)bttnAttachment).Click += new System.EventHandler(this.bttnAttachment_Click);
			//
			// toolStripDropDownButton1
			//
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			((System.Windows.Forms.ToolStripDropDownItem)toolStripDropDownButton1).DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.activateToolStripMenuItem,
            this.printToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.duplicateToolStripMenuItem,
            this.versionsToolStripMenuItem,
            this.addAttachmentToolStripMenuItem});
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).ImageTransparentColor = System.Drawing.Color.Magenta;
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).Name = "toolStripDropDownButton1";
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).Size = new System.Drawing.Size(13, 22);
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).Text = "toolStripDropDownButton1";
			((System.Windows.Forms.ToolStripItem)toolStripDropDownButton1).Visible = false;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)toolStripDropDownButton1, visualTip21);
			//
			// newToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)newToolStripMenuItem).Name = "newToolStripMenuItem";
			newToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			((System.Windows.Forms.ToolStripItem)newToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)newToolStripMenuItem).Text = "New";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)newToolStripMenuItem, visualTip22);
			newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			//
			// saveToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)saveToolStripMenuItem).Name = "saveToolStripMenuItem";
			saveToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			((System.Windows.Forms.ToolStripItem)saveToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)saveToolStripMenuItem).Text = "Save";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)saveToolStripMenuItem, visualTip23);
			saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			//
			// activateToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)activateToolStripMenuItem).Name = "activateToolStripMenuItem";
			activateToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			((System.Windows.Forms.ToolStripItem)activateToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)activateToolStripMenuItem).Text = "Activate";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)activateToolStripMenuItem, visualTip24);
			activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
			//
			// printToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)printToolStripMenuItem).Name = "printToolStripMenuItem";
			printToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			((System.Windows.Forms.ToolStripItem)printToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)printToolStripMenuItem).Text = "Print";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)printToolStripMenuItem, visualTip25);
			printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			//
			// exportToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)exportToolStripMenuItem).Name = "exportToolStripMenuItem";
			exportToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			((System.Windows.Forms.ToolStripItem)exportToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)exportToolStripMenuItem).Text = "Export";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)exportToolStripMenuItem, visualTip26);
			//
			// duplicateToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)duplicateToolStripMenuItem).Name = "duplicateToolStripMenuItem";
			duplicateToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			((System.Windows.Forms.ToolStripItem)duplicateToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)duplicateToolStripMenuItem).Text = "Copy";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)duplicateToolStripMenuItem, visualTip27);
			duplicateToolStripMenuItem.Click += new System.EventHandler(this.duplicateToolStripMenuItem_Click);
			//
			// versionsToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)versionsToolStripMenuItem).Name = "versionsToolStripMenuItem";
			versionsToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			((System.Windows.Forms.ToolStripItem)versionsToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)versionsToolStripMenuItem).Text = "Versions";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)versionsToolStripMenuItem, visualTip28);
			versionsToolStripMenuItem.Click += new System.EventHandler(this.versionsToolStripMenuItem_Click);
			//
			// addAttachmentToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)addAttachmentToolStripMenuItem).Name = "addAttachmentToolStripMenuItem";
			addAttachmentToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
			((System.Windows.Forms.ToolStripItem)addAttachmentToolStripMenuItem).Size = new System.Drawing.Size(207, 22);
			((System.Windows.Forms.ToolStripItem)addAttachmentToolStripMenuItem).Text = "Add Attachment";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)addAttachmentToolStripMenuItem, visualTip29);
			addAttachmentToolStripMenuItem.Click += new System.EventHandler(this.addAttachmentToolStripMenuItem_Click);
			//
			// ctrlTab
			//
			ctrlTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			ctrlTab.BorderColor = System.Drawing.Color.DarkGray;
			((System.Windows.Forms.Control)ctrlTab).Controls.Add((System.Windows.Forms.Control)tabPage1);
			((System.Windows.Forms.Control)ctrlTab).Controls.Add((System.Windows.Forms.Control)tabPage4);
			((System.Windows.Forms.Control)ctrlTab).Controls.Add((System.Windows.Forms.Control)tabPage3);
			((System.Windows.Forms.Control)ctrlTab).Controls.Add((System.Windows.Forms.Control)tabPage2);
			((System.Windows.Forms.Control)ctrlTab).Dock = System.Windows.Forms.DockStyle.Fill;
			ctrlTab.DontSlantMiddle = false;
			((System.Windows.Forms.TabControl)ctrlTab).ItemSize = new System.Drawing.Size(145, 26);
			ctrlTab.LeftSpacing = 0;
			((System.Windows.Forms.Control)ctrlTab).Location = new System.Drawing.Point(0, 0);
			ctrlTab.myBackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.Control)ctrlTab).Name = "ctrlTab";
			((System.Windows.Forms.TabControl)ctrlTab).SelectedIndex = 0;
			((System.Windows.Forms.Control)ctrlTab).Size = new System.Drawing.Size(750, 601);
			((System.Windows.Forms.TabControl)ctrlTab).SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			ctrlTab.TabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlTab).TabIndex = 0;
			ctrlTab.TabSlant = 2;
			((System.Windows.Forms.Control)ctrlTab).TabStop = false;
			ctrlTab.TabTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			ctrlTab.TabTextHAlignment = System.Drawing.StringAlignment.Near;
			ctrlTab.TabTextVAlignment = System.Drawing.StringAlignment.Center;
			ctrlTab.TagPageSelectedColor = System.Drawing.Color.White;
			ctrlTab.TagPageUnselectedColor = System.Drawing.Color.LightGray;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlTab, visualTip30);
			//
			// tabPage1
			//
			((System.Windows.Forms.Control)tabPage1).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlBalance);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label4);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCurrencyId1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCarrier);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)lblCarrier);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)lblCustomInfo);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlAddressBttn);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label18);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label15);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label7);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label13);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)textBox1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label12);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label67);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlStyledTextBox1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)textBox20);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label3);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label65);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlAddCustomFields);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label64);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCustom5);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label63);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom5);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)textBox2);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCustom4);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)textBox3);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom4);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label60);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlOrderTaxCode);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)textBox17);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label2);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)textBox18);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlAddress1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label58);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlPaymentTerms);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)label1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCustom3);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom3);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCustom1);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlCustom2);
			((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom2);
			((System.Windows.Forms.TabPage)tabPage1).ImageKey = "db.ico";
			((System.Windows.Forms.TabPage)tabPage1).Location = new System.Drawing.Point(4, 4);
			((System.Windows.Forms.Control)tabPage1).Name = "tabPage1";
			((System.Windows.Forms.Control)tabPage1).Size = new System.Drawing.Size(742, 567);
			tabPage1.TabFont = null;
			((System.Windows.Forms.TabPage)tabPage1).TabIndex = 0;
			tabPage1.TabTextAlignment = null;
			tabPage1.TabWidth = null;
			((System.Windows.Forms.Control)tabPage1).Text = "Vendor Info";
			tabPage1.UseVisualStyleBackColor = true;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)tabPage1, visualTip31);
			//
			// ctrlBalance
			//
			ctrlBalance.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlBalance).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlBalance.ConvertEnterToTab = true;
			ctrlBalance.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlBalance).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Balance", true));
			((System.Windows.Forms.Control)ctrlBalance).Location = new System.Drawing.Point(158, 68);
			((System.Windows.Forms.Control)ctrlBalance).Margin = new System.Windows.Forms.Padding(5);
			((System.Windows.Forms.Control)ctrlBalance).Name = "ctrlBalance";
			((System.Windows.Forms.TextBoxBase)ctrlBalance).ReadOnly = true;
			((System.Windows.Forms.Control)ctrlBalance).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlBalance).TabIndex = 395;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlBalance, visualTip32);
			//
			// vendorBindingSource
			//
			this.vendorBindingSource.DataSource = typeof(Renrenex.Rapid.Module.Vendor);
			//
			// label4
			//
			((System.Windows.Forms.Control)label4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label4).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label4).Location = new System.Drawing.Point(394, 303);
			((System.Windows.Forms.Control)label4).Name = "label4";
			((System.Windows.Forms.Control)label4).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label4).TabIndex = 394;
			((System.Windows.Forms.Control)label4).Text = "Currency";
			visualTip33.Text = "This is the currency the vendor usually charges you in.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label4, visualTip33);
			//
			// ctrlCurrencyId1
			//
			ctrlCurrencyId1.AutoAdjustItemHeight = false;
			ctrlCurrencyId1.BorderColor = System.Drawing.Color.LightGray;
			ctrlCurrencyId1.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCurrencyId1).DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.vendorBindingSource, "CurrencyId", true));
			ctrlCurrencyId1.DisplayMember = "Description";
			ctrlCurrencyId1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ctrlCurrencyId1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ctrlCurrencyId1.FormattingEnabled = true;
			((System.Windows.Forms.Control)ctrlCurrencyId1).Location = new System.Drawing.Point(522, 300);
			((System.Windows.Forms.Control)ctrlCurrencyId1).Name = "ctrlCurrencyId1";
			ctrlCurrencyId1.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			ctrlCurrencyId1.SeparatorMargin = 1;
			ctrlCurrencyId1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			ctrlCurrencyId1.SeparatorWidth = 1;
			((System.Windows.Forms.Control)ctrlCurrencyId1).Size = new System.Drawing.Size(187, 21);
			((System.Windows.Forms.Control)ctrlCurrencyId1).TabIndex = 393;
			ctrlCurrencyId1.ValueMember = "CurrencyId";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCurrencyId1, visualTip34);
			//
			// ctrlCarrier
			//
			ctrlCarrier.AutoAdjustItemHeight = false;
			ctrlCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			ctrlCarrier.BorderColor = System.Drawing.Color.LightGray;
			ctrlCarrier.ConvertEnterToTabForDialogs = false;
			ctrlCarrier.Coordinator = null;
			((System.Windows.Forms.Control)ctrlCarrier).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "DefaultCarrier", true));
			ctrlCarrier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ctrlCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			((System.Windows.Forms.Control)ctrlCarrier).Location = new System.Drawing.Point(522, 275);
			ctrlCarrier.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
			((System.Windows.Forms.Control)ctrlCarrier).Name = "ctrlCarrier";
			ctrlCarrier.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			ctrlCarrier.SeparatorMargin = 1;
			ctrlCarrier.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			ctrlCarrier.SeparatorWidth = 1;
			((System.Windows.Forms.Control)ctrlCarrier).Size = new System.Drawing.Size(187, 21);
			((System.Windows.Forms.Control)ctrlCarrier).TabIndex = 11;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCarrier, visualTip35);
			//
			// lblCarrier
			//
			((System.Windows.Forms.Control)lblCarrier).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)lblCarrier).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)lblCarrier).Location = new System.Drawing.Point(394, 278);
			((System.Windows.Forms.Control)lblCarrier).Name = "lblCarrier";
			((System.Windows.Forms.Control)lblCarrier).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)lblCarrier).TabIndex = 310;
			((System.Windows.Forms.Control)lblCarrier).Text = "Carrier";
			visualTip36.Text = "This is the shipping carrier that the vendor typically uses to ship to you.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)lblCarrier, visualTip36);
			//
			// lblCustomInfo
			//
			((System.Windows.Forms.Control)lblCustomInfo).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)lblCustomInfo).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)lblCustomInfo).Location = new System.Drawing.Point(390, 379);
			((System.Windows.Forms.Control)lblCustomInfo).Name = "lblCustomInfo";
			((System.Windows.Forms.Control)lblCustomInfo).Size = new System.Drawing.Size(320, 21);
			((System.Windows.Forms.Control)lblCustomInfo).TabIndex = 301;
			((System.Windows.Forms.Control)lblCustomInfo).Text = "Custom Info";
			visualTip37.Font = new System.Drawing.Font("Arial", 9F);
			visualTip37.Text = "A few customizable fields you have set up for vendors.  You can change these by c" +
				"licking Add Custom Fields below.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)lblCustomInfo, visualTip37);
			//
			// ctrlAddressBttn
			//
			ctrlAddressBttn.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlAddressBttn).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			ctrlAddressBttn.ClickedImage = "Clicked";
			((System.Windows.Forms.Control)ctrlAddressBttn).ContextMenuStrip = this.ctrlAddressContextMenuStrip;
			ctrlAddressBttn.DisabledImage = "Disabled";
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ctrlAddressBttn.FocusedImage = "Focused";
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).Font = new System.Drawing.Font("Arial", 9F);
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			ctrlAddressBttn.HoverImage = "Hover";
			((System.Windows.Forms.ButtonBase)ctrlAddressBttn).ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			((System.Windows.Forms.ButtonBase)ctrlAddressBttn).ImageKey = "Normal";
			((System.Windows.Forms.Control)ctrlAddressBttn).Location = new System.Drawing.Point(397, 45);
			((System.Windows.Forms.Control)ctrlAddressBttn).Name = "ctrlAddressBttn";
			ctrlAddressBttn.NormalImage = "Normal";
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).OverriddenSize = new System.Drawing.Size(312, 21);
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).Size = new System.Drawing.Size(312, 21);
			((System.Windows.Forms.Control)ctrlAddressBttn).TabIndex = 2;
			((System.Windows.Forms.Control)ctrlAddressBttn).Text = "Additional Address 99";
			((System.Windows.Forms.ButtonBase)ctrlAddressBttn).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			((System.Windows.Forms.ButtonBase)ctrlAddressBttn).TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			((Renrenex.Rapid.Base.CtrlStyledButton)ctrlAddressBttn).UseVisualStyleBackColor = true;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlAddressBttn, visualTip38);
			((System.Windows.Forms.Control)ctrlAddressBttn).Click += new System.EventHandler(this.ctrlAddressBttn_ButtonClick);
			//
			// ctrlAddressContextMenuStrip
			//
			ctrlAddressContextMenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
			((System.Windows.Forms.Control)ctrlAddressContextMenuStrip).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ctrlAddressContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.businessAddressToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripSeparator3,
            this.addAnotherToolStripMenuItem,
            this.deleteCurrentAddressToolStripMenuItem});
			((System.Windows.Forms.Control)ctrlAddressContextMenuStrip).Name = "ctrlAddressContextMenuStrip";
			((System.Windows.Forms.ToolStrip)ctrlAddressContextMenuStrip).RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			((System.Windows.Forms.Control)ctrlAddressContextMenuStrip).Size = new System.Drawing.Size(203, 82);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlAddressContextMenuStrip, visualTip39);
			//
			// businessAddressToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)businessAddressToolStripMenuItem).Name = "businessAddressToolStripMenuItem";
			((System.Windows.Forms.ToolStripItem)businessAddressToolStripMenuItem).Size = new System.Drawing.Size(202, 22);
			((System.Windows.Forms.ToolStripItem)businessAddressToolStripMenuItem).Text = "Business Address";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)businessAddressToolStripMenuItem, visualTip40);
			this.businessAddressToolStripMenuItem.Click += new System.EventHandler(this.businessAddressToolStripMenuItem_Click);
			//
			// toolStripSeparator4
			//
			((System.Windows.Forms.ToolStripItem)toolStripSeparator4).Name = "toolStripSeparator4";
			((System.Windows.Forms.ToolStripItem)toolStripSeparator4).Size = new System.Drawing.Size(199, 6);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)toolStripSeparator4, visualTip41);
			//
			// toolStripSeparator3
			//
			((System.Windows.Forms.ToolStripItem)toolStripSeparator3).Name = "toolStripSeparator3";
			((System.Windows.Forms.ToolStripItem)toolStripSeparator3).Size = new System.Drawing.Size(199, 6);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)toolStripSeparator3, visualTip42);
			//
			// addAnotherToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)addAnotherToolStripMenuItem).Name = "addAnotherToolStripMenuItem";
			((System.Windows.Forms.ToolStripItem)addAnotherToolStripMenuItem).Size = new System.Drawing.Size(202, 22);
			((System.Windows.Forms.ToolStripItem)addAnotherToolStripMenuItem).Text = "Add New Address";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)addAnotherToolStripMenuItem, visualTip43);
			this.addAnotherToolStripMenuItem.Click += new System.EventHandler(this.addAnotherToolStripMenuItem_Click);
			//
			// deleteCurrentAddressToolStripMenuItem
			//
			((System.Windows.Forms.ToolStripItem)deleteCurrentAddressToolStripMenuItem).Name = "deleteCurrentAddressToolStripMenuItem";
			((System.Windows.Forms.ToolStripItem)deleteCurrentAddressToolStripMenuItem).Size = new System.Drawing.Size(202, 22);
			((System.Windows.Forms.ToolStripItem)deleteCurrentAddressToolStripMenuItem).Text = "Delete Current Address";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)deleteCurrentAddressToolStripMenuItem, visualTip44);
			this.deleteCurrentAddressToolStripMenuItem.Click += new System.EventHandler(this.deleteCurrentAddressToolStripMenuItem_Click);
			//
			// label18
			//
			((System.Windows.Forms.Control)label18).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)label18).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)label18).Location = new System.Drawing.Point(26, 379);
			((System.Windows.Forms.Control)label18).Name = "label18";
			((System.Windows.Forms.Control)label18).Size = new System.Drawing.Size(320, 21);
			((System.Windows.Forms.Control)label18).TabIndex = 291;
			((System.Windows.Forms.Control)label18).Text = "Remarks";
			visualTip45.Font = new System.Drawing.Font("Arial", 9F);
			visualTip45.Text = "A space for any extra remarks about this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label18, visualTip45);
			//
			// label15
			//
			((System.Windows.Forms.Control)label15).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)label15).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)label15).Location = new System.Drawing.Point(390, 199);
			((System.Windows.Forms.Control)label15).Name = "label15";
			((System.Windows.Forms.Control)label15).Size = new System.Drawing.Size(320, 21);
			((System.Windows.Forms.Control)label15).TabIndex = 290;
			((System.Windows.Forms.Control)label15).Text = "Purchasing Info";
			visualTip46.Font = new System.Drawing.Font("Arial", 9F);
			visualTip46.Text = "Information about the purchasing arrangements from this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label15, visualTip46);
			//
			// label7
			//
			((System.Windows.Forms.Control)label7).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)label7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)label7).Location = new System.Drawing.Point(26, 19);
			((System.Windows.Forms.Control)label7).Name = "label7";
			((System.Windows.Forms.Control)label7).Size = new System.Drawing.Size(320, 21);
			((System.Windows.Forms.Control)label7).TabIndex = 287;
			((System.Windows.Forms.Control)label7).Text = "Basic";
			visualTip47.Font = new System.Drawing.Font("Arial", 9F);
			visualTip47.Text = "Basic information about this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label7, visualTip47);
			//
			// label13
			//
			((System.Windows.Forms.Control)label13).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)label13).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)label13).Location = new System.Drawing.Point(26, 199);
			((System.Windows.Forms.Control)label13).Name = "label13";
			((System.Windows.Forms.Control)label13).Size = new System.Drawing.Size(320, 21);
			((System.Windows.Forms.Control)label13).TabIndex = 289;
			((System.Windows.Forms.Control)label13).Text = "Contact";
			visualTip48.Font = new System.Drawing.Font("Arial", 9F);
			visualTip48.Text = "The information for your main contact for this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label13, visualTip48);
			//
			// textBox1
			//
			textBox1.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)textBox1).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBox1.ConvertEnterToTab = true;
			textBox1.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)textBox1).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			((System.Windows.Forms.Control)textBox1).Location = new System.Drawing.Point(158, 45);
			((System.Windows.Forms.Control)textBox1).Margin = new System.Windows.Forms.Padding(5);
			((System.Windows.Forms.Control)textBox1).Name = "textBox1";
			((System.Windows.Forms.Control)textBox1).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)textBox1).TabIndex = 0;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)textBox1, visualTip49);
			//
			// label12
			//
			((System.Windows.Forms.Control)label12).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)label12).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)label12).Location = new System.Drawing.Point(390, 19);
			((System.Windows.Forms.Control)label12).Name = "label12";
			((System.Windows.Forms.Control)label12).Size = new System.Drawing.Size(320, 21);
			((System.Windows.Forms.Control)label12).TabIndex = 288;
			((System.Windows.Forms.Control)label12).Text = "Addresses";
			visualTip50.Font = new System.Drawing.Font("Arial", 9F);
			visualTip50.Text = "The addresses for this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label12, visualTip50);
			//
			// label67
			//
			((System.Windows.Forms.Control)label67).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label67).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label67).Location = new System.Drawing.Point(30, 48);
			((System.Windows.Forms.Control)label67).Name = "label67";
			((System.Windows.Forms.Control)label67).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label67).TabIndex = 1;
			((System.Windows.Forms.Control)label67).Text = "Name";
			visualTip51.Text = "This is the name or code for this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label67, visualTip51);
			//
			// ctrlStyledTextBox1
			//
			ctrlStyledTextBox1.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlStyledTextBox1).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlStyledTextBox1.ConvertEnterToTab = true;
			ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlStyledTextBox1).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Website", true));
			((System.Windows.Forms.Control)ctrlStyledTextBox1).Location = new System.Drawing.Point(158, 326);
			((System.Windows.Forms.Control)ctrlStyledTextBox1).Name = "ctrlStyledTextBox1";
			((System.Windows.Forms.Control)ctrlStyledTextBox1).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlStyledTextBox1).TabIndex = 8;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlStyledTextBox1, visualTip52);
			//
			// textBox20
			//
			((System.Windows.Forms.TextBox)textBox20).AcceptsReturn = true;
			textBox20.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)textBox20).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBox20.ConvertEnterToTab = true;
			textBox20.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)textBox20).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Remarks", true));
			((System.Windows.Forms.Control)textBox20).Location = new System.Drawing.Point(33, 405);
			((System.Windows.Forms.TextBoxBase)textBox20).Multiline = true;
			((System.Windows.Forms.Control)textBox20).Name = "textBox20";
			((System.Windows.Forms.Control)textBox20).Size = new System.Drawing.Size(312, 120);
			((System.Windows.Forms.Control)textBox20).TabIndex = 12;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)textBox20, visualTip53);
			//
			// label3
			//
			((System.Windows.Forms.Control)label3).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label3).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label3).Location = new System.Drawing.Point(30, 329);
			((System.Windows.Forms.Control)label3).Name = "label3";
			((System.Windows.Forms.Control)label3).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label3).TabIndex = 280;
			((System.Windows.Forms.Control)label3).Text = "Website";
			visualTip54.Text = "This is the email for the vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label3, visualTip54);
			//
			// label65
			//
			((System.Windows.Forms.Control)label65).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label65).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label65).Location = new System.Drawing.Point(30, 253);
			((System.Windows.Forms.Control)label65).Name = "label65";
			((System.Windows.Forms.Control)label65).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label65).TabIndex = 10;
			((System.Windows.Forms.Control)label65).Text = "Phone";
			visualTip55.Text = "This is the phone number of the vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label65, visualTip55);
			//
			// ctrlAddCustomFields
			//
			ctrlAddCustomFields.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			ctrlAddCustomFields.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			((System.Windows.Forms.Control)ctrlAddCustomFields).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlAddCustomFields).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			ctrlAddCustomFields.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			((System.Windows.Forms.Control)ctrlAddCustomFields).Location = new System.Drawing.Point(471, 533);
			((System.Windows.Forms.Control)ctrlAddCustomFields).Name = "ctrlAddCustomFields";
			((System.Windows.Forms.Control)ctrlAddCustomFields).Size = new System.Drawing.Size(245, 14);
			((System.Windows.Forms.Control)ctrlAddCustomFields).TabIndex = 18;
			((System.Windows.Forms.Label)ctrlAddCustomFields).TabStop = true;
			((System.Windows.Forms.Control)ctrlAddCustomFields).Text = "Add Custom Fields";
			((System.Windows.Forms.Label)ctrlAddCustomFields).TextAlign = System.Drawing.ContentAlignment.TopRight;
			ctrlAddCustomFields.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlAddCustomFields, visualTip56);
			ctrlAddCustomFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlAddCustomFields_LinkClicked);
			//
			// label64
			//
			((System.Windows.Forms.Control)label64).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label64).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label64).Location = new System.Drawing.Point(30, 278);
			((System.Windows.Forms.Control)label64).Name = "label64";
			((System.Windows.Forms.Control)label64).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label64).TabIndex = 12;
			((System.Windows.Forms.Control)label64).Text = "Fax";
			visualTip57.Text = "This is the fax number of the vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label64, visualTip57);
			//
			// ctrlCustom5
			//
			ctrlCustom5.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom5).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom5.ConvertEnterToTab = true;
			ctrlCustom5.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom5).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom5", true));
			((System.Windows.Forms.Control)ctrlCustom5).Location = new System.Drawing.Point(521, 505);
			((System.Windows.Forms.Control)ctrlCustom5).Name = "ctrlCustom5";
			((System.Windows.Forms.Control)ctrlCustom5).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom5).TabIndex = 17;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom5, visualTip58);
			//
			// label63
			//
			((System.Windows.Forms.Control)label63).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label63).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label63).Location = new System.Drawing.Point(30, 303);
			((System.Windows.Forms.Control)label63).Name = "label63";
			((System.Windows.Forms.Control)label63).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label63).TabIndex = 14;
			((System.Windows.Forms.Control)label63).Text = "Email";
			visualTip59.Text = "This is the email for the vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label63, visualTip59);
			//
			// ctrlLblCustom5
			//
			ctrlLblCustom5.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom5).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName5", true));
			((System.Windows.Forms.Control)ctrlLblCustom5).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom5).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom5).Location = new System.Drawing.Point(393, 508);
			((System.Windows.Forms.Control)ctrlLblCustom5).Name = "ctrlLblCustom5";
			((System.Windows.Forms.Control)ctrlLblCustom5).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom5).TabIndex = 264;
			((System.Windows.Forms.Control)ctrlLblCustom5).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom5, visualTip60);
			//
			// customFieldsBindingSource
			//
			this.customFieldsBindingSource.DataSource = typeof(Renrenex.Rapid.Module.CustomFields);
			//
			// textBox2
			//
			textBox2.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)textBox2).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBox2.ConvertEnterToTab = true;
			textBox2.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)textBox2).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Phone", true));
			((System.Windows.Forms.Control)textBox2).Location = new System.Drawing.Point(158, 250);
			((System.Windows.Forms.Control)textBox2).Name = "textBox2";
			((System.Windows.Forms.Control)textBox2).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)textBox2).TabIndex = 5;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)textBox2, visualTip61);
			//
			// ctrlCustom4
			//
			ctrlCustom4.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom4).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom4.ConvertEnterToTab = true;
			ctrlCustom4.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom4).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom4", true));
			((System.Windows.Forms.Control)ctrlCustom4).Location = new System.Drawing.Point(521, 480);
			((System.Windows.Forms.Control)ctrlCustom4).Name = "ctrlCustom4";
			((System.Windows.Forms.Control)ctrlCustom4).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom4).TabIndex = 16;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom4, visualTip62);
			//
			// textBox3
			//
			textBox3.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)textBox3).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBox3.ConvertEnterToTab = true;
			textBox3.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)textBox3).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Fax", true));
			((System.Windows.Forms.Control)textBox3).Location = new System.Drawing.Point(158, 275);
			((System.Windows.Forms.Control)textBox3).Name = "textBox3";
			((System.Windows.Forms.Control)textBox3).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)textBox3).TabIndex = 6;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)textBox3, visualTip63);
			//
			// ctrlLblCustom4
			//
			ctrlLblCustom4.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom4).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName4", true));
			((System.Windows.Forms.Control)ctrlLblCustom4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom4).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom4).Location = new System.Drawing.Point(393, 483);
			((System.Windows.Forms.Control)ctrlLblCustom4).Name = "ctrlLblCustom4";
			((System.Windows.Forms.Control)ctrlLblCustom4).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom4).TabIndex = 262;
			((System.Windows.Forms.Control)ctrlLblCustom4).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom4, visualTip64);
			//
			// label60
			//
			((System.Windows.Forms.Control)label60).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label60).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label60).Location = new System.Drawing.Point(30, 228);
			((System.Windows.Forms.Control)label60).Name = "label60";
			((System.Windows.Forms.Control)label60).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label60).TabIndex = 8;
			((System.Windows.Forms.Control)label60).Text = "Name";
			visualTip65.Text = "This is the name of the contact person for this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label60, visualTip65);
			//
			// ctrlOrderTaxCode
			//
			ctrlOrderTaxCode.AutoAdjustItemHeight = false;
			ctrlOrderTaxCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			ctrlOrderTaxCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			ctrlOrderTaxCode.BorderColor = System.Drawing.Color.LightGray;
			ctrlOrderTaxCode.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlOrderTaxCode).DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.vendorBindingSource, "DefaultOrderTaxCodeId", true));
			ctrlOrderTaxCode.DisplayAllForNull = false;
			ctrlOrderTaxCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ctrlOrderTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ctrlOrderTaxCode.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.OrderTaxCode;
			ctrlOrderTaxCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ctrlOrderTaxCode.FormattingEnabled = true;
			ctrlOrderTaxCode.HasAddNew = true;
			((System.Windows.Forms.Control)ctrlOrderTaxCode).Location = new System.Drawing.Point(522, 249);
			((System.Windows.Forms.Control)ctrlOrderTaxCode).Name = "ctrlOrderTaxCode";
			ctrlOrderTaxCode.Nullable = true;
			ctrlOrderTaxCode.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			ctrlOrderTaxCode.SeparatorMargin = 1;
			ctrlOrderTaxCode.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			ctrlOrderTaxCode.SeparatorWidth = 1;
			((System.Windows.Forms.Control)ctrlOrderTaxCode).Size = new System.Drawing.Size(187, 21);
			((System.Windows.Forms.Control)ctrlOrderTaxCode).TabIndex = 10;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlOrderTaxCode, visualTip66);
			//
			// textBox17
			//
			textBox17.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)textBox17).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBox17.ConvertEnterToTab = true;
			textBox17.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)textBox17).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Email", true));
			((System.Windows.Forms.Control)textBox17).Location = new System.Drawing.Point(158, 300);
			((System.Windows.Forms.Control)textBox17).Name = "textBox17";
			((System.Windows.Forms.Control)textBox17).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)textBox17).TabIndex = 7;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)textBox17, visualTip67);
			//
			// label2
			//
			((System.Windows.Forms.Control)label2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label2).Location = new System.Drawing.Point(394, 253);
			((System.Windows.Forms.Control)label2).Name = "label2";
			((System.Windows.Forms.Control)label2).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label2).TabIndex = 260;
			((System.Windows.Forms.Control)label2).Text = "Taxing Scheme";
			visualTip68.Text = "This is the default type of tax to be charged by this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label2, visualTip68);
			//
			// textBox18
			//
			textBox18.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)textBox18).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBox18.ConvertEnterToTab = true;
			textBox18.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)textBox18).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "ContactName", true));
			((System.Windows.Forms.Control)textBox18).Location = new System.Drawing.Point(158, 225);
			((System.Windows.Forms.Control)textBox18).Name = "textBox18";
			((System.Windows.Forms.Control)textBox18).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)textBox18).TabIndex = 4;
			((System.Windows.Forms.Control)textBox18).Text = "Alex";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)textBox18, visualTip69);
			//
			// ctrlAddress1
			//
			ctrlAddress1.Address1 = null;
			ctrlAddress1.Address2 = null;
			ctrlAddress1.AddressName = null;
			ctrlAddress1.AddressRemarks = null;
			ctrlAddress1.AddressType = null;
			((System.Windows.Forms.Control)ctrlAddress1).BackColor = System.Drawing.Color.White;
			ctrlAddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlAddress1.City = null;
			ctrlAddress1.Country = null;
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("Address2", this.vendorBindingSource, "Address2", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("AddressRemarks", this.vendorBindingSource, "AddressRemarks", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("City", this.vendorBindingSource, "City", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("Country", this.vendorBindingSource, "Country", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("PostalCode", this.vendorBindingSource, "PostalCode", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("State", this.vendorBindingSource, "State", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("Address1", this.vendorBindingSource, "Address1", true));
			((System.Windows.Forms.Control)ctrlAddress1).DataBindings.Add(new System.Windows.Forms.Binding("AddressType", this.vendorBindingSource, "AddressType", true));
			ctrlAddress1.HasAddressRemarks = true;
			ctrlAddress1.HasAddressType = true;
			((System.Windows.Forms.Control)ctrlAddress1).Location = new System.Drawing.Point(397, 70);
			((System.Windows.Forms.Control)ctrlAddress1).Name = "ctrlAddress1";
			ctrlAddress1.PostalCode = null;
			((System.Windows.Forms.Control)ctrlAddress1).Size = new System.Drawing.Size(311, 96);
			ctrlAddress1.State = null;
			((System.Windows.Forms.Control)ctrlAddress1).TabIndex = 3;
			moduleTheme1.LabelTitleColor = System.Drawing.Color.Empty;
			this.ctrlAddress1.Theme = moduleTheme1;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlAddress1, visualTip70);
			//
			// label58
			//
			((System.Windows.Forms.Control)label58).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label58).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label58).Location = new System.Drawing.Point(30, 73);
			((System.Windows.Forms.Control)label58).Name = "label58";
			((System.Windows.Forms.Control)label58).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label58).TabIndex = 3;
			((System.Windows.Forms.Control)label58).Text = "Balance";
			visualTip71.Text = "This is the total balance owed to this vendor.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label58, visualTip71);
			//
			// ctrlPaymentTerms
			//
			ctrlPaymentTerms.AutoAdjustItemHeight = false;
			ctrlPaymentTerms.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			ctrlPaymentTerms.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			ctrlPaymentTerms.BorderColor = System.Drawing.Color.LightGray;
			ctrlPaymentTerms.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlPaymentTerms).DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.vendorBindingSource, "DefaultPaymentTermsId", true));
			ctrlPaymentTerms.DisplayAllForNull = false;
			ctrlPaymentTerms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ctrlPaymentTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ctrlPaymentTerms.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PaymentTerms;
			ctrlPaymentTerms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ctrlPaymentTerms.FormattingEnabled = true;
			ctrlPaymentTerms.HasAddNew = true;
			((System.Windows.Forms.Control)ctrlPaymentTerms).Location = new System.Drawing.Point(522, 224);
			((System.Windows.Forms.Control)ctrlPaymentTerms).Name = "ctrlPaymentTerms";
			ctrlPaymentTerms.Nullable = true;
			ctrlPaymentTerms.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			ctrlPaymentTerms.SeparatorMargin = 1;
			ctrlPaymentTerms.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			ctrlPaymentTerms.SeparatorWidth = 1;
			((System.Windows.Forms.Control)ctrlPaymentTerms).Size = new System.Drawing.Size(187, 21);
			((System.Windows.Forms.Control)ctrlPaymentTerms).TabIndex = 9;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlPaymentTerms, visualTip72);
			//
			// label1
			//
			((System.Windows.Forms.Control)label1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)label1).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)label1).Location = new System.Drawing.Point(394, 228);
			((System.Windows.Forms.Control)label1).Name = "label1";
			((System.Windows.Forms.Control)label1).Size = new System.Drawing.Size(122, 15);
			((System.Windows.Forms.Control)label1).TabIndex = 17;
			((System.Windows.Forms.Control)label1).Text = "Payment Terms";
			visualTip73.Text = "These are the payment terms that this vendor typically gives you.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)label1, visualTip73);
			//
			// ctrlCustom3
			//
			ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom3).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom3.ConvertEnterToTab = true;
			ctrlCustom3.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom3).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom3", true));
			((System.Windows.Forms.Control)ctrlCustom3).Location = new System.Drawing.Point(521, 455);
			((System.Windows.Forms.Control)ctrlCustom3).Name = "ctrlCustom3";
			((System.Windows.Forms.Control)ctrlCustom3).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom3).TabIndex = 15;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom3, visualTip74);
			//
			// ctrlLblCustom1
			//
			ctrlLblCustom1.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom1).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName1", true));
			((System.Windows.Forms.Control)ctrlLblCustom1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom1).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom1).Location = new System.Drawing.Point(393, 408);
			((System.Windows.Forms.Control)ctrlLblCustom1).Name = "ctrlLblCustom1";
			((System.Windows.Forms.Control)ctrlLblCustom1).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom1).TabIndex = 24;
			((System.Windows.Forms.Control)ctrlLblCustom1).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom1, visualTip75);
			//
			// ctrlLblCustom3
			//
			ctrlLblCustom3.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom3).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName3", true));
			((System.Windows.Forms.Control)ctrlLblCustom3).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom3).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom3).Location = new System.Drawing.Point(393, 458);
			((System.Windows.Forms.Control)ctrlLblCustom3).Name = "ctrlLblCustom3";
			((System.Windows.Forms.Control)ctrlLblCustom3).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom3).TabIndex = 28;
			((System.Windows.Forms.Control)ctrlLblCustom3).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom3, visualTip76);
			//
			// ctrlCustom1
			//
			ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom1).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom1.ConvertEnterToTab = true;
			ctrlCustom1.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom1).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom1", true));
			((System.Windows.Forms.Control)ctrlCustom1).Location = new System.Drawing.Point(521, 405);
			((System.Windows.Forms.Control)ctrlCustom1).Name = "ctrlCustom1";
			((System.Windows.Forms.Control)ctrlCustom1).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom1).TabIndex = 13;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom1, visualTip77);
			//
			// ctrlCustom2
			//
			ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom2).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom2.ConvertEnterToTab = true;
			ctrlCustom2.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom2).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom2", true));
			((System.Windows.Forms.Control)ctrlCustom2).Location = new System.Drawing.Point(521, 430);
			((System.Windows.Forms.Control)ctrlCustom2).Name = "ctrlCustom2";
			((System.Windows.Forms.Control)ctrlCustom2).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom2).TabIndex = 14;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom2, visualTip78);
			//
			// ctrlLblCustom2
			//
			ctrlLblCustom2.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom2).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName2", true));
			((System.Windows.Forms.Control)ctrlLblCustom2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom2).Location = new System.Drawing.Point(393, 433);
			((System.Windows.Forms.Control)ctrlLblCustom2).Name = "ctrlLblCustom2";
			((System.Windows.Forms.Control)ctrlLblCustom2).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom2).TabIndex = 26;
			((System.Windows.Forms.Control)ctrlLblCustom2).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom2, visualTip79);
			//
			// tabPage4
			//
			((System.Windows.Forms.Control)tabPage4).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlCustomInfoHeader);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlCustom10);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom10);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom6);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlCustom9);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlCustom6);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom9);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom7);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlCustom8);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlCustom7);
			((System.Windows.Forms.Control)tabPage4).Controls.Add((System.Windows.Forms.Control)ctrlLblCustom8);
			((System.Windows.Forms.TabPage)tabPage4).Location = new System.Drawing.Point(4, 4);
			((System.Windows.Forms.Control)tabPage4).Name = "tabPage4";
			((System.Windows.Forms.Control)tabPage4).Size = new System.Drawing.Size(742, 567);
			tabPage4.TabFont = null;
			((System.Windows.Forms.TabPage)tabPage4).TabIndex = 3;
			tabPage4.TabTextAlignment = null;
			tabPage4.TabWidth = null;
			((System.Windows.Forms.Control)tabPage4).Text = "Extra Info";
			tabPage4.UseVisualStyleBackColor = true;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)tabPage4, visualTip80);
			//
			// ctrlCustomInfoHeader
			//
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).AutoSize = true;
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).Font = new System.Drawing.Font("Tahoma", 12.75F);
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).Location = new System.Drawing.Point(26, 19);
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).Name = "ctrlCustomInfoHeader";
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).Size = new System.Drawing.Size(100, 21);
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).TabIndex = 365;
			((System.Windows.Forms.Control)ctrlCustomInfoHeader).Text = "Custom Info";
			visualTip81.Font = new System.Drawing.Font("Arial", 9F);
			visualTip81.Text = "A few customizable fields you have set up for vendors.  You can change these thro" +
				"ugh Company Settings.";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustomInfoHeader, visualTip81);
			//
			// ctrlCustom10
			//
			ctrlCustom10.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom10).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom10.ConvertEnterToTab = true;
			ctrlCustom10.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom10).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom10", true));
			((System.Windows.Forms.Control)ctrlCustom10).Location = new System.Drawing.Point(158, 145);
			((System.Windows.Forms.Control)ctrlCustom10).Name = "ctrlCustom10";
			((System.Windows.Forms.Control)ctrlCustom10).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom10).TabIndex = 4;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom10, visualTip82);
			//
			// ctrlLblCustom10
			//
			ctrlLblCustom10.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom10).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName10", true));
			((System.Windows.Forms.Control)ctrlLblCustom10).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom10).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom10).Location = new System.Drawing.Point(30, 148);
			((System.Windows.Forms.Control)ctrlLblCustom10).Name = "ctrlLblCustom10";
			((System.Windows.Forms.Control)ctrlLblCustom10).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom10).TabIndex = 364;
			((System.Windows.Forms.Control)ctrlLblCustom10).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom10, visualTip83);
			//
			// ctrlLblCustom6
			//
			ctrlLblCustom6.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom6).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName6", true));
			((System.Windows.Forms.Control)ctrlLblCustom6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom6).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom6).Location = new System.Drawing.Point(30, 48);
			((System.Windows.Forms.Control)ctrlLblCustom6).Name = "ctrlLblCustom6";
			((System.Windows.Forms.Control)ctrlLblCustom6).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom6).TabIndex = 360;
			((System.Windows.Forms.Control)ctrlLblCustom6).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom6, visualTip84);
			//
			// ctrlCustom9
			//
			ctrlCustom9.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom9).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom9.ConvertEnterToTab = true;
			ctrlCustom9.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom9).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom9", true));
			((System.Windows.Forms.Control)ctrlCustom9).Location = new System.Drawing.Point(158, 120);
			((System.Windows.Forms.Control)ctrlCustom9).Name = "ctrlCustom9";
			((System.Windows.Forms.Control)ctrlCustom9).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom9).TabIndex = 3;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom9, visualTip85);
			//
			// ctrlCustom6
			//
			ctrlCustom6.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom6).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom6.ConvertEnterToTab = true;
			ctrlCustom6.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom6).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom6", true));
			((System.Windows.Forms.Control)ctrlCustom6).Location = new System.Drawing.Point(158, 45);
			((System.Windows.Forms.Control)ctrlCustom6).Name = "ctrlCustom6";
			((System.Windows.Forms.Control)ctrlCustom6).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom6).TabIndex = 0;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom6, visualTip86);
			//
			// ctrlLblCustom9
			//
			ctrlLblCustom9.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom9).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName9", true));
			((System.Windows.Forms.Control)ctrlLblCustom9).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom9).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom9).Location = new System.Drawing.Point(30, 123);
			((System.Windows.Forms.Control)ctrlLblCustom9).Name = "ctrlLblCustom9";
			((System.Windows.Forms.Control)ctrlLblCustom9).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom9).TabIndex = 363;
			((System.Windows.Forms.Control)ctrlLblCustom9).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom9, visualTip87);
			//
			// ctrlLblCustom7
			//
			ctrlLblCustom7.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom7).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName7", true));
			((System.Windows.Forms.Control)ctrlLblCustom7).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom7).Location = new System.Drawing.Point(30, 73);
			((System.Windows.Forms.Control)ctrlLblCustom7).Name = "ctrlLblCustom7";
			((System.Windows.Forms.Control)ctrlLblCustom7).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom7).TabIndex = 361;
			((System.Windows.Forms.Control)ctrlLblCustom7).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom7, visualTip88);
			//
			// ctrlCustom8
			//
			ctrlCustom8.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom8).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom8.ConvertEnterToTab = true;
			ctrlCustom8.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom8).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom8", true));
			((System.Windows.Forms.Control)ctrlCustom8).Location = new System.Drawing.Point(158, 95);
			((System.Windows.Forms.Control)ctrlCustom8).Name = "ctrlCustom8";
			((System.Windows.Forms.Control)ctrlCustom8).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom8).TabIndex = 2;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom8, visualTip89);
			//
			// ctrlCustom7
			//
			ctrlCustom7.BorderColor = System.Drawing.Color.LightGray;
			((System.Windows.Forms.TextBoxBase)ctrlCustom7).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctrlCustom7.ConvertEnterToTab = true;
			ctrlCustom7.ConvertEnterToTabForDialogs = false;
			((System.Windows.Forms.Control)ctrlCustom7).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.vendorBindingSource, "Custom7", true));
			((System.Windows.Forms.Control)ctrlCustom7).Location = new System.Drawing.Point(158, 70);
			((System.Windows.Forms.Control)ctrlCustom7).Name = "ctrlCustom7";
			((System.Windows.Forms.Control)ctrlCustom7).Size = new System.Drawing.Size(187, 20);
			((System.Windows.Forms.Control)ctrlCustom7).TabIndex = 1;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlCustom7, visualTip90);
			//
			// ctrlLblCustom8
			//
			ctrlLblCustom8.AutoEllipsis = true;
			((System.Windows.Forms.Control)ctrlLblCustom8).DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "VendorCustomName8", true));
			((System.Windows.Forms.Control)ctrlLblCustom8).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((System.Windows.Forms.Control)ctrlLblCustom8).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			((System.Windows.Forms.Control)ctrlLblCustom8).Location = new System.Drawing.Point(30, 98);
			((System.Windows.Forms.Control)ctrlLblCustom8).Name = "ctrlLblCustom8";
			((System.Windows.Forms.Control)ctrlLblCustom8).Size = new System.Drawing.Size(111, 15);
			((System.Windows.Forms.Control)ctrlLblCustom8).TabIndex = 362;
			((System.Windows.Forms.Control)ctrlLblCustom8).Text = "12345678901234567890";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlLblCustom8, visualTip91);
			//
			// tabPage3
			//
			((System.Windows.Forms.Control)tabPage3).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)tabPage3).Controls.Add((System.Windows.Forms.Control)ctrlVendorProductsTable);
			((System.Windows.Forms.TabPage)tabPage3).Location = new System.Drawing.Point(4, 4);
			((System.Windows.Forms.Control)tabPage3).Name = "tabPage3";
			((System.Windows.Forms.Control)tabPage3).Size = new System.Drawing.Size(742, 567);
			tabPage3.TabFont = null;
			((System.Windows.Forms.TabPage)tabPage3).TabIndex = 2;
			tabPage3.TabTextAlignment = null;
			tabPage3.TabWidth = null;
			((System.Windows.Forms.Control)tabPage3).Text = "Vendor Products";
			tabPage3.UseVisualStyleBackColor = true;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)tabPage3, visualTip92);
			//
			// ctrlVendorProductsTable
			//
			ctrlVendorProductsTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			ctrlVendorProductsTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			((System.Windows.Forms.Control)ctrlVendorProductsTable).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).AutoGenerateColumns = false;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(222)))));
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).BorderStyle = System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).ColumnHeadersHeight = 35;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vendorProductsNameColumn,
            this.vendorProductsDescriptionColumn,
            this.vendorProductsVendorProductCodeColumn,
            this.vendorProductsCostColumn});
			ctrlVendorProductsTable.ColumnSettingsManager = null;
			ctrlVendorProductsTable.ColumnSettingsTableName = "PO_Vendor_VendorProducts";
			ctrlVendorProductsTable.CustomActive = true;
			ctrlVendorProductsTable.CustomReadOnly = false;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).DataSource = this.vendorItemListBindingSource;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).EnableHeadersVisualStyles = false;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			((System.Windows.Forms.Control)ctrlVendorProductsTable).Location = new System.Drawing.Point(26, 24);
			ctrlVendorProductsTable.LossSelectionOnUnfocus = false;
			((System.Windows.Forms.Control)ctrlVendorProductsTable).Name = "ctrlVendorProductsTable";
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).RowHeadersWidth = 25;
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			ctrlVendorProductsTable.ShowGridBorder = true;
			((System.Windows.Forms.Control)ctrlVendorProductsTable).Size = new System.Drawing.Size(691, 519);
			((System.Windows.Forms.Control)ctrlVendorProductsTable).TabIndex = 0;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlVendorProductsTable, visualTip93);
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
			((System.Windows.Forms.DataGridView)ctrlVendorProductsTable).DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			//
			// vendorProductsNameColumn
			//
			vendorProductsNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			vendorProductsNameColumn.ContextInfo = null;
			vendorProductsNameColumn.DataPropertyName = "ProdId";
			vendorProductsNameColumn.FillWeight = 80F;
			vendorProductsNameColumn.HeaderText = "Item";
			vendorProductsNameColumn.Name = "vendorProductsNameColumn";
			vendorProductsNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			vendorProductsNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			//
			// vendorProductsDescriptionColumn
			//
			vendorProductsDescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			vendorProductsDescriptionColumn.DataPropertyName = "ItemDescription";
			vendorProductsDescriptionColumn.HeaderText = "Description";
			vendorProductsDescriptionColumn.IsDisposed = false;
			vendorProductsDescriptionColumn.Name = "vendorProductsDescriptionColumn";
			vendorProductsDescriptionColumn.ReadOnly = true;
			vendorProductsDescriptionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			// vendorProductsVendorProductCodeColumn
			//
			this.vendorProductsVendorProductCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.vendorProductsVendorProductCodeColumn.DataPropertyName = "VendorItemCode";
			this.vendorProductsVendorProductCodeColumn.HeaderText = "Vendor Product Code";
			this.vendorProductsVendorProductCodeColumn.Name = "vendorProductsVendorProductCodeColumn";
			//
			// vendorProductsCostColumn
			//
			this.vendorProductsCostColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.vendorProductsCostColumn.CurrencyGetter = null;
			this.vendorProductsCostColumn.CurrencyId = 0;
			this.vendorProductsCostColumn.DataPropertyName = "Cost";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "B";
			this.vendorProductsCostColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.vendorProductsCostColumn.ExchangeRate = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.vendorProductsCostColumn.HeaderText = "Cost";
			this.vendorProductsCostColumn.IsDisposed = false;
			this.vendorProductsCostColumn.Name = "vendorProductsCostColumn";
			this.vendorProductsCostColumn.NullableValue = true;
			this.vendorProductsCostColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			// vendorItemListBindingSource
			//
			this.vendorItemListBindingSource.DataSource = typeof(Renrenex.Rapid.Module.VendorItem);
			//
			// tabPage2
			//
			((System.Windows.Forms.Control)tabPage2).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)tabPage2).Controls.Add((System.Windows.Forms.Control)ctrlOrderHistoryTable);
			((System.Windows.Forms.TabPage)tabPage2).ImageKey = "(none)";
			((System.Windows.Forms.TabPage)tabPage2).Location = new System.Drawing.Point(4, 4);
			((System.Windows.Forms.Control)tabPage2).Name = "tabPage2";
			((System.Windows.Forms.Control)tabPage2).Size = new System.Drawing.Size(742, 567);
			tabPage2.TabFont = null;
			((System.Windows.Forms.TabPage)tabPage2).TabIndex = 1;
			tabPage2.TabTextAlignment = null;
			tabPage2.TabWidth = null;
			((System.Windows.Forms.Control)tabPage2).Text = "Order History";
			tabPage2.UseVisualStyleBackColor = true;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)tabPage2, visualTip94);
			//
			// ctrlOrderHistoryTable
			//
			ctrlOrderHistoryTable.AllowUserToAddRows = false;
			ctrlOrderHistoryTable.AllowUserToDeleteRows = false;
			ctrlOrderHistoryTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			ctrlOrderHistoryTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).AutoGenerateColumns = false;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(222)))));
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).BorderStyle = System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).ColumnHeadersHeight = 35;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNumberDataGridViewTextBoxColumn,
            this.orderDateDataGridViewTextBoxColumn,
            this.orderStatusDataGridViewTextBoxColumn,
            this.orderTotalDataGridViewTextBoxColumn,
            this.amountPaidDataGridViewTextBoxColumn,
            this.paymentBalanceDataGridViewTextBoxColumn});
			ctrlOrderHistoryTable.ColumnSettingsManager = null;
			ctrlOrderHistoryTable.ColumnSettingsTableName = "PO_Vendor_OrderHistory";
			ctrlOrderHistoryTable.CustomActive = true;
			ctrlOrderHistoryTable.CustomReadOnly = true;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).DataSource = this.vendorPurchaseOrderListBindingSource;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).EnableHeadersVisualStyles = false;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).GridColor = System.Drawing.Color.DarkGray;
			((System.Windows.Forms.Control)ctrlOrderHistoryTable).Location = new System.Drawing.Point(26, 24);
			ctrlOrderHistoryTable.LossSelectionOnUnfocus = false;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).MultiSelect = false;
			((System.Windows.Forms.Control)ctrlOrderHistoryTable).Name = "ctrlOrderHistoryTable";
			ctrlOrderHistoryTable.ReadOnly = true;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).RowHeadersVisible = false;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).RowHeadersWidth = 25;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).RowsDefaultCellStyle = dataGridViewCellStyle8;
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			ctrlOrderHistoryTable.ShowGridBorder = true;
			((System.Windows.Forms.Control)ctrlOrderHistoryTable).Size = new System.Drawing.Size(691, 519);
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).StandardTab = true;
			((System.Windows.Forms.Control)ctrlOrderHistoryTable).TabIndex = 0;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlOrderHistoryTable, visualTip95);
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
			((System.Windows.Forms.DataGridView)ctrlOrderHistoryTable).DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			//
			// orderNumberDataGridViewTextBoxColumn
			//
			this.orderNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.orderNumberDataGridViewTextBoxColumn.DataPropertyName = "OrderNumber";
			this.orderNumberDataGridViewTextBoxColumn.HeaderText = "Order #";
			this.orderNumberDataGridViewTextBoxColumn.Name = "orderNumberDataGridViewTextBoxColumn";
			this.orderNumberDataGridViewTextBoxColumn.ReadOnly = true;
			//
			// orderDateDataGridViewTextBoxColumn
			//
			this.orderDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.orderDateDataGridViewTextBoxColumn.DataPropertyName = "OrderDate";
			this.orderDateDataGridViewTextBoxColumn.HeaderText = "Order Date";
			this.orderDateDataGridViewTextBoxColumn.Name = "orderDateDataGridViewTextBoxColumn";
			this.orderDateDataGridViewTextBoxColumn.ReadOnly = true;
			//
			// orderStatusDataGridViewTextBoxColumn
			//
			this.orderStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.orderStatusDataGridViewTextBoxColumn.DataPropertyName = "StrOrderStatus";
			this.orderStatusDataGridViewTextBoxColumn.HeaderText = "Status";
			this.orderStatusDataGridViewTextBoxColumn.Name = "orderStatusDataGridViewTextBoxColumn";
			this.orderStatusDataGridViewTextBoxColumn.ReadOnly = true;
			//
			// orderTotalDataGridViewTextBoxColumn
			//
			this.orderTotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.orderTotalDataGridViewTextBoxColumn.DataPropertyName = "CurrencyTotal";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.orderTotalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
			this.orderTotalDataGridViewTextBoxColumn.HeaderText = "Total";
			this.orderTotalDataGridViewTextBoxColumn.Name = "orderTotalDataGridViewTextBoxColumn";
			this.orderTotalDataGridViewTextBoxColumn.ReadOnly = true;
			this.orderTotalDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			// amountPaidDataGridViewTextBoxColumn
			//
			this.amountPaidDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.amountPaidDataGridViewTextBoxColumn.DataPropertyName = "CurrencyAmountPaid";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.amountPaidDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
			this.amountPaidDataGridViewTextBoxColumn.HeaderText = "Amount Paid";
			this.amountPaidDataGridViewTextBoxColumn.Name = "amountPaidDataGridViewTextBoxColumn";
			this.amountPaidDataGridViewTextBoxColumn.ReadOnly = true;
			this.amountPaidDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			// paymentBalanceDataGridViewTextBoxColumn
			//
			this.paymentBalanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.paymentBalanceDataGridViewTextBoxColumn.DataPropertyName = "CurrencyBalanceDue";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.paymentBalanceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
			this.paymentBalanceDataGridViewTextBoxColumn.HeaderText = "Balance Due";
			this.paymentBalanceDataGridViewTextBoxColumn.Name = "paymentBalanceDataGridViewTextBoxColumn";
			this.paymentBalanceDataGridViewTextBoxColumn.ReadOnly = true;
			this.paymentBalanceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			//
			// vendorPurchaseOrderListBindingSource
			//
			this.vendorPurchaseOrderListBindingSource.DataSource = typeof(Renrenex.Rapid.Module.VendorPurchaseOrder);
			//
			// ctrlTableContextMenuStrip
			//
			((System.Windows.Forms.Control)ctrlTableContextMenuStrip).AllowDrop = true;
			ctrlTableContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(207)))), ((int)(((byte)(109)))));
			ctrlTableContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem});
			((System.Windows.Forms.Control)ctrlTableContextMenuStrip).Name = "contextMenuStrip1";
			((System.Windows.Forms.ToolStrip)ctrlTableContextMenuStrip).RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			((System.Windows.Forms.Control)ctrlTableContextMenuStrip).Size = new System.Drawing.Size(134, 26);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)ctrlTableContextMenuStrip, visualTip96);
			//
			// deleteRowToolStripMenuItem
			//
			deleteRowToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
			deleteRowToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			deleteRowToolStripMenuItem.Text = "Delete Row";
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)deleteRowToolStripMenuItem, visualTip97);
			deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
			//
			// vendorAddressBindingSource
			//
			this.vendorAddressBindingSource.DataSource = typeof(Renrenex.Rapid.Module.VendorAddress);
			//
			// visualTipProvider1
			//
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).Opacity = 0.95D;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(176)))));
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(136)))));
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(0)))));
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).Renderer = visualTipOfficeRenderer1;
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
			//
			// errorProvider2
			//
			this.errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider2.ContainerControl = this;
			this.errorProvider2.DataSource = this.vendorBindingSource;
			this.errorProvider2.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider2.Icon")));
			//
			// errorProvider1
			//
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.ContainerControl = this;
			this.errorProvider1.DataSource = this.vendorItemListBindingSource;
			this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
			//
			// CtrlVendorForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.ctrlToptoolbarSplitPanel);
			this.Name = "CtrlVendorForm";
			this.Size = new System.Drawing.Size(750, 625);
			((Skybound.VisualTips.VisualTipProvider)visualTipProvider1).SetVisualTip((object)this, visualTip98);
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel1).ResumeLayout(false);
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel1).PerformLayout();
			((System.Windows.Forms.Control)((System.Windows.Forms.SplitContainer)ctrlToptoolbarSplitPanel).Panel2).ResumeLayout(false);
			((System.Windows.Forms.Control)ctrlToptoolbarSplitPanel).ResumeLayout(false);
			((System.Windows.Forms.Control)ctrlFormToolbar).ResumeLayout(false);
			((System.Windows.Forms.Control)ctrlFormToolbar).PerformLayout();
			((System.Windows.Forms.Control)ctrlTab).ResumeLayout(false);
			((System.Windows.Forms.Control)tabPage1).ResumeLayout(false);
			((System.Windows.Forms.Control)tabPage1).PerformLayout();
			((System.ComponentModel.ISupportInitialize)vendorBindingSource).EndInit();
			((System.Windows.Forms.Control)ctrlAddressContextMenuStrip).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)customFieldsBindingSource).EndInit();
			((System.Windows.Forms.Control)tabPage4).ResumeLayout(false);
			((System.Windows.Forms.Control)tabPage4).PerformLayout();
			((System.Windows.Forms.Control)tabPage3).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)ctrlVendorProductsTable).EndInit();
			((System.ComponentModel.ISupportInitialize)vendorProductsDescriptionColumn).EndInit();
			((System.ComponentModel.ISupportInitialize)vendorProductsCostColumn).EndInit();
			((System.ComponentModel.ISupportInitialize)vendorItemListBindingSource).EndInit();
			((System.Windows.Forms.Control)tabPage2).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)ctrlOrderHistoryTable).EndInit();
			((System.ComponentModel.ISupportInitialize)vendorPurchaseOrderListBindingSource).EndInit();
			((System.Windows.Forms.Control)ctrlTableContextMenuStrip).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)vendorAddressBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)errorProvider2).EndInit();
			((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Owns the binding sources, tooltip provider, error providers and context menus created
		/// with it, so disposing this container disposes them too.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Panel1 is fixed at 23 pixels and its splitter cannot be moved, so resizing the form only
		/// grows the tab area.
		/// </summary>
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
		private System.Windows.Forms.ToolStrip ctrlFormToolbar;
		private System.Windows.Forms.ToolStripButton bttnNew;
		private System.Windows.Forms.ToolStripButton bttnSave;
		/// <summary>
		/// Starts hidden, along with bttnExport, so it is not shown unless code makes it visible.
		/// </summary>
		private System.Windows.Forms.ToolStripSplitButton bttnPrint;
		private System.Windows.Forms.ToolStripMenuItem bttnPrint_VendorInfo;
		private System.Windows.Forms.ToolStripMenuItem currentInventoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bttnPrint_VendorTransactionHistory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bttnClose;
		private System.Windows.Forms.ToolStripButton bttnExport;
		private System.Windows.Forms.ToolStripSplitButton bttnCopySplitButton;
		private System.Windows.Forms.ToolStripMenuItem copyVendorMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyCustomerMenuItem;
		private System.Windows.Forms.ToolStripButton bttnVersions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton bttnDeactivate;
		private System.Windows.Forms.ToolStripButton bttnAttachment;
		/// <summary>
		/// Invisible and drawn with no image or text. Its menu items carry the Ctrl+N, S, T, P, E,
		/// D, R and M shortcut keys that match the titles of the visible toolbar buttons' tips.
		/// </summary>
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem duplicateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem versionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addAttachmentToolStripMenuItem;
		private Renrenex.Rapid.Base.CtrlStyledTab ctrlTab;
		private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage1;
		/// <summary>
		/// Read-only display of Vendor.Balance; the user cannot edit it.
		/// </summary>
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlBalance;
		/// <summary>
		/// Name pushes each keystroke to the Vendor (OnPropertyChanged); every other binding here
		/// uses the default, which writes back only when the control validates.
		/// </summary>
		private System.Windows.Forms.BindingSource vendorBindingSource;
		private System.Windows.Forms.Label label4;
		private Renrenex.Rapid.Base.CtrlCurrencyId ctrlCurrencyId1;
		private Renrenex.Rapid.Base.CtrlReferenceTable ctrlCarrier;
		private System.Windows.Forms.Label lblCarrier;
		private System.Windows.Forms.Label lblCustomInfo;
		/// <summary>
		/// Right-clicking opens ctrlAddressContextMenuStrip, which switches between, adds and
		/// deletes addresses; a plain click goes to ctrlAddressBttn_ButtonClick.
		/// </summary>
		private Renrenex.Rapid.Base.CtrlSplitButton ctrlAddressBttn;
		private System.Windows.Forms.ContextMenuStrip ctrlAddressContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem businessAddressToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem addAnotherToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteCurrentAddressToolStripMenuItem;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label13;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label67;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox20;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.LinkLabel ctrlAddCustomFields;
		private System.Windows.Forms.Label label64;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom5;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label ctrlLblCustom5;
		/// <summary>
		/// Supplies the VendorCustomName1 to VendorCustomName10 captions for the custom labels;
		/// their design-time Text is overwritten once a CustomFields object is bound.
		/// </summary>
		private Renrenex.Rapid.Base.BindingSourceForPersistentObject customFieldsBindingSource;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom4;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox3;
		private System.Windows.Forms.Label ctrlLblCustom4;
		private System.Windows.Forms.Label label60;
		private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlOrderTaxCode;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox17;
		private System.Windows.Forms.Label label2;
		private Renrenex.Rapid.Base.CtrlStyledTextBox textBox18;
		/// <summary>
		/// Eight of its properties bind two-way to Vendor properties of the same names, so the
		/// address edits write straight to the current Vendor.
		/// </summary>
		private Renrenex.Rapid.Base.CtrlAddress ctrlAddress1;
		private System.Windows.Forms.Label label58;
		private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPaymentTerms;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
		private System.Windows.Forms.Label ctrlLblCustom1;
		private System.Windows.Forms.Label ctrlLblCustom3;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
		private System.Windows.Forms.Label ctrlLblCustom2;
		private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage4;
		private System.Windows.Forms.Label ctrlCustomInfoHeader;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom10;
		private System.Windows.Forms.Label ctrlLblCustom10;
		private System.Windows.Forms.Label ctrlLblCustom6;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom9;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom6;
		private System.Windows.Forms.Label ctrlLblCustom9;
		private System.Windows.Forms.Label ctrlLblCustom7;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom8;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom7;
		private System.Windows.Forms.Label ctrlLblCustom8;
		private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage3;
		/// <summary>
		/// AutoGenerateColumns is off, so only the four declared columns appear (ProdId,
		/// ItemDescription, VendorItemCode, Cost); the description column is read-only.
		/// </summary>
		private Renrenex.Rapid.Base.RenrenexDataGridView ctrlVendorProductsTable;
		private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn vendorProductsNameColumn;
		private Renrenex.Rapid.Base.CtrlDGVDescription vendorProductsDescriptionColumn;
		private Renrenex.Rapid.Base.CtrlDGVTextBoxColumn vendorProductsVendorProductCodeColumn;
		private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn vendorProductsCostColumn;
		private System.Windows.Forms.BindingSource vendorItemListBindingSource;
		private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage2;
		/// <summary>
		/// Read-only, single full-row selection, no adding or deleting rows; double-clicking a row
		/// goes to dataGridView2_CellDoubleClick.
		/// </summary>
		private Renrenex.Rapid.Base.RenrenexDataGridView ctrlOrderHistoryTable;
		private System.Windows.Forms.DataGridViewTextBoxColumn orderNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn orderDateDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn orderStatusDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn orderTotalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn amountPaidDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn paymentBalanceDataGridViewTextBoxColumn;
		private System.Windows.Forms.BindingSource vendorPurchaseOrderListBindingSource;
		private System.Windows.Forms.ContextMenuStrip ctrlTableContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
		private System.Windows.Forms.BindingSource vendorAddressBindingSource;
		/// <summary>
		/// Shows styled tips for each control, with 0.95 opacity and a soft shadow.
		/// </summary>
		private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
		/// <summary>
		/// Shows validation errors for the Vendor fields bound through vendorBindingSource, without
		/// blinking.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider2;
		/// <summary>
		/// Shows errors for rows of the vendor products grid through vendorItemListBindingSource.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
	}
}

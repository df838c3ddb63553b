namespace Renrenex.Rapid.Module
{
    partial class CtrlWorkOrderForm
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.workOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.workOrderLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.workOrderLineBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.workOrderPickLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.workOrderPutLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.enumWorkOrderStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customFieldsBindingSource = new Renrenex.Rapid.Base.BindingSourceForPersistentObject(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForGreenRedLights = new System.Windows.Forms.ImageList(this.components);
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnNew = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.bttnPrint = new Renrenex.Rapid.Base.CtrlToolbarPrintBttn();
            this.printWorkOrderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPickListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPutAwayListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnClose = new System.Windows.Forms.ToolStripButton();
            this.bttnCopy = new System.Windows.Forms.ToolStripButton();
            this.bttnVersions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnAttachment = new System.Windows.Forms.ToolStripButton();
            this.bttnSticky = new System.Windows.Forms.ToolStripSplitButton();
            this.addStickyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorShowHideStickies = new System.Windows.Forms.ToolStripSeparator();
            this.showHideStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOutOfStock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createPurchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuComponentTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProductDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeCreatePurchaseOrderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSuggestLowStock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.suggestItems = new Renrenex.Rapid.Base.BindableToolStripMenuItem();
            this.ctrlMainOrderPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel7 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label67 = new System.Windows.Forms.Label();
            this.ctrlSheetNumber = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.ctrlStatus = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ctrlOrderDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlCompletedDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlAssembledBy = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.ctrlLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.ctrlLblOtherCosts = new System.Windows.Forms.Label();
            this.ctrlOtherCosts = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom1 = new System.Windows.Forms.Label();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom2 = new System.Windows.Forms.Label();
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom3 = new System.Windows.Forms.Label();
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.tabControl1 = new Renrenex.Rapid.Base.CtrlStyledTab();
            this.tabPageOrder = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPagePick = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPagePut = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.ctrlTreeView = new Renrenex.Rapid.Base.CtrlTreeView();
            this.ctrlAdd = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlBttnRemove = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlProduct = new Renrenex.Rapid.Base.CtrlDropdownHostProduct();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlQuantity = new Renrenex.Rapid.Base.CtrlDropdownHostQuantity();
            this.lnkRefreshBom = new System.Windows.Forms.LinkLabel();
            this.ctrlWorkOrderLineTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.orderNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.orderDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.orderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.ctrlCompleteOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCancelOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label34 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ctrlPickTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.pickNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.pickDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.pickQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.pickLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.pickSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.label31 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlPickRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.ctrlQuickPick = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ctrlPutTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.putNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.putDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.putQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.putLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.putSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ctrlQuickPack = new Renrenex.Rapid.Base.CtrlStyledButton();
            // The binding sources are not put through BeginInit/EndInit: ending their init resets the
            // grids bound to them, whose row events need a record bound first.
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.ctrlToptoolbarSplitPanel.Panel1.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.SuspendLayout();
            this.ctrlFormToolbar.SuspendLayout();
            this.menuOutOfStock.SuspendLayout();
            this.contextMenuComponentTree.SuspendLayout();
            this.contextMenuSuggestLowStock.SuspendLayout();
            this.ctrlMainOrderPanel.SuspendLayout();
            this.ctrlCustomPanel7.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.tabPagePick.SuspendLayout();
            this.tabPagePut.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlWorkOrderLineTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPickTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPutTable)).BeginInit();
            this.SuspendLayout();
            // 
            // workOrderBindingSource
            // 
            this.workOrderBindingSource.DataSource = typeof(WorkOrder);
            // 
            // workOrderLineListBindingSource
            // 
            this.workOrderLineListBindingSource.DataSource = typeof(WorkOrderLine);
            // 
            // workOrderLineBindingSource
            // 
            this.workOrderLineBindingSource.DataSource = typeof(WorkOrderLine);
            this.workOrderLineBindingSource.CurrentItemChanged += new System.EventHandler(this.workOrderLineBindingSource_CurrentItemChanged);
            // 
            // workOrderPickLineListBindingSource
            // 
            this.workOrderPickLineListBindingSource.DataSource = typeof(WorkOrderPickLine);
            // 
            // workOrderPutLineListBindingSource
            // 
            this.workOrderPutLineListBindingSource.DataSource = typeof(WorkOrderPutLine);
            // 
            // enumWorkOrderStatusBindingSource
            // 
            this.enumWorkOrderStatusBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // customFieldsBindingSource
            // 
            this.customFieldsBindingSource.DataSource = typeof(CustomFields);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.workOrderBindingSource;
            // 
            // errorProvider2
            // 
            this.errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider2.ContainerControl = this;
            // 
            // imageListForGreenRedLights
            // 
            this.imageListForGreenRedLights.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListForGreenRedLights.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListForGreenRedLights.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForGreenRedLights.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.BlankPlaceHolder);
            this.imageListForGreenRedLights.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.i600_light_red_16);
            this.imageListForGreenRedLights.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.i600_light_green_16);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.Icon_ProductList_16);
            this.imageListTreeView.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.Icon_Product_16);
            this.imageListTreeView.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.Icon_Product_16);
            this.imageListTreeView.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.Icon_Inventory_16);
            this.imageListTreeView.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.Icon_CheckedTask_16);
            this.imageListTreeView.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.Icon_WarningField_16);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ctrlToptoolbarSplitPanel
            // 
            this.ctrlToptoolbarSplitPanel.Panel1.Controls.Add(this.ctrlFormToolbar);
            this.ctrlToptoolbarSplitPanel.Panel2.Controls.Add(this.ctrlMainOrderPanel);
            this.ctrlToptoolbarSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToptoolbarSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlToptoolbarSplitPanel.IsSplitterFixed = true;
            this.ctrlToptoolbarSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlToptoolbarSplitPanel.Name = "ctrlToptoolbarSplitPanel";
            this.ctrlToptoolbarSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctrlToptoolbarSplitPanel.Panel1MinSize = 23;
            this.ctrlToptoolbarSplitPanel.Size = new System.Drawing.Size(900, 650);
            this.ctrlToptoolbarSplitPanel.SplitterDistance = 25;
            this.ctrlToptoolbarSplitPanel.SplitterWidth = 1;
            this.ctrlToptoolbarSplitPanel.TabIndex = 0;
            // 
            // ctrlFormToolbar
            // 
            this.ctrlFormToolbar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlFormToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ctrlFormToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnNew,
            this.bttnSave,
            this.bttnPrint,
            this.toolStripSeparator1,
            this.bttnClose,
            this.bttnCopy,
            this.bttnVersions,
            this.toolStripSeparator2,
            this.bttnAttachment,
            this.bttnSticky,
            this.toolStripSeparator3,
            this.toolStripDropDownButton1});
            this.ctrlFormToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlFormToolbar.Name = "ctrlFormToolbar";
            this.ctrlFormToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlFormToolbar.Size = new System.Drawing.Size(900, 25);
            this.ctrlFormToolbar.TabIndex = 0;
            this.ctrlFormToolbar.Text = "toolStrip1";
            // 
            // bttnNew
            // 
            this.bttnNew.AutoToolTip = false;
            this.bttnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnNew.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
            this.bttnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnNew.Name = "bttnNew";
            this.bttnNew.Text = "New";
            this.bttnNew.Click += new System.EventHandler(this.bttnNew_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.AutoToolTip = false;
            this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSave.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            this.bttnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Text = "Save";
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnPrint
            // 
            this.bttnPrint.AutoToolTip = false;
            this.bttnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printWorkOrderMenuItem,
            this.printPickListMenuItem,
            this.printPutAwayListMenuItem});
            this.bttnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrint.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Text = "Print";
            this.bttnPrint.ButtonClick += new System.EventHandler(this.bttnPrint_Click);
            this.bttnPrint.ItemClickedEvent += new System.EventHandler(this.bttnPrint_ItemClickedEvent);
            // 
            // printWorkOrderMenuItem
            // 
            this.printWorkOrderMenuItem.Name = "printWorkOrderMenuItem";
            this.printWorkOrderMenuItem.Text = "Work Order";
            // 
            // printPickListMenuItem
            // 
            this.printPickListMenuItem.Name = "printPickListMenuItem";
            this.printPickListMenuItem.Text = "Pick List";
            // 
            // printPutAwayListMenuItem
            // 
            this.printPutAwayListMenuItem.Name = "printPutAwayListMenuItem";
            this.printPutAwayListMenuItem.Text = "Put Away List";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // bttnClose
            // 
            this.bttnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bttnClose.AutoToolTip = false;
            this.bttnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnClose.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            this.bttnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Text = "Close";
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // bttnCopy
            // 
            this.bttnCopy.AutoToolTip = false;
            this.bttnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCopy.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            this.bttnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnCopy.Name = "bttnCopy";
            this.bttnCopy.Text = "Copy";
            this.bttnCopy.Click += new System.EventHandler(this.bttnCopy_Click);
            // 
            // bttnVersions
            // 
            this.bttnVersions.AutoToolTip = false;
            this.bttnVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnVersions.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Version_16;
            this.bttnVersions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnVersions.Name = "bttnVersions";
            this.bttnVersions.Text = "Versions";
            this.bttnVersions.Click += new System.EventHandler(this.bttnVersions_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // bttnAttachment
            // 
            this.bttnAttachment.AutoToolTip = false;
            this.bttnAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnAttachment.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            this.bttnAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnAttachment.Name = "bttnAttachment";
            this.bttnAttachment.Text = "Attachment";
            this.bttnAttachment.Click += new System.EventHandler(this.bttnAttachment_Click);
            // 
            // bttnSticky
            // 
            this.bttnSticky.AutoToolTip = false;
            this.bttnSticky.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStickyToolStripMenuItem,
            this.toolStripSeparatorShowHideStickies,
            this.showHideStickiesToolStripMenuItem});
            this.bttnSticky.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSticky.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Sticky_16;
            this.bttnSticky.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSticky.Name = "bttnSticky";
            this.bttnSticky.Text = "Sticky";
            this.bttnSticky.ButtonClick += new System.EventHandler(this.bttnSticky_ButtonClick);
            // 
            // addStickyToolStripMenuItem
            // 
            this.addStickyToolStripMenuItem.Name = "addStickyToolStripMenuItem";
            this.addStickyToolStripMenuItem.Text = "Add Sticky";
            this.addStickyToolStripMenuItem.Click += new System.EventHandler(this.bttnAddSticky_Click);
            // 
            // toolStripSeparatorShowHideStickies
            // 
            this.toolStripSeparatorShowHideStickies.Name = "toolStripSeparatorShowHideStickies";
            // 
            // showHideStickiesToolStripMenuItem
            // 
            this.showHideStickiesToolStripMenuItem.Name = "showHideStickiesToolStripMenuItem";
            this.showHideStickiesToolStripMenuItem.Text = "Show Stickies";
            this.showHideStickiesToolStripMenuItem.Click += new System.EventHandler(this.bttnStickiesControl_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.printToolStripMenuItem,
            this.duplicateToolStripMenuItem,
            this.versionsToolStripMenuItem,
            this.hideStickiesToolStripMenuItem,
            this.addStickiesToolStripMenuItem,
            this.addAttachmentToolStripMenuItem});
            this.toolStripDropDownButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Options";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // duplicateToolStripMenuItem
            // 
            this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
            this.duplicateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.duplicateToolStripMenuItem.Text = "Copy";
            this.duplicateToolStripMenuItem.Click += new System.EventHandler(this.duplicateToolStripMenuItem_Click);
            // 
            // versionsToolStripMenuItem
            // 
            this.versionsToolStripMenuItem.Name = "versionsToolStripMenuItem";
            this.versionsToolStripMenuItem.Text = "Versions";
            this.versionsToolStripMenuItem.Click += new System.EventHandler(this.versionsToolStripMenuItem_Click);
            // 
            // hideStickiesToolStripMenuItem
            // 
            this.hideStickiesToolStripMenuItem.Name = "hideStickiesToolStripMenuItem";
            this.hideStickiesToolStripMenuItem.Text = "Show/Hide Stickies";
            this.hideStickiesToolStripMenuItem.Click += new System.EventHandler(this.hideStickiesToolStripMenuItem_Click);
            // 
            // addStickiesToolStripMenuItem
            // 
            this.addStickiesToolStripMenuItem.Name = "addStickiesToolStripMenuItem";
            this.addStickiesToolStripMenuItem.Text = "Add Sticky";
            this.addStickiesToolStripMenuItem.Click += new System.EventHandler(this.addStickiesToolStripMenuItem_Click);
            // 
            // addAttachmentToolStripMenuItem
            // 
            this.addAttachmentToolStripMenuItem.Name = "addAttachmentToolStripMenuItem";
            this.addAttachmentToolStripMenuItem.Text = "Add Attachment";
            this.addAttachmentToolStripMenuItem.Click += new System.EventHandler(this.addAttachmentToolStripMenuItem_Click);
            // 
            // menuOutOfStock
            // 
            this.menuOutOfStock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPurchaseOrderToolStripMenuItem});
            this.menuOutOfStock.Name = "menuOutOfStock";
            // 
            // createPurchaseOrderToolStripMenuItem
            // 
            this.createPurchaseOrderToolStripMenuItem.Name = "createPurchaseOrderToolStripMenuItem";
            this.createPurchaseOrderToolStripMenuItem.Text = "Create Purchase Order";
            this.createPurchaseOrderToolStripMenuItem.Click += new System.EventHandler(this.createPurchaseOrderToolStripMenuItem_Click);
            // 
            // contextMenuComponentTree
            // 
            this.contextMenuComponentTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFToolStripMenuItem,
            this.addItemToolStripMenuItem,
            this.removeItemToolStripMenuItem,
            this.showProductDetailsToolStripMenuItem,
            this.treeCreatePurchaseOrderMenuItem});
            this.contextMenuComponentTree.Name = "contextMenuComponentTree";
            // 
            // addFToolStripMenuItem
            // 
            this.addFToolStripMenuItem.Name = "addFToolStripMenuItem";
            this.addFToolStripMenuItem.Text = "Add Finished Product";
            this.addFToolStripMenuItem.Click += new System.EventHandler(this.addFToolStripMenuItem_Click);
            // 
            // addItemToolStripMenuItem
            // 
            this.addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
            this.addItemToolStripMenuItem.Text = "Add Component";
            this.addItemToolStripMenuItem.Click += new System.EventHandler(this.addItemToolStripMenuItem_Click);
            // 
            // removeItemToolStripMenuItem
            // 
            this.removeItemToolStripMenuItem.Name = "removeItemToolStripMenuItem";
            this.removeItemToolStripMenuItem.Text = "Remove";
            this.removeItemToolStripMenuItem.Click += new System.EventHandler(this.removeItemToolStripMenuItem_Click);
            // 
            // showProductDetailsToolStripMenuItem
            // 
            this.showProductDetailsToolStripMenuItem.Name = "showProductDetailsToolStripMenuItem";
            this.showProductDetailsToolStripMenuItem.Text = "Show Product Details";
            this.showProductDetailsToolStripMenuItem.Click += new System.EventHandler(this.showProductDetailsToolStripMenuItem_Click);
            // 
            // treeCreatePurchaseOrderMenuItem
            // 
            this.treeCreatePurchaseOrderMenuItem.Name = "treeCreatePurchaseOrderMenuItem";
            this.treeCreatePurchaseOrderMenuItem.Text = "Create Purchase Order";
            this.treeCreatePurchaseOrderMenuItem.Click += new System.EventHandler(this.treeCreatePurchaseOrderMenuItem_Click);
            // 
            // contextMenuSuggestLowStock
            // 
            this.contextMenuSuggestLowStock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suggestItems});
            this.contextMenuSuggestLowStock.Name = "contextMenuSuggestLowStock";
            // 
            // suggestItems
            // 
            this.suggestItems.Name = "suggestItems";
            this.suggestItems.Text = "Add Products Low In Stock";
            this.suggestItems.Click += new System.EventHandler(this.suggestItems_Click);
            // 
            // ctrlMainOrderPanel
            // 
            this.ctrlMainOrderPanel.AutoScroll = true;
            this.ctrlMainOrderPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainOrderPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainOrderPanel.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCustomPanel7);
            this.ctrlMainOrderPanel.Controls.Add(this.tabControl1);
            this.ctrlMainOrderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainOrderPanel.Name = "ctrlMainOrderPanel";
            this.ctrlMainOrderPanel.Size = new System.Drawing.Size(900, 624);
            this.ctrlMainOrderPanel.TabIndex = 0;
            // 
            // ctrlCustomPanel7
            // 
            this.ctrlCustomPanel7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel7.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel7.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel7.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel7.Controls.Add(this.label67);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlSheetNumber);
            this.ctrlCustomPanel7.Controls.Add(this.label66);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlStatus);
            this.ctrlCustomPanel7.Controls.Add(this.label17);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlOrderDate);
            this.ctrlCustomPanel7.Controls.Add(this.label3);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlCompletedDate);
            this.ctrlCustomPanel7.Controls.Add(this.label1);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlAssembledBy);
            this.ctrlCustomPanel7.Controls.Add(this.label42);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlLocation);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlLblOtherCosts);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlOtherCosts);
            this.ctrlCustomPanel7.Controls.Add(this.label2);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlRemarks);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlLblCustom1);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlCustom1);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlLblCustom2);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlCustom2);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlLblCustom3);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlCustom3);
            this.ctrlCustomPanel7.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel7.Name = "ctrlCustomPanel7";
            this.ctrlCustomPanel7.Size = new System.Drawing.Size(898, 140);
            this.ctrlCustomPanel7.TabIndex = 0;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 13);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(80, 14);
            this.label67.Text = "Work Order #:";
            // 
            // ctrlSheetNumber
            // 
            this.ctrlSheetNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSheetNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "WorkOrderNumber", true));
            this.ctrlSheetNumber.Location = new System.Drawing.Point(105, 10);
            this.ctrlSheetNumber.Name = "ctrlSheetNumber";
            this.ctrlSheetNumber.Size = new System.Drawing.Size(185, 20);
            this.ctrlSheetNumber.TabIndex = 0;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 38);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(43, 14);
            this.label66.Text = "Status:";
            // 
            // ctrlStatus
            // 
            this.ctrlStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.workOrderBindingSource, "Status", true));
            this.ctrlStatus.DataSource = this.enumWorkOrderStatusBindingSource;
            this.ctrlStatus.DisplayMember = "DisplayText";
            this.ctrlStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlStatus.Location = new System.Drawing.Point(105, 35);
            this.ctrlStatus.Name = "ctrlStatus";
            this.ctrlStatus.Size = new System.Drawing.Size(185, 21);
            this.ctrlStatus.TabIndex = 1;
            this.ctrlStatus.ValueMember = "Value";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 14);
            this.label17.Text = "Order Date:";
            // 
            // ctrlOrderDate
            // 
            this.ctrlOrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "OrderDate", true));
            this.ctrlOrderDate.Location = new System.Drawing.Point(105, 60);
            this.ctrlOrderDate.Name = "ctrlOrderDate";
            this.ctrlOrderDate.Size = new System.Drawing.Size(185, 21);
            this.ctrlOrderDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 14);
            this.label3.Text = "Completed:";
            // 
            // ctrlCompletedDate
            // 
            this.ctrlCompletedDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "CompletedDate", true));
            this.ctrlCompletedDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlCompletedDate.Location = new System.Drawing.Point(105, 85);
            this.ctrlCompletedDate.Name = "ctrlCompletedDate";
            this.ctrlCompletedDate.Size = new System.Drawing.Size(185, 21);
            this.ctrlCompletedDate.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(310, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.Text = "Assembled By:";
            // 
            // ctrlAssembledBy
            // 
            this.ctrlAssembledBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlAssembledBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "AssembledBy", true));
            this.ctrlAssembledBy.Location = new System.Drawing.Point(405, 10);
            this.ctrlAssembledBy.Name = "ctrlAssembledBy";
            this.ctrlAssembledBy.Size = new System.Drawing.Size(185, 20);
            this.ctrlAssembledBy.TabIndex = 4;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(310, 38);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(55, 14);
            this.label42.Text = "Location:";
            // 
            // ctrlLocation
            // 
            this.ctrlLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.workOrderBindingSource, "LocationId", true));
            this.ctrlLocation.DataBindings["Value"].DataSourceNullValue = null;
            this.ctrlLocation.Location = new System.Drawing.Point(405, 35);
            this.ctrlLocation.Name = "ctrlLocation";
            this.ctrlLocation.Size = new System.Drawing.Size(185, 21);
            this.ctrlLocation.TabIndex = 5;
            // 
            // ctrlLblOtherCosts
            // 
            this.ctrlLblOtherCosts.AutoSize = true;
            this.ctrlLblOtherCosts.Location = new System.Drawing.Point(310, 63);
            this.ctrlLblOtherCosts.Name = "ctrlLblOtherCosts";
            this.ctrlLblOtherCosts.Size = new System.Drawing.Size(74, 14);
            this.ctrlLblOtherCosts.Text = "Other Costs:";
            // 
            // ctrlOtherCosts
            // 
            this.ctrlOtherCosts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOtherCosts.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.workOrderBindingSource, "ExtraCosts", true));
            this.ctrlOtherCosts.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlOtherCosts.Location = new System.Drawing.Point(405, 60);
            this.ctrlOtherCosts.Name = "ctrlOtherCosts";
            this.ctrlOtherCosts.Size = new System.Drawing.Size(185, 20);
            this.ctrlOtherCosts.TabIndex = 6;
            this.ctrlOtherCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(310, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.Text = "Remarks:";
            // 
            // ctrlRemarks
            // 
            this.ctrlRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "Remarks", true));
            this.ctrlRemarks.Location = new System.Drawing.Point(405, 85);
            this.ctrlRemarks.Multiline = true;
            this.ctrlRemarks.Name = "ctrlRemarks";
            this.ctrlRemarks.Size = new System.Drawing.Size(185, 45);
            this.ctrlRemarks.TabIndex = 7;
            // 
            // ctrlLblCustom1
            // 
            this.ctrlLblCustom1.AutoSize = true;
            this.ctrlLblCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "WorkOrderCustomName1", true));
            this.ctrlLblCustom1.Location = new System.Drawing.Point(610, 13);
            this.ctrlLblCustom1.Name = "ctrlLblCustom1";
            this.ctrlLblCustom1.Size = new System.Drawing.Size(55, 14);
            this.ctrlLblCustom1.Text = "Custom 1:";
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "Custom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(705, 10);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(175, 20);
            this.ctrlCustom1.TabIndex = 8;
            // 
            // ctrlLblCustom2
            // 
            this.ctrlLblCustom2.AutoSize = true;
            this.ctrlLblCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "WorkOrderCustomName2", true));
            this.ctrlLblCustom2.Location = new System.Drawing.Point(610, 38);
            this.ctrlLblCustom2.Name = "ctrlLblCustom2";
            this.ctrlLblCustom2.Size = new System.Drawing.Size(55, 14);
            this.ctrlLblCustom2.Text = "Custom 2:";
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "Custom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(705, 35);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(175, 20);
            this.ctrlCustom2.TabIndex = 9;
            // 
            // ctrlLblCustom3
            // 
            this.ctrlLblCustom3.AutoSize = true;
            this.ctrlLblCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "WorkOrderCustomName3", true));
            this.ctrlLblCustom3.Location = new System.Drawing.Point(610, 63);
            this.ctrlLblCustom3.Name = "ctrlLblCustom3";
            this.ctrlLblCustom3.Size = new System.Drawing.Size(55, 14);
            this.ctrlLblCustom3.Text = "Custom 3:";
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "Custom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(705, 60);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(175, 20);
            this.ctrlCustom3.TabIndex = 10;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl1.Controls.Add(this.tabPageOrder);
            this.tabControl1.Controls.Add(this.tabPagePick);
            this.tabControl1.Controls.Add(this.tabPagePut);
            this.tabControl1.ImageList = this.imageListForGreenRedLights;
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 26);
            this.tabControl1.Location = new System.Drawing.Point(5, 142);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(880, 475);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.BackColor = System.Drawing.Color.White;
            this.tabPageOrder.Controls.Add(this.ctrlCustomPanel2);
            this.tabPageOrder.ImageIndex = 0;
            this.tabPageOrder.Location = new System.Drawing.Point(4, 30);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOrder.Size = new System.Drawing.Size(872, 441);
            this.tabPageOrder.TabIndex = 0;
            this.tabPageOrder.Text = "Order";
            // 
            // tabPagePick
            // 
            this.tabPagePick.BackColor = System.Drawing.Color.White;
            this.tabPagePick.Controls.Add(this.label34);
            this.tabPagePick.Controls.Add(this.label37);
            this.tabPagePick.Controls.Add(this.ctrlPickTable);
            this.tabPagePick.Controls.Add(this.label31);
            this.tabPagePick.Controls.Add(this.label7);
            this.tabPagePick.Controls.Add(this.ctrlPickRemarks);
            this.tabPagePick.Controls.Add(this.label33);
            this.tabPagePick.Controls.Add(this.ctrlQuickPick);
            this.tabPagePick.ImageIndex = 0;
            this.tabPagePick.Location = new System.Drawing.Point(4, 30);
            this.tabPagePick.Name = "tabPagePick";
            this.tabPagePick.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePick.Size = new System.Drawing.Size(872, 441);
            this.tabPagePick.TabIndex = 1;
            this.tabPagePick.Text = "Pick";
            // 
            // tabPagePut
            // 
            this.tabPagePut.BackColor = System.Drawing.Color.White;
            this.tabPagePut.Controls.Add(this.label6);
            this.tabPagePut.Controls.Add(this.label9);
            this.tabPagePut.Controls.Add(this.ctrlPutTable);
            this.tabPagePut.Controls.Add(this.label10);
            this.tabPagePut.Controls.Add(this.label8);
            this.tabPagePut.Controls.Add(this.ctrlStyledTextBox1);
            this.tabPagePut.Controls.Add(this.label11);
            this.tabPagePut.Controls.Add(this.ctrlQuickPack);
            this.tabPagePut.ImageIndex = 0;
            this.tabPagePut.Location = new System.Drawing.Point(4, 30);
            this.tabPagePut.Name = "tabPagePut";
            this.tabPagePut.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePut.Size = new System.Drawing.Size(872, 441);
            this.tabPagePut.TabIndex = 2;
            this.tabPagePut.Text = "Put Away";
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel2.Controls.Add(this.label44);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlTreeView);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlAdd);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlBttnRemove);
            this.ctrlCustomPanel2.Controls.Add(this.label12);
            this.ctrlCustomPanel2.Controls.Add(this.label5);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlProduct);
            this.ctrlCustomPanel2.Controls.Add(this.label4);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlQuantity);
            this.ctrlCustomPanel2.Controls.Add(this.lnkRefreshBom);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlWorkOrderLineTable);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCompleteOrder);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCancelOrder);
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(3, 3);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(866, 435);
            this.ctrlCustomPanel2.TabIndex = 0;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(5, 5);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(62, 14);
            this.label44.Text = "Components";
            // 
            // ctrlTreeView
            // 
            this.ctrlTreeView.AllowDrop = true;
            this.ctrlTreeView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlTreeView.HideSelection = false;
            this.ctrlTreeView.ImageIndex = 0;
            this.ctrlTreeView.ImageList = this.imageListTreeView;
            this.ctrlTreeView.Location = new System.Drawing.Point(5, 25);
            this.ctrlTreeView.Name = "ctrlTreeView";
            this.ctrlTreeView.SelectedImageIndex = 0;
            this.ctrlTreeView.Size = new System.Drawing.Size(270, 370);
            this.ctrlTreeView.TabIndex = 0;
            this.ctrlTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ctrlTreeView_AfterSelect);
            this.ctrlTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ctrlTreeView_NodeMouseClick);
            this.ctrlTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ctrlTreeView_ItemDrag);
            this.ctrlTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ctrlTreeView_DragDrop);
            this.ctrlTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ctrlTreeView_DragEnter);
            this.ctrlTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.ctrlTreeView_DragOver);
            this.ctrlTreeView.DragLeave += new System.EventHandler(this.ctrlTreeView_DragLeave);
            this.ctrlTreeView.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ctrlTreeView_GiveFeedback);
            this.ctrlTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlTreeView_MouseDown);
            // 
            // ctrlAdd
            // 
            this.ctrlAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlAdd.ContextMenuStrip = this.contextMenuSuggestLowStock;
            this.ctrlAdd.Location = new System.Drawing.Point(5, 402);
            this.ctrlAdd.Name = "ctrlAdd";
            this.ctrlAdd.Size = new System.Drawing.Size(90, 23);
            this.ctrlAdd.TabIndex = 1;
            this.ctrlAdd.Text = "Add";
            this.ctrlAdd.UseVisualStyleBackColor = true;
            this.ctrlAdd.Click += new System.EventHandler(this.ctrlBttnAdd_Click);
            // 
            // ctrlBttnRemove
            // 
            this.ctrlBttnRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlBttnRemove.Location = new System.Drawing.Point(100, 402);
            this.ctrlBttnRemove.Name = "ctrlBttnRemove";
            this.ctrlBttnRemove.Size = new System.Drawing.Size(90, 23);
            this.ctrlBttnRemove.TabIndex = 2;
            this.ctrlBttnRemove.Text = "Remove";
            this.ctrlBttnRemove.UseVisualStyleBackColor = true;
            this.ctrlBttnRemove.Click += new System.EventHandler(this.ctrlBttnRemove_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(290, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 14);
            this.label12.Text = "Finished Products";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.Text = "Product:";
            // 
            // ctrlProduct
            // 
            this.ctrlProduct.Location = new System.Drawing.Point(360, 27);
            this.ctrlProduct.Name = "ctrlProduct";
            this.ctrlProduct.Size = new System.Drawing.Size(220, 21);
            this.ctrlProduct.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(595, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.Text = "Quantity:";
            // 
            // ctrlQuantity
            // 
            this.ctrlQuantity.Location = new System.Drawing.Point(660, 27);
            this.ctrlQuantity.Name = "ctrlQuantity";
            this.ctrlQuantity.Size = new System.Drawing.Size(110, 21);
            this.ctrlQuantity.TabIndex = 4;
            // 
            // lnkRefreshBom
            // 
            this.lnkRefreshBom.AutoSize = true;
            this.lnkRefreshBom.Location = new System.Drawing.Point(780, 30);
            this.lnkRefreshBom.Name = "lnkRefreshBom";
            this.lnkRefreshBom.Size = new System.Drawing.Size(80, 14);
            this.lnkRefreshBom.TabIndex = 5;
            this.lnkRefreshBom.Text = "Refresh BOM";
            this.lnkRefreshBom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshBom_LinkClicked);
            // 
            // ctrlWorkOrderLineTable
            // 
            this.ctrlWorkOrderLineTable.AllowUserToResizeRows = false;
            this.ctrlWorkOrderLineTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlWorkOrderLineTable.AutoGenerateColumns = false;
            this.ctrlWorkOrderLineTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlWorkOrderLineTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNameColumn,
            this.orderDescriptionColumn,
            this.orderQuantityColumn});
            this.ctrlWorkOrderLineTable.DataSource = this.workOrderLineListBindingSource;
            this.ctrlWorkOrderLineTable.Location = new System.Drawing.Point(290, 55);
            this.ctrlWorkOrderLineTable.Name = "ctrlWorkOrderLineTable";
            this.ctrlWorkOrderLineTable.RowHeadersWidth = 25;
            this.ctrlWorkOrderLineTable.Size = new System.Drawing.Size(571, 340);
            this.ctrlWorkOrderLineTable.TabIndex = 6;
            this.ctrlWorkOrderLineTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctrlWorkOrderLineTable_CellValueChanged);
            this.ctrlWorkOrderLineTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlWorkOrderLineTable_RowsAdded);
            this.ctrlWorkOrderLineTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlWorkOrderLineTable_RowsRemoved);
            this.ctrlWorkOrderLineTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrlWorkOrderLineTable_MouseUp);
            this.ctrlWorkOrderLineTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlWorkOrderLineListGrid_DataError);
            // 
            // orderNameColumn
            // 
            this.orderNameColumn.DataPropertyName = "ProdId";
            this.orderNameColumn.HeaderText = "Item";
            this.orderNameColumn.Name = "orderNameColumn";
            this.orderNameColumn.Width = 200;
            // 
            // orderDescriptionColumn
            // 
            this.orderDescriptionColumn.DataPropertyName = "Description";
            this.orderDescriptionColumn.HeaderText = "Description";
            this.orderDescriptionColumn.Name = "orderDescriptionColumn";
            this.orderDescriptionColumn.Width = 220;
            // 
            // orderQuantityColumn
            // 
            this.orderQuantityColumn.DataPropertyName = "QuantityStruct";
            this.orderQuantityColumn.HeaderText = "Quantity";
            this.orderQuantityColumn.Name = "orderQuantityColumn";
            this.orderQuantityColumn.Width = 100;
            this.orderQuantityColumn.CurrentTooltipNeeded += new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn.CurrentTooltipNeededHandler(this.quantityStructDataGridViewTextBoxColumn_CurrentTooltipNeeded);
            // 
            // ctrlCompleteOrder
            // 
            this.ctrlCompleteOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCompleteOrder.Location = new System.Drawing.Point(620, 402);
            this.ctrlCompleteOrder.Name = "ctrlCompleteOrder";
            this.ctrlCompleteOrder.Size = new System.Drawing.Size(115, 23);
            this.ctrlCompleteOrder.TabIndex = 7;
            this.ctrlCompleteOrder.Text = "Complete Order";
            this.ctrlCompleteOrder.UseVisualStyleBackColor = true;
            this.ctrlCompleteOrder.Click += new System.EventHandler(this.ctrlCompleteOrder_Click);
            // 
            // ctrlCancelOrder
            // 
            this.ctrlCancelOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCancelOrder.Location = new System.Drawing.Point(745, 402);
            this.ctrlCancelOrder.Name = "ctrlCancelOrder";
            this.ctrlCancelOrder.Size = new System.Drawing.Size(115, 23);
            this.ctrlCancelOrder.TabIndex = 8;
            this.ctrlCancelOrder.Text = "Cancel Order";
            this.ctrlCancelOrder.UseVisualStyleBackColor = true;
            this.ctrlCancelOrder.Click += new System.EventHandler(this.ctrlCancelOrder_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(5, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(55, 14);
            this.label34.Text = "Pick List";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(120, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(210, 14);
            this.label37.Text = "Raw materials to take out of stock";
            // 
            // ctrlPickTable
            // 
            this.ctrlPickTable.AllowUserToResizeRows = false;
            this.ctrlPickTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlPickTable.AutoGenerateColumns = false;
            this.ctrlPickTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlPickTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pickNameColumn,
            this.pickDescriptionColumn,
            this.pickQuantityColumn,
            this.pickLocationColumn,
            this.pickSublocationColumn});
            this.ctrlPickTable.DataSource = this.workOrderPickLineListBindingSource;
            this.ctrlPickTable.Location = new System.Drawing.Point(5, 28);
            this.ctrlPickTable.Name = "ctrlPickTable";
            this.ctrlPickTable.RowHeadersWidth = 25;
            this.ctrlPickTable.Size = new System.Drawing.Size(862, 340);
            this.ctrlPickTable.TabIndex = 0;
            this.ctrlPickTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlWorkOrderLineListGrid_DataError);
            // 
            // pickNameColumn
            // 
            this.pickNameColumn.DataPropertyName = "ProdId";
            this.pickNameColumn.HeaderText = "Item";
            this.pickNameColumn.Name = "pickNameColumn";
            this.pickNameColumn.Width = 180;
            // 
            // pickDescriptionColumn
            // 
            this.pickDescriptionColumn.DataPropertyName = "Description";
            this.pickDescriptionColumn.HeaderText = "Description";
            this.pickDescriptionColumn.Name = "pickDescriptionColumn";
            this.pickDescriptionColumn.Width = 200;
            // 
            // pickQuantityColumn
            // 
            this.pickQuantityColumn.DataPropertyName = "QuantityStruct";
            this.pickQuantityColumn.HeaderText = "Quantity";
            this.pickQuantityColumn.LocationSourceProperty = "LocationId";
            this.pickQuantityColumn.Name = "pickQuantityColumn";
            this.pickQuantityColumn.Width = 100;
            // 
            // pickLocationColumn
            // 
            this.pickLocationColumn.DataPropertyName = "LocationId";
            this.pickLocationColumn.HeaderText = "Location";
            this.pickLocationColumn.Name = "pickLocationColumn";
            this.pickLocationColumn.Width = 130;
            // 
            // pickSublocationColumn
            // 
            this.pickSublocationColumn.DataPropertyName = "Sublocation";
            this.pickSublocationColumn.HeaderText = "Sublocation";
            this.pickSublocationColumn.Name = "pickSublocationColumn";
            this.pickSublocationColumn.Width = 100;
            // 
            // label31
            // 
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label31.Location = new System.Drawing.Point(5, 375);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(862, 2);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 388);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 14);
            this.label7.Text = "Remarks:";
            // 
            // ctrlPickRemarks
            // 
            this.ctrlPickRemarks.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlPickRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPickRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "PickRemarks", true));
            this.ctrlPickRemarks.Location = new System.Drawing.Point(95, 385);
            this.ctrlPickRemarks.Multiline = true;
            this.ctrlPickRemarks.Name = "ctrlPickRemarks";
            this.ctrlPickRemarks.Size = new System.Drawing.Size(400, 45);
            this.ctrlPickRemarks.TabIndex = 1;
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label33.Location = new System.Drawing.Point(505, 385);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(2, 45);
            // 
            // ctrlQuickPick
            // 
            this.ctrlQuickPick.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlQuickPick.Location = new System.Drawing.Point(750, 385);
            this.ctrlQuickPick.Name = "ctrlQuickPick";
            this.ctrlQuickPick.Size = new System.Drawing.Size(115, 23);
            this.ctrlQuickPick.TabIndex = 2;
            this.ctrlQuickPick.Text = "Auto Fill";
            this.ctrlQuickPick.UseVisualStyleBackColor = true;
            this.ctrlQuickPick.Click += new System.EventHandler(this.ctrlQuickPick_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 14);
            this.label6.Text = "Put Away List";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(120, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(217, 14);
            this.label9.Text = "Finished products to put into stock";
            // 
            // ctrlPutTable
            // 
            this.ctrlPutTable.AllowUserToResizeRows = false;
            this.ctrlPutTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlPutTable.AutoGenerateColumns = false;
            this.ctrlPutTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlPutTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.putNameColumn,
            this.putDescriptionColumn,
            this.putQuantityColumn,
            this.putLocationColumn,
            this.putSublocationColumn});
            this.ctrlPutTable.DataSource = this.workOrderPutLineListBindingSource;
            this.ctrlPutTable.Location = new System.Drawing.Point(5, 28);
            this.ctrlPutTable.Name = "ctrlPutTable";
            this.ctrlPutTable.RowHeadersWidth = 25;
            this.ctrlPutTable.Size = new System.Drawing.Size(862, 340);
            this.ctrlPutTable.TabIndex = 0;
            this.ctrlPutTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlWorkOrderLineListGrid_DataError);
            // 
            // putNameColumn
            // 
            this.putNameColumn.DataPropertyName = "ProdId";
            this.putNameColumn.HeaderText = "Item";
            this.putNameColumn.Name = "putNameColumn";
            this.putNameColumn.Width = 180;
            // 
            // putDescriptionColumn
            // 
            this.putDescriptionColumn.DataPropertyName = "Description";
            this.putDescriptionColumn.HeaderText = "Description";
            this.putDescriptionColumn.Name = "putDescriptionColumn";
            this.putDescriptionColumn.Width = 200;
            // 
            // putQuantityColumn
            // 
            this.putQuantityColumn.DataPropertyName = "QuantityStruct";
            this.putQuantityColumn.HeaderText = "Quantity";
            this.putQuantityColumn.LocationSourceProperty = "LocationId";
            this.putQuantityColumn.Name = "putQuantityColumn";
            this.putQuantityColumn.Width = 100;
            // 
            // putLocationColumn
            // 
            this.putLocationColumn.DataPropertyName = "LocationId";
            this.putLocationColumn.HeaderText = "Location";
            this.putLocationColumn.Name = "putLocationColumn";
            this.putLocationColumn.Width = 130;
            // 
            // putSublocationColumn
            // 
            this.putSublocationColumn.DataPropertyName = "Sublocation";
            this.putSublocationColumn.HeaderText = "Sublocation";
            this.putSublocationColumn.Name = "putSublocationColumn";
            this.putSublocationColumn.Width = 100;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(5, 375);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(862, 2);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 388);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.Text = "Remarks:";
            // 
            // ctrlStyledTextBox1
            // 
            this.ctrlStyledTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.workOrderBindingSource, "PutAwayRemarks", true));
            this.ctrlStyledTextBox1.Location = new System.Drawing.Point(95, 385);
            this.ctrlStyledTextBox1.Multiline = true;
            this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            this.ctrlStyledTextBox1.Size = new System.Drawing.Size(400, 45);
            this.ctrlStyledTextBox1.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(505, 385);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(2, 45);
            // 
            // ctrlQuickPack
            // 
            this.ctrlQuickPack.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlQuickPack.Location = new System.Drawing.Point(750, 385);
            this.ctrlQuickPack.Name = "ctrlQuickPack";
            this.ctrlQuickPack.Size = new System.Drawing.Size(115, 23);
            this.ctrlQuickPack.TabIndex = 2;
            this.ctrlQuickPack.Text = "Auto Fill";
            this.ctrlQuickPack.UseVisualStyleBackColor = true;
            this.ctrlQuickPack.Click += new System.EventHandler(this.ctrlQuickPack_Click);
            // 
            // CtrlWorkOrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.ctrlToptoolbarSplitPanel);
            this.Name = "CtrlWorkOrderForm";
            this.Size = new System.Drawing.Size(900, 650);
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ctrlToptoolbarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.ResumeLayout(false);
            this.ctrlFormToolbar.ResumeLayout(false);
            this.ctrlFormToolbar.PerformLayout();
            this.menuOutOfStock.ResumeLayout(false);
            this.contextMenuComponentTree.ResumeLayout(false);
            this.contextMenuSuggestLowStock.ResumeLayout(false);
            this.ctrlMainOrderPanel.ResumeLayout(false);
            this.ctrlMainOrderPanel.PerformLayout();
            this.ctrlCustomPanel7.ResumeLayout(false);
            this.ctrlCustomPanel7.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageOrder.ResumeLayout(false);
            this.tabPageOrder.PerformLayout();
            this.tabPagePick.ResumeLayout(false);
            this.tabPagePick.PerformLayout();
            this.tabPagePut.ResumeLayout(false);
            this.tabPagePut.PerformLayout();
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlWorkOrderLineTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPickTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPutTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace Renrenex.Rapid.Base
{
    partial class FmRootWindow
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRootWindow));
			this.ctrlCustomPanel7.Controls.Add(this.ctrlCustomPanel9);
			this.ctrlCustomPanel7.Controls.Add(this.ctrlCustomPanel10);
			this.ctrlCustomPanel7.Curvature = 4;
			this.ctrlCustomPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel7.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel7.Name = "ctrlCustomPanel7";
			this.ctrlCustomPanel7.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel7.Size = new System.Drawing.Size(120, 211);
			this.ctrlCustomPanel7.StickyParent = null;
			this.ctrlCustomPanel7.TabIndex = 2;
			// 
			// ctrlCustomPanel9
			// 
			this.ctrlCustomPanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
			this.ctrlCustomPanel9.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel9.Controls.Add(this.ctrlLnkPayOrders);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlIconPayOrders);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlLnkReceiveForAnOrder);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlIconReceiveForAnOrder);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlLnkNewVendor);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlLnkNewPurchaseOrder);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlIconNewVendor);
			this.ctrlCustomPanel9.Controls.Add(this.ctrlIconNewPurchaseOrder);
			this.ctrlCustomPanel9.Curvature = 4;
			this.ctrlCustomPanel9.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftBottomRight;
			this.ctrlCustomPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel9.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel9.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel9.Name = "ctrlCustomPanel9";
			this.ctrlCustomPanel9.Size = new System.Drawing.Size(116, 175);
			this.ctrlCustomPanel9.StickyParent = null;
			this.ctrlCustomPanel9.TabIndex = 0;
			// 
			// ctrlIconPayOrders
			// 
			this.ctrlIconPayOrders.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconPayOrders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconPayOrders.BackgroundImage")));
			this.ctrlIconPayOrders.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconPayOrders.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconPayOrders.Location = new System.Drawing.Point(4, 57);
			this.ctrlIconPayOrders.Name = "ctrlIconPayOrders";
			this.ctrlIconPayOrders.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconPayOrders.TabIndex = 18;
			this.ctrlIconPayOrders.TabStop = false;
			this.ctrlIconPayOrders.Click += new System.EventHandler(this.ctrlPayOrder_Click);
			// 
			// ctrlIconReceiveForAnOrder
			// 
			this.ctrlIconReceiveForAnOrder.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconReceiveForAnOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconReceiveForAnOrder.BackgroundImage")));
			this.ctrlIconReceiveForAnOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconReceiveForAnOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconReceiveForAnOrder.Location = new System.Drawing.Point(4, 32);
			this.ctrlIconReceiveForAnOrder.Name = "ctrlIconReceiveForAnOrder";
			this.ctrlIconReceiveForAnOrder.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconReceiveForAnOrder.TabIndex = 16;
			this.ctrlIconReceiveForAnOrder.TabStop = false;
			this.ctrlIconReceiveForAnOrder.Click += new System.EventHandler(this.ctrlReceiveForAnOrder_Click);
			// 
			// ctrlIconNewVendor
			// 
			this.ctrlIconNewVendor.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconNewVendor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewVendor.BackgroundImage")));
			this.ctrlIconNewVendor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconNewVendor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconNewVendor.Location = new System.Drawing.Point(4, 81);
			this.ctrlIconNewVendor.Name = "ctrlIconNewVendor";
			this.ctrlIconNewVendor.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconNewVendor.TabIndex = 6;
			this.ctrlIconNewVendor.TabStop = false;
			this.ctrlIconNewVendor.Click += new System.EventHandler(this.ctrlNewVendor_Click);
			// 
			// ctrlIconNewPurchaseOrder
			// 
			this.ctrlIconNewPurchaseOrder.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconNewPurchaseOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewPurchaseOrder.BackgroundImage")));
			this.ctrlIconNewPurchaseOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconNewPurchaseOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconNewPurchaseOrder.Location = new System.Drawing.Point(4, 8);
			this.ctrlIconNewPurchaseOrder.Name = "ctrlIconNewPurchaseOrder";
			this.ctrlIconNewPurchaseOrder.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconNewPurchaseOrder.TabIndex = 3;
			this.ctrlIconNewPurchaseOrder.TabStop = false;
			this.ctrlIconNewPurchaseOrder.Click += new System.EventHandler(this.ctrlNewPurchaseOrder_Click);
			// 
			// ctrlCustomPanel10
			// 
			this.ctrlCustomPanel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(98)))), ((int)(((byte)(25)))));
			this.ctrlCustomPanel10.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel10.Controls.Add(this.label9);
			this.ctrlCustomPanel10.Curvature = 4;
			this.ctrlCustomPanel10.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
			this.ctrlCustomPanel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel10.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel10.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel10.Name = "ctrlCustomPanel10";
			this.ctrlCustomPanel10.Size = new System.Drawing.Size(116, 32);
			this.ctrlCustomPanel10.StickyParent = null;
			this.ctrlCustomPanel10.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(6, 7);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(51, 18);
			this.label9.TabIndex = 4;
			this.label9.Text = "Tasks";
			// 
			// ctrlCustomPanel11
			// 
			this.ctrlCustomPanel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel11.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel11.Controls.Add(this.ctrlCustomPanel12);
			this.ctrlCustomPanel11.Controls.Add(this.ctrlCustomPanel13);
			this.ctrlCustomPanel11.Curvature = 4;
			this.ctrlCustomPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel11.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel11.Name = "ctrlCustomPanel11";
			this.ctrlCustomPanel11.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel11.Size = new System.Drawing.Size(120, 230);
			this.ctrlCustomPanel11.StickyParent = null;
			this.ctrlCustomPanel11.TabIndex = 3;
			// 
			// ctrlCustomPanel12
			// 
			this.ctrlCustomPanel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
			this.ctrlCustomPanel12.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel12.Controls.Add(this.ctrlPurchaseViewHiding);
			this.ctrlCustomPanel12.Controls.Add(this.ctrlLnkViewVendor);
			this.ctrlCustomPanel12.Controls.Add(this.ctrlIconViewVendor);
			this.ctrlCustomPanel12.Controls.Add(this.ctrlIconViewPurchaseOrder);
			this.ctrlCustomPanel12.Controls.Add(this.ctrlLnkViewPurchaseOrder);
			this.ctrlCustomPanel12.Curvature = 4;
			this.ctrlCustomPanel12.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftBottomRight;
			this.ctrlCustomPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel12.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel12.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel12.Name = "ctrlCustomPanel12";
			this.ctrlCustomPanel12.Size = new System.Drawing.Size(116, 194);
			this.ctrlCustomPanel12.StickyParent = null;
			this.ctrlCustomPanel12.TabIndex = 3;
			// 
			// ctrlPurchaseViewHiding
			// 
			this.ctrlPurchaseViewHiding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlPurchaseViewHiding.BackColor2 = System.Drawing.Color.White;
			this.ctrlPurchaseViewHiding.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlPurchaseViewHiding.Location = new System.Drawing.Point(115, 10);
			this.ctrlPurchaseViewHiding.Name = "ctrlPurchaseViewHiding";
			this.ctrlPurchaseViewHiding.Size = new System.Drawing.Size(3, 13);
			this.ctrlPurchaseViewHiding.StickyParent = null;
			this.ctrlPurchaseViewHiding.TabIndex = 7;
			// 
			// ctrlIconViewVendor
			// 
			this.ctrlIconViewVendor.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconViewVendor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewVendor.BackgroundImage")));
			this.ctrlIconViewVendor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconViewVendor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconViewVendor.Location = new System.Drawing.Point(4, 33);
			this.ctrlIconViewVendor.Name = "ctrlIconViewVendor";
			this.ctrlIconViewVendor.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconViewVendor.TabIndex = 6;
			this.ctrlIconViewVendor.TabStop = false;
			this.ctrlIconViewVendor.Click += new System.EventHandler(this.ctrlViewLabelVendor_Click);
			// 
			// ctrlIconViewPurchaseOrder
			// 
			this.ctrlIconViewPurchaseOrder.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconViewPurchaseOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewPurchaseOrder.BackgroundImage")));
			this.ctrlIconViewPurchaseOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconViewPurchaseOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconViewPurchaseOrder.Location = new System.Drawing.Point(3, 9);
			this.ctrlIconViewPurchaseOrder.Name = "ctrlIconViewPurchaseOrder";
			this.ctrlIconViewPurchaseOrder.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconViewPurchaseOrder.TabIndex = 3;
			this.ctrlIconViewPurchaseOrder.TabStop = false;
			this.ctrlIconViewPurchaseOrder.Click += new System.EventHandler(this.ctrlViewLabelPurchaseOrder_Click);
			// 
			// ctrlCustomPanel13
			// 
			this.ctrlCustomPanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(98)))), ((int)(((byte)(25)))));
			this.ctrlCustomPanel13.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
			this.ctrlCustomPanel13.Controls.Add(this.label10);
			this.ctrlCustomPanel13.Curvature = 4;
			this.ctrlCustomPanel13.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
			this.ctrlCustomPanel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel13.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel13.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel13.Name = "ctrlCustomPanel13";
			this.ctrlCustomPanel13.Size = new System.Drawing.Size(116, 32);
			this.ctrlCustomPanel13.StickyParent = null;
			this.ctrlCustomPanel13.TabIndex = 2;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(6, 7);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(45, 18);
			this.label10.TabIndex = 4;
			this.label10.Text = "View";
			// 
			// ctrlSalesModuleMainbar
			// 
			this.ctrlSalesModuleMainbar.Dock = System.Windows.Forms.DockStyle.Left;
			this.ctrlSalesModuleMainbar.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlSalesModuleMainbar.IsSplitterFixed = true;
			this.ctrlSalesModuleMainbar.Location = new System.Drawing.Point(128, 0);
			this.ctrlSalesModuleMainbar.Name = "ctrlSalesModuleMainbar";
			this.ctrlSalesModuleMainbar.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// ctrlSalesModuleMainbar.Panel1
			// 
			this.ctrlSalesModuleMainbar.Panel1.Controls.Add(this.label6);
			// 
			// ctrlSalesModuleMainbar.Panel2
			// 
			this.ctrlSalesModuleMainbar.Panel2.Controls.Add(this.splitContainer2);
			this.ctrlSalesModuleMainbar.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ctrlSalesModuleMainbar.Size = new System.Drawing.Size(128, 485);
			this.ctrlSalesModuleMainbar.SplitterDistance = 39;
			this.ctrlSalesModuleMainbar.SplitterWidth = 1;
			this.ctrlSalesModuleMainbar.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(2, 11);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 25);
			this.label6.TabIndex = 4;
			this.label6.Text = "Sales";
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(4, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel3);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel6);
			this.splitContainer2.Size = new System.Drawing.Size(120, 445);
			this.splitContainer2.SplitterDistance = 211;
			this.splitContainer2.TabIndex = 0;
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomPanel5);
			this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomPanel4);
			this.ctrlCustomPanel3.Curvature = 4;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(120, 211);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 2;
			// 
			// ctrlCustomPanel5
			// 
			this.ctrlCustomPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(111)))), ((int)(((byte)(50)))));
			this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLnkProcessOrders);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlIconProcessOrders);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLnkInvoiceOrders);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlIconInvoiceOrders);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLnkNewInvoiceWOOrder);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlIconNewInvoiceWOOrder);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLnkNewCustomer);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLnkNewSalesOrder);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlLnkNewQuote);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlIconNewCustomer);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlIconNewSalesOrder);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlIconNewQuote);
			this.ctrlCustomPanel5.Curvature = 4;
			this.ctrlCustomPanel5.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftBottomRight;
			this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel5.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			this.ctrlCustomPanel5.Size = new System.Drawing.Size(116, 175);
			this.ctrlCustomPanel5.StickyParent = null;
			this.ctrlCustomPanel5.TabIndex = 0;
			// 
			// ctrlIconProcessOrders
			// 
			this.ctrlIconProcessOrders.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconProcessOrders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconProcessOrders.BackgroundImage")));
			this.ctrlIconProcessOrders.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconProcessOrders.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconProcessOrders.Location = new System.Drawing.Point(4, 57);
			this.ctrlIconProcessOrders.Name = "ctrlIconProcessOrders";
			this.ctrlIconProcessOrders.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconProcessOrders.TabIndex = 19;
			this.ctrlIconProcessOrders.TabStop = false;
			this.ctrlIconProcessOrders.Click += new System.EventHandler(this.ctrlProcessOrders_Click);
			// 
			// ctrlIconInvoiceOrders
			// 
			this.ctrlIconInvoiceOrders.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconInvoiceOrders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconInvoiceOrders.BackgroundImage")));
			this.ctrlIconInvoiceOrders.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconInvoiceOrders.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconInvoiceOrders.Location = new System.Drawing.Point(4, 81);
			this.ctrlIconInvoiceOrders.Name = "ctrlIconInvoiceOrders";
			this.ctrlIconInvoiceOrders.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconInvoiceOrders.TabIndex = 17;
			this.ctrlIconInvoiceOrders.TabStop = false;
			this.ctrlIconInvoiceOrders.Click += new System.EventHandler(this.ctrlInvoiceOrders_Click);
			// 
			// ctrlIconNewInvoiceWOOrder
			// 
			this.ctrlIconNewInvoiceWOOrder.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconNewInvoiceWOOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewInvoiceWOOrder.BackgroundImage")));
			this.ctrlIconNewInvoiceWOOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconNewInvoiceWOOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconNewInvoiceWOOrder.Location = new System.Drawing.Point(4, 111);
			this.ctrlIconNewInvoiceWOOrder.Name = "ctrlIconNewInvoiceWOOrder";
			this.ctrlIconNewInvoiceWOOrder.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconNewInvoiceWOOrder.TabIndex = 15;
			this.ctrlIconNewInvoiceWOOrder.TabStop = false;
			this.ctrlIconNewInvoiceWOOrder.Click += new System.EventHandler(this.ctrlNewInvoiceWOOrder_Click);
			// 
			// ctrlIconNewCustomer
			// 
			this.ctrlIconNewCustomer.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconNewCustomer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewCustomer.BackgroundImage")));
			this.ctrlIconNewCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconNewCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconNewCustomer.Location = new System.Drawing.Point(4, 139);
			this.ctrlIconNewCustomer.Name = "ctrlIconNewCustomer";
			this.ctrlIconNewCustomer.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconNewCustomer.TabIndex = 8;
			this.ctrlIconNewCustomer.TabStop = false;
			this.ctrlIconNewCustomer.Click += new System.EventHandler(this.ctrlNewCustomer_Click);
			// 
			// ctrlIconNewSalesOrder
			// 
			this.ctrlIconNewSalesOrder.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconNewSalesOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewSalesOrder.BackgroundImage")));
			this.ctrlIconNewSalesOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconNewSalesOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconNewSalesOrder.Location = new System.Drawing.Point(4, 32);
			this.ctrlIconNewSalesOrder.Name = "ctrlIconNewSalesOrder";
			this.ctrlIconNewSalesOrder.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconNewSalesOrder.TabIndex = 6;
			this.ctrlIconNewSalesOrder.TabStop = false;
			this.ctrlIconNewSalesOrder.Click += new System.EventHandler(this.ctrlNewSalesOrder_Click);
			// 
			// ctrlIconNewQuote
			// 
			this.ctrlIconNewQuote.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconNewQuote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewQuote.BackgroundImage")));
			this.ctrlIconNewQuote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconNewQuote.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconNewQuote.Location = new System.Drawing.Point(4, 8);
			this.ctrlIconNewQuote.Name = "ctrlIconNewQuote";
			this.ctrlIconNewQuote.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconNewQuote.TabIndex = 3;
			this.ctrlIconNewQuote.TabStop = false;
			this.ctrlIconNewQuote.Click += new System.EventHandler(this.ctrlNewSalesQuote_Click);
			// 
			// ctrlCustomPanel4
			// 
			this.ctrlCustomPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(75)))), ((int)(((byte)(38)))));
			this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel4.Controls.Add(this.label7);
			this.ctrlCustomPanel4.Curvature = 4;
			this.ctrlCustomPanel4.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
			this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel4.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			this.ctrlCustomPanel4.Size = new System.Drawing.Size(116, 32);
			this.ctrlCustomPanel4.StickyParent = null;
			this.ctrlCustomPanel4.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(6, 7);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(51, 18);
			this.label7.TabIndex = 4;
			this.label7.Text = "Tasks";
			// 
			// ctrlCustomPanel6
			// 
			this.ctrlCustomPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel6.Controls.Add(this.ctrlCustomPanel2);
			this.ctrlCustomPanel6.Controls.Add(this.ctrlCustomPanel8);
			this.ctrlCustomPanel6.Curvature = 4;
			this.ctrlCustomPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel6.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
			this.ctrlCustomPanel6.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel6.Size = new System.Drawing.Size(120, 230);
			this.ctrlCustomPanel6.StickyParent = null;
			this.ctrlCustomPanel6.TabIndex = 3;
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(111)))), ((int)(((byte)(50)))));
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLnkViewCustomer);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLnkViewSalesOrder);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlIconViewCustomer);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlIconViewSalesOrder);
			this.ctrlCustomPanel2.Curvature = 4;
			this.ctrlCustomPanel2.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftBottomRight;
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(116, 194);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 3;
			// 
			// ctrlIconViewCustomer
			// 
			this.ctrlIconViewCustomer.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconViewCustomer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewCustomer.BackgroundImage")));
			this.ctrlIconViewCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconViewCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconViewCustomer.Location = new System.Drawing.Point(4, 33);
			this.ctrlIconViewCustomer.Name = "ctrlIconViewCustomer";
			this.ctrlIconViewCustomer.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconViewCustomer.TabIndex = 6;
			this.ctrlIconViewCustomer.TabStop = false;
			this.ctrlIconViewCustomer.Click += new System.EventHandler(this.ctrlViewLabelCustomer_Click);
			// 
			// ctrlIconViewSalesOrder
			// 
			this.ctrlIconViewSalesOrder.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconViewSalesOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewSalesOrder.BackgroundImage")));
			this.ctrlIconViewSalesOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconViewSalesOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconViewSalesOrder.Location = new System.Drawing.Point(4, 9);
			this.ctrlIconViewSalesOrder.Name = "ctrlIconViewSalesOrder";
			this.ctrlIconViewSalesOrder.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconViewSalesOrder.TabIndex = 3;
			this.ctrlIconViewSalesOrder.TabStop = false;
			this.ctrlIconViewSalesOrder.Click += new System.EventHandler(this.ctrlViewLabelSalesOrder_Click);
			// 
			// ctrlCustomPanel8
			// 
			this.ctrlCustomPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(75)))), ((int)(((byte)(38)))));
			this.ctrlCustomPanel8.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
			this.ctrlCustomPanel8.Controls.Add(this.label16);
			this.ctrlCustomPanel8.Curvature = 4;
			this.ctrlCustomPanel8.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
			this.ctrlCustomPanel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel8.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel8.Name = "ctrlCustomPanel8";
			this.ctrlCustomPanel8.Size = new System.Drawing.Size(116, 32);
			this.ctrlCustomPanel8.StickyParent = null;
			this.ctrlCustomPanel8.TabIndex = 2;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point(6, 7);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(45, 18);
			this.label16.TabIndex = 4;
			this.label16.Text = "View";
			// 
			// ctrlHomeModuleMainbar
			// 
			this.ctrlHomeModuleMainbar.Dock = System.Windows.Forms.DockStyle.Left;
			this.ctrlHomeModuleMainbar.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlHomeModuleMainbar.IsSplitterFixed = true;
			this.ctrlHomeModuleMainbar.Location = new System.Drawing.Point(0, 0);
			this.ctrlHomeModuleMainbar.Name = "ctrlHomeModuleMainbar";
			this.ctrlHomeModuleMainbar.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// ctrlHomeModuleMainbar.Panel1
			// 
			this.ctrlHomeModuleMainbar.Panel1.Controls.Add(this.label1);
			// 
			// ctrlHomeModuleMainbar.Panel2
			// 
			this.ctrlHomeModuleMainbar.Panel2.Controls.Add(this.splitContainer5);
			this.ctrlHomeModuleMainbar.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ctrlHomeModuleMainbar.Size = new System.Drawing.Size(128, 485);
			this.ctrlHomeModuleMainbar.SplitterDistance = 39;
			this.ctrlHomeModuleMainbar.SplitterWidth = 1;
			this.ctrlHomeModuleMainbar.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(2, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 25);
			this.label1.TabIndex = 4;
			this.label1.Text = "Home";
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.IsSplitterFixed = true;
			this.splitContainer5.Location = new System.Drawing.Point(4, 0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add(this.ctrlCustomPanel25);
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.Controls.Add(this.ctrlCustomPanel28);
			this.splitContainer5.Size = new System.Drawing.Size(120, 445);
			this.splitContainer5.SplitterDistance = 211;
			this.splitContainer5.TabIndex = 1;
			// 
			// ctrlCustomPanel25
			// 
			this.ctrlCustomPanel25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel25.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel25.Controls.Add(this.ctrlCustomPanel26);
			this.ctrlCustomPanel25.Controls.Add(this.ctrlCustomPanel27);
			this.ctrlCustomPanel25.Curvature = 4;
			this.ctrlCustomPanel25.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel25.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel25.Name = "ctrlCustomPanel25";
			this.ctrlCustomPanel25.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel25.Size = new System.Drawing.Size(120, 211);
			this.ctrlCustomPanel25.StickyParent = null;
			this.ctrlCustomPanel25.TabIndex = 2;
			// 
			// ctrlCustomPanel26
			// 
			this.ctrlCustomPanel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(161)))), ((int)(((byte)(208)))));
			this.ctrlCustomPanel26.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel26.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel26.Controls.Add(this.ctrlLnkBackupData);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlIconBackupData);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlLnkExportData);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlLnkImportData);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlLnkChangeUser);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlLnkUpgradeinFlow);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlIconExportData);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlIconImportData);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlIconChangeUser);
			this.ctrlCustomPanel26.Controls.Add(this.ctrlIconUpgradeinFlow);
			this.ctrlCustomPanel26.Curvature = 4;
			this.ctrlCustomPanel26.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftBottomRight;
			this.ctrlCustomPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel26.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel26.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel26.Name = "ctrlCustomPanel26";
			this.ctrlCustomPanel26.Size = new System.Drawing.Size(116, 175);
			this.ctrlCustomPanel26.StickyParent = null;
			this.ctrlCustomPanel26.TabIndex = 0;
			// 
			// ctrlIconBackupData
			// 
			this.ctrlIconBackupData.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconBackupData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconBackupData.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconBackupData.Image = ((System.Drawing.Image)(resources.GetObject("ctrlIconBackupData.Image")));
			this.ctrlIconBackupData.Location = new System.Drawing.Point(4, 81);
			this.ctrlIconBackupData.Name = "ctrlIconBackupData";
			this.ctrlIconBackupData.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconBackupData.TabIndex = 26;
			this.ctrlIconBackupData.TabStop = false;
			this.ctrlIconBackupData.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
			// 
			// ctrlIconExportData
			// 
			this.ctrlIconExportData.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconExportData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconExportData.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconExportData.Image = ((System.Drawing.Image)(resources.GetObject("ctrlIconExportData.Image")));
			this.ctrlIconExportData.Location = new System.Drawing.Point(4, 57);
			this.ctrlIconExportData.Name = "ctrlIconExportData";
			this.ctrlIconExportData.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconExportData.TabIndex = 21;
			this.ctrlIconExportData.TabStop = false;
			this.ctrlIconExportData.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// ctrlIconImportData
			// 
			this.ctrlIconImportData.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconImportData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconImportData.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconImportData.Image = ((System.Drawing.Image)(resources.GetObject("ctrlIconImportData.Image")));
			this.ctrlIconImportData.Location = new System.Drawing.Point(4, 32);
			this.ctrlIconImportData.Name = "ctrlIconImportData";
			this.ctrlIconImportData.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconImportData.TabIndex = 20;
			this.ctrlIconImportData.TabStop = false;
			this.ctrlIconImportData.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
			// 
			// ctrlIconChangeUser
			// 
			this.ctrlIconChangeUser.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconChangeUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconChangeUser.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconChangeUser.Image = ((System.Drawing.Image)(resources.GetObject("ctrlIconChangeUser.Image")));
			this.ctrlIconChangeUser.Location = new System.Drawing.Point(4, 8);
			this.ctrlIconChangeUser.Name = "ctrlIconChangeUser";
			this.ctrlIconChangeUser.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconChangeUser.TabIndex = 19;
			this.ctrlIconChangeUser.TabStop = false;
			this.ctrlIconChangeUser.Click += new System.EventHandler(this.changeUserToolStripMenuItem_Click);
			// 
			// ctrlIconUpgradeinFlow
			// 
			this.ctrlIconUpgradeinFlow.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconUpgradeinFlow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconUpgradeinFlow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconUpgradeinFlow.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_inFlowLogo_16;
			this.ctrlIconUpgradeinFlow.Location = new System.Drawing.Point(4, 104);
			this.ctrlIconUpgradeinFlow.Name = "ctrlIconUpgradeinFlow";
			this.ctrlIconUpgradeinFlow.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconUpgradeinFlow.TabIndex = 18;
			this.ctrlIconUpgradeinFlow.TabStop = false;
			this.ctrlIconUpgradeinFlow.Click += new System.EventHandler(this.upgradeToPremiumEditionToolStripMenuItem_Click);
			// 
			// ctrlCustomPanel27
			// 
			this.ctrlCustomPanel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(133)))), ((int)(((byte)(168)))));
			this.ctrlCustomPanel27.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel27.Controls.Add(this.label2);
			this.ctrlCustomPanel27.Curvature = 4;
			this.ctrlCustomPanel27.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
			this.ctrlCustomPanel27.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel27.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel27.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel27.Name = "ctrlCustomPanel27";
			this.ctrlCustomPanel27.Size = new System.Drawing.Size(116, 32);
			this.ctrlCustomPanel27.StickyParent = null;
			this.ctrlCustomPanel27.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(6, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 17);
			this.label2.TabIndex = 4;
			this.label2.Text = "Tasks";
			// 
			// ctrlCustomPanel28
			// 
			this.ctrlCustomPanel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel28.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel28.Controls.Add(this.ctrlCustomPanel29);
			this.ctrlCustomPanel28.Controls.Add(this.ctrlCustomPanel30);
			this.ctrlCustomPanel28.Curvature = 4;
			this.ctrlCustomPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel28.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel28.Name = "ctrlCustomPanel28";
			this.ctrlCustomPanel28.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel28.Size = new System.Drawing.Size(120, 230);
			this.ctrlCustomPanel28.StickyParent = null;
			this.ctrlCustomPanel28.TabIndex = 3;
			// 
			// ctrlCustomPanel29
			// 
			this.ctrlCustomPanel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(161)))), ((int)(((byte)(208)))));
			this.ctrlCustomPanel29.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel29.Controls.Add(this.ctrlLnkViewHelpCenter);
			this.ctrlCustomPanel29.Controls.Add(this.ctrlIconViewHelpCenter);
			this.ctrlCustomPanel29.Controls.Add(this.ctrlLnkViewSettings);
			this.ctrlCustomPanel29.Controls.Add(this.ctrlIconViewSettings);
			this.ctrlCustomPanel29.Curvature = 4;
			this.ctrlCustomPanel29.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftBottomRight;
			this.ctrlCustomPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel29.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel29.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel29.Name = "ctrlCustomPanel29";
			this.ctrlCustomPanel29.Size = new System.Drawing.Size(116, 194);
			this.ctrlCustomPanel29.StickyParent = null;
			this.ctrlCustomPanel29.TabIndex = 3;
			// 
			// ctrlIconViewHelpCenter
			// 
			this.ctrlIconViewHelpCenter.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconViewHelpCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconViewHelpCenter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconViewHelpCenter.Image = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewHelpCenter.Image")));
			this.ctrlIconViewHelpCenter.Location = new System.Drawing.Point(4, 33);
			this.ctrlIconViewHelpCenter.Name = "ctrlIconViewHelpCenter";
			this.ctrlIconViewHelpCenter.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconViewHelpCenter.TabIndex = 27;
			this.ctrlIconViewHelpCenter.TabStop = false;
			this.ctrlIconViewHelpCenter.Click += new System.EventHandler(this.helpCenterToolStripMenuItem_Click);
			// 
			// ctrlIconViewSettings
			// 
			this.ctrlIconViewSettings.BackColor = System.Drawing.Color.Transparent;
			this.ctrlIconViewSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ctrlIconViewSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlIconViewSettings.Image = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewSettings.Image")));
			this.ctrlIconViewSettings.Location = new System.Drawing.Point(4, 9);
			this.ctrlIconViewSettings.Name = "ctrlIconViewSettings";
			this.ctrlIconViewSettings.Size = new System.Drawing.Size(16, 16);
			this.ctrlIconViewSettings.TabIndex = 25;
			this.ctrlIconViewSettings.TabStop = false;
			this.ctrlIconViewSettings.Click += new System.EventHandler(this.editCompanyInfoToolStripMenuItem_Click);
			// 
			// ctrlCustomPanel30
			// 
			this.ctrlCustomPanel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(133)))), ((int)(((byte)(168)))));
			this.ctrlCustomPanel30.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel30.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.ctrlCustomPanel30.Controls.Add(this.label3);
			this.ctrlCustomPanel30.Curvature = 4;
			this.ctrlCustomPanel30.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
			this.ctrlCustomPanel30.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel30.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel30.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel30.Name = "ctrlCustomPanel30";
			this.ctrlCustomPanel30.Size = new System.Drawing.Size(116, 32);
			this.ctrlCustomPanel30.StickyParent = null;
			this.ctrlCustomPanel30.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(6, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "View";
			// 
			// ctrlCustomPanel24
			// 
			this.ctrlCustomPanel24.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel24.BackColor2 = System.Drawing.Color.Black;
			this.ctrlCustomPanel24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlCustomPanel24.BorderWidth = 0;
			this.ctrlCustomPanel24.Controls.Add(this.ctrlMainBttnReports);
			this.ctrlCustomPanel24.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlCustomPanel24.Curvature = 3;
			this.ctrlCustomPanel24.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel24.Location = new System.Drawing.Point(0, 128);
			this.ctrlCustomPanel24.Name = "ctrlCustomPanel24";
			this.ctrlCustomPanel24.Size = new System.Drawing.Size(650, 32);
			this.ctrlCustomPanel24.StickyParent = null;
			this.ctrlCustomPanel24.TabIndex = 4;
			// 
			// ctrlMainBttnReports
			// 
			this.ctrlMainBttnReports.BackColor = System.Drawing.Color.Transparent;
			this.ctrlMainBttnReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctrlMainBttnReports.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlMainBttnReports.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMainBttnReports.Location = new System.Drawing.Point(0, 0);
			this.ctrlMainBttnReports.Name = "ctrlMainBttnReports";
			this.ctrlMainBttnReports.Size = new System.Drawing.Size(650, 32);
			this.ctrlMainBttnReports.TabIndex = 0;
			this.ctrlMainBttnReports.TabStop = false;
			this.ctrlMainBttnReports.MouseLeave += new System.EventHandler(this.ctrlMainBttnReports_MouseLeave);
			this.ctrlMainBttnReports.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlMainBttnReports_MouseDown);
			this.ctrlMainBttnReports.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrlMainBttnReports_MouseUp);
			this.ctrlMainBttnReports.MouseEnter += new System.EventHandler(this.ctrlMainBttnReports_MouseEnter);
			// 
			// ctrlCustomPanel23
			// 
			this.ctrlCustomPanel23.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel23.BackColor2 = System.Drawing.Color.Black;
			this.ctrlCustomPanel23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlCustomPanel23.BorderWidth = 0;
			this.ctrlCustomPanel23.Controls.Add(this.ctrlMainBttnInventory);
			this.ctrlCustomPanel23.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlCustomPanel23.Curvature = 3;
			this.ctrlCustomPanel23.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel23.Location = new System.Drawing.Point(0, 96);
			this.ctrlCustomPanel23.Name = "ctrlCustomPanel23";
			this.ctrlCustomPanel23.Size = new System.Drawing.Size(650, 32);
			this.ctrlCustomPanel23.StickyParent = null;
			this.ctrlCustomPanel23.TabIndex = 3;
			// 
			// ctrlMainBttnInventory
			// 
			this.ctrlMainBttnInventory.BackColor = System.Drawing.Color.Transparent;
			this.ctrlMainBttnInventory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctrlMainBttnInventory.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlMainBttnInventory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMainBttnInventory.Location = new System.Drawing.Point(0, 0);
			this.ctrlMainBttnInventory.Name = "ctrlMainBttnInventory";
			this.ctrlMainBttnInventory.Size = new System.Drawing.Size(650, 32);
			this.ctrlMainBttnInventory.TabIndex = 0;
			this.ctrlMainBttnInventory.TabStop = false;
			this.ctrlMainBttnInventory.MouseLeave += new System.EventHandler(this.ctrlMainBttnInventory_MouseLeave);
			this.ctrlMainBttnInventory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlMainBttnInventory_MouseDown);
			this.ctrlMainBttnInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrlMainBttnInventory_MouseUp);
			this.ctrlMainBttnInventory.MouseEnter += new System.EventHandler(this.ctrlMainBttnInventory_MouseEnter);
			// 
			// ctrlCustomPanel22
			// 
			this.ctrlCustomPanel22.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel22.BackColor2 = System.Drawing.Color.Black;
			this.ctrlCustomPanel22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlCustomPanel22.BorderWidth = 0;
			this.ctrlCustomPanel22.Controls.Add(this.ctrlMainBttnPurchase);
			this.ctrlCustomPanel22.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlCustomPanel22.Curvature = 3;
			this.ctrlCustomPanel22.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel22.Location = new System.Drawing.Point(0, 64);
			this.ctrlCustomPanel22.Name = "ctrlCustomPanel22";
			this.ctrlCustomPanel22.Size = new System.Drawing.Size(650, 32);
			this.ctrlCustomPanel22.StickyParent = null;
			this.ctrlCustomPanel22.TabIndex = 2;
			// 
			// ctrlMainBttnPurchase
			// 
			this.ctrlMainBttnPurchase.BackColor = System.Drawing.Color.Transparent;
			this.ctrlMainBttnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctrlMainBttnPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlMainBttnPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMainBttnPurchase.Location = new System.Drawing.Point(0, 0);
			this.ctrlMainBttnPurchase.Name = "ctrlMainBttnPurchase";
			this.ctrlMainBttnPurchase.Size = new System.Drawing.Size(650, 32);
			this.ctrlMainBttnPurchase.TabIndex = 0;
			this.ctrlMainBttnPurchase.TabStop = false;
			this.ctrlMainBttnPurchase.MouseLeave += new System.EventHandler(this.ctrlMainBttnPurchase_MouseLeave);
			this.ctrlMainBttnPurchase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlMainBttnPurchase_MouseDown);
			this.ctrlMainBttnPurchase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrlMainBttnPurchase_MouseUp);
			this.ctrlMainBttnPurchase.MouseEnter += new System.EventHandler(this.ctrlMainBttnPurchase_MouseEnter);
			// 
			// ctrlCustomPanel21
			// 
			this.ctrlCustomPanel21.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel21.BackColor2 = System.Drawing.Color.Black;
			this.ctrlCustomPanel21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ctrlCustomPanel21.BorderWidth = 0;
		}
        #endregion
    }
}

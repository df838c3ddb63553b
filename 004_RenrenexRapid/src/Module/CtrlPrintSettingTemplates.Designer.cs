namespace Renrenex.Rapid.Module
{
	partial class CtrlPrintSettingTemplates
	{
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPrintSettingTemplates));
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
			this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
			this.ctrlSidebarGeneral = new Pabo.MozBar.MozItem();
			this.ctrlSidebarTemplates = new Pabo.MozBar.MozItem();
			this.ctrlSidebarCustom = new Pabo.MozBar.MozItem();
			this.ctrlStyledSplitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlStyledSplitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlMozPanel = new Pabo.MozBar.MozPane();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ctrlTemplateModern = new Pabo.MozBar.MozItem();
			this.ctrlTemplateClassic = new Pabo.MozBar.MozItem();
			this.ctrlTemplateClean = new Pabo.MozBar.MozItem();
			this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlOptionPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ctrlReportViewer1 = new Renrenex.Rapid.Base.CtrlReportViewer();
			this.ctrlStyledSplitContainer1.Panel1.SuspendLayout();
			this.ctrlStyledSplitContainer1.Panel2.SuspendLayout();
			this.ctrlStyledSplitContainer1.SuspendLayout();
			this.ctrlStyledSplitContainer2.Panel2.SuspendLayout();
			this.ctrlStyledSplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).BeginInit();
			this.ctrlMozPanel.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.95;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(209, 209, 209);
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = (Skybound.VisualTips.VisualTipShadow)2;
			// 
			// ctrlSidebarGeneral
			// 
			this.ctrlSidebarGeneral.Images.Focus = -1;
			this.ctrlSidebarGeneral.Images.FocusImage = null;
			this.ctrlSidebarGeneral.Images.Normal = -1;
			this.ctrlSidebarGeneral.Images.NormalImage = null;
			this.ctrlSidebarGeneral.Images.Selected = -1;
			this.ctrlSidebarGeneral.Images.SelectedImage = null;
			this.ctrlSidebarGeneral.Location = new System.Drawing.Point(2, 2);
			this.ctrlSidebarGeneral.Name = "ctrlSidebarGeneral";
			this.ctrlSidebarGeneral.Size = new System.Drawing.Size(40, 57);
			this.ctrlSidebarGeneral.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlSidebarGeneral, visualTip1);
			// 
			// ctrlSidebarTemplates
			// 
			this.ctrlSidebarTemplates.Images.Focus = 1;
			this.ctrlSidebarTemplates.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage")));
			this.ctrlSidebarTemplates.Images.Normal = 1;
			this.ctrlSidebarTemplates.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage")));
			this.ctrlSidebarTemplates.Images.Selected = 1;
			this.ctrlSidebarTemplates.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage")));
			this.ctrlSidebarTemplates.Location = new System.Drawing.Point(69, 2);
			this.ctrlSidebarTemplates.Name = "ctrlSidebarTemplates";
			this.ctrlSidebarTemplates.Size = new System.Drawing.Size(40, 57);
			this.ctrlSidebarTemplates.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlSidebarTemplates, visualTip2);
			// 
			// ctrlSidebarCustom
			// 
			this.ctrlSidebarCustom.Images.Focus = 2;
			this.ctrlSidebarCustom.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage1")));
			this.ctrlSidebarCustom.Images.Normal = 2;
			this.ctrlSidebarCustom.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage1")));
			this.ctrlSidebarCustom.Images.Selected = 2;
			this.ctrlSidebarCustom.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage1")));
			this.ctrlSidebarCustom.Location = new System.Drawing.Point(154, 2);
			this.ctrlSidebarCustom.Name = "ctrlSidebarCustom";
			this.ctrlSidebarCustom.Size = new System.Drawing.Size(40, 57);
			this.ctrlSidebarCustom.TabIndex = 2;
			this.visualTipProvider1.SetVisualTip(this.ctrlSidebarCustom, visualTip3);
			// 
			// ctrlStyledSplitContainer1
			// 
			this.ctrlStyledSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlStyledSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlStyledSplitContainer1.IsSplitterFixed = true;
			this.ctrlStyledSplitContainer1.Location = new System.Drawing.Point(1, 1);
			this.ctrlStyledSplitContainer1.Name = "ctrlStyledSplitContainer1";
			// 
			// ctrlStyledSplitContainer1.Panel1
			// 
			this.ctrlStyledSplitContainer1.Panel1.Controls.Add(this.ctrlStyledSplitContainer2);
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer1.Panel1, visualTip4);
			// 
			// ctrlStyledSplitContainer1.Panel2
			// 
			this.ctrlStyledSplitContainer1.Panel2.Controls.Add(this.ctrlCustomPanel2);
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer1.Panel2, visualTip5);
			this.ctrlStyledSplitContainer1.Size = new System.Drawing.Size(875, 657);
			this.ctrlStyledSplitContainer1.SplitterDistance = 125;
			this.ctrlStyledSplitContainer1.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer1, visualTip6);
			// 
			// ctrlStyledSplitContainer2
			// 
			this.ctrlStyledSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlStyledSplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlStyledSplitContainer2.IsSplitterFixed = true;
			this.ctrlStyledSplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.ctrlStyledSplitContainer2.Name = "ctrlStyledSplitContainer2";
			this.ctrlStyledSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// ctrlStyledSplitContainer2.Panel1
			// 
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer2.Panel1, visualTip7);
			this.ctrlStyledSplitContainer2.Panel1Collapsed = true;
			// 
			// ctrlStyledSplitContainer2.Panel2
			// 
			this.ctrlStyledSplitContainer2.Panel2.Controls.Add(this.ctrlMozPanel);
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer2.Panel2, visualTip8);
			this.ctrlStyledSplitContainer2.Size = new System.Drawing.Size(125, 657);
			this.ctrlStyledSplitContainer2.SplitterDistance = 90;
			this.ctrlStyledSplitContainer2.TabIndex = 236;
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer2, visualTip9);
			// 
			// ctrlMozPanel
			// 
			this.ctrlMozPanel.BackColor = System.Drawing.Color.Transparent;
			this.ctrlMozPanel.BorderColor = System.Drawing.Color.FromArgb(136, 136, 136);
			this.ctrlMozPanel.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.ctrlMozPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMozPanel.Font = new System.Drawing.Font("Arial", 9F);
			this.ctrlMozPanel.ImageList = this.imageList1;
			this.ctrlMozPanel.ItemBorderStyles.Focus = System.Windows.Forms.ButtonBorderStyle.None;
			this.ctrlMozPanel.ItemBorderStyles.Selected = System.Windows.Forms.ButtonBorderStyle.None;
			this.ctrlMozPanel.ItemColors.Background = System.Drawing.Color.Transparent;
			this.ctrlMozPanel.ItemColors.Border = System.Drawing.Color.Transparent;
			this.ctrlMozPanel.ItemColors.Divider = System.Drawing.Color.Transparent;
			this.ctrlMozPanel.ItemColors.FocusBackground = System.Drawing.Color.Transparent;
			this.ctrlMozPanel.ItemColors.FocusBorder = System.Drawing.Color.Transparent;
			this.ctrlMozPanel.ItemColors.FocusText = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlMozPanel.ItemColors.SelectedBackground = System.Drawing.Color.Gainsboro;
			this.ctrlMozPanel.ItemColors.SelectedBorder = System.Drawing.SystemColors.WindowFrame;
			this.ctrlMozPanel.ItemColors.SelectedText = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlMozPanel.ItemColors.Text = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlMozPanel.Items.AddRange(new Pabo.MozBar.MozItem[] {
			this.ctrlTemplateModern,
			this.ctrlTemplateClassic,
			this.ctrlTemplateClean});
			this.ctrlMozPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlMozPanel.Name = "ctrlMozPanel";
			this.ctrlMozPanel.Size = new System.Drawing.Size(125, 657);
			this.ctrlMozPanel.TabIndex = 236;
			this.visualTipProvider1.SetVisualTip(this.ctrlMozPanel, visualTip10);
			this.ctrlMozPanel.ItemClick += new Pabo.MozBar.MozItemClickEventHandler(this.ctrlMozPanel_ItemClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "PrintSampleThumb_Modern.png");
			this.imageList1.Images.SetKeyName(1, "PrintSampleThumb_Classic.png");
			this.imageList1.Images.SetKeyName(2, "PrintSampleThumb_Clean.png");
			// 
			// ctrlTemplateModern
			// 
			this.ctrlTemplateModern.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlTemplateModern.Images.Focus = 0;
			this.ctrlTemplateModern.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage2")));
			this.ctrlTemplateModern.Images.Normal = 0;
			this.ctrlTemplateModern.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage2")));
			this.ctrlTemplateModern.Images.Selected = 0;
			this.ctrlTemplateModern.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage2")));
			this.ctrlTemplateModern.Location = new System.Drawing.Point(2, 2);
			this.ctrlTemplateModern.Name = "ctrlTemplateModern";
			this.ctrlTemplateModern.Size = new System.Drawing.Size(121, 156);
			this.ctrlTemplateModern.TabIndex = 0;
			this.ctrlTemplateModern.Text = "Modern";
			this.visualTipProvider1.SetVisualTip(this.ctrlTemplateModern, visualTip11);
			// 
			// ctrlTemplateClassic
			// 
			this.ctrlTemplateClassic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlTemplateClassic.Images.Focus = 1;
			this.ctrlTemplateClassic.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage3")));
			this.ctrlTemplateClassic.Images.Normal = 1;
			this.ctrlTemplateClassic.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage3")));
			this.ctrlTemplateClassic.Images.Selected = 1;
			this.ctrlTemplateClassic.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage3")));
			this.ctrlTemplateClassic.Location = new System.Drawing.Point(2, 160);
			this.ctrlTemplateClassic.Name = "ctrlTemplateClassic";
			this.ctrlTemplateClassic.Size = new System.Drawing.Size(121, 156);
			this.ctrlTemplateClassic.TabIndex = 1;
			this.ctrlTemplateClassic.Text = "Classic";
			this.visualTipProvider1.SetVisualTip(this.ctrlTemplateClassic, visualTip12);
			// 
			// ctrlTemplateClean
			// 
			this.ctrlTemplateClean.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlTemplateClean.Images.Focus = 2;
			this.ctrlTemplateClean.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage4")));
			this.ctrlTemplateClean.Images.Normal = 2;
			this.ctrlTemplateClean.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage4")));
			this.ctrlTemplateClean.Images.Selected = 2;
			this.ctrlTemplateClean.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage4")));
			this.ctrlTemplateClean.Location = new System.Drawing.Point(2, 318);
			this.ctrlTemplateClean.Name = "ctrlTemplateClean";
			this.ctrlTemplateClean.Size = new System.Drawing.Size(121, 156);
			this.ctrlTemplateClean.TabIndex = 2;
			this.ctrlTemplateClean.Text = "Clean";
			this.visualTipProvider1.SetVisualTip(this.ctrlTemplateClean, visualTip13);
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.DarkGray;
			this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel2.Controls.Add(this.ctrlOptionPanel);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlReportViewer1);
			this.ctrlCustomPanel2.Controls.Add(this.label8);
			this.ctrlCustomPanel2.Controls.Add(this.label4);
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(746, 657);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip14);
			// 
			// ctrlOptionPanel
			// 
			this.ctrlOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.ctrlOptionPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlOptionPanel.Location = new System.Drawing.Point(24, 84);
			this.ctrlOptionPanel.Name = "ctrlOptionPanel";
			this.ctrlOptionPanel.Size = new System.Drawing.Size(255, 562);
			this.ctrlOptionPanel.StickyParent = null;
			this.ctrlOptionPanel.TabIndex = 243;
			this.visualTipProvider1.SetVisualTip(this.ctrlOptionPanel, visualTip15);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 12.75F);
			this.label8.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
			this.label8.Location = new System.Drawing.Point(20, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 21);
			this.label8.TabIndex = 204;
			this.label8.Text = "Templates";
			this.visualTipProvider1.SetVisualTip(this.label8, visualTip16);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(166, 166, 166);
			this.label4.Location = new System.Drawing.Point(21, 46);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(665, 34);
			this.label4.TabIndex = 201;
			this.label4.Text = "Use any of our existing templates for your documents.";
			this.visualTipProvider1.SetVisualTip(this.label4, visualTip17);
			// 
			// ctrlReportViewer1
			// 
			this.ctrlReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlReportViewer1.BackColor = System.Drawing.Color.Transparent;
			this.ctrlReportViewer1.Location = new System.Drawing.Point(285, 85);
			this.ctrlReportViewer1.Name = "ctrlReportViewer1";
			this.ctrlReportViewer1.PrintFileName = "";
			this.ctrlReportViewer1.ReportDoc = null;
			this.ctrlReportViewer1.ShowToolbar = false;
			this.ctrlReportViewer1.Size = new System.Drawing.Size(449, 560);
			this.ctrlReportViewer1.TabIndex = 242;
			this.visualTipProvider1.SetVisualTip(this.ctrlReportViewer1, visualTip18);
			// 
			// CtrlPrintSettingTemplates
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlStyledSplitContainer1);
			this.Name = "CtrlPrintSettingTemplates";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(877, 659);
			this.visualTipProvider1.SetVisualTip(this, visualTip19);
			this.ctrlStyledSplitContainer1.Panel1.ResumeLayout(false);
			this.ctrlStyledSplitContainer1.Panel2.ResumeLayout(false);
			this.ctrlStyledSplitContainer1.ResumeLayout(false);
			this.ctrlStyledSplitContainer2.Panel2.ResumeLayout(false);
			this.ctrlStyledSplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).EndInit();
			this.ctrlMozPanel.ResumeLayout(false);
			this.ctrlCustomPanel2.ResumeLayout(false);
			this.ctrlCustomPanel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
		private Pabo.MozBar.MozItem ctrlSidebarGeneral;
		private Pabo.MozBar.MozItem ctrlSidebarTemplates;
		private Pabo.MozBar.MozItem ctrlSidebarCustom;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlStyledSplitContainer1;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlStyledSplitContainer2;
		private Pabo.MozBar.MozPane ctrlMozPanel;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label4;
		private Renrenex.Rapid.Base.CtrlReportViewer ctrlReportViewer1;
		private Pabo.MozBar.MozItem ctrlTemplateModern;
		private Pabo.MozBar.MozItem ctrlTemplateClassic;
		private Pabo.MozBar.MozItem ctrlTemplateClean;
		private System.Windows.Forms.ImageList imageList1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlOptionPanel;
	}
}

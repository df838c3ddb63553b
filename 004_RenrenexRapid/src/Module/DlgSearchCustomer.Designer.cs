namespace Renrenex.Rapid.Module
{
    partial class DlgSearchCustomer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer21 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSearchCustomer));
            this.dlgSearchCustomerSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.enumActiveBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlStyledTextBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlPricingScheme = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.comboBox2 = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.textBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.bttnReset = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.lblCustom10 = new System.Windows.Forms.Label();
            this.ctrlCustom10 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom9 = new System.Windows.Forms.Label();
            this.ctrlCustom9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom8 = new System.Windows.Forms.Label();
            this.ctrlCustom8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom7 = new System.Windows.Forms.Label();
            this.ctrlCustom7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom6 = new System.Windows.Forms.Label();
            this.ctrlCustom6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom5 = new System.Windows.Forms.Label();
            this.ctrlCustom5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom4 = new System.Windows.Forms.Label();
            this.ctrlCustom4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom3 = new System.Windows.Forms.Label();
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchCustomerSearchCriteriaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumActiveBindingSource)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlCustomPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ctrlCustomPanel4.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgSearchCustomerSearchCriteriaBindingSource
            // 
            this.dlgSearchCustomerSearchCriteriaBindingSource.DataSource = typeof(Renrenex.Rapid.Module.DlgSearchCustomer_SearchCriteria);
            // 
            // enumActiveBindingSource
            // 
            this.enumActiveBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumActive);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel3);
            this.splitContainer1.Panel1MinSize = 32;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(385, 529);
            this.splitContainer1.SplitterDistance = 32;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.AliceBlue;
            this.ctrlCustomPanel3.Controls.Add(this.label5);
            this.ctrlCustomPanel3.Controls.Add(this.label4);
            this.ctrlCustomPanel3.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel3.Curvature = 30;
            this.ctrlCustomPanel3.CurveMode = Renrenex.Rapid.Base.CtrlCustomPanel_CornerCurveMode.None;
            this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(385, 32);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(116, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Customers";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(42, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Search";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Search_32;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(4, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer2.Panel2MinSize = 32;
            this.splitContainer2.Size = new System.Drawing.Size(385, 496);
            this.splitContainer2.SplitterDistance = 463;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
            this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.Gray;
            this.ctrlCustomPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom10);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom10);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom9);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom9);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom8);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom8);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom7);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom7);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom6);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom6);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom5);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom5);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom4);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom4);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom3);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom3);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom2);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom2);
            this.ctrlCustomPanel4.Controls.Add(this.lblCustom1);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustom1);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlStyledTextBox3);
            this.ctrlCustomPanel4.Controls.Add(this.label8);
            this.ctrlCustomPanel4.Controls.Add(this.label2);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlStyledTextBox2);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlPricingScheme);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlStyledTextBox1);
            this.ctrlCustomPanel4.Controls.Add(this.comboBox2);
            this.ctrlCustomPanel4.Controls.Add(this.label24);
            this.ctrlCustomPanel4.Controls.Add(this.label23);
            this.ctrlCustomPanel4.Controls.Add(this.textBox4);
            this.ctrlCustomPanel4.Controls.Add(this.textBox3);
            this.ctrlCustomPanel4.Controls.Add(this.label3);
            this.ctrlCustomPanel4.Controls.Add(this.textBox2);
            this.ctrlCustomPanel4.Controls.Add(this.label18);
            this.ctrlCustomPanel4.Controls.Add(this.label15);
            this.ctrlCustomPanel4.Controls.Add(this.textBox1);
            this.ctrlCustomPanel4.Controls.Add(this.label7);
            this.ctrlCustomPanel4.Controls.Add(this.label6);
            this.ctrlCustomPanel4.Controls.Add(this.label1);
            this.ctrlCustomPanel4.Curvature = 3;
            this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new System.Drawing.Size(385, 463);
            this.ctrlCustomPanel4.StickyParent = null;
            this.ctrlCustomPanel4.TabIndex = 0;
            // 
            // ctrlStyledTextBox3
            // 
            this.ctrlStyledTextBox3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox3.ConvertEnterToTab = true;
            this.ctrlStyledTextBox3.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableWebsite", true));
            this.ctrlStyledTextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Website", true));
            this.ctrlStyledTextBox3.Location = new System.Drawing.Point(148, 142);
            this.ctrlStyledTextBox3.Name = "ctrlStyledTextBox3";
            this.ctrlStyledTextBox3.Size = new System.Drawing.Size(215, 20);
            this.ctrlStyledTextBox3.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(16, 146);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 166;
            this.label8.Text = "Website";
            visualTip1.Text = "Search by the customer\'s email address.";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip1);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(16, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 164;
            this.label2.Text = "Contact";
            visualTip2.Text = "Search by the customer\'s contact name.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip2);
            // 
            // ctrlStyledTextBox2
            // 
            this.ctrlStyledTextBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox2.ConvertEnterToTab = true;
            this.ctrlStyledTextBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableContactName", true));
            this.ctrlStyledTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "ContactName", true));
            this.ctrlStyledTextBox2.Location = new System.Drawing.Point(148, 65);
            this.ctrlStyledTextBox2.Name = "ctrlStyledTextBox2";
            this.ctrlStyledTextBox2.Size = new System.Drawing.Size(215, 20);
            this.ctrlStyledTextBox2.TabIndex = 2;
            // 
            // ctrlPricingScheme
            // 
            this.ctrlPricingScheme.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlPricingScheme.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlPricingScheme.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPricingScheme.ConvertEnterToTabForDialogs = false;
            this.ctrlPricingScheme.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableDefaultPricingScheme", true));
            this.ctrlPricingScheme.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dlgSearchCustomerSearchCriteriaBindingSource, "DefaultPricingScheme", true));
            this.ctrlPricingScheme.DisplayAllForNull = true;
            this.ctrlPricingScheme.DisplayMember = "PricingSchemeId";
            this.ctrlPricingScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlPricingScheme.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PricingScheme;
            this.ctrlPricingScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPricingScheme.FormattingEnabled = true;
            this.ctrlPricingScheme.HasAddNew = false;
            this.ctrlPricingScheme.Location = new System.Drawing.Point(148, 168);
            this.ctrlPricingScheme.Name = "ctrlPricingScheme";
            this.ctrlPricingScheme.Nullable = true;
            this.ctrlPricingScheme.Size = new System.Drawing.Size(215, 21);
            this.ctrlPricingScheme.TabIndex = 6;
            this.ctrlPricingScheme.ValueMember = "PricingSchemeId";
            // 
            // ctrlStyledTextBox1
            // 
            this.ctrlStyledTextBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox1.ConvertEnterToTab = true;
            this.ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableEmail", true));
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Email", true));
            this.ctrlStyledTextBox1.Location = new System.Drawing.Point(148, 117);
            this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            this.ctrlStyledTextBox1.Size = new System.Drawing.Size(215, 20);
            this.ctrlStyledTextBox1.TabIndex = 4;
            // 
            // comboBox2
            // 
            this.comboBox2.BorderColor = System.Drawing.Color.LightGray;
            this.comboBox2.ConvertEnterToTabForDialogs = false;
            this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dlgSearchCustomerSearchCriteriaBindingSource, "Show", true));
            this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableShow", true));
            this.comboBox2.DataSource = this.enumActiveBindingSource;
            this.comboBox2.DisplayMember = "DisplayText";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(148, 15);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(215, 21);
            this.comboBox2.TabIndex = 0;
            this.comboBox2.ValueMember = "Value";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label24.Location = new System.Drawing.Point(16, 121);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 13);
            this.label24.TabIndex = 126;
            this.label24.Text = "Email";
            visualTip3.Text = "Search by the customer\'s email address.";
            this.visualTipProvider1.SetVisualTip(this.label24, visualTip3);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label23.Location = new System.Drawing.Point(16, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 13);
            this.label23.TabIndex = 124;
            this.label23.Text = "Show";
            // 
            // textBox4
            // 
            this.textBox4.BorderColor = System.Drawing.Color.LightGray;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox4.ConvertEnterToTab = true;
            this.textBox4.ConvertEnterToTabForDialogs = false;
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableDiscountTo", true));
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "DiscountTo", true));
            this.textBox4.Location = new System.Drawing.Point(278, 193);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(85, 20);
            this.textBox4.TabIndex = 8;
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox3
            // 
            this.textBox3.BorderColor = System.Drawing.Color.LightGray;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.ConvertEnterToTab = true;
            this.textBox3.ConvertEnterToTabForDialogs = false;
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableDiscountFrom", true));
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "DiscountFrom", true));
            this.textBox3.Location = new System.Drawing.Point(148, 193);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(85, 20);
            this.textBox3.TabIndex = 7;
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new System.Drawing.Point(16, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 102;
            this.label3.Text = "Phone";
            visualTip4.Text = "Search by the customer\'s phone number.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip4);
            // 
            // textBox2
            // 
            this.textBox2.BorderColor = System.Drawing.Color.LightGray;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.ConvertEnterToTab = true;
            this.textBox2.ConvertEnterToTabForDialogs = false;
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnablePhone", true));
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Phone", true));
            this.textBox2.Location = new System.Drawing.Point(148, 91);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(215, 20);
            this.textBox2.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.label18.ForeColor = System.Drawing.Color.Gray;
            this.label18.Location = new System.Drawing.Point(259, 197);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 13);
            this.label18.TabIndex = 98;
            this.label18.Text = "to";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.label15.ForeColor = System.Drawing.Color.Gray;
            this.label15.Location = new System.Drawing.Point(117, 197);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(27, 13);
            this.label15.TabIndex = 97;
            this.label15.Text = "from";
            // 
            // textBox1
            // 
            this.textBox1.BorderColor = System.Drawing.Color.LightGray;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.ConvertEnterToTab = true;
            this.textBox1.ConvertEnterToTabForDialogs = false;
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Name", true));
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableName", true));
            this.textBox1.Location = new System.Drawing.Point(148, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(215, 20);
            this.textBox1.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label7.Location = new System.Drawing.Point(16, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 92;
            this.label7.Text = "Discount";
            visualTip5.Text = "Search by the customer\'s discount range.";
            this.visualTipProvider1.SetVisualTip(this.label7, visualTip5);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(16, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 91;
            this.label6.Text = "Pricing Scheme";
            visualTip6.Text = "Search by the customer\'s pricing scheme.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip6);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(16, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 89;
            this.label1.Text = "Name";
            visualTip7.Text = "Search by customer name.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip7);
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.ctrlCustomPanel2.Controls.Add(this.bttnReset);
            this.ctrlCustomPanel2.Controls.Add(this.bttnSearch);
            this.ctrlCustomPanel2.Controls.Add(this.bttnCancel);
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(385, 32);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 1;
            // 
            // bttnReset
            // 
            this.bttnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnReset.Dock = System.Windows.Forms.DockStyle.Left;
            this.bttnReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnReset.Location = new System.Drawing.Point(0, 6);
            this.bttnReset.Name = "bttnReset";
            this.bttnReset.Size = new System.Drawing.Size(80, 23);
            this.bttnReset.TabIndex = 0;
            this.bttnReset.Text = "&Reset";
            this.bttnReset.UseVisualStyleBackColor = true;
            this.bttnReset.Click += new System.EventHandler(this.bttnReset_Click);
            // 
            // bttnSearch
            // 
            this.bttnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnSearch.Location = new System.Drawing.Point(225, 6);
            this.bttnSearch.Name = "bttnSearch";
            this.bttnSearch.Size = new System.Drawing.Size(80, 23);
            this.bttnSearch.TabIndex = 1;
            this.bttnSearch.Text = "&Search";
            this.bttnSearch.UseVisualStyleBackColor = true;
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnCancel.Location = new System.Drawing.Point(305, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.Size = new System.Drawing.Size(80, 23);
            this.bttnCancel.TabIndex = 2;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(193)))), ((int)(((byte)(66)))));
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(229)))), ((int)(((byte)(156)))));
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Curvature = 3;
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(4, 4);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(393, 537);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 6;
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.9D;
            visualTipOfficeRenderer21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
            visualTipOfficeRenderer21.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(163)))));
            visualTipOfficeRenderer21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(193)))), ((int)(((byte)(66)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer21;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Offset;
            // 
            // lblCustom10
            // 
            this.lblCustom10.AutoSize = true;
            this.lblCustom10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom10.Location = new System.Drawing.Point(16, 438);
            this.lblCustom10.Name = "lblCustom10";
            this.lblCustom10.Size = new System.Drawing.Size(67, 13);
            this.lblCustom10.TabIndex = 186;
            this.lblCustom10.Text = "Custom Field";
            // 
            // ctrlCustom10
            // 
            this.ctrlCustom10.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom10.ConvertEnterToTab = true;
            this.ctrlCustom10.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom10", true));
            this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom10", true));
            this.ctrlCustom10.Location = new System.Drawing.Point(148, 434);
            this.ctrlCustom10.Name = "ctrlCustom10";
            this.ctrlCustom10.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom10.TabIndex = 18;
            // 
            // lblCustom9
            // 
            this.lblCustom9.AutoSize = true;
            this.lblCustom9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom9.Location = new System.Drawing.Point(16, 414);
            this.lblCustom9.Name = "lblCustom9";
            this.lblCustom9.Size = new System.Drawing.Size(67, 13);
            this.lblCustom9.TabIndex = 185;
            this.lblCustom9.Text = "Custom Field";
            // 
            // ctrlCustom9
            // 
            this.ctrlCustom9.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom9.ConvertEnterToTab = true;
            this.ctrlCustom9.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom9", true));
            this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom9", true));
            this.ctrlCustom9.Location = new System.Drawing.Point(148, 410);
            this.ctrlCustom9.Name = "ctrlCustom9";
            this.ctrlCustom9.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom9.TabIndex = 17;
            // 
            // lblCustom8
            // 
            this.lblCustom8.AutoSize = true;
            this.lblCustom8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom8.Location = new System.Drawing.Point(16, 390);
            this.lblCustom8.Name = "lblCustom8";
            this.lblCustom8.Size = new System.Drawing.Size(67, 13);
            this.lblCustom8.TabIndex = 184;
            this.lblCustom8.Text = "Custom Field";
            // 
            // ctrlCustom8
            // 
            this.ctrlCustom8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom8.ConvertEnterToTab = true;
            this.ctrlCustom8.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom8", true));
            this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom8", true));
            this.ctrlCustom8.Location = new System.Drawing.Point(148, 386);
            this.ctrlCustom8.Name = "ctrlCustom8";
            this.ctrlCustom8.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom8.TabIndex = 16;
            // 
            // lblCustom7
            // 
            this.lblCustom7.AutoSize = true;
            this.lblCustom7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom7.Location = new System.Drawing.Point(16, 366);
            this.lblCustom7.Name = "lblCustom7";
            this.lblCustom7.Size = new System.Drawing.Size(67, 13);
            this.lblCustom7.TabIndex = 183;
            this.lblCustom7.Text = "Custom Field";
            // 
            // ctrlCustom7
            // 
            this.ctrlCustom7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom7.ConvertEnterToTab = true;
            this.ctrlCustom7.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom7", true));
            this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom7", true));
            this.ctrlCustom7.Location = new System.Drawing.Point(148, 362);
            this.ctrlCustom7.Name = "ctrlCustom7";
            this.ctrlCustom7.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom7.TabIndex = 15;
            // 
            // lblCustom6
            // 
            this.lblCustom6.AutoSize = true;
            this.lblCustom6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom6.Location = new System.Drawing.Point(16, 342);
            this.lblCustom6.Name = "lblCustom6";
            this.lblCustom6.Size = new System.Drawing.Size(67, 13);
            this.lblCustom6.TabIndex = 182;
            this.lblCustom6.Text = "Custom Field";
            // 
            // ctrlCustom6
            // 
            this.ctrlCustom6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom6.ConvertEnterToTab = true;
            this.ctrlCustom6.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom6", true));
            this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom6", true));
            this.ctrlCustom6.Location = new System.Drawing.Point(148, 338);
            this.ctrlCustom6.Name = "ctrlCustom6";
            this.ctrlCustom6.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom6.TabIndex = 14;
            // 
            // lblCustom5
            // 
            this.lblCustom5.AutoSize = true;
            this.lblCustom5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom5.Location = new System.Drawing.Point(16, 318);
            this.lblCustom5.Name = "lblCustom5";
            this.lblCustom5.Size = new System.Drawing.Size(67, 13);
            this.lblCustom5.TabIndex = 181;
            this.lblCustom5.Text = "Custom Field";
            // 
            // ctrlCustom5
            // 
            this.ctrlCustom5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom5.ConvertEnterToTab = true;
            this.ctrlCustom5.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom5", true));
            this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom5", true));
            this.ctrlCustom5.Location = new System.Drawing.Point(148, 314);
            this.ctrlCustom5.Name = "ctrlCustom5";
            this.ctrlCustom5.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom5.TabIndex = 13;
            // 
            // lblCustom4
            // 
            this.lblCustom4.AutoSize = true;
            this.lblCustom4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom4.Location = new System.Drawing.Point(16, 294);
            this.lblCustom4.Name = "lblCustom4";
            this.lblCustom4.Size = new System.Drawing.Size(67, 13);
            this.lblCustom4.TabIndex = 180;
            this.lblCustom4.Text = "Custom Field";
            // 
            // ctrlCustom4
            // 
            this.ctrlCustom4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom4.ConvertEnterToTab = true;
            this.ctrlCustom4.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom4", true));
            this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom4", true));
            this.ctrlCustom4.Location = new System.Drawing.Point(148, 290);
            this.ctrlCustom4.Name = "ctrlCustom4";
            this.ctrlCustom4.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom4.TabIndex = 12;
            // 
            // lblCustom3
            // 
            this.lblCustom3.AutoSize = true;
            this.lblCustom3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom3.Location = new System.Drawing.Point(16, 270);
            this.lblCustom3.Name = "lblCustom3";
            this.lblCustom3.Size = new System.Drawing.Size(67, 13);
            this.lblCustom3.TabIndex = 179;
            this.lblCustom3.Text = "Custom Field";
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.ConvertEnterToTab = true;
            this.ctrlCustom3.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom3", true));
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(148, 266);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom3.TabIndex = 11;
            // 
            // lblCustom2
            // 
            this.lblCustom2.AutoSize = true;
            this.lblCustom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom2.Location = new System.Drawing.Point(16, 246);
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Size = new System.Drawing.Size(67, 13);
            this.lblCustom2.TabIndex = 178;
            this.lblCustom2.Text = "Custom Field";
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.ConvertEnterToTab = true;
            this.ctrlCustom2.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom2", true));
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(148, 242);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom2.TabIndex = 10;
            // 
            // lblCustom1
            // 
            this.lblCustom1.AutoSize = true;
            this.lblCustom1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCustom1.Location = new System.Drawing.Point(16, 222);
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Size = new System.Drawing.Size(67, 13);
            this.lblCustom1.TabIndex = 177;
            this.lblCustom1.Text = "Custom Field";
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.ConvertEnterToTab = true;
            this.ctrlCustom1.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dlgSearchCustomerSearchCriteriaBindingSource, "Custom1", true));
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.dlgSearchCustomerSearchCriteriaBindingSource, "EnableCustom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(148, 218);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(215, 20);
            this.ctrlCustom1.TabIndex = 9;
            // 
            // DlgSearchCustomer
            // 
            this.AcceptButton = this.bttnSearch;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(147)))), ((int)(((byte)(53)))));
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(401, 545);
            this.Controls.Add(this.ctrlCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgSearchCustomer";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.WhiteSmoke;
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchCustomerSearchCriteriaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumActiveBindingSource)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ctrlCustomPanel4.ResumeLayout(false);
            this.ctrlCustomPanel4.PerformLayout();
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private Renrenex.Rapid.Base.CtrlStyledComboBox comboBox2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox4;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox3;
        private System.Windows.Forms.Label label3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
        private System.Windows.Forms.BindingSource enumActiveBindingSource;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox1;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPricingScheme;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnReset;
        private System.Windows.Forms.BindingSource dlgSearchCustomerSearchCriteriaBindingSource;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblCustom10;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom10;
        private System.Windows.Forms.Label lblCustom9;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom9;
        private System.Windows.Forms.Label lblCustom8;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom8;
        private System.Windows.Forms.Label lblCustom7;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom7;
        private System.Windows.Forms.Label lblCustom6;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom6;
        private System.Windows.Forms.Label lblCustom5;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom5;
        private System.Windows.Forms.Label lblCustom4;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom4;
        private System.Windows.Forms.Label lblCustom3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
        private System.Windows.Forms.Label lblCustom2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
        private System.Windows.Forms.Label lblCustom1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
    }
}

/*
 * A modal vendor search form whose inputs are data-bound to a DlgSearchVendor_SearchCriteria
 * object, so typed values flow into that object and each field's Enabled state comes from its
 * matching Enable property. The public constructor attaches the criteria and the active-status
 * list, then builds two hider groups that show only the custom fields switched on in
 * CustomFields.Instance and label them. Search just closes and keeps the criteria. Cancel, Escape
 * (through CancelButton) or the window's close command set the criteria to null, so after closing
 * the caller reads SearchCriteria, and null means cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;

namespace Renrenex.Rapid.Module
{
    public class DlgSearchVendor : Form, IDlgSearch
    {

        private DlgSearchVendor_SearchCriteria _SearchCriteria;
        public DlgSearchVendor_SearchCriteria SearchCriteria
        {
            get { return _SearchCriteria; }
            set { _SearchCriteria = value; }
        }

        public ISearchDialogCriteria SearchDialogCriteria
        {
            get { return _SearchCriteria; }
            // The cast throws if the value is a different ISearchDialogCriteria type; null passes
            // through.
            set { _SearchCriteria = (DlgSearchVendor_SearchCriteria)value; }
        }

        private ControlHider hider1;
        private ControlHider hider2;

        private IContainer components;
        private BindingSource dlgSearchVendorSearchCriteriaBindingSource;
        private BindingSource enumActiveBindingSource;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlCustomPanel ctrlCustomPanel3;
        private PictureBox pictureBox1;
        private CtrlStyledSplitContainer splitContainer2;
        private CtrlCustomPanel ctrlCustomPanel4;
        private CtrlStyledComboBox comboBox2;
        private Label label24;
        private Label label23;
        private Label label3;
        private CtrlStyledTextBox textBox2;
        private CtrlStyledTextBox textBox1;
        private Label label1;
        private CtrlCustomPanel ctrlCustomPanel2;
        private CtrlStyledButton bttnSearch;
        private CtrlStyledButton bttnCancel;
        private CtrlCustomPanel ctrlCustomPanel1;
        private Label label4;
        private Label label5;
        private CtrlStyledTextBox ctrlStyledTextBox1;
        private VisualTipProvider visualTipProvider1;
        private CtrlStyledButton bttnReset;
        private Label label2;
        private CtrlStyledTextBox ctrlStyledTextBox2;
        private CtrlStyledTextBox ctrlStyledTextBox3;
        private Label label6;
        private Label lblCustom10;
        private CtrlStyledTextBox ctrlCustom10;
        private Label lblCustom9;
        private CtrlStyledTextBox ctrlCustom9;
        private Label lblCustom8;
        private CtrlStyledTextBox ctrlCustom8;
        private Label lblCustom7;
        private CtrlStyledTextBox ctrlCustom7;
        private Label lblCustom6;
        private CtrlStyledTextBox ctrlCustom6;
        private Label lblCustom5;
        private CtrlStyledTextBox ctrlCustom5;
        private Label lblCustom4;
        private CtrlStyledTextBox ctrlCustom4;
        private Label lblCustom3;
        private CtrlStyledTextBox ctrlCustom3;
        private Label lblCustom2;
        private CtrlStyledTextBox ctrlCustom2;
        private Label lblCustom1;
        private CtrlStyledTextBox ctrlCustom1;


        // this is so we can load the datasource after the user's access
        //  has been checked

        private DlgSearchVendor()
            : base()
        {
            InitializeComponent();
            InitializeControlHiders();
        }

        public DlgSearchVendor(bool initDataSources, DlgSearchVendor_SearchCriteria criteria)
        {
            InitializeComponent();

            // With false, both binding sources keep the designer's type-only placeholders and
            // _SearchCriteria stays null, which makes Reset do nothing.
            if (initDataSources)
            {
                // Fills the Show combo, which displays DisplayText and stores Value into the
                // criteria's Show property.
                enumActiveBindingSource.DataSource = EnumActive.List;

                _SearchCriteria = criteria;
                // From here every bound control reads and writes this object, so bttnSearch_Click
                // needs no copying step.
                dlgSearchVendorSearchCriteriaBindingSource.DataSource = _SearchCriteria;
            }

            // Runs after InitializeComponent because the hiders take the custom labels and boxes,
            // which must already exist.
            InitializeControlHiders();
        }


        private void InitializeControlHiders()
        {
            // Array position i in both hiders pairs with bShow[i], so label and box lists must
            // stay in the same order of ten.
            hider1 = new ControlHider(new Control[] {
                lblCustom1, lblCustom2, lblCustom3, lblCustom4, lblCustom5,
                lblCustom6, lblCustom7, lblCustom8, lblCustom9, lblCustom10 }, this);
            hider2 = new ControlHider(new Control[] {
                ctrlCustom1, ctrlCustom2, ctrlCustom3, ctrlCustom4, ctrlCustom5,
                ctrlCustom6, ctrlCustom7, ctrlCustom8, ctrlCustom9, ctrlCustom10 }, null);
            // Custom field settings are read once here; later changes to CustomFields.Instance do
            // not reach an open dialog.
            ShowHideBoxes();
        }

        private void ShowHideBoxes()
        {
            // Entry i decides custom field i+1; the same array drives both hiders, so a label and
            // its box are shown or hidden together.
            bool[] bShow = {
                CustomFields.Instance.VendorCustom1,
                CustomFields.Instance.VendorCustom2,
                CustomFields.Instance.VendorCustom3,
                CustomFields.Instance.VendorCustom4,
                CustomFields.Instance.VendorCustom5,
                CustomFields.Instance.VendorCustom6,
                CustomFields.Instance.VendorCustom7,
                CustomFields.Instance.VendorCustom8,
                CustomFields.Instance.VendorCustom9,
                CustomFields.Instance.VendorCustom10 };

            lblCustom1.Text = CustomFields.Instance.VendorCustomName1;
            lblCustom2.Text = CustomFields.Instance.VendorCustomName2;
            lblCustom3.Text = CustomFields.Instance.VendorCustomName3;
            lblCustom4.Text = CustomFields.Instance.VendorCustomName4;
            lblCustom5.Text = CustomFields.Instance.VendorCustomName5;
            lblCustom6.Text = CustomFields.Instance.VendorCustomName6;
            lblCustom7.Text = CustomFields.Instance.VendorCustomName7;
            lblCustom8.Text = CustomFields.Instance.VendorCustomName8;
            lblCustom9.Text = CustomFields.Instance.VendorCustomName9;
            lblCustom10.Text = CustomFields.Instance.VendorCustomName10;

            hider1.ShowHideControls(bShow);
            hider2.ShowHideControls(bShow);
        }

        private void bttnSearch_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            // Null is the cancel signal the caller sees through SearchCriteria.
            _SearchCriteria = null;
            Close();
        }

        /// <summary>
        /// Closing from the title bar or with Alt+F4 is reported as a cancel, like the Cancel button.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The mask clears the low four bits of the system command before comparing it, so only
            // the command code is tested.
            if (m.Msg == 0x0112 && ((int)m.WParam & 0xFFF0) == 0xF060)
            {
                _SearchCriteria = null;
            }
            // Still passed on, so the window closes after the criteria have been cleared.
            base.WndProc(ref m);
        }

        private void bttnReset_Click(object sender, EventArgs e)
        {
            if (_SearchCriteria == null)
            {
                return;
            }
            // ResetSearchCriteria only changes the object's values, so the controls keep stale
            // text until the bindings are refreshed.
            _SearchCriteria.ResetSearchCriteria();
            // false means only values changed, not the property set, so the bindings reread values
            // without rebuilding metadata.
            dlgSearchVendorSearchCriteriaBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Lets code holding only the IDlgSearch interface close the form.
        /// </summary>
        void IDlgSearch.Close()
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds each input's Text to a criteria property and its Enabled to the matching Enable
        /// property; the binding sources get placeholder types here that the public constructor
        /// replaces with real data.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            VisualTip websiteTip = new VisualTip();
            VisualTip contactTip = new VisualTip();
            VisualTip emailTip = new VisualTip();
            VisualTip phoneTip = new VisualTip();
            VisualTip nameTip = new VisualTip();
            VisualTipOfficeRenderer tipRenderer = new VisualTipOfficeRenderer();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSearchVendor));
            dlgSearchVendorSearchCriteriaBindingSource = new BindingSource(components);
            enumActiveBindingSource = new BindingSource(components);
            splitContainer1 = new CtrlStyledSplitContainer();
            ctrlCustomPanel3 = new CtrlCustomPanel();
            label5 = new Label();
            label4 = new Label();
            pictureBox1 = new PictureBox();
            splitContainer2 = new CtrlStyledSplitContainer();
            ctrlCustomPanel4 = new CtrlCustomPanel();
            ctrlStyledTextBox3 = new CtrlStyledTextBox();
            label6 = new Label();
            label2 = new Label();
            ctrlStyledTextBox2 = new CtrlStyledTextBox();
            ctrlStyledTextBox1 = new CtrlStyledTextBox();
            comboBox2 = new CtrlStyledComboBox();
            label24 = new Label();
            label23 = new Label();
            label3 = new Label();
            textBox2 = new CtrlStyledTextBox();
            textBox1 = new CtrlStyledTextBox();
            label1 = new Label();
            ctrlCustomPanel2 = new CtrlCustomPanel();
            bttnReset = new CtrlStyledButton();
            bttnSearch = new CtrlStyledButton();
            bttnCancel = new CtrlStyledButton();
            ctrlCustomPanel1 = new CtrlCustomPanel();
            visualTipProvider1 = new VisualTipProvider(components);
            lblCustom10 = new Label();
            ctrlCustom10 = new CtrlStyledTextBox();
            lblCustom9 = new Label();
            ctrlCustom9 = new CtrlStyledTextBox();
            lblCustom8 = new Label();
            ctrlCustom8 = new CtrlStyledTextBox();
            lblCustom7 = new Label();
            ctrlCustom7 = new CtrlStyledTextBox();
            lblCustom6 = new Label();
            ctrlCustom6 = new CtrlStyledTextBox();
            lblCustom5 = new Label();
            ctrlCustom5 = new CtrlStyledTextBox();
            lblCustom4 = new Label();
            ctrlCustom4 = new CtrlStyledTextBox();
            lblCustom3 = new Label();
            ctrlCustom3 = new CtrlStyledTextBox();
            lblCustom2 = new Label();
            ctrlCustom2 = new CtrlStyledTextBox();
            lblCustom1 = new Label();
            ctrlCustom1 = new CtrlStyledTextBox();
            ((ISupportInitialize)dlgSearchVendorSearchCriteriaBindingSource).BeginInit();
            ((ISupportInitialize)enumActiveBindingSource).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ctrlCustomPanel3.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ctrlCustomPanel4.SuspendLayout();
            ctrlCustomPanel2.SuspendLayout();
            ctrlCustomPanel1.SuspendLayout();
            SuspendLayout();
            //
            // dlgSearchVendorSearchCriteriaBindingSource
            //
            dlgSearchVendorSearchCriteriaBindingSource.DataSource = typeof(DlgSearchVendor_SearchCriteria);
            //
            // enumActiveBindingSource
            //
            enumActiveBindingSource.DataSource = typeof(EnumActive);
            //
            // splitContainer1
            //
            splitContainer1.BackColor = Color.Transparent;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(4, 4);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(ctrlCustomPanel3);
            splitContainer1.Panel1MinSize = 32;
            splitContainer1.Panel2.BackColor = Color.Transparent;
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new Size(385, 477);
            splitContainer1.SplitterDistance = 32;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 0;
            //
            // ctrlCustomPanel3
            //
            ctrlCustomPanel3.BackColor = Color.Transparent;
            ctrlCustomPanel3.BackColor2 = Color.AliceBlue;
            ctrlCustomPanel3.Controls.Add(label5);
            ctrlCustomPanel3.Controls.Add(label4);
            ctrlCustomPanel3.Controls.Add(pictureBox1);
            ctrlCustomPanel3.Curvature = 30;
            ctrlCustomPanel3.CurveMode = CtrlCustomPanel_CornerCurveMode.None;
            ctrlCustomPanel3.Dock = DockStyle.Fill;
            ctrlCustomPanel3.Location = new Point(0, 0);
            ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            ctrlCustomPanel3.Size = new Size(385, 32);
            ctrlCustomPanel3.StickyParent = null;
            ctrlCustomPanel3.TabIndex = 0;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = Color.FromArgb(64, 64, 64);
            label5.Location = new Point(116, 11);
            label5.Name = "label5";
            label5.Size = new Size(62, 16);
            label5.TabIndex = 2;
            label5.Text = "Vendors";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = Color.FromArgb(64, 64, 64);
            label4.Location = new Point(42, 5);
            label4.Name = "label4";
            label4.Size = new Size(74, 23);
            label4.TabIndex = 1;
            label4.Text = "Search";
            //
            // pictureBox1
            //
            pictureBox1.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.Icon_Search_32;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.Location = new Point(4, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(32, 32);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // splitContainer2
            //
            splitContainer2.BackColor = Color.Transparent;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel2;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.BackColor = Color.Transparent;
            splitContainer2.Panel1.Controls.Add(ctrlCustomPanel4);
            splitContainer2.Panel2.BackColor = Color.Transparent;
            splitContainer2.Panel2.Controls.Add(ctrlCustomPanel2);
            splitContainer2.Panel2MinSize = 32;
            splitContainer2.Size = new Size(385, 444);
            splitContainer2.SplitterDistance = 411;
            splitContainer2.SplitterWidth = 1;
            splitContainer2.TabIndex = 0;
            //
            // ctrlCustomPanel4
            //
            ctrlCustomPanel4.BackColor = Color.FromArgb(255, 244, 222);
            ctrlCustomPanel4.BackColor2 = Color.White;
            ctrlCustomPanel4.BorderColor = Color.Gray;
            ctrlCustomPanel4.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustomPanel4.Controls.Add(lblCustom10);
            ctrlCustomPanel4.Controls.Add(ctrlCustom10);
            ctrlCustomPanel4.Controls.Add(lblCustom9);
            ctrlCustomPanel4.Controls.Add(ctrlCustom9);
            ctrlCustomPanel4.Controls.Add(lblCustom8);
            ctrlCustomPanel4.Controls.Add(ctrlCustom8);
            ctrlCustomPanel4.Controls.Add(lblCustom7);
            ctrlCustomPanel4.Controls.Add(ctrlCustom7);
            ctrlCustomPanel4.Controls.Add(lblCustom6);
            ctrlCustomPanel4.Controls.Add(ctrlCustom6);
            ctrlCustomPanel4.Controls.Add(lblCustom5);
            ctrlCustomPanel4.Controls.Add(ctrlCustom5);
            ctrlCustomPanel4.Controls.Add(lblCustom4);
            ctrlCustomPanel4.Controls.Add(ctrlCustom4);
            ctrlCustomPanel4.Controls.Add(lblCustom3);
            ctrlCustomPanel4.Controls.Add(ctrlCustom3);
            ctrlCustomPanel4.Controls.Add(lblCustom2);
            ctrlCustomPanel4.Controls.Add(ctrlCustom2);
            ctrlCustomPanel4.Controls.Add(lblCustom1);
            ctrlCustomPanel4.Controls.Add(ctrlCustom1);
            ctrlCustomPanel4.Controls.Add(ctrlStyledTextBox3);
            ctrlCustomPanel4.Controls.Add(label6);
            ctrlCustomPanel4.Controls.Add(label2);
            ctrlCustomPanel4.Controls.Add(ctrlStyledTextBox2);
            ctrlCustomPanel4.Controls.Add(ctrlStyledTextBox1);
            ctrlCustomPanel4.Controls.Add(comboBox2);
            ctrlCustomPanel4.Controls.Add(label24);
            ctrlCustomPanel4.Controls.Add(label23);
            ctrlCustomPanel4.Controls.Add(label3);
            ctrlCustomPanel4.Controls.Add(textBox2);
            ctrlCustomPanel4.Controls.Add(textBox1);
            ctrlCustomPanel4.Controls.Add(label1);
            ctrlCustomPanel4.Curvature = 3;
            ctrlCustomPanel4.Dock = DockStyle.Fill;
            ctrlCustomPanel4.ForeColor = Color.FromArgb(64, 64, 64);
            ctrlCustomPanel4.Location = new Point(0, 0);
            ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            ctrlCustomPanel4.Size = new Size(385, 411);
            ctrlCustomPanel4.StickyParent = null;
            ctrlCustomPanel4.TabIndex = 0;
            //
            // ctrlStyledTextBox3
            //
            ctrlStyledTextBox3.BorderColor = Color.LightGray;
            ctrlStyledTextBox3.BorderStyle = BorderStyle.FixedSingle;
            ctrlStyledTextBox3.ConvertEnterToTab = true;
            ctrlStyledTextBox3.ConvertEnterToTabForDialogs = false;
            ctrlStyledTextBox3.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableWebsite", true));
            ctrlStyledTextBox3.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Website", true));
            ctrlStyledTextBox3.Location = new Point(148, 143);
            ctrlStyledTextBox3.Name = "ctrlStyledTextBox3";
            ctrlStyledTextBox3.Size = new Size(215, 20);
            ctrlStyledTextBox3.TabIndex = 5;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.ForeColor = Color.FromArgb(90, 90, 90);
            label6.Location = new Point(16, 147);
            label6.Name = "label6";
            label6.Size = new Size(46, 13);
            label6.TabIndex = 129;
            label6.Text = "Website";
            websiteTip.Text = "Search by the Website of the Vendor.";
            visualTipProvider1.SetVisualTip(label6, websiteTip);
            //
            // label2
            //
            label2.AutoSize = true;
            label2.ForeColor = Color.FromArgb(90, 90, 90);
            label2.Location = new Point(16, 69);
            label2.Name = "label2";
            label2.Size = new Size(44, 13);
            label2.TabIndex = 127;
            label2.Text = "Contact";
            contactTip.Text = "Search by the Contact Name of the Vendor.";
            visualTipProvider1.SetVisualTip(label2, contactTip);
            //
            // ctrlStyledTextBox2
            //
            ctrlStyledTextBox2.BorderColor = Color.LightGray;
            ctrlStyledTextBox2.BorderStyle = BorderStyle.FixedSingle;
            ctrlStyledTextBox2.ConvertEnterToTab = true;
            ctrlStyledTextBox2.ConvertEnterToTabForDialogs = false;
            ctrlStyledTextBox2.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableContactName", true));
            ctrlStyledTextBox2.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "ContactName", true));
            ctrlStyledTextBox2.Location = new Point(148, 65);
            ctrlStyledTextBox2.Name = "ctrlStyledTextBox2";
            ctrlStyledTextBox2.Size = new Size(215, 20);
            ctrlStyledTextBox2.TabIndex = 2;
            //
            // ctrlStyledTextBox1
            //
            ctrlStyledTextBox1.BorderColor = Color.LightGray;
            ctrlStyledTextBox1.BorderStyle = BorderStyle.FixedSingle;
            ctrlStyledTextBox1.ConvertEnterToTab = true;
            ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
            ctrlStyledTextBox1.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableEmail", true));
            ctrlStyledTextBox1.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Email", true));
            ctrlStyledTextBox1.Location = new Point(148, 117);
            ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            ctrlStyledTextBox1.Size = new Size(215, 20);
            ctrlStyledTextBox1.TabIndex = 4;
            //
            // comboBox2
            //
            comboBox2.BorderColor = Color.LightGray;
            comboBox2.ConvertEnterToTabForDialogs = false;
            comboBox2.DataBindings.Add(new Binding("SelectedValue", dlgSearchVendorSearchCriteriaBindingSource, "Show", true));
            comboBox2.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableShow", true));
            comboBox2.DataSource = enumActiveBindingSource;
            comboBox2.DisplayMember = "DisplayText";
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FlatStyle = FlatStyle.Flat;
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new Point(148, 15);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(215, 21);
            comboBox2.TabIndex = 0;
            comboBox2.ValueMember = "Value";
            //
            // label24
            //
            label24.AutoSize = true;
            label24.ForeColor = Color.FromArgb(90, 90, 90);
            label24.Location = new Point(16, 121);
            label24.Name = "label24";
            label24.Size = new Size(32, 13);
            label24.TabIndex = 126;
            label24.Text = "Email";
            emailTip.Text = "Search by the Email of the Vendor.";
            visualTipProvider1.SetVisualTip(label24, emailTip);
            //
            // label23
            //
            label23.AutoSize = true;
            label23.ForeColor = Color.FromArgb(90, 90, 90);
            label23.Location = new Point(16, 19);
            label23.Name = "label23";
            label23.Size = new Size(34, 13);
            label23.TabIndex = 124;
            label23.Text = "Show";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.ForeColor = Color.FromArgb(90, 90, 90);
            label3.Location = new Point(16, 95);
            label3.Name = "label3";
            label3.Size = new Size(38, 13);
            label3.TabIndex = 102;
            label3.Text = "Phone";
            phoneTip.Text = "Search by the Phone number of the Vendor.";
            visualTipProvider1.SetVisualTip(label3, phoneTip);
            //
            // textBox2
            //
            textBox2.BorderColor = Color.LightGray;
            textBox2.BorderStyle = BorderStyle.FixedSingle;
            textBox2.ConvertEnterToTab = true;
            textBox2.ConvertEnterToTabForDialogs = false;
            textBox2.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnablePhone", true));
            textBox2.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Phone", true));
            textBox2.Location = new Point(148, 91);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(215, 20);
            textBox2.TabIndex = 3;
            //
            // textBox1
            //
            textBox1.BorderColor = Color.LightGray;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.ConvertEnterToTab = true;
            textBox1.ConvertEnterToTabForDialogs = false;
            textBox1.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Name", true));
            textBox1.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableName", true));
            textBox1.Location = new Point(148, 40);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(215, 20);
            textBox1.TabIndex = 1;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.ForeColor = Color.FromArgb(90, 90, 90);
            label1.Location = new Point(16, 44);
            label1.Name = "label1";
            label1.Size = new Size(35, 13);
            label1.TabIndex = 89;
            label1.Text = "Name";
            nameTip.Text = "Search by the Name of the Vendor.";
            visualTipProvider1.SetVisualTip(label1, nameTip);
            //
            // ctrlCustomPanel2
            //
            ctrlCustomPanel2.BackColor = Color.Transparent;
            ctrlCustomPanel2.BackColor2 = Color.FromArgb(199, 212, 247);
            ctrlCustomPanel2.Controls.Add(bttnReset);
            ctrlCustomPanel2.Controls.Add(bttnSearch);
            ctrlCustomPanel2.Controls.Add(bttnCancel);
            ctrlCustomPanel2.Dock = DockStyle.Fill;
            ctrlCustomPanel2.Location = new Point(0, 0);
            ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            ctrlCustomPanel2.Padding = new Padding(0, 6, 0, 3);
            ctrlCustomPanel2.Size = new Size(385, 32);
            ctrlCustomPanel2.StickyParent = null;
            ctrlCustomPanel2.TabIndex = 1;
            //
            // bttnReset
            //
            bttnReset.BackColor = Color.FromArgb(250, 250, 250);
            bttnReset.Dock = DockStyle.Left;
            bttnReset.ForeColor = Color.FromArgb(90, 90, 90);
            bttnReset.ImageAlign = ContentAlignment.MiddleLeft;
            bttnReset.Location = new Point(0, 6);
            bttnReset.Name = "bttnReset";
            bttnReset.Size = new Size(80, 23);
            bttnReset.TabIndex = 0;
            bttnReset.Text = "&Reset";
            bttnReset.UseVisualStyleBackColor = true;
            bttnReset.Click += new EventHandler(bttnReset_Click);
            //
            // bttnSearch
            //
            bttnSearch.BackColor = Color.FromArgb(250, 250, 250);
            bttnSearch.Dock = DockStyle.Right;
            bttnSearch.ForeColor = Color.FromArgb(90, 90, 90);
            bttnSearch.ImageAlign = ContentAlignment.MiddleLeft;
            bttnSearch.Location = new Point(225, 6);
            bttnSearch.Name = "bttnSearch";
            bttnSearch.Size = new Size(80, 23);
            bttnSearch.TabIndex = 1;
            bttnSearch.Text = "&Search";
            bttnSearch.UseVisualStyleBackColor = true;
            bttnSearch.Click += new EventHandler(bttnSearch_Click);
            //
            // bttnCancel
            //
            bttnCancel.BackColor = Color.FromArgb(250, 250, 250);
            bttnCancel.DialogResult = DialogResult.Cancel;
            bttnCancel.Dock = DockStyle.Right;
            bttnCancel.ForeColor = Color.FromArgb(90, 90, 90);
            bttnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            bttnCancel.Location = new Point(305, 6);
            bttnCancel.Name = "bttnCancel";
            bttnCancel.Size = new Size(80, 23);
            bttnCancel.TabIndex = 2;
            bttnCancel.Text = "&Cancel";
            bttnCancel.UseVisualStyleBackColor = true;
            bttnCancel.Click += new EventHandler(bttnCancel_Click);
            //
            // ctrlCustomPanel1
            //
            ctrlCustomPanel1.BackColor = Color.FromArgb(255, 202, 86);
            ctrlCustomPanel1.BackColor2 = Color.White;
            ctrlCustomPanel1.BorderColor = Color.FromArgb(255, 137, 1);
            ctrlCustomPanel1.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustomPanel1.Controls.Add(splitContainer1);
            ctrlCustomPanel1.Curvature = 3;
            ctrlCustomPanel1.Dock = DockStyle.Fill;
            ctrlCustomPanel1.Location = new Point(4, 4);
            ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            ctrlCustomPanel1.Padding = new Padding(4);
            ctrlCustomPanel1.Size = new Size(393, 485);
            ctrlCustomPanel1.StickyParent = null;
            ctrlCustomPanel1.TabIndex = 6;
            //
            // visualTipProvider1
            //
            visualTipProvider1.Opacity = 0.9;
            tipRenderer.BackColor = Color.FromArgb(255, 244, 222);
            tipRenderer.BackColorGradient = Color.FromArgb(254, 233, 168);
            tipRenderer.BorderColor = Color.FromArgb(255, 194, 127);
            visualTipProvider1.Renderer = tipRenderer;
            visualTipProvider1.Shadow = VisualTipShadow.Enabled;
            //
            // lblCustom10
            //
            lblCustom10.AutoSize = true;
            lblCustom10.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom10.Location = new Point(16, 387);
            lblCustom10.Name = "lblCustom10";
            lblCustom10.Size = new Size(67, 13);
            lblCustom10.TabIndex = 206;
            lblCustom10.Text = "Custom Field";
            //
            // ctrlCustom10
            //
            ctrlCustom10.BorderColor = Color.LightGray;
            ctrlCustom10.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom10.ConvertEnterToTab = true;
            ctrlCustom10.ConvertEnterToTabForDialogs = false;
            ctrlCustom10.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom10", true));
            ctrlCustom10.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom10", true));
            ctrlCustom10.Location = new Point(148, 383);
            ctrlCustom10.Name = "ctrlCustom10";
            ctrlCustom10.Size = new Size(215, 20);
            ctrlCustom10.TabIndex = 15;
            //
            // lblCustom9
            //
            lblCustom9.AutoSize = true;
            lblCustom9.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom9.Location = new Point(16, 363);
            lblCustom9.Name = "lblCustom9";
            lblCustom9.Size = new Size(67, 13);
            lblCustom9.TabIndex = 205;
            lblCustom9.Text = "Custom Field";
            //
            // ctrlCustom9
            //
            ctrlCustom9.BorderColor = Color.LightGray;
            ctrlCustom9.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom9.ConvertEnterToTab = true;
            ctrlCustom9.ConvertEnterToTabForDialogs = false;
            ctrlCustom9.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom9", true));
            ctrlCustom9.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom9", true));
            ctrlCustom9.Location = new Point(148, 359);
            ctrlCustom9.Name = "ctrlCustom9";
            ctrlCustom9.Size = new Size(215, 20);
            ctrlCustom9.TabIndex = 14;
            //
            // lblCustom8
            //
            lblCustom8.AutoSize = true;
            lblCustom8.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom8.Location = new Point(16, 339);
            lblCustom8.Name = "lblCustom8";
            lblCustom8.Size = new Size(67, 13);
            lblCustom8.TabIndex = 204;
            lblCustom8.Text = "Custom Field";
            //
            // ctrlCustom8
            //
            ctrlCustom8.BorderColor = Color.LightGray;
            ctrlCustom8.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom8.ConvertEnterToTab = true;
            ctrlCustom8.ConvertEnterToTabForDialogs = false;
            ctrlCustom8.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom8", true));
            ctrlCustom8.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom8", true));
            ctrlCustom8.Location = new Point(148, 335);
            ctrlCustom8.Name = "ctrlCustom8";
            ctrlCustom8.Size = new Size(215, 20);
            ctrlCustom8.TabIndex = 13;
            //
            // lblCustom7
            //
            lblCustom7.AutoSize = true;
            lblCustom7.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom7.Location = new Point(16, 315);
            lblCustom7.Name = "lblCustom7";
            lblCustom7.Size = new Size(67, 13);
            lblCustom7.TabIndex = 203;
            lblCustom7.Text = "Custom Field";
            //
            // ctrlCustom7
            //
            ctrlCustom7.BorderColor = Color.LightGray;
            ctrlCustom7.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom7.ConvertEnterToTab = true;
            ctrlCustom7.ConvertEnterToTabForDialogs = false;
            ctrlCustom7.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom7", true));
            ctrlCustom7.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom7", true));
            ctrlCustom7.Location = new Point(148, 311);
            ctrlCustom7.Name = "ctrlCustom7";
            ctrlCustom7.Size = new Size(215, 20);
            ctrlCustom7.TabIndex = 12;
            //
            // lblCustom6
            //
            lblCustom6.AutoSize = true;
            lblCustom6.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom6.Location = new Point(16, 291);
            lblCustom6.Name = "lblCustom6";
            lblCustom6.Size = new Size(67, 13);
            lblCustom6.TabIndex = 202;
            lblCustom6.Text = "Custom Field";
            //
            // ctrlCustom6
            //
            ctrlCustom6.BorderColor = Color.LightGray;
            ctrlCustom6.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom6.ConvertEnterToTab = true;
            ctrlCustom6.ConvertEnterToTabForDialogs = false;
            ctrlCustom6.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom6", true));
            ctrlCustom6.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom6", true));
            ctrlCustom6.Location = new Point(148, 287);
            ctrlCustom6.Name = "ctrlCustom6";
            ctrlCustom6.Size = new Size(215, 20);
            ctrlCustom6.TabIndex = 11;
            //
            // lblCustom5
            //
            lblCustom5.AutoSize = true;
            lblCustom5.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom5.Location = new Point(16, 267);
            lblCustom5.Name = "lblCustom5";
            lblCustom5.Size = new Size(67, 13);
            lblCustom5.TabIndex = 201;
            lblCustom5.Text = "Custom Field";
            //
            // ctrlCustom5
            //
            ctrlCustom5.BorderColor = Color.LightGray;
            ctrlCustom5.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom5.ConvertEnterToTab = true;
            ctrlCustom5.ConvertEnterToTabForDialogs = false;
            ctrlCustom5.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom5", true));
            ctrlCustom5.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom5", true));
            ctrlCustom5.Location = new Point(148, 263);
            ctrlCustom5.Name = "ctrlCustom5";
            ctrlCustom5.Size = new Size(215, 20);
            ctrlCustom5.TabIndex = 10;
            //
            // lblCustom4
            //
            lblCustom4.AutoSize = true;
            lblCustom4.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom4.Location = new Point(16, 243);
            lblCustom4.Name = "lblCustom4";
            lblCustom4.Size = new Size(67, 13);
            lblCustom4.TabIndex = 200;
            lblCustom4.Text = "Custom Field";
            //
            // ctrlCustom4
            //
            ctrlCustom4.BorderColor = Color.LightGray;
            ctrlCustom4.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom4.ConvertEnterToTab = true;
            ctrlCustom4.ConvertEnterToTabForDialogs = false;
            ctrlCustom4.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom4", true));
            ctrlCustom4.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom4", true));
            ctrlCustom4.Location = new Point(148, 239);
            ctrlCustom4.Name = "ctrlCustom4";
            ctrlCustom4.Size = new Size(215, 20);
            ctrlCustom4.TabIndex = 9;
            //
            // lblCustom3
            //
            lblCustom3.AutoSize = true;
            lblCustom3.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom3.Location = new Point(16, 219);
            lblCustom3.Name = "lblCustom3";
            lblCustom3.Size = new Size(67, 13);
            lblCustom3.TabIndex = 199;
            lblCustom3.Text = "Custom Field";
            //
            // ctrlCustom3
            //
            ctrlCustom3.BorderColor = Color.LightGray;
            ctrlCustom3.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom3.ConvertEnterToTab = true;
            ctrlCustom3.ConvertEnterToTabForDialogs = false;
            ctrlCustom3.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom3", true));
            ctrlCustom3.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom3", true));
            ctrlCustom3.Location = new Point(148, 215);
            ctrlCustom3.Name = "ctrlCustom3";
            ctrlCustom3.Size = new Size(215, 20);
            ctrlCustom3.TabIndex = 8;
            //
            // lblCustom2
            //
            lblCustom2.AutoSize = true;
            lblCustom2.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom2.Location = new Point(16, 195);
            lblCustom2.Name = "lblCustom2";
            lblCustom2.Size = new Size(67, 13);
            lblCustom2.TabIndex = 198;
            lblCustom2.Text = "Custom Field";
            //
            // ctrlCustom2
            //
            ctrlCustom2.BorderColor = Color.LightGray;
            ctrlCustom2.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom2.ConvertEnterToTab = true;
            ctrlCustom2.ConvertEnterToTabForDialogs = false;
            ctrlCustom2.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom2", true));
            ctrlCustom2.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom2", true));
            ctrlCustom2.Location = new Point(148, 191);
            ctrlCustom2.Name = "ctrlCustom2";
            ctrlCustom2.Size = new Size(215, 20);
            ctrlCustom2.TabIndex = 7;
            //
            // lblCustom1
            //
            lblCustom1.AutoSize = true;
            lblCustom1.ForeColor = Color.FromArgb(90, 90, 90);
            lblCustom1.Location = new Point(16, 171);
            lblCustom1.Name = "lblCustom1";
            lblCustom1.Size = new Size(67, 13);
            lblCustom1.TabIndex = 197;
            lblCustom1.Text = "Custom Field";
            //
            // ctrlCustom1
            //
            ctrlCustom1.BorderColor = Color.LightGray;
            ctrlCustom1.BorderStyle = BorderStyle.FixedSingle;
            ctrlCustom1.ConvertEnterToTab = true;
            ctrlCustom1.ConvertEnterToTabForDialogs = false;
            ctrlCustom1.DataBindings.Add(new Binding("Text", dlgSearchVendorSearchCriteriaBindingSource, "Custom1", true));
            ctrlCustom1.DataBindings.Add(new Binding("Enabled", dlgSearchVendorSearchCriteriaBindingSource, "EnableCustom1", true));
            ctrlCustom1.Location = new Point(148, 167);
            ctrlCustom1.Name = "ctrlCustom1";
            ctrlCustom1.Size = new Size(215, 20);
            ctrlCustom1.TabIndex = 6;
            //
            // DlgSearchVendor
            //
            AcceptButton = bttnSearch;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(255, 137, 1);
            CancelButton = bttnCancel;
            ClientSize = new Size(401, 493);
            Controls.Add(ctrlCustomPanel1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "DlgSearchVendor";
            Padding = new Padding(4);
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            TransparencyKey = Color.WhiteSmoke;
            ((ISupportInitialize)dlgSearchVendorSearchCriteriaBindingSource).EndInit();
            ((ISupportInitialize)enumActiveBindingSource).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ctrlCustomPanel3.ResumeLayout(false);
            ctrlCustomPanel3.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            ctrlCustomPanel4.ResumeLayout(false);
            ctrlCustomPanel4.PerformLayout();
            ctrlCustomPanel2.ResumeLayout(false);
            ctrlCustomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

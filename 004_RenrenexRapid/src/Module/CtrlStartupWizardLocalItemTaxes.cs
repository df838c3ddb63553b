/*
 * Lets a startup wizard page copy suggested tax codes into the company's own list of item tax
 * codes. The upper grid shows a copy of the itemTaxCodes array from a LocalizedTax, and the lower
 * grid shows an ItemTaxCodeEditableList through a view filtered on IsActive. Add and Remove change
 * the editable list, and each then rebinds the lower grid. Both buttons use the editable list, so
 * the caller must set ItemTaxCodeEditableListToBind before either is clicked. On load, the control
 * registers with the security manager, and the SETG_Company_Edit right decides whether its
 * controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using log4net;
using Csla;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Module
{
    public class CtrlStartupWizardLocalItemTaxes : UserControl, ISecuredControl
    {
        /// <summary>
        /// Explicit interface member that forwards to Control.IsDisposed.
        /// </summary>
        bool ISecuredControl.IsDisposed { get { return this.IsDisposed; } }
        private ItemTaxCodeEditableList _ItemTaxCodeEditableListToBind;
        private LocalizedTax _LocalizedTaxToBind;
        /// <summary>
        /// The array bound to the upper grid, kept apart from the LocalizedTax that supplied it.
        /// </summary>
        private LocalWebServices.ItemTaxCode[] _ItemTaxCodeArrayToBind;
        private bool _ShowSecondaryTax;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public CtrlStartupWizardLocalItemTaxes()
        {
            InitializeComponent();
            // Applies the theme after InitializeComponent, because the grids only exist once it
            // has run.
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlWSList);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlLocalList);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registers with the security manager before the first refresh, so the initial enable
            // state comes from the current principal's rights.
            SecurityManager.Instance.RegisterSecuredControls(this);
            RefreshUIFromSecurityRights();
        }

        public ItemTaxCodeEditableList ItemTaxCodeEditableListToBind
        {
            get { return _ItemTaxCodeEditableListToBind; }
            set
            {
                _ItemTaxCodeEditableListToBind = value;
                // The lower grid is rebound as soon as the list is assigned.
                RebindEditableList();
            }
        }

        private void RebindEditableList()
        {
            // Builds a new filtered wrapper around the editable list on every call, so the grid
            // picks up items added or removed since the last bind.
            FilteredBindingList<ItemTaxCode> fbl = new FilteredBindingList<ItemTaxCode>(_ItemTaxCodeEditableListToBind, new FilterProvider(EnumActive.FilterIsActiveShowAll));
            fbl.ApplyFilter("IsActive", false);
            ItemTaxCodeEditableListBindingSource.DataSource = fbl;
            ItemTaxCodeEditableListBindingSource.ResetBindings(false);
        }

        public LocalizedTax LocalizedTaxToBind
        {
            get { return _LocalizedTaxToBind; }
            set
            {
                _LocalizedTaxToBind = value;
                // A null value throws here. Clone gives a shallow copy, so the grid gets its own
                // array but shares the ItemTaxCode elements.
                _ItemTaxCodeArrayToBind = (LocalWebServices.ItemTaxCode[])value.itemTaxCodes.Clone();
                itemTaxCodeBindingSource.DataSource = _ItemTaxCodeArrayToBind;
                itemTaxCodeBindingSource.ResetBindings(false);
            }
        }

        public bool ShowSecondaryTax
        {
            get { return _ShowSecondaryTax; }
            set {
                _ShowSecondaryTax = value;
                // The same flag controls the second-tax column in both grids.
                tax2ApplicableDataGridViewCheckBoxColumn.Visible = _ShowSecondaryTax;
                tax2ApplicableDataGridViewCheckBoxColumn1.Visible = _ShowSecondaryTax;
            }
        }

        private void bttnAdd_Click(object sender, EventArgs e)
        {
            // Nothing checks for codes already in the list, so adding the same suggested row twice
            // creates two entries.
            foreach (DataGridViewRow dgvr in ctrlWSList.SelectedRows)
            {
                LocalWebServices.ItemTaxCode webtaxcode = (LocalWebServices.ItemTaxCode)dgvr.DataBoundItem;
                // AddNew creates the item inside the list, and the four fields are then copied
                // from the web-service row.
                ItemTaxCode localTaxCode = _ItemTaxCodeEditableListToBind.AddNew();
                localTaxCode.Code = webtaxcode.Code;
                localTaxCode.Name = webtaxcode.Name;
                localTaxCode.Tax1Applicable = webtaxcode.Tax1Applicable;
                localTaxCode.Tax2Applicable = webtaxcode.Tax2Applicable;
            }
            RebindEditableList();
        }

        private void bttnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in ctrlLocalList.SelectedRows)
            {
                ItemTaxCode taxcode = (ItemTaxCode)dgvr.DataBoundItem;
                // Items added in this session are removed outright. Items that already existed
                // stay in the list and are only marked inactive.
                if (taxcode.IsNew)
                {
                    _ItemTaxCodeEditableListToBind.Remove((ItemTaxCode)dgvr.DataBoundItem);
                }
                else
                {
                    taxcode.IsActive = false;
                }
            }
            RebindEditableList();
        }

        #region Control Security Implementation

        public void RefreshUIFromSecurityRights()
        {
            // Every control on the page is enabled or disabled together, based on this one right.
            bool enable = CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Company_Edit);
            SetEnableControls(enable);
        }

        private void SetEnableControls(bool enable)
        {
            UIHelper.SetEnableControls(enable, this, new Control[] { }, new Control[] { });
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private CtrlCustomPanel ctrlCustomPanel5;
        private PictureBox pictureBox1;
        private Label label9;
        private Label label1;
        private BindingSource itemTaxCodeBindingSource;
        private RenrenexDataGridView ctrlWSList;
        private BindingSource ItemTaxCodeEditableListBindingSource;
        private RenrenexDataGridView ctrlLocalList;
        private CtrlStyledButton bttnRemove;
        private CtrlStyledButton bttnAdd;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn tax1ApplicableDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn tax2ApplicableDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn tax1ApplicableDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn tax2ApplicableDataGridViewCheckBoxColumn;
        private Label label3;
        private Label label2;

        /// <summary>
        /// Disposing the designer container also disposes the two BindingSources created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids have AutoGenerateColumns off, so they show only the four columns declared
        /// here. The upper grid is read-only and bound to itemTaxCodeBindingSource, and the lower
        /// grid is editable and bound to ItemTaxCodeEditableListBindingSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.ctrlCustomPanel5 = new CtrlCustomPanel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.bttnRemove = new CtrlStyledButton();
            this.bttnAdd = new CtrlStyledButton();
            this.ctrlLocalList = new RenrenexDataGridView();
            this.nameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.codeDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.tax1ApplicableDataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.tax2ApplicableDataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.ItemTaxCodeEditableListBindingSource = new BindingSource(this.components);
            this.ctrlWSList = new RenrenexDataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.codeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tax1ApplicableDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.tax2ApplicableDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.itemTaxCodeBindingSource = new BindingSource(this.components);
            this.label1 = new Label();
            this.label9 = new Label();
            this.pictureBox1 = new PictureBox();
            this.ctrlCustomPanel5.SuspendLayout();
            ((ISupportInitialize)(this.ctrlLocalList)).BeginInit();
            ((ISupportInitialize)(this.ItemTaxCodeEditableListBindingSource)).BeginInit();
            ((ISupportInitialize)(this.ctrlWSList)).BeginInit();
            ((ISupportInitialize)(this.itemTaxCodeBindingSource)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = Color.White;
            this.ctrlCustomPanel5.BackColor2 = Color.White;
            this.ctrlCustomPanel5.BorderColor = Color.DarkGray;
            this.ctrlCustomPanel5.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlCustomPanel5.Controls.Add(this.label3);
            this.ctrlCustomPanel5.Controls.Add(this.label2);
            this.ctrlCustomPanel5.Controls.Add(this.bttnRemove);
            this.ctrlCustomPanel5.Controls.Add(this.bttnAdd);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlLocalList);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlWSList);
            this.ctrlCustomPanel5.Controls.Add(this.label1);
            this.ctrlCustomPanel5.Controls.Add(this.label9);
            this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel5.Dock = DockStyle.Fill;
            this.ctrlCustomPanel5.Location = new Point(0, 0);
            this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
            this.ctrlCustomPanel5.Size = new Size(486, 532);
            this.ctrlCustomPanel5.StickyParent = null;
            this.ctrlCustomPanel5.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(90, 90, 90);
            this.label3.Location = new Point(15, 296);
            this.label3.Name = "label3";
            this.label3.Size = new Size(431, 18);
            this.label3.TabIndex = 224;
            this.label3.Text = "Your Taxing Schemes";
            // 
            // label2
            // 
            this.label2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(90, 90, 90);
            this.label2.Location = new Point(15, 107);
            this.label2.Name = "label2";
            this.label2.Size = new Size(431, 18);
            this.label2.TabIndex = 223;
            this.label2.Text = "Suggested Taxing Schemes";
            // 
            // bttnRemove
            // 
            this.bttnRemove.BackColor = Color.FromArgb(245, 245, 245);
            this.bttnRemove.BackColor2 = Color.FromArgb(225, 225, 225);
            this.bttnRemove.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnRemove.BorderColor = Color.FromArgb(200, 200, 200);
            this.bttnRemove.FlatStyle = FlatStyle.Flat;
            this.bttnRemove.Font = new Font("Arial", 9F);
            this.bttnRemove.ForeColor = Color.FromArgb(90, 90, 90);
            this.bttnRemove.Location = new Point(235, 266);
            this.bttnRemove.Name = "bttnRemove";
            this.bttnRemove.OverriddenSize = new Size(75, 21);
            this.bttnRemove.Size = new Size(75, 21);
            this.bttnRemove.TabIndex = 2;
            this.bttnRemove.Text = "Remove";
            this.bttnRemove.UseVisualStyleBackColor = true;
            this.bttnRemove.Click += new EventHandler(this.bttnRemove_Click);
            // 
            // bttnAdd
            // 
            this.bttnAdd.BackColor = Color.FromArgb(245, 245, 245);
            this.bttnAdd.BackColor2 = Color.FromArgb(225, 225, 225);
            this.bttnAdd.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnAdd.BorderColor = Color.FromArgb(200, 200, 200);
            this.bttnAdd.FlatStyle = FlatStyle.Flat;
            this.bttnAdd.Font = new Font("Arial", 9F);
            this.bttnAdd.ForeColor = Color.FromArgb(90, 90, 90);
            this.bttnAdd.Location = new Point(154, 266);
            this.bttnAdd.Name = "bttnAdd";
            this.bttnAdd.OverriddenSize = new Size(75, 21);
            this.bttnAdd.Size = new Size(75, 21);
            this.bttnAdd.TabIndex = 1;
            this.bttnAdd.Text = "Add";
            this.bttnAdd.UseVisualStyleBackColor = true;
            this.bttnAdd.Click += new EventHandler(this.bttnAdd_Click);
            // 
            // ctrlLocalList
            // 
            this.ctrlLocalList.AllowUserToAddRows = false;
            this.ctrlLocalList.AllowUserToDeleteRows = false;
            this.ctrlLocalList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(210, 210, 210);
            this.ctrlLocalList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlLocalList.AutoGenerateColumns = false;
            this.ctrlLocalList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctrlLocalList.BackgroundColor = Color.FromArgb(210, 210, 210);
            this.ctrlLocalList.BorderStyle = BorderStyle.None;
            this.ctrlLocalList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(164, 164, 164);
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(164, 164, 164);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.ctrlLocalList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlLocalList.ColumnHeadersHeight = 45;
            this.ctrlLocalList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlLocalList.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.codeDataGridViewTextBoxColumn1,
            this.tax1ApplicableDataGridViewCheckBoxColumn1,
            this.tax2ApplicableDataGridViewCheckBoxColumn1});
            this.ctrlLocalList.ColumnSettingsManager = null;
            this.ctrlLocalList.ColumnSettingsTableName = "ST_StartupWizard_ItemTaxCode_LocalList";
            this.ctrlLocalList.CustomActive = true;
            this.ctrlLocalList.CustomReadOnly = false;
            this.ctrlLocalList.DataSource = this.ItemTaxCodeEditableListBindingSource;
            this.ctrlLocalList.EnableHeadersVisualStyles = false;
            this.ctrlLocalList.GridColor = Color.FromArgb(127, 127, 127);
            this.ctrlLocalList.Location = new Point(18, 316);
            this.ctrlLocalList.LossSelectionOnUnfocus = false;
            this.ctrlLocalList.Name = "ctrlLocalList";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(136, 198, 237);
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.ctrlLocalList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlLocalList.RowHeadersVisible = false;
            this.ctrlLocalList.RowHeadersWidth = 25;
            this.ctrlLocalList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ctrlLocalList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ctrlLocalList.ShowGridBorder = true;
            this.ctrlLocalList.Size = new Size(428, 133);
            this.ctrlLocalList.TabIndex = 3;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            // 
            // codeDataGridViewTextBoxColumn1
            // 
            this.codeDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.codeDataGridViewTextBoxColumn1.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn1.HeaderText = "Code";
            this.codeDataGridViewTextBoxColumn1.Name = "codeDataGridViewTextBoxColumn1";
            // 
            // tax1ApplicableDataGridViewCheckBoxColumn1
            // 
            this.tax1ApplicableDataGridViewCheckBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tax1ApplicableDataGridViewCheckBoxColumn1.DataPropertyName = "Tax1Applicable";
            this.tax1ApplicableDataGridViewCheckBoxColumn1.FillWeight = 50F;
            this.tax1ApplicableDataGridViewCheckBoxColumn1.HeaderText = "1st Tax Applicable";
            this.tax1ApplicableDataGridViewCheckBoxColumn1.Name = "tax1ApplicableDataGridViewCheckBoxColumn1";
            // 
            // tax2ApplicableDataGridViewCheckBoxColumn1
            // 
            this.tax2ApplicableDataGridViewCheckBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tax2ApplicableDataGridViewCheckBoxColumn1.DataPropertyName = "Tax2Applicable";
            this.tax2ApplicableDataGridViewCheckBoxColumn1.FillWeight = 50F;
            this.tax2ApplicableDataGridViewCheckBoxColumn1.HeaderText = "2nd Tax Applicable";
            this.tax2ApplicableDataGridViewCheckBoxColumn1.Name = "tax2ApplicableDataGridViewCheckBoxColumn1";
            // 
            // ItemTaxCodeEditableListBindingSource
            // 
            this.ItemTaxCodeEditableListBindingSource.DataSource = typeof(ItemTaxCodeEditableList);
            // 
            // ctrlWSList
            // 
            this.ctrlWSList.AllowUserToAddRows = false;
            this.ctrlWSList.AllowUserToDeleteRows = false;
            this.ctrlWSList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(210, 210, 210);
            this.ctrlWSList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlWSList.AutoGenerateColumns = false;
            this.ctrlWSList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctrlWSList.BackgroundColor = Color.FromArgb(210, 210, 210);
            this.ctrlWSList.BorderStyle = BorderStyle.None;
            this.ctrlWSList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(164, 164, 164);
            dataGridViewCellStyle5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(164, 164, 164);
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.ctrlWSList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.ctrlWSList.ColumnHeadersHeight = 45;
            this.ctrlWSList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlWSList.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.codeDataGridViewTextBoxColumn,
            this.tax1ApplicableDataGridViewCheckBoxColumn,
            this.tax2ApplicableDataGridViewCheckBoxColumn});
            this.ctrlWSList.ColumnSettingsManager = null;
            this.ctrlWSList.ColumnSettingsTableName = "ST_StartupWizard_ItemTaxCode_WebList";
            this.ctrlWSList.CustomActive = true;
            this.ctrlWSList.CustomReadOnly = true;
            this.ctrlWSList.DataSource = this.itemTaxCodeBindingSource;
            this.ctrlWSList.EnableHeadersVisualStyles = false;
            this.ctrlWSList.GridColor = Color.FromArgb(127, 127, 127);
            this.ctrlWSList.Location = new Point(18, 127);
            this.ctrlWSList.LossSelectionOnUnfocus = false;
            this.ctrlWSList.Name = "ctrlWSList";
            this.ctrlWSList.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(136, 198, 237);
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.ctrlWSList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ctrlWSList.RowHeadersVisible = false;
            this.ctrlWSList.RowHeadersWidth = 25;
            this.ctrlWSList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ctrlWSList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ctrlWSList.ShowGridBorder = true;
            this.ctrlWSList.Size = new Size(428, 133);
            this.ctrlWSList.StandardTab = true;
            this.ctrlWSList.TabIndex = 0;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            this.codeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tax1ApplicableDataGridViewCheckBoxColumn
            // 
            this.tax1ApplicableDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tax1ApplicableDataGridViewCheckBoxColumn.DataPropertyName = "Tax1Applicable";
            this.tax1ApplicableDataGridViewCheckBoxColumn.FillWeight = 50F;
            this.tax1ApplicableDataGridViewCheckBoxColumn.HeaderText = "1st Tax Applicable";
            this.tax1ApplicableDataGridViewCheckBoxColumn.Name = "tax1ApplicableDataGridViewCheckBoxColumn";
            this.tax1ApplicableDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // tax2ApplicableDataGridViewCheckBoxColumn
            // 
            this.tax2ApplicableDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tax2ApplicableDataGridViewCheckBoxColumn.DataPropertyName = "Tax2Applicable";
            this.tax2ApplicableDataGridViewCheckBoxColumn.FillWeight = 50F;
            this.tax2ApplicableDataGridViewCheckBoxColumn.HeaderText = "2nd Tax Applicable";
            this.tax2ApplicableDataGridViewCheckBoxColumn.Name = "tax2ApplicableDataGridViewCheckBoxColumn";
            this.tax2ApplicableDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // itemTaxCodeBindingSource
            // 
            this.itemTaxCodeBindingSource.DataSource = typeof(LocalWebServices.ItemTaxCode);
            // 
            // label1
            // 
            this.label1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(90, 90, 90);
            this.label1.Location = new Point(15, 66);
            this.label1.Name = "label1";
            this.label1.Size = new Size(431, 32);
            this.label1.TabIndex = 212;
            this.label1.Text = "Add or remove the suggested product tax codes to and from your own company's list of product tax codes.";
            // 
            // label9
            // 
            this.label9.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.FromArgb(90, 90, 90);
            this.label9.Location = new Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(396, 19);
            this.label9.TabIndex = 211;
            this.label9.Text = "Startup Questionnaire - Product Tax Codes";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Sale_salesorder;
            this.pictureBox1.Location = new Point(18, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // CtrlStartupWizardLocalItemTaxes
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel5);
            this.Name = "CtrlStartupWizardLocalItemTaxes";
            this.Size = new Size(486, 532);
            this.ctrlCustomPanel5.ResumeLayout(false);
            ((ISupportInitialize)(this.ctrlLocalList)).EndInit();
            ((ISupportInitialize)(this.ItemTaxCodeEditableListBindingSource)).EndInit();
            ((ISupportInitialize)(this.ctrlWSList)).EndInit();
            ((ISupportInitialize)(this.itemTaxCodeBindingSource)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows the stored receiving addresses in a grid and lets the user add, edit (by double-click or
 * the row context menu) and remove them. Add and edit both go through ShowAddress, which opens a
 * modal address dialog. When that dialog closes, its FormClosing handler saves the result and
 * reloads the grid. The shared toSaveId field tells that handler whether to create a new record
 * (0) or update an existing id, so it must be set before the dialog opens. Removal deletes each
 * selected row's record by id and then reloads the grid the same way.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class FmReceivingAddressList : FormWithFormClicked
    {
        /// <summary>
        /// Zero makes the next dialog close create a new record; any other value is the id of the
        /// record being edited. The add handler and the row overload of ShowAddress set it right
        /// before the dialog is shown.
        /// </summary>
        private int toSaveId = 0;
        #region Generated Code...
        private CtrlCustomPanel ctrlRootPanel;
        private CtrlStyledSplitContainer ctrlBottomBttnSplitPanel;
        private CtrlCustomPanel ctrlMainPanel;
        private Label label1;
        private CtrlCustomPanel ctrlCustomPanel1;
        private CtrlStyledButton bttnRemove;
        private CtrlStyledButton bttnAdd;
        private CtrlCustomPanel ctrlCustomPanel2;
        private CtrlStyledButton bttnCancel;
        private BindingSource receivingAddressBindingSource;
        internal ErrorProvider errorProvider1;
        private TooltipBase visualTipProvider1;
        private Label label3;
        private PictureBox pictureBox1;
        private RenrenexDataGridView ctrlReceivingAddress;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private ContextMenuStrip rowContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cmEditUser;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The cache is loaded before binding so the grid opens filled. Language registration runs
        /// after InitializeComponent so the controls it updates already exist.
        /// </summary>
        public FmReceivingAddressList()
        {
            SuspendLayout();
            InitializeComponent();

            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlReceivingAddress);

            ((GenReceivingAddressCacheListManager)ReceivingAddressCacheListManager.Instance).ForceInitializeCache();
            // The binding is cleared first so the BindingSource lets go of the previous list
            // before the reloaded cache is attached.
            receivingAddressBindingSource.DataSource = null;
            receivingAddressBindingSource.DataSource = ((GenReceivingAddressCacheListManager)ReceivingAddressCacheListManager.Instance).Cache;
            UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);
        }

        /// <summary>
        /// Runs the same reload-and-rebind steps as the constructor and is called after every
        /// successful save or delete.
        /// </summary>
        private void RefreshListing()
        {
            ((GenReceivingAddressCacheListManager)ReceivingAddressCacheListManager.Instance).ForceInitializeCache();
            receivingAddressBindingSource.DataSource = null;
            receivingAddressBindingSource.DataSource = ((GenReceivingAddressCacheListManager)ReceivingAddressCacheListManager.Instance).Cache;
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bttnAdd_Click(object sender, EventArgs e)
        {
            var addr = new FmAddress_Address();
            // Resetting here keeps a new address from overwriting the record that was edited last.
            toSaveId = 0;
            this.ShowAddress(addr);
        }

        private void bttnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection collection = ctrlReceivingAddress.SelectedRows;
            try
            {
                // MultiSelect is false, so this normally holds one row. If a delete throws, the
                // rest are skipped and RefreshListing is not reached, so the grid keeps its old
                // rows.
                foreach (DataGridViewRow drv in collection)
                {
                    ReceivingAddressCacheObject cObj = (ReceivingAddressCacheObject)drv.DataBoundItem;
                    GenReceivingAddress.DeleteReceivingAddress(cObj.ReceivingAddressId);
                }
                RefreshListing();
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        /// <summary>
        /// Double-clicking a header gives RowIndex -1; that index and any index past the row count
        /// are ignored.
        /// </summary>
        private void ctrlReceivingAddress_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Dbl click is same as EDIT
            if (e.RowIndex < 0 || e.RowIndex >= ctrlReceivingAddress.Rows.Count)
                return;
            this.ShowAddress(ctrlReceivingAddress.Rows[e.RowIndex]);
        }

        private void cmEditAddress_Click(object sender, EventArgs e)
        {
            // The Tag holds the row index stored when the menu was requested; "as int?" yields
            // null if nothing usable was stored.
            int? iRow = rowContextMenuStrip.Tag as int?;
            if (iRow == null)
                return;
            // The grid may have been reloaded since the menu opened, so the index is checked
            // again.
            if (iRow >= 0 && iRow < ctrlReceivingAddress.Rows.Count)
                ShowAddress(ctrlReceivingAddress.Rows[(int)iRow]);
        }

        /// <summary>
        /// Copies the cached fields into a new FmAddress_Address rather than handing over the cache
        /// object. Rows whose bound item is not a ReceivingAddressCacheObject are ignored.
        /// </summary>
        private void ShowAddress(DataGridViewRow row)
        {
            if (row == null)
                return;
            ReceivingAddressCacheObject cObj = row.DataBoundItem as ReceivingAddressCacheObject;
            if (cObj == null)
                return;
            var address = new FmAddress_Address();
            address.AddressName = cObj.Name; address.Address1 = cObj.Address1; address.Address2 = cObj.Address2;
            address.City = cObj.City; address.State = cObj.State; address.Country = cObj.Country; address.PostalCode = cObj.PostalCode;
            address.AddressRemarks = cObj.AddressRemarks;

            toSaveId = cObj.ReceivingAddressId;
            this.ShowAddress(address);
        }

        private void ShowAddress(FmAddress_Address addr)
        {
            var frm = new Base.FmAddress(true, addr, ColorSchemeConstants.SettingsModuleTheme);
            // The handler is attached before ShowDialog so the save runs while the dialog closes,
            // before ShowDialog returns.
            frm.FormClosing += form_FormClosing;
            frm.ShowDialog();
        }

        void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            var frmAddr = (FmAddress)sender;
            // A null Address leaves the data and the listing untouched.
            if (frmAddr.Address != null)
            {
                try
                {
                    var addr = frmAddr.Address;
                    ReceivingAddress objSave;
                    // Example: after Add, toSaveId is 0 and a new record is created; after editing
                    // id 7, record 7 is loaded and overwritten.
                    if (toSaveId == 0)
                        objSave = ReceivingAddress.NewReceivingAddress();
                    else
                        objSave = ReceivingAddress.GetReceivingAddress(toSaveId);
                    objSave.Name = addr.AddressName; objSave.Address1 = addr.Address1; objSave.Address2 = addr.Address2;
                    objSave.City = addr.City; objSave.State = addr.State; objSave.Country = addr.Country; objSave.PostalCode = addr.PostalCode;
                    objSave.AddressRemarks = addr.AddressRemarks;
                    // New records use Save() and loaded ones use Save(true).
                    if (objSave.IsNew)
                        objSave.Save();
                    else
                        objSave.Save(true);
                    RefreshListing();
                }
                catch (Exception ex)
                {
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
            }
        }

        private void ctrlReceivingAddress_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            log.Warn("DGV Error in One of the References DGV Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);

            log.Debug(e.Exception.StackTrace);
            log.Warn("DGV Error in One of the References DGV End   -------------");

        }


        private void ctrlReceivingAddress_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // The row index is stored on the shared menu because the menu's click handler gets no
            // row information of its own.
            rowContextMenuStrip.Tag = e.RowIndex;
            e.ContextMenuStrip = rowContextMenuStrip;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the container holding the binding source, error provider, tip provider and
            // context menu.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing); 
        }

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
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer5 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmReceivingAddressList));
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            this.ctrlRootPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlBottomBttnSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlReceivingAddress = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receivingAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bttnRemove = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnAdd = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.rowContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmEditUser = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlRootPanel.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.Panel1.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.Panel2.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.SuspendLayout();
            this.ctrlMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReceivingAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receivingAddressBindingSource)).BeginInit();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.rowContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlRootPanel
            // 
            this.ctrlRootPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlRootPanel.Controls.Add(this.ctrlBottomBttnSplitPanel);
            this.ctrlRootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRootPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlRootPanel.Name = "ctrlRootPanel";
            this.ctrlRootPanel.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.ctrlRootPanel.Size = new System.Drawing.Size(355, 338);
            this.ctrlRootPanel.StickyParent = null;
            this.ctrlRootPanel.TabIndex = 8;
            this.visualTipProvider1.SetVisualTip(this.ctrlRootPanel, visualTip1);
            // 
            // ctrlBottomBttnSplitPanel
            // 
            this.ctrlBottomBttnSplitPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBottomBttnSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ctrlBottomBttnSplitPanel.IsSplitterFixed = true;
            this.ctrlBottomBttnSplitPanel.Location = new System.Drawing.Point(10, 10);
            this.ctrlBottomBttnSplitPanel.Name = "ctrlBottomBttnSplitPanel";
            this.ctrlBottomBttnSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlBottomBttnSplitPanel.Panel1
            // 
            this.ctrlBottomBttnSplitPanel.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Panel1.Controls.Add(this.ctrlMainPanel);
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel.Panel1, visualTip2);
            // 
            // ctrlBottomBttnSplitPanel.Panel2
            // 
            this.ctrlBottomBttnSplitPanel.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel.Panel2, visualTip3);
            this.ctrlBottomBttnSplitPanel.Panel2MinSize = 35;
            this.ctrlBottomBttnSplitPanel.Size = new System.Drawing.Size(335, 328);
            this.ctrlBottomBttnSplitPanel.SplitterDistance = 292;
            this.ctrlBottomBttnSplitPanel.SplitterWidth = 1;
            this.ctrlBottomBttnSplitPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel, visualTip4);
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainPanel.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlMainPanel.Controls.Add(this.pictureBox1);
            this.ctrlMainPanel.Controls.Add(this.label3);
            this.ctrlMainPanel.Controls.Add(this.label1);
            this.ctrlMainPanel.Controls.Add(this.ctrlCustomPanel1);
            this.ctrlMainPanel.Controls.Add(this.bttnRemove);
            this.ctrlMainPanel.Controls.Add(this.bttnAdd);
            this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlMainPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(10);
            this.ctrlMainPanel.Size = new System.Drawing.Size(335, 292);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainPanel, visualTip5);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_References;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 396;
            this.pictureBox1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip6);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(166, 166, 166);
            this.label3.Location = new System.Drawing.Point(11, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(310, 31);
            this.label3.TabIndex = 159;
            this.label3.Text = "Receiving Addresses are your company\'s addresses you might want vendors to ship t" +
    "o.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip7);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label1.Location = new System.Drawing.Point(50, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 19);
            this.label1.TabIndex = 155;
            this.label1.Text = "Receiving Addressses";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip8);
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlReceivingAddress);
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(12, 85);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(310, 167);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 153;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel1, visualTip9);
            // 
            // ctrlReceivingAddress
            // 
            this.ctrlReceivingAddress.AllowUserToAddRows = false;
            this.ctrlReceivingAddress.AllowUserToDeleteRows = false;
            this.ctrlReceivingAddress.AllowUserToResizeColumns = false;
            this.ctrlReceivingAddress.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlReceivingAddress.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlReceivingAddress.AutoGenerateColumns = false;
            this.ctrlReceivingAddress.BackgroundColor = System.Drawing.Color.White;
            this.ctrlReceivingAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlReceivingAddress.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlReceivingAddress.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlReceivingAddress.ColumnHeadersHeight = 35;
            this.ctrlReceivingAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlReceivingAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn});
            this.ctrlReceivingAddress.CustomActive = true;
            this.ctrlReceivingAddress.CustomReadOnly = true;
            this.ctrlReceivingAddress.DataSource = this.receivingAddressBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlReceivingAddress.DefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlReceivingAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlReceivingAddress.EnableHeadersVisualStyles = false;
            this.ctrlReceivingAddress.GridColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.ctrlReceivingAddress.Location = new System.Drawing.Point(1, 1);
            this.ctrlReceivingAddress.LossSelectionOnUnfocus = false;
            this.ctrlReceivingAddress.MultiSelect = false;
            this.ctrlReceivingAddress.Name = "ctrlReceivingAddress";
            this.ctrlReceivingAddress.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlReceivingAddress.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlReceivingAddress.RowHeadersVisible = false;
            this.ctrlReceivingAddress.RowHeadersWidth = 25;
            this.ctrlReceivingAddress.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ctrlReceivingAddress.ColumnSettingsTableName = "ST_ReceivingAddressList";
            this.ctrlReceivingAddress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlReceivingAddress.ShowGridBorder = true;
            this.ctrlReceivingAddress.Size = new System.Drawing.Size(308, 165);
            this.ctrlReceivingAddress.StandardTab = true;
            this.ctrlReceivingAddress.TabIndex = 203;
            this.visualTipProvider1.SetVisualTip(this.ctrlReceivingAddress, visualTip10);
            this.ctrlReceivingAddress.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlReceivingAddress_CellMouseDoubleClick);
            this.ctrlReceivingAddress.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.ctrlReceivingAddress_RowContextMenuStripNeeded);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // receivingAddressBindingSource
            // 
            this.receivingAddressBindingSource.DataSource = typeof(ReceivingAddressCacheList);
            // 
            // bttnRemove
            // 
            this.bttnRemove.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnRemove.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnRemove.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnRemove.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnRemove.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnRemove.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnRemove.Location = new System.Drawing.Point(93, 260);
            this.bttnRemove.Name = "bttnRemove";
            this.bttnRemove.OverriddenSize = new Nullable<System.Drawing.Size>(new System.Drawing.Size(75, 21));
            this.bttnRemove.Size = new System.Drawing.Size(75, 21);
            this.bttnRemove.TabIndex = 1;
            this.bttnRemove.Text = "&Remove";
            this.bttnRemove.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnRemove, visualTip11);
            this.bttnRemove.Click += new System.EventHandler(this.bttnDelete_Click);
            // 
            // bttnAdd
            // 
            this.bttnAdd.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnAdd.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnAdd.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnAdd.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnAdd.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnAdd.Location = new System.Drawing.Point(12, 260);
            this.bttnAdd.Name = "bttnAdd";
            this.bttnAdd.OverriddenSize = new Nullable<System.Drawing.Size>(new System.Drawing.Size(75, 21));
            this.bttnAdd.Size = new System.Drawing.Size(75, 21);
            this.bttnAdd.TabIndex = 0;
            this.bttnAdd.Text = "&Add";
            this.bttnAdd.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnAdd, visualTip12);
            this.bttnAdd.Click += new System.EventHandler(this.bttnAdd_Click);
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.FromArgb(199, 212, 247);
            this.ctrlCustomPanel2.Controls.Add(this.bttnCancel);
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(335, 35);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip13);
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnCancel.Location = new System.Drawing.Point(235, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new Nullable<System.Drawing.Size>(new System.Drawing.Size(100, 21));
            this.bttnCancel.Size = new System.Drawing.Size(100, 21);
            this.bttnCancel.TabIndex = 0;
            this.bttnCancel.Text = "&Close";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnCancel, visualTip14);
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.receivingAddressBindingSource;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer5.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            visualTipOfficeRenderer5.BackColorGradient = System.Drawing.Color.FromArgb(209, 209, 209);
            visualTipOfficeRenderer5.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer5;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Flat;
            // 
            // rowContextMenuStrip
            // 
            this.rowContextMenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rowContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmEditUser});
            this.rowContextMenuStrip.Name = "connectionStatusContextMenuStrip";
            this.rowContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.rowContextMenuStrip.Size = new System.Drawing.Size(135, 26);
            this.visualTipProvider1.SetVisualTip(this.rowContextMenuStrip, visualTip15);
            // 
            // cmEditUser
            // 
            this.cmEditUser.Name = "cmEditUser";
            this.cmEditUser.Size = new System.Drawing.Size(134, 22);
            this.cmEditUser.Text = "&Edit Address";
            this.visualTipProvider1.SetVisualTip(this.cmEditUser, visualTip16);
            this.cmEditUser.Click += new System.EventHandler(this.cmEditAddress_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // FmReceivingAddressList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(355, 338);
            this.Controls.Add(this.ctrlRootPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(361, 351);
            this.Name = "FmReceivingAddressList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.visualTipProvider1.SetVisualTip(this, visualTip17);
            this.ctrlRootPanel.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.ResumeLayout(false);
            this.ctrlMainPanel.ResumeLayout(false);
            this.ctrlMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReceivingAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receivingAddressBindingSource)).EndInit();
            this.ctrlCustomPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.rowContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// One logger for the whole class, named after the declaring type.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}

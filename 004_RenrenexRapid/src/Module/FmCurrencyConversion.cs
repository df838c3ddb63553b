/*
 * A dialog for editing the currency conversion list. OnLoad fetches the list and BindUI binds it
 * to a grid with a currency column and an exchange-rate column, both labelled against the
 * company's home currency. Save & Close saves a clone of the list and forces the conversion cache
 * to reload. If the list held a new item before saving, SavedWithNewObject is raised with the id
 * of the saved item that has the biggest timestamp. A failed load or save is passed to the shared
 * exception handler, and a failed save keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;

namespace Renrenex.Rapid.Module
{
    public class FmCurrencyConversion : FormWithFormClicked, ISavedWithNewObject
    {
        #region Attributes

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// List shown in the grid; it is replaced by the list that Save returns, so BindUI must run
        /// again before another list is shown.
        /// </summary>
        private CurrencyConversionEditableList itemList;

        private IContainer components;
        private CtrlCustomPanel ctrlRootPanel;
        private BindingSource currencyConversionEditableListBindingSource;
        private CtrlStyledSplitContainer ctrlBottomBttnSplitPanel;
        private CtrlCustomPanel ctrlMainPanel;
        private Label label1;
        private CtrlCustomPanel ctrlCustomPanel2;
        private CtrlStyledButton bttnAdjustment;
        private CtrlStyledButton bttnCancel;
        internal ErrorProvider errorProvider1;
        private TooltipBase visualTipProvider1;
        private RenrenexDataGridView ctrlEditableListing;
        private PictureBox pictureBox1;
        private Label lblHomeCurrency;
        private CtrlDGVCurrencyIdColumn currencyIdDataGridViewTextBoxColumn;
        private CtrlDGVDifferentCurrencyColumn exchangeRateDataGridViewTextBoxColumn;
        #endregion

        #region Properties

        #endregion

        #region Events Block

        private SavedWithNewObjectHandler savedWithNewObjectHandlers;
        /// <summary>
        /// Fires when a new object is successfully saved and provides the pk
        /// </summary>
        public event SavedWithNewObjectHandler SavedWithNewObject
        {
            // Subscribing and unsubscribing both lock on the form, so changes to the handler chain
            // happen one at a time.
            add { lock (this) { savedWithNewObjectHandlers += value; } }
            remove { lock (this) { savedWithNewObjectHandlers -= value; } }
        }

        protected void OnSavedWithNewObject(int newObjectId)
        {
            // With no subscribers the delegate is null, so nothing is raised.
            if (this.savedWithNewObjectHandlers != null)
                this.savedWithNewObjectHandlers(this, newObjectId);
        }

        #endregion

        #region ManagedOnEvent Listeners

        private SavedWithNewObjectHandlerManager savedWithNewObjectHandlerManager;
        /// <summary>
        /// Manages the subscription requests from the controls that are in the child 
        /// modals that request this component to subscribe to this Modal Form's event.
        /// </summary>
        /// <param name="c">RenrenexControl requesting the subscription (which is the sender of the event we're subscribing to)</param>
        /// <param name="handler">Handler method of sender that we're subscribing</param>
        public void AddManagedOnSavedWithNewObject(Control c, SavedWithNewObjectHandler handler)
        {
            // The manager is created on the first subscription request and reused for every later
            // one.
            if (this.savedWithNewObjectHandlerManager == null)
                this.savedWithNewObjectHandlerManager = new SavedWithNewObjectHandlerManager(this);

            this.savedWithNewObjectHandlerManager.AddHandler(c, handler);
        }

        #endregion

        #region Constructor block
        public FmCurrencyConversion()
        {
            SuspendLayout();

            InitializeComponent();

            // Set theme should occur after InitializeComponent has been called because this
            // method will trigger theme on every control in the form, which should only happen once,
            // and needs to happen at the end of the Form rendering.
            //
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(this.ctrlEditableListing);

            ResumeLayout(false);
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();

            // The base load runs first, and the data is loaded and bound only after it.
            base.OnLoad(e);

            try
            {
                this.itemList = CurrencyConversionEditableList.GetCurrencyConversionEditableList();
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                // When fetching fails, the error is reported and the grid is bound to the list
                // from NewCurrencyConversionEditableList, so BindUI never gets a null source.
                this.itemList = CurrencyConversionEditableList.NewCurrencyConversionEditableList();
            }

            BindUI();

            UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);
        }

        private void BindUI()
        {
            currencyConversionEditableListBindingSource.DataSource = this.itemList;

            int homeCurrencyId = CompanyPreferences.Instance.CurrencyId;
            // For a home currency named "Euro" with code "EUR", the label reads "1 Euro (EUR) =".
            lblHomeCurrency.Text = string.Format("1 {0} ({1}) =", CurrencyCacheListManager.Instance.GetCurrencyName(homeCurrencyId),
                CurrencyCacheListManager.Instance.GetCurrencyCode(homeCurrencyId));
            // The header holds two lines, the translated "Exchange Rate" and then, for example, "1
            // EUR =".
            exchangeRateDataGridViewTextBoxColumn.HeaderText = string.Format("{0}\n1 {1} =", LanguageHelper.GetResource("Exchange Rate"),
                CurrencyCacheListManager.Instance.GetCurrencyCode(homeCurrencyId));
        }

        private void bttnSave_Click(object sender, EventArgs e)
        {
            bool showForm = true;

            // Grid notifications stay off while the list is cloned, saved and swapped, and the
            // finally block turns them back on.
            currencyConversionEditableListBindingSource.RaiseListChangedEvents = false;

            try
            {
                // This is checked before saving because it decides whether the new-object event is
                // raised afterwards.
                bool hadNewItemBefore = Util.HasNewItem(this.itemList);

                // By cloning the list before Save, we ensure no new unsaved objects are left -> we then assign the cloend
                // list of saved objects to itemList. (& therefore_ we don't need to call RemoveNewObjects() ).
                CurrencyConversionEditableList backup = this.itemList.Clone();
                // Save runs on the clone, and itemList is reassigned only if Save returns. On an
                // exception, itemList still points to the list being edited, and that list goes to
                // the exception handler.
                this.itemList = backup.Save();

                // Force refresh of cache
                CurrencyConversionCacheListManager.Instance.ForceInitializeCache();

                if (hadNewItemBefore)
                    RaiseNewestItem(this.itemList);

                // This is cleared before Close so the finally block does not rebind a closing
                // form.
                showForm = false;
                this.Close();
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, this.itemList);
            }
            finally
            {
                if (showForm)
                {
                    // The button's DialogResult is OK, which would close the dialog. Resetting it
                    // to None keeps the dialog open so the user can correct the list.
                    this.DialogResult = DialogResult.None;
                    BindUI();
                }
                currencyConversionEditableListBindingSource.RaiseListChangedEvents = true;

            }
        }

        private void RaiseNewestItem(CurrencyConversionEditableList list)
        {
            // If no object is found, the event is not raised.
            CurrencyConversion newObj = Util.GetObjectWithBiggestTimestamp(list);

            if (newObj != null)
                this.OnSavedWithNewObject(newObj.CurrencyConversionId);
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ctrlEditableListing_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

            // Because this handler exists, the grid logs formatting and parsing errors instead of
            // showing its default error dialog.
            log.Warn("DGV Error in One of the References DGV Start -------------");

            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);

            log.Debug(e.Exception.Message);

            log.Debug(e.Exception.StackTrace);

            log.Warn("DGV Error in One of the References DGV End   -------------");
        }


        /// <summary>
        /// Disposing the container also disposes the binding source, error provider and tip
        /// provider that were registered with it.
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
        /// Builds the control tree. Columns are not generated automatically, so only the two
        /// declared columns appear, bound to CurrencyId and CurrencyValue. Save &amp; Close is the
        /// AcceptButton and Cancel is the CancelButton. The error provider is bound to the same
        /// binding source as the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            VisualTip visualTip1 = new VisualTip();
            VisualTip visualTip2 = new VisualTip();
            VisualTip visualTip3 = new VisualTip();
            VisualTip visualTip4 = new VisualTip();
            VisualTip visualTip5 = new VisualTip();
            VisualTip visualTip6 = new VisualTip();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            VisualTip visualTip7 = new VisualTip();
            VisualTip visualTip8 = new VisualTip();
            VisualTip visualTip9 = new VisualTip();
            VisualTip visualTip10 = new VisualTip();
            VisualTip visualTip11 = new VisualTip();
            VisualTip visualTip12 = new VisualTip();
            VisualTipOfficeRenderer visualTipOfficeRenderer1 = new VisualTipOfficeRenderer();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmCurrencyConversion));
            VisualTip visualTip13 = new VisualTip();
            this.ctrlRootPanel = new CtrlCustomPanel();
            this.ctrlBottomBttnSplitPanel = new CtrlStyledSplitContainer();
            this.ctrlMainPanel = new CtrlCustomPanel();
            this.lblHomeCurrency = new Label();
            this.ctrlEditableListing = new RenrenexDataGridView();
            this.currencyConversionEditableListBindingSource = new BindingSource(this.components);
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.ctrlCustomPanel2 = new CtrlCustomPanel();
            this.bttnAdjustment = new CtrlStyledButton();
            this.bttnCancel = new CtrlStyledButton();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.currencyIdDataGridViewTextBoxColumn = new CtrlDGVCurrencyIdColumn();
            this.exchangeRateDataGridViewTextBoxColumn = new CtrlDGVDifferentCurrencyColumn();
            this.ctrlRootPanel.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.Panel1.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.Panel2.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.SuspendLayout();
            this.ctrlMainPanel.SuspendLayout();
            ((ISupportInitialize)this.ctrlEditableListing).BeginInit();
            ((ISupportInitialize)this.currencyConversionEditableListBindingSource).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.ctrlCustomPanel2.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlRootPanel
            // 
            this.ctrlRootPanel.BackColor = Color.Transparent;
            this.ctrlRootPanel.BackColor2 = Color.White;
            this.ctrlRootPanel.Controls.Add(this.ctrlBottomBttnSplitPanel);
            this.ctrlRootPanel.Dock = DockStyle.Fill;
            this.ctrlRootPanel.Location = new Point(0, 0);
            this.ctrlRootPanel.Name = "ctrlRootPanel";
            this.ctrlRootPanel.Padding = new Padding(10, 10, 10, 0);
            this.ctrlRootPanel.Size = new Size(355, 377);
            this.ctrlRootPanel.StickyParent = null;
            this.ctrlRootPanel.TabIndex = 8;
            this.visualTipProvider1.SetVisualTip(this.ctrlRootPanel, visualTip1);
            // 
            // ctrlBottomBttnSplitPanel
            // 
            this.ctrlBottomBttnSplitPanel.BackColor = Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Dock = DockStyle.Fill;
            this.ctrlBottomBttnSplitPanel.FixedPanel = FixedPanel.Panel2;
            this.ctrlBottomBttnSplitPanel.IsSplitterFixed = true;
            this.ctrlBottomBttnSplitPanel.Location = new Point(10, 10);
            this.ctrlBottomBttnSplitPanel.Name = "ctrlBottomBttnSplitPanel";
            this.ctrlBottomBttnSplitPanel.Orientation = Orientation.Horizontal;
            // 
            // ctrlBottomBttnSplitPanel.Panel1
            // 
            this.ctrlBottomBttnSplitPanel.Panel1.BackColor = Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Panel1.Controls.Add(this.ctrlMainPanel);
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel.Panel1, visualTip2);
            // 
            // ctrlBottomBttnSplitPanel.Panel2
            // 
            this.ctrlBottomBttnSplitPanel.Panel2.BackColor = Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel.Panel2, visualTip3);
            this.ctrlBottomBttnSplitPanel.Panel2MinSize = 35;
            this.ctrlBottomBttnSplitPanel.Size = new Size(335, 367);
            this.ctrlBottomBttnSplitPanel.SplitterDistance = 331;
            this.ctrlBottomBttnSplitPanel.SplitterWidth = 1;
            this.ctrlBottomBttnSplitPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel, visualTip4);
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = Color.White;
            this.ctrlMainPanel.BackColor2 = Color.White;
            this.ctrlMainPanel.BorderColor = Color.DarkGray;
            this.ctrlMainPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlMainPanel.Controls.Add(this.lblHomeCurrency);
            this.ctrlMainPanel.Controls.Add(this.ctrlEditableListing);
            this.ctrlMainPanel.Controls.Add(this.pictureBox1);
            this.ctrlMainPanel.Controls.Add(this.label1);
            this.ctrlMainPanel.Dock = DockStyle.Fill;
            this.ctrlMainPanel.ForeColor = Color.FromArgb(64, 64, 64);
            this.ctrlMainPanel.Location = new Point(0, 0);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new Padding(10);
            this.ctrlMainPanel.Size = new Size(335, 331);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainPanel, visualTip5);
            // 
            // lblHomeCurrency
            // 
            this.lblHomeCurrency.AutoSize = true;
            this.lblHomeCurrency.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHomeCurrency.ForeColor = Color.FromArgb(90, 90, 90);
            this.lblHomeCurrency.Location = new Point(17, 52);
            this.lblHomeCurrency.Name = "lblHomeCurrency";
            this.lblHomeCurrency.Size = new Size(53, 15);
            this.lblHomeCurrency.TabIndex = 397;
            this.lblHomeCurrency.Text = "1 USD =";
            this.visualTipProvider1.SetVisualTip(this.lblHomeCurrency, visualTip6);
            // 
            // ctrlEditableListing
            // 
            this.ctrlEditableListing.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            this.ctrlEditableListing.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlEditableListing.AutoGenerateColumns = false;
            this.ctrlEditableListing.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctrlEditableListing.BackgroundColor = Color.White;
            this.ctrlEditableListing.BorderStyle = BorderStyle.None;
            this.ctrlEditableListing.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.ctrlEditableListing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlEditableListing.ColumnHeadersHeight = 35;
            this.ctrlEditableListing.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlEditableListing.Columns.AddRange(new DataGridViewColumn[] {
                this.currencyIdDataGridViewTextBoxColumn,
                this.exchangeRateDataGridViewTextBoxColumn});
            this.ctrlEditableListing.ColumnSettingsManager = null;
            this.ctrlEditableListing.ColumnSettingsTableName = "ST_CurrencyConversion";
            this.ctrlEditableListing.CustomActive = true;
            this.ctrlEditableListing.CustomReadOnly = false;
            this.ctrlEditableListing.DataSource = this.currencyConversionEditableListBindingSource;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.ctrlEditableListing.DefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlEditableListing.EnableHeadersVisualStyles = false;
            this.ctrlEditableListing.GridColor = Color.DarkGray;
            this.ctrlEditableListing.Location = new Point(15, 74);
            this.ctrlEditableListing.LossSelectionOnUnfocus = false;
            this.ctrlEditableListing.Name = "ctrlEditableListing";
            this.ctrlEditableListing.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.ctrlEditableListing.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlEditableListing.RowHeadersWidth = 25;
            this.ctrlEditableListing.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = Color.White;
            this.ctrlEditableListing.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.ctrlEditableListing.ShowGridBorder = true;
            this.ctrlEditableListing.Size = new Size(310, 229);
            this.ctrlEditableListing.TabIndex = 324;
            this.visualTipProvider1.SetVisualTip(this.ctrlEditableListing, visualTip7);
            this.ctrlEditableListing.DataError += new DataGridViewDataErrorEventHandler(this.ctrlEditableListing_DataError);
            // 
            // currencyConversionEditableListBindingSource
            // 
            this.currencyConversionEditableListBindingSource.DataSource = typeof(CurrencyConversion);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_References;
            this.pictureBox1.Location = new Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 396;
            this.pictureBox1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip8);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(178, 178, 178);
            this.label1.Location = new Point(50, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(161, 21);
            this.label1.TabIndex = 155;
            this.label1.Text = "Currency Conversion";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip9);
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = Color.Transparent;
            this.ctrlCustomPanel2.BackColor2 = Color.FromArgb(199, 212, 247);
            this.ctrlCustomPanel2.Controls.Add(this.bttnAdjustment);
            this.ctrlCustomPanel2.Controls.Add(this.bttnCancel);
            this.ctrlCustomPanel2.Dock = DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Padding = new Padding(5);
            this.ctrlCustomPanel2.Size = new Size(335, 35);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip10);
            // 
            // bttnAdjustment
            // 
            this.bttnAdjustment.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.bttnAdjustment.AutoEllipsis = true;
            this.bttnAdjustment.BackColor = Color.FromArgb(245, 245, 245);
            this.bttnAdjustment.BackColor2 = Color.FromArgb(225, 225, 225);
            this.bttnAdjustment.BackFillMode = LinearGradientMode.ForwardDiagonal;
            this.bttnAdjustment.BorderColor = Color.FromArgb(200, 200, 200);
            this.bttnAdjustment.DialogResult = DialogResult.OK;
            this.bttnAdjustment.FlatStyle = FlatStyle.Flat;
            this.bttnAdjustment.Font = new Font("Arial", 9F);
            this.bttnAdjustment.ForeColor = Color.FromArgb(90, 90, 90);
            this.bttnAdjustment.ImageAlign = ContentAlignment.MiddleLeft;
            this.bttnAdjustment.Location = new Point(129, 6);
            this.bttnAdjustment.Name = "bttnAdjustment";
            this.bttnAdjustment.OverriddenSize = new Size(100, 21);
            this.bttnAdjustment.Size = new Size(100, 21);
            this.bttnAdjustment.TabIndex = 0;
            this.bttnAdjustment.Text = "&Save && Close";
            this.bttnAdjustment.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnAdjustment, visualTip11);
            this.bttnAdjustment.Click += new EventHandler(this.bttnSave_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.bttnCancel.AutoEllipsis = true;
            this.bttnCancel.BackColor = Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = DialogResult.Cancel;
            this.bttnCancel.FlatStyle = FlatStyle.Flat;
            this.bttnCancel.Font = new Font("Arial", 9F);
            this.bttnCancel.ForeColor = Color.FromArgb(90, 90, 90);
            this.bttnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.bttnCancel.Location = new Point(235, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new Size(100, 21);
            this.bttnCancel.Size = new Size(100, 21);
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnCancel, visualTip12);
            this.bttnCancel.Click += new EventHandler(this.bttnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.currencyConversionEditableListBindingSource;
            this.errorProvider1.Icon = ((Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = Color.FromArgb(232, 232, 232);
            visualTipOfficeRenderer1.BackColorGradient = Color.FromArgb(209, 209, 209);
            visualTipOfficeRenderer1.BorderColor = Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = VisualTipShadow.Always;
            // 
            // currencyIdDataGridViewTextBoxColumn
            // 
            this.currencyIdDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.currencyIdDataGridViewTextBoxColumn.DataPropertyName = "CurrencyId";
            this.currencyIdDataGridViewTextBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.currencyIdDataGridViewTextBoxColumn.DisplayStyleForCurrentCellOnly = true;
            this.currencyIdDataGridViewTextBoxColumn.FlatStyle = FlatStyle.Flat;
            this.currencyIdDataGridViewTextBoxColumn.HeaderText = "Currency";
            this.currencyIdDataGridViewTextBoxColumn.Name = "currencyIdDataGridViewTextBoxColumn";
            this.currencyIdDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.currencyIdDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // exchangeRateDataGridViewTextBoxColumn
            // 
            this.exchangeRateDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.exchangeRateDataGridViewTextBoxColumn.DataPropertyName = "CurrencyValue";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.exchangeRateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.exchangeRateDataGridViewTextBoxColumn.HeaderText = "Exchange Rate";
            this.exchangeRateDataGridViewTextBoxColumn.IsDisposed = false;
            this.exchangeRateDataGridViewTextBoxColumn.Name = "exchangeRateDataGridViewTextBoxColumn";
            this.exchangeRateDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            // 
            // FmCurrencyConversion
            // 
            this.AcceptButton = this.bttnAdjustment;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(250, 250, 250);
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new Size(355, 377);
            this.Controls.Add(this.ctrlRootPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(361, 351);
            this.Name = "FmCurrencyConversion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.visualTipProvider1.SetVisualTip(this, visualTip13);
            this.ctrlRootPanel.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.ResumeLayout(false);
            this.ctrlMainPanel.ResumeLayout(false);
            this.ctrlMainPanel.PerformLayout();
            ((ISupportInitialize)this.ctrlEditableListing).EndInit();
            ((ISupportInitialize)this.currencyConversionEditableListBindingSource).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ctrlCustomPanel2.ResumeLayout(false);
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
        }

    }
}

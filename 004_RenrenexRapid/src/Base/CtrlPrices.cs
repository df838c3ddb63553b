/*
 * Shows one price row per pricing scheme and binds each row's price to the matching entry of the
 * assigned ProductPriceList and its cost to this control's ProductCost. InitUI rebuilds the rows
 * from the filtered pricing-scheme cache, and InitProductPriceList then rebinds them, so rebinding
 * must follow any rebuild; the constructor, EndInit, option changes and cache updates all start
 * this sequence. The ctrlPrices map, the productBindings dictionary and the shared cost
 * BindingSource link the two steps. Enabling follows CustomReadOnly and CustomActive instead of
 * the base Enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	public class CtrlPrices : BaseUserControl, IControlByOptions, ICustomEnableControl, ISupportInitialize
	{
		/// <summary>
		/// Only read when a row is created, so a new width shows after the next InitUI.
		/// </summary>
		public int PriceLabelWidth {
			get {
				return _PriceLabelWidth;
			}
			set {
				_PriceLabelWidth = value;
			}
		}
		bool _IncludeInactive;
		/// <summary>
		/// Read by AddPrices, so changing it has no effect until the rows are rebuilt.
		/// </summary>
		public bool IncludeInactive {
			get {
				return _IncludeInactive;
			}
			set {
				_IncludeInactive = value;
			}
		}

		ProductPriceList _ProductPriceList;
		[DefaultValue(null)]
		public ProductPriceList ProductPriceList {
			get {
				return _ProductPriceList;
			}
			set {
				_ProductPriceList = value;
				InitProductPriceList();
			}
		}

		Decimal? _ProductCost = null;
		[DefaultValue(null)]
		[Bindable(true)]
		public Decimal? ProductCost {
			get {
				return _ProductCost;
			}
			// Resetting the shared source rereads ProductCost into the Cost binding of every row,
			// since the bindings get no change notification from this property.
			set {
				_ProductCost = value;
				if (productCostBindingSource != null) productCostBindingSource.ResetBindings(false);
			}
		}

		Decimal _SoUomRatio = 1;
		[DefaultValue(1)]
		[Bindable(true)]
		public Decimal SoUomRatio
		{
			get {
				return _SoUomRatio;
			}
			set {
				_SoUomRatio = value;
			}
		}

		Decimal _SoUomRatioStd = 1;
		[DefaultValue(1)]
		[Bindable(true)]
		public Decimal SoUomRatioStd
		{
			get {
				return _SoUomRatioStd;
			}
			set {
				_SoUomRatioStd = value;
			}
		}

		/// <summary>
		/// Commits pending edits from every price row into its ProductPrice; call it before reading
		/// the list.
		/// </summary>
		public void EndEdit()
		{
			if (productBindings != null) {
				foreach (BindingSource bs in productBindings.Values) {
					bs.EndEdit();
				}
			}
		}

		/// <summary>
		/// Price rows keyed by pricing scheme id; recreated empty by ClearExistingControls.
		/// </summary>
		HashList<int, CtrlPrice> ctrlPrices;
		/// <summary>
		/// Per-row price BindingSources, kept so EndEdit can commit them and ClearExistingBindings
		/// can dispose them.
		/// </summary>
		Dictionary<CtrlPrice, BindingSource> productBindings;
		BindingSource productCostBindingSource;
		const int PriceLabelWidthDefault = 90;

		int _PriceLabelWidth = PriceLabelWidthDefault;

		public const int PRICE_HEIGHT = 25;
		void DisposeCleanup()
		{
			ClearExistingControls();
		}

		void InitProductPriceList()
		{
			if (_ProductPriceList == null) return;

			// Every scheme row must exist before binding, because the loop below walks ctrlPrices
			// keys.
			if (ctrlPrices == null) InitUI();

			ClearExistingBindings();
			productCostBindingSource = new BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)productCostBindingSource).BeginInit();
			// Each source starts typed so the bindings can resolve property names before a real
			// object is assigned; the actual data source is set only after EndInit.
			productCostBindingSource.DataSource = typeof(CtrlPrices);

			foreach (int pricingSchemeId in ctrlPrices.Keys) {
				CtrlPrice price = ctrlPrices[pricingSchemeId];

				ProductPrice productPrice = null;

				foreach (ProductPrice i in _ProductPriceList) {
					if (i.PricingSchemeId == pricingSchemeId) {
						productPrice = i;
						break;
					}
				}

				// A scheme with no price in the list gets a new entry from AddNewNonDirty, so
				// every row has an object to bind to.
				if (productPrice == null) {
					productPrice = _ProductPriceList.AddNewNonDirty(pricingSchemeId);
				}

				BindingSource productPriceBindingSource = new BindingSource(this.components);
				((System.ComponentModel.ISupportInitialize)productPriceBindingSource).BeginInit();
				productPriceBindingSource.DataSource = typeof(ProductPrice);

				price.DataBindings.Clear();
				price.DataBindings.Add(new Binding("Price", productPriceBindingSource, "UnitPrice", true));
				price.DataBindings.Add(new Binding("Cost", productCostBindingSource, "ProductCost", true));

				((System.ComponentModel.ISupportInitialize)productPriceBindingSource).EndInit();

				productPriceBindingSource.DataSource = productPrice;

				productBindings.Add(price, productPriceBindingSource);
			}

			((System.ComponentModel.ISupportInitialize)productCostBindingSource).EndInit();
			// The cost source points at this control, so the "ProductCost" binding reads the
			// ProductCost property.
			productCostBindingSource.DataSource = this;
		}

		public CtrlPrices()
		{
			InitializeComponent();

			InitUI();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode) {
				// Not done in design mode, so the designer never subscribes to runtime caches.
				PricingSchemeCacheListManager.Instance.WeakSubscribe(new EventHandler(Instance_CacheUpdatedEvent));
				OptionControlsManager.Instance.RegisterOptionControls(this);
			}
		}

		delegate void PricingSchemeCacheListManagerInstance_Callback(object sender, EventArgs e);
		void Instance_CacheUpdatedEvent(object sender, EventArgs e)
		{
			// BeginInvoke needs a live window handle, so events that arrive before the handle
			// exists or after disposal are dropped.
			if (IsDisposed || !IsHandleCreated) return;

			// Cache events may come from another thread; the call is reposted to the UI thread
			// before any control is touched.
			if (InvokeRequired) {
				PricingSchemeCacheListManagerInstance_Callback callback = new PricingSchemeCacheListManagerInstance_Callback(Instance_CacheUpdatedEvent);
				BeginInvoke(callback, new object[] {sender, e});
				return;
			}

			InitUI();
			InitProductPriceList();
		}

		#region IControlByOptions Members

		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			InitUI();
			InitProductPriceList();
		}

		void InitUI()
		{
			// Disposes all child controls, including the link panel, before the whole layout is
			// rebuilt.
			ClearExistingControls();

			LinkLabel lnkDefaultPricing = new LinkLabel();
			lnkDefaultPricing.ActiveLinkColor = Color.DarkGray;
			lnkDefaultPricing.DisabledLinkColor = Color.DarkGray;
			lnkDefaultPricing.ForeColor = Color.DarkGray;
			lnkDefaultPricing.LinkColor = Color.DarkGray;
			lnkDefaultPricing.VisitedLinkColor = Color.DarkGray;

			lnkDefaultPricing.Font = new Font("Arial", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lnkDefaultPricing.AutoSize = true;
			lnkDefaultPricing.Anchor = System.Windows.Forms.AnchorStyles.Right;
			lnkDefaultPricing.Dock = System.Windows.Forms.DockStyle.Right;
			lnkDefaultPricing.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			lnkDefaultPricing.Name = "link";
			lnkDefaultPricing.Font = new Font(lnkDefaultPricing.Font.FontFamily, lnkDefaultPricing.Font.Size - 1.0f);
			lnkDefaultPricing.TabStop = true;
			lnkDefaultPricing.Text = LanguageHelper.GetResource("Add new Pricing / Currency");
			lnkDefaultPricing.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);

			CtrlCustomPanel panel = new CtrlCustomPanel();
			panel.Height = lnkDefaultPricing.Height;
			panel.BackColor = Color.Transparent;
			panel.Dock = System.Windows.Forms.DockStyle.Top;
			panel.TabStop = false;
			panel.Controls.Add(lnkDefaultPricing);
			this.Controls.Add(panel);

			// The default scheme is skipped in the loop and added on its own at the end; if no
			// default id is set, the loop and this call add no rows.
			int? defaultPricingSchemeId = GlobalDefaults.Instance.DefaultPricingSchemeId;

			ArrayList pricingSchemeCacheObjects = EntityTypeInfo.GetFilteredCacheList(EnumEntities.Enum.PricingScheme).GetFilteredArrayList();
			for (int i = pricingSchemeCacheObjects.Count - 1; i >= 0; i--) {
				PricingSchemeCacheObject pricingSchemeCacheObject = (PricingSchemeCacheObject)pricingSchemeCacheObjects[i];
				if (defaultPricingSchemeId != null && pricingSchemeCacheObject.PricingSchemeId != defaultPricingSchemeId) {
					AddPrices(pricingSchemeCacheObject);
				}
			}
			if (defaultPricingSchemeId != null) AddPrices(defaultPricingSchemeId.Value);

			int j = 0;
			// Tab indexes run in reverse of key order: with three rows the first key gets 2, the
			// last gets 0, and the link panel gets 3.
			for (j = 0; j < ctrlPrices.Keys.Count; j++) { // this is only to set the tab order of the price controls
				ctrlPrices[new List<int>(ctrlPrices.Keys)[j]].TabIndex = ctrlPrices.Keys.Count - 1 - j;
			}
			panel.TabIndex = j;

			lnkDefaultPricing.TabIndex = 0;

			// Reapplies the enabled state to the newly created child controls.
			RefreshCustomEnabled();
		}
		#endregion

		void ClearExistingBindings()
		{
			if (productBindings != null) {
				foreach (BindingSource bs in productBindings.Values) {
					bs.Dispose();
				}
			}
			productBindings = new Dictionary<CtrlPrice, BindingSource>();
		}

		void ClearExistingControls()
		{
			ClearExistingBindings();

			if (ctrlPrices != null) {
				foreach (CtrlPrice ctrlPrice in ctrlPrices.Values) {
					ctrlPrice.DataBindings.Clear();
				}
			}
			ctrlPrices = new HashList<int, CtrlPrice>();

			// Iterates over a copy, because disposing a child removes it from Controls while the
			// loop runs.
			foreach (Control ctrl in new ArrayList(this.Controls)) {
				ctrl.Dispose();
			}
			this.Controls.Clear();
		}

		void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (FmPricingScheme fm = new FmPricingScheme()) {
				fm.ShowDialog(this.ParentForm);
			}
		}

		void AddPrices(int pricingSchemeId)
		{
			// Does nothing if the id is not found in the cache.
			foreach (PricingSchemeCacheObject cache in PricingSchemeCacheListManager.Instance.Cache) {
				if (cache.PricingSchemeId == pricingSchemeId) {
					AddPrices(cache);
					return;
				}
			}
		}

		void AddPrices(PricingSchemeCacheObject scheme)
		{
			// Inactive schemes are shown only when IncludeInactive is set.
			if (!IncludeInactive && !scheme.IsActive) {
				return;
			}

			CtrlPrice ctrlPrice = new CtrlPrice();
			ctrlPrice.PricingSchemeId = scheme.PricingSchemeId;
			ctrlPrice.ctrlLblPricingSchemeName.Text = scheme.Name;
			ctrlPrice.Dock = DockStyle.Top;
			ctrlPrice.ctrlLblSplitPanel.SplitterDistance = _PriceLabelWidth;
			ctrlPrice.Height = PRICE_HEIGHT;

			this.Controls.Add(ctrlPrice);
			// Adding the row to the container disposes it along with the container.
			components.Add(ctrlPrice);

			UILanguage.UpdateControlLabel(ctrlPrice);

			if (ctrlPrices != null) {
				ctrlPrices.Add(scheme.PricingSchemeId, ctrlPrice);
			}
		}

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public new bool Enabled {
			get {
				return CustomEnabled;
			}
		}

		#region ICustomEnableControl Members

		bool _CustomEnabled = true;
		public bool CustomEnabled {
			get {
				return _CustomEnabled;
			}
		}
		void RefreshCustomEnabled()
		{
			// Enabled only when the control is active and not read-only.
			bool customEnabled = !CustomReadOnly && CustomActive;
			_CustomEnabled = customEnabled;
			UIHelper.SetEnableControls(customEnabled, this, new Control[] { }, new Control[] { });
		}

		bool _CustomReadOnly = false;
		public bool CustomReadOnly {
			get {
				return _CustomReadOnly;
			}
			set {
				_CustomReadOnly = value;
				RefreshCustomEnabled();
			}
		}

		bool _CustomActive = true;
		public bool CustomActive {
			get {
				return _CustomActive;
			}
			set {
				_CustomActive = value;
				RefreshCustomEnabled();
			}
		}

		#endregion

		#region ISupportInitialize Members

		public void BeginInit()
		{
		}

		/// <summary>
		/// Rebuilds the rows after the designer has set the initial property values.
		/// </summary>
		public void EndInit()
		{
			InitUI();
		}

		#endregion

		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			// Child rows and their bindings are cleared before the container is disposed.
			DisposeCleanup();

			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BindingSource itemPriceBindingSource;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.itemPriceBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.itemPriceBindingSource)).BeginInit();
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "CtrlPrices";
			((System.ComponentModel.ISupportInitialize)(this.itemPriceBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region IControlByOptions Members

		bool IControlByOptions.IsDisposed
		{
			get { return this.IsDisposed; }
		}

		#endregion
	}
}

/*
 * A WinForms control that edits one price for a pricing scheme and keeps a markup percentage over
 * a cost in step with it. Price is bound to the currency box through a BindingSource. Editing the
 * price recalculates the markup, and typing a markup recalculates the price. Two flags stop each
 * recalculation from setting off the other. The currency comes from the pricing scheme cache keyed
 * by PricingSchemeId, and when the parent is a CtrlPrices its unit ratios scale both calculations.
 */
using System;
using System.ComponentModel;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class CtrlPrice : BaseUserControl, IEndEditToDataBinding, ICustomTranslate
    {
        int _PricingSchemeId;
        public int PricingSchemeId
        {
            get {
                return _PricingSchemeId; 
            }
            set
            {
                _PricingSchemeId = value;
                // The currency box asks CurrencyGetter for its currency, and that reads this id,
                // so the format is refreshed whenever the scheme changes.
                ctrlCurrencyPrice.UpdateCurrencyFormat();
            }
        }

        Nullable<decimal> _Cost = null;
        [Bindable(true)]
        public Nullable<decimal> Cost 
        {
            get
            {
                return _Cost;
            }
            set
            {
                _Cost = value;
                
                // A new cost keeps the price and only recomputes the markup shown against it.
                RecalculateMarkupFromPrice();
            }
        }

        Nullable<decimal> _Price = null;
        [Bindable(true)]
        public Nullable<decimal> Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
                
                RecalculateMarkupFromPrice();

                // Reassigning the data source and resetting the bindings pushes the new Price into
                // ctrlCurrencyPrice.
                bindingSource.DataSource = this;
                bindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Supplies only the scheme's currency id with a null exchange rate, or null when the
        /// scheme is not in the cache.
        /// </summary>
        Nullable<CurrencyAndExchangeRate> CurrencyGetter()
        {
            var pricingSchemeCacheObject = PricingSchemeCacheListManager.Instance.GetObject(PricingSchemeId);
            if (pricingSchemeCacheObject==null)
                return null;

            return new CurrencyAndExchangeRate(pricingSchemeCacheObject.CurrencyId, null);
        }

        public CtrlPrice()
        {
            InitializeComponent();

            ctrlCurrencyPrice.Nullable = true;
            ctrlCurrencyPrice.CurrencyGetter = CurrencyGetter;
            ctrlCurrencyPrice.TextChanged += new EventHandler(ctrlCurrencyPrice_TextChanged);
            // On leaving the markup box, the typed markup is replaced by the value recomputed from
            // the rounded price, formatted to two decimals.
            ctrlMarkup.Leave += new EventHandler(ctrlMarkup_Leave);
            ctrlLblMarkup.Visible = false;

            if (components == null)
                components = new System.ComponentModel.Container();
            // The data source is first a type, so the binding can resolve the Price property
            // during init, and then becomes this instance.
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.bindingSource.DataSource = typeof(Renrenex.Rapid.Base.CtrlPrice);
            this.ctrlCurrencyPrice.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.bindingSource, "Price", true));
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.bindingSource.DataSource = this;
        }

        void ctrlMarkup_Leave(object sender, EventArgs e)
        {
            RecalculateMarkupFromPrice();
        }

        protected void ctrlCurrencyPrice_TextChanged(object sender, EventArgs e)
        {
            RecalculateMarkupFromPrice();
        }

        void ctrlMarkup_TextChanged(object sender, EventArgs e)
        {
            RecalculatePriceFromMarkup();
        }

        /// <summary>
        /// Set while one side writes the other, so the matching handler returns early instead of
        /// looping back.
        /// </summary>
        bool settingMarkupFromPrice = false;
        bool settingPriceFromMarkup = false;
        /// <summary>
        /// Example: Cost 10, rate 1, markup 25 and both ratios 1 gives 25*10/100+10 = 12.5; with
        /// soUomRatioStd 1 and soUomRatio 12 it becomes 12.5/12 before currency rounding.
        /// </summary>
        void RecalculatePriceFromMarkup()
        {
            if (Cost == null)
                return;
            
            if (settingMarkupFromPrice)
                return;


            decimal markupPercent=0;
            if (!decimal.TryParse(ctrlMarkup.Text, out markupPercent))
                return;

            // Outside a CtrlPrices both ratios are 1, so the unit scaling drops out.
            decimal soUomRatio = !(Parent is CtrlPrices) ? 1 : ((CtrlPrices)Parent).SoUomRatio;
            decimal soUomRatioStd = !(Parent is CtrlPrices) ? 1 : ((CtrlPrices)Parent).SoUomRatioStd;
            // soUomRatio is the divisor below, so zero stops the calculation.
            if (soUomRatio==0)
                return;

            var exchangeRate = GetExchangeRate();
            
            // The Price setter calls RecalculateMarkupFromPrice, and this flag makes it return so
            // the markup the user is typing is not overwritten.
            settingPriceFromMarkup = true;
            decimal calcPrice = (markupPercent * ((decimal)Cost*exchangeRate) / 100) + ((decimal)Cost*exchangeRate);
            calcPrice = calcPrice * (soUomRatioStd / soUomRatio);

            Price = CurrencyCacheListManager.Instance.Round(calcPrice, GetCurrencyId());
            settingPriceFromMarkup = false;
        }

        int? GetCurrencyId()
        {
            var currencyAndExchangeRate = CurrencyGetter();
            if (currencyAndExchangeRate == null)
                return null;

            return currencyAndExchangeRate.Value.CurrencyId;
        }

        /// <summary>
        /// The rate is what one home-currency unit converts to; with no currency, or a rate of
        /// zero, it falls back to 1.
        /// </summary>
        decimal GetExchangeRate()
        {
            var currencyId = GetCurrencyId();
            if (currencyId == null)
                return 1;

            var exchangeRate = CurrencyConversion.FromHomeCurrency(1, (int)currencyId);
            if (exchangeRate != 0)
                return exchangeRate;

            return 1;
        }
        
        /// <summary>
        /// Example: Price 12.5, Cost 10, both ratios 1 and rate 1 gives (12.5-10)/10*100 = 25.
        /// </summary>
        void RecalculateMarkupFromPrice()
        {
            if (settingPriceFromMarkup)
                return;

            decimal soUomRatio = !(Parent is CtrlPrices) ? 1 : ((CtrlPrices)Parent).SoUomRatio;
            decimal soUomRatioStd = !(Parent is CtrlPrices) ? 1 : ((CtrlPrices)Parent).SoUomRatioStd;

            // Zero cost or a zero standard ratio would divide by zero, so the markup is cleared
            // and hidden.
            if (Cost==null || Cost==0 || soUomRatioStd==0)
            {
                ShowMarkup(null);
                return;
            }


            // With a cost but no price, the markup stays blank but is shown, so a markup can be
            // typed to derive the price.
            if (Price == null)
            {
                ShowMarkup(null, forceVisible: true);
                return;
            }

            decimal convertedPrice;
            decimal convertedCost;
            decimal markupPercent;

            convertedPrice = (decimal)Price * soUomRatio;
            convertedCost = ((decimal)Cost * soUomRatioStd) * GetExchangeRate();
            markupPercent = ((convertedPrice - convertedCost) / convertedCost) * 100;
            ShowMarkup(markupPercent);
        }

        void ShowMarkup(Nullable<decimal> percent, bool forceVisible=false)
        {
            // The markup is never shown without the cost-view right, whatever forceVisible says.
            var hasAccess = CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_View);

            if (percent == null)
            {
                // The flag makes ctrlMarkup_TextChanged return, so clearing the box does not
                // derive a price.
                settingMarkupFromPrice = true;
                ctrlMarkup.Text = "";
                settingMarkupFromPrice = false;
                SetMarkupVisibility(hasAccess ? forceVisible : false);
                return;
            }

            settingMarkupFromPrice = true;
            ctrlMarkup.Text = StringUtil.GetFormattedDecimal((decimal)percent, 2);
            settingMarkupFromPrice = false;
            SetMarkupVisibility(hasAccess);
        }

        void SetMarkupVisibility(bool visible)
        {
            ctrlMarkup.Visible = visible;
            ctrlLblMarkup.Visible = visible;
            label1.Visible = visible;
        }

        /// <summary>
        /// When focus is inside a parent CtrlPrices, clearing the active control moves focus off
        /// the edited box before data is read.
        /// </summary>
        public void EndEditToDataBinding(System.Windows.Forms.ContainerControl mainControl)
        {
            if (Parent is CtrlPrices && Parent.ContainsFocus)
                mainControl.ActiveControl = null;
        }

        #region ICustomTranslate Members

        public bool UpdateForLanguage()
        {
            // Only the markup label is translated; the method returns false after it.
            UILanguage.UpdateControlLabel(ctrlLblMarkup);
            return false;
        }

        #endregion

        #region Component Designer generated code

        private System.Windows.Forms.BindingSource bindingSource;
        private System.ComponentModel.IContainer components = null;
        private CtrlStyledSplitContainer splitContainer2;
        public CtrlCurrency2 ctrlCurrencyPrice;
        public System.Windows.Forms.Label ctrlLblPricingSchemeName;
        public System.Windows.Forms.Label ctrlLblMarkup;
        public CtrlStyledSplitContainer ctrlLblSplitPanel;
        public System.Windows.Forms.Label label1;
        private CtrlStyledTextBox ctrlMarkup;
        private Renrenex.Rapid.Reports.Print.CachedPrtGenericDocCleanLine cachedPrtGenericDocCleanLine1;

        /// <summary>
        /// components also owns bindingSource, which the constructor creates, so it is disposed
        /// here too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlLblSplitPanel = new CtrlStyledSplitContainer();
            this.ctrlLblPricingSchemeName = new System.Windows.Forms.Label();
            this.splitContainer2 = new CtrlStyledSplitContainer();
            this.ctrlCurrencyPrice = new CtrlCurrency2();
            this.ctrlMarkup = new CtrlStyledTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlLblMarkup = new System.Windows.Forms.Label();
            this.cachedPrtGenericDocCleanLine1 = new Renrenex.Rapid.Reports.Print.CachedPrtGenericDocCleanLine();
            this.ctrlLblSplitPanel.Panel1.SuspendLayout();
            this.ctrlLblSplitPanel.Panel2.SuspendLayout();
            this.ctrlLblSplitPanel.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlLblSplitPanel
            // 
            this.ctrlLblSplitPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlLblSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlLblSplitPanel.IsSplitterFixed = true;
            this.ctrlLblSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlLblSplitPanel.Name = "ctrlLblSplitPanel";
            this.ctrlLblSplitPanel.Panel1.Controls.Add(this.ctrlLblPricingSchemeName);
            this.ctrlLblSplitPanel.Panel2.Controls.Add(this.splitContainer2);
            this.ctrlLblSplitPanel.Size = new System.Drawing.Size(312, 23);
            this.ctrlLblSplitPanel.SplitterDistance = 200;
            this.ctrlLblSplitPanel.SplitterWidth = 1;
            this.ctrlLblSplitPanel.TabIndex = 0;
            // 
            // ctrlLblPricingSchemeName
            // 
            this.ctrlLblPricingSchemeName.AutoSize = true;
            this.ctrlLblPricingSchemeName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblPricingSchemeName.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlLblPricingSchemeName.Location = new System.Drawing.Point(0, 4);
            this.ctrlLblPricingSchemeName.Name = "ctrlLblPricingSchemeName";
            this.ctrlLblPricingSchemeName.Size = new System.Drawing.Size(110, 15);
            this.ctrlLblPricingSchemeName.TabIndex = 0;
            this.ctrlLblPricingSchemeName.Text = "Sales Promo Price";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.ctrlCurrencyPrice);
            this.splitContainer2.Panel2.Controls.Add(this.ctrlMarkup);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.ctrlLblMarkup);
            this.splitContainer2.Panel2MinSize = 107;
            this.splitContainer2.Size = new System.Drawing.Size(111, 23);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // ctrlCurrencyPrice
            // 
            this.ctrlCurrencyPrice.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCurrencyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCurrencyPrice.ConvertEnterToTab = true;
            this.ctrlCurrencyPrice.ConvertEnterToTabForDialogs = false;
            this.ctrlCurrencyPrice.CurrencyGetter = null;
            this.ctrlCurrencyPrice.CurrencyId = 0;
            this.ctrlCurrencyPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCurrencyPrice.EditingCellValueChanged = true;
            this.ctrlCurrencyPrice.ExchangeRate = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrlCurrencyPrice.Location = new System.Drawing.Point(0, 0);
            this.ctrlCurrencyPrice.Name = "ctrlCurrencyPrice";
            this.ctrlCurrencyPrice.Nullable = true;
            this.ctrlCurrencyPrice.Size = new System.Drawing.Size(25, 20);
            this.ctrlCurrencyPrice.TabIndex = 0;
            this.ctrlCurrencyPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlCurrencyPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ctrlMarkup
            // 
            this.ctrlMarkup.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlMarkup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlMarkup.ConvertEnterToTab = true;
            this.ctrlMarkup.ConvertEnterToTabForDialogs = false;
            this.ctrlMarkup.Location = new System.Drawing.Point(17, 0);
            this.ctrlMarkup.Name = "ctrlMarkup";
            this.ctrlMarkup.Size = new System.Drawing.Size(37, 20);
            this.ctrlMarkup.TabIndex = 3;
            this.ctrlMarkup.TextChanged += new System.EventHandler(this.ctrlMarkup_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Location = new System.Drawing.Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "=";
            // 
            // ctrlLblMarkup
            // 
            this.ctrlLblMarkup.AutoSize = true;
            this.ctrlLblMarkup.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlLblMarkup.Location = new System.Drawing.Point(52, 4);
            this.ctrlLblMarkup.Name = "ctrlLblMarkup";
            this.ctrlLblMarkup.Size = new System.Drawing.Size(54, 13);
            this.ctrlLblMarkup.TabIndex = 0;
            this.ctrlLblMarkup.Text = "% Markup";
            // 
            // CtrlPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlLblSplitPanel);
            this.Name = "CtrlPrice";
            this.Size = new System.Drawing.Size(312, 25);
            this.ctrlLblSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlLblSplitPanel.Panel1.PerformLayout();
            this.ctrlLblSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlLblSplitPanel.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

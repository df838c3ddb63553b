/*
 * Shows or hides a label and currency control pair that displays the rate from the company's home
 * currency to a chosen currency. RefreshDisplay hides both when no currency is given or it equals
 * the home currency, unless forced. Otherwise it writes "1 CODE =" into the label and sets the
 * control's currency.
 */
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla.Core;

namespace Renrenex.Rapid.Base
{
    public class ExchangeRateControlManager : IControlByOptions
    {
        public Label Left { get; set; }
        public CtrlCurrency2 Ctrl { get; set; }

        public ExchangeRateControlManager(Label left, CtrlCurrency2 ctrl)
        {
            Left = left;
            Ctrl = ctrl;

            Ctrl.ForceForeignFormatting = true;
            Ctrl.UpdateCurrencyFormat();
        }

        public void RefreshDisplay(int? currencyId)
        {
            RefreshDisplay(currencyId, false);
        }

        public void RefreshDisplay(int? newCurrencyId, bool forceShow)
        {
            // Example: with home currency 1 and newCurrencyId 1, forceShow false hides both, while
            // forceShow true shows a one-to-one row for the home currency.
            if (!newCurrencyId.HasValue || 
                (!forceShow && 
                newCurrencyId == CompanyPreferences.Instance.CurrencyId))
            {
                SetExchangeRateVisibility(false);
                return;
            }

            SetExchangeRateVisibility(true);
            SetLeftFromHomeCurrency();
            SetNewCurrency(newCurrencyId);
        }

        public void SetNewCurrency(int? currencyId)
        {
            // Throws InvalidOperationException on null, so callers must check HasValue first, as
            // RefreshDisplay does.
            Ctrl.CurrencyId = currencyId.Value;
        }

        public void SetLeftFromHomeCurrency()
        {
            SetLeftFromCurrency(CompanyPreferences.Instance.CurrencyId);
        }

        public void SetLeftFromCurrency(int oldCurrencyId)
        {
            Left.Text = 
                string.Format("1 {0} =", 
                CurrencyCacheListManager.Instance.GetCurrencyCode(oldCurrencyId));
        }

        public void SetExchangeRateVisibility(bool visibility)
        {
            Left.Visible = visibility;
            Ctrl.Visible = visibility;
        }
        
        #region IControlByOptions Members

        public bool IsDisposed
        {
            // Reports never disposed.
            get { return false; }
        }

        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            // Only the label text is rewritten, leaving visibility and the control's currency
            // unchanged.
            SetLeftFromHomeCurrency();
        }

        #endregion
    }
}

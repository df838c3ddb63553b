using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    #region Delegates

    /// <summary>
    /// Raised after a record was saved as a new object; newObjectId is the id the server gave it.
    /// </summary>
    public delegate void SavedWithNewObjectHandler(object sender, int newObjectId);

    /// <summary>
    /// Returns the currency (and its rate) that money controls and columns format with, or null
    /// when no currency is known yet.
    /// </summary>
    public delegate CurrencyAndExchangeRate? CurrencyGetterDelegate();

    #endregion

    #region Controls registered with the managers

    /// <summary>
    /// A control that shows or hides parts of itself by the user's security rights.
    /// </summary>
    public interface ISecuredControl
    {
        void RefreshUIFromSecurityRights();
        bool IsDisposed { get; }
    }

    /// <summary>
    /// A control that shows or hides parts of itself by the licensed edition.
    /// </summary>
    public interface IControlByEdition
    {
        void RefreshUIFromEdition();
        bool IsDisposed { get; }
    }

    /// <summary>
    /// A control that redraws itself when the company or personal options change.
    /// </summary>
    public interface IControlByOptions
    {
        void RefreshUIFromCompanyOrPersonalOptions();
        bool IsDisposed { get; }
    }

    #endregion

    #region Forms and screens

    /// <summary>
    /// A form with a status bar that screens report their progress to.
    /// </summary>
    public interface IFormWithStatusBar
    {
        void StartProgressBar(string statusText);
        void EndProgressBar(EnumStatusBarStatusType.StatusType type, string statusText);
        void ShowStatusbarText(string text);
        void ShowStatusbarText(EnumStatusBarStatusType.StatusType type, string text);
    }

    /// <summary>
    /// A screen that may refuse to be left, for example while it holds unsaved changes.
    /// </summary>
    public interface IAllowNavigateAway
    {
        bool AllowNavigateAway();
    }

    /// <summary>
    /// The part of a form that the presenters drive.
    /// </summary>
    public interface IForm
    {
        void Show();
        void Hide();
        void Close();
        void Refresh();
        bool InvokeRequired { get; }
        object Invoke(Delegate method);
        object Invoke(Delegate method, params object[] args);
    }

    /// <summary>
    /// A search dialog opened from a dropdown.
    /// </summary>
    public interface IDlgSearch
    {
        void Close();
    }

    /// <summary>
    /// A screen that holds sticky notes on its panel.
    /// </summary>
    public interface IStickyControl
    {
        void DeleteSticky(CtrlStickyNote toDelete);
    }

    /// <summary>
    /// A control that translates itself; false means the standard translation should not run.
    /// </summary>
    public interface ICustomTranslate
    {
        bool UpdateForLanguage();
    }

    /// <summary>
    /// A control that is enabled through CustomActive and CustomReadOnly instead of Enabled.
    /// </summary>
    public interface ICustomEnableControl
    {
        bool CustomActive { get; set; }
        bool CustomReadOnly { get; set; }
        bool CustomEnabled { get; }
    }

    /// <summary>
    /// A control that can push its pending edit into its data binding.
    /// </summary>
    public interface IEndEditToDataBinding
    {
        void EndEditToDataBinding(ContainerControl mainControl);
    }

    /// <summary>
    /// A control whose border colour the screens set.
    /// </summary>
    public interface IControlWithBorder
    {
        Color BorderColor { get; set; }
    }

    /// <summary>
    /// A control that reports the Enter key, so that a search can start on it.
    /// </summary>
    public interface IEnterPressed
    {
        WeakEvent<EventArgs> EnterPressed { get; }
    }

    #endregion

    #region Dropdowns, combo boxes and grids

    /// <summary>
    /// Turns a dropdown host's value into the text shown in it.
    /// </summary>
    public interface IDropdownDisplayer
    {
        string GetDisplay(object value);
        string GetDisplayOrNull(object value);
    }

    /// <summary>
    /// The combo box whose dropdown list a ComboBoxDropdownWindow watches.
    /// </summary>
    public interface IComboBoxDropdownWindowParent
    {
        void UpdateOverflowTooltip(int selectedItem, Rectangle selectedItemRectangle, bool forceHide);
    }

    /// <summary>
    /// Keeps the column settings (widths, visibility) of the grids.
    /// </summary>
    public interface IColumnSettingsManager
    {
        void DgvEndInit(RenrenexDataGridViewBase sender);
        void ColumnWidthChanged(RenrenexDataGridViewBase sender, DataGridViewColumnEventArgs e);
    }

    /// <summary>
    /// A control or column that formats money in a currency of its own.
    /// </summary>
    public interface ICurrencySetter
    {
        CurrencyGetterDelegate CurrencyGetter { get; set; }
        int CurrencyId { get; set; }
        decimal ExchangeRate { get; set; }
        decimal? GetCurrencyValue();
    }

    #endregion

    #region Business objects shown in the grids

    /// <summary>
    /// An entry shown in a dropdown or listing: its id and its display name.
    /// </summary>
    public interface IDisplayObject
    {
        int IdObject { get; }
        string Name { get; }
    }

    /// <summary>
    /// A grid row object that deletes itself in its own way when the user deletes the row;
    /// false cancels the row's removal.
    /// </summary>
    public interface ICustomDeleteFromDGV
    {
        bool HandleDeleteFromDGV();
    }

    /// <summary>
    /// A grid row object that names the currency its money columns are in.
    /// </summary>
    public interface IGetDGVCurrency
    {
        int GetDGVCurrency();
    }

    /// <summary>
    /// A line that adds one more unit when its product is scanned again.
    /// </summary>
    public interface IBarcodeScanAnother
    {
        void BarcodeScanAnother(object sender, EventArgs e);
    }

    /// <summary>
    /// A line that sets itself up when its product is scanned the first time.
    /// </summary>
    public interface IBarcodeScanFirst
    {
        void BarcodeScanFirst();
    }

    #endregion

    #region Event arguments

    /// <summary>
    /// A tree node label that the user has finished editing; Cancel rejects it.
    /// </summary>
    public class ValidateLabelEditEventArgs : EventArgs
    {
        private string _Label;
        private bool _Cancel;

        public ValidateLabelEditEventArgs(string label)
        {
            _Label = label;
        }

        public string Label
        {
            get { return _Label; }
        }

        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }
    }

    /// <summary>
    /// The tab a tab strip is about to select; Cancel keeps the current tab.
    /// </summary>
    public class SelectedTabChangedEventArgs : EventArgs
    {
        private CtrlTabStripButton _SelectedTabAfter;
        private bool _Cancel;

        public SelectedTabChangedEventArgs(CtrlTabStripButton after)
        {
            _SelectedTabAfter = after;
        }

        public CtrlTabStripButton SelectedTabAfter
        {
            get { return _SelectedTabAfter; }
        }

        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }
    }

    /// <summary>
    /// The tab a tab strip is about to remove; Cancel keeps it.
    /// </summary>
    public class ItemBeforeRemoveEventArgs : EventArgs
    {
        private CtrlTabStripButton _RemovingTab;
        private bool _Cancel;

        public ItemBeforeRemoveEventArgs(CtrlTabStripButton removingTab)
        {
            _RemovingTab = removingTab;
        }

        public CtrlTabStripButton RemovingTab
        {
            get { return _RemovingTab; }
        }

        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }
    }

    #endregion
}

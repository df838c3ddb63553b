using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Text box for a decimal amount: the amount shows formatted (as money, a percentage...),
    /// is edited as a plain number, and what the user typed is read back when the box is left.
    /// </summary>
    public abstract class CtrlDecimalTextBox : CtrlStyledTextBox, IDataGridViewEditingCell
    {
        private decimal? _NullableValue;
        private bool _Nullable = true;
        private bool valueChanged;
        private bool editing;

        /// <summary>
        /// Raised when the amount changes; data binding reads NullableValue on it.
        /// </summary>
        public event EventHandler NullableValueChanged;

        /// <summary>
        /// Raised when the amount changes; data binding reads Value on it.
        /// </summary>
        public event EventHandler ValueChanged;

        protected CtrlDecimalTextBox()
        {
            TextAlign = HorizontalAlignment.Right;
            StyledControlHelper.WriteNullAsNull(this);
        }

        /// <summary>
        /// The amount shown as the formatted text.
        /// </summary>
        protected abstract string FormatValue(decimal value);

        /// <summary>
        /// An emptied box holds null; otherwise it holds 0.
        /// </summary>
        [DefaultValue(true)]
        public bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        [Bindable(true), Category("Data")]
        public decimal? NullableValue
        {
            get { return _NullableValue; }
            set
            {
                if (value == null && !_Nullable)
                {
                    value = 0m;
                }
                bool changed = _NullableValue != value;
                _NullableValue = value;
                RefreshText();
                if (changed)
                {
                    valueChanged = true;
                    if (NullableValueChanged != null)
                    {
                        NullableValueChanged(this, EventArgs.Empty);
                    }
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The amount, 0 for an empty box.
        /// </summary>
        [Bindable(true), Category("Data")]
        public decimal Value
        {
            get { return _NullableValue ?? 0m; }
            set { NullableValue = value; }
        }

        /// <summary>
        /// Shows the amount again in its format, for example after the format changed.
        /// </summary>
        protected void RefreshText()
        {
            if (editing)
            {
                return;
            }
            Text = _NullableValue == null ? "" : FormatValue(_NullableValue.Value);
        }

        /// <summary>
        /// Reads a number out of text that may hold a currency symbol, group separators, a
        /// percent sign or brackets for a negative amount; null when it holds no digit.
        /// </summary>
        internal static decimal? ParseDecimal(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return null;
            }
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string separator = format.NumberDecimalSeparator;
            bool negative = text.Contains("-") || (text.Contains("(") && text.Contains(")"));
            StringBuilder number = new StringBuilder();
            bool hasDigit = false;
            bool hasSeparator = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (Char.IsDigit(c))
                {
                    number.Append(c);
                    hasDigit = true;
                }
                else if (!hasSeparator && String.Compare(text, i, separator, 0, separator.Length, StringComparison.Ordinal) == 0)
                {
                    number.Append('.');
                    hasSeparator = true;
                    i += separator.Length - 1;
                }
            }
            decimal result;
            if (!hasDigit || !Decimal.TryParse(number.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
            {
                return null;
            }
            return negative ? -result : result;
        }

        /// <summary>
        /// The amount is edited as a plain number.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            editing = true;
            Text = _NullableValue == null ? "" : _NullableValue.Value.ToString("0.#####", CultureInfo.CurrentCulture);
            SelectAll();
        }

        /// <summary>
        /// Text that holds no number empties the box (or sets 0 when it may not be empty).
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            editing = false;
            NullableValue = ParseDecimal(Text);
            RefreshText();
            base.OnValidating(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (editing)
            {
                editing = false;
                NullableValue = ParseDecimal(Text);
                RefreshText();
            }
            base.OnLeave(e);
        }

        #region IDataGridViewEditingCell Members

        [Browsable(false), DefaultValue(null)]
        public object EditingCellFormattedValue
        {
            get { return _NullableValue; }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    NullableValue = null;
                }
                else if (value is string)
                {
                    NullableValue = ParseDecimal((string)value);
                }
                else
                {
                    NullableValue = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                }
            }
        }

        [Browsable(false), DefaultValue(false)]
        public bool EditingCellValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingCellForEdit(bool selectAll)
        {
            Focus();
            if (selectAll)
            {
                SelectAll();
            }
        }

        #endregion
    }

    /// <summary>
    /// Box for an amount of money in the company's currency.
    /// </summary>
    public class CtrlCurrency : CtrlDecimalTextBox
    {
        protected override string FormatValue(decimal value)
        {
            return StringUtil.GetCurrencyFigure(value);
        }
    }

    /// <summary>
    /// Box for an amount of money in a currency of its own: the CurrencyGetter's, else
    /// CurrencyId, else the company's.
    /// </summary>
    public class CtrlCurrency2 : CtrlCurrency, ICurrencySetter
    {
        private CurrencyGetterDelegate _CurrencyGetter;
        private int _CurrencyId;
        private decimal _ExchangeRate = 1;
        private bool _ForceForeignFormatting;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CurrencyGetterDelegate CurrencyGetter
        {
            get { return _CurrencyGetter; }
            set { _CurrencyGetter = value; UpdateCurrencyFormat(); }
        }

        [DefaultValue(0)]
        public int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; UpdateCurrencyFormat(); }
        }

        public decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }

        /// <summary>
        /// Always shows the currency's code, as for a foreign currency.
        /// </summary>
        [DefaultValue(false)]
        public bool ForceForeignFormatting
        {
            get { return _ForceForeignFormatting; }
            set { _ForceForeignFormatting = value; }
        }

        public decimal? GetCurrencyValue()
        {
            return NullableValue;
        }

        /// <summary>
        /// Shows the amount again in the current currency.
        /// </summary>
        public void UpdateCurrencyFormat()
        {
            RefreshText();
        }

        protected override string FormatValue(decimal value)
        {
            int currencyId = this.GetCurrentCurrency();
            return ForceForeignFormatting
                ? StringUtil.GetCurrencyFigureShowForeign(currencyId, value)
                : StringUtil.GetCurrencyFigure(currencyId, value);
        }
    }

    /// <summary>
    /// Box for a percentage.
    /// </summary>
    public class CtrlPercentage : CtrlDecimalTextBox
    {
        protected override string FormatValue(decimal value)
        {
            return StringUtil.GetPercentageFigure(value);
        }
    }

    /// <summary>
    /// Follows the dropdown list of a combo box, whose item rectangles the box's overflow tooltip
    /// is placed by. The list is taken to open under the box with its first item at the top.
    /// </summary>
    public class ComboBoxDropdownWindow : NativeWindow
    {
        private ComboBox comboBox;

        public ComboBoxDropdownWindow(IComboBoxDropdownWindowParent parent)
        {
            comboBox = parent as ComboBox;
        }

        /// <summary>
        /// The item's rectangle in screen coordinates; empty when there is no such item.
        /// </summary>
        public System.Drawing.Rectangle GetSelectedRectangle(int index)
        {
            if (comboBox == null || comboBox.IsDisposed || index < 0 || index >= comboBox.Items.Count)
            {
                return System.Drawing.Rectangle.Empty;
            }
            int visible = Math.Max(1, comboBox.MaxDropDownItems);
            int row = index < visible ? index : visible - 1;
            System.Drawing.Point top = comboBox.PointToScreen(new System.Drawing.Point(0, comboBox.Height));
            return new System.Drawing.Rectangle(top.X, top.Y + row * comboBox.ItemHeight, comboBox.DropDownWidth, comboBox.ItemHeight);
        }
    }
}

/*
 * Textbox-with-dropdown editing control for percent-or-fixed-amount values, usable on a form or as
 * the editing control of a DataGridView cell. The constructor wires text and key events, makes the
 * control its own displayer and attaches one shared static subform. Typed text and navigation keys
 * are forwarded to that subform through UpdateFromText and its Handler methods. Changes made
 * through Value flag the control as changed and tell the hosting grid the cell is dirty. The
 * owning cell copies CurrencyId and CurrencyGetter from its column before setting Value, and
 * GetDisplayOrNull formats with the current currency.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// The CtrlDropdownHostPercentOrFixedAmount control is a textbox with builtin dropdown and controls for Percentage or Fixed Amounts
    /// </summary>
    [DefaultBindingProperty("Value")]
    public class CtrlDropdownHostPercentOrFixedAmount : CtrlDropdownHost, IDropdownDisplayer, IDataGridViewEditingControl, ICurrencySetter
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the CtrlDropdownHostPercentOrFixedAmount class
        /// </summary>
        public CtrlDropdownHostPercentOrFixedAmount()
            : base()
        {
            // Set before anything else so an empty textbox always has a non-null struct to map to;
            // the default struct also counts as the default value in DoCheckDefaultValue.
            _NullValue = new PercentOrFixedAmountStruct();

            InitializeComponent();
            // The subform is shared by every instance, so it has to be hidden when this one goes
            // away.
            Disposed += new EventHandler(CtrlDropdownHostPercentOrFixedAmount_Disposed);

            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            // The control formats its own values through IDropdownDisplayer, using GetDisplay and
            // GetDisplayOrNull below.
            Displayer = this;

            textBox.ConvertEnterToTab = false;
            textBox.TextAlign = HorizontalAlignment.Right;
            // In design mode no subform is attached, so the static subform is never built by the
            // designer.
            if (!BaseUserControl.DesignMode)
            {
                Subform = MySubform;
            }
        }
        /// <summary>
        /// One subform is shared by all instances and created lazily on first use; ProcessCmdKey
        /// rebinds it to whichever host receives a key.
        /// </summary>
        private static CtrlDropdownSubformPercentOrFixedAmount mySubform = null;
        private static CtrlDropdownSubformPercentOrFixedAmount MySubform
        {
            get
            {
                if (mySubform == null)
                {
                    mySubform = new CtrlDropdownSubformPercentOrFixedAmount();
                }
                return mySubform;
            }
        }

        /// <summary>
        /// Gets or sets the currency id for the currency to use when calculating.
        /// </summary>
        [Category("Data")]
        [DefaultValue(0)]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets / Sets the exchange rate for the currency
        /// </summary>
        [Category("Data")]
        [DefaultValue(1)]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Gets / Sets the delegate used to get the currency.  This will be queried at certain points when needed instead of using the CurrencyId.
        /// </summary>
        public CurrencyGetterDelegate CurrencyGetter { get; set; }

        /// <summary>
        /// Gets the current local value as a decimal when making calculations (does not include any override value) (null implies unable to get the value as a decimal)
        /// </summary>
        public decimal? GetCurrencyValue()
        {
            // A raw decimal is returned as it is and a struct yields its Value; null or any other
            // type gives null, meaning no calculation is possible.
            if (Value is decimal)
            {
                return (decimal)Value;
            }
            if (Value is PercentOrFixedAmountStruct)
            {
                return ((PercentOrFixedAmountStruct)Value).Value;
            }
            return null;
        }

        /// <summary>
        /// Returns "" only for a boxed struct equal to a default struct, and null for any other
        /// struct or any other type, including null. For example, new PercentOrFixedAmountStruct()
        /// gives "".
        /// </summary>
        protected virtual string DoCheckDefaultValue(object value)
        {
            if (value is PercentOrFixedAmountStruct?)
            {
                if (((PercentOrFixedAmountStruct?)value).GetValueOrDefault() == new PercentOrFixedAmountStruct())
                    return "";
                else
                    return null;
            }
            else
                return null;
        }

        private object _NullValue;
        public object NullValue
        {
            get { return _NullValue; }
            set { _NullValue = value; }
        }

        /// <summary>
        /// Fires when the control is first loaded
        /// </summary>
        /// <param name="e">Additional event arguments</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }

        #region Value Manipulation, Getting, Setting, Checking, etc.
        [Bindable(true)]
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Skipping null to null avoids a spurious dirty notification.
                if (base.Value == null && value == null)
                    return;
                // Reassigning an equal value changes nothing and leaves the dirty flag alone.
                if (base.Value == null || !base.Value.Equals(value))
                {
                    // Evaluated before base.Value changes. When true the new value is still
                    // stored, but the grid is not told the cell is dirty.
                    bool switchingBetweenNullRepresentations = SwitchingBetweenNullRepresentations(value, NullValue);
                    base.Value = value;
                    if (!switchingBetweenNullRepresentations)
                    {
                        editingControlValueChanged = true;
                        if (EditingControlDataGridView != null)
                        {
                            // Marks the grid's current cell as having uncommitted edits, so the
                            // grid reads EditingControlFormattedValue when it commits.
                            EditingControlDataGridView.NotifyCurrentCellDirty(true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gets the display for the desired value.
        /// </summary>
        /// <param name="value">Value to get display for</param>
        /// <returns>Display to show</returns>
        public string GetDisplay(object value)
        {
            if (DesignMode)
                return "";
            return value.ToString();
        }
        public string GetDisplayOrNull(object value)
        {
            if (DesignMode)
                return null;
            // Only structs are formatted, with the current currency and false as the second
            // argument; any other value yields null rather than text.
            if (value is PercentOrFixedAmountStruct)
            {
                return ((PercentOrFixedAmountStruct)value).ToString(this.GetCurrentCurrency(), false);
            }
            return null;
        }
        #endregion

        private void CtrlDropdownHostPercentOrFixedAmount_Disposed(object sender, EventArgs e)
        {
            if (Subform != null)
                Subform.Visible = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel is forwarded after base handling so the shared subform can move its
            // selection.
            base.OnMouseWheel(e);
            ((CtrlDropdownSubformPercentOrFixedAmount)Subform).OnMouseWheelPublic(e);
        }
        #region Key events
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Because the subform is shared, it must point at this host before any key is
            // forwarded, or selections would land in another control.
            if (Subform.Host != this)
                Subform.SetHost(this);
            // Up, Down, PageUp and PageDown only move the subform selection and return true, so
            // the grid never sees them.
            if (keyData == Keys.Up)
            {
                ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectUp();
                return true;
            }
            else if (keyData == Keys.Down)
            {
                ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectDown();
                return true;
            }
            else if (keyData == Keys.Tab)
            {
                // Tab commits the selection: empty text picks the null entry, otherwise the
                // current entry, and then base processing moves focus as usual.
                if (textBox.Text == "")
                {
                    ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectNull();
                }
                else
                {
                    ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectCurrent();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.Enter)
            {
                if (textBox.Text == "")
                {
                    ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectNull();
                }
                else
                {
                    ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectCurrent();
                }
                // Enter commits the same way as Tab, then queues a tab keystroke to move focus,
                // raises OnEnterPressed and consumes the key.
                SendKeys.Send("\t");
                OnEnterPressed();
                return true;
            }
            else if (keyData == Keys.PageUp)
            {
                ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectPageUp();
                return true;
            }
            else if (keyData == Keys.PageDown)
            {
                ((CtrlDropdownSubformPercentOrFixedAmount)Subform).HandlerSelectPageDown();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text writes NullValue to the field directly. This bypasses the Value
            // setter, so no dirty flag is set here.
            if (textBox.Text == "")
            {
                value = NullValue;
            }
            // Called on every text change, including when the text is cleared.
            Subform.UpdateFromText(textBox.Text);
        }
        #endregion Key events

        #region IDataGridViewEditingControl Members
        public void ApplyCellStyleToEditingControl(System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The style goes to both the host and the inner textbox, because the textbox is what
            // actually shows the value.
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;

            textBox.Font = dataGridViewCellStyle.Font;
            textBox.ForeColor = dataGridViewCellStyle.ForeColor;
            textBox.BackColor = dataGridViewCellStyle.BackColor;
        }

        protected DataGridView dataGridView;
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // The formatted value is the raw value object, not a string. The cell's
                // ParseFormattedValue takes it as it is.
                return this.value;
            }
            set
            {
                // The setter writes the field directly, so the grid setting this value never
                // raises the dirty flag or NotifyCurrentCellDirty.
                this.value = value;
            }
        }
        protected int rowIndex;
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Set to true by the Value setter; the grid reads and resets it through
        /// EditingControlValueChanged.
        /// </summary>
        protected bool editingControlValueChanged;
        public bool EditingControlValueChanged
        {
            get
            {
                return editingControlValueChanged;
            }
            set
            {
                editingControlValueChanged = value;
            }
        }

        public bool EditingControlWantsInputKey(System.Windows.Forms.Keys keyData, bool dataGridViewWantsInputKey)
        {
            return BaseEditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursor;
            }
        }

        /// <summary>
        /// The context is ignored; the same raw object is returned whether the grid is formatting,
        /// committing or parsing.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Selection happens before focus, so entering the cell with selectAll highlights the
            // existing text.
            if (selectAll)
            {
                textBox.SelectAll();
            }
            textBox.Focus();
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // The control keeps its size and position when the value changes, so the grid does
                // not relayout it.
                return false;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when disposing is true; base
            // disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CtrlDropdownHostPercentOrFixedAmount";
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// A cell type that contains a textbox with a dropdown showing a CtrlDropdownSubformPercentOrFixedAmount
    /// </summary>
    public class CtrlDGVDropdownPercentOrFixedAmountCell : CtrlDGVTextBoxCell
    {
        /// <summary>
        /// Initializes a new instance of the CtrlDGVDropdownPercentOrFixedAmountCell class
        /// </summary>
        public CtrlDGVDropdownPercentOrFixedAmountCell()
            : base()
        {
        }

        /// <summary>
        /// Gets the formatted value
        /// </summary>
        /// <param name="value">Item to be formatted</param>
        /// <param name="rowIndex">Index of row to format</param>
        /// <param name="cellStyle">Current style of cell</param>
        /// <param name="valueTypeConverter">Current type converter</param>
        /// <param name="formattedValueTypeConverter">Formatted type converter</param>
        /// <param name="context">Ambient context</param>
        /// <returns></returns>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // A null value is shown as an empty cell.
            if (value == null)
                return "";
            // A plain int value is also shown as an empty cell, not as a number.
            if (value is int)
                return "";
            if (value is PercentOrFixedAmountStruct)
            {
                // This assumes the owning column is a CtrlDGVDropdownPercentOrFixedAmountColumn.
                // In any other column type the cast yields null and the next line throws.
                CtrlDGVDropdownPercentOrFixedAmountColumn column = DataGridView.Columns[ColumnIndex] as CtrlDGVDropdownPercentOrFixedAmountColumn;
                // The value is formatted with the column's current currency, so the cell text
                // follows that currency.
                return ((PercentOrFixedAmountStruct)value).ToString(column.GetCurrentCurrency(), false);
            }
            return value.ToString();
        }

        /// <summary>
        /// Initializes an editing control
        /// </summary>
        /// <param name="rowIndex">Index of row</param>
        /// <param name="initialFormattedValue">Initial formatted value</param>
        /// <param name="dataGridViewCellStyle">Current style of cell</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // The column supplies the currency settings that are copied below.
            CtrlDGVDropdownPercentOrFixedAmountColumn column = DataGridView.Columns[ColumnIndex] as CtrlDGVDropdownPercentOrFixedAmountColumn;
            // The grid creates its editing control from EditType, so this cast matches the type
            // returned there.
            CtrlDropdownHostPercentOrFixedAmount control = DataGridView.EditingControl as CtrlDropdownHostPercentOrFixedAmount;

            control.HorizontalOffset = -2;
            control.VerticalOffset = 1;
            control.ShowDropdownOnEntry = true;
            control.CurrencyId = column.CurrencyId;
            // Both the fixed id and the getter are passed on. Where the getter is set, the host
            // queries it instead of CurrencyId.
            control.CurrencyGetter = column.CurrencyGetter;
            // The editor starts from the cell's stored Value, not from initialFormattedValue.
            control.Value = this.Value;
        }

        /// <summary>
        /// Returns the edit type to use for the cell
        /// </summary>
        public override System.Type EditType
        {
            get
            {
                // This must stay in step with the cast in InitializeEditingControl.
                return typeof(CtrlDropdownHostPercentOrFixedAmount);
            }
        }

        /// <summary>
        /// Returns the normal value type to use for the cell
        /// </summary>
        public override System.Type ValueType
        {
            get
            {
                return typeof(PercentOrFixedAmountStruct);
            }
        }

        /// <summary>
        /// Returns the formatted value type to use for the cell
        /// </summary>
        public override System.Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Returns the default new row value
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // New rows start with a default struct. The host's DoCheckDefaultValue treats that
                // as an empty value.
                return new PercentOrFixedAmountStruct();
            }
        }
    }
}

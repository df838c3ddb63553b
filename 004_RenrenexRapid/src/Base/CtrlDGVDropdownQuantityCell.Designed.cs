using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// A cell type that contains a textbox with a dropdown showing a CtrlDropdownSubformQuantity
    /// </summary>
    public class CtrlDGVDropdownQuantityCell : CtrlDGVTextBoxCellWithImage
    {
        /// <summary>
        /// Initializes a new instance of the CtrlDGVDropdownQuantityCell class
        /// </summary>
        public CtrlDGVDropdownQuantityCell()
            : base()
        {
        }

        private Image warningImage = Properties.Resources.Icon_WarningField_16;
        private Image errorImage = Properties.Resources.Icon_RequiredField_16;
        private Image localImage = Properties.Resources.Icon_RequiredField_16;
        /// <summary>
        /// Gets the tooltip to use for the current value
        /// </summary>
        /// <param name="value">The value to get the tooltip for</param>
        /// <returns>The text to show in the tooltip</returns>
        protected override string GetCurrentTooltip(object value)
        {
            // A cell not yet placed in a grid, or one with an out-of-range column index, gets no
            // tooltip and no column lookup.
            if (DataGridView == null || ColumnIndex < 0 || ColumnIndex >= DataGridView.Columns.Count)
            {
                return "";
            }
            // This assumes a CtrlDGVDropdownQuantityColumn. In any other column type the cast
            // yields null and the next line throws.
            CtrlDGVDropdownQuantityColumn column = DataGridView.Columns[ColumnIndex] as CtrlDGVDropdownQuantityColumn;
            return column.OnCurrentTooltipNeeded(this, value);
        }
        /// <summary>
        /// Gets the image to use for the current value
        /// </summary>
        /// <param name="value">The value to get the image for</param>
        /// <returns>The image to show</returns>
        protected override Image GetCurrentImage(object value)
        {
            // Only QuantityUomStruct values can show an icon. Other values, None, and any status
            // not listed below show none.
            if (value is QuantityUomStruct)
            {
                QuantityUomStruct real = (QuantityUomStruct)value;
                if (real.StatusIcon == EnumStatusIcon.None)
                    return null;
                if (real.StatusIcon == EnumStatusIcon.Warning)
                    return warningImage;
                if (real.StatusIcon == EnumStatusIcon.Error)
                    return errorImage;
                if (real.StatusIcon == EnumStatusIcon.Local)
                    return localImage;
            }
            return null;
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
            // A null value is shown as an empty cell. Any other value is shown with its ToString
            // text.
            if (value == null)
                return "";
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

             CtrlDGVDropdownQuantityColumn column = DataGridView.Columns[ColumnIndex] as CtrlDGVDropdownQuantityColumn;
             // The grid creates its editing control from EditType, so this cast matches the type
             // returned there.
             CtrlDropdownHostQuantity control = DataGridView.EditingControl as CtrlDropdownHostQuantity;

            control.HorizontalOffset = -2;
            control.VerticalOffset = 1;
            // The dropdown opens as soon as the editor takes focus.
            control.ShowDropdownOnEntry = true;
            if (column != null)
            {
                control.ItemSourceProperty = column.ItemSourceProperty;
            }
            // The item is looked up on the grid's data-bound row object, using the property named
            // by ItemSourceProperty.
            control.ItemSource = CtrlDropdownHostQuantity.RelatedItemSource.DataGridViewDataBoundObject;
            control.LocationSourceProperty = column.LocationSourceProperty;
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
                return typeof(CtrlDropdownHostQuantity);
            }
        }

        /// <summary>
        /// Returns the normal value type to use for the cell
        /// </summary>
        public override System.Type ValueType
        {
            get
            {
                return typeof(QuantityUomStruct);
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
                // New rows start with a default QuantityUomStruct.
                return new QuantityUomStruct();
            }
        }

    }
}

/*
 * Shows an integer currency id cell as the currency name, maps an edited name back to its id, and
 * rebinds the cell's editing combo box to the sorted currency cache each time editing starts.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.ComponentModel;
using Renrenex.Rapid.Module;


namespace Renrenex.Rapid.Base
{   
    /// <summary>
    /// This class is used to make the combobox datagridview auto populate and fill itself in for editing when it is put into edit mode and reverse the effect when done.
    /// It also allows it to all match up properly in the end.
    /// </summary>
    public class CtrlDGVCurrencyIdCell : CtrlDGVComboBoxCell
    {
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewComboBoxEditingControlWithOverflowTooltips);
            }
        }

        /// <summary>
        /// A null value shows as empty text, and any other non-Int32 value falls through to
        /// ToString.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null)
            {
                return "";
            }
            else if (value is Int32)
            {
                
                // An Int32 id, including the new-row default 0, is turned into text by
                // GetCurrencyName.
                return CurrencyCacheListManager.Instance.GetCurrencyName((Int32?)value);
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Values are stored as Int32 ids, while FormattedValueType makes the grid display and edit
        /// them as strings.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(Int32);
            }
        }

        public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // New rows start with id 0 until a currency is picked.
                return 0;
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue == null)
            {
                return null;
            }
            else
            {
                // A linear search of the whole cache, active or not, for a Description equal to
                // the text. The first match's CurrencyId is returned; a null input or no match
                // gives null.
                foreach (CurrencyCacheObject item in ((GenCurrencyCacheListManager)CurrencyCacheListManager.Instance).Cache)
                {
                    if (item.Description == formattedValue.ToString())
                        return item.CurrencyId;
                }
            }

            return null;
        }
        
        #region Editing Control Methods
        /// <summary>
        /// This function is used to first initialize the editing control when the cell is put into edit mode.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, 
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Base initialization runs first, then the editing control is rebound to a fresh
            // filtered, sorted list.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            DataGridViewComboBoxEditingControlWithOverflowTooltips ctrlgvcbo = 
                                            DataGridView.EditingControl as DataGridViewComboBoxEditingControlWithOverflowTooltips;
            var thelist = new Csla.FilteredBindingList<CurrencyCacheObject>((((GenCurrencyCacheListManager)CurrencyCacheListManager.Instance).Cache), new Csla.FilterProvider(EnumActive.FilterIsActiveShowAll));
            thelist.ApplyFilter("IsActive", false);
            var item = new InPlaceSortedBindingList<CurrencyCacheObject>(thelist);
            item.ApplySort("Description", ListSortDirection.Ascending);
            ctrlgvcbo.DataSource = item;
            ctrlgvcbo.DisplayMember = "Description";
            ctrlgvcbo.ValueMember = "CurrencyId";
            // The current id is selected only when the cell has a value; a null value leaves the
            // combo's own selection.
            if (Value != null)
            {
                ctrlgvcbo.SelectedValue = Value;
            }

        }
        #endregion
    }
}

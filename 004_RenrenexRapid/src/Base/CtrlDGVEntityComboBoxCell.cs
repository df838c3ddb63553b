using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;

namespace Renrenex.Rapid.Base
{

    /// <summary>
    /// A combo box column that has additional functionality to handle
    /// mapping between members and valuemembers, and handles entity
    /// specific info.
    /// </summary>
    public class CtrlDGVEntityComboBoxCell : CtrlDGVComboBoxCell
    {

        /// <summary>
        /// Return the editing control that will be placed over the current cell 
        /// when it is put into editing mode.
        /// </summary>
        public override Type EditType
        {
            get { return typeof(CtrlDGVEntityComboBoxEditingControl); }
        }

        /// <summary>
        /// Convert a formatted value to a parsed value
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The grid's current editing control is cast without a check, so this cell must only
            // be parsed while its own entity combo is hosted.
            CtrlDGVEntityComboBoxEditingControl EditingControl = (CtrlDGVEntityComboBoxEditingControl)DataGridView.EditingControl;
            CtrlDGVEntityComboBoxColumn CB = DataGridView.Columns[ColumnIndex] as CtrlDGVEntityComboBoxColumn;

            if (EditingControl.DataSource is ArrayList)
            {
                ArrayList DataSource = (ArrayList)EditingControl.DataSource;

                ICacheListManager CM = EntityTypeInfo.GetFilteredCacheList(CB.EntityType).CacheListManager;
                PropertyInfo displayMemberProp = CM.ItemType.GetProperty(CM.DisplayMember);
                PropertyInfo valueMemberProp = CM.ItemType.GetProperty(CM.ValueMember);

                // The item is found by display text, so with duplicate names the earliest entry in
                // the list supplies the stored id.
                foreach (object iterObj in DataSource)
                {
                    object testFormatValue = displayMemberProp.GetValue(iterObj, null);
                    if (formattedValue.Equals(testFormatValue))
                    {

                        return valueMemberProp.GetValue(iterObj, null);
                    }
                }

                // If no item matches, a Nullable column stores null and any other column stores 0.
                if (CB.Nullable) return null;
                else return 0;
            }
            else if (EditingControl.DataSource is IDisplayDataSource)
            {
                IDisplayDataSource IDDS = EditingControl.DataSource as IDisplayDataSource;
                foreach (object iterObj in IDDS)
                {
                    IDisplayObject iterObjN = iterObj as IDisplayObject;
                    if (iterObjN.Name == (formattedValue as string))
                    {
                        return iterObjN.IdObject;
                    }
                }

                if (CB.Nullable) return null;
                else return 0;
            }
            else
            {
                return 1;
            }

        }

        /// <summary>
        /// Set up how the editing control will look by setting its datasource
        /// and entity type. Refresh the data source
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            CtrlDGVEntityComboBoxEditingControl EditingControl = DataGridView.EditingControl as CtrlDGVEntityComboBoxEditingControl;
            CtrlDGVEntityComboBoxColumn CB = DataGridView.Columns[ColumnIndex] as CtrlDGVEntityComboBoxColumn;

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // Clearing DataSource makes RefreshDataSource skip list reuse, so every edit session
            // binds a freshly built list.
            EditingControl.DataSource = null;

            // These settings must be copied before the refresh, because the refresh reads them to
            // decide on the blank and add-new items.
            EditingControl.EntityType = CB.EntityType;
            EditingControl.Nullable = CB.Nullable;
            EditingControl.HasAddNew = CB.HasAddNew;

            EditingControl.RefreshDataSource();

            // With a null value, the selection is left as the new binding sets it.
            if (Value != null)
                EditingControl.SelectedValue = Value;
        }
    }

}

/*
 * Supplies a DataGridView column whose cells edit container numbers through a CtrlContainerNumbers
 * control. The column holds a SalesOrder. When a cell starts editing, it copies three things into
 * the editing control: that order, the cell's text and the current row's ship line. The editing
 * control then opens its dropdown on entry.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class CtrlDGVContainerNumbers : DataGridViewColumn
    {
        /// <summary>
        /// Sales order that InitializeEditingControl reads each time a cell of this column begins
        /// editing, so a new value takes effect from the next edit.
        /// </summary>
        Renrenex.Rapid.Module.SalesOrder _SO;

        public CtrlDGVContainerNumbers()
            : base(new CtrlDGVContainerNumbersCell())
        {

        }

        [System.ComponentModel.Bindable(true)]
        public Renrenex.Rapid.Module.SalesOrder SO
        {
            get { return _SO; }
            set { _SO = value; }

        }

        /// <summary>
        /// Setting a template runs the type check below; a null value skips the check and goes
        /// straight to the base.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Ensure that the cell used for the template is a CtrlDGVContainerNumbersCell.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(CtrlDGVContainerNumbersCell)))
                {
                    throw new InvalidCastException("Must be a CtrlDGVDropdownContainerNumberCell");
                }
                base.CellTemplate = value;

            }
        }


    }


    public class CtrlDGVContainerNumbersCell : Renrenex.Rapid.Base.CtrlDGVTextBoxCell
    {
        public CtrlDGVContainerNumbersCell()
            : base()
        { }

        public override void InitializeEditingControl(int rowIndex,
    object initialFormattedValue,
    DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            CtrlContainerNumbers ctl =
                DataGridView.EditingControl as CtrlContainerNumbers;
            // Set the value of the editing control to the current cell value.            
            ctl.HorizontalOffset = -2;
            ctl.VerticalOffset = 1;
            ctl.ShowDropdownOnEntry = true;
            ctl.Text = Convert.ToString(Value);
            ctl.SO = ((CtrlDGVContainerNumbers)this.DataGridView.Columns[this.ColumnIndex]).SO;
            // A current row bound to anything other than a SalesOrderShipLine makes this cast
            // throw InvalidCastException.
            ctl.ShipLine = (Renrenex.Rapid.Module.SalesOrderShipLine)DataGridView.CurrentRow.DataBoundItem;
        }

        /// <summary>
        /// The grid creates an instance of this type as its editing control, which is what lets
        /// InitializeEditingControl treat EditingControl as a CtrlContainerNumbers.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(CtrlContainerNumbers);
            }
        }
    }
}

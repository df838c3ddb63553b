/*
 * Provides a grid cell editor for container numbers: a dropdown host that also implements the
 * DataGridView editing-control contract. Every instance shares one static dropdown subform. A
 * sales order and ship line can be attached, but nothing here reads them beyond their accessors.
 * On validation, the typed text is written back to the grid's current cell, and the cell is marked
 * dirty only when it differs from the bound ship line's value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    [System.ComponentModel.DefaultBindingProperty("Text")]
    public class CtrlContainerNumbers : CtrlDropdownHost, IDataGridViewEditingControl
    {
        /// <summary>
        /// These are plain storage, set one at a time through the properties or together through
        /// SetSOAndShipLine.
        /// </summary>
        SalesOrder _SO;
        SalesOrderShipLine _ShipLine;

        public CtrlContainerNumbers()
        {
            // Every instance reuses the same static subform, so any state the dropdown holds is
            // shared by all container-number editors.
            Subform = subform;
        }

        /// <summary>
        /// Static field initializers run before any instance constructor, so this is non-null when
        /// the constructor assigns it.
        /// </summary>
        private static CtrlDropdownSubformContainerNumbers subform = new CtrlDropdownSubformContainerNumbers();

        public SalesOrder SO
        {
            get
            {
                return _SO;
            }
            set
            {
                _SO = value;
            }
        }

        public SalesOrderShipLine ShipLine
        {
            get
            {
                return _ShipLine;
            }
            set
            {
                _ShipLine = value;
            }
        }

        public void SetSOAndShipLine(SalesOrder SO, SalesOrderShipLine ShipLine)
        {
            _SO = SO;
            _ShipLine = ShipLine;
        }

        #region IDataGridEditingControl Members
        /// <summary>
        /// The style goes onto both the host and its inner textBox; the typed text is drawn by the
        /// textBox, which would otherwise keep its own font and colours.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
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
                return Text;
            }
            set
            {
                // A null value throws here, because ToString is called directly on it.
                Text = value.ToString();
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

        protected bool valueChanged = false;
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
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
        /// The context is ignored, so the same raw text is returned whether the grid is formatting,
        /// parsing or committing.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// When selectAll is false, the existing caret and selection are left as they are.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                textBox.SelectAll();
            }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // Returning false tells the grid not to move or resize the editor when its value
                // changes.
                return false;
            }
        }
        #endregion

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            // With no grid or no current cell, there is nowhere to write the text.
            if ((EditingControlDataGridView == null) || (EditingControlDataGridView.CurrentCell == null))
            {
                return;
            }
            // An unbound row, such as the new-row placeholder, has no ship line to compare
            // against, so the text is always written and the cell marked dirty.
            if ((EditingControlDataGridView.CurrentRow == null) || (EditingControlDataGridView.CurrentRow.DataBoundItem == null))
            {
                EditingControlDataGridView.CurrentCell.Value = Text;
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
                return;
            }
            // The cast assumes every bound row is a SalesOrderShipLine; any other type throws
            // InvalidCastException.
            SalesOrderShipLine el = (SalesOrderShipLine)EditingControlDataGridView.CurrentRow.DataBoundItem;
            // Matching text, for example "A1" equal to ContainerNumbersString "A1", leaves the
            // cell untouched, so a bound row is not flagged as edited without a real change.
            if (Text != el.ContainerNumbersString)
            {
                EditingControlDataGridView.CurrentCell.Value = Text;
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

        /// <summary>
        /// This only sets the control's Name, inside a suspended layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // CtrlContainerNumbers
            // 
            Name = "CtrlContainerNumbers";
            ResumeLayout(false);

        }
    }
}

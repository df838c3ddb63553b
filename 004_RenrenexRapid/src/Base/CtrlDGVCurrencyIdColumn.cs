using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Renrenex.Rapid.Module;
using log4net;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// This class is used for populating and displaying the combobox that is used when editing a cell in a datagridview.
    /// </summary>
    public class CtrlDGVCurrencyIdColumn : DataGridViewComboBoxColumn
    {
        protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public CtrlDGVCurrencyIdColumn()
            : base()
        {
            // The cell supplies the currency lookup and parsing, and the setter below rejects any
            // other cell type.
            this.CellTemplate = new CtrlDGVCurrencyIdCell();
            // Cells show as plain text. The drop-down only appears in the editing control.
            this.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.DisplayStyleForCurrentCellOnly = true;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoComplete = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null is passed through, and so is the base class's own cell, which its constructor
                // sets before this one replaces it; any other cell type is refused.
                if (value != null && !(value is CtrlDGVCurrencyIdCell) && base.CellTemplate != null)
                {
                    throw new InvalidCastException("Value provided for CellTemplate must be of type CtrlDGVCurrencyIdCell or derive from it.");
                }
                base.CellTemplate = value;
            }
        }
    }
}

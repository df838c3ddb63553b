using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// A column type that contains cells that contain a textbox with a dropdown showing a CtrlDropdownSubform
    /// </summary>
    public class CtrlDGVDropdownQuantityColumn : DataGridViewColumn
    {
        /// <summary>
        /// Initializes a new instance of the CtrlDGVDropdownQuantityColumn class
        /// </summary>
        public CtrlDGVDropdownQuantityColumn() : base(new CtrlDGVDropdownQuantityCell())
        {
            // The shared style is assigned only outside design mode.
            if (!BaseUserControl.DesignMode)
            {
                this.DefaultCellStyle = DropdownQuantityCellStyle;
            }
        }

        /// <summary>
        /// It is created on first access and then reused for every quantity column built at
        /// runtime.
        /// </summary>
        private static DataGridViewCellStyle _DropdownQuantityCellStyle = null;
        /// <summary>
        /// Cell style used for every new Quantity dropdown column
        /// </summary>
        public static DataGridViewCellStyle DropdownQuantityCellStyle
        {
            get
            {
                if (_DropdownQuantityCellStyle == null)
                {
                    InitDropdownQuantityCellStyle();
                }
                return _DropdownQuantityCellStyle;
            }
        }
        private static void InitDropdownQuantityCellStyle()
        {
            _DropdownQuantityCellStyle = new DataGridViewCellStyle();
            _DropdownQuantityCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private string _LocationSourceProperty = "";
        /// <summary>
        /// Gets or sets the name of the property of the irow object currently attached to the grid that defines the source of the location lookup
        /// </summary>
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string LocationSourceProperty
        {
            get { return _LocationSourceProperty; }
            set { _LocationSourceProperty = value; }
        }

        /// <summary>
        /// The initializer must keep matching DefaultValue, or the designer treats the default as a
        /// changed value and writes it out.
        /// </summary>
        private string _ItemSourceProperty = "ProdId";
        /// <summary>
        /// Gets or sets the name of the property of the irow object currently attached to the grid that defines the source of the item lookup
        /// </summary>
        [DefaultValue("ProdId")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ItemSourceProperty
        {
            get { return _ItemSourceProperty; }
            set { _ItemSourceProperty = value; }
        }

        /// <summary>
        /// Gets or sets the column's cell template which is cloned when creating new cells.
        /// </summary>
        /// <remarks>CtrlDGVDropdownQuantityColumn supports only CtrlDGVDropdownQuantityCell</remarks>
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Null passes this check and is handed on to the base.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(CtrlDGVDropdownQuantityCell)))
                {
                    throw new InvalidCastException("Must be a CtrlDGVDropdownQuantityCell");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// Gets or sets the style of cells attached to this column
        /// </summary>
        /// <remarks>The alignment is forced to MiddleRight</remarks>
        public override DataGridViewCellStyle DefaultCellStyle
        {
            get { return base.DefaultCellStyle; }
            set
            {
                // The caller's style object is modified in place, and a null style throws here.
                value.Alignment = DataGridViewContentAlignment.MiddleRight;
                base.DefaultCellStyle = value;
            }
        }

        public delegate void CurrentTooltipNeededHandler(object sender, CurrentTooltipNeededEventArgs args);
        public class CurrentTooltipNeededEventArgs : EventArgs
        {
            public object Value { get; set; }
            public string Tooltip { get; set; }
        }
        /// <summary>
        /// Fires when the tooltip for a cell in this column is needed.
        /// </summary>
        public event CurrentTooltipNeededHandler CurrentTooltipNeeded;
        /// <summary>
        /// With no subscribers this returns an empty string. If the subscribers never set Tooltip,
        /// it returns null.
        /// </summary>
        internal string OnCurrentTooltipNeeded(object sender, object value)
        {
            if (CurrentTooltipNeeded == null)
                return String.Empty;

            CurrentTooltipNeededEventArgs args = new CurrentTooltipNeededEventArgs();
            args.Value = value;

            // All subscribers share one args object, so the last one to set Tooltip decides the
            // text.
            CurrentTooltipNeeded(sender, args);

            return args.Tooltip;
        }
    }
}

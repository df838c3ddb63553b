using System;
using System.Windows.Forms;
using System.Drawing;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Overrides with custom dropdown and tooltips when items overflow horizontally.
    /// </summary>
    public class DataGridViewComboBoxEditingControlWithOverflowTooltips : DataGridViewComboBoxEditingControl, IComboBoxDropdownWindowParent
    {
        /// <summary>
        /// Width in pixels reserved for the dropdown's vertical scrollbar when judging whether item
        /// text overflows.
        /// </summary>
        private const int SCROLLBAR_BUFFER_WIDTH = 18;

        private System.ComponentModel.IContainer components;

        private ComboBoxDropdownWindow dropdownWindow;
        private ToolTip overflowTooltip;

        /// <summary>
        /// Ctor.
        /// </summary>
        public DataGridViewComboBoxEditingControlWithOverflowTooltips()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            InitializeComponent();
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            overflowTooltip = new System.Windows.Forms.ToolTip(components);
        }

        #region Event Overrides

        /// <summary>
        /// Hides the combo's dropdown and replaces it with a parented separate
        /// window instead.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The wrapper exists only while the list is open, and other members treat a non-null
            // field as meaning the dropdown is open.
            dropdownWindow = new ComboBoxDropdownWindow(this);
        }

        /// <summary>
        /// Release grip on dropdown window.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            // Releasing the wrapped handle and clearing the field stops later selection changes
            // from positioning tooltips.
            dropdownWindow.ReleaseHandle();
            dropdownWindow = null;
            base.OnDropDownClosed(e);

            // Hides any tooltip that was left showing over the list that just closed.
            UpdateOverflowTooltip(-1, Rectangle.Empty, true);
        }

        /// <summary>
        /// Sets the overflow tooltip if a given item has an overflow. It will float it
        /// below the selected items.
        /// </summary>
        /// <param name="selectedItem">Index of the currently selected item</param>
        /// <param name="selectedItemRectangle">Rectangle describing the selected item
        /// in the combo-window's coordinates (deviceRectangle of ComboBoxDropdownWindow)</param>
        /// <param name="forceHide">Force hide of the tooltip (for event trigger on dropdown close)</param>
        public void UpdateOverflowTooltip(int selectedItem, Rectangle selectedItemRectangle, bool forceHide)
        {
            // No dropdown to show a tooltip over
            if (selectedItem < 0 || forceHide)
            {
                overflowTooltip.Hide(this);
                return;
            }

            // selectedItem must be a valid index into Items.
            string dropdownString = this.Items[selectedItem].ToString();

            // Gets the size of the dropdown text if it were to be rendered horizontally.
            Size renderedTextSize = TextRenderer.MeasureText(dropdownString , this.Font);

            // Get the selected item rectangle in the combobox parent's coordinates                                                                                                                                                                               
            Rectangle selectedRectangle = this.RectangleToClient(selectedItemRectangle);

            // For example, a control 150 px wide shows the tooltip for any item whose text is
            // wider than 132 px.
            if (renderedTextSize.Width > this.Width - SCROLLBAR_BUFFER_WIDTH && dropdownWindow != null)
            {
                // Y is offset by one text height, so the tooltip sits just under the hovered item.
                overflowTooltip.Show(this.Items[selectedItem].ToString(), this,
                        new Point(selectedRectangle.X, selectedRectangle.Y + renderedTextSize.Height));
            }
            // Make sure not to show any tooltip (if already exist)
            else
            {
                overflowTooltip.Hide(this);
            }
        }

        /// <summary>
        /// Updates the tooltip (if any) when the selected item has changed.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Need to check if the dropwdown window is actually open first
            // in case this event was raised from holding up/down keys
            if (dropdownWindow != null)
            {
                // Only reached while the list is open, so arrow keys on a closed combo never raise
                // a tooltip.
                int selectedIndex = SelectedIndex;
                UpdateOverflowTooltip(selectedIndex,
                                        dropdownWindow.GetSelectedRectangle(selectedIndex),
                                        false);
            }
        }

        #endregion
    }

}

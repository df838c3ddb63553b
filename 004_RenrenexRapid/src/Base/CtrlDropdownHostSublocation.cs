/*
 * A Windows Forms dropdown host for sublocations that binds through Text rather than Value and
 * also works as a DataGridView editing control. All instances share one lazily created static
 * subform, which a control claims before forwarding navigation keys to it. Besides the related
 * item id, it reads a location id from a second property of the same bound object or grid row,
 * chosen by the same ItemSource setting. Every text change filters the subform, flags the value as
 * changed and marks the grid cell dirty; the control does no cache lookup and holds no data source
 * subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csla;
using Renrenex.Rapid.Module;


namespace Renrenex.Rapid.Base
{
    [DefaultBindingProperty("Text")]
    public class CtrlDropdownHostSublocation : CtrlDropdownHost, IDataGridViewEditingControl
    {
        /// <summary>
        /// One subform shared by all instances of this control, created on the first read of
        /// MySubform.
        /// </summary>
        private static CtrlDropdownSubformSublocation mySubform;

        /// <summary>
        /// Property name read through Utilities.CallByName to get the related item id.
        /// </summary>
        private string _ItemSourceProperty = "ProdId";
        /// <summary>
        /// Property name read the same way to get the location id behind AssociatedLocationId.
        /// </summary>
        private string _LocationSourceProperty = "LocationId";
        private RelatedItemSource _ItemSource = RelatedItemSource.DataBindingsBindingSource;
        public enum RelatedItemSource
        {
            DataBindingsBindingSource = 1,
            DataGridViewDataBoundObject = 2
        }
        protected DataGridView dataGridView;
        protected int rowIndex;
        /// <summary>
        /// Set on every text change and reset by the grid through EditingControlValueChanged.
        /// </summary>
        protected bool valueChanged;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Constructor
        /// </summary>
        public CtrlDropdownHostSublocation()
        {
            InitializeComponent();
            this.textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyPress += this.textBox_KeyPress;
            textBox.ConvertEnterToTab = false;
            if (!BaseUserControl.DesignMode)
            {
                // The shared subform is not created or attached in the designer.
                this.Subform = MySubform;
            }
        }

        private static CtrlDropdownSubformSublocation MySubform
        {
            get
            {
                if (mySubform == null)
                {
                    mySubform = new CtrlDropdownSubformSublocation();
                }
                return mySubform;
            }
        }

        /// <summary>
        /// Property specifing which property to return id from in the <c>Source</c> Item.
        /// </summary>
        public string ItemSourceProperty
        {
            get { return this._ItemSourceProperty; }
            set { this._ItemSourceProperty = value; }
        }

        /// <summary>
        /// Property specifing which property to return id from in the <c>Source</c> Item.
        /// </summary>
        public string LocationSourceProperty
        {
            get { return this._LocationSourceProperty; }
            set { this._LocationSourceProperty = value; }
        }

        /// <summary>
        /// Where to get the id of the item to get a list of related items for (e.g. all locations product X can be to/from).
        /// </summary>
        /// <remarks>
        /// If <c>Default</c> and IPropertyInfo is not available,
        /// there are no highlighted items.
        /// </remarks>
        public RelatedItemSource ItemSource
        {
            get { return _ItemSource; }
            set
            {
                _ItemSource = value;

            }
        }

        /// <summary>
        /// Reads from the first binding's BindingSource.DataSource. It returns null for a missing
        /// property name, no binding, a source that is not a BindingSource, a null data source, a
        /// value that is not an int, or any exception.
        /// </summary>
        private int? GetItemIdFromDataSource()
        {
            try
            {
                if (ItemSourceProperty == null || this.DataBindings == null ||
                    this.DataBindings.Count == 0 || (!(this.DataBindings[0].DataSource is System.Windows.Forms.BindingSource)))
                    return null;

                object obj = ((BindingSource)this.DataBindings[0].DataSource).DataSource;

                if (obj == null)
                    return null;

                // Look for a direct property
                return Utilities.CallByName(obj, ItemSourceProperty, CallType.Get) as int?;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same checks as the item lookup, but it reads LocationSourceProperty, so both ids come
        /// from the same bound object.
        /// </summary>
        private int? GetLocationIdFromDataSource()
        {
            try
            {
                if (LocationSourceProperty == null || this.DataBindings == null ||
                    this.DataBindings.Count == 0 || (!(this.DataBindings[0].DataSource is System.Windows.Forms.BindingSource)))
                    return null;

                object obj = ((BindingSource)this.DataBindings[0].DataSource).DataSource;

                if (obj == null)
                    return null;

                // Look for a direct property
                return Utilities.CallByName(obj, LocationSourceProperty, CallType.Get) as int?;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the current grid row's DataBoundItem and returns null when there is no grid, no
        /// current row, no bound item or no property name.
        /// </summary>
        private int? GetItemIdFromDGV()
        {
            try
            {
                if (dataGridView == null || dataGridView.CurrentRow == null ||
                    dataGridView.CurrentRow.DataBoundItem == null || ItemSourceProperty == null)
                    return null;

                object obj = dataGridView.CurrentRow.DataBoundItem;

                // Look for a direct property
                return Utilities.CallByName(obj, ItemSourceProperty, CallType.Get) as int?;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Location counterpart of GetItemIdFromDGV, with the same null cases.
        /// </summary>
        private int? GetLocationIdFromDGV()
        {
            try
            {
                if (dataGridView == null || dataGridView.CurrentRow == null ||
                    dataGridView.CurrentRow.DataBoundItem == null || LocationSourceProperty == null)
                    return null;

                object obj = dataGridView.CurrentRow.DataBoundItem;

                // Look for a direct property
                return Utilities.CallByName(obj, LocationSourceProperty, CallType.Get) as int?;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Outside a grid, DataGridViewDataBoundObject yields null.
        /// </summary>
        internal int? AssociatedItem
        {
            get
            {
                switch (this.ItemSource)
                {
                    case RelatedItemSource.DataBindingsBindingSource:
                        return GetItemIdFromDataSource();

                    case RelatedItemSource.DataGridViewDataBoundObject:
                        return GetItemIdFromDGV();

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Follows the same ItemSource setting as AssociatedItem, so the item id and location id
        /// are always read from the same kind of source.
        /// </summary>
        internal int? AssociatedLocationId
        {
            get
            {
                switch (this.ItemSource)
                {
                    case RelatedItemSource.DataBindingsBindingSource:
                        return GetLocationIdFromDataSource();

                    case RelatedItemSource.DataGridViewDataBoundObject:
                        return GetLocationIdFromDGV();

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Returns null on sucess, a string value on failure,
        /// as to what the display *should* be.
        /// </summary>
        /// <param name="value">Value as returned by Id property.</param>
        protected virtual string DoCheckDefaultValue(object value)
        {
            // Returns an empty string for every value.
            return "";
        }

        /// <summary>
        /// Only calls the base handler.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ((CtrlDropdownSubformSublocation)this.Subform).OnMouseWheelPublic(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // The subform is shared, so the control that receives a key claims it before
            // forwarding the key.
            if (this.Subform.Host != this)
                this.Subform.SetHost(this);
            // Up, Down, PageUp and PageDown move the subform selection, and returning true
            // consumes the key.
            if (keyData.Equals(Keys.Up))
            {
                ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectUp();
                return true;
            }
            else if (keyData.Equals(Keys.Down))
            {
                ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectDown();
                return true;
            }
            else if (keyData.Equals(Keys.Tab))
            {
                // Tab commits null for empty text and otherwise always commits the current entry,
                // then lets base processing move focus.
                if (textBox.Text == "")
                {
                    ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectNull();
                }
                else
                {
                    ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectCurrent();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData.Equals(Keys.Return))
            {
                // Return commits like Tab and writes the value at once, before the search it
                // starts reads it. The queued Tab moves focus after this method returns, and
                // returning true stops Return from going further.
                if (textBox.Text == "")
                {
                    ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectNull();
                }
                else
                {
                    ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectCurrent();
                }
                SendKeys.Send("\t");
                OnEnterPressedForceDatabinding();
                return true;
            }
            else if (keyData.Equals(Keys.PageUp))
            {
                ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectPageUp();
                return true;
            }
            else if (keyData.Equals(Keys.PageDown))
            {
                ((CtrlDropdownSubformSublocation)this.Subform).HandlerSelectPageDown();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Every text change counts as an edit, including text set through
        /// EditingControlFormattedValue.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Enforce any restrictions in the subform.
            Subform.UpdateFromText(textBox.Text);
            valueChanged = true;
            if (this.EditingControlDataGridView != null)
            {
                // Marks the cell dirty so the grid commits the new text.
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
        #region IDataGridViewEditingControl

        /// <summary>
        /// Styles both the control and its inner text box so the editor matches the grid cell.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.textBox.Font = dataGridViewCellStyle.Font;
            this.textBox.ForeColor = dataGridViewCellStyle.ForeColor;
            this.textBox.BackColor = dataGridViewCellStyle.BackColor;
        }

        public DataGridView EditingControlDataGridView
        {
            get { return this.dataGridView; }
            set { this.dataGridView = value; }
        }

        public object EditingControlFormattedValue
        {
            // The formatted value is the text itself, which matches the Text binding property.
            get { return this.Text; }
            // A null or non-string value becomes "", which clears the text and so also counts as a
            // change.
            set { this.Text = value as string ?? ""; }
        }

        public int EditingControlRowIndex
        {
            get { return this.rowIndex; }
            set { this.rowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return BaseEditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
        }

        public Cursor EditingPanelCursor
        {
            get { return this.Cursor; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Focuses the inner text box so that typing goes straight into it.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                this.textBox.SelectAll();
            }
            textBox.Focus();
        }

        /// <summary>
        /// False: the grid keeps the editor in place when the value changes.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }
        #endregion
        #region Designer Generated
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtrlDropdownHostSublocation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CtrlDropdownHostSublocation";
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * A Windows Forms dropdown host for picking a location id, usable both as a bound control and as a
 * DataGridView editing control. All instances share one lazily created static subform, which each
 * instance claims as host before it forwards navigation keys to it. Typing filters the subform,
 * and clearing the text sets Value to NullValue. A change of Value marks the grid cell dirty
 * unless it only moves between null representations. Display text comes from the location cache
 * through GetDisplay, and on load the control subscribes to cache updates from the location data
 * source manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csla;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    [DefaultBindingProperty("Value")]
    public class CtrlDropdownHostLocation : CtrlDropdownHost, IDropdownDisplayer, IDataGridViewEditingControl
    {
        /// <summary>
        /// One subform shared by every instance of this control in the process, created on first
        /// use of MySubform and never replaced.
        /// </summary>
        private static CtrlDropdownSubformLocation mySubform;
        /// <summary>
        /// Name of the property read through Utilities.CallByName on the bound object to get the
        /// related item id.
        /// </summary>
        private string _ItemSourceProperty = "ProdId";
        private bool _AllowSpecialLocations = false;
        private RelatedItemSource _ItemSource = RelatedItemSource.DataBindingsBindingSource;
        public enum RelatedItemSource
        {
            DataBindingsBindingSource = 1,
            DataGridViewDataBoundObject = 2
        }
        /// <summary>
        /// Value written to Value when the text box is cleared, and passed to
        /// SwitchingBetweenNullRepresentations as the null form to compare against.
        /// </summary>
        private object _NullValue = null;
        /// <summary>
        /// Set in OnLoad and replaced on every UpdateDataSource call; only the current manager
        /// holds this control's subscription.
        /// </summary>
        private IDisplayDataSourceManager displayDataSourceManager;
        protected DataGridView dataGridView;
        protected int rowIndex;
        /// <summary>
        /// Set only when Value takes a new, non-null-switching value; the grid reads and resets it
        /// through EditingControlValueChanged.
        /// </summary>
        protected bool editingControlValueChanged;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Constructor
        /// </summary>
        public CtrlDropdownHostLocation()
        {
            InitializeComponent();
            this.textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyPress += this.textBox_KeyPress;
            base.Disposed += new EventHandler(CtrlDropdownHostLocation_Disposed);
            // Registers this control as its own IDropdownDisplayer, so display text comes from
            // GetDisplay and GetDisplayOrNull below.
            this.Displayer = this;
            textBox.ConvertEnterToTab = false;
            // The shared subform is not created or attached in the designer.
            if (!BaseUserControl.DesignMode)
            {
                this.Subform = MySubform;
            }
        }


        /// <summary>
        /// Creates the subform on the first call and returns the same instance afterwards.
        /// </summary>
        private static CtrlDropdownSubformLocation MySubform
        {
            get
            {
                if (mySubform == null)
                {
                    mySubform = new CtrlDropdownSubformLocation();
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
        /// Whether or not "special locations" can be selected.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowSpecialLocations
        {
            get { return _AllowSpecialLocations; }
            set
            {
                _AllowSpecialLocations = value;
                
            }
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
        /// Reads the id from the first data binding's BindingSource.DataSource. It returns null
        /// when there is no property name, no binding, a source that is not a BindingSource, a null
        /// data source, or a property value that is not an int, and also when the lookup throws.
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
        /// Same lookup against the grid's current row's DataBoundItem; it yields null unless the
        /// control is hosted in a grid that has a bound current row.
        /// </summary>
        private int? GetItemIdFromDGV()
        {
            try
            {
                if (dataGridView == null || dataGridView.CurrentRow == null ||
                    dataGridView.CurrentRow.DataBoundItem == null)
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
        /// Chooses the lookup by ItemSource. With DataGridViewDataBoundObject but no hosting grid,
        /// the result is null.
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
        /// Returns null on sucess, a string value on failure,
        /// as to what the display *should* be.
        /// </summary>
        /// <param name="value">Value as returned by Id property.</param>
        protected virtual string DoCheckDefaultValue(object value)
        {
            // Maps id 0 to an empty string, so GetDisplay shows a blank instead of "0". Every
            // other value, including null, gives null, which means no substitute display.
            if ((value as int?) == 0)
            {
                return "";
            }
            else
            {
                return null;
            }
        }

        [DefaultValue(null)]
        public object NullValue
        {
            get
            {
                return _NullValue;
            }
            set
            {
                _NullValue = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!BaseUserControl.DesignMode)
            {
                displayDataSourceManager = EntityTypeInfo.GetDataSourceManager(EnumEntities.Enum.Location);
                UpdateDataSource();
            }
        }

        #region Datagridview
        [Bindable(true)]
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Equal values return early, so setting the same value again neither flags a
                // change nor dirties the cell.
                if (!object.Equals(base.Value, value))
                {
                    // Computed before base.Value is replaced, since the comparison needs the
                    // incoming value; a move between null forms is stored but not reported to the
                    // grid.
                    bool switched = SwitchingBetweenNullRepresentations(value, NullValue);
                    base.Value = value;
                    if (!switched)
                    {
                        editingControlValueChanged = true;
                        if (this.EditingControlDataGridView != null)
                        {
                            // Tells the grid the cell is dirty so that it commits the new value.
                            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Returns "" in design mode or for a non-int value, then a cached location name, then the
        /// DoCheckDefaultValue substitute, then the raw number. For example, id 42 missing from the
        /// cache gives "42", and id 0 missing gives "".
        /// </summary>
        public string GetDisplay(object value)
        {
            if (DesignMode)
            {
                return "";
            }

            int? id = value as int?;

            if (!id.HasValue)
                return "";


            LocationCacheObject obj = ((GenLocationCacheListManager)LocationCacheListManager.Instance).GetObject(id.Value);
            if (obj != null)
            {
                return obj.Name;
            }

            string defaultstr = DoCheckDefaultValue(value);
            if (defaultstr != null)
                return defaultstr;

            return value.ToString();
        }

        /// <summary>
        /// Uses the same cache lookup but returns null for design mode, non-int values and cache
        /// misses, so callers can tell an unknown id from a known name.
        /// </summary>
        public string GetDisplayOrNull(object value)
        {
            if (DesignMode)
                return null;

            int? id = value as int?;

            if (!id.HasValue)
                return null;

            LocationCacheObject obj = ((GenLocationCacheListManager)LocationCacheListManager.Instance).GetObject(id.Value);
            if (obj != null)
            {
                return obj.Name;
            }

            return null;
        }


        /// <summary>
        /// Unsubscribes from change events of the current data source, and subscribes to them for any
        /// new ones.
        /// </summary>
        public void UpdateDataSource()
        {
            // The old manager is unsubscribed before the field is replaced, so repeated calls
            // don't leave extra subscriptions behind.
            if (displayDataSourceManager != null)
                displayDataSourceManager.Unsubscribe(displayDataSourceManager_CacheUpdatedEvent);

            displayDataSourceManager = EntityTypeInfo.GetDataSourceManager(EnumEntities.Enum.Location);
            displayDataSourceManager.WeakSubscribe(displayDataSourceManager_CacheUpdatedEvent);

        }


        delegate void RefreshItems_Callback();

        /// <summary>
        /// Each cache update runs UpdateDataSource again, which fetches the manager anew and moves
        /// the subscription to it.
        /// </summary>
        private void displayDataSourceManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
            UpdateDataSource();
        }

        /// <summary>
        /// The subform is shared and outlives this control, so it is hidden rather than disposed
        /// here.
        /// </summary>
        private void CtrlDropdownHostLocation_Disposed(object sender, EventArgs e)
        {
            if (this.Subform != null)
                this.Subform.Visible = false;
        }

        /// <summary>
        /// Forwards wheel scrolling to the shared subform's list after normal handling.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ((CtrlDropdownSubformLocation)this.Subform).OnMouseWheelPublic(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // The subform is shared, so the control that receives a key claims it before any
            // handler runs; otherwise selections would go to another host.
            if (this.Subform.Host != this)
                this.Subform.SetHost(this);
            // Up, Down, PageUp and PageDown move the subform selection, and returning true keeps
            // the key from reaching the text box.
            if (keyData.Equals(Keys.Up))
            {
                ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectUp();
                return true;
            }
            else if (keyData.Equals(Keys.Down))
            {
                ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectDown();
                return true;
            }
            else if (keyData.Equals(Keys.Tab))
            {
                // Tab commits null for empty text. Otherwise it commits the current subform entry
                // unless a link is selected, and then lets base processing move focus.
                if (textBox.Text == "")
                {
                    ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectNull();
                }
                else if (!((CtrlDropdownSubformLocation)this.Subform).LinkIsSelected)
                {
                    ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectCurrent();
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData.Equals(Keys.Return))
            {
                // Return commits the same way as Tab and writes the value at once, before the
                // search it starts reads it. SendKeys queues a Tab that is processed after this
                // method returns, and returning true stops Return from going further.
                if (textBox.Text == "")
                {
                    ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectNull();
                }
                else
                {
                    ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectCurrent();
                }
                SendKeys.Send("\t");
                OnEnterPressedForceDatabinding();
                return true;
            }
            else if (keyData.Equals(Keys.PageUp))
            {
                ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectPageUp();
                return true;
            }
            else if (keyData.Equals(Keys.PageDown))
            {
                ((CtrlDropdownSubformLocation)this.Subform).HandlerSelectPageDown();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Value is reset to NullValue before the subform filters on the empty text, so the cleared
        /// state is already in place when the list updates.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (textBox.Text == "")
            {
                this.Value = NullValue;
            }
            Subform.UpdateFromText(textBox.Text);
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

        /// <summary>
        /// The formatted value is the raw Value, the id, not a display string.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get { return Value; }
            set { Value = value; }
        }

        public int EditingControlRowIndex
        {
            get { return this.rowIndex; }
            set { this.rowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return editingControlValueChanged; }
            set { editingControlValueChanged = value; }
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
        /// Focuses the inner text box so that typing goes straight into the search text.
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
        /// False: the grid keeps the editor where it is when the value changes.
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
            // CtrlDropdownHostLocation
            // 
            this.Name = "CtrlDropdownHostLocation";
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * Text boxes built on CtrlDropdownHost, each paired with a dropdown form (Subform) that edits its
 * value: a date box, a date-range box, a quantity box with units and stock, and two multi-select
 * check lists. The hosts hold the value and its display text. The dropdowns read the host when
 * opened (InitializeFromHost) and write back through the host's setters or SetTicked, which
 * refresh the text and raise change events. The date and quantity boxes share one static dropdown
 * among all their instances, so each checks Subform.Host before pushing text into it; the other
 * hosts own their dropdown and dispose it with themselves. Boolean filling flags in the dropdowns
 * stop their own programmatic updates from echoing back into the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Csla;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Date box with a calendar dropdown (CtrlDate). The date is its text, so it binds through
    /// Text; it also edits date cells of the grids.
    /// </summary>
    [DefaultBindingProperty("Text")]
    public class CtrlDropdownHostDate : CtrlDropdownHost, IDataGridViewEditingControl
    {
        /// <summary>
        /// Static, so every date box holds the same calendar; which box it serves at the moment is
        /// tracked by its Host.
        /// </summary>
        private static CtrlDate mySubform;

        /// <summary>
        /// Set by the grid through EditingControlDataGridView; it stays null when the box sits on a
        /// form, and then no dirty-cell notification is sent.
        /// </summary>
        private DataGridView dataGridView;
        private int rowIndex;
        /// <summary>
        /// Set on any text change, then read and reset by the grid through
        /// EditingControlValueChanged.
        /// </summary>
        private bool valueChanged;

        public CtrlDropdownHostDate()
        {
            textBox.KeyPress += textBox_KeyPress;
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            // In the designer no calendar is assigned, so the Subform null checks below skip the
            // dropdown.
            if (!BaseUserControl.DesignMode)
            {
                Subform = MySubform;
            }
        }

        /// <summary>
        /// One calendar serves all date boxes, created on first use.
        /// </summary>
        private static CtrlDate MySubform
        {
            get
            {
                // Checked on every access, so a disposed calendar is replaced rather than reused;
                // only boxes created afterwards get the new one, since each stores it in Subform
                // at construction.
                if (mySubform == null || mySubform.IsDisposed)
                {
                    mySubform = new CtrlDate();
                }
                return mySubform;
            }
        }

        /// <summary>
        /// The date shown, or null when the text is empty or no date.
        /// </summary>
        [Bindable(true), Browsable(false), DefaultValue(null)]
        public override object Value
        {
            get
            {
                DateTime d;
                // Parsing uses the current culture, the same one ToShortDateString writes with, so
                // a date set through the setter reads back as that date at midnight. Text such as
                // "" or a half-typed "12/" fails TryParse and reads as null.
                if (DateTime.TryParse(Text, out d))
                {
                    return d;
                }
                return null;
            }
            set
            {
                // Every branch ends in Text, so the text box is the only store; a DateTime keeps
                // only its date part, and any other object is shown by ToString and reads back
                // only if it parses.
                if (value is DateTime)
                {
                    Text = ((DateTime)value).ToShortDateString();
                }
                else if (value is SmartDate)
                {
                    // An empty SmartDate becomes "" and so reads back as null.
                    Text = ((SmartDate)value).IsEmpty ? "" : ((SmartDate)value).Date.ToShortDateString();
                }
                else
                {
                    Text = value == null ? "" : value.ToString();
                }
                // Raised on every set, even when the text comes out unchanged.
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Any text change counts as an edit, including one made through Value or
            // EditingControlFormattedValue.
            valueChanged = true;
            if (dataGridView != null)
            {
                // Marks the grid's current cell as holding uncommitted changes, so the grid reads
                // the value back when the edit is committed.
                dataGridView.NotifyCurrentCellDirty(true);
            }
            // The calendar is shared, so it follows this text only while this box owns it;
            // otherwise typing here would move another box's calendar.
            if (Subform != null && Subform.Host == this)
            {
                Subform.UpdateFromText(Text);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape both close the dropdown, and only Enter raises OnEnterPressed;
            // neither key is consumed here, so base.ProcessCmdKey still decides what happens next.
            if (keyData == Keys.Enter || keyData == Keys.Escape)
            {
                Dismissed = true;
                if (Subform != null && Subform.Host == this)
                {
                    Subform.UpdateVisibility();
                }
                if (keyData == Keys.Enter)
                {
                    OnEnterPressed();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region IDataGridViewEditingControl Members

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Both the control and its inner text box take the cell font, so the box lines up with
            // the cell's text.
            Font = dataGridViewCellStyle.Font;
            textBox.Font = dataGridViewCellStyle.Font;
            textBox.ForeColor = dataGridViewCellStyle.ForeColor;
            textBox.BackColor = dataGridViewCellStyle.BackColor;
        }

        [Browsable(false), DefaultValue(null)]
        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        [Browsable(false), DefaultValue(null)]
        public object EditingControlFormattedValue
        {
            get { return Text; }
            // Null becomes "", which Value then reads as null.
            set { Text = value == null ? "" : value.ToString(); }
        }

        [Browsable(false), DefaultValue(0)]
        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        [Browsable(false), DefaultValue(false)]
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
            get { return Cursor; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                textBox.SelectAll();
            }
            textBox.Focus();
        }

        public bool RepositionEditingControlOnValueChange
        {
            // The control keeps its place in the cell when its value changes.
            get { return false; }
        }

        #endregion
    }

    /// <summary>
    /// Box for a date range: a dropdown lists the ranges of EnumDateRangesList and, for a custom
    /// range, its two dates. The range is DateRange (also Value).
    /// </summary>
    public class CtrlDropdownHostDateRange : CtrlDropdownHost, IDropdownDisplayer
    {
        /// <summary>
        /// Holds whatever Value was last set to, as a DateRange or null.
        /// </summary>
        private DateRange _DateRange;
        /// <summary>
        /// When null, the dropdown offers EnumDateRanges.List instead.
        /// </summary>
        private EnumDisplay[] _EnumDateRangesList;

        /// <summary>
        /// Raised when DateRange changes; data binding reads the new range on it.
        /// </summary>
        public event EventHandler DateRangeChanged;

        public CtrlDropdownHostDateRange()
        {
            // Read-only, so the range changes only through the dropdown; the Window back colour
            // keeps the box from looking disabled.
            textBox.ReadOnly = true;
            textBox.BackColor = SystemColors.Window;
            textBox.KeyPress += textBox_KeyPress;
            // This object's GetDisplay and GetDisplayOrNull supply the text shown for the value.
            Displayer = this;
            if (!BaseUserControl.DesignMode)
            {
                // Each range box gets its own dropdown, which Dispose below frees.
                Subform = new CtrlDropdownSubformDateRange();
            }
        }

        /// <summary>
        /// The ranges offered.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnumDisplay[] EnumDateRangesList
        {
            get { return _EnumDateRangesList; }
            set { _EnumDateRangesList = value; }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateRange DateRange
        {
            get { return _DateRange; }
            // Goes through Value so that DateRangeChanged is raised.
            set { Value = value; }
        }

        [Bindable(true), Browsable(false), DefaultValue(null)]
        public override object Value
        {
            get { return _DateRange; }
            set
            {
                // Anything but a DateRange is stored as null.
                _DateRange = value as DateRange;
                base.Value = _DateRange;
                // Raised on every set, even for the same range, after base.Value has been updated.
                if (DateRangeChanged != null)
                {
                    DateRangeChanged(this, EventArgs.Empty);
                }
            }
        }

        public string GetDisplay(object value)
        {
            // "" replaces null, so a missing or unnamed range shows as empty text.
            return GetDisplayOrNull(value) ?? "";
        }

        /// <summary>
        /// The range's name, or its two dates for a custom range.
        /// </summary>
        public string GetDisplayOrNull(object value)
        {
            DateRange range = value as DateRange;
            if (range == null)
            {
                return null;
            }
            if (range.DateRangeType == EnumDateRanges.Enums.Custom)
            {
                return StringUtil.GetDateRangeDescription(range.CslaFromDate, range.CslaToDate);
            }
            // Named ranges are looked up in EnumDateRanges.List, whatever EnumDateRangesList
            // holds; a type not found there gives null.
            EnumDisplay display = EnumDisplay.GetEnumDisplay(EnumDateRanges.List, range.DateRangeType);
            return display == null ? null : display.DisplayText;
        }

        /// <summary>
        /// This host's dropdown is its own, so it goes with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The dropdown is freed only on an explicit dispose, not on a finalizer pass.
            if (disposing && Subform != null)
            {
                Subform.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The dropdown of a CtrlDropdownHostDateRange: its ranges, and two date pickers for a
    /// custom range.
    /// </summary>
    internal class CtrlDropdownSubformDateRange : CtrlDropdownSubform
    {
        private ListBox list;
        private DateTimePicker fromDate;
        private DateTimePicker toDate;
        private Panel customPanel;
        /// <summary>
        /// True while the dropdown sets its own controls, so date_ValueChanged does not turn that
        /// into a custom range.
        /// </summary>
        private bool filling;

        public CtrlDropdownSubformDateRange()
        {
            list = new ListBox();
            list.Dock = DockStyle.Fill;
            list.BorderStyle = BorderStyle.None;
            list.DisplayMember = "DisplayText";
            list.IntegralHeight = false;
            // The list reacts to Click rather than SelectedIndexChanged, so setting SelectedIndex
            // in code never picks a range.
            list.Click += new EventHandler(list_Click);

            fromDate = new DateTimePicker();
            fromDate.Format = DateTimePickerFormat.Short;
            // The pickers sit at x 4 and x 108, each 100 wide, so the second ends at 208, inside
            // the 214 width set below.
            fromDate.Location = new Point(4, 4);
            fromDate.Width = 100;
            fromDate.ValueChanged += new EventHandler(date_ValueChanged);
            toDate = new DateTimePicker();
            toDate.Format = DateTimePickerFormat.Short;
            toDate.Location = new Point(108, 4);
            toDate.Width = 100;
            toDate.ValueChanged += new EventHandler(date_ValueChanged);

            customPanel = new Panel();
            // A 28-pixel strip at the bottom holds the two pickers.
            customPanel.Dock = DockStyle.Bottom;
            customPanel.Height = 28;
            customPanel.Controls.Add(fromDate);
            customPanel.Controls.Add(toDate);

            CtrlCustomPanel frame = new CtrlCustomPanel();
            frame.Dock = DockStyle.Fill;
            frame.BackColor = Color.White;
            frame.BorderColor = Color.Black;
            frame.Padding = new Padding(1);
            // The list is added before customPanel, and docking runs in reverse order of adding,
            // so the bottom strip takes its space first and the list fills what remains.
            frame.Controls.Add(list);
            frame.Controls.Add(customPanel);
            Controls.Add(frame);

            Size = new Size(214, 180);
        }

        private CtrlDropdownHostDateRange RangeHost
        {
            get { return Host as CtrlDropdownHostDateRange; }
        }

        protected override int DoGetMinimumWidth()
        {
            // Same 214 as the constructor's width, the space the two pickers need side by side.
            return 214;
        }

        protected override void InitializeFromHost()
        {
            // If the host is some other kind of control, nothing is loaded.
            CtrlDropdownHostDateRange host = RangeHost;
            if (host == null)
            {
                return;
            }
            filling = true;
            list.Items.Clear();
            EnumDisplay[] ranges = host.EnumDateRangesList ?? EnumDateRanges.List;
            foreach (EnumDisplay range in ranges)
            {
                list.Items.Add(range);
            }
            DateRange current = host.DateRange;
            // Cleared first, so a range whose type is not listed leaves nothing selected.
            list.SelectedIndex = -1;
            if (current != null)
            {
                for (int i = 0; i < list.Items.Count; i++)
                {
                    // Entries are matched by the enum's int value; for example, a range of type
                    // Custom selects the entry whose Value equals (int)Custom.
                    if (((EnumDisplay)list.Items[i]).Value == (int)current.DateRangeType)
                    {
                        list.SelectedIndex = i;
                        break;
                    }
                }
                // A missing date leaves the picker at whatever it showed before.
                if (current.FromDate != null)
                {
                    fromDate.Value = current.FromDate.Value;
                }
                if (current.ToDate != null)
                {
                    toDate.Value = current.ToDate.Value;
                }
            }
            filling = false;
        }

        private void list_Click(object sender, EventArgs e)
        {
            CtrlDropdownHostDateRange host = RangeHost;
            EnumDisplay chosen = list.SelectedItem as EnumDisplay;
            // With no entry selected the click does nothing.
            if (host == null || chosen == null)
            {
                return;
            }
            EnumDateRanges.Enums type = (EnumDateRanges.Enums)chosen.Value;
            DateRange range;
            if (type == EnumDateRanges.Enums.Custom)
            {
                // A custom range takes the pickers' dates with their time parts stripped.
                range = new DateRange(type, fromDate.Value.Date, toDate.Value.Date);
            }
            else
            {
                range = new DateRange(type);
                // Other types compute their own dates, which are copied into the pickers under
                // filling so the copy does not raise a custom range.
                range.UpdateFromToDatesFromType();
                filling = true;
                if (range.FromDate != null) fromDate.Value = range.FromDate.Value;
                if (range.ToDate != null) toDate.Value = range.ToDate.Value;
                filling = false;
            }
            // Setting DateRange raises DateRangeChanged through Value.
            host.DateRange = range;
            // A named range closes the dropdown and returns focus to the box; Custom stays open so
            // the dates can be edited.
            if (type != EnumDateRanges.Enums.Custom)
            {
                host.Dismissed = true;
                UpdateVisibility();
                host.Focus();
            }
        }

        /// <summary>
        /// Changing a date makes the range a custom one.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            CtrlDropdownHostDateRange host = RangeHost;
            if (filling || host == null)
            {
                return;
            }
            // Every picker change by the user builds a new Custom range from both pickers, even
            // when the dates equal those of the named range shown.
            host.DateRange = new DateRange(EnumDateRanges.Enums.Custom, fromDate.Value.Date, toDate.Value.Date);
            // Then the Custom entry is selected if it is listed; otherwise the selection stays as
            // it was.
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (((EnumDisplay)list.Items[i]).Value == (int)EnumDateRanges.Enums.Custom)
                {
                    filling = true;
                    list.SelectedIndex = i;
                    filling = false;
                    break;
                }
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // When the dropdown form loses activation, for example on a click elsewhere, its
            // visibility is evaluated again.
            UpdateVisibility();
        }
    }

    /// <summary>
    /// Box for a quantity in one of its product's units (a QuantityUomStruct), with the units
    /// and stock levels in a CtrlDropdownSubformQuantity. The product, and the location for the
    /// stock levels, come from the bound object or the grid's current row.
    /// </summary>
    [DefaultBindingProperty("Value")]
    public class CtrlDropdownHostQuantity : CtrlDropdownHost, IDropdownDisplayer, IDataGridViewEditingControl
    {
        /// <summary>
        /// Where GetSourceId finds the related object: the first data binding's BindingSource, or
        /// the bound item of the grid's current row.
        /// </summary>
        public enum RelatedItemSource
        {
            DataBindingsBindingSource = 1,
            DataGridViewDataBoundObject = 2
        }

        /// <summary>
        /// Whose unit comes first in the dropdown: the sales or the purchasing unit.
        /// </summary>
        public enum QuantityContextEnum
        {
            None,
            Sales,
            Purchasing
        }

        /// <summary>
        /// Shared by all quantity boxes, in the same way as the date box's calendar.
        /// </summary>
        private static CtrlDropdownSubformQuantity mySubform;

        /// <summary>
        /// Property names read by reflection from the related object; the empty location name means
        /// no location is looked up.
        /// </summary>
        private string _ItemSourceProperty = "ProdId";
        private string _LocationSourceProperty = "";
        private RelatedItemSource _ItemSource = RelatedItemSource.DataBindingsBindingSource;
        private QuantityContextEnum _QuantityContext = QuantityContextEnum.None;
        /// <summary>
        /// A default QuantityUomStruct; clearing the text sets the value to this.
        /// </summary>
        private object _NullValue = new QuantityUomStruct();
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged;

        public CtrlDropdownHostQuantity()
        {
            // Right-aligned, as for numbers.
            textBox.TextAlign = HorizontalAlignment.Right;
            // Enter is handled in ProcessCmdKey below, which sends its own Tab.
            textBox.ConvertEnterToTab = false;
            textBox.KeyPress += textBox_KeyPress;
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            Displayer = this;
            if (!BaseUserControl.DesignMode)
            {
                Subform = MySubform;
            }
        }

        private static CtrlDropdownSubformQuantity MySubform
        {
            get
            {
                if (mySubform == null || mySubform.IsDisposed)
                {
                    mySubform = new CtrlDropdownSubformQuantity();
                }
                return mySubform;
            }
        }

        #region Properties

        public string ItemSourceProperty
        {
            get { return _ItemSourceProperty; }
            set { _ItemSourceProperty = value; }
        }

        public string LocationSourceProperty
        {
            get { return _LocationSourceProperty; }
            set { _LocationSourceProperty = value; }
        }

        public RelatedItemSource ItemSource
        {
            get { return _ItemSource; }
            set { _ItemSource = value; }
        }

        public QuantityContextEnum QuantityContext
        {
            get { return _QuantityContext; }
            set { _QuantityContext = value; }
        }

        /// <summary>
        /// The value meaning "no quantity".
        /// </summary>
        [Browsable(false)]
        public object NullValue
        {
            get { return _NullValue; }
            set { _NullValue = value; }
        }

        [Bindable(true), Browsable(false), DefaultValue(null)]
        public override object Value
        {
            get { return base.Value; }
            set
            {
                // Equal values stop here, so setting the same quantity neither marks the control
                // changed nor dirties the cell.
                if (Object.Equals(base.Value, value))
                {
                    return;
                }
                // Compared with the old value before base.Value changes; a change only between
                // null forms is stored but not reported to the grid.
                bool nullOnly = SwitchingBetweenNullRepresentations(value, NullValue);
                base.Value = value;
                if (!nullOnly)
                {
                    valueChanged = true;
                    if (dataGridView != null)
                    {
                        dataGridView.NotifyCurrentCellDirty(true);
                    }
                }
            }
        }

        /// <summary>
        /// The product whose units are offered.
        /// </summary>
        internal int? AssociatedItem
        {
            get { return GetSourceId(ItemSourceProperty); }
        }

        /// <summary>
        /// The location whose stock is shown, when LocationSourceProperty names one.
        /// </summary>
        internal int? AssociatedLocation
        {
            // An empty LocationSourceProperty gives null without any lookup.
            get { return String.IsNullOrEmpty(LocationSourceProperty) ? null : GetSourceId(LocationSourceProperty); }
        }

        #endregion

        /// <summary>
        /// Reads an id property from the bound object or the grid's current row; null when there
        /// is none or it is no int.
        /// </summary>
        private int? GetSourceId(string property)
        {
            if (String.IsNullOrEmpty(property))
            {
                return null;
            }
            try
            {
                object source = null;
                // In grid mode the object behind the current row is read, so the product follows
                // the row being edited.
                if (ItemSource == RelatedItemSource.DataGridViewDataBoundObject)
                {
                    if (dataGridView != null && dataGridView.CurrentRow != null)
                    {
                        source = dataGridView.CurrentRow.DataBoundItem;
                    }
                }
                else if (DataBindings.Count > 0)
                {
                    BindingSource bs = DataBindings[0].DataSource as BindingSource;
                    if (bs != null)
                    {
                        // With no current item, as for an empty list, the BindingSource's
                        // DataSource itself is read.
                        source = bs.Current ?? bs.DataSource;
                    }
                }
                if (source == null)
                {
                    return null;
                }
                // CallByName reads the property by name; the "as int?" cast turns any non-int
                // result, such as a string or a long, into null.
                return Utilities.CallByName(source, property, CallType.Get) as int?;
            }
            catch (Exception)
            {
                // Any exception from the lookup, such as for a missing property, also yields null.
                return null;
            }
        }

        public string GetDisplay(object value)
        {
            return value == null ? "" : value.ToString();
        }

        public string GetDisplayOrNull(object value)
        {
            return value == null ? null : value.ToString();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text resets the value member to NullValue, so the Value setter's
            // equality check and grid notification are skipped; any other text leaves the value
            // alone until Tab or Enter commits a choice.
            if (textBox.Text == "")
            {
                value = NullValue;
            }
            // The dropdown is shared, so only its current host feeds it text.
            if (Subform != null && Subform.Host == this)
            {
                Subform.UpdateFromText(textBox.Text);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // The wheel is forwarded to the shared dropdown without checking which box owns it.
            if (Subform != null)
            {
                ((CtrlDropdownSubformQuantity)Subform).OnMouseWheelPublic(e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Subform == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Claims the shared dropdown before handling any key, so the handlers below act for
            // this box.
            if (Subform.Host != this)
            {
                Subform.SetHost(this);
            }
            CtrlDropdownSubformQuantity subform = (CtrlDropdownSubformQuantity)Subform;
            switch (keyData)
            {
                // Arrow and page keys move the dropdown's selection and are consumed, so neither
                // the caret nor the grid's current cell moves.
                case Keys.Up:
                    subform.HandlerSelectUp();
                    return true;
                case Keys.Down:
                    subform.HandlerSelectDown();
                    return true;
                case Keys.PageUp:
                    subform.HandlerSelectPageUp();
                    return true;
                case Keys.PageDown:
                    subform.HandlerSelectPageDown();
                    return true;
                // Tab commits the current choice, or null for empty text, then goes to the base so
                // focus still moves.
                case Keys.Tab:
                    if (textBox.Text == "")
                        subform.HandlerSelectNull();
                    else
                        subform.HandlerSelectCurrent();
                    return base.ProcessCmdKey(ref msg, keyData);
                // Enter commits like Tab, queues a Tab keystroke through SendKeys to move focus,
                // raises OnEnterPressed and is consumed.
                case Keys.Enter:
                    if (textBox.Text == "")
                        subform.HandlerSelectNull();
                    else
                        subform.HandlerSelectCurrent();
                    SendKeys.Send("\t");
                    OnEnterPressed();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region IDataGridViewEditingControl Members

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            textBox.Font = dataGridViewCellStyle.Font;
            textBox.ForeColor = dataGridViewCellStyle.ForeColor;
            textBox.BackColor = dataGridViewCellStyle.BackColor;
        }

        [Browsable(false)]
        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        [Browsable(false)]
        public object EditingControlFormattedValue
        {
            // The grid gets the value object, not the text.
            get { return value; }
            // Assigns the value member directly, so the Value setter's change flag and dirty
            // marking are not triggered.
            set { this.value = value; }
        }

        [Browsable(false)]
        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        [Browsable(false)]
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
            get { return Cursor; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                textBox.SelectAll();
            }
            textBox.Focus();
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        #endregion
    }

    /// <summary>
    /// Dropdown of check boxes for choosing several values of an enum, such as order statuses.
    /// Labels and Values hold the texts offered and which are ticked; SelectedValues gives the
    /// ticked enum values. With HasAll, nothing ticked means all.
    /// </summary>
    public class CtrlDropdownEnumDisplay : CtrlDropdownHost
    {
        /// <summary>
        /// Says whether an entry may be offered, for example by the user's rights.
        /// </summary>
        public delegate bool IsAllowedDelegate(EnumDisplay display);

        /// <summary>
        /// Protected so subclasses can set it in their constructors; that skips RefreshChoices,
        /// which OnLoad then runs.
        /// </summary>
        protected EnumDisplay[] _EnumDisplayed;
        /// <summary>
        /// The entries of _EnumDisplayed that IsAllowed passes, in order; SelectedValues works from
        /// this list.
        /// </summary>
        private List<EnumDisplay> shown = new List<EnumDisplay>();
        /// <summary>
        /// The texts of the shown entries in the same order; RefreshText builds the box text from
        /// it.
        /// </summary>
        private List<string> _Labels = new List<string>();
        /// <summary>
        /// Keyed by DisplayText, so entries with equal text share one tick; keys missing from
        /// _Labels are ignored by RefreshText.
        /// </summary>
        private Dictionary<string, bool> _Values = new Dictionary<string, bool>();
        private bool _HasAll = false;
        private IsAllowedDelegate _IsAllowed;

        /// <summary>
        /// Raised when the ticked values change.
        /// </summary>
        public event EventHandler SelectedValuesChanged;

        public CtrlDropdownEnumDisplay()
        {
            // Read-only, so the ticks change only through the dropdown; the Window colour keeps
            // the box from looking disabled.
            textBox.ReadOnly = true;
            textBox.BackColor = SystemColors.Window;
            if (!BaseUserControl.DesignMode)
            {
                // Each host gets its own check list, which Dispose below frees.
                Subform = new CtrlDropdownSubformCheckList();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnumDisplay[] EnumDisplayed
        {
            get { return _EnumDisplayed; }
            set
            {
                _EnumDisplayed = value;
                RefreshChoices();
            }
        }

        /// <summary>
        /// Offers "All" first, which ticks or unticks every entry.
        /// </summary>
        [DefaultValue(false)]
        public bool HasAll
        {
            get { return _HasAll; }
            // Only the text changes; the entries and ticks stay.
            set { _HasAll = value; RefreshText(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IsAllowedDelegate IsAllowed
        {
            get { return _IsAllowed; }
            set { _IsAllowed = value; RefreshChoices(); }
        }

        /// <summary>
        /// The texts of the entries offered.
        /// </summary>
        public List<string> Labels
        {
            get { return _Labels; }
            // Replaces the texts without touching shown, so SelectedValues still follows the
            // entries; the next RefreshChoices rebuilds _Labels.
            set { _Labels = value ?? new List<string>(); RefreshText(); }
        }

        /// <summary>
        /// For each entry's text, whether it is ticked.
        /// </summary>
        public Dictionary<string, bool> Values
        {
            get { return _Values; }
            // Raises no change event, unlike SelectedValues and SetTicked.
            set { _Values = value ?? new Dictionary<string, bool>(); RefreshText(); }
        }

        /// <summary>
        /// The ticked enum values.
        /// </summary>
        [Bindable(true)]
        public List<int> SelectedValues
        {
            get
            {
                List<int> selected = new List<int>();
                // The result follows the order of shown; a text with no tick entry counts as
                // unticked.
                foreach (EnumDisplay display in shown)
                {
                    bool ticked;
                    if (_Values.TryGetValue(display.DisplayText, out ticked) && ticked)
                    {
                        selected.Add(display.Value);
                    }
                }
                return selected;
            }
            set
            {
                // Every shown entry gets a tick entry; a null list unticks all, and values not
                // among shown are dropped.
                _Values = new Dictionary<string, bool>();
                foreach (EnumDisplay display in shown)
                {
                    _Values[display.DisplayText] = value != null && value.Contains(display.Value);
                }
                RefreshText();
                OnSelectedValuesChanged();
            }
        }

        /// <summary>
        /// Builds the entries again from EnumDisplayed and IsAllowed; ticks of entries still
        /// offered are kept.
        /// </summary>
        public void RefreshChoices()
        {
            // Read before shown is replaced, since it depends on the old entries.
            List<int> selected = SelectedValues;
            shown = new List<EnumDisplay>();
            _Labels = new List<string>();
            if (_EnumDisplayed != null)
            {
                foreach (EnumDisplay display in _EnumDisplayed)
                {
                    if (_IsAllowed == null || _IsAllowed(display))
                    {
                        shown.Add(display);
                        _Labels.Add(display.DisplayText);
                    }
                }
            }
            Dictionary<string, bool> values = new Dictionary<string, bool>();
            foreach (EnumDisplay display in shown)
            {
                bool ticked;
                // An entry is ticked if its value was ticked before or its text is already ticked
                // in _Values. Example: entries A=1 and B=2 with Values {"B": true} set before any
                // entries existed gives an empty selected list, yet B ends up ticked through its
                // text.
                values[display.DisplayText] = selected.Contains(display.Value)
                    || (_Values.TryGetValue(display.DisplayText, out ticked) && ticked);
            }
            _Values = values;
            RefreshText();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Builds the entries once for controls whose _EnumDisplayed was set directly; a host
            // that already shows entries is not rebuilt here.
            if (shown.Count == 0)
            {
                RefreshChoices();
            }
        }

        /// <summary>
        /// Called by the dropdown when the user ticks or unticks an entry.
        /// </summary>
        internal void SetTicked(string label, bool ticked)
        {
            // Any label can be added as a key here, even one not shown.
            _Values[label] = ticked;
            RefreshText();
            OnSelectedValuesChanged();
        }

        private void OnSelectedValuesChanged()
        {
            // OnValueChanged runs before SelectedValuesChanged.
            OnValueChanged(EventArgs.Empty);
            if (SelectedValuesChanged != null)
            {
                SelectedValuesChanged(this, EventArgs.Empty);
            }
        }

        private void RefreshText()
        {
            List<string> ticked = new List<string>();
            foreach (string label in _Labels)
            {
                bool t;
                if (_Values.TryGetValue(label, out t) && t)
                {
                    ticked.Add(label);
                }
            }
            // Example: with three labels and none or all three ticked, the text is the localized
            // "All"; with A and C ticked it is "A, C". With no labels at all, HasAll also shows
            // "All".
            if (HasAll && (ticked.Count == 0 || ticked.Count == _Labels.Count))
            {
                Text = LanguageHelper.GetResource("All");
            }
            else
            {
                // Without HasAll, nothing ticked gives empty text.
                Text = String.Join(", ", ticked.ToArray());
            }
        }

        /// <summary>
        /// This host's dropdown is its own, so it goes with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Subform != null)
            {
                Subform.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The purchase order statuses to choose from.
    /// </summary>
    public class CtrlPOStatus : CtrlDropdownEnumDisplay
    {
        public CtrlPOStatus()
            : base()
        {
            // Set on the field, so the entries are built in OnLoad or when the dropdown opens.
            _EnumDisplayed = Renrenex.Rapid.Module.EnumPurchaseOrderStatus.List;
        }
    }

    /// <summary>
    /// Dropdown of check boxes over entries given as EnumDisplays (Labels); Values maps each
    /// entry's value to whether it is ticked.
    /// </summary>
    public class CtrlDropdownHostMultiCheckboxes : CtrlDropdownHost
    {
        private List<EnumDisplay> _Labels = new List<EnumDisplay>();
        /// <summary>
        /// Keyed by entry value; values with no entry in Labels are kept but never shown in the
        /// text.
        /// </summary>
        private Dictionary<int, bool> _Values = new Dictionary<int, bool>();

        public CtrlDropdownHostMultiCheckboxes()
        {
            textBox.ReadOnly = true;
            textBox.BackColor = SystemColors.Window;
            if (!BaseUserControl.DesignMode)
            {
                Subform = new CtrlDropdownSubformCheckList();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<EnumDisplay> Labels
        {
            get { return _Labels; }
            // Only the text is refreshed; no change event is raised.
            set { _Labels = value ?? new List<EnumDisplay>(); RefreshText(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<int, bool> Values
        {
            get { return _Values; }
            // Unlike Labels, replacing the ticks raises OnValueChanged.
            set { _Values = value ?? new Dictionary<int, bool>(); RefreshText(); OnValueChanged(EventArgs.Empty); }
        }

        internal void SetTicked(int value, bool ticked)
        {
            _Values[value] = ticked;
            RefreshText();
            OnValueChanged(EventArgs.Empty);
        }

        private void RefreshText()
        {
            List<string> ticked = new List<string>();
            foreach (EnumDisplay label in _Labels)
            {
                bool t;
                if (_Values.TryGetValue(label.Value, out t) && t)
                {
                    ticked.Add(label.DisplayText);
                }
            }
            // The ticked entries in Labels order, joined by commas; this host has no "All" text.
            Text = String.Join(", ", ticked.ToArray());
        }

        /// <summary>
        /// This host's dropdown is its own, so it goes with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Subform != null)
            {
                Subform.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The dropdown of CtrlDropdownEnumDisplay and CtrlDropdownHostMultiCheckboxes: a list of
    /// check boxes that ticks the host's entries as the user clicks them.
    /// </summary>
    internal class CtrlDropdownSubformCheckList : CtrlDropdownSubform
    {
        private CheckedListBox list;
        /// <summary>
        /// Suppresses ItemCheck while the list is filled or while the "All" box ticks the rest.
        /// </summary>
        private bool filling;
        /// <summary>
        /// Whether index 0 is the "All" item, which shifts every other entry down by one.
        /// </summary>
        private bool hasAll;

        public CtrlDropdownSubformCheckList()
        {
            list = new CheckedListBox();
            list.Dock = DockStyle.Fill;
            list.BorderStyle = BorderStyle.None;
            // One click toggles a box, raising ItemCheck each time.
            list.CheckOnClick = true;
            list.IntegralHeight = false;
            list.ItemCheck += new ItemCheckEventHandler(list_ItemCheck);

            CtrlCustomPanel frame = new CtrlCustomPanel();
            frame.Dock = DockStyle.Fill;
            frame.BackColor = Color.White;
            frame.BorderColor = Color.Black;
            frame.Padding = new Padding(1);
            frame.Controls.Add(list);
            Controls.Add(frame);
            Size = new Size(150, 120);
        }

        protected override int DoGetMinimumWidth()
        {
            return 150;
        }

        protected override void InitializeFromHost()
        {
            filling = true;
            list.Items.Clear();
            hasAll = false;
            CtrlDropdownEnumDisplay enumHost = Host as CtrlDropdownEnumDisplay;
            CtrlDropdownHostMultiCheckboxes multiHost = Host as CtrlDropdownHostMultiCheckboxes;
            if (enumHost != null)
            {
                // Rebuilds the host's entries first, so the list shows what IsAllowed passes now.
                enumHost.RefreshChoices();
                hasAll = enumHost.HasAll;
                bool allTicked = true;
                foreach (string label in enumHost.Labels)
                {
                    bool t;
                    bool ticked = enumHost.Values.TryGetValue(label, out t) && t;
                    allTicked &= ticked;
                    // Items from this host are the label strings themselves.
                    list.Items.Add(label, ticked);
                }
                if (hasAll)
                {
                    list.Items.Insert(0, LanguageHelper.GetResource("All"));
                    // Ticked only when at least one entry exists and all are ticked; with none
                    // ticked it stays unticked even though the box text reads "All".
                    list.SetItemChecked(0, allTicked && enumHost.Labels.Count > 0);
                }
            }
            else if (multiHost != null)
            {
                foreach (EnumDisplay label in multiHost.Labels)
                {
                    bool t;
                    // Items from this host are EnumDisplay objects, shown through DisplayMember.
                    list.Items.Add(label, multiHost.Values.TryGetValue(label.Value, out t) && t);
                }
            }
            list.DisplayMember = "DisplayText";
            // The height fits the items within 40 to 300: 5 items of height 15 give 83, 30 give
            // 458 capped to 300, and an empty list gives 8 raised to 40.
            Height = Math.Min(300, Math.Max(40, list.Items.Count * list.ItemHeight + 8));
            filling = false;
        }

        /// <summary>
        /// ItemCheck comes before the tick changes, so the new state is taken from the event.
        /// </summary>
        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (filling)
            {
                return;
            }
            // ItemCheck fires before the box changes, so the new state comes from e.NewValue.
            bool ticked = e.NewValue == CheckState.Checked;
            CtrlDropdownEnumDisplay enumHost = Host as CtrlDropdownEnumDisplay;
            CtrlDropdownHostMultiCheckboxes multiHost = Host as CtrlDropdownHostMultiCheckboxes;
            if (enumHost != null)
            {
                // "All" pushes its new state to every other box and to the host; filling keeps
                // those SetItemChecked calls from re-entering here, and the host raises its change
                // events once per entry.
                if (hasAll && e.Index == 0)
                {
                    filling = true;
                    for (int i = 1; i < list.Items.Count; i++)
                    {
                        list.SetItemChecked(i, ticked);
                        enumHost.SetTicked((string)list.Items[i], ticked);
                    }
                    filling = false;
                    return;
                }
                // Items hold the label strings, so the clicked item's text names the host entry
                // directly, whether or not "All" sits at index 0.
                enumHost.SetTicked((string)list.Items[e.Index], ticked);
            }
            else if (multiHost != null)
            {
                // The clicked EnumDisplay's value is the key in the host's Values.
                multiHost.SetTicked(((EnumDisplay)list.Items[e.Index]).Value, ticked);
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // When the check list loses activation, for example on a click elsewhere, its
            // visibility is evaluated again.
            UpdateVisibility();
        }
    }
}

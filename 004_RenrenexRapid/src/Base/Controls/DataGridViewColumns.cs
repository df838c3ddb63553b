using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Csla;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    #region Cells

    /// <summary>
    /// Text cell whose editor may be another control than the grid's text box (a dropdown host,
    /// for example): then the control the grid made from EditType is kept and prepared here,
    /// and the subclass fills it in.
    /// </summary>
    public class CtrlDGVTextBoxCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (typeof(DataGridViewTextBoxEditingControl).IsAssignableFrom(EditType))
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                return;
            }
            IDataGridViewEditingControl editor = DataGridView.EditingControl as IDataGridViewEditingControl;
            if (editor != null)
            {
                editor.EditingControlDataGridView = DataGridView;
                editor.EditingControlRowIndex = rowIndex;
                editor.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            }
        }

        /// <summary>
        /// A custom editor hands back its value itself rather than text; it is taken as it is.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue != null && FormattedValueType != null && !FormattedValueType.IsInstanceOfType(formattedValue))
            {
                return formattedValue;
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    /// <summary>
    /// Text cell that also shows an image, at its right, and a tooltip, both chosen by the
    /// subclass from the cell's value.
    /// </summary>
    public class CtrlDGVTextBoxCellWithImage : CtrlDGVTextBoxCell
    {
        protected virtual Image GetCurrentImage(object value)
        {
            return null;
        }

        protected virtual string GetCurrentTooltip(object value)
        {
            return "";
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Image image = GetCurrentImage(value);
            if (image != null)
            {
                cellStyle.Padding = new Padding(cellStyle.Padding.Left, cellStyle.Padding.Top, cellStyle.Padding.Right + image.Width + 2, cellStyle.Padding.Bottom);
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (image != null && (paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                int x = cellBounds.Right - image.Width - 3;
                int y = cellBounds.Top + (cellBounds.Height - image.Height) / 2;
                graphics.DrawImage(image, x, y, image.Width, image.Height);
            }
        }

        /// <summary>
        /// The tooltip follows the value of the cell under the mouse.
        /// </summary>
        protected override void OnMouseEnter(int rowIndex)
        {
            base.OnMouseEnter(rowIndex);
            if (DataGridView != null && rowIndex >= 0 && rowIndex < DataGridView.Rows.Count)
            {
                DataGridViewCell cell = DataGridView.Rows[rowIndex].Cells[ColumnIndex];
                cell.ToolTipText = GetCurrentTooltip(cell.Value) ?? "";
            }
        }
    }

    /// <summary>
    /// Combo box cell of the program's combo box columns. A value is shown as the display text of
    /// its entry in the column's list, and that text is parsed back to the entry's value (some
    /// runtimes show and parse the raw value otherwise).
    /// </summary>
    public class CtrlDGVComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// The editing combo box gets its window before it is filled, as the entity editors fill
        /// their lists only once they have one (some runtimes prepare the editor while hidden).
        /// It opens on the cell's own item, where some runtimes open it on the first.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Control editor = DataGridView == null ? null : DataGridView.EditingControl;
            if (editor != null && !editor.IsHandleCreated && DataGridView.IsHandleCreated)
            {
                editor.CreateControl();
                if (!editor.IsHandleCreated)
                {
                    IntPtr handle = editor.Handle;
                }
            }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (Value != null)
            {
                ((ComboBox)DataGridView.EditingControl).SelectedValue = Value;
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object value;
            if (formattedValue != null && TryGetDisplay(formattedValue, out value, true))
            {
                return value;
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object display;
            if (value != null && value != DBNull.Value && TryGetDisplay(value, out display))
            {
                return display;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        /// <summary>
        /// The display text of the list entry whose ValueMember equals the value, or with parse, the
        /// value of the entry whose display text equals the text. The column's list is used when
        /// the column has one, since it may have been replaced after the cell was made.
        /// </summary>
        private bool TryGetDisplay(object value, out object display, bool parse = false)
        {
            display = null;
            DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
            object source = DataSource;
            string valueMember = ValueMember;
            string displayMember = DisplayMember;
            if (column != null && column.DataSource != null)
            {
                source = column.DataSource;
                valueMember = column.ValueMember;
                displayMember = column.DisplayMember;
            }
            if (source == null || String.IsNullOrEmpty(valueMember))
            {
                return false;
            }
            System.Collections.IEnumerable list = System.Windows.Forms.ListBindingHelper.GetList(source) as System.Collections.IEnumerable;
            if (list == null)
            {
                return false;
            }
            Type lastType = null;
            PropertyDescriptor valueProperty = null;
            PropertyDescriptor displayProperty = null;
            foreach (object item in list)
            {
                if (item == null)
                {
                    continue;
                }
                if (item.GetType() != lastType)
                {
                    lastType = item.GetType();
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                    valueProperty = properties.Find(valueMember, true);
                    displayProperty = String.IsNullOrEmpty(displayMember) ? null : properties.Find(displayMember, true);
                }
                object text = displayProperty == null ? item : displayProperty.GetValue(item);
                text = text == null ? "" : text.ToString();
                if (valueProperty != null && Object.Equals(parse ? text : valueProperty.GetValue(item), value))
                {
                    display = parse ? valueProperty.GetValue(item) : text;
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Cell whose editor is a dropdown host holding the cell's value.
    /// </summary>
    public abstract class CtrlDGVDropdownHostCell : CtrlDGVTextBoxCell
    {
        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override Type ValueType
        {
            get { return base.ValueType ?? typeof(object); }
        }

        public override object DefaultNewRowValue
        {
            get { return null; }
        }

        /// <summary>
        /// The text shown for a value.
        /// </summary>
        protected abstract string GetDisplay(object value);

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            return GetDisplay(value) ?? "";
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CtrlDropdownHost host = DataGridView.EditingControl as CtrlDropdownHost;
            if (host == null)
            {
                return;
            }
            host.HorizontalOffset = -2;
            host.VerticalOffset = 1;
            host.ShowDropdownOnEntry = true;
            InitializeHost(host);
            object value = GetValue(rowIndex);
            host.Value = value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// Passes the column's settings to the editor.
        /// </summary>
        protected virtual void InitializeHost(CtrlDropdownHost host)
        {
        }
    }

    public class CtrlDGVDropdownProductCell : CtrlDGVDropdownHostCell
    {
        public override Type EditType
        {
            get { return typeof(CtrlDropdownHostProduct); }
        }

        protected override string GetDisplay(object value)
        {
            return value is int ? ItemCacheListManager.Instance.GetItemName((int)value) : value.ToString();
        }

        protected override void InitializeHost(CtrlDropdownHost host)
        {
            CtrlDGVDropdownProductColumn column = OwningColumn as CtrlDGVDropdownProductColumn;
            CtrlDropdownHostProduct product = (CtrlDropdownHostProduct)host;
            if (column != null)
            {
                product.ContextInfo = column.ContextInfo;
                if (column.SearchCriteria != null)
                {
                    product.SearchCriteria = column.SearchCriteria;
                }
            }
        }
    }

    public class CtrlDGVDropdownVendorCell : CtrlDGVDropdownHostCell
    {
        public override Type EditType
        {
            get { return typeof(CtrlDropdownHostVendor); }
        }

        protected override string GetDisplay(object value)
        {
            return value is int ? VendorListCacheListManager.Instance.GetVendorName((int)value) : value.ToString();
        }

        protected override void InitializeHost(CtrlDropdownHost host)
        {
            CtrlDGVDropdownVendorColumn column = OwningColumn as CtrlDGVDropdownVendorColumn;
            if (column != null && column.SearchCriteria != null)
            {
                ((CtrlDropdownHostVendor)host).SearchCriteria = column.SearchCriteria;
            }
        }
    }

    public class CtrlDGVDropdownLocationCell : CtrlDGVDropdownHostCell
    {
        public override Type EditType
        {
            get { return typeof(CtrlDropdownHostLocation); }
        }

        protected override string GetDisplay(object value)
        {
            if (!(value is int))
            {
                return value.ToString();
            }
            LocationCacheObject location = ((GenLocationCacheListManager)LocationCacheListManager.Instance).GetObject((int)value);
            return location == null ? "" : location.Name;
        }

        protected override void InitializeHost(CtrlDropdownHost host)
        {
            CtrlDropdownHostLocation location = (CtrlDropdownHostLocation)host;
            location.ItemSource = CtrlDropdownHostLocation.RelatedItemSource.DataGridViewDataBoundObject;
            CtrlDGVDropdownLocationColumn column = OwningColumn as CtrlDGVDropdownLocationColumn;
            if (column != null)
            {
                location.ItemSourceProperty = column.ItemSourceProperty;
            }
        }
    }

    /// <summary>
    /// Sublocations are text, so the editor's text is the cell's value.
    /// </summary>
    public class CtrlDGVDropdownSublocationCell : CtrlDGVTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CtrlDropdownHostSublocation); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CtrlDropdownHostSublocation host = DataGridView.EditingControl as CtrlDropdownHostSublocation;
            if (host == null)
            {
                return;
            }
            host.HorizontalOffset = -2;
            host.VerticalOffset = 1;
            host.ShowDropdownOnEntry = true;
            host.ItemSource = CtrlDropdownHostSublocation.RelatedItemSource.DataGridViewDataBoundObject;
            CtrlDGVDropdownSublocationColumn column = OwningColumn as CtrlDGVDropdownSublocationColumn;
            if (column != null)
            {
                host.ItemSourceProperty = column.ItemSourceProperty;
                host.LocationSourceProperty = column.LocationSourceProperty;
            }
            host.Text = initialFormattedValue as string ?? "";
        }
    }

    /// <summary>
    /// Date cell: dates show in the short date format (with the time when the column asks for it)
    /// and are edited in a CtrlDropdownHostDate. The date goes back as the bound property's type.
    /// </summary>
    public class CtrlDGVDateCell : CtrlDGVTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CtrlDropdownHostDate); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        private bool ShowTime
        {
            get { return OwningColumn is CtrlDGVDateTimeColumn; }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value is SmartDate)
            {
                return ShowTime ? StringUtil.GetFormattedDateAndTime((SmartDate)value) : StringUtil.GetFormattedDate((SmartDate)value);
            }
            if (value is DateTime)
            {
                return ShowTime ? StringUtil.GetFormattedDateAndTime((DateTime)value) : StringUtil.GetFormattedDate((DateTime)value);
            }
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            string text = formattedValue as string;
            DateTime date;
            bool hasDate = DateTime.TryParse(text ?? "", CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
            Type type = ValueType;
            if (type == typeof(SmartDate))
            {
                return hasDate ? new SmartDate(date) : new SmartDate();
            }
            if (type == typeof(string))
            {
                return text ?? "";
            }
            if (!hasDate)
            {
                return null;
            }
            return date;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CtrlDropdownHostDate host = DataGridView.EditingControl as CtrlDropdownHostDate;
            if (host != null)
            {
                host.HorizontalOffset = -2;
                host.VerticalOffset = 1;
                host.ShowDropdownOnEntry = true;
                host.Text = initialFormattedValue as string ?? "";
                host.EditingControlValueChanged = false;
            }
        }
    }

    /// <summary>
    /// Money cell: the value shows as money in the column's or the row's currency, and typed
    /// money is read back to a decimal, or to a CurrencyValue in the currency it had.
    /// </summary>
    public class CtrlDGVCurrencyCell : DataGridViewTextBoxCell
    {
        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            decimal amount;
            try
            {
                amount = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value.ToString();
            }
            return StringUtil.GetCurrencyFigure(GetCurrencyId(rowIndex), amount);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            decimal? amount = CtrlDecimalTextBox.ParseDecimal(formattedValue as string);
            // Money held with its own currency (a CurrencyValue) keeps that currency.
            CurrencyValue money = Value as CurrencyValue;
            if (money != null)
            {
                return new CurrencyValue(money.CurrencyId, amount ?? 0m);
            }
            if (amount == null)
            {
                CtrlDGVSameCurrencyColumn same = OwningColumn as CtrlDGVSameCurrencyColumn;
                if (same != null && same.NullableValue)
                {
                    return null;
                }
                return 0m;
            }
            return amount.Value;
        }

        /// <summary>
        /// The currency of the money in a row: the column's, or the row object's own.
        /// </summary>
        private int? GetCurrencyId(int rowIndex)
        {
            ICurrencySetter setter = OwningColumn as ICurrencySetter;
            if (setter != null)
            {
                return setter.GetCurrentCurrency();
            }
            if (DataGridView != null && rowIndex >= 0 && rowIndex < DataGridView.Rows.Count)
            {
                IGetDGVCurrency row = DataGridView.Rows[rowIndex].DataBoundItem as IGetDGVCurrency;
                if (row != null)
                {
                    return row.GetDGVCurrency();
                }
            }
            return null;
        }
    }

    /// <summary>
    /// A cell that shows a button until its row's action is done, and a tick after.
    /// </summary>
    public class CtrlDGVHybridButtonImageCell : DataGridViewButtonCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            CtrlDGVHybridButtonImageColumn column = OwningColumn as CtrlDGVHybridButtonImageColumn;
            if (column == null || !column.IsClicked(rowIndex))
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle,
                paintParts & ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ContentBackground));
            Image image = Properties.Resources.Icon_CheckedTask_16;
            graphics.DrawImage(image, cellBounds.Left + (cellBounds.Width - image.Width) / 2, cellBounds.Top + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    #endregion

    #region Columns

    /// <summary>
    /// Text column of the program's grids, sorting automatically.
    /// </summary>
    public class CtrlDGVTextBoxColumn : DataGridViewTextBoxColumn
    {
        public CtrlDGVTextBoxColumn()
        {
            CellTemplate = new CtrlDGVTextBoxCell();
            SortMode = DataGridViewColumnSortMode.Automatic;
        }
    }

    /// <summary>
    /// Column of products, edited with a product dropdown. SearchCriteria limits the products
    /// offered, ContextInfo gives the order the prices are for.
    /// </summary>
    public class CtrlDGVDropdownProductColumn : DataGridViewColumn
    {
        private CtrlDropdownHostProduct.ProductContext _ContextInfo;
        private ISearchDialogCriteria _SearchCriteria;

        public CtrlDGVDropdownProductColumn()
            : base(new CtrlDGVDropdownProductCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CtrlDropdownHostProduct.ProductContext ContextInfo
        {
            get { return _ContextInfo; }
            set { _ContextInfo = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISearchDialogCriteria SearchCriteria
        {
            get { return _SearchCriteria; }
            set { _SearchCriteria = value; }
        }

        public override object Clone()
        {
            CtrlDGVDropdownProductColumn column = (CtrlDGVDropdownProductColumn)base.Clone();
            column.ContextInfo = ContextInfo;
            column.SearchCriteria = SearchCriteria;
            return column;
        }
    }

    /// <summary>
    /// Column of vendors, edited with a vendor dropdown.
    /// </summary>
    public class CtrlDGVDropdownVendorColumn : DataGridViewColumn
    {
        private ISearchDialogCriteria _SearchCriteria;

        public CtrlDGVDropdownVendorColumn()
            : base(new CtrlDGVDropdownVendorCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISearchDialogCriteria SearchCriteria
        {
            get { return _SearchCriteria; }
            set { _SearchCriteria = value; }
        }
    }

    /// <summary>
    /// Column of locations, edited with a location dropdown that shows the stock of the row's
    /// product at each location.
    /// </summary>
    public class CtrlDGVDropdownLocationColumn : DataGridViewColumn
    {
        private string _ItemSourceProperty = "ProdId";

        public CtrlDGVDropdownLocationColumn()
            : base(new CtrlDGVDropdownLocationCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Property of the row object that holds its product.
        /// </summary>
        [DefaultValue("ProdId")]
        public string ItemSourceProperty
        {
            get { return _ItemSourceProperty; }
            set { _ItemSourceProperty = value; }
        }
    }

    /// <summary>
    /// Column of sublocations, edited with a dropdown of the sublocations of the row's product at
    /// the row's location.
    /// </summary>
    public class CtrlDGVDropdownSublocationColumn : DataGridViewColumn
    {
        private string _ItemSourceProperty = "ProdId";
        private string _LocationSourceProperty = "LocationId";

        public CtrlDGVDropdownSublocationColumn()
            : base(new CtrlDGVDropdownSublocationCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        [DefaultValue("ProdId")]
        public string ItemSourceProperty
        {
            get { return _ItemSourceProperty; }
            set { _ItemSourceProperty = value; }
        }

        [DefaultValue("LocationId")]
        public string LocationSourceProperty
        {
            get { return _LocationSourceProperty; }
            set { _LocationSourceProperty = value; }
        }
    }

    /// <summary>
    /// Column of dates, edited with a calendar dropdown.
    /// </summary>
    public class CtrlDGVDateColumn : DataGridViewColumn
    {
        public CtrlDGVDateColumn()
            : base(new CtrlDGVDateCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }
    }

    /// <summary>
    /// Column of dates shown with their time.
    /// </summary>
    public class CtrlDGVDateTimeColumn : CtrlDGVDateColumn
    {
    }

    /// <summary>
    /// Column of product descriptions, shown only while the company shows descriptions.
    /// </summary>
    public class CtrlDGVDescription : DataGridViewTextBoxColumn, IControlByOptions, ISupportInitialize
    {
        private bool isDisposed;

        public CtrlDGVDescription()
        {
            CellTemplate = new CtrlDGVTextBoxCell();
            SortMode = DataGridViewColumnSortMode.Automatic;
            if (!BaseUserControl.DesignMode)
            {
                OptionControlsManager.Instance.RegisterOptionControls(this);
            }
            UpdateVisible();
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
            set { isDisposed = value; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                IsDisposed = true;
            }
        }

        private void UpdateVisible()
        {
            if (!BaseUserControl.DesignMode)
            {
                Visible = ((GenCompanyPreferences)CompanyPreferences.Instance).ShowDescription;
            }
        }

        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            UpdateVisible();
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Applied again after the designer's settings, which may have set Visible.
        /// </summary>
        public void EndInit()
        {
            UpdateVisible();
        }
    }

    /// <summary>
    /// Money column whose rows are all in one currency: the CurrencyGetter's, else CurrencyId,
    /// else the company's.
    /// </summary>
    public class CtrlDGVSameCurrencyColumn : DataGridViewColumn, ICurrencySetter, IControlByOptions, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private CurrencyGetterDelegate _CurrencyGetter;
        private int _CurrencyId;
        private decimal _ExchangeRate = 1;
        private bool _NullableValue = false;
        private bool isDisposed;

        public CtrlDGVSameCurrencyColumn()
            : base(new CtrlDGVCurrencyCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (!BaseUserControl.DesignMode)
            {
                OptionControlsManager.Instance.RegisterOptionControls(this);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CurrencyGetterDelegate CurrencyGetter
        {
            get { return _CurrencyGetter; }
            set { _CurrencyGetter = value; Refresh(); }
        }

        [DefaultValue(0)]
        public int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; Refresh(); }
        }

        public decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }

        /// <summary>
        /// An emptied cell becomes null instead of 0.
        /// </summary>
        [DefaultValue(false)]
        public bool NullableValue
        {
            get { return _NullableValue; }
            set { _NullableValue = value; }
        }

        /// <summary>
        /// A column holds many values, not one.
        /// </summary>
        public decimal? GetCurrencyValue()
        {
            return null;
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
            set { isDisposed = value; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                IsDisposed = true;
            }
        }

        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            Refresh();
        }

        private void Refresh()
        {
            if (DataGridView != null)
            {
                DataGridView.InvalidateColumn(Index);
            }
        }
    }

    /// <summary>
    /// Money column whose rows each name their own currency (through IGetDGVCurrency).
    /// </summary>
    public class CtrlDGVDifferentCurrencyColumn : DataGridViewColumn, IControlByOptions
    {
        private bool isDisposed;

        public CtrlDGVDifferentCurrencyColumn()
            : base(new CtrlDGVCurrencyCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (!BaseUserControl.DesignMode)
            {
                OptionControlsManager.Instance.RegisterOptionControls(this);
            }
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
            set { isDisposed = value; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                IsDisposed = true;
            }
        }

        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            if (DataGridView != null)
            {
                DataGridView.InvalidateColumn(Index);
            }
        }
    }

    /// <summary>
    /// Column of discounts given as a percentage or a fixed amount, edited with their dropdown;
    /// fixed amounts are in the column's currency.
    /// </summary>
    public class CtrlDGVDropdownPercentOrFixedAmountColumn : DataGridViewColumn, ICurrencySetter
    {
        private CurrencyGetterDelegate _CurrencyGetter;
        private int _CurrencyId;
        private decimal _ExchangeRate = 1;

        public CtrlDGVDropdownPercentOrFixedAmountColumn()
            : base(new CtrlDGVDropdownPercentOrFixedAmountCell())
        {
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CurrencyGetterDelegate CurrencyGetter
        {
            get { return _CurrencyGetter; }
            set
            {
                _CurrencyGetter = value;
                if (DataGridView != null)
                {
                    DataGridView.InvalidateColumn(Index);
                }
            }
        }

        [DefaultValue(0)]
        public int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }

        public decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }

        public decimal? GetCurrencyValue()
        {
            return null;
        }
    }

    /// <summary>
    /// Column of an entity chosen from a combo box of its cached list; the cells show the
    /// entity's name.
    /// </summary>
    public class CtrlDGVEntityComboBoxColumn : DataGridViewComboBoxColumn
    {
        private EnumEntities.Enum _EntityType;
        private bool _Nullable = true;
        private bool _HasAddNew = true;

        public CtrlDGVEntityComboBoxColumn()
        {
            CellTemplate = new CtrlDGVEntityComboBoxCell();
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            DisplayStyleForCurrentCellOnly = true;
            FlatStyle = FlatStyle.Flat;
        }

        private IDisplayDataSourceManager manager;

        public EnumEntities.Enum EntityType
        {
            get { return _EntityType; }
            set
            {
                _EntityType = value;
                if (!BaseUserControl.DesignMode)
                {
                    if (manager != null)
                    {
                        manager.Unsubscribe(Manager_CacheUpdated);
                    }
                    manager = EntityTypeInfo.GetDataSourceManager(value);
                    manager.WeakSubscribe(Manager_CacheUpdated);
                    BindDataSource();
                }
            }
        }

        /// <summary>
        /// The cells look their names up in the entity's display list, taken again when its cache
        /// changes.
        /// </summary>
        private void BindDataSource()
        {
            DataSource = manager.DataSource;
            DisplayMember = "Name";
            ValueMember = "IdObject";
        }

        private void Manager_CacheUpdated(object sender, EventArgs e)
        {
            if (DataGridView != null && DataGridView.InvokeRequired)
            {
                DataGridView.BeginInvoke(new MethodInvoker(BindDataSource));
                return;
            }
            BindDataSource();
        }

        [DefaultValue(true)]
        public bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        [DefaultValue(true)]
        public bool HasAddNew
        {
            get { return _HasAddNew; }
            set { _HasAddNew = value; }
        }
    }

    /// <summary>
    /// A column of buttons for a row action (receiving, shipping...): a row shows its button until
    /// DoIsClicked says the action is done, and a click on the button asks DoTriggerSave to do it.
    /// </summary>
    public class CtrlDGVHybridButtonImageColumn : DataGridViewButtonColumn
    {
        private DataGridView subscribedGrid;

        public CtrlDGVHybridButtonImageColumn()
        {
            CellTemplate = new CtrlDGVHybridButtonImageCell();
            UseColumnTextForButtonValue = true;
            FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// Whether the row's action is done.
        /// </summary>
        protected virtual bool DoIsClicked(int rowIndex)
        {
            return false;
        }

        /// <summary>
        /// Does the row's action.
        /// </summary>
        protected virtual void DoTriggerSave(int rowIndex)
        {
        }

        internal bool IsClicked(int rowIndex)
        {
            if (DataGridView == null || rowIndex < 0 || rowIndex >= DataGridView.Rows.Count
                || DataGridView.Rows[rowIndex].IsNewRow || DataGridView.Rows[rowIndex].DataBoundItem == null)
            {
                return false;
            }
            return DoIsClicked(rowIndex);
        }

        /// <summary>
        /// Draws the cells again, after the rows' state or the button text changed.
        /// </summary>
        public void ChangeUIFromValue()
        {
            if (DataGridView != null)
            {
                DataGridView.InvalidateColumn(Index);
            }
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (subscribedGrid != null)
            {
                subscribedGrid.CellContentClick -= DataGridView_CellContentClick;
            }
            subscribedGrid = DataGridView;
            if (subscribedGrid != null)
            {
                subscribedGrid.CellContentClick += DataGridView_CellContentClick;
            }
        }

        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != Index || e.RowIndex < 0 || DataGridView.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            if (DataGridView.ReadOnly || IsClicked(e.RowIndex))
            {
                return;
            }
            DoTriggerSave(e.RowIndex);
        }
    }

    #endregion
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Styled combo box over the entries of its DataSource that can offer an empty entry, so that
    /// a bound value can be set back to null. The empty entry shows blank or CustomNullDisplay.
    /// Each entry is shown through a small wrapper that holds its text and value, so the empty
    /// entry needs no object of the entries' type.
    /// </summary>
    public class CtrlNullableComboBox : CtrlStyledComboBox
    {
        /// <summary>
        /// One shown entry: the source item with its display text and its value.
        /// </summary>
        internal sealed class Entry
        {
            private object _Item;
            private string _Text;
            private object _Value;

            public Entry(object item, string text, object value)
            {
                _Item = item;
                _Text = text;
                _Value = value;
            }

            public object Item
            {
                get { return _Item; }
            }

            public string Text
            {
                get { return _Text; }
            }

            public object Value
            {
                get { return _Value; }
            }

            public override string ToString()
            {
                return _Text;
            }
        }

        /// <summary>
        /// Property lookups of the item types whose boxes set ItemTypeUniqueList, shared by all
        /// such boxes; keyed by type and member name.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, PropertyDescriptor>> sharedProperties = new Dictionary<Type, Dictionary<string, PropertyDescriptor>>();

        private object _Source;
        private IBindingList _SourceList;
        private string _DisplayMember = "";
        private string _ValueMember = "";
        private bool _Nullable = true;
        private bool _UseCustomNullDisplay = false;
        private string _CustomNullDisplay = "";
        private Type _ItemType;
        private bool _ItemTypeUniqueList = true;
        private bool refreshing;

        public CtrlNullableComboBox()
        {
            base.DisplayMember = "Text";
            base.ValueMember = "Value";
            StyledControlHelper.WriteNullAsNull(this);
        }

        #region Properties

        /// <summary>
        /// Offers the empty entry first in the list.
        /// </summary>
        [DefaultValue(true)]
        public bool Nullable
        {
            get { return _Nullable; }
            set
            {
                if (_Nullable != value)
                {
                    _Nullable = value;
                    RefreshDataSource();
                }
            }
        }

        [DefaultValue(false)]
        public bool UseCustomNullDisplay
        {
            get { return _UseCustomNullDisplay; }
            set { _UseCustomNullDisplay = value; RefreshDataSource(); }
        }

        /// <summary>
        /// Text of the empty entry when UseCustomNullDisplay is set, such as "All".
        /// </summary>
        public string CustomNullDisplay
        {
            get { return _CustomNullDisplay; }
            set { _CustomNullDisplay = value; RefreshDataSource(); }
        }

        /// <summary>
        /// Type of the entries, whose properties DisplayMember and ValueMember name. Null takes
        /// each entry's own type.
        /// </summary>
        [Browsable(false), DefaultValue(null)]
        public Type ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; RefreshDataSource(); }
        }

        /// <summary>
        /// The property lookups of ItemType are shared with the other boxes of that type; false
        /// keeps this box's own.
        /// </summary>
        [DefaultValue(true)]
        public bool ItemTypeUniqueList
        {
            get { return _ItemTypeUniqueList; }
            set { _ItemTypeUniqueList = value; }
        }

        /// <summary>
        /// The property of the entries shown as their text.
        /// </summary>
        [DefaultValue("")]
        public new string DisplayMember
        {
            get { return _DisplayMember; }
            set { _DisplayMember = value ?? ""; RefreshDataSource(); }
        }

        /// <summary>
        /// The property of the entries that SelectedValue returns.
        /// </summary>
        [DefaultValue("")]
        public new string ValueMember
        {
            get { return _ValueMember; }
            set { _ValueMember = value ?? ""; RefreshDataSource(); }
        }

        /// <summary>
        /// The list shown, without the empty entry. Setting it rebuilds the entries, and so does
        /// any change of a list that reports its changes.
        /// </summary>
        [AttributeProvider(typeof(IListSource)), DefaultValue(null), RefreshProperties(RefreshProperties.Repaint)]
        public new object DataSource
        {
            get { return _Source; }
            set
            {
                if (_SourceList != null)
                {
                    _SourceList.ListChanged -= SourceList_ListChanged;
                }
                _Source = value;
                _SourceList = ListBindingHelper.GetList(value) as IBindingList;
                if (_SourceList != null)
                {
                    _SourceList.ListChanged += SourceList_ListChanged;
                }
                RefreshDataSource();
            }
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedValue
        {
            get
            {
                Entry entry = SelectedItem as Entry;
                return entry == null ? null : entry.Value;
            }
            set
            {
                int index = IndexOfValue(value);
                if (SelectedIndex != index)
                {
                    SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// The selected value as an int id; null for the empty entry.
        /// </summary>
        [Browsable(false), DefaultValue(null)]
        public int? SelectedNullableIntValue
        {
            get { return SelectedValue as int?; }
            set { SelectedValue = value; }
        }

        #endregion

        /// <summary>
        /// Forgets the property lookups shared by the boxes of one item type.
        /// </summary>
        public static void FlushCachedType(Type type)
        {
            lock (sharedProperties)
            {
                sharedProperties.Remove(type);
            }
        }

        public void RefreshDataSource()
        {
            RefreshDataSource(false);
        }

        /// <summary>
        /// Rebuilds the entries from the data source and keeps the selected value; true also
        /// looks the display and value properties up again.
        /// </summary>
        public virtual void RefreshDataSource(bool refreshDisplayAndValueMember)
        {
            if (refreshing)
            {
                return;
            }
            refreshing = true;
            try
            {
                if (refreshDisplayAndValueMember)
                {
                    localProperties = null;
                }
                BindItems(GetSourceItems());
            }
            finally
            {
                refreshing = false;
            }
        }

        /// <summary>
        /// Sets the display and value properties without rebuilding the entries.
        /// </summary>
        protected void SetMembers(string displayMember, string valueMember)
        {
            _DisplayMember = displayMember ?? "";
            _ValueMember = valueMember ?? "";
        }

        /// <summary>
        /// The entries to offer, without the empty entry.
        /// </summary>
        protected virtual IList GetSourceItems()
        {
            return ListBindingHelper.GetList(_Source) as IList;
        }

        /// <summary>
        /// Shows the items, after the empty entry when Nullable, and selects again the value that
        /// was selected.
        /// </summary>
        protected void BindItems(IList items)
        {
            object selected = SelectedValue;
            List<Entry> entries = new List<Entry>();
            if (_Nullable)
            {
                entries.Add(new Entry(null, GetNullDisplay(), null));
            }
            if (items != null)
            {
                foreach (object item in items)
                {
                    entries.Add(CreateEntry(item));
                }
            }

            BeginUpdate();
            try
            {
                base.DataSource = null;
                base.DataSource = entries;
                base.DisplayMember = "Text";
                base.ValueMember = "Value";
                int index = IndexOfValue(selected);
                if (SelectedIndex != index)
                {
                    SelectedIndex = index;
                }
            }
            finally
            {
                EndUpdate();
            }
            // A value bound before its entry was in the list is selected now.
            if (SelectedIndex <= 0)
            {
                ReadBoundValues();
            }
        }

        private void ReadBoundValues()
        {
            foreach (Binding binding in DataBindings)
            {
                if (binding.IsBinding)
                {
                    binding.ReadValue();
                }
            }
        }

        /// <summary>
        /// The entry of one source item; the add-new and other special entries of subclasses are
        /// made here too.
        /// </summary>
        internal virtual Entry CreateEntry(object item)
        {
            object display = GetMemberValue(item, _DisplayMember);
            object value = String.IsNullOrEmpty(_ValueMember) ? item : GetMemberValue(item, _ValueMember);
            return new Entry(item, display == null ? "" : display.ToString(), value);
        }

        /// <summary>
        /// Index of the entry with the value; a null value finds the empty entry, or -1.
        /// </summary>
        private int IndexOfValue(object value)
        {
            if (value == DBNull.Value)
            {
                value = null;
            }
            for (int i = 0; i < Items.Count; i++)
            {
                Entry entry = Items[i] as Entry;
                if (entry != null && Object.Equals(entry.Value, value) && (value != null || entry.Item == null))
                {
                    return i;
                }
            }
            return -1;
        }

        private Dictionary<string, PropertyDescriptor> localProperties;

        private object GetMemberValue(object item, string member)
        {
            if (item == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(member))
            {
                return item;
            }
            PropertyDescriptor property = null;
            if (_ItemType != null && _ItemType.IsInstanceOfType(item))
            {
                Dictionary<string, PropertyDescriptor> lookups;
                if (_ItemTypeUniqueList)
                {
                    lock (sharedProperties)
                    {
                        if (!sharedProperties.TryGetValue(_ItemType, out lookups))
                        {
                            lookups = new Dictionary<string, PropertyDescriptor>();
                            sharedProperties[_ItemType] = lookups;
                        }
                    }
                }
                else
                {
                    if (localProperties == null)
                    {
                        localProperties = new Dictionary<string, PropertyDescriptor>();
                    }
                    lookups = localProperties;
                }
                lock (lookups)
                {
                    if (!lookups.TryGetValue(member, out property))
                    {
                        property = TypeDescriptor.GetProperties(_ItemType).Find(member, true);
                        lookups[member] = property;
                    }
                }
            }
            else
            {
                property = TypeDescriptor.GetProperties(item).Find(member, true);
            }
            return property == null ? item : property.GetValue(item);
        }

        private void SourceList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!IsDisposed)
            {
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Text of the empty entry.
        /// </summary>
        protected virtual string GetNullDisplay()
        {
            return UseCustomNullDisplay ? CustomNullDisplay : "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _SourceList != null)
            {
                _SourceList.ListChanged -= SourceList_ListChanged;
                _SourceList = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Combo box over the cached list of an entity type, such as vendors or pricing schemes, with
    /// an optional empty entry and an entry that opens the entity's form to add a new one.
    /// </summary>
    public class CtrlEntityComboBox : CtrlNullableComboBox
    {
        /// <summary>
        /// Stands in the source list for the entry that adds a new entity.
        /// </summary>
        private static readonly object AddNewMarker = new object();

        private EnumEntities.Enum _EntityType;
        private bool _HasAddNew = true;
        private bool _DisplayAllForNull = false;
        private IFilteredCacheList filteredCacheList;
        private bool entityTypeSet;
        private object lastValue;

        public CtrlEntityComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// The entity listed; setting it fills the list from the entity's cache.
        /// </summary>
        public EnumEntities.Enum EntityType
        {
            get { return _EntityType; }
            set
            {
                _EntityType = value;
                entityTypeSet = true;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Offers the entry that opens the entity's form for a new one.
        /// </summary>
        [DefaultValue(true)]
        public bool HasAddNew
        {
            get { return _HasAddNew; }
            set
            {
                if (_HasAddNew != value)
                {
                    _HasAddNew = value;
                    RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// The empty entry reads "All", for search and report filters.
        /// </summary>
        [DefaultValue(false)]
        public bool DisplayAllForNull
        {
            get { return _DisplayAllForNull; }
            set
            {
                if (_DisplayAllForNull != value)
                {
                    _DisplayAllForNull = value;
                    RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// A box whose entity was never set lists the default entity once it is shown.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (filteredCacheList == null)
            {
                entityTypeSet = true;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the entries from the entity's cache, keeping the entity selected now even when
        /// the cache's filter would hide it.
        /// </summary>
        public override void RefreshDataSource(bool refreshDisplayAndValueMember)
        {
            if (BaseUserControl.DesignMode || !entityTypeSet)
            {
                return;
            }
            IFilteredCacheList list = EntityTypeInfo.GetFilteredCacheList(EntityType);
            if (list != filteredCacheList)
            {
                if (filteredCacheList != null)
                {
                    filteredCacheList.Unsubscribe(FilteredCacheList_Updated);
                }
                filteredCacheList = list;
                filteredCacheList.WeakSubscribe(FilteredCacheList_Updated);
            }
            SetMembers(filteredCacheList.CacheListManager.DisplayMember, filteredCacheList.CacheListManager.ValueMember);
            base.RefreshDataSource(refreshDisplayAndValueMember);
        }

        protected override IList GetSourceItems()
        {
            if (filteredCacheList == null)
            {
                return null;
            }
            ArrayList items = new ArrayList();
            if (HasAddNew)
            {
                items.Add(AddNewMarker);
            }
            items.AddRange(filteredCacheList.GetFilteredArrayList(SelectedValue));
            return items;
        }

        internal override Entry CreateEntry(object item)
        {
            if (item == AddNewMarker)
            {
                return new Entry(item, LanguageHelper.GetResource("< Add New .. >"), AddNewMarker);
            }
            return base.CreateEntry(item);
        }

        protected override string GetNullDisplay()
        {
            return DisplayAllForNull ? LanguageHelper.GetResource("All") : base.GetNullDisplay();
        }

        private delegate void UpdatedDelegate(object sender, EventArgs e);

        private void FilteredCacheList_Updated(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new UpdatedDelegate(FilteredCacheList_Updated), sender, e);
                return;
            }
            RefreshDataSource();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedValue != AddNewMarker)
            {
                lastValue = SelectedValue;
                base.OnSelectedIndexChanged(e);
            }
        }

        /// <summary>
        /// Choosing the add-new entry selects back the entry chosen before and opens the entity's
        /// form; the list is read again when the form closes.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (SelectedValue == AddNewMarker)
            {
                SelectedValue = lastValue;
                BeginInvoke(new MethodInvoker(OpenEntityForm));
                return;
            }
            base.OnSelectionChangeCommitted(e);
        }

        private void OpenEntityForm()
        {
            Type formType = EntityTypeInfo.GetEntityForm(EntityType);
            if (formType == null)
            {
                return;
            }
            using (Form form = (Form)Activator.CreateInstance(formType))
            {
                form.ShowDialog(FindForm());
            }
            ICacheUpdater updater = filteredCacheList.CacheListManager as ICacheUpdater;
            if (updater != null)
            {
                updater.UpdateCache();
            }
            RefreshDataSource();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && filteredCacheList != null)
            {
                filteredCacheList.Unsubscribe(FilteredCacheList_Updated);
                filteredCacheList = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Combo box of the values of an enum, with an empty entry when Nullable.
    /// </summary>
    public class CtrlEnumSelection : CtrlNullableComboBox
    {
        private Type _EnumType;

        public CtrlEnumSelection()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Nullable = false;
        }

        public Type EnumType
        {
            get { return _EnumType; }
            set
            {
                _EnumType = value;
                DisplayMember = "DisplayText";
                ValueMember = "Value";
                DataSource = value == null ? null : EnumDisplay.GetEnumDisplayList(value);
            }
        }
    }

    /// <summary>
    /// Combo box of a reference table (countries, units, payment methods...). Its coordinator
    /// fills the entries; the box converts the case of what is typed by Mode.
    /// </summary>
    public class CtrlReferenceTable : CtrlStyledComboBox
    {
        private ReferenceTableCoordinator _Coordinator;
        private CaseConversionModes _Mode = CaseConversionModes.None;
        private BorderStyle _BorderStyle = BorderStyle.FixedSingle;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReferenceTableCoordinator Coordinator
        {
            get { return _Coordinator; }
            set { _Coordinator = value; }
        }

        public CaseConversionModes Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// FixedSingle paints the BorderColor frame; None paints no frame.
        /// </summary>
        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get { return _BorderStyle; }
            set { _BorderStyle = value; Invalidate(); }
        }

        protected override Color FrameColor
        {
            get { return BorderStyle == BorderStyle.None ? Color.Empty : base.FrameColor; }
        }

        /// <summary>
        /// FirstWord capitalises the first letter of the text when the box is left.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (Mode == CaseConversionModes.FirstWord && !String.IsNullOrEmpty(Text) && Char.IsLower(Text[0]))
            {
                Text = Char.ToUpper(Text[0]) + Text.Substring(1);
            }
            base.OnValidating(e);
        }
    }

    /// <summary>
    /// Combo box of the installed font families.
    /// </summary>
    public class CtrlFontChooser : CtrlStyledComboBox
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Items.Count == 0 && !BaseUserControl.DesignMode)
            {
                foreach (FontFamily family in FontFamily.Families)
                {
                    Items.Add(family.Name);
                }
            }
        }
    }

    /// <summary>
    /// Combo box for a product filter: all products, or the products chosen in a list.
    /// </summary>
    public class CtrlMultiItemChooser : CtrlStyledComboBox
    {
        private List<int> _SelectedProducts = new List<int>();
        private bool updating;

        public CtrlMultiItemChooser()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FillChoices();
        }

        /// <summary>
        /// The chosen product ids; an empty list means all products.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> SelectedProducts
        {
            get { return new List<int>(_SelectedProducts); }
            set
            {
                _SelectedProducts = value == null ? new List<int>() : new List<int>(value);
                FillChoices();
            }
        }

        private void FillChoices()
        {
            updating = true;
            Items.Clear();
            Items.Add(LanguageHelper.GetResource("All"));
            if (_SelectedProducts.Count > 0)
            {
                Items.Add(LanguageHelper.GetMessage("{0} Selected", null, _SelectedProducts.Count.ToString()));
            }
            Items.Add(LanguageHelper.GetResource("Choose..."));
            SelectedIndex = _SelectedProducts.Count > 0 ? 1 : 0;
            updating = false;
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (updating)
            {
                return;
            }
            if (SelectedIndex == Items.Count - 1)
            {
                BeginInvoke(new MethodInvoker(ChooseProducts));
            }
            else if (SelectedIndex == 0)
            {
                _SelectedProducts.Clear();
                FillChoices();
            }
        }

        private void ChooseProducts()
        {
            using (Form dlg = new Form())
            {
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                list.DisplayMember = "Name";
                IDisplayDataSourceManager manager = EntityTypeInfo.GetDataSourceManager(EnumEntities.Enum.Product);
                foreach (IDisplayObject item in manager.DataSource)
                {
                    // Id 0 is the blank "unknown" entry the display sources add for combo boxes.
                    if (item != null && item.IdObject != 0)
                    {
                        list.Items.Add(item, _SelectedProducts.Contains(item.IdObject));
                    }
                }
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.AutoSize = true;
                Button cancel = new Button();
                cancel.Text = LanguageHelper.GetResource("Cancel");
                cancel.DialogResult = DialogResult.Cancel;
                Button ok = new Button();
                ok.Text = LanguageHelper.GetResource("OK");
                ok.DialogResult = DialogResult.OK;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);

                dlg.Text = LanguageHelper.GetResource("Choose Products");
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowInTaskbar = false;
                dlg.MinimizeBox = false;
                dlg.MaximizeBox = false;
                dlg.Size = new Size(320, 420);
                dlg.Controls.Add(list);
                dlg.Controls.Add(buttons);
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;

                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    _SelectedProducts.Clear();
                    foreach (IDisplayObject item in list.CheckedItems)
                    {
                        _SelectedProducts.Add(item.IdObject);
                    }
                }
            }
            FillChoices();
        }
    }
}

/*
 * A grid combo box editing control that fills its list from the filtered cache list of its
 * EntityType, optionally putting a blank null item and an add-new item in front of the real items.
 * RefreshDataSource looks up the entity form and filtered cache list, builds the list, and resets
 * DataSource only when the list or its leading special items differ from what is bound. Static
 * dictionaries keyed by item type share the built lists and the null and add-new placeholder
 * objects across every instance of the control. A cache update notification drops those shared
 * lists and forces a rebind. Picking add-new with the mouse or Enter opens the entity form
 * modally, and closing it reloads the cache and refreshes the list. EntityType, Nullable and
 * HasAddNew should be set before RefreshDataSource runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{

    
    public class CtrlDGVEntityComboBoxEditingControl : DataGridViewComboBoxEditingControlWithOverflowTooltips
    {
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Member Access
        private EnumEntities.Enum entityType;
        /// <summary>
        /// Chooses which entity form and filtered cache list RefreshDataSource looks up; a new
        /// value has no effect until the next refresh.
        /// </summary>
        public EnumEntities.Enum EntityType
        {
            get { return entityType; }
            set
            {
                entityType = value;
            }

        }

        /// <summary>
        /// Element type of the cache list, copied on each refresh; it is the key into all the
        /// static maps and the type instantiated for placeholder items.
        /// </summary>
        private Type _ItemType;
        private Type ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        /// <summary>
        /// Form type opened for add-new; when null, choosing the add-new item does nothing.
        /// </summary>
        private Type _EntityForm;
        private Type EntityForm
        {
            get { return _EntityForm; }
            set { _EntityForm = value; }
        }

        private IFilteredCacheList _FilteredCacheList;
        /// <summary>
        /// Swapping lists moves the update subscription: the old list's handler is removed before
        /// replacement and the new list is subscribed through WeakSubscribe. Assigning the same
        /// list again unsubscribes and resubscribes.
        /// </summary>
        private IFilteredCacheList FilteredCacheList
        {
            get { return _FilteredCacheList; }
            set
            {
                if (_FilteredCacheList != null)
                {
                    _FilteredCacheList.Unsubscribe(_FilteredCacheList_FilteredCacheListUpdated);
                }
                _FilteredCacheList = value;
                if (_FilteredCacheList != null)
                {
                    _FilteredCacheList.WeakSubscribe(_FilteredCacheList_FilteredCacheListUpdated);
                }
            }
        }

        /// <summary>
        /// Used to post the update handler back onto the UI thread.
        /// </summary>
        protected delegate void _FilteredCacheList_FilteredCacheListUpdateDelegate(object sender, EventArgs e);
        void _FilteredCacheList_FilteredCacheListUpdated(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so notifications arriving before the handle
            // exists or after disposal are dropped.
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                BeginInvoke(new _FilteredCacheList_FilteredCacheListUpdateDelegate(_FilteredCacheList_FilteredCacheListUpdated), new object[] { sender, e });
                return;
            }
            log.Debug("_FilteredCacheList_FilteredCacheListUpdated START");
            this.SuspendLayout();
            // Unbinding makes the refresh below treat DataSource as not an ArrayList, so it
            // fetches a fresh filtered list and GuessIfNeedToRebindList forces a rebind.
            this.DataSource = null;

            // Clears this item type's stored lists in all four flag maps, so the next refresh of
            // any instance for this type rebuilds them; the placeholder item maps are kept.
            StandardMap.Remove(((IFilteredCacheList)sender).CacheListManager.ItemType);
            NullableAddNewMap.Remove(((IFilteredCacheList)sender).CacheListManager.ItemType);
            NullableMap.Remove(((IFilteredCacheList)sender).CacheListManager.ItemType);
            AddNewMap.Remove(((IFilteredCacheList)sender).CacheListManager.ItemType);
            RefreshDataSource();

            this.ResumeLayout(false);
            log.Debug("_FilteredCacheList_FilteredCacheListUpdated FINISHED");
        }

        private bool _Nullable;
        /// <summary>
        /// When true, a placeholder with an empty display text and a null value sits at index 0 of
        /// the bound list.
        /// </summary>
        public bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }


        /// <summary>
        /// Defaults to true; the add-new item sits at index 0, or at index 1 when the null item is
        /// in front of it.
        /// </summary>
        public bool HasAddNew
        {
            get { return _HasAddNew; }
            set { _HasAddNew = value; }
        }
        bool _HasAddNew = true;
        #endregion

        #region Constructor
        public CtrlDGVEntityComboBoxEditingControl()
            : base()
        {
            // Limits the user to picking listed items instead of typing free text.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region RefreshDataSource
        /// <summary>
        /// Refreshes and also resets DisplayMember and ValueMember before building the list.
        /// </summary>
        public void RefreshDataSource()
        {
            RefreshDataSource(true);
        }

        protected delegate void RefreshDataSourceDelegate(bool refreshDisplayandValueMember);

        /// <summary>
        /// Refreshes the datasource based on what exists in the cache, and whether
        /// Nullable or HasAddNew are set to true.
        /// Also refreshes the _EntityForm, _CacheListManager
        /// </summary>
        public void RefreshDataSource(bool refreshDisplayandValueMember)
        {
            // Same handle guard and thread marshalling as the update handler, so refreshes always
            // run on the UI thread.
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                BeginInvoke(new RefreshDataSourceDelegate(RefreshDataSource), new object[] { refreshDisplayandValueMember });
                return;
            }
            log.Debug("RefreshDataSource START");
            // Looked up on every call so that a changed EntityType takes effect here.
            EntityForm = EntityTypeInfo.GetEntityForm(EntityType);
            FilteredCacheList = EntityTypeInfo.GetFilteredCacheList(EntityType);
            ItemType = FilteredCacheList.CacheListManager.ItemType;
            
            // When false, the members are only reassigned further down, and only if the list is
            // actually rebound.
            if (refreshDisplayandValueMember)
            {
                this.DisplayMember = FilteredCacheList.CacheListManager.DisplayMember;
                this.ValueMember = FilteredCacheList.CacheListManager.ValueMember;
            }

            bool changedList = false;
            ArrayList toBeBindedList = null;
            bool isStandardList = false;
            // The bound ArrayList is reused when the cache list allows it for the current cell
            // value; otherwise a new filtered list for that value is fetched and counted as a
            // change.
            if (this.DataSource is ArrayList && _FilteredCacheList.CanReuseStandardList(GetCurrentlyBoundId()))
            {
                toBeBindedList = (ArrayList)this.DataSource;
                isStandardList = true;
            }
            else
            {
                toBeBindedList = _FilteredCacheList.GetFilteredArrayList(GetCurrentlyBoundId());
                isStandardList = false;
                changedList = true;
            }

            // For a reused list this may return the shared list already stored for the current
            // Nullable and HasAddNew combination.
            toBeBindedList = AddInNullAndAddNewItem(toBeBindedList, isStandardList, ref changedList);
            // Catches a reused list whose count or leading placeholders no longer match what is
            // bound.
            if (GuessIfNeedToRebindList(toBeBindedList))
            {
                changedList = true;   
            }

            // Nothing differs, so the existing binding stays and the costly reset below is
            // skipped.
            if (!changedList)
            {
                return;
            }

            //Very expensive, try to avoid re-setting datasource at all costs
            this.DataSource = null;

            // Members are set between clearing and rebinding, so the new list is bound with the
            // cache manager's display and value members.
            if (!refreshDisplayandValueMember)
            {
                this.DisplayMember = FilteredCacheList.CacheListManager.DisplayMember;
                this.ValueMember = FilteredCacheList.CacheListManager.ValueMember;
            }

            this.DataSource = toBeBindedList;

            
            // Need to re-read the value - since some of the lists might become empty at this point.
            foreach (Binding iterBinding in this.DataBindings)
            {
                iterBinding.ReadValue();
            }

            log.Debug("RefreshDataSource FINISHED");

        }

        /// <summary>
        /// Returns true when no ArrayList is bound, the counts differ, or an expected placeholder
        /// is missing from its slot. Placeholders are compared by reference, so they must be the
        /// cached instances from GetNullItem and GetAddNewItem. With both flags on, slot 0 must
        /// hold the null item and slot 1 the add-new item.
        /// </summary>
        private bool GuessIfNeedToRebindList(ArrayList toBeBindedList)
        {
            if (!(this.DataSource is ArrayList))
            {
                return true;
            }
            ArrayList oldBindedList = (ArrayList)this.DataSource;
            
            if (toBeBindedList.Count != oldBindedList.Count)
            {
                return true;
            }

            if (_Nullable)
            {
                if (oldBindedList.Count <= 0)
                {
                    return true;
                }
                if (oldBindedList[0] != GetNullItem())
                {
                    return true;
                }
            }

            if (_HasAddNew)
            {
                if (this._Nullable && oldBindedList[1] != GetAddNewItem())
                {
                    return true;
                }
                if (!this._Nullable && oldBindedList[0] != GetAddNewItem())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shared by all instances and keyed by item type: one prepared list for each of the four
        /// Nullable and HasAddNew combinations, plus one null placeholder and one add-new
        /// placeholder per type.
        /// </summary>
        static Dictionary<Type, ArrayList> StandardMap = new Dictionary<Type, ArrayList>();
        static Dictionary<Type, ArrayList> NullableMap = new Dictionary<Type, ArrayList>();
        static Dictionary<Type, ArrayList> AddNewMap = new Dictionary<Type, ArrayList>();
        static Dictionary<Type, ArrayList> NullableAddNewMap = new Dictionary<Type, ArrayList>();
        static Dictionary<Type, object> NullItemMap = new Dictionary<Type, object>();
        static Dictionary<Type, object> AddNewItemMap = new Dictionary<Type, object>();

        /// <summary>
        /// For a reusable list, returns the stored list for the current flag combination when there
        /// is one. Otherwise the items are copied into a new ArrayList, so the inserts below never
        /// alter the list passed in.
        /// </summary>
        private ArrayList AddInNullAndAddNewItem(ArrayList toBeBindedList, bool isStandardList, ref bool changedList)
        {
            if (isStandardList)
            {
                if (!_Nullable && !_HasAddNew && StandardMap.ContainsKey(_ItemType))
                    return StandardMap[_ItemType];
                if (_Nullable && !_HasAddNew && NullableMap.ContainsKey(_ItemType))
                    return NullableMap[_ItemType];
                if (!_Nullable && _HasAddNew && AddNewMap.ContainsKey(_ItemType))
                    return AddNewMap[_ItemType];
                if (_Nullable && _HasAddNew && NullableAddNewMap.ContainsKey(_ItemType))
                    return NullableAddNewMap[_ItemType];
            }
            
            ArrayList toBeBindedListRef = new ArrayList();
            toBeBindedListRef.AddRange(toBeBindedList);
            toBeBindedList = toBeBindedListRef;
            
            // Add-new goes in first and the null item is then inserted at 0, giving null, add-new,
            // items. For example, [A, B] with both flags becomes [AddNew, A, B], then [Null,
            // AddNew, A, B].
            if (_HasAddNew)
                toBeBindedList = AddAddNewItem(toBeBindedList, ref changedList);
            if (_Nullable)
                toBeBindedList = AddNullItem(toBeBindedList, ref changedList);
            
            // Stores the result only when no entry exists for the current flag combination, so the
            // first list built is the one reused later.
            if (isStandardList)
            {
                if (!_Nullable && !_HasAddNew && !StandardMap.ContainsKey(_ItemType))
                    StandardMap.Add(_ItemType, toBeBindedList);
                else if (_Nullable && !_HasAddNew && !NullableMap.ContainsKey(_ItemType))
                    NullableMap.Add(_ItemType, toBeBindedList);
                else if (!_Nullable && _HasAddNew && !AddNewMap.ContainsKey(_ItemType))
                    AddNewMap.Add(_ItemType, toBeBindedList);
                else if (_Nullable && _HasAddNew && !NullableAddNewMap.ContainsKey(_ItemType))
                    NullableAddNewMap.Add(_ItemType, toBeBindedList);

            }
            

            
            return toBeBindedList;
        }


        /// <summary>
        /// Inserts the null placeholder at index 0 unless it is already there; changedList is set
        /// only when an insert happens.
        /// </summary>
        private ArrayList AddNullItem(ArrayList toBeBindedList, ref bool changedList)
        {
            object nullItem = GetNullItem();

            if (toBeBindedList.Count >= 1 && toBeBindedList[0] == nullItem)
            {
                return toBeBindedList;
            }

            toBeBindedList.Insert(0, nullItem);
            changedList = true;
            return toBeBindedList;
        }

        /// <summary>
        /// One placeholder per item type, built with the type's parameterless constructor and the
        /// control's current DisplayMember and ValueMember; the display text is an empty string and
        /// the value is null, so the value property must accept null.
        /// </summary>
        private object GetNullItem()
        {
             if (NullItemMap.ContainsKey(_ItemType))
                 return NullItemMap[_ItemType];

            Object newObject = Activator.CreateInstance(_ItemType);
            PropertyInfo displayMemberProperty = _ItemType.GetProperty(this.DisplayMember);
            displayMemberProperty.SetValue(newObject, "", null);

            PropertyInfo valueMemberProperty = _ItemType.GetProperty(this.ValueMember);
            valueMemberProperty.SetValue(newObject, null, null);

            NullItemMap.Add(_ItemType, newObject);
            return newObject;
        }

        /// <summary>
        /// The add-new item counts as present at index 0 or 1, where 1 covers a null item already
        /// in front; otherwise it is inserted at 0.
        /// </summary>
        private ArrayList AddAddNewItem(ArrayList toBeBindedList, ref bool changedList)
        {
            object addNewItem = GetAddNewItem();

            if ((toBeBindedList.Count >= 1 && toBeBindedList[0] == addNewItem)
                || (toBeBindedList.Count >= 2 && toBeBindedList[1] == addNewItem))
            {
                return toBeBindedList;
            }

            toBeBindedList.Insert(0, addNewItem );
            changedList = true;
            return toBeBindedList;
        }

        /// <summary>
        /// One placeholder per item type: its display text comes from LanguageHelper and its value
        /// is -1, so the value property must accept an int.
        /// </summary>
        private object GetAddNewItem()
        {
            if (AddNewItemMap.ContainsKey(_ItemType))
                return AddNewItemMap[_ItemType];

            Object newObject = Activator.CreateInstance(_ItemType);
            PropertyInfo displayMemberProperty = _ItemType.GetProperty(this.DisplayMember);
            displayMemberProperty.SetValue(newObject, LanguageHelper.GetResource("< Add New .. >"), null);

            PropertyInfo valueMemberProperty = _ItemType.GetProperty(this.ValueMember);
            valueMemberProperty.SetValue(newObject, -1, null);

            AddNewItemMap.Add(_ItemType, newObject);
            return newObject;
        }
        
        #endregion

        #region OnEvent Functions
        //We need this to override default behavior when showing nullable values
        //Up and Down, Home and End should not select null or addnew items
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Marks Up and Down presses so that the commit they cause is not taken as a real pick
            // of the add-new item.
            if (keyData == Keys.Down || keyData == Keys.Up)
            {
                processingUpAndDownKey = true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // A key press that changed nothing leaves no commit behind, so the flag ends with it.
            processingUpAndDownKey = false;
            base.OnKeyUp(e);
        }

        private bool processingUpAndDownKey = false;
        /// <summary>
        /// Overrides the default behavior by not letting users type in aritrary
        /// values but rather reselect the previously selected item.
        /// However, if the item selected is the Add New item, then the Entity's
        /// form is loaded to allow the user to add a new item.
        /// Finally, the Tab key has also been overridden to move to the next
        /// textbox
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // The add-new slot is index 1 when the null item is at 0, and index 0 otherwise.
            if ((_Nullable && _HasAddNew && SelectedIndex == 1)
                || (!_Nullable && _HasAddNew && SelectedIndex == 0))
            {
                //Won't hanlde if the user is pressing Up and Down Key - because
                //those are not real selections
                if (!processingUpAndDownKey)
                {
                    // Returning without calling base keeps the add-new placeholder from being
                    // committed to the cell.
                    HandleSelectedAddNewItem();
                    processingUpAndDownKey = false;
                    return;
                }
            }
            
            base.OnSelectionChangeCommitted(e); // this gets the controller to update the cell directly
            processingUpAndDownKey = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // FormattedValueModified is set here so that the changed value is committed to the cell straight away
            this.EditingControlValueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);

            // FormattedValueModified is set here so that the changed value is committed to the cell straight away
            this.EditingControlValueChanged = true;
        }
        
        public override bool EditingControlValueChanged
        {
            get { return base.EditingControlValueChanged; }
            set { base.EditingControlValueChanged = value; }
        }

        /// <summary>
        /// The grid receives SelectedValue, the value-member value, rather than the displayed text.
        /// </summary>
        public override object EditingControlFormattedValue
        {
            get { return this.SelectedValue; }
            set { base.EditingControlFormattedValue = value; }
        }

        public override object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return base.GetEditingControlFormattedValue(context);
        }


        #endregion

        /// <summary>
        /// Creates the form through its parameterless constructor and shows it modally, owned by
        /// the containing form. FormClosed is hooked before ShowDialog so that the refresh runs
        /// when the user closes it.
        /// </summary>
        private void HandleSelectedAddNewItem()
        {
            if (_EntityForm == null)
            {
                return;
            }
            
            Form NewEntityForm = (Form)Activator.CreateInstance(_EntityForm);
            NewEntityForm.FormClosed += _EntityForm_FormClosed;
            NewEntityForm.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// The cache manager is cast to ICacheUpdater and reloaded, so a manager that does not
        /// implement it throws InvalidCastException. The refresh passes false, so the members are
        /// only reassigned if the list is rebound.
        /// </summary>
        protected void _EntityForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            log.Debug("_EntityForm_FormClosed START");
            this.SuspendLayout();
            //The form has closed - we should refresh this combobox
            ((ICacheUpdater)_FilteredCacheList.CacheListManager).UpdateCache();
            this.RefreshDataSource(false);
            this.ResumeLayout(false);
            log.Debug("_EntityForm_FormClosed FINISHED");
        }

        /// <summary>
        /// Returns the current cell's value, or null when no grid hosts the control or there is no
        /// current cell; the cache list uses this value to decide which filtered list to supply.
        /// </summary>
        public object GetCurrentlyBoundId()
        {
            if (this.EditingControlDataGridView == null)
            {
                return null;
            }
            if (this.EditingControlDataGridView.CurrentCell == null)
            {
                return null;
            }
            return EditingControlDataGridView.CurrentCell.Value;
        }

    }
}

/*
 * Keeps a stack of search-criteria rows inside a Windows Forms panel. Each row pairs a
 * SearchCriteriaSelector with a value control built by its CriteriaDefinition and bound to the
 * shared binding source. The selector's events drive adding, removing, retyping and resetting
 * rows. Each change relays the rows out and raises UpdateSearchCriteriaSpace with the height they
 * now use. The chosen definitions' integer Values are loaded and saved per ListingName, with saves
 * queued on the thread pool. Resetting a criterion copies the property's default from a fresh
 * instance of the bound object's type, and SearchTriggered is raised on Enter, on reset, or when a
 * removed row leaves a property unused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using log4net;

namespace Renrenex.Rapid.Base
{
    public class SearchCriteriaManager : IDisposable, IComponent
    {
        public class UpdateSearchCriteriaSpaceEventArgs : EventArgs
        {
            private int _TotalHeight;
            public int TotalHeight
            {
                get { return _TotalHeight; }
                set { _TotalHeight = value; }
            }
            public UpdateSearchCriteriaSpaceEventArgs(int totalHeight)
            {
                _TotalHeight = totalHeight;
            }
        }
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The weak event is excluded from serialization and from Csla's undo snapshots.
        /// </summary>
        [NonSerialized]
        [Csla.NotUndoable]
        private WeakEvent<UpdateSearchCriteriaSpaceEventArgs> updateSearchCriteriaSpace = new WeakEvent<UpdateSearchCriteriaSpaceEventArgs>();

        string _ListingName;
        public string ListingName
        {
            get { return _ListingName; }
            set { _ListingName = value; }
        }

        bool _PullValueUponAddingCriteria;
        public bool PullValueUponAddingCriteria
        {
            get { return _PullValueUponAddingCriteria; }
            set { _PullValueUponAddingCriteria = value; }
        }

        public WeakEvent<UpdateSearchCriteriaSpaceEventArgs> UpdateSearchCriteriaSpace
        {
            get { return updateSearchCriteriaSpace; }
        }
        /// <summary>
        /// The height passed is NextTop after layout: the bottom of the last row plus BufferHeight.
        /// </summary>
        protected virtual void OnUpdateSearchCriteriaSpace(int totalHeight)
        {
            updateSearchCriteriaSpace.Invoke(this, new UpdateSearchCriteriaSpaceEventArgs(totalHeight));
        }

        public delegate void SearchTriggeredEventHandler(SearchCriteriaManager sender);
        public event SearchTriggeredEventHandler SearchTriggered;
        protected virtual void OnSearchTriggered()
        {
            if (SearchTriggered != null)
            {
                SearchTriggered(this);
            }
        }

        public delegate void CriteriaInstanceAddedHandler(SearchCriteriaManager sender, CriteriaInstance ci);

        public event CriteriaInstanceAddedHandler CriteriaInstanceAdded;
        protected virtual void OnCriteriaInstanceAdded(SearchCriteriaManager sender, CriteriaInstance ci)
        {
            if (CriteriaInstanceAdded != null)
            {
                CriteriaInstanceAdded(this, ci);
            }
        }

        /// <summary>
        /// Each definition is refreshed first. Rows whose definition is no longer available are
        /// then collected into a separate list, because RemoveSearchCriteria changes
        /// CurrentSearchCriteria and removing while enumerating it would throw. A save is queued
        /// only when at least one row was dropped.
        /// </summary>
        public void RefreshAvailableSearchCriteria()
        {
            foreach (var item in AllSearchCriteria)
            {
                item.RefreshFromOptions();
            }
            var toRemove = new List<CriteriaInstance>();
            foreach (var criteria in CurrentSearchCriteria)
            {
                if (!criteria.Definition.IsAvailable)
                {
                    toRemove.Add(criteria);
                }
            }
            foreach (var criteria in toRemove)
            {
                RemoveSearchCriteria(criteria, true);
            }
            RefreshCriteriaSelections();
            if (toRemove.Count > 0)
            {
                SaveSearchCriteriaAsync();
            }
        }

        /// <summary>
        /// Gives every selector the full definition list again with its own current definition,
        /// then repositions all rows.
        /// </summary>
        public void RefreshCriteriaSelections()
        {
            foreach (var criteria in CurrentSearchCriteria)
            {
                criteria.Selector.InitializeSearchCriteria(AllSearchCriteria, criteria.Definition);
            }
            UpdateLayout();
        }


        /// <summary>
        /// Returns false when ListingName is empty or loading throws, which is logged. Otherwise it
        /// returns SetSearchCriteria's result. Loaded rows are appended after any rows already
        /// present.
        /// </summary>
        public bool LoadSearchCriteria()
        {
            if (String.IsNullOrEmpty(ListingName))
            {
                return false;
            }
            try
            {
                List<Int32> list = CmdLoadSearchChoices.Execute(ListingName);
                return SetSearchCriteria(list);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// Each integer is matched against CriteriaDefinition.Value. Unknown or unavailable values
        /// are skipped without notice, and a repeated value yields a repeated row. The helper is
        /// used so no save is queued. False is returned only for a null list.
        /// </summary>
        private bool SetSearchCriteria(List<Int32> list)
        {
            if (list == null)
            {
                return false;
            }
            foreach (Int32 choice in list)
            {
                CriteriaDefinition cd = FindCriteriaDefinition(choice);
                if (cd != null && cd.IsAvailable)
                {
                    AddCriteriaInstanceHelper(cd);
                }
            }
            return true;
        }

        

        /// <summary>
        /// Does nothing when the list equals the current rows in the same order. Otherwise it
        /// removes every row and rebuilds from the list. The list must be non-null, since it is
        /// compared by Count first.
        /// </summary>
        public void ClearAndSetSearchCriteria(List<Int32> list)
        {
            if (MatchesCurrentSearchCriteria(list))
            {
                return;
            }
            TemporarilyClearSearchCriteria();
            SetSearchCriteria(list);
        }

        /// <summary>
        /// The comparison is order-sensitive: current [2, 5] against a list [5, 2] returns false
        /// and forces a rebuild.
        /// </summary>
        private bool MatchesCurrentSearchCriteria(List<Int32> list)
        {
            List<Int32> current = GetSelectedSearchCriteria();
            if (list.Count != current.Count)
            {
                return false;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != current[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rows are copied out first because RemoveSearchCriteria removes from
        /// CurrentSearchCriteria. Passing false leaves the bound property values untouched and
        /// raises no SearchTriggered.
        /// </summary>
        private void TemporarilyClearSearchCriteria()
        {
            List<SearchCriteriaManager.CriteriaInstance> toRemove = new List<CriteriaInstance>();
            foreach (var item in CurrentSearchCriteria)
            {
                toRemove.Add(item);
            }
            foreach (var item in toRemove)
            {
                RemoveSearchCriteria(item, false);
            }
        }

        /// <summary>
        /// Returns at once. The rows are read when the work item runs, so the saved list reflects
        /// the state at that moment.
        /// </summary>
        public void SaveSearchCriteriaAsync()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(SaveSearchCriteria);
        }

        /// <summary>
        /// The argument is unused and exists only to fit the WaitCallback signature. Exceptions are
        /// logged here because an unhandled exception on a thread-pool thread ends the process.
        /// </summary>
        private void SaveSearchCriteria(object dummy)
        {
            try
            {
                if (String.IsNullOrEmpty(ListingName))
                {
                    return;
                }
                CmdSaveSearchChoices.Execute(ListingName, GetSelectedSearchCriteria());
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Values come out in row order, top to bottom, which is the order SetSearchCriteria later
        /// recreates.
        /// </summary>
        public List<Int32> GetSelectedSearchCriteria()
        {
            List<Int32> l = new List<int>();
            foreach (var item in CurrentSearchCriteria)
            {
                l.Add(item.Definition.Value);
            }
            return l;
        }

        /// <summary>
        /// Running y coordinate for the next row. UpdateLayout resets it to InitialTop and advances
        /// it past every row.
        /// </summary>
        private int _NextTop = InitialTop;
        public const int InitialTop = 3;
        public const int BufferHeight = 5;

        public const int BufferRight = 3;
        public int NextTop
        {
            get { return _NextTop; }
            set { _NextTop = value; }
        }
        /// <summary>
        /// X position of every selector. UpdateLayoutWidth places value controls to its right.
        /// </summary>
        public int SelectorLeft = 4;

        List<CriteriaDefinition> _AllSearchCriteria = new List<CriteriaDefinition>();
        public List<CriteriaDefinition> AllSearchCriteria
        {
            get { return _AllSearchCriteria; }
            set { _AllSearchCriteria = value; }
        }

        /// <summary>
        /// Value is set to the list index before adding, so definitions registered this way get 0,
        /// 1, 2 in order. For example, the third one added gets 2. These numbers are what is saved
        /// and later matched by FindCriteriaDefinition.
        /// </summary>
        public void AddSearchCriteriaAndSetValue(CriteriaDefinition c)
        {
            c.Value = _AllSearchCriteria.Count;
            _AllSearchCriteria.Add(c);
        }
        /// <summary>
        /// Returns the first definition with that PropertyName, or null.
        /// </summary>
        public CriteriaDefinition GetCriteriaDefinition(string propertyName)
        {
            foreach (var item in AllSearchCriteria)
            {
                if (item.PropertyName == propertyName)
                {
                    return item;
                }
            }
            return null;
        }

        List<CriteriaInstance> _CurrentSearchCriteria = new List<CriteriaInstance>();
        public List<CriteriaInstance> CurrentSearchCriteria
        {
            get { return _CurrentSearchCriteria; }
            set { _CurrentSearchCriteria = value; }
        }

        object _SearchCriteriaBindingSource;
        public object SearchCriteriaBindingSource
        {
            get { return _SearchCriteriaBindingSource; }
            set { _SearchCriteriaBindingSource = value; }
        }

        Panel parentPanel;
        /// <summary>
        /// The panel becomes the parent of every selector and value control, and its width drives
        /// the row layout.
        /// </summary>
        public SearchCriteriaManager(Panel parentPanel, object searchCriteriaBindingSource, string listingName)
        {
            this.parentPanel = parentPanel;
            this._SearchCriteriaBindingSource = searchCriteriaBindingSource;
            this._ListingName = listingName;
        }

        /// <summary>
        /// The property is reset only when no remaining row edits it. For example, with two rows on
        /// "Name", removing one leaves the other in place and nothing is reset. When a reset
        /// happens, a search is triggered so results follow the cleared value.
        /// </summary>
        public void ResetSearchCriteriaIfNecessary(string propertyName)
        {
            bool atLeastOneRemains = false;
            foreach (var item in CurrentSearchCriteria)
            {
                if (item.Definition.PropertyName == propertyName)
                {
                    atLeastOneRemains = true;
                    break;
                }
            }
            if (!atLeastOneRemains)
            {
                ResetSearchCriteria(propertyName);
                OnSearchTriggered();
            }
        }

        /// <summary>
        /// Creates a new instance of the bound object's type through its parameterless constructor,
        /// then copies that instance's value for the named property onto the live object. It needs
        /// the binding source to be a BindingSource with a data source, and a public property of
        /// that name.
        /// </summary>
        public void ResetSearchCriteria(string propertyName)
        {
            object sc = GetSearchCriteria();
            Type t = sc.GetType();
            object c = Activator.CreateInstance(t);
            PropertyInfo pi = t.GetProperty(propertyName);
            pi.SetValue(sc, pi.GetValue(c, null), null);
        }


        /// <summary>
        /// Null when the binding source is not a BindingSource.
        /// </summary>
        public object GetSearchCriteria()
        {
            if (!(SearchCriteriaBindingSource is BindingSource))
            {
                return null;
            }
            return ((BindingSource)SearchCriteriaBindingSource).DataSource;
        }

        /// <summary>
        /// Copies each row's control value into the given criteria object through the definition's
        /// Push delegate. Rows without a delegate are skipped, and Pull below runs the other way.
        /// </summary>
        public void Push(object listingCriteria)
        {
            foreach (var item in CurrentSearchCriteria)
            {
                if (item.Definition.Push != null)
                {
                    item.Definition.Push(item.ValueControl, listingCriteria);
                }
            }
        }

        public void Pull(object listingCriteria)
        {
            foreach (var item in CurrentSearchCriteria)
            {
                if (item.Definition.Pull != null)
                {
                    item.Definition.Pull(listingCriteria, item.ValueControl);
                }
            }
        }

        /// <summary>
        /// Returns true only when the control exposes EnterPressed and Enter in it will now trigger
        /// a search.
        /// </summary>
        public bool ListenForEnterPressed(Control c)
        {
            if (c is IEnterPressed)
            {
                ((IEnterPressed)c).EnterPressed.AddHandler(SearchCriteriaManager_EnterPressed);
                return true;
            }
            return false;
        }

        private void SearchCriteriaManager_EnterPressed(object sender, EventArgs e)
        {
            OnSearchTriggered();
        }

        /// <summary>
        /// Returns null and adds nothing for an unavailable definition. Otherwise the row is added
        /// and a save is queued.
        /// </summary>
        public CriteriaInstance AddCriteriaInstance(CriteriaDefinition definition)
        {
            if (!definition.IsAvailable)
            {
                return null;
            }
            CriteriaInstance ci = AddCriteriaInstanceHelper(definition);
            SaveSearchCriteriaAsync();
            return ci;
        }


        /// <summary>
        /// The panel's layout is suspended while both controls are added so it is not recomputed
        /// per control. The Top values set here are provisional: UpdateLayout repositions every row
        /// after the instance joins the list.
        /// </summary>
        private CriteriaInstance AddCriteriaInstanceHelper(CriteriaDefinition definition)
        {
            SearchCriteriaSelector ss = new SearchCriteriaSelector();

            ss.InitializeSearchCriteria(AllSearchCriteria, definition);

            parentPanel.SuspendLayout();
            Control c = definition.Create(SearchCriteriaBindingSource);
            ListenForEnterPressed(c);
            parentPanel.Controls.Add(ss);
            parentPanel.Controls.Add(c);
            // Under Mono a list box placed before its screen is shown lists nothing until it is
            // given its BindingContext.
            c.BindingContext = parentPanel.BindingContext;
            ss.Top = NextTop;
            ss.Left = SelectorLeft;
            c.Top = NextTop;
            // For example, NextTop 3 and a control 21 high give a NextTop of 29.
            NextTop += c.Height + BufferHeight;


            //Hook up events
            ss.SearchCriteriaAdded += new SearchCriteriaSelector.SearchCriteriaAddedEventHandler(selector_SearchCriteriaAdded);
            ss.SearchCriteriaRemoved += new SearchCriteriaSelector.SearchCriteriaRemovedEventHandler(selector_SearchCriteriaRemoved);
            ss.SearchCriteriaTypeChanged += new SearchCriteriaSelector.SearchCriteriaTypeChangedEventHandler(selector_SearchCriteriaTypeChanged);
            ss.SearchCriteriaReset += new SearchCriteriaSelector.SearchCriteriaResetEventHandler(selector_SearchCriteriaReset);

            //Add items to control list
            CriteriaInstance ci = new CriteriaInstance(definition, ss, c);
            // The row must be in the list before UpdateLayout and UpdateSelectorRemoveOption,
            // which both walk it.
            CurrentSearchCriteria.Add(ci);

            //Adjust layout

            parentPanel.ResumeLayout(false);
            parentPanel.PerformLayout();
            UpdateLayout();

            UpdateSelectorRemoveOption();

            OnCriteriaInstanceAdded(this, ci);
            return ci;
        }

        /// <summary>
        /// The selector must belong to a current row, since the found instance is used without a
        /// null check.
        /// </summary>
        private void selector_SearchCriteriaReset(SearchCriteriaSelector selector)
        {
            CriteriaInstance ci = FindCriteria(selector);
            ResetSearchCriteria(ci);
            OnSearchTriggered();
        }

        /// <summary>
        /// After the bound property returns to its default, Pull copies that value back into the
        /// row's control so the display matches.
        /// </summary>
        private void ResetSearchCriteria(CriteriaInstance ci)
        {
            ResetSearchCriteria(ci.Definition.PropertyName);
            if (ci.Definition.Pull != null)
            {
                ci.Definition.Pull(GetSearchCriteria(), ci.ValueControl);
            }
        }
        /// <summary>
        /// A single SearchTriggered follows all the resets. Two rows on the same property reset it
        /// twice.
        /// </summary>
        public void ResetAllSearchCriteria()
        {
            foreach (var item in CurrentSearchCriteria)
            {
                ResetSearchCriteria(item);
            }
            OnSearchTriggered();
        }
        /// <summary>
        /// Matches by reference to the selector control.
        /// </summary>
        private CriteriaInstance FindCriteria(SearchCriteriaSelector selector)
        {
            foreach (var item in CurrentSearchCriteria)
            {
                if (item.Selector == selector)
                {
                    return item;
                }
            }
            return null;
        }
        private CriteriaDefinition FindCriteriaDefinition(Int32 value)
        {
            foreach (var item in AllSearchCriteria)
            {
                if (item.Value == value)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Tab order alternates selector then value control. With two rows whose controls are 21
        /// high, the tops are 3 and 29 and the reported height is 55.
        /// </summary>
        public void UpdateLayout()
        {
            NextTop = InitialTop;
            int tabIndex = 0;
            foreach (var ci in CurrentSearchCriteria)
            {
                ci.Selector.TabIndex = tabIndex++;
                ci.ValueControl.TabIndex = tabIndex++;
                ci.ValueControl.Top = NextTop;
                ci.Selector.Top = NextTop;
                NextTop += ci.ValueControl.Height + BufferHeight;
            }
            UpdateLayoutWidth();
            OnUpdateSearchCriteriaSpace(NextTop);
        }

        /// <summary>
        /// The selector width starts at 50 or at the widest label's preferred width plus 15,
        /// whichever is larger. It then shrinks by one until SelectorLeft + width + 4 + 100 +
        /// BufferRight fits the panel. For example, in a 300-wide panel a label width of 120 stays,
        /// the value control starts at 128 and is 169 wide.
        /// </summary>
        public void UpdateLayoutWidth()
        {
            parentPanel.SuspendLayout();

            Int32 defaultWidth = 50;
            Int32 selectorsWidth = 100;
            Int32 buffer = 15;
            Int32 midBuffer = 4;

            Int32 currentSelectorWidth = defaultWidth;
            foreach (var ci in CurrentSearchCriteria)
            {
                if (ci.Selector.lblFieldName.PreferredWidth + buffer > currentSelectorWidth)
                {
                    currentSelectorWidth = ci.Selector.lblFieldName.PreferredWidth + buffer;
                }
            }
            while (SelectorLeft + currentSelectorWidth + midBuffer + selectorsWidth + BufferRight > parentPanel.Width)
            {
                currentSelectorWidth--;
            }
            foreach (var ci in CurrentSearchCriteria)
            {
                ci.Selector.Width = currentSelectorWidth;
                ci.ValueControl.Left = SelectorLeft + currentSelectorWidth + midBuffer;
                ci.ValueControl.Width = parentPanel.Width - BufferRight - ci.ValueControl.Left;
            }
            parentPanel.ResumeLayout(false);
            
        }

        /// <summary>
        /// The selector stays and only the value control is swapped. The old control is removed and
        /// disposed, and the new one gets the Enter hook, the binding context and the old Top.
        /// Definition changes before the reset check, so this row no longer counts as using the old
        /// property.
        /// </summary>
        private void selector_SearchCriteriaTypeChanged(SearchCriteriaSelector selector, CriteriaDefinition criteria)
        {
            CriteriaInstance ci = FindCriteria(selector);
            if (ci == null)
            {
                return;
            }
            // Captured before the definition is overwritten below.
            string oldPropertyName = ci.Definition.PropertyName;


            int top = ci.ValueControl.Top;


            parentPanel.Controls.Remove(ci.ValueControl);
            ci.ValueControl.Dispose();
            ci.ValueControl = criteria.Create(SearchCriteriaBindingSource);
            ListenForEnterPressed(ci.ValueControl);
            parentPanel.Controls.Add(ci.ValueControl);
            ci.ValueControl.BindingContext = parentPanel.BindingContext;
            ci.ValueControl.Top = top;

            ci.Definition = criteria;

            UpdateLayout();

            ResetSearchCriteriaIfNecessary(oldPropertyName);
            // Raised again because the row now has a new value control.
            OnCriteriaInstanceAdded(this, ci);

            SaveSearchCriteriaAsync();
        }

        /// <summary>
        /// A new row always starts with the first definition, so AllSearchCriteria must not be
        /// empty. If that definition is unavailable, nothing is added.
        /// </summary>
        private void selector_SearchCriteriaAdded(SearchCriteriaSelector selector)
        {
            AddCriteriaInstance(AllSearchCriteria[0]);
        }

        private void selector_SearchCriteriaRemoved(SearchCriteriaSelector selector)
        {
            CriteriaInstance ci = FindCriteria(selector);
            RemoveSearchCriteria(ci, true);
            SaveSearchCriteriaAsync();
        }

        /// <summary>
        /// Both controls are removed from the panel and disposed. When resetSearchCriteria is true
        /// and no other row uses the property, it is reset and a search is triggered.
        /// </summary>
        private void RemoveSearchCriteria(CriteriaInstance ci, bool resetSearchCriteria)
        {
            parentPanel.Controls.Remove(ci.ValueControl);
            parentPanel.Controls.Remove(ci.Selector);
            ci.ValueControl.Dispose();
            ci.Selector.Dispose();
            CurrentSearchCriteria.Remove(ci);
            UpdateSelectorRemoveOption();
            if (resetSearchCriteria)
            {
                ResetSearchCriteriaIfNecessary(ci.Definition.PropertyName);
            }
            UpdateLayout();
        }

        /// <summary>
        /// A lone row hides its remove option, so the selector can never remove the last row. With
        /// two or more rows every selector shows it again.
        /// </summary>
        private void UpdateSelectorRemoveOption()
        {
            if (CurrentSearchCriteria.Count == 1)
            {
                CurrentSearchCriteria[0].Selector.HideRemove();
                return;
            }
            foreach (var ci in CurrentSearchCriteria)
            {
                ci.Selector.ShowRemove();
            }
        }

        /// <summary>
        /// One visible row. Definition and ValueControl are settable because a type change swaps
        /// both in place.
        /// </summary>
        public class CriteriaInstance
        {
            public CriteriaInstance(CriteriaDefinition definition, SearchCriteriaSelector selector, Control valueControl)
            {
                _Definition = definition;
                _Selector = selector;
                _ValueControl = valueControl;
            }
            CriteriaDefinition _Definition;
            public CriteriaDefinition Definition
            {
                get { return _Definition; }
                set { _Definition = value; }
            }
            SearchCriteriaSelector _Selector;
            public SearchCriteriaSelector Selector
            {
                get { return _Selector; }
                set { _Selector = value; }
            }
            Control _ValueControl;
            public Control ValueControl
            {
                get { return _ValueControl; }
                set { _ValueControl = value; }
            }


        }
        public void Dispose()
        {
            
        }

        public event EventHandler Disposed;

        protected virtual void OnDisposed()
        {
            if (Disposed != null)
            {
                Disposed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stored only to satisfy IComponent.
        /// </summary>
        ISite _Site;
        public ISite Site
        {
            get { return _Site; }
            set { _Site = value; }
        }

    }
}

/*
 * Builds read-only lists of active languages sorted by name, either from the language cache or
 * from LanguageEditableList, copying each kept entry into a new Language item. While a list is
 * filled, IsReadOnly is turned off, and it is turned back on before the list is returned.
 * AssociatedItem records an item id for the list, and ProdId exposes it as 0 when it is unset.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class LanguageList : ReadOnlyListBase<LanguageList, Language>, IObjectWithItem
    {
        /// <summary>
        /// Item id attached by GetLanguageList; null on lists built by GetRawLanguageList.
        /// </summary>
        private int? _AssociatedItem;

        public static bool CanGetObject()
        {
            return true;
        }

        public LanguageList()
        { /* require use of factory methods */ }

        public static LanguageList GetRawLanguageList()
        {
            LanguageCacheList cache = LanguageCacheListManager.Instance.Cache;
            // The cache entries are copied into a new list before sorting, so the cache's own
            // order is left alone.
            List<LanguageCacheObject> sorted = new List<LanguageCacheObject>(cache);
            sorted.Sort(CompareLanguageByName);

            var list = new LanguageList();
            // Add is only accepted while IsReadOnly is false, so it is switched off for filling
            // and set back to true before returning.
            list.IsReadOnly = false; 

            foreach (LanguageCacheObject o in sorted)
            {
                if (LanguageFilterActive(o))
                {
                    var item = new Language();
                    item.LanguageId = o.LanguageId;
                    item.Name = o.Name;
		            item.ShortName = o.ShortName;
                    list.Add(item);
                }
            }

            list.IsReadOnly = true;
            return list;
        }

        ///////////////////////////////////////////////////////////
        // Public Properties 
        ///////////////////////////////////////////////////////////
        public int? AssociatedItem
        {
            set
            {
                this._AssociatedItem = value;
            }
            get
            {
                return this._AssociatedItem;
            }
        }

        public int ProdId
        {
            get
            {
                // An unset AssociatedItem reads as 0.
                return this._AssociatedItem ?? 0;
            }
        }

        public static bool LanguageFilterActive(LanguageCacheObject l)
        {
            // True exactly when the cache entry is active; inactive languages are left out of the
            // raw list.
            if (!l.IsActive )
            { 
                return false; 
            }
            return true;
        }

        public static LanguageList GetLanguageList(int item, int? currentValue)
        {
            // The list is built first and the item id is attached afterwards.
            LanguageList list = GetLanguageListInternal(LanguageEditableList.GetLanguageEditableList(), currentValue);
            list.AssociatedItem = item;
            return list;
        }

        private static LanguageList GetLanguageListInternal(LanguageEditableList list, int? currentValue)
        {
            HashedSet<int> coverage = new HashedSet<int>();

            var returnList = new LanguageList();
            returnList.IsReadOnly = false;

            // A copy is sorted so the editable list's order is not changed.
            var sorted = new List<Language> (list);
            sorted.Sort(CompareLanguageByName);

            foreach (var item in sorted)
            {
                if (item.IsActive)
                {
                    var n = new Language();
                    n.LanguageId = item.LanguageId;
                    n.Name = item.Name;
                    n.ShortName = item.ShortName;
                    // Unlike the raw list, this path also copies IsCustom.
                    n.IsCustom = item.IsCustom;
                    returnList.Add(n);
                }
            }

            returnList.IsReadOnly = true;
            return returnList;
        }

        private static int CompareLanguageByName(Language o1, Language o2)
        {
            // Null objects and null names sort first, and the rest use string CompareTo; two nulls
            // give 0, and a null name against "English" gives -1.
            if (o1 == null && o2 == null)
            {
                return 0;
            }
            else if (o1 == null || o1.Name == null)
            {
                return -1;
            }
            else if (o2 == null || o2.Name == null)
            {
                return 1;
            }
            return o1.Name.CompareTo(o2.Name);
        }

        private static int CompareLanguageByName(LanguageCacheObject o1, LanguageCacheObject o2)
        {
            // Same ordering as the Language overload, applied to cache entries.
            if (o1 == null && o2 == null)
            {
                return 0;
            }
            else if (o1 == null || o1.Name == null)
            {
                return -1;
            }
            else if (o2 == null || o2.Name == null)
            {
                return 1;
            }
            return o1.Name.CompareTo(o2.Name);
        }
    }
}

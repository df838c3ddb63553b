/*
 * Ranks search results by running an ordered list of match tests over the same items, appending
 * each item the first time a test accepts it. ItemFilter builds the item-specific list: exact
 * matches first, then prefix, word-prefix and substring matches. Within each level, name comes
 * before description and case-sensitive before case-insensitive. FilteredItemList wraps the ranked
 * result as a read-only Csla list, so the closest matches come first.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Module;
using Csla;

namespace Renrenex.Rapid.Base
{
    public class PrioritizedFilter<T>
    {
        /// <summary>
        /// A test receives one object and the user's filter text and returns true when the object
        /// matches.
        /// </summary>
        public delegate bool Filter<T2>(T2 obj, string filterText);

        List<Filter<T>> filters = new List<Filter<T>>();

        public void AddFilter(Filter<T> filter)
        {
            filters.Add(filter);
        }

        /// <summary>
        /// Appends to dest, so anything already in dest stays ahead of the results. Every filter
        /// scans the full source, which means up to filters times items calls. The found set keeps
        /// each item at its first, highest-priority match and adds items it treats as equal only
        /// once. Example: for "ab", an item named "ab" lands in the exact-match group, while "Abc"
        /// waits for the case-insensitive prefix test.
        /// </summary>
        public void GetFilteredList(ICollection<T> dest, IEnumerable<T> source, string filterText)
        {
            HashedSet<T> found = new HashedSet<T>();
            foreach (Filter<T> filter in filters)
            {
                foreach(T item in source)
                {
                    if (!found.Contains(item) && filter(item, filterText))
                    {
                        found.Add(item);
                        dest.Add(item);
                    }
                }
            }
        }
    }

    public class FilteredItemList : ReadOnlyListBase<FilteredItemList, ItemCacheObject>
    {
        public static FilteredItemList GetFilteredItemList(IEnumerable<ItemCacheObject> source, string filterText)
        {
            FilteredItemList list = new FilteredItemList();
            // The list is unlocked only while the filter appends to it, then locked again before
            // it is returned.
            list.IsReadOnly = false;
            ItemFilter.GetItemFilter().GetFilteredList(list, source, filterText);
            list.IsReadOnly = true;
            return list;
        }
    }

    public class ItemFilter
    {
        /// <summary>
        /// Separators that split names and descriptions into words for the word-prefix tests;
        /// consecutive separators produce empty words.
        /// </summary>
        public static char[] delimiterChars = new char[] { ' ', ',', '.', ':', '\t' };

        /// <summary>
        /// Builds a new chain on every call; moving an AddFilter line changes where that test's
        /// matches appear in the results.
        /// </summary>
        public static PrioritizedFilter<ItemCacheObject> GetItemFilter()
        {
            PrioritizedFilter<ItemCacheObject> filter = new PrioritizedFilter<ItemCacheObject>();
                filter.AddFilter(ItemNameMatchCaseSensitive);
                filter.AddFilter(ItemNameMatchCaseInsensitive);
                filter.AddFilter(ItemDescriptionMatchCaseSensitive);
                filter.AddFilter(ItemDescriptionMatchCaseInsensitive);
                filter.AddFilter(ItemNamePrefixCaseSensitive);
                filter.AddFilter(ItemNamePrefixCaseInsensitive);
                filter.AddFilter(ItemDescriptionPrefixCaseSensitive);
                filter.AddFilter(ItemDescriptionPrefixCaseInsensitive);
                filter.AddFilter(ItemNameWordPrefixCaseSensitive);
                filter.AddFilter(ItemNameWordPrefixCaseInsensitive);
                filter.AddFilter(ItemDescriptionWordPrefixCaseSensitive);
                filter.AddFilter(ItemDescriptionWordPrefixCaseInsensitive);
                filter.AddFilter(ItemNameSubstringCaseSensitive);
                filter.AddFilter(ItemNameSubstringCaseInsensitive);
                filter.AddFilter(ItemDescriptionSubstringCaseSensitive);
                filter.AddFilter(ItemDescriptionSubstringCaseInsensitive);
            return filter;
        }

        //Matches whole name exactly, 
        public static bool ItemNameMatchCaseSensitive(ItemCacheObject obj, string filterText)
        {
            // A null Name fails to match here, since Equals with a null argument returns false.
            return filterText.Equals(obj.Name, StringComparison.CurrentCulture);
        }

        public static bool ItemNameMatchCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            return filterText.Equals(obj.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool ItemDescriptionMatchCaseSensitive(ItemCacheObject obj, string filterText)
        {
            return filterText.Equals(obj.Description, StringComparison.CurrentCulture);
        }

        public static bool ItemDescriptionMatchCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            return filterText.Equals(obj.Description, StringComparison.CurrentCultureIgnoreCase);
        }

        //Name is prefixed correctly

        public static bool ItemNamePrefixCaseSensitive(ItemCacheObject obj, string filterText)
        {
            // With an empty filter text, StartsWith is true for any name, so every item not
            // already caught by the exact tests is accepted here in source order.
            return obj.Name.StartsWith(filterText, StringComparison.CurrentCulture);
        }

        public static bool ItemNamePrefixCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            return obj.Name.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool ItemDescriptionPrefixCaseSensitive(ItemCacheObject obj, string filterText)
        {
            return obj.Description.StartsWith(filterText, StringComparison.CurrentCulture);
        }

        public static bool ItemDescriptionPrefixCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            return obj.Description.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool ItemNameWordPrefixCaseSensitive(ItemCacheObject obj, string filterText)
        {
            // Example: "Red Widget, Large" splits into "Red", "Widget", "" and "Large", so "Wid"
            // matches through the second word.
            string[] parts = obj.Name.Split(delimiterChars);
            foreach (string s in parts)
                if (s.StartsWith(filterText, StringComparison.CurrentCulture))
                    return true;
            return false;
        }

        public static bool ItemNameWordPrefixCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            string[] parts = obj.Name.Split(delimiterChars);
            foreach (string s in parts)
                if (s.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            return false;
        }

        public static bool ItemDescriptionWordPrefixCaseSensitive(ItemCacheObject obj, string filterText)
        {
            string[] parts = obj.Description.Split(delimiterChars);
            foreach (string s in parts)
                if (s.StartsWith(filterText, StringComparison.CurrentCulture))
                    return true;
            return false;
        }

        public static bool ItemDescriptionWordPrefixCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            string[] parts = obj.Description.Split(delimiterChars);
            foreach (string s in parts)
                if (s.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            return false;
        }

        public static bool ItemNameSubstringCaseSensitive(ItemCacheObject obj, string filterText)
        {
            // Contains compares ordinally, unlike the culture-aware tests above.
            if (obj.Name.Contains(filterText))
                return true;
            return false;
        }

        public static bool ItemNameSubstringCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            // Both sides are lowered using the current culture before an ordinal search, rather
            // than using a case-insensitive comparison.
            if (obj.Name.ToLower().Contains(filterText.ToLower()))
                return true;
            return false;
        }

        public static bool ItemDescriptionSubstringCaseSensitive(ItemCacheObject obj, string filterText)
        {
            if (obj.Description.Contains(filterText))
                return true;
            return false;
        }

        public static bool ItemDescriptionSubstringCaseInsensitive(ItemCacheObject obj, string filterText)
        {
            if (obj.Description.ToLower().Contains(filterText.ToLower()))
                return true;
            return false;
        }
    }
}

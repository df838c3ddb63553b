using System.Collections.Generic;
using System.ComponentModel;
using Csla;

namespace Renrenex.Rapid.Base
{
  /// <summary>
  /// Provides a filterable and sortable binding list.
  /// </summary>
  public class FilterSortBindingList<T> : InPlaceSortedBindingList<T>
  {
    /// <summary>
    /// This is the same instance that the base sorted list wraps.
    /// </summary>
    private FilteredBindingList<T> filteredList;

    /// <summary>
    /// Creates the filtered list first and wraps it for sorting. The wrapper keeps a reference to
    /// the inner list so later filter calls can reach the layer beneath the sort.
    /// </summary>
    public static FilterSortBindingList<T> New(IList<T> baseList)
    {
      FilteredBindingList<T> list = new FilteredBindingList<T>(baseList);
      FilterSortBindingList<T> retList = new FilterSortBindingList<T>(list);
      retList.filteredList = list;
      return retList;
    }
    
    /// <summary>
    /// The constructor is private so that instances come only from New, which is the only place
    /// filteredList is set.
    /// </summary>
    private FilterSortBindingList(
      FilteredBindingList<T> list) 
      : base(list)
    { }

    /// <summary>
    /// Applies filter and sorting.
    /// </summary>
    /// <param name="propertyName">Property name to filter on.</param>
    /// <param name="value">Property value to filter on.</param>
    /// <param name="sortName">Property name to sort on.</param>
    /// <param name="direction">Sort direction.</param>
    /// <example>
    /// To apply both filter and sort:
    /// <code>
    /// myFilteredList.ApplyFilterSort("LastName","Smith","FirstName", ListSortDirection.Ascending);
    /// </code>
    /// </example>
    public void ApplyFilterSort(string propertyName, object value,
      string sortName, ListSortDirection direction)
    {
      // The filter runs on the inner list and the sort is layered above it, so the sort orders the
      // filtered view.
      ApplyFilter(propertyName, value);
      ApplySort(sortName, direction);
    }

    public void ApplyFilterSort(ICollection<SimpleFilter> filters, PropertyDescriptor sortName,
      ListSortDirection direction)
    {
      CompoundFilterProvider compoundFilter = new CompoundFilterProvider();
      foreach (SimpleFilter filter in filters)
      {
        compoundFilter.addFilter(filter);
      }

      ApplyFilterSort(compoundFilter, sortName, direction);
    }

    public void ApplyFilterSortWithOldSortOrDefault(ICollection<SimpleFilter> filters, 
      string defaultSortPropertyName)
    {
      // When no sort is active, this sorts by the default property but keeps the current
      // SortDirection.
      if (this.SortProperty == null)
      {
        this.ApplyFilterSort(filters, defaultSortPropertyName, this.SortDirection);
      } 
      else
      {
        this.ApplyFilterSort(filters, this.SortProperty, this.SortDirection);
      }
    }

    public void ApplyFilterSortWithOldSortOrDefault(ICollection<SimpleFilter> filters,
      FilterSortBindingList<T> old, string defaultSortPropertyName, ListSortDirection defaultSortDirection)
    {
      // When an old list with a sort property is given, its sort property and direction are used
      // as they stand. The defaults apply when old is null or has no sort property.
      if (old != null && old.SortProperty != null)
      {
        this.ApplyFilterSort(filters, old.SortProperty, old.SortDirection);
      }
      else
      {
        this.ApplyFilterSort(filters, defaultSortPropertyName, defaultSortDirection);
      }
    }

    public void ApplyFilterSort(ICollection<SimpleFilter> filters, string sortName,
      ListSortDirection direction)
    {
      CompoundFilterProvider compoundFilter = new CompoundFilterProvider();
      foreach (SimpleFilter filter in filters)
      {
        compoundFilter.addFilter(filter);
      }

      ApplyFilterSort(compoundFilter, sortName, direction);
    }

    public void ApplyFilterSort(CompoundFilterProvider filter, string sortName,
      ListSortDirection direction)
    {
      ApplyFilter(filter);
      ApplySort(sortName, direction);
    }

    public void ApplyFilterSort(CompoundFilterProvider filter, PropertyDescriptor sortName,
      ListSortDirection direction)
    {
      ApplyFilter(filter);
      ApplySort(sortName, direction);
    }

    public void ApplyFilter(CompoundFilterProvider filter)
    {
      // Each call replaces the previous provider, so filters do not accumulate across calls.
      filteredList.FilterProvider = new FilterProvider(filter.Filter);
      // The provider just set decides which items remain, so no property name or value is passed.
      filteredList.ApplyFilter((string)null, null);
    }

    public void ApplyFilter(ICollection<SimpleFilter> filters)
    {
      CompoundFilterProvider compoundFilter = new CompoundFilterProvider();
      foreach (SimpleFilter filter in filters)
      {
        compoundFilter.addFilter(filter);
      }

      ApplyFilter(compoundFilter);
    }

    public void ApplyFilter(FilterProvider filter)
    {      
      filteredList.FilterProvider = filter;
      filteredList.ApplyFilter((string)null, null);
    }

    public void ApplyFilter(string propertyName, object value)
    {
      filteredList.ApplyFilter(propertyName, value);
    }
  }
}

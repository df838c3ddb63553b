/*
 * Checks FilterSortBindingList<Row> views built over a plain List<Row>. A filter and a sort can be
 * applied together, and a later filter replaces the earlier one instead of narrowing it.
 * Reapplying a filter picks up rows that were added to the source since. A new view can also take
 * its sort from a view it replaces, and it falls back to the given default sort when there is no
 * such view.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Renrenex.Rapid.Base;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 001: the listings' filtered and sorted view (FilterSortBindingList).
	/// </summary>
	public class Part001Tests
	{
		public class Row
		{
			public string Name { get; set; }
			public int Qty { get; set; }
			public bool Active { get; set; }
		}

		private static List<Row> Rows()
		{
			return new List<Row>
			{
				new Row { Name = "bolt", Qty = 5, Active = true },
				new Row { Name = "nut", Qty = 9, Active = false },
				new Row { Name = "axle", Qty = 2, Active = true },
				new Row { Name = "gear", Qty = 7, Active = true },
			};
		}

		private static string Names(IEnumerable<Row> rows)
		{
			return string.Join(",", rows.Select(r => r.Name));
		}

		[Fact]
		public void FilterSort_ShowsOnlyMatchingRowsInSortOrder_AndANewFilterReplacesTheOld()
		{
			List<Row> source = Rows();
			FilterSortBindingList<Row> list = FilterSortBindingList<Row>.New(source);

			// The active rows are bolt (5), axle (2) and gear (7), so sorting by Qty descending
			// gives gear, bolt, axle.
			list.ApplyFilterSort(new[] { new SimpleFilter("Active", true) }, "Qty", ListSortDirection.Descending);
			Assert.Equal("gear,bolt,axle", Names(list));

			// Only nut is inactive. Seeing it alone shows that the Active = true filter was
			// dropped, not combined with the new one.
			list.ApplyFilter(new[] { new SimpleFilter("Active", false) });
			Assert.Equal("nut", Names(list));

			// The view follows the source list.
			source.Add(new Row { Name = "cog", Qty = 1, Active = false });
			// cog shows up only once the filter is reapplied. The source count of 5 shows that the
			// view neither added rows to the source nor removed any.
			list.ApplyFilter(new[] { new SimpleFilter("Active", false) });
			Assert.Equal("nut,cog", Names(list));
			Assert.Equal(5, source.Count);
		}

		[Fact]
		public void FilterSortWithOldSortOrDefault_KeepsTheSortOfTheListItReplaces()
		{
			SimpleFilter[] all = new SimpleFilter[0];
			FilterSortBindingList<Row> old = FilterSortBindingList<Row>.New(Rows());
			old.ApplyFilterSort(all, "Name", ListSortDirection.Descending);

			FilterSortBindingList<Row> refreshed = FilterSortBindingList<Row>.New(Rows());
			// The old view's sort (Name, descending) wins over the Qty-ascending default, which
			// gives nut, gear, bolt, axle.
			refreshed.ApplyFilterSortWithOldSortOrDefault(all, old, "Qty", ListSortDirection.Ascending);
			Assert.Equal("nut,gear,bolt,axle", Names(refreshed));

			FilterSortBindingList<Row> first = FilterSortBindingList<Row>.New(Rows());
			// With a null old view the default sort applies: axle (2), bolt (5), gear (7), nut
			// (9).
			first.ApplyFilterSortWithOldSortOrDefault(all, null, "Qty", ListSortDirection.Ascending);
			Assert.Equal("axle,bolt,gear,nut", Names(first));
		}
	}
}

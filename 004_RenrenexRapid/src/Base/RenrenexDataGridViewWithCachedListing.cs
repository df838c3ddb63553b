using System;
using System.Windows.Forms;
using System.Web;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Grid in virtual mode that reads each cell from a FilterSortBindingList&lt;T&gt; by row
	/// index, so grid row i always shows list item i. The grid takes ownership of the list assigned
	/// to it and disposes it.
	/// </summary>
	public class RenrenexDataGridViewWithCachedListing<T> : RenrenexDataGridView 
		where T: class, IDisplayObject
	{
		private FilterSortBindingList<T> _FilteredSortList = null;
		public RenrenexDataGridViewWithCachedListing()
		{
			this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// Virtual mode means rows hold no data of their own; every cell value comes from
			// OnCellValueNeeded when it is drawn.
			this.VirtualMode = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_FilteredSortList != null)
					_FilteredSortList.Dispose();
			}
			base.Dispose(disposing);
		}

		public FilterSortBindingList<T> FilteredSortList
		{
			get
			{
				return _FilteredSortList;
			}
			set
			{
				// Assigning a new list disposes the previous one, so callers must not keep using a
				// list after replacing it.
				if (_FilteredSortList != null)
					_FilteredSortList.Dispose();

				_FilteredSortList = value;
				RefreshTableView();
			}
		}

		public void RefreshTableView()
		{
			RefreshTableView(null);
		}


		// this method is used to refresh the table view after the underlying data has changed
		public void RefreshTableView(int? selectIndex)
		{
			if (FilteredSortList == null)
				return;

			this.SuspendLayout();
			// Captured before RowCount changes, because clearing rows drops the current selection.
			bool wasSelected = this.SelectedRows.Count > 0;

			// clear out the view if the list shrank and set the row count
			if (_FilteredSortList.Count < this.RowCount)
				this.Rows.Clear();
			this.RowCount = _FilteredSortList.Count;

			// if there is something we need to select, do it!
			if ( selectIndex != null )
			{
				int autoSelect = selectIndex.Value;
				// An index outside the rows is ignored and the selection is left as it was.
				if ( autoSelect >= 0 && autoSelect < this.Rows.Count)
				{
					this.ClearSelection();
					this.Rows[autoSelect].Selected = true;
					this.ScrollToIndex(autoSelect);
				}
			}
			// otherwise, clear the selection if nothing was selected before
			else if ( !wasSelected )
			{
				this.ClearSelection();
			}

			// update the sort glyphs
			UpdateSortGlyphs();
			// ResumeLayout(false) skips an immediate layout pass; Refresh then repaints, so the
			// visible cells are asked for their values again.
			this.ResumeLayout(false);
			this.Refresh();
		}

	   

		/// <summary>
		/// Linear scan starting at startIndex. Returns null when no later item has the id.
		/// </summary>
		public int? SearchForIndexFrom(int targetId, int startIndex)
		{
			if (FilteredSortList == null)
				return null;
			for (int i = startIndex; i < FilteredSortList.Count; i++)
			{
				T foundItem = FilteredSortList[i];
				if (foundItem.IdObject == targetId)
					return i;
			}
			return null;
		}

		/// <summary>
		/// After this, the lookup methods return null or -1 until a new list is assigned.
		/// </summary>
		public void ClearCache()
		{
			this.SuspendLayout();
			_FilteredSortList = null;
			this.Rows.Clear();
			this.ResumeLayout(false);
		}

		#region new DataGridView member functions that fake the data grid through virtualization

		// This method simulates a datagridview target of id which ties the relationship between id and row index
		// through the underlying indexing structure.
		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
		{
			base.OnCellValueNeeded(e);

			if (_FilteredSortList == null)
				return;
			// A row outside the list gets no value, so the cell stays empty.
			if (e.RowIndex < 0 || e.RowIndex >= _FilteredSortList.Count)
				return;
			// for the moment, disable resize row handling
			if (e.ColumnIndex < 0)
				return;

			T row = _FilteredSortList[e.RowIndex];
			// The value is read by reflection from the property named by the column's
			// DataPropertyName on the row's runtime type. If the type has no such property, the
			// cell stays empty.
			string datapropname = Columns[e.ColumnIndex].DataPropertyName;

			// use reflection to get the db object info that we need
			PropertyInfo p = row.GetType().GetProperty(datapropname);
			if (p != null)
			{
				e.Value = p.GetValue(row, null);
			}
		}

		// key table lookup functions

		public int? DoGetIdFromIndex(int i)
		{
			// i can be negative
			if (i < 0 || _FilteredSortList == null || i >= _FilteredSortList.Count)
				return null;

			return _FilteredSortList[i].IdObject;
		}

		public string DoGetTextFromIndex(int i)
		{
			// i can be negative
			if (i < 0 || _FilteredSortList == null || i >= _FilteredSortList.Count)
				return null;

			return _FilteredSortList[i].Name;
		}

		public T GetObjectFromIndex(int i)
		{
			// i can be negative
			if (i < 0 || _FilteredSortList == null || i >= _FilteredSortList.Count)
				return null;

			return _FilteredSortList[i];
		}

		public T GetSelectedObject()
		{
			// When several rows are selected, only the first selected row is used.
			if (this.SelectedRows.Count == 0)
				return null;

			return this.GetObjectFromIndex(this.SelectedRows[0].Index);
		}

		// This method walks the list cache and looks for an id that maches the key we are looking for.
		// In a perfect world, this should be a map.
		public int DoGetIndexOfObject(int id)
		{
			int i = 0;
			if (_FilteredSortList == null)
				return -1;

			foreach (T o in _FilteredSortList)
			{
				if (o.IdObject == id)
					return i;
				i++;
			}
			return -1;
		}
		#endregion


		#region new code that allows single column sorting
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);

			// Only a single left click on a real column toggles the sort, so a double click does
			// not flip it twice.
			if(e.Clicks == 1 && e.Button == MouseButtons.Left && e.ColumnIndex >= 0)
				ToggleSort(e.ColumnIndex);
		}

		// user store properties that need to be set in the derived classes...

		public virtual string SortPropertyAttributeName { get { return ColumnSettingsTableName + ".SortProperty"; } }
		/// <summary>
		/// Keys are built from ColumnSettingsTableName; for example "Items" gives
		/// "Items.SortProperty" and "Items.SortDirection".
		/// </summary>
		public virtual string SortDirectionAttributeName { get { return ColumnSettingsTableName + ".SortDirection"; } }

		private void ToggleSort(int columnIndex)
		{
			// if they click on the row header that is not a row, do nothing
			if (columnIndex < 0 || columnIndex >= Columns.Count)
				return;
			if (_FilteredSortList == null)
				return;			

			// SortProperty is null while the list is unsorted. It is compared by name with the
			// clicked column's DataPropertyName.
			string oldBindingList = _FilteredSortList.SortProperty == null ? null : _FilteredSortList.SortProperty.Name;
			ListSortDirection oldSortDirection = _FilteredSortList.SortDirection;
			string newBindingList = Columns[columnIndex].DataPropertyName;

			// Clicking the current sort column flips its direction; clicking any other column
			// starts ascending.
			ListSortDirection newSortDirection;
			// toggle the list direction if needed
			if (newBindingList == oldBindingList)
				newSortDirection = oldSortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			else
				newSortDirection = ListSortDirection.Ascending;
			ResortTable(newBindingList, newSortDirection );

			// store sort attributes
			UserAttributeStore.Instance.Set(this.SortPropertyAttributeName, newBindingList);
			// The direction is read back from the list after sorting, so the stored value is the
			// one the list actually applied.
			UserAttributeStore.Instance.SetEnum<ListSortDirection>(this.SortDirectionAttributeName, _FilteredSortList.SortDirection);
		}
		public ListSortDirection GetDefaultSortDirection(ListSortDirection defaultSortDirection)
		{
			// Falls back to the given default when nothing is stored for this grid.
			return UserAttributeStore.Instance.GetEnumWithDefault<System.ComponentModel.ListSortDirection>(this.SortDirectionAttributeName, defaultSortDirection);
		}
		public string GetDefaultSortProperty(string defaultSortProperty)
		{
			string defaultSort = UserAttributeStore.Instance.Get(this.SortPropertyAttributeName);
			if (defaultSort == null)
				defaultSort = defaultSortProperty;
			return defaultSort;
		}


		// this function carefully prevents nonsensical updating of sort property and sort direction
		// i.e. only sort it if the sort direction has changed, or the change is not the same
		private void ResortTable(string newSortName, ListSortDirection newSortDirection )
		{
			// fetch the current selection id
			int selectId = -1;
			// The selection is remembered by id rather than by row index, because sorting moves
			// the item to a different index. It is -1 when nothing is selected.
			if (this.SelectedRows.Count > 0)
				selectId = this.DoGetIdFromIndex(this.SelectedRows[0].Index) ?? -1;

			FilteredSortList.ApplySort(newSortName, newSortDirection);

			// reselect
			SelectAndScrollHelper(selectId);

			// final step, update the sort glyphs
			UpdateSortGlyphs();
			this.Refresh();
			// Raised last so handlers see the new order and the updated glyphs.
			this.OnSorted(EventArgs.Empty);
		}

		private void UpdateSortGlyphs()
		{
			foreach (DataGridViewColumn column in Columns)
			{
				// Only the column bound to the current sort property shows a glyph; all others are
				// reset to none.
				if (FilteredSortList.SortProperty != null && FilteredSortList.SortProperty.Name == column.DataPropertyName)
					column.HeaderCell.SortGlyphDirection = FilteredSortList.SortDirection == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
				else
					column.HeaderCell.SortGlyphDirection = SortOrder.None;
			}
		}

		#endregion

		private void EnsureRowIsVisible(int index)
		{
			if ( Rows.Count == 0 )
				return;

			// bounds checking
			if (index < 0)
				index = 0;
			else if (index >= Rows.Count)
				index = Rows.Count;

			// scroll to the object if it's not visible
			if (FirstDisplayedScrollingRowIndex >= index || index >= (FirstDisplayedScrollingRowIndex + this.DisplayedRowCount(false)))
			   FirstDisplayedScrollingRowIndex = index;
		}

		// keyTableLookup : based implementation
		public void SelectAndScrollToLine(int? id)
		{
			// A null or negative id clears the selection.
			if ( id == null || id.Value < 0 || _FilteredSortList == null)
			{
				ClearSelection();
				return;
			}

			// first see if our select row is already selected...
			if (SelectedRows.Count > 0)
			{
				// If the requested id is already the selected row, it is only scrolled into view,
				// which avoids walking the list.
				int index = SelectedRows[0].Index;
				T row = _FilteredSortList[index];
				if ((row).IdObject == id.Value)
				{
					EnsureRowIsVisible(index);
					return;
				}
			}
			// otherwise proceed onwards...
			SelectAndScrollHelper(id);
		}

		// worker model
		// Select this LIVE item.  If it isn't live, you should have unchecked it before calling this function.
		// WARNING: Scrollbars and selection are handled HOWEVER, updated source objects get mitigated to live select item only under normal operations.
		//          In other words, only call this for an id that is definitely live.
		private void SelectAndScrollHelper(int? id)
		{
			// The selection is cleared first, so an id that is not in the list leaves nothing
			// selected.
			ClearSelection();

			int i = 0;
			foreach (T row in _FilteredSortList)
			{
				// if we are the ones selected, refresh the indexed view
				if (row.IdObject == id && id != null && i >= 0 && i < Rows.Count)
				{
					// Only selected when the index is within the grid's current rows.
					Rows[i].Selected = true;
					ScrollToIndex(i);
					break;
				}
				i++;
			}
		}
	}
}

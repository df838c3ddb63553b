/*
 * Creates grids with a shared look and appends bound columns to them. Callers make a grid with
 * NewGrid, then call AddText, AddCheck or AddCombo once per column. Setup appends each column to
 * the end, so columns appear in the order of the calls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Builds the bound columns of the grids on the screens of this folder.
	/// </summary>
	internal static class GridColumns
	{
		public static DataGridView NewGrid(string name, Point location, Size size)
		{
			DataGridView grid = new DataGridView();
			grid.AllowUserToResizeRows = false;
			grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
			// Only the columns added through this class show; the grid does not make one for each
			// data property.
			grid.AutoGenerateColumns = false;
			grid.BackgroundColor = Color.White;
			grid.GridColor = Color.DarkGray;
			grid.Location = location;
			grid.Name = name;
			grid.RowHeadersWidth = 25;
			grid.Size = size;
			return grid;
		}

		public static DataGridViewTextBoxColumn AddText(DataGridView grid, string property, string header, int width, bool readOnly)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			Setup(grid, column, property, header, width, readOnly);
			return column;
		}

		public static DataGridViewCheckBoxColumn AddCheck(DataGridView grid, string property, string header, int width, bool readOnly)
		{
			DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
			Setup(grid, column, property, header, width, readOnly);
			return column;
		}

		public static DataGridViewComboBoxColumn AddCombo(DataGridView grid, string property, string header, int width, object dataSource, string displayMember, string valueMember)
		{
			DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
			// Mono keeps the list and its members on the template, so it is set first.
			column.CellTemplate = new CtrlDGVComboBoxCell();
			column.DataSource = dataSource;
			column.DisplayMember = displayMember;
			column.ValueMember = valueMember;
			column.FlatStyle = FlatStyle.Flat;
			// Combo columns are always editable; there is no read-only option for them.
			Setup(grid, column, property, header, width, false);
			return column;
		}

		private static void Setup(DataGridView grid, DataGridViewColumn column, string property, string header, int width, bool readOnly)
		{
			// Column names come from the property, so "Status" becomes "StatusColumn", and two
			// columns bound to one property in a grid get the same name.
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Name = property + "Column";
			column.ReadOnly = readOnly;
			column.Width = width;
			grid.Columns.Add(column);
		}
	}
}

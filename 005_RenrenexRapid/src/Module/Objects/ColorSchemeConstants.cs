using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Module themes built on the ColorScheme palette, and the neutral grid styling used by
	/// tables that sit inside a coloured module page.
	/// </summary>
	public static class ColorSchemeConstants
	{
		private static readonly Color TextColor = Color.FromArgb(64, 64, 64);

		/// <summary>
		/// Each getter returns a new theme, so a caller that changes one does not change it for
		/// the others.
		/// </summary>
		public static ModuleTheme SalesModuleTheme
		{
			get { return new ModuleTheme(ColorScheme.Sales1); }
		}

		public static ModuleTheme PurchasingModuleTheme
		{
			get { return new ModuleTheme(ColorScheme.Purchasing1); }
		}

		public static ModuleTheme InventoryModuleTheme
		{
			get { return new ModuleTheme(ColorScheme.Inventory1); }
		}

		public static ModuleTheme SettingsModuleTheme
		{
			get { return new ModuleTheme(ColorScheme.Settings1); }
		}

		/// <summary>
		/// Gives the grid white rows, light grey headers and grid lines, dark grey text and a grey
		/// selection, in place of the system colours.
		/// </summary>
		public static void ApplyBlackAndWhiteTheme(DataGridView grid)
		{
			if (grid == null)
			{
				return;
			}
			grid.EnableHeadersVisualStyles = false;
			grid.BackgroundColor = Color.White;
			grid.GridColor = ColorScheme.Settings6;

			grid.ColumnHeadersDefaultCellStyle.BackColor = ColorScheme.Settings8;
			grid.ColumnHeadersDefaultCellStyle.ForeColor = TextColor;
			grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = ColorScheme.Settings8;
			grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = TextColor;
			grid.RowHeadersDefaultCellStyle.BackColor = ColorScheme.Settings8;
			grid.RowHeadersDefaultCellStyle.ForeColor = TextColor;

			grid.DefaultCellStyle.BackColor = Color.White;
			grid.DefaultCellStyle.ForeColor = TextColor;
			grid.DefaultCellStyle.SelectionBackColor = ColorScheme.Settings6;
			grid.DefaultCellStyle.SelectionForeColor = Color.Black;
		}
	}
}

/*
 * Saves and restores each RenrenexDataGridView's column fill weights and, optionally, column
 * visibility, keyed by a table name and stored through ScreenColumnsCache. After login,
 * InitAfterLogin assigns the instance's load and save handlers to RenrenexDataGridView's static
 * delegates. The load path reads cached ScreenColumnInfo entries and applies them by column index.
 * The save path compares the grid against the cache and writes only when something differs. The
 * SetVisible flag on the shared instance decides whether visibility is applied and compared for
 * grids handled through these handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public class ScreenColumnsWidthSaver : IInitializeClass
    {
        private ScreenColumnsWidthSaver() { }
        private static ScreenColumnsWidthSaver instance;
        /// <summary>
        /// Lazily creates the single instance on first access; the null check uses no locking.
        /// </summary>
        public static ScreenColumnsWidthSaver Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ScreenColumnsWidthSaver();
                }
                return instance;
            }
        }

        private bool _SetVisible;
        public bool SetVisible
        {
            get { return _SetVisible; }
            set { _SetVisible = value; }
        }

        public void LoadColumnWidths(object sender, EventArgs e)
        {
            RenrenexDataGridView dgv = sender as RenrenexDataGridView;
            // No exempt columns and no default visibility are passed, so columns missing from the
            // cache keep their current visibility.
            LoadColumnWidthsHelper(dgv, dgv.SaveColumnTableName, SetVisible, null, null);
        }

        public static void LoadColumnWidthsHelper(RenrenexDataGridView dgv, string saveColumnTableName, bool setVisible, IEnumerable<DataGridViewColumn> autoShowColumns, bool? defaultVisible)
        {
            // A null or empty table name means the grid has no storage key, so nothing is loaded.
            if (!String.IsNullOrEmpty(saveColumnTableName))
            {
                SetColumnWidths(dgv, ScreenColumnsCache.Instance.GetColumnWidths(saveColumnTableName), setVisible, autoShowColumns, defaultVisible);
            }
        }

        public static void SetColumnWidths(RenrenexDataGridView dgv, ScreenColumnInfo[] columns, bool setVisible, IEnumerable<DataGridViewColumn> autoShowColumns, bool? defaultVisible)
        {
            // Entries are indexed by ColumnNumber; a duplicate number keeps the last entry, and
            // numbers at or beyond the grid's column count are never read.
            Dictionary<int, ScreenColumnInfo> colValues = new Dictionary<int, ScreenColumnInfo>();
            foreach (ScreenColumnInfo si in columns)
            {
                colValues[si.ColumnNumber] = si;
            }

            // Columns in this set never have Visible changed by this method, whether from the
            // cache or from defaultVisible.
            HashedSet<DataGridViewColumn> cannotSetVisible = new HashedSet<DataGridViewColumn>(autoShowColumns);

            dgv.SuspendLayout();

            // Fill mode makes the stored FillWeight values set relative widths, e.g. weights 100
            // and 300 give one column a quarter of the width.
            dgv.AutoSize = true;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (colValues.ContainsKey(i))
                {
                    dgv.Columns[i].FillWeight = (float)colValues[i].FillWeight;
                    if (setVisible && !cannotSetVisible.Contains(dgv.Columns[i]))
                    {
                        dgv.Columns[i].Visible = colValues[i].IsShown;
                    }
                }
                else
                {
                    // Columns with no cached entry get defaultVisible only when a value is given;
                    // passing false, for example, hides columns added since the last save.
                    if (defaultVisible.HasValue
                        && !cannotSetVisible.Contains(dgv.Columns[i]))
                    {
                        dgv.Columns[i].Visible = defaultVisible.Value;
                    }
                }
            }

            dgv.ResumeLayout();
        }

        private static ScreenColumnInfo[] GetColumnInfoFromDGV(RenrenexDataGridView dgv)
        {
            ScreenColumnInfo[] res = new ScreenColumnInfo[dgv.Columns.Count];
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Records each column's current visibility and fill weight at its index, even when
                // setVisible is false, so a save always stores visibility too.
                res[i] = new ScreenColumnInfo(i, dgv.Columns[i].Visible, dgv.Columns[i].FillWeight);
            }
            return res;
        }

        private static bool NeedToSave(RenrenexDataGridView dgv, string saveColumnTableName, bool setVisible, IEnumerable<DataGridViewColumn> autoShowColumns)
        {
            ScreenColumnInfo[] tmpwidths = ScreenColumnsCache.Instance.GetColumnWidths(saveColumnTableName);
            HashedSet<DataGridViewColumn> cannotSetVisible = new HashedSet<DataGridViewColumn>(autoShowColumns);

            Dictionary<int, ScreenColumnInfo> colValues = new Dictionary<int, ScreenColumnInfo>();
            foreach (ScreenColumnInfo si in tmpwidths)
            {
                colValues[si.ColumnNumber] = si;
            }

            // Returns true at the first difference: a column with no cached entry, a changed fill
            // weight compared exactly as floats, or a changed visibility when setVisible applies.
            // Cached entries for indexes beyond the current column count are not checked.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (!colValues.ContainsKey(i))
                {
                    return true;
                }
                else if (colValues[i].FillWeight != dgv.Columns[i].FillWeight)
                {
                    return true;
                }
                else if (setVisible && !cannotSetVisible.Contains(dgv.Columns[i]) && colValues[i].IsShown != dgv.Columns[i].Visible)
                {
                    return true;
                }
            }

            return false;
        }

        public void SaveColumnWidths(object sender, EventArgs e)
        {
            RenrenexDataGridView dgv = sender as RenrenexDataGridView;
            SaveColumnWidthsHelper(dgv, dgv.SaveColumnTableName, SetVisible, null);
        }

        public static void SaveColumnWidthsHelper(RenrenexDataGridView dgv, string saveColumnTableName, bool setVisible, IEnumerable<DataGridViewColumn> autoShowColumns)
        {
            // The cache is written only when a key exists and NeedToSave reports a change, so
            // unchanged layouts are not rewritten.
            if (!String.IsNullOrEmpty(saveColumnTableName)
                && NeedToSave(dgv, saveColumnTableName, setVisible, autoShowColumns))
            {
                ScreenColumnsCache.Instance.SaveColumnWidths(saveColumnTableName, GetColumnInfoFromDGV(dgv));
            }
        }

        //init at startup before login
        public void InitAtStartupBeforeLogin() { }
        
        //init after login
        public void InitAfterLogin()
        {
            // The handlers are assigned only after login, so these static delegates are set from
            // this point on.
            RenrenexDataGridView.GenericLoadColumnWidths = LoadColumnWidths;
            RenrenexDataGridView.GenericSaveColumnWidths = SaveColumnWidths;
        }
    }
}

using Renrenex.Rapid.Module;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Handles the saving of column widths to the Column Settings table of the database.
    /// </summary>
    public class BasicColumnSettingsManager : IInitializeClass, IColumnSettingsManager
    {
        private static BasicColumnSettingsManager instance;
        /// <summary>
        /// Setting FillWeight raises ColumnWidthChanged. While this flag is true, those events do
        /// not save the widths being applied.
        /// </summary>
        private bool isSettingColumnWidths;

        public static BasicColumnSettingsManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BasicColumnSettingsManager();
                }
                return instance;
            }
        }
        //Singleton - hide default constructor
        private BasicColumnSettingsManager() { }


        #region event handlers

        public virtual void DgvEndInit(RenrenexDataGridViewBase sender)
        {
            // A grid without a table name does not keep its column settings.
            if (String.IsNullOrEmpty(sender.ColumnSettingsTableName))
            {
                return;
            }
            // Defaults are taken from the designer layout before stored widths are applied.
            // Reversing these two steps would record the stored widths as the defaults.
            ColumnSettingsCache.Instance.InitializeDefaultColumnSettings(sender.ColumnSettingsTableName, GetColumnSettingsFromUi(sender));
            LoadColumnWidths(sender);
            
        }

        public virtual void ColumnWidthChanged(RenrenexDataGridViewBase sender, DataGridViewColumnEventArgs e)
        {
            if (String.IsNullOrEmpty(sender.ColumnSettingsTableName)) 
            {
                return;
            }
            SaveColumnSettings(sender);
        }

        #endregion

        #region get and set data from the UI

        /// <summary>
        /// Gets the current settings of the columns in the UI.
        /// </summary>
        public static ColumnSettings[] GetColumnSettingsFromUi(RenrenexDataGridViewBase dgv)
        {
            ColumnSettings[] settings = new ColumnSettings[dgv.Columns.Count];
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                settings[i] = new ColumnSettings(i, dgv.Columns[i].Visible, dgv.Columns[i].FillWeight);
            }
            return settings;
        }

        /// <summary>
        /// Loads fill weights into the ui
        /// </summary>
        private void LoadColumnWidthsIntoUi(RenrenexDataGridViewBase sender, Dictionary<int, ColumnSettings> cols) {
            bool prevSetColSetting = isSettingColumnWidths; // save contexts since this function can be called recursively within the call stack
            try
            {
                isSettingColumnWidths = true;
                sender.SuspendLayout();
                foreach (DataGridViewColumn c in sender.Columns)
                {
                    // Settings are keyed by column position. Columns with no stored entry keep
                    // their current weight.
                    if (cols.ContainsKey(c.Index))
                    {
                        ColumnSettings s = cols[c.Index];
                        // DataGridView rejects a FillWeight of zero or less, so small values are
                        // raised to 1. For example, a stored weight of 0.4 becomes 1.
                        if (s.FillWeight < 1)
                        {
                            s.FillWeight = 1;
                        }
                        c.FillWeight = (float)s.FillWeight;
                    }
                }
                // Passing false resumes layout without forcing an immediate layout pass.
                sender.ResumeLayout(false);
            }
            finally
            {
                isSettingColumnWidths = prevSetColSetting;
            }
        }

        #endregion

        #region get and save to database

        /// <summary>
        /// Loads data from the Database and applies column settings for this control.
        /// Normally this is called within OnEndInit(...) of the Data Grid View.
        /// </summary>
        private void LoadColumnWidths(RenrenexDataGridViewBase dgv)
        {
            Dictionary<int, ColumnSettings> cols;
            cols = ColumnSettingsCache.Instance.GetColumnSettingsDict(dgv.ColumnSettingsTableName);

            LoadColumnWidthsIntoUi(dgv, cols);
        }

        /// <summary>
        /// Saves the current column settings to the database.
        /// </summary>
        /// <param name="dgv">The DataGridView</param>
        private void SaveColumnSettings(RenrenexDataGridViewBase dgv)
        {
            if (isSettingColumnWidths)
                return;

            if (NeedToSave(dgv)) {
                ColumnSettingsCache.Instance.SaveColumnWidths(dgv.ColumnSettingsTableName, GetColumnSettingsFromUi(dgv));
            }
            
        }

        /// <summary>
        /// Check if anything needs to be saved.
        /// </summary>
        private bool NeedToSave(RenrenexDataGridViewBase dgv) {
            Dictionary<int, ColumnSettings> cols;
            cols = ColumnSettingsCache.Instance.GetColumnSettingsDict(dgv.ColumnSettingsTableName);
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                if (!cols.ContainsKey(c.Index))
                    return true;
                var s = cols[c.Index];
                if (s.FillWeight != c.FillWeight) return true;
            }
            return false;
        }

        #endregion

        #region IInitializeClass Members

        public void InitAtStartupBeforeLogin()
        {
        }

        public void InitAfterLogin()
        {
            // After login, every grid uses this manager unless it is given a different one.
            RenrenexDataGridViewBase.DefaultColumnSettingsManager = this;
        }
    }

    #endregion

}

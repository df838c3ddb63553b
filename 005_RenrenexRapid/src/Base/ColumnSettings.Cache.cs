/*
 * Keeps each user's grid column layouts (column number, fill weight and whether the column is
 * shown), keyed by table name. GetColumnSettings answers from memory and, on a miss, loads the
 * logged-in user's rows through CmdLoadColumnSettings. SaveColumnWidths updates memory at once and
 * writes to the database later on a thread-pool thread through CmdSaveColumnSettings, which
 * replaces the stored rows. Default layouts live in a separate dictionary that only
 * InitializeDefaultColumnSettings fills and that is never saved. Load and save failures are
 * logged, not thrown.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Csla.Data;
using log4net;
using System.Reflection;

#endregion

namespace Renrenex.Rapid.Base
{
    #region class ColumnSettingsCache

    public class ColumnSettingsCache
    {
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private static ColumnSettingsCache instance;

        /// <summary>
        /// Created on first use; all callers share one cache.
        /// </summary>
        public static ColumnSettingsCache Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ColumnSettingsCache();
                }
                return instance;
            }
        }

        /// <summary>
        /// Bundles the two arguments, because a queued work item receives a single object.
        /// </summary>
        private struct SaveColumnStruct
        {
            internal string tableName;
            internal ColumnSettings[] columns;

            public SaveColumnStruct(string tableName, ColumnSettings[] columns)
            {
                this.tableName = tableName;
                this.columns = columns;
            }
        }

        /// <summary>
        /// Holds the user's layouts; filled by loads and saves and emptied by ClearUserCache.
        /// </summary>
        private Dictionary<string, ColumnSettings[]> currentColumnSettings = new Dictionary<string, ColumnSettings[]>();
        private Dictionary<string, ColumnSettings[]> defaultColumnSettings = new Dictionary<string, ColumnSettings[]>();

        public ColumnSettings[] GetColumnSettings(string tableName)
        {
            lock (this)
            {
                // The lock covers only the dictionary, not the database call, so lookups for other
                // tables are not blocked while one loads. If two threads miss on the same table at
                // once, both load and the later result stays.
                if (currentColumnSettings.ContainsKey(tableName))
                {
                    return currentColumnSettings[tableName];
                }
            }
            try
            {
                var cmd = new CmdLoadColumnSettings(tableName);
                Csla.DataPortal.Execute(cmd);
                lock (this)
                {
                    // An empty result is cached too, so a table with no saved rows is not queried
                    // again until the cache is cleared.
                    currentColumnSettings[tableName] = cmd.ColumnSettings;
                }
                return cmd.ColumnSettings;
            }
            catch (Exception ex)
            {
                log.Error(ex);

                // A failed load returns an empty layout and caches nothing, so the next call tries
                // again.
                return new ColumnSettings[] { };
            }
        }

        public void ClearUserCache()
        {
            // Defaults are kept; only the user's layouts are dropped, and the next lookup of each
            // table reloads it.
            currentColumnSettings.Clear();
        }

        public Dictionary<int, ColumnSettings> GetColumnSettingsDict(string tableName)
        {
            return ToDict(GetColumnSettings(tableName));
        }

        private static Dictionary<int, ColumnSettings> ToDict(ColumnSettings[] columns)
        {
            var dict = new Dictionary<int, ColumnSettings>();
            foreach (ColumnSettings c in columns)
            {
                // A repeated column number keeps the later entry, so column numbers 0, 1, 1 give
                // two keys.
                dict[c.ColumnNumber] = c;
            }
            return dict;
        }

        public bool HasInitializedDefaultColumnSettings(string listingName)
        {
            if (listingName == null)
            {
                // A null listing name counts as already set up, so callers skip initialising it.
                return true;
            }
            return defaultColumnSettings.ContainsKey(listingName);
        }

        public void InitializeDefaultColumnSettings(string listingName, ColumnSettings[] listingColumnSettings)
        {
            defaultColumnSettings[listingName] = listingColumnSettings;
        }

        public void InitializeDefaultColumnSettings(string fullListingName, string partialListingName, ColumnSettings[] partialListingColumnSettings)
        {
            // The full layout is a copy with every column shown: partial shown flags true, false
            // become true, true in the full one. IsShown is changed only on the copy, and a null
            // name skips that entry.
            ColumnSettings[] fullColumnSettings = Util.ArrayDeepCopy(partialListingColumnSettings);
            foreach (ColumnSettings col in fullColumnSettings)
            {
                col.IsShown = true;
            }

            if (partialListingName != null)
            {
                defaultColumnSettings[partialListingName] = partialListingColumnSettings;
            }
            if (fullListingName != null)
            {
                defaultColumnSettings[fullListingName] = fullColumnSettings;
            }
        }
        

        public ColumnSettings[] GetDefaultColumnSettings(string tableName)
        {
            // Throws KeyNotFoundException for a name that was never initialised, so setup must
            // come first.
            return defaultColumnSettings[tableName];
        }

        public Dictionary<int, ColumnSettings> GetDefaultColumnSettingsDict(string tableName)
        {
            return ToDict(GetDefaultColumnSettings(tableName));
        }

        public void SaveColumnWidths(string tableName, ColumnSettings[] columns)
        {
            lock (this)
            {
                // The new layout is served from memory right away, before the save has run.
                currentColumnSettings[tableName] = columns;
                // The caller gets nothing back about the write; failures only reach the log.
                ThreadPool.QueueUserWorkItem(SaveColumnThread, new SaveColumnStruct(tableName, columns));
            }
        }

        public void SaveColumnThread(object param)
        {
            try
            {
                // A parameter of any other type throws here and is logged like a failed save.
                var saveColumnStruct = (ColumnSettingsCache.SaveColumnStruct)param;
                var cmd = new CmdSaveColumnSettings(saveColumnStruct.columns, saveColumnStruct.tableName);
                Csla.DataPortal.Execute(cmd);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
    #endregion
}

#region CmdLoadColumnSettings

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Reads the logged-in user's saved rows for one table through the data portal; a null table
    /// name is matched as an empty string.
    /// </summary>
    internal class CmdLoadColumnSettings : RenrenexCommandBase
    {
        private ColumnSettings[] _ColumnSettings;
        private string _TableName;

        public ColumnSettings[] ColumnSettings
        {
            get { return _ColumnSettings; }
            set { _ColumnSettings = value; }
        }

        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public CmdLoadColumnSettings(string tableName)
        {
            this._TableName = tableName;
        }

        protected override void DataPortal_ExecuteBody()
        {
            var columnSetting = new List<ColumnSettings>();
            using (var cm = ConnectionManager.GetManager())
            {
                var connection = cm.Connection;
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // The query has no ORDER BY, so the array follows the order the database
                    // returns.
                    cmd.CommandText = "SELECT ColumnNumber, FillWeight, IsShown FROM UI_ScreenColumns WHERE UserId = @UserId AND TableName = @TableName";
                    cmd.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                    cmd.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);

                    using (var reader = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        while (reader.Read())
                        {
                            var col = new ColumnSettings();
                            // Values are read by position, matching the order of the SELECT list.
                            col.ColumnNumber = reader.GetInt32(0);
                            col.FillWeight = reader.GetDouble(1);
                            col.IsShown = reader.GetBoolean(2);
                            columnSetting.Add(col);
                        }
                    }

                }
            }
            // When no rows match, the result is an empty array rather than null.
            _ColumnSettings = columnSetting.ToArray();
        }
    }
    #endregion

    #region CmdSaveColumnSetting
    
    /// <summary>
    /// Replaces the logged-in user's stored rows for one table with the given columns.
    /// </summary>
    internal class CmdSaveColumnSettings : RenrenexCommandBase
    {
        private ColumnSettings[] _ColumnSettings;
        private string _TableName;

        public ColumnSettings[] ColumnSettings
        {
            get { return _ColumnSettings; }
            set { _ColumnSettings = value; }
        }

        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public CmdSaveColumnSettings(ColumnSettings[] columns, string tableName)
        {
            this._ColumnSettings = columns;
            this._TableName = tableName;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (var cm = ConnectionManager.GetManager())
            {
                var connection = cm.Connection;
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // Deleting first makes the stored set match the array exactly, so columns left
                    // out are removed rather than kept. An empty array just clears that table's
                    // rows.
                    cmd.CommandText = "DELETE FROM UI_ScreenColumns WHERE TableName = @TableName AND UserId = @UserId";
                    cmd.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                    cmd.ExecuteNonQuery();
                }
                foreach (var col in this.ColumnSettings)
                {
                    // Each insert uses its own command on the same connection.
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO UI_ScreenColumns (UserId, TableName, ColumnNumber, FillWeight, IsShown) VALUES (@UserId, @TableName, @ColumnNumber, @FillWeight, @IsShown)";
                        cmd.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                        cmd.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                        cmd.Parameters.AddWithValue("@ColumnNumber", col.ColumnNumber);
                        cmd.Parameters.AddWithValue("@FillWeight", col.FillWeight);
                        cmd.Parameters.AddWithValue("@IsShown", col.IsShown);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }

    #endregion
}

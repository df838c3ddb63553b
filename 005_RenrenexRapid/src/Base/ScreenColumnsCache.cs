/*
 * Remembers each table's grid column layout (column number, visibility, fill weight) for the
 * logged-in user, backed by the UI_ScreenColumns table. GetColumnWidths answers from an in-memory
 * dictionary when it can. Otherwise it runs a load command through the CSLA data portal and keeps
 * the result. SaveColumnWidths updates the dictionary at once, then queues a pool work item that
 * runs a save command, which deletes the user's rows for that table and inserts one row per
 * column. ClearColumnWidths is a save with an empty array. The dictionary is the shared state, and
 * every read or write of it locks on the cache instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Csla;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Saved state of one grid column; each instance corresponds to one row of UI_ScreenColumns for
    /// the current user and table.
    /// </summary>
    public class ScreenColumnInfo
    {
        private int _ColumnNumber;
        public int ColumnNumber
        {
            get { return _ColumnNumber; }
            set { _ColumnNumber = value; }
        }

        private bool _IsShown;
        public bool IsShown
        {
            get { return _IsShown; }
            set { _IsShown = value; }
        }

        /// <summary>
        /// Stored and read back as a double with no range check, so any value a caller sets is
        /// persisted as is.
        /// </summary>
        private double _FillWeight;
        public double FillWeight
        {
            get { return _FillWeight; }
            set { _FillWeight = value; }
        }

        public ScreenColumnInfo()
        { }

        /// <summary>
        /// Fills all three fields in one step; the parameterless constructor is the one the load
        /// command uses before setting properties from a reader row.
        /// </summary>
        public ScreenColumnInfo(int columnNumber, bool isShown, double fillWeight)
        {
            _ColumnNumber = columnNumber;
            _IsShown = isShown;
            _FillWeight = fillWeight;
        }
    }

    /// <summary>
    /// Process-wide holder of column layouts keyed by table name, reached through Instance.
    /// </summary>
    public class ScreenColumnsCache
    {
        /// <summary>
        /// Logger for load and save failures, which are caught and not rethrown.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Table name to the array last loaded or saved. Arrays are stored and returned by
        /// reference, so a caller that edits a returned array edits the cached entry. Keys use the
        /// default string comparer, so lookups are case-sensitive.
        /// </summary>
        private Dictionary<string, ScreenColumnInfo[]> entries = new Dictionary<string, ScreenColumnInfo[]>();
        private static ScreenColumnsCache instance;


        /// <summary>
        /// Creates the shared cache on first read and returns that same object afterwards.
        /// </summary>
        public static ScreenColumnsCache Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ScreenColumnsCache();
                }
                return instance;
            }
        }

        /// <summary>
        /// Get any remembered column widths.
        /// </summary>
        public ScreenColumnInfo[] GetColumnWidths(string tableName)
        {
            // Reads and writes are both done under the lock.
            lock (this)
            {
                // A hit returns without touching the database. An entry holding an empty array, as
                // left by ClearColumnWidths, is still a hit.
                if (entries.ContainsKey(tableName))
                {
                    return entries[tableName];
                }
            }
            // The load runs outside the lock, so a slow query does not block other tables. Two
            // callers missing the same key can each load it, and the later assignment is the one
            // kept.
            try
            {
                CmdLoadScreenColumnWidths cmd = new CmdLoadScreenColumnWidths(tableName);
                DataPortal.Execute(cmd);
                lock (this)
                {
                    // Stored only after the load succeeds, so a failed load leaves no entry and
                    // the next call tries the database again.
                    entries[tableName] = cmd.ColumnWidths;
                }
                return cmd.ColumnWidths;
            }
            catch (Exception e)
            {
                log.Error(e);
                // On any exception the caller gets a new empty array, which is not cached.
                return new ScreenColumnInfo[] { };
            }
        }

        /// <summary>
        /// Saving an empty array makes later reads return an empty layout, and the background save
        /// deletes the rows without inserting any.
        /// </summary>
        public void ClearColumnWidths(string tableName)
        {
            SaveColumnWidths(tableName, new ScreenColumnInfo[] { });
        }

        /// <summary>
        /// Save (or forget) the column widths
        /// The actual work is done in a thread to avoid blocking.
        /// </summary>
        public void SaveColumnWidths(string tableName, ScreenColumnInfo[] columns)
        {
            // The dictionary is updated before the save is queued, so a following GetColumnWidths
            // sees the new layout even while the database write is still pending.
            lock (this)
            {
                entries[tableName] = columns;
                // WaitCallback takes a single object, so the table name and columns travel
                // together in one struct.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SaveColumnThread),
                    new SaveColumnStruct(tableName, columns));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Every exception is logged here, because an unhandled
        /// exception on a pool thread would end the process.
        /// </summary>
        public void SaveColumnThread(object param)
        {
            try
            {
                SaveColumnStruct stc = (SaveColumnStruct)param;
                CmdSaveScreenColumnWidths cmd = new CmdSaveScreenColumnWidths(stc.columns, stc.tableName);
                DataPortal.Execute(cmd);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Carries both save arguments as one object for the work item; as a struct it is boxed
        /// when passed as object.
        /// </summary>
        private struct SaveColumnStruct   // used for thread start
        {
            internal string tableName;
            internal ScreenColumnInfo[] columns;
            
            public SaveColumnStruct(string tableName, ScreenColumnInfo[] columns)
            {
                this.tableName = tableName;
                this.columns = columns;
            }
        }
    }

    /// <summary>
    /// CSLA command that reads the logged-in user's saved columns for one table into ColumnWidths.
    /// </summary>
    internal class CmdLoadScreenColumnWidths : RenrenexCommandBase
    {
        private ScreenColumnInfo[] _ColumnWidths;
        public ScreenColumnInfo[] ColumnWidths
        {
            get { return _ColumnWidths; }
            set { _ColumnWidths = value; }
        }

        private string _TableName;
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public CmdLoadScreenColumnWidths(string tableName)
        {
            _TableName = tableName;
        }

        protected override void DataPortal_ExecuteBody()
        {
            List<ScreenColumnInfo> columns = new List<ScreenColumnInfo>();
            using (ConnectionManager manager = ConnectionManager.GetManager())
            {
                SqlConnection cn = manager.Connection;
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.Text;
                    // Filtered by both user and table. There is no ORDER BY, so the array keeps
                    // whatever row order the database returns.
                    cm.CommandText = "SELECT ColumnNumber, FillWeight, IsShown FROM UI_ScreenColumns WHERE UserId = @UserId AND TableName = @TableName";
                    cm.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                    // A null table name is matched as the empty string.
                    cm.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                    using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                    {
                        while (dr.Read())
                        {
                            ScreenColumnInfo info = new ScreenColumnInfo();
                            // Values are read by ordinal in the SELECT's order: 0 ColumnNumber, 1
                            // FillWeight, 2 IsShown. This differs from the INSERT's column order.
                            info.ColumnNumber = dr.GetInt32(0);
                            info.FillWeight = dr.GetDouble(1);
                            info.IsShown = dr.GetBoolean(2);
                            columns.Add(info);
                        }
                    }
                }
            }
            // No matching rows gives an empty array, never null.
            _ColumnWidths = columns.ToArray();
        }
    }

    /// <summary>
    /// CSLA command that replaces the logged-in user's stored layout for one table: it deletes the
    /// existing rows, then inserts the given ones.
    /// </summary>
    internal class CmdSaveScreenColumnWidths : RenrenexCommandBase
    {
        private ScreenColumnInfo[] _Columns;
        public ScreenColumnInfo[] Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }

        private string _TableName;
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public CmdSaveScreenColumnWidths(ScreenColumnInfo[] columns, string tableName)
        {
            _Columns = columns;
            _TableName = tableName;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager manager = ConnectionManager.GetManager())
            {
                SqlConnection cn = manager.Connection;
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.Text;
                    // Deleting first leaves the table holding exactly the given columns. With an
                    // empty array, this delete is the whole effect.
                    cm.CommandText = "DELETE FROM UI_ScreenColumns WHERE TableName = @TableName AND UserId = @UserId";
                    cm.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                    cm.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                    cm.ExecuteNonQuery();
                }

                // One INSERT per column, each as its own command on the same connection. Columns
                // must not be null, or the foreach throws; ClearColumnWidths passes an empty array
                // for this reason.
                foreach (ScreenColumnInfo column in Columns)
                {
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandType = CommandType.Text;
                        cm.CommandText = "INSERT INTO UI_ScreenColumns (UserId, TableName, ColumnNumber, FillWeight, IsShown) VALUES (@UserId, @TableName, @ColumnNumber, @FillWeight, @IsShown)";
                        cm.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                        cm.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                        cm.Parameters.AddWithValue("@ColumnNumber", column.ColumnNumber);
                        cm.Parameters.AddWithValue("@FillWeight", column.FillWeight);
                        cm.Parameters.AddWithValue("@IsShown", column.IsShown);
                        cm.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}

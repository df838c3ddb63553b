/*
 * Caches, for the logged-in user, when each menu item was last used, keyed by item number. The map
 * is loaded once from UI_UserMenuItems. Each recorded use changes it under a lock and, when
 * something changed, queues a copy of the whole map to a thread pool worker that rewrites all of
 * that user's rows. A use of an item already present is saved only when it is more than one hour
 * later than the stored time, which limits how often the table is rewritten.
 */
using Renrenex.Rapid.Base;
using Csla;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Renrenex.Rapid.Base
{
    public class UserMenuItemsCache
    {
        private static UserMenuItemsCache instance;

        /// <summary>
        /// Created on first access and shared by the whole process.
        /// </summary>
        public static UserMenuItemsCache Instance
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
            get
            {
                // Uses lazy initialization.
                if (instance == null)
                {
                    instance = new UserMenuItemsCache();
                }
                return instance;
            }
        }

        /// <summary>
        /// Null until a load succeeds. GetUserMenuItems hands out this same dictionary, and
        /// SaveUserMenuItems changes it.
        /// </summary>
        Dictionary<int, DateTime> entries;

        /// <summary>
        /// The database is queried outside the lock, which guards only the assignment. A failed
        /// load is logged and returns an empty dictionary while entries stays null, so the next
        /// call tries again and SaveUserMenuItems records nothing in the meantime.
        /// </summary>
        public Dictionary<int, DateTime> GetUserMenuItems()
        {
            if (entries != null)
            {
                return entries;
            }

            try
            {
                CmdLoadUserMenuItems cmdGet = new CmdLoadUserMenuItems();
                DataPortal.Execute(cmdGet);
                lock (this)
                {
                    entries = cmdGet.UserMenuItems;
                }
                return cmdGet.UserMenuItems;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Dictionary<int, DateTime>();
            }

        }

        /// <summary>
        /// Records nothing until GetUserMenuItems has loaded the cache: entries is null until then,
        /// and a write in full from here would drop the items stored in the database.
        /// </summary>
        public void SaveUserMenuItems(int menuItems, DateTime dateTime)
        {
            lock (this)
            {
                if (entries == null)
                {
                    return;
                }
                if (!entries.ContainsKey(menuItems))
                {
                    // A new item is saved at once. The map is copied so the worker writes a
                    // snapshot that later calls under the lock cannot change.
                    entries.Add(menuItems, dateTime);
                    // nema, ukladaj
                    ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.SaveUserMenuItemsThread), new Dictionary<int, DateTime>(entries));
                }
                else
                {
                    DateTime existingDateTime = entries[menuItems];
                    // For example, with 10:00 stored, a use at 10:45 changes nothing, while a use
                    // at 11:05 replaces the time and queues a save. A time earlier than the stored
                    // one is never written.
                    if (existingDateTime.AddHours(1) < dateTime)
                    {
                        //Vieme pripocitat hodinu, to je v poho, ieme dalej
                        entries[menuItems] = dateTime;
                        // a bud ukldame
                        ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.SaveUserMenuItemsThread), new Dictionary<int, DateTime>(entries));
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread pool thread with the snapshot. Every exception is logged and swallowed
        /// so a failed save cannot end the process, and the next qualifying use saves the full map
        /// again.
        /// </summary>
        public void SaveUserMenuItemsThread(object param)
        {
            try
            {
                Dictionary<int, DateTime> menuItems = (Dictionary<int, DateTime>)param;
                CmdSaveUserMenuItems cmdWrite = new CmdSaveUserMenuItems(menuItems);
                DataPortal.Execute(cmdWrite);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }

    /// <summary>
    /// Loads every row for the user that CurrentSession names when the command executes.
    /// </summary>
    internal class CmdLoadUserMenuItems : RenrenexCommandBase
    {
        Dictionary<int, DateTime> _UserMenuItems;
        public Dictionary<int, DateTime> UserMenuItems
        {
            get { return this._UserMenuItems; }
            set { this._UserMenuItems = value; }
        }

        protected override void DataPortal_ExecuteBody()
        {
            this._UserMenuItems = new Dictionary<int, DateTime>();

            using (ConnectionManager conman = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection conn = conman.Connection;
                using (System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "SELECT SubmenuItem, LastUsedDttm FROM UI_UserMenuItems WHERE UserId = @UserId";
                    cmd.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);

                    using (Renrenex.Rapid.Base.NullableDataReader dr = new Renrenex.Rapid.Base.NullableDataReader(cmd.ExecuteReader()))
                    {
                        while (dr.Read())
                        {
                            // Columns are read by position, so the SELECT must keep SubmenuItem
                            // before LastUsedDttm. The indexer keeps the last row if an item
                            // appears twice.
                            this._UserMenuItems[dr.GetInt32(0)] = dr.GetDateTime(1);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Replaces a user's stored items with the given map: one DELETE of all their rows, then one
    /// INSERT per entry, so an item missing from the map disappears from the table. The user id is
    /// read from CurrentSession on the thread that executes the command.
    /// </summary>
    internal class CmdSaveUserMenuItems : RenrenexCommandBase
    {
        Dictionary<int, DateTime> _UserMenuItems;
        public Dictionary<int, DateTime> UserMenuItems
        {
            get { return this._UserMenuItems; }
            set { this._UserMenuItems = value; }
        }

        public CmdSaveUserMenuItems(Dictionary<int, DateTime> userMenuItems)
        {
            this._UserMenuItems = userMenuItems;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager conman = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection conn = conman.Connection;
                using (System.Data.SqlClient.SqlCommand cmd2 = conn.CreateCommand())
                {
                    cmd2.CommandType = System.Data.CommandType.Text;
                    cmd2.CommandText = "DELETE FROM UI_UserMenuItems WHERE UserId = @UserId";
                    cmd2.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                    cmd2.ExecuteNonQuery();
                }
                
                foreach(int menuItem in this.UserMenuItems.Keys)
                {
                    using (System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        // bud insertujem
                        cmd.CommandText = "INSERT INTO UI_UserMenuItems (UserId, SubmenuItem, LastUsedDttm) VALUES (@UserId, @SubmenuItem, @LastUsedDttm)";
                        cmd.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                        cmd.Parameters.AddWithValue("@SubmenuItem", menuItem);
                        // SmartDate writes an empty date, which by default is DateTime.MinValue,
                        // as a database null instead of that minimum value.
                        cmd.Parameters.AddWithValue("@LastUsedDttm", new Csla.SmartDate(this._UserMenuItems[menuItem]).DBValue);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}

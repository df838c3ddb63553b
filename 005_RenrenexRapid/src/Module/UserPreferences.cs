/*
 * Per-user preferences with a cache keyed by user id that the whole process shares.
 * LoadUserPreferences returns the cached object when there is one. Otherwise it looks up the
 * user's preferences id with a stored-procedure command and fetches that record, or builds a new
 * object from default settings when no record exists. SaveAsync saves on a pool thread and puts
 * the saved copy into the cache. Every access to cached locks the dictionary itself.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading;
using System.Security;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Summary description for UserPreferences
    /// </summary>
    [Serializable()]
    public class UserPreferences : GenUserPreferences
    {
        protected static UserPreferences securityInstance;

        public static new UserPreferences SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new UserPreferences();
                }
                return securityInstance;
            }
        }
        #region Factory methods
        /// <summary>
        /// MarkClean right after creation means a new object reports no pending changes until a
        /// property is edited.
        /// </summary>
        public static UserPreferences NewUserPreferences()
        {
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add UserPreferences");

            UserPreferences ret = Csla.DataPortal.Create<UserPreferences>();
            ret.MarkClean();
            return ret;
        }

        public static UserPreferences GetUserPreferences(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");

            return Csla.DataPortal.Fetch<UserPreferences>(new Criteria(id));
        }

        protected UserPreferences() { }

        #endregion

        /// <summary>
        /// Logs and returns null when any step throws. Example: the first call for user 7 with no
        /// stored record builds defaults and caches them under 7, and the next call returns that
        /// same object without going to the database.
        /// </summary>
        public static UserPreferences LoadUserPreferences(int userId)
        {
            lock (cached)
            try
            {
                // The shared dictionary is locked while it is read and written.
                if (cached.ContainsKey(userId))
                {
                    return cached[userId];
                }
                else
                {
                    CmdGetUserPreferences cmd = CmdGetUserPreferences.GetFromStoredProcedure(userId);
                    if (cmd == null || cmd.UserPreferencesId == null)
                    {
                        //initialize a new record
                        UserPreferences crit = new UserPreferences();
                        CmdGetDefaultUserPreferences cmdDefault = CmdGetDefaultUserPreferences.GetFromStoredProcedure();
                        crit.UserId = userId;
                        // A null default becomes false.
                        crit.SalesFullWorkflow = cmdDefault.SalesFullWorkflow != null ? cmdDefault.SalesFullWorkflow : false;
                        crit.SalesShowShipping = cmdDefault.SalesShowShipping != null ? cmdDefault.SalesShowShipping : false;

                        cached[userId] = crit;
                        return crit;
                    }
                    else
                    {
                        UserPreferences ret = UserPreferences.GetUserPreferences(cmd.UserPreferencesId.Value);


                        cached[userId] = ret;
                        return ret;
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// The save runs on a pool thread and the method returns immediately. Failures are only
        /// logged, and the object in the cache is replaced by the copy that Save returns.
        /// </summary>
        public void SaveAsync()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(SaveAsyncHelper));
        }

        private void SaveAsyncHelper(Object ignored)
        {
            try
            {
                UserPreferences saved = (UserPreferences)this.Save();
                lock (cached)
                {
                    // The keys are copied first so the dictionary can be written to inside the
                    // loop.
                    foreach (int key in new List<int>(cached.Keys))
                    {
                        // The comparison is by reference, and every key that holds this object
                        // gets the saved copy, so the pre-save instance does not stay in the
                        // cache.
                        if (cached[key] == this)
                            cached[key] = saved;
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Static, so every thread in the process shares it; entries are only added or replaced,
        /// never removed here.
        /// </summary>
        static Dictionary<int, UserPreferences> cached = new Dictionary<int, UserPreferences>();
    }
}

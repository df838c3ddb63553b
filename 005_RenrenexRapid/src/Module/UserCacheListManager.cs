/*
 * Provides one shared user cache manager and adds lookups that turn a user id into a display name,
 * a location id or a default sales rep. Each lookup calls the base GetObject and decides itself
 * what to return when no cached user matches. GetUserDefaultLocationId applies the same lookup to
 * the logged-in user.
 */
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module 
{
    #region UserCacheListManager

    public class  UserCacheListManager : GenUserCacheListManager
    {
        #region Singleton

        private static UserCacheListManager _instance;

        public static UserCacheListManager Instance
        {
            get
            {
                // The instance is built on first access to Instance, not when the type loads.
                if (null==_instance)
                {
                    _instance = new UserCacheListManager();
                }
                return _instance;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null and unknown ids are told apart in the result. GetUserName(null) returns an empty
        /// string, while an id with no cached user returns "Unknown User".
        /// </summary>
        public string GetUserName(int? lastModUserId)
        {
            if (lastModUserId == null)
                return "";

            Module.UserCacheObject userCacheObj = GetObject((int)lastModUserId);
            if (userCacheObj != null)
            {
                return userCacheObj.Name;
            }
            else
            {
                return "Unknown User";
            }//if
        }

        /// <summary>
        /// Uses the logged-in user's id, so the result is null when that user is not in the cache.
        /// </summary>
        public int? GetUserDefaultLocationId()
        {
            return GetLocationId(CurrentSession.LoggedInUserId);
        }

        public int? GetLocationId(int id)
        {
            UserCacheObject userCacheObj = GetObject(id);
            if (userCacheObj != null)
            {
                return userCacheObj.LocationId;
            }
            // A user missing from the cache gives null here rather than an exception.
            return null;
        }

        public string GetDefaultSalesRep(int id)
        {
            UserCacheObject userCacheObj = GetObject(id);             
            if (userCacheObj == null)
                return null;

            return userCacheObj.DefaultSalesRep;
        }
        #endregion
    }
    #endregion
}

/*
 * Builds DisplayNameValueList pick lists: users come from the user cache and forums from
 * EnumForums.List. Each kind has an overload that takes a nullable flag, plus two shortcuts that
 * pass false and true. A single forum id is turned into its display name through EnumDisplay.
 */
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class NameValueListFactory
    {


        public static DisplayNameValueList User()
        {
            return User(false);
        }

        public static DisplayNameValueList NullableUser()
        {
            return User(true);
        }

        public static DisplayNameValueList User(bool nullable)
        {
            
            // Maps each cached entry to an id and name pair; the cast throws if the cache holds
            // anything other than UserCacheObject.
            DisplayNameValueList.CreatePairDelegate createPair = delegate(object target)
            {
                UserCacheObject u = (UserCacheObject)target;
                return new NameValueListBase<int?, string>.NameValuePair(u.UserId, u.Name);
            };
            return DisplayNameValueList.CreateNew(
                nullable, 
                UserCacheListManager.Instance.Cache,
                createPair
                );
        }

        public static DisplayNameValueList Forum()
        {
            return Forum(false);
        }

        public static DisplayNameValueList NullableForum()
        {
            return Forum(true);
        }

        public static DisplayNameValueList Forum(bool nullable)
        {
            return DisplayNameValueList.CreateNew(
                nullable, 
                EnumForums.List,
                "Value",
                "Name");
        }

        public static string ForumName(int forumId)
        {
            return EnumDisplay.GetEnumDisplayString(EnumForums.List, forumId);
        }
    }
}

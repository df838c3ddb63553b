/*
 * Editable list of report menu items with two ways to load. One is a standard data portal fetch
 * with an empty criteria object. The other is a command that reads rows for the logged-in user
 * from a stored procedure. Each row becomes a child item through
 * UserMenuItemsReports.GetUserMenuItemsReports.
 */
using System;
using Csla;
using Csla.Data;
using System.Data;
using System.Data.SqlClient;
using System.Security;


using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class UserMenuItemsReportsEditableList : GenUserMenuItemsReportsEditableList
    {
        #region Factory methods

        /// <summary>
        /// Creates the list directly without the data portal, so no database call is made.
        /// </summary>
        public static UserMenuItemsReportsEditableList NewUserMenuItemsReportsEditableList()
        {
            return new UserMenuItemsReportsEditableList();
        }

        public static UserMenuItemsReportsEditableList GetUserMenuItemsReportsEditableList()
        {
            GenUserMenuItemsReportsEditableList.Criteria crit = new GenUserMenuItemsReportsEditableList.Criteria();
            return Csla.DataPortal.Fetch<UserMenuItemsReportsEditableList>(crit);
        }


        protected UserMenuItemsReportsEditableList() : base() { }
        #endregion

        /// <summary>
        /// Returns the list built by CmdGetUserMenuItemsReports.
        /// </summary>
        public static UserMenuItemsReportsEditableList LoadFromUser(int userId)
        {
            return CmdGetUserMenuItemsReports.GetList( userId);
        }

        #region GetbyRole
        /// <summary>
        /// Gets the report menu items of the logged-in user.
        /// </summary>
        private class CmdGetUserMenuItemsReports : RenrenexCommandBase
        {
            private UserMenuItemsReportsEditableList _List;
            public UserMenuItemsReportsEditableList List
            {
                get { return _List; }
                set { _List = value; }
            }
            public static UserMenuItemsReportsEditableList GetList(
                int userId)
            {
                CmdGetUserMenuItemsReports cmd = new CmdGetUserMenuItemsReports();
                // The list is read from the instance that Execute returns, because the command
                // that ran on the data portal may be a copy of cmd.
                cmd = Csla.DataPortal.Execute<CmdGetUserMenuItemsReports>(cmd);
                return cmd.List;
            }

            /// <summary>
            /// The list is created before the connection is opened, so a procedure that returns no
            /// rows gives an empty list rather than null.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                _List = new UserMenuItemsReportsEditableList();

                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cm1 = cn.CreateCommand())
                    {
                        cm1.CommandType = CommandType.StoredProcedure;
                        cm1.CommandText = "_UI_GetUserMenuItemsReports";
                        cm1.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
                        using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
                                _List.Add(
                                    UserMenuItemsReports.GetUserMenuItemsReports(dr));
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Reads a user's current access right numbers from the database as a CSLA command. GetAccessRights
 * builds the command with the user id, Execute sends it through the data portal where
 * DataPortal_ExecuteBody runs the stored procedure, and the list is taken from the command object
 * the portal returns.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Data.SqlClient;
using Csla.Data;

namespace Renrenex.Rapid.Base
{
    [Serializable]
    public class CmdRefetchAccessRights : RenrenexCommandBase
    {
         
        private List<Security.AccessRights> _accessRights = new List<Security.AccessRights>();
        private int _userId;

        public CmdRefetchAccessRights()
        {
        }

       

        public static bool CanExecuteCommand()
        {
            return true;
        }

        private void BeforeServer()
        {

        }

        private void AfterServer()
        {

        }

        /// <summary>
        /// Used by AppIdentity to refresh its rights; the user id must be set before Execute
        /// because it travels inside the command.
        /// </summary>
        public static List<Security.AccessRights> GetAccessRights(int userId)
        {
            CmdRefetchAccessRights cmd = new CmdRefetchAccessRights();
            cmd._userId = userId;
            cmd.Execute();
            return cmd._accessRights;
        }


        public void Execute()
        {
            // The list is read from the object the data portal returns instead of assuming this
            // instance was filled in place.
            CmdRefetchAccessRights result = DataPortal.Execute(this);
            _accessRights = result._accessRights;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "_BASE_GetAccessRights";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@userId", _userId);
                    using (var reader = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        // Each row adds one right, so duplicate numbers are added twice and no
                        // rows leave an empty list.
                        while (reader.Read())
                        {
                            _accessRights.Add((Security.AccessRights)reader.GetInt32("RightNumber"));
                        }
                    }
                }
            }
        }


    }
}

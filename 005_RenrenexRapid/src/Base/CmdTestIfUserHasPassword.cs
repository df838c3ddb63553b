/*
 * Tells whether a user has a non-empty password by running, through the CSLA data portal, the same
 * salt lookup used at login and testing the stored hash against an empty password. An unknown user
 * name raises an exception instead of returning false.
 */
using System;
using System.Data;
using Csla;
using Csla.Data;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Base
{
    [Serializable()]
    public class CmdTestIfUserHasPassword : RenrenexCommandBase
    {
        private string UserName {get;set;}
        private bool UserHasPassword { get; set; }

        public CmdTestIfUserHasPassword(string userName)
        {
            UserName = userName;
        }
        public static bool Execute(String userName)
        {
            CmdTestIfUserHasPassword command = new CmdTestIfUserHasPassword(userName);
            global::Csla.DataPortal.Execute(command);
            // Returns the flag held by this command object after the data portal call.
            return command.UserHasPassword;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                byte[] PasswordSalt = null;
                byte[] PasswordHash = null;

                using (SqlCommand cmdGet = connection.CreateCommand())
                {
                    cmdGet.CommandText = "_BASE_LoginGetSalt";
                    cmdGet.CommandType = CommandType.StoredProcedure;
                    cmdGet.Parameters.AddWithValue("@UserName", UserName);
                    using (var readerGet = new NullableDataReader(cmdGet.ExecuteReader()))
                    {
                        if (readerGet.Read())
                        {
                            PasswordSalt = (byte[])readerGet.GetValue("PasswordSalt");
                            PasswordHash = (byte[])readerGet.GetValue("PasswordHash");
                        }
                    }
                }
                if (PasswordSalt == null)
                {
                    throw new Exception("User does not exist");
                }
                // A stored hash that validates for an empty password means the user has none, so
                // the flag is the negation: validating gives false, failing gives true.
                UserHasPassword = !PasswordHasher.ValidLogin(PasswordSalt, PasswordHash, string.Empty);
            }
        }
    }
}

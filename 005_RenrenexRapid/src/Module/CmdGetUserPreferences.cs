/*
 * Command object keyed by a nullable user id. Its static factory builds the command with that id,
 * executes it through the CSLA data portal and returns the instance the portal gives back.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Validation;

using Renrenex.Rapid.Base;
using log4net;


namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetUserPreferences : GenCmdGetUserPreferences
    {


        public CmdGetUserPreferences(int? UserId)
            : base(UserId)
        {
            // The id goes to the base constructor and is also set through this class's UserId
            // property.
            this.UserId = UserId;
        }



        public static CmdGetUserPreferences GetFromStoredProcedure(int? UserId)
        {
            CmdGetUserPreferences root = new CmdGetUserPreferences(UserId);
            // Callers must use the returned object, because the portal may hand back a copy and
            // not the one created above.
            root = DataPortal.Execute<CmdGetUserPreferences>(root);
            return root;
        }





    }
}

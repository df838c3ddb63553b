/*
 * Command object with a static factory that builds an empty instance and runs it through the CSLA
 * data portal. The factory returns the instance the portal hands back.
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
    public class CmdGetDashboardToDo : GenCmdGetDashboardToDo
    {


        public CmdGetDashboardToDo()
        { }



        public static CmdGetDashboardToDo GetFromStoredProcedure()
        {
            CmdGetDashboardToDo root = new CmdGetDashboardToDo();
            // The portal can return a different object than the one passed in, such as a copy
            // after a remote call, so the local reference is replaced before it is returned.
            root = DataPortal.Execute<CmdGetDashboardToDo>(root);
            return root;
        }






    }
}

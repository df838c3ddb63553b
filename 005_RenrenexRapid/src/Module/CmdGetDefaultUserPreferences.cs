/*
 * Command object with a static factory that creates an empty instance, executes it through the
 * CSLA data portal and returns the executed result. It takes no parameters.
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
    public class CmdGetDefaultUserPreferences : GenCmdGetDefaultUserPreferences
    {


        public CmdGetDefaultUserPreferences()
        { }



        public static CmdGetDefaultUserPreferences GetFromStoredProcedure()
        {
            CmdGetDefaultUserPreferences root = new CmdGetDefaultUserPreferences();
            // Reassigned because the data portal may return a separate executed copy, not the
            // object that was passed in.
            root = DataPortal.Execute<CmdGetDefaultUserPreferences>(root);
            return root;
        }






    }
}

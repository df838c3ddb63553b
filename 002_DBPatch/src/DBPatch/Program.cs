using System;


using log4net;
using log4net.Config;

namespace DBPatch
{
    static class Program
    {
        //
        // Summary:
        //      The main entry point for the application.
        [STAThread]
        static void Main(string[] args)
        {
            // Logging is configured first so PatchDB's log calls are written.
            XmlConfigurator.Configure();

            DBPatchHelper.ReturnCode result = DBPatchHelper.PatchDB();

            Environment.Exit((int)result);

        }
    }
}

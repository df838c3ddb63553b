/*
 * Runs the client's initialization steps in two phases. The constructor registers eight
 * IInitializeClass objects in a fixed order: seven shared singleton instances and one new
 * CtrlCaseConversionTextBox. The two Run methods call each object's startup hook or after-login
 * hook in that order. Two further helpers take a snapshot of the assemblies loaded in the current
 * AppDomain and compare two such snapshots.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
    public class WinClientInitializer
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);    

        private static WinClientInitializer _instance;

        /// <summary>
        /// Registration order is also the call order for both phases.
        /// </summary>
        List<IInitializeClass> classes = new List<IInitializeClass>();

        public WinClientInitializer()
        {
            classes.Add(BasicColumnSettingsManager.Instance);
            classes.Add(new CtrlCaseConversionTextBox());
            classes.Add(FmNewRootWindow.Instance);
            classes.Add(SecurityManager.Instance);
            classes.Add(OptionControlsManager.Instance);
            classes.Add(EditionControlsManager.Instance);
            classes.Add(ImageInitializer.Instance);
            classes.Add(LanguageHandlerInitializer.Instance);
        }

        public static WinClientInitializer Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WinClientInitializer();
                }
                return _instance;
            }
        }

        public void RunInitializeAfterLogin()
        {
            log.Info("Initializing WinClient after login.");
            foreach (IInitializeClass item in classes)
            {
                // Each step is isolated, so a failure is logged and the remaining steps still run.
                try
                {
                    item.InitAfterLogin();
                }
                catch (Exception e)
                {
                    log.Error(e);
                }
            }
            log.Info("Finished initializing WinClient after login.");
        }

        public void RunInitializeAtStartup()
        {
            log.Info("Initializing WinClient at startup.");
            // Unlike the after-login phase, nothing is caught here. An exception stops the
            // remaining steps and propagates to the caller.
            foreach (IInitializeClass item in classes)
            {
                item.InitAtStartupBeforeLogin();
            }
            log.Info("Finished initializing WinClient at startup.");
        }

        public static List<System.Reflection.Assembly> GetLoadedAssemblies()
        {

            System.Reflection.Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();            
            return new List<System.Reflection.Assembly>(loaded);
        }

        /// <summary>
        /// Returns the assemblies in end that are absent from start and writes each name to the
        /// console. Assemblies present only in start are not reported.
        /// </summary>
        public List<System.Reflection.Assembly> CompareAssemblyLists(List<System.Reflection.Assembly> start, List<System.Reflection.Assembly> end)
        {
            List<System.Reflection.Assembly> result = new List<System.Reflection.Assembly>();
            Console.WriteLine("Starting loaded assembly dump");
            foreach (System.Reflection.Assembly eachEnd in end)
            {
                if (!start.Contains(eachEnd))
                {
                    result.Add(eachEnd);
                    Console.WriteLine(eachEnd.FullName);                                        
                }
            }
            Console.WriteLine("Finished loaded assembly dump");
            return result;
        }

    }
}

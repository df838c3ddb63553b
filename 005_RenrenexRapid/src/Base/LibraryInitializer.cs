/*
 * Runs the library's setup in two phases over a fixed list of initializable objects, in the order
 * they were added. RunFullInitialize chains the startup phase, a login with the last remembered
 * credentials, and the after-login phase. In the startup phase the first exception stops the loop
 * and propagates. The after-login phase logs each failure and moves on to the next class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class LibraryInitializer
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private static LibraryInitializer _instance;
        private List<IInitializeClass> classes = new List<IInitializeClass>();

        /// <summary>
        /// This order is the order in which both phases run, so CurrentSession reads its
        /// sample-data flag before any other class starts. Category is added as a new object rather
        /// than a shared Instance.
        /// </summary>
        public LibraryInitializer()
        {
            classes.Add(CurrentSession.Instance);
            classes.Add(CacheManager.Instance);
            classes.Add(SingletonCacheManager.Instance);
            classes.Add(new Category());
            classes.Add(UsageTracker.Instance);
            classes.Add(inFlowRegistration.Instance);
            classes.Add(DayLimitDiscountManager.Instance);
            classes.Add(AutoBackupManager.Instance);
            classes.Add(OverviewMessageManager.Instance);
            classes.Add(LanguageHelper.Instance);
            classes.Add(UserAttributeStore.Instance);
        }

        public static LibraryInitializer Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new LibraryInitializer();
                return _instance;
            }
        }

        public void RunInitializeAfterLogin()
        {
            log.Info("Initializing library after login.");
            foreach (IInitializeClass o in classes)
            {
                try
                {
                    o.InitAfterLogin();
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }
            log.Info("Finished initializing library after login.");
        }

        public void RunInitializeAtStartup()
        {
            log.Info("Initializing library at startup.");
            foreach (IInitializeClass o in classes)
            {
                o.InitAtStartupBeforeLogin();
            }
            log.Info("Finished initializing library at startup.");
        }

        /// <summary>
        /// Logs in again with the user and password last stored through RegistryHelper, passing
        /// bypassLogin as true; the success result is discarded.
        /// </summary>
        public void ReLogin()
        {
            String username;
            String password;
            RegistryHelper.GetLastLoggedInUserAndPassword(out username, out password);
            CurrentSession.Login(username, password, true);
        }

        public void RunFullInitialize()
        {
            RunInitializeAtStartup();
            ReLogin();
            RunInitializeAfterLogin();
        }
    }

}

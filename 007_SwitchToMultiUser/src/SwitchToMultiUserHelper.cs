/*
 * Carries out the machine-level steps for moving a SQL Server setup between single- and multi-user
 * modes: disconnecting other sessions, enabling or disabling TCP/IP through SQL Server's WMI
 * provider, stopping and starting Windows services, setting the browser service to start
 * automatically, adding or removing netsh firewall exceptions, and setting the database's
 * multi-user flag. Each step catches its own exceptions and returns an OperationStatus, writing
 * details to the shared log writer, so any step can be handed to DoOperationWithRetry. The SQL
 * instance name comes from ConnectionTarget or the registry and drives the service name, the WMI
 * match and the executable lookups, which fall back from registry keys to service image paths to
 * fixed paths.
 */
using System;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using System.Management;
using System.ServiceProcess;
using Renrenex.Rapid.Base;
using Csla;
using System.Diagnostics;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;

namespace SwitchToMultiUser
{
    /// <summary>
    /// Instances keep state across calls, namely the log text and the cached service name, so
    /// everything done through one helper shares one log and one resolved service.
    /// </summary>
    public class SwitchToMultiUserHelper
    {
        /// <summary>
        /// Signature of one step that DoOperationWithRetry can repeat; a step reports its outcome
        /// as a status instead of throwing.
        /// </summary>
        public delegate OperationStatus RetryOperationDelegate();
        /// <summary>
        /// Matches DoOperationWithRetry, so a retry strategy can be passed around as a value.
        /// </summary>
        public delegate OperationStatus DoOperationWithRetryDelegate(RetryOperationDelegate op);

        private const string REG_FOLDER = @"SOFTWARE\Microsoft\Microsoft SQL Server\90\";
        /// <summary>
        /// Root of SQL Server's registry keys; instance lookups append folder names to it, which is
        /// why it ends with a backslash.
        /// </summary>
        private const string REG_FOLDER_BASE = @"SOFTWARE\Microsoft\Microsoft SQL Server\";
        /// <summary>
        /// DoOperationWithRetry allows NUM_TRIALS + 1 attempts, 7 with this value, and sleeps
        /// WAIT_TIME after each, so a step that never succeeds waits about 14 seconds in total.
        /// </summary>
        public const int NUM_TRIALS = 6;
        public const int WAIT_TIME = 2000;  // 2 seconds
        public const string SqlServerBrowserServiceName = "SQLBrowser";
        /// <summary>
        /// Startup modes in this class's own terms; GetServiceStartupTypeValue turns them into the
        /// numbers Windows stores in a service's Start registry value.
        /// </summary>
        private enum ServiceStartupType
        {
            Automatic = 0,
            Manual = 1,
            Disable = 2
        }

        /// <summary>
        /// Cache behind ServiceName; null means not resolved yet, and once set it is reused for the
        /// rest of this helper's life.
        /// </summary>
        public string _ServiceName;

        /// <summary>
        /// Collects every operation header, result and caught exception in order; nothing in this
        /// class clears it.
        /// </summary>
        internal StringWriter log = new StringWriter();

        public enum OperationStatus
        {
            Pending,
            InProgress,
            Succeeded,
            Failed,
            Unknown,
        }

        /// <summary>
        /// Runs op until it reports Succeeded or the attempts run out and returns the last status,
        /// so a step that keeps failing ends as Failed rather than throwing.
        /// </summary>
        public OperationStatus DoOperationWithRetry(RetryOperationDelegate op)
        {
            int numTimes = 0;
            log.WriteLine("--------------------------------");
            OperationStatus status = OperationStatus.Pending;
            // The counter is compared before it is incremented, so with NUM_TRIALS 6 the checks
            // for 0 through 6 pass and op runs at most 7 times.
            while (numTimes++ <= NUM_TRIALS)
            {
                // Separator between attempts, skipped before the first.
                if (numTimes > 1)
                {
                    log.WriteLine("---------------");
                }

                status = op();
                log.WriteLine(StatusDescription(status));

                // The sleep comes before the success check, so a successful attempt also waits two
                // seconds before the loop breaks.
                System.Threading.Thread.Sleep(WAIT_TIME);

                // It may have taken a while to stop/start the service, so give it a few tries
                if (status == OperationStatus.Succeeded)
                {
                    break;
                }
            }

            log.WriteLine("--------------------------------");
            return status;
        }

        /// <summary>
        /// Runs the _BASE_ChangeDatabaseSession stored procedure on a connection from
        /// ConnectionManager. Any exception from getting the connection or executing the procedure
        /// is logged and becomes Failed.
        /// </summary>
        internal OperationStatus DisconnectInFlowUsers()
        {
            log.WriteLine("BEGIN OPERATION - Disconnecting other inFlow users, if any");

            OperationStatus status = OperationStatus.Pending;
            try
            {
                using (var mgr = ConnectionManager.GetManager())
                {
                    var conn = mgr.Connection;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_BASE_ChangeDatabaseSession";
                        cmd.ExecuteNonQuery();
                    }
                }

                status = OperationStatus.Succeeded;
            }
            catch (Exception ex)
            {
                log.WriteLine("Error disconnecting other users from the inFlow database");
                log.WriteLine(ex.ToString());

                status = OperationStatus.Failed;
            }

            return status;
        }

        internal OperationStatus ChangeSqlAllowTcpIp()
        {
            return ChangeSqlAllowTcpIp(true);
        }

        internal OperationStatus ChangeSqlDisallowTcpIp()
        {
            return ChangeSqlAllowTcpIp(false);
        }

        /// <summary>
        /// Walks every ServerNetworkProtocol instance of the SQL Server WMI provider and calls
        /// SetEnable or SetDisable on the Tcp entry whose InstanceName matches
        /// GetDefaultInstanceName, comparing both names without regard to case. Succeeded is
        /// returned even when no entry matches; only an exception, such as a missing WMI namespace,
        /// gives Failed.
        /// </summary>
        internal OperationStatus ChangeSqlAllowTcpIp(bool enable)
        {
            string enableStr = enable ? "enable" : "disable";
            log.WriteLine("BEGIN OPERATION - Change SQL Server to " + enableStr + " TCP/IP connections");
            try
            {
                ManagementScope scope = new ManagementScope(@"\root\Microsoft\SqlServer\ComputerManagement");
                ManagementClass sqlServiceClass = new ManagementClass(scope, new ManagementPath("SqlService"), null);
                ManagementClass protocolClass = new ManagementClass(scope, new ManagementPath("ServerNetworkProtocol"), null);
                sqlServiceClass.Get();
                protocolClass.Get();
                foreach (ManagementObject mInstance in protocolClass.GetInstances())
                {
                    mInstance.Get();

                    // GetDefaultInstanceName is evaluated again for each Tcp entry, because the &&
                    // stops early for other protocols, so its log lines repeat per Tcp entry.
                    if (string.Equals((string)mInstance.GetPropertyValue("ProtocolName"), "Tcp", StringComparison.InvariantCultureIgnoreCase)
                        && string.Equals((string)mInstance.GetPropertyValue("InstanceName"), GetDefaultInstanceName(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (enable)
                        {
                            mInstance.InvokeMethod("SetEnable", null);
                        }
                        else
                        {
                            mInstance.InvokeMethod("SetDisable", null);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.WriteLine("Error configuring SQL Server to " + enableStr + " TCP/IP connections");
                log.WriteLine(ex.ToString());
                return OperationStatus.Failed;
            }

            return OperationStatus.Succeeded;
        }

        /// <summary>
        /// Builds the instance's service name, MSSQL$ plus the instance name, and reads that
        /// service's executable from its ImagePath; null when that lookup fails.
        /// </summary>
        private string GetSqlServerInstanceExecutableServiceMethod()
        {
            // Get the name of the database that is inFlow is connecting to, fall back to "INFLOWSQL"
            string serviceName = GetServiceName();

            // Service method
            return GetServiceExecutable(serviceName);
        }

        /// <summary>
        /// Resolves the executable through two registry hops. The instance name maps to a folder
        /// name under Instance Names\SQL, and that folder's Setup key holds SQLPath, to which
        /// \Binn\sqlservr.exe is appended. Returns null when a key or SQLPath is missing or a read
        /// throws.
        /// </summary>
        private string GetSqlServerInstanceExecutableSqlRegistryMethod()
        {
            try
            {
                /*EXAMPLE
                    <pre class="brush: plain; title: ; notranslate" title="">
Windows Registry Editor Version 5.00

[HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL]
"INFLOWSQL"="MSSQL.1"
[HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\Setup]
"Version"="9.00.4035.00"
"SQLBinRoot"="C:\\Program Files\\Microsoft SQL Server\\MSSQL.1\\MSSQL\\Binn"
"SQLPath"="C:\\Program Files\\Microsoft SQL Server\\MSSQL.1\\MSSQL"
                    </pre>
                 */
                string SQL_REG_FOLDER = @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL";
                RegistryKey rkSqlInstanceNames = Registry.LocalMachine.OpenSubKey(SQL_REG_FOLDER, false);
                if (rkSqlInstanceNames == null)
                {
                    return null;
                }

                // If the instance has no value here, GetValue returns null and ToString throws;
                // the catch then turns this into a null result.
                string instanceFolderName = rkSqlInstanceNames.GetValue(GetDefaultInstanceName()).ToString();
                log.WriteLine("Instance folder name:  " + instanceFolderName);
                string instanceSetupFolder = REG_FOLDER_BASE + instanceFolderName + @"\Setup";

                RegistryKey rkSqlServer = Registry.LocalMachine.OpenSubKey(instanceSetupFolder, false);
                if (rkSqlServer == null)
                {
                    return null;
                }

                string sqlServerPath = rkSqlServer.GetValue("SQLPath", string.Empty).ToString();
                if (string.IsNullOrEmpty(sqlServerPath))
                {
                    return null;
                }

                return sqlServerPath + @"\Binn\sqlservr.exe";
            }
            catch (Exception ex )
            {
                log.WriteLine("Error reading SQL server install path from the registry");
                log.WriteLine(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Tries the registry lookup, then the service ImagePath, then a fixed path under Program
        /// Files, so the result is never null. Use of the fixed path is logged.
        /// </summary>
        private string GetSqlServerInstanceExecutable()
        {
            // Default path, just a hunch
            string defaultSqlespath = Path.Combine(Util.GetProgramFilesPath(), @"Microsoft SQL Server\MSSQL.1\MSSQL\Binn\sqlservr.exe");
            string sqlServerExePath = GetSqlServerInstanceExecutableSqlRegistryMethod();

            if (sqlServerExePath == null)
            {
                sqlServerExePath = GetSqlServerInstanceExecutableServiceMethod();
            } 

            if (sqlServerExePath == null)
            {
                log.WriteLine("Couldn't load SQL Server executable path from the registry.  Just using the default path " + defaultSqlespath);
                sqlServerExePath = defaultSqlespath;
            }

            return sqlServerExePath;
        }

        /// <summary>
        /// Reads SharedCode from the versioned key in REG_FOLDER. An empty value gives null. A
        /// missing key makes OpenSubKey return null, so GetValue throws, which is caught and also
        /// gives null.
        /// </summary>
        private string GetSqlServerSharedCodePath()
        {
            try
            {
                RegistryKey rkSqlServer = Registry.LocalMachine.OpenSubKey(REG_FOLDER, false);
                string sqlServerPath = rkSqlServer.GetValue("SharedCode", string.Empty).ToString();
                return string.IsNullOrEmpty(sqlServerPath) ? null : sqlServerPath;
            }
            catch (Exception ex )
            {
                log.WriteLine("Error reading SQL server shared code path from the registry");
                log.WriteLine(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Appends sqlbrowser.exe to the shared code folder, or returns null when that folder is
        /// unknown.
        /// </summary>
        private string GetSqlServerBrowserPathSharedCodeMethod()
        {
            // The shared code folder is in the registry
            string sqlCodePath = GetSqlServerSharedCodePath();
            if (sqlCodePath != null)
            {
                return Path.Combine(sqlCodePath, "sqlbrowser.exe");
            }

            return null;
        }

        private string GetSqlServerBrowserPathServiceMethod()
        {
            return GetServiceExecutable(SqlServerBrowserServiceName);
        }

        /// <summary>
        /// Tries the browser service's ImagePath first, then the SharedCode folder, then a fixed
        /// path, so the result is never null. This order is the reverse of the server lookup, which
        /// tries the registry before the service.
        /// </summary>
        private string GetSqlServerBrowserExecutable()
        {
            string defaultSqleBrowserPath = Path.Combine(Util.GetProgramFilesPath(), @"Microsoft SQL Server\90\Shared\sqlbrowser.exe");
            string sqlBrowserPath = defaultSqleBrowserPath;

            sqlBrowserPath = GetSqlServerBrowserPathServiceMethod();

            if (sqlBrowserPath == null)
            {
                sqlBrowserPath = GetSqlServerBrowserPathSharedCodeMethod();
            }

            if (sqlBrowserPath == null)
            {
                sqlBrowserPath = defaultSqleBrowserPath;
            }

            return sqlBrowserPath;
        }

        /// <summary>
        /// Both methods go through ServiceName, so the first call fixes which instance's service is
        /// stopped and started for the rest of this helper's life.
        /// </summary>
        internal OperationStatus StopSqlServerService()
        {
            log.WriteLine("BEGIN OPERATION - Stop SQL Server service");
            return StopStartService(ServiceName, false);
        }

        internal OperationStatus StartSqlServerService()
        {
            log.WriteLine("BEGIN OPERATION - Start SQL Server service");
            return StopStartService(ServiceName, true);
        }

        /// <summary>
        /// Writes the startup type straight into the service's registry key. Registry key names
        /// ignore case, so sqlbrowser names the same key as SqlServerBrowserServiceName.
        /// </summary>
        internal OperationStatus SetSqlBrowserServiceAutomatic()
        {
            log.WriteLine("BEGIN OPERATION - Set SQL Browser service to start up automatically");
            return SetServiceStartupType("sqlbrowser", ServiceStartupType.Automatic);
        }

        internal OperationStatus StartSqlBrowserService()
        {
            log.WriteLine("BEGIN OPERATION - Start SQL Browser service");
            return StopStartService(SqlServerBrowserServiceName, true);
        }

        /// <summary>
        /// Opens the service key for writing and sets Start as a DWORD. A missing key gives a null
        /// RegistryKey whose use throws; that, or a denied write, is logged and returns Failed.
        /// </summary>
        private OperationStatus SetServiceStartupType(string serviceName, ServiceStartupType type)
        {
            log.WriteLine("Trying to " + type + " service " + serviceName);
            try
            {
                RegistryKey rkSqlBrowserService = Registry.LocalMachine.OpenSubKey(string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName), true);
                rkSqlBrowserService.SetValue("Start", GetServiceStartupTypeValue(type), RegistryValueKind.DWord);
            }
            catch (Exception ex)
            {
                log.WriteLine("Error setting startup type of {0}", serviceName);
                log.WriteLine(ex.ToString());
                return OperationStatus.Failed;
            }

            return OperationStatus.Succeeded;
        }

        /// <summary>
        /// Numbers Windows uses in a service's Start registry value: 2 automatic, 3 manual, 4
        /// disabled.
        /// </summary>
        public short STARTUPTYPE_AUTOMATIC = 0x2;
        public short STARTUPTYPE_MANUAL = 0x3;
        public short STARTUPTYPE_DISABLED = 0x4;
        /// <summary>
        /// Any value outside the three named cases falls back to automatic; e.g.
        /// (ServiceStartupType)5 gives 0x2.
        /// </summary>
        private short GetServiceStartupTypeValue(ServiceStartupType type)
        {
            switch (type)
            {
                case ServiceStartupType.Automatic:
                    return STARTUPTYPE_AUTOMATIC;
                case ServiceStartupType.Manual:
                    return STARTUPTYPE_MANUAL;
                case ServiceStartupType.Disable:
                    return STARTUPTYPE_DISABLED;
            }

            return STARTUPTYPE_AUTOMATIC;
        }

        /// <summary>
        /// Checks that the service exists, asks it to stop or start only when it is not already in
        /// or moving toward that state, then blocks in WaitForStatus, which has no timeout, until
        /// the target state is reached. A missing service, or any exception such as lacking rights,
        /// returns Failed.
        /// </summary>
        public OperationStatus StopStartService(string serviceName, bool start)
        {
            try
            {
                log.WriteLine("Trying to " + (start ? "start" : "stop") + " service " + serviceName);
                // "." addresses the local machine.
                ServiceController sc = new ServiceController(serviceName, ".");

                if (!DoesServiceExist(sc))
                {
                    log.WriteLine("Could not test status of service {0}.  Service may not exist", serviceName);
                    return OperationStatus.Failed;
                }
                
                if (!start)
                {
                    // A service that is already stopped or stopping is only waited on, not asked
                    // to stop again; the wait returns at once if it is already stopped.
                    if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
                    {
                        sc.Stop();
                    }

                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                    log.WriteLine("Service {0} successfully stopped", serviceName);
                }
                else
                {
                    if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                    {
                        sc.Start();
                    }

                    sc.WaitForStatus(ServiceControllerStatus.Running);
                    log.WriteLine("Service {0} successfully started", serviceName);
                }
            }
            catch (Exception ex)
            {
                log.WriteLine("Error trying to stop/start service");
                log.WriteLine(ex.ToString());
                return OperationStatus.Failed;
            }

            return OperationStatus.Succeeded;
        }

        /// <summary>
        /// Reading Status queries the service control manager. An InvalidOperationException from
        /// that read is taken to mean no service has this name; other exceptions propagate to the
        /// caller.
        /// </summary>
        private bool DoesServiceExist(ServiceController sc)
        {
            try
            {
                var status = sc.Status;
            }
            catch (InvalidOperationException)
            {
                // This service does not exist
                return false;
            }

            return true;
        }

        internal OperationStatus AddFirewallExceptions()
        {
            log.WriteLine("BEGIN OPERATION - Add exceptions to the firewall");
            return AddRemoveFirewallExceptions(true);
        }

        internal OperationStatus RemoveFirewallExceptions()
        {
            log.WriteLine("BEGIN OPERATION - Remove exceptions from the firewall");
            return AddRemoveFirewallExceptions(false);
        }

        // This method is (strangely enough), not called repeatedly a certain number of times, but with different program paths
        internal OperationStatus AddRemoveFirewallExceptions(bool add)
        {
            OperationStatus globalStatus = OperationStatus.Succeeded;
            try
            {
                switch (ExceptionToFirewall(GetSqlServerInstanceExecutable(), "inFlow Inventory - SQL Server", add))
                {
                    case OperationStatus.Failed:
                        globalStatus = OperationStatus.Failed;
                        break;
                    case OperationStatus.Succeeded:
                        break;
                    default:
                        globalStatus = OperationStatus.Unknown;
                        break;
                }

                switch (ExceptionToFirewall(GetSqlServerBrowserExecutable(), "inFlow Inventory - SQL Browser", add))
                {
                    case OperationStatus.Failed:
                        globalStatus = OperationStatus.Failed;
                        break;
                    case OperationStatus.Succeeded:
                        break;
                    default:
                        globalStatus = OperationStatus.Unknown;
                        break;
                }
            }
            catch (Exception ex )
            {
                log.WriteLine("Error trying to " + (add ? "add" : "remove") + "exception to firewall");
                log.WriteLine(ex.ToString());
                globalStatus = OperationStatus.Failed;
            }

            return globalStatus;
        }

        /// <summary>
        /// Runs netsh in a hidden window with output redirected and waits for it to exit. It then
        /// reads both streams into the log and judges the outcome with
        /// CheckExceptionToFirewallStatus. Any exception, such as netsh failing to start, returns
        /// Failed.
        /// </summary>
        private OperationStatus ExceptionToFirewall(string imageFileName, string name, bool add)
        {
            log.WriteLine((add ? "Adding" : "Removing") + " exception to firewall:  " + imageFileName);

            try
            {
                // Quotes cannot be part of a Windows path; strip them so the argument cannot be broken out of
                string programPath = (imageFileName ?? string.Empty).Replace("\"", string.Empty);

                ProcessStartInfo psi = new ProcessStartInfo();
                // netsh runs with the application data folder as its working directory.
                psi.WorkingDirectory = InFlowConstants.AppDataDirectory;
                psi.FileName = "netsh";
                if (add)
                {
                    // The path and display name are wrapped in quotes so that paths with spaces,
                    // such as under Program Files, stay single arguments.
                    psi.Arguments = "firewall add allowedprogram program=\"" + programPath + "\" name=\"" + name + "\" mode=ENABLE profile=ALL";
                }
                else
                {
                    psi.Arguments = "firewall delete allowedprogram program=\"" + programPath;
                }

                log.WriteLine("Command:  " + psi.FileName + " " + psi.Arguments);

                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;

                Process proc = new Process();
                proc.StartInfo = psi;
                try
                {
                    proc.EnableRaisingEvents = false;
                    // The process is launched once, here, with the start info set above.
                    proc.Start();

                    proc.WaitForExit();

                    int returnCode = proc.ExitCode;
                    string stdout = string.Empty;
                    string stderr = string.Empty;

                    // Each stream reader is disposed after reading, and the process itself is
                    // disposed in the finally block whether reading succeeds or throws.
                    using (var stdoutSR = proc.StandardOutput)
                    {
                        stdout = stdoutSR.ReadToEnd();
                    }
                    using (var stderrSR = proc.StandardError)
                    {
                        stderr = stderrSR.ReadToEnd();
                    }

                    log.WriteLine("StdOut:  " + stdout);
                    log.WriteLine("StdErr:  " + stderr);
                    log.WriteLine("Return Code " + returnCode);

                    return CheckExceptionToFirewallStatus(stdout, stderr, returnCode);
                }
                finally
                {
                    if (proc != null)
                    {
                        proc.Dispose();
                    }
                }

            }
            catch (Exception ex )
            {
                log.WriteLine("Error trying to " + (add ? "add" : "remove") + " exception to firewall");
                log.WriteLine(ex.ToString());
                return OperationStatus.Failed;
            }
        }

        /// <summary>
        /// Checks netsh's result in a fixed order, text checks before the bare exit-code checks.
        /// Exit 1 with exactly the already-exists message, trimmed, counts as success, and exit 0
        /// ending in Ok. is success. Any other exit 1 is Failed, any other exit 0 is still treated
        /// as success, and every other code gives Unknown. For example, exit 1 with other text
        /// gives Failed, and exit 2 gives Unknown.
        /// </summary>
        private OperationStatus CheckExceptionToFirewallStatus(string stdout, string stderr, int returnCode)
        {
            // Check if the firewall file already exists, which case everything is good
            if (returnCode == 1 && stdout.Trim() == "Cannot create a file when that file already exists.")
            {
                return OperationStatus.Succeeded;
            }

            // Check if the command succeeded
            if (returnCode == 0 && stdout.Trim().EndsWith("Ok."))
            {
                return OperationStatus.Succeeded;
            }

            // Unknown error code, give up and bounce
            if (returnCode == 1)
            {
                return OperationStatus.Failed;
            }

            // Glitch in process?  Hopefully it worked
            if (returnCode == 0)
            {
                return OperationStatus.Succeeded;
            }

            // Unknown
            return OperationStatus.Unknown;
        }

        internal OperationStatus SetDatabaseFlagToMultiUser()
        {
            log.WriteLine("BEGIN OPERATION - Switch the database flag to multi-user mode");
            return SwitchDatabaseFlag(true);
        }

        internal OperationStatus SetDatabaseFlagToSingleUser()
        {
            log.WriteLine("BEGIN OPERATION - Switch the database flag to single-user mode");
            return SwitchDatabaseFlag(false);
        }

        /// <summary>
        /// Executes CmdSetIsMultiUser through the CSLA data portal, which runs its stored
        /// procedure. Any exception from the portal or the database is logged and gives Failed.
        /// </summary>
        internal OperationStatus SwitchDatabaseFlag(bool multi)
        {
            OperationStatus status = OperationStatus.Pending;

            try
            {
                CmdSetIsMultiUser cmd = new CmdSetIsMultiUser(multi);
                cmd = DataPortal.Execute(cmd);

                status = OperationStatus.Succeeded;
            }
            catch (Exception ex)
            {
                log.WriteLine("Error trying to change status flag in database");
                log.WriteLine(ex.ToString());
                status = OperationStatus.Failed;
            }

            return status;
        }

        /// <summary>
        /// Reads the service's ImagePath from its registry key and extracts the executable. A
        /// quoted value yields the text inside the first pair of quotes, e.g. "C:\Program
        /// Files\SQL\sqlservr.exe" -sX gives C:\Program Files\SQL\sqlservr.exe. Otherwise it yields
        /// everything up to the first whitespace, e.g. C:\Tools\sqlbrowser.exe -x gives
        /// C:\Tools\sqlbrowser.exe. Returns null for an empty value, a failed match or any
        /// exception.
        /// </summary>
        private string GetServiceExecutable(string serviceName)
        {
            ServiceController sc = new ServiceController(serviceName, ".");

            // A missing service is only logged and the registry read still runs; a missing key
            // then throws inside the try and yields null.
            if (!DoesServiceExist(sc))
            {
                log.WriteLine("Could not test status of service {0}.  Service may not exist", serviceName);
            }

            try
            {
                RegistryKey rkService = Registry.LocalMachine.OpenSubKey(string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName), false);

                string path = rkService.GetValue("ImagePath", string.Empty).ToString().Trim();
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }

                // Match for image paths in quoted formats (windows supports these - is it really using this format for SqlServr.exe? - I don't think so)
                if (path.StartsWith("\""))
                {
                    Match match = Regex.Match(path, "^\"([^\"]*)\"");
                    if (match != null && match.Groups.Count > 1 && !string.IsNullOrEmpty(match.Groups[1].Value))
                    {
                        return (match.Groups[1].Value);
                    }
                }
                // Match until the first space
                else
                {
                    Match match = Regex.Match(path, "^(\\S+)");
                    if (match != null && match.Groups.Count > 1 && !string.IsNullOrEmpty(match.Groups[1].Value))
                    {
                        return (match.Groups[1].Value);
                    }
                }

            }
            catch (Exception ex)
            {
                log.WriteLine("Couldn't get service path from Windows Service ImagePath");
                log.WriteLine(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Text for the retry log; Pending, InProgress and Unknown all share the not-detected
        /// message.
        /// </summary>
        private string StatusDescription(OperationStatus status)
        {
            switch (status)
            {
                case OperationStatus.Failed:
                    return "Detected status = failure";
                case OperationStatus.Succeeded:
                    return "Detected status = success";
                default:
                    return "Couldn't detect operation status";
            }
        }

        /// <summary>
        /// CSLA command object that carries one flag to the data portal's server side; the setter
        /// lets the flag change after construction.
        /// </summary>
        public class CmdSetIsMultiUser : RenrenexCommandBase
        {
            private bool _IsMultiUserMode;

            public CmdSetIsMultiUser(bool isMultiUserMode)
            {
                _IsMultiUserMode = isMultiUserMode;
            }

            public bool IsMultiUserMode
            {
                get
                {
                    return _IsMultiUserMode;
                }
                set
                {
                    _IsMultiUserMode = value;
                }
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (var mgr = ConnectionManager.GetManager())
                {
                    var conn = mgr.Connection;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "inFlowMeta.dbo._BASE_SetIsMultiUserMode";
                        cmd.Parameters.AddWithValue("@IsMultiUserMode", IsMultiUserMode);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the instance's service name lazily and caches it, so the lookup and its log
        /// line happen only on first access. For an instance named INFLOWSQL this gives
        /// MSSQL$INFLOWSQL.
        /// </summary>
        public string ServiceName
        {
            get
            {
                if (_ServiceName == null)
                {
                    _ServiceName = GetServiceName();
                    log.WriteLine("Service name:  " + _ServiceName);
                }

                return _ServiceName;
            }
        }

        /// <summary>
        /// SQL Server named instances run as a service called MSSQL$ followed by the instance name;
        /// an empty instance name yields just MSSQL$.
        /// </summary>
        private string GetServiceName()
        {
            // Get the name of the database that is inFlow is connecting to, fall back to "INFLOWSQL"
            string defaultInstanceName = GetDefaultInstanceName();
            log.WriteLine("Database Instance name:  " + defaultInstanceName);
            return string.Format("MSSQL${0}", defaultInstanceName);
        }

        /// <summary>
        /// Prefers ConnectionTarget's Server value when it is not empty. Otherwise it takes the
        /// first entry of the InstalledInstances multi-string under the SQL Server key, and returns
        /// an empty string when that list is empty. INFLOWSQL is returned only when something
        /// throws, such as a missing key making GetValue fail on null.
        /// </summary>
        private string GetDefaultInstanceName()
        {
            try
            {
                // ConnectionTarget is saved to the .ifc file, can be read quickly
                if (ConnectionTarget.Instance.Server != null && ConnectionTarget.Instance.Server != string.Empty)
                {
                    log.WriteLine("Database Instance from ConnectionTarget:  " + ConnectionTarget.Instance.Server);
                    return ConnectionTarget.Instance.Server;
                }

                // Search in the registry for it from the installed instances
                log.WriteLine("Database Instance loading default from registry");
                RegistryKey rkSqlServer = Registry.LocalMachine.OpenSubKey(REG_FOLDER_BASE, false);
                // A missing value yields the empty-array default, so an absent value and an empty
                // list both lead to the empty-string result.
                string[] instanceNames = (string[])rkSqlServer.GetValue("InstalledInstances", new string[] { });
                if (instanceNames.Length == 0)
                {
                    return "";
                }
                return instanceNames[0];
            }
            catch (Exception ex )
            {
                log.WriteLine("Error reading SQL server install path from the registry");
                log.WriteLine(ex.ToString());
            }

            return "INFLOWSQL";
        }

    }
}

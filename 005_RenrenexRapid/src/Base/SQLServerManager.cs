/*
 * Controls local Windows services through ServiceController and the registry, and runs sqlcmd or
 * other executables as hidden child processes whose output is captured. Static methods manage
 * service state: RestartService checks that the service exists, stops it, sets it to start
 * automatically and starts it again, and RestartSqlServer wraps that for the current instance and
 * then polls the database. Instance methods share DetailedLogInfo. AttachDBAndUpdateCLRObjects
 * runs attachDB.sql through RunSQLCMD and then enables and updates CLR objects. RunSQLCMD and
 * RunCommand both hand their ProcessStartInfo to RunCommandProcess, and PrintLog adds each message
 * passed to it to DetailedLogInfo and the log.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Threading;
using System.Text;

using Renrenex.Rapid;
using log4net;

namespace Renrenex.Rapid.Base
{
    public class SQLServerManager {

        /// <summary>
        /// The logger is named after the declaring type, so its entries carry this class's name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public SQLServerManager() {

        }

        /// <summary>
        /// RunCommandProcess waits this long, 600000 ms or 10 minutes, and then kills the child
        /// process.
        /// </summary>
        public const int WAITTIME_FOR_COMMAND_PROCESS = 600000; // time to wait in ms for sqlcmd, default: 10 mins
        public const int WAITTIME_AFTER_RESTARTING_SERVICES_MS = 5000;

        /// <summary>
        /// Grows with every PrintLog call on this instance across all commands run; callers can
        /// reset it only through the setter.
        /// </summary>
        private string _DetailedLogInfo = String.Empty;
        public string DetailedLogInfo { 
            get { return _DetailedLogInfo; } 
            set { _DetailedLogInfo = value; }
        }
        /// <summary>
        /// Reading Status on the local machine "." throws InvalidOperationException when no service
        /// has that name, which is taken to mean it is not installed.
        /// </summary>
        public static bool DoesServiceExist(string serviceName) {

            ServiceController SqlServiceController = new ServiceController(serviceName, ".");
            try {
                ServiceControllerStatus SqlServiceStatus = SqlServiceController.Status;
            } catch (InvalidOperationException) {
                log.Error(String.Format("SQL Server service '{0}' not installed.", serviceName));
                return false;
            }
            return true;
        }

        public static bool StopService(string serviceName) {

            ServiceController SqlServiceController = new ServiceController(serviceName, ".");
            try {
                // Stop is only called when the service is not already stopped or stopping, because
                // Stop on a stopped service throws. WaitForStatus has no timeout and blocks until
                // the service reports Stopped.
                if ((SqlServiceController.Status != ServiceControllerStatus.Stopped) && (SqlServiceController.Status != ServiceControllerStatus.StopPending)) {
                    SqlServiceController.Stop();
                }
                SqlServiceController.WaitForStatus(ServiceControllerStatus.Stopped);
            } catch (InvalidOperationException) {
                log.Error(String.Format("SQL Server service '{0}' failed to stop.", serviceName));
                return false;
            }
            return true;
        }

        public static bool StartService(string serviceName) {

            ServiceController SqlServiceController = new ServiceController(serviceName, ".");
            try {
                // Start throws InvalidOperationException if the service is already running, so
                // this returns false in that case; RestartService stops the service first to avoid
                // it.
                SqlServiceController.Start();
                SqlServiceController.WaitForStatus(ServiceControllerStatus.Running);
            } catch (InvalidOperationException) {
                log.Error(String.Format("SQL Server service '{0}' failed to start.", serviceName));
                return false;
            }
            return true;
        }

        public static bool RestartSqlServer() {

            // The pattern gives the instance's service name, e.g. server "SQLEXPRESS" becomes
            // "MSSQL$SQLEXPRESS".
            if (SQLServerManager.RestartService(String.Format(SQL_SERVER_SERVICE_NAME_PATTERN, ConnectionTarget.Instance.Server))) {
                log.Info("Wait 7 seconds for sql server to be back up...");
                // After a fixed 7 s wait the connection pool is cleared, so pooled connections
                // opened before the restart are not reused.
                System.Threading.Thread.Sleep(7 * 1000);
                ConnectionManager.ClearConnectionPool();
                //check if the inFlowInventory can connect to all DB, try for maximum of 20 tries
                int numberOfRetries = 0;
                // Polls at most 20 times, 3 s apart, which is at most 60 s after the first 7 s.
                // True is returned even if the database never answers.
                while (numberOfRetries < 20 && !isDBConnected())
                {
                    numberOfRetries++;
                    
                    System.Threading.Thread.Sleep(3 * 1000);
                }
                log.Info(String.Format("Waited 3 seconds for sql server to be back up {0} times", numberOfRetries));
                return true;
            }
            return false;
        }

        public static bool RestartService(string serviceName) {
            ServiceController SqlServiceController = new ServiceController(serviceName, ".");
            // Only a missing service or a failed start make this return false; the results of
            // StopService and ChangeServiceToAutomatic are ignored.
            if (!(DoesServiceExist(serviceName))) { return false; }
            StopService(serviceName);
            ChangeServiceToAutomatic(serviceName);
            if (!StartService(serviceName)) { return false; }
            log.Debug(String.Format("SQL Server service '{0}' is restarted.", serviceName));
            return true;
        }

        private static bool isDBConnected()
        {
            try
            {
                // A null version counts as not connected, and so does any exception from the test
                // query.
                return Rapid.Module.CmdGetDBVersion.GetDBVersionTestConnection() == null ? false : true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// In a service's registry key, a "Start" DWORD of 2 means automatic start.
        /// </summary>
        public static short STARTUPTYPE_AUTOMATIC = 2;
        public static string SQL_SERVER_SERVICE_NAME_PATTERN = "MSSQL${0}";
        public static bool ChangeServiceToAutomatic(string serviceName) {

            try {
                // The key is opened writable, which needs administrator rights. If the key is
                // missing, OpenSubKey returns null and SetValue then throws, so the catch below
                // returns false.
                RegistryKey ServicesRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(String.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName), true);
                ServicesRegistryKey.SetValue("Start", STARTUPTYPE_AUTOMATIC, RegistryValueKind.DWord);
            } catch (Exception exception) {
                log.Error(String.Format("Failed to change SQL Server service '{0}' to automatic.", serviceName), exception);
                return false;
            }
            return true;
        }

		/// <summary>
		/// Returns the sqlcmd exit code, or -1 if it never ran. The CLR steps run whatever that
		/// exit code is, and an exception skips the remaining steps but keeps any code already
		/// returned.
		/// </summary>
		public int AttachDBAndUpdateCLRObjects(string instanceName) {

			int returnValue = -1;
			try {
                PrintLog(String.Format("Attaching DB using script: {0}", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "attachDB.sql")));
                // The script name is resolved against the working directory, which is the
                // application base directory.
                returnValue = RunSQLCMD(instanceName, AppDomain.CurrentDomain.BaseDirectory, "attachDB.sql", false);
				PrintLog("Attach DB return code: " + returnValue);

				PrintLog("Enabling CLR...");
				bool success = CLRUpdatesHelper.EnableCLR();
				PrintLog("Enabling CLR: " + success);

				PrintLog("Updating CLR objects...");
				PrintLog(CLRUpdatesHelper.UpdateCLRObjects());
				PrintLog("Updating CLR objects finished.");
			}
			catch (Exception exception) {
				PrintLog(string.Format("Attaching DB throws exception: {0}", exception.Message));
				PrintLog(exception.StackTrace);
			}

			return returnValue;
		}

        public int RunSQLCMD(string instanceName, string scriptDir, string script, bool retry) {

            int returnValue = -1;
            try {
                ProcessStartInfo processInfo = new ProcessStartInfo();
                processInfo.WorkingDirectory = scriptDir;
                // The first attempt finds sqlcmd through PATH. The retry uses a fixed path under
                // Program Files.
                if (retry) {
                    processInfo.FileName = Path.Combine(Util.GetProgramFilesPath() + @"\Microsoft SQL Server\90\Tools\Binn\", "sqlcmd");
                    PrintLog(String.Format("Retrying RunSQLCMD using path '{0}'", processInfo.FileName));
                } else {
                    processInfo.FileName = "sqlcmd";
                }
                // For instance "SQLEXPRESS" and script "attachDB.sql" this gives -S ".\SQLEXPRESS"
                // -i "attachDB.sql"; QuoteSafe removes quotes so neither value can end its quoted
                // argument early.
                processInfo.Arguments = String.Format("-S \".\\{0}\" -i \"{1}\"", QuoteSafe(instanceName), QuoteSafe(script));
                PrintLog(String.Format("RunSQLCMD working dir: {0}", processInfo.WorkingDirectory)); 
                PrintLog(String.Format("RunSQLCMD command: {0} {1}", processInfo.FileName, processInfo.Arguments));
                // Redirecting output requires UseShellExecute to be false.
                processInfo.RedirectStandardOutput = true;
                processInfo.RedirectStandardError = true;
                processInfo.CreateNoWindow = true;
                processInfo.UseShellExecute = false;

                returnValue = RunCommandProcess(processInfo);
            } catch (Exception exception) {
                PrintLog(String.Format("RunSQLCMD return value: {0}, throws exception: {1}", returnValue, exception.Message));
                PrintLog(exception.StackTrace);
                if (!retry) {
                    // Only an exception triggers the retry, not a non-zero exit code. Passing
                    // retry as true limits it to one extra attempt, and that attempt's result is
                    // returned directly.
                    return RunSQLCMD(instanceName, scriptDir, script, true);
                }
            }
            PrintLog("RunSQLCMD return value: " + returnValue);
            return returnValue;
        }

        private static string QuoteSafe(string value) {
            // Null becomes an empty string, and a"b becomes ab.
            return value == null ? String.Empty : value.Replace("\"", String.Empty);
        }

        /// <summary>
        /// The exit code is discarded, so this returns true whenever no exception escapes;
        /// exceptions from Process.Start reach the caller.
        /// </summary>
        public bool RunCommand(string dir, string fileName, string arguments) {
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.WorkingDirectory = dir;
            processInfo.FileName = fileName;
            processInfo.Arguments = arguments;
            processInfo.RedirectStandardOutput = true;
            processInfo.RedirectStandardError = true;
            processInfo.CreateNoWindow = true;
            processInfo.UseShellExecute = false;
            RunCommandProcess(processInfo);
            return true;
        }

        private int RunCommandProcess(ProcessStartInfo processStartInfo) {

		    int exitCode = -1;
            using (Process process = Process.Start(processStartInfo)) {

                process.EnableRaisingEvents = false;
                StringBuilder outputText = new StringBuilder();
                StringBuilder errorText = new StringBuilder();
                // The handlers run on other threads while the process runs, so each buffer is
                // locked. A null Data marks the end of that stream.
                process.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e) {
                    if (e.Data != null) { lock (outputText) { outputText.AppendLine(e.Data); } }
                };
                process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) {
                    if (e.Data != null) { lock (errorText) { errorText.AppendLine(e.Data); } }
                };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Waits up to the timeout; HasExited then tells a normal exit apart from a hang.
                process.WaitForExit(WAITTIME_FOR_COMMAND_PROCESS);
                if (!process.HasExited) {
                    process.Kill();
                    PrintLog(String.Format("Command process timed out after {0} ms.", WAITTIME_FOR_COMMAND_PROCESS));
                } else {
                    // The parameterless WaitForExit also waits until the redirected output has
                    // been fully read, so the buffers are complete before they are logged.
                    process.WaitForExit();
                }
    			exitCode = process.ExitCode;
                // Output and error are collected while the process runs. All of it goes into
                // DetailedLogInfo and the log.
                lock (outputText) {
                    PrintLog(outputText.ToString());
                }
                lock (errorText) {
                    PrintLog(errorText.ToString());
                }
			    PrintLog(String.Format("Command process return value:  {0}", exitCode));
            }
		    return exitCode;
	    }

        private void PrintLog(string message) {
			// Each message is added as its own line.
			DetailedLogInfo += message + System.Environment.NewLine;
			log.Info(message);
		}

    }
}

/*
 * Checks whether another copy of this program is already running and, on request, restores and
 * focuses that copy's main window through user32 calls. RunSingletonTest decides whether this
 * process may continue. RaiseOtherProcess acts on the other instance.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using log4net;

namespace Renrenex.Rapid.Base
{
    public class SingleProgramInstance
    {
        /// <summary>
        /// The Win32 ShowWindow command that restores a minimized window.
        /// </summary>
        const int SW_RESTORE = 9;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true at once when SingleInstanceHelper.TestAndClearRestartMarker returns true,
        /// without inspecting processes. Otherwise it returns IsSingleProcess.
        /// </summary>
        public static bool RunSingletonTest()
        {
            if (SingleInstanceHelper.TestAndClearRestartMarker())
            {
                return true;
            }
            else if (IsSingleProcess())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when a process with the same name but a different Id exists and the
        /// executing assembly's location, with slashes turned into backslashes, equals the current
        /// process's main module path.
        /// </summary>
        private static bool IsSingleProcess()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] currentProcessArray = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process p in currentProcessArray)
            {
                if (p.Id != currentProcess.Id && Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == currentProcess.MainModule.FileName)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Processes are found by assembly name. The first other one is restored if minimized,
        /// brought forward, and the loop stops.
        /// </summary>
        public static void RaiseOtherProcess()
        {
            Process currentProcess = Process.GetCurrentProcess();
            string processName = Assembly.GetExecutingAssembly().GetName().Name;
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                if (currentProcess.Id != process.Id)
                {
                    IntPtr hWnd = process.MainWindowHandle;

                    if (IsIconic(hWnd))
                        ShowWindowAsync(hWnd, SW_RESTORE);

                    SetForegroundWindow(hWnd);

                    break;
                }
            }
        }
    }
    
}

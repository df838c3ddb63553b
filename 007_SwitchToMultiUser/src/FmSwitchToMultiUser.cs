namespace SwitchToMultiUser
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Renrenex.Rapid.Base;

    using System.ServiceProcess;
    using System.Threading;
    using System.Diagnostics;
    using System.Management;

    using Microsoft.Win32;

    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Dialog allowing the user to switch inFlow to multi-user mode, or
    /// back to single user mode.
    /// </summary>
    public partial class FmSwitchToMultiUser : FormWithFormClicked {

        /// <summary>
        /// Number of pixels to add to the height of the form when
        /// "Show Details" is clicked.
        /// </summary>
        const int EXTENDED = 250;

        /// <summary>
        /// Encapsulates operations for switching inFlow to multi-user and back.
        /// </summary>
        private SwitchToMultiUserHelper helper = new SwitchToMultiUserHelper();

        /// <summary>
        /// If true, will switch inFlow to multi-user mode, which is the
        /// default behavior.  Will be set to false by calling SwitchToSingleUser()
        /// </summary>
        private bool _ToMultiUser = true;

        /// <summary>
        /// Lock object to prevent concurrent multi-threaded switching operations.
        /// </summary>
        private object workingLock = new object();

        public FmSwitchToMultiUser(bool switchToMultiUser) {
            InitializeComponent();
            // This runs after InitializeComponent because SwitchToSingleUser writes to controls
            // that must already exist.
            if (!switchToMultiUser)
                SwitchToSingleUser();
        }

        /// <summary>
        /// When form loads, update the user interface to set "Show Details" and
        /// hide all areas related to performing the switching behavhior.  User 
        /// shoul dbe presented with a simple dialog asking if he or she wants to
        /// go to multi-user mode.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            linkLabel1.Text = LanguageHelper.GetResource("> Show Details");
            lblStatus.Visible = false;
            // 33 is the height for one-line status text. The multi-user success path grows it to
            // 61.
            lblStatus.Height = 33;
            this.bttnRestart.Visible = false;
            this.lblHost.Visible = false;
            this.lblPassword.Visible = false;
            this.ctrlHost.Visible = false;
            this.ctrlPassword.Visible = false;
            this.Text = LanguageHelper.GetResource(this.Text);
            // Every control's current text is used as its resource key, including nested controls,
            // so designer texts are localized here.
            this.UpdateFormControls(this.Controls);
        }

        /// <summary>
        /// Returns true if dialog is going to switch inFlow to multi-user.
        /// Default is to switch inFlow to multi-user.  Unless inFlow is
        /// placed in single-user mode, it will not return.
        /// </summary>
        public bool ToMultiUser {
            get {
                return _ToMultiUser;
            }
        }

        /// <summary>
        /// If this is method is called before inFlow begins running, it will switch
        /// in-flow to single-user mode instead of the default multi-user mode behavior.
        /// </summary>
        public void SwitchToSingleUser() {
            // This must be called before the button is clicked. The click handler reads the flag
            // to pick the sequence.
            _ToMultiUser = false;
            this.Text = LanguageHelper.GetResource("inFlow - Switch to Single User");
            lblDesc.Text = LanguageHelper.GetResource("You can change this computer back to a single-user mode.  Note that this will not allow other people to work with your current data.");
            ctrlStyledButton1.Text = LanguageHelper.GetResource("Change back to single-user mode");
        }

        /// <summary>
        /// User has clicked button requesting to either switch inFlow to multi-user or switch
        /// it back to single-user mode.
        /// </summary>
        private void ctrlStyledButton1_Click_1(object sender, EventArgs e) {
            if (ToMultiUser)
                this.HandleSwitchToMultiUser();
            else
                HandleSwitchToSingleUser();
        }

        /// <summary>
        /// Disable control buttons and launch a new background thread
        /// to perform the actual switch operations.
        /// </summary>
        private void HandleSwitchToSingleUser() {
            Cursor.Current = Cursors.WaitCursor;

            ctrlStyledButton1.Enabled = false;
            lblStatus.Visible = true;
            lblStatus.Text = LanguageHelper.GetResource("Starting ...");

            ctrlStyledButton1.Enabled = false;
            // The switch runs on a pool thread so the dialog keeps painting. The disabled button
            // stops a second run from being started.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.HandleSwitchToSingleUserThread));
        }

        /// <summary>
        /// Logic invoked within the background thread orchestrating the steps
        /// required to go to single-user mode execute here.
        /// </summary>
        /// <param name="ignored"></param>
        private void HandleSwitchToSingleUserThread(object ignored) {
            // The lock is held through all steps and the five-second pause, so the form cannot be
            // closed until the restart has been posted.
            lock (workingLock) {
                //   1) DISCONNECT USERS FROM IN-FLOW:

                this.BeginOperation("Disconnecting users from inFlow...");
                // Any result other than Succeeded aborts the sequence. Users are disconnected
                // first, before the database service is touched.
                if (helper.DoOperationWithRetry(helper.DisconnectInFlowUsers) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Finished disconnecting other users from inFlow.");
                else {
                    GiveUp("Error: Failed to disconnect other users from inFlow.");
                    return;
                }

                //   2) CHANGE SYSTEM TO ALLOW OR DENY TCP/IP CONNECTIONS

                this.BeginOperation("Disabling TCP/IP connections to database...");
                // SQL Server applies protocol changes only when its service restarts, which is why
                // the stop and start steps follow.
                if (helper.DoOperationWithRetry(helper.ChangeSqlDisallowTcpIp) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Finished disabling TCP/IP connections to database.");
                else {
                    GiveUp("Error: Failed to disable TCP/IP connections to database.");
                    return;
                }

                //   3) STOP SQL SERVICE:

                this.BeginOperation("Stopping SQL Server service...");
                if (helper.DoOperationWithRetry(helper.StopSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("SQL Server service successfully stopped.");
                else {
                    GiveUp("Error: Failed to stop SQL Server service.");
                    return;
                }

                //   4) RESTART SQL SERVICE:

                this.BeginOperation("Restarting SQL Server service...");
                if (helper.DoOperationWithRetry(helper.StartSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("SQL Server service successfully restarted.");
                else {
                    GiveUp("Error: Failed to restart SQL Server service.");
                    return;
                }

                //   5) REMOVE ADDITIONAL FIREWALL EXCEPTIONS

                this.BeginOperation("Removing firewall exceptions...");
                // Firewall handling is the only step whose failure does not abort. A failure is
                // logged as a status and the sequence goes on.
                if (helper.DoOperationWithRetry(helper.RemoveFirewallExceptions) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Finished removing firewall exceptions.");
                else {
                    this.SuccessUpdate("Failed to remove firewall exceptions.  Continuing anyway.");
                }

                //   6) MARK DATABASE AS SINGLE-USER IN inFlow DATABASE

                this.BeginOperation("Marking inFlow database as single-user...");
                // The mode flag is written last. Any earlier failure returns before this point, so
                // the flag is never changed after a partial switch.
                if (helper.DoOperationWithRetry(helper.SetDatabaseFlagToSingleUser) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Success!  inFlow is now in single-user mode.  Restarting...");
                else {
                    GiveUp("Error: Failed to mark inFlow database as single-user.");
                    return;
                }

                // This keeps the success message on screen for five seconds before the restart.
                // The lock is still held, so closing stays blocked.
                System.Threading.Thread.Sleep(5000);
                this.FinishSwitchToSingleUser(null);
            }
        }

        /// <summary>
        /// Invoked when switching to single-user has finished successfully.
        /// On the main (UI) thread, will exit any currently running inFlow
        /// process and start a new, single-user one.
        /// </summary>
        /// <param name="ignored"></param>
        private void FinishSwitchToSingleUser(object ignored) {
            if (this.InvokeRequired) {
                WaitCallback callback = new WaitCallback(this.FinishSwitchToSingleUser);
                object[] args = new object[] { null };
                // BeginInvoke takes a params array. An array holding one null supplies the single
                // "ignored" argument the WaitCallback needs.
                this.BeginInvoke(callback, args);
                return;
            }
            this.ExitAndRestartInFlow();
        }

        /// <summary>
        /// Disable control buttons and launch a new background thread
        /// to perform the actual switch operations.
        /// </summary>
        private void HandleSwitchToMultiUser() {
            Cursor.Current = Cursors.WaitCursor;

            ctrlStyledButton1.Enabled = false;
            lblStatus.Visible = true;
            lblStatus.Text = LanguageHelper.GetResource("Starting ...");
            // This forces a repaint so the status shows before the worker begins.
            this.Refresh();

            ctrlStyledButton1.Enabled = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.HandleSwitchToMultiUserThread));
        }

        /// <summary>
        /// Logic invoked within the background thread orchestrating the steps
        /// required to go to multi-user mode execute here.
        /// </summary>
        /// <param name="ignored"></param>
        private void HandleSwitchToMultiUserThread(object ignored) {

            // The lock is held from the first step until FinishSwitchToMultiUser has been posted.
            // A FormClosing during that time is refused, and a second queued run waits here.
            lock (workingLock) {

                //   1) DISCONNECT USERS FROM IN-FLOW:

                this.BeginOperation("Disconnecting users from inFlow...");
                    // Any result other than Succeeded aborts the sequence. Users are disconnected
                    // first, before the database service is touched.
                    if (helper.DoOperationWithRetry(helper.DisconnectInFlowUsers) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Finished disconnecting other users from inFlow.");
                else {
                    GiveUp("Error: Failed to disconnect other users from inFlow.");
                    return;
                }

                //   2) CHANGE SYSTEM TO ALLOW OR DENY TCP/IP CONNECTIONS

                this.BeginOperation("Enabling TCP/IP connections to database...");
                // SQL Server applies protocol changes only when its service restarts, which is why
                // the stop and start steps follow.
                if (helper.DoOperationWithRetry(helper.ChangeSqlAllowTcpIp) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Finished enabling TCP/IP.");
                else {
                    GiveUp("Error: Failed to enable TCP/IP connections.");
                    return;
                }

                //   3) STOP SQL SERVICE:

                this.BeginOperation("Stopping SQL Server service...");
                if (helper.DoOperationWithRetry(helper.StopSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("SQL Server service successfully stopped.");
                else {
                    GiveUp("Error: Failed to stop SQL Server service.");
                    return;
                }

                //   4) RESTART SQL SERVICE:

                this.BeginOperation("Restarting SQL Server service...");
                if (helper.DoOperationWithRetry(helper.StartSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("SQL Server service successfully restarted.");
                else {
                    GiveUp("Error: Failed to restart SQL Server service.");
                    return;
                }

                //   5a) SET SQL BROWSER SERVICE TO "AUTOMATIC"

                this.BeginOperation("Setting SQL Server Browser service to automatic...");
                // The Automatic start type makes the Browser service start with Windows, so
                // clients can keep finding the named instance after a reboot. It is set before the
                // service is started.
                if (helper.DoOperationWithRetry(helper.SetSqlBrowserServiceAutomatic) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("SQL Server Browser service successfully set to automatic.");
                else {
                    GiveUp("Error: Failed to set SQL Server Browser service to automatic.");
                    return;
                }

                //   5b) START SQL BROWSER SERVICE

                this.BeginOperation("Starting SQL Server Browser service...");
                if (helper.DoOperationWithRetry(helper.StartSqlBrowserService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("SQL Server Browser service successfully started.");
                else {
                    GiveUp("Error: Failed to start SQL Server Browser service.");
                    return;
                }

                //   6) ADD ADDITIONAL FIREWALL EXCEPTIONS

                this.BeginOperation("Adding firewall exceptions...");
                // Firewall handling is the only step whose failure does not abort. A failure is
                // logged as a status and the sequence goes on.
                if (helper.DoOperationWithRetry(helper.AddFirewallExceptions) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Finished adding firewall exceptions.");
                else {
                    this.SuccessUpdate("Failed to add firewall exceptions.  Continuing anyway.");
                }

                //   7) MARK DATABASE AS MULTI-USER IN inFlow DATABASE

                this.BeginOperation("Marking inFlow database as multi-user...");
                // The mode flag is written last. Any earlier failure returns before this point.
                // The message holds a blank line, which is why lblStatus is later grown to 61
                // pixels.
                if (helper.DoOperationWithRetry(helper.SetDatabaseFlagToMultiUser) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    this.SuccessUpdate("Success!  inFlow has been switched to a server.\n\nFor other computers to connect to your server, they will need the following info:");
                else {
                    GiveUp("Error: Failed to mark inFlow database as multi-user.");
                    return;
                }

                //   8) ALERT USER OF SUCCESS AND GIVE MESSAGE TO WORKSTATIONS

                EventBroker.Instance.RaiseChangeScreens(Screens.FinishMultiUser);
            }
        }

        /// <summary>
        /// Invoked when switching to multi-user has finished successfully, by
        /// the FinishMultiUser screen on the main thread.  From another thread this
        /// method uses .this.BeginInvoke to execute the second half of its logic
        /// on the main thread because it updates the UI.
        /// </summary>
        /// <param name="ignored"></param>
        private void FinishSwitchToMultiUser(object ignored) {
            if (this.InvokeRequired) {
                WaitCallback callback = new WaitCallback(this.FinishSwitchToMultiUser);
                object[] args = new object[] { null };
                // BeginInvoke returns at once, so the worker leaves the lock while the UI thread
                // does the rest of this method.
                this.BeginInvoke(callback, args);
                return;
            }

            // Reset controls for connect information
            ctrlStyledButton1.Visible = false;
            lblStatus.Height = 61;
            // Controls shift down 122 pixels and the form grows by 124 to make room for the host
            // and password rows. For example, linkLabel1 moves from 276 to 398 and ctrlLog from
            // 323 to 445.
            MoveY(linkLabel1, linkLabel1.Location.Y + 122);
            MoveY(ctrlLog, ctrlLog.Location.Y + 122);
            this.bttnRestart.Visible = true;
            this.lblHost.Visible = true;
            this.lblPassword.Visible = true;

            // Update connect information with host IP addresses and password
            ctrlHost.Text = "";
            string hostname = Dns.GetHostName();
            ctrlHost.Text += hostname;
            IPAddress[] ips = Dns.GetHostAddresses(hostname);
            foreach (IPAddress ip in ips) {
                if (ip.AddressFamily == AddressFamily.InterNetwork) {
                    ctrlHost.Text += "  or  ";
                    ctrlHost.Text += ip.ToString();
                }
            }
            this.ctrlHost.Visible = true;
            ctrlPassword.Text = ConnectionTarget.Instance.Password;
            this.ctrlPassword.Visible = true;


            // Resize
            this.Height += 124;

            // Restore cursor and done.
            Cursor.Current = Cursors.Default;
            ctrlStyledButton1.Enabled = false;
            this.Refresh();
        }

        /// <summary>
        /// Move a control vertically (not horizontally).
        /// </summary>
        /// <param name="c"></param>
        private void MoveY(Control c, int newY) {
            // Location returns a copy of a Point struct, so the changed copy must be assigned
            // back.
            Point p = c.Location;
            p.Y = newY;
            c.Location = p;
        }

        /// <summary>
        /// Called before each operation to update the status text.  Allows operation status
        /// text to be set from any thread of execution.
        /// </summary>
        /// <param name="status"></param>
        private void BeginOperation(string status) {
            if (this.InvokeRequired) {
                // BeginInvoke queues the update without waiting, so the worker never blocks on the
                // UI. Posted updates run in the order they were queued.
                DisplayCallback callback = new DisplayCallback(BeginOperation);
                object[] args = new object[] { status };
                this.BeginInvoke(callback, args);
                return;
            }
            lblStatus.Text = LanguageHelper.GetResource(status);
        }

        /// <summary>
        /// Called when operations succeed to update the log display and status text.  
        /// Allows operation status text to be set from any thread of execution.
        /// </summary>
        /// <param name="status"></param>
        private void SuccessUpdate(string status) {
            if (this.InvokeRequired) {
                DisplayCallback callback = new DisplayCallback(SuccessUpdate);
                object[] args = new object[] { status };
                this.BeginInvoke(callback, args);
                return;
            }
            // The whole log is copied from helper.log each time. Moving the caret to the end keeps
            // the newest entry in view.
            ctrlLog.Text = helper.log.ToString();
            ctrlLog.SelectionStart = ctrlLog.Text.Length;
            ctrlLog.ScrollToCaret();
            lblStatus.Text = LanguageHelper.GetResource(status);
        }

        /// <summary>
        /// Called when operations fail to update the log display and status text.  
        /// Allows operation status text to be set from any thread of execution.
        /// </summary>
        /// <param name="status"></param>
        private void GiveUp(string status) {
            if (this.InvokeRequired) {
                DisplayCallback callback = new DisplayCallback(GiveUp);
                object[] args = new object[] { status };
                this.BeginInvoke(callback, args);
                return;
            }
            ctrlLog.Text = helper.log.ToString();
            ctrlLog.SelectionStart = ctrlLog.Text.Length;
            ctrlLog.ScrollToCaret();
            lblStatus.Text = LanguageHelper.GetResource(status);
            Cursor.Current = Cursors.Default;
            // Only a failure re-enables the button, so the user can retry. The worker returns
            // right after GiveUp, which releases the lock.
            ctrlStyledButton1.Enabled = true;
        }

        /// <summary>
        /// Toggle properties of the form to allow the user to show or hide the log output.
        /// </summary>        
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // OnLoad replaces the designer text with the localized text, so both forms are
            // accepted as the "show" state. EXTENDED is added and removed symmetrically to keep
            // the height balanced.
            if (linkLabel1.Text == "> Show Details" || linkLabel1.Text == LanguageHelper.GetResource("> Show Details"))  // Hardcoded check to revert language since language isn't set yet.
            {
                this.Height = this.Height + FmSwitchToMultiUser.EXTENDED;
                linkLabel1.Text = LanguageHelper.GetResource("> Hide Details");
            }
            else {
                this.Height = this.Height - FmSwitchToMultiUser.EXTENDED;
                linkLabel1.Text = LanguageHelper.GetResource("> Show Details");
            }
        }

        private void bttnRestart_Click(object sender, EventArgs e) {
            // This button is made visible only after a successful switch to multi-user mode, on
            // the finish screen.
            _finishPresenter.DoneButton_Clicked();
        }

        /// <summary>
        /// Invoked once the switch to multi-user or single-user mode is fully complete,
        /// this method launches a new inFlow process (which will either be in multi-user
        /// or single-user mode, depending on what either the user or the helper process
        /// did before this method was invoked) and then exits the current process.
        /// </summary>
        private void ExitAndRestartInFlow() {
            Process pc;
            try {
                pc = new Process();
                // With the default shell execute, the relative file name is looked up in
                // WorkingDirectory, so InstalledDirectory decides which RenrenexRapid.exe starts.
                pc.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
                pc.StartInfo.FileName = "RenrenexRapid.exe";
                pc.Start();
            }
            catch (System.ComponentModel.Win32Exception ex) {
                // When the start is cancelled, the current process keeps running. Any other start
                // error propagates and no exit happens.
                if (ex.NativeErrorCode == 1223) {
                    // 1223 = cancelled from UAC;
                    // No permission to restart, so don't.
                    return;
                }
                throw;
            }

            // Exit is called five times, with exceptions swallowed. The call after the loop is
            // outside any try, so an exception there propagates.
            for (int i = 0; i < 5; i++) {
                try {
                    Application.Exit();
                }
                catch {
                    continue;
                }
            }
            Application.Exit();
        }

        private void FmSwitchToMultiUser_FormClosing(object sender, FormClosingEventArgs e) {
            // The worker thread holds workingLock for the whole switch sequence, so TryEnter fails
            // on the UI thread while a switch is running and the close is cancelled. When it
            // succeeds, the lock is released at once, because it was only a test.
            if (!Monitor.TryEnter(workingLock)) {
                e.Cancel = true;
                return;
            }
            Monitor.Exit(workingLock);
        }

        void skinButton2_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void UpdateFormControls(Control.ControlCollection controls) {
            if (controls == null || controls.Count == 0)
                return;
            foreach (Control c in controls) {
                // Children are translated before their parent, depth first. An empty collection
                // ends the recursion.
                this.UpdateFormControls(c.Controls);
                c.Text = LanguageHelper.GetResource(c.Text);
            }
        }

        private delegate void DisplayCallback(string status);
    }
}

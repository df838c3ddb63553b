/*
 * Keeps the main window's menus, status bar and layout in step with the session's edition, the
 * cache and connection state, and the close or restart path. The edition from CurrentSession
 * decides which upgrade and downgrade entries show and what per-edition text menu items get. Cache
 * and connection events all go through one status-bar refresh that moves itself onto the UI
 * thread. Closing first asks the current page, found in pagesControls by currentPage, whether it
 * may be left. Only if the close goes ahead do background timers stop and usage and the license
 * get finalized; RestartApp does the same cleanup and sets the static close flags to false first.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Util;
using Rapid.OL.Business;
using Rapid.OL.Cache;
using Rapid.OL.DataAccess.Others;
using Rapid.OL.Session;
using Csla;
using Renrenex.Rapid.Library;

#endregion

namespace Renrenex.Rapid.Base {
    public partial class FmRootWindow : Form, IInitializeClass, IFormWithStatusBar, ISecuredControl, IControlByEdition,
        IControlByOptions {
        /// <summary>
        /// Class-wide logger; cleanup and restart failures are written here instead of being
        /// rethrown.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod()
            .DeclaringType);

        /// <summary>
        ///     Specify whether the app can be closed
        ///     So that after restart we don't ask about exit
        /// </summary>
        private static bool AbleToCancelClose = true;

        #region IControlByEdition Members

        /// <summary>
        /// Free edition shows the upgrade menu item, icon and link and hides downgrade; every other
        /// edition does the reverse.
        /// </summary>
        public void RefreshUIFromEdition() {
            bool isFree = CurrentSession.CurrentEdition == EnumEdition.Enums.FreeEdition;

            // Upgrade button
            upgradeToPremiumEditionToolStripMenuItem.Available = isFree;
            // Menu items use Available so a hidden entry is dropped from the menu layout; the
            // inFlow controls on the next lines use Visible.
            downgradeToFreeEditionToolStripMenuItem.Available = !isFree;
            ctrlIconUpgradeinFlow.Visible = isFree;
            ctrlLnkUpgradeinFlow.Visible = isFree;

            // Server password
            changeServerPasswordToolStripMenuItem.Available =
                CurrentSession.AppPrincipal.IsAdministrator() && !CurrentSession.Instance.IsReadOnly;

            // Home > Change User
            EditionControlsManager.SetToolbarTextByEdition(changeUserToolStripMenuItem);
            // Tooltip titles on the home links are updated along with the menu text, so both show
            // the same per-edition wording.
            EditionControlsManager.SetToolTipTitleByEdition(ctrlTipProviderHome, ctrlLnkChangeUser);

            // Inventory > Count Stock
            EditionControlsManager.SetToolbarTextByEdition(countStockToolStripMenuItem);
            EditionControlsManager.SetToolTipTitleByEdition(ctrlTipProviderInventory, ctrlLnkCountStock);

            // Report > Reordering
            EditionControlsManager.SetToolbarTextByEdition(stockReorderingReportToolStripMenuItem);

            // Report > Vendor Product List
            EditionControlsManager.SetToolbarTextByEdition(vendorProductListToolStripMenuItem);

            // Report > Purchase
            EditionControlsManager.SetToolbarTextByEdition(purchaseOrderSummaryToolStripMenuItem);
            EditionControlsManager.SetToolbarTextByEdition(purchaseOrderStatusToolStripMenuItem);

            // Report > Sales
            EditionControlsManager.SetToolbarTextByEdition(salesByProductDetailsToolStripMenuItem);
            EditionControlsManager.SetToolbarTextByEdition(salesOrderOperationalReportToolStripMenuItem);
            EditionControlsManager.SetToolbarTextByEdition(backOrderByCustomerToolStripMenuItem);

            // Report > Inventory and Taxes
            EditionControlsManager.SetToolbarTextByEdition(inventoryByLocationToolStripMenuItem);
            EditionControlsManager.SetToolbarTextByEdition(inventoryMovementToolStripMenuItem);
            EditionControlsManager.SetToolbarTextByEdition(salesTaxReportToolStripMenuItem);
            EditionControlsManager.SetToolbarTextByEdition(purchasingTaxReportToolStripMenuItem);

            // Report > Purchase Detail
            EditionControlsManager.SetToolbarTextByEdition(purchaseOrderDetailsToolStripMenuItem);

            // Clearing the status text last removes any message left earlier, such as the one
            // HandleFeatureUnavailable writes.
            ShowStatusbarText("");
        }

        #endregion

        #region IControlByEdition Members

        /// <summary>
        /// Each explicit IsDisposed implementation returns Form.IsDisposed, so code holding the
        /// window through these interfaces can check whether it is still usable.
        /// </summary>
        bool IControlByEdition.IsDisposed {
            get { return IsDisposed; }
        }

        #endregion

        #region IControlByOptions Members

        bool IControlByOptions.IsDisposed {
            get { return IsDisposed; }
        }

        #endregion

        #region IInitializeClass Members

        /// <summary>
        ///     Feature that not available in Free version
        /// </summary>
        public void HandleFeatureUnavailable() {
            // The status text is set before the modal dialog opens, so it stays visible behind the
            // dialog and after a "Later" answer.
            ShowStatusbarText("Sorry, this feature is not available in Free Edition.");

            // Only the first button ("Upgrade Now") starts the upgrade; any other result,
            // including closing the dialog, leaves the edition unchanged.
            if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Question, "Upgrade Now", "Later",
                    "Sorry, this feature is not available in Free Edition.\nDo you want to upgrade to inFlow Inventory Standard Edition now?", true) ==
                PopupDialogResult.First) {
                ActionUpgradeToStandardEdition();
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Layout is suspended for the whole drag-resize, so child controls lay out once in
        /// OnResizeEnd instead of on every mouse move.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e) {
            SuspendLayout();
            base.OnResizeBegin(e);
        }

        /// <summary>
        /// Pairs with the SuspendLayout in OnResizeBegin; leaving this out would keep layout
        /// suspended after a resize.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e) {
            ResumeLayout();
            base.OnResizeEnd(e);
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e); // Raises the Resize event.

            // The panel follows the form's outer size by fixed offsets; a 1000x700 form gives a
            // 992x666 panel.
            ctrlBasePanel.Width = Width - 8;
            ctrlBasePanel.Height = Height - 34;
        }

        /// <summary>
        /// The flag is ignored because UpdateConnectionStatusBar reads the current state itself, so
        /// events arriving out of order still end with a correct bar.
        /// </summary>
        private void Instance_CacheIsUpdatingChanged(bool isUpdating) {
            UpdateConnectionStatusBar();
        }

        /// <summary>
        /// Same as the cache handler: the argument is ignored and the bar is rebuilt from live
        /// state.
        /// </summary>
        private void Instance_DatabaseConnectionChanged(bool isConnected) {
            UpdateConnectionStatusBar();
        }

        private void toolStripConnectionStatus_Click(object sender, EventArgs e) {
            connectionStatusContextMenuStrip.Show(MousePosition);
        }

        /// <summary>
        /// Opens the menu on a right-button press; e.Clicks &gt; 0 requires an actual click.
        /// </summary>
        private void toolStripConnectionStatus_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right && e.Clicks > 0) {
                connectionStatusContextMenuStrip.Show(MousePosition);
            }
        }

        private void cmRefreshCache_Click(object sender, EventArgs e) {
            ActionRefreshCache();
        }

        private void refreshLocalDataToolStripMenuItem_Click(object sender, EventArgs e) {
            ActionRefreshCache();
        }

        /// <summary>
        /// The context menu, the File menu and the status picture box all route here.
        /// </summary>
        private static void ActionRefreshCache() {
            CacheManager.Instance.ManualRefreshCache();
        }

        private void cmChangeConnection_Click(object sender, EventArgs e) {
            ActionChangeConnection();
        }

        private delegate void UpdateConnectionDelegate();

        /// <summary>
        /// Returns early when the form is disposed or has no handle, because BeginInvoke needs a
        /// live handle and events can arrive after the window closes.
        /// </summary>
        private void UpdateConnectionStatusBar() {
            if (IsDisposed || !IsHandleCreated) {
                return;
            }

            // Calls from other threads are posted asynchronously back to this method on the UI
            // thread, so the raising thread does not block.
            if (InvokeRequired) {
                BeginInvoke(new UpdateConnectionDelegate(UpdateConnectionStatusBar));
                return;
            }

            if (CurrentSession.IsMultiUserMode) {
                toolStripStatusLabel2.Visible = true;
                bool isListening = ConnectionMonitor.Instance.IsListening;
                bool cacheIsRefreshing = CacheManager.Instance.IsUpdating;

                // Disconnected takes precedence over refreshing: if the monitor is not listening,
                // the bar shows "Disconnected" even while the cache updates.
                if (!isListening) {
                    toolStripConnectionStatus.Text = "Disconnected";
                    toolStripConnectionStatus.Image = Properties.Resources.i600_light_red_16;
                } else if (cacheIsRefreshing) {
                    toolStripConnectionStatus.Text = "Updating data...";
                    toolStripConnectionStatus.Image = Properties.Resources.ajax_loader_2_;
                } else {
                    if (ConnectionTarget.Instance.IsKnownLocalConnection) {
                        toolStripConnectionStatus.Text = "Connected (Locally)";
                    } else {
                        toolStripConnectionStatus.Text = "Connected (Remotely)";
                    }
                    toolStripConnectionStatus.Image = Properties.Resources.i600_light_green_16;
                }
            } else {
                // Outside multi-user mode the connection label is emptied and the separator label
                // hidden.
                toolStripConnectionStatus.Text = "";
                toolStripConnectionStatus.Image = null;
                toolStripStatusLabel2.Visible = false;
            }
        }

        /// <summary>
        /// base.OnFormClosing raises the FormClosing event first, so a subscriber may already have
        /// set e.Cancel.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);

            // The current page is asked only while AbleToCancelClose is true and the page
            // implements IAllowNavigateAway; its answer sets e.Cancel.
            if (AbleToCancelClose && pagesControls.ContainsKey(currentPage) &&
                pagesControls[currentPage] is IAllowNavigateAway) {
                e.Cancel = !((IAllowNavigateAway)pagesControls[currentPage]).AllowNavigateAway();
            }

            // Cleanup runs only when nothing cancelled the close, so a vetoed close leaves timers
            // and the license untouched.
            if (!e.Cancel) {
                // clean up
                CleanupBeforeClose();
            }
        }

        /// <summary>
        /// Timers are stopped first, then the final usage save and license check-out each run in
        /// their own try, so one failure neither skips the other nor blocks closing.
        /// </summary>
        private static void CleanupBeforeClose() {
            UsageTracker.Instance.StopTimer();
            LicenseCheckIn.Instance.StopTimer();
            DatabaseShrinkWorker.Instance.StopTimer();
            CacheManager.Instance.StopTimer();

            try {
                UsageTracker.Instance.SaveUsageToDatabaseNow();
            } catch (Exception ex) {
                log.Error(ex);
            }

            try {
                LicenseCheckIn.Instance.CheckOut();
            } catch (Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Returns true when no control is registered for the current page or it does not implement
        /// IAllowNavigateAway; otherwise the page decides.
        /// </summary>
        public bool AllowNavigateAway() {
            if (!pagesControls.ContainsKey(currentPage) || !(pagesControls[currentPage] is IAllowNavigateAway)) {
                return true;
            }

            return ((IAllowNavigateAway)pagesControls[currentPage]).AllowNavigateAway();
        }

        /// <summary>
        ///     Restart the app
        /// </summary>
        public void RestartApp() {
            // Cleanup runs here explicitly. The closing path then skips the page veto because the
            // flags below are false.
            CleanupBeforeClose();

            // create file to mark the app should restart after been closed
            try {
                // A marker file signals a restart after close; if creating it fails, the error is
                // logged and the restart still goes ahead.
                File.Create(UIConstants.RestartAppFullPath);
            } catch (Exception ex) {
                log.Error(ex);
            }

            // Both flags are static, so the page veto stays off for the rest of the process.
            AbleToCancelClose = false;
            FmBasePopup.AbleToCancelClose = false;
            // Application.Restart closes the open forms and starts a new instance.
            Application.Restart();
        }

        private void ctrlStyledPictureBox2_Click(object sender, EventArgs e) {
            ActionRefreshCache();
        }

        private void downgradeToFreeEditionToolStripMenuItem_Click(object sender, EventArgs e) {
            ActionDowngradeToFreeEdition();
        }

        /// <summary>
        ///     Downgrade to the free edition
        /// </summary>
        public void ActionDowngradeToFreeEdition() {
            // Confirm
            PopupDialogResult result = DlgPopupDialog.ShowDialog(ActiveForm, PopupDialogType.Question,
                "This will de-activate your copy of inFlow and downgrade it to Free Edition.  Proceed?");
            // Any answer other than the first button aborts the downgrade with nothing changed.
            if (result != PopupDialogResult.First) {
                return;
            }

            //License check out
            LicenseCheckIn.Instance.CheckOut();

            //Remove license key
            ActivationManager.Instance.DeactivateinFlow();

            // Runs in this order: check out, deactivate, check in again with false, then refresh
            // every registered UI through EditionControlsManager.
            LicenseCheckIn.Instance.CheckInToDatabase(false);

            //Refresh ui
            EditionControlsManager.RefreshAllUIFromEdition();
        }

        /// <summary>
        /// Delegate signatures for marshalling progress-bar and license-conflict updates from
        /// worker threads onto the UI thread.
        /// </summary>
        private delegate void EndProgressBarCallback(EnumStatusBarStatusType.StatusType type, string statusText);

        #endregion

        //Delegate for getting the license conflict message from other threads
        private delegate void Instance_LicenseConflictEventCallback(object sender, EventArgs e);

        #region Navigate Pages

        /// <summary>
        ///     Navigation tabs in Lightning interface
        /// </summary>
        public enum Modules {
            /// <summary>
            /// Values are explicit, so each module keeps its number from Home = 0 to Reports = 4
            /// even if entries are reordered.
            /// </summary>
            Home = 0,
            Sales = 1,
            Purchase = 2,
            Inventory = 3,
            Reports = 4
        }

        /// <summary>
        ///     Second Level Pages
        /// </summary>
        public enum Pages {
            /// <summary>
            /// Explicit values from 0 to 14 keep each page's number fixed; pagesControls is looked
            /// up by currentPage when closing.
            /// </summary>
            Home = 0,
            Sales = 1,
            SalesOrder = 2,
            Customer = 3,
            Purchase = 4,
            PurchaseOrder = 5,
            Vendor = 6,
            Inventory = 7,
            Item = 8,
            CurrentStock = 9,
            History = 10,
            CountSheet = 11,
            ItemCategory = 12,
            Reports = 13,
            ReportBase = 14
        }

        #endregion

        /// <summary>
        /// Delegates for starting the progress bar and refreshing the change-user state from the
        /// cache when called off the UI thread.
        /// </summary>
        private delegate void StartProgressBarCallback(string statusText);

        #region Change User

        private delegate void UpdateChangeUserFromCacheDelegate();

        #endregion

        #region Old

        #region ISecuredControl Members

        /// <summary>
        ///     Interface if this control is disposed
        /// </summary>
        bool ISecuredControl.IsDisposed {
            // Like the other explicit implementations, this returns Form.IsDisposed.
            get { return IsDisposed; }
        }

        #endregion

        #endregion
    }
}

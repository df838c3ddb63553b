/*
 * Runs the main window's menu actions. These cover access and edition prompts, switching user,
 * upgrading or downgrading the edition, database backup, restore and reset, switching to sample
 * data, and the help menu and navigation buttons. Each destructive database action follows the
 * same steps: confirm with a warning, check for other logged-in users and confirm again, show a
 * status-bar progress message, call BackupRestoreHelper, and then call RestartApp on success. On
 * failure the progress bar ends with a Fail status, usually alongside an error dialog. RestartApp
 * shares its cleanup with CleanupBeforeClose. The help drop-down keeps a fixed block of
 * FixedNonContextArticleHelpItems items at its bottom, and context articles are added and removed
 * above that block.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions
    {
        /// <summary>
        /// A read-only session gets its own explanation popup; any other session gets the generic
        /// message about missing security rights.
        /// </summary>
        public void HandleInsufficientAccessRights()
        {
            if (CurrentSession.Instance.IsReadOnly)
            {
                PopupReadOnlyExplanation();
            } 
            else 
            {
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Sorry, your system administrator needs to grant you the security access rights for this action.");
            }
        }

        public void HandleFeatureUnavailable()
        {
            // The label starts as "Free" and only the Regular edition replaces it, so any other
            // edition that reaches here is also described as Free.
            string editionCurrentDisplayText = "Free";
            if (CurrentSession.EditionCurrent == EnumEdition.Regular)
            {
				editionCurrentDisplayText = "Regular";
            }
            // The dialog uses custom button captions; only a Proceed result, the upgrade button,
            // opens the activation wizard, and any other answer does nothing.
            var rc = DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Question, "Upgrade Now", "Later", "Sorry, this feature is not available in " + editionCurrentDisplayText + " Edition.\nDo you want to upgrade to inFlow Inventory now?", true);
            if (rc == PopupDialogResult.Proceed)
            {
                ActionUpgradeToStandardEdition();
            }
        }

        private void ActionConnectionSettings()
        {
            // The using block disposes the modal settings form once ShowDialog returns.
            using (ConnectionSettingsForm connectionSettingsForm = new ConnectionSettingsForm())
            {
                connectionSettingsForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Tab buttons are checked in strip order, and each one is selected before CanNavigateAway
        /// runs, so the tab being asked about is on screen. The first refusal returns false and
        /// leaves that tab selected. Items that are not CtrlTabStripButton are skipped, and a strip
        /// with no tab buttons returns true.
        /// </summary>
        public bool PromptAllTabsToSave()
        {
            foreach (ToolStripItem item in ctrlTabStrip.Items)
            {
                if (item is CtrlTabStripButton)
                {
                    ctrlTabStrip.SelectedTab = item as CtrlTabStripButton;
                    TabInfo itemTabInfo = item.Tag as TabInfo;
                    if (!CanNavigateAway(itemTabInfo))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The Free edition only gets the upgrade prompt. Otherwise the steps run in order: a
        /// single-user early exit, the save prompt for every tab, a usage entry, closing all forms,
        /// and finally hiding and logging in again. If any step declines, the window stays open.
        /// The usage entry is queued before CloseAllForms, so it is recorded even if closing is
        /// then refused.
        /// </summary>
        private void ActionChangeUser()
        {
            if (CurrentSession.EditionCurrent != EnumEdition.Free)
            {
                if (HasOneActiveUser())
                {
                    DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "Since you only have one active user, there's no need to change users.\nYou can add new users through Company Settings.");
                    return;
                }

                if (PromptAllTabsToSave())
                {
                    UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_Other, UsageTracker.Action.Other, "Changed User");
                    if (FormsManager.Instance.CloseAllForms(this))
                    {
                        // The window is hidden and refreshed before DoLoginWithForm runs, so the
                        // main window is repainted as gone while the login form is used.
                        Hide();
                        this.Refresh();
                        DoLoginWithForm();
                    }
                }
            }
            else
            {
                HandleFeatureUnavailable();
            }
        }

        private void ActionUpgradeToStandardEdition()
        {
            // The wizard is shown modeless with this window as owner, so the method returns at
            // once and the usage entry is queued while the wizard is still open.
            Renrenex.Rapid.Module.FmActivationWizard activationWizardForm = new Renrenex.Rapid.Module.FmActivationWizard();
            activationWizardForm.Show(this);
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_Other, UsageTracker.Action.Other, "Show upgrade edition wizard");
        }

        private void ActionDowngradeToFreeEdition()
        {
            // Any answer other than Proceed leaves everything unchanged. On Proceed the license is
            // checked out, the install is deactivated, the license is checked in to the database
            // again, and only then is every edition- and security-controlled UI refreshed.
            PopupDialogResult rc = DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Question, "This will de-activate your copy of inFlow and downgrade it to Free Edition.  Proceed?");
            if (rc == PopupDialogResult.Proceed)
            {
                LicenseCheckIn.Instance.CheckOut();
                ActivationManager.Instance.DeactivateinFlow();
                LicenseCheckIn.Instance.CheckInToDatabase();
                EditionControlsManager.Instance.RefreshAllUIFromEditionAndSecurity();
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_Other, UsageTracker.Action.Other, "Downgrade to Free Edition");
            }
        }

        private void ActionSwitchToSampleOrRealData()
        {
            // The progress message is set and the form refreshed before the blocking switch call,
            // so the message is painted while the switch runs. Success restarts the app; failure
            // reports the same text in a dialog and in the status bar.
            StartProgressBar("Loading data...");
            this.Refresh();
            bool success = BackupRestoreHelper.SwitchToSampleOrCurrentData();
            if (success)
            {
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_Other, UsageTracker.Action.Other, "Switching to sample/real data");
                StartProgressBar("Finished loading data.  Restarting the software...");
                Hide();
                Refresh();
                RestartApp();
            }
            else
            {
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Failed to switch to sample/real data.  Try restarting the software.");
                EndProgressBar(EnumStatusBarStatusType.StatusType.Fail, "Failed to switch to sample/real data.  Try restarting the software.");
            }
        }

        private void ActionSwitchToMultiUser()
        {
            using (SwitchToMultiUserForm smuForm = new SwitchToMultiUserForm())
            {
                smuForm.ShowDialog(this);
            }
        }

        private void ActionResetSampleDatabase()
        {
            // Cancel on the first warning returns before any check or change is made.
            if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Warning:  This will reset your sample database back to its default data.", true) == PopupDialogResult.Cancel)
            {
                return;
            }

            // The other-user check has its own try block. An exception goes to the standard
            // handler and returns, so a failed check never leads on to the reset. Cancelling the
            // second warning also returns with nothing changed.
            try
            {
                int otherUserCount = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (otherUserCount > 0)
                {
                    if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the sample database reset?") == PopupDialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return;
            }

            StartProgressBar("Resetting sample database...");
            this.Refresh();

            // success becomes true only if ResetSampleDB returns without throwing. A thrown
            // exception is passed to the standard handler, and the status bar then shows failure
            // instead of restarting.
            bool success = false;
            try
            {
                BackupRestoreHelper.ResetSampleDB();
                success = true;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }

            if (success)
            {
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_ResetSampleDatabase, UsageTracker.Action.Completed);
                StartProgressBar("Finished resetting sample database.  Restarting the software now...");
                Hide();
                Refresh();
                RestartApp();
            }
            else
            {
                EndProgressBar(EnumStatusBarStatusType.StatusType.Fail, "Failed to reset sample database.");
            }
        }

        private void ActionResetDatabase()
        {
            // Uses the same confirmation and other-user checks as the sample reset, but the blank
            // reset runs only after a backup returns NoError. Closing the save dialog without OK
            // or Yes ends the action with nothing changed.
            if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Warning:  This will back up your database and then reset it to be blank, deleting all existing data.", true)
              == PopupDialogResult.Cancel)
            {
                return;
            }

            try
            {
                int otherUserCount = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (otherUserCount > 0)
                {
                    if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the database reset?") == PopupDialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return;
            }

            // The suggested name is a fixed prefix plus today's date in yyyyMMdd form, so backups
            // made on different days get distinct names while same-day backups share one.
            backupSaveFileDialog.FileName = "inFlow_Backup_" + DateTime.Today.ToString("yyyyMMdd");
            // The dialog title is passed through UILanguage on every call before the dialog opens.
            backupSaveFileDialog.Title = UILanguage.GetUpdatedResource(backupSaveFileDialog.Title);
            backupSaveFileDialog.InitialDirectory = BackupRestoreHelper.GetDefaultBackupPath();
            // OK and Yes both go on to the backup; any other result, including Cancel, reaches
            // default and does nothing.
            DialogResult rc = backupSaveFileDialog.ShowDialog();
            switch (rc)
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    {
                        StartProgressBar("Saving data to backup file before database reset...");
                        this.Refresh();

                        string backupFileSave = backupSaveFileDialog.FileName;
                        // The chosen path is stored as the default before the backup runs, so it
                        // is stored even when CreateBackupFile then fails.
                        BackupRestoreHelper.SaveDefaultBackupPath(backupFileSave);
                        BackupRestoreReturnCode returnCode = BackupRestoreHelper.CreateBackupFile(backupFileSave);

                        if (returnCode == BackupRestoreReturnCode.NoError)
                        {
                            StartProgressBar("Resetting database to blank...");
                            this.Refresh();
                            bool success = BackupRestoreHelper.ResetDatabaseToBlank();
                            if (success)
                            {
                                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_ResetDatabaseToBlank, UsageTracker.Action.Completed);
                                StartProgressBar("Finished resetting database to blank.  Restarting the software now...");
                                Hide();
                                this.Refresh();
                                RestartApp();
                            }
                            else
                            {
                                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Failed to reset database to blank.");
                                EndProgressBar(EnumStatusBarStatusType.StatusType.Fail, "Failed to reset database to blank.");
                            }
                        }
                        else
                        {
                            // Any backup code other than NoError skips the reset entirely and is
                            // reported through the shared backup error handler.
                            HandleBackupRestoreError(returnCode, true);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike the reset, the backup result always goes to HandleBackupRestoreError, which alone
        /// decides between reporting success and reporting failure.
        /// </summary>
        private void ActionBackupData()
        {
            backupSaveFileDialog.FileName = "inFlow_Backup_" + DateTime.Today.ToString("yyyyMMdd");
            backupSaveFileDialog.Title = UILanguage.GetUpdatedResource(backupSaveFileDialog.Title);
            backupSaveFileDialog.InitialDirectory = BackupRestoreHelper.GetDefaultBackupPath();
            DialogResult rc = backupSaveFileDialog.ShowDialog();
            switch (rc)
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    {
                        StartProgressBar("Saving data to backup file...");
                        this.Refresh();
                        string backupFileSave = backupSaveFileDialog.FileName;
                        BackupRestoreHelper.SaveDefaultBackupPath(backupFileSave);
                        BackupRestoreReturnCode returnCode = BackupRestoreHelper.CreateBackupFile(backupFileSave);
                        HandleBackupRestoreError(returnCode, true);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A null message from GetBackupRestoreErrorMsg is treated as success: a backup usage entry
        /// is queued and, if endProgressBar is true, the bar ends Ok with a backup-specific
        /// message. Any non-null message is shown in an error dialog and, when endProgressBar is
        /// true, also ends the bar with Fail and the same text.
        /// </summary>
        private void HandleBackupRestoreError(BackupRestoreReturnCode rc, bool endProgressBar)
        {
            string errorMsg = BackupRestoreHelper.GetBackupRestoreErrorMsg(rc);
            if (errorMsg == null)
            {
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Backup, UsageTracker.Action.New);
                if (endProgressBar)
                {
                    EndProgressBar(EnumStatusBarStatusType.StatusType.Ok, "Finished saving data to backup file!");
                }
            }
            else
            {
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, errorMsg);

                if (endProgressBar)
                {
                    EndProgressBar(EnumStatusBarStatusType.StatusType.Fail, errorMsg);
                }
            }
        }

        private void ActionRestoreData()
        {
            // Confirmation and the other-user check match the reset actions; cancelling either
            // one, or an exception during the check, returns before the file picker opens.
            if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, UIString_DialogStrings.Warning_RestoreBackup) == PopupDialogResult.Cancel)
            {
                return;
            }

            try
            {
                int otherUserCount = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (otherUserCount > 0)
                {
                    if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the database restore?") == PopupDialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return;
            }

            // InitialDirectory is set only while it is empty, so the default backup path is read
            // the first time this dialog is used and later calls keep that directory.
            if (string.IsNullOrEmpty(restoreOpenFileDialog.InitialDirectory))
            {
                restoreOpenFileDialog.InitialDirectory = BackupRestoreHelper.GetDefaultBackupPath();
            }
            DialogResult rc = restoreOpenFileDialog.ShowDialog();
            switch (rc)
            {
                case DialogResult.OK:
                case DialogResult.Yes:
                    {
                        StartProgressBar("Restoring data from backup file...");
                        this.Refresh();
                        // The restore reports only a bool, so the failure message can only suggest
                        // checking that the chosen file is accessible.
                        bool success = BackupRestoreHelper.RestoreDBToBackupFile(restoreOpenFileDialog.FileName);
                        if (success)
                        {
                            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Restore, UsageTracker.Action.Completed);
                            StartProgressBar("Finished restoring data.  Restarting the software now...");
                            Hide();
                            this.Refresh();
                            RestartApp();
                        }
                        else
                        {
                            DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Failed to restore data.  Check that the file selected is accessible.");
                            EndProgressBar(EnumStatusBarStatusType.StatusType.Fail, "Failed to restore data.  Check that the file selected is accessible.");
                        }
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Two separate try blocks mean a failure while stopping timers does not skip the checkout,
        /// the auto backup or the usage save, and the reverse also holds; errors are only logged.
        /// The second block runs only when the connection target is known. Inside it, a throw from
        /// CheckOut skips both the auto backup and the usage save.
        /// </summary>
        private static void CleanupBeforeClose()
        {
            try
            {
                UsageTracker.Instance.StopTimer();
                LicenseCheckIn.Instance.StopTimer();
                CacheManager.Instance.StopTimer();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            if (!ConnectionTarget.Instance.IsUnknownConnection())
            {
                try
                {
                    LicenseCheckIn.Instance.CheckOut();
                    CmdTryAutoBackup.TryAutoBackup();
                    UsageTracker.Instance.SaveUsageToDatabaseNow();
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }
        }

        public void RestartApp()
        {
            RestartApp(null);
        }

        /// <summary>
        /// Steps run in order: cleanup, writing the restart marker, setting _ExitingApplication,
        /// running the optional callback, starting a new process from the same executable path, and
        /// calling Application.Exit. A failure in the marker or in the callback is logged and does
        /// not stop the restart.
        /// </summary>
        public void RestartApp(System.Action doJustBeforeRestarting)
        {
            CleanupBeforeClose();

            try
            {
                SingleInstanceHelper.CreateRestartMarker();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            _ExitingApplication = true;
            try
            {
                if (doJustBeforeRestarting != null)
                {
                    doJustBeforeRestarting();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            // The new process is started before this one exits, after the restart marker has been
            // written.
            Process.Start(Application.ExecutablePath);
            Application.Exit();
        }

        /// <summary>
        /// The help menu clicks all route through APIDoAction and open their page in the current
        /// tab.
        /// </summary>
        private void knowledgeBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APIDoAction(SubmenuItem.H_KnowledgeBase, TabAction.CurrentTab);
        }

        private void onlineSupportForumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APIDoAction(SubmenuItem.H_OnlineForum, TabAction.CurrentTab);
        }

        private void inFlowInventoryWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APIDoAction(SubmenuItem.H_inFlowWebsite, TabAction.CurrentTab);
        }

        #region IControlByEdition Members

        /// <summary>
        /// The Settings submenu is rebuilt only once menuFullItemsList holds entries, so a call
        /// made before the menus exist updates just the window title.
        /// </summary>
        public void RefreshUIFromEdition()
        {
            if (menuFullItemsList.Count > 0)
            {
                ReBuildSubmenuUI(Module.Settings);
            }
            UpdateEditionText();
        }

        #endregion

        #region ISecuredControl Members

        public void RefreshUIFromSecurityRights()
        {
        }

        #endregion

        #region IControlByOptions Members

        public void RefreshUIFromCompanyOrPersonalOptions()
        {
        }

        #endregion

        /// <summary>
        /// The trial wording is used only when a valid trial exists and the current edition differs
        /// from the licensed one, and it names the current edition. For example, a Free license
        /// running a Regular trial shows Regular's display text followed by "Edition Trial".
        /// Otherwise the title names the licensed edition.
        /// </summary>
        public void UpdateEditionText()
        {
            if (ActivationManager.Instance.HasValidTrial && CurrentSession.EditionCurrent != CurrentSession.EditionLicensed)
            {
                Text = LanguageHelper.GetMessage("inFlow Inventory - {0} Edition Trial", EnumEdition.GetDisplayText(CurrentSession.EditionCurrent));
            }
            else
            {
                Text = LanguageHelper.GetMessage("inFlow Inventory - {0} Edition", EnumEdition.GetDisplayText(CurrentSession.EditionLicensed));
            }


        }

        private void getStartedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APIDoAction(SubmenuItem.H_GetStarted, TabAction.CurrentTab);
        }

        private void switchToSampleDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APIDoAction(SubmenuItem.H_SampleData, TabAction.CurrentTab);
        }

        /// <summary>
        /// Old context items are removed first. If any ids are given, a separator is inserted at
        /// the top, and the ids are then walked backwards with each item inserted at index 0. For
        /// example, ids [A, B, C] are inserted as C, then B, then A, giving A, B, C, separator,
        /// fixed items. Ids whose forum thread has no messages get no menu item.
        /// </summary>
        public void UpdateContextArticleList(EnumHelpArticles[] articleIds)
        {
            RemoveAllContextArticles();

            if (articleIds.Length > 0)
            {
                bttnHelp.DropDownItems.Insert(0, new ToolStripSeparator());
            }

            for (int i = articleIds.Length - 1; i >= 0; i--)
            {
                if (Renrenex.Rapid.Module.ForumMessageList.GetForumMessageListForThread((int)articleIds[i]).Count > 0)
                {
                    ToolStripMenuItem item = GetContextArticleMenuItem(articleIds[i]);
                    bttnHelp.DropDownItems.Insert(0, item);
                }
            }
            

            // After the items are inserted, the drop-down background is set and
            // UIHelper.HideRedundantSeparators is run on the help button.
            bttnHelp.DropDown.BackColor = Color.WhiteSmoke;

            UIHelper.HideRedundantSeparators(bttnHelp);
        }

        /// <summary>
        /// Items are removed from index 0 until only FixedNonContextArticleHelpItems remain. This
        /// relies on context items and their separator always sitting above the fixed items. If the
        /// count is already at or below that number, nothing is removed.
        /// </summary>
        public void RemoveAllContextArticles()
        {
            while (bttnHelp.DropDownItems.Count > FixedNonContextArticleHelpItems)
            {
                bttnHelp.DropDownItems.RemoveAt(0);
            }
        }

        /// <summary>
        /// The caption is the Subject of the thread's first message; UpdateContextArticleList
        /// checks that the thread has at least one message before calling this. The Tag holds the
        /// article id for the click handler, which unboxes it as an int and opens that article in a
        /// new focused knowledge-base tab.
        /// </summary>
        private ToolStripMenuItem GetContextArticleMenuItem(EnumHelpArticles aId)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = "contextArticleToolStripMenuItem" + aId;
            item.Text = Renrenex.Rapid.Module.ForumMessageList.GetForumMessageListForThread((int)aId)[0].Subject;
            item.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            item.ForeColor = Color.FromArgb(90,90,90);
            item.Padding = new Padding(0, 2, 0, 2);
            item.Tag = aId;
            item.Click += new System.EventHandler(this.ContextArticleMenuItem_Click);
            return item;
        }

        private void ContextArticleMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem source = (ToolStripMenuItem)sender;
            int id = (int)source.Tag;
            APIDoAction(SubmenuItem.H_KnowledgeBase, TabAction.NewTabFocused, id);
        }

        private void bttnHelp_Click(object sender, EventArgs e)
        {
            bttnHelp.ShowDropDown();
        }

        /// <summary>
        /// Enter in the search box runs the same search as the search button.
        /// </summary>
        private void ctrlHelpSearchTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ctrlHelpDoSearch();
            }
        }

        private void bttnSearch_Click(object sender, EventArgs e)
        {
            ctrlHelpDoSearch();
        }

        /// <summary>
        /// If the current tab already shows the knowledge base, the search reuses that tab;
        /// otherwise it opens in a new focused tab. The help drop-down is closed afterwards.
        /// </summary>
        private void ctrlHelpDoSearch()
        {
            string searchString = ctrlHelpSearchTextbox.Text;
            TabAction addTabType = TabAction.NewTabFocused;
            TabInfo info = GetCurrentTabInfo();
            if (info.current.page == Page.H_KnowledgeBase)
            {
                addTabType = TabAction.CurrentTab;
            }
            APIDoAction(SubmenuItem.H_KnowledgeBase, addTabType, searchString);
            bttnHelp.HideDropDown();
        }

        /// <summary>
        /// The hover image is swapped only while the button is enabled, so a disabled button keeps
        /// the disabled image set in its EnabledChanged handler.
        /// </summary>
        private void bttnBack_MouseEnter(object sender, EventArgs e)
        {
            if (bttnBack.Enabled)
            {
                bttnBack.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Back_Mouseover;
            }
        }

        private void bttnBack_MouseLeave(object sender, EventArgs e)
        {
            if (bttnBack.Enabled)
            {
                bttnBack.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Back;
            }
        }

        /// <summary>
        /// The background image follows the Enabled state, so the hover handlers only ever switch
        /// between the normal and mouse-over images.
        /// </summary>
        private void bttnBack_EnabledChanged(object sender, EventArgs e)
        {
            if (bttnBack.Enabled)
            {
                bttnBack.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Back;
            }
            else
            {
                bttnBack.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Back_Disable;
            }
        }

        /// <summary>
        /// The forward button's hover handling works the same way as the back button's: no image
        /// change while disabled.
        /// </summary>
        private void bttnForward_MouseEnter(object sender, EventArgs e)
        {
            if (bttnForward.Enabled)
            {
                bttnForward.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward_Mouseover;
            }
        }

        private void bttnForward_MouseLeave(object sender, EventArgs e)
        {
            if (bttnForward.Enabled)
            {
                bttnForward.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward;
            }
        }

        private void bttnForward_EnabledChanged(object sender, EventArgs e)
        {
            if (bttnForward.Enabled)
            {
                bttnForward.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward;
            }
            else
            {
                bttnForward.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward_Disable;
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base Form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
